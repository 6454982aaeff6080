/*
 * Keeps each service's fluid property entries in step with the chosen fluid type as the user
 * types, for up to five services. Vapour pressure, critical pressure and viscosity text boxes each
 * have a TextChanged handler, and every handler first turns a lone "." into "0.". The vapour
 * pressure and viscosity handlers then compare the entry with the default held in arrServicePara
 * and record a 1 or -1 flag beside it. Each handler then routes its text box to a storage column
 * picked by fluid type through SaveServiceAttributes, setting the shared sColName field just
 * before every call and passing a blank throwaway TextBox to write the column that fluid type
 * leaves empty. The vapour pressure handlers end by calling ChkVapourPressure with the 1-based
 * service number.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MelvaRo.Forms
{

    public partial class frmSizingSelection : Form
    {
        /// <summary>
        /// Handles service 1, which uses row 0 of arrServicePara and arrCustomVapourPressure. The
        /// handlers for services 2 to 5 repeat these steps on rows 1 to 4 with one difference: here
        /// the default-versus-custom check runs for liquids and for two-phase fluids, while
        /// services 2 to 5 run it for liquids only.
        /// </summary>
        private void txtVapourPressure1_TextChanged(object sender, System.EventArgs e)
        {
            // Setting Text raises TextChanged again, so a nested call handles "0." before this
            // call goes on. Setting Text also moves the caret to the start, and SelectionStart = 2
            // puts it back after the dot so typing continues.
            if (txtVapourPressure1.Text == ".")
            {
                txtVapourPressure1.Text = "0.";
                txtVapourPressure1.SelectionStart = 2;
            }
            // Half-typed numbers ("-", "-." and ".") are skipped so that they leave the stored
            // flag and custom value alone. Nothing is tracked while bIsProcessing is true, but the
            // column saving further down still runs.
            if (txtVapourPressure1.Text != "-" & txtVapourPressure1.Text != "-." & txtVapourPressure1.Text != "." & bIsProcessing == false)
            {
                // Only liquids and two-phase fluids track a custom vapour pressure for this
                // service. Every other fluid type takes the else branch, which only sets the text
                // to black.
                if (cboFluidType.Text == "Liquid" || Convert.ToInt32(cboFluidType.SelectedValue.ToString()) == (int)melvoLin.clmelvoLinVeriables.e_FluidType.TwoPhase)
                {
                    // Nothing is compared in two cases: the box and the flow rate are both empty,
                    // or the fluid name equals G_sOtherDesc ignoring case. Either case empties the
                    // custom row, and the flag keeps its old value. The two assignments after this
                    // if/else then write the current text and unit into that same row.
                    if ((txtVapourPressure1.Text == string.Empty && txtFlowrate1.Text == string.Empty) || cboFluidName.Text.ToLower() == melvoLin.clmelvoLinVeriables.G_sOtherDesc.ToLower())
                    {
                        txtVapourPressure1.ForeColor = Color.Black;
                        arrCustomVapourPressure[0, 0] = string.Empty;
                        arrCustomVapourPressure[0, 1] = string.Empty;
                    }
                    else if (txtVapourPressure1.Text != string.Empty)
                    {
                        // Receives the parsed value. It is read only when TryParse succeeds.
                        double dCustomVapourPress = 0;
                        // Text that does not parse, such as "1.2.3", leaves the flag and the
                        // colour as they were. The raw text is still stored in
                        // arrCustomVapourPressure below.
                        if (double.TryParse(txtVapourPressure1.Text, out dCustomVapourPress))
                        {
                            // Read arrServicePara as [parameter, service, slot]. Slot 0 holds the
                            // default and slot 1 holds a flag: 1 means the user's own value, -1
                            // means the value matches the default. The default is converted from
                            // the inlet pressure unit to the vapour pressure unit, and both
                            // numbers are rounded to 2 places. For example, a default that
                            // converts to 2.338 and a typed 2.341 both round to 2.34, so a fresh
                            // entry gets -1. Once the flag is 1, this test is true on every later
                            // parse, so the flag stays 1.
                            if (arrServicePara[0, 0, 1] == 1 || Math.Round(dCustomVapourPress, 2) != Math.Round(PressureUnitChange(arrServicePara[0, 0, 0], cboInletPressureUnit.SelectedValue.ToString(), cboVapourPressUnit.SelectedValue.ToString()), 2))
                            {
                                txtVapourPressure1.ForeColor = Color.Black;
                                // Marks the entry as the user's own value. Later calls keep it at
                                // 1 because of the first operand of the test above.
                                arrServicePara[0, 0, 1] = 1;
                            }
                            else
                            {
                                // Reached only when the flag was not already 1 and the rounded
                                // values are equal.
                                arrServicePara[0, 0, 1] = -1;
                            }
                        }
                    }
                    else
                    {
                        // Reached when the box is empty but a flow rate is present. In this
                        // handler it is the only branch that can reset a flag already set to 1.
                        arrServicePara[0, 0, 1] = -1;
                    }
                }
                else
                {
                    // The handlers in this file only ever set the foreground colour to black.
                    txtVapourPressure1.ForeColor = Color.Black;
                }
                // Stores the raw text together with the SelectedValue of the vapour pressure unit
                // combo, so the custom value stays paired with the unit it was typed in.
                arrCustomVapourPressure[0, 0] = txtVapourPressure1.Text;
                arrCustomVapourPressure[0, 1] = cboVapourPressUnit.SelectedValue.ToString();
            }
            // For gas, this box's text is saved to SpHeatRatio1 and a blank TextBox empties
            // VapourPressSC1. For liquid it is the reverse. Steam writes blanks to both columns.
            // Two-phase writes only VapourPressSC1 and leaves SpHeatRatio1 as it was. A fluid type
            // matching none of these saves nothing.
            if (cboFluidType.Text == "Gas")
            {
                sColName = "SpHeatRatio1";
                SaveServiceAttributes(ref txtVapourPressure1, sColName);
                // SaveServiceAttributes takes a TextBox by ref, so a new TextBox with empty Text
                // is how an empty value gets written to the unused column.
                System.Windows.Forms.TextBox Vap1 = new System.Windows.Forms.TextBox();
                Vap1.Text = "";
                sColName = "VapourPressSC1";
                SaveServiceAttributes(ref Vap1, sColName);
            }
            else if (cboFluidType.Text == "Liquid")
            {
                sColName = "VapourPressSC1";
                SaveServiceAttributes(ref txtVapourPressure1, sColName);
                System.Windows.Forms.TextBox SpR = new System.Windows.Forms.TextBox();
                SpR.Text = "";
                sColName = "SpHeatRatio1";
                SaveServiceAttributes(ref SpR, sColName);
            }
            else if (cboFluidType.Text == "Steam")
            {
                // Steam passes the same blank box twice, emptying both columns.
                System.Windows.Forms.TextBox SpR = new System.Windows.Forms.TextBox();
                SpR.Text = "";
                sColName = "SpHeatRatio1";
                SaveServiceAttributes(ref SpR, sColName);
                sColName = "VapourPressSC1";
                SaveServiceAttributes(ref SpR, sColName);
            }
            else if (Convert.ToInt32(cboFluidType.SelectedValue.ToString()) == (int)melvoLin.clmelvoLinVeriables.e_FluidType.TwoPhase)
            {
                // Two-phase is tested by SelectedValue rather than display text, and it comes
                // last. The conversion therefore runs only when the text matched none of Gas,
                // Liquid or Steam, and SelectedValue must then hold an integer string or
                // Convert.ToInt32 throws.
                sColName = "VapourPressSC1";
                SaveServiceAttributes(ref txtVapourPressure1, sColName);
            }
            // Runs on every change with the 1-based service number, including half-typed entries
            // and calls made while bIsProcessing is true.
            ChkVapourPressure(1);
        }

        /// <summary>
        /// Service 2, using row 1 of the arrays and the columns ending in 2. Only liquids run the
        /// default-versus-custom check here.
        /// </summary>
        private void txtVapourPressure2_TextChanged(object sender, System.EventArgs e)
        {
            if (txtVapourPressure2.Text == ".")
            {
                txtVapourPressure2.Text = "0.";
                txtVapourPressure2.SelectionStart = 2;
            }
            if (txtVapourPressure2.Text != "-" & txtVapourPressure2.Text != "-." & txtVapourPressure2.Text != "." & bIsProcessing == false)
            {
                // Unlike service 1, two-phase fluids skip the check here and fall to the else
                // branch, which only sets the text to black.
                if (cboFluidType.Text == "Liquid")
                {
                    // An empty box with an empty flow rate, or the G_sOtherDesc fluid name,
                    // empties custom row 1. The assignments after the branch then rewrite that row
                    // with the current text and unit.
                    if ((txtVapourPressure2.Text == string.Empty && txtFlowrate2.Text == string.Empty) || cboFluidName.Text.ToLower() == melvoLin.clmelvoLinVeriables.G_sOtherDesc.ToLower())
                    {
                        txtVapourPressure2.ForeColor = Color.Black;
                        arrCustomVapourPressure[1, 0] = string.Empty;
                        arrCustomVapourPressure[1, 1] = string.Empty;
                    }
                    else if (txtVapourPressure2.Text != string.Empty)
                    {
                        double dCustomVapourPress = 0;
                        if (double.TryParse(txtVapourPressure2.Text, out dCustomVapourPress))
                        {
                            // Same flag rule as service 1. Once arrServicePara[0, 1, 1] is 1 it
                            // stays 1 until the empty-text branch resets it. Otherwise, equal
                            // values after unit conversion and rounding to 2 places give -1.
                            if (arrServicePara[0, 1, 1] == 1 || Math.Round(dCustomVapourPress, 2) != Math.Round(PressureUnitChange(arrServicePara[0, 1, 0], cboInletPressureUnit.SelectedValue.ToString(), cboVapourPressUnit.SelectedValue.ToString()), 2))
                            {
                                txtVapourPressure2.ForeColor = Color.Black;
                                arrServicePara[0, 1, 1] = 1;
                            }
                            else
                            {
                                arrServicePara[0, 1, 1] = -1;
                            }
                        }
                    }
                    else
                    {
                        // The box is empty while flow rate 2 has text, so the flag is reset to -1.
                        arrServicePara[0, 1, 1] = -1;
                    }
                }
                else
                {
                    txtVapourPressure2.ForeColor = Color.Black;
                }
                // The text and unit are stored even when the fluid is not a liquid.
                arrCustomVapourPressure[1, 0] = txtVapourPressure2.Text;
                arrCustomVapourPressure[1, 1] = cboVapourPressUnit.SelectedValue.ToString();
            }

            // The blank TextBox is created before the fluid-type branches. Steam passes it for
            // both columns so that each is written empty.
            System.Windows.Forms.TextBox Vap2 = new System.Windows.Forms.TextBox();
            Vap2.Text = "";
            if (cboFluidType.Text == "Gas")
            {
                sColName = "SpHeatRatio2";
                SaveServiceAttributes(ref txtVapourPressure2, sColName);
                sColName = "VapourPressSC2";
                SaveServiceAttributes(ref Vap2, sColName);
            }
            else if (cboFluidType.Text == "Liquid")
            {
                sColName = "VapourPressSC2";
                SaveServiceAttributes(ref txtVapourPressure2, sColName);
                sColName = "SpHeatRatio2";
                SaveServiceAttributes(ref Vap2, sColName);
            }
            else if (cboFluidType.Text == "Steam")
            {
                sColName = "SpHeatRatio2";
                SaveServiceAttributes(ref Vap2, sColName);
                sColName = "VapourPressSC2";
                SaveServiceAttributes(ref Vap2, sColName);
            }
            else if (Convert.ToInt32(cboFluidType.SelectedValue.ToString()) == (int)melvoLin.clmelvoLinVeriables.e_FluidType.TwoPhase)
            {
                // Two-phase saves only the vapour pressure column, and SpHeatRatio2 keeps whatever
                // it held before.
                sColName = "VapourPressSC2";
                SaveServiceAttributes(ref txtVapourPressure2, sColName);
            }
            // Called after the save on every change, whether or not the value was tracked above.
            ChkVapourPressure(2);
        }

        /// <summary>
        /// Service 3, using row 2 of the arrays and the columns ending in 3. The steps are the same
        /// as for service 2.
        /// </summary>
        private void txtVapourPressure3_TextChanged(object sender, System.EventArgs e)
        {
            if (txtVapourPressure3.Text == ".")
            {
                txtVapourPressure3.Text = "0.";
                txtVapourPressure3.SelectionStart = 2;
            }
            if (txtVapourPressure3.Text != "-" & txtVapourPressure3.Text != "-." & txtVapourPressure3.Text != "." & bIsProcessing == false)
            {
                if (cboFluidType.Text == "Liquid")
                {
                    // Emptying custom row 2 here is followed by the assignments below, which
                    // rewrite it with the current text and unit.
                    if ((txtVapourPressure3.Text == string.Empty && txtFlowrate3.Text == string.Empty) || cboFluidName.Text.ToLower() == melvoLin.clmelvoLinVeriables.G_sOtherDesc.ToLower())
                    {
                        txtVapourPressure3.ForeColor = Color.Black;
                        arrCustomVapourPressure[2, 0] = string.Empty;
                        arrCustomVapourPressure[2, 1] = string.Empty;
                    }
                    else if (txtVapourPressure3.Text != string.Empty)
                    {
                        double dCustomVapourPress = 0;
                        if (double.TryParse(txtVapourPressure3.Text, out dCustomVapourPress))
                        {
                            // The flag becomes 1 on the first parse that differs from the
                            // converted default after rounding to 2 places. After that it stays 1
                            // until the box is emptied while a flow rate is present.
                            if (arrServicePara[0, 2, 1] == 1 || Math.Round(dCustomVapourPress, 2) != Math.Round(PressureUnitChange(arrServicePara[0, 2, 0], cboInletPressureUnit.SelectedValue.ToString(), cboVapourPressUnit.SelectedValue.ToString()), 2))
                            {
                                txtVapourPressure3.ForeColor = Color.Black;
                                arrServicePara[0, 2, 1] = 1;
                            }
                            else
                            {
                                arrServicePara[0, 2, 1] = -1;
                            }
                        }
                    }
                    else
                    {
                        // The only reset of a set flag for this service: the box is empty and flow
                        // rate 3 has text.
                        arrServicePara[0, 2, 1] = -1;
                    }
                }
                else
                {
                    txtVapourPressure3.ForeColor = Color.Black;
                }
                arrCustomVapourPressure[2, 0] = txtVapourPressure3.Text;
                arrCustomVapourPressure[2, 1] = cboVapourPressUnit.SelectedValue.ToString();
            }

            // A blank box that writes empty text to whichever of SpHeatRatio3 and VapourPressSC3
            // the fluid type leaves unused.
            System.Windows.Forms.TextBox Vap3 = new System.Windows.Forms.TextBox();
            Vap3.Text = "";
            if (cboFluidType.Text == "Gas")
            {
                sColName = "SpHeatRatio3";
                SaveServiceAttributes(ref txtVapourPressure3, sColName);
                sColName = "VapourPressSC3";
                SaveServiceAttributes(ref Vap3, sColName);
            }
            else if (cboFluidType.Text == "Liquid")
            {
                sColName = "VapourPressSC3";
                SaveServiceAttributes(ref txtVapourPressure3, sColName);
                sColName = "SpHeatRatio3";
                SaveServiceAttributes(ref Vap3, sColName);
            }
            else if (cboFluidType.Text == "Steam")
            {
                sColName = "SpHeatRatio3";
                SaveServiceAttributes(ref Vap3, sColName);
                sColName = "VapourPressSC3";
                SaveServiceAttributes(ref Vap3, sColName);
            }
            else if (Convert.ToInt32(cboFluidType.SelectedValue.ToString()) == (int)melvoLin.clmelvoLinVeriables.e_FluidType.TwoPhase)
            {
                // SelectedValue must hold an integer string to reach this test, since
                // Convert.ToInt32 runs on it.
                sColName = "VapourPressSC3";
                SaveServiceAttributes(ref txtVapourPressure3, sColName);
            }
            ChkVapourPressure(3);
        }

        /// <summary>
        /// Service 4, using row 3 of the arrays and the columns ending in 4. The single-statement
        /// else below is the same non-liquid branch that only sets the text to black.
        /// </summary>
        private void txtVapourPressure4_TextChanged(object sender, System.EventArgs e)
        {
            if (txtVapourPressure4.Text == ".")
            {
                txtVapourPressure4.Text = "0.";
                txtVapourPressure4.SelectionStart = 2;
            }
            if (txtVapourPressure4.Text != "-" & txtVapourPressure4.Text != "-." & txtVapourPressure4.Text != "." & bIsProcessing == false)
            {
                if (cboFluidType.Text == "Liquid")
                {
                    if ((txtVapourPressure4.Text == string.Empty && txtFlowrate4.Text == string.Empty) || cboFluidName.Text.ToLower() == melvoLin.clmelvoLinVeriables.G_sOtherDesc.ToLower())
                    {
                        txtVapourPressure4.ForeColor = Color.Black;
                        arrCustomVapourPressure[3, 0] = string.Empty;
                        arrCustomVapourPressure[3, 1] = string.Empty;
                    }
                    else if (txtVapourPressure4.Text != string.Empty)
                    {
                        double dCustomVapourPress = 0;
                        if (double.TryParse(txtVapourPressure4.Text, out dCustomVapourPress))
                        {
                            // The default in arrServicePara[0, 3, 0] is converted into the vapour
                            // pressure unit before rounding. Changing either unit combo therefore
                            // changes which typed values count as matching the default.
                            if (arrServicePara[0, 3, 1] == 1 || Math.Round(dCustomVapourPress, 2) != Math.Round(PressureUnitChange(arrServicePara[0, 3, 0], cboInletPressureUnit.SelectedValue.ToString(), cboVapourPressUnit.SelectedValue.ToString()), 2))
                            {
                                txtVapourPressure4.ForeColor = Color.Black;
                                arrServicePara[0, 3, 1] = 1;
                            }
                            else
                            {
                                arrServicePara[0, 3, 1] = -1;
                            }
                        }
                    }
                    else
                    {
                        // The box is empty while flow rate 4 has text, so the flag goes back to
                        // -1.
                        arrServicePara[0, 3, 1] = -1;
                    }
                }
                else
                    txtVapourPressure4.ForeColor = Color.Black;

                arrCustomVapourPressure[3, 0] = txtVapourPressure4.Text;
                arrCustomVapourPressure[3, 1] = cboVapourPressUnit.SelectedValue.ToString();
            }

            // Used for the column the current fluid type leaves empty. Steam uses it for both
            // columns.
            System.Windows.Forms.TextBox Vap4 = new System.Windows.Forms.TextBox();
            Vap4.Text = "";
            if (cboFluidType.Text == "Gas")
            {
                sColName = "SpHeatRatio4";
                SaveServiceAttributes(ref txtVapourPressure4, sColName);
                sColName = "VapourPressSC4";
                SaveServiceAttributes(ref Vap4, sColName);
            }
            else if (cboFluidType.Text == "Liquid")
            {
                sColName = "VapourPressSC4";
                SaveServiceAttributes(ref txtVapourPressure4, sColName);
                sColName = "SpHeatRatio4";
                SaveServiceAttributes(ref Vap4, sColName);
            }
            else if (cboFluidType.Text == "Steam")
            {
                sColName = "SpHeatRatio4";
                SaveServiceAttributes(ref Vap4, sColName);
                sColName = "VapourPressSC4";
                SaveServiceAttributes(ref Vap4, sColName);
            }
            else if (Convert.ToInt32(cboFluidType.SelectedValue.ToString()) == (int)melvoLin.clmelvoLinVeriables.e_FluidType.TwoPhase)
            {
                sColName = "VapourPressSC4";
                SaveServiceAttributes(ref txtVapourPressure4, sColName);
            }
            // Passes 4, the 1-based number of this service.
            ChkVapourPressure(4);
        }

        /// <summary>
        /// Service 5, using row 4 of the arrays and the columns ending in 5. The steps are the same
        /// as for services 2 to 4.
        /// </summary>
        private void txtVapourPressure5_TextChanged(object sender, System.EventArgs e)
        {
            if (txtVapourPressure5.Text == ".")
            {
                txtVapourPressure5.Text = "0.";
                txtVapourPressure5.SelectionStart = 2;
            }
            if (txtVapourPressure5.Text != "-" & txtVapourPressure5.Text != "-." & txtVapourPressure5.Text != "." & bIsProcessing == false)
            {
                if (cboFluidType.Text == "Liquid")
                {
                    if ((txtVapourPressure5.Text == string.Empty && txtFlowrate5.Text == string.Empty) || cboFluidName.Text.ToLower() == melvoLin.clmelvoLinVeriables.G_sOtherDesc.ToLower())
                    {
                        txtVapourPressure5.ForeColor = Color.Black;
                        arrCustomVapourPressure[4, 0] = string.Empty;
                        arrCustomVapourPressure[4, 1] = string.Empty;
                    }
                    else if (txtVapourPressure5.Text != string.Empty)
                    {
                        double dCustomVapourPress = 0;
                        // A parse failure leaves arrServicePara[0, 4, 1] and the colour unchanged,
                        // but the text is still copied into arrCustomVapourPressure below.
                        if (double.TryParse(txtVapourPressure5.Text, out dCustomVapourPress))
                        {
                            // As in services 1 to 4, both the typed value and the converted
                            // default are rounded to 2 places before comparing.
                            if (arrServicePara[0, 4, 1] == 1 || Math.Round(dCustomVapourPress, 2) != Math.Round(PressureUnitChange(arrServicePara[0, 4, 0], cboInletPressureUnit.SelectedValue.ToString(), cboVapourPressUnit.SelectedValue.ToString()), 2))
                            {
                                txtVapourPressure5.ForeColor = Color.Black;
                                arrServicePara[0, 4, 1] = 1;
                            }
                            else
                            {
                                arrServicePara[0, 4, 1] = -1;
                            }
                        }
                    }
                    else
                    {
                        // The box is empty while flow rate 5 has text: the only reset of a set
                        // flag for this service.
                        arrServicePara[0, 4, 1] = -1;
                    }
                }
                else
                    txtVapourPressure5.ForeColor = Color.Black;

                arrCustomVapourPressure[4, 0] = txtVapourPressure5.Text;
                arrCustomVapourPressure[4, 1] = cboVapourPressUnit.SelectedValue.ToString();
            }

            System.Windows.Forms.TextBox Vap5 = new System.Windows.Forms.TextBox();
            Vap5.Text = "";
            // Gas stores this box under SpHeatRatio5. Liquid and two-phase store it under
            // VapourPressSC5. Steam blanks both columns.
            if (cboFluidType.Text == "Gas")
            {
                sColName = "SpHeatRatio5";
                SaveServiceAttributes(ref txtVapourPressure5, sColName);
                sColName = "VapourPressSC5";
                SaveServiceAttributes(ref Vap5, sColName);
            }
            else if (cboFluidType.Text == "Liquid")
            {
                sColName = "VapourPressSC5";
                SaveServiceAttributes(ref txtVapourPressure5, sColName);
                sColName = "SpHeatRatio5";
                SaveServiceAttributes(ref Vap5, sColName);
            }
            else if (cboFluidType.Text == "Steam")
            {
                sColName = "SpHeatRatio5";
                SaveServiceAttributes(ref Vap5, sColName);
                sColName = "VapourPressSC5";
                SaveServiceAttributes(ref Vap5, sColName);
            }
            else if (Convert.ToInt32(cboFluidType.SelectedValue.ToString()) == (int)melvoLin.clmelvoLinVeriables.e_FluidType.TwoPhase)
            {
                sColName = "VapourPressSC5";
                SaveServiceAttributes(ref txtVapourPressure5, sColName);
            }
            // Passes 5, the 1-based number of this service.
            ChkVapourPressure(5);
        }

        /// <summary>
        /// Critical pressure keeps no default flag and no custom value. After normalising ".", this
        /// handler only saves the box. There is no check for "-", "-." or bIsProcessing, so every
        /// change, including half-typed text, is saved.
        /// </summary>
        private void txtCriticalPressure1_TextChanged(object sender, System.EventArgs e)
        {
            if (txtCriticalPressure1.Text == ".")
            {
                txtCriticalPressure1.Text = "0.";
                txtCriticalPressure1.SelectionStart = 2;
            }
            // A blank TextBox that writes empty text into whichever of MolecularWeightSC1 and
            // CriticalPressSC1 the fluid type leaves unused.
            System.Windows.Forms.TextBox MW = new System.Windows.Forms.TextBox();
            MW.Text = "";
            // Fluid type is matched on SelectedValue "2", then "1", then the text Steam, then the
            // TwoPhase enum value. For "2" the box's text goes to MolecularWeightSC1 and
            // CriticalPressSC1 is blanked. "1" is the reverse.
            if (cboFluidType.SelectedValue.ToString() == "2")
            {
                sColName = "MolecularWeightSC1";
                SaveServiceAttributes(ref txtCriticalPressure1, sColName);
                sColName = "CriticalPressSC1";
                SaveServiceAttributes(ref MW, sColName);
            }
            else if (cboFluidType.SelectedValue.ToString() == "1")
            {
                sColName = "CriticalPressSC1";
                SaveServiceAttributes(ref txtCriticalPressure1, sColName);
                sColName = "MolecularWeightSC1";
                SaveServiceAttributes(ref MW, sColName);
            }
            else if (cboFluidType.Text == "Steam")
            {
                // Steam blanks both columns with the same empty TextBox.
                sColName = "MolecularWeightSC1";
                SaveServiceAttributes(ref MW, sColName);
                sColName = "CriticalPressSC1";
                SaveServiceAttributes(ref MW, sColName);
            }
            else if (Convert.ToInt32(cboFluidType.SelectedValue.ToString()) == (int)melvoLin.clmelvoLinVeriables.e_FluidType.TwoPhase)
            {
                // Two-phase writes only CriticalPressSC1 and leaves MolecularWeightSC1 as it was.
                // SelectedValue must hold an integer string for Convert.ToInt32 to succeed here.
                sColName = "CriticalPressSC1";
                SaveServiceAttributes(ref txtCriticalPressure1, sColName);
            }
        }

        /// <summary>
        /// Service 2 version of the critical pressure handler, writing the columns ending in 2.
        /// </summary>
        private void txtCriticalPressure2_TextChanged(object sender, System.EventArgs e)
        {
            if (txtCriticalPressure2.Text == ".")
            {
                txtCriticalPressure2.Text = "0.";
                txtCriticalPressure2.SelectionStart = 2;
            }
            System.Windows.Forms.TextBox MW2 = new System.Windows.Forms.TextBox();
            MW2.Text = "";
            // SelectedValue is compared as a string, so "2" and "1" must match exactly. Any other
            // value moves on to the Steam and two-phase tests.
            if (cboFluidType.SelectedValue.ToString() == "2")
            {
                sColName = "MolecularWeightSC2";
                SaveServiceAttributes(ref txtCriticalPressure2, sColName);
                sColName = "CriticalPressSC2";
                SaveServiceAttributes(ref MW2, sColName);
            }
            else if (cboFluidType.SelectedValue.ToString() == "1")
            {
                sColName = "CriticalPressSC2";
                SaveServiceAttributes(ref txtCriticalPressure2, sColName);
                sColName = "MolecularWeightSC2";
                SaveServiceAttributes(ref MW2, sColName);
            }
            else if (cboFluidType.Text == "Steam")
            {
                sColName = "MolecularWeightSC2";
                SaveServiceAttributes(ref MW2, sColName);
                sColName = "CriticalPressSC2";
                SaveServiceAttributes(ref MW2, sColName);
            }
            else if (Convert.ToInt32(cboFluidType.SelectedValue.ToString()) == (int)melvoLin.clmelvoLinVeriables.e_FluidType.TwoPhase)
            {
                sColName = "CriticalPressSC2";
                SaveServiceAttributes(ref txtCriticalPressure2, sColName);
            }
        }

        /// <summary>
        /// Service 3 version, writing MolecularWeightSC3 and CriticalPressSC3.
        /// </summary>
        private void txtCriticalPressure3_TextChanged(object sender, System.EventArgs e)
        {
            if (txtCriticalPressure3.Text == ".")
            {
                txtCriticalPressure3.Text = "0.";
                txtCriticalPressure3.SelectionStart = 2;
            }
            System.Windows.Forms.TextBox MW3 = new System.Windows.Forms.TextBox();
            MW3.Text = "";
            if (cboFluidType.SelectedValue.ToString() == "2")
            {
                sColName = "MolecularWeightSC3";
                SaveServiceAttributes(ref txtCriticalPressure3, sColName);
                sColName = "CriticalPressSC3";
                SaveServiceAttributes(ref MW3, sColName);
            }
            else if (cboFluidType.SelectedValue.ToString() == "1")
            {
                sColName = "CriticalPressSC3";
                SaveServiceAttributes(ref txtCriticalPressure3, sColName);
                sColName = "MolecularWeightSC3";
                SaveServiceAttributes(ref MW3, sColName);
            }
            else if (cboFluidType.Text == "Steam")
            {
                sColName = "MolecularWeightSC3";
                SaveServiceAttributes(ref MW3, sColName);
                sColName = "CriticalPressSC3";
                SaveServiceAttributes(ref MW3, sColName);
            }
            else if (Convert.ToInt32(cboFluidType.SelectedValue.ToString()) == (int)melvoLin.clmelvoLinVeriables.e_FluidType.TwoPhase)
            {
                // Two-phase leaves MolecularWeightSC3 unchanged.
                sColName = "CriticalPressSC3";
                SaveServiceAttributes(ref txtCriticalPressure3, sColName);
            }
        }

        /// <summary>
        /// Service 4 version, writing the columns ending in 4.
        /// </summary>
        private void txtCriticalPressure4_TextChanged(object sender, System.EventArgs e)
        {
            if (txtCriticalPressure4.Text == ".")
            {
                txtCriticalPressure4.Text = "0.";
                txtCriticalPressure4.SelectionStart = 2;
            }
            System.Windows.Forms.TextBox MW4 = new System.Windows.Forms.TextBox();
            MW4.Text = "";
            if (cboFluidType.SelectedValue.ToString() == "2")
            {
                sColName = "MolecularWeightSC4";
                SaveServiceAttributes(ref txtCriticalPressure4, sColName);
                sColName = "CriticalPressSC4";
                SaveServiceAttributes(ref MW4, sColName);
            }
            else if (cboFluidType.SelectedValue.ToString() == "1")
            {
                sColName = "CriticalPressSC4";
                SaveServiceAttributes(ref txtCriticalPressure4, sColName);
                sColName = "MolecularWeightSC4";
                SaveServiceAttributes(ref MW4, sColName);
            }
            else if (cboFluidType.Text == "Steam")
            {
                sColName = "MolecularWeightSC4";
                SaveServiceAttributes(ref MW4, sColName);
                sColName = "CriticalPressSC4";
                SaveServiceAttributes(ref MW4, sColName);
            }
            else if (Convert.ToInt32(cboFluidType.SelectedValue.ToString()) == (int)melvoLin.clmelvoLinVeriables.e_FluidType.TwoPhase)
            {
                sColName = "CriticalPressSC4";
                SaveServiceAttributes(ref txtCriticalPressure4, sColName);
            }
        }

        /// <summary>
        /// Service 5 version, writing the columns ending in 5.
        /// </summary>
        private void txtCriticalPressure5_TextChanged(object sender, System.EventArgs e)
        {
            if (txtCriticalPressure5.Text == ".")
            {
                txtCriticalPressure5.Text = "0.";
                txtCriticalPressure5.SelectionStart = 2;
            }
            System.Windows.Forms.TextBox MW5 = new System.Windows.Forms.TextBox();
            MW5.Text = "";
            if (cboFluidType.SelectedValue.ToString() == "2")
            {
                sColName = "MolecularWeightSC5";
                SaveServiceAttributes(ref txtCriticalPressure5, sColName);
                sColName = "CriticalPressSC5";
                SaveServiceAttributes(ref MW5, sColName);
            }
            else if (cboFluidType.SelectedValue.ToString() == "1")
            {
                sColName = "CriticalPressSC5";
                SaveServiceAttributes(ref txtCriticalPressure5, sColName);
                sColName = "MolecularWeightSC5";
                SaveServiceAttributes(ref MW5, sColName);
            }
            else if (cboFluidType.Text == "Steam")
            {
                sColName = "MolecularWeightSC5";
                SaveServiceAttributes(ref MW5, sColName);
                sColName = "CriticalPressSC5";
                SaveServiceAttributes(ref MW5, sColName);
            }
            else if (Convert.ToInt32(cboFluidType.SelectedValue.ToString()) == (int)melvoLin.clmelvoLinVeriables.e_FluidType.TwoPhase)
            {
                // Reached only when SelectedValue is neither "2" nor "1" and the text is not
                // Steam.
                sColName = "CriticalPressSC5";
                SaveServiceAttributes(ref txtCriticalPressure5, sColName);
            }
        }

        /// <summary>
        /// Tracks whether viscosity for service 1 differs from its default in arrServicePara[1, 0,
        /// 0] and keeps the flag in slot 1. Unlike vapour pressure, the comparison is exact, with
        /// no rounding or unit conversion. There is also no bIsProcessing guard, and no custom
        /// value or unit is stored.
        /// </summary>
        private void txtViscosity1_TextChanged(object sender, System.EventArgs e)
        {
            if (txtViscosity1.Text == ".")
            {
                txtViscosity1.Text = "0.";
                txtViscosity1.SelectionStart = 2;
            }
            // Skips the flag logic for half-typed "-", "-." or ".", but the column save below
            // still runs with that text.
            if (txtViscosity1.Text != "." & txtViscosity1.Text != "-" & txtViscosity1.Text != "-.")
            {
                // | binds tighter than ||, so this reads (Gas | Liquid) || TwoPhase. The
                // SelectedValue conversion runs only when the text is neither Gas nor Liquid.
                if (cboFluidType.Text == "Gas" | cboFluidType.Text == "Liquid" || Convert.ToInt32(cboFluidType.SelectedValue.ToString()) == (int)melvoLin.clmelvoLinVeriables.e_FluidType.TwoPhase)
                {
                    // Sets only the colour and touches no array, so the flag keeps its earlier
                    // value.
                    if ((txtViscosity1.Text == string.Empty && txtFlowrate1.Text == string.Empty) || cboFluidName.Text.ToLower() == melvoLin.clmelvoLinVeriables.G_sOtherDesc.ToLower())
                    {
                        txtViscosity1.ForeColor = Color.Black;
                    }
                    else if (txtViscosity1.Text != string.Empty)
                    {
                        double dCustomViscosity = 0;
                        if (double.TryParse(txtViscosity1.Text, out dCustomViscosity))
                        {
                            // Exact double comparison. For example, with a default of 0.5, typing
                            // 0.5 gives -1 while 0.50001 gives 1. Once the flag is 1, it stays 1
                            // until the empty-text branch below.
                            if (arrServicePara[1, 0, 1] == 1 || dCustomViscosity != arrServicePara[1, 0, 0])
                            {
                                txtViscosity1.ForeColor = Color.Black;
                                arrServicePara[1, 0, 1] = 1;
                            }
                            else
                            {
                                arrServicePara[1, 0, 1] = -1;
                            }
                        }
                    }
                    else
                    {
                        // The box is empty while flow rate 1 has text: the only path that resets a
                        // set flag to -1.
                        arrServicePara[1, 0, 1] = -1;
                    }
                }
                else
                {
                    txtViscosity1.ForeColor = Color.Black;
                }
            }
            System.Windows.Forms.TextBox StdVisc1 = new System.Windows.Forms.TextBox();
            StdVisc1.Text = "";
            // Gas saves the box to CompressFactor1 and blanks ViscositySC1. Liquid is the reverse.
            // Steam blanks both.
            if (cboFluidType.Text == "Gas")
            {
                sColName = "CompressFactor1";
                SaveServiceAttributes(ref txtViscosity1, sColName);
                sColName = "ViscositySC1";
                SaveServiceAttributes(ref StdVisc1, sColName);
            }
            else if (cboFluidType.Text == "Liquid")
            {
                sColName = "ViscositySC1";
                SaveServiceAttributes(ref txtViscosity1, sColName);
                sColName = "CompressFactor1";
                SaveServiceAttributes(ref StdVisc1, sColName);
            }
            else if (cboFluidType.Text == "Steam")
            {
                sColName = "CompressFactor1";
                SaveServiceAttributes(ref StdVisc1, sColName);
                sColName = "ViscositySC1";
                SaveServiceAttributes(ref StdVisc1, sColName);
            }
            else if (Convert.ToInt32(cboFluidType.SelectedValue.ToString()) == (int)melvoLin.clmelvoLinVeriables.e_FluidType.TwoPhase)
            {
                // Two-phase saves this box to LiquidGFSC1 and leaves CompressFactor1 and
                // ViscositySC1 unchanged.
                sColName = "LiquidGFSC1";
                SaveServiceAttributes(ref txtViscosity1, sColName);
            }
        }

        /// <summary>
        /// Service 2 viscosity handler, using row 1 of arrServicePara.
        /// </summary>
        private void txtViscosity2_TextChanged(object sender, System.EventArgs e)
        {
            if (txtViscosity2.Text == ".")
            {
                txtViscosity2.Text = "0.";
                txtViscosity2.SelectionStart = 2;
            }
            if (txtViscosity2.Text != "." & txtViscosity2.Text != "-" & txtViscosity2.Text != "-.")
            {
                // All three operands use |, so the SelectedValue conversion runs on every call
                // that gets past the half-typed check, even for Gas or Liquid. SelectedValue must
                // therefore hold an integer string here.
                if (cboFluidType.Text == "Gas" | cboFluidType.Text == "Liquid" | Convert.ToInt32(cboFluidType.SelectedValue.ToString()) == (int)melvoLin.clmelvoLinVeriables.e_FluidType.TwoPhase)
                {
                    if ((txtViscosity2.Text == string.Empty && txtFlowrate2.Text == string.Empty) || cboFluidName.Text.ToLower() == melvoLin.clmelvoLinVeriables.G_sOtherDesc.ToLower())
                    {
                        txtViscosity2.ForeColor = Color.Black;
                    }
                    else if (txtViscosity2.Text != string.Empty)
                    {
                        double dCustomViscosity = 0;
                        if (double.TryParse(txtViscosity2.Text, out dCustomViscosity))
                        {
                            // Same exact comparison and lasting flag as service 1, applied to
                            // arrServicePara[1, 1, *].
                            if (arrServicePara[1, 1, 1] == 1 || dCustomViscosity != arrServicePara[1, 1, 0])
                            {
                                txtViscosity2.ForeColor = Color.Black;
                                arrServicePara[1, 1, 1] = 1;
                            }
                            else
                            {
                                arrServicePara[1, 1, 1] = -1;
                            }
                        }
                    }
                    else
                    {
                        // The box is empty while flow rate 2 has text, so the flag is reset to -1.
                        arrServicePara[1, 1, 1] = -1;
                    }
                }
                else
                {
                    txtViscosity2.ForeColor = Color.Black;
                }
            }
            // A blank box for the column the fluid type leaves empty. Steam passes it for both
            // CompressFactor2 and ViscositySC2.
            System.Windows.Forms.TextBox StdVis2 = new System.Windows.Forms.TextBox();
            StdVis2.Text = "";
            if (cboFluidType.Text == "Gas")
            {
                sColName = "CompressFactor2";
                SaveServiceAttributes(ref txtViscosity2, sColName);
                sColName = "ViscositySC2";
                SaveServiceAttributes(ref StdVis2, sColName);
            }
            else if (cboFluidType.Text == "Liquid")
            {
                sColName = "ViscositySC2";
                SaveServiceAttributes(ref txtViscosity2, sColName);
                sColName = "CompressFactor2";
                SaveServiceAttributes(ref StdVis2, sColName);
            }
            else if (cboFluidType.Text == "Steam")
            {
                sColName = "CompressFactor2";
                SaveServiceAttributes(ref StdVis2, sColName);
                sColName = "ViscositySC2";
                SaveServiceAttributes(ref StdVis2, sColName);
            }
            else if (Convert.ToInt32(cboFluidType.SelectedValue.ToString()) == (int)melvoLin.clmelvoLinVeriables.e_FluidType.TwoPhase)
            {
                // Two-phase writes LiquidGFSC2 only.
                sColName = "LiquidGFSC2";
                SaveServiceAttributes(ref txtViscosity2, sColName);
            }
        }

        /// <summary>
        /// Service 3 viscosity handler, using row 2 of arrServicePara.
        /// </summary>
        private void txtViscosity3_TextChanged(object sender, System.EventArgs e)
        {
            if (txtViscosity3.Text == ".")
            {
                txtViscosity3.Text = "0.";
                txtViscosity3.SelectionStart = 2;
            }
            if (txtViscosity3.Text != "." & txtViscosity3.Text != "-" & txtViscosity3.Text != "-.")
            {
                // Only Gas and Liquid run the default check here. Every other fluid type,
                // two-phase included, only gets black text, yet two-phase is still saved to
                // LiquidGFSC3 below.
                if (cboFluidType.Text == "Gas" | cboFluidType.Text == "Liquid")
                {
                    if ((txtViscosity3.Text == string.Empty && txtFlowrate3.Text == string.Empty) || cboFluidName.Text.ToLower() == melvoLin.clmelvoLinVeriables.G_sOtherDesc.ToLower())
                    {
                        txtViscosity3.ForeColor = Color.Black;
                    }
                    else if (txtViscosity3.Text != string.Empty)
                    {
                        double dCustomViscosity = 0;
                        if (double.TryParse(txtViscosity3.Text, out dCustomViscosity))
                        {
                            // Exact comparison against arrServicePara[1, 2, 0]. A flag already at
                            // 1 stays 1.
                            if (arrServicePara[1, 2, 1] == 1 || dCustomViscosity != arrServicePara[1, 2, 0])
                            {
                                txtViscosity3.ForeColor = Color.Black;
                                arrServicePara[1, 2, 1] = 1;
                            }
                            else
                            {
                                arrServicePara[1, 2, 1] = -1;
                            }
                        }
                    }
                    else
                    {
                        // The box is empty while flow rate 3 has text: the reset path for this
                        // service's flag.
                        arrServicePara[1, 2, 1] = -1;
                    }
                }
                else
                {
                    txtViscosity3.ForeColor = Color.Black;
                }
            }
            System.Windows.Forms.TextBox StdVis3 = new System.Windows.Forms.TextBox();
            StdVis3.Text = "";
            // Gas saves the box to CompressFactor3, liquid to ViscositySC3, and steam blanks both,
            // each time using the throwaway box for the unused column.
            if (cboFluidType.Text == "Gas")
            {
                sColName = "CompressFactor3";
                SaveServiceAttributes(ref txtViscosity3, sColName);
                sColName = "ViscositySC3";
                SaveServiceAttributes(ref StdVis3, sColName);
            }
            else if (cboFluidType.Text == "Liquid")
            {
                sColName = "ViscositySC3";
                SaveServiceAttributes(ref txtViscosity3, sColName);
                sColName = "CompressFactor3";
                SaveServiceAttributes(ref StdVis3, sColName);
            }
            else if (cboFluidType.Text == "Steam")
            {
                sColName = "CompressFactor3";
                SaveServiceAttributes(ref StdVis3, sColName);
                sColName = "ViscositySC3";
                SaveServiceAttributes(ref StdVis3, sColName);
            }
            else if (Convert.ToInt32(cboFluidType.SelectedValue.ToString()) == (int)melvoLin.clmelvoLinVeriables.e_FluidType.TwoPhase)
            {
                // Two-phase saves the box to LiquidGFSC3 whether or not the default check above
                // ran for it.
                sColName = "LiquidGFSC3";
                SaveServiceAttributes(ref txtViscosity3, sColName);
            }
        }
    }
}
