/*
 * The form turns a project's line items into report PDFs. Load refreshes the viewer, ticks the
 * select-all-reports box and fills the line-item grid. Each generator method picks an .rdlc layout
 * for one item index and builds a new DataTable of its own. It then fills that table from
 * form-wide state, binds it under a dataset name and writes a file named from the current time,
 * the index and a per-sheet suffix. The ReportDataSource fields are passed by ref, and rdSpecSheet
 * and rdSizingCalSheet are each shared by two generators. Every generator catches its own
 * exceptions and shows them in a message box, so none is rethrown to its caller.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.IO;
using Microsoft.Reporting.WinForms;
using MelvaRo.Classes;
using SSizing;
using System.Drawing.Imaging;
using C1.Win.C1Chart;
using C1.Win.C1Input;
using OVT.CustomControls;

namespace MelvaRo.Forms
{
    public partial class frmSpecSheet : Form
    {
        string sProjectConnString = "";
        private string deviceInfo = string.Empty;
        string sQuery = string.Empty;
        string sql = string.Empty;
        string sSheetOf = string.Empty;
        bool IsSelectAllLineItem = true;
        bool IsSelectAllReport = true;
        private string sCVCurvedID;
        

        /// <summary>
        /// Each field is passed by ref to AssignReportDataSourceToReport, so that call can set or
        /// replace it. rdSpecSheet serves both the spec sheet and the factory notes sheet.
        /// rdSizingCalSheet serves both the sizing sheet and the Cv curve.
        /// </summary>
        private ReportDataSource rdSpecSheet;
        private ReportDataSource rdEvdaRo;
        private ReportDataSource rdSizingCalSheet;
        private ReportDataSource rdActuatorSizingSheet;
        MelvaRo.Classes.clsTDB objTDB = new MelvaRo.Classes.clsTDB();
        clsUnitsConversion objUnitconversion = new clsUnitsConversion();
        DataTable dtLineItem = new DataTable();
        string sValveSize = string.Empty;
        string sRatedCV = string.Empty;
        string sTrimType = string.Empty;
        string sValveSeries = string.Empty;
        int iValveModelId = 0;
        int iTrimTypeId = 0;
        int iValveSizeID = 0;
        int iPortTypeId = 0;
        int iFlowcharID = 0;
        int iRatingID = 0;
        int iSeatTypeID = 0;
        int iFlowDirectionID = 0;
        private string sFlowCharacteristic = string.Empty;
        DataRow dr,drGraph;
        Sizing_GetDataFromDatabase objGetLiquidDataFromDatabase;
        DataRow[] drSelection,drServiceCond;
        DataRow[] drActuator;
        clsGetObjectsClass objObjectClass = new clsGetObjectsClass();
        double dVPortAngleId = 0;
        int iRatedCvId;
        double iRatedCv = 1;
        int iTravelStep = 10;
        int ideimalPlaces = 2;
        /// <summary>
        /// dtServiceCond through dtLineIndex start null, unlike dtGraph and dtCustomCvAndTravel, so
        /// each must be assigned before any code reads it.
        /// </summary>
        DataTable dtServiceCond;
        DataTable dtProjectInfo;
        /// <summary>
        /// GenerateSpecSheet indexes this table by the line-item number and reads its ValveModelID
        /// column for Elsato items. It must therefore hold a row at that index before those
        /// branches run.
        /// </summary>
        DataTable dtSelection;
        DataTable dtActuator;
        DataTable dtAccessories;
        DataTable dtMaterial;
        DataTable dtItemFactoryNotes;
        DataTable dtVarsion;
        DataTable dtItemInfo;
        DataTable dtLineIndex;
        DataTable dtGraph = new DataTable();
        DataTable dtCustomCvAndTravel = new DataTable();
        ListView listView1;
        FileInfo fileInfo;
        SPLPDFMerger.Project objProject = new SPLPDFMerger.Project("");
                
        string SelectedFilePath = null, SelectedFileName = null;

        System.Text.StringBuilder sSelectedLineItems = null;
        int iReportFlag = 0;
        int iCheckedReportCount = 0;
        int iLineItemCount = 0;
        double dDelayCount = 0;
        double iProgressValue = 0;

        private Microsoft.Reporting.WinForms.ReportViewer rptSpecSheetViewer;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.GroupBox grpReports;
        private System.Windows.Forms.CheckBox chkSelectAllReports;
        private System.Windows.Forms.CheckBox chkSizeCalSheet;
        private System.Windows.Forms.CheckBox chkSelectAllParent;
        private C1.Win.C1TrueDBGrid.C1TrueDBGrid gLineItem;
        private System.Windows.Forms.ImageList imgValInval;
        private OVT.CustomControls.CollapsiblePanel collapsiblePanel4;
        private System.Windows.Forms.Panel panel5;
        private C1.Win.C1Input.C1Button btnClose;
        private C1.Win.C1Input.C1Button btnGeneratePDF;
        private System.Windows.Forms.Label lblReportProgress;
        private System.Windows.Forms.CheckBox chkActuatorSizingSheet;
        private System.Windows.Forms.CheckBox chkSpecSheet;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent creates the controls, so nothing that touches a control can run
        /// before it.
        /// </summary>
        public frmSpecSheet()
        {
            InitializeComponent();
        }

        private void frmSpecSheet_Load(object sender, EventArgs e)
        {
            
            // This runs before the try, so an exception here, or in a check-box handler triggered
            // just below, is not caught by the catch of this method.
            rptSpecSheetViewer.RefreshReport();
            // Setting Checked raises CheckedChanged only when the value actually changes. Any
            // handler on this box therefore runs here, before the grid is filled, and only if the
            // box was unchecked.
            chkSelectAllReports.Checked = true;
            
            try
            {
                // Any exception from filling the grid is shown with the handler name appended and
                // is not rethrown, so loading of the form completes.
                FillLineItemGrid();

            }
            catch (Exception ex)
            {
                frmMsgBox.Show(ex.Message + " frmSpecSheet_Load", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        /// <summary>
        /// Picks the spec sheet layout for one line item, fills a fresh single-purpose table and
        /// writes it to PDF. The branch order matters: fluid type 4 is tested first, so the
        /// two-phase layouts win over the brand 101 model test below. Brand 102 items that are not
        /// fluid type 4, and items of any brand other than 101, reach the final else and get
        /// EvdaRo.rdlc.
        /// </summary>
        private void GenerateSpecSheet(int iLineItem, int brandId ,int fluidTypeId)
        {
            // A new table on every call lets the column set be added afresh.
            // DataColumnCollection.Add throws DuplicateNameException if a column name is added
            // twice to one table.
            DataTable dtSpecSheet = new DataTable();
            try
            {
                // Two-phase is tested before any model check, so a two-phase Calrivan or Elsato
                // item gets a two-phase layout whatever its ValveModelID. A two-phase item of any
                // other brand fails every test and ends at EvdaRo.rdlc.
                if (fluidTypeId == (int)e_FluidType.TwoPhase && brandId == (int)melvoLin.clmelvoLinVeriables.e_Brand.Calrivan)
                {
                    SetLocalReportPath("CalrivanTwoPhaseSpecSheet.rdlc");
                }
                else if (fluidTypeId == (int)e_FluidType.TwoPhase && brandId == (int)melvoLin.clmelvoLinVeriables.e_Brand.Elsato)
                {
                    SetLocalReportPath("ElsaToTwoPhaseSpecSheet.rdlc");
                }
                else if (brandId == (int)melvoLin.clmelvoLinVeriables.e_Brand.Elsato && dtSelection.Rows[iLineItem]["ValveModelID"].ToString() != "110")
                {
                    SetLocalReportPath("SpecSheet.rdlc");
                }
                else if (brandId == (int)melvoLin.clmelvoLinVeriables.e_Brand.Elsato && dtSelection.Rows[iLineItem]["ValveModelID"].ToString() == "110")
                {
                    SetLocalReportPath("SegmentedBallValveSpecSheet.rdlc");
                }
                else
                {
                    SetLocalReportPath("EvdaRo.rdlc");
                }

                // The order is fixed: columns, then rows for this item, then binding, then the
                // PDF. The data source is bound to the filled table before CreatePDFFile runs.
                CreateSpecSheetDataTable(ref dtSpecSheet);
                dtSpecSheet.Rows.Clear();
                UpdateSpecSheetDataTable(ref dtSpecSheet, iLineItem);
                // The name must match the dataset name declared inside whichever .rdlc was chosen.
                // All spec sheet layouts here, and FactoryNotes.rdlc, are bound under this one
                // name through the rdSpecSheet field.
                AssignReportDataSourceToReport(ref rdSpecSheet, "SpecSheet_dtSpecSheet", ref dtSpecSheet);

                // Item 3 at 14:05:09 gives "14_05_09_3_1". Colons are replaced because Windows
                // file names cannot contain them. ToLongTimeString follows the current culture, so
                // the text may also hold a space and an AM/PM marker. The _1 suffix keeps this
                // name apart from the _2, _3 and _4 sheets of the same item made in the same
                // second.
                CreatePDFFile(DateTime.Now.ToLongTimeString().Replace(":", "_") + "_" + iLineItem.ToString() + "_1");
            }
            catch (Exception ex)
            {
                // Any failure, such as a null dtSelection or an index past its last row, is shown
                // with the method name appended and not rethrown, so no PDF is written for this
                // sheet and the caller gets no exception.
                frmMsgBox.Show(ex.Message + " GenerateSpecSheet", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            finally
            {
            }
        }
        /// <summary>
        /// Always uses EvdaRo.rdlc with its own table and data source, whatever the
        /// brand or fluid. The file name uses "_a" plus the item index, not a numeric suffix.
        /// </summary>
        private void GenerateEvdaRo(int iLineItem)
        {
            DataTable dtEvdaRo = new DataTable();
            try
            {
                
                    SetLocalReportPath("EvdaRo.rdlc");
                

                // This generator has its own column set and its own rdEvdaRo field, so the
                // rdSpecSheet field is left untouched.
                CreateEvdaRoDataTable(ref dtEvdaRo);
                dtEvdaRo.Rows.Clear();
                UpdateEvdaRoDataTable(ref dtEvdaRo, iLineItem);
                // EvdaRo.rdlc must declare a dataset named EvdaRo_dtEvdaRo for this binding to
                // reach it.
                AssignReportDataSourceToReport(ref rdEvdaRo, "EvdaRo_dtEvdaRo", ref dtEvdaRo);

                // Item 3 at 14:05:09 gives "14_05_09_a3". There is no underscore between the time
                // and the letter a.
                CreatePDFFile(DateTime.Now.ToLongTimeString().Replace(":", "_") + "_a" + iLineItem.ToString());
            }
            catch (Exception ex)
            {
                frmMsgBox.Show(ex.Message + " GenerateSpecSheet", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Builds the sizing calculation sheet for the row at iLineItem. Only the fluid type
        /// chooses the layout, and brand plays no part. Both layouts are bound under
        /// SizingCalSheet_dtSizingCalSheet, so both .rdlc files must declare that dataset name.
        /// </summary>
        private void SizingCalSheet(int iLineItem,int fluidTypeId)
        {
            DataTable dtSizingCalSheet = new DataTable();
            try
            {
                if(fluidTypeId == (int)e_FluidType.TwoPhase)
                {
                    SetLocalReportPath("TwoPhaseSizingCalSheet.rdlc");
                }
                else
                {
                    SetLocalReportPath("SizingCalSheet.rdlc");
                }
                
                // The full column set is added whichever layout was picked. Any field a layout
                // reads must be among these columns.
                CreateSizingCalSheetDataTable(ref dtSizingCalSheet);
                dtSizingCalSheet.Rows.Clear();
                UpdateSizingCalSheetDataTable(ref dtSizingCalSheet, iLineItem);
                AssignReportDataSourceToReport(ref rdSizingCalSheet, "SizingCalSheet_dtSizingCalSheet", ref dtSizingCalSheet);

                // The suffix is _3. Item 0 at 09:15:00, in a culture that writes the hour with two
                // digits, gives "09_15_00_0_3".
                CreatePDFFile(DateTime.Now.ToLongTimeString().Replace(":", "_") + "_" + iLineItem.ToString() + "_3");
            }
            catch (Exception ex)
            {
                frmMsgBox.Show(ex.Message + " GenerateSpecSheet", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            finally
            {
            }
        }

        /// <summary>
        /// sActuatorType is compared as exact strings, so "107" and "0107" differ. Any other value,
        /// null included, falls to ActuatorSizingSheet.rdlc.
        /// </summary>
        private void ActuatorSizingSheet(int iLineItem,string sActuatorType)
        {
            DataTable dtActuatorSizingSheet = new DataTable();
            try
            {
                if(sActuatorType == "107")
                {
                    SetLocalReportPath("ScotchYokeDoubleActing.rdlc");
                }
                else if(sActuatorType == "108")
                {
                    SetLocalReportPath("ScotchYokePneumaticSpring.rdlc");
                }
                else
                    SetLocalReportPath("ActuatorSizingSheet.rdlc");

                // All three layouts share one table shape and the rdActuatorSizingSheet field
                // under ActuatorSizingSheet_dtActuatorSizingSheet, so each of the three .rdlc
                // files must declare that dataset name.
                CreateActuatorSizingSheetDataTable(ref dtActuatorSizingSheet);
                dtActuatorSizingSheet.Rows.Clear();
                UpdateActuatorSizingSheetDataTable(ref dtActuatorSizingSheet, iLineItem);
                AssignReportDataSourceToReport(ref rdActuatorSizingSheet, "ActuatorSizingSheet_dtActuatorSizingSheet", ref dtActuatorSizingSheet);

                // The suffix is _4. Item 2 at 14:05:09 gives "14_05_09_2_4".
                CreatePDFFile(DateTime.Now.ToLongTimeString().Replace(":", "_") + "_" + iLineItem.ToString() + "_4");
            }
            catch (Exception ex)
            {
                frmMsgBox.Show(ex.Message + " GenerateSpecSheet", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Reuses the spec sheet table shape, its fill step and the rdSpecSheet binding name, and
        /// only the layout differs. FactoryNotes.rdlc therefore reads its fields from the same
        /// columns the spec sheet layouts use.
        /// </summary>
        private void GenerateFactoryNotesSheet(int iLineItem)
        {
            DataTable dtSpecSheet = new DataTable();
            try
            {
                //Way to set path dynamically
                SetLocalReportPath("FactoryNotes.rdlc");
                CreateSpecSheetDataTable(ref dtSpecSheet);
                dtSpecSheet.Rows.Clear();
                UpdateSpecSheetDataTable(ref dtSpecSheet, iLineItem);
                AssignReportDataSourceToReport(ref rdSpecSheet, "SpecSheet_dtSpecSheet", ref dtSpecSheet);

                // The suffix is _2, between the spec sheet's _1 and the sizing sheet's _3 for the
                // same item and second.
                CreatePDFFile(DateTime.Now.ToLongTimeString().Replace(":", "_") + "_" + iLineItem.ToString() + "_2");
            }
            catch (Exception ex)
            {
                frmMsgBox.Show(ex.Message + "frmSpecsheet-GenerateFactoryNotesSheet() :", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            finally
            {
            }
        }

        private void GenerateCvCurve(int iLineItem)
        {
            DataTable dtCvCurve = new DataTable();
            try
            {
                SetLocalReportPath("CvCurve.rdlc");
                CreateCvCurveDataTable(ref dtCvCurve);
                dtCvCurve.Rows.Clear();
                UpdateCvCurveDataTable(ref dtCvCurve, iLineItem);
                // Bound through the rdSizingCalSheet field under SizingCalSheet_dtCvCurve, the
                // dataset name CvCurve.rdlc must declare. The same field carries the sizing sheet
                // binding, so this call can replace what SizingCalSheet last stored there.
                AssignReportDataSourceToReport(ref rdSizingCalSheet, "SizingCalSheet_dtCvCurve", ref dtCvCurve);


                // Here the index comes first, then a literal 0, then the time and a trailing
                // underscore. Item 3 at 14:05:09 gives "3014_05_09_", and item 30 at the same
                // moment gives "30014_05_09_".
                CreatePDFFile(iLineItem.ToString() + "0" + DateTime.Now.ToLongTimeString().Replace(":", "_") + "_");
            }
            catch (Exception ex)
            {
                frmMsgBox.Show(ex.Message + " GenerateSpecSheet", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Only adds columns, so it needs a table that has none of these names yet, which is why
        /// every caller passes a new DataTable. Columns added by name alone are typed string, so
        /// the fill step stores text in them. Only ImageVal, points, newTravel and newCv have other
        /// types.
        /// </summary>
        private void CreateSizingCalSheetDataTable(ref DataTable dtSizingCalSheet)
        {
            dtSizingCalSheet.Columns.Add("SheetOf");
            dtSizingCalSheet.Columns.Add("CustomerName");
            dtSizingCalSheet.Columns.Add("Application");
            dtSizingCalSheet.Columns.Add("Project");
            dtSizingCalSheet.Columns.Add("EnquiryRef");
            dtSizingCalSheet.Columns.Add("QuoteNo");
            dtSizingCalSheet.Columns.Add("TagNO");
            dtSizingCalSheet.Columns.Add("ItemNo");
            dtSizingCalSheet.Columns.Add("Function");
            // There are five heading columns, named First to Fifth, followed by twenty-eight
            // caption columns numbered 1 to 28.
            dtSizingCalSheet.Columns.Add("UP_SCFirstHeading");
            dtSizingCalSheet.Columns.Add("UP_SCSecondHeading");
            dtSizingCalSheet.Columns.Add("UP_SCThirdHeading");
            dtSizingCalSheet.Columns.Add("UP_SCFourthHeading");
            dtSizingCalSheet.Columns.Add("UP_SCFifthHeading");
            dtSizingCalSheet.Columns.Add("FluidName");
            dtSizingCalSheet.Columns.Add("ItemDescription");
            dtSizingCalSheet.Columns.Add("PipeSizeuom");
            dtSizingCalSheet.Columns.Add("PipeODWalluom");
            dtSizingCalSheet.Columns.Add("TempUOM");
            dtSizingCalSheet.Columns.Add("ViscosityUOM");
            dtSizingCalSheet.Columns.Add("PressUOM");
            dtSizingCalSheet.Columns.Add("FlowRateUom");
            dtSizingCalSheet.Columns.Add("Caption1");
            dtSizingCalSheet.Columns.Add("Caption2");
            dtSizingCalSheet.Columns.Add("Caption3");
            dtSizingCalSheet.Columns.Add("Caption4");
            dtSizingCalSheet.Columns.Add("Caption5");
            dtSizingCalSheet.Columns.Add("Caption6");
            dtSizingCalSheet.Columns.Add("Caption7");
            dtSizingCalSheet.Columns.Add("Caption8");
            dtSizingCalSheet.Columns.Add("Caption9");
            dtSizingCalSheet.Columns.Add("Caption10");
            dtSizingCalSheet.Columns.Add("Caption11");
            dtSizingCalSheet.Columns.Add("Caption12");
            dtSizingCalSheet.Columns.Add("Caption13");
            dtSizingCalSheet.Columns.Add("Caption14");
            dtSizingCalSheet.Columns.Add("Caption15");
            dtSizingCalSheet.Columns.Add("Caption16");
            dtSizingCalSheet.Columns.Add("Caption17");
            dtSizingCalSheet.Columns.Add("Caption18");
            dtSizingCalSheet.Columns.Add("Caption19");
            dtSizingCalSheet.Columns.Add("Caption20");
            dtSizingCalSheet.Columns.Add("Caption21");
            dtSizingCalSheet.Columns.Add("Caption22");
            dtSizingCalSheet.Columns.Add("Caption23");
            dtSizingCalSheet.Columns.Add("Caption24");
            dtSizingCalSheet.Columns.Add("Caption25");
            dtSizingCalSheet.Columns.Add("Caption26");
            dtSizingCalSheet.Columns.Add("Caption27");
            dtSizingCalSheet.Columns.Add("Caption28");
            dtSizingCalSheet.Columns.Add("CaptionGasFp");
            // Each quantity from here to SpGrSC and GasSPA has five columns with suffixes 1 to 5,
            // as many as the heading columns above.
            dtSizingCalSheet.Columns.Add("CriticalPressSC1");
            dtSizingCalSheet.Columns.Add("CriticalPressSC2");
            dtSizingCalSheet.Columns.Add("CriticalPressSC3");
            dtSizingCalSheet.Columns.Add("CriticalPressSC4");
            dtSizingCalSheet.Columns.Add("CriticalPressSC5");
            dtSizingCalSheet.Columns.Add("FlowRateSC1");
            dtSizingCalSheet.Columns.Add("FlowRateSC2");
            dtSizingCalSheet.Columns.Add("FlowRateSC3");
            dtSizingCalSheet.Columns.Add("FlowRateSC4");
            dtSizingCalSheet.Columns.Add("FlowRateSC5");
            dtSizingCalSheet.Columns.Add("InletPressSC1");
            dtSizingCalSheet.Columns.Add("InletPressSC2");
            dtSizingCalSheet.Columns.Add("InletPressSC3");
            dtSizingCalSheet.Columns.Add("InletPressSC4");
            dtSizingCalSheet.Columns.Add("InletPressSC5");
            dtSizingCalSheet.Columns.Add("OutletPressSC1");
            dtSizingCalSheet.Columns.Add("OutletPressSC2");
            dtSizingCalSheet.Columns.Add("OutletPressSC3");
            dtSizingCalSheet.Columns.Add("OutletPressSC4");
            dtSizingCalSheet.Columns.Add("OutletPressSC5");
            dtSizingCalSheet.Columns.Add("TempSC1");
            dtSizingCalSheet.Columns.Add("TempSC2");
            dtSizingCalSheet.Columns.Add("TempSC3");
            dtSizingCalSheet.Columns.Add("TempSC4");
            dtSizingCalSheet.Columns.Add("TempSC5");
            dtSizingCalSheet.Columns.Add("VapourPressSC1");
            dtSizingCalSheet.Columns.Add("VapourPressSC2");
            dtSizingCalSheet.Columns.Add("VapourPressSC3");
            dtSizingCalSheet.Columns.Add("VapourPressSC4");
            dtSizingCalSheet.Columns.Add("VapourPressSC5");
            dtSizingCalSheet.Columns.Add("UnCorrectCVSC1");
            dtSizingCalSheet.Columns.Add("UnCorrectCVSC2");
            dtSizingCalSheet.Columns.Add("UnCorrectCVSC3");
            dtSizingCalSheet.Columns.Add("UnCorrectCVSC4");
            dtSizingCalSheet.Columns.Add("UnCorrectCVSC5");
            dtSizingCalSheet.Columns.Add("PressDropSC1");
            dtSizingCalSheet.Columns.Add("PressDropSC2");
            dtSizingCalSheet.Columns.Add("PressDropSC3");
            dtSizingCalSheet.Columns.Add("PressDropSC4");
            dtSizingCalSheet.Columns.Add("PressDropSC5");
            dtSizingCalSheet.Columns.Add("ChokeDrop1");
            dtSizingCalSheet.Columns.Add("ChokeDrop2");
            dtSizingCalSheet.Columns.Add("ChokeDrop3");
            dtSizingCalSheet.Columns.Add("ChokeDrop4");
            dtSizingCalSheet.Columns.Add("ChokeDrop5");
            dtSizingCalSheet.Columns.Add("SPLNoiseSC1");
            dtSizingCalSheet.Columns.Add("SPLNoiseSC2");
            dtSizingCalSheet.Columns.Add("SPLNoiseSC3");
            dtSizingCalSheet.Columns.Add("SPLNoiseSC4");
            dtSizingCalSheet.Columns.Add("SPLNoiseSC5");
            dtSizingCalSheet.Columns.Add("OutletVelocitySC1");
            dtSizingCalSheet.Columns.Add("OutletVelocitySC2");
            dtSizingCalSheet.Columns.Add("OutletVelocitySC3");
            dtSizingCalSheet.Columns.Add("OutletVelocitySC4");
            dtSizingCalSheet.Columns.Add("OutletVelocitySC5");
            dtSizingCalSheet.Columns.Add("InletVelocity1");
            dtSizingCalSheet.Columns.Add("InletVelocity2");
            dtSizingCalSheet.Columns.Add("InletVelocity3");
            dtSizingCalSheet.Columns.Add("InletVelocity4");
            dtSizingCalSheet.Columns.Add("InletVelocity5");
            // InletPipeDiameter, OutletPipeDiameter, DownstreamPipeSchedule, ValveType and
            // GasValveType come in fours whose first column has no suffix. Code filling the first
            // slot must use the bare name, since no column ends in 1.
            dtSizingCalSheet.Columns.Add("InletPipeDiameter");
            dtSizingCalSheet.Columns.Add("InletPipeDiameter2");
            dtSizingCalSheet.Columns.Add("InletPipeDiameter3");
            dtSizingCalSheet.Columns.Add("InletPipeDiameter4");
            dtSizingCalSheet.Columns.Add("OutletPipeDiameter");
            dtSizingCalSheet.Columns.Add("OutletPipeDiameter2");
            dtSizingCalSheet.Columns.Add("OutletPipeDiameter3");
            dtSizingCalSheet.Columns.Add("OutletPipeDiameter4");
            dtSizingCalSheet.Columns.Add("DownstreamPipeSize");
            dtSizingCalSheet.Columns.Add("DownstreamPipeSchedule");
            dtSizingCalSheet.Columns.Add("DownstreamPipeSchedule2");
            dtSizingCalSheet.Columns.Add("DownstreamPipeSchedule3");
            dtSizingCalSheet.Columns.Add("DownstreamPipeSchedule4");
            dtSizingCalSheet.Columns.Add("ValveType");
            dtSizingCalSheet.Columns.Add("ValveType2");
            dtSizingCalSheet.Columns.Add("ValveType3");
            dtSizingCalSheet.Columns.Add("ValveType4");
            // FLSC through GasSPA return to five columns each, suffixes 1 to 5, and GasFp below
            // does too.
            dtSizingCalSheet.Columns.Add("FLSC1");
            dtSizingCalSheet.Columns.Add("FLSC2");
            dtSizingCalSheet.Columns.Add("FLSC3");
            dtSizingCalSheet.Columns.Add("FLSC4");
            dtSizingCalSheet.Columns.Add("FLSC5");
            dtSizingCalSheet.Columns.Add("Fd1");
            dtSizingCalSheet.Columns.Add("Fd2");
            dtSizingCalSheet.Columns.Add("Fd3");
            dtSizingCalSheet.Columns.Add("Fd4");
            dtSizingCalSheet.Columns.Add("Fd5");
            dtSizingCalSheet.Columns.Add("Flp1");
            dtSizingCalSheet.Columns.Add("Flp2");
            dtSizingCalSheet.Columns.Add("Flp3");
            dtSizingCalSheet.Columns.Add("Flp4");
            dtSizingCalSheet.Columns.Add("Flp5");
            dtSizingCalSheet.Columns.Add("Fp1");
            dtSizingCalSheet.Columns.Add("Fp2");
            dtSizingCalSheet.Columns.Add("Fp3");
            dtSizingCalSheet.Columns.Add("Fp4");
            dtSizingCalSheet.Columns.Add("Fp5");
            dtSizingCalSheet.Columns.Add("Ff1");
            dtSizingCalSheet.Columns.Add("Ff2");
            dtSizingCalSheet.Columns.Add("Ff3");
            dtSizingCalSheet.Columns.Add("Ff4");
            dtSizingCalSheet.Columns.Add("Ff5");
            dtSizingCalSheet.Columns.Add("Kc1");
            dtSizingCalSheet.Columns.Add("Kc2");
            dtSizingCalSheet.Columns.Add("Kc3");
            dtSizingCalSheet.Columns.Add("Kc4");
            dtSizingCalSheet.Columns.Add("Kc5");
            dtSizingCalSheet.Columns.Add("SpGrSC1");
            dtSizingCalSheet.Columns.Add("SpGrSC2");
            dtSizingCalSheet.Columns.Add("SpGrSC3");
            dtSizingCalSheet.Columns.Add("SpGrSC4");
            dtSizingCalSheet.Columns.Add("SpGrSC5");
            dtSizingCalSheet.Columns.Add("GasSPA1");
            dtSizingCalSheet.Columns.Add("GasSPA2");
            dtSizingCalSheet.Columns.Add("GasSPA3");
            dtSizingCalSheet.Columns.Add("GasSPA4");
            dtSizingCalSheet.Columns.Add("GasSPA5");
            dtSizingCalSheet.Columns.Add("LiquidNoiseCaption");
            dtSizingCalSheet.Columns.Add("GasNoiseCaption");
            dtSizingCalSheet.Columns.Add("GasValveType");
            dtSizingCalSheet.Columns.Add("GasValveType2");
            dtSizingCalSheet.Columns.Add("GasValveType3");
            dtSizingCalSheet.Columns.Add("GasValveType4");
            dtSizingCalSheet.Columns.Add("GasFp1");
            dtSizingCalSheet.Columns.Add("GasFp2");
            dtSizingCalSheet.Columns.Add("GasFp3");
            dtSizingCalSheet.Columns.Add("GasFp4");
            dtSizingCalSheet.Columns.Add("GasFp5");
            // GFp stops at 4 while GasFp above runs to 5, so a fifth GFp value has no column.
            dtSizingCalSheet.Columns.Add("GFp1");
            dtSizingCalSheet.Columns.Add("GFp2");
            dtSizingCalSheet.Columns.Add("GFp3");
            dtSizingCalSheet.Columns.Add("GFp4");
            dtSizingCalSheet.Columns.Add("Date");
            dtSizingCalSheet.Columns.Add("Version");
            dtSizingCalSheet.Columns.Add("VapourPressureUnit");
            dtSizingCalSheet.Columns.Add("OutletVelocityUnit");
            dtSizingCalSheet.Columns.Add("TrimTypeCaption");
            dtSizingCalSheet.Columns.Add("NoFlowCurve");
            // CaviFlashing and dpCavitation have four columns each, suffixes 1 to 4.
            dtSizingCalSheet.Columns.Add("CaviFlashing1");
            dtSizingCalSheet.Columns.Add("CaviFlashing2");
            dtSizingCalSheet.Columns.Add("CaviFlashing3");
            dtSizingCalSheet.Columns.Add("CaviFlashing4");
			dtSizingCalSheet.Columns.Add("dpCavitation1");
            dtSizingCalSheet.Columns.Add("dpCavitation2");
            dtSizingCalSheet.Columns.Add("dpCavitation3");
            dtSizingCalSheet.Columns.Add("dpCavitation4");
            // Type.GetType("System.Byte[]") resolves to the byte array type, making ImageVal the
            // only column that holds raw bytes.
            dtSizingCalSheet.Columns.Add("ImageVal", Type.GetType("System.Byte[]"));
            dtSizingCalSheet.Columns.Add("ValveSeries");
            dtSizingCalSheet.Columns.Add("TrimType");
            dtSizingCalSheet.Columns.Add("ValveSize");
            dtSizingCalSheet.Columns.Add("RatedCv");
            dtSizingCalSheet.Columns.Add("FlowChar");
            dtSizingCalSheet.Columns.Add("SubmittedBy");
            dtSizingCalSheet.Columns.Add("Company");
            // CV10 to CV100 and Travel10 to Travel100 give ten points each in steps of 10, one CV
            // and one Travel column per step.
            dtSizingCalSheet.Columns.Add("CV10");
            dtSizingCalSheet.Columns.Add("CV20");
            dtSizingCalSheet.Columns.Add("CV30");
            dtSizingCalSheet.Columns.Add("CV40");
            dtSizingCalSheet.Columns.Add("CV50");
            dtSizingCalSheet.Columns.Add("CV60");
            dtSizingCalSheet.Columns.Add("CV70");
            dtSizingCalSheet.Columns.Add("CV80");
            dtSizingCalSheet.Columns.Add("CV90");
            dtSizingCalSheet.Columns.Add("CV100");
            dtSizingCalSheet.Columns.Add("Travel10");
            dtSizingCalSheet.Columns.Add("Travel20");
            dtSizingCalSheet.Columns.Add("Travel30");
            dtSizingCalSheet.Columns.Add("Travel40");
            dtSizingCalSheet.Columns.Add("Travel50");
            dtSizingCalSheet.Columns.Add("Travel60");
            dtSizingCalSheet.Columns.Add("Travel70");
            dtSizingCalSheet.Columns.Add("Travel80");
            dtSizingCalSheet.Columns.Add("Travel90");
            dtSizingCalSheet.Columns.Add("Travel100");
            // points is typed object and accepts any value. newTravel and newCv are doubles, so a
            // value written into them is converted on assignment and must be numeric, or setting
            // it throws.
            dtSizingCalSheet.Columns.Add("points", typeof(Object));
            dtSizingCalSheet.Columns.Add("newTravel", typeof(double));
            dtSizingCalSheet.Columns.Add("newCv", typeof(double));
            // The Lable columns are numbered 0 to 3, starting from zero unlike the other numbered
            // groups.
            dtSizingCalSheet.Columns.Add("Lable0");
            dtSizingCalSheet.Columns.Add("Lable1");
            dtSizingCalSheet.Columns.Add("Lable2");
            dtSizingCalSheet.Columns.Add("Lable3");
            // MachWarning, ValveVelocity and the three TwoPhase groups below each have four
            // columns, suffixes 1 to 4.
            dtSizingCalSheet.Columns.Add("MachWarning1");
            dtSizingCalSheet.Columns.Add("MachWarning2");
            dtSizingCalSheet.Columns.Add("MachWarning3");
            dtSizingCalSheet.Columns.Add("MachWarning4");
            dtSizingCalSheet.Columns.Add("ValveVelocity1");
            dtSizingCalSheet.Columns.Add("ValveVelocity2");
            dtSizingCalSheet.Columns.Add("ValveVelocity3");
            dtSizingCalSheet.Columns.Add("ValveVelocity4");
            dtSizingCalSheet.Columns.Add("IsOpeningPercent");
            dtSizingCalSheet.Columns.Add("TwoPhaseCompressFactor1");
            dtSizingCalSheet.Columns.Add("TwoPhaseCompressFactor2");
            dtSizingCalSheet.Columns.Add("TwoPhaseCompressFactor3");
            dtSizingCalSheet.Columns.Add("TwoPhaseCompressFactor4");
            dtSizingCalSheet.Columns.Add("TwoPhaseLiqFlowRate1");
            dtSizingCalSheet.Columns.Add("TwoPhaseLiqFlowRate2");
            dtSizingCalSheet.Columns.Add("TwoPhaseLiqFlowRate3");
            dtSizingCalSheet.Columns.Add("TwoPhaseLiqFlowRate4");
            dtSizingCalSheet.Columns.Add("TwoPhaseLiqSpecGravity1");
            dtSizingCalSheet.Columns.Add("TwoPhaseLiqSpecGravity2");
            dtSizingCalSheet.Columns.Add("TwoPhaseLiqSpecGravity3");
            dtSizingCalSheet.Columns.Add("TwoPhaseLiqSpecGravity4");
            // A single unit column covers all four TwoPhaseLiqFlowRate values.
            dtSizingCalSheet.Columns.Add("TwoPhaseLiqFlowRateUnit");

            // Required for calculation dynamic torque
            dtSizingCalSheet.Columns.Add("lblDynamicTorque");
            // Min, Norm, Max and Cond4 give four torque value columns, all string typed, beside
            // the lblDynamicTorque column.
            dtSizingCalSheet.Columns.Add("MinDynamicTorque");
            dtSizingCalSheet.Columns.Add("NormDynamicTorque");
            dtSizingCalSheet.Columns.Add("MaxDynamicTorque");
            dtSizingCalSheet.Columns.Add("Cond4DynamicTorque");
        }
    }
}
