/*
 * Handles selection changes in the sizing-selection combo boxes and edits to the design pressure
 * and temperature boxes. Each choice is copied into the shared ValveConfigStore singleton,
 * dependent lists are rebuilt, and status images are refreshed on the parent MDIMain. Most
 * handlers share a guard: the first one to run claims bIsProcessing. Handlers fired while the flag
 * is set, for example by programmatic list refills, see it, skip clearing text boxes and
 * recalculating, and leave the flag for the outer handler to release. For the attribute combos, a
 * selected value of 100 calls FillCustomAttribute and any other value calls PopulateOtherDepCombo.
 * The isFromTemperaturePressure flag makes several handlers skip their actuator and material
 * status updates.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using MelvaRo.Classes;
using melvoLin;

namespace MelvaRo.Forms
{
    public partial class frmSizingSelection : System.Windows.Forms.Form
    {
        #region Sizing Selection Tab Page Events
        
        /// <summary>
        /// Stores a trim type choice. A value of 100 calls FillCustomAttribute and sends the combo
        /// to the back, and for the Fisher brand it may also open the lblFlowChar dialog. Other
        /// values refresh dependent combos and, in the outermost call, clear txtTrimType.
        /// </summary>
        private void cboTrimType_SelectedIndexChanged(System.Object eventSender, System.EventArgs eventArgs)
         {
             // This returns before the guard is claimed, so an empty selection or a null value
             // leaves bIsProcessing untouched and nothing needs releasing.
             if (cboTrimType.SelectedIndex == -1 || cboTrimType.SelectedValue == null) return;
            // This is true when another handler already holds bIsProcessing; this call must then
            // neither release the flag nor undo that handler's text state.
            bool IsProcessAlreadyRunning = false;
            if (bIsProcessing == false)
            {
                bIsProcessing = true;
            }
            else
            {
                IsProcessAlreadyRunning = true;
            }
             Int32 custVal;
             // TryParse leaves custVal at 0 when the value is not an integer, so such values take
             // the non-100 branch.
             Int32.TryParse(cboTrimType.SelectedValue.ToString(), out custVal);
             if (custVal == 100)
             {
                 FillCustomAttribute(ref cboTrimType, "TrimType");
                 cboTrimType.SendToBack();
                 // The dialog is skipped while saved data is loading or while
                 // isFromTemperaturePressure is set, so it opens only for a direct choice made
                 // under the Fisher brand.
                 if (!isFromTemperaturePressure && !clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading)
                 {
                     if (ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.Fisher))
                     {
                         lblFlowChar objlblFlowChar = new lblFlowChar();
                         // ShowDialog blocks until the dialog closes, and a form shown this way is
                         // not disposed on closing, hence the explicit Dispose.
                         objlblFlowChar.ShowDialog();
                         objlblFlowChar.Dispose();

                     }
                 }
           }

            else if (custVal != 100)

            {
                // Dependent combos are refreshed before the trim type combo is brought back in
                // front.
                PopulateOtherDepCombo("TrimType");
                this.cboTrimType.BringToFront();

                // Only the outermost call clears the typed custom text; a nested call reached
                // during another handler's refill keeps it.
                if (IsProcessAlreadyRunning == false)
                {
                    this.txtTrimType.Text = "";
                }
            }

           ToolTip1.SetToolTip(cboTrimType, cboTrimType.Text);
           SetValveConfigStore();
           // Releasing the flag and calling setReCal only in the outermost call keeps
           // recalculation to one per user action, however many handlers the refills set off.
           if (IsProcessAlreadyRunning == false)
           {
               bIsProcessing = false;
               setReCal();
           }          

           
        }
    
        /// <summary>
        /// This follows the trim type handler's pattern. It also refreshes the actuator status
        /// image unless isFromTemperaturePressure is set, and that refresh runs for nested calls
        /// too.
        /// </summary>
        private void cboService_SelectedIndexChanged(System.Object eventSender, System.EventArgs eventArgs)
        {
            if (cboService.SelectedIndex == -1 || cboService.SelectedValue == null) return;
            bool IsProcessAlreadyRunning = false;
            if (bIsProcessing == false)
            {
                bIsProcessing = true;
            }
            else
            {
                IsProcessAlreadyRunning = true;
            }
            Int32 custVal;
            Int32.TryParse(cboService.SelectedValue.ToString(), out custVal);
            if (custVal == 100)
            {
                FillCustomAttribute(ref cboService, "Service");
                this.cboService.SendToBack();
            }
            else if (custVal != 100)
            {
                // The store is updated both before the dependent refill and again after it, so it
                // already reflects the new service while PopulateOtherDepCombo runs.
                SetValveConfigStore();


                PopulateOtherDepCombo("Service");
                this.cboService.BringToFront();
                if (IsProcessAlreadyRunning == false)
                {
                    this.txtService.Text = "";
                }
            }
            ToolTip1.SetToolTip(cboService, cboService.Text);
            SetValveConfigStore();
            if (!isFromTemperaturePressure)
            {
                // ParentForm is cast directly to MDIMain, so this form must be hosted by MDIMain
                // whenever this branch runs.
                MDIMain objMDIMain = (MDIMain)ParentForm;
                // The result of InValidateActuator is converted to a number and passed as the
                // actuator image status.
                objMDIMain.SetImageStatus(MDIMain.EnumSetImageFor.Actuator, Convert.ToInt16(MelvaRo.Classes.clsObjectClass.objfrmActuator.InValidateActuator()));
            }
          
            if (IsProcessAlreadyRunning == false)
            {
                bIsProcessing = false;
            }           
        }
    
        /// <summary>
        /// Stores the selected body design, rebuilds the port type list and restores the previous
        /// port type if it is still listed. Outside data loading, it recalculates and refills the
        /// sizing grid when bRecalculate and IsGridFill allow.
        /// </summary>
        private void cboSelBodyDesign_SelectedIndexChanged(System.Object eventSender, System.EventArgs eventArgs)
        {
            int SelBodyDesignID = 0;
            // Only an empty selection returns early; a null SelectedValue would be stored as 0,
            // because Convert.ToInt16 maps null to 0.
            if (cboSelBodyDesign.SelectedIndex == -1) return;
            bool IsProcessAlreadyRunning = false;
            if (bIsProcessing == false)
            {
                bIsProcessing = true;
            }
            else
            {
                IsProcessAlreadyRunning = true;
            }
            ToolTip1.SetToolTip(cboSelBodyDesign, cboSelBodyDesign.Text);
            ValveConfigStore.Instance().SelBodyDesignID = Convert.ToInt16(cboSelBodyDesign.SelectedValue);

            // The flag is raised before the port type list is refilled. The port-type handler
            // below sets and then clears the same flag, so if it runs during the refill, the check
            // further down finds the flag false.
            isFromTemperaturePressure = true;
            SelBodyDesignID = ValveConfigStore.Instance().ValveSeriesID;
            // This is read before FillPortType rebuilds the list, so FindInCombo can select the
            // earlier port type again.
            Int32 SelPortTypeId = ValveConfigStore.Instance().SelPortTypeID;
            if (cboSelBodyDesign.SelectedIndex > -1)
            {
                MelvaRo.Classes.clsObjectClass.objclsSizingSelection.FillPortType(ref cboSelPortType);
            }
            FindInCombo(ref cboSelPortType, SelPortTypeId);
            // Body design value 105 disables the port type combo; every other value enables it.
            if (Convert.ToInt32(cboSelBodyDesign.SelectedValue) == 105)
            {
                cboSelPortType.Enabled = false;
            }
            else
            {
                cboSelPortType.Enabled = true;
            }
            if (!isFromTemperaturePressure)
            {
                MDIMain objMDIMain = (MDIMain)ParentForm;
                objMDIMain.SetImageStatus(MDIMain.EnumSetImageFor.Actuator, Convert.ToInt32(MelvaRo.Classes.clsObjectClass.objfrmActuator.InValidateActuator()));
            }
            isFromTemperaturePressure = false;

            // While IsDataLoading is true, both the recalculation and the grid fill are skipped.
            if (this.IsDataLoading == false)
            {
                if (bRecalculate)
                    ReCalculate(true);
                if (IsGridFill)
                    FillSizingGrid();
            }
            
            if (IsProcessAlreadyRunning == false)
            {
                bIsProcessing = false;
            }          
        }
   
        /// <summary>
        /// Stores the port type, rebuilds the trim type list and restores the remembered trim type.
        /// Outside data loading it then recalculates, fills and clears the grid. The outermost call
        /// also refreshes the size selection status image.
        /// </summary>
        private void cboSelPortType_SelectedIndexChanged(System.Object eventSender, System.EventArgs eventArgs)
        {
            int SelPortTypeId = 0;
            if (cboSelPortType.SelectedIndex == -1) return;
            bool IsProcessAlreadyRunning = false;
            if (bIsProcessing == false)
            {
                bIsProcessing = true;
            }
            else
            {
                IsProcessAlreadyRunning = true;
            }

            ToolTip1.SetToolTip(cboSelPortType, cboSelPortType.Text);
            ValveConfigStore.Instance().SelPortTypeID = Convert.ToInt16(cboSelPortType.SelectedValue);
            SelPortTypeId = ValveConfigStore.Instance().ValveSeriesID;
            // This is captured before FillTrimType replaces the list, so FindInCombo can put the
            // earlier trim type back.
            Int32 selTrimTypeId = ValveConfigStore.Instance().SelTrimTypeID;

            // The flag is held only around the trim type refill and cleared right after, so
            // handlers fired by that refill run with it set.
            isFromTemperaturePressure = true;
            if (cboSelPortType.SelectedIndex > -1)
            {
                clsObjectClass.objclsSizingSelection.FillTrimType(ref cboSelTrimType);
            }
            
            FindInCombo(ref cboSelTrimType, selTrimTypeId);
          
            isFromTemperaturePressure = false;
           
            if (this.IsDataLoading == false)
            {
                if (bRecalculate) 
                    ReCalculate(true);
                if (IsGridFill)
                {
                    FillSizingGrid();
                    // ClearDatabasevalueOfGrid runs only after FillSizingGrid, so it acts on the
                    // freshly filled grid.
                    ClearDatabasevalueOfGrid();
                }
            }
            if (IsProcessAlreadyRunning == false)
            {
                // The size selection image comes from ValidSizingSelection and is set only in the
                // outermost call, and only when recalculation is enabled.
                if (bRecalculate) 
                {
                    MDIMain objMDIMain = (MDIMain)ParentForm;
                    objMDIMain.SetImageStatus(MDIMain.EnumSetImageFor.SizeSelection, ValidSizingSelection());
                }
                bIsProcessing = false;
            }
        }
    
        /// <summary>
        /// Only stores the body design id. With no early return, an empty selection is stored as 0,
        /// and the guard merely avoids releasing a flag held by an outer handler.
        /// </summary>
        private void cboBodyDesign_SelectedIndexChanged(System.Object eventSender, System.EventArgs eventArgs)
        {
            bool IsProcessAlreadyRunning = false;
            if (bIsProcessing == false)
            {
                bIsProcessing = true;
            }
            else
            {
                IsProcessAlreadyRunning = true;
            }

            ValveConfigStore.Instance().BodyDesignID = Convert.ToInt16(cboBodyDesign.SelectedValue);

            if (IsProcessAlreadyRunning == false)
            {
                bIsProcessing = false;
            }
          
           
        }
    
        /// <summary>
        /// Stores the port type id and refreshes the actuator image unless
        /// isFromTemperaturePressure is set; the refresh also runs for nested calls.
        /// </summary>
        private void cboPortType_SelectedIndexChanged(System.Object eventSender, System.EventArgs eventArgs)
        {
            bool IsProcessAlreadyRunning = false;
            if (bIsProcessing == false)
            {
                bIsProcessing = true;
            }
            else
            {
                IsProcessAlreadyRunning = true;
            }

            ValveConfigStore.Instance().PortTypeID = Convert.ToInt16(cboPortType.SelectedValue);
            if (!isFromTemperaturePressure)
            {
                MDIMain objMDIMain = (MDIMain)ParentForm;
                objMDIMain.SetImageStatus(MDIMain.EnumSetImageFor.Actuator, Convert.ToInt32(MelvaRo.Classes.clsObjectClass.objfrmActuator.InValidateActuator()));
            }

            if (IsProcessAlreadyRunning == false)
            {
                bIsProcessing = false;
            }
            

        }

        /// <summary>
        /// Stores a body material choice, runs the one-time rating class check and rebuilds the
        /// order code. The outermost direct call refreshes the material status image.
        /// </summary>
        private void cboBodyMaterial_SelectedIndexChanged(System.Object eventSender, System.EventArgs eventArgs)
        {
            if (cboBodyMaterial.SelectedIndex == -1 || cboBodyMaterial.SelectedValue == null) return;
            bool IsProcessAlreadyRunning = false;
            if (bIsProcessing == false)
            {
                bIsProcessing = true;
            }
            else
            {
                IsProcessAlreadyRunning = true;
            }
            Int32 custVal;
            Int32.TryParse(cboBodyMaterial.SelectedValue.ToString(), out custVal);
            if (custVal == 100)
            {
                FillCustomAttribute(ref cboBodyMaterial, "BodyMaterial");
                cboBodyMaterial.SendToBack();
            }
            else if (custVal != 100)
            {
                PopulateOtherDepCombo("BodyMaterial");
                cboBodyMaterial.BringToFront();
                if (IsProcessAlreadyRunning == false)
                {
                    txtBodyMaterial.Text = "";
                }
            }
           // The check runs only while CountForBodyMaterial is 0 and then sets it to 1, so later
           // material changes skip it unless the counter is put back to 0.
           if ((isBodyMaterialChange && !isFromTemperaturePressure) && CountForBodyMaterial == 0)
            {
                CountForBodyMaterial = 1;

                // Records the material value that triggered the rating class validation.
                selectedValueForBodyMaterial = Convert.ToInt32(cboBodyMaterial.SelectedValue);

                ValidateRatingClassOnBodyMaterialChange();
            }
            // txtOrderCode takes sOrderCode right after GenOrderCode, so the text box shows the
            // code built with the new body material.
            MelvaRo.Classes.clsObjectClass.objclsCommon.GenOrderCode(cboBodyMaterial, ValveConfigStore.Instance().ValveSeriesID, "BodyMaterialID");
            txtOrderCode.Text = clmelvoLinVeriables.objclmelvoLinVariables.sOrderCode;
            ToolTip1.SetToolTip(cboBodyMaterial, cboBodyMaterial.Text);
            SetValveConfigStore();
            // The material status image is refreshed only in the outermost call, and only when the
            // change is not from a temperature or pressure update.
            if (IsProcessAlreadyRunning == false)
            {
                if (!isFromTemperaturePressure)
                {
                    MDIMain objMDIMain = (MDIMain)ParentForm;
                    objMDIMain.SetImageStatus(MDIMain.EnumSetImageFor.Matrial, Convert.ToInt16(MelvaRo.Classes.clsObjectClass.objfrmMaterial.InValidateMaterial()));

                }
                bIsProcessing = false;
            }
        }
      
        /// <summary>
        /// Stores a rating choice. For series 2500 and 869C, the outermost call also updates the
        /// material image, recalculates and checks the valve size against a standard rating. Any
        /// exception is caught, and the guard is released for the outermost call.
        /// </summary>
        private void cboRating_SelectedIndexChanged(System.Object eventSender, System.EventArgs eventArgs)
        {
            bool IsProcessAlreadyRunning = false;
            try
            {
                // This early return sits inside the try but before the flag is taken, so nothing
                // has to be released.
                if (cboRating.SelectedIndex == -1 || cboRating.SelectedValue == null) return;

               
                Int32 custVal;
                if (bIsProcessing == false)
                {

                    // This runs only when no handler holds the guard. For series 2500 and 869C
                    // with no valve size list bound and a value of 0, the size selection image is
                    // set to 0 before processing begins.
                    if (cboValveSize.DataSource == null && Convert.ToInt32(cboValveSize.SelectedValue) == 0 && (ValveConfigStore.Instance().ValveSeriesID == (int)clsObjectClass.enGVSeries.SERIES_2500 || ValveConfigStore.Instance().ValveSeriesID == (int)clsObjectClass.enGVSeries.SERIES_869C))
                    {
                        MDIMain objMDIMain = (MDIMain)ParentForm;
                        objMDIMain.SetImageStatus(MDIMain.EnumSetImageFor.SizeSelection, 0);
                    }

                    bIsProcessing = true;


                }
                else
                {
                    IsProcessAlreadyRunning = true;
                }

                Int32.TryParse(cboRating.SelectedValue.ToString(), out custVal);
                if (custVal == 100)
                {
                    FillCustomAttribute(ref cboRating, "Rating");
                    cboRating.SendToBack();
                }
                else if (custVal != 100)
                {
                    PopulateOtherDepCombo("Rating");
                    cboRating.BringToFront();
                    if (IsProcessAlreadyRunning == false)
                    {
                        txtRating.Text = "";
                    }
                }
                ToolTip1.SetToolTip(cboRating, cboRating.Text);
                SetValveConfigStore();
                // Everything in this block is for the outermost call, and bIsProcessing is
                // released at its end, before the actuator updates below.
                if (IsProcessAlreadyRunning == false)
                {
                    if (txtShutOffPress.Text != "" && txtShutOffPress.Text != "." && txtShutOffPress.Text != "-" && Convert.ToDouble(txtShutOffPress.Text) != 0 && (ValveConfigStore.Instance().ValveSeriesID == (int)clsObjectClass.enGVSeries.SERIES_2500 || ValveConfigStore.Instance().ValveSeriesID == (int)clsObjectClass.enGVSeries.SERIES_869C))
                    {

                        isFromValidateValveSize = true;
                        isFromValidateValveSize = false;
                    }


                    if (ValveConfigStore.Instance().ValveSeriesID == (int)clsObjectClass.enGVSeries.SERIES_2500 || ValveConfigStore.Instance().ValveSeriesID == (int)clsObjectClass.enGVSeries.SERIES_869C)
                    {


                        // For series 2500 and 869C, the material image is set to 0 when RatingID
                        // differs from PreviousRatingID and to 1 when they match.
                        if (!(ValveConfigStore.Instance().RatingID == ValveConfigStore.Instance().PreviousRatingID))
                        {
                            MDIMain objMDIMain = (MDIMain)ParentForm;
                            objMDIMain.SetImageStatus(MDIMain.EnumSetImageFor.Matrial, 0);
                        }
                        else
                        {

                            MDIMain objMDIMain = (MDIMain)ParentForm;
                            objMDIMain.SetImageStatus(MDIMain.EnumSetImageFor.Matrial, 1);
                        }

                    }

                    if (ValveConfigStore.Instance().ValveSeriesID == (int)clsObjectClass.enGVSeries.SERIES_2500 || ValveConfigStore.Instance().ValveSeriesID == (int)clsObjectClass.enGVSeries.SERIES_869C)
                    {
                        setReCal();
                    }

                    // For these series, a rating whose standard is not CUSTOM is checked against
                    // the valve size by passing just its row to ValidateValveSizeElsaTo.
                    if (ValveConfigStore.Instance().RatingStdID != (int)clmelvoLinVeriables.enumRatingStdID.CUSTOM && (ValveConfigStore.Instance().ValveSeriesID == (int)clsObjectClass.enGVSeries.SERIES_2500 || ValveConfigStore.Instance().ValveSeriesID == (int)clsObjectClass.enGVSeries.SERIES_869C))
                    {
                        if (!IsProcessAlreadyRunning)
                        {
                            DataTable tmpRatingDT = new DataTable();
                            DataTable tmpSelFrom = new DataTable();

                            // The string form of the data source is compared with the DataView
                            // type name to tell a DataView from a DataTable; a DataView is
                            // flattened with ToTable.
                            if (cboRating.DataSource != null && Convert.ToString(cboRating.DataSource) == "System.Data.DataView")
                            {
                                DataView tmpCbo = (DataView)cboRating.DataSource;
                                tmpRatingDT = tmpCbo.ToTable();
                            }
                            else
                                tmpRatingDT = cboRating.DataSource as DataTable;

                            int tmpRatingID = Convert.ToInt32(cboRating.SelectedValue);
                            // The filter is built from the selected id; for example, 7 gives
                            // "RatingID = 7". When no row matches, the size validation is skipped.
                            DataRow[] foundRows = tmpRatingDT.Select("RatingID = " + tmpRatingID.ToString());
                            if (foundRows.Count() > 0)
                            {
                                // Clone copies only the column layout, so ImportRow leaves a table
                                // holding exactly the matched row.
                                tmpSelFrom = tmpRatingDT.Clone();
                                tmpSelFrom.ImportRow(foundRows[0]);

                                // bGretDeltaP follows bIsProcessing as it stands at this point.
                                if (!bIsProcessing)
                                    bGretDeltaP = false;
                                else
                                    bGretDeltaP = true;

                                ValidateValveSizeElsaTo(tmpSelFrom);
                            }

                        }
                    }



                    bIsProcessing = false;
                }
                // These actuator refreshes sit outside the outermost-only block, so nested calls
                // run them too. Series 869C meets both conditions, so its actuator image is set
                // twice.
                if (ValveConfigStore.Instance().ValveSeriesID == (int)clsObjectClass.enGVSeries.SERIES_210 || ValveConfigStore.Instance().ValveSeriesID == (int)clsObjectClass.enGVSeries.SERIES_869C)
                {
                    MDIMain objMDIMain = (MDIMain)ParentForm;
                    objMDIMain.SetImageStatus(MDIMain.EnumSetImageFor.Actuator, Convert.ToInt32(MelvaRo.Classes.clsObjectClass.objfrmActuator.InValidateActuator()));
                }
                if (ValveConfigStore.Instance().ValveSeriesID == (int)clsObjectClass.enGVSeries.SERIES_2500 || ValveConfigStore.Instance().ValveSeriesID == (int)clsObjectClass.enGVSeries.SERIES_869C)
                {
                    MDIMain objMDIMain = (MDIMain)ParentForm;
                    objMDIMain.SetImageStatus(MDIMain.EnumSetImageFor.Actuator, Convert.ToInt32(MelvaRo.Classes.clsObjectClass.objfrmActuator.InValidateActuator()));
                   
                }
            }
            catch (Exception)
            {
                // Exceptions end the handler here. The outermost call still releases the guard so
                // that later handlers can claim it.
                if (IsProcessAlreadyRunning == false)
                {
                    bIsProcessing = false;
                }
            }
            finally
            {
               
            }

        }
      
        /// <summary>
        /// Stores a flange finish choice using the shared value-100 pattern, with no status image
        /// refresh.
        /// </summary>
        private void cboFlangeFinish_SelectedIndexChanged(System.Object eventSender, System.EventArgs eventArgs)
        {
            if (cboFlangeFinish.SelectedIndex == -1 || cboFlangeFinish.SelectedValue == null) return;
            bool IsProcessAlreadyRunning = false;

            if (bIsProcessing == false)
            {
                bIsProcessing = true;
            }
            else
            {
                IsProcessAlreadyRunning = true;
            }
            Int32 custVal;
            Int32.TryParse(cboFlangeFinish.SelectedValue.ToString(), out custVal);
            if (custVal == 100)
            {
                FillCustomAttribute(ref cboFlangeFinish, "FlangeFinish");
                cboFlangeFinish.SendToBack();
            }
            else if (custVal != 100)
            {
                PopulateOtherDepCombo("FlangeFinish");
                cboFlangeFinish.BringToFront();
                if (IsProcessAlreadyRunning == false)
                {
                    txtFlangeFinish.Text = "";
                }
            }
            ToolTip1.SetToolTip(cboFlangeFinish, cboFlangeFinish.Text);
           
            SetValveConfigStore();

            if (IsProcessAlreadyRunning == false)
            {
                bIsProcessing = false;
            }
        }
       
        /// <summary>
        /// Stores a seat material choice, rebuilds the order code from the seat material, and
        /// refreshes the actuator image and, in the outermost call, the material image.
        /// </summary>
        private void cboSeatMaterial_SelectedIndexChanged(System.Object eventSender, System.EventArgs eventArgs)
        {
            if (cboSeatMaterial.SelectedIndex == -1 || cboSeatMaterial.SelectedValue == null) return;
            bool IsProcessAlreadyRunning = false;

            if (bIsProcessing == false)
            {
                bIsProcessing = true;
            }
            else
            {
                IsProcessAlreadyRunning = true;
            }
            Int32 custVal;
            Int32.TryParse(cboSeatMaterial.SelectedValue.ToString(), out custVal);
            if (custVal == 100)
            {
                FillCustomAttribute(ref cboSeatMaterial, "SeatMaterial");
                cboSeatMaterial.SendToBack();
            }
            else if (custVal != 100)
            {
                PopulateOtherDepCombo("SeatMaterial");
                cboSeatMaterial.BringToFront();
                if (IsProcessAlreadyRunning == false)
                {
                    txtSeatMaterial.Text = "";
                }
            }

            // The order code is regenerated for the seat material, and txtOrderCode reads the
            // shared sOrderCode after that call.
            MelvaRo.Classes.clsObjectClass.objclsCommon.GenOrderCode(cboSeatMaterial, ValveConfigStore.Instance().ValveSeriesID, "SeatMaterialID");
            txtOrderCode.Text = clmelvoLinVeriables.objclmelvoLinVariables.sOrderCode;
            ToolTip1.SetToolTip(cboSeatMaterial, cboSeatMaterial.Text);
            SetValveConfigStore();
            // The actuator image is refreshed for nested calls as well, while the material image
            // below is left to the outermost call.
            if (!isFromTemperaturePressure)
            {
                MDIMain objMDIMain = (MDIMain)ParentForm;
                objMDIMain.SetImageStatus(MDIMain.EnumSetImageFor.Actuator, Convert.ToInt16(MelvaRo.Classes.clsObjectClass.objfrmActuator.InValidateActuator()));
            }
            if (IsProcessAlreadyRunning == false)
            {
                if (!isFromTemperaturePressure)
                {
                    MDIMain objMDIMain = (MDIMain)ParentForm;
                    objMDIMain.SetImageStatus(MDIMain.EnumSetImageFor.Matrial, Convert.ToInt16(MelvaRo.Classes.clsObjectClass.objfrmMaterial.InValidateMaterial()));
                }
                bIsProcessing = false;
            }
        }
       
        /// <summary>
        /// Sets the flow characteristic list, VPortAngleID and TrimCharID from the rated Cv text,
        /// reads the slot width for slotted trim, and toggles txtRatedCv. The finally block stores
        /// the selections on every exit.
        /// </summary>
        private void cboRatedCv_SelectedIndexChanged(System.Object eventSender, System.EventArgs eventArgs)
        {
            DataTable tmpTable = new DataTable();
            bool IsProcessAlreadyRunning = false;
            try
            {
                // This return is inside the try, so the finally still calls SetValveConfigStore
                // and disposes tmpTable, even for an empty selection.
                if (cboRatedCv.SelectedIndex == -1) return;
                if (bIsProcessing == false)
                {
                    bIsProcessing = true;
                }
                else
                {
                    IsProcessAlreadyRunning = true;
                }

               
                // The flow characteristic filtering and the V-port and trim ids apply only to
                // series other than 2500 and 869C.
                if(!(ValveConfigStore.Instance().ValveSeriesID == (int)clsObjectClass.enGVSeries.SERIES_2500 || ValveConfigStore.Instance().ValveSeriesID == (int)clsObjectClass.enGVSeries.SERIES_869C))
                {
                   
                    sQuery = "SELECT  FlowCharacteristics,FlowCharacteristicsID FROM FlowCharacteristics_ref ";

                    // The tests run in order, so the first match wins. V15 or Slotted gives id
                    // 101; V90, V60 or trim type 101 gives 102; V30 gives 103; anything else gives
                    // 105. A text containing V30 alone maps to 103.
                    if (cboRatedCv.Text.Contains("V15") || cboRatedCv.Text.Contains("Slotted"))  
                    {
                        sQuery += " WHERE FlowCharacteristicsID=101";
                    }
                    else if(cboRatedCv.Text.Contains("V90") || cboRatedCv.Text.Contains("V60") || Convert.ToInt16(cboSelTrimType.SelectedValue) == 101)
                    {
                        sQuery += " WHERE FlowCharacteristicsID=102";
                    }
                    else if (cboRatedCv.Text.Contains("V30"))
                    {
                        sQuery += " WHERE FlowCharacteristicsID=103";
                    }
                    else
                    {
                        sQuery += " WHERE FlowCharacteristicsID=105";
                    }

                    // V15, V30, V60 and V90 set VPortAngleID to 1, 2, 3 and 4 and TrimCharID to 1.
                    // Otherwise trim type 101 gives TrimCharID 2 and Slotted gives 3, and with
                    // none of these both fields keep their earlier values.
                    if (cboRatedCv.Text.Contains("V90") || cboRatedCv.Text.Contains("V60") || cboRatedCv.Text.Contains("V30") || cboRatedCv.Text.Contains("V15"))
                    {
                        if (cboRatedCv.Text.Contains("V15"))
                            VPortAngleID = 1;
                        else if (cboRatedCv.Text.Contains("V30"))
                            VPortAngleID = 2;
                        else if (cboRatedCv.Text.Contains("V60"))
                            VPortAngleID = 3;
                        else if (cboRatedCv.Text.Contains("V90"))
                            VPortAngleID = 4;

                        TrimCharID = 1;
                    }
                    else if (Convert.ToInt16(cboSelTrimType.SelectedValue) == 101)
                        TrimCharID = 2;
                    else if (cboRatedCv.Text.Contains("Slotted"))
                        TrimCharID = 3;


                    // Binds the flow characteristic rows matching the chosen id to
                    // cboFlowCharacteristics.
                    tmpTable = MelvaRo.Classes.clsObjectClass.objclsCommon.FillDataTable(sQuery, MelvaRo.Classes.clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                    MelvaRo.Classes.clsObjectClass.objclsCommon.BindComboBox(ref cboFlowCharacteristics, tmpTable);
                }
                PopulateOtherDepCombo("RatedCv");
                ToolTip1.SetToolTip(cboRatedCv, cboRatedCv.Text);
                // For slotted trim, the slot width id is read for this rated Cv and valve model,
                // using both combo values converted to Int16.
                if (ValveConfigStore.Instance().SelTrimTypeID == ((int)MelvaRo.Classes.clsObjectClass.enGVTrimType.Slotted))
                {
                    sQuery = "SELECT SlotWidthID FROM RatedCV_L  WHERE RatedCvID=" + Convert.ToInt16(cboRatedCv.SelectedValue) + " AND ValveModelID=" + Convert.ToInt16(cboValveSeries.SelectedValue);
                    SlotWidthID = Convert.ToDouble(MelvaRo.Classes.clsObjectClass.objclsCommon.GetQueryValue(sQuery, MelvaRo.Classes.clsObjectClass.objclmelvoLinVeriables.sInputConnString));


                }

                // The rated Cv text box is disabled when the valve size equals OtherValveSize and
                // enabled for every other size.
                if (Convert.ToInt32(cboValveSize.SelectedValue) == clmelvoLinVeriables.OtherValveSize)
                {
                    txtRatedCv.Enabled = false;
                }
                else
                {
                    txtRatedCv.Enabled = true;
                }


                // setReCal runs only on the success path of the outermost call; the catch releases
                // the flag without it.
                if (IsProcessAlreadyRunning == false)
                {
                    bIsProcessing = false;
                    setReCal();
                }
            }
            catch (Exception ex)
            {
                if (IsProcessAlreadyRunning == false)
                {
                    bIsProcessing = false;
                }
            }
            finally
            {
                // This runs on every exit, including the early return and a caught exception, so
                // the store receives the current selections each time.
                SetValveConfigStore();

                tmpTable.Dispose();
            }
        }

        /// <summary>
        /// Stores a flow characteristic choice. A value of 100 goes to FillCustomAttribute; other
        /// values refresh dependents and clear txtFlowCharacteristics in the outermost call.
        /// </summary>
        private void cboFlowCharacteristics_SelectedIndexChanged(System.Object eventSender, System.EventArgs eventArgs)
        {
            if (cboFlowCharacteristics.SelectedIndex == -1 || cboFlowCharacteristics.SelectedValue == null) return;
            bool IsProcessAlreadyRunning = false;
            if (bIsProcessing == false)
            {
                bIsProcessing = true;
            }
            else
            {
                IsProcessAlreadyRunning = true;
            }
            Int32 custVal;
            Int32.TryParse(cboFlowCharacteristics.SelectedValue.ToString(), out custVal);
            if (custVal == 100)
            {
                FillCustomAttribute(ref cboFlowCharacteristics, "FlowCharacteristics");
                cboFlowCharacteristics.SendToBack();
            }
            else if (custVal != 100)
            {
                PopulateOtherDepCombo("FlowCharacteristics");
                this.cboFlowCharacteristics.BringToFront();
                if (IsProcessAlreadyRunning == false)
                {
                    this.txtFlowCharacteristics.Text = "";
                }
            }
            ToolTip1.SetToolTip(cboFlowCharacteristics, cboFlowCharacteristics.Text);
            SetValveConfigStore();
            if (IsProcessAlreadyRunning == false)
            {
                bIsProcessing = false;
            }
        }
        
        /// <summary>
        /// Stores a leakage class choice the same way, keeping any custom leakage text typed while
        /// a nested call runs.
        /// </summary>
        private void cboLeakageClass_SelectedIndexChanged(System.Object eventSender, System.EventArgs eventArgs)
        {
            if (cboLeakageClass.SelectedIndex == -1 || cboLeakageClass.SelectedValue == null) return;
            bool IsProcessAlreadyRunning = false;

            if (bIsProcessing == false)
            {
                bIsProcessing = true;
            }
            else
            {
                IsProcessAlreadyRunning = true;
            }
            Int32 custVal;
            Int32.TryParse(cboLeakageClass.SelectedValue.ToString(), out custVal);
            if (custVal == 100)
            {
                FillCustomAttribute(ref cboLeakageClass, "LeakageClass");
                cboLeakageClass.SendToBack();
            }
            else if (custVal != 100)
            {
                PopulateOtherDepCombo("LeakageClass");
                cboLeakageClass.BringToFront();
                if (IsProcessAlreadyRunning == false)
                {
                    txtLeakageClass.Text = "";
                }
            }
            ToolTip1.SetToolTip(cboLeakageClass, cboLeakageClass.Text);
          
            SetValveConfigStore();
            if (IsProcessAlreadyRunning == false)
            {
                bIsProcessing = false;                
            }          
        }
        

        /// <summary>
        /// Only marks that the combo changes that follow stem from a pressure edit; handlers such
        /// as txtDesignPress_Leave clear the flag later.
        /// </summary>
        private void txtMaxDesignPressure_TextChanged(Object sender, System.EventArgs e)
        {
            isFromTemperaturePressure = true;
        }
      
        /// <summary>
        /// Normalises the design pressure and raises it to at least the converted shut-off
        /// pressure. When the value changed, it rebuilds the dependent lists, restores the body
        /// material, rebuilds the order code and, for listed Calrivan series, picks a rating. It
        /// ends by running the S19 size filter once.
        /// </summary>
        private void txtDesignPress_Leave(System.Object eventSender, System.EventArgs eventArgs)
        {
            // IstxtDesignPressLeave stays set for the whole handler and is cleared at its end, so
            // code reached from here can tell the call came from leaving this box.
            IstxtDesignPressLeave = true;
            bool IsProcessAlreadyRunning = false;
            if (bIsProcessing == false)
            {
                bIsProcessing = true;
            }
            else
            {
                IsProcessAlreadyRunning = true;
            }
            MelvaRo.Classes.clsObjectClass.objclsCommon.setDecimalText(txtDesignPress);
            if (txtDesignPress.Text == "")
                txtDesignPress.Text = "0";
            if (txtShutOffPress.Text == "")
                txtShutOffPress.Text = "0";

            // Shut-off pressure is converted from the inlet unit into the design unit. If it
            // converts to 12 and the design text is 8, the design text becomes 12; a design text
            // of 15 stays unchanged.
            if (PressureUnitChange(Convert.ToDouble(txtShutOffPress.Text), cboInletPressureUnit.SelectedValue.ToString(), cboDesignPressCombo.SelectedValue.ToString()) > Convert.ToDouble(txtDesignPress.Text))
                txtDesignPress.Text = (PressureUnitChange(Convert.ToDouble(txtShutOffPress.Text), cboInletPressureUnit.SelectedValue.ToString(), cboDesignPressCombo.SelectedValue.ToString())).ToString();

            if (!clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading)
            {
                // Lists are rebuilt only when saved data is not loading and the entered pressure
                // differs from the stored DesignPressure.
                if (!(Convert.ToDouble(txtDesignPress.Text == "" ? "0" : txtDesignPress.Text) == ValveConfigStore.Instance().DesignPressure))
                {
                    SetValveConfigStore();
                    // This is written after SetValveConfigStore, so the typed pressure is what the
                    // store holds when PopulateValuesOnTempChange runs.
                    ValveConfigStore.Instance().DesignPressure = Convert.ToDouble(txtDesignPress.Text);
                    int selectedbodyMatrVal = 0;
                    // The body material is remembered from the current brand's combo:
                    // cboBodyMaterial for Fisher and cboCalrivanBodyMaterial for any other brand.
                    if (ValveConfigStore.Instance().BrandID == Convert.ToInt32(clmelvoLinVeriables.e_Brand.Fisher))
                    {
                       selectedbodyMatrVal = Convert.ToInt32(cboBodyMaterial.SelectedValue);
                    }
                    else
                    {
                        selectedbodyMatrVal = Convert.ToInt32(cboCalrivanBodyMaterial.SelectedValue);
                    }                                                     

                    // After PopulateValuesOnTempChange, the remembered material is looked up again
                    // with FindInCombo in the same combo it came from.
                    PopulateValuesOnTempChange();
                    if (ValveConfigStore.Instance().BrandID == Convert.ToInt32(clmelvoLinVeriables.e_Brand.Fisher))
                    {
                        FindInCombo(ref cboBodyMaterial, selectedbodyMatrVal);
                    }
                    else
                    {
                        FindInCombo(ref cboCalrivanBodyMaterial, selectedbodyMatrVal);
                    }
                    MDIMain objMDIMain = (MDIMain)ParentForm;
                    if(ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.Fisher))
                    {
                        // When the Fisher body material could not be kept, the material image
                        // comes from InValidateMaterial; when it is unchanged, it comes from
                        // ValidateMaterial.
                        if (!(selectedbodyMatrVal == Convert.ToInt32(cboBodyMaterial.SelectedValue)))
                        {
                            objMDIMain.SetImageStatus(MDIMain.EnumSetImageFor.Matrial, Convert.ToInt16(MelvaRo.Classes.clsObjectClass.objfrmMaterial.InValidateMaterial()));
                        }
                        else
                        {
                            objMDIMain.SetImageStatus(MDIMain.EnumSetImageFor.Matrial, Convert.ToInt16(MelvaRo.Classes.clsObjectClass.objfrmMaterial.ValidateMaterial()));
                        }
                    }                                
                    // The order code is rebuilt through the end connection combo and then copied
                    // to txtOrderCode.
                    MelvaRo.Classes.clsObjectClass.objclsCommon.GenOrderCode(cboEndConnection, ValveConfigStore.Instance().ValveSeriesID, "EndConnectionID");
                    txtOrderCode.Text = clmelvoLinVeriables.objclmelvoLinVariables.sOrderCode;                    
                    setLastSelectedValues();
                    // Clears isFromTemperaturePressure once the lists are rebuilt and the
                    // selections restored, then stores the selections again.
                    isFromTemperaturePressure = false;
                    SetValveConfigStore();
                    if (ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.Calrivan))
                    {
                        // For these Calrivan series, after a pressure change the rating is chosen
                        // automatically: size id above 110 with pressure up to 50 picks rating
                        // 102, and pressure of 51 or more picks 101. Pressures strictly between 50
                        // and 51 leave the rating unchanged.
                        if ((ValveConfigStore.Instance().ValveSeriesID == (int)clsObjectClass.enGVSeries.SERIES_20 || ValveConfigStore.Instance().ValveSeriesID == (int)clsObjectClass.enGVSeries.SERIES_16
                            || ValveConfigStore.Instance().ValveSeriesID == (int)clsObjectClass.enGVSeries.SERIES_21 || ValveConfigStore.Instance().ValveSeriesID == (int)clsObjectClass.enGVSeries.SERIES_4
                            || ValveConfigStore.Instance().ValveSeriesID == (int)clsObjectClass.enGVSeries.SERIES_11 || ValveConfigStore.Instance().ValveSeriesID == (int)clsObjectClass.enGVSeries.SERIES_49)
                            || ValveConfigStore.Instance().ValveSeriesID == (int)clsObjectClass.enGVSeries.SERIES_50)
                        {
                            // Both Calrivan combos must have bound lists before a rating can be
                            // picked.
                            if (cboCalrivanValveSize.DataSource != null && cboCalrivanPressRating.DataSource != null)
                            {
                                if (Convert.ToInt32(cboCalrivanValveSize.SelectedValue) > 110 && ValveConfigStore.Instance().DesignPressure <= 50)
                                {
                                    FindInCombo(ref cboCalrivanPressRating, 102);
                                }
                                else if (ValveConfigStore.Instance().DesignPressure >= 51)
                                {
                                    FindInCombo(ref cboCalrivanPressRating, 101);
                                }
                            }
                        }
                    }
                    if (ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.Calrivan))
                    {
                        // For Calrivan, the material lists are refreshed through objfrmMaterial
                        // after the pressure change.
                        clsObjectClass.objfrmMaterial.PopMaterialOnTempChange();
                    }
                }

            }

            // The changed flag is true after a user edit and false while saved data is loading.
            if (!clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading)
            {
                ValveConfigStore.Instance().IsSizingSelectionValuesChanged = true;
            }
            else
            {
                ValveConfigStore.Instance().IsSizingSelectionValuesChanged = false;
            }

            // This is stored again on every path, including saved-data loading, so the store ends
            // with the value in the text box.
            ValveConfigStore.Instance().DesignPressure = Convert.ToDouble(txtDesignPress.Text == "" ? "0" : txtDesignPress.Text);



            if (IsProcessAlreadyRunning == false)
            {
                // The S19 size filter runs once, by the outermost handler, with the final
                // pressure; empty temperature text is read as 0.
                FilterValveSizeForS19(Convert.ToInt32(cboService.SelectedValue), Convert.ToDouble(txtMaxDesignTemperature.Text == "" ? "0" : txtMaxDesignTemperature.Text), Convert.ToDouble(txtDesignPress.Text), Convert.ToDouble(cboValveSize.SelectedValue));

                bIsProcessing = false;
            }
            // Cleared on every path, including nested calls.
            IstxtDesignPressLeave = false;


        }
        
        /// <summary>
        /// Keeps the temperature text parseable while typing, raises isFromTemperaturePressure when
        /// the value differs from the stored MaxTemp, and saves it as a service attribute.
        /// </summary>
        private void txtMaxDesignTemperature_TextChanged(System.Object eventSender, System.EventArgs eventArgs)
        {
            if (txtMaxDesignTemperature.Text == ".")
            {
                txtMaxDesignTemperature.Text = "0.";
                txtMaxDesignTemperature.SelectionStart = 2;
            }
            if (!clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading)
            {
                if(txtMaxDesignTemperature.Text != "-" && txtMaxDesignTemperature.Text != "-.")
                if (!(Convert.ToDouble(txtMaxDesignTemperature.Text == "" ? "0" : txtMaxDesignTemperature.Text) == ValveConfigStore.Instance().MaxTemp))
                {
                    isFromTemperaturePressure = true;
                }

            }
            // SaveServiceAttributes receives the text box by reference with the key
            // "MaxDesignTemp", and this also runs while saved data is loading.
            if (txtMaxDesignTemperature.Text != "-" && txtMaxDesignTemperature.Text != "-.")
            SaveServiceAttributes(ref txtMaxDesignTemperature, "MaxDesignTemp");
        }

        #endregion
    }
}
