/*
 * Builds one row of the spec-sheet DataTable for the line item at position iRow, copying values
 * from several form-level tables and turning them into display text. The same iRow indexes
 * dtSelection, dtServiceCond, dtLineIndex, dtActuator, dtMaterial and dtAccessories, so those
 * tables must hold the same line item at the same position. dtProjectInfo and dtVarsion supply
 * shared first-row data, while dtItemFactoryNotes and dtItemInfo are filtered by LineItemID.
 * Numbers are rounded to text, stored IDs become text through GetAttributeValue, and the fluid
 * type and BrandID decide which captions and values fill shared columns. Many columns are written
 * more than once, so the order of the blocks decides the final text. The row is built in the form
 * field dr and appended only at the very end; any exception skips the append and is reported in a
 * message box.
 */
#region Using Directives
using System;
using System.Data;
using System.IO;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
#endregion

namespace MelvaRo.Forms
{
    public partial class frmSpecSheet : System.Windows.Forms.Form
    {

        /// <summary>
        /// dtSpecSheet supplies the schema through NewRow and receives the finished row. It must
        /// already contain every column name assigned here, because assigning to an unknown column
        /// name on a DataRow throws ArgumentException, which ends this call without adding
        /// anything.
        /// </summary>
        private void UpdateSpecSheetDataTable(ref System.Data.DataTable dtSpecSheet, int iRow)
        {
            try
            {
                // Holds the actuator's air-pressure display unit once it is set in the actuator
                // section, and is appended after each actuator pressure text from then on.
                string sUnits = string.Empty;
                // fs and br hold the brand logo read further down. Both are closed after reading
                // and then set to null.
                FileStream fs = null;
                System.IO.BinaryReader br = null;


                // dr is a form-level field, not a local, so after a failure it still refers to the
                // half-filled row. NewRow gives a row with dtSpecSheet's columns at their default
                // values that does not belong to the table until Rows.Add at the end.
                dr = dtSpecSheet.NewRow();
                //Project Info

                dr["SheetOf"] = sSheetOf.ToString();

                // Project fields come from the first row only. When dtProjectInfo is empty they
                // are skipped and keep their defaults, and the revision user names further down
                // are skipped as well.
                if (dtProjectInfo.Rows.Count > 0)
                {
                    // CustomerName is written only for a positive CustomerID, so zero or a
                    // negative ID leaves the column empty. A DBNull CustomerID makes
                    // Convert.ToInt32 throw.
                    if (Convert.ToInt32(dtProjectInfo.Rows[0]["CustomerID"]) > 0) dr["CustomerName"] = dtProjectInfo.Rows[0]["CustomerName"].ToString();
                    dr["Project"] = dtProjectInfo.Rows[0]["ProjectName"];
                    dr["CustomerRFQNo"] = dtProjectInfo.Rows[0]["CustomerRFQNo"];
                    dr["QuoteNo"] = dtProjectInfo.Rows[0]["QuotationNo"];

                }
                // From here on iRow indexes several per-item tables directly. Nothing matches them
                // by LineItemID, so a table sorted or filtered differently from the others would
                // mix data from different line items into one row.
                dr["TagNo"] = dtSelection.Rows[iRow]["TagNo"].ToString();
                // ServiceID receives the text GetAttributeValue returns for the stored ID.
                // Throughout the method a column named after an ID usually ends up holding display
                // text, not the number.
                dr["ServiceID"] = GetAttributeValue(1, "Service", "", "", "SERVICECONDITION", "Service_ref", dtSelection.Rows[iRow]["ServiceID"].ToString());
                // ApplicationID and LineItemID take free text from OtherApplicationName and
                // LineItemDescription rather than looked-up values.
                dr["ApplicationID"] = dtServiceCond.Rows[iRow]["OtherApplicationName"].ToString();
                dr["LineItemID"] = dtLineIndex.Rows[iRow]["LineItemDescription"].ToString();
                // FluidDetail is built in every branch as fluid-type text, separator, fluid-name
                // text. When IsNISTFluidChecked is true the name comes from NISTFluidList_Ref;
                // otherwise it comes from FluidName_Ref. For example, type text A and name text B
                // give "A / B", or "A - B" for two-phase.
                if (Convert.ToBoolean(dtServiceCond.Rows[iRow]["IsNISTFluidChecked"]))
                {
                    dr["FluidDetail"] = GetAttributeValue(1, "FluidType", "", "", "SERVICECONDITION", "FluidType_Ref", dtServiceCond.Rows[iRow]["FluidTypeID"].ToString());
                    dr["FluidDetail"] = dr["FluidDetail"] + " / " + GetAttributeValue(Convert.ToInt32(dtServiceCond.Rows[iRow]["LineItemID"]), "FluidName", "", "OtherFluidName", "SERVICECONDITION", "NISTFluidList_Ref", dtServiceCond.Rows[iRow]["FluidNameID"].ToString());
                }
                else
                {
                    // FluidTypeID is parsed from text and compared with the e_FluidType value.
                    // Only the two-phase case uses " - " as separator; every other type falls to
                    // the " / " branch.
                    if (Convert.ToInt32(dtServiceCond.Rows[iRow]["FluidTypeID"].ToString()) == (int)e_FluidType.TwoPhase)
                    {
                        dr["FluidDetail"] = GetAttributeValue(1, "FluidType", "", "", "SERVICECONDITION", "FluidType_Ref", dtServiceCond.Rows[iRow]["FluidTypeID"].ToString());
                        dr["FluidDetail"] = dr["FluidDetail"] + " - " + GetAttributeValue(Convert.ToInt32(dtServiceCond.Rows[iRow]["LineItemID"]), "FluidName", "", "OtherFluidName", "SERVICECONDITION", "FluidName_Ref", dtServiceCond.Rows[iRow]["FluidNameID"].ToString());

                    }
                    else
                    {
                        dr["FluidDetail"] = GetAttributeValue(1, "FluidType", "", "", "SERVICECONDITION", "FluidType_Ref", dtServiceCond.Rows[iRow]["FluidTypeID"].ToString());
                        dr["FluidDetail"] = dr["FluidDetail"] + " / " + GetAttributeValue(Convert.ToInt32(dtServiceCond.Rows[iRow]["LineItemID"]), "FluidName", "", "OtherFluidName", "SERVICECONDITION", "FluidName_Ref", dtServiceCond.Rows[iRow]["FluidNameID"].ToString());
                    }
                }
                // PulpType shows "N/A" when the pulp box is unchecked, otherwise the looked-up
                // pulp type text.
                if (Convert.ToBoolean(dtServiceCond.Rows[iRow]["IsPulpChecked"]) == false)
                {
                    dr["PulpType"] = "N/A";
                }
                else
                {
                    dr["PulpType"] = GetAttributeValue(1, "PulpType", "", "", "SERVICECONDITION", "PulpType_Ref", dtServiceCond.Rows[iRow]["PulpTypeID"].ToString());
                }

                // The five heading texts for the five scenario columns are copied as they are;
                // every per-scenario column below uses suffixes 1 to 5 in the same order.
                dr["UP_SCFirstHeading"] = dtServiceCond.Rows[iRow]["SC1"].ToString();
                dr["UP_SCSecondHeading"] = dtServiceCond.Rows[iRow]["SC2"].ToString();
                dr["UP_SCThirdHeading"] = dtServiceCond.Rows[iRow]["SC3"].ToString();
                dr["UP_SCFourthHeading"] = dtServiceCond.Rows[iRow]["SC4"].ToString();
                dr["UP_SCFifthHeading"] = dtServiceCond.Rows[iRow]["SC5"].ToString();

                // The raw unit text written here is replaced with display text for liquid and
                // two-phase and cleared for gas and steam further down; for any other type ID it
                // stays raw.
                dr["CriticalPressUnit"] = dtServiceCond.Rows[iRow]["CriticalPressureUnit"].ToString();
                // i runs from 1 to 4, so only CriticalPressSC1 to CriticalPressSC4 are checked,
                // and the first non-empty one is copied unrounded. For example, SC1 empty and SC2
                // "35" gives "35". If all four are empty, CriticalPress keeps its default.
                for (byte i = 1; i < 5; i++)
                {
                    if (dtServiceCond.Rows[iRow]["CriticalPressSC" + i] .ToString() != "")
                    {
                        dr["CriticalPress"] = dtServiceCond.Rows[iRow]["CriticalPressSC" + i].ToString();
                        break;
                    }
                }
                // Pattern for most numeric columns: an empty cell, including DBNull whose ToString
                // is empty, gives an empty string; otherwise the value is parsed, rounded and
                // written as text in the current culture. Flow rates keep 3 decimals, e.g.
                // 12.34567 becomes "12.346". Math.Round with no mode rounds exact halves to the
                // even digit.
                dr["FlowRateSC1"] = dtServiceCond.Rows[iRow]["FlowRateSC1"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["FlowRateSC1"]), 3) .ToString() : "";
                dr["FlowRateSC2"] = dtServiceCond.Rows[iRow]["FlowRateSC2"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["FlowRateSC2"]), 3).ToString() : "";
                dr["FlowRateSC3"] = dtServiceCond.Rows[iRow]["FlowRateSC3"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["FlowRateSC3"]), 3).ToString() : "";
                dr["FlowRateSC4"] = dtServiceCond.Rows[iRow]["FlowRateSC4"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["FlowRateSC4"]), 3).ToString() : "";
                dr["FlowRateSC5"] = dtServiceCond.Rows[iRow]["FlowRateSC5"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["FlowRateSC5"]), 3).ToString() : "";

                // Inlet and outlet pressures keep 4 decimals, one more than most columns, e.g.
                // 1.234567 becomes "1.2346".
                dr["InletPressSC1"] = dtServiceCond.Rows[iRow]["InletPressSC1"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["InletPressSC1"]), 4).ToString() : "";
                dr["InletPressSC2"] = dtServiceCond.Rows[iRow]["InletPressSC2"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["InletPressSC2"]), 4).ToString() : "";
                dr["InletPressSC3"] = dtServiceCond.Rows[iRow]["InletPressSC3"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["InletPressSC3"]), 4).ToString() : "";
                dr["InletPressSC4"] = dtServiceCond.Rows[iRow]["InletPressSC4"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["InletPressSC4"]), 4).ToString() : "";
                dr["InletPressSC5"] = dtServiceCond.Rows[iRow]["InletPressSC5"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["InletPressSC5"]), 4).ToString() : "";

                dr["OutletPressSC1"] = dtServiceCond.Rows[iRow]["OutletPressSC1"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["OutletPressSC1"]), 4).ToString() : "";
                dr["OutletPressSC2"] = dtServiceCond.Rows[iRow]["OutletPressSC2"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["OutletPressSC2"]), 4).ToString() : "";
                dr["OutletPressSC3"] = dtServiceCond.Rows[iRow]["OutletPressSC3"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["OutletPressSC3"]), 4).ToString() : "";
                dr["OutletPressSC4"] = dtServiceCond.Rows[iRow]["OutletPressSC4"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["OutletPressSC4"]), 4).ToString() : "";
                dr["OutletPressSC5"] = dtServiceCond.Rows[iRow]["OutletPressSC5"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["OutletPressSC5"]), 4).ToString() : "";

                // Temperatures keep 3 decimals. Their unit text is set later from TempUOM.
                dr["TempSC1"] = dtServiceCond.Rows[iRow]["TempSC1"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["TempSC1"]), 3).ToString() : "";
                dr["TempSC2"] = dtServiceCond.Rows[iRow]["TempSC2"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["TempSC2"]), 3).ToString() : "";
                dr["TempSC3"] = dtServiceCond.Rows[iRow]["TempSC3"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["TempSC3"]), 3).ToString() : "";
                dr["TempSC4"] = dtServiceCond.Rows[iRow]["TempSC4"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["TempSC4"]), 3).ToString() : "";
                dr["TempSC5"] = dtServiceCond.Rows[iRow]["TempSC5"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["TempSC5"]), 3).ToString() : "";

                // When IsCvKv is true the five flow coefficients are shown as stored, rounded to 3
                // decimals. When it is false each is multiplied by 0.865 before rounding, e.g. 100
                // becomes "86.5". The IsCvKv caption written later reads "Calculated Cv" or
                // "Calculated Kv" to match.
                if (Convert.ToBoolean(dtServiceCond.Rows[iRow]["IsCvKv"]))
                {
                    dr["UnCorrectCVSC1"] = dtServiceCond.Rows[iRow]["UnCorrectCVSC1"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["UnCorrectCVSC1"]), 3).ToString() : "";
                    dr["UnCorrectCVSC2"] = dtServiceCond.Rows[iRow]["UnCorrectCVSC2"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["UnCorrectCVSC2"]), 3).ToString() : "";
                    dr["UnCorrectCVSC3"] = dtServiceCond.Rows[iRow]["UnCorrectCVSC3"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["UnCorrectCVSC3"]), 3).ToString() : "";
                    dr["UnCorrectCVSC4"] = dtServiceCond.Rows[iRow]["UnCorrectCVSC4"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["UnCorrectCVSC4"]), 3).ToString() : "";
                    dr["UnCorrectCVSC5"] = dtServiceCond.Rows[iRow]["UnCorrectCVSC5"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["UnCorrectCVSC5"]), 3).ToString() : "";

                }
                else
                {
                    dr["UnCorrectCVSC1"] = dtServiceCond.Rows[iRow]["UnCorrectCVSC1"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["UnCorrectCVSC1"]) * 0.865, 3).ToString() : "";
                    dr["UnCorrectCVSC2"] = dtServiceCond.Rows[iRow]["UnCorrectCVSC2"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["UnCorrectCVSC2"]) * 0.865, 3).ToString() : "";
                    dr["UnCorrectCVSC3"] = dtServiceCond.Rows[iRow]["UnCorrectCVSC3"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["UnCorrectCVSC3"]) * 0.865, 3).ToString() : "";
                    dr["UnCorrectCVSC4"] = dtServiceCond.Rows[iRow]["UnCorrectCVSC4"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["UnCorrectCVSC4"]) * 0.865, 3).ToString() : "";
                    dr["UnCorrectCVSC5"] = dtServiceCond.Rows[iRow]["UnCorrectCVSC5"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["UnCorrectCVSC5"]) * 0.865, 3).ToString() : "";
                }
                // Travel values keep 3 decimals. Their unit becomes "%" or "Deg" later, depending
                // on IsOpeningPercent.
                dr["TravelSC1"] = dtServiceCond.Rows[iRow]["TravelSC1"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["TravelSC1"]), 3).ToString() : "";
                dr["TravelSC2"] = dtServiceCond.Rows[iRow]["TravelSC2"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["TravelSC2"]), 3).ToString() : "";
                dr["TravelSC3"] = dtServiceCond.Rows[iRow]["TravelSC3"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["TravelSC3"]), 3).ToString() : "";
                dr["TravelSC4"] = dtServiceCond.Rows[iRow]["TravelSC4"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["TravelSC4"]), 3).ToString() : "";
                dr["TravelSC5"] = dtServiceCond.Rows[iRow]["TravelSC5"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["TravelSC5"]), 3).ToString() : "";

                // Pressure drops keep 4 decimals. The choked-flow test further down compares the
                // raw source cells, not these rounded strings.
                dr["PressDropSC1"] = dtServiceCond.Rows[iRow]["PressDropSC1"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["PressDropSC1"]), 4).ToString() : "";
                dr["PressDropSC2"] = dtServiceCond.Rows[iRow]["PressDropSC2"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["PressDropSC2"]), 4).ToString() : "";
                dr["PressDropSC3"] = dtServiceCond.Rows[iRow]["PressDropSC3"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["PressDropSC3"]), 4).ToString() : "";
                dr["PressDropSC4"] = dtServiceCond.Rows[iRow]["PressDropSC4"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["PressDropSC4"]), 4).ToString() : "";
                dr["PressDropSC5"] = dtServiceCond.Rows[iRow]["PressDropSC5"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["PressDropSC5"]), 4).ToString() : "";

                // Choke drop values keep 3 decimals. The raw values are also compared against the
                // pressure drops when flow warnings are refined.
                dr["ChokeDrop1"] = dtServiceCond.Rows[iRow]["ChokeDrop1"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["ChokeDrop1"]), 3).ToString() : "";
                dr["ChokeDrop2"] = dtServiceCond.Rows[iRow]["ChokeDrop2"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["ChokeDrop2"]), 3).ToString() : "";
                dr["ChokeDrop3"] = dtServiceCond.Rows[iRow]["ChokeDrop3"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["ChokeDrop3"]), 3).ToString() : "";
                dr["ChokeDrop4"] = dtServiceCond.Rows[iRow]["ChokeDrop4"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["ChokeDrop4"]), 3).ToString() : "";
                dr["ChokeDrop5"] = dtServiceCond.Rows[iRow]["ChokeDrop5"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["ChokeDrop5"]), 3).ToString() : "";

                // Noise values are copied as text with no empty check and no rounding.
                dr["SPLNoiseSC1"] = dtServiceCond.Rows[iRow]["SPLNoiseSC1"].ToString();
                dr["SPLNoiseSC2"] = dtServiceCond.Rows[iRow]["SPLNoiseSC2"].ToString();
                dr["SPLNoiseSC3"] = dtServiceCond.Rows[iRow]["SPLNoiseSC3"].ToString();
                dr["SPLNoiseSC4"] = dtServiceCond.Rows[iRow]["SPLNoiseSC4"].ToString();
                dr["SPLNoiseSC5"] = dtServiceCond.Rows[iRow]["SPLNoiseSC5"].ToString();

                // Inlet velocity is always blank for all five scenarios, whatever the fluid type.
                dr["InletVelocity1"] = string.Empty;
                dr["InletVelocity2"] = string.Empty;
                dr["InletVelocity3"] = string.Empty;
                dr["InletVelocity4"] = string.Empty;
                dr["InletVelocity5"] = string.Empty;

                // First pass over warnings 1 to 4; there is no fifth warning column. A Warnings
                // text containing "Cavitation" gives "Cavitation", otherwise one containing
                // "Flashing" gives "Flashing", otherwise empty. Cavitation wins when both appear,
                // and the substring match is case-sensitive.
                dr["FlowWarning1"] = dtServiceCond.Rows[iRow]["Warnings1"].ToString().Contains("Cavitation") ? "Cavitation" : dtServiceCond.Rows[iRow]["Warnings1"].ToString().Contains("Flashing") ? "Flashing" : "";
                dr["FlowWarning2"] = dtServiceCond.Rows[iRow]["Warnings2"].ToString().Contains("Cavitation") ? "Cavitation" : dtServiceCond.Rows[iRow]["Warnings2"].ToString().Contains("Flashing") ? "Flashing" : "";
                dr["FlowWarning3"] = dtServiceCond.Rows[iRow]["Warnings3"].ToString().Contains("Cavitation") ? "Cavitation": dtServiceCond.Rows[iRow]["Warnings3"].ToString().Contains("Flashing") ? "Flashing" : "";
                dr["FlowWarning4"] = dtServiceCond.Rows[iRow]["Warnings4"].ToString().Contains("Cavitation") ? "Cavitation" : dtServiceCond.Rows[iRow]["Warnings4"].ToString().Contains("Flashing") ? "Flashing" : "";

                // Second pass refines warning 1 and overrides the first pass. "Choke
                // Flow,Cavitation" gives "Cav./Choked flow", and "Choke Flow,Flashing" gives
                // "Flash./Choked flow". Otherwise, when ChokeDrop1 and PressDropSC1 are both
                // non-null and the choke drop is below the pressure drop, the label becomes
                // "Choked flow". For example, 3.2 against 4.0 turns an earlier "Cavitation" into
                // "Choked flow".
                if (dtServiceCond.Rows[iRow]["Warnings1"].ToString().Contains("Choke Flow,Cavitation"))
                {
                    dr["FlowWarning1"] = dtServiceCond.Rows[iRow]["Warnings1"].ToString().Contains("Choke Flow,Cavitation") ? "Cav./Choked flow" : dtServiceCond.Rows[iRow]["Warnings1"].ToString().Contains("Flashing") ? "Flashing" : "";
                }
                else if (dtServiceCond.Rows[iRow]["Warnings1"].ToString().Contains("Choke Flow,Flashing"))
                {
                    dr["FlowWarning1"] = dtServiceCond.Rows[iRow]["Warnings1"].ToString().Contains("Choke Flow,Flashing") ? "Flash./Choked flow" : dtServiceCond.Rows[iRow]["Warnings1"].ToString().Contains("Flashing")  ? "Flashing" : "";
                }
                else if (dtServiceCond.Rows[iRow]["Chokedrop1"]!=DBNull.Value 
                         && dtServiceCond.Rows[iRow]["Pressdropsc1"]!=DBNull.Value  
                         && Convert.ToDouble(dtServiceCond.Rows[iRow]["Chokedrop1"]) < Convert.ToDouble(dtServiceCond.Rows[iRow]["Pressdropsc1"]))
                         { 
                    dr["FlowWarning1"] = dtServiceCond.Rows[iRow]["Warnings1"].ToString().Contains("") ? "Choked flow" : dtServiceCond.Rows[iRow]["Warnings1"].ToString().Contains("Flashing") ? "Flashing" : ""; 
                }
                
                // The next three blocks repeat the same refinement for scenarios 2, 3 and 4 with
                // their own columns. The column names differ in case from those used elsewhere,
                // and DataRow lookup by name falls back to a case-insensitive match when there is
                // no exact one.
                if (dtServiceCond.Rows[iRow]["Warnings2"].ToString().Contains("Choke Flow,Cavitation"))
                {
                    dr["FlowWarning2"] = dtServiceCond.Rows[iRow]["Warnings2"].ToString().Contains("Choke Flow,Cavitation") ? "Cav./Choked flow" : dtServiceCond.Rows[iRow]["Warnings2"].ToString().Contains("Flashing") ? "Flashing" : "";
                }
                else if (dtServiceCond.Rows[iRow]["Warnings2"].ToString().Contains("Choke Flow,Flashing"))
                {
                    dr["FlowWarning2"] = dtServiceCond.Rows[iRow]["Warnings2"].ToString().Contains("Choke Flow,Flashing") ? "Flash./Choked flow" : dtServiceCond.Rows[iRow]["Warnings2"].ToString().Contains("Flashing") ? "Flashing" : "";
                }
                else if (dtServiceCond.Rows[iRow]["Chokedrop2"]!=DBNull.Value 
                         && dtServiceCond.Rows[iRow]["Pressdropsc2"]!=DBNull.Value 
                         && Convert.ToDouble(dtServiceCond.Rows[iRow]["Chokedrop2"]) < Convert.ToDouble(dtServiceCond.Rows[iRow]["Pressdropsc2"]))
                {
                    dr["FlowWarning2"] = dtServiceCond.Rows[iRow]["Warnings2"].ToString().Contains("") ? "Choked flow" : dtServiceCond.Rows[iRow]["Warnings2"].ToString().Contains("Flashing")  ? "Flashing" : "";
                }

                if (dtServiceCond.Rows[iRow]["Warnings3"].ToString().Contains("Choke Flow,Cavitation"))
                {
                    dr["FlowWarning3"] = dtServiceCond.Rows[iRow]["Warnings3"].ToString().Contains("Choke Flow,Cavitation") ? "Cav./Choked flow" : dtServiceCond.Rows[iRow]["Warnings3"].ToString().Contains("Flashing")  ? "Flashing" : "";
                }
                else if (dtServiceCond.Rows[iRow]["Warnings3"].ToString().Contains("Choke Flow,Flashing"))
                {
                    dr["FlowWarning3"] = dtServiceCond.Rows[iRow]["Warnings3"].ToString().Contains("Choke Flow,Flashing") ? "Flash./Choked flow" : dtServiceCond.Rows[iRow]["Warnings3"].ToString().Contains("Flashing") ? "Flashing" : "";
                }
                else if (dtServiceCond.Rows[iRow]["Chokedrop3"]!=DBNull.Value 
                        && dtServiceCond.Rows[iRow]["Pressdropsc3"]!=DBNull.Value  
                        && Convert.ToDouble(dtServiceCond.Rows[iRow]["Chokedrop3"]) < Convert.ToDouble(dtServiceCond.Rows[iRow]["Pressdropsc3"]))
                {
                    dr["FlowWarning3"] = dtServiceCond.Rows[iRow]["Warnings3"].ToString().Contains("") ? "Choked flow" : dtServiceCond.Rows[iRow]["Warnings3"].ToString().Contains("Flashing") ? "Flashing" : "";
                }

                if (dtServiceCond.Rows[iRow]["Warnings4"].ToString().Contains("Choke Flow,Cavitation"))
                {
                    dr["FlowWarning4"] = dtServiceCond.Rows[iRow]["Warnings4"].ToString().Contains("Choke Flow,Cavitation") ? "Cav./Choked flow" : dtServiceCond.Rows[iRow]["Warnings4"].ToString().Contains("Flashing") ? "Flashing" : "";
                }
                else if (dtServiceCond.Rows[iRow]["Warnings4"].ToString().Contains("Choke Flow,Flashing"))
                {
                    dr["FlowWarning4"] = dtServiceCond.Rows[iRow]["Warnings4"].ToString().Contains("Choke Flow,Flashing") ? "Flash./Choked flow" : dtServiceCond.Rows[iRow]["Warnings4"].ToString().Contains("Flashing") ? "Flashing" : "";
                }
                else if (dtServiceCond.Rows[iRow]["Chokedrop4"]!=DBNull.Value 
                        && dtServiceCond.Rows[iRow]["Pressdropsc4"]!=DBNull.Value  
                        && Convert.ToDouble(dtServiceCond.Rows[iRow]["Chokedrop4"]) < Convert.ToDouble(dtServiceCond.Rows[iRow]["Pressdropsc4"]))
                {
                    dr["FlowWarning4"] = dtServiceCond.Rows[iRow]["Warnings4"].ToString().Contains("") ? "Choked flow" : dtServiceCond.Rows[iRow]["Warnings4"].ToString().Contains("Flashing") ? "Flashing" : "";
                }
                // Shut-off and design pressures keep 3 decimals; their units come from PressUOM
                // and DesignPressureUOM respectively.
                dr["ShutOffPress"] = dtServiceCond.Rows[iRow]["ShutOffPress"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["ShutOffPress"]), 3).ToString() : "";
                dr["DesignPress"] = dtServiceCond.Rows[iRow]["DesignPress"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["DesignPress"]), 3).ToString() : "";

                // MaxDesignTemp holds "min / max", both rounded to 3 decimals, and is written only
                // when both are present. For example, -20.5 and 150.12345 give "-20.5 / 150.123".
                // If either is empty the column keeps its default. The minimum is read from the
                // column spelled MinDesgnTemp.
                if(dtServiceCond.Rows[iRow]["MinDesgnTemp"].ToString () !=""&& dtServiceCond.Rows[iRow]["MaxDesignTemp"].ToString () !="")
                dr["MaxDesignTemp"] = Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["MinDesgnTemp"]), 3).ToString() + " / " + Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["MaxDesignTemp"]), 3).ToString();


                // The caption follows the same IsCvKv flag that chose whether the coefficients
                // above were scaled by 0.865.
                if (Convert.ToBoolean(dtServiceCond.Rows[iRow]["IsCvKv"]))
                {
                    dr["IsCvKv"] = "Calculated Cv";
                }
                else
                {
                    dr["IsCvKv"] = "Calculated Kv";
                }

                
                // Liquid and two-phase share this branch. Gas, steam and any other FluidTypeID go
                // to the else branch, so an unknown type gets gas-style captions.
                // GetDisplayUnitValue is called with a unit category, here "Pressure".
                if (Convert.ToInt32(dtServiceCond.Rows[iRow]["FluidTypeID"].ToString()) == (int)e_FluidType.Liquid || Convert.ToInt32(dtServiceCond.Rows[iRow]["FluidTypeID"].ToString()) == (int)e_FluidType.TwoPhase)
                {
                    dr["CriticalPressUnit"] = GetDisplayUnitValue(dtServiceCond.Rows[iRow]["CriticalPressureUnit"].ToString(), "Pressure");
                    dr["Caption"] = "Critical Press. Pc";
                    dr["Col1"] = "Flow Rate (Liquid)";
                    dr["Col2"] = "Sp. Gravity";
                    dr["Col3"] = "Viscosity";
                    dr["VelMach"] = "Outlet Pipe Velocity";
                    dr["CaptionInlVelocity"] = "Inlet Velocity";
                    dr["VelMachWarning"] = "Velocity Warning";
                    // Two-phase swaps the Col2 and Col3 captions for molecular weight and specific
                    // heat ratio. The same swap is repeated inside the two-phase block further
                    // down together with the matching values.
                    if (Convert.ToInt32(dtServiceCond.Rows[iRow]["FluidTypeID"].ToString()) == (int)e_FluidType.TwoPhase)
                    {
                        dr["Col2"] = "Mol. Wt.";
                        dr["Col3"] = "Specific Heat Ratio";

                    }
                    // SpGrMolWet and VisSHR are shared columns whose meaning follows the Col2 and
                    // Col3 captions. For liquid they carry specific gravity from the LiquidGF
                    // columns and viscosity, while two-phase and gas overwrite them later.
                    dr["SpGrMolWetSC1"] = dtServiceCond.Rows[iRow]["LiquidGFSC1"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["LiquidGFSC1"]), 3).ToString() : "";
                    dr["SpGrMolWetSC2"] = dtServiceCond.Rows[iRow]["LiquidGFSC2"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["LiquidGFSC2"]), 3).ToString() : "";
                    dr["SpGrMolWetSC3"] = dtServiceCond.Rows[iRow]["LiquidGFSC3"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["LiquidGFSC3"]), 3).ToString() : "";
                    dr["SpGrMolWetSC4"] = dtServiceCond.Rows[iRow]["LiquidGFSC4"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["LiquidGFSC4"]), 3).ToString() : "";
                    dr["SpGrMolWetSC5"] = dtServiceCond.Rows[iRow]["LiquidGFSC5"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["LiquidGFSC5"]), 3).ToString() : "";

                    dr["VisSHRSC1"] = dtServiceCond.Rows[iRow]["ViscositySC1"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["ViscositySC1"]), 3).ToString() : "";
                    dr["VisSHRSC2"] = dtServiceCond.Rows[iRow]["ViscositySC2"].ToString()!= "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["ViscositySC2"]), 3).ToString() : "";
                    dr["VisSHRSC3"] = dtServiceCond.Rows[iRow]["ViscositySC3"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["ViscositySC3"]), 3).ToString() : "";
                    dr["VisSHRSC4"] = dtServiceCond.Rows[iRow]["ViscositySC4"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["ViscositySC4"]), 3).ToString() : "";
                    dr["VisSHRSC5"] = dtServiceCond.Rows[iRow]["ViscositySC5"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["ViscositySC5"]), 3).ToString() : "";

                    if (dtServiceCond.Rows[iRow]["OutletVelocitySC1"].ToString() == "") dr["OutletVelocitySC1"] = string.Empty; else dr["OutletVelocitySC1"] = dtServiceCond.Rows[iRow]["OutletVelocitySC1"].ToString() != "XX"? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["OutletVelocitySC1"]), 3).ToString(): "XX";
                    if (dtServiceCond.Rows[iRow]["OutletVelocitySC2"].ToString() == "") dr["OutletVelocitySC2"] = string.Empty; else dr["OutletVelocitySC2"] = dtServiceCond.Rows[iRow]["OutletVelocitySC2"].ToString() != "XX" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["OutletVelocitySC2"]), 3).ToString() : "XX";
                    if (dtServiceCond.Rows[iRow]["OutletVelocitySC3"].ToString() == "") dr["OutletVelocitySC3"] = string.Empty; else dr["OutletVelocitySC3"] = dtServiceCond.Rows[iRow]["OutletVelocitySC3"].ToString() != "XX" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["OutletVelocitySC3"]), 3).ToString() : "XX";
                    if (dtServiceCond.Rows[iRow]["OutletVelocitySC4"].ToString() == "") dr["OutletVelocitySC4"] = string.Empty; else dr["OutletVelocitySC4"] = dtServiceCond.Rows[iRow]["OutletVelocitySC4"].ToString() != "XX" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["OutletVelocitySC4"]), 3).ToString() : "XX";
                    if (dtServiceCond.Rows[iRow]["OutletVelocitySC5"].ToString() == "") dr["OutletVelocitySC5"] = string.Empty; else dr["OutletVelocitySC5"] = dtServiceCond.Rows[iRow]["OutletVelocitySC5"].ToString() != "XX" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["OutletVelocitySC5"]), 3).ToString() : "XX";

                    // The velocity flag is set only for scenarios 1 to 4, from a case-sensitive
                    // "High Velocity" match in each warning text.
                    dr["VelocityWarning1"] = (dtServiceCond.Rows[iRow]["Warnings1"].ToString().Contains("High Velocity")) ? "High Velocity" : "";
                    dr["VelocityWarning2"] = (dtServiceCond.Rows[iRow]["Warnings2"].ToString().Contains("High Velocity")) ? "High Velocity" : "";
                    dr["VelocityWarning3"] = (dtServiceCond.Rows[iRow]["Warnings3"].ToString().Contains("High Velocity")) ? "High Velocity" : "";
                    dr["VelocityWarning4"] = (dtServiceCond.Rows[iRow]["Warnings4"].ToString().Contains("High Velocity")) ? "High Velocity" : "";

                    // Vapour pressure keeps 3 decimals for liquid and two-phase. In the gas branch
                    // the same columns carry compressibility factors instead.
                    dr["VapourPressSC1"] = dtServiceCond.Rows[iRow]["VapourPressSC1"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["VapourPressSC1"]), 3).ToString() : "";
                    dr["VapourPressSC2"] = dtServiceCond.Rows[iRow]["VapourPressSC2"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["VapourPressSC2"]), 3).ToString() : "";
                    dr["VapourPressSC3"] = dtServiceCond.Rows[iRow]["VapourPressSC3"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["VapourPressSC3"]), 3).ToString() : "";
                    dr["VapourPressSC4"] = dtServiceCond.Rows[iRow]["VapourPressSC4"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["VapourPressSC4"]), 3).ToString() : "";
                    dr["VapourPressSC5"] = dtServiceCond.Rows[iRow]["VapourPressSC5"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["VapourPressSC5"]), 3).ToString() : "";

                    // Two-phase overrides the liquid values just written. SpGrMolWet takes the
                    // molecular weights as raw text without rounding, and VisSHR takes the
                    // specific heat ratios. When GasProperty is "0" or "1", the molecular weights
                    // are written again, rounded, in the unit step further down.
                    if (Convert.ToInt32(dtServiceCond.Rows[iRow]["FluidTypeID"].ToString()) == (int)e_FluidType.TwoPhase)
                    {
                        dr["Col2"] = "Mol. Wt.";
                        dr["Col3"] = "Specific Heat Ratio";
                        dr["SpGrMolWetSC1"] = dtServiceCond.Rows[iRow]["MolecularWeightSC1"].ToString();
                        dr["SpGrMolWetSC2"] = dtServiceCond.Rows[iRow]["MolecularWeightSC2"].ToString();
                        dr["SpGrMolWetSC3"] = dtServiceCond.Rows[iRow]["MolecularWeightSC3"].ToString();
                        dr["SpGrMolWetSC4"] = dtServiceCond.Rows[iRow]["MolecularWeightSC4"].ToString();
                        dr["SpGrMolWetSC5"] = dtServiceCond.Rows[iRow]["MolecularWeightSC5"].ToString();

                        dr["VisSHRSC1"] = dtServiceCond.Rows[iRow]["SpHeatRatio1"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["SpHeatRatio1"]), 3).ToString() : "";
                        dr["VisSHRSC2"] = dtServiceCond.Rows[iRow]["SpHeatRatio2"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["SpHeatRatio2"]), 3).ToString() : "";
                        dr["VisSHRSC3"] = dtServiceCond.Rows[iRow]["SpHeatRatio3"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["SpHeatRatio3"]), 3).ToString() : "";
                        dr["VisSHRSC4"] = dtServiceCond.Rows[iRow]["SpHeatRatio4"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["SpHeatRatio4"]), 3).ToString() : "";
                        dr["VisSHRSC5"] = dtServiceCond.Rows[iRow]["SpHeatRatio5"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["SpHeatRatio5"]), 3).ToString() : "";

                        // Compressibility factors go into their own two-phase columns for
                        // scenarios 1 to 4 only, so they do not displace vapour pressure, which
                        // two-phase also shows.
                        dr["TwoPhaseCompressFactor1"] = dtServiceCond.Rows[iRow]["CompressFactor1"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["CompressFactor1"]), 3).ToString() : "";
                        dr["TwoPhaseCompressFactor2"] = dtServiceCond.Rows[iRow]["CompressFactor2"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["CompressFactor2"]), 3).ToString() : "";
                        dr["TwoPhaseCompressFactor3"] = dtServiceCond.Rows[iRow]["CompressFactor3"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["CompressFactor3"]), 3).ToString() : "";
                        dr["TwoPhaseCompressFactor4"] = dtServiceCond.Rows[iRow]["CompressFactor4"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["CompressFactor4"]), 3).ToString() : "";

                        dr["VapourPressSC1"] = dtServiceCond.Rows[iRow]["VapourPressSC1"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["VapourPressSC1"]), 3).ToString() : "";
                        dr["VapourPressSC2"] = dtServiceCond.Rows[iRow]["VapourPressSC2"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["VapourPressSC2"]), 3).ToString() : "";
                        dr["VapourPressSC3"] = dtServiceCond.Rows[iRow]["VapourPressSC3"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["VapourPressSC3"]), 3).ToString() : "";
                        dr["VapourPressSC4"] = dtServiceCond.Rows[iRow]["VapourPressSC4"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["VapourPressSC4"]), 3).ToString() : "";
                        dr["VapourPressSC5"] = dtServiceCond.Rows[iRow]["VapourPressSC5"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["VapourPressSC5"]), 3).ToString() : "";

                        // The liquid specific gravity, now pushed out of SpGrMolWet, is kept in
                        // TwoPhaseLiqSpecGravity. The liquid flow rate columns take the
                        // TotalFlowRateSC values, both for scenarios 1 to 4 and rounded to 3
                        // decimals.
                        dr["TwoPhaseLiqSpecGravity1"] = dtServiceCond.Rows[iRow]["LiquidGFSC1"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["LiquidGFSC1"]), 3).ToString() : "";
                        dr["TwoPhaseLiqSpecGravity2"] = dtServiceCond.Rows[iRow]["LiquidGFSC2"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["LiquidGFSC2"]), 3).ToString() : "";
                        dr["TwoPhaseLiqSpecGravity3"] = dtServiceCond.Rows[iRow]["LiquidGFSC3"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["LiquidGFSC3"]), 3).ToString() : "";
                        dr["TwoPhaseLiqSpecGravity4"] = dtServiceCond.Rows[iRow]["LiquidGFSC4"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["LiquidGFSC4"]), 3).ToString() : "";
                        dr["TwoPhaseLiqFlowRate1"] = dtServiceCond.Rows[iRow]["TotalFlowRateSC1"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["TotalFlowRateSC1"]), 3).ToString() : "";
                        dr["TwoPhaseLiqFlowRate2"] = dtServiceCond.Rows[iRow]["TotalFlowRateSC2"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["TotalFlowRateSC2"]), 3).ToString() : "";
                        dr["TwoPhaseLiqFlowRate3"] = dtServiceCond.Rows[iRow]["TotalFlowRateSC3"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["TotalFlowRateSC3"]), 3).ToString() : "";
                        dr["TwoPhaseLiqFlowRate4"] = dtServiceCond.Rows[iRow]["TotalFlowRateSC4"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["TotalFlowRateSC4"]), 3).ToString() : "";
                        // The total flow unit is written only when TotalFlowRateUOM has text.
                        // FlowRateUom set here is written again in the unit step with the same
                        // "GasFlow" category, so two-phase ends with the gas-flow display text
                        // either way.
                        if (!string.IsNullOrEmpty(dtServiceCond.Rows[iRow]["TotalFlowRateUOM"].ToString()))
                        {
                            dr["TwoPhaseLiqFlowRateUnit"] = dtServiceCond.Rows[iRow]["TotalFlowRateUOM"].ToString();
                            dr["FlowRateUom"] = GetDisplayUnitValue(dtServiceCond.Rows[iRow]["FlowRateUom"].ToString(), "GasFlow"); 
                        }
                    }
                }
                else
                {  
                    // Captions for gas, steam and any other type. CaptionInlVelocity is a single
                    // space rather than empty, and VelMach relabels the outlet velocity columns as
                    // Mach numbers.
                    dr["Col1"] = "Flow Rate (Gas / Vapour)";
                    dr["Col2"] = "Mol. Wt."; 
                    dr["Col3"] = "Specific Heat Ratio";
                    dr["VelMach"] = "Mach Number";
                    dr["VelMachWarning"] = "Mach Warning";
                    dr["CaptionInlVelocity"] = " ";

                    // Runs only when CriticalPressure has a value. Each scenario with a molecular
                    // weight gets CriticalPressure rounded to 3 decimals in SpGrMolWet. For gas,
                    // the GasProperty step just below rewrites scenarios 1 to 4; steam keeps these
                    // values.
                    if(dtServiceCond.Rows[iRow]["CriticalPressure"].ToString() !="")
                    {

                        dr["SpGrMolWetSC1"] = dtServiceCond.Rows[iRow]["MolecularWeightSC1"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["CriticalPressure"]), 3).ToString() : "";
                    dr["SpGrMolWetSC2"] = dtServiceCond.Rows[iRow]["MolecularWeightSC2"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["CriticalPressure"]), 3).ToString() : "";
                    dr["SpGrMolWetSC3"] = dtServiceCond.Rows[iRow]["MolecularWeightSC3"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["CriticalPressure"]), 3).ToString() : "";
                    dr["SpGrMolWetSC4"] = dtServiceCond.Rows[iRow]["MolecularWeightSC4"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["CriticalPressure"]), 3).ToString() : "";
                    dr["SpGrMolWetSC5"] = dtServiceCond.Rows[iRow]["MolecularWeightSC5"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["CriticalPressure"]), 3).ToString() : "";
                    
                    }
                    // Specific heat ratios for all five scenarios, rounded to 3 decimals, under
                    // the "Specific Heat Ratio" caption.
                    dr["VisSHRSC1"] = dtServiceCond.Rows[iRow]["SpHeatRatio1"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["SpHeatRatio1"]), 3).ToString() : "";
                    dr["VisSHRSC2"] = dtServiceCond.Rows[iRow]["SpHeatRatio2"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["SpHeatRatio2"]), 3).ToString() : "";
                    dr["VisSHRSC3"] = dtServiceCond.Rows[iRow]["SpHeatRatio3"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["SpHeatRatio3"]), 3).ToString() : "";
                    dr["VisSHRSC4"] = dtServiceCond.Rows[iRow]["SpHeatRatio4"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["SpHeatRatio4"]), 3).ToString() : "";
                    dr["VisSHRSC5"] = dtServiceCond.Rows[iRow]["SpHeatRatio5"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["SpHeatRatio5"]), 3).ToString() : "";

                    // The OutletVelocity columns hold Mach numbers here, rounded to 3 decimals,
                    // and "XX" is not handled as it is for liquids.
                    dr["OutletVelocitySC1"] = dtServiceCond.Rows[iRow]["Mach1"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["Mach1"]), 3).ToString() : "";
                    dr["OutletVelocitySC2"] = dtServiceCond.Rows[iRow]["Mach2"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["Mach2"]), 3).ToString() : "";
                    dr["OutletVelocitySC3"] =  dtServiceCond.Rows[iRow]["Mach3"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["Mach3"]), 3).ToString() : "";
                    dr["OutletVelocitySC4"] = dtServiceCond.Rows[iRow]["Mach4"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["Mach4"]), 3).ToString() : "";
                    dr["OutletVelocitySC5"] = dtServiceCond.Rows[iRow]["Mach5"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["Mach5"]), 3).ToString() : "";

                    // A Mach number above 0.33 flags "High Mach No." for scenarios 1 to 4. For
                    // example, 0.35 is flagged but 0.33 itself is not. An empty Mach value leaves
                    // the warning unset.
                    if (dtServiceCond.Rows[iRow]["Mach1"].ToString() != "") dr["VelocityWarning1"] = Convert.ToDouble(dtServiceCond.Rows[iRow]["Mach1"])>0.33 ? "High Mach No." : "";
                    if (dtServiceCond.Rows[iRow]["Mach2"].ToString() != "") dr["VelocityWarning2"] = Convert.ToDouble(dtServiceCond.Rows[iRow]["Mach2"])>0.33 ? "High Mach No." : "";
                    if (dtServiceCond.Rows[iRow]["Mach3"].ToString() != "") dr["VelocityWarning3"] = Convert.ToDouble(dtServiceCond.Rows[iRow]["Mach3"])>0.33 ? "High Mach No." : "";
                    if (dtServiceCond.Rows[iRow]["Mach4"].ToString() != "") dr["VelocityWarning4"] = Convert.ToDouble(dtServiceCond.Rows[iRow]["Mach4"])>0.33 ? "High Mach No." : "";

                    // The VapourPress columns carry compressibility factors for scenarios 1 to 4.
                    // The matching caption "Compressibility Factor, Z" is set in the unit step for
                    // gas and steam.
                    dr["VapourPressSC1"] = dtServiceCond.Rows[iRow]["CompressFactor1"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["CompressFactor1"]), 3).ToString() : "";
                    dr["VapourPressSC2"] = dtServiceCond.Rows[iRow]["CompressFactor2"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["CompressFactor2"]), 3).ToString() : "";
                    dr["VapourPressSC3"] = dtServiceCond.Rows[iRow]["CompressFactor3"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["CompressFactor3"]), 3).ToString() : "";
                    dr["VapourPressSC4"] = dtServiceCond.Rows[iRow]["CompressFactor4"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["CompressFactor4"]), 3).ToString() : "";

                    // Gas only: the critical pressure unit is cleared, and GasProperty decides
                    // what the molecular-weight columns mean. "0" means molecular weight with unit
                    // "M", "1" means specific gravity with no unit, and anything else means
                    // density. All three read the MolecularWeightSC columns for scenarios 1 to 4,
                    // rounded to 3 decimals.
                    if (Convert.ToInt32(dtServiceCond.Rows[iRow]["FluidTypeID"].ToString()) == (int)e_FluidType.Gas)
                    {
                        dr["CriticalPressUnit"] = "";
                        if (dtServiceCond.Rows[iRow]["GasProperty"].ToString() == "0")
                        {
                            dr["Col2"] = "Mol. Wt.";
                            dr["MolWtUOM"] = "M";
                            dr["SpGrMolWetSC1"] = dtServiceCond.Rows[iRow]["MolecularWeightSC1"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["MolecularWeightSC1"]), 3).ToString() : "";
                            dr["SpGrMolWetSC2"] = dtServiceCond.Rows[iRow]["MolecularWeightSC2"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["MolecularWeightSC2"]), 3).ToString() : "";
                            dr["SpGrMolWetSC3"] = dtServiceCond.Rows[iRow]["MolecularWeightSC3"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["MolecularWeightSC3"]), 3).ToString() : "";
                            dr["SpGrMolWetSC4"] = dtServiceCond.Rows[iRow]["MolecularWeightSC4"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["MolecularWeightSC4"]), 3).ToString() : "";
                        }
                        else if (dtServiceCond.Rows[iRow]["GasProperty"].ToString() == "1")
                        {
                            // GasProperty "1" keeps the same source columns but relabels them as
                            // specific gravity and clears the unit text.
                            dr["Col2"] = "Specific Gravity";
                            dr["MolWtUOM"] = "";
                            dr["SpGrMolWetSC1"] = dtServiceCond.Rows[iRow]["MolecularWeightSC1"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["MolecularWeightSC1"]), 3).ToString() : "";
                            dr["SpGrMolWetSC2"] = dtServiceCond.Rows[iRow]["MolecularWeightSC2"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["MolecularWeightSC2"]), 3).ToString() : "";
                            dr["SpGrMolWetSC3"] = dtServiceCond.Rows[iRow]["MolecularWeightSC3"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["MolecularWeightSC3"]), 3).ToString() : "";
                            dr["SpGrMolWetSC4"] = dtServiceCond.Rows[iRow]["MolecularWeightSC4"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["MolecularWeightSC4"]), 3).ToString() : "";
                        }
                        else if (Convert.ToInt32(dtServiceCond.Rows[iRow]["FluidTypeID"].ToString()) == (int)e_FluidType.Gas)
                        {
                            // The FluidTypeID test repeats the enclosing one and is true here, so
                            // this is the fallback for any other GasProperty value. densityuom
                            // containing "lb/ft3" gives that unit; any other text, including
                            // empty, gives "kg/m3".
                            dr["Col2"] = "Density";
                            dr["MolWtUOM"] = dtServiceCond.Rows[iRow]["densityuom"].ToString().Contains("lb/ft3") ? "lb/ft3" : "kg/m3";
                            dr["SpGrMolWetSC1"] = dtServiceCond.Rows[iRow]["MolecularWeightSC1"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["MolecularWeightSC1"]), 3).ToString() : "";
                            dr["SpGrMolWetSC2"] = dtServiceCond.Rows[iRow]["MolecularWeightSC2"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["MolecularWeightSC2"]), 3).ToString() : "";
                            dr["SpGrMolWetSC3"] = dtServiceCond.Rows[iRow]["MolecularWeightSC3"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["MolecularWeightSC3"]), 3).ToString() : "";
                            dr["SpGrMolWetSC4"] = dtServiceCond.Rows[iRow]["MolecularWeightSC4"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["MolecularWeightSC4"]), 3).ToString() : "";
                        }

                    }
                    //Steam: no critical pressure shown
                    else if (Convert.ToInt32(dtServiceCond.Rows[iRow]["FluidTypeID"].ToString()) == (int)e_FluidType.Steam)
                    {
                        // This also clears the CriticalPress value picked from the scenario
                        // columns near the start, so a steam row shows no critical pressure even
                        // when a scenario has one.
                        dr["Caption"] = string.Empty;
                        dr["CriticalPress"] = string.Empty;
                        dr["CriticalPressUnit"] = string.Empty;
                    }
                }
                // Pipe size and wall units are copied as text and are also appended to the pipe
                // size descriptions in the brand sections.
                dr["PipeSizeuom"] = dtServiceCond.Rows[iRow]["PipeSizeuom"].ToString();
                dr["PipeODWalluom"] = dtServiceCond.Rows[iRow]["PipeODWalluom"].ToString();
                // Exact matches of "deg F" and "deg C" become degree-sign symbols; any other text,
                // including a different case, passes through unchanged.
                if (dtServiceCond.Rows[iRow]["TempUOM"].ToString() == "deg F") dr["TempUOM"] = "°F"; else if (dtServiceCond.Rows[iRow]["TempUOM"].ToString() == "deg C") dr["TempUOM"] = "°C"; else dr["TempUOM"] = dtServiceCond.Rows[iRow]["TempUOM"].ToString();
                if (dtServiceCond.Rows[iRow]["InletTempUom"].ToString() == "deg F") dr["InletTempUom"] = "°F"; else if (dtServiceCond.Rows[iRow]["InletTempUom"].ToString() == "deg C") dr["InletTempUom"] = "°C"; else dr["InletTempUom"] = dtServiceCond.Rows[iRow]["InletTempUom"].ToString();
                // Viscosity unit names become abbreviated forms with the name in brackets. Gas and
                // steam replace this with "cp/cv" in the unit step, because their VisSHR column
                // holds heat ratios.
                if (dtServiceCond.Rows[iRow]["ViscosityUOM"].ToString() == "Centipoise") dr["ViscosityUOM"] = "cP (CentiPoise)"; else if (dtServiceCond.Rows[iRow]["ViscosityUOM"].ToString() == "Centistokes") dr["ViscosityUOM"] = "cSt (Centistokes)"; else dr["ViscosityUOM"] = dtServiceCond.Rows[iRow]["ViscosityUOM"].ToString();
                // An empty IsOpeningPercent value is treated as false.
                if (dtServiceCond.Rows[iRow]["IsOpeningPercent"].ToString() != string.Empty && (bool)dtServiceCond.Rows[iRow]["IsOpeningPercent"])
                {
                    dr["TravelUOM"] = "%";
                }
                else
                    dr["TravelUOM"] = "Deg";
                // Unit step by fluid type. Pressure and flow units go through GetDisplayUnitValue
                // with a category name. Two-phase first gets the "LiquidFlow" text and then
                // replaces it with "GasFlow", so that order must stay.
                if (Convert.ToInt32(dtServiceCond.Rows[iRow]["FluidTypeID"].ToString()) == (int)e_FluidType.Liquid || Convert.ToInt32(dtServiceCond.Rows[iRow]["FluidTypeID"].ToString()) == (int)e_FluidType.TwoPhase)
                {
                    dr["PressUOM"] = GetDisplayUnitValue(dtServiceCond.Rows[iRow]["InletPressUom"].ToString(), "Pressure");

                    dr["FlowRateUom"] = GetDisplayUnitValue(dtServiceCond.Rows[iRow]["FlowRateUom"].ToString(), "LiquidFlow");

                    if (Convert.ToInt32(dtServiceCond.Rows[iRow]["FluidTypeID"].ToString()) == (int)e_FluidType.TwoPhase)
                    {
                        dr["FlowRateUom"] = GetDisplayUnitValue(dtServiceCond.Rows[iRow]["FlowRateUom"].ToString(), "GasFlow");
                    }

                    // For liquid and two-phase, the vapour pressure unit and caption apply and
                    // MolWtUOM is cleared. The two-phase block right after sets MolWtUOM again
                    // from GasProperty, so the clearing has to come first.
                    dr["VapourPressureUnit"] = GetDisplayUnitValue(dtServiceCond.Rows[iRow]["VapourPressureUnit"].ToString(), "Pressure");
                    dr["VapourPressureCaption"] = "Vapour Pressure";
                    dr["MolWtUOM"] = "";
                    // OutletVelocityUnit is copied raw for liquid and two-phase, while gas and
                    // steam blank it because their column holds Mach numbers.
                    dr["OutletVelocityUnit"] = dtServiceCond.Rows[iRow]["OutletVelocityUnit"].ToString();

                    // Two-phase repeats the GasProperty choice used for gas and rewrites scenarios
                    // 1 to 4 of SpGrMolWet rounded to 3 decimals. For any other GasProperty value
                    // the unrounded molecular weights written earlier remain and Col2 stays "Mol.
                    // Wt.".
                    if (Convert.ToInt32(dtServiceCond.Rows[iRow]["FluidTypeID"].ToString()) == (int)e_FluidType.TwoPhase)
                    {
                        if (dtServiceCond.Rows[iRow]["GasProperty"].ToString() == "0")
                        {
                            dr["Col2"] = "Mol. Wt.";
                            dr["MolWtUOM"] = "M";
                            dr["SpGrMolWetSC1"] = dtServiceCond.Rows[iRow]["MolecularWeightSC1"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["MolecularWeightSC1"]), 3).ToString() : "";
                            dr["SpGrMolWetSC2"] = dtServiceCond.Rows[iRow]["MolecularWeightSC2"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["MolecularWeightSC2"]), 3).ToString() : "";
                            dr["SpGrMolWetSC3"] = dtServiceCond.Rows[iRow]["MolecularWeightSC3"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["MolecularWeightSC3"]), 3).ToString() : "";
                            dr["SpGrMolWetSC4"] = dtServiceCond.Rows[iRow]["MolecularWeightSC4"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["MolecularWeightSC4"]), 3).ToString() : "";
                        }
                        else if (dtServiceCond.Rows[iRow]["GasProperty"].ToString() == "1")
                        {
                            dr["Col2"] = "Specific Gravity";
                            dr["MolWtUOM"] = string.Empty;
                            dr["SpGrMolWetSC1"] = dtServiceCond.Rows[iRow]["MolecularWeightSC1"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["MolecularWeightSC1"]), 3).ToString() : "";
                            dr["SpGrMolWetSC2"] = dtServiceCond.Rows[iRow]["MolecularWeightSC2"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["MolecularWeightSC2"]), 3).ToString() : "";
                            dr["SpGrMolWetSC3"] = dtServiceCond.Rows[iRow]["MolecularWeightSC3"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["MolecularWeightSC3"]), 3).ToString() : "";
                            dr["SpGrMolWetSC4"] = dtServiceCond.Rows[iRow]["MolecularWeightSC4"].ToString() != "" ? Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["MolecularWeightSC4"]), 3).ToString() : "";
                        }
                    }
                }
                else if (Convert.ToInt32(dtServiceCond.Rows[iRow]["FluidTypeID"].ToString()) == (int)e_FluidType.Gas)
                {
                    // Gas units: ViscosityUOM becomes "cp/cv" to match the heat-ratio column, and
                    // the vapour-pressure caption relabels the compressibility factors placed in
                    // those columns.
                    dr["PressUOM"] = GetDisplayUnitValue(dtServiceCond.Rows[iRow]["InletPressUom"].ToString(), "Pressure");
                    dr["FlowRateUom"] = GetDisplayUnitValue(dtServiceCond.Rows[iRow]["FlowRateUom"].ToString(), "GasFlow");
                    dr["VapourPressureUnit"] = "";
                    dr["ViscosityUOM"] = "cp/cv";
                    dr["VapourPressureCaption"] = "Compressibility Factor, Z";
                    dr["OutletVelocityUnit"] = "";
                }
                else if (Convert.ToInt32(dtServiceCond.Rows[iRow]["FluidTypeID"].ToString()) == (int)e_FluidType.Steam)
                {
                    // Steam follows gas except for the "SteamFlow" flow-unit category and a fixed
                    // "M" for MolWtUOM.
                    dr["PressUOM"] = GetDisplayUnitValue(dtServiceCond.Rows[iRow]["InletPressUom"].ToString(),"Pressure");
                    dr["FlowRateUom"] = GetDisplayUnitValue(dtServiceCond.Rows[iRow]["FlowRateUom"].ToString(),"SteamFlow"); 
                    dr["VapourPressureUnit"] = "";
                    dr["ViscosityUOM"] = "cp/cv";
                    dr["VapourPressureCaption"] = "Compressibility Factor, Z";
                    dr["MolWtUOM"] = "M";
                    dr["OutletVelocityUnit"] = string.Empty;
                }

                else if (Convert.ToInt32(dtServiceCond.Rows[iRow]["FluidTypeID"].ToString()) == (int)e_FluidType.TwoPhase)
                {
                    dr["ViscosityUOM"] = "cp/cv";
                }
                // The pressure-drop unit comes from the last character of the display pressure
                // unit, tested in this order. An ending of "g" or "a" gives "psid" whatever the
                // unit, e.g. "psia". An ending of "]" drops the last three characters, e.g. "bar
                // [g]" becomes "bar ". An ending of "m" gives "atm". Any other ending, including
                // empty PressUOM for unknown fluid types, leaves UoMDropPress unset.
                if (Convert.ToString(dr["PressUOM"]).EndsWith("g") || Convert.ToString(dr["PressUOM"]).EndsWith("a"))
                    dr["UoMDropPress"] = "psid";
                else if (Convert.ToString(dr["PressUOM"]).EndsWith("]"))
                    dr["UoMDropPress"] = Convert.ToString(dr["PressUOM"]).Remove(dr["PressUOM"].ToString().Length - 3, 3);
                else if (Convert.ToString(dr["PressUOM"]).EndsWith("m"))
                    dr["UoMDropPress"] = "atm";
                
                // The design pressure unit comes from the service-condition PressUOM column, not
                // from the inlet unit written to dr["PressUOM"].
                dr["DesignPressureUOM"] = GetDisplayUnitValue(dtServiceCond.Rows[iRow]["PressUOM"].ToString(),"Pressure");
                sUnits = GetDisplayUnitValue(dtActuator.Rows[iRow]["ActMinAirPressureUOM"].ToString(),"Pressure");

                // ActSizeAndSpring depends on actuator type ID. Types 104, 105 and 107 give "size
                // / N/A", 108 gives the size alone, 106 gives "size / spring count", 100 gives the
                // custom size with " / NA", and any other type is empty. Yoke type 102 appends
                // "-C" to the size for 104, 105, 107 and 108.
                if (dtActuator.Rows[iRow]["ActTypeID"].ToString() == "104" || dtActuator.Rows[iRow]["ActTypeID"].ToString() == "105" || dtActuator.Rows[iRow]["ActTypeID"].ToString() == "107")
                {
                    if (dtActuator.Rows[iRow]["ActYokeTypeID"].ToString() == "102") dr["ActSizeAndSpring"] = GetAttributeValue(Convert.ToInt32(dtActuator.Rows[iRow]["LineItemID"]), "ActSize", "", "CustumActSize", "Actuator", "ActSize_Ref", dtActuator.Rows[iRow]["ActSizeID"].ToString()) + "-C / N/A";
                    else dr["ActSizeAndSpring"] = GetAttributeValue(Convert.ToInt32(dtActuator.Rows[iRow]["LineItemID"]), "ActSize", "", "CustumActSize", "Actuator", "ActSize_Ref", dtActuator.Rows[iRow]["ActSizeID"].ToString()) + " / N/A";
                }
                else if (dtActuator.Rows[iRow]["ActTypeID"].ToString() == "108")
                {
                    if (dtActuator.Rows[iRow]["ActYokeTypeID"].ToString() == "102") dr["ActSizeAndSpring"] = GetAttributeValue(Convert.ToInt32(dtActuator.Rows[iRow]["LineItemID"]), "ActSize", "", "CustumActSize", "Actuator", "ActSize_Ref", dtActuator.Rows[iRow]["ActSizeID"].ToString()) + "-C";
                    else dr["ActSizeAndSpring"] = GetAttributeValue(Convert.ToInt32(dtActuator.Rows[iRow]["LineItemID"]), "ActSize", "", "CustumActSize", "Actuator", "ActSize_Ref", dtActuator.Rows[iRow]["ActSizeID"].ToString());
                }
                else if (dtActuator.Rows[iRow]["ActTypeID"].ToString() == "106")
                    dr["ActSizeAndSpring"] = GetAttributeValue(Convert.ToInt32(dtActuator.Rows[iRow]["LineItemID"]), "ActSize", "", "CustumActSize", "Actuator", "ActSize_Ref", dtActuator.Rows[iRow]["ActSizeID"].ToString()) + " / " + GetAttributeValue(1, "ActNoOfSpring", "", "", "Actuator", "ActNoOfSpring_Ref", dtActuator.Rows[iRow]["ActNoOfSpringID"].ToString());
                else if (dtActuator.Rows[iRow]["ActTypeID"].ToString() == "100")
                    dr["ActSizeAndSpring"] = dtActuator.Rows[iRow]["CustumActSize"].ToString() + " / NA";
                else
                    dr["ActSizeAndSpring"] = string.Empty;
                // Type 107 with cylinder ID 101 or 102 is then rewritten with "-DA" or "-DD" after
                // the size, plus "-C" for yoke 102. For example, size text S, cylinders 102 and
                // yoke 102 give "S-DD-C / N/A". Type 107 with any other cylinder ID keeps the text
                // from the previous step.
                if (dtActuator.Rows[iRow]["ActYokeTypeID"].ToString() == "102")
                {
                    if (dtActuator.Rows[iRow]["ActTypeID"].ToString() == "107" && dtActuator.Rows[iRow]["ActNoOfCylindersID"].ToString () =="101")
                        dr["ActSizeAndSpring"] = GetAttributeValue(Convert.ToInt32(dtActuator.Rows[iRow]["LineItemID"]), "ActSize", "", "CustumActSize", "Actuator", "ActSize_Ref", dtActuator.Rows[iRow]["ActSizeID"].ToString()) + "-DA-C / N/A";
                    else if (dtActuator.Rows[iRow]["ActTypeID"].ToString() == "107" && dtActuator.Rows[iRow]["ActNoOfCylindersID"].ToString () =="102")
                        dr["ActSizeAndSpring"] = GetAttributeValue(Convert.ToInt32(dtActuator.Rows[iRow]["LineItemID"]), "ActSize", "", "CustumActSize", "Actuator", "ActSize_Ref", dtActuator.Rows[iRow]["ActSizeID"].ToString()) + "-DD-C / N/A"; 
                }
                else
                {
                    if (dtActuator.Rows[iRow]["ActTypeID"].ToString() == "107" && dtActuator.Rows[iRow]["ActNoOfCylindersID"].ToString () =="101")
                        dr["ActSizeAndSpring"] = GetAttributeValue(Convert.ToInt32(dtActuator.Rows[iRow]["LineItemID"]), "ActSize", "", "CustumActSize", "Actuator", "ActSize_Ref", dtActuator.Rows[iRow]["ActSizeID"].ToString()) + "-DA / N/A";
                    else if (dtActuator.Rows[iRow]["ActTypeID"].ToString() == "107" && dtActuator.Rows[iRow]["ActNoOfCylindersID"].ToString () =="102")
                        dr["ActSizeAndSpring"] = GetAttributeValue(Convert.ToInt32(dtActuator.Rows[iRow]["LineItemID"]), "ActSize", "", "CustumActSize", "Actuator", "ActSize_Ref", dtActuator.Rows[iRow]["ActSizeID"].ToString()) + "-DD / N/A";  
                }

                // Brand 101 actuator block. ActMFDModel is the brand prefix followed by a fixed
                // series for types 105 to 108, a model lookup for 104 and 100, a fixed code for
                // 110, nothing at all for 0 and 101, and "N/A" for any other type.
                if (dtLineIndex.Rows[iRow]["BrandID"].ToString() == "101")     //Elsato
                {
                    if (dtActuator.Rows[iRow]["ActTypeID"].ToString() == "107" || dtActuator.Rows[iRow]["ActTypeID"].ToString() == "108")
                        dr["ActMFDModel"] = "ElsaTo / Series-98";
                    else if (dtActuator.Rows[iRow]["ActTypeID"].ToString() == "105")
                        dr["ActMFDModel"] = "ElsaTo / Series-92";
                    else if (dtActuator.Rows[iRow]["ActTypeID"].ToString() == "106")
                        dr["ActMFDModel"] = "ElsaTo / Series-93";
                    else if (dtActuator.Rows[iRow]["ActTypeID"].ToString() == "104")
                        dr["ActMFDModel"] = "ElsaTo / " + GetAttributeValue(Convert.ToInt32(dtActuator.Rows[iRow]["LineItemID"]), "ActModel", "", "CustumActModel", "Actuator", "ActModel_Ref", dtActuator.Rows[iRow]["ActModelID"].ToString());
                    else if (dtActuator.Rows[iRow]["ActTypeID"].ToString() == "100")
                        dr["ActMFDModel"] = "ElsaTo / " + GetAttributeValue(Convert.ToInt32(dtActuator.Rows[iRow]["LineItemID"]), "ActModel", "", "CustumActModel", "Actuator", "ActModel_Ref", dtActuator.Rows[iRow]["ActModelID"].ToString());
                    else if (dtActuator.Rows[iRow]["ActTypeID"].ToString() == "110")
                        dr["ActMFDModel"] = "ElsaTo / FTG";
                    else if (dtActuator.Rows[iRow]["ActTypeID"].ToString() == "0" || dtActuator.Rows[iRow]["ActTypeID"].ToString() == "101")
                        dr["ActMFDModel"] = "";
                    else
                        dr["ActMFDModel"] = "ElsaTo / N/A";

                    // Pressure fields are blank for types 0 and 101 and "N/A" for 104. For 105 to
                    // 108 and 100 the limits come from fixed psig figures: 120 for 105, 106 and
                    // 100, 150 for 107 and 108, and 40 as the minimum required. Each figure is
                    // passed through convertPressureToBarA and convertPressureFromBarA with the
                    // actuator's unit, rounded to 2 decimals and followed by sUnits.
                    if (dtActuator.Rows[iRow]["ActTypeID"].ToString() == "0" || dtActuator.Rows[iRow]["ActTypeID"].ToString() == "101")
                    {
                        dr["ActMaxAllowPress"] = string.Empty;
                        dr["ActMinReqPress"] = string.Empty;
                        dr["ActMaxAVLAirPress"] = string.Empty;
                        dr["ActMinAVLAirPress"] = "";
                    }
                    else if (dtActuator.Rows[iRow]["ActTypeID"].ToString() == "104")
                    {
                        dr["ActMaxAllowPress"] = "N/A";
                        dr["ActMinReqPress"] = "N/A";
                        dr["ActMaxAVLAirPress"] = "N/A";
                        dr["ActMinAVLAirPress"] = "N/A";
                    }
                    else if (dtActuator.Rows[iRow]["ActTypeID"].ToString() == "105" || dtActuator.Rows[iRow]["ActTypeID"].ToString() == "106" ||
                        dtActuator.Rows[iRow]["ActTypeID"].ToString() == "107" || dtActuator.Rows[iRow]["ActTypeID"].ToString() == "108")
                    {
                        if (dtActuator.Rows[iRow]["ActTypeID"].ToString() == "105" || dtActuator.Rows[iRow]["ActTypeID"].ToString() == "106")
                            dr["ActMaxAllowPress"] = Convert.ToString(Math.Round(objUnitconversion.convertPressureFromBarA(objUnitconversion.convertPressureToBarA(120, "psig"), dtActuator.Rows[iRow]["ActMinAirPressureUOM"].ToString()), 2)) + " " + sUnits;
                        else
                            dr["ActMaxAllowPress"] = Convert.ToString(Math.Round(objUnitconversion.convertPressureFromBarA(objUnitconversion.convertPressureToBarA(150, "psig"), dtActuator.Rows[iRow]["ActMinAirPressureUOM"].ToString()), 2)) + " " + sUnits;
                        dr["ActMinReqPress"] = Convert.ToString(Math.Round(objUnitconversion.convertPressureFromBarA(objUnitconversion.convertPressureToBarA(40, "psig"), dtActuator.Rows[iRow]["ActMinAirPressureUOM"].ToString()), 2)) + " " + sUnits;
                        // Available supply values are copied as entered when present.
                        // ActMaxAirSupply gets the unit, while ActAvailAirSupply is followed by "
                        // / " for types 105 to 108 and by the unit for type 100. Types not listed
                        // leave all four pressure fields unset.
                        dr["ActMaxAVLAirPress"] = dtActuator.Rows[iRow]["ActMaxAirSupply"].ToString() != "" ? dtActuator.Rows[iRow]["ActMaxAirSupply"].ToString() + " " + sUnits : "";
                        dr["ActMinAVLAirPress"] = dtActuator.Rows[iRow]["ActAvailAirSupply"].ToString() != "" ? dtActuator.Rows[iRow]["ActAvailAirSupply"].ToString() + " / " : "";
                    }
                    else if (dtActuator.Rows[iRow]["ActTypeID"].ToString() == "100")
                    {
                        dr["ActMaxAllowPress"] = Convert.ToString(Math.Round(objUnitconversion.convertPressureFromBarA(objUnitconversion.convertPressureToBarA(120, "psig"), dtActuator.Rows[iRow]["ActMinAirPressureUOM"].ToString()), 2)) + " " + sUnits;
                        dr["ActMinReqPress"] = Convert.ToString(Math.Round(objUnitconversion.convertPressureFromBarA(objUnitconversion.convertPressureToBarA(40, "psig"), dtActuator.Rows[iRow]["ActMinAirPressureUOM"].ToString()), 2)) + " " + sUnits;
                        dr["ActMaxAVLAirPress"] = dtActuator.Rows[iRow]["ActMaxAirSupply"].ToString() != "" ? dtActuator.Rows[iRow]["ActMaxAirSupply"].ToString() + " " + sUnits : "";
                        dr["ActMinAVLAirPress"] = dtActuator.Rows[iRow]["ActAvailAirSupply"].ToString() != "" ? dtActuator.Rows[iRow]["ActAvailAirSupply"].ToString() + " " + sUnits : "";
                    }
                    // The handwheel caption is set only for brand 101, while the manual override
                    // lookup is done for both brands.
                    dr["HandWheel"] = "Handwheel Type";
                    dr["ActManualOverride"] = GetAttributeValue(1, "ActManualOverride", "", "", "", "ActManualOverride_Ref", dtActuator.Rows[iRow]["ActManualOverrideID"].ToString());
                }
                else if (dtLineIndex.Rows[iRow]["BrandID"].ToString() == "102") //Calrivan
                {
                    // Brand 102 actuator block. Types 104 to 108, 111 and 112 use the ActBModel
                    // lookup with CustomActBModel as the custom column, and type 100 uses the same
                    // lookup with CustumActModel. Types 0 and 101 give an empty string, and any
                    // other type gives the brand prefix with "N/A".
                    if (dtActuator.Rows[iRow]["ActTypeID"].ToString() == "104" || dtActuator.Rows[iRow]["ActTypeID"].ToString() == "105" || dtActuator.Rows[iRow]["ActTypeID"].ToString() == "106" ||
                        dtActuator.Rows[iRow]["ActTypeID"].ToString() == "107" || dtActuator.Rows[iRow]["ActTypeID"].ToString() == "108" || dtActuator.Rows[iRow]["ActTypeID"].ToString() == "111" ||dtActuator.Rows[iRow]["ActTypeID"].ToString() == "112")
                        dr["ActMFDModel"] = "Calrivan / " + GetAttributeValue(Convert.ToInt32(dtActuator.Rows[iRow]["LineItemID"]), "ActBModel", "", "CustomActBModel", "Actuator", "ActBModel_Ref", dtActuator.Rows[iRow]["ActModelID"].ToString());
                    else if (dtActuator.Rows[iRow]["ActTypeID"].ToString() == "100")
                        dr["ActMFDModel"] = "Calrivan / " + GetAttributeValue(Convert.ToInt32(dtActuator.Rows[iRow]["LineItemID"]), "ActBModel", "", "CustumActModel", "Actuator", "ActBModel_Ref", dtActuator.Rows[iRow]["ActModelID"].ToString());
                    else if (dtActuator.Rows[iRow]["ActTypeID"].ToString() == "0" || dtActuator.Rows[iRow]["ActTypeID"].ToString() == "101")
                        dr["ActMFDModel"] = string.Empty;
                    else
                        dr["ActMFDModel"] = "Calrivan / N/A";

                    // Pressure limits follow the same fixed-psig rules as brand 101. Here types
                    // 102 and 0 are blanked; type 101 matches no case, so its pressure fields keep
                    // their defaults.
                    if (dtActuator.Rows[iRow]["ActTypeID"].ToString() == "105" || dtActuator.Rows[iRow]["ActTypeID"].ToString() == "106" ||
                        dtActuator.Rows[iRow]["ActTypeID"].ToString() == "107" || dtActuator.Rows[iRow]["ActTypeID"].ToString() == "108")
                    {
                        if (dtActuator.Rows[iRow]["ActTypeID"].ToString() == "105" || dtActuator.Rows[iRow]["ActTypeID"].ToString() == "106")
                            dr["ActMaxAllowPress"] = Convert.ToString(Math.Round(objUnitconversion.convertPressureFromBarA(objUnitconversion.convertPressureToBarA(120, "psig"), dtActuator.Rows[iRow]["ActMinAirPressureUOM"].ToString()), 2)) + " " + sUnits;
                        else
                            dr["ActMaxAllowPress"] = Convert.ToString(Math.Round(objUnitconversion.convertPressureFromBarA(objUnitconversion.convertPressureToBarA(150, "psig"), dtActuator.Rows[iRow]["ActMinAirPressureUOM"].ToString()), 2)) + " " + sUnits;
                        dr["ActMinReqPress"] = Convert.ToString(Math.Round(objUnitconversion.convertPressureFromBarA(objUnitconversion.convertPressureToBarA(40, "psig"), dtActuator.Rows[iRow]["ActMinAirPressureUOM"].ToString()), 2)) + " " + sUnits;
                        dr["ActMaxAVLAirPress"] = dtActuator.Rows[iRow]["ActMaxAirSupply"].ToString() != "" ? dtActuator.Rows[iRow]["ActMaxAirSupply"].ToString() + " " + sUnits : "";
                        dr["ActMinAVLAirPress"] = dtActuator.Rows[iRow]["ActAvailAirSupply"].ToString() != "" ? dtActuator.Rows[iRow]["ActAvailAirSupply"].ToString() + " / " : "";
                    }
                    else if (dtActuator.Rows[iRow]["ActTypeID"].ToString() == "102" || dtActuator.Rows[iRow]["ActTypeID"].ToString() == "0")
                    {
                        dr["ActMaxAllowPress"] = string.Empty;
                        dr["ActMinReqPress"] = string.Empty;
                        dr["ActMaxAVLAirPress"] = string.Empty;
                        dr["ActMinAVLAirPress"] = string.Empty;
                    }
                    else if (dtActuator.Rows[iRow]["ActTypeID"].ToString() == "104")
                    {
                        dr["ActMaxAllowPress"] = "N/A";
                        dr["ActMinReqPress"] = "N/A";
                        dr["ActMaxAVLAirPress"] = "N/A";
                        dr["ActMinAVLAirPress"] = "N/A";
                    }
                    else if (dtActuator.Rows[iRow]["ActTypeID"].ToString() == "100")
                    {
                        dr["ActMaxAllowPress"] = Convert.ToString(Math.Round(objUnitconversion.convertPressureFromBarA(objUnitconversion.convertPressureToBarA(120, "psig"), dtActuator.Rows[iRow]["ActMinAirPressureUOM"].ToString()), 2)) + " " + sUnits;
                        dr["ActMinReqPress"] =Convert.ToString(Math.Round(objUnitconversion.convertPressureFromBarA(objUnitconversion.convertPressureToBarA(40, "psig"), dtActuator.Rows[iRow]["ActMinAirPressureUOM"].ToString()), 2)) + " " + sUnits;
                        dr["ActMaxAVLAirPress"] = dtActuator.Rows[iRow]["ActMaxAirSupply"].ToString()!=""? dtActuator.Rows[iRow]["ActMaxAirSupply"].ToString() + " " + sUnits:"";
                        dr["ActMinAVLAirPress"] = dtActuator.Rows[iRow]["ActAvailAirSupply"].ToString()!=""? dtActuator.Rows[iRow]["ActAvailAirSupply"].ToString() + " " + sUnits:"";
                    }
                    dr["ActManualOverride"] = GetAttributeValue(1, "ActManualOverride", "", "", "", "ActManualOverride_Ref", dtActuator.Rows[iRow]["ActManualOverrideID"].ToString());
                }
                // Fail action and travel stop are filled for every brand. For custom type 100 the
                // fail action is replaced by the custom column further down.
                dr["ActFailAction"] = GetAttributeValue(1, "ActFailPosition", "", "", "SERVICECONDITION", "ActFailPosition_Ref", dtActuator.Rows[iRow]["ActFailPositionID"].ToString());
                // The travel stop is copied as raw text with no lookup.
                dr["TravelStop"] = dtActuator.Rows[iRow]["ActTravelStop"].ToString();

                

                
                // Brand 101 valve section. Caption1 to Caption15 label the report rows, while the
                // value columns keep fixed names, so each caption must stay paired with the value
                // its block writes.
                if (dtLineIndex.Rows[iRow]["BrandID"].ToString() == "101")     //Elsato
                {
                    dr["Caption1"] = "Size / Rating";
                    dr["Caption2"] = "Valve Model";
                    dr["Caption3"] = "Body Design";
                    dr["Caption4"] = "Port Type";
                    dr["Caption5"] = "End Cap Material";
                    dr["Caption6"] = "Ball Material";
                    dr["Caption7"] = "Trim Type";
                    dr["Caption8"] = "Seat Material";
                    dr["Caption9"] = "Cavity Filler Material";
                    dr["Caption10"] = "Stem Material";
                    dr["Caption11"] = "Body Seal Material";
                    dr["Caption12"] = "Stem Pack. Material";
                    dr["Caption13"] = "Port Size";
                    dr["Caption14"] = "Rated Cv / Char.";
                    dr["Caption15"] = "MCU";
                    // SizeRating first joins size, rating standard and rating with runs of spaces.
                    // When the size, rating and standard IDs are all non-zero it is rebuilt later
                    // in this block as "size / rating / standard" from the custom-aware lookups.
                    dr["SizeRating"] = GetAttributeValue(Convert.ToInt32(dtSelection.Rows[iRow]["LineItemID"]), "ValveSize", "", "", "SERVICECONDITION", "ValveSize_Ref", dtSelection.Rows[iRow]["ValveSizeID"].ToString()) + "       " + GetAttributeValue(1, "RatingStd", "", "", "SERVICECONDITION", "RatingStd_Ref", dtSelection.Rows[iRow]["RatingStdID"].ToString()) +
                        "  " + GetAttributeValue(1, "Rating", "", "CustomRating", "Selection", "Rating_Ref", dtSelection.Rows[iRow]["RatingID"].ToString());
                    dr["ValveModel"] = GetAttributeValue(1, "ValveModel", "", "", "SERVICECONDITION", "ValveModel_Ref", dtSelection.Rows[iRow]["ValveModelID"].ToString());
                    dr["BodyDesign"] = GetAttributeValue(1, "BodyDesign", "", "", "SERVICECONDITION", "BodyDesign_ref", dtSelection.Rows[iRow]["BodyDesignID"].ToString());
                    dr["PortType"] = GetAttributeValue(1, "PortType", "", "", "SERVICECONDITION", "PortType_ref", dtSelection.Rows[iRow]["PortTypeID"].ToString());
                    // Body material ID 127 is shown as a fixed material text instead of the lookup
                    // result.
                    if (dtSelection.Rows[iRow]["BodyMaterialID"].ToString() == "127")
                        dr["BodyMat"] = "ASTM B-148 C95800";
                    else
                        dr["BodyMat"] = GetAttributeValue(Convert.ToInt32(dtSelection.Rows[iRow]["LineItemID"]), "BodyMaterial", "", "CustomBodyMaterial", "Selection", "BodyMaterial_Ref", dtSelection.Rows[iRow]["BodyMaterialID"].ToString());
                    // End cap and bolting are looked up with dtMaterial's LineItemID, which is the
                    // same item as dtSelection's as long as the tables are aligned on iRow.
                    dr["EndCapMat"] = GetAttributeValue(Convert.ToInt32(dtMaterial.Rows[iRow]["LineItemID"]), "EndCap", "", "CustomEndCap", "Material", "EndCap_Ref", dtMaterial.Rows[iRow]["EndCapID"].ToString());
                    dr["BodyBolting"] = GetAttributeValue(Convert.ToInt32(dtMaterial.Rows[iRow]["LineItemID"]), "BodyBolting", "", "CustomBodyBolting", "Material", "BodyBolting_Ref", dtMaterial.Rows[iRow]["BodyBoltingID"].ToString());
                    dr["RatingStandard"] = GetAttributeValue(1, "RatingStd", "", "", "SERVICECONDITION", "RatingStd_Ref", dtSelection.Rows[iRow]["RatingStdID"].ToString());
                    // EndConnection is written as "end connection / face-to-face" only when both
                    // IDs are non-zero; otherwise it keeps its default.
                    if (dtSelection.Rows[iRow]["EndConnectionID"].ToString() != "0" && dtSelection.Rows[iRow]["FacetoFaceID"].ToString() != "0")  dr["EndConnection"] = GetAttributeValue(Convert.ToInt32(dtSelection.Rows[iRow]["LineItemID"]), "EndConnection", "", "CustomEndConnection", "Selection", "EndConnection_Ref", dtSelection.Rows[iRow]["EndConnectionID"].ToString()) + " / " + GetAttributeValue(Convert.ToInt32(dtSelection.Rows[iRow]["LineItemID"]), "FacetoFace", "", "CustomFacetoFace", "Selection", "FacetoFace_Ref", dtSelection.Rows[iRow]["FacetoFaceID"].ToString()); 

                    dr["Flange"] = GetAttributeValue(Convert.ToInt32(dtSelection.Rows[iRow]["LineItemID"]), "FlangeFinish", "", "CustomFlangeFinish", "Selection", "FlangeFinish_Ref", dtSelection.Rows[iRow]["FlangeFinishID"].ToString());
                    dr["ValveType"] = "Ball Valve";
                    // BallID holds the ball material. For valve model 110 it is replaced by the
                    // segment material later in this block.
                    dr["BallID"] = GetAttributeValue(Convert.ToInt32(dtMaterial.Rows[iRow]["LineItemID"]), "Ball", "", "CustomBall", "Material", "Ball_Ref", dtMaterial.Rows[iRow]["BallID"].ToString());
                    // Trim type 101 shows "Round Port", 103 shows "Slotted", 102 shows the
                    // PortAngle result for the valve model and rated Cv IDs, and anything else
                    // shows the free-text CustomTrimType. Valve model 110 replaces this later with
                    // a TrimType lookup.
                    if (dtSelection.Rows[iRow]["TrimTypeID"].ToString() == "101")
                        dr["TrimTypeID"] = "Round Port";
                    else if (dtSelection.Rows[iRow]["TrimTypeID"].ToString() == "103")
                        dr["TrimTypeID"] = "Slotted";
                    else if (dtSelection.Rows[iRow]["TrimTypeID"].ToString() == "102")
                        dr["TrimTypeID"] = PortAngle(Convert.ToInt32(dtSelection.Rows[iRow]["ValveModelID"]), Convert.ToInt32(dtSelection.Rows[iRow]["RatedCvID"]));
                    else
                        dr["TrimTypeID"] = dtSelection.Rows[iRow]["CustomTrimType"].ToString();
                    dr["SeatMaterialID"] = GetAttributeValue(Convert.ToInt32(dtSelection.Rows[iRow]["LineItemID"]), "SeatMaterial", "","CustomSeatMaterial", "Selection", "SeatMaterial_Ref", dtSelection.Rows[iRow]["SeatMaterialID"].ToString());
                    // Cavity filler ID 101 is shown as "None" instead of its lookup text.
                    dr["CavityFillerID"] = GetAttributeValue(1, "CavityFiller", "", "", "SERVICECONDITION", "CavityFiller_Ref", dtMaterial.Rows[iRow]["CavityFillerID"].ToString());
                    if (dtMaterial.Rows[iRow]["CavityFillerID"].ToString () =="101")
                        dr["CavityFillerID"] = "None" ;
                    dr["BallSteamID"] = GetAttributeValue(Convert.ToInt32(dtMaterial.Rows[iRow]["LineItemID"]), "BallSteam", "", "CustomBallSteam", "Material", "BallSteam_Ref", dtMaterial.Rows[iRow]["BallSteamID"].ToString());
                    dr["BodySealsID"] = GetAttributeValue(Convert.ToInt32(dtMaterial.Rows[iRow]["LineItemID"]), "BodySeals", "", "CustomBodySeals", "Material", "BodySeals_Ref", dtMaterial.Rows[iRow]["BodySealsID"].ToString());
                    dr["SteamPackingID"] = GetAttributeValue(Convert.ToInt32(dtMaterial.Rows[iRow]["LineItemID"]), "SteamPacking", "", "CustomSteamPacking", "Material", "SteamPacking_Ref", dtMaterial.Rows[iRow]["SteamPackingID"].ToString());
                    // RatedCvID becomes "rated Cv / characteristic" when both IDs are non-zero.
                    // The common step after the brand blocks replaces it with the characteristic
                    // alone under the same condition and also replaces the blank RatedCv.
                    if (dtSelection.Rows[iRow]["RatedCvID"].ToString() != "0" && dtSelection.Rows[iRow]["FlowCharacteristicsID"].ToString() != "0")  dr["RatedCvID"] = GetAttributeValue(Convert.ToInt32(dtSelection.Rows[iRow]["LineItemID"]), "RatedCV", "", "CustomRatedCV", "Selection", "RatedCV_Ref", dtSelection.Rows[iRow]["RatedCvID"].ToString()) + " / " + GetAttributeValue(Convert.ToInt32(dtSelection.Rows[iRow]["LineItemID"]), "FlowCharacteristics", "", "CustomFlowCharacteristic", "Selection", "FlowCharacteristics_ref", dtSelection.Rows[iRow]["FlowCharacteristicsID"].ToString()); 
                    dr["RatedCv"] = string.Empty;
                    // Fire-safe and NACE flags are written only once a valve model is chosen.
                    // Brand 101 stores them as "1" and "0", while brand 102 uses "101", "102" and
                    // "103". Any other value leaves the column unset.
                    if (dtSelection.Rows[iRow]["ValveModelID"].ToString() != "0")
                    {
                        if (dtSelection.Rows[iRow]["FireSafeValveID"].ToString() == "1")
                            dr["FireSafeValveID"] = "Yes";
                        else if (dtSelection.Rows[iRow]["FireSafeValveID"].ToString() == "0")
                            dr["FireSafeValveID"] = "No";
                        if (dtSelection.Rows[iRow]["NACEComplianceID"].ToString() == "1")
                            dr["NACEComplianceID"] = "Yes";
                        else if (dtSelection.Rows[iRow]["NACEComplianceID"].ToString() == "0")
                            dr["NACEComplianceID"] = "No";
                    }

                    // The MCU lookup applies to brand 101 only; brand 102 blanks it.
                    dr["MCUID"] = GetAttributeValue(1, "Mcu", "", "", "SERVICECONDITION", "Mcu_Ref", dtSelection.Rows[iRow]["MCUID"].ToString());
                    // Leakage class is looked up only for a positive ID, and a DBNull ID throws
                    // here.
                    if (Convert.ToInt32(dtSelection.Rows[iRow]["LeakageClassID"]) > 0)  
                        dr["LeakageClassID"] = GetAttributeValue(Convert.ToInt32(dtSelection.Rows[iRow]["LineItemID"]), "LeakageClass", "", "CustomLeakageClass", "Selection", "LeakageClass_Ref", dtSelection.Rows[iRow]["LeakageClassID"].ToString());
                    // Pipe sizes are filled only when the inlet pipe size ID is positive; the
                    // outlet is built in the same block without checking its own ID. Each reads
                    // "size unit / schedule", e.g. "4 in / 40" when the lookups return "4" and
                    // "40" and the unit is "in".
                    if (Convert.ToInt32(dtServiceCond.Rows[iRow]["PipeInSizeID"]) > 0)
                    {
                        dr["PipeInSizeSch"] = GetAttributeValue(Convert.ToInt32(dtServiceCond.Rows[iRow]["LineItemID"]), "ValveSize", dtServiceCond.Rows[iRow]["PipeSizeuom"].ToString() , "CustomPipeInSize", "SERVICECONDITION", "ValveSize_Ref", dtServiceCond.Rows[iRow]["PipeInSizeID"].ToString()) + " " +dtServiceCond.Rows[iRow]["PipeSizeuom"].ToString() + " / " + GetAttributeValue(Convert.ToInt32(dtServiceCond.Rows[iRow]["LineItemID"]), "SCHEDULE", "", "CustomPipeInsch", "SERVICECONDITION", "PipeSchedule_Ref", dtServiceCond.Rows[iRow]["PipeInschID"].ToString());
                        dr["PipeOutSizeSch"] = GetAttributeValue(Convert.ToInt32(dtServiceCond.Rows[iRow]["LineItemID"]), "ValveSize", dtServiceCond.Rows[iRow]["PipeSizeuom"].ToString(), "CustomPipeOutSize", "SERVICECONDITION", "ValveSize_Ref", dtServiceCond.Rows[iRow]["PipeOutSizeID"].ToString()) + " " +dtServiceCond.Rows[iRow]["PipeSizeuom"].ToString()  + " / " + GetAttributeValue(Convert.ToInt32(dtServiceCond.Rows[iRow]["LineItemID"]), "SCHEDULE", "", "CustomPipeOutsch", "SERVICECONDITION", "PipeSchedule_Ref", dtServiceCond.Rows[iRow]["PipeOutschID"].ToString());
                    }
                    dr["ActOrintation"] = GetAttributeValue(1, "ActOrientation", "", "", "SERVICECONDITION", "ActOrientation_Ref", dtActuator.Rows[iRow]["ActOrientationID"].ToString());
                    // Types 105 and 106 get fixed descriptive texts, and others use the ActBType
                    // lookup. The check for 104 and 102 reads the raw ID from dtActuator, not the
                    // text already in dr, so the sizing note is appended to whichever text was
                    // chosen.
                    if (dtActuator.Rows[iRow]["ActTypeID"].ToString() == "105")
                        dr["ActTypeID"] = "Pneumatic - Double Acting (Rack & Pinion)";
                    else if (dtActuator.Rows[iRow]["ActTypeID"].ToString() == "106")
                        dr["ActTypeID"] = "Pneumatic - Spring Return (Rack & Pinion)";
                    else
                        dr["ActTypeID"] = GetAttributeValue(Convert.ToInt32(dtActuator.Rows[iRow]["LineItemID"]), "ActBType", "", "CustumActType", "Actuator", "ActBType_Ref", dtActuator.Rows[iRow]["ActTypeID"].ToString());
                    if (dtActuator.Rows[iRow]["ActTypeID"].ToString() == "104" || dtActuator.Rows[iRow]["ActTypeID"].ToString() == "102")
                        dr["ActTypeID"] = dr["ActTypeID"] + " (Please refer Act. Sizing for details.)";

                    // FlowDirection is blanked here, but the common step after the brand blocks
                    // writes it again for both brands.
                    dr["FlowDirection"] = "";
                    // Position indicator model 101 shows "None", 0 leaves the column unset, and
                    // any other ID gives "model / type".
                    if (dtAccessories.Rows[iRow]["MfgAndModelID_PosInd"].ToString() == "101")
                        dr["PosiIndicator"] = "None";
                    else if (dtAccessories.Rows[iRow]["MfgAndModelID_PosInd"].ToString() != "0")
                        dr["PosiIndicator"] = GetAttributeValue(Convert.ToInt32(dtAccessories.Rows[iRow]["LineItemID"]), "MfgandModel", "", "CustomMfgAndModelID_PosInd", "Accessory", "AccMfgandModel_Ref", dtAccessories.Rows[iRow]["MfgAndModelID_PosInd"].ToString()) + " / " + GetAttributeValue(Convert.ToInt32(dtAccessories.Rows[iRow]["LineItemID"]), "Type", "", "", "Accessory", "AccType_Ref", dtAccessories.Rows[iRow]["TypeID_PosInd"].ToString());

                    
                    // This rebuild replaces the space-joined SizeRating only when size, rating and
                    // rating standard IDs are all non-zero.
                    if (dtSelection.Rows[iRow]["ValveSizeID"].ToString() != "0" && dtSelection.Rows[iRow]["RatingID"].ToString() != "0" && dtSelection.Rows[iRow]["RatingStdID"].ToString() != "0") 
                        dr["SizeRating"] = GetAttributeValue(Convert.ToInt32(dtSelection.Rows[iRow]["LineItemID"]), "ValveSize", "", "CustomValveSize", "Selection", "ValveSize_Ref", dtSelection.Rows[iRow]["ValveSizeID"].ToString()) + " / " + GetAttributeValue(Convert.ToInt32(dtSelection.Rows[iRow]["LineItemID"]), "Rating", "", "CustomRating", "Selection", "Rating_Ref", dtSelection.Rows[iRow]["RatingID"].ToString()) + " / " + GetAttributeValue(Convert.ToInt32(dtSelection.Rows[iRow]["LineItemID"]), "RatingStd", "", "CustomRatingStdID", "Selection", "RatingStd_Ref", dtSelection.Rows[iRow]["RatingStdID"].ToString());
                    // Valve model 110 switches the stem and ball columns to stem post and segment
                    // lookups. The model-110 block after the brand blocks writes the same values
                    // again with more columns.
                    if (Convert.ToInt32(dtSelection.Rows[iRow]["ValveModelID"]) == 110)
                    {
                        dr["BallSteamID"] = GetAttributeValue(Convert.ToInt32(dtMaterial.Rows[iRow]["LineItemID"]), "StemPost", "", "CustomStemPost", "Material", "StemPost_Ref", dtMaterial.Rows[iRow]["StemPostID"].ToString());
                        dr["BallID"] = GetAttributeValue(Convert.ToInt32(dtMaterial.Rows[iRow]["LineItemID"]), "Segment", "", "CustomSegment", "Material", "Segment_Ref", dtMaterial.Rows[iRow]["SegmentID"].ToString());
                    }
                }
                else if (dtLineIndex.Rows[iRow]["BrandID"].ToString() == "102")  //Calrivan
                {
                    // Brand 102 reuses the same value columns under different captions. BodyDesign
                    // holds the rating, PortType the valve model, EndCapMat the end connection,
                    // BallID the disc material, TrimTypeID the stem material and BallSteamID the
                    // stem bushing. A caption changed here without its value, or the reverse,
                    // mislabels the sheet.
                    dr["Caption1"] = "Valve Size";
                    dr["Caption2"] = "Rating";
                    dr["Caption3"] = "Rating Class";
                    dr["Caption4"] = "Valve Model";
                    dr["Caption5"] = "End Connection";
                    dr["Caption6"] = "Disc";
                    dr["Caption7"] = "Stem";
                    dr["Caption8"] = "Seat";
                    dr["Caption9"] = "Disc Seals";
                    dr["Caption10"] = "Stem Bushing";
                    dr["Caption11"] = "Body Seal";
                    dr["Caption12"] = "";
                    dr["Caption13"] = "Rated Cv";
                    dr["Caption14"] = "Flow Characteristics";
                    dr["Caption15"] = string.Empty;

                    // SizeRating starts as the valve size alone and becomes "size / rating
                    // standard" later in this block when both IDs are non-zero.
                    dr["SizeRating"] = GetAttributeValue(Convert.ToInt32(dtSelection.Rows[iRow]["LineItemID"]), "ValveSize", "", "", "SERVICECONDITION", "ValveSize_Ref", dtSelection.Rows[iRow]["ValveSizeID"].ToString());
                    dr["ValveModel"] = GetAttributeValue(1, "ValveModel", "", "", "SERVICECONDITION", "ValveModel_Ref", dtSelection.Rows[iRow]["ValveModelID"].ToString());
                    dr["BodyDesign"] = GetAttributeValue(Convert.ToInt32(dtSelection.Rows[iRow]["LineItemID"]), "Rating", "", "CustomRating", "Selection", "Rating_Ref", dtSelection.Rows[iRow]["RatingID"].ToString()); 
                    dr["PortType"] = GetAttributeValue(1, "ValveModel", "", "", "SERVICECONDITION", "ValveModel_Ref", dtSelection.Rows[iRow]["ValveModelID"].ToString());
                    if (dtSelection.Rows[iRow]["BodyMaterialID"].ToString() == "127")
                        dr["BodyMat"] = "ASTM B-148 C95800";
                    else
                        dr["BodyMat"] = GetAttributeValue(Convert.ToInt32(dtSelection.Rows[iRow]["LineItemID"]), "BodyMaterial", "", "CustomBodyMaterial", "Selection", "BodyMaterial_Ref", dtSelection.Rows[iRow]["BodyMaterialID"].ToString());
                    dr["EndCapMat"] = GetAttributeValue(Convert.ToInt32(dtSelection.Rows[iRow]["LineItemID"]), "EndConnection", "", "CustomEndConnection", "Selection", "EndConnection_Ref", dtSelection.Rows[iRow]["EndConnectionID"].ToString());
                    dr["BodyBolting"] = GetAttributeValue(Convert.ToInt32(dtMaterial.Rows[iRow]["LineItemID"]), "BodyBolting", "", "CustomBodyBolting", "Material", "BodyBolting_Ref", dtMaterial.Rows[iRow]["BodyBoltingID"].ToString());
                    dr["Flange"] = GetAttributeValue(Convert.ToInt32(dtSelection.Rows[iRow]["LineItemID"]), "FlangeFinish", "", "CustomFlangeFinish", "Selection", "FlangeFinish_Ref", dtSelection.Rows[iRow]["FlangeFinishID"].ToString());
                    // ValveType comes from SelValveType. For SelValveType 105 it is replaced by
                    // the ValveTypeALL text looked up with the valve model ID instead.
                    dr["ValveType"] = GetAttributeValue(Convert.ToInt32(dtSelection.Rows[iRow]["LineItemID"]),"ValveType","","","Selection","ValveType_Ref",dtSelection.Rows[iRow]["SelValveType"].ToString());
                    if(dtSelection.Rows[iRow]["SelValveType"].ToString()=="105")
                            dr["ValveType"] = GetAttributeValue(Convert.ToInt32(dtSelection.Rows[iRow]["LineItemID"]),"ValveTypeALL","","","Selection","ValveType_Ref",dtSelection.Rows[iRow]["ValveModelID"].ToString());
                            
                    // Disc material IDs 134 and 135 are shown as fixed material texts; any other
                    // ID uses the DiscMaterial lookup.
                    if (dtMaterial.Rows[iRow]["DiscMaterialID"].ToString() == "134")
                        dr["BallID"] = "ASTM A351 GR CF8M w/ENP";
                    else if (dtMaterial.Rows[iRow]["DiscMaterialID"].ToString() == "135")
                        dr["BallID"] = "ASTM B-148 C95800";
                    else
                        dr["BallID"] = GetAttributeValue(Convert.ToInt32(dtMaterial.Rows[iRow]["LineItemID"]), "DiscMaterial", "", "CustomDiscMaterial", "Material", "DiscMaterial_REF", dtMaterial.Rows[iRow]["DiscMaterialID"].ToString());
                    // Stem and seat lookups take dtSelection's LineItemID with dtMaterial's IDs;
                    // both refer to the same item only because the tables share iRow.
                    dr["TrimTypeID"] = GetAttributeValue(Convert.ToInt32(dtSelection.Rows[iRow]["LineItemID"]), "StemMaterial", "", "CustomStemMaterial", "Material", "StemMaterial_REF", dtMaterial.Rows[iRow]["StemMaterialID"].ToString());
                    dr["SeatMaterialID"] = GetAttributeValue(Convert.ToInt32(dtSelection.Rows[iRow]["LineItemID"]), "SeatMaterial", "","CustomSmaterial", "Material", "SeatMaterial_Ref", dtMaterial.Rows[iRow]["SeatMaterialID"].ToString());
                    // Cavity filler and stem packing are blank for brand 102, and MCU is blanked
                    // in the same way further on.
                    dr["CavityFillerID"] = string.Empty;
                    dr["BallSteamID"] = GetAttributeValue(Convert.ToInt32(dtMaterial.Rows[iRow]["LineItemID"]), "StemBushing", "", "CustomStemBushing", "Material", "StemBushing_REF", dtMaterial.Rows[iRow]["StemBushingID"].ToString());
                    dr["Liner"] = GetAttributeValue(Convert.ToInt32(dtMaterial.Rows[iRow]["LineItemID"]), "Liner", "", "", "Material", "Liner_Ref", dtMaterial.Rows[iRow]["CalrivanLinerID"].ToString());
                    dr["BodySealsID"] = GetAttributeValue(Convert.ToInt32(dtMaterial.Rows[iRow]["LineItemID"]), "BodySeals", "", "CustomBodySeals", "Material", "BodySeals_Ref", dtMaterial.Rows[iRow]["BodySealsID"].ToString());
                    // BodySeals, and DiscSeals in the same way, show "N/A" when their ID is 0 but
                    // a valve model is chosen. With no model chosen they keep the lookup result
                    // for ID 0.
                    if (dtMaterial.Rows[iRow]["BodySealsID"].ToString() == "0" && dtSelection.Rows[iRow]["ValveModelID"].ToString() != "0")
                        dr["BodySealsID"] = "N/A";
                    dr["SteamPackingID"] = string.Empty;
                    // For brand 102, RatedCvID holds the flow characteristic and RatedCv the rated
                    // Cv as separate columns, matching Caption13 and Caption14.
                    dr["RatedCvID"] = GetAttributeValue(Convert.ToInt32(dtSelection.Rows[iRow]["LineItemID"]), "FlowCharacteristics", "", "CustomFlowCharacteristic", "Selection", "FlowCharacteristics_ref", dtSelection.Rows[iRow]["FlowCharacteristicsID"].ToString());
                    dr["RatedCv"] = GetAttributeValue(Convert.ToInt32(dtSelection.Rows[iRow]["LineItemID"]), "RatedCV", "", "CustomRatedCV", "Selection", "RatedCV_Ref", dtSelection.Rows[iRow]["RatedCvID"].ToString());
                    dr["DiscSeals"] = GetAttributeValue(Convert.ToInt32(dtSelection.Rows[iRow]["LineItemID"]), "DiscSeals", "", "", "Material", "DiscSeals_Ref", dtMaterial.Rows[iRow]["DiscSealsID"].ToString());
                    if (dtMaterial.Rows[iRow]["DiscSealsID"].ToString() == "0" && dtSelection.Rows[iRow]["ValveModelID"].ToString() != "0")
                        dr["DiscSeals"] = "N/A";
                    // Brand 102 stores fire-safe as 101, 102 or 103 and NACE as 101 or 102. Other
                    // values leave the columns unset.
                    if (dtSelection.Rows[iRow]["FireSafeValveID"].ToString() == "101")
                        dr["FireSafeValveID"] = "Yes";
                    else if (dtSelection.Rows[iRow]["FireSafeValveID"].ToString() == "102")
                        dr["FireSafeValveID"] = "No";
                    else if (dtSelection.Rows[iRow]["FireSafeValveID"].ToString() == "103")
                        dr["FireSafeValveID"] = "N/A";
                    if (dtSelection.Rows[iRow]["NACEComplianceID"].ToString() == "101")
                        dr["NACEComplianceID"] = "Yes";
                    else if (dtSelection.Rows[iRow]["NACEComplianceID"].ToString() == "102")
                        dr["NACEComplianceID"] = "No";
                    dr["MCUID"] = string.Empty;
                    if (Convert.ToInt32(dtSelection.Rows[iRow]["LeakageClassID"]) > 0) dr["LeakageClassID"] = GetAttributeValue(Convert.ToInt32(dtSelection.Rows[iRow]["LineItemID"]), "LeakageClass", "", "CustomLeakageClass", "Selection", "LeakageClass_Ref", dtSelection.Rows[iRow]["LeakageClassID"].ToString());
                    if (Convert.ToInt32(dtServiceCond.Rows[iRow]["PipeInSizeID"]) > 0)
                    {
                        dr["PipeInSizeSch"] = GetAttributeValue(Convert.ToInt32(dtServiceCond.Rows[iRow]["LineItemID"]), "ValveSize", dtServiceCond.Rows[iRow]["PipeSizeuom"].ToString(), "CustomPipeInSize", "SERVICECONDITION", "ValveSize_Ref", dtServiceCond.Rows[iRow]["PipeInSizeID"].ToString()) + " " + dtServiceCond.Rows[iRow]["PipeSizeuom"].ToString() + " / " + GetAttributeValue(Convert.ToInt32(dtServiceCond.Rows[iRow]["LineItemID"]), "SCHEDULE", "", "CustomPipeInsch", "SERVICECONDITION", "PipeSchedule_Ref", dtServiceCond.Rows[iRow]["PipeInschID"].ToString());
                        dr["PipeOutSizeSch"] = GetAttributeValue(Convert.ToInt32(dtServiceCond.Rows[iRow]["LineItemID"]), "ValveSize", dtServiceCond.Rows[iRow]["PipeSizeuom"].ToString(), "CustomPipeOutSize", "SERVICECONDITION", "ValveSize_Ref", dtServiceCond.Rows[iRow]["PipeOutSizeID"].ToString()) + " " + dtServiceCond.Rows[iRow]["PipeSizeuom"].ToString() + " / " + GetAttributeValue(Convert.ToInt32(dtServiceCond.Rows[iRow]["LineItemID"]), "SCHEDULE", "", "CustomPipeOutsch", "SERVICECONDITION", "PipeSchedule_Ref", dtServiceCond.Rows[iRow]["PipeOutschID"].ToString());
                    }
                    dr["ActOrintation"] = GetAttributeValue(1, "ActOrientation", "", "", "SERVICECONDITION", "ActOrientation_Ref", dtActuator.Rows[iRow]["ActOrientationID"].ToString());
                    // Unlike brand 101, every actuator type here uses the lookup text; the sizing
                    // note for types 104 and 102 is appended in the same way.
                    dr["ActTypeID"] = GetAttributeValue(Convert.ToInt32(dtActuator.Rows[iRow]["LineItemID"]), "ActBType", "", "CustumActType", "Actuator", "ActBType_Ref", dtActuator.Rows[iRow]["ActTypeID"].ToString());
                    if (dtActuator.Rows[iRow]["ActTypeID"].ToString() == "104" || dtActuator.Rows[iRow]["ActTypeID"].ToString() == "102")
                        dr["ActTypeID"] = dr["ActTypeID"]+ " (Please refer Act. Sizing for details.)";
                    dr["FlowDirection"] = GetAttributeValue(Convert.ToInt32(dtSelection.Rows[iRow]["LineItemID"]), "FlowDirection", "", "", "Selection", "FlowDirection_REF", dtSelection.Rows[iRow]["FlowDirectionID"].ToString());
                    // PaintingID is filled from the SteamPacking lookup with the stem packing ID.
                    dr["PaintingID"] = GetAttributeValue(Convert.ToInt32(dtMaterial.Rows[iRow]["LineItemID"]), "SteamPacking", "", "CustomSteamPacking", "Material", "SteamPacking_Ref", dtMaterial.Rows[iRow]["SteamPackingID"].ToString());
                    // EndConnection is written only when a valve model is chosen, and without the
                    // face-to-face part used for brand 101.
                    if (dtSelection.Rows[iRow]["ValveModelID"].ToString() != "0")  dr["EndConnection"] = GetAttributeValue(Convert.ToInt32(dtSelection.Rows[iRow]["LineItemID"]), "EndConnection", "", "CustomEndConnection", "Selection", "EndConnection_Ref", dtSelection.Rows[iRow]["EndConnectionID"].ToString());
                    if (dtAccessories.Rows[iRow]["MfgAndModelID_PosInd"].ToString() == "101")
                        dr["PosiIndicator"] = "None";
                    else if (dtAccessories.Rows[iRow]["MfgAndModelID_PosInd"].ToString() != "0")
                        dr["PosiIndicator"] = GetAttributeValue(Convert.ToInt32(dtAccessories.Rows[iRow]["LineItemID"]), "MfgandModel", "", "CustomMfgAndModelID_PosInd", "Accessory", "AccMfgandModel_Ref", dtAccessories.Rows[iRow]["MfgAndModelID_PosInd"].ToString()) + " / " + GetAttributeValue(Convert.ToInt32(dtAccessories.Rows[iRow]["LineItemID"]), "Type", "", "", "Accessory", "AccType_Ref", dtAccessories.Rows[iRow]["TypeID_PosInd"].ToString());
                    // This rebuild replaces SizeRating only when both size and rating standard IDs
                    // are non-zero. RatingStandard then receives the rating lookup, not the
                    // standard.
                    if (dtSelection.Rows[iRow]["ValveSizeID"].ToString() != "0" && dtSelection.Rows[iRow]["RatingStdID"].ToString() != "0")  dr["SizeRating"] = GetAttributeValue(Convert.ToInt32(dtSelection.Rows[iRow]["LineItemID"]), "ValveSize", "", "CustomValveSize", "Selection", "ValveSize_Ref", dtSelection.Rows[iRow]["ValveSizeID"].ToString()) + " / " + GetAttributeValue(Convert.ToInt32(dtSelection.Rows[iRow]["LineItemID"]), "RatingStd", "", "CustomRatingStdID", "Selection", "RatingStd_Ref", dtSelection.Rows[iRow]["RatingStdID"].ToString());  
                    dr["RatingStandard"] = GetAttributeValue(Convert.ToInt32(dtSelection.Rows[iRow]["LineItemID"]), "Rating", "", "CustomRating", "Selection", "Rating_Ref", dtSelection.Rows[iRow]["RatingID"].ToString());
                }

                // Custom actuator type 100 overrides the actuator texts set above with the custom
                // columns, for any brand: model, size, pressures, supplies, override, fail action
                // and orientation. The unit is appended to each pressure without checking whether
                // the custom value is empty.
                if (dtActuator.Rows[iRow]["ActTypeID"].ToString() == "100") //Custom
                {
                    // Any BrandID other than 101 gets the brand-102 prefix here.
                    if (dtLineIndex.Rows[iRow]["BrandID"].ToString() == "101")
                        dr["ActMFDModel"] = "ElsaTo / " + Convert.ToString(dtActuator.Rows[iRow]["CustumActModel"]);
                    else
                        dr["ActMFDModel"] = "Calrivan / " + Convert.ToString(dtActuator.Rows[iRow]["CustumActModel"]);
                    dr["ActSizeAndSpring"] = Convert.ToString(dtActuator.Rows[iRow]["CustumActSize"]) + " / NA";
                    dr["ActMaxAllowPress"] = Convert.ToString(dtActuator.Rows[iRow]["CustomMaxAllowPress"]) + " " + sUnits;
                    dr["ActMinReqPress"] = Convert.ToString(dtActuator.Rows[iRow]["CustomMinReqPressure"]) + " " + sUnits;
                    dr["ActMaxAVLAirPress"] = Convert.ToString(dtActuator.Rows[iRow]["ActMaxAirSupply"]) + " " + sUnits;
                    dr["ActMinAVLAirPress"] = Convert.ToString(dtActuator.Rows[iRow]["ActAvailAirSupply"]) + " " + sUnits;
                    dr["ActManualOverride"] = Convert.ToString(dtActuator.Rows[iRow]["CustomManualOverride"]);
                    dr["ActFailAction"] = Convert.ToString(dtActuator.Rows[iRow]["CustomFailPosition"]);
                    dr["ActOrintation"] = Convert.ToString(dtActuator.Rows[iRow]["CustomActOrie"]);
                }

                // Brand logo bytes: BrandID 101 and 102 each open their own JPG in the Images
                // folder under sDBPath. For any other BrandID, fs stays null, the BinaryReader
                // constructor throws ArgumentNullException, and the row is not added. A missing
                // file throws from the FileStream constructor with the same outcome.
                if (dtLineIndex.Rows[iRow]["BrandID"].ToString() == "101")
                {

                    fs = new FileStream(melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sDBPath + "\\Images\\FlowtechLogo.JPG", FileMode.Open, FileAccess.Read);
                }
                if (dtLineIndex.Rows[iRow]["BrandID"].ToString() == "102")
                    fs = new FileStream(melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sDBPath + "\\Images\\CalrivanLogo.JPG", FileMode.Open, FileAccess.Read);


                br = new BinaryReader(fs);
                try
                {
                    // The whole file is read into a byte array stored in ImageVal. The length is
                    // cast to Int32, so the file must be under 2 GB.
                    dr["ImageVal"] = br.ReadBytes((Int32)br.BaseStream.Length);
                }
                finally
                {
                    // The finally block releases the file handle even if ReadBytes throws. Closing
                    // the reader also closes the stream it wraps, so the second Close has nothing
                    // left to do.
                    br.Close();
                    fs.Close();
                }
                fs = null;
                br = null;
                // The positioner manufacturer and model are looked up for every model ID,
                // including 101 and 0.
                dr["PositionarManfModel"] = GetAttributeValue(Convert.ToInt32(dtAccessories.Rows[iRow]["LineItemID"]), "MfgandModel", "", "CustomMfgAndModelID_Pstnr", "Accessory", "AccMfgandModel_Ref", dtAccessories.Rows[iRow]["MfgAndModelID_Pstnr"].ToString());
                // Limit switch texts: for model IDs other than 101 and 0 this gives "contacts /
                // rating / type". The second limit-switch pass further down overwrites both this
                // column and PositionID_LmtSw for every model ID except 0.
                if (dtAccessories.Rows[iRow]["MfgAndModelID_LmtSw"].ToString() != "101" && dtAccessories.Rows[iRow]["MfgAndModelID_LmtSw"].ToString() != "0")
                    dr["LSwConRatingType"] = GetAttributeValue(Convert.ToInt32(dtAccessories.Rows[iRow]["LineItemID"]), "Contacts", "", "CustomContactsID_LmtSw", "Accessory", "AccContacts_Ref", dtAccessories.Rows[iRow]["ContactsID_LmtSw"].ToString()) + " / " + GetAttributeValue(Convert.ToInt32(dtAccessories.Rows[iRow]["LineItemID"]), "Rating", "", "CustomRatingID_LmtSw", "Accessory", "AccRating_Ref", dtAccessories.Rows[iRow]["RatingID_LmtSw"].ToString()) + " / " + GetAttributeValue(Convert.ToInt32(dtAccessories.Rows[iRow]["LineItemID"]), "Type", "", "CustomTypeID_LmtSw", "Accessory", "AccType_Ref", dtAccessories.Rows[iRow]["TypeID_LmtSw"].ToString());
                dr["PositionID_LmtSw"] = GetAttributeValue(1, "Position", "", "", "", "AccPosition_Ref", dtAccessories.Rows[iRow]["PositionID_LmtSw"].ToString());
                // Airlock shows "model / range / connection / quantity" for IDs other than 101 and
                // 0, "None" for 101, and stays unset for 0.
                if (dtAccessories.Rows[iRow]["MfgAndModelID_LkupValve"].ToString() != "101" && dtAccessories.Rows[iRow]["MfgAndModelID_LkupValve"].ToString() != "0")
                    dr["Airlock"] = GetAttributeValue(Convert.ToInt32(dtAccessories.Rows[iRow]["LineItemID"]), "MfgandModel", "", "CustomMfgAndModelID_LkupValve", "Accessory", "AccMfgandModel_Ref", dtAccessories.Rows[iRow]["MfgAndModelID_LkupValve"].ToString()) + " / " + GetAttributeValue(1, "Range", "", "", "SERVICECONDITION", "AccRange_Ref", dtAccessories.Rows[iRow]["RangeID_LkupValve"].ToString()) + " / " + GetAttributeValue(1, "Connection", "", "", "SERVICECONDITION", "AccConnection_Ref", dtAccessories.Rows[iRow]["ConnectionID_LkupValve"].ToString())+ " / " + dtAccessories.Rows[iRow]["Quantity_LkupValve"].ToString();
                else if (dtAccessories.Rows[iRow]["MfgAndModelID_LkupValve"].ToString() == "101")
                    dr["Airlock"] = "None";
                // Solenoid shows "model / type" for IDs other than 101 and 0, "None" for 101, and
                // stays unset for 0.
                if (dtAccessories.Rows[iRow]["MfgAndModelID_Slnd"].ToString() != "101" && dtAccessories.Rows[iRow]["MfgAndModelID_Slnd"].ToString() != "0")
                    dr["SolenoidModel"] = GetAttributeValue(Convert.ToInt32(dtAccessories.Rows[iRow]["LineItemID"]), "MfgandModel", "", "CustomMfgAndModelID_Slnd", "Accessory", "AccMfgandModel_Ref", dtAccessories.Rows[iRow]["MfgAndModelID_Slnd"].ToString()) + " / " + GetAttributeValue(1, "Type", "", "", "SERVICECONDITION", "AccType_Ref", dtAccessories.Rows[iRow]["TypeID_Slnd"].ToString());
                else if (dtAccessories.Rows[iRow]["MfgAndModelID_Slnd"].ToString() == "101")
                    dr["SolenoidModel"] = "None";
                // SolenoidEnclosure joins voltage and enclosure with "/". If both lookups return
                // empty, the result is the single character "/", which is then cleared. A voltage
                // text V with an empty enclosure gives "V/" and is kept.
                dr["SolenoidEnclosure"] = GetAttributeValue(Convert.ToInt32(dtAccessories.Rows[iRow]["LineItemID"]), "Voltage", "", "CustomVoltageID_Slnd", "Accessory", "AccVoltage_Ref", dtAccessories.Rows[iRow]["VoltageID_Slnd"].ToString()) + "/" + GetAttributeValue(Convert.ToInt32(dtAccessories.Rows[iRow]["LineItemID"]), "Enclosure", "", "CustomEnclosureID_Slnd", "Accessory", "AccEnclosure_Ref", dtAccessories.Rows[iRow]["EnclosureID_Slnd"].ToString());
                if (dr["SolenoidEnclosure"].ToString().Length == 1 && dr["SolenoidEnclosure"].ToString().Contains("/"))
                {
                    dr["SolenoidEnclosure"] = string.Empty;
                }
                // The quantity is shown only when SolenoidModel has text. For model ID 0 the
                // column is unset, its ToString is empty, and the quantity stays blank.
                if (String.IsNullOrEmpty(dr["SolenoidModel"].ToString()))
                {
                    dr["SolenoidQty"] = string.Empty; 
                }
                else
                {
                    dr["SolenoidQty"] = dtAccessories.Rows[iRow]["Quantity_Slnd"].ToString();
                }
                    
                // Volume tank and booster models are looked up for every ID, with no "None"
                // handling.
                dr["VolumeTankManfModel"] = GetAttributeValue(Convert.ToInt32(dtAccessories.Rows[iRow]["LineItemID"]), "MfgandModel", "", "CustomMfgAndModelID_VolTank", "Accessory", "AccMfgandModel_Ref", dtAccessories.Rows[iRow]["MfgAndModelID_VolTank"].ToString());
                dr["VolumeBooster"] = GetAttributeValue(Convert.ToInt32(dtAccessories.Rows[iRow]["LineItemID"]), "MfgandModel", "", "CustomMfgAndModelID_VolBstr", "Accessory", "AccMfgandModel_Ref", dtAccessories.Rows[iRow]["MfgAndModelID_VolBstr"].ToString());
                // The quantity is appended only when it is non-empty and not "0". The trim and
                // ReplaceFirst lines sit inside this same block despite their indentation, so they
                // run only when a quantity was appended.
                if (!string.IsNullOrEmpty (dtAccessories.Rows[iRow]["Quantity_VolBstr"].ToString()) && dtAccessories.Rows[iRow]["Quantity_VolBstr"].ToString ()!="0")
                {
                    
                    dr["VolumeBooster"] = dr["VolumeBooster"] +" / "+ dtAccessories.Rows[iRow]["Quantity_VolBstr"].ToString();
                
                String sVolumeBooster ;
                sVolumeBooster = Convert.ToString(dr["VolumeBooster"]);
                // The trimmed booster text is passed to ReplaceFirst with "/" and an empty
                // replacement, and the result is stored back in the column.
                sVolumeBooster =ReplaceFirst(sVolumeBooster.Trim(),"/","");
                dr["VolumeBooster"] = sVolumeBooster;
                }
                // Airset shows "model / filter" when both model and range IDs are positive;
                // otherwise model and filter are joined by one space. Either ID being DBNull makes
                // Convert.ToInt32 throw.
                if (Convert.ToInt32(dtAccessories.Rows[iRow]["MfgAndModelID_Airset"]) > 0 && Convert.ToInt32(dtAccessories.Rows[iRow]["RangeID_Airset"])> 0) dr["AirsetMfgModel"] = GetAttributeValue(Convert.ToInt32(dtAccessories.Rows[iRow]["LineItemID"]), "MfgandModel", "", "CustomMfgAndModelID_Airset", "Accessory", "AccMfgandModel_Ref", dtAccessories.Rows[iRow]["MfgAndModelID_Airset"].ToString()) + " / " + GetAttributeValue(Convert.ToInt32(dtAccessories.Rows[iRow]["LineItemID"]), "Filter", "", "CustomFilter_AirSet", "Accessory", "AccFilter_Ref", dtAccessories.Rows[iRow]["FilterID_Airset"].ToString()); else dr["AirsetMfgModel"] = GetAttributeValue(Convert.ToInt32(dtAccessories.Rows[iRow]["LineItemID"]), "MfgandModel", "", "CustomMfgAndModelID_Airset", "Accessory", "AccMfgandModel_Ref", dtAccessories.Rows[iRow]["MfgAndModelID_Airset"].ToString()) + " " +  GetAttributeValue(Convert.ToInt32(dtAccessories.Rows[iRow]["LineItemID"]), "Filter", "", "CustomFilter_AirSet", "Accessory", "AccFilter_Ref", dtAccessories.Rows[iRow]["FilterID_Airset"].ToString());
                dr["PressureRating"] = GetAttributeValue(Convert.ToInt32(dtSelection.Rows[iRow]["LineItemID"]), "PressRating", "", "", "Selection", "PressRating_REF", dtSelection.Rows[iRow]["PressRatingID"].ToString());
                // FlowDirection is set here for every brand, replacing the blank written in the
                // brand-101 block.
                dr["FlowDirection"] = GetAttributeValue(Convert.ToInt32(dtSelection.Rows[iRow]["LineItemID"]), "FlowDirection", "", "", "Selection", "FlowDirection_REF", dtSelection.Rows[iRow]["FlowDirectionID"].ToString());

                // Flow direction ID 108 combined with valve model 209, 218, 223, 224, 225, 226,
                // 229 or 231 is shown as "Retainer Upstream" instead of the lookup text. Other
                // models keep the lookup.
                if (dtSelection.Rows[iRow]["FlowDirectionID"].ToString() == "108")
                {
                    if (((dtSelection.Rows[iRow]["ValveModelID"].ToString() == "209") || (dtSelection.Rows[iRow]["ValveModelID"].ToString() == "218") || (dtSelection.Rows[iRow]["ValveModelID"].ToString() == "223") || (dtSelection.Rows[iRow]["ValveModelID"].ToString() == "224")
                                        || (dtSelection.Rows[iRow]["ValveModelID"].ToString() == "225") || (dtSelection.Rows[iRow]["ValveModelID"].ToString() == "226") || (dtSelection.Rows[iRow]["ValveModelID"].ToString() == "229")) || dtSelection.Rows[iRow]["ValveModelID"].ToString() == "231")
                    {
                        dr["FlowDirection"] = "Retainer Upstream";
                    }
                }
                // Extension bonnet is looked up for both brands with the selection's LineItemID.
                dr["ExtensionBonnetID"] = GetAttributeValue(Convert.ToInt32(dtSelection.Rows[iRow]["LineItemID"]), "ExtensionBonnet", "", "", "Selection", "ExtensionBonnet_Ref", dtSelection.Rows[iRow]["ExtensionBonnetID"].ToString());
                // This runs after both brand blocks. Whenever rated Cv and characteristic IDs are
                // both non-zero, RatedCvID ends as the characteristic alone, and RatedCv is always
                // replaced by the rated Cv lookup, including the blank set for brand 101.
                if (dtSelection.Rows[iRow]["RatedCvID"].ToString() != "0" && dtSelection.Rows[iRow]["FlowCharacteristicsID"].ToString() != "0")  dr["RatedCvID"] = GetAttributeValue(Convert.ToInt32(dtSelection.Rows[iRow]["LineItemID"]), "FlowCharacteristics", "", "CustomFlowCharacteristic", "Selection", "FlowCharacteristics_ref", dtSelection.Rows[iRow]["FlowCharacteristicsID"].ToString());
                dr["RatedCv"] = GetAttributeValue(Convert.ToInt32(dtSelection.Rows[iRow]["LineItemID"]), "RatedCV", "", "CustomRatedCV", "Selection", "RatedCV_Ref", dtSelection.Rows[iRow]["RatedCvID"].ToString());
                
                // Second limit-switch pass: LSwConRatingType becomes "type / contacts" and
                // PositionID_LmtSw becomes "rating / position", replacing the earlier values.
                // Model 101 shows "None" in both.
                if (dtAccessories.Rows[iRow]["MfgAndModelID_LmtSw"].ToString() != "101" && dtAccessories.Rows[iRow]["MfgAndModelID_LmtSw"].ToString() != "0")
                {
                    dr["LSwConRatingType"] = GetAttributeValue(Convert.ToInt32(dtAccessories.Rows[iRow]["LineItemID"]), "Type", "", "CustomTypeID_LmtSw", "Accessory", "AccType_Ref", dtAccessories.Rows[iRow]["TypeID_LmtSw"].ToString()) + " / " + GetAttributeValue(Convert.ToInt32(dtAccessories.Rows[iRow]["LineItemID"]), "Contacts", "", "CustomContactsID_LmtSw", "Accessory", "AccContacts_Ref", dtAccessories.Rows[iRow]["ContactsID_LmtSw"].ToString());
                    dr["PositionID_LmtSw"] = GetAttributeValue(Convert.ToInt32(dtAccessories.Rows[iRow]["LineItemID"]), "Rating", "", "CustomRatingID_LmtSw", "Accessory", "AccRating_Ref", dtAccessories.Rows[iRow]["RatingID_LmtSw"].ToString()) + " / " + GetAttributeValue(1, "Position", "", "", "", "AccPosition_Ref", dtAccessories.Rows[iRow]["PositionID_LmtSw"].ToString());
                }
                else if (dtAccessories.Rows[iRow]["MfgAndModelID_LmtSw"].ToString() == "101")
                {
                    dr["LSwConRatingType"] = "None";
                    dr["PositionID_LmtSw"] = "None";
                }
                // Positioner details are filled for any model ID except 101, including 0.
                if (dtAccessories.Rows[iRow]["MfgAndModelID_Pstnr"].ToString() !="101")
                {
                        dr["TypeID_Pstnr"] = GetAttributeValue(1, "Type", "", "", "", "AccType_Ref", dtAccessories.Rows[iRow]["TypeID_Pstnr"].ToString());
                        dr["GaugesID_Pstnr"] = GetAttributeValue(1, "Gauges", "", "", "", "AccGauges_Ref", dtAccessories.Rows[iRow]["GaugesID_Pstnr"].ToString());
                        dr["CertificationID_Pstnr"] = GetAttributeValue(1, "Certification", "", "", "", "AccCertification_Ref", dtAccessories.Rows[iRow]["CertificationID_Pstnr"].ToString());
                        dr["InputSignal"] = GetAttributeValue(Convert.ToInt32(dtAccessories.Rows[iRow]["LineItemID"]), "InputCtrlSgnl", "", "CustomInputCtrlSgnlID_Pstnr", "Accessory", "AccInputCtrlSgnl_Ref", dtAccessories.Rows[iRow]["InputCtrlSgnlID_Pstnr"].ToString());
                        dr["OnIncOpID_Pstnr"] = GetAttributeValue(Convert.ToInt32(dtAccessories.Rows[iRow]["LineItemID"]), "Action", "", "", "Accessory", "AccAction_Ref", dtAccessories.Rows[iRow]["Action_Pstnr"].ToString());

                }
                // Seat type is looked up with a fixed first argument of 1 rather than the
                // LineItemID.
                dr["SeatTypeID"] = GetAttributeValue(1, "SeatType", "", "", "", "SeatType_Ref", dtSelection.Rows[iRow]["SeatTypeID"].ToString());
                // Valve model 110 replaces the trim type with a TrimType lookup, sets the valve
                // type text and fills the extra material columns. It runs last, so it overrides
                // what either brand block wrote for these columns.
                if (dtSelection.Rows[iRow]["ValveModelID"].ToString() == "110") //VSB
                {
                    dr["TrimTypeID"] = GetAttributeValue(Convert.ToInt32(dtSelection.Rows[iRow]["LineItemID"]), "TrimType", "", "CustomTrimType", "Selection", "TrimType_Ref", dtSelection.Rows[iRow]["TrimTypeID"].ToString());
                    dr["ValveType"] = "Segmented Ball Valve";
                    dr["SegmentID"] = GetAttributeValue(Convert.ToInt32(dtMaterial.Rows[iRow]["LineItemID"]), "Segment", "", "CustomSegment", "Material", "Segment_Ref", dtMaterial.Rows[iRow]["SegmentID"].ToString());
                    dr["SeatRetainerID"] = GetAttributeValue(Convert.ToInt32(dtMaterial.Rows[iRow]["LineItemID"]), "Seatretainer", "", "CustomSeatRetainer", "Material", "Seatretainer_Ref", dtMaterial.Rows[iRow]["SeatRetainerID"].ToString());
                    dr["StemPostID"] = GetAttributeValue(Convert.ToInt32(dtMaterial.Rows[iRow]["LineItemID"]), "StemPost", "", "CustomStemPost", "Material", "StemPost_Ref", dtMaterial.Rows[iRow]["StemPostID"].ToString());
                    dr["BearingID"] = GetAttributeValue(Convert.ToInt32(dtMaterial.Rows[iRow]["LineItemID"]), "Bearing", "", "CustomBearing", "Material", "Bearing_Ref", dtMaterial.Rows[iRow]["BearingID"].ToString());
                    // GasketID and SteamPackingID both end as "stem packing / gasket".
                    dr["GasketID"] = GetAttributeValue(Convert.ToInt32(dtMaterial.Rows[iRow]["LineItemID"]), "SteamPacking", "", "CustomSteamPacking", "Material", "SteamPacking_Ref", dtMaterial.Rows[iRow]["SteamPackingID"].ToString()) + " / " + GetAttributeValue(Convert.ToInt32(dtMaterial.Rows[iRow]["LineItemID"]), "Gasket", "", "CustomGasket", "Material", "Gasket_Ref", dtMaterial.Rows[iRow]["GasketID"].ToString());
                    dr["SpringID"] = GetAttributeValue(Convert.ToInt32(dtMaterial.Rows[iRow]["LineItemID"]),"Spring","","CustomSpring","Material","Spring_Ref",dtMaterial.Rows[iRow]["SpringID"].ToString());
                    // Spring ID 102 is shown as a fixed alloy name instead of its lookup text.
                    if(dtMaterial.Rows[iRow]["SpringID"].ToString()=="102")
                        dr["SpringID"]="Inconel X-750";
                    dr["EndPostFlangeID"] = GetAttributeValue(Convert.ToInt32(dtMaterial.Rows[iRow]["LineItemID"]), "EndPostFlange", "", "CustomEndPostFlange", "Material", "EndPostFlange_Ref", dtMaterial.Rows[iRow]["EndPostFlangeID"].ToString());
                    dr["OringID"] = GetAttributeValue(Convert.ToInt32(dtMaterial.Rows[iRow]["LineItemID"]), "Oring", "", "CustomOring", "Material", "ORing_Ref", dtMaterial.Rows[iRow]["OringID"].ToString());
                    // RatedCv becomes "rated Cv / characteristic" for model 110, replacing the
                    // plain rated Cv written just before.
                    dr["RatedCv"] = GetAttributeValue(Convert.ToInt32(dtSelection.Rows[iRow]["LineItemID"]), "RatedCV", "", "CustomRatedCV", "Selection", "RatedCV_Ref", dtSelection.Rows[iRow]["RatedCvID"].ToString()) + " / " + GetAttributeValue(Convert.ToInt32(dtSelection.Rows[iRow]["LineItemID"]), "FlowCharacteristics", "", "CustomFlowCharacteristic", "Selection", "FlowCharacteristics_ref", dtSelection.Rows[iRow]["FlowCharacteristicsID"].ToString());
                    dr["ValveType"] = "Segmented Ball Valve";
                    dr["SteamPackingID"] = GetAttributeValue(Convert.ToInt32(dtMaterial.Rows[iRow]["LineItemID"]), "SteamPacking", "", "CustomSteamPacking", "Material", "SteamPacking_Ref", dtMaterial.Rows[iRow]["SteamPackingID"].ToString()) + " / " + GetAttributeValue(Convert.ToInt32(dtMaterial.Rows[iRow]["LineItemID"]), "Gasket", "", "CustomGasket", "Material", "Gasket_Ref", dtMaterial.Rows[iRow]["GasketID"].ToString());
                }

                // Factory notes for this line item fill FN1 to FN40 in order. Rows are selected
                // with a filter built from the item's LineItemID, and each row's second column
                // (ItemArray[1]) is read as a note ID. A positive ID is matched against
                // FactNotesID in the same table, and the first match's Title is written.
                if (dtItemFactoryNotes.Rows.Count > 0)
                {
                    DataRow[] drItemFactNotes = dtItemFactoryNotes.Select("LineItemID=" + Convert.ToInt32(dtSelection.Rows[iRow]["LineItemID"]).ToString());
                    // A note with ID 0 or no match leaves its slot empty, so slots are not
                    // compacted. For example, notes with IDs 0 and 12 fill only FN2. Notes past
                    // the fortieth are ignored.
                    for (Int32 irowCount = 0; irowCount < drItemFactNotes.Length && irowCount < 40; irowCount++)
                    {
                        // Convert.ToInt32 on a DBNull note ID throws, which ends the row.
                        if (Convert.ToInt32(drItemFactNotes[irowCount].ItemArray[1]) > 0)
                        {
                            DataRow[] drFactNotes = dtItemFactoryNotes.Select("FactNotesID='" + drItemFactNotes[irowCount].ItemArray[1].ToString() + "'");
                            if (drFactNotes.Length > 0)
                            {
                                dr["FN" + (irowCount + 1).ToString()] = Convert.ToString(drFactNotes[0]["Title"]);
                            }
                        }
                    }
                }
                // The version text comes from the first row of dtVarsion; an empty table throws
                // and the row is not added.
                dr["Version"] = "Version : " + Convert.ToString(dtVarsion.Rows[0]["BuildVersion"]);
                // Uses today's date. In a custom format string, "/" is replaced by the current
                // culture's date separator, so the text may show dots or dashes.
                dr["Date"] = System.DateTime.Now.ToString("dd/MM/yyyy");

                DataRow[] drRevision;
                // Revision history: the rows of dtItemInfo for this line item fill slots 0 to 25
                // in the order Select returns them. Each slot gets its index as the revision
                // number, the date as dd.MM.yy and the project user name. For example, three
                // revisions fill Revision0 to Revision2 with 0, 1 and 2.
                drRevision = dtItemInfo.Select("LineItemID = " + Convert.ToInt32(dtServiceCond.Rows[iRow]["LineItemID"]).ToString());
                for (Int32 irow = 0; irow < drRevision.Length && irow <26; irow++)
                {
                    dr["Revision" + irow.ToString()] = irow;
                    // RevisionDate is parsed from its text with the current culture. A value that
                    // cannot be parsed throws FormatException, and the row is not added.
                    DateTime dRevDate = System.DateTime.Parse(drRevision[irow]["RevisionDate"].ToString());
                    dr["RevisionDate" + irow.ToString()] = dRevDate.ToString("dd.MM.yy");
                    // Every revision slot gets the same user name from the first project row, and
                    // the name is skipped when there is no project row.
                    if (dtProjectInfo.Rows.Count > 0)
                        dr["UP_UserName" + irow.ToString()] = dtProjectInfo.Rows[0]["UP_UserName"].ToString();

                }
                // This is the only place the row joins the table, so a sheet has a row only for
                // items whose whole build succeeded.
                dtSpecSheet.Rows.Add(dr);
            }
            catch (Exception mmmm)
            {
                // An exception anywhere above lands here. The message and method name are shown
                // with an OK button, no row is added, and dr keeps the partial row until the next
                // call replaces it.
                frmMsgBox.Show (mmmm.Message + " frmSpecSheet : UpdateSpecSheetDataTable",  frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

    }
}
