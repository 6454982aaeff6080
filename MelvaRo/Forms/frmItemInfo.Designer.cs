namespace MelvaRo.Forms
{
    partial class frmItemInfo
    {
        private C1.Win.C1Command.C1DockingTabPage docTabPageItemInfo;
        private OVT.CustomControls.CollapsiblePanel cpnl_General;
        private System.Windows.Forms.Label lblNotes;
        private System.Windows.Forms.Label lblItemDesc;
        private System.Windows.Forms.Label lbUnitNumber;
        private System.Windows.Forms.Label lblLineNo;
        private System.Windows.Forms.Label lblOrderCode;
        private OVT.CustomControls.CollapsiblePanel cpnl_RevisionInfo;
        private System.Windows.Forms.Label lblRevisionComments;
        private System.Windows.Forms.Label lblRevision;
        private System.Windows.Forms.Label lblEquipmentLocation;
        private System.Windows.Forms.Label lblRevisionDate;
        private System.Windows.Forms.TextBox txtLineNo;
        private System.Windows.Forms.TextBox txtNotes;
        private System.Windows.Forms.TextBox txtUnitNumber;
        private System.Windows.Forms.TextBox txtRevision;
        private System.Windows.Forms.Label lblAreaClassification;
        public System.Windows.Forms.TextBox txtMaxAmbTemp;
        public System.Windows.Forms.TextBox txtMinAmbTemp;
        public System.Windows.Forms.TextBox txtAreaClassification;
        private System.Windows.Forms.Label lblMin;
        private System.Windows.Forms.Label lblMax;
        public System.Windows.Forms.ComboBox cboEquipmentLocation;
        public System.Windows.Forms.ComboBox cboAreaClassification;
        private System.Windows.Forms.DataGridView dataGridView1;
        public System.Windows.Forms.DateTimePicker dtpRevisionDate;
        public System.Windows.Forms.TextBox txtOrderCode;
        public OVT.CustomControls.CollapsiblePanel cpnl_EquipLoc;
        public System.Windows.Forms.Label lblMinAmbientTemp;
        public System.Windows.Forms.Label lblMaxAmbientTemp;
        public System.Windows.Forms.TextBox txtItemDesc;
        public C1.Win.C1Command.C1DockingTab docTabItemInfo;
        public System.Windows.Forms.TextBox txtRevisionComments;
        private System.Windows.Forms.Label lblRank;
        public System.Windows.Forms.TextBox txtRank;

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

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.docTabItemInfo = new C1.Win.C1Command.C1DockingTab();
            this.docTabPageItemInfo = new C1.Win.C1Command.C1DockingTabPage();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.cpnl_EquipLoc = new OVT.CustomControls.CollapsiblePanel();
            this.lblRank = new System.Windows.Forms.Label();
            this.txtRank = new System.Windows.Forms.TextBox();
            this.lblMax = new System.Windows.Forms.Label();
            this.txtAreaClassification = new System.Windows.Forms.TextBox();
            this.lblMin = new System.Windows.Forms.Label();
            this.cboAreaClassification = new System.Windows.Forms.ComboBox();
            this.lblAreaClassification = new System.Windows.Forms.Label();
            this.lblMaxAmbientTemp = new System.Windows.Forms.Label();
            this.lblMinAmbientTemp = new System.Windows.Forms.Label();
            this.txtMaxAmbTemp = new System.Windows.Forms.TextBox();
            this.txtMinAmbTemp = new System.Windows.Forms.TextBox();
            this.lblEquipmentLocation = new System.Windows.Forms.Label();
            this.cboEquipmentLocation = new System.Windows.Forms.ComboBox();
            this.cpnl_RevisionInfo = new OVT.CustomControls.CollapsiblePanel();
            this.txtRevisionComments = new System.Windows.Forms.TextBox();
            this.lblRevisionComments = new System.Windows.Forms.Label();
            this.txtRevision = new System.Windows.Forms.TextBox();
            this.lblRevision = new System.Windows.Forms.Label();
            this.dtpRevisionDate = new System.Windows.Forms.DateTimePicker();
            this.lblRevisionDate = new System.Windows.Forms.Label();
            this.cpnl_General = new OVT.CustomControls.CollapsiblePanel();
            this.txtLineNo = new System.Windows.Forms.TextBox();
            this.txtNotes = new System.Windows.Forms.TextBox();
            this.txtUnitNumber = new System.Windows.Forms.TextBox();
            this.txtOrderCode = new System.Windows.Forms.TextBox();
            this.txtItemDesc = new System.Windows.Forms.TextBox();
            this.lblNotes = new System.Windows.Forms.Label();
            this.lblItemDesc = new System.Windows.Forms.Label();
            this.lbUnitNumber = new System.Windows.Forms.Label();
            this.lblLineNo = new System.Windows.Forms.Label();
            this.lblOrderCode = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.docTabItemInfo)).BeginInit();
            this.docTabItemInfo.SuspendLayout();
            this.docTabPageItemInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.cpnl_EquipLoc.SuspendLayout();
            this.cpnl_RevisionInfo.SuspendLayout();
            this.cpnl_General.SuspendLayout();
            this.SuspendLayout();
            // 
            // docTabItemInfo
            // 
            this.docTabItemInfo.BackColor = System.Drawing.Color.AliceBlue;
            this.docTabItemInfo.Controls.Add(this.docTabPageItemInfo);
            this.docTabItemInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.docTabItemInfo.Location = new System.Drawing.Point(0, 0);
            this.docTabItemInfo.Name = "docTabItemInfo";
            this.docTabItemInfo.Size = new System.Drawing.Size(769, 543);
            this.docTabItemInfo.TabAreaBackColor = System.Drawing.Color.LightGray;
            this.docTabItemInfo.TabIndex = 1;
            this.docTabItemInfo.TabsSpacing = 5;
            this.docTabItemInfo.TabStyle = C1.Win.C1Command.TabStyleEnum.Rounded;
            this.docTabItemInfo.VisualStyle = C1.Win.C1Command.VisualStyle.Custom;
            this.docTabItemInfo.VisualStyleBase = C1.Win.C1Command.VisualStyle.System;
            // 
            // docTabPageItemInfo
            // 
            this.docTabPageItemInfo.BackColor = System.Drawing.Color.White;
            this.docTabPageItemInfo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.docTabPageItemInfo.Controls.Add(this.dataGridView1);
            this.docTabPageItemInfo.Controls.Add(this.cpnl_EquipLoc);
            this.docTabPageItemInfo.Controls.Add(this.cpnl_RevisionInfo);
            this.docTabPageItemInfo.Controls.Add(this.cpnl_General);
            this.docTabPageItemInfo.Location = new System.Drawing.Point(1, 24);
            this.docTabPageItemInfo.Name = "docTabPageItemInfo";
            this.docTabPageItemInfo.Size = new System.Drawing.Size(767, 518);
            this.docTabPageItemInfo.TabBackColor = System.Drawing.Color.LightGray;
            this.docTabPageItemInfo.TabBackColorSelected = System.Drawing.Color.White;
            this.docTabPageItemInfo.TabIndex = 0;
            this.docTabPageItemInfo.Text = "Item Information";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllHeaders;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(192, 0, 0);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.SeaShell;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridView1.Location = new System.Drawing.Point(5, 331);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.dataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView1.Size = new System.Drawing.Size(757, 180);
            this.dataGridView1.TabIndex = 3;
            // 
            // cpnl_EquipLoc
            // 
            this.cpnl_EquipLoc.BackColor = System.Drawing.Color.Transparent;
            this.cpnl_EquipLoc.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cpnl_EquipLoc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cpnl_EquipLoc.Controls.Add(this.lblRank);
            this.cpnl_EquipLoc.Controls.Add(this.txtRank);
            this.cpnl_EquipLoc.Controls.Add(this.lblMax);
            this.cpnl_EquipLoc.Controls.Add(this.txtAreaClassification);
            this.cpnl_EquipLoc.Controls.Add(this.lblMin);
            this.cpnl_EquipLoc.Controls.Add(this.cboAreaClassification);
            this.cpnl_EquipLoc.Controls.Add(this.lblAreaClassification);
            this.cpnl_EquipLoc.Controls.Add(this.lblMaxAmbientTemp);
            this.cpnl_EquipLoc.Controls.Add(this.lblMinAmbientTemp);
            this.cpnl_EquipLoc.Controls.Add(this.txtMaxAmbTemp);
            this.cpnl_EquipLoc.Controls.Add(this.txtMinAmbTemp);
            this.cpnl_EquipLoc.Controls.Add(this.lblEquipmentLocation);
            this.cpnl_EquipLoc.Controls.Add(this.cboEquipmentLocation);
            this.cpnl_EquipLoc.HeaderFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cpnl_EquipLoc.HeaderImage = null;
            this.cpnl_EquipLoc.HeaderLeftColor = System.Drawing.Color.FromArgb(215, 24, 42);
            this.cpnl_EquipLoc.HeaderRightColor = System.Drawing.Color.FromArgb(215, 24, 42);
            this.cpnl_EquipLoc.HeaderText = "Equipment Location";
            this.cpnl_EquipLoc.HeaderTextColor = System.Drawing.Color.White;
            this.cpnl_EquipLoc.IsCollapsible = false;
            this.cpnl_EquipLoc.Location = new System.Drawing.Point(375, 7);
            this.cpnl_EquipLoc.Name = "cpnl_EquipLoc";
            this.cpnl_EquipLoc.ShowHeaderSeparator = false;
            this.cpnl_EquipLoc.Size = new System.Drawing.Size(387, 221);
            this.cpnl_EquipLoc.TabIndex = 2;
            // 
            // lblRank
            // 
            this.lblRank.AutoSize = true;
            this.lblRank.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRank.ForeColor = System.Drawing.Color.Black;
            this.lblRank.Location = new System.Drawing.Point(5, 156);
            this.lblRank.Name = "lblRank";
            this.lblRank.Size = new System.Drawing.Size(36, 13);
            this.lblRank.TabIndex = 161;
            this.lblRank.Text = "Rank";
            // 
            // txtRank
            // 
            this.txtRank.BackColor = System.Drawing.Color.White;
            this.txtRank.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRank.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtRank.Location = new System.Drawing.Point(170, 156);
            this.txtRank.MaxLength = 12;
            this.txtRank.Name = "txtRank";
            this.txtRank.ShortcutsEnabled = false;
            this.txtRank.Size = new System.Drawing.Size(87, 21);
            this.txtRank.TabIndex = 160;
            this.txtRank.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtRank.Leave += new System.EventHandler(this.txtRank_Leave);
            this.txtRank.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txtRank_MouseClick);
            this.txtRank.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRank_KeyPress);
            // 
            // lblMax
            // 
            this.lblMax.AutoSize = true;
            this.lblMax.Location = new System.Drawing.Point(274, 95);
            this.lblMax.Name = "lblMax";
            this.lblMax.Size = new System.Drawing.Size(13, 13);
            this.lblMax.TabIndex = 159;
            this.lblMax.Text = "F";
            // 
            // txtAreaClassification
            // 
            this.txtAreaClassification.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.txtAreaClassification.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAreaClassification.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtAreaClassification.Location = new System.Drawing.Point(170, 125);
            this.txtAreaClassification.MaxLength = 150;
            this.txtAreaClassification.Name = "txtAreaClassification";
            this.txtAreaClassification.Size = new System.Drawing.Size(135, 21);
            this.txtAreaClassification.TabIndex = 157;
            this.txtAreaClassification.TextChanged += new System.EventHandler(this.txtAreaClassification_TextChanged);
            // 
            // lblMin
            // 
            this.lblMin.AutoSize = true;
            this.lblMin.Location = new System.Drawing.Point(275, 66);
            this.lblMin.Name = "lblMin";
            this.lblMin.Size = new System.Drawing.Size(13, 13);
            this.lblMin.TabIndex = 158;
            this.lblMin.Text = "F";
            // 
            // cboAreaClassification
            // 
            this.cboAreaClassification.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAreaClassification.FormattingEnabled = true;
            this.cboAreaClassification.Location = new System.Drawing.Point(170, 125);
            this.cboAreaClassification.Name = "cboAreaClassification";
            this.cboAreaClassification.Size = new System.Drawing.Size(152, 21);
            this.cboAreaClassification.TabIndex = 156;
            this.cboAreaClassification.SelectedIndexChanged += new System.EventHandler(this.cboAreaClassification_SelectedIndexChanged);
            this.cboAreaClassification.TextChanged += new System.EventHandler(this.cboAreaClassification_TextChanged);
            this.cboAreaClassification.Click += new System.EventHandler(this.cboAreaClassification_Click);
            // 
            // lblAreaClassification
            // 
            this.lblAreaClassification.AutoSize = true;
            this.lblAreaClassification.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAreaClassification.ForeColor = System.Drawing.Color.Black;
            this.lblAreaClassification.Location = new System.Drawing.Point(3, 128);
            this.lblAreaClassification.Name = "lblAreaClassification";
            this.lblAreaClassification.Size = new System.Drawing.Size(113, 13);
            this.lblAreaClassification.TabIndex = 155;
            this.lblAreaClassification.Text = "Area Classification";
            // 
            // lblMaxAmbientTemp
            // 
            this.lblMaxAmbientTemp.AutoSize = true;
            this.lblMaxAmbientTemp.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMaxAmbientTemp.ForeColor = System.Drawing.Color.Black;
            this.lblMaxAmbientTemp.Location = new System.Drawing.Point(3, 97);
            this.lblMaxAmbientTemp.Name = "lblMaxAmbientTemp";
            this.lblMaxAmbientTemp.Size = new System.Drawing.Size(147, 13);
            this.lblMaxAmbientTemp.TabIndex = 152;
            this.lblMaxAmbientTemp.Text = "Max. Ambient Temp.(°F)";
            // 
            // lblMinAmbientTemp
            // 
            this.lblMinAmbientTemp.AutoSize = true;
            this.lblMinAmbientTemp.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMinAmbientTemp.ForeColor = System.Drawing.Color.Black;
            this.lblMinAmbientTemp.Location = new System.Drawing.Point(4, 68);
            this.lblMinAmbientTemp.Name = "lblMinAmbientTemp";
            this.lblMinAmbientTemp.Size = new System.Drawing.Size(143, 13);
            this.lblMinAmbientTemp.TabIndex = 149;
            this.lblMinAmbientTemp.Text = "Min. Ambient Temp.(°F)";
            // 
            // txtMaxAmbTemp
            // 
            this.txtMaxAmbTemp.BackColor = System.Drawing.Color.White;
            this.txtMaxAmbTemp.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMaxAmbTemp.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtMaxAmbTemp.Location = new System.Drawing.Point(170, 93);
            this.txtMaxAmbTemp.MaxLength = 12;
            this.txtMaxAmbTemp.Name = "txtMaxAmbTemp";
            this.txtMaxAmbTemp.ShortcutsEnabled = false;
            this.txtMaxAmbTemp.Size = new System.Drawing.Size(87, 21);
            this.txtMaxAmbTemp.TabIndex = 154;
            this.txtMaxAmbTemp.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMaxAmbTemp.TextChanged += new System.EventHandler(this.txtMaxAmbTemp_TextChanged);
            this.txtMaxAmbTemp.Leave += new System.EventHandler(this.txtMaxAmbTemp_Leave);
            this.txtMaxAmbTemp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaxAmbTemp_KeyPress);
            // 
            // txtMinAmbTemp
            // 
            this.txtMinAmbTemp.BackColor = System.Drawing.Color.White;
            this.txtMinAmbTemp.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMinAmbTemp.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtMinAmbTemp.Location = new System.Drawing.Point(170, 63);
            this.txtMinAmbTemp.MaxLength = 12;
            this.txtMinAmbTemp.Name = "txtMinAmbTemp";
            this.txtMinAmbTemp.ShortcutsEnabled = false;
            this.txtMinAmbTemp.Size = new System.Drawing.Size(87, 21);
            this.txtMinAmbTemp.TabIndex = 153;
            this.txtMinAmbTemp.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMinAmbTemp.TextChanged += new System.EventHandler(this.txtMinAmbTemp_TextChanged);
            this.txtMinAmbTemp.Leave += new System.EventHandler(this.txtMinAmbTemp_Leave);
            this.txtMinAmbTemp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMinAmbTemp_KeyPress);
            // 
            // lblEquipmentLocation
            // 
            this.lblEquipmentLocation.AutoSize = true;
            this.lblEquipmentLocation.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEquipmentLocation.ForeColor = System.Drawing.Color.Black;
            this.lblEquipmentLocation.Location = new System.Drawing.Point(3, 39);
            this.lblEquipmentLocation.Name = "lblEquipmentLocation";
            this.lblEquipmentLocation.Size = new System.Drawing.Size(118, 13);
            this.lblEquipmentLocation.TabIndex = 90;
            this.lblEquipmentLocation.Text = "Equipment Location";
            // 
            // cboEquipmentLocation
            // 
            this.cboEquipmentLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEquipmentLocation.FormattingEnabled = true;
            this.cboEquipmentLocation.Location = new System.Drawing.Point(170, 36);
            this.cboEquipmentLocation.Name = "cboEquipmentLocation";
            this.cboEquipmentLocation.Size = new System.Drawing.Size(152, 21);
            this.cboEquipmentLocation.TabIndex = 3;
            this.cboEquipmentLocation.SelectedIndexChanged += new System.EventHandler(this.cboEquipmentLocation_SelectedIndexChanged);
            this.cboEquipmentLocation.Click += new System.EventHandler(this.cboEquipmentLocation_Click);
            // 
            // cpnl_RevisionInfo
            // 
            this.cpnl_RevisionInfo.BackColor = System.Drawing.Color.Transparent;
            this.cpnl_RevisionInfo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cpnl_RevisionInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cpnl_RevisionInfo.Controls.Add(this.txtRevisionComments);
            this.cpnl_RevisionInfo.Controls.Add(this.lblRevisionComments);
            this.cpnl_RevisionInfo.Controls.Add(this.txtRevision);
            this.cpnl_RevisionInfo.Controls.Add(this.lblRevision);
            this.cpnl_RevisionInfo.Controls.Add(this.dtpRevisionDate);
            this.cpnl_RevisionInfo.Controls.Add(this.lblRevisionDate);
            this.cpnl_RevisionInfo.HeaderFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cpnl_RevisionInfo.HeaderImage = null;
            this.cpnl_RevisionInfo.HeaderLeftColor = System.Drawing.Color.FromArgb(215, 24, 42);
            this.cpnl_RevisionInfo.HeaderRightColor = System.Drawing.Color.FromArgb(215, 24, 42);
            this.cpnl_RevisionInfo.HeaderText = " Revision Information";
            this.cpnl_RevisionInfo.HeaderTextColor = System.Drawing.Color.White;
            this.cpnl_RevisionInfo.IsCollapsible = false;
            this.cpnl_RevisionInfo.Location = new System.Drawing.Point(5, 233);
            this.cpnl_RevisionInfo.Name = "cpnl_RevisionInfo";
            this.cpnl_RevisionInfo.ShowHeaderSeparator = false;
            this.cpnl_RevisionInfo.Size = new System.Drawing.Size(757, 92);
            this.cpnl_RevisionInfo.TabIndex = 1;
            // 
            // txtRevisionComments
            // 
            this.txtRevisionComments.BackColor = System.Drawing.Color.White;
            this.txtRevisionComments.Enabled = false;
            this.txtRevisionComments.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRevisionComments.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtRevisionComments.Location = new System.Drawing.Point(584, 30);
            this.txtRevisionComments.MaxLength = 255;
            this.txtRevisionComments.Multiline = true;
            this.txtRevisionComments.Name = "txtRevisionComments";
            this.txtRevisionComments.Size = new System.Drawing.Size(152, 44);
            this.txtRevisionComments.TabIndex = 487;
            this.txtRevisionComments.TextChanged += new System.EventHandler(this.txtRevisionComments_TextChanged);
            // 
            // lblRevisionComments
            // 
            this.lblRevisionComments.AutoSize = true;
            this.lblRevisionComments.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRevisionComments.ForeColor = System.Drawing.Color.Black;
            this.lblRevisionComments.Location = new System.Drawing.Point(455, 45);
            this.lblRevisionComments.Name = "lblRevisionComments";
            this.lblRevisionComments.Size = new System.Drawing.Size(121, 13);
            this.lblRevisionComments.TabIndex = 146;
            this.lblRevisionComments.Text = "Revision Comments";
            // 
            // txtRevision
            // 
            this.txtRevision.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.txtRevision.Enabled = false;
            this.txtRevision.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRevision.Location = new System.Drawing.Point(120, 39);
            this.txtRevision.MaxLength = 3;
            this.txtRevision.Name = "txtRevision";
            this.txtRevision.Size = new System.Drawing.Size(57, 21);
            this.txtRevision.TabIndex = 486;
            this.txtRevision.TextChanged += new System.EventHandler(this.txtRevision_TextChanged);
            // 
            // lblRevision
            // 
            this.lblRevision.AutoSize = true;
            this.lblRevision.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRevision.ForeColor = System.Drawing.Color.Black;
            this.lblRevision.Location = new System.Drawing.Point(25, 42);
            this.lblRevision.Name = "lblRevision";
            this.lblRevision.Size = new System.Drawing.Size(55, 13);
            this.lblRevision.TabIndex = 90;
            this.lblRevision.Text = "Revision";
            // 
            // dtpRevisionDate
            // 
            this.dtpRevisionDate.CustomFormat = "dd-MMM-yyyy";
            this.dtpRevisionDate.Enabled = false;
            this.dtpRevisionDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpRevisionDate.Location = new System.Drawing.Point(301, 41);
            this.dtpRevisionDate.Name = "dtpRevisionDate";
            this.dtpRevisionDate.ShowCheckBox = true;
            this.dtpRevisionDate.Size = new System.Drawing.Size(129, 20);
            this.dtpRevisionDate.TabIndex = 148;
            this.dtpRevisionDate.Value = new System.DateTime(2012, 1, 10, 0, 0, 0, 0);
            this.dtpRevisionDate.ValueChanged += new System.EventHandler(this.dtpRevisionDate_ValueChanged);
            // 
            // lblRevisionDate
            // 
            this.lblRevisionDate.AutoSize = true;
            this.lblRevisionDate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRevisionDate.ForeColor = System.Drawing.Color.Black;
            this.lblRevisionDate.Location = new System.Drawing.Point(205, 44);
            this.lblRevisionDate.Name = "lblRevisionDate";
            this.lblRevisionDate.Size = new System.Drawing.Size(86, 13);
            this.lblRevisionDate.TabIndex = 149;
            this.lblRevisionDate.Text = "Revision Date";
            // 
            // cpnl_General
            // 
            this.cpnl_General.BackColor = System.Drawing.Color.Transparent;
            this.cpnl_General.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cpnl_General.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cpnl_General.Controls.Add(this.txtLineNo);
            this.cpnl_General.Controls.Add(this.txtNotes);
            this.cpnl_General.Controls.Add(this.txtUnitNumber);
            this.cpnl_General.Controls.Add(this.txtOrderCode);
            this.cpnl_General.Controls.Add(this.txtItemDesc);
            this.cpnl_General.Controls.Add(this.lblNotes);
            this.cpnl_General.Controls.Add(this.lblItemDesc);
            this.cpnl_General.Controls.Add(this.lbUnitNumber);
            this.cpnl_General.Controls.Add(this.lblLineNo);
            this.cpnl_General.Controls.Add(this.lblOrderCode);
            this.cpnl_General.HeaderFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cpnl_General.HeaderImage = null;
            this.cpnl_General.HeaderLeftColor = System.Drawing.Color.FromArgb(215, 24, 42);
            this.cpnl_General.HeaderRightColor = System.Drawing.Color.FromArgb(215, 24, 42);
            this.cpnl_General.HeaderText = " General";
            this.cpnl_General.HeaderTextColor = System.Drawing.Color.White;
            this.cpnl_General.IsCollapsible = false;
            this.cpnl_General.Location = new System.Drawing.Point(5, 7);
            this.cpnl_General.Name = "cpnl_General";
            this.cpnl_General.ShowHeaderSeparator = false;
            this.cpnl_General.Size = new System.Drawing.Size(365, 221);
            this.cpnl_General.TabIndex = 0;
            // 
            // txtLineNo
            // 
            this.txtLineNo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLineNo.Location = new System.Drawing.Point(120, 120);
            this.txtLineNo.MaxLength = 150;
            this.txtLineNo.Name = "txtLineNo";
            this.txtLineNo.Size = new System.Drawing.Size(112, 21);
            this.txtLineNo.TabIndex = 487;
            this.txtLineNo.TextChanged += new System.EventHandler(this.txtLineNo_TextChanged);
            // 
            // txtNotes
            // 
            this.txtNotes.BackColor = System.Drawing.Color.White;
            this.txtNotes.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNotes.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtNotes.Location = new System.Drawing.Point(120, 147);
            this.txtNotes.MaxLength = 255;
            this.txtNotes.Multiline = true;
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.Size = new System.Drawing.Size(196, 57);
            this.txtNotes.TabIndex = 154;
            this.txtNotes.TextChanged += new System.EventHandler(this.txtNotes_TextChanged);
            // 
            // txtUnitNumber
            // 
            this.txtUnitNumber.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUnitNumber.Location = new System.Drawing.Point(120, 93);
            this.txtUnitNumber.MaxLength = 150;
            this.txtUnitNumber.Name = "txtUnitNumber";
            this.txtUnitNumber.Size = new System.Drawing.Size(112, 21);
            this.txtUnitNumber.TabIndex = 486;
            this.txtUnitNumber.TextChanged += new System.EventHandler(this.txtUnitNumber_TextChanged);
            // 
            // txtOrderCode
            // 
            this.txtOrderCode.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOrderCode.Location = new System.Drawing.Point(120, 66);
            this.txtOrderCode.MaxLength = 150;
            this.txtOrderCode.Name = "txtOrderCode";
            this.txtOrderCode.Size = new System.Drawing.Size(144, 21);
            this.txtOrderCode.TabIndex = 485;
            this.txtOrderCode.TextChanged += new System.EventHandler(this.txtOrderCode_TextChanged);
            // 
            // txtItemDesc
            // 
            this.txtItemDesc.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtItemDesc.Location = new System.Drawing.Point(120, 39);
            this.txtItemDesc.MaxLength = 100;
            this.txtItemDesc.Name = "txtItemDesc";
            this.txtItemDesc.Size = new System.Drawing.Size(196, 21);
            this.txtItemDesc.TabIndex = 484;
            this.txtItemDesc.TextChanged += new System.EventHandler(this.txtItemDesc_TextChanged);
            // 
            // lblNotes
            // 
            this.lblNotes.AutoSize = true;
            this.lblNotes.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNotes.Location = new System.Drawing.Point(25, 164);
            this.lblNotes.Name = "lblNotes";
            this.lblNotes.Size = new System.Drawing.Size(39, 13);
            this.lblNotes.TabIndex = 137;
            this.lblNotes.Text = "Notes";
            // 
            // lblItemDesc
            // 
            this.lblItemDesc.AutoSize = true;
            this.lblItemDesc.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblItemDesc.ForeColor = System.Drawing.Color.Black;
            this.lblItemDesc.Location = new System.Drawing.Point(25, 39);
            this.lblItemDesc.Name = "lblItemDesc";
            this.lblItemDesc.Size = new System.Drawing.Size(70, 13);
            this.lblItemDesc.TabIndex = 90;
            this.lblItemDesc.Text = "Item Desc.";
            // 
            // lbUnitNumber
            // 
            this.lbUnitNumber.AutoSize = true;
            this.lbUnitNumber.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbUnitNumber.ForeColor = System.Drawing.Color.Black;
            this.lbUnitNumber.Location = new System.Drawing.Point(25, 95);
            this.lbUnitNumber.Name = "lbUnitNumber";
            this.lbUnitNumber.Size = new System.Drawing.Size(78, 13);
            this.lbUnitNumber.TabIndex = 92;
            this.lbUnitNumber.Text = "Unit Number";
            // 
            // lblLineNo
            // 
            this.lblLineNo.AutoSize = true;
            this.lblLineNo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLineNo.ForeColor = System.Drawing.Color.Black;
            this.lblLineNo.Location = new System.Drawing.Point(25, 128);
            this.lblLineNo.Name = "lblLineNo";
            this.lblLineNo.Size = new System.Drawing.Size(79, 13);
            this.lblLineNo.TabIndex = 100;
            this.lblLineNo.Text = "Line/PID No.";
            // 
            // lblOrderCode
            // 
            this.lblOrderCode.AutoSize = true;
            this.lblOrderCode.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOrderCode.ForeColor = System.Drawing.Color.Black;
            this.lblOrderCode.Location = new System.Drawing.Point(25, 68);
            this.lblOrderCode.Name = "lblOrderCode";
            this.lblOrderCode.Size = new System.Drawing.Size(74, 13);
            this.lblOrderCode.TabIndex = 91;
            this.lblOrderCode.Text = "Order Code";
            // 
            // frmItemInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(769, 543);
            this.Controls.Add(this.docTabItemInfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmItemInfo";
            this.Text = "frmItemInfo";
            this.Load += new System.EventHandler(this.frmItemInfo_Load);
            this.Leave += new System.EventHandler(this.frmItemInfo_Leave);
            ((System.ComponentModel.ISupportInitialize)(this.docTabItemInfo)).EndInit();
            this.docTabItemInfo.ResumeLayout(false);
            this.docTabPageItemInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.cpnl_EquipLoc.ResumeLayout(false);
            this.cpnl_EquipLoc.PerformLayout();
            this.cpnl_RevisionInfo.ResumeLayout(false);
            this.cpnl_RevisionInfo.PerformLayout();
            this.cpnl_General.ResumeLayout(false);
            this.cpnl_General.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
