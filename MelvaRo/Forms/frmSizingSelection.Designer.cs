// The layout of the sizing screen: the controls the code uses, in the containers where it looks them
// up (the service-condition boxes and SC1..SC5 directly in pnlServiceCondition, the attribute combos
// in collapsiblePanel4 / collapsiblePanel5), wired to the handlers of the other pieces.
namespace MelvaRo.Forms
{
    partial class frmSizingSelection
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabSizing = new C1.Win.C1Command.C1DockingTab();
            this.c1DockingTabPage1 = new C1.Win.C1Command.C1DockingTabPage();
            this.tabNoiseDetails = new C1.Win.C1Command.C1DockingTabPage();
            this.pnlNoise = new System.Windows.Forms.Panel();
            this.dtGdNoise = new System.Windows.Forms.DataGridView();
            this.colpnlLineItemInformation = new OVT.CustomControls.CollapsiblePanel();
            this.lblTag = new System.Windows.Forms.Label();
            this.txtTag = new System.Windows.Forms.TextBox();
            this.lblDescription = new System.Windows.Forms.Label();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.cpnl_fluid = new OVT.CustomControls.CollapsiblePanel();
            this.lblFluidType = new System.Windows.Forms.Label();
            this.cboFluidType = new System.Windows.Forms.ComboBox();
            this.lblFluidName = new System.Windows.Forms.Label();
            this.cboFluidName = new System.Windows.Forms.ComboBox();
            this.txtOtherFluidName = new System.Windows.Forms.TextBox();
            this.lblApplication = new System.Windows.Forms.Label();
            this.cboApplication = new System.Windows.Forms.ComboBox();
            this.txtOtherApplication = new System.Windows.Forms.TextBox();
            this.chkUseNISTFluid = new System.Windows.Forms.CheckBox();
            this.lblTwoPhaseL = new System.Windows.Forms.Label();
            this.cboTwoPhaseLiqFluidName = new System.Windows.Forms.ComboBox();
            this.lblTwoPhaseF = new System.Windows.Forms.Label();
            this.cboTwoPhaseGasFluidName = new System.Windows.Forms.ComboBox();
            this.lblCriticalPressureOrMolWeight = new System.Windows.Forms.Label();
            this.txtCriticalPressure = new System.Windows.Forms.TextBox();
            this.cboCriticalPressUom = new System.Windows.Forms.ComboBox();
            this.lblInletDensity = new System.Windows.Forms.Label();
            this.lblDensityValue = new System.Windows.Forms.Label();
            this.chkPulp = new System.Windows.Forms.CheckBox();
            this.lblPulpType = new System.Windows.Forms.Label();
            this.cmbPulpType = new System.Windows.Forms.ComboBox();
            this.lblConsistency = new System.Windows.Forms.Label();
            this.cmbConsistency = new System.Windows.Forms.ComboBox();
            this.collapsiblePanel3 = new OVT.CustomControls.CollapsiblePanel();
            this.lblDesignPress = new System.Windows.Forms.Label();
            this.txtDesignPress = new System.Windows.Forms.TextBox();
            this.cboDesignPressCombo = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtShutOffPress = new System.Windows.Forms.TextBox();
            this.txtMaxDesignPressure = new System.Windows.Forms.TextBox();
            this.lblDesignTemp = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.txtMaxDesignTemperature = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtMinDesignTemperature = new System.Windows.Forms.TextBox();
            this.cboDesignTempUom = new System.Windows.Forms.ComboBox();
            this.pnlServiceCondition = new OVT.CustomControls.CollapsiblePanel();
            this.cboCalculationType = new System.Windows.Forms.ComboBox();
            this.SC1 = new System.Windows.Forms.TextBox();
            this.SC2 = new System.Windows.Forms.TextBox();
            this.SC3 = new System.Windows.Forms.TextBox();
            this.SC4 = new System.Windows.Forms.TextBox();
            this.SC5 = new System.Windows.Forms.TextBox();
            this.lblLiqTwoPhaseFlowRate = new System.Windows.Forms.Label();
            this.lblFlowRate = new System.Windows.Forms.Label();
            this.lblInletPressure = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblInletPressUom = new System.Windows.Forms.Label();
            this.rbOutletPressure = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.lblOutletPressUOM = new System.Windows.Forms.Label();
            this.rbPressureDrop = new System.Windows.Forms.RadioButton();
            this.lblDiffPressureUOM = new System.Windows.Forms.Label();
            this.lblInletTemperature = new System.Windows.Forms.Label();
            this.lbl1 = new System.Windows.Forms.Label();
            this.lblInletTempUom = new System.Windows.Forms.Label();
            this.lblVapourPressure = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.lblvapourPressureunit = new System.Windows.Forms.Label();
            this.cboGasProperty = new System.Windows.Forms.ComboBox();
            this.lblCriticalPressOrZ = new System.Windows.Forms.Label();
            this.labelC = new System.Windows.Forms.Label();
            this.lblCriticalPressureUnit = new System.Windows.Forms.Label();
            this.lblViscosity = new System.Windows.Forms.Label();
            this.cboTwoPhaseGasSpecGravity = new System.Windows.Forms.ComboBox();
            this.lblSpecficGravity = new System.Windows.Forms.Label();
            this.lblSpecHeatRatio = new System.Windows.Forms.Label();
            this.lblTwoPhaseComFactor = new System.Windows.Forms.Label();
            this.txtTotalFlowrate1 = new System.Windows.Forms.TextBox();
            this.txtTotalFlowrate2 = new System.Windows.Forms.TextBox();
            this.txtTotalFlowrate3 = new System.Windows.Forms.TextBox();
            this.txtTotalFlowrate4 = new System.Windows.Forms.TextBox();
            this.txtTotalFlowrate5 = new System.Windows.Forms.TextBox();
            this.txtFlowrate1 = new System.Windows.Forms.TextBox();
            this.txtFlowrate2 = new System.Windows.Forms.TextBox();
            this.txtFlowrate3 = new System.Windows.Forms.TextBox();
            this.txtFlowrate4 = new System.Windows.Forms.TextBox();
            this.txtFlowrate5 = new System.Windows.Forms.TextBox();
            this.txtInletPressure1 = new System.Windows.Forms.TextBox();
            this.txtInletPressure2 = new System.Windows.Forms.TextBox();
            this.txtInletPressure3 = new System.Windows.Forms.TextBox();
            this.txtInletPressure4 = new System.Windows.Forms.TextBox();
            this.txtInletPressure5 = new System.Windows.Forms.TextBox();
            this.txtOutletPressure1 = new System.Windows.Forms.TextBox();
            this.txtOutletPressure2 = new System.Windows.Forms.TextBox();
            this.txtOutletPressure3 = new System.Windows.Forms.TextBox();
            this.txtOutletPressure4 = new System.Windows.Forms.TextBox();
            this.txtOutletPressure5 = new System.Windows.Forms.TextBox();
            this.txtPressureDrop1 = new System.Windows.Forms.TextBox();
            this.txtPressureDrop2 = new System.Windows.Forms.TextBox();
            this.txtPressureDrop3 = new System.Windows.Forms.TextBox();
            this.txtPressureDrop4 = new System.Windows.Forms.TextBox();
            this.txtPressureDrop5 = new System.Windows.Forms.TextBox();
            this.txtTemperature1 = new System.Windows.Forms.TextBox();
            this.txtTemperature2 = new System.Windows.Forms.TextBox();
            this.txtTemperature3 = new System.Windows.Forms.TextBox();
            this.txtTemperature4 = new System.Windows.Forms.TextBox();
            this.txtTemperature5 = new System.Windows.Forms.TextBox();
            this.txtVapourPressure1 = new System.Windows.Forms.TextBox();
            this.txtVapourPressure2 = new System.Windows.Forms.TextBox();
            this.txtVapourPressure3 = new System.Windows.Forms.TextBox();
            this.txtVapourPressure4 = new System.Windows.Forms.TextBox();
            this.txtVapourPressure5 = new System.Windows.Forms.TextBox();
            this.txtCriticalPressure1 = new System.Windows.Forms.TextBox();
            this.txtCriticalPressure2 = new System.Windows.Forms.TextBox();
            this.txtCriticalPressure3 = new System.Windows.Forms.TextBox();
            this.txtCriticalPressure4 = new System.Windows.Forms.TextBox();
            this.txtCriticalPressure5 = new System.Windows.Forms.TextBox();
            this.txtViscosity1 = new System.Windows.Forms.TextBox();
            this.txtViscosity2 = new System.Windows.Forms.TextBox();
            this.txtViscosity3 = new System.Windows.Forms.TextBox();
            this.txtViscosity4 = new System.Windows.Forms.TextBox();
            this.txtViscosity5 = new System.Windows.Forms.TextBox();
            this.txtLiquidGF1 = new System.Windows.Forms.TextBox();
            this.txtLiquidGF2 = new System.Windows.Forms.TextBox();
            this.txtLiquidGF3 = new System.Windows.Forms.TextBox();
            this.txtLiquidGF4 = new System.Windows.Forms.TextBox();
            this.txtLiquidGF5 = new System.Windows.Forms.TextBox();
            this.txtSpecificHeat1 = new System.Windows.Forms.TextBox();
            this.txtSpecificHeat2 = new System.Windows.Forms.TextBox();
            this.txtSpecificHeat3 = new System.Windows.Forms.TextBox();
            this.txtSpecificHeat4 = new System.Windows.Forms.TextBox();
            this.txtSpecificHeat5 = new System.Windows.Forms.TextBox();
            this.txtTwoPhaseCompFact1 = new System.Windows.Forms.TextBox();
            this.txtTwoPhaseCompFact2 = new System.Windows.Forms.TextBox();
            this.txtTwoPhaseCompFact3 = new System.Windows.Forms.TextBox();
            this.txtTwoPhaseCompFact4 = new System.Windows.Forms.TextBox();
            this.txtTwoPhaseCompFact5 = new System.Windows.Forms.TextBox();
            this.txtinletpressOriginalvalue1 = new System.Windows.Forms.TextBox();
            this.txtinletpressOriginalvalue2 = new System.Windows.Forms.TextBox();
            this.txtinletpressOriginalvalue3 = new System.Windows.Forms.TextBox();
            this.txtinletpressOriginalvalue4 = new System.Windows.Forms.TextBox();
            this.txtinletpressOriginalvalue5 = new System.Windows.Forms.TextBox();
            this.txtoutletpreesureoriginalvalue1 = new System.Windows.Forms.TextBox();
            this.txtoutletpreesureoriginalvalue2 = new System.Windows.Forms.TextBox();
            this.txtoutletpreesureoriginalvalue3 = new System.Windows.Forms.TextBox();
            this.txtoutletpreesureoriginalvalue4 = new System.Windows.Forms.TextBox();
            this.txtoutletpreesureoriginalvalue5 = new System.Windows.Forms.TextBox();
            this.txtPressureDropOriginalValue1 = new System.Windows.Forms.TextBox();
            this.txtPressureDropOriginalValue2 = new System.Windows.Forms.TextBox();
            this.txtPressureDropOriginalValue3 = new System.Windows.Forms.TextBox();
            this.txtPressureDropOriginalValue4 = new System.Windows.Forms.TextBox();
            this.txtPressureDropOriginalValue5 = new System.Windows.Forms.TextBox();
            this.cboLiqTwoPhasFlowRateUOM = new System.Windows.Forms.ComboBox();
            this.cboFlowRateUnit = new System.Windows.Forms.ComboBox();
            this.cboInletPressureUnit = new System.Windows.Forms.ComboBox();
            this.cboOutletPressUom = new System.Windows.Forms.ComboBox();
            this.cboInletTempUOM = new System.Windows.Forms.ComboBox();
            this.cboVapourPressUnit = new System.Windows.Forms.ComboBox();
            this.cbodensityuom = new System.Windows.Forms.ComboBox();
            this.cboViscosityUOM = new System.Windows.Forms.ComboBox();
            this.grdSizing = new C1.Win.C1TrueDBGrid.C1TrueDBGrid();
            this.lblUnCorrectedCv = new System.Windows.Forms.Label();
            this.lblC = new System.Windows.Forms.Label();
            this.lblv = new System.Windows.Forms.Label();
            this.lblRatedCV = new System.Windows.Forms.Label();
            this.lblTravelPercent = new System.Windows.Forms.Label();
            this.lblPredSPL = new System.Windows.Forms.Label();
            this.lblFlorXt = new System.Windows.Forms.Label();
            this.lblF = new System.Windows.Forms.Label();
            this.lblFL = new System.Windows.Forms.Label();
            this.lblValveVelocity = new System.Windows.Forms.Label();
            this.lblBodyVelocity = new System.Windows.Forms.Label();
            this.lblMachNumber = new System.Windows.Forms.Label();
            this.lblWarning = new System.Windows.Forms.Label();
            this.cboCvKv = new System.Windows.Forms.ComboBox();
            this.chkCustomFl = new System.Windows.Forms.CheckBox();
            this.cboValveOutletUnit = new System.Windows.Forms.ComboBox();
            this.lblvisible = new System.Windows.Forms.Label();
            this.chkRevisedNoiseCalc = new System.Windows.Forms.CheckBox();
            this.lblTwoPhaseNotes = new System.Windows.Forms.Label();
            this.lblSevegeMessage = new System.Windows.Forms.Label();
            this.lblAstericTip = new System.Windows.Forms.Label();
            this.cmdClearServiceCond = new C1.Win.C1Input.C1Button();
            this.cmdCopyService1 = new C1.Win.C1Input.C1Button();
            this.cmdCopyService2 = new C1.Win.C1Input.C1Button();
            this.cmdCopyService3 = new C1.Win.C1Input.C1Button();
            this.cmdCopyService4 = new C1.Win.C1Input.C1Button();
            this.chkNoServiceConditions = new System.Windows.Forms.CheckBox();
            this.btnCalculate = new C1.Win.C1Input.C1Button();
            this.btnWarning = new C1.Win.C1Input.C1Button();
            this.btnSizingDetails = new C1.Win.C1Input.C1Button();
            this.button1 = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.collapsiblePanel5 = new OVT.CustomControls.CollapsiblePanel();
            this.c1SuperLabel1 = new C1.Win.C1SuperTooltip.C1SuperLabel();
            this.c1SuperLabel2 = new C1.Win.C1SuperTooltip.C1SuperLabel();
            this.c1SuperLabel3 = new C1.Win.C1SuperTooltip.C1SuperLabel();
            this.c1SuperLabel4 = new C1.Win.C1SuperTooltip.C1SuperLabel();
            this.c1SuperLabel5 = new C1.Win.C1SuperTooltip.C1SuperLabel();
            this.pnlElsato = new System.Windows.Forms.Panel();
            this.pnlCalrivan = new System.Windows.Forms.Panel();
            this.cpnlSelectionCriteria = new OVT.CustomControls.CollapsiblePanel();
            this.lblSelBodyDesign = new System.Windows.Forms.Label();
            this.cboSelBodyDesign = new System.Windows.Forms.ComboBox();
            this.lblSelPortType = new System.Windows.Forms.Label();
            this.cboSelPortType = new System.Windows.Forms.ComboBox();
            this.lblSelTrimType = new System.Windows.Forms.Label();
            this.cboSelTrimType = new System.Windows.Forms.ComboBox();
            this.cbx_Nace = new System.Windows.Forms.CheckBox();
            this.cbx_firesafe = new System.Windows.Forms.CheckBox();
            this.collapsiblePanel4 = new OVT.CustomControls.CollapsiblePanel();
            this.lblValveSeries = new System.Windows.Forms.Label();
            this.cboValveSeries = new System.Windows.Forms.ComboBox();
            this.lblBodyDesign = new System.Windows.Forms.Label();
            this.cboBodyDesign = new System.Windows.Forms.ComboBox();
            this.lblPortType = new System.Windows.Forms.Label();
            this.cboPortType = new System.Windows.Forms.ComboBox();
            this.lblValveSize = new System.Windows.Forms.Label();
            this.cboValveSize = new System.Windows.Forms.ComboBox();
            this.txtValveSize = new System.Windows.Forms.TextBox();
            this.lblRatingStandard = new System.Windows.Forms.Label();
            this.cboRatingStd = new System.Windows.Forms.ComboBox();
            this.txtRatingStd = new System.Windows.Forms.TextBox();
            this.lblRatingClass = new System.Windows.Forms.Label();
            this.cboRating = new System.Windows.Forms.ComboBox();
            this.txtRating = new System.Windows.Forms.TextBox();
            this.lblBodyMaterials = new System.Windows.Forms.Label();
            this.cboBodyMaterial = new System.Windows.Forms.ComboBox();
            this.txtBodyMaterial = new System.Windows.Forms.TextBox();
            this.lblEndConnections = new System.Windows.Forms.Label();
            this.cboEndConnection = new System.Windows.Forms.ComboBox();
            this.txtEndConnection = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.cboFacetoFace = new System.Windows.Forms.ComboBox();
            this.txtFacetoFace = new System.Windows.Forms.TextBox();
            this.lblFlangeFinish = new System.Windows.Forms.Label();
            this.cboFlangeFinish = new System.Windows.Forms.ComboBox();
            this.txtFlangeFinish = new System.Windows.Forms.TextBox();
            this.lblService = new System.Windows.Forms.Label();
            this.cboService = new System.Windows.Forms.ComboBox();
            this.txtService = new System.Windows.Forms.TextBox();
            this.lblTrimType = new System.Windows.Forms.Label();
            this.cboTrimType = new System.Windows.Forms.ComboBox();
            this.txtTrimType = new System.Windows.Forms.TextBox();
            this.lblFlowCharacteristics = new System.Windows.Forms.Label();
            this.cboFlowCharacteristics = new System.Windows.Forms.ComboBox();
            this.txtFlowCharacteristics = new System.Windows.Forms.TextBox();
            this.lblRated_Cv = new System.Windows.Forms.Label();
            this.cboRatedCv = new System.Windows.Forms.ComboBox();
            this.txtRatedCv = new System.Windows.Forms.TextBox();
            this.txtMinCtrlCV = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.cboSeatType = new System.Windows.Forms.ComboBox();
            this.txtSeatType = new System.Windows.Forms.TextBox();
            this.lblSeatMaterial = new System.Windows.Forms.Label();
            this.cboSeatMaterial = new System.Windows.Forms.ComboBox();
            this.txtSeatMaterial = new System.Windows.Forms.TextBox();
            this.lblLeakageClass = new System.Windows.Forms.Label();
            this.cboLeakageClass = new System.Windows.Forms.ComboBox();
            this.txtLeakageClass = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.cboFlowDirection = new System.Windows.Forms.ComboBox();
            this.txtFlowDirection = new System.Windows.Forms.TextBox();
            this.lblMCU = new System.Windows.Forms.Label();
            this.cboMCU = new System.Windows.Forms.ComboBox();
            this.txtMCU = new System.Windows.Forms.TextBox();
            this.lblOrderCode = new System.Windows.Forms.Label();
            this.txtOrderCode = new System.Windows.Forms.TextBox();
            this.collapsiblePanel1 = new OVT.CustomControls.CollapsiblePanel();
            this.label17 = new System.Windows.Forms.Label();
            this.cboSelCalrivanValveType = new System.Windows.Forms.ComboBox();
            this.lblEndConnection = new System.Windows.Forms.Label();
            this.cboSelCalrivanEndConnection = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cboCalrivanValveSeries = new System.Windows.Forms.ComboBox();
            this.lblCalrivanValveSize = new System.Windows.Forms.Label();
            this.cboCalrivanValveSize = new System.Windows.Forms.ComboBox();
            this.txtCalrivanValveSize = new System.Windows.Forms.TextBox();
            this.lblPressRating = new System.Windows.Forms.Label();
            this.cboCalrivanPressRating = new System.Windows.Forms.ComboBox();
            this.lblCalrivanRatingStd = new System.Windows.Forms.Label();
            this.cboCalrivanRatingStd = new System.Windows.Forms.ComboBox();
            this.txtCalrivanRatingStandard = new System.Windows.Forms.TextBox();
            this.lblCalrivanRatingClass = new System.Windows.Forms.Label();
            this.cboCalrivanRating = new System.Windows.Forms.ComboBox();
            this.txtCalrivanRating = new System.Windows.Forms.TextBox();
            this.lblCalrivanBodyMaterial = new System.Windows.Forms.Label();
            this.cboCalrivanBodyMaterial = new System.Windows.Forms.ComboBox();
            this.txtCalrivanBodyMaterial = new System.Windows.Forms.TextBox();
            this.lblFlangeConn = new System.Windows.Forms.Label();
            this.cboCalrivanFlangeConnection = new System.Windows.Forms.ComboBox();
            this.txtCalrivanFlangeConn = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cboCalrivanFlangeFinish = new System.Windows.Forms.ComboBox();
            this.txtCalrivanFlangFinish = new System.Windows.Forms.TextBox();
            this.lblBratService = new System.Windows.Forms.Label();
            this.cboCalrivanService = new System.Windows.Forms.ComboBox();
            this.lblCalrivanFlowChar = new System.Windows.Forms.Label();
            this.cboCalrivanFlowCharacteristics = new System.Windows.Forms.ComboBox();
            this.txtCalrivanFlowCharacteristics = new System.Windows.Forms.TextBox();
            this.lblCalrivanRatedCV = new System.Windows.Forms.Label();
            this.cboCalrivanRatedCV = new System.Windows.Forms.ComboBox();
            this.txtCalrivanRatedCv = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.cboCalrivanSeatType = new System.Windows.Forms.ComboBox();
            this.lblCalrivanLeakageClass = new System.Windows.Forms.Label();
            this.cboCalrivanLeakageClass = new System.Windows.Forms.ComboBox();
            this.txtCalrivanLeakageClass = new System.Windows.Forms.TextBox();
            this.lblFlowDirection = new System.Windows.Forms.Label();
            this.cboCalrivanFlowDirection = new System.Windows.Forms.ComboBox();
            this.lblMountingCode = new System.Windows.Forms.Label();
            this.cboCalrivanValveMountingCode = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cboCalrivanExtensionBonnet = new System.Windows.Forms.ComboBox();
            this.txtCalrivanExtBonnet = new System.Windows.Forms.TextBox();
            this.lblCalrivanPainting = new System.Windows.Forms.Label();
            this.cboCalrivanPainting = new System.Windows.Forms.ComboBox();
            this.txtCalrivanPainting = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cboCalrivanFireSafeValve = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.cboCalrivanNaceCompliance = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtCalrivanCode = new System.Windows.Forms.TextBox();
            this.collapsiblePanel2 = new OVT.CustomControls.CollapsiblePanel();
            this.cboPipesizeuom = new System.Windows.Forms.ComboBox();
            this.lblPipeIn = new System.Windows.Forms.Label();
            this.lblPipeOut = new System.Windows.Forms.Label();
            this.lblsize = new System.Windows.Forms.Label();
            this.lblPipeUOM = new System.Windows.Forms.Label();
            this.cboPipeInSize = new System.Windows.Forms.ComboBox();
            this.txtPipeInSize = new System.Windows.Forms.TextBox();
            this.cboPipeOutSize = new System.Windows.Forms.ComboBox();
            this.txtPipeOutSize = new System.Windows.Forms.TextBox();
            this.lblpipesch = new System.Windows.Forms.Label();
            this.cboPipeInSch = new System.Windows.Forms.ComboBox();
            this.txtPipeInSch = new System.Windows.Forms.TextBox();
            this.cboPipeOutSch = new System.Windows.Forms.ComboBox();
            this.txtpipeOutSch = new System.Windows.Forms.TextBox();
            this.lblpipeOD = new System.Windows.Forms.Label();
            this.txtPipeInOD = new System.Windows.Forms.TextBox();
            this.txtPipeOutOD = new System.Windows.Forms.TextBox();
            this.cboOdWalluom = new System.Windows.Forms.ComboBox();
            this.lblpipewallthickness = new System.Windows.Forms.Label();
            this.txtPipeInWall = new System.Windows.Forms.TextBox();
            this.txtPipeOutWall = new System.Windows.Forms.TextBox();
            this.cntMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PasteToCondition1 = new System.Windows.Forms.ToolStripMenuItem();
            this.PasteToCondition2 = new System.Windows.Forms.ToolStripMenuItem();
            this.PasteToCondition3 = new System.Windows.Forms.ToolStripMenuItem();
            this.PasteToCondition4 = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToNextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.supValvetooltip = new C1.Win.C1SuperTooltip.C1SuperTooltip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.tabSizing)).BeginInit();
            this.tabSizing.SuspendLayout();
            this.c1DockingTabPage1.SuspendLayout();
            this.tabNoiseDetails.SuspendLayout();
            this.pnlNoise.SuspendLayout();
            this.colpnlLineItemInformation.SuspendLayout();
            this.cpnl_fluid.SuspendLayout();
            this.collapsiblePanel3.SuspendLayout();
            this.pnlServiceCondition.SuspendLayout();
            this.collapsiblePanel5.SuspendLayout();
            this.pnlElsato.SuspendLayout();
            this.pnlCalrivan.SuspendLayout();
            this.cpnlSelectionCriteria.SuspendLayout();
            this.collapsiblePanel4.SuspendLayout();
            this.collapsiblePanel1.SuspendLayout();
            this.collapsiblePanel2.SuspendLayout();
            this.cntMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdSizing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGdNoise)).BeginInit();
            this.SuspendLayout();
            // tabSizing
            this.tabSizing.Controls.Add(this.c1DockingTabPage1);
            this.tabSizing.Controls.Add(this.tabNoiseDetails);
            this.tabSizing.Location = new System.Drawing.Point(0, 0);
            this.tabSizing.Name = "c1SSDockingTab";
            this.tabSizing.Size = new System.Drawing.Size(1000, 850);
            this.tabSizing.TabIndex = 0;
            this.tabSizing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabSizing.Leave += new System.EventHandler(this.tabSizing_Leave);
            // c1DockingTabPage1
            this.c1DockingTabPage1.Controls.Add(this.colpnlLineItemInformation);
            this.c1DockingTabPage1.Controls.Add(this.cpnl_fluid);
            this.c1DockingTabPage1.Controls.Add(this.collapsiblePanel3);
            this.c1DockingTabPage1.Controls.Add(this.pnlServiceCondition);
            this.c1DockingTabPage1.Controls.Add(this.collapsiblePanel5);
            this.c1DockingTabPage1.Controls.Add(this.collapsiblePanel2);
            this.c1DockingTabPage1.Location = new System.Drawing.Point(4, 22);
            this.c1DockingTabPage1.Name = "c1DockingTabPage1";
            this.c1DockingTabPage1.Size = new System.Drawing.Size(992, 824);
            this.c1DockingTabPage1.TabIndex = 0;
            this.c1DockingTabPage1.Text = "Sizing & Selection";
            this.c1DockingTabPage1.AutoScroll = true;
            // tabNoiseDetails
            this.tabNoiseDetails.Controls.Add(this.pnlNoise);
            this.tabNoiseDetails.Location = new System.Drawing.Point(4, 22);
            this.tabNoiseDetails.Name = "tabNoiseDetails";
            this.tabNoiseDetails.Size = new System.Drawing.Size(992, 824);
            this.tabNoiseDetails.TabIndex = 1;
            this.tabNoiseDetails.Text = "Noise Details";
            // pnlNoise
            this.pnlNoise.Controls.Add(this.dtGdNoise);
            this.pnlNoise.Location = new System.Drawing.Point(0, 0);
            this.pnlNoise.Name = "pnlNoise";
            this.pnlNoise.Size = new System.Drawing.Size(992, 824);
            this.pnlNoise.TabIndex = 0;
            this.pnlNoise.Dock = System.Windows.Forms.DockStyle.Fill;
            // dtGdNoise
            this.dtGdNoise.Location = new System.Drawing.Point(0, 0);
            this.dtGdNoise.Name = "dtGdNoise";
            this.dtGdNoise.Size = new System.Drawing.Size(992, 824);
            this.dtGdNoise.TabIndex = 0;
            this.dtGdNoise.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtGdNoise.AllowUserToAddRows = false;
            this.dtGdNoise.ReadOnly = true;
            this.dtGdNoise.BackgroundColor = System.Drawing.Color.White;
            // colpnlLineItemInformation
            this.colpnlLineItemInformation.Controls.Add(this.lblTag);
            this.colpnlLineItemInformation.Controls.Add(this.txtTag);
            this.colpnlLineItemInformation.Controls.Add(this.lblDescription);
            this.colpnlLineItemInformation.Controls.Add(this.txtDescription);
            this.colpnlLineItemInformation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.colpnlLineItemInformation.HeaderText = "Line Item Information";
            this.colpnlLineItemInformation.Location = new System.Drawing.Point(564, 4);
            this.colpnlLineItemInformation.Name = "colpnlLineItemInformation";
            this.colpnlLineItemInformation.Size = new System.Drawing.Size(426, 50);
            this.colpnlLineItemInformation.TabIndex = 0;
            // lblTag
            this.lblTag.AutoSize = true;
            this.lblTag.Location = new System.Drawing.Point(8, 27);
            this.lblTag.Name = "lblTag";
            this.lblTag.TabIndex = 0;
            this.lblTag.Text = "Tag No.";
            // txtTag
            this.txtTag.Location = new System.Drawing.Point(60, 24);
            this.txtTag.Name = "txtTag";
            this.txtTag.Size = new System.Drawing.Size(120, 20);
            this.txtTag.TabIndex = 1;
            this.txtTag.TextChanged += new System.EventHandler(this.txtTag_TextChanged);
            // lblDescription
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point(190, 27);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.TabIndex = 2;
            this.lblDescription.Text = "Description";
            // txtDescription
            this.txtDescription.Location = new System.Drawing.Point(260, 24);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(158, 20);
            this.txtDescription.TabIndex = 3;
            // cpnl_fluid
            this.cpnl_fluid.Controls.Add(this.lblFluidType);
            this.cpnl_fluid.Controls.Add(this.cboFluidType);
            this.cpnl_fluid.Controls.Add(this.lblFluidName);
            this.cpnl_fluid.Controls.Add(this.cboFluidName);
            this.cpnl_fluid.Controls.Add(this.txtOtherFluidName);
            this.cpnl_fluid.Controls.Add(this.lblApplication);
            this.cpnl_fluid.Controls.Add(this.cboApplication);
            this.cpnl_fluid.Controls.Add(this.txtOtherApplication);
            this.cpnl_fluid.Controls.Add(this.chkUseNISTFluid);
            this.cpnl_fluid.Controls.Add(this.lblTwoPhaseL);
            this.cpnl_fluid.Controls.Add(this.cboTwoPhaseLiqFluidName);
            this.cpnl_fluid.Controls.Add(this.lblTwoPhaseF);
            this.cpnl_fluid.Controls.Add(this.cboTwoPhaseGasFluidName);
            this.cpnl_fluid.Controls.Add(this.lblCriticalPressureOrMolWeight);
            this.cpnl_fluid.Controls.Add(this.txtCriticalPressure);
            this.cpnl_fluid.Controls.Add(this.cboCriticalPressUom);
            this.cpnl_fluid.Controls.Add(this.lblInletDensity);
            this.cpnl_fluid.Controls.Add(this.lblDensityValue);
            this.cpnl_fluid.Controls.Add(this.chkPulp);
            this.cpnl_fluid.Controls.Add(this.lblPulpType);
            this.cpnl_fluid.Controls.Add(this.cmbPulpType);
            this.cpnl_fluid.Controls.Add(this.lblConsistency);
            this.cpnl_fluid.Controls.Add(this.cmbConsistency);
            this.cpnl_fluid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cpnl_fluid.HeaderText = "Fluid";
            this.cpnl_fluid.Location = new System.Drawing.Point(4, 4);
            this.cpnl_fluid.Name = "cpnl_fluid";
            this.cpnl_fluid.Size = new System.Drawing.Size(556, 136);
            this.cpnl_fluid.TabIndex = 1;
            // lblFluidType
            this.lblFluidType.AutoSize = true;
            this.lblFluidType.Location = new System.Drawing.Point(8, 27);
            this.lblFluidType.Name = "lblFluidType";
            this.lblFluidType.TabIndex = 0;
            this.lblFluidType.Text = "Fluid Type";
            // cboFluidType
            this.cboFluidType.Location = new System.Drawing.Point(90, 24);
            this.cboFluidType.Name = "cboFluidType";
            this.cboFluidType.Size = new System.Drawing.Size(120, 21);
            this.cboFluidType.TabIndex = 1;
            this.cboFluidType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // The text of a drop-down list changes with its selection.
            this.cboFluidType.SelectedIndexChanged += new System.EventHandler(this.cboFluidType_TextChanged);
            this.cboFluidType.SelectedIndexChanged += new System.EventHandler(this.cboFluidType_SelectedIndexChanged);
            // lblFluidName
            this.lblFluidName.AutoSize = true;
            this.lblFluidName.Location = new System.Drawing.Point(220, 27);
            this.lblFluidName.Name = "lblFluidName";
            this.lblFluidName.TabIndex = 2;
            this.lblFluidName.Text = "Fluid Name";
            // cboFluidName
            this.cboFluidName.Location = new System.Drawing.Point(300, 24);
            this.cboFluidName.Name = "cboFluidName";
            this.cboFluidName.Size = new System.Drawing.Size(140, 21);
            this.cboFluidName.TabIndex = 3;
            this.cboFluidName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // The text of a drop-down list changes with its selection.
            this.cboFluidName.SelectedIndexChanged += new System.EventHandler(this.cboFluidName_TextChanged);
            this.cboFluidName.SelectedIndexChanged += new System.EventHandler(this.cboFluidName_TextChanged_1);
            this.cboFluidName.SelectedIndexChanged += new System.EventHandler(this.cboFluidName_SelectedIndexChanged);
            // txtOtherFluidName
            this.txtOtherFluidName.Location = new System.Drawing.Point(445, 24);
            this.txtOtherFluidName.Name = "txtOtherFluidName";
            this.txtOtherFluidName.Size = new System.Drawing.Size(103, 20);
            this.txtOtherFluidName.TabIndex = 4;
            this.txtOtherFluidName.Visible = false;
            this.txtOtherFluidName.TextChanged += new System.EventHandler(this.txtOtherFluidName_TextChanged);
            // lblApplication
            this.lblApplication.AutoSize = true;
            this.lblApplication.Location = new System.Drawing.Point(8, 49);
            this.lblApplication.Name = "lblApplication";
            this.lblApplication.TabIndex = 5;
            this.lblApplication.Text = "Application";
            // cboApplication
            this.cboApplication.Location = new System.Drawing.Point(90, 46);
            this.cboApplication.Name = "cboApplication";
            this.cboApplication.Size = new System.Drawing.Size(120, 21);
            this.cboApplication.TabIndex = 6;
            this.cboApplication.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboApplication.SelectedIndexChanged += new System.EventHandler(this.cboApplication_SelectedIndexChanged);
            // txtOtherApplication
            this.txtOtherApplication.Location = new System.Drawing.Point(215, 46);
            this.txtOtherApplication.Name = "txtOtherApplication";
            this.txtOtherApplication.Size = new System.Drawing.Size(105, 20);
            this.txtOtherApplication.TabIndex = 7;
            this.txtOtherApplication.Visible = false;
            this.txtOtherApplication.TextChanged += new System.EventHandler(this.txtOtherApplication_TextChanged);
            // chkUseNISTFluid
            this.chkUseNISTFluid.Location = new System.Drawing.Point(330, 46);
            this.chkUseNISTFluid.Name = "chkUseNISTFluid";
            this.chkUseNISTFluid.Size = new System.Drawing.Size(210, 20);
            this.chkUseNISTFluid.TabIndex = 8;
            this.chkUseNISTFluid.Text = "Use NIST fluid properties";
            this.chkUseNISTFluid.CheckedChanged += new System.EventHandler(this.chkUseNISTFluid_CheckedChanged);
            // lblTwoPhaseL
            this.lblTwoPhaseL.AutoSize = true;
            this.lblTwoPhaseL.Location = new System.Drawing.Point(8, 71);
            this.lblTwoPhaseL.Name = "lblTwoPhaseL";
            this.lblTwoPhaseL.TabIndex = 9;
            this.lblTwoPhaseL.Text = "Liquid Fluid";
            // cboTwoPhaseLiqFluidName
            this.cboTwoPhaseLiqFluidName.Location = new System.Drawing.Point(90, 68);
            this.cboTwoPhaseLiqFluidName.Name = "cboTwoPhaseLiqFluidName";
            this.cboTwoPhaseLiqFluidName.Size = new System.Drawing.Size(112, 21);
            this.cboTwoPhaseLiqFluidName.TabIndex = 10;
            this.cboTwoPhaseLiqFluidName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTwoPhaseLiqFluidName.Visible = false;
            this.cboTwoPhaseLiqFluidName.SelectedIndexChanged += new System.EventHandler(this.cboTwoPhaseLiqFluidName_SelectedIndexChanged);
            // lblTwoPhaseF
            this.lblTwoPhaseF.AutoSize = true;
            this.lblTwoPhaseF.Location = new System.Drawing.Point(220, 71);
            this.lblTwoPhaseF.Name = "lblTwoPhaseF";
            this.lblTwoPhaseF.TabIndex = 11;
            this.lblTwoPhaseF.Text = "Gas Fluid";
            // cboTwoPhaseGasFluidName
            this.cboTwoPhaseGasFluidName.Location = new System.Drawing.Point(300, 68);
            this.cboTwoPhaseGasFluidName.Name = "cboTwoPhaseGasFluidName";
            this.cboTwoPhaseGasFluidName.Size = new System.Drawing.Size(140, 21);
            this.cboTwoPhaseGasFluidName.TabIndex = 12;
            this.cboTwoPhaseGasFluidName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTwoPhaseGasFluidName.Visible = false;
            this.cboTwoPhaseGasFluidName.SelectedIndexChanged += new System.EventHandler(this.cboTwoPhaseGasFluidName_SelectedIndexChanged);
            // lblCriticalPressureOrMolWeight
            this.lblCriticalPressureOrMolWeight.AutoSize = true;
            this.lblCriticalPressureOrMolWeight.Location = new System.Drawing.Point(8, 93);
            this.lblCriticalPressureOrMolWeight.Name = "lblCriticalPressureOrMolWeight";
            this.lblCriticalPressureOrMolWeight.TabIndex = 13;
            this.lblCriticalPressureOrMolWeight.Text = "Critical Pressure";
            // txtCriticalPressure
            this.txtCriticalPressure.Location = new System.Drawing.Point(112, 90);
            this.txtCriticalPressure.Name = "txtCriticalPressure";
            this.txtCriticalPressure.Size = new System.Drawing.Size(70, 20);
            this.txtCriticalPressure.TabIndex = 14;
            // cboCriticalPressUom
            this.cboCriticalPressUom.Location = new System.Drawing.Point(195, 90);
            this.cboCriticalPressUom.Name = "cboCriticalPressUom";
            this.cboCriticalPressUom.Size = new System.Drawing.Size(80, 21);
            this.cboCriticalPressUom.TabIndex = 15;
            this.cboCriticalPressUom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // lblInletDensity
            this.lblInletDensity.AutoSize = true;
            this.lblInletDensity.Location = new System.Drawing.Point(300, 93);
            this.lblInletDensity.Name = "lblInletDensity";
            this.lblInletDensity.TabIndex = 16;
            this.lblInletDensity.Text = "Inlet Density";
            // lblDensityValue
            this.lblDensityValue.AutoSize = true;
            this.lblDensityValue.Location = new System.Drawing.Point(380, 93);
            this.lblDensityValue.Name = "lblDensityValue";
            this.lblDensityValue.TabIndex = 17;
            this.lblDensityValue.Text = "";
            // chkPulp
            this.chkPulp.Location = new System.Drawing.Point(8, 112);
            this.chkPulp.Name = "chkPulp";
            this.chkPulp.Size = new System.Drawing.Size(70, 20);
            this.chkPulp.TabIndex = 18;
            this.chkPulp.Text = "Pulp";
            this.chkPulp.CheckedChanged += new System.EventHandler(this.chkPulp_CheckedChanged);
            // lblPulpType
            this.lblPulpType.AutoSize = true;
            this.lblPulpType.Location = new System.Drawing.Point(90, 115);
            this.lblPulpType.Name = "lblPulpType";
            this.lblPulpType.TabIndex = 19;
            this.lblPulpType.Text = "Pulp Type";
            // cmbPulpType
            this.cmbPulpType.Location = new System.Drawing.Point(160, 112);
            this.cmbPulpType.Name = "cmbPulpType";
            this.cmbPulpType.Size = new System.Drawing.Size(110, 21);
            this.cmbPulpType.TabIndex = 20;
            this.cmbPulpType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // The text of a drop-down list changes with its selection.
            this.cmbPulpType.SelectedIndexChanged += new System.EventHandler(this.cmbPulpType_TextChanged);
            this.cmbPulpType.SelectedIndexChanged += new System.EventHandler(this.cmbPulpType_SelectedIndexChanged);
            // lblConsistency
            this.lblConsistency.AutoSize = true;
            this.lblConsistency.Location = new System.Drawing.Point(280, 115);
            this.lblConsistency.Name = "lblConsistency";
            this.lblConsistency.TabIndex = 21;
            this.lblConsistency.Text = "Consistency %";
            // cmbConsistency
            this.cmbConsistency.Location = new System.Drawing.Point(370, 112);
            this.cmbConsistency.Name = "cmbConsistency";
            this.cmbConsistency.Size = new System.Drawing.Size(90, 21);
            this.cmbConsistency.TabIndex = 22;
            this.cmbConsistency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // The text of a drop-down list changes with its selection.
            this.cmbConsistency.SelectedIndexChanged += new System.EventHandler(this.cmbConsistency_TextChanged);
            this.cmbConsistency.SelectedIndexChanged += new System.EventHandler(this.cmbConsistency_SelectedIndexChanged);
            // collapsiblePanel3
            this.collapsiblePanel3.Controls.Add(this.lblDesignPress);
            this.collapsiblePanel3.Controls.Add(this.txtDesignPress);
            this.collapsiblePanel3.Controls.Add(this.cboDesignPressCombo);
            this.collapsiblePanel3.Controls.Add(this.label2);
            this.collapsiblePanel3.Controls.Add(this.txtShutOffPress);
            this.collapsiblePanel3.Controls.Add(this.txtMaxDesignPressure);
            this.collapsiblePanel3.Controls.Add(this.lblDesignTemp);
            this.collapsiblePanel3.Controls.Add(this.label9);
            this.collapsiblePanel3.Controls.Add(this.txtMaxDesignTemperature);
            this.collapsiblePanel3.Controls.Add(this.label10);
            this.collapsiblePanel3.Controls.Add(this.txtMinDesignTemperature);
            this.collapsiblePanel3.Controls.Add(this.cboDesignTempUom);
            this.collapsiblePanel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.collapsiblePanel3.HeaderText = "Design Conditions";
            this.collapsiblePanel3.Location = new System.Drawing.Point(4, 144);
            this.collapsiblePanel3.Name = "collapsiblePanel3";
            this.collapsiblePanel3.Size = new System.Drawing.Size(556, 72);
            this.collapsiblePanel3.TabIndex = 2;
            // lblDesignPress
            this.lblDesignPress.AutoSize = true;
            this.lblDesignPress.Location = new System.Drawing.Point(8, 27);
            this.lblDesignPress.Name = "lblDesignPress";
            this.lblDesignPress.TabIndex = 0;
            this.lblDesignPress.Text = "Design Pressure";
            // txtDesignPress
            this.txtDesignPress.Location = new System.Drawing.Point(120, 24);
            this.txtDesignPress.Name = "txtDesignPress";
            this.txtDesignPress.Size = new System.Drawing.Size(70, 20);
            this.txtDesignPress.TabIndex = 1;
            this.txtDesignPress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDesignPress_KeyPress);
            this.txtDesignPress.Leave += new System.EventHandler(this.txtDesignPress_Leave);
            this.txtDesignPress.TextChanged += new System.EventHandler(this.txtDesignPress_TextChanged);
            // cboDesignPressCombo
            this.cboDesignPressCombo.Location = new System.Drawing.Point(195, 24);
            this.cboDesignPressCombo.Name = "cboDesignPressCombo";
            this.cboDesignPressCombo.Size = new System.Drawing.Size(75, 21);
            this.cboDesignPressCombo.TabIndex = 2;
            this.cboDesignPressCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDesignPressCombo.SelectedIndexChanged += new System.EventHandler(this.cboDesignPressCombo_SelectedIndexChanged);
            // label2
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(285, 27);
            this.label2.Name = "label2";
            this.label2.TabIndex = 3;
            this.label2.Text = "Shut-off Pressure";
            // txtShutOffPress
            this.txtShutOffPress.Location = new System.Drawing.Point(390, 24);
            this.txtShutOffPress.Name = "txtShutOffPress";
            this.txtShutOffPress.Size = new System.Drawing.Size(70, 20);
            this.txtShutOffPress.TabIndex = 4;
            this.txtShutOffPress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtShutOffPress_KeyPress);
            this.txtShutOffPress.Leave += new System.EventHandler(this.txtShutOffPress_Leave);
            // txtMaxDesignPressure
            this.txtMaxDesignPressure.Location = new System.Drawing.Point(465, 24);
            this.txtMaxDesignPressure.Name = "txtMaxDesignPressure";
            this.txtMaxDesignPressure.Size = new System.Drawing.Size(70, 20);
            this.txtMaxDesignPressure.TabIndex = 5;
            this.txtMaxDesignPressure.Visible = false;
            this.txtMaxDesignPressure.TextChanged += new System.EventHandler(this.txtMaxDesignPressure_TextChanged);
            // lblDesignTemp
            this.lblDesignTemp.AutoSize = true;
            this.lblDesignTemp.Location = new System.Drawing.Point(8, 50);
            this.lblDesignTemp.Name = "lblDesignTemp";
            this.lblDesignTemp.TabIndex = 6;
            this.lblDesignTemp.Text = "Design Temperature";
            // label9
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(120, 50);
            this.label9.Name = "label9";
            this.label9.TabIndex = 7;
            this.label9.Text = "Max";
            // txtMaxDesignTemperature
            this.txtMaxDesignTemperature.Location = new System.Drawing.Point(150, 47);
            this.txtMaxDesignTemperature.Name = "txtMaxDesignTemperature";
            this.txtMaxDesignTemperature.Size = new System.Drawing.Size(60, 20);
            this.txtMaxDesignTemperature.TabIndex = 8;
            this.txtMaxDesignTemperature.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaxDesignTemperature_KeyPress);
            this.txtMaxDesignTemperature.Leave += new System.EventHandler(this.txtMaxDesignTemperature_Leave);
            this.txtMaxDesignTemperature.TextChanged += new System.EventHandler(this.txtMaxDesignTemperature_TextChanged);
            // label10
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(220, 50);
            this.label10.Name = "label10";
            this.label10.TabIndex = 9;
            this.label10.Text = "Min";
            // txtMinDesignTemperature
            this.txtMinDesignTemperature.Location = new System.Drawing.Point(250, 47);
            this.txtMinDesignTemperature.Name = "txtMinDesignTemperature";
            this.txtMinDesignTemperature.Size = new System.Drawing.Size(60, 20);
            this.txtMinDesignTemperature.TabIndex = 10;
            this.txtMinDesignTemperature.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMinDesignTemperature_KeyPress);
            this.txtMinDesignTemperature.Leave += new System.EventHandler(this.txtMinDesignTemperature_Leave);
            this.txtMinDesignTemperature.TextChanged += new System.EventHandler(this.txtMinDesignTemperature_TextChanged);
            // cboDesignTempUom
            this.cboDesignTempUom.Location = new System.Drawing.Point(315, 47);
            this.cboDesignTempUom.Name = "cboDesignTempUom";
            this.cboDesignTempUom.Size = new System.Drawing.Size(75, 21);
            this.cboDesignTempUom.TabIndex = 11;
            this.cboDesignTempUom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDesignTempUom.SelectedIndexChanged += new System.EventHandler(this.cboDesignTempUom_SelectedIndexChanged);
            // pnlServiceCondition
            this.pnlServiceCondition.Controls.Add(this.cboCalculationType);
            this.pnlServiceCondition.Controls.Add(this.SC1);
            this.pnlServiceCondition.Controls.Add(this.SC2);
            this.pnlServiceCondition.Controls.Add(this.SC3);
            this.pnlServiceCondition.Controls.Add(this.SC4);
            this.pnlServiceCondition.Controls.Add(this.SC5);
            this.pnlServiceCondition.Controls.Add(this.lblLiqTwoPhaseFlowRate);
            this.pnlServiceCondition.Controls.Add(this.lblFlowRate);
            this.pnlServiceCondition.Controls.Add(this.lblInletPressure);
            this.pnlServiceCondition.Controls.Add(this.label1);
            this.pnlServiceCondition.Controls.Add(this.lblInletPressUom);
            this.pnlServiceCondition.Controls.Add(this.rbOutletPressure);
            this.pnlServiceCondition.Controls.Add(this.label4);
            this.pnlServiceCondition.Controls.Add(this.lblOutletPressUOM);
            this.pnlServiceCondition.Controls.Add(this.rbPressureDrop);
            this.pnlServiceCondition.Controls.Add(this.lblDiffPressureUOM);
            this.pnlServiceCondition.Controls.Add(this.lblInletTemperature);
            this.pnlServiceCondition.Controls.Add(this.lbl1);
            this.pnlServiceCondition.Controls.Add(this.lblInletTempUom);
            this.pnlServiceCondition.Controls.Add(this.lblVapourPressure);
            this.pnlServiceCondition.Controls.Add(this.label11);
            this.pnlServiceCondition.Controls.Add(this.lblvapourPressureunit);
            this.pnlServiceCondition.Controls.Add(this.cboGasProperty);
            this.pnlServiceCondition.Controls.Add(this.lblCriticalPressOrZ);
            this.pnlServiceCondition.Controls.Add(this.labelC);
            this.pnlServiceCondition.Controls.Add(this.lblCriticalPressureUnit);
            this.pnlServiceCondition.Controls.Add(this.lblViscosity);
            this.pnlServiceCondition.Controls.Add(this.cboTwoPhaseGasSpecGravity);
            this.pnlServiceCondition.Controls.Add(this.lblSpecficGravity);
            this.pnlServiceCondition.Controls.Add(this.lblSpecHeatRatio);
            this.pnlServiceCondition.Controls.Add(this.lblTwoPhaseComFactor);
            this.pnlServiceCondition.Controls.Add(this.txtTotalFlowrate1);
            this.pnlServiceCondition.Controls.Add(this.txtTotalFlowrate2);
            this.pnlServiceCondition.Controls.Add(this.txtTotalFlowrate3);
            this.pnlServiceCondition.Controls.Add(this.txtTotalFlowrate4);
            this.pnlServiceCondition.Controls.Add(this.txtTotalFlowrate5);
            this.pnlServiceCondition.Controls.Add(this.txtFlowrate1);
            this.pnlServiceCondition.Controls.Add(this.txtFlowrate2);
            this.pnlServiceCondition.Controls.Add(this.txtFlowrate3);
            this.pnlServiceCondition.Controls.Add(this.txtFlowrate4);
            this.pnlServiceCondition.Controls.Add(this.txtFlowrate5);
            this.pnlServiceCondition.Controls.Add(this.txtInletPressure1);
            this.pnlServiceCondition.Controls.Add(this.txtInletPressure2);
            this.pnlServiceCondition.Controls.Add(this.txtInletPressure3);
            this.pnlServiceCondition.Controls.Add(this.txtInletPressure4);
            this.pnlServiceCondition.Controls.Add(this.txtInletPressure5);
            this.pnlServiceCondition.Controls.Add(this.txtOutletPressure1);
            this.pnlServiceCondition.Controls.Add(this.txtOutletPressure2);
            this.pnlServiceCondition.Controls.Add(this.txtOutletPressure3);
            this.pnlServiceCondition.Controls.Add(this.txtOutletPressure4);
            this.pnlServiceCondition.Controls.Add(this.txtOutletPressure5);
            this.pnlServiceCondition.Controls.Add(this.txtPressureDrop1);
            this.pnlServiceCondition.Controls.Add(this.txtPressureDrop2);
            this.pnlServiceCondition.Controls.Add(this.txtPressureDrop3);
            this.pnlServiceCondition.Controls.Add(this.txtPressureDrop4);
            this.pnlServiceCondition.Controls.Add(this.txtPressureDrop5);
            this.pnlServiceCondition.Controls.Add(this.txtTemperature1);
            this.pnlServiceCondition.Controls.Add(this.txtTemperature2);
            this.pnlServiceCondition.Controls.Add(this.txtTemperature3);
            this.pnlServiceCondition.Controls.Add(this.txtTemperature4);
            this.pnlServiceCondition.Controls.Add(this.txtTemperature5);
            this.pnlServiceCondition.Controls.Add(this.txtVapourPressure1);
            this.pnlServiceCondition.Controls.Add(this.txtVapourPressure2);
            this.pnlServiceCondition.Controls.Add(this.txtVapourPressure3);
            this.pnlServiceCondition.Controls.Add(this.txtVapourPressure4);
            this.pnlServiceCondition.Controls.Add(this.txtVapourPressure5);
            this.pnlServiceCondition.Controls.Add(this.txtCriticalPressure1);
            this.pnlServiceCondition.Controls.Add(this.txtCriticalPressure2);
            this.pnlServiceCondition.Controls.Add(this.txtCriticalPressure3);
            this.pnlServiceCondition.Controls.Add(this.txtCriticalPressure4);
            this.pnlServiceCondition.Controls.Add(this.txtCriticalPressure5);
            this.pnlServiceCondition.Controls.Add(this.txtViscosity1);
            this.pnlServiceCondition.Controls.Add(this.txtViscosity2);
            this.pnlServiceCondition.Controls.Add(this.txtViscosity3);
            this.pnlServiceCondition.Controls.Add(this.txtViscosity4);
            this.pnlServiceCondition.Controls.Add(this.txtViscosity5);
            this.pnlServiceCondition.Controls.Add(this.txtLiquidGF1);
            this.pnlServiceCondition.Controls.Add(this.txtLiquidGF2);
            this.pnlServiceCondition.Controls.Add(this.txtLiquidGF3);
            this.pnlServiceCondition.Controls.Add(this.txtLiquidGF4);
            this.pnlServiceCondition.Controls.Add(this.txtLiquidGF5);
            this.pnlServiceCondition.Controls.Add(this.txtSpecificHeat1);
            this.pnlServiceCondition.Controls.Add(this.txtSpecificHeat2);
            this.pnlServiceCondition.Controls.Add(this.txtSpecificHeat3);
            this.pnlServiceCondition.Controls.Add(this.txtSpecificHeat4);
            this.pnlServiceCondition.Controls.Add(this.txtSpecificHeat5);
            this.pnlServiceCondition.Controls.Add(this.txtTwoPhaseCompFact1);
            this.pnlServiceCondition.Controls.Add(this.txtTwoPhaseCompFact2);
            this.pnlServiceCondition.Controls.Add(this.txtTwoPhaseCompFact3);
            this.pnlServiceCondition.Controls.Add(this.txtTwoPhaseCompFact4);
            this.pnlServiceCondition.Controls.Add(this.txtTwoPhaseCompFact5);
            this.pnlServiceCondition.Controls.Add(this.txtinletpressOriginalvalue1);
            this.pnlServiceCondition.Controls.Add(this.txtinletpressOriginalvalue2);
            this.pnlServiceCondition.Controls.Add(this.txtinletpressOriginalvalue3);
            this.pnlServiceCondition.Controls.Add(this.txtinletpressOriginalvalue4);
            this.pnlServiceCondition.Controls.Add(this.txtinletpressOriginalvalue5);
            this.pnlServiceCondition.Controls.Add(this.txtoutletpreesureoriginalvalue1);
            this.pnlServiceCondition.Controls.Add(this.txtoutletpreesureoriginalvalue2);
            this.pnlServiceCondition.Controls.Add(this.txtoutletpreesureoriginalvalue3);
            this.pnlServiceCondition.Controls.Add(this.txtoutletpreesureoriginalvalue4);
            this.pnlServiceCondition.Controls.Add(this.txtoutletpreesureoriginalvalue5);
            this.pnlServiceCondition.Controls.Add(this.txtPressureDropOriginalValue1);
            this.pnlServiceCondition.Controls.Add(this.txtPressureDropOriginalValue2);
            this.pnlServiceCondition.Controls.Add(this.txtPressureDropOriginalValue3);
            this.pnlServiceCondition.Controls.Add(this.txtPressureDropOriginalValue4);
            this.pnlServiceCondition.Controls.Add(this.txtPressureDropOriginalValue5);
            this.pnlServiceCondition.Controls.Add(this.cboLiqTwoPhasFlowRateUOM);
            this.pnlServiceCondition.Controls.Add(this.cboFlowRateUnit);
            this.pnlServiceCondition.Controls.Add(this.cboInletPressureUnit);
            this.pnlServiceCondition.Controls.Add(this.cboOutletPressUom);
            this.pnlServiceCondition.Controls.Add(this.cboInletTempUOM);
            this.pnlServiceCondition.Controls.Add(this.cboVapourPressUnit);
            this.pnlServiceCondition.Controls.Add(this.cbodensityuom);
            this.pnlServiceCondition.Controls.Add(this.cboViscosityUOM);
            this.pnlServiceCondition.Controls.Add(this.grdSizing);
            this.pnlServiceCondition.Controls.Add(this.lblUnCorrectedCv);
            this.pnlServiceCondition.Controls.Add(this.lblC);
            this.pnlServiceCondition.Controls.Add(this.lblv);
            this.pnlServiceCondition.Controls.Add(this.lblRatedCV);
            this.pnlServiceCondition.Controls.Add(this.lblTravelPercent);
            this.pnlServiceCondition.Controls.Add(this.lblPredSPL);
            this.pnlServiceCondition.Controls.Add(this.lblFlorXt);
            this.pnlServiceCondition.Controls.Add(this.lblF);
            this.pnlServiceCondition.Controls.Add(this.lblFL);
            this.pnlServiceCondition.Controls.Add(this.lblValveVelocity);
            this.pnlServiceCondition.Controls.Add(this.lblBodyVelocity);
            this.pnlServiceCondition.Controls.Add(this.lblMachNumber);
            this.pnlServiceCondition.Controls.Add(this.lblWarning);
            this.pnlServiceCondition.Controls.Add(this.cboCvKv);
            this.pnlServiceCondition.Controls.Add(this.chkCustomFl);
            this.pnlServiceCondition.Controls.Add(this.cboValveOutletUnit);
            this.pnlServiceCondition.Controls.Add(this.lblvisible);
            this.pnlServiceCondition.Controls.Add(this.chkRevisedNoiseCalc);
            this.pnlServiceCondition.Controls.Add(this.lblTwoPhaseNotes);
            this.pnlServiceCondition.Controls.Add(this.lblSevegeMessage);
            this.pnlServiceCondition.Controls.Add(this.lblAstericTip);
            this.pnlServiceCondition.Controls.Add(this.cmdClearServiceCond);
            this.pnlServiceCondition.Controls.Add(this.cmdCopyService1);
            this.pnlServiceCondition.Controls.Add(this.cmdCopyService2);
            this.pnlServiceCondition.Controls.Add(this.cmdCopyService3);
            this.pnlServiceCondition.Controls.Add(this.cmdCopyService4);
            this.pnlServiceCondition.Controls.Add(this.chkNoServiceConditions);
            this.pnlServiceCondition.Controls.Add(this.btnCalculate);
            this.pnlServiceCondition.Controls.Add(this.btnWarning);
            this.pnlServiceCondition.Controls.Add(this.btnSizingDetails);
            this.pnlServiceCondition.Controls.Add(this.button1);
            this.pnlServiceCondition.Controls.Add(this.dataGridView1);
            this.pnlServiceCondition.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlServiceCondition.HeaderText = "Service Conditions";
            this.pnlServiceCondition.Location = new System.Drawing.Point(4, 220);
            this.pnlServiceCondition.Name = "pnlServiceCondition";
            this.pnlServiceCondition.Size = new System.Drawing.Size(556, 550);
            this.pnlServiceCondition.TabIndex = 3;
            // cboCalculationType
            this.cboCalculationType.Location = new System.Drawing.Point(4, 22);
            this.cboCalculationType.Name = "cboCalculationType";
            this.cboCalculationType.Size = new System.Drawing.Size(142, 21);
            this.cboCalculationType.TabIndex = 0;
            this.cboCalculationType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // SC1
            this.SC1.Location = new System.Drawing.Point(150, 22);
            this.SC1.Name = "SC1";
            this.SC1.Size = new System.Drawing.Size(58, 20);
            this.SC1.TabIndex = 1;
            this.SC1.Text = "Max";
            this.SC1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.SC1.ContextMenu = null;
            this.SC1.ContextMenuStrip = this.cntMenu;
            this.SC1.Leave += new System.EventHandler(this.SC1_Leave);
            this.SC1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SC1_MouseDown_1);
            this.SC1.TextChanged += new System.EventHandler(this.SC1_TextChanged);
            // SC2
            this.SC2.Location = new System.Drawing.Point(211, 22);
            this.SC2.Name = "SC2";
            this.SC2.Size = new System.Drawing.Size(58, 20);
            this.SC2.TabIndex = 2;
            this.SC2.Text = "Norm";
            this.SC2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.SC2.ContextMenu = null;
            this.SC2.ContextMenuStrip = this.cntMenu;
            this.SC2.Leave += new System.EventHandler(this.SC2_Leave);
            this.SC2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SC2_MouseDown_1);
            this.SC2.TextChanged += new System.EventHandler(this.SC2_TextChanged);
            // SC3
            this.SC3.Location = new System.Drawing.Point(272, 22);
            this.SC3.Name = "SC3";
            this.SC3.Size = new System.Drawing.Size(58, 20);
            this.SC3.TabIndex = 3;
            this.SC3.Text = "Min";
            this.SC3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.SC3.ContextMenu = null;
            this.SC3.ContextMenuStrip = this.cntMenu;
            this.SC3.Leave += new System.EventHandler(this.SC3_Leave);
            this.SC3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SC3_MouseDown_1);
            this.SC3.TextChanged += new System.EventHandler(this.SC3_TextChanged);
            // SC4
            this.SC4.Location = new System.Drawing.Point(333, 22);
            this.SC4.Name = "SC4";
            this.SC4.Size = new System.Drawing.Size(58, 20);
            this.SC4.TabIndex = 4;
            this.SC4.Text = "Other";
            this.SC4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.SC4.ContextMenu = null;
            this.SC4.ContextMenuStrip = this.cntMenu;
            this.SC4.Leave += new System.EventHandler(this.SC4_Leave);
            this.SC4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SC4_MouseDown_1);
            this.SC4.TextChanged += new System.EventHandler(this.SC4_TextChanged);
            // SC5
            this.SC5.Location = new System.Drawing.Point(394, 22);
            this.SC5.Name = "SC5";
            this.SC5.Size = new System.Drawing.Size(58, 20);
            this.SC5.TabIndex = 5;
            this.SC5.Text = "ShutOff";
            this.SC5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.SC5.ContextMenu = null;
            this.SC5.ContextMenuStrip = this.cntMenu;
            this.SC5.Leave += new System.EventHandler(this.SC5_Leave);
            this.SC5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SC5_MouseDown_1);
            this.SC5.TextChanged += new System.EventHandler(this.SC5_TextChanged);
            // lblLiqTwoPhaseFlowRate
            this.lblLiqTwoPhaseFlowRate.AutoSize = true;
            this.lblLiqTwoPhaseFlowRate.Location = new System.Drawing.Point(4, 47);
            this.lblLiqTwoPhaseFlowRate.Name = "lblLiqTwoPhaseFlowRate";
            this.lblLiqTwoPhaseFlowRate.TabIndex = 6;
            this.lblLiqTwoPhaseFlowRate.Text = "Liquid Flow Rate";
            // lblFlowRate
            this.lblFlowRate.AutoSize = true;
            this.lblFlowRate.Location = new System.Drawing.Point(4, 68);
            this.lblFlowRate.Name = "lblFlowRate";
            this.lblFlowRate.TabIndex = 7;
            this.lblFlowRate.Text = "Flow Rate";
            // lblInletPressure
            this.lblInletPressure.AutoSize = true;
            this.lblInletPressure.Location = new System.Drawing.Point(4, 89);
            this.lblInletPressure.Name = "lblInletPressure";
            this.lblInletPressure.TabIndex = 8;
            this.lblInletPressure.Text = "Inlet Pressure, P";
            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(92, 91);
            this.label1.Name = "label1";
            this.label1.TabIndex = 9;
            this.label1.Text = "1";
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F);
            // lblInletPressUom
            this.lblInletPressUom.Location = new System.Drawing.Point(110, 89);
            this.lblInletPressUom.Name = "lblInletPressUom";
            this.lblInletPressUom.Size = new System.Drawing.Size(38, 17);
            this.lblInletPressUom.TabIndex = 10;
            this.lblInletPressUom.Text = "";
            // rbOutletPressure
            this.rbOutletPressure.Location = new System.Drawing.Point(4, 107);
            this.rbOutletPressure.Name = "rbOutletPressure";
            this.rbOutletPressure.Size = new System.Drawing.Size(112, 20);
            this.rbOutletPressure.TabIndex = 11;
            this.rbOutletPressure.Text = "Outlet Pressure, P";
            this.rbOutletPressure.Checked = true;
            // label4
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(114, 112);
            this.label4.Name = "label4";
            this.label4.TabIndex = 12;
            this.label4.Text = "2";
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F);
            // lblOutletPressUOM
            this.lblOutletPressUOM.Location = new System.Drawing.Point(122, 110);
            this.lblOutletPressUOM.Name = "lblOutletPressUOM";
            this.lblOutletPressUOM.Size = new System.Drawing.Size(28, 17);
            this.lblOutletPressUOM.TabIndex = 13;
            this.lblOutletPressUOM.Text = "";
            // rbPressureDrop
            this.rbPressureDrop.Location = new System.Drawing.Point(4, 128);
            this.rbPressureDrop.Name = "rbPressureDrop";
            this.rbPressureDrop.Size = new System.Drawing.Size(118, 20);
            this.rbPressureDrop.TabIndex = 14;
            this.rbPressureDrop.Text = "Pressure Drop, dP";
            // lblDiffPressureUOM
            this.lblDiffPressureUOM.Location = new System.Drawing.Point(122, 131);
            this.lblDiffPressureUOM.Name = "lblDiffPressureUOM";
            this.lblDiffPressureUOM.Size = new System.Drawing.Size(28, 17);
            this.lblDiffPressureUOM.TabIndex = 15;
            this.lblDiffPressureUOM.Text = "";
            this.lblDiffPressureUOM.TextChanged += new System.EventHandler(this.lblDiffPressureUOM_TextChanged);
            // lblInletTemperature
            this.lblInletTemperature.AutoSize = true;
            this.lblInletTemperature.Location = new System.Drawing.Point(4, 152);
            this.lblInletTemperature.Name = "lblInletTemperature";
            this.lblInletTemperature.TabIndex = 16;
            this.lblInletTemperature.Text = "Inlet Temp., T";
            // lbl1
            this.lbl1.AutoSize = true;
            this.lbl1.Location = new System.Drawing.Point(76, 154);
            this.lbl1.Name = "lbl1";
            this.lbl1.TabIndex = 17;
            this.lbl1.Text = "1";
            this.lbl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F);
            // lblInletTempUom
            this.lblInletTempUom.Location = new System.Drawing.Point(110, 152);
            this.lblInletTempUom.Name = "lblInletTempUom";
            this.lblInletTempUom.Size = new System.Drawing.Size(38, 17);
            this.lblInletTempUom.TabIndex = 18;
            this.lblInletTempUom.Text = "";
            // lblVapourPressure
            this.lblVapourPressure.AutoSize = true;
            this.lblVapourPressure.Location = new System.Drawing.Point(4, 173);
            this.lblVapourPressure.Name = "lblVapourPressure";
            this.lblVapourPressure.TabIndex = 19;
            this.lblVapourPressure.Text = "Vapour Pressure, P";
            // label11
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(102, 175);
            this.label11.Name = "label11";
            this.label11.TabIndex = 20;
            this.label11.Text = "v";
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F);
            // lblvapourPressureunit
            this.lblvapourPressureunit.Location = new System.Drawing.Point(112, 173);
            this.lblvapourPressureunit.Name = "lblvapourPressureunit";
            this.lblvapourPressureunit.Size = new System.Drawing.Size(36, 17);
            this.lblvapourPressureunit.TabIndex = 21;
            this.lblvapourPressureunit.Text = "";
            // cboGasProperty
            this.cboGasProperty.Items.AddRange(new object[] { "Molecular Weight", "Specific Gravity", "Density" });
            this.cboGasProperty.Location = new System.Drawing.Point(4, 191);
            this.cboGasProperty.Name = "cboGasProperty";
            this.cboGasProperty.Size = new System.Drawing.Size(118, 21);
            this.cboGasProperty.TabIndex = 22;
            this.cboGasProperty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboGasProperty.Visible = false;
            this.cboGasProperty.SelectedIndexChanged += new System.EventHandler(this.cboGasProperty_SelectedIndexChanged);
            // lblCriticalPressOrZ
            this.lblCriticalPressOrZ.AutoSize = true;
            this.lblCriticalPressOrZ.Location = new System.Drawing.Point(4, 194);
            this.lblCriticalPressOrZ.Name = "lblCriticalPressOrZ";
            this.lblCriticalPressOrZ.TabIndex = 23;
            this.lblCriticalPressOrZ.Text = "Critical Pressure, P";
            // labelC
            this.labelC.AutoSize = true;
            this.labelC.Location = new System.Drawing.Point(104, 196);
            this.labelC.Name = "labelC";
            this.labelC.TabIndex = 24;
            this.labelC.Text = "c";
            this.labelC.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F);
            // lblCriticalPressureUnit
            this.lblCriticalPressureUnit.Location = new System.Drawing.Point(112, 194);
            this.lblCriticalPressureUnit.Name = "lblCriticalPressureUnit";
            this.lblCriticalPressureUnit.Size = new System.Drawing.Size(36, 17);
            this.lblCriticalPressureUnit.TabIndex = 25;
            this.lblCriticalPressureUnit.Text = "";
            // lblViscosity
            this.lblViscosity.AutoSize = true;
            this.lblViscosity.Location = new System.Drawing.Point(4, 215);
            this.lblViscosity.Name = "lblViscosity";
            this.lblViscosity.TabIndex = 26;
            this.lblViscosity.Text = "Viscosity";
            // cboTwoPhaseGasSpecGravity
            this.cboTwoPhaseGasSpecGravity.Items.AddRange(new object[] { "Molecular Weight", "Specific Gravity" });
            this.cboTwoPhaseGasSpecGravity.Location = new System.Drawing.Point(4, 233);
            this.cboTwoPhaseGasSpecGravity.Name = "cboTwoPhaseGasSpecGravity";
            this.cboTwoPhaseGasSpecGravity.Size = new System.Drawing.Size(118, 21);
            this.cboTwoPhaseGasSpecGravity.TabIndex = 27;
            this.cboTwoPhaseGasSpecGravity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTwoPhaseGasSpecGravity.Visible = false;
            this.cboTwoPhaseGasSpecGravity.SelectedIndexChanged += new System.EventHandler(this.cboTwoPhaseGasSpecGravity_SelectedIndexChanged);
            // lblSpecficGravity
            this.lblSpecficGravity.AutoSize = true;
            this.lblSpecficGravity.Location = new System.Drawing.Point(4, 236);
            this.lblSpecficGravity.Name = "lblSpecficGravity";
            this.lblSpecficGravity.TabIndex = 28;
            this.lblSpecficGravity.Text = "Specific Gravity";
            // lblSpecHeatRatio
            this.lblSpecHeatRatio.AutoSize = true;
            this.lblSpecHeatRatio.Location = new System.Drawing.Point(4, 257);
            this.lblSpecHeatRatio.Name = "lblSpecHeatRatio";
            this.lblSpecHeatRatio.TabIndex = 29;
            this.lblSpecHeatRatio.Text = "Specific Heat Ratio";
            // lblTwoPhaseComFactor
            this.lblTwoPhaseComFactor.AutoSize = true;
            this.lblTwoPhaseComFactor.Location = new System.Drawing.Point(4, 278);
            this.lblTwoPhaseComFactor.Name = "lblTwoPhaseComFactor";
            this.lblTwoPhaseComFactor.TabIndex = 30;
            this.lblTwoPhaseComFactor.Text = "Compressibility, Z";
            // txtTotalFlowrate1
            this.txtTotalFlowrate1.Location = new System.Drawing.Point(150, 44);
            this.txtTotalFlowrate1.Name = "txtTotalFlowrate1";
            this.txtTotalFlowrate1.Size = new System.Drawing.Size(58, 20);
            this.txtTotalFlowrate1.TabIndex = 31;
            this.txtTotalFlowrate1.Leave += new System.EventHandler(this.textboxCheckdecimalonLeave);
            this.txtTotalFlowrate1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTotalFlowrate1_KeyPress);
            this.txtTotalFlowrate1.TextChanged += new System.EventHandler(this.txtTotalFlowrate1_TextChanged);
            // txtTotalFlowrate2
            this.txtTotalFlowrate2.Location = new System.Drawing.Point(211, 44);
            this.txtTotalFlowrate2.Name = "txtTotalFlowrate2";
            this.txtTotalFlowrate2.Size = new System.Drawing.Size(58, 20);
            this.txtTotalFlowrate2.TabIndex = 32;
            this.txtTotalFlowrate2.Leave += new System.EventHandler(this.textboxCheckdecimalonLeave);
            this.txtTotalFlowrate2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTotalFlowrate2_KeyPress);
            this.txtTotalFlowrate2.TextChanged += new System.EventHandler(this.txtTotalFlowrate2_TextChanged);
            // txtTotalFlowrate3
            this.txtTotalFlowrate3.Location = new System.Drawing.Point(272, 44);
            this.txtTotalFlowrate3.Name = "txtTotalFlowrate3";
            this.txtTotalFlowrate3.Size = new System.Drawing.Size(58, 20);
            this.txtTotalFlowrate3.TabIndex = 33;
            this.txtTotalFlowrate3.Leave += new System.EventHandler(this.textboxCheckdecimalonLeave);
            this.txtTotalFlowrate3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTotalFlowrate3_KeyPress);
            this.txtTotalFlowrate3.TextChanged += new System.EventHandler(this.txtTotalFlowrate3_TextChanged);
            // txtTotalFlowrate4
            this.txtTotalFlowrate4.Location = new System.Drawing.Point(333, 44);
            this.txtTotalFlowrate4.Name = "txtTotalFlowrate4";
            this.txtTotalFlowrate4.Size = new System.Drawing.Size(58, 20);
            this.txtTotalFlowrate4.TabIndex = 34;
            this.txtTotalFlowrate4.Leave += new System.EventHandler(this.textboxCheckdecimalonLeave);
            this.txtTotalFlowrate4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTotalFlowrate4_KeyPress);
            this.txtTotalFlowrate4.TextChanged += new System.EventHandler(this.txtTotalFlowrate4_TextChanged);
            // txtTotalFlowrate5
            this.txtTotalFlowrate5.Location = new System.Drawing.Point(394, 44);
            this.txtTotalFlowrate5.Name = "txtTotalFlowrate5";
            this.txtTotalFlowrate5.Size = new System.Drawing.Size(58, 20);
            this.txtTotalFlowrate5.TabIndex = 35;
            this.txtTotalFlowrate5.Leave += new System.EventHandler(this.textboxCheckdecimalonLeave);
            this.txtTotalFlowrate5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTotalFlowrate5_KeyPress);
            this.txtTotalFlowrate5.TextChanged += new System.EventHandler(this.txtTotalFlowrate5_TextChanged);
            // txtFlowrate1
            this.txtFlowrate1.Location = new System.Drawing.Point(150, 65);
            this.txtFlowrate1.Name = "txtFlowrate1";
            this.txtFlowrate1.Size = new System.Drawing.Size(58, 20);
            this.txtFlowrate1.TabIndex = 36;
            this.txtFlowrate1.Leave += new System.EventHandler(this.textboxCheckdecimalonLeave);
            this.txtFlowrate1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFlowrate1_KeyPress);
            this.txtFlowrate1.TextChanged += new System.EventHandler(this.txtFlowrate1_TextChanged);
            // txtFlowrate2
            this.txtFlowrate2.Location = new System.Drawing.Point(211, 65);
            this.txtFlowrate2.Name = "txtFlowrate2";
            this.txtFlowrate2.Size = new System.Drawing.Size(58, 20);
            this.txtFlowrate2.TabIndex = 37;
            this.txtFlowrate2.Leave += new System.EventHandler(this.textboxCheckdecimalonLeave);
            this.txtFlowrate2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFlowrate2_KeyPress);
            this.txtFlowrate2.TextChanged += new System.EventHandler(this.txtFlowrate2_TextChanged);
            // txtFlowrate3
            this.txtFlowrate3.Location = new System.Drawing.Point(272, 65);
            this.txtFlowrate3.Name = "txtFlowrate3";
            this.txtFlowrate3.Size = new System.Drawing.Size(58, 20);
            this.txtFlowrate3.TabIndex = 38;
            this.txtFlowrate3.Leave += new System.EventHandler(this.textboxCheckdecimalonLeave);
            this.txtFlowrate3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFlowrate3_KeyPress);
            this.txtFlowrate3.TextChanged += new System.EventHandler(this.txtFlowrate3_TextChanged);
            // txtFlowrate4
            this.txtFlowrate4.Location = new System.Drawing.Point(333, 65);
            this.txtFlowrate4.Name = "txtFlowrate4";
            this.txtFlowrate4.Size = new System.Drawing.Size(58, 20);
            this.txtFlowrate4.TabIndex = 39;
            this.txtFlowrate4.Leave += new System.EventHandler(this.textboxCheckdecimalonLeave);
            this.txtFlowrate4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFlowrate4_KeyPress);
            this.txtFlowrate4.TextChanged += new System.EventHandler(this.txtFlowrate4_TextChanged);
            // txtFlowrate5
            this.txtFlowrate5.Location = new System.Drawing.Point(394, 65);
            this.txtFlowrate5.Name = "txtFlowrate5";
            this.txtFlowrate5.Size = new System.Drawing.Size(58, 20);
            this.txtFlowrate5.TabIndex = 40;
            this.txtFlowrate5.Leave += new System.EventHandler(this.textboxCheckdecimalonLeave);
            this.txtFlowrate5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFlowrate5_KeyPress);
            this.txtFlowrate5.TextChanged += new System.EventHandler(this.txtFlowrate5_TextChanged);
            // txtInletPressure1
            this.txtInletPressure1.Location = new System.Drawing.Point(150, 86);
            this.txtInletPressure1.Name = "txtInletPressure1";
            this.txtInletPressure1.Size = new System.Drawing.Size(58, 20);
            this.txtInletPressure1.TabIndex = 41;
            this.txtInletPressure1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtInletPressure1_KeyPress);
            this.txtInletPressure1.Leave += new System.EventHandler(this.txtInletPressure1_Leave);
            this.txtInletPressure1.TextChanged += new System.EventHandler(this.txtInletPressure1_TextChanged);
            // txtInletPressure2
            this.txtInletPressure2.Location = new System.Drawing.Point(211, 86);
            this.txtInletPressure2.Name = "txtInletPressure2";
            this.txtInletPressure2.Size = new System.Drawing.Size(58, 20);
            this.txtInletPressure2.TabIndex = 42;
            this.txtInletPressure2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtInletPressure2_KeyPress);
            this.txtInletPressure2.Leave += new System.EventHandler(this.txtInletPressure2_Leave);
            this.txtInletPressure2.TextChanged += new System.EventHandler(this.txtInletPressure2_TextChanged);
            // txtInletPressure3
            this.txtInletPressure3.Location = new System.Drawing.Point(272, 86);
            this.txtInletPressure3.Name = "txtInletPressure3";
            this.txtInletPressure3.Size = new System.Drawing.Size(58, 20);
            this.txtInletPressure3.TabIndex = 43;
            this.txtInletPressure3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtInletPressure3_KeyPress);
            this.txtInletPressure3.Leave += new System.EventHandler(this.txtInletPressure3_Leave);
            this.txtInletPressure3.TextChanged += new System.EventHandler(this.txtInletPressure3_TextChanged);
            // txtInletPressure4
            this.txtInletPressure4.Location = new System.Drawing.Point(333, 86);
            this.txtInletPressure4.Name = "txtInletPressure4";
            this.txtInletPressure4.Size = new System.Drawing.Size(58, 20);
            this.txtInletPressure4.TabIndex = 44;
            this.txtInletPressure4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtInletPressure4_KeyPress);
            this.txtInletPressure4.Leave += new System.EventHandler(this.txtInletPressure4_Leave);
            this.txtInletPressure4.TextChanged += new System.EventHandler(this.txtInletPressure4_TextChanged);
            // txtInletPressure5
            this.txtInletPressure5.Location = new System.Drawing.Point(394, 86);
            this.txtInletPressure5.Name = "txtInletPressure5";
            this.txtInletPressure5.Size = new System.Drawing.Size(58, 20);
            this.txtInletPressure5.TabIndex = 45;
            this.txtInletPressure5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtInletPressure5_KeyPress);
            this.txtInletPressure5.Leave += new System.EventHandler(this.txtInletPressure5_Leave);
            this.txtInletPressure5.TextChanged += new System.EventHandler(this.txtInletPressure5_TextChanged);
            // txtOutletPressure1
            this.txtOutletPressure1.Location = new System.Drawing.Point(150, 107);
            this.txtOutletPressure1.Name = "txtOutletPressure1";
            this.txtOutletPressure1.Size = new System.Drawing.Size(58, 20);
            this.txtOutletPressure1.TabIndex = 46;
            this.txtOutletPressure1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOutletPressure1_KeyPress);
            this.txtOutletPressure1.Leave += new System.EventHandler(this.txtOutletPressure1_Leave);
            this.txtOutletPressure1.TextChanged += new System.EventHandler(this.txtOutletPressure1_TextChanged);
            // txtOutletPressure2
            this.txtOutletPressure2.Location = new System.Drawing.Point(211, 107);
            this.txtOutletPressure2.Name = "txtOutletPressure2";
            this.txtOutletPressure2.Size = new System.Drawing.Size(58, 20);
            this.txtOutletPressure2.TabIndex = 47;
            this.txtOutletPressure2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOutletPressure2_KeyPress);
            this.txtOutletPressure2.Leave += new System.EventHandler(this.txtOutletPressure2_Leave);
            this.txtOutletPressure2.TextChanged += new System.EventHandler(this.txtOutletPressure2_TextChanged);
            // txtOutletPressure3
            this.txtOutletPressure3.Location = new System.Drawing.Point(272, 107);
            this.txtOutletPressure3.Name = "txtOutletPressure3";
            this.txtOutletPressure3.Size = new System.Drawing.Size(58, 20);
            this.txtOutletPressure3.TabIndex = 48;
            this.txtOutletPressure3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOutletPressure3_KeyPress);
            this.txtOutletPressure3.Leave += new System.EventHandler(this.txtOutletPressure3_Leave);
            this.txtOutletPressure3.TextChanged += new System.EventHandler(this.txtOutletPressure3_TextChanged);
            // txtOutletPressure4
            this.txtOutletPressure4.Location = new System.Drawing.Point(333, 107);
            this.txtOutletPressure4.Name = "txtOutletPressure4";
            this.txtOutletPressure4.Size = new System.Drawing.Size(58, 20);
            this.txtOutletPressure4.TabIndex = 49;
            this.txtOutletPressure4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOutletPressure4_KeyPress);
            this.txtOutletPressure4.Leave += new System.EventHandler(this.txtOutletPressure4_Leave);
            this.txtOutletPressure4.TextChanged += new System.EventHandler(this.txtOutletPressure4_TextChanged);
            // txtOutletPressure5
            this.txtOutletPressure5.Location = new System.Drawing.Point(394, 107);
            this.txtOutletPressure5.Name = "txtOutletPressure5";
            this.txtOutletPressure5.Size = new System.Drawing.Size(58, 20);
            this.txtOutletPressure5.TabIndex = 50;
            this.txtOutletPressure5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOutletPressure5_KeyPress);
            this.txtOutletPressure5.Leave += new System.EventHandler(this.txtOutletPressure5_Leave);
            this.txtOutletPressure5.TextChanged += new System.EventHandler(this.txtOutletPressure5_TextChanged);
            // txtPressureDrop1
            this.txtPressureDrop1.Location = new System.Drawing.Point(150, 128);
            this.txtPressureDrop1.Name = "txtPressureDrop1";
            this.txtPressureDrop1.Size = new System.Drawing.Size(58, 20);
            this.txtPressureDrop1.TabIndex = 51;
            this.txtPressureDrop1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPressureDrop1_KeyPress);
            this.txtPressureDrop1.Leave += new System.EventHandler(this.txtPressureDrop1_Leave);
            this.txtPressureDrop1.TextChanged += new System.EventHandler(this.txtPressureDrop1_TextChanged);
            // txtPressureDrop2
            this.txtPressureDrop2.Location = new System.Drawing.Point(211, 128);
            this.txtPressureDrop2.Name = "txtPressureDrop2";
            this.txtPressureDrop2.Size = new System.Drawing.Size(58, 20);
            this.txtPressureDrop2.TabIndex = 52;
            this.txtPressureDrop2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPressureDrop2_KeyPress);
            this.txtPressureDrop2.Leave += new System.EventHandler(this.txtPressureDrop2_Leave);
            this.txtPressureDrop2.TextChanged += new System.EventHandler(this.txtPressureDrop2_TextChanged);
            // txtPressureDrop3
            this.txtPressureDrop3.Location = new System.Drawing.Point(272, 128);
            this.txtPressureDrop3.Name = "txtPressureDrop3";
            this.txtPressureDrop3.Size = new System.Drawing.Size(58, 20);
            this.txtPressureDrop3.TabIndex = 53;
            this.txtPressureDrop3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPressureDrop3_KeyPress);
            this.txtPressureDrop3.Leave += new System.EventHandler(this.txtPressureDrop3_Leave);
            this.txtPressureDrop3.TextChanged += new System.EventHandler(this.txtPressureDrop3_TextChanged);
            // txtPressureDrop4
            this.txtPressureDrop4.Location = new System.Drawing.Point(333, 128);
            this.txtPressureDrop4.Name = "txtPressureDrop4";
            this.txtPressureDrop4.Size = new System.Drawing.Size(58, 20);
            this.txtPressureDrop4.TabIndex = 54;
            this.txtPressureDrop4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPressureDrop4_KeyPress);
            this.txtPressureDrop4.Leave += new System.EventHandler(this.txtPressureDrop4_Leave);
            this.txtPressureDrop4.TextChanged += new System.EventHandler(this.txtPressureDrop4_TextChanged);
            // txtPressureDrop5
            this.txtPressureDrop5.Location = new System.Drawing.Point(394, 128);
            this.txtPressureDrop5.Name = "txtPressureDrop5";
            this.txtPressureDrop5.Size = new System.Drawing.Size(58, 20);
            this.txtPressureDrop5.TabIndex = 55;
            this.txtPressureDrop5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPressureDrop5_KeyPress);
            this.txtPressureDrop5.Leave += new System.EventHandler(this.txtPressureDrop5_Leave);
            this.txtPressureDrop5.TextChanged += new System.EventHandler(this.txtPressureDrop5_TextChanged);
            // txtTemperature1
            this.txtTemperature1.Location = new System.Drawing.Point(150, 149);
            this.txtTemperature1.Name = "txtTemperature1";
            this.txtTemperature1.Size = new System.Drawing.Size(58, 20);
            this.txtTemperature1.TabIndex = 56;
            this.txtTemperature1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTemperature1_KeyPress);
            this.txtTemperature1.TextChanged += new System.EventHandler(this.txtTemperature1_TextChanged);
            // txtTemperature2
            this.txtTemperature2.Location = new System.Drawing.Point(211, 149);
            this.txtTemperature2.Name = "txtTemperature2";
            this.txtTemperature2.Size = new System.Drawing.Size(58, 20);
            this.txtTemperature2.TabIndex = 57;
            this.txtTemperature2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTemperature2_KeyPress);
            this.txtTemperature2.TextChanged += new System.EventHandler(this.txtTemperature2_TextChanged);
            // txtTemperature3
            this.txtTemperature3.Location = new System.Drawing.Point(272, 149);
            this.txtTemperature3.Name = "txtTemperature3";
            this.txtTemperature3.Size = new System.Drawing.Size(58, 20);
            this.txtTemperature3.TabIndex = 58;
            this.txtTemperature3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTemperature3_KeyPress);
            this.txtTemperature3.TextChanged += new System.EventHandler(this.txtTemperature3_TextChanged);
            // txtTemperature4
            this.txtTemperature4.Location = new System.Drawing.Point(333, 149);
            this.txtTemperature4.Name = "txtTemperature4";
            this.txtTemperature4.Size = new System.Drawing.Size(58, 20);
            this.txtTemperature4.TabIndex = 59;
            this.txtTemperature4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTemperature4_KeyPress);
            this.txtTemperature4.TextChanged += new System.EventHandler(this.txtTemperature4_TextChanged);
            // txtTemperature5
            this.txtTemperature5.Location = new System.Drawing.Point(394, 149);
            this.txtTemperature5.Name = "txtTemperature5";
            this.txtTemperature5.Size = new System.Drawing.Size(58, 20);
            this.txtTemperature5.TabIndex = 60;
            this.txtTemperature5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTemperature5_KeyPress);
            this.txtTemperature5.TextChanged += new System.EventHandler(this.txtTemperature5_TextChanged);
            // txtVapourPressure1
            this.txtVapourPressure1.Location = new System.Drawing.Point(150, 170);
            this.txtVapourPressure1.Name = "txtVapourPressure1";
            this.txtVapourPressure1.Size = new System.Drawing.Size(58, 20);
            this.txtVapourPressure1.TabIndex = 61;
            this.txtVapourPressure1.Leave += new System.EventHandler(this.textboxCheckdecimalonLeave);
            this.txtVapourPressure1.MouseLeave += new System.EventHandler(this.txtBoxMouseLeave);
            this.txtVapourPressure1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtVapourPressure1_KeyPress);
            this.txtVapourPressure1.TextChanged += new System.EventHandler(this.txtVapourPressure1_TextChanged);
            this.txtVapourPressure1.MouseHover += new System.EventHandler(this.txtVapourPressureMouseHover);
            // txtVapourPressure2
            this.txtVapourPressure2.Location = new System.Drawing.Point(211, 170);
            this.txtVapourPressure2.Name = "txtVapourPressure2";
            this.txtVapourPressure2.Size = new System.Drawing.Size(58, 20);
            this.txtVapourPressure2.TabIndex = 62;
            this.txtVapourPressure2.Leave += new System.EventHandler(this.textboxCheckdecimalonLeave);
            this.txtVapourPressure2.MouseLeave += new System.EventHandler(this.txtBoxMouseLeave);
            this.txtVapourPressure2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtVapourPressure2_KeyPress);
            this.txtVapourPressure2.TextChanged += new System.EventHandler(this.txtVapourPressure2_TextChanged);
            this.txtVapourPressure2.MouseHover += new System.EventHandler(this.txtVapourPressureMouseHover);
            // txtVapourPressure3
            this.txtVapourPressure3.Location = new System.Drawing.Point(272, 170);
            this.txtVapourPressure3.Name = "txtVapourPressure3";
            this.txtVapourPressure3.Size = new System.Drawing.Size(58, 20);
            this.txtVapourPressure3.TabIndex = 63;
            this.txtVapourPressure3.Leave += new System.EventHandler(this.textboxCheckdecimalonLeave);
            this.txtVapourPressure3.MouseLeave += new System.EventHandler(this.txtBoxMouseLeave);
            this.txtVapourPressure3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtVapourPressure3_KeyPress);
            this.txtVapourPressure3.TextChanged += new System.EventHandler(this.txtVapourPressure3_TextChanged);
            this.txtVapourPressure3.MouseHover += new System.EventHandler(this.txtVapourPressureMouseHover);
            // txtVapourPressure4
            this.txtVapourPressure4.Location = new System.Drawing.Point(333, 170);
            this.txtVapourPressure4.Name = "txtVapourPressure4";
            this.txtVapourPressure4.Size = new System.Drawing.Size(58, 20);
            this.txtVapourPressure4.TabIndex = 64;
            this.txtVapourPressure4.Leave += new System.EventHandler(this.textboxCheckdecimalonLeave);
            this.txtVapourPressure4.MouseLeave += new System.EventHandler(this.txtBoxMouseLeave);
            this.txtVapourPressure4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtVapourPressure4_KeyPress);
            this.txtVapourPressure4.TextChanged += new System.EventHandler(this.txtVapourPressure4_TextChanged);
            this.txtVapourPressure4.MouseHover += new System.EventHandler(this.txtVapourPressureMouseHover);
            // txtVapourPressure5
            this.txtVapourPressure5.Location = new System.Drawing.Point(394, 170);
            this.txtVapourPressure5.Name = "txtVapourPressure5";
            this.txtVapourPressure5.Size = new System.Drawing.Size(58, 20);
            this.txtVapourPressure5.TabIndex = 65;
            this.txtVapourPressure5.Leave += new System.EventHandler(this.textboxCheckdecimalonLeave);
            this.txtVapourPressure5.MouseLeave += new System.EventHandler(this.txtBoxMouseLeave);
            this.txtVapourPressure5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtVapourPressure5_KeyPress);
            this.txtVapourPressure5.TextChanged += new System.EventHandler(this.txtVapourPressure5_TextChanged);
            this.txtVapourPressure5.MouseHover += new System.EventHandler(this.txtVapourPressureMouseHover);
            // txtCriticalPressure1
            this.txtCriticalPressure1.Location = new System.Drawing.Point(150, 191);
            this.txtCriticalPressure1.Name = "txtCriticalPressure1";
            this.txtCriticalPressure1.Size = new System.Drawing.Size(58, 20);
            this.txtCriticalPressure1.TabIndex = 66;
            this.txtCriticalPressure1.Leave += new System.EventHandler(this.textboxCheckdecimalonLeave);
            this.txtCriticalPressure1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCriticalPressure1_KeyPress);
            this.txtCriticalPressure1.TextChanged += new System.EventHandler(this.txtCriticalPressure1_TextChanged);
            // txtCriticalPressure2
            this.txtCriticalPressure2.Location = new System.Drawing.Point(211, 191);
            this.txtCriticalPressure2.Name = "txtCriticalPressure2";
            this.txtCriticalPressure2.Size = new System.Drawing.Size(58, 20);
            this.txtCriticalPressure2.TabIndex = 67;
            this.txtCriticalPressure2.Leave += new System.EventHandler(this.textboxCheckdecimalonLeave);
            this.txtCriticalPressure2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCriticalPressure2_KeyPress);
            this.txtCriticalPressure2.TextChanged += new System.EventHandler(this.txtCriticalPressure2_TextChanged);
            // txtCriticalPressure3
            this.txtCriticalPressure3.Location = new System.Drawing.Point(272, 191);
            this.txtCriticalPressure3.Name = "txtCriticalPressure3";
            this.txtCriticalPressure3.Size = new System.Drawing.Size(58, 20);
            this.txtCriticalPressure3.TabIndex = 68;
            this.txtCriticalPressure3.Leave += new System.EventHandler(this.textboxCheckdecimalonLeave);
            this.txtCriticalPressure3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCriticalPressure3_KeyPress);
            this.txtCriticalPressure3.TextChanged += new System.EventHandler(this.txtCriticalPressure3_TextChanged);
            // txtCriticalPressure4
            this.txtCriticalPressure4.Location = new System.Drawing.Point(333, 191);
            this.txtCriticalPressure4.Name = "txtCriticalPressure4";
            this.txtCriticalPressure4.Size = new System.Drawing.Size(58, 20);
            this.txtCriticalPressure4.TabIndex = 69;
            this.txtCriticalPressure4.Leave += new System.EventHandler(this.textboxCheckdecimalonLeave);
            this.txtCriticalPressure4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCriticalPressure4_KeyPress);
            this.txtCriticalPressure4.TextChanged += new System.EventHandler(this.txtCriticalPressure4_TextChanged);
            // txtCriticalPressure5
            this.txtCriticalPressure5.Location = new System.Drawing.Point(394, 191);
            this.txtCriticalPressure5.Name = "txtCriticalPressure5";
            this.txtCriticalPressure5.Size = new System.Drawing.Size(58, 20);
            this.txtCriticalPressure5.TabIndex = 70;
            this.txtCriticalPressure5.Leave += new System.EventHandler(this.textboxCheckdecimalonLeave);
            this.txtCriticalPressure5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCriticalPressure5_KeyPress);
            this.txtCriticalPressure5.TextChanged += new System.EventHandler(this.txtCriticalPressure5_TextChanged);
            // txtViscosity1
            this.txtViscosity1.Location = new System.Drawing.Point(150, 212);
            this.txtViscosity1.Name = "txtViscosity1";
            this.txtViscosity1.Size = new System.Drawing.Size(58, 20);
            this.txtViscosity1.TabIndex = 71;
            this.txtViscosity1.Leave += new System.EventHandler(this.textboxCheckdecimalonLeave);
            this.txtViscosity1.MouseLeave += new System.EventHandler(this.txtBoxMouseLeave);
            this.txtViscosity1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtViscosity1_KeyPress);
            this.txtViscosity1.TextChanged += new System.EventHandler(this.txtViscosity1_TextChanged);
            this.txtViscosity1.MouseHover += new System.EventHandler(this.txtViscosityMouseHover);
            // txtViscosity2
            this.txtViscosity2.Location = new System.Drawing.Point(211, 212);
            this.txtViscosity2.Name = "txtViscosity2";
            this.txtViscosity2.Size = new System.Drawing.Size(58, 20);
            this.txtViscosity2.TabIndex = 72;
            this.txtViscosity2.Leave += new System.EventHandler(this.textboxCheckdecimalonLeave);
            this.txtViscosity2.MouseLeave += new System.EventHandler(this.txtBoxMouseLeave);
            this.txtViscosity2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtViscosity2_KeyPress);
            this.txtViscosity2.TextChanged += new System.EventHandler(this.txtViscosity2_TextChanged);
            this.txtViscosity2.MouseHover += new System.EventHandler(this.txtViscosityMouseHover);
            // txtViscosity3
            this.txtViscosity3.Location = new System.Drawing.Point(272, 212);
            this.txtViscosity3.Name = "txtViscosity3";
            this.txtViscosity3.Size = new System.Drawing.Size(58, 20);
            this.txtViscosity3.TabIndex = 73;
            this.txtViscosity3.Leave += new System.EventHandler(this.textboxCheckdecimalonLeave);
            this.txtViscosity3.MouseLeave += new System.EventHandler(this.txtBoxMouseLeave);
            this.txtViscosity3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtViscosity3_KeyPress);
            this.txtViscosity3.TextChanged += new System.EventHandler(this.txtViscosity3_TextChanged);
            this.txtViscosity3.MouseHover += new System.EventHandler(this.txtViscosityMouseHover);
            // txtViscosity4
            this.txtViscosity4.Location = new System.Drawing.Point(333, 212);
            this.txtViscosity4.Name = "txtViscosity4";
            this.txtViscosity4.Size = new System.Drawing.Size(58, 20);
            this.txtViscosity4.TabIndex = 74;
            this.txtViscosity4.Leave += new System.EventHandler(this.textboxCheckdecimalonLeave);
            this.txtViscosity4.MouseLeave += new System.EventHandler(this.txtBoxMouseLeave);
            this.txtViscosity4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtViscosity4_KeyPress);
            this.txtViscosity4.TextChanged += new System.EventHandler(this.txtViscosity4_TextChanged);
            this.txtViscosity4.MouseHover += new System.EventHandler(this.txtViscosityMouseHover);
            // txtViscosity5
            this.txtViscosity5.Location = new System.Drawing.Point(394, 212);
            this.txtViscosity5.Name = "txtViscosity5";
            this.txtViscosity5.Size = new System.Drawing.Size(58, 20);
            this.txtViscosity5.TabIndex = 75;
            this.txtViscosity5.Leave += new System.EventHandler(this.textboxCheckdecimalonLeave);
            this.txtViscosity5.MouseLeave += new System.EventHandler(this.txtBoxMouseLeave);
            this.txtViscosity5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtViscosity5_KeyPress);
            this.txtViscosity5.TextChanged += new System.EventHandler(this.txtViscosity5_TextChanged);
            this.txtViscosity5.MouseHover += new System.EventHandler(this.txtViscosityMouseHover);
            // txtLiquidGF1
            this.txtLiquidGF1.Location = new System.Drawing.Point(150, 233);
            this.txtLiquidGF1.Name = "txtLiquidGF1";
            this.txtLiquidGF1.Size = new System.Drawing.Size(58, 20);
            this.txtLiquidGF1.TabIndex = 76;
            this.txtLiquidGF1.Leave += new System.EventHandler(this.textboxCheckdecimalonLeave);
            this.txtLiquidGF1.MouseLeave += new System.EventHandler(this.txtBoxMouseLeave);
            this.txtLiquidGF1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLiquidGF1_KeyPress);
            this.txtLiquidGF1.TextChanged += new System.EventHandler(this.txtLiquidGF1_TextChanged);
            this.txtLiquidGF1.MouseHover += new System.EventHandler(this.txtLiquidGFMouseHover);
            // txtLiquidGF2
            this.txtLiquidGF2.Location = new System.Drawing.Point(211, 233);
            this.txtLiquidGF2.Name = "txtLiquidGF2";
            this.txtLiquidGF2.Size = new System.Drawing.Size(58, 20);
            this.txtLiquidGF2.TabIndex = 77;
            this.txtLiquidGF2.Leave += new System.EventHandler(this.textboxCheckdecimalonLeave);
            this.txtLiquidGF2.MouseLeave += new System.EventHandler(this.txtBoxMouseLeave);
            this.txtLiquidGF2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLiquidGF2_KeyPress);
            this.txtLiquidGF2.TextChanged += new System.EventHandler(this.txtLiquidGF2_TextChanged);
            this.txtLiquidGF2.MouseHover += new System.EventHandler(this.txtLiquidGFMouseHover);
            // txtLiquidGF3
            this.txtLiquidGF3.Location = new System.Drawing.Point(272, 233);
            this.txtLiquidGF3.Name = "txtLiquidGF3";
            this.txtLiquidGF3.Size = new System.Drawing.Size(58, 20);
            this.txtLiquidGF3.TabIndex = 78;
            this.txtLiquidGF3.Leave += new System.EventHandler(this.textboxCheckdecimalonLeave);
            this.txtLiquidGF3.MouseLeave += new System.EventHandler(this.txtBoxMouseLeave);
            this.txtLiquidGF3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLiquidGF3_KeyPress);
            this.txtLiquidGF3.TextChanged += new System.EventHandler(this.txtLiquidGF3_TextChanged);
            this.txtLiquidGF3.MouseHover += new System.EventHandler(this.txtLiquidGFMouseHover);
            // txtLiquidGF4
            this.txtLiquidGF4.Location = new System.Drawing.Point(333, 233);
            this.txtLiquidGF4.Name = "txtLiquidGF4";
            this.txtLiquidGF4.Size = new System.Drawing.Size(58, 20);
            this.txtLiquidGF4.TabIndex = 79;
            this.txtLiquidGF4.Leave += new System.EventHandler(this.textboxCheckdecimalonLeave);
            this.txtLiquidGF4.MouseLeave += new System.EventHandler(this.txtBoxMouseLeave);
            this.txtLiquidGF4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLiquidGF4_KeyPress);
            this.txtLiquidGF4.TextChanged += new System.EventHandler(this.txtLiquidGF4_TextChanged);
            this.txtLiquidGF4.MouseHover += new System.EventHandler(this.txtLiquidGFMouseHover);
            // txtLiquidGF5
            this.txtLiquidGF5.Location = new System.Drawing.Point(394, 233);
            this.txtLiquidGF5.Name = "txtLiquidGF5";
            this.txtLiquidGF5.Size = new System.Drawing.Size(58, 20);
            this.txtLiquidGF5.TabIndex = 80;
            this.txtLiquidGF5.Leave += new System.EventHandler(this.textboxCheckdecimalonLeave);
            this.txtLiquidGF5.MouseLeave += new System.EventHandler(this.txtBoxMouseLeave);
            this.txtLiquidGF5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLiquidGF5_KeyPress);
            this.txtLiquidGF5.TextChanged += new System.EventHandler(this.txtLiquidGF5_TextChanged);
            this.txtLiquidGF5.MouseHover += new System.EventHandler(this.txtLiquidGFMouseHover);
            // txtSpecificHeat1
            this.txtSpecificHeat1.Location = new System.Drawing.Point(150, 254);
            this.txtSpecificHeat1.Name = "txtSpecificHeat1";
            this.txtSpecificHeat1.Size = new System.Drawing.Size(58, 20);
            this.txtSpecificHeat1.TabIndex = 81;
            this.txtSpecificHeat1.Leave += new System.EventHandler(this.textboxCheckdecimalonLeave);
            this.txtSpecificHeat1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSpecificHeat1_KeyPress);
            this.txtSpecificHeat1.TextChanged += new System.EventHandler(this.txtSpecificHeat1_TextChanged);
            // txtSpecificHeat2
            this.txtSpecificHeat2.Location = new System.Drawing.Point(211, 254);
            this.txtSpecificHeat2.Name = "txtSpecificHeat2";
            this.txtSpecificHeat2.Size = new System.Drawing.Size(58, 20);
            this.txtSpecificHeat2.TabIndex = 82;
            this.txtSpecificHeat2.Leave += new System.EventHandler(this.textboxCheckdecimalonLeave);
            this.txtSpecificHeat2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSpecificHeat2_KeyPress);
            this.txtSpecificHeat2.TextChanged += new System.EventHandler(this.txtSpecificHeat2_TextChanged);
            // txtSpecificHeat3
            this.txtSpecificHeat3.Location = new System.Drawing.Point(272, 254);
            this.txtSpecificHeat3.Name = "txtSpecificHeat3";
            this.txtSpecificHeat3.Size = new System.Drawing.Size(58, 20);
            this.txtSpecificHeat3.TabIndex = 83;
            this.txtSpecificHeat3.Leave += new System.EventHandler(this.textboxCheckdecimalonLeave);
            this.txtSpecificHeat3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSpecificHeat3_KeyPress);
            this.txtSpecificHeat3.TextChanged += new System.EventHandler(this.txtSpecificHeat3_TextChanged);
            // txtSpecificHeat4
            this.txtSpecificHeat4.Location = new System.Drawing.Point(333, 254);
            this.txtSpecificHeat4.Name = "txtSpecificHeat4";
            this.txtSpecificHeat4.Size = new System.Drawing.Size(58, 20);
            this.txtSpecificHeat4.TabIndex = 84;
            this.txtSpecificHeat4.Leave += new System.EventHandler(this.textboxCheckdecimalonLeave);
            this.txtSpecificHeat4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSpecificHeat4_KeyPress);
            this.txtSpecificHeat4.TextChanged += new System.EventHandler(this.txtSpecificHeat4_TextChanged);
            // txtSpecificHeat5
            this.txtSpecificHeat5.Location = new System.Drawing.Point(394, 254);
            this.txtSpecificHeat5.Name = "txtSpecificHeat5";
            this.txtSpecificHeat5.Size = new System.Drawing.Size(58, 20);
            this.txtSpecificHeat5.TabIndex = 85;
            this.txtSpecificHeat5.Leave += new System.EventHandler(this.textboxCheckdecimalonLeave);
            this.txtSpecificHeat5.TextChanged += new System.EventHandler(this.txtSpecificHeat5_TextChanged);
            // txtTwoPhaseCompFact1
            this.txtTwoPhaseCompFact1.Location = new System.Drawing.Point(150, 275);
            this.txtTwoPhaseCompFact1.Name = "txtTwoPhaseCompFact1";
            this.txtTwoPhaseCompFact1.Size = new System.Drawing.Size(58, 20);
            this.txtTwoPhaseCompFact1.TabIndex = 86;
            this.txtTwoPhaseCompFact1.Leave += new System.EventHandler(this.textboxCheckdecimalonLeave);
            this.txtTwoPhaseCompFact1.TextChanged += new System.EventHandler(this.txtTwoPhaseCompFact1_TextChanged);
            // txtTwoPhaseCompFact2
            this.txtTwoPhaseCompFact2.Location = new System.Drawing.Point(211, 275);
            this.txtTwoPhaseCompFact2.Name = "txtTwoPhaseCompFact2";
            this.txtTwoPhaseCompFact2.Size = new System.Drawing.Size(58, 20);
            this.txtTwoPhaseCompFact2.TabIndex = 87;
            this.txtTwoPhaseCompFact2.Leave += new System.EventHandler(this.textboxCheckdecimalonLeave);
            this.txtTwoPhaseCompFact2.TextChanged += new System.EventHandler(this.txtTwoPhaseCompFact2_TextChanged);
            // txtTwoPhaseCompFact3
            this.txtTwoPhaseCompFact3.Location = new System.Drawing.Point(272, 275);
            this.txtTwoPhaseCompFact3.Name = "txtTwoPhaseCompFact3";
            this.txtTwoPhaseCompFact3.Size = new System.Drawing.Size(58, 20);
            this.txtTwoPhaseCompFact3.TabIndex = 88;
            this.txtTwoPhaseCompFact3.Leave += new System.EventHandler(this.textboxCheckdecimalonLeave);
            this.txtTwoPhaseCompFact3.TextChanged += new System.EventHandler(this.txtTwoPhaseCompFact3_TextChanged);
            // txtTwoPhaseCompFact4
            this.txtTwoPhaseCompFact4.Location = new System.Drawing.Point(333, 275);
            this.txtTwoPhaseCompFact4.Name = "txtTwoPhaseCompFact4";
            this.txtTwoPhaseCompFact4.Size = new System.Drawing.Size(58, 20);
            this.txtTwoPhaseCompFact4.TabIndex = 89;
            this.txtTwoPhaseCompFact4.Leave += new System.EventHandler(this.textboxCheckdecimalonLeave);
            this.txtTwoPhaseCompFact4.TextChanged += new System.EventHandler(this.txtTwoPhaseCompFact4_TextChanged);
            // txtTwoPhaseCompFact5
            this.txtTwoPhaseCompFact5.Location = new System.Drawing.Point(394, 275);
            this.txtTwoPhaseCompFact5.Name = "txtTwoPhaseCompFact5";
            this.txtTwoPhaseCompFact5.Size = new System.Drawing.Size(58, 20);
            this.txtTwoPhaseCompFact5.TabIndex = 90;
            this.txtTwoPhaseCompFact5.Leave += new System.EventHandler(this.textboxCheckdecimalonLeave);
            this.txtTwoPhaseCompFact5.TextChanged += new System.EventHandler(this.txtTwoPhaseCompFact5_TextChanged);
            // txtinletpressOriginalvalue1
            this.txtinletpressOriginalvalue1.Location = new System.Drawing.Point(150, 86);
            this.txtinletpressOriginalvalue1.Name = "txtinletpressOriginalvalue1";
            this.txtinletpressOriginalvalue1.Size = new System.Drawing.Size(58, 20);
            this.txtinletpressOriginalvalue1.TabIndex = 91;
            this.txtinletpressOriginalvalue1.Visible = false;
            // txtinletpressOriginalvalue2
            this.txtinletpressOriginalvalue2.Location = new System.Drawing.Point(211, 86);
            this.txtinletpressOriginalvalue2.Name = "txtinletpressOriginalvalue2";
            this.txtinletpressOriginalvalue2.Size = new System.Drawing.Size(58, 20);
            this.txtinletpressOriginalvalue2.TabIndex = 92;
            this.txtinletpressOriginalvalue2.Visible = false;
            // txtinletpressOriginalvalue3
            this.txtinletpressOriginalvalue3.Location = new System.Drawing.Point(272, 86);
            this.txtinletpressOriginalvalue3.Name = "txtinletpressOriginalvalue3";
            this.txtinletpressOriginalvalue3.Size = new System.Drawing.Size(58, 20);
            this.txtinletpressOriginalvalue3.TabIndex = 93;
            this.txtinletpressOriginalvalue3.Visible = false;
            // txtinletpressOriginalvalue4
            this.txtinletpressOriginalvalue4.Location = new System.Drawing.Point(333, 86);
            this.txtinletpressOriginalvalue4.Name = "txtinletpressOriginalvalue4";
            this.txtinletpressOriginalvalue4.Size = new System.Drawing.Size(58, 20);
            this.txtinletpressOriginalvalue4.TabIndex = 94;
            this.txtinletpressOriginalvalue4.Visible = false;
            // txtinletpressOriginalvalue5
            this.txtinletpressOriginalvalue5.Location = new System.Drawing.Point(394, 86);
            this.txtinletpressOriginalvalue5.Name = "txtinletpressOriginalvalue5";
            this.txtinletpressOriginalvalue5.Size = new System.Drawing.Size(58, 20);
            this.txtinletpressOriginalvalue5.TabIndex = 95;
            this.txtinletpressOriginalvalue5.Visible = false;
            // txtoutletpreesureoriginalvalue1
            this.txtoutletpreesureoriginalvalue1.Location = new System.Drawing.Point(150, 107);
            this.txtoutletpreesureoriginalvalue1.Name = "txtoutletpreesureoriginalvalue1";
            this.txtoutletpreesureoriginalvalue1.Size = new System.Drawing.Size(58, 20);
            this.txtoutletpreesureoriginalvalue1.TabIndex = 96;
            this.txtoutletpreesureoriginalvalue1.Visible = false;
            // txtoutletpreesureoriginalvalue2
            this.txtoutletpreesureoriginalvalue2.Location = new System.Drawing.Point(211, 107);
            this.txtoutletpreesureoriginalvalue2.Name = "txtoutletpreesureoriginalvalue2";
            this.txtoutletpreesureoriginalvalue2.Size = new System.Drawing.Size(58, 20);
            this.txtoutletpreesureoriginalvalue2.TabIndex = 97;
            this.txtoutletpreesureoriginalvalue2.Visible = false;
            // txtoutletpreesureoriginalvalue3
            this.txtoutletpreesureoriginalvalue3.Location = new System.Drawing.Point(272, 107);
            this.txtoutletpreesureoriginalvalue3.Name = "txtoutletpreesureoriginalvalue3";
            this.txtoutletpreesureoriginalvalue3.Size = new System.Drawing.Size(58, 20);
            this.txtoutletpreesureoriginalvalue3.TabIndex = 98;
            this.txtoutletpreesureoriginalvalue3.Visible = false;
            // txtoutletpreesureoriginalvalue4
            this.txtoutletpreesureoriginalvalue4.Location = new System.Drawing.Point(333, 107);
            this.txtoutletpreesureoriginalvalue4.Name = "txtoutletpreesureoriginalvalue4";
            this.txtoutletpreesureoriginalvalue4.Size = new System.Drawing.Size(58, 20);
            this.txtoutletpreesureoriginalvalue4.TabIndex = 99;
            this.txtoutletpreesureoriginalvalue4.Visible = false;
            // txtoutletpreesureoriginalvalue5
            this.txtoutletpreesureoriginalvalue5.Location = new System.Drawing.Point(394, 107);
            this.txtoutletpreesureoriginalvalue5.Name = "txtoutletpreesureoriginalvalue5";
            this.txtoutletpreesureoriginalvalue5.Size = new System.Drawing.Size(58, 20);
            this.txtoutletpreesureoriginalvalue5.TabIndex = 100;
            this.txtoutletpreesureoriginalvalue5.Visible = false;
            // txtPressureDropOriginalValue1
            this.txtPressureDropOriginalValue1.Location = new System.Drawing.Point(150, 128);
            this.txtPressureDropOriginalValue1.Name = "txtPressureDropOriginalValue1";
            this.txtPressureDropOriginalValue1.Size = new System.Drawing.Size(58, 20);
            this.txtPressureDropOriginalValue1.TabIndex = 101;
            this.txtPressureDropOriginalValue1.Visible = false;
            // txtPressureDropOriginalValue2
            this.txtPressureDropOriginalValue2.Location = new System.Drawing.Point(211, 128);
            this.txtPressureDropOriginalValue2.Name = "txtPressureDropOriginalValue2";
            this.txtPressureDropOriginalValue2.Size = new System.Drawing.Size(58, 20);
            this.txtPressureDropOriginalValue2.TabIndex = 102;
            this.txtPressureDropOriginalValue2.Visible = false;
            // txtPressureDropOriginalValue3
            this.txtPressureDropOriginalValue3.Location = new System.Drawing.Point(272, 128);
            this.txtPressureDropOriginalValue3.Name = "txtPressureDropOriginalValue3";
            this.txtPressureDropOriginalValue3.Size = new System.Drawing.Size(58, 20);
            this.txtPressureDropOriginalValue3.TabIndex = 103;
            this.txtPressureDropOriginalValue3.Visible = false;
            // txtPressureDropOriginalValue4
            this.txtPressureDropOriginalValue4.Location = new System.Drawing.Point(333, 128);
            this.txtPressureDropOriginalValue4.Name = "txtPressureDropOriginalValue4";
            this.txtPressureDropOriginalValue4.Size = new System.Drawing.Size(58, 20);
            this.txtPressureDropOriginalValue4.TabIndex = 104;
            this.txtPressureDropOriginalValue4.Visible = false;
            // txtPressureDropOriginalValue5
            this.txtPressureDropOriginalValue5.Location = new System.Drawing.Point(394, 128);
            this.txtPressureDropOriginalValue5.Name = "txtPressureDropOriginalValue5";
            this.txtPressureDropOriginalValue5.Size = new System.Drawing.Size(58, 20);
            this.txtPressureDropOriginalValue5.TabIndex = 105;
            this.txtPressureDropOriginalValue5.Visible = false;
            // cboLiqTwoPhasFlowRateUOM
            this.cboLiqTwoPhasFlowRateUOM.Location = new System.Drawing.Point(456, 44);
            this.cboLiqTwoPhasFlowRateUOM.Name = "cboLiqTwoPhasFlowRateUOM";
            this.cboLiqTwoPhasFlowRateUOM.Size = new System.Drawing.Size(76, 21);
            this.cboLiqTwoPhasFlowRateUOM.TabIndex = 106;
            this.cboLiqTwoPhasFlowRateUOM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLiqTwoPhasFlowRateUOM.Visible = false;
            this.cboLiqTwoPhasFlowRateUOM.SelectedIndexChanged += new System.EventHandler(this.cboLiqTwoPhasFlowRateUOM_SelectedIndexChanged);
            // cboFlowRateUnit
            this.cboFlowRateUnit.Location = new System.Drawing.Point(456, 65);
            this.cboFlowRateUnit.Name = "cboFlowRateUnit";
            this.cboFlowRateUnit.Size = new System.Drawing.Size(76, 21);
            this.cboFlowRateUnit.TabIndex = 107;
            this.cboFlowRateUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFlowRateUnit.SelectedIndexChanged += new System.EventHandler(this.cboFlowRateUnit_SelectedIndexChanged);
            // cboInletPressureUnit
            this.cboInletPressureUnit.Location = new System.Drawing.Point(456, 86);
            this.cboInletPressureUnit.Name = "cboInletPressureUnit";
            this.cboInletPressureUnit.Size = new System.Drawing.Size(76, 21);
            this.cboInletPressureUnit.TabIndex = 108;
            this.cboInletPressureUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboInletPressureUnit.SelectedIndexChanged += new System.EventHandler(this.cboInletPressureUnit_SelectedIndexChanged);
            // cboOutletPressUom
            this.cboOutletPressUom.Location = new System.Drawing.Point(456, 107);
            this.cboOutletPressUom.Name = "cboOutletPressUom";
            this.cboOutletPressUom.Size = new System.Drawing.Size(76, 21);
            this.cboOutletPressUom.TabIndex = 109;
            this.cboOutletPressUom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOutletPressUom.Visible = false;
            // cboInletTempUOM
            this.cboInletTempUOM.Location = new System.Drawing.Point(456, 149);
            this.cboInletTempUOM.Name = "cboInletTempUOM";
            this.cboInletTempUOM.Size = new System.Drawing.Size(76, 21);
            this.cboInletTempUOM.TabIndex = 110;
            this.cboInletTempUOM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboInletTempUOM.SelectedIndexChanged += new System.EventHandler(this.cboInletTempUOM_SelectedIndexChanged);
            // cboVapourPressUnit
            this.cboVapourPressUnit.Location = new System.Drawing.Point(456, 170);
            this.cboVapourPressUnit.Name = "cboVapourPressUnit";
            this.cboVapourPressUnit.Size = new System.Drawing.Size(76, 21);
            this.cboVapourPressUnit.TabIndex = 111;
            this.cboVapourPressUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboVapourPressUnit.SelectedIndexChanged += new System.EventHandler(this.cboVapourPressUnit_SelectedIndexChanged);
            // cbodensityuom
            this.cbodensityuom.Location = new System.Drawing.Point(456, 191);
            this.cbodensityuom.Name = "cbodensityuom";
            this.cbodensityuom.Size = new System.Drawing.Size(76, 21);
            this.cbodensityuom.TabIndex = 112;
            this.cbodensityuom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbodensityuom.Visible = false;
            this.cbodensityuom.SelectedIndexChanged += new System.EventHandler(this.cbodensityuom_SelectedIndexChanged);
            // cboViscosityUOM
            this.cboViscosityUOM.Location = new System.Drawing.Point(456, 212);
            this.cboViscosityUOM.Name = "cboViscosityUOM";
            this.cboViscosityUOM.Size = new System.Drawing.Size(76, 21);
            this.cboViscosityUOM.TabIndex = 113;
            this.cboViscosityUOM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboViscosityUOM.SelectedIndexChanged += new System.EventHandler(this.cboViscosityUOM_SelectedIndexChanged);
            // grdSizing
            this.grdSizing.Location = new System.Drawing.Point(150, 298);
            this.grdSizing.Name = "grdSizing";
            this.grdSizing.Size = new System.Drawing.Size(305, 146);
            this.grdSizing.TabIndex = 114;
            this.grdSizing.AfterColEdit += new C1.Win.C1TrueDBGrid.ColEventHandler(this.grdSizing_AfterColEdit);
            this.grdSizing.FetchCellStyle += new C1.Win.C1TrueDBGrid.FetchCellStyleEventHandler(this.grdSizing_FetchCellStyle);
            this.grdSizing.MouseClick += new System.Windows.Forms.MouseEventHandler(this.grdSizing_MouseClick);
            // lblUnCorrectedCv
            this.lblUnCorrectedCv.Location = new System.Drawing.Point(4, 321);
            this.lblUnCorrectedCv.Name = "lblUnCorrectedCv";
            this.lblUnCorrectedCv.Size = new System.Drawing.Size(124, 17);
            this.lblUnCorrectedCv.TabIndex = 115;
            this.lblUnCorrectedCv.Text = "Estimated";
            this.lblUnCorrectedCv.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // lblC
            this.lblC.Location = new System.Drawing.Point(130, 321);
            this.lblC.Name = "lblC";
            this.lblC.Size = new System.Drawing.Size(10, 17);
            this.lblC.TabIndex = 116;
            this.lblC.Text = "C";
            // lblv
            this.lblv.AutoSize = true;
            this.lblv.Location = new System.Drawing.Point(139, 324);
            this.lblv.Name = "lblv";
            this.lblv.TabIndex = 117;
            this.lblv.Text = "v";
            this.lblv.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F);
            // lblRatedCV
            this.lblRatedCV.Location = new System.Drawing.Point(4, 340);
            this.lblRatedCV.Name = "lblRatedCV";
            this.lblRatedCV.Size = new System.Drawing.Size(142, 17);
            this.lblRatedCV.TabIndex = 118;
            this.lblRatedCV.Text = "Rated Cv";
            this.lblRatedCV.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // lblTravelPercent
            this.lblTravelPercent.Location = new System.Drawing.Point(4, 359);
            this.lblTravelPercent.Name = "lblTravelPercent";
            this.lblTravelPercent.Size = new System.Drawing.Size(142, 17);
            this.lblTravelPercent.TabIndex = 119;
            this.lblTravelPercent.Text = "Opening %";
            this.lblTravelPercent.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // lblPredSPL
            this.lblPredSPL.Location = new System.Drawing.Point(4, 378);
            this.lblPredSPL.Name = "lblPredSPL";
            this.lblPredSPL.Size = new System.Drawing.Size(142, 17);
            this.lblPredSPL.TabIndex = 120;
            this.lblPredSPL.Text = "Pred. SPL dB(A)";
            this.lblPredSPL.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // lblFlorXt
            this.lblFlorXt.Location = new System.Drawing.Point(4, 397);
            this.lblFlorXt.Name = "lblFlorXt";
            this.lblFlorXt.Size = new System.Drawing.Size(142, 17);
            this.lblFlorXt.TabIndex = 121;
            this.lblFlorXt.Text = "Xt";
            this.lblFlorXt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblFlorXt.Visible = false;
            // lblF
            this.lblF.Location = new System.Drawing.Point(130, 397);
            this.lblF.Name = "lblF";
            this.lblF.Size = new System.Drawing.Size(10, 17);
            this.lblF.TabIndex = 122;
            this.lblF.Text = "F";
            // lblFL
            this.lblFL.AutoSize = true;
            this.lblFL.Location = new System.Drawing.Point(139, 400);
            this.lblFL.Name = "lblFL";
            this.lblFL.TabIndex = 123;
            this.lblFL.Text = "L";
            this.lblFL.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F);
            // lblValveVelocity
            this.lblValveVelocity.Location = new System.Drawing.Point(4, 416);
            this.lblValveVelocity.Name = "lblValveVelocity";
            this.lblValveVelocity.Size = new System.Drawing.Size(142, 17);
            this.lblValveVelocity.TabIndex = 124;
            this.lblValveVelocity.Text = "Valve Velocity";
            this.lblValveVelocity.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // lblBodyVelocity
            this.lblBodyVelocity.Location = new System.Drawing.Point(4, 435);
            this.lblBodyVelocity.Name = "lblBodyVelocity";
            this.lblBodyVelocity.Size = new System.Drawing.Size(142, 17);
            this.lblBodyVelocity.TabIndex = 125;
            this.lblBodyVelocity.Text = "Outlet Pipe Vel.";
            this.lblBodyVelocity.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // lblMachNumber
            this.lblMachNumber.Location = new System.Drawing.Point(4, 435);
            this.lblMachNumber.Name = "lblMachNumber";
            this.lblMachNumber.Size = new System.Drawing.Size(142, 17);
            this.lblMachNumber.TabIndex = 126;
            this.lblMachNumber.Text = "Mach No.";
            this.lblMachNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblMachNumber.Visible = false;
            // lblWarning
            this.lblWarning.Location = new System.Drawing.Point(90, 454);
            this.lblWarning.Name = "lblWarning";
            this.lblWarning.Size = new System.Drawing.Size(56, 17);
            this.lblWarning.TabIndex = 127;
            this.lblWarning.Text = "Warning";
            this.lblWarning.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // cboCvKv
            this.cboCvKv.Items.AddRange(new object[] { "Cv", "Kv" });
            this.cboCvKv.Location = new System.Drawing.Point(456, 338);
            this.cboCvKv.Name = "cboCvKv";
            this.cboCvKv.Size = new System.Drawing.Size(76, 21);
            this.cboCvKv.TabIndex = 128;
            this.cboCvKv.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // chkCustomFl
            this.chkCustomFl.Location = new System.Drawing.Point(456, 395);
            this.chkCustomFl.Name = "chkCustomFl";
            this.chkCustomFl.Size = new System.Drawing.Size(76, 20);
            this.chkCustomFl.TabIndex = 129;
            this.chkCustomFl.Text = "Custom";
            this.chkCustomFl.Click += new System.EventHandler(this.chkCustomFl_Click);
            // cboValveOutletUnit
            this.cboValveOutletUnit.Location = new System.Drawing.Point(456, 414);
            this.cboValveOutletUnit.Name = "cboValveOutletUnit";
            this.cboValveOutletUnit.Size = new System.Drawing.Size(76, 21);
            this.cboValveOutletUnit.TabIndex = 130;
            this.cboValveOutletUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // lblvisible
            this.lblvisible.AutoSize = true;
            this.lblvisible.Location = new System.Drawing.Point(456, 454);
            this.lblvisible.Name = "lblvisible";
            this.lblvisible.TabIndex = 131;
            this.lblvisible.Text = "Calculated";
            this.lblvisible.Visible = false;
            // chkRevisedNoiseCalc
            this.chkRevisedNoiseCalc.Location = new System.Drawing.Point(456, 433);
            this.chkRevisedNoiseCalc.Name = "chkRevisedNoiseCalc";
            this.chkRevisedNoiseCalc.Size = new System.Drawing.Size(76, 20);
            this.chkRevisedNoiseCalc.TabIndex = 132;
            this.chkRevisedNoiseCalc.Text = "Revised";
            this.chkRevisedNoiseCalc.Visible = false;
            // lblTwoPhaseNotes
            this.lblTwoPhaseNotes.Location = new System.Drawing.Point(45, 461);
            this.lblTwoPhaseNotes.Name = "lblTwoPhaseNotes";
            this.lblTwoPhaseNotes.Size = new System.Drawing.Size(420, 17);
            this.lblTwoPhaseNotes.TabIndex = 133;
            this.lblTwoPhaseNotes.Text = "Two-phase: enter the liquid flow, the gas flow and both fluids.";
            this.lblTwoPhaseNotes.Visible = false;
            // lblSevegeMessage
            this.lblSevegeMessage.Location = new System.Drawing.Point(150, 461);
            this.lblSevegeMessage.Name = "lblSevegeMessage";
            this.lblSevegeMessage.TabIndex = 134;
            this.lblSevegeMessage.Text = "";
            this.lblSevegeMessage.Visible = false;
            this.lblSevegeMessage.ForeColor = System.Drawing.Color.Red;
            this.lblSevegeMessage.Size = new System.Drawing.Size(380, 30);
            // lblAstericTip
            this.lblAstericTip.Location = new System.Drawing.Point(4, 482);
            this.lblAstericTip.Name = "lblAstericTip";
            this.lblAstericTip.Size = new System.Drawing.Size(470, 17);
            this.lblAstericTip.TabIndex = 135;
            this.lblAstericTip.Text = "Blue values are estimated from the fluid; point at one to see the method.";
            // cmdClearServiceCond
            this.cmdClearServiceCond.Location = new System.Drawing.Point(4, 496);
            this.cmdClearServiceCond.Name = "cmdClearServiceCond";
            this.cmdClearServiceCond.Size = new System.Drawing.Size(90, 22);
            this.cmdClearServiceCond.TabIndex = 136;
            this.cmdClearServiceCond.Text = "Clear All";
            this.cmdClearServiceCond.Click += new System.EventHandler(this.cmdClearServiceCond_Click);
            // cmdCopyService1
            this.cmdCopyService1.Location = new System.Drawing.Point(180, 496);
            this.cmdCopyService1.Name = "cmdCopyService1";
            this.cmdCopyService1.Size = new System.Drawing.Size(58, 22);
            this.cmdCopyService1.TabIndex = 137;
            this.cmdCopyService1.Text = "1 > 2";
            this.cmdCopyService1.Click += new System.EventHandler(this.cmdCopyService1_Click);
            // cmdCopyService2
            this.cmdCopyService2.Location = new System.Drawing.Point(241, 496);
            this.cmdCopyService2.Name = "cmdCopyService2";
            this.cmdCopyService2.Size = new System.Drawing.Size(58, 22);
            this.cmdCopyService2.TabIndex = 138;
            this.cmdCopyService2.Text = "2 > 3";
            this.cmdCopyService2.Click += new System.EventHandler(this.cmdCopyService2_Click);
            // cmdCopyService3
            this.cmdCopyService3.Location = new System.Drawing.Point(302, 496);
            this.cmdCopyService3.Name = "cmdCopyService3";
            this.cmdCopyService3.Size = new System.Drawing.Size(58, 22);
            this.cmdCopyService3.TabIndex = 139;
            this.cmdCopyService3.Text = "3 > 4";
            this.cmdCopyService3.Click += new System.EventHandler(this.cmdCopyService3_Click);
            // cmdCopyService4
            this.cmdCopyService4.Location = new System.Drawing.Point(363, 496);
            this.cmdCopyService4.Name = "cmdCopyService4";
            this.cmdCopyService4.Size = new System.Drawing.Size(58, 22);
            this.cmdCopyService4.TabIndex = 140;
            this.cmdCopyService4.Text = "4 > 5";
            this.cmdCopyService4.Click += new System.EventHandler(this.cmdCopyService4_Click);
            // chkNoServiceConditions
            this.chkNoServiceConditions.Location = new System.Drawing.Point(4, 522);
            this.chkNoServiceConditions.Name = "chkNoServiceConditions";
            this.chkNoServiceConditions.Size = new System.Drawing.Size(145, 22);
            this.chkNoServiceConditions.TabIndex = 141;
            this.chkNoServiceConditions.Text = "No Service Conditions";
            this.chkNoServiceConditions.CheckedChanged += new System.EventHandler(this.chkNoServiceConditions_CheckedChanged);
            // btnCalculate
            this.btnCalculate.Location = new System.Drawing.Point(150, 521);
            this.btnCalculate.Name = "btnCalculate";
            this.btnCalculate.Size = new System.Drawing.Size(90, 24);
            this.btnCalculate.TabIndex = 142;
            this.btnCalculate.Text = "Calculate";
            this.btnCalculate.Click += new System.EventHandler(this.btnCalculate_Click);
            // btnWarning
            this.btnWarning.Location = new System.Drawing.Point(245, 521);
            this.btnWarning.Name = "btnWarning";
            this.btnWarning.Size = new System.Drawing.Size(80, 24);
            this.btnWarning.TabIndex = 143;
            this.btnWarning.Text = "Warnings";
            this.btnWarning.Click += new System.EventHandler(this.btnWarning_Click);
            // btnSizingDetails
            this.btnSizingDetails.Location = new System.Drawing.Point(330, 521);
            this.btnSizingDetails.Name = "btnSizingDetails";
            this.btnSizingDetails.Size = new System.Drawing.Size(100, 24);
            this.btnSizingDetails.TabIndex = 144;
            this.btnSizingDetails.Text = "Sizing Details";
            this.btnSizingDetails.Visible = false;
            this.btnSizingDetails.Click += new System.EventHandler(this.btnSizingDetails_Click);
            // button1
            this.button1.Location = new System.Drawing.Point(435, 521);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(97, 24);
            this.button1.TabIndex = 145;
            this.button1.Text = "Flow Curve";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // dataGridView1
            this.dataGridView1.Location = new System.Drawing.Point(149, 65);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(304, 192);
            this.dataGridView1.TabIndex = 146;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView1.ColumnHeadersVisible = false;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.Enabled = false;
            this.dataGridView1.TabStop = false;
            // collapsiblePanel5
            this.collapsiblePanel5.Controls.Add(this.c1SuperLabel1);
            this.collapsiblePanel5.Controls.Add(this.c1SuperLabel2);
            this.collapsiblePanel5.Controls.Add(this.c1SuperLabel3);
            this.collapsiblePanel5.Controls.Add(this.c1SuperLabel4);
            this.collapsiblePanel5.Controls.Add(this.c1SuperLabel5);
            this.collapsiblePanel5.Controls.Add(this.pnlElsato);
            this.collapsiblePanel5.Controls.Add(this.pnlCalrivan);
            this.collapsiblePanel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.collapsiblePanel5.HeaderText = "Valve Selection";
            this.collapsiblePanel5.Location = new System.Drawing.Point(564, 58);
            this.collapsiblePanel5.Name = "collapsiblePanel5";
            this.collapsiblePanel5.Size = new System.Drawing.Size(426, 614);
            this.collapsiblePanel5.TabIndex = 4;
            // c1SuperLabel1
            this.c1SuperLabel1.Location = new System.Drawing.Point(2, 22);
            this.c1SuperLabel1.Name = "c1SuperLabel1";
            this.c1SuperLabel1.Size = new System.Drawing.Size(82, 18);
            this.c1SuperLabel1.TabIndex = 0;
            this.c1SuperLabel1.Text = "1 Criteria";
            this.c1SuperLabel1.BackColor = System.Drawing.Color.SteelBlue;
            this.c1SuperLabel1.ForeColor = System.Drawing.Color.White;
            this.c1SuperLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // c1SuperLabel2
            this.c1SuperLabel2.Location = new System.Drawing.Point(86, 22);
            this.c1SuperLabel2.Name = "c1SuperLabel2";
            this.c1SuperLabel2.Size = new System.Drawing.Size(82, 18);
            this.c1SuperLabel2.TabIndex = 1;
            this.c1SuperLabel2.Text = "2 Series";
            this.c1SuperLabel2.BackColor = System.Drawing.Color.SteelBlue;
            this.c1SuperLabel2.ForeColor = System.Drawing.Color.White;
            this.c1SuperLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // c1SuperLabel3
            this.c1SuperLabel3.Location = new System.Drawing.Point(170, 22);
            this.c1SuperLabel3.Name = "c1SuperLabel3";
            this.c1SuperLabel3.Size = new System.Drawing.Size(82, 18);
            this.c1SuperLabel3.TabIndex = 2;
            this.c1SuperLabel3.Text = "3 Rating";
            this.c1SuperLabel3.BackColor = System.Drawing.Color.SteelBlue;
            this.c1SuperLabel3.ForeColor = System.Drawing.Color.White;
            this.c1SuperLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // c1SuperLabel4
            this.c1SuperLabel4.Location = new System.Drawing.Point(254, 22);
            this.c1SuperLabel4.Name = "c1SuperLabel4";
            this.c1SuperLabel4.Size = new System.Drawing.Size(82, 18);
            this.c1SuperLabel4.TabIndex = 3;
            this.c1SuperLabel4.Text = "4 Materials";
            this.c1SuperLabel4.BackColor = System.Drawing.Color.SteelBlue;
            this.c1SuperLabel4.ForeColor = System.Drawing.Color.White;
            this.c1SuperLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // c1SuperLabel5
            this.c1SuperLabel5.Location = new System.Drawing.Point(338, 22);
            this.c1SuperLabel5.Name = "c1SuperLabel5";
            this.c1SuperLabel5.Size = new System.Drawing.Size(82, 18);
            this.c1SuperLabel5.TabIndex = 4;
            this.c1SuperLabel5.Text = "5 Trim";
            this.c1SuperLabel5.BackColor = System.Drawing.Color.SteelBlue;
            this.c1SuperLabel5.ForeColor = System.Drawing.Color.White;
            this.c1SuperLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // pnlElsato
            this.pnlElsato.Controls.Add(this.cpnlSelectionCriteria);
            this.pnlElsato.Controls.Add(this.collapsiblePanel4);
            this.pnlElsato.Location = new System.Drawing.Point(2, 44);
            this.pnlElsato.Name = "pnlElsato";
            this.pnlElsato.Size = new System.Drawing.Size(420, 566);
            this.pnlElsato.TabIndex = 5;
            // pnlCalrivan
            this.pnlCalrivan.Controls.Add(this.collapsiblePanel1);
            this.pnlCalrivan.Controls.Add(this.label7);
            this.pnlCalrivan.Controls.Add(this.cboCalrivanValveSeries);
            this.pnlCalrivan.Controls.Add(this.lblCalrivanValveSize);
            this.pnlCalrivan.Controls.Add(this.cboCalrivanValveSize);
            this.pnlCalrivan.Controls.Add(this.txtCalrivanValveSize);
            this.pnlCalrivan.Controls.Add(this.lblPressRating);
            this.pnlCalrivan.Controls.Add(this.cboCalrivanPressRating);
            this.pnlCalrivan.Controls.Add(this.lblCalrivanRatingStd);
            this.pnlCalrivan.Controls.Add(this.cboCalrivanRatingStd);
            this.pnlCalrivan.Controls.Add(this.txtCalrivanRatingStandard);
            this.pnlCalrivan.Controls.Add(this.lblCalrivanRatingClass);
            this.pnlCalrivan.Controls.Add(this.cboCalrivanRating);
            this.pnlCalrivan.Controls.Add(this.txtCalrivanRating);
            this.pnlCalrivan.Controls.Add(this.lblCalrivanBodyMaterial);
            this.pnlCalrivan.Controls.Add(this.cboCalrivanBodyMaterial);
            this.pnlCalrivan.Controls.Add(this.txtCalrivanBodyMaterial);
            this.pnlCalrivan.Controls.Add(this.lblFlangeConn);
            this.pnlCalrivan.Controls.Add(this.cboCalrivanFlangeConnection);
            this.pnlCalrivan.Controls.Add(this.txtCalrivanFlangeConn);
            this.pnlCalrivan.Controls.Add(this.label6);
            this.pnlCalrivan.Controls.Add(this.cboCalrivanFlangeFinish);
            this.pnlCalrivan.Controls.Add(this.txtCalrivanFlangFinish);
            this.pnlCalrivan.Controls.Add(this.lblBratService);
            this.pnlCalrivan.Controls.Add(this.cboCalrivanService);
            this.pnlCalrivan.Controls.Add(this.lblCalrivanFlowChar);
            this.pnlCalrivan.Controls.Add(this.cboCalrivanFlowCharacteristics);
            this.pnlCalrivan.Controls.Add(this.txtCalrivanFlowCharacteristics);
            this.pnlCalrivan.Controls.Add(this.lblCalrivanRatedCV);
            this.pnlCalrivan.Controls.Add(this.cboCalrivanRatedCV);
            this.pnlCalrivan.Controls.Add(this.txtCalrivanRatedCv);
            this.pnlCalrivan.Controls.Add(this.label12);
            this.pnlCalrivan.Controls.Add(this.cboCalrivanSeatType);
            this.pnlCalrivan.Controls.Add(this.lblCalrivanLeakageClass);
            this.pnlCalrivan.Controls.Add(this.cboCalrivanLeakageClass);
            this.pnlCalrivan.Controls.Add(this.txtCalrivanLeakageClass);
            this.pnlCalrivan.Controls.Add(this.lblFlowDirection);
            this.pnlCalrivan.Controls.Add(this.cboCalrivanFlowDirection);
            this.pnlCalrivan.Controls.Add(this.lblMountingCode);
            this.pnlCalrivan.Controls.Add(this.cboCalrivanValveMountingCode);
            this.pnlCalrivan.Controls.Add(this.label5);
            this.pnlCalrivan.Controls.Add(this.cboCalrivanExtensionBonnet);
            this.pnlCalrivan.Controls.Add(this.txtCalrivanExtBonnet);
            this.pnlCalrivan.Controls.Add(this.lblCalrivanPainting);
            this.pnlCalrivan.Controls.Add(this.cboCalrivanPainting);
            this.pnlCalrivan.Controls.Add(this.txtCalrivanPainting);
            this.pnlCalrivan.Controls.Add(this.label3);
            this.pnlCalrivan.Controls.Add(this.cboCalrivanFireSafeValve);
            this.pnlCalrivan.Controls.Add(this.label13);
            this.pnlCalrivan.Controls.Add(this.cboCalrivanNaceCompliance);
            this.pnlCalrivan.Controls.Add(this.label8);
            this.pnlCalrivan.Controls.Add(this.txtCalrivanCode);
            this.pnlCalrivan.Location = new System.Drawing.Point(2, 44);
            this.pnlCalrivan.Name = "pnlCalrivan";
            this.pnlCalrivan.Size = new System.Drawing.Size(420, 566);
            this.pnlCalrivan.TabIndex = 6;
            // cpnlSelectionCriteria
            this.cpnlSelectionCriteria.Controls.Add(this.lblSelBodyDesign);
            this.cpnlSelectionCriteria.Controls.Add(this.cboSelBodyDesign);
            this.cpnlSelectionCriteria.Controls.Add(this.lblSelPortType);
            this.cpnlSelectionCriteria.Controls.Add(this.cboSelPortType);
            this.cpnlSelectionCriteria.Controls.Add(this.lblSelTrimType);
            this.cpnlSelectionCriteria.Controls.Add(this.cboSelTrimType);
            this.cpnlSelectionCriteria.Controls.Add(this.cbx_Nace);
            this.cpnlSelectionCriteria.Controls.Add(this.cbx_firesafe);
            this.cpnlSelectionCriteria.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cpnlSelectionCriteria.HeaderText = "Selection Criteria";
            this.cpnlSelectionCriteria.Location = new System.Drawing.Point(0, 0);
            this.cpnlSelectionCriteria.Name = "cpnlSelectionCriteria";
            this.cpnlSelectionCriteria.Size = new System.Drawing.Size(420, 94);
            this.cpnlSelectionCriteria.TabIndex = 0;
            // lblSelBodyDesign
            this.lblSelBodyDesign.AutoSize = true;
            this.lblSelBodyDesign.Location = new System.Drawing.Point(8, 27);
            this.lblSelBodyDesign.Name = "lblSelBodyDesign";
            this.lblSelBodyDesign.TabIndex = 0;
            this.lblSelBodyDesign.Text = "Body Design";
            // cboSelBodyDesign
            this.cboSelBodyDesign.Location = new System.Drawing.Point(130, 24);
            this.cboSelBodyDesign.Name = "cboSelBodyDesign";
            this.cboSelBodyDesign.Size = new System.Drawing.Size(180, 21);
            this.cboSelBodyDesign.TabIndex = 1;
            this.cboSelBodyDesign.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSelBodyDesign.SelectedIndexChanged += new System.EventHandler(this.cboSelBodyDesign_SelectedIndexChanged);
            // lblSelPortType
            this.lblSelPortType.AutoSize = true;
            this.lblSelPortType.Location = new System.Drawing.Point(8, 49);
            this.lblSelPortType.Name = "lblSelPortType";
            this.lblSelPortType.TabIndex = 2;
            this.lblSelPortType.Text = "Port Type";
            // cboSelPortType
            this.cboSelPortType.Location = new System.Drawing.Point(130, 46);
            this.cboSelPortType.Name = "cboSelPortType";
            this.cboSelPortType.Size = new System.Drawing.Size(180, 21);
            this.cboSelPortType.TabIndex = 3;
            this.cboSelPortType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSelPortType.SelectedIndexChanged += new System.EventHandler(this.cboSelPortType_SelectedIndexChanged);
            // lblSelTrimType
            this.lblSelTrimType.AutoSize = true;
            this.lblSelTrimType.Location = new System.Drawing.Point(8, 71);
            this.lblSelTrimType.Name = "lblSelTrimType";
            this.lblSelTrimType.TabIndex = 4;
            this.lblSelTrimType.Text = "Trim Type";
            // cboSelTrimType
            this.cboSelTrimType.Location = new System.Drawing.Point(130, 68);
            this.cboSelTrimType.Name = "cboSelTrimType";
            this.cboSelTrimType.Size = new System.Drawing.Size(180, 21);
            this.cboSelTrimType.TabIndex = 5;
            this.cboSelTrimType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSelTrimType.SelectedIndexChanged += new System.EventHandler(this.cboSelTrimType_SelectedIndexChanged);
            // cbx_Nace
            this.cbx_Nace.Location = new System.Drawing.Point(320, 24);
            this.cbx_Nace.Name = "cbx_Nace";
            this.cbx_Nace.Size = new System.Drawing.Size(95, 20);
            this.cbx_Nace.TabIndex = 6;
            this.cbx_Nace.Text = "NACE";
            this.cbx_Nace.CheckedChanged += new System.EventHandler(this.cbx_Nace_CheckedChanged);
            // cbx_firesafe
            this.cbx_firesafe.Location = new System.Drawing.Point(320, 46);
            this.cbx_firesafe.Name = "cbx_firesafe";
            this.cbx_firesafe.Size = new System.Drawing.Size(95, 20);
            this.cbx_firesafe.TabIndex = 7;
            this.cbx_firesafe.Text = "Fire Safe";
            this.cbx_firesafe.CheckedChanged += new System.EventHandler(this.cbx_firesafe_CheckedChanged);
            // collapsiblePanel4
            this.collapsiblePanel4.Controls.Add(this.lblValveSeries);
            this.collapsiblePanel4.Controls.Add(this.cboValveSeries);
            this.collapsiblePanel4.Controls.Add(this.lblBodyDesign);
            this.collapsiblePanel4.Controls.Add(this.cboBodyDesign);
            this.collapsiblePanel4.Controls.Add(this.lblPortType);
            this.collapsiblePanel4.Controls.Add(this.cboPortType);
            this.collapsiblePanel4.Controls.Add(this.lblValveSize);
            this.collapsiblePanel4.Controls.Add(this.cboValveSize);
            this.collapsiblePanel4.Controls.Add(this.txtValveSize);
            this.collapsiblePanel4.Controls.Add(this.lblRatingStandard);
            this.collapsiblePanel4.Controls.Add(this.cboRatingStd);
            this.collapsiblePanel4.Controls.Add(this.txtRatingStd);
            this.collapsiblePanel4.Controls.Add(this.lblRatingClass);
            this.collapsiblePanel4.Controls.Add(this.cboRating);
            this.collapsiblePanel4.Controls.Add(this.txtRating);
            this.collapsiblePanel4.Controls.Add(this.lblBodyMaterials);
            this.collapsiblePanel4.Controls.Add(this.cboBodyMaterial);
            this.collapsiblePanel4.Controls.Add(this.txtBodyMaterial);
            this.collapsiblePanel4.Controls.Add(this.lblEndConnections);
            this.collapsiblePanel4.Controls.Add(this.cboEndConnection);
            this.collapsiblePanel4.Controls.Add(this.txtEndConnection);
            this.collapsiblePanel4.Controls.Add(this.label15);
            this.collapsiblePanel4.Controls.Add(this.cboFacetoFace);
            this.collapsiblePanel4.Controls.Add(this.txtFacetoFace);
            this.collapsiblePanel4.Controls.Add(this.lblFlangeFinish);
            this.collapsiblePanel4.Controls.Add(this.cboFlangeFinish);
            this.collapsiblePanel4.Controls.Add(this.txtFlangeFinish);
            this.collapsiblePanel4.Controls.Add(this.lblService);
            this.collapsiblePanel4.Controls.Add(this.cboService);
            this.collapsiblePanel4.Controls.Add(this.txtService);
            this.collapsiblePanel4.Controls.Add(this.lblTrimType);
            this.collapsiblePanel4.Controls.Add(this.cboTrimType);
            this.collapsiblePanel4.Controls.Add(this.txtTrimType);
            this.collapsiblePanel4.Controls.Add(this.lblFlowCharacteristics);
            this.collapsiblePanel4.Controls.Add(this.cboFlowCharacteristics);
            this.collapsiblePanel4.Controls.Add(this.txtFlowCharacteristics);
            this.collapsiblePanel4.Controls.Add(this.lblRated_Cv);
            this.collapsiblePanel4.Controls.Add(this.cboRatedCv);
            this.collapsiblePanel4.Controls.Add(this.txtRatedCv);
            this.collapsiblePanel4.Controls.Add(this.txtMinCtrlCV);
            this.collapsiblePanel4.Controls.Add(this.label16);
            this.collapsiblePanel4.Controls.Add(this.cboSeatType);
            this.collapsiblePanel4.Controls.Add(this.txtSeatType);
            this.collapsiblePanel4.Controls.Add(this.lblSeatMaterial);
            this.collapsiblePanel4.Controls.Add(this.cboSeatMaterial);
            this.collapsiblePanel4.Controls.Add(this.txtSeatMaterial);
            this.collapsiblePanel4.Controls.Add(this.lblLeakageClass);
            this.collapsiblePanel4.Controls.Add(this.cboLeakageClass);
            this.collapsiblePanel4.Controls.Add(this.txtLeakageClass);
            this.collapsiblePanel4.Controls.Add(this.label14);
            this.collapsiblePanel4.Controls.Add(this.cboFlowDirection);
            this.collapsiblePanel4.Controls.Add(this.txtFlowDirection);
            this.collapsiblePanel4.Controls.Add(this.lblMCU);
            this.collapsiblePanel4.Controls.Add(this.cboMCU);
            this.collapsiblePanel4.Controls.Add(this.txtMCU);
            this.collapsiblePanel4.Controls.Add(this.lblOrderCode);
            this.collapsiblePanel4.Controls.Add(this.txtOrderCode);
            this.collapsiblePanel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.collapsiblePanel4.HeaderText = "Valve";
            this.collapsiblePanel4.Location = new System.Drawing.Point(0, 98);
            this.collapsiblePanel4.Name = "collapsiblePanel4";
            this.collapsiblePanel4.Size = new System.Drawing.Size(420, 468);
            this.collapsiblePanel4.TabIndex = 1;
            // lblValveSeries
            this.lblValveSeries.AutoSize = true;
            this.lblValveSeries.Location = new System.Drawing.Point(8, 27);
            this.lblValveSeries.Name = "lblValveSeries";
            this.lblValveSeries.TabIndex = 0;
            this.lblValveSeries.Text = "Valve Series";
            // cboValveSeries
            this.cboValveSeries.Location = new System.Drawing.Point(130, 24);
            this.cboValveSeries.Name = "cboValveSeries";
            this.cboValveSeries.Size = new System.Drawing.Size(200, 21);
            this.cboValveSeries.TabIndex = 1;
            this.cboValveSeries.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // The text of a drop-down list changes with its selection.
            this.cboValveSeries.SelectedIndexChanged += new System.EventHandler(this.cboValveSeries_TextChanged);
            this.cboValveSeries.Click += new System.EventHandler(this.cboValveSeries_Click);
            this.cboValveSeries.SelectedIndexChanged += new System.EventHandler(this.cboValveSeries_SelectedIndexChanged);
            // lblBodyDesign
            this.lblBodyDesign.AutoSize = true;
            this.lblBodyDesign.Location = new System.Drawing.Point(8, 49);
            this.lblBodyDesign.Name = "lblBodyDesign";
            this.lblBodyDesign.TabIndex = 2;
            this.lblBodyDesign.Text = "Body Design";
            // cboBodyDesign
            this.cboBodyDesign.Location = new System.Drawing.Point(130, 46);
            this.cboBodyDesign.Name = "cboBodyDesign";
            this.cboBodyDesign.Size = new System.Drawing.Size(200, 21);
            this.cboBodyDesign.TabIndex = 3;
            this.cboBodyDesign.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBodyDesign.SelectedIndexChanged += new System.EventHandler(this.cboBodyDesign_SelectedIndexChanged);
            // lblPortType
            this.lblPortType.AutoSize = true;
            this.lblPortType.Location = new System.Drawing.Point(8, 71);
            this.lblPortType.Name = "lblPortType";
            this.lblPortType.TabIndex = 4;
            this.lblPortType.Text = "Port Type";
            // cboPortType
            this.cboPortType.Location = new System.Drawing.Point(130, 68);
            this.cboPortType.Name = "cboPortType";
            this.cboPortType.Size = new System.Drawing.Size(200, 21);
            this.cboPortType.TabIndex = 5;
            this.cboPortType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPortType.SelectedIndexChanged += new System.EventHandler(this.cboPortType_SelectedIndexChanged);
            // lblValveSize
            this.lblValveSize.AutoSize = true;
            this.lblValveSize.Location = new System.Drawing.Point(8, 93);
            this.lblValveSize.Name = "lblValveSize";
            this.lblValveSize.TabIndex = 6;
            this.lblValveSize.Text = "Valve Size";
            // cboValveSize
            this.cboValveSize.Location = new System.Drawing.Point(130, 90);
            this.cboValveSize.Name = "cboValveSize";
            this.cboValveSize.Size = new System.Drawing.Size(200, 21);
            this.cboValveSize.TabIndex = 7;
            this.cboValveSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboValveSize.SelectedIndexChanged += new System.EventHandler(this.cboValveSize_SelectedIndexChanged);
            this.cboValveSize.TabIndexChanged += new System.EventHandler(this.cboValveSize_TabIndexChanged);
            // txtValveSize
            this.txtValveSize.Location = new System.Drawing.Point(130, 90);
            this.txtValveSize.Name = "txtValveSize";
            this.txtValveSize.Size = new System.Drawing.Size(200, 20);
            this.txtValveSize.TabIndex = 8;
            // lblRatingStandard
            this.lblRatingStandard.AutoSize = true;
            this.lblRatingStandard.Location = new System.Drawing.Point(8, 115);
            this.lblRatingStandard.Name = "lblRatingStandard";
            this.lblRatingStandard.TabIndex = 9;
            this.lblRatingStandard.Text = "Rating Standard";
            // cboRatingStd
            this.cboRatingStd.Location = new System.Drawing.Point(130, 112);
            this.cboRatingStd.Name = "cboRatingStd";
            this.cboRatingStd.Size = new System.Drawing.Size(200, 21);
            this.cboRatingStd.TabIndex = 10;
            this.cboRatingStd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRatingStd.SelectedIndexChanged += new System.EventHandler(this.cboRatingStd_SelectedIndexChanged);
            // txtRatingStd
            this.txtRatingStd.Location = new System.Drawing.Point(130, 112);
            this.txtRatingStd.Name = "txtRatingStd";
            this.txtRatingStd.Size = new System.Drawing.Size(200, 20);
            this.txtRatingStd.TabIndex = 11;
            this.txtRatingStd.TextChanged += new System.EventHandler(this.txtRatingStd_TextChanged);
            // lblRatingClass
            this.lblRatingClass.AutoSize = true;
            this.lblRatingClass.Location = new System.Drawing.Point(8, 137);
            this.lblRatingClass.Name = "lblRatingClass";
            this.lblRatingClass.TabIndex = 12;
            this.lblRatingClass.Text = "Rating Class";
            // cboRating
            this.cboRating.Location = new System.Drawing.Point(130, 134);
            this.cboRating.Name = "cboRating";
            this.cboRating.Size = new System.Drawing.Size(200, 21);
            this.cboRating.TabIndex = 13;
            this.cboRating.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRating.SelectedIndexChanged += new System.EventHandler(this.cboRating_SelectedIndexChanged);
            // txtRating
            this.txtRating.Location = new System.Drawing.Point(130, 134);
            this.txtRating.Name = "txtRating";
            this.txtRating.Size = new System.Drawing.Size(200, 20);
            this.txtRating.TabIndex = 14;
            this.txtRating.TextChanged += new System.EventHandler(this.txtRating_TextChanged_1);
            // lblBodyMaterials
            this.lblBodyMaterials.AutoSize = true;
            this.lblBodyMaterials.Location = new System.Drawing.Point(8, 159);
            this.lblBodyMaterials.Name = "lblBodyMaterials";
            this.lblBodyMaterials.TabIndex = 15;
            this.lblBodyMaterials.Text = "Body Material";
            // cboBodyMaterial
            this.cboBodyMaterial.Location = new System.Drawing.Point(130, 156);
            this.cboBodyMaterial.Name = "cboBodyMaterial";
            this.cboBodyMaterial.Size = new System.Drawing.Size(200, 21);
            this.cboBodyMaterial.TabIndex = 16;
            this.cboBodyMaterial.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBodyMaterial.SelectedIndexChanged += new System.EventHandler(this.cboBodyMaterial_SelectedIndexChanged);
            this.cboBodyMaterial.SelectionChangeCommitted += new System.EventHandler(this.cboBodyMaterial_SelectionChangeCommitted);
            // txtBodyMaterial
            this.txtBodyMaterial.Location = new System.Drawing.Point(130, 156);
            this.txtBodyMaterial.Name = "txtBodyMaterial";
            this.txtBodyMaterial.Size = new System.Drawing.Size(200, 20);
            this.txtBodyMaterial.TabIndex = 17;
            this.txtBodyMaterial.TextChanged += new System.EventHandler(this.txtBodyMaterial_TextChanged);
            // lblEndConnections
            this.lblEndConnections.AutoSize = true;
            this.lblEndConnections.Location = new System.Drawing.Point(8, 181);
            this.lblEndConnections.Name = "lblEndConnections";
            this.lblEndConnections.TabIndex = 18;
            this.lblEndConnections.Text = "End Connection";
            // cboEndConnection
            this.cboEndConnection.Location = new System.Drawing.Point(130, 178);
            this.cboEndConnection.Name = "cboEndConnection";
            this.cboEndConnection.Size = new System.Drawing.Size(200, 21);
            this.cboEndConnection.TabIndex = 19;
            this.cboEndConnection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEndConnection.SelectedIndexChanged += new System.EventHandler(this.cboEndConnection_SelectedIndexChanged);
            this.cboEndConnection.TabIndexChanged += new System.EventHandler(this.cboEndConnection_TabIndexChanged);
            // txtEndConnection
            this.txtEndConnection.Location = new System.Drawing.Point(130, 178);
            this.txtEndConnection.Name = "txtEndConnection";
            this.txtEndConnection.Size = new System.Drawing.Size(200, 20);
            this.txtEndConnection.TabIndex = 20;
            this.txtEndConnection.TextChanged += new System.EventHandler(this.txtEndConnection_TextChanged_1);
            // label15
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(8, 203);
            this.label15.Name = "label15";
            this.label15.TabIndex = 21;
            this.label15.Text = "Face to Face";
            // cboFacetoFace
            this.cboFacetoFace.Location = new System.Drawing.Point(130, 200);
            this.cboFacetoFace.Name = "cboFacetoFace";
            this.cboFacetoFace.Size = new System.Drawing.Size(200, 21);
            this.cboFacetoFace.TabIndex = 22;
            this.cboFacetoFace.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // txtFacetoFace
            this.txtFacetoFace.Location = new System.Drawing.Point(130, 200);
            this.txtFacetoFace.Name = "txtFacetoFace";
            this.txtFacetoFace.Size = new System.Drawing.Size(200, 20);
            this.txtFacetoFace.TabIndex = 23;
            // lblFlangeFinish
            this.lblFlangeFinish.AutoSize = true;
            this.lblFlangeFinish.Location = new System.Drawing.Point(8, 225);
            this.lblFlangeFinish.Name = "lblFlangeFinish";
            this.lblFlangeFinish.TabIndex = 24;
            this.lblFlangeFinish.Text = "Flange Finish";
            // cboFlangeFinish
            this.cboFlangeFinish.Location = new System.Drawing.Point(130, 222);
            this.cboFlangeFinish.Name = "cboFlangeFinish";
            this.cboFlangeFinish.Size = new System.Drawing.Size(200, 21);
            this.cboFlangeFinish.TabIndex = 25;
            this.cboFlangeFinish.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFlangeFinish.SelectedIndexChanged += new System.EventHandler(this.cboFlangeFinish_SelectedIndexChanged);
            // txtFlangeFinish
            this.txtFlangeFinish.Location = new System.Drawing.Point(130, 222);
            this.txtFlangeFinish.Name = "txtFlangeFinish";
            this.txtFlangeFinish.Size = new System.Drawing.Size(200, 20);
            this.txtFlangeFinish.TabIndex = 26;
            this.txtFlangeFinish.TextChanged += new System.EventHandler(this.txtFlangeFinish_TextChanged);
            // lblService
            this.lblService.AutoSize = true;
            this.lblService.Location = new System.Drawing.Point(8, 247);
            this.lblService.Name = "lblService";
            this.lblService.TabIndex = 27;
            this.lblService.Text = "Service";
            // cboService
            this.cboService.Location = new System.Drawing.Point(130, 244);
            this.cboService.Name = "cboService";
            this.cboService.Size = new System.Drawing.Size(200, 21);
            this.cboService.TabIndex = 28;
            this.cboService.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboService.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cboService_MouseClick);
            this.cboService.SelectedIndexChanged += new System.EventHandler(this.cboService_SelectedIndexChanged);
            // txtService
            this.txtService.Location = new System.Drawing.Point(130, 244);
            this.txtService.Name = "txtService";
            this.txtService.Size = new System.Drawing.Size(200, 20);
            this.txtService.TabIndex = 29;
            // lblTrimType
            this.lblTrimType.AutoSize = true;
            this.lblTrimType.Location = new System.Drawing.Point(8, 269);
            this.lblTrimType.Name = "lblTrimType";
            this.lblTrimType.TabIndex = 30;
            this.lblTrimType.Text = "Trim Type";
            // cboTrimType
            this.cboTrimType.Location = new System.Drawing.Point(130, 266);
            this.cboTrimType.Name = "cboTrimType";
            this.cboTrimType.Size = new System.Drawing.Size(200, 21);
            this.cboTrimType.TabIndex = 31;
            this.cboTrimType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTrimType.SelectedIndexChanged += new System.EventHandler(this.cboTrimType_SelectedIndexChanged);
            // txtTrimType
            this.txtTrimType.Location = new System.Drawing.Point(130, 266);
            this.txtTrimType.Name = "txtTrimType";
            this.txtTrimType.Size = new System.Drawing.Size(200, 20);
            this.txtTrimType.TabIndex = 32;
            this.txtTrimType.TextChanged += new System.EventHandler(this.txtTrimType_TextChanged);
            // lblFlowCharacteristics
            this.lblFlowCharacteristics.AutoSize = true;
            this.lblFlowCharacteristics.Location = new System.Drawing.Point(8, 291);
            this.lblFlowCharacteristics.Name = "lblFlowCharacteristics";
            this.lblFlowCharacteristics.TabIndex = 33;
            this.lblFlowCharacteristics.Text = "Flow Characteristics";
            // cboFlowCharacteristics
            this.cboFlowCharacteristics.Location = new System.Drawing.Point(130, 288);
            this.cboFlowCharacteristics.Name = "cboFlowCharacteristics";
            this.cboFlowCharacteristics.Size = new System.Drawing.Size(200, 21);
            this.cboFlowCharacteristics.TabIndex = 34;
            this.cboFlowCharacteristics.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFlowCharacteristics.SelectedIndexChanged += new System.EventHandler(this.cboFlowCharacteristics_SelectedIndexChanged);
            // txtFlowCharacteristics
            this.txtFlowCharacteristics.Location = new System.Drawing.Point(130, 288);
            this.txtFlowCharacteristics.Name = "txtFlowCharacteristics";
            this.txtFlowCharacteristics.Size = new System.Drawing.Size(200, 20);
            this.txtFlowCharacteristics.TabIndex = 35;
            this.txtFlowCharacteristics.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFlowCharacteristics_KeyPress);
            this.txtFlowCharacteristics.TextChanged += new System.EventHandler(this.txtFlowCharacteristics_TextChanged);
            // lblRated_Cv
            this.lblRated_Cv.AutoSize = true;
            this.lblRated_Cv.Location = new System.Drawing.Point(8, 313);
            this.lblRated_Cv.Name = "lblRated_Cv";
            this.lblRated_Cv.TabIndex = 36;
            this.lblRated_Cv.Text = "Rated Cv";
            // cboRatedCv
            this.cboRatedCv.Location = new System.Drawing.Point(130, 310);
            this.cboRatedCv.Name = "cboRatedCv";
            this.cboRatedCv.Size = new System.Drawing.Size(200, 21);
            this.cboRatedCv.TabIndex = 37;
            this.cboRatedCv.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRatedCv.SelectedIndexChanged += new System.EventHandler(this.cboRatedCv_SelectedIndexChanged);
            // txtRatedCv
            this.txtRatedCv.Location = new System.Drawing.Point(130, 310);
            this.txtRatedCv.Name = "txtRatedCv";
            this.txtRatedCv.Size = new System.Drawing.Size(200, 20);
            this.txtRatedCv.TabIndex = 38;
            this.txtRatedCv.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRatedCv_KeyPress);
            this.txtRatedCv.TextChanged += new System.EventHandler(this.txtRatedCv_TextChanged);
            // txtMinCtrlCV
            this.txtMinCtrlCV.Location = new System.Drawing.Point(335, 310);
            this.txtMinCtrlCV.Name = "txtMinCtrlCV";
            this.txtMinCtrlCV.Size = new System.Drawing.Size(75, 20);
            this.txtMinCtrlCV.TabIndex = 39;
            this.txtMinCtrlCV.ReadOnly = true;
            // label16
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(8, 335);
            this.label16.Name = "label16";
            this.label16.TabIndex = 40;
            this.label16.Text = "Seat Type";
            // cboSeatType
            this.cboSeatType.Location = new System.Drawing.Point(130, 332);
            this.cboSeatType.Name = "cboSeatType";
            this.cboSeatType.Size = new System.Drawing.Size(200, 21);
            this.cboSeatType.TabIndex = 41;
            this.cboSeatType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // txtSeatType
            this.txtSeatType.Location = new System.Drawing.Point(130, 332);
            this.txtSeatType.Name = "txtSeatType";
            this.txtSeatType.Size = new System.Drawing.Size(200, 20);
            this.txtSeatType.TabIndex = 42;
            // lblSeatMaterial
            this.lblSeatMaterial.AutoSize = true;
            this.lblSeatMaterial.Location = new System.Drawing.Point(8, 357);
            this.lblSeatMaterial.Name = "lblSeatMaterial";
            this.lblSeatMaterial.TabIndex = 43;
            this.lblSeatMaterial.Text = "Seat Material";
            // cboSeatMaterial
            this.cboSeatMaterial.Location = new System.Drawing.Point(130, 354);
            this.cboSeatMaterial.Name = "cboSeatMaterial";
            this.cboSeatMaterial.Size = new System.Drawing.Size(200, 21);
            this.cboSeatMaterial.TabIndex = 44;
            this.cboSeatMaterial.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSeatMaterial.SelectedIndexChanged += new System.EventHandler(this.cboSeatMaterial_SelectedIndexChanged);
            this.cboSeatMaterial.SelectionChangeCommitted += new System.EventHandler(this.cboSeatMaterial_SelectionChangeCommitted);
            // txtSeatMaterial
            this.txtSeatMaterial.Location = new System.Drawing.Point(130, 354);
            this.txtSeatMaterial.Name = "txtSeatMaterial";
            this.txtSeatMaterial.Size = new System.Drawing.Size(200, 20);
            this.txtSeatMaterial.TabIndex = 45;
            this.txtSeatMaterial.TextChanged += new System.EventHandler(this.txtSeatMaterial_TextChanged);
            // lblLeakageClass
            this.lblLeakageClass.AutoSize = true;
            this.lblLeakageClass.Location = new System.Drawing.Point(8, 379);
            this.lblLeakageClass.Name = "lblLeakageClass";
            this.lblLeakageClass.TabIndex = 46;
            this.lblLeakageClass.Text = "Leakage Class";
            // cboLeakageClass
            this.cboLeakageClass.Location = new System.Drawing.Point(130, 376);
            this.cboLeakageClass.Name = "cboLeakageClass";
            this.cboLeakageClass.Size = new System.Drawing.Size(200, 21);
            this.cboLeakageClass.TabIndex = 47;
            this.cboLeakageClass.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLeakageClass.SelectedIndexChanged += new System.EventHandler(this.cboLeakageClass_SelectedIndexChanged);
            // txtLeakageClass
            this.txtLeakageClass.Location = new System.Drawing.Point(130, 376);
            this.txtLeakageClass.Name = "txtLeakageClass";
            this.txtLeakageClass.Size = new System.Drawing.Size(200, 20);
            this.txtLeakageClass.TabIndex = 48;
            this.txtLeakageClass.TextChanged += new System.EventHandler(this.txtLeakageClass_TextChanged);
            // label14
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(8, 401);
            this.label14.Name = "label14";
            this.label14.TabIndex = 49;
            this.label14.Text = "Flow Direction";
            // cboFlowDirection
            this.cboFlowDirection.Location = new System.Drawing.Point(130, 398);
            this.cboFlowDirection.Name = "cboFlowDirection";
            this.cboFlowDirection.Size = new System.Drawing.Size(200, 21);
            this.cboFlowDirection.TabIndex = 50;
            this.cboFlowDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // txtFlowDirection
            this.txtFlowDirection.Location = new System.Drawing.Point(130, 398);
            this.txtFlowDirection.Name = "txtFlowDirection";
            this.txtFlowDirection.Size = new System.Drawing.Size(200, 20);
            this.txtFlowDirection.TabIndex = 51;
            // lblMCU
            this.lblMCU.AutoSize = true;
            this.lblMCU.Location = new System.Drawing.Point(8, 423);
            this.lblMCU.Name = "lblMCU";
            this.lblMCU.TabIndex = 52;
            this.lblMCU.Text = "MCU";
            // cboMCU
            this.cboMCU.Location = new System.Drawing.Point(130, 420);
            this.cboMCU.Name = "cboMCU";
            this.cboMCU.Size = new System.Drawing.Size(200, 21);
            this.cboMCU.TabIndex = 53;
            this.cboMCU.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMCU.SelectedIndexChanged += new System.EventHandler(this.cboMCU_SelectedIndexChanged);
            // txtMCU
            this.txtMCU.Location = new System.Drawing.Point(130, 420);
            this.txtMCU.Name = "txtMCU";
            this.txtMCU.Size = new System.Drawing.Size(200, 20);
            this.txtMCU.TabIndex = 54;
            // lblOrderCode
            this.lblOrderCode.AutoSize = true;
            this.lblOrderCode.Location = new System.Drawing.Point(8, 445);
            this.lblOrderCode.Name = "lblOrderCode";
            this.lblOrderCode.TabIndex = 55;
            this.lblOrderCode.Text = "Order Code";
            // txtOrderCode
            this.txtOrderCode.Location = new System.Drawing.Point(130, 442);
            this.txtOrderCode.Name = "txtOrderCode";
            this.txtOrderCode.Size = new System.Drawing.Size(280, 20);
            this.txtOrderCode.TabIndex = 56;
            this.txtOrderCode.TextChanged += new System.EventHandler(this.txtOrderCode_TextChanged);
            // collapsiblePanel1
            this.collapsiblePanel1.Controls.Add(this.label17);
            this.collapsiblePanel1.Controls.Add(this.cboSelCalrivanValveType);
            this.collapsiblePanel1.Controls.Add(this.lblEndConnection);
            this.collapsiblePanel1.Controls.Add(this.cboSelCalrivanEndConnection);
            this.collapsiblePanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.collapsiblePanel1.HeaderText = "Selection Criteria";
            this.collapsiblePanel1.Location = new System.Drawing.Point(0, 0);
            this.collapsiblePanel1.Name = "collapsiblePanel1";
            this.collapsiblePanel1.Size = new System.Drawing.Size(420, 70);
            this.collapsiblePanel1.TabIndex = 0;
            // label17
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(8, 27);
            this.label17.Name = "label17";
            this.label17.TabIndex = 0;
            this.label17.Text = "Valve Type";
            // cboSelCalrivanValveType
            this.cboSelCalrivanValveType.Location = new System.Drawing.Point(130, 24);
            this.cboSelCalrivanValveType.Name = "cboSelCalrivanValveType";
            this.cboSelCalrivanValveType.Size = new System.Drawing.Size(200, 21);
            this.cboSelCalrivanValveType.TabIndex = 1;
            this.cboSelCalrivanValveType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSelCalrivanValveType.SelectedIndexChanged += new System.EventHandler(this.cboSelCalrivanValveType_SelectedIndexChanged);
            // lblEndConnection
            this.lblEndConnection.AutoSize = true;
            this.lblEndConnection.Location = new System.Drawing.Point(8, 49);
            this.lblEndConnection.Name = "lblEndConnection";
            this.lblEndConnection.TabIndex = 2;
            this.lblEndConnection.Text = "End Connection";
            // cboSelCalrivanEndConnection
            this.cboSelCalrivanEndConnection.Location = new System.Drawing.Point(130, 46);
            this.cboSelCalrivanEndConnection.Name = "cboSelCalrivanEndConnection";
            this.cboSelCalrivanEndConnection.Size = new System.Drawing.Size(200, 21);
            this.cboSelCalrivanEndConnection.TabIndex = 3;
            this.cboSelCalrivanEndConnection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSelCalrivanEndConnection.SelectedIndexChanged += new System.EventHandler(this.cboSelCalrivanEndConnection_SelectedIndexChanged);
            // label7
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(8, 77);
            this.label7.Name = "label7";
            this.label7.TabIndex = 1;
            this.label7.Text = "Valve Series";
            // cboCalrivanValveSeries
            this.cboCalrivanValveSeries.Location = new System.Drawing.Point(130, 74);
            this.cboCalrivanValveSeries.Name = "cboCalrivanValveSeries";
            this.cboCalrivanValveSeries.Size = new System.Drawing.Size(200, 21);
            this.cboCalrivanValveSeries.TabIndex = 2;
            this.cboCalrivanValveSeries.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // The text of a drop-down list changes with its selection.
            this.cboCalrivanValveSeries.SelectedIndexChanged += new System.EventHandler(this.cboCalrivanValveSeries_TextChanged);
            this.cboCalrivanValveSeries.SelectedIndexChanged += new System.EventHandler(this.cboCalrivanValveSeries_SelectedIndexChanged);
            // lblCalrivanValveSize
            this.lblCalrivanValveSize.AutoSize = true;
            this.lblCalrivanValveSize.Location = new System.Drawing.Point(8, 99);
            this.lblCalrivanValveSize.Name = "lblCalrivanValveSize";
            this.lblCalrivanValveSize.TabIndex = 3;
            this.lblCalrivanValveSize.Text = "Valve Size";
            // cboCalrivanValveSize
            this.cboCalrivanValveSize.Location = new System.Drawing.Point(130, 96);
            this.cboCalrivanValveSize.Name = "cboCalrivanValveSize";
            this.cboCalrivanValveSize.Size = new System.Drawing.Size(200, 21);
            this.cboCalrivanValveSize.TabIndex = 4;
            this.cboCalrivanValveSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCalrivanValveSize.SelectedIndexChanged += new System.EventHandler(this.cboCalrivanValveSize_SelectedIndexChanged);
            // txtCalrivanValveSize
            this.txtCalrivanValveSize.Location = new System.Drawing.Point(130, 96);
            this.txtCalrivanValveSize.Name = "txtCalrivanValveSize";
            this.txtCalrivanValveSize.Size = new System.Drawing.Size(200, 20);
            this.txtCalrivanValveSize.TabIndex = 5;
            this.txtCalrivanValveSize.TextChanged += new System.EventHandler(this.txtCalrivanValveSize_TextChanged);
            // lblPressRating
            this.lblPressRating.AutoSize = true;
            this.lblPressRating.Location = new System.Drawing.Point(8, 121);
            this.lblPressRating.Name = "lblPressRating";
            this.lblPressRating.TabIndex = 6;
            this.lblPressRating.Text = "Pressure Rating";
            // cboCalrivanPressRating
            this.cboCalrivanPressRating.Location = new System.Drawing.Point(130, 118);
            this.cboCalrivanPressRating.Name = "cboCalrivanPressRating";
            this.cboCalrivanPressRating.Size = new System.Drawing.Size(200, 21);
            this.cboCalrivanPressRating.TabIndex = 7;
            this.cboCalrivanPressRating.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCalrivanPressRating.SelectedIndexChanged += new System.EventHandler(this.cboCalrivanPressRating_SelectedIndexChanged);
            // lblCalrivanRatingStd
            this.lblCalrivanRatingStd.AutoSize = true;
            this.lblCalrivanRatingStd.Location = new System.Drawing.Point(8, 143);
            this.lblCalrivanRatingStd.Name = "lblCalrivanRatingStd";
            this.lblCalrivanRatingStd.TabIndex = 8;
            this.lblCalrivanRatingStd.Text = "Rating Standard";
            // cboCalrivanRatingStd
            this.cboCalrivanRatingStd.Location = new System.Drawing.Point(130, 140);
            this.cboCalrivanRatingStd.Name = "cboCalrivanRatingStd";
            this.cboCalrivanRatingStd.Size = new System.Drawing.Size(200, 21);
            this.cboCalrivanRatingStd.TabIndex = 9;
            this.cboCalrivanRatingStd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCalrivanRatingStd.SelectedIndexChanged += new System.EventHandler(this.cboCalrivanRatingStd_SelectedIndexChanged);
            // txtCalrivanRatingStandard
            this.txtCalrivanRatingStandard.Location = new System.Drawing.Point(130, 140);
            this.txtCalrivanRatingStandard.Name = "txtCalrivanRatingStandard";
            this.txtCalrivanRatingStandard.Size = new System.Drawing.Size(200, 20);
            this.txtCalrivanRatingStandard.TabIndex = 10;
            // lblCalrivanRatingClass
            this.lblCalrivanRatingClass.AutoSize = true;
            this.lblCalrivanRatingClass.Location = new System.Drawing.Point(8, 165);
            this.lblCalrivanRatingClass.Name = "lblCalrivanRatingClass";
            this.lblCalrivanRatingClass.TabIndex = 11;
            this.lblCalrivanRatingClass.Text = "Rating Class";
            // cboCalrivanRating
            this.cboCalrivanRating.Location = new System.Drawing.Point(130, 162);
            this.cboCalrivanRating.Name = "cboCalrivanRating";
            this.cboCalrivanRating.Size = new System.Drawing.Size(200, 21);
            this.cboCalrivanRating.TabIndex = 12;
            this.cboCalrivanRating.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCalrivanRating.SelectedIndexChanged += new System.EventHandler(this.cboCalrivanRatingClass_SelectedIndexChanged);
            // txtCalrivanRating
            this.txtCalrivanRating.Location = new System.Drawing.Point(130, 162);
            this.txtCalrivanRating.Name = "txtCalrivanRating";
            this.txtCalrivanRating.Size = new System.Drawing.Size(200, 20);
            this.txtCalrivanRating.TabIndex = 13;
            this.txtCalrivanRating.TextChanged += new System.EventHandler(this.txtCalrivanRating_TextChanged);
            // lblCalrivanBodyMaterial
            this.lblCalrivanBodyMaterial.AutoSize = true;
            this.lblCalrivanBodyMaterial.Location = new System.Drawing.Point(8, 187);
            this.lblCalrivanBodyMaterial.Name = "lblCalrivanBodyMaterial";
            this.lblCalrivanBodyMaterial.TabIndex = 14;
            this.lblCalrivanBodyMaterial.Text = "Body Material";
            // cboCalrivanBodyMaterial
            this.cboCalrivanBodyMaterial.Location = new System.Drawing.Point(130, 184);
            this.cboCalrivanBodyMaterial.Name = "cboCalrivanBodyMaterial";
            this.cboCalrivanBodyMaterial.Size = new System.Drawing.Size(200, 21);
            this.cboCalrivanBodyMaterial.TabIndex = 15;
            this.cboCalrivanBodyMaterial.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCalrivanBodyMaterial.SelectedIndexChanged += new System.EventHandler(this.cboCalrivanBodyMaterial_SelectedIndexChanged);
            this.cboCalrivanBodyMaterial.SelectionChangeCommitted += new System.EventHandler(this.cboCalrivanBodyMaterial_SelectionChangeCommitted_1);
            // txtCalrivanBodyMaterial
            this.txtCalrivanBodyMaterial.Location = new System.Drawing.Point(130, 184);
            this.txtCalrivanBodyMaterial.Name = "txtCalrivanBodyMaterial";
            this.txtCalrivanBodyMaterial.Size = new System.Drawing.Size(200, 20);
            this.txtCalrivanBodyMaterial.TabIndex = 16;
            this.txtCalrivanBodyMaterial.TextChanged += new System.EventHandler(this.txtCalrivanBodyMaterial_TextChanged);
            // lblFlangeConn
            this.lblFlangeConn.AutoSize = true;
            this.lblFlangeConn.Location = new System.Drawing.Point(8, 209);
            this.lblFlangeConn.Name = "lblFlangeConn";
            this.lblFlangeConn.TabIndex = 17;
            this.lblFlangeConn.Text = "Flange Type";
            // cboCalrivanFlangeConnection
            this.cboCalrivanFlangeConnection.Location = new System.Drawing.Point(130, 206);
            this.cboCalrivanFlangeConnection.Name = "cboCalrivanFlangeConnection";
            this.cboCalrivanFlangeConnection.Size = new System.Drawing.Size(200, 21);
            this.cboCalrivanFlangeConnection.TabIndex = 18;
            this.cboCalrivanFlangeConnection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCalrivanFlangeConnection.SelectedIndexChanged += new System.EventHandler(this.cboCalrivanFlangeConnection_SelectedIndexChanged);
            // txtCalrivanFlangeConn
            this.txtCalrivanFlangeConn.Location = new System.Drawing.Point(130, 206);
            this.txtCalrivanFlangeConn.Name = "txtCalrivanFlangeConn";
            this.txtCalrivanFlangeConn.Size = new System.Drawing.Size(200, 20);
            this.txtCalrivanFlangeConn.TabIndex = 19;
            this.txtCalrivanFlangeConn.TextChanged += new System.EventHandler(this.txtCalrivanFlangeConn_TextChanged);
            // label6
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 231);
            this.label6.Name = "label6";
            this.label6.TabIndex = 20;
            this.label6.Text = "Flange Finish";
            // cboCalrivanFlangeFinish
            this.cboCalrivanFlangeFinish.Location = new System.Drawing.Point(130, 228);
            this.cboCalrivanFlangeFinish.Name = "cboCalrivanFlangeFinish";
            this.cboCalrivanFlangeFinish.Size = new System.Drawing.Size(200, 21);
            this.cboCalrivanFlangeFinish.TabIndex = 21;
            this.cboCalrivanFlangeFinish.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // txtCalrivanFlangFinish
            this.txtCalrivanFlangFinish.Location = new System.Drawing.Point(130, 228);
            this.txtCalrivanFlangFinish.Name = "txtCalrivanFlangFinish";
            this.txtCalrivanFlangFinish.Size = new System.Drawing.Size(200, 20);
            this.txtCalrivanFlangFinish.TabIndex = 22;
            // lblBratService
            this.lblBratService.AutoSize = true;
            this.lblBratService.Location = new System.Drawing.Point(8, 253);
            this.lblBratService.Name = "lblBratService";
            this.lblBratService.TabIndex = 23;
            this.lblBratService.Text = "Service";
            // cboCalrivanService
            this.cboCalrivanService.Location = new System.Drawing.Point(130, 250);
            this.cboCalrivanService.Name = "cboCalrivanService";
            this.cboCalrivanService.Size = new System.Drawing.Size(200, 21);
            this.cboCalrivanService.TabIndex = 24;
            this.cboCalrivanService.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCalrivanService.SelectedIndexChanged += new System.EventHandler(this.cboCalrivanService_SelectedIndexChanged);
            // lblCalrivanFlowChar
            this.lblCalrivanFlowChar.AutoSize = true;
            this.lblCalrivanFlowChar.Location = new System.Drawing.Point(8, 275);
            this.lblCalrivanFlowChar.Name = "lblCalrivanFlowChar";
            this.lblCalrivanFlowChar.TabIndex = 25;
            this.lblCalrivanFlowChar.Text = "Flow Characteristics";
            // cboCalrivanFlowCharacteristics
            this.cboCalrivanFlowCharacteristics.Location = new System.Drawing.Point(130, 272);
            this.cboCalrivanFlowCharacteristics.Name = "cboCalrivanFlowCharacteristics";
            this.cboCalrivanFlowCharacteristics.Size = new System.Drawing.Size(200, 21);
            this.cboCalrivanFlowCharacteristics.TabIndex = 26;
            this.cboCalrivanFlowCharacteristics.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCalrivanFlowCharacteristics.SelectedIndexChanged += new System.EventHandler(this.cboCalrivanFlowCharacteristics_SelectedIndexChanged);
            // txtCalrivanFlowCharacteristics
            this.txtCalrivanFlowCharacteristics.Location = new System.Drawing.Point(130, 272);
            this.txtCalrivanFlowCharacteristics.Name = "txtCalrivanFlowCharacteristics";
            this.txtCalrivanFlowCharacteristics.Size = new System.Drawing.Size(200, 20);
            this.txtCalrivanFlowCharacteristics.TabIndex = 27;
            // lblCalrivanRatedCV
            this.lblCalrivanRatedCV.AutoSize = true;
            this.lblCalrivanRatedCV.Location = new System.Drawing.Point(8, 297);
            this.lblCalrivanRatedCV.Name = "lblCalrivanRatedCV";
            this.lblCalrivanRatedCV.TabIndex = 28;
            this.lblCalrivanRatedCV.Text = "Rated Cv";
            // cboCalrivanRatedCV
            this.cboCalrivanRatedCV.Location = new System.Drawing.Point(130, 294);
            this.cboCalrivanRatedCV.Name = "cboCalrivanRatedCV";
            this.cboCalrivanRatedCV.Size = new System.Drawing.Size(200, 21);
            this.cboCalrivanRatedCV.TabIndex = 29;
            this.cboCalrivanRatedCV.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCalrivanRatedCV.SelectedIndexChanged += new System.EventHandler(this.cboCalrivanRatedCV_SelectedIndexChanged);
            // txtCalrivanRatedCv
            this.txtCalrivanRatedCv.Location = new System.Drawing.Point(130, 294);
            this.txtCalrivanRatedCv.Name = "txtCalrivanRatedCv";
            this.txtCalrivanRatedCv.Size = new System.Drawing.Size(200, 20);
            this.txtCalrivanRatedCv.TabIndex = 30;
            this.txtCalrivanRatedCv.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCalrivanRatedCv_KeyPress_1);
            this.txtCalrivanRatedCv.TextChanged += new System.EventHandler(this.txtCalrivanRatedCv_TextChanged);
            // label12
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(8, 319);
            this.label12.Name = "label12";
            this.label12.TabIndex = 31;
            this.label12.Text = "Seat Type";
            // cboCalrivanSeatType
            this.cboCalrivanSeatType.Location = new System.Drawing.Point(130, 316);
            this.cboCalrivanSeatType.Name = "cboCalrivanSeatType";
            this.cboCalrivanSeatType.Size = new System.Drawing.Size(200, 21);
            this.cboCalrivanSeatType.TabIndex = 32;
            this.cboCalrivanSeatType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCalrivanSeatType.SelectedIndexChanged += new System.EventHandler(this.cboCalrivanSeatType_SelectedIndexChanged);
            // lblCalrivanLeakageClass
            this.lblCalrivanLeakageClass.AutoSize = true;
            this.lblCalrivanLeakageClass.Location = new System.Drawing.Point(8, 341);
            this.lblCalrivanLeakageClass.Name = "lblCalrivanLeakageClass";
            this.lblCalrivanLeakageClass.TabIndex = 33;
            this.lblCalrivanLeakageClass.Text = "Leakage Class";
            // cboCalrivanLeakageClass
            this.cboCalrivanLeakageClass.Location = new System.Drawing.Point(130, 338);
            this.cboCalrivanLeakageClass.Name = "cboCalrivanLeakageClass";
            this.cboCalrivanLeakageClass.Size = new System.Drawing.Size(200, 21);
            this.cboCalrivanLeakageClass.TabIndex = 34;
            this.cboCalrivanLeakageClass.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCalrivanLeakageClass.SelectedIndexChanged += new System.EventHandler(this.cboCalrivanLeakageClass_SelectedIndexChanged);
            // txtCalrivanLeakageClass
            this.txtCalrivanLeakageClass.Location = new System.Drawing.Point(130, 338);
            this.txtCalrivanLeakageClass.Name = "txtCalrivanLeakageClass";
            this.txtCalrivanLeakageClass.Size = new System.Drawing.Size(200, 20);
            this.txtCalrivanLeakageClass.TabIndex = 35;
            this.txtCalrivanLeakageClass.TextChanged += new System.EventHandler(this.txtCalrivanLeakage_TextChanged);
            // lblFlowDirection
            this.lblFlowDirection.AutoSize = true;
            this.lblFlowDirection.Location = new System.Drawing.Point(8, 363);
            this.lblFlowDirection.Name = "lblFlowDirection";
            this.lblFlowDirection.TabIndex = 36;
            this.lblFlowDirection.Text = "Flow Direction";
            // cboCalrivanFlowDirection
            this.cboCalrivanFlowDirection.Location = new System.Drawing.Point(130, 360);
            this.cboCalrivanFlowDirection.Name = "cboCalrivanFlowDirection";
            this.cboCalrivanFlowDirection.Size = new System.Drawing.Size(200, 21);
            this.cboCalrivanFlowDirection.TabIndex = 37;
            this.cboCalrivanFlowDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCalrivanFlowDirection.SelectedIndexChanged += new System.EventHandler(this.cboCalrivanFlowDirection_SelectedIndexChanged);
            // lblMountingCode
            this.lblMountingCode.AutoSize = true;
            this.lblMountingCode.Location = new System.Drawing.Point(8, 385);
            this.lblMountingCode.Name = "lblMountingCode";
            this.lblMountingCode.TabIndex = 38;
            this.lblMountingCode.Text = "Mounting Code";
            // cboCalrivanValveMountingCode
            this.cboCalrivanValveMountingCode.Location = new System.Drawing.Point(130, 382);
            this.cboCalrivanValveMountingCode.Name = "cboCalrivanValveMountingCode";
            this.cboCalrivanValveMountingCode.Size = new System.Drawing.Size(200, 21);
            this.cboCalrivanValveMountingCode.TabIndex = 39;
            this.cboCalrivanValveMountingCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCalrivanValveMountingCode.SelectedIndexChanged += new System.EventHandler(this.cboCalrivanValeMountingCode_SelectedIndexChanged);
            // label5
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 407);
            this.label5.Name = "label5";
            this.label5.TabIndex = 40;
            this.label5.Text = "Extension Bonnet";
            // cboCalrivanExtensionBonnet
            this.cboCalrivanExtensionBonnet.Location = new System.Drawing.Point(130, 404);
            this.cboCalrivanExtensionBonnet.Name = "cboCalrivanExtensionBonnet";
            this.cboCalrivanExtensionBonnet.Size = new System.Drawing.Size(200, 21);
            this.cboCalrivanExtensionBonnet.TabIndex = 41;
            this.cboCalrivanExtensionBonnet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCalrivanExtensionBonnet.SelectedIndexChanged += new System.EventHandler(this.cboCalrivanSlurryType_SelectedIndexChanged);
            // txtCalrivanExtBonnet
            this.txtCalrivanExtBonnet.Location = new System.Drawing.Point(130, 404);
            this.txtCalrivanExtBonnet.Name = "txtCalrivanExtBonnet";
            this.txtCalrivanExtBonnet.Size = new System.Drawing.Size(200, 20);
            this.txtCalrivanExtBonnet.TabIndex = 42;
            // lblCalrivanPainting
            this.lblCalrivanPainting.AutoSize = true;
            this.lblCalrivanPainting.Location = new System.Drawing.Point(8, 429);
            this.lblCalrivanPainting.Name = "lblCalrivanPainting";
            this.lblCalrivanPainting.TabIndex = 43;
            this.lblCalrivanPainting.Text = "Painting";
            // cboCalrivanPainting
            this.cboCalrivanPainting.Location = new System.Drawing.Point(130, 426);
            this.cboCalrivanPainting.Name = "cboCalrivanPainting";
            this.cboCalrivanPainting.Size = new System.Drawing.Size(200, 21);
            this.cboCalrivanPainting.TabIndex = 44;
            this.cboCalrivanPainting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCalrivanPainting.SelectedIndexChanged += new System.EventHandler(this.cboCalrivanPainting_SelectedIndexChanged);
            // txtCalrivanPainting
            this.txtCalrivanPainting.Location = new System.Drawing.Point(130, 426);
            this.txtCalrivanPainting.Name = "txtCalrivanPainting";
            this.txtCalrivanPainting.Size = new System.Drawing.Size(200, 20);
            this.txtCalrivanPainting.TabIndex = 45;
            this.txtCalrivanPainting.TextChanged += new System.EventHandler(this.txtCalrivanPainting_TextChanged);
            // label3
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 451);
            this.label3.Name = "label3";
            this.label3.TabIndex = 46;
            this.label3.Text = "Fire Safe";
            // cboCalrivanFireSafeValve
            this.cboCalrivanFireSafeValve.Location = new System.Drawing.Point(130, 448);
            this.cboCalrivanFireSafeValve.Name = "cboCalrivanFireSafeValve";
            this.cboCalrivanFireSafeValve.Size = new System.Drawing.Size(200, 21);
            this.cboCalrivanFireSafeValve.TabIndex = 47;
            this.cboCalrivanFireSafeValve.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCalrivanFireSafeValve.SelectedIndexChanged += new System.EventHandler(this.cboCalrivanFireSafeValve_SelectedIndexChanged);
            // label13
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(8, 473);
            this.label13.Name = "label13";
            this.label13.TabIndex = 48;
            this.label13.Text = "NACE Compliance";
            // cboCalrivanNaceCompliance
            this.cboCalrivanNaceCompliance.Location = new System.Drawing.Point(130, 470);
            this.cboCalrivanNaceCompliance.Name = "cboCalrivanNaceCompliance";
            this.cboCalrivanNaceCompliance.Size = new System.Drawing.Size(200, 21);
            this.cboCalrivanNaceCompliance.TabIndex = 49;
            this.cboCalrivanNaceCompliance.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCalrivanNaceCompliance.SelectedIndexChanged += new System.EventHandler(this.cboCalrivanFireSafeValve_SelectedIndexChanged);
            // label8
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(8, 495);
            this.label8.Name = "label8";
            this.label8.TabIndex = 50;
            this.label8.Text = "Order Code";
            // txtCalrivanCode
            this.txtCalrivanCode.Location = new System.Drawing.Point(130, 492);
            this.txtCalrivanCode.Name = "txtCalrivanCode";
            this.txtCalrivanCode.Size = new System.Drawing.Size(280, 20);
            this.txtCalrivanCode.TabIndex = 51;
            // collapsiblePanel2
            this.collapsiblePanel2.Controls.Add(this.cboPipesizeuom);
            this.collapsiblePanel2.Controls.Add(this.lblPipeIn);
            this.collapsiblePanel2.Controls.Add(this.lblPipeOut);
            this.collapsiblePanel2.Controls.Add(this.lblsize);
            this.collapsiblePanel2.Controls.Add(this.lblPipeUOM);
            this.collapsiblePanel2.Controls.Add(this.cboPipeInSize);
            this.collapsiblePanel2.Controls.Add(this.txtPipeInSize);
            this.collapsiblePanel2.Controls.Add(this.cboPipeOutSize);
            this.collapsiblePanel2.Controls.Add(this.txtPipeOutSize);
            this.collapsiblePanel2.Controls.Add(this.lblpipesch);
            this.collapsiblePanel2.Controls.Add(this.cboPipeInSch);
            this.collapsiblePanel2.Controls.Add(this.txtPipeInSch);
            this.collapsiblePanel2.Controls.Add(this.cboPipeOutSch);
            this.collapsiblePanel2.Controls.Add(this.txtpipeOutSch);
            this.collapsiblePanel2.Controls.Add(this.lblpipeOD);
            this.collapsiblePanel2.Controls.Add(this.txtPipeInOD);
            this.collapsiblePanel2.Controls.Add(this.txtPipeOutOD);
            this.collapsiblePanel2.Controls.Add(this.cboOdWalluom);
            this.collapsiblePanel2.Controls.Add(this.lblpipewallthickness);
            this.collapsiblePanel2.Controls.Add(this.txtPipeInWall);
            this.collapsiblePanel2.Controls.Add(this.txtPipeOutWall);
            this.collapsiblePanel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.collapsiblePanel2.HeaderText = "Piping";
            this.collapsiblePanel2.Location = new System.Drawing.Point(564, 676);
            this.collapsiblePanel2.Name = "collapsiblePanel2";
            this.collapsiblePanel2.Size = new System.Drawing.Size(426, 136);
            this.collapsiblePanel2.TabIndex = 5;
            // cboPipesizeuom
            this.cboPipesizeuom.Location = new System.Drawing.Point(8, 24);
            this.cboPipesizeuom.Name = "cboPipesizeuom";
            this.cboPipesizeuom.Size = new System.Drawing.Size(80, 21);
            this.cboPipesizeuom.TabIndex = 0;
            this.cboPipesizeuom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPipesizeuom.SelectedIndexChanged += new System.EventHandler(this.cboPipesizeuom_SelectedIndexChanged);
            // lblPipeIn
            this.lblPipeIn.AutoSize = true;
            this.lblPipeIn.Location = new System.Drawing.Point(100, 27);
            this.lblPipeIn.Name = "lblPipeIn";
            this.lblPipeIn.TabIndex = 1;
            this.lblPipeIn.Text = "Inlet";
            // lblPipeOut
            this.lblPipeOut.AutoSize = true;
            this.lblPipeOut.Location = new System.Drawing.Point(260, 27);
            this.lblPipeOut.Name = "lblPipeOut";
            this.lblPipeOut.TabIndex = 2;
            this.lblPipeOut.Text = "Outlet";
            // lblsize
            this.lblsize.AutoSize = true;
            this.lblsize.Location = new System.Drawing.Point(8, 49);
            this.lblsize.Name = "lblsize";
            this.lblsize.TabIndex = 3;
            this.lblsize.Text = "Size";
            // lblPipeUOM
            this.lblPipeUOM.AutoSize = true;
            this.lblPipeUOM.Location = new System.Drawing.Point(40, 49);
            this.lblPipeUOM.Name = "lblPipeUOM";
            this.lblPipeUOM.TabIndex = 4;
            this.lblPipeUOM.Text = "(NPS)";
            // cboPipeInSize
            this.cboPipeInSize.Location = new System.Drawing.Point(100, 46);
            this.cboPipeInSize.Name = "cboPipeInSize";
            this.cboPipeInSize.Size = new System.Drawing.Size(150, 21);
            this.cboPipeInSize.TabIndex = 5;
            this.cboPipeInSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPipeInSize.SelectedIndexChanged += new System.EventHandler(this.cboPipeInSize_SelectedIndexChanged);
            // txtPipeInSize
            this.txtPipeInSize.Location = new System.Drawing.Point(100, 46);
            this.txtPipeInSize.Name = "txtPipeInSize";
            this.txtPipeInSize.Size = new System.Drawing.Size(150, 20);
            this.txtPipeInSize.TabIndex = 6;
            this.txtPipeInSize.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPipeInSize_KeyPress);
            this.txtPipeInSize.Leave += new System.EventHandler(this.txtPipeInSize_Leave);
            this.txtPipeInSize.TextChanged += new System.EventHandler(this.txtPipeInSize_TextChanged);
            // cboPipeOutSize
            this.cboPipeOutSize.Location = new System.Drawing.Point(260, 46);
            this.cboPipeOutSize.Name = "cboPipeOutSize";
            this.cboPipeOutSize.Size = new System.Drawing.Size(150, 21);
            this.cboPipeOutSize.TabIndex = 7;
            this.cboPipeOutSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPipeOutSize.SelectedIndexChanged += new System.EventHandler(this.cboPipeOutSize_SelectedIndexChanged);
            // txtPipeOutSize
            this.txtPipeOutSize.Location = new System.Drawing.Point(260, 46);
            this.txtPipeOutSize.Name = "txtPipeOutSize";
            this.txtPipeOutSize.Size = new System.Drawing.Size(150, 20);
            this.txtPipeOutSize.TabIndex = 8;
            this.txtPipeOutSize.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPipeOutSize_KeyPress);
            this.txtPipeOutSize.Leave += new System.EventHandler(this.txtPipeOutSize_Leave);
            this.txtPipeOutSize.TextChanged += new System.EventHandler(this.txtPipeOutSize_TextChanged);
            // lblpipesch
            this.lblpipesch.AutoSize = true;
            this.lblpipesch.Location = new System.Drawing.Point(8, 71);
            this.lblpipesch.Name = "lblpipesch";
            this.lblpipesch.TabIndex = 9;
            this.lblpipesch.Text = "Schedule";
            // cboPipeInSch
            this.cboPipeInSch.Location = new System.Drawing.Point(100, 68);
            this.cboPipeInSch.Name = "cboPipeInSch";
            this.cboPipeInSch.Size = new System.Drawing.Size(150, 21);
            this.cboPipeInSch.TabIndex = 10;
            this.cboPipeInSch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPipeInSch.SelectedIndexChanged += new System.EventHandler(this.cboPipeInSch_SelectedIndexChanged);
            // txtPipeInSch
            this.txtPipeInSch.Location = new System.Drawing.Point(100, 68);
            this.txtPipeInSch.Name = "txtPipeInSch";
            this.txtPipeInSch.Size = new System.Drawing.Size(150, 20);
            this.txtPipeInSch.TabIndex = 11;
            this.txtPipeInSch.Leave += new System.EventHandler(this.txtPipeInSch_Leave);
            this.txtPipeInSch.TextChanged += new System.EventHandler(this.txtPipeInSch_TextChanged);
            // cboPipeOutSch
            this.cboPipeOutSch.Location = new System.Drawing.Point(260, 68);
            this.cboPipeOutSch.Name = "cboPipeOutSch";
            this.cboPipeOutSch.Size = new System.Drawing.Size(150, 21);
            this.cboPipeOutSch.TabIndex = 12;
            this.cboPipeOutSch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPipeOutSch.SelectedIndexChanged += new System.EventHandler(this.cboPipeOutSch_SelectedIndexChanged);
            // txtpipeOutSch
            this.txtpipeOutSch.Location = new System.Drawing.Point(260, 68);
            this.txtpipeOutSch.Name = "txtpipeOutSch";
            this.txtpipeOutSch.Size = new System.Drawing.Size(150, 20);
            this.txtpipeOutSch.TabIndex = 13;
            this.txtpipeOutSch.Leave += new System.EventHandler(this.txtpipeOutSch_Leave);
            this.txtpipeOutSch.TextChanged += new System.EventHandler(this.txtpipeOutSch_TextChanged);
            // lblpipeOD
            this.lblpipeOD.AutoSize = true;
            this.lblpipeOD.Location = new System.Drawing.Point(8, 93);
            this.lblpipeOD.Name = "lblpipeOD";
            this.lblpipeOD.TabIndex = 14;
            this.lblpipeOD.Text = "OD";
            // txtPipeInOD
            this.txtPipeInOD.Location = new System.Drawing.Point(100, 90);
            this.txtPipeInOD.Name = "txtPipeInOD";
            this.txtPipeInOD.Size = new System.Drawing.Size(70, 20);
            this.txtPipeInOD.TabIndex = 15;
            this.txtPipeInOD.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPipeInOD_KeyPress);
            this.txtPipeInOD.Leave += new System.EventHandler(this.txtPipeInOD_Leave);
            this.txtPipeInOD.TextChanged += new System.EventHandler(this.txtPipeInOD_TextChanged);
            // txtPipeOutOD
            this.txtPipeOutOD.Location = new System.Drawing.Point(260, 90);
            this.txtPipeOutOD.Name = "txtPipeOutOD";
            this.txtPipeOutOD.Size = new System.Drawing.Size(70, 20);
            this.txtPipeOutOD.TabIndex = 16;
            this.txtPipeOutOD.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPipeOutOD_KeyPress);
            this.txtPipeOutOD.Leave += new System.EventHandler(this.txtPipeOutOD_Leave);
            this.txtPipeOutOD.TextChanged += new System.EventHandler(this.txtPipeOutOD_TextChanged);
            // cboOdWalluom
            this.cboOdWalluom.Location = new System.Drawing.Point(340, 90);
            this.cboOdWalluom.Name = "cboOdWalluom";
            this.cboOdWalluom.Size = new System.Drawing.Size(75, 21);
            this.cboOdWalluom.TabIndex = 17;
            this.cboOdWalluom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOdWalluom.SelectedIndexChanged += new System.EventHandler(this.cboOdWalluom_SelectedIndexChanged);
            // lblpipewallthickness
            this.lblpipewallthickness.AutoSize = true;
            this.lblpipewallthickness.Location = new System.Drawing.Point(8, 115);
            this.lblpipewallthickness.Name = "lblpipewallthickness";
            this.lblpipewallthickness.TabIndex = 18;
            this.lblpipewallthickness.Text = "Wall Thickness";
            // txtPipeInWall
            this.txtPipeInWall.Location = new System.Drawing.Point(100, 112);
            this.txtPipeInWall.Name = "txtPipeInWall";
            this.txtPipeInWall.Size = new System.Drawing.Size(70, 20);
            this.txtPipeInWall.TabIndex = 19;
            this.txtPipeInWall.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPipeInWall_KeyPress);
            this.txtPipeInWall.Leave += new System.EventHandler(this.txtPipeInWall_Leave);
            this.txtPipeInWall.TextChanged += new System.EventHandler(this.txtPipeInWall_TextChanged);
            // txtPipeOutWall
            this.txtPipeOutWall.Location = new System.Drawing.Point(260, 112);
            this.txtPipeOutWall.Name = "txtPipeOutWall";
            this.txtPipeOutWall.Size = new System.Drawing.Size(70, 20);
            this.txtPipeOutWall.TabIndex = 20;
            this.txtPipeOutWall.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPipeOutWall_KeyPress);
            this.txtPipeOutWall.Leave += new System.EventHandler(this.txtPipeOutWall_Leave);
            this.txtPipeOutWall.TextChanged += new System.EventHandler(this.txtPipeOutWall_TextChanged);
            // cntMenu
            this.cntMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyToolStripMenuItem,
            this.PasteToCondition1,
            this.PasteToCondition2,
            this.PasteToCondition3,
            this.PasteToCondition4,
            this.pasteToolStripMenuItem,
            this.pasteToNextToolStripMenuItem,
            this.clearToolStripMenuItem});
            this.cntMenu.Size = new System.Drawing.Size(181, 180);
            this.cntMenu.Name = "cntMenu";
            this.cntMenu.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cntMenu_ItemClicked);
            // copyToolStripMenuItem
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Text = "Copy";
            // PasteToCondition1
            this.PasteToCondition1.Name = "PasteToCondition1";
            this.PasteToCondition1.Text = "PasteTo Condition 1";
            // PasteToCondition2
            this.PasteToCondition2.Name = "PasteToCondition2";
            this.PasteToCondition2.Text = "PasteTo Condition 2";
            // PasteToCondition3
            this.PasteToCondition3.Name = "PasteToCondition3";
            this.PasteToCondition3.Text = "PasteTo Condition 3";
            // PasteToCondition4
            this.PasteToCondition4.Name = "PasteToCondition4";
            this.PasteToCondition4.Text = "PasteTo Condition 5";
            // pasteToolStripMenuItem
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            this.pasteToolStripMenuItem.Text = "Paste";
            // pasteToNextToolStripMenuItem
            this.pasteToNextToolStripMenuItem.Name = "pasteToNextToolStripMenuItem";
            this.pasteToNextToolStripMenuItem.Text = "Paste To Next";
            // clearToolStripMenuItem
            this.clearToolStripMenuItem.Name = "clearToolStripMenuItem";
            this.clearToolStripMenuItem.Text = "Clear";
            // frmSizingSelection
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1000, 850);
            this.Controls.Add(this.tabSizing);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSizingSelection";
            this.Text = "Sizing Selection";
            this.Leave += new System.EventHandler(this.frmSizingSelection_Leave);
            this.Load += new System.EventHandler(this.frmSizingSelection_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtGdNoise)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSizing)).EndInit();
            this.cntMenu.ResumeLayout(false);
            this.collapsiblePanel2.ResumeLayout(false);
            this.collapsiblePanel2.PerformLayout();
            this.collapsiblePanel1.ResumeLayout(false);
            this.collapsiblePanel1.PerformLayout();
            this.collapsiblePanel4.ResumeLayout(false);
            this.collapsiblePanel4.PerformLayout();
            this.cpnlSelectionCriteria.ResumeLayout(false);
            this.cpnlSelectionCriteria.PerformLayout();
            this.pnlCalrivan.ResumeLayout(false);
            this.pnlCalrivan.PerformLayout();
            this.pnlElsato.ResumeLayout(false);
            this.pnlElsato.PerformLayout();
            this.collapsiblePanel5.ResumeLayout(false);
            this.collapsiblePanel5.PerformLayout();
            this.pnlServiceCondition.ResumeLayout(false);
            this.pnlServiceCondition.PerformLayout();
            this.collapsiblePanel3.ResumeLayout(false);
            this.collapsiblePanel3.PerformLayout();
            this.cpnl_fluid.ResumeLayout(false);
            this.cpnl_fluid.PerformLayout();
            this.colpnlLineItemInformation.ResumeLayout(false);
            this.colpnlLineItemInformation.PerformLayout();
            this.pnlNoise.ResumeLayout(false);
            this.pnlNoise.PerformLayout();
            this.tabNoiseDetails.ResumeLayout(false);
            this.tabNoiseDetails.PerformLayout();
            this.c1DockingTabPage1.ResumeLayout(false);
            this.c1DockingTabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabSizing)).EndInit();
            this.tabSizing.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private C1.Win.C1Command.C1DockingTabPage c1DockingTabPage1;
        private System.Windows.Forms.TextBox txtMaxDesignPressure;
        private C1.Win.C1Input.C1Button cmdCopyService1;
        private C1.Win.C1Input.C1Button cmdCopyService2;
        private C1.Win.C1Input.C1Button cmdCopyService3;
        private C1.Win.C1Input.C1Button cmdCopyService4;
        private System.Windows.Forms.Button button1;
        private C1.Win.C1SuperTooltip.C1SuperLabel c1SuperLabel1;
        private C1.Win.C1SuperTooltip.C1SuperLabel c1SuperLabel2;
        private C1.Win.C1SuperTooltip.C1SuperLabel c1SuperLabel3;
        private C1.Win.C1SuperTooltip.C1SuperLabel c1SuperLabel4;
        private C1.Win.C1SuperTooltip.C1SuperLabel c1SuperLabel5;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem PasteToCondition4;
        private System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteToNextToolStripMenuItem;
    }
}
