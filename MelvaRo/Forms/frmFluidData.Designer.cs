namespace MelvaRo.Forms
{
    partial class frmFluidData
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFluidData));
            this.cpnl_AvailableNote = new OVT.CustomControls.CollapsiblePanel();
            this.lblLiquid = new System.Windows.Forms.Label();
            this.lblGas = new System.Windows.Forms.Label();
            this.chkGas = new System.Windows.Forms.CheckBox();
            this.chkLiquid = new System.Windows.Forms.CheckBox();
            this.txtSoundSpeed = new System.Windows.Forms.TextBox();
            this.txtSpecificHeatRatioFactor = new System.Windows.Forms.TextBox();
            this.txtMaxTempViscosity = new System.Windows.Forms.TextBox();
            this.txtAcentricFactor = new System.Windows.Forms.TextBox();
            this.txtSpecificHeatRatio = new System.Windows.Forms.TextBox();
            this.txtMinTempViscosity = new System.Windows.Forms.TextBox();
            this.txtCriticalTemp = new System.Windows.Forms.TextBox();
            this.txtMolecularWeight = new System.Windows.Forms.TextBox();
            this.txtZra = new System.Windows.Forms.TextBox();
            this.txtCriticalPress = new System.Windows.Forms.TextBox();
            this.txtFluidName = new System.Windows.Forms.TextBox();
            this.lblFluidType = new System.Windows.Forms.Label();
            this.lblSoundSpeed = new System.Windows.Forms.Label();
            this.lblSpecificHeatRatioFactor = new System.Windows.Forms.Label();
            this.lblMaxTemperatureViscosity = new System.Windows.Forms.Label();
            this.lblAcentricFactor = new System.Windows.Forms.Label();
            this.lblSpecificHeatRatio = new System.Windows.Forms.Label();
            this.lblMinTemp = new System.Windows.Forms.Label();
            this.lblCriticalTemperature = new System.Windows.Forms.Label();
            this.lblMolecularWeight = new System.Windows.Forms.Label();
            this.lblZra = new System.Windows.Forms.Label();
            this.lblCriticalPressure = new System.Windows.Forms.Label();
            this.lblFluidName = new System.Windows.Forms.Label();
            this.btnClose = new C1.Win.C1Input.C1Button();
            this.grdFluidData = new C1.Win.C1TrueDBGrid.C1TrueDBGrid();
            this.btnDelete = new C1.Win.C1Input.C1Button();
            this.btnCancel = new C1.Win.C1Input.C1Button();
            this.btnSave = new C1.Win.C1Input.C1Button();
            this.btnAdd = new C1.Win.C1Input.C1Button();
            this.cpnl_AvailableNote.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdFluidData)).BeginInit();
            this.SuspendLayout();
            // 
            // cpnl_AvailableNote
            // 
            this.cpnl_AvailableNote.BackColor = System.Drawing.Color.Transparent;
            this.cpnl_AvailableNote.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cpnl_AvailableNote.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cpnl_AvailableNote.Controls.Add(this.lblLiquid);
            this.cpnl_AvailableNote.Controls.Add(this.lblGas);
            this.cpnl_AvailableNote.Controls.Add(this.chkGas);
            this.cpnl_AvailableNote.Controls.Add(this.chkLiquid);
            this.cpnl_AvailableNote.Controls.Add(this.txtSoundSpeed);
            this.cpnl_AvailableNote.Controls.Add(this.txtSpecificHeatRatioFactor);
            this.cpnl_AvailableNote.Controls.Add(this.txtMaxTempViscosity);
            this.cpnl_AvailableNote.Controls.Add(this.txtAcentricFactor);
            this.cpnl_AvailableNote.Controls.Add(this.txtSpecificHeatRatio);
            this.cpnl_AvailableNote.Controls.Add(this.txtMinTempViscosity);
            this.cpnl_AvailableNote.Controls.Add(this.txtCriticalTemp);
            this.cpnl_AvailableNote.Controls.Add(this.txtMolecularWeight);
            this.cpnl_AvailableNote.Controls.Add(this.txtZra);
            this.cpnl_AvailableNote.Controls.Add(this.txtCriticalPress);
            this.cpnl_AvailableNote.Controls.Add(this.txtFluidName);
            this.cpnl_AvailableNote.Controls.Add(this.lblFluidType);
            this.cpnl_AvailableNote.Controls.Add(this.lblSoundSpeed);
            this.cpnl_AvailableNote.Controls.Add(this.lblSpecificHeatRatioFactor);
            this.cpnl_AvailableNote.Controls.Add(this.lblMaxTemperatureViscosity);
            this.cpnl_AvailableNote.Controls.Add(this.lblAcentricFactor);
            this.cpnl_AvailableNote.Controls.Add(this.lblSpecificHeatRatio);
            this.cpnl_AvailableNote.Controls.Add(this.lblMinTemp);
            this.cpnl_AvailableNote.Controls.Add(this.lblCriticalTemperature);
            this.cpnl_AvailableNote.Controls.Add(this.lblMolecularWeight);
            this.cpnl_AvailableNote.Controls.Add(this.lblZra);
            this.cpnl_AvailableNote.Controls.Add(this.lblCriticalPressure);
            this.cpnl_AvailableNote.Controls.Add(this.lblFluidName);
            this.cpnl_AvailableNote.Controls.Add(this.btnClose);
            this.cpnl_AvailableNote.Controls.Add(this.grdFluidData);
            this.cpnl_AvailableNote.Controls.Add(this.btnDelete);
            this.cpnl_AvailableNote.Controls.Add(this.btnCancel);
            this.cpnl_AvailableNote.Controls.Add(this.btnSave);
            this.cpnl_AvailableNote.Controls.Add(this.btnAdd);
            this.cpnl_AvailableNote.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cpnl_AvailableNote.ForeColor = System.Drawing.Color.White;
            this.cpnl_AvailableNote.HeaderFont = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cpnl_AvailableNote.HeaderImage = null;
            this.cpnl_AvailableNote.HeaderLeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.cpnl_AvailableNote.HeaderRightColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.cpnl_AvailableNote.HeaderText = "cpnl_AvailableNote";
            this.cpnl_AvailableNote.HeaderTextColor = System.Drawing.Color.Transparent;
            this.cpnl_AvailableNote.IsCollapsible = false;
            this.cpnl_AvailableNote.Location = new System.Drawing.Point(-3, 0);
            this.cpnl_AvailableNote.Name = "cpnl_AvailableNote";
            this.cpnl_AvailableNote.Size = new System.Drawing.Size(812, 555);
            this.cpnl_AvailableNote.TabIndex = 100;
            // 
            // lblLiquid
            // 
            this.lblLiquid.AutoSize = true;
            this.lblLiquid.BackColor = System.Drawing.Color.Transparent;
            this.lblLiquid.ForeColor = System.Drawing.Color.Black;
            this.lblLiquid.Location = new System.Drawing.Point(716, 416);
            this.lblLiquid.Name = "lblLiquid";
            this.lblLiquid.Size = new System.Drawing.Size(40, 13);
            this.lblLiquid.TabIndex = 735;
            this.lblLiquid.Text = "Liquid";
            // 
            // lblGas
            // 
            this.lblGas.AutoSize = true;
            this.lblGas.BackColor = System.Drawing.Color.Transparent;
            this.lblGas.ForeColor = System.Drawing.Color.Black;
            this.lblGas.Location = new System.Drawing.Point(719, 397);
            this.lblGas.Name = "lblGas";
            this.lblGas.Size = new System.Drawing.Size(29, 13);
            this.lblGas.TabIndex = 734;
            this.lblGas.Text = "Gas";
            // 
            // chkGas
            // 
            this.chkGas.Location = new System.Drawing.Point(695, 397);
            this.chkGas.Name = "chkGas";
            this.chkGas.Size = new System.Drawing.Size(19, 17);
            this.chkGas.TabIndex = 732;
            this.chkGas.Text = "checkBox1";
            this.chkGas.UseVisualStyleBackColor = true;
            // 
            // chkLiquid
            // 
            this.chkLiquid.Location = new System.Drawing.Point(695, 417);
            this.chkLiquid.Name = "chkLiquid";
            this.chkLiquid.Size = new System.Drawing.Size(16, 13);
            this.chkLiquid.TabIndex = 733;
            this.chkLiquid.Text = "checkBox2";
            this.chkLiquid.UseVisualStyleBackColor = true;
            // 
            // txtSoundSpeed
            // 
            this.txtSoundSpeed.Location = new System.Drawing.Point(409, 405);
            this.txtSoundSpeed.Name = "txtSoundSpeed";
            this.txtSoundSpeed.Size = new System.Drawing.Size(100, 21);
            this.txtSoundSpeed.TabIndex = 8;
            this.txtSoundSpeed.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSoundSpeed_KeyPress);
            // 
            // txtSpecificHeatRatioFactor
            // 
            this.txtSpecificHeatRatioFactor.Location = new System.Drawing.Point(154, 400);
            this.txtSpecificHeatRatioFactor.Name = "txtSpecificHeatRatioFactor";
            this.txtSpecificHeatRatioFactor.Size = new System.Drawing.Size(116, 21);
            this.txtSpecificHeatRatioFactor.TabIndex = 4;
            this.txtSpecificHeatRatioFactor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSpecificHeatRatioFactor_KeyPress);
            // 
            // txtMaxTempViscosity
            // 
            this.txtMaxTempViscosity.Location = new System.Drawing.Point(695, 353);
            this.txtMaxTempViscosity.Name = "txtMaxTempViscosity";
            this.txtMaxTempViscosity.Size = new System.Drawing.Size(100, 21);
            this.txtMaxTempViscosity.TabIndex = 11;
            this.txtMaxTempViscosity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaxTempViscosity_KeyPress);
            // 
            // txtAcentricFactor
            // 
            this.txtAcentricFactor.Location = new System.Drawing.Point(409, 358);
            this.txtAcentricFactor.Name = "txtAcentricFactor";
            this.txtAcentricFactor.Size = new System.Drawing.Size(100, 21);
            this.txtAcentricFactor.TabIndex = 7;
            this.txtAcentricFactor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAcentricFactor_KeyPress);
            // 
            // txtSpecificHeatRatio
            // 
            this.txtSpecificHeatRatio.Location = new System.Drawing.Point(154, 359);
            this.txtSpecificHeatRatio.Name = "txtSpecificHeatRatio";
            this.txtSpecificHeatRatio.Size = new System.Drawing.Size(116, 21);
            this.txtSpecificHeatRatio.TabIndex = 3;
            this.txtSpecificHeatRatio.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSpecificHeatRatio_KeyPress);
            // 
            // txtMinTempViscosity
            // 
            this.txtMinTempViscosity.Location = new System.Drawing.Point(695, 310);
            this.txtMinTempViscosity.Name = "txtMinTempViscosity";
            this.txtMinTempViscosity.Size = new System.Drawing.Size(100, 21);
            this.txtMinTempViscosity.TabIndex = 10;
            this.txtMinTempViscosity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMinTempViscosity_KeyPress);
            // 
            // txtCriticalTemp
            // 
            this.txtCriticalTemp.Location = new System.Drawing.Point(409, 313);
            this.txtCriticalTemp.Name = "txtCriticalTemp";
            this.txtCriticalTemp.Size = new System.Drawing.Size(100, 21);
            this.txtCriticalTemp.TabIndex = 6;
            this.txtCriticalTemp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCriticalTemp_KeyPress);
            // 
            // txtMolecularWeight
            // 
            this.txtMolecularWeight.Location = new System.Drawing.Point(154, 313);
            this.txtMolecularWeight.Name = "txtMolecularWeight";
            this.txtMolecularWeight.Size = new System.Drawing.Size(116, 21);
            this.txtMolecularWeight.TabIndex = 2;
            this.txtMolecularWeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMolecularWeight_KeyPress);
            // 
            // txtZra
            // 
            this.txtZra.Location = new System.Drawing.Point(695, 267);
            this.txtZra.Name = "txtZra";
            this.txtZra.Size = new System.Drawing.Size(100, 21);
            this.txtZra.TabIndex = 9;
            this.txtZra.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtZra_KeyPress);
            // 
            // txtCriticalPress
            // 
            this.txtCriticalPress.Location = new System.Drawing.Point(409, 272);
            this.txtCriticalPress.Name = "txtCriticalPress";
            this.txtCriticalPress.Size = new System.Drawing.Size(100, 21);
            this.txtCriticalPress.TabIndex = 5;
            this.txtCriticalPress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCriticalPress_KeyPress);
            // 
            // txtFluidName
            // 
            this.txtFluidName.Location = new System.Drawing.Point(154, 275);
            this.txtFluidName.Name = "txtFluidName";
            this.txtFluidName.Size = new System.Drawing.Size(116, 21);
            this.txtFluidName.TabIndex = 1;
            // 
            // lblFluidType
            // 
            this.lblFluidType.AutoSize = true;
            this.lblFluidType.BackColor = System.Drawing.Color.Transparent;
            this.lblFluidType.ForeColor = System.Drawing.Color.Black;
            this.lblFluidType.Location = new System.Drawing.Point(524, 401);
            this.lblFluidType.Name = "lblFluidType";
            this.lblFluidType.Size = new System.Drawing.Size(65, 13);
            this.lblFluidType.TabIndex = 720;
            this.lblFluidType.Text = "Fluid Type";
            // 
            // lblSoundSpeed
            // 
            this.lblSoundSpeed.AutoSize = true;
            this.lblSoundSpeed.BackColor = System.Drawing.Color.Transparent;
            this.lblSoundSpeed.ForeColor = System.Drawing.Color.Black;
            this.lblSoundSpeed.Location = new System.Drawing.Point(285, 408);
            this.lblSoundSpeed.Name = "lblSoundSpeed";
            this.lblSoundSpeed.Size = new System.Drawing.Size(83, 13);
            this.lblSoundSpeed.TabIndex = 719;
            this.lblSoundSpeed.Text = "Sound Speed";
            // 
            // lblSpecificHeatRatioFactor
            // 
            this.lblSpecificHeatRatioFactor.AutoSize = true;
            this.lblSpecificHeatRatioFactor.BackColor = System.Drawing.Color.Transparent;
            this.lblSpecificHeatRatioFactor.ForeColor = System.Drawing.Color.Black;
            this.lblSpecificHeatRatioFactor.Location = new System.Drawing.Point(3, 401);
            this.lblSpecificHeatRatioFactor.Name = "lblSpecificHeatRatioFactor";
            this.lblSpecificHeatRatioFactor.Size = new System.Drawing.Size(153, 13);
            this.lblSpecificHeatRatioFactor.TabIndex = 718;
            this.lblSpecificHeatRatioFactor.Text = "Specific Heat Ratio Factor";
            // 
            // lblMaxTemperatureViscosity
            // 
            this.lblMaxTemperatureViscosity.AutoSize = true;
            this.lblMaxTemperatureViscosity.BackColor = System.Drawing.Color.Transparent;
            this.lblMaxTemperatureViscosity.ForeColor = System.Drawing.Color.Black;
            this.lblMaxTemperatureViscosity.Location = new System.Drawing.Point(526, 356);
            this.lblMaxTemperatureViscosity.Name = "lblMaxTemperatureViscosity";
            this.lblMaxTemperatureViscosity.Size = new System.Drawing.Size(162, 13);
            this.lblMaxTemperatureViscosity.TabIndex = 717;
            this.lblMaxTemperatureViscosity.Text = "Max Temperature Viscosity";
            // 
            // lblAcentricFactor
            // 
            this.lblAcentricFactor.AutoSize = true;
            this.lblAcentricFactor.BackColor = System.Drawing.Color.Transparent;
            this.lblAcentricFactor.ForeColor = System.Drawing.Color.Black;
            this.lblAcentricFactor.Location = new System.Drawing.Point(283, 361);
            this.lblAcentricFactor.Name = "lblAcentricFactor";
            this.lblAcentricFactor.Size = new System.Drawing.Size(92, 13);
            this.lblAcentricFactor.TabIndex = 716;
            this.lblAcentricFactor.Text = "Acentric Factor";
            // 
            // lblSpecificHeatRatio
            // 
            this.lblSpecificHeatRatio.AutoSize = true;
            this.lblSpecificHeatRatio.BackColor = System.Drawing.Color.Transparent;
            this.lblSpecificHeatRatio.ForeColor = System.Drawing.Color.Black;
            this.lblSpecificHeatRatio.Location = new System.Drawing.Point(7, 361);
            this.lblSpecificHeatRatio.Name = "lblSpecificHeatRatio";
            this.lblSpecificHeatRatio.Size = new System.Drawing.Size(114, 13);
            this.lblSpecificHeatRatio.TabIndex = 715;
            this.lblSpecificHeatRatio.Text = "Specific Heat Ratio";
            // 
            // lblMinTemp
            // 
            this.lblMinTemp.AutoSize = true;
            this.lblMinTemp.BackColor = System.Drawing.Color.Transparent;
            this.lblMinTemp.ForeColor = System.Drawing.Color.Black;
            this.lblMinTemp.Location = new System.Drawing.Point(530, 316);
            this.lblMinTemp.Name = "lblMinTemp";
            this.lblMinTemp.Size = new System.Drawing.Size(158, 13);
            this.lblMinTemp.TabIndex = 714;
            this.lblMinTemp.Text = "Min Temperature Viscosity";
            // 
            // lblCriticalTemperature
            // 
            this.lblCriticalTemperature.AutoSize = true;
            this.lblCriticalTemperature.BackColor = System.Drawing.Color.Transparent;
            this.lblCriticalTemperature.ForeColor = System.Drawing.Color.Black;
            this.lblCriticalTemperature.Location = new System.Drawing.Point(282, 313);
            this.lblCriticalTemperature.Name = "lblCriticalTemperature";
            this.lblCriticalTemperature.Size = new System.Drawing.Size(125, 13);
            this.lblCriticalTemperature.TabIndex = 713;
            this.lblCriticalTemperature.Text = "Critical Temperature";
            // 
            // lblMolecularWeight
            // 
            this.lblMolecularWeight.AutoSize = true;
            this.lblMolecularWeight.BackColor = System.Drawing.Color.Transparent;
            this.lblMolecularWeight.ForeColor = System.Drawing.Color.Black;
            this.lblMolecularWeight.Location = new System.Drawing.Point(7, 313);
            this.lblMolecularWeight.Name = "lblMolecularWeight";
            this.lblMolecularWeight.Size = new System.Drawing.Size(104, 13);
            this.lblMolecularWeight.TabIndex = 712;
            this.lblMolecularWeight.Text = "Molecular Weight";
            // 
            // lblZra
            // 
            this.lblZra.AutoSize = true;
            this.lblZra.BackColor = System.Drawing.Color.Transparent;
            this.lblZra.ForeColor = System.Drawing.Color.Black;
            this.lblZra.Location = new System.Drawing.Point(530, 273);
            this.lblZra.Name = "lblZra";
            this.lblZra.Size = new System.Drawing.Size(31, 13);
            this.lblZra.TabIndex = 711;
            this.lblZra.Text = "ZRA";
            // 
            // lblCriticalPressure
            // 
            this.lblCriticalPressure.AutoSize = true;
            this.lblCriticalPressure.BackColor = System.Drawing.Color.Transparent;
            this.lblCriticalPressure.ForeColor = System.Drawing.Color.Black;
            this.lblCriticalPressure.Location = new System.Drawing.Point(284, 275);
            this.lblCriticalPressure.Name = "lblCriticalPressure";
            this.lblCriticalPressure.Size = new System.Drawing.Size(101, 13);
            this.lblCriticalPressure.TabIndex = 710;
            this.lblCriticalPressure.Text = "Critical Pressure";
            // 
            // lblFluidName
            // 
            this.lblFluidName.AutoSize = true;
            this.lblFluidName.BackColor = System.Drawing.Color.Transparent;
            this.lblFluidName.ForeColor = System.Drawing.Color.Black;
            this.lblFluidName.Location = new System.Drawing.Point(7, 275);
            this.lblFluidName.Name = "lblFluidName";
            this.lblFluidName.Size = new System.Drawing.Size(66, 13);
            this.lblFluidName.TabIndex = 709;
            this.lblFluidName.Text = "FluidName";
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(235)))), ((int)(((byte)(252)))));
            this.btnClose.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnClose.Location = new System.Drawing.Point(704, 479);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 708;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Black;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // grdFluidData
            // 
            this.grdFluidData.AllowColMove = false;
            this.grdFluidData.AllowFilter = false;
            this.grdFluidData.AllowRowSizing = C1.Win.C1TrueDBGrid.RowSizingEnum.None;
            this.grdFluidData.AllowUpdate = false;
            this.grdFluidData.AllowUpdateOnBlur = false;
            this.grdFluidData.BackColor = System.Drawing.Color.Gainsboro;
            this.grdFluidData.CaptionHeight = 17;
            this.grdFluidData.CellTipsWidth = 50;
            this.grdFluidData.ExtendRightColumn = true;
            this.grdFluidData.FetchRowStyles = true;
            this.grdFluidData.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grdFluidData.ForeColor = System.Drawing.SystemColors.Desktop;
            this.grdFluidData.GroupByCaption = "Drag a column header here to group by that column";
            this.grdFluidData.Images.Add(((System.Drawing.Image)(resources.GetObject("grdFluidData.Images"))));
            this.grdFluidData.Location = new System.Drawing.Point(5, 20);
            this.grdFluidData.MarqueeStyle = C1.Win.C1TrueDBGrid.MarqueeEnum.HighlightRow;
            this.grdFluidData.Name = "grdFluidData";
            this.grdFluidData.PreviewInfo.Location = new System.Drawing.Point(0, 0);
            this.grdFluidData.PreviewInfo.Size = new System.Drawing.Size(0, 0);
            this.grdFluidData.PreviewInfo.ZoomFactor = 75D;
            this.grdFluidData.PrintInfo.PageSettings = ((System.Drawing.Printing.PageSettings)(resources.GetObject("grdFluidData.PrintInfo.PageSettings")));
            this.grdFluidData.RowHeight = 15;
            this.grdFluidData.RowSubDividerColor = System.Drawing.Color.Gainsboro;
            this.grdFluidData.Size = new System.Drawing.Size(801, 232);
            this.grdFluidData.TabIndex = 1;
            this.grdFluidData.Text = "c1TrueDBGrid1";
            this.grdFluidData.RowColChange += new C1.Win.C1TrueDBGrid.RowColChangeEventHandler(this.grdFluidData_RowColChange);
            this.grdFluidData.Click += new System.EventHandler(this.grdFluidData_Click);
            this.grdFluidData.PropBag = resources.GetString("grdFluidData.PropBag");
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(235)))), ((int)(((byte)(252)))));
            this.btnDelete.Enabled = false;
            this.btnDelete.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnDelete.Location = new System.Drawing.Point(461, 479);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 705;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Black;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(235)))), ((int)(((byte)(252)))));
            this.btnCancel.Enabled = false;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnCancel.Location = new System.Drawing.Point(623, 479);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 707;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Black;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(235)))), ((int)(((byte)(252)))));
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSave.Location = new System.Drawing.Point(542, 479);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 706;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Black;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(235)))), ((int)(((byte)(252)))));
            this.btnAdd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdd.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnAdd.Location = new System.Drawing.Point(380, 479);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 704;
            this.btnAdd.Text = "Add";
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Black;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // frmFluidData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(809, 509);
            this.Controls.Add(this.cpnl_AvailableNote);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFluidData";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Fluid Data";
            this.Load += new System.EventHandler(this.frmFluidData_Load);
            this.cpnl_AvailableNote.ResumeLayout(false);
            this.cpnl_AvailableNote.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdFluidData)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private OVT.CustomControls.CollapsiblePanel cpnl_AvailableNote;
        private C1.Win.C1Input.C1Button btnClose;
        private C1.Win.C1Input.C1Button btnCancel;
        private C1.Win.C1Input.C1Button btnSave;
        private C1.Win.C1Input.C1Button btnDelete;
        private C1.Win.C1Input.C1Button btnAdd;
        public C1.Win.C1TrueDBGrid.C1TrueDBGrid grdFluidData;
        private System.Windows.Forms.Label lblCriticalPressure;
        private System.Windows.Forms.Label lblFluidName;
        private System.Windows.Forms.CheckBox chkLiquid;
        private System.Windows.Forms.CheckBox chkGas;
        private System.Windows.Forms.TextBox txtSoundSpeed;
        private System.Windows.Forms.TextBox txtSpecificHeatRatioFactor;
        private System.Windows.Forms.TextBox txtMaxTempViscosity;
        private System.Windows.Forms.TextBox txtAcentricFactor;
        private System.Windows.Forms.TextBox txtSpecificHeatRatio;
        private System.Windows.Forms.TextBox txtMinTempViscosity;
        private System.Windows.Forms.TextBox txtCriticalTemp;
        private System.Windows.Forms.TextBox txtMolecularWeight;
        private System.Windows.Forms.TextBox txtZra;
        private System.Windows.Forms.TextBox txtCriticalPress;
        private System.Windows.Forms.TextBox txtFluidName;
        private System.Windows.Forms.Label lblFluidType;
        private System.Windows.Forms.Label lblSoundSpeed;
        private System.Windows.Forms.Label lblSpecificHeatRatioFactor;
        private System.Windows.Forms.Label lblMaxTemperatureViscosity;
        private System.Windows.Forms.Label lblAcentricFactor;
        private System.Windows.Forms.Label lblSpecificHeatRatio;
        private System.Windows.Forms.Label lblMinTemp;
        private System.Windows.Forms.Label lblCriticalTemperature;
        private System.Windows.Forms.Label lblMolecularWeight;
        private System.Windows.Forms.Label lblZra;
        private System.Windows.Forms.Label lblLiquid;
        private System.Windows.Forms.Label lblGas;
    }
}
