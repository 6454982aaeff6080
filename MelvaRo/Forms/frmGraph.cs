/*
 * Shows the selected valve's flow curve and operating points. On load it fills the valve detail
 * boxes, takes the curve either from the line item's ten custom points or from the stored
 * travel/Cv table for the valve's curve ID, and draws it; it then builds a one-row grid of Cv or
 * Kv per opening step and plots up to four service conditions with labels. Order matters: the
 * curve step sets sCVCurvedID, the sql field and dtGraphForCustum, which the grid builders,
 * InterPolateCV and PlotPoint read later. The IsOpeningPercent flag switches every axis, column
 * and lookup between percent (0–100) and degrees (0–90).
 */
#region Namespaces

using MelvaRo.Classes;
using C1.Win.C1Chart;
using C1.Win.C1TrueDBGrid;
using OVT.CustomControls;
using melvoLin;
using SSizing;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

#endregion Namespaces

namespace MelvaRo.Forms
{
    public partial class frmGraph : Form
    {
        #region Private Members

        public static DataTable dtGrid1Data = new DataTable();
        public static DataTable dt = new DataTable();
        /// <summary>
        /// Input database connection string, copied in the constructor; the grid builders and
        /// InterPolateCV query the curve table through it.
        /// </summary>
        private String con;
        /// <summary>
        /// Curve query text left here by GetYAxisValue. CreateGridDatatable and FillGrid rerun it
        /// to build the grid's columns and values, and skip that work while it is null or empty, as
        /// it stays on the custom-graph path.
        /// </summary>
        private String sql;
        /// <summary>
        /// Scratch query text shared by the lookup methods; each one overwrites it before use.
        /// </summary>
        private string sQuery = "";
        private String sSql = string.Empty;
        private clsGetObjectsClass objObjectClass = new clsGetObjectsClass();
        /// <summary>
        /// Curve ID as text, set from GetCvCurveId in Load and again in GetYAxisValue;
        /// InterPolateCV and the Y-axis choice in Load read it, and "0" means no curve was found.
        /// </summary>
        private string sCVCurvedID;
        /// <summary>
        /// Port angle index 1–4, chosen in GetCvCurveId from V15, V30, V60 or V90 in the rated Cv
        /// text; it keeps its previous value when the text holds none of these.
        /// </summary>
        public double dVPortAngleId = 0;
        /// <summary>
        /// Rated Cv text from the store; GetCvCurveId scans it for port and type markers, and
        /// FillGrid reads the number before its first '-'.
        /// </summary>
        private string sRatedCV = string.Empty;
        /// <summary>
        /// Port angle in degrees (15, 30, 60 or 90), set together with dVPortAngleId.
        /// </summary>
        public double degree = 0;
        /// <summary>
        /// Eleven rows of (travel, Cv percent) strings built in Load on the custom-graph path, with
        /// row 0 being (0, 0); InterPolateCV walks it to bracket an opening. It is static, so a
        /// later form instance replaces it for every instance.
        /// </summary>
        public static DataTable dtGraphForCustum;
        /// <summary>
        /// Larger of the grid's ninth and tenth value columns, read in PlotPoint for series 230 and
        /// 248 to turn a calculated Cv into a percent; it stays 0 until set.
        /// </summary>
        public double dMaxCv = 0;
        /// <summary>
        /// Static IDs copied from the store in Load on both brand branches.
        /// </summary>
        public static int iValveModelId;
        public static int iTrimTypeId;
        public static int iValveSizeID;
        public static int iFlowCharId;
        /// <summary>
        /// Data access object from clsGetObjectsClass; GetCvCurveId uses it to find the sizing data
        /// ID.
        /// </summary>
        SSizing.Sizing_GetDataFromDatabase objGetLiquidDataFromDatabase;

        #endregion Private Members

        #region Structure

        /// <summary>
        /// Names the five service-condition slots in order; PlotPoint reads the first four through
        /// the column names Max, Norm, Min and Cond4.
        /// </summary>
        private enum e_RatedCv
        {
            Max,
            Norm,
            Min,
            cond4,
            cond5
        }

        /// <summary>
        /// Same five condition slots, in the same order as e_RatedCv.
        /// </summary>
        private enum e_TotalPer
        {
            Max,
            Norm,
            Min,
            cond4,
            cond5
        }

        #endregion Structure

        #region Common

        #region Form Events

        /// <summary>
        /// Gets the connection string and the data access object before Load runs, because the
        /// later lookups need both.
        /// </summary>
        public frmGraph()
        {
            InitializeComponent();
            con = clsObjectClass.objclmelvoLinVeriables.sInputConnString;
            objGetLiquidDataFromDatabase = objObjectClass.clsGetLiquidDataFromDatabase_Instance();
        }

        /// <summary>
        /// Fills the details panel, builds the curve arrays on one of two paths, sets up both axes,
        /// then calls LoadGrid and PlotPoint in that order. An exception anywhere stops the rest of
        /// the sequence and is shown in a message box, so a failed curve read leaves the chart and
        /// grid unfilled.
        /// </summary>
        private void frmGraph_Load(object sender, EventArgs e)
        {
            try
            {
                // The brand decides which of the two overlapping detail panels is brought to the
                // front and filled; only the Elsato panel also shows the trim type.
                if (melvoLin.ValveConfigStore.Instance().BrandID == (Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.Elsato)))
                {
                    pnlElsato_Graph.BringToFront();
                    string strSQL = string.Empty;
                    iValveModelId = melvoLin.ValveConfigStore.Instance().ValveSeriesID;
                    iTrimTypeId = melvoLin.ValveConfigStore.Instance().TrimTypeID;
                    iValveSizeID = melvoLin.ValveConfigStore.Instance().ValveSize;
                    iFlowCharId = melvoLin.ValveConfigStore.Instance().FlowCharacteristicID;
                    txtValveseries.Text = GetValveModel(iValveModelId);
                    // Sets sCVCurvedID here so the Y-axis test below can check it even on the
                    // custom-graph path, where GetYAxisValue is not called.
                    sCVCurvedID = GetCvCurveId(iValveModelId);
                    // An ID of 100 selects the stored custom text instead of a lookup; the same
                    // rule applies to rated Cv and flow characteristic below.
                    if (melvoLin.ValveConfigStore.Instance().TrimTypeID == 100)
                    {
                        txtTirmType.Text = melvoLin.ValveConfigStore.Instance().CustomTrimType;
                    }
                    else
                    {
                        txtTirmType.Text = GetTrimChar(iTrimTypeId);
                    }
                    txtValveSize.Text = GetValveSize(iValveSizeID);
                    if (melvoLin.ValveConfigStore.Instance().RatedCVID == 100)
                    {
                        txtRatedCV.Text = melvoLin.ValveConfigStore.Instance().CustomRatedCV;
                    }
                    else
                    {
                        txtRatedCV.Text = melvoLin.ValveConfigStore.Instance().RatedCV;
                    }
                    if (melvoLin.ValveConfigStore.Instance().FlowCharacteristicID == 100)
                    {
                        txtFlowChar.Text = melvoLin.ValveConfigStore.Instance().CustomFlowCharacteristic;
                    }
                    else
                    {
                        txtFlowChar.Text = GetFlowChar(iFlowCharId);
                    }
                }
                else
                {
                    pnlCalrivan_Graph.BringToFront();
                    string strSQL = string.Empty;
                    iValveModelId = melvoLin.ValveConfigStore.Instance().ValveSeriesID;
                    iTrimTypeId = melvoLin.ValveConfigStore.Instance().TrimTypeID;
                    iValveSizeID = melvoLin.ValveConfigStore.Instance().ValveSize;
                    iFlowCharId = melvoLin.ValveConfigStore.Instance().FlowCharacteristicID;
                    txtCalrivanGValveSeries.Text = GetValveModel(iValveModelId);
                    if (melvoLin.ValveConfigStore.Instance().FlowCharacteristicID == 100)
                    {
                        txtCalrivanGFlowChar.Text = melvoLin.ValveConfigStore.Instance().CustomFlowCharacteristic;
                    }
                    else
                    {
                        txtCalrivanGFlowChar.Text = GetFlowChar(iFlowCharId);
                    }
                    txtCalrivanGValveSize.Text = GetValveSize(iValveSizeID);
                    if (melvoLin.ValveConfigStore.Instance().RatedCVID == 100)
                    {
                        txtCalrivanGRatedCv.Text = melvoLin.ValveConfigStore.Instance().CustomRatedCV;
                    }
                    else
                    {
                        txtCalrivanGRatedCv.Text = melvoLin.ValveConfigStore.Instance().RatedCV;
                    }
                    // A non-empty custom rated Cv overrides the value chosen just above, whatever
                    // RatedCVID holds.
                    if (!string.IsNullOrEmpty(melvoLin.ValveConfigStore.Instance().CustomRatedCV))
                    {
                        txtCalrivanGRatedCv.Text = melvoLin.ValveConfigStore.Instance().CustomRatedCV;
                    }
                }
                double[] TravelvalArr;
                double[] cvValueArr;
                DataTable dtCVvalue = new DataTable();
                dtGraphForCustum = new DataTable();
                // Custom path: a custom trim type or flow characteristic takes the curve from the
                // line item's ten stored points instead of the curve table. FillGrid,
                // CreateGridDatatable and InterPolateCV make the same test from the store, so
                // these IDs must agree with it.
                if (iTrimTypeId == 100 || iFlowCharId == 100)
                {
                    // Selects the ten points of the current line item; the loops below index the
                    // columns by position in the order G_10PERC to G_100PERC.
                    sSql = "Select G_10PERC,G_20PERC,G_30PERC,G_40PERC,G_50PERC,G_60PERC,G_70PERC,G_80PERC,G_90PERC,G_100PERC from Graph_L WHERE LineItemID=" + melvoLin.ValveConfigStore.Instance().CurrentLineItem.ToString();
                    dtCVvalue = clsObjectClass.objclsCommon.FillDataTable(sSql, clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString);


                    // Works on a copy of the query result, so the row removal and additions below
                    // change only this table.
                    dtCVvalue = dtCVvalue.Copy();

                    // For these five size IDs the first returned row is dropped; if it was the
                    // only row, the fallback below takes over.
                    if (iValveSizeID == 145 || iValveSizeID == 146 || iValveSizeID == 147 || iValveSizeID == 148 || iValveSizeID == 149)
                    {
                        if (dtCVvalue.Rows.Count > 0)
                            dtCVvalue.Rows.RemoveAt(0);
                    }

                    // With no row left, one row is built from the store's dtCustomGraph, which
                    // must carry the same ten column names.
                    if (dtCVvalue.Rows.Count <= 0 && melvoLin.ValveConfigStore.Instance().dtCustomGraph != null && melvoLin.ValveConfigStore.Instance().dtCustomGraph.Rows.Count > 0
                        && melvoLin.ValveConfigStore.Instance().dtCustomGraph.Columns.Count > 0)
                    {
                        DataRow rowA = dtCVvalue.NewRow();
                        dtCVvalue.Rows.Add(rowA);
                        dtCVvalue.Rows[0]["G_10PERC"] = Convert.ToDouble(melvoLin.ValveConfigStore.Instance().dtCustomGraph.Rows[0]["G_10PERC"]);
                        dtCVvalue.Rows[0]["G_20PERC"] = Convert.ToDouble(melvoLin.ValveConfigStore.Instance().dtCustomGraph.Rows[0]["G_20PERC"]);
                        dtCVvalue.Rows[0]["G_30PERC"] = Convert.ToDouble(melvoLin.ValveConfigStore.Instance().dtCustomGraph.Rows[0]["G_30PERC"]);
                        dtCVvalue.Rows[0]["G_40PERC"] = Convert.ToDouble(melvoLin.ValveConfigStore.Instance().dtCustomGraph.Rows[0]["G_40PERC"]);
                        dtCVvalue.Rows[0]["G_50PERC"] = Convert.ToDouble(melvoLin.ValveConfigStore.Instance().dtCustomGraph.Rows[0]["G_50PERC"]);
                        dtCVvalue.Rows[0]["G_60PERC"] = Convert.ToDouble(melvoLin.ValveConfigStore.Instance().dtCustomGraph.Rows[0]["G_60PERC"]);
                        dtCVvalue.Rows[0]["G_70PERC"] = Convert.ToDouble(melvoLin.ValveConfigStore.Instance().dtCustomGraph.Rows[0]["G_70PERC"]);
                        dtCVvalue.Rows[0]["G_80PERC"] = Convert.ToDouble(melvoLin.ValveConfigStore.Instance().dtCustomGraph.Rows[0]["G_80PERC"]);
                        dtCVvalue.Rows[0]["G_90PERC"] = Convert.ToDouble(melvoLin.ValveConfigStore.Instance().dtCustomGraph.Rows[0]["G_90PERC"]);
                        dtCVvalue.Rows[0]["G_100PERC"] = Convert.ToDouble(melvoLin.ValveConfigStore.Instance().dtCustomGraph.Rows[0]["G_100PERC"]);
                    }

                    // The arrays have one more slot than there are columns so that index 0 can
                    // hold the origin (0, 0).
                    TravelvalArr = new double[dtCVvalue.Columns.Count + 1];
                    cvValueArr = new double[dtCVvalue.Columns.Count + 1];
                    cvValueArr[0] = Convert.ToDouble("0");
                    TravelvalArr[0] = Convert.ToDouble("0");

                    // Each point becomes a percent of the larger of the ninth and tenth values,
                    // rounded to two places. Example: values 4, 8, …, 36, 40 give a divisor of 40,
                    // so the first point 4 becomes 10 and the last becomes 100. An empty table
                    // throws here and the outer catch shows the message.
                    for (int l = 1; l <= dtCVvalue.Columns.Count; l++)
                    {
                        cvValueArr[l] = Math.Round(Convert.ToDouble(dtCVvalue.Rows[0][l - 1] == DBNull.Value ? "0" : dtCVvalue.Rows[0][l - 1].ToString()) * 100 / Convert.ToDouble(dtCVvalue.Rows[0][dtCVvalue.Columns.Count - 1] == DBNull.Value ? "0" : (Convert.ToDouble(dtCVvalue.Rows[0][8]) > Convert.ToDouble(dtCVvalue.Rows[0][9]) ? dtCVvalue.Rows[0][8] : dtCVvalue.Rows[0][9])), 2);
                    }
                    // X steps are fixed at 9, 18, …, 90 degrees when openings are in degrees, or
                    // 10, 20, …, 100 percent otherwise; only row 0 of the service condition table
                    // decides which.
                    for (int l = 1; l <= 10; l++)
                    {
                        if (!(bool)clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["IsOpeningPercent"])
                        {
                            TravelvalArr[l] = l * 9;
                        }
                        else
                        {
                            TravelvalArr[l] = l * 10;
                        }
                    }

                    // Builds dtGraphForCustum with the string columns Travel% and Cv %;
                    // InterPolateCV later parses them back to doubles.
                    DataColumn newcol = new DataColumn();
                    newcol.DataType = System.Type.GetType("System.String");
                    newcol.ColumnName = "Travel%";
                    dtGraphForCustum.Columns.Add(newcol);
                    newcol.Dispose();
                    newcol = null;
                    newcol = new DataColumn();
                    newcol.DataType = System.Type.GetType("System.String");
                    newcol.ColumnName = "Cv %";
                    dtGraphForCustum.Columns.Add(newcol);
                    newcol.Dispose();
                    newcol = null;

                    // Eleven rows, index 0 the origin; InterPolateCV relies on exactly this count.
                    for (int l = 0; l <= 10; l++)
                    {
                        DataRow r = dtGraphForCustum.NewRow();
                        r[0] = TravelvalArr[l];
                        r[1] = cvValueArr[l];
                        dtGraphForCustum.Rows.Add(r);
                    }
                }
                else
                {
                    // Table path: GetYAxisValue also sets sCVCurvedID and the sql field the grid
                    // uses. Its rows are plotted as stored, so the table's first row is the
                    // curve's start point.
                    dtCVvalue = GetYAxisValue(iValveModelId);

                    TravelvalArr = new double[dtCVvalue.Rows.Count];
                    cvValueArr = new double[dtCVvalue.Rows.Count];

                    for (int i = 0; i <= dtCVvalue.Rows.Count - 1; i++)
                    {
                        if (!(bool)clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["IsOpeningPercent"])
                        {
                            // Travel in the table is percent, and times 0.9 it lands on the 0–90
                            // degree scale, so 50 % becomes 45. The Cv column is plotted unchanged
                            // in both modes.
                            TravelvalArr[i] = Convert.ToDouble(dtCVvalue.Rows[i]["Travel"]) * 0.9;
                            cvValueArr[i] = Convert.ToDouble(dtCVvalue.Rows[i]["Cv"]);
                        }
                        else
                        {
                            TravelvalArr[i] = Convert.ToDouble(dtCVvalue.Rows[i]["Travel"]);
                            cvValueArr[i] = Convert.ToDouble(dtCVvalue.Rows[i]["Cv"]);
                        }
                    }
                }

                // Clearing first leaves the curve as series 0; PlotPoint adds the points as a
                // second series.
                c1Chart1.ChartGroups[0].ChartData.SeriesList.Clear();
                ChartDataSeries series;
                series = c1Chart1.ChartGroups[0].ChartData.SeriesList.AddNewSeries();
                // X takes travel and Y the Cv values, index for index; both arrays always have the
                // same length.
                series.X.CopyDataIn(TravelvalArr);
                series.Y.CopyDataIn(cvValueArr);

                c1Chart1.ChartGroups[0].ChartType = Chart2DTypeEnum.XYPlot;

                // Solid red line without symbols, so the curve stays apart from the black box
                // markers PlotPoint adds.
                series.LineStyle.Color = System.Drawing.Color.Red;
                series.LineStyle.Pattern = LinePatternEnum.Solid;
                series.LineStyle.Thickness = 2;
                series.SymbolStyle.Shape = SymbolShapeEnum.None;

                System.Drawing.Font newFont = new System.Drawing.Font("Arial", 10, System.Drawing.FontStyle.Bold);

                // Bold Arial for both axis captions; the same font object is reused for the Y axis
                // below.
                c1Chart1.ChartArea.Style.ForeColor = System.Drawing.Color.DarkGray;
                c1Chart1.ChartArea.AxisX.Font = newFont;
                if (!(bool)clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["IsOpeningPercent"])
                {
                    c1Chart1.ChartArea.AxisX.Text = "Travel Degree Opening";
                }
                else
                {
                    c1Chart1.ChartArea.AxisX.Text = "Travel %";
                }
                c1Chart1.ChartArea.AxisX.GridMajor.Visible = true;
                c1Chart1.ChartArea.AxisX.GridMajor.Color = System.Drawing.Color.LightGray;
                // Degree mode spans 0–90 with a mark every 9 and percent mode spans 0–100 with a
                // mark every 10, so either scale has ten divisions that match the curve steps.
                if (!(bool)clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["IsOpeningPercent"])
                {
                    c1Chart1.ChartArea.AxisX.Min = 0; c1Chart1.ChartArea.AxisX.Max = 90;
                    c1Chart1.ChartArea.AxisX.GridMajor.Spacing = 9;
                    c1Chart1.ChartArea.AxisX.UnitMajor = 9;
                }
                else
                {
                    c1Chart1.ChartArea.AxisX.Min = 0; c1Chart1.ChartArea.AxisX.Max = 100;
                    c1Chart1.ChartArea.AxisX.GridMajor.Spacing = 10;
                    c1Chart1.ChartArea.AxisX.UnitMajor = 10;
                }

                c1Chart1.ChartArea.AxisY.Font = newFont;
                string s = MelvaRo.Classes.clsObjectClass.objfrmSizingSelection.lblRatedCV.Text;
                // Axis wording follows the rated Cv caption on the sizing form: "Rated Cv" gives
                // Cv and "Kvs" gives Kv. Any other caption leaves the Y-axis title as designed.
                if (MelvaRo.Classes.clsObjectClass.objfrmSizingSelection.lblRatedCV.Text == "Rated Cv")
                {
                    c1Chart1.ChartArea.AxisY.Text = "Cv %";
                }
                else if (MelvaRo.Classes.clsObjectClass.objfrmSizingSelection.lblRatedCV.Text == "Kvs")
                {
                    c1Chart1.ChartArea.AxisY.Text = "Kv %";
                }

                // PlotPoint replaces this caption with one that names the opening unit whenever
                // sizing results exist.
                if (MelvaRo.Classes.clsObjectClass.objfrmSizingSelection.lblRatedCV.Text == "Rated Cv")
                {
                    lblGraphPoint.Text = "Service Condition Name(Degree Opening, Calculated Cv)*";
                }
                else
                {
                    lblGraphPoint.Text = "Service Condition Name(Degree Opening, Calculated Kv)*";
                }

                // Light grey major grid lines on Y as well as X.
                c1Chart1.ChartArea.AxisY.GridMajor.Visible = true;
                c1Chart1.ChartArea.AxisY.GridMajor.Color = System.Drawing.Color.LightGray;

                // The Y axis ends at the curve's largest value. Series 230 and 248 use a fixed
                // step of 10; other series use a tenth of the maximum, so a peak of 80 gives marks
                // every 8.
                if (!(bool)clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["IsOpeningPercent"])
                {
                    if (melvoLin.ValveConfigStore.Instance().ValveSeriesID == 230 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 248)
                    {

                        c1Chart1.ChartArea.AxisY.Min = 0;
                        c1Chart1.ChartArea.AxisY.Max = cvValueArr.Max();
                        c1Chart1.ChartArea.AxisY.GridMajor.Spacing = 10;
                        c1Chart1.ChartArea.AxisY.UnitMajor = 10;
                    }
                    else
                    {
                        c1Chart1.ChartArea.AxisY.Min = 0;
                        c1Chart1.ChartArea.AxisY.Max = cvValueArr.Max();
                        c1Chart1.ChartArea.AxisY.GridMajor.Spacing = cvValueArr.Max() / 10;
                        c1Chart1.ChartArea.AxisY.UnitMajor = cvValueArr.Max() / 10;
                    }
                }
                else
                {
                    if (melvoLin.ValveConfigStore.Instance().ValveSeriesID == 230 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 248)
                    {
                        c1Chart1.ChartArea.AxisY.Min = 0;
                        c1Chart1.ChartArea.AxisY.Max = cvValueArr.Max();
                        c1Chart1.ChartArea.AxisY.GridMajor.Spacing = 10;
                        c1Chart1.ChartArea.AxisY.UnitMajor = 10;
                    }
                    else
                    {

                        // In percent mode, curve ID "331" gets a fixed 0–100 axis whatever the
                        // data's peak.
                        if (sCVCurvedID == "331")
                        {
                            c1Chart1.ChartArea.AxisY.Min = 0;
                            c1Chart1.ChartArea.AxisY.Max = 100;
                            c1Chart1.ChartArea.AxisY.GridMajor.Spacing = 10;
                            c1Chart1.ChartArea.AxisY.UnitMajor = 10;
                        }
                        else
                        {
                            c1Chart1.ChartArea.AxisY.Min = 0;
                            c1Chart1.ChartArea.AxisY.Max = cvValueArr.Max();
                            c1Chart1.ChartArea.AxisY.GridMajor.Spacing = cvValueArr.Max() / 10;
                            c1Chart1.ChartArea.AxisY.UnitMajor = cvValueArr.Max() / 10;
                        }
                    }
                }

                c1Chart1.ChartArea.PlotArea.BackColor = System.Drawing.Color.White;

                // The grid must be built before PlotPoint, which reads the grid's data source for
                // series 230 and 248.
                LoadGrid();

                // The local arrays and the table are cleared and dropped before the forced
                // collection; the chart was already given their values.
                Array.Clear(TravelvalArr, 0, TravelvalArr.Length);
                Array.Clear(cvValueArr, 0, cvValueArr.Length);
                TravelvalArr = null;
                cvValueArr = null;
                dtCVvalue.Dispose();
                dtCVvalue = null;
                GC.Collect();

                // Runs last because it needs dtGraphForCustum, sCVCurvedID and the bound grid set
                // up above.
                PlotPoint();

            }
            catch (Exception ex)
            {
                frmMsgBox.Show("FrmGraph: frmGraph_Load " + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Exclamation);
            }
        }

        /// <summary>
        /// Builds the grid's columns, binds and styles them, then adds the value row; the table is
        /// bound before FillGrid adds its row to it.
        /// </summary>
        private void LoadGrid()
        {
            DataTable dtGridTable = new DataTable();

            try
            {
                dtGridTable = CreateGridDatatable();
                CreatDataGrid(dtGridTable, c1GrdCurv);
                FillGrid(dtGridTable);
            }
            catch (Exception e)
            {
                frmMsgBox.Show("FrmGraph: LoadGrid " + e.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Exclamation);
            }
        }

        /// <summary>
        /// Adds one row to the bound table: a Cv or Kv caption followed by one value per grid
        /// column. The custom path copies the ten stored points as they are, and the table path
        /// scales each curve percent by the rated Cv. An error is shown in a message box and leaves
        /// the grid without a row.
        /// </summary>
        private void FillGrid(DataTable dGridTable)
        {
            // This local hides the static dt field.
            DataTable dt = new DataTable();
            DataRow newRow;
            int i = 1;

            try
            {
                // Same custom test as Load, read straight from the store.
                if (melvoLin.ValveConfigStore.Instance().TrimTypeID == 100 || melvoLin.ValveConfigStore.Instance().FlowCharacteristicID == 100)
                {
                    // Repeats Load's query, size-ID row drop and dtCustomGraph fallback so the
                    // grid shows the same ten points as the curve; here they stay raw values, not
                    // percents.
                    sSql = "Select G_10PERC,G_20PERC,G_30PERC,G_40PERC,G_50PERC,G_60PERC,G_70PERC,G_80PERC,G_90PERC,G_100PERC from Graph_L WHERE LineItemID=" + melvoLin.ValveConfigStore.Instance().CurrentLineItem.ToString();
                    dt = clsObjectClass.objclsCommon.FillDataTable(sSql, clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString);



                    if (iValveSizeID == 145 || iValveSizeID == 146 || iValveSizeID == 147 || iValveSizeID == 148 || iValveSizeID == 149)
                    {
                        if (dt.Rows.Count > 0)
                            dt.Rows.RemoveAt(0);
                    }

                    if (dt.Rows.Count <= 0 && melvoLin.ValveConfigStore.Instance().dtCustomGraph != null && melvoLin.ValveConfigStore.Instance().dtCustomGraph.Rows.Count > 0
                        && melvoLin.ValveConfigStore.Instance().dtCustomGraph.Columns.Count > 0)
                    {
                        DataRow rowA = dt.NewRow();
                        dt.Rows.Add(rowA);
                        dt.Rows[0]["G_10PERC"] = Convert.ToDouble(melvoLin.ValveConfigStore.Instance().dtCustomGraph.Rows[0]["G_10PERC"]);
                        dt.Rows[0]["G_20PERC"] = Convert.ToDouble(melvoLin.ValveConfigStore.Instance().dtCustomGraph.Rows[0]["G_20PERC"]);
                        dt.Rows[0]["G_30PERC"] = Convert.ToDouble(melvoLin.ValveConfigStore.Instance().dtCustomGraph.Rows[0]["G_30PERC"]);
                        dt.Rows[0]["G_40PERC"] = Convert.ToDouble(melvoLin.ValveConfigStore.Instance().dtCustomGraph.Rows[0]["G_40PERC"]);
                        dt.Rows[0]["G_50PERC"] = Convert.ToDouble(melvoLin.ValveConfigStore.Instance().dtCustomGraph.Rows[0]["G_50PERC"]);
                        dt.Rows[0]["G_60PERC"] = Convert.ToDouble(melvoLin.ValveConfigStore.Instance().dtCustomGraph.Rows[0]["G_60PERC"]);
                        dt.Rows[0]["G_70PERC"] = Convert.ToDouble(melvoLin.ValveConfigStore.Instance().dtCustomGraph.Rows[0]["G_70PERC"]);
                        dt.Rows[0]["G_80PERC"] = Convert.ToDouble(melvoLin.ValveConfigStore.Instance().dtCustomGraph.Rows[0]["G_80PERC"]);
                        dt.Rows[0]["G_90PERC"] = Convert.ToDouble(melvoLin.ValveConfigStore.Instance().dtCustomGraph.Rows[0]["G_90PERC"]);
                        dt.Rows[0]["G_100PERC"] = Convert.ToDouble(melvoLin.ValveConfigStore.Instance().dtCustomGraph.Rows[0]["G_100PERC"]);
                    }
                    // Column k of the query lands in grid column k+1, after the caption in column
                    // 0.
                    i = 1;
                    newRow = dGridTable.NewRow();
                    newRow[0] = "Cv";
                    for (int k = 0; k < dt.Columns.Count; k++)
                    {
                        newRow[i] = dt.Rows[0][k];
                        i++;
                    }
                    dGridTable.Rows.Add(newRow);
                }
                else
                {
                    // Reuses the curve query stored by GetYAxisValue; without it no row is added.
                    if (!string.IsNullOrEmpty(sql))
                    {
                        dt = clsObjectClass.objclsCommon.FillDataTable(sql, con);
                        i = 1;
                        newRow = dGridTable.NewRow();
                        // Read again from the store here rather than relying on GetCvCurveId
                        // having set it.
                        sRatedCV = melvoLin.ValveConfigStore.Instance().RatedCV;
                        // Only the text before the first '-' is read as the rated Cv, and an empty
                        // part counts as 0; for example "120-Std" gives 120.
                        string[] splitrate = sRatedCV.Split('-');
                        double dMaxCVper = Convert.ToDouble(splitrate[0] == string.Empty ? "0" : splitrate[0]);
                        if (MelvaRo.Classes.clsObjectClass.objfrmSizingSelection.lblRatedCV.Text == "Rated Cv")
                        {
                            newRow[0] = "Cv ";
                        }
                        else if (MelvaRo.Classes.clsObjectClass.objfrmSizingSelection.lblRatedCV.Text == "Kvs")
                        {
                            newRow[0] = "Kv ";
                        }
                        // Row 0 of the curve table has no grid column, just as in
                        // CreateGridDatatable, so i and the loop both start at 1 and row i fills
                        // column i. Example: a curve value of 50 with rated Cv 120 gives 60.
                        if (MelvaRo.Classes.clsObjectClass.objfrmSizingSelection.lblRatedCV.Text == "Rated Cv")
                        {
                            for (int l = 1; l < dt.Rows.Count; l++)
                            {
                                newRow[i] = Math.Round(Convert.ToDouble(dt.Rows[i]["Cv"]) * dMaxCVper / 100, 2);
                                i = i + 1;
                            }
                        }
                        else if (MelvaRo.Classes.clsObjectClass.objfrmSizingSelection.lblRatedCV.Text == "Kvs")
                        {
                            // A Kv value is the rounded Cv value times 0.865, rounded again, so 60
                            // becomes 51.9.
                            for (int l = 1; l < dt.Rows.Count; l++)
                            {
                                double dRoundedCv = Math.Round(Convert.ToDouble(dt.Rows[i]["Cv"]) * dMaxCVper / 100, 2);
                                newRow[i] = Math.Round(dRoundedCv * 0.865, 2);
                                i = i + 1;
                            }
                        }

                        // The row is added even when the caption matches neither "Rated Cv" nor
                        // "Kvs", and then it stays blank.
                        dGridTable.Rows.Add(newRow);
                    }
                }
            }
            catch (Exception e)
            {
                frmMsgBox.Show(e.Message + " frmGraph_Load : FillGrid", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            // Runs after the catch too, so the work table is always disposed.
            dt.Dispose();
            dt = null;
            newRow = null;
        }

        #endregion Form Events

        #region Sizing

        /// <summary>
        /// Returns the model name for the series ID as text, or an empty string if the lookup
        /// throws; through IIF a null name comes back as 0.
        /// </summary>
        private string GetValveModel(int iValMod)
        {
            sQuery = "";
            String sValveSeries = "";
            try
            {
                sQuery = "SELECT IIF(ISNULL(ValveModel),0,ValveModel)  FROM ValveModel_Ref WHERE ValveModelID = " + iValMod.ToString();
                sValveSeries = clsObjectClass.objclsCommon.GetQueryValue(sQuery, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sInputConnString).ToString();
            }
            catch (Exception e)
            {
                frmMsgBox.Show(e.Message + " frmGraph_Load : GetValveSize", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            return sValveSeries;
        }

        /// <summary>
        /// Same pattern for the size name, looked up by size ID.
        /// </summary>
        private string GetValveSize(int iValSize)
        {
            sQuery = "";
            string sValveSize = "";
            try
            {
                sQuery = "SELECT IIF(ISNULL(ValveSize),0,ValveSize)  FROM ValveSize_Ref WHERE ValveSizeID = " + iValSize.ToString();
                sValveSize = clsObjectClass.objclsCommon.GetQueryValue(sQuery, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sInputConnString).ToString();
            }
            catch (Exception e)
            {
                frmMsgBox.Show(e.Message + " frmGraph_Load : GetValveSize", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            return sValveSize;
        }

        /// <summary>
        /// Looks up the trim type name by ID; the result is empty if the query throws.
        /// </summary>
        private string GetTrimChar(int iTrimType)
        {
            string sTrimChar = "";
            try
            {
                sQuery = "SELECT TrimType  FROM TrimType_ref WHERE TrimTypeId = " + iTrimType.ToString();
                sTrimChar = clsObjectClass.objclsCommon.GetQueryValue(sQuery, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sInputConnString).ToString();
            }
            catch (Exception e)
            {
                frmMsgBox.Show(e.Message + " frmGraph_Load : GetValveSize", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            return sTrimChar;
        }

        /// <summary>
        /// Looks up the flow characteristic name by ID; the result is empty if the query throws.
        /// </summary>
        private string GetFlowChar(int iFlowChar)
        {
            string sFlowChar = "";
            try
            {
                sQuery = "SELECT FlowCharacteristics  FROM FlowCharacteristics_Ref WHERE FlowCharacteristicsID = " + iFlowChar.ToString();
                sFlowChar = clsObjectClass.objclsCommon.GetQueryValue(sQuery, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sInputConnString).ToString();
            }
            catch (Exception e)
            {
                frmMsgBox.Show(e.Message + " frmGraph_Load : GetValveSize", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            return sFlowChar;
        }

        /// <summary>
        /// Resolves the curve ID, stores its query in the sql field and returns the curve's Cv and
        /// Travel rows. It resets sCVCurvedID to "0" first, and for a model ID of 0 or less it
        /// returns null without setting sql.
        /// </summary>
        private DataTable GetYAxisValue(int iValModID)
        {
            DataTable dtReturn = null;
            sCVCurvedID = "0";
            try
            {
                if (iValModID > 0)
                {
                    sCVCurvedID = GetCvCurveId(iValModID);

                    // The grid builders rerun this exact text on the con connection, so it has to
                    // stay a field assignment.
                    sql = "Select Cv,Travel FROM TravelPercentForCv_C WHERE CVCurveID = " + sCVCurvedID;
                    dtReturn = clsObjectClass.objclsCommon.FillDataTable(sql, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sInputConnString);
                }
            }
            catch (Exception e)
            {
                frmMsgBox.Show(e.Message + " frmGraph_Load : GetYAxisValue", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            return dtReturn;
        }

        /// <summary>
        /// Maps the current valve settings to a sizing data ID and returns that entry's cvcurveid
        /// as text. The rated Cv text picks ratedCvID: V15, V30, V60 or V90 gives 1 and also sets
        /// degree and dVPortAngleId, "Slotted" gives 3, and "Std" or anything unmatched gives 2.
        /// Returns "0" when no link row exists or anything throws.
        /// </summary>
        public string GetCvCurveId(int iValModID)
        {
            double cvCurveID = 0;
            try
            {
                double valveModelID = 0;
                double trimTypeID = 0;
                double ratedCvID = 0;
                double opSeriesID = 0;
                double dValveSizeID = 0;
                double portTypeID = 0;
                double flowDirectionID = 0;
                sRatedCV = melvoLin.ValveConfigStore.Instance().RatedCV;
                portTypeID = melvoLin.ValveConfigStore.Instance().PortTypeID;
                dValveSizeID = melvoLin.ValveConfigStore.Instance().ValveSize;
                trimTypeID = melvoLin.ValveConfigStore.Instance().TrimTypeID;
                // This local is always passed as -1; the store's FlowDirectionID goes in
                // separately as the last argument.
                flowDirectionID = -1;
                if (sRatedCV.Contains("V90") || sRatedCV.Contains("V60") || sRatedCV.Contains("V30") || sRatedCV.Contains("V15"))
                {
                    // V15 is tested first, so text holding more than one marker takes the smallest
                    // angle.
                    if (sRatedCV.Contains("V15"))
                    {
                        degree = 15;
                        dVPortAngleId = 1;
                    }
                    else if (sRatedCV.Contains("V30"))
                    {
                        degree = 30;
                        dVPortAngleId = 2;
                    }
                    else if (sRatedCV.Contains("V60"))
                    {
                        degree = 60;
                        dVPortAngleId = 3;
                    }
                    else if (sRatedCV.Contains("V90"))
                    {
                        degree = 90;
                        dVPortAngleId = 4;
                    }
                    // All four angle markers share ratedCvID 1; the angle itself travels in
                    // dVPortAngleId.
                    ratedCvID = 1;
                }
                else if (sRatedCV.Contains("Std"))
                    ratedCvID = 2;
                else if (sRatedCV.Contains("Slotted"))
                    ratedCvID = 3;
                else
                    ratedCvID = 2;

                valveModelID = Convert.ToDouble(iValModID);
                // Besides the IDs above, the call takes the slot width from the sizing form and
                // the rating, seat type and flow direction IDs from the store.
                opSeriesID = objGetLiquidDataFromDatabase.GetSizingDataCodeID_FromDatabase(valveModelID, trimTypeID, dValveSizeID, ratedCvID, dVPortAngleId, portTypeID, flowDirectionID, MelvaRo.Classes.clsObjectClass.objfrmSizingSelection.SlotWidthID, (double)melvoLin.ValveConfigStore.Instance().RatingID, (double)melvoLin.ValveConfigStore.Instance().SeatTypeID, (double)melvoLin.ValveConfigStore.Instance().FlowDirectionID);

                sQuery = "";
                sQuery = " SELECT cvcurveid  FROM sizingdatalinks_c  WHERE sizingdata_id = " + opSeriesID.ToString();
                // The scalar is fetched twice, once to test for null and once to convert it.
                if (clsObjectClass.objclsCommon.GetQueryValue(sQuery, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sInputConnString) != null)
                    cvCurveID = Convert.ToDouble(clsObjectClass.objclsCommon.GetQueryValue(sQuery, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sInputConnString));
            }
            catch (Exception e)
            {
                frmMsgBox.Show(e.Message + " frmGraph_Load : GetCvCurveId", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            // Whole-number IDs print without decimals, so 331.0 returns "331", which Load compares
            // as text.
            return (cvCurveID.ToString());
        }

        #endregion Sizing

        #region C1Grid

        /// <summary>
        /// Binds the table to the grid and sizes every column: the caption column is 80 wide and
        /// the value columns 69, all locked, fixed width and grey, so the grid is read-only.
        /// </summary>
        private void CreatDataGrid(DataTable dtLItem, C1.Win.C1TrueDBGrid.C1TrueDBGrid grd)
        {
            try
            {
                // Binding first creates the display columns that the styling below addresses by
                // index.
                grd.DataSource = dtLItem;

                #region SetDisplyColumns

                grd.Splits[0].DisplayColumns[0].Width = 80;
                grd.Splits[0].DisplayColumns[0].Height = 40;
                grd.Splits[0].DisplayColumns[0].Style.HorizontalAlignment = AlignHorzEnum.Center;
                grd.Splits[0].DisplayColumns[0].HeadingStyle.HorizontalAlignment = AlignHorzEnum.Center;
                grd.Splits[0].DisplayColumns[0].AllowSizing = false;
                grd.Splits[0].DisplayColumns[0].Locked = true;
                grd.Splits[0].DisplayColumns[0].Style.BackColor = System.Drawing.Color.Gainsboro;
                grd.Columns[0].ValueItems.Presentation = PresentationEnum.Normal;

                // Index 0 is the caption column styled above; the rest are value columns.
                for (int i = 1; i < dtLItem.Columns.Count; i++)
                {
                    grd.Splits[0].DisplayColumns[i].Width = 69;
                    grd.Splits[0].DisplayColumns[i].Height = 40;
                    grd.Splits[0].DisplayColumns[i].Style.HorizontalAlignment = AlignHorzEnum.Center;
                    grd.Splits[0].DisplayColumns[i].HeadingStyle.HorizontalAlignment = AlignHorzEnum.Center;
                    grd.Splits[0].DisplayColumns[i].AllowSizing = false;
                    grd.Splits[0].DisplayColumns[i].Locked = true;
                    grd.Splits[0].DisplayColumns[i].Style.BackColor = System.Drawing.Color.Gainsboro;
                }

                grd.Splits[0].DisplayColumns[0].Style.HorizontalAlignment = AlignHorzEnum.Center;

                #endregion SetDisplyColumns
            }
            catch (Exception e)
            {
                frmMsgBox.Show(e.Message + " frmGraph_Load : CreatDataGrid", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        /// <summary>
        /// Builds the empty grid table: a caption column named for the opening mode, then one
        /// string column per step, named after that step's opening. Example: a travel of 50 gives a
        /// column "50" in percent mode or "45" in degree mode.
        /// </summary>
        private DataTable CreateGridDatatable()
        {
            DataTable dt = new DataTable();
            DataColumn newcol;
            DataTable dTravel = new DataTable();
            try
            {
                newcol = new DataColumn();
                newcol.DataType = System.Type.GetType("System.String");
                if (!(bool)clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["IsOpeningPercent"])
                {
                    newcol.ColumnName = "Travel Deg";
                }
                else
                {
                    newcol.ColumnName = "Travel %";
                }
                dt.Columns.Add(newcol);
                // Same custom test as Load and FillGrid, so the columns here match the row
                // FillGrid adds.
                if (melvoLin.ValveConfigStore.Instance().TrimTypeID == 100 || melvoLin.ValveConfigStore.Instance().FlowCharacteristicID == 100)
                {
                    // Ten columns, one per stored point, named 10 to 100 in percent mode or those
                    // values times 0.9 in degree mode.
                    for (int i = 10; i <= 100; i = i + 10)
                    {
                        newcol = new DataColumn();
                        newcol.DataType = System.Type.GetType("System.String");
                        if (!(bool)clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["IsOpeningPercent"])
                        {
                            newcol.ColumnName = (i * 0.9).ToString();
                        }
                        else
                        {
                            newcol.ColumnName = i.ToString();
                        }
                        dt.Columns.Add(newcol);
                        newcol.Dispose();
                        newcol = null;
                    }
                }
                else
                {
                    // Reruns the curve query on the con connection; rows from index 1 on become
                    // columns, matching FillGrid, which also skips row 0.
                    if (!string.IsNullOrEmpty(sql))
                    {
                        dTravel = clsObjectClass.objclsCommon.FillDataTable(sql, con);
                        for (int j = 1; j < dTravel.Rows.Count; j++)
                        {
                            newcol = new DataColumn();
                            newcol.DataType = System.Type.GetType("System.String");
                            if (!(bool)clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["IsOpeningPercent"])
                            {
                                newcol.ColumnName = Math.Round((Convert.ToDouble(dTravel.Rows[j]["Travel"].ToString())) * 0.9, 2).ToString();
                            }
                            else
                            {
                                newcol.ColumnName = Math.Round((Convert.ToDouble(dTravel.Rows[j]["Travel"].ToString())), 2).ToString();
                            }
                            dt.Columns.Add(newcol);
                            newcol.Dispose();
                            newcol = null;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                frmMsgBox.Show(e.Message + " frmGraph_Load : CreateGridDatatable", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            // Disposed after the catch so it is released even when a step fails; the returned
            // table may then hold only some of its columns.
            dTravel.Dispose();
            dTravel = null;
            return dt;
        }

        #endregion C1Grid

        #endregion Common

        #region Curv

        /// <summary>
        /// Computes one (opening, Cv percent) point for each of the first four service conditions
        /// from a copy of the sizing form's dtSizing, adds them as a box series with no line, and
        /// attaches a label to each plotted point. Row 2 of dtSizing holds each condition's opening
        /// and row 0 its calculated value.
        /// </summary>
        private void PlotPoint()
        {
            double dCVPer = 0;
            double dTravelPer = 0;
            DataTable dtResult = new DataTable();

            try
            {
                // Four slots, one each for the condition columns Max, Norm, Min and Cond4.
                double[] dTravel = new double[4];
                double[] dCV = new double[4];

                // dtSizing belongs to the sizing selection form; when it is null, the caption and
                // points are left as they are.
                if (MelvaRo.Classes.clsObjectClass.objfrmSizingSelection.dtSizing != null)
                {
                    // The caption names the opening unit and the value kind; each inner branch
                    // replaces the outer assignment.
                    if (!(bool)clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["IsOpeningPercent"])
                    {
                        lblGraphPoint.Text = "Service Condition Name(Degree Opening, Calculated Cv)*";
                        if (MelvaRo.Classes.clsObjectClass.objfrmSizingSelection.lblRatedCV.Text == "Rated Cv")
                        {
                            lblGraphPoint.Text = "Service Condition Name(Degree Opening, Calculated Cv)*";
                        }
                        else
                        {
                            lblGraphPoint.Text = "Service Condition Name(Degree Opening, Calculated Kv)*";
                        }
                    }
                    else
                    {
                        lblGraphPoint.Text = "Service Condition Name(Percentage Opening, Calculated Cv)*";
                        if (MelvaRo.Classes.clsObjectClass.objfrmSizingSelection.lblRatedCV.Text == "Rated Cv")
                        {
                            lblGraphPoint.Text = "Service Condition Name(Percentage Opening, Calculated Cv)*";
                        }
                        else
                        {
                            lblGraphPoint.Text = "Service Condition Name(Percentage Opening, Calculated Kv)*";
                        }
                    }

                    // Works on a copy so the reads below cannot change the sizing form's table.
                    dtResult = MelvaRo.Classes.clsObjectClass.objfrmSizingSelection.dtSizing.Copy();
                    // For series 230 and 248 the Cv percent comes from the calculated Cv instead
                    // of the curve, so the reference maximum is read from the grid's ninth and
                    // tenth value columns (indexes 9 and 10, after the caption).
                    if (melvoLin.ValveConfigStore.Instance().ValveSeriesID == 230 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 248)
                    {
                        DataTable dTable = (DataTable)c1GrdCurv.DataSource;
                        if (dTable != null)
                        {
                            dMaxCv = Convert.ToDouble(dTable.Rows[0][9]) > Convert.ToDouble(dTable.Rows[0][10]) ? Convert.ToDouble(dTable.Rows[0][9]) : Convert.ToDouble(dTable.Rows[0][10]);
                        }
                    }
                    // A condition is plotted only when its opening is set and not fully open,
                    // meaning not 100 in percent mode and not 90 in degree mode. Otherwise both
                    // coordinates become 101, past the end of the X axis, and the label loop skips
                    // the point.
                    if (dtResult.Rows[2]["Max"].ToString() != "" && ((bool)clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["IsOpeningPercent"] && dtResult.Rows[2]["Max"].ToString() != "100" || !(bool)clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["IsOpeningPercent"] && dtResult.Rows[2]["Max"].ToString() != "90"))
                    {
                        // An opening containing "CF" counts as 0.
                        dTravelPer = Convert.ToDouble((dtResult.Rows[2]["Max"].ToString() == "" || dtResult.Rows[2]["Max"].ToString().Contains("CF") ? "0" : dtResult.Rows[2]["Max"].ToString()));
                        // The test reduces to percent mode, a custom trim type or a custom flow
                        // characteristic; in those cases the opening already fits the curve's X
                        // scale. Otherwise degrees are divided by 0.9 first, because the table's
                        // Travel is in percent.
                        if (!(!(bool)clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["IsOpeningPercent"] && iTrimTypeId != 100) || iFlowCharId == 100)
                        {
                            if (melvoLin.ValveConfigStore.Instance().ValveSeriesID == 230 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 248)
                            {
                                // Example: a calculated Cv of 30 with dMaxCv 60 plots at 50
                                // percent.
                                dCVPer = Convert.ToDouble((dtResult.Rows[0]["Max"].ToString() == "" || dtResult.Rows[0]["Max"].ToString().Contains("CF") ? "0" : dtResult.Rows[0]["Max"].ToString())) / dMaxCv * 100;
                            }
                            else
                            {
                                dCVPer = InterPolateCV(dTravelPer.ToString());
                            }
                        }
                        else
                        {
                            // Degree opening on the stored curve: 45 becomes 50 before the lookup.
                            dCVPer = InterPolateCV((dTravelPer / 0.9).ToString());
                        }
                    }
                    else
                    {
                        dTravelPer = 101;
                        dCVPer = 101;
                    }
                    // Only Y is rounded to two places; X keeps the opening as entered.
                    dTravel[0] = dTravelPer;
                    dCV[0] = Math.Round(dCVPer, 2);

                    // Norm, Min and Cond4 repeat the Max steps, each on its own column.
                    if (dtResult.Rows[2]["Norm"].ToString() != "" && ((bool)clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["IsOpeningPercent"] && dtResult.Rows[2]["Norm"].ToString() != "100" || !(bool)clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["IsOpeningPercent"] && dtResult.Rows[2]["Norm"].ToString() != "90"))
                    {
                        dTravelPer = Convert.ToDouble((dtResult.Rows[2]["Norm"].ToString() == "" || dtResult.Rows[2]["Norm"].ToString().Contains("CF") ? "0" : dtResult.Rows[2]["Norm"].ToString()));
                        if (!(!(bool)clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["IsOpeningPercent"] && iTrimTypeId != 100) || iFlowCharId == 100)
                        {
                            if (melvoLin.ValveConfigStore.Instance().ValveSeriesID == 230 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 248)
                            {
                                dCVPer = Convert.ToDouble((dtResult.Rows[0]["Norm"].ToString() == "" || dtResult.Rows[0]["Norm"].ToString().Contains("CF") ? "0" : dtResult.Rows[0]["Norm"].ToString())) / dMaxCv *100;
                            }
                            else
                            {
                                dCVPer = InterPolateCV(dTravelPer.ToString());
                            }
                        }
                        else
                        {
                            dCVPer = InterPolateCV((dTravelPer / 0.9).ToString());
                        }
                    }
                    else
                    {
                        dTravelPer = 101;
                        dCVPer = 101;
                    }

                    dTravel[1] = dTravelPer;
                    dCV[1] = Math.Round(dCVPer, 2);

                    if (dtResult.Rows[2]["Min"].ToString() != "" && ((bool)clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["IsOpeningPercent"] && dtResult.Rows[2]["Min"].ToString() != "100" || !(bool)clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["IsOpeningPercent"] && dtResult.Rows[2]["Min"].ToString() != "90"))
                    {
                        dTravelPer = Convert.ToDouble((dtResult.Rows[2]["Min"].ToString() == "" || dtResult.Rows[2]["Min"].ToString().Contains("CF") ? "0" : dtResult.Rows[2]["Min"].ToString()));
                        if (!(!(bool)clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["IsOpeningPercent"] && iTrimTypeId != 100) || iFlowCharId == 100)
                        {
                            if (melvoLin.ValveConfigStore.Instance().ValveSeriesID == 230 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 248)
                            {
                                dCVPer = Convert.ToDouble((dtResult.Rows[0]["Min"].ToString() == "" || dtResult.Rows[0]["Min"].ToString().Contains("CF") ? "0" : dtResult.Rows[0]["Min"].ToString())) / dMaxCv * 100;
                            }
                            else
                            {
                                dCVPer = InterPolateCV(dTravelPer.ToString());
                            }
                        }
                        else
                        {
                            dCVPer = InterPolateCV((dTravelPer / 0.9).ToString());
                        }
                    }
                    else
                    {
                        dTravelPer = 101;
                        dCVPer = 101;
                    }
                    dTravel[2] = dTravelPer;
                    dCV[2] = Math.Round(dCVPer, 2);

                    if (dtResult.Rows[2]["Cond4"].ToString() != "" && ((bool)clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["IsOpeningPercent"] && dtResult.Rows[2]["Cond4"].ToString() != "100" || !(bool)clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["IsOpeningPercent"] && dtResult.Rows[2]["Cond4"].ToString() != "90"))
                    {
                        dTravelPer = Convert.ToDouble((dtResult.Rows[2]["Cond4"].ToString() == "" || dtResult.Rows[2]["Cond4"].ToString().Contains("CF") ? "0" : dtResult.Rows[2]["Cond4"].ToString()));
                        if (!(!(bool)clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["IsOpeningPercent"] && iTrimTypeId != 100) || iFlowCharId == 100)
                        {
                            if (melvoLin.ValveConfigStore.Instance().ValveSeriesID == 230 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 248)
                            {
                                dCVPer = Convert.ToDouble((dtResult.Rows[0]["Cond4"].ToString() == "" || dtResult.Rows[0]["Cond4"].ToString().Contains("CF") ? "0" : dtResult.Rows[0]["Cond4"].ToString())) / dMaxCv * 100;
                            }
                            else
                            {
                                dCVPer = InterPolateCV(dTravelPer.ToString());
                            }
                        }
                        else
                        {
                            dCVPer = InterPolateCV((dTravelPer / 0.9).ToString());
                        }
                    }
                    else
                    {
                        dTravelPer = 101;
                        dCVPer = 101;
                    }
                    dTravel[3] = dTravelPer;
                    dCV[3] = Math.Round(dCVPer, 2);

                    // The points form the chart's second series, after the curve.
                    ChartDataSeries series;
                    series = c1Chart1.ChartGroups[0].ChartData.SeriesList.AddNewSeries();

                    series.X.CopyDataIn(dTravel);
                    series.Y.CopyDataIn(dCV);

                    series.LineStyle.Color = System.Drawing.Color.Blue;
                    series.LineStyle.Pattern = LinePatternEnum.None;
                    series.LineStyle.Thickness = 1;
                    series.SymbolStyle.Shape = SymbolShapeEnum.Box;
                    series.SymbolStyle.Color = System.Drawing.Color.Black;
                    series.SymbolStyle.Size = 4;

                    // Five labels are appended; the loop below takes labels 0–3 of the collection
                    // by condition index.
                    C1.Win.C1Chart.Label lbl;
                    lbl = c1Chart1.ChartLabels.LabelsCollection.AddNewLabel();
                    lbl = c1Chart1.ChartLabels.LabelsCollection.AddNewLabel();
                    lbl = c1Chart1.ChartLabels.LabelsCollection.AddNewLabel();
                    lbl = c1Chart1.ChartLabels.LabelsCollection.AddNewLabel();
                    lbl = c1Chart1.ChartLabels.LabelsCollection.AddNewLabel();

                    #region Ofset
                    // A label is shown unless the point was set to the 101 marker in both
                    // coordinates.
                    for (int i = 0; i < 4; i++)
                    {
                        if (dTravel[i] != 101 || dCV[i] != 101)
                        {
                            C1.Win.C1Chart.Label l = c1Chart1.ChartLabels.LabelsCollection[i];
                            l.Visible = true;
                            // The label shows the condition's name, its opening and the calculated
                            // value from the sizing form's grid array; in Kv mode that value is
                            // multiplied by 0.865 and rounded to two places.
                            if (MelvaRo.Classes.clsObjectClass.objfrmSizingSelection.lblRatedCV.Text == "Rated Cv")
                            {
                                l.Text = ReturnServiceName(i + 1) + "(" + dTravel[i].ToString() + ", " + MelvaRo.Classes.clsObjectClass.objfrmSizingSelection.strarrGridvalues[i, 0] + ")";
                            }
                            else
                            {
                                l.Text = ReturnServiceName(i + 1) + "(" + dTravel[i].ToString() + ", " + Math.Round((Convert.ToDouble(MelvaRo.Classes.clsObjectClass.objfrmSizingSelection.strarrGridvalues[i, 0]) * 0.865), 2).ToString() + ")";
                            }
                            // Anchoring by data coordinates keeps each label tied to its point on
                            // the plot.
                            l.AttachMethod = AttachMethodEnum.DataCoordinate;

                            l.AttachMethodData.GroupIndex = 0;
                            l.AttachMethodData.Y = dCV[i];
                            l.AttachMethodData.X = dTravel[i];
                            // Each condition gets its own offset and compass direction in three
                            // opening bands: above 78, below 20, and in between. For example, Norm
                            // at 85 is placed 20 points to the north-west.
                            switch (i)
                            {
                                case 0:
                                    if (dTravel[i] > 78)
                                    {
                                        l.Offset = 10; l.Compass = LabelCompassEnum.NorthEast; l.Connected = true;
                                    }
                                    else if (dTravel[i] < 20)
                                    {
                                        l.Offset = 50; l.Compass = LabelCompassEnum.NorthEast;
                                    }
                                    else
                                    {
                                        l.Offset = 15; l.Compass = LabelCompassEnum.East;
                                    }
                                    break;

                                case 1:
                                    if (dTravel[i] > 78)
                                    {
                                        l.Offset = 20; l.Compass = LabelCompassEnum.NorthWest; l.Connected = true;
                                    }
                                    else if (dTravel[i] < 20)
                                    {
                                        l.Offset = 20; l.Compass = LabelCompassEnum.South;
                                    }
                                    else
                                    {
                                        l.Offset = 30; l.Compass = LabelCompassEnum.North;
                                    }
                                    break;

                                case 2:
                                    if (dTravel[i] > 78)
                                    {
                                        l.Offset = 40; l.Compass = LabelCompassEnum.NorthWest; l.Connected = true;
                                    }
                                    else if (dTravel[i] < 20)
                                    {
                                        l.Offset = 15; l.Compass = LabelCompassEnum.NorthEast;
                                    }
                                    else
                                    {
                                        l.Offset = 15; l.Compass = LabelCompassEnum.West;
                                    }
                                    break;

                                case 3:
                                    if (dTravel[i] > 78)
                                    {
                                        l.Offset = 10; l.Compass = LabelCompassEnum.SouthWest; l.Connected = true;
                                    }
                                    else if (dTravel[i] < 20)
                                    {
                                        l.Offset = 40; l.Compass = LabelCompassEnum.East;
                                    }
                                    else
                                    {
                                        l.Offset = 15; l.Compass = LabelCompassEnum.SouthEast;
                                    }
                                    break;

                                case 4:
                                    if (dTravel[i] > 78)
                                    {
                                        l.Offset = 10; l.Compass = LabelCompassEnum.SouthEast; l.Connected = true;
                                    }
                                    else if (dTravel[i] < 15)
                                    {
                                        l.Offset = 40; l.Compass = LabelCompassEnum.North;
                                    }
                                    else
                                    {
                                        l.Offset = 20; l.Compass = LabelCompassEnum.SouthWest;
                                    }
                                    break;

                                default:
                                    l.Offset = 15; l.Compass = LabelCompassEnum.Auto;
                                    break;
                            }
                            // Every shown label is joined to its point by a connector, whichever
                            // band applied.
                            l.Connected = true;
                        }
                    }
                    
                    // The default label style gives all labels a solid border, black text and a
                    // light blue background.
                    this.c1Chart1.ChartLabels.DefaultLabelStyle.Border.BorderStyle = C1.Win.C1Chart.BorderStyleEnum.Solid;
                    c1Chart1.ChartLabels.DefaultLabelStyle.ForeColor = System.Drawing.Color.Black;
                    c1Chart1.ChartLabels.DefaultLabelStyle.BackColor = System.Drawing.Color.LightBlue;

                    #endregion Ofset
                }
            }
            catch (Exception e)
            {
                frmMsgBox.Show(e.Message + "frmGraph:PlotPoint", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            dtResult.Dispose();
            dtResult = null;
        }

        /// <summary>
        /// Maps a 1-based condition number to the caption of the matching SC1 to SC5 control on the
        /// sizing form, or to "error" outside 1–5; an exception yields an empty string.
        /// </summary>
        public string ReturnServiceName(int x)
        {
            string strReturn = string.Empty;
            try
            {
                DataTable dtSC = new DataTable();
                dtSC = MelvaRo.Classes.clsObjectClass.objclsSizingSelection.PopUserPreference();

                switch (x)
                {
                    case 1:
                        strReturn = MelvaRo.Classes.clsObjectClass.objfrmSizingSelection.SC1.Text; break;

                    case 2:
                        strReturn = MelvaRo.Classes.clsObjectClass.objfrmSizingSelection.SC2.Text; break;

                    case 3:
                        strReturn = MelvaRo.Classes.clsObjectClass.objfrmSizingSelection.SC3.Text; break;

                    case 4:
                        strReturn = MelvaRo.Classes.clsObjectClass.objfrmSizingSelection.SC4.Text; break;

                    case 5:
                        strReturn = MelvaRo.Classes.clsObjectClass.objfrmSizingSelection.SC5.Text; break;

                    default:
                        strReturn = "error"; break;
                }
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("FrmGraph: ReturnServiceName " + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Exclamation);
            }
            return strReturn;
        }

        #endregion Curv

        #region Interpolation

        /// <summary>
        /// Returns the Cv percent on the current curve at a travel value given as text, by finding
        /// the two curve points around it and passing them to Interpolate. On the custom path the
        /// points come from dtGraphForCustum, otherwise from two queries on the curve table. On an
        /// exception it shows the message and returns y, which is 0 unless Interpolate already ran.
        /// </summary>
        public double InterPolateCV(string sTravelVal)
        {
            DataTable dt1 = new DataTable();
            DataTable dt2 = new DataTable();
            // This local shadows the sql field, so the query kept for the grid is not touched.
            String sql = string.Empty;
            double x1 = 0, x2 = 0, y1 = 0, y2 = 0, y = 0, x = 0;
            try
            {
                // The travel text must parse as a number; a parse error goes to the catch and
                // returns 0.
                x = Convert.ToDouble(sTravelVal);
                SSizing.Sizing_GetDataFromDatabase objclsSizingGetDataFromDatabase;
                //custom graph values
                if (melvoLin.ValveConfigStore.Instance().TrimTypeID == 100 || melvoLin.ValveConfigStore.Instance().FlowCharacteristicID == 100)
                {
                    // Scans the eleven rows for the segment where row i ≤ x < row i+1 and stops at
                    // the first match; x = 45 in percent mode uses rows 4 and 5 (40 and 50). Only
                    // x below row 0's travel of 0 takes the first branch, and x exactly 100 takes
                    // the last branch, which sets y1 and y2 to 100.
                    for (int i = 0; i < 11; i++)
                    {
                        if (i == 0 && x < Convert.ToDouble(dtGraphForCustum.Rows[i][0].ToString()))
                        {
                            x1 = 0;
                            x2 = Convert.ToDouble(dtGraphForCustum.Rows[i][0].ToString());
                            y1 = 0;
                            y2 = 10;
                        }
                        else if (i != 10)
                        {
                            if (x >= Convert.ToDouble(dtGraphForCustum.Rows[i][0].ToString()) && x < Convert.ToDouble(dtGraphForCustum.Rows[i + 1][0].ToString()))
                            {
                                x1 = Convert.ToDouble(dtGraphForCustum.Rows[i][0].ToString());
                                x2 = Convert.ToDouble(dtGraphForCustum.Rows[i + 1][0].ToString());
                                y1 = Convert.ToDouble(dtGraphForCustum.Rows[i][1].ToString());
                                y2 = Convert.ToDouble(dtGraphForCustum.Rows[i + 1][1].ToString());
                                break;
                            }
                        }
                        else if (i == 10 && x == 100)
                        {
                            x1 = 100;
                            x2 = Convert.ToDouble(dtGraphForCustum.Rows[i][0].ToString());
                            y1 = 100;
                            y2 = 100;
                        }
                    }
                }
                // for not custom  case
                else
                {
                    // Takes the nearest row at or below x by descending SrNo and the nearest at or
                    // above by ascending SrNo, which presumes travel rises with SrNo. An exact
                    // match returns the same row twice, so x1 equals x2.
                    sql = "SELECT top 1 Travel,Cv FROM TravelPercentForCv_C WHERE Travel <= " + sTravelVal + " AND CvCurveID = " + sCVCurvedID + " ORDER BY SrNo DESC ";
                    dt1 = clsObjectClass.objclsCommon.FillDataTable(sql, con);

                    sql = " SELECT top 1 Travel,Cv FROM TravelPercentForCv_C WHERE Travel >= " + sTravelVal + " AND CvCurveID = " + sCVCurvedID + " ORDER BY SrNo ASC ";
                    dt2 = clsObjectClass.objclsCommon.FillDataTable(sql, con);

                    // A side with no row leaves its bound at 0; for example, an x above the last
                    // travel leaves x2 and y2 at 0.
                    if (dt1 != null && dt1.Rows.Count != 0)
                    {
                        x1 = Convert.ToDouble(dt1.Rows[0][0].ToString());
                        y1 = Convert.ToDouble(dt1.Rows[0][1].ToString());
                    }
                    if (dt2 != null && dt2.Rows.Count != 0)
                    {
                        x2 = Convert.ToDouble(dt2.Rows[0][0].ToString());
                        y2 = Convert.ToDouble(dt2.Rows[0][1].ToString());
                    }
                }
                // Interpolate receives x with the bracketing points (x1, y1) and (x2, y2), and its
                // return value becomes the result.
                objclsSizingGetDataFromDatabase = new SSizing.Sizing_GetDataFromDatabase();
                y = objclsSizingGetDataFromDatabase.Interpolate(x, x1, x2, y1, y2, ref y);
                objclsSizingGetDataFromDatabase = null;
                dt1.Dispose();
                dt2.Dispose();
                dt2 = null;
                dt1 = null;
            }
            catch (Exception e)
            {
                frmMsgBox.Show(e.Message + "FrmGraph :PlotPoint", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            return y;
        }

        #endregion Interpolation

        #region Help Button

        /// <summary>
        /// F1 help opens topic 15 of the help file when the Help folder exists under sDBPath;
        /// otherwise it starts the same file path directly.
        /// </summary>
        private void frmGraph_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            if (System.IO.Directory.Exists(clmelvoLinVeriables.objclmelvoLinVariables.sDBPath + "\\Help"))
            {
                System.Windows.Forms.Help.ShowHelp(this, (clmelvoLinVeriables.objclmelvoLinVariables.sDBPath + "\\Help\\Calrivan_Help.chm"), System.Windows.Forms.HelpNavigator.TopicId, "15");
            }
            else
            {
                try
                {
                    System.Diagnostics.Process.Start(clmelvoLinVeriables.objclmelvoLinVariables.sDBPath + "\\Help\\Calrivan_Help.chm");
                }
                catch (Exception ex)
                {
                    frmMsgBox.Show("FrmGraph: frmGraph_HelpRequested " + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Exclamation);
                }
            }
        }

        #endregion Help Button
    }
}
