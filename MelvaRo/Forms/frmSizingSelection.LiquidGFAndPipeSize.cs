/*
 * Handlers for one part of the sizing form: viscosity boxes 4 and 5 and liquid-gravity boxes 1 to
 * 5 compare their values with a reference held in arrServicePara, then pass the text to
 * SaveServiceAttributes under a column name chosen by fluid type. The pipe-size and OD/wall unit
 * combos convert and restore user-typed Other values when the unit changes. The inlet-size combo
 * does the same when the inlet size changes. The handlers share form state: sColName carries the
 * column name into each save, PipeSizeUom and OdWallUom keep the previous unit until the
 * conversions have read it, and bIsProcessing marks an outer pipe handler so that nested calls
 * skip the closing steps.
 */
using System;
using SSizing;
using System.Windows.Forms;


namespace MelvaRo.Forms
{
    public partial class frmSizingSelection : System.Windows.Forms.Form
    {
        #region "assign routines"
        #region textchanged

        /// <summary>
        /// Handles edits to the fourth viscosity box. It sets the box colour and a change flag,
        /// then stores the text under a column picked from cboFluidType, so the same box feeds
        /// different columns for different fluid types.
        /// </summary>
        private void txtViscosity4_TextChanged(object sender, System.EventArgs e)
        {
            // A lone "." becomes "0." with the caret after it, so the text starts with a digit.
            // Assigning Text raises TextChanged again, so this handler first runs on "0." before
            // this call continues.
            if (txtViscosity4.Text == ".")
            {
                txtViscosity4.Text = "0.";
                txtViscosity4.SelectionStart = 2;
            }

            // "-" and "-." are partial numbers still being typed, and "." has already been
            // replaced above. The colour and flag step is skipped for them, but the save further
            // down still runs with the partial text.
            if (txtViscosity4.Text != "." & txtViscosity4.Text != "-" & txtViscosity4.Text != "-.")
            {
                // The | and & operators here do not short-circuit, so cboFluidType.SelectedValue
                // is read even for Gas and Liquid and must not be null. Only Gas, Liquid and
                // two-phase fluids reach the flag logic; Steam and other types just turn black.
                if (cboFluidType.Text == "Gas" | cboFluidType.Text == "Liquid" | Convert.ToInt32(cboFluidType.SelectedValue.ToString()) == (int)melvoLin.clmelvoLinVeriables.e_FluidType.TwoPhase)
                {
                    // & binds tighter than ||, so this reads as (both this box and the flow rate
                    // are empty) or (the fluid name is the Other entry, compared without case). In
                    // either case the value is not checked against the reference.
                    if (txtViscosity4.Text == string.Empty & txtFlowrate4.Text == string.Empty || cboFluidName.Text.ToLower() == melvoLin.clmelvoLinVeriables.G_sOtherDesc.ToLower())
                    {
                        txtViscosity4.ForeColor = System.Drawing.Color.Black;
                    }
                    else
                    {
                        if (this.txtViscosity4.Text != string.Empty)
                        {
                            double dViscosity = 0;

                            // Text that does not parse, such as "1e", leaves both the flag and the
                            // colour as they were.
                            if (double.TryParse(this.txtViscosity4.Text, out dViscosity) == true)
                            {
                                // Slot 0 of arrServicePara[1, 3, ...] holds the reference value
                                // and slot 1 holds the flag. The flag becomes -1 when the parsed
                                // value equals the reference and the flag is not already 1; any
                                // other value sets it to 1. Once it is 1 it stays 1: with
                                // reference 2.5, typing "3" gives 1, and typing "2.5" afterwards
                                // still gives 1.
                                if (arrServicePara[1, 3, 1] != 1 & dViscosity == arrServicePara[1, 3, 0])
                                {
                                    arrServicePara[1, 3, 1] = -1;
                                }
                                else
                                {
                                    // Black is the only colour set in this file; the -1 branch
                                    // leaves whatever colour the box already had.
                                    txtViscosity4.ForeColor = System.Drawing.Color.Black;
                                    arrServicePara[1, 3, 1] = 1;
                                }
                            }
                        }
                        else
                        {
                            // Clearing the box while the flow rate still has text resets the flag
                            // to -1.
                            arrServicePara[1, 3, 1] = -1;
                        }
                    }
                }
                else
                {
                    txtViscosity4.ForeColor = System.Drawing.Color.Black;
                }
            }

            // c is a new box with empty text. It is passed for the column this fluid type does not
            // use, so SaveServiceAttributes gets "" for that column alongside the real value.
            TextBox c = new TextBox();
            c.Text = "";
            // sColName is a field, and each save call reads the name written just before it, so
            // each assignment must stay directly above its call. Gas stores this box as
            // CompressFactor4 and gives ViscositySC4 empty text; Liquid does the reverse; Steam
            // gives both empty text.
            if (cboFluidType.Text == "Gas")
            {
                sColName = "CompressFactor4";
                this.SaveServiceAttributes(ref this.txtViscosity4, this.sColName);

                sColName = "ViscositySC4";
                this.SaveServiceAttributes(ref c, this.sColName);
            }
            else if (cboFluidType.Text == "Liquid")
            {
                sColName = "ViscositySC4";
                this.SaveServiceAttributes(ref this.txtViscosity4, this.sColName);

                sColName = "CompressFactor4";
                this.SaveServiceAttributes(ref c, this.sColName);
            }
            else if (cboFluidType.Text == "Steam")
            {
                sColName = "CompressFactor4";
                this.SaveServiceAttributes(ref c, this.sColName);

                sColName = "ViscositySC4";
                this.SaveServiceAttributes(ref c, this.sColName);
            }
            else if (Convert.ToInt32(cboFluidType.SelectedValue.ToString()) == (int)melvoLin.clmelvoLinVeriables.e_FluidType.TwoPhase)
            {
                sColName = "LiquidGFSC4";
                SaveServiceAttributes(ref txtViscosity4, this.sColName);
            }
        }

        /// <summary>
        /// Follows the same steps as the fourth box, using slot arrServicePara[1, 4, ...] and the
        /// columns ending in 5.
        /// </summary>
        private void txtViscosity5_TextChanged(object sender, System.EventArgs e)
        {
            if (txtViscosity5.Text == ".")
            {
                txtViscosity5.Text = "0.";
                txtViscosity5.SelectionStart = 2;
            }

            if (txtViscosity5.Text != "." & txtViscosity5.Text != "-" & txtViscosity5.Text != "-.")
            {
                // Here only Gas and Liquid reach the flag logic. A two-phase fluid takes the
                // black-only branch, yet its value is still saved below as LiquidGFSC5.
                if (cboFluidType.Text == "Gas" | cboFluidType.Text == "Liquid")
                {
                    if (txtViscosity5.Text == string.Empty & txtFlowrate5.Text == string.Empty || cboFluidName.Text.ToLower() == melvoLin.clmelvoLinVeriables.G_sOtherDesc.ToLower())
                        txtViscosity5.ForeColor = System.Drawing.Color.Black;
                    else
                    {
                        if (this.txtViscosity5.Text != string.Empty)
                        {
                            double dViscosity = 0;

                            if (double.TryParse(this.txtViscosity5.Text, out dViscosity) == true)
                            {
                                // With reference 0 and the flag not yet 1, typing "0" or "0.0"
                                // sets the flag to -1, because both parse to exactly 0.
                                if (arrServicePara[1, 4, 1] != 1 & dViscosity == arrServicePara[1, 4, 0])
                                {
                                    arrServicePara[1, 4, 1] = -1;
                                }
                                else
                                {
                                    txtViscosity5.ForeColor = System.Drawing.Color.Black;
                                    arrServicePara[1, 4, 1] = 1;
                                }
                            }
                        }
                        else
                        {
                            arrServicePara[1, 4, 1] = -1;
                        }
                    }
                }
                else
                    txtViscosity5.ForeColor = System.Drawing.Color.Black;
            }

            // As for the fourth box, c supplies empty text for the column the current fluid type
            // does not use.
            TextBox c = new TextBox();
            c.Text = "";
            if (cboFluidType.Text == "Gas")
            {
                sColName = "CompressFactor5";
                this.SaveServiceAttributes(ref this.txtViscosity5, this.sColName);

                sColName = "ViscositySC5";
                this.SaveServiceAttributes(ref c, this.sColName);
            }
            else if (cboFluidType.Text == "Liquid")
            {
                sColName = "ViscositySC5";
                this.SaveServiceAttributes(ref this.txtViscosity5, this.sColName);

                sColName = "CompressFactor5";
                this.SaveServiceAttributes(ref c, this.sColName);
            }
            else if (cboFluidType.Text == "Steam")
            {
                sColName = "CompressFactor5";
                this.SaveServiceAttributes(ref c, this.sColName);

                sColName = "ViscositySC5";
                this.SaveServiceAttributes(ref c, this.sColName);
            }
            else if (Convert.ToInt32(cboFluidType.SelectedValue.ToString()) == (int)melvoLin.clmelvoLinVeriables.e_FluidType.TwoPhase)
            {
                sColName = "LiquidGFSC5";
                this.SaveServiceAttributes(ref txtViscosity5, this.sColName);
            }
        }

        /// <summary>
        /// Handles the first liquid-gravity box. It follows the same pattern on slot
        /// arrServicePara[2, 0, ...], with the reference check applied to both Liquid and two-phase
        /// fluids.
        /// </summary>
        private void txtLiquidGF1_TextChanged(object sender, System.EventArgs e)
        {
            if (txtLiquidGF1.Text == ".")
            {
                txtLiquidGF1.Text = "0.";
                txtLiquidGF1.SelectionStart = 2;
            }

            if ((txtLiquidGF1.Text != "." & txtLiquidGF1.Text != "-." & txtLiquidGF1.Text != "-"))
            {
                if (cboFluidType.Text == "Liquid" || Convert.ToInt32(cboFluidType.SelectedValue.ToString()) == (int)melvoLin.clmelvoLinVeriables.e_FluidType.TwoPhase)
                {
                    // An empty box with an empty first flow rate, or the Other fluid name, skips
                    // the reference check and only sets black.
                    if (txtLiquidGF1.Text == string.Empty & txtFlowrate1.Text == string.Empty || cboFluidName.Text.ToLower() == melvoLin.clmelvoLinVeriables.G_sOtherDesc.ToLower())
                        txtLiquidGF1.ForeColor = System.Drawing.Color.Black;
                    else
                    {
                        if (this.txtLiquidGF1.Text != string.Empty)
                        {
                            double dLiquidGF = 0;

                            if (double.TryParse(this.txtLiquidGF1.Text, out dLiquidGF) == true)
                            {

                                // Exact equality means that, for example, "1.0" and "1" both parse to
                                // 1 and count as unchanged.
                                if (arrServicePara[2, 0, 1] != 1 & dLiquidGF == arrServicePara[2, 0, 0])
                                {
                                    arrServicePara[2, 0, 1] = -1;
                                }
                                else
                                {
                                    arrServicePara[2, 0, 1] = 1;
                                    txtLiquidGF1.ForeColor = System.Drawing.Color.Black;
                                }
                            }
                        }
                        else
                        {
                            // Emptying the box while the first flow rate has text resets the flag
                            // to -1.
                            arrServicePara[2, 0, 1] = -1;
                        }
                    }
                }
                else
                    txtLiquidGF1.ForeColor = System.Drawing.Color.Black;
            }

            // For two-phase fluids this box feeds MolecularWeightSC1, and otherwise LiquidGFSC1.
            // The choice depends only on SelectedValue, so it also runs for partial input such as
            // "-".
            if (Convert.ToInt32(cboFluidType.SelectedValue.ToString()) == (int)melvoLin.clmelvoLinVeriables.e_FluidType.TwoPhase)
            {
                this.sColName = "MolecularWeightSC1";
                SaveServiceAttributes(ref txtLiquidGF1, this.sColName);
            }
            else
            {
                sColName = "LiquidGFSC1";
                SaveServiceAttributes(ref this.txtLiquidGF1, this.sColName);
            }

        }

        /// <summary>
        /// The second liquid-gravity box matches the first except for slot arrServicePara[2, 1,
        /// ...] and the columns ending in 2.
        /// </summary>
        private void txtLiquidGF2_TextChanged(object sender, System.EventArgs e)
        {
            if (txtLiquidGF2.Text == ".")
            {
                txtLiquidGF2.Text = "0.";
                txtLiquidGF2.SelectionStart = 2;
            }

            if ((txtLiquidGF2.Text != "." & txtLiquidGF2.Text != "-." & txtLiquidGF2.Text != "-"))
            {
                if (cboFluidType.Text == "Liquid" || Convert.ToInt32(cboFluidType.SelectedValue.ToString()) == (int)melvoLin.clmelvoLinVeriables.e_FluidType.TwoPhase)
                {
                    if (txtLiquidGF2.Text == string.Empty & txtFlowrate2.Text == string.Empty || cboFluidName.Text.ToLower() == melvoLin.clmelvoLinVeriables.G_sOtherDesc.ToLower())
                        txtLiquidGF2.ForeColor = System.Drawing.Color.Black;
                    else
                    {
                        if (this.txtLiquidGF2.Text != string.Empty)
                        {
                            double dLiquidGF = 0;

                            if (double.TryParse(this.txtLiquidGF2.Text, out dLiquidGF) == true)
                            {
                                if (arrServicePara[2, 1, 1] != 1 & dLiquidGF == arrServicePara[2, 1, 0])
                                {
                                    arrServicePara[2, 1, 1] = -1;
                                }
                                else
                                {
                                    arrServicePara[2, 1, 1] = 1;
                                    txtLiquidGF2.ForeColor = System.Drawing.Color.Black;
                                }
                            }
                        }
                        else
                        {
                            arrServicePara[2, 1, 1] = -1;
                        }
                    }
                }
                else
                    txtLiquidGF2.ForeColor = System.Drawing.Color.Black;
            }

            if (Convert.ToInt32(cboFluidType.SelectedValue.ToString()) == (int)melvoLin.clmelvoLinVeriables.e_FluidType.TwoPhase)
            {
                this.sColName = "MolecularWeightSC2";
                SaveServiceAttributes(ref txtLiquidGF2, this.sColName);
            }
            else
            {
                sColName = "LiquidGFSC2";
                SaveServiceAttributes(ref this.txtLiquidGF2, this.sColName);
            }
        }

        /// <summary>
        /// Third box, on slot arrServicePara[2, 2, ...]. Unlike boxes 1 and 2, only Liquid reaches
        /// the flag logic, so two-phase input just turns black but is still saved as
        /// MolecularWeightSC3.
        /// </summary>
        private void txtLiquidGF3_TextChanged(object sender, System.EventArgs e)
        {
            if (txtLiquidGF3.Text == ".")
            {
                txtLiquidGF3.Text = "0.";
                txtLiquidGF3.SelectionStart = 2;
            }

            if ((txtLiquidGF3.Text != "." & txtLiquidGF3.Text != "-." & txtLiquidGF3.Text != "-"))
            {
                if (cboFluidType.Text == "Liquid")
                {
                    if (txtLiquidGF3.Text == string.Empty & txtFlowrate3.Text == string.Empty || cboFluidName.Text.ToLower() == melvoLin.clmelvoLinVeriables.G_sOtherDesc.ToLower())
                        txtLiquidGF3.ForeColor = System.Drawing.Color.Black;
                    else
                    {
                        if (this.txtLiquidGF3.Text != string.Empty)
                        {
                            double dLiquidGF = 0;

                            if (double.TryParse(this.txtLiquidGF3.Text, out dLiquidGF) == true)
                            {
                                if (arrServicePara[2, 2, 1] != 1 & dLiquidGF == arrServicePara[2, 2, 0])
                                {
                                    arrServicePara[2, 2, 1] = -1;
                                }
                                else
                                {
                                    arrServicePara[2, 2, 1] = 1;
                                    txtLiquidGF3.ForeColor = System.Drawing.Color.Black;
                                }
                            }
                        }
                        else
                        {
                            arrServicePara[2, 2, 1] = -1;
                        }
                    }
                }
                else
                    txtLiquidGF3.ForeColor = System.Drawing.Color.Black;
            }

            if (Convert.ToInt32(cboFluidType.SelectedValue.ToString()) == (int)melvoLin.clmelvoLinVeriables.e_FluidType.TwoPhase)
            {
                this.sColName = "MolecularWeightSC3";
                SaveServiceAttributes(ref txtLiquidGF3, this.sColName);
            }
            else
            {
                sColName = "LiquidGFSC3";
                SaveServiceAttributes(ref this.txtLiquidGF3, this.sColName);
            }
        }

        /// <summary>
        /// Fourth box, on slot arrServicePara[2, 3, ...], with the Liquid-only check and the
        /// columns ending in 4.
        /// </summary>
        private void txtLiquidGF4_TextChanged(object sender, System.EventArgs e)
        {
            if (txtLiquidGF4.Text == ".")
            {
                txtLiquidGF4.Text = "0.";
                txtLiquidGF4.SelectionStart = 2;
            }

            if ((txtLiquidGF4.Text != "." & txtLiquidGF4.Text != "-" & txtLiquidGF4.Text != "-."))
            {
                if (cboFluidType.Text == "Liquid")
                {
                    if (txtLiquidGF4.Text == string.Empty & txtFlowrate4.Text == string.Empty || cboFluidName.Text.ToLower() == melvoLin.clmelvoLinVeriables.G_sOtherDesc.ToLower())
                        txtLiquidGF4.ForeColor = System.Drawing.Color.Black;
                    else
                    {
                        if (this.txtLiquidGF4.Text != string.Empty)
                        {
                            double dLiquidGF = 0;

                            if (double.TryParse(this.txtLiquidGF4.Text, out dLiquidGF) == true)
                            {
                                if (arrServicePara[2, 3, 1] != 1 & dLiquidGF == arrServicePara[2, 3, 0])
                                {
                                    arrServicePara[2, 3, 1] = -1;
                                }
                                else
                                {
                                    arrServicePara[2, 3, 1] = 1;
                                    txtLiquidGF4.ForeColor = System.Drawing.Color.Black;
                                }
                            }
                        }
                        else
                        {
                            arrServicePara[2, 3, 1] = -1;
                        }
                    }
                }
                else
                    txtLiquidGF4.ForeColor = System.Drawing.Color.Black;
            }

            if (Convert.ToInt32(cboFluidType.SelectedValue.ToString()) == (int)melvoLin.clmelvoLinVeriables.e_FluidType.TwoPhase)
            {
                this.sColName = "MolecularWeightSC4";
                SaveServiceAttributes(ref txtLiquidGF4, this.sColName);
            }
            else
            {
                sColName = "LiquidGFSC4";
                SaveServiceAttributes(ref this.txtLiquidGF4, this.sColName);
            }
        }

        /// <summary>
        /// Fifth box, on slot arrServicePara[2, 4, ...], with the Liquid-only check and the columns
        /// ending in 5.
        /// </summary>
        private void txtLiquidGF5_TextChanged(object sender, System.EventArgs e)
        {
            if (txtLiquidGF5.Text == ".")
            {
                txtLiquidGF5.Text = "0.";
                txtLiquidGF5.SelectionStart = 2;
            }
            if ((txtLiquidGF5.Text != "-" & txtLiquidGF5.Text != "-." & txtLiquidGF5.Text != "."))
            {
                if (this.cboFluidType.Text == "Liquid")
                {
                    if (txtLiquidGF5.Text == string.Empty & txtFlowrate5.Text == string.Empty || cboFluidName.Text.ToLower() == melvoLin.clmelvoLinVeriables.G_sOtherDesc.ToLower())
                        txtLiquidGF5.ForeColor = System.Drawing.Color.Black;
                    else
                    {
                        if (this.txtLiquidGF5.Text != string.Empty)
                        {
                            double dLiquidGF = 0;

                            if (double.TryParse(this.txtLiquidGF5.Text, out dLiquidGF) == true)
                            {
                                if (arrServicePara[2, 4, 1] != 1 & dLiquidGF == arrServicePara[2, 4, 0])
                                {
                                    arrServicePara[2, 4, 1] = -1;
                                }
                                else
                                {
                                    arrServicePara[2, 4, 1] = 1;
                                    txtLiquidGF5.ForeColor = System.Drawing.Color.Black;
                                }
                            }
                        }
                        else
                        {
                            arrServicePara[2, 4, 1] = -1;
                        }
                    }
                }
                else
                    txtLiquidGF5.ForeColor = System.Drawing.Color.Black;
            }

            if (Convert.ToInt32(cboFluidType.SelectedValue.ToString()) == (int)melvoLin.clmelvoLinVeriables.e_FluidType.TwoPhase)
            {
                this.sColName = "MolecularWeightSC5";
                SaveServiceAttributes(ref txtLiquidGF5, this.sColName);
            }
            else
            {
                sColName = "LiquidGFSC5";
                SaveServiceAttributes(ref this.txtLiquidGF5, this.sColName);
            }
        }

        /// <summary>
        /// Runs when the pipe-size unit changes. It captures typed Other sizes, ODs and custom
        /// walls, rebuilds both size lists for the new unit, reselects the earlier sizes and
        /// schedules, writes back and converts the typed values, and then records the new unit.
        /// </summary>
        private void cboPipesizeuom_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
            // bIsPrcg is true when an outer pipe handler already holds bIsProcessing. In that case
            // this call does not claim the flag and skips Od_WallThicknessUomShowHide at the end.
            Boolean bIsPrcg=false;
            if (!bIsProcessing)
            {
                bIsProcessing = true;
            }
            else
            {
                bIsPrcg = true;
            }

            // While the form is loading, the capture and rebuild are skipped, but the unit is
            // still saved and the label is still set further down.
            if (!this.bFormLoading)
            {
                String sPipeInSize="", sPipeOutSize="", sPipeInSch="", sPipeOutSch="", sPipeInOD="", sPipeOutOD="",sPipeInWall="", sPipeOutWall="";
                Int32 iPipeInSchVal = 0, iPipeOutSchVal = 0;

                // Convert.ToInt32 of a null value returns 0, so these tests do not throw when
                // nothing is selected. The typed text is captured now and written back after the
                // lists are rebuilt.
                if (cboPipeInSize.SelectedValue!=null & Convert.ToInt32(cboPipeInSize.SelectedValue)== melvoLin.clmelvoLinVeriables.OtherValveSize  )
                {
                    sPipeInSize = txtPipeInSize.Text;
                    sPipeInOD = txtPipeInOD.Text ;
                }
               
                if (Convert.ToInt32(cboPipeOutSize.SelectedValue)== melvoLin.clmelvoLinVeriables.OtherValveSize )
                {
                    sPipeOutSize = txtPipeOutSize.Text;
                    sPipeOutOD =txtPipeOutOD.Text;
                }

                // A schedule value of 100, or no schedule at all, marks a user-typed wall and
                // schedule. These are captured in the same way as the Other sizes.
                if (cboPipeInSch.SelectedValue !=null)
                {
                    if (cboPipeInSch.SelectedValue.ToString() == "100")
                    {
                        sPipeInWall =txtPipeInWall .Text;
                        sPipeInSch = txtPipeInSch.Text;
                    }
                }
                else if (cboPipeInSch.SelectedValue == null)
                {
                    sPipeInWall = txtPipeInWall.Text;
                    sPipeInSch = txtPipeInSch.Text;
                }

                if (cboPipeOutSch.SelectedValue !=null)
                {
                if (cboPipeOutSch.SelectedValue.ToString() == "100")
                {
                        sPipeOutWall = txtPipeOutWall .Text;
                        sPipeOutSch =  txtpipeOutSch.Text;
                    }
                }
                else  if (cboPipeOutSch.SelectedValue == null)
                {
                    sPipeOutWall =  txtPipeOutWall.Text;
                    sPipeOutSch = txtpipeOutSch.Text;
                }

                // This is true unless both sizes are Other. The current selections are read, each
                // list not set to Other is rebuilt for the new unit, and earlier sizes and
                // schedules are reselected when they are still present.
                if (Convert.ToInt32(cboPipeInSize.SelectedValue) != melvoLin.clmelvoLinVeriables.OtherValveSize || !(Convert.ToInt32(cboPipeOutSize.SelectedValue) == melvoLin.clmelvoLinVeriables.OtherValveSize))
                {
                    // pipeinsize and pipeoutsize are fields. When a combo has no value, they keep
                    // whatever an earlier call stored.
                    if (cboPipeInSize.SelectedValue!=null)
                     pipeinsize = Convert.ToInt16(cboPipeInSize.SelectedValue.ToString());
                    if (cboPipeOutSize.SelectedValue != null)
                     pipeoutsize = Convert.ToInt16(cboPipeOutSize.SelectedValue.ToString());

                    if (cboPipeInSch.SelectedValue != null)
                     iPipeInSchVal = Convert.ToInt32(cboPipeInSch.SelectedValue.ToString());
                    if (cboPipeOutSch.SelectedValue != null)
                     iPipeOutSchVal = Convert.ToInt32(cboPipeOutSch.SelectedValue.ToString());

                    //---Pipe In size
                    if (cboPipeInSize.SelectedValue != null && !(Convert.ToInt32(cboPipeInSize.SelectedValue.ToString()) == melvoLin.clmelvoLinVeriables.OtherValveSize))
                        Classes.clsObjectClass.objclsSizingSelection.PopPipeInOutSize(ref cboPipeInSize, cboPipesizeuom.SelectedValue.ToString ());
                    //---Pipe Out size
                    if (cboPipeOutSize.SelectedValue != null && !(Convert.ToInt32(cboPipeOutSize.SelectedValue.ToString()) == melvoLin.clmelvoLinVeriables.OtherValveSize))
                        Classes.clsObjectClass.objclsSizingSelection.PopPipeInOutSize(ref cboPipeOutSize, cboPipesizeuom.SelectedValue.ToString());

                    // A size is reselected only when FindInCombo reports it in the rebuilt list; a
                    // size of 0 means nothing was read.
                    if (pipeinsize != 0 && !(pipeinsize == melvoLin.clmelvoLinVeriables.OtherValveSize) ) if (FindInCombo(ref cboPipeInSize, pipeinsize)) cboPipeInSize.SelectedValue = pipeinsize;
                    if (pipeoutsize != 0 ) if (FindInCombo(ref cboPipeOutSize, pipeoutsize)) cboPipeOutSize.SelectedValue = pipeoutsize;

                    // If the old schedule is not in the list, SelectedValue reads back null and
                    // the first schedule is chosen instead.
                    if (iPipeInSchVal != 0)
                    {

                        cboPipeInSch.SelectedValue = iPipeInSchVal;
                        
                        if (cboPipeInSch.SelectedValue == null && cboPipeInSch.Items.Count > 0) 
                            cboPipeInSch.SelectedIndex = 0;
                    }
                    if (iPipeOutSchVal != 0)
                    {
                       
                        cboPipeOutSch.SelectedValue = iPipeOutSchVal;
                        if (cboPipeOutSch.SelectedValue == null && cboPipeOutSch.Items.Count > 0) cboPipeOutSch.SelectedIndex = 0;
                    }
                }
                
                else if (Convert.ToInt32(cboPipeInSize.SelectedValue) == melvoLin.clmelvoLinVeriables.OtherValveSize || Convert.ToInt32(cboPipeOutSize.SelectedValue) == melvoLin.clmelvoLinVeriables.OtherValveSize)
                {
                    Classes.clsObjectClass.objclsSizingSelection.PopPipeInOutSize(ref cboPipeInSize, cboPipesizeuom.SelectedValue.ToString());
                    Classes.clsObjectClass.objclsSizingSelection.PopPipeInOutSize(ref cboPipeOutSize, cboPipesizeuom.SelectedValue.ToString());
                    cboPipeInSize.SelectedValue = melvoLin.clmelvoLinVeriables.OtherValveSize;
                }

                // A null SelectedValue throws here and is handled by the catch below. The typed
                // inlet size is converted from the previous unit, PipeSizeUom, to the new one and
                // rounded to 2 places; for example, a result of 2.345678 shows as 2.35. The Other
                // description text itself is left unconverted.
                if (Convert.ToInt32(cboPipeInSize.SelectedValue.ToString()) == melvoLin.clmelvoLinVeriables.OtherValveSize)
                {
                    txtPipeInSize.Text = sPipeInSize;
                    txtPipeInOD.Text =  sPipeInOD;
                    if (txtPipeInSize.Text != melvoLin.clmelvoLinVeriables.G_sOtherDesc)
                        if (!string.IsNullOrEmpty(txtPipeInSize.Text))
                            txtPipeInSize.Text = Math.Round(this.objUnitconv.ConvertLength(Convert.ToDouble(txtPipeInSize.Text), PipeSizeUom, cboPipesizeuom.SelectedValue.ToString()), 2).ToString();

                }

                if ((Convert.ToInt32(cboPipeOutSize.SelectedValue.ToString()) == melvoLin.clmelvoLinVeriables.OtherValveSize))
                {
                    txtPipeOutSize.Text = sPipeOutSize;
                    txtPipeOutOD.Text = sPipeOutOD;
                    if (txtPipeOutSize.Text != melvoLin.clmelvoLinVeriables.G_sOtherDesc)
                        if (!string.IsNullOrEmpty(txtPipeOutSize.Text))
                            txtPipeOutSize.Text  = Math.Round(this.objUnitconv.ConvertLength(Convert.ToDouble(txtPipeOutSize.Text), PipeSizeUom, cboPipesizeuom.SelectedValue.ToString()), 2).ToString();
                }
                 // Typed walls and schedule text are written back only while the schedule is still
                 // custom, meaning 100 or no value.
                 if (cboPipeInSch.SelectedValue == null || Convert.ToDouble(cboPipeInSch.SelectedValue.ToString()) == 100)
                 {
                     txtPipeInWall.Text = sPipeInWall;
                     txtPipeInSch.Text = sPipeInSch;
                 }
                 if (cboPipeOutSch.SelectedValue == null || Convert.ToDouble(cboPipeOutSch.SelectedValue.ToString()) == 100)
                 {
                     txtPipeOutWall.Text = sPipeOutWall;
                     txtpipeOutSch.Text = sPipeOutSch;
                 }
                 if (!IsDataLoading)
                 {
                     if (melvoLin.ValveConfigStore.Instance().ValveSeriesID != 0)
                     {
                     }
                 }                
            }

                // This runs even during load. PipeSizeUom must change only after the conversions
                // above, which read it as the old unit. The label shows "(DN)" for millimetres and
                // "(NPS)" for any other unit.
                SaveServiceAttributes(ref cboPipesizeuom, "PipeSizeuom");
                PipeSizeUom = cboPipesizeuom.SelectedValue.ToString();
                if (PipeSizeUom == "mm")
                {
                    lblPipeUOM.Text = "(DN)";

                }
                else
                {
                    lblPipeUOM.Text = "(NPS)";

                }
                bIsProcessing = false;
                // Only a call that claimed the flag itself refreshes the OD and wall unit display.
                if (!bIsPrcg)
                {
                    bIsProcessing = false;
                    Od_WallThicknessUomShowHide();
                }                
            }
            catch (Exception)
            {
                bIsProcessing = false;
                if (cboPipesizeuom.SelectedValue != null)
                {
                    SaveServiceAttributes(ref cboPipesizeuom, "PipeSizeuom");
                    PipeSizeUom = cboPipesizeuom.SelectedValue.ToString();
                    lblPipeUOM.Text = PipeSizeUom == "mm" ? "(DN)" : "(NPS)";
                }
            }
            

        }

        /// <summary>
        /// Converts the entered OD and wall values from the previous OD/wall unit (OdWallUom) to
        /// the new one, rounded to 2 places. Standard values are then refreshed from FillPipeODAndWall,
        /// and the user-entered Other OD and schedule-100 wall are kept.
        /// </summary>
        private void cboOdWalluom_SelectedIndexChanged(object sender, System.EventArgs e)
        {

            if (!this.bFormLoading)
            {
                if (!string.IsNullOrEmpty(txtPipeInOD.Text))
                    txtPipeInOD.Text = Math.Round(this.objUnitconv.ConvertLength(Convert.ToDouble(txtPipeInOD.Text), OdWallUom, cboOdWalluom.SelectedValue.ToString()), 2).ToString();
                if (!string.IsNullOrEmpty(txtPipeOutOD.Text))
                    txtPipeOutOD.Text = Math.Round(this.objUnitconv.ConvertLength(Convert.ToDouble(txtPipeOutOD.Text), OdWallUom, cboOdWalluom.SelectedValue.ToString()), 2).ToString();

                if (!string.IsNullOrEmpty(txtPipeInWall.Text))
                    txtPipeInWall.Text = Math.Round(this.objUnitconv.ConvertLength(Convert.ToDouble(txtPipeInWall.Text), OdWallUom, cboOdWalluom.SelectedValue.ToString()), 2).ToString();
                if (!string.IsNullOrEmpty(txtPipeOutWall.Text))
                    txtPipeOutWall.Text = Math.Round(this.objUnitconv.ConvertLength(Convert.ToDouble(txtPipeOutWall.Text), OdWallUom, cboOdWalluom.SelectedValue.ToString()), 2).ToString();

                // Sizes and schedules default to 0 when a combo has no value.
                Int32 PipeInsCH = 0, PipeInSize = 0, PipeoutSize = 0, PipeoutSch = 0;

                if (cboPipeInSize.SelectedValue != null )
                    PipeInSize = Convert.ToInt32(cboPipeInSize.SelectedValue.ToString());
                if (cboPipeInSch.SelectedValue != null )
                    PipeInsCH = Convert.ToInt32(cboPipeInSch.SelectedValue.ToString());

                if (cboPipeInSize.SelectedValue != null  && cboPipeInSch.SelectedValue !=null)
                {
                    Double dInOD = Convert.ToDouble(txtPipeInOD.Text == string.Empty ? null : txtPipeInOD.Text);
                    Double dInWall = Convert.ToDouble(txtPipeInWall.Text == string.Empty ? null : txtPipeInWall.Text);

                    Classes.clsObjectClass.objclsSizingSelection.FillPipeODAndWall(PipeInSize, PipeInsCH, ref this.txtPipeInOD, ref this.txtPipeInWall, cboOdWalluom.SelectedValue.ToString());

                    // Only an Other size keeps its typed OD, and only schedule 100 keeps its typed
                    // wall. All other cases keep the values FillPipeODAndWall wrote.
                    if (Convert.ToDouble(cboPipeInSize.SelectedValue) == melvoLin.clmelvoLinVeriables.OtherValveSize)
                        this.txtPipeInOD.Text = Convert.ToString(dInOD);
                    if (Convert.ToDouble(cboPipeInSch.SelectedValue) == 100)
                        this.txtPipeInWall.Text = Convert.ToString(dInWall);

                }
                if (cboPipeOutSize.SelectedValue  != null )
                    PipeoutSize = Convert.ToInt32(cboPipeOutSize.SelectedValue.ToString());
                if (cboPipeOutSch.SelectedValue != null )
                    PipeoutSch = Convert.ToInt32(cboPipeOutSch.SelectedValue.ToString());

                // The outlet is refreshed in the same way, keeping its typed OD for Other and its
                // typed wall for schedule 100.
                if (cboPipeOutSize.SelectedValue != null  && cboPipeOutSch.SelectedValue !=null)
                {
                    Double dOutOD = Convert.ToDouble(txtPipeOutOD.Text == string.Empty ? null: txtPipeOutOD.Text);
                    Double dOutWall = Convert.ToDouble(txtPipeOutWall.Text == string.Empty ? null : txtPipeOutWall.Text);

                    Classes.clsObjectClass.objclsSizingSelection.FillPipeODAndWall(PipeoutSize, PipeoutSch, ref this.txtPipeOutOD, ref this.txtPipeOutWall, cboOdWalluom.SelectedValue.ToString());

                    if (Convert.ToDouble(cboPipeOutSize.SelectedValue) == melvoLin.clmelvoLinVeriables.OtherValveSize)
                        this.txtPipeOutOD.Text = Convert.ToString(dOutOD);
                    if (Convert.ToDouble(cboPipeOutSch.SelectedValue) == 100  || cboPipeOutSch.SelectedValue == null)
                        this.txtPipeOutWall.Text = Convert.ToString(dOutWall);
                }
            }
            // OdWallUom is updated last, so the conversions above still read the unit being left.
            SaveServiceAttributes(ref this.cboOdWalluom, "PipeODWalluom");
            OdWallUom = cboOdWalluom.SelectedValue.ToString();
        }

        /// <summary>
        /// Runs when the inlet size changes. The outlet size is set to match the inlet, the inlet
        /// schedule list is rebuilt for the new size, the OD boxes become editable only for Other,
        /// and user-typed walls and schedules are carried across.
        /// </summary>
        private void cboPipeInSize_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // dPrevPipeInSch is filled only by an outermost call. A value of -1 means there was no
            // schedule value, and it becomes 100 at the end.
            Double dPrevPipeInSch = 0;
            Boolean bIsCalled = false;

            // When cboPipesizeuom_SelectedIndexChanged or another handler already holds
            // bIsProcessing, for example while it sets cboPipeInSize.SelectedValue, bIsCalled is
            // set and the final schedule restore and Od_WallThicknessUomShowHide are left to that
            // outer call.
            if (!bIsProcessing)
            {
                
                if (cboPipeInSch.SelectedValue != null)
                    dPrevPipeInSch = Convert.ToDouble(cboPipeInSch.SelectedValue);
                else
                    dPrevPipeInSch = -1;

                bIsProcessing = true;
            }
            else
            {
                bIsCalled = true;
            }


            Double PipeInWall = 0;
            Double PipeOutWall = 0;

                // Walls count as typed when the schedule is 100 or has no value. They are read now
                // because the Other branch below clears the wall boxes, and they are written back
                // near the end.
                if ((cboPipeInSch.SelectedValue == null || cboPipeInSch.SelectedValue.ToString() == "100") && txtPipeInWall.Text != string.Empty)
                {
                    PipeInWall = Convert.ToDouble(txtPipeInWall.Text);
                }
            if ( (cboPipeOutSch.SelectedValue == null || cboPipeOutSch.SelectedValue.ToString() == "100")&& txtPipeOutWall.Text != string.Empty)
                PipeOutWall = Convert.ToDouble(txtPipeOutWall.Text);

            // pipeInsch and pipeOutsch are fields that hold the schedules to reselect after the
            // lists change.
            if (cboPipeInSch.SelectedValue != null )
                pipeInsch = Convert.ToInt32(cboPipeInSch.SelectedValue.ToString());
            if (cboPipeOutSch.SelectedValue != null )
                pipeOutsch = Convert.ToInt32(cboPipeOutSch.SelectedValue.ToString());

            if (cboPipeInSize.SelectedValue !=null)
            {
                Int32 iPipeInSize = 0;
                string sSchVal = "0";

                SetOtherValue(ref cboPipeInSize, ref txtPipeInSize);

                iPipeInSize = Convert.ToInt32(cboPipeInSize.SelectedValue.ToString());
                if (cboPipeInSch.SelectedValue != null)
                    sSchVal = cboPipeInSch.SelectedValue.ToString();
                // Every inlet change sets the outlet size to the same value, so both sides stay
                // matched unless the user changes the outlet afterwards.
                cboPipeOutSize.SelectedValue = iPipeInSize;

               // Rebuilds the inlet schedule list for the new size; the earlier selection is set
               // again below.
               Classes.clsObjectClass.objclsSizingSelection.PopPipeInSch(iPipeInSize, ref cboPipeInSch);
                // An Other size lets the user type both ODs, shown on an orange background;
                // standard sizes lock both OD boxes in grey.
                if (Convert.ToDouble(cboPipeInSize.SelectedValue) == melvoLin.clmelvoLinVeriables.OtherValveSize)
                {
                    this.txtPipeInOD.ReadOnly = false;
                    this.txtPipeInOD.BackColor = System.Drawing.Color.FromArgb(255, 215, 150);
                    this.txtPipeOutOD.ReadOnly = false;
                    this.txtPipeOutOD.BackColor = System.Drawing.Color.FromArgb(255, 215, 150);
                }
                else
                {
                    this.txtPipeInOD.ReadOnly = true;
                    this.txtPipeInOD.BackColor = System.Drawing.Color.Gainsboro;
                    this.txtPipeOutOD.ReadOnly = true;
                    this.txtPipeOutOD.BackColor = System.Drawing.Color.Gainsboro;
                }
            }

            // If the earlier schedule is not in the new list, the first entry is taken.
            if (pipeInsch != 0 && cboPipeInSch.DataSource != null)
            {
                cboPipeInSch.SelectedValue = pipeInsch ;
                if (cboPipeInSch.SelectedValue == null && cboPipeInSch.Items.Count > 0) cboPipeInSch.SelectedIndex = 0;
            }
            if (pipeOutsch != 0)
            {
                if (cboPipeOutSch.DataSource != null)
                {
                    cboPipeOutSch.SelectedValue = pipeOutsch;
                    if (cboPipeOutSch.SelectedValue == null && cboPipeOutSch.Items.Count > 0) cboPipeOutSch.SelectedIndex = 0;
                }
            }

            SaveServiceAttributes(ref this.cboPipeInSize, "PipeInSizeID");

            // For Other, the outlet follows to Other and both schedule combos lose their data
            // source, so they have no value, which is the custom case. The typed schedule and size
            // boxes come to the front on orange, and the OD and wall boxes are cleared.
            if (cboPipeInSize.DataSource !=null && cboPipeInSize.SelectedValue != null)
                {
                if (Convert.ToInt32(cboPipeInSize.SelectedValue.ToString()) == melvoLin.clmelvoLinVeriables.OtherValveSize)
                {
                    if (Convert.ToInt32(cboPipeInSize.SelectedValue.ToString()) == melvoLin.clmelvoLinVeriables.OtherValveSize)
                        cboPipeOutSize.SelectedValue = melvoLin.clmelvoLinVeriables.OtherValveSize;

                    cboPipeInSch.DataSource = null;
                    cboPipeOutSch.DataSource = null;

                    txtPipeInSch.BringToFront();
                    txtPipeInSch.Visible = true;
                    txtpipeOutSch.BringToFront();
                    txtPipeInOD.Text = string.Empty;
                    txtPipeOutOD.Text = string.Empty;
                    txtPipeInWall.Text = string.Empty;
                    txtPipeOutWall.Text = string.Empty;
                    cboPipeOutSch.DataSource = null;

                      if (Convert.ToInt32(cboPipeInSize.SelectedValue.ToString()) == melvoLin.clmelvoLinVeriables.OtherValveSize)
                        {
                            this.txtPipeInSize.BringToFront();
                            this.txtPipeOutSize.BringToFront();

                            this.txtPipeInSize.BackColor = System.Drawing.Color.FromArgb(255, 215, 150);
                            this.txtPipeOutSize.BackColor = System.Drawing.Color.FromArgb(255, 215, 150);
                        }
                }
                else
                {
                    // A standard size brings the combo back to the front and empties the typed
                    // size.
                    cboPipeInSize.BringToFront();
                    txtPipeInSize.Text = string.Empty;
                }

            }
            // Restores the walls captured above. If no wall was captured, the box shows "0".
            if (cboPipeInSch.SelectedValue ==null || cboPipeInSch.SelectedValue.ToString() == "100")
                txtPipeInWall.Text = PipeInWall.ToString();
            if (cboPipeOutSch.SelectedValue == null || cboPipeOutSch.SelectedValue.ToString()=="100")
            txtPipeOutWall.Text = PipeOutWall.ToString();

            // Only the outermost call clears bIsProcessing and reselects the schedule held before
            // the change, or 100 when there was none. If that value is not in the list, the first
            // entry is used; a schedule combo whose data source was cleared is left without a
            // value.
            if (!bIsCalled)
            {
                bIsProcessing = false;
                if (cboPipeInSch.SelectedValue != null)
                {
                    if (dPrevPipeInSch != -1)
                        cboPipeInSch.SelectedValue = dPrevPipeInSch;
                    else
                        cboPipeInSch.SelectedValue = 100;

                    if (cboPipeInSch.SelectedValue == null)
                        cboPipeInSch.SelectedIndex = 0;
                }

                Od_WallThicknessUomShowHide();
            }
        }

        #endregion
        #endregion
    }
}
