/*
 * Builds the side-by-side tables that frmCompare shows for two line items. Each compare method
 * walks an attribute-definition table, reads the named template column from row 0 of the current
 * and comparison data tables, and adds one Attribute/FirstAllData/SecondAllData row per displayed
 * attribute after a heading row. The service-condition path hides values that do not fit each
 * item's fluid type and appends units taken from a following unit row. The actuator path turns
 * stored codes into reference-table text through GetAttributeDesc and appends torque and
 * air-supply units. The remaining methods build OleDb SQL from FirstLineItemID, SecondLineItemID
 * and, when MDIMain.IsRevisionCompare is set, the two revision IDs; errors inside each try block
 * are shown through frmMsgBox and whatever was built so far is returned.
 */
using MelvaRo.Classes;
using melvoLin;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;

namespace MelvaRo.Forms
{
    public partial class frmCompare : Form
    {
        // Set CompareGrid DataSource for Service Condition
        DataTable ServiceConditionCompareData(DataTable dtCurrentData, DataTable dtCompareData, DataTable dtAttributes, string sAttributeHeader)
        {
            // The result layout is shared with AcuatorCompareData. Attribute holds the label,
            // FirstAllData the current item's value with its unit, and SecondAllData the compared
            // item's value with its unit. Columns added by name only are string columns, so every
            // value is stored as text.
            DataTable dtCompareResult = new DataTable();
            dtCompareResult.Columns.Add("Attribute");
            dtCompareResult.Columns.Add("FirstAllData");
            dtCompareResult.Columns.Add("SecondAllData");

            // The first row carries only the section heading passed in as sAttributeHeader, so
            // both of its data cells stay DBNull.
            DataRow dr = dtCompareResult.NewRow();
            dr["Attribute"] = sAttributeHeader;
            dtCompareResult.Rows.Add(dr);

            // These hold the fluid type codes of the two items. They stay 0 when GetFluidType
            // returns no rows, and then none of the fluid-specific blanking rules below applies to
            // either column.
            int FluidTypeID = 0, SecondFluidTypeID = 0;
            string Openingpercentunit = "";
            string Secondrowopeningpercent = "";

            // GetFluidType returns the columns Attribute, FirstData and SecondData, so index 1 is
            // the first item's FluidTypeID and index 2 the second's. Only its first row is read,
            // and these conversions run outside the try block below.
            DataTable FluidData = GetFluidType();
            if (FluidData.Rows.Count > 0 && FluidData != null)
            {
                FluidTypeID = Convert.ToInt32(FluidData.Rows[0][1]);
                SecondFluidTypeID = Convert.ToInt32(FluidData.Rows[0][2]);
            }
            try
            {
                // Attribute rows are read in pairs, a value row followed by its unit row. When the
                // unit row is used, the body also advances i, so one output row is produced per
                // value row, not per attribute row. Rows without a unit partner produce their own
                // output row.
                for (int i = 0; i < dtAttributes.Rows.Count; i++)
                {

                    string UnitCurrData = "";

                    string UnitCompData = "";

                    string ActualColNamecurrData = "";

                    string ActualColNamecompData = "";

                    // StrTemplateCol names the column in both data tables that holds this
                    // attribute's value. strCustomColActuadorData names a second column, which is
                    // read only by the MolecularWeightSC selector below.
                    string StrTemplateCol = dtAttributes.Rows[i]["TemplateColName"].ToString();

                    string TemplatesuplierCol = "";

                    string strCustomColActuadorData = dtAttributes.Rows[i]["TemplateCustomColName"].ToString();

                    dr = dtCompareResult.NewRow();

                    // An empty AttributeDesc leaves the Attribute cell DBNull instead of writing
                    // an empty label.
                    if (dtAttributes.Rows[i]["AttributeDesc"].ToString() != string.Empty)
                    {
                        dr["Attribute"] = dtAttributes.Rows[i]["AttributeDesc"];

                    }
                    // Precondition: every row whose column name lacks Warnings must be followed by
                    // another row. That next row's TemplateColName is read here to decide whether
                    // it carries this value's unit; on the last row the index throws and the catch
                    // below reports the error.
                    if (!StrTemplateCol.Contains("Warnings"))
                    {
                        TemplatesuplierCol = dtAttributes.Rows[i + 1]["TemplateColName"].ToString();
                    }

                    // Only row 0 of each data table is read, so both tables must contain at least
                    // one row or the loop stops in the catch.
                    ActualColNamecurrData = dtCurrentData.Rows[0][StrTemplateCol].ToString();
                    ActualColNamecompData = dtCompareData.Rows[0][StrTemplateCol].ToString();

                    // For MolecularWeightSC rows, the custom column holds an integer selector
                    // shared by three attribute rows. A value of 0 keeps Molecular Weight, 1 keeps
                    // Gas Specific Gravity, and 2 keeps Density; the other two values are blanked.
                    // For example, a current selector of 1 blanks that item's Molecular Weight and
                    // Density but leaves Gas Specific Gravity. An empty selector cell counts as 0,
                    // and each item is judged by its own selector.
                    if (StrTemplateCol.Contains("MolecularWeightSC"))
                    {
                        int CurrentGasSpecificDesity = 0;
                        int CompareGasSpecificDesity = 0;
                        if (dtCurrentData.Rows[0][strCustomColActuadorData].ToString() != "")
                        {
                            CurrentGasSpecificDesity = Convert.ToInt32(dtCurrentData.Rows[0][strCustomColActuadorData]);
                        }
                        if (dtCompareData.Rows[0][strCustomColActuadorData].ToString() != "")
                        {
                            CompareGasSpecificDesity = Convert.ToInt32(dtCompareData.Rows[0][strCustomColActuadorData]);
                        }
                        if (dtAttributes.Rows[i]["AttributeDesc"].ToString() == "Molecular Weight")
                        {
                            if (CurrentGasSpecificDesity == 0){ }
                            else { ActualColNamecurrData = ""; }

                            if (CompareGasSpecificDesity == 0) { }
                            else { ActualColNamecompData = ""; }
                        }
                        else if (dtAttributes.Rows[i]["AttributeDesc"].ToString() == "Gas Specific Gravity")
                        {
                            if (CurrentGasSpecificDesity == 1){}
                            else { ActualColNamecurrData = ""; }

                            if (CompareGasSpecificDesity == 1) { }
                            else { ActualColNamecompData = ""; }
                        }
                        else if (dtAttributes.Rows[i]["AttributeDesc"].ToString() == "Density")
                        {
                            if (CurrentGasSpecificDesity == 2) { }
                            else { ActualColNamecurrData = ""; }

                            if (CompareGasSpecificDesity == 2) { }
                            else { ActualColNamecompData = ""; }
                        }
                    }

                    // A following column name that contains UOM, Unit, Uom or uom marks that row
                    // as the unit row for this value, and its raw unit text is read for both
                    // items. The same test further down decides whether the unit is appended and
                    // the unit row is skipped.
                    if ((TemplatesuplierCol.Contains("UOM") || TemplatesuplierCol.Contains("Unit") || TemplatesuplierCol.Contains("Uom")) ||
                        TemplatesuplierCol.Contains("uom"))
                    {
                        UnitCurrData = dtCurrentData.Rows[0][TemplatesuplierCol].ToString();
                        UnitCompData = dtCompareData.Rows[0][TemplatesuplierCol].ToString();
                    }

                    // Unit text is converted for display only when the following row's
                    // AttributeColName is exactly Units; otherwise the raw stored unit text is
                    // used as read.
                    if (!StrTemplateCol.Contains("Warnings"))
                    {
                        if (dtAttributes.Rows[i + 1]["AttributeColName"].ToString() == "Units")
                        {
                            // For a Diff. Press. attribute, a current unit of psi g or psi a
                            // becomes psid. Any other non-empty unit on that attribute goes
                            // through GetDisplayUnitValue and then loses a trailing G or A
                            // (case-insensitive), so a display unit psig becomes psi. If it has no
                            // such letter but contains '[', it loses its last three characters.
                            // Other attributes only get the GetDisplayUnitValue mapping, and an
                            // empty unit is left empty.
                            if ((UnitCurrData.Trim() == "psi g" || UnitCurrData.Trim() == "psi a") && !string.IsNullOrEmpty(UnitCurrData) && dtAttributes.Rows[i]["AttributeDesc"].ToString().Trim() == "Diff. Press.")
                            {
                                UnitCurrData = "psid";
                            }
                            else if ((UnitCurrData.Trim() != "psi g" || UnitCurrData.Trim() != "psi a") && !string.IsNullOrEmpty(UnitCurrData) && dtAttributes.Rows[i]["AttributeDesc"].ToString().Trim() == "Diff. Press.")
                            {
                                UnitCurrData = GetDisplayUnitValue(UnitCurrData);
                                if (UnitCurrData.Substring(UnitCurrData.Length - 1, 1).ToUpper() == "G" || UnitCurrData.Substring(UnitCurrData.Length - 1, 1).ToUpper() == "A")
                                {
                                    UnitCurrData = UnitCurrData.Substring(0, UnitCurrData.Length - 1);
                                }
                                else if (UnitCurrData.Contains('['))
                                {
                                    UnitCurrData = UnitCurrData.Substring(0, UnitCurrData.Length - 3);
                                }
                            }
                            else if (!string.IsNullOrEmpty(UnitCurrData))
                            {
                                UnitCurrData = GetDisplayUnitValue(UnitCurrData);
                            }


                            // This is the same unit conversion as above, applied to the compared
                            // item's unit text.
                            if ((UnitCompData.Trim() == "psi g" || UnitCompData.Trim() == "psi a") && !string.IsNullOrEmpty(UnitCompData) && dtAttributes.Rows[i]["AttributeDesc"].ToString().Trim() == "Diff. Press.")
                            {
                                UnitCompData = "psid";
                            }
                            else if ((dtAttributes.Rows[i]["AttributeDesc"].ToString().Trim() == "Diff. Press.") && (UnitCompData.Trim() != "psi g" || UnitCompData.Trim() != "psi a") && !string.IsNullOrEmpty(UnitCompData))
                            {
                                UnitCompData = GetDisplayUnitValue(UnitCompData);
                                if (UnitCompData.Substring(UnitCompData.Length - 1, 1).ToUpper() == "G" || UnitCompData.Substring(UnitCompData.Length - 1, 1).ToUpper() == "A")
                                {
                                    UnitCompData = UnitCompData.Substring(0, UnitCompData.Length - 1);
                                }
                                else if (UnitCompData.Contains('[')) 
                                {
                                    UnitCompData = UnitCompData.Substring(0, UnitCompData.Length - 3);
                                }
                            }
                            else if (!string.IsNullOrEmpty(UnitCompData))
                            {
                                UnitCompData = GetDisplayUnitValue(UnitCompData);
                            }
                        }
                    }


                    // Blanking by the current item's fluid type runs after the MolecularWeightSC
                    // selector, so it overrides it: with FluidTypeID 1, a MolecularWeightSC row is
                    // empty whatever the selector says. Matching uses Contains, so any column name
                    // that includes a listed fragment is blanked. Every branch does the same
                    // thing, so the order of the else-if chain does not change the result.
                    if (FluidTypeID == 1)//Gas
                    {
                        if (StrTemplateCol.Contains("Mach"))
                        {
                            ActualColNamecurrData = "";
                        }
                        else if (StrTemplateCol.Contains("MolecularWeightSC"))
                        {
                            ActualColNamecurrData = "";
                        }
                        else if (StrTemplateCol.Contains("Xt"))
                        {
                            ActualColNamecurrData = "";
                        }
                        else if (StrTemplateCol.Contains("SpHeatRatio"))
                        {
                            ActualColNamecurrData = "";
                        }
                        else if (StrTemplateCol.Contains("CompressFactor"))
                        {
                            ActualColNamecurrData = "";
                        }
                    }
                    else if (FluidTypeID == 2)//liquid
                    {
                        // Liquid blanks the six fragments below. Mach, Xt, MolecularWeightSC,
                        // SpHeatRatio and CompressFactor values stay visible for a liquid item.
                        if (StrTemplateCol.Contains("OutletVelocitySC"))
                        {
                            ActualColNamecurrData = "";
                        }
                        else if (StrTemplateCol.Contains("LiquidGFSC"))
                        {
                            ActualColNamecurrData = "";
                        }
                        else if (StrTemplateCol.Contains("FLSC"))
                        {
                            ActualColNamecurrData = "";
                        }
                        else if (StrTemplateCol.Contains("VapourPressSC"))
                        {
                            ActualColNamecurrData = "";
                        }
                        else if (StrTemplateCol.Contains("CriticalPressSC"))
                        {
                            ActualColNamecurrData = "";
                        }
                        else if (StrTemplateCol.Contains("ViscositySC"))
                        {
                            ActualColNamecurrData = "";
                        }
                    }
                    else if (FluidTypeID == 3)//steam
                    {
                        // Steam blanks all six liquid fragments plus MolecularWeightSC,
                        // SpHeatRatio and CompressFactor, but unlike gas it keeps Mach and Xt.
                        if (StrTemplateCol.Contains("OutletVelocitySC"))
                        {
                            ActualColNamecurrData = "";
                        }
                        else if (StrTemplateCol.Contains("LiquidGFSC"))
                        {
                            ActualColNamecurrData = "";
                        }
                        else if (StrTemplateCol.Contains("FLSC"))
                        {
                            ActualColNamecurrData = "";
                        }
                        else if (StrTemplateCol.Contains("VapourPressSC"))
                        {
                            ActualColNamecurrData = "";
                        }
                        else if (StrTemplateCol.Contains("CriticalPressSC"))
                        {
                            ActualColNamecurrData = "";
                        }
                        else if (StrTemplateCol.Contains("ViscositySC"))
                        {
                            ActualColNamecurrData = "";
                        }
                        else if (StrTemplateCol.Contains("MolecularWeightSC"))
                        {
                            ActualColNamecurrData = "";
                        }
                        else if (StrTemplateCol.Contains("SpHeatRatio"))
                        {
                            ActualColNamecurrData = "";
                        }
                        else if (StrTemplateCol.Contains("CompressFactor"))
                        {
                            ActualColNamecurrData = "";
                        }
                    }


                    // The compared item gets the same rules, keyed on its own fluid type, so the
                    // two columns can hide different attributes on the same row. In its steam
                    // chain MolecularWeightSC is tested earlier than in the current-item chain;
                    // since each match only blanks the value, this gives the same outcome.
                    if (SecondFluidTypeID == 1)//Gas
                    {
                        if (StrTemplateCol.Contains("Mach"))
                        {
                            ActualColNamecompData = "";
                        }
                        else if (StrTemplateCol.Contains("MolecularWeightSC"))
                        {
                            ActualColNamecompData = "";
                        }
                        else if (StrTemplateCol.Contains("Xt"))
                        {
                            ActualColNamecompData = "";
                        }
                        else if (StrTemplateCol.Contains("SpHeatRatio"))
                        {
                            ActualColNamecompData = "";
                        }
                        else if (StrTemplateCol.Contains("CompressFactor"))
                        {
                            ActualColNamecompData = "";
                        }
                    }
                    else if (SecondFluidTypeID == 2)//liquid
                    {
                        if (StrTemplateCol.Contains("OutletVelocitySC"))
                        {
                            ActualColNamecompData = "";
                        }
                        else if (StrTemplateCol.Contains("LiquidGFSC"))
                        {
                            ActualColNamecompData = "";
                        }
                        else if (StrTemplateCol.Contains("FLSC"))
                        {
                            ActualColNamecompData = "";
                        }
                        else if (StrTemplateCol.Contains("VapourPressSC"))
                        {
                            ActualColNamecompData = "";
                        }
                        else if (StrTemplateCol.Contains("CriticalPressSC"))
                        {
                            ActualColNamecompData = "";
                        }
                        else if (StrTemplateCol.Contains("ViscositySC"))
                        {
                            ActualColNamecompData = "";
                        }
                    }
                    else if (SecondFluidTypeID == 3)//steam
                    {
                        if (StrTemplateCol.Contains("OutletVelocitySC"))
                        {
                            ActualColNamecompData = "";
                        }
                        else if (StrTemplateCol.Contains("LiquidGFSC"))
                        {
                            ActualColNamecompData = "";
                        }
                        else if (StrTemplateCol.Contains("MolecularWeightSC"))
                        {
                            ActualColNamecompData = "";
                        }
                        else if (StrTemplateCol.Contains("FLSC"))
                        {
                            ActualColNamecompData = "";
                        }
                        else if (StrTemplateCol.Contains("VapourPressSC"))
                        {
                            ActualColNamecompData = "";
                        }
                        else if (StrTemplateCol.Contains("CriticalPressSC"))
                        {
                            ActualColNamecompData = "";
                        }
                        else if (StrTemplateCol.Contains("ViscositySC"))
                        {
                            ActualColNamecompData = "";
                        }
                        else if (StrTemplateCol.Contains("SpHeatRatio"))
                        {
                            ActualColNamecompData = "";
                        }
                        else if (StrTemplateCol.Contains("CompressFactor"))
                        {
                            ActualColNamecompData = "";
                        }
                    }

                    // TravelSC rows take their unit text from GetOpeningPercentUnits, reading
                    // columns 1 and 2 of its first row for the two items. That table is queried
                    // again each time a TravelSC row is reached, and it must have a row or the
                    // indexer throws into the catch.
                    if (StrTemplateCol.Contains("TravelSC"))
                    {
                        DataTable dtOpeningPercent = GetOpeningPercentUnits();
                        Openingpercentunit = dtOpeningPercent.Rows[0][1].ToString();
                        Secondrowopeningpercent = dtOpeningPercent.Rows[0][2].ToString();
                    }

                    // When a unit row follows, value and unit are joined with two spaces, so 12.5
                    // and bar give '12.5  bar'. A blanked value leaves its cell DBNull, so no lone
                    // unit is shown. The i++ skips the unit row, so the loop's own increment lands
                    // on the next value row.
                    if ((TemplatesuplierCol.Contains("UOM") || TemplatesuplierCol.Contains("Unit") || TemplatesuplierCol.Contains("Uom")) ||
                        TemplatesuplierCol.Contains("uom"))
                    {
                        if (ActualColNamecurrData != "")
                        {
                            dr["FirstAllData"] = ActualColNamecurrData + "  " + UnitCurrData;
                        }
                        if (ActualColNamecompData != "")
                        {
                            dr["SecondAllData"] = ActualColNamecompData + "  " + UnitCompData;
                        }
                        i++;
                    }
                    else
                    {
                        // Without a unit row, the value is written as is, including an empty
                        // string when it was blanked. TravelSC values get the opening-percent unit
                        // instead, and that unit is appended even when the value is empty.
                        if (StrTemplateCol.Contains("TravelSC"))
                        {
                            dr["FirstAllData"] = ActualColNamecurrData + "  " + Openingpercentunit;
                            dr["SecondAllData"] = ActualColNamecompData + "  " + Secondrowopeningpercent;
                        }
                        else
                        {
                            dr["FirstAllData"] = ActualColNamecurrData;
                            dr["SecondAllData"] = ActualColNamecompData;
                        }

                    }

                    dtCompareResult.Rows.Add(dr);
                }
            }
            catch (Exception ex)
            {
                // Any exception ends the loop; the message names the method, and the rows added
                // before the failure are still returned.
                frmMsgBox.Show("frmCompare : ServiceConditionCompareData -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            finally
            {
                dtCompareResult.Dispose();
            }
            return dtCompareResult;
        }

        // Set CompareGrid DataSource for Acuator
        DataTable AcuatorCompareData(DataTable dtCurrentData, DataTable dtCompareData, DataTable dtAttributes, string sAttributeHeader)
        {
            // This uses the same three-column layout and heading row as
            // ServiceConditionCompareData.
            DataTable dtCompareResult = new DataTable();
            dtCompareResult.Columns.Add("Attribute");
            dtCompareResult.Columns.Add("FirstAllData");
            dtCompareResult.Columns.Add("SecondAllData");

            DataRow dr = dtCompareResult.NewRow();
            dr["Attribute"] = sAttributeHeader;
            dtCompareResult.Rows.Add(dr);

            // These lookup names are overwritten just before each GetAttributeDesc call, so a
            // value from an earlier row is never used for a later lookup.
            string sAttrColName = "";
            string sActtableName = "";
            string sActIDname = "";
            string UnitTorqueSelection = "";
            string SecondUnitTorqueSelection = "";
            // These are the actuator type codes of the two items. They are set when the ActTypeID
            // attribute row is reached and kept for all later rows, so rows listed before
            // ActTypeID see 0 for both.
            int Actuatortype2 = 0, Actuatortype1 = 0;

            string AirUnit = "";
            string Airsecondrow = "";

            // The air supply and torque unit tables are read by position: column 1 of the first
            // row for the current item and column 2 for the compared one. A null or empty table
            // leaves the unit string empty, and values are then followed only by the two-space
            // separator. These lookups run before the try block.
            DataTable dtAirSupplyUnit = GetActuatorAvailableAirSupplyUnits();
            if (dtAirSupplyUnit != null && dtAirSupplyUnit.Rows.Count > 0)
            {
                AirUnit = dtAirSupplyUnit.Rows[0][1].ToString();
                Airsecondrow = dtAirSupplyUnit.Rows[0][2].ToString();
            }

            DataTable dtTorqueUnit = GetTorqueUnits();
            if (dtTorqueUnit != null && dtTorqueUnit.Rows.Count > 0)
            {
                UnitTorqueSelection = dtTorqueUnit.Rows[0][1].ToString();
                SecondUnitTorqueSelection = dtTorqueUnit.Rows[0][2].ToString();
            }
            try
            {


                // Unlike the service-condition path, every attribute row yields exactly one output
                // row; rows are not paired with unit rows.
                for (int i = 0; i < dtAttributes.Rows.Count; i++)
                {
                    string sCurrAcuatorValue = "";
                    string sCompareAcuatorValue = "";
                    string sCurrentDesc = "";
                    string sCompareDesc = "";

                    string sActColName = dtAttributes.Rows[i]["TemplateColName"].ToString();
                    string sCustomColActuadorData = dtAttributes.Rows[i]["TemplateCustomColName"].ToString();

                    dr = dtCompareResult.NewRow();

                    if (dtAttributes.Rows[i]["AttributeDesc"].ToString() != string.Empty)
                    {
                        dr["Attribute"] = dtAttributes.Rows[i]["AttributeDesc"];
                    }

                    // The current table must have a row here, while the compared table may be
                    // empty. With no compared row, Actuatortype2 stays 0 and sCompareAcuatorValue
                    // stays empty, so the compared column shows only the appended units.
                    if (sActColName == "ActTypeID")
                    {
                        Actuatortype1 = Convert.ToInt32(dtCurrentData.Rows[0][sActColName]);
                        if (dtCompareData.Rows.Count>0)
                            Actuatortype2 = Convert.ToInt32(dtCompareData.Rows[0][sActColName]);
                    }

                    sCurrAcuatorValue = dtCurrentData.Rows[0][sActColName].ToString();
                    if (dtCompareData.Rows.Count > 0) sCompareAcuatorValue = dtCompareData.Rows[0][sActColName].ToString();

                    // This resolves the current value. A column whose name contains ID and whose
                    // code is not empty, 0 or 100 is turned into text by GetAttributeDesc, using
                    // the table and column names from this attribute row; the code must parse as
                    // an integer. ActSupplyVoltage is looked up the same way even though its name
                    // has no ID. A code of 100 with a Custom or Custum column reads that custom
                    // text column. Everything else shows the raw stored value.
                    if (sCurrAcuatorValue != "" && sCurrAcuatorValue != "0" && sActColName.Contains("ID") && sCurrAcuatorValue != "100")
                    {
                        sAttrColName = dtAttributes.Rows[i]["AttributeColName"].ToString();
                        sActtableName = dtAttributes.Rows[i]["AttributeTableName"].ToString();
                        sActIDname = dtAttributes.Rows[i]["AttributeIDColName"].ToString();
                        sCurrentDesc = GetAttributeDesc(sActIDname, Convert.ToInt32(sCurrAcuatorValue), sActtableName, sAttrColName);
                    }
                    else if ((sActColName.Trim() == "ActSupplyVoltage") && (sCurrAcuatorValue != "100" && sCurrAcuatorValue != "0" && sCurrAcuatorValue != ""))
                    {
                        sAttrColName = dtAttributes.Rows[i]["AttributeColName"].ToString();
                        sActtableName = dtAttributes.Rows[i]["AttributeTableName"].ToString();
                        sActIDname = dtAttributes.Rows[i]["AttributeIDColName"].ToString();
                        sCurrentDesc = GetAttributeDesc(sActIDname, Convert.ToInt32(sCurrAcuatorValue), sActtableName, sAttrColName);
                    }
                    else if ((sCustomColActuadorData.Contains("Custum") || sCustomColActuadorData.Contains("Custom")) && sCurrAcuatorValue == "100")
                    {
                        sCurrentDesc = dtCurrentData.Rows[0][sCustomColActuadorData].ToString();

                    }
                    else
                    {
                        sCurrentDesc = dtCurrentData.Rows[0][sActColName].ToString();
                    }

                    // When the current actuator type code is 100, the five listed custom rows
                    // whose stored code is 0 also show their custom text column. This runs after
                    // the branch above and replaces its result.
                    if (Actuatortype1 == 100 &&
                        (sCustomColActuadorData.Contains("CustumActModel") || sCustomColActuadorData.Contains("CustumActSize") ||
                        sCustomColActuadorData.Contains("CustomActOrie") || sCustomColActuadorData.Contains("CustomFailPosition") ||
                        sCustomColActuadorData.Contains("CustomManualOverride")) && sCurrAcuatorValue == "0")
                    {
                        sCurrentDesc = dtCurrentData.Rows[0][sCustomColActuadorData].ToString();

                    }

                    //Compare

                    if (sCompareAcuatorValue != "" && sCompareAcuatorValue != "0" && sActColName.Contains("ID") && sCompareAcuatorValue != "100")
                    {
                        // This is the same code-to-text resolution for the compared item. The
                        // branches that read dtCompareData check first that it has a row, so a
                        // missing comparison record gives empty descriptions instead of an
                        // exception.
                        sAttrColName = dtAttributes.Rows[i]["AttributeColName"].ToString();
                        sActtableName = dtAttributes.Rows[i]["AttributeTableName"].ToString();
                        sActIDname = dtAttributes.Rows[i]["AttributeIDColName"].ToString();
                        sCompareDesc = GetAttributeDesc(sActIDname, Convert.ToInt32(sCompareAcuatorValue), sActtableName, sAttrColName);

                    }
                    else if ((sActColName.Trim() == "ActSupplyVoltage") && (sCompareAcuatorValue != "100" && sCompareAcuatorValue != "0" && sCompareAcuatorValue != ""))
                    {
                        sAttrColName = dtAttributes.Rows[i]["AttributeColName"].ToString();
                        sActtableName = dtAttributes.Rows[i]["AttributeTableName"].ToString();
                        sActIDname = dtAttributes.Rows[i]["AttributeIDColName"].ToString();
                        sCompareDesc = GetAttributeDesc(sActIDname, Convert.ToInt32(sCompareAcuatorValue), sActtableName, sAttrColName);
                    }
                    else if ((sCustomColActuadorData.Contains("Custom") ||
                        sCustomColActuadorData.Contains("Custum")) && sCompareAcuatorValue == "100")
                    {
                        if (dtCompareData.Rows.Count > 0)
                            sCompareDesc = dtCompareData.Rows[0][sCustomColActuadorData].ToString();

                    }
                    else
                    {
                        if (dtCompareData.Rows.Count > 0)
                            sCompareDesc = dtCompareData.Rows[0][sActColName].ToString();
                    }

                    // This is the custom-text override for the compared item, keyed on
                    // Actuatortype2 and the compared code.
                    if (Actuatortype2 == 100 &&
                        (sCustomColActuadorData.Contains("CustumActModel") || sCustomColActuadorData.Contains("CustumActSize") ||
                        sCustomColActuadorData.Contains("CustomActOrie") || sCustomColActuadorData.Contains("CustomFailPosition") ||
                        sCustomColActuadorData.Contains("CustomManualOverride")) && sCompareAcuatorValue == "0")
                    {
                        if (dtCompareData.Rows.Count > 0)
                            sCompareDesc = dtCompareData.Rows[0][sCustomColActuadorData].ToString();
                    }

                    // Mast, torque and valve thrust values get the torque unit for both items. The
                    // unit is appended even when a description is empty, so an empty value shows
                    // as two spaces followed by the unit.
                    if (sActColName.Trim() == "ActMast" || sActColName.Trim() == "ActTorque" ||
                        sActColName.Trim() == "ActTorqueWithSafetyFactor" || sActColName.Trim() == "ActSpringStartTorque" || sActColName.Trim() == "ActSpringEndTorque"
                        || sActColName.Trim() == "ActPneumaticStartTorque" || sActColName.Trim() == "ActPneumaticEndTorque" || sActColName.Trim() == "ActBDynamicTorque"
                        || sActColName.Trim() == "ActValveThrust"
                        )
                    {
                        sCurrentDesc = sCurrentDesc + "  " + UnitTorqueSelection;
                        sCompareDesc = sCompareDesc + "  " + SecondUnitTorqueSelection;
                    }

                    // Available actuator torque gets a unit only when the item's actuator type
                    // code is neither 104 nor 100. Each item is checked against its own type, so
                    // one column can carry a unit while the other does not.
                    if (sActColName.Trim() == "ActAvailActuatorTorque")
                    {
                        if (Actuatortype1 != 104)
                        {
                            if (Actuatortype1 != 100)
                            {
                                sCurrentDesc = sCurrentDesc + "  " + UnitTorqueSelection;
                            }
                        }
                    }

                    if (sActColName.Trim() == "ActAvailActuatorTorque")
                    {
                        if (Actuatortype2 != 104)
                        {
                            if (Actuatortype2 != 100)
                            {
                                sCompareDesc = sCompareDesc + "  " + SecondUnitTorqueSelection;
                            }
                        }
                    }

                    // Available and maximum air supply values get the air supply unit read before
                    // the loop, the first for the current item and the second for the compared
                    // item.
                    if (sActColName.Trim() == "ActAvailAirSupply" || sActColName.Trim() == "ActMaxAirSupply")
                    {
                        sCurrentDesc = sCurrentDesc + "  " + AirUnit;
                        sCompareDesc = sCompareDesc + "  " + Airsecondrow;
                    }

                    // Both cells are always written here, so unlike the service-condition path an
                    // actuator row never keeps DBNull data cells from blanking.
                    dr["FirstAllData"] = sCurrentDesc;
                    dr["SecondAllData"] = sCompareDesc;
                    dtCompareResult.Rows.Add(dr);
                }
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmCompare : AcuatorCompareData -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            finally
            {
                dtCompareResult.Dispose();
            }
            return dtCompareResult;
        }

        //Get TagNo based on LineItemID
        public DataTable GetTagNo()
        {
            string StrTagNo;
            string StrSecondTagNo;
            DataTable dt = new DataTable();

            try
            {
                // Without revision compare, each query picks the Selection row whose Revision
                // equals the highest Revision stored for that LineItemID. With revision compare,
                // the exact FirstLineItemRevisionID and SecondLineItemRevisionID are used. IDs are
                // converted to text and spliced into the SQL.
                if (!MDIMain.IsRevisionCompare)
                {
                    StrTagNo = "Select TagNo From Selection Where LineItemID=" + FirstLineItemID.ToString() + " AND (Revision=(SELECT MAX(Revision) FROM Selection WHERE LineItemID = " + FirstLineItemID.ToString() + "))";
                    StrSecondTagNo = "Select TagNo From Selection Where LineItemID=" + SecondLineItemID.ToString() + " AND (Revision=(SELECT MAX(Revision) FROM  Selection WHERE LineItemID = " + SecondLineItemID.ToString() + "))";
                }
                else
                {
                    StrTagNo = "Select TagNo From Selection Where LineItemID=" + FirstLineItemID.ToString() + " AND Revision=" + FirstLineItemRevisionID.ToString();
                    StrSecondTagNo = "Select TagNo From Selection Where LineItemID=" + SecondLineItemID.ToString() + " AND Revision=" + SecondLineItemRevisionID.ToString();
                }

                // Both queries run against the project database through sProjectConnString.
                DataTable dtTagNo = clsObjectClass.objclsCommon.FillDataTable(StrTagNo, clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString);
                DataTable dtSecondTagNo = clsObjectClass.objclsCommon.FillDataTable(StrSecondTagNo, clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString);

                dt.Columns.Add("Attribute");
                dt.Columns.Add("FirstData");
                dt.Columns.Add("SecondData");

                // One output row labelled Tag No. is added per row of the first result, and each
                // copies row 0 of both results. An empty first result returns the three columns
                // with no rows, while an empty second result makes the indexer throw into the
                // catch.
                for (int i = 0; i < dtTagNo.Rows.Count; i++)
                {
                    DataRow dr = dt.NewRow();
                    dr["Attribute"] = "Tag No.";
                    dr["FirstData"] = dtTagNo.Rows[0]["TagNo"];
                    dr["SecondData"] = dtSecondTagNo.Rows[0]["TagNo"];
                    dt.Rows.Add(dr);
                }
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmCompare : GetTagNo -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            return dt;
        }

        //Get Qunatity based on LineItemID
        public DataTable GetQuantityFromLineIndex()
        {
            string StrQuantity;
            string StrSecondQuantity;
            DataTable dt = new DataTable();

            try
            {
                // These queries use the same revision rules as GetTagNo, applied to the Quantity
                // column of LineIndex.
                if (!MDIMain.IsRevisionCompare)
                {
                    StrQuantity = "Select Quantity From LineIndex Where LineItemID=" + FirstLineItemID.ToString() +
                                  " AND (Revision=(SELECT MAX(Revision) FROM LineIndex WHERE LineItemID = " +
                                  FirstLineItemID.ToString() + "))";
                    StrSecondQuantity = "Select Quantity From LineIndex Where LineItemID=" + SecondLineItemID.ToString() +
                                        " AND (Revision=(SELECT MAX(Revision) FROM  LineIndex WHERE LineItemID = " +
                                        SecondLineItemID.ToString() + "))";

                }
                else
                {
                    StrQuantity = "Select Quantity From LineIndex Where LineItemID=" + FirstLineItemID.ToString() +
                                  " AND Revision=" + FirstLineItemRevisionID.ToString();
                    StrSecondQuantity = "Select Quantity From LineIndex Where LineItemID=" + SecondLineItemID.ToString() +
                                        " AND Revision=" + SecondLineItemRevisionID.ToString();
                }
                
                DataTable dtQuantity = clsObjectClass.objclsCommon.FillDataTable(StrQuantity, clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString);
                DataTable dtSecondTagNo = clsObjectClass.objclsCommon.FillDataTable(StrSecondQuantity, clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString);

                dt.Columns.Add("Attribute");
                dt.Columns.Add("FirstData");
                dt.Columns.Add("SecondData");

                // This follows the same row pattern as GetTagNo, labelled Quantity; an empty
                // second result again throws into the catch.
                for (int i = 0; i < dtQuantity.Rows.Count; i++)
                {
                    DataRow dr = dt.NewRow();
                    dr["Attribute"] = "Quantity";
                    dr["FirstData"] = dtQuantity.Rows[0]["Quantity"];
                    dr["SecondData"] = dtSecondTagNo.Rows[0]["Quantity"];
                    dt.Rows.Add(dr);
                }
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmCompare : GetQuantityFromLineIndex() -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            return dt;
        }
        //Get FluidTypeFrom Service Condition based on LineItemID
        public DataTable GetFluidType()
        {
            string StrFluidTypeID;
            string StrSecondFluidTypeID;
            DataTable dt = new DataTable();

            try
            {
                // These queries use the same revision rules, reading FluidTypeID from
                // SERVICECONDITION. ServiceConditionCompareData reads the result by position, with
                // FirstData at index 1 and SecondData at index 2, so this column order is relied
                // upon there.
                if (!MDIMain.IsRevisionCompare)
                {
                    StrFluidTypeID = "Select FluidTypeID From SERVICECONDITION Where LineItemID=" + FirstLineItemID.ToString() +
                                     " AND (Revision=(SELECT MAX(Revision) FROM SERVICECONDITION WHERE LineItemID = " +
                                     FirstLineItemID.ToString() + "))";
                    StrSecondFluidTypeID = "Select FluidTypeID From SERVICECONDITION Where LineItemID=" + SecondLineItemID.ToString() +
                                           " AND (Revision=(SELECT MAX(Revision) FROM  SERVICECONDITION WHERE LineItemID = " +
                                           SecondLineItemID.ToString() + "))";
                }
                else
                {
                    StrFluidTypeID = "Select FluidTypeID From SERVICECONDITION Where LineItemID=" + FirstLineItemID.ToString() +
                                     " AND Revision=" + FirstLineItemRevisionID.ToString();
                    StrSecondFluidTypeID = "Select FluidTypeID From SERVICECONDITION Where LineItemID=" + SecondLineItemID.ToString() +
                                           " AND Revision=" + SecondLineItemRevisionID.ToString();
                }
                
                DataTable dtFluidType = clsObjectClass.objclsCommon.FillDataTable(StrFluidTypeID, clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString);
                DataTable dtSecondTagNo = clsObjectClass.objclsCommon.FillDataTable(StrSecondFluidTypeID, clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString);

                dt.Columns.Add("Attribute");
                dt.Columns.Add("FirstData");
                dt.Columns.Add("SecondData");

                // The Attribute cell holds the literal FluidTypeID label;
                // ServiceConditionCompareData ignores it and reads only the two data columns.
                for (int i = 0; i < dtFluidType.Rows.Count; i++)
                {
                    DataRow dr = dt.NewRow();
                    dr["Attribute"] = "FluidTypeID";
                    dr["FirstData"] = dtFluidType.Rows[0]["FluidTypeID"];
                    dr["SecondData"] = dtSecondTagNo.Rows[0]["FluidTypeID"];
                    dt.Rows.Add(dr);
                }
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmCompare : GetFluidType() -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            return dt;
        }

        public string GetAttributeDesc(string AttributeIDColName, int Value, string sRefTableName, string AttributeColName)
        {
            // This looks up the display text for a stored code in a reference table of the input
            // database. It returns null when no row matches or when the query fails, and the error
            // is then also shown in a message box.
            DataTable dt = null;
            string strDesc = null;
            string sCmd = "";

            try
            {
                // For ValveSize_Ref during a selection compare, the column with MM appended to its
                // name is also fetched. The result then adds it in brackets, so a size text of 2
                // with an MM value of 50 gives '2[DN 50]'. Column names are wrapped in square
                // brackets, and the table name, ID column and integer code are spliced into the
                // SQL text.
                if (bSelectionCompare && sRefTableName == "ValveSize_Ref")
                {
                    sCmd = "Select [" + AttributeColName + "] , [" + AttributeColName + "MM] From " + sRefTableName + " Where " + AttributeIDColName + "=" + Value;
                }
                else
                {
                    sCmd = "Select [" + AttributeColName + "] From " + sRefTableName + " Where " + AttributeIDColName + "=" + Value;
                }

                // Reference data comes from sInputConnString, unlike the other queries in this
                // file, which use the project database.
                dt = MelvaRo.Classes.clsObjectClass.objclsCommon.FillDataTable(sCmd, MelvaRo.Classes.clsObjectClass.objclmelvoLinVeriables.sInputConnString);

                if (dt.Rows.Count > 0)
                {
                    if (bSelectionCompare && sRefTableName == "ValveSize_Ref")
                    {
                        strDesc = dt.Rows[0][0].ToString();
                        strDesc = strDesc + "[DN " + dt.Rows[0][1] + "]";
                    }
                    else
                    {
                        strDesc = dt.Rows[0][0].ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmCompare : GetAttributeDesc -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            finally
            {
                // The temporary table is disposed whether or not the query succeeded; the null
                // check covers a failure before FillDataTable returned.
                dt?.Dispose();
            }
            return strDesc;
        }
        /// <summary> Return Fields with Comma Seprated Text </summary>
        /// <param name="dt">Passing Datatable Object</param>
        /// <returns>Return Column Name with Commat Seprated Text</returns>
        public string GetFields(DataTable dt)
        {
            string sCmd = "";

            try
            {
                // This appends each non-empty TemplateColName and TemplateCustomColName followed
                // by ', ', in row order. For example, rows (A, B) and (C, empty) give 'A, B, C, '
                // before trimming. DBNull cells become empty strings through ToString and are
                // skipped.
                foreach (DataRow dr in dt.Rows)
                {
                    if (dr["TemplateColName"].ToString() != string.Empty)
                        sCmd += dr["TemplateColName"]?.ToString() + ", ";
                    if (dr["TemplateCustomColName"].ToString() != string.Empty)
                    {
                        sCmd += dr["TemplateCustomColName"]?.ToString() + ", ";
                    }
                }
                // This drops the final ', '. With no non-empty names, sCmd is empty and Remove(-2)
                // throws ArgumentOutOfRangeException; the catch reports it and an empty string is
                // returned.
                sCmd = sCmd.Remove(sCmd.Length - 2);
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmCompare : GetFields -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            return sCmd;
        }
        /// <summary>	
        /// Gets the Line item description based on the LineItemID.
        /// </summary>
        /// <param name="iLineItemID">The i line item identifier.</param>
        /// <returns></returns>
        public string GetLineItemDesc(int iLineItemID)
        {
            string strLineItem = "";
            try
            {
                // This always takes the highest revision of the line item, whatever
                // MDIMain.IsRevisionCompare says; the overload below filters on an explicit
                // revision.
                string StrLineItem = "Select LineItemDescription From LineIndex Where LineItemID=" +
                                     iLineItemID.ToString() +
                                     " AND (Revision=(SELECT MAX(Revision) FROM  LineIndex  WHERE LineItemID = " +
                                     iLineItemID.ToString() + "))";

                string sConn = clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString;

                // This FillDataTable overload takes an OleDbConnection object built from the
                // project connection string rather than the string itself.
                OleDbConnection objPrjConn = new OleDbConnection(sConn);

                DataTable dtLineId = MelvaRo.Classes.clsObjectClass.objclsCommon.FillDataTable(StrLineItem, objPrjConn);
                // A line item with no matching row makes Rows[0] throw; the catch shows the error
                // and the method returns an empty string.
                strLineItem = dtLineId.Rows[0][0].ToString();

                dtLineId.Dispose();
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmCompare : GetLineItemDesc -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            return strLineItem;
        }
        /// <summary>	
        /// Gets the Line item description based on LineItemID and RevisionID.
        /// </summary>
        /// <param name="iLineItemID">LineItemID</param>
        /// <param name="RevisionID">RevisionaID</param>
        /// <returns></returns>
        public string GetLineItemDesc(int iLineItemID, int RevisionID)
        {
            string strLineItem = "";
            try
            {
                // This is the same lookup as the overload above, but it filters on the exact
                // Revision passed in instead of the maximum.
                string StrLineItem = "Select LineItemDescription From LineIndex Where LineItemID=" +
                                     iLineItemID.ToString() +
                                     " AND Revision=" + RevisionID.ToString();

                string sConn = clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString;

                OleDbConnection objPrjConn = new OleDbConnection(sConn);

                DataTable dtLineId = MelvaRo.Classes.clsObjectClass.objclsCommon.FillDataTable(StrLineItem, objPrjConn);
                // As above, no matching row throws into the catch and an empty description is
                // returned.
                strLineItem = dtLineId.Rows[0][0].ToString();

                dtLineId.Dispose();
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmCompare : GetLineItemDesc -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            return strLineItem;
        }
    }
}
