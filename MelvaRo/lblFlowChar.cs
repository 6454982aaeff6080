/*
 * Loads, edits, checks, charts and stores one custom flow curve for the current line item: a Cv
 * row and an Fl or Xt row, each with ten travel steps. On load the Cv row comes from Graph_L or
 * ValveConfigStore.dtCustomGraph. The Fl/Xt row comes from Graph_L, from dtCustomGraph, or from
 * the FL_C/XT_C lookup tables when the fluid type, size or flow direction has changed. Grid edits
 * are mirrored into dtCustomGraph. The chart plots Cv as a percentage of the larger of the last
 * two steps, and PlotPoint adds the service condition points on top. Closing the form checks both
 * rows, saves them to Graph_L and copies the rated Cv and flow characteristic back to the sizing
 * form. Much of the state is static (dt, dtGrid1Data, dtGrid2Data) and shared with MDIMain and
 * other forms, so the order of load, edit and save calls matters.
 */
#region Reference to dll's
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using C1.Win.C1Chart;
using C1.Win.C1Command;
using C1.Win.C1TrueDBGrid;
using MelvaRo.Classes;
using melvoLin;
using MelvaRo.Forms;
using SSizing;
#endregion Reference to dll's

namespace MelvaRo
{
    public partial class lblFlowChar : System.Windows.Forms.Form
    {
        #region Global declaration
        /// <summary>
        /// Static, so every instance of the form shares this one connection object; Save and its
        /// overload each open their own local connection of the same name from the project
        /// connection string instead.
        /// </summary>
        public static OleDbConnection objConn = new OleDbConnection("Provider=Microsoft.ACE.OLEDB.12.0;Data Source=C:\\Demo_For_Graph\\L_DB_for_Graph.accdb;Persist Security Info=False;");
        private enum e_RatedCv
        {
            Max, Norm, Min, cond4, cond5
        }
        private enum e_TotalPer
        {
            Max, Norm, Min, cond4, cond5
        }
        /// <summary>
        /// Static, so the value outlives a single opening of the form; the load handler passes it
        /// to GetCvCurveId to find the Cv curve when the brand is not e_Brand.Elsato_Ball.
        /// </summary>
        public static int iValveModelId;
        public static int iTrimCharId;
        /// <summary>
        /// Static copies of ValveConfigStore's TrimTypeID and FlowCharacteristicID, taken in the
        /// load handler for both brands; PlotPoint reads these copies, not the store, to decide
        /// between direct interpolation and the travel / 0.9 rescale.
        /// </summary>
        public static int iTrimTypeId;
        public static int iFlowCharId;
        /// <summary>
        /// Shared scratch text for SQL, reused by EnableDisableSave, the grid loaders,
        /// FillSecondGrid and ClearInputGrid, so its content only means something right after it
        /// has been built.
        /// </summary>
        string sSql = System.String.Empty;
        /// <summary>
        /// Used by GetCvCurveId; FillSecondGrid and GetValveSize declare their own local sQuery,
        /// which hides this field inside those methods.
        /// </summary>
        string sQuery = System.String.Empty;
        /// <summary>
        /// Static Cv and Fl/Xt tables that Save writes to Graph_L. They are reassigned from the
        /// grids' DataSource, from copies of Graph_L rows, or from the tables passed to
        /// Save(DataTable, DataTable), and every instance sees the last assignment.
        /// </summary>
        public static DataTable dtGrid1Data = new DataTable();
        public static DataTable dtGrid2Data = new DataTable();
        /// <summary>
        /// Holds the single Fl or Xt row read from FL_C or XT_C; it is replaced on every lookup
        /// query, and FillSecondGrid copies its columns into the second grid's row.
        /// </summary>
        DataTable dtCustom = new DataTable();
        /// <summary>
        /// "Fl" when the sizing form's fluid type value is 1, "Xt" when it is 2 or 3; any other
        /// value leaves the last setting. It labels the second grid, chooses the lookup table and
        /// is written to Graph_L and dtCustomGraph.
        /// </summary>
        public string Fl_Xt = string.Empty;
        /// <summary>
        /// Set by edits in either grid and cleared at the end of a successful close; while it is
        /// set, the closing handler runs a second round of checks, saves again and pushes the
        /// results to the sizing form.
        /// </summary>
        bool bValueEntered = false;
        /// <summary>
        /// Static Cv table shared by FillFirstGrid, the load handler, fn_DrawChart and
        /// InterPolateCV; the chart and the interpolation always read whatever table was assigned
        /// here last.
        /// </summary>
        public static DataTable dt = new DataTable();
        /// <summary>
        /// Created in the constructor and used by GetCvCurveId to look up the sizing data code for
        /// the current valve configuration.
        /// </summary>
        SSizing.Sizing_GetDataFromDatabase objGetLiquidDataFromDatabase;
        /// <summary>
        /// Larger of the 90% and 100% Cv cells, set in PlotPoint only for valve series 230 and 248,
        /// where each condition's calculated Cv is divided by it; e.g. a calculated Cv of 40
        /// against 80 gives 50.
        /// </summary>
        public double dMaxCv = 0;
        /// <summary>
        /// Cv curve id as text; only the non-Elsato_Ball load path sets it. InterPolateCV
        /// concatenates it into its TravelPercentForCv_C queries, so for the other brand it stays
        /// empty.
        /// </summary>
        string sCVCurvedID = string.Empty;
        /// <summary>
        /// Set by GetCvCurveId to 1, 2, 3 or 4 from the V15, V30, V60 or V90 text in the rated Cv;
        /// it keeps its previous value when the text holds none of these.
        /// </summary>
        public double dVPortAngleId = 0;
        string sRatedCV = string.Empty;
        /// <summary>
        /// Angle (15, 30, 60 or 90) read from the same rated Cv text as dVPortAngleId; like that
        /// field, it is not reset between calls.
        /// </summary>
        public double degree = 0;
        clsGetObjectsClass objObjectClass = new clsGetObjectsClass();
        #endregion Global declaration

        /// <summary>
        /// Initializes Object of clsGetObjectClass.
        /// </summary>
        public lblFlowChar()
        {
            InitializeComponent();
            // The helper has to exist before the Load event, because GetCvCurveId uses it while
            // the form loads.
            objGetLiquidDataFromDatabase = objObjectClass.clsGetLiquidDataFromDatabase_Instance();
        }
        /// <summary>
        /// Method to Enable or Disable Save Button
        /// </summary>
        /// <returns></returns>
        private bool EnableDisableSave()
        {
            try
            {
                // Counts the LineIndex rows for the current line item; a count above zero means
                // the line item exists in the project database.
                sSql = "Select Count(LineItemID) from LineIndex WHERE LineItemID=" + ValveConfigStore.Instance().CurrentLineItem.ToString();
                if (Convert.ToInt32(clsObjectClass.objclsCommon.GetQueryValue(sSql, clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString)) > 0)
                {
                    // c1Button1 is the button captioned Save; its Enabled state simply follows
                    // whether the line item exists.
                    c1Button1.Enabled = true;
                    return true;
                }
                else
                {
                    c1Button1.Enabled = false;
                    return false;
                }
            }
            catch (Exception)
            {
                // On any failure the method reports false and leaves the button's Enabled state as
                // it was before the call.
                return false;                
            }
        }
        #region Fill 1st Grid with values from DB

        /// <summary>
        /// Fills First Grid With Data of Cv and returns DataTable.
        /// </summary>
        /// <returns></returns>
        public DataTable GetFlForFirstGrid()
        {
            DataTable dtFl_XtFirstGrid = new DataTable();

            string s10Per = "[10%]";
            string s20Per = "[20%]";
            string s30Per = "[30%]";
            string s40Per = "[40%]";
            string s50Per = "[50%]";
            string s60Per = "[60%]";
            string s70Per = "[70%]";
            string s80Per = "[80%]";
            string s90Per = "[90%]";
            string s100Per = "[100%]";
            string sFirstColName = "[Travel%]";
            // IsOpeningPercent in the first service condition row picks the header set: degree
            // mode labels the steps 9 to 90 in nines, percent mode 10% to 100%. Only the aliases
            // change; the stored columns are always G_10PERC to G_100PERC.
            if (!(bool)clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["IsOpeningPercent"])
            {
                s10Per = "[9]";
                s20Per = "[18]";
                s30Per = "[27]";
                s40Per = "[36]";
                s50Per = "[45]";
                s60Per = "[54]";
                s70Per = "[63]";
                s80Per = "[72]";
                s90Per = "[81]";
                s100Per = "[90]";
                sFirstColName = "[Travel Deg]";
            }
            else 
            {
                s10Per = "[10%]";
                s20Per = "[20%]";
                s30Per = "[30%]";
                s40Per = "[40%]";
                s50Per = "[50%]";
                s60Per = "[60%]";
                s70Per = "[70%]";
                s80Per = "[80%]";
                s90Per = "[90%]";
                s100Per = "[100%]";
                sFirstColName = "[Travel%]";
            }
            try
            {
                // Column order is fixed as travel caption, ValveModel, then the ten steps, so
                // columns 2 to 11 hold the Cv values that Save, fn_DrawChart and the rated Cv code
                // read by index.
                sSql = "Select Rank As " + sFirstColName + " ,ValveModel ,G_10PERC As " + s10Per + ",G_20PERC As" + s20Per + ",G_30PERC As " + s30Per + ",G_40PERC As " + s40Per + ",G_50PERC As " + s50Per + ",G_60PERC As " + s60Per + ",G_70PERC As " + s70Per + ",G_80PERC As " + s80Per + ",G_90PERC As " + s90Per + ",G_100PERC As " + s100Per + " from Graph_L WHERE LineItemID="+ ValveConfigStore.Instance().CurrentLineItem.ToString();
                dtFl_XtFirstGrid = clsObjectClass.objclsCommon.FillDataTable(sSql, clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString);
                if (dtFl_XtFirstGrid != null && dtFl_XtFirstGrid.Rows.Count > 0)
                {
                    // Rank is replaced by the caption Cv for display; AcceptChanges then marks the
                    // row as unchanged, so the new caption does not count as a pending edit.
                    dtFl_XtFirstGrid.Rows[0][0] = "Cv";
                    dtFl_XtFirstGrid.AcceptChanges();
                }
            }
            catch (Exception)
            {
                // Rethrown so the caller's own catch, the load handler's here, reports the error.
                throw;
            }
            return dtFl_XtFirstGrid;
        }

        #endregion Fill 1st Grid with values from DB
        #region Fill 2nd Grid with values from DB

        /// <summary>
        /// Fills Second Grid With Data of Fl/Xt Data and returns DataTable.
        /// </summary>
        /// <returns></returns>
        public DataTable GetFlForSecondGrid()
        {
            DataTable dtFl_XtSecondGrid = new DataTable();

            try
            {
                // Same alias scheme as the Cv grid, but the first column shows the stored Fl_Xt
                // text (Fl or Xt) instead of a fixed caption.
                if (!(bool)clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["IsOpeningPercent"])
                {
                    sSql = "Select Fl_Xt As [Travel Deg] ,ValveModel,Fl_Xt_10 As [9],Fl_Xt_20 As [18],Fl_Xt_30 As [27],Fl_Xt_40 As [36],Fl_Xt_50 As [45],Fl_Xt_60 As [54],Fl_Xt_70 As [63],Fl_Xt_80 As [72],Fl_Xt_90 As [81],Fl_Xt_100 As [90] from Graph_L WHERE LineItemID=" + ValveConfigStore.Instance().CurrentLineItem.ToString();
                }
                else
                {
                    sSql = "Select Fl_Xt As [Travel%] ,ValveModel,Fl_Xt_10 As [10%],Fl_Xt_20 As [20%],Fl_Xt_30 As [30%],Fl_Xt_40 As [40%],Fl_Xt_50 As [50%],Fl_Xt_60 As [60%],Fl_Xt_70 As [70%],Fl_Xt_80 As [80%],Fl_Xt_90 As [90%],Fl_Xt_100 As [100%] from Graph_L WHERE LineItemID=" + ValveConfigStore.Instance().CurrentLineItem.ToString();
                }
                // No default row is added here, so a line item with no Graph_L row yields an empty
                // table.
                dtFl_XtSecondGrid = clsObjectClass.objclsCommon.FillDataTable(sSql, clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString);
            }
            catch (Exception)
            {
                throw;
            }
            return dtFl_XtSecondGrid;
        }

        #endregion Fill 2nd Grid with values from DB

        #region Event Handlers

        /// <summary>
        /// On Form Load fills the valve details and both grids and plots the Cv graph.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void FinalDemoForGraph_Load(object sender, EventArgs e)
        {
            try
            {
                lblNote.Visible = true;
                lblNote.Text = "Note- 1. To modify the custom Fl and Cv values, please use Custom Flow Curve option listed under Item Menu.";
                lblCustomNote.Visible = true;
                lblCustomNote.Text = "         2. For Custom valve sizing, user to input the Cv values only for travel interval for both Cv/Kv to plot the Curve.";
                // Sets the Save button's state before any grid is loaded.
                EnableDisableSave();
                // The graph caption is only changed when the sizing form has calculated results;
                // otherwise it keeps the text it already has.
                if (clsObjectClass.objfrmSizingSelection.dtSizing != null)
                {
                    // The axis word follows IsOpeningPercent and the unit follows the sizing
                    // form's rated label: any text other than "Rated Cv" there is shown as Kv.
                    if (!(bool)clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["IsOpeningPercent"])
                    {
                        lblGraphPoint.Text = "Service Condition Name(Degree Opening, Calculated Cv)*";
                        if (clsObjectClass.objfrmSizingSelection.lblRatedCV.Text == "Rated Cv")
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
                        if (clsObjectClass.objfrmSizingSelection.lblRatedCV.Text == "Rated Cv")
                        {
                            lblGraphPoint.Text = "Service Condition Name(Percentage Opening, Calculated Cv)*";
                        }
                        else
                        {
                            lblGraphPoint.Text = "Service Condition Name(Percentage Opening, Calculated Kv)*";
                        }
                    }
                }
                // The brand chooses which set of text boxes and sizing form controls feed the
                // dialog; both branches then fill the grids the same way.
                if (ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.Elsato_Ball))
                {
                    // pnlCalrivan_Graph and pnlElsato_Graph sit at the same point in the group
                    // box, so sending one to the back leaves the other in front.
                    pnlCalrivan_Graph.SendToBack();
                    string sAngle = string.Empty;
                    MDIMain objMain = (MDIMain)this.ParentForm;
                    txtValveSeries.Text = clsObjectClass.objfrmSizingSelection.cboValveSeries.Text;
                    txtValveSize.Text = clsObjectClass.objfrmSizingSelection.cboValveSize.Text;
                    txtValveSize.Enabled = false;
                    txtValveSeries.Enabled = false;
                    // Trim type, rated Cv and flow characteristic come from ValveConfigStore
                    // rather than from the sizing form's combos.
                    txtTirmType.Text = ValveConfigStore.Instance().CustomTrimType;
                    txtRatedCV.Text = ValveConfigStore.Instance().CustomRatedCV;
                    txtRatedCV.Enabled = false;
                    txtFlowChar.Text = ValveConfigStore.Instance().CustomFlowCharacteristic;
                    iTrimTypeId = ValveConfigStore.Instance().TrimTypeID;
                    iFlowCharId = ValveConfigStore.Instance().FlowCharacteristicID;

                    if (Convert.ToInt32(clsObjectClass.objfrmSizingSelection.cboFluidType.SelectedValue) == (int)clmelvoLinVeriables.e_FluidType.Liquid)
                    {
                        Fl_Xt = "Fl";
                    }
                    else if (Convert.ToInt32(clsObjectClass.objfrmSizingSelection.cboFluidType.SelectedValue) == (int)clmelvoLinVeriables.e_FluidType.Gas || Convert.ToInt32(clsObjectClass.objfrmSizingSelection.cboFluidType.SelectedValue) == (int)clmelvoLinVeriables.e_FluidType.Steam)
                    {
                        Fl_Xt = "Xt";
                    }
                    // Until custom values have been entered once, the rows are built from stored
                    // data, dtCustomGraph and lookups. After that the saved Graph_L rows are shown
                    // as they are, and the chart is drawn straight away.
                    if (!clmelvoLinVeriables.objclmelvoLinVariables.IsCustomValuesEntered)
                    {
                        // These two fill the grids but draw nothing; in this path the chart only
                        // appears if the generate step runs further down.
                        FillFirstGrid();
                        FillSecondGrid();
                    }
                    else
                    {
                        // The copies become the static grid tables and are bound directly, so grid
                        // edits land in dtGrid1Data and dtGrid2Data, which Save reads.
                        dtGrid1Data = GetFlForFirstGrid().Copy();
                        dtGrid2Data = GetFlForSecondGrid().Copy();
                        // Row adding is turned off so each grid keeps exactly one row; every
                        // index-based read of Rows[0] depends on that.
                        c1TrueDBGrid1.AllowAddNew = false;
                        c1TrueDBGrid2.AllowAddNew = false;
                        c1TrueDBGrid1.DataSource = dtGrid1Data;
                        // dt has to point at the Cv table before fn_DrawChart runs, because the
                        // chart reads dt rather than the grid.
                        dt = dtGrid1Data;
                        c1TrueDBGrid2.DataSource = dtGrid2Data;
                        FormatGridStyle();
                        fn_DrawChart();
                    }
                }
                else
                {
                    //Added to get the TrimTypeID,FlowCharactersticID of lineitem#
                    iTrimTypeId = ValveConfigStore.Instance().TrimTypeID;
                    // This branch takes the same ids as the other one because PlotPoint reads the
                    // static copies, not ValveConfigStore.
                    iFlowCharId = ValveConfigStore.Instance().FlowCharacteristicID;
                    // Sets sCVCurvedID, which InterPolateCV needs when PlotPoint runs at the end
                    // of this handler; the Elsato_Ball branch never sets it.
                    sCVCurvedID = GetCvCurveId(iValveModelId);
                    pnlElsato_Graph.SendToBack();
                    string sAngle = string.Empty;
                    MDIMain objMain = (MDIMain)this.ParentForm;
                    txtCalrivanValveSeries.Text = clsObjectClass.objfrmSizingSelection.cboCalrivanValveSeries.Text;
                    txtCalrivanValveSize.Text = clsObjectClass.objfrmSizingSelection.cboCalrivanValveSize.Text;
                    // When the combo shows the custom size item, the size typed on the sizing form
                    // is shown instead.
                    if (clsObjectClass.objfrmSizingSelection.cboCalrivanValveSize.Text == "Custom [DN Custom]") txtCalrivanValveSize.Text = clsObjectClass.objfrmSizingSelection.txtCalrivanValveSize.Text;
                    txtCalrivanValveSize.Enabled = false;
                    txtCalrivanValveSeries.Enabled = false;

                    txtCalrivanRatedCv.Enabled = false;
                    txtCalrivanRatedCv.Text = ValveConfigStore.Instance().CustomRatedCV;
                    txtCalrivanFlowChar.Text = ValveConfigStore.Instance().CustomFlowCharacteristic;
                    if (Convert.ToInt32(clsObjectClass.objfrmSizingSelection.cboFluidType.SelectedValue) == (int)clmelvoLinVeriables.e_FluidType.Liquid)
                    {
                        Fl_Xt = "Fl";

                    }
                    else if (Convert.ToInt32(clsObjectClass.objfrmSizingSelection.cboFluidType.SelectedValue) == (int)clmelvoLinVeriables.e_FluidType.Gas || Convert.ToInt32(clsObjectClass.objfrmSizingSelection.cboFluidType.SelectedValue) == (int)clmelvoLinVeriables.e_FluidType.Steam)
                    {
                        Fl_Xt = "Xt";

                    }


                    if (!clmelvoLinVeriables.objclmelvoLinVariables.IsCustomValuesEntered)
                    {
                        FillFirstGrid();
                        FillSecondGrid();
                    }
                    else
                    {
                        dtGrid1Data = GetFlForFirstGrid().Copy();
                        dtGrid2Data = GetFlForSecondGrid().Copy();
                        c1TrueDBGrid1.AllowAddNew = false;
                        c1TrueDBGrid2.AllowAddNew = false;
                        c1TrueDBGrid1.DataSource = dtGrid1Data;
                        dt = dtGrid1Data;
                        c1TrueDBGrid2.DataSource = dtGrid2Data;
                        FormatGridStyle();
                        fn_DrawChart();
                    }
                }
                // When the dialog is opened from the custom flow curve menu item, the generate
                // step runs at once; it refreshes the rated Cv, checks the Cv row and draws the
                // chart.
                if (clsObjectClass.objfrmSizingSelection.bCustomFlowCurveTSMI)
                {
                    c1Button2_Click(sender, e);
                }
                // Service condition points are added last, after the curve; PlotPoint appends a
                // series, so the curve series from fn_DrawChart stays first.
                if(clmelvoLinVeriables.objclmelvoLinVariables.IsCustomFlowCurvePlot)
                {
                    PlotPoint();
                }
            }
            catch (Exception ex)
            {
                // Errors are shown rather than rethrown, so the form still opens with whatever had
                // been loaded before the failure.
                frmMsgBox.Show("frmCustomTrimType : FinalDemoForGraph_Load -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);

            }

        }
        /// <summary>
        /// Fills 1st Grid (Cv) in Custom Trim form through DB
        /// </summary>
        public void FillFirstGrid()
        {
            try 
            {
                string s10Per = "[10%]";
                string s20Per = "[20%]";
                string s30Per = "[30%]";
                string s40Per = "[40%]";
                string s50Per = "[50%]";
                string s60Per = "[60%]";
                string s70Per = "[70%]";
                string s80Per = "[80%]";
                string s90Per = "[90%]";
                string s100Per = "[100%]";
                string sFirstColName = "[Travel%]";
                // Same header scheme as GetFlForFirstGrid. The two have to stay in step, because
                // InterPolateCV turns these headers into numbers by stripping the % sign.
                if (!(bool)clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["IsOpeningPercent"])
                {
                    s10Per = "[9]";
                    s20Per = "[18]";
                    s30Per = "[27]";
                    s40Per = "[36]";
                    s50Per = "[45]";
                    s60Per = "[54]";
                    s70Per = "[63]";
                    s80Per = "[72]";
                    s90Per = "[81]";
                    s100Per = "[90]";
                    sFirstColName = "[Travel Deg]";
                }
                else
                {
                    s10Per = "[10%]";
                    s20Per = "[20%]";
                    s30Per = "[30%]";
                    s40Per = "[40%]";
                    s50Per = "[50%]";
                    s60Per = "[60%]";
                    s70Per = "[70%]";
                    s80Per = "[80%]";
                    s90Per = "[90%]";
                    s100Per = "[100%]";
                    sFirstColName = "[Travel%]";
                }

                sSql = "Select Rank As " +sFirstColName+ " ,ValveModel ,G_10PERC As " + s10Per + ",G_20PERC As" + s20Per + ",G_30PERC As " + s30Per + ",G_40PERC As " + s40Per + ",G_50PERC As " + s50Per + ",G_60PERC As " + s60Per + ",G_70PERC As " + s70Per + ",G_80PERC As " + s80Per + ",G_90PERC As " + s90Per + ",G_100PERC As " + s100Per + " from Graph_L WHERE LineItemID=" + ValveConfigStore.Instance().CurrentLineItem.ToString();
                // Assigned to the static dt, so from here on the chart and InterPolateCV use this
                // table.
                dt = clsObjectClass.objclsCommon.FillDataTable(sSql, clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString);
                // The snapshot is taken before any default row is added, so MDIMain.dtFirst holds
                // only what Graph_L holds, possibly no rows.
                MDIMain.dtFirst = dt.Copy();
                // No stored row: a new row is built with ValveModel set to the valve series. When
                // dtCustomGraph carries a 10% value, all ten Cv values are copied from it;
                // otherwise the Cv cells stay empty.
                if (!(dt.Rows.Count > 0))
                {
                    DataRow dr = dt.NewRow();
                    dt.Rows.Add(dr);
                    dt.Rows[0]["ValveModel"] = ValveConfigStore.Instance().ValveSeriesID;

                    if(ValveConfigStore.Instance().dtCustomGraph.Rows.Count>0 && ValveConfigStore.Instance().dtCustomGraph.Rows[0]["G_10PERC"] != null && ValveConfigStore.Instance().dtCustomGraph.Rows[0]["G_10PERC"].ToString()!="")
                    {
                        dt.Rows[0][2] = Convert.ToDouble(ValveConfigStore.Instance().dtCustomGraph.Rows[0]["G_10PERC"]); 
                        dt.Rows[0][3] = Convert.ToDouble(ValveConfigStore.Instance().dtCustomGraph.Rows[0]["G_20PERC"]); 
                        dt.Rows[0][4] = Convert.ToDouble(ValveConfigStore.Instance().dtCustomGraph.Rows[0]["G_30PERC"]); 
                        dt.Rows[0][5] = Convert.ToDouble(ValveConfigStore.Instance().dtCustomGraph.Rows[0]["G_40PERC"]); 
                        dt.Rows[0][6] = Convert.ToDouble(ValveConfigStore.Instance().dtCustomGraph.Rows[0]["G_50PERC"]); 
                        dt.Rows[0][7] = Convert.ToDouble(ValveConfigStore.Instance().dtCustomGraph.Rows[0]["G_60PERC"]);
                        dt.Rows[0][8] = Convert.ToDouble(ValveConfigStore.Instance().dtCustomGraph.Rows[0]["G_70PERC"]);
                        dt.Rows[0][9] = Convert.ToDouble(ValveConfigStore.Instance().dtCustomGraph.Rows[0]["G_80PERC"]);
                        dt.Rows[0][10] = Convert.ToDouble(ValveConfigStore.Instance().dtCustomGraph.Rows[0]["G_90PERC"]);
                        dt.Rows[0][11] = Convert.ToDouble(ValveConfigStore.Instance().dtCustomGraph.Rows[0]["G_100PERC"]);
                    }
                }
                // Row 0 always exists at this point, either from the query or from the row added
                // above.
                dt.Rows[0][0] = "Cv";
                c1TrueDBGrid1.DataSource = dt;
                // Rated Cv is the larger of column 10 (the 90% or 81-degree step) and column 11
                // (the 100% or 90-degree step), kept as the cell's text; e.g. 95 and 92 give "95".
                // If either cell is empty, column 11 is used as it is and may be empty.
                if (ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.Elsato_Ball))
                {
                    string s100Cv = Convert.ToString(dt.Rows[0][10]);
                    string s90Cv = Convert.ToString(dt.Rows[0][11]);
                    if (s100Cv != "" && s90Cv != "")
                    {
                        txtRatedCV.Text = Convert.ToDouble(s100Cv) > Convert.ToDouble(s90Cv) ? s100Cv : s90Cv;
                    }
                    else
                    {
                        txtRatedCV.Text = Convert.ToString(dt.Rows[0][11]);
                    }
                }
                else
                {
                    string s100Cv = Convert.ToString(dt.Rows[0][10]);
                    string s90Cv = Convert.ToString(dt.Rows[0][11]);
                    if (s100Cv != "" && s90Cv != "")
                    {
                        txtCalrivanRatedCv.Text = Convert.ToDouble(s100Cv) > Convert.ToDouble(s90Cv) ? s100Cv : s90Cv;
                    }
                    else
                    {
                        txtCalrivanRatedCv.Text = Convert.ToString(dt.Rows[0][11]);
                    }
                }
                // Turned off after binding, so the grid keeps its single row.
                c1TrueDBGrid1.AllowAddNew = false;
            }

            catch (Exception ex)
            {
                frmMsgBox.Show("frmCustomTrimType : FillFirstGrid -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);

            }

        }
        /// <summary>
        /// Finds the Cv curve id for the current valve configuration. The rated Cv text sets the
        /// port position and angle, a helper returns the sizing data code for the whole
        /// configuration, and sizingdatalinks_c maps that code to a curve. Returns "0" when nothing
        /// is found or an error occurs.
        /// </summary>
        public string GetCvCurveId(int iValModID)
        {
            double dCVCurveId = 0;
            try
            {

                double dValModID = 0;
                double dTrimTypeID = 0;
                double dValueSize = 0;
                double dValveID = 0;
                double dPortTypeID = 0;
                double dValvePortPos = 0;
                double dDataCodeID = 0;
                sRatedCV = ValveConfigStore.Instance().RatedCV;
                dPortTypeID = Convert.ToDouble(ValveConfigStore.Instance().PortTypeID);
                dValueSize = Convert.ToDouble(ValveConfigStore.Instance().ValveSize);
                dTrimTypeID = Convert.ToDouble(ValveConfigStore.Instance().TrimTypeID);
                // Starting value only; every branch below overwrites it.
                dValvePortPos = -1;
                // Checks run in the order V15, V30, V60, V90, so a text holding several takes the
                // first match; e.g. "V60 Port" gives degree 60, angle id 3 and port position 1.
                // Without a V angle, "Std" gives position 2, "Slotted" 3 and anything else 2.
                if (sRatedCV.Contains("V90") || sRatedCV.Contains("V60") || sRatedCV.Contains("V30") || sRatedCV.Contains("V15"))
                {
                    if (sRatedCV.Contains("V15"))
                    {
                        degree = 15;	dVPortAngleId = 1;
                    }
                    else if (sRatedCV.Contains("V30"))
                    {
                        degree = 30; dVPortAngleId = 2;
                    }
                    else if (sRatedCV.Contains("V60"))
                    {
                        degree = 60; dVPortAngleId = 3;
                    }
                    else if (sRatedCV.Contains("V90"))
                    {
                        degree = 90; dVPortAngleId = 4;
                    }
                    dValvePortPos = 1;
                }
                else if (sRatedCV.Contains("Std"))
                    dValvePortPos = 2;
                else if (sRatedCV.Contains("Slotted")) 
                    dValvePortPos = 3;
                else 
                    dValvePortPos = 2;
                dValModID = Convert.ToDouble(iValModID);
                // The remaining keys come from ValveConfigStore plus the sizing form's slot width,
                // so the result depends on the sizing form's current state as well as the stored
                // configuration.
                dDataCodeID = objGetLiquidDataFromDatabase.GetSizingDataCodeID_FromDatabase(dValModID, dTrimTypeID, dValueSize, dValvePortPos, dVPortAngleId, dPortTypeID, -1, clsObjectClass.objfrmSizingSelection.SlotWidthID, ValveConfigStore.Instance().RatingID, ValveConfigStore.Instance().SeatTypeID, ValveConfigStore.Instance().FlowDirectionID);
                sQuery = "";
                sQuery = " SELECT cvcurveid  FROM sizingdatalinks_c  WHERE sizingdata_id = " + dDataCodeID.ToString() + "";
                // The lookup runs twice, once to test for null and once to convert; when no row
                // comes back, dCVCurveId stays 0.
                if (clsObjectClass.objclsCommon.GetQueryValue(sQuery, clmelvoLinVeriables.objclmelvoLinVariables.sInputConnString) != null)
                    dCVCurveId = Convert.ToDouble(clsObjectClass.objclsCommon.GetQueryValue(sQuery, clmelvoLinVeriables.objclmelvoLinVariables.sInputConnString));


            }
            catch (Exception ex)
            {
                frmMsgBox.Show(ex.Message + " frmGraph_Load : GetCvCurveId", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }

            // Formatted from a double, so a curve id of 12 becomes "12"; InterPolateCV pastes this
            // text directly into its SQL.
            return dCVCurveId.ToString();
        }
        /// <summary>
        /// Returns Transposed DataTable
        /// </summary>
        /// <param name="dtInputTable"></param>
        /// <returns></returns>
        private DataTable TransposeDataTable(DataTable dtInputTable)
        {
            // Swaps rows and columns: each input row becomes an output column named after its
            // Travel% value, and each input column after the first becomes an output row. A
            // one-row, twelve-column Cv table gives two columns and eleven rows.
            DataTable dtInputTable1 = new DataTable();
            try
            {

                // The first output column takes the input's first column name, and later holds the
                // input column names, one per output row.
                dtInputTable1.Columns.Add(dtInputTable.Columns[0].ColumnName.ToString().Trim()); //Value column Added.
                foreach (DataRow dr in dtInputTable.Rows)
                {
                    // Needs a column named exactly Travel%; degree-mode tables use Travel Deg, so
                    // for them the exception is swallowed and the table built so far is returned.
                    string strColumnName = dr["Travel%"].ToString().Trim();
                    dtInputTable1.Columns.Add(strColumnName);
                }
                for (int iCntr = 1; iCntr <= dtInputTable.Columns.Count - 1; iCntr++)
                {
                    DataRow dr1 = dtInputTable1.NewRow();
                    dr1[0] = dtInputTable.Columns[iCntr].ColumnName.ToString(); //Values Column AddedExisting Row
                    for (int rCntr = 0; rCntr <= dtInputTable.Rows.Count - 1; rCntr++)
                    {
                        string strValue = dtInputTable.Rows[rCntr][iCntr].ToString().Trim();
                        // Values are stored as trimmed text, so every output column holds strings
                        // whatever the input types were.
                        dr1[rCntr + 1] = strValue.Trim();
                    }
                    dtInputTable1.Rows.Add(dr1);
                }
            }
            catch (Exception)
            {

            }
            return dtInputTable1;
        }
        /// <summary>
        /// Does Interpolation of Cv Values on the basis of Travel.
        /// </summary>
        /// <param name="sTravelVal"></param>
        /// <returns></returns>
        public double InterPolateCV(string sTravelVal)
        {
            // Returns the Cv at the given travel. With a custom trim type or flow characteristic
            // (id 100) it interpolates within the Cv row in dt and converts the result to a
            // percentage of the rated Cv. Otherwise it reads the two nearest points of curve
            // sCVCurvedID from TravelPercentForCv_C. Any error gives 0.
            System.Data.DataTable dt3 = new System.Data.DataTable(), dt4 = new System.Data.DataTable();
            string sql = string.Empty;
            double x1 = 0, y1 = 0, x2 = 0, y2 = 0;
            double Interpolated = 0;
            double travel = 0;
            try
            {
                travel = Convert.ToDouble(sTravelVal);
                System.Data.DataTable dt2 = new System.Data.DataTable();
                // Works on a copy of the static dt, so removing the label columns leaves the bound
                // Cv table intact.
                dt2 = dt.Copy();
                if (dt2.Columns.Contains("Travel Deg"))
                {
                    dt2.Columns.Remove("Travel Deg");
                }
                if (dt2.Columns.Contains("Travel%"))
                {
                    dt2.Columns.Remove("Travel%");
                }
                // After these removals the ten step columns sit at indexes 0 to 9, and their
                // headers become numbers once % is removed; e.g. "40%" gives 40 and "36" gives 36.
                dt2.Columns.Remove("ValveModel");
                dt2.AcceptChanges();

                if (ValveConfigStore.Instance().TrimTypeID == 100 || ValveConfigStore.Instance().FlowCharacteristicID == 100)
                {
                    // Finds the pair of steps around travel. In percent mode with travel 45, i = 3
                    // matches 40 ≤ 45 < 50, so the travel bounds are 40 and 50 and the Cv bounds
                    // are the 40% and 50% cells.
                    for (int i = 0; i < 10; i++)
                    {
                        // Travel below the first step uses travel bounds of 0 and the first
                        // header, with 0 and the first Cv cell in the Cv slots; the loop does not
                        // stop here, but no later pair can match such a travel.
                        if (i == 0 && travel < Convert.ToDouble(dt2.Columns[i].ToString().Replace("%", "")))
                        {
                            x1 = 0d;
                            y2 = Convert.ToDouble(dt2.Columns[i].ToString().Replace("%", ""));
                            y1 = 0d;
                            x2 = Convert.ToDouble(dt2.Rows[0][i].ToString());
                        }
                        else if (i != 9)
                        {
                            // Bounds are half-open, so a travel equal to a header, such as 50,
                            // falls into the pair that starts at that step.
                            if (travel >= Convert.ToDouble(dt2.Columns[i].ToString().Replace("%", "")) && travel < Convert.ToDouble(dt2.Columns[i + 1].ToString().Replace("%", "")))
                            {
                                x1 = Convert.ToDouble(dt2.Columns[i].ToString().Replace("%", ""));
                                y2 = Convert.ToDouble(dt2.Columns[i + 1].ToString().Replace("%", ""));
                                y1 = Convert.ToDouble(dt2.Rows[0][i].ToString());
                                x2 = Convert.ToDouble(dt2.Rows[0][i + 1].ToString());
                                break;
                            }
                        }
                        else if (i == 9 && travel == 100d)
                        {
                            // Exactly 100 gets fixed bounds at the last step; a travel that
                            // matches no pair, such as a value between the last header and 100 in
                            // degree mode, leaves every bound at 0.
                            x1 = 100d;
                            y2 = Convert.ToDouble(dt2.Columns[i].ToString().Replace("%", ""));
                            y1 = 100d;
                            x2 = 100d;
                        }
                    }
                }
                else
                {
                    // Nearest point at or below travel, picked by the highest SrNo; the next query
                    // picks the nearest at or above by the lowest SrNo, so SrNo order in the table
                    // has to follow travel order.
                    sql = "SELECT top 1 Travel,Cv FROM TravelPercentForCv_C WHERE Travel <= " + sTravelVal + " AND CvCurveID = " + sCVCurvedID + " ORDER BY SrNo DESC ";
                    dt3 = clsObjectClass.objclsCommon.FillDataTable(sql, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                    sql = " SELECT top 1 Travel,Cv FROM TravelPercentForCv_C WHERE Travel >= " + sTravelVal + " AND CvCurveID = " + sCVCurvedID + " ORDER BY SrNo ASC ";
                    dt4 = clsObjectClass.objclsCommon.FillDataTable(sql, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                    // A missing lower or upper point leaves that pair of values at 0.
                    if (dt3 != null && dt3.Rows.Count != 0)
                    {
                        x1 = Convert.ToDouble(dt3.Rows[0][0].ToString());
                        y1 = Convert.ToDouble(dt3.Rows[0][1].ToString());
                    }
                    if (dt4 != null && dt4.Rows.Count != 0)
                    {
                        // Same argument slots as the custom branch: x1 and y2 carry the travel
                        // bounds, y1 and x2 the Cv values.
                        y2 = Convert.ToDouble(dt4.Rows[0][0].ToString());
                        x2 = Convert.ToDouble(dt4.Rows[0][1].ToString());
                    }
                }
                SSizing.Sizing_GetDataFromDatabase objInterpolate = new SSizing.Sizing_GetDataFromDatabase();
                // The assignment happens after the call returns, so the returned value replaces
                // whatever the ref argument wrote.
                Interpolated = objInterpolate.Interpolate(travel, x1, y2, y1, x2, ref Interpolated);
               
                // Custom curves are turned into a percentage of the rated Cv so they match the
                // chart's scale; e.g. an interpolated 45 with a rated Cv of 90 gives 50. The rated
                // Cv is read from the current brand's text box, so an empty box makes the
                // conversion throw into the catch.
                if (ValveConfigStore.Instance().TrimTypeID == 100 || ValveConfigStore.Instance().FlowCharacteristicID == 100)
                {
                    if (ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.Elsato_Ball))
                    {
                        Interpolated = Interpolated * 100 / Convert.ToDouble(txtRatedCV.Text);
                    }
                    else
                    {
                        Interpolated = Interpolated * 100 / Convert.ToDouble(txtCalrivanRatedCv.Text);
                    }

                }
                objInterpolate = null;
                dt3.Dispose();
                dt4.Dispose();
                dt4 = null;
                dt3 = null;
            }
            catch (Exception ex)
            {
                frmMsgBox.Show(ex.Message + "FrmGraph :PlotPoint", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            // Returns 0 when an exception happened before the interpolation.
            return Interpolated;
        }
        /// <summary>
        /// Gets the Service Condition Name On the basis of index passed
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        public string ReturnServiceName(int x)
        {
            // Maps 1 to 5 to the names typed in the sizing form's SC1 to SC5 fields; any other
            // index returns the text "error". PlotPoint passes cnt + 1, so it only uses 1 to 4.
            string sReturn = string.Empty;
            try
            {
                DataTable dtUserPreference = new DataTable();
                dtUserPreference = clsObjectClass.objclsSizingSelection.PopUserPreference();
                switch (x)
                {
                    case 1:
                        sReturn = clsObjectClass.objfrmSizingSelection.SC1.Text;
                        break;
                    case 2:
                        sReturn = clsObjectClass.objfrmSizingSelection.SC2.Text;
                        break;
                    case 3:
                        sReturn = clsObjectClass.objfrmSizingSelection.SC3.Text;
                        break;
                    case 4:
                        sReturn = clsObjectClass.objfrmSizingSelection.SC4.Text;
                        break;
                    case 5:
                        sReturn = clsObjectClass.objfrmSizingSelection.SC5.Text;
                        break;
                    default:
                        sReturn = "error";
                        break;
                }
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("FrmGraph: ReturnServiceName " + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Exclamation);
            }
            return sReturn;
        }
        /// <summary>
        /// Method to plot point for each index
        /// </summary>
        private void PlotPoint()
        {

            // Plots up to four service conditions (Max, Norm, Min, Cond4) from the sizing form's
            // results. Row 2 of dtSizing holds each condition's travel and row 0 its calculated
            // Cv. Each point's y value is a Cv percentage, found by interpolation or, for series
            // 230 and 248, by dividing by dMaxCv. A condition without a usable travel gets 101 on
            // both axes and no label.
            double dCV = 0, travel = 0;
            DataTable dtSizing1 = new DataTable();
            try
            {
                // Fixed at four, one slot per condition in the order Max, Norm, Min, Cond4.
                double[] conditionTravel = new double[4];
                double[] cv = new double[4];
                if (clsObjectClass.objfrmSizingSelection.dtSizing != null)
                {
                    // Same caption rule as the load handler, repeated because PlotPoint also runs
                    // from the generate button.
                    if (!(bool)clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["IsOpeningPercent"])
                    {
                        lblGraphPoint.Text = "Service Condition Name(Degree Opening, Calculated Cv)*";
                        if (clsObjectClass.objfrmSizingSelection.lblRatedCV.Text == "Rated Cv")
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
                        if (clsObjectClass.objfrmSizingSelection.lblRatedCV.Text == "Rated Cv")
                        {
                            lblGraphPoint.Text = "Service Condition Name(Percentage Opening, Calculated Cv)*";
                        }
                        else
                        {
                            lblGraphPoint.Text = "Service Condition Name(Percentage Opening, Calculated Kv)*";
                        }
                    }

                    // Works on a copy, so the sizing form's table is not changed.
                    dtSizing1 = clsObjectClass.objfrmSizingSelection.dtSizing.Copy();
                    // For these two series each point's y value comes from the calculated Cv
                    // measured against the grid's own maximum, so every Cv cell must be filled;
                    // one empty cell ends the method with no points.
                    if (ValveConfigStore.Instance().ValveSeriesID == 230 || ValveConfigStore.Instance().ValveSeriesID == 248)
                    {
                        DataTable dtFirst = (DataTable)c1TrueDBGrid1.DataSource;
                        bool breakFlag = false;
                        for (int i = 2; i < dtFirst.Columns.Count; i++)
                        {
                            if (dtFirst.Rows[0][i].ToString() == string.Empty)
                            {
                                breakFlag = true;
                                break;
                            }
                        }
                        if (breakFlag)
                        {
                            return;
                        }
                        if (dtFirst != null)
                        {
                            // Reads the bound Cv table by position, columns 10 and 11, so this
                            // step works with both header sets.
                            dMaxCv = Convert.ToDouble(dtFirst.Rows[0][10]) > Convert.ToDouble(dtFirst.Rows[0][11]) ? Convert.ToDouble(dtFirst.Rows[0][10]) : Convert.ToDouble(dtFirst.Rows[0][11]);
                        }
                    }
                    // A condition is plotted only if its travel is not empty and not full open
                    // (100 in percent mode, 90 in degree mode).
                    if (dtSizing1.Rows[2]["Max"].ToString() != "" && (((bool)clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["IsOpeningPercent"] && dtSizing1.Rows[2]["Max"].ToString() != "100") || (!(bool)clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["IsOpeningPercent"] && dtSizing1.Rows[2]["Max"].ToString() != "90")))
                    {
                        // Text containing CF counts as travel 0.
                        travel = Convert.ToDouble(dtSizing1.Rows[2]["Max"].ToString() == "" || dtSizing1.Rows[2]["Max"].ToString().Contains("CF") ? "0" : dtSizing1.Rows[2]["Max"].ToString());

                        // True in percent mode, or when the trim type or flow characteristic id is
                        // 100. Only degree mode with other ids takes the else branch, which
                        // rescales travel by 0.9; e.g. 45 becomes 50.
                        if (!(!(bool)clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["IsOpeningPercent"] && iTrimTypeId != 100) || iFlowCharId == 100)
                        {
                            if (ValveConfigStore.Instance().ValveSeriesID == 230 || ValveConfigStore.Instance().ValveSeriesID == 248)
                            {
                                // Uses row 0, the calculated Cv, rather than the travel; e.g. 40
                                // over a dMaxCv of 80 gives 50.
                                dCV = Convert.ToDouble(dtSizing1.Rows[0]["Max"].ToString() == "" || dtSizing1.Rows[0]["Max"].ToString().Contains("CF") ? "0" : dtSizing1.Rows[0]["Max"].ToString()) / dMaxCv * 100;
                            }
                            else
                            {
                                dCV = InterPolateCV(travel.ToString());
                            }
                        }
                        else
                        {
                            dCV = InterPolateCV((travel / 0.9).ToString());
                        }
                    }
                    else
                    {
                        // 101 marks the condition as skipped; the label loop below ignores a slot
                        // only when both of its values are 101.
                        travel = 101;
                        dCV = 101;
                    }
                    conditionTravel[0] = travel;
                    // Rounded to two decimals, which is the value both the point and its label
                    // anchor use.
                    cv[0] = System.Math.Round(dCV, 2);
                    // The same steps follow for Norm, Min and Cond4 in turn; each step sets travel
                    // and dCV again, so a skipped condition never inherits the previous one's
                    // values.
                    if (dtSizing1.Rows[2]["Norm"].ToString() != "" && (((bool)clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["IsOpeningPercent"] && dtSizing1.Rows[2]["Norm"].ToString() != "100") || (!(bool)clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["IsOpeningPercent"] && dtSizing1.Rows[2]["Norm"].ToString() != "90")))
                    {
                        travel = Convert.ToDouble(dtSizing1.Rows[2]["Norm"].ToString() == "" || dtSizing1.Rows[2]["Norm"].ToString().Contains("CF") ? "0" : dtSizing1.Rows[2]["Norm"].ToString());
                        if (!(!(bool)clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["IsOpeningPercent"] && iTrimTypeId != 100) || iFlowCharId == 100)
                        {
                            if (ValveConfigStore.Instance().ValveSeriesID == 230 || ValveConfigStore.Instance().ValveSeriesID == 248)
                            {
                                dCV = Convert.ToDouble(dtSizing1.Rows[0]["Norm"].ToString() == "" || dtSizing1.Rows[0]["Norm"].ToString().Contains("CF") ? "0" : dtSizing1.Rows[0]["Norm"].ToString()) / dMaxCv * 100;
                            }
                            else
                            {
                                dCV = InterPolateCV(travel.ToString());
                            }
                        }
                        else
                        {
                            dCV = InterPolateCV((travel / 0.9).ToString());
                        }
                    }
                    else
                    {
                        travel = 101;
                        dCV = 101;
                    }
                    conditionTravel[1] = travel;
                    cv[1] = System.Math.Round(dCV, 2);
                    if (dtSizing1.Rows[2]["Min"].ToString() != "" && (((bool)clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["IsOpeningPercent"] && dtSizing1.Rows[2]["Min"].ToString() != "100") || (!(bool)clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["IsOpeningPercent"] && dtSizing1.Rows[2]["Min"].ToString() != "90")))
                    {
                        travel = Convert.ToDouble(dtSizing1.Rows[2]["Min"].ToString() == "" || dtSizing1.Rows[2]["Min"].ToString().Contains("CF") ? "0" : dtSizing1.Rows[2]["Min"].ToString());
                        if (!(!(bool)clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["IsOpeningPercent"] && iTrimTypeId != 100) || iFlowCharId == 100)
                        {
                            if (ValveConfigStore.Instance().ValveSeriesID == 230 || ValveConfigStore.Instance().ValveSeriesID == 248)
                            {
                                dCV = Convert.ToDouble(dtSizing1.Rows[0]["Min"].ToString() == "" || dtSizing1.Rows[0]["Min"].ToString().Contains("CF") ? "0" : dtSizing1.Rows[0]["Min"].ToString()) / dMaxCv * 100;
                            }
                            else
                            {
                                dCV = InterPolateCV(travel.ToString());
                            }
                        }
                        else
                        {
                            dCV = InterPolateCV((travel / 0.9).ToString());
                        }
                    }
                    else
                    {
                        travel = 101;
                        dCV = 101;
                    }
                    conditionTravel[2] = travel;
                    cv[2] = System.Math.Round(dCV, 2);
                    if (dtSizing1.Rows[2]["Cond4"].ToString() != "" && (((bool)clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["IsOpeningPercent"] && dtSizing1.Rows[2]["Cond4"].ToString() != "100") || (!(bool)clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["IsOpeningPercent"] && dtSizing1.Rows[2]["Cond4"].ToString() != "90")))
                    {
                        travel = Convert.ToDouble(dtSizing1.Rows[2]["Cond4"].ToString() == "" || dtSizing1.Rows[2]["Cond4"].ToString().Contains("CF") ? "0" : dtSizing1.Rows[2]["Cond4"].ToString());
                        if (!(!(bool)clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["IsOpeningPercent"] && iTrimTypeId != 100) || iFlowCharId == 100)
                        {
                            if (ValveConfigStore.Instance().ValveSeriesID == 230 || ValveConfigStore.Instance().ValveSeriesID == 248)
                            {
                                dCV = Convert.ToDouble(dtSizing1.Rows[0]["Cond4"].ToString() == "" || dtSizing1.Rows[0]["Cond4"].ToString().Contains("CF") ? "0" : dtSizing1.Rows[0]["Cond4"].ToString()) / dMaxCv * 100;
                            }
                            else
                            {
                                dCV = InterPolateCV(travel.ToString());
                            }
                        }
                        else
                        {
                            dCV = InterPolateCV((travel / 0.9).ToString());
                        }
                    }
                    else
                    {
                        travel = 101;
                        dCV = 101;
                    }
                    conditionTravel[3] = travel;
                    cv[3] = System.Math.Round(dCV, 2);
                    ChartDataSeries cd;
                    // Added as a new series on top of the curve; the points are drawn as small
                    // black boxes with no connecting line.
                    cd = c1Chart1.ChartGroups[0].ChartData.SeriesList.AddNewSeries();
                    cd.X.CopyDataIn(conditionTravel);
                    cd.Y.CopyDataIn(cv);
                    cd.LineStyle.Color = System.Drawing.Color.Blue;
                    cd.LineStyle.Pattern = C1.Win.C1Chart.LinePatternEnum.None;
                    cd.LineStyle.Thickness = 1;
                    cd.SymbolStyle.Shape = C1.Win.C1Chart.SymbolShapeEnum.Box;
                    cd.SymbolStyle.Color = System.Drawing.Color.Black;
                    cd.SymbolStyle.Size = 4;

                    C1.Win.C1Chart.Label lb;
                    // Earlier labels are removed and five are appended, but the loop below
                    // addresses the whole label collection by index 0 to 3.
                    c1Chart1.ChartLabels.LabelsCollection.Clear();
                    lb = c1Chart1.ChartLabels.LabelsCollection.AddNewLabel();
                    lb = c1Chart1.ChartLabels.LabelsCollection.AddNewLabel();
                    lb = c1Chart1.ChartLabels.LabelsCollection.AddNewLabel();
                    lb = c1Chart1.ChartLabels.LabelsCollection.AddNewLabel();
                    lb = c1Chart1.ChartLabels.LabelsCollection.AddNewLabel();

                    for (int cnt = 0; cnt < 4; cnt++)
                    {
                        // Skips slots marked 101 on both axes; a slot with only one 101 is still
                        // labelled.
                        if (conditionTravel[cnt] != 101 || cv[cnt] != 101)
                        {
                            C1.Win.C1Chart.Label l = c1Chart1.ChartLabels.LabelsCollection[cnt];
                            l.Visible = true;
                            // Label text is the condition name, the travel and the sizing form's
                            // grid value for that condition. In Kv mode that value is multiplied
                            // by 0.865 and rounded to two places, e.g. 100 shows as 86.5.
                            if (clsObjectClass.objfrmSizingSelection.lblRatedCV.Text == "Rated Cv")
                            {
                                l.Text = ReturnServiceName(cnt + 1) + "(" + conditionTravel[cnt].ToString() + ", " + clsObjectClass.objfrmSizingSelection.strarrGridvalues[cnt, 0] + ")";

                            }
                            else
                            {
                                l.Text = ReturnServiceName(cnt + 1) + "(" + conditionTravel[cnt].ToString() + ", " + Math.Round(Convert.ToDouble(clsObjectClass.objfrmSizingSelection.strarrGridvalues[cnt, 0]) * 0.865, 2).ToString() + ")";

                            }
                            // Anchored in data coordinates at the plotted point, so the label
                            // moves with the axes.
                            l.AttachMethod = C1.Win.C1Chart.AttachMethodEnum.DataCoordinate;
                            l.AttachMethodData.GroupIndex = 0;
                            l.AttachMethodData.Y = cv[cnt];
                            l.AttachMethodData.X = conditionTravel[cnt];
                            // Placement depends on the slot and the travel: above 78 the label
                            // goes to the left or below and gets a connector, below 20 it is
                            // pushed further aside, and otherwise it sits next to the point.
                            switch (cnt)
                            {
                                case 0:
                                    if (conditionTravel[cnt] > 78)
                                    {
                                        l.Offset = 10;
                                        l.Compass = LabelCompassEnum.West;
                                        l.Connected = true;
                                    }
                                    else if (conditionTravel[cnt] < 20)
                                    {
                                        l.Offset = 50;
                                        l.Compass = LabelCompassEnum.West;
                                    }
                                    else
                                    {
                                        l.Offset = 15;
                                        l.Compass = LabelCompassEnum.NorthEast;
                                    }
                                    break;
                                case 1:
                                    if (conditionTravel[cnt] > 78)
                                    {
                                        l.Offset = 20;
                                        l.Compass = LabelCompassEnum.SouthWest;
                                        l.Connected = true;
                                    }
                                    else if (conditionTravel[cnt] < 20)
                                    {
                                        l.Offset = 20;
                                        l.Compass = LabelCompassEnum.NorthWest;
                                    }
                                    else
                                    {
                                        l.Offset = 30;
                                        l.Compass = LabelCompassEnum.North;
                                    }
                                    break;
                                case 2:
                                    if (conditionTravel[cnt] > 78)
                                    {
                                        l.Offset = 40;
                                        l.Compass = LabelCompassEnum.SouthWest;
                                        l.Connected = true;
                                    }
                                    else if (conditionTravel[cnt] < 20)
                                    {
                                        l.Offset = 15;
                                        l.Compass = LabelCompassEnum.West;
                                    }
                                    else
                                    {
                                        l.Offset = 15;
                                        l.Compass = LabelCompassEnum.East;
                                    }
                                    break;
                                case 3:
                                    if (conditionTravel[cnt] > 78)
                                    {
                                        l.Offset = 10;
                                        l.Compass = LabelCompassEnum.South;
                                        l.Connected = true;
                                    }
                                    else if (conditionTravel[cnt] < 20)
                                    {
                                        l.Offset = 40;
                                        l.Compass = LabelCompassEnum.NorthEast;
                                    }
                                    else
                                    {
                                        l.Offset = 15;
                                        l.Compass = LabelCompassEnum.SouthEast;
                                    }
                                    break;
                                case 4:
                                    if (conditionTravel[cnt] > 78)
                                    {
                                        l.Offset = 10;
                                        l.Compass = LabelCompassEnum.SouthEast;
                                        l.Connected = true;
                                    }
                                    else if (conditionTravel[cnt] < 15)
                                    {
                                        l.Offset = 40;
                                        l.Compass = LabelCompassEnum.North;

                                    }
                                    else
                                    {
                                        l.Offset = 20;
                                        l.Compass = LabelCompassEnum.South;
                                    }
                                    break;
                                default:
                                    l.Offset = 15;
                                    l.Compass = LabelCompassEnum.Orthogonal;
                                    break;
                            }
                            // Connected is set for every label after the switch, not only for the
                            // travel-above-78 cases.
                            l.Connected = true;
                        }

                    }
                    // The default label style is set after the labels are placed and applies to
                    // all of them.
                    c1Chart1.ChartLabels.DefaultLabelStyle.Border.BorderStyle = C1.Win.C1Chart.BorderStyleEnum.Dash;
                    c1Chart1.ChartLabels.DefaultLabelStyle.ForeColor = System.Drawing.Color.Black;
                    c1Chart1.ChartLabels.DefaultLabelStyle.BackColor = System.Drawing.Color.LightBlue;

                }
            }
            catch (Exception ex)
            {
                frmMsgBox.Show(ex.Message + "frmGraph:PlotPoint", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            // Runs after the catch too, so the copy is disposed on errors; the early return at the
            // empty-cell check leaves the try block before reaching this line.
            dtSizing1.Dispose();
            dtSizing1 = null;
        }
        #endregion Event Handlers
        #region Fill 2nd Grid with Data generated from DB and FL Tables

        /// <summary>
        /// Fill Second Grid With Data generated from DB and FL/Xt values
        /// </summary>
        public void FillSecondGrid()
        {
            // Builds the single Fl or Xt row for the second grid. Stored Graph_L values are kept
            // only while the fluid type, valve size and flow direction match the last recorded
            // ones; otherwise dtCustomGraph or the FL_C/XT_C lookup tables supply the row. The
            // Prev fields in ValveConfigStore are updated at the end, so the next call compares
            // against this one.
            try
            {
                // The two brand branches run the same steps against their own sizing form
                // controls.
                if (ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.Elsato_Ball))
                {

                    // Nothing is built until a valve size is chosen, but the flow direction is
                    // still recorded at the end of the method.
                    if (clsObjectClass.objfrmSizingSelection.cboValveSize.Text != "")
                    {

                        if (Convert.ToInt32(clsObjectClass.objfrmSizingSelection.cboFluidType.SelectedValue) == (int)clmelvoLinVeriables.e_FluidType.Liquid)
                        {
                            Fl_Xt = "Fl";

                        }
                        else if (Convert.ToInt32(clsObjectClass.objfrmSizingSelection.cboFluidType.SelectedValue) == (int)clmelvoLinVeriables.e_FluidType.Gas || Convert.ToInt32(clsObjectClass.objfrmSizingSelection.cboFluidType.SelectedValue) == (int)clmelvoLinVeriables.e_FluidType.Steam)
                        {
                            Fl_Xt = "Xt";

                        }
                        txtValveSize.Text = clsObjectClass.objfrmSizingSelection.cboValveSize.Text;
                        // For the custom size item, the size typed on the sizing form replaces the
                        // combo text.
                        if (clsObjectClass.objfrmSizingSelection.cboValveSize.Text == "Custom [DN Custom]") txtValveSize.Text = clsObjectClass.objfrmSizingSelection.txtValveSize.Text;
                        if (txtValveSize.Text == "")
                        {
                            txtValveSize.Text = clsObjectClass.objfrmSizingSelection.cboValveSize.Text.ToString().Trim();
                            if (txtValveSize.Text.Trim().ToUpper().Contains("CUSTOM"))
                            {
                                txtValveSize.Text = clsObjectClass.objfrmSizingSelection.txtValveSize.Text.ToString().Trim();
                            }
                        }
                        string sValveSize = txtValveSize.Text;
                        // Cuts the text at the first inch mark, e.g. 2.5" becomes 2.5, which is
                        // the form later built into lookup descriptions and compared with the
                        // recorded size.
                        if (sValveSize.Contains('"'))
                        {
                            int i = sValveSize.IndexOf('"');
                            sValveSize = sValveSize.Substring(0, i);
                        }
                        // Size stored for the line item in the Selection table; it is compared
                        // with the displayed size to decide whether stored Fl/Xt values still
                        // apply.
                        string sCurrValveSize = GetValveSize();
                        DataTable dtFl_XtSecondGrid = new DataTable();
                        if (!(bool)clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["IsOpeningPercent"])
                        {
                            sSql = "Select Fl_Xt As [Travel Deg] ,ValveModel,Fl_Xt_10 As [9],Fl_Xt_20 As [18],Fl_Xt_30 As [27],Fl_Xt_40 As [36],Fl_Xt_50 As [45],Fl_Xt_60 As [54],Fl_Xt_70 As [63],Fl_Xt_80 As [72],Fl_Xt_90 As [81],Fl_Xt_100 As [90] from Graph_L WHERE LineItemID=" + ValveConfigStore.Instance().CurrentLineItem.ToString();
                        }
                        else
                        {
                            sSql = "Select Fl_Xt As [Travel%] ,ValveModel,Fl_Xt_10 As [10%],Fl_Xt_20 As [20%],Fl_Xt_30 As [30%],Fl_Xt_40 As [40%],Fl_Xt_50 As [50%],Fl_Xt_60 As [60%],Fl_Xt_70 As [70%],Fl_Xt_80 As [80%],Fl_Xt_90 As [90%],Fl_Xt_100 As [100%] from Graph_L WHERE LineItemID=" + ValveConfigStore.Instance().CurrentLineItem.ToString();
                        }
                        dtFl_XtSecondGrid = clsObjectClass.objclsCommon.FillDataTable(sSql, clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString);
                        // Snapshot of the stored row, taken before any clearing below.
                        MDIMain.dtSecond = dtFl_XtSecondGrid.Copy();

                        // Each of the following checks empties the stored row when something the
                        // Fl/Xt values depend on has changed: the fluid type, the stored size
                        // against the displayed size, the last recorded size, and the flow
                        // direction.
                        if (ValveConfigStore.Instance().PrevFluidType != Fl_Xt)
                            dtFl_XtSecondGrid.Rows.Clear();

                        // On first use the recorded size starts out as the stored size.
                        if (ValveConfigStore.Instance().PrevValveSize == null || ValveConfigStore.Instance().PrevValveSize=="")
                        {
                            ValveConfigStore.Instance().PrevValveSize = sCurrValveSize;
                        }
                        if (sCurrValveSize != sValveSize)
                            dtFl_XtSecondGrid.Rows.Clear();
                        string sValveSizePopup = ValveConfigStore.Instance().PrevValveSize;

                        if (sValveSizePopup.Contains('"'))
                        {
                            int i = sValveSizePopup.IndexOf('"');
                            sValveSizePopup = sValveSizePopup.Substring(0, i);
                        }

                        // When the recorded size matches the displayed one, values kept in
                        // dtCustomGraph replace the stored row, but only while dtCustomGraph has a
                        // 10% value and the flow direction matches the last recorded one.
                        if (sValveSizePopup != sValveSize)
                            dtFl_XtSecondGrid.Rows.Clear();
                        else
                        {

                            if (ValveConfigStore.Instance().dtCustomGraph != null && ValveConfigStore.Instance().dtCustomGraph.Rows.Count > 0
                                    && ValveConfigStore.Instance().dtCustomGraph.Columns.Count > 0
                                    && ValveConfigStore.Instance().dtCustomGraph.Rows[0]["Fl_Xt_10"].ToString() != ""
                                    && ValveConfigStore.Instance().PrevFlowDirectionID == Convert.ToInt32(clsObjectClass.objfrmSizingSelection.cboFlowDirection.SelectedValue))
                            {
                                dtFl_XtSecondGrid.Rows.Clear();
                                DataRow dr = dtFl_XtSecondGrid.NewRow();
                                dtFl_XtSecondGrid.Rows.Add(dr);
                                // Column 0 shows Fl or Xt and ValveModel carries the valve series;
                                // the ten values fill columns 2 to 11.
                                dtFl_XtSecondGrid.Rows[0][0] = Fl_Xt;
                                dtFl_XtSecondGrid.Rows[0]["ValveModel"] = ValveConfigStore.Instance().ValveSeriesID;
                                dtFl_XtSecondGrid.Rows[0][2] = Convert.ToDouble(ValveConfigStore.Instance().dtCustomGraph.Rows[0]["Fl_Xt_10"]); ;
                                dtFl_XtSecondGrid.Rows[0][3] = Convert.ToDouble(ValveConfigStore.Instance().dtCustomGraph.Rows[0]["Fl_Xt_20"]); ;
                                dtFl_XtSecondGrid.Rows[0][4] = Convert.ToDouble(ValveConfigStore.Instance().dtCustomGraph.Rows[0]["Fl_Xt_30"]); ;
                                dtFl_XtSecondGrid.Rows[0][5] = Convert.ToDouble(ValveConfigStore.Instance().dtCustomGraph.Rows[0]["Fl_Xt_40"]); ;
                                dtFl_XtSecondGrid.Rows[0][6] = Convert.ToDouble(ValveConfigStore.Instance().dtCustomGraph.Rows[0]["Fl_Xt_50"]);
                                dtFl_XtSecondGrid.Rows[0][7] = Convert.ToDouble(ValveConfigStore.Instance().dtCustomGraph.Rows[0]["Fl_Xt_60"]);
                                dtFl_XtSecondGrid.Rows[0][8] = Convert.ToDouble(ValveConfigStore.Instance().dtCustomGraph.Rows[0]["Fl_Xt_70"]);
                                dtFl_XtSecondGrid.Rows[0][9] = Convert.ToDouble(ValveConfigStore.Instance().dtCustomGraph.Rows[0]["Fl_Xt_80"]);
                                dtFl_XtSecondGrid.Rows[0][10] = Convert.ToDouble(ValveConfigStore.Instance().dtCustomGraph.Rows[0]["Fl_Xt_90"]);
                                dtFl_XtSecondGrid.Rows[0][11] = Convert.ToDouble(ValveConfigStore.Instance().dtCustomGraph.Rows[0]["Fl_Xt_100"]);
                            }
                        }

                        // Checked again after the dtCustomGraph copy, so a change of flow
                        // direction also throws those values away.
                        if (ValveConfigStore.Instance().PrevFlowDirectionID != Convert.ToInt32(clsObjectClass.objfrmSizingSelection.cboFlowDirection.SelectedValue))   
                            dtFl_XtSecondGrid.Rows.Clear();

                        if (ValveConfigStore.Instance().PrevFluidType != Fl_Xt)
                            dtFl_XtSecondGrid.Rows.Clear();


                        // No usable row is left, so a new one is built from the lookup tables.
                        if (dtFl_XtSecondGrid == null || !(dtFl_XtSecondGrid.Rows.Count > 0))
                        {
                            DataRow dr = dtFl_XtSecondGrid.NewRow();
                            dtFl_XtSecondGrid.Rows.Add(dr);
                            dtFl_XtSecondGrid.Rows[0][0] = Fl_Xt;

                            string sFlowDirection = clsObjectClass.objfrmSizingSelection.cboFlowDirection.Text;
                            if (sValveSize.Contains('"'))
                            {
                                int i = sValveSize.IndexOf('"');
                                sValveSize = sValveSize.Substring(0, i);
                            }
                            // Single quotes are doubled so the size text can sit inside the SQL
                            // string literal.
                            sValveSize = sValveSize.Replace("'", "''");
                            string sFl = Fl_Xt;
                            string sQuery = string.Empty;
                            int ConnectType = Convert.ToInt32(clsObjectClass.objfrmSizingSelection.cboEndConnection.SelectedValue);
                            // Body design 101, and 105 with end connection 113, use one shared Fl
                            // row and an Xt row chosen by size. Other 105 connections and all
                            // other designs look up rows by valve series, flow direction text and
                            // size.
                            if (Convert.ToInt32(clsObjectClass.objfrmSizingSelection.cboBodyDesign.SelectedValue) == 101)
                            {
                                double dVSize = 0;
                                // A size that is empty or contains '-' or '/', such as 1-1/2 or
                                // 3/4, stays 0 and therefore takes the up-to-4 Xt row.
                                if (sValveSize != "" && !sValveSize.Contains('-') && !sValveSize.Contains('/'))
                                {
                                    dVSize = Convert.ToDouble(sValveSize);
                                }


                                if (Fl_Xt == "Fl")
                                {
                                    sQuery = "select Fl0,Fl10,Fl20,Fl30,Fl40,Fl50,Fl60,Fl70,Fl80,Fl90,Fl100 from FL_C where description = 'CALRIVANModels-Resilent ButterFly Valve'";
                                }
                                else
                                {
                                    // Split at 4: sizes up to and including 4 use one Xt row,
                                    // larger sizes the other.
                                    if (dVSize <= 4)
                                        sQuery = "select Xt0,Xt10,Xt20,Xt30,Xt40,Xt50,Xt60,Xt70,Xt80,Xt90,Xt100 from XT_C where description like 'Resilient  Calrivan Valve2\"%'";
                                    else
                                        sQuery = "select Xt0,Xt10,Xt20,Xt30,Xt40,Xt50,Xt60,Xt70,Xt80,Xt90,Xt100 from XT_C where description like 'Resilient Calrivan Valve -Above 4\"'";
                                }
                                // dtCustom is replaced on every query, so only the row from the
                                // last lookup is copied into the grid.
                                dtCustom = clsObjectClass.objclsCommon.FillDataTable(sQuery, clmelvoLinVeriables.objclmelvoLinVariables.sInputConnString);

                            }
                            else if (Convert.ToInt32(clsObjectClass.objfrmSizingSelection.cboBodyDesign.SelectedValue) == 105)
                            {
                                if (Convert.ToInt32(clsObjectClass.objfrmSizingSelection.cboEndConnection.SelectedValue) == 113)
                                {

                                    double dVSize = 0;
                                    if (sValveSize != "" && !sValveSize.Contains('-') && !sValveSize.Contains('/'))
                                    {
                                        dVSize = Convert.ToDouble(sValveSize);
                                    }


                                    if (Fl_Xt == "Fl")
                                    {
                                        sQuery = "select Fl0,Fl10,Fl20,Fl30,Fl40,Fl50,Fl60,Fl70,Fl80,Fl90,Fl100 from FL_C where description = 'CALRIVANModels-Resilent ButterFly Valve'";
                                    }
                                    else
                                    {
                                        if (dVSize <= 4)
                                            sQuery = "select Xt0,Xt10,Xt20,Xt30,Xt40,Xt50,Xt60,Xt70,Xt80,Xt90,Xt100 from XT_C where description like 'Resilient  Calrivan Valve2\"%'";
                                        else
                                            sQuery = "select Xt0,Xt10,Xt20,Xt30,Xt40,Xt50,Xt60,Xt70,Xt80,Xt90,Xt100 from XT_C where description like 'Resilient Calrivan Valve -Above 4\"'";
                                    }
                                    dtCustom = clsObjectClass.objclsCommon.FillDataTable(sQuery, clmelvoLinVeriables.objclmelvoLinVariables.sInputConnString);
                                }
                                else
                                {


                                    if (sFl == "Fl")
                                    {

                                        if (ValveConfigStore.Instance().ValveSeriesID == 110 || ValveConfigStore.Instance().ValveSeriesID == 248)
                                        {
                                            if ((sFlowDirection == "Shaft Down") || (sFlowDirection == "Shaft Up"))
                                            {
                                                // Series 110 and 248 match the segmented ball valve
                                                // Fl description only for Shaft Down or Shaft Up;
                                                // any other direction leaves sQuery as it was, empty
                                                // at first.
                                                sQuery = "select Fl0,Fl10,Fl20,Fl30,Fl40,Fl50,Fl60,Fl70,Fl80,Fl90,Fl100 from FL_C where description = 'Segmented BALL VALVE-" + sValveSize + "\"'";
                                            }
                                        }
                                        else
                                            if (sFlowDirection == "Bi - directional")
                                            {
                                                sQuery = "select Fl0,Fl10,Fl20,Fl30,Fl40,Fl50,Fl60,Fl70,Fl80,Fl90,Fl100 from FL_C where description = 'GarbeNexlok Calrivan Valve-Downstream-" + sValveSize + "\"'";
                                            }
                                            else if (sFlowDirection == "Retainer Upstream")
                                            {
                                                sQuery = "select Fl0,Fl10,Fl20,Fl30,Fl40,Fl50,Fl60,Fl70,Fl80,Fl90,Fl100 from FL_C where description = 'GarbeNexlok Calrivan Valve-Upstream-" + sValveSize + "\"'";
                                            }
                                    }
                                    else
                                    {
                                        // Xt rows are matched with LIKE and a leading %, so any
                                        // description that ends in the size followed by an inch
                                        // mark matches.
                                        sQuery = "select Xt0,Xt10,Xt20,Xt30,Xt40,Xt50,Xt60,Xt70,Xt80,Xt90,Xt100 from XT_C where description like '%Segmented BALL VALVE-" + sValveSize + "\"'";
                                    }
                                    dtCustom = clsObjectClass.objclsCommon.FillDataTable(sQuery, clmelvoLinVeriables.objclmelvoLinVariables.sInputConnString);
                                    // No exact row: the search retries with larger sizes in steps
                                    // of 0.5.
                                    if (dtCustom.Rows.Count == 0)
                                    {
                                        double tmpValveSize = 0;
                                        if (sValveSize != "" && !sValveSize.Contains('-') && !sValveSize.Contains('/'))
                                        {
                                            tmpValveSize = Convert.ToDouble(sValveSize);
                                        }
                                        // Capped at 60; a size that could not be parsed stays 0,
                                        // so the loop below does not run at all.
                                        if (tmpValveSize > 60)
                                            tmpValveSize = 60;
                                        // The loop counter and tmpValveSize both rise by 0.5 on
                                        // each miss, so the loop goes on until a row is found or
                                        // tmpValveSize passes 60. Starting at 2.5, the sizes tried
                                        // are 2.5, 3, 3.5 and so on; only queries built from
                                        // tmpValveSize change between tries.
                                        for (double i = 1; i <= tmpValveSize; i += 0.5)
                                        {
                                            if (sFl == "Fl")
                                            {
                                                // Inside the retry, the Fl queries for series
                                                // 230/248 and 110 are built from sValveSize, so only
                                                // the Bi - directional and Retainer Upstream queries
                                                // change with tmpValveSize.
                                                if (ValveConfigStore.Instance().ValveSeriesID == 230 || ValveConfigStore.Instance().ValveSeriesID == 248)
                                                {
                                                    if (sFlowDirection == "Preferred (Shaft Side)")
                                                    {
                                                        sQuery = "select Fl0,Fl10,Fl20,Fl30,Fl40,Fl50,Fl60,Fl70,Fl80,Fl90,Fl100 from FL_C where description = 'GarbeNexlok Calrivan Valve-Downstream-" + sValveSize + "\"'";
                                                    }
                                                    else if (sFlowDirection == "Non Preferred (Disc Side)")
                                                    {
                                                        sQuery = "select Fl0,Fl10,Fl20,Fl30,Fl40,Fl50,Fl60,Fl70,Fl80,Fl90,Fl100 from FL_C where description = 'GarbeNexlok Calrivan Valve-Upstream-" + sValveSize + "\"'";
                                                    }
                                                }
                                                else
                                                    if (ValveConfigStore.Instance().ValveSeriesID == 110)
                                                    {
                                                        if (sFlowDirection == "Shaft Down")
                                                        {
                                                            sQuery = "select Fl0,Fl10,Fl20,Fl30,Fl40,Fl50,Fl60,Fl70,Fl80,Fl90,Fl100 from FL_C where description = 'Segmented BALL VALVE-" + sValveSize + "\"'";
                                                        }
                                                    }
                                                    else
                                                        if (sFlowDirection == "Bi - directional")
                                                        {
                                                            // tmpValveSize prints as 3 or 3.5, never as 3.0, so
                                                            // the descriptions searched carry no trailing zero.
                                                            sQuery = "select Fl0,Fl10,Fl20,Fl30,Fl40,Fl50,Fl60,Fl70,Fl80,Fl90,Fl100 from FL_C where description = 'GarbeNexlok Calrivan Valve-Downstream-" + tmpValveSize.ToString() + "\"'";
                                                        }
                                                        else if (sFlowDirection == "Retainer Upstream")
                                                        {
                                                            sQuery = "select Fl0,Fl10,Fl20,Fl30,Fl40,Fl50,Fl60,Fl70,Fl80,Fl90,Fl100 from FL_C where description = 'GarbeNexlok Calrivan Valve-Upstream-" + tmpValveSize.ToString() + "\"'";
                                                        }
                                            }
                                            else
                                            {
                                                // Series 110 with the size set to
                                                // clmelvoLinVeriables.OtherValveSize matches
                                                // segmented ball valve Xt rows; every other case
                                                // matches the Calrivan Valve Xt rows.
                                                if (ValveConfigStore.Instance().ValveSeriesID == 110 && ValveConfigStore.Instance().ValveSize == clmelvoLinVeriables.OtherValveSize)
                                                {
                                                    sQuery = "select Xt0,Xt10,Xt20,Xt30,Xt40,Xt50,Xt60,Xt70,Xt80,Xt90,Xt100 from XT_C where description like'%Segmented BALL VALVE-" + tmpValveSize.ToString() + "\"'";
                                                }
                                                else
                                                {
                                                    sQuery = "select Xt0,Xt10,Xt20,Xt30,Xt40,Xt50,Xt60,Xt70,Xt80,Xt90,Xt100 from XT_C where description like '%Calrivan Valve " + tmpValveSize.ToString() + "\"'";
                                                }
                                            }
                                            dtCustom = clsObjectClass.objclsCommon.FillDataTable(sQuery, clmelvoLinVeriables.objclmelvoLinVariables.sInputConnString);
                                            if (dtCustom.Rows.Count > 0)
                                            {
                                                break;
                                            }
                                            else
                                            {
                                                tmpValveSize += 0.5;
                                            }
                                            // Past 60 with nothing found: Xt gets an empty row and
                                            // Fl gets a fixed default Fl row, so the grid still
                                            // receives a row.
                                            if (tmpValveSize > 60)
                                            {
                                                if (dtCustom.Rows.Count == 0)
                                                {
                                                    if (sFl == "Xt")
                                                    {
                                                        dtCustom.Rows.Add();
                                                        dtCustom.AcceptChanges();
                                                    }
                                                    else
                                                    {
                                                        dtCustom.Rows.Add();
                                                        // These defaults exist only in this branch; the
                                                        // other searches end with no row, which leaves the
                                                        // Fl/Xt cells blank.
                                                        dtCustom.Rows[0]["Fl0"] = "0";
                                                        dtCustom.Rows[0]["Fl10"] = "0.872";
                                                        dtCustom.Rows[0]["Fl20"] = "0.872";
                                                        dtCustom.Rows[0]["Fl30"] = "0.872";
                                                        dtCustom.Rows[0]["Fl40"] = "0.893";
                                                        dtCustom.Rows[0]["Fl50"] = "0.909";
                                                        dtCustom.Rows[0]["Fl60"] = "0.912";
                                                        dtCustom.Rows[0]["Fl70"] = "0.896";
                                                        dtCustom.Rows[0]["Fl80"] = "0.849";
                                                        dtCustom.Rows[0]["Fl90"] = "0.747";
                                                        dtCustom.Rows[0]["Fl100"] = "0.606";
                                                        dtCustom.AcceptChanges();
                                                    }
                                                }
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {

                                // Designs other than 101 and 105 follow the same series and
                                // direction rules, with Xt rows matched by the Calrivan Valve
                                // description and the size.
                                if (sFl == "Fl")
                                {
                                    if (ValveConfigStore.Instance().ValveSeriesID == 230 || ValveConfigStore.Instance().ValveSeriesID == 248)
                                    {
                                        if (sFlowDirection == "Preferred (Shaft Side)")
                                        {
                                            sQuery = "select Fl0,Fl10,Fl20,Fl30,Fl40,Fl50,Fl60,Fl70,Fl80,Fl90,Fl100 from FL_C where description = 'GarbeNexlok Calrivan Valve-Downstream-" + sValveSize + "\"'";
                                        }
                                        else if (sFlowDirection == "Non Preferred (Disc Side)")
                                        {
                                            sQuery = "select Fl0,Fl10,Fl20,Fl30,Fl40,Fl50,Fl60,Fl70,Fl80,Fl90,Fl100 from FL_C where description = 'GarbeNexlok Calrivan Valve-Upstream-" + sValveSize + "\"'";
                                        }
                                    }
                                    else
                                        if (sFlowDirection == "Bi - directional")
                                        {
                                            sQuery = "select Fl0,Fl10,Fl20,Fl30,Fl40,Fl50,Fl60,Fl70,Fl80,Fl90,Fl100 from FL_C where description = 'GarbeNexlok Calrivan Valve-Downstream-" + sValveSize + "\"'";
                                        }
                                        else if (sFlowDirection == "Retainer Upstream")
                                        {
                                            sQuery = "select Fl0,Fl10,Fl20,Fl30,Fl40,Fl50,Fl60,Fl70,Fl80,Fl90,Fl100 from FL_C where description = 'GarbeNexlok Calrivan Valve-Upstream-" + sValveSize + "\"'";
                                        }
                                }
                                else
                                {
                                    sQuery = "select Xt0,Xt10,Xt20,Xt30,Xt40,Xt50,Xt60,Xt70,Xt80,Xt90,Xt100 from XT_C where description like '%Calrivan Valve " + sValveSize + "\"'";
                                }
                                dtCustom = clsObjectClass.objclsCommon.FillDataTable(sQuery,clmelvoLinVeriables.objclmelvoLinVariables.sInputConnString);
                                // Same half-size search as above, but reaching 60 without a match
                                // simply stops, leaving dtCustom empty and the Fl/Xt cells blank.
                                if (dtCustom.Rows.Count == 0)
                                {
                                    double tmpValveSize = 0;
                                    if (sValveSize != "" && !sValveSize.Contains('-') && !sValveSize.Contains('/'))
                                    {
                                        tmpValveSize = Convert.ToDouble(sValveSize);
                                    }
                                    if (tmpValveSize > 60)
                                        tmpValveSize = 60;

                                    for (double i = 1; i <= tmpValveSize ; i += 0.5)
                                    {
                                        if (sFl == "Fl")
                                        {
                                            if (ValveConfigStore.Instance().ValveSeriesID == 230 || ValveConfigStore.Instance().ValveSeriesID == 248)
                                            {
                                                if (sFlowDirection == "Preferred (Shaft Side)")
                                                {
                                                    sQuery = "select Fl0,Fl10,Fl20,Fl30,Fl40,Fl50,Fl60,Fl70,Fl80,Fl90,Fl100 from FL_C where description = 'GarbeNexlok Calrivan Valve-Downstream-" + sValveSize + "\"'";
                                                }
                                                else if (sFlowDirection == "Non Preferred (Disc Side)")
                                                {
                                                    sQuery = "select Fl0,Fl10,Fl20,Fl30,Fl40,Fl50,Fl60,Fl70,Fl80,Fl90,Fl100 from FL_C where description = 'GarbeNexlok Calrivan Valve-Upstream-" + sValveSize + "\"'";
                                                }
                                            }
                                            else
                                                if (sFlowDirection == "Bi - directional")
                                                {
                                                    sQuery = "select Fl0,Fl10,Fl20,Fl30,Fl40,Fl50,Fl60,Fl70,Fl80,Fl90,Fl100 from FL_C where description = 'GarbeNexlok Calrivan Valve-Downstream-" + tmpValveSize.ToString() + "\"'";
                                                }
                                                else if (sFlowDirection == "Retainer Upstream")
                                                {
                                                    sQuery = "select Fl0,Fl10,Fl20,Fl30,Fl40,Fl50,Fl60,Fl70,Fl80,Fl90,Fl100 from FL_C where description = 'GarbeNexlok Calrivan Valve-Upstream-" + tmpValveSize.ToString() + "\"'";

                                                }
                                        }
                                        else
                                        {
                                            sQuery = "select Xt0,Xt10,Xt20,Xt30,Xt40,Xt50,Xt60,Xt70,Xt80,Xt90,Xt100 from XT_C where description like '%Calrivan Valve " + tmpValveSize.ToString() + "\"'";
                                        }
                                        dtCustom = clsObjectClass.objclsCommon.FillDataTable(sQuery, clmelvoLinVeriables.objclmelvoLinVariables.sInputConnString);
                                        if (dtCustom.Rows.Count > 0)
                                        {
                                            break;
                                        }
                                        else
                                        {
                                            tmpValveSize += 0.5;
                                        }
                                        if (tmpValveSize > 60)
                                        {
                                            break;
                                        }
                                    }
                                }
                            }
                            // Lookup rows have 11 columns, 0% to 100%. Copying starts at grid
                            // column 1, so the 0% value lands in ValveModel and the 10% to 100%
                            // values line up with columns 2 to 11.
                            int ctr = 1;
                            if (dtCustom.Rows.Count > 0)
                            {
                                for (int i = 0; i < dtCustom.Columns.Count; i++)
                                {
                                    dtFl_XtSecondGrid.Rows[0][ctr] = dtCustom.Rows[0][i];
                                    ctr++;
                                }
                            }

                        }
                        // Recorded only now, after every comparison above has used the old value.
                        ValveConfigStore.Instance().PrevFluidType = Fl_Xt;
                        c1TrueDBGrid2.DataSource = dtFl_XtSecondGrid;
                        // Mirrors the row into dtCustomGraph, with empty cells stored there as 0.
                        UpdateFlDataSet();
                        FormatGridStyle();

                        c1TrueDBGrid2.AllowAddNew = false;
                        // Recorded after use, in the same way as the fluid type.
                        ValveConfigStore.Instance().PrevFlowDirectionID = Convert.ToInt32(clsObjectClass.objfrmSizingSelection.cboFlowDirection.SelectedValue);
                    }
                }
                else
                {
                    // Same flow as the first branch, reading the other brand's size, valve type,
                    // end connection and flow direction controls.
                    if (clsObjectClass.objfrmSizingSelection.cboCalrivanValveSize.Text != "")
                    {

                        if (Convert.ToInt32(clsObjectClass.objfrmSizingSelection.cboFluidType.SelectedValue) == (int)clmelvoLinVeriables.e_FluidType.Liquid)
                        {
                            Fl_Xt = "Fl";

                        }
                        else if (Convert.ToInt32(clsObjectClass.objfrmSizingSelection.cboFluidType.SelectedValue) == (int)clmelvoLinVeriables.e_FluidType.Gas || Convert.ToInt32(clsObjectClass.objfrmSizingSelection.cboFluidType.SelectedValue) == (int)clmelvoLinVeriables.e_FluidType.Steam)
                        {
                            Fl_Xt = "Xt";

                        }
                        txtCalrivanValveSize.Text = clsObjectClass.objfrmSizingSelection.cboCalrivanValveSize.Text;
                        if (clsObjectClass.objfrmSizingSelection.cboCalrivanValveSize.Text == "Custom [DN Custom]") txtCalrivanValveSize.Text = clsObjectClass.objfrmSizingSelection.txtCalrivanValveSize.Text;
                        if (txtCalrivanValveSize.Text == "")
                        {
                            txtCalrivanValveSize.Text = clsObjectClass.objfrmSizingSelection.cboCalrivanValveSize.Text.ToString().Trim();
                            if (txtCalrivanValveSize.Text.Trim().ToUpper().Contains("CUSTOM"))
                            {
                                txtCalrivanValveSize.Text = clsObjectClass.objfrmSizingSelection.txtCalrivanValveSize.Text.ToString().Trim();
                            }
                        }
                        string sValveSize = txtCalrivanValveSize.Text;
                        if (sValveSize.Contains('"'))
                        {
                            int i = sValveSize.IndexOf('"');
                            sValveSize = sValveSize.Substring(0, i);
                        }
                        string sCurrValveSize = GetValveSize();
                        DataTable dtFl_XtSecondGrid = new DataTable();
                        if (!(bool)clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["IsOpeningPercent"])
                        {
                            sSql = "Select Fl_Xt As [Travel Deg] ,ValveModel,Fl_Xt_10 As [9],Fl_Xt_20 As [18],Fl_Xt_30 As [27],Fl_Xt_40 As [36],Fl_Xt_50 As [45],Fl_Xt_60 As [54],Fl_Xt_70 As [63],Fl_Xt_80 As [72],Fl_Xt_90 As [81],Fl_Xt_100 As [90] from Graph_L WHERE LineItemID=" + ValveConfigStore.Instance().CurrentLineItem.ToString();
                        }
                        else
                        {
                            sSql = "Select Fl_Xt As [Travel%] ,ValveModel,Fl_Xt_10 As [10%],Fl_Xt_20 As [20%],Fl_Xt_30 As [30%],Fl_Xt_40 As [40%],Fl_Xt_50 As [50%],Fl_Xt_60 As [60%],Fl_Xt_70 As [70%],Fl_Xt_80 As [80%],Fl_Xt_90 As [90%],Fl_Xt_100 As [100%] from Graph_L WHERE LineItemID=" + ValveConfigStore.Instance().CurrentLineItem.ToString();
                        }
                        dtFl_XtSecondGrid = clsObjectClass.objclsCommon.FillDataTable(sSql, clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString);
                        MDIMain.dtSecond = dtFl_XtSecondGrid.Copy();

                        if (ValveConfigStore.Instance().PrevFluidType != Fl_Xt)
                            dtFl_XtSecondGrid.Rows.Clear();
                        if (ValveConfigStore.Instance().PrevValveSize == null || ValveConfigStore.Instance().PrevValveSize == "")
                        {
                            ValveConfigStore.Instance().PrevValveSize = sCurrValveSize;
                        }
                        if (sCurrValveSize != sValveSize)
                            dtFl_XtSecondGrid.Rows.Clear();
                        string sValveSizePopup = ValveConfigStore.Instance().PrevValveSize;

                        if (sValveSizePopup.Contains('"'))
                        {
                            int i = sValveSizePopup.IndexOf('"');
                            sValveSizePopup = sValveSizePopup.Substring(0, i);
                        }

                        if (sValveSizePopup != sValveSize)
                            dtFl_XtSecondGrid.Rows.Clear();
                        else
                        {


                            if (ValveConfigStore.Instance().dtCustomGraph != null && ValveConfigStore.Instance().dtCustomGraph.Rows.Count > 0
                                    && ValveConfigStore.Instance().dtCustomGraph.Columns.Count > 0
                                    && ValveConfigStore.Instance().dtCustomGraph.Rows[0]["Fl_Xt_10"].ToString() != ""
                                     && ValveConfigStore.Instance().PrevFlowDirectionID == Convert.ToInt32(clsObjectClass.objfrmSizingSelection.cboCalrivanFlowDirection.SelectedValue))
                            {
                                dtFl_XtSecondGrid.Rows.Clear();
                                DataRow dr = dtFl_XtSecondGrid.NewRow();
                                dtFl_XtSecondGrid.Rows.Add(dr);
                                dtFl_XtSecondGrid.Rows[0][0] = Fl_Xt;
                                dtFl_XtSecondGrid.Rows[0]["ValveModel"] = ValveConfigStore.Instance().ValveSeriesID;
                                dtFl_XtSecondGrid.Rows[0][2] = Convert.ToDouble(ValveConfigStore.Instance().dtCustomGraph.Rows[0]["Fl_Xt_10"]); ;
                                dtFl_XtSecondGrid.Rows[0][3] = Convert.ToDouble(ValveConfigStore.Instance().dtCustomGraph.Rows[0]["Fl_Xt_20"]); ;
                                dtFl_XtSecondGrid.Rows[0][4] = Convert.ToDouble(ValveConfigStore.Instance().dtCustomGraph.Rows[0]["Fl_Xt_30"]); ;
                                dtFl_XtSecondGrid.Rows[0][5] = Convert.ToDouble(ValveConfigStore.Instance().dtCustomGraph.Rows[0]["Fl_Xt_40"]); ;
                                dtFl_XtSecondGrid.Rows[0][6] = Convert.ToDouble(ValveConfigStore.Instance().dtCustomGraph.Rows[0]["Fl_Xt_50"]);
                                dtFl_XtSecondGrid.Rows[0][7] = Convert.ToDouble(ValveConfigStore.Instance().dtCustomGraph.Rows[0]["Fl_Xt_60"]);
                                dtFl_XtSecondGrid.Rows[0][8] = Convert.ToDouble(ValveConfigStore.Instance().dtCustomGraph.Rows[0]["Fl_Xt_70"]);
                                dtFl_XtSecondGrid.Rows[0][9] = Convert.ToDouble(ValveConfigStore.Instance().dtCustomGraph.Rows[0]["Fl_Xt_80"]);
                                dtFl_XtSecondGrid.Rows[0][10] = Convert.ToDouble(ValveConfigStore.Instance().dtCustomGraph.Rows[0]["Fl_Xt_90"]);
                                dtFl_XtSecondGrid.Rows[0][11] = Convert.ToDouble(ValveConfigStore.Instance().dtCustomGraph.Rows[0]["Fl_Xt_100"]);
                            }
                        }

                        if (ValveConfigStore.Instance().PrevFlowDirectionID != Convert.ToInt32(clsObjectClass.objfrmSizingSelection.cboCalrivanFlowDirection.SelectedValue))
                            dtFl_XtSecondGrid.Rows.Clear();

                        if (ValveConfigStore.Instance().PrevFluidType != Fl_Xt)
                            dtFl_XtSecondGrid.Rows.Clear();


                        if (dtFl_XtSecondGrid == null || !(dtFl_XtSecondGrid.Rows.Count > 0))
                        {
                            DataRow dr = dtFl_XtSecondGrid.NewRow();
                            dtFl_XtSecondGrid.Rows.Add(dr);
                            dtFl_XtSecondGrid.Rows[0][0] = Fl_Xt;

                            string sFlowDirection = clsObjectClass.objfrmSizingSelection.cboCalrivanFlowDirection.Text;
                            if (sValveSize.Contains('"'))
                            {
                                int i = sValveSize.IndexOf('"');
                                sValveSize = sValveSize.Substring(0, i);
                            }
                            sValveSize = sValveSize.Replace("'", "''");
                            string sFl = Fl_Xt;
                            string sQuery = string.Empty;
                            int ConnectType = Convert.ToInt32(clsObjectClass.objfrmSizingSelection.cboSelCalrivanEndConnection.SelectedValue);
                            // cboSelCalrivanValveType plays the part the body design plays above:
                            // 101, and 105 with connection 113, use the shared rows, and a failed
                            // retry here leaves the row without lookup values.
                            if (Convert.ToInt32(clsObjectClass.objfrmSizingSelection.cboSelCalrivanValveType.SelectedValue) == 101)
                            {
                                double dVSize = 0;
                                if (sValveSize != "" && !sValveSize.Contains('-') && !sValveSize.Contains('/'))
                                {
                                    dVSize = Convert.ToDouble(sValveSize);
                                }


                                if (Fl_Xt == "Fl")
                                {
                                    sQuery = "select Fl0,Fl10,Fl20,Fl30,Fl40,Fl50,Fl60,Fl70,Fl80,Fl90,Fl100 from FL_C where description = 'CALRIVANModels-Resilent ButterFly Valve'";
                                }
                                else
                                {
                                    if (dVSize <= 4)
                                        sQuery = "select Xt0,Xt10,Xt20,Xt30,Xt40,Xt50,Xt60,Xt70,Xt80,Xt90,Xt100 from XT_C where description like 'Resilient  Calrivan Valve2\"%'";
                                    else
                                        sQuery = "select Xt0,Xt10,Xt20,Xt30,Xt40,Xt50,Xt60,Xt70,Xt80,Xt90,Xt100 from XT_C where description like 'Resilient Calrivan Valve -Above 4\"'";
                                }
                                dtCustom = clsObjectClass.objclsCommon.FillDataTable(sQuery, clmelvoLinVeriables.objclmelvoLinVariables.sInputConnString);

                            }
                            else if (Convert.ToInt32(clsObjectClass.objfrmSizingSelection.cboSelCalrivanValveType.SelectedValue) == 105)
                            {
                                if (Convert.ToInt32(clsObjectClass.objfrmSizingSelection.cboSelCalrivanEndConnection.SelectedValue) == 113)
                                {
                                    double dVSize = 0;
                                    if (sValveSize != "" && !sValveSize.Contains('-') && !sValveSize.Contains('/'))
                                    {
                                        dVSize = Convert.ToDouble(sValveSize);
                                    }


                                    if (Fl_Xt == "Fl")
                                    {
                                        sQuery = "select Fl0,Fl10,Fl20,Fl30,Fl40,Fl50,Fl60,Fl70,Fl80,Fl90,Fl100 from FL_C where description = 'CALRIVANModels-Resilent ButterFly Valve'";
                                    }
                                    else
                                    {
                                        if (dVSize <= 4)
                                            sQuery = "select Xt0,Xt10,Xt20,Xt30,Xt40,Xt50,Xt60,Xt70,Xt80,Xt90,Xt100 from XT_C where description like 'Resilient  Calrivan Valve2\"%'";
                                        else
                                            sQuery = "select Xt0,Xt10,Xt20,Xt30,Xt40,Xt50,Xt60,Xt70,Xt80,Xt90,Xt100 from XT_C where description like 'Resilient Calrivan Valve -Above 4\"'";
                                    }
                                    dtCustom = clsObjectClass.objclsCommon.FillDataTable(sQuery, clmelvoLinVeriables.objclmelvoLinVariables.sInputConnString);
                                }
                                else
                                {


                                    if (sFl == "Fl")
                                    {
                                        if (ValveConfigStore.Instance().ValveSeriesID == 230 || ValveConfigStore.Instance().ValveSeriesID == 248)
                                        {
                                            if (sFlowDirection == "Preferred (Shaft Side)")
                                            {
                                                sQuery = "select Fl0,Fl10,Fl20,Fl30,Fl40,Fl50,Fl60,Fl70,Fl80,Fl90,Fl100 from FL_C where description = 'GarbeNexlok Calrivan Valve-Downstream-" + sValveSize + "\"'";
                                            }
                                            else if (sFlowDirection == "Non Preferred (Disc Side)")
                                            {
                                                sQuery = "select Fl0,Fl10,Fl20,Fl30,Fl40,Fl50,Fl60,Fl70,Fl80,Fl90,Fl100 from FL_C where description = 'GarbeNexlok Calrivan Valve-Upstream-" + sValveSize + "\"'";
                                            }
                                        }
                                        else
                                            if (sFlowDirection == "Bi - directional")
                                            {
                                                sQuery = "select Fl0,Fl10,Fl20,Fl30,Fl40,Fl50,Fl60,Fl70,Fl80,Fl90,Fl100 from FL_C where description = 'GarbeNexlok Calrivan Valve-Downstream-" + sValveSize + "\"'";
                                            }
                                            else if (sFlowDirection == "Retainer Upstream")
                                            {
                                                sQuery = "select Fl0,Fl10,Fl20,Fl30,Fl40,Fl50,Fl60,Fl70,Fl80,Fl90,Fl100 from FL_C where description = 'GarbeNexlok Calrivan Valve-Upstream-" + sValveSize + "\"'";
                                            }
                                    }
                                    else
                                    {
                                        sQuery = "select Xt0,Xt10,Xt20,Xt30,Xt40,Xt50,Xt60,Xt70,Xt80,Xt90,Xt100 from XT_C where description like '%Calrivan Valve " + sValveSize + "\"'";
                                    }
                                    dtCustom = clsObjectClass.objclsCommon.FillDataTable(sQuery, clmelvoLinVeriables.objclmelvoLinVariables.sInputConnString);
                                    if (dtCustom.Rows.Count == 0)
                                    {
                                        double tmpValveSize = 0;
                                        if (sValveSize != "" && !sValveSize.Contains('-') && !sValveSize.Contains('/'))
                                        {
                                            tmpValveSize = Convert.ToDouble(sValveSize);
                                        }
                                        if (tmpValveSize > 60)
                                            tmpValveSize = 60;
                                        for (double i = 1; i <= tmpValveSize; i += 0.5)
                                        {

                                            if (sFl == "Fl")
                                            {
                                                if (ValveConfigStore.Instance().ValveSeriesID == 230 || ValveConfigStore.Instance().ValveSeriesID == 248)
                                                {
                                                    if (sFlowDirection == "Preferred (Shaft Side)")
                                                    {
                                                        sQuery = "select Fl0,Fl10,Fl20,Fl30,Fl40,Fl50,Fl60,Fl70,Fl80,Fl90,Fl100 from FL_C where description = 'GarbeNexlok Calrivan Valve-Downstream-" + sValveSize + "\"'";
                                                    }
                                                    else if (sFlowDirection == "Non Preferred (Disc Side)")
                                                    {
                                                        sQuery = "select Fl0,Fl10,Fl20,Fl30,Fl40,Fl50,Fl60,Fl70,Fl80,Fl90,Fl100 from FL_C where description = 'GarbeNexlok Calrivan Valve-Upstream-" + sValveSize + "\"'";
                                                    }
                                                }
                                                else
                                                    if (sFlowDirection == "Bi - directional")
                                                    {
                                                        sQuery = "select Fl0,Fl10,Fl20,Fl30,Fl40,Fl50,Fl60,Fl70,Fl80,Fl90,Fl100 from FL_C where description = 'GarbeNexlok Calrivan Valve-Downstream-" + tmpValveSize.ToString() + "\"'";
                                                    }
                                                    else if (sFlowDirection == "Retainer Upstream")
                                                    {
                                                        sQuery = "select Fl0,Fl10,Fl20,Fl30,Fl40,Fl50,Fl60,Fl70,Fl80,Fl90,Fl100 from FL_C where description = 'GarbeNexlok Calrivan Valve-Upstream-" + tmpValveSize.ToString() + "\"'";
                                                    }
                                            }
                                            else
                                            {
                                                sQuery = "select Xt0,Xt10,Xt20,Xt30,Xt40,Xt50,Xt60,Xt70,Xt80,Xt90,Xt100 from XT_C where description like '%Calrivan Valve " + tmpValveSize.ToString() + "\"'";
                                            }
                                            dtCustom = clsObjectClass.objclsCommon.FillDataTable(sQuery, clmelvoLinVeriables.objclmelvoLinVariables.sInputConnString);
                                            if (dtCustom.Rows.Count > 0)
                                            {
                                                break;
                                            }
                                            else
                                            {
                                                tmpValveSize += 0.5;
                                            }
                                            if (tmpValveSize > 60)
                                            {
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                if (sFl == "Fl")
                                {
                                    if (ValveConfigStore.Instance().ValveSeriesID == 230 || ValveConfigStore.Instance().ValveSeriesID == 248)
                                    {
                                        if (sFlowDirection == "Preferred (Shaft Side)")
                                        {
                                            sQuery = "select Fl0,Fl10,Fl20,Fl30,Fl40,Fl50,Fl60,Fl70,Fl80,Fl90,Fl100 from FL_C where description = 'GarbeNexlok Calrivan Valve-Downstream-" + sValveSize + "\"'";
                                        }
                                        else if (sFlowDirection == "Non Preferred (Disc Side)")
                                        {
                                            sQuery = "select Fl0,Fl10,Fl20,Fl30,Fl40,Fl50,Fl60,Fl70,Fl80,Fl90,Fl100 from FL_C where description = 'GarbeNexlok Calrivan Valve-Upstream-" + sValveSize + "\"'";
                                        }
                                    }
                                    else
                                        if (sFlowDirection == "Bi - directional")
                                        {
                                            sQuery = "select Fl0,Fl10,Fl20,Fl30,Fl40,Fl50,Fl60,Fl70,Fl80,Fl90,Fl100 from FL_C where description = 'GarbeNexlok Calrivan Valve-Downstream-" + sValveSize + "\"'";
                                        }
                                        else if (sFlowDirection == "Retainer Upstream")
                                        {
                                            sQuery = "select Fl0,Fl10,Fl20,Fl30,Fl40,Fl50,Fl60,Fl70,Fl80,Fl90,Fl100 from FL_C where description = 'GarbeNexlok Calrivan Valve-Upstream-" + sValveSize + "\"'";
                                        }
                                }
                                else
                                {
                                    sQuery = "select Xt0,Xt10,Xt20,Xt30,Xt40,Xt50,Xt60,Xt70,Xt80,Xt90,Xt100 from XT_C where description like '%Calrivan Valve " + sValveSize + "\"'";
                                }
                                dtCustom = clsObjectClass.objclsCommon.FillDataTable(sQuery, clmelvoLinVeriables.objclmelvoLinVariables.sInputConnString);
                                if (dtCustom.Rows.Count == 0)
                                {
                                    double tmpValveSize = 0;
                                    if (sValveSize != "" && !sValveSize.Contains('-') && !sValveSize.Contains('/'))
                                    {
                                        tmpValveSize = Convert.ToDouble(sValveSize);
                                    }
                                    if (tmpValveSize > 60)
                                        tmpValveSize = 60;

                                    for (double i = 1; i <= tmpValveSize; i += 0.5)
                                    {
                                        if (sFl == "Fl")
                                        {
                                            if (ValveConfigStore.Instance().ValveSeriesID == 230 || ValveConfigStore.Instance().ValveSeriesID == 248)
                                            {
                                                if (sFlowDirection == "Preferred (Shaft Side)")
                                                {
                                                    sQuery = "select Fl0,Fl10,Fl20,Fl30,Fl40,Fl50,Fl60,Fl70,Fl80,Fl90,Fl100 from FL_C where description = 'GarbeNexlok Calrivan Valve-Downstream-" + sValveSize + "\"'";
                                                }
                                                else if (sFlowDirection == "Non Preferred (Disc Side)")
                                                {
                                                    sQuery = "select Fl0,Fl10,Fl20,Fl30,Fl40,Fl50,Fl60,Fl70,Fl80,Fl90,Fl100 from FL_C where description = 'GarbeNexlok Calrivan Valve-Upstream-" + sValveSize + "\"'";
                                                }
                                            }
                                            else
                                                if (sFlowDirection == "Bi - directional")
                                                {
                                                    sQuery = "select Fl0,Fl10,Fl20,Fl30,Fl40,Fl50,Fl60,Fl70,Fl80,Fl90,Fl100 from FL_C where description = 'GarbeNexlok Calrivan Valve-Downstream-" + tmpValveSize.ToString() + "\"'";
                                                }
                                                else if (sFlowDirection == "Retainer Upstream")
                                                {
                                                    sQuery = "select Fl0,Fl10,Fl20,Fl30,Fl40,Fl50,Fl60,Fl70,Fl80,Fl90,Fl100 from FL_C where description = 'GarbeNexlok Calrivan Valve-Upstream-" + tmpValveSize.ToString() + "\"'";

                                                }
                                        }
                                        else
                                        {
                                            sQuery = "select Xt0,Xt10,Xt20,Xt30,Xt40,Xt50,Xt60,Xt70,Xt80,Xt90,Xt100 from XT_C where description like '%Calrivan Valve " + tmpValveSize.ToString() + "\"'";
                                        }
                                        dtCustom = clsObjectClass.objclsCommon.FillDataTable(sQuery, clmelvoLinVeriables.objclmelvoLinVariables.sInputConnString);
                                        if (dtCustom.Rows.Count > 0)
                                        {
                                            break;
                                        }
                                        else
                                        {
                                            tmpValveSize += 0.5;
                                        }
                                        if (tmpValveSize > 60)
                                        {
                                            break;
                                        }
                                    }
                                }
                            }
                            // Same column shift as in the first branch: the 0% value goes into
                            // ValveModel.
                            int ctr = 1;
                            if (dtCustom.Rows.Count > 0)
                            {
                                for (int i = 0; i < dtCustom.Columns.Count; i++)
                                {
                                    dtFl_XtSecondGrid.Rows[0][ctr] = dtCustom.Rows[0][i];
                                    ctr++;
                                }
                            }

                        }
                        ValveConfigStore.Instance().PrevFluidType = Fl_Xt;
                        c1TrueDBGrid2.DataSource = dtFl_XtSecondGrid;

                        UpdateFlDataSet();
                        FormatGridStyle();

                        c1TrueDBGrid2.AllowAddNew = false;
                        ValveConfigStore.Instance().PrevFlowDirectionID = Convert.ToInt32(clsObjectClass.objfrmSizingSelection.cboCalrivanFlowDirection.SelectedValue);
                    }
                }

                // Runs even when no size was chosen, so the flow direction is always recorded.
                if (ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.Elsato_Ball))
                {

                    ValveConfigStore.Instance().PrevFlowDirectionID = Convert.ToInt32(clsObjectClass.objfrmSizingSelection.cboFlowDirection.SelectedValue);
                }
                else
                {

                    ValveConfigStore.Instance().PrevFlowDirectionID = Convert.ToInt32(clsObjectClass.objfrmSizingSelection.cboCalrivanFlowDirection.SelectedValue);
                }
            }

            catch (Exception ex)
            {
                frmMsgBox.Show("frmCustomTrimType : FillSecondGrid -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);

            }


        }

        #endregion Fill 2nd Grid with Data generated from DB and FL Tables
        #region FormatGridStyle

        /// <summary>
        /// Formats the Style and Features of Both Grids.
        /// </summary>
        public void FormatGridStyle()
        {

            try
            {
                // Looks up the ValveModel display column by name, so both grids must be bound to
                // tables that have it; otherwise the error is reported and the styling stops.
                c1TrueDBGrid1.Splits[0].DisplayColumns["ValveModel"].Visible = false;
                c1TrueDBGrid1.Splits[0].DisplayColumns["ValveModel"].AllowSizing = false;

                c1TrueDBGrid2.Splits[0].DisplayColumns["ValveModel"].Visible = false;
                c1TrueDBGrid2.Splits[0].DisplayColumns["ValveModel"].AllowSizing = false;

                // Column 0 holds the caption (Cv, Fl or Xt) and is locked, so only the step values
                // can be edited.
                c1TrueDBGrid1.Splits[0].DisplayColumns[0].Width = 70;
                c1TrueDBGrid1.Splits[0].DisplayColumns[0].Style.HorizontalAlignment = C1.Win.C1TrueDBGrid.AlignHorzEnum.Center;
                c1TrueDBGrid1.Splits[0].DisplayColumns[0].HeadingStyle.HorizontalAlignment = C1.Win.C1TrueDBGrid.AlignHorzEnum.Center;
                c1TrueDBGrid1.Splits[0].DisplayColumns[0].AllowSizing = false;
                c1TrueDBGrid1.Splits[0].DisplayColumns[0].Locked = true;
                c1TrueDBGrid1.Splits[0].DisplayColumns[0].Style.BackColor = Color.White;

                // Starts at 1, so the hidden ValveModel column is sized as well; every value
                // column gets the same 70-pixel width.
                for (int i = 1; i < c1TrueDBGrid1.Columns.Count; i++)
                {
                    c1TrueDBGrid1.Splits[0].DisplayColumns[i].Width = 70;
                    c1TrueDBGrid1.Splits[0].DisplayColumns[i].Style.HorizontalAlignment = C1.Win.C1TrueDBGrid.AlignHorzEnum.Center;
                    c1TrueDBGrid1.Splits[0].DisplayColumns[i].HeadingStyle.HorizontalAlignment = C1.Win.C1TrueDBGrid.AlignHorzEnum.Center;
                }
                c1TrueDBGrid2.Splits[0].DisplayColumns[0].Width = 70;
                c1TrueDBGrid2.Splits[0].DisplayColumns[0].Style.HorizontalAlignment = C1.Win.C1TrueDBGrid.AlignHorzEnum.Center;
                c1TrueDBGrid2.Splits[0].DisplayColumns[0].HeadingStyle.HorizontalAlignment = C1.Win.C1TrueDBGrid.AlignHorzEnum.Center;
                c1TrueDBGrid2.Splits[0].DisplayColumns[0].AllowSizing = false;
                c1TrueDBGrid2.Splits[0].DisplayColumns[0].Locked = true;
                c1TrueDBGrid2.Splits[0].DisplayColumns[0].Style.BackColor = Color.White;

                for (int i = 1; i < c1TrueDBGrid2.Columns.Count; i++)
                {
                    c1TrueDBGrid2.Splits[0].DisplayColumns[i].Width = 70;
                    c1TrueDBGrid2.Splits[0].DisplayColumns[i].Style.HorizontalAlignment = C1.Win.C1TrueDBGrid.AlignHorzEnum.Center;
                    c1TrueDBGrid2.Splits[0].DisplayColumns[i].HeadingStyle.HorizontalAlignment = C1.Win.C1TrueDBGrid.AlignHorzEnum.Center;
                }
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmCustomTrimType : FormatGridStyle -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);

            }


        }

        #endregion FormatGridStyle
        #region Save
        /// <summary>
        /// Saves the Data in DB in Graph_L table.
        /// </summary>
        public void Save()
        {
            // Writes row 0 of the static dtGrid1Data and dtGrid2Data to Graph_L for the current
            // line item. It uses INSERT when no row exists and UPDATE otherwise, writes empty
            // cells as null, and nulls the whole row when the Cv table is empty. The statement
            // runs in a transaction on a new connection, and both grids are reloaded from the
            // database afterwards.
            OleDbTransaction oledbTran = null;
            OleDbConnection objConn = null;
            try
            {
                string sql = string.Empty;

                // Fl_Xt is taken again from the sizing form, so the stored label matches the
                // current fluid type.
                if (Convert.ToInt32(clsObjectClass.objfrmSizingSelection.cboFluidType.SelectedValue) == (int)clmelvoLinVeriables.e_FluidType.Liquid)
                {
                    Fl_Xt = "Fl";

                }
                else if (Convert.ToInt32(clsObjectClass.objfrmSizingSelection.cboFluidType.SelectedValue) == (int)clmelvoLinVeriables.e_FluidType.Gas || Convert.ToInt32(clsObjectClass.objfrmSizingSelection.cboFluidType.SelectedValue) == (int)clmelvoLinVeriables.e_FluidType.Steam)
                {
                    Fl_Xt = "Xt";

                }
                DataTable dt1 = new DataTable();
                sql = "Select Count(LineItemID) from Graph_L WHERE LineItemID=" + ValveConfigStore.Instance().CurrentLineItem.ToString();
                // Zero rows for the line item means a row must be inserted; any higher count leads
                // to an UPDATE of every matching row.
                if (Convert.ToInt32(clsObjectClass.objclsCommon.GetQueryValue(sql, clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString)) == 0)
                {
                    // No Cv data at all: the row is created with every value null.
                    if(dtGrid1Data==null || !(dtGrid1Data.Rows.Count>0))
                    {
                    sql = "INSERT INTO Graph_L (LineItemID, ValveModel,TrimType,Fl_Xt,G_10PERC,G_20PERC,G_30PERC,G_40PERC,G_50PERC,G_60PERC,G_70PERC,G_80PERC,G_90PERC,G_100PERC,Fl_Xt_10,Fl_Xt_20,Fl_Xt_30,Fl_Xt_40,Fl_Xt_50,Fl_Xt_60,Fl_Xt_70,Fl_Xt_80,Fl_Xt_90,Fl_Xt_100) VALUES (" + ValveConfigStore.Instance().CurrentLineItem.ToString() + "," + ValveConfigStore.Instance().ValveSeriesID.ToString() + ",'" + txtTirmType.Text.Replace("'", "''") + "','" + Fl_Xt + "',null,null,null,null,null,null,null,null,null,null,null,null,null,null,null,null,null,null,null,null)";
                    }
                    else
                    {
                         // Values are pasted into the SQL as their ToString() text, taking columns
                         // 2 to 11 of each table in step order; an empty cell becomes the keyword
                         // null, e.g. 12.5 and an empty cell give 12.5,null. dtGrid2Data must have
                         // a row whenever dtGrid1Data has one.
                         sql = "INSERT INTO Graph_L (LineItemID, ValveModel,TrimType,Fl_Xt,G_10PERC,G_20PERC,G_30PERC,G_40PERC,G_50PERC,G_60PERC,G_70PERC,G_80PERC,G_90PERC,G_100PERC,Fl_Xt_10,Fl_Xt_20,Fl_Xt_30,Fl_Xt_40,Fl_Xt_50,Fl_Xt_60,Fl_Xt_70,Fl_Xt_80,Fl_Xt_90,Fl_Xt_100) VALUES (" + ValveConfigStore.Instance().CurrentLineItem.ToString() + "," + ValveConfigStore.Instance().ValveSeriesID.ToString() + ",'" + txtTirmType.Text.Replace("'", "''") + "','" + Fl_Xt + "'," + (dtGrid1Data.Rows[0][2].ToString() == "" ? "null" : dtGrid1Data.Rows[0][2].ToString()) + "," + (dtGrid1Data.Rows[0][3].ToString() == "" ? "null" : dtGrid1Data.Rows[0][3].ToString()) + "," + (dtGrid1Data.Rows[0][4].ToString() == "" ? "null" : dtGrid1Data.Rows[0][4].ToString()) + "," + (dtGrid1Data.Rows[0][5].ToString() == "" ? "null" : dtGrid1Data.Rows[0][5].ToString()) + "," + (dtGrid1Data.Rows[0][6].ToString() == "" ? "null" : dtGrid1Data.Rows[0][6].ToString()) + "," + (dtGrid1Data.Rows[0][7].ToString() == "" ? "null" : dtGrid1Data.Rows[0][7].ToString()) + "," + (dtGrid1Data.Rows[0][8].ToString() == "" ? "null" : dtGrid1Data.Rows[0][8].ToString()) + "," + (dtGrid1Data.Rows[0][9].ToString() == "" ? "null" : dtGrid1Data.Rows[0][9].ToString()) + "," + (dtGrid1Data.Rows[0][10].ToString() == "" ? "null" : dtGrid1Data.Rows[0][10].ToString()) + "," + (dtGrid1Data.Rows[0][11].ToString() == "" ? "null" : dtGrid1Data.Rows[0][11].ToString()) + "," + (dtGrid2Data.Rows[0][2].ToString() == "" ? "null" : dtGrid2Data.Rows[0][2].ToString()) + "," + (dtGrid2Data.Rows[0][3].ToString() == "" ? "null" : dtGrid2Data.Rows[0][3].ToString()) + "," + (dtGrid2Data.Rows[0][4].ToString() == "" ? "null" : dtGrid2Data.Rows[0][4].ToString()) + "," + (dtGrid2Data.Rows[0][5].ToString() == "" ? "null" : dtGrid2Data.Rows[0][5].ToString()) + "," + (dtGrid2Data.Rows[0][6].ToString() == "" ? "null" : dtGrid2Data.Rows[0][6].ToString()) + "," + (dtGrid2Data.Rows[0][7].ToString() == "" ? "null" : dtGrid2Data.Rows[0][7].ToString()) + "," + (dtGrid2Data.Rows[0][8].ToString() == "" ? "null" : dtGrid2Data.Rows[0][8].ToString()) + "," + (dtGrid2Data.Rows[0][9].ToString() == "" ? "null" : dtGrid2Data.Rows[0][9].ToString()) + "," + (dtGrid2Data.Rows[0][10].ToString() == "" ? "null" : dtGrid2Data.Rows[0][10].ToString()) + "," + (dtGrid2Data.Rows[0][11].ToString() == "" ? "null" : dtGrid2Data.Rows[0][11].ToString()) + ")";

                    }
                }
                else
                {
                    if(dtGrid1Data==null || !(dtGrid1Data.Rows.Count>0))
                    {
                        // The UPDATE takes the trim type from ValveConfigStore.CustomTrimType,
                        // with null treated as empty, while the INSERT takes it from txtTirmType.
                        sql = "UPDATE Graph_L  SET ValveModel = " + ValveConfigStore.Instance().ValveSeriesID.ToString() + ",TrimType='" + (ValveConfigStore.Instance().CustomTrimType ?? string.Empty).Replace("'", "''") + "',Fl_Xt='" + Fl_Xt + "' ,G_10PERC = null ,G_20PERC = null ,G_30PERC = null ,G_40PERC = null ,G_50PERC = null ,G_60PERC = null ,G_70PERC = null ,G_80PERC = null ,G_90PERC = null ,G_100PERC = null,Fl_Xt_10 = null,Fl_Xt_20 = null,Fl_Xt_30 = null,Fl_Xt_40 = null,Fl_Xt_50 = null,Fl_Xt_60 = null,Fl_Xt_70 = null,Fl_Xt_80 = null,Fl_Xt_90 = null,Fl_Xt_100 = null WHERE LineItemID = " + ValveConfigStore.Instance().CurrentLineItem.ToString();

                    }
                    else
                    {
                         sql = "UPDATE Graph_L  SET ValveModel = " + ValveConfigStore.Instance().ValveSeriesID.ToString() + ",TrimType='" + (ValveConfigStore.Instance().CustomTrimType ?? string.Empty).Replace("'", "''") + "',Fl_Xt='" + Fl_Xt + "' ,G_10PERC = " + (dtGrid1Data.Rows[0][2].ToString() == "" ? "null" : dtGrid1Data.Rows[0][2].ToString()) + " ,G_20PERC = " + (dtGrid1Data.Rows[0][3].ToString() == "" ? "null" : dtGrid1Data.Rows[0][3].ToString()) + " ,G_30PERC = " + (dtGrid1Data.Rows[0][4].ToString() == "" ? "null" : dtGrid1Data.Rows[0][4].ToString()) + " ,G_40PERC = " + (dtGrid1Data.Rows[0][5].ToString() == "" ? "null" : dtGrid1Data.Rows[0][5].ToString()) + " ,G_50PERC = " + (dtGrid1Data.Rows[0][6].ToString() == "" ? "null" : dtGrid1Data.Rows[0][6].ToString()) + " ,G_60PERC = " + (dtGrid1Data.Rows[0][7].ToString() == "" ? "null" : dtGrid1Data.Rows[0][7].ToString()) + " ,G_70PERC = " + (dtGrid1Data.Rows[0][8].ToString() == "" ? "null" : dtGrid1Data.Rows[0][8].ToString()) + " ,G_80PERC = " + (dtGrid1Data.Rows[0][9].ToString() == "" ? "null" : dtGrid1Data.Rows[0][9].ToString()) + " ,G_90PERC = " + (dtGrid1Data.Rows[0][10].ToString() == "" ? "null" : dtGrid1Data.Rows[0][10].ToString()) + " ,G_100PERC = " + (dtGrid1Data.Rows[0][11].ToString() == "" ? "null" : dtGrid1Data.Rows[0][11].ToString()) + ",Fl_Xt_10=" + (dtGrid2Data.Rows[0][2].ToString() == "" ? "null" : dtGrid2Data.Rows[0][2].ToString()) + ",Fl_Xt_20=" + (dtGrid2Data.Rows[0][3].ToString() == "" ? "null" : dtGrid2Data.Rows[0][3].ToString()) + ",Fl_Xt_30=" + (dtGrid2Data.Rows[0][4].ToString() == "" ? "null" : dtGrid2Data.Rows[0][4].ToString()) + ",Fl_Xt_40=" + (dtGrid2Data.Rows[0][5].ToString() == "" ? "null" : dtGrid2Data.Rows[0][5].ToString()) + ",Fl_Xt_50=" + (dtGrid2Data.Rows[0][6].ToString() == "" ? "null" : dtGrid2Data.Rows[0][6].ToString()) + ",Fl_Xt_60=" + (dtGrid2Data.Rows[0][7].ToString() == "" ? "null" : dtGrid2Data.Rows[0][7].ToString()) + ",Fl_Xt_70=" + (dtGrid2Data.Rows[0][8].ToString() == "" ? "null" : dtGrid2Data.Rows[0][8].ToString()) + ",Fl_Xt_80=" + (dtGrid2Data.Rows[0][9].ToString() == "" ? "null" : dtGrid2Data.Rows[0][9].ToString()) + ",Fl_Xt_90=" + (dtGrid2Data.Rows[0][10].ToString() == "" ? "null" : dtGrid2Data.Rows[0][10].ToString()) + ",Fl_Xt_100=" + (dtGrid2Data.Rows[0][11].ToString() == "" ? "null" : dtGrid2Data.Rows[0][11].ToString()) + " WHERE LineItemID = " + ValveConfigStore.Instance().CurrentLineItem.ToString();

                    }
                }

                // A new connection is opened for each save; it is a local variable, separate from
                // the static objConn field.
                objConn = new OleDbConnection(clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString);
                if(!(objConn.State==ConnectionState.Open))
                {
                objConn.Open();
                }
                // One statement per transaction; if it fails, the catch rolls it back.
                oledbTran = objConn.BeginTransaction();
                clsObjectClass.objclsCommon.ExecuteQuery(sql, objConn,oledbTran);
                oledbTran.Commit();
                // Reloading binds both grids to the stored values again and refreshes
                // dtCustomGraph through UpdateFlDataSet.
                FillFirstGrid();
                FillSecondGrid();
            }
            catch (Exception ex)
            {
                // oledbTran is still null when the failure happened before the transaction began,
                // for example in the count query, and then nothing is rolled back.
                if (oledbTran != null)
                    oledbTran.Rollback();
                frmMsgBox.Show("frmCustomTrimType : Save -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);

            }

             finally
            {
                if (objConn != null)
                    objConn.Dispose();
            }
        }

        /// <summary>
        /// Overload of Save() that stores the passed grid data.
        /// </summary>
        /// <param name="dtFirst"></param>
        /// <param name="dtSecond"></param>
        public void Save(DataTable dtFirst, DataTable dtSecond)
        {
            // Same steps as Save(), but first replaces the static grid tables with copies of the
            // tables passed in.
            OleDbTransaction oledbTran = null;
            OleDbConnection objConn = null;
            try
            {
                if (dtGrid1Data != null)
                {
                    // The old table is emptied before the copy. If it is still a grid's
                    // DataSource, that grid shows no row until FillFirstGrid or FillSecondGrid
                    // binds it again. Passing the same table object as dtFirst would copy an empty
                    // table.
                    dtGrid1Data.Clear();
                }
                dtGrid1Data = dtFirst.Copy();
                if (dtGrid2Data != null)
                {
                    dtGrid2Data.Clear();
                }
                dtGrid2Data = dtSecond.Copy();
                string sql = string.Empty;

                if (Convert.ToInt32(clsObjectClass.objfrmSizingSelection.cboFluidType.SelectedValue) == (int)clmelvoLinVeriables.e_FluidType.Liquid)
                {
                    Fl_Xt = "Fl";

                }
                else if (Convert.ToInt32(clsObjectClass.objfrmSizingSelection.cboFluidType.SelectedValue) == (int)clmelvoLinVeriables.e_FluidType.Gas || Convert.ToInt32(clsObjectClass.objfrmSizingSelection.cboFluidType.SelectedValue) == (int)clmelvoLinVeriables.e_FluidType.Steam)
                {
                    Fl_Xt = "Xt";

                }
                DataTable dt1 = new DataTable();
                sql = "Select Count(LineItemID) from Graph_L WHERE LineItemID=" + ValveConfigStore.Instance().CurrentLineItem.ToString();
                // Same INSERT or UPDATE choice as in Save(), now driven by the copied tables.
                if (Convert.ToInt32(clsObjectClass.objclsCommon.GetQueryValue(sql, clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString)) == 0)
                {
                    if(dtGrid1Data==null || !(dtGrid1Data.Rows.Count>0))
                    {
                        sql = "INSERT INTO Graph_L (LineItemID, ValveModel,TrimType,Fl_Xt,G_10PERC,G_20PERC,G_30PERC,G_40PERC,G_50PERC,G_60PERC,G_70PERC,G_80PERC,G_90PERC,G_100PERC,Fl_Xt_10,Fl_Xt_20,Fl_Xt_30,Fl_Xt_40,Fl_Xt_50,Fl_Xt_60,Fl_Xt_70,Fl_Xt_80,Fl_Xt_90,Fl_Xt_100) VALUES (" + ValveConfigStore.Instance().CurrentLineItem.ToString() + "," + ValveConfigStore.Instance().ValveSeriesID.ToString() + ",'" + txtTirmType.Text.Replace("'", "''") + "','" + Fl_Xt + "',null,null,null,null,null,null,null,null,null,null,null,null,null,null,null,null,null,null,null,null)";
                    }
                    else
                    {
                         sql = "INSERT INTO Graph_L (LineItemID, ValveModel,TrimType,Fl_Xt,G_10PERC,G_20PERC,G_30PERC,G_40PERC,G_50PERC,G_60PERC,G_70PERC,G_80PERC,G_90PERC,G_100PERC,Fl_Xt_10,Fl_Xt_20,Fl_Xt_30,Fl_Xt_40,Fl_Xt_50,Fl_Xt_60,Fl_Xt_70,Fl_Xt_80,Fl_Xt_90,Fl_Xt_100) VALUES (" + ValveConfigStore.Instance().CurrentLineItem.ToString() + "," + ValveConfigStore.Instance().ValveSeriesID.ToString() + ",'" + txtTirmType.Text.Replace("'", "''") + "','" + Fl_Xt + "'," + (dtGrid1Data.Rows[0][2].ToString() == "" ? "null" : dtGrid1Data.Rows[0][2].ToString()) + "," + (dtGrid1Data.Rows[0][3].ToString() == "" ? "null" : dtGrid1Data.Rows[0][3].ToString()) + "," + (dtGrid1Data.Rows[0][4].ToString() == "" ? "null" : dtGrid1Data.Rows[0][4].ToString()) + "," + (dtGrid1Data.Rows[0][5].ToString() == "" ? "null" : dtGrid1Data.Rows[0][5].ToString()) + "," + (dtGrid1Data.Rows[0][6].ToString() == "" ? "null" : dtGrid1Data.Rows[0][6].ToString()) + "," + (dtGrid1Data.Rows[0][7].ToString() == "" ? "null" : dtGrid1Data.Rows[0][7].ToString()) + "," + (dtGrid1Data.Rows[0][8].ToString() == "" ? "null" : dtGrid1Data.Rows[0][8].ToString()) + "," + (dtGrid1Data.Rows[0][9].ToString() == "" ? "null" : dtGrid1Data.Rows[0][9].ToString()) + "," + (dtGrid1Data.Rows[0][10].ToString() == "" ? "null" : dtGrid1Data.Rows[0][10].ToString()) + "," + (dtGrid1Data.Rows[0][11].ToString() == "" ? "null" : dtGrid1Data.Rows[0][11].ToString()) + "," + (dtGrid2Data.Rows[0][2].ToString() == "" ? "null" : dtGrid2Data.Rows[0][2].ToString()) + "," + (dtGrid2Data.Rows[0][3].ToString() == "" ? "null" : dtGrid2Data.Rows[0][3].ToString()) + "," + (dtGrid2Data.Rows[0][4].ToString() == "" ? "null" : dtGrid2Data.Rows[0][4].ToString()) + "," + (dtGrid2Data.Rows[0][5].ToString() == "" ? "null" : dtGrid2Data.Rows[0][5].ToString()) + "," + (dtGrid2Data.Rows[0][6].ToString() == "" ? "null" : dtGrid2Data.Rows[0][6].ToString()) + "," + (dtGrid2Data.Rows[0][7].ToString() == "" ? "null" : dtGrid2Data.Rows[0][7].ToString()) + "," + (dtGrid2Data.Rows[0][8].ToString() == "" ? "null" : dtGrid2Data.Rows[0][8].ToString()) + "," + (dtGrid2Data.Rows[0][9].ToString() == "" ? "null" : dtGrid2Data.Rows[0][9].ToString()) + "," + (dtGrid2Data.Rows[0][10].ToString() == "" ? "null" : dtGrid2Data.Rows[0][10].ToString()) + "," + (dtGrid2Data.Rows[0][11].ToString() == "" ? "null" : dtGrid2Data.Rows[0][11].ToString()) + ")";

                    }
                }
                else
                {
                    if(dtGrid1Data==null||!(dtGrid1Data.Rows.Count>0))
                    {

                    sql = "UPDATE Graph_L  SET ValveModel = " + ValveConfigStore.Instance().ValveSeriesID.ToString() + ",TrimType='" + (ValveConfigStore.Instance().CustomTrimType ?? string.Empty).Replace("'", "''") + "',Fl_Xt='" + Fl_Xt + "' ,G_10PERC = null ,G_20PERC = null ,G_30PERC = null ,G_40PERC = null ,G_50PERC = null ,G_60PERC = null ,G_70PERC = null ,G_80PERC = null ,G_90PERC = null ,G_100PERC = null,Fl_Xt_10 = null,Fl_Xt_20 = null,Fl_Xt_30 = null,Fl_Xt_40 = null,Fl_Xt_50 = null,Fl_Xt_60 = null,Fl_Xt_70 = null,Fl_Xt_80 = null,Fl_Xt_90 = null,Fl_Xt_100 = null WHERE LineItemID = " + ValveConfigStore.Instance().CurrentLineItem.ToString();

                    }
                    else
                    {
                     sql = "UPDATE Graph_L  SET ValveModel = " + ValveConfigStore.Instance().ValveSeriesID.ToString() + ",TrimType='" + (ValveConfigStore.Instance().CustomTrimType ?? string.Empty).Replace("'", "''") + "',Fl_Xt='" + Fl_Xt + "' ,G_10PERC = " + (dtGrid1Data.Rows[0][2].ToString() == "" ? "null" : dtGrid1Data.Rows[0][2].ToString()) + " ,G_20PERC = " + (dtGrid1Data.Rows[0][3].ToString() == "" ? "null" : dtGrid1Data.Rows[0][3].ToString()) + " ,G_30PERC = " + (dtGrid1Data.Rows[0][4].ToString() == "" ? "null" : dtGrid1Data.Rows[0][4].ToString()) + " ,G_40PERC = " + (dtGrid1Data.Rows[0][5].ToString() == "" ? "null" : dtGrid1Data.Rows[0][5].ToString()) + " ,G_50PERC = " + (dtGrid1Data.Rows[0][6].ToString() == "" ? "null" : dtGrid1Data.Rows[0][6].ToString()) + " ,G_60PERC = " + (dtGrid1Data.Rows[0][7].ToString() == "" ? "null" : dtGrid1Data.Rows[0][7].ToString()) + " ,G_70PERC = " + (dtGrid1Data.Rows[0][8].ToString() == "" ? "null" : dtGrid1Data.Rows[0][8].ToString()) + " ,G_80PERC = " + (dtGrid1Data.Rows[0][9].ToString() == "" ? "null" : dtGrid1Data.Rows[0][9].ToString()) + " ,G_90PERC = " + (dtGrid1Data.Rows[0][10].ToString() == "" ? "null" : dtGrid1Data.Rows[0][10].ToString()) + " ,G_100PERC = " + (dtGrid1Data.Rows[0][11].ToString() == "" ? "null" : dtGrid1Data.Rows[0][11].ToString()) + ",Fl_Xt_10=" + (dtGrid2Data.Rows[0][2].ToString() == "" ? "null" : dtGrid2Data.Rows[0][2].ToString()) + ",Fl_Xt_20=" + (dtGrid2Data.Rows[0][3].ToString() == "" ? "null" : dtGrid2Data.Rows[0][3].ToString()) + ",Fl_Xt_30=" + (dtGrid2Data.Rows[0][4].ToString() == "" ? "null" : dtGrid2Data.Rows[0][4].ToString()) + ",Fl_Xt_40=" + (dtGrid2Data.Rows[0][5].ToString() == "" ? "null" : dtGrid2Data.Rows[0][5].ToString()) + ",Fl_Xt_50=" + (dtGrid2Data.Rows[0][6].ToString() == "" ? "null" : dtGrid2Data.Rows[0][6].ToString()) + ",Fl_Xt_60=" + (dtGrid2Data.Rows[0][7].ToString() == "" ? "null" : dtGrid2Data.Rows[0][7].ToString()) + ",Fl_Xt_70=" + (dtGrid2Data.Rows[0][8].ToString() == "" ? "null" : dtGrid2Data.Rows[0][8].ToString()) + ",Fl_Xt_80=" + (dtGrid2Data.Rows[0][9].ToString() == "" ? "null" : dtGrid2Data.Rows[0][9].ToString()) + ",Fl_Xt_90=" + (dtGrid2Data.Rows[0][10].ToString() == "" ? "null" : dtGrid2Data.Rows[0][10].ToString()) + ",Fl_Xt_100=" + (dtGrid2Data.Rows[0][11].ToString() == "" ? "null" : dtGrid2Data.Rows[0][11].ToString()) + " WHERE LineItemID = " + ValveConfigStore.Instance().CurrentLineItem.ToString();

                    }
                }

                objConn = new OleDbConnection(clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString);
                if (!(objConn.State == ConnectionState.Open))
                {
                    objConn.Open();
                }
                oledbTran = objConn.BeginTransaction();
                clsObjectClass.objclsCommon.ExecuteQuery(sql, objConn, oledbTran);
                oledbTran.Commit();
                FillFirstGrid();
                FillSecondGrid();
            }
            catch (Exception ex)
            {
                if (oledbTran != null)
                    oledbTran.Rollback();
                frmMsgBox.Show("frmCustomTrimType : Save -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);

            }

            finally
            {
                if (objConn != null)
                    objConn.Dispose();
            }
        }

        #endregion Save

        #region Functions



        /// <summary>
        /// Checks that the Cv values increase with travel.
        /// </summary>
        /// <returns></returns>
        private string fn_FindGreaterValue()
        {
            // Checks that the Cv row rises from step to step and returns "Yes" when a problem was
            // found, "No" otherwise. Each offending cell is cleared in the grid and a message is
            // shown.
            string sFlag = "No";
            try
            {
                {

                    // An empty 10% cell skips the whole check and returns "No".
                    if (dtGrid1Data.Rows[0][2].ToString() != String.Empty)
                    {

                        decimal decMaxValue = Convert.ToDecimal(dtGrid1Data.Rows[0][2].ToString());
                        // decMaxValue is the last accepted value, and each later value must be
                        // strictly greater. E.g. 5, 8, 8 for the first three steps clears the 30%
                        // cell and names Travel30% in the message; decMaxValue stays 8.
                        for (int i = 3; i < dtGrid1Data.Columns.Count; i++)
                        {
                            // An empty cell after the first makes Convert.ToDecimal throw; the
                            // catch shows the error and the flag keeps whatever value it had by
                            // then.
                            decimal decFoundInGrid = Convert.ToDecimal(dtGrid1Data.Rows[0][i].ToString());
                            // The last column, the 100% step, is compared only with column 9, the
                            // 80% step, so it may sit below the 90% value; the rated Cv code
                            // elsewhere takes the larger of those two.
                            if (i == dtGrid1Data.Columns.Count - 1)
                            {

                                if (decFoundInGrid < Convert.ToDecimal(String.IsNullOrEmpty(dtGrid1Data.Rows[0][i - 2].ToString()) != true ? dtGrid1Data.Rows[0][i - 2].ToString() : "0"))
                                {
                                    // i is 11 here, so the message reads Travel100%.
                                    frmMsgBox.Show("Please enter Greater value For Travel" + (i - 1).ToString() + "0% than 80% ", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
                                    c1TrueDBGrid1[c1TrueDBGrid1.Row, i] = string.Empty;
                                    sFlag = "Yes";
                                    break;
                                }
                                break;
                            }
                            else
                            {

                                if (decFoundInGrid >= decMaxValue)
                                {
                                    if (decFoundInGrid == decMaxValue)
                                    {
                                        c1TrueDBGrid1[c1TrueDBGrid1.Row, i] = string.Empty;
                                        frmMsgBox.Show("Please enter greater value For Travel" + (i - 1).ToString() + "0% than previous value", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
                                        sFlag = "Yes";

                                    }
                                    else
                                        decMaxValue = decFoundInGrid;
                                }
                                else
                                {
                                    c1TrueDBGrid1[c1TrueDBGrid1.Row, i] = string.Empty;
                                    if (decFoundInGrid <= decMaxValue)
                                    {
                                        frmMsgBox.Show("Please enter greater value than previous value", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
                                        sFlag = "Yes";
                                    }
                                    c1TrueDBGrid1[c1TrueDBGrid1.Row, i] = string.Empty;

                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmCustomTrimType : fn_FindGreaterValue -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);

            }
            return sFlag;
        }

        #endregion Functions

        /// <summary>
        /// Generates the graph from the entered Cv values.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void c1Button2_Click(object sender, EventArgs e)
        {

            try
            {
                // The rated Cv box is refreshed first from grid columns 10 and 11, the last two
                // steps, taking the larger when both are filled.
                if (ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.Elsato_Ball))
                {
                    string s100Cv = Convert.ToString(c1TrueDBGrid1[c1TrueDBGrid1.Row, 10]);
                    string s90Cv = Convert.ToString(c1TrueDBGrid1[c1TrueDBGrid1.Row, 11]);
                    if (s100Cv != "" && s90Cv != "")
                    {
                        txtRatedCV.Text = Convert.ToDouble(s100Cv) > Convert.ToDouble(s90Cv) ? s100Cv : s90Cv;
                    }
                    else
                    {
                        txtRatedCV.Text = Convert.ToString(c1TrueDBGrid1[c1TrueDBGrid1.Row, 11]);
                    }
                }
                else
                {
                    string s100Cv = Convert.ToString(c1TrueDBGrid1[c1TrueDBGrid1.Row, 10]);
                    string s90Cv = Convert.ToString(c1TrueDBGrid1[c1TrueDBGrid1.Row, 11]);
                    if (s100Cv != "" && s90Cv != "")
                    {
                        txtCalrivanRatedCv.Text = Convert.ToDouble(s100Cv) > Convert.ToDouble(s90Cv) ? s100Cv : s90Cv;
                    }
                    else
                    {
                        txtCalrivanRatedCv.Text = Convert.ToString(c1TrueDBGrid1[c1TrueDBGrid1.Row, 11]);
                    }
                }
                // The completeness check only applies before custom values are first entered;
                // after that the chart is drawn from whatever dt holds.
                if (!clmelvoLinVeriables.objclmelvoLinVariables.IsCustomValuesEntered)
                {
                    DataView dv = new DataView();
                    // The statics now refer to the bound tables themselves, so later grid edits
                    // reach Save without any copying.
                    dtGrid1Data = (DataTable)c1TrueDBGrid1.DataSource;
                    dtGrid2Data = (DataTable)c1TrueDBGrid2.DataSource;

                    bool breakFlag = false;
                    // Columns from 2 on are the ten Cv steps; any empty one stops the chart with a
                    // message.
                    for (int i = 2; i < dtGrid1Data.Columns.Count; i++)
                    {
                        if (dtGrid1Data.Rows[0][i].ToString() == string.Empty)
                        {
                            breakFlag = true;
                            break;
                        }
                    }
                    if (breakFlag)
                    {
                        frmMsgBox.Show("Please Enter Cv Values", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
                        return;
                    }
                }
                // fn_DrawChart reads the static dt, not dtGrid1Data; they are the same table when
                // the Cv grid was filled by FillFirstGrid or by the load path.
                fn_DrawChart();
                if(clmelvoLinVeriables.objclmelvoLinVariables.IsCustomFlowCurvePlot)
                {
                    PlotPoint();
                }
                // Set even when PlotPoint failed, because PlotPoint catches its own errors; after
                // this the load handler shows the saved Graph_L rows instead of rebuilding them.
                clmelvoLinVeriables.objclmelvoLinVariables.IsCustomValuesEntered = true;
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmCustomTrimType : c1Button2_Click -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);

            }


        }
        /// <summary>
        /// Discards the custom curve for the current line item: the static tables, the grid
        /// bindings, the first dtCustomGraph row and the Graph_L row. There is no try/catch, so a
        /// database error reaches the caller after the in-memory state has already been cleared.
        /// </summary>
        public void ClearInputGrid()
        {
            dtGrid1Data = null;
            dtGrid2Data = null;
            c1TrueDBGrid1.DataSource = null;
            c1TrueDBGrid2.DataSource = null;
            // Only row 0 is removed; the rest of this code reads dtCustomGraph through row 0
            // alone.
            if (ValveConfigStore.Instance().dtCustomGraph.Rows.Count > 0)
            {
                ValveConfigStore.Instance().dtCustomGraph.Rows.RemoveAt(0);
            }
            sSql = "Delete from Graph_L WHERE LineItemID=" + ValveConfigStore.Instance().CurrentLineItem.ToString();
            clsObjectClass.objclsCommon.ExecuteQuery(sSql, clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString);
        }

        /// <summary>
        /// Draws the Graph
        /// </summary>
        private void fn_DrawChart()
        {
            try
            {

                // Plots the Cv row as a percentage of the larger of its last two steps, against
                // travel 0 to 100 in percent mode or 0 to 90 in degree mode, starting from a point
                // at 0,0.
                DataTable dt2 = new DataTable();
                dt2 = dt.Copy();
                FormatGridStyle();
                // Eleven points for a twelve-column table: index 0 is the origin and indexes 1 to
                // 10 are the steps.
                double[] travel = new double[dt2.Columns.Count - 1];
                double[] cv = new double[dt2.Columns.Count - 1];

                cv[0] = 0;
                travel[0] = 0;
                // cv[i - 2] takes table column i - 1, so cv[1] is the first step and cv[10] the
                // last. The first empty cell stops the loop and leaves the later points at 0.
                for (int i = 3; i <= dt2.Columns.Count; i++)
                {
                    if (dt2.Rows[0][i - 1] == DBNull.Value)
                    {
                        break;
                    }
                    // The divisor is the larger of columns 10 and 11; e.g. 95 and 92 give 95, so a
                    // 10% cell of 19 plots at 20.
                    cv[i - 2] = Math.Round(Convert.ToDouble(dt2.Rows[0][i - 1] == DBNull.Value ? "0" : dt2.Rows[0][i - 1].ToString()) * 100 / Convert.ToDouble(dt2.Rows[0][10] == DBNull.Value ? "0" : (Convert.ToDouble(dt2.Rows[0][10]) > Convert.ToDouble(dt2.Rows[0][11]) ? dt2.Rows[0][10] : dt2.Rows[0][11])), 2);
                }


                for (int i = 1; i <= 10; i++)
                {
                    if (!(bool)clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["IsOpeningPercent"])
                    {
                        // Degree mode steps by 9 (9 to 90) and percent mode by 10 (10 to 100),
                        // matching the grid headers.
                        travel[i] = i * 9;
                    }
                    else
                    {
                        travel[i] = i * 10;
                    } 
                }

               // Clears every series, including service condition points from an earlier
               // PlotPoint, so PlotPoint has to run after this to show them.
               c1Chart1.ChartGroups[0].ChartData.SeriesList.Clear();
                ChartDataSeries chartData = c1Chart1.ChartGroups[0].ChartData.SeriesList.AddNewSeries();
                chartData.X.CopyDataIn(travel);
                chartData.Y.CopyDataIn(cv);
                // XYPlot places each point at its own x value, so the travel array sets the
                // horizontal positions.
                c1Chart1.ChartGroups[0].ChartType = Chart2DTypeEnum.XYPlot;
                chartData.LineStyle.Color = Color.Red;
                chartData.LineStyle.Pattern = LinePatternEnum.Solid;
                chartData.LineStyle.Thickness = 2;
                chartData.SymbolStyle.Shape = SymbolShapeEnum.NoSymbol;
                Font newFont = new Font("Arial", 10, FontStyle.Bold);

                c1Chart1.ChartArea.Style.ForeColor = Color.DarkGray;
                c1Chart1.ChartArea.AxisX.Font = newFont;
                // Axis caption and range follow IsOpeningPercent; the y caption follows the sizing
                // form's rated label, Cv or Kv.
                if (!(bool)clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["IsOpeningPercent"])
                {
                    c1Chart1.ChartArea.AxisX.Text = "Travel Degree Opening";
                }
                else 
                {
                    c1Chart1.ChartArea.AxisX.Text = "Travel %";
                }
                c1Chart1.ChartArea.AxisX.GridMajor.Visible = true;
                c1Chart1.ChartArea.AxisX.GridMajor.Color = Color.LightGray;
                if (!(bool)clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["IsOpeningPercent"])
                {
                    c1Chart1.ChartArea.AxisX.Min = 0;
                    c1Chart1.ChartArea.AxisX.Max = 90;
                    // One major unit per step, so gridlines fall on the plotted travel values.
                    c1Chart1.ChartArea.AxisX.GridMajor.Spacing = 9;
                    c1Chart1.ChartArea.AxisX.UnitMajor = 9;
                }
                else
                {
                    c1Chart1.ChartArea.AxisX.Min = 0;
                    c1Chart1.ChartArea.AxisX.Max = 100;
                    c1Chart1.ChartArea.AxisX.GridMajor.Spacing = 10;
                    c1Chart1.ChartArea.AxisX.UnitMajor = 10;
                }
                c1Chart1.ChartArea.AxisY.Font = newFont;
                c1Chart1.ChartArea.AxisY.Text = "Cv%";

                if (clsObjectClass.objfrmSizingSelection.lblRatedCV.Text == "Rated Cv")
                {
                    c1Chart1.ChartArea.AxisY.Text = "Cv%";

                }
                else
                {
                    c1Chart1.ChartArea.AxisY.Text = "Kv%";

                }

                c1Chart1.ChartArea.AxisY.GridMajor.Visible = true;
                c1Chart1.ChartArea.AxisY.GridMajor.Color = Color.LightGray;
                c1Chart1.ChartArea.AxisY.Min = 0;
                // The y axis ends at the largest plotted value, 100 when the last two steps set
                // the divisor, with a gridline every tenth of it.
                c1Chart1.ChartArea.AxisY.Max = cv.Max();
                c1Chart1.ChartArea.AxisY.GridMajor.Spacing = cv.Max() / 10;
                c1Chart1.ChartArea.AxisY.UnitMajor = cv.Max() / 10;
                c1Chart1.ChartArea.PlotArea.BackColor = Color.White;
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmCustomTrimType : fn_DrawChart -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);

            }

        }
        /// <summary>
        /// Resets the ValveModel cell when the current row or column of the first grid changes.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void c1TrueDBGrid1_RowColChange(object sender, C1.Win.C1TrueDBGrid.RowColChangeEventArgs e)
        {
            // Grid column 1 is the hidden ValveModel column; Save takes ValveModel from
            // ValveConfigStore, so the 0 written here is never stored.
            if (c1TrueDBGrid1.DataSource != null)
                c1TrueDBGrid1[c1TrueDBGrid1.Row, 1] = 0;
        }
        /// <summary>
        /// Copies the edited Cv row into row 0 of ValveConfigStore.dtCustomGraph, together with the
        /// line item, series, trim type and Fl_Xt. Empty cells become 0 there, unlike Save, which
        /// writes null. FillFirstGrid reads these values back when Graph_L has no row; errors are
        /// swallowed.
        /// </summary>
        private void UpdateCvDataSet()
        {
            try
            {

                // The static now refers to the bound table.
                dtGrid1Data = (DataTable)(c1TrueDBGrid1.DataSource);
                // When dtCustomGraph has no row or at most one column, it is emptied and rebuilt
                // by MDIMain before row 0 is written.
                if (!(ValveConfigStore.Instance().dtCustomGraph.Rows.Count>0 && ValveConfigStore.Instance().dtCustomGraph.Columns.Count>1))
                {
                    ValveConfigStore.Instance().dtCustomGraph.Rows.Clear();
                    clsObjectClass.objMDIMain.InitialiseCustomGraphTable();
                }
                ValveConfigStore.Instance().dtCustomGraph.Rows[0]["LineItemID"] = ValveConfigStore.Instance().CurrentLineItem;
                ValveConfigStore.Instance().dtCustomGraph.Rows[0]["ValveModel"] = ValveConfigStore.Instance().ValveSeriesID;
                ValveConfigStore.Instance().dtCustomGraph.Rows[0]["TrimType"] = txtTirmType.Text;
                ValveConfigStore.Instance().dtCustomGraph.Rows[0]["Fl_Xt"] = Fl_Xt;
                ValveConfigStore.Instance().dtCustomGraph.Rows[0]["G_10PERC"] = Convert.ToDouble(dtGrid1Data.Rows[0][2].ToString() == "" ? "0" : dtGrid1Data.Rows[0][2].ToString());
                ValveConfigStore.Instance().dtCustomGraph.Rows[0]["G_20PERC"] = Convert.ToDouble(dtGrid1Data.Rows[0][3].ToString() == "" ? "0" : dtGrid1Data.Rows[0][3].ToString());
                ValveConfigStore.Instance().dtCustomGraph.Rows[0]["G_30PERC"] = Convert.ToDouble(dtGrid1Data.Rows[0][4].ToString() == "" ? "0" : dtGrid1Data.Rows[0][4].ToString());
                ValveConfigStore.Instance().dtCustomGraph.Rows[0]["G_40PERC"] = Convert.ToDouble(dtGrid1Data.Rows[0][5].ToString() == "" ? "0" : dtGrid1Data.Rows[0][5].ToString());
                ValveConfigStore.Instance().dtCustomGraph.Rows[0]["G_50PERC"] = Convert.ToDouble(dtGrid1Data.Rows[0][6].ToString() == "" ? "0" : dtGrid1Data.Rows[0][6].ToString());
                ValveConfigStore.Instance().dtCustomGraph.Rows[0]["G_60PERC"] = Convert.ToDouble(dtGrid1Data.Rows[0][7].ToString() == "" ? "0" : dtGrid1Data.Rows[0][7].ToString());
                ValveConfigStore.Instance().dtCustomGraph.Rows[0]["G_70PERC"] = Convert.ToDouble(dtGrid1Data.Rows[0][8].ToString() == "" ? "0" : dtGrid1Data.Rows[0][8].ToString());
                ValveConfigStore.Instance().dtCustomGraph.Rows[0]["G_80PERC"] = Convert.ToDouble(dtGrid1Data.Rows[0][9].ToString() == "" ? "0" : dtGrid1Data.Rows[0][9].ToString());
                ValveConfigStore.Instance().dtCustomGraph.Rows[0]["G_90PERC"] = Convert.ToDouble(dtGrid1Data.Rows[0][10].ToString() == "" ? "0" : dtGrid1Data.Rows[0][10].ToString());
                ValveConfigStore.Instance().dtCustomGraph.Rows[0]["G_100PERC"] = Convert.ToDouble(dtGrid1Data.Rows[0][11].ToString() == "" ? "0" : dtGrid1Data.Rows[0][11].ToString());
            }
            catch (Exception)
            {
            }


        }

        /// <summary>
        /// Same as UpdateCvDataSet for the Fl/Xt row, writing Fl_Xt_10 to Fl_Xt_100. FillSecondGrid
        /// calls it after binding, and the second grid's update handler calls it after each change.
        /// </summary>
        private void UpdateFlDataSet()
        {
            try
            {

                dtGrid2Data = (DataTable)(c1TrueDBGrid2.DataSource);
                if (!(ValveConfigStore.Instance().dtCustomGraph.Rows.Count>0 && ValveConfigStore.Instance().dtCustomGraph.Columns.Count>1))
                {
                    ValveConfigStore.Instance().dtCustomGraph.Rows.Clear();
                    clsObjectClass.objMDIMain.InitialiseCustomGraphTable();
                }
                ValveConfigStore.Instance().dtCustomGraph.Rows[0]["LineItemID"] = Convert.ToInt32(ValveConfigStore.Instance().CurrentLineItem);
                ValveConfigStore.Instance().dtCustomGraph.Rows[0]["ValveModel"] = Convert.ToInt32(ValveConfigStore.Instance().ValveSeriesID);
                ValveConfigStore.Instance().dtCustomGraph.Rows[0]["TrimType"] = txtTirmType.Text.Trim().ToString();
                ValveConfigStore.Instance().dtCustomGraph.Rows[0]["Fl_Xt"] = Fl_Xt;
                ValveConfigStore.Instance().dtCustomGraph.Rows[0]["Fl_Xt_10"] = Convert.ToDouble(dtGrid2Data.Rows[0][2].ToString() == "" ? "0" : dtGrid2Data.Rows[0][2].ToString());
                ValveConfigStore.Instance().dtCustomGraph.Rows[0]["Fl_Xt_20"] = Convert.ToDouble(dtGrid2Data.Rows[0][3].ToString() == "" ? "0" : dtGrid2Data.Rows[0][3].ToString());
                ValveConfigStore.Instance().dtCustomGraph.Rows[0]["Fl_Xt_30"] = Convert.ToDouble(dtGrid2Data.Rows[0][4].ToString() == "" ? "0" : dtGrid2Data.Rows[0][4].ToString());
                ValveConfigStore.Instance().dtCustomGraph.Rows[0]["Fl_Xt_40"] = Convert.ToDouble(dtGrid2Data.Rows[0][5].ToString() == "" ? "0" : dtGrid2Data.Rows[0][5].ToString());
                ValveConfigStore.Instance().dtCustomGraph.Rows[0]["Fl_Xt_50"] = Convert.ToDouble(dtGrid2Data.Rows[0][6].ToString() == "" ? "0" : dtGrid2Data.Rows[0][6].ToString());
                ValveConfigStore.Instance().dtCustomGraph.Rows[0]["Fl_Xt_60"] = Convert.ToDouble(dtGrid2Data.Rows[0][7].ToString() == "" ? "0" : dtGrid2Data.Rows[0][7].ToString());
                ValveConfigStore.Instance().dtCustomGraph.Rows[0]["Fl_Xt_70"] = Convert.ToDouble(dtGrid2Data.Rows[0][8].ToString() == "" ? "0" : dtGrid2Data.Rows[0][8].ToString());
                ValveConfigStore.Instance().dtCustomGraph.Rows[0]["Fl_Xt_80"] = Convert.ToDouble(dtGrid2Data.Rows[0][9].ToString() == "" ? "0" : dtGrid2Data.Rows[0][9].ToString());
                ValveConfigStore.Instance().dtCustomGraph.Rows[0]["Fl_Xt_90"] = Convert.ToDouble(dtGrid2Data.Rows[0][10].ToString() == "" ? "0" : dtGrid2Data.Rows[0][10].ToString());
                ValveConfigStore.Instance().dtCustomGraph.Rows[0]["Fl_Xt_100"] = Convert.ToDouble(dtGrid2Data.Rows[0][11].ToString() == "" ? "0" : dtGrid2Data.Rows[0][11].ToString());

            }
            catch (Exception)
            {
            }


        }
        /// <summary>
        /// Executes on After Column Update of First Grid (updates the dataSet for first Grid)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void c1TrueDBGrid1_AfterColUpdate(object sender, ColEventArgs e)
        {
            try
            {
                // Marks that the user changed a value; this makes the closing handler save a
                // second time and push the values to the sizing form.
                bValueEntered = true;
                try
                {
                    // Flags for the rest of the program that sizing inputs have changed, before
                    // the values are mirrored.
                    ValveConfigStore.Instance().IsSizingSelectionValuesChanged = true;
                    UpdateCvDataSet();

                }
                catch (Exception ex)
                {
                    frmMsgBox.Show("frmCustomTrimType : c1TrueDBGrid1_AfterColUpdate -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);

                }
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmCustomTrimType : c1TrueDBGrid1_AfterColUpdate -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);

            }


        }

        /// <summary>
        /// Updates the rated Cv after a column of the first grid is edited.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void c1TrueDBGrid1_AfterColEdit(object sender, ColEventArgs e)
        {
            try
            {
                // For Elsato_Ball the rated Cv is just the last step, column 11. The other brand
                // takes the larger of the last two steps, or the last one when either is empty.
                if (ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.Elsato_Ball))
                {
                    txtRatedCV.Text = Convert.ToString(c1TrueDBGrid1[c1TrueDBGrid1.Row, 11]);
                }
                else
                {
                    string s100Cv = Convert.ToString(c1TrueDBGrid1[c1TrueDBGrid1.Row, 10]);
                    string s90Cv = Convert.ToString(c1TrueDBGrid1[c1TrueDBGrid1.Row, 11]);
                    if (s100Cv != "" && s90Cv != "")
                    {
                        txtCalrivanRatedCv.Text = Convert.ToDouble(s100Cv) > Convert.ToDouble(s90Cv) ? s100Cv : s90Cv;
                    }
                    else
                    {
                        txtCalrivanRatedCv.Text = Convert.ToString(c1TrueDBGrid1[c1TrueDBGrid1.Row, 11]);
                    }

                }

            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmCustomTrimType : c1TrueDBGrid1_AfterColEdit -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);

            }
        }
        /// <summary>
        /// Updates the rated Cv when the first grid is left.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void c1TrueDBGrid1_Leave(object sender, EventArgs e)
        {
            // Same rule as after an edit, applied when focus leaves the grid.
            try
            {
                if (ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.Elsato_Ball))
                {
                    txtRatedCV.Text = Convert.ToString(c1TrueDBGrid1[c1TrueDBGrid1.Row, 11]);
                }
                else
                {
                    string s100Cv = Convert.ToString(c1TrueDBGrid1[c1TrueDBGrid1.Row, 10]);
                    string s90Cv = Convert.ToString(c1TrueDBGrid1[c1TrueDBGrid1.Row, 11]);
                    if (s100Cv != "" && s90Cv != "")
                    {
                        txtCalrivanRatedCv.Text = Convert.ToDouble(s100Cv) > Convert.ToDouble(s90Cv) ? s100Cv : s90Cv;
                    }
                    else
                    {
                        txtCalrivanRatedCv.Text = Convert.ToString(c1TrueDBGrid1[c1TrueDBGrid1.Row, 11]);
                    }

                }

            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmCustomTrimType : c1TrueDBGrid1_Leave -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);

            }

        }


        private void cmdClose_Click(object sender, EventArgs e)
        {
            try
            {
                // The displayed size text is recorded as PrevValveSize; next time FillSecondGrid
                // strips it at the inch mark and compares it with the displayed size.
                if (ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.Elsato_Ball))
                {
                    ValveConfigStore.Instance().PrevValveSize = txtValveSize.Text;
                }
                else
                {
                    ValveConfigStore.Instance().PrevValveSize = txtCalrivanValveSize.Text;
                }
                // Marks custom values as entered before closing, so the next load shows the saved
                // rows; the closing handler can still cancel the close.
                clmelvoLinVeriables.objclmelvoLinVariables.IsCustomValuesEntered = true;
                Close();
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmCustomTrimType : cmdClose_Click -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);

            }
        }
        /// <summary>
        /// Method that return ValveSize
        /// </summary>
        /// <returns></returns>
        private string GetValveSize()
        {
            // Returns the size stored for the line item: empty when ValveSizeID is 0, the
            // CustomValveSize text when the id is 137, and otherwise that id's ValveSizein from
            // ValveSize_Ref in the input database. On an error, whatever had been read so far is
            // returned.
            string sQuery = "";
            string sValveSize = "";
            try
            {
                sQuery = "Select ValveSizeID from Selection WHERE LineItemID=" + ValveConfigStore.Instance().CurrentLineItem.ToString();
                int ValveSizeID = Convert.ToInt32(clsObjectClass.objclsCommon.GetQueryValue(sQuery, clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString));
                if (ValveSizeID != 0)
                {
                    sQuery = "Select CustomValveSize from Selection WHERE LineItemID=" + ValveConfigStore.Instance().CurrentLineItem.ToString();
                    sValveSize = Convert.ToString(clsObjectClass.objclsCommon.GetQueryValue(sQuery, clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString));
                    if (ValveSizeID != 137)
                    {
                        sQuery = "SELECT ValveSizein from ValveSize_Ref where ValveSizeID = " + ValveSizeID + "";
                        sValveSize = Convert.ToString(clsObjectClass.objclsCommon.GetQueryValue(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString));
                    }

                }
            }
            catch (Exception)
            {

            }
            return sValveSize;
        }
        /// <summary>
        /// Triggered on Form Closing Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblFlowChar_FormClosing(object sender, FormClosingEventArgs e)
        {

            // Checks and saves run as the form closes. An all-empty Cv row closes without saving;
            // a partly filled Cv row or any empty Fl/Xt cell keeps the form open; otherwise the
            // rows are saved to Graph_L. If values were edited and the line item exists, the
            // checks repeat, the rows are saved again and the results are written back to the
            // sizing form.
            try
            {
                // The rated Cv and flow characteristic are pushed to the sizing form before any
                // check, so they change even if the close is then cancelled.
                if (ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.Elsato_Ball))
                {
                    string s100Cv = Convert.ToString(c1TrueDBGrid1[c1TrueDBGrid1.Row, 10]);
                    string s90Cv = Convert.ToString(c1TrueDBGrid1[c1TrueDBGrid1.Row, 11]);
                    if (s100Cv != "" && s90Cv != "")
                    {
                        txtRatedCV.Text = Convert.ToDouble(s100Cv) > Convert.ToDouble(s90Cv) ? s100Cv : s90Cv;
                    }
                    else
                    {
                        txtRatedCV.Text = Convert.ToString(c1TrueDBGrid1[c1TrueDBGrid1.Row, 11]);
                    }
                    ValveConfigStore.Instance().CustomFlowCharacteristic = txtFlowChar.Text;
                    clsObjectClass.objfrmSizingSelection.txtFlowCharacteristics.Text = txtFlowChar.Text;
                    clsObjectClass.objfrmSizingSelection.txtRatedCv.Text = txtRatedCV.Text;

                }
                else
                {
                    string s100Cv = Convert.ToString(c1TrueDBGrid1[c1TrueDBGrid1.Row, 10]);
                    string s90Cv = Convert.ToString(c1TrueDBGrid1[c1TrueDBGrid1.Row, 11]);
                    if (s100Cv != "" && s90Cv != "")
                    {
                        txtCalrivanRatedCv.Text = Convert.ToDouble(s100Cv) > Convert.ToDouble(s90Cv) ? s100Cv : s90Cv;
                    }
                    else
                    {
                        txtCalrivanRatedCv.Text = Convert.ToString(c1TrueDBGrid1[c1TrueDBGrid1.Row, 11]);
                    }
                    ValveConfigStore.Instance().CustomFlowCharacteristic = txtCalrivanFlowChar.Text;
                    clsObjectClass.objfrmSizingSelection.txtCalrivanFlowCharacteristics.Text = txtCalrivanFlowChar.Text;
                    clsObjectClass.objfrmSizingSelection.txtCalrivanRatedCv.Text = txtCalrivanRatedCv.Text;
                }
                DataView dv = new DataView();
                // Taken from the grids, so the checks and Save below work on what is on screen.
                dtGrid1Data = (DataTable)(c1TrueDBGrid1.DataSource);
                dtGrid2Data = (DataTable)(c1TrueDBGrid2.DataSource);

                // Focus moves off the grids, which raises the first grid's Leave handler if that
                // grid had focus.
                cmdClose.Focus();
                bool breakFlag = false;
                //------Cv Grid
                int count = 0;
                // Counts empty Cv cells among columns 2 onward; ten empty cells means the whole
                // row is blank.
                for (int i = 2; i < dtGrid1Data.Columns.Count; i++)
                {
                    if (dtGrid1Data.Rows[0][i].ToString() == string.Empty)
                    {
                        breakFlag = true;
                        count++;
                    }
                }

                // If all Cse Fields are NULL (Empty)
                if (count == 10)
                {
                    // Blank Cv row: the form closes and nothing is saved.
                    e.Cancel = false;
                    return;
                }
                // If all Cse Fields are filled
                else if (count == 0)
                {
                }
                // If some Cse Fields are NULL (Empty)
                else
                {
                    frmMsgBox.Show("Please Enter Cv Values", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
                    e.Cancel = true;
                    return;
                }
                //------Fl/Xt Grid
                breakFlag = false;
                // Any empty Fl/Xt cell keeps the form open.
                for (int i = 2; i < dtGrid2Data.Columns.Count; i++)
                {
                    if (dtGrid2Data.Rows[0][i].ToString() == string.Empty)
                    {
                        breakFlag = true;
                    }
                }
                if (breakFlag)
                {
                    frmMsgBox.Show("Please Enter " + Fl_Xt + " Values", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
                    e.Cancel = true;
                    return;
                }
                // A falling Cv value keeps the form open and nothing is saved.
                string sFlag = fn_FindGreaterValue();
                if (sFlag == "Yes")
                {
                    e.Cancel = true;
                    return;
                }
                //----------------------User Entered
                for (int i = 2; i < dtGrid1Data.Columns.Count; i++)
                {
                    if (dtGrid1Data.Rows[0][i].ToString() == string.Empty)
                    {
                        break;
                    }
                }
                breakFlag = false;
                for (int i = 2; i < dtGrid2Data.Columns.Count; i++)
                {
                    if (dtGrid2Data.Rows[0][i].ToString() == string.Empty)
                    {
                        breakFlag = true;
                        break;
                    }
                }
                if (breakFlag)
                {
                    e.Cancel = true;
                    return;
                }
                // First save, done whether or not anything was edited.
                Save();
                // The second round runs only if the user edited a cell and the line item exists in
                // LineIndex.
                if (bValueEntered && EnableDisableSave())
                {
                    dv = new DataView();
                    dtGrid1Data = (DataTable)(c1TrueDBGrid1.DataSource);
                    dtGrid2Data = (DataTable)(c1TrueDBGrid2.DataSource);
                    breakFlag = false;
                    for (int i = 2; i < dtGrid1Data.Columns.Count; i++)
                    {
                        if (dtGrid1Data.Rows[0][i].ToString() == string.Empty)
                        {
                            breakFlag = true;
                            break;
                        }
                    }
                    if (breakFlag)
                    {
                        frmMsgBox.Show("Please Enter Cv Values", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
                        e.Cancel = true;
                        return;
                    }
                    //----------------------User Entered
                    breakFlag = false;
                    for (int i = 2; i < dtGrid2Data.Columns.Count; i++)
                    {
                        if (dtGrid2Data.Rows[0][i].ToString() == string.Empty)
                        {
                            breakFlag = true;
                            break;
                        }
                    }
                    if (breakFlag)
                    {
                        frmMsgBox.Show("Please Enter " + Fl_Xt + " Values", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
                        e.Cancel = true;
                        return;
                    }
                    // For the current brand, both the flow characteristic and the rated Cv text
                    // must be filled in.
                    if (ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.Elsato_Ball))
                    {
                        if (txtFlowChar.Text == string.Empty || txtRatedCV.Text == string.Empty)
                        {
                            frmMsgBox.Show("Blank Custom Fields On CustomTrimType Form", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
                            e.Cancel = true;
                            return;
                        }
                    }
                    else
                    {
                        if (txtCalrivanFlowChar.Text == string.Empty || txtCalrivanRatedCv.Text == string.Empty)
                        {
                            frmMsgBox.Show("Blank Custom Fields On CustomTrimType Form", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
                            e.Cancel = true;
                            return;
                        }
                    }
                    // Saved again after the checks; FillFirstGrid then binds the Cv grid again and
                    // recomputes the rated Cv box.
                    Save();
                    FillFirstGrid();
                    if (ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.Elsato_Ball))
                    {

                        // Results go back to the sizing form; each rated Cv box is cleared before
                        // it is set.
                        clsObjectClass.objfrmSizingSelection.txtTrimType.Text = txtTirmType.Text;
                        clsObjectClass.objfrmSizingSelection.txtFlowCharacteristics.Text = txtFlowChar.Text;
                        clsObjectClass.objfrmSizingSelection.txtRatedCv.Text = string.Empty;
                        clsObjectClass.objfrmSizingSelection.txtRatedCv.Text = txtRatedCV.Text;
                    }
                    else
                    {
                        ValveConfigStore.Instance().CustomFlowCharacteristic = txtCalrivanFlowChar.Text;
                        clsObjectClass.objfrmSizingSelection.txtCalrivanFlowCharacteristics.Text = txtCalrivanFlowChar.Text;
                        clsObjectClass.objfrmSizingSelection.txtCalrivanRatedCv.Text = string.Empty;
                        clsObjectClass.objfrmSizingSelection.txtCalrivanRatedCv.Text = txtCalrivanRatedCv.Text;
                    }
                    ValveConfigStore.Instance().PrevValveSize = ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.Elsato_Ball) ? txtValveSize.Text : txtCalrivanValveSize.Text;


                    // Reset so a later close skips the second round unless new edits are made.
                    bValueEntered = false;
                }
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmCustomTrimType : lblFlowChar_FormClosing -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);

            }

        }

        /// <summary>
        /// AfterColumn Update in Second Grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void c1TrueDBGrid2_AfterColUpdate(object sender, C1.Win.C1TrueDBGrid.ColEventArgs e)
        {
            // Same bookkeeping as the first grid's update handler, without its error message; any
            // failure inside UpdateFlDataSet is swallowed there.
            bValueEntered = true;
            ValveConfigStore.Instance().IsSizingSelectionValuesChanged = true;
            UpdateFlDataSet();
        }
        /// <summary>
        /// Key Pressed Event on FirstGrid with Validation
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void c1TrueDBGrid1_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // The candidate text is always just the typed character: a non-empty cell's whole
                // text is replaced by it, and an empty cell has it appended. E.g. cell 12.5 and
                // key 7 give "7". validateDecimal decides from this, the current text and its
                // length whether to block the key.
                int keyValue = Convert.ToInt32(e.KeyChar);
                string sText;
                if (c1TrueDBGrid1[c1TrueDBGrid1.Row, c1TrueDBGrid1.Col].ToString().Length > 0)
                {
                    sText = (c1TrueDBGrid1[c1TrueDBGrid1.Row, c1TrueDBGrid1.Col].ToString()).Replace(c1TrueDBGrid1[c1TrueDBGrid1.Row, c1TrueDBGrid1.Col].ToString(), e.KeyChar.ToString());
                }
                else sText = (c1TrueDBGrid1[c1TrueDBGrid1.Row, c1TrueDBGrid1.Col].ToString()).Insert(c1TrueDBGrid1[c1TrueDBGrid1.Row, c1TrueDBGrid1.Col].ToString().Length, e.KeyChar.ToString());
                e.Handled = clsObjectClass.objclsCommon.validateDecimal(sText, c1TrueDBGrid1[c1TrueDBGrid1.Row, c1TrueDBGrid1.Col].ToString(), c1TrueDBGrid1[c1TrueDBGrid1.Row, c1TrueDBGrid1.Col].ToString().Length, 3, 2, (int)e.KeyChar, false);
                // Backspace, code 8, is never blocked, whatever validateDecimal returned.
                if (keyValue == 8)
                {
                    e.Handled = false;

                }
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmCustomTrimType : c1TrueDBGrid1_KeyPress -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);

            }

        }

        /// <summary>
        /// Key Pressed Event on Second Grid with Validation
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void c1TrueDBGrid2_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Same key check as the first grid, applied to the Fl/Xt cells.
                int keyValue = Convert.ToInt32(e.KeyChar);
                string sText;
                if (c1TrueDBGrid2[c1TrueDBGrid2.Row, c1TrueDBGrid2.Col].ToString().Length > 0)
                {
                    sText = (c1TrueDBGrid2[c1TrueDBGrid2.Row, c1TrueDBGrid2.Col].ToString()).Replace(c1TrueDBGrid2[c1TrueDBGrid2.Row, c1TrueDBGrid2.Col].ToString(), e.KeyChar.ToString());
                }
                else sText = (c1TrueDBGrid2[c1TrueDBGrid2.Row, c1TrueDBGrid2.Col].ToString()).Insert(c1TrueDBGrid2[c1TrueDBGrid2.Row, c1TrueDBGrid2.Col].ToString().Length, e.KeyChar.ToString());
                e.Handled = clsObjectClass.objclsCommon.validateDecimal(sText, c1TrueDBGrid2[c1TrueDBGrid2.Row, c1TrueDBGrid2.Col].ToString(), c1TrueDBGrid2[c1TrueDBGrid2.Row, c1TrueDBGrid2.Col].ToString().Length, 3, 2, (int)e.KeyChar, false);
                if (keyValue == 8)
                {
                    e.Handled = false;

                }
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmCustomTrimType : c1TrueDBGrid2_KeyPress -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);

            }

        }


      
    }

}
