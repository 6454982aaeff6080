/*
 * Runs the accessory selection screen for a valve configuration, where a manufacturer-and-model
 * combo box governs the rest of its accessory group. Both selection handlers here first mark the
 * shared ValveConfigStore singleton as changed and store the chosen ID, or 0 when nothing is
 * selected. They then either clear and lock the group's fields or unlock them and pick the first
 * item of each field, copying those values into the store as well. Next they pass the sender's
 * name to the dependency helpers and ask the parent MDIMain window to refresh the accessories
 * status image from InvalidateAccessory.
 */
namespace MelvaRo.Forms
{
    using MelvaRo.Classes;
    using OVT.CustomControls;
    using System;
    using System.Data;
    using System.Windows.Forms;

    public partial class frmAccessories : Form
    {
        private C1.Win.C1Command.C1DockingTabPage tpgElectric;
        private CollapsiblePanel cpnl_Airset;
        private Label lblMfgandModel_Airset;
        private ComboBox cboFilter_Airset;
        private Label lblGauges_Airset;
        private TextBox txtQty__Airset;
        private Label lblFilter_Airset;
        private Label lblRange_Airset;
        private ComboBox cboRange_Airset;
        private Label lblQty_Airset;
        private ComboBox cboGauges_Airset;
        private C1.Win.C1Command.C1DockingTabPage tpgPneumatic;
        private CollapsiblePanel cpnl_VolTank;
        private Label lblcboMfgandModel_VolTank;
        private TextBox txtQty_VolTank;
        private Label lblQty_VolTank;
        private ComboBox cboMfgandModel_VolTank;
        private CollapsiblePanel cpnl_LkupValve;
        private Label lblMfgandModel_LkupValve;
        private TextBox txtQty_LkUpValve;
        private ComboBox cboConnection_LkupValve;
        private ComboBox cboRange_LkupValve;
        private ComboBox cboMfgandModel_LkupValve;
        private Label lblConnection_LkupValve;
        private Label lblRange_LkupValve;
        private Label lblQty_LkUpValve;
        private CollapsiblePanel cpnl_VolBstr;
        private Label lblMfgandModel_VolBstr;
        private TextBox txtQty_VolBstr;
        private Label lblQty_VolBstr;
        private ComboBox cboMfgandModel_VolBstr;
        private Label lblMfgandModel_DCS;
        private Label lblVoltage_DCS;
        private Label lblSolenoidType_DCS;
        private TextBox txtQty__DCS;
        private Label lblEnclosure_DCS;
        private ComboBox cboMfgandModel_DCS;
        private ComboBox cboEnclosure_DCS;
        private Label lblQty_DCS;
        private ComboBox cboVoltage_DCS;
        private ComboBox cboSolenoidType_DCS;
        private CollapsiblePanel cpnl_PosInd;
        private Label lblMfgandModel_PosInd;
        private Label lblType_PosInd;
        private Label lblQty_PstnInd;
        private CollapsiblePanel cpnl_Slnd;
        private Label lblMfgandModel_Slnd;
        private Label lblEnclosure_Snld;
        private Label lblType_Slnd;
        private Label lblVoltage_Slnd;
        private Label lblQty__Slnd;
        private CollapsiblePanel cpnl_CtrlStn;
        private Label lblMfgandModel_CtrlStn;
        private ComboBox cboMfgandModel_CtrlStn;
        private CollapsiblePanel cpnl_ServoCtrl;
        private Label lblMfgandModel_ServoCtrl;
        private ComboBox cboMfgandModel_ServoCtrl;
        private Label lblType_ServoCtrl;
        private TextBox txtQty__ServoCtrl;
        private Label lblQty__ServoCtrl;
        private ComboBox cboType_ServoCtrl;
        private CollapsiblePanel cpnl_TorqueLmtSw;
        private ComboBox cboMfgandModel_TorqueLmtSw;
        private ComboBox cboSwitches_TorqueLmtSw;
        private Label lblMfgandModel_TLS;
        private ComboBox cboRating_TorqueLmtSw;
        private ComboBox cboEnclosure_TorqueLmtSw;
        private Label lblSwitches_TorqueLmtSw;
        private Label lblEnclosure_TorqueLmtSw;
        private Label lblRating_TorqueLmtSw;
        private CollapsiblePanel cpnl_Heater;
        private Label lblMfgandModel_Heater;
        private ComboBox cboMfgandModel_Heater;
        private Label lblQty_Heater;
        private TextBox txtQty_Heater;
        /// <summary>
        /// Public, unlike most of the other group combos, so code outside the form can reach this
        /// airset model selection directly.
        /// </summary>
        public ComboBox cboMfgandModel_Airset;
        private Label lblAdjPosTarget_PosInd;
        private Label lblHVDisplay_PosInd;
        private Label lblSwitchType_PosInd;
        private CollapsiblePanel cpnl_LmtSw;
        private Label lblMfgandModel_LmtSw;
        private Label lblRating_LmtSw;
        private Label lblContacts_LmtSw;
        private Label lbQty__LmtSw;
        private Label lblType_LmtSw;
        private Label lblPosition_LmtSw;
        private TextBox txtMfgandModel_Airset;
        private TextBox txtRange_Airset;
        private TextBox txtMfgandModel_LkupValve;
        private TextBox txtMfgandModel_VolTank;
        private TextBox txtVoltage_DCS;
        private TextBox txtMfgandModel_VolBstr;
        private TextBox txtMfgandModel_CtrlStn;
        private TextBox txtMfgandModel_TorqueLmtSw;
        private TextBox txtSwitches_TorqueLmtSw;
        private TextBox txtRating_TorqueLmtSw;
        private TextBox txtEnclosure_TorqueLmtSw;
        private TextBox txtMfgandModel_Heater;
        private Label lbloEnclosure_PosInd;
        private Label lblConnection_Airset;
        private ComboBox cboConnection_Airset;
        private TextBox txtConnection_Airset;
        /// <summary>
        /// Public so other code can reach the tab control that hosts the accessory pages.
        /// </summary>
        public C1.Win.C1Command.C1DockingTab tabAccessory;
        public CollapsiblePanel cpnl_DCS;
        /// <summary>
        /// Form-level query text; the handlers below declare their own local sQuery, which hides
        /// this field inside them.
        /// </summary>
        private string sQuery = null;
        /// <summary>
        /// Public flag that other code can read or set about whether the page has been loaded; no
        /// method shown here reads it.
        /// </summary>
        public bool IsPagedLoaded = false;
        /// <summary>
        /// Actuator type ID set from outside the form. A value of 101 or 102 sends both model
        /// handlers into their clearing branch whatever model is chosen.
        /// </summary>
        public int ActTypeId = 0;
        /// <summary>
        /// Created along with the form instance, before InitializeComponent runs.
        /// </summary>
        private ToolTip toolTip1 = new ToolTip();
        /// <summary>
        /// Designer container for components; stays null unless the designer code assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// From here on many group controls are public, so other code can preset or read the limit
        /// switch, solenoid, position indicator and positioner selections.
        /// </summary>
        public ComboBox cboMfgandModel_LmtSw;
        public TextBox txtRating_LmtSw;
        public ComboBox cboRating_LmtSw;
        public ComboBox cboPosition_LmtSw;
        public TextBox txtQty__LmtSw;
        public ComboBox cboContacts_LmtSw;
        public ComboBox cboType_LmtSw;
        public TextBox txtType_LmtSw;
        public TextBox txtContacts_LmtSw;
        public TextBox txtMfgandModel_LmtSw;
        public ComboBox cboMfgandModel_Slnd;
        public ComboBox cboType_Slnd;
        public TextBox txtMfgandModel_Slnd;
        public ComboBox cboEnclosure_Slnd;
        public TextBox txtEnclosure_Slnd;
        public ComboBox cboVoltage_Slnd;
        public TextBox txtQty__Slnd;
        public TextBox txtVoltage_Slnd;
        public ComboBox cboMfgandModel_PosInd;
        public TextBox txtMfgandModel_PosInd;
        public ComboBox cboType_PosInd;
        public ComboBox cboSwitchType_PosInd;
        public ComboBox cboHVDisplay_PosInd;
        public TextBox txtQty__PosInd;
        public ComboBox cboAdjPosTarget_PosInd;
        public TextBox txtSwitchType_PosInd;
        public ComboBox cboEnclosure_PosInd;
        private CollapsiblePanel cpnl_Pstnr;
        public ComboBox cboByPass_Pstnr;
        private Label lblBypass_Pstnr;
        private Label lblCertification_Pstnr;
        public ComboBox cboCertification_Pstnr;
        public TextBox txtMfgandModel_Pstnr;
        public TextBox txtInputCtrlSgnl_Pstnr;
        private Label lblMfgandModel_Pstnr;
        public ComboBox cboInputCtrlSgnl_Pstnr;
        public TextBox txtCharacteristic_Pstnr;
        private Label lblInputCtrlSgnl_Pstn;
        public TextBox txtEnclosure_Pstnr;
        private Label lblType_Pstnr;
        public ComboBox cboType_Pstnr;
        private Label lblOnIncOp_Pstnr;
        private Label lblAction;
        private Label lblGauges_Pstnr;
        public ComboBox cboSignalType_Pstnr;
        public ComboBox cboOnIncOp_Pstnr;
        private Label lblQty_Pstnr;
        private ComboBox cboAction_Pstnr;
        private Label lblSignalType_Pstnr;
        public ComboBox cboMfgandModel_Pstnr;
        private Label lblPstnFb_Pstnr;
        public ComboBox cboGauges_Pstnr;
        private Label lblEnclosure_Pstnr;
        private Label lblCharacteristic_Pstnr;
        public ComboBox cboCharacteristic_Pstnr;
        public ComboBox cboLimitSwitch_Pstnr;
        public ComboBox cboPstnFb_Pstnr;
        public ComboBox cboAlarmSwitch_Pstnr;
        private ComboBox cboEnclosure_Pstnr;
        private Label lblAlarmSwitch_Pstnr;
        private Label lblLimitSwitch_Pstnr;
        private TextBox txtQty__Pstnr;
        private TextBox txtMfgandModel_DCS;
        public ComboBox cboVolumeBooster_Pstnr;
        private Label lblPstnrVolBooster;
        public TextBox txtEnclosure_LmtSw;
        public ComboBox cboEnclosure_LmtSw;
        private Label lblEnclosure_LmtSwitch;
        public TextBox txtFilter_Airset;

        public frmAccessories()
        {
            // Creates the controls behind these fields, so it must run before any handler or
            // outside caller touches them.
            this.InitializeComponent();
        }

        /// <summary>
        /// Runs when the form loads and creates the shared variables instance if it does not exist
        /// yet, because the handlers later depend on connection settings from the shared objects.
        /// </summary>
        private void Accessories_Load(object sender, EventArgs e)
        {
            // Any failure here only shows an error box. The form still opens, and later queries
            // may fail.
            try
            {
                // The instance is created only while the static reference is null, so reloading
                // the form does not replace an existing instance.
                if (melvoLin.clmelvoLinVeriables.objclmelvoLinVariables == null)
                    melvoLin.clmelvoLinVeriables.GetclmelvoLinVariablesInstance();
            }
            catch (Exception exp)
            {
                frmMsgBox.Show("frmAccessories : Accessories_Load -" + exp.Message + "", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        /// <summary>
        /// Reacts to a change of positioner model. A real model unlocks the positioner fields and
        /// fills them with defaults, while "None", no selection or actuator type 101/102 clears and
        /// locks them. In both cases the parent status image is refreshed afterwards.
        /// </summary>
        private void cboMfgandModel_Pstnr_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Set before anything else, so even a change that ends in the clearing branch or
                // an exception still counts as an edit.
                melvoLin.ValveConfigStore.Instance().IsAccessoryValuesChanged = true;

                // SelectedIndex -1 means nothing is chosen, and the store then receives 0 instead
                // of converting an empty SelectedValue.
                if (cboMfgandModel_Pstnr.SelectedIndex != -1)
                {
                    melvoLin.ValveConfigStore.Instance().MfgAndModelID_Pstnr = Convert.ToInt32(cboMfgandModel_Pstnr.SelectedValue);
                }
                else
                    melvoLin.ValveConfigStore.Instance().MfgAndModelID_Pstnr = 0;
                // Convert.ToInt32 on a null SelectedValue returns 0. With no selection, the test
                // is therefore false and the custom text box is hidden and emptied.
                if (Convert.ToInt32(cboMfgandModel_Pstnr.SelectedValue) == 100)
                {
                    txtMfgandModel_Pstnr.Visible = true;
                }
                else
                {
                    // Clearing the text as well as hiding it keeps custom model text from
                    // surviving a switch to a listed model.
                    txtMfgandModel_Pstnr.Visible = false;
                    txtMfgandModel_Pstnr.Clear();
                }

                // Any one of these conditions picks the clearing branch. For example, with
                // ActTypeId = 101, a valid model selection still clears and disables every
                // positioner field.
                if ((cboMfgandModel_Pstnr.Text == "None" || ActTypeId == 101 || ActTypeId == 102) || cboMfgandModel_Pstnr.SelectedIndex == -1)
                {
                    // The combos are cleared first and then the store fields are zeroed, so the
                    // screen and the store agree on an empty positioner.
                    cboType_Pstnr.SelectedIndex = -1;
                    cboSignalType_Pstnr.SelectedIndex = -1;
                    cboInputCtrlSgnl_Pstnr.SelectedIndex = -1;
                    txtInputCtrlSgnl_Pstnr.Clear();
                    cboOnIncOp_Pstnr.SelectedIndex = -1;
                    cboAction_Pstnr.SelectedIndex = -1;
                    cboGauges_Pstnr.SelectedIndex = -1;
                    cboByPass_Pstnr.SelectedIndex = -1;
                    cboCharacteristic_Pstnr.SelectedIndex = -1;
                    cboVolumeBooster_Pstnr.SelectedIndex = -1;
                    txtCharacteristic_Pstnr.Clear();
                    cboPstnFb_Pstnr.SelectedIndex = -1;
                    cboLimitSwitch_Pstnr.SelectedIndex = -1;
                    cboAlarmSwitch_Pstnr.SelectedIndex = -1;
                    cboEnclosure_Pstnr.SelectedIndex = -1;
                    txtEnclosure_Pstnr.Clear();
                    cboCertification_Pstnr.SelectedIndex = -1;
                    txtQty__Pstnr.Text = "";

                    // Resets the positioner values in the store to 0 or an empty string, to match
                    // the cleared controls above.
                    melvoLin.ValveConfigStore.Instance().TypeID_Pstnr = 0;
                    melvoLin.ValveConfigStore.Instance().InputCtrlSgnlID_Pstnr = 0;
                    melvoLin.ValveConfigStore.Instance().InputCtrlSgnlCustom_Pstnr = "";
                    melvoLin.ValveConfigStore.Instance().OnIncOpID_Pstnr = 0;
                    melvoLin.ValveConfigStore.Instance().Action_Pstnr = 0;
                    melvoLin.ValveConfigStore.Instance().GaugesID_Pstnr = 0;
                    melvoLin.ValveConfigStore.Instance().BypassID_Pstnr = 0;
                    melvoLin.ValveConfigStore.Instance().CharacteristicID_Pstnr = 0;
                    melvoLin.ValveConfigStore.Instance().VolumeBoosterID_Pstnr = 0;
                    melvoLin.ValveConfigStore.Instance().CharacteristicCustom_Pstnr = "";
                    melvoLin.ValveConfigStore.Instance().PstnFbID_Pstnr = 0;
                    melvoLin.ValveConfigStore.Instance().LimitSwitchID_Pstnr = 0;
                    melvoLin.ValveConfigStore.Instance().AlarmSwitchID_Pstnr = 0;
                    melvoLin.ValveConfigStore.Instance().EnclosureID_Pstnr = 0;
                    melvoLin.ValveConfigStore.Instance().EnclosureCustom_Pstnr = "";
                    melvoLin.ValveConfigStore.Instance().CertificationID_Pstnr = 0;
                    melvoLin.ValveConfigStore.Instance().Quantity_Pstnr = 0;

                    // Locks the group so the user cannot pick options for a positioner that is not
                    // being configured. A later run of the enabling branch unlocks them again.
                    cboType_Pstnr.Enabled = false;
                    cboSignalType_Pstnr.Enabled = false;
                    cboInputCtrlSgnl_Pstnr.Enabled = false;
                    cboOnIncOp_Pstnr.Enabled = false;
                    cboAction_Pstnr.Enabled = false;
                    // The cleared state also settles which of Action and On-Increasing-Output is
                    // shown, by brand. For Calrivan, Action is visible and On-Increasing-Output is
                    // hidden. For Control_Components, only On-Increasing-Output is hidden. Any
                    // other brand keeps its current visibility.
                    if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt32(melvoLin.enumBrand.Calrivan))
                    {
                        cboAction_Pstnr.Visible = true;
                        lblAction.Visible = true;
                        cboOnIncOp_Pstnr.Visible = false;
                        lblOnIncOp_Pstnr.Visible = false;
                    }
                    else if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt32(melvoLin.enumBrand.Control_Components))
                    {
                        cboOnIncOp_Pstnr.Visible = false;
                        lblOnIncOp_Pstnr.Visible = false;
                    }
                    // The remaining fields are locked after the brand-dependent visibility is
                    // settled; the order of these two steps does not change the outcome.
                    cboGauges_Pstnr.Enabled = false;
                    cboByPass_Pstnr.Enabled = false;
                    cboCharacteristic_Pstnr.Enabled = false;
                    cboVolumeBooster_Pstnr.Enabled = false;
                    txtInputCtrlSgnl_Pstnr.Enabled = false;
                    txtCharacteristic_Pstnr.Enabled = false;
                    cboPstnFb_Pstnr.Enabled = false;
                    cboLimitSwitch_Pstnr.Enabled = false;
                    cboAlarmSwitch_Pstnr.Enabled = false;
                    cboEnclosure_Pstnr.Enabled = false;
                    txtQty__Pstnr.Enabled = false;
                    cboCertification_Pstnr.Enabled = false;
                }
                else
                {
                    // Unlocks the group for a real model. On-Increasing-Output stays disabled
                    // here, yet it still has its first item written to the store below.
                    cboType_Pstnr.Enabled = true;
                    cboSignalType_Pstnr.Enabled = true;
                    cboInputCtrlSgnl_Pstnr.Enabled = true;
                    cboOnIncOp_Pstnr.Enabled = false;
                    cboGauges_Pstnr.Enabled = true;
                    cboByPass_Pstnr.Enabled = true;
                    cboCharacteristic_Pstnr.Enabled = true;
                    cboVolumeBooster_Pstnr.Enabled = true;
                    cboPstnFb_Pstnr.Enabled = true;
                    cboLimitSwitch_Pstnr.Enabled = true;
                    cboAlarmSwitch_Pstnr.Enabled = true;
                    cboEnclosure_Pstnr.Enabled = true;
                    cboCertification_Pstnr.Enabled = true;
                    txtInputCtrlSgnl_Pstnr.Enabled = true;
                    txtCharacteristic_Pstnr.Enabled = true;
                    cboAction_Pstnr.Enabled = true;

                    // The brand again picks the visible control. Control_Components shows Action,
                    // and Calrivan hides On-Increasing-Output. These are the reverse pairings of
                    // the clearing branch, so visibility depends both on brand and on which branch
                    // ran last.
                    if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt32(melvoLin.enumBrand.Control_Components))
                    {
                        cboAction_Pstnr.Enabled = true;
                        cboAction_Pstnr.Visible = true;
                        lblAction.Visible = true;
                    }
                    else if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt32(melvoLin.enumBrand.Calrivan))
                    {
                        cboOnIncOp_Pstnr.Enabled = false;
                        cboOnIncOp_Pstnr.Visible = false;
                        lblOnIncOp_Pstnr.Visible = false;
                    }

                    // Each field below takes its first item as the default and copies that value
                    // into the store. A combo with no items is left alone, and its store value
                    // keeps whatever it held before.
                    if (cboType_Pstnr.Items.Count > 0)
                    {
                        cboType_Pstnr.SelectedIndex = 0;
                        melvoLin.ValveConfigStore.Instance().TypeID_Pstnr = Convert.ToInt32(cboType_Pstnr.SelectedValue);
                    }
                    else
                    {
                        // When the type combo has no items, it is filled from AccType_Ref limited
                        // to TypeID 101 and 102 in Rank order. This path sets no TypeID_Pstnr
                        // itself. A later run of this handler that finds items will select the
                        // first one.
                        string sQuery = "SELECT Type,TypeID FROM AccType_Ref WHERE ( TypeID = 101 OR TypeID = 102) ORDER BY Rank";
                        // The query runs against the input connection string held in the shared
                        // variables object, so that object must already exist.
                        DataTable dtGauges = clsObjectClass.objclsCommon.FillDataTable(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                        clsObjectClass.objclsCommon.BindComboBox(ref cboType_Pstnr, dtGauges);
                    }


                    if (cboSignalType_Pstnr.Items.Count > 0)
                    {
                        cboSignalType_Pstnr.SelectedIndex = 0;
                        melvoLin.ValveConfigStore.Instance().SignalTypeID_Pstnr = Convert.ToInt32(cboSignalType_Pstnr.SelectedValue);
                    }
                    if (cboInputCtrlSgnl_Pstnr.Items.Count > 0)
                    {
                        cboInputCtrlSgnl_Pstnr.SelectedIndex = 0;
                        melvoLin.ValveConfigStore.Instance().InputCtrlSgnlID_Pstnr = Convert.ToInt32(cboInputCtrlSgnl_Pstnr.SelectedValue);

                    }
                    if (cboOnIncOp_Pstnr.Items.Count > 0)
                    {
                        cboOnIncOp_Pstnr.SelectedIndex = 0;
                        melvoLin.ValveConfigStore.Instance().OnIncOpID_Pstnr = Convert.ToInt32(cboOnIncOp_Pstnr.SelectedValue);
                    }
                    if (cboAction_Pstnr.Items.Count > 0)
                    {
                        cboAction_Pstnr.SelectedIndex = 0;
                        melvoLin.ValveConfigStore.Instance().Action_Pstnr = Convert.ToInt32(cboAction_Pstnr.SelectedValue);
                    }
                    if (cboGauges_Pstnr.Items.Count > 0)
                    {
                        cboGauges_Pstnr.SelectedIndex = 0;
                        melvoLin.ValveConfigStore.Instance().GaugesID_Pstnr = Convert.ToInt32(cboGauges_Pstnr.SelectedValue);
                    }

                    if (cboByPass_Pstnr.Items.Count > 0)
                    {
                        cboByPass_Pstnr.SelectedIndex = 0;
                        melvoLin.ValveConfigStore.Instance().BypassID_Pstnr = Convert.ToInt32(cboByPass_Pstnr.SelectedValue);
                    }
                    if (cboCharacteristic_Pstnr.Items.Count > 0)
                    {
                        cboCharacteristic_Pstnr.SelectedIndex = 0;
                        melvoLin.ValveConfigStore.Instance().CharacteristicID_Pstnr = Convert.ToInt32(cboCharacteristic_Pstnr.SelectedValue);
                    }
                    if (cboVolumeBooster_Pstnr.Items.Count > 0)
                    {
                        cboVolumeBooster_Pstnr.SelectedIndex = 0;
                        melvoLin.ValveConfigStore.Instance().VolumeBoosterID_Pstnr = Convert.ToInt32(cboVolumeBooster_Pstnr.SelectedValue);
                    }
                    if (cboPstnFb_Pstnr.Items.Count > 0)
                    {
                        cboPstnFb_Pstnr.SelectedIndex = 0;
                        melvoLin.ValveConfigStore.Instance().PstnFbID_Pstnr = Convert.ToInt32(cboPstnFb_Pstnr.SelectedValue);
                    }
                    if (cboLimitSwitch_Pstnr.Items.Count > 0)
                    {
                        cboLimitSwitch_Pstnr.SelectedIndex = 0;
                        melvoLin.ValveConfigStore.Instance().LimitSwitchID_Pstnr = Convert.ToInt32(cboLimitSwitch_Pstnr.SelectedValue);
                    }
                    if (cboAlarmSwitch_Pstnr.Items.Count > 0)
                    {
                        cboAlarmSwitch_Pstnr.SelectedIndex = 0;
                        melvoLin.ValveConfigStore.Instance().AlarmSwitchID_Pstnr = Convert.ToInt32(cboAlarmSwitch_Pstnr.SelectedValue);
                    }
                    if (cboEnclosure_Pstnr.Items.Count > 0)
                    {
                        cboEnclosure_Pstnr.SelectedIndex = 0;
                        melvoLin.ValveConfigStore.Instance().EnclosureID_Pstnr = Convert.ToInt32(cboEnclosure_Pstnr.SelectedValue);
                    }
                    // The quantity defaults to 1 whenever a real model is chosen, which replaces
                    // any quantity typed earlier.
                    txtQty__Pstnr.Text = "1";
                    if (cboCertification_Pstnr.Items.Count > 0)
                    {
                        cboCertification_Pstnr.SelectedIndex = 0;
                        melvoLin.ValveConfigStore.Instance().CertificationID_Pstnr = Convert.ToInt32(cboCertification_Pstnr.SelectedValue);
                    }
                    // This inner try has its own error box, so a failure in the dependency step
                    // does not skip the status image refresh that follows.
                    try
                    {
                        // The cast assumes the handler was raised by a combo box. A non-ComboBox
                        // sender throws here and the exception is caught just below.
                        string strControlName = ((ComboBox)sender).Name;
                        // GetAccID and GetAttributeID are given the sender's Name, so renaming
                        // this combo changes what is passed to OnSelectedIndexChanged.
                        OnSelectedIndexChanged(GetAccID(strControlName), GetAttributeID(strControlName));
                        // Called only for the positioner, with the shared static dependency table
                        // passed by reference and fixed codes for the position feedback field.
                        PopulateNonDepSelCombo(ref frmAccessories.dtAccDependency, "213", "101", "PstnFb", "Pstnr");
                    }
                    catch (Exception exp)
                    {
                        frmMsgBox.Show("frmAccessories : cboMfgandModel_Pstnr_SelectedIndexChanged -" + exp.Message + "", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
                    }
                }
                // ParentForm is null when the form is not hosted in a parent. The cast still
                // succeeds, and the call then throws, which the outer catch reports.
                MDIMain objParent = (MDIMain)this.ParentForm;
                // Recomputes the accessory status through InvalidateAccessory after every model
                // change, in both branches, so the parent's image tracks the current selections.
                objParent.SetImageStatus(MDIMain.EnumSetImageFor.Accessories, InvalidateAccessory());
            }
            catch (Exception exp)
            {
                frmMsgBox.Show("frmAccessories : cboMfgandModel_Pstnr_SelectedIndexChanged -" + exp.Message + "", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        /// <summary>
        /// Reacts to a change of limit switch model in the same way as the positioner handler, with
        /// three differences. It clears on one more model value, it does no brand-based visibility,
        /// and it does not call PopulateNonDepSelCombo.
        /// </summary>
        private void cboMfgandModel_LmtSw_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Marks the accessory data as edited before any branch runs, as the positioner
                // handler does.
                melvoLin.ValveConfigStore.Instance().IsAccessoryValuesChanged = true;
                if (cboMfgandModel_LmtSw.SelectedIndex != -1)
                    melvoLin.ValveConfigStore.Instance().MfgAndModelID_LmtSw = Convert.ToInt32(cboMfgandModel_LmtSw.SelectedValue);
                else
                {
                    melvoLin.ValveConfigStore.Instance().MfgAndModelID_LmtSw = 0;
                    // Empties the quantity as soon as the selection is lost, before the clearing
                    // branch below empties it again.
                    txtQty__LmtSw.Clear();
                }
                // A null SelectedValue converts to 0, so the custom model text box shows only when
                // the selected value is 100.
                if (Convert.ToInt32(cboMfgandModel_LmtSw.SelectedValue) == 100)
                {
                    txtMfgandModel_LmtSw.Visible = true;
                }
                else
                {
                    txtMfgandModel_LmtSw.Visible = false;
                    txtMfgandModel_LmtSw.Clear();
                }

                // The last test reads the store value written a few lines above. Choosing an item
                // whose value is 114 therefore clears and locks the group just as "None" does,
                // while other listed values unlock it.
                if ((cboMfgandModel_LmtSw.Text == "None" || ActTypeId == 101 || ActTypeId == 102 || cboMfgandModel_LmtSw.SelectedIndex == -1) || melvoLin.ValveConfigStore.Instance().MfgAndModelID_LmtSw == 114)
                {
                    // Clears the combos and the custom text boxes, then zeroes the matching store
                    // IDs, so the screen and the store agree on an empty limit switch.
                    cboContacts_LmtSw.SelectedIndex = -1;
                    cboRating_LmtSw.SelectedIndex = -1;
                    cboEnclosure_LmtSw.SelectedIndex = -1;
                    cboType_LmtSw.SelectedIndex = -1;
                    cboPosition_LmtSw.SelectedIndex = -1;
                    txtContacts_LmtSw.Clear();
                    txtRating_LmtSw.Clear();
                    txtEnclosure_LmtSw.Clear();
                    txtType_LmtSw.Clear();
                    txtQty__LmtSw.Text = "";
                    melvoLin.ValveConfigStore.Instance().ContactsID_LmtSw = 0;
                    melvoLin.ValveConfigStore.Instance().RatingID_LmtSw = 0;
                    melvoLin.ValveConfigStore.Instance().EnclosureID_LmtSw = 0;
                    melvoLin.ValveConfigStore.Instance().TypeID_LmtSw = 0;
                    melvoLin.ValveConfigStore.Instance().PositionID_LmtSw = 0;
                    // Locks the fields so no option can be chosen until a model that passes the
                    // test above is selected.
                    cboContacts_LmtSw.Enabled = false;
                    cboRating_LmtSw.Enabled = false;
                    cboEnclosure_LmtSw.Enabled = false;
                    cboType_LmtSw.Enabled = false;
                    cboPosition_LmtSw.Enabled = false;
                    txtContacts_LmtSw.Enabled = false;
                    txtRating_LmtSw.Enabled = false;
                    txtEnclosure_LmtSw.Enabled = false;
                    txtType_LmtSw.Enabled = false;
                    txtQty__LmtSw.Enabled = false;
                }
                else
                {
                    // Unlocks every limit switch field, including the custom text boxes and the
                    // quantity.
                    cboContacts_LmtSw.Enabled = true;
                    cboRating_LmtSw.Enabled = true;
                    cboEnclosure_LmtSw.Enabled = true;
                    cboType_LmtSw.Enabled = true;
                    cboPosition_LmtSw.Enabled = true;
                    txtContacts_LmtSw.Enabled = true;
                    txtRating_LmtSw.Enabled = true;
                    txtEnclosure_LmtSw.Enabled = true;
                    txtType_LmtSw.Enabled = true;
                    txtQty__LmtSw.Enabled = true;

                    // As with the positioner, each populated combo takes its first item and writes
                    // it to the store, and an empty combo leaves its store ID unchanged.
                    if (cboContacts_LmtSw.Items.Count > 0)
                    {
                        cboContacts_LmtSw.SelectedIndex = 0;
                        melvoLin.ValveConfigStore.Instance().ContactsID_LmtSw = Convert.ToInt32(cboContacts_LmtSw.SelectedValue);
                    }
                    if (cboRating_LmtSw.Items.Count > 0)
                    {
                        cboRating_LmtSw.SelectedIndex = 0;
                        melvoLin.ValveConfigStore.Instance().RatingID_LmtSw = Convert.ToInt32(cboRating_LmtSw.SelectedValue);
                    }
                    else
                    {
                        // When the rating combo is empty, it is loaded from AccRating_Ref with
                        // only RatingID 100. No rating is written to the store in that pass.
                        string sQuery = "SELECT Rating,RatingID FROM AccRating_Ref WHERE (RatingID = 100) ORDER BY Rank";
                        DataTable dtRatings = clsObjectClass.objclsCommon.FillDataTable(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                        clsObjectClass.objclsCommon.BindComboBox(ref cboRating_LmtSw, dtRatings);
                    }
                    if (cboEnclosure_LmtSw.Items.Count > 0)
                    {
                        cboEnclosure_LmtSw.SelectedIndex = 0;
                        melvoLin.ValveConfigStore.Instance().EnclosureID_LmtSw = Convert.ToInt32(cboEnclosure_LmtSw.SelectedValue);
                    }
                    if (cboType_LmtSw.Items.Count > 0)
                    {
                        cboType_LmtSw.SelectedIndex = 0;
                        melvoLin.ValveConfigStore.Instance().TypeID_LmtSw = Convert.ToInt32(cboType_LmtSw.SelectedValue);
                    }
                    if (cboPosition_LmtSw.Items.Count > 0)
                    {
                        cboPosition_LmtSw.SelectedIndex = 0;
                        melvoLin.ValveConfigStore.Instance().PositionID_LmtSw = Convert.ToInt32(cboPosition_LmtSw.SelectedValue);
                    }
                    // The quantity is reset to 1 every time a qualifying model is chosen.
                    txtQty__LmtSw.Text = "1";
                    // A failure in the dependency step is reported here, so the parent status
                    // refresh below still runs.
                    try
                    {
                        // The sender's Name supplies the accessory and attribute IDs, and a
                        // non-ComboBox sender fails the cast and lands in the catch just below.
                        string strControlName = ((ComboBox)sender).Name;
                        OnSelectedIndexChanged(GetAccID(strControlName), GetAttributeID(strControlName));
                    }
                    catch (Exception exp)
                    {
                        frmMsgBox.Show("frmAccessories : cboMfgandModel_LmtSw_SelectedIndexChanged -" + exp.Message + "", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
                    }
                }
                // Runs after both branches; with no parent form, objParent is null and the call
                // throws into the outer catch.
                MDIMain objParent = (MDIMain)this.ParentForm;
                objParent.SetImageStatus(MDIMain.EnumSetImageFor.Accessories, InvalidateAccessory());
            }
            catch (Exception exp)
            {
                // Catches anything the inner try did not, such as a failure while resetting the
                // fields or from the parent cast.
                frmMsgBox.Show("frmAccessories : cboMfgandModel_LmtSw_SelectedIndexChanged-" + exp.Message + "", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
    }
}
