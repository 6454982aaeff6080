/*
 * Handles loading, activation and leaving of the valve sizing selection form, and checks rating
 * and body-material choices against service conditions. Loading prepares a one-row service
 * condition table in the shared variables object. It then branches on the brand held by the
 * ValveConfigStore singleton: each branch shows its panel, loads that model's attribute
 * configuration and fills the lookup combos. It finishes by applying user preferences and default
 * values. Activation and leaving repeat the brand split, and PopulateSelCombo walks the attribute
 * table to fill dependent and non-dependent combos. The rating validators rebind body material and
 * rating combos from database queries built from the current temperatures, pressure and series.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using C1.Win.C1Input;
using C1.Win.C1Command;
using System.Drawing;
using System.Linq;
using melvoLin;
using MelvaRo.Classes;
using static melvoLin.clmelvoLinVeriables;

namespace MelvaRo.Forms
{
    public partial class frmSizingSelection : Form
    {
        #region Form Load & Initialization

        /// <summary>
        /// Runs the whole setup while bIsProcessing and bFormLoading are raised. The order is
        /// culture and language, the empty service condition schema, the brand-specific combos,
        /// FormLoading, user preferences, and finally the default field values.
        /// </summary>
        private void frmSizingSelection_Load(object sender, EventArgs e)
        {
            this.btnSizingDetails.VisualStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            btnSizingDetails.UseVisualStyleBackColor = true;
            this.btnSizingDetails.BackColor = System.Drawing.Color.FromArgb(224, 235, 252);
            cboCvKv.SelectedIndex = 0;
            // Both flags stay set while controls are filled. bFormLoading is cleared right after
            // FormLoading() returns, and bIsProcessing is cleared after the inlet pipe size
            // default is set.
            bIsProcessing = true;
            bFormLoading = true;
            #region SetLanguage
            // Culture is set before the UI language texts are applied.
            SetCulture();
            SetUILanguage();
            #endregion

            // The condition 1 = 0 matches no rows, so FillDataTable returns only the
            // ServiceCondition column schema, with no data.
            sQuery = "SELECT * FROM ServiceCondition WHERE 1 = 0";
            clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition = clsObjectClass.objclsCommon.FillDataTable(sQuery, clmelvoLinVeriables.objclmelvoLinVariables.sTempConnString);

            // Each of the three flag columns is added only if the schema lacks it, so reloading
            // against a table that already has the column causes no duplicate-column error.
            // Columns added by name only are string columns.
            if (clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Columns.Contains("IsNISTFluidChecked") == false)
            {
                clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Columns.Add("IsNISTFluidChecked");
                clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.AcceptChanges();
            }

            if (clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Columns.Contains("IsPulpChecked") == false)
            {
                clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Columns.Add("IsPulpChecked");
                clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.AcceptChanges();
            }

            if (clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Columns.Contains("IsCvKv") == false)
            {
                clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Columns.Add("IsCvKv");
                clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.AcceptChanges();
            }

            // One blank row is appended. Later steps write to Rows[0]["OutletVelocityUnit"], so
            // this row must exist before those writes.
            DataRow r = clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.NewRow();
            clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows.Add(r);

            MDIMain pForm = (MDIMain)this.ParentForm;

            if (clmelvoLinVeriables.objclmelvoLinVariables == null)
                clmelvoLinVeriables.GetclmelvoLinVariablesInstance();

            // Elsato branch: hides the second tab, shows the Elsato panel, loads the attribute
            // layout for model 101 without attributes 103 and 104, and fills the body design, port
            // type and trim type combos before syncing the store.
            if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.pElsato))
            {
                // The second tab page is shown for the Calrivan brand only.
                tabSizing.TabPages[1].TabVisible = false;
                this.pnlElsato.BringToFront();
                // Joins ModelConfig to Attributes and orders by Sequence. PopulateSelCombo later
                // relies on this sequence order and skips row 0.
                sQuery = "SELECT Attributes.AttributeID,Attributes.AttributeColName,Attributes.AttributeIDColName,Attributes.AttributeTableName,Attributes.ResourceName,ModelConfig.Sequence,ModelConfig.IsMaterial,ModelConfig.IsVisible FROM ModelConfig , Attributes WHERE ModelConfig.AttributeID=Attributes.AttributeID AND ValveModelID =101  AND Attributes.AttributeID Not In(103,104) ORDER BY Sequence ";
                dtAttribute = clsObjectClass.objclsCommon.FillDataTable(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString);

                // populate lookup data entry controls
                clsObjectClass.objclsSizingSelection.FillBodyDesign(ref this.cboSelBodyDesign);    // Populate BodyDesign
                clsObjectClass.objclsSizingSelection.FillPortType(ref this.cboSelPortType);  // Populate Port Type
                clsObjectClass.objclsSizingSelection.FillTrimType(ref this.cboSelTrimType);  // Populate Trim Type
                // Pushes the freshly filled combo values into the ValveConfigStore singleton.
                SetValveConfigStore();
            }
            else if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.pCalrivan))
            {
                // Calrivan branch: shows the second tab and loads every attribute of model 201
                // with no exclusions. It then fills the valve type and end connection combos.
                tabSizing.TabPages[1].TabVisible = true;
                this.pnlCalrivan.BringToFront();
                sQuery = "SELECT Attributes.AttributeID,Attributes.AttributeColName,Attributes.AttributeIDColName,Attributes.AttributeTableName,Attributes.ResourceName,ModelConfig.Sequence,ModelConfig.IsMaterial,ModelConfig.IsVisible FROM ModelConfig , Attributes WHERE ModelConfig.AttributeID=Attributes.AttributeID AND ValveModelID =201  ORDER BY Sequence ";
                dtAttribute = clsObjectClass.objclsCommon.FillDataTable(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                clsObjectClass.objclsSizingSelection.FillSelValveType(ref this.cboSelCalrivanValveType);    // Populate Valve Type
                clsObjectClass.objclsSizingSelection.FnSelEndConnection(ref this.cboSelCalrivanEndConnection);
            }

            melvoLin.ValveConfigStore.Instance().IsCalculate = false;
            // sBrandId is a string. Convert.ToInt16 throws a FormatException if it is not numeric,
            // and gives 0 if it is null.
            clsObjectClass.objclmelvoLinVeriables.G_iBrandID = Convert.ToInt16(clsObjectClass.objclmelvoLinVeriables.sBrandId);
            // A fresh warning table replaces any previous one on every load.
            this.dtWarning = CreateWarningTable();
            // FormLoading runs while bFormLoading is still true.
            FormLoading();

            bFormLoading = false;

            // User preferences are loaded after bFormLoading is cleared. OutletVelocityUnit is
            // read in the steps that follow this call.
            fnUserPreferencesLoad();
            this.lblBodyVelocity.Text = "Outlet Pipe Vel.";
            // The label carries whatever unit text the outlet unit combo shows at this moment, for
            // example "Valve Velocity(ft/s)".
            this.lblValveVelocity.Text = "Valve Velocity(" + this.cboValveOutletUnit.Text + ")";

            // The service condition row is written only when the column exists in that table's
            // schema.
            if (dtServiceCondition.Columns.Contains ("OutletVelocityUnit"))
                clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["OutletVelocityUnit"] = OutletVelocityUnit;

            // Keeps the preferred outlet velocity unit as it stood at load time.
            PreferenceOutletVelocity = OutletVelocityUnit;
            clsObjectClass.objclsSizingSelection.PopCalcType(ref this.cboCalculationType);

            // Shut-off pressure, design pressure and both design temperatures start as the text
            // "0".
            this.txtShutOffPress.Text = "0";
            this.txtDesignPress.Text = "0";
            this.txtMinDesignTemperature.Text = "0";
            this.txtMaxDesignTemperature.Text = "0";
            // The shared variables object follows the store's current line item.
            clmelvoLinVeriables.objclmelvoLinVariables.G_CurrentLineItem = melvoLin.ValveConfigStore.Instance().CurrentLineItem;
            this.cboPipeInSize.SelectedValue = 0;
            // From here on, the remaining default assignments run with bIsProcessing cleared.
            bIsProcessing = false;

            cboPipeInSch.SelectedIndex = 0;
            // Reset after all the defaults above are assigned, so the store ends loading with this
            // flag false whatever those assignments did.
            melvoLin.ValveConfigStore.Instance().IsSizingSelectionValuesChanged = false;

            // In WinForms, an empty ContextMenu replaces the text box's built-in Cut/Copy/Paste
            // menu, so right-clicking these four fields shows nothing.
            this.txtDesignPress.ContextMenu = new System.Windows.Forms.ContextMenu();
            this.txtShutOffPress.ContextMenu = new System.Windows.Forms.ContextMenu();
            this.txtMaxDesignTemperature.ContextMenu = new System.Windows.Forms.ContextMenu();
            this.txtMinDesignTemperature.ContextMenu = new System.Windows.Forms.ContextMenu();

            clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["OutletVelocityUnit"] = OutletVelocityUnit;

            // The two-phase note is shown and brought forward only for the TwoPhase fluid type. A
            // null SelectedValue converts to 0 and hides the note.
            if (Convert.ToInt32(cboFluidType.SelectedValue) == (int)eFluidTypes.TwoPhase)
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
        }

        /// <summary>
        /// Called directly rather than through an event signature. For each brand it refills that
        /// brand's lookup combos and resets the series combo to its first entry. It then syncs the
        /// store, clears the selection and refreshes G_iBrandID. A brand matching neither value
        /// leaves the form untouched.
        /// </summary>
        public void frmSizingSelection_Activated()
        {
            if (clmelvoLinVeriables.objclmelvoLinVariables == null)
                clmelvoLinVeriables.GetclmelvoLinVariablesInstance();

            if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.pElsato))
            {
                this.pnlElsato.BringToFront();
                clsObjectClass.objclsSizingSelection.FillBodyDesign(ref this.cboSelBodyDesign);    // Populate BodyDesign
                clsObjectClass.objclsSizingSelection.FillPortType(ref this.cboSelPortType);  // Populate Port Type
                clsObjectClass.objclsSizingSelection.FillTrimType(ref this.cboSelTrimType);  // Populate Trim Type
                // Index 0 selects the first series. SetValveConfigStore then reads the combos
                // after this reset, not before it.
                this.cboValveSeries.SelectedIndex = 0;
                SetValveConfigStore();
                ClearSelection();
                clsObjectClass.objclmelvoLinVeriables.G_iBrandID = Convert.ToInt16(clsObjectClass.objclmelvoLinVeriables.sBrandId);
            }
            else if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.pCalrivan))
            {
                this.pnlCalrivan.BringToFront();
                clsObjectClass.objclsSizingSelection.FillSelValveType(ref this.cboSelCalrivanValveType);
                clsObjectClass.objclsSizingSelection.FnSelEndConnection(ref this.cboSelCalrivanEndConnection);
                this.cboCalrivanValveSeries.SelectedIndex = 0;
                // Only the Calrivan path clears the typed code text.
                this.txtCalrivanCode.Text = "";
                SetValveConfigStore();
                ClearSelection();
                clsObjectClass.objclmelvoLinVeriables.G_iBrandID = Convert.ToInt16(clsObjectClass.objclmelvoLinVeriables.sBrandId);
            }
        }

        /// <summary>
        /// When CheakCustom returns false, focus is pulled back to the active brand's panel.
        /// Independently of that, if a line item is open, its LINEINDEX row decides whether the
        /// sizing status image in the MDI parent is refreshed.
        /// </summary>
        public void frmSizingSelection_Leave(object sender, EventArgs e)
        {
            if (!CheakCustom())
            {
                if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.pElsato))
                    this.pnlElsato.Focus();
                else if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.pCalrivan))
                    this.pnlCalrivan.Focus();
            }

            // A CurrentLineItem of "0" means no line item is open, so no status update happens.
            if (melvoLin.ValveConfigStore.Instance().CurrentLineItem.ToString() != "0")
            {
                MDIMain pForm = (MDIMain)this.ParentForm;
                // The line item id is concatenated straight into the SQL text.
                string sLineQuery = "SELECT * FROM LINEINDEX WHERE LINEITEMID = " + melvoLin.ValveConfigStore.Instance().CurrentLineItem.ToString();
                DataTable dtLineIndex = clsObjectClass.objclsCommon.FillDataTable(sLineQuery, clmelvoLinVeriables.objclmelvoLinVariables.sTempConnString);

                if (dtLineIndex.Rows.Count > 0)
                {
                    // The image is refreshed when the stored version is not "V3.1.0", or when
                    // Statuschars contains "0 0 0". For example, version "V3.1.0" with Statuschars
                    // "1 1 1" skips the refresh, while "V3.0.0" always refreshes.
                    if (dtLineIndex.Rows[0]["Version"].ToString() != "V3.1.0" || Convert.ToString(dtLineIndex.Rows[0]["Statuschars"]).Contains("0 0 0"))
                        pForm.SetImageStatus(MDIMain.EnumSetImageFor.SizeSelection, ValidSizingSelection());
                }
            }
        }

        /// <summary>
        /// Runs the same CheakCustom focus rule as the form's Leave handler, without any status
        /// image update.
        /// </summary>
        public void tabSizing_Leave(object sender, EventArgs e)
        {
            if (!CheakCustom())
            {
                if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.pElsato))
                    this.pnlElsato.Focus();
                else if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.pCalrivan))
                    this.pnlCalrivan.Focus();
            }
        }

        /// <summary>
        /// Fills the temperature lists for this form and for the material form. It then picks the
        /// attribute layout query for the brand and series and loads the model's dependency map
        /// into dsCurrent. Finally it walks the attribute rows and fills each combo that has a
        /// Dependency entry, choosing the non-dependent or dependent filler.
        /// </summary>
        private void PopulateSelCombo()
        {
            string sAttrID = string.Empty;

            try
            {
                // Both this form and objfrmMaterial get their temperature lists for the current
                // series id before any attribute combo is filled.
                popTemperature(clsObjectClass.objclmelvoLinVeriables.iValveSeriesId);  // populate Temperature masters
                clsObjectClass.objfrmMaterial.popTemperature(clsObjectClass.objclmelvoLinVeriables.iValveSeriesId);

                #region populate from DB and sFileDetails

                if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.pElsato))
                {
                    #region Elsato

                    // Series 110 and 248 take a query without the Not In(103,104) exclusion. Other
                    // Elsato series exclude those two attributes as in Form Load.
                    if (melvoLin.ValveConfigStore.Instance().ValveSeriesID == (int)clmelvoLinVeriables.enumSeriesID.SERIES_110 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == (int)clmelvoLinVeriables.enumSeriesID.SERIES_248)
                    {
                        sQuery = "SELECT Attributes.AttributeID,Attributes.AttributeColName,Attributes.AttributeIDColName,Attributes.AttributeTableName,Attributes.ResourceName,ModelConfig.Sequence,ModelConfig.IsMaterial,ModelConfig.IsVisible FROM ModelConfig , Attributes WHERE ModelConfig.AttributeID=Attributes.AttributeID AND ValveModelID = " + clsObjectClass.objclmelvoLinVeriables.iValveSeriesId.ToString() + " AND Attributes.AttributeID  ORDER BY Sequence ";
                    }
                    else
                    {
                        sQuery = "SELECT Attributes.AttributeID,Attributes.AttributeColName,Attributes.AttributeIDColName,Attributes.AttributeTableName,Attributes.ResourceName,ModelConfig.Sequence,ModelConfig.IsMaterial,ModelConfig.IsVisible FROM ModelConfig , Attributes WHERE ModelConfig.AttributeID=Attributes.AttributeID AND ValveModelID = " + clsObjectClass.objclmelvoLinVeriables.iValveSeriesId.ToString() + " AND Attributes.AttributeID Not In(103,104) ORDER BY Sequence ";
                    }
                    #endregion
                }
                else if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.pCalrivan))
                {
                    #region CALRIVAN
                    sQuery = "SELECT Attributes.AttributeID,Attributes.AttributeColName,Attributes.AttributeIDColName,Attributes.AttributeTableName,Attributes.ResourceName,ModelConfig.Sequence,ModelConfig.IsMaterial,ModelConfig.IsVisible FROM ModelConfig , Attributes WHERE ModelConfig.AttributeID=Attributes.AttributeID AND ValveModelID = " + clsObjectClass.objclmelvoLinVeriables.iValveSeriesId.ToString() + " ORDER BY Sequence ";
                    #endregion
                }

                dtAttribute = clsObjectClass.objclsCommon.FillDataTable(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                // Lists, for each attribute of the series, the attribute it depends on and that
                // attribute's column name. Rows with DependentAttrID -1, which marks no
                // dependency, are left out.
                sQuery = "  SELECT ModelConfig.Sequence, ModelConfig.AttributeID, Dependency.DependentAttrID, ModelConfig.IsMaterial," +
                   "(SELECT AttributeColName FROM Attributes WHERE Dependency.DependentAttrID=Attributes.AttributeID)" +
                   "   FROM   ModelConfig,Dependency" +
                   "  WHERE  Dependency.ValveModelID =  " + clsObjectClass.objclmelvoLinVeriables.iValveSeriesId.ToString() + "  AND    ModelConfig.ValveModelID =  " + clsObjectClass.objclmelvoLinVeriables.iValveSeriesId.ToString() +
                   "  AND    Dependency.DependentAttrID <> -1" +
                   "   AND    Dependency.AttributeID = ModelConfig.AttributeID";

                // Clearing first keeps the dependency result as the only table, at index 0 of
                // dsCurrent.
                dsCurrent.Tables.Clear();
                dsCurrent.Tables.Add(clsObjectClass.objclsCommon.FillDataTable(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString));

                #region  read each attribute from db/sFileDetails - populate combo
                // The loop starts at 1, so row 0 of dtAttribute is never processed. With 5 rows,
                // rows 1 to 4 are handled.
                int i = 1;

                while (i < dtAttribute.Rows.Count)
                {
                    Debug.WriteLine(Convert.ToString(dtAttribute.Rows[i]["AttributeID"]));

                    sQuery = "SELECT Count(1)FROM Dependency WHERE AttributeID = " + dtAttribute.Rows[i]["AttributeID"].ToString() + " AND ValveModelID = " + clsObjectClass.objclmelvoLinVeriables.iValveSeriesId.ToString();

                    // Attributes with no Dependency row for this series are skipped entirely, so
                    // their combos are not filled here.
                    if (Convert.ToInt16(clsObjectClass.objclsCommon.GetQueryValue(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString)) < 1)
                    {
                        i += 1;
                        continue;
                    }
                    sQuery = "SELECT DependentAttrID FROM Dependency WHERE AttributeID = " + dtAttribute.Rows[i]["AttributeID"].ToString() + " AND ValveModelID = " + clsObjectClass.objclmelvoLinVeriables.iValveSeriesId.ToString();
                    // The returned DependentAttrID decides the branch below, and -1 selects the
                    // non-dependent filler.
                    sAttrID = clsObjectClass.objclsCommon.GetQueryValue(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString).ToString();
                    Debug.WriteLine("---");
                    Debug.WriteLine(sQuery);
                    Debug.WriteLine(dtAttribute.Rows[i]["AttributeID"]);
                    Debug.WriteLine("---");

                    //For Non Dependent attribusets
                    if (sAttrID == "-1")
                    {
                        // The non-dependent filler takes the attribute id as a string.
                        PopulateNonDepSelCombo(ref dtAttribute, Convert.ToString(dtAttribute.Rows[i]["AttributeID"]));
                    }
                    else                                // For dependent attribusets
                    {
                        // The dependent filler takes the id as Int16, along with the false flag.
                        PopulateDepSelCombo(ref dtAttribute, Convert.ToInt16(dtAttribute.Rows[i]["AttributeID"]), false);
                    }

                    // The store is synced after every attribute, so each later attribute sees the
                    // values filled before it.
                    SetValveConfigStore();
                    i += 1;
                }//End of while

                #endregion
                #endregion
            }
            catch (Exception ex)
            {
                // Errors are reported with the method name appended and are not rethrown. The
                // finally block still runs.
                frmMsgBox.Show(ex.Message + " PopulateSelCombo ", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            finally
            {
                // dtAttribute is disposed even when the loop fails part way through.
                dtAttribute.Dispose();
            }//End of try/catch/finaly
        } // End of Poll Sel Combo


        /// <summary>
        /// Keeps only the body materials that have enough ratings, rebinding
        /// cboCalrivanBodyMaterial when the list changes, and returns the rating list to use. A
        /// single surviving material, or the CUSTOM rating standard, instead reloads body materials
        /// filtered by the service temperature range. The returned table starts empty and stays
        /// empty if nothing qualifies or an error occurs.
        /// </summary>
        public DataTable ValidateRatingStdCalrivan(DataTable dtBodyMaterial, int iBodyMaterialID, int iRatingStd, DataTable dtRatingStd)
        {
            // Temperatures are in °F and rounded to one decimal because they are written into SQL
            // text later, for example 212.456 becomes 212.5.
            double dMINTemp = Math.Round(dMINTemperatureInF, 1);
            double dMAXTemp = Math.Round(dMAXTemperatureInF, 1);
            System.Data.DataTable dtTemp = new DataTable();

            try
            {
                DataTable dtBorR = new DataTable();
                int count = 0;
                DataTable dtBodyMaterialnew = new DataTable();
                dtBodyMaterialnew = dtBodyMaterial.Clone();
                DataTable dtRatingStdnew = new DataTable();
                dtRatingStdnew = dtRatingStd.Clone();
                DataTable dtRatingStd1 = new DataTable();
                string sQuery = "";

                // Selects the ratings for this standard, or for those with RatingStdId -1, for the
                // series chosen in cboCalrivanValveSeries, ranked.
                sQuery = "SELECT RatingPrintDesc,RatingId FROM Rating_ref WHERE RatingId IN ( SELECT RatingId FROM Rating_L WHERE  (RatingStdId = " + iRatingStd.ToString() + " OR RatingStdId= -1 )  AND  ValveModelID =" + Convert.ToInt16(cboCalrivanValveSeries.SelectedValue).ToString() + ") ORDER BY rank";
                dtBorR = null;

                // If cboCalrivanRating is null the loop is skipped, dtBodyMaterialnew stays empty,
                // and only the CUSTOM branch below can act.
                if (cboCalrivanRating != null)
                {
                    dtBorR = clsObjectClass.objclsCommon.FillDataTable(sQuery, clmelvoLinVeriables.objclmelvoLinVariables.objOleDbConnInput);
                    // dtRatingStd1 keeps the full rating list, so each material is checked by
                    // AvailableANSI against the unfiltered ratings rather than the previous
                    // material's result.
                    dtRatingStd1 = dtBorR.Clone();
                    dtRatingStd1 = dtBorR.Copy();

                    foreach (DataRow sRow in dtBodyMaterial.Rows)
                    {
                        // For the CUSTOM standard dtBorR is never narrowed, so every material is
                        // judged on the full list from the query.
                        if (iRatingStd != (int)clmelvoLinVeriables.enumRatingStdID.CUSTOM)
                            dtBorR = clsObjectClass.objclsSizingSelection.AvailableANSI(dtRatingStd1, Convert.ToInt16(cboCalrivanValveSeries.SelectedValue), iRatingStd, Convert.ToInt32(sRow["BodyMaterialId"]), dMAXTemperatureInF, this.Pressure);


                        // Series 230 and 248 need at least two ratings for a material to qualify,
                        // and other series need one. For example, a material with exactly one
                        // rating qualifies under series 110 but not under series 230.
                        if (melvoLin.ValveConfigStore.Instance().ValveSeriesID != (int)clmelvoLinVeriables.enumSeriesID.SERIES_230 && melvoLin.ValveConfigStore.Instance().ValveSeriesID != (int)clmelvoLinVeriables.enumSeriesID.SERIES_248)     //  240 condition added 7356
                        {
                            if (dtBorR.Rows.Count > 0)
                            {
                                // The selected material's ratings always win. Otherwise only the
                                // first qualifying material, while count is 0, sets dtTemp. For
                                // example, if material 7 qualifies first and the selected material
                                // 5 qualifies later, dtTemp ends with 5's ratings. If 5 never
                                // qualifies, 7's ratings are kept.
                                if (Convert.ToInt32(sRow["BodyMaterialId"]) == iBodyMaterialID)
                                {
                                    dtTemp = dtBorR.Clone();
                                    dtTemp = dtBorR.Copy();
                                }
                                else if (count == 0 && (Convert.ToInt32(sRow["BodyMaterialId"]) != iBodyMaterialID))
                                {
                                    dtTemp = dtBorR.Clone();
                                    dtTemp = dtBorR.Copy();
                                }
                                count++;
                            }
                        }                        
                        else if (melvoLin.ValveConfigStore.Instance().ValveSeriesID == (int)clmelvoLinVeriables.enumSeriesID.SERIES_230 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == (int)clmelvoLinVeriables.enumSeriesID.SERIES_248)     // 240 condition added 7356
                        {
                            if (dtBorR.Rows.Count > 1)
                            {
                                if (Convert.ToInt32(sRow["BodyMaterialId"]) == iBodyMaterialID)
                                {
                                    dtTemp = dtBorR.Clone();
                                    dtTemp = dtBorR.Copy();
                                }
                                else if (count == 0 && (Convert.ToInt32(sRow["BodyMaterialId"]) != iBodyMaterialID))
                                {
                                    dtTemp = dtBorR.Clone();
                                    dtTemp = dtBorR.Copy();
                                }
                                count++;
                            }
                        }

                        // The same one-or-two rating threshold decides which materials are copied
                        // into the filtered body material table.
                        if (melvoLin.ValveConfigStore.Instance().ValveSeriesID != (int)clmelvoLinVeriables.enumSeriesID.SERIES_230 && melvoLin.ValveConfigStore.Instance().ValveSeriesID != (int)clmelvoLinVeriables.enumSeriesID.SERIES_248)     // 240 condition added 7356
                        {
                            if (dtBorR.Rows.Count > 0)
                            {
                                dtBodyMaterialnew.ImportRow(sRow);
                            }
                        }                        
                        else if (melvoLin.ValveConfigStore.Instance().ValveSeriesID == (int)clmelvoLinVeriables.enumSeriesID.SERIES_230 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == (int)clmelvoLinVeriables.enumSeriesID.SERIES_248)     // 240 condition added 7356
                        {
                            if (dtBorR.Rows.Count > 1)
                            {
                                dtBodyMaterialnew.ImportRow(sRow);
                            }
                        }
                    }
                }

                // Two or more qualifying materials under a non-CUSTOM standard: the combo is
                // rebound only when ValueInDatable returns false. The earlier choice is reselected
                // only when CountForBodyMaterial is 1, and the counter is reset to 0 in every
                // case.
                if (dtBodyMaterialnew.Rows.Count > 1 && iRatingStd != (int)clmelvoLinVeriables.enumRatingStdID.CUSTOM)
                {
                    #region DropBodyMaterialLogic

                    if (!ValueInDatable(ref dtBodyMaterial, dtBodyMaterialnew, "BodyMaterialID"))
                    {

                        cboCalrivanBodyMaterial.DataSource = dtBodyMaterialnew.Copy();

                        if (CountForBodyMaterial == 1)
                        {
                            FindInCombo(ref cboCalrivanBodyMaterial, selectedValueForBodyMaterial);
                        }
                    }

                    CountForBodyMaterial = 0;
                    #endregion
                }
                else if (dtBodyMaterialnew.Rows.Count == 1)
                {
                    // Exactly one qualifying material: the ratings for RatingStdId 100 of the
                    // chosen series replace dtTemp.
                    sQuery = "SELECT RatingPrintDesc,RatingId FROM Rating_ref WHERE RatingId IN ( SELECT RatingId FROM Rating_L WHERE  (RatingStdId = 100 )  AND  ValveModelID =" + Convert.ToInt16(cboCalrivanValveSeries.SelectedValue).ToString() + ") ORDER BY rank";
                    dtBorR = clsObjectClass.objclsCommon.FillDataTable(sQuery, clmelvoLinVeriables.objclmelvoLinVariables.objOleDbConnInput);
                    dtTemp = dtBorR.Copy();

                    // The temperature join is added only when dsTemperature holds rows for
                    // attribute 107. Without them the body materials are listed with no
                    // temperature or fluid filter.
                    DataRow[] rowsTemperature = dsTemperature.Tables[0].Rows.Cast<DataRow>().Where(row => row["AttributeID"].ToString() == "107").ToArray();

                    sQuery = " SELECT BodyMaterial,BodyMaterialId FROM BodyMaterial_ref" + (rowsTemperature.Length != 0 ? ", Temperature " : " ") +
                  "WHERE BodyMaterialId IN (SELECT AttrvalueID  FROM NonDependentAttr  " +
                    " WHERE AttributeID = 107 AND ValveModelID = " + Convert.ToInt16(cboCalrivanValveSeries.SelectedValue).ToString() + " )";

                    if (rowsTemperature.Length != 0)
                    {
                        sQuery = sQuery + " AND ValveModelID =" + clsObjectClass.objclmelvoLinVeriables.iValveSeriesId.ToString() + " ";
                        sQuery = sQuery + " AND  Temperature.AttributeValueid = BodyMaterial_ref.BodyMaterialId";
                        sQuery = sQuery + " AND  Temperature.ValveModelid =" + clsObjectClass.objclmelvoLinVeriables.iValveSeriesId.ToString() + " AND  Temperature.AttributeID =107 ";

                        // Temperature rows for the current fluid type and rows marked -1, which
                        // apply to any fluid, are both accepted.
                        sQuery = sQuery + " AND  (FluidTypeID=" + iFluidTypeID.ToString() + " Or FluidTypeID =-1 )";
                        // The service range must lie inside the row's range. With MinTemp -20 and
                        // MaxTemp 800, a range of 50 to 600 passes, while a maximum of 900 fails.
                        sQuery = sQuery + " AND  " + dMINTemp.ToString() + ">=Temperature.MinTemp AND " + dMAXTemp.ToString() + " <= Temperature.MaxTemp";
                    }
                    sQuery += "  ORDER BY rank";
                    DataTable dtBodyMaterialInverse = clsObjectClass.objclsCommon.FillDataTable(sQuery, clmelvoLinVeriables.objclmelvoLinVariables.objOleDbConnInput);
                    cboCalrivanBodyMaterial.DataSource = dtBodyMaterialInverse.Copy();
                    cboCalrivanBodyMaterial.SelectedIndex = 0;

                    // The rating standard combo is rebound without standards 101 and 102, and its
                    // first entry is selected.
                    foreach (DataRow sRow in dtRatingStd.Rows)
                    {
                        if (sRow["RatingStdId"].ToString() != "101" && sRow["RatingStdId"].ToString() != "102")
                            dtRatingStdnew.ImportRow(sRow);
                    }
                    cboCalrivanRatingStd.DataSource = dtRatingStdnew.Copy();
                    cboCalrivanRatingStd.SelectedIndex = 0;


                }
                else if (iRatingStd == (int)clmelvoLinVeriables.enumRatingStdID.CUSTOM)
                {
                    // CUSTOM standard with no single qualifying material: body materials are
                    // reloaded with the same temperature filter. The rating standard combo and
                    // dtTemp are left as they were.
                    DataRow[] rowsTemperatureforCustom = dsTemperature.Tables[0].Rows.Cast<DataRow>().Where(row => row["AttributeID"].ToString() == "107").ToArray();


                    sQuery = " SELECT BodyMaterial,BodyMaterialId FROM BodyMaterial_ref" + (rowsTemperatureforCustom.Length != 0 ? ", Temperature " : " ") +
                "WHERE BodyMaterialId IN (SELECT AttrvalueID  FROM NonDependentAttr  " +
                  " WHERE AttributeID = 107 AND ValveModelID = " + Convert.ToInt16(cboCalrivanValveSeries.SelectedValue).ToString() + " )";

                    if (rowsTemperatureforCustom.Length != 0)
                    {
                        sQuery = sQuery + " AND ValveModelID =" + clsObjectClass.objclmelvoLinVeriables.iValveSeriesId.ToString() + " ";
                        sQuery = sQuery + " AND  Temperature.AttributeValueid = BodyMaterial_ref.BodyMaterialId";
                        sQuery = sQuery + " AND  Temperature.ValveModelid =" + clsObjectClass.objclmelvoLinVeriables.iValveSeriesId.ToString() + " AND  Temperature.AttributeID =107 ";

                        sQuery = sQuery + " AND  (FluidTypeID=" + iFluidTypeID.ToString() + " Or FluidTypeID =-1 )";
                        sQuery = sQuery + " AND  " + dMINTemp.ToString() + ">=Temperature.MinTemp AND " + dMAXTemp.ToString() + " <= Temperature.MaxTemp";
                    }
                    sQuery += "  ORDER BY rank";
                    DataTable dtBodyMaterialInverse = clsObjectClass.objclsCommon.FillDataTable(sQuery, clmelvoLinVeriables.objclmelvoLinVariables.objOleDbConnInput);
                    cboCalrivanBodyMaterial.DataSource = dtBodyMaterialInverse.Copy();
                    cboCalrivanBodyMaterial.SelectedIndex = 0;


                }
            }
            catch (Exception Ex)
            {
                // Errors are shown with the method name, and whatever dtTemp holds at that moment
                // is returned.
                frmMsgBox.Show(Ex.Message + " ValidateRatingStdCalrivan ", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            return dtTemp;
        }

        /// <summary>
        /// Converts the design pressure to psig using the unit in cboDesignPressCombo, rounds it to
        /// a whole number, and looks up the pressure limit rows for the duty, temperature and size.
        /// It stores the limit in strGetPressureLimit and returns true only when the pressure
        /// exceeds that limit.
        /// </summary>
        public bool InterPolateSizeForS19(int serviceDutyID, double temp, double pressure, double sizeID)
        {

            System.Data.DataTable dt = new System.Data.DataTable();
            bool isAboveLimit = false;
            double F1 = 0, x1 = 0;
            double F2 = 0, x2 = 0;
            double result = 0;

            try
            {
                pressure = objclsUnitConversions.ConvertPressureToPSIG(pressure, this.cboDesignPressCombo.SelectedValue.ToString());
                // Math.Round uses banker's rounding by default, so 284.6 becomes 285 but 284.5
                // becomes 284.
                pressure = Math.Round(pressure, 0);
                dt = clsSizingSelection.PopValveSizeFromDBForS19(serviceDutyID, temp, pressure, sizeID);

                // With no rows the limit stays 0, so any positive pressure is reported as above
                // the limit. With a single row, that row's Pressure is the limit.
                if (dt != null && dt.Rows.Count > 0)
                {
                    result = Convert.ToDouble(dt.Rows[0]["Pressure"]);
                }


                SSizing.Sizing_GetDataFromDatabase objSizing = new SSizing.Sizing_GetDataFromDatabase();

                if (dt != null && dt.Rows.Count > 1)
                {
                    F1 = Convert.ToDouble(dt.Rows[0]["TempF"]);
                    F2 = Convert.ToDouble(dt.Rows[1]["TempF"]);

                    x1 = Convert.ToDouble(dt.Rows[0]["Pressure"]);
                    x2 = Convert.ToDouble(dt.Rows[1]["Pressure"]);

                    // With two or more rows, only the first two rows' TempF and Pressure pairs are
                    // passed to Interpolate, and its return value becomes the limit.
                    result = objSizing.Interpolate(temp, F1, F2, x1, x2, ref result);
                }

                objSizing = null;

                // Callers can read the computed limit as text from this field after the call.
                strGetPressureLimit = Convert.ToString(result);

                if (pressure > result)
                    isAboveLimit = true;
                else
                    isAboveLimit = false;

            }
            catch
            {
                throw;
            }
            return isAboveLimit;
        }

        /// <summary>
        /// Returns the table it is given, unchanged.
        /// </summary>
        public DataTable ValidateValveSizeElsaTo(DataTable dataTable)
        {
            return dataTable;
        }

        /// <summary>
        /// Reads the body material and rating standard lists from their combos, whether bound to a
        /// DataTable or a DataView. When the rating combo is visible with a selection and the
        /// design pressure text is usable, it gets ratings from ValidateRatingStdElsaTo and rebinds
        /// cboRating if needed. It then shows either the combo or the custom text box.
        /// </summary>
        public void ValidateRatingClassOnBodyMaterialChange()
        {
            // The current rating is captured before any rebinding so FindInCombo can restore it
            // afterwards.
            int iRatingTypeID = Convert.ToInt32(cboRating.SelectedValue);
            int iRatingStd = 0;
            int iBodyMaterial = 0;
            int iValveSize = 0;
            DataView dataView = new DataView();
            DataTable dtBodyMaterial = new DataTable();
            // The "as" cast yields null when the source is a DataView, so the view is converted to
            // a table instead.
            dtBodyMaterial = cboBodyMaterial.DataSource as DataTable;
            if (dtBodyMaterial == null)
            {
                dataView = (DataView)cboBodyMaterial.DataSource;
                dtBodyMaterial = dataView.ToTable();
            }

            DataView dataView1 = new DataView();
            DataTable dtRatingStd = new DataTable();
            dtRatingStd = cboRatingStd.DataSource as DataTable;
            if (dtRatingStd == null)
            {
                dataView1 = (DataView)cboRatingStd.DataSource;
                dtRatingStd = dataView1.ToTable();
            }
            DataTable dt = new DataTable();

            if (cboRating != null && cboRating.Visible && cboRating.SelectedValue != null)
            {
                iRatingStd = Convert.ToInt16(cboRatingStd.SelectedValue);
                iBodyMaterial = Convert.ToInt32(cboBodyMaterial.SelectedValue);
                iValveSize = Convert.ToInt16(cboValveSize.SelectedValue);

                if (cboBodyMaterial.SelectedValue != null && dtBodyMaterial != null && dtRatingStd != null)
                {
                    // Empty text and the partial inputs "." and "-" skip validation. dt then stays
                    // an empty table, and nothing below rebinds.
                    if (txtDesignPress.Text != "" && txtDesignPress.Text != "." && txtDesignPress.Text != "-")
                    {
                        dt = ValidateRatingStdElsaTo(dtBodyMaterial, iBodyMaterial, iValveSize, iRatingStd, dtRatingStd);  // populatre from DataBase
                    }

                    if (dt.Rows.Count > 0)
                    {
                        if (cboRating.DataSource != null)
                        {
                            DataTable dtCurrentData = new DataTable();
                            dtCurrentData = cboRating.DataSource as DataTable;

                            // The combo is rebound only when ValueInDatable returns false.
                            // DataSource is cleared and the display and value members are set
                            // before the copy is assigned.
                            if (!ValueInDatable(ref dt, dtCurrentData, "RatingID"))
                            {
                                cboRating.DataSource = null;
                                cboRating.Text = string.Empty;
                                cboRating.DisplayMember = "RatingPrintDesc";
                                cboRating.ValueMember = "RatingID";
                                cboRating.DataSource = dt.Copy();
                                if (dt.Rows.Count != 0)
                                    FindInCombo(ref cboRating, iRatingTypeID);
                            }
                        }
                        else
                        {
                            clsObjectClass.objclsCommon.BindComboBox(ref cboRating, dt);
                        }

                        // When the selected rating value equals the CUSTOM id, the free-text
                        // rating box is brought in front of the combo.
                        if (Convert.ToInt16(cboRating.SelectedValue) == (int)clmelvoLinVeriables.enumRatingStdID.CUSTOM)
                        {
                            cboRating.SendToBack();
                            txtRating.BringToFront();
                            txtRating.Enabled = true;

                        }
                        else
                        {
                            txtRating.Text = string.Empty;
                            cboRating.Enabled = true;
                            cboRating.BringToFront();
                            // An empty rating list leaves the combo visible but disabled.
                            if (this.cboRating.Items.Count == 0) this.cboRating.Enabled = false;

                        }
                    }
                }

                // The rebind path bound cboRating to dt.Copy(), so disposing dt here leaves that
                // bound copy in place.
                if (dt != null)
                {
                    dt.Dispose();
                    dt = null;
                }

            }
        }

        #endregion // private methods
    }
}
