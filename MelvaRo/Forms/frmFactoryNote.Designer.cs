namespace MelvaRo.Forms
{
    partial class frmFactoryNote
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFactoryNote));
            this.cpnl_AvailableNote = new OVT.CustomControls.CollapsiblePanel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnClose = new C1.Win.C1Input.C1Button();
            this.btnCancel = new C1.Win.C1Input.C1Button();
            this.btnSave = new C1.Win.C1Input.C1Button();
            this.btnDelete = new C1.Win.C1Input.C1Button();
            this.btnAdd = new C1.Win.C1Input.C1Button();
            this.txtFactoryNoteID = new System.Windows.Forms.TextBox();
            this.txtNoteDescription = new System.Windows.Forms.TextBox();
            this.lblNoteDescription = new System.Windows.Forms.Label();
            this.cboAssignedCategory = new System.Windows.Forms.ComboBox();
            this.txtTitle = new System.Windows.Forms.TextBox();
            this.lblAssignedCategory = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.grdFactoryNotes = new C1.Win.C1TrueDBGrid.C1TrueDBGrid();
            this.cpnl_AvailableNote.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdFactoryNotes)).BeginInit();
            this.SuspendLayout();
            // 
            // cpnl_AvailableNote
            // 
            this.cpnl_AvailableNote.BackColor = System.Drawing.Color.Transparent;
            this.cpnl_AvailableNote.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cpnl_AvailableNote.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cpnl_AvailableNote.Controls.Add(this.groupBox1);
            this.cpnl_AvailableNote.Controls.Add(this.grdFactoryNotes);
            this.cpnl_AvailableNote.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cpnl_AvailableNote.ForeColor = System.Drawing.Color.White;
            this.cpnl_AvailableNote.HeaderFont = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cpnl_AvailableNote.HeaderImage = null;
            this.cpnl_AvailableNote.HeaderLeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.cpnl_AvailableNote.HeaderRightColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.cpnl_AvailableNote.HeaderText = "Available  Factory Note";
            this.cpnl_AvailableNote.HeaderTextColor = System.Drawing.Color.White;
            this.cpnl_AvailableNote.IsCollapsible = false;
            this.cpnl_AvailableNote.Location = new System.Drawing.Point(2, -2);
            this.cpnl_AvailableNote.Name = "cpnl_AvailableNote";
            this.cpnl_AvailableNote.Size = new System.Drawing.Size(809, 555);
            this.cpnl_AvailableNote.TabIndex = 99;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.btnClose);
            this.groupBox1.Controls.Add(this.btnCancel);
            this.groupBox1.Controls.Add(this.btnSave);
            this.groupBox1.Controls.Add(this.btnDelete);
            this.groupBox1.Controls.Add(this.btnAdd);
            this.groupBox1.Controls.Add(this.txtFactoryNoteID);
            this.groupBox1.Controls.Add(this.txtNoteDescription);
            this.groupBox1.Controls.Add(this.lblNoteDescription);
            this.groupBox1.Controls.Add(this.cboAssignedCategory);
            this.groupBox1.Controls.Add(this.txtTitle);
            this.groupBox1.Controls.Add(this.lblAssignedCategory);
            this.groupBox1.Controls.Add(this.lblTitle);
            this.groupBox1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.ForeColor = System.Drawing.Color.Black;
            this.groupBox1.Location = new System.Drawing.Point(23, 359);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(758, 176);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Details Of Selected Notes";
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(235)))), ((int)(((byte)(252)))));
            this.btnClose.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnClose.Location = new System.Drawing.Point(662, 142);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 708;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Black;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click_2);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(235)))), ((int)(((byte)(252)))));
            this.btnCancel.Enabled = false;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnCancel.Location = new System.Drawing.Point(581, 142);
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
            this.btnSave.Enabled = false;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSave.Location = new System.Drawing.Point(500, 142);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 706;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Black;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(235)))), ((int)(((byte)(252)))));
            this.btnDelete.Enabled = false;
            this.btnDelete.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnDelete.Location = new System.Drawing.Point(419, 142);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 705;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Black;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(235)))), ((int)(((byte)(252)))));
            this.btnAdd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdd.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnAdd.Location = new System.Drawing.Point(338, 142);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 704;
            this.btnAdd.Text = "Add";
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Black;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // txtFactoryNoteID
            // 
            this.txtFactoryNoteID.Location = new System.Drawing.Point(737, 39);
            this.txtFactoryNoteID.Name = "txtFactoryNoteID";
            this.txtFactoryNoteID.Size = new System.Drawing.Size(11, 21);
            this.txtFactoryNoteID.TabIndex = 10;
            this.txtFactoryNoteID.Visible = false;
            // 
            // txtNoteDescription
            // 
            this.txtNoteDescription.Location = new System.Drawing.Point(31, 88);
            this.txtNoteDescription.MaxLength = 255;
            this.txtNoteDescription.Multiline = true;
            this.txtNoteDescription.Name = "txtNoteDescription";
            this.txtNoteDescription.ReadOnly = true;
            this.txtNoteDescription.Size = new System.Drawing.Size(717, 45);
            this.txtNoteDescription.TabIndex = 4;
            this.txtNoteDescription.Click += new System.EventHandler(this.txtNoteDescription_Click);
            this.txtNoteDescription.TextChanged += new System.EventHandler(this.txtNoteDescription_TextChanged);
            // 
            // lblNoteDescription
            // 
            this.lblNoteDescription.AutoSize = true;
            this.lblNoteDescription.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblNoteDescription.Location = new System.Drawing.Point(29, 70);
            this.lblNoteDescription.Name = "lblNoteDescription";
            this.lblNoteDescription.Size = new System.Drawing.Size(31, 13);
            this.lblNoteDescription.TabIndex = 4;
            this.lblNoteDescription.Text = "Title";
            // 
            // cboAssignedCategory
            // 
            this.cboAssignedCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAssignedCategory.Enabled = false;
            this.cboAssignedCategory.FormattingEnabled = true;
            this.cboAssignedCategory.Location = new System.Drawing.Point(465, 39);
            this.cboAssignedCategory.Name = "cboAssignedCategory";
            this.cboAssignedCategory.Size = new System.Drawing.Size(278, 21);
            this.cboAssignedCategory.TabIndex = 3;
            this.cboAssignedCategory.TextChanged += new System.EventHandler(this.cboAssignedCategory_TextChanged);
            this.cboAssignedCategory.Click += new System.EventHandler(this.cboAssignedCategory_Click);
            // 
            // txtTitle
            // 
            this.txtTitle.Location = new System.Drawing.Point(31, 39);
            this.txtTitle.MaxLength = 255;
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.ReadOnly = true;
            this.txtTitle.Size = new System.Drawing.Size(424, 21);
            this.txtTitle.TabIndex = 2;
            this.txtTitle.Click += new System.EventHandler(this.txtTitle_Click);
            this.txtTitle.TextChanged += new System.EventHandler(this.txtTitle_TextChanged);
            // 
            // lblAssignedCategory
            // 
            this.lblAssignedCategory.AutoSize = true;
            this.lblAssignedCategory.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblAssignedCategory.Location = new System.Drawing.Point(471, 17);
            this.lblAssignedCategory.Name = "lblAssignedCategory";
            this.lblAssignedCategory.Size = new System.Drawing.Size(115, 13);
            this.lblAssignedCategory.TabIndex = 1;
            this.lblAssignedCategory.Text = "Assigned Category";
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblTitle.Location = new System.Drawing.Point(28, 20);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(101, 13);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Note Description";
            // 
            // grdFactoryNotes
            // 
            this.grdFactoryNotes.AllowColMove = false;
            this.grdFactoryNotes.AllowFilter = false;
            this.grdFactoryNotes.AllowRowSizing = C1.Win.C1TrueDBGrid.RowSizingEnum.None;
            this.grdFactoryNotes.AllowUpdateOnBlur = false;
            this.grdFactoryNotes.BackColor = System.Drawing.Color.Gainsboro;
            this.grdFactoryNotes.CaptionHeight = 17;
            this.grdFactoryNotes.CellTipsWidth = 50;
            this.grdFactoryNotes.ExtendRightColumn = true;
            this.grdFactoryNotes.FetchRowStyles = true;
            this.grdFactoryNotes.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grdFactoryNotes.ForeColor = System.Drawing.SystemColors.Desktop;
            this.grdFactoryNotes.GroupByCaption = "Drag a column header here to group by that column";
            this.grdFactoryNotes.Images.Add(((System.Drawing.Image)(resources.GetObject("grdFactoryNotes.Images"))));
            this.grdFactoryNotes.Location = new System.Drawing.Point(23, 32);
            this.grdFactoryNotes.MarqueeStyle = C1.Win.C1TrueDBGrid.MarqueeEnum.HighlightRow;
            this.grdFactoryNotes.Name = "grdFactoryNotes";
            this.grdFactoryNotes.PreviewInfo.Location = new System.Drawing.Point(0, 0);
            this.grdFactoryNotes.PreviewInfo.Size = new System.Drawing.Size(0, 0);
            this.grdFactoryNotes.PreviewInfo.ZoomFactor = 75D;
            this.grdFactoryNotes.PrintInfo.PageSettings = ((System.Drawing.Printing.PageSettings)(resources.GetObject("grdFactoryNotes.PrintInfo.PageSettings")));
            this.grdFactoryNotes.RowHeight = 15;
            this.grdFactoryNotes.RowSubDividerColor = System.Drawing.Color.Gainsboro;
            this.grdFactoryNotes.Size = new System.Drawing.Size(759, 302);
            this.grdFactoryNotes.TabIndex = 1;
            this.grdFactoryNotes.Text = "c1TrueDBGrid1";
            this.grdFactoryNotes.RowColChange += new C1.Win.C1TrueDBGrid.RowColChangeEventHandler(this.grdFactoryNotes_RowColChange_1);
            this.grdFactoryNotes.Click += new System.EventHandler(this.grdFactoryNotes_Click_1);
            this.grdFactoryNotes.PropBag = resources.GetString("grdFactoryNotes.PropBag");
            // 
            // frmFactoryNote
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(810, 552);
            this.Controls.Add(this.cpnl_AvailableNote);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFactoryNote";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Factory Note";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmFactoryNote_FormClosed);
            this.Load += new System.EventHandler(this.frmFactoryNote_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmFactoryNote_HelpRequested);
            this.cpnl_AvailableNote.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdFactoryNotes)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private OVT.CustomControls.CollapsiblePanel cpnl_AvailableNote;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtFactoryNoteID;
        public System.Windows.Forms.TextBox txtNoteDescription;
        private System.Windows.Forms.Label lblNoteDescription;
        public System.Windows.Forms.ComboBox cboAssignedCategory;
        public System.Windows.Forms.TextBox txtTitle;
        private System.Windows.Forms.Label lblAssignedCategory;
        private System.Windows.Forms.Label lblTitle;
        public C1.Win.C1TrueDBGrid.C1TrueDBGrid grdFactoryNotes;
        private C1.Win.C1Input.C1Button btnAdd;
        private C1.Win.C1Input.C1Button btnCancel;
        private C1.Win.C1Input.C1Button btnSave;
        private C1.Win.C1Input.C1Button btnDelete;
        private C1.Win.C1Input.C1Button btnClose;
    }
}
