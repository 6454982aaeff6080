/*
 * Event handlers keep the Calrivan material choices on the material form in step with the shared
 * ValveConfigStore singleton. Each combo's SelectedIndexChanged handler marks the material values
 * as changed unless saved data is loading, and stores the chosen ID. When the value is 100, it
 * lays a companion text box over the combo for a custom entry, and that box's TextChanged handler
 * copies what is typed into the matching Custom field of the store. The disc, stem and seat
 * handlers also call PopulateOtherDepCombo, which reads the series' dependency rows into the
 * static dsCurrent set and repopulates dependent combos, and then they call GenCalrivanOrderCode
 * on the sizing selection form. Most handlers end by refreshing the material status image on the
 * MDI parent through ValidateMaterial, gated by the ninth character of StatusChar.
 */
using C1.Win.C1TrueDBGrid;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MelvaRo.Classes;
using static melvoLin.clmelvoLinVeriables;
using melvoLin;


namespace MelvaRo.Forms
{
    public partial class frmMaterial : Form
    {
        /// <summary>
        /// TextChanged counterpart for body seals: it acts only while an item is selected and
        /// decides the custom case by comparing SelectedValue's string form with G_Custom rather
        /// than with 100. In the non-custom branch it only sends the text box behind the combo and
        /// leaves its text in place.
        /// </summary>
        private void cboCalrivanBodyseals_TextChanged(System.Object sender, System.EventArgs e)
        {
            if ((cboCalrivanBodyseals.SelectedIndex > -1))
            {
                // The SelectedIndex check above is what guards this dereference of SelectedValue.
                if (cboCalrivanBodyseals.SelectedValue.ToString() == Convert.ToString(clsObjectClass.objclmelvoLinVeriables.G_Custom))
                {
                    // Bringing the text box to the front lays it over the combo so the custom
                    // entry is typed in place. This handler works on txtCalrivanDiscSeals, the
                    // same box the body seals SelectedIndexChanged handler uses.
                    txtCalrivanDiscSeals.BringToFront();
                    txtCalrivanDiscSeals.Focus();
                    txtCalrivanDiscSeals.Clear();
                    // The tint marks the overlaid text box, so it stands apart from the combo it
                    // covers.
                    txtCalrivanDiscSeals.BackColor = System.Drawing.Color.FromArgb(255, 215, 150);
                }
                else
                {
                    txtCalrivanDiscSeals.SendToBack();
                }
                var mdi = (MDIMain)ParentForm;
                // Index 8 is the ninth character of StatusChar; "0" skips the refresh. Substring
                // throws ArgumentOutOfRangeException if StatusChar is shorter than nine
                // characters. ValidateMaterial's result is converted with Convert.ToInt16 before
                // it is passed to SetImageStatus.
                if (clmelvoLinVeriables.objclmelvoLinVariables.StatusChar.Substring(8, 1) != "0")
                    mdi.SetImageStatus(MDIMain.EnumSetImageFor.Matrial, Convert.ToInt16(ValidateMaterial()));
            }
        }

        /// <summary>
        /// Same TextChanged pattern as the body seals handler, but here the non-custom branch also
        /// empties the text box and brings the combo back to the front.
        /// </summary>
        private void cboCalrivanBodyMaterial_TextChanged(System.Object sender, System.EventArgs e)
        {
            if ((cboCalrivanBodyMaterial.SelectedIndex > -1))
            {
                if (cboCalrivanBodyMaterial.SelectedValue.ToString() == Convert.ToString(clsObjectClass.objclmelvoLinVeriables.G_Custom))
                {
                    txtCalrivanBodyMaterial.BringToFront();
                    txtCalrivanBodyMaterial.Focus();
                    txtCalrivanBodyMaterial.BackColor = System.Drawing.Color.FromArgb(255, 215, 150);
                }
                else
                {
                    txtCalrivanBodyMaterial.SendToBack();
                    txtCalrivanBodyMaterial.Clear();
                    cboCalrivanBodyMaterial.BringToFront();
                }
                var mdi = (MDIMain)ParentForm;
                if (clmelvoLinVeriables.objclmelvoLinVariables.StatusChar.Substring(8, 1) != "0")
                    mdi.SetImageStatus(MDIMain.EnumSetImageFor.Matrial, Convert.ToInt16(ValidateMaterial()));
            }
        }

        /// <summary>
        /// Handles a body material selection. It stores no body material ID and does not refresh
        /// the status image. It only deals with the custom text and the tooltip.
        /// </summary>
        private void cboCalrivanBodyMaterial_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            // While saved data is loading, every change event writes false. A load therefore
            // leaves the flag false even if earlier edits had set it to true.
            if (clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading == false)
            {
                ValveConfigStore.Instance().IsMaterialValuesChanged = true;
            }
            else
                ValveConfigStore.Instance().IsMaterialValuesChanged = false;

            cboCalrivanBodyMaterial.Enabled = false;
            // Convert.ToInt32 on a null SelectedValue returns 0, so an empty selection takes the
            // else branch. A non-numeric value throws FormatException.
            if (Convert.ToInt32(cboCalrivanBodyMaterial.SelectedValue) == 100)
            {
                // In the custom case, the box's current text is copied into CustomBmaterial and
                // the box is then made read-only, so later typing cannot change that copy through
                // this box.
                ValveConfigStore.Instance().CustomBmaterial = txtCalrivanBodyMaterial.Text;
                txtCalrivanBodyMaterial.ReadOnly = true;
            }
            else
                txtCalrivanBodyMaterial.Clear();

            ToolTip1.SetToolTip(cboCalrivanBodyMaterial, cboCalrivanBodyMaterial.Text);
        }
        /// <summary>
        /// Copies every edit of the body material text into CustomBmaterial, one keystroke at a
        /// time, and raises the change flag under the same loading rule as the combo handlers.
        /// </summary>
        private void txtCalrivanBodyMaterial_TextChanged(System.Object sender, System.EventArgs e)
        {
            if (clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading == false)
            {
                ValveConfigStore.Instance().IsMaterialValuesChanged = true;
            }
            else
                ValveConfigStore.Instance().IsMaterialValuesChanged = false;

            ValveConfigStore.Instance().CustomBmaterial = txtCalrivanBodyMaterial.Text;
        }

        /// <summary>
        /// Disc material handler. The steps run in this order: change flag, stored ID, custom box
        /// toggle, dependent combos, tooltip, status image, order code. GenCalrivanOrderCode comes
        /// last, after DiscMaterialID has been written.
        /// </summary>
        private void cboCalrivanDiscMaterial_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading == false)
            {
                ValveConfigStore.Instance().IsMaterialValuesChanged = true;
            }
            else
                ValveConfigStore.Instance().IsMaterialValuesChanged = false;

            // DiscMaterialID is updated only while an item is selected. Clearing the selection
            // leaves the previous ID in the store.
            if ((cboCalrivanDiscMaterial.SelectedIndex > -1))
            {
                ValveConfigStore.Instance().DiscMaterialID = Convert.ToInt32(cboCalrivanDiscMaterial.SelectedValue);
            }

            // The custom box is toggled only after the combo is bound. While DataSource is null,
            // this block is skipped entirely.
            if (cboCalrivanDiscMaterial.DataSource != null)
            {
                if (Convert.ToInt32(cboCalrivanDiscMaterial.SelectedValue) == 100)
                {
                    ValveConfigStore.Instance().CustomDiscMaterial = txtCalrivanDiscMaterial.Text;
                    txtCalrivanDiscMaterial.BringToFront();
                    txtCalrivanDiscMaterial.Focus();
                    txtCalrivanDiscMaterial.BackColor = System.Drawing.Color.FromArgb(255, 215, 150);
                }
                else
                {
                    txtCalrivanDiscMaterial.Clear();
                    cboCalrivanDiscMaterial.BringToFront();
                }
            }

            Int32 iSelectedID = 0;
            if (cboCalrivanDiscMaterial.SelectedValue != null)
            {
                // TryParse leaves iSelectedID at 0 on non-numeric values, which then counts as "not
                // custom" and brings the combo forward.
                int.TryParse(cboCalrivanDiscMaterial.SelectedValue.ToString(), out iSelectedID);
                // "DiscMaterial" is matched against the AttributeColName column of dtMain inside
                // PopulateOtherDepCombo to find this attribute's ID.
                PopulateOtherDepCombo("DiscMaterial");
                // After the dependent combos have been repopulated, any ID other than 100 brings
                // this combo to the front again.
                if (iSelectedID != 100)
                {
                    cboCalrivanDiscMaterial.BringToFront();
                }
            }
            ToolTip1.SetToolTip(cboCalrivanDiscMaterial, cboCalrivanDiscMaterial.Text);
            // The cast throws InvalidCastException if the parent form is not an MDIMain.
            var mdi = (MDIMain)ParentForm;
            if (clmelvoLinVeriables.objclmelvoLinVariables.StatusChar.Substring(8, 1) != "0")
                mdi.SetImageStatus(MDIMain.EnumSetImageFor.Matrial, Convert.ToInt16(ValidateMaterial()));
            // The order code on the sizing selection form is rebuilt after each disc material
            // change.
            clsObjectClass.objfrmSizingSelection.GenCalrivanOrderCode();
        }

        /// <summary>
        /// Repopulates the combos that depend on the attribute named by sAttributeID. It loads
        /// every dependency row of the current valve series into dsCurrent and looks up the
        /// attribute's ID in dtMain by its column name. For each row whose DependentAttrID equals
        /// that ID, it calls PopulateDepSelCombo with the row's AttributeID. If dtMain has no
        /// matching row, nothing is repopulated.
        /// </summary>
        public  void PopulateOtherDepCombo(string sAttributeID)
        {
            try
            {
                // Result columns by index: 0 Sequence, 1 AttributeID, 2 DependentAttrID, 3
                // IsMaterial, 4 the AttributeColName of the dependent attribute. Rows with
                // DependentAttrID -1 are excluded. Both tables are filtered on the same
                // iValveSeriesId.
                squery = "  SELECT ModelConfig.Sequence, ModelConfig.AttributeID, Dependency.DependentAttrID, ModelConfig.IsMaterial,(SELECT AttributeColName FROM Attributes WHERE Dependency.DependentAttrID=Attributes.AttributeID)" + "  FROM   ModelConfig,Dependency " + " WHERE  Dependency.ValveModelID =  " + clsObjectClass.objclmelvoLinVeriables.iValveSeriesId + "  AND    ModelConfig.ValveModelID =  " + clsObjectClass.objclmelvoLinVeriables.iValveSeriesId + "  AND    Dependency.DependentAttrID <> -1  " + "  AND    Dependency.AttributeID = ModelConfig.AttributeID";

                // dsCurrent is static and shared across form instances. Each call drops its tables
                // and refills them with this query's single table, so Tables[0] below is always
                // this result.
                dsCurrent.Tables.Clear();
                dsCurrent.Tables.Add(clsObjectClass.objclsCommon.FillDataTable(squery, clsObjectClass.objclmelvoLinVeriables.sInputConnString));

                Int32 recCount = 0;
                if (dsCurrent.Tables.Count > 0)
                    recCount = dsCurrent.Tables[0].Rows.Count;

                Int32 dependentAttrID = 0;

                // Only the first matching row of dtMain is used. Its AttributeID becomes the key
                // for the loop below.
                var drs = dtMain.Rows.Cast<DataRow>().Where(row => row["AttributeColName"].ToString() == sAttributeID).ToArray();
                if (drs != null && (drs.Count() > 0))
                {
                    // The ID passes through Convert.ToInt16. A value outside the Int16 range
                    // throws OverflowException, which is caught and reported below.
                    Int32 iAttrID = Convert.ToInt16(drs[0]["AttributeID"]);

                    // For example, if DiscMaterial has ID 12 and two dependency rows list 12 as
                    // DependentAttrID with AttributeIDs 5 and 7, PopulateDepSelCombo runs for "5"
                    // and then for "7".
                    for (int index = 0; index <= recCount - 1; index++)
                    {
                        // Column 2 is DependentAttrID, so the rows that match are those naming the
                        // changed attribute as their dependent attribute.
                        if (iAttrID == Convert.ToInt16(dsCurrent.Tables[0].Rows[index][2].ToString()))
                        {
                            Int32 iSequence = Convert.ToInt16(dsCurrent.Tables[0].Rows[index][0].ToString());
                            bool bIsMaterial = Convert.ToBoolean(dsCurrent.Tables[0].Rows[index][3].ToString());
                            // Column 1, the row's own AttributeID, is the value passed on to
                            // PopulateDepSelCombo.
                            dependentAttrID = Convert.ToInt16(dsCurrent.Tables[0].Rows[index][1].ToString());

                            ComboBox cbo = null;
                            // The combo name is built from column 4 with a brand prefix, for
                            // example "cboCalrivan" plus "StemMaterial" gives
                            // cboCalrivanStemMaterial. Find(..., true) searches nested controls,
                            // and [0] throws if no control has that name.
                            if (ValveConfigStore.Instance().BrandID == Convert.ToInt16(e_Brand.Elsato))
                                cbo = (ComboBox)pnlElsato_Material.Controls.Find("cbo" + dsCurrent.Tables[0].Rows[index][4].ToString(), true)[0];
                            // When BrandID matches neither brand, cbo stays null. Reading
                            // SelectedValue below then throws, and control goes to the catch
                            // block.
                            if (ValveConfigStore.Instance().BrandID == Convert.ToInt16(e_Brand.Calrivan))
                                cbo = (ComboBox)pnlCalrivan_Material.Controls.Find("cboCalrivan" + dsCurrent.Tables[0].Rows[index][4].ToString(), true)[0];

                            Int32 iSelectedID = 0;
                            // A null selection gives 0. A selected value that is not numeric
                            // throws FormatException, which is caught below.
                            if (cbo.SelectedValue != null)
                                iSelectedID = Convert.ToInt32(cbo.SelectedValue.ToString());
                            else
                                iSelectedID = 0;                           

                            // dtMain is passed by reference, so PopulateDepSelCombo works on the
                            // form's own table field.
                            PopulateDepSelCombo(ref dtMain, dependentAttrID.ToString());                            
                        }
                    }
                }
                
            }
            catch (Exception ex)
            {
                // Any failure is shown in a message box with the method name appended and is not
                // rethrown. Rows after the failing one are not processed.
                frmMsgBox.Show(ex.Message + " frmMaterial:PopulateOtherDepCombo ", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }


        /// <summary>
        /// Stem material handler. It follows the disc material pattern and also refreshes the
        /// actuator status image when this form is the current one.
        /// </summary>
        private void cboCalrivanStemMaterial_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading == false)
            {
                ValveConfigStore.Instance().IsMaterialValuesChanged = true;
            }
            else
                ValveConfigStore.Instance().IsMaterialValuesChanged = false;

            // The ID is stored only while the combo is enabled. A disabled stem combo leaves the
            // earlier StemMaterialID in the store.
            if ((cboCalrivanStemMaterial.SelectedIndex > -1) && (cboCalrivanStemMaterial.Enabled == true))
                ValveConfigStore.Instance().StemMaterialID = Convert.ToInt32(cboCalrivanStemMaterial.SelectedValue);

            if (cboCalrivanStemMaterial.DataSource != null)
            {
                if (Convert.ToInt32(cboCalrivanStemMaterial.SelectedValue) == 100)
                {
                    ValveConfigStore.Instance().CustomStemMaterial = txtCalrivanStemMaterial.Text;
                    txtCalrivanStemMaterial.BringToFront();
                    txtCalrivanStemMaterial.Focus();
                    txtCalrivanStemMaterial.BackColor = System.Drawing.Color.FromArgb(255, 215, 150);
                }
                else
                {
                    txtCalrivanStemMaterial.Clear();
                    cboCalrivanStemMaterial.BringToFront();
                }
            }

            Int32 iSelectedID = 0;
            if (cboCalrivanStemMaterial.SelectedValue != null)
            {
                int.TryParse(cboCalrivanStemMaterial.SelectedValue.ToString(), out iSelectedID);
                PopulateOtherDepCombo("StemMaterial");
                if (iSelectedID != 100)
                {
                    cboCalrivanStemMaterial.BringToFront();
                }
            }
            
            var mdi = (MDIMain)ParentForm;

            // The actuator image is refreshed only when CurrentFormName is "frmMaterial". It uses
            // the actuator form's InValidateActuator result.
            if (ValveConfigStore.Instance().CurrentFormName == "frmMaterial")
            {
                mdi.SetImageStatus(MDIMain.EnumSetImageFor.Actuator, Convert.ToInt16(clsObjectClass.objfrmActuator.InValidateActuator()));
            }
            ToolTip1.SetToolTip(cboCalrivanStemMaterial, cboCalrivanStemMaterial.Text);
            // The material image refresh follows the actuator one and uses the same StatusChar
            // gate as the other handlers.
            if (clmelvoLinVeriables.objclmelvoLinVariables.StatusChar.Substring(8, 1) != "0")
                mdi.SetImageStatus(MDIMain.EnumSetImageFor.Matrial, Convert.ToInt16(ValidateMaterial()));
            clsObjectClass.objfrmSizingSelection.GenCalrivanOrderCode();
        }

        /// <summary>
        /// Seat material handler with the disc pattern. The custom text goes to CustomSmaterial and
        /// dependencies are keyed by "SeatMaterial".
        /// </summary>
        private void cboCalrivanSeatMaterial_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading == false)
            {
                ValveConfigStore.Instance().IsMaterialValuesChanged = true;
            }
            else
                ValveConfigStore.Instance().IsMaterialValuesChanged = false;
            if ((cboCalrivanSeatMaterial.SelectedIndex > -1))
                ValveConfigStore.Instance().SeatMaterialID = Convert.ToInt32(cboCalrivanSeatMaterial.SelectedValue);

            if (cboCalrivanSeatMaterial.DataSource != null)
            {
                if (Convert.ToInt32(cboCalrivanSeatMaterial.SelectedValue) == 100)
                {
                    ValveConfigStore.Instance().CustomSmaterial = txtCalrivanSeatMaterial.Text;
                    txtCalrivanSeatMaterial.BringToFront();
                    txtCalrivanSeatMaterial.Focus();
                    txtCalrivanSeatMaterial.BackColor = System.Drawing.Color.FromArgb(255, 215, 150);
                }
                else
                {
                    txtCalrivanSeatMaterial.Clear();
                    cboCalrivanSeatMaterial.BringToFront();
                }
            }

            Int32 iSelectedID = 0;
            if (cboCalrivanSeatMaterial.SelectedValue != null)
            {
                int.TryParse(cboCalrivanSeatMaterial.SelectedValue.ToString(), out iSelectedID);
                PopulateOtherDepCombo("SeatMaterial");
                if (iSelectedID != 100)
                {
                    cboCalrivanSeatMaterial.BringToFront();
                }
            }
            ToolTip1.SetToolTip(cboCalrivanSeatMaterial, cboCalrivanSeatMaterial.Text);
            var mdi = (MDIMain)ParentForm;
            if (clmelvoLinVeriables.objclmelvoLinVariables.StatusChar.Substring(8, 1) != "0")
                mdi.SetImageStatus(MDIMain.EnumSetImageFor.Matrial, Convert.ToInt16(ValidateMaterial()));
            clsObjectClass.objfrmSizingSelection.GenCalrivanOrderCode();
        }

        /// <summary>
        /// Each call first resets cboCalrivanBodyseals.Enabled from the series ID. Only series 240
        /// through 247 enable it; any other series disables it before the rest of the handler runs.
        /// </summary>
        private void cboCalrivanBodyseal_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (ValveConfigStore.Instance().ValveSeriesID == 240 || ValveConfigStore.Instance().ValveSeriesID == 241 || ValveConfigStore.Instance().ValveSeriesID == 242 || ValveConfigStore.Instance().ValveSeriesID == 243 || ValveConfigStore.Instance().ValveSeriesID == 244 || ValveConfigStore.Instance().ValveSeriesID == 245 || ValveConfigStore.Instance().ValveSeriesID == 246 || ValveConfigStore.Instance().ValveSeriesID == 247)
            {
                cboCalrivanBodyseals.Enabled = true;
            }
            else
            {
                cboCalrivanBodyseals.Enabled = false;
            }


            if (clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading == false)
            {
                ValveConfigStore.Instance().IsMaterialValuesChanged = true;
            }
            else
                ValveConfigStore.Instance().IsMaterialValuesChanged = false;

            // All work after the enable step, including the status refresh, runs only while an
            // item is selected.
            if ((cboCalrivanBodyseals.SelectedIndex > -1))
            {
                // BodySealsID is stored before the custom test, so choosing 100 also stores 100 as
                // the ID.
                ValveConfigStore.Instance().BodySealsID = Convert.ToInt32(cboCalrivanBodyseals.SelectedValue);
                if (Convert.ToInt32(cboCalrivanBodyseals.SelectedValue) == 100)
                {
                    // Body seals share txtCalrivanDiscSeals for their custom text.
                    ValveConfigStore.Instance().CustomBodySeals = txtCalrivanDiscSeals.Text;
                    txtCalrivanDiscSeals.BringToFront();
                    txtCalrivanDiscSeals.Focus();
                    txtCalrivanDiscSeals.BackColor = System.Drawing.Color.FromArgb(255, 215, 150);
                }
                else
                {
                    txtCalrivanDiscSeals.SendToBack();
                    txtCalrivanDiscSeals.Clear();
                }
                ToolTip1.SetToolTip(cboCalrivanBodyseals, cboCalrivanBodyseals.Text);
                var mdi = (MDIMain)ParentForm;
                if (clmelvoLinVeriables.objclmelvoLinVariables.StatusChar.Substring(8, 1) != "0")
                    mdi.SetImageStatus(MDIMain.EnumSetImageFor.Matrial, Convert.ToInt16(ValidateMaterial()));
            }
        }

        /// <summary>
        /// Shared by every frmMaterial instance and overwritten on each PopulateOtherDepCombo call.
        /// </summary>
        public static DataSet dsCurrent = new DataSet();

        /// <summary>
        /// Stem bushing TextChanged. It compares against G_Custom and, unlike the
        /// SelectedIndexChanged handler, leaves the text box contents alone when the choice is not
        /// custom.
        /// </summary>
        private void cboCalrivanStemBushing_TextChanged(System.Object sender, System.EventArgs e)
        {
            if ((cboCalrivanStemBushing.SelectedIndex > -1))
            {
                if (cboCalrivanStemBushing.SelectedValue.ToString() == Convert.ToString(clsObjectClass.objclmelvoLinVeriables.G_Custom))
                {
                    txtCalrivanStemBushing.BringToFront();
                    txtCalrivanStemBushing.Focus();
                    txtCalrivanStemBushing.BackColor = System.Drawing.Color.FromArgb(255, 215, 150);
                }
                else
                {
                    txtCalrivanStemBushing.SendToBack();
                }

                var mdi = (MDIMain)ParentForm;
                if (clmelvoLinVeriables.objclmelvoLinVariables.StatusChar.Substring(8, 1) != "0")
                    mdi.SetImageStatus(MDIMain.EnumSetImageFor.Matrial, Convert.ToInt16(ValidateMaterial()));
            }
        }

        /// <summary>
        /// Stem bushing selection. It has no null or DataSource guard before the custom test, but a
        /// null SelectedValue converts to 0 and so takes the non-custom branch.
        /// </summary>
        private void cboCalrivanStemBushing_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading == false)
            {
                ValveConfigStore.Instance().IsMaterialValuesChanged = true;
            }
            else
                ValveConfigStore.Instance().IsMaterialValuesChanged = false;
            // As with stem material, the ID is stored only while the combo is enabled.
            if ((cboCalrivanStemBushing.SelectedIndex > -1) && (cboCalrivanStemBushing.Enabled == true))
                ValveConfigStore.Instance().StemBushingID = Convert.ToInt32(cboCalrivanStemBushing.SelectedValue);

            if (Convert.ToInt32(cboCalrivanStemBushing.SelectedValue) == 100)
            {
                ValveConfigStore.Instance().CustomStemBushing = txtCalrivanStemBushing.Text;
                txtCalrivanStemBushing.BringToFront();
                txtCalrivanStemBushing.Focus();
                txtCalrivanStemBushing.BackColor = System.Drawing.Color.FromArgb(255, 215, 150);
            }
            else
            {
                txtCalrivanStemBushing.Clear();
                cboCalrivanStemBushing.BringToFront();
            }

            ToolTip1.SetToolTip(cboCalrivanStemBushing, cboCalrivanStemBushing.Text);
            var mdi = (MDIMain)ParentForm;
            if (clmelvoLinVeriables.objclmelvoLinVariables.StatusChar.Substring(8, 1) != "0")
                mdi.SetImageStatus(MDIMain.EnumSetImageFor.Matrial, Convert.ToInt16(ValidateMaterial()));
        }

        /// <summary>
        /// Copies the stem bushing text into CustomStemBushing on every edit.
        /// </summary>
        private void txtCalrivanStemBushing_TextChanged(System.Object sender, System.EventArgs e)
        {
            if (clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading == false)
            {
                ValveConfigStore.Instance().IsMaterialValuesChanged = true;
            }
            else
                ValveConfigStore.Instance().IsMaterialValuesChanged = false;

            ValveConfigStore.Instance().CustomStemBushing = txtCalrivanStemBushing.Text;
        }

        /// <summary>
        /// Body bolting TextChanged, with the same overlay toggle and status refresh as the other
        /// combo TextChanged handlers.
        /// </summary>
        private void cboCalrivanBodyBolting_TextChanged(System.Object sender, System.EventArgs e)
        {
            if ((cboCalrivanBodyBolting.SelectedIndex > -1))
            {
                if (cboCalrivanBodyBolting.SelectedValue.ToString() == Convert.ToString(clsObjectClass.objclmelvoLinVeriables.G_Custom))
                {
                    txtCalrivanBodyBolting.BringToFront();
                    txtCalrivanBodyBolting.Focus();
                    txtCalrivanBodyBolting.BackColor = System.Drawing.Color.FromArgb(255, 215, 150);
                }
                else
                {
                    txtCalrivanBodyBolting.SendToBack();
                }
                var mdi = (MDIMain)ParentForm;
                if (clmelvoLinVeriables.objclmelvoLinVariables.StatusChar.Substring(8, 1) != "0")
                    mdi.SetImageStatus(MDIMain.EnumSetImageFor.Matrial, Convert.ToInt16(ValidateMaterial()));
            }
        }

        private void cboCalrivanBodyBolting_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading == false)
            {
                ValveConfigStore.Instance().IsMaterialValuesChanged = true;
            }
            else
                ValveConfigStore.Instance().IsMaterialValuesChanged = false;
            if ((cboCalrivanBodyBolting.SelectedIndex > -1))
                ValveConfigStore.Instance().BodyBoltingID = Convert.ToInt32(cboCalrivanBodyBolting.SelectedValue);

            // The custom toggle runs only when a value is selected, so clearing the selection
            // leaves the overlay as it was.
            if (cboCalrivanBodyBolting.SelectedValue != null)
            {
                if (Convert.ToInt32(cboCalrivanBodyBolting.SelectedValue) == 100)
                {
                    ValveConfigStore.Instance().CustomBodyBolting = txtCalrivanBodyBolting.Text;
                    txtCalrivanBodyBolting.BringToFront();
                    txtCalrivanBodyBolting.Focus();
                    txtCalrivanBodyBolting.BackColor = System.Drawing.Color.FromArgb(255, 215, 150);
                }
                else
                {
                    txtCalrivanBodyBolting.Clear();
                    cboCalrivanBodyBolting.BringToFront();
                }
            }
            ToolTip1.SetToolTip(cboCalrivanBodyBolting, cboCalrivanBodyBolting.Text);
            var mdi = (MDIMain)ParentForm;
            if (clmelvoLinVeriables.objclmelvoLinVariables.StatusChar.Substring(8, 1) != "0")
                mdi.SetImageStatus(MDIMain.EnumSetImageFor.Matrial, Convert.ToInt16(ValidateMaterial()));
        }

        /// <summary>
        /// Copies the body bolting text into CustomBodyBolting on every edit.
        /// </summary>
        private void txtCalrivanBodyBolting_TextChanged(System.Object sender, System.EventArgs e)
        {
            if (clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading == false)
            {
                ValveConfigStore.Instance().IsMaterialValuesChanged = true;
            }
            else
                ValveConfigStore.Instance().IsMaterialValuesChanged = false;

            ValveConfigStore.Instance().CustomBodyBolting = txtCalrivanBodyBolting.Text;
        }

        /// <summary>
        /// Disc material TextChanged. The overlay toggle here does not clear the box, and no
        /// dependent combos are repopulated.
        /// </summary>
        private void cboCalrivanDiscMaterial_TextChanged(System.Object sender, System.EventArgs e)
        {
            if ((cboCalrivanDiscMaterial.SelectedIndex > -1))
            {
                if (cboCalrivanDiscMaterial.SelectedValue.ToString() == Convert.ToString(clsObjectClass.objclmelvoLinVeriables.G_Custom))
                {
                    txtCalrivanDiscMaterial.BringToFront();
                    txtCalrivanDiscMaterial.Focus();
                    txtCalrivanDiscMaterial.BackColor = System.Drawing.Color.FromArgb(255, 215, 150);
                }
                else
                {
                    txtCalrivanDiscMaterial.SendToBack();
                }
                var mdi = (MDIMain)ParentForm;
                if (clmelvoLinVeriables.objclmelvoLinVariables.StatusChar.Substring(8, 1) != "0")
                    mdi.SetImageStatus(MDIMain.EnumSetImageFor.Matrial, Convert.ToInt16(ValidateMaterial()));
            }
        }

        /// <summary>
        /// Copies the disc material text into CustomDiscMaterial on every edit.
        /// </summary>
        private void txtCalrivanDiscMaterial_TextChanged(System.Object sender, System.EventArgs e)
        {
            if (clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading == false)
            {
                ValveConfigStore.Instance().IsMaterialValuesChanged = true;
            }
            else
                ValveConfigStore.Instance().IsMaterialValuesChanged = false;

            ValveConfigStore.Instance().CustomDiscMaterial = txtCalrivanDiscMaterial.Text;
        }

        /// <summary>
        /// Copies the stem material text into CustomStemMaterial on every edit.
        /// </summary>
        private void txtCalrivanStemMaterial_TextChanged(System.Object sender, System.EventArgs e)
        {
            if (clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading == false)
            {
                ValveConfigStore.Instance().IsMaterialValuesChanged = true;
            }
            else
                ValveConfigStore.Instance().IsMaterialValuesChanged = false;
            ValveConfigStore.Instance().CustomStemMaterial = txtCalrivanStemMaterial.Text;
        }

        /// <summary>
        /// Copies the seat material text into CustomSmaterial, the same field the seat combo
        /// handler fills.
        /// </summary>
        private void txtCalrivanSeatMaterial_TextChanged(System.Object sender, System.EventArgs e)
        {
            if (clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading == false)
            {
                ValveConfigStore.Instance().IsMaterialValuesChanged = true;
            }
            else
                ValveConfigStore.Instance().IsMaterialValuesChanged = false;
            ValveConfigStore.Instance().CustomSmaterial = txtCalrivanSeatMaterial.Text;
        }

        /// <summary>
        /// Stem material TextChanged, with the same G_Custom test and overlay toggle as the other
        /// TextChanged handlers.
        /// </summary>
        private void cboCalrivanStemMaterial_TextChanged(System.Object sender, System.EventArgs e)
        {
            if ((cboCalrivanStemMaterial.SelectedIndex > -1))
            {
                if (cboCalrivanStemMaterial.SelectedValue.ToString() == Convert.ToString(clsObjectClass.objclmelvoLinVeriables.G_Custom))
                {
                    txtCalrivanStemMaterial.BringToFront();
                    txtCalrivanStemMaterial.Focus();
                    txtCalrivanStemMaterial.BackColor = System.Drawing.Color.FromArgb(255, 215, 150);
                }
                else
                {
                    txtCalrivanStemMaterial.SendToBack();
                }
                var mdi = (MDIMain)ParentForm;
                if (clmelvoLinVeriables.objclmelvoLinVariables.StatusChar.Substring(8, 1) != "0")
                    mdi.SetImageStatus(MDIMain.EnumSetImageFor.Matrial, Convert.ToInt16(ValidateMaterial()));
            }
        }

        private void cboCalrivanSeatMaterial_TextChanged(System.Object sender, System.EventArgs e)
        {
            if ((cboCalrivanSeatMaterial.SelectedIndex > -1))
            {
                if (cboCalrivanSeatMaterial.SelectedValue.ToString() == Convert.ToString(clsObjectClass.objclmelvoLinVeriables.G_Custom))
                {
                    txtCalrivanSeatMaterial.BringToFront();
                    txtCalrivanSeatMaterial.Focus();
                    txtCalrivanSeatMaterial.BackColor = System.Drawing.Color.FromArgb(255, 215, 150);
                }
                else
                {
                    txtCalrivanSeatMaterial.SendToBack();
                }
                // The status refresh is skipped while isFromTemperaturePressure on the sizing
                // selection form is true. The overlay toggle above still runs.
                if( clsObjectClass.objfrmSizingSelection.isFromTemperaturePressure==false)
                { 
                var mdi = (MDIMain)ParentForm;
                if (clmelvoLinVeriables.objclmelvoLinVariables.StatusChar.Substring(8, 1) != "0")
                    mdi.SetImageStatus(MDIMain.EnumSetImageFor.Matrial, Convert.ToInt16(ValidateMaterial()));
                }
            }
        }

        /// <summary>
        /// Stem seals selection. It stores StemSealsID and toggles the custom box, but it does not
        /// repopulate dependents or set a tooltip.
        /// </summary>
        private void cboCalrivanStemSeals_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading == false)
            {
                ValveConfigStore.Instance().IsMaterialValuesChanged = true;
            }
            else
                ValveConfigStore.Instance().IsMaterialValuesChanged = false;
            if ((cboCalrivanStemSeals.SelectedIndex > -1))
                ValveConfigStore.Instance().StemSealsID = Convert.ToInt32(cboCalrivanStemSeals.SelectedValue);

            if (cboCalrivanStemSeals.SelectedValue != null)
            {
                if (Convert.ToInt32(cboCalrivanStemSeals.SelectedValue) == 100)
                {
                    // CustomStemSeals receives the box text before the Clear two lines below
                    // empties the box.
                    ValveConfigStore.Instance().CustomStemSeals = txtCalrivanStemSeals.Text;
                    txtCalrivanStemSeals.BringToFront();
                    txtCalrivanStemSeals.Focus();
                    txtCalrivanStemSeals.Clear();
                    txtCalrivanStemSeals.BackColor = System.Drawing.Color.FromArgb(255, 215, 150);
                }
                else
                {
                    txtCalrivanStemSeals.Clear();
                    cboCalrivanStemSeals.BringToFront();
                }
            }
            var mdi = (MDIMain)ParentForm;
            if (clmelvoLinVeriables.objclmelvoLinVariables.StatusChar.Substring(8, 1) != "0")
                mdi.SetImageStatus(MDIMain.EnumSetImageFor.Matrial, Convert.ToInt16(ValidateMaterial()));
        }

        /// <summary>
        /// Liner selection. Unlike most handlers, the tooltip is set before the custom toggle, and
        /// the ID goes to CalrivanLinerID.
        /// </summary>
        private void cboCalrivanLiner_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading == false)
            {
                ValveConfigStore.Instance().IsMaterialValuesChanged = true;
            }
            else
                ValveConfigStore.Instance().IsMaterialValuesChanged = false;
            if ((cboCalrivanLiner.SelectedIndex > -1))
                ValveConfigStore.Instance().CalrivanLinerID = Convert.ToInt32(cboCalrivanLiner.SelectedValue);

            ToolTip1.SetToolTip(cboCalrivanLiner, cboCalrivanLiner.Text);

            if (cboCalrivanLiner.SelectedValue != null)
            {
                if (Convert.ToInt32(cboCalrivanLiner.SelectedValue) == 100)
                {
                    // The store takes the current text first, and only then is the box cleared for
                    // new input.
                    ValveConfigStore.Instance().CustomCalrivanLiner = txtCalrivanLiner.Text;
                    txtCalrivanLiner.BringToFront();
                    txtCalrivanLiner.Focus();
                    txtCalrivanLiner.Clear();
                    txtCalrivanLiner.BackColor = System.Drawing.Color.FromArgb(255, 215, 150);
                }
                else
                {
                    txtCalrivanLiner.Clear();
                    cboCalrivanLiner.BringToFront();
                }
            }
            var mdi = (MDIMain)ParentForm;
            if (clmelvoLinVeriables.objclmelvoLinVariables.StatusChar.Substring(8, 1) != "0")
                mdi.SetImageStatus(MDIMain.EnumSetImageFor.Matrial, Convert.ToInt16(ValidateMaterial()));
        }

        /// <summary>
        /// Liner TextChanged. The status refresh sits outside the selection check, so it also runs
        /// when nothing is selected.
        /// </summary>
        private void cboCalrivanLiner_TextChanged(System.Object sender, System.EventArgs e)
        {
            if ((cboCalrivanLiner.SelectedIndex > -1))
            {
                if (cboCalrivanLiner.SelectedValue.ToString() == Convert.ToString(clsObjectClass.objclmelvoLinVeriables.G_Custom))
                {
                    txtCalrivanLiner.BringToFront();
                    txtCalrivanLiner.Focus();
                    txtCalrivanLiner.Clear();
                    txtCalrivanLiner.BackColor = System.Drawing.Color.FromArgb(255, 215, 150);
                }
                else
                {
                    txtCalrivanLiner.SendToBack();
                }
            }
            var mdi = (MDIMain)ParentForm;
            if (clmelvoLinVeriables.objclmelvoLinVariables.StatusChar.Substring(8, 1) != "0")
                mdi.SetImageStatus(MDIMain.EnumSetImageFor.Matrial, Convert.ToInt16(ValidateMaterial()));
        }
    }
}
