/*
 * Defines the numeric codes and the static data used by the sizing selection form. The enums give
 * numbers to calculation types, service columns and decimal-place counts. The DataSets, DataTable
 * and arrays are static, so every instance of the form shares them and they last for the whole
 * process, not one window. A private nested class holds an inlet temperature and pressure pair.
 */
using OVT;
using C1.Win.C1TrueDBGrid;
using System;
using System.Data;
using System.Windows.Forms;
using melvoLin;
using MelvaRo;

namespace MelvaRo.Forms
{
    public partial class frmSizingSelection : Form
    {
        #region "Enum"
        /// <summary>
        /// Enum to hold the Calculation Types
        /// </summary>
        public enum e_CalculationTypeIndex
        {
            /// <summary>
            /// The values start at 101, so an unset int (0) cast to this enum matches none of its
            /// members.
            /// </summary>
            Cv = 101,
            Flow = 102,
            P1 = 103,
            P2 = 104
        }

        public enum e_ServiceColName
        {
            SCOne = 1,
            SCTwo = 2,
            SCThree = 3,
            SCFour = 4,
            SCFive = 5
        }
        /// <summary>
        /// These are digits after the decimal point for each kind of value; several names share a
        /// number (2, 6), so converting a number back to a name cannot tell them apart.
        /// </summary>
        public enum DecimalPlaces
        {
            pressureDecimal = 2,
            tempDecimal = 1,
            OtherDecimal = 4,
            presspreDecimal = 6,
            temppreDecimal = 6,
            otherPreDecimal = 9,
            V1Decimal = 2
        }
        #endregion
        #region "Varaible Declaration"
        public static DataSet dsCurrent = new DataSet();
        public static DataSet dsMianAttributes = new DataSet();
        public static DataTable dtAttribute = new DataTable();
        /// <summary>
        /// The fixed lengths are 12 strings and 5 flags, which start as null and false.
        /// </summary>
        static string[] str = new string[12];
        static bool[] InfiniteCv = new bool[5];
        #endregion
        #region "Start Of Form: Events"

        #region Start of Form
        /// <summary>
        /// Both values default to 0 until they are set.
        /// </summary>
        private sealed class ServiceConditions
        {
            private double _InTemperature;
            public double InTemperature
            {
                get { return _InTemperature; }
                set { _InTemperature = value; }
            }
            private double _InPressure;
            public double InPressure
            {
                get { return _InPressure; }
                set { _InPressure = value; }
            }
        }

        #endregion
        #endregion
        /// <summary>
        /// This array is allocated once with 15 null slots; because it is static, values written by
        /// one form instance stay visible to later ones.
        /// </summary>
        static string[] strSerCondData = new string[15];
    }
}
