namespace MelvaRo.Forms
{
    partial class frmImportLib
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmImportLib));
            this.cpnl_Customer = new OVT.CustomControls.CollapsiblePanel();
            this.cmdClose = new System.Windows.Forms.Button();
            this.cmdImport = new System.Windows.Forms.Button();
            this.chkSelectAll = new System.Windows.Forms.CheckBox();
            this.grdItems = new C1.Win.C1TrueDBGrid.C1TrueDBGrid();
            this.cpnl_Customer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdItems)).BeginInit();
            this.SuspendLayout();
            // 
            // cpnl_Customer
            // 
            this.cpnl_Customer.BackColor = System.Drawing.Color.Transparent;
            this.cpnl_Customer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cpnl_Customer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cpnl_Customer.Controls.Add(this.cmdClose);
            this.cpnl_Customer.Controls.Add(this.cmdImport);
            this.cpnl_Customer.Controls.Add(this.chkSelectAll);
            this.cpnl_Customer.Controls.Add(this.grdItems);
            this.cpnl_Customer.HeaderFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cpnl_Customer.HeaderImage = null;
            this.cpnl_Customer.HeaderLeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.cpnl_Customer.HeaderRightColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.cpnl_Customer.HeaderText = " ";
            this.cpnl_Customer.HeaderTextColor = System.Drawing.Color.White;
            this.cpnl_Customer.IsCollapsible = false;
            this.cpnl_Customer.Location = new System.Drawing.Point(7, 5);
            this.cpnl_Customer.Name = "cpnl_Customer";
            this.cpnl_Customer.ShowHeaderSeparator = false;
            this.cpnl_Customer.Size = new System.Drawing.Size(507, 344);
            this.cpnl_Customer.TabIndex = 3;
            // 
            // cmdClose
            // 
            this.cmdClose.Location = new System.Drawing.Point(403, 307);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Size = new System.Drawing.Size(75, 23);
            this.cmdClose.TabIndex = 776;
            this.cmdClose.Text = "Close";
            this.cmdClose.UseVisualStyleBackColor = true;
            this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
            // 
            // cmdImport
            // 
            this.cmdImport.Location = new System.Drawing.Point(322, 307);
            this.cmdImport.Name = "cmdImport";
            this.cmdImport.Size = new System.Drawing.Size(75, 23);
            this.cmdImport.TabIndex = 775;
            this.cmdImport.Text = "Import";
            this.cmdImport.UseVisualStyleBackColor = true;
            this.cmdImport.Click += new System.EventHandler(this.cmdImport_Click);
            // 
            // chkSelectAll
            // 
            this.chkSelectAll.AutoSize = true;
            this.chkSelectAll.Location = new System.Drawing.Point(5, 30);
            this.chkSelectAll.Name = "chkSelectAll";
            this.chkSelectAll.Size = new System.Drawing.Size(70, 17);
            this.chkSelectAll.TabIndex = 774;
            this.chkSelectAll.Text = "Select All";
            this.chkSelectAll.UseVisualStyleBackColor = true;
            this.chkSelectAll.CheckedChanged += new System.EventHandler(this.chkSelectAll_CheckedChanged);
            // 
            // grdItems
            // 
            this.grdItems.AllowFilter = false;
            this.grdItems.AllowUpdateOnBlur = false;
            this.grdItems.BackColor = System.Drawing.Color.White;
            this.grdItems.CaptionHeight = 17;
            this.grdItems.CellTipsWidth = 50;
            this.grdItems.ExtendRightColumn = true;
            this.grdItems.FetchRowStyles = true;
            this.grdItems.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grdItems.ForeColor = System.Drawing.SystemColors.Desktop;
            this.grdItems.GroupByCaption = "Drag a column header here to group by that column";
            this.grdItems.Images.Add(((System.Drawing.Image)(resources.GetObject("grdItems.Images"))));
            this.grdItems.Location = new System.Drawing.Point(3, 50);
            this.grdItems.MarqueeStyle = C1.Win.C1TrueDBGrid.MarqueeEnum.HighlightRow;
            this.grdItems.Name = "grdItems";
            this.grdItems.PreviewInfo.Location = new System.Drawing.Point(0, 0);
            this.grdItems.PreviewInfo.Size = new System.Drawing.Size(0, 0);
            this.grdItems.PreviewInfo.ZoomFactor = 75D;
            this.grdItems.PrintInfo.PageSettings = ((System.Drawing.Printing.PageSettings)(resources.GetObject("grdItems.PrintInfo.PageSettings")));
            this.grdItems.RowHeight = 15;
            this.grdItems.RowSubDividerColor = System.Drawing.Color.Gainsboro;
            this.grdItems.Size = new System.Drawing.Size(478, 249);
            this.grdItems.TabIndex = 771;
            this.grdItems.Text = "c1TrueDBGrid2";
            this.grdItems.MouseClick += new System.Windows.Forms.MouseEventHandler(this.grdItems_MouseClick);
            this.grdItems.PropBag = resources.GetString("grdItems.PropBag");
            // 
            // frmImportLib
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(524, 364);
            this.Controls.Add(this.cpnl_Customer);
            this.Name = "frmImportLib";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Copy From Library";
            this.Load += new System.EventHandler(this.frmImportLib_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmImportLib_HelpRequested);
            this.cpnl_Customer.ResumeLayout(false);
            this.cpnl_Customer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdItems)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private OVT.CustomControls.CollapsiblePanel cpnl_Customer;
        public C1.Win.C1TrueDBGrid.C1TrueDBGrid grdItems;
        private System.Windows.Forms.CheckBox chkSelectAll;
        private System.Windows.Forms.Button cmdClose;
        private System.Windows.Forms.Button cmdImport;
    }
}
