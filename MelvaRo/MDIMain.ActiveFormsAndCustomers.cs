/*
 * Keeps the main MDI window's project state in step with its data stores and the line-item tree.
 * AddColumnForTableLibrary adds to a temp-database table any column that exists only in the
 * template database, and the two version readers pull the build number from the Version table.
 * InitializeActiveForms reloads the latest revision of every table in TableArray into the shared
 * ValveConfigStore dataset, rebuilds the tree from LineIndex and loads the first line item into
 * the child forms. The customer-management handler resolves pending edits through save prompts
 * before it opens the customer dialog. The allowable-SPL handler parses its textbox into a global
 * value. All of these methods share state through ValveConfigStore.Instance() and the
 * clmelvoLinVariables flags.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Data.SqlClient;
using MelvaRo.Forms;

using MelvaRo.Classes;
using SPLPDFMerger;
using melvoLin;
using MelvaRo.Properties;
using System.Globalization;

namespace MelvaRo
{
    public partial class MDIMain : Form
    {
        #region ADD COLUMN FOE TABLES
        /// <summary>
        /// Brings a table in the temp database up to the column set of the same table in
        /// CalrivanTemplate.mdb. Both tables are read with SELECT * so their column schemas can be
        /// compared.
        /// </summary>
        public void AddColumnForTableLibrary(string Tablename)
        {
            // Any error from a read or an ALTER is caught and shown in a message box, and nothing
            // is rethrown. A failure partway through leaves in place the columns already added,
            // and the remaining missing columns are not added.
            try
            {
                string sQuery = string.Empty;
                sQuery = "SELECT * FROM " + Tablename;
                // Only the Columns collection of this table is used, to stand for the working
                // table's schema in the temp database (sDefaultTempConnString).
                DataTable dtExistingTable = clsObjectClass.objclsCommon.FillDataTable(sQuery, clmelvoLinVeriables.objclmelvoLinVariables.sDefaultTempConnString);

                // The template is opened through the Jet 4.0 OLE DB provider from the Database
                // folder under sDBPath, with an empty user id and password.
                string sConnString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + clmelvoLinVeriables.objclmelvoLinVariables.sDBPath + "\\Database\\CalrivanTemplate.mdb;User Id=;Password=;";
                sQuery = "SELECT * FROM " + Tablename;
                DataTable dtNewTable = clsObjectClass.objclsCommon.FillDataTable(sQuery, sConnString);

                int count = dtExistingTable.Columns.Count;
                int newCount = dtNewTable.Columns.Count;
                // Every template column is checked against the working table, whether or not
                // the column counts differ.
                if (newCount > 0)
                {
                    bool Finder = false;
                    // This is a linear scan of the existing columns for each template column, so
                    // the work grows with the product of the two column counts. Extra columns that
                    // exist only in the working table are left alone.
                    for (int iCounter = 0; iCounter < dtNewTable.Columns.Count; iCounter++)
                    {
                        Finder = false;
                        for (int iIndex = 0; iIndex < dtExistingTable.Columns.Count; iIndex++)
                        {
                            // Names are compared after ToUpper, so "Rank" and "RANK" count as the
                            // same column and no ALTER is issued for the second. Caption is used,
                            // and it equals ColumnName unless a caption was set.
                            if (dtNewTable.Columns[iCounter].Caption.ToUpper() == dtExistingTable.Columns[iIndex].Caption.ToUpper())
                            {
                                Finder = true;
                                break;
                            }
                        }
                        if (!Finder)
                        {
                            // The template column's name is used exactly as it is spelled in the
                            // template, not as it is spelled in the working table.
                            string sName = dtNewTable.Columns[iCounter].Caption;
                            // Convert.ToString on a Type gives its full name, for example
                            // "System.Int32", which the Contains tests below match.
                            string sType = Convert.ToString(dtNewTable.Columns[iCounter].DataType);
                            // Int16, Int32, Double, String, DateTime, Boolean and Decimal are
                            // mapped to SQL types. Any other type passes its .NET name straight
                            // into the ALTER statement.
                            if (sType.Contains("System.Int16") || sType.Contains("System.Int32"))
                                sType = "int";
                            // Each mapped value ("int", "Bit" and so on) no longer contains
                            // "System.", so later tests in the chain cannot overwrite it. The
                            // order of the tests therefore does not change the result.
                            if (sType.Contains("System.DateTime"))
                                sType = "DateTime";
                            if (sType.Contains("System.Boolean"))
                                sType = "Bit";
                            if (sType.Contains("System.Decimal"))
                                sType = "Currency";
                            if (sType.Contains("System.Double"))
                                sType = "Double";
                            if (sType.Contains("System.String"))
                                sType = "String";

                            // Example: a template column Notes of type System.String that is
                            // missing from ItemInfo yields "ALTER TABLE ItemInfo ADD Notes
                            // String;".
                            sQuery = "ALTER TABLE " + Tablename + " ADD "+ sName + " " + sType + ";";

                            // One ALTER runs for each missing column, against the same temp
                            // connection that was read at the start.
                            clsObjectClass.objclsCommon.ExecuteQuery(sQuery, clmelvoLinVeriables.objclmelvoLinVariables.sDefaultTempConnString);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmMDIMain : AddColumnForTableLibrary-" + ex.Message,
                                    frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        #endregion

        #region GET TITIL MESSAGE FOR FORM

        /// <summary>
        /// Returns "Version : " plus BuildVersion, taken from the last row of the Version table.
        /// The result is empty when the table has no rows or the query fails. As a side effect the
        /// method also stores the build version in the global G_sBuildVersion.
        /// </summary>
        public string GetTitalMessageForForm()
        {
            string TitleText = string.Empty;
            string sDate = string.Empty;
            try
            {
                string SelQuery = "Select BuildVersion,BuildDate From Version";
                DataTable dtversion = clsObjectClass.objclsCommon.FillDataTable(SelQuery, clmelvoLinVeriables.objclmelvoLinVariables.sInputConnString);

                foreach (DataRow DR in dtversion.Rows)
                {
                    clmelvoLinVeriables.objclmelvoLinVariables.G_sBuildVersion = DR["BuildVersion"].ToString();
                    // The date is formatted as dd-MMM-yyyy with the invariant culture, so the
                    // month is an English abbreviation whatever the user's culture is. A null
                    // BuildDate makes Convert.ToDateTime throw, and the catch reports it before
                    // TitleText is set for that row.
                    sDate = Convert.ToDateTime(DR["BuildDate"]).ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture); ;
                    TitleText = "Version : " + clmelvoLinVeriables.objclmelvoLinVariables.G_sBuildVersion;
                }

            }
            catch (Exception Ex)
            {
                frmMsgBox.Show("MDIMain.Cs : GetTitalMessageForForm()" + Ex.Message,
                            frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }

            return TitleText;
        }

        #endregion

        #region GET VERSION

        /// <summary>
        /// Reads the same Version query as GetTitalMessageForForm but touches no globals. The last
        /// row's BuildVersion wins, and an empty string comes back on no rows or on error.
        /// </summary>
        public string GetVersion()
        {
            string sVersion = string.Empty;
            try
            {
                string SelQuery = "Select BuildVersion,BuildDate From Version";
                DataTable dtversion = clsObjectClass.objclsCommon.FillDataTable(SelQuery, clmelvoLinVeriables.objclmelvoLinVariables.sInputConnString);

                foreach (DataRow DR in dtversion.Rows)
                {
                    sVersion = DR["BuildVersion"].ToString();
                }

            }
            catch (Exception Ex)
            {
                frmMsgBox.Show("MDIMain.Cs : GetVersion()" + Ex.Message,
                            frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }

            return sVersion;
        }

        #endregion
       
        #region INITIALIZE ALL ACTIVE FORMS

        /// <summary>
        /// Run after a project's data is in the temp database. The method reloads the global
        /// tables, rebuilds the tree, and pushes the first line item into every child form. It then
        /// walks the open forms to reset their change flags. The flag G_IsSavedDataLoading is
        /// raised while saved values are assigned to the forms.
        /// </summary>
        public void InitializeActiveForms()
        {
            try
            {
                //============================
                //Binding New Data to Dataset
                //============================
                foreach (DataTable RefreshTable in TableArray)
                {
                    // Keeps only the newest revision of each line item. Example: rows (LineItemID
                    // 7, Revision 1), (7, 2) and (9, 1) give back (7, 2) and (9, 1), ordered by
                    // LineItemID. The column list comes from GetColumns for this table.
                    string sColumns = GetColumns(RefreshTable);
                    string sSQuery = "SELECT " + sColumns + " FROM " + RefreshTable.TableName + " rvtbl " +
                                     "WHERE rvtbl.Revision = (SELECT MAX(rt.Revision) FROM " +
                                     "" + RefreshTable.TableName + " rt WHERE rt.LineItemID = rvtbl.LineItemID) Order by LineItemID";
                    DataTable dtNew = clsObjectClass.objclsCommon.FillDataTable(sSQuery, clmelvoLinVeriables.objclmelvoLinVariables.sTempConnString);
                    // The new table is given the old table's name, so that callers which look up
                    // GlobalDataSet.Tables by name find the refreshed data.
                    dtNew.TableName = RefreshTable.TableName;
                    // DataSet.Tables.Add throws if a table of the same name is already present, so
                    // any old copy has to be removed first.
                    if (melvoLin.ValveConfigStore.Instance().GlobalDataSet.Tables.Contains(RefreshTable.TableName))
                        melvoLin.ValveConfigStore.Instance().GlobalDataSet.Tables.Remove(RefreshTable.TableName);
                    melvoLin.ValveConfigStore.Instance().GlobalDataSet.Tables.Add(dtNew);

                    // The table object listed in TableArray is disposed once the fresh copy is in
                    // the dataset.
                    RefreshTable.Dispose();
                }
                //============================
                // Reniting Treeview
                //============================

                bIsAssigningNode = true;
                // bIsAssigningNode is true only while the root's child nodes are cleared, and it
                // is reset right afterwards.
                tvw_ProjInfo.Nodes[0].Nodes.Clear();
                bIsAssigningNode = false;

                dtLineItemStatus.Clear();

                // One child node of the root is created per LineIndex row, in row order. Both its
                // Name and its Text are the description, so later lookups such as
                // Nodes[description] find it by that key.
                for (int i = 0; i < melvoLin.ValveConfigStore.Instance().GlobalDataSet.Tables["LineIndex"].Rows.Count; i++)
                {
                    TreeNode tn = new TreeNode();
                    tn.Name = melvoLin.ValveConfigStore.Instance().GlobalDataSet.Tables["LineIndex"].Rows[i]["LineItemDescription"].ToString();
                    tn.Text = melvoLin.ValveConfigStore.Instance().GlobalDataSet.Tables["LineIndex"].Rows[i]["LineItemDescription"].ToString();
                    tvw_ProjInfo.Nodes[0].Nodes.Add(tn);
                    // Nodes[key] returns the first node with that name. If two line items share a
                    // description, the context menu lands on the first of them.
                    tvw_ProjInfo.Nodes[0].Nodes[tn.Name].ContextMenuStrip = ctxtLineItem;
                    // StatusChar is overwritten on each pass, so after the loop it holds the last
                    // row's value. It is reset from row 0 further down.
                    clmelvoLinVeriables.objclmelvoLinVariables.StatusChar = melvoLin.ValveConfigStore.Instance().GlobalDataSet.Tables["LineIndex"].Rows[i]["StatusChars"].ToString();

                    // G_bIsNavigating is true only while the brand combo is set from the row's
                    // BrandID.
                    clmelvoLinVeriables.objclmelvoLinVariables.G_bIsNavigating = true;
                    cboBrand.SelectedValue = melvoLin.ValveConfigStore.Instance().GlobalDataSet.Tables["LineIndex"].Rows[i]["BrandID"];
                    clmelvoLinVeriables.objclmelvoLinVariables.G_bIsNavigating = false;

                    // Node i matches row i because the nodes were just cleared and added in row
                    // order. Example: a ConfigStatus of 0 gives image 1, and 2 gives image 3.
                    tvw_ProjInfo.Nodes[0].Nodes[i].SelectedImageIndex = Convert.ToInt32(melvoLin.ValveConfigStore.Instance().GlobalDataSet.Tables["LineIndex"].Rows[i]["ConfigStatus"]) + 1;
                    tvw_ProjInfo.Nodes[0].Nodes[i].ImageIndex = Convert.ToInt32(melvoLin.ValveConfigStore.Instance().GlobalDataSet.Tables["LineIndex"].Rows[i]["ConfigStatus"]) + 1;
                }
                // The rest of the load runs only when LineIndex has at least one row. The first
                // row becomes the current line item.
                if (melvoLin.ValveConfigStore.Instance().GlobalDataSet.Tables["LineIndex"].Rows.Count > 0)
                {
                    bIsAssigningNode = true;
                    tvw_ProjInfo.SelectedNode = tvw_ProjInfo.Nodes[0].Nodes[0];
                    bIsAssigningNode = false;
                    // CurrentLineItem, LineItemDescription and LineItemGUID in the store all come
                    // from row 0 and the node built from it.
                    melvoLin.ValveConfigStore.Instance().CurrentLineItem = Convert.ToInt32(melvoLin.ValveConfigStore.Instance().GlobalDataSet.Tables["LineIndex"].Rows[0]["LineItemID"]);
                    melvoLin.ValveConfigStore.Instance().LineItemDescription = tvw_ProjInfo.Nodes[0].Nodes[0].Name.Trim();
                    melvoLin.ValveConfigStore.Instance().LineItemGUID = melvoLin.ValveConfigStore.Instance().LineItemGUID = Convert.ToString(melvoLin.ValveConfigStore.Instance().GlobalDataSet.Tables["LineIndex"].Rows[0]["LineItemGUID"]);

                    // The flag stays true until the saved tables below have been assigned to the
                    // forms.
                    clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading = true;
                    txtQuatity.Text = Convert.ToString(melvoLin.ValveConfigStore.Instance().GlobalDataSet.Tables["LineIndex"].Rows[0]["Quantity"]);
                    clmelvoLinVeriables.objclmelvoLinVariables.G_bIsNavigating = true;
                    // The selection is cleared first, so that setting SelectedValue registers as a
                    // change even when the brand is the same as before.
                    cboBrand.SelectedIndex = -1;
                    cboBrand.SelectedValue = melvoLin.ValveConfigStore.Instance().GlobalDataSet.Tables["LineIndex"].Rows[0]["BrandID"];
                    clmelvoLinVeriables.objclmelvoLinVariables.G_bIsNavigating = false;

                    //============================
                    // Setting Picture
                    //============================
                    if (melvoLin.ValveConfigStore.Instance().BrandID == 101)
                    {
                        // The logo follows the store's BrandID. Only 101 and 102 are handled, and
                        // any other value leaves picBrand as it was.
                        picBrand.Image = MelvaRo.Properties.Resources.Cydetra_Logo;
                    }
                    else if (melvoLin.ValveConfigStore.Instance().BrandID == 102)
                    {
                        picBrand.Image = MelvaRo.Properties.Resources.calrivan_logo;
                        // The sizing-selection form is created on demand, so that its valve-type
                        // combo exists before FillSelValveType fills it by reference. The cast
                        // throws if that control is missing, and the outer catch reports it.
                        if (clsObjectClass.objfrmSizingSelection == null)
                        {
                            clsObjectClass.frmSizingSelection_Instance();
                        }
                        ComboBox cbo = (ComboBox)clsObjectClass.objfrmSizingSelection.collapsiblePanel1.Controls["cboSelCalrivanValveType"];
                        clsObjectClass.objclsSizingSelection.FillSelValveType(ref cbo);

                    }

                    // The smallest Rank in LineIndex from the temp database is what gets stored in
                    // the store's Rank.
                    sQuery = "Select Min(Rank) FROM LineIndex";
                    int iMaxRank = Convert.ToInt32(clsObjectClass.objclsCommon.GetQueryValue(sQuery, clmelvoLinVeriables.objclmelvoLinVariables.sTempConnString));
                    melvoLin.ValveConfigStore.Instance().Rank = iMaxRank;


                    // Saved values are pushed into the forms table by table. The SERVICECONDITION,
                    // Selection and Material tables are taken from the refreshed global dataset.
                    AssignValuesToForm(melvoLin.ValveConfigStore.Instance().GlobalDataSet.Tables["SERVICECONDITION"]);

                    AssignValuesToForm(melvoLin.ValveConfigStore.Instance().GlobalDataSet.Tables["Selection"]);

                    AssignValuesToForm(melvoLin.ValveConfigStore.Instance().GlobalDataSet.Tables["Material"]);

                    // The actuator form is refreshed only when the Actuator table has rows.
                    if (melvoLin.ValveConfigStore.Instance().GlobalDataSet.Tables["Actuator"].Rows.Count > 0)
                        clsObjectClass.objfrmActuator.SetActuatorForm();
                    
                    // This resets StatusChar to the first line item's value, replacing the last
                    // row's value left behind by the tree loop.
                    melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.StatusChar = melvoLin.ValveConfigStore.Instance().GlobalDataSet.Tables["LineIndex"].Rows[0]["StatusChars"].ToString();

                    if (melvoLin.ValveConfigStore.Instance().GlobalDataSet.Tables["Accessory"].Rows.Count > 0)
                        clsObjectClass.objfrmAccessories.SetAccessoryForm(this, null);

                    // This runs whether or not any accessory rows exist.
                    clsObjectClass.objfrmAccessories.SetPrevActProperties();

                    // IsAccessoryFilled is false only when both the positioner and the
                    // torque-limit-switch model ids are zero.
                    if ((melvoLin.ValveConfigStore.Instance().MfgAndModelID_Pstnr == 0) && (melvoLin.ValveConfigStore.Instance().MfgAndModelID_TorqueLmtSw == 0))
                        melvoLin.ValveConfigStore.Instance().IsAccessoryFilled = false;
                    else
                        melvoLin.ValveConfigStore.Instance().IsAccessoryFilled = true;

                    // The status is read again from the project database (sProjectConnString), not
                    // from the temp copy.
                    string sStatusQuery = "Select StatusChars from LineIndex where LineItemID = " + melvoLin.ValveConfigStore.Instance().CurrentLineItem.ToString();
                    string sStatus = Convert.ToString(clsObjectClass.objclsCommon.GetQueryValue(sStatusQuery, clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString));
                    // Only the character at index 4 is taken from the project database. Example: a
                    // StatusChar of "ABCDEFG" and a project value of "xxxxZxx" give "ABCDZFG".
                    // Both strings need at least five characters, or Substring and Remove throw
                    // and the catch reports it.
                    sStatus = sStatus.Substring(4, 1);
                    string sStr = clmelvoLinVeriables.objclmelvoLinVariables.StatusChar.Remove(4, 1);
                    sStr = sStr.Insert(4, sStatus);
                    clmelvoLinVeriables.objclmelvoLinVariables.StatusChar = sStr;
                    AssignValuesToForm(melvoLin.ValveConfigStore.Instance().GlobalDataSet.Tables["ItemInfo"]);
                    AssignValuesToForm(melvoLin.ValveConfigStore.Instance().GlobalDataSet.Tables["ItemFactoryNotes"]);
                    // The two change flags are cleared once the values are loaded. The
                    // customer-management handler reads them to decide whether to prompt for a
                    // save, so unchanged data does not trigger that prompt.
                    SetStoreValues(false, "ItemInfo", "Actuator", "Accessory", "Material");
                    melvoLin.ValveConfigStore.Instance().IsItemFactoryNoteChanged = false;
                    melvoLin.ValveConfigStore.Instance().IsActuatorValuesChanged = false;

                    clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading = false;

                    // When the sizing-selection form exists, every other child form is hidden and
                    // this form is shown at the panel's origin as the current form.
                    if (clsObjectClass.objfrmSizingSelection != null)
                    {
                        //============================
                        // For the SizingSelection Form
                        //============================

                        {
                            //============================
                            // visible hide etc
                            //============================

                            clsObjectClass.objfrmSizingSelection.StartPosition = FormStartPosition.Manual;
                            clsObjectClass.objfrmSizingSelection.Location = new Point(0, 0);
                            splitContainer_MDI.Panel2.AutoScrollMargin = new Size(0, 0);
                            clsObjectClass.objfrmItemInfo.Hide();
                            clsObjectClass.objfrmMaterial.Hide();
                            clsObjectClass.objfrmItemFactoryNotes.Hide();
                            clsObjectClass.objfrmActuator.Hide();
                            clsObjectClass.objfrmAccessories.Hide();
                            clsObjectClass.objfrmUserPreferences.Hide();
                            clsObjectClass.objfrmProjectInfo.Hide();

                            clsObjectClass.objfrmSizingSelection.Show();
                            clsObjectClass.objfrmSizingSelection.Location = new Point(0, 0);
                            clsObjectClass.objfrmSizingSelection.BringToFront();
                            melvoLin.ValveConfigStore.Instance().CurrentFormName = "frmSizingSelection";
                        }
                    }
                    // The status images, item menus, link labels and tree all refresh from the
                    // first line item's state.
                    IsConfigurationSaved = false;
                    string sStatusChars = melvoLin.ValveConfigStore.Instance().GlobalDataSet.Tables["LineIndex"].Rows[0]["StatusChars"].ToString();
                    setImagefromStatus(sStatusChars);
                    EnableItemMenus();
                    EnableLinkLables();
                    BoldSSLinkLable();

                    RefreshTree();
                }

                //============================
                #region "InitializeActiveFroms"
                this.Cursor = Cursors.WaitCursor;
                // bIsInitializingActiveForms is true for the whole walk over the open forms and is
                // reset after it.
                FormCollection forms = Application.OpenForms;
                clmelvoLinVeriables.objclmelvoLinVariables.bIsInitializingActiveForms = true;

                for (int i = 0; i < Application.OpenForms.Count; i++)
                {
                    Form frm = forms[i];

                    if (frm.Name == "frmSizingSelection")
                    {
                        // Flags change only when the product type is 101 and the sizing form is at
                        // index 0 of OpenForms. In that case, if no orifice has been applied,
                        // G_bIsConfigurationChanged is cleared.
                        if (melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_iProductType != 102)
                        {
                            BoldSSLinkLable();
                            if (melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_iProductType == 101 && i == 0)
                            {
                                if (melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_iProductType == 101 ||
                                   (melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_iProductType == 102 && melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_bIsControlValveWithProduct))
                                {
                                    if (!clmelvoLinVeriables.objclmelvoLinVariables.bOrificeApplied)
                                    {
                                        melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_bIsConfigurationChanged = false;
                                        if (!clsObjectClass.objclmelvoLinVeriables.G_bIsSizingSelectionInitialized)
                                            melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_bIsConfigurationChanged = false;
                                    }
                                }
                            }

                        }
                        
                    }
                        else if (frm.Name == "frmProjectInfo")
                        {
                            // The project-info form is re-initialized only when neither a new item
                            // nor a new project was just made. Its change flag is cleared in every
                            // case.
                            if (!IsNewItemAdded && !IsNewProjectCreated)
                            {
                                if(clsObjectClass.objfrmProjectInfo!= null)
                                clsObjectClass.objfrmProjectInfo.InitializeForm();
                            }
                            melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_bProjectInfoChanged = false;
                        }


                }
                // A full garbage collection is forced once the old tables have been disposed.
                GC.Collect();
                forms = null;
                clmelvoLinVeriables.objclmelvoLinVariables.bIsInitializingActiveForms = false;
                this.Cursor = Cursors.Default;
                Console.Write(IsConfigurationSaved);
                // Reached only when nothing above threw.
                melvoLin.ValveConfigStore.Instance().IsProjectOpenMode = true;
                #endregion
            }
            catch (Exception Ex)
            {
                frmMsgBox.Show(Ex.Message + "InitializeActiveForms", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }

        }

        #endregion

        #region "CUSTOMERMANAGEMENT"

        /// <summary>
        /// Settles pending edits before it opens the customer dialog. Any change flag that passes
        /// CheckBeforeSaving, or a new line item, leads to a prompt. Saved line items go through
        /// RevisionSave, and others get a Yes/No save prompt. The handler then checks the user
        /// preferences and shows the customer form modally. Several branches return early, and in
        /// those cases the dialog never opens.
        /// </summary>
        private void customerManagementToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                melvoLin.ValveConfigStore.Instance().PreviousFromName = melvoLin.ValveConfigStore.Instance().CurrentFormName;
                // CheckBeforeSaving runs only when at least one change flag is set, because of
                // short-circuit evaluation. G_bNewLineItem alone is enough to reach the prompts.
                if (((melvoLin.ValveConfigStore.Instance().IsAccessoryValuesChanged ||
                  melvoLin.ValveConfigStore.Instance().IsItemFactoryNoteChanged ||
                  melvoLin.ValveConfigStore.Instance().IsMaterialValuesChanged ||
                  melvoLin.ValveConfigStore.Instance().IsSizingSelectionValuesChanged ||
                  melvoLin.ValveConfigStore.Instance().IsItemInfoValueChanged || melvoLin.ValveConfigStore.Instance().IsActuatorValuesChanged
                  || clmelvoLinVeriables.objclmelvoLinVariables.G_bProjectInfoChanged) &&
                  (CheckBeforeSaving())) || clmelvoLinVeriables.objclmelvoLinVariables.G_bNewLineItem)
                {
                     // When GetLineItemStatus is true, RevisionSave asks the user, and its answer
                     // is read afterwards from the msgRevisionResult field.
                     if (GetLineItemStatus())
                    {
                        RevisionSave();
                        
                        if (msgRevisionResult == DialogResult.Yes)
                        {
                            // Any calculation type other than index 0 stops the whole handler here
                            // without a message, unlike the message shown on the plain save path.
                            if (cboCalculationType.DataSource != null)
                            {
                                if (cboCalculationType.SelectedIndex != 0)
                                {
                                    return;
                                }
                            }
                            // Changed project info is saved only after it validates. A failed
                            // validation ends the handler before the customer dialog opens.
                            if (clmelvoLinVeriables.objclmelvoLinVariables.G_bProjectInfoChanged) // if project info is changed then save
                            {
                                if (MelvaRo.Classes.clsObjectClass.objfrmProjectInfo.ValidateProjectInfoData() == false)
                                    return;
                                clsObjectClass.objclsProjectInfo.SaveProjectData();
                            }
                            clsObjectClass.objfrmUserPreferences.checkFlagUserPrefrences();
                        }
                        else if (msgRevisionResult == DialogResult.No)
                        {
                            // Choosing No reloads the project-info form through SetData and clears
                            // its change flag, so those edits are not saved.
                            MelvaRo.Classes.clsObjectClass.objfrmProjectInfo.SetData();
                            clmelvoLinVeriables.objclmelvoLinVariables.G_bProjectInfoChanged = false;
                        }
                        else if (msgRevisionResult == DialogResult.Cancel)
                        {
                            return;
                        }
                    }
                    else
                    {
                        DialogResult Result;
                        Result = frmMsgBox.Show("Do you want to save the Changes ...?", frmMsgBox.Buttons.YesNo, frmMsgBox.Icons.Question);
                      
                        if (Result == DialogResult.Yes)
                        {
                            if (cboCalculationType.DataSource != null)
                            {
                                if (cboCalculationType.SelectedIndex != 0)
                                {
                                    frmMsgBox.Show("Please calculate before saving or Change calculation type. ", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info);
                                    return;
                                }
                            }
                            // The line item is saved only when the tree has line items and a
                            // current item is set.
                            if (tvw_ProjInfo.Nodes[0].Nodes.Count > 0 && melvoLin.ValveConfigStore.Instance().CurrentLineItem != 0)
                                saveToolStripMenuItem_Click();
                            if (clmelvoLinVeriables.objclmelvoLinVariables.G_bProjectInfoChanged) // if project info is changed then save
                            {
                                if (MelvaRo.Classes.clsObjectClass.objfrmProjectInfo.ValidateProjectInfoData() == false)
                                    return;
                                clsObjectClass.objclsProjectInfo.SaveProjectData();
                            }
                            clsObjectClass.objfrmUserPreferences.checkFlagUserPrefrences();
                        }
                        else if (Result == DialogResult.No)
                        {
                            try
                            {
                                // Choosing No drops an unsaved line item from the tree by its
                                // trimmed description. The current item then goes back to 0 and
                                // the root node is selected.
                                if (melvoLin.ValveConfigStore.Instance().CurrentLineItem != 0 && tvw_ProjInfo.Nodes[0].Nodes.Count > 0 && GetLineItemStatus() == false)
                                {
                                    tvw_ProjInfo.Nodes[0].Nodes[melvoLin.ValveConfigStore.Instance().LineItemDescription.Trim()].Remove();
                                    melvoLin.ValveConfigStore.Instance().CurrentLineItem = 0;
                                    tvw_ProjInfo.SelectedNode = tvw_ProjInfo.Nodes[0];

                                }

                                MelvaRo.Classes.clsObjectClass.objfrmProjectInfo.SetData();
                                clmelvoLinVeriables.objclmelvoLinVariables.G_bProjectInfoChanged = false;
                            }
                            catch (Exception Ex)
                            {
                                frmMsgBox.Show("frmMDIMain : customerManagementToolStripMenuItem_Click -" + Ex.Message,
                                   frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
                            }

                        }
                        else if (Result == DialogResult.Cancel)
                        {
                            return;
                        }
                    }
                }
                else
                {

                    // Without pending edits, an unsaved current line item is removed the same way,
                    // and LineItemStatus is restored from dtLineItemStatus. If CheckBeforeSaving2
                    // fails, the handler stops before the dialog.
                    if (melvoLin.ValveConfigStore.Instance().CurrentLineItem != 0 && tvw_ProjInfo.Nodes[0].Nodes.Count > 0 &&
                                    GetLineItemStatus() == false && CheckBeforeSaving2())
                    {
                        tvw_ProjInfo.Nodes[0].Nodes[melvoLin.ValveConfigStore.Instance().LineItemDescription.Trim()].Remove();
                        melvoLin.ValveConfigStore.Instance().LineItemStatus = dtLineItemStatus;
                        melvoLin.ValveConfigStore.Instance().CurrentLineItem = 0;
                        tvw_ProjInfo.SelectedNode = tvw_ProjInfo.Nodes[0];
                    }
                    else
                    {
                        if (!CheckBeforeSaving2())
                            return;
                    }
                }

                if (melvoLin.ValveConfigStore.Instance().CurrentFormName == "frmUserPreferences")
                {
                    // IsPref chooses which change flag counts: UP_IsChangedData when it is true,
                    // PP_IsChangedData otherwise.
                    if (clsObjectClass.objclmelvoLinVeriables.IsPref ? clsObjectClass.objclmelvoLinVeriables.UP_IsChangedData : clsObjectClass.objclmelvoLinVeriables.PP_IsChangedData)
                    {
                        if (melvoLin.ValveConfigStore.Instance().CurrentFormName != "frmProjectInfo")
                        {
                            DialogResult diaresult = frmMsgBox.Show("Do you want to save the changes....?", frmMsgBox.Buttons.YesNo, frmMsgBox.Icons.Question);
                            if (diaresult == DialogResult.Yes )
                            {
                                if (cboCalculationType.DataSource != null)
                                {
                                    if (cboCalculationType.SelectedIndex != 0)
                                    {
                                        frmMsgBox.Show("Please calculate before saving or Change calculation type. ", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info);
                                        return;
                                    }
                                }
                                clsObjectClass.objfrmUserPreferences.checkFlagUserPrefrences();
                            }
                        }
                    }
                }


                
                splitContainer_MDI.Panel2.AutoScrollMargin = new Size(0, 0);
                // ShowDialog blocks until the customer form closes. The Refresh, Location and
                // BringToFront calls below run only after that.
                clsObjectClass.objfrmCustomer.ShowDialog();
                clsObjectClass.objfrmCustomer.Refresh();
                clsObjectClass.objfrmCustomer.Location = new Point(0,0);
                clsObjectClass.objfrmCustomer.BringToFront();
            }
            catch (Exception Ex)
            {
                frmMsgBox.Show("frmMDIMain :customerManagementToolStripMenuItem_Click -" + Ex.Message,
             frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        #endregion

        #region ALLOWABLE SPL

        public void txtAllowableSPL_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(txtAllowableSPL.Text) || txtAllowableSPL.Text == ".")
                {
                    if (txtAllowableSPL.Text == ".")
                    {
                        txtAllowableSPL.Text = "0.";
                        txtAllowableSPL.SelectionStart = txtAllowableSPL.Text.Length;
                    }
                    // sAllowSpl keeps the value from before this edit, but only when the box is
                    // empty or was a lone ".".
                    sAllowSpl = clmelvoLinVeriables.objclmelvoLinVariables.G_AllowableSpl.ToString();
                }
                melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_AllowableSpl = Convert.ToDouble((txtAllowableSPL.Text == string.Empty) ? null : txtAllowableSPL.Text);
                clsObjectClass.objfrmSizingSelection.saveMDIValue("MaxNoiseLevel", clmelvoLinVeriables.objclmelvoLinVariables.G_AllowableSpl);
            }
            catch (Exception Ex)
            {
                frmMsgBox.Show("frmMDIMain : txtAllowableSPL_TextChanged-" + Ex.Message,
                            frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        #endregion

    }



}
