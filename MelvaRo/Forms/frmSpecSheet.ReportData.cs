/*
 * Builds the data tables behind the spec sheet reports and assembles their PDF output. Query
 * helpers read the project, input and customer databases through the shared common helper into
 * DataTables. Post-processing methods then add sort columns such as Rank or GroupDesc before a
 * table is bound to the report viewer. The Cv curve path reads the selection and service-condition
 * rows for one line item, fills a header row plus the curve rows, then interpolates Cv at up to
 * five service-condition travels and stores labelled points on the first rows. Generated PDFs are
 * listed in listView1 by Add and written into one stream by Merge, so Add must run first. Most
 * methods rely on form-level fields (dtServiceCond, dtSelection, dtProjectInfo, iFlowcharID,
 * sCVCurvedID, iTravelStep) being set beforehand, and most catch exceptions, show them in a
 * message box and return whatever was built.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Resources;
using System.Web;
using Microsoft.Reporting.WinForms;
using C1.Win.C1TrueDBGrid;
using C1.Win.C1FlexGrid;
using MelvaRo.Classes;
using melvoLin;

namespace MelvaRo.Forms
{
    public partial class frmSpecSheet : Form
    {
        #region  ------ Custom Functions ------

        /// <summary>
        /// Changes text only when it starts with search, and then removes the first "/" in text
        /// rather than the match; replace is not read. Example: text "/a/b" with search "/" returns
        /// "a/b", while "a/b" with the same search comes back unchanged.
        /// </summary>
        private string ReplaceFirst(string text, string search, string replace)
        {
            int pos;
            pos = text.IndexOf(search);
            if (pos == 0)
            {
                int p = text.IndexOf(@"/");
                if (p != -1)
                {
                    text = text.Remove(p, 1);
                }
                return text;
            }
            else
            {
                return text;
            }
        }

        /// <summary>
        /// Looks up the name for a numeric customer id in Customer_Info on the mydoc connection,
        /// with the id formatted straight into the SQL. The query is built in the form field
        /// sQuery, not in a local variable.
        /// </summary>
        private string GetCustomerName(int CustID)
        {
            string sCustomerName = "";

            sQuery = string.Empty;
            sQuery = " SELECT CustomerName FROM Customer_Info WHERE CustomerID= " + CustID.ToString() + "  ";
            sCustomerName = (string)MelvaRo.Classes.clsObjectClass.objclsCommon.GetQueryValue(sQuery, clmelvoLinVeriables.objclmelvoLinVariables.sMydocConnString);

            return sCustomerName;
        }
        
        /// <summary>
        /// This formula assign the ReportDataSourcte to report 
        /// </summary>
        /// <param name="rdDataSource"> ReportDataSource </param>
        /// <param name="sDataSetName">Name of the DataSet</param>
        /// <param name="dtTable">Data Table</param>
        private void AssignReportDataSourceToReport(ref ReportDataSource rdDataSource, string sDataSetName, ref System.Data.DataTable dtTable)
        {
            try
            {
                // DataTable.Copy gives the report its own rows, so later edits to dtTable do not
                // change the bound data.
                rdDataSource = new ReportDataSource(sDataSetName, dtTable.Copy());

                // Assign ReportDataSource to ReportViewer
                this.rptSpecSheetViewer.LocalReport.DataSources.Clear();

                // Because the list is cleared first, the report holds exactly one data source;
                // when several are assigned in a row, only the last one stays bound.
                this.rptSpecSheetViewer.LocalReport.DataSources.Add(rdDataSource);

                // Refresh the ReportViewer
                this.rptSpecSheetViewer.RefreshReport();
            }
            catch (Exception ex)
            {
                frmMsgBox.Show(ex.Message + "frmSpecsheet-Function: AssignReportDataSourceToReport()", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }

        }
        /// <summary>
        /// iLineItemID is a mode, not an id: 0 reads the whole table, while 1 and 2 build the same
        /// query limited to sSelectedLineItems. That query keeps only the highest Revision per
        /// LineItemID and orders by LineItemID. Any other value leaves sQuery empty, and that empty
        /// query is still passed to FillDataTable.
        /// </summary>
        public System.Data.DataTable GetData(int iLineItemID, string sTableName, string sSelectedLineItems)
        {
            System.Data.DataTable dtTemp = new System.Data.DataTable();
            // Also refreshes the form field sProjectConnString, which other methods here read.
            sProjectConnString = clmelvoLinVeriables.objclmelvoLinVariables.GetProjectFilePath().ToString();
            string sQuery = string.Empty;

            try
            {
                switch (iLineItemID)
                {
                    case 0:
                        sQuery = " SELECT * FROM " + sTableName;
                        break;
                    case 1:
                        // sSelectedLineItems is pasted in as written, so it must be a
                        // comma-separated id list; "3,5" gives "WHERE LineItemID IN ( 3,5)".
                        sQuery = " SELECT * FROM " + sTableName + " WHERE LineItemID IN ( " + sSelectedLineItems + ") AND " + sTableName + ".Revision = (SELECT Max(e.Revision)  FROM " + sTableName + " e WHERE e.LineItemID = " + sTableName + ".LineItemID)   Order By LineItemID";
                        break;
                    case 2:
                        sQuery = " SELECT * FROM " + sTableName + " WHERE LineItemID IN ( " + sSelectedLineItems + ") AND " + sTableName + ".Revision = (SELECT Max(e.Revision)  FROM " + sTableName + " e WHERE e.LineItemID = " + sTableName + ".LineItemID)   Order By LineItemID";
                        break;
                }

                dtTemp = clsObjectClass.objclsCommon.FillDataTable(sQuery, sProjectConnString);
            }
            catch (Exception ex)
            {
                // The mode number is added to the message, and the empty table created above is
                // returned.
                frmMsgBox.Show(ex.Message + "frmSpecsheet-Function: GetData() : " + iLineItemID.ToString(), frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }

            return dtTemp;
        }

        /// <summary>
        /// Update the Data Table according to the Rank
        /// </summary>
        /// <param name="dtServiceCond">Service Conidtion Data</param>
        /// <param name="dtLineIndex">Line Index</param>
        /// <returns>dtServiceCond</returns>
        private System.Data.DataTable UpdateLineItemId(System.Data.DataTable dtServiceCond, System.Data.DataTable dtLineIndex)
        {
            // Empty input comes back unchanged and without a Rank column. Otherwise Rank is added
            // to the passed table itself and copied by row position, then a new table sorted by
            // Rank ascending is returned.
            if (dtServiceCond.Rows.Count > 0)
            {
                DataColumn dc;
                dc = new DataColumn("Rank");
                dc.DataType = typeof(System.Int32);
                dtServiceCond.Columns.Add(dc);
                
                // Matching is by position only, so dtLineIndex must list items in the same order
                // as dtServiceCond and have no more rows than it. Extra dtServiceCond rows keep a
                // null Rank.
                for (int i = 0; i < dtLineIndex.Rows.Count; i++)
                {
                    dtServiceCond.Rows[i]["Rank"] = dtLineIndex.Rows[i]["Rank"];
                }

                DataView dv = dtServiceCond.DefaultView;
                dv.Sort = "Rank ASC"; 
                // ToTable creates a new table in the view's sort order, so callers must use the
                // returned table and not the argument.
                dtServiceCond = dv.ToTable();
            }

            return dtServiceCond;
        }

        private  System.Data.DataTable UpdateFactoryNotes(System.Data.DataTable dt)
        {
            // Empty tables are returned as they are. Otherwise each row's GroupID gets a fixed
            // label, any other id gets an empty label, and a copy sorted by GroupDesc and then
            // Title is returned. Example: GroupID 101 becomes "Quality Assurance", which sorts
            // before "Valve Modifications", and empty labels sort first. Convert.ToInt32 throws on
            // a DBNull GroupID.
            if (dt.Rows.Count > 0)
            {
                DataColumn dc;
                dc = new DataColumn("GroupDesc");
                dt.Columns.Add(dc);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (Convert.ToInt32(dt.Rows[i]["GroupID"]) == 100)
                        dt.Rows[i]["GroupDesc"] = "Default";
                    else if (Convert.ToInt32(dt.Rows[i]["GroupID"]) == 101)
                        dt.Rows[i]["GroupDesc"] = "Quality Assurance";
                    else if (Convert.ToInt32(dt.Rows[i]["GroupID"]) == 102)
                        dt.Rows[i]["GroupDesc"] = "Valve Modifications";
                    else if (Convert.ToInt32(dt.Rows[i]["GroupID"]) == 103)
                        dt.Rows[i]["GroupDesc"] = "Order Item Processing Handling";
                    else
                        dt.Rows[i]["GroupDesc"] = string.Empty;
                }

                DataView dv = dt.DefaultView;
                dv.Sort = "GroupDesc,Title ASC";
                dt = dv.ToTable();

            }
            return dt;
        }
        private System.Data.DataTable GetItemInfoData()
        {
            System.Data.DataTable dtTemp = new System.Data.DataTable();
            sProjectConnString = clmelvoLinVeriables.objclmelvoLinVariables.GetProjectFilePath().ToString();
            string sQuery = string.Empty;

            try
            {
               // Reads every revision of every item, with no filter to the latest revision, unlike
               // GetData.
               sQuery = " SELECT LineItemID,Revision,RevisionDate,Notes  FROM ItemInfo ";

                dtTemp = clsObjectClass.objclsCommon.FillDataTable(sQuery, sProjectConnString);
            }
            catch (Exception ex)
            {
                frmMsgBox.Show(ex.Message + "frmSpecsheet-Function: GetItemInfoData() : ", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }

            return dtTemp;
        }

        public System.Data.DataTable GetVersionData()
        {
            System.Data.DataTable dtTemp = new System.Data.DataTable();
            string sQuery = string.Empty;

            try
            {
                sQuery = "SELECT * FROM Version";

                // Version comes from the input database, not from the project file.
                dtTemp = clsObjectClass.objclsCommon.FillDataTable(sQuery, clmelvoLinVeriables.objclmelvoLinVariables.sInputConnString.ToString());
            }
            catch (Exception ex)
            {
                frmMsgBox.Show(ex.Message + "frmSpecsheet-Function: GetVersionData(): ", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }

            return dtTemp;
        }

        public string GetDisplayUnitValue(string sUnitValue, string sUnitsFor)
        {
            string displayValue = string.Empty; ;
            try
            {
                string sSQLQuery = string.Empty;

                // Maps a stored unit code to its display text for one unit kind. Null inputs count
                // as empty, and single quotes are doubled so that a value such as ab'c becomes the
                // literal 'ab''c'.
                sSQLQuery = " SELECT UnitsDisplay  FROM   Units_S  WHERE  UnitsValue = '" + (sUnitValue ?? string.Empty).Replace("'", "''") + "'   AND  UnitsFor = '" + (sUnitsFor ?? string.Empty).Replace("'", "''") + "'";

                // The cast expects GetQueryValue to return a string; on any error the message is
                // shown and the empty string is returned.
                displayValue = (string)MelvaRo.Classes.clsObjectClass.objclsCommon.GetQueryValue(sSQLQuery, clmelvoLinVeriables.objclmelvoLinVariables.sInputConnString);
            }
            catch (Exception ex)
            {
                frmMsgBox.Show(ex.Message + "frmSpecsheet- GetDisplayUnitValue()", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            finally
            {
            }
            return displayValue;
        }

        /// <summary>
        /// This function create the datatable for Custom Fail Safe Curve
        /// </summary>
        /// <param name="dtCvCurve">Cv Curve Data Table</param>
        private void CreateCvCurveDataTable(ref System.Data.DataTable dtCvCurve)
        {
            // Appends columns to an existing table; the caller has already cloned the curve data,
            // so Cv and Travel are present. Adding a name that already exists throws, so this must
            // run only on a table without these columns. The CV10 to CV100 and Travel10 to
            // Travel100 names must match the names UpdateCvCurveDataTable builds from iTravelStep
            // times 1 to 10, which works only for a step of 10.
            dtCvCurve.Columns.Add("CustomerName");
            dtCvCurve.Columns.Add("Application");
            dtCvCurve.Columns.Add("Project");
            dtCvCurve.Columns.Add("EnquiryRef");
            dtCvCurve.Columns.Add("QuoteNo");
            dtCvCurve.Columns.Add("TagNO");
            dtCvCurve.Columns.Add("ItemNo");
            dtCvCurve.Columns.Add("Function");
            dtCvCurve.Columns.Add("ValveSeries");
            dtCvCurve.Columns.Add("TrimType");
            dtCvCurve.Columns.Add("ValveSize");
            dtCvCurve.Columns.Add("RatedCv");
            dtCvCurve.Columns.Add("FlowChar");
            dtCvCurve.Columns.Add("SubmittedBy");
            dtCvCurve.Columns.Add("Company");

            dtCvCurve.Columns.Add("CV10");
            dtCvCurve.Columns.Add("CV20");
            dtCvCurve.Columns.Add("CV30");
            dtCvCurve.Columns.Add("CV40");
            dtCvCurve.Columns.Add("CV50");
            dtCvCurve.Columns.Add("CV60");
            dtCvCurve.Columns.Add("CV70");
            dtCvCurve.Columns.Add("CV80");
            dtCvCurve.Columns.Add("CV90");
            dtCvCurve.Columns.Add("CV100");

            dtCvCurve.Columns.Add("Travel10");
            dtCvCurve.Columns.Add("Travel20");
            dtCvCurve.Columns.Add("Travel30");
            dtCvCurve.Columns.Add("Travel40");
            dtCvCurve.Columns.Add("Travel50");
            dtCvCurve.Columns.Add("Travel60");
            dtCvCurve.Columns.Add("Travel70");
            dtCvCurve.Columns.Add("Travel80");
            dtCvCurve.Columns.Add("Travel90");
            dtCvCurve.Columns.Add("Travel100");

            // points holds each marked point's label text, and newTravel and newCv hold its
            // coordinates; these are written only for the first five rows.
            dtCvCurve.Columns.Add("points",typeof(object));

            dtCvCurve.Columns.Add("newTravel", typeof(double));
            dtCvCurve.Columns.Add("newCv", typeof(double));
        }

        /// <summary>
        /// Update the Cv Cueve Data Table
        /// </summary>
        /// <param name="dtCvCurve">CV Curve Data Table</param>
        /// <param name="iRow">Row Index</param>
        private void UpdateCvCurveDataTable(ref System.Data.DataTable dtCvCurve, int iRow)
        {
            // Filters by LineItemID = iRow + 1, while the header fields below read
            // dtServiceCond.Rows[iRow] and dtSelection.Rows[iRow] by position. Both assume ids run
            // 1, 2, 3 in row order. drServiceCond is reused later as the source of the
            // service-condition travels.
            drServiceCond = dtServiceCond.Select("LineItemID = " + (iRow + 1).ToString());
            drSelection = dtSelection.Select("LineItemID = " + (iRow + 1).ToString());

            System.Data.DataTable dt = new System.Data.DataTable();

            // Requires at least one selection row for the item; with none, indexing throws outside
            // the try block below.
            iValveModelId = Convert.ToInt32(drSelection[0]["ValveModelID"]);
            iTrimTypeId = Convert.ToInt32(drSelection[0]["TrimTypeID"]);
            iValveSizeID = Convert.ToInt32(drSelection[0]["ValveSizeID"]);
            iRatedCvId = Convert.ToInt32(drSelection[0]["RatedCVID"]);

            // The returned curve table supplies the Cv and Travel rows and, through Clone, the
            // starting schema.
            dt = GetYAxisValue(iValveModelId);

            // Clear and make the Cv Fail Safe Data Table -----------------------------

            dtCvCurve.Clear();

            // Clear empties the table the caller passed in. Clone then points the ref parameter at
            // a new, empty table with the curve's columns, so the caller receives a different
            // object.
            dtCvCurve = dt.Clone();
            //--------------------------------------------------------------------------
            try
            {
                CreateCvCurveDataTable(ref dtCvCurve);

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dr = dtCvCurve.NewRow();

                    dr["Cv"] = dt.Rows[i]["Cv"];
                    dr["Travel"] = dt.Rows[i]["Travel"];

                    // Only the first row carries header text and the ten rated-Cv columns; the
                    // remaining rows hold just Cv and Travel.
                    if (i == 0)
                    {
                        if (dtProjectInfo.Rows.Count > 0)
                        {
                            // dtProjectInfo's CustomerName column holds a numeric customer id,
                            // which is resolved to a name here.
                            dr["CustomerName"] = GetCustomerName(Convert.ToInt32(dtProjectInfo.Rows[0]["CustomerName"]));
                            dr["Project"] = dtProjectInfo.Rows[0]["ProjectName"];
                            dr["EnquiryRef"] = dtProjectInfo.Rows[0]["CustomerRFQNo"];
                            dr["QuoteNo"] = dtProjectInfo.Rows[0]["QuotationNo"];
                        }
                        // ApplicationID "1" gives blank application text; any other id is looked
                        // up through GetAttributeValue.
                        if (dtServiceCond.Rows[iRow]["ApplicationID"].ToString() == "1")
                            dr["Application"] = "";
                        else
                            dr["Application"] = GetAttributeValue(1, "ApplicationID", "", "", "SERVICECONDITION", "ApplicationData", dtServiceCond.Rows[iRow]["ApplicationID"].ToString());

                        dr["TagNO"] = dtSelection.Rows[iRow]["TagNo"].ToString();
                        dr["ItemNo"] = dtServiceCond.Rows[iRow]["LineItemID"].ToString();
                        dr["Function"] = GetAttributeValue(1, "Service", "", "", "SERVICECONDITION", "Service_ref", dtSelection.Rows[iRow]["ServiceID"].ToString());

                        sValveSeries = GetValveModel(iValveModelId);
                        sTrimType = GetTrimChar(iTrimTypeId);
                        sValveSize = GetValveSize(iValveSizeID);
                        sRatedCV = GetRatedCv(iRatedCvId);
                        // The flow characteristic comes from the shared ValveConfigStore instance,
                        // not from the selection row.
                        sFlowCharacteristic = melvoLin.ValveConfigStore.Instance().FlowCharacteristic;

                        if (!string.IsNullOrEmpty(sRatedCV))
                        {
                            // Fills ten evenly spaced points of the rated Cv, from 10% to 100%.
                            // With a rated Cv of 50 and iTravelStep 10, CV10 = 5, CV20 = 10, and so on
                            // up to CV100 = 50, with matching Travel10 to Travel100. The column
                            // names depend on iTravelStep.
                            iRatedCv = 10;
                            for (int y = 1; y <= 10; y++)
                            {
                                dr["Travel" + (iTravelStep * y).ToString()] = (iTravelStep * y);
                                dr["CV" + (iTravelStep * y).ToString()] = Math.Round(Convert.ToDouble(sRatedCV) * iRatedCv / 100, ideimalPlaces).ToString();
                                iRatedCv = iRatedCv + 10;
                            }
                        }
                        else
                        {
                            // Without a rated Cv, the travel columns are still filled and all ten
                            // CV columns are 0.
                            for (int y = 1; y <= 10; y++)
                            {
                                dr["Travel" + (iTravelStep * y).ToString()] = (iTravelStep * y);
                                dr["CV" + (iTravelStep * y).ToString()] = 0;
                            }
                        }

                        dr["ValveSeries"] = sValveSeries;
                        dr["TrimType"] = sTrimType;
                        dr["ValveSize"] = sValveSize;
                        dr["RatedCv"] = sRatedCV;
                        dr["FlowChar"] = sFlowCharacteristic;
                    }
                    dtCvCurve.Rows.Add(dr);
                }
                // The curve is read again here only to test that it has rows before the service
                // points are added.
                dt = GetYAxisValue(iValveModelId);
                if (dt.Rows.Count > 0)
                {
                    // There is one slot per service condition, TravelSC1 to TravelSC5. A blank
                    // slot gets travel 0 and Cv 0 and is skipped when the labels are built.
                    double[] dTravelVal = new double[5];
                    double[] dCVVal = new double[5];
                    double dCV = 0, taget = 0;
                    System.Data.DataRow[] drTargetPoints = drServiceCond;
                    // SC1 compares the raw value with "". A DBNull therefore takes the parse
                    // branch, where the ternary turns it into "0" and InterPolateCV("0") runs. SC2
                    // to SC5 compare the value's text, so DBNull counts as blank there.
                    if (!drTargetPoints[0]["TravelSC1"].Equals(""))
                    {
                        taget = Convert.ToDouble((drTargetPoints[0]["TravelSC1"].ToString() == "") ? "0" : drTargetPoints[0]["TravelSC1"].ToString());
                        // The travel goes to InterPolateCV as text and is parsed back; the Cv it
                        // returns is rounded to 2 places.
                        dCV = InterPolateCV(taget.ToString());
                    }
                    else
                    {
                        taget = 0;
                        dCV = 0;
                    }
                    dTravelVal[0] = taget;
                    dCVVal[0] = Math.Round(dCV, 2);

                    if (drTargetPoints[0]["TravelSC2"].ToString() != "")
                    {
                        taget = Convert.ToDouble((drTargetPoints[0]["TravelSC2"].ToString() == "") ? "0" : drTargetPoints[0]["TravelSC2"].ToString());
                        dCV = InterPolateCV(taget.ToString());
                    }
                    else
                    {
                        taget = 0;
                        dCV = 0;
                    }
                    dTravelVal[1] = taget;
                    dCVVal[1] = Math.Round(dCV, 2);

                    if (!string.IsNullOrEmpty(drTargetPoints[0]["TravelSC3"].ToString()))
                    {
                        taget = Convert.ToDouble((drTargetPoints[0]["TravelSC3"].ToString() == "") ? "0" : drTargetPoints[0]["TravelSC3"].ToString());
                        dCV = InterPolateCV(taget.ToString());
                    }
                    else
                    {
                        taget = 0;
                        dCV = 0;
                    }
                    dTravelVal[2] = taget;
                    dCVVal[2] = Math.Round(dCV, 2);

                    if (!string.IsNullOrEmpty(drTargetPoints[0]["TravelSC4"].ToString()))
                    {
                        taget = Convert.ToDouble((drTargetPoints[0]["TravelSC4"].ToString() == "") ? "0" : drTargetPoints[0]["TravelSC4"].ToString());
                        dCV = InterPolateCV(taget.ToString());
                    }
                    else
                    {
                        taget = 0;
                        dCV = 0;
                    }
                    dTravelVal[3] = taget;
                    dCVVal[3] = Math.Round(dCV, 2);

                    if (!string.IsNullOrEmpty(drTargetPoints[0]["TravelSC5"].ToString()))
                    {
                        taget = Convert.ToDouble((drTargetPoints[0]["TravelSC5"].ToString() == "") ? "0" : drTargetPoints[0]["TravelSC5"].ToString());
                        dCV = InterPolateCV(taget.ToString());
                    }
                    else
                    {
                        taget = 0;
                        dCV = 0;
                    }
                    dTravelVal[4] = taget;
                    dCVVal[4] = Math.Round(dCV, 2);
                    string pointStr = string.Empty;
                    for (int intPointIndex = 0; intPointIndex < 5; intPointIndex++)
                    {
                        // A point at (0, 0) is treated as absent, so a real travel of 0 that
                        // interpolates to Cv 0 is also skipped.
                        if (dTravelVal[intPointIndex] == 0 && dCVVal[intPointIndex] == 0)
                        {
                            continue;
                        }

                        C1.Win.C1Chart.Label Label = new C1.Win.C1Chart.Label();
                        Label.Visible = true;
                        // The text is the slot's servlbl prefix followed by the coordinates;
                        // travel 40 with Cv 12.5 gives the prefix plus "(40 , 12.5)".
                        Label.Text = servlbl(intPointIndex) + "(" + dTravelVal[intPointIndex] + " , " + dCVVal[intPointIndex] + ")";
                        Label.AttachMethod = C1.Win.C1Chart.AttachMethodEnum.DataCoordinate;
                        Label.AttachMethodData.GroupIndex = 0;
                        Label.AttachMethodData.Y = dCVVal[intPointIndex];
                        Label.AttachMethodData.X = dTravelVal[intPointIndex];
                        // Each of the five slots gets a fixed offset and compass direction; the
                        // default branch is unreachable because the index stays in 0 to 4.
                        switch (intPointIndex)
                        {
                            case 0:
                                Label.Offset = 10;
                                Label.Compass = C1.Win.C1Chart.LabelCompassEnum.East;
                                break;
                            case 1:
                                Label.Offset = 30;
                                Label.Compass = C1.Win.C1Chart.LabelCompassEnum.North;
                                break;
                            case 2:
                                Label.Offset = 10;
                                Label.Compass = C1.Win.C1Chart.LabelCompassEnum.West;
                                break;
                            case 3:
                                Label.Offset = 15;
                                Label.Compass = C1.Win.C1Chart.LabelCompassEnum.SouthEast;
                                break;
                            case 4:
                                Label.Offset = 20;
                                Label.Compass = C1.Win.C1Chart.LabelCompassEnum.SouthWest;
                                break;
                            default:
                                Label.Offset = 15;
                                Label.Compass = C1.Win.C1Chart.LabelCompassEnum.Auto;
                                break;
                        }
                        Label.Connected = true;
                        // Slot i is written into row i, so the curve must have more rows than the
                        // highest non-blank slot index; otherwise the catch below reports the
                        // error.
                        dtCvCurve.Rows[intPointIndex]["newTravel"] = dTravelVal[intPointIndex];
                        dtCvCurve.Rows[intPointIndex]["newCv"] = dCVVal[intPointIndex];

                        pointStr = servlbl(intPointIndex);
                        dtCvCurve.Rows[intPointIndex]["points"] = Label.Text;
                    }

                    // AcceptChanges marks every row as unchanged after the point columns are
                    // filled.
                    dtCvCurve.AcceptChanges();

                    pointStr = null;
                    dTravelVal = null;
                    dCVVal = null;
                    dCV = 0;
                    taget = 0;
                }
            }
            catch (Exception ex)
            {
                frmMsgBox.Show(ex.Message + " frmSpecSheet : UpdateCvCurveDataTable ", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        /// <summary>
        /// This function gets travelValue and Iportpolate based on travelvalue
        /// </summary>
        public double InterPolateCV(string sTravelVal)
        {
            // Returns the Cv for a travel percent by passing x and a bracketing pair of points to
            // the SSizing interpolator. iFlowcharID 100 uses the in-memory custom curve; any other
            // value queries TravelPercentForCv_C for sCVCurvedID. Errors show a message and return
            // 0.
            DataTable dt1 = new DataTable();
            DataTable dt2 = new DataTable();
            string sQuery = string.Empty;
            double x1 = 0;
            double y1 = 0;
            double x2 = 0;
            double y2 = 0;
            double x = 0;
            double Cv = 0;
            try
            {
                x = Convert.ToDouble(sTravelVal);

                SSizing.Sizing_GetDataFromDatabase gdDatabase;
                if (iFlowcharID == 100)//for custom
                {
                    dtGraph = dtCustomCvAndTravel;
                    // Expects dtCustomCvAndTravel to have at least 11 rows in ascending Travel
                    // order. Example: rows with travel 10 and 20 and Cv 5 and 12 bracket x = 15 as
                    // (10, 5) to (20, 12), and the loop stops at the first matching pair.
                    for (int integer = 0; integer < 11; integer++)
                    {
                        // Below the first travel, the bracket runs from (0, 0) to the first travel
                        // with a fixed Cv of 10, not that row's Cv. There is no break here, but
                        // later pairs do not match a value below the first travel.
                        if ((integer == 0) && (x < Convert.ToDouble(dtGraph.Rows[integer]["Travel"].ToString())))
                        {
                            x1 = 0;
                            x2 = Convert.ToDouble(dtGraph.Rows[integer]["Travel"].ToString());
                            y1 = 0;
                            y2 = 10;
                        }
                        else if (integer != 10)
                        {
                            if (x >= Convert.ToDouble(dtGraph.Rows[integer]["Travel"].ToString()) && x < Convert.ToDouble(dtGraph.Rows[integer + 1]["Travel"].ToString()))
                            {
                                x1 = Convert.ToDouble(dtGraph.Rows[integer]["Travel"].ToString());
                                x2 = Convert.ToDouble(dtGraph.Rows[integer + 1]["Travel"].ToString());
                                y1 = Convert.ToDouble(dtGraph.Rows[integer]["Cv"].ToString());
                                y2 = Convert.ToDouble(dtGraph.Rows[integer + 1]["Cv"].ToString());
                                break;
                            }
                        }
                        else if (integer == 10 && x == 100)
                        {
                            x1 = 100;
                            x2 = Convert.ToDouble(dtGraph.Rows[integer]["Travel"].ToString());
                            y1 = 100;
                            y2 = 100;
                        }
                    }
                }
                else
                {
                    //for Lut
                    sQuery = " SELECT   top 1 Travel,Cv  FROM     TravelPercentForCv_C WHERE    Travel <= " + sTravelVal + " AND CvCurveID = " + sCVCurvedID + " ORDER BY SrNo DESC ";
                    // The lower query takes the highest SrNo with Travel at or below x, and the
                    // upper one takes the lowest SrNo at or above x, which relies on SrNo rising
                    // with Travel. When x equals a stored travel, both return the same point, and
                    // a missing side stays 0.
                    dt1 = clsObjectClass.objclsCommon.FillDataTable(sQuery, clmelvoLinVeriables.objclmelvoLinVariables.sInputConnString);
                    sQuery = " SELECT top 1 Travel,Cv  FROM   TravelPercentForCv_C WHERE  Travel >= " + sTravelVal + " AND CvCurveID = " + sCVCurvedID + " ORDER BY SrNo ASC ";
                    dt2 = clsObjectClass.objclsCommon.FillDataTable(sQuery, clmelvoLinVeriables.objclmelvoLinVariables.sInputConnString);

                    if ((dt1 != null) && (dt1.Rows.Count != 0))
                    {
                        x1 = Convert.ToDouble(dt1.Rows[0][0].ToString());
                        y1 = Convert.ToDouble(dt1.Rows[0][1].ToString());
                    }

                    if ((dt2 != null) && (dt2.Rows.Count != 0))
                    {
                        x2 = Convert.ToDouble(dt2.Rows[0][0].ToString());
                        y2 = Convert.ToDouble(dt2.Rows[0][1].ToString());
                    }
                }
                gdDatabase = new SSizing.Sizing_GetDataFromDatabase();

                // Interpolate both returns the result and writes it through the ref argument; Cv
                // is assigned from the return value.
                Cv = gdDatabase.Interpolate(x, x1, x2, y1, y2, ref Cv);

                gdDatabase = null;
                // In the custom branch these are still the empty tables created at the start.
                dt1.Dispose();
                dt2.Dispose();
                dt2 = null;
                dt1 = null;
            }
            catch (Exception ex)
            {
                frmMsgBox.Show(ex.Message + " PlotPoint", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            return Cv;
        }

        /// <summary>
        /// This Function Call While the sizing type is Custom
        /// </summary>
        /// <param name="iLineItem">Line Item Id</param>
        private void CustomSizingCalSheet(int iLineItem, int fluidTypeID)
        {
            // Picks the two-phase layout for two-phase fluid and the standard layout otherwise.
            // The layout path must be set before the data is bound.
            System.Data.DataTable dtSizingCalSheet = new System.Data.DataTable();
            try
            {
                if (fluidTypeID == (int)e_FluidType.TwoPhase)
                {
                    //Two Phase Flow
                    SetLocalReportPath("TwoPhaseCustomSizingCalSheet.rdlc");
                }
                else
                {
                    SetLocalReportPath("CustomSizingCalSheet.rdlc");
                }

                // The table is created, then filled for this line item by
                // UpdateSizingCalSheetDataTable.
                CreateSizingCalSheetDataTable(ref dtSizingCalSheet);

                dtSizingCalSheet.Rows.Clear();
                UpdateSizingCalSheetDataTable(ref dtSizingCalSheet, iLineItem);

                // The dataset name must match the one defined in the RDLC layout.
                AssignReportDataSourceToReport(ref rdSizingCalSheet, "SizingCalSheet_dtSizingCalSheet", ref dtSizingCalSheet);
                // The file name is built from the long time string with colons replaced, the line
                // item and the suffix _3. A time string of 10:15:30 with item 7 gives
                // 10_15_30_7_3, though the time format follows the current culture.
                CreatePDFFile(System.DateTime.Now.ToLongTimeString().Replace(":", "_") + "_" + iLineItem.ToString() + "_3");
            }
            catch (Exception ex)
            {
                frmMsgBox.Show(ex.Message + " GenerateSpecSheet", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            finally { }
        }

        #endregion ------ Cutom Functions End ------

        #region ------ PDF Merge ----------

        /// <summary>
        /// This function Add the File As Pdf
        /// </summary>
        /// <param name="files">File Name</param>
        private void Add(string[] files)
        {
            // Creates a new merge project and a new listView1, then loads one part for each path
            // ending in ".pdf", compared case-insensitively; other paths are skipped. Merge reads
            // the parts back from listView1's items, so this must run first. objProject is
            // released in the finally block, so only the list view keeps the parts. The new list
            // view is not placed on the form here.
            try
            {
                objProject = new SPLPDFMerger.Project("");

                this.listView1 = new System.Windows.Forms.ListView();

                foreach (string s in files)
                {
                    if (s.ToLower().EndsWith(".pdf"))
                    {
                        // DoEvents lets the form process pending messages while each PDF is
                        // loaded.
                        Application.DoEvents();
                        SPLPDFMerger.ProjectPart ppPart = new SPLPDFMerger.ProjectPart();
                        ppPart.Load(s);
                        Application.DoEvents();
                        objProject.Parts.Add(ppPart);
                        this.listView1.Items.Add(ppPart.ListViewItem);
                        Application.DoEvents();
                        ppPart = null;
                    }
                }
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmSpecsheet : Add() -"+ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            finally
            {
                objProject = null;
            }
        }

        /// <summary>
        /// This function merge the File
        /// </summary>
        private void Merge(Stream output)
        {
            // Writes every part listed in listView1 into output in list order and calls Finish to
            // complete the stream. Each item's Tag must be a ProjectPart; otherwise prtPrj is
            // null, and the exception is caught and shown.
            SPLPDFMerger.PdfSplitterMerger merg;
            try
            {
                Application.DoEvents();
                merg = new SPLPDFMerger.PdfSplitterMerger(output);
                Application.DoEvents();
                SPLPDFMerger.ProjectPart prtPrj;
                FileStream fs = null;
                foreach (ListViewItem item in listView1.Items)
                {
                    listView1.Focus();
                    item.Selected = true;
                    Application.DoEvents();
                    prtPrj = item.Tag as SPLPDFMerger.ProjectPart;
                    Application.DoEvents();

                    // Each source PDF is opened only while its pages are added to the output.
                    fs = File.OpenRead(prtPrj.path);
                    try
                    {
                        merg.Add(fs, prtPrj.Pages);
                    }
                    finally
                    {
                        // The file handle is released even if adding the pages throws.
                        fs.Dispose();
                    }
                    prtPrj = null;
                }
                Application.DoEvents();
                merg.Finish();
                Application.DoEvents();
            }
            catch (Exception ex)
            {
                frmMsgBox.Show(ex.Message + " Merge", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            finally
            {
                merg = null;
            }
        }
        #endregion ------ PDF Merge End ------

        /// <summary>
        /// Loads the latest revision of each line item, ordered by Rank, into gLineItem. Selection
        /// is the constant 'true', so every row starts checked, and the two unnamed blank columns
        /// give the grid spare columns. Descriptions are HTML-decoded, so "&amp;amp;" shows as
        /// "&amp;". The column layout is applied through setXArrayTdb.
        /// </summary>
        private void FillLineItemGrid()
        {
            DataTable dtTemp = new DataTable();
            string sQuery = string.Empty;
            string sColumnsList = string.Empty;
            string sColumnsWidth = string.Empty;
            string sColumnsAlign = string.Empty;

            try
            {
                sQuery = " SELECT 'true' as Selection,'','', ConfigStatus,LineItemDescription AS [Description],LineItemID,Rank  FROM LineIndex  WHERE  LineIndex.Revision = (Select Max(e.Revision) from LineIndex e where e.LineItemID = LineIndex.LineItemID) Order By Rank ;";

                dtLineItem = clsObjectClass.objclsCommon.FillDataTable(sQuery, clmelvoLinVeriables.objclmelvoLinVariables.GetProjectFilePath().ToString());

                // Rank is needed only for ordering in the query, so it is dropped before display.
                dtLineItem.Columns.Remove("Rank");

                // Copy followed by Rows.Clear gives an empty table with the same columns; the
                // decoded rows are imported into it.
                dtTemp = dtLineItem.Copy();
                dtTemp.Rows.Clear();

                foreach (DataRow dRow in dtLineItem.Rows)
                {
                    dRow["Description"] = System.Web.HttpUtility.HtmlDecode(dRow["Description"].ToString());
                    dtTemp.ImportRow(dRow);
                }
                dtTemp.AcceptChanges();

                // The grid gets its own copy, so disposing dtTemp in the finally block leaves the
                // displayed data intact.
                gLineItem.DataSource = dtTemp.Copy();
                gLineItem.Refresh();

                // AllowAddNew is set to true only when rows exist, and it is always set back to
                // false once the layout is applied.
                if (dtTemp.Rows.Count > 0)
                    gLineItem.AllowAddNew = true;

                // The three lists match by position: LineItemID, ConfigStatus and Temp get width
                // 0, and Description gets alignment 255.
                sColumnsList = "Selection ,Item Status,LineItemID,ConfigStatus, Description,Temp ";
                sColumnsWidth = "10,15,0,0,15,0";
                sColumnsAlign = "10,10,10,10,255,10";

                // Column 0 becomes a centered checkbox. Column 1 is centered, locked, and has
                // FetchStyle on, so its cell styles can be supplied per cell at draw time.
                gLineItem.Splits[0].DisplayColumns[0].Style.HorizontalAlignment = AlignHorzEnum.Center;
                gLineItem.Splits[0].DisplayColumns[1].Style.HorizontalAlignment = AlignHorzEnum.Center;
                gLineItem.Columns[0].ValueItems.Presentation = PresentationEnum.CheckBox;

                gLineItem.Splits[0].DisplayColumns[4].Locked = true;
                gLineItem.Splits[0].DisplayColumns[1].Locked = true;
                gLineItem.Splits[0].DisplayColumns[0].AllowSizing = false;
                gLineItem.Splits[0].DisplayColumns[1].AllowSizing = false;
                gLineItem.Splits[0].DisplayColumns[2].AllowSizing = false;

                gLineItem.Splits[0].DisplayColumns[1].FetchStyle = true;

                objTDB.setXArrayTdb(gLineItem, sColumnsList, sColumnsWidth, sColumnsAlign);
                gLineItem.AllowAddNew = false;
            }
            catch (Exception ex)
            {
                frmMsgBox.Show(ex.Message + "Function: FillLineItemGrid()", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            finally
            {
                // dtLineItem is a form field, and it is disposed and set to null after every fill.
                if (dtLineItem != null) dtLineItem.Dispose();
                dtLineItem = null;
                if (dtTemp != null) dtTemp.Dispose();
                dtTemp = null;
            }
        }
    }
}
