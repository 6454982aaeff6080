/*
 * Builds a report-printing dialog and defines its enums for line item grid columns, fluid types
 * and operating conditions, plus a helper that rounds up to a whole number and a help handler.
 * InitializeComponent creates the report checkboxes, line item grid, image list, progress bar and
 * buttons. It then wires their click, check-change and grid cell-style events to the form's
 * handlers.
 */
#region NameSpaces
using System;
using System.Windows.Forms;
using System.Linq;
using System.Data;
using System.IO;
using System.Data.OleDb;
using System.Drawing;
using System.Data.SqlClient;
using System.Text;
using System.Globalization;
using C1.Win.C1TrueDBGrid;
using MelvaRo.Classes;
using Microsoft.Reporting.WinForms;
#endregion NameSpaces

namespace MelvaRo.Forms
{
    public partial class frmSpecSheet : Form
    {
        /// <summary>
        /// Members take values 0 to 11 in declaration order.
        /// </summary>
        private enum e_LineItem
        {
            Lineid,
            ValveModel,
            Selection,
            ConfigStatus,
            ConfigStatusImage,
            PricingStatusImage,
            Desc,
            ParentLineid,
            StatusChar,
            LineIndexId,
            ProductId,
            LineItemCounter
        }
        /// <summary>
        /// Returns the next integer above any value with a fractional part. The test uses the
        /// number's invariant-culture text rather than arithmetic, so the decimal separator is
        /// always a point.
        /// </summary>
        public int fnRoundUp(double Input)
        {
            // Both branches assign this, so the 0 start value is never returned.
            int INNo = 0;
            // A value whose text holds a decimal point is raised to the next integer, e.g. 2.3
            // gives "2" plus 1 = 3, while 4.0 prints as "4" and stays 4.
            if (Input.ToString(CultureInfo.InvariantCulture).Contains("."))
            {
                // sw[0] holds the digits before the point, which is the integer part truncated
                // toward zero.
                string[] sw = Input.ToString(CultureInfo.InvariantCulture).Split('.');
                INNo = Convert.ToInt32(sw[0]) + 1;
            }
            else
                INNo = Convert.ToInt32(Input);

            return INNo;
        }

        #region Helpfile
        /// <summary>
        /// For showing the help file
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="hlpevent"></param>
        private void frmSpecSheet_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // When the Help folder exists under the database path, the compiled help file opens at
            // topic "24".
            if (Directory.Exists(melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sDBPath + "\\Help"))
            {
                // Both branches use the same compiled help file path under sDBPath; this branch
                // opens it through the WinForms help system at a topic id.
                Help.ShowHelp(this, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sDBPath + @"\Help\Calrivan_Help.chm", HelpNavigator.TopicId, "24");
            }
            else
            {
                try
                {
                    // Reached only when the Help folder is missing, so the file is handed to the
                    // shell instead. Any exception becomes an error box naming the form and
                    // handler instead of escaping the event.
                    System.Diagnostics.Process.Start(melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sDBPath + @"\Help\Calrivan_Help.chm");
                }
                catch (Exception ex)
                {
                    frmMsgBox.Show("frmSpecSheet : frmSpecSheet_HelpRequested -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
                }
            }
        }
        private enum e_FluidType
        {
            /// <summary>
            /// The numbering starts at 1, so no member has the default value 0.
            /// </summary>
            Liquid = 1,
            Gas = 2,
            Steam = 3,
            TwoPhase = 4
        };
        

        #endregion
        private enum e_RatedCv
        {
            /// <summary>
            /// Max is 0, Norm 1 and Min 2, followed by two further conditions.
            /// </summary>
            Max,
            Norm,
            Min,
            cond4,
            cond5
        };
        /// <summary>
        /// Members and values match e_RatedCv, from Max 0 to cond5 4, but as a separate type a
        /// value of one needs a cast to be used as the other.
        /// </summary>
        private enum e_TotalPer
        {
            Max,
            Norm,
            Min,
            cond4,
            cond5
        };

        #region Windows Form Designer generated code
        protected override void Dispose(bool disposing)
        {
            // components is released only on an explicit Dispose, not when disposing is false.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call runs whatever disposing is, so the Form still releases its own
            // resources.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates each control, nests the grid, viewer, buttons, progress bar and both checkbox
        /// groups inside panel5 within collapsiblePanel4, and wires the handlers; layout is
        /// suspended first so sizes and positions apply once at the end. The grid images, print
        /// page settings and property bag come from the form's resources, as does the image list
        /// stream keyed green, red and yellow at indexes 0 to 2. The parent Select All box starts
        /// checked.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSpecSheet));
            this.rptSpecSheetViewer = new Microsoft.Reporting.WinForms.ReportViewer();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.grpReports = new System.Windows.Forms.GroupBox();
            this.chkActuatorSizingSheet = new System.Windows.Forms.CheckBox();
            this.chkSpecSheet = new System.Windows.Forms.CheckBox();
            this.chkSelectAllReports = new System.Windows.Forms.CheckBox();
            this.chkSizeCalSheet = new System.Windows.Forms.CheckBox();
            this.chkSelectAllParent = new System.Windows.Forms.CheckBox();
            this.gLineItem = new C1.Win.C1TrueDBGrid.C1TrueDBGrid();
            this.imgValInval = new System.Windows.Forms.ImageList(this.components);
            this.collapsiblePanel4 = new OVT.CustomControls.CollapsiblePanel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.lblReportProgress = new System.Windows.Forms.Label();
            this.btnClose = new C1.Win.C1Input.C1Button();
            this.btnGeneratePDF = new C1.Win.C1Input.C1Button();
            this.grpReports.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gLineItem)).BeginInit();
            this.collapsiblePanel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // rptSpecSheetViewer
            // 
            this.rptSpecSheetViewer.Location = new System.Drawing.Point(12, 127);
            this.rptSpecSheetViewer.Name = "rptSpecSheetViewer";
            this.rptSpecSheetViewer.Size = new System.Drawing.Size(479, 170);
            this.rptSpecSheetViewer.TabIndex = 2;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(125, 304);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(151, 22);
            this.progressBar1.TabIndex = 4;
            // 
            // grpReports
            // 
            this.grpReports.BackColor = System.Drawing.Color.Transparent;
            this.grpReports.Controls.Add(this.chkActuatorSizingSheet);
            this.grpReports.Controls.Add(this.chkSpecSheet);
            this.grpReports.Controls.Add(this.chkSelectAllReports);
            this.grpReports.Controls.Add(this.chkSizeCalSheet);
            this.grpReports.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpReports.ForeColor = System.Drawing.Color.FromArgb(215, 24, 42);
            this.grpReports.Location = new System.Drawing.Point(9, 3);
            this.grpReports.Name = "grpReports";
            this.grpReports.Size = new System.Drawing.Size(490, 78);
            this.grpReports.TabIndex = 118;
            this.grpReports.TabStop = false;
            this.grpReports.Text = "Line Level Reports";
            // 
            // chkActuatorSizingSheet
            // 
            this.chkActuatorSizingSheet.AutoSize = true;
            this.chkActuatorSizingSheet.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkActuatorSizingSheet.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkActuatorSizingSheet.Location = new System.Drawing.Point(31, 55);
            this.chkActuatorSizingSheet.Name = "chkActuatorSizingSheet";
            this.chkActuatorSizingSheet.Size = new System.Drawing.Size(149, 17);
            this.chkActuatorSizingSheet.TabIndex = 10;
            this.chkActuatorSizingSheet.Text = "Actuator Sizing Sheet";
            this.chkActuatorSizingSheet.UseVisualStyleBackColor = true;
            this.chkActuatorSizingSheet.Click += new System.EventHandler(this.chkActuatorSizingSheet_Click);
            // 
            // chkSpecSheet
            // 
            this.chkSpecSheet.AutoSize = true;
            this.chkSpecSheet.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSpecSheet.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkSpecSheet.Location = new System.Drawing.Point(31, 37);
            this.chkSpecSheet.Name = "chkSpecSheet";
            this.chkSpecSheet.Size = new System.Drawing.Size(135, 17);
            this.chkSpecSheet.TabIndex = 9;
            this.chkSpecSheet.Text = "Specification Sheet";
            this.chkSpecSheet.UseVisualStyleBackColor = true;
            this.chkSpecSheet.Click += new System.EventHandler(this.chkSpecSheet_Click);
            // 
            // chkSelectAllReports
            // 
            this.chkSelectAllReports.AutoSize = true;
            this.chkSelectAllReports.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSelectAllReports.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkSelectAllReports.Location = new System.Drawing.Point(11, 16);
            this.chkSelectAllReports.Name = "chkSelectAllReports";
            this.chkSelectAllReports.Size = new System.Drawing.Size(79, 17);
            this.chkSelectAllReports.TabIndex = 5;
            this.chkSelectAllReports.Text = "Select All";
            this.chkSelectAllReports.UseVisualStyleBackColor = true;
            this.chkSelectAllReports.CheckedChanged += new System.EventHandler(this.chkSelectAllReports_CheckedChanged);
            // 
            // chkSizeCalSheet
            // 
            this.chkSizeCalSheet.AutoSize = true;
            this.chkSizeCalSheet.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSizeCalSheet.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkSizeCalSheet.Location = new System.Drawing.Point(266, 37);
            this.chkSizeCalSheet.Name = "chkSizeCalSheet";
            this.chkSizeCalSheet.Size = new System.Drawing.Size(164, 17);
            this.chkSizeCalSheet.TabIndex = 0;
            this.chkSizeCalSheet.Text = "Sizing Calculation Sheet";
            this.chkSizeCalSheet.UseVisualStyleBackColor = true;
            this.chkSizeCalSheet.Click += new System.EventHandler(this.chkSizeCalSheet_Click);
            // 
            // chkSelectAllParent
            // 
            this.chkSelectAllParent.AutoSize = true;
            this.chkSelectAllParent.BackColor = System.Drawing.Color.Transparent;
            this.chkSelectAllParent.Checked = true;
            this.chkSelectAllParent.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSelectAllParent.Location = new System.Drawing.Point(10, 88);
            this.chkSelectAllParent.Name = "chkSelectAllParent";
            this.chkSelectAllParent.Size = new System.Drawing.Size(70, 17);
            this.chkSelectAllParent.TabIndex = 395;
            this.chkSelectAllParent.Text = "Select All";
            this.chkSelectAllParent.UseVisualStyleBackColor = false;
            this.chkSelectAllParent.CheckedChanged += new System.EventHandler(this.chkSelectAllParent_CheckedChanged);
            // 
            // gLineItem
            // 
            this.gLineItem.AllowColMove = false;
            this.gLineItem.AllowSort = false;
            this.gLineItem.BackColor = System.Drawing.Color.Gainsboro;
            this.gLineItem.CaptionHeight = 17;
            this.gLineItem.ExtendRightColumn = true;
            this.gLineItem.FetchRowStyles = true;
            this.gLineItem.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.gLineItem.GroupByCaption = "Drag a column header here to group by that column";
            this.gLineItem.Images.Add(((System.Drawing.Image)(resources.GetObject("gLineItem.Images"))));
            this.gLineItem.Location = new System.Drawing.Point(9, 110);
            this.gLineItem.Name = "gLineItem";
            this.gLineItem.PreviewInfo.Location = new System.Drawing.Point(0, 0);
            this.gLineItem.PreviewInfo.Size = new System.Drawing.Size(0, 0);
            this.gLineItem.PreviewInfo.ZoomFactor = 75D;
            this.gLineItem.PrintInfo.PageSettings = ((System.Drawing.Printing.PageSettings)(resources.GetObject("gLineItem.PrintInfo.PageSettings")));
            this.gLineItem.RecordSelectors = false;
            this.gLineItem.RowHeight = 15;
            this.gLineItem.Size = new System.Drawing.Size(490, 187);
            this.gLineItem.TabIndex = 396;
            this.gLineItem.Text = "c1TrueDBGrid1";
            this.gLineItem.MouseClick += new System.Windows.Forms.MouseEventHandler(this.gLineItem_MouseClick);
            this.gLineItem.FetchCellStyle += new C1.Win.C1TrueDBGrid.FetchCellStyleEventHandler(this.gLineItem_FetchCellStyle);
            this.gLineItem.PropBag = resources.GetString("gLineItem.PropBag");
            // 
            // imgValInval
            // 
            this.imgValInval.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgValInval.ImageStream")));
            this.imgValInval.TransparentColor = System.Drawing.Color.Transparent;
            this.imgValInval.Images.SetKeyName(0, "Ind_green.PNG");
            this.imgValInval.Images.SetKeyName(1, "Ind_red.PNG");
            this.imgValInval.Images.SetKeyName(2, "Ind_yellow.PNG");
            // 
            // collapsiblePanel4
            // 
            this.collapsiblePanel4.BackColor = System.Drawing.Color.Transparent;
            this.collapsiblePanel4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.collapsiblePanel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.collapsiblePanel4.Controls.Add(this.panel5);
            this.collapsiblePanel4.HeaderFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.collapsiblePanel4.HeaderImage = null;
            this.collapsiblePanel4.HeaderLeftColor = System.Drawing.Color.FromArgb(215, 24, 42);
            this.collapsiblePanel4.HeaderRightColor = System.Drawing.Color.FromArgb(215, 24, 42);
            this.collapsiblePanel4.HeaderText = "collapsiblePanel4";
            this.collapsiblePanel4.HeaderTextColor = System.Drawing.Color.Transparent;
            this.collapsiblePanel4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.collapsiblePanel4.IsCollapsible = false;
            this.collapsiblePanel4.Location = new System.Drawing.Point(0, 0);
            this.collapsiblePanel4.Name = "collapsiblePanel4";
            this.collapsiblePanel4.ShowHeaderSeparator = false;
            this.collapsiblePanel4.Size = new System.Drawing.Size(509, 353);
            this.collapsiblePanel4.TabIndex = 397;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.White;
            this.panel5.Controls.Add(this.lblReportProgress);
            this.panel5.Controls.Add(this.gLineItem);
            this.panel5.Controls.Add(this.rptSpecSheetViewer);
            this.panel5.Controls.Add(this.btnClose);
            this.panel5.Controls.Add(this.btnGeneratePDF);
            this.panel5.Controls.Add(this.chkSelectAllParent);
            this.panel5.Controls.Add(this.grpReports);
            this.panel5.Controls.Add(this.progressBar1);
            this.panel5.Location = new System.Drawing.Point(-1, 16);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(509, 336);
            this.panel5.TabIndex = 1;
            // 
            // lblReportProgress
            // 
            this.lblReportProgress.AutoSize = true;
            this.lblReportProgress.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblReportProgress.Location = new System.Drawing.Point(7, 308);
            this.lblReportProgress.Name = "lblReportProgress";
            this.lblReportProgress.Size = new System.Drawing.Size(112, 13);
            this.lblReportProgress.TabIndex = 708;
            this.lblReportProgress.Text = "Report Progress";
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(224, 235, 252);
            this.btnClose.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnClose.Location = new System.Drawing.Point(419, 304);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 22);
            this.btnClose.TabIndex = 707;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Black;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click_1);
            // 
            // btnGeneratePDF
            // 
            this.btnGeneratePDF.BackColor = System.Drawing.Color.FromArgb(224, 235, 252);
            this.btnGeneratePDF.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGeneratePDF.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnGeneratePDF.Location = new System.Drawing.Point(304, 304);
            this.btnGeneratePDF.Name = "btnGeneratePDF";
            this.btnGeneratePDF.Size = new System.Drawing.Size(108, 22);
            this.btnGeneratePDF.TabIndex = 706;
            this.btnGeneratePDF.Text = "Generate PDF";
            this.btnGeneratePDF.UseVisualStyleBackColor = false;
            this.btnGeneratePDF.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Black;
            this.btnGeneratePDF.Click += new System.EventHandler(this.btnGeneratePDF_Click_1);
            // 
            // frmSpecSheet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(506, 349);
            this.Controls.Add(this.collapsiblePanel4);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSpecSheet";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Print Report";
            this.Load += new System.EventHandler(this.frmSpecSheet_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmSpecSheet_HelpRequested);
            this.grpReports.ResumeLayout(false);
            this.grpReports.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gLineItem)).EndInit();
            this.collapsiblePanel4.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
