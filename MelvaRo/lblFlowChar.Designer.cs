namespace MelvaRo
{
    partial class lblFlowChar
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(lblFlowChar));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pnlCalrivan_Graph = new System.Windows.Forms.Panel();
            this.txtCalrivanValveSize = new System.Windows.Forms.TextBox();
            this.lblCalrivanValveSize = new System.Windows.Forms.Label();
            this.txtCalrivanValveSeries = new System.Windows.Forms.TextBox();
            this.txtCalrivanFlowChar = new System.Windows.Forms.TextBox();
            this.txtCalrivanRatedCv = new System.Windows.Forms.TextBox();
            this.lblCalrivanFlowChar = new System.Windows.Forms.Label();
            this.lblCalrivanRatedCv = new System.Windows.Forms.Label();
            this.lblCalrivanValveSeries = new System.Windows.Forms.Label();
            this.pnlElsato_Graph = new System.Windows.Forms.Panel();
            this.txtValveSize = new System.Windows.Forms.TextBox();
            this.lblValveSize = new System.Windows.Forms.Label();
            this.txtValveSeries = new System.Windows.Forms.TextBox();
            this.txtFlowChar = new System.Windows.Forms.TextBox();
            this.txtRatedCV = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lblRatedCv = new System.Windows.Forms.Label();
            this.lblValveSeries = new System.Windows.Forms.Label();
            this.txtTirmType = new System.Windows.Forms.TextBox();
            this.lblTrimType = new System.Windows.Forms.Label();
            this.c1TrueDBGrid1 = new C1.Win.C1TrueDBGrid.C1TrueDBGrid();
            this.c1Button1 = new C1.Win.C1Input.C1Button();
            this.c1Button2 = new C1.Win.C1Input.C1Button();
            this.c1Chart1 = new C1.Win.C1Chart.C1Chart();
            this.cmdClose = new C1.Win.C1Input.C1Button();
            this.c1TrueDBGrid2 = new C1.Win.C1TrueDBGrid.C1TrueDBGrid();
            this.collapsiblePanel1 = new OVT.CustomControls.CollapsiblePanel();
            this.lblCustomNote = new System.Windows.Forms.Label();
            this.lblNote = new System.Windows.Forms.Label();
            this.lblGraphPoint = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.pnlCalrivan_Graph.SuspendLayout();
            this.pnlElsato_Graph.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1TrueDBGrid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1Chart1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1TrueDBGrid2)).BeginInit();
            this.collapsiblePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.White;
            this.groupBox1.Controls.Add(this.pnlCalrivan_Graph);
            this.groupBox1.Controls.Add(this.pnlElsato_Graph);
            this.groupBox1.Controls.Add(this.txtTirmType);
            this.groupBox1.Controls.Add(this.lblTrimType);
            this.groupBox1.ForeColor = System.Drawing.Color.Black;
            this.groupBox1.Location = new System.Drawing.Point(17, 32);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(267, 431);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Valve Details";
            // 
            // pnlCalrivan_Graph
            // 
            this.pnlCalrivan_Graph.BackColor = System.Drawing.Color.White;
            this.pnlCalrivan_Graph.Controls.Add(this.txtCalrivanValveSize);
            this.pnlCalrivan_Graph.Controls.Add(this.lblCalrivanValveSize);
            this.pnlCalrivan_Graph.Controls.Add(this.txtCalrivanValveSeries);
            this.pnlCalrivan_Graph.Controls.Add(this.txtCalrivanFlowChar);
            this.pnlCalrivan_Graph.Controls.Add(this.txtCalrivanRatedCv);
            this.pnlCalrivan_Graph.Controls.Add(this.lblCalrivanFlowChar);
            this.pnlCalrivan_Graph.Controls.Add(this.lblCalrivanRatedCv);
            this.pnlCalrivan_Graph.Controls.Add(this.lblCalrivanValveSeries);
            this.pnlCalrivan_Graph.Location = new System.Drawing.Point(10, 39);
            this.pnlCalrivan_Graph.Name = "pnlCalrivan_Graph";
            this.pnlCalrivan_Graph.Size = new System.Drawing.Size(239, 170);
            this.pnlCalrivan_Graph.TabIndex = 23;
            // 
            // txtCalrivanValveSize
            // 
            this.txtCalrivanValveSize.Location = new System.Drawing.Point(96, 46);
            this.txtCalrivanValveSize.Name = "txtCalrivanValveSize";
            this.txtCalrivanValveSize.Size = new System.Drawing.Size(136, 21);
            this.txtCalrivanValveSize.TabIndex = 30;
            // 
            // lblCalrivanValveSize
            // 
            this.lblCalrivanValveSize.AutoSize = true;
            this.lblCalrivanValveSize.Location = new System.Drawing.Point(7, 49);
            this.lblCalrivanValveSize.Name = "lblCalrivanValveSize";
            this.lblCalrivanValveSize.Size = new System.Drawing.Size(66, 13);
            this.lblCalrivanValveSize.TabIndex = 29;
            this.lblCalrivanValveSize.Text = "Valve Size";
            // 
            // txtCalrivanValveSeries
            // 
            this.txtCalrivanValveSeries.Location = new System.Drawing.Point(96, 21);
            this.txtCalrivanValveSeries.Name = "txtCalrivanValveSeries";
            this.txtCalrivanValveSeries.Size = new System.Drawing.Size(136, 21);
            this.txtCalrivanValveSeries.TabIndex = 28;
            // 
            // txtCalrivanFlowChar
            // 
            this.txtCalrivanFlowChar.Location = new System.Drawing.Point(96, 73);
            this.txtCalrivanFlowChar.Name = "txtCalrivanFlowChar";
            this.txtCalrivanFlowChar.Size = new System.Drawing.Size(136, 21);
            this.txtCalrivanFlowChar.TabIndex = 27;
            // 
            // txtCalrivanRatedCv
            // 
            this.txtCalrivanRatedCv.Location = new System.Drawing.Point(96, 101);
            this.txtCalrivanRatedCv.Name = "txtCalrivanRatedCv";
            this.txtCalrivanRatedCv.Size = new System.Drawing.Size(136, 21);
            this.txtCalrivanRatedCv.TabIndex = 26;
            // 
            // lblCalrivanFlowChar
            // 
            this.lblCalrivanFlowChar.AutoSize = true;
            this.lblCalrivanFlowChar.Location = new System.Drawing.Point(4, 78);
            this.lblCalrivanFlowChar.Name = "lblCalrivanFlowChar";
            this.lblCalrivanFlowChar.Size = new System.Drawing.Size(66, 13);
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
            this.lblCalrivanValveSeries.Size = new System.Drawing.Size(78, 13);
            this.lblCalrivanValveSeries.TabIndex = 23;
            this.lblCalrivanValveSeries.Text = "Valve Series";
            // 
            // pnlElsato_Graph
            // 
            this.pnlElsato_Graph.BackColor = System.Drawing.Color.White;
            this.pnlElsato_Graph.Controls.Add(this.txtValveSize);
            this.pnlElsato_Graph.Controls.Add(this.lblValveSize);
            this.pnlElsato_Graph.Controls.Add(this.txtValveSeries);
            this.pnlElsato_Graph.Controls.Add(this.txtFlowChar);
            this.pnlElsato_Graph.Controls.Add(this.txtRatedCV);
            this.pnlElsato_Graph.Controls.Add(this.label3);
            this.pnlElsato_Graph.Controls.Add(this.lblRatedCv);
            this.pnlElsato_Graph.Controls.Add(this.lblValveSeries);
            this.pnlElsato_Graph.Location = new System.Drawing.Point(10, 39);
            this.pnlElsato_Graph.Name = "pnlElsato_Graph";
            this.pnlElsato_Graph.Size = new System.Drawing.Size(239, 170);
            this.pnlElsato_Graph.TabIndex = 27;
            // 
            // txtValveSize
            // 
            this.txtValveSize.Location = new System.Drawing.Point(96, 47);
            this.txtValveSize.Name = "txtValveSize";
            this.txtValveSize.Size = new System.Drawing.Size(136, 21);
            this.txtValveSize.TabIndex = 32;
            // 
            // lblValveSize
            // 
            this.lblValveSize.AutoSize = true;
            this.lblValveSize.Location = new System.Drawing.Point(7, 51);
            this.lblValveSize.Name = "lblValveSize";
            this.lblValveSize.Size = new System.Drawing.Size(66, 13);
            this.lblValveSize.TabIndex = 31;
            this.lblValveSize.Text = "Valve Size";
            // 
            // txtValveSeries
            // 
            this.txtValveSeries.Location = new System.Drawing.Point(96, 22);
            this.txtValveSeries.Name = "txtValveSeries";
            this.txtValveSeries.Size = new System.Drawing.Size(136, 21);
            this.txtValveSeries.TabIndex = 30;
            // 
            // txtFlowChar
            // 
            this.txtFlowChar.Location = new System.Drawing.Point(96, 73);
            this.txtFlowChar.Name = "txtFlowChar";
            this.txtFlowChar.Size = new System.Drawing.Size(136, 21);
            this.txtFlowChar.TabIndex = 29;
            // 
            // txtRatedCV
            // 
            this.txtRatedCV.Location = new System.Drawing.Point(96, 100);
            this.txtRatedCV.Name = "txtRatedCV";
            this.txtRatedCV.Size = new System.Drawing.Size(136, 21);
            this.txtRatedCV.TabIndex = 28;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(7, 76);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(66, 13);
            this.label3.TabIndex = 26;
            this.label3.Text = "Flow Char.";
            // 
            // lblRatedCv
            // 
            this.lblRatedCv.AutoSize = true;
            this.lblRatedCv.Location = new System.Drawing.Point(7, 104);
            this.lblRatedCv.Name = "lblRatedCv";
            this.lblRatedCv.Size = new System.Drawing.Size(60, 13);
            this.lblRatedCv.TabIndex = 25;
            this.lblRatedCv.Text = "Rated Cv";
            // 
            // lblValveSeries
            // 
            this.lblValveSeries.AutoSize = true;
            this.lblValveSeries.Location = new System.Drawing.Point(7, 25);
            this.lblValveSeries.Name = "lblValveSeries";
            this.lblValveSeries.Size = new System.Drawing.Size(78, 13);
            this.lblValveSeries.TabIndex = 23;
            this.lblValveSeries.Text = "Valve Series";
            // 
            // txtTirmType
            // 
            this.txtTirmType.Location = new System.Drawing.Point(113, 240);
            this.txtTirmType.Name = "txtTirmType";
            this.txtTirmType.Size = new System.Drawing.Size(136, 21);
            this.txtTirmType.TabIndex = 27;
            this.txtTirmType.Visible = false;
            // 
            // lblTrimType
            // 
            this.lblTrimType.AutoSize = true;
            this.lblTrimType.Location = new System.Drawing.Point(24, 242);
            this.lblTrimType.Name = "lblTrimType";
            this.lblTrimType.Size = new System.Drawing.Size(84, 13);
            this.lblTrimType.TabIndex = 24;
            this.lblTrimType.Text = "Custom Trim ";
            this.lblTrimType.Visible = false;
            // 
            // c1TrueDBGrid1
            // 
            this.c1TrueDBGrid1.AllowAddNew = true;
            this.c1TrueDBGrid1.AllowColMove = false;
            this.c1TrueDBGrid1.BackColor = System.Drawing.SystemColors.Window;
            this.c1TrueDBGrid1.CaptionHeight = 17;
            this.c1TrueDBGrid1.ExtendRightColumn = true;
            this.c1TrueDBGrid1.GroupByCaption = "Drag a column header here to group by that column";
            this.c1TrueDBGrid1.Images.Add(((System.Drawing.Image)(resources.GetObject("c1TrueDBGrid1.Images"))));
            this.c1TrueDBGrid1.Location = new System.Drawing.Point(18, 511);
            this.c1TrueDBGrid1.Name = "c1TrueDBGrid1";
            this.c1TrueDBGrid1.PreviewInfo.Location = new System.Drawing.Point(0, 0);
            this.c1TrueDBGrid1.PreviewInfo.Size = new System.Drawing.Size(0, 0);
            this.c1TrueDBGrid1.PreviewInfo.ZoomFactor = 75D;
            this.c1TrueDBGrid1.PrintInfo.PageSettings = ((System.Drawing.Printing.PageSettings)(resources.GetObject("c1TrueDBGrid1.PrintInfo.PageSettings")));
            this.c1TrueDBGrid1.RowHeight = 15;
            this.c1TrueDBGrid1.ScrollTrack = false;
            this.c1TrueDBGrid1.Size = new System.Drawing.Size(821, 55);
            this.c1TrueDBGrid1.TabIndex = 11;
            this.c1TrueDBGrid1.Text = "c1TrueDBGrid1";
            this.c1TrueDBGrid1.AfterColUpdate += new C1.Win.C1TrueDBGrid.ColEventHandler(this.c1TrueDBGrid1_AfterColUpdate);
            this.c1TrueDBGrid1.RowColChange += new C1.Win.C1TrueDBGrid.RowColChangeEventHandler(this.c1TrueDBGrid1_RowColChange);
            this.c1TrueDBGrid1.AfterColEdit += new C1.Win.C1TrueDBGrid.ColEventHandler(this.c1TrueDBGrid1_AfterColEdit);
            this.c1TrueDBGrid1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.c1TrueDBGrid1_KeyPress);
            this.c1TrueDBGrid1.Leave += new System.EventHandler(this.c1TrueDBGrid1_Leave);
            this.c1TrueDBGrid1.PropBag = resources.GetString("c1TrueDBGrid1.PropBag");
            // 
            // c1Button1
            // 
            this.c1Button1.Location = new System.Drawing.Point(489, 632);
            this.c1Button1.Name = "c1Button1";
            this.c1Button1.Size = new System.Drawing.Size(113, 27);
            this.c1Button1.TabIndex = 14;
            this.c1Button1.Text = "Save";
            this.c1Button1.UseVisualStyleBackColor = true;
            this.c1Button1.Visible = false;
            this.c1Button1.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Silver;
            // 
            // c1Button2
            // 
            this.c1Button2.Location = new System.Drawing.Point(608, 632);
            this.c1Button2.Name = "c1Button2";
            this.c1Button2.Size = new System.Drawing.Size(113, 27);
            this.c1Button2.TabIndex = 15;
            this.c1Button2.Text = "Generate Graph";
            this.c1Button2.UseVisualStyleBackColor = true;
            this.c1Button2.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Silver;
            this.c1Button2.Click += new System.EventHandler(this.c1Button2_Click);
            // 
            // c1Chart1
            // 
            this.c1Chart1.BackColor = System.Drawing.SystemColors.Window;
            this.c1Chart1.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.c1Chart1.ForeColor = System.Drawing.Color.White;
            this.c1Chart1.Location = new System.Drawing.Point(302, 40);
            this.c1Chart1.Name = "c1Chart1";
            this.c1Chart1.PropBag = resources.GetString("c1Chart1.PropBag");
            this.c1Chart1.Size = new System.Drawing.Size(537, 423);
            this.c1Chart1.TabIndex = 16;
            // 
            // cmdClose
            // 
            this.cmdClose.Location = new System.Drawing.Point(727, 632);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Size = new System.Drawing.Size(113, 27);
            this.cmdClose.TabIndex = 17;
            this.cmdClose.Text = "Close";
            this.cmdClose.UseVisualStyleBackColor = true;
            this.cmdClose.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Silver;
            this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
            // 
            // c1TrueDBGrid2
            // 
            this.c1TrueDBGrid2.AllowAddNew = true;
            this.c1TrueDBGrid2.AllowColMove = false;
            this.c1TrueDBGrid2.BackColor = System.Drawing.SystemColors.Window;
            this.c1TrueDBGrid2.CaptionHeight = 17;
            this.c1TrueDBGrid2.ExtendRightColumn = true;
            this.c1TrueDBGrid2.GroupByCaption = "Drag a column header here to group by that column";
            this.c1TrueDBGrid2.Images.Add(((System.Drawing.Image)(resources.GetObject("c1TrueDBGrid2.Images"))));
            this.c1TrueDBGrid2.Location = new System.Drawing.Point(17, 572);
            this.c1TrueDBGrid2.Name = "c1TrueDBGrid2";
            this.c1TrueDBGrid2.PreviewInfo.Location = new System.Drawing.Point(0, 0);
            this.c1TrueDBGrid2.PreviewInfo.Size = new System.Drawing.Size(0, 0);
            this.c1TrueDBGrid2.PreviewInfo.ZoomFactor = 75D;
            this.c1TrueDBGrid2.PrintInfo.PageSettings = ((System.Drawing.Printing.PageSettings)(resources.GetObject("c1TrueDBGrid2.PrintInfo.PageSettings")));
            this.c1TrueDBGrid2.RowHeight = 15;
            this.c1TrueDBGrid2.ScrollTrack = false;
            this.c1TrueDBGrid2.Size = new System.Drawing.Size(822, 54);
            this.c1TrueDBGrid2.TabIndex = 19;
            this.c1TrueDBGrid2.Text = "c1TrueDBGrid2";
            this.c1TrueDBGrid2.AfterColUpdate += new C1.Win.C1TrueDBGrid.ColEventHandler(this.c1TrueDBGrid2_AfterColUpdate);
            this.c1TrueDBGrid2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.c1TrueDBGrid2_KeyPress);
            this.c1TrueDBGrid2.PropBag = resources.GetString("c1TrueDBGrid2.PropBag");
            // 
            // collapsiblePanel1
            // 
            this.collapsiblePanel1.BackColor = System.Drawing.Color.Transparent;
            this.collapsiblePanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.collapsiblePanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.collapsiblePanel1.Controls.Add(this.lblCustomNote);
            this.collapsiblePanel1.Controls.Add(this.lblNote);
            this.collapsiblePanel1.Controls.Add(this.lblGraphPoint);
            this.collapsiblePanel1.Controls.Add(this.c1TrueDBGrid2);
            this.collapsiblePanel1.Controls.Add(this.c1Button2);
            this.collapsiblePanel1.Controls.Add(this.cmdClose);
            this.collapsiblePanel1.Controls.Add(this.groupBox1);
            this.collapsiblePanel1.Controls.Add(this.c1Button1);
            this.collapsiblePanel1.Controls.Add(this.c1TrueDBGrid1);
            this.collapsiblePanel1.Controls.Add(this.c1Chart1);
            this.collapsiblePanel1.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.collapsiblePanel1.ForeColor = System.Drawing.Color.White;
            this.collapsiblePanel1.HeaderFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.collapsiblePanel1.HeaderImage = null;
            this.collapsiblePanel1.HeaderLeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.collapsiblePanel1.HeaderRightColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.collapsiblePanel1.HeaderText = " ";
            this.collapsiblePanel1.HeaderTextColor = System.Drawing.Color.White;
            this.collapsiblePanel1.IsCollapsible = false;
            this.collapsiblePanel1.Location = new System.Drawing.Point(9, 3);
            this.collapsiblePanel1.Name = "collapsiblePanel1";
            this.collapsiblePanel1.Size = new System.Drawing.Size(883, 669);
            this.collapsiblePanel1.TabIndex = 100;
            // 
            // lblCustomNote
            // 
            this.lblCustomNote.ForeColor = System.Drawing.Color.Red;
            this.lblCustomNote.Location = new System.Drawing.Point(17, 487);
            this.lblCustomNote.Name = "lblCustomNote";
            this.lblCustomNote.Size = new System.Drawing.Size(823, 18);
            this.lblCustomNote.TabIndex = 27;
            this.lblCustomNote.Text = "label2";
            // 
            // lblNote
            // 
            this.lblNote.ForeColor = System.Drawing.Color.Red;
            this.lblNote.Location = new System.Drawing.Point(17, 467);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(826, 18);
            this.lblNote.TabIndex = 25;
            this.lblNote.Text = "label1";
            // 
            // lblGraphPoint
            // 
            this.lblGraphPoint.AutoSize = true;
            this.lblGraphPoint.BackColor = System.Drawing.SystemColors.Control;
            this.lblGraphPoint.ForeColor = System.Drawing.Color.Black;
            this.lblGraphPoint.Location = new System.Drawing.Point(299, 24);
            this.lblGraphPoint.Name = "lblGraphPoint";
            this.lblGraphPoint.Size = new System.Drawing.Size(343, 13);
            this.lblGraphPoint.TabIndex = 24;
            this.lblGraphPoint.Text = "Service Condition Name(Degree Opening, Calculated Cv)*";
            // 
            // lblFlowChar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(897, 672);
            this.Controls.Add(this.collapsiblePanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "lblFlowChar";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Custom Flow Characteristics                ";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.lblFlowChar_FormClosing);
            this.Load += new System.EventHandler(this.FinalDemoForGraph_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.pnlCalrivan_Graph.ResumeLayout(false);
            this.pnlCalrivan_Graph.PerformLayout();
            this.pnlElsato_Graph.ResumeLayout(false);
            this.pnlElsato_Graph.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1TrueDBGrid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1Chart1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1TrueDBGrid2)).EndInit();
            this.collapsiblePanel1.ResumeLayout(false);
            this.collapsiblePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private C1.Win.C1TrueDBGrid.C1TrueDBGrid c1TrueDBGrid1;
        private C1.Win.C1Input.C1Button c1Button1;
        private C1.Win.C1Input.C1Button c1Button2;
        private C1.Win.C1Chart.C1Chart c1Chart1;
        private C1.Win.C1Input.C1Button cmdClose;
        private C1.Win.C1TrueDBGrid.C1TrueDBGrid c1TrueDBGrid2;
        public OVT.CustomControls.CollapsiblePanel collapsiblePanel1;
        private System.Windows.Forms.Panel pnlCalrivan_Graph;
        private System.Windows.Forms.TextBox txtCalrivanValveSize;
        private System.Windows.Forms.Label lblCalrivanValveSize;
        private System.Windows.Forms.TextBox txtCalrivanValveSeries;
        private System.Windows.Forms.TextBox txtCalrivanFlowChar;
        private System.Windows.Forms.TextBox txtCalrivanRatedCv;
        private System.Windows.Forms.Label lblCalrivanFlowChar;
        private System.Windows.Forms.Label lblCalrivanRatedCv;
        private System.Windows.Forms.Label lblCalrivanValveSeries;
        private System.Windows.Forms.Panel pnlElsato_Graph;
        private System.Windows.Forms.TextBox txtValveSize;
        private System.Windows.Forms.Label lblValveSize;
        private System.Windows.Forms.TextBox txtValveSeries;
        private System.Windows.Forms.TextBox txtFlowChar;
        private System.Windows.Forms.TextBox txtRatedCV;
        private System.Windows.Forms.TextBox txtTirmType;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblRatedCv;
        private System.Windows.Forms.Label lblTrimType;
        private System.Windows.Forms.Label lblValveSeries;
        private System.Windows.Forms.Label lblGraphPoint;
        public System.Windows.Forms.Label lblNote;
        public System.Windows.Forms.Label lblCustomNote;
    }
}
