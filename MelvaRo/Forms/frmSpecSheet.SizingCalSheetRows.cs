/*
 * Builds the data behind the sizing calculation sheet for one line item. The result is a header
 * row of project, valve and service-condition values with captions, plus rows that trace the
 * valve's Cv-versus-travel curve and mark each scenario's operating point.
 * UpdateSizingCalSheetDataTable finds the line item's rows in the form's service condition,
 * selection and actuator tables. It takes the curve either from GetYAxisValue or from the
 * project's Graph_L row, rebuilds dtSizingCalSheet around that curve's schema, and fills it field
 * by field, switching column meanings by fluid type. Along the way it writes shared form fields
 * (valve IDs, sRatedCV, dr, dtCustomCvAndTravel), and it clears dtCustomCvAndTravel when it
 * finishes. Exceptions are shown in a message box and not rethrown.
 */
using System;
using System.IO;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data.SqlClient;

using MelvaRo.Classes;
using C1.Win.C1TrueDBGrid;
using System.Linq;
using melvoLin;

namespace MelvaRo.Forms
{
    public partial class frmSpecSheet : Form
    {
        #region VARIABLES

        List<int> iLItemList = new List<int>();

        int iPosTypeID = 0;

        string sFlowDirection = "", sPosType = "", sAcutorModel = "";

        bool bSizingCalDataTable = false;

        #endregion VARIABLES

        /// <summary>
        /// Fills dtSizingCalSheet for the line item at index iRow. The caller must have
        /// dtServiceCond, dtSelection, dtActuator, dtLineIndex, dtProjectInfo and dtVarsion loaded,
        /// with iRow valid in the first four. The ref parameter matters because the table object
        /// can be replaced with a new one partway through. The caller then receives that new table,
        /// not the one it passed in.
        /// </summary>
        private void UpdateSizingCalSheetDataTable(ref DataTable dtSizingCalSheet, int iRow)
        {
            // fs and r are declared outside the try so the finally block can still close a logo
            // stream if an exception fires between opening the file and the explicit Close further
            // down.
            FileStream fs = null;
            BinaryReader r = null;
            // Holds the unit text used in the Pressure Drop, dP Choked and dP Cavitation captions.
            // It stays empty when the display pressure unit matches none of the suffix tests
            // further down, and the captions then show empty parentheses.
            string fluidType = string.Empty;
            //append DataRows of Selection and Service condition datatable with the sizing calculation sheet

            drServiceCond = dtServiceCond.Select("LineItemID = " + dtServiceCond.Rows[iRow]["LineItemID"].ToString());
            // Each Select filters a table by the LineItemID found at index iRow of that same
            // table, so all these tables must be aligned by row index. Only element [0] of each
            // result is read later. drServiceCond[0] and drActuator[0] are indexed without a
            // length test, so each table must hold at least one row for the item.
            drSelection = dtSelection.Select("LineItemID = " + dtSelection.Rows[iRow]["LineItemID"].ToString());
            drActuator = dtActuator.Select("LineItemID = " + dtActuator.Rows[iRow]["LineItemID"].ToString());

            // Gets one slot per curve row once dtY is final. The catalogue Cv loop writes slots 0
            // to 9 while reading dtY rows 1 to 10, so that path needs a curve of at least 11 rows,
            // the origin included.
            double[] iYVal;
            // Starts with no columns and no rows. It stays that way when service conditions are
            // unchecked and no travel is entered, and that empty state steers the code into the
            // empty-curve paths further down.
            DataTable dtY=new DataTable ();

            // When no selection row matches, the valve ID fields keep whatever values they held
            // from an earlier call, and every lookup below then works with those older IDs.
            if (drSelection.Length != 0)
            {
                iValveModelId = Convert.ToInt32(drSelection[0]["ValveModelID"]);
                iTrimTypeId = Convert.ToInt32(drSelection[0]["TrimTypeID"]);
                iValveSizeID = Convert.ToInt32(drSelection[0]["ValveSizeID"]);
                iRatedCvId = Convert.ToInt32(drSelection[0]["RatedCVID"]);
                iPortTypeId = Convert.ToInt32(drSelection[0]["PortTypeID"]);
                iFlowcharID = Convert.ToInt32(drSelection[0]["FlowCharacteristicsID"]);
                iRatingID = Convert.ToInt32(drSelection[0]["RatingID"]);
                iSeatTypeID = Convert.ToInt32(drSelection[0]["SeatTypeID"]);
                iFlowDirectionID = Convert.ToInt32(drSelection[0]["FlowDirectionID"]);
            }

            // Resolved from the ID just read so the "Custom" test below can run. sRatedCV is
            // overwritten later with the attribute text from GetAttributeValue.
            sRatedCV = GetRatedCv(iRatedCvId);

            // Becomes true when any of TravelSC1 to TravelSC4 holds text other than empty or "0";
            // the loop stops before 5, so TravelSC5 is not checked. When service conditions are
            // unchecked, this flag decides whether a curve is built at all.
            bool blnTravel = false;
            for (int i = 1; i < 5; i++)
            {
                if (drServiceCond[0]["TravelSC" + i].ToString() != "")
                {
                    if (drServiceCond[0]["TravelSC" + i].ToString() != "0")
                    {
                        blnTravel = true;
                    }
                }
            }

            // A rated Cv of "Custom" on the OtherValveSize constant or on these listed size IDs
            // forces a curve to be built, even when no travel was entered.
            if ((iValveSizeID == clmelvoLinVeriables.OtherValveSize || iValveSizeID == 145 || iValveSizeID == 146 || iValveSizeID == 147 || iValveSizeID == 148 || iValveSizeID == 149) && sRatedCV == "Custom")
            {
                blnTravel = true;
            }

            // The flag is compared as lower-case text, so a stored boolean false (which prints as
            // "False") and the string "false" both take this branch.
            if (drServiceCond[0]["IsServiceConditionChecked"].ToString().ToLower() == "false")
            {
                if (blnTravel)
                {
                    // A catalogue rated Cv uses the model's curve from GetYAxisValue. A custom
                    // rated Cv builds its own curve from the line item's Graph_L row instead.
                    if (sRatedCV != "Custom")
                        dtY = GetYAxisValue(iValveModelId);
                    else
                    {
                        // Ten columns, one per 10% opening. The loop below reads them by position:
                        // index i for the point, and indexes 8 and 9 as the two top values.
                        // Changing the column order therefore changes the results.
                        string strSQL = " SELECT G_10PERC,G_20PERC,G_30PERC,G_40PERC,G_50PERC,G_60PERC,G_70PERC,G_80PERC,G_90PERC,G_100PERC "
                                           + " FROM   Graph_L "
                                           + " WHERE  LineItemID=" + Convert.ToInt32(dtServiceCond.Rows[iRow]["LineItemID"]);
                        
                        // Runs against the project connection string. When no Graph_L row exists
                        // for the item, dtY keeps only the origin row added next.
                        DataTable dt = clsObjectClass.objclsCommon.FillDataTable(strSQL, clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString);

                        // Here dtY gets exactly two columns, Cv and Travel, both of type double.
                        // These are the columns that the sheet rows copy later.
                        DataColumn dcCV = new DataColumn();
                        dcCV.ColumnName = "Cv";
                        dcCV.DataType = typeof (Double);
                        dtY.Columns.Add(dcCV);

                        DataColumn dcTRAVEL = new DataColumn();
                        dcTRAVEL.ColumnName = "Travel";
                        dcTRAVEL.DataType = typeof (Double);
                        dtY.Columns.Add(dcTRAVEL);

                        // The first row is the origin (0,0). Code further down treats row 0 as
                        // this origin and starts reading curve points from row 1.
                        drGraph = dtY.NewRow();
                        drGraph["Cv"] = 0;
                        drGraph["Travel"] = 0;
                        dtY.Rows.Add(drGraph);
                        //Start - fix for Custom CV Travel is swapped
                        int iTravel = 0;
                        // Opening-percent items step travel by 10, giving 10 to 100. Other items
                        // step by 9, giving 9 to 90. The start value equals the step, so the first
                        // real point sits one step above the origin.
                        if (!(Boolean) dtServiceCond.Rows[iRow]["IsOpeningPercent"])
                            iTravel = iTravel + 9;
                        else
                            iTravel = iTravel + 10;
                        //End - fix for Custom CV Travel is swapped
                        if (dt.Rows.Count > 0)
                        {
                            // Builds exactly ten points, so a full custom curve has 11 rows
                            // including the origin.
                            for (int i = 0; i < 10; i++)
                            {
                                drGraph = dtY.NewRow();
                                // Each Cv is the point's raw value taken as a percent of the
                                // larger of the 90% and 100% columns, then rounded to 2 places. A
                                // DBNull point counts as 0. Example: G_50PERC = 20, G_90PERC = 36
                                // and G_100PERC = 40 give 20 * 100 / 40 = 50.
                                drGraph["Cv"] = Math.Round((Convert.ToDouble(dt.Rows[0][i] == DBNull.Value ? "0" : dt.Rows[0][i].ToString()))*100/Math.Max(dt.Rows[0][8] == DBNull.Value ? 0 : Convert.ToDouble(dt.Rows[0][8]), dt.Rows[0][9] == DBNull.Value ? 0 : Convert.ToDouble(dt.Rows[0][9])), 2);
                                // Stores the running travel and then advances it by one step.
                                // Across the ten rows the values run 10, 20 … 100 or 9, 18 … 90.
                                drGraph["Travel"] = iTravel;

                                if (!(Boolean)dtServiceCond.Rows[iRow]["IsOpeningPercent"])
                                    iTravel = iTravel + 9;
                                else
                                    iTravel = iTravel + 10;
                                // Rows are appended in travel order. The sheet copies them by
                                // index later, so the order matters.
                                dtY.Rows.Add(drGraph);
                            }
                        }
                    }
                }
                // Marks every built row as unchanged. This also runs on an empty table when no
                // travel was entered.
                dtY.AcceptChanges();
            }
            else
            {
                // When service conditions are checked, the catalogue curve for the valve model is
                // always used, whatever the rated Cv.
                dtY.Clear();
                // Replaces the local table with the one GetYAxisValue returns, so the Clear above
                // has no effect on the result.
                dtY = GetYAxisValue(iValveModelId);
                dtY.AcceptChanges();
            }

            // Clear removes the rows only. The column schema of the passed table stays until it is
            // replaced just below or extended in the empty-curve case.
            dtSizingCalSheet.Clear();
            if (dtY != null)
            {
                if (dtY.Rows.Count > 0)
                {
                    // Replaces the sheet table with a new table that copies dtY's schema but none
                    // of its rows; through ref, the caller sees this new object.
                    // CreateSizingCalSheetDataTable then receives it. Every named column written
                    // below (ValveSeries, the captions, CV and Travel pairs, torque columns) must
                    // exist in the table after that call.
                    dtSizingCalSheet = dtY.Clone();
                    CreateSizingCalSheetDataTable(ref dtSizingCalSheet);
                }
                else
                {
                    // With an empty curve, only Cv and Travel are added to the cleared table the
                    // caller passed in.
                    dtSizingCalSheet.Columns.Add("Cv");
                    dtSizingCalSheet.Columns.Add("Travel");
                }
            }

            // Uses the final dtY. When dtY has no rows this array is empty, but the catalogue loop
            // that writes to it only runs when dtY has rows.
            iYVal = new double[dtY.Rows.Count];
            try
            {
                // dr is the shared form row that becomes row 0 of the sheet. It carries every
                // header text, the ten CV and Travel pairs, and the first curve point.
                dr = dtSizingCalSheet.NewRow();

                // The four display strings come from their ID lookups. sValveSeries is tested
                // later to decide whether valve velocities are shown.
                sValveSeries = GetValveModel(iValveModelId);
                sTrimType = GetTrimChar(iTrimTypeId);
                sValveSize = GetValveSize(iValveSizeID);
                sFlowCharacteristic = GetFlowChar(iFlowcharID);
                // sRatedCV is overwritten with attribute text that may come from CustomRatedCV.
                // The part before its first '-' is read next as the scaling factor, and the whole
                // text is shown in RatedCv.
                sRatedCV = GetAttributeValue(Convert.ToInt32(dtSelection.Rows[iRow]["LineItemID"]), "RatedCV", "", "CustomRatedCV", "Selection", "RatedCV_Ref", dtSelection.Rows[iRow]["RatedCvID"].ToString());

                // Split always returns at least one element, so strRatedCv[0] exists even when
                // there is no '-'.
                string[] strRatedCv = sRatedCV.Split('-');

                // The multiplier stays 0 for RatedCvID "100". An empty leading part also gives 0,
                // which makes every scaled Cv 0. Example: a text of "40-A" splits into "40" and
                // gives 40. A non-numeric leading part throws, and the catch below reports it.
                double iMultiFac = 0;
                if (dtSelection.Rows[iRow]["RatedCvID"].ToString() != "100")
                    iMultiFac = Convert.ToDouble(strRatedCv[0] == string.Empty ? "0" : strRatedCv[0]);

                // The ten CV and Travel column pairs on row 0 are filled from curve rows 1 to 10,
                // skipping the origin. Each percent Cv is scaled by the multiplier. Column names
                // come from iTravelStep * i, while the stored travel is either that same number or
                // 9 * i for items that are not in opening percent.
                if (dtSelection.Rows[iRow]["RatedCvID"].ToString() != "100" && dtY.Rows.Count > 0)// Custom Cv
                {
                    if (sRatedCV != "" && drServiceCond.Length != 0)
                    {
                        // iRatedCv is a form field. This loop resets it to 10 and raises it by 10
                        // on each pass.
                        iRatedCv = 10;
                        for (int i = 1; i <= 10; i++)
                        {
                            // This reads the flag from dtServiceCond.Rows[iRow] directly, as the
                            // rest of the method does, rather than from drServiceCond.
                            if ((bool)dtServiceCond.Rows[iRow]["IsOpeningPercent"])
                                dr["Travel" + (iTravelStep * i).ToString()] = iTravelStep * i;
                            else
                            {
                                dr["Travel" + (iTravelStep * i).ToString()] = 9 * i;
                            }
                            // The same rounded value goes into both the CV column and iYVal.
                            // Example: a curve Cv of 50 (percent) with a multiplier of 40 gives 50
                            // * 40 / 100 = 20.0, rounded to one decimal.
                            dr["CV" + (iTravelStep * i).ToString()] = iYVal[i - 1] = Math.Round(Convert.ToDouble(dtY.Rows[i]["Cv"]) * iMultiFac/100 , 1);
                            iRatedCv = iRatedCv + 10;
                        }
                    }
                }
                else if (dtSelection.Rows[iRow]["RatedCvID"].ToString() == "100")
                {
                    // For a custom rated Cv (ID "100"), the raw Graph_L values go into the CV
                    // columns unscaled. Unlike the custom curve built earlier, these are not
                    // converted to percentages.
                    string strSQL = " SELECT G_10PERC,G_20PERC,G_30PERC,G_40PERC,G_50PERC,G_60PERC,G_70PERC,G_80PERC,G_90PERC,G_100PERC "
                                      + " FROM   Graph_L "
                                      + " WHERE LineItemID=" + Convert.ToInt32(dtServiceCond.Rows[iRow]["LineItemID"]);
                    DataTable dt = clsObjectClass.objclsCommon.FillDataTable(strSQL, clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString);
                    if (dt.Rows.Count > 0)
                    {
                        // If Graph_L has no row for the item, none of the CV or Travel columns on
                        // row 0 are set on this path.
                        for (int i = 1; i <= 10; i++)
                        {
                            iRatedCv = 10;
                            // Travel is always iTravelStep * i on this path, whatever the
                            // opening-percent flag says.
                            dr["Travel" + (iTravelStep * i).ToString()] = iTravelStep * i;
                            // A null point prints as empty text, so its CV column is left unset
                            // rather than written as 0.
                            if (dt.Rows[0][i - 1].ToString() != "")
                            {
                                // Rounded to ideimalPlaces and stored as text, whereas the
                                // catalogue path stores a double rounded to one place.
                                dr["CV" + (iTravelStep * i).ToString()] = Math.Round(Convert.ToDouble(dt.Rows[0][i - 1]), ideimalPlaces).ToString();
                                ;
                            }
                            iRatedCv = iRatedCv + 10;
                        }
                    }
                    // Keeps a copy of the curve so the stroke-point step near the end can still
                    // test it after dtY has been reloaded. The finally block clears this copy's
                    // rows.
                    dtCustomCvAndTravel = dtY.Copy();
                }

                // Header fields that the report shows for every fluid type. ValveSize and TrimType
                // may be overwritten further down by the brand and custom-Cv branches.
                dr["ValveSeries"] = sValveSeries;
                dr["ValveSize"] = sValveSize;
                dr["TrimType"] = sTrimType;
                dr["RatedCv"] =sRatedCV;
                // The flow characteristic text can come from CustomFlowCharacteristic, unlike
                // sFlowCharacteristic, which came from the plain ID lookup.
                dr["FlowChar"] = GetAttributeValue(Convert.ToInt32(dtSelection.Rows[iRow]["LineItemID"]), "FlowCharacteristics", "", "CustomFlowCharacteristic", "Selection", "FlowCharacteristics_ref", dtSelection.Rows[iRow]["FlowCharacteristicsID"].ToString());
                // For RatedCvID "100", the trim and rated Cv come straight from the selection
                // row's custom columns, overriding the values just written. Valve model 110 always
                // shows "Segment" as its trim.
                if (dtSelection.Rows[iRow]["RatedCvID"].ToString() == "100")
                {
                    if (iValveModelId == 110)
                    {
                       dr["TrimType"] = "Segment";
                    }
                    else
                    {
                        dr["TrimType"] = dtSelection.Rows[iRow]["CustomTrimType"].ToString();
                    }
                    dr["RatedCv"] = dtSelection.Rows[iRow]["CustomRatedCV"].ToString();
                }
                // sSheetOf is a form field and is copied here as text.
                dr["sheetOf"] = sSheetOf.ToString();

                // With no project row, the customer, project, enquiry and quote columns stay
                // unset.
                if (dtProjectInfo.Rows.Count > 0)
                {
                    // CustomerName is only filled when CustomerID is positive. Project, enquiry
                    // and quote are copied from the first project row whenever that row exists.
                    if (Convert.ToInt32(dtProjectInfo.Rows[0]["CustomerID"]) > 0)
                        dr["CustomerName"] = dtProjectInfo.Rows[0]["CustomerName"].ToString();
                    dr["Project"] = dtProjectInfo.Rows[0]["ProjectName"];
                    dr["EnquiryRef"] = dtProjectInfo.Rows[0]["CustomerRFQNo"];
                    dr["QuoteNo"] = dtProjectInfo.Rows[0]["QuotationNo"];
                }

                dr["Application"] = dtServiceCond.Rows[iRow]["OtherApplicationName"].ToString();
                // TagNo comes from the selection table and Application from the service-condition
                // table, both read at the same index iRow.
                dr["TagNO"] = dtSelection.Rows[iRow]["TagNo"].ToString();

                //Append Line Item Desription
                dr["ItemNo"] = dtLineIndex.Rows[iRow]["LineItemDescription"].ToString();

                // Service is looked up with ID 1 instead of the line item's ID and with no custom
                // column, so only the reference value can appear.
                dr["Function"] = GetAttributeValue(1, "Service", "", "", "SERVICECONDITION", "Service_ref", dtSelection.Rows[iRow]["ServiceID"].ToString());
                // The fluid name can come from OtherFluidName when the item uses a custom fluid.
                dr["FluidName"] = GetAttributeValue(Convert.ToInt32(dtServiceCond.Rows[iRow]["LineItemID"]), "FluidName", "", "OtherFluidName", "SERVICECONDITION", "FluidName_Ref", dtServiceCond.Rows[iRow]["FluidNameID"].ToString());

                // These five scenario headings appear in the report's column headers.
                dr["UP_SCFirstHeading"] = dtServiceCond.Rows[iRow]["SC1"].ToString();
                dr["UP_SCSecondHeading"] = dtServiceCond.Rows[iRow]["SC2"].ToString();
                dr["UP_SCThirdHeading"] = dtServiceCond.Rows[iRow]["SC3"].ToString();
                dr["UP_SCFourthHeading"] = dtServiceCond.Rows[iRow]["SC4"].ToString();
                dr["UP_SCFifthHeading"] = dtServiceCond.Rows[iRow]["SC5"].ToString();


                // These units are later placed inside caption text, for example the pipe diameter
                // and downstream pipe size captions.
                dr["PipeSizeuom"] = dtServiceCond.Rows[iRow]["PipeSizeuom"].ToString();
                dr["PipeODWalluom"] = dtServiceCond.Rows[iRow]["PipeODWalluom"].ToString();

                // The two known temperature unit names are shown as degree symbols. Any other text
                // passes through unchanged.
                if (dtServiceCond.Rows[iRow]["InletTempUom"].ToString() == "deg F")
                    dr["TempUOM"] = "°F";
                else if (dtServiceCond.Rows[iRow]["InletTempUom"].ToString() == "deg C")
                    dr["TempUOM"] = "°C";
                else
                    dr["TempUOM"] = dtServiceCond.Rows[iRow]["InletTempUom"].ToString();

                // The two known viscosity unit names are given their abbreviated labels. Any other
                // text passes through unchanged.
                if (dtServiceCond.Rows[iRow]["ViscosityUOM"].ToString() == "Centipoise")
                    dr["ViscosityUOM"] = "cP (CentiPoise)";
                else if (dtServiceCond.Rows[iRow]["ViscosityUOM"].ToString() == "Centistokes")
                    dr["ViscosityUOM"] = "cSt (Centistokes)";
                else
                    dr["ViscosityUOM"] = dtServiceCond.Rows[iRow]["ViscosityUOM"].ToString();

                // This one unit is used in all three velocity captions: inlet, outlet and valve.
                dr["OutletVelocityUnit"] = dtServiceCond.Rows[iRow]["OutletVelocityUnit"].ToString();


                // Fluid type decides which unit category GetDisplayUnitValue uses for flow: liquid
                // flow for liquids, gas flow for every other type.
                if (Convert.ToInt32(dtServiceCond.Rows[iRow]["FluidTypeID"].ToString()) == (int)e_FluidType.Liquid)
                {
                    dr["PressUOM"] = GetDisplayUnitValue(dtServiceCond.Rows[iRow]["InletPressUom"].ToString(), "Pressure");
                    dr["FlowRateUom"] = GetDisplayUnitValue(dtServiceCond.Rows[iRow]["FlowRateUom"].ToString(), "LiquidFlow");
                    dr["VapourPressureUnit"] = GetDisplayUnitValue(dtServiceCond.Rows[iRow]["VapourPressureUnit"].ToString(), "Pressure");
                }
                else
                {
                    dr["PressUOM"] = GetDisplayUnitValue(dtServiceCond.Rows[iRow]["InletPressUom"].ToString(), "Pressure");
                    dr["FlowRateUom"] = GetDisplayUnitValue(dtServiceCond.Rows[iRow]["FlowRateUom"].ToString(), "GasFlow");
                    dr["VapourPressureUnit"] = GetDisplayUnitValue(dtServiceCond.Rows[iRow]["VapourPressureUnit"].ToString(), "Pressure");
                    // Two-phase items also get a liquid-flow unit from TotalFlowRateUom, which
                    // appears in the Liquid Flow caption.
                    if (Convert.ToInt32(dtServiceCond.Rows[iRow]["FluidTypeID"].ToString()) == (int)e_FluidType.TwoPhase)
                    {
                        dr["TwoPhaseLiqFlowRateUnit"] = GetDisplayUnitValue(dtServiceCond.Rows[iRow]["TotalFlowRateUom"].ToString(), "LiquidFlow");
                    }
                }

                // The pressure-drop unit is derived from the last character of the display
                // pressure unit, and the first test that matches wins. A trailing g or a gives
                // psid, a trailing m gives atm, and a trailing ] drops the last three characters.
                // Example: "bar [g]" ends in ], so "[g]" is removed and "bar " remains, trailing
                // space included.
                if (Convert.ToString(dr["PressUOM"]).EndsWith("g"))
                    fluidType = "psid";
                else if (Convert.ToString(dr["PressUOM"]).EndsWith("a"))
                    fluidType = "psid";
                else if (Convert.ToString(dr["PressUOM"]).EndsWith("]"))
                    fluidType = Convert.ToString(dr["PressUOM"]).Remove(dr["PressUOM"].ToString().Length - 3, 3);
                else if (Convert.ToString(dr["PressUOM"]).EndsWith("m"))
                    fluidType = "atm";

                // Caption1 to Caption28 are positional: each fluid layout puts different labels at
                // the same positions. The value columns below are also refilled per fluid type, so
                // moving a caption means checking the value column at that position too.
                if (Convert.ToInt32(dtServiceCond.Rows[iRow]["FluidTypeID"].ToString()) == (int)e_FluidType.Liquid || Convert.ToInt32(dtServiceCond.Rows[iRow]["FluidTypeID"].ToString()) == (int)e_FluidType.TwoPhase)
                {
                    dr["Caption1"] = "Inlet Pressure (" + dr["PressUOM"].ToString() + ")";
                    dr["Caption2"] = "Outlet Pressure (" + dr["PressUOM"].ToString() + ")";
                    // In the two-phase layout, Caption3 is liquid flow and Caption16 is gas flow.
                    // Caption19, Caption20 and Caption25 are not set here.
                    if (Convert.ToInt32(dtServiceCond.Rows[iRow]["FluidTypeID"].ToString()) == (int)e_FluidType.TwoPhase)
                    {
                        dr["Caption3"] = "Liquid Flow (" + dr["TwoPhaseLiqFlowRateUnit"].ToString() + ")";
                        dr["Caption16"] = "Gas Flow (" + dr["FlowRateUom"].ToString() + ")";
                        dr["Caption4"] = "Critical Pressure (" + dr["PressUOM"].ToString() + ")";
                        dr["Caption5"] = "Vapour Pressure (" + dr["VapourPressureUnit"].ToString() + ")";
                        dr["Caption6"] = "Liquid Specific Gravity";
                        dr["Caption7"] = "Specific Heat Ratio Factor, cp/cv";
                        dr["Caption8"] = "Temperature (" + dr["TempUOM"].ToString() + ")";
                        dr["Caption9"] = "Pressure Recovery Factor, FL";
                        dr["Caption10"] = "Valve Style Modifier Factor, Fd";
                        dr["Caption11"] = "Pressure Drop Ratio Factor, Xt";
                        dr["Caption12"] = "Compressibility Factor, Z";
                        dr["Caption13"] = "Valve Diameter, d (in)";
                        dr["Caption14"] = "Inlet Pipe Diameter , D1 (" + dr["PipeODWalluom"].ToString() + ")";
                        dr["Caption15"] = "Outlet Pipe Diameter, D2 (" + dr["PipeODWalluom"].ToString() + ")";
                        // The Cv or Kv label follows IsCvKv, the same flag that decides below
                        // whether uncorrected values are scaled by 0.865.
                        if (Convert.ToBoolean(dtServiceCond.Rows[iRow]["IsCvKv"]))
                        {
                            dr["Caption17"] = "Sizing Coefficient, Cv";
                        }
                        else
                        {
                            dr["Caption17"] = "Sizing Coefficient, Kv";
                        }

                        // fluidType here is the unit text derived from the pressure unit above.
                        dr["Caption18"] = "Pressure Drop (" + fluidType + ")";
                        dr["Caption22"] = "Valve Type";
                        dr["Caption23"] = "Downstream Pipe Size (" + dr["PipeSizeuom"].ToString() + ")";
                        dr["Caption24"] = "Downstream Pipe Schedule";

                        dr["Caption26"] = "Inlet Velocity (" + dr["OutletVelocityUnit"].ToString() + ")";
                        dr["Caption27"] = "Outlet Pipe Velocity (" + dr["OutletVelocityUnit"].ToString() + ")";
                        dr["Caption28"] = "Valve Velocity (" + dr["OutletVelocityUnit"].ToString() + ")";
                        // Two-phase items get an empty gas-noise caption and leave
                        // LiquidNoiseCaption unset.
                        dr["GasNoiseCaption"] = "";
                    }
                    else
                    {
                        // Pure-liquid layout. Caption16 is the cavitation index here, while the
                        // two-phase layout uses that position for gas flow.
                        dr["Caption3"] = "Liquid Flow (" + dr["FlowRateUom"].ToString() + ")";
                        dr["Caption4"] = "Critical Pressure (" + dr["PressUOM"].ToString() + ")";
                        dr["Caption5"] = "Vapour Pressure (" + dr["VapourPressureUnit"].ToString() + ")";
                        dr["Caption6"] = "Specific Gravity";
                        dr["Caption7"] = "Temperature (" + dr["TempUOM"].ToString() + ")";
                        dr["Caption8"] = "Pressure Recovery Factor, FL";
                        dr["Caption9"] = "Valve Style Modifier Factor, Fd";
                        dr["Caption10"] = "Combined Recovery Factor, FLP";
                        dr["Caption11"] = "Piping Correction Factor, Fp";
                        dr["Caption12"] = "Critical Pressure Ratio Factor, Ff";
                        dr["Caption13"] = "Valve Diameter, d (in)";
                        dr["Caption14"] = "Inlet Pipe Diameter , D1 (" + dr["PipeODWalluom"].ToString() + ")";
                        dr["Caption15"] = "Outlet Pipe Diameter, D2 (" + dr["PipeODWalluom"].ToString() + ")";
                        dr["Caption16"] = "Cavitation Index, Kc";
                        if (Convert.ToBoolean(dtServiceCond.Rows[iRow]["IsCvKv"]))
                        {
                            dr["Caption17"] = "Sizing Coefficient, Cv";
                        }
                        else
                        {
                            dr["Caption17"] = "Sizing Coefficient, Kv";
                        }
                        dr["Caption18"] = "Pressure Drop (" + fluidType + ")";
                        dr["Caption19"] = "dP Choked (" + fluidType + ")";
                        dr["Caption20"] = "dP Cavitation (" + fluidType + ")";
                        dr["Caption22"] = "Valve Type";
                        dr["Caption23"] = "Downstream Pipe Size (" + dr["PipeSizeuom"].ToString() + ")";
                        dr["Caption24"] = "Downstream Pipe Schedule";
                        dr["Caption25"] = "Valve SPL (dBA)";
                        dr["Caption26"] = "Inlet Velocity (" + dr["OutletVelocityUnit"].ToString() + ")";
                        dr["Caption27"] = "Outlet Pipe Velocity (" + dr["OutletVelocityUnit"].ToString() + ")";
                        dr["Caption28"] = "Valve Velocity (" + dr["OutletVelocityUnit"].ToString() + ")";
                        // Only the pure-liquid layout labels the noise section through
                        // LiquidNoiseCaption.
                        dr["LiquidNoiseCaption"] = "Noise Calculation";
                        dr["GasNoiseCaption"] = "";
                    }

                }
                else if (Convert.ToInt32(dtServiceCond.Rows[iRow]["FluidTypeID"].ToString()) == (int)e_FluidType.Gas || Convert.ToInt32(dtServiceCond.Rows[iRow]["FluidTypeID"].ToString()) == (int)e_FluidType.Steam)
                {
                    // Gas and steam share one layout. Caption5, 6, 13, 20 and 27 are blank, and
                    // from Caption22 onward the labels sit one position earlier than in the liquid
                    // layouts. The caption text for SC values must match these positions.
                    dr["Caption1"] = "Inlet Pressure (" + dr["PressUOM"].ToString() + ")";
                    dr["Caption2"] = "Outlet Pressure (" + dr["PressUOM"].ToString() + ")";
                    dr["Caption3"] = "Gas Flow (" + dr["FlowRateUom"].ToString() + ")";
                    dr["Caption4"] = "Critical Pressure (" + dr["PressUOM"].ToString() + ")";
                    dr["Caption5"] = "";
                    dr["Caption6"] = "";
                    dr["Caption7"] = "Specific Heat Ratio Factor, cp/cv";
                    dr["Caption8"] = "Temperature (" + dr["TempUOM"].ToString() + ")";
                    dr["Caption9"] = "Pressure Drop Ratio Factor, Xt";
                    dr["Caption10"] = "Adj. Pressure Drop Ratio Factor, Xtp";
                    dr["Caption11"] = "Expansion Factor, Y ";
                    dr["Caption12"] = "Compressibility Factor, Z";
                    dr["Caption13"] = "";
                    dr["Caption14"] = "Valve Diameter, d (in)";
                    dr["Caption15"] = "Inlet Pipe Diameter , D1 (" + dr["PipeODWalluom"].ToString() + ")";
                    dr["Caption16"] = "Outlet Pipe Diameter, D2 (" + dr["PipeODWalluom"].ToString() + ")";
                    // The gas layout always shows Cv as the label, with no Kv variant.
                    dr["Caption17"] = "Sizing Coefficient, Cv";
                    dr["Caption18"] = "Pressure Drop (" + fluidType + ")";
                    dr["Caption19"] = "dP Choked (" + fluidType + ")";
                    dr["Caption20"] = "";

                    dr["Caption22"] = "Downstream Pipe Size (" + dr["PipeSizeuom"].ToString() + ")";
                    dr["Caption23"] = "Downstream Pipe Schedule";
                    dr["Caption24"] = "Valve SPL (dBA)";
                    dr["Caption25"] = "Warning";
                    dr["Caption26"] = "Pipe Mach";
                    dr["Caption27"] = "";
                    dr["Caption28"] = "Valve Mach";

                    // In this layout, LiquidNoiseCaption carries the Valve Type label and
                    // GasNoiseCaption carries the noise heading.
                    dr["LiquidNoiseCaption"] = "Valve Type";
                    dr["GasNoiseCaption"] = "Noise Calculation";
                    // CaptionGasFp is set only in the gas layout and pairs with the GFp values
                    // filled in the gas branch below.
                    dr["CaptionGasFp"] = "Piping Correction Factor, Fp";
                }

                // Empty source values stay empty; DBNull also prints as empty text, so it takes
                // that side too. Other flow rates are rounded to 3 decimals and stored as text. A
                // non-numeric value throws and ends the fill in the catch.
                dr["FlowRateSC1"] = dtServiceCond.Rows[iRow]["FlowRateSC1"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["FlowRateSC1"]), 3).ToString();
                dr["FlowRateSC2"] = dtServiceCond.Rows[iRow]["FlowRateSC2"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["FlowRateSC2"]), 3).ToString();
                dr["FlowRateSC3"] = dtServiceCond.Rows[iRow]["FlowRateSC3"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["FlowRateSC3"]), 3).ToString();
                dr["FlowRateSC4"] = dtServiceCond.Rows[iRow]["FlowRateSC4"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["FlowRateSC4"]), 3).ToString();
                dr["FlowRateSC5"] = dtServiceCond.Rows[iRow]["FlowRateSC5"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["FlowRateSC5"]), 3).ToString();
                // Only two-phase items fill TwoPhaseLiqFlowRate1 to 4, taken from TotalFlowRateSC1
                // to 4. A fifth scenario is not copied.
                if (Convert.ToInt32(dtServiceCond.Rows[iRow]["FluidTypeID"].ToString()) == (int)e_FluidType.TwoPhase)
                {

                    dr["TwoPhaseLiqFlowRate1"] = dtServiceCond.Rows[iRow]["TotalFlowRateSC1"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["TotalFlowRateSC1"]), 3).ToString();
                    dr["TwoPhaseLiqFlowRate2"] = dtServiceCond.Rows[iRow]["TotalFlowRateSC2"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["TotalFlowRateSC2"]), 3).ToString();
                    dr["TwoPhaseLiqFlowRate3"] = dtServiceCond.Rows[iRow]["TotalFlowRateSC3"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["TotalFlowRateSC3"]), 3).ToString();
                    dr["TwoPhaseLiqFlowRate4"] = dtServiceCond.Rows[iRow]["TotalFlowRateSC4"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["TotalFlowRateSC4"]), 3).ToString();
                }

                // Inlet and outlet pressures keep 4 decimals, one more than flow rates.
                dr["InletPressSC1"] = dtServiceCond.Rows[iRow]["InletPressSC1"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["InletPressSC1"]), 4).ToString();
                dr["InletPressSC2"] = dtServiceCond.Rows[iRow]["InletPressSC2"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["InletPressSC2"]), 4).ToString();
                dr["InletPressSC3"] = dtServiceCond.Rows[iRow]["InletPressSC3"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["InletPressSC3"]), 4).ToString();
                dr["InletPressSC4"] = dtServiceCond.Rows[iRow]["InletPressSC4"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["InletPressSC4"]), 4).ToString();
                dr["InletPressSC5"] = dtServiceCond.Rows[iRow]["InletPressSC5"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["InletPressSC5"]), 4).ToString();

                dr["OutletPressSC1"] = dtServiceCond.Rows[iRow]["OutletPressSC1"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["OutletPressSC1"]), 4).ToString();
                dr["OutletPressSC2"] = dtServiceCond.Rows[iRow]["OutletPressSC2"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["OutletPressSC2"]), 4).ToString();
                dr["OutletPressSC3"] = dtServiceCond.Rows[iRow]["OutletPressSC3"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["OutletPressSC3"]), 4).ToString();
                dr["OutletPressSC4"] = dtServiceCond.Rows[iRow]["OutletPressSC4"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["OutletPressSC4"]), 4).ToString();
                dr["OutletPressSC5"] = dtServiceCond.Rows[iRow]["OutletPressSC5"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["OutletPressSC5"]), 4).ToString();

                // In Cv mode the uncorrected values are only rounded.
                if (Convert.ToBoolean(dtServiceCond.Rows[iRow]["IsCvKv"]))
                {
                    dr["UnCorrectCVSC1"] = dtServiceCond.Rows[iRow]["UnCorrectCVSC1"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["UnCorrectCVSC1"]), 3).ToString();
                    dr["UnCorrectCVSC2"] = dtServiceCond.Rows[iRow]["UnCorrectCVSC2"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["UnCorrectCVSC2"]), 3).ToString();
                    dr["UnCorrectCVSC3"] = dtServiceCond.Rows[iRow]["UnCorrectCVSC3"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["UnCorrectCVSC3"]), 3).ToString();
                    dr["UnCorrectCVSC4"] = dtServiceCond.Rows[iRow]["UnCorrectCVSC4"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["UnCorrectCVSC4"]), 3).ToString();
                    dr["UnCorrectCVSC5"] = dtServiceCond.Rows[iRow]["UnCorrectCVSC5"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["UnCorrectCVSC5"]), 3).ToString();
                }
                else
                {
                    // In Kv mode each uncorrected value is multiplied by 0.865, the Cv-to-Kv
                    // ratio, before rounding. Example: 100 becomes 86.5.
                    dr["UnCorrectCVSC1"] = dtServiceCond.Rows[iRow]["UnCorrectCVSC1"].ToString() == "" ? "" : (Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["UnCorrectCVSC1"]) * 0.865, 3).ToString());
                    dr["UnCorrectCVSC2"] = dtServiceCond.Rows[iRow]["UnCorrectCVSC2"].ToString() == "" ? "" : (Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["UnCorrectCVSC2"]) * 0.865, 3).ToString());
                    dr["UnCorrectCVSC3"] = dtServiceCond.Rows[iRow]["UnCorrectCVSC3"].ToString() == "" ? "" : (Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["UnCorrectCVSC3"]) * 0.865, 3).ToString());
                    dr["UnCorrectCVSC4"] = dtServiceCond.Rows[iRow]["UnCorrectCVSC4"].ToString() == "" ? "" : (Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["UnCorrectCVSC4"]) * 0.865, 3).ToString());
                    dr["UnCorrectCVSC5"] = dtServiceCond.Rows[iRow]["UnCorrectCVSC5"].ToString() == "" ? "" : (Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["UnCorrectCVSC5"]) * 0.865, 3).ToString());
                }
                // Pressure drop and choked drop keep 4 decimals and use the same empty-stays-empty
                // rule.
                dr["PressDropSC1"] = dtServiceCond.Rows[iRow]["PressDropSC1"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["PressDropSC1"]), 4).ToString();
                dr["PressDropSC2"] = dtServiceCond.Rows[iRow]["PressDropSC2"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["PressDropSC2"]), 4).ToString();
                dr["PressDropSC3"] = dtServiceCond.Rows[iRow]["PressDropSC3"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["PressDropSC3"]), 4).ToString();
                dr["PressDropSC4"] = dtServiceCond.Rows[iRow]["PressDropSC4"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["PressDropSC4"]), 4).ToString();
                dr["PressDropSC5"] = dtServiceCond.Rows[iRow]["PressDropSC5"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["PressDropSC5"]), 4).ToString();

                dr["ChokeDrop1"] = dtServiceCond.Rows[iRow]["ChokeDrop1"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["ChokeDrop1"]), 4).ToString();
                dr["ChokeDrop2"] = dtServiceCond.Rows[iRow]["ChokeDrop2"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["ChokeDrop2"]), 4).ToString();
                dr["ChokeDrop3"] = dtServiceCond.Rows[iRow]["ChokeDrop3"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["ChokeDrop3"]), 4).ToString();
                dr["ChokeDrop4"] = dtServiceCond.Rows[iRow]["ChokeDrop4"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["ChokeDrop4"]), 4).ToString();
                dr["ChokeDrop5"] = dtServiceCond.Rows[iRow]["ChokeDrop5"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["ChokeDrop5"]), 4).ToString();

                // BrandID picks one of two logo files under the Images folder of sDBPath. The file
                // is opened read-only.
                if (Convert.ToInt32(dtLineIndex.Rows[iRow]["BrandID"].ToString()) == (int)clmelvoLinVeriables.e_Brand.Elsato)
                    fs = new FileStream(clmelvoLinVeriables.objclmelvoLinVariables.sDBPath + "\\Images\\CydetraLogo.JPG", FileMode.Open, FileAccess.Read);
                if (Convert.ToInt32(dtLineIndex.Rows[iRow]["BrandID"].ToString()) == (int)clmelvoLinVeriables.e_Brand.Calrivan)
                    fs = new FileStream(clmelvoLinVeriables.objclmelvoLinVariables.sDBPath + "\\Images\\CalrivanLogo.JPG", FileMode.Open, FileAccess.Read);

                // Reads the whole logo into a byte array for ImageVal. After closing, fs and r are
                // set to null so the finally block does not close them a second time.
                r = new BinaryReader(fs);
                dr["ImageVal"] = r.ReadBytes((int)r.BaseStream.Length);
                r.Close();
                fs = null;
                r = null;

                // Append Valve Details with the Item Description
                if (Convert.ToInt32(dtLineIndex.Rows[iRow]["BrandID"].ToString()) == (int)clmelvoLinVeriables.e_Brand.Elsato)
                {
                    // For this brand the description joins model, size, rating and end connection.
                    // Model and end connection use ID 1 with no custom column, while size and
                    // rating take the line item's ID and rating can show its custom value.
                    dr["ItemDescription"] = GetAttributeValue(1, "ValveModel", "", "", "Selection", "ValveModel_Ref", dtSelection.Rows[iRow]["ValveModelID"].ToString())
                                                        + ", " + GetAttributeValue(Convert.ToInt32(dtSelection.Rows[iRow]["LineItemID"]), "ValveSize", "", "", "Selection", "ValveSize_Ref", dtSelection.Rows[iRow]["ValveSizeID"].ToString())
                                                        + ", " + GetAttributeValue(Convert.ToInt32(dtSelection.Rows[iRow]["LineItemID"]), "Rating", "", "CustomRating", "Selection", "Rating_Ref", dtSelection.Rows[iRow]["RatingID"].ToString())
                                                        + ", " + GetAttributeValue(1, "EndConnection", "", "", "Selection", "EndConnection_Ref", dtSelection.Rows[iRow]["EndConnectionID"].ToString());
                    // Only this brand shows the "Trim Type:" caption. The other brand blanks both
                    // the caption and the trim.
                    dr["TrimTypeCaption"] = "Trim Type:";
                    // Valve model ID "110" is labelled as a segmented ball valve, and every other
                    // model as Ball.
                    if (dtSelection.Rows[iRow]["ValveModelID"].ToString() == "110")
                        dr["ValveType"] = "Segmented Ball Valve";
                    else
                        dr["ValveType"] = "Ball";
                    // ValveType to ValveType4 are blanked for any scenario with no flow rate. The
                    // whole sheet follows this rule: a scenario is shown only when its FlowRateSC
                    // value is present.
                    dr["ValveType"] = dtServiceCond.Rows[iRow]["FlowRateSC1"].ToString() != "" ? dr["ValveType"].ToString() : "";
                    dr["ValveType2"] = dtServiceCond.Rows[iRow]["FlowRateSC2"].ToString() != "" ? dr["ValveType"].ToString() : "";
                    dr["ValveType3"] = dtServiceCond.Rows[iRow]["FlowRateSC3"].ToString() != "" ? dr["ValveType"].ToString() : "";
                    dr["ValveType4"] = dtServiceCond.Rows[iRow]["FlowRateSC4"].ToString() != "" ? dr["ValveType"].ToString() : "";
                    // NoFlowCurve is "0" for this brand and empty for the other one.
                    dr["NoFlowCurve"] = "0";
                    // ValveSize is looked up again, this time allowing CustomValveSize, and
                    // replaces sValveSize written earlier.
                    dr["ValveSize"] = GetAttributeValue(Convert.ToInt32(dtSelection.Rows[iRow]["LineItemID"]), "ValveSize", "", "CustomValveSize", "Selection", "ValveSize_Ref", dtSelection.Rows[iRow]["ValveSizeID"].ToString());
                }
                else if (Convert.ToInt32(dtLineIndex.Rows[iRow]["BrandID"].ToString()) == (int)clmelvoLinVeriables.e_Brand.Calrivan)
                {
                    // For the other brand the model is looked up in the SERVICECONDITION table,
                    // and size, rating and end connection can all use their custom columns.
                    dr["ItemDescription"] = GetAttributeValue(1, "ValveModel", "", "", "SERVICECONDITION", "ValveModel_Ref", dtSelection.Rows[iRow]["ValveModelID"].ToString())
                                                        + ", " + GetAttributeValue(Convert.ToInt32(dtSelection.Rows[iRow]["LineItemID"]), "ValveSize", "", "CustomValveSize", "Selection", "ValveSize_Ref", dtSelection.Rows[iRow]["ValveSizeID"].ToString())
                                                        + ", " + GetAttributeValue(Convert.ToInt32(dtSelection.Rows[iRow]["LineItemID"]), "Rating", "", "CustomRating", "Selection", "Rating_Ref", dtSelection.Rows[iRow]["RatingID"].ToString())
                                                        + ", " + GetAttributeValue(Convert.ToInt32(dtSelection.Rows[iRow]["LineItemID"]), "EndConnection", "", "CustomEndConnection", "Selection", "EndConnection_Ref", dtSelection.Rows[iRow]["EndConnectionID"].ToString());
                    dr["TrimTypeCaption"] = "";
                    dr["TrimType"] = "";
                    // This brand's valve type is always Butterfly for each scenario that has a
                    // flow rate.
                    dr["ValveType"] = dtServiceCond.Rows[iRow]["FlowRateSC1"].ToString() != "" ? "Butterfly" : "";
                    dr["ValveType2"] = dtServiceCond.Rows[iRow]["FlowRateSC2"].ToString() != "" ? "Butterfly" : "";
                    dr["ValveType3"] = dtServiceCond.Rows[iRow]["FlowRateSC3"].ToString() != "" ? "Butterfly" : "";
                    dr["ValveType4"] = dtServiceCond.Rows[iRow]["FlowRateSC4"].ToString() != "" ? "Butterfly" : "";
                    dr["NoFlowCurve"] = "";
                    dr["ValveSize"] = GetAttributeValue(Convert.ToInt32(dtSelection.Rows[iRow]["LineItemID"]), "ValveSize", "", "CustomValveSize", "Selection", "ValveSize_Ref", dtSelection.Rows[iRow]["ValveSizeID"].ToString());
                }

                // Attributes that return empty leave gaps like ", ," in the joined text, and these
                // steps remove them.
                string strItemDescr = dr["ItemDescription"].ToString();
                strItemDescr = strItemDescr.Replace(", ,", ",");
                // The second pass handles two blanks in a row. "A, , , B" becomes "A, , B" on the
                // first pass, because matches do not overlap, and "A, B" on the second.
                strItemDescr = strItemDescr.Replace(", ,", ",");

                // A leading comma is dropped, so ", B" becomes " B". A trailing ", " loses only
                // its comma, so "A, B, " becomes "A, B ". Only one of the two ends is handled in a
                // single call.
                if (strItemDescr.StartsWith(","))
                    strItemDescr = strItemDescr.Remove(0, 1);
                else if (strItemDescr.EndsWith(", "))
                    strItemDescr = strItemDescr.Remove(strItemDescr.Length - 2, 1);
                dr["ItemDescription"] = strItemDescr;

                dr["CaviFlashing1"] = dtServiceCond.Rows[iRow]["Warnings1"].ToString().Contains("Cavitation") ? dr["UP_SCFirstHeading"].ToString() + ":Cavitation related Problems are possible for this combination of valve Trim and Service conditions" : "";
                dr["CaviFlashing2"] = dtServiceCond.Rows[iRow]["Warnings2"].ToString().Contains("Cavitation") ? dr["UP_SCSecondHeading"].ToString() + ":Cavitation related Problems are possible for this combination of valve Trim and Service conditions" : "";
                dr["CaviFlashing3"] = dtServiceCond.Rows[iRow]["Warnings3"].ToString().Contains("Cavitation") ? dr["UP_SCThirdHeading"].ToString() + ":Cavitation related Problems are possible for this combination of valve Trim and Service conditions" : "";
                dr["CaviFlashing4"] = dtServiceCond.Rows[iRow]["Warnings4"].ToString().Contains("Cavitation") ? dr["UP_SCFourthHeading"].ToString() + ":Cavitation related Problems are possible for this combination of valve Trim and Service conditions" : "";

                dr["CaviFlashing1"] = dtServiceCond.Rows[iRow]["Warnings1"].ToString().Contains("Flashing") ? dr["UP_SCFirstHeading"].ToString() + ":Flashing related Problems are possible for this combination of valve Trim and Service conditions" : "";
                dr["CaviFlashing2"] = dtServiceCond.Rows[iRow]["Warnings2"].ToString().Contains("Flashing") ? dr["UP_SCSecondHeading"].ToString() + ":Flashing related Problems are possible for this combination of valve Trim and Service conditions" : "";
                dr["CaviFlashing3"] = dtServiceCond.Rows[iRow]["Warnings3"].ToString().Contains("Flashing") ? dr["UP_SCThirdHeading"].ToString() + ":Flashing related Problems are possible for this combination of valve Trim and Service conditions" : "";
                dr["CaviFlashing4"] = dtServiceCond.Rows[iRow]["Warnings4"].ToString().Contains("Flashing") ? dr["UP_SCFourthHeading"].ToString() + ":Flashing related Problems are possible for this combination of valve Trim and Service conditions" : "";


                // Sets each of CaviFlashing1 to 4 from its Warnings text. Text containing
                // "Cavitating" gets the cavitation sentence, otherwise text containing "Flashing"
                // gets the flashing sentence, otherwise the field gets just the scenario name and
                // a colon. This loop runs after the assignments above, so its texts are the ones
                // the row carries.
                for (int i = 1; i < 5; i++)
                {
                    if (dtServiceCond.Rows[iRow]["Warnings" + i].ToString().Contains("Cavitating"))
                        dr["CaviFlashing" + i] = dtServiceCond.Rows[iRow]["SC" + i].ToString() + ":Cavitation related Problems are possible for this combination of valve Trim and Service conditions.";
                    else if (dtServiceCond.Rows[iRow]["Warnings" + i].ToString().Contains("Flashing"))
                        dr["CaviFlashing" + i] = dtServiceCond.Rows[iRow]["SC" + i].ToString() + ":Flashing related Problems are possible for this combination of valve Trim and Service conditions.";
                    else
                        dr["CaviFlashing" + i] = dtServiceCond.Rows[iRow]["SC" + i].ToString() + ":";
                }



                // Liquid and two-phase values fill the columns in the order of the liquid
                // captions. Gas and steam refill the same columns with other quantities in the
                // branch after this one.
                if (Convert.ToInt32(dtServiceCond.Rows[iRow]["FluidTypeID"].ToString()) == (int)e_FluidType.Liquid || Convert.ToInt32(dtServiceCond.Rows[iRow]["FluidTypeID"].ToString()) == (int)e_FluidType.TwoPhase)
                {
                    // Vapour pressure, specific gravity (from LiquidGFSC), temperature and FL each
                    // keep 3 decimals.
                    dr["VapourPressSC1"] = dtServiceCond.Rows[iRow]["VapourPressSC1"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["VapourPressSC1"]), 3).ToString();
                    dr["VapourPressSC2"] = dtServiceCond.Rows[iRow]["VapourPressSC2"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["VapourPressSC2"]), 3).ToString();
                    dr["VapourPressSC3"] = dtServiceCond.Rows[iRow]["VapourPressSC3"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["VapourPressSC3"]), 3).ToString();
                    dr["VapourPressSC4"] = dtServiceCond.Rows[iRow]["VapourPressSC4"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["VapourPressSC4"]), 3).ToString();
                    dr["VapourPressSC5"] = dtServiceCond.Rows[iRow]["VapourPressSC5"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["VapourPressSC5"]), 3).ToString();

                    dr["SpGrSC1"] = dtServiceCond.Rows[iRow]["LiquidGFSC1"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["LiquidGFSC1"]), 3).ToString();
                    dr["SpGrSC2"] = dtServiceCond.Rows[iRow]["LiquidGFSC2"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["LiquidGFSC2"]), 3).ToString();
                    dr["SpGrSC3"] = dtServiceCond.Rows[iRow]["LiquidGFSC3"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["LiquidGFSC3"]), 3).ToString();
                    dr["SpGrSC4"] = dtServiceCond.Rows[iRow]["LiquidGFSC4"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["LiquidGFSC4"]), 3).ToString();
                    dr["SpGrSC5"] = dtServiceCond.Rows[iRow]["LiquidGFSC5"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["LiquidGFSC5"]), 3).ToString();

                    dr["TempSC1"] = dtServiceCond.Rows[iRow]["TempSC1"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["TempSC1"]), 3).ToString();
                    dr["TempSC2"] = dtServiceCond.Rows[iRow]["TempSC2"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["TempSC2"]), 3).ToString();
                    dr["TempSC3"] = dtServiceCond.Rows[iRow]["TempSC3"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["TempSC3"]), 3).ToString();
                    dr["TempSC4"] = dtServiceCond.Rows[iRow]["TempSC4"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["TempSC4"]), 3).ToString();
                    dr["TempSC5"] = dtServiceCond.Rows[iRow]["TempSC5"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["TempSC5"]), 3).ToString();

                    dr["FLSC1"] = dtServiceCond.Rows[iRow]["FLSC1"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["FLSC1"]), 3).ToString();
                    dr["FLSC2"] = dtServiceCond.Rows[iRow]["FLSC2"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["FLSC2"]), 3).ToString();
                    dr["FLSC3"] = dtServiceCond.Rows[iRow]["FLSC3"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["FLSC3"]), 3).ToString();
                    dr["FLSC4"] = dtServiceCond.Rows[iRow]["FLSC4"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["FLSC4"]), 3).ToString();
                    dr["FLSC5"] = dtServiceCond.Rows[iRow]["FLSC5"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["FLSC5"]), 3).ToString();

                    // Two-phase items put the Xt values, rounded to 2 places, into the Fp columns.
                    // Both branches write Fd the same way.
                    if (Convert.ToInt32(dtServiceCond.Rows[iRow]["FluidTypeID"].ToString()) == (int)e_FluidType.TwoPhase)
                    {
                        dr["Fd1"] = dtServiceCond.Rows[iRow]["Fd1"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["Fd1"]), 3).ToString();
                        dr["Fd2"] = dtServiceCond.Rows[iRow]["Fd2"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["Fd2"]), 3).ToString();
                        dr["Fd3"] = dtServiceCond.Rows[iRow]["Fd3"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["Fd3"]), 3).ToString();
                        dr["Fd4"] = dtServiceCond.Rows[iRow]["Fd4"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["Fd4"]), 3).ToString();
                        dr["Fd5"] = dtServiceCond.Rows[iRow]["Fd5"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["Fd5"]), 3).ToString();

                        dr["Fp1"] = dtServiceCond.Rows[iRow]["XtSC1"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["XtSC1"]), 2).ToString();
                        dr["Fp2"] = dtServiceCond.Rows[iRow]["XtSC2"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["XtSC2"]), 2).ToString();
                        dr["Fp3"] = dtServiceCond.Rows[iRow]["XtSC3"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["XtSC3"]), 2).ToString();
                        dr["Fp4"] = dtServiceCond.Rows[iRow]["XtSC4"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["XtSC4"]), 2).ToString();
                        dr["Fp5"] = dtServiceCond.Rows[iRow]["XtSC5"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["XtSC5"]), 2).ToString();
                    }
                    else
                    {
                        dr["Fd1"] = dtServiceCond.Rows[iRow]["Fd1"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["Fd1"]), 3).ToString();
                        dr["Fd2"] = dtServiceCond.Rows[iRow]["Fd2"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["Fd2"]), 3).ToString();
                        dr["Fd3"] = dtServiceCond.Rows[iRow]["Fd3"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["Fd3"]), 3).ToString();
                        dr["Fd4"] = dtServiceCond.Rows[iRow]["Fd4"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["Fd4"]), 3).ToString();
                        dr["Fd5"] = dtServiceCond.Rows[iRow]["Fd5"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["Fd5"]), 3).ToString();
                    }

                    dr["Flp1"] = dtServiceCond.Rows[iRow]["Flp1"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["Flp1"]), 3).ToString();
                    dr["Flp2"] = dtServiceCond.Rows[iRow]["Flp2"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["Flp2"]), 3).ToString();
                    dr["Flp3"] = dtServiceCond.Rows[iRow]["Flp3"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["Flp3"]), 3).ToString();
                    dr["Flp4"] = dtServiceCond.Rows[iRow]["Flp4"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["Flp4"]), 3).ToString();
                    dr["Flp5"] = dtServiceCond.Rows[iRow]["Flp5"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["Flp5"]), 3).ToString();
                    // Fp is written again using the same two-phase split. Two-phase items again
                    // get Xt at 2 places; liquids get their own Fp values at 3 places.
                    if (Convert.ToInt32(dtServiceCond.Rows[iRow]["FluidTypeID"].ToString()) == (int)e_FluidType.TwoPhase)
                    {
                        dr["Fp1"] = dtServiceCond.Rows[iRow]["XtSC1"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["XtSC1"]), 2).ToString();
                        dr["Fp2"] = dtServiceCond.Rows[iRow]["XtSC2"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["XtSC2"]), 2).ToString();
                        dr["Fp3"] = dtServiceCond.Rows[iRow]["XtSC3"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["XtSC3"]), 2).ToString();
                        dr["Fp4"] = dtServiceCond.Rows[iRow]["XtSC4"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["XtSC4"]), 2).ToString();
                        dr["Fp5"] = dtServiceCond.Rows[iRow]["XtSC5"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["XtSC5"]), 2).ToString();

                    }
                    else
                    {
                        dr["Fp1"] = dtServiceCond.Rows[iRow]["Fp1"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["Fp1"]), 3).ToString();
                        dr["Fp2"] = dtServiceCond.Rows[iRow]["Fp2"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["Fp2"]), 3).ToString();
                        dr["Fp3"] = dtServiceCond.Rows[iRow]["Fp3"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["Fp3"]), 3).ToString();
                        dr["Fp4"] = dtServiceCond.Rows[iRow]["Fp4"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["Fp4"]), 3).ToString();
                        dr["Fp5"] = dtServiceCond.Rows[iRow]["Fp5"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["Fp5"]), 3).ToString();
                    }

                    // Two-phase items show compressibility in the Ff columns, which hold Ff itself
                    // for liquids.
                    if (Convert.ToInt32(dtServiceCond.Rows[iRow]["FluidTypeID"].ToString()) == (int)e_FluidType.TwoPhase)
                    {
                        dr["Ff1"] = dtServiceCond.Rows[iRow]["CompressFactor1"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["CompressFactor1"]), 3).ToString();
                        dr["Ff2"] = dtServiceCond.Rows[iRow]["CompressFactor2"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["CompressFactor2"]), 3).ToString();
                        dr["Ff3"] = dtServiceCond.Rows[iRow]["CompressFactor3"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["CompressFactor3"]), 3).ToString();
                        dr["Ff4"] = dtServiceCond.Rows[iRow]["CompressFactor4"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["CompressFactor4"]), 3).ToString();
                        dr["Ff5"] = dtServiceCond.Rows[iRow]["CompressFactor5"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["CompressFactor5"]), 3).ToString();
                    }
                    else
                    {
                        dr["Ff1"] = dtServiceCond.Rows[iRow]["Ff1"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["Ff1"]), 3).ToString();
                        dr["Ff2"] = dtServiceCond.Rows[iRow]["Ff2"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["Ff2"]), 3).ToString();
                        dr["Ff3"] = dtServiceCond.Rows[iRow]["Ff3"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["Ff3"]), 3).ToString();
                        dr["Ff4"] = dtServiceCond.Rows[iRow]["Ff4"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["Ff4"]), 3).ToString();
                        dr["Ff5"] = dtServiceCond.Rows[iRow]["Ff5"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["Ff5"]), 3).ToString();
                    }

                    // Two-phase items show the specific heat ratio in the dpCavitation columns.
                    // Only four scenarios are copied.
                    if (Convert.ToInt32(dtServiceCond.Rows[iRow]["FluidTypeID"].ToString()) == (int)e_FluidType.TwoPhase)
                    {
                        dr["dpCavitation1"] = dtServiceCond.Rows[iRow]["SpHeatRatio1"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["SpHeatRatio1"]), 3).ToString();
                        dr["dpCavitation2"] = dtServiceCond.Rows[iRow]["SpHeatRatio2"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["SpHeatRatio2"]), 3).ToString();
                        dr["dpCavitation3"] = dtServiceCond.Rows[iRow]["SpHeatRatio3"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["SpHeatRatio3"]), 3).ToString();
                        dr["dpCavitation4"] = dtServiceCond.Rows[iRow]["SpHeatRatio4"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["SpHeatRatio4"]), 3).ToString();
                    }
                    else
                    {
                        dr["dpCavitation1"] = dtServiceCond.Rows[iRow]["DpCavitation1"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["DpCavitation1"]), 3).ToString();
                        dr["dpCavitation2"] = dtServiceCond.Rows[iRow]["DpCavitation2"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["DpCavitation2"]), 3).ToString();
                        dr["dpCavitation3"] = dtServiceCond.Rows[iRow]["DpCavitation3"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["DpCavitation3"]), 3).ToString();
                        dr["dpCavitation4"] = dtServiceCond.Rows[iRow]["DpCavitation4"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["DpCavitation4"]), 3).ToString();
                    }

                    // Pipe diameters are written only when PipeInOD has a value, and each scenario
                    // only when its flow rate is present. PipeOutOD is converted without its own
                    // empty test, so it needs a value whenever PipeInOD has one.
                    if (!string.IsNullOrEmpty(dtServiceCond.Rows[iRow]["PipeInOD"].ToString()))
                    {
                        dr["InletPipeDiameter"] = dtServiceCond.Rows[iRow]["FlowRateSC1"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["PipeInOD"]), 3).ToString();
                        dr["OutletPipeDiameter"] = dtServiceCond.Rows[iRow]["FlowRateSC1"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["PipeOutOD"]), 3).ToString();
                        dr["InletPipeDiameter2"] = dtServiceCond.Rows[iRow]["FlowRateSC2"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["PipeInOD"]), 3).ToString();
                        dr["OutletPipeDiameter2"] = dtServiceCond.Rows[iRow]["FlowRateSC2"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["PipeOutOD"]), 3).ToString();
                        dr["InletPipeDiameter3"] = dtServiceCond.Rows[iRow]["FlowRateSC3"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["PipeInOD"]), 3).ToString();
                        dr["OutletPipeDiameter3"] = dtServiceCond.Rows[iRow]["FlowRateSC3"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["PipeOutOD"]), 3).ToString();
                        dr["InletPipeDiameter4"] = dtServiceCond.Rows[iRow]["FlowRateSC4"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["PipeInOD"]), 3).ToString();
                        dr["OutletPipeDiameter4"] = dtServiceCond.Rows[iRow]["FlowRateSC4"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["PipeOutOD"]), 3).ToString();
                    }

                    // Kc keeps 3 decimals for all five scenarios.
                    dr["Kc1"] = dtServiceCond.Rows[iRow]["Kc1"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["Kc1"]), 3).ToString();
                    dr["Kc2"] = dtServiceCond.Rows[iRow]["Kc2"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["Kc2"]), 3).ToString();
                    dr["Kc3"] = dtServiceCond.Rows[iRow]["Kc3"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["Kc3"]), 3).ToString();
                    dr["Kc4"] = dtServiceCond.Rows[iRow]["Kc4"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["Kc4"]), 3).ToString();
                    dr["Kc5"] = dtServiceCond.Rows[iRow]["Kc5"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["Kc5"]), 3).ToString();

                    // The gas valve type columns are blank for liquid sheets.
                    dr["GasValveType"] = "";
                    dr["GasValveType2"] = "";
                    dr["GasValveType3"] = "";
                    dr["GasValveType4"] = "";
                    // DownstreamPipeSize and DownstreamPipeSchedule2 to 4 all receive the outlet
                    // pipe size, looked up as a ValveSize in the pipe size unit with
                    // CustomPipeOutSize allowed. Each is then blanked if its scenario has no flow
                    // rate.
                    dr["DownstreamPipeSize"] = GetAttributeValue(Convert.ToInt32(dtServiceCond.Rows[iRow]["LineItemID"]), "ValveSize", dtServiceCond.Rows[iRow]["PipeSizeuom"].ToString(), "CustomPipeOutSize", "SERVICECONDITION", "ValveSize_Ref", dtServiceCond.Rows[iRow]["PipeOutSizeID"].ToString());
                    dr["DownstreamPipeSize"] = dtServiceCond.Rows[iRow]["FlowRateSC1"].ToString() != "" ? dr["DownstreamPipeSize"].ToString() : "";
                    dr["DownstreamPipeSchedule2"] = GetAttributeValue(Convert.ToInt32(dtServiceCond.Rows[iRow]["LineItemID"]), "ValveSize", dtServiceCond.Rows[iRow]["PipeSizeuom"].ToString(), "CustomPipeOutSize", "SERVICECONDITION", "ValveSize_Ref", dtServiceCond.Rows[iRow]["PipeOutSizeID"].ToString());
                    dr["DownstreamPipeSchedule2"] = dtServiceCond.Rows[iRow]["FlowRateSC2"].ToString() != "" ? dr["DownstreamPipeSchedule2"].ToString() : "";
                    dr["DownstreamPipeSchedule3"] = GetAttributeValue(Convert.ToInt32(dtServiceCond.Rows[iRow]["LineItemID"]), "ValveSize", dtServiceCond.Rows[iRow]["PipeSizeuom"].ToString(), "CustomPipeOutSize", "SERVICECONDITION", "ValveSize_Ref", dtServiceCond.Rows[iRow]["PipeOutSizeID"].ToString());
                    dr["DownstreamPipeSchedule3"] = dtServiceCond.Rows[iRow]["FlowRateSC3"].ToString() != "" ? dr["DownstreamPipeSchedule3"].ToString() : "";
                    dr["DownstreamPipeSchedule4"] = GetAttributeValue(Convert.ToInt32(dtServiceCond.Rows[iRow]["LineItemID"]), "ValveSize", dtServiceCond.Rows[iRow]["PipeSizeuom"].ToString(), "CustomPipeOutSize", "SERVICECONDITION", "ValveSize_Ref", dtServiceCond.Rows[iRow]["PipeOutSizeID"].ToString());
                    dr["DownstreamPipeSchedule4"] = dtServiceCond.Rows[iRow]["FlowRateSC4"].ToString() != "" ? dr["DownstreamPipeSchedule4"].ToString() : "";
                    // In the liquid layout, GasSPA1 to 4 carry the outlet pipe schedule, each
                    // gated on its scenario's flow rate.
                    dr["GasSPA1"] = GetAttributeValue(Convert.ToInt32(dtServiceCond.Rows[iRow]["LineItemID"]), "SCHEDULE", "", "CustomPipeOutsch", "SERVICECONDITION", "PipeSchedule_Ref", dtServiceCond.Rows[iRow]["PipeOutschID"].ToString());
                    dr["GasSPA1"] = dtServiceCond.Rows[iRow]["FlowRateSC1"].ToString() != "" ? dr["GasSPA1"].ToString() : "";
                    dr["GasSPA2"] = GetAttributeValue(Convert.ToInt32(dtServiceCond.Rows[iRow]["LineItemID"]), "SCHEDULE", "", "CustomPipeOutsch", "SERVICECONDITION", "PipeSchedule_Ref", dtServiceCond.Rows[iRow]["PipeOutschID"].ToString());
                    dr["GasSPA2"] = dtServiceCond.Rows[iRow]["FlowRateSC2"].ToString() != "" ? dr["GasSPA2"].ToString() : "";
                    dr["GasSPA3"] = GetAttributeValue(Convert.ToInt32(dtServiceCond.Rows[iRow]["LineItemID"]), "SCHEDULE", "", "CustomPipeOutsch", "SERVICECONDITION", "PipeSchedule_Ref", dtServiceCond.Rows[iRow]["PipeOutschID"].ToString());
                    dr["GasSPA3"] = dtServiceCond.Rows[iRow]["FlowRateSC3"].ToString() != "" ? dr["GasSPA3"].ToString() : "";
                    dr["GasSPA4"] = GetAttributeValue(Convert.ToInt32(dtServiceCond.Rows[iRow]["LineItemID"]), "SCHEDULE", "", "CustomPipeOutsch", "SERVICECONDITION", "PipeSchedule_Ref", dtServiceCond.Rows[iRow]["PipeOutschID"].ToString());
                    dr["GasSPA4"] = dtServiceCond.Rows[iRow]["FlowRateSC4"].ToString() != "" ? dr["GasSPA4"].ToString() : "";
                    // The noise values are copied as raw text, with no rounding.
                    dr["SPLNoiseSC1"] = dtServiceCond.Rows[iRow]["SPLNoiseSC1"].ToString();
                    dr["SPLNoiseSC2"] = dtServiceCond.Rows[iRow]["SPLNoiseSC2"].ToString();
                    dr["SPLNoiseSC3"] = dtServiceCond.Rows[iRow]["SPLNoiseSC3"].ToString();
                    dr["SPLNoiseSC4"] = dtServiceCond.Rows[iRow]["SPLNoiseSC4"].ToString();
                    dr["SPLNoiseSC5"] = dtServiceCond.Rows[iRow]["SPLNoiseSC5"].ToString();

                    // A custom valve size is shown in GasFp followed by an inch mark. In that case
                    // the fifth scenario is filled too; otherwise GasFp5 stays empty.
                    if (iValveSizeID == clmelvoLinVeriables.OtherValveSize)
                    {
                        dr["GasFp1"] = dtServiceCond.Rows[iRow]["FlowRateSC1"].ToString() != "" ? Convert.ToString(drSelection[0]["CustomValveSize"]) + "\"" : "";
                        dr["GasFp2"] = dtServiceCond.Rows[iRow]["FlowRateSC2"].ToString() != "" ? Convert.ToString(drSelection[0]["CustomValveSize"]) + "\"" : "";
                        dr["GasFp3"] = dtServiceCond.Rows[iRow]["FlowRateSC3"].ToString() != "" ? Convert.ToString(drSelection[0]["CustomValveSize"]) + "\"" : "";
                        dr["GasFp4"] = dtServiceCond.Rows[iRow]["FlowRateSC4"].ToString() != "" ? Convert.ToString(drSelection[0]["CustomValveSize"]) + "\"" : "";
                        dr["GasFp5"] = dtServiceCond.Rows[iRow]["FlowRateSC5"].ToString() != "" ? Convert.ToString(drSelection[0]["CustomValveSize"]) + "\"" : "";
                    }
                    else
                    {
                        // A catalogue size uses the ValveSize attribute without a custom column.
                        dr["GasFp1"] = dtServiceCond.Rows[iRow]["FlowRateSC1"].ToString() != "" ? GetAttributeValue(Convert.ToInt32(dtSelection.Rows[iRow]["LineItemID"]), "ValveSize", "", "", "Selection", "ValveSize_Ref", dtSelection.Rows[iRow]["ValveSizeID"].ToString()) : "";
                        dr["GasFp2"] = dtServiceCond.Rows[iRow]["FlowRateSC2"].ToString() != "" ? GetAttributeValue(Convert.ToInt32(dtSelection.Rows[iRow]["LineItemID"]), "ValveSize", "", "", "Selection", "ValveSize_Ref", dtSelection.Rows[iRow]["ValveSizeID"].ToString()) : "";
                        dr["GasFp3"] = dtServiceCond.Rows[iRow]["FlowRateSC3"].ToString() != "" ? GetAttributeValue(Convert.ToInt32(dtSelection.Rows[iRow]["LineItemID"]), "ValveSize", "", "", "Selection", "ValveSize_Ref", dtSelection.Rows[iRow]["ValveSizeID"].ToString()) : "";
                        dr["GasFp4"] = dtServiceCond.Rows[iRow]["FlowRateSC4"].ToString() != "" ? GetAttributeValue(Convert.ToInt32(dtSelection.Rows[iRow]["LineItemID"]), "ValveSize", "", "", "Selection", "ValveSize_Ref", dtSelection.Rows[iRow]["ValveSizeID"].ToString()) : "";
                        dr["GasFp5"] = "";
                    }

                    // GFp is used only in the gas layout, so it is cleared here.
                    dr["GFp1"] = "";
                    dr["GFp2"] = "";
                    dr["GFp3"] = "";
                    dr["GFp4"] = "";

                    if (Convert.ToString(dtServiceCond.Rows[iRow]["OutletVelocitySC1"]) == "XX")
                        dr["OutletVelocitySC1"] = "XX";
                    else
                        dr["OutletVelocitySC1"] = dtServiceCond.Rows[iRow]["OutletVelocitySC1"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["OutletVelocitySC1"]), 3).ToString();

                    if (Convert.ToString(dtServiceCond.Rows[iRow]["OutletVelocitySC2"]) == "XX")
                        dr["OutletVelocitySC2"] = "XX";
                    else
                        dr["OutletVelocitySC2"] = dtServiceCond.Rows[iRow]["OutletVelocitySC2"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["OutletVelocitySC2"]), 3).ToString();

                    if (Convert.ToString(dtServiceCond.Rows[iRow]["OutletVelocitySC3"]) == "XX")
                        dr["OutletVelocitySC3"] = "XX";
                    else
                        dr["OutletVelocitySC3"] = dtServiceCond.Rows[iRow]["OutletVelocitySC3"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["OutletVelocitySC3"]), 3).ToString();


                    if (Convert.ToString(dtServiceCond.Rows[iRow]["OutletVelocitySC4"]) == "XX")
                        dr["OutletVelocitySC4"] = "XX";
                    else
                        dr["OutletVelocitySC4"] = dtServiceCond.Rows[iRow]["OutletVelocitySC4"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["OutletVelocitySC4"]), 3).ToString();
                    // Inlet velocities keep 3 decimals for all five scenarios.
                    dr["InletVelocity1"] = dtServiceCond.Rows[iRow]["InletVelocity1"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["InletVelocity1"]), 3).ToString();
                    dr["InletVelocity2"] = dtServiceCond.Rows[iRow]["InletVelocity2"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["InletVelocity2"]), 3).ToString();
                    dr["InletVelocity3"] = dtServiceCond.Rows[iRow]["InletVelocity3"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["InletVelocity3"]), 3).ToString();
                    dr["InletVelocity4"] = dtServiceCond.Rows[iRow]["InletVelocity4"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["InletVelocity4"]), 3).ToString();
                    dr["InletVelocity5"] = dtServiceCond.Rows[iRow]["InletVelocity5"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["InletVelocity5"]), 3).ToString();
                    // With no valve series name, valve velocities are blank. Otherwise
                    // BodyVelocity1 to 4 are shown with 5 decimals.
                    if (sValveSeries == string.Empty)
                    {
                        dr["ValveVelocity1"] = "";
                        dr["ValveVelocity2"] = "";
                        dr["ValveVelocity3"] = "";
                        dr["ValveVelocity4"] = "";
                    }
                    else
                    {
                        dr["ValveVelocity1"] = dtServiceCond.Rows[iRow]["BodyVelocity1"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["BodyVelocity1"]), 5).ToString();
                        dr["ValveVelocity2"] = dtServiceCond.Rows[iRow]["BodyVelocity2"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["BodyVelocity2"]), 5).ToString();
                        dr["ValveVelocity3"] = dtServiceCond.Rows[iRow]["BodyVelocity3"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["BodyVelocity3"]), 5).ToString();
                        dr["ValveVelocity4"] = dtServiceCond.Rows[iRow]["BodyVelocity4"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["BodyVelocity4"]), 5).ToString();
                    }

                }

                else if (Convert.ToInt32(dtServiceCond.Rows[iRow]["FluidTypeID"].ToString()) == (int)e_FluidType.Gas || Convert.ToInt32(dtServiceCond.Rows[iRow]["FluidTypeID"].ToString()) == (int)e_FluidType.Steam)
                {
                    // Gas and steam have no vapour pressure or specific gravity, so those columns
                    // are cleared.
                    dr["VapourPressSC1"] = "";
                    dr["VapourPressSC2"] = "";
                    dr["VapourPressSC3"] = "";
                    dr["VapourPressSC4"] = "";
                    dr["VapourPressSC5"] = "";

                    dr["SpGrSC1"] = "";
                    dr["SpGrSC2"] = "";
                    dr["SpGrSC3"] = "";
                    dr["SpGrSC4"] = "";
                    dr["SpGrSC5"] = "";

                    // Gas and steam reuse liquid column names for other quantities, following the
                    // gas captions. TempSC carries the specific heat ratio, FLSC the temperature,
                    // Fd the Xt factor at 2 places, Flp Xtp, Fp the expansion factor Y, and Ff
                    // compressibility.
                    dr["TempSC1"] = dtServiceCond.Rows[iRow]["SpHeatRatio1"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["SpHeatRatio1"]), 3).ToString();
                    dr["TempSC2"] = dtServiceCond.Rows[iRow]["SpHeatRatio2"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["SpHeatRatio2"]), 3).ToString();
                    dr["TempSC3"] = dtServiceCond.Rows[iRow]["SpHeatRatio3"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["SpHeatRatio3"]), 3).ToString();
                    dr["TempSC4"] = dtServiceCond.Rows[iRow]["SpHeatRatio4"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["SpHeatRatio4"]), 3).ToString();
                    dr["TempSC5"] = dtServiceCond.Rows[iRow]["SpHeatRatio5"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["SpHeatRatio5"]), 3).ToString();

                    dr["FLSC1"] = dtServiceCond.Rows[iRow]["TempSC1"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["TempSC1"]), 3).ToString();
                    dr["FLSC2"] = dtServiceCond.Rows[iRow]["TempSC2"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["TempSC2"]), 3).ToString();
                    dr["FLSC3"] = dtServiceCond.Rows[iRow]["TempSC3"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["TempSC3"]), 3).ToString();
                    dr["FLSC4"] = dtServiceCond.Rows[iRow]["TempSC4"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["TempSC4"]), 3).ToString();
                    dr["FLSC5"] = dtServiceCond.Rows[iRow]["TempSC5"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["TempSC5"]), 3).ToString();

                    dr["Fd1"] = dtServiceCond.Rows[iRow]["Xt1"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["Xt1"]), 2).ToString();
                    dr["Fd2"] = dtServiceCond.Rows[iRow]["Xt2"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["Xt2"]), 2).ToString();
                    dr["Fd3"] = dtServiceCond.Rows[iRow]["Xt3"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["Xt3"]), 2).ToString();
                    dr["Fd4"] = dtServiceCond.Rows[iRow]["Xt4"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["Xt4"]), 2).ToString();
                    dr["Fd5"] = dtServiceCond.Rows[iRow]["Xt5"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["Xt5"]), 2).ToString();

                    dr["Flp1"] = dtServiceCond.Rows[iRow]["Xtp1"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["Xtp1"]), 3).ToString();
                    dr["Flp2"] = dtServiceCond.Rows[iRow]["Xtp2"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["Xtp2"]), 3).ToString();
                    dr["Flp3"] = dtServiceCond.Rows[iRow]["Xtp3"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["Xtp3"]), 3).ToString();
                    dr["Flp4"] = dtServiceCond.Rows[iRow]["Xtp4"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["Xtp4"]), 3).ToString();
                    dr["Flp5"] = dtServiceCond.Rows[iRow]["Xtp5"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["Xtp5"]), 3).ToString();

                    dr["Fp1"] = dtServiceCond.Rows[iRow]["Y1"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["Y1"]), 3).ToString();
                    dr["Fp2"] = dtServiceCond.Rows[iRow]["Y2"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["Y2"]), 3).ToString();
                    dr["Fp3"] = dtServiceCond.Rows[iRow]["Y3"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["Y3"]), 3).ToString();
                    dr["Fp4"] = dtServiceCond.Rows[iRow]["Y4"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["Y4"]), 3).ToString();
                    dr["Fp5"] = dtServiceCond.Rows[iRow]["Y5"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["Y5"]), 3).ToString();

                    dr["Ff1"] = dtServiceCond.Rows[iRow]["CompressFactor1"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["CompressFactor1"]), 3).ToString();
                    dr["Ff2"] = dtServiceCond.Rows[iRow]["CompressFactor2"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["CompressFactor2"]), 3).ToString();
                    dr["Ff3"] = dtServiceCond.Rows[iRow]["CompressFactor3"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["CompressFactor3"]), 3).ToString();
                    dr["Ff4"] = dtServiceCond.Rows[iRow]["CompressFactor4"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["CompressFactor4"]), 3).ToString();
                    dr["Ff5"] = dtServiceCond.Rows[iRow]["CompressFactor5"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["CompressFactor5"]), 3).ToString();

                    // The dpCavitation columns are cleared, matching the blank Caption20 of the
                    // gas layout.
                    dr["dpCavitation1"] = "";
                    dr["dpCavitation2"] = "";
                    dr["dpCavitation3"] = "";
                    dr["dpCavitation4"] = "";

                    // InletPipeDiameter columns hold the valve size, OutletPipeDiameter holds
                    // PipeInOD, and Kc1 to 4 hold PipeOutOD, in line with the shifted gas
                    // captions. Each is gated on its scenario's flow rate.
                    dr["InletPipeDiameter"] = dtServiceCond.Rows[iRow]["FlowRateSC1"].ToString() != "" ? GetAttributeValue(Convert.ToInt32(dtSelection.Rows[iRow]["LineItemID"]), "ValveSize", "", "", "Selection", "ValveSize_Ref", dtSelection.Rows[iRow]["ValveSizeID"].ToString()) : "";
                    dr["InletPipeDiameter2"] = dtServiceCond.Rows[iRow]["FlowRateSC2"].ToString() != "" ? GetAttributeValue(Convert.ToInt32(dtSelection.Rows[iRow]["LineItemID"]), "ValveSize", "", "", "Selection", "ValveSize_Ref", dtSelection.Rows[iRow]["ValveSizeID"].ToString()) : "";
                    dr["InletPipeDiameter3"] = dtServiceCond.Rows[iRow]["FlowRateSC3"].ToString() != "" ? GetAttributeValue(Convert.ToInt32(dtSelection.Rows[iRow]["LineItemID"]), "ValveSize", "", "", "Selection", "ValveSize_Ref", dtSelection.Rows[iRow]["ValveSizeID"].ToString()) : "";
                    dr["InletPipeDiameter4"] = dtServiceCond.Rows[iRow]["FlowRateSC4"].ToString() != "" ? GetAttributeValue(Convert.ToInt32(dtSelection.Rows[iRow]["LineItemID"]), "ValveSize", "", "", "Selection", "ValveSize_Ref", dtSelection.Rows[iRow]["ValveSizeID"].ToString()) : "";
                    dr["OutletPipeDiameter"] = dtServiceCond.Rows[iRow]["FlowRateSC1"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["PipeInOD"]), 3).ToString();
                    dr["OutletPipeDiameter2"] = dtServiceCond.Rows[iRow]["FlowRateSC2"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["PipeInOD"]), 3).ToString();
                    dr["OutletPipeDiameter3"] = dtServiceCond.Rows[iRow]["FlowRateSC3"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["PipeInOD"]), 3).ToString();
                    dr["OutletPipeDiameter4"] = dtServiceCond.Rows[iRow]["FlowRateSC4"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["PipeInOD"]), 3).ToString();

                    dr["Kc1"] = dtServiceCond.Rows[iRow]["FlowRateSC1"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["PipeOutOD"]), 3).ToString();
                    dr["Kc2"] = dtServiceCond.Rows[iRow]["FlowRateSC2"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["PipeOutOD"]), 3).ToString();
                    dr["Kc3"] = dtServiceCond.Rows[iRow]["FlowRateSC3"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["PipeOutOD"]), 3).ToString();
                    dr["Kc4"] = dtServiceCond.Rows[iRow]["FlowRateSC4"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["PipeOutOD"]), 3).ToString();
                    // Kc5 is cleared because the gas layout shows only four scenarios in these
                    // columns.
                    dr["Kc5"] = "";

                    // GasFp belongs to the liquid layout, so it is cleared here; the gas Fp values
                    // go into GFp instead.
                    dr["GasFp1"] = "";
                    dr["GasFp2"] = "";
                    dr["GasFp3"] = "";
                    dr["GasFp4"] = "";
                    dr["GasFp5"] = "";

                    // GFp1 to 4 carry the piping correction factor labelled by CaptionGasFp.
                    dr["GFp1"] = dtServiceCond.Rows[iRow]["Fp1"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["Fp1"]), 3).ToString();
                    dr["GFp2"] = dtServiceCond.Rows[iRow]["Fp2"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["Fp2"]), 3).ToString();
                    dr["GFp3"] = dtServiceCond.Rows[iRow]["Fp3"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["Fp3"]), 3).ToString();
                    dr["GFp4"] = dtServiceCond.Rows[iRow]["Fp4"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["Fp4"]), 3).ToString();

                    // For each scenario with a flow rate, BrandID "101" shows Ball and any other
                    // brand shows Butterfly.
                    if (dtServiceCond.Rows[iRow]["FlowRateSC1"].ToString() != "")
                        dr["GasValveType"] = dtLineIndex.Rows[iRow]["BrandID"].ToString() == "101" ? "Ball" : "Butterfly";
                    if (dtServiceCond.Rows[iRow]["FlowRateSC2"].ToString() != "")
                        dr["GasValveType2"] = dtLineIndex.Rows[iRow]["BrandID"].ToString() == "101" ? "Ball" : "Butterfly";
                    if (dtServiceCond.Rows[iRow]["FlowRateSC3"].ToString() != "")
                        dr["GasValveType3"] = dtLineIndex.Rows[iRow]["BrandID"].ToString() == "101" ? "Ball" : "Butterfly";
                    if (dtServiceCond.Rows[iRow]["FlowRateSC4"].ToString() != "")
                        dr["GasValveType4"] = dtLineIndex.Rows[iRow]["BrandID"].ToString() == "101" ? "Ball" : "Butterfly";

                    // In the gas layout, the ValveType columns carry the outlet pipe size and the
                    // DownstreamPipe columns carry the outlet schedule. Each is blanked when its
                    // scenario has no flow rate.
                    dr["ValveType"] = GetAttributeValue(Convert.ToInt32(dtServiceCond.Rows[iRow]["LineItemID"]), "ValveSize", dtServiceCond.Rows[iRow]["PipeSizeuom"].ToString(), "CustomPipeOutSize", "SERVICECONDITION", "ValveSize_Ref", dtServiceCond.Rows[iRow]["PipeOutSizeID"].ToString());
                    dr["ValveType"] = dtServiceCond.Rows[iRow]["FlowRateSC1"].ToString() != "" ? dr["ValveType"].ToString() : "";
                    dr["ValveType2"] = GetAttributeValue(Convert.ToInt32(dtServiceCond.Rows[iRow]["LineItemID"]), "ValveSize", dtServiceCond.Rows[iRow]["PipeSizeuom"].ToString(), "CustomPipeOutSize", "SERVICECONDITION", "ValveSize_Ref", dtServiceCond.Rows[iRow]["PipeOutSizeID"].ToString());
                    dr["ValveType2"] = dtServiceCond.Rows[iRow]["FlowRateSC2"].ToString() != "" ? dr["ValveType2"].ToString() : "";
                    dr["ValveType3"] = GetAttributeValue(Convert.ToInt32(dtServiceCond.Rows[iRow]["LineItemID"]), "ValveSize", dtServiceCond.Rows[iRow]["PipeSizeuom"].ToString(), "CustomPipeOutSize", "SERVICECONDITION", "ValveSize_Ref", dtServiceCond.Rows[iRow]["PipeOutSizeID"].ToString());
                    dr["ValveType3"] = dtServiceCond.Rows[iRow]["FlowRateSC3"].ToString() != "" ? dr["ValveType3"].ToString() : "";
                    dr["ValveType4"] = GetAttributeValue(Convert.ToInt32(dtServiceCond.Rows[iRow]["LineItemID"]), "ValveSize", dtServiceCond.Rows[iRow]["PipeSizeuom"].ToString(), "CustomPipeOutSize", "SERVICECONDITION", "ValveSize_Ref", dtServiceCond.Rows[iRow]["PipeOutSizeID"].ToString());
                    dr["ValveType4"] = dtServiceCond.Rows[iRow]["FlowRateSC4"].ToString() != "" ? dr["ValveType4"].ToString() : "";
                    dr["DownstreamPipeSize"] = GetAttributeValue(Convert.ToInt32(dtServiceCond.Rows[iRow]["LineItemID"]), "SCHEDULE", "", "CustomPipeOutsch", "SERVICECONDITION", "PipeSchedule_Ref", dtServiceCond.Rows[iRow]["PipeOutschID"].ToString());
                    dr["DownstreamPipeSize"] = dtServiceCond.Rows[iRow]["FlowRateSC1"].ToString() != "" ? dr["DownstreamPipeSize"].ToString() : "";
                    dr["DownstreamPipeSchedule2"] = GetAttributeValue(Convert.ToInt32(dtServiceCond.Rows[iRow]["LineItemID"]), "SCHEDULE", "", "CustomPipeOutsch", "SERVICECONDITION", "PipeSchedule_Ref", dtServiceCond.Rows[iRow]["PipeOutschID"].ToString());
                    dr["DownstreamPipeSchedule2"] = dtServiceCond.Rows[iRow]["FlowRateSC2"].ToString() != "" ? dr["DownstreamPipeSchedule2"].ToString() : "";
                    dr["DownstreamPipeSchedule3"] = GetAttributeValue(Convert.ToInt32(dtServiceCond.Rows[iRow]["LineItemID"]), "SCHEDULE", "", "CustomPipeOutsch", "SERVICECONDITION", "PipeSchedule_Ref", dtServiceCond.Rows[iRow]["PipeOutschID"].ToString());
                    dr["DownstreamPipeSchedule3"] = dtServiceCond.Rows[iRow]["FlowRateSC3"].ToString() != "" ? dr["DownstreamPipeSchedule3"].ToString() : "";
                    dr["DownstreamPipeSchedule4"] = GetAttributeValue(Convert.ToInt32(dtServiceCond.Rows[iRow]["LineItemID"]), "SCHEDULE", "", "CustomPipeOutsch", "SERVICECONDITION", "PipeSchedule_Ref", dtServiceCond.Rows[iRow]["PipeOutschID"].ToString());
                    dr["DownstreamPipeSchedule4"] = dtServiceCond.Rows[iRow]["FlowRateSC4"].ToString() != "" ? dr["DownstreamPipeSchedule4"].ToString() : "";
                    // GasSPA1 to 5 receive the raw SPL values. The SPLNoiseSC columns are then
                    // replaced with a verdict text.
                    dr["GasSPA1"] = dtServiceCond.Rows[iRow]["SPLNoiseSC1"].ToString();
                    dr["GasSPA2"] = dtServiceCond.Rows[iRow]["SPLNoiseSC2"].ToString();
                    dr["GasSPA3"] = dtServiceCond.Rows[iRow]["SPLNoiseSC3"].ToString();
                    dr["GasSPA4"] = dtServiceCond.Rows[iRow]["SPLNoiseSC4"].ToString();
                    dr["GasSPA5"] = dtServiceCond.Rows[iRow]["SPLNoiseSC5"].ToString();
                    // A warning containing "High Noise" gives "Noise Level Exceeds". Otherwise an
                    // empty flow rate gives empty text, and any other case gives "Acceptable". The
                    // warning test comes first, so it applies even when no flow rate is entered.
                    dr["SPLNoiseSC1"] = dtServiceCond.Rows[iRow]["Warnings1"].ToString().Contains("High Noise") ? "Noise Level Exceeds" : dtServiceCond.Rows[iRow]["FlowRateSC1"].ToString() == "" ? "" : "Acceptable";
                    dr["SPLNoiseSC2"] = dtServiceCond.Rows[iRow]["Warnings2"].ToString().Contains("High Noise") ? "Noise Level Exceeds" : dtServiceCond.Rows[iRow]["FlowRateSC2"].ToString() == "" ? "" : "Acceptable";
                    dr["SPLNoiseSC3"] = dtServiceCond.Rows[iRow]["Warnings3"].ToString().Contains("High Noise") ? "Noise Level Exceeds" : dtServiceCond.Rows[iRow]["FlowRateSC3"].ToString() == "" ? "" : "Acceptable";
                    dr["SPLNoiseSC4"] = dtServiceCond.Rows[iRow]["Warnings4"].ToString().Contains("High Noise") ? "Noise Level Exceeds" : dtServiceCond.Rows[iRow]["FlowRateSC4"].ToString() == "" ? "" : "Acceptable";
                    dr["SPLNoiseSC5"] = dtServiceCond.Rows[iRow]["Warnings5"].ToString().Contains("High Noise") ? "Noise Level Exceeds" : dtServiceCond.Rows[iRow]["FlowRateSC5"].ToString() == "" ? "" : "Acceptable";
                    // Gas sheets show no outlet velocity.
                    dr["OutletVelocitySC1"] = "";
                    dr["OutletVelocitySC2"] = "";
                    dr["OutletVelocitySC3"] = "";
                    dr["OutletVelocitySC4"] = "";
                    dr["OutletVelocitySC5"] = "";

                    // The InletVelocity columns carry Mach numbers in the gas layout, rounded to 3
                    // decimals. The fifth scenario is not set here.
                    dr["InletVelocity1"] = (dtServiceCond.Rows[iRow]["Mach1"].ToString() == "") ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["Mach1"]), 3).ToString();
                    dr["InletVelocity2"] = (dtServiceCond.Rows[iRow]["Mach2"].ToString() == "") ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["Mach2"]), 3).ToString();
                    dr["InletVelocity3"] = (dtServiceCond.Rows[iRow]["Mach3"].ToString() == "") ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["Mach3"]), 3).ToString();
                    dr["InletVelocity4"] = (dtServiceCond.Rows[iRow]["Mach4"].ToString() == "") ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["Mach4"]), 3).ToString();


                    // The same valve-series rule as the liquid branch. An item whose fluid type is
                    // neither of the two handled groups leaves all these value columns unset.
                    if (string.IsNullOrEmpty(sValveSeries))
                    {
                        dr["ValveVelocity1"] = string.Empty;
                        dr["ValveVelocity2"] = string.Empty;
                        dr["ValveVelocity3"] = string.Empty;
                        dr["ValveVelocity4"] = string.Empty;
                    }
                    else
                    {
                        dr["ValveVelocity1"] = dtServiceCond.Rows[iRow]["BodyVelocity1"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["BodyVelocity1"]), 5).ToString();
                        dr["ValveVelocity2"] = dtServiceCond.Rows[iRow]["BodyVelocity2"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["BodyVelocity2"]), 5).ToString();
                        dr["ValveVelocity3"] = dtServiceCond.Rows[iRow]["BodyVelocity3"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["BodyVelocity3"]), 5).ToString();
                        dr["ValveVelocity4"] = dtServiceCond.Rows[iRow]["BodyVelocity4"].ToString() == "" ? "" : Math.Round(Convert.ToDouble(dtServiceCond.Rows[iRow]["BodyVelocity4"]), 5).ToString();
                    }
                }
                // The build version comes from the first row of dtVarsion, which must have at
                // least one row.
                dr["Version"] = "Version : " + Convert.ToString(dtVarsion.Rows[0]["BuildVersion"]);

                // Day-month-year order. The '/' in a .NET custom format string is replaced by the
                // current culture's date separator.
                dr["Date"] = System.DateTime.Now.ToString("dd/MM/yyyy");

                if (dtY != null)
                {
                    if (dtY.Rows.Count > 0)
                    {
                        // Row 0 also carries the first curve point, which is the origin for curves
                        // built in this method.
                        dr["Cv"] = dtY.Rows[0]["Cv"];
                        dr["Travel"] = dtY.Rows[0]["Travel"];
                    }
                }
                // The stored flag is inverted: opening-percent items get "0" and the others get
                // "1".
                if ((Boolean)dtServiceCond.Rows[iRow]["IsOpeningPercent"])
                {
                    dr["IsOpeningPercent"] = "0";
                }
                else
                {
                    dr["IsOpeningPercent"] = "1";
                }

                // dr becomes row 0. Label, torque and Cv-to-Kv updates further down all address
                // row 0 by index, so it must be added first.
                dtSizingCalSheet.Rows.Add(dr);

                if (dtY != null)
                {
                    int i = 1;
                    // Adds one sheet row per curve row after the first. Example: an 11-row curve
                    // adds 10 rows, for 11 rows in total. For items not in opening percent, travel
                    // is rewritten as 9, 18 … 90, whatever the curve row holds.
                    for (int loopctr = 1; loopctr < dtY.Rows.Count; loopctr++)
                    {
                        dr = dtSizingCalSheet.NewRow();
                        if (iValveModelId == 230)
                            dr["Cv"] = dtY.Rows[loopctr]["Cv"];
                        else
                            dr["Cv"] = dtY.Rows[loopctr]["Cv"];
                        if ((Boolean)dtServiceCond.Rows[iRow]["IsOpeningPercent"])
                            dr["Travel"] = dtY.Rows[loopctr]["Travel"];
                        else
                            dr["Travel"] = i * 9;
                        dtSizingCalSheet.Rows.Add(dr);
                        i++;
                    }
                    dtSizingCalSheet.AcceptChanges();
                }

                // With an empty curve, ten placeholder rows are added with Cv, Travel, newTravel
                // and newCv of 10 and point "A". Rows 0 to 4 therefore exist for the index-based
                // writes further down.
                if (dtY.Rows.Count == 0) // for custom travel if the solution is not found 
                {
                    for (int i = 0; i < 10; i++)
                    {
                        dr = dtSizingCalSheet.NewRow();
                        dr["Cv"] = 10;
                        dr["Travel"] = 10;
                        dr["points"] = "A";
                        dr["newTravel"] = 10;
                        dr["newCv"] = 10;
                        dtSizingCalSheet.Rows.Add(dr);
                    }
                    dtSizingCalSheet.AcceptChanges();
                }

                // Two-phase items skip the dynamic torque fields.
                if (Convert.ToInt32(dtServiceCond.Rows[iRow]["FluidTypeID"].ToString()) == (int)e_FluidType.TwoPhase)
                {
                }
                else
                {
                    dtSizingCalSheet.Rows[0]["lblDynamicTorque"] = "Dynamic Torque";

                    // ActDynamicTorque2 to 5 map to scenarios 1 to 4 and to the Min, Norm, Max and
                    // Cond4 torque fields on row 0. A value is copied through fnRoundUp only when
                    // its column exists, its scenario has a flow rate, and the value is neither
                    // empty nor 0.
                    if (drActuator[0].Table.Columns.Contains("ActDynamicTorque2"))
                    {
                        if (!string.IsNullOrEmpty(dtServiceCond.Rows[iRow]["FlowRateSC1"].ToString()))
                        {
                            //Start - for sizing calc sheet retain the entered actuator torque during re-iteration on changing valve size 
                            if ((Convert.ToString(drActuator[0]["ActDynamicTorque2"]) != "") && (Convert.ToInt32(drActuator[0]["ActDynamicTorque2"]) != 0))
                            {
                                dtSizingCalSheet.Rows[0]["MinDynamicTorque"] = fnRoundUp(Convert.ToDouble(drActuator[0]["ActDynamicTorque2"]));
                            }
                            //End - for sizing calc sheet retain the entered actuator torque during re-iteration on changing valve size 
                        }
                    }
                    // The second mapping: ActDynamicTorque3 fills NormDynamicTorque when the
                    // second scenario has a flow rate.
                    if (drActuator[0].Table.Columns.Contains("ActDynamicTorque3"))
                    {
                        if (!string.IsNullOrEmpty(dtServiceCond.Rows[iRow]["FlowRateSC2"].ToString()))
                        {
                            //Start - for sizing calc sheet retain the entered actuator torque during re-iteration on changing valve size 
                            if ((Convert.ToString(drActuator[0]["ActDynamicTorque3"]) != "") && (Convert.ToInt32(drActuator[0]["ActDynamicTorque3"]) != 0))
                            {
                                dtSizingCalSheet.Rows[0]["NormDynamicTorque"] = fnRoundUp(Convert.ToDouble(drActuator[0]["ActDynamicTorque3"]));
                            }
                            //End - for sizing calc sheet retain the entered actuator torque during re-iteration on changing valve size 
                        }
                    }
                    // The third mapping: ActDynamicTorque4 fills MaxDynamicTorque when the third
                    // scenario has a flow rate.
                    if (drActuator[0].Table.Columns.Contains("ActDynamicTorque4"))
                    {
                        if (!string.IsNullOrEmpty(dtServiceCond.Rows[iRow]["FlowRateSC3"].ToString()))
                        {
                            //Start - for sizing calc sheet retain the entered actuator torque during re-iteration on changing valve size 
                            if ((Convert.ToString(drActuator[0]["ActDynamicTorque4"]) != "") && (Convert.ToInt32(drActuator[0]["ActDynamicTorque4"]) != 0))
                            {
                                dtSizingCalSheet.Rows[0]["MaxDynamicTorque"] = fnRoundUp(Convert.ToDouble(drActuator[0]["ActDynamicTorque4"]));
                            }
                            //End - for sizing calc sheet retain the entered actuator torque during re-iteration on changing valve size 
                        }
                    }
                    // The fourth mapping: ActDynamicTorque5 fills Cond4DynamicTorque when the
                    // fourth scenario has a flow rate.
                    if (drActuator[0].Table.Columns.Contains("ActDynamicTorque5"))
                    {
                        if (!string.IsNullOrEmpty(dtServiceCond.Rows[iRow]["FlowRateSC4"].ToString()))
                        {
                            //Start - for sizing calc sheet retain the entered actuator torque during re-iteration on changing valve size 
                            if ((Convert.ToString(drActuator[0]["ActDynamicTorque5"])!="") && (Convert.ToInt32(drActuator[0]["ActDynamicTorque5"])!=0))
                            {
                                dtSizingCalSheet.Rows[0]["Cond4DynamicTorque"] = fnRoundUp(Convert.ToDouble(drActuator[0]["ActDynamicTorque5"]));
                            }
                            //End - for sizing calc sheet retain the entered actuator torque during re-iteration on changing valve size 
                        }
                    }
                }

                // dtY is reloaded: catalogue items get the model curve again, and custom items
                // take the copy saved earlier. dtY is local, so from here on it only feeds the
                // test that decides whether stroke points are computed.
                if (dtSelection.Rows[iRow]["RatedCvID"].ToString() != "100")// Custom Cv
                {
                    dtY = GetYAxisValue(iValveModelId);
                }
                else if (dtSelection.Rows[iRow]["RatedCvID"].ToString() == "100")
                {
                    dtY = dtCustomCvAndTravel;
                }

                // Keeps the larger of the row-0 CV90 and CV100 values, but only when CV90 has a
                // value.
                double iRatedCvStr = 0;
                if (dtSizingCalSheet.Rows[0]["CV90"] != DBNull.Value)
                    iRatedCvStr = (Convert.ToDouble(dtSizingCalSheet.Rows[0]["CV90"]) > Convert.ToDouble(dtSizingCalSheet.Rows[0]["CV100"])) ? Convert.ToDouble(dtSizingCalSheet.Rows[0]["CV90"]) : Convert.ToDouble(dtSizingCalSheet.Rows[0]["CV100"]);


                // Stroke points are computed only when a curve exists. Each of the five scenarios
                // gives one travel and one interpolated Cv, and 0 in either means no point.
                if ((dtY != null && dtY.Rows.Count > 0) || (dtCustomCvAndTravel != null && dtCustomCvAndTravel.Rows.Count > 0))
                {
                    double[] dTravel = new double[5];
                    double[] dValveStrokeCoff = new double[5];
                    double iStrokingTravel = 0;
                    double iValveStrokeCoff = 0;
                    int ictr = 0;
                    // drSc points to the same matched rows as drServiceCond; the loop reads
                    // TravelSC and UnCorrectCVSc through it.
                    DataRow[] drSc = drServiceCond;
                    // One pass per scenario. A scenario with empty travel falls to the else branch
                    // and gives no point.
                    for (int Sc = 1; Sc <= 5; Sc++)
                    {
                        if (drSc[0]["TravelSC" + Sc].ToString() != "" && (drSc[0]["TravelSC" + Sc].ToString() != "100" || drSc[0]["TravelSC" + Sc].ToString() != "90"))
                        {
                            // Opening-percent travel, or flow characteristic ID 100, is passed to
                            // InterPolateCV unchanged.
                            if ((Boolean)dtServiceCond.Rows[iRow]["IsOpeningPercent"] || iFlowcharID == 100)
                            {
                                iStrokingTravel = Convert.ToDouble(drSc[0]["TravelSC" + Sc].ToString() == "" ? "0" : drSc[0]["TravelSC" + Sc].ToString());
                                // Model 230 interpolates at any travel, including 100. If
                                // interpolation returns 0 and the scenario has an uncorrected Cv,
                                // that value is used instead.
                                if (iValveModelId == 230)
                                {
                                    iValveStrokeCoff = InterPolateCV(iStrokingTravel.ToString());
                                    if ((iValveStrokeCoff == 0) && (!string.IsNullOrEmpty(drSc[0]["UnCorrectCVSc" + Sc].ToString())))
                                    {
                                        iValveStrokeCoff = Convert.ToDouble(drSc[0]["UnCorrectCVSc" + Sc].ToString());
                                    }
                                }
                                else if (iStrokingTravel != 100)
                                {
                                    // Other models follow the same fallback rule, but a travel of
                                    // exactly 100 yields no point.
                                    iValveStrokeCoff = InterPolateCV(iStrokingTravel.ToString());
                                    if ((iValveStrokeCoff == 0) && (!string.IsNullOrEmpty(drSc[0]["UnCorrectCVSc" + Sc].ToString())))
                                    {
                                        iValveStrokeCoff = Convert.ToDouble(drSc[0]["UnCorrectCVSc" + Sc].ToString());
                                    }
                                }
                                else
                                {
                                    iStrokingTravel = 0;
                                    iValveStrokeCoff = 0;
                                }
                            }
                            else
                            {
                                // Travel that is not in opening percent is converted to a percent
                                // before interpolating, for example 45 / 0.9 = 50. A travel of 90,
                                // the top of that scale, yields no point.
                                iStrokingTravel = Convert.ToDouble(drSc[0]["TravelSC" + Sc].ToString() == "" ? "0" : drSc[0]["TravelSC" + Sc].ToString());
                                if (iStrokingTravel == 90)
                                {
                                    iStrokingTravel = 0;
                                    iValveStrokeCoff = 0;
                                }
                                else
                                {
                                    double value = iStrokingTravel / 0.9;
                                    iValveStrokeCoff = InterPolateCV(value.ToString());
                                }
                            }
                        }
                        else
                        {
                            iStrokingTravel = 0;
                            iValveStrokeCoff = 0;
                        }
                        // Array slots 0 to 4 match scenarios 1 to 5 and sheet rows 0 to 4.
                        dTravel[ictr] = iStrokingTravel;
                        // The interpolated Cv is rounded to 3 places before being compared with
                        // zero below.
                        dValveStrokeCoff[ictr] = Math.Round(iValveStrokeCoff, 3);
                        ictr++;
                    }

                    string servLbl = string.Empty;
                    string coCV = string.Empty;
                    if (Convert.ToBoolean(dtServiceCond.Rows[iRow]["IsCvKv"]))
                    {
                        for (int i = 0; i < 5; i++)
                        {
                            // Only points with positive travel and Cv are marked. Each goes on
                            // sheet row i, which must exist. Row 0 also gets a label column,
                            // Lable0 to Lable4, holding the servlbl text, the travel and the
                            // uncorrected Cv. Example: travel 45 with an uncorrected Cv of 12
                            // gives the label text followed by " - (45,12)".
                            if (dTravel[i] > 0 && dValveStrokeCoff[i] > 0)
                            {
                                dtSizingCalSheet.Rows[i]["newTravel"] = dTravel[i];
                                dtSizingCalSheet.Rows[i]["newCv"] = dValveStrokeCoff[i];
                                servLbl = servlbl(i);
                                dtSizingCalSheet.Rows[i]["points"] = servlbl(i);
                                dtSizingCalSheet.Rows[0]["Lable" + i] = "    " + servlbl(i) + " - (" + dTravel[i] + "," + drSc[0]["UnCorrectCVSC" + (i + 1)].ToString() + ")";
                            }
                        }
                        dtSizingCalSheet.AcceptChanges();
                    }
                    else
                    {
                        // Kv mode marks points the same way, but the label shows the uncorrected
                        // Cv times 0.865, rounded to 2 places. Example: 12 gives 10.38.
                        for (int i = 0; i < 5; i++)
                        {
                            if (dTravel[i] > 0 && dValveStrokeCoff[i] > 0)
                            {
                                dtSizingCalSheet.Rows[i]["newTravel"] = dTravel[i];
                                dtSizingCalSheet.Rows[i]["newCv"] = dValveStrokeCoff[i];
                                coCV = servlbl(i);
                                dtSizingCalSheet.Rows[i]["points"] = servlbl(i);
                                dtSizingCalSheet.Rows[0]["Lable" + i] = "  " + servlbl(i) + " - (" + dTravel[i] + "," + Math.Round(Convert.ToDouble(drSc[0]["UnCorrectCVSC" + (i + 1)]) * 0.865, 2).ToString() + ")";
                            }
                        }
                        // Row 0's ten curve values are converted to Kv only when Cv10 has a value
                        // and the valve size is not OtherValveSize. DataTable column lookup falls
                        // back to a case-insensitive match, so Cv10 here addresses the CV10 column
                        // filled earlier.
                        if (!string.IsNullOrEmpty(dtSizingCalSheet.Rows[0]["Cv10"].ToString()))
                        {
                            if (Convert.ToInt32(dtSelection.Rows[iRow]["ValveSizeID"].ToString()) != clmelvoLinVeriables.OtherValveSize)
                            {
                                // Each value is rounded to 2 places, multiplied by 0.865, and
                                // rounded again. Example: 20 gives 17.3. All ten columns must then
                                // hold numbers, because an empty one fails the conversion.
                                double mult = Math.Round(Convert.ToDouble(dtSizingCalSheet.Rows[0]["Cv10"]), 2);
                                dtSizingCalSheet.Rows[0]["Cv10"] = Math.Round(mult * 0.865, 2);
                                double mult2 = Math.Round(Convert.ToDouble(dtSizingCalSheet.Rows[0]["Cv20"]), 2);
                                dtSizingCalSheet.Rows[0]["Cv20"] = Math.Round(mult2 * 0.865, 2);
                                double mult3 = Math.Round(Convert.ToDouble(dtSizingCalSheet.Rows[0]["Cv30"]), 2);
                                dtSizingCalSheet.Rows[0]["Cv30"] = Math.Round(mult3 * 0.865, 2);
                                double mult4 = Math.Round(Convert.ToDouble(dtSizingCalSheet.Rows[0]["Cv40"]), 2);
                                dtSizingCalSheet.Rows[0]["Cv40"] = Math.Round(mult4 * 0.865, 2);
                                double mult5 = Math.Round(Convert.ToDouble(dtSizingCalSheet.Rows[0]["Cv50"]), 2);
                                dtSizingCalSheet.Rows[0]["Cv50"] = Math.Round(mult5 * 0.865, 2);
                                double mult6 = Math.Round(Convert.ToDouble(dtSizingCalSheet.Rows[0]["Cv60"]), 2);
                                dtSizingCalSheet.Rows[0]["Cv60"] = Math.Round(mult6 * 0.865, 2);
                                double mult7 = Math.Round(Convert.ToDouble(dtSizingCalSheet.Rows[0]["Cv70"]), 2);
                                dtSizingCalSheet.Rows[0]["Cv70"] = Math.Round(mult7 * 0.865, 2);
                                double mult8 = Math.Round(Convert.ToDouble(dtSizingCalSheet.Rows[0]["Cv80"]), 2);
                                dtSizingCalSheet.Rows[0]["Cv80"] = Math.Round(mult8 * 0.865, 2);
                                double mult9 = Math.Round(Convert.ToDouble(dtSizingCalSheet.Rows[0]["Cv90"]), 2);
                                dtSizingCalSheet.Rows[0]["Cv90"] = Math.Round(mult9 * 0.865, 2);
                                double mult10 = Math.Round(Convert.ToDouble(dtSizingCalSheet.Rows[0]["Cv100"]), 2);
                                dtSizingCalSheet.Rows[0]["Cv100"] = Math.Round(mult10 * 0.865, 2);
                                
                            }
                        }
                        dtSizingCalSheet.AcceptChanges();
                    }

                    // Resets the locals after use; they are not needed once the sheet rows are
                    // written.
                    servLbl=null;
                    coCV=null;
                    dTravel=null;
                    dValveStrokeCoff=null;
                    iStrokingTravel = 0;
                    iValveStrokeCoff = 0;
                }
            }
            catch (Exception ex)
            {
                // Any exception stops the fill where it occurred, and the caller keeps the table
                // as far as it got. The message names this method and is not rethrown.
                frmMsgBox.Show(ex.Message + " frmSpecSheet : UpdateSizingCalSheetDataTable ", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            finally {
                // Clearing the saved curve's rows stops it from carrying into the next call.
                // Whichever logo reader or stream is still open is then closed.
                dtCustomCvAndTravel.Clear();
                if (r != null)
                    r.Close();
                else if (fs != null)
                    fs.Close();
            }
        }
    }
}
