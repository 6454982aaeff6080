using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MelvaRo.Forms
{
    partial class Accessories
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabAccessory = new C1.Win.C1Command.C1DockingTab();
            this.tpgPneumatic = new C1.Win.C1Command.C1DockingTabPage();
            this.cpnl_MCU = new OVT.CustomControls.CollapsiblePanel();
            this.lblMfgandModel_MCU = new System.Windows.Forms.Label();
            this.lblMcu_MCU = new System.Windows.Forms.Label();
            this.cboMcu_MCU = new System.Windows.Forms.ComboBox();
            this.cboMfgandModel_MCU = new System.Windows.Forms.ComboBox();
            this.cpnl_VolTank = new OVT.CustomControls.CollapsiblePanel();
            this.lblcboMfgandModel_VolTank = new System.Windows.Forms.Label();
            this.lblQty_VolTank = new System.Windows.Forms.Label();
            this.cboMfgandModel_VolTank = new System.Windows.Forms.ComboBox();
            this.txtQty_VolTank = new System.Windows.Forms.TextBox();
            this.cpnl_Airset = new OVT.CustomControls.CollapsiblePanel();
            this.lblMfgandModel_Airset = new System.Windows.Forms.Label();
            this.lblGauges_Airset = new System.Windows.Forms.Label();
            this.lblFilter_Airset = new System.Windows.Forms.Label();
            this.cboFilter_Airset = new System.Windows.Forms.ComboBox();
            this.lblRange_Airset = new System.Windows.Forms.Label();
            this.txtQty__Airset = new System.Windows.Forms.TextBox();
            this.lblQty_Airset = new System.Windows.Forms.Label();
            this.cboMfgandModel_Airset = new System.Windows.Forms.ComboBox();
            this.cboGauges_Airset = new System.Windows.Forms.ComboBox();
            this.cboRange_Airset = new System.Windows.Forms.ComboBox();
            this.cpnl_LkupValve = new OVT.CustomControls.CollapsiblePanel();
            this.lblMfgandModel_LkupValve = new System.Windows.Forms.Label();
            this.lblConnection_LkupValve = new System.Windows.Forms.Label();
            this.lblRange_LkupValve = new System.Windows.Forms.Label();
            this.txtQty_LkUpValve = new System.Windows.Forms.TextBox();
            this.cboConnection_LkupValve = new System.Windows.Forms.ComboBox();
            this.cboRange_LkupValve = new System.Windows.Forms.ComboBox();
            this.cboMfgandModel_LkupValve = new System.Windows.Forms.ComboBox();
            this.lblQty_LkUpValve = new System.Windows.Forms.Label();
            this.cpnl_VolBstr = new OVT.CustomControls.CollapsiblePanel();
            this.lblMfgandModel_VolBstr = new System.Windows.Forms.Label();
            this.lblQty_VolBstr = new System.Windows.Forms.Label();
            this.cboMfgandModel_VolBstr = new System.Windows.Forms.ComboBox();
            this.txtQty_VolBstr = new System.Windows.Forms.TextBox();
            this.cpnl_DCS = new OVT.CustomControls.CollapsiblePanel();
            this.lblMfgandModel_DCS = new System.Windows.Forms.Label();
            this.lblVoltage_DCS = new System.Windows.Forms.Label();
            this.lblSolenoidType_DCS = new System.Windows.Forms.Label();
            this.txtQty__DCS = new System.Windows.Forms.TextBox();
            this.lblEnclosure_DCS = new System.Windows.Forms.Label();
            this.cboMfgandModel_DCS = new System.Windows.Forms.ComboBox();
            this.cboEnclosure_DCS = new System.Windows.Forms.ComboBox();
            this.lblQty_DCS = new System.Windows.Forms.Label();
            this.cboVoltage_DCS = new System.Windows.Forms.ComboBox();
            this.cboSolenoidType_DCS = new System.Windows.Forms.ComboBox();
            this.cpnl_PosInd = new OVT.CustomControls.CollapsiblePanel();
            this.txtQty__PosInd = new System.Windows.Forms.TextBox();
            this.lbloEnclosure_PosInd = new System.Windows.Forms.Label();
            this.lblMfgandModel_PosInd = new System.Windows.Forms.Label();
            this.lblType_PosInd = new System.Windows.Forms.Label();
            this.lblQty_PstnInd = new System.Windows.Forms.Label();
            this.cboEnclosure_PosInd = new System.Windows.Forms.ComboBox();
            this.cboType_PosInd = new System.Windows.Forms.ComboBox();
            this.cboMfgandModel_PosInd = new System.Windows.Forms.ComboBox();
            this.cpnl_Slnd = new OVT.CustomControls.CollapsiblePanel();
            this.lblMfgandModel_Slnd = new System.Windows.Forms.Label();
            this.lblEnclosure_Snld = new System.Windows.Forms.Label();
            this.lblType_Slnd = new System.Windows.Forms.Label();
            this.lblVoltage_Snld = new System.Windows.Forms.Label();
            this.lblQty__Slnd = new System.Windows.Forms.Label();
            this.cboMfgandModel_Slnd = new System.Windows.Forms.ComboBox();
            this.cboVoltage_Slnd = new System.Windows.Forms.ComboBox();
            this.txtQty__Slnd = new System.Windows.Forms.TextBox();
            this.cboType_Slnd = new System.Windows.Forms.ComboBox();
            this.cboEnclosure_Slnd = new System.Windows.Forms.ComboBox();
            this.tpgElectric = new C1.Win.C1Command.C1DockingTabPage();
            this.cpnl_CtrlStn = new OVT.CustomControls.CollapsiblePanel();
            this.lblMfgandModel_CtrlStn = new System.Windows.Forms.Label();
            this.cboMfgandModel_CtrlStn = new System.Windows.Forms.ComboBox();
            this.cpnl_ServoCtrl = new OVT.CustomControls.CollapsiblePanel();
            this.lblMfgandModel_ServoCtrl = new System.Windows.Forms.Label();
            this.lblType_ServoCtrl = new System.Windows.Forms.Label();
            this.cboType_ServoCtrl = new System.Windows.Forms.ComboBox();
            this.cboMfgandModel_ServoCtrl = new System.Windows.Forms.ComboBox();
            this.lblQty__ServoCtrl = new System.Windows.Forms.Label();
            this.txtQty__ServoCtrl = new System.Windows.Forms.TextBox();
            this.cpnl_TorqueLmtSw = new OVT.CustomControls.CollapsiblePanel();
            this.cboMfgandModel_TorqueLmtSw = new System.Windows.Forms.ComboBox();
            this.lblMM_TLS = new System.Windows.Forms.Label();
            this.cboSwitches_TorqueLmtSw = new System.Windows.Forms.ComboBox();
            this.lblRtg_TLS = new System.Windows.Forms.Label();
            this.cboRating_TorqueLmtSw = new System.Windows.Forms.ComboBox();
            this.lblSwch_TLS = new System.Windows.Forms.Label();
            this.cboEnclosure_TorqueLmtSw = new System.Windows.Forms.ComboBox();
            this.lblEncl_TLS = new System.Windows.Forms.Label();
            this.cpnl_Heater = new OVT.CustomControls.CollapsiblePanel();
            this.lblMfgandModel_Heater = new System.Windows.Forms.Label();
            this.lblQty_Heater = new System.Windows.Forms.Label();
            this.txtQty_Heater = new System.Windows.Forms.TextBox();
            this.cboMfgandModel_Heater = new System.Windows.Forms.ComboBox();
            this.cpnl_LmtSw = new OVT.CustomControls.CollapsiblePanel();
            this.lblMfgandModel_LmtSw = new System.Windows.Forms.Label();
            this.lbRating_LmtSw = new System.Windows.Forms.Label();
            this.cboRating_LmtSw = new System.Windows.Forms.ComboBox();
            this.lblContacts_LmtSw = new System.Windows.Forms.Label();
            this.lbQty__LmtSw = new System.Windows.Forms.Label();
            this.cboPosition_LmtSw = new System.Windows.Forms.ComboBox();
            this.lblType_LmtSw = new System.Windows.Forms.Label();
            this.lblPosition_LmtSw = new System.Windows.Forms.Label();
            this.txtQty__LmtSw = new System.Windows.Forms.TextBox();
            this.cboMfgandModel_LmtSw = new System.Windows.Forms.ComboBox();
            this.cboType_LmtSw = new System.Windows.Forms.ComboBox();
            this.cboContacts_LmtSw = new System.Windows.Forms.ComboBox();
            this.cpnl_Pstnr = new OVT.CustomControls.CollapsiblePanel();
            this.lblMfgandModel_Pstnrr = new System.Windows.Forms.Label();
            this.lblInputCtrlSgnl_Pstnr_Pstnr = new System.Windows.Forms.Label();
            this.lblOnIncOp_Pstnr = new System.Windows.Forms.Label();
            this.lblType_Pstnr = new System.Windows.Forms.Label();
            this.lblGauges_Pstnr = new System.Windows.Forms.Label();
            this.cboMfgandModel_Pstnr = new System.Windows.Forms.ComboBox();
            this.cboInputCtrlSgnl_Pstnr = new System.Windows.Forms.ComboBox();
            this.cboType_Pstnr = new System.Windows.Forms.ComboBox();
            this.cboOnIncOp_Pstnr = new System.Windows.Forms.ComboBox();
            this.cboSignalType_Pstnr = new System.Windows.Forms.ComboBox();
            this.lblQty_Pstnr = new System.Windows.Forms.Label();
            this.cboGauges_Pstnr = new System.Windows.Forms.ComboBox();
            this.cboByPass_Pstnr = new System.Windows.Forms.ComboBox();
            this.cboCharacteristic_Pstnr = new System.Windows.Forms.ComboBox();
            this.cboPstnFb_Pstnr = new System.Windows.Forms.ComboBox();
            this.txtQty__Pstnr = new System.Windows.Forms.TextBox();
            this.lblPstnFb_Pstnr = new System.Windows.Forms.Label();
            this.lbloCharacteristic_Pstnr = new System.Windows.Forms.Label();
            this.lblSignalType_Pstnr = new System.Windows.Forms.Label();
            this.lblBypass_Pstnr = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.tabAccessory)).BeginInit();
            this.tabAccessory.SuspendLayout();
            this.tpgPneumatic.SuspendLayout();
            this.cpnl_MCU.SuspendLayout();
            this.cpnl_VolTank.SuspendLayout();
            this.cpnl_Airset.SuspendLayout();
            this.cpnl_LkupValve.SuspendLayout();
            this.cpnl_VolBstr.SuspendLayout();
            this.cpnl_DCS.SuspendLayout();
            this.cpnl_PosInd.SuspendLayout();
            this.cpnl_Slnd.SuspendLayout();
            this.tpgElectric.SuspendLayout();
            this.cpnl_CtrlStn.SuspendLayout();
            this.cpnl_ServoCtrl.SuspendLayout();
            this.cpnl_TorqueLmtSw.SuspendLayout();
            this.cpnl_Heater.SuspendLayout();
            this.cpnl_LmtSw.SuspendLayout();
            this.cpnl_Pstnr.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabAccessory
            // 
            this.tabAccessory.BackColor = System.Drawing.SystemColors.ControlLight;
            this.tabAccessory.Controls.Add(this.tpgPneumatic);
            this.tabAccessory.Controls.Add(this.tpgElectric);
            this.tabAccessory.Location = new System.Drawing.Point(248, -2);
            this.tabAccessory.Name = "tabAccessory";
            this.tabAccessory.SelectedIndex = 1;
            this.tabAccessory.Size = new System.Drawing.Size(498, 627);
            this.tabAccessory.TabAreaBackColor = System.Drawing.Color.LightGray;
            this.tabAccessory.TabIndex = 1;
            this.tabAccessory.TabsSpacing = -1;
            this.tabAccessory.TabStyle = C1.Win.C1Command.TabStyleEnum.Office2003;
            this.tabAccessory.VisualStyle = C1.Win.C1Command.VisualStyle.Custom;
            this.tabAccessory.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2007Silver;
            // 
            // tpgPneumatic
            // 
            this.tpgPneumatic.BackColor = System.Drawing.Color.White;
            this.tpgPneumatic.CaptionText = "Vellatra Controls-Accessories";
            this.tpgPneumatic.Controls.Add(this.cpnl_MCU);
            this.tpgPneumatic.Controls.Add(this.cpnl_VolTank);
            this.tpgPneumatic.Controls.Add(this.cpnl_Airset);
            this.tpgPneumatic.Controls.Add(this.cpnl_LkupValve);
            this.tpgPneumatic.Controls.Add(this.cpnl_VolBstr);
            this.tpgPneumatic.Controls.Add(this.cpnl_DCS);
            this.tpgPneumatic.Controls.Add(this.cpnl_PosInd);
            this.tpgPneumatic.Controls.Add(this.cpnl_Slnd);
            this.tpgPneumatic.Location = new System.Drawing.Point(1, 24);
            this.tpgPneumatic.Name = "tpgPneumatic";
            this.tpgPneumatic.Size = new System.Drawing.Size(496, 602);
            this.tpgPneumatic.TabBackColor = System.Drawing.Color.LightGray;
            this.tpgPneumatic.TabBackColorSelected = System.Drawing.Color.White;
            this.tpgPneumatic.TabIndex = 0;
            this.tpgPneumatic.Text = "Pneumatic Actuator";
            // 
            // cpnl_MCU
            // 
            this.cpnl_MCU.BackColor = System.Drawing.Color.Transparent;
            this.cpnl_MCU.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cpnl_MCU.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cpnl_MCU.Controls.Add(this.lblMfgandModel_MCU);
            this.cpnl_MCU.Controls.Add(this.lblMcu_MCU);
            this.cpnl_MCU.Controls.Add(this.cboMcu_MCU);
            this.cpnl_MCU.Controls.Add(this.cboMfgandModel_MCU);
            this.cpnl_MCU.HeaderFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cpnl_MCU.HeaderImage = null;
            this.cpnl_MCU.HeaderLeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.cpnl_MCU.HeaderRightColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.cpnl_MCU.HeaderText = "MCU";
            this.cpnl_MCU.HeaderTextColor = System.Drawing.Color.White;
            this.cpnl_MCU.IsCollapsible = false;
            this.cpnl_MCU.Location = new System.Drawing.Point(3, 517);
            this.cpnl_MCU.Name = "cpnl_MCU";
            this.cpnl_MCU.Size = new System.Drawing.Size(490, 81);
            this.cpnl_MCU.TabIndex = 22;
            // 
            // lblMfgandModel_MCU
            // 
            this.lblMfgandModel_MCU.AutoSize = true;
            this.lblMfgandModel_MCU.Location = new System.Drawing.Point(148, 26);
            this.lblMfgandModel_MCU.Name = "lblMfgandModel_MCU";
            this.lblMfgandModel_MCU.Size = new System.Drawing.Size(81, 13);
            this.lblMfgandModel_MCU.TabIndex = 21;
            this.lblMfgandModel_MCU.Text = "Mfg. and Model";
            // 
            // lblMcu_MCU
            // 
            this.lblMcu_MCU.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.lblMcu_MCU.AutoSize = true;
            this.lblMcu_MCU.Location = new System.Drawing.Point(148, 52);
            this.lblMcu_MCU.Name = "lblMcu_MCU";
            this.lblMcu_MCU.Size = new System.Drawing.Size(31, 13);
            this.lblMcu_MCU.TabIndex = 29;
            this.lblMcu_MCU.Text = "MCU";
            // 
            // cboMcu_MCU
            // 
            this.cboMcu_MCU.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMcu_MCU.FormattingEnabled = true;
            this.cboMcu_MCU.Location = new System.Drawing.Point(254, 48);
            this.cboMcu_MCU.Name = "cboMcu_MCU";
            this.cboMcu_MCU.Size = new System.Drawing.Size(133, 21);
            this.cboMcu_MCU.TabIndex = 28;
            // 
            // cboMfgandModel_MCU
            // 
            this.cboMfgandModel_MCU.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMfgandModel_MCU.FormattingEnabled = true;
            this.cboMfgandModel_MCU.Items.AddRange(new object[] {
            "None",
            "Elsato"});
            this.cboMfgandModel_MCU.Location = new System.Drawing.Point(254, 23);
            this.cboMfgandModel_MCU.Name = "cboMfgandModel_MCU";
            this.cboMfgandModel_MCU.Size = new System.Drawing.Size(133, 21);
            this.cboMfgandModel_MCU.TabIndex = 28;
            // 
            // cpnl_VolTank
            // 
            this.cpnl_VolTank.BackColor = System.Drawing.Color.Transparent;
            this.cpnl_VolTank.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cpnl_VolTank.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cpnl_VolTank.Controls.Add(this.lblcboMfgandModel_VolTank);
            this.cpnl_VolTank.Controls.Add(this.lblQty_VolTank);
            this.cpnl_VolTank.Controls.Add(this.cboMfgandModel_VolTank);
            this.cpnl_VolTank.Controls.Add(this.txtQty_VolTank);
            this.cpnl_VolTank.HeaderFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cpnl_VolTank.HeaderImage = null;
            this.cpnl_VolTank.HeaderLeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.cpnl_VolTank.HeaderRightColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.cpnl_VolTank.HeaderText = "Volume Tank";
            this.cpnl_VolTank.HeaderTextColor = System.Drawing.Color.White;
            this.cpnl_VolTank.IsCollapsible = false;
            this.cpnl_VolTank.Location = new System.Drawing.Point(243, 426);
            this.cpnl_VolTank.Name = "cpnl_VolTank";
            this.cpnl_VolTank.Size = new System.Drawing.Size(250, 88);
            this.cpnl_VolTank.TabIndex = 22;
            this.cpnl_VolTank.Paint += new System.Windows.Forms.PaintEventHandler(this.cpnl_VolTank_Paint);
            // 
            // lblcboMfgandModel_VolTank
            // 
            this.lblcboMfgandModel_VolTank.AutoSize = true;
            this.lblcboMfgandModel_VolTank.Location = new System.Drawing.Point(5, 34);
            this.lblcboMfgandModel_VolTank.Name = "lblcboMfgandModel_VolTank";
            this.lblcboMfgandModel_VolTank.Size = new System.Drawing.Size(81, 13);
            this.lblcboMfgandModel_VolTank.TabIndex = 31;
            this.lblcboMfgandModel_VolTank.Text = "Mfg. and Model";
            // 
            // lblQty_VolTank
            // 
            this.lblQty_VolTank.AutoSize = true;
            this.lblQty_VolTank.Location = new System.Drawing.Point(6, 57);
            this.lblQty_VolTank.Name = "lblQty_VolTank";
            this.lblQty_VolTank.Size = new System.Drawing.Size(46, 13);
            this.lblQty_VolTank.TabIndex = 32;
            this.lblQty_VolTank.Text = "Quantity";
            // 
            // cboMfgandModel_VolTank
            // 
            this.cboMfgandModel_VolTank.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMfgandModel_VolTank.FormattingEnabled = true;
            this.cboMfgandModel_VolTank.Location = new System.Drawing.Point(97, 31);
            this.cboMfgandModel_VolTank.Name = "cboMfgandModel_VolTank";
            this.cboMfgandModel_VolTank.Size = new System.Drawing.Size(136, 21);
            this.cboMfgandModel_VolTank.TabIndex = 28;
            // 
            // txtQty_VolTank
            // 
            this.txtQty_VolTank.Location = new System.Drawing.Point(97, 56);
            this.txtQty_VolTank.Name = "txtQty_VolTank";
            this.txtQty_VolTank.ReadOnly = true;
            this.txtQty_VolTank.Size = new System.Drawing.Size(90, 20);
            this.txtQty_VolTank.TabIndex = 33;
            this.txtQty_VolTank.Text = "1";
            this.txtQty_VolTank.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cpnl_Airset
            // 
            this.cpnl_Airset.BackColor = System.Drawing.Color.Transparent;
            this.cpnl_Airset.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cpnl_Airset.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cpnl_Airset.Controls.Add(this.lblMfgandModel_Airset);
            this.cpnl_Airset.Controls.Add(this.cboRange_Airset);
            this.cpnl_Airset.Controls.Add(this.lblGauges_Airset);
            this.cpnl_Airset.Controls.Add(this.lblFilter_Airset);
            this.cpnl_Airset.Controls.Add(this.cboFilter_Airset);
            this.cpnl_Airset.Controls.Add(this.lblRange_Airset);
            this.cpnl_Airset.Controls.Add(this.txtQty__Airset);
            this.cpnl_Airset.Controls.Add(this.lblQty_Airset);
            this.cpnl_Airset.Controls.Add(this.cboMfgandModel_Airset);
            this.cpnl_Airset.Controls.Add(this.cboGauges_Airset);
            this.cpnl_Airset.HeaderFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cpnl_Airset.HeaderImage = null;
            this.cpnl_Airset.HeaderLeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.cpnl_Airset.HeaderRightColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.cpnl_Airset.HeaderText = "Airset";
            this.cpnl_Airset.HeaderTextColor = System.Drawing.Color.White;
            this.cpnl_Airset.IsCollapsible = false;
            this.cpnl_Airset.Location = new System.Drawing.Point(243, 3);
            this.cpnl_Airset.Name = "cpnl_Airset";
            this.cpnl_Airset.Size = new System.Drawing.Size(250, 168);
            this.cpnl_Airset.TabIndex = 24;
            // 
            // lblMfgandModel_Airset
            // 
            this.lblMfgandModel_Airset.AutoSize = true;
            this.lblMfgandModel_Airset.Location = new System.Drawing.Point(5, 32);
            this.lblMfgandModel_Airset.Name = "lblMfgandModel_Airset";
            this.lblMfgandModel_Airset.Size = new System.Drawing.Size(81, 13);
            this.lblMfgandModel_Airset.TabIndex = 19;
            this.lblMfgandModel_Airset.Text = "Mfg. and Model";
            // 
            // lblGauges_Airset
            // 
            this.lblGauges_Airset.AutoSize = true;
            this.lblGauges_Airset.Location = new System.Drawing.Point(5, 106);
            this.lblGauges_Airset.Name = "lblGauges_Airset";
            this.lblGauges_Airset.Size = new System.Drawing.Size(44, 13);
            this.lblGauges_Airset.TabIndex = 31;
            this.lblGauges_Airset.Text = "Gauges";
            // 
            // lblFilter_Airset
            // 
            this.lblFilter_Airset.AutoSize = true;
            this.lblFilter_Airset.Location = new System.Drawing.Point(5, 84);
            this.lblFilter_Airset.Name = "lblFilter_Airset";
            this.lblFilter_Airset.Size = new System.Drawing.Size(29, 13);
            this.lblFilter_Airset.TabIndex = 30;
            this.lblFilter_Airset.Text = "Filter";
            // 
            // cboFilter_Airset
            // 
            this.cboFilter_Airset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFilter_Airset.FormattingEnabled = true;
            this.cboFilter_Airset.Location = new System.Drawing.Point(92, 77);
            this.cboFilter_Airset.Name = "cboFilter_Airset";
            this.cboFilter_Airset.Size = new System.Drawing.Size(136, 21);
            this.cboFilter_Airset.TabIndex = 28;
            // 
            // lblRange_Airset
            // 
            this.lblRange_Airset.AutoSize = true;
            this.lblRange_Airset.Location = new System.Drawing.Point(5, 58);
            this.lblRange_Airset.Name = "lblRange_Airset";
            this.lblRange_Airset.Size = new System.Drawing.Size(39, 13);
            this.lblRange_Airset.TabIndex = 29;
            this.lblRange_Airset.Text = "Range";
            // 
            // txtQty__Airset
            // 
            this.txtQty__Airset.Location = new System.Drawing.Point(92, 128);
            this.txtQty__Airset.Name = "txtQty__Airset";
            this.txtQty__Airset.ReadOnly = true;
            this.txtQty__Airset.Size = new System.Drawing.Size(100, 20);
            this.txtQty__Airset.TabIndex = 32;
            this.txtQty__Airset.Text = "1";
            this.txtQty__Airset.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblQty_Airset
            // 
            this.lblQty_Airset.AutoSize = true;
            this.lblQty_Airset.Location = new System.Drawing.Point(5, 133);
            this.lblQty_Airset.Name = "lblQty_Airset";
            this.lblQty_Airset.Size = new System.Drawing.Size(46, 13);
            this.lblQty_Airset.TabIndex = 28;
            this.lblQty_Airset.Text = "Quantity";
            // 
            // cboMfgandModel_Airset
            // 
            this.cboMfgandModel_Airset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMfgandModel_Airset.FormattingEnabled = true;
            this.cboMfgandModel_Airset.Location = new System.Drawing.Point(92, 27);
            this.cboMfgandModel_Airset.Name = "cboMfgandModel_Airset";
            this.cboMfgandModel_Airset.Size = new System.Drawing.Size(136, 21);
            this.cboMfgandModel_Airset.TabIndex = 28;
            // 
            // cboGauges_Airset
            // 
            this.cboGauges_Airset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboGauges_Airset.FormattingEnabled = true;
            this.cboGauges_Airset.Location = new System.Drawing.Point(92, 102);
            this.cboGauges_Airset.Name = "cboGauges_Airset";
            this.cboGauges_Airset.Size = new System.Drawing.Size(136, 21);
            this.cboGauges_Airset.TabIndex = 28;
            // 
            // cboRange_Airset
            // 
            this.cboRange_Airset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRange_Airset.FormattingEnabled = true;
            this.cboRange_Airset.Location = new System.Drawing.Point(92, 52);
            this.cboRange_Airset.Name = "cboRange_Airset";
            this.cboRange_Airset.Size = new System.Drawing.Size(136, 21);
            this.cboRange_Airset.TabIndex = 28;
            // 
            // cpnl_LkupValve
            // 
            this.cpnl_LkupValve.BackColor = System.Drawing.Color.Transparent;
            this.cpnl_LkupValve.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cpnl_LkupValve.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cpnl_LkupValve.Controls.Add(this.lblMfgandModel_LkupValve);
            this.cpnl_LkupValve.Controls.Add(this.lblQty_LkUpValve);
            this.cpnl_LkupValve.Controls.Add(this.lblConnection_LkupValve);
            this.cpnl_LkupValve.Controls.Add(this.lblRange_LkupValve);
            this.cpnl_LkupValve.Controls.Add(this.txtQty_LkUpValve);
            this.cpnl_LkupValve.Controls.Add(this.cboConnection_LkupValve);
            this.cpnl_LkupValve.Controls.Add(this.cboRange_LkupValve);
            this.cpnl_LkupValve.Controls.Add(this.cboMfgandModel_LkupValve);
            this.cpnl_LkupValve.HeaderFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cpnl_LkupValve.HeaderImage = null;
            this.cpnl_LkupValve.HeaderLeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.cpnl_LkupValve.HeaderRightColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.cpnl_LkupValve.HeaderText = "Lock-Up Valve";
            this.cpnl_LkupValve.HeaderTextColor = System.Drawing.Color.White;
            this.cpnl_LkupValve.IsCollapsible = false;
            this.cpnl_LkupValve.Location = new System.Drawing.Point(243, 175);
            this.cpnl_LkupValve.Name = "cpnl_LkupValve";
            this.cpnl_LkupValve.Size = new System.Drawing.Size(250, 158);
            this.cpnl_LkupValve.TabIndex = 22;
            // 
            // lblMfgandModel_LkupValve
            // 
            this.lblMfgandModel_LkupValve.AutoSize = true;
            this.lblMfgandModel_LkupValve.Location = new System.Drawing.Point(4, 32);
            this.lblMfgandModel_LkupValve.Name = "lblMfgandModel_LkupValve";
            this.lblMfgandModel_LkupValve.Size = new System.Drawing.Size(81, 13);
            this.lblMfgandModel_LkupValve.TabIndex = 20;
            this.lblMfgandModel_LkupValve.Text = "Mfg. and Model";
            // 
            // lblConnection_LkupValve
            // 
            this.lblConnection_LkupValve.AutoSize = true;
            this.lblConnection_LkupValve.Location = new System.Drawing.Point(3, 81);
            this.lblConnection_LkupValve.Name = "lblConnection_LkupValve";
            this.lblConnection_LkupValve.Size = new System.Drawing.Size(61, 13);
            this.lblConnection_LkupValve.TabIndex = 31;
            this.lblConnection_LkupValve.Text = "Connection";
            // 
            // lblRange_LkupValve
            // 
            this.lblRange_LkupValve.AutoSize = true;
            this.lblRange_LkupValve.Location = new System.Drawing.Point(4, 58);
            this.lblRange_LkupValve.Name = "lblRange_LkupValve";
            this.lblRange_LkupValve.Size = new System.Drawing.Size(39, 13);
            this.lblRange_LkupValve.TabIndex = 29;
            this.lblRange_LkupValve.Text = "Range";
            // 
            // txtQty_LkUpValve
            // 
            this.txtQty_LkUpValve.Location = new System.Drawing.Point(94, 103);
            this.txtQty_LkUpValve.Name = "txtQty_LkUpValve";
            this.txtQty_LkUpValve.ReadOnly = true;
            this.txtQty_LkUpValve.Size = new System.Drawing.Size(90, 20);
            this.txtQty_LkUpValve.TabIndex = 33;
            this.txtQty_LkUpValve.Text = "1";
            this.txtQty_LkUpValve.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cboConnection_LkupValve
            // 
            this.cboConnection_LkupValve.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboConnection_LkupValve.FormattingEnabled = true;
            this.cboConnection_LkupValve.Location = new System.Drawing.Point(94, 78);
            this.cboConnection_LkupValve.Name = "cboConnection_LkupValve";
            this.cboConnection_LkupValve.Size = new System.Drawing.Size(136, 21);
            this.cboConnection_LkupValve.TabIndex = 28;
            // 
            // cboRange_LkupValve
            // 
            this.cboRange_LkupValve.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRange_LkupValve.FormattingEnabled = true;
            this.cboRange_LkupValve.Location = new System.Drawing.Point(94, 53);
            this.cboRange_LkupValve.Name = "cboRange_LkupValve";
            this.cboRange_LkupValve.Size = new System.Drawing.Size(136, 21);
            this.cboRange_LkupValve.TabIndex = 28;
            // 
            // cboMfgandModel_LkupValve
            // 
            this.cboMfgandModel_LkupValve.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMfgandModel_LkupValve.FormattingEnabled = true;
            this.cboMfgandModel_LkupValve.Location = new System.Drawing.Point(94, 28);
            this.cboMfgandModel_LkupValve.Name = "cboMfgandModel_LkupValve";
            this.cboMfgandModel_LkupValve.Size = new System.Drawing.Size(136, 21);
            this.cboMfgandModel_LkupValve.TabIndex = 28;
            // 
            // lblQty_LkUpValve
            // 
            this.lblQty_LkUpValve.AutoSize = true;
            this.lblQty_LkUpValve.Location = new System.Drawing.Point(5, 106);
            this.lblQty_LkUpValve.Name = "lblQty_LkUpValve";
            this.lblQty_LkUpValve.Size = new System.Drawing.Size(46, 13);
            this.lblQty_LkUpValve.TabIndex = 32;
            this.lblQty_LkUpValve.Text = "Quantity";
            // 
            // cpnl_VolBstr
            // 
            this.cpnl_VolBstr.BackColor = System.Drawing.Color.Transparent;
            this.cpnl_VolBstr.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cpnl_VolBstr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cpnl_VolBstr.Controls.Add(this.lblMfgandModel_VolBstr);
            this.cpnl_VolBstr.Controls.Add(this.txtQty_VolBstr);
            this.cpnl_VolBstr.Controls.Add(this.lblQty_VolBstr);
            this.cpnl_VolBstr.Controls.Add(this.cboMfgandModel_VolBstr);
            this.cpnl_VolBstr.HeaderFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cpnl_VolBstr.HeaderImage = null;
            this.cpnl_VolBstr.HeaderLeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.cpnl_VolBstr.HeaderRightColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.cpnl_VolBstr.HeaderText = "Volume Booster";
            this.cpnl_VolBstr.HeaderTextColor = System.Drawing.Color.White;
            this.cpnl_VolBstr.IsCollapsible = false;
            this.cpnl_VolBstr.Location = new System.Drawing.Point(243, 336);
            this.cpnl_VolBstr.Name = "cpnl_VolBstr";
            this.cpnl_VolBstr.Size = new System.Drawing.Size(250, 87);
            this.cpnl_VolBstr.TabIndex = 22;
            // 
            // lblMfgandModel_VolBstr
            // 
            this.lblMfgandModel_VolBstr.AutoSize = true;
            this.lblMfgandModel_VolBstr.Location = new System.Drawing.Point(5, 32);
            this.lblMfgandModel_VolBstr.Name = "lblMfgandModel_VolBstr";
            this.lblMfgandModel_VolBstr.Size = new System.Drawing.Size(81, 13);
            this.lblMfgandModel_VolBstr.TabIndex = 31;
            this.lblMfgandModel_VolBstr.Text = "Mfg. and Model";
            // 
            // lblQty_VolBstr
            // 
            this.lblQty_VolBstr.AutoSize = true;
            this.lblQty_VolBstr.Location = new System.Drawing.Point(6, 55);
            this.lblQty_VolBstr.Name = "lblQty_VolBstr";
            this.lblQty_VolBstr.Size = new System.Drawing.Size(46, 13);
            this.lblQty_VolBstr.TabIndex = 32;
            this.lblQty_VolBstr.Text = "Quantity";
            // 
            // cboMfgandModel_VolBstr
            // 
            this.cboMfgandModel_VolBstr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMfgandModel_VolBstr.FormattingEnabled = true;
            this.cboMfgandModel_VolBstr.Location = new System.Drawing.Point(95, 26);
            this.cboMfgandModel_VolBstr.Name = "cboMfgandModel_VolBstr";
            this.cboMfgandModel_VolBstr.Size = new System.Drawing.Size(136, 21);
            this.cboMfgandModel_VolBstr.TabIndex = 28;
            // 
            // txtQty_VolBstr
            // 
            this.txtQty_VolBstr.Location = new System.Drawing.Point(95, 51);
            this.txtQty_VolBstr.Name = "txtQty_VolBstr";
            this.txtQty_VolBstr.ReadOnly = true;
            this.txtQty_VolBstr.Size = new System.Drawing.Size(90, 20);
            this.txtQty_VolBstr.TabIndex = 33;
            this.txtQty_VolBstr.Text = "1";
            this.txtQty_VolBstr.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cpnl_DCS
            // 
            this.cpnl_DCS.BackColor = System.Drawing.Color.Transparent;
            this.cpnl_DCS.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cpnl_DCS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cpnl_DCS.Controls.Add(this.lblMfgandModel_DCS);
            this.cpnl_DCS.Controls.Add(this.lblVoltage_DCS);
            this.cpnl_DCS.Controls.Add(this.lblSolenoidType_DCS);
            this.cpnl_DCS.Controls.Add(this.txtQty__DCS);
            this.cpnl_DCS.Controls.Add(this.lblEnclosure_DCS);
            this.cpnl_DCS.Controls.Add(this.cboMfgandModel_DCS);
            this.cpnl_DCS.Controls.Add(this.cboEnclosure_DCS);
            this.cpnl_DCS.Controls.Add(this.lblQty_DCS);
            this.cpnl_DCS.Controls.Add(this.cboVoltage_DCS);
            this.cpnl_DCS.Controls.Add(this.cboSolenoidType_DCS);
            this.cpnl_DCS.HeaderFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cpnl_DCS.HeaderImage = null;
            this.cpnl_DCS.HeaderLeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.cpnl_DCS.HeaderRightColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.cpnl_DCS.HeaderText = "Dribble Control System";
            this.cpnl_DCS.HeaderTextColor = System.Drawing.Color.White;
            this.cpnl_DCS.IsCollapsible = false;
            this.cpnl_DCS.Location = new System.Drawing.Point(3, 336);
            this.cpnl_DCS.Name = "cpnl_DCS";
            this.cpnl_DCS.Size = new System.Drawing.Size(237, 178);
            this.cpnl_DCS.TabIndex = 22;
            // 
            // lblMfgandModel_DCS
            // 
            this.lblMfgandModel_DCS.AutoSize = true;
            this.lblMfgandModel_DCS.Location = new System.Drawing.Point(3, 35);
            this.lblMfgandModel_DCS.Name = "lblMfgandModel_DCS";
            this.lblMfgandModel_DCS.Size = new System.Drawing.Size(81, 13);
            this.lblMfgandModel_DCS.TabIndex = 21;
            this.lblMfgandModel_DCS.Text = "Mfg. and Model";
            // 
            // lblVoltage_DCS
            // 
            this.lblVoltage_DCS.AutoSize = true;
            this.lblVoltage_DCS.Location = new System.Drawing.Point(3, 85);
            this.lblVoltage_DCS.Name = "lblVoltage_DCS";
            this.lblVoltage_DCS.Size = new System.Drawing.Size(43, 13);
            this.lblVoltage_DCS.TabIndex = 30;
            this.lblVoltage_DCS.Text = "Voltage";
            // 
            // lblSolenoidType_DCS
            // 
            this.lblSolenoidType_DCS.AutoSize = true;
            this.lblSolenoidType_DCS.Location = new System.Drawing.Point(3, 60);
            this.lblSolenoidType_DCS.Name = "lblSolenoidType_DCS";
            this.lblSolenoidType_DCS.Size = new System.Drawing.Size(71, 13);
            this.lblSolenoidType_DCS.TabIndex = 29;
            this.lblSolenoidType_DCS.Text = "Solenoid type";
            // 
            // txtQty__DCS
            // 
            this.txtQty__DCS.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.txtQty__DCS.Location = new System.Drawing.Point(91, 131);
            this.txtQty__DCS.Name = "txtQty__DCS";
            this.txtQty__DCS.ReadOnly = true;
            this.txtQty__DCS.Size = new System.Drawing.Size(89, 20);
            this.txtQty__DCS.TabIndex = 35;
            this.txtQty__DCS.Text = "1";
            this.txtQty__DCS.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblEnclosure_DCS
            // 
            this.lblEnclosure_DCS.AutoSize = true;
            this.lblEnclosure_DCS.Location = new System.Drawing.Point(3, 110);
            this.lblEnclosure_DCS.Name = "lblEnclosure_DCS";
            this.lblEnclosure_DCS.Size = new System.Drawing.Size(54, 13);
            this.lblEnclosure_DCS.TabIndex = 31;
            this.lblEnclosure_DCS.Text = "Enclosure";
            // 
            // cboMfgandModel_DCS
            // 
            this.cboMfgandModel_DCS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMfgandModel_DCS.FormattingEnabled = true;
            this.cboMfgandModel_DCS.Location = new System.Drawing.Point(91, 31);
            this.cboMfgandModel_DCS.Name = "cboMfgandModel_DCS";
            this.cboMfgandModel_DCS.Size = new System.Drawing.Size(135, 21);
            this.cboMfgandModel_DCS.TabIndex = 28;
            // 
            // cboEnclosure_DCS
            // 
            this.cboEnclosure_DCS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEnclosure_DCS.FormattingEnabled = true;
            this.cboEnclosure_DCS.Location = new System.Drawing.Point(91, 106);
            this.cboEnclosure_DCS.Name = "cboEnclosure_DCS";
            this.cboEnclosure_DCS.Size = new System.Drawing.Size(135, 21);
            this.cboEnclosure_DCS.TabIndex = 28;
            // 
            // lblQty_DCS
            // 
            this.lblQty_DCS.AutoSize = true;
            this.lblQty_DCS.Location = new System.Drawing.Point(3, 134);
            this.lblQty_DCS.Name = "lblQty_DCS";
            this.lblQty_DCS.Size = new System.Drawing.Size(46, 13);
            this.lblQty_DCS.TabIndex = 28;
            this.lblQty_DCS.Text = "Quantity";
            // 
            // cboVoltage_DCS
            // 
            this.cboVoltage_DCS.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.cboVoltage_DCS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboVoltage_DCS.FormattingEnabled = true;
            this.cboVoltage_DCS.Location = new System.Drawing.Point(91, 81);
            this.cboVoltage_DCS.Name = "cboVoltage_DCS";
            this.cboVoltage_DCS.Size = new System.Drawing.Size(135, 21);
            this.cboVoltage_DCS.TabIndex = 28;
            // 
            // cboSolenoidType_DCS
            // 
            this.cboSolenoidType_DCS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSolenoidType_DCS.FormattingEnabled = true;
            this.cboSolenoidType_DCS.Location = new System.Drawing.Point(91, 56);
            this.cboSolenoidType_DCS.Name = "cboSolenoidType_DCS";
            this.cboSolenoidType_DCS.Size = new System.Drawing.Size(135, 21);
            this.cboSolenoidType_DCS.TabIndex = 28;
            // 
            // cpnl_PosInd
            // 
            this.cpnl_PosInd.BackColor = System.Drawing.Color.Transparent;
            this.cpnl_PosInd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cpnl_PosInd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cpnl_PosInd.Controls.Add(this.txtQty__PosInd);
            this.cpnl_PosInd.Controls.Add(this.lbloEnclosure_PosInd);
            this.cpnl_PosInd.Controls.Add(this.lblMfgandModel_PosInd);
            this.cpnl_PosInd.Controls.Add(this.lblType_PosInd);
            this.cpnl_PosInd.Controls.Add(this.lblQty_PstnInd);
            this.cpnl_PosInd.Controls.Add(this.cboEnclosure_PosInd);
            this.cpnl_PosInd.Controls.Add(this.cboType_PosInd);
            this.cpnl_PosInd.Controls.Add(this.cboMfgandModel_PosInd);
            this.cpnl_PosInd.HeaderFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cpnl_PosInd.HeaderImage = null;
            this.cpnl_PosInd.HeaderLeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.cpnl_PosInd.HeaderRightColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.cpnl_PosInd.HeaderText = "Position Indicator";
            this.cpnl_PosInd.HeaderTextColor = System.Drawing.Color.White;
            this.cpnl_PosInd.IsCollapsible = false;
            this.cpnl_PosInd.Location = new System.Drawing.Point(3, 175);
            this.cpnl_PosInd.Name = "cpnl_PosInd";
            this.cpnl_PosInd.Size = new System.Drawing.Size(237, 158);
            this.cpnl_PosInd.TabIndex = 20;
            // 
            // txtQty__PosInd
            // 
            this.txtQty__PosInd.Location = new System.Drawing.Point(91, 103);
            this.txtQty__PosInd.Name = "txtQty__PosInd";
            this.txtQty__PosInd.ReadOnly = true;
            this.txtQty__PosInd.Size = new System.Drawing.Size(89, 20);
            this.txtQty__PosInd.TabIndex = 33;
            this.txtQty__PosInd.Text = "1";
            this.txtQty__PosInd.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lbloEnclosure_PosInd
            // 
            this.lbloEnclosure_PosInd.AutoSize = true;
            this.lbloEnclosure_PosInd.Location = new System.Drawing.Point(3, 81);
            this.lbloEnclosure_PosInd.Name = "lbloEnclosure_PosInd";
            this.lbloEnclosure_PosInd.Size = new System.Drawing.Size(54, 13);
            this.lbloEnclosure_PosInd.TabIndex = 31;
            this.lbloEnclosure_PosInd.Text = "Enclosure";
            this.lbloEnclosure_PosInd.Click += new System.EventHandler(this.lbloEnclosure_PosInd_Click);
            // 
            // lblMfgandModel_PosInd
            // 
            this.lblMfgandModel_PosInd.AutoSize = true;
            this.lblMfgandModel_PosInd.Location = new System.Drawing.Point(3, 32);
            this.lblMfgandModel_PosInd.Name = "lblMfgandModel_PosInd";
            this.lblMfgandModel_PosInd.Size = new System.Drawing.Size(81, 13);
            this.lblMfgandModel_PosInd.TabIndex = 20;
            this.lblMfgandModel_PosInd.Text = "Mfg. and Model";
            // 
            // lblType_PosInd
            // 
            this.lblType_PosInd.AutoSize = true;
            this.lblType_PosInd.Location = new System.Drawing.Point(3, 58);
            this.lblType_PosInd.Name = "lblType_PosInd";
            this.lblType_PosInd.Size = new System.Drawing.Size(31, 13);
            this.lblType_PosInd.TabIndex = 30;
            this.lblType_PosInd.Text = "Type";
            // 
            // lblQty_PstnInd
            // 
            this.lblQty_PstnInd.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.lblQty_PstnInd.AutoSize = true;
            this.lblQty_PstnInd.Location = new System.Drawing.Point(3, 106);
            this.lblQty_PstnInd.Name = "lblQty_PstnInd";
            this.lblQty_PstnInd.Size = new System.Drawing.Size(46, 13);
            this.lblQty_PstnInd.TabIndex = 32;
            this.lblQty_PstnInd.Text = "Quantity";
            // 
            // cboEnclosure_PosInd
            // 
            this.cboEnclosure_PosInd.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.cboEnclosure_PosInd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEnclosure_PosInd.FormattingEnabled = true;
            this.cboEnclosure_PosInd.Location = new System.Drawing.Point(91, 78);
            this.cboEnclosure_PosInd.Name = "cboEnclosure_PosInd";
            this.cboEnclosure_PosInd.Size = new System.Drawing.Size(135, 21);
            this.cboEnclosure_PosInd.TabIndex = 28;
            // 
            // cboType_PosInd
            // 
            this.cboType_PosInd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboType_PosInd.FormattingEnabled = true;
            this.cboType_PosInd.Location = new System.Drawing.Point(90, 53);
            this.cboType_PosInd.Name = "cboType_PosInd";
            this.cboType_PosInd.Size = new System.Drawing.Size(135, 21);
            this.cboType_PosInd.TabIndex = 28;
            // 
            // cboMfgandModel_PosInd
            // 
            this.cboMfgandModel_PosInd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMfgandModel_PosInd.FormattingEnabled = true;
            this.cboMfgandModel_PosInd.Location = new System.Drawing.Point(90, 28);
            this.cboMfgandModel_PosInd.Name = "cboMfgandModel_PosInd";
            this.cboMfgandModel_PosInd.Size = new System.Drawing.Size(135, 21);
            this.cboMfgandModel_PosInd.TabIndex = 28;
            // 
            // cpnl_Slnd
            // 
            this.cpnl_Slnd.BackColor = System.Drawing.Color.Transparent;
            this.cpnl_Slnd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cpnl_Slnd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cpnl_Slnd.Controls.Add(this.lblMfgandModel_Slnd);
            this.cpnl_Slnd.Controls.Add(this.lblEnclosure_Snld);
            this.cpnl_Slnd.Controls.Add(this.lblType_Slnd);
            this.cpnl_Slnd.Controls.Add(this.lblVoltage_Snld);
            this.cpnl_Slnd.Controls.Add(this.lblQty__Slnd);
            this.cpnl_Slnd.Controls.Add(this.cboMfgandModel_Slnd);
            this.cpnl_Slnd.Controls.Add(this.cboVoltage_Slnd);
            this.cpnl_Slnd.Controls.Add(this.txtQty__Slnd);
            this.cpnl_Slnd.Controls.Add(this.cboType_Slnd);
            this.cpnl_Slnd.Controls.Add(this.cboEnclosure_Slnd);
            this.cpnl_Slnd.HeaderFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cpnl_Slnd.HeaderImage = null;
            this.cpnl_Slnd.HeaderLeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.cpnl_Slnd.HeaderRightColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.cpnl_Slnd.HeaderText = "Solenoid";
            this.cpnl_Slnd.HeaderTextColor = System.Drawing.Color.White;
            this.cpnl_Slnd.IsCollapsible = false;
            this.cpnl_Slnd.Location = new System.Drawing.Point(3, 3);
            this.cpnl_Slnd.Name = "cpnl_Slnd";
            this.cpnl_Slnd.Size = new System.Drawing.Size(237, 168);
            this.cpnl_Slnd.TabIndex = 21;
            // 
            // lblMfgandModel_Slnd
            // 
            this.lblMfgandModel_Slnd.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.lblMfgandModel_Slnd.AutoSize = true;
            this.lblMfgandModel_Slnd.Location = new System.Drawing.Point(3, 35);
            this.lblMfgandModel_Slnd.Name = "lblMfgandModel_Slnd";
            this.lblMfgandModel_Slnd.Size = new System.Drawing.Size(81, 13);
            this.lblMfgandModel_Slnd.TabIndex = 21;
            this.lblMfgandModel_Slnd.Text = "Mfg. and Model";
            // 
            // lblEnclosure_Snld
            // 
            this.lblEnclosure_Snld.AutoSize = true;
            this.lblEnclosure_Snld.Location = new System.Drawing.Point(3, 113);
            this.lblEnclosure_Snld.Name = "lblEnclosure_Snld";
            this.lblEnclosure_Snld.Size = new System.Drawing.Size(54, 13);
            this.lblEnclosure_Snld.TabIndex = 29;
            this.lblEnclosure_Snld.Text = "Enclosure";
            // 
            // lblType_Slnd
            // 
            this.lblType_Slnd.AutoSize = true;
            this.lblType_Slnd.Location = new System.Drawing.Point(3, 61);
            this.lblType_Slnd.Name = "lblType_Slnd";
            this.lblType_Slnd.Size = new System.Drawing.Size(31, 13);
            this.lblType_Slnd.TabIndex = 29;
            this.lblType_Slnd.Text = "Type";
            // 
            // lblVoltage_Snld
            // 
            this.lblVoltage_Snld.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.lblVoltage_Snld.AutoSize = true;
            this.lblVoltage_Snld.Location = new System.Drawing.Point(3, 87);
            this.lblVoltage_Snld.Name = "lblVoltage_Snld";
            this.lblVoltage_Snld.Size = new System.Drawing.Size(43, 13);
            this.lblVoltage_Snld.TabIndex = 29;
            this.lblVoltage_Snld.Text = "Voltage";
            // 
            // lblQty__Slnd
            // 
            this.lblQty__Slnd.AutoSize = true;
            this.lblQty__Slnd.Location = new System.Drawing.Point(3, 135);
            this.lblQty__Slnd.Name = "lblQty__Slnd";
            this.lblQty__Slnd.Size = new System.Drawing.Size(46, 13);
            this.lblQty__Slnd.TabIndex = 28;
            this.lblQty__Slnd.Text = "Quantity";
            // 
            // cboMfgandModel_Slnd
            // 
            this.cboMfgandModel_Slnd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMfgandModel_Slnd.FormattingEnabled = true;
            this.cboMfgandModel_Slnd.Location = new System.Drawing.Point(90, 32);
            this.cboMfgandModel_Slnd.Name = "cboMfgandModel_Slnd";
            this.cboMfgandModel_Slnd.Size = new System.Drawing.Size(134, 21);
            this.cboMfgandModel_Slnd.TabIndex = 28;
            // 
            // cboVoltage_Slnd
            // 
            this.cboVoltage_Slnd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboVoltage_Slnd.FormattingEnabled = true;
            this.cboVoltage_Slnd.Location = new System.Drawing.Point(90, 82);
            this.cboVoltage_Slnd.Name = "cboVoltage_Slnd";
            this.cboVoltage_Slnd.Size = new System.Drawing.Size(134, 21);
            this.cboVoltage_Slnd.TabIndex = 28;
            // 
            // txtQty__Slnd
            // 
            this.txtQty__Slnd.Location = new System.Drawing.Point(90, 133);
            this.txtQty__Slnd.Name = "txtQty__Slnd";
            this.txtQty__Slnd.ReadOnly = true;
            this.txtQty__Slnd.Size = new System.Drawing.Size(89, 20);
            this.txtQty__Slnd.TabIndex = 30;
            this.txtQty__Slnd.Text = "1";
            this.txtQty__Slnd.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cboType_Slnd
            // 
            this.cboType_Slnd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboType_Slnd.FormattingEnabled = true;
            this.cboType_Slnd.Location = new System.Drawing.Point(90, 57);
            this.cboType_Slnd.Name = "cboType_Slnd";
            this.cboType_Slnd.Size = new System.Drawing.Size(134, 21);
            this.cboType_Slnd.TabIndex = 28;
            // 
            // cboEnclosure_Slnd
            // 
            this.cboEnclosure_Slnd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEnclosure_Slnd.FormattingEnabled = true;
            this.cboEnclosure_Slnd.Location = new System.Drawing.Point(90, 107);
            this.cboEnclosure_Slnd.Name = "cboEnclosure_Slnd";
            this.cboEnclosure_Slnd.Size = new System.Drawing.Size(134, 21);
            this.cboEnclosure_Slnd.TabIndex = 28;
            // 
            // tpgElectric
            // 
            this.tpgElectric.BackColor = System.Drawing.Color.White;
            this.tpgElectric.Controls.Add(this.cpnl_CtrlStn);
            this.tpgElectric.Controls.Add(this.cpnl_ServoCtrl);
            this.tpgElectric.Controls.Add(this.cpnl_TorqueLmtSw);
            this.tpgElectric.Controls.Add(this.cpnl_Heater);
            this.tpgElectric.Location = new System.Drawing.Point(1, 24);
            this.tpgElectric.Name = "tpgElectric";
            this.tpgElectric.Size = new System.Drawing.Size(496, 602);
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
            this.cpnl_CtrlStn.Controls.Add(this.cboMfgandModel_CtrlStn);
            this.cpnl_CtrlStn.HeaderFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cpnl_CtrlStn.HeaderImage = null;
            this.cpnl_CtrlStn.HeaderLeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.cpnl_CtrlStn.HeaderRightColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.cpnl_CtrlStn.HeaderText = "Control Station For Manual Location ";
            this.cpnl_CtrlStn.HeaderTextColor = System.Drawing.Color.White;
            this.cpnl_CtrlStn.IsCollapsible = false;
            this.cpnl_CtrlStn.Location = new System.Drawing.Point(3, 477);
            this.cpnl_CtrlStn.Name = "cpnl_CtrlStn";
            this.cpnl_CtrlStn.Size = new System.Drawing.Size(488, 122);
            this.cpnl_CtrlStn.TabIndex = 25;
            // 
            // lblMfgandModel_CtrlStn
            // 
            this.lblMfgandModel_CtrlStn.AutoSize = true;
            this.lblMfgandModel_CtrlStn.Location = new System.Drawing.Point(51, 56);
            this.lblMfgandModel_CtrlStn.Name = "lblMfgandModel_CtrlStn";
            this.lblMfgandModel_CtrlStn.Size = new System.Drawing.Size(81, 13);
            this.lblMfgandModel_CtrlStn.TabIndex = 23;
            this.lblMfgandModel_CtrlStn.Text = "Mfg. and Model";
            // 
            // cboMfgandModel_CtrlStn
            // 
            this.cboMfgandModel_CtrlStn.FormattingEnabled = true;
            this.cboMfgandModel_CtrlStn.Location = new System.Drawing.Point(183, 52);
            this.cboMfgandModel_CtrlStn.Name = "cboMfgandModel_CtrlStn";
            this.cboMfgandModel_CtrlStn.Size = new System.Drawing.Size(239, 21);
            this.cboMfgandModel_CtrlStn.TabIndex = 28;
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
            this.cpnl_ServoCtrl.HeaderFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cpnl_ServoCtrl.HeaderImage = null;
            this.cpnl_ServoCtrl.HeaderLeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.cpnl_ServoCtrl.HeaderRightColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.cpnl_ServoCtrl.HeaderText = "Servo Control For Modulating Control";
            this.cpnl_ServoCtrl.HeaderTextColor = System.Drawing.Color.White;
            this.cpnl_ServoCtrl.IsCollapsible = false;
            this.cpnl_ServoCtrl.Location = new System.Drawing.Point(3, 188);
            this.cpnl_ServoCtrl.Name = "cpnl_ServoCtrl";
            this.cpnl_ServoCtrl.Size = new System.Drawing.Size(488, 145);
            this.cpnl_ServoCtrl.TabIndex = 26;
            // 
            // lblMfgandModel_ServoCtrl
            // 
            this.lblMfgandModel_ServoCtrl.AutoSize = true;
            this.lblMfgandModel_ServoCtrl.Location = new System.Drawing.Point(52, 41);
            this.lblMfgandModel_ServoCtrl.Name = "lblMfgandModel_ServoCtrl";
            this.lblMfgandModel_ServoCtrl.Size = new System.Drawing.Size(81, 13);
            this.lblMfgandModel_ServoCtrl.TabIndex = 23;
            this.lblMfgandModel_ServoCtrl.Text = "Mfg. and Model";
            // 
            // lblType_ServoCtrl
            // 
            this.lblType_ServoCtrl.AutoSize = true;
            this.lblType_ServoCtrl.Location = new System.Drawing.Point(51, 67);
            this.lblType_ServoCtrl.Name = "lblType_ServoCtrl";
            this.lblType_ServoCtrl.Size = new System.Drawing.Size(31, 13);
            this.lblType_ServoCtrl.TabIndex = 30;
            this.lblType_ServoCtrl.Text = "Type";
            // 
            // cboType_ServoCtrl
            // 
            this.cboType_ServoCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboType_ServoCtrl.FormattingEnabled = true;
            this.cboType_ServoCtrl.Location = new System.Drawing.Point(183, 63);
            this.cboType_ServoCtrl.Name = "cboType_ServoCtrl";
            this.cboType_ServoCtrl.Size = new System.Drawing.Size(239, 21);
            this.cboType_ServoCtrl.TabIndex = 28;
            // 
            // cboMfgandModel_ServoCtrl
            // 
            this.cboMfgandModel_ServoCtrl.FormattingEnabled = true;
            this.cboMfgandModel_ServoCtrl.Location = new System.Drawing.Point(183, 38);
            this.cboMfgandModel_ServoCtrl.Name = "cboMfgandModel_ServoCtrl";
            this.cboMfgandModel_ServoCtrl.Size = new System.Drawing.Size(240, 21);
            this.cboMfgandModel_ServoCtrl.TabIndex = 28;
            // 
            // lblQty__ServoCtrl
            // 
            this.lblQty__ServoCtrl.AutoSize = true;
            this.lblQty__ServoCtrl.Location = new System.Drawing.Point(51, 91);
            this.lblQty__ServoCtrl.Name = "lblQty__ServoCtrl";
            this.lblQty__ServoCtrl.Size = new System.Drawing.Size(46, 13);
            this.lblQty__ServoCtrl.TabIndex = 28;
            this.lblQty__ServoCtrl.Text = "Quantity";
            // 
            // txtQty__ServoCtrl
            // 
            this.txtQty__ServoCtrl.Location = new System.Drawing.Point(183, 88);
            this.txtQty__ServoCtrl.Name = "txtQty__ServoCtrl";
            this.txtQty__ServoCtrl.ReadOnly = true;
            this.txtQty__ServoCtrl.Size = new System.Drawing.Size(88, 20);
            this.txtQty__ServoCtrl.TabIndex = 35;
            this.txtQty__ServoCtrl.Text = "1";
            this.txtQty__ServoCtrl.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cpnl_TorqueLmtSw
            // 
            this.cpnl_TorqueLmtSw.BackColor = System.Drawing.Color.Transparent;
            this.cpnl_TorqueLmtSw.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cpnl_TorqueLmtSw.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cpnl_TorqueLmtSw.Controls.Add(this.cboMfgandModel_TorqueLmtSw);
            this.cpnl_TorqueLmtSw.Controls.Add(this.lblMM_TLS);
            this.cpnl_TorqueLmtSw.Controls.Add(this.cboSwitches_TorqueLmtSw);
            this.cpnl_TorqueLmtSw.Controls.Add(this.lblRtg_TLS);
            this.cpnl_TorqueLmtSw.Controls.Add(this.cboRating_TorqueLmtSw);
            this.cpnl_TorqueLmtSw.Controls.Add(this.lblSwch_TLS);
            this.cpnl_TorqueLmtSw.Controls.Add(this.cboEnclosure_TorqueLmtSw);
            this.cpnl_TorqueLmtSw.Controls.Add(this.lblEncl_TLS);
            this.cpnl_TorqueLmtSw.HeaderFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cpnl_TorqueLmtSw.HeaderImage = null;
            this.cpnl_TorqueLmtSw.HeaderLeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.cpnl_TorqueLmtSw.HeaderRightColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.cpnl_TorqueLmtSw.HeaderText = "Torque Limit Switch";
            this.cpnl_TorqueLmtSw.HeaderTextColor = System.Drawing.Color.White;
            this.cpnl_TorqueLmtSw.IsCollapsible = false;
            this.cpnl_TorqueLmtSw.Location = new System.Drawing.Point(3, 3);
            this.cpnl_TorqueLmtSw.Name = "cpnl_TorqueLmtSw";
            this.cpnl_TorqueLmtSw.Size = new System.Drawing.Size(488, 182);
            this.cpnl_TorqueLmtSw.TabIndex = 23;
            // 
            // cboMfgandModel_TorqueLmtSw
            // 
            this.cboMfgandModel_TorqueLmtSw.FormattingEnabled = true;
            this.cboMfgandModel_TorqueLmtSw.Location = new System.Drawing.Point(183, 39);
            this.cboMfgandModel_TorqueLmtSw.Name = "cboMfgandModel_TorqueLmtSw";
            this.cboMfgandModel_TorqueLmtSw.Size = new System.Drawing.Size(239, 21);
            this.cboMfgandModel_TorqueLmtSw.TabIndex = 28;
            // 
            // lblMM_TLS
            // 
            this.lblMM_TLS.AutoSize = true;
            this.lblMM_TLS.Location = new System.Drawing.Point(51, 42);
            this.lblMM_TLS.Name = "lblMM_TLS";
            this.lblMM_TLS.Size = new System.Drawing.Size(81, 13);
            this.lblMM_TLS.TabIndex = 23;
            this.lblMM_TLS.Text = "Mfg. and Model";
            // 
            // cboSwitches_TorqueLmtSw
            // 
            this.cboSwitches_TorqueLmtSw.FormattingEnabled = true;
            this.cboSwitches_TorqueLmtSw.Location = new System.Drawing.Point(183, 64);
            this.cboSwitches_TorqueLmtSw.Name = "cboSwitches_TorqueLmtSw";
            this.cboSwitches_TorqueLmtSw.Size = new System.Drawing.Size(239, 21);
            this.cboSwitches_TorqueLmtSw.TabIndex = 28;
            // 
            // lblRtg_TLS
            // 
            this.lblRtg_TLS.AutoSize = true;
            this.lblRtg_TLS.Location = new System.Drawing.Point(52, 94);
            this.lblRtg_TLS.Name = "lblRtg_TLS";
            this.lblRtg_TLS.Size = new System.Drawing.Size(38, 13);
            this.lblRtg_TLS.TabIndex = 23;
            this.lblRtg_TLS.Text = "Rating";
            // 
            // cboRating_TorqueLmtSw
            // 
            this.cboRating_TorqueLmtSw.FormattingEnabled = true;
            this.cboRating_TorqueLmtSw.Location = new System.Drawing.Point(183, 89);
            this.cboRating_TorqueLmtSw.Name = "cboRating_TorqueLmtSw";
            this.cboRating_TorqueLmtSw.Size = new System.Drawing.Size(239, 21);
            this.cboRating_TorqueLmtSw.TabIndex = 28;
            // 
            // lblSwch_TLS
            // 
            this.lblSwch_TLS.AutoSize = true;
            this.lblSwch_TLS.Location = new System.Drawing.Point(51, 69);
            this.lblSwch_TLS.Name = "lblSwch_TLS";
            this.lblSwch_TLS.Size = new System.Drawing.Size(111, 13);
            this.lblSwch_TLS.TabIndex = 23;
            this.lblSwch_TLS.Text = "Switches (2 Qty each)";
            // 
            // cboEnclosure_TorqueLmtSw
            // 
            this.cboEnclosure_TorqueLmtSw.FormattingEnabled = true;
            this.cboEnclosure_TorqueLmtSw.Location = new System.Drawing.Point(183, 114);
            this.cboEnclosure_TorqueLmtSw.Name = "cboEnclosure_TorqueLmtSw";
            this.cboEnclosure_TorqueLmtSw.Size = new System.Drawing.Size(239, 21);
            this.cboEnclosure_TorqueLmtSw.TabIndex = 28;
            // 
            // lblEncl_TLS
            // 
            this.lblEncl_TLS.AutoSize = true;
            this.lblEncl_TLS.Location = new System.Drawing.Point(51, 119);
            this.lblEncl_TLS.Name = "lblEncl_TLS";
            this.lblEncl_TLS.Size = new System.Drawing.Size(54, 13);
            this.lblEncl_TLS.TabIndex = 31;
            this.lblEncl_TLS.Text = "Enclosure";
            // 
            // cpnl_Heater
            // 
            this.cpnl_Heater.BackColor = System.Drawing.Color.Transparent;
            this.cpnl_Heater.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cpnl_Heater.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cpnl_Heater.Controls.Add(this.lblMfgandModel_Heater);
            this.cpnl_Heater.Controls.Add(this.lblQty_Heater);
            this.cpnl_Heater.Controls.Add(this.txtQty_Heater);
            this.cpnl_Heater.Controls.Add(this.cboMfgandModel_Heater);
            this.cpnl_Heater.HeaderFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cpnl_Heater.HeaderImage = null;
            this.cpnl_Heater.HeaderLeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.cpnl_Heater.HeaderRightColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.cpnl_Heater.HeaderText = "Heater";
            this.cpnl_Heater.HeaderTextColor = System.Drawing.Color.White;
            this.cpnl_Heater.IsCollapsible = false;
            this.cpnl_Heater.Location = new System.Drawing.Point(3, 336);
            this.cpnl_Heater.Name = "cpnl_Heater";
            this.cpnl_Heater.Size = new System.Drawing.Size(488, 137);
            this.cpnl_Heater.TabIndex = 24;
            // 
            // lblMfgandModel_Heater
            // 
            this.lblMfgandModel_Heater.AutoSize = true;
            this.lblMfgandModel_Heater.Location = new System.Drawing.Point(52, 54);
            this.lblMfgandModel_Heater.Name = "lblMfgandModel_Heater";
            this.lblMfgandModel_Heater.Size = new System.Drawing.Size(81, 13);
            this.lblMfgandModel_Heater.TabIndex = 31;
            this.lblMfgandModel_Heater.Text = "Mfg. and Model";
            // 
            // lblQty_Heater
            // 
            this.lblQty_Heater.AutoSize = true;
            this.lblQty_Heater.Location = new System.Drawing.Point(53, 77);
            this.lblQty_Heater.Name = "lblQty_Heater";
            this.lblQty_Heater.Size = new System.Drawing.Size(46, 13);
            this.lblQty_Heater.TabIndex = 32;
            this.lblQty_Heater.Text = "Quantity";
            // 
            // txtQty_Heater
            // 
            this.txtQty_Heater.Location = new System.Drawing.Point(183, 76);
            this.txtQty_Heater.Name = "txtQty_Heater";
            this.txtQty_Heater.ReadOnly = true;
            this.txtQty_Heater.Size = new System.Drawing.Size(89, 20);
            this.txtQty_Heater.TabIndex = 33;
            this.txtQty_Heater.Text = "1";
            this.txtQty_Heater.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cboMfgandModel_Heater
            // 
            this.cboMfgandModel_Heater.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMfgandModel_Heater.FormattingEnabled = true;
            this.cboMfgandModel_Heater.Location = new System.Drawing.Point(183, 51);
            this.cboMfgandModel_Heater.Name = "cboMfgandModel_Heater";
            this.cboMfgandModel_Heater.Size = new System.Drawing.Size(239, 21);
            this.cboMfgandModel_Heater.TabIndex = 28;
            // 
            // cpnl_LmtSw
            // 
            this.cpnl_LmtSw.BackColor = System.Drawing.Color.Transparent;
            this.cpnl_LmtSw.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cpnl_LmtSw.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cpnl_LmtSw.Controls.Add(this.lblMfgandModel_LmtSw);
            this.cpnl_LmtSw.Controls.Add(this.lbRating_LmtSw);
            this.cpnl_LmtSw.Controls.Add(this.lblContacts_LmtSw);
            this.cpnl_LmtSw.Controls.Add(this.cboRating_LmtSw);
            this.cpnl_LmtSw.Controls.Add(this.lbQty__LmtSw);
            this.cpnl_LmtSw.Controls.Add(this.lblType_LmtSw);
            this.cpnl_LmtSw.Controls.Add(this.cboPosition_LmtSw);
            this.cpnl_LmtSw.Controls.Add(this.lblPosition_LmtSw);
            this.cpnl_LmtSw.Controls.Add(this.cboMfgandModel_LmtSw);
            this.cpnl_LmtSw.Controls.Add(this.txtQty__LmtSw);
            this.cpnl_LmtSw.Controls.Add(this.cboContacts_LmtSw);
            this.cpnl_LmtSw.Controls.Add(this.cboType_LmtSw);
            this.cpnl_LmtSw.HeaderFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cpnl_LmtSw.HeaderImage = null;
            this.cpnl_LmtSw.HeaderLeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.cpnl_LmtSw.HeaderRightColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.cpnl_LmtSw.HeaderText = "Limit Switch";
            this.cpnl_LmtSw.HeaderTextColor = System.Drawing.Color.White;
            this.cpnl_LmtSw.IsCollapsible = false;
            this.cpnl_LmtSw.Location = new System.Drawing.Point(4, 358);
            this.cpnl_LmtSw.Name = "cpnl_LmtSw";
            this.cpnl_LmtSw.Size = new System.Drawing.Size(244, 267);
            this.cpnl_LmtSw.TabIndex = 25;
            this.cpnl_LmtSw.Paint += new System.Windows.Forms.PaintEventHandler(this.cpnl_LmtSw_Paint);
            // 
            // lblMfgandModel_LmtSw
            // 
            this.lblMfgandModel_LmtSw.AutoSize = true;
            this.lblMfgandModel_LmtSw.Location = new System.Drawing.Point(7, 33);
            this.lblMfgandModel_LmtSw.Name = "lblMfgandModel_LmtSw";
            this.lblMfgandModel_LmtSw.Size = new System.Drawing.Size(81, 13);
            this.lblMfgandModel_LmtSw.TabIndex = 23;
            this.lblMfgandModel_LmtSw.Text = "Mfg. and Model";
            // 
            // lbRating_LmtSw
            // 
            this.lbRating_LmtSw.AutoSize = true;
            this.lbRating_LmtSw.Location = new System.Drawing.Point(8, 83);
            this.lbRating_LmtSw.Name = "lbRating_LmtSw";
            this.lbRating_LmtSw.Size = new System.Drawing.Size(38, 13);
            this.lbRating_LmtSw.TabIndex = 23;
            this.lbRating_LmtSw.Text = "Rating";
            // 
            // cboRating_LmtSw
            // 
            this.cboRating_LmtSw.FormattingEnabled = true;
            this.cboRating_LmtSw.Location = new System.Drawing.Point(91, 82);
            this.cboRating_LmtSw.Name = "cboRating_LmtSw";
            this.cboRating_LmtSw.Size = new System.Drawing.Size(138, 21);
            this.cboRating_LmtSw.TabIndex = 28;
            // 
            // lblContacts_LmtSw
            // 
            this.lblContacts_LmtSw.AutoSize = true;
            this.lblContacts_LmtSw.Location = new System.Drawing.Point(8, 58);
            this.lblContacts_LmtSw.Name = "lblContacts_LmtSw";
            this.lblContacts_LmtSw.Size = new System.Drawing.Size(49, 13);
            this.lblContacts_LmtSw.TabIndex = 23;
            this.lblContacts_LmtSw.Text = "Contacts";
            // 
            // lbQty__LmtSw
            // 
            this.lbQty__LmtSw.AutoSize = true;
            this.lbQty__LmtSw.Location = new System.Drawing.Point(7, 158);
            this.lbQty__LmtSw.Name = "lbQty__LmtSw";
            this.lbQty__LmtSw.Size = new System.Drawing.Size(46, 13);
            this.lbQty__LmtSw.TabIndex = 23;
            this.lbQty__LmtSw.Text = "Quantity";
            // 
            // cboPosition_LmtSw
            // 
            this.cboPosition_LmtSw.FormattingEnabled = true;
            this.cboPosition_LmtSw.Location = new System.Drawing.Point(91, 132);
            this.cboPosition_LmtSw.Name = "cboPosition_LmtSw";
            this.cboPosition_LmtSw.Size = new System.Drawing.Size(138, 21);
            this.cboPosition_LmtSw.TabIndex = 28;
            // 
            // lblType_LmtSw
            // 
            this.lblType_LmtSw.AutoSize = true;
            this.lblType_LmtSw.Location = new System.Drawing.Point(7, 108);
            this.lblType_LmtSw.Name = "lblType_LmtSw";
            this.lblType_LmtSw.Size = new System.Drawing.Size(31, 13);
            this.lblType_LmtSw.TabIndex = 23;
            this.lblType_LmtSw.Text = "Type";
            // 
            // lblPosition_LmtSw
            // 
            this.lblPosition_LmtSw.AutoSize = true;
            this.lblPosition_LmtSw.Location = new System.Drawing.Point(8, 133);
            this.lblPosition_LmtSw.Name = "lblPosition_LmtSw";
            this.lblPosition_LmtSw.Size = new System.Drawing.Size(44, 13);
            this.lblPosition_LmtSw.TabIndex = 23;
            this.lblPosition_LmtSw.Text = "Position";
            // 
            // txtQty__LmtSw
            // 
            this.txtQty__LmtSw.Location = new System.Drawing.Point(91, 157);
            this.txtQty__LmtSw.Name = "txtQty__LmtSw";
            this.txtQty__LmtSw.ReadOnly = true;
            this.txtQty__LmtSw.Size = new System.Drawing.Size(100, 20);
            this.txtQty__LmtSw.TabIndex = 32;
            this.txtQty__LmtSw.Text = "1";
            this.txtQty__LmtSw.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cboMfgandModel_LmtSw
            // 
            this.cboMfgandModel_LmtSw.FormattingEnabled = true;
            this.cboMfgandModel_LmtSw.Location = new System.Drawing.Point(91, 32);
            this.cboMfgandModel_LmtSw.Name = "cboMfgandModel_LmtSw";
            this.cboMfgandModel_LmtSw.Size = new System.Drawing.Size(138, 21);
            this.cboMfgandModel_LmtSw.TabIndex = 28;
            // 
            // cboType_LmtSw
            // 
            this.cboType_LmtSw.FormattingEnabled = true;
            this.cboType_LmtSw.Location = new System.Drawing.Point(91, 107);
            this.cboType_LmtSw.Name = "cboType_LmtSw";
            this.cboType_LmtSw.Size = new System.Drawing.Size(138, 21);
            this.cboType_LmtSw.TabIndex = 28;
            // 
            // cboContacts_LmtSw
            // 
            this.cboContacts_LmtSw.FormattingEnabled = true;
            this.cboContacts_LmtSw.Location = new System.Drawing.Point(91, 57);
            this.cboContacts_LmtSw.Name = "cboContacts_LmtSw";
            this.cboContacts_LmtSw.Size = new System.Drawing.Size(138, 21);
            this.cboContacts_LmtSw.TabIndex = 28;
            // 
            // cpnl_Pstnr
            // 
            this.cpnl_Pstnr.BackColor = System.Drawing.Color.Transparent;
            this.cpnl_Pstnr.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cpnl_Pstnr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cpnl_Pstnr.Controls.Add(this.lblMfgandModel_Pstnrr);
            this.cpnl_Pstnr.Controls.Add(this.lblInputCtrlSgnl_Pstnr_Pstnr);
            this.cpnl_Pstnr.Controls.Add(this.lblOnIncOp_Pstnr);
            this.cpnl_Pstnr.Controls.Add(this.lblType_Pstnr);
            this.cpnl_Pstnr.Controls.Add(this.lblGauges_Pstnr);
            this.cpnl_Pstnr.Controls.Add(this.cboMfgandModel_Pstnr);
            this.cpnl_Pstnr.Controls.Add(this.lblQty_Pstnr);
            this.cpnl_Pstnr.Controls.Add(this.cboInputCtrlSgnl_Pstnr);
            this.cpnl_Pstnr.Controls.Add(this.cboType_Pstnr);
            this.cpnl_Pstnr.Controls.Add(this.cboOnIncOp_Pstnr);
            this.cpnl_Pstnr.Controls.Add(this.cboSignalType_Pstnr);
            this.cpnl_Pstnr.Controls.Add(this.lblPstnFb_Pstnr);
            this.cpnl_Pstnr.Controls.Add(this.cboGauges_Pstnr);
            this.cpnl_Pstnr.Controls.Add(this.cboByPass_Pstnr);
            this.cpnl_Pstnr.Controls.Add(this.cboCharacteristic_Pstnr);
            this.cpnl_Pstnr.Controls.Add(this.cboPstnFb_Pstnr);
            this.cpnl_Pstnr.Controls.Add(this.txtQty__Pstnr);
            this.cpnl_Pstnr.Controls.Add(this.lbloCharacteristic_Pstnr);
            this.cpnl_Pstnr.Controls.Add(this.lblSignalType_Pstnr);
            this.cpnl_Pstnr.Controls.Add(this.lblBypass_Pstnr);
            this.cpnl_Pstnr.HeaderFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cpnl_Pstnr.HeaderImage = null;
            this.cpnl_Pstnr.HeaderLeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.cpnl_Pstnr.HeaderRightColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.cpnl_Pstnr.HeaderText = "Positioner";
            this.cpnl_Pstnr.HeaderTextColor = System.Drawing.Color.White;
            this.cpnl_Pstnr.IsCollapsible = false;
            this.cpnl_Pstnr.Location = new System.Drawing.Point(4, 25);
            this.cpnl_Pstnr.Name = "cpnl_Pstnr";
            this.cpnl_Pstnr.Size = new System.Drawing.Size(244, 330);
            this.cpnl_Pstnr.TabIndex = 23;
            this.cpnl_Pstnr.Paint += new System.Windows.Forms.PaintEventHandler(this.cpnl_Pstnr_Paint);
            // 
            // lblMfgandModel_Pstnrr
            // 
            this.lblMfgandModel_Pstnrr.AutoSize = true;
            this.lblMfgandModel_Pstnrr.Location = new System.Drawing.Point(4, 37);
            this.lblMfgandModel_Pstnrr.Name = "lblMfgandModel_Pstnrr";
            this.lblMfgandModel_Pstnrr.Size = new System.Drawing.Size(81, 13);
            this.lblMfgandModel_Pstnrr.TabIndex = 19;
            this.lblMfgandModel_Pstnrr.Text = "Mfg. and Model";
            // 
            // lblInputCtrlSgnl_Pstnr_Pstnr
            // 
            this.lblInputCtrlSgnl_Pstnr_Pstnr.AutoSize = true;
            this.lblInputCtrlSgnl_Pstnr_Pstnr.Location = new System.Drawing.Point(4, 114);
            this.lblInputCtrlSgnl_Pstnr_Pstnr.Name = "lblInputCtrlSgnl_Pstnr_Pstnr";
            this.lblInputCtrlSgnl_Pstnr_Pstnr.Size = new System.Drawing.Size(75, 13);
            this.lblInputCtrlSgnl_Pstnr_Pstnr.TabIndex = 20;
            this.lblInputCtrlSgnl_Pstnr_Pstnr.Text = "Input (ctrl) Sig.";
            // 
            // lblOnIncOp_Pstnr
            // 
            this.lblOnIncOp_Pstnr.AutoSize = true;
            this.lblOnIncOp_Pstnr.Location = new System.Drawing.Point(4, 138);
            this.lblOnIncOp_Pstnr.Name = "lblOnIncOp_Pstnr";
            this.lblOnIncOp_Pstnr.Size = new System.Drawing.Size(83, 13);
            this.lblOnIncOp_Pstnr.TabIndex = 21;
            this.lblOnIncOp_Pstnr.Text = "On Inc Sig. O/P";
            // 
            // lblType_Pstnr
            // 
            this.lblType_Pstnr.AutoSize = true;
            this.lblType_Pstnr.Location = new System.Drawing.Point(4, 62);
            this.lblType_Pstnr.Name = "lblType_Pstnr";
            this.lblType_Pstnr.Size = new System.Drawing.Size(31, 13);
            this.lblType_Pstnr.TabIndex = 19;
            this.lblType_Pstnr.Text = "Type";
            // 
            // lblGauges_Pstnr
            // 
            this.lblGauges_Pstnr.AutoSize = true;
            this.lblGauges_Pstnr.Location = new System.Drawing.Point(4, 162);
            this.lblGauges_Pstnr.Name = "lblGauges_Pstnr";
            this.lblGauges_Pstnr.Size = new System.Drawing.Size(44, 13);
            this.lblGauges_Pstnr.TabIndex = 23;
            this.lblGauges_Pstnr.Text = "Gauges";
            // 
            // cboMfgandModel_Pstnr
            // 
            this.cboMfgandModel_Pstnr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMfgandModel_Pstnr.FormattingEnabled = true;
            this.cboMfgandModel_Pstnr.Location = new System.Drawing.Point(91, 32);
            this.cboMfgandModel_Pstnr.Name = "cboMfgandModel_Pstnr";
            this.cboMfgandModel_Pstnr.Size = new System.Drawing.Size(138, 21);
            this.cboMfgandModel_Pstnr.TabIndex = 28;
            // 
            // cboInputCtrlSgnl_Pstnr
            // 
            this.cboInputCtrlSgnl_Pstnr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboInputCtrlSgnl_Pstnr.FormattingEnabled = true;
            this.cboInputCtrlSgnl_Pstnr.Items.AddRange(new object[] {
            "3 - 15 psig (0.2 - 1.0 bar[g])",
            "4 - 20 mA",
            "Other",
            "HART",
            "Foundation Fieldbus",
            "Profibus PA"});
            this.cboInputCtrlSgnl_Pstnr.Location = new System.Drawing.Point(91, 107);
            this.cboInputCtrlSgnl_Pstnr.Name = "cboInputCtrlSgnl_Pstnr";
            this.cboInputCtrlSgnl_Pstnr.Size = new System.Drawing.Size(138, 21);
            this.cboInputCtrlSgnl_Pstnr.TabIndex = 28;
            // 
            // cboType_Pstnr
            // 
            this.cboType_Pstnr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboType_Pstnr.FormattingEnabled = true;
            this.cboType_Pstnr.Location = new System.Drawing.Point(91, 57);
            this.cboType_Pstnr.Name = "cboType_Pstnr";
            this.cboType_Pstnr.Size = new System.Drawing.Size(138, 21);
            this.cboType_Pstnr.TabIndex = 28;
            // 
            // cboOnIncOp_Pstnr
            // 
            this.cboOnIncOp_Pstnr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOnIncOp_Pstnr.FormattingEnabled = true;
            this.cboOnIncOp_Pstnr.Location = new System.Drawing.Point(91, 132);
            this.cboOnIncOp_Pstnr.Name = "cboOnIncOp_Pstnr";
            this.cboOnIncOp_Pstnr.Size = new System.Drawing.Size(138, 21);
            this.cboOnIncOp_Pstnr.TabIndex = 28;
            // 
            // cboSignalType_Pstnr
            // 
            this.cboSignalType_Pstnr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSignalType_Pstnr.FormattingEnabled = true;
            this.cboSignalType_Pstnr.Items.AddRange(new object[] {
            "Analog",
            "Digital"});
            this.cboSignalType_Pstnr.Location = new System.Drawing.Point(91, 82);
            this.cboSignalType_Pstnr.Name = "cboSignalType_Pstnr";
            this.cboSignalType_Pstnr.Size = new System.Drawing.Size(138, 21);
            this.cboSignalType_Pstnr.TabIndex = 28;
            // 
            // lblQty_Pstnr
            // 
            this.lblQty_Pstnr.AutoSize = true;
            this.lblQty_Pstnr.Location = new System.Drawing.Point(4, 262);
            this.lblQty_Pstnr.Name = "lblQty_Pstnr";
            this.lblQty_Pstnr.Size = new System.Drawing.Size(46, 13);
            this.lblQty_Pstnr.TabIndex = 27;
            this.lblQty_Pstnr.Text = "Quantity";
            // 
            // cboGauges_Pstnr
            // 
            this.cboGauges_Pstnr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboGauges_Pstnr.FormattingEnabled = true;
            this.cboGauges_Pstnr.Location = new System.Drawing.Point(91, 157);
            this.cboGauges_Pstnr.Name = "cboGauges_Pstnr";
            this.cboGauges_Pstnr.Size = new System.Drawing.Size(138, 21);
            this.cboGauges_Pstnr.TabIndex = 28;
            // 
            // cboByPass_Pstnr
            // 
            this.cboByPass_Pstnr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboByPass_Pstnr.FormattingEnabled = true;
            this.cboByPass_Pstnr.Items.AddRange(new object[] {
            "Yes",
            "No"});
            this.cboByPass_Pstnr.Location = new System.Drawing.Point(91, 182);
            this.cboByPass_Pstnr.Name = "cboByPass_Pstnr";
            this.cboByPass_Pstnr.Size = new System.Drawing.Size(138, 21);
            this.cboByPass_Pstnr.TabIndex = 28;
            // 
            // cboCharacteristic_Pstnr
            // 
            this.cboCharacteristic_Pstnr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCharacteristic_Pstnr.FormattingEnabled = true;
            this.cboCharacteristic_Pstnr.Location = new System.Drawing.Point(91, 207);
            this.cboCharacteristic_Pstnr.Name = "cboCharacteristic_Pstnr";
            this.cboCharacteristic_Pstnr.Size = new System.Drawing.Size(138, 21);
            this.cboCharacteristic_Pstnr.TabIndex = 28;
            // 
            // cboPstnFb_Pstnr
            // 
            this.cboPstnFb_Pstnr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPstnFb_Pstnr.FormattingEnabled = true;
            this.cboPstnFb_Pstnr.Location = new System.Drawing.Point(91, 232);
            this.cboPstnFb_Pstnr.Name = "cboPstnFb_Pstnr";
            this.cboPstnFb_Pstnr.Size = new System.Drawing.Size(138, 21);
            this.cboPstnFb_Pstnr.TabIndex = 28;
            // 
            // txtQty__Pstnr
            // 
            this.txtQty__Pstnr.AcceptsTab = true;
            this.txtQty__Pstnr.Location = new System.Drawing.Point(91, 257);
            this.txtQty__Pstnr.Name = "txtQty__Pstnr";
            this.txtQty__Pstnr.ReadOnly = true;
            this.txtQty__Pstnr.Size = new System.Drawing.Size(92, 20);
            this.txtQty__Pstnr.TabIndex = 23;
            this.txtQty__Pstnr.Text = "1";
            this.txtQty__Pstnr.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblPstnFb_Pstnr
            // 
            this.lblPstnFb_Pstnr.AutoSize = true;
            this.lblPstnFb_Pstnr.Location = new System.Drawing.Point(4, 237);
            this.lblPstnFb_Pstnr.Name = "lblPstnFb_Pstnr";
            this.lblPstnFb_Pstnr.Size = new System.Drawing.Size(65, 13);
            this.lblPstnFb_Pstnr.TabIndex = 26;
            this.lblPstnFb_Pstnr.Text = "Position F/B";
            // 
            // lbloCharacteristic_Pstnr
            // 
            this.lbloCharacteristic_Pstnr.AutoSize = true;
            this.lbloCharacteristic_Pstnr.Location = new System.Drawing.Point(4, 212);
            this.lbloCharacteristic_Pstnr.Name = "lbloCharacteristic_Pstnr";
            this.lbloCharacteristic_Pstnr.Size = new System.Drawing.Size(68, 13);
            this.lbloCharacteristic_Pstnr.TabIndex = 25;
            this.lbloCharacteristic_Pstnr.Text = "Chatractristic";
            // 
            // lblSignalType_Pstnr
            // 
            this.lblSignalType_Pstnr.AutoSize = true;
            this.lblSignalType_Pstnr.Location = new System.Drawing.Point(4, 87);
            this.lblSignalType_Pstnr.Name = "lblSignalType_Pstnr";
            this.lblSignalType_Pstnr.Size = new System.Drawing.Size(63, 13);
            this.lblSignalType_Pstnr.TabIndex = 20;
            this.lblSignalType_Pstnr.Text = "Signal Type";
            // 
            // lblBypass_Pstnr
            // 
            this.lblBypass_Pstnr.AutoSize = true;
            this.lblBypass_Pstnr.Location = new System.Drawing.Point(4, 187);
            this.lblBypass_Pstnr.Name = "lblBypass_Pstnr";
            this.lblBypass_Pstnr.Size = new System.Drawing.Size(41, 13);
            this.lblBypass_Pstnr.TabIndex = 24;
            this.lblBypass_Pstnr.Text = "Bypass";
            // 
            // Accessories
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(750, 641);
            this.ControlBox = false;
            this.Controls.Add(this.cpnl_LmtSw);
            this.Controls.Add(this.cpnl_Pstnr);
            this.Controls.Add(this.tabAccessory);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Accessories";
            this.Load += new System.EventHandler(this.Accessories_Load);
            this.Activated += new System.EventHandler(this.Accessories_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.tabAccessory)).EndInit();
            this.tabAccessory.ResumeLayout(false);
            this.tpgPneumatic.ResumeLayout(false);
            this.cpnl_MCU.ResumeLayout(false);
            this.cpnl_MCU.PerformLayout();
            this.cpnl_VolTank.ResumeLayout(false);
            this.cpnl_VolTank.PerformLayout();
            this.cpnl_Airset.ResumeLayout(false);
            this.cpnl_Airset.PerformLayout();
            this.cpnl_LkupValve.ResumeLayout(false);
            this.cpnl_LkupValve.PerformLayout();
            this.cpnl_VolBstr.ResumeLayout(false);
            this.cpnl_VolBstr.PerformLayout();
            this.cpnl_DCS.ResumeLayout(false);
            this.cpnl_DCS.PerformLayout();
            this.cpnl_PosInd.ResumeLayout(false);
            this.cpnl_PosInd.PerformLayout();
            this.cpnl_Slnd.ResumeLayout(false);
            this.cpnl_Slnd.PerformLayout();
            this.tpgElectric.ResumeLayout(false);
            this.cpnl_CtrlStn.ResumeLayout(false);
            this.cpnl_CtrlStn.PerformLayout();
            this.cpnl_ServoCtrl.ResumeLayout(false);
            this.cpnl_ServoCtrl.PerformLayout();
            this.cpnl_TorqueLmtSw.ResumeLayout(false);
            this.cpnl_TorqueLmtSw.PerformLayout();
            this.cpnl_Heater.ResumeLayout(false);
            this.cpnl_Heater.PerformLayout();
            this.cpnl_LmtSw.ResumeLayout(false);
            this.cpnl_LmtSw.PerformLayout();
            this.cpnl_Pstnr.ResumeLayout(false);
            this.cpnl_Pstnr.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private C1.Win.C1Command.C1DockingTab tabAccessory;
        private C1.Win.C1Command.C1DockingTabPage tpgElectric;
        private OVT.CustomControls.CollapsiblePanel cpnl_LmtSw;
        private System.Windows.Forms.Label lbRating_LmtSw;
        private System.Windows.Forms.Label lblMfgandModel_LmtSw;
        private System.Windows.Forms.Label lblContacts_LmtSw;
        private System.Windows.Forms.Label lbQty__LmtSw;
        private System.Windows.Forms.TextBox txtQty__LmtSw;
        private System.Windows.Forms.Label lblType_LmtSw;
        private System.Windows.Forms.ComboBox cboMfgandModel_LmtSw;
        private System.Windows.Forms.ComboBox cboContacts_LmtSw;
        private System.Windows.Forms.Label lblPosition_LmtSw;
        private System.Windows.Forms.ComboBox cboRating_LmtSw;
        private System.Windows.Forms.ComboBox cboType_LmtSw;
        private System.Windows.Forms.ComboBox cboPosition_LmtSw;
        private OVT.CustomControls.CollapsiblePanel cpnl_Pstnr;
        private System.Windows.Forms.Label lblInputCtrlSgnl_Pstnr_Pstnr;
        private System.Windows.Forms.Label lblOnIncOp_Pstnr;
        private System.Windows.Forms.Label lblType_Pstnr;
        private System.Windows.Forms.Label lblMfgandModel_Pstnrr;
        private System.Windows.Forms.ComboBox cboInputCtrlSgnl_Pstnr;
        private System.Windows.Forms.ComboBox cboType_Pstnr;
        private System.Windows.Forms.ComboBox cboOnIncOp_Pstnr;
        private System.Windows.Forms.ComboBox cboSignalType_Pstnr;
        private System.Windows.Forms.ComboBox cboMfgandModel_Pstnr;
        private System.Windows.Forms.ComboBox cboGauges_Pstnr;
        private System.Windows.Forms.ComboBox cboByPass_Pstnr;
        private System.Windows.Forms.ComboBox cboCharacteristic_Pstnr;
        private System.Windows.Forms.ComboBox cboPstnFb_Pstnr;
        private System.Windows.Forms.TextBox txtQty__Pstnr;
        private System.Windows.Forms.Label lblQty_Pstnr;
        private System.Windows.Forms.Label lblPstnFb_Pstnr;
        private System.Windows.Forms.Label lbloCharacteristic_Pstnr;
        private System.Windows.Forms.Label lblSignalType_Pstnr;
        private System.Windows.Forms.Label lblBypass_Pstnr;
        private System.Windows.Forms.Label lblGauges_Pstnr;
        private OVT.CustomControls.CollapsiblePanel cpnl_Airset;
        private System.Windows.Forms.Label lblMfgandModel_Airset;
        private System.Windows.Forms.ComboBox cboFilter_Airset;
        private System.Windows.Forms.Label lblGauges_Airset;
        private System.Windows.Forms.TextBox txtQty__Airset;
        private System.Windows.Forms.Label lblFilter_Airset;
        private System.Windows.Forms.Label lblRange_Airset;
        private System.Windows.Forms.ComboBox cboMfgandModel_Airset;
        private System.Windows.Forms.ComboBox cboRange_Airset;
        private System.Windows.Forms.Label lblQty_Airset;
        private System.Windows.Forms.ComboBox cboGauges_Airset;
        private C1.Win.C1Command.C1DockingTabPage tpgPneumatic;
        private OVT.CustomControls.CollapsiblePanel cpnl_MCU;
        private System.Windows.Forms.Label lblMfgandModel_MCU;
        private System.Windows.Forms.Label lblMcu_MCU;
        private System.Windows.Forms.ComboBox cboMcu_MCU;
        private System.Windows.Forms.ComboBox cboMfgandModel_MCU;
        private OVT.CustomControls.CollapsiblePanel cpnl_VolTank;
        private System.Windows.Forms.Label lblcboMfgandModel_VolTank;
        private System.Windows.Forms.TextBox txtQty_VolTank;
        private System.Windows.Forms.Label lblQty_VolTank;
        private System.Windows.Forms.ComboBox cboMfgandModel_VolTank;
        private OVT.CustomControls.CollapsiblePanel cpnl_LkupValve;
        private System.Windows.Forms.Label lblMfgandModel_LkupValve;
        private System.Windows.Forms.TextBox txtQty_LkUpValve;
        private System.Windows.Forms.ComboBox cboConnection_LkupValve;
        private System.Windows.Forms.ComboBox cboRange_LkupValve;
        private System.Windows.Forms.ComboBox cboMfgandModel_LkupValve;
        private System.Windows.Forms.Label lblConnection_LkupValve;
        private System.Windows.Forms.Label lblRange_LkupValve;
        private System.Windows.Forms.Label lblQty_LkUpValve;
        private OVT.CustomControls.CollapsiblePanel cpnl_VolBstr;
        private System.Windows.Forms.Label lblMfgandModel_VolBstr;
        private System.Windows.Forms.TextBox txtQty_VolBstr;
        private System.Windows.Forms.Label lblQty_VolBstr;
        private System.Windows.Forms.ComboBox cboMfgandModel_VolBstr;
        private OVT.CustomControls.CollapsiblePanel cpnl_DCS;
        private System.Windows.Forms.Label lblMfgandModel_DCS;
        private System.Windows.Forms.Label lblVoltage_DCS;
        private System.Windows.Forms.Label lblSolenoidType_DCS;
        private System.Windows.Forms.TextBox txtQty__DCS;
        private System.Windows.Forms.Label lblEnclosure_DCS;
        private System.Windows.Forms.ComboBox cboMfgandModel_DCS;
        private System.Windows.Forms.ComboBox cboEnclosure_DCS;
        private System.Windows.Forms.Label lblQty_DCS;
        private System.Windows.Forms.ComboBox cboVoltage_DCS;
        private System.Windows.Forms.ComboBox cboSolenoidType_DCS;
        private OVT.CustomControls.CollapsiblePanel cpnl_PosInd;
        private System.Windows.Forms.TextBox txtQty__PosInd;
        private System.Windows.Forms.Label lbloEnclosure_PosInd;
        private System.Windows.Forms.Label lblMfgandModel_PosInd;
        private System.Windows.Forms.Label lblType_PosInd;
        private System.Windows.Forms.Label lblQty_PstnInd;
        private System.Windows.Forms.ComboBox cboEnclosure_PosInd;
        private System.Windows.Forms.ComboBox cboType_PosInd;
        private System.Windows.Forms.ComboBox cboMfgandModel_PosInd;
        private OVT.CustomControls.CollapsiblePanel cpnl_Slnd;
        private System.Windows.Forms.Label lblMfgandModel_Slnd;
        private System.Windows.Forms.Label lblEnclosure_Snld;
        private System.Windows.Forms.Label lblType_Slnd;
        private System.Windows.Forms.Label lblVoltage_Snld;
        private System.Windows.Forms.Label lblQty__Slnd;
        private System.Windows.Forms.ComboBox cboMfgandModel_Slnd;
        private System.Windows.Forms.ComboBox cboVoltage_Slnd;
        private System.Windows.Forms.TextBox txtQty__Slnd;
        private System.Windows.Forms.ComboBox cboType_Slnd;
        private System.Windows.Forms.ComboBox cboEnclosure_Slnd;
        private OVT.CustomControls.CollapsiblePanel cpnl_CtrlStn;
        private System.Windows.Forms.Label lblMfgandModel_CtrlStn;
        private System.Windows.Forms.ComboBox cboMfgandModel_CtrlStn;
        private OVT.CustomControls.CollapsiblePanel cpnl_ServoCtrl;
        private System.Windows.Forms.Label lblMfgandModel_ServoCtrl;
        private System.Windows.Forms.ComboBox cboMfgandModel_ServoCtrl;
        private System.Windows.Forms.Label lblType_ServoCtrl;
        private System.Windows.Forms.TextBox txtQty__ServoCtrl;
        private System.Windows.Forms.Label lblQty__ServoCtrl;
        private System.Windows.Forms.ComboBox cboType_ServoCtrl;
        private OVT.CustomControls.CollapsiblePanel cpnl_TorqueLmtSw;
        private System.Windows.Forms.ComboBox cboMfgandModel_TorqueLmtSw;
        private System.Windows.Forms.ComboBox cboSwitches_TorqueLmtSw;
        private System.Windows.Forms.Label lblMM_TLS;
        private System.Windows.Forms.ComboBox cboRating_TorqueLmtSw;
        private System.Windows.Forms.ComboBox cboEnclosure_TorqueLmtSw;
        private System.Windows.Forms.Label lblSwch_TLS;
        private System.Windows.Forms.Label lblEncl_TLS;
        private System.Windows.Forms.Label lblRtg_TLS;
        private OVT.CustomControls.CollapsiblePanel cpnl_Heater;
        private System.Windows.Forms.Label lblMfgandModel_Heater;
        private System.Windows.Forms.ComboBox cboMfgandModel_Heater;
        private System.Windows.Forms.Label lblQty_Heater;
        private System.Windows.Forms.TextBox txtQty_Heater;
    }
}
