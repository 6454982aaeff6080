/*
 * Sets up the columns of a ComponentOne TrueDBGrid from three parallel comma-separated lists:
 * captions, display widths and data widths. Each caption's position picks the grid column.
 * Headings are centred, a width of "0" hides the column, and the row height is fixed afterwards.
 * Every exception is swallowed, so a bad list can leave the grid only partly configured.
 */
using System;
using System.Security.Cryptography;
using Excel = Microsoft.Office.Interop.Excel;
using System.Windows.Forms;
using C1.Win.C1Chart;
using C1.Win.C1TrueDBGrid;

using Microsoft.Reporting.WinForms;

using MelvaRo.Properties;






namespace MelvaRo.Classes
{
    public class clsTDB
    {

        public void setXArrayTdb(C1.Win.C1TrueDBGrid.C1TrueDBGrid tdb, string sColCaption, string sColWidth, string sDataWidth)
        {

            string[] aryColCaption = null; string[] aryColWidth = null; string[] aryDataWidth = null; int iIndex = 0;

            try
            {
                if (!String.IsNullOrEmpty(sColCaption))
                {
                    // The width and data-width lists are indexed by caption position, so each must
                    // have at least as many entries as the caption list, or the loop stops at the
                    // first missing entry.
                    aryColCaption = sColCaption.Split(new Char[] { ',' });

                    aryColWidth = sColWidth.Split(new Char[] { ',' });

                    aryDataWidth = sDataWidth.Split(new Char[] { ',' });

                    for (iIndex = 0; iIndex < aryColCaption.Length; iIndex++)
                    {
                        tdb.Columns[iIndex].Caption = aryColCaption[iIndex];

                        tdb.Splits[0].DisplayColumns[iIndex].HeadingStyle.VerticalAlignment = AlignVertEnum.Center;

                        tdb.Splits[0].DisplayColumns[iIndex].HeadingStyle.HorizontalAlignment = AlignHorzEnum.Center;



                        if (aryColWidth[iIndex] == "0")
                        {
                            tdb.Splits[0].DisplayColumns[iIndex].Visible = false;
                        }
                        else
                        {
                            // Widths are given in tens of pixels: an entry of "12" gives a display
                            // width of 120.
                            tdb.Splits[0].DisplayColumns[iIndex].Width = Convert.ToInt32(aryColWidth[iIndex]) * 10;
                        }

                        if (aryDataWidth.Length != 0)
                        {
                            // Entries are trimmed before conversion, so " 5" is accepted; a data
                            // width of 0 leaves the column's existing DataWidth as it is.
                            if (Convert.ToInt32(aryDataWidth[iIndex].Trim()) != 0)
                            {
                                tdb.Columns[iIndex].DataWidth = Convert.ToInt32(aryDataWidth[iIndex].Trim());
                            }
                        }

                    }

                    // The row height is set only when captions were supplied.
                    tdb.RowHeight = 14;


                }

                // When sColCaption is null or empty, the arrays are still null here, so this call
                // throws and the empty catch ends the method quietly.
                Array.Clear(aryColCaption, 0, aryColCaption.Length);
                Array.Clear(aryColWidth, 0, aryColWidth.Length);
                Array.Clear(aryDataWidth, 0, aryDataWidth.Length);
            }

            catch (Exception Ex)
            {

            }
        }
    }
}
