/*
 * Sets the calculated results for operating cases 1 to 5 to DBNull. These results are kept in the
 * first row of the shared dtServiceCondition table. Each column name is a base name followed by
 * the case number. Most fields are cleared for every fluid. Others depend on the fluid combo box:
 * its SelectedValue picks the XT or FL columns, and its displayed text "Steam" adds the
 * gas-property columns. Any exception stops the clearing and is reported in a message box.
 */
using System;
using System.Windows.Forms;

using C1.Win.C1TrueDBGrid;
using C1.Win.C1FlexGrid;
using C1.Win.C1Command;
using melvoLin;
using SSizing;


namespace MelvaRo.Forms
{
    public partial class frmSizingSelection : System.Windows.Forms.Form
    {
        /// <summary>
        /// Only row 0 is touched, and nothing happens when the table has no rows. Each built column
        /// name must exist, or the DataTable indexer throws. That exception is caught below, so
        /// columns cleared before the failure stay cleared and later ones stay as they were.
        /// </summary>
        public void ClearDatabasevalueOfGrid()
        {
            try
            {
                if (melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows.Count > 0)
                {
                    // The entries are read by position below. For example, index 1 with i = 3
                    // gives "XTSC3". Reordering this array changes which columns are cleared.
                    string[] strFields = new string[] { "UnCorrectCVSC", "XTSC", "FLSC", "OutletVelocitySC", "SPLNoiseSC", "TravelSC", "RatedCV", "ChokeDrop", "InletVelocity", "Fd", "Flp", "Fp", "Ff", "Kc", "Y", "Xtp", "Xt", "Warnings", "Mach", "DpCavitation", "BodyVelocity", "CompressFactor" };
                    // The counter runs 1 through 5, so each case suffix gets one pass.
                    for (byte i = 1; i <= 5; i++)
                    {
                        melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0][(strFields[0]) + i] = System.DBNull.Value;

                        // Values "2", "3" and 4 clear XTSC, while "1" clears FLSC instead. Any
                        // other value clears neither. A null SelectedValue makes ToString throw,
                        // and the catch then ends the whole method.
                        if (cboFluidType.SelectedValue.ToString() == "2" || cboFluidType.SelectedValue.ToString() == "3" || Convert.ToInt32(cboFluidType.SelectedValue.ToString()) == (int)clmelvoLinVeriables.e_FluidType.TwoPhase)
                        {
                            melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0][(strFields[1]) + i] = System.DBNull.Value;
                        }
                        else if (cboFluidType.SelectedValue.ToString() == "1")
                        {
                            melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0][(strFields[2]) + i] = System.DBNull.Value;
                        }
                        // Indexes 3 through 19, from OutletVelocitySC to DpCavitation, are cleared
                        // for every fluid kind.
                        melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0][(strFields[3]) + i] = System.DBNull.Value;
                        melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0][(strFields[4]) + i] = System.DBNull.Value;
                        melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0][(strFields[5]) + i] = System.DBNull.Value;
                        melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0][(strFields[6]) + i] = System.DBNull.Value;
                        melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0][(strFields[7]) + i] = System.DBNull.Value;
                        melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0][(strFields[8]) + i] = System.DBNull.Value;
                        melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0][(strFields[9]) + i] = System.DBNull.Value;
                        melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0][(strFields[10]) + i] = System.DBNull.Value;
                        melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0][(strFields[11]) + i] = System.DBNull.Value;
                        melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0][(strFields[12]) + i] = System.DBNull.Value;
                        melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0][(strFields[13]) + i] = System.DBNull.Value;
                        melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0][(strFields[14]) + i] = System.DBNull.Value;
                        melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0][(strFields[15]) + i] = System.DBNull.Value;
                        melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0][(strFields[16]) + i] = System.DBNull.Value;
                        melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0][(strFields[17]) + i] = System.DBNull.Value;
                        melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0][(strFields[18]) + i] = System.DBNull.Value;
                        melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0][(strFields[19]) + i] = System.DBNull.Value;
                       

                        // The test checks only the case 1 column on every pass. So when
                        // BodyVelocity1 exists, BodyVelocity2 to BodyVelocity5 must exist too.
                        if( melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Columns.Contains("BodyVelocity1"))
                        melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0][(strFields[20]) + i] = System.DBNull.Value;

                        // This branch matches the displayed text rather than SelectedValue, so it
                        // depends on the combo box's display wording.
                        if (cboFluidType.Text == "Steam")
                        {
                            melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["MolecularWeightSC" + i] = System.DBNull.Value;
                            // CriticalPressure has no case suffix, so the same column is cleared
                            // on all five passes.
                            melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["CriticalPressure"] = System.DBNull.Value;
                            melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["SpHeatRatio" + i] = System.DBNull.Value;
                            melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["CompressFactor" + i] = System.DBNull.Value;

                        }
                        // With value 4, FLSC is cleared here in addition to XTSC above, so both
                        // are empty for that fluid. CompressFactor is also cleared by the Steam
                        // branch, so it is cleared when either branch applies.
                        if (Convert.ToInt32(cboFluidType.SelectedValue.ToString()) == (int)clmelvoLinVeriables.e_FluidType.TwoPhase)
                        {
                            melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0][(strFields[2]) + i] = System.DBNull.Value;
                            melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0][(strFields[21]) + i] = System.DBNull.Value;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The text names the form and the method before the exception message. The
                // exception is not rethrown, so the caller carries on after the dialog closes.
                frmMsgBox.Show("frmSizingSelection : ClearDatabasevalueOfGrid -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);

            }
        }
    }
}
