/*
 * Looks up a basic actuator torque from database tables for the actuator form. The three
 * size-family methods turn the shut-off pressure text box into psig. They build a column name from
 * a pressure band, the seat type, FireSafeValveID and a U or D flow suffix. They then read the
 * valve size in inches from ValveSize_Ref and read that column from the family's table for that
 * size. The two model-family methods instead map a rating ID to a value column and a filter
 * column, query one table by the IDs passed in, and convert the result from Nm to lbs-in with
 * ConvertStemThrust. The size methods read shared state from ValveConfigStore.Instance() and the
 * form's controls, and every method catches its own exceptions, shows a message box and returns
 * the torque as far as it was set.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Data.SqlClient;
using C1.Win.C1Chart;
using MelvaRo.Classes;
using melvoLin;
using System.ComponentModel.Design;

namespace MelvaRo.Forms
{
    public partial class frmActuator : Form
    {
        /// <summary>
        /// Gets the Basic Torque value for Size 40 and 41
        /// </summary>
        public double GetBasicTorqueForS40_41()
        {
            // Stays 0 when the text box is empty or exactly "0", which puts the lookup in the
            // lowest pressure band.
            double dShutOfPressure = 0;
            double dRetorque = 0;
            // Column name in the torque table. The "0" start value survives only when the pressure
            // falls outside every band below, for example 300 psig, and it may then still gain a
            // flow suffix such as "0U".
            string strColumn = "0";
            // Table name; it gains an "FS" suffix further down when FireSafeValveID is 101.
            string strS40_41 = "ActB40_41";
            try
            {
                if ((this.txtShutOfPressure.Text != String.Empty) && (this.txtShutOfPressure.Text != "0"))
                {
                    // The entry is converted from the unit chosen in cboActShutOfPressureUnit to
                    // bar absolute, then to psig, and rounded to two decimals, so every band test
                    // below works in psig. A non-numeric entry throws here and goes to the catch
                    // with 0.
                    dShutOfPressure = Math.Round(objUnitconversion.convertPressureFromBarA(objUnitconversion.convertPressureToBarA(Convert.ToDouble(this.txtShutOfPressure.Text == String.Empty ? "0" : this.txtShutOfPressure.Text),
                        Convert.ToString(this.cboActShutOfPressureUnit.SelectedValue)), "psig"), 2);
                }
                // Bands are inclusive at the top: 150 stays in this band, while 150.01 moves to
                // the "200" column. In this lowest band the column depends on FireSafeValveID and
                // the seat type, while the higher bands use the same column whatever the seat
                // type.
                if (dShutOfPressure >= -14.695 && dShutOfPressure <= 150.0)
                {
                    if (ValveConfigStore.Instance().FireSafeValveID == 101)
                    {
                        strColumn = "150";
                    }
                    else
                    {
                        if (ValveConfigStore.Instance().SeatTypeID == 102)
                        {
                            strColumn = "150";
                        }
                        else
                        {
                            // Only a seat type other than 102 with FireSafeValveID not 101 uses
                            // Tsb0. For seat 101 this is the case that later adds the Cs_Cb
                            // pressure term.
                            strColumn = "Tsb0";
                        }
                    }
                }
                else if (dShutOfPressure > 150.0 && dShutOfPressure <= 200.0)
                {
                    strColumn = "200";
                }
                else if (dShutOfPressure > 200.0 && dShutOfPressure <= 250.0)
                {
                    strColumn = "250";
                }
                else if (dShutOfPressure > 250.0 && dShutOfPressure <= 285.0)
                {
                    strColumn = "285";
                }
                // Flow direction 108 or 104 adds "U", 102 or 105 adds "D", and any other ID adds
                // nothing. Example: 180 psig with flow 102 gives "200D".
                if (ValveConfigStore.Instance().FlowDirectionID == 108 || ValveConfigStore.Instance().FlowDirectionID == 104)
                    strColumn += "U";
                else if (ValveConfigStore.Instance().FlowDirectionID == 102 || ValveConfigStore.Instance().FlowDirectionID == 105)
                    strColumn += "D";
                // Both branches add the same suffix, so the table name depends only on
                // FireSafeValveID: 101 gives "ActB40_41FS", and any other value leaves
                // "ActB40_41".
                if (ValveConfigStore.Instance().SeatTypeID == 102)
                {
                    if (ValveConfigStore.Instance().FireSafeValveID == 101)
                        strS40_41 += "FS";
                }
                else
                {
                    if (ValveConfigStore.Instance().FireSafeValveID == 101)
                        strS40_41 += "FS";
                }

                // Translates the stored valve size ID into the inch size that keys the torque
                // tables. If no row matches, no torque query runs and 0 is returned.
                string strQ = "SELECT ValveSizein from ValveSize_Ref where ValveSizeID = " + ValveConfigStore.Instance().ValveSize.ToString();
                DataTable dtsizein = clsObjectClass.objclsCommon.FillDataTable(strQ, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                if (dtsizein.Rows.Count > 0)
                {
                    string ValveSizein = dtsizein.Rows[0]["ValveSizein"].ToString();
                    DataTable dt;

                    // Only seat types 101 and 102 reach a torque query; any other seat type
                    // returns 0.
                    if (ValveConfigStore.Instance().SeatTypeID == 101)
                    {
                        if (ValveConfigStore.Instance().FireSafeValveID == 101)
                        {
                            // The FS table is queried by size alone, with no seat type filter. The
                            // cell is read with no empty-value check, so an empty cell throws and
                            // the catch returns 0.
                            strQ = "SELECT [" + strColumn + "] FROM " + strS40_41 + " WHERE  ValveSize = " + ValveSizein;
                            dt = clsObjectClass.objclsCommon.FillDataTable(strQ, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                            if (dt.Rows.Count > 0)
                            {
                                dRetorque = Convert.ToDouble(dt.Rows[0][strColumn]);
                            }
                        }
                        else
                        {
                            // The low band adds a pressure term read from Cs_Cb, while the higher
                            // bands read the banded column alone.
                            if (dShutOfPressure >= -14.695 && dShutOfPressure <= 150.0)
                            {
                                strQ = "SELECT [" + strColumn + "] , [Cs_Cb] FROM " + strS40_41 + " WHERE  ValveSize = " + ValveSizein + " AND SeatTypeID=101";
                                dt = clsObjectClass.objclsCommon.FillDataTable(strQ, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                                if (dt.Rows.Count > 0)
                                {
                                    // Empty cells count as 0 here. Each part is rounded on its own
                                    // with Math.Round's default round-half-to-even. Example: a
                                    // column value of 120.4, a Cs_Cb of 0.5 and 100 psig give 120
                                    // + 50 = 170.
                                    double dColumnTorque = Math.Round (Convert.ToDouble ((Convert.ToString(dt.Rows[0][strColumn]) == "" ? "0" : dt.Rows[0][strColumn])));
                                    double dPressureTorque = Math.Round(Convert.ToDouble(Convert.ToString(dt.Rows[0]["Cs_Cb"]) == "" ? "0" : dt.Rows[0]["Cs_Cb"]) * dShutOfPressure);
                                    dRetorque = dColumnTorque + dPressureTorque;
                                }
                            }
                            else
                            {
                                // Unlike the low band, this value is neither rounded nor checked
                                // for an empty cell.
                                strQ = "SELECT [" + strColumn + "] FROM " + strS40_41 + " WHERE  ValveSize = " + ValveSizein + " AND SeatTypeID=101";
                                dt = clsObjectClass.objclsCommon.FillDataTable(strQ, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                                if (dt.Rows.Count > 0)
                                {
                                    dRetorque = Convert.ToDouble(dt.Rows[0][strColumn]);
                                }
                            }
                        }
                    }
                    else if (ValveConfigStore.Instance().SeatTypeID == 102)
                    {
                        // For seat 102 every branch rounds the value read and turns an empty cell
                        // into 0.
                        if (ValveConfigStore.Instance().FireSafeValveID == 101)
                        {
                            strQ = "SELECT [" + strColumn + "] FROM " + strS40_41 + " WHERE  ValveSize = " + ValveSizein;
                            dt = clsObjectClass.objclsCommon.FillDataTable(strQ, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                            if (dt.Rows.Count > 0)
                            {
                                dRetorque = Math.Round(Convert.ToDouble((Convert.ToString(dt.Rows[0][strColumn]) == "" ? "0" : dt.Rows[0][strColumn])));
                            }
                        }
                        else
                        {
                            // Seat 102 adds no pressure term, so both pressure cases run the same
                            // kind of query and differ only in the column chosen above.
                            if (dShutOfPressure >= -14.695 && dShutOfPressure <= 150.0)
                            {
                                strQ = "SELECT [" + strColumn + "]  FROM " + strS40_41 + " WHERE  ValveSize = " + ValveSizein + " AND SeatTypeID=102";
                                dt = clsObjectClass.objclsCommon.FillDataTable(strQ, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                                if (dt.Rows.Count > 0)
                                {
                                    dRetorque = Math.Round(Convert.ToDouble((Convert.ToString(dt.Rows[0][strColumn]) == "" ? "0" : dt.Rows[0][strColumn])));
                                }
                            }
                            else
                            {
                                strQ = "SELECT [" + strColumn + "] FROM " + strS40_41 + " WHERE  ValveSize = " + ValveSizein + " AND SeatTypeID=102";
                                dt = clsObjectClass.objclsCommon.FillDataTable(strQ, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                                if (dt.Rows.Count > 0)
                                {
                                    dRetorque = Math.Round(Convert.ToDouble((Convert.ToString(dt.Rows[0][strColumn]) == "" ? "0" : dt.Rows[0][strColumn])));
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                // Any failure, such as a bad number in the text box, a missing column or a
                // database error, shows a message and returns whatever dRetorque held, which is 0
                // unless the failure came after it was set.
                frmMsgBox.Show("frmSolleVel : GetBasicTorqueForS40_41 -" + exp.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            // Returns 0 when no query ran, as for an unknown seat type or a size with no
            // ValveSize_Ref row.
            return dRetorque;
        }

        /// <summary>
        ///Gets the Basic Torque value for Size 42 and 43
        /// </summary>
        public double GetBasicTorqueForS42_43()
        {
            // Follows the same steps as GetBasicTorqueForS40_41, but its bands top out at 350, 550
            // and 740 psig and it reads table ActB42_43.
            double dShutOfPressure = 0;
            double dRetorque = 0;
            string strColumn = "0";
            string strS42_43 = "ActB42_43";
            try
            {
                if ((this.txtShutOfPressure.Text != String.Empty) && (this.txtShutOfPressure.Text != "0"))
                {
                    dShutOfPressure = Math.Round(objUnitconversion.convertPressureFromBarA(objUnitconversion.convertPressureToBarA(Convert.ToDouble(this.txtShutOfPressure.Text == String.Empty ? "0" : this.txtShutOfPressure.Text),
                        Convert.ToString(this.cboActShutOfPressureUnit.SelectedValue)), "psig"), 2);
                }
                // Example: 400 psig lands in the 350 to 550 band and reads the "550" column, or
                // "550U" with flow direction 104.
                if (dShutOfPressure >= -14.695 && dShutOfPressure <= 150.0)
                {
                    if (ValveConfigStore.Instance().FireSafeValveID == 101)
                    {
                        strColumn = "150";
                    }
                    else
                    {
                        if (ValveConfigStore.Instance().SeatTypeID == 102)
                        {
                            strColumn = "150";
                        }
                        else
                        {
                            strColumn = "Tsb0";
                        }
                    }
                }
                else if (dShutOfPressure > 150.0 && dShutOfPressure <= 350.0)
                {
                    strColumn = "350";
                }
                else if (dShutOfPressure > 350.0 && dShutOfPressure <= 550.0)
                {
                    strColumn = "550";
                }
                else if (dShutOfPressure > 550.0 && dShutOfPressure <= 740.0)
                {
                    strColumn = "740";
                }
                if (ValveConfigStore.Instance().FlowDirectionID == 108 || ValveConfigStore.Instance().FlowDirectionID == 104)
                    strColumn += "U";
                else if (ValveConfigStore.Instance().FlowDirectionID == 102 || ValveConfigStore.Instance().FlowDirectionID == 105)
                    strColumn += "D";
                // As in the 40/41 lookup, both branches add "FS" only when FireSafeValveID is 101.
                if (ValveConfigStore.Instance().SeatTypeID == 102)
                {
                    if (ValveConfigStore.Instance().FireSafeValveID == 101)
                        strS42_43 += "FS";
                }
                else
                {
                    if (ValveConfigStore.Instance().FireSafeValveID == 101)
                        strS42_43 += "FS";
                }
                // With no matching ValveSize_Ref row, no torque query runs and the method returns
                // 0.
                string strQ = "SELECT ValveSizein from ValveSize_Ref where ValveSizeID = " + ValveConfigStore.Instance().ValveSize.ToString();
                DataTable dtsizein = clsObjectClass.objclsCommon.FillDataTable(strQ, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                if (dtsizein.Rows.Count > 0)
                {
                    string ValveSizein = dtsizein.Rows[0]["ValveSizein"].ToString();

                    DataTable dt;

                    if (ValveConfigStore.Instance().SeatTypeID == 101)
                    {
                        if (ValveConfigStore.Instance().FireSafeValveID == 101)
                        {
                            // Read without rounding or an empty-cell check, so an empty cell ends
                            // in the catch with 0.
                            strQ = "SELECT [" + strColumn + "] FROM " + strS42_43 + " WHERE  ValveSize = " + ValveSizein;
                            dt = clsObjectClass.objclsCommon.FillDataTable(strQ, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                            if (dt.Rows.Count > 0)
                            {
                                dRetorque = Convert.ToDouble(dt.Rows[0][strColumn]);
                            }
                        }
                        else
                        {
                            if (dShutOfPressure >= -14.695 && dShutOfPressure <= 150.0)
                            {
                                strQ = "SELECT [" + strColumn + "] , [Cs_Cb] FROM " + strS42_43 + " WHERE  ValveSize = " + ValveSizein + " AND SeatTypeID=101";
                                dt = clsObjectClass.objclsCommon.FillDataTable(strQ, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                                if (dt.Rows.Count > 0)
                                {
                                    // In this family neither the column nor Cs_Cb gets an
                                    // empty-cell check, so an empty value in either throws and the
                                    // method returns 0. Example: a column value of 80.6, a Cs_Cb
                                    // of 0.25 and 120 psig give 81 + 30 = 111.
                                    double dColumnTorque = Math.Round(Convert.ToDouble(dt.Rows[0][strColumn]));
                                    double dPressureTorque = Math.Round(Convert.ToDouble(dt.Rows[0]["Cs_Cb"]) * dShutOfPressure);
                                    dRetorque = dColumnTorque + dPressureTorque;
                                }
                            }
                            else
                            {
                                strQ = "SELECT [" + strColumn + "] FROM " + strS42_43 + " WHERE  ValveSize = " + ValveSizein + " AND SeatTypeID=101";
                                dt = clsObjectClass.objclsCommon.FillDataTable(strQ, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                                if (dt.Rows.Count > 0)
                                {
                                    dRetorque = Convert.ToDouble(dt.Rows[0][strColumn]);
                                }
                            }
                        }
                    }
                    else if (ValveConfigStore.Instance().SeatTypeID == 102)
                    {
                        if (ValveConfigStore.Instance().FireSafeValveID == 101)
                        {
                            strQ = "SELECT [" + strColumn + "] FROM " + strS42_43 + " WHERE  ValveSize = " + ValveSizein;
                            dt = clsObjectClass.objclsCommon.FillDataTable(strQ, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                            if (dt.Rows.Count > 0)
                            {
                                // In this family FS rows for seat 102 are returned as stored,
                                // without rounding.
                                dRetorque = Convert.ToDouble(dt.Rows[0][strColumn]);
                            }
                        }
                        else
                        {
                            if (dShutOfPressure >= -14.695 && dShutOfPressure <= 150.0)
                            {
                                strQ = "SELECT [" + strColumn + "]  FROM " + strS42_43 + " WHERE  ValveSize = " + ValveSizein + " AND SeatTypeID=102";
                                dt = clsObjectClass.objclsCommon.FillDataTable(strQ, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                                if (dt.Rows.Count > 0)
                                {
                                    // Only this low-band seat 102 case rounds and maps empty cells
                                    // to 0; the higher-band seat 102 case below returns the value
                                    // as stored.
                                    dRetorque = Math.Round(Convert.ToDouble((Convert.ToString(dt.Rows[0][strColumn]) == "" ? "0" : dt.Rows[0][strColumn])));
                                }
                            }
                            else
                            {
                                strQ = "SELECT [" + strColumn + "] FROM " + strS42_43 + " WHERE  ValveSize = " + ValveSizein + " AND SeatTypeID=102";
                                dt = clsObjectClass.objclsCommon.FillDataTable(strQ, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                                if (dt.Rows.Count > 0)
                                {
                                    dRetorque = Convert.ToDouble(dt.Rows[0][strColumn]);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                // On failure the message box is shown and 0 is returned, unless dRetorque had
                // already been set.
                frmMsgBox.Show("frmSolleVel : GetBasicTorqueForS42_43 -" + exp.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            return dRetorque;
        }

        /// <summary>
        ///Gets the Basic Torque value for Size 44 and 45
        /// </summary>
        public double GetBasicTorqueForS44_45()
        {
            double dShutOfPressure = 0;
            double dRetorque = 0;
            string strColumn = "0";
            string strS44_45 = "ActB44_45";
            try
            {
                if ((this.txtShutOfPressure.Text != String.Empty) && (this.txtShutOfPressure.Text != "0"))
                {
                    // Uses the same conversion to psig, rounded to two decimals, as the other size
                    // lookups.
                    dShutOfPressure = Math.Round(objUnitconversion.convertPressureFromBarA(objUnitconversion.convertPressureToBarA(Convert.ToDouble(this.txtShutOfPressure.Text == "" ? "0" : this.txtShutOfPressure.Text),
                        Convert.ToString(this.cboActShutOfPressureUnit.SelectedValue)), "psig"), 2);
                }
                // These two checks return 0 before any query: seat 102 with FireSafeValveID 101 or
                // 102, and seat 101 with FireSafeValveID 101. The table name therefore never gets
                // an FS suffix in this family.
                if (ValveConfigStore.Instance().SeatTypeID == 102)
                {
                    if (ValveConfigStore.Instance().FireSafeValveID == 101 || ValveConfigStore.Instance().FireSafeValveID == 102)
                    {
                        return 0;
                    }
                }
                if (ValveConfigStore.Instance().SeatTypeID == 101)
                {
                    if (ValveConfigStore.Instance().FireSafeValveID == 101)
                    {
                        return 0;
                    }
                }
                // In the low band seat 102 reads "150", seat 101 reads "Tsb0", and any other seat
                // type keeps "0". The bands above top out at 600, 1050 and 1480 psig.
                if (dShutOfPressure >= -14.695 && dShutOfPressure <= 150.0)
                {
                    if (ValveConfigStore.Instance().SeatTypeID == 102)
                    {
                        strColumn = "150";
                    }
                    else if (ValveConfigStore.Instance().SeatTypeID == 101)
                    {
                        strColumn = "Tsb0";
                    }
                }
                else if (dShutOfPressure > 150.0 && dShutOfPressure <= 600.0)
                {
                    strColumn = "600";
                }
                else if (dShutOfPressure > 600.0 && dShutOfPressure <= 1050.0)
                {
                    strColumn = "1050";
                }
                else if (dShutOfPressure > 1050.0 && dShutOfPressure <= 1480.0)
                {
                    strColumn = "1480";
                }
                // The same flow suffix rule applies here. Example: 1100 psig with flow direction
                // 108 gives "1480U".
                if (ValveConfigStore.Instance().FlowDirectionID == 108 || ValveConfigStore.Instance().FlowDirectionID == 104)
                    strColumn += "U";
                else if (ValveConfigStore.Instance().FlowDirectionID == 102 || ValveConfigStore.Instance().FlowDirectionID == 105)
                    strColumn += "D";
                // Without a ValveSize_Ref row for the stored size, the method returns 0.
                string strQ = "SELECT ValveSizein from ValveSize_Ref where ValveSizeID = " + ValveConfigStore.Instance().ValveSize.ToString();
                DataTable dtsizein = clsObjectClass.objclsCommon.FillDataTable(strQ, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                if (dtsizein.Rows.Count > 0)
                {
                    string ValveSizein = dtsizein.Rows[0]["ValveSizein"].ToString();
                    DataTable dt;
                    if (ValveConfigStore.Instance().SeatTypeID == 101)
                    {
                        // For seat 101 in the low band the result is the rounded column value plus
                        // the rounded product of Cs_Cb and pressure. There is no empty-cell check
                        // here, so an empty cell ends in the catch with 0.
                        if (dShutOfPressure >= -14.695 && dShutOfPressure <= 150.0)
                        {
                            strQ = "SELECT [" + strColumn + "] , [Cs_Cb] FROM " + strS44_45 + " WHERE  ValveSize = " + ValveSizein + " AND SeatTypeID=101";
                            dt = clsObjectClass.objclsCommon.FillDataTable(strQ, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                            if (dt.Rows.Count > 0)
                            {
                                double dColumnTorque = Math.Round(Convert.ToDouble(dt.Rows[0][strColumn]));
                                double dPressureTorque = Math.Round(Convert.ToDouble(dt.Rows[0]["Cs_Cb"]) * dShutOfPressure);
                                dRetorque = dColumnTorque + dPressureTorque;
                            }
                        }
                        else
                        {
                            strQ = "SELECT [" + strColumn + "] FROM " + strS44_45 + " WHERE  ValveSize = " + ValveSizein + " AND SeatTypeID=101";
                            dt = clsObjectClass.objclsCommon.FillDataTable(strQ, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                            if (dt.Rows.Count > 0)
                            {
                                dRetorque = Convert.ToDouble(dt.Rows[0][strColumn]);
                            }
                        }
                    }
                    else if (ValveConfigStore.Instance().SeatTypeID == 102)
                    {
                        // For seat 102 both pressure cases round the value and map an empty cell
                        // to 0.
                        if (dShutOfPressure >= -14.695 && dShutOfPressure <= 150.0)
                        {
                            strQ = "SELECT [" + strColumn + "]  FROM " + strS44_45 + " WHERE  ValveSize = " + ValveSizein + " AND SeatTypeID=102";
                            dt = clsObjectClass.objclsCommon.FillDataTable(strQ, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                            if (dt.Rows.Count > 0)
                            {
                                dRetorque = Math.Round(Convert.ToDouble((Convert.ToString(dt.Rows[0][strColumn]) == "" ? "0" : dt.Rows[0][strColumn])));
                            }
                        }
                        else
                        {
                            strQ = "SELECT [" + strColumn + "] FROM " + strS44_45 + " WHERE  ValveSize = " + ValveSizein + " AND SeatTypeID=102";
                            dt = clsObjectClass.objclsCommon.FillDataTable(strQ, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                            if (dt.Rows.Count > 0)
                            {
                                dRetorque = Math.Round(Convert.ToDouble((Convert.ToString(dt.Rows[0][strColumn]) == "" ? "0" : dt.Rows[0][strColumn])));
                            }
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                frmMsgBox.Show("frmSolleVel : GetBasicTorqueForS44_45 -" + exp.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            return dRetorque;
        }

        /// <summary>
        ///Gets the Basic Torque value for the 4D, 4E, 4F and 4G valve models
        /// </summary>
        public double GetBasicTorqueFor4D4E4F4G(int ValveModel, int FlowDirection ,int CurrValveSize ,int Rating)
        {
            // Ratingcol names the value column to read and RatingID names the column the rating is
            // filtered on.
            string Ratingcol = "";
            double dTorque4D = 0;
            string RatingID = "";
            try
            {
                // Only ratings 104 and 105 are mapped. Any other rating leaves both names empty,
                // so the query is built with an empty column name and an empty filter column.
                switch (Rating)
                {
                    case 104:
                        Ratingcol = "UpTo10bar";
                        RatingID = "RatingID_10bar";
                        break;
                    case 105:
                        Ratingcol = "UpTo16bar";
                        RatingID = "RatingID_16bar";
                        break;
                }
                // The rating ID itself is the filter value, checked along with the passed model,
                // size and flow direction IDs. For example, rating 105 reads UpTo16bar where
                // RatingID_16bar = 105. Only the first matching row is used.
                string strQ = "SELECT [" + Ratingcol + "] FROM ActTorque4D4E4F4G WHERE  ValveModelID = " + ValveModel.ToString() + " And " + RatingID + "=" + Rating.ToString() + " And ValveSizeID = " + CurrValveSize.ToString() + " And FlowDirectionID =" + FlowDirection.ToString();
                DataTable dt = clsObjectClass.objclsCommon.FillDataTable(strQ, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                if (dt.Rows.Count > 0)
                {
                    // The table value is in Nm. It is passed to ConvertStemThrust as text and the
                    // text result is parsed back, so the method returns lbs-in. When no row
                    // matches, the result stays 0.
                    dTorque4D = Convert.ToDouble(dt.Rows[0][Ratingcol]);
                    dTorque4D = Convert.ToDouble (ConvertStemThrust("Nm", "lbs-in", dTorque4D.ToString()));
                }
            }
            catch (Exception exp)
            {
                // If the conversion fails after the read, the Nm value already held in dTorque4D
                // is returned without conversion.
                frmMsgBox.Show("frmSolleVel : GetTorqueFor4D4E4F4G -" + exp.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            return dTorque4D;
        }

        /// <summary>
        ///Gets the Basic Torque value for the 4H, 4J, 4K and 4L valve models
        /// </summary>
        public double GetBasicTorqueFor4H4J4K4L(int ValveModel, int FlowDirection, int CurrValveSize, int Rating)
        {
            // Starts as "0" rather than empty, so an unmapped rating builds a query on a column
            // named "0" with an empty filter column.
            string Ratingcol = "0";
            string RatingID = "";
            double dTorque4H = 0;
            try
            {
                // Maps ratings 104 to 107 to the 10, 16, 25 and 40 bar columns, each with its own
                // rating ID filter column.
                switch (Rating)
                {
                    case 104:
                        Ratingcol = "UpTo10bar";
                        RatingID = "RatingID_10bar";
                        break;
                    case 105:
                        Ratingcol = "UpTo16bar";
                        RatingID = "RatingID_16bar";
                        break;
                    case 106:
                        Ratingcol = "UpTo25bar";
                        RatingID = "RatingID_25bar";
                        break;
                    case 107:
                        Ratingcol = "UpTo40bar";
                        RatingID = "RatingID_40bar";
                        break;

                }
                // The filter has the same shape as in the 4D lookup but reads ActTorque4H4J4K4L.
                // For example, rating 107 reads UpTo40bar where RatingID_40bar = 107.
                string strQ = "SELECT [" + Ratingcol + "] FROM ActTorque4H4J4K4L WHERE  ValveModelID = " + ValveModel.ToString() + " And " + RatingID + "=" + Rating.ToString() + " And ValveSizeID = " + CurrValveSize.ToString() + " And FlowDirectionID =" + FlowDirection.ToString();
                DataTable dt = clsObjectClass.objclsCommon.FillDataTable(strQ, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                if (dt.Rows.Count > 0)
                {
                    dTorque4H = Convert.ToDouble(dt.Rows[0][Ratingcol]);
                    // Converts from Nm to lbs-in through a text round trip, as in the 4D lookup.
                    dTorque4H = Convert.ToDouble(ConvertStemThrust("Nm", "lbs-in", dTorque4H.ToString()));
                }
            }
            catch (Exception exp)
            {
                // A failure after the read but before the conversion returns the unconverted Nm
                // value, and a failure before the read returns 0.
                frmMsgBox.Show("frmSolleVel : GetBasicTorqueFor4H4J4K4L -" + exp.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            return dTorque4H;
        }
    }
}
