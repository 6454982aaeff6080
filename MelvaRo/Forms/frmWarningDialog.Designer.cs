namespace MelvaRo.Forms
{
    partial class frmWarningDialog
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
            this.grdWarnings = new System.Windows.Forms.DataGridView();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grdWarnings)).BeginInit();
            this.SuspendLayout();
            // 
            // grdWarnings
            // 
            this.grdWarnings.AllowUserToAddRows = false;
            this.grdWarnings.AllowUserToDeleteRows = false;
            this.grdWarnings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.grdWarnings.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grdWarnings.BackgroundColor = System.Drawing.Color.White;
            this.grdWarnings.Location = new System.Drawing.Point(12, 12);
            this.grdWarnings.Name = "grdWarnings";
            this.grdWarnings.ReadOnly = true;
            this.grdWarnings.RowHeadersVisible = false;
            this.grdWarnings.Size = new System.Drawing.Size(900, 190);
            this.grdWarnings.TabIndex = 0;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(837, 210);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmWarningDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(924, 245);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.grdWarnings);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmWarningDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Warnings";
            this.Load += new System.EventHandler(this.frmWarningDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdWarnings)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.DataGridView grdWarnings;
        private System.Windows.Forms.Button btnClose;
    }
}
