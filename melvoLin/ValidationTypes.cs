/*
 * Gives each field check an enum member that callers select by name.
 */
using System;

namespace melvoLin
{
    public enum ValidationTypes
    {
        /// <summary>
        /// Members are numbered from 0 in order, so reordering them changes their values.
        /// </summary>
        PositiveDecimal,
        Decimal,
        PositiveNonDecimal,
        NonDecimal,
        DatesDDMMYYYY,
        DatesDDMMYY,
        DatesDD_MMM_YYYY,
        Email,
        IPAddress,
        URL,
        Numeric
    }
}
