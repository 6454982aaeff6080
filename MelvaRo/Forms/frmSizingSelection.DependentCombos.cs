/*
 * Keeps the valve sizing form's attribute combo boxes consistent with one another and with the
 * selected brand. popTemperature reloads the shared dsTemperature set for one valve model, and
 * SetDepCustomeCombo later filters that set by attribute. PopulateOtherDepCombo and
 * SetOtherCutomeDepCombo resolve an attribute column name to its AttributeID through dtAttribute,
 * walk the mapping rows in dsCurrent.Tables[0] and find the matching combo in the brand's panel.
 * They store that combo's selection in iSelectedValue and pass each mapping's id on to
 * PopulateDepSelCombo or SetDepCustomeCombo. FindInCombo selects an id in a bound combo,
 * ValueInDatable compares the id sets of two tables, and DisableSelCombo resets the current
 * brand's selection controls and text overlays. Each of the six methods reports exceptions through
 * frmMsgBox, with its own name appended, instead of rethrowing them.
 */
namespace MelvaRo.Forms
{
    using melvoLin;
    using System;
    using System.Windows.Forms;
    
    public partial class frmSizingSelection
    {
        /*To clear and fill all the applicable Temprature */

        private void popTemperature(int valveModelID)
        {
            try
            {
                // Loads every temperature row of one valve model; SetDepCustomeCombo later narrows
                // these rows by AttributeID through dsTemperature.Tables[0].
                sQuery = "SELECT * FROM Temperature WHERE valvemodelid = " + valveModelID.ToString();
                // Clearing first keeps the new table at index 0, which is where SetDepCustomeCombo
                // reads it. If the fill below throws, the set is left with no tables and the error
                // is only shown in the message box.
                dsTemperature.Tables.Clear();
                dsTemperature.Tables.Add(MelvaRo.Classes.clsObjectClass.objclsCommon.FillDataTable(sQuery, MelvaRo.Classes.clsObjectClass.objclmelvoLinVeriables.sInputConnString));
            }
            catch (Exception ex)
            {
                frmMsgBox.Show(ex.Message + " popTemperature ", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        /*To Find Value in Combo boc*/
        public bool FindInCombo(ref ComboBox cmb, int iSearchId)
        {
            // Selects the item whose id equals iSearchId and returns whether one was found. The id
            // is read from column 1 of the bound data, which matches the name-then-id column order
            // that SetDepCustomeCombo selects. E.g. with ids 3, 7 and 9 and iSearchId 7, the item
            // with value 7 is selected and true is returned; iSearchId 5 falls back to the first
            // item and returns false.
            System.Data.DataTable dt;
            Boolean IsFound = false;
            try
            {
                // With no DataSource the combo is left untouched and false is returned.
                if (cmb.DataSource != null)
                {
                    System.Data.DataView dv = new System.Data.DataView();
                    dt = new System.Data.DataTable();
                    // The binding may be a DataTable or a DataView. The as-cast yields null for a
                    // view, which is then copied into a table; any other source type makes the
                    // cast below throw into the catch.
                    dt = cmb.DataSource as System.Data.DataTable;
                    if (dt == null)
                    {
                        dv = (System.Data.DataView)cmb.DataSource;
                        dt = dv.ToTable();
                    }
                    foreach (System.Data.DataRow dr in dt.Rows)
                    {
                        // Convert.ToInt16 throws for DBNull or for values outside -32768..32767;
                        // the catch then reports the error and the method returns false.
                        if (Convert.ToInt16(dr[1]) == iSearchId)
                        {
                            cmb.SelectedValue = iSearchId;
                            // isModelPresent is a form field that is set here on a match but never
                            // cleared by this method, so a true value can come from an earlier
                            // call.
                            isModelPresent = true;
                            IsFound = true;
                            break;
                        }
                    }
                    // Falling back to index 0 needs at least one item; on an empty list the
                    // assignment throws and the catch reports it.
                    if (IsFound == false)
                        cmb.SelectedIndex = 0;
                }
               

                return IsFound;
            }
            catch (Exception ex)
            {
                frmMsgBox.Show(ex.Message + " FindInCombo ", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }

            return IsFound;

        }


        private bool ValueInDatable(ref  System.Data.DataTable dtSource, System.Data.DataTable dtDestination, string sColumnName)
        {

            // Returns true when every sColumnName value of the table with more rows (the source on
            // a tie) is found in the other table, and stops at the first miss. E.g. source ids
            // {1,2,3} against destination {1,3}: the source is walked, 2 is missing, so the result
            // is false. Source {1,3,3} against {1,3} gives true. Two empty tables, or a null
            // table, give false because bRow starts false and no row sets it.
            bool bRow = false;
            try
            {
                if (dtDestination != null && dtSource != null)
                {
                    if (dtSource.Rows.Count >= dtDestination.Rows.Count)
                    {
                        // Only the table searched by Select is checked for the column. If the
                        // walked table lacks it, dr[sColumnName] throws and the method returns the
                        // false that bRow still holds.
                        if (dtDestination.Columns.Contains(sColumnName))
                        {
                            foreach (System.Data.DataRow dr in dtSource.Rows)
                            {
                                // The value goes unquoted into the filter expression, so the
                                // comparison suits numeric columns; an unquoted text value would
                                // be read as a column name. E.g. column Id with value 5 gives the
                                // filter "Id=5".
                                System.Data.DataRow[] drr = dtDestination.Select(sColumnName + "=" + dr[sColumnName].ToString());
                                if (drr.Length > 0)
                                    bRow = true;
                                else
                                    bRow = false;
                                System.Array.Clear(drr, 0, drr.Length);
                                drr = null;
                                // The first row without a match ends the loop, so bRow stays false
                                // as the result.
                                if (bRow == false)
                                    break;
                            }

                        }
                    }
                    else
                    {
                        // Same check with the roles swapped: the destination has more rows, so its
                        // values are looked up in the source.
                        if (dtSource.Columns.Contains(sColumnName))
                        {
                            foreach (System.Data.DataRow dr in dtDestination.Rows)
                            {
                                System.Data.DataRow[] drr = dtSource.Select(sColumnName + "=" + dr[sColumnName].ToString());
                                if (drr.Length > 0)
                                    bRow = true;
                                else
                                    bRow = false;

                                System.Array.Clear(drr, 0, drr.Length);
                                drr = null;

                                if (bRow == false)
                                    break;
                            }

                        }
                    }
                }
             }
            catch (Exception ex)
            {
                frmMsgBox.Show(ex.Message + " ValueInDatable ", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }

            // Setting the parameter to null changes only this local copy; the caller's tables are
            // not changed.
            dtDestination = null;
            return bRow;

        }


        /*To populate the dependecy combo */
        private void PopulateOtherDepCombo(string sAttributeID)
        {
            try
            {

                // Stays zero when dsCurrent has no table, so the loop below does nothing.
                int iLoop = 0;
                if (dsCurrent.Tables.Count > 0)
                {
                    iLoop = dsCurrent.Tables[0].Rows.Count;
                }

                int iValveModelId = 0;
                int iAttribMapID = 0;

                int iAttributeID = 0;

                // sAttributeID is matched against AttributeColName, so callers pass an attribute's
                // column name. Only the first matching row's AttributeID is used.
                System.Data.DataRow[] drAttributes = System.Linq.Enumerable.ToArray<System.Data.DataRow>(System.Linq.Enumerable.Where<System.Data.DataRow>(System.Linq.Enumerable.Cast<System.Data.DataRow>(dtAttribute.Rows), row => row["AttributeColName"].ToString() == sAttributeID));

                if ((drAttributes != null) && (System.Linq.Enumerable.Count<System.Data.DataRow>(drAttributes) > 0))
                {
                    iAttributeID = Convert.ToInt16(drAttributes[0]["AttributeID"]);
                    for (int i = 0; i < iLoop; i++)
                    {

                        // Rows of dsCurrent.Tables[0] are read by position: column 2 is the
                        // attribute id compared here, column 1 is the id passed on, and column 4
                        // is the suffix of the combo's name. E.g. a row with column 2 = 5, column
                        // 1 = 8 and column 4 = "Rating" targets cboRating or cboCalrivanRating and
                        // passes 8.
                        if (iAttributeID == Convert.ToInt16(dsCurrent.Tables[0].Rows[i][2].ToString()))
                        {
                            iValveModelId = Convert.ToInt16(dsCurrent.Tables[0].Rows[i][0].ToString());
                            // Column 3 must convert to a boolean; a value that doesn't ends the
                            // whole loop in the catch.
                            bool bDisable = Convert.ToBoolean(dsCurrent.Tables[0].Rows[i][3].ToString());
                            iAttribMapID = Convert.ToInt16(dsCurrent.Tables[0].Rows[i][1].ToString());
                            ComboBox cmbSetControl = null;
                            // The two brand checks are separate ifs, and only e_Brand.Braleza and
                            // e_Brand.Calrivan assign a combo. With any other brand cmbSetControl
                            // stays null and reading SelectedValue throws into the catch.
                            // Find(...)[0] also throws when no control has the built name.
                            if (ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.Braleza))   /*To Find the Control*/
                            {
                                cmbSetControl = ((System.Windows.Forms.ComboBox)(collapsiblePanel4.Controls.Find("cbo" + dsCurrent.Tables[0].Rows[i][4].ToString(), true)[0]));
                            }
                            if (ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.Calrivan))   /*To Find the Control*/
                            {
                                cmbSetControl = ((System.Windows.Forms.ComboBox)(collapsiblePanel5.Controls.Find("cboCalrivan" + dsCurrent.Tables[0].Rows[i][4].ToString(), true)[0]));
                            }
                            // The current selection is kept in the form field iSelectedValue, set
                            // just before the call rather than passed as an argument. It is 0 when
                            // nothing is selected.
                            iSelectedValue = 0;
                            if (cmbSetControl.SelectedValue != null)
                                iSelectedValue = Convert.ToInt32(cmbSetControl.SelectedValue.ToString());
                            else
                                iSelectedValue = 0;

                            PopulateDepSelCombo(ref dtAttribute, iAttribMapID, false);

                        }

                    }

                   
                }
            }
            catch (Exception ex)
            {
                frmMsgBox.Show(ex.Message + " PopulateOtherDepCombo ", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }

        }




        private void SetOtherCutomeDepCombo(string sAttributeID)
        {
            try
            {

                // There is no check that dsCurrent has a table, so Tables[0] throws into the catch
                // when it has none.
                int iLoop = dsCurrent.Tables[0].Rows.Count;

                int iValveModelId = 0;
                int iAttribMapID = 0;


                int iAttributeID = 0;
                // Same lookup as in PopulateOtherDepCombo: the column name resolves to the first
                // matching AttributeID.
                System.Data.DataRow[] drAttributes = System.Linq.Enumerable.ToArray<System.Data.DataRow>(System.Linq.Enumerable.Where<System.Data.DataRow>(System.Linq.Enumerable.Cast<System.Data.DataRow>(dtAttribute.Rows), row => row["AttributeColName"].ToString() == sAttributeID));


                if ((drAttributes != null) && (System.Linq.Enumerable.Count<System.Data.DataRow>(drAttributes) > 0))
                {

                    iAttributeID = Convert.ToInt16(drAttributes[0]["AttributeID"]);

                    for (int i = 0; i < iLoop; i++)
                    {

                        // Columns mean the same as in PopulateOtherDepCombo. Here the id from
                        // column 1 reaches SetDepCustomeCombo, which looks it up as an AttributeID
                        // in dtAttribute.
                        if (iAttributeID == Convert.ToInt16(dsCurrent.Tables[0].Rows[i][2].ToString()))
                        {


                            iValveModelId = Convert.ToInt16(dsCurrent.Tables[0].Rows[i][0].ToString());
                            bool bDisable = Convert.ToBoolean(dsCurrent.Tables[0].Rows[i][3].ToString());
                            iAttribMapID = Convert.ToInt16(dsCurrent.Tables[0].Rows[i][1].ToString());
                            ComboBox cmbSetControl = null;
                            // Any brand other than e_Brand.Calrivan uses the cbo prefix in
                            // collapsiblePanel4. A missing control is caught here, so the continue
                            // below skips that row and the remaining rows are still processed.
                            try
                            {

                                if (ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.Calrivan))   /*To Find the Control*/
                                {
                                    cmbSetControl = ((System.Windows.Forms.ComboBox)(collapsiblePanel5.Controls.Find("cboCalrivan" + dsCurrent.Tables[0].Rows[i][4].ToString(), true)[0]));
                                }
                                else
                                {
                                    cmbSetControl = ((System.Windows.Forms.ComboBox)(collapsiblePanel4.Controls.Find("cbo" + dsCurrent.Tables[0].Rows[i][4].ToString(), true)[0]));

                                }

                            }
                            catch (Exception ex)
                            {
                                cmbSetControl = null;

                            }

                            if (cmbSetControl == null)
                                continue;

                            // iSelectedValue is refreshed from the found combo before each call,
                            // and is 0 when the combo has no selection.
                            iSelectedValue = 0;
                            if (cmbSetControl.SelectedValue != null)
                                iSelectedValue = Convert.ToInt32(cmbSetControl.SelectedValue.ToString());
                            else
                                iSelectedValue = 0;

                            // With bCheckForMinus false, the RatedCv portAngle lookup in
                            // SetDepCustomeCombo also accepts dependency ids of -1.
                            SetDepCustomeCombo(ref dtAttribute, iAttribMapID, false);

                        }

                    }

                }
            }
            catch (Exception ex)
            {
                frmMsgBox.Show(ex.Message + " SetOtherCustomeDepCombo ", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }



        /*To Disable all the selecection Combo */
        private void DisableSelCombo()
        {
            try
            {

                // Only the current brand's controls are reset; a brand that is neither
                // e_Brand.Braleza nor e_Brand.Calrivan leaves every control unchanged.
                if (ValveConfigStore.Instance().BrandID == Convert.ToInt32(clmelvoLinVeriables.e_Brand.Braleza))
                {
                    /*To Disable all the combo Box*/
                    MelvaRo.Classes.clsObjectClass.objclsCommon.DisableCombo(ref cboBodyDesign);
                    MelvaRo.Classes.clsObjectClass.objclsCommon.DisableCombo(ref cboPortType);
                    MelvaRo.Classes.clsObjectClass.objclsCommon.DisableCombo(ref cboService);
                    MelvaRo.Classes.clsObjectClass.objclsCommon.DisableCombo(ref cboFlowDirection);
                    MelvaRo.Classes.clsObjectClass.objclsCommon.DisableCombo(ref cboValveSize);
                    MelvaRo.Classes.clsObjectClass.objclsCommon.DisableCombo(ref cboRatingStd);
                    MelvaRo.Classes.clsObjectClass.objclsCommon.DisableCombo(ref cboBodyMaterial);
                    MelvaRo.Classes.clsObjectClass.objclsCommon.DisableCombo(ref cboRating);
                    MelvaRo.Classes.clsObjectClass.objclsCommon.DisableCombo(ref cboEndConnection);
                    MelvaRo.Classes.clsObjectClass.objclsCommon.DisableCombo(ref cboFlangeFinish);
                    MelvaRo.Classes.clsObjectClass.objclsCommon.DisableCombo(ref cboFacetoFace);
                    MelvaRo.Classes.clsObjectClass.objclsCommon.DisableCombo(ref cboSeatType);
                    MelvaRo.Classes.clsObjectClass.objclsCommon.DisableCombo(ref cboSeatMaterial);
                    MelvaRo.Classes.clsObjectClass.objclsCommon.DisableCombo(ref cboTrimType);
                    MelvaRo.Classes.clsObjectClass.objclsCommon.DisableCombo(ref cboLeakageClass);
                    MelvaRo.Classes.clsObjectClass.objclsCommon.DisableCombo(ref cboRatedCv);
                    MelvaRo.Classes.clsObjectClass.objclsCommon.DisableCombo(ref cboFlowCharacteristics);
                    MelvaRo.Classes.clsObjectClass.objclsCommon.DisableCombo(ref cboMCU);



                    /*To Disable all the text box with Source Color*/
                    txtFacetoFace.BackColor = System.Drawing.Color.FromArgb(255, 215, 150);
                    txtFlowDirection.BackColor = System.Drawing.Color.FromArgb(255, 215, 150);
                    txtSeatType.BackColor = System.Drawing.Color.FromArgb(255, 215, 150);
                    txtBodyMaterial.BackColor = System.Drawing.Color.FromArgb(255, 215, 150);
                    txtEndConnection.BackColor = System.Drawing.Color.FromArgb(255, 215, 150);
                    txtFlangeFinish.BackColor = System.Drawing.Color.FromArgb(255, 215, 150);
                    txtFlowCharacteristics.BackColor = System.Drawing.Color.FromArgb(255, 215, 150);
                    txtLeakageClass.BackColor = System.Drawing.Color.FromArgb(255, 215, 150);
                    txtMCU.BackColor = System.Drawing.Color.FromArgb(255, 215, 150);
                    txtRatedCv.BackColor = System.Drawing.Color.FromArgb(255, 215, 150);
                    txtRating.BackColor = System.Drawing.Color.FromArgb(255, 215, 150);
                    txtRatingStd.BackColor = System.Drawing.Color.FromArgb(255, 215, 150);
                    txtSeatMaterial.BackColor = System.Drawing.Color.FromArgb(255, 215, 150);
                    txtService.BackColor = System.Drawing.Color.FromArgb(255, 215, 150);
                    txtTrimType.BackColor = System.Drawing.Color.FromArgb(255, 215, 150);
                    txtValveSize.BackColor = System.Drawing.Color.FromArgb(255, 215, 150);

                    /*To Disable the Ordering Code*/
                    melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sOrderCode = "#-#-#-#-#-#-#-#";
                    // The order code text box mirrors the shared value reset just above; the
                    // e_Brand.Calrivan branch below leaves both unchanged.
                    txtOrderCode.Text = melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sOrderCode;
                    // Sending each text box behind its combo undoes the layering that
                    // SetDepCustomeCombo applies, where the bound combo is sent back and the text
                    // box shows over it.
                    txtBodyMaterial.SendToBack();
                    txtEndConnection.SendToBack();
                    txtFlangeFinish.SendToBack();
                    txtFlowCharacteristics.SendToBack();
                    txtLeakageClass.SendToBack();
                    txtMCU.SendToBack();
                    txtRatedCv.SendToBack();
                    txtRating.SendToBack();
                    txtRatingStd.SendToBack();
                    txtSeatMaterial.SendToBack();
                    txtService.SendToBack();
                    txtTrimType.SendToBack();
                    txtValveSize.SendToBack();
                    txtFacetoFace.SendToBack();
                    txtFlowDirection.SendToBack();
                    txtSeatType.SendToBack();
                    // The texts are emptied as well, so no value from a previous selection stays
                    // in the overlay.
                    txtFacetoFace.Text = string.Empty;
                    txtFlowDirection.Text = string.Empty;
                    txtSeatType.Text = string.Empty;
                    txtBodyMaterial.Text = string.Empty;
                    txtEndConnection.Text = string.Empty;
                    txtFlangeFinish.Text = string.Empty;
                    txtFlowCharacteristics.Text = string.Empty;
                    txtLeakageClass.Text = string.Empty;
                    txtMCU.Text = string.Empty;
                    txtRatedCv.Text = string.Empty;
                    txtRating.Text = string.Empty;
                    txtRatingStd.Text = string.Empty;
                    txtSeatMaterial.Text = string.Empty;
                    txtService.Text = string.Empty;
                    txtTrimType.Text = string.Empty;
                    txtValveSize.Text = string.Empty;
                }
                else if (ValveConfigStore.Instance().BrandID == Convert.ToInt32(clmelvoLinVeriables.e_Brand.Calrivan))
                {
                    /*To Disable all the combo box for BrandID =102 */
                    MelvaRo.Classes.clsObjectClass.objclsCommon.DisableCombo(ref cboCalrivanPressRating);
                    MelvaRo.Classes.clsObjectClass.objclsCommon.DisableCombo(ref cboCalrivanBodyMaterial);
                    MelvaRo.Classes.clsObjectClass.objclsCommon.DisableCombo(ref cboCalrivanFlowCharacteristics);
                    MelvaRo.Classes.clsObjectClass.objclsCommon.DisableCombo(ref cboCalrivanLeakageClass);
                    MelvaRo.Classes.clsObjectClass.objclsCommon.DisableCombo(ref cboCalrivanPainting);
                    MelvaRo.Classes.clsObjectClass.objclsCommon.DisableCombo(ref cboCalrivanRatedCV);
                    MelvaRo.Classes.clsObjectClass.objclsCommon.DisableCombo(ref cboCalrivanRating);
                    MelvaRo.Classes.clsObjectClass.objclsCommon.DisableCombo(ref cboCalrivanRatingStd);
                    MelvaRo.Classes.clsObjectClass.objclsCommon.DisableCombo(ref cboCalrivanValveSize);
                    MelvaRo.Classes.clsObjectClass.objclsCommon.DisableCombo(ref cboCalrivanFlangeConnection);
                    MelvaRo.Classes.clsObjectClass.objclsCommon.DisableCombo(ref cboCalrivanService);
                    MelvaRo.Classes.clsObjectClass.objclsCommon.DisableCombo(ref cboCalrivanFlowDirection);
                    MelvaRo.Classes.clsObjectClass.objclsCommon.DisableCombo(ref cboCalrivanValveMountingCode);
                    MelvaRo.Classes.clsObjectClass.objclsCommon.DisableCombo(ref cboCalrivanFireSafeValve);
                    MelvaRo.Classes.clsObjectClass.objclsCommon.DisableCombo(ref cboCalrivanExtensionBonnet);
                    MelvaRo.Classes.clsObjectClass.objclsCommon.DisableCombo(ref cboCalrivanFlangeFinish);
                    MelvaRo.Classes.clsObjectClass.objclsCommon.DisableCombo(ref cboCalrivanSeatType);
                    MelvaRo.Classes.clsObjectClass.objclsCommon.DisableCombo(ref cboCalrivanNaceCompliance);

                    // The same eleven attributes have their text cleared here, their combo brought
                    // to the front below and their text box recoloured.
                    txtCalrivanBodyMaterial.Text = string.Empty;
                    txtCalrivanValveSize.Text = string.Empty;
                    txtCalrivanFlangeConn.Text = string.Empty;
                    txtCalrivanExtBonnet.Text = string.Empty;
                    txtCalrivanLeakageClass.Text = string.Empty;
                    txtCalrivanPainting.Text = string.Empty;
                    txtCalrivanRating.Text = string.Empty;
                    txtCalrivanRatedCv.Text = string.Empty;
                    txtCalrivanFlangFinish.Text = string.Empty;
                    txtCalrivanRatingStandard.Text = string.Empty;
                    txtCalrivanFlowCharacteristics.Text = string.Empty;

                    // Here the combos are brought to the front rather than the text boxes sent
                    // back, which gives the same layering as the e_Brand.Braleza branch.
                    cboCalrivanValveSize.BringToFront();
                    cboCalrivanBodyMaterial.BringToFront();
                    cboCalrivanFlangeConnection.BringToFront();
                    cboCalrivanLeakageClass.BringToFront();
                    cboCalrivanPainting.BringToFront();
                    cboCalrivanRating.BringToFront();
                    cboCalrivanFlowCharacteristics.BringToFront();
                    cboCalrivanRatedCV.BringToFront();
                    cboCalrivanFlangeFinish.BringToFront();
                    cboCalrivanRatingStd.BringToFront();
                    cboCalrivanExtensionBonnet.BringToFront();

                    /*To Disable all the text box with Source Color*/
                    txtCalrivanBodyMaterial.BackColor = System.Drawing.Color.FromArgb(255, 215, 150);
                    txtCalrivanValveSize.BackColor = System.Drawing.Color.FromArgb(255, 215, 150);
                    txtCalrivanFlangeConn.BackColor = System.Drawing.Color.FromArgb(255, 215, 150);
                    txtCalrivanLeakageClass.BackColor = System.Drawing.Color.FromArgb(255, 215, 150);
                    txtCalrivanPainting.BackColor = System.Drawing.Color.FromArgb(255, 215, 150);
                    txtCalrivanRating.BackColor = System.Drawing.Color.FromArgb(255, 215, 150);
                    txtCalrivanFlowCharacteristics.BackColor = System.Drawing.Color.FromArgb(255, 215, 150);
                    txtCalrivanRatedCv.BackColor = System.Drawing.Color.FromArgb(255, 215, 150);
                    txtCalrivanFlangFinish.BackColor = System.Drawing.Color.FromArgb(255, 215, 150);
                    txtCalrivanRatingStandard.BackColor = System.Drawing.Color.FromArgb(255, 215, 150);
                    txtCalrivanExtBonnet.BackColor = System.Drawing.Color.FromArgb(255, 215, 150);
                }

            }
            catch (Exception ex)
            {
                frmMsgBox.Show(ex.Message + " DisableSelCombo ", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }

        }  /*End of Function*/



 
    }
}
