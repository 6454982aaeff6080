/*
 * Builds one row of a spec sheet report table for a single line item. Values come from several
 * form-level DataTables: project info, selection, service conditions, actuator, material,
 * accessories and item revisions. All of them are read at the same row index. Numeric
 * service-condition values are rounded to four decimals and stored as strings, while ID columns
 * become display text through GetAttributeValue, GetDisplayUnitValue, GetCustomerName and
 * PortAngle. Fluid type, actuator type and several flags decide the captions, which source columns
 * feed shared report columns, and which columns get a value at all. The row is assembled in the
 * form field dr and appended to the caller's table as the last step of the try block.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;
using MelvaRo.Properties;


namespace MelvaRo.Forms
{
    public partial class frmSpecSheet : Form
    {
        /// <summary>
        /// Fills one report row for the line item at position iRow and appends it to dtEvdaRo. The
        /// same iRow indexes dtSelection, dtServiceCond, dtActuator, dtMaterial and dtAccessories,
        /// so those tables must hold their rows in the same order and each must have at least iRow
        /// + 1 rows. If one is shorter, the out-of-range access lands in the catch below and
        /// nothing is appended. dtProjectInfo is only ever read at row 0.
        /// </summary>
        private void UpdateEvdaRoDataTable(ref System.Data.DataTable dtEvdaRo, int iRow)
        {
            // Any exception in the body is caught at the end and shown in a message box, so a
            // single bad field means no row is added to dtEvdaRo, and the caller is not
            // told.
            try
            {                
                // dr is a form field, not a local, so the row being built stays reachable after
                // this method returns, including a half-filled row when an exception cuts the body
                // short. NewRow gives it the schema of dtEvdaRo, so every column name assigned
                // below must exist in that table, or the indexer throws.
                dr = dtEvdaRo.NewRow();
                dr["SheetOf"] = sSheetOf.ToString();
                // Project and customer fields are filled only when dtProjectInfo has a row;
                // otherwise they stay at the column defaults. Version and UP_UserName further down
                // are read under the same check.
                if (dtProjectInfo.Rows.Count > 0)
                {                    
                    // The CustomerName column of dtProjectInfo holds a number that GetCustomerName
                    // turns into the printed name. A value that Convert.ToInt32 cannot parse
                    // throws, and the catch then drops the whole row.
                    dr["CustomerName"] = GetCustomerName(Convert.ToInt32(dtProjectInfo.Rows[0]["CustomerName"]));
                    dr["Project"] = dtProjectInfo.Rows[0]["ProjectName"];
                    dr["CustomerRFQNo"] = dtProjectInfo.Rows[0]["CustomerRFQNo"];
                    dr["QuoteNo"] = dtProjectInfo.Rows[0]["QuotationNo"];
                }
                // Tag and service come from the selection table, while most fields below come from
                // the service-condition table at the same index.
                dr["TagNo"] = dtSelection.Rows[iRow]["TagNo"].ToString();
                // Most lookups in this method pass a fixed 1 as the first argument to
                // GetAttributeValue, while others pass the row's LineItemID; each call keeps the
                // argument order shown.
                dr["ServiceID"] = GetAttributeValue(1, "Service", "", "", "SERVICECONDITION", "Service_ref", dtSelection.Rows[iRow]["ServiceID"].ToString());
                // The application text is copied as stored; no lookup is done for it.
                dr["ApplicationID"] = dtServiceCond.Rows[iRow]["OtherApplicationName"].ToString();
                dr["LineItemID"] = dtServiceCond.Rows[iRow]["LineItemID"].ToString();
                // Convert.ToBoolean throws on DBNull, so a missing IsNISTFluidChecked flag ends
                // the row build through the catch. The same holds for IsPulpChecked and IsCvKv
                // below.
                if(Convert.ToBoolean(dtServiceCond.Rows[iRow]["IsNISTFluidChecked"]) == true)
                {
                    // FluidDetail is printed as "type / name". When the flag is set, the fluid
                    // name is resolved against NISTFluidList_Ref.
                    dr["FluidDetail"] = GetAttributeValue(1, "FluidType", "", "", "SERVICECONDITION", "FluidType_Ref", dtServiceCond.Rows[iRow]["FluidTypeID"].ToString()) + " / " + GetAttributeValue(Convert.ToInt32(dtServiceCond.Rows[iRow]["LineItemID"]), "FluidName", "", "OtherFluidName", "SERVICECONDITION", "NISTFluidList_Ref", dtServiceCond.Rows[iRow]["FluidNameID"].ToString());
                }
                else
                {                    
                    // The only difference from the branch above is the reference passed for the
                    // fluid name, FluidName_Ref instead of NISTFluidList_Ref.
                    dr["FluidDetail"] = GetAttributeValue(1, "FluidType", "", "", "SERVICECONDITION", "FluidType_Ref", dtServiceCond.Rows[iRow]["FluidTypeID"].ToString()) + " / " + GetAttributeValue(Convert.ToInt32(dtServiceCond.Rows[iRow]["LineItemID"]), "FluidName", "", "OtherFluidName", "SERVICECONDITION", "FluidName_Ref", dtServiceCond.Rows[iRow]["FluidNameID"].ToString());
                }
                if (Convert.ToBoolean(dtServiceCond.Rows[iRow]["IsPulpChecked"]) == false)
                {
                    // When no pulp is selected the column shows "N/A" and PulpTypeID is not read
                    // at all.
                    dr["PulpType"] = "N/A";
                }                   
                else
                {
                    dr["PulpType"] = GetAttributeValue(1, "PulpType", "", "", "SERVICECONDITION", "PulpType_Ref", dtServiceCond.Rows[iRow]["PulpTypeID"].ToString());
                }
                // The five SC heading columns name the service-condition cases, which the numbered
                // SC1 to SC5 columns below fill in.
                dr["UP_SCFirstHeading"] = dtServiceCond.Rows[iRow]["SC1"].ToString();
                dr["UP_SCSecondHeading"] = dtServiceCond.Rows[iRow]["SC2"].ToString();
                dr["UP_SCThirdHeading"] = dtServiceCond.Rows[iRow]["SC3"].ToString();
                dr["UP_SCFourthHeading"] = dtServiceCond.Rows[iRow]["SC4"].ToString();
                dr["UP_SCFifthHeading"] = dtServiceCond.Rows[iRow]["SC5"].ToString();
                // Every numeric field uses this pattern: a DBNull or empty cell turns into ""
                // through ToString and stays empty, and any other value is converted to double,
                // rounded to four decimals and turned back into a string. For example, 12.345678
                // becomes "12.3457". Text that is not numeric throws and the row is dropped. The
                // string uses the current culture, so the decimal separator follows the machine's
                // settings.
                dr["FlowRateSC1"] = (dtServiceCond.Rows[iRow]["FlowRateSC1"].ToString() != "") ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["FlowRateSC1"]),4).ToString() : "";
                dr["FlowRateSC2"] = (dtServiceCond.Rows[iRow]["FlowRateSC2"].ToString() != "") ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["FlowRateSC2"]), 4).ToString() : "";
                dr["FlowRateSC3"] = (dtServiceCond.Rows[iRow]["FlowRateSC3"].ToString() != "") ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["FlowRateSC3"]), 4).ToString() : "";
                dr["FlowRateSC4"] = (dtServiceCond.Rows[iRow]["FlowRateSC4"].ToString() != "") ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["FlowRateSC4"]), 4).ToString() : "";
                dr["FlowRateSC5"] = (dtServiceCond.Rows[iRow]["FlowRateSC5"].ToString() != "") ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["FlowRateSC5"]), 4).ToString() : "";
                // Inlet pressures for the five cases follow the same empty-or-rounded rule as flow
                // rate.
                dr["InletPressSC1"] = (dtServiceCond.Rows[iRow]["InletPressSC1"].ToString() != "") ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["InletPressSC1"]), 4).ToString() : "";
                dr["InletPressSC2"] = (dtServiceCond.Rows[iRow]["InletPressSC2"].ToString() != "") ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["InletPressSC2"]), 4).ToString() : "";
                dr["InletPressSC3"] = (dtServiceCond.Rows[iRow]["InletPressSC3"].ToString() != "") ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["InletPressSC3"]), 4).ToString() : "";
                dr["InletPressSC4"] = (dtServiceCond.Rows[iRow]["InletPressSC4"].ToString() != "") ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["InletPressSC4"]), 4).ToString() : "";
                dr["InletPressSC5"] = (dtServiceCond.Rows[iRow]["InletPressSC5"].ToString() != "") ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["InletPressSC5"]), 4).ToString() : "";
                // Outlet pressures for the five cases, same rule.
                dr["OutletPressSC1"] = (dtServiceCond.Rows[iRow]["OutletPressSC1"].ToString() != "") ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["OutletPressSC1"]), 4).ToString() : "";
                dr["OutletPressSC2"] = (dtServiceCond.Rows[iRow]["OutletPressSC2"].ToString() != "") ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["OutletPressSC2"]), 4).ToString() : "";
                dr["OutletPressSC3"] = (dtServiceCond.Rows[iRow]["OutletPressSC3"].ToString() != "") ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["OutletPressSC3"]), 4).ToString() : "";
                dr["OutletPressSC4"] = (dtServiceCond.Rows[iRow]["OutletPressSC4"].ToString() != "") ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["OutletPressSC4"]), 4).ToString() : "";
                dr["OutletPressSC5"] = (dtServiceCond.Rows[iRow]["OutletPressSC5"].ToString() != "") ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["OutletPressSC5"]), 4).ToString() : "";
                // Temperatures for the five cases, same rule. The temperature unit is set
                // separately further down.
                dr["TempSC1"] = (dtServiceCond.Rows[iRow]["TempSC1"].ToString() != "") ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["TempSC1"]), 4).ToString() : "";
                dr["TempSC2"] = (dtServiceCond.Rows[iRow]["TempSC2"].ToString() != "") ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["TempSC2"]), 4).ToString() : "";
                dr["TempSC3"] = (dtServiceCond.Rows[iRow]["TempSC3"].ToString() != "") ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["TempSC3"]), 4).ToString() : "";
                dr["TempSC4"] = (dtServiceCond.Rows[iRow]["TempSC4"].ToString() != "") ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["TempSC4"]), 4).ToString() : "";
                dr["TempSC5"] = (dtServiceCond.Rows[iRow]["TempSC5"].ToString() != "") ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["TempSC5"]), 4).ToString() : "";
                // Vapour pressures for the five cases. Their unit column is filled near the end of
                // the service-condition section.
                dr["VapourPressSC1"] = (dtServiceCond.Rows[iRow]["VapourPressSC1"].ToString() != "") ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["VapourPressSC1"]), 4).ToString() : "";
                dr["VapourPressSC2"] = (dtServiceCond.Rows[iRow]["VapourPressSC2"].ToString() != "") ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["VapourPressSC2"]), 4).ToString() : "";
                dr["VapourPressSC3"] = (dtServiceCond.Rows[iRow]["VapourPressSC3"].ToString() != "") ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["VapourPressSC3"]), 4).ToString() : "";
                dr["VapourPressSC4"] = (dtServiceCond.Rows[iRow]["VapourPressSC4"].ToString() != "") ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["VapourPressSC4"]), 4).ToString() : "";
                dr["VapourPressSC5"] = (dtServiceCond.Rows[iRow]["VapourPressSC5"].ToString() != "") ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["VapourPressSC5"]), 4).ToString() : "";
                // IsCvKv decides whether the stored UnCorrectCV values are printed as they are or
                // scaled first.
                if (Convert.ToBoolean(dtServiceCond.Rows[iRow]["IsCvKv"]) == true)
                {
                    // Flag set: each value is only rounded to four decimals. An empty cell stays
                    // empty.
                    dr["UnCorrectCVSC1"] = (dtServiceCond.Rows[iRow]["UnCorrectCVSC1"].ToString() != "") ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["UnCorrectCVSC1"]), 4).ToString() : "";
                    dr["UnCorrectCVSC2"] = (dtServiceCond.Rows[iRow]["UnCorrectCVSC2"].ToString() != "") ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["UnCorrectCVSC2"]), 4).ToString() : "";
                    dr["UnCorrectCVSC3"] = (dtServiceCond.Rows[iRow]["UnCorrectCVSC3"].ToString() != "") ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["UnCorrectCVSC3"]), 4).ToString() : "";
                    dr["UnCorrectCVSC4"] = (dtServiceCond.Rows[iRow]["UnCorrectCVSC4"].ToString() != "") ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["UnCorrectCVSC4"]), 4).ToString() : "";
                    dr["UnCorrectCVSC5"] = (dtServiceCond.Rows[iRow]["UnCorrectCVSC5"].ToString() != "") ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["UnCorrectCVSC5"]), 4).ToString() : "";
                }
                else
                {
                    // Flag clear: each value is multiplied by 0.865 before rounding. For example,
                    // a stored 50 becomes 43.25, and 12.3 becomes 10.6395. Empty cells stay empty
                    // and are not scaled.
                    dr["UnCorrectCVSC1"] = (dtServiceCond.Rows[iRow]["UnCorrectCVSC1"].ToString() != "") ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["UnCorrectCVSC1"]) * 0.865, 4).ToString() : "";
                    dr["UnCorrectCVSC2"] = (dtServiceCond.Rows[iRow]["UnCorrectCVSC2"].ToString() != "") ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["UnCorrectCVSC2"]) * 0.865, 4).ToString() : "";
                    dr["UnCorrectCVSC3"] = (dtServiceCond.Rows[iRow]["UnCorrectCVSC3"].ToString() != "") ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["UnCorrectCVSC3"]) * 0.865, 4).ToString() : "";
                    dr["UnCorrectCVSC4"] = (dtServiceCond.Rows[iRow]["UnCorrectCVSC4"].ToString() != "") ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["UnCorrectCVSC4"]) * 0.865, 4).ToString() : "";
                    dr["UnCorrectCVSC5"] = (dtServiceCond.Rows[iRow]["UnCorrectCVSC5"].ToString() != "") ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["UnCorrectCVSC5"]) * 0.865, 4).ToString() : "";
                }
                // Travel for the five cases, same empty-or-rounded rule.
                dr["TravelSC1"] = (dtServiceCond.Rows[iRow]["TravelSC1"].ToString() != "") ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["TravelSC1"]), 4).ToString() : "";
                dr["TravelSC2"] = (dtServiceCond.Rows[iRow]["TravelSC2"].ToString() != "") ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["TravelSC2"]), 4).ToString() : "";
                dr["TravelSC3"] = (dtServiceCond.Rows[iRow]["TravelSC3"].ToString() != "") ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["TravelSC3"]), 4).ToString() : "";
                dr["TravelSC4"] = (dtServiceCond.Rows[iRow]["TravelSC4"].ToString() != "") ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["TravelSC4"]), 4).ToString() : "";
                dr["TravelSC5"] = (dtServiceCond.Rows[iRow]["TravelSC5"].ToString() != "") ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["TravelSC5"]), 4).ToString() : "";
                // Pressure drop for the five cases, same rule.
                dr["PressDropSC1"] = (dtServiceCond.Rows[iRow]["PressDropSC1"].ToString() != "") ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["PressDropSC1"]), 4).ToString() : "";
                dr["PressDropSC2"] = (dtServiceCond.Rows[iRow]["PressDropSC2"].ToString() != "") ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["PressDropSC2"]), 4).ToString() : "";
                dr["PressDropSC3"] = (dtServiceCond.Rows[iRow]["PressDropSC3"].ToString() != "") ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["PressDropSC3"]), 4).ToString() : "";
                dr["PressDropSC4"] = (dtServiceCond.Rows[iRow]["PressDropSC4"].ToString() != "") ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["PressDropSC4"]), 4).ToString() : "";
                dr["PressDropSC5"] = (dtServiceCond.Rows[iRow]["PressDropSC5"].ToString() != "") ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["PressDropSC5"]), 4).ToString() : "";
                // Choke drop for the five cases, same rule.
                dr["ChokeDrop1"] = (dtServiceCond.Rows[iRow]["ChokeDrop1"].ToString() != "") ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["ChokeDrop1"]), 4).ToString() : "";
                dr["ChokeDrop2"] = (dtServiceCond.Rows[iRow]["ChokeDrop2"].ToString() != "") ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["ChokeDrop2"]), 4).ToString() : "";
                dr["ChokeDrop3"] = (dtServiceCond.Rows[iRow]["ChokeDrop3"].ToString() != "") ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["ChokeDrop3"]), 4).ToString() : "";
                dr["ChokeDrop4"] = (dtServiceCond.Rows[iRow]["ChokeDrop4"].ToString() != "") ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["ChokeDrop4"]), 4).ToString() : "";
                dr["ChokeDrop5"] = (dtServiceCond.Rows[iRow]["ChokeDrop5"].ToString() != "") ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["ChokeDrop5"]), 4).ToString() : "";
                // Noise values are copied as strings without conversion or rounding, so
                // non-numeric text passes through unchanged and cannot throw here.
                dr["SPLNoiseSC1"] = dtServiceCond.Rows[iRow]["SPLNoiseSC1"].ToString();
                dr["SPLNoiseSC2"] = dtServiceCond.Rows[iRow]["SPLNoiseSC2"].ToString();
                dr["SPLNoiseSC3"] = dtServiceCond.Rows[iRow]["SPLNoiseSC3"].ToString();
                dr["SPLNoiseSC4"] = dtServiceCond.Rows[iRow]["SPLNoiseSC4"].ToString();
                dr["SPLNoiseSC5"] = dtServiceCond.Rows[iRow]["SPLNoiseSC5"].ToString();
                // Outlet velocity for the five cases, same empty-or-rounded rule.
                dr["OutletVelocitySC1"] = (dtServiceCond.Rows[iRow]["OutletVelocitySC1"].ToString() != "") ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["OutletVelocitySC1"]), 4).ToString() : "";
                dr["OutletVelocitySC2"] = (dtServiceCond.Rows[iRow]["OutletVelocitySC2"].ToString() != "") ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["OutletVelocitySC2"]), 4).ToString() : "";
                dr["OutletVelocitySC3"] = (dtServiceCond.Rows[iRow]["OutletVelocitySC3"].ToString() != "") ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["OutletVelocitySC3"]), 4).ToString() : "";
                dr["OutletVelocitySC4"] = (dtServiceCond.Rows[iRow]["OutletVelocitySC4"].ToString() != "") ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["OutletVelocitySC4"]), 4).ToString() : "";
                dr["OutletVelocitySC5"] = (dtServiceCond.Rows[iRow]["OutletVelocitySC5"].ToString() != "") ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["OutletVelocitySC5"]), 4).ToString() : "";
                // Inlet velocity for the five cases, same rule.
                dr["InletVelocity1"] = (dtServiceCond.Rows[iRow]["InletVelocity1"].ToString() != "") ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["InletVelocity1"]), 4).ToString() : "";
                dr["InletVelocity2"] = (dtServiceCond.Rows[iRow]["InletVelocity2"].ToString() != "") ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["InletVelocity2"]), 4).ToString() : "";
                dr["InletVelocity3"] = (dtServiceCond.Rows[iRow]["InletVelocity3"].ToString() != "") ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["InletVelocity3"]), 4).ToString() : "";
                dr["InletVelocity4"] = (dtServiceCond.Rows[iRow]["InletVelocity4"].ToString() != "") ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["InletVelocity4"]), 4).ToString() : "";
                dr["InletVelocity5"] = (dtServiceCond.Rows[iRow]["InletVelocity5"].ToString() != "") ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["InletVelocity5"]), 4).ToString() : "";
                // Single design values, not per case: shut-off pressure, design pressure and
                // maximum design temperature, each rounded the same way.
                dr["ShutOffPress"] = (dtServiceCond.Rows[iRow]["ShutOffPress"].ToString() != "") ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["ShutOffPress"]), 4).ToString() : "";
                dr["DesignPress"] = (dtServiceCond.Rows[iRow]["DesignPress"].ToString() != "") ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["DesignPress"]), 4).ToString() : "";
                dr["MaxDesignTemp"] = (dtServiceCond.Rows[iRow]["MaxDesignTemp"].ToString() != "") ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["MaxDesignTemp"]), 4).ToString() : "";
                // FluidTypeID is parsed with Convert.ToInt32 on its string form, so an empty value
                // throws. Liquid and two-phase share this branch, which prints critical pressure
                // with a converted unit and the "Critical Press. Pc" caption.
                if (Convert.ToInt32(dtServiceCond.Rows[iRow]["FluidTypeID"].ToString()) == (int)e_FluidType.Liquid || Convert.ToInt32(dtServiceCond.Rows[iRow]["FluidTypeID"].ToString()) == (int)e_FluidType.TwoPhase)
                {
                    dr["CriticalPress"] = dtServiceCond.Rows[iRow]["CriticalPressure"].ToString();
                    dr["CriticalPressUnit"] = GetDisplayUnitValue(dtServiceCond.Rows[iRow]["CriticalPressureUnit"].ToString(), "Pressure");
                    dr["Caption"] = "Critical Press. Pc";

                    // Col1 to Col3 are the printed labels for the flow-rate column and the two
                    // shared value columns SpGrMolWet and VisSHR, whose contents depend on the
                    // fluid type.
                    dr["Col1"] = "Flow Rate (Liquid)";
                    dr["Col2"] = "Sp. Gravity";
                    dr["Col3"] = "Viscosity";
                    // For two-phase only the labels Col2 and Col3 change. The values just below
                    // are still read from the LiquidGF and Viscosity columns for both liquid and
                    // two-phase.
                    if (Convert.ToInt32(dtServiceCond.Rows[iRow]["FluidTypeID"].ToString()) == (int)e_FluidType.TwoPhase)
                    {
                        dr["Col2"] = "Mol. Wt.";
                        dr["Col3"] = "Specific Heat Ratio";
                    }
                    // Specific gravity values go into the shared SpGrMolWet columns with the same
                    // empty-or-rounded rule.
                    dr["SpGrMolWetSC1"] = (dtServiceCond.Rows[iRow]["LiquidGFSC1"].ToString() != "") ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["LiquidGFSC1"]), 4).ToString() : "";
                    dr["SpGrMolWetSC2"] = (dtServiceCond.Rows[iRow]["LiquidGFSC2"].ToString() != "") ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["LiquidGFSC2"]), 4).ToString() : "";
                    dr["SpGrMolWetSC3"] = (dtServiceCond.Rows[iRow]["LiquidGFSC3"].ToString() != "") ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["LiquidGFSC3"]), 4).ToString() : "";
                    dr["SpGrMolWetSC4"] = (dtServiceCond.Rows[iRow]["LiquidGFSC4"].ToString() != "") ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["LiquidGFSC4"]), 4).ToString() : "";
                    dr["SpGrMolWetSC5"] = (dtServiceCond.Rows[iRow]["LiquidGFSC5"].ToString() != "") ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["LiquidGFSC5"]), 4).ToString() : "";

                    // Viscosity values go into the shared VisSHR columns.
                    dr["VisSHRSC1"] = (dtServiceCond.Rows[iRow]["ViscositySC1"].ToString() != "") ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["ViscositySC1"]), 4).ToString() : "";
                    dr["VisSHRSC2"] = (dtServiceCond.Rows[iRow]["ViscositySC2"].ToString() != "") ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["ViscositySC2"]), 4).ToString() : "";
                    dr["VisSHRSC3"] = (dtServiceCond.Rows[iRow]["ViscositySC3"].ToString() != "") ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["ViscositySC3"]), 4).ToString() : "";
                    dr["VisSHRSC4"] = (dtServiceCond.Rows[iRow]["ViscositySC4"].ToString() != "") ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["ViscositySC4"]), 4).ToString() : "";
                    dr["VisSHRSC5"] = (dtServiceCond.Rows[iRow]["ViscositySC5"].ToString() != "") ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["ViscositySC5"]), 4).ToString() : "";
                }
                else
                {
                    // Every fluid type other than liquid and two-phase lands here. The same shared
                    // columns then carry molecular weight and specific heat ratio instead.
                    dr["Col1"] = "Flow Rate (Gas / Vapour)";
                    dr["Col2"] = "Mol. Wt.";
                    dr["Col3"] = "Specific Heat Ratio";
                    dr["SpGrMolWetSC1"] = (dtServiceCond.Rows[iRow]["MolecularWeightSC1"].ToString() != "") ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["MolecularWeightSC1"]), 4).ToString() : "";
                    dr["SpGrMolWetSC2"] = (dtServiceCond.Rows[iRow]["MolecularWeightSC2"].ToString() != "") ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["MolecularWeightSC2"]), 4).ToString() : "";
                    dr["SpGrMolWetSC3"] = (dtServiceCond.Rows[iRow]["MolecularWeightSC3"].ToString() != "") ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["MolecularWeightSC3"]), 4).ToString() : "";
                    dr["SpGrMolWetSC4"] = (dtServiceCond.Rows[iRow]["MolecularWeightSC4"].ToString() != "") ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["MolecularWeightSC4"]), 4).ToString() : "";
                    dr["SpGrMolWetSC5"] = (dtServiceCond.Rows[iRow]["MolecularWeightSC5"].ToString() != "") ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["MolecularWeightSC5"]), 4).ToString() : "";

                    // Specific heat ratios for the five cases fill VisSHR. Their source columns
                    // are named SpHeatRatio1 to 5, without the SC infix.
                    dr["VisSHRSC1"] = (dtServiceCond.Rows[iRow]["SpHeatRatio1"].ToString() != "") ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["SpHeatRatio1"]), 4).ToString() : "";
                    dr["VisSHRSC2"] = (dtServiceCond.Rows[iRow]["SpHeatRatio2"].ToString() != "") ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["SpHeatRatio2"]), 4).ToString() : "";
                    dr["VisSHRSC3"] = (dtServiceCond.Rows[iRow]["SpHeatRatio3"].ToString() != "") ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["SpHeatRatio3"]), 4).ToString() : "";
                    dr["VisSHRSC4"] = (dtServiceCond.Rows[iRow]["SpHeatRatio4"].ToString() != "") ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["SpHeatRatio4"]), 4).ToString() : "";
                    dr["VisSHRSC5"] = (dtServiceCond.Rows[iRow]["SpHeatRatio5"].ToString() != "") ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["SpHeatRatio5"]), 4).ToString() : "";
                    // Gas copies the critical pressure as stored, with an empty unit, and uses the
                    // "Mol. Wt." caption. Steam blanks all three columns. Any other type in this
                    // branch leaves Caption, CriticalPress and CriticalPressUnit at their column
                    // defaults.
                    if (Convert.ToInt32(dtServiceCond.Rows[iRow]["FluidTypeID"].ToString()) ==  (int)e_FluidType.Gas)
                    {
                        dr["Caption"] = "Mol. Wt.";
                        dr["CriticalPress"] = dtServiceCond.Rows[iRow]["CriticalPressure"].ToString();
                        dr["CriticalPressUnit"] = "";
                    }
                    else if(Convert.ToInt32(dtServiceCond.Rows[iRow]["FluidTypeID"].ToString()) == (int)e_FluidType.Steam)
                    {
                        dr["Caption"] = "";
                        dr["CriticalPress"] = "";
                        dr["CriticalPressUnit"] = "";
                    }
                }
                // Pipe unit texts are copied as stored. PipeSizeuom is also reused below to build
                // the size and pipe descriptions.
                dr["PipeSizeuom"] = dtServiceCond.Rows[iRow]["PipeSizeuom"].ToString();
                dr["PipeODWalluom"] = dtServiceCond.Rows[iRow]["PipeODWalluom"].ToString();
                // Only the exact texts "deg F" and "deg C" are replaced with degree symbols. Any
                // other unit text, including an empty one, is printed unchanged.
                if (dtServiceCond.Rows[iRow]["TempUOM"].ToString() == "deg F")
                    dr["TempUOM"] = "°F";
                else if (dtServiceCond.Rows[iRow]["TempUOM"].ToString() == "deg C")
                    dr["TempUOM"] = "°C";
                else
                    dr["TempUOM"] = dtServiceCond.Rows[iRow]["TempUOM"].ToString();
                // The two known viscosity unit names get an abbreviation prefix. Other texts pass
                // through unchanged.
                if (dtServiceCond.Rows[iRow]["ViscosityUOM"].ToString() == "Centipoise")
                    dr["ViscosityUOM"] = "cP (CentiPoise)";
                else if (dtServiceCond.Rows[iRow]["ViscosityUOM"].ToString() == "Centistokes")
                    dr["ViscosityUOM"] = "cSt (Centistokes)";
                else
                    dr["ViscosityUOM"] = dtServiceCond.Rows[iRow]["ViscosityUOM"].ToString();
                // Pressure and vapour pressure units are converted the same way in both branches.
                // Only the flow-rate unit differs: the "LiquidFlow" category is used for liquid
                // alone, and "GasFlow" for every other type, two-phase included.
                if (Convert.ToInt32(dtServiceCond.Rows[iRow]["FluidTypeID"].ToString()) == (int)e_FluidType.Liquid)
                {
                    // PressUOM must be set before the actuator air-supply fields below, which
                    // append dr["PressUOM"] to their values. Moving these lines after them would
                    // print an empty unit.
                    dr["PressUOM"] = GetDisplayUnitValue(dtServiceCond.Rows[iRow]["PressUOM"].ToString(), "Pressure");
                    dr["FlowRateUom"] = GetDisplayUnitValue(dtServiceCond.Rows[iRow]["FlowRateUom"].ToString(), "LiquidFlow");
                    dr["VapourPressureUnit"] = GetDisplayUnitValue(dtServiceCond.Rows[iRow]["VapourPressureUnit"].ToString(), "Pressure");
                }
                else
                {
                    dr["PressUOM"] = GetDisplayUnitValue(dtServiceCond.Rows[iRow]["PressUOM"].ToString(), "Pressure");
                    dr["FlowRateUom"] = GetDisplayUnitValue(dtServiceCond.Rows[iRow]["FlowRateUom"].ToString(), "GasFlow");
                    dr["VapourPressureUnit"] = GetDisplayUnitValue(dtServiceCond.Rows[iRow]["VapourPressureUnit"].ToString(), "Pressure");
                }

                // Actuator type and manufacturer are looked up with the actuator row's own
                // LineItemID, together with the custom-text column name passed as the fourth
                // argument.
                dr["ActTypeID"] = GetAttributeValue(Convert.ToInt32(dtActuator.Rows[iRow]["LineItemID"]), "ActType", "", "CustumActType", "Actuator", "ActType_Ref", dtActuator.Rows[iRow]["ActTypeID"].ToString());
                dr["ActMFDModel"] = GetAttributeValue(Convert.ToInt32(dtActuator.Rows[iRow]["LineItemID"]), "ActManufacturer", "", "CustumActManufacturer", "Actuator", "ActManufacturer_Ref", dtActuator.Rows[iRow]["ActManufacturerID"].ToString());
                // ActSizeAndSpring is chosen by the raw type code. Codes 101 and 102 give an empty
                // text, 104 gives the looked-up size followed by " / NA", and 100 gives the custom
                // size text followed by " / NA". Any other code leaves the column unassigned.
                if (dtActuator.Rows[iRow]["ActTypeID"].ToString() == "101" || dtActuator.Rows[iRow]["ActTypeID"].ToString() == "102")
                    dr["ActSizeAndSpring"] = "";
                else if(dtActuator.Rows[iRow]["ActTypeID"].ToString() == "104")
                    dr["ActSizeAndSpring"] = GetAttributeValue(1, "ActSize", "", "CustumActSize", "Actuator", "ActSize_Ref", dtActuator.Rows[iRow]["ActSizeID"].ToString()) + " / " + "NA";
                else if(dtActuator.Rows[iRow]["ActTypeID"].ToString() == "100")
                    dr["ActSizeAndSpring"] = dtActuator.Rows[iRow]["CustumActSize"].ToString() + " / " + "NA";

                // For actuator code 104 all four supply-pressure fields show "N/A". Every other
                // code prints two fixed texts and the two stored supply values.
                if(dtActuator.Rows[iRow]["ActTypeID"].ToString() == "104")
                {
                    dr["ActMaxAllowPress"] = "N/A";
                    dr["ActMinReqPress"] = "N/A";
                    dr["ActMaxAVLAirPress"] = "N/A";
                    dr["ActMinAVLAirPress"] = "N/A";
                }
                else
                {
                    // These two values are literal texts and are not read from any table.
                    dr["ActMaxAllowPress"] = "120 psig";
                    dr["ActMinReqPress"] = "40 psig";
                    // A stored supply value is printed with the converted pressure unit appended,
                    // for example "80" becomes "80 " followed by the unit text. An empty value
                    // stays empty.
                    dr["ActMaxAVLAirPress"] = (dtActuator.Rows[iRow]["ActMaxAirSupply"].ToString() != "") ? dtActuator.Rows[iRow]["ActMaxAirSupply"].ToString() + " " + dr["PressUOM"].ToString() : "";
                    dr["ActMinAVLAirPress"] = (dtActuator.Rows[iRow]["ActAvailAirSupply"].ToString() != "") ? dtActuator.Rows[iRow]["ActAvailAirSupply"].ToString() + " " + dr["PressUOM"].ToString() : "";
                }

                // Fail action, orientation and manual override are resolved with a fixed 1 and the
                // SERVICECONDITION table name, even though the IDs come from the actuator row.
                dr["ActFailAction"] = GetAttributeValue(1, "ActFailPosition", "", "", "SERVICECONDITION", "ActFailPosition_Ref", dtActuator.Rows[iRow]["ActFailPositionID"].ToString());
                dr["ActOrintation"] = GetAttributeValue(1, "ActOrientation", "", "", "SERVICECONDITION", "ActOrientation_Ref", dtActuator.Rows[iRow]["ActOrientationID"].ToString());
                dr["ActManualOverride"] = GetAttributeValue(1, "ActManualOverride", "", "", "SERVICECONDITION", "ActManualOverride_Ref", dtActuator.Rows[iRow]["ActManualOverrideID"].ToString());
                // Travel stop is copied as stored.
                dr["TravelStop"] = dtActuator.Rows[iRow]["ActTravelStop"].ToString();
                // SizeRating joins the valve size, the pipe size unit, the rating standard and the
                // rating. The runs of spaces between them are part of the printed layout. The pipe
                // size unit is also passed to the valve-size lookup as its third argument.
                dr["SizeRating"] = GetAttributeValue(1, "ValveSize", dtServiceCond.Rows[iRow]["PipeSizeuom"].ToString(), "", "SERVICECONDITION", "ValveSize_Ref", dtSelection.Rows[iRow]["ValveSizeID"].ToString()) + " " + dtServiceCond.Rows[iRow]["PipeSizeuom"].ToString() + "       " + GetAttributeValue(1, "RatingStd", "", "", "SERVICECONDITION", "RatingStd_Ref", dtSelection.Rows[iRow]["RatingStdID"].ToString()) + "  " + GetAttributeValue(1, "Rating", "", "", "SERVICECONDITION", "Rating_Ref", dtSelection.Rows[iRow]["RatingID"].ToString());
                dr["ValveModel"] = GetAttributeValue(1, "ValveModel", "", "", "SERVICECONDITION", "ValveModel_Ref", dtSelection.Rows[iRow]["ValveModelID"].ToString());
                dr["BodyDesign"] = GetAttributeValue(1, "BodyDesign", "", "", "SERVICECONDITION", "BodyDesign_ref", dtSelection.Rows[iRow]["BodyDesignID"].ToString());
                dr["PortType"] = GetAttributeValue(1, "PortType", "", "", "SERVICECONDITION", "PortType_ref", dtSelection.Rows[iRow]["PortTypeID"].ToString());
                // Body material uses the selection row's LineItemID. The trim materials that
                // follow use the material row's LineItemID, with their own custom column names.
                dr["BodyMat"] = GetAttributeValue(Convert.ToInt32(dtSelection.Rows[iRow]["LineItemID"]), "BodyMaterial", "", "CustomBodyMaterial", "Selection", "BodyMaterial_Ref", dtSelection.Rows[iRow]["BodyMaterialID"].ToString());
                dr["EndCapMat"] = GetAttributeValue(Convert.ToInt32(dtMaterial.Rows[iRow]["LineItemID"]), "EndCap", "", "CustomEndCap", "Material", "EndCap_Ref", dtMaterial.Rows[iRow]["EndCapID"].ToString());
                dr["BodyBolting"] = GetAttributeValue(Convert.ToInt32(dtMaterial.Rows[iRow]["LineItemID"]), "BodyBolting", "", "CustomBodyBolting", "Material", "BodyBolting_Ref", dtMaterial.Rows[iRow]["BodyBoltingID"].ToString());
                dr["BallID"] = GetAttributeValue(Convert.ToInt32(dtMaterial.Rows[iRow]["LineItemID"]), "Ball", "", "CustomBall", "Material", "Ball_Ref", dtMaterial.Rows[iRow]["BallID"].ToString());
                // Trim type codes 101 and 103 map to fixed texts, and 102 is worked out by
                // PortAngle from the valve model and rated Cv IDs. Any other code prints the
                // custom trim type text, which may be empty.
                if (dtSelection.Rows[iRow]["TrimTypeID"].ToString() == "101")
                    dr["TrimTypeID"] = "Round Port";
                else if (dtSelection.Rows[iRow]["TrimTypeID"].ToString() == "103")
                    dr["TrimTypeID"] = "Slotted";
                else if(dtSelection.Rows[iRow]["TrimTypeID"].ToString() == "102")
                    dr["TrimTypeID"] = PortAngle(Convert.ToInt32(dtSelection.Rows[iRow]["ValveModelID"]), Convert.ToInt32(dtSelection.Rows[iRow]["RatedCvID"]));
                else
                    dr["TrimTypeID"] = dtSelection.Rows[iRow]["CustomTrimType"].ToString();
                // Seat material comes from the selection row. Cavity filler is resolved with a
                // fixed 1, while the other material parts use the material row's LineItemID.
                dr["SeatMaterialID"] = GetAttributeValue(Convert.ToInt32(dtSelection.Rows[iRow]["LineItemID"]), "SeatMaterial", "", "CustomSeatMaterial", "Selection", "SeatMaterial_Ref", dtSelection.Rows[iRow]["SeatMaterialID"].ToString());
                dr["CavityFillerID"] = GetAttributeValue(1, "CavityFiller", "", "", "SERVICECONDITION",  "CavityFiller_Ref", dtMaterial.Rows[iRow]["CavityFillerID"].ToString());
                dr["BallSteamID"] = GetAttributeValue(Convert.ToInt32(dtMaterial.Rows[iRow]["LineItemID"]), "BallSteam", "", "CustomBallSteam", "Material", "BallSteam_Ref", dtMaterial.Rows[iRow]["BallSteamID"].ToString());
                dr["BodySealsID"] = GetAttributeValue(Convert.ToInt32(dtMaterial.Rows[iRow]["LineItemID"]), "BodySeals", "", "CustomBodySeals", "Material", "BodySeals_Ref", dtMaterial.Rows[iRow]["BodySealsID"].ToString());
                dr["SteamPackingID"] = GetAttributeValue(Convert.ToInt32(dtMaterial.Rows[iRow]["LineItemID"]), "SteamPacking", "", "CustomSteamPacking", "Material", "SteamPacking_Ref", dtMaterial.Rows[iRow]["SteamPackingID"].ToString());
                // RatedCvID is printed as "rated Cv / flow characteristic", with both lookups
                // keyed by the selection row's LineItemID.
                dr["RatedCvID"] = GetAttributeValue(Convert.ToInt32(dtSelection.Rows[iRow]["LineItemID"]), "RatedCV", "", "CustomRatedCV", "Selection", "RatedCV_Ref", dtSelection.Rows[iRow]["RatedCvID"].ToString()) + " / " + GetAttributeValue(Convert.ToInt32(dtSelection.Rows[iRow]["LineItemID"]), "FlowCharacteristics", "", "CustomFlowCharacteristic", "Selection", "FlowCharacteristics_ref", dtSelection.Rows[iRow]["FlowCharacteristicsID"].ToString());
                // Only the texts "1" and "0" map to Yes and No. Any other value, DBNull included,
                // leaves the column at its default.
                if (dtSelection.Rows[iRow]["FireSafeValveID"].ToString() == "1")
                    dr["FireSafeValveID"] = "Yes";
                else if (dtSelection.Rows[iRow]["FireSafeValveID"].ToString() == "0")
                    dr["FireSafeValveID"] = "No";
                dr["MCUID"] = GetAttributeValue(1, "Mcu", "", "", "SERVICECONDITION", "Mcu_Ref", dtSelection.Rows[iRow]["MCUID"].ToString());
                // The leakage class is a fixed text and is not read from any table.
                dr["LeakageClassID"] = "ANSI/FCI Class VI";
                // Inlet and outlet pipe texts have the form "size unit / schedule". Both lookups
                // use the service-condition row's LineItemID and the custom column names for inlet
                // or outlet.
                dr["PipeInSizeSch"] = GetAttributeValue(Convert.ToInt32(dtServiceCond.Rows[iRow]["LineItemID"]), "ValveSize", dtServiceCond.Rows[iRow]["PipeSizeuom"].ToString(), "CustomPipeInSize", "SERVICECONDITION", "ValveSize_Ref", dtServiceCond.Rows[iRow]["PipeInSizeID"].ToString()) + " " + dtServiceCond.Rows[iRow]["PipeSizeuom"].ToString() + " / " + GetAttributeValue(Convert.ToInt32(dtServiceCond.Rows[iRow]["LineItemID"]), "SCHEDULE", "", "CustomPipeInsch", "SERVICECONDITION", "PipeSchedule_Ref", dtServiceCond.Rows[iRow]["PipeInschID"].ToString());
                dr["PipeOutSizeSch"] = GetAttributeValue(Convert.ToInt32(dtServiceCond.Rows[iRow]["LineItemID"]), "ValveSize", dtServiceCond.Rows[iRow]["PipeSizeuom"].ToString(), "CustomPipeOutSize", "SERVICECONDITION", "ValveSize_Ref", dtServiceCond.Rows[iRow]["PipeOutSizeID"].ToString()) + " " + dtServiceCond.Rows[iRow]["PipeSizeuom"].ToString() + " / " + GetAttributeValue(Convert.ToInt32(dtServiceCond.Rows[iRow]["LineItemID"]), "SCHEDULE", "", "CustomPipeOutsch", "SERVICECONDITION", "PipeSchedule_Ref", dtServiceCond.Rows[iRow]["PipeOutschID"].ToString());
                // The positioner manufacturer and model are filled for every row, with no check on
                // the stored ID.
                dr["PositionarManfModel"] = GetAttributeValue(Convert.ToInt32(dtAccessories.Rows[iRow]["LineItemID"]), "MfgandModel", "", "CustomMfgAndModelID_Pstnr", "Accessory", "AccMfgandModel_Ref", dtAccessories.Rows[iRow]["MfgAndModelID_Pstnr"].ToString());
                // The limit-switch text "contacts / rating / type" is built only when the model ID
                // is neither "101" nor "0". Otherwise LSwConRatingType keeps its default.
                if (dtAccessories.Rows[iRow]["MfgAndModelID_LmtSw"].ToString() !="101" && dtAccessories.Rows[iRow]["MfgAndModelID_LmtSw"].ToString() !="0")
                    dr["LSwConRatingType"] = GetAttributeValue(Convert.ToInt32(dtAccessories.Rows[iRow]["LineItemID"]), "Contacts", "", "CustomContactsID_LmtSw", "Accessory", "AccContacts_Ref", dtAccessories.Rows[iRow]["ContactsID_LmtSw"].ToString()) + " / " + GetAttributeValue(Convert.ToInt32(dtAccessories.Rows[iRow]["LineItemID"]), "Rating", "", "CustomRatingID_LmtSw", "Accessory", "AccRating_Ref", dtAccessories.Rows[iRow]["RatingID_LmtSw"].ToString()) + " / " + GetAttributeValue(Convert.ToInt32(dtAccessories.Rows[iRow]["LineItemID"]), "Type", "", "CustomTypeID_LmtSw", "Accessory", "AccType_Ref", dtAccessories.Rows[iRow]["TypeID_LmtSw"].ToString());
                // The switch position is filled whether or not the limit-switch check above
                // passed, and an empty table name is passed to the lookup.
                dr["PositionID_LmtSw"] = GetAttributeValue(1, "Position", "", "", "", "AccPosition_Ref", dtAccessories.Rows[iRow]["PositionID_LmtSw"].ToString());
                // The same "101"/"0" gate applies to the airlock text, which joins model, range
                // and connection. Range and connection use a fixed 1 rather than the LineItemID.
                if (dtAccessories.Rows[iRow]["MfgAndModelID_LkupValve"].ToString() != "101" && dtAccessories.Rows[iRow]["MfgAndModelID_LkupValve"].ToString() != "0")
                    dr["Airlock"] = GetAttributeValue(Convert.ToInt32(dtAccessories.Rows[iRow]["LineItemID"]), "MfgandModel", "", "CustomMfgAndModelID_LkupValve", "Accessory", "AccMfgandModel_Ref", dtAccessories.Rows[iRow]["MfgAndModelID_LkupValve"].ToString()) + " / " + GetAttributeValue(1, "Range", "", "", "SERVICECONDITION", "AccRange_Ref", dtAccessories.Rows[iRow]["RangeID_LkupValve"].ToString()) + " / " + GetAttributeValue(1, "Connection", "", "", "SERVICECONDITION", "AccConnection_Ref", dtAccessories.Rows[iRow]["ConnectionID_LkupValve"].ToString());                                    
                // The solenoid text joins model, type, voltage and enclosure, under the same gate
                // on its model ID.
                if (dtAccessories.Rows[iRow]["MfgAndModelID_Slnd"].ToString() != "101" && dtAccessories.Rows[iRow]["MfgAndModelID_Slnd"].ToString() != "0")
                    dr["SolenoidModel"] = GetAttributeValue(Convert.ToInt32(dtAccessories.Rows[iRow]["LineItemID"]), "MfgandModel", "", "CustomMfgAndModelID_Slnd", "Accessory", "AccMfgandModel_Ref", dtAccessories.Rows[iRow]["MfgAndModelID_Slnd"].ToString()) + " / " + GetAttributeValue(1, "Type", "", "", "SERVICECONDITION", "AccType_Ref", dtAccessories.Rows[iRow]["TypeID_Slnd"].ToString()) + " / " + GetAttributeValue(Convert.ToInt32(dtAccessories.Rows[iRow]["LineItemID"]), "Voltage", "", "CustomVoltageID_Slnd", "Accessory", "AccVoltage_Ref", dtAccessories.Rows[iRow]["VoltageID_Slnd"].ToString()) + " / " + GetAttributeValue(Convert.ToInt32(dtAccessories.Rows[iRow]["LineItemID"]), "Enclosure", "", "CustomEnclosureID_Slnd", "Accessory", "AccEnclosure_Ref", dtAccessories.Rows[iRow]["EnclosureID_Slnd"].ToString());
                // The volume tank model is filled for every row, like the positioner.
                dr["VolumeTankManfModel"] = GetAttributeValue(Convert.ToInt32(dtAccessories.Rows[iRow]["LineItemID"]), "MfgandModel", "", "CustomMfgAndModelID_VolTank", "Accessory", "AccMfgandModel_Ref", dtAccessories.Rows[iRow]["MfgAndModelID_VolTank"].ToString());
                // Code 101 prints only the close half, with the separator left in place. Code 102
                // prints both ends. Any other code leaves the column unset.
                if (dtAccessories.Rows[iRow]["OnIncOpID_Pstnr"].ToString() == "101")
                    dr["OnIncOpID_Pstnr"] = "4mA=close / ";
                else if (dtAccessories.Rows[iRow]["OnIncOpID_Pstnr"].ToString() == "102")
                    dr["OnIncOpID_Pstnr"] = "4mA=close / 20mA=open";
                if (dtProjectInfo.Rows.Count > 0)
                    dr["Version"] = dtProjectInfo.Rows[0]["Version"].ToString();
                // Date is the local time at which this row is built, formatted by the current
                // culture.
                dr["Date"] = DateTime.Now.ToString();
                
                // The filter string is built from the integer LineItemID, for example "LineItemID
                // = 7", so every revision row of this line item is matched.
                DataRow[] rowItems = dtItemInfo.Select("LineItemID = " + Convert.ToInt32(dtServiceCond.Rows[iRow]["LineItemID"]).ToString());
                
                // At most six revisions are copied, into the suffixed columns Revision0 to
                // Revision5 and the matching date and user columns. Any revision rows past the
                // sixth are ignored.
                for (int j = 0; j < rowItems.Length && j < 6; j++)
                {
                    // The printed revision number is the loop index, starting at 0, not a value
                    // from the revision row.
                    dr["Revision" + j.ToString()] = j;
                    // DateTime.Parse reads the stored date using the current culture and throws on
                    // an empty or unreadable value. That drops the whole row through the catch.
                    DateTime dt = DateTime.Parse(rowItems[j]["RevisionDate"].ToString());
                    // The date is shortened to day, month and two-digit year separated by dots.
                    dr["RevisionDate" + j.ToString()] = dt.ToString("dd.MM.yy");
                    // Every revision column gets the same project user name from row 0 of
                    // dtProjectInfo, not a per-revision value.
                    if (dtProjectInfo.Rows.Count > 0)
                        dr["UP_UserName" + j.ToString()] = dtProjectInfo.Rows[0]["UP_UserName"].ToString();
                }
                // The row is appended only here, after all the assignments above have run. An
                // exception anywhere earlier leaves dtEvdaRo unchanged.
                dtEvdaRo.Rows.Add(dr);

            }
            catch (Exception ex)
            {
                // The error is reported only through the message box. The method returns normally,
                // so a caller that loops over line items goes on to the next index with one row
                // fewer.
                frmMsgBox.Show(ex.Message + " frmSpecSheet : UpdateSpecSheetDataTable", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

    }
}
