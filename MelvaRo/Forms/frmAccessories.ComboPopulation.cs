/*
 * Fills the accessory selection combo boxes of frmAccessories from database tables, and refills
 * dependent combos when a selection changes. PopulateSelCombo loads the brand's Acc_Dependency
 * rows and the Attributes and Accessory_Ref lookup tables. It then sends each dependency row to
 * PopulateNonDepSelCombo when its DependentAttrID is -1, and to PopulateDepSelCombo otherwise.
 * Both build SQL from table and column names derived from attribute names, apply hard-coded row
 * filters keyed on other positioner combos, find the target ComboBox by name inside the
 * accessory's collapsible panel, and bind it. OnSelectedIndexChanged repeats the dependent path
 * for each attribute that depends on the changed one, reading current values from ValveConfigStore
 * through GetEffAttributeValue. Errors are shown through frmMsgBox and not rethrown, so callers
 * carry on after a failure.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using MelvaRo.Classes;
using OVT.CustomControls;
using static MelvaRo.Classes.clsObjectClass;

namespace MelvaRo.Forms
{
    public partial class frmAccessories : Form
    {
        #region Variable Declarations


        #endregion
        
        #region GUI Related Methods

        /// <summary>
        /// Loads dependency data for the current brand and fills each accessory selection combo it
        /// lists. Brand-specific controls are shown first. The three query results are then added
        /// to dsMainAttributes and used by the loop. dtAccDependency, dtAttribute and dtAccessory
        /// are form fields, so the tables stored here outlive this call. IsAccessoryLoaded is set
        /// only when the outer block finishes without an exception; a failure on a single row
        /// inside the loop does not stop it being set.
        /// </summary>
        private void PopulateSelCombo()
        {
            //Start of local variable declaration.
            var sDependentAttrID = string.Empty;
            var AttrName = string.Empty;
            var AccName = string.Empty;

            try
            {
                // Only the two brands checked here change the visible controls; any other BrandID
                // leaves the current layout as it is.
                if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt32(melvoLin.enumBrand.Control_Components))
                {
                    ShowControlsForElsaTo();
                }
                else if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt32(melvoLin.enumBrand.Calrivan))
                {
                    ShowControlsForCalrivan();
                }

                // Rows of Acc_Dependency for the current brand, one for each accessory/attribute
                // pair to fill. DISTINCT drops rows that repeat all four selected columns, so
                // identical rows do not bind the same combo twice.
                sQuery = " SELECT Distinct " +
                              " Acc_Dependency.AccessoryID, Acc_Dependency.AttributeID," +
                              "Acc_Dependency.BrandID,           Acc_Dependency.DependentAttrID " +
                        " FROM     Acc_Dependency RIGHT OUTER JOIN AccConfig " +
                        " ON       Acc_Dependency.AttributeID = AccConfig.AttributeID " +
                        "  WHERE " +
                        "   Acc_Dependency.BrandID =  " + melvoLin.ValveConfigStore.Instance().BrandID.ToString();

                dtAccDependency = objclsCommon.FillDataTable(sQuery, objclmelvoLinVeriables.sInputConnString);

                // Clear empties the rows of every table already in dsMainAttributes; it does not
                // remove those tables from its Tables collection.
                dsMainAttributes.Clear();

                dsMainAttributes.Tables.Add(dtAccDependency);

                // Attribute lookup table. GetAttrIDCol reads AttributeColName from it and
                // PopulateDepSelCombo also reads AttributeIDColName, so both columns must be in
                // the select list.
                sQuery = " SELECT " +
                              " AttributeID,AttributeColName,AttributeIDColName," +
                              "AttributeDesc,ResourceName " +
                        " FROM     Attributes " +
                        " ORDER BY AttributeID ";

                dtAttribute = objclsCommon.FillDataTable(sQuery, objclmelvoLinVeriables.sInputConnString);

                dsMainAttributes.Tables.Add(dtAttribute);

                // Accessory lookup table in Rank order. GetAccName turns an AccessoryID into the
                // Accessory text that names the panel (cpnl_ plus the name) and is passed to
                // GetCboName.
                sQuery = " SELECT " +
                              " AccessoryID,Accessory, AccessoryDesc " +
                        " FROM     Accessory_Ref " +
                        " ORDER BY Rank ";

                dtAccessory = objclsCommon.FillDataTable(sQuery, objclmelvoLinVeriables.sInputConnString);

                dsMainAttributes.Tables.Add(dtAccessory);

                int iAttrID;
                int iAccID;

                // Each pass handles one accessory/attribute pair. Example: a row with AttributeID
                // 213 and AccessoryID 101 is queried again for its DependentAttrID; a value of -1
                // sends it to PopulateNonDepSelCombo, and any other value sends it to
                // PopulateDepSelCombo.
                for (var x = 0; x < dtAccDependency.Rows.Count; x++)
                {
                    sQuery = "";

                    // Reads the dependency of this single pair. The value GetQueryValue returns is
                    // turned to text and compared with "-1" below.
                    sQuery = " SELECT DependentAttrID " +
                             " FROM   Acc_Dependency " +
                             " WHERE  Acc_Dependency.BrandID =  " + melvoLin.ValveConfigStore.Instance().BrandID.ToString() +
                             " AND    AttributeID = " + dtAccDependency.Rows[x]["AttributeID"] +
                             " AND    AccessoryID = " + dtAccDependency.Rows[x]["AccessoryID"];

                    // This inner try means a failure on one pair shows a message and the loop
                    // moves on to the next row, instead of the whole fill being abandoned.
                    try
                    {
                        sDependentAttrID = objclsCommon.GetQueryValue(sQuery, objclmelvoLinVeriables.sInputConnString).ToString();

                        // The IDs are parsed from their text form. A DBNull cell becomes an empty
                        // string, Convert.ToInt32 then throws FormatException, and the inner
                        // handler reports it.
                        iAttrID = Convert.ToInt32(dtAccDependency.Rows[x]["AttributeID"].ToString());
                        iAccID = Convert.ToInt32(dtAccDependency.Rows[x]["AccessoryID"].ToString());

                        // AttrName is the attribute's AttributeColName, not its ID column. Both
                        // populate methods build table, column and combo names from it and from
                        // AccName.
                        AttrName = GetAttrIDCol(iAttrID, dtAttribute);
                        AccName = GetAccName(iAccID, dtAccessory);

                        // -1 marks an attribute whose allowed values are listed in
                        // AccNonDependentAttr. Any other value means the allowed values are
                        // narrowed through the Acc..._L table by other current selections.
                        if (sDependentAttrID == "-1")
                        {
                            PopulateNonDepSelCombo(ref dtAccDependency, Convert.ToString(dtAccDependency.Rows[x]["AttributeID"]),
                                                    Convert.ToString(dtAccDependency.Rows[x]["AccessoryID"]), AttrName, AccName);
                        }
                        else
                        {
                            PopulateDepSelCombo(ref dtAccDependency, Convert.ToString(dtAccDependency.Rows[x]["AttributeID"]),
                                                      Convert.ToString(dtAccDependency.Rows[x]["AccessoryID"]), AttrName, AccName, dtAttribute);
                        }
                    }
                    catch (Exception ex)
                    {
                        frmMsgBox.Show("frmAccessories : PopulateSelCombo(InnerLoop) -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
                    }
                }

                // Set only after the loop. Per-row failures are caught inside the loop, so this
                // flag can be true even when some combos were not filled.
                melvoLin.ValveConfigStore.Instance().IsAccessoryLoaded = true;
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : PopulateSelCombo(OuterLoop) -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            finally
            {
                // In finally, so the dependency table is disposed after an error as well as after
                // success.
                dtAccDependency.Dispose();
            }
        }


        /// <summary>
        /// Fills one combo whose allowed values are listed in AccNonDependentAttr for this
        /// accessory, attribute and brand. Names are derived from AttrName: for an AttrName X, the
        /// ID column is XID and the value table is AccX_Ref. The dtAccDependency argument is only
        /// checked for having rows. The target is the control named by GetCboName inside the panel
        /// "cpnl_" + AccessoryName, and its first item is selected after binding.
        /// </summary>
        private void PopulateNonDepSelCombo(ref DataTable dtAccDependency, string sAttributeID, string AccID, string AttrName, string AccessoryName)
        {
            var AttrColName = AttrName + "ID";
            var AccRefTableName = "Acc" + AttrName + "_Ref";
            int iCount = 0;
            DataTable dtNonDepValues = new DataTable();
            ComboBox cboItem = null;
            DataSet dsNonDepAttr = new DataSet();

            try
            {
                sQuery = "";

                iCount = dtAccDependency.Rows.Count;
                // When called from PopulateSelCombo's loop the table holds at least the current
                // row, so this branch runs. With an empty table nothing is queried or bound.
                if (iCount > 0)
                {

                    // As in the dependent query, rows with LanguageID -1 are returned only when
                    // their ID is in the AccNonDependentAttr list.
                    sQuery = " SELECT [" + AttrName + "]," + AttrColName + " FROM " + AccRefTableName  + " WHERE " + AttrColName + " IN (" +
                            "SELECT AttrValueID " +
                            "            FROM AccNonDependentAttr " +
                            "            WHERE AccessoryID = " + AccID + " " +
                             " AND  AttributeID = " + sAttributeID +
                             " AND BrandID = " + melvoLin.ValveConfigStore.Instance().BrandID.ToString() +
                          ")" +
                         " AND (LanguageID = " + melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_LanguageID.ToString() +
                          " OR  LanguageID =-1) " +
                        " ORDER BY Rank ";


                    // The result holds the display column [AttrName] and its ID column, ordered by
                    // Rank. BindComboBox receives the table as it stands after the filters below.
                    dtNonDepValues = objclsCommon.FillDataTable(sQuery, objclmelvoLinVeriables.sInputConnString);

                    // Special case for accessory 101, attribute 213, keyed on
                    // cboMfgandModel_Pstnr. With 107 or 113 selected, rows with PstnfbID 101 and
                    // 102 are dropped; with any other value, PstnfbID 103 is dropped.
                    // Convert.ToInt32 turns a null SelectedValue into 0, which falls into the
                    // second branch. The filter needs the result to have a column named PstnfbID,
                    // that is, attribute 213's column name plus "ID".
                    if (AccID == "101" && sAttributeID == "213" && (Convert.ToInt32(cboMfgandModel_Pstnr.SelectedValue) == 107 || Convert.ToInt32(cboMfgandModel_Pstnr.SelectedValue) == 113))
                    {
                        // Select returns a separate array, so removing rows inside this loop does
                        // not disturb the sequence being iterated. AcceptChanges afterwards
                        // commits the removals.
                        var AppDataRows = dtNonDepValues.Select("PstnfbID = 102 OR PstnfbID = 101");
                        foreach (DataRow drValveCharDataRow in AppDataRows)
                        {
                             dtNonDepValues.Rows.Remove(drValveCharDataRow);
                        }
                        dtNonDepValues.AcceptChanges();
                    }
                    else if ((AccID == "101" && sAttributeID == "213" && Convert.ToInt32(cboMfgandModel_Pstnr.SelectedValue) != 107 && Convert.ToInt32(cboMfgandModel_Pstnr.SelectedValue) != 113))
                    {
                        var AppDataRows = dtNonDepValues.Select("PstnfbID = 103");
                        foreach (DataRow drValveCharDataRow in AppDataRows)
                        {
                            dtNonDepValues.Rows.Remove(drValveCharDataRow);
                        }
                        dtNonDepValues.AcceptChanges();
                    }

                    // Controls.Find searches child controls recursively. Indexing [0] throws when
                    // the panel or combo does not exist, and the catch below reports that as an
                    // error.
                    var strComboName = objclsAccessory.GetCboName(AttrName, AccessoryName);
                    var strpanelname = "cpnl_" + AccessoryName;
                    CollapsiblePanel collapsiblePanel = null;
                    collapsiblePanel = (CollapsiblePanel)Controls.Find(strpanelname, true)[0];
                    cboItem = (ComboBox)collapsiblePanel.Controls.Find(strComboName, true)[0];

                    if (cboItem != null)
                    {
                        // Binding replaces the combo's items with the filtered table. Index 0
                        // makes the first Rank-ordered value the default.
                        objclsCommon.BindComboBox(ref cboItem, dtNonDepValues);
                        if (cboItem.Items.Count > 0)
                        {
                            cboItem.SelectedIndex = 0;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : PopulateNonDepSelCombo -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            finally
            {
                dtNonDepValues.Dispose();
            }
        }


        /// <summary>
        /// Fills one combo whose allowed values depend on other current selections. The attribute's
        /// ID column name and column name come from dtAttribute. The allowed IDs come from
        /// Acc&lt;name&gt;_L: for each dependency column listed in Acc_Dependency, only rows
        /// matching the value from GetEffAttributeValue, or -1, are kept. The display rows come
        /// from Acc&lt;name&gt;_Ref. Hard-coded filters then drop rows depending on other
        /// positioner combos, the combo is bound, and some combos get a preferred default. Used for
        /// each dependent pair on load and again from OnSelectedIndexChanged.
        /// </summary>
        private void PopulateDepSelCombo(ref DataTable dtAccDependency, string sAttributeID, string AccID, string AttrName, string AccessoryName, DataTable dtAttribute)
        {
            //Start of local variable declaration.
            var sSrcAttrIDName = string.Empty;
            var sSrcAttrName = string.Empty;
            var AccRefTableName = string.Empty;
            DataRow[] drAttrRow;
            DataTable dtEffattrIDs = new DataTable();
            ComboBox cboItem = null;
            DataTable dtDepAttrVal = new DataTable();

            var sEffAttrtblName = string.Empty;
            var sEffAttrIDColName = string.Empty;
            //End of local veriable declaration.

            try
            {
                // The Airset connection controls are set for these two brands on every call; other
                // brands leave their visibility unchanged.
                if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt32(melvoLin.enumBrand.Control_Components))
                {
                    lblConnection_Airset.Visible = false;
                    cboConnection_Airset.Visible = false;
                    txtConnection_Airset.Visible = false;
                }
                else if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt32(melvoLin.enumBrand.Calrivan))
                {
                    lblConnection_Airset.Visible = true;
                    cboConnection_Airset.Visible = true;
                }

                sQuery = "";

                // Select returns an empty array, not null, when no attribute row matches. The
                // Count check below then skips all the work.
                drAttrRow = dtAttribute.Select("AttributeID = " + sAttributeID);


                if (drAttrRow != null)
                {
                    if (drAttrRow != null && drAttrRow.Count() > 0)
                    {
                        sSrcAttrIDName = drAttrRow[0]["AttributeIDColName"].ToString();
                        sSrcAttrName = drAttrRow[0]["AttributeColName"].ToString();

                        // Example: an AttributeColName of X gives the display table AccX_Ref here
                        // and the filter table AccX_L below.
                        AccRefTableName = "Acc" + sSrcAttrName + "_Ref";

                        sQuery = "";

                        // Each returned row names a column of the _L table that constrains this
                        // attribute, such as ActTypeID or TypeID. With no rows, only brand and
                        // accessory restrict the values.
                        sQuery = " SELECT DependentAttrIDColName " +
                                 " FROM   Acc_Dependency " +
                                 " WHERE  AttributeID =" + sAttributeID +
                                 " AND    AccessoryID = " + AccID +
                                 " AND    BrandID =  " + melvoLin.ValveConfigStore.Instance().BrandID.ToString();

                        dtEffattrIDs = objclsCommon.FillDataTable(sQuery, objclmelvoLinVeriables.sInputConnString);

                        sEffAttrtblName = "Acc" + sSrcAttrName + "_L";
                        sEffAttrIDColName = sSrcAttrName + "Value";

                        // Each clause is written with a trailing AND. The AccessoryID clause
                        // appended after the loop closes the statement, so the SQL stays valid
                        // even when there are no dependency rows.
                        sQuery = " SELECT " + sSrcAttrIDName + "" +
                                 " FROM " + sEffAttrtblName +
                                 " WHERE ( BrandID = " + melvoLin.ValveConfigStore.Instance().BrandID.ToString() +
                                 " OR BrandID = -1 ) " +
                                 "  AND ";

                        foreach (DataRow dr in dtEffattrIDs.Rows)
                        {
                             // Worked example: dependency columns ActTypeID and TypeID for
                             // accessory Pstnr, with ActTypeID 103 and TypeID_Pstnr 101 in
                             // ValveConfigStore, add "(ActTypeID = 103 OR ActTypeID = -1) AND
                             // (TypeID = 101 OR TypeID = -1) AND ". A -1 stored in the table marks
                             // a row that is valid for any value. A column GetEffAttributeValue
                             // does not know yields -1, so only the -1 rows pass that clause.
                             var sEFFAttrCondValue = GetEffAttributeValue(dr["DependentAttrIDColName"].ToString(), AccessoryName);
                             sQuery = sQuery + "(" + dr["DependentAttrIDColName"] + " = " + sEFFAttrCondValue + " " +
                                      " OR " + dr["DependentAttrIDColName"] + " = -1 ) AND ";
                        }

                        sQuery = sQuery + "AccessoryID = " + AccID;

                        // The LanguageID conditions are grouped, so this reads "ID IN list AND
                        // (LanguageID = current OR LanguageID = -1)": a LanguageID -1 row is
                        // returned only when it is in the allowed list.
                        var sInnerSql = " SELECT [" + AttrName + "], " + sSrcAttrIDName + "" +
                                        " FROM " + AccRefTableName +
                                        " WHERE " + sSrcAttrIDName + " IN (" +
                                        sQuery + ")" +
                                        "  AND  (LanguageID = " + melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_LanguageID.ToString() +
                                        " OR   LanguageID =-1) " +
                                        " ORDER BY Rank";

                        // The [AttrName] column is read from a table named after sSrcAttrName. In
                        // the calls shown, both come from the AttributeColName of the same
                        // AttributeID, so they name the same column.
                        dtDepAttrVal = objclsCommon.FillDataTable(sInnerSql, objclmelvoLinVeriables.sInputConnString);

                        // These filters read the current selections of other positioner combos, so
                        // the result depends on which combos were filled and set before this call.
                        // A null SelectedValue converts to 0, which passes the != 101 test.
                        if (cboLimitSwitch_Pstnr.Enabled == true && Convert.ToInt32(cboMfgandModel_Pstnr.SelectedValue) != 101)
                        {
                            // Accessory 110, attribute 210: when the limit switch combo is not
                            // 103, IDs above 114 and IDs 100 and 101 are removed. When it is 103,
                            // only rows whose display text is "Integral with Positioner" are
                            // removed.
                            if (AccID == "110" && sAttributeID == "210" && sSrcAttrName == "MfgandModel" && Convert.ToInt32(cboLimitSwitch_Pstnr.SelectedValue) != 103)
                            {
                                var AppDataRows = dtDepAttrVal.Select("MfgandModelID > 114 OR MfgandModelID=100 OR MfgandModelID=101");
                                foreach (DataRow drValveCharDataRow in AppDataRows)
                                {
                                    dtDepAttrVal.Rows.Remove(drValveCharDataRow);
                                }
                                dtDepAttrVal.AcceptChanges();
                            }
                            else if (AccID == "110" && sAttributeID == "210" && sSrcAttrName == "MfgandModel" && Convert.ToInt32(cboLimitSwitch_Pstnr.SelectedValue) == 103)
                            {
                                // This branch matches rows by their display text rather than by
                                // ID. AcceptChanges then commits the deletions before the table is
                                // bound.
                                foreach (DataRow drValveCharDataRow in dtDepAttrVal.Rows)
                                {
                                    if (drValveCharDataRow["MfgandModel"].ToString() == "Integral with Positioner") drValveCharDataRow.Delete();
                                }
                                dtDepAttrVal.AcceptChanges();
                            }
                        }
                        // Accessory 104, attribute 210: position feedback 102 or 103 drops the
                        // "Integral with Positioner" row, and 101 keeps only IDs of 114 and above.
                        // These checks run whether or not the limit-switch guard above held.
                        if (AccID == "104" && sAttributeID == "210" && sSrcAttrName == "MfgandModel" && (Convert.ToInt32(cboPstnFb_Pstnr.SelectedValue) == 102 ||
                            Convert.ToInt32(cboPstnFb_Pstnr.SelectedValue) == 103))
                        {
                            foreach (DataRow drValveCharDataRow in dtDepAttrVal.Rows)
                            {
                                if (drValveCharDataRow["MfgandModel"].ToString() == "Integral with Positioner") drValveCharDataRow.Delete();
                            }
                            dtDepAttrVal.AcceptChanges();
                        }
                        else if (AccID == "104" && sAttributeID == "210" && sSrcAttrName == "MfgandModel" && Convert.ToInt32(cboPstnFb_Pstnr.SelectedValue) == 101)
                        {
                            var AppDataRows = dtDepAttrVal.Select("MfgandModelID < 114");
                            foreach (DataRow drValveCharDataRow in AppDataRows)
                            {
                                dtDepAttrVal.Rows.Remove(drValveCharDataRow);
                            }
                            dtDepAttrVal.AcceptChanges();
                        }
                        // Accessory 108 follows the same pattern, keyed on the volume booster
                        // combo: 102 drops the integral row and 101 keeps only IDs of 114 and
                        // above.
                        if (AccID == "108" && sAttributeID == "210" && sSrcAttrName == "MfgandModel" && (Convert.ToInt32(cboVolumeBooster_Pstnr.SelectedValue) == 102))
                        {
                            foreach (DataRow drValveCharDataRow in dtDepAttrVal.Rows)
                            {
                                if (drValveCharDataRow["MfgandModel"].ToString() == "Integral with Positioner") drValveCharDataRow.Delete();
                            }
                            dtDepAttrVal.AcceptChanges();
                        }
                        else if (AccID == "108" && sAttributeID == "210" && sSrcAttrName == "MfgandModel" && Convert.ToInt32(cboVolumeBooster_Pstnr.SelectedValue) == 101)
                        {
                            var AppDataRows = dtDepAttrVal.Select("MfgandModelID < 114");
                            foreach (DataRow drValveCharDataRow in AppDataRows)
                            {
                                dtDepAttrVal.Rows.Remove(drValveCharDataRow);
                            }
                            dtDepAttrVal.AcceptChanges();
                        }
                        // Accessory 101, attribute 221: with positioner model 107 or 113, each
                        // limit switch row other than ID 103 is removed, leaving at most that one
                        // value.
                        if (AccID == "101" && sAttributeID == "221" && sSrcAttrName == "LimitSwitch" && (Convert.ToInt32(cboMfgandModel_Pstnr.SelectedValue) == 107 ||
                                            Convert.ToInt32(cboMfgandModel_Pstnr.SelectedValue) == 113))
                        {
                            var AppDataRows = dtDepAttrVal.Select("LimitswitchID <> 103");
                            foreach (DataRow drValveCharDataRow in AppDataRows)
                            {
                                 dtDepAttrVal.Rows.Remove(drValveCharDataRow);
                            }
                            dtDepAttrVal.AcceptChanges();
                        }

                        // Same lookup as in PopulateNonDepSelCombo. A missing panel or combo makes
                        // [0] throw, and the catch below reports it.
                        var strComboName = objclsAccessory.GetCboName(AttrName, AccessoryName);
                        var strpanelname = "cpnl_" + AccessoryName;
                        CollapsiblePanel collapsiblePanel = null;
                        collapsiblePanel = (CollapsiblePanel)Controls.Find(strpanelname, true)[0];
                        cboItem = (ComboBox)collapsiblePanel.Controls.Find(strComboName, true)[0];

                        if (cboItem != null)
                        {
                            objclsCommon.BindComboBox(ref cboItem, dtDepAttrVal);
                            // When values exist, the combo is re-enabled and defaults to its first
                            // row. A first row of "N/A" disables it again, and an empty result
                            // disables it in the else branch.
                            if (cboItem.Items.Count > 0)
                            {
                                cboItem.Enabled = true;
                                cboItem.SelectedIndex = 0;

                                if (cboItem.Text == "N/A") cboItem.Enabled = false;

                                // Preferred defaults for specific combos. Setting a SelectedValue
                                // that no item carries leaves no selection, so SelectedValue reads
                                // null and the first item is selected again.
                                if (cboItem.Name == "cboByPass_Pstnr")
                                {
                                    cboItem.SelectedValue = "102";

                                    if (cboItem.SelectedValue == null) cboItem.SelectedIndex = 0;
                                }

                                // The heater default of 103 applies unless ActTypeID is 100.
                                if (cboItem.Name == "cboMfgandModel_Heater" && (melvoLin.ValveConfigStore.Instance().ActTypeID != 100))
                                {
                                    cboItem.SelectedValue = "103";

                                    if (cboItem.SelectedValue == null) cboItem.SelectedIndex = 0;
                                }

                                // For actuator types 103, 105, 106, 107 or 108 with fail position
                                // 103, the default depends on brand: 103 for Control_Components
                                // and 102 for Calrivan. For any other brand the first item stays
                                // selected.
                                if (cboItem.Name == "cboMfgandModel_LkupValve" && (melvoLin.ValveConfigStore.Instance().ActTypeID == 103 ||
                                             melvoLin.ValveConfigStore.Instance().ActTypeID == 106 || melvoLin.ValveConfigStore.Instance().ActTypeID == 105 ||
                                             melvoLin.ValveConfigStore.Instance().ActTypeID == 107 || melvoLin.ValveConfigStore.Instance().ActTypeID == 108) &&
                                             (melvoLin.ValveConfigStore.Instance().ActFailPositionID == 103))
                                {
                                    if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt32(melvoLin.enumBrand.Control_Components)) cboItem.SelectedValue = "103";
                                    else if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt32(melvoLin.enumBrand.Calrivan)) cboItem.SelectedValue = "102";
                                    if (cboItem.SelectedValue == null) cboItem.SelectedIndex = 0;
                                }
                            }
                            else cboItem.Enabled = false;

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : PopulateDepSelCombo -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            finally
            {
                dtDepAttrVal.Dispose();
            }
        }

        /// <summary>
        /// Gets the attribute ID col.
        /// </summary>
        /// <param name="AttrID">The attribute ID.</param>
        /// <param name="AttrTable">The attribute table.</param>
        /// <returns></returns>
        public string GetAttrIDCol(int AttrID, DataTable AttrTable)
        {
            //Start of local variable declaration
            var sAttrCol = string.Empty;
            //End of local variable declaration.
            try
            {
                // Returns AttributeColName, the name used to build table and combo names, not
                // AttributeIDColName. When no row matches, [0] throws, the message is shown and an
                // empty string is returned.
                var drAttrRow = AttrTable.Select("AttributeID = " + AttrID.ToString());

                sAttrCol = drAttrRow[0]["AttributeColName"].ToString();
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : GetAttrIDCol -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }

            return sAttrCol;
        }

        /// <summary>
        /// Gets the name of the acc.
        /// </summary>
        /// <param name="AccID">The acc ID.</param>
        /// <param name="AccTable">The acc table.</param>
        /// <returns></returns>
        public string GetAccName(int AccID, DataTable AccTable)
        {
            //Start of local variable declaration
            var sAccName = string.Empty;
            //End of local variable declaration.

            try
            {
                // Returns the Accessory text of the matching row. When no row matches, a message
                // is shown and an empty string is returned; PopulateSelCombo would then look for a
                // panel named just "cpnl_".
                var drAccRow = AccTable.Select("AccessoryID = " + AccID.ToString());

                sAccName = drAccRow[0]["Accessory"].ToString();
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : GetAccName -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            return sAccName;
        }

        /// <summary>
        /// Takes the second underscore-separated part of a combo name, so "cboByPass_Pstnr" gives
        /// "Pstnr", and maps it to an ID through GetAccIDForAccName. A name without an underscore
        /// throws on [1]; the error is shown and "0" is returned.
        /// </summary>
        public string GetAccID(string ComboName)
        {
            var iAccID = 0;

            try
            {
                var AccName = ComboName.Split('_')[1];

                iAccID = objclsCommon.GetAccIDForAccName(AccName);
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : GetAccID -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }

            return iAccID.ToString();
        }

        /// <summary>
        /// Takes the part before the first underscore and strips its first three characters, so
        /// "cboByPass_Pstnr" becomes "ByPass", then maps that through GetAttIDForAttName. A first
        /// part shorter than three characters makes Remove throw, and "0" is returned after the
        /// message.
        /// </summary>
        public string GetAttributeID(string ComboName)
        {
            var iAttrID = 0;

            try
            {
                var AttrName = ComboName.Split('_')[0];

                AttrName = AttrName.Remove(0, 3);

                iAttrID = objclsCommon.GetAttIDForAttName(AttrName);
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : GetAttributeID -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }

            return iAttrID.ToString();
        }

        /// <summary>
        /// Returns the current ValveConfigStore value for a dependency column as text, ready to
        /// concatenate into SQL. Valve and actuator columns are read directly whatever the
        /// accessory. Other columns are matched as column + "_" + accessory, so "TypeID" with
        /// "Pstnr" reads TypeID_Pstnr. Unknown names give -1, which in PopulateDepSelCombo's clause
        /// leaves only the rows stored as -1.
        /// </summary>
        private string GetEffAttributeValue(string EffAttrIDColName, string Accessory)
        {
            var ivalue = 0;
            try
            {
                var sControlName = EffAttrIDColName + "_" + Accessory;

                // These eight columns belong to the valve and actuator, so they have one value
                // shared by every accessory.
                if (EffAttrIDColName == "BrandID" || EffAttrIDColName == "ServiceID" || EffAttrIDColName == "ActTypeID" || EffAttrIDColName == "ActModelID"
                    || EffAttrIDColName == "ActOperatorID" || EffAttrIDColName == "ActFailPositionID"
                    || EffAttrIDColName == "ValveSizeID" || EffAttrIDColName == "ValveModelID")
                {
                    switch (EffAttrIDColName)
                    {
                        case "BrandID":
                            ivalue = melvoLin.ValveConfigStore.Instance().BrandID;
                            break;
                        case "ValveSizeID":
                            ivalue = melvoLin.ValveConfigStore.Instance().ValveSize;
                            break;
                        case "ValveModelID":
                            ivalue = melvoLin.ValveConfigStore.Instance().ValveSeriesID;
                            break;
                        case "ServiceID":
                            ivalue = melvoLin.ValveConfigStore.Instance().ServiceID;
                            break;
                        case "ActTypeID":
                            ivalue = melvoLin.ValveConfigStore.Instance().ActTypeID;
                            break;
                        case "ActModelID":
                            ivalue = melvoLin.ValveConfigStore.Instance().ActModelID;
                            break;
                        case "ActOperatorID":
                            ivalue = melvoLin.ValveConfigStore.Instance().ActOperatorID;
                            break;
                        case "ActFailPositionID":
                            ivalue = melvoLin.ValveConfigStore.Instance().ActFailPositionID;
                            break;
                        default:
                            ivalue = -1;
                            break;
                    }
                }
                else
                {
                    // The case labels spell MfgandModel while the store properties spell
                    // MfgAndModel. A label must match the column name from Acc_Dependency exactly,
                    // because a switch on string is case-sensitive.
                    switch (sControlName)
                    {
                        case "MfgandModelID_Pstnr":
                            ivalue = melvoLin.ValveConfigStore.Instance().MfgAndModelID_Pstnr;
                            break;
                        case "TypeID_Pstnr":
                            ivalue = melvoLin.ValveConfigStore.Instance().TypeID_Pstnr;
                            break;
                        case "SignalTypeID_Pstnr":
                            ivalue = melvoLin.ValveConfigStore.Instance().SignalTypeID_Pstnr;
                            break;
                        case "InputCtrlSgnlID_Pstnr":
                            ivalue = melvoLin.ValveConfigStore.Instance().InputCtrlSgnlID_Pstnr;
                            break;
                        case "OnIncOpID_Pstnr":
                            ivalue = melvoLin.ValveConfigStore.Instance().OnIncOpID_Pstnr;
                            break;
                        case "GaugesID_Pstnr":
                            ivalue = melvoLin.ValveConfigStore.Instance().GaugesID_Pstnr;
                            break;
                        case "BypassID_Pstnr":
                            ivalue = melvoLin.ValveConfigStore.Instance().BypassID_Pstnr;
                            break;
                        case "CharacteristicID_Pstnr":
                            ivalue = melvoLin.ValveConfigStore.Instance().CharacteristicID_Pstnr;
                            break;
                        case "VolumeBoosterID_Pstnr":
                            ivalue = melvoLin.ValveConfigStore.Instance().VolumeBoosterID_Pstnr;
                            break;
                        case "PstnFbID_Pstnr":
                            ivalue = melvoLin.ValveConfigStore.Instance().PstnFbID_Pstnr;
                            break;
                        case "LimitSwitchID_Pstnr":
                            ivalue = melvoLin.ValveConfigStore.Instance().LimitSwitchID_Pstnr;
                            break;
                        case "AlarmSwitchID_Pstnr":
                            ivalue = melvoLin.ValveConfigStore.Instance().AlarmSwitchID_Pstnr;
                            break;
                        case "EnclosureID_Pstnr":
                            ivalue = melvoLin.ValveConfigStore.Instance().EnclosureID_Pstnr;
                            break;
                        case "CertificationID_Pstnr":
                            ivalue = melvoLin.ValveConfigStore.Instance().CertificationID_Pstnr;
                            break;
                        case "MfgandModelID_Slnd":
                            ivalue = melvoLin.ValveConfigStore.Instance().MfgAndModelID_Slnd;
                            break;
                        case "TypeID_Slnd":
                            ivalue = melvoLin.ValveConfigStore.Instance().TypeID_Slnd;
                            break;
                        case "EnclosureID_Slnd":
                            ivalue = melvoLin.ValveConfigStore.Instance().EnclosureID_Slnd;
                            break;
                        case "VoltageID_Slnd":
                            ivalue = melvoLin.ValveConfigStore.Instance().VoltageID_Slnd;
                            break;
                        case "MfgandModelID_Airset":
                            ivalue = melvoLin.ValveConfigStore.Instance().MfgAndModelID_Airset;
                            break;
                        case "RangeID_Airset":
                            ivalue = melvoLin.ValveConfigStore.Instance().RangeID_Airset;
                            break;
                        case "FilterID_Airset":
                            ivalue = melvoLin.ValveConfigStore.Instance().FilterID_Airset;
                            break;
                        case "GaugesID_Airset":
                            ivalue = melvoLin.ValveConfigStore.Instance().GaugesID_Airset;
                            break;
                        case "MfgandModelID_PosInd":
                            ivalue = melvoLin.ValveConfigStore.Instance().MfgAndModelID_PosInd;
                            break;
                        case "TypeID_PosInd":
                            ivalue = melvoLin.ValveConfigStore.Instance().TypeID_PosInd;
                            break;
                        case "HVDisplayID_PosInd":
                            ivalue = melvoLin.ValveConfigStore.Instance().HVDisplayID_PosInd;
                            break;
                        case "AdjPosTargetID_PosInd":
                            ivalue = melvoLin.ValveConfigStore.Instance().AdjPosTargetID_PosInd;
                            break;
                        case "EnclosureID_PosInd":
                            ivalue = melvoLin.ValveConfigStore.Instance().EnclosureID_PosInd;
                            break;
                        case "SwitchTypeID_PosInd":
                            ivalue = melvoLin.ValveConfigStore.Instance().SwitchTypeID_PosInd;
                            break;
                        case "MfgandModelID_DCS":
                            ivalue = melvoLin.ValveConfigStore.Instance().MfgAndModelID_DCS;
                            break;
                        case "SolenoidTypeID_DCS":
                            ivalue = melvoLin.ValveConfigStore.Instance().SolenoidTypeID_DCS;
                            break;
                        case "VoltageID_DCS":
                            ivalue = melvoLin.ValveConfigStore.Instance().VoltageID_DCS;
                            break;
                        case "EnclosureID_DCS":
                            ivalue = melvoLin.ValveConfigStore.Instance().EnclosureID_DCS;
                            break;
                        case "MfgandModelID_ServoCtrl":
                            ivalue = melvoLin.ValveConfigStore.Instance().MfgAndModelID_ServoCtrl;
                            break;
                        case "TypeID_ServoCtrl":
                            ivalue = melvoLin.ValveConfigStore.Instance().TypeID_ServoCtrl;
                            break;
                        case "MfgandModelID_MCU":
                            ivalue = melvoLin.ValveConfigStore.Instance().MfgAndModelID_MCU;
                            break;
                        case "McuID_MCU":
                            ivalue = melvoLin.ValveConfigStore.Instance().McuID_MCU;
                            break;
                        case "MfgandModelID_VolBstr":
                            ivalue = melvoLin.ValveConfigStore.Instance().MfgAndModelID_VolBstr;
                            break;
                        case "MfgandModelID_TorqueLmtSw":
                            ivalue = melvoLin.ValveConfigStore.Instance().MfgAndModelID_TorqueLmtSw;
                            break;
                        case "SwitchesID_TorqueLmtSw":
                            ivalue = melvoLin.ValveConfigStore.Instance().SwitchesID_TorqueLmtSw;
                            break;
                        case "RatingID_TorqueLmtSw":
                            ivalue = melvoLin.ValveConfigStore.Instance().RatingID_TorqueLmtSw;
                            break;
                        case "MfgandModelID_LmtSw":
                            ivalue = melvoLin.ValveConfigStore.Instance().MfgAndModelID_LmtSw;
                            break;
                        case "ContactsID_LmtSw":
                            ivalue = melvoLin.ValveConfigStore.Instance().ContactsID_LmtSw;
                            break;
                        case "RatingID_LmtSw":
                            ivalue = melvoLin.ValveConfigStore.Instance().RatingID_LmtSw;
                            break;
                        case "EnclosureID_LmtSw":
                            ivalue = melvoLin.ValveConfigStore.Instance().EnclosureID_LmtSw;
                            break;
                        case "TypeID_LmtSw":
                            ivalue = melvoLin.ValveConfigStore.Instance().TypeID_LmtSw;
                            break;
                        case "PositionID_LmtSw":
                            ivalue = melvoLin.ValveConfigStore.Instance().PositionID_LmtSw;
                            break;
                        // Quantity_LmtSw is the only label here whose column part has no ID
                        // suffix.
                        case "Quantity_LmtSw":
                            ivalue = melvoLin.ValveConfigStore.Instance().Quantity_LmtSw;
                            break;
                        case "MfgandModelID_LkupValve":
                            ivalue = melvoLin.ValveConfigStore.Instance().MfgAndModelID_LkupValve;
                            break;
                        case "RangeID_LkupValve":
                            ivalue = melvoLin.ValveConfigStore.Instance().RangeID_LkupValve;
                            break;
                        case "ConnectionID_LkupValve":
                            ivalue = melvoLin.ValveConfigStore.Instance().ConnectionID_LkupValve;
                            break;
                        case "MfgandModelID_VolTank":
                            ivalue = melvoLin.ValveConfigStore.Instance().MfgAndModelID_VolTank;
                            break;
                        case "MfgandModelID_Heater":
                            ivalue = melvoLin.ValveConfigStore.Instance().MfgAndModelID_Heater;
                            break;
                        case "MfgandModelID_CtrlStn":
                            ivalue = melvoLin.ValveConfigStore.Instance().MfgAndModelID_CtrlStn;
                            break;
                        default:
                            ivalue = -1;
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : GetEffAttributeValue -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            // ivalue starts at 0, so an exception before any case assigns it returns "0", not the
            // -1 wildcard.
            return ivalue.ToString();
        }

        /// <summary>
        /// Refills the combos that depend on a changed attribute of one accessory. It selects from
        /// Acc_Dependency the AttributeIDs whose DependentAttrID is the changed attribute, reloads
        /// the lookup tables, and calls PopulateDepSelCombo for each one. Those calls read values
        /// through GetEffAttributeValue, so the new selection takes effect only if ValveConfigStore
        /// already holds it. IsAccessoryValuesChanged is set after the try/catch, so it becomes
        /// true even when the refill fails.
        /// </summary>
        public void OnSelectedIndexChanged(string sAccID, string sEffectingAttrID)
        {
            try
            {
                //Start of local variable declaration.

                DataTable dtDependentAttrs = new DataTable();
                int iSrcAttrID;
                // A non-numeric sAccID throws here, before any query runs, and the catch reports
                // it.
                int iAccID = Convert.ToInt32(sAccID);
                string sAttrCol = "";
                string sAccessory = "";
                //End of local variable declaration.

                sQuery = "";
                // Parsing sEffectingAttrID and writing it back as an integer means only a number
                // reaches the SQL. A non-numeric value throws FormatException into the catch.
                sQuery = " SELECT " +
                                     " AttributeID " +
                                " FROM   Acc_Dependency " +
                                " WHERE  BrandID = " + melvoLin.ValveConfigStore.Instance().BrandID.ToString() +
                                " AND    AccessoryID = " + sAccID +
                                " AND    DependentAttrID = " + Convert.ToInt32(sEffectingAttrID).ToString();

                dtDependentAttrs = objclsCommon.FillDataTable(sQuery, objclmelvoLinVeriables.sInputConnString);

                // These locals hide the form fields of the same names, so this method works on
                // freshly queried lookup tables rather than on the ones PopulateSelCombo stored.
                string sSql = " SELECT " +
                                     " AttributeID,AttributeColName,AttributeIDColName, " +
                                     "AttributeDesc,ResourceName " +
                                  " FROM   Attributes " +
                                  " ORDER BY   AttributeID ";

                DataTable dtAttribute = objclsCommon.FillDataTable(sSql, objclmelvoLinVeriables.sInputConnString);

                sSql = " SELECT " +
                             "AccessoryID,Accessory, AccessoryDesc " +
                        " FROM   Accessory_Ref " +
                        " ORDER BY  Rank ";

                DataTable dtAccessory = objclsCommon.FillDataTable(sSql, objclmelvoLinVeriables.sInputConnString);

                // Example: if attributes 210 and 221 of accessory 101 both depend on the changed
                // attribute, each is refilled in the order the query returns them. Because the
                // filters read other combos, an earlier refill can change the result of a later
                // one.
                foreach (DataRow dr in dtDependentAttrs.Rows)
                {
                    iSrcAttrID = Convert.ToInt32(dr["AttributeID"]);

                    sAttrCol = GetAttrIDCol(iSrcAttrID, dtAttribute);

                    sAccessory = GetAccName(iAccID, dtAccessory);

                    PopulateDepSelCombo(ref dtAccDependency, iSrcAttrID.ToString(), sAccID, sAttrCol, sAccessory, dtAttribute);
                }
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : OnSelectedIndexChanged -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            melvoLin.ValveConfigStore.Instance().IsAccessoryValuesChanged = true;
        }
        #endregion
    }
}
