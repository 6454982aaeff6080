namespace MelvaRo.Forms
{
    partial class frmTwoPhaseSizingDetails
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTwoPhaseSizingDetails));
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.collapsiblePanel4 = new OVT.CustomControls.CollapsiblePanel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.lblLiqMassFlowRateUnit = new System.Windows.Forms.Label();
            this.lblGasVolumetricFlowRateUnit = new System.Windows.Forms.Label();
            this.lblOutletPressUnit = new System.Windows.Forms.Label();
            this.lblLiqChockedFlowPDropUnit = new System.Windows.Forms.Label();
            this.lblGasChockedFlowPDropUnit = new System.Windows.Forms.Label();
            this.lblFlowCofficientCv = new System.Windows.Forms.Label();
            this.lblCvGas = new System.Windows.Forms.Label();
            this.lblCvLiquid = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.lblOutLetPressure = new System.Windows.Forms.Label();
            this.lblGasVolumetricFlowRate = new System.Windows.Forms.Label();
            this.lblXsizingGas = new System.Windows.Forms.Label();
            this.lblLiqCriPressDropRatioFactor = new System.Windows.Forms.Label();
            this.lblTwoPhaseCorrectionFactor = new System.Windows.Forms.Label();
            this.lblLiqMassFlowRate = new System.Windows.Forms.Label();
            this.lblLiquidChokedFlowPressDrop = new System.Windows.Forms.Label();
            this.lblGasVolumeRatio = new System.Windows.Forms.Label();
            this.lblGasChockedFlowPressDrop = new System.Windows.Forms.Label();
            this.lblValvedpPressureRatio = new System.Windows.Forms.Label();
            this.grdSizingDetails = new C1.Win.C1TrueDBGrid.C1TrueDBGrid();
            this.btnClose = new C1.Win.C1Input.C1Button();
            this.collapsiblePanel4.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdSizingDetails)).BeginInit();
            this.SuspendLayout();
            // 
            // collapsiblePanel4
            // 
            this.collapsiblePanel4.BackColor = System.Drawing.Color.Transparent;
            this.collapsiblePanel4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.collapsiblePanel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.collapsiblePanel4.Controls.Add(this.panel5);
            this.collapsiblePanel4.HeaderFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.collapsiblePanel4.HeaderImage = null;
            this.collapsiblePanel4.HeaderLeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.collapsiblePanel4.HeaderRightColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.collapsiblePanel4.HeaderText = " ";
            this.collapsiblePanel4.HeaderTextColor = System.Drawing.Color.White;
            this.collapsiblePanel4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.collapsiblePanel4.IsCollapsible = false;
            this.collapsiblePanel4.Location = new System.Drawing.Point(-2, -1);
            this.collapsiblePanel4.Name = "collapsiblePanel4";
            this.collapsiblePanel4.ShowHeaderSeparator = false;
            this.collapsiblePanel4.Size = new System.Drawing.Size(617, 408);
            this.collapsiblePanel4.TabIndex = 23;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.White;
            this.panel5.Controls.Add(this.lblLiqMassFlowRateUnit);
            this.panel5.Controls.Add(this.lblGasVolumetricFlowRateUnit);
            this.panel5.Controls.Add(this.lblOutletPressUnit);
            this.panel5.Controls.Add(this.lblLiqChockedFlowPDropUnit);
            this.panel5.Controls.Add(this.lblGasChockedFlowPDropUnit);
            this.panel5.Controls.Add(this.lblFlowCofficientCv);
            this.panel5.Controls.Add(this.lblCvGas);
            this.panel5.Controls.Add(this.lblCvLiquid);
            this.panel5.Controls.Add(this.label10);
            this.panel5.Controls.Add(this.lblOutLetPressure);
            this.panel5.Controls.Add(this.lblGasVolumetricFlowRate);
            this.panel5.Controls.Add(this.lblXsizingGas);
            this.panel5.Controls.Add(this.lblLiqCriPressDropRatioFactor);
            this.panel5.Controls.Add(this.lblTwoPhaseCorrectionFactor);
            this.panel5.Controls.Add(this.lblLiqMassFlowRate);
            this.panel5.Controls.Add(this.lblLiquidChokedFlowPressDrop);
            this.panel5.Controls.Add(this.lblGasVolumeRatio);
            this.panel5.Controls.Add(this.lblGasChockedFlowPressDrop);
            this.panel5.Controls.Add(this.lblValvedpPressureRatio);
            this.panel5.Controls.Add(this.grdSizingDetails);
            this.panel5.Controls.Add(this.btnClose);
            this.panel5.Location = new System.Drawing.Point(0, 16);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(614, 391);
            this.panel5.TabIndex = 1;
            // 
            // lblLiqMassFlowRateUnit
            // 
            this.lblLiqMassFlowRateUnit.AutoSize = true;
            this.lblLiqMassFlowRateUnit.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblLiqMassFlowRateUnit.Location = new System.Drawing.Point(519, 272);
            this.lblLiqMassFlowRateUnit.Name = "lblLiqMassFlowRateUnit";
            this.lblLiqMassFlowRateUnit.Size = new System.Drawing.Size(29, 13);
            this.lblLiqMassFlowRateUnit.TabIndex = 815;
            this.lblLiqMassFlowRateUnit.Text = "lb/h";
            // 
            // lblGasVolumetricFlowRateUnit
            // 
            this.lblGasVolumetricFlowRateUnit.AutoSize = true;
            this.lblGasVolumetricFlowRateUnit.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblGasVolumetricFlowRateUnit.Location = new System.Drawing.Point(519, 229);
            this.lblGasVolumetricFlowRateUnit.Name = "lblGasVolumetricFlowRateUnit";
            this.lblGasVolumetricFlowRateUnit.Size = new System.Drawing.Size(30, 13);
            this.lblGasVolumetricFlowRateUnit.TabIndex = 814;
            this.lblGasVolumetricFlowRateUnit.Text = "scfh";
            // 
            // lblOutletPressUnit
            // 
            this.lblOutletPressUnit.AutoSize = true;
            this.lblOutletPressUnit.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblOutletPressUnit.Location = new System.Drawing.Point(519, 205);
            this.lblOutletPressUnit.Name = "lblOutletPressUnit";
            this.lblOutletPressUnit.Size = new System.Drawing.Size(30, 13);
            this.lblOutletPressUnit.TabIndex = 813;
            this.lblOutletPressUnit.Text = "psig";
            // 
            // lblLiqChockedFlowPDropUnit
            // 
            this.lblLiqChockedFlowPDropUnit.AutoSize = true;
            this.lblLiqChockedFlowPDropUnit.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblLiqChockedFlowPDropUnit.Location = new System.Drawing.Point(519, 135);
            this.lblLiqChockedFlowPDropUnit.Name = "lblLiqChockedFlowPDropUnit";
            this.lblLiqChockedFlowPDropUnit.Size = new System.Drawing.Size(23, 13);
            this.lblLiqChockedFlowPDropUnit.TabIndex = 812;
            this.lblLiqChockedFlowPDropUnit.Text = "psi";
            // 
            // lblGasChockedFlowPDropUnit
            // 
            this.lblGasChockedFlowPDropUnit.AutoSize = true;
            this.lblGasChockedFlowPDropUnit.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblGasChockedFlowPDropUnit.Location = new System.Drawing.Point(520, 110);
            this.lblGasChockedFlowPDropUnit.Name = "lblGasChockedFlowPDropUnit";
            this.lblGasChockedFlowPDropUnit.Size = new System.Drawing.Size(23, 13);
            this.lblGasChockedFlowPDropUnit.TabIndex = 811;
            this.lblGasChockedFlowPDropUnit.Text = "psi";
            // 
            // lblFlowCofficientCv
            // 
            this.lblFlowCofficientCv.AutoSize = true;
            this.lblFlowCofficientCv.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFlowCofficientCv.ForeColor = System.Drawing.Color.Black;
            this.lblFlowCofficientCv.Location = new System.Drawing.Point(148, 15);
            this.lblFlowCofficientCv.Name = "lblFlowCofficientCv";
            this.lblFlowCofficientCv.Size = new System.Drawing.Size(116, 13);
            this.lblFlowCofficientCv.TabIndex = 810;
            this.lblFlowCofficientCv.Text = "Flow Cofficient(Cv)";
            this.lblFlowCofficientCv.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCvGas
            // 
            this.lblCvGas.AutoSize = true;
            this.lblCvGas.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCvGas.ForeColor = System.Drawing.Color.Black;
            this.lblCvGas.Location = new System.Drawing.Point(215, 39);
            this.lblCvGas.Name = "lblCvGas";
            this.lblCvGas.Size = new System.Drawing.Size(49, 13);
            this.lblCvGas.TabIndex = 809;
            this.lblCvGas.Text = "Cv Gas";
            this.lblCvGas.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCvLiquid
            // 
            this.lblCvLiquid.AutoSize = true;
            this.lblCvLiquid.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCvLiquid.ForeColor = System.Drawing.Color.Black;
            this.lblCvLiquid.Location = new System.Drawing.Point(204, 63);
            this.lblCvLiquid.Name = "lblCvLiquid";
            this.lblCvLiquid.Size = new System.Drawing.Size(60, 13);
            this.lblCvLiquid.TabIndex = 808;
            this.lblCvLiquid.Text = "Cv Liquid";
            this.lblCvLiquid.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Location = new System.Drawing.Point(52, 360);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(224, 13);
            this.label10.TabIndex = 807;
            this.label10.Text = "Actual gas phase flow at inlet of valve";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label10.Visible = false;
            // 
            // lblOutLetPressure
            // 
            this.lblOutLetPressure.AutoSize = true;
            this.lblOutLetPressure.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOutLetPressure.ForeColor = System.Drawing.Color.Black;
            this.lblOutLetPressure.Location = new System.Drawing.Point(169, 205);
            this.lblOutLetPressure.Name = "lblOutLetPressure";
            this.lblOutLetPressure.Size = new System.Drawing.Size(95, 13);
            this.lblOutLetPressure.TabIndex = 806;
            this.lblOutLetPressure.Text = "Outlet Pressure";
            this.lblOutLetPressure.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblGasVolumetricFlowRate
            // 
            this.lblGasVolumetricFlowRate.AutoSize = true;
            this.lblGasVolumetricFlowRate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGasVolumetricFlowRate.ForeColor = System.Drawing.Color.Black;
            this.lblGasVolumetricFlowRate.Location = new System.Drawing.Point(111, 229);
            this.lblGasVolumetricFlowRate.Name = "lblGasVolumetricFlowRate";
            this.lblGasVolumetricFlowRate.Size = new System.Drawing.Size(152, 13);
            this.lblGasVolumetricFlowRate.TabIndex = 805;
            this.lblGasVolumetricFlowRate.Text = "Gas Volumetric Flow Rate";
            this.lblGasVolumetricFlowRate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblXsizingGas
            // 
            this.lblXsizingGas.AutoSize = true;
            this.lblXsizingGas.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblXsizingGas.ForeColor = System.Drawing.Color.Black;
            this.lblXsizingGas.Location = new System.Drawing.Point(191, 293);
            this.lblXsizingGas.Name = "lblXsizingGas";
            this.lblXsizingGas.Size = new System.Drawing.Size(73, 13);
            this.lblXsizingGas.TabIndex = 804;
            this.lblXsizingGas.Text = "Xsizing Gas";
            this.lblXsizingGas.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblLiqCriPressDropRatioFactor
            // 
            this.lblLiqCriPressDropRatioFactor.AutoSize = true;
            this.lblLiqCriPressDropRatioFactor.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLiqCriPressDropRatioFactor.ForeColor = System.Drawing.Color.Black;
            this.lblLiqCriPressDropRatioFactor.Location = new System.Drawing.Point(32, 159);
            this.lblLiqCriPressDropRatioFactor.Name = "lblLiqCriPressDropRatioFactor";
            this.lblLiqCriPressDropRatioFactor.Size = new System.Drawing.Size(232, 13);
            this.lblLiqCriPressDropRatioFactor.TabIndex = 803;
            this.lblLiqCriPressDropRatioFactor.Text = "Liquid critical pressure drop ratio factor";
            this.lblLiqCriPressDropRatioFactor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTwoPhaseCorrectionFactor
            // 
            this.lblTwoPhaseCorrectionFactor.AutoSize = true;
            this.lblTwoPhaseCorrectionFactor.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTwoPhaseCorrectionFactor.ForeColor = System.Drawing.Color.Black;
            this.lblTwoPhaseCorrectionFactor.Location = new System.Drawing.Point(108, 182);
            this.lblTwoPhaseCorrectionFactor.Name = "lblTwoPhaseCorrectionFactor";
            this.lblTwoPhaseCorrectionFactor.Size = new System.Drawing.Size(155, 13);
            this.lblTwoPhaseCorrectionFactor.TabIndex = 802;
            this.lblTwoPhaseCorrectionFactor.Text = "2-Phase Correction Factor";
            this.lblTwoPhaseCorrectionFactor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblLiqMassFlowRate
            // 
            this.lblLiqMassFlowRate.AutoSize = true;
            this.lblLiqMassFlowRate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLiqMassFlowRate.ForeColor = System.Drawing.Color.Black;
            this.lblLiqMassFlowRate.Location = new System.Drawing.Point(133, 272);
            this.lblLiqMassFlowRate.Name = "lblLiqMassFlowRate";
            this.lblLiqMassFlowRate.Size = new System.Drawing.Size(131, 13);
            this.lblLiqMassFlowRate.TabIndex = 801;
            this.lblLiqMassFlowRate.Text = "Liquid Mass Flow Rate";
            this.lblLiqMassFlowRate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblLiquidChokedFlowPressDrop
            // 
            this.lblLiquidChokedFlowPressDrop.AutoSize = true;
            this.lblLiquidChokedFlowPressDrop.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLiquidChokedFlowPressDrop.ForeColor = System.Drawing.Color.Black;
            this.lblLiquidChokedFlowPressDrop.Location = new System.Drawing.Point(68, 135);
            this.lblLiquidChokedFlowPressDrop.Name = "lblLiquidChokedFlowPressDrop";
            this.lblLiquidChokedFlowPressDrop.Size = new System.Drawing.Size(196, 13);
            this.lblLiquidChokedFlowPressDrop.TabIndex = 800;
            this.lblLiquidChokedFlowPressDrop.Text = "Liquid choked flow pressure drop";
            this.lblLiquidChokedFlowPressDrop.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblGasVolumeRatio
            // 
            this.lblGasVolumeRatio.AutoSize = true;
            this.lblGasVolumeRatio.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGasVolumeRatio.ForeColor = System.Drawing.Color.Black;
            this.lblGasVolumeRatio.Location = new System.Drawing.Point(155, 249);
            this.lblGasVolumeRatio.Name = "lblGasVolumeRatio";
            this.lblGasVolumeRatio.Size = new System.Drawing.Size(108, 13);
            this.lblGasVolumeRatio.TabIndex = 799;
            this.lblGasVolumeRatio.Text = "Gas Volume Ratio";
            this.lblGasVolumeRatio.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblGasChockedFlowPressDrop
            // 
            this.lblGasChockedFlowPressDrop.AutoSize = true;
            this.lblGasChockedFlowPressDrop.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGasChockedFlowPressDrop.ForeColor = System.Drawing.Color.Black;
            this.lblGasChockedFlowPressDrop.Location = new System.Drawing.Point(79, 111);
            this.lblGasChockedFlowPressDrop.Name = "lblGasChockedFlowPressDrop";
            this.lblGasChockedFlowPressDrop.Size = new System.Drawing.Size(185, 13);
            this.lblGasChockedFlowPressDrop.TabIndex = 798;
            this.lblGasChockedFlowPressDrop.Text = "Gas choked flow pressure drop";
            this.lblGasChockedFlowPressDrop.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblValvedpPressureRatio
            // 
            this.lblValvedpPressureRatio.AutoSize = true;
            this.lblValvedpPressureRatio.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValvedpPressureRatio.ForeColor = System.Drawing.Color.Black;
            this.lblValvedpPressureRatio.Location = new System.Drawing.Point(104, 87);
            this.lblValvedpPressureRatio.Name = "lblValvedpPressureRatio";
            this.lblValvedpPressureRatio.Size = new System.Drawing.Size(159, 13);
            this.lblValvedpPressureRatio.TabIndex = 797;
            this.lblValvedpPressureRatio.Text = "Valve dP/P1 pressure ratio";
            this.lblValvedpPressureRatio.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // grdSizingDetails
            // 
            this.grdSizingDetails.AllowArrows = false;
            this.grdSizingDetails.AllowColMove = false;
            this.grdSizingDetails.AllowColSelect = false;
            this.grdSizingDetails.AllowRowSelect = false;
            this.grdSizingDetails.AllowRowSizing = C1.Win.C1TrueDBGrid.RowSizingEnum.None;
            this.grdSizingDetails.AllowSort = false;
            this.grdSizingDetails.AllowUpdate = false;
            this.grdSizingDetails.BackColor = System.Drawing.Color.Gainsboro;
            this.grdSizingDetails.CaptionHeight = 17;
            this.grdSizingDetails.CellTips = C1.Win.C1TrueDBGrid.CellTipEnum.Floating;
            this.grdSizingDetails.CellTipsDelay = 100;
            this.grdSizingDetails.CellTipsWidth = 50;
            this.grdSizingDetails.ColumnHeaders = false;
            this.grdSizingDetails.ExtendRightColumn = true;
            this.grdSizingDetails.FetchRowStyles = true;
            this.grdSizingDetails.FlatStyle = C1.Win.C1TrueDBGrid.FlatModeEnum.Flat;
            this.grdSizingDetails.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grdSizingDetails.GroupByCaption = "Drag a column header here to group by that column";
            this.grdSizingDetails.Images.Add(((System.Drawing.Image)(resources.GetObject("grdSizingDetails.Images"))));
            this.grdSizingDetails.Location = new System.Drawing.Point(273, 15);
            this.grdSizingDetails.Name = "grdSizingDetails";
            this.grdSizingDetails.PreviewInfo.Location = new System.Drawing.Point(0, 0);
            this.grdSizingDetails.PreviewInfo.Size = new System.Drawing.Size(0, 0);
            this.grdSizingDetails.PreviewInfo.ZoomFactor = 75D;
            this.grdSizingDetails.PrintInfo.PageSettings = ((System.Drawing.Printing.PageSettings)(resources.GetObject("grdSizingDetails.PrintInfo.PageSettings")));
            this.grdSizingDetails.RecordSelectors = false;
            this.grdSizingDetails.RowHeight = 15;
            this.grdSizingDetails.RowSubDividerColor = System.Drawing.Color.Gainsboro;
            this.grdSizingDetails.Size = new System.Drawing.Size(245, 299);
            this.grdSizingDetails.TabIndex = 710;
            this.grdSizingDetails.PropBag = resources.GetString("grdSizingDetails.PropBag");
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(235)))), ((int)(((byte)(252)))));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnClose.Location = new System.Drawing.Point(430, 350);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(88, 23);
            this.btnClose.TabIndex = 709;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.btnClose.MouseHover += new System.EventHandler(this.btnClose_MouseHover);
            // 
            // frmTwoPhaseSizingDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(614, 406);
            this.Controls.Add(this.collapsiblePanel4);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTwoPhaseSizingDetails";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Sizing OutPut";
            this.Load += new System.EventHandler(this.frmTwoPhaseSizingDetails_Load);
            this.collapsiblePanel4.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdSizingDetails)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ColorDialog colorDialog1;
        private OVT.CustomControls.CollapsiblePanel collapsiblePanel4;
        private System.Windows.Forms.Panel panel5;
        private C1.Win.C1Input.C1Button btnClose;
        public C1.Win.C1TrueDBGrid.C1TrueDBGrid grdSizingDetails;
        
        private System.Windows.Forms.Label lblFlowCofficientCv;
        private System.Windows.Forms.Label lblCvGas;
        private System.Windows.Forms.Label lblCvLiquid;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lblOutLetPressure;
        private System.Windows.Forms.Label lblGasVolumetricFlowRate;
        private System.Windows.Forms.Label lblXsizingGas;
        private System.Windows.Forms.Label lblLiqCriPressDropRatioFactor;
        private System.Windows.Forms.Label lblTwoPhaseCorrectionFactor;
        private System.Windows.Forms.Label lblLiqMassFlowRate;
        private System.Windows.Forms.Label lblLiquidChokedFlowPressDrop;
        private System.Windows.Forms.Label lblGasVolumeRatio;
        private System.Windows.Forms.Label lblGasChockedFlowPressDrop;
        private System.Windows.Forms.Label lblValvedpPressureRatio;
        private System.Windows.Forms.Label lblLiqMassFlowRateUnit;
        private System.Windows.Forms.Label lblGasVolumetricFlowRateUnit;
        private System.Windows.Forms.Label lblOutletPressUnit;
        private System.Windows.Forms.Label lblLiqChockedFlowPDropUnit;
        private System.Windows.Forms.Label lblGasChockedFlowPDropUnit;
    }
}
