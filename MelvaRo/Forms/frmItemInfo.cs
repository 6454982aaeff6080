/*
 * Keeps one valve line item's general data, equipment location, ambient temperature range, area
 * classification and rank in step with the shared ValveConfigStore singleton. Each edit handler
 * copies the control's value into the store and raises IsItemInfoValueChanged. ItemShow,
 * SetLastItemInfoValue and ClearItemInfo fill the controls from the sizing form, the saved
 * ItemInfo row or defaults, and each ends by refreshing the revision grid or resetting the change
 * flag. Rank edits follow their own path: a key press checks that the line item is saved and
 * unchanged, then leaving the box runs RankChanged, which writes rank and description to LineIndex
 * and rebuilds the parent's tree.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using C1.Win.C1Command;
using MelvaRo.Classes;

namespace MelvaRo.Forms
{
    public partial class frmItemInfo : Form
    {

        #region "**********  Class Level  Declaration Section  ********** "
        
            #region "Declaration of local classes"

        SSizing.clsUnitsConversion objUnitconv = new SSizing.clsUnitsConversion();
        
        /// <summary>
        /// Set to true only for the span of objMDIMain.RecreateTree after a rank has been saved, so
        /// code reading this public flag can tell a rebuild caused by a rank change.
        /// </summary>
        public bool bIsRankChanged = false;
        /// <summary>
        /// While true, RankChanged will not treat txtRank as a user edit. It is raised around
        /// assignments made by code and by a blocked key press, and RankChanged clears it on every
        /// path that reaches its end.
        /// </summary>
        public bool bIsValueSet = false;

        public int iPriviousRank = 0;
        /// <summary>
        /// Raised by any key press or click in txtRank. RankChanged clears it only when the user
        /// declines to save a new rank.
        /// </summary>
        public bool bRankTextChanged = false;

        #endregion
        #region "Declaration of local variables"

        /// <summary>
        /// Scratch SQL text shared by the fill methods; each one overwrites it before use.
        /// </summary>
        string squery = null;

        public bool checkcbovalue = false;
        /// <summary>
        /// Makes ItemShow check the revision date picker on its first call only.
        /// </summary>
        public bool checkDate = false;
        /// <summary>
        /// Raised once the user clicks either combo, after which FormLoading stops binding the
        /// combos.
        /// </summary>
        public bool checkiteminfo = false;
        

        /// <summary>
        /// Label prefixes. The unit is appended in parentheses, and CheckUom reads it back from
        /// between "(" and ")", so that bracket pattern must stay.
        /// </summary>
        string sMinAmbientTemp = "Min.Ambient Temp.";
        string sMaxAmbientTemp = "Max.Ambient Temp.";

        #endregion
        #endregion

        #region "**********  Event Subroutines - Form Load/Unload Events  **********"

        public frmItemInfo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Binds the combos, fixes the picker's display format and sets the stored RevisionDate.
        /// Any exception is shown in a message box rather than stopping the load.
        /// </summary>
        private void frmItemInfo_Load(object sender, EventArgs e)
        {
            try
            {
                FormLoading();
                dtpRevisionDate.Format = DateTimePickerFormat.Custom;
                dtpRevisionDate.CustomFormat = "dd-MMM-yyyy";
                // The first stored date is overwritten by the later steps. The store ends up
                // holding the date read at the end of this handler.
                melvoLin.ValveConfigStore.Instance().RevisionDate = dtpRevisionDate.Value.ToString("dd-MMM-yyyy", System.Globalization.CultureInfo.InvariantCulture);
                dtpRevisionDate.Checked = true;
                melvoLin.ValveConfigStore.Instance().RevisionDate = "";
                // Handlers fired while the combos are bound or the picker is set may have raised
                // the flag, so loading resets it and the form starts with no pending change.
                melvoLin.ValveConfigStore.Instance().IsItemInfoValueChanged = false;
                // The date is read from the instance held in clsObjectClass.objfrmItemInfo. It is
                // formatted with the invariant culture, so the month is always a three-letter
                // English abbreviation whatever the user's locale.
                if (dtpRevisionDate.Checked)
                {
                    melvoLin.ValveConfigStore.Instance().RevisionDate = MelvaRo.Classes.clsObjectClass.objfrmItemInfo.dtpRevisionDate.Value.ToString("dd-MMM-yyyy", System.Globalization.CultureInfo.InvariantCulture);
                }
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("FrmItemInfo:frmItemInfo_Load -"+ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);

            }
        }
        /// <summary>
        /// Binds each combo only while it has no DataSource and the user has not clicked either
        /// combo. Repeated calls from ItemShow and SetLastItemInfoValue therefore do not rebind or
        /// reset the selections.
        /// </summary>
        private void FormLoading()
        {
            try
            {
                if (!checkiteminfo)
                {
                    if (cboEquipmentLocation.DataSource == null) FillLocationCombo();
                    if (cboAreaClassification.DataSource == null) FillAreaClassification();
                }
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("FrmItemInfo:FormLoading -"+ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);

            }
        }

        /// <summary>
        /// Always queries and rebinds, with no DataSource guard. Each call replaces the list, which
        /// drops the current selection.
        /// </summary>
        private void FillLocationCombo()
        {
            try
            {
                DataTable dt = new DataTable();

                squery = "SELECT EqupLocation ,EqupLocationID FROM EqupLocation_Ref";

                dt = clsObjectClass.objclsCommon.FillDataTable(squery, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                clsObjectClass.objclsCommon.BindComboBox(ref cboEquipmentLocation, dt);

            }
            catch (Exception ex)
            {
                frmMsgBox.Show("FrmItemInfo:FillLocationCombo -"+ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);

            }

        }

        /// <summary>
        /// Reads from the input connection like the location list, but binds only when no list is
        /// bound yet.
        /// </summary>
        private void FillAreaClassification()
        {
            try
            {
                DataTable dt = new DataTable();

                squery = "SELECT AreaClassification,AreaClassificationID FROM AreaClassification_REF";

                dt = clsObjectClass.objclsCommon.FillDataTable(squery, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                // Checked again after the query, so a list bound before this point is kept.
                if (cboAreaClassification.DataSource == null) clsObjectClass.objclsCommon.BindComboBox(ref cboAreaClassification, dt);
            }


            catch (Exception ex)
            {
                frmMsgBox.Show("FrmItemInfo:FillAreaClassification -"+ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);

            }


        }

        /// <summary>
        /// txtAreaClassification sits at the same position as this combo in the designer. Bringing
        /// it forward covers the combo with a free-text box, and sending it back shows the list
        /// again.
        /// </summary>
        private void cboAreaClassification_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (cboAreaClassification.SelectedIndex > -1)
                {
                    // For the entry whose value is 102, the text box is cleared, focused and
                    // tinted so the user types a custom classification into it.
                    if (cboAreaClassification.SelectedValue.ToString() == "102")
                    {
                        txtAreaClassification.BringToFront();
                        txtAreaClassification.Focus();
                        txtAreaClassification.Clear();
                        txtAreaClassification.BackColor = System.Drawing.Color.FromArgb(255, 215, 150);
                    }
                    else
                    {
                        txtAreaClassification.SendToBack();
                    }
                }
                // The cast fails if the parent form is not MDIMain, and the exception goes to the
                // catch. The status sent is ValidateItemInfo's "1" or "2" converted to Int16.
                MDIMain objMDI = (MDIMain)this.ParentForm;
                objMDI.SetImageStatus(MelvaRo.MDIMain.EnumSetImageFor.ItemInfo, Convert.ToInt16( ValidateItemInfo()));
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("FrmItemInfo:cboAreaClassification_TextChanged -"+ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);

            }



        }

        /// <summary>
        /// Passes the current text, 5, 3 and the key code to the shared validator. A nonzero result
        /// lets the key through, and zero swallows it.
        /// </summary>
        private void txtMinAmbTemp_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (clsObjectClass.objclsCommon.fn_ValidateDecimal_Minus(txtMinAmbTemp.Text, 5, 3, Convert.ToInt32(e.KeyChar)) != 0)
                e.Handled = false;
            else
                e.Handled = true;
        }


        private void txtMaxAmbTemp_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (clsObjectClass.objclsCommon.fn_ValidateDecimal_Minus(txtMaxAmbTemp.Text, 5, 3, Convert.ToInt32(e.KeyChar)) != 0)
                e.Handled = false;
            else
                e.Handled = true;
        }

        /// <summary>
        /// The plain text handlers below follow one pattern. They mark the item as changed, then
        /// copy the full text into the matching store property on every keystroke.
        /// </summary>
        private void txtItemDesc_TextChanged(object sender, EventArgs e)
        {
            melvoLin.ValveConfigStore.Instance().IsItemInfoValueChanged = true;
            melvoLin.ValveConfigStore.Instance().ItemDesc = txtItemDesc.Text;
        }

        /// <summary>
        /// Both brand branches store the same text in OrderCode. The brand matters only in ItemShow
        /// and SetLastItemInfoValue, where it picks which sizing form control the code is read
        /// from.
        /// </summary>
        private void txtOrderCode_TextChanged(object sender, EventArgs e)
        {
            try
            {
                melvoLin.ValveConfigStore.Instance().IsItemInfoValueChanged = true;
                if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.FISHER))
                {
                    melvoLin.ValveConfigStore.Instance().OrderCode = txtOrderCode.Text;
                }
                else
                {
                    melvoLin.ValveConfigStore.Instance().OrderCode = txtOrderCode.Text;
                }
            }

            catch (Exception ex)
            {
                frmMsgBox.Show("FrmItemInfo:txtOrderCode_TextChanged -"+ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);

            }

        }

        private void txtUnitNumber_TextChanged(object sender, EventArgs e)
        {

            melvoLin.ValveConfigStore.Instance().IsItemInfoValueChanged = true;
            melvoLin.ValveConfigStore.Instance().UnitNumber = txtUnitNumber.Text;
        }

        private void txtLineNo_TextChanged(object sender, EventArgs e)
        {
            melvoLin.ValveConfigStore.Instance().IsItemInfoValueChanged = true;
            melvoLin.ValveConfigStore.Instance().LinePidNumber = txtLineNo.Text;
        }

        private void txtNotes_TextChanged(object sender, EventArgs e)
        {
            melvoLin.ValveConfigStore.Instance().IsItemInfoValueChanged = true;
            melvoLin.ValveConfigStore.Instance().Notes = txtNotes.Text;

        }

        /// <summary>
        /// The picker is disabled in the designer, so only code changes it. Whenever it is checked,
        /// its value is forced to today and stored as dd-MMM-yyyy in the invariant culture.
        /// </summary>
        private void dtpRevisionDate_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (dtpRevisionDate.Checked)
                {
                    // If the value is not already today, this assignment raises ValueChanged once
                    // more. That nested call assigns the same date, which raises nothing, so the
                    // chain stops there.
                    clsObjectClass.objfrmItemInfo.dtpRevisionDate.Value = System.DateTime.Today.Date;

                    melvoLin.ValveConfigStore.Instance().RevisionDate = MelvaRo.Classes.clsObjectClass.objfrmItemInfo.dtpRevisionDate.Value.ToString("dd-MMM-yyyy", System.Globalization.CultureInfo.InvariantCulture);
                }
                melvoLin.ValveConfigStore.Instance().IsItemInfoValueChanged = true;
            }

            #region CatchBlock

            catch (Exception ex)
            {
              
                frmMsgBox.Show("FrmItemInfo:dtpRevisionDate_ValueChanged -"+ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);

            }

            #endregion CatchBlock

        }

        /// <summary>
        /// Convert.ToInt32 turns a null SelectedValue into 0, so when no entry is selected the
        /// store holds location 0.
        /// </summary>
        private void cboEquipmentLocation_SelectedIndexChanged(object sender, EventArgs e)
        {
            melvoLin.ValveConfigStore.Instance().IsItemInfoValueChanged = true;


            melvoLin.ValveConfigStore.Instance().EquipmentLocationID = Convert.ToInt32(cboEquipmentLocation.SelectedValue);
        }

        private void txtMinAmbTemp_TextChanged(object sender, EventArgs e)
        {
            melvoLin.ValveConfigStore.Instance().IsItemInfoValueChanged = true;
            try
            {
                if (txtMinAmbTemp.Text != "")
                    melvoLin.ValveConfigStore.Instance().MinAmbientTemp = Convert.ToDouble(txtMinAmbTemp.Text);
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("FrmItemInfo:txtMinAmbTemp_TextChanged -"+ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);

            }

        }

        private void txtMaxAmbTemp_TextChanged(object sender, EventArgs e)
        {
            melvoLin.ValveConfigStore.Instance().IsItemInfoValueChanged = true;
            try
            {
                if (txtMaxAmbTemp.Text != "")
                    melvoLin.ValveConfigStore.Instance().MaxAmbientTemp = Convert.ToDouble(txtMaxAmbTemp.Text);
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("FrmItemInfo:txtMaxAmbTemp_TextChanged -"+ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);

            }
        }

        /// <summary>
        /// The ID is stored only when an entry is selected and the combo is enabled, so a disabled
        /// combo never changes AreaClassificationID.
        /// </summary>
        private void cboAreaClassification_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                melvoLin.ValveConfigStore.Instance().IsItemInfoValueChanged = true;
                if ((cboAreaClassification.SelectedIndex > -1) && cboAreaClassification.Enabled)
                    melvoLin.ValveConfigStore.Instance().AreaClassificationID = Convert.ToInt32(cboAreaClassification.SelectedValue);

                // The overlay text is copied for entry 102. Otherwise the box is cleared, and
                // clearing a non-empty box raises its TextChanged, which writes the empty text to
                // CustomAreaClassifcation.
                if (Convert.ToInt32(cboAreaClassification.SelectedValue) == 102)
                {
                    melvoLin.ValveConfigStore.Instance().CustomAreaClassifcation = txtAreaClassification.Text;
                }
                else
                    txtAreaClassification.Clear();
                MDIMain objMDIMain = (MDIMain)this.ParentForm;

                // The status image is refreshed only after the list is bound, because binding can
                // raise this event before any entries exist.
                if (cboAreaClassification.DataSource != null)
                    clsObjectClass.objMDIMain.SetImageStatus(MelvaRo.MDIMain.EnumSetImageFor.ItemInfo, Convert.ToInt16(ValidateItemInfo()));
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("FrmItemInfo:cboAreaClassification_SelectedIndexChanged-"+ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);

            }
        }

        private void txtAreaClassification_TextChanged(object sender, EventArgs e)
        {
            melvoLin.ValveConfigStore.Instance().IsItemInfoValueChanged = true;
            melvoLin.ValveConfigStore.Instance().CustomAreaClassifcation = txtAreaClassification.Text;

        }

        private void txtRevisionComments_TextChanged(object sender, EventArgs e)
        {
            melvoLin.ValveConfigStore.Instance().IsItemInfoValueChanged = true;
            melvoLin.ValveConfigStore.Instance().RevisionComments = txtRevisionComments.Text;

        }

        #endregion "**********  Class Level  Event(s)  **********"
        #region "**********  Methods/Procedures *******************"



        /// <summary>
        /// Shows the form for the current line item. It fills the combos, mirrors the order code
        /// from the sizing form, resets the revision date to today, sets default temperatures and
        /// unit labels, shows the stored rank, and reloads the revision grid last.
        /// </summary>
        public void ItemShow()
        {

            FormLoading();
            txtOrderCode.Enabled = false;


            // Controls.Find searches the sizing form recursively. The FISHER brand reads
            // txtOrderCode, and any other brand reads txtCalrivanCode.
            if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.FISHER))
            {
                txtOrderCode.Text = clsObjectClass.objfrmSizingSelection.Controls.Find("txtOrderCode", true)[0].Text;
            }
            else
            {
                txtOrderCode.Text = clsObjectClass.objfrmSizingSelection.Controls.Find("txtCalrivanCode", true)[0].Text;
            }


            clsObjectClass.objfrmItemInfo.dtpRevisionDate.Value = System.DateTime.Today.Date;

            melvoLin.ValveConfigStore.Instance().RevisionDate = MelvaRo.Classes.clsObjectClass.objfrmItemInfo.dtpRevisionDate.Value.ToString("dd-MMM-yyyy", System.Globalization.CultureInfo.InvariantCulture);

            // When GetLineItemStatus is false, the revision shows "0".
            if (clsObjectClass.objMDIMain.GetLineItemStatus())
            {
                int irev = clsObjectClass.objMDIMain.GetMaxRevision();
                txtRevision.Text = irev.ToString();
            }
            else
            {
                txtRevision.Text = "0";
            }

            // Missing temperatures default to "0". For example, min "5" with an empty max gives
            // max "0". Each assignment fires the TextChanged handler, which stores the value.
            if (txtMinAmbTemp.Text == string.Empty && txtMaxAmbTemp.Text == string.Empty)
            {
                txtMinAmbTemp.Text = "0";
                txtMaxAmbTemp.Text = "0";
            }

            if (txtMinAmbTemp.Text != string.Empty && txtMaxAmbTemp.Text == string.Empty)
            {
                txtMaxAmbTemp.Text = "0";
            }

            if (txtMaxAmbTemp.Text != string.Empty && txtMinAmbTemp.Text == string.Empty)
            {
                txtMinAmbTemp.Text = "0";
            }

            try
            {
                lblMin.Text = "";
                lblMax.Text = "";
                lblMinAmbientTemp.Text = "";
                lblMaxAmbientTemp.Text = "";

                // Labels take the unit from the sizing form's design temperature combo, for
                // example "Min.Ambient Temp.(°C)". CheckUom later compares against this bracketed
                // unit.
                lblMinAmbientTemp.Text = sMinAmbientTemp + "(" + clsObjectClass.objfrmSizingSelection.cboDesignTempUom.Text + ")";
                lblMaxAmbientTemp.Text = sMaxAmbientTemp + "(" + clsObjectClass.objfrmSizingSelection.cboDesignTempUom.Text + ")";

                
                // The flag is set around this assignment so RankChanged does not read the rank
                // written by code as a user edit.
                bIsValueSet = true;
                txtRank.Text = Convert.ToString(melvoLin.ValveConfigStore.Instance().Rank);
                bIsValueSet = false;
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("FrmItemInfo:ItemShow -"+ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);


            }

            // The picker is checked only on the first call. After that, checkDate stays true and
            // the user's later state is kept.
            if (!checkDate)
            {
                dtpRevisionDate.Checked = true;
            }
            checkDate = true;

            // FillRevisionGrid also rewrites txtRevision and clears IsItemInfoValueChanged as it
            // finishes.
            FillRevisionGrid();
        }

        /// <summary>
        /// Returns "2" when the combo's second entry (index 1) is selected and "1" for any other
        /// index, including -1 for no selection. Callers convert the result to Int16 for
        /// SetImageStatus.
        /// </summary>
        public string ValidateItemInfo()
        {
            if (cboAreaClassification.SelectedIndex == 1)
            {
                return "2";
            }
            else
            {
                return "1";
            }
        }


        /// <summary>
        /// Resets every field for a new item. The final flag reset discards the change marks raised
        /// by the handlers these assignments fire.
        /// </summary>
        public void ClearItemInfo()
        {
            try
            {
                // The location list is always reloaded, but the area list only when unbound. Both
                // are then set to their first entry, which needs at least one row in each
                // reference table or the catch is reached.
                FillLocationCombo();
                if (cboAreaClassification.DataSource == null) FillAreaClassification();
                cboEquipmentLocation.SelectedIndex = 0;
                cboAreaClassification.SelectedIndex = 0;
                txtItemDesc.Clear();
                txtOrderCode.Clear();
                txtUnitNumber.Clear();
                txtLineNo.Clear();
                txtNotes.Clear();
                dtpRevisionDate.Format = DateTimePickerFormat.Custom;
                dtpRevisionDate.CustomFormat = "dd-MMM-yyyy";

                dtpRevisionDate.Value = System.DateTime.Today.Date;
                dtpRevisionDate.Checked = true;
                txtRevisionComments.Clear();
                txtMinAmbTemp.Text = "0";
                txtMaxAmbTemp.Text = "0";
                txtAreaClassification.Clear();
                melvoLin.ValveConfigStore.Instance().IsItemInfoValueChanged = false;

            }
            catch (Exception ex)
            {
                frmMsgBox.Show("FrmItemInfo:ClearItemInfo -"+ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);

            }


        }

        /// <summary>
        /// Loads the ItemInfo revisions of the current line item from the temp database, newest
        /// first. It also shows GetMaxRevision in txtRevision and clears IsItemInfoValueChanged, so
        /// the TextChanged raised by that assignment does not leave the item marked as changed.
        /// </summary>
        public void  FillRevisionGrid()
        {
           
            try
            {
                txtRevision.Text = MelvaRo.Classes.clsObjectClass.objMDIMain.GetMaxRevision().ToString();


                melvoLin.ValveConfigStore.Instance().IsItemInfoValueChanged = false;

                squery = "";
                // CurrentLineItem is joined into the SQL text as a number. The rows come back with
                // Revision descending, so the highest revision is on top.
                squery = "select Revision,RevisionDate,RevisionComments from ItemInfo  where LineItemID = " + melvoLin.ValveConfigStore.Instance().CurrentLineItem.ToString() + " ORDER BY Revision Desc";
                DataTable dtRevisionInfo = clsObjectClass.objclsCommon.FillDataTable(squery, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sTempConnString);

                // When there are no rows, an empty table with the same three columns is bound.
                // This is needed because the header code below looks up the columns by name.
                if (dtRevisionInfo.Rows.Count > 0)
                {
                    dataGridView1.DataSource = dtRevisionInfo;
                }
                else
                {
                    DataTable dt = new DataTable();
                    dt.Columns.Add("Revision");
                    dt.Columns.Add("RevisionDate");
                    dt.Columns.Add("RevisionComments");
                    dataGridView1.DataSource = dt;
                }

                // These lookups throw if RevisionDate or RevisionComments is missing from the
                // bound table, and the exception goes to the catch.
                dataGridView1.Columns["RevisionDate"].HeaderText = "Revision Date";
                dataGridView1.Columns["RevisionDate"].Width = 110;

                dataGridView1.Columns["RevisionComments"].HeaderText = "Revision Comments";
                dataGridView1.Columns["RevisionComments"].Width = 520;

                dataGridView1.Refresh();
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("FrmItemInfo:FillRevisionGrid -"+ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);

            }
        }

        #endregion

        #region "**********  Events  *****************************"

        /// <summary>
        /// Restores the form from the first row of the "ItemInfo" table in the store's
        /// GlobalDataSet. A table with no rows throws at the first step, and the exception goes to
        /// the catch. Values from the row override the order code and revision copied from the
        /// sizing form and MDI parent earlier in this method.
        /// </summary>
        public void SetLastItemInfoValue()
        {


            checkcbovalue = true;
            try
            {
                DataRow dr = melvoLin.ValveConfigStore.Instance().GlobalDataSet.Tables["ItemInfo"].Rows[0];

                FormLoading();

                lblMin.Text = "";
                lblMax.Text = "";
                lblMinAmbientTemp.Text = "";
                lblMaxAmbientTemp.Text = "";

                lblMinAmbientTemp.Text = sMinAmbientTemp + "(" + clsObjectClass.objfrmSizingSelection.cboDesignTempUom.Text + ")";
                lblMaxAmbientTemp.Text = sMaxAmbientTemp + "(" + clsObjectClass.objfrmSizingSelection.cboDesignTempUom.Text + ")";

                FillLocationCombo();

                txtOrderCode.Enabled = false;

                if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.FISHER))
                {
                    txtOrderCode.Text = clsObjectClass.objfrmSizingSelection.Controls.Find("txtOrderCode", true)[0].Text;
                }
                else
                {
                    txtOrderCode.Text = clsObjectClass.objfrmSizingSelection.Controls.Find("txtCalrivanCode", true)[0].Text;
                }
              

                int irev = clsObjectClass.objMDIMain.GetMaxRevision();
                txtRevision.Text = irev.ToString();

                // A stored "0" means no location was chosen, so the combo keeps its current entry.
                // DataRow values never give null from ToString, so only the "0" test has any
                // effect.
                if (dr["EquipmentLocation"].ToString() != null && dr["EquipmentLocation"].ToString() != "0")
                {
                    cboEquipmentLocation.SelectedValue = Convert.ToInt32(dr["EquipmentLocation"]);
                }

                if (cboAreaClassification.DataSource == null) FillAreaClassification();
                if (dr["AreaClassification"].ToString() != null && dr["AreaClassification"].ToString() != "0")
                {
                    cboAreaClassification.SelectedValue = Convert.ToInt32(dr["AreaClassification"]);
                }

                txtItemDesc.Text = dr["ItemDesc"].ToString();
                // An empty saved order code keeps the one mirrored from the sizing form.
                if (dr["OrderCode"].ToString() != string.Empty)
                {
                    txtOrderCode.Text = dr["OrderCode"].ToString();
                }


                if (dr["Revision"].ToString() != string.Empty)
                {
                    txtRevision.Text = dr["Revision"].ToString();
                }
                txtUnitNumber.Text = dr["UnitNumber"].ToString();
                txtLineNo.Text = dr["LinePidNumber"].ToString();
                txtNotes.Text = dr["Notes"].ToString();

                // The stored date goes through a round trip: formatted with the current culture's
                // month name and separator, then parsed back. This drops the time of day. An empty
                // value falls back to today.
                if (dr["RevisionDate"].ToString() != "")
                {
                    dtpRevisionDate.Checked = true;
                    dtpRevisionDate.Value = Convert.ToDateTime(string.Format("{0:dd/MMMM/yyyy}", Convert.ToDateTime(dr["RevisionDate"])));
                }
                else
                {
                    dtpRevisionDate.Checked = true;

                    dtpRevisionDate.Value = Convert.ToDateTime(string.Format("{0:dd/MMMM/yyyy}", System.DateTime.Today));
                }

                txtRevisionComments.Text = dr["RevisionComments"].ToString();
                txtMinAmbTemp.Text = dr["MinAmbientTemp"].ToString();
                txtMaxAmbTemp.Text = dr["MaxAmbientTemp"].ToString();
                txtAreaClassification.Text = dr["CustomAreaClassification"].ToString();

                // The item counts as changed only when this fill is not part of loading saved
                // data.
                if (!melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading)
                {
                    melvoLin.ValveConfigStore.Instance().IsItemInfoValueChanged = true;
                }
                else
                    melvoLin.ValveConfigStore.Instance().IsItemInfoValueChanged = false;

                bIsValueSet = true;
                txtRank.Text = Convert.ToString(melvoLin.ValveConfigStore.Instance().Rank);
                bIsValueSet = false;
                FillRevisionGrid();
                melvoLin.ValveConfigStore.Instance().IsItemInfoValueChanged = !melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading;
            }

            catch (Exception ex)
            {
                frmMsgBox.Show("FrmItemInfo:SetLastItemInfoValue -"+ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);

            }

        }

        #endregion

        private void cboEquipmentLocation_Click(object sender, EventArgs e)
        {
            checkiteminfo = true;
        }

        private void cboAreaClassification_Click(object sender, EventArgs e)
        {
            checkiteminfo = true;
        }

        private void txtRevision_TextChanged(object sender, EventArgs e)
        {
            melvoLin.ValveConfigStore.Instance().IsItemInfoValueChanged = true;
            melvoLin.ValveConfigStore.Instance().ItemRevision = txtRevision.Text;

        }

        /// <summary>
        /// Returns true when the unit shown in the max label differs from the sizing form's current
        /// unit, and leaves the labels untouched in that case. Otherwise it rewrites both labels
        /// with the current unit, clears lblMin and lblMax, and returns false.
        /// </summary>
        public bool CheckUom()
        {
            string[] arrMaxValuesplit;
            string[] arrValuesplit;
            string strMaxValue;
            try
            {

                if (lblMaxAmbientTemp.Text != string.Empty)
                {
                    strMaxValue = lblMaxAmbientTemp.Text;

                    // Example: "Max.Ambient Temp.(°F)" splits on "(" into "Max.Ambient Temp." and
                    // "°F)", and the ")" split then yields "°F". A label with no "(" has no second
                    // part, so the error goes to the message box and false is returned.
                    arrMaxValuesplit = strMaxValue.Split('(');
                    arrValuesplit = arrMaxValuesplit[1].Split(')');
                    if (arrValuesplit[0] != clsObjectClass.objfrmSizingSelection.cboDesignTempUom.Text)
                    {
                        return true;
                    }
                }
                lblMaxAmbientTemp.Text = sMaxAmbientTemp + "(" + clsObjectClass.objfrmSizingSelection.cboDesignTempUom.Text + ")";
                lblMinAmbientTemp.Text = sMinAmbientTemp + "(" + clsObjectClass.objfrmSizingSelection.cboDesignTempUom.Text + ")";
                lblMax.Text = "";
                lblMin.Text = "";
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("FrmItemInfo:CheckUom -"+ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);

            }
            return false;
        }

        /// <summary>
        /// Blocks only one case: entry 102 selected with an empty overlay box. That case shows a
        /// message and returns false. Convert.ToInt16 turns a null SelectedValue into 0, and any
        /// exception is shown and then treated as passing.
        /// </summary>
        public bool CheckCustomItemInfo()
        {
           
            try
            {

                if (txtAreaClassification.Text == "" && Convert.ToInt16(cboAreaClassification.SelectedValue) == 102)
                {
                    frmMsgBox.Show("Custom Fields Should Not be Blank", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info);
                    return false;
                }
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("FrmItemInfo:CheckCustomItemInfo -"+ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);

            }
            return true;
        }

        /// <summary>
        /// Public so other forms can call it. When the custom classification check fails, focus
        /// moves back to the form's first tab page.
        /// </summary>
        public void frmItemInfo_Leave(object sender, EventArgs e)
        {
            try
            {
                if (!CheckCustomItemInfo())
                {
                    docTabItemInfo.TabPages[0].Focus();
                }
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("FrmItemInfo:frmItemInfo_Leave-"+ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);

            }


        }

        private void txtRank_Leave(object sender, EventArgs e)
        {
            RankChanged();
             
        }

        /// <summary>
        /// Backspace (key code 8) is always allowed. Any other key is swallowed unless it is a
        /// digit and the text is still under three characters. For example, "12" plus '3' gives
        /// "123", while "123" plus '4' is rejected.
        /// </summary>
        private void ValidateRank(string sValue, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == 8)
                {
                    e.Handled = false;
                    return;
                }
                if (!(Char.IsDigit(e.KeyChar) && (sValue.Length < 3)))
                    e.Handled = true;

            }
            catch (Exception ex)
            {
                frmMsgBox.Show("FrmItemInfo:ValidateRank -"+ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);

            }
        }
        /// <summary>
        /// Each key press shows the parent's hiding panel and loading label. RankChanged hides them
        /// again when the box loses focus. The parent is found through the import form's MdiParent.
        /// </summary>
        private void txtRank_KeyPress(object sender, KeyPressEventArgs e)
        {

            bRankTextChanged = true;
            MDIMain objMDIMain = (MDIMain)clsObjectClass.objfrmImport.MdiParent;
            objMDIMain.pnlHideTree.Visible = true;
            objMDIMain.lblLoading.Visible = true;

            // Counts LineIndex rows for the current line item. A DBNull result counts as 0, which
            // is read as an unsaved line item.
            string sQuery = "Select count(0) from LineIndex where LineItemID =" + melvoLin.ValveConfigStore.Instance().CurrentLineItem.ToString();
            int irows = Convert.ToInt32(clsObjectClass.objclsCommon.GetQueryValue(sQuery, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString) == DBNull.Value ? 0 : clsObjectClass.objclsCommon.GetQueryValue(sQuery, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString));
            // For an unsaved item, the key is swallowed and bIsValueSet is raised, so the
            // following Leave does not save a rank.
            if (irows == 0) //if new lineitem
            {
                frmMsgBox.Show("Please Save the LineItem before changing rank.", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info);
                bIsValueSet = true;
                e.Handled = true;
            }
            else if (!(!melvoLin.ValveConfigStore.Instance().IsAccessoryValuesChanged && !melvoLin.ValveConfigStore.Instance().IsItemFactoryNoteChanged
                && !melvoLin.ValveConfigStore.Instance().IsMaterialValuesChanged && !melvoLin.ValveConfigStore.Instance().IsSizingSelectionValuesChanged
                && !melvoLin.ValveConfigStore.Instance().IsItemInfoValueChanged && !melvoLin.ValveConfigStore.Instance().IsActuatorValuesChanged
                && (!clsObjectClass.objclmelvoLinVeriables.UP_IsChangedData || !clsObjectClass.objclmelvoLinVeriables.PP_IsChangedData))
                || melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_bNewLineItem)
            {
                // This branch is reached when any of the six store change flags is set, when both
                // UP_IsChangedData and PP_IsChangedData are set, or when G_bNewLineItem is set.
                // The key is swallowed either way. A message is shown only when CheckBeforeSaving
                // returns true. Only a saved, unchanged item reaches ValidateRank.
                if (!clsObjectClass.objMDIMain.CheckBeforeSaving())
                {
                    bIsValueSet = true;
                    e.Handled = true;
                    
                }
                else
                {

                    frmMsgBox.Show("Please Save the LineItem before changing rank.", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info);
                    bIsValueSet = true;
                    e.Handled = true;

                }
            }
            else
                ValidateRank(txtRank.Text, e);
        }

        /// <summary>
        /// A click shows the loading overlay just as a key press does, so leaving the box always
        /// goes through RankChanged, which hides it.
        /// </summary>
        private void txtRank_MouseClick(object sender, MouseEventArgs e)
        {
            bRankTextChanged = true;
            MDIMain objMDIMain = (MDIMain)clsObjectClass.objfrmImport.MdiParent;
            objMDIMain.pnlHideTree.Visible = true;
            objMDIMain.lblLoading.Visible = true;

          
        }

        /// <summary>
        /// Runs on Leave. It acts only on a nonzero rank typed by the user that differs from the
        /// stored one. The rank must not exceed the highest rank in LineIndex and must not be held
        /// by another row. The user must confirm before the rank and a rebuilt description are
        /// written, the store is updated and the tree is rebuilt. Any other outcome restores the
        /// stored rank.
        /// </summary>
        public void RankChanged()
        {
            string strQuery = "";

            MDIMain objMDIMain = (MDIMain)clsObjectClass.objfrmImport.MdiParent;

            // Convert.ToInt32 is safe to reach here only because ValidateRank admits up to three
            // digits and the designer disables paste shortcuts.
            if (txtRank.Text != "" && Convert.ToInt32(txtRank.Text) != 0 && !bIsValueSet
                 && Convert.ToInt32(txtRank.Text) != melvoLin.ValveConfigStore.Instance().Rank)
            {

                int irank = Convert.ToInt32(txtRank.Text);
                // Takes the maximum rank across all LineIndex rows. An empty table gives DBNull,
                // which counts as 0, so then every typed rank is out of range.
                strQuery = "Select Max(Rank) from LineIndex";
                int iMaxRank = Convert.ToInt32(clsObjectClass.objclsCommon.GetQueryValue(strQuery, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString) == DBNull.Value ? 0 : clsObjectClass.objclsCommon.GetQueryValue(strQuery, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString));

                if (irank != 0 && irank <= iMaxRank)
                {
                    strQuery = "Select count(0) from LineIndex where Rank =" + irank;
                    string sLineItemDesc = "";

                    int iRows = Convert.ToInt32(clsObjectClass.objclsCommon.GetQueryValue(strQuery, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString));

                    // A count of zero means no other line item already holds this rank. Any
                    // nonzero count is refused with a message.
                    if (iRows == 0)
                    {
                        DialogResult dlgRank = frmMsgBox.Show("Do you want to save Rank?", frmMsgBox.Buttons.YesNo, frmMsgBox.Icons.Question);

                        if (dlgRank == DialogResult.Yes)
                        {
                            // Rebuilds the description as "#rank", the stored description from one
                            // character before "[" through "]", a space, then the item text before
                            // any '#'. Example: stored "#3 [V-101] Valve A", rank 7 and text
                            // "Valve A". Here "[" is at index 3, Remove(0,2) gives " [V-101] Valve
                            // A", cutting through "]" gives " [V-101]", and the result is "#7
                            // [V-101] Valve A".
                            string sLineItemDescSub = txtItemDesc.Text;
                            sLineItemDescSub = (sLineItemDescSub.Split('#'))[0];
                            int iStart = melvoLin.ValveConfigStore.Instance().LineItemDescription.IndexOf("[");
                            string sBracketedPart = melvoLin.ValveConfigStore.Instance().LineItemDescription.Remove(0, iStart - 1);
                            iStart = sBracketedPart.IndexOf("]");
                            sBracketedPart = sBracketedPart.Substring(0, iStart + 1);
                            sLineItemDesc = "#" + irank.ToString() + sBracketedPart + " " +sLineItemDescSub;

                            // Single quotes are doubled because the description is placed inside a
                            // quoted SQL literal.
                            string sEscapedLineItemDesc = sLineItemDesc.Replace("'", "''");

                            strQuery = "Update LineIndex set LineItemDescription='" + sEscapedLineItemDesc + "',Rank =" + irank.ToString() + " Where LineItemID =" + melvoLin.ValveConfigStore.Instance().CurrentLineItem.ToString();
                            clsObjectClass.objclsCommon.ExecuteQuery(strQuery, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString);

                            melvoLin.ValveConfigStore.Instance().Rank = irank;
                            melvoLin.ValveConfigStore.Instance().LineItemDescription = sLineItemDesc;
                        }
                        else
                        {
                            txtRank.Text = Convert.ToString(melvoLin.ValveConfigStore.Instance().Rank);
                            objMDIMain.pnlHideTree.Visible = false;
                            objMDIMain.lblLoading.Visible = false;
                            bRankTextChanged = false;
                            return;
                        }
                    }
                    else
                    {
                        DialogResult dlgRankExits = frmMsgBox.Show("Given Rank Already Exist!!!!", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info);
                        txtRank.Text = Convert.ToString(melvoLin.ValveConfigStore.Instance().Rank);
                        objMDIMain.pnlHideTree.Visible = false;
                        objMDIMain.lblLoading.Visible = false;
                        return;
                    }                 

                    // The tree is rebuilt only after the database and store hold the new rank.
                    bIsRankChanged = true;
                    objMDIMain.RecreateTree();
                    bIsRankChanged = false;

                    // Lets pending window messages from the rebuild run before the overlay is
                    // hidden below.
                    System.Windows.Forms.Application.DoEvents();

            }
            else if (Convert.ToInt32(txtRank.Text) > iMaxRank)
            {
                // A rank above the maximum is refused and the box reverts. The zero case never
                // reaches here, because the outer test already excludes 0.
                DialogResult dlgRankOutOfRange = frmMsgBox.Show("Rank Out Of Range.!!!!", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info);
                txtRank.Text = Convert.ToString(melvoLin.ValveConfigStore.Instance().Rank);
                objMDIMain.pnlHideTree.Visible = false;
                objMDIMain.lblLoading.Visible = false;
                return;
            }

        }
            else if (txtRank.Text == "" || Convert.ToInt32( txtRank.Text) == 0)
            {
               
                // An empty or zero entry, or one made while bIsValueSet was raised, puts the
                // stored rank back in the box.
                txtRank.Text = Convert.ToString(melvoLin.ValveConfigStore.Instance().Rank);
            }
            // The guard flag and overlay are reset here on every path that does not return early.
            bIsValueSet = false;
            objMDIMain.pnlHideTree.Visible = false;
            objMDIMain.lblLoading.Visible = false;
        }

        /// <summary>
        /// An empty box becomes "0" before the comparison. Only min greater than max acts: min 50
        /// with max 20 shows a message, resets min to "0" and returns focus. A negative min that is
        /// still below max is accepted.
        /// </summary>
        private void txtMinAmbTemp_Leave(object sender, EventArgs e)
        {

            double dMinTemp;
            if (txtMinAmbTemp.Text == string.Empty || !double.TryParse(txtMinAmbTemp.Text, out dMinTemp))
                txtMinAmbTemp.Text = "0";

            if ((Convert.ToDouble(txtMinAmbTemp.Text) < 0 || Convert.ToDouble(txtMinAmbTemp.Text) > Convert.ToDouble(txtMaxAmbTemp.Text)))
            {
                if (Convert.ToDouble(txtMinAmbTemp.Text) > Convert.ToDouble(txtMaxAmbTemp.Text))
                {
                    frmMsgBox.Show("Min Ambient Temperature Must Be Less Than Max Ambient Temperature", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info);
                    txtMinAmbTemp.Text = "0";
                    txtMinAmbTemp.Focus();
                }
            }
        }

        /// <summary>
        /// Mirrors the min check. Max 10 with min 30 shows a message, resets max to "0" and
        /// refocuses, while a negative max at or above min is accepted.
        /// </summary>
        private void txtMaxAmbTemp_Leave(object sender, EventArgs e)
        {
            double dMaxTemp;
            if (txtMaxAmbTemp.Text == string.Empty || !double.TryParse(txtMaxAmbTemp.Text, out dMaxTemp))
                txtMaxAmbTemp.Text = "0";

            if (Convert.ToDouble(txtMaxAmbTemp.Text) < 0 || Convert.ToDouble(txtMaxAmbTemp.Text) < Convert.ToDouble(txtMinAmbTemp.Text))
            {
                if (Convert.ToDouble(txtMaxAmbTemp.Text) < Convert.ToDouble(txtMinAmbTemp.Text))
                {
                    frmMsgBox.Show("Max Ambient Temperature Must Be Greater Than Min Ambient Temperature", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info);
                    txtMaxAmbTemp.Text = "0";
                    txtMaxAmbTemp.Focus();
                }
            }
        }


    }
}
