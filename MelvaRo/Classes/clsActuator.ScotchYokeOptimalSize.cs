/*
 * Chooses one actuator size for a yoke or spring-return actuator from the ActSize_L and
 * ActSize_Ref tables, given the required BTO, RTO and ETC torques and an available air supply. A
 * first query scales each size's torque factors by the supply. Its rows are walked in rank order
 * until the first one whose rounded torques cover the requirements and, when dMast is above zero,
 * stay at or under it. That row gets cylinder and yoke suffixes and is appended to a shared table.
 * A second search then looks for a lower-ranked size with smaller maxima. Its result sets a shared
 * flag and dMinAirSupplyForClass, and the next call's first query reads that flag.
 */
using System;
using System.Data;
using System.Windows.Forms;
using melvoLin;

namespace MelvaRo.Classes
{
    partial class clsActuator
    {
        /// <summary>
        /// Picks the smallest actuator size whose torques at the given air supply meet the required
        /// valve torques, and stays within the maximum allowable stem torque (MAST) when one is
        /// set. The pick is added as a single row to the global available-sizes table. It also sets
        /// the global flag bIsLowerActSizeforScotchYoke and dMinAirSupplyForClass when a smaller
        /// size with lower maxima exists at a supply upper limit the given supply reaches. The iYokeTypeID
        /// argument selects the yoke type: standard or compact.
        /// </summary>
        public void PopActSizeScotchYokeOptimalSize(ref ComboBox cboActSize, Double dAvailableAirSupply, ComboBox cmbActType,
            ComboBox cmbActNoOfCylinders, ComboBox cmbActFailPosition, ComboBox cmbActYokeType,
            Double BTOReqTorqueWithSF, Double ETOReqTorqueWithSF, Double BTCReqTorqueWithSF, Double ETCReqTorqueWithSF,
            Double RTOReqTorqueWithSF, Double RTCReqTorqueWithSF, Int32 iYokeTypeID)
        {
            // Clears the combo box binding before any lookup. The result of this method goes to
            // the shared table and fields further down, not to this control.
            cboActSize.DataSource = null;
            // Both tables are disposed in the finally block, so every exit path releases them.
            // dtRetData ends up holding at most one row, the chosen size.
            DataTable dtTemp = new DataTable();
            DataTable dtRetData = new DataTable();
            // Stays empty if the actuator type matches none of the three branches below;
            // FillDataTable is then called with an empty string.
            string strSQL = "";
            try
            {
                /**************************************** SCOTCH YOKE - with Spring ACT YOKE TYPE - STANDARD ****************************************/
                if (Convert.ToInt32(cmbActType.SelectedValue) == (int)clmelvoLinVeriables.ActuatorType.YOKE &&
                    iYokeTypeID == (int)clmelvoLinVeriables.ActuatorYokeType.STANDARD)
                {
                    // Each torque column is the supply multiplied by a per-size factor. With a
                    // supply of 5.5 and a Start factor of 20, StartTorque is 110. The supply
                    // enters the SQL text through ToString, so its text form becomes part of the
                    // query.
                    strSQL = "SELECT  R.ActSize,R.ActSizeID, (" + dAvailableAirSupply.ToString() + " * [Start])  as StartTorque, (" + dAvailableAirSupply.ToString() + " * [End] ) as EndTorque ,( " + dAvailableAirSupply.ToString() + " * [Mid]) as MidTorque , MaxStartValue ,MaxMIdValue, ActSizeIdRank ,ActNotInMaf";
                    strSQL += " FROM ActSize_L as L,ActSize_Ref as R ";
                    // The comma join on R.ActSizeID=L.ActSizeID pairs each size with its ActSize_L
                    // row. The rows are then narrowed to the selected actuator type, cylinder
                    // count and yoke type.
                    strSQL = strSQL + " WHERE R.ActSizeID=L.ActSizeID AND ActTypeID = " + Convert.ToString(cmbActType.SelectedValue) + " AND ";
                    strSQL = strSQL + " ActCylinderID=" + Convert.ToString(cmbActNoOfCylinders.SelectedValue) + "  AND ";
                    strSQL = strSQL + " ActYokeTypeID=" + Convert.ToString(iYokeTypeID);
                    // This is the value left by the previous call or set elsewhere. The method
                    // resets the flag only after this query has already run.
                    if (clsObjectClass.objclmelvoLinVeriables.bIsLowerActSizeforScotchYoke)
                    {
                        // Flag set: keep every size whose supply band tops out at or below the
                        // given supply, not just the band that contains it.
                        strSQL = strSQL + " AND " + dAvailableAirSupply.ToString() + ">=AvailableAirSupplyUpperLimit ";
                    }
                    else
                    {
                        // Flag clear: keep only sizes whose band contains the supply, with both
                        // bounds inclusive. With limits 4 and 6, a supply of 5 or 6 passes and 6.5
                        // does not.
                        strSQL = strSQL + " AND " + dAvailableAirSupply.ToString() + ">=AvailableAirSupplyLowLimit AND " + dAvailableAirSupply.ToString() + "<=AvailableAirSupplyUpperLimit";
                    }
                    // Rank order makes the first passing row in the loops below the chosen one,
                    // since each loop breaks on its first match.
                    strSQL += " Order by R.Rank ";
                }
                /**************************************** SCOTCH YOKE - with Spring ACT YOKE TYPE - COMPACT ****************************************/
                else if (Convert.ToInt32(cmbActType.SelectedValue) == (int)clmelvoLinVeriables.ActuatorType.YOKE &&
                    iYokeTypeID == (int)clmelvoLinVeriables.ActuatorYokeType.COMPACT)
                {
                    // Compact yoke rows add a second torque set from the 2CW factors, plus all six
                    // Max columns. The compact checks and the later lower-size comparison read
                    // these.
                    strSQL = "SELECT  R.ActSize,R.ActSizeID, (" + dAvailableAirSupply.ToString() + " * [Start])  as StartTorque, (" + dAvailableAirSupply.ToString() + " * [End] ) as EndTorque ,( " + dAvailableAirSupply.ToString() + " * [Mid]) as MidTorque , (" + dAvailableAirSupply.ToString() + " * [Start2CW])  as StartTorque2, (" + dAvailableAirSupply.ToString() + " * [End2CW] ) as EndTorque2 ,( " + dAvailableAirSupply.ToString() + " * [Mid2CW]) as MidTorque2 ,MaxStartValue ,MaxMIdValue,MaxEndValue,MaxStart2CW,MaxMid2CW,MaxEnd2CW, ActSizeIdRank ,ActNotInMaf";
                    strSQL += " FROM ActSize_L as L,ActSize_Ref as R ";
                    strSQL = strSQL + " WHERE R.ActSizeID=L.ActSizeID AND ActTypeID = " + Convert.ToString(cmbActType.SelectedValue) + " AND ";
                    strSQL = strSQL + " ActCylinderID=" + Convert.ToString(cmbActNoOfCylinders.SelectedValue) + "  AND ";
                    // Same join and filters as the standard branch; only the selected columns
                    // differ.
                    strSQL = strSQL + " ActYokeTypeID=" + Convert.ToString(iYokeTypeID);
                    if (clsObjectClass.objclmelvoLinVeriables.bIsLowerActSizeforScotchYoke)
                    {
                        strSQL = strSQL + " AND " + dAvailableAirSupply.ToString() + ">=AvailableAirSupplyUpperLimit ";
                    }
                    else
                    {
                        strSQL = strSQL + " AND " + dAvailableAirSupply.ToString() + ">=AvailableAirSupplyLowLimit AND " + dAvailableAirSupply.ToString() + "<=AvailableAirSupplyUpperLimit";
                    }
                    strSQL += " Order by R.Rank ";
                }
                /**************************************** SPRING RETURN - ACT YOKE TYPE - STANDARD ****************************************/
                else if (Convert.ToInt32(cmbActType.SelectedValue) == (int)clmelvoLinVeriables.ActuatorType.SPRINGRETURN)
                {
                    // Spring-return air torque is (supply × F1StartMidEnd − Ls) × F2Start at
                    // start, uses Le at end and (Ls+Le)/2 at mid. With supply 6, F1StartMidEnd 10,
                    // Ls 20 and F2Start 2, StartTorque is (60 − 20) × 2 = 80. Spring torques are
                    // taken from the table unscaled.
                    strSQL = "SELECT  R.ActSize,R.ActSizeID,SpringTorqueStart,SpringTorqueMid,SpringTorqueEnd ,(" + dAvailableAirSupply.ToString() + " * [F1StartMidEnd]-Ls)*F2Start  as StartTorque,( " + dAvailableAirSupply.ToString() + " * [F1StartMidEnd]-(Ls+Le)/2)*F2Mid as MidTorque, (" + dAvailableAirSupply.ToString() + " * [F1StartMidEnd]-Le)*F2End as EndTorque,MaxStartValue ,MaxMIdValue ,MaxEndValue,ActSizeIdRank ,ActNotInMaf";
                    strSQL += " FROM ActSize_L as L,ActSize_Ref as R ";
                    strSQL = strSQL + " WHERE R.ActSizeID=L.ActSizeID AND ActTypeID = " + Convert.ToString(cmbActType.SelectedValue) + " AND ";
                    // Unlike the yoke queries there is no cylinder filter here, so every cylinder
                    // count of this type and yoke type is a candidate.
                    strSQL = strSQL + " ActYokeTypeID=" + Convert.ToString(iYokeTypeID);
                    if (clsObjectClass.objclmelvoLinVeriables.bIsLowerActSizeforScotchYoke)
                    {
                        strSQL = strSQL + " AND " + dAvailableAirSupply.ToString() + ">=AvailableAirSupplyUpperLimit ";
                    }
                    else
                    {
                        strSQL = strSQL + " AND " + dAvailableAirSupply.ToString() + ">=AvailableAirSupplyLowLimit AND " + dAvailableAirSupply.ToString() + "<=AvailableAirSupplyUpperLimit";
                    }
                    strSQL += " Order by R.Rank ";
                }

                // dtTemp holds every size that passed the SQL filter, in rank order, and all
                // torque checks below run on it in memory.
                dtTemp = clsObjectClass.objclsCommon.FillDataTable(strSQL, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                // Clone copies only the columns, so dtRetData starts empty with the same schema
                // and ImportRow can add the chosen row to it.
                dtRetData = dtTemp.Clone();
                // A MAST of zero or below turns off the upper-limit check in every branch, leaving
                // only the required-torque checks.
                Double dMAST = 0;
                // get mast value from user
                dMAST = clsObjectClass.objfrmActuator.dMast;
                /**************************************** FIND RIGHT ACT SIZE FOR SCOTCH YOKE ****************************************/

                /**************************************** SCOTCH YOKE - with Spring ACT YOKE TYPE - STANDARD ****************************************/
                if (Convert.ToInt32(cmbActType.SelectedValue) == (int)clmelvoLinVeriables.ActuatorType.YOKE &&
                    iYokeTypeID == (int)clmelvoLinVeriables.ActuatorYokeType.STANDARD)
                {
                    // Standard yoke: BTO and ETC are both checked against StartTorque, and RTO
                    // against MidTorque.
                    foreach (DataRow drRow in dtTemp.Rows)
                    {
                        //*********** OPTION 1 : 107-W-TOM-AS 107-W-TOM-S1 *************************************
                        if (dMAST > 0)
                        {

                            // Math.Round rounds half to even by default, so a computed 110.5
                            // becomes 110 and a required 110.2 then fails. The required torques
                            // themselves are compared unrounded.
                            if (BTOReqTorqueWithSF <= Math.Round(Convert.ToDouble(drRow["StartTorque"])) &&
                                ETCReqTorqueWithSF <= Math.Round(Convert.ToDouble(drRow["StartTorque"])) &&
                                RTOReqTorqueWithSF <= Math.Round(Convert.ToDouble(drRow["MidTorque"])))
                            {
                                //case OVT-100 //ST
                                if (dMAST >= Math.Round(Convert.ToDouble(drRow["StartTorque"])) &&
                                 dMAST >= Math.Round(Convert.ToDouble(drRow["StartTorque"])) &&
                                dMAST >= Math.Round(Convert.ToDouble(drRow["StartTorque"])) &&
                                dMAST >= Math.Round(Convert.ToDouble(drRow["StartTorque"])) &&
                                dMAST >= Math.Round(Convert.ToDouble(drRow["MidTorque"])) &&
                                dMAST >= Math.Round(Convert.ToDouble(drRow["MidTorque"])))
                                {
                                    // The row meets the torques, and MAST is at or above its
                                    // rounded StartTorque and MidTorque. The six conditions repeat
                                    // these two, and EndTorque is not compared, so this row is the
                                    // pick.
                                    dtRetData.ImportRow(drRow);
                                    // Cleared only when a row is taken. If no row is taken, the
                                    // field keeps whatever the last rejected row or an earlier
                                    // call left in it.
                                    IsMastLessAvailable = false;
                                    break;
                                }
                                else
                                {
                                    // Marks that a size met the torques but exceeded MAST. A later
                                    // row that passes both checks clears it again at the pick.
                                    IsMastLessAvailable = true;
                                }
                            }
                        }
                        else//else without MAST
                        {
                            // Without MAST, the first row meeting the three torque checks is
                            // taken, so the walk stops at the lowest-ranked size that is enough.
                            if (BTOReqTorqueWithSF <= Math.Round(Convert.ToDouble(drRow["StartTorque"])) &&
                                ETCReqTorqueWithSF <= Math.Round(Convert.ToDouble(drRow["StartTorque"])) &&
                                RTOReqTorqueWithSF <= Math.Round(Convert.ToDouble(drRow["MidTorque"])))
                            {
                                dtRetData.ImportRow(drRow);
                                break;
                            }
                        }
                    }

                }
                /**************************************** SCOTCH YOKE - with Spring ACT YOKE TYPE - COMPACT ****************************************/
                if (Convert.ToInt32(cmbActType.SelectedValue) == (int)clmelvoLinVeriables.ActuatorType.YOKE &&
                    iYokeTypeID == (int)clmelvoLinVeriables.ActuatorYokeType.COMPACT)
                {
                    // Compact yoke: same walk as the standard case, but ETC is checked against
                    // EndTorque2 from the second torque set.
                    foreach (DataRow drRow in dtTemp.Rows)
                    {
                        //*********** OPTION 1 : 107-W-TOM-AS 107-W-TOM-S1 *************************************
                        if (dMAST > 0)
                        {

                            // RTO still goes against MidTorque. StartTorque2 and MidTorque2 enter
                            // only the MAST check.
                            if (BTOReqTorqueWithSF <= Math.Round(Convert.ToDouble(drRow["StartTorque"])) &&
                                ETCReqTorqueWithSF <= Math.Round(Convert.ToDouble(drRow["EndTorque2"])) &&
                                RTOReqTorqueWithSF <= Math.Round(Convert.ToDouble(drRow["MidTorque"])))
                            {
                                //case OVT-100 //ST //ET21 //ET12
                                if (dMAST >= Math.Round(Convert.ToDouble(drRow["StartTorque"])) &&
                                 dMAST >= Math.Round(Convert.ToDouble(drRow["EndTorque"])) &&
                                dMAST >= Math.Round(Convert.ToDouble(drRow["StartTorque2"])) &&
                                 dMAST >= Math.Round(Convert.ToDouble(drRow["EndTorque2"])) &&
                                dMAST >= Math.Round(Convert.ToDouble(drRow["MidTorque"])) &&
                                dMAST >= Math.Round(Convert.ToDouble(drRow["MidTorque2"])))
                                {
                                    // Taken only when MAST is at least all six rounded torques,
                                    // across both sets.
                                    dtRetData.ImportRow(drRow);
                                    IsMastLessAvailable = false;
                                    break;
                                }
                                else
                                {
                                    // As in the standard case, set when the torques pass but MAST
                                    // does not.
                                    IsMastLessAvailable = true;
                                }
                            }
                        }
                        else//else without MAST
                        {
                            // Same three torque checks as the MAST path, with no upper bound.
                            if (BTOReqTorqueWithSF <= Math.Round(Convert.ToDouble(drRow["StartTorque"])) &&
                                ETCReqTorqueWithSF <= Math.Round(Convert.ToDouble(drRow["EndTorque2"])) &&
                                RTOReqTorqueWithSF <= Math.Round(Convert.ToDouble(drRow["MidTorque"])))
                            {
                                dtRetData.ImportRow(drRow);
                                break;
                            }
                        }

                    }

                }
                /**************************************** SPRING RETURN - ACT YOKE TYPE - STANDARD ****************************************/
                else if (Convert.ToInt32(cmbActType.SelectedValue) == (int)clmelvoLinVeriables.ActuatorType.SPRINGRETURN)
                {
                    // Spring return: which columns count depends on the brand from
                    // ValveConfigStore and on the selected fail position. For any other brand, no
                    // row is taken.
                    foreach (DataRow drRow in dtTemp.Rows)
                    {

                        // Rotork handles CW, CCW and FL; any other fail position leaves every row
                        // untaken.
                        if (ValveConfigStore.Instance().BrandID == Convert.ToInt32(clmelvoLinVeriables.e_Brand.Rotork))
                        {

                            /* All failed positions are not possible with Rotork, Spring hight cant support
                             * Fail CW and fail CCW */
                            if (Convert.ToInt32(cmbActFailPosition.SelectedValue) == (int)clmelvoLinVeriables.ActFailPositionCode.CW
                                || Convert.ToInt32(cmbActFailPosition.SelectedValue) == (int)clmelvoLinVeriables.ActFailPositionCode.CCW)
                            {
                                // CW and CCW: BTO and RTO are checked against the air torques
                                // StartTorque and MidTorque, and ETC against SpringTorqueEnd.
                                if (dMAST > 0)
                                {
                                    //*********** OPTION 2 : 108-W-RR-FCW 108-W-RR-FCCW (open & close using SPRINGS) *************************************
                                    if (BTOReqTorqueWithSF <= Math.Round(Convert.ToDouble(drRow["StartTorque"])) &&
                                    RTOReqTorqueWithSF <= Math.Round(Convert.ToDouble(drRow["MidTorque"])) &&
                                    ETCReqTorqueWithSF <= Math.Round(Convert.ToDouble(drRow["SpringTorqueEnd"])))
                                    {
                                        //case OVT-100 // ST //ET23
                                        if (dMAST >= Math.Round(Convert.ToDouble(drRow["StartTorque"])) &&
                                        dMAST >= Math.Round(Convert.ToDouble(drRow["MidTorque"])) &&
                                        dMAST >= Math.Round(Convert.ToDouble(drRow["EndTorque"])) &&
                                        dMAST >= Math.Round(Convert.ToDouble(drRow["SpringTorqueStart"])) &&
                                        dMAST >= Math.Round(Convert.ToDouble(drRow["SpringTorqueMid"])) &&
                                        dMAST >= Math.Round(Convert.ToDouble(drRow["SpringTorqueEnd"])))
                                        {
                                            // Taken only when MAST is at or above all three air
                                            // torques and all three spring torques.
                                            dtRetData.ImportRow(drRow);
                                            IsMastLessAvailable = false;
                                            break;
                                        }
                                        else
                                        {
                                            IsMastLessAvailable = true;
                                        }
                                    }
                                }
                                else//else without MAST
                                {
                                    // Same three checks as the MAST path, without the six-way
                                    // bound.
                                    if (BTOReqTorqueWithSF <= Math.Round(Convert.ToDouble(drRow["StartTorque"])) &&
                                    RTOReqTorqueWithSF <= Math.Round(Convert.ToDouble(drRow["MidTorque"])) &&
                                    ETCReqTorqueWithSF <= Math.Round(Convert.ToDouble(drRow["SpringTorqueEnd"])))
                                    {
                                        dtRetData.ImportRow(drRow);
                                        break;
                                    }
                                }
                            }
                            //*********** OPTION 3 : 108-W-RR-FL 108-W-RR-FA (open using spring always fail to last) *************************************
                            else if (Convert.ToInt32(cmbActFailPosition.SelectedValue) == (int)clmelvoLinVeriables.ActFailPositionCode.FL)
                            {
                                // FL swaps the roles: BTO and RTO go against the spring torques at
                                // start and mid, and ETC against the air EndTorque.
                                if (dMAST > 0)
                                {
                                    if (BTOReqTorqueWithSF <= Math.Round(Convert.ToDouble(drRow["SpringTorqueStart"])) &&
                                    RTOReqTorqueWithSF <= Math.Round(Convert.ToDouble(drRow["SpringTorqueMid"])) &&
                                    ETCReqTorqueWithSF <= Math.Round(Convert.ToDouble(drRow["EndTorque"])))
                                    {
                                        //case OVT-100 //ST //ET25
                                        if (dMAST >= Math.Round(Convert.ToDouble(drRow["SpringTorqueStart"])) &&
                                        dMAST >= Math.Round(Convert.ToDouble(drRow["SpringTorqueMid"])) &&
                                        dMAST >= Math.Round(Convert.ToDouble(drRow["SpringTorqueEnd"])) &&
                                        dMAST >= Math.Round(Convert.ToDouble(drRow["StartTorque"])) &&
                                        dMAST >= Math.Round(Convert.ToDouble(drRow["MidTorque"])) &&
                                        dMAST >= Math.Round(Convert.ToDouble(drRow["EndTorque"])))
                                        {
                                            // Uses the same six-way MAST bound as the CW/CCW case.
                                            dtRetData.ImportRow(drRow);
                                            IsMastLessAvailable = false;
                                            break;
                                        }
                                        else
                                        {
                                            IsMastLessAvailable = true;
                                        }
                                    }
                                }
                                else//else without MAST
                                {
                                    if (BTOReqTorqueWithSF <= Math.Round(Convert.ToDouble(drRow["SpringTorqueStart"])) &&
                                    RTOReqTorqueWithSF <= Math.Round(Convert.ToDouble(drRow["SpringTorqueMid"])) &&
                                    ETCReqTorqueWithSF <= Math.Round(Convert.ToDouble(drRow["EndTorque"])))
                                    {
                                        dtRetData.ImportRow(drRow);
                                        break;
                                    }
                                }

                            }

                        } // Rotork
                        else if (ValveConfigStore.Instance().BrandID == Convert.ToInt32(clmelvoLinVeriables.e_Brand.Calrivan))
                        {
                            // 	                    Calrivan:
                            // 	                         Option 4: 108-W-BS-FL-X18  (open & close using).
                            //                           Option 5: 108-W-BS-FCW-N18 + 108-W-BS-FCCW-N18     (open spring and close PISTON)

                            /* All failed positions are not possible with Calrivan, Only Fail position and fail to position 
                             * possible out of 4 options*/
                            if (Convert.ToInt32(cmbActFailPosition.SelectedValue) == (int)clmelvoLinVeriables.ActFailPositionCode.CW
                                || Convert.ToInt32(cmbActFailPosition.SelectedValue) == (int)clmelvoLinVeriables.ActFailPositionCode.CCW
                                || Convert.ToInt32(cmbActFailPosition.SelectedValue) == (int)clmelvoLinVeriables.ActFailPositionCode.FL)
                            {
                                //*********** OPTION 5 : 108-W-BS-FCW-N18 + 108-W-BS-FCCW-N18     (open spring and close PISTON) *************************************
                                if (BTOReqTorqueWithSF <= Math.Round(Convert.ToDouble(drRow["EndTorque"])) &&
                              BTOReqTorqueWithSF <= Math.Round(Convert.ToDouble(drRow["SpringTorqueEnd"])))
                                {
                                    // Calrivan treats CW, CCW and FL alike. The test reads only
                                    // BTO, against both EndTorque and SpringTorqueEnd. dMAST is
                                    // not read here, so no MAST limit applies and
                                    // IsMastLessAvailable is left as it was.
                                    dtRetData.ImportRow(drRow);
                                    break;
                                }
                            }
                        } //Calrivan
                    }

                }
                /**************************************** END (FIND RIGHT ACT SIZE FOR SCOTCH YOKE) ****************************************/

                /**************************************** SET RANK 14,15 FOR LARGER ACT SIZE NOT IN MANUFACTURING ****************************************/
                if (dtRetData.Rows.Count > 0)
                {
                    // An ActNotInMaf value of zero sets IsNotInManufacturing, and any other value
                    // clears it. With no pick, the field keeps its earlier value.
                    if (Convert.ToDouble(dtRetData.Rows[0]["ActNotInMaf"]) == 0)
                    {
                        IsNotInManufacturing = true;
                    }
                    else
                    {
                        IsNotInManufacturing = false;
                    }
                }
                /**************************************** END (SET RANK 14,15 FOR LARGER ACT SIZE NOT IN MANUFACTURING) ****************************************/

                /**************************************** SHOW COMPACT TYPE(-C) ****************************************/
                if (dtRetData.Rows.Count > 0 && iYokeTypeID != 0 && iYokeTypeID == (int)clmelvoLinVeriables.ActuatorYokeType.COMPACT &&
                    Convert.ToInt32(cmbActType.SelectedValue) == (int)clmelvoLinVeriables.ActuatorType.SPRINGRETURN)
                {
                    // This reads row 0, so it runs only when a size was chosen.
                    dtRetData.Rows[0]["ActSize"] = dtRetData.Rows[0]["ActSize"]?.ToString() + "-C";
                }
                /**************************************** End (SHOW COMPACT TYPE(-C)) ****************************************/

                /**************************************** ONLY ONE ACT SIZE ON GRID ****************************************/
                DataTable dtAvailableActSizes = new DataTable();
                // Columns.Add with only a name creates string columns. This local table mirrors
                // the row that goes to the shared table.
                dtAvailableActSizes.Columns.Add("ActSize");
                dtAvailableActSizes.Columns.Add("ActSizeID");
                DataRow drActSizeList = dtAvailableActSizes.NewRow();
                // NewRow only builds a row with the shared table's schema. The row joins that
                // table at the Rows.Add further down, and only when a size was chosen.
                DataRow drAvailableSizeWithYokeType = clsObjectClass.objclmelvoLinVeriables.dtAvailableActSizesYokeType.NewRow();
                if (dtRetData.Rows.Count > 0)
                {
                    // Yoke labels depend on the cylinder code; spring-return labels are used as
                    // stored.
                    if (Convert.ToInt32(cmbActType.SelectedValue) == (int)clmelvoLinVeriables.ActuatorType.YOKE)
                    {
                        // Double-acting sizes get -DA and quad sizes get -DD, each followed by -C
                        // for compact; size 10, compact, quad becomes 10-DD-C. Any other cylinder
                        // code leaves ActSize unset, while ActSizeID is still filled.
                        if (Convert.ToInt32(cmbActNoOfCylinders.SelectedValue) == (int)clmelvoLinVeriables.ActuatorCylinderCode.DOUBLE) //Double Acting
                        {
                            drActSizeList["ActSize"] = dtRetData.Rows[0]["ActSize"]?.ToString() + "-DA";
                            if (iYokeTypeID == (int)clmelvoLinVeriables.ActuatorYokeType.COMPACT)
                                drActSizeList["ActSize"] = drActSizeList["ActSize"]?.ToString() + "-C";

                            drAvailableSizeWithYokeType["ActSize"] = dtRetData.Rows[0]["ActSize"]?.ToString() + "-DA";
                            if (iYokeTypeID == (int)clmelvoLinVeriables.ActuatorYokeType.COMPACT)
                                drAvailableSizeWithYokeType["ActSize"] = drAvailableSizeWithYokeType["ActSize"]?.ToString() + "-C";
                        }
                        else if (Convert.ToInt32(cmbActNoOfCylinders.SelectedValue) == (int)clmelvoLinVeriables.ActuatorCylinderCode.QUAD)//Quad Acting
                        {
                            drActSizeList["ActSize"] = dtRetData.Rows[0]["ActSize"]?.ToString() + "-DD";
                            if (iYokeTypeID == (int)clmelvoLinVeriables.ActuatorYokeType.COMPACT)
                                drActSizeList["ActSize"] = drActSizeList["ActSize"]?.ToString() + "-C";

                            drAvailableSizeWithYokeType["ActSize"] = dtRetData.Rows[0]["ActSize"]?.ToString() + "-DD"; ;
                            if (iYokeTypeID == (int)clmelvoLinVeriables.ActuatorYokeType.COMPACT)
                                drAvailableSizeWithYokeType["ActSize"] = drAvailableSizeWithYokeType["ActSize"]?.ToString() + "-C";
                        }
                    }
                    else //Spting Return
                    {
                        // The stored name already carries -C if the compact step above added it.
                        drActSizeList["ActSize"] = dtRetData.Rows[0]["ActSize"];
                        drAvailableSizeWithYokeType["ActSize"] = dtRetData.Rows[0]["ActSize"];
                    }
                    // The ID is copied the same way for every type, so it is set even when the
                    // label was not.
                    drActSizeList["ActSizeID"] = dtRetData.Rows[0]["ActSizeID"];
                    drAvailableSizeWithYokeType["ActSizeID"] = dtRetData.Rows[0]["ActSizeID"];
                    // Each successful call appends one row. Nothing in this method clears the
                    // shared table, so rows from earlier calls stay in it.
                    dtAvailableActSizes.Rows.Add(drActSizeList);
                    //assign data to global veriable later used in frmDBBrowser
                    clsObjectClass.objclmelvoLinVeriables.dtAvailableActSizesYokeType.Rows.Add(drAvailableSizeWithYokeType);
                }
                /**************************************** END (ONLY ONE ACT SIZE ON GRID) ****************************************/

                /**************************************** APPLICATION CHECK (SET BIT TO MIN CURRENT AIR SUPPLY FOR CURRENT CLASS) ****************************************/

                DataTable dtTempLowerActs = new DataTable();
                // dtLowerActs ends up holding at most one row, the first lower candidate that
                // passes, because each loop below breaks after its import.
                DataTable dtLowerActs = new DataTable();
                /**************************************** SCOTCH YOKE - with Spring ACT YOKE TYPE - STANDARD ****************************************/
                if (Convert.ToInt32(cmbActType.SelectedValue) == (int)clmelvoLinVeriables.ActuatorType.YOKE &&
                    iYokeTypeID == (int)clmelvoLinVeriables.ActuatorYokeType.STANDARD)
                {
                    // Same torque columns as the first standard query, plus
                    // AvailableAirSupplyUpperLimit, which becomes dMinAirSupplyForClass if a lower
                    // size qualifies.
                    strSQL = "SELECT  R.ActSize,R.ActSizeID, (" + dAvailableAirSupply.ToString() + " * [Start])  as StartTorque, (" + dAvailableAirSupply.ToString() + " * [End] ) as EndTorque ,( " + dAvailableAirSupply.ToString() + " * [Mid]) as MidTorque , MaxStartValue ,MaxMIdValue, ActSizeIdRank,AvailableAirSupplyUpperLimit ";
                    strSQL += " FROM ActSize_L as L,ActSize_Ref as R ";
                    strSQL = strSQL + " WHERE R.ActSizeID=L.ActSizeID AND ActTypeID = " + Convert.ToString(cmbActType.SelectedValue) + " AND ";
                    strSQL = strSQL + " ActCylinderID=" + Convert.ToString(cmbActNoOfCylinders.SelectedValue) + "  AND ";
                    strSQL = strSQL + " ActYokeTypeID=" + Convert.ToString(iYokeTypeID);
                    // The upper-limit filter always applies here, whatever the flag. Only sizes
                    // whose supply band ends at or below the given supply are candidates.
                    strSQL = strSQL + " AND " + dAvailableAirSupply.ToString() + ">=AvailableAirSupplyUpperLimit ";
                    strSQL += " Order by R.Rank ";

                    dtTempLowerActs = clsObjectClass.objclsCommon.FillDataTable(strSQL, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                    dtLowerActs = dtTempLowerActs.Clone();

                    // Same checks as the pick, but against the stored MaxStartValue and
                    // MaxMIdValue columns rather than the supply-scaled torques.
                    foreach (DataRow drRow in dtTempLowerActs.Rows)
                    {
                        if (dMAST > 0)
                        {

                            if (BTOReqTorqueWithSF <= Math.Round(Convert.ToDouble(drRow["MaxStartValue"])) &&
                                ETCReqTorqueWithSF <= Math.Round(Convert.ToDouble(drRow["MaxStartValue"])) &&
                                RTOReqTorqueWithSF <= Math.Round(Convert.ToDouble(drRow["MaxMIdValue"])))
                            {
                                //case OVT-100 //ST
                                if (dMAST >= Math.Round(Convert.ToDouble(drRow["MaxStartValue"])) &&
                                 dMAST >= Math.Round(Convert.ToDouble(drRow["MaxStartValue"])) &&
                                dMAST >= Math.Round(Convert.ToDouble(drRow["MaxStartValue"])) &&
                                dMAST >= Math.Round(Convert.ToDouble(drRow["MaxStartValue"])) &&
                                dMAST >= Math.Round(Convert.ToDouble(drRow["MaxMIdValue"])) &&
                                dMAST >= Math.Round(Convert.ToDouble(drRow["MaxMIdValue"])))
                                {
                                    // MAST must cover the rounded MaxStartValue and MaxMIdValue.
                                    dtLowerActs.ImportRow(drRow);
                                    break;
                                }
                            }
                        }
                        else//else without MAST
                        {
                            if (BTOReqTorqueWithSF <= Math.Round(Convert.ToDouble(drRow["MaxStartValue"])) &&
                                ETCReqTorqueWithSF <= Math.Round(Convert.ToDouble(drRow["MaxStartValue"])) &&
                                RTOReqTorqueWithSF <= Math.Round(Convert.ToDouble(drRow["MaxMIdValue"])))
                            {
                                dtLowerActs.ImportRow(drRow);
                                break;
                            }
                        }
                    }
                    //Set bit for check lower act size for scotch yoke in avaialable air supply
                    clsObjectClass.objclmelvoLinVeriables.bIsLowerActSizeforScotchYoke = false;
                    // dtLowerActs holds at most one row, so this loop runs once or not at all.
                    for (int i = 0; i < dtLowerActs.Rows.Count; i++)
                    {
                        // A lower size counts only if its rank and both maxima are strictly below
                        // those of the picked row. Chosen rank 7, MaxStart 900, MaxMid 600 against
                        // a candidate with rank 5, 700, 450 and upper limit 4 sets
                        // dMinAirSupplyForClass to 4. Row 0 of dtRetData is read, so this relies
                        // on a size having been picked.
                        if (Convert.ToDouble(dtLowerActs.Rows[i]["ActSizeIdRank"]) < Convert.ToDouble(dtRetData.Rows[0]["ActSizeIdRank"])
                            && Convert.ToDouble(dtLowerActs.Rows[i]["MaxStartValue"]) < Convert.ToDouble(dtRetData.Rows[0]["MaxStartValue"])
                            && Convert.ToDouble(dtLowerActs.Rows[i]["MaxMIdValue"]) < Convert.ToDouble(dtRetData.Rows[0]["MaxMIdValue"]))
                        {
                            // The next call sees the flag at its first query and switches to the
                            // upper-limit filter.
                            clsObjectClass.objfrmActuator.dMinAirSupplyForClass = Convert.ToDouble(dtLowerActs.Rows[i]["AvailableAirSupplyUpperLimit"]);
                            clsObjectClass.objclmelvoLinVeriables.bIsLowerActSizeforScotchYoke = true;
                            break;
                        }
                    }
                    

                }
                /**************************************** SCOTCH YOKE - with Spring ACT YOKE TYPE - COMPACT ****************************************/
                if (Convert.ToInt32(cmbActType.SelectedValue) == (int)clmelvoLinVeriables.ActuatorType.YOKE &&
                    iYokeTypeID == (int)clmelvoLinVeriables.ActuatorYokeType.COMPACT)
                {
                    // The supply-scaled columns are selected, but only the Max columns, rank and
                    // upper limit are read below.
                    strSQL = "SELECT  R.ActSize,R.ActSizeID, (" + dAvailableAirSupply.ToString() + " * [Start])  as StartTorque, (" + dAvailableAirSupply.ToString() + " * [End] ) as EndTorque ,( " + dAvailableAirSupply.ToString() + " * [Mid]) as MidTorque , (" + dAvailableAirSupply.ToString() + " * [Start2CW])  as StartTorque2, (" + dAvailableAirSupply.ToString() + " * [End2CW] ) as EndTorque2 ,( " + dAvailableAirSupply.ToString() + " * [Mid2CW]) as MidTorque2 ,MaxStartValue ,AvailableAirSupplyUpperLimit ,MaxMIdValue ,MaxEndValue,MaxStart2CW,MaxMid2CW,MaxEnd2CW , ActSizeIdRank ";
                    strSQL += " FROM ActSize_L as L,ActSize_Ref as R ";
                    strSQL = strSQL + " WHERE R.ActSizeID=L.ActSizeID AND ActTypeID = " + Convert.ToString(cmbActType.SelectedValue) + " AND ";
                    strSQL = strSQL + " ActCylinderID=" + Convert.ToString(cmbActNoOfCylinders.SelectedValue) + "  AND ";
                    strSQL = strSQL + " ActYokeTypeID=" + Convert.ToString(iYokeTypeID);
                    // Again the upper-limit filter only, regardless of the flag.
                    strSQL = strSQL + " AND " + dAvailableAirSupply.ToString() + ">=AvailableAirSupplyUpperLimit ";
                    strSQL += " Order by R.Rank ";

                    dtTempLowerActs = clsObjectClass.objclsCommon.FillDataTable(strSQL, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                    dtLowerActs = dtTempLowerActs.Clone();

                    foreach (DataRow drRow in dtTempLowerActs.Rows)
                    {
                        if (dMAST > 0)
                        {

                            // ETC is checked against MaxEnd2CW, matching the EndTorque2 check used
                            // for the pick.
                            if (BTOReqTorqueWithSF <= Math.Round(Convert.ToDouble(drRow["MaxStartValue"])) &&
                                ETCReqTorqueWithSF <= Math.Round(Convert.ToDouble(drRow["MaxEnd2CW"])) &&
                                RTOReqTorqueWithSF <= Math.Round(Convert.ToDouble(drRow["MaxMIdValue"])))
                            {
                                //case OVT-100 //ST //ET21 //ET12
                                if (dMAST >= Math.Round(Convert.ToDouble(drRow["MaxStartValue"])) &&
                                 dMAST >= Math.Round(Convert.ToDouble(drRow["MaxEndValue"])) &&
                                dMAST >= Math.Round(Convert.ToDouble(drRow["MaxStart2CW"])) &&
                                 dMAST >= Math.Round(Convert.ToDouble(drRow["MaxEnd2CW"])) &&
                                dMAST >= Math.Round(Convert.ToDouble(drRow["MaxMIdValue"])) &&
                                dMAST >= Math.Round(Convert.ToDouble(drRow["MaxMid2CW"])))
                                {
                                    // MAST must cover all six rounded Max columns.
                                    dtLowerActs.ImportRow(drRow);
                                    break;
                                }
                            }
                        }
                        else//else without MAST
                        {
                            if (BTOReqTorqueWithSF <= Math.Round(Convert.ToDouble(drRow["MaxStartValue"])) &&
                                ETCReqTorqueWithSF <= Math.Round(Convert.ToDouble(drRow["MaxEnd2CW"])) &&
                                RTOReqTorqueWithSF <= Math.Round(Convert.ToDouble(drRow["MaxMIdValue"])))
                            {
                                dtLowerActs.ImportRow(drRow);
                                break;
                            }
                        }

                    }
                    //Set bit for check lower act size for scotch yoke in avaialable air supply
                    clsObjectClass.objclmelvoLinVeriables.bIsLowerActSizeforScotchYoke = false;
                    for (int i = 0; i < dtLowerActs.Rows.Count; i++)
                    {
                        // The rank and all six maxima must be strictly lower than the pick's; a
                        // single equal value rules the candidate out.
                        if (Convert.ToDouble(dtLowerActs.Rows[i]["ActSizeIdRank"]) < Convert.ToDouble(dtRetData.Rows[0]["ActSizeIdRank"])
                            && Convert.ToDouble(dtLowerActs.Rows[i]["MaxStartValue"]) < Convert.ToDouble(dtRetData.Rows[0]["MaxStartValue"])
                            && Convert.ToDouble(dtLowerActs.Rows[i]["MaxMIdValue"]) < Convert.ToDouble(dtRetData.Rows[0]["MaxMIdValue"])
                            && Convert.ToDouble(dtLowerActs.Rows[i]["MaxEndValue"]) < Convert.ToDouble(dtRetData.Rows[0]["MaxEndValue"])
                            && Convert.ToDouble(dtLowerActs.Rows[i]["MaxEnd2CW"]) < Convert.ToDouble(dtRetData.Rows[0]["MaxEnd2CW"])
                            && Convert.ToDouble(dtLowerActs.Rows[i]["MaxMid2CW"]) < Convert.ToDouble(dtRetData.Rows[0]["MaxMid2CW"])
                            && Convert.ToDouble(dtLowerActs.Rows[i]["MaxStart2CW"]) < Convert.ToDouble(dtRetData.Rows[0]["MaxStart2CW"]))
                        {
                            clsObjectClass.objfrmActuator.dMinAirSupplyForClass = Convert.ToDouble(dtLowerActs.Rows[i]["AvailableAirSupplyUpperLimit"]);
                            clsObjectClass.objclmelvoLinVeriables.bIsLowerActSizeforScotchYoke = true;
                            break;
                        }
                    }
                }
                /**************************************** SPRING RETURN - ACT YOKE TYPE - STANDARD ****************************************/
                else if (Convert.ToInt32(cmbActType.SelectedValue) == (int)clmelvoLinVeriables.ActuatorType.SPRINGRETURN)
                {
                    // The spring-return lower query keeps the flag-dependent filter of the first
                    // query. Unlike the yoke cases, when the flag is clear it covers the same band
                    // as the pick.
                    strSQL = "SELECT  R.ActSize,R.ActSizeID,SpringTorqueStart,SpringTorqueMid,SpringTorqueEnd ,(" + dAvailableAirSupply.ToString() + " * [F1StartMidEnd]-Ls)*F2Start  as StartTorque,( " + dAvailableAirSupply.ToString() + " * [F1StartMidEnd]-(Ls+Le)/2)*F2Mid as MidTorque, (" + dAvailableAirSupply.ToString() + " * [F1StartMidEnd]-Le)*F2End as EndTorque ,MaxStartValue ,MaxMIdValue ,MaxEndValue,ActSizeIdRank,AvailableAirSupplyUpperLimit";
                    strSQL += " FROM ActSize_L as L,ActSize_Ref as R ";
                    strSQL = strSQL + " WHERE R.ActSizeID=L.ActSizeID AND ActTypeID = " + Convert.ToString(cmbActType.SelectedValue) + " AND ";
                    strSQL = strSQL + " ActYokeTypeID=" + Convert.ToString(iYokeTypeID);
                    // The flag still holds its value from the start of this call; it is reset only
                    // after this query and loop.
                    if (clsObjectClass.objclmelvoLinVeriables.bIsLowerActSizeforScotchYoke)
                    {
                        strSQL = strSQL + " AND " + dAvailableAirSupply.ToString() + ">=AvailableAirSupplyUpperLimit ";
                    }
                    else
                    {
                        strSQL = strSQL + " AND " + dAvailableAirSupply.ToString() + ">=AvailableAirSupplyLowLimit AND " + dAvailableAirSupply.ToString() + "<=AvailableAirSupplyUpperLimit";
                    }
                    strSQL += " Order by R.Rank ";


                    dtTempLowerActs = clsObjectClass.objclsCommon.FillDataTable(strSQL, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                    dtLowerActs = dtTempLowerActs.Clone();

                    // Same brand and fail-position rules as the pick, with MaxStartValue,
                    // MaxMIdValue and MaxEndValue in place of the air torques. The spring torques
                    // are used as stored.
                    foreach (DataRow drRow in dtTempLowerActs.Rows)
                    {

                        if (ValveConfigStore.Instance().BrandID == Convert.ToInt32(clmelvoLinVeriables.e_Brand.Rotork))
                        {

                            /* All failed positions are not possible with Rotork, Spring hight cant support
                             * Fail CW and fail CCW */
                            if (Convert.ToInt32(cmbActFailPosition.SelectedValue) == (int)clmelvoLinVeriables.ActFailPositionCode.CW
                                || Convert.ToInt32(cmbActFailPosition.SelectedValue) == (int)clmelvoLinVeriables.ActFailPositionCode.CCW)
                            {
                                if (dMAST > 0)
                                {
                                    //*********** OPTION 2 : 108-W-RR-FCW 108-W-RR-FCCW (open & close using SPRINGS) *************************************
                                    if (BTOReqTorqueWithSF <= Math.Round(Convert.ToDouble(drRow["MaxStartValue"])) &&
                                    RTOReqTorqueWithSF <= Math.Round(Convert.ToDouble(drRow["MaxMIdValue"])) &&
                                    ETCReqTorqueWithSF <= Math.Round(Convert.ToDouble(drRow["SpringTorqueEnd"])))
                                    {
                                        //case OVT-100 // ST //ET23
                                        if (dMAST >= Math.Round(Convert.ToDouble(drRow["MaxStartValue"])) &&
                                        dMAST >= Math.Round(Convert.ToDouble(drRow["MaxMIdValue"])) &&
                                        dMAST >= Math.Round(Convert.ToDouble(drRow["MaxEndValue"])) &&
                                        dMAST >= Math.Round(Convert.ToDouble(drRow["SpringTorqueStart"])) &&
                                        dMAST >= Math.Round(Convert.ToDouble(drRow["SpringTorqueMid"])) &&
                                        dMAST >= Math.Round(Convert.ToDouble(drRow["SpringTorqueEnd"])))
                                        {
                                            dtLowerActs.ImportRow(drRow);
                                            break;
                                        }
                                    }
                                }
                                else//else without MAST
                                {
                                    // CW/CCW without MAST: the first row passing the three checks
                                    // is taken.
                                    if (BTOReqTorqueWithSF <= Math.Round(Convert.ToDouble(drRow["MaxStartValue"])) &&
                                    RTOReqTorqueWithSF <= Math.Round(Convert.ToDouble(drRow["MaxMIdValue"])) &&
                                    ETCReqTorqueWithSF <= Math.Round(Convert.ToDouble(drRow["SpringTorqueEnd"])))
                                    {
                                        dtLowerActs.ImportRow(drRow);
                                        break;
                                    }
                                }
                            }
                            //*********** OPTION 3 : 108-W-RR-FL 108-W-RR-FA (open using spring always fail to last) *************************************
                            else if (Convert.ToInt32(cmbActFailPosition.SelectedValue) == (int)clmelvoLinVeriables.ActFailPositionCode.FL)
                            {
                                if (dMAST > 0)
                                {
                                    // FL: spring torques for BTO and RTO, and MaxEndValue for ETC.
                                    if (BTOReqTorqueWithSF <= Math.Round(Convert.ToDouble(drRow["SpringTorqueStart"])) &&
                                    RTOReqTorqueWithSF <= Math.Round(Convert.ToDouble(drRow["SpringTorqueMid"])) &&
                                    ETCReqTorqueWithSF <= Math.Round(Convert.ToDouble(drRow["MaxEndValue"])))
                                    {
                                        //case OVT-100 //ST //ET25
                                        if (dMAST >= Math.Round(Convert.ToDouble(drRow["SpringTorqueStart"])) &&
                                        dMAST >= Math.Round(Convert.ToDouble(drRow["SpringTorqueMid"])) &&
                                        dMAST >= Math.Round(Convert.ToDouble(drRow["SpringTorqueEnd"])) &&
                                        dMAST >= Math.Round(Convert.ToDouble(drRow["MaxStartValue"])) &&
                                        dMAST >= Math.Round(Convert.ToDouble(drRow["MaxMIdValue"])) &&
                                        dMAST >= Math.Round(Convert.ToDouble(drRow["MaxEndValue"])))
                                        {
                                            dtLowerActs.ImportRow(drRow);
                                            break;
                                        }
                                    }
                                }
                                else//else without MAST
                                {
                                    // Same FL checks without the MAST bound.
                                    if (BTOReqTorqueWithSF <= Math.Round(Convert.ToDouble(drRow["SpringTorqueStart"])) &&
                                    RTOReqTorqueWithSF <= Math.Round(Convert.ToDouble(drRow["SpringTorqueMid"])) &&
                                    ETCReqTorqueWithSF <= Math.Round(Convert.ToDouble(drRow["MaxEndValue"])))
                                    {
                                        dtLowerActs.ImportRow(drRow);
                                        break;
                                    }
                                }

                            }
                        } // Rotork
                        else if (ValveConfigStore.Instance().BrandID == Convert.ToInt32(clmelvoLinVeriables.e_Brand.Calrivan))
                        {
                            // 	                    Calrivan:
                            // 	                         Option 4: 108-W-BS-FL-X18  (open & close using).
                            //                           Option 5: 108-W-BS-FCW-N18 + 108-W-BS-FCCW-N18     (open spring and close PISTON)

                            /* All failed positions are not possible with Calrivan, Only Fail position and fail to position 
                             * possible out of 4 options*/
                            if (Convert.ToInt32(cmbActFailPosition.SelectedValue) == (int)clmelvoLinVeriables.ActFailPositionCode.CW
                                || Convert.ToInt32(cmbActFailPosition.SelectedValue) == (int)clmelvoLinVeriables.ActFailPositionCode.CCW
                                || Convert.ToInt32(cmbActFailPosition.SelectedValue) == (int)clmelvoLinVeriables.ActFailPositionCode.FL)
                            {
                                //*********** OPTION 5 : 108-W-BS-FCW-N18 + 108-W-BS-FCCW-N18     (open spring and close PISTON) *************************************
                                if (BTOReqTorqueWithSF <= Math.Round(Convert.ToDouble(drRow["MaxEndValue"])) &&
                              BTOReqTorqueWithSF <= Math.Round(Convert.ToDouble(drRow["SpringTorqueEnd"])))
                                {
                                    // Calrivan again checks only BTO, here against MaxEndValue and
                                    // SpringTorqueEnd, with no MAST limit.
                                    dtLowerActs.ImportRow(drRow);
                                    break;
                                }
                            }
                        } //Calrivan
                    }

                    //Set bit for check lower act size for spring return in avaialable air supply
                    clsObjectClass.objclmelvoLinVeriables.bIsLowerActSizeforScotchYoke = false;
                    // As in the yoke cases, the flag was reset just above, so it ends true only if
                    // this loop finds a qualifying row.
                    for (int i = 0; i < dtLowerActs.Rows.Count; i++)
                    {
                        // Seven strict comparisons: the rank, the three Max columns and the three
                        // spring torques must all be below those of the picked row.
                        if (Convert.ToDouble(dtLowerActs.Rows[i]["ActSizeIdRank"]) < Convert.ToDouble(dtRetData.Rows[0]["ActSizeIdRank"])
                            && Convert.ToDouble(dtLowerActs.Rows[i]["MaxStartValue"]) < Convert.ToDouble(dtRetData.Rows[0]["MaxStartValue"])
                            && Convert.ToDouble(dtLowerActs.Rows[i]["MaxMIdValue"]) < Convert.ToDouble(dtRetData.Rows[0]["MaxMIdValue"])
                            && Convert.ToDouble(dtLowerActs.Rows[i]["MaxEndValue"]) < Convert.ToDouble(dtRetData.Rows[0]["MaxEndValue"])
                            && Convert.ToDouble(dtLowerActs.Rows[i]["SpringTorqueStart"]) < Convert.ToDouble(dtRetData.Rows[0]["SpringTorqueStart"])
                            && Convert.ToDouble(dtLowerActs.Rows[i]["SpringTorqueMid"]) < Convert.ToDouble(dtRetData.Rows[0]["SpringTorqueMid"])
                            && Convert.ToDouble(dtLowerActs.Rows[i]["SpringTorqueEnd"]) < Convert.ToDouble(dtRetData.Rows[0]["SpringTorqueEnd"]))
                        {
                            // Uses the same handoff as the yoke cases: the supply limit and the
                            // flag for the next call's first query.
                            clsObjectClass.objfrmActuator.dMinAirSupplyForClass = Convert.ToDouble(dtLowerActs.Rows[i]["AvailableAirSupplyUpperLimit"]);
                            clsObjectClass.objclmelvoLinVeriables.bIsLowerActSizeforScotchYoke = true;
                            break;
                        }
                    }
                    
                }
                /**************************************** END (APPLICATION CHECK (SET BIT TO MIN CURRENT AIR SUPPLY FOR CURRENT CLASS)) ****************************************/

            }
            catch (Exception e)
            {
                // Any exception, such as a failed query or a missing column, ends the method here.
                // Its text goes into a local and nothing is reported, so fields already set before
                // the throw keep their new values.
                string dd;
                dd = e.ToString();
            }
            finally
            {
                // This runs on every exit path, after the shared table has been given its row, if
                // any.
                dtTemp.Dispose();
                dtRetData.Dispose();

            }
        }



    }
}
