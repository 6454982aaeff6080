/*
 * Handles a click on the accessories link in the main MDI form by showing the shared accessories
 * form in the right-hand split panel and then deciding how to fill it. State lives in the
 * ValveConfigStore singleton. CurrentFormName stops repeated clicks from redoing the switch.
 * IsAccessoryFilled chooses between a first fill and a later repopulation. A first fill uses
 * LoadAccessory or SetAccessoryForm, depending on line-item status, actuator type and the
 * changed-values flag. A later visit copies the stored accessory IDs and custom texts into the
 * shared variables object and then calls PopulationForChangedValues. Any exception is reported in
 * a message box and not rethrown.
 */
using System;

namespace MelvaRo
{
     public partial class MDIMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Link-label click handler; sender is not used, and this form plus e are handed on to the
        /// accessories form's load and populate methods.
        /// </summary>
        private void acc_llbl_LinkClicked_1(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
         {
             try
             {
                 // Disabling item controls and bolding the link happen on every click, even when
                 // the accessories form is already the current one.
                 this.DisableItemControls();
                 this.BoldAccLinkLable();
                 // Guard against re-entry: if the accessories form is already current, nothing
                 // below runs, so a second click does not reload or repopulate it.
                 if (melvoLin.ValveConfigStore.Instance().CurrentFormName != "frmAccessories")
                 {
                     // Clears any auto-scroll margin left by the previously shown child form in
                     // Panel2.
                     this.splitContainer_MDI.Panel2.AutoScrollMargin = new System.Drawing.Size(0, 0);
                     // Only one shared child form is visible at a time: every other form is
                     // hidden, and the accessories form is shown at the panel origin and brought
                     // to the front.
                     Classes.clsObjectClass.objfrmSizingSelection.Hide();
                     Classes.clsObjectClass.objfrmProjectInfo.Hide();
                     Classes.clsObjectClass.objfrmItemInfo.Hide();
                     Classes.clsObjectClass.objfrmMaterial.Hide();
                     Classes.clsObjectClass.objfrmActuator.Hide();
                     Classes.clsObjectClass.objfrmAccessories.Show();
                     Classes.clsObjectClass.objfrmAccessories.Location = new System.Drawing.Point(0, 0);
                     Classes.clsObjectClass.objfrmAccessories.BringToFront();
                     Classes.clsObjectClass.objfrmItemFactoryNotes.Hide();
                     // The name is recorded before any loading. If a later step throws, the name
                     // stays set and the guard above skips the whole block on the next click.
                     melvoLin.ValveConfigStore.Instance().CurrentFormName = "frmAccessories";
                     // The accessories link image reflects the value returned by
                     // InvalidateAccessory on the accessories form.
                     SetImageStatus(EnumSetImageFor.Accessories, Classes.clsObjectClass.objfrmAccessories.InvalidateAccessory());
                     // Brand 102 enables the accessory tab only for ActTypeID 0, 100, 101, 103,
                     // 105, 106, 107 or 108. Any other value disables it; for example, ActTypeID
                     // 102 fails the chain of inequalities and disables the tab.
                     if (melvoLin.ValveConfigStore.Instance().BrandID == 102)
                     {
                         if (melvoLin.ValveConfigStore.Instance().ActTypeID != 103 && melvoLin.ValveConfigStore.Instance().ActTypeID != 106 && melvoLin.ValveConfigStore.Instance().ActTypeID != 105 && melvoLin.ValveConfigStore.Instance().ActTypeID != 107 && melvoLin.ValveConfigStore.Instance().ActTypeID != 108 && melvoLin.ValveConfigStore.Instance().ActTypeID != 100 && melvoLin.ValveConfigStore.Instance().ActTypeID != 101 && melvoLin.ValveConfigStore.Instance().ActTypeID != 0)
                         {
                             Classes.clsObjectClass.objfrmAccessories.tabAccessory.Enabled = false;
                         }
                         else
                         {
                             Classes.clsObjectClass.objfrmAccessories.tabAccessory.Enabled = true;
                         }
                     }
                     else if (melvoLin.ValveConfigStore.Instance().BrandID == 101)
                     {
                         // Brand 101 always enables the tab and shows the cpnl_DCS panel. Any
                         // other brand leaves both in whatever state an earlier visit set.
                         Classes.clsObjectClass.objfrmAccessories.tabAccessory.Enabled = true;
                         Classes.clsObjectClass.objfrmAccessories.cpnl_DCS.Visible = true;
                     }
                     // The first-visit branch. Once IsAccessoryFilled is true, later visits take
                     // the else branch that copies stored values.
                     if (!melvoLin.ValveConfigStore.Instance().IsAccessoryFilled)
                     {
                         // The flag is set before loading, so a load that throws is not retried as
                         // a first fill on the next visit.
                         melvoLin.ValveConfigStore.Instance().IsAccessoryFilled = true;
                         // A fresh load is done when the line item status is false or ActTypeID is
                         // 0, 101 or 102. Any other actuator type on a line item with status true
                         // goes through the saved-data path below.
                         if (!this.GetLineItemStatus() || melvoLin.ValveConfigStore.Instance().ActTypeID == 0 || melvoLin.ValveConfigStore.Instance().ActTypeID == 101 || melvoLin.ValveConfigStore.Instance().ActTypeID == 102)
                         {
                             Classes.clsObjectClass.objfrmAccessories.LoadAccessory(this, e);
                             if (melvoLin.ValveConfigStore.Instance().ActTypeID == 0)
                             {
                                 // For ActTypeID 0 the changed flag is forced false after the
                                 // load, whatever LoadAccessory left in it.
                                 melvoLin.ValveConfigStore.Instance().IsAccessoryValuesChanged = false;
                             }
                         }
                         else
                         {
                             // G_IsSavedDataLoading is true only around the saved-data restore and
                             // is reset at the end of this branch. The reset is not in a finally
                             // block, so an exception in between leaves it true.
                             melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading = true;
                             if (!melvoLin.ValveConfigStore.Instance().IsAccessoryValuesChanged)
                             {
                                 // No accessory values have changed, so the form is rebuilt from
                                 // saved data with SetAccessoryForm.
                                 Classes.clsObjectClass.objfrmAccessories.SetAccessoryForm(this, e);
                             }
                             else
                             {
                                 // Values have changed, so the form is reloaded only when the
                                 // LineIndex table has at least one row and the first row's
                                 // StatusChars text contains "0 0 0". Otherwise the form is left
                                 // as it is.
                                 if (melvoLin.ValveConfigStore.Instance().GlobalDataSet.Tables["LineIndex"].Rows.Count > 0)
                                 {
                                     if (Convert.ToString(melvoLin.ValveConfigStore.Instance().GlobalDataSet.Tables["LineIndex"].Rows[0]["StatusChars"]).Contains("0 0 0"))
                                     {
                                         Classes.clsObjectClass.objfrmAccessories.LoadAccessory(this, e);
                                     }
                                 }
                             }
                             melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading = false;
                         }
                     }
                     else
                     {
                         // A later visit: each stored accessory ID and custom text is copied, as a
                         // string, into the shared variables object, grouped by property suffix
                         // (_LmtSw, _Slnd, _PosInd, _Pstnr, _TorqueLmtSw, _ServoCtrl, _CtrlStn).
                         melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.LimitSwitchMfrModel = Convert.ToString(melvoLin.ValveConfigStore.Instance().MfgAndModelID_LmtSw);
                         melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.CustomLimitSwitchMfrModel = Convert.ToString(melvoLin.ValveConfigStore.Instance().MfgAndModelCustom_LmtSw);
                         melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.LimitSwitchType = Convert.ToString(melvoLin.ValveConfigStore.Instance().TypeID_LmtSw);
                         melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.CustomLimitSwitchType = Convert.ToString(melvoLin.ValveConfigStore.Instance().TypeCustom_LmtSw);
                         melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.LimitSwitchContacts = Convert.ToString(melvoLin.ValveConfigStore.Instance().ContactsID_LmtSw);
                         melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.CustomLimitSwitchContacts = Convert.ToString(melvoLin.ValveConfigStore.Instance().ContactsCustom_LmtSw);
                         melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.LimitSwitchPosition = Convert.ToString(melvoLin.ValveConfigStore.Instance().PositionID_LmtSw);
                         // Rating takes both a custom value and an ID here.
                         // CustomLimitSwitchRating is assigned before LimitSwitchRating, the
                         // reverse of the ID-then-custom order used elsewhere.
                         melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.CustomLimitSwitchRating = Convert.ToString(melvoLin.ValveConfigStore.Instance().RatingCustom_LmtSw);
                         melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.LimitSwitchRating = Convert.ToString(melvoLin.ValveConfigStore.Instance().RatingID_LmtSw);
                         melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.LimitSwitchQuantity = Convert.ToString(melvoLin.ValveConfigStore.Instance().Quantity_LmtSw);
                         // Solenoid group: model, type, enclosure, voltage and quantity. Only
                         // model, enclosure and voltage have custom counterparts.
                         melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.SolenoidMfrModel = Convert.ToString(melvoLin.ValveConfigStore.Instance().MfgAndModelID_Slnd);
                         melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.CustomSolenoidMfrModel = Convert.ToString(melvoLin.ValveConfigStore.Instance().MfgAndModelCustom_Slnd);
                         melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.SolenoidType = Convert.ToString(melvoLin.ValveConfigStore.Instance().TypeID_Slnd);
                         melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.SolenoidEnclosure = Convert.ToString(melvoLin.ValveConfigStore.Instance().EnclosureID_Slnd);
                         melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.CustomSolenoidEnclosure = Convert.ToString(melvoLin.ValveConfigStore.Instance().EnclosureCustom_Slnd);
                         melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.SolenoidVoltage = Convert.ToString(melvoLin.ValveConfigStore.Instance().VoltageID_Slnd);
                         melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.CustomSolenoidVoltage = Convert.ToString(melvoLin.ValveConfigStore.Instance().VoltageCustom_Slnd);
                         melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.SolenoidQuantity = Convert.ToString(melvoLin.ValveConfigStore.Instance().Quantity_Slnd);
                         // The _PosInd group has no custom enclosure or custom HV display value,
                         // only IDs for those two.
                         melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.PIMfrModel = Convert.ToString(melvoLin.ValveConfigStore.Instance().MfgAndModelID_PosInd);
                         melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.CustomPIMfrModel = Convert.ToString(melvoLin.ValveConfigStore.Instance().MfgAndModelCustom_PosInd);
                         melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.PIType = Convert.ToString(melvoLin.ValveConfigStore.Instance().TypeID_PosInd);
                         melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.PIHVDisplay = Convert.ToString(melvoLin.ValveConfigStore.Instance().HVDisplayID_PosInd);
                         melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.PISwitchType = Convert.ToString(melvoLin.ValveConfigStore.Instance().SwitchTypeID_PosInd);
                         melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.CustomPISwitchType = Convert.ToString(melvoLin.ValveConfigStore.Instance().SwitchTypeCustom_PosInd);
                         melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.PIAdjposTarget = Convert.ToString(melvoLin.ValveConfigStore.Instance().AdjPosTargetID_PosInd);
                         melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.PIEnclosure = Convert.ToString(melvoLin.ValveConfigStore.Instance().EnclosureID_PosInd);
                         melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.PIQuantity = Convert.ToString(melvoLin.ValveConfigStore.Instance().Quantity_PosInd);
                         // The _Pstnr group is the largest. Custom texts are copied only for
                         // model, input signal, characteristic and enclosure; every other property
                         // comes from an ID.
                         melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.PosMfrModel = Convert.ToString(melvoLin.ValveConfigStore.Instance().MfgAndModelID_Pstnr);
                         melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.CustomPosMfrModel = Convert.ToString(melvoLin.ValveConfigStore.Instance().MfgAndModelCustom_Pstnr);
                         melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.PosType = Convert.ToString(melvoLin.ValveConfigStore.Instance().TypeID_Pstnr);
                         melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.PosSignalType = Convert.ToString(melvoLin.ValveConfigStore.Instance().SignalTypeID_Pstnr);
                         melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.PosInputSignal = Convert.ToString(melvoLin.ValveConfigStore.Instance().InputCtrlSgnlID_Pstnr);
                         melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.CustomPosInputSignal = Convert.ToString(melvoLin.ValveConfigStore.Instance().InputCtrlSgnlCustom_Pstnr);
                         melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.PosOnInputSignaloutput = Convert.ToString(melvoLin.ValveConfigStore.Instance().OnIncOpID_Pstnr);
                         melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.PosGuages = Convert.ToString(melvoLin.ValveConfigStore.Instance().GaugesID_Pstnr);
                         melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.PosBypass = Convert.ToString(melvoLin.ValveConfigStore.Instance().BypassID_Pstnr);
                         melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.PosChar = Convert.ToString(melvoLin.ValveConfigStore.Instance().CharacteristicID_Pstnr);
                         melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.PosVolBosster = Convert.ToString(melvoLin.ValveConfigStore.Instance().VolumeBoosterID_Pstnr);
                         melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.CustomPosChar = Convert.ToString(melvoLin.ValveConfigStore.Instance().CharacteristicCustom_Pstnr);
                         melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.PosPositionFb = Convert.ToString(melvoLin.ValveConfigStore.Instance().PstnFbID_Pstnr);
                         melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.PosAlarmSwitch = Convert.ToString(melvoLin.ValveConfigStore.Instance().AlarmSwitchID_Pstnr);
                         melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.PosLimitSwitch = Convert.ToString(melvoLin.ValveConfigStore.Instance().LimitSwitchID_Pstnr);
                         melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.PosEnclosure = Convert.ToString(melvoLin.ValveConfigStore.Instance().EnclosureID_Pstnr);
                         melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.CustomPosEnclosure = Convert.ToString(melvoLin.ValveConfigStore.Instance().EnclosureCustom_Pstnr);
                         melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.PosCertification = Convert.ToString(melvoLin.ValveConfigStore.Instance().CertificationID_Pstnr);
                         // In the _TorqueLmtSw group, TLSRating and TLSEnclosure are fed from the
                         // Custom properties, and no ID property is copied for either.
                         melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.TLSMfrModel = Convert.ToString(melvoLin.ValveConfigStore.Instance().MfgAndModelID_TorqueLmtSw);
                         melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.CustomTLSMfrModel = Convert.ToString(melvoLin.ValveConfigStore.Instance().MfgAndModelCustom_TorqueLmtSw);
                         melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.TLSswitch = Convert.ToString(melvoLin.ValveConfigStore.Instance().SwitchesID_TorqueLmtSw);
                         melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.TLSRating = Convert.ToString(melvoLin.ValveConfigStore.Instance().RatingCustom_TorqueLmtSw);
                         melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.TLSEnclosure = Convert.ToString(melvoLin.ValveConfigStore.Instance().EnclosureCustom_TorqueLmtSw);
                         // The servo and control station groups copy model and type or quantity.
                         // Only the control station has a custom model value.
                         melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.ServoMfrModel = Convert.ToString(melvoLin.ValveConfigStore.Instance().MfgAndModelID_ServoCtrl);
                         melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.ServoType = Convert.ToString(melvoLin.ValveConfigStore.Instance().TypeID_ServoCtrl);
                         melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.ServoQuantity = Convert.ToString(melvoLin.ValveConfigStore.Instance().Quantity_ServoCtrl);
                         melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.CSMfrModel = Convert.ToString(melvoLin.ValveConfigStore.Instance().MfgAndModelID_CtrlStn);
                         melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.CustomCSMfrModel = Convert.ToString(melvoLin.ValveConfigStore.Instance().MfgAndModelCustom_CtrlStn);
                         // PopulationForChangedValues is called only after every copy above, so
                         // the shared variables hold the stored values when it runs.
                         Classes.clsObjectClass.objfrmAccessories.PopulationForChangedValues(this, e);
                     }
                     // Runs on both the first-fill and later-visit paths, after the form has been
                     // filled, whenever the form switch happened on this click.
                     Classes.clsObjectClass.objfrmAccessories.SetPrevActProperties();
                 }
             }
             catch (System.Exception ex)
             {
                 // The message carries the form and handler name as a prefix. By this point the
                 // visible form, CurrentFormName or IsAccessoryFilled may already have been
                 // changed.
                 Forms.frmMsgBox.Show("frmMDIMain : acc_llbl_LinkClicked_1 -" + ex.Message, Forms.frmMsgBox.Buttons.OK, Forms.frmMsgBox.Icons.Error);
             }
         }
    }
}
