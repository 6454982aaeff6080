namespace MelvaRo.Forms
{
    partial class frmItemFactoryNotes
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmItemFactoryNotes));
            this.ItemFactNote_c1DockingTab1 = new C1.Win.C1Command.C1DockingTab();
            this.docTabActPage = new C1.Win.C1Command.C1DockingTabPage();
            this.cpnl_AvailableEactNote = new OVT.CustomControls.CollapsiblePanel();
            this.grdItemFactoryNotes = new C1.Win.C1TrueDBGrid.C1TrueDBGrid();
            this.txtFactoryNoteDescription = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnManageFactoryNotes = new C1.Win.C1Input.C1Button();
            this.lblFactoryNoteDescription = new System.Windows.Forms.Label();
            this.txtRemarkFactoryNote = new System.Windows.Forms.TextBox();
            this.lblRemarkFactoryNote = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.ItemFactNote_c1DockingTab1)).BeginInit();
            this.ItemFactNote_c1DockingTab1.SuspendLayout();
            this.docTabActPage.SuspendLayout();
            this.cpnl_AvailableEactNote.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdItemFactoryNotes)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ItemFactNote_c1DockingTab1
            // 
            this.ItemFactNote_c1DockingTab1.BackColor = System.Drawing.Color.AliceBlue;
            this.ItemFactNote_c1DockingTab1.Controls.Add(this.docTabActPage);
            this.ItemFactNote_c1DockingTab1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ItemFactNote_c1DockingTab1.Location = new System.Drawing.Point(1, 0);
            this.ItemFactNote_c1DockingTab1.Name = "ItemFactNote_c1DockingTab1";
            this.ItemFactNote_c1DockingTab1.Size = new System.Drawing.Size(816, 650);
            this.ItemFactNote_c1DockingTab1.TabAreaBackColor = System.Drawing.Color.White;
            this.ItemFactNote_c1DockingTab1.TabAreaBorder = true;
            this.ItemFactNote_c1DockingTab1.TabIndex = 91;
            this.ItemFactNote_c1DockingTab1.TabsSpacing = 5;
            this.ItemFactNote_c1DockingTab1.TabStyle = C1.Win.C1Command.TabStyleEnum.Sloping;
            this.ItemFactNote_c1DockingTab1.VisualStyle = C1.Win.C1Command.VisualStyle.Custom;
            this.ItemFactNote_c1DockingTab1.VisualStyleBase = C1.Win.C1Command.VisualStyle.System;
            // 
            // docTabActPage
            // 
            this.docTabActPage.BackColor = System.Drawing.Color.White;
            this.docTabActPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.docTabActPage.Controls.Add(this.cpnl_AvailableEactNote);
            this.docTabActPage.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.docTabActPage.Location = new System.Drawing.Point(1, 25);
            this.docTabActPage.Name = "docTabActPage";
            this.docTabActPage.Size = new System.Drawing.Size(814, 624);
            this.docTabActPage.TabBackColor = System.Drawing.Color.LightGray;
            this.docTabActPage.TabBackColorSelected = System.Drawing.Color.White;
            this.docTabActPage.TabIndex = 0;
            this.docTabActPage.Text = "Factory Notes";
            // 
            // cpnl_AvailableEactNote
            // 
            this.cpnl_AvailableEactNote.BackColor = System.Drawing.Color.Transparent;
            this.cpnl_AvailableEactNote.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cpnl_AvailableEactNote.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cpnl_AvailableEactNote.Controls.Add(this.grdItemFactoryNotes);
            this.cpnl_AvailableEactNote.Controls.Add(this.txtFactoryNoteDescription);
            this.cpnl_AvailableEactNote.Controls.Add(this.groupBox1);
            this.cpnl_AvailableEactNote.Controls.Add(this.lblFactoryNoteDescription);
            this.cpnl_AvailableEactNote.Controls.Add(this.txtRemarkFactoryNote);
            this.cpnl_AvailableEactNote.Controls.Add(this.lblRemarkFactoryNote);
            this.cpnl_AvailableEactNote.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.cpnl_AvailableEactNote.ForeColor = System.Drawing.Color.White;
            this.cpnl_AvailableEactNote.HeaderFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cpnl_AvailableEactNote.HeaderImage = null;
            this.cpnl_AvailableEactNote.HeaderLeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.cpnl_AvailableEactNote.HeaderRightColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.cpnl_AvailableEactNote.HeaderText = "Available Factory Note";
            this.cpnl_AvailableEactNote.HeaderTextColor = System.Drawing.Color.White;
            this.cpnl_AvailableEactNote.IsCollapsible = false;
            this.cpnl_AvailableEactNote.Location = new System.Drawing.Point(0, 4);
            this.cpnl_AvailableEactNote.Name = "cpnl_AvailableEactNote";
            this.cpnl_AvailableEactNote.Size = new System.Drawing.Size(812, 621);
            this.cpnl_AvailableEactNote.TabIndex = 98;
            // 
            // grdItemFactoryNotes
            // 
            this.grdItemFactoryNotes.AllowColMove = false;
            this.grdItemFactoryNotes.AllowFilter = false;
            this.grdItemFactoryNotes.AllowRowSizing = C1.Win.C1TrueDBGrid.RowSizingEnum.None;
            this.grdItemFactoryNotes.AllowSort = false;
            this.grdItemFactoryNotes.AllowUpdateOnBlur = false;
            this.grdItemFactoryNotes.BackColor = System.Drawing.Color.Gainsboro;
            this.grdItemFactoryNotes.CaptionHeight = 17;
            this.grdItemFactoryNotes.CellTipsWidth = 50;
            this.grdItemFactoryNotes.EmptyRows = true;
            this.grdItemFactoryNotes.ExtendRightColumn = true;
            this.grdItemFactoryNotes.FetchRowStyles = true;
            this.grdItemFactoryNotes.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grdItemFactoryNotes.ForeColor = System.Drawing.SystemColors.Desktop;
            this.grdItemFactoryNotes.GroupByCaption = "Drag a column header here to group by that column";
            this.grdItemFactoryNotes.Images.Add(((System.Drawing.Image)(resources.GetObject("grdItemFactoryNotes.Images"))));
            this.grdItemFactoryNotes.Location = new System.Drawing.Point(12, 24);
            this.grdItemFactoryNotes.MarqueeStyle = C1.Win.C1TrueDBGrid.MarqueeEnum.HighlightCell;
            this.grdItemFactoryNotes.Name = "grdItemFactoryNotes";
            this.grdItemFactoryNotes.PreviewInfo.Location = new System.Drawing.Point(0, 0);
            this.grdItemFactoryNotes.PreviewInfo.Size = new System.Drawing.Size(0, 0);
            this.grdItemFactoryNotes.PreviewInfo.ZoomFactor = 75D;
            this.grdItemFactoryNotes.PrintInfo.PageSettings = ((System.Drawing.Printing.PageSettings)(resources.GetObject("grdItemFactoryNotes.PrintInfo.PageSettings")));
            this.grdItemFactoryNotes.RowHeight = 15;
            this.grdItemFactoryNotes.RowSubDividerColor = System.Drawing.Color.Gainsboro;
            this.grdItemFactoryNotes.Size = new System.Drawing.Size(711, 330);
            this.grdItemFactoryNotes.TabIndex = 769;
            this.grdItemFactoryNotes.Text = "c1TrueDBGrid1";
            this.grdItemFactoryNotes.VisualStyle = C1.Win.C1TrueDBGrid.VisualStyle.Office2007Silver;
            this.grdItemFactoryNotes.AfterColEdit += new C1.Win.C1TrueDBGrid.ColEventHandler(this.grdItemFactoryNotes_AfterColEdit);
            this.grdItemFactoryNotes.MouseClick += new System.Windows.Forms.MouseEventHandler(this.grdItemFactoryNotes_MouseClick);
            this.grdItemFactoryNotes.RowColChange += new C1.Win.C1TrueDBGrid.RowColChangeEventHandler(this.grdItemFactoryNotes_RowColChange);
            this.grdItemFactoryNotes.PropBag = resources.GetString("grdItemFactoryNotes.PropBag");
            // 
            // txtFactoryNoteDescription
            // 
            this.txtFactoryNoteDescription.Location = new System.Drawing.Point(14, 377);
            this.txtFactoryNoteDescription.MaxLength = 255;
            this.txtFactoryNoteDescription.Multiline = true;
            this.txtFactoryNoteDescription.Name = "txtFactoryNoteDescription";
            this.txtFactoryNoteDescription.ReadOnly = true;
            this.txtFactoryNoteDescription.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtFactoryNoteDescription.ShortcutsEnabled = false;
            this.txtFactoryNoteDescription.Size = new System.Drawing.Size(710, 70);
            this.txtFactoryNoteDescription.TabIndex = 771;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnManageFactoryNotes);
            this.groupBox1.ForeColor = System.Drawing.Color.Black;
            this.groupBox1.Location = new System.Drawing.Point(14, 532);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(710, 73);
            this.groupBox1.TabIndex = 772;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "User Defined  Factory Notes";
            // 
            // btnManageFactoryNotes
            // 
            this.btnManageFactoryNotes.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(235)))), ((int)(((byte)(252)))));
            this.btnManageFactoryNotes.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnManageFactoryNotes.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnManageFactoryNotes.Location = new System.Drawing.Point(26, 31);
            this.btnManageFactoryNotes.Name = "btnManageFactoryNotes";
            this.btnManageFactoryNotes.Size = new System.Drawing.Size(88, 31);
            this.btnManageFactoryNotes.TabIndex = 705;
            this.btnManageFactoryNotes.Text = "Add / Edit";
            this.btnManageFactoryNotes.UseVisualStyleBackColor = false;
            this.btnManageFactoryNotes.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Silver;
            this.btnManageFactoryNotes.Click += new System.EventHandler(this.btnManageFactoryNotes_Click);
            // 
            // lblFactoryNoteDescription
            // 
            this.lblFactoryNoteDescription.AutoSize = true;
            this.lblFactoryNoteDescription.ForeColor = System.Drawing.Color.Black;
            this.lblFactoryNoteDescription.Location = new System.Drawing.Point(12, 359);
            this.lblFactoryNoteDescription.Name = "lblFactoryNoteDescription";
            this.lblFactoryNoteDescription.Size = new System.Drawing.Size(147, 13);
            this.lblFactoryNoteDescription.TabIndex = 770;
            this.lblFactoryNoteDescription.Text = "Factory Note Description";
            // 
            // txtRemarkFactoryNote
            // 
            this.txtRemarkFactoryNote.Location = new System.Drawing.Point(14, 468);
            this.txtRemarkFactoryNote.MaxLength = 255;
            this.txtRemarkFactoryNote.Multiline = true;
            this.txtRemarkFactoryNote.Name = "txtRemarkFactoryNote";
            this.txtRemarkFactoryNote.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtRemarkFactoryNote.Size = new System.Drawing.Size(709, 60);
            this.txtRemarkFactoryNote.TabIndex = 2;
            this.txtRemarkFactoryNote.TextChanged += new System.EventHandler(this.txtRemarkFactoryNote_TextChanged);
            // 
            // lblRemarkFactoryNote
            // 
            this.lblRemarkFactoryNote.AutoSize = true;
            this.lblRemarkFactoryNote.ForeColor = System.Drawing.Color.Black;
            this.lblRemarkFactoryNote.Location = new System.Drawing.Point(12, 452);
            this.lblRemarkFactoryNote.Name = "lblRemarkFactoryNote";
            this.lblRemarkFactoryNote.Size = new System.Drawing.Size(162, 13);
            this.lblRemarkFactoryNote.TabIndex = 3;
            this.lblRemarkFactoryNote.Text = "Remarks For Factory Notes";
            // 
            // frmItemFactoryNotes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(818, 650);
            this.Controls.Add(this.ItemFactNote_c1DockingTab1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmItemFactoryNotes";
            this.Text = "frmItemFactoryNotes";
            this.Load += new System.EventHandler(this.frmItemFactoryNotes_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ItemFactNote_c1DockingTab1)).EndInit();
            this.ItemFactNote_c1DockingTab1.ResumeLayout(false);
            this.docTabActPage.ResumeLayout(false);
            this.cpnl_AvailableEactNote.ResumeLayout(false);
            this.cpnl_AvailableEactNote.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdItemFactoryNotes)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private C1.Win.C1Command.C1DockingTab ItemFactNote_c1DockingTab1;
        private C1.Win.C1Command.C1DockingTabPage docTabActPage;
        private OVT.CustomControls.CollapsiblePanel cpnl_AvailableEactNote;
        private System.Windows.Forms.Label lblRemarkFactoryNote;
        public C1.Win.C1TrueDBGrid.C1TrueDBGrid grdItemFactoryNotes;
        private System.Windows.Forms.Label lblFactoryNoteDescription;
        public System.Windows.Forms.TextBox txtFactoryNoteDescription;
        private System.Windows.Forms.GroupBox groupBox1;
        private C1.Win.C1Input.C1Button btnManageFactoryNotes;
        public System.Windows.Forms.TextBox txtRemarkFactoryNote;
    }
}
