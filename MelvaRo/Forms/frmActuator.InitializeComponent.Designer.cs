using System.Drawing;

using System.Windows.Forms;

using System;
using System.Resources;
using System.Data.SqlClient;
using C1.Win.C1TrueDBGrid;
using System.Collections.Generic;
using System.Reflection.Emit;

namespace MelvaRo.Forms
{
    public partial class frmActuator : Form
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            c1DockingTab1 = new C1.Win.C1Command.C1DockingTab();
            docTabActPage = new C1.Win.C1Command.C1DockingTabPage();
            collapsiblePanel4 = new OVT.CustomControls.CollapsiblePanel();
            txt_CustomActValveSize = new System.Windows.Forms.TextBox();
            lblMastUnit = new System.Windows.Forms.Label();
            lblMast = new System.Windows.Forms.Label();
            txtMast = new System.Windows.Forms.TextBox();
            cboActMcu = new System.Windows.Forms.ComboBox();
            txtCustomSeatMaterial = new System.Windows.Forms.TextBox();
            cboActSeatMaterial = new System.Windows.Forms.ComboBox();
            cboActPortType = new System.Windows.Forms.ComboBox();
            cboActValveSize = new System.Windows.Forms.ComboBox();
            cboActService = new System.Windows.Forms.ComboBox();
            cboActShutOfPressureUnit = new System.Windows.Forms.ComboBox();
            lblPortType = new System.Windows.Forms.Label();
            lblMCU = new System.Windows.Forms.Label();
            txtValveSeries = new System.Windows.Forms.TextBox();
            lblValveSize = new System.Windows.Forms.Label();
            lblService = new System.Windows.Forms.Label();
            lblShutOffPressureUnit = new System.Windows.Forms.Label();
            lblShutOffPressure = new System.Windows.Forms.Label();
            txtShutOfPressure = new System.Windows.Forms.TextBox();
            lblSeatMaterial = new System.Windows.Forms.Label();
            txtMinAir = new System.Windows.Forms.TextBox();
            lblActuatorModelNo = new System.Windows.Forms.Label();
            lblSpringNo = new System.Windows.Forms.Label();
            lblSpringRange = new System.Windows.Forms.Label();
            lblOrientation = new System.Windows.Forms.Label();
            lblActuatorSize = new System.Windows.Forms.Label();
            lblAvailMaxAirSupply = new System.Windows.Forms.Label();
            lblAvailMinAirSupply = new System.Windows.Forms.Label();
            lblValveSeries = new System.Windows.Forms.Label();
            collapsiblePanel3 = new OVT.CustomControls.CollapsiblePanel();
            lblcharApp = new System.Windows.Forms.Label();
            cboActBCharOfApp = new System.Windows.Forms.ComboBox();
            lblValveTorque = new System.Windows.Forms.Label();
            lblDynamicTorque = new System.Windows.Forms.Label();
            lblMoreInfo = new System.Windows.Forms.Label();
            txtCustumActApplicationFactor = new System.Windows.Forms.TextBox();
            lblDynamicTorqueUnit = new System.Windows.Forms.Label();
            txtDynamicTorque = new System.Windows.Forms.TextBox();
            lblApplicationFactor = new System.Windows.Forms.Label();
            lblSafetyFactor = new System.Windows.Forms.Label();
            txtValveTorque = new System.Windows.Forms.TextBox();
            cboFrequencyFactor = new System.Windows.Forms.ComboBox();
            cboApplicationFactor = new System.Windows.Forms.ComboBox();
            txtSafetyFactor = new System.Windows.Forms.TextBox();
            lblFrequencyFactor = new System.Windows.Forms.Label();
            lblTorque = new System.Windows.Forms.Label();
            cboActTorqueUnit = new System.Windows.Forms.ComboBox();
            txtTorque = new System.Windows.Forms.TextBox();
            label10 = new System.Windows.Forms.Label();
            lblTorqueUnit = new System.Windows.Forms.Label();
            lblTorqueWithSafetyFactor = new System.Windows.Forms.Label();
            label9 = new System.Windows.Forms.Label();
            txtTorqueWithSafetyFactor = new System.Windows.Forms.TextBox();
            textBox5 = new System.Windows.Forms.TextBox();
            lblTorqueWithSafetyFactorUnit = new System.Windows.Forms.Label();
            label8 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            textBox4 = new System.Windows.Forms.TextBox();
            textBox1 = new System.Windows.Forms.TextBox();
            label2 = new System.Windows.Forms.Label();
            label7 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            textBox2 = new System.Windows.Forms.TextBox();
            textBox3 = new System.Windows.Forms.TextBox();
            label4 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            collapsiblePanel1 = new OVT.CustomControls.CollapsiblePanel();
            grpImpNote = new System.Windows.Forms.GroupBox();
            LabUnSeatingPr = new System.Windows.Forms.Label();
            LabSeatingPr = new System.Windows.Forms.Label();
            pnlRPActuator = new System.Windows.Forms.Panel();
            cboRPDisplay = new System.Windows.Forms.ComboBox();
            lblRPBTOAvlTqr = new System.Windows.Forms.Label();
            lblRPETOAvlTrq = new System.Windows.Forms.Label();
            lblRPBTCAvlTrq = new System.Windows.Forms.Label();
            lblRPRTOAvlTrq = new System.Windows.Forms.Label();
            lblRPETCAvlTrq = new System.Windows.Forms.Label();
            lblRPRTCAvlTrq = new System.Windows.Forms.Label();
            lblRPValveTorque = new System.Windows.Forms.Label();
            lblRPBTO = new System.Windows.Forms.Label();
            lblRPETO = new System.Windows.Forms.Label();
            txtRPRTCReqTorqueWithSF = new System.Windows.Forms.TextBox();
            lblRPBTC = new System.Windows.Forms.Label();
            lblRPRTO = new System.Windows.Forms.Label();
            lblRPETC = new System.Windows.Forms.Label();
            txtRPETCReqTorqueWithSF = new System.Windows.Forms.TextBox();
            lblRPRTC = new System.Windows.Forms.Label();
            lblRPSafetyFactor = new System.Windows.Forms.Label();
            lblRPAvailableActTorque = new System.Windows.Forms.Label();
            txtRPBTCReqTorqueWithSF = new System.Windows.Forms.TextBox();
            lblRPAvailActTorqueUnit = new System.Windows.Forms.Label();
            txtRPRTCAvailActTorque = new System.Windows.Forms.TextBox();
            lblRPRequiredTorqueUnit = new System.Windows.Forms.Label();
            txtRPETCAvailActTorque = new System.Windows.Forms.TextBox();
            txtRPBTCAvailActTorque = new System.Windows.Forms.TextBox();
            txtRPRTOReqTorqueWithSF = new System.Windows.Forms.TextBox();
            txtRPRTOAvailActTorque = new System.Windows.Forms.TextBox();
            txtRPETOAvailActTorque = new System.Windows.Forms.TextBox();
            txtRPBTOSafetyFactor = new System.Windows.Forms.TextBox();
            txtRPBTOAvailActTorque = new System.Windows.Forms.TextBox();
            txtRPETOReqTorqueWithSF = new System.Windows.Forms.TextBox();
            txtRPETOSafetyFactor = new System.Windows.Forms.TextBox();
            txtRPRTCSafetyFactor = new System.Windows.Forms.TextBox();
            txtRPRTOSafetyFactor = new System.Windows.Forms.TextBox();
            txtRPETCSafetyFactor = new System.Windows.Forms.TextBox();
            txtRPBTCSafetyFactor = new System.Windows.Forms.TextBox();
            txtRPBTOReqTorqueWithSF = new System.Windows.Forms.TextBox();
            lbl_UOMminreqPress = new System.Windows.Forms.Label();
            lbl_UOMmaxallowPress = new System.Windows.Forms.Label();
            txt_MaxAllowPressure = new System.Windows.Forms.TextBox();
            txt_MinReqPressure = new System.Windows.Forms.TextBox();
            lbl_MinReqPress = new System.Windows.Forms.Label();
            lbl_MaxAllowPress = new System.Windows.Forms.Label();
            txt_CustomFailPosition = new System.Windows.Forms.TextBox();
            cboActYokeType = new System.Windows.Forms.ComboBox();
            txt_CustomActOrientation = new System.Windows.Forms.TextBox();
            txt_CustomManOverRide = new System.Windows.Forms.TextBox();
            textBox7 = new System.Windows.Forms.TextBox();
            cboActNoOfCylinders = new System.Windows.Forms.ComboBox();
            lblNoOfCylinders = new System.Windows.Forms.Label();
            textBox6 = new System.Windows.Forms.TextBox();
            lblYokeType = new System.Windows.Forms.Label();
            lblMsgforsize = new System.Windows.Forms.Label();
            lblAvlTorqueForElec = new System.Windows.Forms.Label();
            cboActBAvlTorqueElec = new System.Windows.Forms.ComboBox();
            lblHiddenFieldForShutOffUOM = new System.Windows.Forms.Label();
            lblSupplyVoltage = new System.Windows.Forms.Label();
            cboMinAirSupplyUom = new System.Windows.Forms.ComboBox();
            cboActOrientation = new System.Windows.Forms.ComboBox();
            lblActOrientation = new System.Windows.Forms.Label();
            lblMaxAirSupply = new System.Windows.Forms.Label();
            txtCustumSupplyVoltage = new System.Windows.Forms.TextBox();
            txtCustumSpringNo = new System.Windows.Forms.TextBox();
            cboSupplyVoltage = new System.Windows.Forms.ComboBox();
            txtCustumActModel = new System.Windows.Forms.TextBox();
            txtCustumActType = new System.Windows.Forms.TextBox();
            txtMaxAirSupply = new System.Windows.Forms.TextBox();
            txtCustumActSize = new System.Windows.Forms.TextBox();
            lblMaxAirSupplyUOM = new System.Windows.Forms.Label();
            lblScotchYokeRequiredTorqueWithSFUnit = new System.Windows.Forms.Label();
            lblAvaiAirSupply = new System.Windows.Forms.Label();
            txtAvailableAirSupply = new System.Windows.Forms.TextBox();
            cboNoOfSpring = new System.Windows.Forms.ComboBox();
            lblUom = new System.Windows.Forms.Label();
            cboActuatorSize = new System.Windows.Forms.ComboBox();
            cboActuatorType = new System.Windows.Forms.ComboBox();
            cboFailPosition = new System.Windows.Forms.ComboBox();
            cboActuatorModel = new System.Windows.Forms.ComboBox();
            cboManualOverride = new System.Windows.Forms.ComboBox();
            lblActuatorType = new System.Windows.Forms.Label();
            lblActuatorModel = new System.Windows.Forms.Label();
            lblNoOfSpring = new System.Windows.Forms.Label();
            lblActSize = new System.Windows.Forms.Label();
            lblFailPosition = new System.Windows.Forms.Label();
            lblManualOverride = new System.Windows.Forms.Label();
            pnlScotchYoke = new System.Windows.Forms.Panel();
            cmbValues = new System.Windows.Forms.ComboBox();
            lblBTOAvlTqr = new System.Windows.Forms.Label();
            lblETOAvlTrq = new System.Windows.Forms.Label();
            flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            lblMOPlable = new System.Windows.Forms.Label();
            lbl_MOP = new System.Windows.Forms.Label();
            label12 = new System.Windows.Forms.Label();
            lblBTCAvlTrq = new System.Windows.Forms.Label();
            lblRTOAvlTrq = new System.Windows.Forms.Label();
            lblETCAvlTrq = new System.Windows.Forms.Label();
            lblRTCAvlTrq = new System.Windows.Forms.Label();
            label11 = new System.Windows.Forms.Label();
            lblBTO = new System.Windows.Forms.Label();
            lblETO = new System.Windows.Forms.Label();
            txtRTCReqTorqueWithSF = new System.Windows.Forms.TextBox();
            lblBTC = new System.Windows.Forms.Label();
            lblRTO = new System.Windows.Forms.Label();
            lblETC = new System.Windows.Forms.Label();
            txtETCReqTorqueWithSF = new System.Windows.Forms.TextBox();
            lblRTC = new System.Windows.Forms.Label();
            lblSafetyFactorScotchYoke = new System.Windows.Forms.Label();
            lblAvailActTorqueScotchYoke = new System.Windows.Forms.Label();
            txtBTCReqTorqueWithSF = new System.Windows.Forms.TextBox();
            lblScotchYokeAvailActTorqueUnit = new System.Windows.Forms.Label();
            txtRTCAvailActTorque = new System.Windows.Forms.TextBox();
            lblScotchYokeRequiredTorqueUnit = new System.Windows.Forms.Label();
            txtETCAvailActTorque = new System.Windows.Forms.TextBox();
            txtBTCAvailActTorque = new System.Windows.Forms.TextBox();
            txtRTOReqTorqueWithSF = new System.Windows.Forms.TextBox();
            txtRTOAvailActTorque = new System.Windows.Forms.TextBox();
            txtETOAvailActTorque = new System.Windows.Forms.TextBox();
            txtBTOSafetyFactor = new System.Windows.Forms.TextBox();
            txtBTOAvailActTorque = new System.Windows.Forms.TextBox();
            txtETOReqTorqueWithSF = new System.Windows.Forms.TextBox();
            txtETOSafetyFactor = new System.Windows.Forms.TextBox();
            txtRTCSafetyFactor = new System.Windows.Forms.TextBox();
            txtRTOSafetyFactor = new System.Windows.Forms.TextBox();
            txtETCSafetyFactor = new System.Windows.Forms.TextBox();
            txtBTCSafetyFactor = new System.Windows.Forms.TextBox();
            txtBTOReqTorqueWithSF = new System.Windows.Forms.TextBox();
            pnlPnuematic = new System.Windows.Forms.Panel();
            lblSpringStartTorque = new System.Windows.Forms.Label();
            lblPneumaticEndTorqueUnit = new System.Windows.Forms.Label();
            txtPneumaticEndTorque = new System.Windows.Forms.TextBox();
            lblPneumaticEndTorque = new System.Windows.Forms.Label();
            txtPneumaticStartTorque = new System.Windows.Forms.TextBox();
            lblPneumaticStartTorqueUnit = new System.Windows.Forms.Label();
            lblPneumaticStartTorque = new System.Windows.Forms.Label();
            txtSpringEndTorque = new System.Windows.Forms.TextBox();
            lblSpringEndTorqueUnit = new System.Windows.Forms.Label();
            lblSpringEndTorque = new System.Windows.Forms.Label();
            txtSpringStartTorque = new System.Windows.Forms.TextBox();
            txtAvailableActTorque = new System.Windows.Forms.TextBox();
            lblAvailableActuatorTorque = new System.Windows.Forms.Label();
            lblSpringStartTorqueUnit = new System.Windows.Forms.Label();
            lblAvailActTorqueUnit = new System.Windows.Forms.Label();
            ttcboActType = new System.Windows.Forms.ToolTip(components);
            ((System.ComponentModel.ISupportInitialize)c1DockingTab1).BeginInit();
            c1DockingTab1.SuspendLayout();
            docTabActPage.SuspendLayout();
            collapsiblePanel4.SuspendLayout();
            collapsiblePanel3.SuspendLayout();
            collapsiblePanel1.SuspendLayout();
            grpImpNote.SuspendLayout();
            pnlRPActuator.SuspendLayout();
            pnlScotchYoke.SuspendLayout();
            flowLayoutPanel1.SuspendLayout();
            pnlPnuematic.SuspendLayout();
            this.SuspendLayout();
            // 
            // c1DockingTab1
            // 
            c1DockingTab1.BackColor = System.Drawing.Color.AliceBlue;
            c1DockingTab1.Controls.Add(docTabActPage);
            c1DockingTab1.Location = new System.Drawing.Point(2, -1);
            c1DockingTab1.Name = "c1DockingTab1";
            c1DockingTab1.Size = new System.Drawing.Size(792, 661);
            c1DockingTab1.TabAreaBackColor = Color.White;
            c1DockingTab1.TabAreaBorder = true;
            c1DockingTab1.TabIndex = 89;
            c1DockingTab1.TabsSpacing = 5;
            c1DockingTab1.TabTextAlignment = System.Drawing.StringAlignment.Near;
            c1DockingTab1.VisualStyle = C1.Win.C1Command.VisualStyle.Custom;
            // 
            // docTabActPage
            // 
            docTabActPage.BackColor = System.Drawing.Color.White;
            docTabActPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            docTabActPage.Controls.Add(collapsiblePanel4);
            docTabActPage.Controls.Add(collapsiblePanel3);
            docTabActPage.Controls.Add(collapsiblePanel1);
            docTabActPage.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            docTabActPage.Location = new System.Drawing.Point(1, 24);
            docTabActPage.Name = "docTabActPage";
            docTabActPage.Size = new System.Drawing.Size(790, 636);
            docTabActPage.TabBackColor = System.Drawing.Color.LightGray;
            docTabActPage.TabBackColorSelected = System.Drawing.Color.White;
            docTabActPage.TabIndex = 0;
            docTabActPage.Text = "Actuator";
            docTabActPage.Leave += new System.EventHandler(docTabActPage_Leave);
            // 
            // collapsiblePanel4
            // 
            collapsiblePanel4.BackColor = Color.Transparent;
            collapsiblePanel4.BackgroundImageLayout = ImageLayout.Stretch;
            collapsiblePanel4.BorderStyle = BorderStyle.FixedSingle;
            collapsiblePanel4.Controls.Add(this.txt_CustomActValveSize);
            collapsiblePanel4.Controls.Add(this.lblMastUnit);
            collapsiblePanel4.Controls.Add(this.lblMast);
            collapsiblePanel4.Controls.Add(this.txtMast);
            collapsiblePanel4.Controls.Add(this.cboActMcu);
            collapsiblePanel4.Controls.Add(this.txtCustomSeatMaterial);
            collapsiblePanel4.Controls.Add(this.cboActSeatMaterial);
            collapsiblePanel4.Controls.Add(this.cboActPortType);
            collapsiblePanel4.Controls.Add(this.cboActValveSize);
            collapsiblePanel4.Controls.Add(this.cboActService);
            collapsiblePanel4.Controls.Add(this.cboActShutOfPressureUnit);
            collapsiblePanel4.Controls.Add(this.lblPortType);
            collapsiblePanel4.Controls.Add(this.lblMCU);
            collapsiblePanel4.Controls.Add(this.txtValveSeries);
            collapsiblePanel4.Controls.Add(this.lblValveSize);
            collapsiblePanel4.Controls.Add(this.lblService);
            collapsiblePanel4.Controls.Add(this.lblShutOffPressureUnit);
            collapsiblePanel4.Controls.Add(this.lblShutOffPressure);
            collapsiblePanel4.Controls.Add(this.txtShutOfPressure);
            collapsiblePanel4.Controls.Add(this.lblSeatMaterial);
            collapsiblePanel4.Controls.Add(this.txtMinAir);
            collapsiblePanel4.Controls.Add(this.lblActuatorModelNo);
            collapsiblePanel4.Controls.Add(this.lblSpringNo);
            collapsiblePanel4.Controls.Add(this.lblSpringRange);
            collapsiblePanel4.Controls.Add(this.lblOrientation);
            collapsiblePanel4.Controls.Add(this.lblActuatorSize);
            collapsiblePanel4.Controls.Add(this.lblAvailMaxAirSupply);
            collapsiblePanel4.Controls.Add(this.lblAvailMinAirSupply);
            collapsiblePanel4.Controls.Add(this.lblValveSeries);
            collapsiblePanel4.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            collapsiblePanel4.HeaderFont = new Font("Arial", 9, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            collapsiblePanel4.HeaderImage = null;
            collapsiblePanel4.HeaderLeftColor = Color.FromArgb(215, 24, 42);
            collapsiblePanel4.HeaderRightColor = Color.FromArgb(215, 24, 42);
            collapsiblePanel4.HeaderText = " Valve Selection";
            collapsiblePanel4.HeaderTextColor = Color.White;
            collapsiblePanel4.IsCollapsible = false;
            collapsiblePanel4.Location = new System.Drawing.Point(3, 8);
            collapsiblePanel4.Name = "collapsiblePanel4";
            collapsiblePanel4.Size = new System.Drawing.Size(784, 147);
            collapsiblePanel4.TabIndex = 95;
            // 
            // txt_CustomActValveSize
            // 
            this.txt_CustomActValveSize.Location = new System.Drawing.Point(168, 84);
            this.txt_CustomActValveSize.Name = "txt_CustomActValveSize";
            this.txt_CustomActValveSize.Size = new System.Drawing.Size(150, 21);
            this.txt_CustomActValveSize.TabIndex = 148;
            // 
            // lblMastUnit
            // 
            this.lblMastUnit.AutoSize = true;
            this.lblMastUnit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMastUnit.ForeColor = System.Drawing.Color.Black;
            this.lblMastUnit.Location = new System.Drawing.Point(645, 115);
            this.lblMastUnit.Name = "lblMastUnit";
            this.lblMastUnit.Size = new System.Drawing.Size(38, 13);
            this.lblMastUnit.TabIndex = 147;
            this.lblMastUnit.Text = "lbs-in";
            // 
            // lblMast
            // 
            this.lblMast.AutoSize = true;
            this.lblMast.Location = new System.Drawing.Point(401, 115);
            this.lblMast.Name = "lblMast";
            this.lblMast.Size = new System.Drawing.Size(39, 13);
            this.lblMast.TabIndex = 145;
            this.lblMast.Text = "MAST";
            // 
            // txtMast
            // 
            this.txtMast.Location = new System.Drawing.Point(523, 112);
            this.txtMast.Name = "txtMast";
            this.txtMast.Size = new System.Drawing.Size(119, 21);
            this.txtMast.TabIndex = 146;
            this.txtMast.TextChanged += new System.EventHandler(this.txtMast_TextChanged);
            this.txtMast.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMast_KeyPress);
            this.txtMast.Leave += new System.EventHandler(this.txtMast_Leave);
            // 
            // cboActMcu
            // 
            this.cboActMcu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboActMcu.FormattingEnabled = true;
            this.cboActMcu.Location = new System.Drawing.Point(523, 56);
            this.cboActMcu.Name = "cboActMcu";
            this.cboActMcu.Size = new System.Drawing.Size(212, 21);
            this.cboActMcu.TabIndex = 142;
            this.cboActMcu.SelectedIndexChanged += new System.EventHandler(this.cboActMcu_SelectedIndexChanged);
            // 
            // txtCustomSeatMaterial
            // 
            this.txtCustomSeatMaterial.Location = new System.Drawing.Point(523, 28);
            this.txtCustomSeatMaterial.Name = "txtCustomSeatMaterial";
            this.txtCustomSeatMaterial.Size = new System.Drawing.Size(194, 21);
            this.txtCustomSeatMaterial.TabIndex = 144;
            // 
            // cboActSeatMaterial
            // 
            this.cboActSeatMaterial.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboActSeatMaterial.FormattingEnabled = true;
            this.cboActSeatMaterial.Location = new System.Drawing.Point(523, 28);
            this.cboActSeatMaterial.Name = "cboActSeatMaterial";
            this.cboActSeatMaterial.Size = new System.Drawing.Size(212, 21);
            this.cboActSeatMaterial.TabIndex = 141;
            this.cboActSeatMaterial.SelectedIndexChanged += new System.EventHandler(this.cboActSeatMaterial_SelectedIndexChanged);
            // 
            // cboActPortType
            // 
            this.cboActPortType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboActPortType.FormattingEnabled = true;
            this.cboActPortType.Location = new System.Drawing.Point(168, 112);
            this.cboActPortType.Name = "cboActPortType";
            this.cboActPortType.Size = new System.Drawing.Size(168, 21);
            this.cboActPortType.TabIndex = 140;
            this.cboActPortType.SelectedIndexChanged += new System.EventHandler(this.cboActPortType_SelectedIndexChanged);
            // 
            // cboActValveSize
            // 
            this.cboActValveSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboActValveSize.FormattingEnabled = true;
            this.cboActValveSize.Location = new System.Drawing.Point(168, 84);
            this.cboActValveSize.Name = "cboActValveSize";
            this.cboActValveSize.Size = new System.Drawing.Size(168, 21);
            this.cboActValveSize.TabIndex = 139;
            this.cboActValveSize.SelectedIndexChanged += new System.EventHandler(this.cboActValveSize_SelectedIndexChanged);
            // 
            // cboActService
            // 
            this.cboActService.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboActService.FormattingEnabled = true;
            this.cboActService.Location = new System.Drawing.Point(168, 56);
            this.cboActService.Name = "cboActService";
            this.cboActService.Size = new System.Drawing.Size(168, 21);
            this.cboActService.TabIndex = 138;
            this.cboActService.SelectedIndexChanged += new System.EventHandler(this.cboActService_SelectedIndexChanged);
            // 
            // cboActShutOfPressureUnit
            // 
            this.cboActShutOfPressureUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboActShutOfPressureUnit.FormattingEnabled = true;
            this.cboActShutOfPressureUnit.Location = new System.Drawing.Point(648, 84);
            this.cboActShutOfPressureUnit.Name = "cboActShutOfPressureUnit";
            this.cboActShutOfPressureUnit.Size = new System.Drawing.Size(87, 21);
            this.cboActShutOfPressureUnit.TabIndex = 143;
            this.cboActShutOfPressureUnit.SelectedIndexChanged += new System.EventHandler(this.cboActShutOfPressureUnit_SelectedIndexChanged);
            // 
            // lblPortType
            // 
            this.lblPortType.AutoSize = true;
            this.lblPortType.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPortType.ForeColor = System.Drawing.Color.Black;
            this.lblPortType.Location = new System.Drawing.Point(12, 115);
            this.lblPortType.Name = "lblPortType";
            this.lblPortType.Size = new System.Drawing.Size(61, 13);
            this.lblPortType.TabIndex = 136;
            this.lblPortType.Text = "Port Type";
            // 
            // lblMCU
            // 
            this.lblMCU.AutoSize = true;
            this.lblMCU.Location = new System.Drawing.Point(401, 59);
            this.lblMCU.Name = "lblMCU";
            this.lblMCU.Size = new System.Drawing.Size(33, 13);
            this.lblMCU.TabIndex = 132;
            this.lblMCU.Text = "MCU";
            // 
            // txtValveSeries
            // 
            this.txtValveSeries.Enabled = false;
            this.txtValveSeries.Location = new System.Drawing.Point(168, 28);
            this.txtValveSeries.Name = "txtValveSeries";
            this.txtValveSeries.Size = new System.Drawing.Size(168, 21);
            this.txtValveSeries.TabIndex = 121;
            this.txtValveSeries.TextChanged += new System.EventHandler(this.txtValveSeries_TextChanged);
            // 
            // lblValveSize
            // 
            this.lblValveSize.AutoSize = true;
            this.lblValveSize.Location = new System.Drawing.Point(12, 87);
            this.lblValveSize.Name = "lblValveSize";
            this.lblValveSize.Size = new System.Drawing.Size(66, 13);
            this.lblValveSize.TabIndex = 128;
            this.lblValveSize.Text = "Valve Size";
            // 
            // lblService
            // 
            this.lblService.AutoSize = true;
            this.lblService.Location = new System.Drawing.Point(12, 59);
            this.lblService.Name = "lblService";
            this.lblService.Size = new System.Drawing.Size(81, 13);
            this.lblService.TabIndex = 125;
            this.lblService.Text = "Service Duty";
            // 
            // lblShutOffPressureUnit
            // 
            this.lblShutOffPressureUnit.AutoSize = true;
            this.lblShutOffPressureUnit.ForeColor = System.Drawing.Color.Black;
            this.lblShutOffPressureUnit.Location = new System.Drawing.Point(645, 87);
            this.lblShutOffPressureUnit.Name = "lblShutOffPressureUnit";
            this.lblShutOffPressureUnit.Size = new System.Drawing.Size(30, 13);
            this.lblShutOffPressureUnit.TabIndex = 135;
            this.lblShutOffPressureUnit.Text = "psig";
            // 
            // lblShutOffPressure
            // 
            this.lblShutOffPressure.AutoSize = true;
            this.lblShutOffPressure.Location = new System.Drawing.Point(401, 86);
            this.lblShutOffPressure.Name = "lblShutOffPressure";
            this.lblShutOffPressure.Size = new System.Drawing.Size(108, 13);
            this.lblShutOffPressure.TabIndex = 130;
            this.lblShutOffPressure.Text = "Shut Off Pressure";
            // 
            // txtShutOfPressure
            // 
            this.txtShutOfPressure.Location = new System.Drawing.Point(523, 84);
            this.txtShutOfPressure.Name = "txtShutOfPressure";
            this.txtShutOfPressure.Size = new System.Drawing.Size(119, 21);
            this.txtShutOfPressure.TabIndex = 131;
            this.txtShutOfPressure.TextChanged += new System.EventHandler(this.txtShutOfPressure_TextChanged);
            // 
            // lblSeatMaterial
            // 
            this.lblSeatMaterial.AutoSize = true;
            this.lblSeatMaterial.Location = new System.Drawing.Point(401, 31);
            this.lblSeatMaterial.Name = "lblSeatMaterial";
            this.lblSeatMaterial.Size = new System.Drawing.Size(82, 13);
            this.lblSeatMaterial.TabIndex = 124;
            this.lblSeatMaterial.Text = "Seat Material";
            // 
            // txtMinAir
            // 
            this.txtMinAir.BackColor = System.Drawing.Color.White;
            this.txtMinAir.BorderStyle = BorderStyle.FixedSingle;
            this.txtMinAir.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtMinAir.Location = new System.Drawing.Point(169, 220);
            this.txtMinAir.Name = "txtMinAir";
            this.txtMinAir.Size = new System.Drawing.Size(81, 21);
            this.txtMinAir.TabIndex = 111;
            this.txtMinAir.TextAlign = HorizontalAlignment.Right;
            // 
            // lblActuatorModelNo
            // 
            this.lblActuatorModelNo.AutoSize = true;
            this.lblActuatorModelNo.BackColor = System.Drawing.Color.Transparent;
            this.lblActuatorModelNo.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblActuatorModelNo.ForeColor = System.Drawing.Color.Black;
            this.lblActuatorModelNo.Location = new System.Drawing.Point(2, 393);
            this.lblActuatorModelNo.Name = "lblActuatorModelNo";
            this.lblActuatorModelNo.Size = new System.Drawing.Size(115, 13);
            this.lblActuatorModelNo.TabIndex = 98;
            this.lblActuatorModelNo.Text = "Actuator Model No.";
            // 
            // lblSpringNo
            // 
            this.lblSpringNo.AutoSize = true;
            this.lblSpringNo.BackColor = System.Drawing.Color.Transparent;
            this.lblSpringNo.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSpringNo.ForeColor = System.Drawing.Color.Black;
            this.lblSpringNo.Location = new System.Drawing.Point(3, 277);
            this.lblSpringNo.Name = "lblSpringNo";
            this.lblSpringNo.Size = new System.Drawing.Size(110, 13);
            this.lblSpringNo.TabIndex = 99;
            this.lblSpringNo.Text = "Span (Spring No.)";
            // 
            // lblSpringRange
            // 
            this.lblSpringRange.BackColor = System.Drawing.Color.Transparent;
            this.lblSpringRange.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSpringRange.ForeColor = System.Drawing.Color.Black;
            this.lblSpringRange.Location = new System.Drawing.Point(3, 307);
            this.lblSpringRange.Name = "lblSpringRange";
            this.lblSpringRange.Size = new System.Drawing.Size(160, 27);
            this.lblSpringRange.TabIndex = 101;
            this.lblSpringRange.Text = "Spring Setting (Range)";
            // 
            // lblOrientation
            // 
            this.lblOrientation.AutoSize = true;
            this.lblOrientation.BackColor = System.Drawing.Color.Transparent;
            this.lblOrientation.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOrientation.ForeColor = System.Drawing.Color.Black;
            this.lblOrientation.Location = new System.Drawing.Point(3, 366);
            this.lblOrientation.Name = "lblOrientation";
            this.lblOrientation.Size = new System.Drawing.Size(70, 13);
            this.lblOrientation.TabIndex = 102;
            this.lblOrientation.Text = "Orientation";
            // 
            // lblActuatorSize
            // 
            this.lblActuatorSize.AutoSize = true;
            this.lblActuatorSize.BackColor = System.Drawing.Color.Transparent;
            this.lblActuatorSize.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblActuatorSize.ForeColor = System.Drawing.Color.Black;
            this.lblActuatorSize.Location = new System.Drawing.Point(3, 250);
            this.lblActuatorSize.Name = "lblActuatorSize";
            this.lblActuatorSize.Size = new System.Drawing.Size(83, 13);
            this.lblActuatorSize.TabIndex = 96;
            this.lblActuatorSize.Text = "Actuator Size";
            // 
            // lblAvailMaxAirSupply
            // 
            this.lblAvailMaxAirSupply.BackColor = System.Drawing.Color.Transparent;
            this.lblAvailMaxAirSupply.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAvailMaxAirSupply.ForeColor = System.Drawing.Color.Black;
            this.lblAvailMaxAirSupply.Location = new System.Drawing.Point(2, 197);
            this.lblAvailMaxAirSupply.Name = "lblAvailMaxAirSupply";
            this.lblAvailMaxAirSupply.Size = new System.Drawing.Size(166, 24);
            this.lblAvailMaxAirSupply.TabIndex = 93;
            this.lblAvailMaxAirSupply.Text = "Avail. Max Air Supply";
            // 
            // lblAvailMinAirSupply
            // 
            this.lblAvailMinAirSupply.BackColor = System.Drawing.Color.Transparent;
            this.lblAvailMinAirSupply.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAvailMinAirSupply.ForeColor = System.Drawing.Color.Black;
            this.lblAvailMinAirSupply.Location = new System.Drawing.Point(3, 223);
            this.lblAvailMinAirSupply.Name = "lblAvailMinAirSupply";
            this.lblAvailMinAirSupply.Size = new System.Drawing.Size(168, 23);
            this.lblAvailMinAirSupply.TabIndex = 94;
            this.lblAvailMinAirSupply.Text = "Avail. Min Air Supply ";
            // 
            // lblValveSeries
            // 
            this.lblValveSeries.AutoSize = true;
            this.lblValveSeries.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValveSeries.ForeColor = System.Drawing.Color.Black;
            this.lblValveSeries.Location = new System.Drawing.Point(12, 31);
            this.lblValveSeries.Name = "lblValveSeries";
            this.lblValveSeries.Size = new System.Drawing.Size(78, 13);
            this.lblValveSeries.TabIndex = 89;
            this.lblValveSeries.Text = "Valve Series";
            // 
            // collapsiblePanel3
            // 
            collapsiblePanel3.BackColor = Color.Transparent;
            collapsiblePanel3.BackgroundImageLayout = ImageLayout.Stretch;
            collapsiblePanel3.BorderStyle = BorderStyle.FixedSingle;
            collapsiblePanel3.Controls.Add(lblcharApp);
            collapsiblePanel3.Controls.Add(cboActBCharOfApp);
            collapsiblePanel3.Controls.Add(lblValveTorque);
            collapsiblePanel3.Controls.Add(lblDynamicTorque);
            collapsiblePanel3.Controls.Add(lblMoreInfo);
            collapsiblePanel3.Controls.Add(txtCustumActApplicationFactor);
            collapsiblePanel3.Controls.Add(lblDynamicTorqueUnit);
            collapsiblePanel3.Controls.Add(txtDynamicTorque);
            collapsiblePanel3.Controls.Add(lblApplicationFactor);
            collapsiblePanel3.Controls.Add(lblSafetyFactor);
            collapsiblePanel3.Controls.Add(txtValveTorque);
            collapsiblePanel3.Controls.Add(cboFrequencyFactor);
            collapsiblePanel3.Controls.Add(cboApplicationFactor);
            collapsiblePanel3.Controls.Add(txtSafetyFactor);
            collapsiblePanel3.Controls.Add(lblFrequencyFactor);
            collapsiblePanel3.Controls.Add(lblTorque);
            collapsiblePanel3.Controls.Add(cboActTorqueUnit);
            collapsiblePanel3.Controls.Add(txtTorque);
            collapsiblePanel3.Controls.Add(label10);
            collapsiblePanel3.Controls.Add(lblTorqueUnit);
            collapsiblePanel3.Controls.Add(lblTorqueWithSafetyFactor);
            collapsiblePanel3.Controls.Add(label9);
            collapsiblePanel3.Controls.Add(txtTorqueWithSafetyFactor);
            collapsiblePanel3.Controls.Add(textBox5);
            collapsiblePanel3.Controls.Add(lblTorqueWithSafetyFactorUnit);
            collapsiblePanel3.Controls.Add(label8);
            collapsiblePanel3.Controls.Add(label1);
            collapsiblePanel3.Controls.Add(textBox4);
            collapsiblePanel3.Controls.Add(textBox1);
            collapsiblePanel3.Controls.Add(label2);
            collapsiblePanel3.Controls.Add(label7);
            collapsiblePanel3.Controls.Add(label3);
            collapsiblePanel3.Controls.Add(label6);
            collapsiblePanel3.Controls.Add(textBox2);
            collapsiblePanel3.Controls.Add(textBox3);
            collapsiblePanel3.Controls.Add(label4);
            collapsiblePanel3.Controls.Add(label5);
            collapsiblePanel3.ForeColor = System.Drawing.Color.Black;
            collapsiblePanel3.HeaderFont = new Font("Arial", 9, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            collapsiblePanel3.HeaderImage = null;
            collapsiblePanel3.HeaderLeftColor = Color.FromArgb(215, 24, 42);
            collapsiblePanel3.HeaderRightColor = Color.FromArgb(215, 24, 42);
            collapsiblePanel3.HeaderText = " Torque Calculation Criteria";
            collapsiblePanel3.HeaderTextColor = Color.White;
            collapsiblePanel3.IsCollapsible = false;
            collapsiblePanel3.Location = new System.Drawing.Point(3, 161);
            collapsiblePanel3.Name = "collapsiblePanel3";
            collapsiblePanel3.Size = new System.Drawing.Size(784, 163);
            collapsiblePanel3.TabIndex = 94;
            // 
            // lblcharApp
            // 
            lblcharApp.AutoSize = true;
            lblcharApp.Font = new System.Drawing.Font("Verdana", 8.25f, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblcharApp.Location = new System.Drawing.Point(12, 32);
            lblcharApp.Name = "lblcharApp";
            lblcharApp.Size = new System.Drawing.Size(93, 13);
            lblcharApp.TabIndex = 176;
            lblcharApp.Text = "Charc of Appn.";
            // 
            // cboActBCharOfApp
            // 
            cboActBCharOfApp.DropDownStyle = ComboBoxStyle.DropDownList;
            cboActBCharOfApp.Font = new System.Drawing.Font("Verdana", 8.25f, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cboActBCharOfApp.FormattingEnabled = true;
            cboActBCharOfApp.Location = new System.Drawing.Point(168, 28);
            cboActBCharOfApp.Name = "cboActBCharOfApp";
            cboActBCharOfApp.Size = new System.Drawing.Size(221, 21);
            cboActBCharOfApp.TabIndex = 177;
            cboActBCharOfApp.SelectedIndexChanged += new System.EventHandler(cboActBCharOfApp_SelectedIndexChanged);
            // 
            // lblValveTorque
            // 
            lblValveTorque.AutoSize = true;
            lblValveTorque.Font = new System.Drawing.Font("Verdana", 8.25F);
            lblValveTorque.Location = new System.Drawing.Point(12, 60);
            lblValveTorque.Name = "lblValveTorque";
            lblValveTorque.Size = new System.Drawing.Size(80, 13);
            lblValveTorque.TabIndex = 162;
            lblValveTorque.Text = "Basic Torque";
            // 
            // lblDynamicTorque
            // 
            lblDynamicTorque.AutoSize = true;
            lblDynamicTorque.Font = new System.Drawing.Font("Verdana", 8.25F);
            lblDynamicTorque.ForeColor = System.Drawing.Color.Black;
            lblDynamicTorque.Location = new System.Drawing.Point(401, 116);
            lblDynamicTorque.Name = "lblDynamicTorque";
            lblDynamicTorque.Size = new System.Drawing.Size(104, 13);
            lblDynamicTorque.TabIndex = 173;
            lblDynamicTorque.Text = "Dynamic Torque ";
            // 
            // lblMoreInfo
            // 
            lblMoreInfo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            lblMoreInfo.ForeColor = System.Drawing.Color.Black;
            lblMoreInfo.Location = new System.Drawing.Point(3, 142);
            lblMoreInfo.Name = "lblMoreInfo";
            lblMoreInfo.Size = new System.Drawing.Size(783, 16);
            lblMoreInfo.TabIndex = 176;
            lblMoreInfo.Text = "* This is an additional Safety factor over the manufacturer’s recommended Operational Torque (Total Torque)";
            // 
            // txtCustumActApplicationFactor
            // 
            txtCustumActApplicationFactor.Location = new System.Drawing.Point(170, 112);
            txtCustumActApplicationFactor.Name = "txtCustumActApplicationFactor";
            txtCustumActApplicationFactor.Size = new System.Drawing.Size(202, 20);
            txtCustumActApplicationFactor.TabIndex = 158;
            // 
            // lblDynamicTorqueUnit
            // 
            lblDynamicTorqueUnit.AutoSize = true;
            lblDynamicTorqueUnit.Font = new System.Drawing.Font("Verdana", 8.25F);
            lblDynamicTorqueUnit.ForeColor = System.Drawing.Color.Black;
            lblDynamicTorqueUnit.Location = new System.Drawing.Point(697, 115);
            lblDynamicTorqueUnit.Name = "lblDynamicTorqueUnit";
            lblDynamicTorqueUnit.Size = new System.Drawing.Size(38, 13);
            lblDynamicTorqueUnit.TabIndex = 175;
            lblDynamicTorqueUnit.Text = "lbs-in";
            // 
            // txtDynamicTorque
            // 
            txtDynamicTorque.Font = new System.Drawing.Font("Verdana", 8.25F);
            txtDynamicTorque.ForeColor = System.Drawing.SystemColors.WindowText;
            txtDynamicTorque.Location = new System.Drawing.Point(539, 112);
            txtDynamicTorque.Name = "txtDynamicTorque";
            txtDynamicTorque.Size = new System.Drawing.Size(152, 21);
            txtDynamicTorque.TabIndex = 174;
            txtDynamicTorque.TextChanged += new System.EventHandler(txtDynamicTorque_TextChanged);
            txtDynamicTorque.KeyPress += new KeyPressEventHandler(txtDynamicTorque_KeyPress);
            txtDynamicTorque.Leave += new System.EventHandler(txtDynamicTorque_Leave);
            // 
            // lblApplicationFactor
            // 
            lblApplicationFactor.AutoSize = true;
            lblApplicationFactor.Font = new System.Drawing.Font("Verdana", 8.25F);
            lblApplicationFactor.Location = new System.Drawing.Point(12, 116);
            lblApplicationFactor.Name = "lblApplicationFactor";
            lblApplicationFactor.Size = new System.Drawing.Size(107, 13);
            lblApplicationFactor.TabIndex = 125;
            lblApplicationFactor.Text = "Application Factor";
            // 
            // lblSafetyFactor
            // 
            lblSafetyFactor.AutoSize = true;
            lblSafetyFactor.Font = new System.Drawing.Font("Verdana", 8.25F);
            lblSafetyFactor.Location = new System.Drawing.Point(401, 60);
            lblSafetyFactor.Name = "lblSafetyFactor";
            lblSafetyFactor.Size = new System.Drawing.Size(117, 13);
            lblSafetyFactor.TabIndex = 129;
            lblSafetyFactor.Text = "Safety Factor (SF)*";
            lblSafetyFactor.MouseHover += new EventHandler(lblSafetyFactor_MouseHover);
            // 
            // txtValveTorque
            // 
            txtValveTorque.Enabled = false;
            txtValveTorque.Location = new System.Drawing.Point(168, 56);
            txtValveTorque.Name = "txtValveTorque";
            txtValveTorque.Size = new System.Drawing.Size(150, 20);
            txtValveTorque.TabIndex = 161;
            txtValveTorque.TextChanged += new System.EventHandler(txtValveTorque_TextChanged);
            txtValveTorque.KeyPress += new KeyPressEventHandler(txtValveTorque_KeyPress);
            txtValveTorque.Leave += new EventHandler(txtValveTorque_Leave);
            // 
            // cboFrequencyFactor
            // 
            cboFrequencyFactor.DropDownStyle = ComboBoxStyle.DropDownList;
            cboFrequencyFactor.FormattingEnabled = true;
            cboFrequencyFactor.Location = new System.Drawing.Point(169, 84);
            cboFrequencyFactor.Name = "cboFrequencyFactor";
            cboFrequencyFactor.Size = new System.Drawing.Size(221, 21);
            cboFrequencyFactor.TabIndex = 124;
            cboFrequencyFactor.SelectedIndexChanged += new System.EventHandler(cboFrequencyFactor_SelectedIndexChanged);
            // 
            // cboApplicationFactor
            // 
            cboApplicationFactor.DropDownStyle = ComboBoxStyle.DropDownList;
            cboApplicationFactor.FormattingEnabled = true;
            cboApplicationFactor.Location = new System.Drawing.Point(169, 112);
            cboApplicationFactor.Name = "cboApplicationFactor";
            cboApplicationFactor.Size = new System.Drawing.Size(221, 21);
            cboApplicationFactor.TabIndex = 127;
            cboApplicationFactor.SelectedIndexChanged += new System.EventHandler(cboApplicationFactor_SelectedIndexChanged);
            cboApplicationFactor.MouseHover += new EventHandler(cboApplicationFactor_MouseHover);
            // 
            // txtSafetyFactor
            // 
            txtSafetyFactor.Location = new System.Drawing.Point(539, 56);
            txtSafetyFactor.Name = "txtSafetyFactor";
            txtSafetyFactor.Size = new System.Drawing.Size(152, 20);
            txtSafetyFactor.TabIndex = 128;
            txtSafetyFactor.TextChanged += new System.EventHandler(txtSafetyFactor_TextChanged);
            txtSafetyFactor.KeyPress += new KeyPressEventHandler(txtSafetyFactor_KeyPress);
            txtSafetyFactor.Leave += new EventHandler(txtSafetyFactor_Leave);
            // 
            // lblFrequencyFactor
            // 
            lblFrequencyFactor.AutoSize = true;
            lblFrequencyFactor.Font = new System.Drawing.Font("Verdana", 8.25F);
            lblFrequencyFactor.Location = new System.Drawing.Point(12, 88);
            lblFrequencyFactor.Name = "lblFrequencyFactor";
            lblFrequencyFactor.Size = new System.Drawing.Size(104, 13);
            lblFrequencyFactor.TabIndex = 123;
            lblFrequencyFactor.Text = "Frequency Factor";
            // 
            // lblTorque
            // 
            lblTorque.AutoSize = true;
            lblTorque.Font = new System.Drawing.Font("Verdana", 8.25F, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblTorque.ForeColor = System.Drawing.Color.Black;
            lblTorque.Location = new System.Drawing.Point(401, 32);
            lblTorque.Name = "lblTorque";
            lblTorque.Size = new System.Drawing.Size(81, 13);
            lblTorque.TabIndex = 37;
            lblTorque.Text = "Total  Torque";
            // 
            // cboActTorqueUnit
            // 
            cboActTorqueUnit.DropDownStyle = ComboBoxStyle.DropDownList;
            cboActTorqueUnit.FormattingEnabled = true;
            cboActTorqueUnit.Location = new System.Drawing.Point(326, 56);
            cboActTorqueUnit.Name = "cboActTorqueUnit";
            cboActTorqueUnit.Size = new System.Drawing.Size(63, 21);
            cboActTorqueUnit.TabIndex = 158;
            cboActTorqueUnit.SelectedIndexChanged += new System.EventHandler(cboActTorqueUnit_SelectedIndexChanged);
            cboActTorqueUnit.SelectionChangeCommitted += new EventHandler(cboActTorqueUnit_SelectionChangeCommitted);
            // 
            // txtTorque
            // 
            txtTorque.Enabled = false;
            txtTorque.Location = new System.Drawing.Point(539, 28);
            txtTorque.Name = "txtTorque";
            txtTorque.Size = new System.Drawing.Size(152, 20);
            txtTorque.TabIndex = 39;
            txtTorque.TextChanged += new System.EventHandler(txtTorque_TextChanged);
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.ForeColor = System.Drawing.Color.Black;
            label10.Location = new System.Drawing.Point(407, 337);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(99, 13);
            label10.TabIndex = 143;
            label10.Text = "Spring Start Torque";
            // 
            // lblTorqueUnit
            // 
            lblTorqueUnit.AutoSize = true;
            lblTorqueUnit.Font = new System.Drawing.Font("Verdana", 8.25F, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblTorqueUnit.ForeColor = System.Drawing.Color.Black;
            lblTorqueUnit.Location = new System.Drawing.Point(697, 31);
            lblTorqueUnit.Name = "lblTorqueUnit";
            lblTorqueUnit.Size = new System.Drawing.Size(38, 13);
            lblTorqueUnit.TabIndex = 136;
            lblTorqueUnit.Text = "lbs-in";
            // 
            // lblTorqueWithSafetyFactor
            // 
            lblTorqueWithSafetyFactor.AutoSize = true;
            lblTorqueWithSafetyFactor.Font = new System.Drawing.Font("Verdana", 8.25F);
            lblTorqueWithSafetyFactor.ForeColor = System.Drawing.Color.Black;
            lblTorqueWithSafetyFactor.Location = new System.Drawing.Point(401, 88);
            lblTorqueWithSafetyFactor.Name = "lblTorqueWithSafetyFactor";
            lblTorqueWithSafetyFactor.Size = new System.Drawing.Size(122, 13);
            lblTorqueWithSafetyFactor.TabIndex = 140;
            lblTorqueWithSafetyFactor.Text = "Total Torque with SF";
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.ForeColor = System.Drawing.Color.Black;
            label9.Location = new System.Drawing.Point(703, 421);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(31, 13);
            label9.TabIndex = 154;
            label9.Text = "lbs-in";
            // 
            // txtTorqueWithSafetyFactor
            // 
            txtTorqueWithSafetyFactor.Enabled = false;
            txtTorqueWithSafetyFactor.Font = new System.Drawing.Font("Verdana", 8.25F);
            txtTorqueWithSafetyFactor.ForeColor = System.Drawing.SystemColors.WindowText;
            txtTorqueWithSafetyFactor.Location = new System.Drawing.Point(539, 84);
            txtTorqueWithSafetyFactor.Name = "txtTorqueWithSafetyFactor";
            txtTorqueWithSafetyFactor.Size = new System.Drawing.Size(152, 21);
            txtTorqueWithSafetyFactor.TabIndex = 141;
            txtTorqueWithSafetyFactor.TextChanged += new System.EventHandler(txtTorqueWithSafetyFactor_TextChanged);
            // 
            // textBox5
            // 
            textBox5.Location = new System.Drawing.Point(572, 417);
            textBox5.Name = "textBox5";
            textBox5.Size = new System.Drawing.Size(125, 20);
            textBox5.TabIndex = 153;
            textBox5.TextChanged += new System.EventHandler(txtPneumaticEndTorque_TextChanged);
            // 
            // lblTorqueWithSafetyFactorUnit
            // 
            lblTorqueWithSafetyFactorUnit.AutoSize = true;
            lblTorqueWithSafetyFactorUnit.Font = new System.Drawing.Font("Verdana", 8.25F);
            lblTorqueWithSafetyFactorUnit.ForeColor = System.Drawing.Color.Black;
            lblTorqueWithSafetyFactorUnit.Location = new System.Drawing.Point(697, 87);
            lblTorqueWithSafetyFactorUnit.Name = "lblTorqueWithSafetyFactorUnit";
            lblTorqueWithSafetyFactorUnit.Size = new System.Drawing.Size(38, 13);
            lblTorqueWithSafetyFactorUnit.TabIndex = 142;
            lblTorqueWithSafetyFactorUnit.Text = "lbs-in";
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.ForeColor = System.Drawing.Color.Black;
            label8.Location = new System.Drawing.Point(407, 421);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(116, 13);
            label8.TabIndex = 152;
            label8.Text = "Pneumatic End Torque";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.ForeColor = System.Drawing.Color.Black;
            label1.Location = new System.Drawing.Point(407, 337);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(113, 13);
            label1.TabIndex = 38;
            label1.Text = "Avail. Actuator Torque";
            // 
            // textBox4
            // 
            textBox4.Location = new System.Drawing.Point(572, 389);
            textBox4.Name = "textBox4";
            textBox4.Size = new System.Drawing.Size(125, 20);
            textBox4.TabIndex = 150;
            textBox4.TextChanged += new System.EventHandler(txtPneumaticStartTorque_TextChanged);
            // 
            // textBox1
            // 
            textBox1.Location = new System.Drawing.Point(572, 333);
            textBox1.Name = "textBox1";
            textBox1.Size = new System.Drawing.Size(125, 20);
            textBox1.TabIndex = 40;
            textBox1.TextChanged += new System.EventHandler(txtAvailableActTorque_TextChanged);
            textBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtAvailableActTorque_KeyPress);
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.ForeColor = System.Drawing.Color.Black;
            label2.Location = new System.Drawing.Point(703, 337);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(31, 13);
            label2.TabIndex = 135;
            label2.Text = "lbs-in";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.ForeColor = System.Drawing.Color.Black;
            label7.Location = new System.Drawing.Point(703, 393);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(31, 13);
            label7.TabIndex = 151;
            label7.Text = "lbs-in";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.ForeColor = System.Drawing.Color.Black;
            label3.Location = new System.Drawing.Point(703, 337);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(31, 13);
            label3.TabIndex = 145;
            label3.Text = "lbs-in";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.ForeColor = System.Drawing.Color.Black;
            label6.Location = new System.Drawing.Point(407, 393);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(119, 13);
            label6.TabIndex = 149;
            label6.Text = "Pneumatic Start Torque";
            // 
            // textBox2
            // 
            textBox2.Location = new System.Drawing.Point(572, 333);
            textBox2.Name = "textBox2";
            textBox2.Size = new System.Drawing.Size(125, 20);
            textBox2.TabIndex = 144;
            textBox2.TextChanged += new System.EventHandler(txtSpringStartTorque_TextChanged);
            // 
            // textBox3
            // 
            textBox3.Location = new System.Drawing.Point(572, 361);
            textBox3.Name = "textBox3";
            textBox3.Size = new System.Drawing.Size(125, 20);
            textBox3.TabIndex = 147;
            textBox3.TextChanged += new System.EventHandler(txtSpringEndTorque_TextChanged);
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.ForeColor = System.Drawing.Color.Black;
            label4.Location = new System.Drawing.Point(407, 365);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(96, 13);
            label4.TabIndex = 146;
            label4.Text = "Spring End Torque";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.ForeColor = System.Drawing.Color.Black;
            label5.Location = new System.Drawing.Point(703, 365);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(31, 13);
            label5.TabIndex = 148;
            label5.Text = "lbs-in";
            // 
            // collapsiblePanel1
            // 
            collapsiblePanel1.BackColor = Color.Transparent;
            collapsiblePanel1.BackgroundImageLayout = ImageLayout.Stretch;
            collapsiblePanel1.BorderStyle = BorderStyle.FixedSingle;
            collapsiblePanel1.Controls.Add(this.grpImpNote);
            collapsiblePanel1.Controls.Add(this.pnlRPActuator);
            collapsiblePanel1.Controls.Add(this.lbl_UOMminreqPress);
            collapsiblePanel1.Controls.Add(this.lbl_UOMmaxallowPress);
            collapsiblePanel1.Controls.Add(this.txt_MaxAllowPressure);
            collapsiblePanel1.Controls.Add(this.txt_MinReqPressure);
            collapsiblePanel1.Controls.Add(this.lbl_MinReqPress);
            collapsiblePanel1.Controls.Add(this.lbl_MaxAllowPress);
            collapsiblePanel1.Controls.Add(this.txt_CustomFailPosition);
            collapsiblePanel1.Controls.Add(this.cboActYokeType);
            collapsiblePanel1.Controls.Add(this.txt_CustomActOrientation);
            collapsiblePanel1.Controls.Add(this.txt_CustomManOverRide);
            collapsiblePanel1.Controls.Add(this.textBox7);
            collapsiblePanel1.Controls.Add(this.cboActNoOfCylinders);
            collapsiblePanel1.Controls.Add(this.lblNoOfCylinders);
            collapsiblePanel1.Controls.Add(this.textBox6);
            collapsiblePanel1.Controls.Add(this.lblYokeType);
            collapsiblePanel1.Controls.Add(this.lblMsgforsize);
            collapsiblePanel1.Controls.Add(this.lblAvlTorqueForElec);
            collapsiblePanel1.Controls.Add(this.cboActBAvlTorqueElec);
            collapsiblePanel1.Controls.Add(this.lblHiddenFieldForShutOffUOM);
            collapsiblePanel1.Controls.Add(this.lblSupplyVoltage);
            collapsiblePanel1.Controls.Add(this.cboMinAirSupplyUom);
            collapsiblePanel1.Controls.Add(this.cboActOrientation);
            collapsiblePanel1.Controls.Add(this.lblActOrientation);
            collapsiblePanel1.Controls.Add(this.lblMaxAirSupply);
            collapsiblePanel1.Controls.Add(this.txtCustumSupplyVoltage);
            collapsiblePanel1.Controls.Add(this.txtCustumSpringNo);
            collapsiblePanel1.Controls.Add(this.cboSupplyVoltage);
            collapsiblePanel1.Controls.Add(this.txtCustumActModel);
            collapsiblePanel1.Controls.Add(this.txtCustumActType);
            collapsiblePanel1.Controls.Add(this.txtMaxAirSupply);
            collapsiblePanel1.Controls.Add(this.txtCustumActSize);
            collapsiblePanel1.Controls.Add(this.lblMaxAirSupplyUOM);
            collapsiblePanel1.Controls.Add(this.lblScotchYokeRequiredTorqueWithSFUnit);
            collapsiblePanel1.Controls.Add(this.lblAvaiAirSupply);
            collapsiblePanel1.Controls.Add(this.txtAvailableAirSupply);
            collapsiblePanel1.Controls.Add(this.cboNoOfSpring);
            collapsiblePanel1.Controls.Add(this.lblUom);
            collapsiblePanel1.Controls.Add(this.cboActuatorSize);
            collapsiblePanel1.Controls.Add(this.cboActuatorType);
            collapsiblePanel1.Controls.Add(this.cboFailPosition);
            collapsiblePanel1.Controls.Add(this.cboActuatorModel);
            collapsiblePanel1.Controls.Add(this.cboManualOverride);
            collapsiblePanel1.Controls.Add(this.lblActuatorType);
            collapsiblePanel1.Controls.Add(this.lblActuatorModel);
            collapsiblePanel1.Controls.Add(this.lblNoOfSpring);
            collapsiblePanel1.Controls.Add(this.lblActSize);
            collapsiblePanel1.Controls.Add(this.lblFailPosition);
            collapsiblePanel1.Controls.Add(this.lblManualOverride);
            collapsiblePanel1.Controls.Add(this.pnlScotchYoke);
            collapsiblePanel1.Controls.Add(this.pnlPnuematic);
            collapsiblePanel1.Font = new System.Drawing.Font("Verdana", 8.25F);
            collapsiblePanel1.ForeColor = System.Drawing.Color.White;
            collapsiblePanel1.HeaderFont = new Font("Arial", 9, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            collapsiblePanel1.HeaderImage = null;
            collapsiblePanel1.HeaderLeftColor = Color.FromArgb(215, 24, 42);
            collapsiblePanel1.HeaderRightColor = Color.FromArgb(215, 24, 42);
            collapsiblePanel1.HeaderText = " Actuator Selection";
            collapsiblePanel1.HeaderTextColor = Color.White;
            collapsiblePanel1.IsCollapsible = false;
            collapsiblePanel1.Location = new System.Drawing.Point(3, 330);
            collapsiblePanel1.Name = "collapsiblePanel1";
            collapsiblePanel1.Size = new System.Drawing.Size(784, 303);
            collapsiblePanel1.TabIndex = 92;
            // 
            // grpImpNote
            // 
            this.grpImpNote.Controls.Add(this.LabUnSeatingPr);
            this.grpImpNote.Controls.Add(this.LabSeatingPr);
            this.grpImpNote.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.grpImpNote.Location = new System.Drawing.Point(342, 247);
            this.grpImpNote.Name = "grpImpNote";
            this.grpImpNote.Size = new System.Drawing.Size(431, 55);
            this.grpImpNote.TabIndex = 286;
            this.grpImpNote.TabStop = false;
            this.grpImpNote.Text = "Important Note";
            this.grpImpNote.Visible = false;
            // 
            // LabUnSeatingPr
            // 
            this.LabUnSeatingPr.AutoSize = true;
            this.LabUnSeatingPr.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.LabUnSeatingPr.ForeColor = System.Drawing.Color.Black;
            this.LabUnSeatingPr.Location = new System.Drawing.Point(253, 17);
            this.LabUnSeatingPr.Name = "LabUnSeatingPr";
            this.LabUnSeatingPr.Size = new System.Drawing.Size(65, 13);
            this.LabUnSeatingPr.TabIndex = 1;
            this.LabUnSeatingPr.Text = "UnSeating";
            this.LabUnSeatingPr.Visible = false;
            // 
            // LabSeatingPr
            // 
            this.LabSeatingPr.AutoSize = true;
            this.LabSeatingPr.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.LabSeatingPr.ForeColor = System.Drawing.Color.Black;
            this.LabSeatingPr.Location = new System.Drawing.Point(6, 16);
            this.LabSeatingPr.Name = "LabSeatingPr";
            this.LabSeatingPr.Size = new System.Drawing.Size(50, 13);
            this.LabSeatingPr.TabIndex = 0;
            this.LabSeatingPr.Text = "Seating";
            this.LabSeatingPr.Visible = false;
            // 
            // pnlRPActuator
            // 
            this.pnlRPActuator.Controls.Add(this.cboRPDisplay);
            this.pnlRPActuator.Controls.Add(this.lblRPBTOAvlTqr);
            this.pnlRPActuator.Controls.Add(this.lblRPETOAvlTrq);
            this.pnlRPActuator.Controls.Add(this.lblRPBTCAvlTrq);
            this.pnlRPActuator.Controls.Add(this.lblRPRTOAvlTrq);
            this.pnlRPActuator.Controls.Add(this.lblRPETCAvlTrq);
            this.pnlRPActuator.Controls.Add(this.lblRPRTCAvlTrq);
            this.pnlRPActuator.Controls.Add(this.lblRPValveTorque);
            this.pnlRPActuator.Controls.Add(this.lblRPBTO);
            this.pnlRPActuator.Controls.Add(this.lblRPETO);
            this.pnlRPActuator.Controls.Add(this.txtRPRTCReqTorqueWithSF);
            this.pnlRPActuator.Controls.Add(this.lblRPBTC);
            this.pnlRPActuator.Controls.Add(this.lblRPRTO);
            this.pnlRPActuator.Controls.Add(this.lblRPETC);
            this.pnlRPActuator.Controls.Add(this.txtRPETCReqTorqueWithSF);
            this.pnlRPActuator.Controls.Add(this.lblRPRTC);
            this.pnlRPActuator.Controls.Add(this.lblRPSafetyFactor);
            this.pnlRPActuator.Controls.Add(this.lblRPAvailableActTorque);
            this.pnlRPActuator.Controls.Add(this.txtRPBTCReqTorqueWithSF);
            this.pnlRPActuator.Controls.Add(this.lblRPAvailActTorqueUnit);
            this.pnlRPActuator.Controls.Add(this.txtRPRTCAvailActTorque);
            this.pnlRPActuator.Controls.Add(this.lblRPRequiredTorqueUnit);
            this.pnlRPActuator.Controls.Add(this.txtRPETCAvailActTorque);
            this.pnlRPActuator.Controls.Add(this.txtRPBTCAvailActTorque);
            this.pnlRPActuator.Controls.Add(this.txtRPRTOReqTorqueWithSF);
            this.pnlRPActuator.Controls.Add(this.txtRPRTOAvailActTorque);
            this.pnlRPActuator.Controls.Add(this.txtRPETOAvailActTorque);
            this.pnlRPActuator.Controls.Add(this.txtRPBTOSafetyFactor);
            this.pnlRPActuator.Controls.Add(this.txtRPBTOAvailActTorque);
            this.pnlRPActuator.Controls.Add(this.txtRPETOReqTorqueWithSF);
            this.pnlRPActuator.Controls.Add(this.txtRPETOSafetyFactor);
            this.pnlRPActuator.Controls.Add(this.txtRPRTCSafetyFactor);
            this.pnlRPActuator.Controls.Add(this.txtRPRTOSafetyFactor);
            this.pnlRPActuator.Controls.Add(this.txtRPETCSafetyFactor);
            this.pnlRPActuator.Controls.Add(this.txtRPBTCSafetyFactor);
            this.pnlRPActuator.Controls.Add(this.txtRPBTOReqTorqueWithSF);
            this.pnlRPActuator.Location = new System.Drawing.Point(388, 21);
            this.pnlRPActuator.Name = "pnlRPActuator";
            this.pnlRPActuator.Size = new System.Drawing.Size(401, 222);
            this.pnlRPActuator.TabIndex = 261;
            // 
            // cboRPDisplay
            // 
            this.cboRPDisplay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRPDisplay.FormattingEnabled = true;
            this.cboRPDisplay.Items.AddRange(new object[] {
            "3 Values",
            "6 Values"});
            this.cboRPDisplay.Location = new System.Drawing.Point(296, 6);
            this.cboRPDisplay.Name = "cboRPDisplay";
            this.cboRPDisplay.Size = new System.Drawing.Size(89, 21);
            this.cboRPDisplay.TabIndex = 305;
            this.cboRPDisplay.SelectedIndexChanged += new System.EventHandler(this.cboRPDisplay_SelectedIndexChanged);
            this.cboRPDisplay.SelectionChangeCommitted += new System.EventHandler(this.cboRPDisplay_SelectionChangeCommitted);
            // 
            // lblRPBTOAvlTqr
            // 
            this.lblRPBTOAvlTqr.AutoSize = true;
            this.lblRPBTOAvlTqr.ForeColor = System.Drawing.Color.Black;
            this.lblRPBTOAvlTqr.Location = new System.Drawing.Point(117, 73);
            this.lblRPBTOAvlTqr.Name = "lblRPBTOAvlTqr";
            this.lblRPBTOAvlTqr.Size = new System.Drawing.Size(31, 13);
            this.lblRPBTOAvlTqr.TabIndex = 260;
            this.lblRPBTOAvlTqr.Text = "BTO";
            // 
            // lblRPETOAvlTrq
            // 
            this.lblRPETOAvlTrq.AutoSize = true;
            this.lblRPETOAvlTrq.ForeColor = System.Drawing.Color.Black;
            this.lblRPETOAvlTrq.Location = new System.Drawing.Point(117, 124);
            this.lblRPETOAvlTrq.Name = "lblRPETOAvlTrq";
            this.lblRPETOAvlTrq.Size = new System.Drawing.Size(30, 13);
            this.lblRPETOAvlTrq.TabIndex = 261;
            this.lblRPETOAvlTrq.Text = "ETO";
            // 
            // lblRPBTCAvlTrq
            // 
            this.lblRPBTCAvlTrq.AutoSize = true;
            this.lblRPBTCAvlTrq.ForeColor = System.Drawing.Color.Black;
            this.lblRPBTCAvlTrq.Location = new System.Drawing.Point(117, 148);
            this.lblRPBTCAvlTrq.Name = "lblRPBTCAvlTrq";
            this.lblRPBTCAvlTrq.Size = new System.Drawing.Size(31, 13);
            this.lblRPBTCAvlTrq.TabIndex = 263;
            this.lblRPBTCAvlTrq.Text = "BTC";
            // 
            // lblRPRTOAvlTrq
            // 
            this.lblRPRTOAvlTrq.AutoSize = true;
            this.lblRPRTOAvlTrq.ForeColor = System.Drawing.Color.Black;
            this.lblRPRTOAvlTrq.Location = new System.Drawing.Point(117, 99);
            this.lblRPRTOAvlTrq.Name = "lblRPRTOAvlTrq";
            this.lblRPRTOAvlTrq.Size = new System.Drawing.Size(31, 13);
            this.lblRPRTOAvlTrq.TabIndex = 262;
            this.lblRPRTOAvlTrq.Text = "RTO";
            // 
            // lblRPETCAvlTrq
            // 
            this.lblRPETCAvlTrq.AutoSize = true;
            this.lblRPETCAvlTrq.ForeColor = System.Drawing.Color.Black;
            this.lblRPETCAvlTrq.Location = new System.Drawing.Point(117, 198);
            this.lblRPETCAvlTrq.Name = "lblRPETCAvlTrq";
            this.lblRPETCAvlTrq.Size = new System.Drawing.Size(30, 13);
            this.lblRPETCAvlTrq.TabIndex = 264;
            this.lblRPETCAvlTrq.Text = "ETC";
            // 
            // lblRPRTCAvlTrq
            // 
            this.lblRPRTCAvlTrq.AutoSize = true;
            this.lblRPRTCAvlTrq.ForeColor = System.Drawing.Color.Black;
            this.lblRPRTCAvlTrq.Location = new System.Drawing.Point(117, 173);
            this.lblRPRTCAvlTrq.Name = "lblRPRTCAvlTrq";
            this.lblRPRTCAvlTrq.Size = new System.Drawing.Size(31, 13);
            this.lblRPRTCAvlTrq.TabIndex = 265;
            this.lblRPRTCAvlTrq.Text = "RTC";
            // 
            // lblRPValveTorque
            // 
            this.lblRPValveTorque.AutoSize = true;
            this.lblRPValveTorque.ForeColor = System.Drawing.Color.Black;
            this.lblRPValveTorque.Location = new System.Drawing.Point(39, 33);
            this.lblRPValveTorque.Name = "lblRPValveTorque";
            this.lblRPValveTorque.Size = new System.Drawing.Size(81, 13);
            this.lblRPValveTorque.TabIndex = 258;
            this.lblRPValveTorque.Text = "Valve Torque";
            // 
            // lblRPBTO
            // 
            this.lblRPBTO.AutoSize = true;
            this.lblRPBTO.ForeColor = System.Drawing.Color.Black;
            this.lblRPBTO.Location = new System.Drawing.Point(5, 73);
            this.lblRPBTO.Name = "lblRPBTO";
            this.lblRPBTO.Size = new System.Drawing.Size(31, 13);
            this.lblRPBTO.TabIndex = 221;
            this.lblRPBTO.Text = "BTO";
            // 
            // lblRPETO
            // 
            this.lblRPETO.AutoSize = true;
            this.lblRPETO.ForeColor = System.Drawing.Color.Black;
            this.lblRPETO.Location = new System.Drawing.Point(6, 122);
            this.lblRPETO.Name = "lblRPETO";
            this.lblRPETO.Size = new System.Drawing.Size(30, 13);
            this.lblRPETO.TabIndex = 222;
            this.lblRPETO.Text = "ETO";
            // 
            // txtRPRTCReqTorqueWithSF
            // 
            this.txtRPRTCReqTorqueWithSF.Enabled = false;
            this.txtRPRTCReqTorqueWithSF.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtRPRTCReqTorqueWithSF.Location = new System.Drawing.Point(42, 168);
            this.txtRPRTCReqTorqueWithSF.Name = "txtRPRTCReqTorqueWithSF";
            this.txtRPRTCReqTorqueWithSF.Size = new System.Drawing.Size(75, 21);
            this.txtRPRTCReqTorqueWithSF.TabIndex = 257;
            this.txtRPRTCReqTorqueWithSF.TextChanged += new System.EventHandler(this.txtRPRTCReqTorqueWithSF_TextChanged);
            // 
            // lblRPBTC
            // 
            this.lblRPBTC.AutoSize = true;
            this.lblRPBTC.ForeColor = System.Drawing.Color.Black;
            this.lblRPBTC.Location = new System.Drawing.Point(5, 148);
            this.lblRPBTC.Name = "lblRPBTC";
            this.lblRPBTC.Size = new System.Drawing.Size(31, 13);
            this.lblRPBTC.TabIndex = 224;
            this.lblRPBTC.Text = "BTC";
            // 
            // lblRPRTO
            // 
            this.lblRPRTO.AutoSize = true;
            this.lblRPRTO.ForeColor = System.Drawing.Color.Black;
            this.lblRPRTO.Location = new System.Drawing.Point(5, 97);
            this.lblRPRTO.Name = "lblRPRTO";
            this.lblRPRTO.Size = new System.Drawing.Size(31, 13);
            this.lblRPRTO.TabIndex = 223;
            this.lblRPRTO.Text = "RTO";
            // 
            // lblRPETC
            // 
            this.lblRPETC.AutoSize = true;
            this.lblRPETC.ForeColor = System.Drawing.Color.Black;
            this.lblRPETC.Location = new System.Drawing.Point(6, 197);
            this.lblRPETC.Name = "lblRPETC";
            this.lblRPETC.Size = new System.Drawing.Size(30, 13);
            this.lblRPETC.TabIndex = 225;
            this.lblRPETC.Text = "ETC";
            // 
            // txtRPETCReqTorqueWithSF
            // 
            this.txtRPETCReqTorqueWithSF.Enabled = false;
            this.txtRPETCReqTorqueWithSF.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtRPETCReqTorqueWithSF.Location = new System.Drawing.Point(42, 193);
            this.txtRPETCReqTorqueWithSF.Name = "txtRPETCReqTorqueWithSF";
            this.txtRPETCReqTorqueWithSF.Size = new System.Drawing.Size(75, 21);
            this.txtRPETCReqTorqueWithSF.TabIndex = 256;
            this.txtRPETCReqTorqueWithSF.TextChanged += new System.EventHandler(this.txtRPETCReqTorqueWithSF_TextChanged);
            // 
            // lblRPRTC
            // 
            this.lblRPRTC.AutoSize = true;
            this.lblRPRTC.ForeColor = System.Drawing.Color.Black;
            this.lblRPRTC.Location = new System.Drawing.Point(5, 172);
            this.lblRPRTC.Name = "lblRPRTC";
            this.lblRPRTC.Size = new System.Drawing.Size(31, 13);
            this.lblRPRTC.TabIndex = 226;
            this.lblRPRTC.Text = "RTC";
            // 
            // lblRPSafetyFactor
            // 
            this.lblRPSafetyFactor.AutoSize = true;
            this.lblRPSafetyFactor.ForeColor = System.Drawing.Color.Black;
            this.lblRPSafetyFactor.Location = new System.Drawing.Point(315, 32);
            this.lblRPSafetyFactor.Name = "lblRPSafetyFactor";
            this.lblRPSafetyFactor.Size = new System.Drawing.Size(77, 13);
            this.lblRPSafetyFactor.TabIndex = 227;
            this.lblRPSafetyFactor.Text = "Available SF";
            // 
            // lblRPAvailableActTorque
            // 
            this.lblRPAvailableActTorque.AutoSize = true;
            this.lblRPAvailableActTorque.ForeColor = System.Drawing.Color.Black;
            this.lblRPAvailableActTorque.Location = new System.Drawing.Point(207, 32);
            this.lblRPAvailableActTorque.Name = "lblRPAvailableActTorque";
            this.lblRPAvailableActTorque.Size = new System.Drawing.Size(98, 13);
            this.lblRPAvailableActTorque.TabIndex = 229;
            this.lblRPAvailableActTorque.Text = "Actuator Torque";
            // 
            // txtRPBTCReqTorqueWithSF
            // 
            this.txtRPBTCReqTorqueWithSF.Enabled = false;
            this.txtRPBTCReqTorqueWithSF.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtRPBTCReqTorqueWithSF.Location = new System.Drawing.Point(42, 143);
            this.txtRPBTCReqTorqueWithSF.Name = "txtRPBTCReqTorqueWithSF";
            this.txtRPBTCReqTorqueWithSF.Size = new System.Drawing.Size(75, 21);
            this.txtRPBTCReqTorqueWithSF.TabIndex = 255;
            this.txtRPBTCReqTorqueWithSF.TextChanged += new System.EventHandler(this.txtRPBTCReqTorqueWithSF_TextChanged);
            // 
            // lblRPAvailActTorqueUnit
            // 
            this.lblRPAvailActTorqueUnit.AutoSize = true;
            this.lblRPAvailActTorqueUnit.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblRPAvailActTorqueUnit.ForeColor = System.Drawing.Color.Black;
            this.lblRPAvailActTorqueUnit.Location = new System.Drawing.Point(235, 49);
            this.lblRPAvailActTorqueUnit.Name = "lblRPAvailActTorqueUnit";
            this.lblRPAvailActTorqueUnit.Size = new System.Drawing.Size(38, 13);
            this.lblRPAvailActTorqueUnit.TabIndex = 249;
            this.lblRPAvailActTorqueUnit.Text = "lbs-in";
            // 
            // txtRPRTCAvailActTorque
            // 
            this.txtRPRTCAvailActTorque.Enabled = false;
            this.txtRPRTCAvailActTorque.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtRPRTCAvailActTorque.Location = new System.Drawing.Point(222, 168);
            this.txtRPRTCAvailActTorque.Name = "txtRPRTCAvailActTorque";
            this.txtRPRTCAvailActTorque.Size = new System.Drawing.Size(75, 21);
            this.txtRPRTCAvailActTorque.TabIndex = 247;
            this.txtRPRTCAvailActTorque.TextChanged += new System.EventHandler(this.txtRPRTCAvailActTorque_TextChanged);
            // 
            // lblRPRequiredTorqueUnit
            // 
            this.lblRPRequiredTorqueUnit.AutoSize = true;
            this.lblRPRequiredTorqueUnit.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblRPRequiredTorqueUnit.ForeColor = System.Drawing.Color.Black;
            this.lblRPRequiredTorqueUnit.Location = new System.Drawing.Point(54, 49);
            this.lblRPRequiredTorqueUnit.Name = "lblRPRequiredTorqueUnit";
            this.lblRPRequiredTorqueUnit.Size = new System.Drawing.Size(38, 13);
            this.lblRPRequiredTorqueUnit.TabIndex = 248;
            this.lblRPRequiredTorqueUnit.Text = "lbs-in";
            // 
            // txtRPETCAvailActTorque
            // 
            this.txtRPETCAvailActTorque.Enabled = false;
            this.txtRPETCAvailActTorque.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtRPETCAvailActTorque.Location = new System.Drawing.Point(222, 193);
            this.txtRPETCAvailActTorque.Name = "txtRPETCAvailActTorque";
            this.txtRPETCAvailActTorque.Size = new System.Drawing.Size(75, 21);
            this.txtRPETCAvailActTorque.TabIndex = 246;
            this.txtRPETCAvailActTorque.TextChanged += new System.EventHandler(this.txtRPETCAvailActTorque_TextChanged);
            // 
            // txtRPBTCAvailActTorque
            // 
            this.txtRPBTCAvailActTorque.Enabled = false;
            this.txtRPBTCAvailActTorque.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtRPBTCAvailActTorque.Location = new System.Drawing.Point(222, 143);
            this.txtRPBTCAvailActTorque.Name = "txtRPBTCAvailActTorque";
            this.txtRPBTCAvailActTorque.Size = new System.Drawing.Size(75, 21);
            this.txtRPBTCAvailActTorque.TabIndex = 245;
            this.txtRPBTCAvailActTorque.TextChanged += new System.EventHandler(this.txtRPBTCAvailActTorque_TextChanged);
            // 
            // txtRPRTOReqTorqueWithSF
            // 
            this.txtRPRTOReqTorqueWithSF.Enabled = false;
            this.txtRPRTOReqTorqueWithSF.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtRPRTOReqTorqueWithSF.Location = new System.Drawing.Point(41, 93);
            this.txtRPRTOReqTorqueWithSF.Name = "txtRPRTOReqTorqueWithSF";
            this.txtRPRTOReqTorqueWithSF.Size = new System.Drawing.Size(75, 21);
            this.txtRPRTOReqTorqueWithSF.TabIndex = 254;
            this.txtRPRTOReqTorqueWithSF.TextChanged += new System.EventHandler(this.txtRPRTOReqTorqueWithSF_TextChanged);
            // 
            // txtRPRTOAvailActTorque
            // 
            this.txtRPRTOAvailActTorque.Enabled = false;
            this.txtRPRTOAvailActTorque.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtRPRTOAvailActTorque.Location = new System.Drawing.Point(222, 93);
            this.txtRPRTOAvailActTorque.Name = "txtRPRTOAvailActTorque";
            this.txtRPRTOAvailActTorque.Size = new System.Drawing.Size(75, 21);
            this.txtRPRTOAvailActTorque.TabIndex = 244;
            this.txtRPRTOAvailActTorque.TextChanged += new System.EventHandler(this.txtRPRTOAvailActTorque_TextChanged);
            // 
            // txtRPETOAvailActTorque
            // 
            this.txtRPETOAvailActTorque.Enabled = false;
            this.txtRPETOAvailActTorque.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtRPETOAvailActTorque.Location = new System.Drawing.Point(222, 118);
            this.txtRPETOAvailActTorque.Name = "txtRPETOAvailActTorque";
            this.txtRPETOAvailActTorque.Size = new System.Drawing.Size(75, 21);
            this.txtRPETOAvailActTorque.TabIndex = 243;
            this.txtRPETOAvailActTorque.TextChanged += new System.EventHandler(this.txtRPETOAvailActTorque_TextChanged);
            // 
            // txtRPBTOSafetyFactor
            // 
            this.txtRPBTOSafetyFactor.Enabled = false;
            this.txtRPBTOSafetyFactor.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtRPBTOSafetyFactor.Location = new System.Drawing.Point(315, 68);
            this.txtRPBTOSafetyFactor.Name = "txtRPBTOSafetyFactor";
            this.txtRPBTOSafetyFactor.Size = new System.Drawing.Size(70, 21);
            this.txtRPBTOSafetyFactor.TabIndex = 236;
            this.txtRPBTOSafetyFactor.TextChanged += new System.EventHandler(this.txtRPBTOSafetyFactor_TextChanged);
            // 
            // txtRPBTOAvailActTorque
            // 
            this.txtRPBTOAvailActTorque.Enabled = false;
            this.txtRPBTOAvailActTorque.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtRPBTOAvailActTorque.Location = new System.Drawing.Point(222, 68);
            this.txtRPBTOAvailActTorque.Name = "txtRPBTOAvailActTorque";
            this.txtRPBTOAvailActTorque.Size = new System.Drawing.Size(75, 21);
            this.txtRPBTOAvailActTorque.TabIndex = 242;
            this.txtRPBTOAvailActTorque.TextChanged += new System.EventHandler(this.txtRPBTOAvailActTorque_TextChanged);
            // 
            // txtRPETOReqTorqueWithSF
            // 
            this.txtRPETOReqTorqueWithSF.Enabled = false;
            this.txtRPETOReqTorqueWithSF.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtRPETOReqTorqueWithSF.Location = new System.Drawing.Point(42, 118);
            this.txtRPETOReqTorqueWithSF.Name = "txtRPETOReqTorqueWithSF";
            this.txtRPETOReqTorqueWithSF.Size = new System.Drawing.Size(75, 21);
            this.txtRPETOReqTorqueWithSF.TabIndex = 253;
            this.txtRPETOReqTorqueWithSF.TextChanged += new System.EventHandler(this.txtRPETOReqTorqueWithSF_TextChanged);
            // 
            // txtRPETOSafetyFactor
            // 
            this.txtRPETOSafetyFactor.Enabled = false;
            this.txtRPETOSafetyFactor.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtRPETOSafetyFactor.Location = new System.Drawing.Point(315, 118);
            this.txtRPETOSafetyFactor.Name = "txtRPETOSafetyFactor";
            this.txtRPETOSafetyFactor.Size = new System.Drawing.Size(70, 21);
            this.txtRPETOSafetyFactor.TabIndex = 237;
            this.txtRPETOSafetyFactor.TextChanged += new System.EventHandler(this.txtRPETOSafetyFactor_TextChanged);
            // 
            // txtRPRTCSafetyFactor
            // 
            this.txtRPRTCSafetyFactor.Enabled = false;
            this.txtRPRTCSafetyFactor.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtRPRTCSafetyFactor.Location = new System.Drawing.Point(315, 168);
            this.txtRPRTCSafetyFactor.Name = "txtRPRTCSafetyFactor";
            this.txtRPRTCSafetyFactor.Size = new System.Drawing.Size(70, 21);
            this.txtRPRTCSafetyFactor.TabIndex = 241;
            this.txtRPRTCSafetyFactor.TextChanged += new System.EventHandler(this.txtRPRTCSafetyFactor_TextChanged);
            // 
            // txtRPRTOSafetyFactor
            // 
            this.txtRPRTOSafetyFactor.Enabled = false;
            this.txtRPRTOSafetyFactor.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtRPRTOSafetyFactor.Location = new System.Drawing.Point(315, 93);
            this.txtRPRTOSafetyFactor.Name = "txtRPRTOSafetyFactor";
            this.txtRPRTOSafetyFactor.Size = new System.Drawing.Size(70, 21);
            this.txtRPRTOSafetyFactor.TabIndex = 238;
            this.txtRPRTOSafetyFactor.TextChanged += new System.EventHandler(this.txtRPRTOSafetyFactor_TextChanged);
            // 
            // txtRPETCSafetyFactor
            // 
            this.txtRPETCSafetyFactor.Enabled = false;
            this.txtRPETCSafetyFactor.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtRPETCSafetyFactor.Location = new System.Drawing.Point(315, 193);
            this.txtRPETCSafetyFactor.Name = "txtRPETCSafetyFactor";
            this.txtRPETCSafetyFactor.Size = new System.Drawing.Size(70, 21);
            this.txtRPETCSafetyFactor.TabIndex = 240;
            this.txtRPETCSafetyFactor.TextChanged += new System.EventHandler(this.txtRPETCSafetyFactor_TextChanged);
            // 
            // txtRPBTCSafetyFactor
            // 
            this.txtRPBTCSafetyFactor.Enabled = false;
            this.txtRPBTCSafetyFactor.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtRPBTCSafetyFactor.Location = new System.Drawing.Point(315, 143);
            this.txtRPBTCSafetyFactor.Name = "txtRPBTCSafetyFactor";
            this.txtRPBTCSafetyFactor.Size = new System.Drawing.Size(70, 21);
            this.txtRPBTCSafetyFactor.TabIndex = 239;
            this.txtRPBTCSafetyFactor.TextChanged += new System.EventHandler(this.txtRPBTCSafetyFactor_TextChanged);
            // 
            // txtRPBTOReqTorqueWithSF
            // 
            this.txtRPBTOReqTorqueWithSF.Enabled = false;
            this.txtRPBTOReqTorqueWithSF.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtRPBTOReqTorqueWithSF.Location = new System.Drawing.Point(42, 68);
            this.txtRPBTOReqTorqueWithSF.Name = "txtRPBTOReqTorqueWithSF";
            this.txtRPBTOReqTorqueWithSF.Size = new System.Drawing.Size(75, 21);
            this.txtRPBTOReqTorqueWithSF.TabIndex = 252;
            this.txtRPBTOReqTorqueWithSF.TextChanged += new System.EventHandler(this.txtRPBTOReqTorqueWithSF_TextChanged);
            // 
            // lbl_UOMminreqPress
            // 
            this.lbl_UOMminreqPress.AutoSize = true;
            this.lbl_UOMminreqPress.ForeColor = System.Drawing.Color.Black;
            this.lbl_UOMminreqPress.Location = new System.Drawing.Point(325, 136);
            this.lbl_UOMminreqPress.Name = "lbl_UOMminreqPress";
            this.lbl_UOMminreqPress.Size = new System.Drawing.Size(30, 13);
            this.lbl_UOMminreqPress.TabIndex = 285;
            this.lbl_UOMminreqPress.Text = "psig";
            // 
            // lbl_UOMmaxallowPress
            // 
            this.lbl_UOMmaxallowPress.AutoSize = true;
            this.lbl_UOMmaxallowPress.ForeColor = System.Drawing.Color.Black;
            this.lbl_UOMmaxallowPress.Location = new System.Drawing.Point(325, 112);
            this.lbl_UOMmaxallowPress.Name = "lbl_UOMmaxallowPress";
            this.lbl_UOMmaxallowPress.Size = new System.Drawing.Size(30, 13);
            this.lbl_UOMmaxallowPress.TabIndex = 284;
            this.lbl_UOMmaxallowPress.Text = "psig";
            // 
            // txt_MaxAllowPressure
            // 
            this.txt_MaxAllowPressure.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txt_MaxAllowPressure.Location = new System.Drawing.Point(170, 108);
            this.txt_MaxAllowPressure.Name = "txt_MaxAllowPressure";
            this.txt_MaxAllowPressure.Size = new System.Drawing.Size(80, 21);
            this.txt_MaxAllowPressure.TabIndex = 283;
            this.txt_MaxAllowPressure.Visible = false;
            this.txt_MaxAllowPressure.TextChanged += new System.EventHandler(this.txt_MaxAllowPressure_TextChanged_1);
            // 
            // txt_MinReqPressure
            // 
            this.txt_MinReqPressure.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txt_MinReqPressure.Location = new System.Drawing.Point(170, 136);
            this.txt_MinReqPressure.Name = "txt_MinReqPressure";
            this.txt_MinReqPressure.Size = new System.Drawing.Size(80, 21);
            this.txt_MinReqPressure.TabIndex = 282;
            this.txt_MinReqPressure.Visible = false;
            this.txt_MinReqPressure.TextChanged += new System.EventHandler(this.txt_MinReqPressure_TextChanged_1);
            // 
            // lbl_MinReqPress
            // 
            this.lbl_MinReqPress.AutoSize = true;
            this.lbl_MinReqPress.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lbl_MinReqPress.ForeColor = System.Drawing.Color.Black;
            this.lbl_MinReqPress.Location = new System.Drawing.Point(12, 140);
            this.lbl_MinReqPress.Name = "lbl_MinReqPress";
            this.lbl_MinReqPress.Size = new System.Drawing.Size(114, 13);
            this.lbl_MinReqPress.TabIndex = 281;
            this.lbl_MinReqPress.Text = "Min. Req. Pressure";
            this.lbl_MinReqPress.Visible = false;
            // 
            // lbl_MaxAllowPress
            // 
            this.lbl_MaxAllowPress.AutoSize = true;
            this.lbl_MaxAllowPress.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lbl_MaxAllowPress.ForeColor = System.Drawing.Color.Black;
            this.lbl_MaxAllowPress.Location = new System.Drawing.Point(12, 114);
            this.lbl_MaxAllowPress.Name = "lbl_MaxAllowPress";
            this.lbl_MaxAllowPress.Size = new System.Drawing.Size(126, 13);
            this.lbl_MaxAllowPress.TabIndex = 280;
            this.lbl_MaxAllowPress.Text = "Max. Allow. Pressure";
            this.lbl_MaxAllowPress.Visible = false;
            // 
            // txt_CustomFailPosition
            // 
            this.txt_CustomFailPosition.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txt_CustomFailPosition.Location = new System.Drawing.Point(170, 163);
            this.txt_CustomFailPosition.Name = "txt_CustomFailPosition";
            this.txt_CustomFailPosition.Size = new System.Drawing.Size(129, 21);
            this.txt_CustomFailPosition.TabIndex = 279;
            // 
            // cboActYokeType
            // 
            this.cboActYokeType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboActYokeType.FormattingEnabled = true;
            this.cboActYokeType.Location = new System.Drawing.Point(170, 136);
            this.cboActYokeType.Name = "cboActYokeType";
            this.cboActYokeType.Size = new System.Drawing.Size(149, 21);
            this.cboActYokeType.TabIndex = 266;
            this.cboActYokeType.SelectedIndexChanged += new System.EventHandler(this.cboActYokeType_SelectedIndexChanged);
            this.cboActYokeType.SelectionChangeCommitted += new EventHandler(this.cboActYokeType_SelectionChangeCommitted);
            // 
            // txt_CustomActOrientation
            // 
            this.txt_CustomActOrientation.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txt_CustomActOrientation.Location = new System.Drawing.Point(169, 247);
            this.txt_CustomActOrientation.Name = "txt_CustomActOrientation";
            this.txt_CustomActOrientation.Size = new System.Drawing.Size(129, 21);
            this.txt_CustomActOrientation.TabIndex = 276;
            this.txt_CustomActOrientation.TextChanged += new System.EventHandler(this.txt_CustomActOrientation_TextChanged_1);
            // 
            // txt_CustomManOverRide
            // 
            this.txt_CustomManOverRide.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txt_CustomManOverRide.Location = new System.Drawing.Point(168, 274);
            this.txt_CustomManOverRide.Name = "txt_CustomManOverRide";
            this.txt_CustomManOverRide.Size = new System.Drawing.Size(129, 21);
            this.txt_CustomManOverRide.TabIndex = 163;
            this.txt_CustomManOverRide.TextChanged += new System.EventHandler(this.txt_CustomManOverRide_TextChanged_1);
            // 
            // textBox7
            // 
            this.textBox7.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.textBox7.Location = new System.Drawing.Point(170, 191);
            this.textBox7.Name = "textBox7";
            this.textBox7.Size = new System.Drawing.Size(129, 21);
            this.textBox7.TabIndex = 278;
            this.textBox7.Visible = false;
            // 
            // cboActNoOfCylinders
            // 
            this.cboActNoOfCylinders.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboActNoOfCylinders.FormattingEnabled = true;
            this.cboActNoOfCylinders.Location = new System.Drawing.Point(170, 108);
            this.cboActNoOfCylinders.Name = "cboActNoOfCylinders";
            this.cboActNoOfCylinders.Size = new System.Drawing.Size(149, 21);
            this.cboActNoOfCylinders.TabIndex = 265;
            this.cboActNoOfCylinders.SelectedIndexChanged += new System.EventHandler(this.cboActNoOfCylinders_SelectedIndexChanged);
            // 
            // lblNoOfCylinders
            // 
            this.lblNoOfCylinders.AutoSize = true;
            this.lblNoOfCylinders.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblNoOfCylinders.ForeColor = System.Drawing.Color.Black;
            this.lblNoOfCylinders.Location = new System.Drawing.Point(12, 112);
            this.lblNoOfCylinders.Name = "lblNoOfCylinders";
            this.lblNoOfCylinders.Size = new System.Drawing.Size(99, 13);
            this.lblNoOfCylinders.TabIndex = 264;
            this.lblNoOfCylinders.Text = "No. of Cylinders";
            // 
            // textBox6
            // 
            this.textBox6.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.textBox6.Location = new System.Drawing.Point(170, 218);
            this.textBox6.Name = "textBox6";
            this.textBox6.Size = new System.Drawing.Size(129, 21);
            this.textBox6.TabIndex = 277;
            this.textBox6.Visible = false;
            // 
            // lblYokeType
            // 
            this.lblYokeType.AutoSize = true;
            this.lblYokeType.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblYokeType.ForeColor = System.Drawing.Color.Black;
            this.lblYokeType.Location = new System.Drawing.Point(12, 138);
            this.lblYokeType.Name = "lblYokeType";
            this.lblYokeType.Size = new System.Drawing.Size(65, 13);
            this.lblYokeType.TabIndex = 263;
            this.lblYokeType.Text = "Yoke Type";
            // 
            // lblMsgforsize
            // 
            this.lblMsgforsize.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblMsgforsize.ForeColor = System.Drawing.Color.Red;
            this.lblMsgforsize.Location = new System.Drawing.Point(337, 252);
            this.lblMsgforsize.Name = "lblMsgforsize";
            this.lblMsgforsize.Size = new System.Drawing.Size(441, 45);
            this.lblMsgforsize.TabIndex = 180;
            this.lblMsgforsize.Text = "* The Required Valve Torque exceeds  Available  Actuator Torque. Please consult f" +
                "actory";
            this.lblMsgforsize.UseMnemonic = false;

            // 
            // lblAvlTorqueForElec
            // 
            this.lblAvlTorqueForElec.AutoSize = true;
            this.lblAvlTorqueForElec.ForeColor = System.Drawing.Color.Black;
            this.lblAvlTorqueForElec.Location = new System.Drawing.Point(12, 84);
            this.lblAvlTorqueForElec.Name = "lblAvlTorqueForElec";
            this.lblAvlTorqueForElec.Size = new System.Drawing.Size(134, 13);
            this.lblAvlTorqueForElec.TabIndex = 179;
            this.lblAvlTorqueForElec.Text = "Avail. Actuator Torque";
            // 
            // cboActBAvlTorqueElec
            // 
            this.cboActBAvlTorqueElec.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboActBAvlTorqueElec.FormattingEnabled = true;
            this.cboActBAvlTorqueElec.Location = new System.Drawing.Point(170, 80);
            this.cboActBAvlTorqueElec.Name = "cboActBAvlTorqueElec";
            this.cboActBAvlTorqueElec.Size = new System.Drawing.Size(149, 21);
            this.cboActBAvlTorqueElec.TabIndex = 178;
            this.cboActBAvlTorqueElec.SelectedIndexChanged += new System.EventHandler(this.cboActBAvlTorqueElec_SelectedIndexChanged);
            // 
            // lblHiddenFieldForShutOffUOM
            // 
            this.lblHiddenFieldForShutOffUOM.AutoSize = true;
            this.lblHiddenFieldForShutOffUOM.ForeColor = System.Drawing.Color.Black;
            this.lblHiddenFieldForShutOffUOM.Location = new System.Drawing.Point(717, 337);
            this.lblHiddenFieldForShutOffUOM.Name = "lblHiddenFieldForShutOffUOM";
            this.lblHiddenFieldForShutOffUOM.Size = new System.Drawing.Size(30, 13);
            this.lblHiddenFieldForShutOffUOM.TabIndex = 138;
            this.lblHiddenFieldForShutOffUOM.Text = "psig";
            this.lblHiddenFieldForShutOffUOM.Visible = false;
            // 
            // lblSupplyVoltage
            // 
            this.lblSupplyVoltage.AutoSize = true;
            this.lblSupplyVoltage.ForeColor = System.Drawing.Color.Black;
            this.lblSupplyVoltage.Location = new System.Drawing.Point(12, 56);
            this.lblSupplyVoltage.Name = "lblSupplyVoltage";
            this.lblSupplyVoltage.Size = new System.Drawing.Size(92, 13);
            this.lblSupplyVoltage.TabIndex = 172;
            this.lblSupplyVoltage.Text = "Supply Voltage";
            // 
            // cboMinAirSupplyUom
            // 
            this.cboMinAirSupplyUom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMinAirSupplyUom.FormattingEnabled = true;
            this.cboMinAirSupplyUom.Location = new System.Drawing.Point(254, 52);
            this.cboMinAirSupplyUom.Name = "cboMinAirSupplyUom";
            this.cboMinAirSupplyUom.Size = new System.Drawing.Size(89, 21);
            this.cboMinAirSupplyUom.TabIndex = 177;
            this.cboMinAirSupplyUom.SelectedIndexChanged += new System.EventHandler(this.cboMinAirSupplyUom_SelectedIndexChanged);
            this.cboMinAirSupplyUom.MouseHover += new System.EventHandler(this.cboMinAirSupplyUom_MouseHover);
            // 
            // cboActOrientation
            // 
            this.cboActOrientation.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboActOrientation.FormattingEnabled = true;
            this.cboActOrientation.Location = new System.Drawing.Point(170, 247);
            this.cboActOrientation.Name = "cboActOrientation";
            this.cboActOrientation.Size = new System.Drawing.Size(149, 21);
            this.cboActOrientation.TabIndex = 167;
            this.cboActOrientation.SelectedIndexChanged += new System.EventHandler(this.cboActOrientation_SelectedIndexChanged);
            // 
            // lblActOrientation
            // 
            this.lblActOrientation.AutoSize = true;
            this.lblActOrientation.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblActOrientation.ForeColor = System.Drawing.Color.Black;
            this.lblActOrientation.Location = new System.Drawing.Point(12, 251);
            this.lblActOrientation.Name = "lblActOrientation";
            this.lblActOrientation.Size = new System.Drawing.Size(96, 13);
            this.lblActOrientation.TabIndex = 166;
            this.lblActOrientation.Text = "Act. Orientation";
            // 
            // lblMaxAirSupply
            // 
            this.lblMaxAirSupply.AutoSize = true;
            this.lblMaxAirSupply.ForeColor = System.Drawing.Color.Black;
            this.lblMaxAirSupply.Location = new System.Drawing.Point(12, 84);
            this.lblMaxAirSupply.Name = "lblMaxAirSupply";
            this.lblMaxAirSupply.Size = new System.Drawing.Size(153, 13);
            this.lblMaxAirSupply.TabIndex = 165;
            this.lblMaxAirSupply.Text = "Max. Available Air Supply";
            // 
            // txtCustumSupplyVoltage
            // 
            this.txtCustumSupplyVoltage.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtCustumSupplyVoltage.Location = new System.Drawing.Point(170, 52);
            this.txtCustumSupplyVoltage.Name = "txtCustumSupplyVoltage";
            this.txtCustumSupplyVoltage.Size = new System.Drawing.Size(129, 21);
            this.txtCustumSupplyVoltage.TabIndex = 171;
            this.txtCustumSupplyVoltage.TextChanged += new System.EventHandler(this.txtCustumSupplyVoltage_TextChanged);
            // 
            // txtCustumSpringNo
            // 
            this.txtCustumSpringNo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.txtCustumSpringNo.Location = new System.Drawing.Point(170, 276);
            this.txtCustumSpringNo.Name = "txtCustumSpringNo";
            this.txtCustumSpringNo.Size = new System.Drawing.Size(129, 21);
            this.txtCustumSpringNo.TabIndex = 161;
            this.txtCustumSpringNo.TextChanged += new System.EventHandler(this.txtCustumSpringNo_TextChanged);
            // 
            // cboSupplyVoltage
            // 
            this.cboSupplyVoltage.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboSupplyVoltage.FormattingEnabled = true;
            this.cboSupplyVoltage.Location = new System.Drawing.Point(169, 52);
            this.cboSupplyVoltage.Name = "cboSupplyVoltage";
            this.cboSupplyVoltage.Size = new System.Drawing.Size(149, 21);
            this.cboSupplyVoltage.TabIndex = 170;
            this.cboSupplyVoltage.SelectedIndexChanged += new System.EventHandler(this.cboSupplyVoltage_SelectedIndexChanged);
            // 
            // txtCustumActModel
            // 
            this.txtCustumActModel.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtCustumActModel.Location = new System.Drawing.Point(170, 192);
            this.txtCustumActModel.Name = "txtCustumActModel";
            this.txtCustumActModel.Size = new System.Drawing.Size(129, 21);
            this.txtCustumActModel.TabIndex = 160;
            this.txtCustumActModel.TextChanged += new System.EventHandler(this.txtCustumActModel_TextChanged);
            // 
            // txtCustumActType
            // 
            this.txtCustumActType.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtCustumActType.Location = new System.Drawing.Point(170, 24);
            this.txtCustumActType.Name = "txtCustumActType";
            this.txtCustumActType.Size = new System.Drawing.Size(201, 21);
            this.txtCustumActType.TabIndex = 155;
            this.txtCustumActType.TextChanged += new System.EventHandler(this.txtCustumActType_TextChanged);
            // 
            // txtMaxAirSupply
            // 
            this.txtMaxAirSupply.BackColor = System.Drawing.SystemColors.Window;
            this.txtMaxAirSupply.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtMaxAirSupply.Location = new System.Drawing.Point(169, 80);
            this.txtMaxAirSupply.Name = "txtMaxAirSupply";
            this.txtMaxAirSupply.Size = new System.Drawing.Size(81, 21);
            this.txtMaxAirSupply.TabIndex = 110;
            this.txtMaxAirSupply.TextChanged += new System.EventHandler(this.txtMaxAirSupply_TextChanged);
            this.txtMaxAirSupply.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaxAirSupply_KeyPress);
            this.txtMaxAirSupply.Leave += new System.EventHandler(this.txtMaxAirSupply_Leave);
            // 
            // txtCustumActSize
            // 
            this.txtCustumActSize.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtCustumActSize.Location = new System.Drawing.Point(170, 219);
            this.txtCustumActSize.Name = "txtCustumActSize";
            this.txtCustumActSize.Size = new System.Drawing.Size(129, 21);
            this.txtCustumActSize.TabIndex = 159;
            this.txtCustumActSize.TextChanged += new System.EventHandler(this.txtCustumActSize_TextChanged);
            // 
            // lblMaxAirSupplyUOM
            // 
            this.lblMaxAirSupplyUOM.AutoSize = true;
            this.lblMaxAirSupplyUOM.ForeColor = System.Drawing.Color.Black;
            this.lblMaxAirSupplyUOM.Location = new System.Drawing.Point(256, 84);
            this.lblMaxAirSupplyUOM.Name = "lblMaxAirSupplyUOM";
            this.lblMaxAirSupplyUOM.Size = new System.Drawing.Size(30, 13);
            this.lblMaxAirSupplyUOM.TabIndex = 164;
            this.lblMaxAirSupplyUOM.Text = "psig";
            // 
            // lblScotchYokeRequiredTorqueWithSFUnit
            // 
            this.lblScotchYokeRequiredTorqueWithSFUnit.AutoSize = true;
            this.lblScotchYokeRequiredTorqueWithSFUnit.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblScotchYokeRequiredTorqueWithSFUnit.ForeColor = System.Drawing.Color.Black;
            this.lblScotchYokeRequiredTorqueWithSFUnit.Location = new System.Drawing.Point(335, 247);
            this.lblScotchYokeRequiredTorqueWithSFUnit.Name = "lblScotchYokeRequiredTorqueWithSFUnit";
            this.lblScotchYokeRequiredTorqueWithSFUnit.Size = new System.Drawing.Size(38, 13);
            this.lblScotchYokeRequiredTorqueWithSFUnit.TabIndex = 250;
            this.lblScotchYokeRequiredTorqueWithSFUnit.Text = "lbs-in";
            this.lblScotchYokeRequiredTorqueWithSFUnit.Visible = false;
            // 
            // lblAvaiAirSupply
            // 
            this.lblAvaiAirSupply.AutoSize = true;
            this.lblAvaiAirSupply.ForeColor = System.Drawing.Color.Black;
            this.lblAvaiAirSupply.Location = new System.Drawing.Point(12, 56);
            this.lblAvaiAirSupply.Name = "lblAvaiAirSupply";
            this.lblAvaiAirSupply.Size = new System.Drawing.Size(149, 13);
            this.lblAvaiAirSupply.TabIndex = 133;
            this.lblAvaiAirSupply.Text = "Min. Available Air Supply";
            // 
            // txtAvailableAirSupply
            // 
            this.txtAvailableAirSupply.Location = new System.Drawing.Point(169, 52);
            this.txtAvailableAirSupply.Name = "txtAvailableAirSupply";
            this.txtAvailableAirSupply.Size = new System.Drawing.Size(81, 21);
            this.txtAvailableAirSupply.TabIndex = 131;
            this.txtAvailableAirSupply.TextChanged += new System.EventHandler(this.txtAvailableAirSupply_TextChanged);
            this.txtAvailableAirSupply.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAvailableAirSupply_KeyPress_1);
            this.txtAvailableAirSupply.Leave += new System.EventHandler(this.txtAvailableAirSupply_Leave);
            // 
            // cboNoOfSpring
            // 
            this.cboNoOfSpring.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboNoOfSpring.FormattingEnabled = true;
            this.cboNoOfSpring.Location = new System.Drawing.Point(170, 276);
            this.cboNoOfSpring.Name = "cboNoOfSpring";
            this.cboNoOfSpring.Size = new System.Drawing.Size(149, 21);
            this.cboNoOfSpring.TabIndex = 34;
            this.cboNoOfSpring.SelectedIndexChanged += new System.EventHandler(this.cboNoOfSpring_SelectedIndexChanged);
            // 
            // lblUom
            // 
            this.lblUom.AutoSize = true;
            this.lblUom.ForeColor = System.Drawing.Color.Black;
            this.lblUom.Location = new System.Drawing.Point(454, 310);
            this.lblUom.Name = "lblUom";
            this.lblUom.Size = new System.Drawing.Size(30, 13);
            this.lblUom.TabIndex = 132;
            this.lblUom.Text = "psig";
            // 
            // cboActuatorSize
            // 
            this.cboActuatorSize.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboActuatorSize.FormattingEnabled = true;
            this.cboActuatorSize.Location = new System.Drawing.Point(170, 219);
            this.cboActuatorSize.Name = "cboActuatorSize";
            this.cboActuatorSize.Size = new System.Drawing.Size(149, 21);
            this.cboActuatorSize.TabIndex = 32;
            this.cboActuatorSize.SelectedIndexChanged += new System.EventHandler(this.cboActuatorSize_SelectedIndexChanged);
            // 
            // cboActuatorType
            // 
            this.cboActuatorType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboActuatorType.FormattingEnabled = true;
            this.cboActuatorType.Location = new System.Drawing.Point(169, 24);
            this.cboActuatorType.Name = "cboActuatorType";
            this.cboActuatorType.Size = new System.Drawing.Size(219, 21);
            this.cboActuatorType.TabIndex = 28;
            this.cboActuatorType.SelectedIndexChanged += new System.EventHandler(this.cboActuatorType_SelectedIndexChanged);
            this.cboActuatorType.SelectionChangeCommitted += new System.EventHandler(this.cboActuatorType_SelectionChangeCommitted);
            cboActuatorType.MouseHover += new EventHandler(this.cboActuatorType_MouseHover);
            // 
            // cboFailPosition
            // 
            this.cboFailPosition.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboFailPosition.FormattingEnabled = true;
            this.cboFailPosition.Location = new System.Drawing.Point(170, 163);
            this.cboFailPosition.Name = "cboFailPosition";
            this.cboFailPosition.Size = new System.Drawing.Size(149, 21);
            this.cboFailPosition.TabIndex = 30;
            this.cboFailPosition.SelectedIndexChanged += new System.EventHandler(this.cboFailPosition_SelectedIndexChanged);
            this.cboFailPosition.SelectionChangeCommitted += new EventHandler(this.cboFailPosition_SelectionChangeCommitted);
            // 
            // cboActuatorModel
            // 
            this.cboActuatorModel.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboActuatorModel.FormattingEnabled = true;
            this.cboActuatorModel.Location = new System.Drawing.Point(170, 191);
            this.cboActuatorModel.Name = "cboActuatorModel";
            this.cboActuatorModel.Size = new System.Drawing.Size(149, 21);
            this.cboActuatorModel.TabIndex = 120;
            this.cboActuatorModel.SelectedIndexChanged += new System.EventHandler(this.cboActuatorModel_SelectedIndexChanged);
            // 
            // cboManualOverride
            // 
            this.cboManualOverride.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboManualOverride.FormattingEnabled = true;
            this.cboManualOverride.Location = new System.Drawing.Point(170, 275);
            this.cboManualOverride.Name = "cboManualOverride";
            this.cboManualOverride.Size = new System.Drawing.Size(149, 21);
            this.cboManualOverride.TabIndex = 31;
            this.cboManualOverride.SelectedIndexChanged += new System.EventHandler(this.cboManualOverride_SelectedIndexChanged);
            // 
            // lblActuatorType
            // 
            this.lblActuatorType.AutoSize = true;
            this.lblActuatorType.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblActuatorType.ForeColor = System.Drawing.Color.Black;
            this.lblActuatorType.Location = new System.Drawing.Point(12, 28);
            this.lblActuatorType.Name = "lblActuatorType";
            this.lblActuatorType.Size = new System.Drawing.Size(86, 13);
            this.lblActuatorType.TabIndex = 19;
            this.lblActuatorType.Text = "Actuator Type";
            // 
            // lblActuatorModel
            // 
            this.lblActuatorModel.AutoSize = true;
            this.lblActuatorModel.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblActuatorModel.ForeColor = System.Drawing.Color.Black;
            this.lblActuatorModel.Location = new System.Drawing.Point(12, 195);
            this.lblActuatorModel.Name = "lblActuatorModel";
            this.lblActuatorModel.Size = new System.Drawing.Size(92, 13);
            this.lblActuatorModel.TabIndex = 24;
            this.lblActuatorModel.Text = "Actuator Model";
            // 
            // lblNoOfSpring
            // 
            this.lblNoOfSpring.AutoSize = true;
            this.lblNoOfSpring.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblNoOfSpring.ForeColor = System.Drawing.Color.Black;
            this.lblNoOfSpring.Location = new System.Drawing.Point(12, 280);
            this.lblNoOfSpring.Name = "lblNoOfSpring";
            this.lblNoOfSpring.Size = new System.Drawing.Size(84, 13);
            this.lblNoOfSpring.TabIndex = 25;
            this.lblNoOfSpring.Text = "No. Of Spring";
            // 
            // lblActSize
            // 
            this.lblActSize.AutoSize = true;
            this.lblActSize.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblActSize.ForeColor = System.Drawing.Color.Black;
            this.lblActSize.Location = new System.Drawing.Point(12, 223);
            this.lblActSize.Name = "lblActSize";
            this.lblActSize.Size = new System.Drawing.Size(83, 13);
            this.lblActSize.TabIndex = 23;
            this.lblActSize.Text = "Actuator Size";
            // 
            // lblFailPosition
            // 
            this.lblFailPosition.AutoSize = true;
            this.lblFailPosition.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblFailPosition.ForeColor = System.Drawing.Color.Black;
            this.lblFailPosition.Location = new System.Drawing.Point(12, 167);
            this.lblFailPosition.Name = "lblFailPosition";
            this.lblFailPosition.Size = new System.Drawing.Size(73, 13);
            this.lblFailPosition.TabIndex = 21;
            this.lblFailPosition.Text = "Fail Position";
            // 
            // lblManualOverride
            // 
            this.lblManualOverride.AutoSize = true;
            this.lblManualOverride.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblManualOverride.ForeColor = System.Drawing.Color.Black;
            this.lblManualOverride.Location = new System.Drawing.Point(12, 279);
            this.lblManualOverride.Name = "lblManualOverride";
            this.lblManualOverride.Size = new System.Drawing.Size(101, 13);
            this.lblManualOverride.TabIndex = 22;
            this.lblManualOverride.Text = "Manual Override";
            // 
            // pnlScotchYoke
            // 
            this.pnlScotchYoke.Controls.Add(this.cmbValues);
            this.pnlScotchYoke.Controls.Add(this.lblBTOAvlTqr);
            this.pnlScotchYoke.Controls.Add(this.lblETOAvlTrq);
            this.pnlScotchYoke.Controls.Add(this.flowLayoutPanel1);
            this.pnlScotchYoke.Controls.Add(this.lblBTCAvlTrq);
            this.pnlScotchYoke.Controls.Add(this.lblRTOAvlTrq);
            this.pnlScotchYoke.Controls.Add(this.lblETCAvlTrq);
            this.pnlScotchYoke.Controls.Add(this.lblRTCAvlTrq);
            this.pnlScotchYoke.Controls.Add(this.label11);
            this.pnlScotchYoke.Controls.Add(this.lblBTO);
            this.pnlScotchYoke.Controls.Add(this.lblETO);
            this.pnlScotchYoke.Controls.Add(this.txtRTCReqTorqueWithSF);
            this.pnlScotchYoke.Controls.Add(this.lblBTC);
            this.pnlScotchYoke.Controls.Add(this.lblRTO);
            this.pnlScotchYoke.Controls.Add(this.lblETC);
            this.pnlScotchYoke.Controls.Add(this.txtETCReqTorqueWithSF);
            this.pnlScotchYoke.Controls.Add(this.lblRTC);
            this.pnlScotchYoke.Controls.Add(this.lblSafetyFactorScotchYoke);
            this.pnlScotchYoke.Controls.Add(this.lblAvailActTorqueScotchYoke);
            this.pnlScotchYoke.Controls.Add(this.txtBTCReqTorqueWithSF);
            this.pnlScotchYoke.Controls.Add(this.lblScotchYokeAvailActTorqueUnit);
            this.pnlScotchYoke.Controls.Add(this.txtRTCAvailActTorque);
            this.pnlScotchYoke.Controls.Add(this.lblScotchYokeRequiredTorqueUnit);
            this.pnlScotchYoke.Controls.Add(this.txtETCAvailActTorque);
            this.pnlScotchYoke.Controls.Add(this.txtBTCAvailActTorque);
            this.pnlScotchYoke.Controls.Add(this.txtRTOReqTorqueWithSF);
            this.pnlScotchYoke.Controls.Add(this.txtRTOAvailActTorque);
            this.pnlScotchYoke.Controls.Add(this.txtETOAvailActTorque);
            this.pnlScotchYoke.Controls.Add(this.txtBTOSafetyFactor);
            this.pnlScotchYoke.Controls.Add(this.txtBTOAvailActTorque);
            this.pnlScotchYoke.Controls.Add(this.txtETOReqTorqueWithSF);
            this.pnlScotchYoke.Controls.Add(this.txtETOSafetyFactor);
            this.pnlScotchYoke.Controls.Add(this.txtRTCSafetyFactor);
            this.pnlScotchYoke.Controls.Add(this.txtRTOSafetyFactor);
            this.pnlScotchYoke.Controls.Add(this.txtETCSafetyFactor);
            this.pnlScotchYoke.Controls.Add(this.txtBTCSafetyFactor);
            this.pnlScotchYoke.Controls.Add(this.txtBTOReqTorqueWithSF);
            this.pnlScotchYoke.Location = new System.Drawing.Point(388, 19);
            this.pnlScotchYoke.Name = "pnlScotchYoke";
            this.pnlScotchYoke.Size = new System.Drawing.Size(399, 217);
            this.pnlScotchYoke.TabIndex = 259;
            // 
            // cmbValues
            // 
            this.cmbValues.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbValues.FormattingEnabled = true;
            this.cmbValues.Items.AddRange(new object[] {
            "3 Values",
            "6 Values"});
            this.cmbValues.Location = new System.Drawing.Point(296, 6);
            this.cmbValues.Name = "cmbValues";
            this.cmbValues.Size = new System.Drawing.Size(89, 21);
            this.cmbValues.TabIndex = 305;
            this.cmbValues.SelectedIndexChanged += new System.EventHandler(this.cmbValues_SelectedIndexChanged);
            this.cmbValues.SelectionChangeCommitted += new System.EventHandler(this.cmbValues_SelectionChangeCommitted);
            // 
            // lblBTOAvlTqr
            // 
            this.lblBTOAvlTqr.AutoSize = true;
            this.lblBTOAvlTqr.ForeColor = System.Drawing.Color.Black;
            this.lblBTOAvlTqr.Location = new System.Drawing.Point(117, 73);
            this.lblBTOAvlTqr.Name = "lblBTOAvlTqr";
            this.lblBTOAvlTqr.Size = new System.Drawing.Size(31, 13);
            this.lblBTOAvlTqr.TabIndex = 260;
            this.lblBTOAvlTqr.Text = "BTO";
            // 
            // lblETOAvlTrq
            // 
            this.lblETOAvlTrq.AutoSize = true;
            this.lblETOAvlTrq.ForeColor = System.Drawing.Color.Black;
            this.lblETOAvlTrq.Location = new System.Drawing.Point(117, 124);
            this.lblETOAvlTrq.Name = "lblETOAvlTrq";
            this.lblETOAvlTrq.Size = new System.Drawing.Size(30, 13);
            this.lblETOAvlTrq.TabIndex = 261;
            this.lblETOAvlTrq.Text = "ETO";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.lblMOPlable);
            this.flowLayoutPanel1.Controls.Add(this.lbl_MOP);
            this.flowLayoutPanel1.Controls.Add(this.label12);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(35, 8);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(260, 26);
            this.flowLayoutPanel1.TabIndex = 289;
            // 
            // lblMOPlable
            // 
            this.lblMOPlable.AutoSize = true;
            this.lblMOPlable.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblMOPlable.ForeColor = System.Drawing.Color.Red;
            this.lblMOPlable.Location = new System.Drawing.Point(3, 0);
            this.lblMOPlable.Name = "lblMOPlable";
            this.lblMOPlable.Size = new System.Drawing.Size(46, 13);
            this.lblMOPlable.TabIndex = 287;
            this.lblMOPlable.Text = "* MOP";
            this.lblMOPlable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_MOP
            // 
            this.lbl_MOP.AutoSize = true;
            this.lbl_MOP.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.lbl_MOP.ForeColor = System.Drawing.Color.Red;
            this.lbl_MOP.Location = new System.Drawing.Point(55, 0);
            this.lbl_MOP.Name = "lbl_MOP";
            this.lbl_MOP.Size = new System.Drawing.Size(15, 13);
            this.lbl_MOP.TabIndex = 286;
            this.lbl_MOP.Text = "0";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.label12.ForeColor = System.Drawing.Color.Red;
            this.label12.Location = new System.Drawing.Point(76, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(34, 13);
            this.label12.TabIndex = 288;
            this.label12.Text = "psig";
            // 
            // lblBTCAvlTrq
            // 
            this.lblBTCAvlTrq.AutoSize = true;
            this.lblBTCAvlTrq.ForeColor = System.Drawing.Color.Black;
            this.lblBTCAvlTrq.Location = new System.Drawing.Point(117, 148);
            this.lblBTCAvlTrq.Name = "lblBTCAvlTrq";
            this.lblBTCAvlTrq.Size = new System.Drawing.Size(31, 13);
            this.lblBTCAvlTrq.TabIndex = 263;
            this.lblBTCAvlTrq.Text = "BTC";
            // 
            // lblRTOAvlTrq
            // 
            this.lblRTOAvlTrq.AutoSize = true;
            this.lblRTOAvlTrq.ForeColor = System.Drawing.Color.Black;
            this.lblRTOAvlTrq.Location = new System.Drawing.Point(117, 99);
            this.lblRTOAvlTrq.Name = "lblRTOAvlTrq";
            this.lblRTOAvlTrq.Size = new System.Drawing.Size(31, 13);
            this.lblRTOAvlTrq.TabIndex = 262;
            this.lblRTOAvlTrq.Text = "RTO";
            // 
            // lblETCAvlTrq
            // 
            this.lblETCAvlTrq.AutoSize = true;
            this.lblETCAvlTrq.ForeColor = System.Drawing.Color.Black;
            this.lblETCAvlTrq.Location = new System.Drawing.Point(117, 198);
            this.lblETCAvlTrq.Name = "lblETCAvlTrq";
            this.lblETCAvlTrq.Size = new System.Drawing.Size(30, 13);
            this.lblETCAvlTrq.TabIndex = 264;
            this.lblETCAvlTrq.Text = "ETC";
            // 
            // lblRTCAvlTrq
            // 
            this.lblRTCAvlTrq.AutoSize = true;
            this.lblRTCAvlTrq.ForeColor = System.Drawing.Color.Black;
            this.lblRTCAvlTrq.Location = new System.Drawing.Point(117, 173);
            this.lblRTCAvlTrq.Name = "lblRTCAvlTrq";
            this.lblRTCAvlTrq.Size = new System.Drawing.Size(31, 13);
            this.lblRTCAvlTrq.TabIndex = 265;
            this.lblRTCAvlTrq.Text = "RTC";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.ForeColor = System.Drawing.Color.Black;
            this.label11.Location = new System.Drawing.Point(39, 33);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(81, 13);
            this.label11.TabIndex = 258;
            this.label11.Text = "Valve Torque";
            // 
            // lblBTO
            // 
            this.lblBTO.AutoSize = true;
            this.lblBTO.ForeColor = System.Drawing.Color.Black;
            this.lblBTO.Location = new System.Drawing.Point(5, 73);
            this.lblBTO.Name = "lblBTO";
            this.lblBTO.Size = new System.Drawing.Size(31, 13);
            this.lblBTO.TabIndex = 221;
            this.lblBTO.Text = "BTO";
            // 
            // lblETO
            // 
            this.lblETO.AutoSize = true;
            this.lblETO.ForeColor = System.Drawing.Color.Black;
            this.lblETO.Location = new System.Drawing.Point(6, 122);
            this.lblETO.Name = "lblETO";
            this.lblETO.Size = new System.Drawing.Size(30, 13);
            this.lblETO.TabIndex = 222;
            this.lblETO.Text = "ETO";
            // 
            // txtRTCReqTorqueWithSF
            // 
            this.txtRTCReqTorqueWithSF.Enabled = false;
            this.txtRTCReqTorqueWithSF.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtRTCReqTorqueWithSF.Location = new System.Drawing.Point(42, 168);
            this.txtRTCReqTorqueWithSF.Name = "txtRTCReqTorqueWithSF";
            this.txtRTCReqTorqueWithSF.Size = new System.Drawing.Size(75, 21);
            this.txtRTCReqTorqueWithSF.TabIndex = 257;
            this.txtRTCReqTorqueWithSF.TextChanged += new System.EventHandler(this.txtRTCReqTorqueWithSF_TextChanged);
            // 
            // lblBTC
            // 
            this.lblBTC.AutoSize = true;
            this.lblBTC.ForeColor = System.Drawing.Color.Black;
            this.lblBTC.Location = new System.Drawing.Point(5, 148);
            this.lblBTC.Name = "lblBTC";
            this.lblBTC.Size = new System.Drawing.Size(31, 13);
            this.lblBTC.TabIndex = 224;
            this.lblBTC.Text = "BTC";
            // 
            // lblRTO
            // 
            this.lblRTO.AutoSize = true;
            this.lblRTO.ForeColor = System.Drawing.Color.Black;
            this.lblRTO.Location = new System.Drawing.Point(5, 97);
            this.lblRTO.Name = "lblRTO";
            this.lblRTO.Size = new System.Drawing.Size(31, 13);
            this.lblRTO.TabIndex = 223;
            this.lblRTO.Text = "RTO";
            // 
            // lblETC
            // 
            this.lblETC.AutoSize = true;
            this.lblETC.ForeColor = System.Drawing.Color.Black;
            this.lblETC.Location = new System.Drawing.Point(6, 197);
            this.lblETC.Name = "lblETC";
            this.lblETC.Size = new System.Drawing.Size(30, 13);
            this.lblETC.TabIndex = 225;
            this.lblETC.Text = "ETC";
            // 
            // txtETCReqTorqueWithSF
            // 
            this.txtETCReqTorqueWithSF.Enabled = false;
            this.txtETCReqTorqueWithSF.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtETCReqTorqueWithSF.Location = new System.Drawing.Point(42, 193);
            this.txtETCReqTorqueWithSF.Name = "txtETCReqTorqueWithSF";
            this.txtETCReqTorqueWithSF.Size = new System.Drawing.Size(75, 21);
            this.txtETCReqTorqueWithSF.TabIndex = 256;
            this.txtETCReqTorqueWithSF.TextChanged += new System.EventHandler(this.txtETCReqTorqueWithSF_TextChanged);
            // 
            // lblRTC
            // 
            this.lblRTC.AutoSize = true;
            this.lblRTC.ForeColor = System.Drawing.Color.Black;
            this.lblRTC.Location = new System.Drawing.Point(5, 172);
            this.lblRTC.Name = "lblRTC";
            this.lblRTC.Size = new System.Drawing.Size(31, 13);
            this.lblRTC.TabIndex = 226;
            this.lblRTC.Text = "RTC";
            // 
            // lblSafetyFactorScotchYoke
            // 
            this.lblSafetyFactorScotchYoke.AutoSize = true;
            this.lblSafetyFactorScotchYoke.ForeColor = System.Drawing.Color.Black;
            this.lblSafetyFactorScotchYoke.Location = new System.Drawing.Point(315, 32);
            this.lblSafetyFactorScotchYoke.Name = "lblSafetyFactorScotchYoke";
            this.lblSafetyFactorScotchYoke.Size = new System.Drawing.Size(77, 13);
            this.lblSafetyFactorScotchYoke.TabIndex = 227;
            this.lblSafetyFactorScotchYoke.Text = "Available SF";
            // 
            // lblAvailActTorqueScotchYoke
            // 
            this.lblAvailActTorqueScotchYoke.AutoSize = true;
            this.lblAvailActTorqueScotchYoke.ForeColor = System.Drawing.Color.Black;
            this.lblAvailActTorqueScotchYoke.Location = new System.Drawing.Point(207, 32);
            this.lblAvailActTorqueScotchYoke.Name = "lblAvailActTorqueScotchYoke";
            this.lblAvailActTorqueScotchYoke.Size = new System.Drawing.Size(98, 13);
            this.lblAvailActTorqueScotchYoke.TabIndex = 229;
            this.lblAvailActTorqueScotchYoke.Text = "Actuator Torque";
            // 
            // txtBTCReqTorqueWithSF
            // 
            this.txtBTCReqTorqueWithSF.Enabled = false;
            this.txtBTCReqTorqueWithSF.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtBTCReqTorqueWithSF.Location = new System.Drawing.Point(42, 143);
            this.txtBTCReqTorqueWithSF.Name = "txtBTCReqTorqueWithSF";
            this.txtBTCReqTorqueWithSF.Size = new System.Drawing.Size(75, 21);
            this.txtBTCReqTorqueWithSF.TabIndex = 255;
            this.txtBTCReqTorqueWithSF.TextChanged += new System.EventHandler(this.txtBTCReqTorqueWithSF_TextChanged);
            // 
            // lblScotchYokeAvailActTorqueUnit
            // 
            this.lblScotchYokeAvailActTorqueUnit.AutoSize = true;
            this.lblScotchYokeAvailActTorqueUnit.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblScotchYokeAvailActTorqueUnit.ForeColor = System.Drawing.Color.Black;
            this.lblScotchYokeAvailActTorqueUnit.Location = new System.Drawing.Point(235, 49);
            this.lblScotchYokeAvailActTorqueUnit.Name = "lblScotchYokeAvailActTorqueUnit";
            this.lblScotchYokeAvailActTorqueUnit.Size = new System.Drawing.Size(38, 13);
            this.lblScotchYokeAvailActTorqueUnit.TabIndex = 249;
            this.lblScotchYokeAvailActTorqueUnit.Text = "lbs-in";
            // 
            // txtRTCAvailActTorque
            // 
            this.txtRTCAvailActTorque.Enabled = false;
            this.txtRTCAvailActTorque.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtRTCAvailActTorque.Location = new System.Drawing.Point(222, 168);
            this.txtRTCAvailActTorque.Name = "txtRTCAvailActTorque";
            this.txtRTCAvailActTorque.Size = new System.Drawing.Size(75, 21);
            this.txtRTCAvailActTorque.TabIndex = 247;
            this.txtRTCAvailActTorque.TextChanged += new System.EventHandler(this.txtRTCAvailActTorque_TextChanged);
            // 
            // lblScotchYokeRequiredTorqueUnit
            // 
            this.lblScotchYokeRequiredTorqueUnit.AutoSize = true;
            this.lblScotchYokeRequiredTorqueUnit.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblScotchYokeRequiredTorqueUnit.ForeColor = System.Drawing.Color.Black;
            this.lblScotchYokeRequiredTorqueUnit.Location = new System.Drawing.Point(54, 49);
            this.lblScotchYokeRequiredTorqueUnit.Name = "lblScotchYokeRequiredTorqueUnit";
            this.lblScotchYokeRequiredTorqueUnit.Size = new System.Drawing.Size(38, 13);
            this.lblScotchYokeRequiredTorqueUnit.TabIndex = 248;
            this.lblScotchYokeRequiredTorqueUnit.Text = "lbs-in";
            // 
            // txtETCAvailActTorque
            // 
            this.txtETCAvailActTorque.Enabled = false;
            this.txtETCAvailActTorque.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtETCAvailActTorque.Location = new System.Drawing.Point(222, 193);
            this.txtETCAvailActTorque.Name = "txtETCAvailActTorque";
            this.txtETCAvailActTorque.Size = new System.Drawing.Size(75, 21);
            this.txtETCAvailActTorque.TabIndex = 246;
            this.txtETCAvailActTorque.TextChanged += new System.EventHandler(this.txtETCAvailActTorque_TextChanged);
            // 
            // txtBTCAvailActTorque
            // 
            this.txtBTCAvailActTorque.Enabled = false;
            this.txtBTCAvailActTorque.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtBTCAvailActTorque.Location = new System.Drawing.Point(222, 143);
            this.txtBTCAvailActTorque.Name = "txtBTCAvailActTorque";
            this.txtBTCAvailActTorque.Size = new System.Drawing.Size(75, 21);
            this.txtBTCAvailActTorque.TabIndex = 245;
            this.txtBTCAvailActTorque.TextChanged += new System.EventHandler(this.txtBTCAvailActTorque_TextChanged);
            // 
            // txtRTOReqTorqueWithSF
            // 
            this.txtRTOReqTorqueWithSF.Enabled = false;
            this.txtRTOReqTorqueWithSF.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtRTOReqTorqueWithSF.Location = new System.Drawing.Point(41, 93);
            this.txtRTOReqTorqueWithSF.Name = "txtRTOReqTorqueWithSF";
            this.txtRTOReqTorqueWithSF.Size = new System.Drawing.Size(75, 21);
            this.txtRTOReqTorqueWithSF.TabIndex = 254;
            this.txtRTOReqTorqueWithSF.TextChanged += new System.EventHandler(this.txtRTOReqTorqueWithSF_TextChanged);
            // 
            // txtRTOAvailActTorque
            // 
            this.txtRTOAvailActTorque.Enabled = false;
            this.txtRTOAvailActTorque.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtRTOAvailActTorque.Location = new System.Drawing.Point(222, 93);
            this.txtRTOAvailActTorque.Name = "txtRTOAvailActTorque";
            this.txtRTOAvailActTorque.Size = new System.Drawing.Size(75, 21);
            this.txtRTOAvailActTorque.TabIndex = 244;
            this.txtRTOAvailActTorque.TextChanged += new System.EventHandler(this.txtRTOAvailActTorque_TextChanged);
            // 
            // txtETOAvailActTorque
            // 
            this.txtETOAvailActTorque.Enabled = false;
            this.txtETOAvailActTorque.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtETOAvailActTorque.Location = new System.Drawing.Point(222, 118);
            this.txtETOAvailActTorque.Name = "txtETOAvailActTorque";
            this.txtETOAvailActTorque.Size = new System.Drawing.Size(75, 21);
            this.txtETOAvailActTorque.TabIndex = 243;
            this.txtETOAvailActTorque.TextChanged += new System.EventHandler(this.txtETOAvailActTorque_TextChanged);
            // 
            // txtBTOSafetyFactor
            // 
            this.txtBTOSafetyFactor.Enabled = false;
            this.txtBTOSafetyFactor.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtBTOSafetyFactor.Location = new System.Drawing.Point(315, 68);
            this.txtBTOSafetyFactor.Name = "txtBTOSafetyFactor";
            this.txtBTOSafetyFactor.Size = new System.Drawing.Size(70, 21);
            this.txtBTOSafetyFactor.TabIndex = 236;
            this.txtBTOSafetyFactor.TextChanged += new System.EventHandler(this.txtBTOSafetyFactor_TextChanged);
            this.txtBTOSafetyFactor.Leave += new System.EventHandler(this.txtBTOSafetyFactor_Leave);
            // 
            // txtBTOAvailActTorque
            // 
            this.txtBTOAvailActTorque.Enabled = false;
            this.txtBTOAvailActTorque.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtBTOAvailActTorque.Location = new System.Drawing.Point(222, 68);
            this.txtBTOAvailActTorque.Name = "txtBTOAvailActTorque";
            this.txtBTOAvailActTorque.Size = new System.Drawing.Size(75, 21);
            this.txtBTOAvailActTorque.TabIndex = 242;
            this.txtBTOAvailActTorque.TextChanged += new System.EventHandler(this.txtBTOAvailActTorque_TextChanged);
            // 
            // txtETOReqTorqueWithSF
            // 
            this.txtETOReqTorqueWithSF.Enabled = false;
            this.txtETOReqTorqueWithSF.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtETOReqTorqueWithSF.Location = new System.Drawing.Point(42, 118);
            this.txtETOReqTorqueWithSF.Name = "txtETOReqTorqueWithSF";
            this.txtETOReqTorqueWithSF.Size = new System.Drawing.Size(75, 21);
            this.txtETOReqTorqueWithSF.TabIndex = 253;
            this.txtETOReqTorqueWithSF.TextChanged += new System.EventHandler(this.txtETOReqTorqueWithSF_TextChanged);
            // 
            // txtETOSafetyFactor
            // 
            this.txtETOSafetyFactor.Enabled = false;
            this.txtETOSafetyFactor.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtETOSafetyFactor.Location = new System.Drawing.Point(315, 118);
            this.txtETOSafetyFactor.Name = "txtETOSafetyFactor";
            this.txtETOSafetyFactor.Size = new System.Drawing.Size(70, 21);
            this.txtETOSafetyFactor.TabIndex = 237;
            this.txtETOSafetyFactor.TextChanged += new System.EventHandler(this.txtBTOSafetyFactor_TextChanged);
            this.txtETOSafetyFactor.Leave += new System.EventHandler(this.txtETOSafetyFactor_Leave);
            // 
            // txtRTCSafetyFactor
            // 
            this.txtRTCSafetyFactor.Enabled = false;
            this.txtRTCSafetyFactor.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtRTCSafetyFactor.Location = new System.Drawing.Point(315, 168);
            this.txtRTCSafetyFactor.Name = "txtRTCSafetyFactor";
            this.txtRTCSafetyFactor.Size = new System.Drawing.Size(70, 21);
            this.txtRTCSafetyFactor.TabIndex = 241;
            this.txtRTCSafetyFactor.TextChanged += new System.EventHandler(this.txtBTOSafetyFactor_TextChanged);
            this.txtRTCSafetyFactor.Leave += new System.EventHandler(this.txtRTCSafetyFactor_Leave);
            // 
            // txtRTOSafetyFactor
            // 
            this.txtRTOSafetyFactor.Enabled = false;
            this.txtRTOSafetyFactor.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtRTOSafetyFactor.Location = new System.Drawing.Point(315, 93);
            this.txtRTOSafetyFactor.Name = "txtRTOSafetyFactor";
            this.txtRTOSafetyFactor.Size = new System.Drawing.Size(70, 21);
            this.txtRTOSafetyFactor.TabIndex = 238;
            this.txtRTOSafetyFactor.TextChanged += new System.EventHandler(this.txtBTOSafetyFactor_TextChanged);
            this.txtRTOSafetyFactor.Leave += new System.EventHandler(this.txtRTOSafetyFactor_Leave);
            // 
            // txtETCSafetyFactor
            // 
            this.txtETCSafetyFactor.Enabled = false;
            this.txtETCSafetyFactor.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtETCSafetyFactor.Location = new System.Drawing.Point(315, 193);
            this.txtETCSafetyFactor.Name = "txtETCSafetyFactor";
            this.txtETCSafetyFactor.Size = new System.Drawing.Size(70, 21);
            this.txtETCSafetyFactor.TabIndex = 240;
            this.txtETCSafetyFactor.TextChanged += new System.EventHandler(this.txtBTOSafetyFactor_TextChanged);
            this.txtETCSafetyFactor.Leave += new System.EventHandler(this.txtETCSafetyFactor_Leave);
            // 
            // txtBTCSafetyFactor
            // 
            this.txtBTCSafetyFactor.Enabled = false;
            this.txtBTCSafetyFactor.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtBTCSafetyFactor.Location = new System.Drawing.Point(315, 143);
            this.txtBTCSafetyFactor.Name = "txtBTCSafetyFactor";
            this.txtBTCSafetyFactor.Size = new System.Drawing.Size(70, 21);
            this.txtBTCSafetyFactor.TabIndex = 239;
            this.txtBTCSafetyFactor.TextChanged += new System.EventHandler(this.txtBTOSafetyFactor_TextChanged);
            this.txtBTCSafetyFactor.Leave += new System.EventHandler(this.txtBTCSafetyFactor_Leave);
            // 
            // txtBTOReqTorqueWithSF
            // 
            this.txtBTOReqTorqueWithSF.Enabled = false;
            this.txtBTOReqTorqueWithSF.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtBTOReqTorqueWithSF.Location = new System.Drawing.Point(42, 68);
            this.txtBTOReqTorqueWithSF.Name = "txtBTOReqTorqueWithSF";
            this.txtBTOReqTorqueWithSF.Size = new System.Drawing.Size(75, 21);
            this.txtBTOReqTorqueWithSF.TabIndex = 252;
            this.txtBTOReqTorqueWithSF.TextChanged += new System.EventHandler(this.txtBTOReqTorqueWithSF_TextChanged);
            // 
            // pnlPnuematic
            // 
            this.pnlPnuematic.Controls.Add(this.lblSpringStartTorque);
            this.pnlPnuematic.Controls.Add(this.lblPneumaticEndTorqueUnit);
            this.pnlPnuematic.Controls.Add(this.txtPneumaticEndTorque);
            this.pnlPnuematic.Controls.Add(this.lblPneumaticEndTorque);
            this.pnlPnuematic.Controls.Add(this.txtPneumaticStartTorque);
            this.pnlPnuematic.Controls.Add(this.lblPneumaticStartTorqueUnit);
            this.pnlPnuematic.Controls.Add(this.lblPneumaticStartTorque);
            this.pnlPnuematic.Controls.Add(this.txtSpringEndTorque);
            this.pnlPnuematic.Controls.Add(this.lblSpringEndTorqueUnit);
            this.pnlPnuematic.Controls.Add(this.lblSpringEndTorque);
            this.pnlPnuematic.Controls.Add(this.txtSpringStartTorque);
            this.pnlPnuematic.Controls.Add(this.txtAvailableActTorque);
            this.pnlPnuematic.Controls.Add(this.lblAvailableActuatorTorque);
            this.pnlPnuematic.Controls.Add(this.lblSpringStartTorqueUnit);
            this.pnlPnuematic.Controls.Add(this.lblAvailActTorqueUnit);
            this.pnlPnuematic.Location = new System.Drawing.Point(394, 20);
            this.pnlPnuematic.Name = "pnlPnuematic";
            this.pnlPnuematic.Size = new System.Drawing.Size(389, 218);
            this.pnlPnuematic.TabIndex = 181;
            // 
            // lblSpringStartTorque
            // 
            this.lblSpringStartTorque.AutoSize = true;
            this.lblSpringStartTorque.ForeColor = System.Drawing.Color.Black;
            this.lblSpringStartTorque.Location = new System.Drawing.Point(26, 7);
            this.lblSpringStartTorque.Name = "lblSpringStartTorque";
            this.lblSpringStartTorque.Size = new System.Drawing.Size(119, 13);
            this.lblSpringStartTorque.TabIndex = 158;
            this.lblSpringStartTorque.Text = "Spring Start Torque";
            // 
            // lblPneumaticEndTorqueUnit
            // 
            this.lblPneumaticEndTorqueUnit.AutoSize = true;
            this.lblPneumaticEndTorqueUnit.ForeColor = System.Drawing.Color.Black;
            this.lblPneumaticEndTorqueUnit.Location = new System.Drawing.Point(295, 90);
            this.lblPneumaticEndTorqueUnit.Name = "lblPneumaticEndTorqueUnit";
            this.lblPneumaticEndTorqueUnit.Size = new System.Drawing.Size(38, 13);
            this.lblPneumaticEndTorqueUnit.TabIndex = 169;
            this.lblPneumaticEndTorqueUnit.Text = "lbs-in";
            // 
            // txtPneumaticEndTorque
            // 
            this.txtPneumaticEndTorque.Location = new System.Drawing.Point(167, 86);
            this.txtPneumaticEndTorque.Name = "txtPneumaticEndTorque";
            this.txtPneumaticEndTorque.Size = new System.Drawing.Size(125, 21);
            this.txtPneumaticEndTorque.TabIndex = 168;
            this.txtPneumaticEndTorque.TextChanged += new System.EventHandler(this.txtPneumaticEndTorque_TextChanged_1);
            // 
            // lblPneumaticEndTorque
            // 
            this.lblPneumaticEndTorque.AutoSize = true;
            this.lblPneumaticEndTorque.ForeColor = System.Drawing.Color.Black;
            this.lblPneumaticEndTorque.Location = new System.Drawing.Point(26, 90);
            this.lblPneumaticEndTorque.Name = "lblPneumaticEndTorque";
            this.lblPneumaticEndTorque.Size = new System.Drawing.Size(134, 13);
            this.lblPneumaticEndTorque.TabIndex = 167;
            this.lblPneumaticEndTorque.Text = "Pneumatic End Torque";
            // 
            // txtPneumaticStartTorque
            // 
            this.txtPneumaticStartTorque.Location = new System.Drawing.Point(167, 58);
            this.txtPneumaticStartTorque.Name = "txtPneumaticStartTorque";
            this.txtPneumaticStartTorque.Size = new System.Drawing.Size(125, 21);
            this.txtPneumaticStartTorque.TabIndex = 165;
            this.txtPneumaticStartTorque.TextChanged += new System.EventHandler(this.txtPneumaticStartTorque_TextChanged_1);
            // 
            // lblPneumaticStartTorqueUnit
            // 
            this.lblPneumaticStartTorqueUnit.AutoSize = true;
            this.lblPneumaticStartTorqueUnit.ForeColor = System.Drawing.Color.Black;
            this.lblPneumaticStartTorqueUnit.Location = new System.Drawing.Point(294, 61);
            this.lblPneumaticStartTorqueUnit.Name = "lblPneumaticStartTorqueUnit";
            this.lblPneumaticStartTorqueUnit.Size = new System.Drawing.Size(38, 13);
            this.lblPneumaticStartTorqueUnit.TabIndex = 166;
            this.lblPneumaticStartTorqueUnit.Text = "lbs-in";
            // 
            // lblPneumaticStartTorque
            // 
            this.lblPneumaticStartTorque.AutoSize = true;
            this.lblPneumaticStartTorque.ForeColor = System.Drawing.Color.Black;
            this.lblPneumaticStartTorque.Location = new System.Drawing.Point(26, 61);
            this.lblPneumaticStartTorque.Name = "lblPneumaticStartTorque";
            this.lblPneumaticStartTorque.Size = new System.Drawing.Size(141, 13);
            this.lblPneumaticStartTorque.TabIndex = 164;
            this.lblPneumaticStartTorque.Text = "Pneumatic Start Torque";
            // 
            // txtSpringEndTorque
            // 
            this.txtSpringEndTorque.Location = new System.Drawing.Point(167, 31);
            this.txtSpringEndTorque.Name = "txtSpringEndTorque";
            this.txtSpringEndTorque.Size = new System.Drawing.Size(125, 21);
            this.txtSpringEndTorque.TabIndex = 162;
            this.txtSpringEndTorque.TextChanged += new System.EventHandler(this.txtSpringEndTorque_TextChanged_1);
            // 
            // lblSpringEndTorqueUnit
            // 
            this.lblSpringEndTorqueUnit.AutoSize = true;
            this.lblSpringEndTorqueUnit.ForeColor = System.Drawing.Color.Black;
            this.lblSpringEndTorqueUnit.Location = new System.Drawing.Point(294, 36);
            this.lblSpringEndTorqueUnit.Name = "lblSpringEndTorqueUnit";
            this.lblSpringEndTorqueUnit.Size = new System.Drawing.Size(38, 13);
            this.lblSpringEndTorqueUnit.TabIndex = 163;
            this.lblSpringEndTorqueUnit.Text = "lbs-in";
            // 
            // lblSpringEndTorque
            // 
            this.lblSpringEndTorque.AutoSize = true;
            this.lblSpringEndTorque.ForeColor = System.Drawing.Color.Black;
            this.lblSpringEndTorque.Location = new System.Drawing.Point(26, 35);
            this.lblSpringEndTorque.Name = "lblSpringEndTorque";
            this.lblSpringEndTorque.Size = new System.Drawing.Size(112, 13);
            this.lblSpringEndTorque.TabIndex = 161;
            this.lblSpringEndTorque.Text = "Spring End Torque";
            // 
            // txtSpringStartTorque
            // 
            this.txtSpringStartTorque.Location = new System.Drawing.Point(167, 4);
            this.txtSpringStartTorque.Name = "txtSpringStartTorque";
            this.txtSpringStartTorque.Size = new System.Drawing.Size(125, 21);
            this.txtSpringStartTorque.TabIndex = 159;
            this.txtSpringStartTorque.TextChanged += new System.EventHandler(this.txtSpringStartTorque_TextChanged_1);
            // 
            // txtAvailableActTorque
            // 
            this.txtAvailableActTorque.Location = new System.Drawing.Point(168, 5);
            this.txtAvailableActTorque.Name = "txtAvailableActTorque";
            this.txtAvailableActTorque.Size = new System.Drawing.Size(125, 21);
            this.txtAvailableActTorque.TabIndex = 156;
            this.txtAvailableActTorque.TextChanged += new System.EventHandler(this.txtAvailableActTorque_TextChanged_2);
            this.txtAvailableActTorque.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAvailableActTorque_KeyPress);
            // 
            // lblAvailableActuatorTorque
            // 
            this.lblAvailableActuatorTorque.AutoSize = true;
            this.lblAvailableActuatorTorque.ForeColor = System.Drawing.Color.Black;
            this.lblAvailableActuatorTorque.Location = new System.Drawing.Point(26, 7);
            this.lblAvailableActuatorTorque.Name = "lblAvailableActuatorTorque";
            this.lblAvailableActuatorTorque.Size = new System.Drawing.Size(134, 13);
            this.lblAvailableActuatorTorque.TabIndex = 155;
            this.lblAvailableActuatorTorque.Text = "Avail. Actuator Torque";
            // 
            // lblSpringStartTorqueUnit
            // 
            this.lblSpringStartTorqueUnit.AutoSize = true;
            this.lblSpringStartTorqueUnit.ForeColor = System.Drawing.Color.Black;
            this.lblSpringStartTorqueUnit.Location = new System.Drawing.Point(296, 8);
            this.lblSpringStartTorqueUnit.Name = "lblSpringStartTorqueUnit";
            this.lblSpringStartTorqueUnit.Size = new System.Drawing.Size(38, 13);
            this.lblSpringStartTorqueUnit.TabIndex = 160;
            this.lblSpringStartTorqueUnit.Text = "lbs-in";
            // 
            // lblAvailActTorqueUnit
            // 
            this.lblAvailActTorqueUnit.AutoSize = true;
            this.lblAvailActTorqueUnit.ForeColor = System.Drawing.Color.Black;
            this.lblAvailActTorqueUnit.Location = new System.Drawing.Point(296, 7);
            this.lblAvailActTorqueUnit.Name = "lblAvailActTorqueUnit";
            this.lblAvailActTorqueUnit.Size = new System.Drawing.Size(38, 13);
            this.lblAvailActTorqueUnit.TabIndex = 157;
            this.lblAvailActTorqueUnit.Text = "lbs-in";
            // 
            // frmActuator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(796, 662);
            this.Controls.Add(this.c1DockingTab1);

            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "frmActuator";
            this.Text = "frmNewActuator";
            this.Load += new EventHandler(this.frmActuator_Load);
            this.Leave += new System.EventHandler(this.frmActuator_Leave);
            ((System.ComponentModel.ISupportInitialize)c1DockingTab1).EndInit();
            c1DockingTab1.ResumeLayout(false);
            docTabActPage.ResumeLayout(false);
            collapsiblePanel4.ResumeLayout(false);
            collapsiblePanel4.PerformLayout();
            collapsiblePanel3.ResumeLayout(false);
            collapsiblePanel3.PerformLayout();
            collapsiblePanel1.ResumeLayout(false);
            collapsiblePanel1.PerformLayout();
            this.grpImpNote.ResumeLayout(false);
            this.grpImpNote.PerformLayout();
            this.pnlRPActuator.ResumeLayout(false);
            this.pnlRPActuator.PerformLayout();
            pnlScotchYoke.ResumeLayout(false);
            pnlScotchYoke.PerformLayout();
            flowLayoutPanel1.ResumeLayout(false);
            flowLayoutPanel1.PerformLayout();
            pnlPnuematic.ResumeLayout(false);
            pnlPnuematic.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
