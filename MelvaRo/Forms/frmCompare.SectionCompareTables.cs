namespace MelvaRo.Forms
{
    #region USED NAMESPACES

    using System;
    using System.Data;
    using System.Windows.Forms;

    #endregion

    #region FORM CONTROL DECLARATION

    public partial class frmCompare : System.Windows.Forms.Form
    {
        #region COMMON METHODS

        /// <summary>
        /// Returns the UnitsDisplay text stored in Units_S for the given UnitsValue, read through
        /// the shared common object's GetQueryValue on the input connection string. If anything
        /// throws, the error is shown in a message box with this method's name appended, and the
        /// initial "" is returned.
        /// </summary>
        public string GetDisplayUnitValue(string sUnitValue)
        {
            // Holds the Selection UnitDisplay Table Information
            string sUnitsReturn = "";
            // Exception handler starts
            try
            {
                //SQL Statement
                string sUnitQuery = string.Empty;

                // A null input is treated as "" and each single quote is doubled so the value
                // stays inside the SQL literal, e.g. in'x becomes 'in''x' in the WHERE clause.
                sUnitQuery = " SELECT UnitsDisplay " +
                                       " FROM   Units_S " +
                                       " WHERE  UnitsValue = '" + (sUnitValue ?? "").Replace("'", "''") + "' " +
                                       " ";
                // Get the Selection UnitDisplay Table Information
                sUnitsReturn = (string)MelvaRo.Classes.clsObjectClass.objclsCommon.GetQueryValue(sUnitQuery, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sInputConnString);
            }
            catch (Exception ex)
            {
                // Display Error if any
                frmMsgBox.Show(ex.Message + "frmCompare- GetDisplayUnitValue()", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            finally
            {
            }
            // Return Selection UnitDisplay Table Information
            return sUnitsReturn;
        }


        #endregion


        /// <summary>
        /// Builds the selection section. For the first record and the compared record, each
        /// attribute becomes Yes/No text, a looked-up description, custom free text, or a
        /// valve-size text with a DN figure. The two records are decided independently, so one row
        /// can mix a lookup on one side with custom text on the other.
        /// </summary>
        private DataTable SelectionCompareData(DataTable dtCurrentData, DataTable dtCompareData, DataTable dtAttributes, string sAttributeHeader)

        {
            DataTable dtSelectionData = new DataTable();
            DataRow drSelectionRow;
            dtSelectionData.Columns.Add("Attribute");
            dtSelectionData.Columns.Add("FirstAllData");
            dtSelectionData.Columns.Add("SecondAllData");
            // The header row carries only sAttributeHeader; its two data cells stay DBNull because
            // NewRow leaves untyped columns unset.
            drSelectionRow = dtSelectionData.NewRow();
            drSelectionRow["Attribute"] = sAttributeHeader;
            dtSelectionData.Rows.Add(drSelectionRow);
            // These lookup parameters live outside the loop, but each branch that calls
            // GetAttributeDesc first reassigns all three from the current attribute row, so no
            // value from an earlier attribute reaches a later lookup.
            string sSelAttributeColumnName = "";
            string sTableName = "";
            string sIDName = "";
            try
            {
                // One output row is added per attribute row, in attribute-table order, after the
                // header row.
                for (int iRowCount = 0; iRowCount < dtAttributes.Rows.Count; iRowCount++)
                {
                    string sSelColumnName = "";
                    string sSelCompareValue = "";
                    string sFirstValue = "";
                    string sSecondValue = "";
                    double dSelValue;
                    double dValue;
                    // TemplateColName names the column that holds the stored value in both record
                    // tables; TemplateCustomColName names the column that holds free text used
                    // when that value is a specific code.
                    String strTemplateColName = dtAttributes.Rows[iRowCount]["TemplateColName"].ToString();
                    String strTemplateCustomColName = dtAttributes.Rows[iRowCount]["TemplateCustomColName"].ToString();

                    drSelectionRow = dtSelectionData.NewRow();

                    // When AttributeDesc is empty, the Attribute cell of this row is left unset
                    // rather than filled with another name.
                    if (dtAttributes.Rows[iRowCount]["AttributeDesc"].ToString() != string.Empty)
                    {
                        drSelectionRow["Attribute"] = dtAttributes.Rows[iRowCount]["AttributeDesc"];
                    }
                    // Only row 0 of each record table is read, so both tables need at least one
                    // row and the named column; otherwise the exception is reported by the catch
                    // below and the loop stops.
                    sSelColumnName = dtCurrentData.Rows[0][strTemplateColName].ToString();
                    sSelCompareValue = dtCompareData.Rows[0][strTemplateColName].ToString();
                    // Applies to any column whose name contains "ID" (case-sensitive); an empty
                    // value or "100" skips this branch, so "100" can reach the custom-text test
                    // further down.
                    if ((sSelColumnName != "") && (strTemplateColName.Contains("ID")) && (sSelColumnName != "100"))
                    {


                        // These two ID columns are shown as Yes/No rather than looked up: "1"
                        // gives Yes, and every other value, including "0", gives No.
                        if (strTemplateColName == "FireSafeValveID" || strTemplateColName == "NACEComplianceID")
                        {

                            if (sSelColumnName == "1")
                            {
                                sFirstValue = "Yes";
                            }
                            else
                            {
                                sFirstValue = "No";
                            }
                        }
                        else if (sSelColumnName != "0")
                        {
                            // For the remaining ID columns, "0" leaves the text empty; any other
                            // value is converted to int and looked up, e.g. "12" calls
                            // GetAttributeDesc(AttributeIDColName, 12, AttributeTableName,
                            // AttributeColName).
                            sSelAttributeColumnName = dtAttributes.Rows[iRowCount]["AttributeColName"].ToString();
                            sTableName = dtAttributes.Rows[iRowCount]["AttributeTableName"].ToString();
                            sIDName = dtAttributes.Rows[iRowCount]["AttributeIDColName"].ToString();

                            sFirstValue = GetAttributeDesc(sIDName, Convert.ToInt32(sSelColumnName), sTableName, sSelAttributeColumnName);
                        }
                    }
                    else if ((sSelColumnName != "") && (strTemplateColName == "SelValveType") && (sSelColumnName != "100") && (sSelColumnName != "0"))
                    {
                        // SelValveType contains no "ID" in its name, so it needs its own lookup
                        // branch with the same exclusions of "", "100" and "0".
                        sSelAttributeColumnName = dtAttributes.Rows[iRowCount]["AttributeColName"].ToString();
                        sTableName = dtAttributes.Rows[iRowCount]["AttributeTableName"].ToString();
                        sIDName = dtAttributes.Rows[iRowCount]["AttributeIDColName"].ToString();
                        sFirstValue = GetAttributeDesc(sIDName, Convert.ToInt32(sSelColumnName), sTableName, sSelAttributeColumnName);
                    }

                    else if (strTemplateCustomColName.Contains("Custom") && sSelColumnName == "100")
                    {
                        // Reached when the value is exactly "100" and the custom column name
                        // contains "Custom"; the text is copied from that custom column of the
                        // first record.
                        sFirstValue = dtCurrentData.Rows[0][strTemplateCustomColName].ToString();
                    }
                    // Runs after the chain above, so for the valve-size column with value "137" it
                    // replaces whatever the chain produced (137 passes the ID test and is first
                    // looked up). The custom text must be integer text: "4" gives 4 * 25 = 100 and
                    // the cell reads 4" [DN 100], while text such as "2.5" makes Convert.ToInt32
                    // throw and ends the loop through the catch.
                    if (strTemplateCustomColName.Contains("Custom") && sSelColumnName == "137" && strTemplateCustomColName.Contains("CustomValveSize"))
                    {
                        sFirstValue = dtCurrentData.Rows[0][strTemplateCustomColName].ToString();
                        dSelValue = Convert.ToInt32(sFirstValue) * 25;
                        sFirstValue = sFirstValue.Trim() + "\" [DN " + dSelValue.ToString() + "]";
                    }
                    // Repeats the same decision chain for the compared record, using
                    // sSelCompareValue in place of the first record's value.
                    if ((sSelCompareValue != "") && (strTemplateColName.Contains("ID")) && (sSelCompareValue != "100"))
                    {
                        if (strTemplateColName == "FireSafeValveID" || strTemplateColName == "NACEComplianceID")
                        {

                            if (sSelCompareValue == "1")
                            {
                                sSecondValue = "Yes";
                            }
                            else
                            {
                                sSecondValue = "No";
                            }
                        }
                        else if (sSelCompareValue != "0")
                        {

                            // As for the first record, "0" in a non-Yes/No ID column leaves the
                            // compared text empty; other values are looked up with the same three
                            // names from the attribute row.
                            sSelAttributeColumnName = dtAttributes.Rows[iRowCount]["AttributeColName"].ToString();
                            sTableName = dtAttributes.Rows[iRowCount]["AttributeTableName"].ToString();
                            sIDName = dtAttributes.Rows[iRowCount]["AttributeIDColName"].ToString();

                            sSecondValue = GetAttributeDesc(sIDName, Convert.ToInt32(sSelCompareValue), sTableName, sSelAttributeColumnName);
                        }
                    }
                    else if ((sSelCompareValue != "") && (strTemplateColName == "SelValveType") && (sSelCompareValue != "100") && (sSelCompareValue != "0"))
                    {
                        sSelAttributeColumnName = dtAttributes.Rows[iRowCount]["AttributeColName"].ToString();
                        sTableName = dtAttributes.Rows[iRowCount]["AttributeTableName"].ToString();
                        sIDName = dtAttributes.Rows[iRowCount]["AttributeIDColName"].ToString();
                        sSecondValue = GetAttributeDesc(sIDName, Convert.ToInt32(sSelCompareValue), sTableName, sSelAttributeColumnName);
                    }
                    else if (strTemplateCustomColName.Contains("Custom") && sSelCompareValue == "100")
                    {
                        sSecondValue = dtCompareData.Rows[0][strTemplateCustomColName].ToString();
                    }
                    // The same valve-size override for the compared record; e.g. custom text "6"
                    // gives 6 * 25 = 150 and the cell reads 6" [DN 150].
                    if (strTemplateCustomColName.Contains("Custom") && sSelCompareValue == "137" && strTemplateCustomColName.Contains("CustomValveSize"))
                    {
                        sSecondValue = dtCompareData.Rows[0][strTemplateCustomColName].ToString();
                        dValue = Convert.ToInt32(sSecondValue) * 25;
                        sSecondValue = sSecondValue.Trim() + "\" [DN " + dValue.ToString() + "]";

                    }
                    // Both cells are always written, and a side that no branch handled shows "".
                    drSelectionRow["FirstAllData"] = sFirstValue;
                    drSelectionRow["SecondAllData"] = sSecondValue;
                    dtSelectionData.Rows.Add(drSelectionRow);

                }
            }
            catch (Exception ex)
            {
                // On an exception, the rows added so far are kept and returned after the message;
                // attributes after the failing one get no row.
                frmMsgBox.Show("frmCompare : SelectionCompareData -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            finally
            {
                dtSelectionData.Dispose();
            }
            return dtSelectionData;
        }
        /// <summary>
        /// Builds the materials section with a simpler rule than the selection section. An ID
        /// column whose value is not "", "100" or "0" is looked up. The value "100" reads the
        /// custom column when its name contains "Custom". Anything else, including every column
        /// whose name lacks "ID", leaves the cell empty.
        /// </summary>
        private DataTable MaterialCompareData(DataTable dtCurrentData, DataTable dtCompareData, DataTable dtAttributes, string sAttributeHeader)

        {
            DataTable dtMaterialData = new DataTable();
            DataRow drMaterialRow;
            dtMaterialData.Columns.Add("Attribute");
            dtMaterialData.Columns.Add("FirstAllData");
            dtMaterialData.Columns.Add("SecondAllData");
            drMaterialRow = dtMaterialData.NewRow();
            drMaterialRow["Attribute"] = sAttributeHeader;
            dtMaterialData.Rows.Add(drMaterialRow);
            string sAttributeColumnName = "";
            string sTableName = "";
            string sIDName = "";
            try
            {

                for (int iRowCount = 0; iRowCount < dtAttributes.Rows.Count; iRowCount++)
                {
                    string sColumnName = "";
                    string sCompareValue = "";
                    string sFirstValue = "";
                    string sSecondValue = "";

                    String strTemplateColName = dtAttributes.Rows[iRowCount]["TemplateColName"].ToString();
                    String strTemplateCustomColName = dtAttributes.Rows[iRowCount]["TemplateCustomColName"].ToString();
                    drMaterialRow = dtMaterialData.NewRow();
                    if (dtAttributes.Rows[iRowCount]["AttributeDesc"].ToString() != string.Empty)
                    {
                        drMaterialRow["Attribute"] = dtAttributes.Rows[iRowCount]["AttributeDesc"];
                    }
                    // Like the other sections, only row 0 of each record table is used, and both
                    // must contain the column named by TemplateColName.
                    sColumnName = dtCurrentData.Rows[0][strTemplateColName].ToString();
                    sCompareValue = dtCompareData.Rows[0][strTemplateColName].ToString();
                    // "0" and "" are excluded before Convert.ToInt32, so only non-empty, non-code
                    // values reach the integer conversion and the lookup.
                    if ((sColumnName != "") && (strTemplateColName.Contains("ID")) && (sColumnName != "100") && (sColumnName != "0"))
                    {
                        sAttributeColumnName = dtAttributes.Rows[iRowCount]["AttributeColName"].ToString();
                        sTableName = dtAttributes.Rows[iRowCount]["AttributeTableName"].ToString();
                        sIDName = dtAttributes.Rows[iRowCount]["AttributeIDColName"].ToString();
                        sFirstValue = GetAttributeDesc(sIDName, Convert.ToInt32(sColumnName), sTableName, sAttributeColumnName);
                    }
                    else if (strTemplateCustomColName.Contains("Custom") && sColumnName == "100")
                    {
                        sFirstValue = dtCurrentData.Rows[0][strTemplateCustomColName].ToString();
                    }
                    // The compared record is decided on its own, e.g. first "100" with custom text
                    // and second "5" gives custom text beside the description for ID 5.
                    if ((sCompareValue != "") && (strTemplateColName.Contains("ID")) && (sCompareValue != "100") && (sCompareValue != "0"))
                    {
                        sAttributeColumnName = dtAttributes.Rows[iRowCount]["AttributeColName"].ToString();
                        sTableName = dtAttributes.Rows[iRowCount]["AttributeTableName"].ToString();
                        sIDName = dtAttributes.Rows[iRowCount]["AttributeIDColName"].ToString();
                        sSecondValue = GetAttributeDesc(sIDName, Convert.ToInt32(sCompareValue), sTableName, sAttributeColumnName);
                    }
                    else if (strTemplateCustomColName.Contains("Custom") && sCompareValue == "100")
                    {
                        sSecondValue = dtCompareData.Rows[0][strTemplateCustomColName].ToString();
                    }

                    // A side that matched neither branch is written as "".
                    drMaterialRow["FirstAllData"] = sFirstValue;
                    drMaterialRow["SecondAllData"] = sSecondValue;
                    dtMaterialData.Rows.Add(drMaterialRow);
                }

            }
            catch (Exception ex)
            {
                // Any failure in a lookup or column read is shown, and the rows built before it
                // are returned.
                frmMsgBox.Show("frmCompare : MaterialComapredData -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            finally
            {
                dtMaterialData.Dispose();
            }

            return dtMaterialData;
        }
        /// <summary>
        /// Builds the accessories section with the material lookup rules. A final fallback shows
        /// the raw stored value, and the method accepts a compared-record table with no rows, in
        /// which case the second column stays empty.
        /// </summary>
        private DataTable AccessoriesCompareData(DataTable dtCurrentData, DataTable dtCompareData, DataTable dtAttributes, string sAttributeHeader)

        {
            DataTable dtAccessoriesData = new DataTable();
            DataRow drAccessoriesRow;
            dtAccessoriesData.Columns.Add("Attribute");
            dtAccessoriesData.Columns.Add("FirstAllData");
            dtAccessoriesData.Columns.Add("SecondAllData");
            drAccessoriesRow = dtAccessoriesData.NewRow();
            drAccessoriesRow["Attribute"] = sAttributeHeader;
            dtAccessoriesData.Rows.Add(drAccessoriesRow);
            string sAttributeColumnName = "";
            string sTableName = "";
            string sIDName = "";
            try
            {
                for (int iRowCount = 0; iRowCount < dtAttributes.Rows.Count; iRowCount++)
                {
                    string sColumnName = "";
                    string sCompareValue = "";
                    string sFirstValue = "";
                    string sSecondValue = "";
                    String strTemplateColName = dtAttributes.Rows[iRowCount]["TemplateColName"].ToString();
                    String strTemplateCustomColName = dtAttributes.Rows[iRowCount]["TemplateCustomColName"].ToString();
                    drAccessoriesRow = dtAccessoriesData.NewRow();
                    if (dtAttributes.Rows[iRowCount]["AttributeDesc"].ToString() != string.Empty)
                    {
                        drAccessoriesRow["Attribute"] = dtAttributes.Rows[iRowCount]["AttributeDesc"];
                    }
                    // Unlike the compared record, the first record is read without a row-count
                    // check, so dtCurrentData must have a row.
                    sColumnName = dtCurrentData.Rows[0][strTemplateColName].ToString();

                    // Read the compared values only when the comparison record has a row
                    if (dtCompareData.Rows.Count > 0)
                        sCompareValue = dtCompareData.Rows[0][strTemplateColName].ToString();

                    // Same exclusions as the material section: an ID column whose value is "",
                    // "100" or "0" is not looked up.
                    if ((sColumnName != "") && (strTemplateColName.Contains("ID")) && (sColumnName != "100") && (sColumnName != "0"))
                    {
                        sAttributeColumnName = dtAttributes.Rows[iRowCount]["AttributeColName"].ToString();
                        sTableName = dtAttributes.Rows[iRowCount]["AttributeTableName"].ToString();
                        sIDName = dtAttributes.Rows[iRowCount]["AttributeIDColName"].ToString();
                        sFirstValue = GetAttributeDesc(sIDName, Convert.ToInt32(sColumnName), sTableName, sAttributeColumnName);
                    }
                    else if (strTemplateCustomColName.Contains("Custom") && sColumnName == "100")
                    {
                        // The custom text is used only when the value is exactly "100" and the
                        // custom column name contains "Custom".
                        sFirstValue = dtCurrentData.Rows[0][strTemplateCustomColName].ToString();
                    }
                    else
                    {
                        // This fallback also catches ID columns whose value is "0" or "", and
                        // "100" when the custom column name lacks "Custom", so "0" is shown as the
                        // text 0.
                        sFirstValue = dtCurrentData.Rows[0][strTemplateColName].ToString();   // Handles the Others case, whose column name has no ID
                    }
                    // With an empty compared table sCompareValue stays "", so this test and the
                    // "100" test both fail, and the guarded fallback leaves sSecondValue as "".
                    if ((sCompareValue != "") && (strTemplateColName.Contains("ID")) && (sCompareValue != "100") && (sCompareValue != "0"))
                    {
                        sAttributeColumnName = dtAttributes.Rows[iRowCount]["AttributeColName"].ToString();
                        sTableName = dtAttributes.Rows[iRowCount]["AttributeTableName"].ToString();
                        sIDName = dtAttributes.Rows[iRowCount]["AttributeIDColName"].ToString();
                        sSecondValue = GetAttributeDesc(sIDName, Convert.ToInt32(sCompareValue), sTableName, sAttributeColumnName);
                    }
                    else if (strTemplateCustomColName.Contains("Custom") && sCompareValue == "100")
                    {
                        if (dtCompareData.Rows.Count > 0)
                            sSecondValue = dtCompareData.Rows[0][strTemplateCustomColName].ToString();
                    }
                    else
                    {
                        if (dtCompareData.Rows.Count > 0)
                            sSecondValue = dtCompareData.Rows[0][strTemplateColName].ToString();    // Handles the Others case, whose column name has no ID
                    }


                    // The header row plus one row per attribute is the shape of the result whether
                    // or not the compared record exists.
                    drAccessoriesRow["FirstAllData"] = sFirstValue;
                    drAccessoriesRow["SecondAllData"] = sSecondValue;
                    dtAccessoriesData.Rows.Add(drAccessoriesRow);
                }
            }
            catch (Exception ex)
            {
                // The message names this section; rows gathered before the failure are still
                // returned.
                frmMsgBox.Show("frmCompare : AccessoriesComapredData -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            finally
            {
                dtAccessoriesData.Dispose();
            }
            return dtAccessoriesData;
        }
        /// <summary>
        /// Builds the item-information section. Only AreaClassification and EquipmentLocation are
        /// treated as IDs; every other column shows its raw value. The two ambient-temperature rows
        /// get unit text appended, with a separate unit for each record.
        /// </summary>
        private DataTable ItemInfoCompareData(DataTable dtCurrentData, DataTable dtCompareData, DataTable dtAttributes, string sAttributeHeader)
        {
            DataTable dtItemInfo = new DataTable();
            DataRow drItemInfoRow;
            dtItemInfo.Columns.Add("Attribute");
            dtItemInfo.Columns.Add("FirstAllData");
            dtItemInfo.Columns.Add("SecondAllData");
            drItemInfoRow = dtItemInfo.NewRow();
            drItemInfoRow["Attribute"] = sAttributeHeader;
            dtItemInfo.Rows.Add(drItemInfoRow);
            string sAttributeColumnName = "";
            string sTableName = "";
            string sIDName = "";
            string sMinAmbientTempUnit = "";
            string sMaxAmbientTempUnit = "";
            // The unit table is read before the try, so a failure here is not handled by this
            // method's catch. Row 0 column 1 is the unit appended to the first record's
            // temperatures, and column 2 the unit for the compared record, whatever the variable
            // names suggest.
            DataTable dtItemInfoUnits = GetItemInfoUnit();
            sMinAmbientTempUnit = dtItemInfoUnits.Rows[0][1].ToString();
            sMaxAmbientTempUnit = dtItemInfoUnits.Rows[0][2].ToString();
            try
            {

                for (int iRowCount = 0; iRowCount < dtAttributes.Rows.Count; iRowCount++)
                {
                    string sColumnName = "";
                    string sCompareValue = "";
                    string sFirstValue = "";
                    string sSecondValue = "";
                    String strTemplateColName = dtAttributes.Rows[iRowCount]["TemplateColName"].ToString();
                    String strTemplateCustomColName = dtAttributes.Rows[iRowCount]["TemplateCustomColName"].ToString();
                    drItemInfoRow = dtItemInfo.NewRow();
                    if (dtAttributes.Rows[iRowCount]["AttributeDesc"].ToString() != string.Empty)
                    {
                        drItemInfoRow["Attribute"] = dtAttributes.Rows[iRowCount]["AttributeDesc"];
                    }
                    sColumnName = dtCurrentData.Rows[0][strTemplateColName].ToString();
                    sCompareValue = dtCompareData.Rows[0][strTemplateColName].ToString();
                    // Looks up the two ID-style columns unless the value is "", "102" or "0"; e.g.
                    // EquipmentLocation "7" becomes the description stored for ID 7.
                    if (((sColumnName != "") && (strTemplateColName == "AreaClassification" || strTemplateColName == "EquipmentLocation")) && (sColumnName != "102") && (sColumnName != "0"))
                    {
                        sAttributeColumnName = dtAttributes.Rows[iRowCount]["AttributeColName"].ToString();
                        sTableName = dtAttributes.Rows[iRowCount]["AttributeTableName"].ToString();
                        sIDName = dtAttributes.Rows[iRowCount]["AttributeIDColName"].ToString();
                        sFirstValue = GetAttributeDesc(sIDName, Convert.ToInt32(sColumnName), sTableName, sAttributeColumnName);
                    }
                    else if (strTemplateColName == "AreaClassification" && sColumnName == "102")
                    {
                        // For AreaClassification, "102" shows the first record's custom-column
                        // text instead of a description.
                        sFirstValue = dtCurrentData.Rows[0][strTemplateCustomColName].ToString();
                    }
                    else if (strTemplateColName == "EquipmentLocation" && sColumnName == "102")
                    {
                        // For EquipmentLocation, "102" is still looked up as ID 102, the same call
                        // the first branch would make.
                        sAttributeColumnName = dtAttributes.Rows[iRowCount]["AttributeColName"].ToString();
                        sTableName = dtAttributes.Rows[iRowCount]["AttributeTableName"].ToString();
                        sIDName = dtAttributes.Rows[iRowCount]["AttributeIDColName"].ToString();
                        sFirstValue = GetAttributeDesc(sIDName, Convert.ToInt32(sColumnName), sTableName, sAttributeColumnName);
                    }
                    else
                    {
                        // Every other column, and the excluded values "" and "0" of the two
                        // ID-style columns, is shown as stored, so "0" appears as 0.
                        sFirstValue = dtCurrentData.Rows[0][strTemplateColName].ToString();
                    }
                    // The compared record follows the same four-way choice on its own value.
                    if (((sCompareValue != "") && ((strTemplateColName == "AreaClassification" || strTemplateColName == "EquipmentLocation"))) && (sCompareValue != "102") && (sCompareValue != "0"))
                    {
                        sAttributeColumnName = dtAttributes.Rows[iRowCount]["AttributeColName"].ToString();
                        sTableName = dtAttributes.Rows[iRowCount]["AttributeTableName"].ToString();
                        sIDName = dtAttributes.Rows[iRowCount]["AttributeIDColName"].ToString();
                        sSecondValue = GetAttributeDesc(sIDName, Convert.ToInt32(sCompareValue), sTableName, sAttributeColumnName);
                    }
                    else if (strTemplateColName == "AreaClassification" && sCompareValue == "102")
                    {
                        sSecondValue = dtCompareData.Rows[0][strTemplateCustomColName].ToString();
                    }
                    else if (strTemplateColName == "EquipmentLocation" && sCompareValue == "102")
                    {
                        sAttributeColumnName = dtAttributes.Rows[iRowCount]["AttributeColName"].ToString();
                        sTableName = dtAttributes.Rows[iRowCount]["AttributeTableName"].ToString();
                        sIDName = dtAttributes.Rows[iRowCount]["AttributeIDColName"].ToString();
                        sSecondValue = GetAttributeDesc(sIDName, Convert.ToInt32(sCompareValue), sTableName, sAttributeColumnName);
                    }
                    else
                    {
                        // Raw values for the compared record come from row 0 of dtCompareData,
                        // which must therefore have a row.
                        sSecondValue = dtCompareData.Rows[0][strTemplateColName].ToString();
                    }
                    // Each temperature value gets a space and its record's unit; an empty value
                    // still gets both, so it shows as a space followed by the unit.
                    if (strTemplateColName == "MinAmbientTemp" || strTemplateColName == "MaxAmbientTemp")
                    {
                        drItemInfoRow["FirstAllData"] = sFirstValue + " " + sMinAmbientTempUnit;
                        drItemInfoRow["SecondAllData"] = sSecondValue + " " + sMaxAmbientTempUnit;
                    }
                    else
                    {
                        // All non-temperature rows are written without units.
                        drItemInfoRow["FirstAllData"] = sFirstValue;
                        drItemInfoRow["SecondAllData"] = sSecondValue;
                    }
                    dtItemInfo.Rows.Add(drItemInfoRow);
                }
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmCompare : ItemInfoComapredData -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            finally
            {
                dtItemInfo.Dispose();
                dtItemInfoUnits.Dispose();
            }
            return dtItemInfo;
        }
        /// <summary>
        /// Builds the line-item section. Every attribute is treated as an ID: a value other than
        /// "33" is converted and looked up, and "33" shows the custom-column text. After the
        /// attribute rows, one extra row is appended from GetTagNo.
        /// </summary>
        private DataTable LineItemInformationCompareData(DataTable dtCurrentData, DataTable dtCompareData, DataTable dtAttributes, string sAttributeHeader)

        {
            DataTable dtLineInfo = new DataTable();
            DataRow drLineInfoRow;
            dtLineInfo.Columns.Add("Attribute");
            dtLineInfo.Columns.Add("FirstAllData");
            dtLineInfo.Columns.Add("SecondAllData");
            drLineInfoRow = dtLineInfo.NewRow();
            drLineInfoRow["Attribute"] = sAttributeHeader;
            dtLineInfo.Rows.Add(drLineInfoRow);
            string sAttributeColumnName = "";
            string sTableName = "";
            string sIDName = "";
            try
            {

                for (int iRowCount = 0; iRowCount < dtAttributes.Rows.Count; iRowCount++)
                {
                    string sFirstValue = "";
                    string sSecondValue = "";
                    string sIDFirstValue = "";
                    string sIDSecondValue = "";
                    String strTemplateColName = dtAttributes.Rows[iRowCount]["TemplateColName"].ToString();
                    String strTemplateCustomColName = dtAttributes.Rows[iRowCount]["TemplateCustomColName"].ToString();
                    drLineInfoRow = dtLineInfo.NewRow();
                    if (dtAttributes.Rows[iRowCount]["AttributeDesc"].ToString() != string.Empty)
                    {
                        drLineInfoRow["Attribute"] = dtAttributes.Rows[iRowCount]["AttributeDesc"];
                    }
                    // The raw values are kept in sFirstValue/sSecondValue, and the shown text goes
                    // to sIDFirstValue/sIDSecondValue.
                    sFirstValue = dtCurrentData.Rows[0][strTemplateColName].ToString();
                    sSecondValue = dtCompareData.Rows[0][strTemplateColName].ToString();
                    // There is no empty or "0" exclusion here, so the stored value must be integer
                    // text; "" or other text makes Convert.ToInt32 throw, the catch stops the
                    // loop, and the tag row is not appended.
                    if (sFirstValue != "33")
                    {
                        sAttributeColumnName = dtAttributes.Rows[iRowCount]["AttributeColName"].ToString();
                        sTableName = dtAttributes.Rows[iRowCount]["AttributeTableName"].ToString();
                        sIDName = dtAttributes.Rows[iRowCount]["AttributeIDColName"].ToString();
                        sIDFirstValue = GetAttributeDesc(sIDName, Convert.ToInt32(sFirstValue), sTableName, sAttributeColumnName);
                    }
                    else if (sFirstValue == "33")
                    {
                        // Only the exact value "33" switches to the custom column; the column must
                        // exist in the first record's table.
                        sIDFirstValue = dtCurrentData.Rows[0][strTemplateCustomColName].ToString();
                    }
                    // The compared record is decided separately, with the same rule.
                    if (sSecondValue != "33")
                    {
                        sAttributeColumnName = dtAttributes.Rows[iRowCount]["AttributeColName"].ToString();
                        sTableName = dtAttributes.Rows[iRowCount]["AttributeTableName"].ToString();
                        sIDName = dtAttributes.Rows[iRowCount]["AttributeIDColName"].ToString();
                        sIDSecondValue = GetAttributeDesc(sIDName, Convert.ToInt32(sSecondValue), sTableName, sAttributeColumnName);
                    }
                    else if (sSecondValue == "33")
                    {
                        sIDSecondValue = dtCompareData.Rows[0][strTemplateCustomColName].ToString();
                    }
                    // Each row carries only the resolved texts, never the raw IDs.
                    drLineInfoRow["FirstAllData"] = sIDFirstValue;
                    drLineInfoRow["SecondAllData"] = sIDSecondValue;
                    dtLineInfo.Rows.Add(drLineInfoRow);
                }
                // The tag row is appended after all attribute rows, copying Attribute, FirstData
                // and SecondData from row 0 of GetTagNo's table, which needs at least one row.
                DataTable dtTags;
                dtTags = GetTagNo();
                DataRow dtrow = dtLineInfo.NewRow();
                dtrow["Attribute"] = dtTags.Rows[0]["Attribute"];
                dtrow["FirstAllData"] = dtTags.Rows[0]["FirstData"];
                dtrow["SecondAllData"] = dtTags.Rows[0]["SecondData"];
                dtLineInfo.Rows.Add(dtrow);
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmCompare : LineItemInformationCompareData -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            finally
            {
                dtLineInfo.Dispose();
            }
            return dtLineInfo;
        }
        /// <summary>
        /// Builds the fluid-data section with the same pattern as the line-item section. Any value
        /// other than "41" is looked up as an integer ID, and "41" shows the custom-column text. No
        /// trailing row is added.
        /// </summary>
        private DataTable FluidDataCompare(DataTable dtCurrentData, DataTable dtCompareData, DataTable dtAttributes, string sAttributeHeader)

        {

            DataTable dtFluidData = new DataTable();
            DataRow drFluidData;
            dtFluidData.Columns.Add("Attribute");
            dtFluidData.Columns.Add("FirstAllData");
            dtFluidData.Columns.Add("SecondAllData");
            drFluidData = dtFluidData.NewRow();
            drFluidData["Attribute"] = sAttributeHeader;
            dtFluidData.Rows.Add(drFluidData);
            string sAttributeColumnName = "";
            string sTableName = "";
            string sIDName = "";
            try
            {

                for (int iRowCount = 0; iRowCount < dtAttributes.Rows.Count; iRowCount++)
                {
                    string sColumnName = "";
                    string sCompareValue = "";
                    string sFirstValue = "";
                    string sSecondValue = "";

                    String strTemplateColName = dtAttributes.Rows[iRowCount]["TemplateColName"].ToString();
                    String strTemplateCustomColName = dtAttributes.Rows[iRowCount]["TemplateCustomColName"].ToString();
                    drFluidData = dtFluidData.NewRow();
                    if (dtAttributes.Rows[iRowCount]["AttributeDesc"].ToString() != string.Empty)
                    {
                        drFluidData["Attribute"] = dtAttributes.Rows[iRowCount]["AttributeDesc"];
                    }
                    // Both stored values are read before either branch runs, so a missing column
                    // in either record table fails the whole attribute.
                    sColumnName = dtCurrentData.Rows[0][strTemplateColName].ToString();
                    sCompareValue = dtCompareData.Rows[0][strTemplateColName].ToString();
                    // There is no empty-value exclusion, so "" or non-integer text here throws in
                    // Convert.ToInt32 and ends the loop through the catch.
                    if (sColumnName != "41")
                    {
                        sAttributeColumnName = dtAttributes.Rows[iRowCount]["AttributeColName"].ToString();
                        sTableName = dtAttributes.Rows[iRowCount]["AttributeTableName"].ToString();
                        sIDName = dtAttributes.Rows[iRowCount]["AttributeIDColName"].ToString();
                        sFirstValue = GetAttributeDesc(sIDName, Convert.ToInt32(sColumnName), sTableName, sAttributeColumnName);
                    }
                    else if (sColumnName == "41")
                    {
                        // Reads free text from the column named by TemplateCustomColName in the
                        // first record.
                        sFirstValue = dtCurrentData.Rows[0][strTemplateCustomColName].ToString();
                    }

                    // The compared record gets its own decision; e.g. first "41" and second "3"
                    // shows custom text beside the description for ID 3.
                    if (sCompareValue != "41")
                    {
                        sAttributeColumnName = dtAttributes.Rows[iRowCount]["AttributeColName"].ToString();
                        sTableName = dtAttributes.Rows[iRowCount]["AttributeTableName"].ToString();
                        sIDName = dtAttributes.Rows[iRowCount]["AttributeIDColName"].ToString();
                        sSecondValue = GetAttributeDesc(sIDName, Convert.ToInt32(sCompareValue), sTableName, sAttributeColumnName);
                    }
                    else if (sCompareValue == "41")
                    {
                        sSecondValue = dtCompareData.Rows[0][strTemplateCustomColName].ToString();
                    }

                    // The fluid rows carry no unit text.
                    drFluidData["FirstAllData"] = sFirstValue;
                    drFluidData["SecondAllData"] = sSecondValue;
                    dtFluidData.Rows.Add(drFluidData);
                }
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmCompare : FluidDataCompare-" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            finally
            {
                dtFluidData.Dispose();
            }

            return dtFluidData;
        }
        /// <summary>
        /// Builds the pipeline section. Size and schedule columns are looked up, and code values
        /// read the custom column. OD and wall-thickness values are shown raw, and every row except
        /// the schedule rows gets the record's unit text appended. When a record's unit is "mm",
        /// size descriptions come from an alternate text column.
        /// </summary>
        private DataTable PipeLineDataCompare(DataTable dtCurrentData, DataTable dtCompareData, DataTable dtAttributes, string sAttributeHeader)
        {
            DataTable dtPipelineData = new DataTable();

            DataRow drPipelineRow;
            String strAttributeColName = "";
            String strTableName = "";
            dtPipelineData.Columns.Add("Attribute");
            dtPipelineData.Columns.Add("FirstAllData");
            dtPipelineData.Columns.Add("SecondAllData");
            drPipelineRow = dtPipelineData.NewRow();
            drPipelineRow["Attribute"] = sAttributeHeader;
            dtPipelineData.Rows.Add(drPipelineRow);
            String strAttributeColumnName = "";
            String strTableNames = "";
            String strIDName = "";

            // Called outside the try. Row 0 column 1 is the first record's unit and column 2 the
            // compared record's, though the variables holding them are named strAttributeColName
            // and strTableName.
            DataTable dtPipelineUnit = GetPipeLineDataUnits();
            strAttributeColName = dtPipelineUnit.Rows[0][1].ToString();
            strTableName = dtPipelineUnit.Rows[0][2].ToString();

            try
            {
                for (int iRowCount = 0; iRowCount < dtAttributes.Rows.Count; iRowCount++)
                {
                    String strFirstData = "";
                    String strSecondData = "";
                    String strFirstValue = "";
                    String strSecondValue = "";


                    String strTemplateColName = dtAttributes.Rows[iRowCount]["TemplateColName"].ToString();
                    String strCustomColName = dtAttributes.Rows[iRowCount]["TemplateCustomColName"].ToString();
                    drPipelineRow = dtPipelineData.NewRow();
                    if (dtAttributes.Rows[iRowCount]["AttributeDesc"].ToString() != string.Empty)
                    {
                        drPipelineRow["Attribute"] = dtAttributes.Rows[iRowCount]["AttributeDesc"];
                    }
                    strFirstData = dtCurrentData.Rows[0][strTemplateColName].ToString();
                    strSecondData = dtCompareData.Rows[0][strTemplateColName].ToString();

                    // Because && binds tighter than ||, this reads as (value not "137" and a size
                    // column) or (value not "100" and a schedule column). E.g. PipeInSizeID "137"
                    // fails both parts, while PipeInschID "137" passes the second part and is
                    // looked up.
                    if ((strFirstData != "137") && (strTemplateColName == "PipeInSizeID" || strTemplateColName == "PipeOutSizeID") || (strFirstData != "100" && (strTemplateColName == "PipeInschID" || strTemplateColName == "PipeOutschID")))
                    {
                        strAttributeColumnName = dtAttributes.Rows[iRowCount]["AttributeColName"].ToString();
                        strTableNames = dtAttributes.Rows[iRowCount]["AttributeTableName"].ToString();
                        strIDName = dtAttributes.Rows[iRowCount]["AttributeIDColName"].ToString();
                        // When the first record's unit text is "mm", the size description is read
                        // from the text column named with "MM" appended, e.g. a column X becomes
                        // XMM.
                        if (strAttributeColName == "mm" && (strTemplateColName == "PipeInSizeID" || strTemplateColName == "PipeOutSizeID"))
                        {
                            strAttributeColumnName = strAttributeColumnName + "MM";
                        }
                        // The ID is converted with Convert.ToInt32, so size and schedule values
                        // must be integer text.
                        strFirstValue = GetAttributeDesc(strIDName, Convert.ToInt32(strFirstData), strTableNames, strAttributeColumnName);
                    }
                    else if (strFirstData == "137" || strFirstData == "100")
                    {
                        // Branches are tested in order, so any column whose value is "137" or
                        // "100" and did not pass the first test reads its custom column.
                        strFirstValue = dtCurrentData.Rows[0][strCustomColName].ToString();
                    }
                    else if ((strTemplateColName == "PipeInOD") || (strTemplateColName == "PipeOutOD") || strTemplateColName == "PipeInWallThickness" || strTemplateColName == "PipeOutWallThickness")
                    {
                        // OD and wall-thickness values are shown as stored; any other column that
                        // matched nothing keeps "".
                        strFirstValue = dtCurrentData.Rows[0][strTemplateColName].ToString();
                    }

                    if ((strSecondData != "137") && (strTemplateColName == "PipeInSizeID" || strTemplateColName == "PipeOutSizeID") || (strSecondData != "100" && (strTemplateColName == "PipeInschID" || strTemplateColName == "PipeOutschID")))
                    {
                        strAttributeColumnName = dtAttributes.Rows[iRowCount]["AttributeColName"].ToString();
                        strTableNames = dtAttributes.Rows[iRowCount]["AttributeTableName"].ToString();
                        strIDName = dtAttributes.Rows[iRowCount]["AttributeIDColName"].ToString();
                        // The compared record decides the "MM" switch with its own unit (column
                        // 2), so the two sides can read from different text columns.
                        if (strTableName == "mm" && (strTemplateColName == "PipeInSizeID" || strTemplateColName == "PipeOutSizeID"))
                        {
                            strAttributeColumnName = strAttributeColumnName + "MM";
                        }
                        strSecondValue = GetAttributeDesc(strIDName, Convert.ToInt32(strSecondData), strTableNames, strAttributeColumnName);
                    }
                    else if (strSecondData == "137" || strSecondData == "100")
                    {
                        // Free text for the compared record comes from the same custom column
                        // name, read from dtCompareData.
                        strSecondValue = dtCompareData.Rows[0][strCustomColName].ToString();

                    }
                    else if ((strTemplateColName == "PipeInOD") || (strTemplateColName == "PipeOutOD") || strTemplateColName == "PipeInWallThickness" || strTemplateColName == "PipeOutWallThickness")
                    {
                        strSecondValue = dtCompareData.Rows[0][strTemplateColName].ToString();
                    }

                    // Schedule rows stay unitless; every other row gets a space and the record's
                    // unit, e.g. OD "114.3" with unit "mm" becomes "114.3 mm", and a row left
                    // empty becomes " mm".
                    if (strTemplateColName != "PipeInschID" && strTemplateColName != "PipeOutschID")
                    {
                        strFirstValue = strFirstValue + " " + strAttributeColName;
                        strSecondValue = strSecondValue + " " + strTableName;
                    }
                    drPipelineRow["FirstAllData"] = strFirstValue;
                    drPipelineRow["SecondAllData"] = strSecondValue;

                    dtPipelineData.Rows.Add(drPipelineRow);

                }




            }
            catch (Exception ex)
            {
                // A failure in the loop is shown and the rows built so far are returned.
                frmMsgBox.Show("frmCompare : PipeLineDataCompare -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            finally
            {
                dtPipelineData.Dispose();

            }
            return dtPipelineData;
        }

        /// <summary>
        /// Builds the design-conditions section from attribute rows taken in pairs. In each pair,
        /// the first row names the value column and the next row names the column holding that
        /// value's unit. Each record shows its own value followed by its own unit.
        /// </summary>
        private DataTable DesignConditionsCompare(DataTable dtCurrentData, DataTable dtCompareData, DataTable dtAttributes, string sAttributeHeader)
        {
            DataTable dtDesignCondtions = new DataTable();

            DataRow drDesignCondtions;
            dtDesignCondtions.Columns.Add("Attribute");
            dtDesignCondtions.Columns.Add("FirstAllData");
            dtDesignCondtions.Columns.Add("SecondAllData");

            drDesignCondtions = dtDesignCondtions.NewRow();
            drDesignCondtions["Attribute"] = sAttributeHeader;
            dtDesignCondtions.Rows.Add(drDesignCondtions);


            String strAttributeColName = "";
            String strTableName = "";


            try
            {
                for (int iRowCount = 0; iRowCount < dtAttributes.Rows.Count; iRowCount++)
                {
                    String strFirstdata = "";
                    String strSecondData = "";
                    String strFirstValue = "";
                    String strSecondValue = "";


                    String strTemplateColName = dtAttributes.Rows[iRowCount]["TemplateColName"].ToString();
                    // Row iRowCount + 1 must exist, so the attribute table needs an even number of
                    // rows; with an odd count the last pass throws and the catch below reports it.
                    String strTemplateColName1 = dtAttributes.Rows[iRowCount + 1]["TemplateColName"].ToString();
                    drDesignCondtions = dtDesignCondtions.NewRow();

                    // The label comes from the first row of each pair; the AttributeDesc of the
                    // unit row is never shown.
                    if (dtAttributes.Rows[iRowCount]["AttributeDesc"].ToString() != string.Empty)
                    {
                        drDesignCondtions["Attribute"] = dtAttributes.Rows[iRowCount]["AttributeDesc"];
                    }

                    strFirstdata = dtCurrentData.Rows[0][strTemplateColName].ToString();
                    strSecondData = dtCompareData.Rows[0][strTemplateColName].ToString();

                    // A non-empty value is copied as stored; an empty one leaves "" so only the
                    // space and unit remain.
                    if (strFirstdata != "")
                    {
                        strFirstValue = dtCurrentData.Rows[0][strTemplateColName].ToString();
                    }
                    if (strSecondData != "")
                    {
                        strSecondValue = dtCompareData.Rows[0][strTemplateColName].ToString();
                    }

                    // Both units are read from each record's own row 0, so the two sides can show
                    // different units, e.g. value "10" with unit text U shows "10 U".
                    strAttributeColName = dtCurrentData.Rows[0][strTemplateColName1].ToString();
                    strTableName = dtCompareData.Rows[0][strTemplateColName1].ToString();

                    drDesignCondtions["FirstAllData"] = strFirstValue + " " + strAttributeColName;
                    drDesignCondtions["SecondAllData"] = strSecondValue + " " + strTableName;
                    dtDesignCondtions.Rows.Add(drDesignCondtions);

                    // This extra increment plus the loop's own ++ moves two rows per pass, giving
                    // one output row per pair.
                    iRowCount++;
                }
            }
            catch (Exception ex)
            {
                // The message names this section; rows for earlier pairs are kept.
                frmMsgBox.Show("frmCompare : DesignConditionsCompare-" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            finally
            {
                dtDesignCondtions.Dispose();
            }
            return dtDesignCondtions;
        }
        /// <summary>
        /// Builds the item-settings section. Every value is shown as stored with a unit appended:
        /// "dBA" for MaxNoiseLevel, and otherwise the per-record units from GetOpeningPercentUnits.
        /// A quantity row from GetQuantityFromLineIndex is appended at the end.
        /// </summary>
        private DataTable ItemSettingsCompare(DataTable dtCurrentData, DataTable dtCompareData, DataTable dtAttributes, string sAttributeHeader)
        {

            DataTable dtItemSetting = new DataTable();
            DataRow drItemSetting;
            dtItemSetting.Columns.Add("Attribute");
            dtItemSetting.Columns.Add("FirstAllData");
            dtItemSetting.Columns.Add("SecondAllData");

            drItemSetting = dtItemSetting.NewRow();
            drItemSetting["Attribute"] = sAttributeHeader;
            dtItemSetting.Rows.Add(drItemSetting);

            DataTable dtQuantityIndex = new DataTable();
            String strAttributeColName = "";
            String strTableName = "";

            try
            {
                // Read inside the try, so a missing unit row is reported by this method. Column 1
                // is the first record's unit and column 2 the compared record's.
                DataTable dtItemSettingTable = GetOpeningPercentUnits();
                strAttributeColName = dtItemSettingTable.Rows[0][1].ToString();
                strTableName = dtItemSettingTable.Rows[0][2].ToString();

                for (int iRowCount = 0; iRowCount < dtAttributes.Rows.Count; iRowCount++)
                {
                    string strFirstValue = "";
                    string strSecondValue = "";
                    String strTemplateColName = dtAttributes.Rows[iRowCount]["TemplateColName"].ToString();
                    drItemSetting = dtItemSetting.NewRow();
                    if (dtAttributes.Rows[iRowCount]["AttributeDesc"].ToString() != string.Empty)
                    {
                        drItemSetting["Attribute"] = dtAttributes.Rows[iRowCount]["AttributeDesc"];
                    }
                    // Both record tables must have a row 0 and the named column for each
                    // attribute.
                    strFirstValue = dtCurrentData.Rows[0][strTemplateColName].ToString();
                    strSecondValue = dtCompareData.Rows[0][strTemplateColName].ToString();

                    // Every column except MaxNoiseLevel gets the per-record unit, e.g. "50" with
                    // unit text U becomes "50 U".
                    if (strTemplateColName != "MaxNoiseLevel")
                    {
                        drItemSetting["FirstAllData"] = strFirstValue + " " + strAttributeColName;
                        drItemSetting["SecondAllData"] = strSecondValue + " " + strTableName;
                    }
                    else if (strTemplateColName == "MaxNoiseLevel")
                    {
                        // MaxNoiseLevel uses the fixed "dBA" on both sides, whatever units the
                        // helper table holds.
                        drItemSetting["FirstAllData"] = strFirstValue + " " + "dBA";
                        drItemSetting["SecondAllData"] = strSecondValue + " " + "dBA";

                    }
                    else
                    {
                        drItemSetting["FirstAllData"] = strFirstValue;
                        drItemSetting["SecondAllData"] = strSecondValue;
                    }
                    dtItemSetting.Rows.Add(drItemSetting);
                }
                dtQuantityIndex = GetQuantityFromLineIndex();                // for quantity to show in the Comparison from the line got from the line index
                DataRow drQuantity;
                // The quantity row follows all attribute rows and copies Attribute, FirstData and
                // SecondData from row 0 of that table, which must have at least one row.
                drQuantity = dtItemSetting.NewRow();
                drQuantity["Attribute"] = dtQuantityIndex.Rows[0]["Attribute"];
                drQuantity["FirstAllData"] = dtQuantityIndex.Rows[0]["FirstData"];
                drQuantity["SecondAllData"] = dtQuantityIndex.Rows[0]["SecondData"];
                dtItemSetting.Rows.Add(drQuantity);



            }
            catch (Exception ex)
            {
                // On failure, the message is shown and the header plus any rows already added are
                // returned.
                frmMsgBox.Show("frmCompare : ItemSettingsCompare-" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            finally
            {
                dtItemSetting.Dispose();
            }
            return dtItemSetting;
        }
    }
    #endregion
}
