/*
 * Keeps the accessory choices for a valve in a shared store reached through
 * melvoLin.ValveConfigStore.Instance(). It wipes those choices, grades them, and checks that
 * visible fields on the form are filled in. ClearAccessory resets every accessory group, while
 * RemoveGarbageValues resets only the groups chosen by the stored ActTypeID. InvalidateAccessory
 * then reads the same ID fields to pick a status code. The rest is UI support for the form: a
 * keypress filter for decimal text boxes, two blank-field checks, two visibility presets, and
 * tooltips on hover. Every method except the hover handlers catches its own exceptions and reports
 * them through frmMsgBox instead of throwing.
 */
namespace MelvaRo.Forms {
    using System;
    using System.Windows.Forms;
    using MelvaRo.Classes;



        public partial class frmAccessories : System.Windows.Forms.Form
    {

        #region Methods

        /// <summary>
        /// Resets the accessory fields tied to one ActTypeID, which is read from the store, and
        /// leaves the others as they are. Any ActTypeID other than 104 or 103 leaves the store
        /// untouched. Each numeric ID is set to 0 and each custom text to string.Empty, so
        /// InvalidateAccessory's first test then sees 0 in the cleared MfgAndModelID fields, which
        /// it accepts like 101.
        /// </summary>
        public void RemoveGarbageValues()
        {
          try
          {
            // When ActTypeID is 104, nine groups are reset: Pstnr, Slnd, Airset, PosInd, DCS,
            // VolBstr, LmtSw, LkupValve and VolTank.
            if ( melvoLin.ValveConfigStore.Instance().ActTypeID == 104 )
            {   
                // Pstnr group: every ID, custom text and Quantity_Pstnr is written here, but
                // Action_Pstnr is left alone, unlike in ClearAccessory.
                melvoLin.ValveConfigStore.Instance().MfgAndModelID_Pstnr = 0;
                melvoLin.ValveConfigStore.Instance().MfgAndModelCustom_Pstnr = string.Empty;
                melvoLin.ValveConfigStore.Instance().TypeID_Pstnr = 0;
                melvoLin.ValveConfigStore.Instance().SignalTypeID_Pstnr = 0;
                melvoLin.ValveConfigStore.Instance().InputCtrlSgnlID_Pstnr = 0;
                melvoLin.ValveConfigStore.Instance().InputCtrlSgnlCustom_Pstnr = string.Empty;
                melvoLin.ValveConfigStore.Instance().OnIncOpID_Pstnr = 0;
                melvoLin.ValveConfigStore.Instance().GaugesID_Pstnr = 0;
                melvoLin.ValveConfigStore.Instance().BypassID_Pstnr = 0;
                melvoLin.ValveConfigStore.Instance().CharacteristicID_Pstnr = 0;
                melvoLin.ValveConfigStore.Instance().VolumeBoosterID_Pstnr = 0;
                melvoLin.ValveConfigStore.Instance().CharacteristicCustom_Pstnr = string.Empty;
                melvoLin.ValveConfigStore.Instance().PstnFbID_Pstnr = 0;
                melvoLin.ValveConfigStore.Instance().LimitSwitchID_Pstnr = 0;
                melvoLin.ValveConfigStore.Instance().AlarmSwitchID_Pstnr = 0;
                melvoLin.ValveConfigStore.Instance().EnclosureID_Pstnr = 0;
                melvoLin.ValveConfigStore.Instance().EnclosureCustom_Pstnr = string.Empty;
                melvoLin.ValveConfigStore.Instance().CertificationID_Pstnr = 0;
                melvoLin.ValveConfigStore.Instance().Quantity_Pstnr = 0;
                
                    // Slnd group: the manufacturer/model, type, enclosure and voltage selections
                    // with their custom texts, plus the quantity.
                    melvoLin.ValveConfigStore.Instance().MfgAndModelID_Slnd = 0;
                    melvoLin.ValveConfigStore.Instance().MfgAndModelCustom_Slnd = string.Empty;
                    melvoLin.ValveConfigStore.Instance().TypeID_Slnd=0;
                    melvoLin.ValveConfigStore.Instance().EnclosureID_Slnd = 0;
                    melvoLin.ValveConfigStore.Instance().EnclosureCustom_Slnd = string.Empty;
                    melvoLin.ValveConfigStore.Instance().VoltageID_Slnd = 0;
                    melvoLin.ValveConfigStore.Instance().VoltageCustom_Slnd = string.Empty;
                    melvoLin.ValveConfigStore.Instance().Quantity_Slnd = 0;
                    
                    // Airset group: the filter text is cleared before the filter ID, and the order
                    // has no effect because each setter is called on its own.
                    melvoLin.ValveConfigStore.Instance().MfgAndModelID_Airset = 0;
                    melvoLin.ValveConfigStore.Instance().MfgAndModelCustom_Airset = string.Empty;
                    melvoLin.ValveConfigStore.Instance().RangeID_Airset = 0;
                    melvoLin.ValveConfigStore.Instance().RangeCustom_Airset = string.Empty;
                    melvoLin.ValveConfigStore.Instance().FilterCustom_Airset = string.Empty;
                    melvoLin.ValveConfigStore.Instance().FilterID_Airset = 0;
                    melvoLin.ValveConfigStore.Instance().GaugesID_Airset = 0;
                    melvoLin.ValveConfigStore.Instance().Quantity_Airset = 0;
                    
                    // PosInd group, which includes HVDisplayID_PosInd, the field whose combo
                    // ShowControlsForElsaTo makes visible.
                    melvoLin.ValveConfigStore.Instance().MfgAndModelID_PosInd = 0;
                    melvoLin.ValveConfigStore.Instance().MfgAndModelCustom_PosInd = string.Empty;
                    melvoLin.ValveConfigStore.Instance().TypeID_PosInd = 0;
                    melvoLin.ValveConfigStore.Instance().HVDisplayID_PosInd = 0;
                    melvoLin.ValveConfigStore.Instance().SwitchTypeID_PosInd = 0;
                    melvoLin.ValveConfigStore.Instance().SwitchTypeCustom_PosInd = string.Empty;
                    melvoLin.ValveConfigStore.Instance().AdjPosTargetID_PosInd = 0;
                    melvoLin.ValveConfigStore.Instance().EnclosureID_PosInd = 0;
                    melvoLin.ValveConfigStore.Instance().Quantity_PosInd = 0;
                    
                    // DCS group: only VoltageCustom_DCS is cleared as text, and every other field
                    // here is a numeric ID or a quantity.
                    melvoLin.ValveConfigStore.Instance().MfgAndModelID_DCS = 0;
                    melvoLin.ValveConfigStore.Instance().SolenoidTypeID_DCS = 0;
                    melvoLin.ValveConfigStore.Instance().VoltageID_DCS = 0;
                    melvoLin.ValveConfigStore.Instance().VoltageCustom_DCS = string.Empty;
                    melvoLin.ValveConfigStore.Instance().EnclosureID_DCS = 0;
                    melvoLin.ValveConfigStore.Instance().Quantity_DCS = 0;
                    
                    // VolBstr group: manufacturer/model ID, its custom text and the quantity.
                    melvoLin.ValveConfigStore.Instance().MfgAndModelID_VolBstr=0;
                    melvoLin.ValveConfigStore.Instance().MfgAndModelCustom_VolBstr=string.Empty;
                    melvoLin.ValveConfigStore.Instance().Quantity_VolBstr=0;
                    
                    // LmtSw group: TypeCustom_LmtSw and PositionID_LmtSw are not written here,
                    // although ClearAccessory resets both of them.
                    melvoLin.ValveConfigStore.Instance().MfgAndModelID_LmtSw=0;
                    melvoLin.ValveConfigStore.Instance().MfgAndModelCustom_LmtSw=string.Empty;
                    melvoLin.ValveConfigStore.Instance().ContactsID_LmtSw=0;
                    melvoLin.ValveConfigStore.Instance().ContactsCustom_LmtSw=string.Empty;
                    melvoLin.ValveConfigStore.Instance().RatingID_LmtSw=0;
                    melvoLin.ValveConfigStore.Instance().EnclosureID_LmtSw=0;
                    melvoLin.ValveConfigStore.Instance().RatingCustom_LmtSw=string.Empty;
                    melvoLin.ValveConfigStore.Instance().EnclosureCustom_LmtSw=string.Empty;
                    melvoLin.ValveConfigStore.Instance().TypeID_LmtSw=0;
                    melvoLin.ValveConfigStore.Instance().Quantity_LmtSw=0;
                    
                    // LkupValve group, then the VolTank group: both reset their manufacturer/model
                    // ID, custom text and quantity.
                    melvoLin.ValveConfigStore.Instance().MfgAndModelID_LkupValve = 0;
                    melvoLin.ValveConfigStore.Instance().MfgAndModelCustom_LkupValve = string.Empty;
                    melvoLin.ValveConfigStore.Instance().RangeID_LkupValve= 0;
                    melvoLin.ValveConfigStore.Instance().ConnectionID_LkupValve = 0;
                    melvoLin.ValveConfigStore.Instance().Quantity_LkupValve = 0;
                    
                    melvoLin.ValveConfigStore.Instance().MfgAndModelID_VolTank = 0;
                    melvoLin.ValveConfigStore.Instance().MfgAndModelCustom_VolTank = string.Empty;
                    melvoLin.ValveConfigStore.Instance().Quantity_VolTank = 0;
            }
            // When ActTypeID is 103, the four remaining groups are reset: ServoCtrl, TorqueLmtSw,
            // Heater and CtrlStn.
            if ( melvoLin.ValveConfigStore.Instance().ActTypeID == 103 )
            {   
                // ServoCtrl has no custom text field in this code, so only its ID, type and
                // quantity are zeroed.
                melvoLin.ValveConfigStore.Instance().MfgAndModelID_ServoCtrl = 0;
                melvoLin.ValveConfigStore.Instance().TypeID_ServoCtrl = 0;
                melvoLin.ValveConfigStore.Instance().Quantity_ServoCtrl = 0;

                // TorqueLmtSw group: every ID is paired with its custom text, and there is no
                // quantity field to reset.
                melvoLin.ValveConfigStore.Instance().MfgAndModelID_TorqueLmtSw = 0;
                melvoLin.ValveConfigStore.Instance().MfgAndModelCustom_TorqueLmtSw = string.Empty;
                melvoLin.ValveConfigStore.Instance().SwitchesID_TorqueLmtSw = 0;
                melvoLin.ValveConfigStore.Instance().SwitchesCustom_TorqueLmtSw = string.Empty;
                melvoLin.ValveConfigStore.Instance().RatingID_TorqueLmtSw = 0;
                melvoLin.ValveConfigStore.Instance().RatingCustom_TorqueLmtSw = string.Empty;
                melvoLin.ValveConfigStore.Instance().EnclosureID_TorqueLmtSw = 0;
                melvoLin.ValveConfigStore.Instance().EnclosureCustom_TorqueLmtSw = string.Empty;
                    
                melvoLin.ValveConfigStore.Instance().MfgAndModelID_Heater = 0;
                melvoLin.ValveConfigStore.Instance().MfgAndModelCustom_Heater = string.Empty;
                melvoLin.ValveConfigStore.Instance().Quantity_Heater = 0;
                
                // CtrlStn gets only its manufacturer/model ID and custom text reset, and there is
                // no quantity for it here.
                melvoLin.ValveConfigStore.Instance().MfgAndModelID_CtrlStn = 0;
                melvoLin.ValveConfigStore.Instance().MfgAndModelCustom_CtrlStn = string.Empty;
            }
                   
          }
          catch (Exception ex)
          {
            // The error is shown and the method returns normally. Any assignments made before the
            // failure stay in the store, and the ones after it are skipped.
            frmMsgBox.Show("frmAccessories : RemoveGarbageValues -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
          }
        }

        /// <summary>
        /// Rates the stored accessory selection. It returns 0 for "not applicable", 2 when some
        /// choice is custom, and 1 when all choices are catalogue entries. It returns -1 only when
        /// an exception was caught, because iStatus keeps its initial value.
        /// </summary>
        public int InvalidateAccessory()
        {
            int iStatus = -1;
            // The branches are tested in order, and the first match sets iStatus. For example, a
            // fully cleared store (every ID 0) fails the first test on any form, because all
            // thirteen MfgAndModelID fields are 0. It also fails the second test, because no field
            // is 100, so the method returns 1.
            try
            {
                // Status 0 needs two things. The store's CurrentFormName must differ from
                // "frmAccessories" (an ordinal, case-sensitive string comparison), and at least
                // one of the thirteen MfgAndModelID fields must hold a value other than 101 or 0.
                // Example: on another form, with MfgAndModelID_Slnd = 5 and the rest 0, the inner
                // conjunction is false, its negation is true, and the result is 0. While the
                // current form is "frmAccessories", this branch is never taken.
                if ( melvoLin.ValveConfigStore.Instance().CurrentFormName != "frmAccessories" &&
                     !((melvoLin.ValveConfigStore.Instance().MfgAndModelID_Pstnr == 101 ||
                     melvoLin.ValveConfigStore.Instance().MfgAndModelID_Pstnr == 0) &&
                     (melvoLin.ValveConfigStore.Instance().MfgAndModelID_Slnd == 101 ||
                     melvoLin.ValveConfigStore.Instance().MfgAndModelID_Slnd == 0) &&
                     (melvoLin.ValveConfigStore.Instance().MfgAndModelID_Airset == 101 ||
                     melvoLin.ValveConfigStore.Instance().MfgAndModelID_Airset == 0) &&
                     (melvoLin.ValveConfigStore.Instance().MfgAndModelID_PosInd == 101 ||
                     melvoLin.ValveConfigStore.Instance().MfgAndModelID_PosInd == 0) &&
                   
                     (melvoLin.ValveConfigStore.Instance().MfgAndModelID_DCS == 101 ||
                     melvoLin.ValveConfigStore.Instance().MfgAndModelID_DCS == 0) &&
                     (melvoLin.ValveConfigStore.Instance().MfgAndModelID_VolBstr == 101 ||
                     melvoLin.ValveConfigStore.Instance().MfgAndModelID_VolBstr == 0) &&
                    
                     (melvoLin.ValveConfigStore.Instance().MfgAndModelID_LmtSw == 101 ||
                     melvoLin.ValveConfigStore.Instance().MfgAndModelID_LmtSw == 0) &&
                     (melvoLin.ValveConfigStore.Instance().MfgAndModelID_LkupValve == 101 ||
                     melvoLin.ValveConfigStore.Instance().MfgAndModelID_LkupValve == 0) &&
                     (melvoLin.ValveConfigStore.Instance().MfgAndModelID_VolTank == 101 ||
                     melvoLin.ValveConfigStore.Instance().MfgAndModelID_VolTank == 0) &&
                    
                     (melvoLin.ValveConfigStore.Instance().MfgAndModelID_TorqueLmtSw == 101 ||
                     melvoLin.ValveConfigStore.Instance().MfgAndModelID_TorqueLmtSw == 0) &&
                     (melvoLin.ValveConfigStore.Instance().MfgAndModelID_Heater == 101 ||
                     melvoLin.ValveConfigStore.Instance().MfgAndModelID_Heater == 0) &&
                     (melvoLin.ValveConfigStore.Instance().MfgAndModelID_CtrlStn == 101 ||
                     melvoLin.ValveConfigStore.Instance().MfgAndModelID_CtrlStn == 0) &&
                     
                     (melvoLin.ValveConfigStore.Instance().MfgAndModelID_ServoCtrl == 101 ||
                     melvoLin.ValveConfigStore.Instance().MfgAndModelID_ServoCtrl == 0)) )
                {
                    //invalidity comes to select NA
                    iStatus = 0; 
                }
                else if ( !(melvoLin.ValveConfigStore.Instance().MfgAndModelID_Pstnr != 100 &&
                          melvoLin.ValveConfigStore.Instance().InputCtrlSgnlID_Pstnr != 100 &&
                          melvoLin.ValveConfigStore.Instance().CharacteristicID_Pstnr != 100 &&
                          melvoLin.ValveConfigStore.Instance().EnclosureID_Pstnr != 100 &&
                    
                          melvoLin.ValveConfigStore.Instance().MfgAndModelID_Slnd != 100 &&
                          melvoLin.ValveConfigStore.Instance().EnclosureID_Slnd != 100 &&
                          melvoLin.ValveConfigStore.Instance().VoltageID_Slnd != 100 &&
                    
                          melvoLin.ValveConfigStore.Instance().MfgAndModelID_Airset != 100 &&
                          melvoLin.ValveConfigStore.Instance().RangeID_Airset != 100 &&
                          melvoLin.ValveConfigStore.Instance().ConnectionID_Airset != 100 &&
                    
                          melvoLin.ValveConfigStore.Instance().MfgAndModelID_DCS != 100 &&
                          melvoLin.ValveConfigStore.Instance().MfgAndModelID_PosInd != 100 &&
                          melvoLin.ValveConfigStore.Instance().SwitchTypeID_PosInd != 100 &&
                          melvoLin.ValveConfigStore.Instance().MfgAndModelID_PosInd != 100 &&
                          melvoLin.ValveConfigStore.Instance().VoltageID_DCS != 100 &&
                          melvoLin.ValveConfigStore.Instance().MfgAndModelID_PosInd != 100 &&
                    
                          melvoLin.ValveConfigStore.Instance().MfgAndModelID_VolBstr != 100 &&
                    
                          melvoLin.ValveConfigStore.Instance().MfgAndModelID_LmtSw != 100 &&
                          melvoLin.ValveConfigStore.Instance().ContactsID_LmtSw != 100 &&
                          melvoLin.ValveConfigStore.Instance().RatingID_LmtSw != 100 &&
                          melvoLin.ValveConfigStore.Instance().EnclosureID_LmtSw != 100 &&
                    
                          melvoLin.ValveConfigStore.Instance().MfgAndModelID_LkupValve != 100 &&
                    
                          melvoLin.ValveConfigStore.Instance().MfgAndModelID_VolTank != 100 &&
                    
                          melvoLin.ValveConfigStore.Instance().MfgAndModelID_TorqueLmtSw != 100 &&
                          melvoLin.ValveConfigStore.Instance().SwitchesID_TorqueLmtSw != 100 &&
                          melvoLin.ValveConfigStore.Instance().RatingID_TorqueLmtSw != 100 &&
                          melvoLin.ValveConfigStore.Instance().EnclosureID_TorqueLmtSw != 100 &&
                    
                          melvoLin.ValveConfigStore.Instance().MfgAndModelID_Heater != 100) ||
                          melvoLin.ValveConfigStore.Instance().MfgAndModelID_CtrlStn == 100 )
                {
                    // invalidity to another mfr or model name
                    iStatus = 2; 
                }
                else
                {
                    //  we got some valid mfr and model
                    iStatus = 1; 
                }
            }
            catch(Exception ex)
            {
                // iStatus still holds -1 here, so the caller receives -1 after the message box
                // closes.
                frmMsgBox.Show("frmAccessories : InvalidateAccessory() -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            // The second branch returns 2 when any listed field equals 100, and that list covers
            // detail IDs such as EnclosureID_Slnd as well as the manufacturer/model IDs.
            // MfgAndModelID_CtrlStn sits outside the negated conjunction, so CtrlStn == 100 alone
            // yields 2. Otherwise the result is 1.
            return iStatus;
        }

        /// <summary>
        /// Resets every accessory group whatever the ActTypeID, so it is the superset of what
        /// RemoveGarbageValues does. It also covers Action_Pstnr, ConnectionID_Airset,
        /// TypeCustom_LmtSw and PositionID_LmtSw. Custom texts are set to "", the same value as
        /// string.Empty.
        /// </summary>
        public void ClearAccessory()
        {
            try
            {
                melvoLin.ValveConfigStore.Instance().MfgAndModelID_Pstnr = 0;
                melvoLin.ValveConfigStore.Instance().MfgAndModelCustom_Pstnr = "";
                melvoLin.ValveConfigStore.Instance().TypeID_Pstnr=0;
                melvoLin.ValveConfigStore.Instance().SignalTypeID_Pstnr=0;
                melvoLin.ValveConfigStore.Instance().InputCtrlSgnlID_Pstnr = 0;
                melvoLin.ValveConfigStore.Instance().InputCtrlSgnlCustom_Pstnr="";
                melvoLin.ValveConfigStore.Instance().OnIncOpID_Pstnr = 0;
                melvoLin.ValveConfigStore.Instance().GaugesID_Pstnr = 0;
                melvoLin.ValveConfigStore.Instance().BypassID_Pstnr = 0;
                melvoLin.ValveConfigStore.Instance().CharacteristicID_Pstnr = 0;
                melvoLin.ValveConfigStore.Instance().VolumeBoosterID_Pstnr=0;
                melvoLin.ValveConfigStore.Instance().CharacteristicCustom_Pstnr="";
                melvoLin.ValveConfigStore.Instance().PstnFbID_Pstnr = 0;
                melvoLin.ValveConfigStore.Instance().LimitSwitchID_Pstnr = 0;
                melvoLin.ValveConfigStore.Instance().AlarmSwitchID_Pstnr = 0;
                melvoLin.ValveConfigStore.Instance().EnclosureID_Pstnr = 0;
                melvoLin.ValveConfigStore.Instance().EnclosureCustom_Pstnr="";
                melvoLin.ValveConfigStore.Instance().CertificationID_Pstnr=0;
                melvoLin.ValveConfigStore.Instance().Quantity_Pstnr=0;
                // Action_Pstnr is reset only by this method, not by RemoveGarbageValues.
                melvoLin.ValveConfigStore.Instance().Action_Pstnr=0;
                melvoLin.ValveConfigStore.Instance().MfgAndModelID_Slnd=0;
                melvoLin.ValveConfigStore.Instance().MfgAndModelCustom_Slnd="";
                melvoLin.ValveConfigStore.Instance().TypeID_Slnd=0;
                melvoLin.ValveConfigStore.Instance().EnclosureID_Slnd = 0;
                melvoLin.ValveConfigStore.Instance().EnclosureCustom_Slnd = "";
                melvoLin.ValveConfigStore.Instance().VoltageID_Slnd = 0;
                melvoLin.ValveConfigStore.Instance().VoltageCustom_Slnd = "";
                melvoLin.ValveConfigStore.Instance().Quantity_Slnd=0;
                melvoLin.ValveConfigStore.Instance().MfgAndModelID_Airset=0;
                melvoLin.ValveConfigStore.Instance().MfgAndModelCustom_Airset="";
                melvoLin.ValveConfigStore.Instance().RangeID_Airset =0;
                melvoLin.ValveConfigStore.Instance().RangeCustom_Airset ="";
               
                melvoLin.ValveConfigStore.Instance().FilterCustom_Airset = string.Empty;
                melvoLin.ValveConfigStore.Instance().FilterID_Airset = 0;

                melvoLin.ValveConfigStore.Instance().GaugesID_Airset = 0;
                melvoLin.ValveConfigStore.Instance().Quantity_Airset = 0;
                // ConnectionID_Airset is one of the fields InvalidateAccessory compares with 100,
                // so resetting it to 0 keeps a stale value from producing status 2.
                melvoLin.ValveConfigStore.Instance().ConnectionID_Airset= 0;
                melvoLin.ValveConfigStore.Instance().MfgAndModelID_PosInd= 0;
                melvoLin.ValveConfigStore.Instance().MfgAndModelCustom_PosInd="";
                melvoLin.ValveConfigStore.Instance().TypeID_PosInd= 0;
                melvoLin.ValveConfigStore.Instance().HVDisplayID_PosInd= 0;
                melvoLin.ValveConfigStore.Instance().SwitchTypeID_PosInd= 0;
                melvoLin.ValveConfigStore.Instance().SwitchTypeCustom_PosInd="";
                melvoLin.ValveConfigStore.Instance().AdjPosTargetID_PosInd= 0;
                melvoLin.ValveConfigStore.Instance().EnclosureID_PosInd= 0;
                melvoLin.ValveConfigStore.Instance().Quantity_PosInd= 0;
                melvoLin.ValveConfigStore.Instance().MfgAndModelID_DCS= 0;
                melvoLin.ValveConfigStore.Instance().SolenoidTypeID_DCS= 0;
                melvoLin.ValveConfigStore.Instance().VoltageID_DCS= 0;
                melvoLin.ValveConfigStore.Instance().VoltageCustom_DCS="";
                melvoLin.ValveConfigStore.Instance().EnclosureID_DCS= 0;
                melvoLin.ValveConfigStore.Instance().Quantity_DCS= 0;

                // The ServoCtrl fields are reset here along with the other groups, without the
                // ActTypeID test that RemoveGarbageValues applies.
                melvoLin.ValveConfigStore.Instance().MfgAndModelID_ServoCtrl=0;
                melvoLin.ValveConfigStore.Instance().TypeID_ServoCtrl=0;
                melvoLin.ValveConfigStore.Instance().Quantity_ServoCtrl=0;

                melvoLin.ValveConfigStore.Instance().MfgAndModelID_VolBstr=0;
                melvoLin.ValveConfigStore.Instance().MfgAndModelCustom_VolBstr="";
                melvoLin.ValveConfigStore.Instance().Quantity_VolBstr=0;

                melvoLin.ValveConfigStore.Instance().MfgAndModelID_TorqueLmtSw=0;
                melvoLin.ValveConfigStore.Instance().MfgAndModelCustom_TorqueLmtSw="";
                melvoLin.ValveConfigStore.Instance().SwitchesID_TorqueLmtSw=0;
                melvoLin.ValveConfigStore.Instance().SwitchesCustom_TorqueLmtSw="";
                melvoLin.ValveConfigStore.Instance().RatingID_TorqueLmtSw=0;
                melvoLin.ValveConfigStore.Instance().RatingCustom_TorqueLmtSw="";
                melvoLin.ValveConfigStore.Instance().EnclosureID_TorqueLmtSw=0;
                melvoLin.ValveConfigStore.Instance().EnclosureCustom_TorqueLmtSw="";

                melvoLin.ValveConfigStore.Instance().MfgAndModelID_LmtSw=0;
                melvoLin.ValveConfigStore.Instance().MfgAndModelCustom_LmtSw="";
                melvoLin.ValveConfigStore.Instance().ContactsID_LmtSw =0;
                melvoLin.ValveConfigStore.Instance().ContactsCustom_LmtSw="";
                melvoLin.ValveConfigStore.Instance().RatingID_LmtSw =0;
                melvoLin.ValveConfigStore.Instance().EnclosureID_LmtSw =0;
                melvoLin.ValveConfigStore.Instance().RatingCustom_LmtSw="";
                melvoLin.ValveConfigStore.Instance().EnclosureCustom_LmtSw="";
                melvoLin.ValveConfigStore.Instance().TypeID_LmtSw =0;
                // TypeCustom_LmtSw and PositionID_LmtSw are cleared only here.
                melvoLin.ValveConfigStore.Instance().TypeCustom_LmtSw = "";
                melvoLin.ValveConfigStore.Instance().PositionID_LmtSw = 0;
                melvoLin.ValveConfigStore.Instance().Quantity_LmtSw=0;
                melvoLin.ValveConfigStore.Instance().MfgAndModelID_LkupValve=0;
                melvoLin.ValveConfigStore.Instance().MfgAndModelCustom_LkupValve="";
                melvoLin.ValveConfigStore.Instance().RangeID_LkupValve=0;
                melvoLin.ValveConfigStore.Instance().ConnectionID_LkupValve = 0;
                melvoLin.ValveConfigStore.Instance().Quantity_LkupValve=0;
                melvoLin.ValveConfigStore.Instance().MfgAndModelID_VolTank=0;
                melvoLin.ValveConfigStore.Instance().MfgAndModelCustom_VolTank="";
                melvoLin.ValveConfigStore.Instance().Quantity_VolTank=0;

                melvoLin.ValveConfigStore.Instance().MfgAndModelID_Heater=0;
                melvoLin.ValveConfigStore.Instance().MfgAndModelCustom_Heater="";
                melvoLin.ValveConfigStore.Instance().Quantity_Heater= 0;
                // The CtrlStn reset matters for InvalidateAccessory, where MfgAndModelID_CtrlStn
                // == 100 on its own forces status 2.
                melvoLin.ValveConfigStore.Instance().MfgAndModelID_CtrlStn=0;
                melvoLin.ValveConfigStore.Instance().MfgAndModelCustom_CtrlStn="";
            }
            catch (Exception ex)
            {
                // A failure part way through leaves the earlier fields cleared and the later ones
                // unchanged.
                frmMsgBox.Show("frmAccessories : ClearAccessory -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }       

        /// <summary>
        /// KeyPress helper for numeric text boxes. It builds the text the box would hold if the key
        /// were accepted, then lets validateDecimal decide. If a non-TextBox sender is passed, the
        /// cast throws, the catch reports it, and e.Handled stays unchanged.
        /// </summary>
        public void ValidateForDigitsKeys(object texbox, KeyPressEventArgs e)
        {
            try
            {
                TextBox txtbox = (TextBox)texbox;
                // Converting the char gives its UTF-16 code, so a period arrives as 46.
                int intAscii = Convert.ToInt32(e.KeyChar);
            if (intAscii == 46)
                {
                    // The period is swapped for a space before the candidate text is built, so the
                    // candidate string and the key code passed on both carry a space (32), not
                    // '.'.
                    e.KeyChar = ' ';
                }
                string strTempText;
                // With a selection, the selected span is replaced by the key. Example: Text "12"
                // with "1" selected (start 0, length 1) and key '9' gives "92". Without a
                // selection, the key is inserted at the caret: "12" with the caret at 2 and key
                // '3' gives "123". Control keys such as Backspace are inserted as characters too,
                // and their code is passed separately.
                if (txtbox.SelectionLength > 0)
                    strTempText = txtbox.Text.Remove(txtbox.SelectionStart, txtbox.SelectionLength).Insert(txtbox.SelectionStart, e.KeyChar.ToString());
                else
                    strTempText = txtbox.Text.Insert(txtbox.SelectionStart, e.KeyChar.ToString());
                // The fixed arguments 5, 2 and false go to validateDecimal along with the
                // candidate, the current text, the caret position and the key code. In WinForms,
                // setting e.Handled to true stops the key from reaching the box.
                e.Handled = clsObjectClass.objclsCommon.validateDecimal(strTempText, txtbox.Text, txtbox.SelectionStart, 5, 2, (int)e.KeyChar,false);
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : ValidateForDigitsKeys -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        /// <summary>
        /// Returns false after showing a warning when any of the twenty-one listed boxes is both
        /// visible and empty. A box holding only spaces counts as filled. Control.Visible also
        /// reports false when a parent container is hidden, so boxes in hidden panels are skipped.
        /// </summary>
        public bool CheckPnuematicTab()
        {
            try
            {
                if ((txtMfgandModel_Pstnr.Visible && txtMfgandModel_Pstnr.Text == string.Empty) ||
                    (txtCharacteristic_Pstnr.Visible && txtCharacteristic_Pstnr.Text == string.Empty) ||
                    (txtInputCtrlSgnl_Pstnr.Visible && txtInputCtrlSgnl_Pstnr.Text == string.Empty) ||
                    (txtEnclosure_Pstnr.Visible && txtEnclosure_Pstnr.Text == string.Empty) ||

                    (txtEnclosure_Slnd.Visible && txtEnclosure_Slnd.Text == string.Empty) ||
                    (txtVoltage_Slnd.Visible && txtVoltage_Slnd.Text == string.Empty) ||
                    (txtMfgandModel_Slnd.Visible && txtMfgandModel_Slnd.Text == string.Empty) ||

                    (txtMfgandModel_Airset.Visible && txtMfgandModel_Airset.Text == string.Empty) ||
                    (txtRange_Airset.Visible && txtRange_Airset.Text == string.Empty) ||
                    (txtConnection_Airset.Visible && txtConnection_Airset.Text == string.Empty) ||

                    (txtMfgandModel_LkupValve.Visible && txtMfgandModel_LkupValve.Text == string.Empty) ||
                    
                    (txtMfgandModel_PosInd.Visible && txtMfgandModel_PosInd.Text == string.Empty) ||
                    (txtSwitchType_PosInd.Visible && txtSwitchType_PosInd.Text == string.Empty) ||
                    
                    (txtVoltage_DCS.Visible && txtVoltage_DCS.Text == string.Empty) ||
                    (txtMfgandModel_DCS.Visible && txtMfgandModel_DCS.Text == string.Empty) ||
                    
                    (txtMfgandModel_VolBstr.Visible && txtMfgandModel_VolBstr.Text == string.Empty) ||
                    (txtMfgandModel_VolTank.Visible && txtMfgandModel_VolTank.Text == string.Empty) ||
                    
                    (txtMfgandModel_LmtSw.Visible && txtMfgandModel_LmtSw.Text == string.Empty) ||
                    (txtRating_LmtSw.Visible && txtRating_LmtSw.Text == string.Empty) ||
                    (txtType_LmtSw.Visible && txtType_LmtSw.Text == string.Empty) ||
                    (txtContacts_LmtSw.Visible && txtContacts_LmtSw.Text == string.Empty))
                {
                    // The warning names no field, so the user has to find the blank box.
                    frmMsgBox.Show(" Please Enter Values in blank fields.", frmMsgBox.Buttons.OK,frmMsgBox.Icons.Exclamation);
                    return false;
                }
            }
            catch (Exception ex)
            {
                // An exception here falls through to the final return, so the check reports true.
                frmMsgBox.Show("frmAccessories : CheckPnuematicTab -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            // true means no visible listed box was empty, or an exception was caught.
            return true;
        }

        /// <summary>
        /// Same pattern as CheckPnuematicTab, over six boxes: CtrlStn, Heater, and four TorqueLmtSw
        /// boxes. It returns false only after the warning, and true otherwise, including after a
        /// caught exception.
        /// </summary>
        public bool CheckElectricTab()
        {
            try
            {
                if ((txtMfgandModel_CtrlStn.Visible && txtMfgandModel_CtrlStn.Text == string.Empty) ||
                    (txtMfgandModel_Heater.Visible && txtMfgandModel_Heater.Text == string.Empty) ||

                    (txtMfgandModel_TorqueLmtSw.Visible && txtMfgandModel_TorqueLmtSw.Text == string.Empty) ||
                    (txtRating_TorqueLmtSw.Visible && txtRating_TorqueLmtSw.Text == string.Empty) ||
                    (txtSwitches_TorqueLmtSw.Visible && txtSwitches_TorqueLmtSw.Text == string.Empty) ||
                    (txtEnclosure_TorqueLmtSw.Visible && txtEnclosure_TorqueLmtSw.Text == string.Empty))
                {
                    frmMsgBox.Show("Please Enter Values in blank fields.", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Exclamation);
                    return false;
                }
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : CheckElectricTab -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            return true;
        }


        /// <summary>
        /// Shows the DCS panel and hides the Pstnr bypass combo and its label. Nothing in this
        /// method makes them visible again, so switching away from this layout is left to other
        /// code.
        /// </summary>
        public void ShowControlsForCalrivan()
        {
            try
            {
                cpnl_DCS.Visible = true;
                // The combo and its label are hidden together, so no label stays on screen without
                // its combo.
                cboByPass_Pstnr.Visible = false;
                lblBypass_Pstnr.Visible = false;
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : ShowControlsForCalrivan -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        /// <summary>
        /// Does the same as ShowControlsForCalrivan and also shows the position indicator's HV
        /// display combo and label. Nothing here hides them again, so that is left to other code.
        /// </summary>
        public void ShowControlsForElsaTo()
        {
            try
            {
                cpnl_DCS.Visible = true;
                cboByPass_Pstnr.Visible = false;
                lblBypass_Pstnr.Visible = false;
                // These two lines are the only difference from ShowControlsForCalrivan.
                cboHVDisplay_PosInd.Visible = true;
                lblHVDisplay_PosInd.Visible = true;
            }
            catch (Exception ex)
            {
                // If one of the visibility assignments throws, the ones after it are skipped and
                // the form keeps a partly applied layout.
                frmMsgBox.Show("frmAccessories : ShowControlsForElsaTo -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        #endregion

        #region Events
        
        /// <summary>
        /// Sets up the shared toolTip1 on each call and attaches the combo's current Text as its
        /// tip, so the tip shows the selection at hover time. AutoPopDelay 3000 ms hides it after
        /// three seconds, zero Initial and Reshow delays show it at once, and ShowAlways shows it
        /// even when the form is inactive. These settings apply to every control that uses
        /// toolTip1.
        /// </summary>
        public void ShowToolTip(ref ComboBox cbo) 
        {
            try
            {
                toolTip1.AutoPopDelay = 3000;
                toolTip1.InitialDelay = 0;
                toolTip1.ReshowDelay = 0;
                toolTip1.ShowAlways = true;
                // SetToolTip replaces any earlier tip for this combo, so repeated hovers don't
                // pile up entries.
                toolTip1.SetToolTip(cbo, cbo.Text);
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : ShowToolTip -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        
        /// <summary>
        /// Each hover handler passes its own combo field by ref to ShowToolTip, so hovering
        /// refreshes that combo's tip to its current text. ShowToolTip never reassigns the
        /// argument, so the ref has no effect beyond needing a field as the argument.
        /// </summary>
        private void cboMfgandModel_Pstnr_MouseHover(object sender, EventArgs e)
        {
            ShowToolTip(ref this.cboMfgandModel_Pstnr);
        }

        private void cboType_Pstnr_MouseHover(object sender, EventArgs e)
        {
            ShowToolTip(ref this.cboType_Pstnr);
        }

        private void cboSignalType_Pstnr_MouseHover(object sender, EventArgs e)
        {
            ShowToolTip(ref this.cboSignalType_Pstnr);
        }

        private void cboInputCtrlSgnl_Pstnr_MouseHover(object sender, EventArgs e)
        {
            ShowToolTip(ref this.cboInputCtrlSgnl_Pstnr);
        }

        private void cboOnIncOp_Pstnr_MouseHover(object sender, EventArgs e)
        {
            ShowToolTip(ref this.cboOnIncOp_Pstnr);
        }

        private void cboGauges_Pstnr_MouseHover(object sender, EventArgs e)
        {
            ShowToolTip(ref this.cboGauges_Pstnr);
        }

        /// <summary>
        /// While ShowControlsForCalrivan or ShowControlsForElsaTo keeps this combo hidden, it
        /// cannot be hovered and this handler does not run.
        /// </summary>
        private void cboByPass_Pstnr_MouseHover(object sender, EventArgs e)
        {
            ShowToolTip(ref this.cboByPass_Pstnr);
        }

        private void cboCharacteristic_Pstnr_MouseHover(object sender, EventArgs e)
        {
            ShowToolTip(ref this.cboCharacteristic_Pstnr);
        }

        private void cboPstnFb_Pstnr_MouseHover(object sender, EventArgs e)
        {
            ShowToolTip(ref this.cboPstnFb_Pstnr);
        }

        private void cboLimitSwitch_Pstnr_MouseHover(object sender, EventArgs e)
        {
            ShowToolTip(ref this.cboLimitSwitch_Pstnr);
        }

        private void cboAlarmSwitch_Pstnr_MouseHover(object sender, EventArgs e)
        {
            ShowToolTip(ref this.cboAlarmSwitch_Pstnr);
        }

        private void cboEnclosure_Pstnr_MouseHover(object sender, EventArgs e)
        {
            ShowToolTip(ref this.cboEnclosure_Pstnr);
        }

        /// <summary>
        /// The DCS combos below sit in cpnl_DCS, which the two ShowControls methods make visible,
        /// and they use the same shared tooltip setup.
        /// </summary>
        private void cboSolenoidType_DCS_MouseHover(object sender, EventArgs e)
        {
            ShowToolTip(ref this.cboSolenoidType_DCS);
        }

        private void cboVoltage_DCS_MouseHover(object sender, EventArgs e)
        {
            ShowToolTip(ref this.cboVoltage_DCS);
        }

        private void cboEnclosure_DCS_MouseHover(object sender, EventArgs e)
        {
            ShowToolTip(ref this.cboEnclosure_DCS);
        }

        #endregion
    }
}
