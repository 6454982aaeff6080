/*
 * Lists the warnings of the last sizing run (or the estimated-property table of
 * ApproximteValueMsg): whatever table the sizing screen has put in clmelvoLinVariables.dtWarning,
 * one column per service condition.
 */
using System;
using System.Windows.Forms;
using melvoLin;

namespace MelvaRo.Forms
{
    public partial class frmWarningDialog : Form
    {
        public frmWarningDialog()
        {
            InitializeComponent();
        }

        private void frmWarningDialog_Load(object sender, EventArgs e)
        {
            grdWarnings.DataSource = clmelvoLinVeriables.objclmelvoLinVariables.dtWarning;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
