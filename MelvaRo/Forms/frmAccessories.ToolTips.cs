/*
 * Shows a tooltip whenever the pointer hovers over one of the form's combo boxes, with one
 * MouseHover handler per list and every handler delegating to ShowToolTip. The handlers are
 * grouped by name suffix (_Slnd, _PosInd, _LkupValve, _Airset and so on) and come in two styles.
 * The first group passes the form field itself by reference. The rest cast the event sender and
 * pass a local variable instead. Dispose then releases the form's components container on explicit
 * disposal.
 */
namespace MelvaRo.Forms
{
    using System;
    using System.Windows.Forms;

    public partial class frmAccessories : Form
    {
        /// <summary>
        /// The field cboMfgandModel_Slnd is passed by ref, so any assignment ShowToolTip makes to
        /// its parameter replaces the form's field itself; every handler through
        /// cboEnclosure_PosInd works this way.
        /// </summary>
        private void cboMfgandModel_Slnd_MouseHover(object sender, EventArgs e)
        {
            ShowToolTip(ref cboMfgandModel_Slnd);
        }

        private void cboType_Slnd_MouseHover(object sender, EventArgs e)
        {
            ShowToolTip(ref cboType_Slnd);
        }

        private void cboEnclosure_Slnd_MouseHover(object sender, EventArgs e)
        {
            ShowToolTip(ref cboEnclosure_Slnd);
        }

        private void cboVoltage_Slnd_MouseHover(object sender, EventArgs e)
        {
            ShowToolTip(ref cboVoltage_Slnd);
        }

        private void cboMfgandModel_PosInd_MouseHover(object sender, EventArgs e)
        {
            ShowToolTip(ref cboMfgandModel_PosInd);
        }

        private void cboType_PosInd_MouseHover(object sender, EventArgs e)
        {
            ShowToolTip(ref cboType_PosInd);
        }

        private void cboHVDisplay_PosInd_MouseHover(object sender, EventArgs e)
        {
            ShowToolTip(ref cboHVDisplay_PosInd);
        }

        private void cboSwitchType_PosInd_MouseHover(object sender, EventArgs e)
        {
            ShowToolTip(ref cboSwitchType_PosInd);
        }

        private void cboAdjPosTarget_PosInd_MouseHover(object sender, EventArgs e)
        {
            ShowToolTip(ref cboAdjPosTarget_PosInd);
        }

        /// <summary>
        /// This is the last handler that names its field directly; from here on, the handlers take
        /// the control from sender.
        /// </summary>
        private void cboEnclosure_PosInd_MouseHover(object sender, EventArgs e)
        {
            ShowToolTip(ref cboEnclosure_PosInd);
        }

        private void cboMfgandModel_LkupValve_MouseHover(object sender, EventArgs e)
        {
            // The cast makes this handler valid only for ComboBox senders; wiring it to any other
            // control type throws InvalidCastException on hover.
            ComboBox c = (ComboBox)sender;

            // Only the local c is passed by ref, not the form field, so if ShowToolTip reassigns
            // its parameter, just c changes and the change is lost when the handler returns; the
            // field keeps referring to the hovered control.
            ShowToolTip(ref c);
        }

        private void cboRange_LkupValve_MouseHover(object sender, EventArgs e)
        {
            ComboBox c = (ComboBox)sender;

            ShowToolTip(ref c);
        }

        private void cboConnection_LkupValve_MouseHover(object sender, EventArgs e)
        {
            ComboBox c = (ComboBox)sender;

            ShowToolTip(ref c);
        }

        /// <summary>
        /// Because the body reads only sender, it behaves the same for whichever ComboBox raises
        /// the event; only the method name ties it to cboMfgandModel_Airset.
        /// </summary>
        private void cboMfgandModel_Airset_MouseHover(object sender, EventArgs e)
        {
            ComboBox c = (ComboBox)sender;

            ShowToolTip(ref c);
        }

        private void cboRange_Airset_MouseHover(object sender, EventArgs e)
        {
            ComboBox c = (ComboBox)sender;

            ShowToolTip(ref c);
        }

        private void cboFilter_Airset_MouseHover(object sender, EventArgs e)
        {
            ComboBox c = (ComboBox)sender;

            ShowToolTip(ref c);
        }

        private void cboGauges_Airset_MouseHover(object sender, EventArgs e)
        {
            ComboBox c = (ComboBox)sender;

            ShowToolTip(ref c);
        }

        private void cboConnection_Airset_MouseHover(object sender, EventArgs e)
        {
            ComboBox c = (ComboBox)sender;

            ShowToolTip(ref c);
        }

        private void cboMfgandModel_LmtSw_MouseHover(object sender, EventArgs e)
        {
            ComboBox c = (ComboBox)sender;

            ShowToolTip(ref c);
        }

        private void cboContacts_LmtSw_MouseHover(object sender, EventArgs e)
        {
            ComboBox c = (ComboBox)sender;

            ShowToolTip(ref c);
        }

        private void cboRating_LmtSw_MouseHover(object sender, EventArgs e)
        {
            ComboBox c = (ComboBox)sender;

            ShowToolTip(ref c);
        }

        private void cboType_LmtSw_MouseHover(object sender, EventArgs e)
        {
            ComboBox c = (ComboBox)sender;

            ShowToolTip(ref c);
        }

        private void cboPosition_LmtSw_MouseHover(object sender, EventArgs e)
        {
            ComboBox c = (ComboBox)sender;

            ShowToolTip(ref c);
        }

        private void cboMfgandModel_VolBstr_MouseHover(object sender, EventArgs e)
        {
            ComboBox c = (ComboBox)sender;

            ShowToolTip(ref c);
        }

        private void cboMfgandModel_VolTank_MouseHover(object sender, EventArgs e)
        {
            ComboBox c = (ComboBox)sender;

            ShowToolTip(ref c);
        }

        /// <summary>
        /// Follows the same cast-and-pass pattern, so the ComboBox-only rule and the
        /// local-reference behaviour described above apply here too.
        /// </summary>
        private void cboMfgandModel_TorqueLmtSw_MouseHover(object sender, EventArgs e)
        {
            ComboBox c = (ComboBox)sender;

            ShowToolTip(ref c);
        }

        private void cboSwitches_TorqueLmtSw_MouseHover(object sender, EventArgs e)
        {
            ComboBox c = (ComboBox)sender;

            ShowToolTip(ref c);
        }

        private void cboRating_TorqueLmtSw_MouseHover(object sender, EventArgs e)
        {
            ComboBox c = (ComboBox)sender;

            ShowToolTip(ref c);
        }

        private void cboEnclosure_TorqueLmtSw_MouseHover(object sender, EventArgs e)
        {
            ComboBox c = (ComboBox)sender;

            ShowToolTip(ref c);
        }

        private void cboMfgandModel_Heater_MouseHover(object sender, EventArgs e)
        {
            ComboBox c = (ComboBox)sender;

            ShowToolTip(ref c);
        }

        private void cboMfgandModel_ServoCtrl_MouseHover(object sender, EventArgs e)
        {
            ComboBox c = (ComboBox)sender;

            ShowToolTip(ref c);
        }

        private void cboType_ServoCtrl_MouseHover(object sender, EventArgs e)
        {
            ComboBox c = (ComboBox)sender;

            ShowToolTip(ref c);
        }

        private void cboMfgandModel_CtrlStn_MouseHover(object sender, EventArgs e)
        {
            ComboBox c = (ComboBox)sender;

            ShowToolTip(ref c);
        }

        /// <summary>
        /// This is the last hover handler, and it has the same requirement that sender be a
        /// ComboBox.
        /// </summary>
        private void cboCertification_Pstnr_MouseHover(object sender, EventArgs e)
        {
            ComboBox c = (ComboBox)sender;

            ShowToolTip(ref c);
        }

        /// <summary>
        /// disposing is true when the call comes through Dispose() and false when it comes from the
        /// finalizer, so managed components are released only on the explicit path.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is null when the designer created no components for the form, so the
            // check avoids a NullReferenceException.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // This runs on both paths so that the base Form always releases its own resources,
            // including child controls when disposing is true.
            base.Dispose(disposing);
        }
    }
}
