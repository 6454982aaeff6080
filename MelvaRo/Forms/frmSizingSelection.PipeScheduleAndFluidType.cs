/*
 * Event handlers for the sizing selection form. They react to the pipe outlet and inlet size and
 * schedule combos, the pipe dimension text boxes, the design pressure and temperature units, the
 * shut-off pressure and the fluid type and name, and one method builds the approximation table.
 * Each user change is written through SaveServiceAttributes under a named column. Most handlers
 * share the bIsProcessing flag, so nested events triggered by programmatic combo changes skip the
 * final cleanup that the outermost handler does once. The highlight colour (255, 215, 150) marks a
 * field as editable. Od_WallThicknessUomShowHide reads that colour back to decide whether the OD
 * and wall unit combo is shown. Valve state is shared with the rest of the program through the
 * ValveConfigStore singleton and clmelvoLinVeriables globals.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Odbc;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1TrueDBGrid;
using C1.Win.C1Command;
using C1.Win.C1Ribbon;
using Microsoft.Office.Interop.Excel;
using C1.Win.C1SuperTooltip;
using System.Linq;
using C1.Win.C1Chart;
using System.Net.Mail;
using SSizing;
using melvoLin;
using MelvaRo.Classes;

using static System.Math;

namespace MelvaRo.Forms
{
    public partial class frmSizingSelection : Form
    {
       
        /// <summary>
        /// Reacts to a new outlet pipe size: repopulates the outlet schedule list for that size,
        /// tries to keep the previously chosen schedule, decides which of the OD, wall and custom
        /// size boxes are editable, and keeps any wall thickness typed for a custom schedule.
        /// </summary>
        private void cboPipeOutSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reentrancy guard: bWasProcessing is true only when an enclosing handler already set
            // bIsProcessing, so only the outermost handler clears the flag and refreshes the unit
            // combo at the end.
            bool bWasProcessing = false;
            if (!this.bIsProcessing)
            {
                this.bIsProcessing = true;
            }
            else
            {
                bWasProcessing = true;
            }
            // The typed wall thickness is captured before PopPipeOutSch rebuilds the schedule
            // combo, because that rebuild and its events can overwrite the wall box; it is written
            // back at the end when the schedule is still empty or 100.
            double odfield = 0.0;
            if ((cboPipeOutSch.SelectedValue == null || cboPipeOutSch.SelectedValue.ToString() == "100") && txtPipeOutWall.Text != string.Empty)
                odfield = Convert.ToDouble(txtPipeOutWall.Text);
            // The current schedule is remembered before the list is rebuilt, so it can be
            // reselected below if the new size still offers it.
            if (cboPipeOutSch.SelectedValue != null)
                pipeOutsch = Convert.ToInt32(cboPipeOutSch.SelectedValue.ToString());
            if (cboPipeOutSize.SelectedValue != null)
            {
                // Mirrors the combo value into the custom size text box before the size is read.
                SetOtherValue(ref cboPipeOutSize, ref txtPipeOutSize);
                int size = 0;
                int insize = 0;
                int odsize = 0;
                // The inlet size is read only when one is selected.
                if (cboPipeInSize.SelectedValue != null)
                    odsize = Convert.ToInt32(cboPipeInSize.SelectedValue.ToString());
                size = Convert.ToInt32(cboPipeOutSize.SelectedValue.ToString());
                // Rebuilds the outlet schedule items for the chosen size; any previous selection
                // may be lost here, which is why pipeOutsch was saved first.
                clsObjectClass.objclsSizingSelection.PopPipeOutSch(size, ref cboPipeOutSch);
                if (cboPipeInSize.SelectedValue != null)
                    if (cboPipeInSch.SelectedValue != null)
                        insize = Convert.ToInt32(cboPipeInSch.SelectedValue.ToString());
            }
            // Restores the remembered schedule. If the new list does not contain it, SelectedValue
            // stays null, and both branches below then fall back to the first item.
            if (pipeOutsch != 0)
            {
                cboPipeOutSch.SelectedValue = pipeOutsch;
                if (cboPipeOutSch.SelectedValue == null && cboPipeOutSch.DataSource == null)
                    cboPipeOutSch.SelectedIndex = 0;
                else if (cboPipeOutSch.DataSource != null && cboPipeOutSch.SelectedValue == null)
                    cboPipeOutSch.SelectedIndex = 0;
            }
            // Persisted after the schedule is settled so the saved size matches the schedule
            // shown.
            SaveServiceAttributes(ref cboPipeOutSize, "PipeOutSizeID");

            if (cboPipeOutSize.DataSource != null && cboPipeOutSize.SelectedValue != null)
            {


                // The OtherValveSize entry means a custom size: the custom size box is brought in
                // front of the combo and highlighted, and OD and wall are both unlocked for manual
                // entry.
                if (Convert.ToInt32(this.cboPipeOutSize.SelectedValue.ToString()) == clmelvoLinVeriables.OtherValveSize)
                {
                    if (Convert.ToInt32(this.cboPipeOutSize.SelectedValue.ToString()) == clmelvoLinVeriables.OtherValveSize)
                    {
                        this.txtPipeOutSize.BringToFront();
                        if (String.IsNullOrEmpty(this.txtPipeOutSize.Text))
                            this.txtPipeOutSize.Text = "";
                        this.txtPipeOutSize.BackColor = Color.FromArgb(255, 215, 150);
                    }
                    this.txtPipeOutOD.ReadOnly = false;
                    this.txtPipeOutOD.BackColor = Color.FromArgb(255, 215, 150);
                    this.txtPipeOutWall.ReadOnly = false;
                }
                else if (this.cboPipeOutSch.SelectedValue == null || Convert.ToDouble(this.cboPipeOutSch.SelectedValue) == 100.00)
                {
                    this.txtPipeOutWall.BackColor = Color.Gainsboro;
                    this.txtPipeOutOD.BackColor = Color.Gainsboro;
                    this.txtPipeOutWall.ReadOnly = false;
                    this.txtPipeOutWall.BackColor = Color.FromArgb(255, 215, 150);
                }
                else
                {
                    // Any other schedule locks OD and wall, because their values come from the
                    // size and schedule.
                    this.txtPipeOutWall.BackColor = Color.Gainsboro;
                    this.txtPipeOutOD.BackColor = Color.Gainsboro;
                    this.txtPipeOutOD.ReadOnly = true;
                    this.txtPipeOutWall.ReadOnly = true;
                }
            }

            // Example: if the wall box held 0.25 and the schedule is still 100 after the rebuild,
            // 0.25 is written back. With no prior text, odfield stays 0.0 and "0" is written.
            if (cboPipeOutSch.SelectedValue == null || cboPipeOutSch.SelectedValue.ToString() == "100")
                this.txtPipeOutWall.Text = odfield.ToString();
            // Only the outermost handler clears the guard and refreshes the unit combo;
            // Od_WallThicknessUomShowHide does nothing while the flag is still set.
            if (!bWasProcessing)
            {
                this.bIsProcessing = false;
                Od_WallThicknessUomShowHide();
            }
        }

      
        /// <summary>
        /// Reacts to a new inlet schedule: copies it to the outlet schedule, toggles the custom
        /// schedule box and wall lock, refills inlet OD and wall from the size and schedule tables,
        /// saves, and regenerates the order code.
        /// </summary>
        private void cboPipeInSch_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool bWasProcessing = false;
            if (!this.bIsProcessing)
            {
                this.bIsProcessing = true;
            }
            else
            {
                bWasProcessing = true;
            }
            int sch = 0;
            int size = 0;
            // Keeps the outlet schedule in step with the inlet. When this changes the outlet
            // selection, any outlet handler that runs nested sees bIsProcessing already set and
            // leaves the cleanup to this handler.
            if (cboPipeInSch.SelectedValue != null && cboPipeOutSch.DataSource != null)
                cboPipeOutSch.SelectedValue = cboPipeInSch.SelectedValue;
            SetOtherValue(ref cboPipeInSch, ref txtPipeInSch);

            // Schedule 100 is handled like no selection: the custom schedule box is shown and the
            // wall is left editable with the highlight colour.
            if (cboPipeInSch.SelectedValue != null && Convert.ToInt32(this.cboPipeInSch.SelectedValue) != 100)
            {
                this.txtPipeInSch.SendToBack();
                this.txtPipeInWall.ReadOnly = true;
                this.txtPipeInWall.BackColor = Color.Gainsboro;
            }
            else
            {
                this.txtPipeInSch.BringToFront();
                this.txtPipeInSch.BackColor = Color.FromArgb(255, 215, 150);
                this.txtPipeInWall.ReadOnly = false;
                this.txtPipeInWall.BackColor = Color.FromArgb(255, 215, 150);
            }
            if (cboPipeInSize.SelectedValue != null)
                size = Convert.ToInt32(cboPipeInSize.SelectedValue.ToString());
            if (cboPipeInSch.SelectedValue != null)
                sch = Convert.ToInt32(cboPipeInSch.SelectedValue.ToString());
            // Lookup runs only when both size and schedule are chosen. The result is written in
            // the unit currently selected in cboOdWalluom. Example: choosing a schedule other than
            // 100 locks the wall box and fills both boxes from the tables.
            if (cboPipeInSize.SelectedValue != null && cboPipeInSch.SelectedValue != null)
                clsObjectClass.objclsSizingSelection.FillPipeODAndWall(size, sch, ref txtPipeInOD, ref txtPipeInWall, cboOdWalluom.SelectedValue.ToString());

           

            SaveServiceAttributes(ref cboPipeInSch, "PipeInschID");
            if (!bWasProcessing)
            {
                this.bIsProcessing = false;
                Od_WallThicknessUomShowHide();
            }
            // The order code is rebuilt after every inlet schedule change, even for nested calls,
            // and the regenerated shared code is copied into the order code box.
            clsObjectClass.objclsCommon.GenOrderCode(cboEndConnection, ValveConfigStore.Instance().ValveSeriesID, "EndConnectionID");
            txtOrderCode.Text = clmelvoLinVeriables.objclmelvoLinVariables.sOrderCode;
        }
        /// <summary>
        /// Outlet counterpart of the inlet schedule handler. It does not copy back to the inlet
        /// schedule and does not regenerate the order code.
        /// </summary>
        private void cboPipeOutSch_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool bWasProcessing = false;
            if (!this.bIsProcessing)
            {
                this.bIsProcessing = true;
            }
            else
            {
                bWasProcessing = true;
            }
            int sch = 0;
            int size = 0;

            // Mirrors the selected schedule into the custom schedule box before the visibility and
            // lock logic runs.
            SetOtherValue(ref cboPipeOutSch, ref txtpipeOutSch);
            // For a standard schedule the custom schedule text box is sent to the back and the
            // wall is locked, as in the inlet handler.
            if (cboPipeOutSch.SelectedValue != null && Convert.ToInt32(this.cboPipeOutSch.SelectedValue) != 100)
            {
                this.txtpipeOutSch.SendToBack();
                this.txtPipeOutWall.ReadOnly = true;
                this.txtPipeOutWall.BackColor = Color.Gainsboro;
            }
            else
            {
                this.txtpipeOutSch.BringToFront();
                this.txtpipeOutSch.BackColor = Color.FromArgb(255, 215, 150);
                this.txtPipeOutWall.ReadOnly = false;
                this.txtPipeOutWall.BackColor = Color.FromArgb(255, 215, 150);
            }
            if (cboPipeOutSize.SelectedValue != null)
                size = Convert.ToInt32(cboPipeOutSize.SelectedValue.ToString());
            if (cboPipeOutSch.SelectedValue != null)
                sch = Convert.ToInt32(cboPipeOutSch.SelectedValue.ToString());
            // Refills outlet OD and wall only when both size and schedule are known, using the OD
            // and wall unit currently selected.
            if (cboPipeOutSize.SelectedValue != null && cboPipeOutSch.SelectedValue != null)
                clsObjectClass.objclsSizingSelection.FillPipeODAndWall(size, sch, ref txtPipeOutOD, ref txtPipeOutWall, cboOdWalluom.SelectedValue.ToString());

            SaveServiceAttributes(ref cboPipeOutSch, "PipeOutschID");
            if (!bWasProcessing)
            {
                this.bIsProcessing = false;
                Od_WallThicknessUomShowHide();
            }
        }
        
        /// <summary>
        /// Shows the OD and wall unit combo only while any of the four OD or wall boxes carries the
        /// highlight colour, which means the user can type into it. Otherwise it hides the combo
        /// and resets its unit to the pipe size unit. It returns without change while a handler
        /// holds bIsProcessing.
        /// </summary>
        private void Od_WallThicknessUomShowHide()
        {
            if (!bIsProcessing)
            {
                if (this.txtPipeOutOD.BackColor == Color.FromArgb(255, 215, 150) || txtPipeInOD.BackColor == Color.FromArgb(255, 215, 150) || txtPipeInWall.BackColor == Color.FromArgb(255, 215, 150) || txtPipeOutWall.BackColor == Color.FromArgb(255, 215, 150))
                {
                    cboOdWalluom.Visible = true;
                }
                else
                {
                    cboOdWalluom.Visible = false;
                    // Keeps the hidden unit combo in step with the pipe size unit, so later table
                    // lookups that read cboOdWalluom use the same unit as the size.
                    cboOdWalluom.SelectedValue = cboPipesizeuom.SelectedValue;
                }
            }
        }
      
        /// <summary>
        /// The custom inlet schedule text is saved whether or not a schedule is selected, since
        /// both branches make the same call.
        /// </summary>
        private void txtPipeInSch_TextChanged(object sender, EventArgs e)
        {
            if (cboPipeInSch.SelectedValue != null)
            {
                this.SaveServiceAttributes(ref this.txtPipeInSch, "CustomPipeInsch");

            }
            else if (cboPipeInSch.SelectedValue == null)
                this.SaveServiceAttributes(ref this.txtPipeInSch, "CustomPipeInsch");
        }
        /// <summary>
        /// The custom outlet schedule text is saved under CustomPipeOutsch regardless of the combo
        /// state.
        /// </summary>
        private void txtpipeOutSch_TextChanged(object sender, EventArgs e)
        {
            if (cboPipeOutSch.SelectedValue != null)
            {
                this.SaveServiceAttributes(ref this.txtpipeOutSch, "CustomPipeOutsch");
            }
            else if (cboPipeOutSch.SelectedValue == null)
                this.SaveServiceAttributes(ref this.txtpipeOutSch, "CustomPipeOutsch");
        }
       
        /// <summary>
        /// Saves the custom inlet size and marks the box with the highlight colour on every edit.
        /// </summary>
        private void txtPipeInSize_TextChanged(object sender, EventArgs e)
        {
            SaveServiceAttributes(ref txtPipeInSize, "CustomPipeInSize");
            txtPipeInSize.BackColor = Color.FromArgb(255, 215, 150);
        }
        /// <summary>
        /// Saves the custom outlet size and marks the box with the highlight colour on every edit.
        /// </summary>
        private void txtPipeOutSize_TextChanged(object sender, EventArgs e)
        {
            SaveServiceAttributes(ref txtPipeOutSize, "CustomPipeOutSize");
            txtPipeOutSize.BackColor = Color.FromArgb(255, 215, 150);
        }
        /// <summary>
        /// Each edit of the inlet OD, including values filled in by FillPipeODAndWall, is persisted
        /// under PipeInOD.
        /// </summary>
        private void txtPipeInOD_TextChanged(object sender, EventArgs e)
        {
            SaveServiceAttributes(ref txtPipeInOD, "PipeInOD");
           
        }
        /// <summary>
        /// Each edit of the outlet OD, typed or filled in by table lookup, is persisted under
        /// PipeOutOD.
        /// </summary>
        private void txtPipeOutOD_TextChanged(object sender, EventArgs e)
        {
            SaveServiceAttributes(ref txtPipeOutOD, "PipeOutOD");
           
        }
        /// <summary>
        /// Each edit of the inlet wall is persisted under PipeInWallThickness.
        /// </summary>
        private void txtPipeInWall_TextChanged(object sender, EventArgs e)
        {
            SaveServiceAttributes(ref txtPipeInWall, "PipeInWallThickness");
           
        }
        /// <summary>
        /// Each edit of the outlet wall, including the value restored by the outlet size handler,
        /// is persisted under PipeOutWallThickness.
        /// </summary>
        private void txtPipeOutWall_TextChanged(object sender, EventArgs e)
        {
            SaveServiceAttributes(ref txtPipeOutWall, "PipeOutWallThickness");
           
        }
  
     
        /// <summary>
        /// Unit change for design pressure. OnDesignPressureUnit_Change runs first, while
        /// sDesignShutPress still holds the previous unit value; only afterwards is the new unit
        /// stored and saved under PressUOM.
        /// </summary>
        private void cboDesignPressCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            OnDesignPressureUnit_Change();
            sDesignShutPress = this.cboDesignPressCombo.SelectedValue.ToString();
            sColName = "PressUOM";
            this.SaveServiceAttributes(ref this.cboDesignPressCombo, sColName);
        }

 

        /// <summary>
        /// Runs the temperature unit conversion, saves the unit under TempUOM, then relabels the
        /// ambient temperature captions on the item info form to match.
        /// </summary>
        private void cboDesignTempUom_SelectedIndexChanged(object sender, EventArgs e)
        {
            OnDesignTemperatureUnitChange();
            sColName = "TempUOM";
            this.SaveServiceAttributes(ref this.cboDesignTempUom, sColName);
            if (cboDesignTempUom.DataSource != null)
            {
                // The label choice depends on the list order of the unit combo: index 0 gives °F,
                // 1 gives °R, 2 gives °C and 3 gives K. Any other index leaves the labels as they
                // were.
                if (cboDesignTempUom.SelectedIndex == 0)
                {
                    clsObjectClass.objfrmItemInfo.lblMaxAmbientTemp.Text = "Max.Ambient Temp.(°F)";
                    clsObjectClass.objfrmItemInfo.lblMinAmbientTemp.Text = "Min.Ambient Temp.(°F)";
                }
                else if (cboDesignTempUom.SelectedIndex == 1)
                {
                    clsObjectClass.objfrmItemInfo.lblMaxAmbientTemp.Text = "Max.Ambient Temp.(°R)";
                    clsObjectClass.objfrmItemInfo.lblMinAmbientTemp.Text = "Min.Ambient Temp.(°R)";
                }
                else if (cboDesignTempUom.SelectedIndex == 2)
                {
                    clsObjectClass.objfrmItemInfo.lblMaxAmbientTemp.Text = "Max.Ambient Temp.(°C)";
                    clsObjectClass.objfrmItemInfo.lblMinAmbientTemp.Text = "Min.Ambient Temp.(°C)";
                }
                else if (cboDesignTempUom.SelectedIndex == 3)
                {
                    clsObjectClass.objfrmItemInfo.lblMaxAmbientTemp.Text = "Max.Ambient Temp.(K)";
                    clsObjectClass.objfrmItemInfo.lblMinAmbientTemp.Text = "Min.Ambient Temp.(K)";
                }
            }
        }
        /// <summary>
        /// Opens the lblFlowChar form non-modally; each click creates a new instance.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            lblFlowChar objFlowChar = new lblFlowChar();
            objFlowChar.Show();
        }
        /// <summary>
        /// On leaving the shut-off pressure box: the text is normalised, the design pressure is
        /// raised if the converted shut-off exceeds it, and, when the value differs from the stored
        /// one and no saved data is loading, dependent selections are recomputed while the body
        /// material choice is kept.
        /// </summary>
        private void txtShutOffPress_Leave(object sender, EventArgs e)
        {
            bool bWasProcessing = false;
            if (!this.bIsProcessing)
            {
                this.bIsProcessing = true;
            }
            else
            {
                bWasProcessing = true;
            }
                // A literal "0" skips decimal formatting; an empty box is then set to "0" so the
                // conversions below never parse empty text.
                if (txtShutOffPress.Text != "0")
                {
                    clsObjectClass.objclsCommon.setDecimalText(txtShutOffPress);  
            }
              if (txtShutOffPress.Text == string.Empty)
                txtShutOffPress.Text = "0";

            // The shut-off is converted from the inlet pressure unit to the design unit before
            // comparing. Example: a converted shut-off of 12.345678 against a design of 10 sets
            // the design box to 12.3457. An empty design box counts as 0.
            if (cboInletPressureUnit.SelectedValue != null)
            {
                if (
                    PressureUnitChange(Convert.ToDouble(this.txtShutOffPress.Text),
                        this.cboInletPressureUnit.SelectedValue.ToString(),
                        this.cboDesignPressCombo.SelectedValue.ToString()) >
                    Convert.ToDouble(this.txtDesignPress.Text == "" ? "0" : this.txtDesignPress.Text))
                    this.txtDesignPress.Text =
                        Math.Round(
                            PressureUnitChange(Convert.ToDouble(this.txtShutOffPress.Text),
                                this.cboInletPressureUnit.SelectedValue.ToString(),
                                this.cboDesignPressCombo.SelectedValue.ToString()), 4).ToString();
            }
                // Recalculation is skipped while saved data is loading and when the shut-off
                // equals the value already in ValveConfigStore, so tabbing through without a
                // change does no work.
                if (!clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading)
                {
                    if (
                        Convert.ToDouble(this.txtShutOffPress.Text == "" ? "0" : this.txtShutOffPress.Text)
                        != ValveConfigStore.Instance().ShutoffPressure)
                    {
                        // The store is refreshed before recalculating so that
                        // PopulateValuesOnTempChange works on the current form values.
                        SetValveConfigStore();
                        int bodyMatId = 0;
                        // The body material ID is read from the combo that belongs to the current
                        // brand, because the recalculation below can reset that combo and the
                        // choice is restored afterwards with FindInCombo.
                        if (ValveConfigStore.Instance().BrandID ==
                            Convert.ToInt32(clmelvoLinVeriables.e_Brand.TorvaDor))
                        {
                            bodyMatId = Convert.ToInt32(cboBodyMaterial.SelectedValue);
                        }
                        else
                        {
                            bodyMatId = Convert.ToInt32(cboCalrivanBodyMaterial.SelectedValue);
                        }
                        PopulateValuesOnTempChange();

                        if ((ValveConfigStore.Instance().ValveSeriesID == (int)clmelvoLinVeriables.enumSeriesID.SERIES_110 ||
                             ValveConfigStore.Instance().ValveSeriesID == (int)clmelvoLinVeriables.enumSeriesID.SERIES_248) && this.cboValveSeries.DataSource != null)
                        {
                            isFromValidateValveSize = true;
                            isFromValidateValveSize = false;
                        }
                        // For series 110 and 248, a size combo with no data source and no value
                        // means no valve size could be chosen, so the size selection image on the
                        // parent MDIMain is set to status 0. The direct cast requires the parent
                        // form to be an MDIMain.
                        if (cboValveSize.DataSource == null && Convert.ToInt32(cboValveSize.SelectedValue) == 0 &&
                            (ValveConfigStore.Instance().ValveSeriesID == (int)clmelvoLinVeriables.enumSeriesID.SERIES_110 ||
                             ValveConfigStore.Instance().ValveSeriesID == (int)clmelvoLinVeriables.enumSeriesID.SERIES_248))
                        {
                            MDIMain obj = (MDIMain)this.ParentForm;
                            obj.SetImageStatus(MDIMain.EnumSetImageFor.SizeSelection, 0);
                        }
                        // Reselects the previous choices after the combos were rebuilt, then puts
                        // back the saved body material and stores the final state again.
                        setLastSelectedValues();
                        if (ValveConfigStore.Instance().BrandID ==
                            Convert.ToInt32(clmelvoLinVeriables.e_Brand.TorvaDor))
                        {
                            FindInCombo(ref this.cboBodyMaterial, bodyMatId);
                        }
                        else
                        {
                            FindInCombo(ref this.cboCalrivanBodyMaterial, bodyMatId);
                        }
                        isFromTemperaturePressure = false;

                        SetValveConfigStore();

                    }

                }
            if (!bWasProcessing)
            {
                this.bIsProcessing = false;
            }


        }

     

        /// <summary>
        /// Unless the fluid name is the "other" description, each of the five service condition
        /// columns is recomputed in order: inlet pressure handling first, then the thermodynamic
        /// properties that depend on it.
        /// </summary>
        private void cboFluidName_TextChanged(object sender, EventArgs e)
        {
            if (cboFluidName.Text != clmelvoLinVeriables.G_sOtherDesc)
            {
                for (byte i = 1; i <= 5; i++)
                {
                    OnInletPressureLeave(i);
                    CommonThermodynamicPropCalc(i);
                }
            }
        }
        /// <summary>
        /// Applies a fluid type change. If the displayed type differs from sFluidType, it clears
        /// all service and grid data, repopulates fluid names and flow units, and rearranges the
        /// layout. It then always sets the pulp, noise, velocity label and two-phase controls, and
        /// the outermost call finishes with a display refresh and a cleanup of custom size graph
        /// rows.
        /// </summary>
        private void cboFluidType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // No selection returns before the guard is touched, so bIsProcessing is left as it
            // was.
            if (this.cboFluidType.SelectedValue == null)
            {
                return;
            }
            bool bWasProcessing = false;
            if (!this.bIsProcessing)
            {
                this.bIsProcessing = true;
            }
            else
            {
                bWasProcessing = true;
            }

            // Pulp, NIST and consistency options are enabled for any type except two-phase. The
            // sizing details button is shown only for two-phase.
            if (Convert.ToInt32(this.cboFluidType.SelectedValue.ToString()) != (int)clmelvoLinVeriables.e_FluidType.TwoPhase)
            {
                this.chkPulp.Enabled = true;
                this.chkUseNISTFluid.Enabled = true;
                this.cmbPulpType.Enabled = true;
                this.cmbConsistency.Enabled = true;
                btnSizingDetails.Visible = false;
            }
            else
            {
                btnSizingDetails.Visible = true;
            }
            // The reset runs only when the displayed type differs from the last one applied, which
            // is stored in sFluidType at the end. Reselecting the same type skips the clearing.
            if (this.cboFluidType.Text != sFluidType)
            {
                bRecalculate = false;
                for (byte i = 1; i < 6; i++)
                {
                    this.pnlServiceCondition.Controls["txtViscosity" + i.ToString()].ForeColor = Color.Black;
                }
                for (byte i = 0; i < 5; i++)
                {
                    for (byte j = 0; j < 15; j++)
                    {
                        strarrGridvalues[i, j] = string.Empty;
                    }
                }
                // strarrGridvalues is 5 by 15, so clearing 75 elements from index 0 empties the
                // whole array before the grid is rebound.
                Array.Clear(strarrGridvalues, 0, 75);
                Array.Clear(arrServicePara, 0, 30);
                bindSizingGridData();

                sColName = "FluidTypeID";

                SaveServiceAttributes(ref this.cboFluidType, sColName);

                // Each of the five service condition columns is blanked and onTempLeave is run for
                // it, so values derived from temperature are recomputed from the empty inputs.
                for (byte i = 1; i <= 5; i++)
                {
                    this.pnlServiceCondition.Controls["txtTemperature" + i.ToString()].Text = string.Empty;
                    this.pnlServiceCondition.Controls["txtVapourPressure" + i.ToString()].Text = string.Empty;
                    this.pnlServiceCondition.Controls["txtCriticalPressure" + i.ToString()].Text = string.Empty;
                    this.pnlServiceCondition.Controls["txtViscosity" + i.ToString()].Text = string.Empty;
                    this.pnlServiceCondition.Controls["txtLiquidGF" + i.ToString()].Text = string.Empty;
                    this.onTempLeave(i);
                }

                DisplayTextAsFluidType();
                if (cboFluidType.SelectedValue != null)
                    this.iFluidTypeID = Convert.ToInt16(this.cboFluidType.SelectedValue);
                if (this.cboFluidType.SelectedValue != null)
                {
                    // Two-phase has no single fluid list, so the fluid name combo is unbound. The
                    // other types load the fluid list for their type ID.
                    if (Convert.ToInt32(this.cboFluidType.SelectedValue.ToString()) == (int)clmelvoLinVeriables.e_FluidType.TwoPhase)
                    {
                        #region FluidNameComboBox

                        this.cboFluidName.DataSource = null;
                        #endregion
                    }
                    else
                    {

                        if (this.cboFluidType.SelectedValue != null && this.cboFluidType.ValueMember != "")
                            clsObjectClass.objclsSizingSelection.PopFluidList(Convert.ToInt32(this.cboFluidType.SelectedValue),
                                ref this.cboFluidName);
                    }
                }
                lblWarning.Visible = true;

                // Gas, liquid and steam are matched by display text and two-phase by ID. Each
                // branch loads its own flow rate units and sets the grid position, size and
                // height. Only two-phase shows the separate liquid and gas fluid combos.
                if (this.cboFluidType.Text == "Gas")
                {
                    clsObjectClass.objclsSizingSelection.PopGasFlowUOMTable(ref this.cboFlowRateUnit);
                    dataGridView1.Location = new System.Drawing.Point(149, 65);
                    dataGridView1.Size = new System.Drawing.Size(304, 150);
                    this.grdSizing.Height = 146;
                    this.cboGasProperty.Visible = true;
                    this.cboGasProperty.SelectedIndex = 0;
                    this.cboGasProperty.BringToFront();
                    this.cboTwoPhaseGasSpecGravity.Visible = false;
                    this.cboTwoPhaseGasFluidName.Visible = false;
                    this.cboTwoPhaseLiqFluidName.Visible = false;
                    this.cboLiqTwoPhasFlowRateUOM.Visible = false;
                }
                else if (this.cboFluidType.Text == "Liquid")
                {
                    clsObjectClass.objclsSizingSelection.PopLiquidFlowUOMTable(ref this.cboFlowRateUnit);
                    dataGridView1.Location = new System.Drawing.Point(170, 65);
                    dataGridView1.Size = new System.Drawing.Size(304, 172);
                    this.grdSizing.Height = 128;
                    lblMachNumber.Text = "Warning";
                    lblMachNumber.Visible = true;
                    this.cboGasProperty.Visible = false;
                    this.cboTwoPhaseGasSpecGravity.Visible = false;
                    this.cboTwoPhaseGasFluidName.Visible = false;
                    this.cboTwoPhaseLiqFluidName.Visible = false;
                    this.cboLiqTwoPhasFlowRateUOM.Visible = false;
                }
                else if (this.cboFluidType.Text == "Steam")
                {
                    clsObjectClass.objclsSizingSelection.PopSteamFlowUOMTable(ref this.cboFlowRateUnit);
                    dataGridView1.Location = new System.Drawing.Point(149, 65);
                    dataGridView1.Size = new System.Drawing.Size(304, 108);
                    this.grdSizing.Height = 146;
                    this.cboGasProperty.Visible = false;
                    this.cboTwoPhaseGasSpecGravity.Visible = false;
                    this.cboTwoPhaseGasFluidName.Visible = false;
                    this.cboTwoPhaseLiqFluidName.Visible = false;
                    this.cboLiqTwoPhasFlowRateUOM.Visible = false;

                }
                else if (Convert.ToInt32(this.cboFluidType.SelectedValue.ToString()) == (int)clmelvoLinVeriables.e_FluidType.TwoPhase)
                {
                    this.cboFluidName.SelectedIndex = 0;
                    dataGridView1.Location = new System.Drawing.Point(149, 40);
                    dataGridView1.Size = new System.Drawing.Size(304, 260);
                    this.cboGasProperty.Visible = false;
                    this.cboTwoPhaseGasSpecGravity.SelectedIndex = 0;
                    this.cboTwoPhaseGasSpecGravity.BringToFront();
                    this.cboTwoPhaseGasSpecGravity.Visible = true;
                    this.cboTwoPhaseGasFluidName.Visible = true;
                    this.cboTwoPhaseLiqFluidName.Visible = true;
                    this.cboLiqTwoPhasFlowRateUOM.Visible = true;
                    this.cboLiqTwoPhasFlowRateUOM.SelectedIndex = 0;
                    // Two-phase loads the steam flow units into the separate liquid flow unit
                    // combo, then the liquid and gas fluid name combos with fluid type IDs 1 and
                    // 2.
                    clsObjectClass.objclsSizingSelection.PopSteamFlowUOMTable(ref this.cboLiqTwoPhasFlowRateUOM);
                    clsObjectClass.objclsSizingSelection.PopFluidList(1, ref cboTwoPhaseLiqFluidName);
                    clsObjectClass.objclsSizingSelection.PopFluidList(2, ref cboTwoPhaseGasFluidName);
                }
                else if (this.cboFluidType.Text == "Water")
                {
                    clsObjectClass.objclsSizingSelection.PopWaterFlowUOMTable(ref this.cboFlowRateUnit);
                }

                this.iFluidTypeID = Convert.ToInt16(this.cboFluidType.SelectedValue);
                // The Mach number label is hidden only for fluid type value "1".
                if (this.cboFluidType.SelectedValue.ToString() == "1")
                    lblMachNumber.Visible = false;
                else
                    lblMachNumber.Visible = true;
                // For all types except two-phase, values are recomputed and the last selections
                // reapplied, with isFromTemperaturePressure set to true only around
                // setLastSelectedValues, and the store is then refreshed.
                if (!(Convert.ToInt32(this.cboFluidType.SelectedValue.ToString()) == (int)clmelvoLinVeriables.e_FluidType.TwoPhase))
                {
                    PopulateValuesOnTempChange();
                    isFromTemperaturePressure = true;
                    setLastSelectedValues();
                    isFromTemperaturePressure = false;
                    SetValveConfigStore();
                }
                resetBackcolor();
                }
            // Records the applied type so the next event can tell whether the type really changed.
            this.sFluidType = this.cboFluidType.Text;
            // Liquid keeps the user's pulp choice and mirrors it into bISPulpChecked and the first
            // row of dtServiceCondition when that table has an IsPulpChecked column. The revised
            // noise option is hidden and unchecked.
            if (this.cboFluidType.Text == "Liquid")
            {
                this.chkRevisedNoiseCalc.Visible = false;
                this.chkRevisedNoiseCalc.Checked = false;
                this.lblValveVelocity.Text = "Valve Velocity(" + cboValveOutletUnit.Text + ")";
                if (chkPulp.Checked)
                {
                    this.chkPulp.Checked = true;
                    clmelvoLinVeriables.bISPulpChecked = true;
                    if (clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Columns.Contains("IsPulpChecked"))
                    {
                        clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["IsPulpChecked"] = true;
                    }
                }
                else
                {
                    this.chkPulp.Checked = false;
                    clmelvoLinVeriables.bISPulpChecked = false;
                    if (clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Columns.Contains("IsPulpChecked"))
                    {
                        clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["IsPulpChecked"] = false;
                    }
                }
                this.chkPulp.Enabled = true;
            }
            else
            {
                // Any other type forces pulp off and disabled everywhere. The revised noise option
                // stays hidden but is checked.
                this.chkPulp.Checked = false;
                this.chkPulp.Enabled = false;
                clmelvoLinVeriables.bISPulpChecked = false;
                if (clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Columns.Contains("IsPulpChecked"))
                {
                    clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["IsPulpChecked"] = false;
                }
                this.chkRevisedNoiseCalc.Visible = false;
                this.chkRevisedNoiseCalc.Checked = true;

            }


            // Gas and steam show the velocity caption as "Valve Mach". A gas selection also takes
            // the non-steam branch below, which makes the label visible and moves the warning
            // label.
            if (this.cboFluidType.Text == "Gas")
            {
                lblValveVelocity.Text = "Valve Mach";
                lblValveVelocity.AutoSize = false;
                lblValveVelocity.TextAlign = ContentAlignment.MiddleRight;
              
            }
            if (this.cboFluidType.Text == "Steam")
            {
                lblValveVelocity.Text = "Valve Mach";
                lblValveVelocity.AutoSize = false;
                lblValveVelocity.TextAlign = ContentAlignment.MiddleRight;
            }
            else
            {
                this.lblValveVelocity.Visible = true;
                this.lblWarning.Location = new System.Drawing.Point(90, 440);
            }
            // Two-phase disables the pulp and NIST options and shows the combined fluid name
            // "liquid/gas" in a disabled box; for example, liquid Water and gas Air give
            // "Water/Air". Color.FromArgb(255, 255, 255, 255) is opaque white.
            if (Convert.ToInt32(this.cboFluidType.SelectedValue.ToString()) == (int)clmelvoLinVeriables.e_FluidType.TwoPhase)
            {

                this.chkPulp.Enabled = false;
                this.chkUseNISTFluid.Enabled = false;
                this.cmbPulpType.Enabled = false;
                this.cmbConsistency.Enabled = false;
                this.lblValveVelocity.Text = "Valve Velocity(" + cboValveOutletUnit.Text + ")"; 
                this.txtOtherFluidName.Text = cboTwoPhaseLiqFluidName.Text + "/" + cboTwoPhaseGasFluidName.Text;
                this.txtOtherFluidName.BackColor = Color.FromArgb(255, 255, 255, 255);
                txtOtherFluidName.Enabled = false;
            }
            else
            {
                txtOtherFluidName.Enabled = true;
            }
            // Only the outermost handler refreshes the displayed text, toggles the two-phase
            // notes, and clears the guard.
            if (!bWasProcessing)
            {
                DisplayTextAsFluidType();
                if (Convert.ToInt32(this.cboFluidType.SelectedValue) == (int)clmelvoLinVeriables.e_FluidType.TwoPhase)
                {
                    lblTwoPhaseNotes.Enabled = true;
                    lblTwoPhaseNotes.Visible = true;
                    lblTwoPhaseNotes.BringToFront();
                }
                else
                {
                    lblTwoPhaseNotes.Enabled = false;
                    lblTwoPhaseNotes.Visible = false;
                    lblTwoPhaseNotes.SendToBack();
                }
                // When a custom valve size is selected for either brand and the store holds
                // OtherValveSize, the Graph_L rows of the current line item are deleted and
                // IsFluidTypeChangedByUser is set.
                if ((this.cboCalrivanValveSize.Text == "Custom [DN Custom]" || this.cboValveSize.Text == "Custom [DN Custom]") && ValveConfigStore.Instance().ValveSize == clmelvoLinVeriables.OtherValveSize)
                {
                    var sqlstring = "Delete from Graph_L WHERE LineItemID=" + ValveConfigStore.Instance().CurrentLineItem;
                    clsObjectClass.objclsCommon.ExecuteQuery(sqlstring, clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString);
                    clmelvoLinVeriables.objclmelvoLinVariables.IsFluidTypeChangedByUser = true;
                }
                this.bIsProcessing = false;
            }
        }
       
        /// <summary>
        /// Publishes the saved warnings to the shared dtWarning before opening the warning dialog
        /// modally, and disposes the dialog once it closes.
        /// </summary>
        private void btnWarning_Click(object sender, EventArgs e)
        {
            clmelvoLinVeriables.objclmelvoLinVariables.dtWarning = dtWarningSaved;
            frmWarningDialog objfrmWarningMessages = new frmWarningDialog();
            objfrmWarningMessages.ShowDialog();
            objfrmWarningMessages.Dispose();
        }
        /// <summary>
        /// A non-empty fluid name is saved, then every column that has a temperature other than
        /// blank or "-" is recomputed. Saturated "(Sat)" and plain temperatures take the same
        /// steps: temperature handling, then the thermodynamic calculation except for steam.
        /// </summary>
        private void cboFluidName_TextChanged_1(object sender, EventArgs e)
        {
            if (cboFluidName.Text != string.Empty)
            {
                sColName = "FluidNameID";
                this.SaveServiceAttributes(ref this.cboFluidName, sColName);
                for (byte i = 1; i <= 5; i++)
                {
                    if (this.pnlServiceCondition.Controls["txtTemperature" + i.ToString()].Text != string.Empty &&
                        this.pnlServiceCondition.Controls["txtTemperature" + i.ToString()].Text != "-")
                    {
                        if (this.pnlServiceCondition.Controls["txtTemperature" + i.ToString()].Text.Contains("(Sat)"))
                        {
                            OnTemperaturechange(i);
                            if (cboFluidType.Text != "Steam")
                            {
                                CommonThermodynamicPropCalc(i);
                            }
                        }
                        else
                        {
                            OnTemperaturechange(i);
                            if (cboFluidType.Text != "Steam")
                            {
                                CommonThermodynamicPropCalc(i);
                            }
                        }
                    }

                }
            }

        }

        /// <summary>
        /// Builds the table of calculated values, prediction methods and one flag column per
        /// scenario, named from the SC1 to SC5 captions. Fluid type "1" gets three rows and "2"
        /// gets one row; any other type returns null. The five captions must differ, since
        /// DataTable rejects duplicate column names.
        /// </summary>
        public System.Data.DataTable CreateApproximationTable()
        {
            System.Data.DataTable dt = null;
            try
            {
                dt = new System.Data.DataTable();
                dt.Columns.Add("Calculated Value");
                dt.Columns.Add("Prediction Method");
                dt.Columns.Add(SC1.Text, typeof(bool));
                dt.Columns.Add(SC2.Text, typeof(bool));
                dt.Columns.Add(SC3.Text, typeof(bool));
                dt.Columns.Add(SC4.Text, typeof(bool));
                dt.Columns.Add(SC5.Text, typeof(bool));
                if (this.cboFluidType.SelectedValue.ToString() == "1")
                {
                    // Column indices 2 to 6 are the five scenario flag columns, so every method
                    // starts enabled for each scenario.
                    for (byte i = 0; i < 3; i++)
                    {
                        DataRow row = dt.NewRow();
                        for (byte j = 2; j < 7; j++)
                        {
                            row[j] = true;
                        }
                        dt.Rows.Add(row);
                    }
                    dt.Rows[0][0] = "Vapour Pressure";
                    dt.Rows[1][0] = "Viscosity";
                    dt.Rows[2][0] = "Specific Gravity";
                    dt.Rows[0][1] = "Lee Kesler ";
                    dt.Rows[1][1] = "Andrades Equation";
                    dt.Rows[2][1] = "Rackett Method Modified \nby Spencer Danner";

                }
                else if (this.cboFluidType.SelectedValue.ToString() == "2")
                {
                    DataRow row = dt.NewRow();
                    for (byte j = 2; j < 7; j++)
                    {
                        row[j] = CheckState.Checked;
                    }
                    dt.Rows.Add(row);
                    dt.Rows[0][0] = "Compressibility Factor";
                    dt.Rows[0][1] = "LRedlich & Knowng Equation";
                }
                else
                {
                    dt = null;
                }
            }
            catch (Exception ex)
            {
                // On any exception the error is shown in a message box and the table is returned
                // in whatever state it reached, which may be partly built.
                frmMsgBox.Show("frmSizingSelection : CreateApproximationTable() -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            return dt;
        }
    }
}
