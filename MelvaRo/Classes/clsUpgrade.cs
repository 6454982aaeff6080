/*
 * Keeps version stamps in step between the build's Version table, read through sInputConnString,
 * and a project file's Project_Info and LineIndex tables, read through GetProjectFilePath. It also
 * maps .NET column types to Jet type names, adds missing template columns to project tables and
 * rebuilds the ItemFactoryNotes key index. Most methods catch exceptions and show them in
 * frmMsgBox instead of rethrowing, so callers receive false or an empty string. The intended order
 * is to stamp the lines with UpdateTableBuildVersion first; UpdateProjectInfoVersion then changes
 * Project_Info only once no line is left on another version.
 */
using System;
using System.Collections.Generic;
using System.Data;
using MelvaRo.Forms;
using melvoLin;

namespace MelvaRo.Classes
{
    public class clsUpgrade
    {
        /// <summary>
        /// Result of the last IsHigherVersion call; it starts false and keeps its previous value
        /// when a comparison throws.
        /// </summary>
        public bool bIsHigherVersionRes = false;

        #region "IsVersionMatch"

        /// <summary>
        /// Compares the caller's version text with BuildVersion by exact, case-sensitive string
        /// equality. Any failure shows a message and yields false.
        /// </summary>
        public bool IsVersionMatch(string sPrjInfoVer)
        {
            string sQuery = "";

            try
            {

                String sDBVersion;

                sQuery = "";

                sQuery = "SELECT BuildVersion FROM Version";

                sDBVersion = clsObjectClass.objclsCommon.GetQueryValue(sQuery, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sInputConnString).ToString();

                if (sPrjInfoVer == sDBVersion)
                    return true;
                else
                    return false;

            }
            catch (Exception ex)
            {
                frmMsgBox.Show("FrmMain:IsVersionMatch " + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
                return false;
            }

        }

        #endregion

        #region "IsVersionMatch"

        /// <summary>
        /// Same check, but the project side comes from Project_Info through GetProjectVersion. If
        /// that read fails, GetProjectVersion has already shown its own message and returns an
        /// empty string, which then fails to match any non-empty BuildVersion.
        /// </summary>
        public bool IsVersionMatch()
        {
            string sQuery = "";

            try
            {

                String sDBVersion;

                sQuery = "";

                sQuery = "SELECT BuildVersion FROM Version";

                sDBVersion = clsObjectClass.objclsCommon.GetQueryValue(sQuery, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sInputConnString).ToString();

                // Read after the build version, so a failure in the first query skips this second
                // database access.
                string sProjectVersion = GetProjectVersion();

                if (sProjectVersion != sDBVersion)
                    return false;

            }
            catch (Exception ex)
            {
                frmMsgBox.Show("clsUpgrage:IsVersionMatch " + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
                return false;
            }
            return true;
        }

        #endregion

        #region "GetProjectVersion"

        /// <summary>
        /// Convert.ToString turns a null query result into an empty string; a thrown error also
        /// leaves the empty string as the result.
        /// </summary>
        public string GetProjectVersion()
        {
            string sVersion = string.Empty;
            string sQuery = "";

            try
            {

                sQuery = "";

                sQuery = "SELECT Version FROM Project_Info";

                sVersion = Convert.ToString(clsObjectClass.objclsCommon.GetQueryValue(sQuery, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.GetProjectFilePath()));

            }
            catch (Exception ex)
            {
                frmMsgBox.Show(ex.Message + " Function: GetProjectVersion()", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            return sVersion;
        }
        #endregion

        #region "GetDataName"

        /// <summary>
        /// Maps a .NET type's full name to a Jet column type keyword. For example, ("System.Int16",
        /// any length) gives "SMALLINT", and any name not listed falls back to "String".
        /// </summary>
        public string GetDataType(string sXsdDataType, int iMaxLength)
        {
            string sret = "";

            // Convert the XSD data type to JetDataTypeEnum.
            switch (sXsdDataType)
            {

                case "System.String":
                    // Only this exact maximum length selects Memo; any other length, including -1,
                    // gives String.
                    if (iMaxLength == 536870910)
                        sret = "Memo";
                    else
                        sret = "String";
                    break;

                case "System.Int32":
                    sret = "Integer";
                    break;

                case "System.Boolean":
                    sret = "Bit";
                    break;

                case "System.Double":
                    sret = "Double";
                    break;

                case "System.Int16":
                    sret = "SMALLINT";
                    break;

                case "System.DateTime":
                    sret = "Date";
                    break;
                case "System.Byte":
                    sret = "Byte";
                    break; 
                case "System.Byte[]":
                    sret = "oleObject";
                    break;

                default:
                    sret = "String";
                    break;
            }
            return sret;
        }

        #endregion

        #region "UpdateTableBuildVersion"

        /// <summary>
        /// Writes the current build version onto LineIndex rows: "0" selects every line, and any
        /// other value selects one LineItemID. The id is placed into the SQL unquoted, so it must
        /// be numeric text.
        /// </summary>
        public void UpdateTableBuildVersion(string sLineId)
        {
            try
            {
                string sQuery = string.Empty;

                if (sLineId == "0")
                {
                    sQuery = "SELECT * FROM LineIndex";
                }
                else
                {
                    sQuery = "SELECT * FROM LineIndex WHERE LineItemID = " + sLineId;
                }

                DataTable dtTemp = clsObjectClass.objclsCommon.FillDataTable(sQuery, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.GetProjectFilePath());

                // Read once before the loop. If the read fails, GetCurrentVersion has shown its
                // message and returns an empty string, and that empty string is what gets written.
                string sVersion = GetCurrentVersion();

                foreach (DataRow dr1 in dtTemp.Rows)
                {
                    sQuery = "";

                    // One UPDATE per selected row, keyed by that row's LineItemID.
                    sQuery = "UPDATE LineIndex SET " +
                                    " Version = '" + sVersion + "'" +
                                    " WHERE LineItemID = " + dr1["LineItemID"].ToString() + "";

                    clsObjectClass.objclsCommon.ExecuteQuery(sQuery, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.GetProjectFilePath());
                }
            }
            catch (Exception ex)
            {
                frmMsgBox.Show(ex.Message + " ClsUpgrade:UpdateTableBuildVersion", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        #endregion

        #region "UpdateProjectInfoVersion"

        /// <summary>
        /// Stamps Project_Info with the build version only when no LineIndex row carries a
        /// different version. For example, with three lines of which one is still on an older
        /// version, the count is 1 and Project_Info is left unchanged.
        /// </summary>
        public void UpdateProjectInfoVersion()
        {
            string sQuery = "";
            try
            {
                string sVersion;

                sQuery = "SELECT BuildVersion FROM Version";

                sVersion = clsObjectClass.objclsCommon.GetQueryValue(sQuery, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sInputConnString).ToString();

                // Under SQL comparison rules, Null <> 'x' is not true, so rows whose Version is
                // Null are not counted here.
                sQuery = "SELECT Count(1) FROM LineIndex WHERE Version <> '" + sVersion + "'";

                int iCnt = Convert.ToInt32(clsObjectClass.objclsCommon.GetQueryValue(sQuery, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.GetProjectFilePath()));

                if (iCnt == 0)
                {
                    sQuery = "";

                    sQuery = "UPDATE Project_Info SET Version = '" + sVersion + "'";

                    clsObjectClass.objclsCommon.ExecuteQuery(sQuery, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.GetProjectFilePath());

                }
            }
            catch (Exception ex)
            {
                frmMsgBox.Show(ex.Message + " ClsUpgrade:UpdateProjectInfoVersion", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }


        #endregion

        #region "updateVersionLineItem"
        /// <summary>
        /// Applies the same zero-count test as UpdateProjectInfoVersion, but then updates every
        /// LineIndex row instead of Project_Info.
        /// </summary>
        public void updateVersionLineItem()
        {
            string sQuery = "";
            try
            {
                sQuery = "";
                String sVersion;

                sQuery = "SELECT BuildVersion FROM Version";
                sVersion = clsObjectClass.objclsCommon.GetQueryValue(sQuery, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sInputConnString).ToString();

                sQuery = "SELECT Count(1) FROM LineIndex WHERE Version <> '" + sVersion + "'";

                int iCnt = Convert.ToInt32(clsObjectClass.objclsCommon.GetQueryValue(sQuery, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.GetProjectFilePath()));

                if (iCnt == 0)
                {
                    sQuery = "";
                    // A zero count means every non-Null Version already equals the build version,
                    // so in effect only rows with a Null Version change.
                    sQuery = "UPDATE LineIndex SET Version = '" + sVersion + "'";

                    clsObjectClass.objclsCommon.ExecuteQuery(sQuery, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.GetProjectFilePath());

                }

            }
            catch (Exception ex)
            {
                frmMsgBox.Show(ex.Message + " ClsUpgrade:UpdateProjectInfoVersion", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        #endregion

        #region "GetCurrentVersion"

        /// <summary>
        /// Returns BuildVersion from the input database, or an empty string after showing the
        /// error.
        /// </summary>
        public string GetCurrentVersion()
        {
            string sVersion = "";

            try
            {
                string sQuery = "";
                sQuery = "SELECT BuildVersion FROM Version";

                sVersion = clsObjectClass.objclsCommon.GetQueryValue(sQuery, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sInputConnString).ToString();
            }
            catch (Exception ex)
            {
                frmMsgBox.Show(ex.Message + " ClsUpgrade:GetCurrentVersion", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            return sVersion;
        }
        #endregion

        #region "IsHigherVersion"
        /// <summary>
        /// Decides whether an imported version is newer than the current build. Exactly "Beta"
        /// always counts as newer. Otherwise both strings lose their leading prefix and their dots,
        /// and the remaining digits are compared as integers. For example, import "V1.3.0" against
        /// current "V1.2.5" becomes 130 against 125, which gives true.
        /// </summary>
        public bool IsHigherVersion( string sImportVersion)
        {
            try
            {
                if (sImportVersion != "Beta")
                {
                    string sCurrentVersion = GetCurrentVersion();

                    // Equal versions take the same one-character strip as the general case, so
                    // they yield equal numbers and the result is false.
                    if (sCurrentVersion == sImportVersion)
                    {
                        sImportVersion = sImportVersion.ToUpper().Remove(0, 1);
                        sCurrentVersion = sCurrentVersion.ToUpper().Remove(0, 1);
                    }
                    else
                    {
                        // These two spellings are matched before ToUpper, with exact case.
                        // Removing six characters drops "BETA-V", so "Beta-V1.1.0" becomes
                        // "1.1.0".
                        if (sImportVersion == "Beta-V1.0.0" || sImportVersion == "Beta-V1.1.0")
                        {
                            sImportVersion = sImportVersion.ToUpper().Remove(0, 6);
                        }
                        else
                        {
                            sImportVersion = sImportVersion.ToUpper().Remove(0, 1);
                        }
                        sCurrentVersion = sCurrentVersion.ToUpper().Remove(0, 1);
                    }
                    // The digits are joined into one number rather than compared part by part.
                    // Leftover non-digits make Convert.ToInt32 throw, and the catch then returns
                    // the field's previous value.
                    int iExportElement = Convert.ToInt32(sImportVersion.Replace(".", ""));
                    int iCurrentelement = Convert.ToInt32(sCurrentVersion.Replace(".", ""));

                    if (iExportElement > iCurrentelement)
                        bIsHigherVersionRes = true;
                    else
                        bIsHigherVersionRes = false;

                }
                else
                    bIsHigherVersionRes = true;
            }
            catch (Exception ex)
            {
                frmMsgBox.Show(ex.Message + " frmImport:IsHigherVersion", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            return bIsHigherVersionRes;
        }
        #endregion

        #region "UpgradesStatusChar"

        /// <summary>
        /// Copies each selected row's StatusChars onto the new line, adjusted by length. Seven
        /// characters or fewer are copied as is, and exactly nine get "1" appended. Any other
        /// length may have its first three flags reset. Every row writes to the same iNewLineId, so
        /// with several rows the last one wins. dsRef is only read here.
        /// </summary>
        public void UpgradesStatusChar(DataRow[] drSelection, int iNewLineId, ref System.Data.DataSet dsRef)
        {
            try
            {
                string sStatusChar = "";
                string sqry = "";
                foreach (DataRow dr1 in drSelection)
                {
                    sqry = "";

                    sStatusChar = dr1["StatusChars"].ToString();
                    
                    if (sStatusChar.Length <= 7)
                    {
                        // Single quotes are doubled so the value stays inside the SQL string
                        // literal.
                        sqry = "UPDATE LineIndex SET StatusChars = '" + sStatusChar.Replace("'", "''") + "' WHERE LineItemID = " + iNewLineId.ToString();
                    }
                    else if (sStatusChar.Length == 9)
                    {
                        sStatusChar += "1";
                        sqry = "UPDATE LineIndex SET StatusChars = '" + sStatusChar.Replace("'", "''") + "' WHERE LineItemID = " + iNewLineId.ToString();
                    }
                    else
                    {
                        // The reset runs only when the imported LineIndex has rows and its first
                        // row's Version is not exactly "Beta-V1.1.0".
                        if (dsRef.Tables["LineIndex"] != null && dsRef.Tables["LineIndex"].Rows.Count > 0)
                        {
                            if (dsRef.Tables["LineIndex"].Rows[0]["Version"].ToString() != "Beta-V1.1.0")
                            {
                                // Clears the main window's status images for size selection,
                                // actuator and accessories to match the reset below.
                                clsObjectClass.objMDIMain.SetImageStatus(MDIMain.EnumSetImageFor.SizeSelection, 0);
                                clsObjectClass.objMDIMain.SetImageStatus(MDIMain.EnumSetImageFor.Actuator, 0);
                                clsObjectClass.objMDIMain.SetImageStatus(MDIMain.EnumSetImageFor.Accessories, 0);

                                // This branch sees lengths of 8 or more, so removing five
                                // characters is always possible. For example, "1 1 1 1 1 1"
                                // becomes "0 0 0 1 1 1".
                                sStatusChar = sStatusChar.Remove(0, 5);
                                sStatusChar = "0 0 0" + sStatusChar;
                                // ConfigStatus is cleared first with its own query; the
                                // StatusChars update is written after the if.
                                sqry = "UPDATE LineIndex SET ConfigStatus = 0 WHERE LineItemID = " + iNewLineId.ToString();
                                if (sqry != "")
                                    clsObjectClass.objclsCommon.ExecuteQuery(sqry, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.GetProjectFilePath());

                                sqry = "UPDATE LineIndex SET StatusChars = '" + sStatusChar.Replace("'", "''") + "' WHERE LineItemID = " + iNewLineId.ToString();
                            }
                        }
                        // Runs for every length outside the first two branches, writing either the
                        // reset or the unchanged value.
                        sqry = "UPDATE LineIndex SET StatusChars = '" + sStatusChar.Replace("'", "''") + "' WHERE LineItemID = " + iNewLineId.ToString();
                    }
                    if (sqry != "")
                        clsObjectClass.objclsCommon.ExecuteQuery(sqry, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.GetProjectFilePath());
                }
            }
            catch (Exception ex)
            {
                frmMsgBox.Show(ex.Message + "clsUpgrade : UpgradesStatusChar", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        #endregion

        #region "UpgradeColumnForTable"
        /// <summary>
        /// Adds to a project table any column that the template database has and the project lacks.
        /// The template database is opened with the Jet 4.0 provider from the Database folder under
        /// sDBPath. Column names are compared case-insensitively, and each missing column gets its
        /// own ALTER TABLE. If one fails, the catch ends the loop and columns already added stay in
        /// place.
        /// </summary>
        public void UpgradeColumnForTable(string Tablename)
        {            
            try
            {
                string sQry = string.Empty;
                sQry = "SELECT * FROM " + Tablename;
                DataTable dt = clsObjectClass.objclsCommon.FillDataTable(sQry, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString);                

                string sDBTemplatePath = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sDBPath + "\\Database\\CalrivanTemplate.mdb;User Id=;Password=;";

                sQry = "SELECT * FROM " + Tablename;
                DataTable dtTemplateTableColumn = clsObjectClass.objclsCommon.FillDataTable(sQry, sDBTemplatePath);                
               
                int iProjectColumnCount = dt.Columns.Count;
                int iTemplateColumnCount = dtTemplateTableColumn.Columns.Count;

                bool bIsAddcolumn = false;
                for (int i = 0; i < dtTemplateTableColumn.Columns.Count; i++)
                {
                    bIsAddcolumn = false;
                    for (int j = 0; j < dt.Columns.Count; j++)
                    {                        
                        // bIsAddcolumn turns true when the template column already exists in the
                        // project table, so the ADD below runs only when it stays false.
                        if (dtTemplateTableColumn.Columns[i].Caption.ToUpper() == dt.Columns[j].Caption.ToUpper())
                        {
                            bIsAddcolumn = true;
                            break;
                        }
                    }
                    if (!bIsAddcolumn)
                    {
                        string sTemplateXMLtag = dtTemplateTableColumn.Columns[i].Caption;
                        string sXsdtype = Convert.ToString(dtTemplateTableColumn.Columns[i].DataType);

                        // Int16, Int32, Double, String, DateTime, Boolean and Decimal are mapped
                        // to short names. Any other type is passed as its full .NET type name.
                        if (sXsdtype.Contains("System.Int16") || sXsdtype.Contains("System.Int32"))
                            sXsdtype = "int";
                        if (sXsdtype.Contains("System.DateTime"))
                            sXsdtype = "DateTime";
                        if (sXsdtype.Contains("System.Boolean"))
                            sXsdtype = "Bit";
                        if (sXsdtype.Contains("System.Decimal"))
                            sXsdtype = "Currency";

                        if (sXsdtype.Contains("System.Double"))
                            sXsdtype = "Double";

                        if (sXsdtype.Contains("System.String"))
                            sXsdtype = "String";

                        // The type names here differ from GetDataType: Int16 becomes int here, not
                        // SMALLINT.
                        sQry = "ALTER TABLE " + Tablename + " ADD " + sTemplateXMLtag + " " + sXsdtype + ";";
                        clsObjectClass.objclsCommon.ExecuteQuery(sQry, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString);

                    }
                }
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("clsupgrade : AddColumnForTable-" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);                
            }
        }

        #endregion

        #region "UpgradeItemFactoryforPrimarykey"
        /// <summary>
        /// Rebuilds the primary index of ItemFactoryNotes over five columns when the table reports
        /// three or fewer key columns. bIsforssp chooses the project connection, and otherwise the
        /// default temp connection is used. Once the index covers five columns, later calls leave
        /// it alone. There is no catch, so errors reach the caller.
        /// </summary>
        public void UpgradeItemFactoryforPrimarykey(bool bIsforssp, bool bIsforBraydefault)
        {
            string sSelectorType = string.Empty;
            if (bIsforssp)
            {
                sSelectorType = melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString;
            }
            else
            {
                sSelectorType = melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sDefaultTempConnString;
            }

            string sSQL;

            sSQL= "select * from ItemFactoryNotes";
            DataTable dt = clsObjectClass.objclsCommon.FillDataTable(sSQL, sSelectorType);
            System.Data.OleDb.OleDbConnection Connection = new System.Data.OleDb.OleDbConnection(sSelectorType);
            Connection.Open();
            System.Data.OleDb.OleDbCommand Command = new System.Data.OleDb.OleDbCommand(sSQL, Connection);
            // SchemaOnly with KeyInfo returns column metadata, including which columns form the
            // key, without reading rows.
            System.Data.OleDb.OleDbDataReader aReader = Command.ExecuteReader(System.Data.CommandBehavior.SchemaOnly | System.Data.CommandBehavior.KeyInfo);
            System.Data.DataTable tbl = aReader.GetSchemaTable();
            int pkKeycount = 0;

            //Get Primary Key count            
            for (int rowIndex = 0; (rowIndex <= (tbl.Rows.Count - 1)); rowIndex++)
            {
                // DataRow column lookup falls back to a case-insensitive match, so "Iskey" finds
                // the schema table's IsKey column.
                if (System.Convert.ToBoolean(tbl.Rows[rowIndex]["Iskey"]))
                    pkKeycount = pkKeycount + 1;
            }
            aReader.Close();
            Connection.Close();

            if (pkKeycount <= 3)
            {
                // The old index must be dropped before an index with the same name can be created.
                sSQL = "DROP INDEX  PrimaryKey  ON  ItemFactoryNotes";
                clsObjectClass.objclsCommon.ExecuteQuery(sSQL, sSelectorType);

                sSQL = "create INDEX Primarykey ON ItemFactoryNotes (LineItemID,FactNotesID,Revision,GroupID,Title) With Primary";
                clsObjectClass.objclsCommon.ExecuteQuery(sSQL, sSelectorType);
            }
            
        }
        #endregion
    }
}
