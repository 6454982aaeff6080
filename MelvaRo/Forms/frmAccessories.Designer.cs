namespace MelvaRo.Forms
{
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;
    using OVT;
    using OVT.CustomControls;
    using C1.Win.C1TrueDBGrid;
    using C1.Win.C1Command;

    public partial class frmAccessories : Form
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.tabAccessory = new C1.Win.C1Command.C1DockingTab();
            this.tpgPneumatic = new C1.Win.C1Command.C1DockingTabPage();
            this.cpnl_Pstnr = new OVT.CustomControls.CollapsiblePanel();
            this.cboVolumeBooster_Pstnr = new System.Windows.Forms.ComboBox();
            this.lblPstnrVolBooster = new System.Windows.Forms.Label();
            this.cboByPass_Pstnr = new System.Windows.Forms.ComboBox();
            this.lblBypass_Pstnr = new System.Windows.Forms.Label();
            this.lblCertification_Pstnr = new System.Windows.Forms.Label();
            this.cboCertification_Pstnr = new System.Windows.Forms.ComboBox();
            this.txtMfgandModel_Pstnr = new System.Windows.Forms.TextBox();
            this.txtInputCtrlSgnl_Pstnr = new System.Windows.Forms.TextBox();
            this.lblMfgandModel_Pstnr = new System.Windows.Forms.Label();
            this.cboInputCtrlSgnl_Pstnr = new System.Windows.Forms.ComboBox();
            this.txtCharacteristic_Pstnr = new System.Windows.Forms.TextBox();
            this.lblInputCtrlSgnl_Pstn = new System.Windows.Forms.Label();
            this.txtEnclosure_Pstnr = new System.Windows.Forms.TextBox();
            this.lblType_Pstnr = new System.Windows.Forms.Label();
            this.cboType_Pstnr = new System.Windows.Forms.ComboBox();
            this.lblOnIncOp_Pstnr = new System.Windows.Forms.Label();
            this.lblAction = new System.Windows.Forms.Label();
            this.lblGauges_Pstnr = new System.Windows.Forms.Label();
            this.cboSignalType_Pstnr = new System.Windows.Forms.ComboBox();
            this.cboOnIncOp_Pstnr = new System.Windows.Forms.ComboBox();
            this.lblQty_Pstnr = new System.Windows.Forms.Label();
            this.cboAction_Pstnr = new System.Windows.Forms.ComboBox();
            this.lblSignalType_Pstnr = new System.Windows.Forms.Label();
            this.cboMfgandModel_Pstnr = new System.Windows.Forms.ComboBox();
            this.lblPstnFb_Pstnr = new System.Windows.Forms.Label();
            this.cboGauges_Pstnr = new System.Windows.Forms.ComboBox();
            this.lblEnclosure_Pstnr = new System.Windows.Forms.Label();
            this.lblCharacteristic_Pstnr = new System.Windows.Forms.Label();
            this.cboCharacteristic_Pstnr = new System.Windows.Forms.ComboBox();
            this.cboLimitSwitch_Pstnr = new System.Windows.Forms.ComboBox();
            this.cboPstnFb_Pstnr = new System.Windows.Forms.ComboBox();
            this.cboAlarmSwitch_Pstnr = new System.Windows.Forms.ComboBox();
            this.cboEnclosure_Pstnr = new System.Windows.Forms.ComboBox();
            this.lblAlarmSwitch_Pstnr = new System.Windows.Forms.Label();
            this.lblLimitSwitch_Pstnr = new System.Windows.Forms.Label();
            this.txtQty__Pstnr = new System.Windows.Forms.TextBox();
            this.cpnl_Airset = new OVT.CustomControls.CollapsiblePanel();
            this.lblMfgandModel_Airset = new System.Windows.Forms.Label();
            this.txtMfgandModel_Airset = new System.Windows.Forms.TextBox();
            this.lblGauges_Airset = new System.Windows.Forms.Label();
            this.lblConnection_Airset = new System.Windows.Forms.Label();
            this.txtQty__Airset = new System.Windows.Forms.TextBox();
            this.lblFilter_Airset = new System.Windows.Forms.Label();
            this.lblRange_Airset = new System.Windows.Forms.Label();
            this.cboGauges_Airset = new System.Windows.Forms.ComboBox();
            this.txtRange_Airset = new System.Windows.Forms.TextBox();
            this.cboRange_Airset = new System.Windows.Forms.ComboBox();
            this.cboFilter_Airset = new System.Windows.Forms.ComboBox();
            this.lblQty_Airset = new System.Windows.Forms.Label();
            this.cboConnection_Airset = new System.Windows.Forms.ComboBox();
            this.cboMfgandModel_Airset = new System.Windows.Forms.ComboBox();
            this.txtConnection_Airset = new System.Windows.Forms.TextBox();
            this.cpnl_LmtSw = new OVT.CustomControls.CollapsiblePanel();
            this.lblMfgandModel_LmtSw = new System.Windows.Forms.Label();
            this.lblRating_LmtSw = new System.Windows.Forms.Label();
            this.lblContacts_LmtSw = new System.Windows.Forms.Label();
            this.lbQty__LmtSw = new System.Windows.Forms.Label();
            this.txtContacts_LmtSw = new System.Windows.Forms.TextBox();
            this.txtRating_LmtSw = new System.Windows.Forms.TextBox();
            this.txtType_LmtSw = new System.Windows.Forms.TextBox();
            this.txtMfgandModel_LmtSw = new System.Windows.Forms.TextBox();
            this.cboRating_LmtSw = new System.Windows.Forms.ComboBox();
            this.lblType_LmtSw = new System.Windows.Forms.Label();
            this.lblPosition_LmtSw = new System.Windows.Forms.Label();
            this.cboPosition_LmtSw = new System.Windows.Forms.ComboBox();
            this.cboMfgandModel_LmtSw = new System.Windows.Forms.ComboBox();
            this.cboType_LmtSw = new System.Windows.Forms.ComboBox();
            this.txtQty__LmtSw = new System.Windows.Forms.TextBox();
            this.cboContacts_LmtSw = new System.Windows.Forms.ComboBox();
            this.cpnl_LkupValve = new OVT.CustomControls.CollapsiblePanel();
            this.lblRange_LkupValve = new System.Windows.Forms.Label();
            this.lblMfgandModel_LkupValve = new System.Windows.Forms.Label();
            this.lblQty_LkUpValve = new System.Windows.Forms.Label();
            this.cboRange_LkupValve = new System.Windows.Forms.ComboBox();
            this.cboConnection_LkupValve = new System.Windows.Forms.ComboBox();
            this.txtQty_LkUpValve = new System.Windows.Forms.TextBox();
            this.txtMfgandModel_LkupValve = new System.Windows.Forms.TextBox();
            this.lblConnection_LkupValve = new System.Windows.Forms.Label();
            this.cboMfgandModel_LkupValve = new System.Windows.Forms.ComboBox();
            this.cpnl_VolTank = new OVT.CustomControls.CollapsiblePanel();
            this.lblcboMfgandModel_VolTank = new System.Windows.Forms.Label();
            this.txtQty_VolTank = new System.Windows.Forms.TextBox();
            this.lblQty_VolTank = new System.Windows.Forms.Label();
            this.txtMfgandModel_VolTank = new System.Windows.Forms.TextBox();
            this.cboMfgandModel_VolTank = new System.Windows.Forms.ComboBox();
            this.cpnl_PosInd = new OVT.CustomControls.CollapsiblePanel();
            this.lbloEnclosure_PosInd = new System.Windows.Forms.Label();
            this.cboEnclosure_PosInd = new System.Windows.Forms.ComboBox();
            this.txtMfgandModel_PosInd = new System.Windows.Forms.TextBox();
            this.lblMfgandModel_PosInd = new System.Windows.Forms.Label();
            this.lblAdjPosTarget_PosInd = new System.Windows.Forms.Label();
            this.txtSwitchType_PosInd = new System.Windows.Forms.TextBox();
            this.txtQty__PosInd = new System.Windows.Forms.TextBox();
            this.lblHVDisplay_PosInd = new System.Windows.Forms.Label();
            this.lblType_PosInd = new System.Windows.Forms.Label();
            this.lblSwitchType_PosInd = new System.Windows.Forms.Label();
            this.cboAdjPosTarget_PosInd = new System.Windows.Forms.ComboBox();
            this.cboType_PosInd = new System.Windows.Forms.ComboBox();
            this.lblQty_PstnInd = new System.Windows.Forms.Label();
            this.cboSwitchType_PosInd = new System.Windows.Forms.ComboBox();
            this.cboHVDisplay_PosInd = new System.Windows.Forms.ComboBox();
            this.cboMfgandModel_PosInd = new System.Windows.Forms.ComboBox();
            this.cpnl_DCS = new OVT.CustomControls.CollapsiblePanel();
            this.txtMfgandModel_DCS = new System.Windows.Forms.TextBox();
            this.lblVoltage_DCS = new System.Windows.Forms.Label();
            this.lblMfgandModel_DCS = new System.Windows.Forms.Label();
            this.lblSolenoidType_DCS = new System.Windows.Forms.Label();
            this.lblEnclosure_DCS = new System.Windows.Forms.Label();
            this.txtQty__DCS = new System.Windows.Forms.TextBox();
            this.txtVoltage_DCS = new System.Windows.Forms.TextBox();
            this.lblQty_DCS = new System.Windows.Forms.Label();
            this.cboMfgandModel_DCS = new System.Windows.Forms.ComboBox();
            this.cboEnclosure_DCS = new System.Windows.Forms.ComboBox();
            this.cboSolenoidType_DCS = new System.Windows.Forms.ComboBox();
            this.cboVoltage_DCS = new System.Windows.Forms.ComboBox();
            this.cpnl_Slnd = new OVT.CustomControls.CollapsiblePanel();
            this.lblMfgandModel_Slnd = new System.Windows.Forms.Label();
            this.lblType_Slnd = new System.Windows.Forms.Label();
            this.txtMfgandModel_Slnd = new System.Windows.Forms.TextBox();
            this.lblQty__Slnd = new System.Windows.Forms.Label();
            this.txtEnclosure_Slnd = new System.Windows.Forms.TextBox();
            this.txtVoltage_Slnd = new System.Windows.Forms.TextBox();
            this.lblEnclosure_Snld = new System.Windows.Forms.Label();
            this.txtQty__Slnd = new System.Windows.Forms.TextBox();
            this.lblVoltage_Slnd = new System.Windows.Forms.Label();
            this.cboMfgandModel_Slnd = new System.Windows.Forms.ComboBox();
            this.cboType_Slnd = new System.Windows.Forms.ComboBox();
            this.cboEnclosure_Slnd = new System.Windows.Forms.ComboBox();
            this.cboVoltage_Slnd = new System.Windows.Forms.ComboBox();
            this.cpnl_VolBstr = new OVT.CustomControls.CollapsiblePanel();
            this.lblMfgandModel_VolBstr = new System.Windows.Forms.Label();
            this.lblQty_VolBstr = new System.Windows.Forms.Label();
            this.txtQty_VolBstr = new System.Windows.Forms.TextBox();
            this.txtMfgandModel_VolBstr = new System.Windows.Forms.TextBox();
            this.cboMfgandModel_VolBstr = new System.Windows.Forms.ComboBox();
            this.tpgElectric = new C1.Win.C1Command.C1DockingTabPage();
            this.cpnl_CtrlStn = new OVT.CustomControls.CollapsiblePanel();
            this.lblMfgandModel_CtrlStn = new System.Windows.Forms.Label();
            this.txtMfgandModel_CtrlStn = new System.Windows.Forms.TextBox();
            this.cboMfgandModel_CtrlStn = new System.Windows.Forms.ComboBox();
            this.cpnl_ServoCtrl = new OVT.CustomControls.CollapsiblePanel();
            this.lblMfgandModel_ServoCtrl = new System.Windows.Forms.Label();
            this.lblType_ServoCtrl = new System.Windows.Forms.Label();
            this.cboType_ServoCtrl = new System.Windows.Forms.ComboBox();
            this.cboMfgandModel_ServoCtrl = new System.Windows.Forms.ComboBox();
            this.lblQty__ServoCtrl = new System.Windows.Forms.Label();
            this.txtQty__ServoCtrl = new System.Windows.Forms.TextBox();
            this.cpnl_TorqueLmtSw = new OVT.CustomControls.CollapsiblePanel();
            this.lblMfgandModel_TLS = new System.Windows.Forms.Label();
            this.lblEnclosure_TorqueLmtSw = new System.Windows.Forms.Label();
            this.txtMfgandModel_TorqueLmtSw = new System.Windows.Forms.TextBox();
            this.lblRating_TorqueLmtSw = new System.Windows.Forms.Label();
            this.txtSwitches_TorqueLmtSw = new System.Windows.Forms.TextBox();
            this.txtRating_TorqueLmtSw = new System.Windows.Forms.TextBox();
            this.txtEnclosure_TorqueLmtSw = new System.Windows.Forms.TextBox();
            this.cboEnclosure_TorqueLmtSw = new System.Windows.Forms.ComboBox();
            this.lblSwitches_TorqueLmtSw = new System.Windows.Forms.Label();
            this.cboMfgandModel_TorqueLmtSw = new System.Windows.Forms.ComboBox();
            this.cboRating_TorqueLmtSw = new System.Windows.Forms.ComboBox();
            this.cboSwitches_TorqueLmtSw = new System.Windows.Forms.ComboBox();
            this.cpnl_Heater = new OVT.CustomControls.CollapsiblePanel();
            this.lblMfgandModel_Heater = new System.Windows.Forms.Label();
            this.lblQty_Heater = new System.Windows.Forms.Label();
            this.txtMfgandModel_Heater = new System.Windows.Forms.TextBox();
            this.cboMfgandModel_Heater = new System.Windows.Forms.ComboBox();
            this.txtQty_Heater = new System.Windows.Forms.TextBox();
            this.lblEnclosure_LmtSwitch = new System.Windows.Forms.Label();
            this.cboEnclosure_LmtSw = new System.Windows.Forms.ComboBox();
            this.txtEnclosure_LmtSw = new System.Windows.Forms.TextBox();
            this.txtFilter_Airset = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.tabAccessory)).BeginInit();
            this.tabAccessory.SuspendLayout();
            this.tpgPneumatic.SuspendLayout();
            this.cpnl_Pstnr.SuspendLayout();
            this.cpnl_Airset.SuspendLayout();
            this.cpnl_LmtSw.SuspendLayout();
            this.cpnl_LkupValve.SuspendLayout();
            this.cpnl_VolTank.SuspendLayout();
            this.cpnl_PosInd.SuspendLayout();
            this.cpnl_DCS.SuspendLayout();
            this.cpnl_Slnd.SuspendLayout();
            this.cpnl_VolBstr.SuspendLayout();
            this.tpgElectric.SuspendLayout();
            this.cpnl_CtrlStn.SuspendLayout();
            this.cpnl_ServoCtrl.SuspendLayout();
            this.cpnl_TorqueLmtSw.SuspendLayout();
            this.cpnl_Heater.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabAccessory
            // 
            this.tabAccessory.BackColor = System.Drawing.SystemColors.ControlLight;
            this.tabAccessory.Controls.Add(this.tpgPneumatic);
            this.tabAccessory.Controls.Add(this.tpgElectric);
            this.tabAccessory.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabAccessory.Location = new System.Drawing.Point(0, -2);
            this.tabAccessory.Name = "tabAccessory";
            this.tabAccessory.Size = new System.Drawing.Size(816, 627);
            this.tabAccessory.TabAreaBackColor = System.Drawing.Color.White;
            this.tabAccessory.TabIndex = 1;
            this.tabAccessory.TabsSpacing = -1;
            this.tabAccessory.TabStyle = C1.Win.C1Command.TabStyleEnum.Rounded;
            this.tabAccessory.VisualStyle = C1.Win.C1Command.VisualStyle.Custom;
            this.tabAccessory.SelectedIndexChanging += new C1.Win.C1Command.SelectedIndexChangingEventHandler(tabAccessory_SelectedIndexChanging);
            this.tabAccessory.Leave += new System.EventHandler(tabAccessory_Leave);
            // 
            // tpgPneumatic
            // 
            this.tpgPneumatic.BackColor = System.Drawing.Color.White;
            this.tpgPneumatic.CaptionText = "Northwind Valves-Accessories";
            this.tpgPneumatic.Controls.Add(this.cpnl_Pstnr);
            this.tpgPneumatic.Controls.Add(this.cpnl_Airset);
            this.tpgPneumatic.Controls.Add(this.cpnl_LmtSw);
            this.tpgPneumatic.Controls.Add(this.cpnl_LkupValve);
            this.tpgPneumatic.Controls.Add(this.cpnl_VolTank);
            this.tpgPneumatic.Controls.Add(this.cpnl_PosInd);
            this.tpgPneumatic.Controls.Add(this.cpnl_DCS);
            this.tpgPneumatic.Controls.Add(this.cpnl_Slnd);
            this.tpgPneumatic.Controls.Add(this.cpnl_VolBstr);
            this.tpgPneumatic.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tpgPneumatic.Location = new System.Drawing.Point(1, 25);
            this.tpgPneumatic.Name = "tpgPneumatic";
            this.tpgPneumatic.Size = new System.Drawing.Size(814, 601);
            this.tpgPneumatic.TabBackColor = System.Drawing.Color.LightGray;
            this.tpgPneumatic.TabBackColorSelected = System.Drawing.Color.White;
            this.tpgPneumatic.TabIndex = 0;
            this.tpgPneumatic.Text = "Pneumatic Actuator";
            // 
            // cpnl_Pstnr
            // 
            this.cpnl_Pstnr.BackColor = System.Drawing.Color.Transparent;
            this.cpnl_Pstnr.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cpnl_Pstnr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cpnl_Pstnr.Controls.Add(this.cboVolumeBooster_Pstnr);
            this.cpnl_Pstnr.Controls.Add(this.lblPstnrVolBooster);
            this.cpnl_Pstnr.Controls.Add(this.cboByPass_Pstnr);
            this.cpnl_Pstnr.Controls.Add(this.lblBypass_Pstnr);
            this.cpnl_Pstnr.Controls.Add(this.lblCertification_Pstnr);
            this.cpnl_Pstnr.Controls.Add(this.cboCertification_Pstnr);
            this.cpnl_Pstnr.Controls.Add(this.txtMfgandModel_Pstnr);
            this.cpnl_Pstnr.Controls.Add(this.txtInputCtrlSgnl_Pstnr);
            this.cpnl_Pstnr.Controls.Add(this.lblMfgandModel_Pstnr);
            this.cpnl_Pstnr.Controls.Add(this.cboInputCtrlSgnl_Pstnr);
            this.cpnl_Pstnr.Controls.Add(this.txtCharacteristic_Pstnr);
            this.cpnl_Pstnr.Controls.Add(this.lblInputCtrlSgnl_Pstn);
            this.cpnl_Pstnr.Controls.Add(this.txtEnclosure_Pstnr);
            this.cpnl_Pstnr.Controls.Add(this.lblType_Pstnr);
            this.cpnl_Pstnr.Controls.Add(this.cboType_Pstnr);
            this.cpnl_Pstnr.Controls.Add(this.lblOnIncOp_Pstnr);
            this.cpnl_Pstnr.Controls.Add(this.lblAction);
            this.cpnl_Pstnr.Controls.Add(this.lblGauges_Pstnr);
            this.cpnl_Pstnr.Controls.Add(this.cboSignalType_Pstnr);
            this.cpnl_Pstnr.Controls.Add(this.cboOnIncOp_Pstnr);
            this.cpnl_Pstnr.Controls.Add(this.lblQty_Pstnr);
            this.cpnl_Pstnr.Controls.Add(this.cboAction_Pstnr);
            this.cpnl_Pstnr.Controls.Add(this.lblSignalType_Pstnr);
            this.cpnl_Pstnr.Controls.Add(this.cboMfgandModel_Pstnr);
            this.cpnl_Pstnr.Controls.Add(this.lblPstnFb_Pstnr);
            this.cpnl_Pstnr.Controls.Add(this.cboGauges_Pstnr);
            this.cpnl_Pstnr.Controls.Add(this.lblEnclosure_Pstnr);
            this.cpnl_Pstnr.Controls.Add(this.lblCharacteristic_Pstnr);
            this.cpnl_Pstnr.Controls.Add(this.cboCharacteristic_Pstnr);
            this.cpnl_Pstnr.Controls.Add(this.cboLimitSwitch_Pstnr);
            this.cpnl_Pstnr.Controls.Add(this.cboPstnFb_Pstnr);
            this.cpnl_Pstnr.Controls.Add(this.cboAlarmSwitch_Pstnr);
            this.cpnl_Pstnr.Controls.Add(this.cboEnclosure_Pstnr);
            this.cpnl_Pstnr.Controls.Add(this.lblAlarmSwitch_Pstnr);
            this.cpnl_Pstnr.Controls.Add(this.lblLimitSwitch_Pstnr);
            this.cpnl_Pstnr.Controls.Add(this.txtQty__Pstnr);
            this.cpnl_Pstnr.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cpnl_Pstnr.HeaderFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cpnl_Pstnr.HeaderImage = null;
            this.cpnl_Pstnr.HeaderLeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.cpnl_Pstnr.HeaderRightColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.cpnl_Pstnr.HeaderText = "Positioner";
            this.cpnl_Pstnr.HeaderTextColor = System.Drawing.Color.White;
            this.cpnl_Pstnr.IsCollapsible = false;
            this.cpnl_Pstnr.Location = new System.Drawing.Point(4, 4);
            this.cpnl_Pstnr.Name = "cpnl_Pstnr";
            this.cpnl_Pstnr.Size = new System.Drawing.Size(268, 400);
            this.cpnl_Pstnr.TabIndex = 26;
            // 
            // cboVolumeBooster_Pstnr
            // 
            this.cboVolumeBooster_Pstnr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboVolumeBooster_Pstnr.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboVolumeBooster_Pstnr.FormattingEnabled = true;
            this.cboVolumeBooster_Pstnr.Location = new System.Drawing.Point(99, 206);
            this.cboVolumeBooster_Pstnr.Name = "cboVolumeBooster_Pstnr";
            this.cboVolumeBooster_Pstnr.Size = new System.Drawing.Size(154, 21);
            this.cboVolumeBooster_Pstnr.TabIndex = 39;
            this.cboVolumeBooster_Pstnr.SelectedIndexChanged += new System.EventHandler(cboVolumeBooster_Pstnr_SelectedIndexChanged);
            this.cboVolumeBooster_Pstnr.MouseHover += new System.EventHandler(cboVolumeBooster_Pstnr_MouseHover);
            // 
            // lblPstnrVolBooster
            // 
            this.lblPstnrVolBooster.AutoSize = true;
            this.lblPstnrVolBooster.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPstnrVolBooster.Location = new System.Drawing.Point(2, 210);
            this.lblPstnrVolBooster.Name = "lblPstnrVolBooster";
            this.lblPstnrVolBooster.Size = new System.Drawing.Size(98, 13);
            this.lblPstnrVolBooster.TabIndex = 38;
            this.lblPstnrVolBooster.Text = "Volume Booster";
            // 
            // cboByPass_Pstnr
            // 
            this.cboByPass_Pstnr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboByPass_Pstnr.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboByPass_Pstnr.FormattingEnabled = true;
            this.cboByPass_Pstnr.Location = new System.Drawing.Point(99, 376);
            this.cboByPass_Pstnr.Name = "cboByPass_Pstnr";
            this.cboByPass_Pstnr.Size = new System.Drawing.Size(154, 21);
            this.cboByPass_Pstnr.TabIndex = 37;
            // 
            // lblBypass_Pstnr
            // 
            this.lblBypass_Pstnr.AutoSize = true;
            this.lblBypass_Pstnr.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBypass_Pstnr.Location = new System.Drawing.Point(5, 381);
            this.lblBypass_Pstnr.Name = "lblBypass_Pstnr";
            this.lblBypass_Pstnr.Size = new System.Drawing.Size(48, 13);
            this.lblBypass_Pstnr.TabIndex = 36;
            this.lblBypass_Pstnr.Text = "Bypass";
            // 
            // lblCertification_Pstnr
            // 
            this.lblCertification_Pstnr.AutoSize = true;
            this.lblCertification_Pstnr.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCertification_Pstnr.Location = new System.Drawing.Point(3, 333);
            this.lblCertification_Pstnr.Name = "lblCertification_Pstnr";
            this.lblCertification_Pstnr.Size = new System.Drawing.Size(76, 13);
            this.lblCertification_Pstnr.TabIndex = 30;
            this.lblCertification_Pstnr.Text = "Certification";
            // 
            // cboCertification_Pstnr
            // 
            this.cboCertification_Pstnr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCertification_Pstnr.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboCertification_Pstnr.FormattingEnabled = true;
            this.cboCertification_Pstnr.Location = new System.Drawing.Point(99, 328);
            this.cboCertification_Pstnr.Name = "cboCertification_Pstnr";
            this.cboCertification_Pstnr.Size = new System.Drawing.Size(154, 21);
            this.cboCertification_Pstnr.TabIndex = 31;
            this.cboCertification_Pstnr.SelectedIndexChanged += new System.EventHandler(cboCertification_Pstnr_SelectedIndexChanged);
            this.cboCertification_Pstnr.MouseHover += new System.EventHandler(cboCertification_Pstnr_MouseHover);
            // 
            // txtMfgandModel_Pstnr
            // 
            this.txtMfgandModel_Pstnr.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(215)))), ((int)(((byte)(150)))));
            this.txtMfgandModel_Pstnr.CausesValidation = false;
            this.txtMfgandModel_Pstnr.Location = new System.Drawing.Point(99, 32);
            this.txtMfgandModel_Pstnr.MaxLength = 255;
            this.txtMfgandModel_Pstnr.Name = "txtMfgandModel_Pstnr";
            this.txtMfgandModel_Pstnr.Size = new System.Drawing.Size(136, 21);
            this.txtMfgandModel_Pstnr.TabIndex = 29;
            this.txtMfgandModel_Pstnr.Visible = false;
            this.txtMfgandModel_Pstnr.TextChanged += new System.EventHandler(txtMfgandModel_Pstnr_TextChanged);
            // 
            // txtInputCtrlSgnl_Pstnr
            // 
            this.txtInputCtrlSgnl_Pstnr.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(215)))), ((int)(((byte)(150)))));
            this.txtInputCtrlSgnl_Pstnr.CausesValidation = false;
            this.txtInputCtrlSgnl_Pstnr.Location = new System.Drawing.Point(99, 107);
            this.txtInputCtrlSgnl_Pstnr.MaxLength = 255;
            this.txtInputCtrlSgnl_Pstnr.Name = "txtInputCtrlSgnl_Pstnr";
            this.txtInputCtrlSgnl_Pstnr.Size = new System.Drawing.Size(136, 21);
            this.txtInputCtrlSgnl_Pstnr.TabIndex = 29;
            this.txtInputCtrlSgnl_Pstnr.Visible = false;
            this.txtInputCtrlSgnl_Pstnr.TextChanged += new System.EventHandler(txtInputCtrlSgnl_Pstnr_TextChanged);
            // 
            // lblMfgandModel_Pstnr
            // 
            this.lblMfgandModel_Pstnr.AutoSize = true;
            this.lblMfgandModel_Pstnr.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMfgandModel_Pstnr.Location = new System.Drawing.Point(3, 38);
            this.lblMfgandModel_Pstnr.Name = "lblMfgandModel_Pstnr";
            this.lblMfgandModel_Pstnr.Size = new System.Drawing.Size(93, 13);
            this.lblMfgandModel_Pstnr.TabIndex = 19;
            this.lblMfgandModel_Pstnr.Text = "Mfg. and Model";
            // 
            // cboInputCtrlSgnl_Pstnr
            // 
            this.cboInputCtrlSgnl_Pstnr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboInputCtrlSgnl_Pstnr.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboInputCtrlSgnl_Pstnr.FormattingEnabled = true;
            this.cboInputCtrlSgnl_Pstnr.Location = new System.Drawing.Point(99, 107);
            this.cboInputCtrlSgnl_Pstnr.Name = "cboInputCtrlSgnl_Pstnr";
            this.cboInputCtrlSgnl_Pstnr.Size = new System.Drawing.Size(154, 21);
            this.cboInputCtrlSgnl_Pstnr.TabIndex = 28;
            this.cboInputCtrlSgnl_Pstnr.SelectedIndexChanged += new System.EventHandler(cboInputCtrlSgnl_Pstnr_SelectedIndexChanged);
            this.cboInputCtrlSgnl_Pstnr.MouseHover += new System.EventHandler(cboInputCtrlSgnl_Pstnr_MouseHover);
            // 
            // txtCharacteristic_Pstnr
            // 
            this.txtCharacteristic_Pstnr.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(215)))), ((int)(((byte)(150)))));
            this.txtCharacteristic_Pstnr.CausesValidation = false;
            this.txtCharacteristic_Pstnr.Location = new System.Drawing.Point(99, 182);
            this.txtCharacteristic_Pstnr.MaxLength = 255;
            this.txtCharacteristic_Pstnr.Name = "txtCharacteristic_Pstnr";
            this.txtCharacteristic_Pstnr.Size = new System.Drawing.Size(136, 21);
            this.txtCharacteristic_Pstnr.TabIndex = 29;
            this.txtCharacteristic_Pstnr.Visible = false;
            this.txtCharacteristic_Pstnr.TextChanged += new System.EventHandler(txtCharacteristic_Pstnr_TextChanged);
            // 
            // lblInputCtrlSgnl_Pstn
            // 
            this.lblInputCtrlSgnl_Pstn.AutoSize = true;
            this.lblInputCtrlSgnl_Pstn.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInputCtrlSgnl_Pstn.Location = new System.Drawing.Point(3, 112);
            this.lblInputCtrlSgnl_Pstn.Name = "lblInputCtrlSgnl_Pstn";
            this.lblInputCtrlSgnl_Pstn.Size = new System.Drawing.Size(95, 13);
            this.lblInputCtrlSgnl_Pstn.TabIndex = 20;
            this.lblInputCtrlSgnl_Pstn.Text = "Input (ctrl) Sig.";
            // 
            // txtEnclosure_Pstnr
            // 
            this.txtEnclosure_Pstnr.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(215)))), ((int)(((byte)(150)))));
            this.txtEnclosure_Pstnr.CausesValidation = false;
            this.txtEnclosure_Pstnr.Location = new System.Drawing.Point(99, 304);
            this.txtEnclosure_Pstnr.MaxLength = 255;
            this.txtEnclosure_Pstnr.Name = "txtEnclosure_Pstnr";
            this.txtEnclosure_Pstnr.Size = new System.Drawing.Size(136, 21);
            this.txtEnclosure_Pstnr.TabIndex = 29;
            this.txtEnclosure_Pstnr.Visible = false;
            this.txtEnclosure_Pstnr.TextChanged += new System.EventHandler(txtEnclosure_Pstnr_TextChanged);
            // 
            // lblType_Pstnr
            // 
            this.lblType_Pstnr.AutoSize = true;
            this.lblType_Pstnr.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblType_Pstnr.Location = new System.Drawing.Point(4, 63);
            this.lblType_Pstnr.Name = "lblType_Pstnr";
            this.lblType_Pstnr.Size = new System.Drawing.Size(35, 13);
            this.lblType_Pstnr.TabIndex = 19;
            this.lblType_Pstnr.Text = "Type";
            // 
            // cboType_Pstnr
            // 
            this.cboType_Pstnr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboType_Pstnr.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboType_Pstnr.FormattingEnabled = true;
            this.cboType_Pstnr.Location = new System.Drawing.Point(99, 57);
            this.cboType_Pstnr.Name = "cboType_Pstnr";
            this.cboType_Pstnr.Size = new System.Drawing.Size(154, 21);
            this.cboType_Pstnr.TabIndex = 28;
            this.cboType_Pstnr.SelectedIndexChanged += new System.EventHandler(cboType_Pstnr_SelectedIndexChanged);
            this.cboType_Pstnr.MouseHover += new System.EventHandler(cboType_Pstnr_MouseHover);
            // 
            // lblOnIncOp_Pstnr
            // 
            this.lblOnIncOp_Pstnr.AutoSize = true;
            this.lblOnIncOp_Pstnr.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOnIncOp_Pstnr.Location = new System.Drawing.Point(6, 137);
            this.lblOnIncOp_Pstnr.Name = "lblOnIncOp_Pstnr";
            this.lblOnIncOp_Pstnr.Size = new System.Drawing.Size(94, 13);
            this.lblOnIncOp_Pstnr.TabIndex = 21;
            this.lblOnIncOp_Pstnr.Text = "On Inc Sig. o/p";
            // 
            // lblAction
            // 
            this.lblAction.AutoSize = true;
            this.lblAction.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAction.Location = new System.Drawing.Point(6, 137);
            this.lblAction.Name = "lblAction";
            this.lblAction.Size = new System.Drawing.Size(42, 13);
            this.lblAction.TabIndex = 21;
            this.lblAction.Text = "Action";
            // 
            // lblGauges_Pstnr
            // 
            this.lblGauges_Pstnr.AutoSize = true;
            this.lblGauges_Pstnr.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGauges_Pstnr.Location = new System.Drawing.Point(3, 163);
            this.lblGauges_Pstnr.Name = "lblGauges_Pstnr";
            this.lblGauges_Pstnr.Size = new System.Drawing.Size(50, 13);
            this.lblGauges_Pstnr.TabIndex = 23;
            this.lblGauges_Pstnr.Text = "Gauges";
            // 
            // cboSignalType_Pstnr
            // 
            this.cboSignalType_Pstnr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSignalType_Pstnr.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboSignalType_Pstnr.FormattingEnabled = true;
            this.cboSignalType_Pstnr.Location = new System.Drawing.Point(99, 82);
            this.cboSignalType_Pstnr.Name = "cboSignalType_Pstnr";
            this.cboSignalType_Pstnr.Size = new System.Drawing.Size(154, 21);
            this.cboSignalType_Pstnr.TabIndex = 28;
            this.cboSignalType_Pstnr.SelectedIndexChanged += new System.EventHandler(cboSignalType_Pstnr_SelectedIndexChanged);
            this.cboSignalType_Pstnr.MouseHover += new System.EventHandler(cboSignalType_Pstnr_MouseHover);
            // 
            // cboOnIncOp_Pstnr
            // 
            this.cboOnIncOp_Pstnr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOnIncOp_Pstnr.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboOnIncOp_Pstnr.FormattingEnabled = true;
            this.cboOnIncOp_Pstnr.Location = new System.Drawing.Point(100, 132);
            this.cboOnIncOp_Pstnr.Name = "cboOnIncOp_Pstnr";
            this.cboOnIncOp_Pstnr.Size = new System.Drawing.Size(154, 21);
            this.cboOnIncOp_Pstnr.TabIndex = 28;
            this.cboOnIncOp_Pstnr.SelectedIndexChanged += new System.EventHandler(cboOnIncOp_Pstnr_SelectedIndexChanged);
            this.cboOnIncOp_Pstnr.MouseHover += new System.EventHandler(cboOnIncOp_Pstnr_MouseHover);
            // 
            // lblQty_Pstnr
            // 
            this.lblQty_Pstnr.AutoSize = true;
            this.lblQty_Pstnr.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQty_Pstnr.Location = new System.Drawing.Point(4, 357);
            this.lblQty_Pstnr.Name = "lblQty_Pstnr";
            this.lblQty_Pstnr.Size = new System.Drawing.Size(55, 13);
            this.lblQty_Pstnr.TabIndex = 27;
            this.lblQty_Pstnr.Text = "Quantity";
            // 
            // cboAction_Pstnr
            // 
            this.cboAction_Pstnr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAction_Pstnr.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboAction_Pstnr.FormattingEnabled = true;
            this.cboAction_Pstnr.Location = new System.Drawing.Point(100, 132);
            this.cboAction_Pstnr.Name = "cboAction_Pstnr";
            this.cboAction_Pstnr.Size = new System.Drawing.Size(154, 21);
            this.cboAction_Pstnr.TabIndex = 28;
            this.cboAction_Pstnr.SelectedIndexChanged += new System.EventHandler(cboAction_Pstnr_SelectedIndexChanged);
            // 
            // lblSignalType_Pstnr
            // 
            this.lblSignalType_Pstnr.AutoSize = true;
            this.lblSignalType_Pstnr.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSignalType_Pstnr.Location = new System.Drawing.Point(3, 88);
            this.lblSignalType_Pstnr.Name = "lblSignalType_Pstnr";
            this.lblSignalType_Pstnr.Size = new System.Drawing.Size(74, 13);
            this.lblSignalType_Pstnr.TabIndex = 20;
            this.lblSignalType_Pstnr.Text = "Signal Type";
            // 
            // cboMfgandModel_Pstnr
            // 
            this.cboMfgandModel_Pstnr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMfgandModel_Pstnr.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboMfgandModel_Pstnr.FormattingEnabled = true;
            this.cboMfgandModel_Pstnr.Location = new System.Drawing.Point(99, 32);
            this.cboMfgandModel_Pstnr.Name = "cboMfgandModel_Pstnr";
            this.cboMfgandModel_Pstnr.Size = new System.Drawing.Size(154, 21);
            this.cboMfgandModel_Pstnr.TabIndex = 28;
            this.cboMfgandModel_Pstnr.SelectedIndexChanged += new System.EventHandler(cboMfgandModel_Pstnr_SelectedIndexChanged);
            this.cboMfgandModel_Pstnr.MouseHover += new System.EventHandler(cboMfgandModel_Pstnr_MouseHover);
            // 
            // lblPstnFb_Pstnr
            // 
            this.lblPstnFb_Pstnr.AutoSize = true;
            this.lblPstnFb_Pstnr.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPstnFb_Pstnr.Location = new System.Drawing.Point(3, 235);
            this.lblPstnFb_Pstnr.Name = "lblPstnFb_Pstnr";
            this.lblPstnFb_Pstnr.Size = new System.Drawing.Size(74, 13);
            this.lblPstnFb_Pstnr.TabIndex = 26;
            this.lblPstnFb_Pstnr.Text = "Position F/B";
            // 
            // cboGauges_Pstnr
            // 
            this.cboGauges_Pstnr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboGauges_Pstnr.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboGauges_Pstnr.FormattingEnabled = true;
            this.cboGauges_Pstnr.Location = new System.Drawing.Point(99, 158);
            this.cboGauges_Pstnr.Name = "cboGauges_Pstnr";
            this.cboGauges_Pstnr.Size = new System.Drawing.Size(154, 21);
            this.cboGauges_Pstnr.TabIndex = 28;
            this.cboGauges_Pstnr.SelectedIndexChanged += new System.EventHandler(cboGauges_Pstnr_SelectedIndexChanged);
            this.cboGauges_Pstnr.MouseHover += new System.EventHandler(cboGauges_Pstnr_MouseHover);
            // 
            // lblEnclosure_Pstnr
            // 
            this.lblEnclosure_Pstnr.AutoSize = true;
            this.lblEnclosure_Pstnr.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEnclosure_Pstnr.Location = new System.Drawing.Point(3, 309);
            this.lblEnclosure_Pstnr.Name = "lblEnclosure_Pstnr";
            this.lblEnclosure_Pstnr.Size = new System.Drawing.Size(62, 13);
            this.lblEnclosure_Pstnr.TabIndex = 26;
            this.lblEnclosure_Pstnr.Text = "Enclosure";
            // 
            // lblCharacteristic_Pstnr
            // 
            this.lblCharacteristic_Pstnr.AutoSize = true;
            this.lblCharacteristic_Pstnr.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCharacteristic_Pstnr.Location = new System.Drawing.Point(3, 187);
            this.lblCharacteristic_Pstnr.Name = "lblCharacteristic_Pstnr";
            this.lblCharacteristic_Pstnr.Size = new System.Drawing.Size(86, 13);
            this.lblCharacteristic_Pstnr.TabIndex = 25;
            this.lblCharacteristic_Pstnr.Text = "Characteristic";
            // 
            // cboCharacteristic_Pstnr
            // 
            this.cboCharacteristic_Pstnr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCharacteristic_Pstnr.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboCharacteristic_Pstnr.FormattingEnabled = true;
            this.cboCharacteristic_Pstnr.Location = new System.Drawing.Point(99, 182);
            this.cboCharacteristic_Pstnr.Name = "cboCharacteristic_Pstnr";
            this.cboCharacteristic_Pstnr.Size = new System.Drawing.Size(154, 21);
            this.cboCharacteristic_Pstnr.TabIndex = 28;
            this.cboCharacteristic_Pstnr.SelectedIndexChanged += new System.EventHandler(cboCharacteristic_Pstnr_SelectedIndexChanged);
            this.cboCharacteristic_Pstnr.MouseHover += new System.EventHandler(cboCharacteristic_Pstnr_MouseHover);
            // 
            // cboLimitSwitch_Pstnr
            // 
            this.cboLimitSwitch_Pstnr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLimitSwitch_Pstnr.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboLimitSwitch_Pstnr.FormattingEnabled = true;
            this.cboLimitSwitch_Pstnr.Location = new System.Drawing.Point(99, 254);
            this.cboLimitSwitch_Pstnr.Name = "cboLimitSwitch_Pstnr";
            this.cboLimitSwitch_Pstnr.Size = new System.Drawing.Size(154, 21);
            this.cboLimitSwitch_Pstnr.TabIndex = 28;
            this.cboLimitSwitch_Pstnr.SelectedIndexChanged += new System.EventHandler(cboLimitSwitch_Pstnr_SelectedIndexChanged);
            this.cboLimitSwitch_Pstnr.MouseHover += new System.EventHandler(cboLimitSwitch_Pstnr_MouseHover);
            // 
            // cboPstnFb_Pstnr
            // 
            this.cboPstnFb_Pstnr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPstnFb_Pstnr.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboPstnFb_Pstnr.FormattingEnabled = true;
            this.cboPstnFb_Pstnr.Location = new System.Drawing.Point(99, 230);
            this.cboPstnFb_Pstnr.Name = "cboPstnFb_Pstnr";
            this.cboPstnFb_Pstnr.Size = new System.Drawing.Size(154, 21);
            this.cboPstnFb_Pstnr.TabIndex = 28;
            this.cboPstnFb_Pstnr.SelectedIndexChanged += new System.EventHandler(cboPstnFb_Pstnr_SelectedIndexChanged);
            this.cboPstnFb_Pstnr.MouseHover += new System.EventHandler(cboPstnFb_Pstnr_MouseHover);
            // 
            // cboAlarmSwitch_Pstnr
            // 
            this.cboAlarmSwitch_Pstnr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAlarmSwitch_Pstnr.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboAlarmSwitch_Pstnr.FormattingEnabled = true;
            this.cboAlarmSwitch_Pstnr.Location = new System.Drawing.Point(99, 279);
            this.cboAlarmSwitch_Pstnr.Name = "cboAlarmSwitch_Pstnr";
            this.cboAlarmSwitch_Pstnr.Size = new System.Drawing.Size(154, 21);
            this.cboAlarmSwitch_Pstnr.TabIndex = 28;
            this.cboAlarmSwitch_Pstnr.SelectedIndexChanged += new System.EventHandler(cboAlarmSwitch_Pstnr_SelectedIndexChanged);
            this.cboAlarmSwitch_Pstnr.MouseHover += new System.EventHandler(cboAlarmSwitch_Pstnr_MouseHover);
            // 
            // cboEnclosure_Pstnr
            // 
            this.cboEnclosure_Pstnr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEnclosure_Pstnr.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboEnclosure_Pstnr.FormattingEnabled = true;
            this.cboEnclosure_Pstnr.Location = new System.Drawing.Point(99, 304);
            this.cboEnclosure_Pstnr.Name = "cboEnclosure_Pstnr";
            this.cboEnclosure_Pstnr.Size = new System.Drawing.Size(154, 21);
            this.cboEnclosure_Pstnr.TabIndex = 28;
            this.cboEnclosure_Pstnr.SelectedIndexChanged += new System.EventHandler(cboEnclosure_Pstnr_SelectedIndexChanged);
            this.cboEnclosure_Pstnr.MouseHover += new System.EventHandler(cboEnclosure_Pstnr_MouseHover);
            // 
            // lblAlarmSwitch_Pstnr
            // 
            this.lblAlarmSwitch_Pstnr.AutoSize = true;
            this.lblAlarmSwitch_Pstnr.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAlarmSwitch_Pstnr.Location = new System.Drawing.Point(3, 284);
            this.lblAlarmSwitch_Pstnr.Name = "lblAlarmSwitch_Pstnr";
            this.lblAlarmSwitch_Pstnr.Size = new System.Drawing.Size(82, 13);
            this.lblAlarmSwitch_Pstnr.TabIndex = 25;
            this.lblAlarmSwitch_Pstnr.Text = "Alarm Switch";
            // 
            // lblLimitSwitch_Pstnr
            // 
            this.lblLimitSwitch_Pstnr.AutoSize = true;
            this.lblLimitSwitch_Pstnr.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLimitSwitch_Pstnr.Location = new System.Drawing.Point(3, 259);
            this.lblLimitSwitch_Pstnr.Name = "lblLimitSwitch_Pstnr";
            this.lblLimitSwitch_Pstnr.Size = new System.Drawing.Size(75, 13);
            this.lblLimitSwitch_Pstnr.TabIndex = 24;
            this.lblLimitSwitch_Pstnr.Text = "Limit Switch";
            // 
            // txtQty__Pstnr
            // 
            this.txtQty__Pstnr.AcceptsTab = true;
            this.txtQty__Pstnr.Enabled = false;
            this.txtQty__Pstnr.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtQty__Pstnr.Location = new System.Drawing.Point(99, 352);
            this.txtQty__Pstnr.MaxLength = 4;
            this.txtQty__Pstnr.Name = "txtQty__Pstnr";
            this.txtQty__Pstnr.Size = new System.Drawing.Size(102, 21);
            this.txtQty__Pstnr.TabIndex = 23;
            this.txtQty__Pstnr.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtQty__Pstnr.TextChanged += new System.EventHandler(txtQty__Pstnr_TextChanged);
            this.txtQty__Pstnr.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtQty__Pstnr_KeyPress);
            // 
            // cpnl_Airset
            // 
            this.cpnl_Airset.BackColor = System.Drawing.Color.Transparent;
            this.cpnl_Airset.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cpnl_Airset.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cpnl_Airset.Controls.Add(this.txtFilter_Airset);
            this.cpnl_Airset.Controls.Add(this.lblMfgandModel_Airset);
            this.cpnl_Airset.Controls.Add(this.txtMfgandModel_Airset);
            this.cpnl_Airset.Controls.Add(this.lblGauges_Airset);
            this.cpnl_Airset.Controls.Add(this.lblConnection_Airset);
            this.cpnl_Airset.Controls.Add(this.txtQty__Airset);
            this.cpnl_Airset.Controls.Add(this.lblFilter_Airset);
            this.cpnl_Airset.Controls.Add(this.lblRange_Airset);
            this.cpnl_Airset.Controls.Add(this.cboGauges_Airset);
            this.cpnl_Airset.Controls.Add(this.txtRange_Airset);
            this.cpnl_Airset.Controls.Add(this.cboRange_Airset);
            this.cpnl_Airset.Controls.Add(this.cboFilter_Airset);
            this.cpnl_Airset.Controls.Add(this.lblQty_Airset);
            this.cpnl_Airset.Controls.Add(this.cboConnection_Airset);
            this.cpnl_Airset.Controls.Add(this.cboMfgandModel_Airset);
            this.cpnl_Airset.Controls.Add(this.txtConnection_Airset);
            this.cpnl_Airset.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cpnl_Airset.HeaderFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cpnl_Airset.HeaderImage = null;
            this.cpnl_Airset.HeaderLeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.cpnl_Airset.HeaderRightColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.cpnl_Airset.HeaderText = "Airset";
            this.cpnl_Airset.HeaderTextColor = System.Drawing.Color.White;
            this.cpnl_Airset.IsCollapsible = false;
            this.cpnl_Airset.Location = new System.Drawing.Point(546, 4);
            this.cpnl_Airset.Name = "cpnl_Airset";
            this.cpnl_Airset.Size = new System.Drawing.Size(265, 179);
            this.cpnl_Airset.TabIndex = 24;
            // 
            // lblMfgandModel_Airset
            // 
            this.lblMfgandModel_Airset.AutoSize = true;
            this.lblMfgandModel_Airset.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMfgandModel_Airset.Location = new System.Drawing.Point(2, 29);
            this.lblMfgandModel_Airset.Name = "lblMfgandModel_Airset";
            this.lblMfgandModel_Airset.Size = new System.Drawing.Size(93, 13);
            this.lblMfgandModel_Airset.TabIndex = 19;
            this.lblMfgandModel_Airset.Text = "Mfg. and Model";
            // 
            // txtMfgandModel_Airset
            // 
            this.txtMfgandModel_Airset.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(215)))), ((int)(((byte)(150)))));
            this.txtMfgandModel_Airset.CausesValidation = false;
            this.txtMfgandModel_Airset.Location = new System.Drawing.Point(95, 24);
            this.txtMfgandModel_Airset.MaxLength = 255;
            this.txtMfgandModel_Airset.Name = "txtMfgandModel_Airset";
            this.txtMfgandModel_Airset.Size = new System.Drawing.Size(138, 21);
            this.txtMfgandModel_Airset.TabIndex = 29;
            this.txtMfgandModel_Airset.Visible = false;
            this.txtMfgandModel_Airset.TextChanged += new System.EventHandler(txtMfgandModel_Airset_TextChanged);
            // 
            // lblGauges_Airset
            // 
            this.lblGauges_Airset.AutoSize = true;
            this.lblGauges_Airset.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGauges_Airset.Location = new System.Drawing.Point(2, 103);
            this.lblGauges_Airset.Name = "lblGauges_Airset";
            this.lblGauges_Airset.Size = new System.Drawing.Size(50, 13);
            this.lblGauges_Airset.TabIndex = 31;
            this.lblGauges_Airset.Text = "Gauges";
            // 
            // lblConnection_Airset
            // 
            this.lblConnection_Airset.AutoSize = true;
            this.lblConnection_Airset.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConnection_Airset.Location = new System.Drawing.Point(3, 128);
            this.lblConnection_Airset.Name = "lblConnection_Airset";
            this.lblConnection_Airset.Size = new System.Drawing.Size(71, 13);
            this.lblConnection_Airset.TabIndex = 31;
            this.lblConnection_Airset.Text = "Connection";
            // 
            // txtQty__Airset
            // 
            this.txtQty__Airset.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtQty__Airset.Location = new System.Drawing.Point(96, 150);
            this.txtQty__Airset.MaxLength = 4;
            this.txtQty__Airset.Name = "txtQty__Airset";
            this.txtQty__Airset.Size = new System.Drawing.Size(94, 21);
            this.txtQty__Airset.TabIndex = 32;
            this.txtQty__Airset.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtQty__Airset.TextChanged += new System.EventHandler(txtQty__Airset_TextChanged);
            this.txtQty__Airset.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtQty__Airset_KeyPress);
            // 
            // lblFilter_Airset
            // 
            this.lblFilter_Airset.AutoSize = true;
            this.lblFilter_Airset.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFilter_Airset.Location = new System.Drawing.Point(2, 81);
            this.lblFilter_Airset.Name = "lblFilter_Airset";
            this.lblFilter_Airset.Size = new System.Drawing.Size(35, 13);
            this.lblFilter_Airset.TabIndex = 30;
            this.lblFilter_Airset.Text = "Filter";
            // 
            // lblRange_Airset
            // 
            this.lblRange_Airset.AutoSize = true;
            this.lblRange_Airset.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRange_Airset.Location = new System.Drawing.Point(2, 55);
            this.lblRange_Airset.Name = "lblRange_Airset";
            this.lblRange_Airset.Size = new System.Drawing.Size(43, 13);
            this.lblRange_Airset.TabIndex = 29;
            this.lblRange_Airset.Text = "Range";
            // 
            // cboGauges_Airset
            // 
            this.cboGauges_Airset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboGauges_Airset.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboGauges_Airset.FormattingEnabled = true;
            this.cboGauges_Airset.Location = new System.Drawing.Point(95, 99);
            this.cboGauges_Airset.Name = "cboGauges_Airset";
            this.cboGauges_Airset.Size = new System.Drawing.Size(156, 21);
            this.cboGauges_Airset.TabIndex = 28;
            this.cboGauges_Airset.SelectedIndexChanged += new System.EventHandler(cboGauges_Airset_SelectedIndexChanged);
            this.cboGauges_Airset.MouseHover += new System.EventHandler(cboGauges_Airset_MouseHover);
            // 
            // txtRange_Airset
            // 
            this.txtRange_Airset.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(215)))), ((int)(((byte)(150)))));
            this.txtRange_Airset.CausesValidation = false;
            this.txtRange_Airset.Location = new System.Drawing.Point(95, 49);
            this.txtRange_Airset.MaxLength = 255;
            this.txtRange_Airset.Name = "txtRange_Airset";
            this.txtRange_Airset.Size = new System.Drawing.Size(138, 21);
            this.txtRange_Airset.TabIndex = 29;
            this.txtRange_Airset.Visible = false;
            this.txtRange_Airset.TextChanged += new System.EventHandler(txtRange_Airset_TextChanged);
            // 
            // cboRange_Airset
            // 
            this.cboRange_Airset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRange_Airset.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboRange_Airset.FormattingEnabled = true;
            this.cboRange_Airset.Location = new System.Drawing.Point(95, 49);
            this.cboRange_Airset.Name = "cboRange_Airset";
            this.cboRange_Airset.Size = new System.Drawing.Size(156, 21);
            this.cboRange_Airset.TabIndex = 28;
            this.cboRange_Airset.SelectedIndexChanged += new System.EventHandler(cboRange_Airset_SelectedIndexChanged);
            this.cboRange_Airset.MouseHover += new System.EventHandler(cboRange_Airset_MouseHover);
            // 
            // cboFilter_Airset
            // 
            this.cboFilter_Airset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFilter_Airset.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboFilter_Airset.FormattingEnabled = true;
            this.cboFilter_Airset.Location = new System.Drawing.Point(95, 74);
            this.cboFilter_Airset.Name = "cboFilter_Airset";
            this.cboFilter_Airset.Size = new System.Drawing.Size(156, 21);
            this.cboFilter_Airset.TabIndex = 28;
            this.cboFilter_Airset.SelectedIndexChanged += new System.EventHandler(cboFilter_Airset_SelectedIndexChanged);
            this.cboFilter_Airset.MouseHover += new System.EventHandler(cboFilter_Airset_MouseHover);
            // 
            // lblQty_Airset
            // 
            this.lblQty_Airset.AutoSize = true;
            this.lblQty_Airset.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQty_Airset.Location = new System.Drawing.Point(3, 153);
            this.lblQty_Airset.Name = "lblQty_Airset";
            this.lblQty_Airset.Size = new System.Drawing.Size(55, 13);
            this.lblQty_Airset.TabIndex = 28;
            this.lblQty_Airset.Text = "Quantity";
            // 
            // cboConnection_Airset
            // 
            this.cboConnection_Airset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboConnection_Airset.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboConnection_Airset.FormattingEnabled = true;
            this.cboConnection_Airset.Location = new System.Drawing.Point(95, 123);
            this.cboConnection_Airset.Name = "cboConnection_Airset";
            this.cboConnection_Airset.Size = new System.Drawing.Size(156, 21);
            this.cboConnection_Airset.TabIndex = 28;
            this.cboConnection_Airset.SelectedIndexChanged += new System.EventHandler(cboConnection_Airset_SelectedIndexChanged);
            this.cboConnection_Airset.MouseHover += new System.EventHandler(cboConnection_Airset_MouseHover);
            // 
            // cboMfgandModel_Airset
            // 
            this.cboMfgandModel_Airset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMfgandModel_Airset.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboMfgandModel_Airset.FormattingEnabled = true;
            this.cboMfgandModel_Airset.Location = new System.Drawing.Point(95, 24);
            this.cboMfgandModel_Airset.Name = "cboMfgandModel_Airset";
            this.cboMfgandModel_Airset.Size = new System.Drawing.Size(156, 21);
            this.cboMfgandModel_Airset.TabIndex = 28;
            this.cboMfgandModel_Airset.SelectedIndexChanged += new System.EventHandler(cboMfgandModel_Airset_SelectedIndexChanged);
            this.cboMfgandModel_Airset.MouseHover += new System.EventHandler(cboMfgandModel_Airset_MouseHover);
            // 
            // txtConnection_Airset
            // 
            this.txtConnection_Airset.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(215)))), ((int)(((byte)(150)))));
            this.txtConnection_Airset.CausesValidation = false;
            this.txtConnection_Airset.Location = new System.Drawing.Point(95, 123);
            this.txtConnection_Airset.MaxLength = 255;
            this.txtConnection_Airset.Name = "txtConnection_Airset";
            this.txtConnection_Airset.Size = new System.Drawing.Size(138, 21);
            this.txtConnection_Airset.TabIndex = 29;
            this.txtConnection_Airset.Visible = false;
            this.txtConnection_Airset.TextChanged += new System.EventHandler(txtConnection_Airset_TextChanged);
            // 
            // cpnl_LmtSw
            // 
            this.cpnl_LmtSw.BackColor = System.Drawing.Color.Transparent;
            this.cpnl_LmtSw.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cpnl_LmtSw.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cpnl_LmtSw.Controls.Add(this.txtEnclosure_LmtSw);
            this.cpnl_LmtSw.Controls.Add(this.lblEnclosure_LmtSwitch);
            this.cpnl_LmtSw.Controls.Add(this.lblMfgandModel_LmtSw);
            this.cpnl_LmtSw.Controls.Add(this.lblRating_LmtSw);
            this.cpnl_LmtSw.Controls.Add(this.lblContacts_LmtSw);
            this.cpnl_LmtSw.Controls.Add(this.lbQty__LmtSw);
            this.cpnl_LmtSw.Controls.Add(this.txtContacts_LmtSw);
            this.cpnl_LmtSw.Controls.Add(this.txtRating_LmtSw);
            this.cpnl_LmtSw.Controls.Add(this.txtType_LmtSw);
            this.cpnl_LmtSw.Controls.Add(this.txtMfgandModel_LmtSw);
            this.cpnl_LmtSw.Controls.Add(this.cboRating_LmtSw);
            this.cpnl_LmtSw.Controls.Add(this.lblType_LmtSw);
            this.cpnl_LmtSw.Controls.Add(this.lblPosition_LmtSw);
            this.cpnl_LmtSw.Controls.Add(this.cboPosition_LmtSw);
            this.cpnl_LmtSw.Controls.Add(this.cboMfgandModel_LmtSw);
            this.cpnl_LmtSw.Controls.Add(this.cboType_LmtSw);
            this.cpnl_LmtSw.Controls.Add(this.txtQty__LmtSw);
            this.cpnl_LmtSw.Controls.Add(this.cboContacts_LmtSw);
            this.cpnl_LmtSw.Controls.Add(this.cboEnclosure_LmtSw);
            this.cpnl_LmtSw.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cpnl_LmtSw.HeaderFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cpnl_LmtSw.HeaderImage = null;
            this.cpnl_LmtSw.HeaderLeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.cpnl_LmtSw.HeaderRightColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.cpnl_LmtSw.HeaderText = "Limit Switch";
            this.cpnl_LmtSw.HeaderTextColor = System.Drawing.Color.White;
            this.cpnl_LmtSw.IsCollapsible = false;
            this.cpnl_LmtSw.Location = new System.Drawing.Point(546, 186);
            this.cpnl_LmtSw.Name = "cpnl_LmtSw";
            this.cpnl_LmtSw.Size = new System.Drawing.Size(265, 215);
            this.cpnl_LmtSw.TabIndex = 27;
            // 
            // lblMfgandModel_LmtSw
            // 
            this.lblMfgandModel_LmtSw.AutoSize = true;
            this.lblMfgandModel_LmtSw.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMfgandModel_LmtSw.Location = new System.Drawing.Point(2, 36);
            this.lblMfgandModel_LmtSw.Name = "lblMfgandModel_LmtSw";
            this.lblMfgandModel_LmtSw.Size = new System.Drawing.Size(93, 13);
            this.lblMfgandModel_LmtSw.TabIndex = 23;
            this.lblMfgandModel_LmtSw.Text = "Mfg. and Model";
            // 
            // lblRating_LmtSw
            // 
            this.lblRating_LmtSw.AutoSize = true;
            this.lblRating_LmtSw.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRating_LmtSw.Location = new System.Drawing.Point(3, 85);
            this.lblRating_LmtSw.Name = "lblRating_LmtSw";
            this.lblRating_LmtSw.Size = new System.Drawing.Size(43, 13);
            this.lblRating_LmtSw.TabIndex = 23;
            this.lblRating_LmtSw.Text = "Rating";
            // 
            // lblContacts_LmtSw
            // 
            this.lblContacts_LmtSw.AutoSize = true;
            this.lblContacts_LmtSw.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblContacts_LmtSw.Location = new System.Drawing.Point(3, 61);
            this.lblContacts_LmtSw.Name = "lblContacts_LmtSw";
            this.lblContacts_LmtSw.Size = new System.Drawing.Size(35, 13);
            this.lblContacts_LmtSw.TabIndex = 23;
            this.lblContacts_LmtSw.Text = "Type";
            // 
            // lbQty__LmtSw
            // 
            this.lbQty__LmtSw.AutoSize = true;
            this.lbQty__LmtSw.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbQty__LmtSw.Location = new System.Drawing.Point(2, 161);
            this.lbQty__LmtSw.Name = "lbQty__LmtSw";
            this.lbQty__LmtSw.Size = new System.Drawing.Size(55, 13);
            this.lbQty__LmtSw.TabIndex = 23;
            this.lbQty__LmtSw.Text = "Quantity";
            // 
            // txtContacts_LmtSw
            // 
            this.txtContacts_LmtSw.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(215)))), ((int)(((byte)(150)))));
            this.txtContacts_LmtSw.CausesValidation = false;
            this.txtContacts_LmtSw.Location = new System.Drawing.Point(95, 57);
            this.txtContacts_LmtSw.MaxLength = 255;
            this.txtContacts_LmtSw.Name = "txtContacts_LmtSw";
            this.txtContacts_LmtSw.Size = new System.Drawing.Size(138, 21);
            this.txtContacts_LmtSw.TabIndex = 29;
            this.txtContacts_LmtSw.Visible = false;
            this.txtContacts_LmtSw.TextChanged += new System.EventHandler(txtContacts_LmtSw_TextChanged);
            // 
            // txtRating_LmtSw
            // 
            this.txtRating_LmtSw.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(215)))), ((int)(((byte)(150)))));
            this.txtRating_LmtSw.CausesValidation = false;
            this.txtRating_LmtSw.Location = new System.Drawing.Point(95, 82);
            this.txtRating_LmtSw.MaxLength = 255;
            this.txtRating_LmtSw.Name = "txtRating_LmtSw";
            this.txtRating_LmtSw.Size = new System.Drawing.Size(138, 21);
            this.txtRating_LmtSw.TabIndex = 29;
            this.txtRating_LmtSw.Visible = false;
            this.txtRating_LmtSw.TextChanged += new System.EventHandler(txtRating_LmtSw_TextChanged);
            // 
            // txtType_LmtSw
            // 
            this.txtType_LmtSw.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(215)))), ((int)(((byte)(150)))));
            this.txtType_LmtSw.CausesValidation = false;
            this.txtType_LmtSw.Location = new System.Drawing.Point(95, 184);
            this.txtType_LmtSw.MaxLength = 255;
            this.txtType_LmtSw.Name = "txtType_LmtSw";
            this.txtType_LmtSw.Size = new System.Drawing.Size(138, 21);
            this.txtType_LmtSw.TabIndex = 29;
            this.txtType_LmtSw.Visible = false;
            this.txtType_LmtSw.TextChanged += new System.EventHandler(txtType_LmtSw_TextChanged);
            // 
            // txtMfgandModel_LmtSw
            // 
            this.txtMfgandModel_LmtSw.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(215)))), ((int)(((byte)(150)))));
            this.txtMfgandModel_LmtSw.CausesValidation = false;
            this.txtMfgandModel_LmtSw.Location = new System.Drawing.Point(95, 32);
            this.txtMfgandModel_LmtSw.MaxLength = 255;
            this.txtMfgandModel_LmtSw.Name = "txtMfgandModel_LmtSw";
            this.txtMfgandModel_LmtSw.Size = new System.Drawing.Size(138, 21);
            this.txtMfgandModel_LmtSw.TabIndex = 29;
            this.txtMfgandModel_LmtSw.Visible = false;
            this.txtMfgandModel_LmtSw.TextChanged += new System.EventHandler(txtMfgandModel_LmtSw_TextChanged);
            // 
            // cboRating_LmtSw
            // 
            this.cboRating_LmtSw.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRating_LmtSw.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboRating_LmtSw.FormattingEnabled = true;
            this.cboRating_LmtSw.Location = new System.Drawing.Point(95, 82);
            this.cboRating_LmtSw.Name = "cboRating_LmtSw";
            this.cboRating_LmtSw.Size = new System.Drawing.Size(156, 21);
            this.cboRating_LmtSw.TabIndex = 28;
            this.cboRating_LmtSw.SelectedIndexChanged += new System.EventHandler(cboRating_LmtSw_SelectedIndexChanged);
            this.cboRating_LmtSw.MouseHover += new System.EventHandler(cboRating_LmtSw_MouseHover);
            // 
            // lblType_LmtSw
            // 
            this.lblType_LmtSw.AutoSize = true;
            this.lblType_LmtSw.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblType_LmtSw.Location = new System.Drawing.Point(4, 188);
            this.lblType_LmtSw.Name = "lblType_LmtSw";
            this.lblType_LmtSw.Size = new System.Drawing.Size(35, 13);
            this.lblType_LmtSw.TabIndex = 23;
            this.lblType_LmtSw.Text = "Type";
            this.lblType_LmtSw.Visible = false;
            // 
            // lblPosition_LmtSw
            // 
            this.lblPosition_LmtSw.AutoSize = true;
            this.lblPosition_LmtSw.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPosition_LmtSw.Location = new System.Drawing.Point(3, 136);
            this.lblPosition_LmtSw.Name = "lblPosition_LmtSw";
            this.lblPosition_LmtSw.Size = new System.Drawing.Size(51, 13);
            this.lblPosition_LmtSw.TabIndex = 23;
            this.lblPosition_LmtSw.Text = "Position";
            // 
            // cboPosition_LmtSw
            // 
            this.cboPosition_LmtSw.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPosition_LmtSw.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboPosition_LmtSw.FormattingEnabled = true;
            this.cboPosition_LmtSw.Location = new System.Drawing.Point(95, 132);
            this.cboPosition_LmtSw.Name = "cboPosition_LmtSw";
            this.cboPosition_LmtSw.Size = new System.Drawing.Size(156, 21);
            this.cboPosition_LmtSw.TabIndex = 28;
            this.cboPosition_LmtSw.SelectedIndexChanged += new System.EventHandler(cboPosition_LmtSw_SelectedIndexChanged);
            this.cboPosition_LmtSw.MouseHover += new System.EventHandler(cboPosition_LmtSw_MouseHover);
            // 
            // cboMfgandModel_LmtSw
            // 
            this.cboMfgandModel_LmtSw.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMfgandModel_LmtSw.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboMfgandModel_LmtSw.FormattingEnabled = true;
            this.cboMfgandModel_LmtSw.Location = new System.Drawing.Point(95, 32);
            this.cboMfgandModel_LmtSw.Name = "cboMfgandModel_LmtSw";
            this.cboMfgandModel_LmtSw.Size = new System.Drawing.Size(156, 21);
            this.cboMfgandModel_LmtSw.TabIndex = 28;
            this.cboMfgandModel_LmtSw.SelectedIndexChanged += new System.EventHandler(cboMfgandModel_LmtSw_SelectedIndexChanged);
            this.cboMfgandModel_LmtSw.MouseHover += new System.EventHandler(cboMfgandModel_LmtSw_MouseHover);
            // 
            // cboType_LmtSw
            // 
            this.cboType_LmtSw.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboType_LmtSw.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboType_LmtSw.FormattingEnabled = true;
            this.cboType_LmtSw.Location = new System.Drawing.Point(95, 184);
            this.cboType_LmtSw.Name = "cboType_LmtSw";
            this.cboType_LmtSw.Size = new System.Drawing.Size(156, 21);
            this.cboType_LmtSw.TabIndex = 28;
            this.cboType_LmtSw.Visible = false;
            this.cboType_LmtSw.SelectedIndexChanged += new System.EventHandler(cboType_LmtSw_SelectedIndexChanged);
            this.cboType_LmtSw.MouseHover += new System.EventHandler(cboType_LmtSw_MouseHover);
            // 
            // txtQty__LmtSw
            // 
            this.txtQty__LmtSw.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtQty__LmtSw.Location = new System.Drawing.Point(95, 157);
            this.txtQty__LmtSw.MaxLength = 4;
            this.txtQty__LmtSw.Name = "txtQty__LmtSw";
            this.txtQty__LmtSw.Size = new System.Drawing.Size(94, 21);
            this.txtQty__LmtSw.TabIndex = 32;
            this.txtQty__LmtSw.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtQty__LmtSw.TextChanged += new System.EventHandler(txtQty__LmtSw_TextChanged);
            this.txtQty__LmtSw.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtQty__LmtSw_KeyPress);
            // 
            // cboContacts_LmtSw
            // 
            this.cboContacts_LmtSw.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboContacts_LmtSw.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboContacts_LmtSw.FormattingEnabled = true;
            this.cboContacts_LmtSw.Location = new System.Drawing.Point(95, 57);
            this.cboContacts_LmtSw.Name = "cboContacts_LmtSw";
            this.cboContacts_LmtSw.Size = new System.Drawing.Size(156, 21);
            this.cboContacts_LmtSw.TabIndex = 28;
            this.cboContacts_LmtSw.SelectedIndexChanged += new System.EventHandler(cboContacts_LmtSw_SelectedIndexChanged);
            this.cboContacts_LmtSw.MouseHover += new System.EventHandler(cboContacts_LmtSw_MouseHover);
            // 
            // cpnl_LkupValve
            // 
            this.cpnl_LkupValve.BackColor = System.Drawing.Color.Transparent;
            this.cpnl_LkupValve.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cpnl_LkupValve.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cpnl_LkupValve.Controls.Add(this.lblRange_LkupValve);
            this.cpnl_LkupValve.Controls.Add(this.lblMfgandModel_LkupValve);
            this.cpnl_LkupValve.Controls.Add(this.lblQty_LkUpValve);
            this.cpnl_LkupValve.Controls.Add(this.cboRange_LkupValve);
            this.cpnl_LkupValve.Controls.Add(this.cboConnection_LkupValve);
            this.cpnl_LkupValve.Controls.Add(this.txtQty_LkUpValve);
            this.cpnl_LkupValve.Controls.Add(this.txtMfgandModel_LkupValve);
            this.cpnl_LkupValve.Controls.Add(this.lblConnection_LkupValve);
            this.cpnl_LkupValve.Controls.Add(this.cboMfgandModel_LkupValve);
            this.cpnl_LkupValve.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cpnl_LkupValve.HeaderFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cpnl_LkupValve.HeaderImage = null;
            this.cpnl_LkupValve.HeaderLeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.cpnl_LkupValve.HeaderRightColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.cpnl_LkupValve.HeaderText = "Lock-Up Valve";
            this.cpnl_LkupValve.HeaderTextColor = System.Drawing.Color.White;
            this.cpnl_LkupValve.IsCollapsible = false;
            this.cpnl_LkupValve.Location = new System.Drawing.Point(275, 406);
            this.cpnl_LkupValve.Name = "cpnl_LkupValve";
            this.cpnl_LkupValve.Size = new System.Drawing.Size(268, 193);
            this.cpnl_LkupValve.TabIndex = 22;
            // 
            // lblRange_LkupValve
            // 
            this.lblRange_LkupValve.AutoSize = true;
            this.lblRange_LkupValve.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRange_LkupValve.Location = new System.Drawing.Point(3, 74);
            this.lblRange_LkupValve.Name = "lblRange_LkupValve";
            this.lblRange_LkupValve.Size = new System.Drawing.Size(43, 13);
            this.lblRange_LkupValve.TabIndex = 29;
            this.lblRange_LkupValve.Text = "Range";
            // 
            // lblMfgandModel_LkupValve
            // 
            this.lblMfgandModel_LkupValve.AutoSize = true;
            this.lblMfgandModel_LkupValve.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMfgandModel_LkupValve.Location = new System.Drawing.Point(3, 48);
            this.lblMfgandModel_LkupValve.Name = "lblMfgandModel_LkupValve";
            this.lblMfgandModel_LkupValve.Size = new System.Drawing.Size(93, 13);
            this.lblMfgandModel_LkupValve.TabIndex = 20;
            this.lblMfgandModel_LkupValve.Text = "Mfg. and Model";
            // 
            // lblQty_LkUpValve
            // 
            this.lblQty_LkUpValve.AutoSize = true;
            this.lblQty_LkUpValve.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQty_LkUpValve.Location = new System.Drawing.Point(4, 122);
            this.lblQty_LkUpValve.Name = "lblQty_LkUpValve";
            this.lblQty_LkUpValve.Size = new System.Drawing.Size(55, 13);
            this.lblQty_LkUpValve.TabIndex = 32;
            this.lblQty_LkUpValve.Text = "Quantity";
            // 
            // cboRange_LkupValve
            // 
            this.cboRange_LkupValve.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRange_LkupValve.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboRange_LkupValve.FormattingEnabled = true;
            this.cboRange_LkupValve.Location = new System.Drawing.Point(98, 69);
            this.cboRange_LkupValve.Name = "cboRange_LkupValve";
            this.cboRange_LkupValve.Size = new System.Drawing.Size(154, 21);
            this.cboRange_LkupValve.TabIndex = 28;
            this.cboRange_LkupValve.SelectedIndexChanged += new System.EventHandler(cboRange_LkupValve_SelectedIndexChanged);
            this.cboRange_LkupValve.MouseHover += new System.EventHandler(cboRange_LkupValve_MouseHover);
            // 
            // cboConnection_LkupValve
            // 
            this.cboConnection_LkupValve.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboConnection_LkupValve.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboConnection_LkupValve.FormattingEnabled = true;
            this.cboConnection_LkupValve.Location = new System.Drawing.Point(98, 94);
            this.cboConnection_LkupValve.Name = "cboConnection_LkupValve";
            this.cboConnection_LkupValve.Size = new System.Drawing.Size(154, 21);
            this.cboConnection_LkupValve.TabIndex = 28;
            this.cboConnection_LkupValve.SelectedIndexChanged += new System.EventHandler(cboConnection_LkupValve_SelectedIndexChanged);
            this.cboConnection_LkupValve.MouseHover += new System.EventHandler(cboConnection_LkupValve_MouseHover);
            // 
            // txtQty_LkUpValve
            // 
            this.txtQty_LkUpValve.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtQty_LkUpValve.Location = new System.Drawing.Point(98, 119);
            this.txtQty_LkUpValve.MaxLength = 4;
            this.txtQty_LkUpValve.Name = "txtQty_LkUpValve";
            this.txtQty_LkUpValve.Size = new System.Drawing.Size(90, 21);
            this.txtQty_LkUpValve.TabIndex = 33;
            this.txtQty_LkUpValve.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtQty_LkUpValve.TextChanged += new System.EventHandler(txtQty_LkUpValve_TextChanged);
            this.txtQty_LkUpValve.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtQty_LkUpValve_KeyPress);
            // 
            // txtMfgandModel_LkupValve
            // 
            this.txtMfgandModel_LkupValve.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(215)))), ((int)(((byte)(150)))));
            this.txtMfgandModel_LkupValve.CausesValidation = false;
            this.txtMfgandModel_LkupValve.Location = new System.Drawing.Point(98, 44);
            this.txtMfgandModel_LkupValve.MaxLength = 255;
            this.txtMfgandModel_LkupValve.Name = "txtMfgandModel_LkupValve";
            this.txtMfgandModel_LkupValve.Size = new System.Drawing.Size(136, 21);
            this.txtMfgandModel_LkupValve.TabIndex = 29;
            this.txtMfgandModel_LkupValve.Visible = false;
            this.txtMfgandModel_LkupValve.TextChanged += new System.EventHandler(txtMfgandModel_LkupValve_TextChanged);
            // 
            // lblConnection_LkupValve
            // 
            this.lblConnection_LkupValve.AutoSize = true;
            this.lblConnection_LkupValve.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConnection_LkupValve.Location = new System.Drawing.Point(2, 97);
            this.lblConnection_LkupValve.Name = "lblConnection_LkupValve";
            this.lblConnection_LkupValve.Size = new System.Drawing.Size(71, 13);
            this.lblConnection_LkupValve.TabIndex = 31;
            this.lblConnection_LkupValve.Text = "Connection";
            // 
            // cboMfgandModel_LkupValve
            // 
            this.cboMfgandModel_LkupValve.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMfgandModel_LkupValve.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboMfgandModel_LkupValve.FormattingEnabled = true;
            this.cboMfgandModel_LkupValve.Location = new System.Drawing.Point(98, 44);
            this.cboMfgandModel_LkupValve.Name = "cboMfgandModel_LkupValve";
            this.cboMfgandModel_LkupValve.Size = new System.Drawing.Size(154, 21);
            this.cboMfgandModel_LkupValve.TabIndex = 28;
            this.cboMfgandModel_LkupValve.SelectedIndexChanged += new System.EventHandler(cboMfgandModel_LkupValve_SelectedIndexChanged);
            this.cboMfgandModel_LkupValve.MouseHover += new System.EventHandler(cboMfgandModel_LkupValve_MouseHover);
            // 
            // cpnl_VolTank
            // 
            this.cpnl_VolTank.BackColor = System.Drawing.Color.Transparent;
            this.cpnl_VolTank.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cpnl_VolTank.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cpnl_VolTank.Controls.Add(this.lblcboMfgandModel_VolTank);
            this.cpnl_VolTank.Controls.Add(this.txtQty_VolTank);
            this.cpnl_VolTank.Controls.Add(this.lblQty_VolTank);
            this.cpnl_VolTank.Controls.Add(this.txtMfgandModel_VolTank);
            this.cpnl_VolTank.Controls.Add(this.cboMfgandModel_VolTank);
            this.cpnl_VolTank.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cpnl_VolTank.HeaderFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cpnl_VolTank.HeaderImage = null;
            this.cpnl_VolTank.HeaderLeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.cpnl_VolTank.HeaderRightColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.cpnl_VolTank.HeaderText = "Volume Tank";
            this.cpnl_VolTank.HeaderTextColor = System.Drawing.Color.White;
            this.cpnl_VolTank.IsCollapsible = false;
            this.cpnl_VolTank.Location = new System.Drawing.Point(546, 503);
            this.cpnl_VolTank.Name = "cpnl_VolTank";
            this.cpnl_VolTank.Size = new System.Drawing.Size(265, 96);
            this.cpnl_VolTank.TabIndex = 22;
            // 
            // lblcboMfgandModel_VolTank
            // 
            this.lblcboMfgandModel_VolTank.AutoSize = true;
            this.lblcboMfgandModel_VolTank.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblcboMfgandModel_VolTank.Location = new System.Drawing.Point(3, 33);
            this.lblcboMfgandModel_VolTank.Name = "lblcboMfgandModel_VolTank";
            this.lblcboMfgandModel_VolTank.Size = new System.Drawing.Size(93, 13);
            this.lblcboMfgandModel_VolTank.TabIndex = 31;
            this.lblcboMfgandModel_VolTank.Text = "Mfg. and Model";
            // 
            // txtQty_VolTank
            // 
            this.txtQty_VolTank.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtQty_VolTank.Location = new System.Drawing.Point(99, 54);
            this.txtQty_VolTank.MaxLength = 4;
            this.txtQty_VolTank.Name = "txtQty_VolTank";
            this.txtQty_VolTank.Size = new System.Drawing.Size(90, 21);
            this.txtQty_VolTank.TabIndex = 33;
            this.txtQty_VolTank.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtQty_VolTank.TextChanged += new System.EventHandler(txtQty_VolTank_TextChanged);
            this.txtQty_VolTank.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtQty_VolTank_KeyPress);
            // 
            // lblQty_VolTank
            // 
            this.lblQty_VolTank.AutoSize = true;
            this.lblQty_VolTank.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQty_VolTank.Location = new System.Drawing.Point(2, 56);
            this.lblQty_VolTank.Name = "lblQty_VolTank";
            this.lblQty_VolTank.Size = new System.Drawing.Size(55, 13);
            this.lblQty_VolTank.TabIndex = 32;
            this.lblQty_VolTank.Text = "Quantity";
            // 
            // txtMfgandModel_VolTank
            // 
            this.txtMfgandModel_VolTank.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(215)))), ((int)(((byte)(150)))));
            this.txtMfgandModel_VolTank.CausesValidation = false;
            this.txtMfgandModel_VolTank.Location = new System.Drawing.Point(99, 29);
            this.txtMfgandModel_VolTank.MaxLength = 255;
            this.txtMfgandModel_VolTank.Name = "txtMfgandModel_VolTank";
            this.txtMfgandModel_VolTank.Size = new System.Drawing.Size(134, 21);
            this.txtMfgandModel_VolTank.TabIndex = 29;
            this.txtMfgandModel_VolTank.Visible = false;
            this.txtMfgandModel_VolTank.TextChanged += new System.EventHandler(txtMfgandModel_VolTank_TextChanged);
            // 
            // cboMfgandModel_VolTank
            // 
            this.cboMfgandModel_VolTank.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMfgandModel_VolTank.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboMfgandModel_VolTank.FormattingEnabled = true;
            this.cboMfgandModel_VolTank.Location = new System.Drawing.Point(99, 29);
            this.cboMfgandModel_VolTank.Name = "cboMfgandModel_VolTank";
            this.cboMfgandModel_VolTank.Size = new System.Drawing.Size(152, 21);
            this.cboMfgandModel_VolTank.TabIndex = 28;
            this.cboMfgandModel_VolTank.SelectedIndexChanged += new System.EventHandler(cboMfgandModel_VolTank_SelectedIndexChanged);
            this.cboMfgandModel_VolTank.MouseHover += new System.EventHandler(cboMfgandModel_VolTank_MouseHover);
            // 
            // cpnl_PosInd
            // 
            this.cpnl_PosInd.BackColor = System.Drawing.Color.Transparent;
            this.cpnl_PosInd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cpnl_PosInd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cpnl_PosInd.Controls.Add(this.lbloEnclosure_PosInd);
            this.cpnl_PosInd.Controls.Add(this.cboEnclosure_PosInd);
            this.cpnl_PosInd.Controls.Add(this.txtMfgandModel_PosInd);
            this.cpnl_PosInd.Controls.Add(this.lblMfgandModel_PosInd);
            this.cpnl_PosInd.Controls.Add(this.lblAdjPosTarget_PosInd);
            this.cpnl_PosInd.Controls.Add(this.txtSwitchType_PosInd);
            this.cpnl_PosInd.Controls.Add(this.txtQty__PosInd);
            this.cpnl_PosInd.Controls.Add(this.lblHVDisplay_PosInd);
            this.cpnl_PosInd.Controls.Add(this.lblType_PosInd);
            this.cpnl_PosInd.Controls.Add(this.lblSwitchType_PosInd);
            this.cpnl_PosInd.Controls.Add(this.cboAdjPosTarget_PosInd);
            this.cpnl_PosInd.Controls.Add(this.cboType_PosInd);
            this.cpnl_PosInd.Controls.Add(this.lblQty_PstnInd);
            this.cpnl_PosInd.Controls.Add(this.cboSwitchType_PosInd);
            this.cpnl_PosInd.Controls.Add(this.cboHVDisplay_PosInd);
            this.cpnl_PosInd.Controls.Add(this.cboMfgandModel_PosInd);
            this.cpnl_PosInd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cpnl_PosInd.HeaderFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cpnl_PosInd.HeaderImage = null;
            this.cpnl_PosInd.HeaderLeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.cpnl_PosInd.HeaderRightColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.cpnl_PosInd.HeaderText = "Position Indicator";
            this.cpnl_PosInd.HeaderTextColor = System.Drawing.Color.White;
            this.cpnl_PosInd.IsCollapsible = false;
            this.cpnl_PosInd.Location = new System.Drawing.Point(275, 186);
            this.cpnl_PosInd.Name = "cpnl_PosInd";
            this.cpnl_PosInd.Size = new System.Drawing.Size(268, 215);
            this.cpnl_PosInd.TabIndex = 20;
            // 
            // lbloEnclosure_PosInd
            // 
            this.lbloEnclosure_PosInd.AutoSize = true;
            this.lbloEnclosure_PosInd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbloEnclosure_PosInd.Location = new System.Drawing.Point(3, 156);
            this.lbloEnclosure_PosInd.Name = "lbloEnclosure_PosInd";
            this.lbloEnclosure_PosInd.Size = new System.Drawing.Size(62, 13);
            this.lbloEnclosure_PosInd.TabIndex = 35;
            this.lbloEnclosure_PosInd.Text = "Enclosure";
            // 
            // cboEnclosure_PosInd
            // 
            this.cboEnclosure_PosInd.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.cboEnclosure_PosInd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEnclosure_PosInd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboEnclosure_PosInd.FormattingEnabled = true;
            this.cboEnclosure_PosInd.Location = new System.Drawing.Point(98, 153);
            this.cboEnclosure_PosInd.Name = "cboEnclosure_PosInd";
            this.cboEnclosure_PosInd.Size = new System.Drawing.Size(154, 21);
            this.cboEnclosure_PosInd.TabIndex = 34;
            this.cboEnclosure_PosInd.SelectedIndexChanged += new System.EventHandler(cboEnclosure_PosInd_SelectedIndexChanged);
            this.cboEnclosure_PosInd.MouseHover += new System.EventHandler(cboEnclosure_PosInd_MouseHover);
            // 
            // txtMfgandModel_PosInd
            // 
            this.txtMfgandModel_PosInd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(215)))), ((int)(((byte)(150)))));
            this.txtMfgandModel_PosInd.CausesValidation = false;
            this.txtMfgandModel_PosInd.Location = new System.Drawing.Point(98, 28);
            this.txtMfgandModel_PosInd.MaxLength = 255;
            this.txtMfgandModel_PosInd.Name = "txtMfgandModel_PosInd";
            this.txtMfgandModel_PosInd.Size = new System.Drawing.Size(136, 21);
            this.txtMfgandModel_PosInd.TabIndex = 29;
            this.txtMfgandModel_PosInd.Visible = false;
            this.txtMfgandModel_PosInd.TextChanged += new System.EventHandler(txtMfgandModel_PosInd_TextChanged);
            // 
            // lblMfgandModel_PosInd
            // 
            this.lblMfgandModel_PosInd.AutoSize = true;
            this.lblMfgandModel_PosInd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMfgandModel_PosInd.Location = new System.Drawing.Point(3, 32);
            this.lblMfgandModel_PosInd.Name = "lblMfgandModel_PosInd";
            this.lblMfgandModel_PosInd.Size = new System.Drawing.Size(93, 13);
            this.lblMfgandModel_PosInd.TabIndex = 20;
            this.lblMfgandModel_PosInd.Text = "Mfg. and Model";
            // 
            // lblAdjPosTarget_PosInd
            // 
            this.lblAdjPosTarget_PosInd.AutoSize = true;
            this.lblAdjPosTarget_PosInd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAdjPosTarget_PosInd.Location = new System.Drawing.Point(3, 131);
            this.lblAdjPosTarget_PosInd.Name = "lblAdjPosTarget_PosInd";
            this.lblAdjPosTarget_PosInd.Size = new System.Drawing.Size(93, 13);
            this.lblAdjPosTarget_PosInd.TabIndex = 31;
            this.lblAdjPosTarget_PosInd.Text = "Adj. Pstn. Trgt.";
            // 
            // txtSwitchType_PosInd
            // 
            this.txtSwitchType_PosInd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(215)))), ((int)(((byte)(150)))));
            this.txtSwitchType_PosInd.CausesValidation = false;
            this.txtSwitchType_PosInd.Location = new System.Drawing.Point(98, 103);
            this.txtSwitchType_PosInd.MaxLength = 255;
            this.txtSwitchType_PosInd.Name = "txtSwitchType_PosInd";
            this.txtSwitchType_PosInd.Size = new System.Drawing.Size(136, 21);
            this.txtSwitchType_PosInd.TabIndex = 29;
            this.txtSwitchType_PosInd.Visible = false;
            this.txtSwitchType_PosInd.TextChanged += new System.EventHandler(txtSwitchType_PosInd_TextChanged);
            // 
            // txtQty__PosInd
            // 
            this.txtQty__PosInd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtQty__PosInd.Location = new System.Drawing.Point(98, 178);
            this.txtQty__PosInd.MaxLength = 4;
            this.txtQty__PosInd.Name = "txtQty__PosInd";
            this.txtQty__PosInd.Size = new System.Drawing.Size(88, 21);
            this.txtQty__PosInd.TabIndex = 33;
            this.txtQty__PosInd.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtQty__PosInd.TextChanged += new System.EventHandler(txtQty__PosInd_TextChanged);
            this.txtQty__PosInd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtQty__PosInd_KeyPress);
            // 
            // lblHVDisplay_PosInd
            // 
            this.lblHVDisplay_PosInd.AutoSize = true;
            this.lblHVDisplay_PosInd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHVDisplay_PosInd.Location = new System.Drawing.Point(3, 82);
            this.lblHVDisplay_PosInd.Name = "lblHVDisplay_PosInd";
            this.lblHVDisplay_PosInd.Size = new System.Drawing.Size(81, 13);
            this.lblHVDisplay_PosInd.TabIndex = 20;
            this.lblHVDisplay_PosInd.Text = "H. V. Display";
            // 
            // lblType_PosInd
            // 
            this.lblType_PosInd.AutoSize = true;
            this.lblType_PosInd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblType_PosInd.Location = new System.Drawing.Point(3, 58);
            this.lblType_PosInd.Name = "lblType_PosInd";
            this.lblType_PosInd.Size = new System.Drawing.Size(35, 13);
            this.lblType_PosInd.TabIndex = 30;
            this.lblType_PosInd.Text = "Type";
            // 
            // lblSwitchType_PosInd
            // 
            this.lblSwitchType_PosInd.AutoSize = true;
            this.lblSwitchType_PosInd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSwitchType_PosInd.Location = new System.Drawing.Point(3, 108);
            this.lblSwitchType_PosInd.Name = "lblSwitchType_PosInd";
            this.lblSwitchType_PosInd.Size = new System.Drawing.Size(76, 13);
            this.lblSwitchType_PosInd.TabIndex = 30;
            this.lblSwitchType_PosInd.Text = "Switch Type";
            // 
            // cboAdjPosTarget_PosInd
            // 
            this.cboAdjPosTarget_PosInd.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.cboAdjPosTarget_PosInd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAdjPosTarget_PosInd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboAdjPosTarget_PosInd.FormattingEnabled = true;
            this.cboAdjPosTarget_PosInd.Location = new System.Drawing.Point(98, 128);
            this.cboAdjPosTarget_PosInd.Name = "cboAdjPosTarget_PosInd";
            this.cboAdjPosTarget_PosInd.Size = new System.Drawing.Size(154, 21);
            this.cboAdjPosTarget_PosInd.TabIndex = 28;
            this.cboAdjPosTarget_PosInd.SelectedIndexChanged += new System.EventHandler(cboAdjPosTarget_PosInd_SelectedIndexChanged);
            this.cboAdjPosTarget_PosInd.MouseHover += new System.EventHandler(cboAdjPosTarget_PosInd_MouseHover);
            // 
            // cboType_PosInd
            // 
            this.cboType_PosInd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboType_PosInd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboType_PosInd.FormattingEnabled = true;
            this.cboType_PosInd.Location = new System.Drawing.Point(98, 53);
            this.cboType_PosInd.Name = "cboType_PosInd";
            this.cboType_PosInd.Size = new System.Drawing.Size(154, 21);
            this.cboType_PosInd.TabIndex = 28;
            this.cboType_PosInd.SelectedIndexChanged += new System.EventHandler(cboType_PosInd_SelectedIndexChanged);
            this.cboType_PosInd.MouseHover += new System.EventHandler(cboType_PosInd_MouseHover);
            // 
            // lblQty_PstnInd
            // 
            this.lblQty_PstnInd.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.lblQty_PstnInd.AutoSize = true;
            this.lblQty_PstnInd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQty_PstnInd.Location = new System.Drawing.Point(3, 181);
            this.lblQty_PstnInd.Name = "lblQty_PstnInd";
            this.lblQty_PstnInd.Size = new System.Drawing.Size(55, 13);
            this.lblQty_PstnInd.TabIndex = 32;
            this.lblQty_PstnInd.Text = "Quantity";
            // 
            // cboSwitchType_PosInd
            // 
            this.cboSwitchType_PosInd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSwitchType_PosInd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboSwitchType_PosInd.FormattingEnabled = true;
            this.cboSwitchType_PosInd.Location = new System.Drawing.Point(98, 103);
            this.cboSwitchType_PosInd.Name = "cboSwitchType_PosInd";
            this.cboSwitchType_PosInd.Size = new System.Drawing.Size(154, 21);
            this.cboSwitchType_PosInd.TabIndex = 28;
            this.cboSwitchType_PosInd.SelectedIndexChanged += new System.EventHandler(cboSwitchType_PosInd_SelectedIndexChanged);
            this.cboSwitchType_PosInd.MouseHover += new System.EventHandler(cboSwitchType_PosInd_MouseHover);
            // 
            // cboHVDisplay_PosInd
            // 
            this.cboHVDisplay_PosInd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboHVDisplay_PosInd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboHVDisplay_PosInd.FormattingEnabled = true;
            this.cboHVDisplay_PosInd.Location = new System.Drawing.Point(98, 78);
            this.cboHVDisplay_PosInd.Name = "cboHVDisplay_PosInd";
            this.cboHVDisplay_PosInd.Size = new System.Drawing.Size(154, 21);
            this.cboHVDisplay_PosInd.TabIndex = 28;
            this.cboHVDisplay_PosInd.SelectedIndexChanged += new System.EventHandler(cboHVDisplay_PosInd_SelectedIndexChanged);
            this.cboHVDisplay_PosInd.MouseHover += new System.EventHandler(cboHVDisplay_PosInd_MouseHover);
            // 
            // cboMfgandModel_PosInd
            // 
            this.cboMfgandModel_PosInd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMfgandModel_PosInd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboMfgandModel_PosInd.FormattingEnabled = true;
            this.cboMfgandModel_PosInd.Location = new System.Drawing.Point(98, 28);
            this.cboMfgandModel_PosInd.Name = "cboMfgandModel_PosInd";
            this.cboMfgandModel_PosInd.Size = new System.Drawing.Size(154, 21);
            this.cboMfgandModel_PosInd.TabIndex = 28;
            this.cboMfgandModel_PosInd.SelectedIndexChanged += new System.EventHandler(cboMfgandModel_PosInd_SelectedIndexChanged);
            this.cboMfgandModel_PosInd.MouseHover += new System.EventHandler(cboMfgandModel_PosInd_MouseHover);
            // 
            // cpnl_DCS
            // 
            this.cpnl_DCS.BackColor = System.Drawing.Color.Transparent;
            this.cpnl_DCS.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cpnl_DCS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cpnl_DCS.Controls.Add(this.txtMfgandModel_DCS);
            this.cpnl_DCS.Controls.Add(this.lblVoltage_DCS);
            this.cpnl_DCS.Controls.Add(this.lblMfgandModel_DCS);
            this.cpnl_DCS.Controls.Add(this.lblSolenoidType_DCS);
            this.cpnl_DCS.Controls.Add(this.lblEnclosure_DCS);
            this.cpnl_DCS.Controls.Add(this.txtQty__DCS);
            this.cpnl_DCS.Controls.Add(this.txtVoltage_DCS);
            this.cpnl_DCS.Controls.Add(this.lblQty_DCS);
            this.cpnl_DCS.Controls.Add(this.cboMfgandModel_DCS);
            this.cpnl_DCS.Controls.Add(this.cboEnclosure_DCS);
            this.cpnl_DCS.Controls.Add(this.cboSolenoidType_DCS);
            this.cpnl_DCS.Controls.Add(this.cboVoltage_DCS);
            this.cpnl_DCS.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cpnl_DCS.HeaderFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cpnl_DCS.HeaderImage = null;
            this.cpnl_DCS.HeaderLeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.cpnl_DCS.HeaderRightColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.cpnl_DCS.HeaderText = "Dribble Control System";
            this.cpnl_DCS.HeaderTextColor = System.Drawing.Color.White;
            this.cpnl_DCS.IsCollapsible = false;
            this.cpnl_DCS.Location = new System.Drawing.Point(4, 406);
            this.cpnl_DCS.Name = "cpnl_DCS";
            this.cpnl_DCS.Size = new System.Drawing.Size(268, 193);
            this.cpnl_DCS.TabIndex = 22;
            // 
            // txtMfgandModel_DCS
            // 
            this.txtMfgandModel_DCS.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(215)))), ((int)(((byte)(150)))));
            this.txtMfgandModel_DCS.CausesValidation = false;
            this.txtMfgandModel_DCS.Location = new System.Drawing.Point(99, 36);
            this.txtMfgandModel_DCS.MaxLength = 255;
            this.txtMfgandModel_DCS.Name = "txtMfgandModel_DCS";
            this.txtMfgandModel_DCS.Size = new System.Drawing.Size(136, 21);
            this.txtMfgandModel_DCS.TabIndex = 36;
            this.txtMfgandModel_DCS.Visible = false;
            this.txtMfgandModel_DCS.TextChanged += new System.EventHandler(txtMfgandModel_DCS_TextChanged);
            // 
            // lblVoltage_DCS
            // 
            this.lblVoltage_DCS.AutoSize = true;
            this.lblVoltage_DCS.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVoltage_DCS.Location = new System.Drawing.Point(3, 89);
            this.lblVoltage_DCS.Name = "lblVoltage_DCS";
            this.lblVoltage_DCS.Size = new System.Drawing.Size(50, 13);
            this.lblVoltage_DCS.TabIndex = 30;
            this.lblVoltage_DCS.Text = "Voltage";
            // 
            // lblMfgandModel_DCS
            // 
            this.lblMfgandModel_DCS.AutoSize = true;
            this.lblMfgandModel_DCS.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMfgandModel_DCS.Location = new System.Drawing.Point(3, 39);
            this.lblMfgandModel_DCS.Name = "lblMfgandModel_DCS";
            this.lblMfgandModel_DCS.Size = new System.Drawing.Size(93, 13);
            this.lblMfgandModel_DCS.TabIndex = 21;
            this.lblMfgandModel_DCS.Text = "Mfg. and Model";
            // 
            // lblSolenoidType_DCS
            // 
            this.lblSolenoidType_DCS.AutoSize = true;
            this.lblSolenoidType_DCS.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSolenoidType_DCS.Location = new System.Drawing.Point(3, 64);
            this.lblSolenoidType_DCS.Name = "lblSolenoidType_DCS";
            this.lblSolenoidType_DCS.Size = new System.Drawing.Size(85, 13);
            this.lblSolenoidType_DCS.TabIndex = 29;
            this.lblSolenoidType_DCS.Text = "Solenoid type";
            // 
            // lblEnclosure_DCS
            // 
            this.lblEnclosure_DCS.AutoSize = true;
            this.lblEnclosure_DCS.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEnclosure_DCS.Location = new System.Drawing.Point(3, 114);
            this.lblEnclosure_DCS.Name = "lblEnclosure_DCS";
            this.lblEnclosure_DCS.Size = new System.Drawing.Size(62, 13);
            this.lblEnclosure_DCS.TabIndex = 31;
            this.lblEnclosure_DCS.Text = "Enclosure";
            // 
            // txtQty__DCS
            // 
            this.txtQty__DCS.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.txtQty__DCS.Enabled = false;
            this.txtQty__DCS.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtQty__DCS.Location = new System.Drawing.Point(99, 136);
            this.txtQty__DCS.MaxLength = 4;
            this.txtQty__DCS.Name = "txtQty__DCS";
            this.txtQty__DCS.Size = new System.Drawing.Size(88, 21);
            this.txtQty__DCS.TabIndex = 35;
            this.txtQty__DCS.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtQty__DCS.TextChanged += new System.EventHandler(txtQty__DCS_TextChanged);
            this.txtQty__DCS.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtQty__DCS_KeyPress);
            // 
            // txtVoltage_DCS
            // 
            this.txtVoltage_DCS.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(215)))), ((int)(((byte)(150)))));
            this.txtVoltage_DCS.CausesValidation = false;
            this.txtVoltage_DCS.Location = new System.Drawing.Point(99, 86);
            this.txtVoltage_DCS.MaxLength = 255;
            this.txtVoltage_DCS.Name = "txtVoltage_DCS";
            this.txtVoltage_DCS.Size = new System.Drawing.Size(136, 21);
            this.txtVoltage_DCS.TabIndex = 29;
            this.txtVoltage_DCS.Visible = false;
            this.txtVoltage_DCS.TextChanged += new System.EventHandler(txtVoltage_DCS_TextChanged);
            // 
            // lblQty_DCS
            // 
            this.lblQty_DCS.AutoSize = true;
            this.lblQty_DCS.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQty_DCS.Location = new System.Drawing.Point(3, 138);
            this.lblQty_DCS.Name = "lblQty_DCS";
            this.lblQty_DCS.Size = new System.Drawing.Size(55, 13);
            this.lblQty_DCS.TabIndex = 28;
            this.lblQty_DCS.Text = "Quantity";
            // 
            // cboMfgandModel_DCS
            // 
            this.cboMfgandModel_DCS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMfgandModel_DCS.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboMfgandModel_DCS.FormattingEnabled = true;
            this.cboMfgandModel_DCS.Location = new System.Drawing.Point(99, 36);
            this.cboMfgandModel_DCS.Name = "cboMfgandModel_DCS";
            this.cboMfgandModel_DCS.Size = new System.Drawing.Size(154, 21);
            this.cboMfgandModel_DCS.TabIndex = 28;
            this.cboMfgandModel_DCS.SelectedIndexChanged += new System.EventHandler(cboMfgandModel_DCS_SelectedIndexChanged);
            // 
            // cboEnclosure_DCS
            // 
            this.cboEnclosure_DCS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEnclosure_DCS.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboEnclosure_DCS.FormattingEnabled = true;
            this.cboEnclosure_DCS.Location = new System.Drawing.Point(99, 111);
            this.cboEnclosure_DCS.Name = "cboEnclosure_DCS";
            this.cboEnclosure_DCS.Size = new System.Drawing.Size(154, 21);
            this.cboEnclosure_DCS.TabIndex = 28;
            this.cboEnclosure_DCS.SelectedIndexChanged += new System.EventHandler(cboEnclosure_DCS_SelectedIndexChanged);
            this.cboEnclosure_DCS.MouseHover += new System.EventHandler(cboEnclosure_DCS_MouseHover);
            // 
            // cboSolenoidType_DCS
            // 
            this.cboSolenoidType_DCS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSolenoidType_DCS.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboSolenoidType_DCS.FormattingEnabled = true;
            this.cboSolenoidType_DCS.Location = new System.Drawing.Point(99, 61);
            this.cboSolenoidType_DCS.Name = "cboSolenoidType_DCS";
            this.cboSolenoidType_DCS.Size = new System.Drawing.Size(154, 21);
            this.cboSolenoidType_DCS.TabIndex = 28;
            this.cboSolenoidType_DCS.SelectedIndexChanged += new System.EventHandler(cboSolenoidType_DCS_SelectedIndexChanged);
            this.cboSolenoidType_DCS.MouseHover += new System.EventHandler(cboSolenoidType_DCS_MouseHover);
            // 
            // cboVoltage_DCS
            // 
            this.cboVoltage_DCS.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.cboVoltage_DCS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboVoltage_DCS.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboVoltage_DCS.FormattingEnabled = true;
            this.cboVoltage_DCS.Location = new System.Drawing.Point(99, 86);
            this.cboVoltage_DCS.Name = "cboVoltage_DCS";
            this.cboVoltage_DCS.Size = new System.Drawing.Size(154, 21);
            this.cboVoltage_DCS.TabIndex = 28;
            this.cboVoltage_DCS.SelectedIndexChanged += new System.EventHandler(cboVoltage_DCS_SelectedIndexChanged);
            this.cboVoltage_DCS.MouseHover += new System.EventHandler(cboVoltage_DCS_MouseHover);
            // 
            // cpnl_Slnd
            // 
            this.cpnl_Slnd.BackColor = System.Drawing.Color.Transparent;
            this.cpnl_Slnd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cpnl_Slnd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cpnl_Slnd.Controls.Add(this.lblMfgandModel_Slnd);
            this.cpnl_Slnd.Controls.Add(this.lblType_Slnd);
            this.cpnl_Slnd.Controls.Add(this.txtMfgandModel_Slnd);
            this.cpnl_Slnd.Controls.Add(this.lblQty__Slnd);
            this.cpnl_Slnd.Controls.Add(this.txtEnclosure_Slnd);
            this.cpnl_Slnd.Controls.Add(this.txtVoltage_Slnd);
            this.cpnl_Slnd.Controls.Add(this.lblEnclosure_Snld);
            this.cpnl_Slnd.Controls.Add(this.txtQty__Slnd);
            this.cpnl_Slnd.Controls.Add(this.lblVoltage_Slnd);
            this.cpnl_Slnd.Controls.Add(this.cboMfgandModel_Slnd);
            this.cpnl_Slnd.Controls.Add(this.cboType_Slnd);
            this.cpnl_Slnd.Controls.Add(this.cboEnclosure_Slnd);
            this.cpnl_Slnd.Controls.Add(this.cboVoltage_Slnd);
            this.cpnl_Slnd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cpnl_Slnd.HeaderFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cpnl_Slnd.HeaderImage = null;
            this.cpnl_Slnd.HeaderLeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.cpnl_Slnd.HeaderRightColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.cpnl_Slnd.HeaderText = "Solenoid";
            this.cpnl_Slnd.HeaderTextColor = System.Drawing.Color.White;
            this.cpnl_Slnd.IsCollapsible = false;
            this.cpnl_Slnd.Location = new System.Drawing.Point(275, 4);
            this.cpnl_Slnd.Name = "cpnl_Slnd";
            this.cpnl_Slnd.Size = new System.Drawing.Size(268, 179);
            this.cpnl_Slnd.TabIndex = 21;
            // 
            // lblMfgandModel_Slnd
            // 
            this.lblMfgandModel_Slnd.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.lblMfgandModel_Slnd.AutoSize = true;
            this.lblMfgandModel_Slnd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMfgandModel_Slnd.Location = new System.Drawing.Point(2, 35);
            this.lblMfgandModel_Slnd.Name = "lblMfgandModel_Slnd";
            this.lblMfgandModel_Slnd.Size = new System.Drawing.Size(93, 13);
            this.lblMfgandModel_Slnd.TabIndex = 21;
            this.lblMfgandModel_Slnd.Text = "Mfg. and Model";
            // 
            // lblType_Slnd
            // 
            this.lblType_Slnd.AutoSize = true;
            this.lblType_Slnd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblType_Slnd.Location = new System.Drawing.Point(2, 61);
            this.lblType_Slnd.Name = "lblType_Slnd";
            this.lblType_Slnd.Size = new System.Drawing.Size(35, 13);
            this.lblType_Slnd.TabIndex = 29;
            this.lblType_Slnd.Text = "Type";
            // 
            // txtMfgandModel_Slnd
            // 
            this.txtMfgandModel_Slnd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(215)))), ((int)(((byte)(150)))));
            this.txtMfgandModel_Slnd.Location = new System.Drawing.Point(98, 29);
            this.txtMfgandModel_Slnd.MaxLength = 255;
            this.txtMfgandModel_Slnd.Name = "txtMfgandModel_Slnd";
            this.txtMfgandModel_Slnd.Size = new System.Drawing.Size(136, 21);
            this.txtMfgandModel_Slnd.TabIndex = 29;
            this.txtMfgandModel_Slnd.Visible = false;
            this.txtMfgandModel_Slnd.TextChanged += new System.EventHandler(txtMfgandModel_Slnd_TextChanged);
            // 
            // lblQty__Slnd
            // 
            this.lblQty__Slnd.AutoSize = true;
            this.lblQty__Slnd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQty__Slnd.Location = new System.Drawing.Point(2, 134);
            this.lblQty__Slnd.Name = "lblQty__Slnd";
            this.lblQty__Slnd.Size = new System.Drawing.Size(55, 13);
            this.lblQty__Slnd.TabIndex = 28;
            this.lblQty__Slnd.Text = "Quantity";
            // 
            // txtEnclosure_Slnd
            // 
            this.txtEnclosure_Slnd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(215)))), ((int)(((byte)(150)))));
            this.txtEnclosure_Slnd.CausesValidation = false;
            this.txtEnclosure_Slnd.Location = new System.Drawing.Point(98, 79);
            this.txtEnclosure_Slnd.MaxLength = 255;
            this.txtEnclosure_Slnd.Name = "txtEnclosure_Slnd";
            this.txtEnclosure_Slnd.Size = new System.Drawing.Size(136, 21);
            this.txtEnclosure_Slnd.TabIndex = 29;
            this.txtEnclosure_Slnd.Visible = false;
            this.txtEnclosure_Slnd.TextChanged += new System.EventHandler(txtEnclosure_Slnd_TextChanged);
            // 
            // txtVoltage_Slnd
            // 
            this.txtVoltage_Slnd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(215)))), ((int)(((byte)(150)))));
            this.txtVoltage_Slnd.CausesValidation = false;
            this.txtVoltage_Slnd.Location = new System.Drawing.Point(98, 104);
            this.txtVoltage_Slnd.MaxLength = 255;
            this.txtVoltage_Slnd.Name = "txtVoltage_Slnd";
            this.txtVoltage_Slnd.Size = new System.Drawing.Size(136, 21);
            this.txtVoltage_Slnd.TabIndex = 29;
            this.txtVoltage_Slnd.Visible = false;
            this.txtVoltage_Slnd.TextChanged += new System.EventHandler(txtVoltage_Snld_TextChanged);
            // 
            // lblEnclosure_Snld
            // 
            this.lblEnclosure_Snld.AutoSize = true;
            this.lblEnclosure_Snld.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEnclosure_Snld.Location = new System.Drawing.Point(2, 86);
            this.lblEnclosure_Snld.Name = "lblEnclosure_Snld";
            this.lblEnclosure_Snld.Size = new System.Drawing.Size(62, 13);
            this.lblEnclosure_Snld.TabIndex = 29;
            this.lblEnclosure_Snld.Text = "Enclosure";
            // 
            // txtQty__Slnd
            // 
            this.txtQty__Slnd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtQty__Slnd.Location = new System.Drawing.Point(98, 129);
            this.txtQty__Slnd.MaxLength = 4;
            this.txtQty__Slnd.Name = "txtQty__Slnd";
            this.txtQty__Slnd.Size = new System.Drawing.Size(89, 21);
            this.txtQty__Slnd.TabIndex = 30;
            this.txtQty__Slnd.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtQty__Slnd.TextChanged += new System.EventHandler(txtQty__Slnd_TextChanged);
            this.txtQty__Slnd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtQty__Slnd_KeyPress);
            // 
            // lblVoltage_Slnd
            // 
            this.lblVoltage_Slnd.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.lblVoltage_Slnd.AutoSize = true;
            this.lblVoltage_Slnd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVoltage_Slnd.Location = new System.Drawing.Point(2, 110);
            this.lblVoltage_Slnd.Name = "lblVoltage_Slnd";
            this.lblVoltage_Slnd.Size = new System.Drawing.Size(50, 13);
            this.lblVoltage_Slnd.TabIndex = 29;
            this.lblVoltage_Slnd.Text = "Voltage";
            // 
            // cboMfgandModel_Slnd
            // 
            this.cboMfgandModel_Slnd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMfgandModel_Slnd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboMfgandModel_Slnd.FormattingEnabled = true;
            this.cboMfgandModel_Slnd.Location = new System.Drawing.Point(98, 29);
            this.cboMfgandModel_Slnd.Name = "cboMfgandModel_Slnd";
            this.cboMfgandModel_Slnd.Size = new System.Drawing.Size(154, 21);
            this.cboMfgandModel_Slnd.TabIndex = 28;
            this.cboMfgandModel_Slnd.SelectedIndexChanged += new System.EventHandler(cboMfgandModel_Slnd_SelectedIndexChanged);
            this.cboMfgandModel_Slnd.MouseHover += new System.EventHandler(cboMfgandModel_Slnd_MouseHover);
            // 
            // cboType_Slnd
            // 
            this.cboType_Slnd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboType_Slnd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboType_Slnd.FormattingEnabled = true;
            this.cboType_Slnd.Location = new System.Drawing.Point(98, 54);
            this.cboType_Slnd.Name = "cboType_Slnd";
            this.cboType_Slnd.Size = new System.Drawing.Size(154, 21);
            this.cboType_Slnd.TabIndex = 28;
            this.cboType_Slnd.SelectedIndexChanged += new System.EventHandler(cboType_Slnd_SelectedIndexChanged);
            this.cboType_Slnd.MouseHover += new System.EventHandler(cboType_Slnd_MouseHover);
            // 
            // cboEnclosure_Slnd
            // 
            this.cboEnclosure_Slnd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEnclosure_Slnd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboEnclosure_Slnd.FormattingEnabled = true;
            this.cboEnclosure_Slnd.Location = new System.Drawing.Point(98, 79);
            this.cboEnclosure_Slnd.Name = "cboEnclosure_Slnd";
            this.cboEnclosure_Slnd.Size = new System.Drawing.Size(154, 21);
            this.cboEnclosure_Slnd.TabIndex = 28;
            this.cboEnclosure_Slnd.SelectedIndexChanged += new System.EventHandler(cboEnclosure_Slnd_SelectedIndexChanged);
            this.cboEnclosure_Slnd.MouseHover += new System.EventHandler(cboEnclosure_Slnd_MouseHover);
            // 
            // cboVoltage_Slnd
            // 
            this.cboVoltage_Slnd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboVoltage_Slnd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboVoltage_Slnd.FormattingEnabled = true;
            this.cboVoltage_Slnd.Location = new System.Drawing.Point(98, 104);
            this.cboVoltage_Slnd.Name = "cboVoltage_Slnd";
            this.cboVoltage_Slnd.Size = new System.Drawing.Size(154, 21);
            this.cboVoltage_Slnd.TabIndex = 28;
            this.cboVoltage_Slnd.SelectedIndexChanged += new System.EventHandler(cboVoltage_Slnd_SelectedIndexChanged);
            this.cboVoltage_Slnd.MouseHover += new System.EventHandler(cboVoltage_Slnd_MouseHover);
            // 
            // cpnl_VolBstr
            // 
            this.cpnl_VolBstr.BackColor = System.Drawing.Color.Transparent;
            this.cpnl_VolBstr.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cpnl_VolBstr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cpnl_VolBstr.Controls.Add(this.lblMfgandModel_VolBstr);
            this.cpnl_VolBstr.Controls.Add(this.lblQty_VolBstr);
            this.cpnl_VolBstr.Controls.Add(this.txtQty_VolBstr);
            this.cpnl_VolBstr.Controls.Add(this.txtMfgandModel_VolBstr);
            this.cpnl_VolBstr.Controls.Add(this.cboMfgandModel_VolBstr);
            this.cpnl_VolBstr.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cpnl_VolBstr.HeaderFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cpnl_VolBstr.HeaderImage = null;
            this.cpnl_VolBstr.HeaderLeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.cpnl_VolBstr.HeaderRightColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.cpnl_VolBstr.HeaderText = "Volume Booster";
            this.cpnl_VolBstr.HeaderTextColor = System.Drawing.Color.White;
            this.cpnl_VolBstr.IsCollapsible = false;
            this.cpnl_VolBstr.Location = new System.Drawing.Point(546, 406);
            this.cpnl_VolBstr.Name = "cpnl_VolBstr";
            this.cpnl_VolBstr.Size = new System.Drawing.Size(265, 94);
            this.cpnl_VolBstr.TabIndex = 22;
            // 
            // lblMfgandModel_VolBstr
            // 
            this.lblMfgandModel_VolBstr.AutoSize = true;
            this.lblMfgandModel_VolBstr.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMfgandModel_VolBstr.Location = new System.Drawing.Point(2, 37);
            this.lblMfgandModel_VolBstr.Name = "lblMfgandModel_VolBstr";
            this.lblMfgandModel_VolBstr.Size = new System.Drawing.Size(93, 13);
            this.lblMfgandModel_VolBstr.TabIndex = 31;
            this.lblMfgandModel_VolBstr.Text = "Mfg. and Model";
            // 
            // lblQty_VolBstr
            // 
            this.lblQty_VolBstr.AutoSize = true;
            this.lblQty_VolBstr.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQty_VolBstr.Location = new System.Drawing.Point(3, 62);
            this.lblQty_VolBstr.Name = "lblQty_VolBstr";
            this.lblQty_VolBstr.Size = new System.Drawing.Size(55, 13);
            this.lblQty_VolBstr.TabIndex = 32;
            this.lblQty_VolBstr.Text = "Quantity";
            // 
            // txtQty_VolBstr
            // 
            this.txtQty_VolBstr.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtQty_VolBstr.Location = new System.Drawing.Point(95, 58);
            this.txtQty_VolBstr.Name = "txtQty_VolBstr";
            this.txtQty_VolBstr.Size = new System.Drawing.Size(94, 21);
            this.txtQty_VolBstr.TabIndex = 33;
            this.txtQty_VolBstr.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtQty_VolBstr.TextChanged += new System.EventHandler(txtQty_VolBstr_TextChanged);
            this.txtQty_VolBstr.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtQty_VolBstr_KeyPress);
            // 
            // txtMfgandModel_VolBstr
            // 
            this.txtMfgandModel_VolBstr.AcceptsTab = true;
            this.txtMfgandModel_VolBstr.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(215)))), ((int)(((byte)(150)))));
            this.txtMfgandModel_VolBstr.CausesValidation = false;
            this.txtMfgandModel_VolBstr.Location = new System.Drawing.Point(95, 33);
            this.txtMfgandModel_VolBstr.MaxLength = 255;
            this.txtMfgandModel_VolBstr.Name = "txtMfgandModel_VolBstr";
            this.txtMfgandModel_VolBstr.Size = new System.Drawing.Size(138, 21);
            this.txtMfgandModel_VolBstr.TabIndex = 29;
            this.txtMfgandModel_VolBstr.Visible = false;
            this.txtMfgandModel_VolBstr.TextChanged += new System.EventHandler(txtMfgandModel_VolBstr_TextChanged);
            // 
            // cboMfgandModel_VolBstr
            // 
            this.cboMfgandModel_VolBstr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMfgandModel_VolBstr.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboMfgandModel_VolBstr.FormattingEnabled = true;
            this.cboMfgandModel_VolBstr.Location = new System.Drawing.Point(95, 33);
            this.cboMfgandModel_VolBstr.Name = "cboMfgandModel_VolBstr";
            this.cboMfgandModel_VolBstr.Size = new System.Drawing.Size(156, 21);
            this.cboMfgandModel_VolBstr.TabIndex = 28;
            this.cboMfgandModel_VolBstr.SelectedIndexChanged += new System.EventHandler(cboMfgandModel_VolBstr_SelectedIndexChanged);
            this.cboMfgandModel_VolBstr.MouseHover += new System.EventHandler(cboMfgandModel_VolBstr_MouseHover);
            // 
            // tpgElectric
            // 
            this.tpgElectric.BackColor = System.Drawing.Color.White;
            this.tpgElectric.Controls.Add(this.cpnl_CtrlStn);
            this.tpgElectric.Controls.Add(this.cpnl_ServoCtrl);
            this.tpgElectric.Controls.Add(this.cpnl_TorqueLmtSw);
            this.tpgElectric.Controls.Add(this.cpnl_Heater);
            this.tpgElectric.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tpgElectric.Location = new System.Drawing.Point(1, 25);
            this.tpgElectric.Name = "tpgElectric";
            this.tpgElectric.Size = new System.Drawing.Size(814, 601);
            this.tpgElectric.TabBackColor = System.Drawing.Color.Gainsboro;
            this.tpgElectric.TabBackColorSelected = System.Drawing.Color.White;
            this.tpgElectric.TabIndex = 1;
            this.tpgElectric.Text = "Electric Actuator";
            // 
            // cpnl_CtrlStn
            // 
            this.cpnl_CtrlStn.BackColor = System.Drawing.Color.Transparent;
            this.cpnl_CtrlStn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cpnl_CtrlStn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cpnl_CtrlStn.Controls.Add(this.lblMfgandModel_CtrlStn);
            this.cpnl_CtrlStn.Controls.Add(this.txtMfgandModel_CtrlStn);
            this.cpnl_CtrlStn.Controls.Add(this.cboMfgandModel_CtrlStn);
            this.cpnl_CtrlStn.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cpnl_CtrlStn.HeaderFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cpnl_CtrlStn.HeaderImage = null;
            this.cpnl_CtrlStn.HeaderLeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.cpnl_CtrlStn.HeaderRightColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.cpnl_CtrlStn.HeaderText = "Control Station For Manual Local Operator";
            this.cpnl_CtrlStn.HeaderTextColor = System.Drawing.Color.White;
            this.cpnl_CtrlStn.IsCollapsible = false;
            this.cpnl_CtrlStn.Location = new System.Drawing.Point(318, 161);
            this.cpnl_CtrlStn.Name = "cpnl_CtrlStn";
            this.cpnl_CtrlStn.Size = new System.Drawing.Size(311, 104);
            this.cpnl_CtrlStn.TabIndex = 25;
            // 
            // lblMfgandModel_CtrlStn
            // 
            this.lblMfgandModel_CtrlStn.AutoSize = true;
            this.lblMfgandModel_CtrlStn.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMfgandModel_CtrlStn.Location = new System.Drawing.Point(5, 47);
            this.lblMfgandModel_CtrlStn.Name = "lblMfgandModel_CtrlStn";
            this.lblMfgandModel_CtrlStn.Size = new System.Drawing.Size(93, 13);
            this.lblMfgandModel_CtrlStn.TabIndex = 23;
            this.lblMfgandModel_CtrlStn.Text = "Mfg. and Model";
            // 
            // txtMfgandModel_CtrlStn
            // 
            this.txtMfgandModel_CtrlStn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(215)))), ((int)(((byte)(150)))));
            this.txtMfgandModel_CtrlStn.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtMfgandModel_CtrlStn.Location = new System.Drawing.Point(135, 43);
            this.txtMfgandModel_CtrlStn.MaxLength = 255;
            this.txtMfgandModel_CtrlStn.Name = "txtMfgandModel_CtrlStn";
            this.txtMfgandModel_CtrlStn.Size = new System.Drawing.Size(143, 21);
            this.txtMfgandModel_CtrlStn.TabIndex = 36;
            this.txtMfgandModel_CtrlStn.Visible = false;
            this.txtMfgandModel_CtrlStn.TextChanged += new System.EventHandler(txtMfgandModel_CtrlStn_TextChanged);
            // 
            // cboMfgandModel_CtrlStn
            // 
            this.cboMfgandModel_CtrlStn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMfgandModel_CtrlStn.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboMfgandModel_CtrlStn.FormattingEnabled = true;
            this.cboMfgandModel_CtrlStn.Location = new System.Drawing.Point(137, 43);
            this.cboMfgandModel_CtrlStn.Name = "cboMfgandModel_CtrlStn";
            this.cboMfgandModel_CtrlStn.Size = new System.Drawing.Size(159, 21);
            this.cboMfgandModel_CtrlStn.TabIndex = 28;
            this.cboMfgandModel_CtrlStn.SelectedIndexChanged += new System.EventHandler(cboMfgandModel_CtrlStn_SelectedIndexChanged);
            this.cboMfgandModel_CtrlStn.MouseHover += new System.EventHandler(cboMfgandModel_CtrlStn_MouseHover);
            // 
            // cpnl_ServoCtrl
            // 
            this.cpnl_ServoCtrl.BackColor = System.Drawing.Color.Transparent;
            this.cpnl_ServoCtrl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cpnl_ServoCtrl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cpnl_ServoCtrl.Controls.Add(this.lblMfgandModel_ServoCtrl);
            this.cpnl_ServoCtrl.Controls.Add(this.lblType_ServoCtrl);
            this.cpnl_ServoCtrl.Controls.Add(this.cboType_ServoCtrl);
            this.cpnl_ServoCtrl.Controls.Add(this.cboMfgandModel_ServoCtrl);
            this.cpnl_ServoCtrl.Controls.Add(this.lblQty__ServoCtrl);
            this.cpnl_ServoCtrl.Controls.Add(this.txtQty__ServoCtrl);
            this.cpnl_ServoCtrl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cpnl_ServoCtrl.HeaderFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cpnl_ServoCtrl.HeaderImage = null;
            this.cpnl_ServoCtrl.HeaderLeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.cpnl_ServoCtrl.HeaderRightColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.cpnl_ServoCtrl.HeaderText = "Servo for Modulating Control";
            this.cpnl_ServoCtrl.HeaderTextColor = System.Drawing.Color.White;
            this.cpnl_ServoCtrl.IsCollapsible = false;
            this.cpnl_ServoCtrl.Location = new System.Drawing.Point(318, 4);
            this.cpnl_ServoCtrl.Name = "cpnl_ServoCtrl";
            this.cpnl_ServoCtrl.Size = new System.Drawing.Size(311, 153);
            this.cpnl_ServoCtrl.TabIndex = 26;
            // 
            // lblMfgandModel_ServoCtrl
            // 
            this.lblMfgandModel_ServoCtrl.AutoSize = true;
            this.lblMfgandModel_ServoCtrl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMfgandModel_ServoCtrl.Location = new System.Drawing.Point(4, 38);
            this.lblMfgandModel_ServoCtrl.Name = "lblMfgandModel_ServoCtrl";
            this.lblMfgandModel_ServoCtrl.Size = new System.Drawing.Size(93, 13);
            this.lblMfgandModel_ServoCtrl.TabIndex = 23;
            this.lblMfgandModel_ServoCtrl.Text = "Mfg. and Model";
            // 
            // lblType_ServoCtrl
            // 
            this.lblType_ServoCtrl.AutoSize = true;
            this.lblType_ServoCtrl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblType_ServoCtrl.Location = new System.Drawing.Point(3, 64);
            this.lblType_ServoCtrl.Name = "lblType_ServoCtrl";
            this.lblType_ServoCtrl.Size = new System.Drawing.Size(35, 13);
            this.lblType_ServoCtrl.TabIndex = 30;
            this.lblType_ServoCtrl.Text = "Type";
            // 
            // cboType_ServoCtrl
            // 
            this.cboType_ServoCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboType_ServoCtrl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboType_ServoCtrl.FormattingEnabled = true;
            this.cboType_ServoCtrl.Location = new System.Drawing.Point(135, 60);
            this.cboType_ServoCtrl.Name = "cboType_ServoCtrl";
            this.cboType_ServoCtrl.Size = new System.Drawing.Size(161, 21);
            this.cboType_ServoCtrl.TabIndex = 28;
            this.cboType_ServoCtrl.SelectedIndexChanged += new System.EventHandler(cboType_ServoCtrl_SelectedIndexChanged);
            this.cboType_ServoCtrl.MouseHover += new System.EventHandler(cboType_ServoCtrl_MouseHover);
            // 
            // cboMfgandModel_ServoCtrl
            // 
            this.cboMfgandModel_ServoCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMfgandModel_ServoCtrl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboMfgandModel_ServoCtrl.FormattingEnabled = true;
            this.cboMfgandModel_ServoCtrl.Location = new System.Drawing.Point(135, 35);
            this.cboMfgandModel_ServoCtrl.Name = "cboMfgandModel_ServoCtrl";
            this.cboMfgandModel_ServoCtrl.Size = new System.Drawing.Size(161, 21);
            this.cboMfgandModel_ServoCtrl.TabIndex = 28;
            this.cboMfgandModel_ServoCtrl.SelectedIndexChanged += new System.EventHandler(cboMfgandModel_ServoCtrl_SelectedIndexChanged);
            this.cboMfgandModel_ServoCtrl.MouseHover += new System.EventHandler(cboMfgandModel_ServoCtrl_MouseHover);
            // 
            // lblQty__ServoCtrl
            // 
            this.lblQty__ServoCtrl.AutoSize = true;
            this.lblQty__ServoCtrl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQty__ServoCtrl.Location = new System.Drawing.Point(3, 88);
            this.lblQty__ServoCtrl.Name = "lblQty__ServoCtrl";
            this.lblQty__ServoCtrl.Size = new System.Drawing.Size(55, 13);
            this.lblQty__ServoCtrl.TabIndex = 28;
            this.lblQty__ServoCtrl.Text = "Quantity";
            // 
            // txtQty__ServoCtrl
            // 
            this.txtQty__ServoCtrl.Enabled = false;
            this.txtQty__ServoCtrl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtQty__ServoCtrl.Location = new System.Drawing.Point( 135, 85 );
            this.txtQty__ServoCtrl.MaxLength = 4;
            this.txtQty__ServoCtrl.Name = "txtQty__ServoCtrl";
            this.txtQty__ServoCtrl.Size = new System.Drawing.Size( 88, 21 );
            this.txtQty__ServoCtrl.TabIndex = 35;
            this.txtQty__ServoCtrl.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtQty__ServoCtrl.TextChanged += new System.EventHandler( txtQty__ServoCtrl_TextChanged );
            this.txtQty__ServoCtrl.KeyPress += new System.Windows.Forms.KeyPressEventHandler( txtQty__ServoCtrl_KeyPress );
            // 
            // cpnl_TorqueLmtSw
            // 
            this.cpnl_TorqueLmtSw.BackColor = System.Drawing.Color.Transparent;
            this.cpnl_TorqueLmtSw.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cpnl_TorqueLmtSw.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cpnl_TorqueLmtSw.Controls.Add(this.lblMfgandModel_TLS);
            this.cpnl_TorqueLmtSw.Controls.Add(this.lblEnclosure_TorqueLmtSw);
            this.cpnl_TorqueLmtSw.Controls.Add(this.txtMfgandModel_TorqueLmtSw);
            this.cpnl_TorqueLmtSw.Controls.Add(this.lblRating_TorqueLmtSw);
            this.cpnl_TorqueLmtSw.Controls.Add(this.txtSwitches_TorqueLmtSw);
            this.cpnl_TorqueLmtSw.Controls.Add(this.txtRating_TorqueLmtSw);
            this.cpnl_TorqueLmtSw.Controls.Add(this.txtEnclosure_TorqueLmtSw);
            this.cpnl_TorqueLmtSw.Controls.Add(this.cboEnclosure_TorqueLmtSw);
            this.cpnl_TorqueLmtSw.Controls.Add(this.lblSwitches_TorqueLmtSw);
            this.cpnl_TorqueLmtSw.Controls.Add(this.cboMfgandModel_TorqueLmtSw);
            this.cpnl_TorqueLmtSw.Controls.Add(this.cboRating_TorqueLmtSw);
            this.cpnl_TorqueLmtSw.Controls.Add(this.cboSwitches_TorqueLmtSw);
            this.cpnl_TorqueLmtSw.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cpnl_TorqueLmtSw.HeaderFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cpnl_TorqueLmtSw.HeaderImage = null;
            this.cpnl_TorqueLmtSw.HeaderLeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.cpnl_TorqueLmtSw.HeaderRightColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.cpnl_TorqueLmtSw.HeaderText = "Torque Limit Switch";
            this.cpnl_TorqueLmtSw.HeaderTextColor = System.Drawing.Color.White;
            this.cpnl_TorqueLmtSw.IsCollapsible = false;
            this.cpnl_TorqueLmtSw.Location = new System.Drawing.Point(4, 4);
            this.cpnl_TorqueLmtSw.Name = "cpnl_TorqueLmtSw";
            this.cpnl_TorqueLmtSw.Size = new System.Drawing.Size(311, 154);
            this.cpnl_TorqueLmtSw.TabIndex = 23;
            // 
            // lblMfgandModel_TLS
            // 
            this.lblMfgandModel_TLS.AutoSize = true;
            this.lblMfgandModel_TLS.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMfgandModel_TLS.Location = new System.Drawing.Point(3, 36);
            this.lblMfgandModel_TLS.Name = "lblMfgandModel_TLS";
            this.lblMfgandModel_TLS.Size = new System.Drawing.Size(93, 13);
            this.lblMfgandModel_TLS.TabIndex = 23;
            this.lblMfgandModel_TLS.Text = "Mfg. and Model";
            // 
            // lblEnclosure_TorqueLmtSw
            // 
            this.lblEnclosure_TorqueLmtSw.AutoSize = true;
            this.lblEnclosure_TorqueLmtSw.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEnclosure_TorqueLmtSw.Location = new System.Drawing.Point(3, 113);
            this.lblEnclosure_TorqueLmtSw.Name = "lblEnclosure_TorqueLmtSw";
            this.lblEnclosure_TorqueLmtSw.Size = new System.Drawing.Size(62, 13);
            this.lblEnclosure_TorqueLmtSw.TabIndex = 31;
            this.lblEnclosure_TorqueLmtSw.Text = "Enclosure";
            // 
            // txtMfgandModel_TorqueLmtSw
            // 
            this.txtMfgandModel_TorqueLmtSw.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(215)))), ((int)(((byte)(150)))));
            this.txtMfgandModel_TorqueLmtSw.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtMfgandModel_TorqueLmtSw.Location = new System.Drawing.Point(136, 33);
            this.txtMfgandModel_TorqueLmtSw.MaxLength = 255;
            this.txtMfgandModel_TorqueLmtSw.Name = "txtMfgandModel_TorqueLmtSw";
            this.txtMfgandModel_TorqueLmtSw.Size = new System.Drawing.Size(144, 21);
            this.txtMfgandModel_TorqueLmtSw.TabIndex = 36;
            this.txtMfgandModel_TorqueLmtSw.Visible = false;
            this.txtMfgandModel_TorqueLmtSw.TextChanged += new System.EventHandler(txtMfgandModel_TorqueLmtSw_TextChanged);
            // 
            // lblRating_TorqueLmtSw
            // 
            this.lblRating_TorqueLmtSw.AutoSize = true;
            this.lblRating_TorqueLmtSw.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRating_TorqueLmtSw.Location = new System.Drawing.Point(4, 88);
            this.lblRating_TorqueLmtSw.Name = "lblRating_TorqueLmtSw";
            this.lblRating_TorqueLmtSw.Size = new System.Drawing.Size(43, 13);
            this.lblRating_TorqueLmtSw.TabIndex = 23;
            this.lblRating_TorqueLmtSw.Text = "Rating";
            // 
            // txtSwitches_TorqueLmtSw
            // 
            this.txtSwitches_TorqueLmtSw.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(215)))), ((int)(((byte)(150)))));
            this.txtSwitches_TorqueLmtSw.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtSwitches_TorqueLmtSw.Location = new System.Drawing.Point(136, 58);
            this.txtSwitches_TorqueLmtSw.MaxLength = 255;
            this.txtSwitches_TorqueLmtSw.Name = "txtSwitches_TorqueLmtSw";
            this.txtSwitches_TorqueLmtSw.Size = new System.Drawing.Size(144, 21);
            this.txtSwitches_TorqueLmtSw.TabIndex = 36;
            this.txtSwitches_TorqueLmtSw.Visible = false;
            this.txtSwitches_TorqueLmtSw.TextChanged += new System.EventHandler(txtSwitches_TorqueLmtSw_TextChanged);
            // 
            // txtRating_TorqueLmtSw
            // 
            this.txtRating_TorqueLmtSw.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(215)))), ((int)(((byte)(150)))));
            this.txtRating_TorqueLmtSw.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtRating_TorqueLmtSw.Location = new System.Drawing.Point(136, 83);
            this.txtRating_TorqueLmtSw.MaxLength = 255;
            this.txtRating_TorqueLmtSw.Name = "txtRating_TorqueLmtSw";
            this.txtRating_TorqueLmtSw.Size = new System.Drawing.Size(144, 21);
            this.txtRating_TorqueLmtSw.TabIndex = 36;
            this.txtRating_TorqueLmtSw.Visible = false;
            this.txtRating_TorqueLmtSw.TextChanged += new System.EventHandler(txtRating_TorqueLmtSw_TextChanged);
            // 
            // txtEnclosure_TorqueLmtSw
            // 
            this.txtEnclosure_TorqueLmtSw.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(215)))), ((int)(((byte)(150)))));
            this.txtEnclosure_TorqueLmtSw.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtEnclosure_TorqueLmtSw.Location = new System.Drawing.Point(136, 108);
            this.txtEnclosure_TorqueLmtSw.MaxLength = 255;
            this.txtEnclosure_TorqueLmtSw.Name = "txtEnclosure_TorqueLmtSw";
            this.txtEnclosure_TorqueLmtSw.Size = new System.Drawing.Size(144, 21);
            this.txtEnclosure_TorqueLmtSw.TabIndex = 36;
            this.txtEnclosure_TorqueLmtSw.Visible = false;
            this.txtEnclosure_TorqueLmtSw.TextChanged += new System.EventHandler(txtEnclosure_TorqueLmtSw_TextChanged);
            // 
            // cboEnclosure_TorqueLmtSw
            // 
            this.cboEnclosure_TorqueLmtSw.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEnclosure_TorqueLmtSw.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboEnclosure_TorqueLmtSw.FormattingEnabled = true;
            this.cboEnclosure_TorqueLmtSw.Location = new System.Drawing.Point(137, 108);
            this.cboEnclosure_TorqueLmtSw.Name = "cboEnclosure_TorqueLmtSw";
            this.cboEnclosure_TorqueLmtSw.Size = new System.Drawing.Size(161, 21);
            this.cboEnclosure_TorqueLmtSw.TabIndex = 28;
            this.cboEnclosure_TorqueLmtSw.SelectedIndexChanged += new System.EventHandler(cboEnclosure_TorqueLmtSw_SelectedIndexChanged);
            this.cboEnclosure_TorqueLmtSw.MouseHover += new System.EventHandler(cboEnclosure_TorqueLmtSw_MouseHover);
            // 
            // lblSwitches_TorqueLmtSw
            // 
            this.lblSwitches_TorqueLmtSw.AutoSize = true;
            this.lblSwitches_TorqueLmtSw.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSwitches_TorqueLmtSw.Location = new System.Drawing.Point(3, 63);
            this.lblSwitches_TorqueLmtSw.Name = "lblSwitches_TorqueLmtSw";
            this.lblSwitches_TorqueLmtSw.Size = new System.Drawing.Size(133, 13);
            this.lblSwitches_TorqueLmtSw.TabIndex = 23;
            this.lblSwitches_TorqueLmtSw.Text = "Switches (2 Qty each)";
            // 
            // cboMfgandModel_TorqueLmtSw
            // 
            this.cboMfgandModel_TorqueLmtSw.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMfgandModel_TorqueLmtSw.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboMfgandModel_TorqueLmtSw.FormattingEnabled = true;
            this.cboMfgandModel_TorqueLmtSw.Location = new System.Drawing.Point(137, 33);
            this.cboMfgandModel_TorqueLmtSw.Name = "cboMfgandModel_TorqueLmtSw";
            this.cboMfgandModel_TorqueLmtSw.Size = new System.Drawing.Size(161, 21);
            this.cboMfgandModel_TorqueLmtSw.TabIndex = 28;
            this.cboMfgandModel_TorqueLmtSw.SelectedIndexChanged += new System.EventHandler(cboMfgandModel_TorqueLmtSw_SelectedIndexChanged);
            this.cboMfgandModel_TorqueLmtSw.MouseHover += new System.EventHandler(cboMfgandModel_TorqueLmtSw_MouseHover);
            // 
            // cboRating_TorqueLmtSw
            // 
            this.cboRating_TorqueLmtSw.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRating_TorqueLmtSw.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboRating_TorqueLmtSw.FormattingEnabled = true;
            this.cboRating_TorqueLmtSw.Location = new System.Drawing.Point(137, 83);
            this.cboRating_TorqueLmtSw.Name = "cboRating_TorqueLmtSw";
            this.cboRating_TorqueLmtSw.Size = new System.Drawing.Size(161, 21);
            this.cboRating_TorqueLmtSw.TabIndex = 28;
            this.cboRating_TorqueLmtSw.SelectedIndexChanged += new System.EventHandler(cboRating_TorqueLmtSw_SelectedIndexChanged);
            this.cboRating_TorqueLmtSw.MouseHover += new System.EventHandler(cboRating_TorqueLmtSw_MouseHover);
            // 
            // cboSwitches_TorqueLmtSw
            // 
            this.cboSwitches_TorqueLmtSw.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSwitches_TorqueLmtSw.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboSwitches_TorqueLmtSw.FormattingEnabled = true;
            this.cboSwitches_TorqueLmtSw.Location = new System.Drawing.Point(137, 58);
            this.cboSwitches_TorqueLmtSw.Name = "cboSwitches_TorqueLmtSw";
            this.cboSwitches_TorqueLmtSw.Size = new System.Drawing.Size(161, 21);
            this.cboSwitches_TorqueLmtSw.TabIndex = 28;
            this.cboSwitches_TorqueLmtSw.SelectedIndexChanged += new System.EventHandler(cboSwitches_TorqueLmtSw_SelectedIndexChanged);
            this.cboSwitches_TorqueLmtSw.MouseHover += new System.EventHandler(cboSwitches_TorqueLmtSw_MouseHover);
            // 
            // cpnl_Heater
            // 
            this.cpnl_Heater.BackColor = System.Drawing.Color.Transparent;
            this.cpnl_Heater.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cpnl_Heater.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cpnl_Heater.Controls.Add(this.lblMfgandModel_Heater);
            this.cpnl_Heater.Controls.Add(this.lblQty_Heater);
            this.cpnl_Heater.Controls.Add(this.txtMfgandModel_Heater);
            this.cpnl_Heater.Controls.Add(this.cboMfgandModel_Heater);
            this.cpnl_Heater.Controls.Add(this.txtQty_Heater);
            this.cpnl_Heater.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cpnl_Heater.HeaderFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cpnl_Heater.HeaderImage = null;
            this.cpnl_Heater.HeaderLeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.cpnl_Heater.HeaderRightColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.cpnl_Heater.HeaderText = "Heater";
            this.cpnl_Heater.HeaderTextColor = System.Drawing.Color.White;
            this.cpnl_Heater.IsCollapsible = false;
            this.cpnl_Heater.Location = new System.Drawing.Point(4, 161);
            this.cpnl_Heater.Name = "cpnl_Heater";
            this.cpnl_Heater.Size = new System.Drawing.Size(311, 104);
            this.cpnl_Heater.TabIndex = 24;
            // 
            // lblMfgandModel_Heater
            // 
            this.lblMfgandModel_Heater.AutoSize = true;
            this.lblMfgandModel_Heater.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMfgandModel_Heater.Location = new System.Drawing.Point(4, 43);
            this.lblMfgandModel_Heater.Name = "lblMfgandModel_Heater";
            this.lblMfgandModel_Heater.Size = new System.Drawing.Size(93, 13);
            this.lblMfgandModel_Heater.TabIndex = 31;
            this.lblMfgandModel_Heater.Text = "Mfg. and Model";
            // 
            // lblQty_Heater
            // 
            this.lblQty_Heater.AutoSize = true;
            this.lblQty_Heater.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQty_Heater.Location = new System.Drawing.Point(5, 66);
            this.lblQty_Heater.Name = "lblQty_Heater";
            this.lblQty_Heater.Size = new System.Drawing.Size(55, 13);
            this.lblQty_Heater.TabIndex = 32;
            this.lblQty_Heater.Text = "Quantity";
            // 
            // txtMfgandModel_Heater
            // 
            this.txtMfgandModel_Heater.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(215)))), ((int)(((byte)(150)))));
            this.txtMfgandModel_Heater.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtMfgandModel_Heater.Location = new System.Drawing.Point(135, 35);
            this.txtMfgandModel_Heater.MaxLength = 255;
            this.txtMfgandModel_Heater.Name = "txtMfgandModel_Heater";
            this.txtMfgandModel_Heater.Size = new System.Drawing.Size(144, 21);
            this.txtMfgandModel_Heater.TabIndex = 36;
            this.txtMfgandModel_Heater.Visible = false;
            this.txtMfgandModel_Heater.TextChanged += new System.EventHandler(txtMfgandModel_Heater_TextChanged);
            // 
            // cboMfgandModel_Heater
            // 
            this.cboMfgandModel_Heater.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMfgandModel_Heater.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboMfgandModel_Heater.FormattingEnabled = true;
            this.cboMfgandModel_Heater.Location = new System.Drawing.Point(136, 35);
            this.cboMfgandModel_Heater.Name = "cboMfgandModel_Heater";
            this.cboMfgandModel_Heater.Size = new System.Drawing.Size(161, 21);
            this.cboMfgandModel_Heater.TabIndex = 28;
            this.cboMfgandModel_Heater.SelectedIndexChanged += new System.EventHandler(cboMfgandModel_Heater_SelectedIndexChanged);
            this.cboMfgandModel_Heater.MouseHover += new System.EventHandler(cboMfgandModel_Heater_MouseHover);
            // 
            // txtQty_Heater
            // 
            this.txtQty_Heater.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtQty_Heater.Location = new System.Drawing.Point(135, 60);
            this.txtQty_Heater.MaxLength = 4;
            this.txtQty_Heater.Name = "txtQty_Heater";
            this.txtQty_Heater.Size = new System.Drawing.Size(88, 21);
            this.txtQty_Heater.TabIndex = 33;
            this.txtQty_Heater.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtQty_Heater.TextChanged += new System.EventHandler(txtQty_Heater_TextChanged);
            this.txtQty_Heater.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtQty_Heater_KeyPress);
            // 
            // lblEnclosure_LmtSwitch
            // 
            this.lblEnclosure_LmtSwitch.AutoSize = true;
            this.lblEnclosure_LmtSwitch.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEnclosure_LmtSwitch.Location = new System.Drawing.Point(4, 111);
            this.lblEnclosure_LmtSwitch.Name = "lblEnclosure_LmtSwitch";
            this.lblEnclosure_LmtSwitch.Size = new System.Drawing.Size(62, 13);
            this.lblEnclosure_LmtSwitch.TabIndex = 33;
            this.lblEnclosure_LmtSwitch.Text = "Enclosure";
            // 
            // cboEnclosure_LmtSw
            // 
            this.cboEnclosure_LmtSw.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEnclosure_LmtSw.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboEnclosure_LmtSw.FormattingEnabled = true;
            this.cboEnclosure_LmtSw.Location = new System.Drawing.Point(95, 107);
            this.cboEnclosure_LmtSw.Name = "cboEnclosure_LmtSw";
            this.cboEnclosure_LmtSw.Size = new System.Drawing.Size(156, 21);
            this.cboEnclosure_LmtSw.TabIndex = 34;
            this.cboEnclosure_LmtSw.SelectedIndexChanged += new System.EventHandler(cboEnclosure_LmtSw_SelectedIndexChanged);
            // 
            // txtEnclosure_LmtSw
            // 
            this.txtEnclosure_LmtSw.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(215)))), ((int)(((byte)(150)))));
            this.txtEnclosure_LmtSw.CausesValidation = false;
            this.txtEnclosure_LmtSw.Location = new System.Drawing.Point(95, 107);
            this.txtEnclosure_LmtSw.MaxLength = 255;
            this.txtEnclosure_LmtSw.Name = "txtEnclosure_LmtSw";
            this.txtEnclosure_LmtSw.Size = new System.Drawing.Size(138, 21);
            this.txtEnclosure_LmtSw.TabIndex = 35;
            this.txtEnclosure_LmtSw.Visible = false;
            this.txtEnclosure_LmtSw.TextChanged += new System.EventHandler(txtEnclosure_LmtSw_TextChanged);
            // 
            // txtFilter_Airset
            // 
            this.txtFilter_Airset.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(215)))), ((int)(((byte)(150)))));
            this.txtFilter_Airset.CausesValidation = false;
            this.txtFilter_Airset.Location = new System.Drawing.Point(96, 74);
            this.txtFilter_Airset.MaxLength = 255;
            this.txtFilter_Airset.Name = "txtFilter_Airset";
            this.txtFilter_Airset.Size = new System.Drawing.Size(138, 21);
            this.txtFilter_Airset.TabIndex = 36;
            this.txtFilter_Airset.Visible = false;
            this.txtFilter_Airset.TextChanged += new System.EventHandler(txtFilter_Airset_TextChanged);
            // 
            // frmAccessories
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(818, 635);
            this.ControlBox = false;
            this.Controls.Add(this.tabAccessory);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmAccessories";
            this.Load += new System.EventHandler( Accessories_Load );
            this.Leave += new System.EventHandler(frmAccessories_Leave);
            ((System.ComponentModel.ISupportInitialize)(this.tabAccessory)).EndInit();
            this.tabAccessory.ResumeLayout(false);
            this.tpgPneumatic.ResumeLayout(false);
            this.cpnl_Pstnr.ResumeLayout(false);
            this.cpnl_Pstnr.PerformLayout();
            this.cpnl_Airset.ResumeLayout(false);
            this.cpnl_Airset.PerformLayout();
            this.cpnl_LmtSw.ResumeLayout(false);
            this.cpnl_LmtSw.PerformLayout();
            this.cpnl_LkupValve.ResumeLayout(false);
            this.cpnl_LkupValve.PerformLayout();
            this.cpnl_VolTank.ResumeLayout(false);
            this.cpnl_VolTank.PerformLayout();
            this.cpnl_PosInd.ResumeLayout(false);
            this.cpnl_PosInd.PerformLayout();
            this.cpnl_DCS.ResumeLayout(false);
            this.cpnl_DCS.PerformLayout();
            this.cpnl_Slnd.ResumeLayout(false);
            this.cpnl_Slnd.PerformLayout();
            this.cpnl_VolBstr.ResumeLayout(false);
            this.cpnl_VolBstr.PerformLayout();
            this.tpgElectric.ResumeLayout(false);
            this.cpnl_CtrlStn.ResumeLayout(false);
            this.cpnl_CtrlStn.PerformLayout();
            this.cpnl_ServoCtrl.ResumeLayout(false);
            this.cpnl_ServoCtrl.PerformLayout();
            this.cpnl_TorqueLmtSw.ResumeLayout(false);
            this.cpnl_TorqueLmtSw.PerformLayout();
            this.cpnl_Heater.ResumeLayout(false);
            this.cpnl_Heater.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
