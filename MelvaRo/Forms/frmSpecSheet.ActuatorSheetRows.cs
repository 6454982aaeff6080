/*
 * Builds one printable row of an actuator sizing sheet for line item iRow, plus torque-curve data
 * when the actuator is of type 107 or 108. The source tables dtLineIndex, dtActuator, dtSelection
 * and dtServiceCond are read at the same index iRow, so their rows must line up item by item. Text
 * values come from GetAttributeValue lookups. BrandID and ActTypeID decide which value goes into
 * which shared column and which caption labels it. Image files under sDBPath are read as bytes
 * into the row. For types 107 and 108 the row is added first, and then curve columns and 18 extra
 * rows are appended to the same table and filled with torques at 19 crank angles.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.IO;
using C1.Win.C1FlexGrid;
using MelvaRo.Classes;
using C1.Win.C1Ribbon;
using C1.Win.C1Chart;
using melvoLin;
using DAO = Microsoft.Office.Interop.Excel;
using System.Threading;

namespace MelvaRo.Forms
{
    public partial class frmSpecSheet : Form
    {
        /// <summary>
        /// Fills the form-level row field dr and appends it to dtActuatorSizingSheet. The table is
        /// passed by ref but never replaced; only its rows and columns change. Many columns
        /// (Caption1-Caption10, Operation, NoOfSpring, ActModelSize, the supply pressure fields)
        /// change meaning with the actuator type and brand, and later blocks overwrite earlier
        /// ones. So the order of the blocks below decides what is printed.
        /// </summary>
        private void UpdateActuatorSizingSheetDataTable(ref DataTable dtActuatorSizingSheet, int iRow)
        {

            // One stream/reader pair is reused for three reads: the actuator picture, the brand
            // logo and nothing else. Each read is closed and the variables are reset to null
            // before they are reused.
            System.IO.FileStream fs = null;
            System.IO.BinaryReader br = null;

            // dr is a field of the form, not a local variable. It holds this new row until it is
            // added to the table further down.
            dr = dtActuatorSizingSheet.NewRow();
            dr["SheetOf"] = sSheetOf.ToString();

            string strPressCaption, strCaption, strServiceCaption;


            strCaption = string.Empty;
            strServiceCaption = string.Empty;
            strPressCaption = string.Empty;

            // Only the brand decides whether the torque unit caption is set. Within either brand
            // branch, ActUOM "101" gives "lbs-in" and "102" gives "Nm". Any other brand or unit
            // leaves strServiceCaption empty, so torque captions end in "()" and value suffixes
            // are just a trailing space.
            if (Convert.ToInt32(dtLineIndex.Rows[iRow]["BrandID"].ToString()) == (int)clmelvoLinVeriables.e_Brand.Elsato)
            {

                if (dtActuator.Rows[iRow]["ActUOM"].ToString() == "101")
                    strServiceCaption = "lbs-in";
                else if (dtActuator.Rows[iRow]["ActUOM"].ToString() == "102")
                    strServiceCaption = "Nm";
            }
            else if (Convert.ToInt32(dtLineIndex.Rows[iRow]["BrandID"].ToString()) == (int)clmelvoLinVeriables.e_Brand.Calrivan)
            {
                // These DoNotShow markers are overwritten further down by the SeatMaterial,
                // ApplicationFactor and TorqueRequired assignments. Only the BrandID "102" block
                // near the end makes them stick.
                dr["SeatMaterial"] = ("DoNotShow");
                dr["ApplicationFactor"] = ("DoNotShow");
                dr["TorqueRequired"] = ("DoNotShow");
                if (dtActuator.Rows[iRow]["ActUOM"].ToString() == "101")
                    strServiceCaption = "lbs-in";
                else if (dtActuator.Rows[iRow]["ActUOM"].ToString() == "102")
                    strServiceCaption = "Nm";
            }

            // Project fields are filled only when project info exists. Customer is set only for a
            // positive CustomerID; otherwise the column keeps its default.
            if (dtProjectInfo.Rows.Count > 0)
            {
                if (Convert.ToInt32(dtProjectInfo.Rows[0]["CustomerID"]) > 0)
                    dr["Customer"] = dtProjectInfo.Rows[0]["CustomerName"].ToString();

                dr["Project"] = dtProjectInfo.Rows[0]["ProjectName"];
                dr["EnquiryRef"] = dtProjectInfo.Rows[0]["CustomerRFQNo"];
                dr["QuoteNo"] = dtProjectInfo.Rows[0]["QuotationNo"];
            }

            // for valve
            dr["Application"] = dtServiceCond.Rows[iRow]["OtherApplicationName"].ToString();
            // Every lookup below indexes dtSelection, dtServiceCond, dtActuator and dtLineIndex
            // with the same iRow. A table with fewer rows throws IndexOutOfRange here.
            dr["TagNO"] = dtSelection.Rows[iRow]["TagNo"].ToString();
            dr["ItemNo"] = dtLineIndex.Rows[iRow]["LineItemDescription"].ToString();
            dr["Function"] = GetAttributeValue(1, "Service", "", "", "SERVICECONDITION", "Service_ref", dtSelection.Rows[iRow]["ServiceID"].ToString());
            dr["ValveModel"] = GetAttributeValue(1, "ValveModel", "", "", "SERVICECONDITION", "ValveModel_Ref", dtSelection.Rows[iRow]["ValveModelID"].ToString());

            // This marker is replaced when ApplicationFactor is assigned again from the actuator
            // data. The same test is repeated after that assignment so that ValveModelID "110"
            // still ends as DoNotShow.
            if (dtSelection.Rows[iRow]["ValveModelID"].ToString() == "110")
                dr["ApplicationFactor"] = "DoNotShow";

            // PortTypeID "104" shows the valve size alone. Any other port type appends the port
            // type text after a space, for example "<size> <port type>".
            if (dtSelection.Rows[iRow]["PortTypeID"].ToString() == "104")
            {
                dr["ValveSize"] = GetAttributeValue(Convert.ToInt32(dtSelection.Rows[iRow]["LineItemID"]), "ValveSize", dtServiceCond.Rows[iRow]["PipeSizeuom"].ToString(), "CustomValveSize", "Selection", "ValveSize_Ref", dtSelection.Rows[iRow]["ValveSizeID"].ToString());
            }
            else
            {
                dr["ValveSize"] = GetAttributeValue(Convert.ToInt32(dtSelection.Rows[iRow]["LineItemID"]), "ValveSize", dtServiceCond.Rows[iRow]["PipeSizeuom"].ToString(), "CustomValveSize", "Selection", "ValveSize_Ref", dtSelection.Rows[iRow]["ValveSizeID"].ToString()) + " " + GetAttributeValue(1, "PortType", "", "", "SERVICECONDITION", "PortType_ref", dtSelection.Rows[iRow]["PortTypeID"].ToString());
            }

            dr["SeatMaterial"] = GetAttributeValue(Convert.ToInt32(dtSelection.Rows[iRow]["LineItemID"]), "SeatMaterial", "", "CustomSeatMaterial", "Selection", "SeatMaterial_Ref", dtSelection.Rows[iRow]["SeatMaterialID"].ToString());
            // The NIST flag picks which reference table resolves FluidNameID. Both calls read the
            // custom name from OtherFluidName.
            if (Convert.ToBoolean(dtServiceCond.Rows[iRow]["IsNISTFluidChecked"]))
            {
                dr["FluidName"] = GetAttributeValue(Convert.ToInt32(dtServiceCond.Rows[iRow]["LineItemID"]), "FluidName", "", "OtherFluidName", "SERVICECONDITION", "NISTFluidList_Ref", dtServiceCond.Rows[iRow]["FluidNameID"].ToString());
            }
            else
            {
                dr["FluidName"] = GetAttributeValue(Convert.ToInt32(dtServiceCond.Rows[iRow]["LineItemID"]), "FluidName", "", "OtherFluidName", "SERVICECONDITION", "FluidName_Ref", dtServiceCond.Rows[iRow]["FluidNameID"].ToString());
            }
            // Builds a comma-separated description from six lookups. The two brands use different
            // reference tables for actuator type and model. A lookup that returns empty text
            // leaves ", ," runs, which are cleaned up below. Any brand other than these two leaves
            // ItemDescription unset, and the cleanup then works on an empty string.
            if (Convert.ToInt32(dtLineIndex.Rows[iRow]["BrandID"].ToString()) == (int)clmelvoLinVeriables.e_Brand.Elsato)
            {
                dr["ItemDescription"] = GetAttributeValue(1, "ValveModel", "", "", "SERVICECONDITION", "ValveModel_Ref", dtSelection.Rows[iRow]["ValveModelID"].ToString()) + ", "
                                        + GetAttributeValue(Convert.ToInt32(dtSelection.Rows[iRow]["LineItemID"]), "ValveSize", "", "", "SERVICECONDITION", "ValveSize_Ref", dtSelection.Rows[iRow]["ValveSizeID"].ToString()) + ", "
                                        + GetAttributeValue(Convert.ToInt32(dtSelection.Rows[iRow]["LineItemID"]), "Rating", "", "CustomRating", "Selection", "Rating_Ref", dtSelection.Rows[iRow]["RatingID"].ToString()) + ", "
                                        + GetAttributeValue(1, "EndConnection", "", "", "SERVICECONDITION", "EndConnection_Ref", dtSelection.Rows[iRow]["EndConnectionID"].ToString()) + ", "
                                        + GetAttributeValue(1, "ActType", "", "", "", "ActType_Ref", dtActuator.Rows[iRow]["ActTypeID"].ToString()) + ", "
                                        + GetAttributeValue(Convert.ToInt32(dtActuator.Rows[iRow]["LineItemID"]), "ActModel", "", "CustumActModel", "Actuator", "ActModel_Ref", dtActuator.Rows[iRow]["ActModelID"].ToString());
            }
            else if (Convert.ToInt32(dtLineIndex.Rows[iRow]["BrandID"].ToString()) == (int)clmelvoLinVeriables.e_Brand.Calrivan)
            {
                dr["ItemDescription"] = GetAttributeValue(1, "ValveModel", "", "", "SERVICECONDITION", "ValveModel_Ref", dtSelection.Rows[iRow]["ValveModelID"].ToString()) + ", "
                                        + GetAttributeValue(Convert.ToInt32(dtSelection.Rows[iRow]["LineItemID"]), "ValveSize", "", "CustomValveSize", "Selection", "ValveSize_Ref", dtSelection.Rows[iRow]["ValveSizeID"].ToString()) + ", "
                                        + GetAttributeValue(Convert.ToInt32(dtSelection.Rows[iRow]["LineItemID"]), "Rating", "", "CustomRating", "Selection", "Rating_Ref", dtSelection.Rows[iRow]["RatingID"].ToString()) + ", "
                                        + GetAttributeValue(1, "EndConnection", "", "", "", "EndConnection_Ref", dtSelection.Rows[iRow]["EndConnectionID"].ToString()) + ", "
                                        + GetAttributeValue(Convert.ToInt32(dtActuator.Rows[iRow]["LineItemID"]), "ActBType", "", "CustumActType", "Actuator", "ActBType_Ref", dtActuator.Rows[iRow]["ActTypeID"].ToString()) + ", "
                                        + GetAttributeValue(Convert.ToInt32(dtActuator.Rows[iRow]["LineItemID"]), "ActBModel", "", "CustumActModel", "Actuator", "ActBModel_Ref", dtActuator.Rows[iRow]["ActModelID"].ToString());
            }
            // Two Replace passes are needed because one pass cannot collapse neighbouring gaps
            // that overlap. Example: "A, , , B" becomes "A, , B" after the first pass and "A, B"
            // after the second. A leading comma is removed. For a trailing ", ", only the comma is
            // removed: "A, B, " becomes "A, B " with a space left.
            string str = dr["ItemDescription"].ToString();
            str = str.Replace(", ,", ",");
            str = str.Replace(", ,", ",");
            if (str.StartsWith(","))
                str = str.Remove(0, 1);
            else if (str.EndsWith(", "))
                str = str.Remove(str.Length - 2, 1);

            dr["ItemDescription"] = str;

            // The sheet shows the highest of the five scenario inlet pressures InletPressSC1-SC5.
            // A blank SC1 starts the search at 0.
            double dInletPress;

            dr["InletPress"] = "";

            if (dtServiceCond.Rows[iRow]["InletPressSC1"].ToString() == "")
                dInletPress = 0;
            else
                dInletPress = Convert.ToDouble(dtServiceCond.Rows[iRow]["InletPressSC1"]);

            // The loop checks SC1 again, which changes nothing. Blank scenarios are skipped.
            // Example: SC1-SC5 = "", 12.5, "", 30, 8 gives 30.
            for (byte j = 1; j < 6; j++)
            {
                if (dtServiceCond.Rows[iRow]["InletPressSC" + j.ToString()].ToString() != "")
                {
                    if (dInletPress < Convert.ToDouble(dtServiceCond.Rows[iRow]["InletPressSC" + j.ToString()]))
                        dInletPress = Convert.ToDouble(dtServiceCond.Rows[iRow]["InletPressSC" + j.ToString()]);
                }
            }
            // Convert.ToInt32 rounds half to even before the zero test. So a maximum of 0.4 or 0.5
            // prints "N/A", while 0.6 prints "0.6". Nonzero values are printed unrounded.
            dr["InletPress"] = Convert.ToInt32(dInletPress) == 0 ? "N/A" : Convert.ToString(dInletPress);

            double dPressureDrop;

            // Same maximum-of-five-scenarios rule as the inlet pressure, applied to
            // PressDropSC1-SC5. A result that rounds to zero prints "N/A".
            if (dtServiceCond.Rows[iRow]["PressDropSC1"].ToString() == "")
                dPressureDrop = 0;
            else
                dPressureDrop = Convert.ToDouble(dtServiceCond.Rows[iRow]["PressDropSC1"]);

            dr["PressureDrop"] = "";
            for (byte j = 1; j < 6; j++)
            {
                if (dtServiceCond.Rows[iRow]["PressDropSC" + j.ToString()].ToString() != "")
                {
                    if (dPressureDrop < Convert.ToDouble(dtServiceCond.Rows[iRow]["PressDropSC" + j.ToString()]))
                        dPressureDrop = Convert.ToDouble(dtServiceCond.Rows[iRow]["PressDropSC" + j.ToString()]);
                }
            }
            dr["PressureDrop"] = Convert.ToInt32(dPressureDrop) == 0 ? "N/A" : Convert.ToString(dPressureDrop);
            dr["Temperature"] = dtServiceCond.Rows[iRow]["MaxDesignTemp"].ToString();
            // For the first brand, ValveTorque is the actuator torque; for the second, the valve
            // thrust column. For types 105/107 and 104 with the first brand, it is later replaced
            // by ActValveThrust.
            if (Convert.ToInt32(dtLineIndex.Rows[iRow]["BrandID"].ToString()) == (int)clmelvoLinVeriables.e_Brand.Elsato)
                dr["ValveTorque"] = dtActuator.Rows[iRow]["ActTorque"].ToString();
            else if (Convert.ToInt32(dtLineIndex.Rows[iRow]["BrandID"].ToString()) == (int)clmelvoLinVeriables.e_Brand.Calrivan)
                dr["ValveTorque"] = dtActuator.Rows[iRow]["ActValveThrust"].ToString();
            // This overwrites the DoNotShow set earlier for ValveModelID "110" and for the second
            // brand. Hence the model check repeats right after it.
            dr["ApplicationFactor"] = GetAttributeValue(Convert.ToInt32(dtActuator.Rows[iRow]["LineItemID"]), "Factor", "", "CustumActApplicationFactor", "Actuator", "ActApplicationFactors_Ref", dtActuator.Rows[iRow]["ActApplicationFactorID"].ToString());
            if (dtSelection.Rows[iRow]["ValveModelID"].ToString() == "110")
                dr["ApplicationFactor"] = "DoNotShow";

            dr["SafetyFactor"] = dtActuator.Rows[iRow]["ActSafetyFactor"].ToString();
            dr["TorqueRequired"] = dtActuator.Rows[iRow]["ActTorque"].ToString();
            dr["TorqueWithSafetyFactor"] = dtActuator.Rows[iRow]["ActTorqueWithSafetyFactor"].ToString();

            // "deg F" and "deg C" become degree symbols. Any other unit text is shown as it is.
            if (dtServiceCond.Rows[iRow]["TempUOM"].ToString() == "deg F")
                strCaption = "°F";
            else if (dtServiceCond.Rows[iRow]["TempUOM"].ToString() == "deg C")
                strCaption = "°C";
            else
                strCaption = dtServiceCond.Rows[iRow]["TempUOM"].ToString();

            dr["Caption11"] = "Temperature" + " (" + strCaption + ")";

            strCaption = "";
            // strCaption now holds the display form of the service pressure unit. strPressCaption
            // holds the unit of the actuator air supply; only the pneumatic captions use it.
            strCaption = GetDisplayUnitValue(dtServiceCond.Rows[iRow]["InletPressUom"].ToString(), "Pressure");

            strPressCaption = GetDisplayUnitValue(dtActuator.Rows[iRow]["ActMinAirPressureUOM"].ToString(), "Pressure");

            // Caption12 and CaptionShutOffPress keep the service pressure unit exactly. Caption13
            // set here is replaced after the unit is turned into a differential form below.
            dr["Caption12"] = "Maximum Inlet Pressure" + " (" + strCaption + ")"; ;
            dr["Caption13"] = "Maximum Pressure Drop" + " (" + strCaption + ")"; ;
            dr["Caption14"] = "Basic Torque" + " (" + strServiceCaption + ")"; ;
            dr["Caption15"] = "Total Valve Torque" + " (" + strServiceCaption + ")"; ;
            dr["Caption16"] = "Valve Size" + " (in)";
            dr["Caption17"] = "MAST" + " (" + strServiceCaption + ")";
            // Expects at least one row in dtVarsion.
            dr["Version"] = "Version : " + Convert.ToString(dtVarsion.Rows[0]["BuildVersion"]);
            // In a custom format string, "/" is the current culture's date separator, so the
            // separator can differ from a slash on some systems.
            dr["Date"] = System.DateTime.Now.ToString("dd/MM/yyyy");
            dr["CaptionShutOffPress"] = "Shut off Pressure" + " (" + strCaption + ")";
            // Turns the pressure unit into the one shown for pressure drop. A unit ending in "g"
            // or "a" becomes "psid". A unit ending in "]" loses its last three characters. A unit
            // ending in "m" becomes "atm". For example, "psig" shows as "psid".
            if (strCaption.EndsWith("g") || strCaption.EndsWith("a"))
                strCaption = "psid";
            else if (strCaption.EndsWith("]"))
                strCaption = strCaption.Remove(strCaption.Length - 3, 3);
            else if (strCaption.EndsWith("m"))
                strCaption = "atm";

            // Final Caption13, built from the adjusted unit. Only this caption and nothing after
            // it sees the changed strCaption.
            dr["Caption13"] = "Maximum Pressure Drop" + " (" + strCaption + ")"; ;
            dr["ShutOffPressure"] = dtServiceCond.Rows[iRow]["ShutOffPress"].ToString();
            dr["ActuatorTypeId"] = dtActuator.Rows[iRow]["ActTypeID"].ToString();
            dr["ManualOverride"] = "";

            dr["Caption18"] = "Valve Torque" + " (" + strServiceCaption + ")"; ;

            // Types 106 and 108 share the spring-return layout: supply pressures, four
            // spring/pneumatic torque values with the unit suffix, and Caption1-Caption10
            // labelling them.
            if (dtActuator.Rows[iRow]["ActTypeID"].ToString() == "106" || dtActuator.Rows[iRow]["ActTypeID"].ToString() == "108")
            {
                dr["MinAvailableSupplyPressure"] = dtActuator.Rows[iRow]["ActAvailAirSupply"].ToString();
                dr["MaxAvailableSupplyPressure"] = dtActuator.Rows[iRow]["ActMaxAirSupply"].ToString();
                dr["SpringStartTorque"] = dtActuator.Rows[iRow]["ActSpringStartTorque"].ToString() + " " + strServiceCaption;
                dr["SpringEndTorque"] = dtActuator.Rows[iRow]["ActSpringEndTorque"].ToString() + " " + strServiceCaption;
                dr["AirStartTorque"] = dtActuator.Rows[iRow]["ActPneumaticStartTorque"].ToString() + " " + strServiceCaption;
                dr["AirEndTorque"] = dtActuator.Rows[iRow]["ActPneumaticEndTorque"].ToString() + " " + strServiceCaption;
                dr["Caption1"] = "Min. Available Air Supply Pressure" + " (" + strPressCaption + ")";
                dr["Caption2"] = "Max. Available Supply Pressure" + " (" + strPressCaption + ")";
                dr["Caption3"] = "Actuator Type";
                dr["Caption4"] = "Operation";
                dr["Caption5"] = "Actuator Model & Size";
                dr["Caption6"] = "No of Spring";
                dr["Caption7"] = "Spring Start Torque" + " (" + strServiceCaption + ")";
                dr["Caption8"] = "Spring End Torque" + " (" + strServiceCaption + ")";
                dr["Caption9"] = "Pneumatic Start Torque" + " (" + strServiceCaption + ")";
                dr["Caption10"] = "Pneumatic End Torque" + " (" + strServiceCaption + ")";
                // ManualOverride is filled only on this path and for type 107. Other types keep
                // the empty string set above.
                dr["ManualOverride"] = GetAttributeValue(Convert.ToInt32(dtActuator.Rows[iRow]["LineItemID"]), "ActManualOverride", "", "", "Actuator", "ActManualOverride_Ref", dtActuator.Rows[iRow]["ActManualOverrideID"].ToString());

                if (Convert.ToInt32(dtLineIndex.Rows[iRow]["BrandID"].ToString()) == (int)clmelvoLinVeriables.e_Brand.Elsato)
                {
                    // For the first brand, the spring count, type and model-and-size use the
                    // "Custum"-prefixed custom columns. Operation reads "Spring Return (Fail
                    // <position>)".
                    dr["NoOfSpring"] = GetAttributeValue(Convert.ToInt32(dtActuator.Rows[iRow]["LineItemID"]), "ActNoOfSpring", "", "CustumSpringNo", "Actuator", "ActNoOfSpring_Ref", dtActuator.Rows[iRow]["ActNoOfSpringID"].ToString());


                    dr["ActuatorType"] = GetAttributeValue(1, "ActType", "", "", "", "ActType_Ref", dtActuator.Rows[iRow]["ActTypeID"].ToString());
                    if (dr["ActuatorType"].ToString() == "None")
                        dr["ActuatorType"] = "";
                    dr["Caption4"] = "Operation";
                    dr["Operation"] = "Spring Return (Fail " + GetAttributeValue(Convert.ToInt32(dtActuator.Rows[iRow]["LineItemID"]), "Position", "", "", "Actuator", "AccPosition_Ref", dtActuator.Rows[iRow]["ActFailPositionID"].ToString()) + ")";
                    // The model & size text is built only when both model and size IDs are
                    // nonzero. Otherwise ActModelSize keeps its default.
                    if (dtActuator.Rows[iRow]["ActModelID"].ToString() != "0" && dtActuator.Rows[iRow]["ActSizeID"].ToString() != "0")
                        dr["ActModelSize"] = GetAttributeValue(Convert.ToInt32(dtActuator.Rows[iRow]["LineItemID"]), "ActBModel", "", "CustumActBModel", "Actuator", "ActBModel_Ref", dtActuator.Rows[iRow]["ActModelID"].ToString()) + " & " + GetAttributeValue(Convert.ToInt32(dtActuator.Rows[iRow]["LineItemID"]), "ActSize", "", "CustumActSize", "Actuator", "ActSize_Ref", dtActuator.Rows[iRow]["ActSizeID"].ToString());
                }
                else if (Convert.ToInt32(dtLineIndex.Rows[iRow]["BrandID"].ToString()) == (int)clmelvoLinVeriables.e_Brand.Calrivan)
                {
                    // The second brand relabels Caption4 as the fail-safe condition. Operation is
                    // set only for fail positions 101, 102 and 103.
                    dr["NoOfSpring"] = GetAttributeValue(Convert.ToInt32(dtActuator.Rows[iRow]["LineItemID"]), "ActNoOfSpring", "", "CustomActBNoOfSpring", "Actuator", "ActNoOfSpring_Ref", dtActuator.Rows[iRow]["ActNoOfSpringID"].ToString());
                    dr["ActuatorType"] = GetAttributeValue(Convert.ToInt32(dtActuator.Rows[iRow]["LineItemID"]), "ActBType", "", "CustumActType", "Actuator", "ActBType_Ref", dtActuator.Rows[iRow]["ActTypeID"].ToString());
                    dr["Caption4"] = "Fail Safe Condition";
                    if (dtActuator.Rows[iRow]["ActFailPositionID"].ToString() == "101")
                        dr["Operation"] = "Fail Open";
                    else if (dtActuator.Rows[iRow]["ActFailPositionID"].ToString() == "102")
                        dr["Operation"] = "Fail Close";
                    else if (dtActuator.Rows[iRow]["ActFailPositionID"].ToString() == "103")
                        dr["Operation"] = "Lock";
                    // A type without models (model 0) shows the size alone.
                    dr["ActModelSize"] = (GetAttributeValue(Convert.ToInt32(dtActuator.Rows[iRow]["LineItemID"]), "ActBModel", "", "CustomActBModel", "Actuator", "ActBModel_Ref", dtActuator.Rows[iRow]["ActModelID"].ToString()) + " & " + GetAttributeValue(Convert.ToInt32(dtActuator.Rows[iRow]["LineItemID"]), "ActSize", "", "CustomActSize", "Actuator", "ActSize_Ref", dtActuator.Rows[iRow]["ActSizeID"].ToString())).TrimStart(' ', '&');
                }
                // Type 108 also gets a yoke type and the labels for the three curve points. Fail
                // position 101 starts on the spring; 102 and 103 start pneumatic. Yoke type 102
                // appends "-C" to the model & size text, for example "<model> & <size>-C".
                if (dtActuator.Rows[iRow]["ActTypeID"].ToString() == "108")
                {
                    dr["YokeType"] = GetYokeType(Convert.ToInt32(dtActuator.Rows[iRow]["ActYokeTypeID"]), Convert.ToInt32(dtActuator.Rows[iRow]["ActTypeID"]), Convert.ToInt32(dtActuator.Rows[iRow]["ActFailPositionID"]));
                    if (Convert.ToInt32(dtActuator.Rows[iRow]["ActFailPositionID"]) == 101)
                    {
                        dr["lblBTO"] = "Spring Start :";
                        dr["lblRTO"] = "Min Run :";
                        dr["lblETC"] = "Pneumatic End :";
                    }
                    else if (Convert.ToInt32(dtActuator.Rows[iRow]["ActFailPositionID"]) == 102 || Convert.ToInt32(dtActuator.Rows[iRow]["ActFailPositionID"]) == 103)
                    {
                        dr["lblBTO"] = "Pneumatic Start :";
                        dr["lblRTO"] = "Min Run :";
                        dr["lblETC"] = "Spring End :";
                    }

                    if (Convert.ToInt32(dtActuator.Rows[iRow]["ActYokeTypeID"]) == 102)
                        dr["ActModelSize"] += "-C";
                }
            }
            else if (dtActuator.Rows[iRow]["ActTypeID"].ToString() == "105" || dtActuator.Rows[iRow]["ActTypeID"].ToString() == "107")
            {
                string DA = string.Empty;
                if (dtActuator.Rows[iRow]["ActTypeID"].ToString() == "107" && dtActuator.Rows[iRow]["ActNoOfCylindersID"].ToString() == "101")
                    DA = "-DA";
                else if (dtActuator.Rows[iRow]["ActTypeID"].ToString() == "107" && dtActuator.Rows[iRow]["ActNoOfCylindersID"].ToString() == "102")
                    DA = "-DD";
                // ValveSize is rebuilt without the port type text that may have been appended
                // above.
                dr["ValveSize"] = GetAttributeValue(Convert.ToInt32(dtSelection.Rows[iRow]["LineItemID"]), "ValveSize", dtServiceCond.Rows[iRow]["PipeSizeuom"].ToString(), "CustomValveSize", "Selection", "ValveSize_Ref", dtSelection.Rows[iRow]["ValveSizeID"].ToString());
                dr["MinAvailableSupplyPressure"] = dtActuator.Rows[iRow]["ActAvailAirSupply"].ToString();
                dr["MaxAvailableSupplyPressure"] = dtActuator.Rows[iRow]["ActMaxAirSupply"].ToString();
                dr["NoOfSpring"] = "";
                dr["SpringStartTorque"] = string.Empty;
                dr["SpringEndTorque"] = string.Empty;
                dr["AirStartTorque"] = string.Empty;
                dr["AirEndTorque"] = string.Empty;

                dr["Caption1"] = "Min. Available Air Supply Pressure" + " (" + strPressCaption + ")";
                dr["Caption2"] = "Max. Available Supply Pressure" + " (" + strPressCaption + ")";
                dr["Caption3"] = "Actuator Type";
                dr["Caption4"] = "Manual Override";
                dr["Caption5"] = "Actuator Model & Size";
                dr["Caption6"] = "Available Torque" + " (" + strServiceCaption + ")";
                dr["Caption7"] = string.Empty;
                dr["Caption8"] = string.Empty;
                dr["Caption9"] = string.Empty;
                dr["Caption10"] = string.Empty;
                dr["ManualOverride"] = string.Empty;
                dr["TorqueValue"] = dtActuator.Rows[iRow]["ActAvailActuatorTorque"].ToString() + " " + strServiceCaption;
                dr["CaptionForActGraph"] = "Double Acting Torque Curve";

                // For the first brand, some columns hold values other than their names suggest,
                // matching the captions set above. Operation holds the manual override (Caption4)
                // and NoOfSpring holds the available torque (Caption6).
                if (Convert.ToInt32(dtLineIndex.Rows[iRow]["BrandID"].ToString()) == (int)clmelvoLinVeriables.e_Brand.Elsato)
                {
                    dr["Operation"] = GetAttributeValue(Convert.ToInt32(dtActuator.Rows[iRow]["LineItemID"]), "ActManualOverride", "", "", "Actuator", "ActManualOverride_Ref", dtActuator.Rows[iRow]["ActManualOverrideID"].ToString());
                    dr["ValveTorque"] = dtActuator.Rows[iRow]["ActValveThrust"].ToString();
                    dr["NoOfSpring"] = dtActuator.Rows[iRow]["ActAvailActuatorTorque"].ToString();
                    // Model & size is set when both IDs are nonzero or both are zero. A mix of one
                    // zero and one nonzero ID leaves ActModelSize at its default.
                    if (dtActuator.Rows[iRow]["ActModelID"].ToString() != "0" && dtActuator.Rows[iRow]["ActSizeID"].ToString() != "0")
                        dr["ActModelSize"] = GetAttributeValue(Convert.ToInt32(dtActuator.Rows[iRow]["LineItemID"]), "ActBModel", "", "CustumActBModel", "Actuator", "ActBModel_Ref", dtActuator.Rows[iRow]["ActModelID"].ToString()) + " & " + GetAttributeValue(Convert.ToInt32(dtActuator.Rows[iRow]["LineItemID"]), "ActSize", "", "CustumActSize", "Actuator", "ActSize_Ref", dtActuator.Rows[iRow]["ActSizeID"].ToString()) + DA;
                    if (dtActuator.Rows[iRow]["ActModelID"].ToString() == "0" && dtActuator.Rows[iRow]["ActSizeID"].ToString() == "0")
                        dr["ActModelSize"] = GetAttributeValue(Convert.ToInt32(dtActuator.Rows[iRow]["LineItemID"]), "ActBModel", "", "CustumActBModel", "Actuator", "ActBModel_Ref", dtActuator.Rows[iRow]["ActModelID"].ToString()) + " & " + GetAttributeValue(Convert.ToInt32(dtActuator.Rows[iRow]["LineItemID"]), "ActSize", "", "CustumActSize", "Actuator", "ActSize_Ref", dtActuator.Rows[iRow]["ActSizeID"].ToString()) + DA;
                    dr["ActuatorType"] = GetAttributeValue(1, "ActType", "", "", "", "ActType_Ref", dtActuator.Rows[iRow]["ActTypeID"].ToString());
                    if (dr["ActuatorType"].ToString() == "None")
                        dr["ActuatorType"] = string.Empty;
                }
                else if (Convert.ToInt32(dtLineIndex.Rows[iRow]["BrandID"].ToString()) == (int)clmelvoLinVeriables.e_Brand.Calrivan)
                {
                    // For the second brand, the captions shift one slot down. Caption5 pairs with
                    // ActModelSize (manual override), Caption6 with NoOfSpring (model & size), and
                    // Caption7 with SpringStartTorque (available torque).
                    dr["Caption4"] = "Fail Safe Condition";
                    dr["Caption5"] = "Manual Override";
                    dr["Caption6"] = "Actuator Model & Size";
                    dr["Caption7"] = "Available Torque" + " (" + strServiceCaption + ")";
                    if (dtActuator.Rows[iRow]["ActFailPositionID"].ToString() == "101")
                        dr["Operation"] = "Fail Open";
                    else if (dtActuator.Rows[iRow]["ActFailPositionID"].ToString() == "102")
                        dr["Operation"] = "Fail Close";
                    else if (dtActuator.Rows[iRow]["ActFailPositionID"].ToString() == "103")
                        dr["Operation"] = "Lock";
                    dr["ActModelSize"] = GetAttributeValue(Convert.ToInt32(dtActuator.Rows[iRow]["LineItemID"]), "ActManualOverride", "", "", "Actuator", "ActManualOverride_Ref", dtActuator.Rows[iRow]["ActManualOverrideID"].ToString());
                    dr["NoOfSpring"] = GetAttributeValue(Convert.ToInt32(dtActuator.Rows[iRow]["LineItemID"]), "ActBModel", "", "CustomActBModel", "Actuator", "ActBModel_Ref", dtActuator.Rows[iRow]["ActModelID"].ToString()) + " & " + GetAttributeValue(Convert.ToInt32(dtActuator.Rows[iRow]["LineItemID"]), "ActSize", "", "CustomActSize", "Actuator", "ActSize_Ref", dtActuator.Rows[iRow]["ActSizeID"].ToString());
                    dr["SpringStartTorque"] = dtActuator.Rows[iRow]["ActAvailActuatorTorque"].ToString();
                    dr["TorqueValue"] = dtActuator.Rows[iRow]["ActAvailActuatorTorque"].ToString() + " " + strServiceCaption;
                    dr["ActuatorType"] = GetAttributeValue(Convert.ToInt32(dtActuator.Rows[iRow]["LineItemID"]), "ActBType", "", "CustumActType", "Actuator", "ActBType_Ref", dtActuator.Rows[iRow]["ActTypeID"].ToString());
                    if (dr["ActuatorType"].ToString() == "None")
                        dr["ActuatorType"] = "";
                }
                // For type 107, ActModelSize is rebuilt for both brands. This replaces the second
                // brand's manual override text in that column, and the block after this branch
                // relabels Caption5 to match. The suffix comes first, then "-C" for yoke type 102;
                // for example, "<model> & <size>-DA-C".
                if (dtActuator.Rows[iRow]["ActTypeID"].ToString() == "107")
                {
                    dr["ActModelSize"] = GetAttributeValue(Convert.ToInt32(dtActuator.Rows[iRow]["LineItemID"]), "ActBModel", "", "CustomActBModel", "Actuator", "ActBModel_Ref", dtActuator.Rows[iRow]["ActModelID"].ToString()) + " & " + GetAttributeValue(Convert.ToInt32(dtActuator.Rows[iRow]["LineItemID"]), "ActSize", "", "CustomActSize", "Actuator", "ActSize_Ref", dtActuator.Rows[iRow]["ActSizeID"].ToString());
                    dr["ActModelSize"] += DA;
                    dr["YokeType"] = GetYokeType(Convert.ToInt32(dtActuator.Rows[iRow]["ActYokeTypeID"]), Convert.ToInt32(dtActuator.Rows[iRow]["ActTypeID"]), Convert.ToInt32(dtActuator.Rows[iRow]["ActFailPositionID"]));
                    dr["ManualOverride"] = GetAttributeValue(Convert.ToInt32(dtActuator.Rows[iRow]["LineItemID"]), "ActManualOverride", "", "", "Actuator", "ActManualOverride_Ref", dtActuator.Rows[iRow]["ActManualOverrideID"].ToString());

                    // The point labels depend on the yoke type here, not on the fail position as
                    // for type 108.
                    if (Convert.ToInt32(dtActuator.Rows[iRow]["ActYokeTypeID"]) == 101)
                    {
                        dr["lblBTO"] = "Pneumatic Start :";
                        dr["lblRTO"] = "Min Run :";
                        dr["lblETC"] = "Pneumatic End :";
                    }
                    else if (Convert.ToInt32(dtActuator.Rows[iRow]["ActYokeTypeID"]) == 102)
                    {
                        dr["lblBTO"] = "Pneumatic Start1 :";
                        dr["lblRTO"] = "Min Run :";
                        dr["lblETC"] = "Pneumatic End2 :";
                    }

                    if (Convert.ToInt32(dtActuator.Rows[iRow]["ActYokeTypeID"]) == 102)
                        dr["ActModelSize"] += "-C";
                }
            }
            else if (dtActuator.Rows[iRow]["ActTypeID"].ToString() == "104")
            {
                if (Convert.ToInt32(dtLineIndex.Rows[iRow]["BrandID"].ToString()) == (int)clmelvoLinVeriables.e_Brand.Elsato)
                {
                    dr["ValveTorque"] = dtActuator.Rows[iRow]["ActValveThrust"].ToString();
                    dr["MinAvailableSupplyPressure"] = GetAttributeValue(1, "ActType", "", "", "", "ActType_Ref", dtActuator.Rows[iRow]["ActTypeID"].ToString());
                    dr["MaxAvailableSupplyPressure"] = GetAttributeValue(Convert.ToInt32(dtActuator.Rows[iRow]["LineItemID"]), "ActSupplyVoltage", "", "CustumSupplyVoltage", "Actuator", "ActSupplyVoltage_Ref", dtActuator.Rows[iRow]["ActSupplyVoltage"].ToString());
                    dr["ActuatorType"] = GetAttributeValue(Convert.ToInt32(dtActuator.Rows[iRow]["LineItemID"]), "ActManualOverride", "", "", "Actuator", "ActManualOverride_Ref", dtActuator.Rows[iRow]["ActManualOverrideID"].ToString());
                    if (dtActuator.Rows[iRow]["ActModelID"].ToString() != "0" && dtActuator.Rows[iRow]["ActSizeID"].ToString() != "0")
                        dr["Operation"] = GetAttributeValue(Convert.ToInt32(dtActuator.Rows[iRow]["LineItemID"]), "ActBModel", "", "CustumActBModel", "Actuator", "ActBModel_Ref", dtActuator.Rows[iRow]["ActModelID"].ToString()) + " & " + GetAttributeValue(Convert.ToInt32(dtActuator.Rows[iRow]["LineItemID"]), "ActSize", "", "CustumActSize", "Actuator", "ActSize_Ref", dtActuator.Rows[iRow]["ActSizeID"].ToString());
                    dr["ActModelSize"] = dtActuator.Rows[iRow]["ActAvailActuatorTorque"].ToString();
                    dr["NoOfSpring"] = string.Empty;
                    dr["SpringStartTorque"] = string.Empty;
                    dr["SpringEndTorque"] = string.Empty;
                    dr["AirStartTorque"] = string.Empty;
                    dr["AirEndTorque"] = string.Empty;

                    dr["Caption1"] = "Actuator Type";
                    dr["Caption2"] = "Available Supply Voltage";
                    dr["Caption3"] = "Manual Override";
                    dr["Caption4"] = "Actuator Model & Size";
                    dr["Caption5"] = "Avail. Actuator Torque" + " (" + strServiceCaption + ")";
                    dr["Caption6"] = string.Empty;
                    dr["Caption7"] = string.Empty;
                    dr["Caption8"] = string.Empty;
                    dr["Caption9"] = string.Empty;
                    dr["Caption10"] = string.Empty;
                    dr["TorqueValue"] = dtActuator.Rows[iRow]["ActAvailActuatorTorque"].ToString() + " " + strServiceCaption;
                    dr["CaptionForActGraph"] = "Electric Actuator Torque Curve";
                }
                else if (Convert.ToInt32(dtLineIndex.Rows[iRow]["BrandID"].ToString()) == (int)clmelvoLinVeriables.e_Brand.Calrivan)
                {
                    // The second brand places the same facts differently. Caption1-3 pair with the
                    // two supply fields and ActuatorType. Caption7 and Caption8 pair with
                    // SpringStartTorque (model & size) and SpringEndTorque (torque). Caption4-6
                    // are left empty.
                    dr["MinAvailableSupplyPressure"] = GetAttributeValue(Convert.ToInt32(dtActuator.Rows[iRow]["LineItemID"]), "ActBType", "", "CustumActType", "Actuator", "ActBType_Ref", dtActuator.Rows[iRow]["ActTypeID"].ToString());
                    dr["MaxAvailableSupplyPressure"] = GetAttributeValue(Convert.ToInt32(dtActuator.Rows[iRow]["LineItemID"]), "ActSupplyVoltage", "", "CustumSupplyVoltage", "Actuator", "ActSupplyVoltage_Ref", dtActuator.Rows[iRow]["ActSupplyVoltage"].ToString());
                    dr["ActuatorType"] = GetAttributeValue(Convert.ToInt32(dtActuator.Rows[iRow]["LineItemID"]), "ActManualOverride", "", "", "Actuator", "ActManualOverride_Ref", dtActuator.Rows[iRow]["ActManualOverrideID"].ToString());
                    dr["Operation"] = string.Empty;

                    dr["ActModelSize"] = string.Empty;
                    dr["NoOfSpring"] = string.Empty;
                    dr["SpringStartTorque"] = GetAttributeValue(Convert.ToInt32(dtActuator.Rows[iRow]["LineItemID"]), "ActBModel", "", "CustomActBModel", "Actuator", "ActBModel_Ref", dtActuator.Rows[iRow]["ActModelID"].ToString()) + " & " + GetAttributeValue(Convert.ToInt32(dtActuator.Rows[iRow]["LineItemID"]), "ActSize", "", "CustomActSize", "Actuator", "ActSize_Ref", dtActuator.Rows[iRow]["ActSizeID"].ToString());
                    dr["SpringEndTorque"] = dtActuator.Rows[iRow]["ActAvailActuatorTorque"].ToString();
                    dr["AirStartTorque"] = string.Empty;
                    dr["AirEndTorque"] = string.Empty;

                    dr["Caption1"] = "Actuator Type";
                    dr["Caption2"] = "Available Supply Voltage";
                    dr["Caption3"] = "Manual Override";
                    dr["Caption4"] = string.Empty;
                    dr["Caption5"] = string.Empty;
                    dr["Caption6"] = string.Empty;
                    dr["Caption7"] = "Actuator Model & Size";
                    dr["Caption8"] = "Avail. Actuator Torque" + " (" + strServiceCaption + ")";
                    dr["Caption9"] = string.Empty;
                    dr["Caption10"] = string.Empty;
                    dr["TorqueValue"] = dtActuator.Rows[iRow]["ActAvailActuatorTorque"].ToString() + " " + strServiceCaption;
                    dr["CaptionForActGraph"] = "Electric Actuator Torque Curve";
                }
            }
            // This runs after the type branches, so for 107 and 108 it wins for both brands.
            // Caption4/5 become fail-safe and model & size, and Operation follows fail positions
            // 101-103. Other fail positions keep whatever Operation was set earlier.
            if (dtActuator.Rows[iRow]["ActTypeID"].ToString() == "107" || dtActuator.Rows[iRow]["ActTypeID"].ToString() == "108")
            {
                dr["Caption5"] = "Actuator Model & Size";
                dr["Caption4"] = "Fail Safe Condition";
                if (dtActuator.Rows[iRow]["ActFailPositionID"].ToString() == "101")
                    dr["Operation"] = "Fail Open";
                else if (dtActuator.Rows[iRow]["ActFailPositionID"].ToString() == "102")
                    dr["Operation"] = "Fail Close";
                else if (dtActuator.Rows[iRow]["ActFailPositionID"].ToString() == "103")
                    dr["Operation"] = "Lock";
            }
            // Actuator type 102 for the second brand gets its own layout. Caption1-4 pair with the
            // type, the model (ActuatorType), the operating mode and the available electric
            // torque, which is stored in Operation. Type 102 is outside 104-108, so it also gets
            // the NoImg picture below.
            if (Convert.ToInt32(dtLineIndex.Rows[iRow]["BrandID"].ToString()) == (int)clmelvoLinVeriables.e_Brand.Calrivan)
            {
                if (dtActuator.Rows[iRow]["ActTypeID"].ToString() == "102")
                {
                    dr["MinAvailableSupplyPressure"] = GetAttributeValue(Convert.ToInt32(dtActuator.Rows[iRow]["LineItemID"]), "ActBType", "", "CustumActType", "Actuator", "ActBType_Ref", dtActuator.Rows[iRow]["ActTypeID"].ToString());
                    dr["MaxAvailableSupplyPressure"] = string.Empty;
                    dr["ActuatorType"] = GetAttributeValue(Convert.ToInt32(dtActuator.Rows[iRow]["LineItemID"]), "ActBModel", "", "CustomActBModel", "Actuator", "ActBModel_Ref", dtActuator.Rows[iRow]["ActModelID"].ToString());
                    dr["NoOfSpring"] = string.Empty;
                    dr["SpringStartTorque"] = string.Empty;
                    dr["SpringEndTorque"] = string.Empty;
                    dr["AirStartTorque"] = string.Empty;
                    dr["AirEndTorque"] = string.Empty;

                    dr["Operation"] = GetAttributeValue(Convert.ToInt32(dtActuator.Rows[iRow]["LineItemID"]), "ActBAvlTorqueElec", "", "CustomActBAvlTorqueElec", "Actuator", "ActBAvlTorqueElec_Ref", dtActuator.Rows[iRow]["ActBAvlTorqueElecID"].ToString());

                    dr["Caption1"] = "Actuator Type";
                    dr["Caption2"] = "Operating Mode";
                    dr["Caption3"] = "Actuator Model";
                    dr["Caption4"] = "Avail. Actuator Torque" + " (" + strServiceCaption + ")";
                    dr["Caption5"] = string.Empty;
                    dr["Caption6"] = string.Empty;
                    dr["Caption7"] = string.Empty;
                    dr["Caption8"] = string.Empty;
                    dr["Caption9"] = string.Empty;
                    dr["Caption10"] = string.Empty;
                    dr["ActModelSize"] = string.Empty;
                    dr["CaptionForActGraph"] = string.Empty;
                    dr["TorqueValue"] = string.Empty;
                }
            }
            // This check uses the literal BrandID "102" rather than the enum. It restores
            // DoNotShow for columns that the assignments above overwrote.
            if (dtLineIndex.Rows[iRow]["BrandID"].ToString() == "102")
            {
                dr["SeatMaterial"] = ("DoNotShow");
                dr["ApplicationFactor"] = ("DoNotShow");
                dr["TorqueRequired"] = ("DoNotShow");

            }

            // Picks the actuator picture by type: 106/108 spring, 105/107 double-acting, 104
            // electric, anything else the placeholder image. Every type in this list sets fs, so
            // the reader never wraps a null stream here.
            if (dtActuator.Rows[iRow]["ActTypeID"].ToString() == "104" || dtActuator.Rows[iRow]["ActTypeID"].ToString() == "105" || dtActuator.Rows[iRow]["ActTypeID"].ToString() == "106"
                || dtActuator.Rows[iRow]["ActTypeID"].ToString() == "107" || dtActuator.Rows[iRow]["ActTypeID"].ToString() == "108")
            {
                if (dtActuator.Rows[iRow]["ActTypeID"].ToString() == "106" || dtActuator.Rows[iRow]["ActTypeID"].ToString() == "108")
                    fs = new System.IO.FileStream(@clmelvoLinVeriables.objclmelvoLinVariables.sDBPath + "\\Images\\Spring.jpg", System.IO.FileMode.Open, System.IO.FileAccess.Read);

                if (dtActuator.Rows[iRow]["ActTypeID"].ToString() == "105" || dtActuator.Rows[iRow]["ActTypeID"].ToString() == "107")
                    fs = new System.IO.FileStream(@clmelvoLinVeriables.objclmelvoLinVariables.sDBPath + "\\Images\\DoubleActing.jpg", System.IO.FileMode.Open, System.IO.FileAccess.Read);

                if (dtActuator.Rows[iRow]["ActTypeID"].ToString() == "104")
                    fs = new System.IO.FileStream(@clmelvoLinVeriables.objclmelvoLinVariables.sDBPath + "\\Images\\Electric.JPG", System.IO.FileMode.Open, System.IO.FileAccess.Read);

                // ReadBytes with the stream length reads the whole file into the row as a byte
                // array.
                br = new System.IO.BinaryReader(fs);


                dr["ImageVal"] = br.ReadBytes((int)br.BaseStream.Length);


            }
            else
            {
                fs = new System.IO.FileStream(@clmelvoLinVeriables.objclmelvoLinVariables.sDBPath + "\\Images\\NoImg.JPG", System.IO.FileMode.Open, System.IO.FileAccess.Read);

                br = new System.IO.BinaryReader(fs);

                dr["ImageVal"] = br.ReadBytes((int)br.BaseStream.Length);
            }

            // BinaryReader.Close also closes the FileStream it wraps. Nulling the variables lets
            // the logo block reuse them.
            br.Close();
            fs = null;
            br = null;

            if (Convert.ToDouble(dtActuator.Rows[iRow]["ActMast"]) == 0)
                dr["ActMast"] = ("N/A");
            else
                dr["ActMast"] = dtActuator.Rows[iRow]["ActMast"].ToString();

            // Only BrandID "101" and "102" open a logo file. With any other brand, fs stays null
            // from the reset above, so the reader on the next line has no stream.
            if (dtLineIndex.Rows[iRow]["BrandID"].ToString() == "101")
                fs = new System.IO.FileStream(@clmelvoLinVeriables.objclmelvoLinVariables.sDBPath + "\\Images\\CydetraLogo.JPG", System.IO.FileMode.Open, System.IO.FileAccess.Read);
            if (dtLineIndex.Rows[iRow]["BrandID"].ToString() == "102")
                fs = new System.IO.FileStream(@clmelvoLinVeriables.objclmelvoLinVariables.sDBPath + "\\Images\\CalrivanLogo.JPG", System.IO.FileMode.Open, System.IO.FileAccess.Read);

            br = new System.IO.BinaryReader(fs);
            dr["BrandImage"] = br.ReadBytes((int)br.BaseStream.Length);
            br.Close();
            fs = null;
            br = null;
            dr["BallValve"] = "";
            // ActMastUOM carries the item's torque unit, which can be empty if ActUOM was neither
            // 101 nor 102.
            dr["ActMastUOM"] = strServiceCaption;
            // The required torques are saved in lbs-in for every actuator type (the lbf columns)
            // and shown in the item's torque unit.
            dr["BTO"] = clsObjectClass.objfrmActuator.ConvertStemThrust("lbs-in", strServiceCaption, dtActuator.Rows[iRow]["ActBTOReqTorqueWithSFlbf"].ToString());
            dr["ETO"] = clsObjectClass.objfrmActuator.ConvertStemThrust("lbs-in", strServiceCaption, dtActuator.Rows[iRow]["ActETOReqTorqueWithSFlbf"].ToString());
            dr["RTO"] = clsObjectClass.objfrmActuator.ConvertStemThrust("lbs-in", strServiceCaption, dtActuator.Rows[iRow]["ActRTOReqTorqueWithSFlbf"].ToString());
            dr["BTC"] = clsObjectClass.objfrmActuator.ConvertStemThrust("lbs-in", strServiceCaption, dtActuator.Rows[iRow]["ActBTCReqTorqueWithSFlbf"].ToString());
            dr["ETC"] = clsObjectClass.objfrmActuator.ConvertStemThrust("lbs-in", strServiceCaption, dtActuator.Rows[iRow]["ActETCReqTorqueWithSFlbf"].ToString());
            dr["RTC"] = clsObjectClass.objfrmActuator.ConvertStemThrust("lbs-in", strServiceCaption, dtActuator.Rows[iRow]["ActRTCReqTorqueWithSFlbf"].ToString());
            // The per-stroke safety factors and available torques are copied as stored, with no
            // unit conversion, unlike the required torques above.
            dr["ActBTOSafetyFactor"] = dtActuator.Rows[iRow]["ActBTOSafetyFactor"];
            dr["ActETOSafetyFactor"] = dtActuator.Rows[iRow]["ActETOSafetyFactor"];
            dr["ActRTOSafetyFactor"] = dtActuator.Rows[iRow]["ActRTOSafetyFactor"];
            dr["ActBTCSafetyFactor"] = dtActuator.Rows[iRow]["ActBTCSafetyFactor"];
            dr["ActETCSafetyFactor"] = dtActuator.Rows[iRow]["ActETCSafetyFactor"];
            dr["ActRTCSafetyFactor"] = dtActuator.Rows[iRow]["ActRTCSafetyFactor"];
            dr["ActBTOAvailActTorque"] = dtActuator.Rows[iRow]["ActBTOAvailActTorque"];
            dr["ActETOAvailActTorque"] = dtActuator.Rows[iRow]["ActETOAvailActTorque"];
            dr["ActRTOAvailActTorque"] = dtActuator.Rows[iRow]["ActRTOAvailActTorque"];
            dr["ActBTCAvailActTorque"] = dtActuator.Rows[iRow]["ActBTCAvailActTorque"];
            dr["ActETCAvailActTorque"] = dtActuator.Rows[iRow]["ActETCAvailActTorque"];
            dr["ActRTCAvailActTorque"] = dtActuator.Rows[iRow]["ActRTCAvailActTorque"];

            // The sheet row is added before the curve columns exist. Columns added afterwards
            // appear in this row too, as DBNull, until they are filled in below.
            dtActuatorSizingSheet.Rows.Add(dr);


            // Only types 107 and 108 get curve data. Because the columns are added to the caller's
            // table, the same table gains these seven columns once per call that reaches here.
            if (Convert.ToDouble(dtActuator.Rows[iRow]["ActTypeID"]) == 108 || Convert.ToDouble(dtActuator.Rows[iRow]["ActTypeID"]) == 107)
            {
                DataColumn PTorque = new DataColumn();
                PTorque.ColumnName = "PTorque";
                PTorque.DataType = System.Type.GetType("System.Double");
                dtActuatorSizingSheet.Columns.Add(PTorque);

                DataColumn deg = new DataColumn();
                deg.ColumnName = "deg";
                deg.DataType = System.Type.GetType("System.Double");
                dtActuatorSizingSheet.Columns.Add(deg);

                DataColumn PTorque2 = new DataColumn();
                PTorque2.ColumnName = "PTorque2";
                PTorque2.DataType = System.Type.GetType("System.Double");
                dtActuatorSizingSheet.Columns.Add(PTorque2);

                DataColumn SpringTorque = new DataColumn();
                SpringTorque.ColumnName = "SpringTorque";
                SpringTorque.DataType = System.Type.GetType("System.Double");
                dtActuatorSizingSheet.Columns.Add(SpringTorque);

                DataColumn Points = new DataColumn();
                Points.ColumnName = "Points";
                Points.DataType = System.Type.GetType("System.Double");
                dtActuatorSizingSheet.Columns.Add(Points);

                DataColumn Points2 = new DataColumn();
                Points2.ColumnName = "Points2";
                Points2.DataType = System.Type.GetType("System.Double");
                dtActuatorSizingSheet.Columns.Add(Points2);

                DataColumn PointsName = new DataColumn();
                PointsName.ColumnName = "PointsName";
                PointsName.DataType = System.Type.GetType("System.String");
                dtActuatorSizingSheet.Columns.Add(PointsName);

                string strSql;
                // The large starting values let the first nonzero torque become the running
                // minimum.
                double Commonbet, Commonlet, Commonset, Commoncf = 0, Commonbf = 0, Commonls, Commonle, Commonpt, Commonll, wa, wpt, PWt;
                double Commonm = 0, _angle1 = 0, _angle2, Commonbtp = 0, _spTorque;
                double Commonmin = 90000000, Commonmin2 = 90000000, Commonmin3 = 9000000;
                // Each array has 19 slots, one per crank angle from 0° to 90° in 5° steps (index =
                // angle / 5). Unfilled slots stay 0. PT is filled only for type 107 and DD only
                // for type 108, so the unused curve plots as zeros.
                Double[] DA = new Double[19];
                Double[] DD = new Double[19];
                Double[] PT = new Double[19];
                Double[] arrAngel = new Double[19];
                String ActSize;
                // The available air supply is converted from its own unit to bar absolute and then
                // to psig, rounded to 2 decimals. Multiplied by the piston and rod areas from
                // ActSize_L, it gives the cylinder forces.
                double OPAirPress = Math.Round(objUnitconversion.convertPressureFromBarA(objUnitconversion.convertPressureToBarA(Convert.ToDouble(dtActuator.Rows[iRow]["ActAvailAirSupply"]), Convert.ToString(dtActuator.Rows[iRow]["ActMinAirPressureUOM"])), "psig"), 2);
                DataTable objdt = null, t = null, t1 = null;
                int iActSizeId;
                // A non-numeric ActSizeID leaves iActSizeId at 0 and queries size 0. With no row,
                // the whole curve block is skipped and only the new columns remain.
                int.TryParse(dtActuator.Rows[iRow]["ActSizeID"].ToString(), out iActSizeId);
                strSql = " Select ActSize  From   ActSize_Ref  Where  ActSizeId =" + iActSizeId.ToString();
                objdt = clsObjectClass.objclsCommon.FillDataTable(strSql, clsObjectClass.objclmelvoLinVeriables.sInputConnString);

                if (objdt.Rows.Count > 0)
                {
                    ActSize = "101";
                    // Only the text before the first '-' in the size name picks the efficiency
                    // key. The nine listed prefixes map to keys 101-109, and anything else falls
                    // back to "101".
                    string[] str1 = Convert.ToString(objdt.Rows[0]["ActSize"]).Split('-');

                    switch (str1[0])
                    {
                        case "45E1": ActSize = "101"; break;
                        case "12E2": ActSize = "102"; break;
                        case "18E2": ActSize = "103"; break;
                        case "45E2": ActSize = "104"; break;
                        case "73E2": ActSize = "105"; break;
                        case "14E3": ActSize = "106"; break;
                        case "24E3": ActSize = "107"; break;
                        case "45E3": ActSize = "108"; break;
                        case "10E4": ActSize = "109"; break;
                        default: ActSize = "101"; break;
                    }

                    // Efficiency rows are ordered by Rank, and the loops read row (angle / 5) + 1,
                    // so rows 1-19 are used and row 0 never is. Column 0 (EfficiencyFactor) scales
                    // the pneumatic torque and column 1 (SpringEfficiency) the spring torque.
                    // Fewer than 20 rows throws, as does an empty ActSize_L result.
                    strSql = " Select EfficiencyFactor,SpringEfficiency  From   ActEfficiencyFactorForScothYoke  Where  ActSizeId =" + ActSize + " Order  By Rank ";

                    t = clsObjectClass.objclsCommon.FillDataTable(strSql, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                    strSql = " Select PistonDia,RodDia,MomentArm,Ls,Le  From   ActSize_L  Where  ActSizeId =" + iActSizeId.ToString();
                    t1 = clsObjectClass.objclsCommon.FillDataTable(strSql, clsObjectClass.objclmelvoLinVeriables.sInputConnString);


                    // Type 107 with yoke type 101 uses a yoke offset angle of 0. Commonbtp becomes
                    // the piston area π·d²/4, and Commonlet is reused to hold the rod area.
                    if (Convert.ToDouble(dtActuator.Rows[iRow]["ActTypeID"]) == 107 && Convert.ToDouble(dtActuator.Rows[iRow]["ActYokeTypeID"]) == 101)
                    {
                        _angle1 = 0.0;
                        Commonbet = Convert.ToDouble(t1.Rows[0]["PistonDia"]);
                        Commonlet = Convert.ToDouble(t1.Rows[0]["RodDia"]);
                        Commonset = Convert.ToDouble(t1.Rows[0]["MomentArm"]);
                        Commonbtp = ((Math.PI) * Commonbet * Commonbet) / 4;
                        Commonlet = ((Math.PI) * Commonlet * Commonlet) / 4;

                        // One cylinder (ID 101): Commoncf uses the annulus area (piston minus rod)
                        // and Commonbf the full piston area. Two cylinders (ID 102): both use
                        // twice the piston area minus one rod area. Any other ID leaves both
                        // forces at 0, so every torque on the curve is 0.
                        if (Convert.ToDouble(dtActuator.Rows[iRow]["ActNoOfCylindersID"]) == 101)
                        {
                            Commoncf = OPAirPress * (Commonbtp - Commonlet);
                            Commonbf = OPAirPress * Commonbtp;
                        }
                        else if (Convert.ToDouble(dtActuator.Rows[iRow]["ActNoOfCylindersID"]) == 102)
                        {
                            Commoncf = OPAirPress * (2 * Commonbtp - Commonlet);
                            Commonbf = OPAirPress * (2 * Commonbtp - Commonlet);
                        }
                        // Multiplying by 0.017453292519943295 turns the degree angles into the
                        // radians Math.Cos expects. With offset 0 the factor is 1 / cos²(angle −
                        // 45°). At 0° and 90° that is 1 / 0.5 = 2, and at 45° it is 1, so torque
                        // at the stroke ends is twice the mid-stroke torque. Torque = force ×
                        // MomentArm × factor × efficiency.
                        for (int Crank1 = 0; Crank1 <= 90; Crank1 += 5)
                        {
                            _angle2 = (((Math.Cos(_angle1 * 0.017453292519943295)) / (Math.Cos(((Crank1 - 45) - _angle1) * 0.017453292519943295))) / (Math.Cos(((Crank1 - 45) * 0.017453292519943295))));
                            Commonm = 0.0;
                            Commonpt = (Commoncf * Commonset) * _angle2 * (Convert.ToDouble(t.Rows[(Crank1 / 5) + 1][0]));
                            Commonll = (Commonbf * Commonset) * _angle2 * (Convert.ToDouble(t.Rows[(Crank1 / 5) + 1][0]));

                            if (Commonpt < Commonmin && Commonpt != 0)
                            {
                                Commonmin = Commonpt;
                            }
                            if (Commonll < Commonmin2 && Commonll != 0)
                            {
                                Commonmin2 = Commonll;
                            }
                            DA[Crank1 / 5] = Commonpt;
                            PT[Crank1 / 5] = Commonll;
                            arrAngel[Crank1 / 5] = Crank1;
                        }
                    }
                    // Type 107 with yoke type 102 uses a −10° offset. With a −10° offset the
                    // factor is cos10°/cos(angle−35°)/cos(angle−45°). At 0° it is about 1.700, at
                    // 45° exactly 1, and at 90° about 2.428, so the curve is no longer symmetric.
                    // This `if` is separate from the one above, and its else branch handles type
                    // 108.
                    if (Convert.ToDouble(dtActuator.Rows[iRow]["ActTypeID"]) == 107 && Convert.ToDouble(dtActuator.Rows[iRow]["ActYokeTypeID"]) == 102)
                    {
                        _angle1 = -10.0;
                        Commonbet = Convert.ToDouble(t1.Rows[0]["PistonDia"]);
                        Commonlet = Convert.ToDouble(t1.Rows[0]["RodDia"]);
                        Commonset = Convert.ToDouble(t1.Rows[0]["MomentArm"]);
                        Commonbtp = ((Math.PI) * Commonbet * Commonbet) / 4;
                        Commonlet = ((Math.PI) * Commonlet * Commonlet) / 4;

                        if (Convert.ToDouble(dtActuator.Rows[iRow]["ActNoOfCylindersID"]) == 101)
                        {
                            Commoncf = OPAirPress * (Commonbtp - Commonlet);
                            Commonbf = OPAirPress * Commonbtp;
                        }
                        else if (Convert.ToDouble(dtActuator.Rows[iRow]["ActNoOfCylindersID"]) == 102)
                        {
                            Commoncf = OPAirPress * (2 * Commonbtp - Commonlet);
                            Commonbf = OPAirPress * (2 * Commonbtp - Commonlet);
                        }
                        for (int Crank1 = 0; Crank1 <= 90; Crank1 += 5)
                        {
                            _angle2 = (((Math.Cos(_angle1 * 0.017453292519943295)) / (Math.Cos(((Crank1 - 45) - _angle1) * 0.017453292519943295))) / (Math.Cos(((Crank1 - 45) * 0.017453292519943295))));
                            Commonpt = (Commoncf * Commonset) * _angle2 * (Convert.ToDouble(t.Rows[(Crank1 / 5) + 1][0]));
                            Commonll = (Commonbf * Commonset) * _angle2 * (Convert.ToDouble(t.Rows[(Crank1 / 5) + 1][0]));

                            if (Commonpt < Commonmin && Commonpt != 0)
                            {
                                Commonmin = Commonpt;
                            }
                            if (Commonll < Commonmin2 && Commonll != 0)
                            {
                                Commonmin2 = Commonll;
                            }
                            DA[Crank1 / 5] = Commonpt;
                            PT[Crank1 / 5] = Commonll;
                            arrAngel[Crank1 / 5] = Crank1;
                        }
                    }
                    else if (Convert.ToDouble(dtActuator.Rows[iRow]["ActTypeID"]) == 108)
                    {
                        // Type 108 uses offset 0 for yoke type 101 and −10° for 102. Any other
                        // yoke type keeps _angle1 at its initial 0.
                        if (Convert.ToDouble(dtActuator.Rows[iRow]["ActYokeTypeID"]) == 101)
                        {
                            _angle1 = 0.0;
                        }
                        else if (Convert.ToDouble(dtActuator.Rows[iRow]["ActYokeTypeID"]) == 102)
                        {
                            _angle1 = -10.0;
                        }
                        Commonbet = Convert.ToDouble(t1.Rows[0]["PistonDia"]);
                        Commonlet = Convert.ToDouble(t1.Rows[0]["RodDia"]);
                        Commonset = Convert.ToDouble(t1.Rows[0]["MomentArm"]);
                        Commonls = Convert.ToDouble(t1.Rows[0]["Ls"]);
                        Commonle = Convert.ToDouble(t1.Rows[0]["Le"]);
                        Commonbtp = ((Math.PI) * Commonbet * Commonbet) / 4;
                        Commonlet = ((Math.PI) * Commonlet * Commonlet) / 4;
                        // Type 108 has one air force, from the annulus area. The spring force is
                        // read from Ls and Le in ActSize_L.
                        Commonbf = OPAirPress * (Commonbtp - Commonlet);

                        // The spring force is Ls + (Le − Ls) / 2 × (1 − tan(angle − 45°)). At 0°,
                        // tan is −1, giving Le. At 45° it gives the midpoint. At 90°, tan is 1,
                        // giving Ls. DD holds the spring torque, and DA holds the air force minus
                        // the spring force, turned into torque the same way.
                        for (int Crank1 = 0; Crank1 <= 90; Crank1 += 5)
                        {
                            wa = Math.Tan(((Crank1 - 45) * 0.017453292519943295));
                            wpt = Math.Cos(((Crank1 - 45) * 0.017453292519943295));

                            Commonpt = Commonls + (((Commonle - Commonls) / 2) * (1.0 - wa));
                            _spTorque = Commonbf - Commonpt;
                            _angle2 = ((Math.Cos(_angle1 * 0.017453292519943295)) / (Math.Cos(((Crank1 - 45) - _angle1) * 0.017453292519943295))) / (Math.Cos(((Crank1 - 45) * 0.017453292519943295)));
                            PWt = Commonpt * Commonset * _angle2 * (Convert.ToDouble(t.Rows[(Int32)(Crank1 / 5) + 1][1]));
                            Commonll = (_spTorque) * Commonset * _angle2 * (Convert.ToDouble(t.Rows[(Int32)(Crank1 / 5) + 1][0]));

                            if (Commonll < Commonmin && Commonll != 0)
                            {
                                Commonmin = Commonll;
                            }

                            if (PWt < Commonmin3 && PWt != 0)
                            {
                                Commonmin3 = PWt;
                            }

                            DA[Crank1 / 5] = Commonll;
                            DD[Crank1 / 5] = PWt;
                            arrAngel[Crank1 / 5] = Crank1;
                        }
                    }

                    // Eighteen blank rows are added so that, together with the sheet row, the
                    // table has the 19 rows that the per-angle columns are written into.
                    // AcceptChanges marks all rows unchanged.
                    for (int i = 0; i < 18; i++)
                    {
                        dtActuatorSizingSheet.Rows.Add(dtActuatorSizingSheet.NewRow());
                    }

                    dtActuatorSizingSheet.AcceptChanges();



                    // Three marker points are placed at 0°, 45° and 90°, using the required break,
                    // run and end torques (with safety factor). They go into rows 0-2. The column
                    // lookups "points", "points2" and "pointsName" match the columns added above
                    // because DataTable column names are matched without regard to case. The A/B/C
                    // names are not written; the point name is set to empty text.
                    double[] pointX = new double[] {  System.Convert.ToDouble(dtActuator.Rows[iRow]["ActBTOReqTorqueWithSF"]),
                                                      System.Convert.ToDouble(dtActuator.Rows[iRow]["ActRTOReqTorqueWithSF"]),
                                                      System.Convert.ToDouble(dtActuator.Rows[iRow]["ActETCReqTorqueWithSF"])};

                    double[] pointY = new double[] { 0.0, 45, 90.0 };
                    string[] pointName = new string[] { "A", "B", "C" };

                    if (dtActuatorSizingSheet.Rows.Count > 0)
                    {
                        for (int i = 0; i < 3; i++)
                        {
                            dtActuatorSizingSheet.Rows[i]["points"] = pointX[i];
                            dtActuatorSizingSheet.Rows[i]["points2"] = pointY[i];
                            dtActuatorSizingSheet.Rows[i]["pointsName"] = string.Empty;
                        }
                    }

                    // Rows[0] to Rows[18] count from the top of the table. So the curve lines up
                    // with this sheet row only when the table was empty before this call. The wide
                    // columns PneumaticFirst0-18, PneumaticSecond0-18 and Spring0-18 must already
                    // exist in the table, since only the seven columns above are added here.
                    if (dtActuatorSizingSheet.Rows.Count > 0)
                    {
                        for (int iLoop = 0; iLoop < 19; iLoop++)
                        {
                            // The curves are computed in lbs-in. ActUOM 101 keeps them as they
                            // are; any other unit is converted from lbs-in to Nm. The chained
                            // assignment stores the same value, rounded half to even to a whole
                            // number, both in row 0's wide column and in row iLoop's long column.
                            // For example, 1234.5 becomes 1234.
                            if (Convert.ToDouble(dtActuator.Rows[iRow]["ActUOM"]) == 101)
                            {
                                dtActuatorSizingSheet.Rows[0]["PneumaticFirst" + iLoop] = dtActuatorSizingSheet.Rows[iLoop]["PTorque"] = Math.Round(System.Convert.ToDouble(DA[iLoop]));
                                dtActuatorSizingSheet.Rows[0]["PneumaticSecond" + iLoop] = dtActuatorSizingSheet.Rows[iLoop]["PTorque2"] = Math.Round(System.Convert.ToDouble(PT[iLoop]));
                                dtActuatorSizingSheet.Rows[0]["Spring" + iLoop] = dtActuatorSizingSheet.Rows[iLoop]["SpringTorque"] = Math.Round(System.Convert.ToDouble(DD[iLoop]));

                            }
                            else
                            {
                                dtActuatorSizingSheet.Rows[0]["PneumaticFirst" + iLoop] = dtActuatorSizingSheet.Rows[iLoop]["PTorque"] = Math.Round(Convert.ToDouble(MelvaRo.Classes.clsObjectClass.objfrmActuator.ConvertStemThrust("lbs-in", "Nm", Convert.ToString(DA[iLoop]))));
                                dtActuatorSizingSheet.Rows[0]["PneumaticSecond" + iLoop] = dtActuatorSizingSheet.Rows[iLoop]["PTorque2"] = Math.Round(Convert.ToDouble(MelvaRo.Classes.clsObjectClass.objfrmActuator.ConvertStemThrust("lbs-in", "Nm", Convert.ToString(PT[iLoop]))));
                                dtActuatorSizingSheet.Rows[0]["Spring" + iLoop] = dtActuatorSizingSheet.Rows[iLoop]["SpringTorque"] = Math.Round(Convert.ToDouble(MelvaRo.Classes.clsObjectClass.objfrmActuator.ConvertStemThrust("lbs-in", "Nm", Convert.ToString(DD[iLoop]))));
                            }
                            // The deg column gives the crank angle for each row: row 0 is 0°, row
                            // 18 is 90°.
                            dtActuatorSizingSheet.Rows[iLoop]["deg"] = arrAngel[iLoop];
                        }
                    }
                }
                // Marks the curve values as unchanged, as was done after the rows were added.
                dtActuatorSizingSheet.AcceptChanges();
            }
        }
    }
}
