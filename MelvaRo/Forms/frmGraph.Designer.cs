namespace MelvaRo.Forms
{
    partial class frmGraph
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGraph));
            this.c1Chart1 = new C1.Win.C1Chart.C1Chart();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pnlCalrivan_Graph = new System.Windows.Forms.Panel();
            this.txtCalrivanGValveSize = new System.Windows.Forms.TextBox();
            this.lblCalrivanValveSize = new System.Windows.Forms.Label();
            this.txtCalrivanGValveSeries = new System.Windows.Forms.TextBox();
            this.txtCalrivanGFlowChar = new System.Windows.Forms.TextBox();
            this.txtCalrivanGRatedCv = new System.Windows.Forms.TextBox();
            this.lblCalrivanFlowChar = new System.Windows.Forms.Label();
            this.lblCalrivanRatedCv = new System.Windows.Forms.Label();
            this.lblCalrivanValveSeries = new System.Windows.Forms.Label();
            this.pnlElsato_Graph = new System.Windows.Forms.Panel();
            this.lblValveSeries = new System.Windows.Forms.Label();
            this.lblValveSize = new System.Windows.Forms.Label();
            this.lblTrimType = new System.Windows.Forms.Label();
            this.txtValveSize = new System.Windows.Forms.TextBox();
            this.lblRatedCv = new System.Windows.Forms.Label();
            this.txtValveseries = new System.Windows.Forms.TextBox();
            this.lblFlowChar = new System.Windows.Forms.Label();
            this.txtFlowChar = new System.Windows.Forms.TextBox();
            this.txtTirmType = new System.Windows.Forms.TextBox();
            this.txtRatedCV = new System.Windows.Forms.TextBox();
            this.c1GrdCurv = new C1.Win.C1TrueDBGrid.C1TrueDBGrid();
            this.collapsiblePanel1 = new OVT.CustomControls.CollapsiblePanel();
            this.lblGraphPoint = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.c1Chart1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.pnlCalrivan_Graph.SuspendLayout();
            this.pnlElsato_Graph.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1GrdCurv)).BeginInit();
            this.collapsiblePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // c1Chart1
            // 
            this.c1Chart1.BackColor = System.Drawing.SystemColors.Window;
            this.c1Chart1.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.c1Chart1.ForeColor = System.Drawing.Color.White;
            this.c1Chart1.Location = new System.Drawing.Point(264, 41);
            this.c1Chart1.Name = "c1Chart1";
            this.c1Chart1.PropBag = resources.GetString("c1Chart1.PropBag");
            this.c1Chart1.Size = new System.Drawing.Size(562, 423);
            this.c1Chart1.TabIndex = 19;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.pnlCalrivan_Graph);
            this.groupBox1.Controls.Add(this.pnlElsato_Graph);
            this.groupBox1.ForeColor = System.Drawing.Color.Black;
            this.groupBox1.Location = new System.Drawing.Point(9, 34);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(249, 431);
            this.groupBox1.TabIndex = 17;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Valve Details";
            // 
            // pnlCalrivan_Graph
            // 
            this.pnlCalrivan_Graph.BackColor = System.Drawing.Color.White;
            this.pnlCalrivan_Graph.Controls.Add(this.txtCalrivanGValveSize);
            this.pnlCalrivan_Graph.Controls.Add(this.lblCalrivanValveSize);
            this.pnlCalrivan_Graph.Controls.Add(this.txtCalrivanGValveSeries);
            this.pnlCalrivan_Graph.Controls.Add(this.txtCalrivanGFlowChar);
            this.pnlCalrivan_Graph.Controls.Add(this.txtCalrivanGRatedCv);
            this.pnlCalrivan_Graph.Controls.Add(this.lblCalrivanFlowChar);
            this.pnlCalrivan_Graph.Controls.Add(this.lblCalrivanRatedCv);
            this.pnlCalrivan_Graph.Controls.Add(this.lblCalrivanValveSeries);
            this.pnlCalrivan_Graph.Location = new System.Drawing.Point(4, 23);
            this.pnlCalrivan_Graph.Name = "pnlCalrivan_Graph";
            this.pnlCalrivan_Graph.Size = new System.Drawing.Size(239, 170);
            this.pnlCalrivan_Graph.TabIndex = 29;
            // 
            // txtCalrivanGValveSize
            // 
            this.txtCalrivanGValveSize.Location = new System.Drawing.Point(96, 46);
            this.txtCalrivanGValveSize.Name = "txtCalrivanGValveSize";
            this.txtCalrivanGValveSize.ReadOnly = true;
            this.txtCalrivanGValveSize.Size = new System.Drawing.Size(136, 21);
            this.txtCalrivanGValveSize.TabIndex = 30;
            // 
            // lblCalrivanValveSize
            // 
            this.lblCalrivanValveSize.AutoSize = true;
            this.lblCalrivanValveSize.Location = new System.Drawing.Point(7, 49);
            this.lblCalrivanValveSize.Name = "lblCalrivanValveSize";
            this.lblCalrivanValveSize.Size = new System.Drawing.Size(67, 13);
            this.lblCalrivanValveSize.TabIndex = 29;
            this.lblCalrivanValveSize.Text = "Valve Size";
            // 
            // txtCalrivanGValveSeries
            // 
            this.txtCalrivanGValveSeries.Location = new System.Drawing.Point(96, 21);
            this.txtCalrivanGValveSeries.Name = "txtCalrivanGValveSeries";
            this.txtCalrivanGValveSeries.ReadOnly = true;
            this.txtCalrivanGValveSeries.Size = new System.Drawing.Size(136, 21);
            this.txtCalrivanGValveSeries.TabIndex = 28;
            // 
            // txtCalrivanGFlowChar
            // 
            this.txtCalrivanGFlowChar.Location = new System.Drawing.Point(96, 73);
            this.txtCalrivanGFlowChar.Name = "txtCalrivanGFlowChar";
            this.txtCalrivanGFlowChar.ReadOnly = true;
            this.txtCalrivanGFlowChar.Size = new System.Drawing.Size(136, 21);
            this.txtCalrivanGFlowChar.TabIndex = 27;
            // 
            // txtCalrivanGRatedCv
            // 
            this.txtCalrivanGRatedCv.Location = new System.Drawing.Point(96, 101);
            this.txtCalrivanGRatedCv.Name = "txtCalrivanGRatedCv";
            this.txtCalrivanGRatedCv.ReadOnly = true;
            this.txtCalrivanGRatedCv.Size = new System.Drawing.Size(136, 21);
            this.txtCalrivanGRatedCv.TabIndex = 26;
            // 
            // lblCalrivanFlowChar
            // 
            this.lblCalrivanFlowChar.AutoSize = true;
            this.lblCalrivanFlowChar.Location = new System.Drawing.Point(4, 78);
            this.lblCalrivanFlowChar.Name = "lblCalrivanFlowChar";
            this.lblCalrivanFlowChar.Size = new System.Drawing.Size(68, 13);
            this.lblCalrivanFlowChar.TabIndex = 25;
            this.lblCalrivanFlowChar.Text = "Flow Char.";
            // 
            // lblCalrivanRatedCv
            // 
            this.lblCalrivanRatedCv.AutoSize = true;
            this.lblCalrivanRatedCv.Location = new System.Drawing.Point(5, 105);
            this.lblCalrivanRatedCv.Name = "lblCalrivanRatedCv";
            this.lblCalrivanRatedCv.Size = new System.Drawing.Size(60, 13);
            this.lblCalrivanRatedCv.TabIndex = 24;
            this.lblCalrivanRatedCv.Text = "Rated Cv";
            // 
            // lblCalrivanValveSeries
            // 
            this.lblCalrivanValveSeries.AutoSize = true;
            this.lblCalrivanValveSeries.Location = new System.Drawing.Point(5, 23);
            this.lblCalrivanValveSeries.Name = "lblCalrivanValveSeries";
            this.lblCalrivanValveSeries.Size = new System.Drawing.Size(79, 13);
            this.lblCalrivanValveSeries.TabIndex = 23;
            this.lblCalrivanValveSeries.Text = "Valve Series";
            // 
            // pnlElsato_Graph
            // 
            this.pnlElsato_Graph.BackColor = System.Drawing.Color.White;
            this.pnlElsato_Graph.Controls.Add(this.lblValveSeries);
            this.pnlElsato_Graph.Controls.Add(this.lblValveSize);
            this.pnlElsato_Graph.Controls.Add(this.lblTrimType);
            this.pnlElsato_Graph.Controls.Add(this.txtValveSize);
            this.pnlElsato_Graph.Controls.Add(this.lblRatedCv);
            this.pnlElsato_Graph.Controls.Add(this.txtValveseries);
            this.pnlElsato_Graph.Controls.Add(this.lblFlowChar);
            this.pnlElsato_Graph.Controls.Add(this.txtFlowChar);
            this.pnlElsato_Graph.Controls.Add(this.txtTirmType);
            this.pnlElsato_Graph.Controls.Add(this.txtRatedCV);
            this.pnlElsato_Graph.Location = new System.Drawing.Point(6, 20);
            this.pnlElsato_Graph.Name = "pnlElsato_Graph";
            this.pnlElsato_Graph.Size = new System.Drawing.Size(239, 170);
            this.pnlElsato_Graph.TabIndex = 28;
            // 
            // lblValveSeries
            // 
            this.lblValveSeries.AutoSize = true;
            this.lblValveSeries.BackColor = System.Drawing.Color.White;
            this.lblValveSeries.ForeColor = System.Drawing.Color.Black;
            this.lblValveSeries.Location = new System.Drawing.Point(3, 19);
            this.lblValveSeries.Name = "lblValveSeries";
            this.lblValveSeries.Size = new System.Drawing.Size(79, 13);
            this.lblValveSeries.TabIndex = 1;
            this.lblValveSeries.Text = "Valve Series";
            // 
            // lblValveSize
            // 
            this.lblValveSize.AutoSize = true;
            this.lblValveSize.Location = new System.Drawing.Point(3, 43);
            this.lblValveSize.Name = "lblValveSize";
            this.lblValveSize.Size = new System.Drawing.Size(67, 13);
            this.lblValveSize.TabIndex = 22;
            this.lblValveSize.Text = "Valve Size";
            // 
            // lblTrimType
            // 
            this.lblTrimType.AutoSize = true;
            this.lblTrimType.Location = new System.Drawing.Point(3, 67);
            this.lblTrimType.Name = "lblTrimType";
            this.lblTrimType.Size = new System.Drawing.Size(65, 13);
            this.lblTrimType.TabIndex = 2;
            this.lblTrimType.Text = "Trim Type";
            // 
            // txtValveSize
            // 
            this.txtValveSize.Enabled = false;
            this.txtValveSize.Location = new System.Drawing.Point(92, 40);
            this.txtValveSize.Name = "txtValveSize";
            this.txtValveSize.Size = new System.Drawing.Size(136, 21);
            this.txtValveSize.TabIndex = 21;
            // 
            // lblRatedCv
            // 
            this.lblRatedCv.AutoSize = true;
            this.lblRatedCv.Location = new System.Drawing.Point(3, 92);
            this.lblRatedCv.Name = "lblRatedCv";
            this.lblRatedCv.Size = new System.Drawing.Size(60, 13);
            this.lblRatedCv.TabIndex = 3;
            this.lblRatedCv.Text = "Rated Cv";
            // 
            // txtValveseries
            // 
            this.txtValveseries.Enabled = false;
            this.txtValveseries.Location = new System.Drawing.Point(92, 16);
            this.txtValveseries.Name = "txtValveseries";
            this.txtValveseries.Size = new System.Drawing.Size(136, 21);
            this.txtValveseries.TabIndex = 20;
            // 
            // lblFlowChar
            // 
            this.lblFlowChar.AutoSize = true;
            this.lblFlowChar.Location = new System.Drawing.Point(3, 116);
            this.lblFlowChar.Name = "lblFlowChar";
            this.lblFlowChar.Size = new System.Drawing.Size(68, 13);
            this.lblFlowChar.TabIndex = 4;
            this.lblFlowChar.Text = "Flow Char.";
            // 
            // txtFlowChar
            // 
            this.txtFlowChar.Enabled = false;
            this.txtFlowChar.Location = new System.Drawing.Point(92, 113);
            this.txtFlowChar.Name = "txtFlowChar";
            this.txtFlowChar.Size = new System.Drawing.Size(136, 21);
            this.txtFlowChar.TabIndex = 19;
            // 
            // txtTirmType
            // 
            this.txtTirmType.Enabled = false;
            this.txtTirmType.Location = new System.Drawing.Point(92, 65);
            this.txtTirmType.Name = "txtTirmType";
            this.txtTirmType.Size = new System.Drawing.Size(136, 21);
            this.txtTirmType.TabIndex = 17;
            // 
            // txtRatedCV
            // 
            this.txtRatedCV.Enabled = false;
            this.txtRatedCV.Location = new System.Drawing.Point(92, 88);
            this.txtRatedCV.Name = "txtRatedCV";
            this.txtRatedCV.Size = new System.Drawing.Size(136, 21);
            this.txtRatedCV.TabIndex = 18;
            // 
            // c1GrdCurv
            // 
            this.c1GrdCurv.AllowColMove = false;
            this.c1GrdCurv.AllowSort = false;
            this.c1GrdCurv.CaptionHeight = 17;
            this.c1GrdCurv.ExtendRightColumn = true;
            this.c1GrdCurv.GroupByCaption = "Drag a column header here to group by that column";
            this.c1GrdCurv.Images.Add(((System.Drawing.Image)(resources.GetObject("c1GrdCurv.Images"))));
            this.c1GrdCurv.Location = new System.Drawing.Point(9, 480);
            this.c1GrdCurv.Name = "c1GrdCurv";
            this.c1GrdCurv.PreviewInfo.Location = new System.Drawing.Point(0, 0);
            this.c1GrdCurv.PreviewInfo.Size = new System.Drawing.Size(0, 0);
            this.c1GrdCurv.PreviewInfo.ZoomFactor = 75D;
            this.c1GrdCurv.PrintInfo.PageSettings = ((System.Drawing.Printing.PageSettings)(resources.GetObject("c1GrdCurv.PrintInfo.PageSettings")));
            this.c1GrdCurv.RowHeight = 15;
            this.c1GrdCurv.Size = new System.Drawing.Size(817, 36);
            this.c1GrdCurv.TabIndex = 20;
            this.c1GrdCurv.Text = "c1TrueDBGrid1";
            this.c1GrdCurv.VisualStyle = C1.Win.C1TrueDBGrid.VisualStyle.Office2007Blue;
            this.c1GrdCurv.PropBag = resources.GetString("c1GrdCurv.PropBag");
            // 
            // collapsiblePanel1
            // 
            this.collapsiblePanel1.BackColor = System.Drawing.Color.Transparent;
            this.collapsiblePanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.collapsiblePanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.collapsiblePanel1.Controls.Add(this.lblGraphPoint);
            this.collapsiblePanel1.Controls.Add(this.groupBox1);
            this.collapsiblePanel1.Controls.Add(this.c1Chart1);
            this.collapsiblePanel1.Controls.Add(this.c1GrdCurv);
            this.collapsiblePanel1.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.collapsiblePanel1.ForeColor = System.Drawing.Color.White;
            this.collapsiblePanel1.HeaderFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.collapsiblePanel1.HeaderImage = null;
            this.collapsiblePanel1.HeaderLeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.collapsiblePanel1.HeaderRightColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.collapsiblePanel1.HeaderText = " ";
            this.collapsiblePanel1.HeaderTextColor = System.Drawing.Color.White;
            this.collapsiblePanel1.IsCollapsible = false;
            this.collapsiblePanel1.Location = new System.Drawing.Point(1, 0);
            this.collapsiblePanel1.Name = "collapsiblePanel1";
            this.collapsiblePanel1.Size = new System.Drawing.Size(839, 535);
            this.collapsiblePanel1.TabIndex = 99;
            // 
            // lblGraphPoint
            // 
            this.lblGraphPoint.AutoSize = true;
            this.lblGraphPoint.BackColor = System.Drawing.SystemColors.Control;
            this.lblGraphPoint.ForeColor = System.Drawing.Color.Black;
            this.lblGraphPoint.Location = new System.Drawing.Point(296, 25);
            this.lblGraphPoint.Name = "lblGraphPoint";
            this.lblGraphPoint.Size = new System.Drawing.Size(343, 13);
            this.lblGraphPoint.TabIndex = 23;
            this.lblGraphPoint.Text = "Service Condition Name(Degree Opening, Calculated Cv)*";
            // 
            // frmGraph
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(843, 537);
            this.Controls.Add(this.collapsiblePanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmGraph";
            this.Text = "MelvaRo";
            this.Load += new System.EventHandler(this.frmGraph_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmGraph_HelpRequested);
            ((System.ComponentModel.ISupportInitialize)(this.c1Chart1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.pnlCalrivan_Graph.ResumeLayout(false);
            this.pnlCalrivan_Graph.PerformLayout();
            this.pnlElsato_Graph.ResumeLayout(false);
            this.pnlElsato_Graph.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1GrdCurv)).EndInit();
            this.collapsiblePanel1.ResumeLayout(false);
            this.collapsiblePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private C1.Win.C1Chart.C1Chart c1Chart1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtFlowChar;
        private System.Windows.Forms.TextBox txtRatedCV;
        private System.Windows.Forms.TextBox txtTirmType;
        private System.Windows.Forms.Label lblFlowChar;
        private System.Windows.Forms.Label lblRatedCv;
        private System.Windows.Forms.Label lblTrimType;
        private System.Windows.Forms.Label lblValveSeries;
        private C1.Win.C1TrueDBGrid.C1TrueDBGrid c1GrdCurv;
        private System.Windows.Forms.TextBox txtValveseries;
        private System.Windows.Forms.Label lblValveSize;
        private System.Windows.Forms.TextBox txtValveSize;
        public OVT.CustomControls.CollapsiblePanel collapsiblePanel1;
        private System.Windows.Forms.Label lblGraphPoint;
        private System.Windows.Forms.Panel pnlElsato_Graph;
        private System.Windows.Forms.Panel pnlCalrivan_Graph;
        private System.Windows.Forms.TextBox txtCalrivanGValveSize;
        private System.Windows.Forms.Label lblCalrivanValveSize;
        private System.Windows.Forms.TextBox txtCalrivanGValveSeries;
        private System.Windows.Forms.TextBox txtCalrivanGFlowChar;
        private System.Windows.Forms.TextBox txtCalrivanGRatedCv;
        private System.Windows.Forms.Label lblCalrivanFlowChar;
        private System.Windows.Forms.Label lblCalrivanRatedCv;
        private System.Windows.Forms.Label lblCalrivanValveSeries;
    }
}
