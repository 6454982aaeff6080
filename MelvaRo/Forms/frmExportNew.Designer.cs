using C1.Win.C1TrueDBGrid;

namespace MelvaRo.Forms
{
	partial class frmExportNew
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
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
			this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmExportNew));
            this.grpExport = new System.Windows.Forms.GroupBox();
            this.lblStatus = new C1.Win.C1Input.C1Label();
            this.pBar = new System.Windows.Forms.ProgressBar();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.txtProject = new System.Windows.Forms.TextBox();
            this.grdItem = new C1.Win.C1TrueDBGrid.C1TrueDBGrid();
            this.btnBwose = new C1.Win.C1Input.C1Button();
            this.btnClose = new C1.Win.C1Input.C1Button();
            this.btnExport = new C1.Win.C1Input.C1Button();
            this.lblFileName = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.radioBtnWithoutRevision = new System.Windows.Forms.RadioButton();
            this.radioBtnRevision = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.radioBtnWithoutfrNotes = new System.Windows.Forms.RadioButton();
            this.radioBtnfrNotes = new System.Windows.Forms.RadioButton();
            this.chkSelectAll = new System.Windows.Forms.CheckBox();
            this.lblItemDescription = new System.Windows.Forms.Label();
            this.lblProject = new System.Windows.Forms.Label();
            this.none = new OVT.CustomControls.CollapsiblePanel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.imgValInval = new System.Windows.Forms.ImageList(this.components);
            this.grpExport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdItem)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.none.SuspendLayout();
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpExport
            // 
            this.grpExport.BackColor = System.Drawing.Color.Transparent;
            this.grpExport.CausesValidation = false;
            this.grpExport.Controls.Add(this.lblStatus);
            this.grpExport.Controls.Add(this.pBar);
            this.grpExport.Controls.Add(this.txtFileName);
            this.grpExport.Controls.Add(this.txtProject);
            this.grpExport.Controls.Add(this.grdItem);
            this.grpExport.Controls.Add(this.btnBwose);
            this.grpExport.Controls.Add(this.btnClose);
            this.grpExport.Controls.Add(this.btnExport);
            this.grpExport.Controls.Add(this.lblFileName);
            this.grpExport.Controls.Add(this.groupBox4);
            this.grpExport.Controls.Add(this.groupBox3);
            this.grpExport.Controls.Add(this.chkSelectAll);
            this.grpExport.Controls.Add(this.lblItemDescription);
            this.grpExport.Controls.Add(this.lblProject);
            this.grpExport.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpExport.ForeColor = System.Drawing.Color.Black;
            this.grpExport.Location = new System.Drawing.Point(5, 5);
            this.grpExport.Name = "grpExport";
            this.grpExport.Size = new System.Drawing.Size(558, 337);
            this.grpExport.TabIndex = 2;
            this.grpExport.TabStop = false;
            // 
            // lblStatus
            // 
            this.lblStatus.BackColor = System.Drawing.Color.White;
            this.lblStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblStatus.ForeColor = System.Drawing.Color.Black;
            this.lblStatus.Location = new System.Drawing.Point(314, 303);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(69, 23);
            this.lblStatus.TabIndex = 23;
            this.lblStatus.Tag = null;
            this.lblStatus.TextDetached = true;
            this.lblStatus.Visible = false;
            this.lblStatus.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            // 
            // pBar
            // 
            this.pBar.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pBar.Location = new System.Drawing.Point(115, 303);
            this.pBar.Name = "pBar";
            this.pBar.Size = new System.Drawing.Size(191, 23);
            this.pBar.TabIndex = 22;
            this.pBar.Visible = false;
            // 
            // txtFileName
            // 
            this.txtFileName.BackColor = System.Drawing.Color.White;
            this.txtFileName.Location = new System.Drawing.Point(115, 273);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new System.Drawing.Size(358, 21);
            this.txtFileName.TabIndex = 21;
            this.txtFileName.Text = "Click on button to get location";
            // 
            // txtProject
            // 
            this.txtProject.Location = new System.Drawing.Point(113, 19);
            this.txtProject.Name = "txtProject";
            this.txtProject.Size = new System.Drawing.Size(430, 21);
            this.txtProject.TabIndex = 20;
            // 
            // grdItem
            // 
            this.grdItem.AllowSort = false;
            this.grdItem.BackColor = System.Drawing.Color.White;
            this.grdItem.CaptionHeight = 17;
            this.grdItem.ExtendRightColumn = true;
            this.grdItem.FetchRowStyles = true;
            this.grdItem.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grdItem.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grdItem.GroupByCaption = "Drag a column header here to group by that column";
            this.grdItem.Images.Add(((System.Drawing.Image)(resources.GetObject("grdItem.Images"))));
            this.grdItem.Location = new System.Drawing.Point(113, 68);
            this.grdItem.Name = "grdItem";
            this.grdItem.PreviewInfo.Location = new System.Drawing.Point(0, 0);
            this.grdItem.PreviewInfo.Size = new System.Drawing.Size(0, 0);
            this.grdItem.PreviewInfo.ZoomFactor = 75D;
            this.grdItem.PrintInfo.PageSettings = ((System.Drawing.Printing.PageSettings)(resources.GetObject("grdItem.PrintInfo.PageSettings")));
            this.grdItem.RecordSelectors = false;
            this.grdItem.RowHeight = 15;
            this.grdItem.RowSubDividerColor = System.Drawing.Color.Silver;
            this.grdItem.Size = new System.Drawing.Size(430, 191);
            this.grdItem.TabIndex = 16;
            this.grdItem.Text = "c1TrueDBGrid1";
            this.grdItem.VisualStyle = C1.Win.C1TrueDBGrid.VisualStyle.Office2007Blue;
            this.grdItem.MouseClick += new System.Windows.Forms.MouseEventHandler(this.grdItem_MouseClick);
            this.grdItem.FetchCellStyle += new C1.Win.C1TrueDBGrid.FetchCellStyleEventHandler(this.grdItem_FetchCellStyle);
            this.grdItem.PropBag = resources.GetString("grdItem.PropBag");
            // 
            // btnBwose
            // 
            this.btnBwose.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBwose.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnBwose.Location = new System.Drawing.Point(485, 271);
            this.btnBwose.Name = "btnBwose";
            this.btnBwose.Size = new System.Drawing.Size(58, 20);
            this.btnBwose.TabIndex = 15;
            this.btnBwose.Text = "Browse";
            this.btnBwose.UseVisualStyleBackColor = true;
            this.btnBwose.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            this.btnBwose.Click += new System.EventHandler(this.btnBwose_Click);
            // 
            // btnClose
            // 
            this.btnClose.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnClose.Location = new System.Drawing.Point(479, 303);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(64, 23);
            this.btnClose.TabIndex = 14;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnExport
            // 
            this.btnExport.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExport.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnExport.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnExport.Location = new System.Drawing.Point(389, 303);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(84, 23);
            this.btnExport.TabIndex = 13;
            this.btnExport.Text = "Export";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // lblFileName
            // 
            this.lblFileName.AutoSize = true;
            this.lblFileName.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFileName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblFileName.Location = new System.Drawing.Point(47, 275);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(63, 13);
            this.lblFileName.TabIndex = 8;
            this.lblFileName.Text = "File Name";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.radioBtnWithoutRevision);
            this.groupBox4.Controls.Add(this.radioBtnRevision);
            this.groupBox4.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox4.Location = new System.Drawing.Point(248, 188);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(156, 59);
            this.groupBox4.TabIndex = 7;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Revision Option";
            this.groupBox4.Visible = false;
            // 
            // radioBtnWithoutRevision
            // 
            this.radioBtnWithoutRevision.AutoSize = true;
            this.radioBtnWithoutRevision.Checked = true;
            this.radioBtnWithoutRevision.Location = new System.Drawing.Point(8, 36);
            this.radioBtnWithoutRevision.Name = "radioBtnWithoutRevision";
            this.radioBtnWithoutRevision.Size = new System.Drawing.Size(120, 17);
            this.radioBtnWithoutRevision.TabIndex = 1;
            this.radioBtnWithoutRevision.TabStop = true;
            this.radioBtnWithoutRevision.Text = "Without Revision";
            this.radioBtnWithoutRevision.UseVisualStyleBackColor = true;
            this.radioBtnWithoutRevision.Visible = false;
            // 
            // radioBtnRevision
            // 
            this.radioBtnRevision.AutoSize = true;
            this.radioBtnRevision.Location = new System.Drawing.Point(8, 13);
            this.radioBtnRevision.Name = "radioBtnRevision";
            this.radioBtnRevision.Size = new System.Drawing.Size(102, 17);
            this.radioBtnRevision.TabIndex = 0;
            this.radioBtnRevision.Text = "With Revision";
            this.radioBtnRevision.UseVisualStyleBackColor = true;
            this.radioBtnRevision.Visible = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.radioBtnWithoutfrNotes);
            this.groupBox3.Controls.Add(this.radioBtnfrNotes);
            this.groupBox3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox3.Location = new System.Drawing.Point(64, 188);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(162, 59);
            this.groupBox3.TabIndex = 6;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Factory Note";
            this.groupBox3.Visible = false;
            // 
            // radioBtnWithoutfrNotes
            // 
            this.radioBtnWithoutfrNotes.AutoSize = true;
            this.radioBtnWithoutfrNotes.Checked = true;
            this.radioBtnWithoutfrNotes.Location = new System.Drawing.Point(8, 36);
            this.radioBtnWithoutfrNotes.Name = "radioBtnWithoutfrNotes";
            this.radioBtnWithoutfrNotes.Size = new System.Drawing.Size(144, 17);
            this.radioBtnWithoutfrNotes.TabIndex = 1;
            this.radioBtnWithoutfrNotes.TabStop = true;
            this.radioBtnWithoutfrNotes.Text = "Without Factory Note";
            this.radioBtnWithoutfrNotes.UseVisualStyleBackColor = true;
            this.radioBtnWithoutfrNotes.Visible = false;
            // 
            // radioBtnfrNotes
            // 
            this.radioBtnfrNotes.AutoSize = true;
            this.radioBtnfrNotes.Location = new System.Drawing.Point(8, 13);
            this.radioBtnfrNotes.Name = "radioBtnfrNotes";
            this.radioBtnfrNotes.Size = new System.Drawing.Size(126, 17);
            this.radioBtnfrNotes.TabIndex = 0;
            this.radioBtnfrNotes.Text = "With Factory Note";
            this.radioBtnfrNotes.UseVisualStyleBackColor = true;
            this.radioBtnfrNotes.Visible = false;
            // 
            // chkSelectAll
            // 
            this.chkSelectAll.AutoSize = true;
            this.chkSelectAll.Checked = true;
            this.chkSelectAll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSelectAll.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSelectAll.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkSelectAll.Location = new System.Drawing.Point(113, 45);
            this.chkSelectAll.Name = "chkSelectAll";
            this.chkSelectAll.Size = new System.Drawing.Size(79, 17);
            this.chkSelectAll.TabIndex = 4;
            this.chkSelectAll.Text = "Select All";
            this.chkSelectAll.UseVisualStyleBackColor = true;
            this.chkSelectAll.CheckedChanged += new System.EventHandler(this.chkSelectAll_CheckedChanged);
            // 
            // lblItemDescription
            // 
            this.lblItemDescription.AutoSize = true;
            this.lblItemDescription.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblItemDescription.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblItemDescription.Location = new System.Drawing.Point(11, 68);
            this.lblItemDescription.Name = "lblItemDescription";
            this.lblItemDescription.Size = new System.Drawing.Size(102, 13);
            this.lblItemDescription.TabIndex = 3;
            this.lblItemDescription.Text = "Item Description";
            // 
            // lblProject
            // 
            this.lblProject.AutoSize = true;
            this.lblProject.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProject.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblProject.Location = new System.Drawing.Point(11, 22);
            this.lblProject.Name = "lblProject";
            this.lblProject.Size = new System.Drawing.Size(84, 13);
            this.lblProject.TabIndex = 0;
            this.lblProject.Text = "Project Name";
            // 
            // none
            // 
            this.none.BackColor = System.Drawing.Color.Transparent;
            this.none.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.none.Controls.Add(this.panel5);
            this.none.HeaderFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.none.HeaderImage = null;
            this.none.HeaderLeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.none.HeaderRightColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.none.HeaderText = "Export";
            this.none.HeaderTextColor = System.Drawing.Color.Transparent;
            this.none.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.none.IsCollapsible = false;
            this.none.Location = new System.Drawing.Point(-1, -1);
            this.none.Name = "none";
            this.none.ShowHeaderSeparator = false;
            this.none.Size = new System.Drawing.Size(569, 407);
            this.none.TabIndex = 23;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.White;
            this.panel5.Controls.Add(this.grpExport);
            this.panel5.Location = new System.Drawing.Point(0, 16);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(568, 449);
            this.panel5.TabIndex = 1;
            // 
            // imgValInval
            // 
            this.imgValInval.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgValInval.ImageStream")));
            this.imgValInval.TransparentColor = System.Drawing.Color.Transparent;
            this.imgValInval.Images.SetKeyName(0, "Ind_red.PNG");
            this.imgValInval.Images.SetKeyName(1, "Ind_green.PNG");
            this.imgValInval.Images.SetKeyName(2, "Ind_yellow.PNG");
            // 
            // frmExportNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(566, 361);
            this.Controls.Add(this.none);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmExportNew";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Export";
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmExportNew_HelpRequested);
            this.grpExport.ResumeLayout(false);
            this.grpExport.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdItem)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.none.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		private System.Windows.Forms.GroupBox grpExport;
		private System.Windows.Forms.TextBox txtFileName;
		private System.Windows.Forms.TextBox txtProject;
		private C1.Win.C1TrueDBGrid.C1TrueDBGrid grdItem;
		private C1.Win.C1Input.C1Button btnBwose;
		private C1.Win.C1Input.C1Button btnClose;
		private C1.Win.C1Input.C1Button btnExport;
		private System.Windows.Forms.Label lblFileName;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.RadioButton radioBtnWithoutRevision;
		private System.Windows.Forms.RadioButton radioBtnRevision;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.RadioButton radioBtnWithoutfrNotes;
		private System.Windows.Forms.RadioButton radioBtnfrNotes;
		private System.Windows.Forms.CheckBox chkSelectAll;
		private System.Windows.Forms.Label lblItemDescription;
		private System.Windows.Forms.Label lblProject;
		private OVT.CustomControls.CollapsiblePanel none;
		private System.Windows.Forms.Panel panel5;
		private C1.Win.C1Input.C1Label lblStatus;
		private System.Windows.Forms.ProgressBar pBar;
		private System.Windows.Forms.ImageList imgValInval;
		private enum e_LineItem
		{
			ChkBox = 0,
			Image = 1,
			ConfigStatus = 2,
			Lineid = 3,
			Desc = 4
		}
	}
}
