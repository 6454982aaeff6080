namespace MelvaRo
{
    partial class frmNewLineItem
    {
        private System.Windows.Forms.Button btnLineItem_Ok;
        private System.Windows.Forms.Button btnLineItem_cancel;
        private System.Windows.Forms.Label lblLineItemName;
        private System.Windows.Forms.TextBox txtLineItemName;
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnLineItem_Ok = new System.Windows.Forms.Button();
            this.btnLineItem_cancel = new System.Windows.Forms.Button();
            this.lblLineItemName = new System.Windows.Forms.Label();
            this.txtLineItemName = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // btnLineItem_Ok
            // 
            this.btnLineItem_Ok.Location = new System.Drawing.Point(79, 63);
            this.btnLineItem_Ok.Name = "btnLineItem_Ok";
            this.btnLineItem_Ok.Size = new System.Drawing.Size(75, 23);
            this.btnLineItem_Ok.TabIndex = 0;
            this.btnLineItem_Ok.Text = "Ok";
            this.btnLineItem_Ok.UseVisualStyleBackColor = true;
            this.btnLineItem_Ok.Click += new System.EventHandler(this.btnLineItem_Ok_Click);
            // 
            // btnLineItem_cancel
            // 
            this.btnLineItem_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnLineItem_cancel.Location = new System.Drawing.Point(173, 63);
            this.btnLineItem_cancel.Name = "btnLineItem_cancel";
            this.btnLineItem_cancel.Size = new System.Drawing.Size(75, 23);
            this.btnLineItem_cancel.TabIndex = 0;
            this.btnLineItem_cancel.Text = "Cancel";
            this.btnLineItem_cancel.UseVisualStyleBackColor = true;
            this.btnLineItem_cancel.Click += new System.EventHandler(this.btnLineItem_cancel_Click);
            // 
            // lblLineItemName
            // 
            this.lblLineItemName.AutoSize = true;
            this.lblLineItemName.Location = new System.Drawing.Point(2, 29);
            this.lblLineItemName.Name = "lblLineItemName";
            this.lblLineItemName.Size = new System.Drawing.Size(72, 13);
            this.lblLineItemName.TabIndex = 1;
            this.lblLineItemName.Text = "New LineItem";
            // 
            // txtLineItemName
            // 
            this.txtLineItemName.Location = new System.Drawing.Point(79, 26);
            this.txtLineItemName.Name = "txtLineItemName";
            this.txtLineItemName.Size = new System.Drawing.Size(169, 20);
            this.txtLineItemName.TabIndex = 2;
            // 
            // frmNewLineItem
            // 
            this.AcceptButton = this.btnLineItem_Ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.CancelButton = this.btnLineItem_cancel;
            this.ClientSize = new System.Drawing.Size(292, 107);
            this.ControlBox = false;
            this.Controls.Add(this.txtLineItemName);
            this.Controls.Add(this.lblLineItemName);
            this.Controls.Add(this.btnLineItem_cancel);
            this.Controls.Add(this.btnLineItem_Ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "frmNewLineItem";
            this.Text = "New LineItem";
            this.Load += new System.EventHandler(this.frmNewLineItem_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
