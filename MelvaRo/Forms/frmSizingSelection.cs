/*
 * Declares the fields of a Windows Forms form and a constructor whose only call is
 * InitializeComponent. The fields cover working state (flags, unit strings, numeric limits, data
 * tables and arrays), helper objects the form creates for itself, and references to its child
 * controls. When an instance is constructed, every field initializer runs first, in declaration
 * order, and only then does the constructor body run. Many members are public, so code that holds
 * a form instance can read them or set them in advance. The numbered text boxes form five parallel
 * columns, and their name prefixes are listed in sPrefix.
 */
#region USING DIRECTIVES

using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
#endregion

namespace MelvaRo.Forms
{
    public partial class frmSizingSelection : System.Windows.Forms.Form
    {
        #region DELCARATIONS
        /// <summary>
        /// Starts as an empty DataTable with no columns or rows. Because it is public, outside code
        /// can add to it or replace the whole table.
        /// </summary>
        public DataTable dtWarningSaved = new DataTable();
        /// <summary>
        /// Public double with no initializer, so it reads 0 until something assigns it.
        /// </summary>
        public double returnSize;

        /// <summary>
        /// TrimCharID and VPortAngleID are ints with no initializer, so each reads 0 until
        /// assigned.
        /// </summary>
        private int TrimCharID;

        private int VPortAngleID;
        /// <summary>
        /// Public double despite the ID suffix. It starts at 0 and can hold fractional values.
        /// </summary>
        public double SlotWidthID;

        private int x;
        private int y;

        private int columnNumber;
        /// <summary>
        /// Public and left null until assigned, unlike the other DataTable fields here, which start
        /// as empty tables. Reading its Rows before assignment throws NullReferenceException.
        /// </summary>
        public DataTable dtSizing;
        /// <summary>
        /// Has no initializer, so it stays null. objUnitconv and objclsUnitConversions, of the same
        /// type, are created with the form, so these are three distinct references.
        /// </summary>
        private SSizing.clsUnitsConversion objUnitsConversion;
        /// <summary>
        /// Public int that reads 0 until assigned.
        /// </summary>
        public int Opening;

        /// <summary>
        /// Declared as a double despite the ID suffix, and reads 0 until assigned.
        /// </summary>
        private double dFluidNameID;

        public bool bIsAddedNewLineItem = false;
        /// <summary>
        /// A separate empty DataTable from dtWarningSaved. The two are distinct objects, so rows
        /// added to one never appear in the other.
        /// </summary>
        public DataTable dtWarning = new DataTable();
        /// <summary>
        /// Starts as null rather than as an empty string, as sValveSize below does too. Calling a
        /// string member on either before assignment throws NullReferenceException.
        /// </summary>
        private string sQuery = null;

        /// <summary>
        /// These three public flags all start false, and outside code can set each one
        /// independently.
        /// </summary>
        public bool IstxtDesignPressLeave = false;
        public bool IstxtTempPressLeave = false;
        public bool IstxtMinTempPressLeave = false;
        private string sValveSize = null;
        /// <summary>
        /// Public DataTable that starts empty, with no columns defined.
        /// </summary>
        public DataTable dtServiceCondition = new DataTable();
        /// <summary>
        /// The previous and current values for max temperature and design pressure all start at 0,
        /// so each pair holds equal values until one of them is assigned.
        /// </summary>
        public double prevMaxTemp = 0;
        public double currMaxTemp = 0;
        public double prevDesinpress = 0;
        public double currDesignpress = 0;
        /// <summary>
        /// Public double with no initializer, so it reads 0 until set.
        /// </summary>
        public double CriticalPressValue;
        public bool isServiceCheck = false;
        public bool isFromNace = false;
        /// <summary>
        /// Has no initializer, so it is null, not empty, until assigned.
        /// </summary>
        private string InletPressUnit;
        private bool isFlNotPresent = false;
        public bool FindInComboSelection = false;
        public bool isValveSeriesChanged = false;
        /// <summary>
        /// iLastValveSeries and iSelPreviousBodyMaterialID both start at 0.
        /// </summary>
        private int iLastValveSeries = 0;
        private int iSelPreviousBodyMaterialID = 0;
        /// <summary>
        /// Starts as a DataSet with no tables. Reading Tables[0] before a table is added throws
        /// IndexOutOfRangeException. dsPressure below starts the same way.
        /// </summary>
        public DataSet dsTemperature = new DataSet();

        public DataSet dsPressure = new DataSet();
        /// <summary>
        /// These three doubles start at 0 and are private, so only members of this form change
        /// them.
        /// </summary>
        private double dMAXTemperatureInF = 0;
        private double dMINTemperatureInF = 0;
        private double dPressureInPSI = 0;



        /// <summary>
        /// Public flag that starts false, so outside code can raise it around a load.
        /// </summary>
        public bool IsDataLoading = false;

        private double Pressure = 0;

        /// <summary>
        /// RatedCv has no initializer and CalculatedCV is set to 0 explicitly, so both read 0 at
        /// first.
        /// </summary>
        private double RatedCv;
        private double CalculatedCV = 0;
        private int iFluidTypeID = 0;
        private int iTrimTypeID = 0;
        public bool isFromTemperaturePressure = false;


        /// <summary>
        /// Public int that starts at 0.
        /// </summary>
        public int cmb1Value = 0;
        private bool isModelPresent = false;
        /// <summary>
        /// Starts as an empty string, not null, unlike sQuery, so string members can be called on
        /// it at once.
        /// </summary>
        private string RatingQuery = string.Empty;

        public bool bCustomFlowCurveTSMI = false;

        /// <summary>
        /// Created along with the form. It is a separate object from the supValvetooltip control
        /// declared further down.
        /// </summary>
        private ToolTip ToolTip1 = new System.Windows.Forms.ToolTip();
        /// <summary>
        /// These three public strings start empty, not null.
        /// </summary>
        public string PressUom = string.Empty;
        public string sDesignShutPress = string.Empty;
        public string sDesignShutTemp = string.Empty;

        public bool IsShowingCV = false;
        /// <summary>
        /// dShutPress and dDesignPress are private doubles that start at 0.
        /// </summary>
        private double dShutPress = 0;
        private double dDesignPress = 0;
        /// <summary>
        /// Public string that starts empty.
        /// </summary>
        public string CurrValveSeries = string.Empty;
        public bool bIsCalculating = false;
        /// <summary>
        /// Private int that starts at 0.
        /// </summary>
        private int iSelectedValue = 0;
        public bool isFromValidateValveSize = false;

        public bool isFluidLoad = false;

        public bool isBodyMaterialChange = false;


        /// <summary>
        /// Public string that starts empty, not null.
        /// </summary>
        public string sSeatMaterialQuery = string.Empty;

        /// <summary>
        /// Two public flags that start false and are independent of each other.
        /// </summary>
        public bool bGretShutOffPress = false;
        public bool bGretDeltaP = false;

        public bool bIsServiceCondCleared = false;

        /// <summary>
        /// CountForBodyMaterial and selectedValueForBodyMaterial, below, are public ints that start
        /// at 0.
        /// </summary>
        public int CountForBodyMaterial = 0;

        public int selectedValueForBodyMaterial = 0;

        /// <summary>
        /// Declared as a double, so it can hold fractional values, and it starts at 0.
        /// </summary>
        public double iPreviousRatedCV = 0;

        /// <summary>
        /// Private, and separate from the public IsRatedCvChanged field. Setting one leaves the
        /// other unchanged.
        /// </summary>
        private bool bRatedCVChanged = false;

        /// <summary>
        /// Public flag that starts false.
        /// </summary>
        public bool bFormLoading = false;

        private bool bIsTextBoxLeave = false;

        private bool bWarning = false;

        private bool bIsFromFluidname = false;

        #region WarningVariable

        /// <summary>
        /// Starts as null, while objclsExcel on the next line is created with the form.
        /// </summary>
        private SSizing.clsExcel.clsExcelBase ExcelFile = null;

        /// <summary>
        /// Has no access modifier, so C# makes it private. It is created when the form is
        /// constructed.
        /// </summary>
        SSizing.clsExcel objclsExcel = new SSizing.clsExcel();

        /// <summary>
        /// Public flag that starts false.
        /// </summary>
        public bool checkValve = false;

        /// <summary>
        /// Public string that starts empty.
        /// </summary>
        public string strGetPressureLimit = string.Empty;

        private string sColName = string.Empty;

        /// <summary>
        /// Private double that starts at 0.
        /// </summary>
        private double temp = 0;

        /// <summary>
        /// The upper and lower limits both start at 0, so until one is assigned they bound a range
        /// of zero width.
        /// </summary>
        private double upperTempLimit = 0;

        private double lowerTempLimit = 0;

        /// <summary>
        /// Private double that starts at 0.
        /// </summary>
        private double dbloldInletPress = 0;

        /// <summary>
        /// Private flag that starts false.
        /// </summary>
        private bool isTempFlg = false;

        /// <summary>
        /// upperTempLimitForSizing and calculatedTemperature, below, are doubles that start at 0.
        /// </summary>
        private double upperTempLimitForSizing = 0;

        private double calculatedTemperature = 0;

        /// <summary>
        /// Public flag that starts false.
        /// </summary>
        public bool bIsCustomfl = false;


        /// <summary>
        /// A three-dimensional array of 30 doubles, all 0. GetLength returns 3, 5 and 2 for
        /// dimensions 0, 1 and 2, so arrServicePara[2,4,1] is the last element, and an index past
        /// these limits throws IndexOutOfRangeException.
        /// </summary>
        private double[,,] arrServicePara = new double[3, 5, 2];
        #endregion

        /// <summary>
        /// Holds 12 name prefixes. Each one followed by a digit from 1 to 5 matches a text box
        /// field declared below: for example, "txtLiquidGF" plus "4" gives txtLiquidGF4, and index
        /// 11, "txtTwoPhaseCompFact", plus "1" gives txtTwoPhaseCompFact1. That makes 60 text boxes
        /// in all.
        /// </summary>
        private string[] sPrefix = new string[] { "txtTotalFlowrate", "txtFlowrate", "txtInletPressure", "txtOutletPressure", "txtPressureDrop", "txtTemperature", "txtVapourPressure", "txtCriticalPressure", "txtViscosity", "txtLiquidGF", "txtSpecificHeat", "txtTwoPhaseCompFact" };

        /// <summary>
        /// Created along with the form, and distinct from objUnitsConversion, which stays null, and
        /// from objclsUnitConversions.
        /// </summary>
        private SSizing.clsUnitsConversion objUnitconv = new SSizing.clsUnitsConversion();

        /// <summary>
        /// A 5 by 15 array of strings, 75 in all, each null until assigned. Its first dimension has
        /// the same count as the five numbered text boxes for each prefix.
        /// </summary>
        public string[,] strarrGridvalues = new string[5, 15];

        /// <summary>
        /// PreferenceOutletVelocity and OutletVelocityUnit are public strings that start empty.
        /// </summary>
        public string PreferenceOutletVelocity = string.Empty;

        public string OutletVelocityUnit = string.Empty;

        /// <summary>
        /// Three private strings declared on one line, all starting empty. The public
        /// stroldPressureInletForActuator on the next line is declared apart from them.
        /// </summary>
        private string stroldInletPressureUnit = string.Empty, stroldOutletPressureUnit = string.Empty, strOldcboFlowUnit = string.Empty;
        public string stroldPressureInletForActuator = string.Empty;
        private string strOldcboTotalFlowUnit = string.Empty;
        /// <summary>
        /// Four private unit strings declared on one line, each starting as an empty string.
        /// </summary>
        private string strOldViscUnit = string.Empty, stroldDesignPressureUnit = string.Empty, strOldTemperatureUnit = string.Empty, strOldDesignTempUnit = string.Empty;

        /// <summary>
        /// These four public data structure instances are created when the form is constructed.
        /// Because they are public fields, outside code can read their members or replace them.
        /// </summary>
        public SSizing.Sizing_DataStructures.sizingDataFromDatabase _sizingDataFromDatabase = new SSizing.Sizing_DataStructures.sizingDataFromDatabase();
        public SSizing.Sizing_DataStructures.sizingDataFromUserInput _sizingDataFromUserInput = new SSizing.Sizing_DataStructures.sizingDataFromUserInput();

        public SSizing.Sizing_DataStructures.defaultData _defaultData = new SSizing.Sizing_DataStructures.defaultData();
        public SSizing.Sizing_DataStructures.sizingParameters _sizingParameters = new SSizing.Sizing_DataStructures.sizingParameters();

        /// <summary>
        /// Created when the form is constructed, like the other helper objects here.
        /// </summary>
        private SSizing.Sizing_CommonFunctions objSizing_CommonFunctions = new SSizing.Sizing_CommonFunctions();


        /// <summary>
        /// object of the clsUnitsConversion class.
        /// </summary>
        private SSizing.clsUnitsConversion objclsUnitConversions = new SSizing.clsUnitsConversion();

        /// <summary>
        /// Private flag that starts false.
        /// </summary>
        private bool bIsFromCurve = false;
        /// <summary>
        /// object of the NISTFluid class.
        /// </summary>
        private SSizing.NISTFluidLibrary objNISTFluid = new SSizing.NISTFluidLibrary();
        /// <summary>
        /// warning dialog box
        /// </summary>
        private frmWarningDialog objWarningDialog = new frmWarningDialog();

        /// <summary>
        /// object for gas sizing calc for two phase calculation.
        /// </summary>
        private SSizing.Sizing_GasSizingCalculations objGasSizingCalculationsForTwoPhase = new SSizing.Sizing_GasSizingCalculations();

        /// <summary>
        /// object of the clstdb class.
        /// </summary>
        private MelvaRo.Classes.clsTDB objTDB = new MelvaRo.Classes.clsTDB();
        /// <summary>
        /// Five separate public doubles, all starting at 0. Because they are not an array, they
        /// cannot be reached by a numeric index.
        /// </summary>
        public double Fl_Xt1 = 0, Fl_Xt2 = 0, Fl_Xt3 = 0, Fl_Xt4 = 0, Fl_Xt5 = 0;

        /// <summary>
        /// Private int that starts at 0.
        /// </summary>
        private int noOfWarnings = 0;

        /// <summary>
        /// Private, and separate from the public bIsServiceCondCleared flag. Each holds its own
        /// value.
        /// </summary>
        private bool isServiceConditionClear = false;

        /// <summary>
        /// bRecalculate and IsCalculationInvalid, below, are private flags that start false.
        /// </summary>
        private bool bRecalculate = false;

        private bool IsCalculationInvalid = false;

        /// <summary>
        /// A byte, so it holds 0 to 255 and starts at 0. In the default unchecked context, adding 1
        /// to 255 wraps it to 0.
        /// </summary>
        private byte messageflag = 0;

        /// <summary>
        /// bServiceCondEntered, bIsProcessing and IsSetOther are public flags that start false.
        /// </summary>
        public bool bServiceCondEntered = false;

        public bool bIsProcessing = false;

        public bool IsSetOther = false;

        /// <summary>
        /// Private string that starts empty.
        /// </summary>
        private string sFluidType = string.Empty;

        /// <summary>
        /// The pipe size and schedule fields are four ints, each starting at 0.
        /// </summary>
        private int pipeinsize = 0;
        private int pipeoutsize = 0;
        private int pipeInsch = 0;
        private int pipeOutsch = 0;
        /// <summary>
        /// Private string that starts empty.
        /// </summary>
        private string warning = string.Empty;
        /// <summary>
        /// Set to "", which equals string.Empty, as OdWallUom is on the next line.
        /// </summary>
        private string PipeSizeUom = "";
        private string OdWallUom = "";
        /// <summary>
        /// Private flag that starts false.
        /// </summary>
        private bool IsRatedCvLess = false;

        private bool IsGridFill = false;

        /// <summary>
        /// The only bool field among these declarations that starts true. Every other one starts
        /// false, either set explicitly or by default.
        /// </summary>
        private bool IsVapourPressLess = true;

        /// <summary>
        /// Private string that starts empty.
        /// </summary>
        private string OdWallWarning = "";

        /// <summary>
        /// VapourPressureUnit, CriticalPressureUnit and lastCriticalPressureUnit are public strings
        /// that start empty.
        /// </summary>
        public string VapourPressureUnit = string.Empty;

        public string CriticalPressureUnit = string.Empty;

        public string lastCriticalPressureUnit = string.Empty;

        /// <summary>
        /// A 5 by 2 array, so 10 string slots, each null until assigned.
        /// </summary>
        private string[,] arrCustomVapourPressure = new string[5, 2];

        /// <summary>
        /// Public, and separate from the private bRatedCVChanged field.
        /// </summary>
        public bool IsRatedCvChanged = false;

        /// <summary>
        /// Cond1 to Cond4 are four private strings that start empty.
        /// </summary>
        private string Cond1 = string.Empty;
        private string Cond2 = string.Empty;
        private string Cond3 = string.Empty;
        private string Cond4 = string.Empty;
        /// <summary>
        /// IsLabelChange and IsSat are private flags that start false. GasProperty and Densityuom
        /// start empty.
        /// </summary>
        private bool IsLabelChange = false;
        private string GasProperty = string.Empty;
        private string Densityuom = string.Empty;
        private bool IsSat = false;

        /// <summary>
        /// Private string that starts empty.
        /// </summary>
        private string FisrtPressUnit = string.Empty;

        /// <summary>
        /// Two private flags declared on one line, both starting false.
        /// </summary>
        private bool P1ValueChanged = false, PressureDropValueChanged = false;


        #endregion

        #region " DESIGNER/WINDOWS CODE "
        private C1.Win.C1Command.C1DockingTab tabSizing;
        private OVT.CustomControls.CollapsiblePanel cpnl_fluid;
        private System.Windows.Forms.Label lblFluidType;
        private System.Windows.Forms.Label lblFluidName;
        /// <summary>
        /// Public, so code outside the form can read its Text directly.
        /// </summary>
        public System.Windows.Forms.TextBox txtShutOffPress;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtDesignPress;
        private OVT.CustomControls.CollapsiblePanel collapsiblePanel3;
        private System.Windows.Forms.Label lblDesignTemp;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lblSpecHeatRatio;
        private System.Windows.Forms.TextBox txtSpecificHeat5;
        private System.Windows.Forms.TextBox txtSpecificHeat2;
        private System.Windows.Forms.TextBox txtSpecificHeat4;
        private System.Windows.Forms.TextBox txtSpecificHeat3;
        private System.Windows.Forms.TextBox txtLiquidGF5;
        private System.Windows.Forms.TextBox txtSpecificHeat1;
        private System.Windows.Forms.TextBox txtLiquidGF4;
        private System.Windows.Forms.TextBox txtLiquidGF3;
        private System.Windows.Forms.TextBox txtLiquidGF2;
        private System.Windows.Forms.TextBox txtLiquidGF1;
        private System.Windows.Forms.TextBox txtViscosity5;
        private System.Windows.Forms.TextBox txtViscosity4;
        private System.Windows.Forms.TextBox txtViscosity3;
        private System.Windows.Forms.TextBox txtViscosity2;
        private System.Windows.Forms.TextBox txtViscosity1;
        private System.Windows.Forms.Label lblInletPressure;
        private System.Windows.Forms.TextBox txtCriticalPressure5;
        private System.Windows.Forms.TextBox txtCriticalPressure4;
        private System.Windows.Forms.TextBox txtCriticalPressure3;
        private System.Windows.Forms.TextBox txtCriticalPressure2;
        private System.Windows.Forms.TextBox txtCriticalPressure1;
        private System.Windows.Forms.TextBox txtVapourPressure5;
        private System.Windows.Forms.TextBox txtVapourPressure4;
        private System.Windows.Forms.TextBox txtVapourPressure3;
        private System.Windows.Forms.TextBox txtVapourPressure2;
        private System.Windows.Forms.TextBox txtVapourPressure1;
        private System.Windows.Forms.TextBox txtTemperature5;
        private System.Windows.Forms.TextBox txtTemperature4;
        private System.Windows.Forms.TextBox txtTemperature3;
        private System.Windows.Forms.TextBox txtTemperature2;
        private System.Windows.Forms.TextBox txtTemperature1;
        private System.Windows.Forms.TextBox txtOutletPressure5;
        private System.Windows.Forms.TextBox txtOutletPressure4;
        private System.Windows.Forms.TextBox txtOutletPressure3;
        private System.Windows.Forms.TextBox txtOutletPressure2;
        private System.Windows.Forms.TextBox txtOutletPressure1;
        /// <summary>
        /// Private, while txtInletPressure1 to txtInletPressure4 are declared public further down.
        /// Outside code can reach only the first four.
        /// </summary>
        private System.Windows.Forms.TextBox txtInletPressure5;
        private System.Windows.Forms.TextBox txtFlowrate5;
        private System.Windows.Forms.TextBox txtFlowrate4;
        private System.Windows.Forms.TextBox txtFlowrate3;
        private System.Windows.Forms.TextBox txtFlowrate2;
        private System.Windows.Forms.TextBox txtFlowrate1;
        private System.Windows.Forms.TextBox txtTotalFlowrate5;
        private System.Windows.Forms.TextBox txtTotalFlowrate4;
        private System.Windows.Forms.TextBox txtTotalFlowrate3;
        private System.Windows.Forms.TextBox txtTotalFlowrate2;
        /// <summary>
        /// Separate from lblCriticalPressureUnit on the next line and from
        /// lblCriticalPressureOrMolWeight further down.
        /// </summary>
        private System.Windows.Forms.Label lblCriticalPressOrZ;
        private System.Windows.Forms.TextBox txtTotalFlowrate1;
        private System.Windows.Forms.Label lblCriticalPressureUnit;
        private System.Windows.Forms.ComboBox cboLiqTwoPhasFlowRateUOM;
        private System.Windows.Forms.ComboBox cboInletTempUOM;
        private System.Windows.Forms.ComboBox cboViscosityUOM;
        private C1.Win.C1Input.C1Button cmdClearServiceCond;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Label lblFL;
        private System.Windows.Forms.Label lblAstericTip;
        private System.Windows.Forms.Label lblMachNumber;
        private System.Windows.Forms.Label lblPredSPL;
        private System.Windows.Forms.Label lblUnCorrectedCv;
        private System.Windows.Forms.Label lblBodyVelocity;
        private System.Windows.Forms.Label lblVapourPressure;
        private System.Windows.Forms.Label lblvapourPressureunit;
        private System.Windows.Forms.Label lblOutletPressUOM;
        private System.Windows.Forms.Label lblDiffPressureUOM;
        private System.Windows.Forms.Label lblInletTemperature;
        private System.Windows.Forms.Label lblSpecficGravity;
        private System.Windows.Forms.RadioButton rbPressureDrop;
        private System.Windows.Forms.Label lblViscosity;
        private System.Windows.Forms.RadioButton rbOutletPressure;
        private System.Windows.Forms.Label lblLiqTwoPhaseFlowRate;
        private System.Windows.Forms.Label lblFlowRate;
        private OVT.CustomControls.CollapsiblePanel colpnlLineItemInformation;
        private System.Windows.Forms.Label lblDescription;
        public System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.TextBox txtTag;
        private System.Windows.Forms.Label lblTag;
        private System.Windows.Forms.Label lblDesignPress;
        private OVT.CustomControls.CollapsiblePanel collapsiblePanel2;
        private System.Windows.Forms.Label lblsize;
        private System.Windows.Forms.ComboBox cboPipeOutSch;
        private System.Windows.Forms.Label lblPipeIn;
        private System.Windows.Forms.Label lblpipewallthickness;
        private System.Windows.Forms.Label lblpipeOD;
        private System.Windows.Forms.Label lblPipeUOM;
        private System.Windows.Forms.Label lblPipeOut;
        private System.Windows.Forms.Label lblpipesch;
        private System.Windows.Forms.TextBox txtPipeInOD;
        private System.Windows.Forms.TextBox txtPipeOutOD;
        private System.Windows.Forms.TextBox txtPipeOutWall;
        private System.Windows.Forms.TextBox txtPipeInWall;
        private System.Windows.Forms.ComboBox cboPipeInSize;
        private System.Windows.Forms.ComboBox cboPipeInSch;
        private System.Windows.Forms.ComboBox cboPipeOutSize;
        private System.Windows.Forms.ComboBox cboFlowRateUnit;
        /// <summary>
        /// Public grid control, so outside code can reach it through the form instance.
        /// </summary>
        public C1.Win.C1TrueDBGrid.C1TrueDBGrid grdSizing;
        private System.Windows.Forms.Label lblApplication;
        private System.Windows.Forms.ComboBox cboApplication;
        private System.Windows.Forms.ContextMenuStrip cntMenu;
        private System.Windows.Forms.ToolStripMenuItem clearToolStripMenuItem;
        private System.Windows.Forms.Label lblC;
        private System.Windows.Forms.Label lblv;
        private System.Windows.Forms.Label lbl1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblF;
        /// <summary>
        /// These pipe size and schedule text boxes are declared separately from the pipe combo
        /// boxes above.
        /// </summary>
        private System.Windows.Forms.TextBox txtpipeOutSch;
        private System.Windows.Forms.TextBox txtPipeInSch;
        private System.Windows.Forms.TextBox txtPipeOutSize;
        private System.Windows.Forms.TextBox txtPipeInSize;
        private System.Windows.Forms.Label lblFlorXt;
        private System.Windows.Forms.ComboBox cboOdWalluom;
        private System.Windows.Forms.TextBox txtOtherFluidName;
        private C1.Win.C1SuperTooltip.C1SuperTooltip supValvetooltip;
        /// <summary>
        /// Public combo box, along with cboDesignPressCombo below, so outside code can read the
        /// current selection.
        /// </summary>
        public System.Windows.Forms.ComboBox cboDesignTempUom;
        private C1.Win.C1Input.C1Button btnWarning;
        private System.Windows.Forms.Label lblInletPressUom;
        private System.Windows.Forms.Label lblInletTempUom;
        public System.Windows.Forms.ComboBox cboDesignPressCombo;
        /// <summary>
        /// The sizing methods list
        /// </summary>
        private System.Windows.Forms.ComboBox cboCalculationType;

        public System.Windows.Forms.TextBox SC1;
        public System.Windows.Forms.TextBox SC5;
        public System.Windows.Forms.TextBox SC4;
        public System.Windows.Forms.TextBox SC3;
        public System.Windows.Forms.TextBox SC2;
        /// <summary>
        /// One of three paste menu items, PasteToCondition1 to PasteToCondition3, declared apart
        /// from clearToolStripMenuItem.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem PasteToCondition1;
        private System.Windows.Forms.TextBox txtOtherApplication;
        private System.Windows.Forms.Label lblMCU;
        private System.Windows.Forms.Label lblOrderCode;
        public System.Windows.Forms.TextBox txtOrderCode;
        private System.Windows.Forms.Label lblLeakageClass;
        private System.Windows.Forms.Label lblFlowCharacteristics;
        private System.Windows.Forms.Label lblRated_Cv;
        private System.Windows.Forms.Label lblTrimType;
        private System.Windows.Forms.Label lblSeatMaterial;
        private System.Windows.Forms.Label lblFlangeFinish;
        private System.Windows.Forms.Label lblService;
        private System.Windows.Forms.Label lblValveSeries;
        private System.Windows.Forms.Label lblEndConnections;
        private System.Windows.Forms.Label lblRatingStandard;
        public System.Windows.Forms.ComboBox cboValveSeries;
        private System.Windows.Forms.Label lblBodyMaterials;
        private System.Windows.Forms.Label lblValveSize;
        private System.Windows.Forms.Label lblBodyDesign;
        private System.Windows.Forms.Label lblPortType;
        private System.Windows.Forms.Label lblRatingClass;
        public System.Windows.Forms.ComboBox cboPortType;
        public System.Windows.Forms.ComboBox cboService;
        public System.Windows.Forms.ComboBox cboValveSize;
        private System.Windows.Forms.ComboBox cboRatingStd;
        private System.Windows.Forms.ComboBox cboFlangeFinish;
        public System.Windows.Forms.ComboBox cboSeatMaterial;
        private System.Windows.Forms.TextBox txtService;
        private System.Windows.Forms.TextBox txtRatingStd;
        private System.Windows.Forms.TextBox txtEndConnection;
        private System.Windows.Forms.TextBox txtFlangeFinish;
        public System.Windows.Forms.TextBox txtSeatMaterial;
        private System.Windows.Forms.ComboBox cboLeakageClass;
        private System.Windows.Forms.TextBox txtLeakageClass;
        public System.Windows.Forms.ComboBox cboMCU;
        private System.Windows.Forms.TextBox txtMCU;
        private System.Windows.Forms.ComboBox cboTrimType;
        public System.Windows.Forms.TextBox txtTrimType;
        public System.Windows.Forms.TextBox txtFlowCharacteristics;
        public System.Windows.Forms.ComboBox cboRatedCv;
        public System.Windows.Forms.TextBox txtRatedCv;
        private OVT.CustomControls.CollapsiblePanel cpnlSelectionCriteria;
        private System.Windows.Forms.Label lblSelTrimType;
        private System.Windows.Forms.ComboBox cboSelTrimType;
        private System.Windows.Forms.CheckBox cbx_Nace;
        private System.Windows.Forms.CheckBox cbx_firesafe;
        private System.Windows.Forms.ComboBox cboSelPortType;
        private System.Windows.Forms.ComboBox cboSelBodyDesign;
        private System.Windows.Forms.Label lblSelPortType;
        private System.Windows.Forms.ComboBox cboCalrivanPainting;
        private System.Windows.Forms.Label lblCalrivanPainting;
        private System.Windows.Forms.Label lblCalrivanRatedCV;
        private System.Windows.Forms.ComboBox cboCalrivanRatedCV;
        private System.Windows.Forms.Label lblCalrivanRatingClass;
        private System.Windows.Forms.ComboBox cboCalrivanRating;
        private System.Windows.Forms.Label lblCalrivanBodyMaterial;
        private System.Windows.Forms.Label lblCalrivanValveSize;
        private System.Windows.Forms.Label lblPressRating;
        private System.Windows.Forms.Label lblCalrivanLeakageClass;
        private System.Windows.Forms.ComboBox cboCalrivanLeakageClass;
        private System.Windows.Forms.Label lblCalrivanFlowChar;
        private System.Windows.Forms.Label lblCalrivanRatingStd;
        private System.Windows.Forms.ComboBox cboCalrivanRatingStd;
        private Label label7;
        public ComboBox cboBodyMaterial;
        public TextBox txtBodyMaterial;
        private Label label8;
        public TextBox txtCalrivanCode;
        private System.Windows.Forms.TextBox txtCalrivanPainting;
        private System.Windows.Forms.Label lblBratService;
        private System.Windows.Forms.CheckBox chkCustomFl;
        private System.Windows.Forms.Label lblFlangeConn;
        private System.Windows.Forms.ComboBox cboCalrivanFlangeConnection;
        public System.Windows.Forms.ComboBox cboFluidType;
        private System.Windows.Forms.Label lblFlowDirection;
        private System.Windows.Forms.TextBox txtCalrivanFlangeConn;
        private System.Windows.Forms.TextBox txtCalrivanLeakageClass;
        private System.Windows.Forms.TextBox txtCalrivanRating;
        private ToolStripMenuItem PasteToCondition2;
        private ToolStripMenuItem PasteToCondition3;
        private Label lblMountingCode;
        private ComboBox cboCalrivanValveMountingCode;
        private Label lblWarning;
        private ComboBox cboVapourPressUnit;
        public System.Windows.Forms.ComboBox cboCalrivanBodyMaterial;
        public System.Windows.Forms.TextBox txtCalrivanBodyMaterial;
        private Label label11;
        private Label labelC;
        /// <summary>
        /// Has no number suffix, so it is distinct from txtCriticalPressure1 to
        /// txtCriticalPressure5. No sPrefix entry plus a digit produces this name.
        /// </summary>
        private TextBox txtCriticalPressure;
        public ComboBox cboCriticalPressUom;
        private Label lblEndConnection;
        public ComboBox cboCalrivanValveSeries;
        private Label label3;
        private ComboBox cboCalrivanFireSafeValve;
        public ComboBox cboCalrivanValveSize;
        public TextBox txtCalrivanRatedCv;
        public TextBox txtCalrivanFlowCharacteristics;
        /// <summary>
        /// txtPressureDrop1 to txtPressureDrop5 are all public, while most other numbered column
        /// text boxes are private.
        /// </summary>
        public TextBox txtPressureDrop5;
        public TextBox txtPressureDrop4;
        public TextBox txtPressureDrop3;
        public TextBox txtPressureDrop2;
        public TextBox txtPressureDrop1;
        private Label label5;
        private ComboBox cboCalrivanExtensionBonnet;
        private Label label6;
        private System.Windows.Forms.ComboBox cboCalrivanFlangeFinish;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label14;
        public OVT.CustomControls.CollapsiblePanel collapsiblePanel4;
        public OVT.CustomControls.CollapsiblePanel collapsiblePanel5;
        public System.Windows.Forms.TextBox txtCalrivanFlangFinish;
        public System.Windows.Forms.ComboBox cboPipesizeuom;
        public System.Windows.Forms.TextBox txtCalrivanRatingStandard;
        private System.Windows.Forms.ComboBox cboCalrivanNaceCompliance;
        private System.Windows.Forms.Label label13;
        public System.Windows.Forms.ComboBox cboFluidName;
        public OVT.CustomControls.CollapsiblePanel collapsiblePanel1;
        private ComboBox cboOutletPressUom;
        public ComboBox cboInletPressureUnit;
        private Label lblSelBodyDesign;
        private TextBox txtFacetoFace;
        public ComboBox cboFacetoFace;
        private Label label15;
        private Label label16;
        private TextBox txtSeatType;
        public ComboBox cboSeatType;
        private System.Windows.Forms.TextBox txtFlowDirection;
        public System.Windows.Forms.ComboBox cboFlowDirection;
        private System.Windows.Forms.Label label17;
        public System.Windows.Forms.ComboBox cboSelCalrivanValveType;
        public System.Windows.Forms.ComboBox cboGasProperty;
        public System.Windows.Forms.ComboBox cboRating;
        public System.Windows.Forms.TextBox txtRating;
        public System.Windows.Forms.ComboBox cboSelCalrivanEndConnection;
        private Label lblDensityValue;
        private Label lblInletDensity;
        private Label lblvisible;
        /// <summary>
        /// txtInletPressure1 to txtInletPressure4 are public, while txtInletPressure5 is private.
        /// </summary>
        public TextBox txtInletPressure4;
        public TextBox txtInletPressure3;
        public TextBox txtInletPressure2;
        public TextBox txtInletPressure1;

        /// <summary>
        /// pnlElsato and pnlCalrivan are both public panels, so outside code can reach either one
        /// through the form.
        /// </summary>
        public System.Windows.Forms.Panel pnlElsato;
        public Panel pnlCalrivan;
        public ComboBox cbodensityuom;
        public System.Windows.Forms.ComboBox cboCalrivanService;
        public Label lblTravelPercent;
        private Label lblSevegeMessage;
        public TextBox txtMinDesignTemperature;
        public TextBox txtMaxDesignTemperature;
        public System.Windows.Forms.ComboBox cboCalrivanPressRating;
        public System.Windows.Forms.CheckBox chkNoServiceConditions;
        public System.Windows.Forms.ComboBox cboCvKv;
        public System.Windows.Forms.Label lblRatedCV;
        private System.Windows.Forms.ComboBox cboFlowCharacteristics;
        public System.Windows.Forms.ComboBox cboCalrivanFlowCharacteristics;
        public System.Windows.Forms.TextBox txtCalrivanValveSize;
        public System.Windows.Forms.ComboBox cboCalrivanFlowDirection;
        private System.Windows.Forms.CheckBox chkRevisedNoiseCalc;
        private Label lblValveVelocity;
        private TextBox txtCalrivanExtBonnet;
        /// <summary>
        /// These fifteen private text boxes, five for each of three names, are separate from the
        /// numbered inlet, outlet and pressure drop text boxes.
        /// </summary>
        private TextBox txtoutletpreesureoriginalvalue5;
        private TextBox txtoutletpreesureoriginalvalue3;
        private TextBox txtoutletpreesureoriginalvalue4;
        private TextBox txtoutletpreesureoriginalvalue2;
        private TextBox txtoutletpreesureoriginalvalue1;
        private TextBox txtinletpressOriginalvalue5;
        private TextBox txtinletpressOriginalvalue3;
        private TextBox txtinletpressOriginalvalue4;
        private TextBox txtinletpressOriginalvalue2;
        private TextBox txtinletpressOriginalvalue1;
        private TextBox txtPressureDropOriginalValue5;
        private TextBox txtPressureDropOriginalValue3;
        private TextBox txtPressureDropOriginalValue4;
        private TextBox txtPressureDropOriginalValue2;
        private TextBox txtPressureDropOriginalValue1;
        /// <summary>
        /// Public button, so outside code can reach it through the form instance.
        /// </summary>
        public C1.Win.C1Input.C1Button btnCalculate;
        public System.Windows.Forms.ComboBox cboValveOutletUnit;
        private C1.Win.C1Command.C1DockingTabPage tabNoiseDetails;
        private System.Windows.Forms.Panel pnlNoise;
        private System.Windows.Forms.DataGridView dtGdNoise;
        public System.Windows.Forms.TextBox txtValveSize;
        public System.Windows.Forms.ComboBox cboEndConnection;
        public ComboBox cboBodyDesign;
        public System.Windows.Forms.ComboBox cboCalrivanSeatType;
        /// <summary>
        /// Public check box, so outside code can read or set its Checked state.
        /// </summary>
        public System.Windows.Forms.CheckBox chkUseNISTFluid;
        private System.Windows.Forms.Label lblCriticalPressureOrMolWeight;
        public System.Windows.Forms.ComboBox cmbConsistency;
        public System.Windows.Forms.CheckBox chkPulp;
        private System.Windows.Forms.Label lblConsistency;
        private System.Windows.Forms.Label lblPulpType;
        public System.Windows.Forms.ComboBox cmbPulpType;
        private System.Windows.Forms.Label lblTwoPhaseComFactor;
        private System.Windows.Forms.TextBox txtTwoPhaseCompFact5;
        private System.Windows.Forms.TextBox txtTwoPhaseCompFact2;
        private System.Windows.Forms.TextBox txtTwoPhaseCompFact4;
        private System.Windows.Forms.TextBox txtTwoPhaseCompFact3;
        private System.Windows.Forms.TextBox txtTwoPhaseCompFact1;
        private System.Windows.Forms.ComboBox cboTwoPhaseGasFluidName;
        private System.Windows.Forms.ComboBox cboTwoPhaseLiqFluidName;
        public System.Windows.Forms.ComboBox cboTwoPhaseGasSpecGravity;
        private System.Windows.Forms.Label lblTwoPhaseF;
        private System.Windows.Forms.Label lblTwoPhaseL;
        /// <summary>
        /// Public text box, so outside code can read its Text.
        /// </summary>
        public System.Windows.Forms.TextBox txtMinCtrlCV;
        private C1.Win.C1Input.C1Button btnSizingDetails;
        public OVT.CustomControls.CollapsiblePanel pnlServiceCondition;
        public System.Windows.Forms.Label lblTwoPhaseNotes;
        /// <summary>
        /// Starts as null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion




        #region CONSTRUCTOR
        /// <summary>
        /// All the field initializers above run before this body, so the data tables, arrays and
        /// helper objects already exist. If a helper object's constructor throws, the exception
        /// leaves this constructor before InitializeComponent runs. The control fields have no
        /// initializers, so they read null until something assigns them.
        /// </summary>
        public frmSizingSelection()
        {
            //This call is required by the Windows Form Designer.
            InitializeComponent();
        }
        #endregion
    }
}
