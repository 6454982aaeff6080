/*
 * Offers two radio choices, with reduce-pressure preselected and re-size disabled when the shared
 * PrevScotchYokeModel is "S989". Submit writes the result to clmelvoLinVeriables.MOP_ReSize and
 * closes the form.
 */
namespace MelvaRo.Forms
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using melvoLin;

    /// <summary>
    /// The user's choice leaves this form only through clmelvoLinVeriables.MOP_ReSize; no
    /// DialogResult is set.
    /// </summary>
    public class frmExceedingMOP : Form
    {
        public RadioButton RbtnReducePr;
        public RadioButton RbtnReSize;
        public Button BtnSubmit;
        /// <summary>
        /// Created hidden, and nothing in this form shows it or sets its text.
        /// </summary>
        public Label lbSelectedModel;
        private IContainer components = null;

        public frmExceedingMOP()
        {
            this.InitializeComponent();
        }

        private void BtnSubmit_Click(object sender, EventArgs e)
        {
            clmelvoLinVeriables.MOP_ReSize = false;
            // The flag becomes true only when the re-size option is checked and stays false
            // otherwise.
            if (this.RbtnReSize.Checked)
            {
                clmelvoLinVeriables.MOP_ReSize = true;
            }
            else
            {
                clmelvoLinVeriables.MOP_ReSize = false;
            }

            // The flag is written before Close, so it already holds the choice when the form
            // closes. Closing from the title bar skips this handler and leaves MOP_ReSize at its
            // earlier value.
            this.Close();
        }

        private void frmExceedingMOP_Load(object sender, EventArgs e)
        {
            // Runs on every load, so reduce-pressure is selected again even after an earlier
            // showing.
            this.RbtnReducePr.Checked = true;
            this.RbtnReSize.Checked = false;
            // Exact, case-sensitive match; every other model value re-enables re-size.
            if (clmelvoLinVeriables.PrevScotchYokeModel == "S989")
            {
                // For "S989", Load has already checked reduce-pressure and the user cannot pick
                // re-size, so Submit always writes false.
                this.RbtnReSize.Enabled = false;
            }
            else
            {
                this.RbtnReSize.Enabled = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is private and never assigned in this class, so this branch is skipped;
            // the child controls are released by base.Dispose.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Positions and sizes are in hex pixels, scaled at runtime against the 6x13 font base
        /// given below.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(frmExceedingMOP));
            this.RbtnReducePr = new RadioButton();
            this.RbtnReSize = new RadioButton();
            this.BtnSubmit = new Button();
            this.lbSelectedModel = new Label();
            base.SuspendLayout();
            this.RbtnReducePr.AutoSize = true;
            this.RbtnReducePr.Checked = true;
            this.RbtnReducePr.Font = new Font("Verdana", 8.25f);
            this.RbtnReducePr.Location = new Point(0x26, 0x19);
            this.RbtnReducePr.Name = "RbtnReducePr";
            this.RbtnReducePr.Size = new Size(0x107, 0x11);
            this.RbtnReducePr.TabIndex = 0;
            this.RbtnReducePr.TabStop = true;
            this.RbtnReducePr.Text = "Reduce Supply Pressure (Recommonded)";
            this.RbtnReducePr.UseVisualStyleBackColor = true;
            this.RbtnReSize.AutoSize = true;
            this.RbtnReSize.Font = new Font("Verdana", 8.25f);
            this.RbtnReSize.Location = new Point(0x26, 0x30);
            this.RbtnReSize.Name = "RbtnReSize";
            this.RbtnReSize.Size = new Size(0x116, 0x11);
            this.RbtnReSize.TabIndex = 1;
            this.RbtnReSize.Text = "Re-Size the actuator to suit Supply Pressure";
            this.RbtnReSize.UseVisualStyleBackColor = true;
            this.BtnSubmit.Font = new Font("Verdana", 8.25f);
            this.BtnSubmit.Location = new Point(0xda, 0x58);
            this.BtnSubmit.Name = "BtnSubmit";
            this.BtnSubmit.Size = new Size(0x4b, 0x17);
            this.BtnSubmit.TabIndex = 2;
            this.BtnSubmit.Text = "Submit";
            this.BtnSubmit.UseVisualStyleBackColor = true;
            this.BtnSubmit.Click += new EventHandler(this.BtnSubmit_Click);
            this.lbSelectedModel.AutoSize = true;
            this.lbSelectedModel.ForeColor = Color.Crimson;
            this.lbSelectedModel.Location = new Point(0x3c, 0x58);
            this.lbSelectedModel.Name = "lbSelectedModel";
            this.lbSelectedModel.Size = new Size(0x56, 13);
            this.lbSelectedModel.TabIndex = 3;
            this.lbSelectedModel.Text = "lbSelectedModel";
            this.lbSelectedModel.Visible = false;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            base.ClientSize = new Size(0x196, 0x81);
            base.Controls.Add(this.lbSelectedModel);
            base.Controls.Add(this.BtnSubmit);
            base.Controls.Add(this.RbtnReSize);
            base.Controls.Add(this.RbtnReducePr);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Icon = (Icon) manager.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "frmExceedingMOP";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Supply Pressure Exceeds Actuator MOP";
            base.Load += new EventHandler(this.frmExceedingMOP_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
