/*
 * Runs a project upgrade inside a progress dialog. When the form is first shown, it hides the step
 * labels, check marks, completion text and Finish button. It then runs UpgradeProject on the UI
 * thread and reveals the results. UpgradeProject reads the project's version from Project_Info
 * through the shared common helper and project connection string, and it shows the structure step
 * indicators. It signals success by making lblUpdateMsg visible. The sQuery field is shared by
 * both methods.
 */
using System;
using System.Windows.Forms;
using C1.Win.C1Ribbon;
using C1.Win.C1TrueDBGrid;
using C1.Win.C1Input;
using C1.Win.C1Chart;
using melvoLin;
using MelvaRo;
using MelvaRo.Classes;
using MelvaRo.Properties;
namespace MelvaRo
{
    public partial class frmUpdateVersion : C1.Win.C1Ribbon.C1RibbonForm
    {
        private System.Windows.Forms.Label lblUpdatePrjMsg;
        public System.Windows.Forms.Label lblUpdaionComplet;
        public System.Windows.Forms.Label lblUpdateDataStr;
        public System.Windows.Forms.Label lblUpdateDataVal;
        private C1.Win.C1Input.C1Button btnOk;
        private System.Windows.Forms.PictureBox pctUpDaraStr;
        private System.Windows.Forms.PictureBox pctUpDataVal;
        public System.Windows.Forms.Label lblUpdateMsg;

        /// <summary>
        /// Query text passed to GetQueryValue. Shown clears it before each run, and UpgradeProject
        /// overwrites it, so only its last assignment is executed.
        /// </summary>
        private string sQuery = "";

        public frmUpdateVersion()
        {
            InitializeComponent();
        }

        private void frmUpdateVersion_Load(object sender, System.EventArgs e)
        {
           this.Dock = DockStyle.Fill;
        }

        private void frmUpdateVersion_Shown(object sender, System.EventArgs e)
        {
            try
            {
                // DoEvents lets pending paint messages run, so the dialog appears before
                // UpgradeProject blocks the UI thread.
                Application.DoEvents();
                sQuery = ""; Application.DoEvents();
                lblUpdateDataStr.Visible = false;
                lblUpdateDataVal.Visible = false;
                pctUpDaraStr.Visible = false;
                pctUpDataVal.Visible = false;
                lblUpdaionComplet.Visible = false;
                lblUpdateMsg.Visible = false;
                btnOk.Visible = false; Application.DoEvents();
                // UpgradeProject runs synchronously here. The DoEvents calls inside it let the
                // labels it makes visible paint during the run.
                UpgradeProject(); Application.DoEvents();
                // UpgradeProject catches its own exceptions and sets lblUpdateMsg visible only when it
                // finishes, so the completion text follows it while the Finish button always appears.
                lblUpdaionComplet.Visible = lblUpdateMsg.Visible;
                btnOk.Visible = true;
            }
            catch
            {

            }
        }

        private void btnOk_Click_1(object sender, System.EventArgs e)
        {
            // Finish only becomes visible after UpgradeProject returns, so this button cannot
            // close the form mid-upgrade.
            this.Close();
        }

        public void UpgradeProject()
        {
            try
            {
                clsUpgrade objUpgrade = new clsUpgrade();
                sQuery = "";
                sQuery = "SELECT BuildVersion FROM Version";
                sQuery = "";
                sQuery = "SELECT Version FROM Project_Info";


                // If GetQueryValue returns null, ToString throws, and the catch below reports it
                // instead of marking completion.
                string sPrjVersionMode = clsObjectClass.objclsCommon.GetQueryValue(sQuery, clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString).ToString();

                Application.DoEvents();
                lblUpdateDataStr.Visible = true;
                pctUpDaraStr.Visible = true;
                lblUpdateDataVal.Visible = true;
                Application.DoEvents();
                // Whether the value is "Beta" or anything else, control reaches the completion
                // step below.
                switch (sPrjVersionMode)
                {
                    case "Beta":
                        break;
                    
                }
                lblUpdateMsg.Visible = true;
                objUpgrade = null;
            }
            catch (Exception ex)
            {
                // The error is shown with the form and method name prefixed and is not rethrown.
                MelvaRo.Forms.frmMsgBox.Show("frmUpdateVersion : UpgradeProject -" + ex.Message, MelvaRo.Forms.frmMsgBox.Buttons.OK, MelvaRo.Forms.frmMsgBox.Icons.Error);
            }
        }

    }
}
