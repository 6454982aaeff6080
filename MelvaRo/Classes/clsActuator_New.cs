using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;
namespace MelvaRo.Classes
{
    partial class clsActuator
    {
        /// <summary>
        /// To Populate Actuator Size
        /// </summary>
        public void PopActSizeScotchYoke(ref System.Windows.Forms.ComboBox cboActSize, double dAvailableAirSupply, ComboBox cmbActType, ComboBox cmbActNoOfCylinders, ComboBox cmbActFailPosition, ComboBox cmbActYokeType, double BTOReqTorqueWithSF, double ETOReqTorqueWithSF, double BTCReqTorqueWithSF, double ETCReqTorqueWithSF, double RTOReqTorqueWithSF, double RTCReqTorqueWithSF)
        {
            // The old source is detached first, so the combo is not tied to an earlier result
            // while the list is rebuilt. If anything below throws, the combo stays detached,
            // because neither BindComboBox nor DisableCombo is reached.
            cboActSize.DataSource = null;  
            // dt and dtQualifyingSizes start as empty tables so that the finally block has objects
            // to dispose even when the first query throws before they are reassigned.
            DataTable dt = new DataTable();            
            DataTable dtQualifyingSizes = new DataTable();
            DataTable dtEfficiencyFactors = new DataTable();
            // strsql is rebuilt and reused for every query in the method: the main size query, the
            // lower-size query, and one efficiency query for each candidate that is swept.
            string strsql = "";
            // CompMin is overwritten for each candidate as the smaller of its two pneumatic
            // minima, and only the last acceptance branch reads it.
            double CompMin = 0;
            // dtPickedSize is the table that gets bound. Columns added by name alone are string
            // typed, so copied values are stored as text. MaxEndValue and the Max*2CW columns are
            // filled only for double-acting yoke type 102 and stay DBNull otherwise.
            DataTable dtPickedSize = new DataTable();
            dtPickedSize.Columns.Add("ActSize");
            dtPickedSize.Columns.Add("ActSizeID");
            dtPickedSize.Columns.Add("ActSizeIdRank");
            dtPickedSize.Columns.Add("MaxStartValue");
            dtPickedSize.Columns.Add("MaxMIdValue");
            dtPickedSize.Columns.Add("MaxEndValue");
            dtPickedSize.Columns.Add("MaxEnd2CW");
            dtPickedSize.Columns.Add("MaxMid2CW");
            dtPickedSize.Columns.Add("MaxStart2CW");


            // The three arrays hold one torque per 5-degree step. Slot 1 receives the 0-degree
            // result and slot 19 the 90-degree result. Slot 0 is never written by the sweep, and
            // the initial 0..19 contents are overwritten for each candidate.
            double[] PneuEndArr = new double[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19 };
            double[] SpringEndArr = new double[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19 };
            double[] PneuEnd2CWArr = new double[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19 };
            try
            {
                // Three query forms cover the supported combinations: double acting with yoke 101,
                // double acting with yoke 102, and spring return with any yoke type. Any other
                // actuator type leaves strsql as the empty string when FillDataTable is called.
                if (Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Scotch_Yoke_Pnuematic_Double_Acting && Convert.ToInt32(cmbActYokeType.SelectedValue) == 101)
                {
                    // Each stored per-unit torque is multiplied by the supply pressure inside the
                    // SQL, so StartTorque is supply × Start. For example, supply 6 and Start 250
                    // give 1500. The supply value is pasted into the text with double.ToString().
                    strsql = "SELECT  R.ActSize,R.ActSizeID, (" + dAvailableAirSupply.ToString() + " * [Start])  as StartTorque, (" + dAvailableAirSupply.ToString() + " * [End] ) as EndTorque ,( " + dAvailableAirSupply.ToString() + " * [Mid]) as MidTorque , MaxStartValue ,MaxMIdValue, ActSizeIdRank,PistonDia,RodDia,MomentArm ";
                    strsql += " FROM ActSize_L as L,ActSize_Ref as R ";
                    // The two tables are joined through ActSizeID in the WHERE clause, and
                    // actuator type, cylinder count and yoke type come straight from the selected
                    // combo values.
                    strsql = strsql + " WHERE R.ActSizeID=L.ActSizeID AND ActTypeID = " + Convert.ToInt32(cmbActType.SelectedValue).ToString() + " AND ";
                    strsql = strsql + " ActCylinderID=" + Convert.ToInt32(cmbActNoOfCylinders.SelectedValue).ToString() + "  AND ";
                    strsql = strsql + " ActYokeTypeID=" + Convert.ToInt32(cmbActYokeType.SelectedValue).ToString();
                    // The shared flag selects the supply filter. When it is true, only sizes whose
                    // upper supply limit is at or below the supply remain. When it is false, the
                    // supply must lie between the low and upper limits inclusive. Supply 5.5 with
                    // limits 4 and 6 passes when the flag is false and is dropped when it is true.
                    if (clsObjectClass.objclmelvoLinVeriables.bIsLowerActSizeforScotchYoke)
                    {
                        strsql = strsql + " AND " + dAvailableAirSupply.ToString() + ">=AvailableAirSupplyUpperLimit ";
                    }
                    else
                    {
                        strsql = strsql + " AND " + dAvailableAirSupply.ToString() + ">=AvailableAirSupplyLowLimit AND " + dAvailableAirSupply.ToString() + "<=AvailableAirSupplyUpperLimit";
                    }
                    // Rows come back in ascending Rank, and every later loop walks them in that
                    // order, so the first size that passes is the lowest-ranked one.
                    strsql += " Order by R.Rank ";
                }
                else if (Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Scotch_Yoke_Pnuematic_Double_Acting && Convert.ToInt32(cmbActYokeType.SelectedValue) == 102)
                {
                    // Yoke type 102 also reads the second torque set (Start2CW, Mid2CW, End2CW)
                    // scaled by supply. It adds MaxEndValue and the Max*2CW limits, which are
                    // later copied into the picked row.
                    strsql = "SELECT  R.ActSize,R.ActSizeID, (" + dAvailableAirSupply.ToString() + " * [Start])  as StartTorque, (" + dAvailableAirSupply.ToString() + " * [End] ) as EndTorque ,( " + dAvailableAirSupply.ToString() + " * [Mid]) as MidTorque , (" + dAvailableAirSupply.ToString() + " * [Start2CW])  as StartTorque2, (" + dAvailableAirSupply.ToString() + " * [End2CW] ) as EndTorque2 ,( " + dAvailableAirSupply.ToString() + " * [Mid2CW]) as MidTorque2 ,MaxStartValue ,MaxMIdValue,MaxEndValue,MaxStart2CW,MaxMid2CW,MaxEnd2CW, ActSizeIdRank,PistonDia,RodDia,MomentArm ";
                    strsql += " FROM ActSize_L as L,ActSize_Ref as R ";
                    strsql = strsql + " WHERE R.ActSizeID=L.ActSizeID AND ActTypeID = " + Convert.ToInt32(cmbActType.SelectedValue).ToString() + " AND ";
                    strsql = strsql + " ActCylinderID=" + Convert.ToInt32(cmbActNoOfCylinders.SelectedValue).ToString() + "  AND ";
                    strsql = strsql + " ActYokeTypeID=" + Convert.ToInt32(cmbActYokeType.SelectedValue).ToString();
                    if (clsObjectClass.objclmelvoLinVeriables.bIsLowerActSizeforScotchYoke)
                    {
                        strsql = strsql + " AND " + dAvailableAirSupply.ToString() + ">=AvailableAirSupplyUpperLimit ";
                    }
                    else
                    {
                        strsql = strsql + " AND " + dAvailableAirSupply.ToString() + ">=AvailableAirSupplyLowLimit AND " + dAvailableAirSupply.ToString() + "<=AvailableAirSupplyUpperLimit";
                    }
                    strsql += " Order by R.Rank ";
                }
                else if (Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Scotch_Yoke_Pnuematic_Spring_Return)
                {
                    // Spring-return torques subtract the spring load before the stroke factor is
                    // applied: start uses Ls, end uses Le and mid uses their average. With supply
                    // 5, F1StartMidEnd 100, Ls 120 and F2Start 2, StartTorque is (500 − 120) × 2 =
                    // 760. Ls and Le are also returned for use in the angle sweep.
                    strsql = "SELECT  R.ActSize,R.ActSizeID,SpringTorqueStart,SpringTorqueMid,SpringTorqueEnd ,(" + dAvailableAirSupply.ToString() + " * [F1StartMidEnd]-Ls)*F2Start  as StartTorque,( " + dAvailableAirSupply.ToString() + " * [F1StartMidEnd]-(Ls+Le)/2)*F2Mid as MidTorque, (" + dAvailableAirSupply.ToString() + " * [F1StartMidEnd]-Le)*F2End as EndTorque,MaxStartValue ,MaxMIdValue ,MaxEndValue,ActSizeIdRank,PistonDia,RodDia,MomentArm ,Ls,Le ";
                    strsql += " FROM ActSize_L as L,ActSize_Ref as R ";
                    strsql = strsql + " WHERE R.ActSizeID=L.ActSizeID AND ActTypeID = " + Convert.ToInt32(cmbActType.SelectedValue).ToString() + " AND ";
                    // Unlike the double-acting queries, the spring-return query does not filter on
                    // ActCylinderID.
                    strsql = strsql + " ActYokeTypeID=" + Convert.ToInt32(cmbActYokeType.SelectedValue).ToString();
                    if (clsObjectClass.objclmelvoLinVeriables.bIsLowerActSizeforScotchYoke)
                    {
                        strsql = strsql + " AND " + dAvailableAirSupply.ToString() + ">=AvailableAirSupplyUpperLimit ";
                    }
                    else
                    {
                        strsql = strsql + " AND " + dAvailableAirSupply.ToString() + ">=AvailableAirSupplyLowLimit AND " + dAvailableAirSupply.ToString() + "<=AvailableAirSupplyUpperLimit";
                    }
                    strsql += " Order by R.Rank ";
                }
                // dt holds every size that fits the type, cylinders, yoke and supply window. The
                // loops below copy into dtQualifyingSizes only the rows that also meet the torque
                // requirements.
                dt = clsObjectClass.objclsCommon.FillDataTable(strsql, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                // Clone copies only the schema. dtQualifyingSizes starts empty with the same columns, and
                // ImportRow can fill it with qualifying rows.
                dtQualifyingSizes = dt.Clone();
                // zdMast is read once from the actuator form and chooses between the paired
                // branches in each qualification loop below.
                double zdMast = 0; zdMast = clsObjectClass.objfrmActuator.dMast;
               
                // Qualification compares rounded database torques with the required values.
                // Math.Round rounds halves to even, so 1234.5 becomes 1234, and a requirement of
                // 1234.4 then fails against that row.
                if (Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Scotch_Yoke_Pnuematic_Double_Acting && Convert.ToInt32(cmbActYokeType.SelectedValue) == 101)
                {
                    foreach (DataRow zRow in dt.Rows)
                    {
                        if (zdMast > 0)
                        {
                            // For yoke 101, both the BTO requirement and the ETC requirement are
                            // checked against StartTorque.
                            if (BTOReqTorqueWithSF <= Math.Round(Convert.ToDouble(zRow["StartTorque"])) && ETCReqTorqueWithSF <= Math.Round(Convert.ToDouble(zRow["StartTorque"])))
                            {
                                dtQualifyingSizes.ImportRow(zRow);
                            }
                        }
                        else
                        {
                            if (BTOReqTorqueWithSF <= Math.Round(Convert.ToDouble(zRow["StartTorque"])) && ETCReqTorqueWithSF <= Math.Round(Convert.ToDouble(zRow["StartTorque"])))
                            {
                                dtQualifyingSizes.ImportRow(zRow);
                            }
                        }
                    }
                }
                else if (Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Scotch_Yoke_Pnuematic_Double_Acting && Convert.ToInt32(cmbActYokeType.SelectedValue) == 102)
                {
                    foreach (DataRow zRow in dt.Rows)
                    {
                        if (zdMast > 0)
                        {
                            // For yoke 102, the ETC requirement is checked against EndTorque2 from
                            // the second torque set rather than against StartTorque.
                            if (BTOReqTorqueWithSF <= Math.Round(Convert.ToDouble(zRow["StartTorque"])) && ETCReqTorqueWithSF <= Math.Round(Convert.ToDouble(zRow["EndTorque2"])))
                            {
                                dtQualifyingSizes.ImportRow(zRow);
                            }
                        }
                        else
                        {
                            if (BTOReqTorqueWithSF <= Math.Round(Convert.ToDouble(zRow["StartTorque"])) && ETCReqTorqueWithSF <= Math.Round(Convert.ToDouble(zRow["EndTorque2"])))
                            {
                                dtQualifyingSizes.ImportRow(zRow);
                            }
                        }
                    }
                }
                else if (Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Scotch_Yoke_Pnuematic_Spring_Return)
                {
                    foreach (DataRow zRow in dt.Rows)
                    {
                        // For fail positions Closed and LockinLastPosition, BTO is tested against
                        // the pneumatic StartTorque and ETC against the spring's SpringTorqueEnd.
                        if (Convert.ToInt32(cmbActFailPosition.SelectedValue) == (int)e_FailPosition.Closed || Convert.ToInt32(cmbActFailPosition.SelectedValue) == (int)e_FailPosition.LockinLastPosition)
                        {
                            if (zdMast > 0)
                            {
                                if (BTOReqTorqueWithSF <= Math.Round(Convert.ToDouble(zRow["StartTorque"])) && ETCReqTorqueWithSF <= Math.Round(Convert.ToDouble(zRow["SpringTorqueEnd"])))
                                {
                                    dtQualifyingSizes.ImportRow(zRow);
                                }
                            }
                            else
                            {
                                if (BTOReqTorqueWithSF <= Math.Round(Convert.ToDouble(zRow["StartTorque"])) && ETCReqTorqueWithSF <= Math.Round(Convert.ToDouble(zRow["SpringTorqueEnd"])))
                                {
                                    dtQualifyingSizes.ImportRow(zRow);
                                }
                            }
                        }
                        else if (Convert.ToInt32(cmbActFailPosition.SelectedValue) == (int)e_FailPosition.Open)
                        {
                            // For fail position Open the roles swap: BTO is tested against
                            // SpringTorqueStart and ETC against the pneumatic EndTorque. Any other
                            // fail position lets no row qualify in this loop.
                            if (zdMast > 0)
                            {
                                if (BTOReqTorqueWithSF <= Math.Round(Convert.ToDouble(zRow["SpringTorqueStart"])) && ETCReqTorqueWithSF <= Math.Round(Convert.ToDouble(zRow["EndTorque"])))
                                {
                                    dtQualifyingSizes.ImportRow(zRow);
                                }
                            }
                            else
                            {
                                if (BTOReqTorqueWithSF <= Math.Round(Convert.ToDouble(zRow["SpringTorqueStart"])) && ETCReqTorqueWithSF <= Math.Round(Convert.ToDouble(zRow["EndTorque"])))
                                {
                                    dtQualifyingSizes.ImportRow(zRow);
                                }
                            }
                        }
                    }
                }


                ////Code Added for  Lower ActSize Scotch Yoke Actuators
                DataTable dtLowerSizes = new DataTable();
                // The second pass searches for sizes whose upper supply limit lies at or below the
                // supply. For double acting, the matches are collected separately in
                // dtQualifyingLowerSizes.
                DataTable dtQualifyingLowerSizes = new DataTable();
                // For yoke 101 this query uses the upper-limit-only filter whatever the flag
                // holds, and it adds AvailableAirSupplyUpperLimit to the selected columns.
                if (Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Scotch_Yoke_Pnuematic_Double_Acting && Convert.ToInt32(cmbActYokeType.SelectedValue) == 101)
                {
                    strsql = "SELECT  R.ActSize,R.ActSizeID, (" + dAvailableAirSupply.ToString() + " * [Start])  as StartTorque, (" + dAvailableAirSupply.ToString() + " * [End] ) as EndTorque ,( " + dAvailableAirSupply.ToString() + " * [Mid]) as MidTorque , MaxStartValue ,MaxMIdValue, ActSizeIdRank,AvailableAirSupplyUpperLimit,PistonDia,RodDia,MomentArm ";
                    strsql += " FROM ActSize_L as L,ActSize_Ref as R ";
                    strsql = strsql + " WHERE R.ActSizeID=L.ActSizeID AND ActTypeID = " + Convert.ToInt32(cmbActType.SelectedValue).ToString() + " AND ";
                    strsql = strsql + " ActCylinderID=" + Convert.ToInt32(cmbActNoOfCylinders.SelectedValue).ToString() + "  AND ";
                    strsql = strsql + " ActYokeTypeID=" + Convert.ToInt32(cmbActYokeType.SelectedValue).ToString();
                    strsql = strsql + " AND " + dAvailableAirSupply.ToString() + ">=AvailableAirSupplyUpperLimit ";
                    strsql += " Order by R.Rank ";
                    dtLowerSizes = clsObjectClass.objclsCommon.FillDataTable(strsql, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                    dtQualifyingLowerSizes = dtLowerSizes.Clone();
                    foreach (DataRow zRow in dtLowerSizes.Rows)
                    {
                        if (zdMast > 0)
                        {
                            // Lower candidates are judged on the fixed MaxStartValue column rather
                            // than on supply-scaled torques, and both BTO and ETC are compared
                            // with it.
                            if (BTOReqTorqueWithSF <= Math.Round(Convert.ToDouble(zRow["MaxStartValue"])) && ETCReqTorqueWithSF <= Math.Round(Convert.ToDouble(zRow["MaxStartValue"])))
                            {
                                dtQualifyingLowerSizes.ImportRow(zRow);
                            }
                        }
                        else
                        {
                            if (BTOReqTorqueWithSF <= Math.Round(Convert.ToDouble(zRow["MaxStartValue"])) && ETCReqTorqueWithSF <= Math.Round(Convert.ToDouble(zRow["MaxStartValue"])))
                            {
                                dtQualifyingLowerSizes.ImportRow(zRow);
                            }
                        }
                    }

                    // The flag is cleared after each lower-size search. A true value left by an
                    // earlier call therefore affects only this call's first query and, for spring
                    // return, the lower query that follows.
                    clsObjectClass.objclmelvoLinVeriables.bIsLowerActSizeforScotchYoke = false;
                }
                else if (Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Scotch_Yoke_Pnuematic_Double_Acting && Convert.ToInt32(cmbActYokeType.SelectedValue) == 102)
                {
                    strsql = "SELECT  R.ActSize,R.ActSizeID, (" + dAvailableAirSupply.ToString() + " * [Start])  as StartTorque, (" + dAvailableAirSupply.ToString() + " * [End] ) as EndTorque ,( " + dAvailableAirSupply.ToString() + " * [Mid]) as MidTorque , (" + dAvailableAirSupply.ToString() + " * [Start2CW])  as StartTorque2, (" + dAvailableAirSupply.ToString() + " * [End2CW] ) as EndTorque2 ,( " + dAvailableAirSupply.ToString() + " * [Mid2CW]) as MidTorque2 ,MaxStartValue ,AvailableAirSupplyLowLimit,AvailableAirSupplyUpperLimit,MaxMIdValue ,MaxEndValue,MaxStart2CW,MaxMid2CW,MaxEnd2CW , ActSizeIdRank ,PistonDia,RodDia,MomentArm ";
                    strsql += " FROM ActSize_L as L,ActSize_Ref as R ";
                    strsql = strsql + " WHERE R.ActSizeID=L.ActSizeID AND ActTypeID = " + Convert.ToInt32(cmbActType.SelectedValue).ToString() + " AND ";
                    strsql = strsql + " ActCylinderID=" + Convert.ToInt32(cmbActNoOfCylinders.SelectedValue).ToString() + "  AND ";
                    strsql = strsql + " ActYokeTypeID=" + Convert.ToInt32(cmbActYokeType.SelectedValue).ToString();
                    // Here the comparison is strict, so a size whose upper limit equals the supply
                    // is left out, whereas the yoke-101 query keeps it.
                    strsql = strsql + " AND " + dAvailableAirSupply.ToString() + "> AvailableAirSupplyUpperLimit ";
                    strsql += " Order by R.Rank ";

                    dtLowerSizes = clsObjectClass.objclsCommon.FillDataTable(strsql, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                    dtQualifyingLowerSizes = dtLowerSizes.Clone();
                    foreach (DataRow zRow in dtLowerSizes.Rows)
                    {
                        if (zdMast > 0)
                        {
                            // For yoke 102, BTO is tested against MaxStartValue and ETC against
                            // MaxEnd2CW.
                            if (BTOReqTorqueWithSF <= Math.Round(Convert.ToDouble(zRow["MaxStartValue"])) && ETCReqTorqueWithSF <= Math.Round(Convert.ToDouble(zRow["MaxEnd2CW"])))
                            {
                                dtQualifyingLowerSizes.ImportRow(zRow);
                            }
                        }
                        else
                        {
                            if (BTOReqTorqueWithSF <= Math.Round(Convert.ToDouble(zRow["MaxStartValue"])) && ETCReqTorqueWithSF <= Math.Round(Convert.ToDouble(zRow["MaxEnd2CW"])))
                            {
                                dtQualifyingLowerSizes.ImportRow(zRow);
                            }
                        }
                    }

                    clsObjectClass.objclmelvoLinVeriables.bIsLowerActSizeforScotchYoke = false;
                }
                else if (Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Scotch_Yoke_Pnuematic_Spring_Return)
                {
                    strsql = "SELECT  R.ActSize,R.ActSizeID,SpringTorqueStart,SpringTorqueMid,SpringTorqueEnd ,(" + dAvailableAirSupply.ToString() + " * [F1StartMidEnd]-Ls)*F2Start  as StartTorque,( " + dAvailableAirSupply.ToString() + " * [F1StartMidEnd]-(Ls+Le)/2)*F2Mid as MidTorque, (" + dAvailableAirSupply.ToString() + " * [F1StartMidEnd]-Le)*F2End as EndTorque ,MaxStartValue ,MaxMIdValue ,MaxEndValue,ActSizeIdRank,PistonDia,RodDia,MomentArm ,Ls,Le ";
                    strsql += " FROM ActSize_L as L,ActSize_Ref as R ";
                    strsql = strsql + " WHERE R.ActSizeID=L.ActSizeID AND ActTypeID = " + Convert.ToInt32(cmbActType.SelectedValue).ToString() + " AND ";
                    strsql = strsql + " ActYokeTypeID=" + Convert.ToInt32(cmbActYokeType.SelectedValue).ToString();
                    // The spring-return lower query still reads the flag before it is cleared, so
                    // it uses the same supply filter as the first query.
                    if (clsObjectClass.objclmelvoLinVeriables.bIsLowerActSizeforScotchYoke)
                    {
                        strsql = strsql + " AND " + dAvailableAirSupply.ToString() + ">=AvailableAirSupplyUpperLimit ";
                    }
                    else
                    {
                        strsql = strsql + " AND " + dAvailableAirSupply.ToString() + ">=AvailableAirSupplyLowLimit AND " + dAvailableAirSupply.ToString() + "<=AvailableAirSupplyUpperLimit";
                    }
                    strsql += " Order by R.Rank ";
                    dtLowerSizes = clsObjectClass.objclsCommon.FillDataTable(strsql, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                    dtQualifyingLowerSizes = dtLowerSizes.Clone();
                    foreach (DataRow zRow in dtLowerSizes.Rows)
                    {
                        // A size that both queries return is imported twice into
                        // dtQualifyingSizes, so the sweep may evaluate the same size a second
                        // time.
                        if (Convert.ToInt32(cmbActFailPosition.SelectedValue) == (int)e_FailPosition.Closed || Convert.ToInt32(cmbActFailPosition.SelectedValue) == (int)e_FailPosition.LockinLastPosition)
                        {
                            if (zdMast > 0)
                            {
                                if (BTOReqTorqueWithSF <= Math.Round(Convert.ToDouble(zRow["MaxStartValue"])) && ETCReqTorqueWithSF <= Math.Round(Convert.ToDouble(zRow["SpringTorqueEnd"])))
                                {
                                    // For type 108 the lower-size matches go straight into dtQualifyingSizes
                                    // after the earlier candidates, not into dtQualifyingLowerSizes. For fail
                                    // positions 102 and 103 only the first such match is added.
                                    dtQualifyingSizes.ImportRow(zRow);
                                    break;
                                }
                            }
                            else
                            {
                                if (BTOReqTorqueWithSF <= Math.Round(Convert.ToDouble(zRow["MaxStartValue"])) && ETCReqTorqueWithSF <= Math.Round(Convert.ToDouble(zRow["SpringTorqueEnd"])))
                                {
                                    dtQualifyingSizes.ImportRow(zRow);
                                    break;
                                }
                            }
                        }
                        else if (Convert.ToInt32(cmbActFailPosition.SelectedValue) == (int)e_FailPosition.Open)
                        {
                            if (zdMast > 0)
                            {
                                // For fail position Open, BTO is tested against SpringTorqueStart
                                // and ETC against MaxEndValue. Every match is appended, not just
                                // the first.
                                if (BTOReqTorqueWithSF <= Math.Round(Convert.ToDouble(zRow["SpringTorqueStart"])) && ETCReqTorqueWithSF <= Math.Round(Convert.ToDouble(zRow["MaxEndValue"])))
                                {
                                    dtQualifyingSizes.ImportRow(zRow);
                                }
                            }
                            else
                            {
                                if (BTOReqTorqueWithSF <= Math.Round(Convert.ToDouble(zRow["SpringTorqueStart"])) && ETCReqTorqueWithSF <= Math.Round(Convert.ToDouble(zRow["MaxEndValue"])))
                                {
                                    dtQualifyingSizes.ImportRow(zRow);
                                }
                            }
                        }
                    }
                    clsObjectClass.objclmelvoLinVeriables.bIsLowerActSizeforScotchYoke = false;
                    // Every comparison reads Rows[0], so dtQualifyingSizes must hold at least one
                    // row whenever this loop has rows to check.
                    for (int i = 0; i < dtQualifyingLowerSizes.Rows.Count; i++)
                    {
                        // A smaller-ranked candidate replaces the first dtQualifyingSizes size only if it is
                        // strictly lower in rank and strictly lower on every max and spring torque
                        // listed. It then records its upper supply limit and sets the flag, so the
                        // next call queries with the upper-limit-only filter.
                        if (Convert.ToDouble(dtQualifyingLowerSizes.Rows[i]["ActSizeIdRank"]) < Convert.ToDouble(dtQualifyingSizes.Rows[0]["ActSizeIdRank"]) && Convert.ToDouble(dtQualifyingLowerSizes.Rows[i]["MaxStartValue"]) < Convert.ToDouble(dtQualifyingSizes.Rows[0]["MaxStartValue"]) && Convert.ToDouble(dtQualifyingLowerSizes.Rows[i]["MaxMIdValue"]) < Convert.ToDouble(dtQualifyingSizes.Rows[0]["MaxMIdValue"]) && Convert.ToDouble(dtQualifyingLowerSizes.Rows[i]["MaxEndValue"]) < Convert.ToDouble(dtQualifyingSizes.Rows[0]["MaxEndValue"]) && Convert.ToDouble(dtQualifyingLowerSizes.Rows[i]["SpringTorqueStart"]) < Convert.ToDouble(dtQualifyingSizes.Rows[0]["SpringTorqueStart"]) && Convert.ToDouble(dtQualifyingLowerSizes.Rows[i]["SpringTorqueMid"]) < Convert.ToDouble(dtQualifyingSizes.Rows[0]["SpringTorqueMid"]) && Convert.ToDouble(dtQualifyingLowerSizes.Rows[i]["SpringTorqueEnd"]) < Convert.ToDouble(dtQualifyingSizes.Rows[0]["SpringTorqueEnd"]))
                        {
                            clsObjectClass.objfrmActuator.dMinAirSupplyForClass = Convert.ToDouble(dtQualifyingLowerSizes.Rows[i]["AvailableAirSupplyUpperLimit"]);
                            clsObjectClass.objclmelvoLinVeriables.bIsLowerActSizeforScotchYoke = true;
                            break;
                        }
                    }
                }

                //// Eff factor For PTRACK
                for (int iCount = 0; iCount < dtQualifyingSizes.Rows.Count; iCount++)
                {
                    // Each candidate, in order, gets a full 0 to 90 degree torque sweep. The loop
                    // stops at the first candidate accepted by the checks further down, so later
                    // candidates are never computed.
                    double C = 0;
                    double LS = 0;
                    double LSE = 0;
                    double CompMinStart = 0;
                    double CompMinMid = 0;
                    double CompMinStart2 = 0;
                    // The sentinels 90000000 and 9000000 lie above any expected torque, so a
                    // smaller nonzero value from the sweep replaces them. If no such value
                    // appears, they stay, and the matching shared minimum keeps whatever it held
                    // before.
                    double CompMinTemp = 90000000;
                    double CompMin2Temp = 90000000;
                    double SpringMinTemp = 9000000;
                    double SpringStartVar = 0;
                    int I = 1;
                    string strActSizeID = "101";
                    // Only the text before the first '-' selects the efficiency table. A size name
                    // without any '-' is matched whole.
                    string[] aActSize = Convert.ToString(dtQualifyingSizes.Rows[iCount]["ActSize"]).Split('-');

                    // Each listed prefix maps to an efficiency-table id from 101 to 109, and an
                    // unmatched prefix falls back to 101. For example, "45E2-x" maps to 104.
                    switch (aActSize[0])
                    {
                        case "45E1":
                            strActSizeID = "101";
                            break;
                        case "12E2":
                            strActSizeID = "102";
                            break;
                        case "18E2":
                            strActSizeID = "103";
                            break;
                        case "45E2":
                            strActSizeID = "104";
                            break;
                        case "73E2":
                            strActSizeID = "105";
                            break;
                        case "14E3":
                            strActSizeID = "106";
                            break;
                        case "24E3":
                            strActSizeID = "107";
                            break;
                        case "45E3":
                            strActSizeID = "108";
                            break;
                        case "10E4":
                            strActSizeID = "109";
                            break;
                        default:
                            strActSizeID = "101";
                            break;

                    }
                    // Efficiency rows are ordered by Rank and read at index step + 1, so rows 1 to
                    // 19 must exist (20 rows in all). Row 0 is never read. Column 0 is
                    // EfficiencyFactor and column 1 is SpringEfficiency. With fewer rows the
                    // indexer throws and the method ends in the catch block.
                    strsql = "Select EfficiencyFactor , SpringEfficiency From ActEfficiencyFactorForScothYoke Where ActSizeId =" + strActSizeID + " Order By Rank ";
                    dtEfficiencyFactors = clsObjectClass.objclsCommon.FillDataTable(strsql, clsObjectClass.objclmelvoLinVeriables.sInputConnString);

                    // C is an angle offset in degrees used in kkoeff: 0 for yoke 101 and −10 for
                    // yoke 102. Any other yoke type keeps 0.
                    if (Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Scotch_Yoke_Pnuematic_Double_Acting && Convert.ToInt32(cmbActYokeType.SelectedValue) == 101)
                    {
                        C = 0;
                    }
                    else if (Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Scotch_Yoke_Pnuematic_Double_Acting && Convert.ToInt32(cmbActYokeType.SelectedValue) == 102)
                    {
                        C = -10;
                    }
                    else if (Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Scotch_Yoke_Pnuematic_Spring_Return)
                    {
                        if (Convert.ToInt32(cmbActYokeType.SelectedValue) == 101)
                        {
                            C = 0;
                        }
                        else if (Convert.ToInt32(cmbActYokeType.SelectedValue) == 102)
                        {
                            C = -10;
                        }
                    }
                    
                    double ls1 = 0; double le1 = 0;
                    double pistonda = Convert.ToDouble(dtQualifyingSizes.Rows[iCount]["PistonDia"]);
                    double rodda = Convert.ToDouble(dtQualifyingSizes.Rows[iCount]["RodDia"]);
                    double dMomentArm = Convert.ToDouble(dtQualifyingSizes.Rows[iCount]["MomentArm"]);
                    // Only the spring-return query selects Ls and Le. For double acting, LS and
                    // LSE stay 0, so the spring terms in the sweep vanish.
                    if (dtQualifyingSizes.Columns.Contains("Ls")) { LS = Convert.ToDouble(dtQualifyingSizes.Rows[iCount]["Ls"]); }
                    if (dtQualifyingSizes.Columns.Contains("Le")) { LSE = Convert.ToDouble(dtQualifyingSizes.Rows[iCount]["Le"]); }

                    ls1 = LS;
                    le1 = LSE;
                    double dPistonArea, dRodArea;
                    double dLoadTorqueStart = 0;
                    double dLoadTorqueMid = 0;
                    double dLoadTorqueEnd;
                    double tanalpha, cosalpha, kkoeff;
                    double LX2 = 0, dLoadTorqueStartVar2CW2 = 0, dLoadTorqueMidVar2CW = 0, dLoadTorqueEndVar2CW = 0;
                    // I1 takes the values 0, 5, ..., 90, which is 19 steps. The trigonometry uses
                    // I1 − 45, so the stroke spans −45 to +45 degrees.
                    for (int I1 = 0; I1 <= 90; I1 += 5)  //Start - to - end 5 degrees
                    {
                        // Areas are πd²/4. A piston diameter of 100 gives 7853.98, and a rod
                        // diameter of 30 gives 706.86, for a net area of 7147.12.
                        dPistonArea = System.Math.PI * pistonda * pistonda / 4;
                        dRodArea = System.Math.PI * rodda * rodda / 4;
                        // tanalpha runs from −1 at I1 = 0, through 0 at 45, to 1 at 90. It feeds
                        // only the spring interpolation LX2.
                        tanalpha = System.Math.Tan((I1 - 45) * (System.Math.PI / 180));
                        cosalpha = System.Math.Cos((I1 - 45) * (System.Math.PI / 180));

                        // Single-cylinder double acting uses the net area for the first force and
                        // the full piston area for the second. With supply 5 and the areas above,
                        // these come to 5 × 7147.12 = 35735.6 and 5 × 7853.98 = 39269.9.
                        if (Convert.ToInt32(cmbActNoOfCylinders.SelectedValue) == (int)clmelvoLin.enum_NumberOfCylinders.Single_Cylinder && Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Scotch_Yoke_Pnuematic_Double_Acting)
                        {
                            dLoadTorqueStart = dAvailableAirSupply * (dPistonArea - dRodArea);
                            dLoadTorqueMid = dAvailableAirSupply * dPistonArea;
                        }
                        else if (Convert.ToInt32(cmbActNoOfCylinders.SelectedValue) == (int)clmelvoLin.enum_NumberOfCylinders.Double_Cylinder && Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Scotch_Yoke_Pnuematic_Double_Acting)
                        {
                            // A double cylinder uses twice the piston area less one rod area for
                            // both forces.
                            dLoadTorqueStart = dAvailableAirSupply * (2 * dPistonArea - dRodArea);
                            dLoadTorqueMid = dAvailableAirSupply * (2 * dPistonArea - dRodArea);
                        }
                        else if (Convert.ToInt32(cmbActFailPosition.SelectedValue) == (int)e_FailPosition.Open && Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Scotch_Yoke_Pnuematic_Spring_Return)
                        {
                            // Spring return uses the net-area pneumatic force for both the Open
                            // and the Closed fail position.
                            dLoadTorqueStart = dAvailableAirSupply * (dPistonArea - dRodArea);
                        }
                        else if (Convert.ToInt32(cmbActFailPosition.SelectedValue) == (int)e_FailPosition.Closed && Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Scotch_Yoke_Pnuematic_Spring_Return)
                        {
                            dLoadTorqueStart = dAvailableAirSupply * (dPistonArea - dRodArea);
                        }

                        // kkoeff = cos C / cos(angle − C) / cos(angle), where angle = I1 − 45. For
                        // C = 0 this is 1/cos², giving 2 at both ends and 1 at mid-stroke. For C =
                        // −10 it is about 1.70 at I1 = 0, 1 at 45 and 2.43 at 90.
                        kkoeff = System.Math.Cos(C * (System.Math.PI / 180)) / System.Math.Cos((I1 - 45 - C) * (System.Math.PI / 180)) / System.Math.Cos((I1 - 45) * (System.Math.PI / 180));
                        LX2 = 0;

                        // Double acting yields two pneumatic torques per step. The first force
                        // gives dLoadTorqueEndVar2CW and the second gives dLoadTorqueStartVar2CW2,
                        // each multiplied by moment arm, kkoeff and that step's EfficiencyFactor.
                        // For example, 35735.6 × 0.1 × 2 × 0.9 = 6432.4 at I1 = 0.
                        if (Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Scotch_Yoke_Pnuematic_Double_Acting)
                        {
                            LX2 = 0;
                            dLoadTorqueEndVar2CW = dLoadTorqueStart * dMomentArm * kkoeff * Convert.ToDouble(dtEfficiencyFactors.Rows[(I1 / 5) + 1][0]);
                            dLoadTorqueStartVar2CW2 = dLoadTorqueMid * dMomentArm * kkoeff * Convert.ToDouble(dtEfficiencyFactors.Rows[(I1 / 5) + 1][0]);
                        }
                        else
                        {
                            // LX2 interpolates the spring load along the stroke, because (1 −
                            // tanalpha) runs from 2 down to 0. With Ls 100 and Le 200, LX2 is 200
                            // at I1 = 0, 150 at 45 and 100 at 90.
                            LX2 = ls1 + ((le1 - ls1) / 2) * (1 - tanalpha);
                            dLoadTorqueEnd = dLoadTorqueStart - LX2;
                            // The spring torque uses SpringEfficiency (column 1). The pneumatic
                            // torque, taken as force minus spring load, uses EfficiencyFactor
                            // (column 0). In spring return, dLoadTorqueStartVar2CW2 is never
                            // assigned and stays 0.
                            dLoadTorqueMidVar2CW = LX2 * dMomentArm * kkoeff * Convert.ToDouble(dtEfficiencyFactors.Rows[(I1 / 5) + 1][1]);
                            dLoadTorqueEndVar2CW = dLoadTorqueEnd * dMomentArm * kkoeff * Convert.ToDouble(dtEfficiencyFactors.Rows[(I1 / 5) + 1][0]);
                        }


                        // Zero results are skipped when tracking minima, so a step that produced
                        // nothing cannot become the minimum. The shared SYPneuMin, SYPneuMin2 and
                        // SYSpringMin fields change only when a new minimum appears.
                        if (dLoadTorqueEndVar2CW < CompMinTemp && dLoadTorqueEndVar2CW != 0)
                        {
                            CompMinTemp = dLoadTorqueEndVar2CW;
                            melvoLin.clmelvoLinVeriables.SYPneuMin = dLoadTorqueEndVar2CW;
                        }
                        if (dLoadTorqueStartVar2CW2 < CompMin2Temp && dLoadTorqueStartVar2CW2 != 0)
                        {
                            CompMin2Temp = dLoadTorqueStartVar2CW2;
                            melvoLin.clmelvoLinVeriables.SYPneuMin2 = dLoadTorqueStartVar2CW2;
                        }
                        if (dLoadTorqueMidVar2CW < SpringMinTemp && dLoadTorqueMidVar2CW != 0)
                        {
                            SpringMinTemp = dLoadTorqueMidVar2CW;
                            melvoLin.clmelvoLinVeriables.SYSpringMin = dLoadTorqueMidVar2CW;
                        }

                        // Every step's result is stored so that the first and last values can be
                        // read after the sweep.
                        PneuEndArr[I] = dLoadTorqueEndVar2CW;
                        SpringEndArr[I] = dLoadTorqueMidVar2CW;
                        PneuEnd2CWArr[I] = dLoadTorqueStartVar2CW2;
                        // For valve series 230 with double acting, the spring array receives the
                        // second pneumatic torque instead, so SYSpringStart and SYSpringEnd report
                        // that torque.
                        if (melvoLin.ValveConfigStore.Instance().ValveSeriesID == 230)
                        {
                            if (Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Scotch_Yoke_Pnuematic_Double_Acting)
                            {
                                SpringEndArr[I] = dLoadTorqueStartVar2CW2;
                            }
                        }
                        I = I + 1;
                    }

                    // CompMin is the smaller of the two pneumatic minima. In spring return,
                    // CompMin2Temp keeps its sentinel, so CompMin equals CompMinTemp.
                    if (CompMinTemp < CompMin2Temp) { CompMin = CompMinTemp; }
                    else { CompMin = CompMin2Temp; }

                    // Slot 19 (I1 = 90) goes to SYPneuStart and SYSpringEnd, and slot 1 (I1 = 0)
                    // goes to SYPneuEnd and SYSpringStart. The 2CW pair takes slot 1 as its start
                    // and slot 19 as its end. These shared fields keep the figures of the last
                    // candidate swept, which after a break is the picked size.
                    melvoLin.clmelvoLinVeriables.SYPneuStart = CompMinStart = PneuEndArr[19];
                    melvoLin.clmelvoLinVeriables.SYPneuEnd = CompMinMid = PneuEndArr[1];
                    melvoLin.clmelvoLinVeriables.SYSpringStart = CompMinStart2 = SpringEndArr[1];
                    melvoLin.clmelvoLinVeriables.SYSpringEnd = SpringStartVar = SpringEndArr[19];
                    melvoLin.clmelvoLinVeriables.SYPneuStart2 = PneuEnd2CWArr[1];
                    melvoLin.clmelvoLinVeriables.SYPneuEnd2 = PneuEnd2CWArr[19];

                    // The acceptance checks work on these rounded copies, with halves rounded to
                    // even, while the shared fields keep the unrounded values.
                    double PneuStart = Math.Round(melvoLin.clmelvoLinVeriables.SYPneuStart);
                    double PneuEnd = Math.Round(melvoLin.clmelvoLinVeriables.SYPneuEnd);
                    double SpringStart = Math.Round(melvoLin.clmelvoLinVeriables.SYSpringStart);
                    double SpringEnd = Math.Round(melvoLin.clmelvoLinVeriables.SYSpringEnd);
                    double PneuStart2 = Math.Round(melvoLin.clmelvoLinVeriables.SYPneuStart2);
                    double PneuEnd2 = Math.Round(melvoLin.clmelvoLinVeriables.SYPneuEnd2);
                    double SypneuMin = Math.Round(melvoLin.clmelvoLinVeriables.SYPneuMin);
                    double SypneuMin2 = Math.Round(melvoLin.clmelvoLinVeriables.SYPneuMin2);
                    double SySpringMin = Math.Round(melvoLin.clmelvoLinVeriables.SYSpringMin);

                    // Spring return failing Closed must meet all six requirements. The spring's
                    // start, minimum and end are checked against BTC, RTC and ETC, and the
                    // pneumatic start, minimum and end against BTO, RTO and ETO. A single miss
                    // moves on to the next candidate.
                    if (Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Scotch_Yoke_Pnuematic_Spring_Return && (Convert.ToInt32(cmbActFailPosition.SelectedValue) == (int)e_FailPosition.Closed))
                    {
                        if (SpringStart >= BTCReqTorqueWithSF && SySpringMin >= RTCReqTorqueWithSF && SpringEnd >= ETCReqTorqueWithSF && PneuStart >= BTOReqTorqueWithSF && SypneuMin >= RTOReqTorqueWithSF && PneuEnd >= ETOReqTorqueWithSF)
                        {
                            // Valve series 230 adds a ratio test before a size is picked. Any
                            // other series picks the size as soon as the six checks pass.
                            if (melvoLin.ValveConfigStore.Instance().ValveSeriesID == 230)
                            {
                                string strActuatorSafetyfactorInput = "0";

                                if (!string.IsNullOrEmpty(melvoLin.ValveConfigStore.Instance().ActSafetyFactor))
                                {
                                    strActuatorSafetyfactorInput = melvoLin.ValveConfigStore.Instance().ActSafetyFactor;
                                }
                                
                                // Each ratio is delivered torque divided by the requirement with
                                // the safety factor removed. With SpringEnd 1200, ETC 1000 and
                                // factor 1.25, the open ratio is 1200 / 800 = 1.5. With PneuStart
                                // 1500 and BTO 1000, the close ratio is 1500 / 800 = 1.875.
                                double dOpenTorqueRatio = (SpringEnd / (ETCReqTorqueWithSF / Convert.ToDouble(strActuatorSafetyfactorInput)));
                                double dCloseTorqueRatio = (PneuStart / (BTOReqTorqueWithSF / Convert.ToDouble(strActuatorSafetyfactorInput)));


                                // The size is picked only when the close ratio reaches the open
                                // ratio; in the example, 1.875 ≥ 1.5 passes. Otherwise no break is
                                // reached and the next candidate is swept.
                                if (dCloseTorqueRatio >= dOpenTorqueRatio)
                                {
                                    // The picked row copies identity and limit columns from the
                                    // candidate. ActSize gets a suffix chosen from actuator type,
                                    // cylinder count and yoke type.
                                    DataRow zRow = dtPickedSize.NewRow();
                                    if (dtQualifyingSizes.Rows.Count > 0)
                                    {
                                        if (Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Scotch_Yoke_Pnuematic_Double_Acting)
                                        {
                                            if (Convert.ToInt32(cmbActNoOfCylinders.SelectedValue) == (int)clmelvoLin.enum_NumberOfCylinders.Single_Cylinder)
                                            {
                                                if (Convert.ToInt32(cmbActYokeType.SelectedValue) == 102)
                                                    zRow["ActSize"] = dtQualifyingSizes.Rows[iCount]["ActSize"] + "-DA-C";
                                                else
                                                    zRow["ActSize"] = dtQualifyingSizes.Rows[iCount]["ActSize"] + "-DA";
                                            }
                                            else if (Convert.ToInt32(cmbActNoOfCylinders.SelectedValue) == (int)clmelvoLin.enum_NumberOfCylinders.Double_Cylinder)
                                            {
                                                if (Convert.ToInt32(cmbActYokeType.SelectedValue) == 102)
                                                    zRow["ActSize"] = dtQualifyingSizes.Rows[iCount]["ActSize"] + "-DD-C";
                                                else
                                                    zRow["ActSize"] = dtQualifyingSizes.Rows[iCount]["ActSize"] + "-DD";
                                            }
                                        }
                                        else
                                        {
                                            // Spring return keeps the stored size name and appends
                                            // "-C" only for yoke 102.
                                            if (Convert.ToInt32(cmbActYokeType.SelectedValue) == 102)
                                                zRow["ActSize"] = dtQualifyingSizes.Rows[iCount]["ActSize"] + "-C";
                                            else
                                                zRow["ActSize"] = dtQualifyingSizes.Rows[iCount]["ActSize"];
                                        }

                                        // ActSizeID and ActSizeIdRank are carried over unchanged,
                                        // as text, because dtPickedSize's columns are string
                                        // typed.
                                        zRow["ActSizeID"] = dtQualifyingSizes.Rows[iCount]["ActSizeID"];
                                        zRow["ActSizeIdRank"] = dtQualifyingSizes.Rows[iCount]["ActSizeIdRank"];
                                        zRow["MaxStartValue"] = dtQualifyingSizes.Rows[iCount]["MaxStartValue"];
                                        zRow["MaxMIdValue"] = dtQualifyingSizes.Rows[iCount]["MaxMIdValue"];

                                        // The end and second-set limits are present in the
                                        // candidate row only for double-acting yoke 102, so they
                                        // are copied only in that case.
                                        if (Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Scotch_Yoke_Pnuematic_Double_Acting)
                                        {
                                            if (Convert.ToInt32(cmbActYokeType.SelectedValue) == 102)
                                            {

                                                zRow["MaxEndValue"] = dtQualifyingSizes.Rows[iCount]["MaxEndValue"];
                                                zRow["MaxEnd2CW"] = dtQualifyingSizes.Rows[iCount]["MaxEnd2CW"];
                                                zRow["MaxMid2CW"] = dtQualifyingSizes.Rows[iCount]["MaxMid2CW"];
                                                zRow["MaxStart2CW"] = dtQualifyingSizes.Rows[iCount]["MaxStart2CW"];
                                            }
                                        }
                                        dtPickedSize.Rows.Add(zRow);
                                    }
                                    // The loop stops at the first accepted size. Because dtQualifyingSizes keeps
                                    // the Rank order of the query, dtPickedSize holds at most one row,
                                    // which is the lowest-ranked size that passes.
                                    break;
                                }
                            }
                            else
                            {
                                // For any valve series other than 230, the size is taken without
                                // the ratio test.
                                DataRow zRow = dtPickedSize.NewRow();
                                if (dtQualifyingSizes.Rows.Count > 0)
                                {
                                    if (Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Scotch_Yoke_Pnuematic_Double_Acting)
                                    {
                                        if (Convert.ToInt32(cmbActNoOfCylinders.SelectedValue) == (int)clmelvoLin.enum_NumberOfCylinders.Single_Cylinder)
                                        {
                                            if (Convert.ToInt32(cmbActYokeType.SelectedValue) == 102)
                                                zRow["ActSize"] = dtQualifyingSizes.Rows[iCount]["ActSize"] + "-DA-C";
                                            else
                                                zRow["ActSize"] = dtQualifyingSizes.Rows[iCount]["ActSize"] + "-DA";
                                        }
                                        else if (Convert.ToInt32(cmbActNoOfCylinders.SelectedValue) == (int)clmelvoLin.enum_NumberOfCylinders.Double_Cylinder)
                                        {
                                            if (Convert.ToInt32(cmbActYokeType.SelectedValue) == 102)
                                                zRow["ActSize"] = dtQualifyingSizes.Rows[iCount]["ActSize"] + "-DD-C";
                                            else
                                                zRow["ActSize"] = dtQualifyingSizes.Rows[iCount]["ActSize"] + "-DD";
                                        }
                                    }
                                    else
                                    {
                                        if (Convert.ToInt32(cmbActYokeType.SelectedValue) == 102)
                                            zRow["ActSize"] = dtQualifyingSizes.Rows[iCount]["ActSize"] + "-C";
                                        else
                                            zRow["ActSize"] = dtQualifyingSizes.Rows[iCount]["ActSize"];
                                    }

                                    zRow["ActSizeID"] = dtQualifyingSizes.Rows[iCount]["ActSizeID"];
                                    zRow["ActSizeIdRank"] = dtQualifyingSizes.Rows[iCount]["ActSizeIdRank"];
                                    zRow["MaxStartValue"] = dtQualifyingSizes.Rows[iCount]["MaxStartValue"];
                                    zRow["MaxMIdValue"] = dtQualifyingSizes.Rows[iCount]["MaxMIdValue"];

                                    if (Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Scotch_Yoke_Pnuematic_Double_Acting)
                                    {
                                        if (Convert.ToInt32(cmbActYokeType.SelectedValue) == 102)
                                        {
                                            zRow["MaxEndValue"] = dtQualifyingSizes.Rows[iCount]["MaxEndValue"];
                                            zRow["MaxEnd2CW"] = dtQualifyingSizes.Rows[iCount]["MaxEnd2CW"];
                                            zRow["MaxMid2CW"] = dtQualifyingSizes.Rows[iCount]["MaxMid2CW"];
                                            zRow["MaxStart2CW"] = dtQualifyingSizes.Rows[iCount]["MaxStart2CW"];
                                        }
                                    }
                                    dtPickedSize.Rows.Add(zRow);
                                }
                                break;
                            }
                        }
                    }
                    else if (Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Scotch_Yoke_Pnuematic_Spring_Return && Convert.ToInt32(cmbActFailPosition.SelectedValue) == (int)e_FailPosition.Open)
                    {
                        // Spring return failing Open checks the spring side against the opening
                        // requirements (BTO, RTO, ETO) and the pneumatic side against the closing
                        // ones (BTC, RTC, ETC).
                        if (SpringStart >= BTOReqTorqueWithSF && SySpringMin >= RTOReqTorqueWithSF && SpringEnd >= ETOReqTorqueWithSF && PneuStart >= BTCReqTorqueWithSF && SypneuMin >= RTCReqTorqueWithSF && PneuEnd >= ETCReqTorqueWithSF)
                        {
                            DataRow zRow = dtPickedSize.NewRow();
                            if (dtQualifyingSizes.Rows.Count > 0)
                            {
                                if (Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Scotch_Yoke_Pnuematic_Double_Acting)
                                {
                                    if (Convert.ToInt32(cmbActNoOfCylinders.SelectedValue) == (int)clmelvoLin.enum_NumberOfCylinders.Single_Cylinder)
                                    {
                                        if (Convert.ToInt32(cmbActYokeType.SelectedValue) == 102)
                                            zRow["ActSize"] = dtQualifyingSizes.Rows[iCount]["ActSize"] + "-DA-C";
                                        else
                                            zRow["ActSize"] = dtQualifyingSizes.Rows[iCount]["ActSize"] + "-DA";
                                    }
                                    else if (Convert.ToInt32(cmbActNoOfCylinders.SelectedValue) == (int)clmelvoLin.enum_NumberOfCylinders.Double_Cylinder)
                                    {
                                        if (Convert.ToInt32(cmbActYokeType.SelectedValue) == 102)
                                            zRow["ActSize"] = dtQualifyingSizes.Rows[iCount]["ActSize"] + "-DD-C";
                                        else
                                            zRow["ActSize"] = dtQualifyingSizes.Rows[iCount]["ActSize"] + "-DD";
                                    }
                                }
                                else
                                {
                                    if (Convert.ToInt32(cmbActYokeType.SelectedValue) == 102)
                                        zRow["ActSize"] = dtQualifyingSizes.Rows[iCount]["ActSize"] + "-C";
                                    else
                                        zRow["ActSize"] = dtQualifyingSizes.Rows[iCount]["ActSize"];
                                }

                                zRow["ActSizeID"] = dtQualifyingSizes.Rows[iCount]["ActSizeID"];
                                zRow["ActSizeIdRank"] = dtQualifyingSizes.Rows[iCount]["ActSizeIdRank"];
                                zRow["MaxStartValue"] = dtQualifyingSizes.Rows[iCount]["MaxStartValue"];
                                zRow["MaxMIdValue"] = dtQualifyingSizes.Rows[iCount]["MaxMIdValue"];

                                if (Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Scotch_Yoke_Pnuematic_Double_Acting)
                                {
                                    if (Convert.ToInt32(cmbActYokeType.SelectedValue) == 102)
                                    {
                                        zRow["MaxEndValue"] = dtQualifyingSizes.Rows[iCount]["MaxEndValue"];
                                        zRow["MaxEnd2CW"] = dtQualifyingSizes.Rows[iCount]["MaxEnd2CW"];
                                        zRow["MaxMid2CW"] = dtQualifyingSizes.Rows[iCount]["MaxMid2CW"];
                                        zRow["MaxStart2CW"] = dtQualifyingSizes.Rows[iCount]["MaxStart2CW"];
                                    }
                                }
                                dtPickedSize.Rows.Add(zRow);
                            }
                            break;
                        }
                    }
                    else
                    {
                        // Double acting, and spring return with any other fail position, use a
                        // single test here: the RTO requirement must be strictly below CompMin.
                        // With CompMin 6432.4, a requirement of 6432.4 fails and 6432 passes. BTO
                        // and ETC were already checked during qualification.
                        if (RTOReqTorqueWithSF < CompMin)
                        {
                            DataRow zRow = dtPickedSize.NewRow();
                            if (dtQualifyingSizes.Rows.Count > 0)
                            {
                                // Double acting appends "-DA" for a single cylinder or "-DD" for a
                                // double cylinder, then "-C" for yoke 102. For example, yoke 102
                                // with two cylinders gives "-DD-C".
                                if (Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Scotch_Yoke_Pnuematic_Double_Acting)
                                {
                                    if (Convert.ToInt32(cmbActNoOfCylinders.SelectedValue) == (int)clmelvoLin.enum_NumberOfCylinders.Single_Cylinder)
                                    {
                                        if (Convert.ToInt32(cmbActYokeType.SelectedValue) == 102)
                                            zRow["ActSize"] = dtQualifyingSizes.Rows[iCount]["ActSize"] + "-DA-C";
                                        else
                                            zRow["ActSize"] = dtQualifyingSizes.Rows[iCount]["ActSize"] + "-DA";
                                    }
                                    else if (Convert.ToInt32(cmbActNoOfCylinders.SelectedValue) == (int)clmelvoLin.enum_NumberOfCylinders.Double_Cylinder)
                                    {
                                        if (Convert.ToInt32(cmbActYokeType.SelectedValue) == 102)
                                            zRow["ActSize"] = dtQualifyingSizes.Rows[iCount]["ActSize"] + "-DD-C";
                                        else
                                            zRow["ActSize"] = dtQualifyingSizes.Rows[iCount]["ActSize"] + "-DD";
                                    }
                                }
                                else
                                {
                                    if (Convert.ToInt32(cmbActYokeType.SelectedValue) == 102)
                                        zRow["ActSize"] = dtQualifyingSizes.Rows[iCount]["ActSize"] + "-C";
                                    else
                                        zRow["ActSize"] = dtQualifyingSizes.Rows[iCount]["ActSize"];
                                }

                                zRow["ActSizeID"] = dtQualifyingSizes.Rows[iCount]["ActSizeID"];
                                zRow["ActSizeIdRank"] = dtQualifyingSizes.Rows[iCount]["ActSizeIdRank"];
                                zRow["MaxStartValue"] = dtQualifyingSizes.Rows[iCount]["MaxStartValue"];
                                zRow["MaxMIdValue"] = dtQualifyingSizes.Rows[iCount]["MaxMIdValue"];

                                if (Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Scotch_Yoke_Pnuematic_Double_Acting)
                                {
                                    if (Convert.ToInt32(cmbActYokeType.SelectedValue) == 102)
                                    {
                                        zRow["MaxEndValue"] = dtQualifyingSizes.Rows[iCount]["MaxEndValue"];
                                        zRow["MaxEnd2CW"] = dtQualifyingSizes.Rows[iCount]["MaxEnd2CW"];
                                        zRow["MaxMid2CW"] = dtQualifyingSizes.Rows[iCount]["MaxMid2CW"];
                                        zRow["MaxStart2CW"] = dtQualifyingSizes.Rows[iCount]["MaxStart2CW"];
                                    }
                                }
                                dtPickedSize.Rows.Add(zRow);
                            }
                            break;
                        }
                    }
                }

                // An empty dtPickedSize means no candidate passed, so the combo is disabled
                // instead of bound.
                if (dtPickedSize.Rows.Count > 0)
                {
                    clsObjectClass.objclsCommon.BindComboBox(ref cboActSize, dtPickedSize);
                }
                else
                {
                    clsObjectClass.objclsCommon.DisableCombo(ref cboActSize);
                }

            }
            catch (Exception ex)
            {
                // Any exception ends the method here without binding or disabling the combo, which
                // keeps the null DataSource set at the start.
                ex.ToString();
            }
            finally
            {
                // Only the working tables are disposed. dtPickedSize stays alive because it is the bound
                // data source.
                dt.Dispose();
                dtQualifyingSizes.Dispose();

            }
        }
    }
}
