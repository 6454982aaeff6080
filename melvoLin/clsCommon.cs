/*
 * Shared helpers for a WinForms tool that stores line items in a project database and builds
 * product order codes from lookup tables. It provides OleDb query wrappers, combo-box binding,
 * key-press validators for numeric text, order-code assembly and two small input dialogs. Most
 * database methods build SQL text and pass it to a GetQueryValue or FillDataTable overload,
 * reading connection strings from the singleton clmelvoLinVeriables.objclmelvoLinVariables, which
 * the constructor creates if needed. An instance keeps one connection, command, adapter and table
 * in fields that these methods reuse and replace, so calls on the same instance must not overlap.
 * Overloads taking a connection or transaction leave that connection open for the caller, while
 * overloads taking a connection string open and close connections themselves. Many methods catch
 * their own exceptions and return a default such as null, 0, -1 or an empty string.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Drawing;
using System.Runtime;
using System.Text.RegularExpressions;

using melvoLin;

namespace melvoLin
{
    /// <summary>
    /// Each instance holds its own connection, command, adapter and table fields, but the project
    /// and input connections and all connection strings live in the shared variables singleton, so
    /// separate instances still share those.
    /// </summary>
    public class clsCommon
    {
        /// <summary>
        /// Shared connection created lazily by GetConnection; the string-based query methods
        /// reassign its ConnectionString before each use, so it holds whatever data source the last
        /// call set.
        /// </summary>
        OleDbConnection objOledbCon;
        /// <summary>
        /// Command object reused by the query methods: several create it only when it is null and
        /// dispose it in their finally block, while InsertRecord sets the field back to null.
        /// </summary>
        OleDbCommand cmd;
        /// <summary>
        /// Adapter used by the FillDataTable overloads; the string and connection overloads dispose
        /// it and set it to null when they finish.
        /// </summary>
        OleDbDataAdapter da;
        /// <summary>
        /// Last filled table; each fill disposes the old one through DisposeFillDataTable and hands
        /// callers a copy, so later fills do not change tables already returned.
        /// </summary>
        DataTable dt;
        public string sName;
        /// <summary>
        /// Scratch SQL text shared by GetAttIDForAttName, GetAccIDForAccName, OrderCodeCombination
        /// and GenOrderCode; methods that declare a local sQuery hide this field.
        /// </summary>
        string sQuery = "";

        /// <summary>
        /// Makes sure the variables singleton exists before any method reads connection strings or
        /// the project path from it.
        /// </summary>
        public clsCommon()
        {
            if (clmelvoLinVeriables.objclmelvoLinVariables == null)
                clmelvoLinVeriables.GetclmelvoLinVariablesInstance();

        }

        /// <summary>
        /// Closes and disposes the connection only when it is open; a null connection is ignored,
        /// and a closed one is not disposed here.
        /// </summary>
        public void CloseConnection(OleDbConnection objCon)
        {
            if (objCon != null)
            {
                if (objCon.State == System.Data.ConnectionState.Open)
                {
                    objCon.Close();
                    objCon.Dispose();
                }
            }
        }

        /// <summary>
        /// Returns the form background colour, plain white (255, 255, 255).
        /// </summary>
        public Color SetFormStyleColor()
        {
            return Color.FromArgb(255, 255, 255);
        }
        /// <summary>
        /// To get the maximum line index num
        /// </summary>
        /// <returns></returns>
        public int GetMaxLineIndex()
        {
            string sMax = string.Empty;
            string sQuery = string.Empty;

            try
            {
                sQuery = "SELECT MAX(LineItemID) FROM LineIndex";
                // GetQueryValue returns null if the query fails, and calling ToString on that null
                // throws into the catch below.
                sMax = GetQueryValue(sQuery, clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString).ToString();
                // MAX over an empty LineIndex table yields a database null whose ToString is
                // empty, so that case becomes 0; rows with IDs 3 and 7 give "7" and the method
                // returns 7.
                if (sMax == "")
                    sMax = "0";
            }
            catch (Exception ex)
            {
                // If the lookup fails before sMax is set, sMax stays empty and Convert.ToInt32
                // below raises a FormatException to the caller after this message.
                MessageBox.Show("clsCommom:GetMaxLineIndex " + ex.Message);
            }
            return Convert.ToInt32(sMax);
        }

        /// <summary>
        /// To get the count of line items available
        /// </summary>
        /// <returns></returns>
        public int GetLineItemCount(string sNodeType)
        {
            int iCount = 0; string sQuery = "";

            // Only node type "P" builds a count query; any other value leaves sQuery empty and the
            // method returns 0 without touching the database.
            if (sNodeType == "P")
            {
                sQuery = "SELECT COUNT(1) FROM LineIndex ";
            }
            if (sQuery != "")
                iCount = Convert.ToInt32(GetQueryValue(sQuery, clmelvoLinVeriables.objclmelvoLinVariables.GetProjectFilePath()).ToString());
            return iCount;
        }

        /// <summary>
        /// This function will return the BrandName of Product based on  ProductTypeId
        /// </summary>
        /// <param name="iProductTypeID"></param>
        /// <returns></returns>
        public string GetProductTypeDescriptionFromId(int iProductTypeID)
        {
            string sBrandName = string.Empty;
            string sQuery = string.Empty;

            try
            {

                // The argument is matched against BrandID in Brand_Ref; a missing row, a database
                // null or a failed lookup leaves the result empty, since Convert.ToString turns
                // null and DBNull into an empty string.
                sQuery = "SELECT Brand " +
                         " FROM Brand_Ref" +
                         " WHERE BrandID = " + iProductTypeID;
                sBrandName = Convert.ToString(GetQueryValue(sQuery, clmelvoLinVeriables.objclmelvoLinVariables.sInputConnString));
            }
            catch (Exception)
            {
            }
            return sBrandName;
        }

        /// <summary>
        /// To executenon query string
        /// </summary>
        /// <param name="sSql"></param>
        /// <returns></returns>
        public Int32 ExecuteQuery(string sSql, string conString)
        {

            // Stays -1 when opening or executing fails, because the catch keeps the exception;
            // otherwise it holds the affected row count from ExecuteNonQuery.
            int iRetVal = -1;

            try
            {
                // ConnectionString cannot be changed on an open connection, so this overload
                // relies on the shared connection being closed; unlike GetQueryValue it does not
                // close it first.
                objOledbCon = GetConnection();

                objOledbCon.ConnectionString = conString;

                objOledbCon.Open();
                if (cmd == null)
                    cmd = new OleDbCommand();
                cmd.Connection = objOledbCon;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sSql;
                iRetVal = cmd.ExecuteNonQuery();

            }

            catch (Exception ex)
            {


            }
            finally
            {
                // Closing here lets the next call assign a new connection string to the shared
                // connection.
                objOledbCon.Close();
                cmd.Dispose();
            }
            return iRetVal;

        }

        /// <summary>
        /// Transactional variant: runs on the caller's connection inside objOleDBTrans and never
        /// opens or closes it, so commit, rollback and closing stay with the caller; a failure
        /// returns -1.
        /// </summary>
        public Int32 ExecuteQuery(string sSql, OleDbConnection objConnection, OleDbTransaction objOleDBTrans)
        {

            int iRetVal = -1;
            try
            {
                if (cmd == null) cmd = new OleDbCommand();
                cmd.Connection = objConnection;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sSql;
                cmd.Transaction = objOleDBTrans;
                iRetVal = cmd.ExecuteNonQuery();

            }

            catch (Exception ex)
            {

            }
            finally
            {
                cmd.Dispose();
            }
            return iRetVal;

        }

        /// <summary>
        /// GetQueryValue
        /// </summary>
        /// <param name="sSql"></param>
        /// <returns></returns>
        public object GetQueryValue(string sSql, string conString)
        {
            // Trace of the steps reached so far; it is written out only when an exception occurs,
            // so its last entry shows where the call stopped.
            StringBuilder sbf = new StringBuilder();
            object sValue = null;
            try
            {
                sbf.Append("Start() \r\n");
                objOledbCon = GetConnection();
                sbf.Append("GetConnection Executed() \r\n");

                // Both branches end with the shared connection open on conString; an open
                // connection is closed first because its connection string cannot be changed while
                // it is open.
                if (objOledbCon.State != System.Data.ConnectionState.Open)
                {
                    sbf.Append("Connection closed" + "\r\n");
                    objOledbCon.ConnectionString = conString;
                    objOledbCon.Open();
                    sbf.Append("Connection open \r\n");
                }

                else
                {
                    sbf.Append("Connection closed" + "\r\n");
                    objOledbCon.Close();
                    objOledbCon.ConnectionString = conString;
                    objOledbCon.Open();
                    sbf.Append("Connection open \r\n");
                }
                if (cmd == null) cmd = new OleDbCommand();
                cmd.Connection = objOledbCon;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sSql;

                sbf.Append("SQL =" + sSql + "\r\n");
                // ExecuteScalar returns the first column of the first row, null when there are no
                // rows and DBNull when that value is a database null; callers convert the result
                // themselves.
                sValue = cmd.ExecuteScalar();
                sbf.Append("ExecuteScalar successful \r\n");



            }

            catch (Exception ex)
            {
                string sData = string.Empty;
                // The log path is the project file path with ".ssp" removed plus "gq.txt", so
                // job.ssp gives jobgq.txt; the old log is read and deleted so the new trace is
                // written first, followed by the older ones.
                if (File.Exists(clmelvoLinVeriables.objclmelvoLinVariables.sProjectFilePath.Replace(".ssp", "") + "gq.txt"))
                {
                    sData = File.ReadAllText(clmelvoLinVeriables.objclmelvoLinVariables.sProjectFilePath.Replace(".ssp", "") + "gq.txt");
                    File.Delete(clmelvoLinVeriables.objclmelvoLinVariables.sProjectFilePath.Replace(".ssp", "") + "gq.txt");
                }
                sbf.Append(sData);
                StreamWriter SW1 = new StreamWriter(clmelvoLinVeriables.objclmelvoLinVariables.sProjectFilePath.Replace(".ssp", "") + "gq.txt");
                SW1.Write(sbf.ToString());
                SW1.Close();

                // After the message the method returns null, so callers receive null rather than
                // an exception.
                MessageBox.Show("function: GetQueryValue  " + ex.Message, "Northwind Error");
            }
            finally
            {
                // The command and the shared connection are released whether or not the query
                // succeeded.
                cmd.Dispose();
                objOledbCon.Close();
            }
            return sValue;
        }

        /// <summary>
        /// Transaction-bound scalar query: the caller owns conn and oleTrans, and the connection
        /// must already be open because this overload neither opens nor closes it; errors go to a
        /// trace file ending in "gq2.txt" beside the project file.
        /// </summary>
        public object GetQueryValue(string sSql, OleDbConnection conn, OleDbTransaction oleTrans)
        {
            StringBuilder sbf = new StringBuilder();
            object sValue = null;
            try
            {
                sbf.Append("Start() \r\n");
                if (cmd == null) cmd = new OleDbCommand();
                cmd.Connection = conn;
                cmd.Transaction = oleTrans;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sSql;
                sbf.Append("SQL =" + sSql + "\r\n");
                sValue = cmd.ExecuteScalar();
                sbf.Append("ExecuteScalar successful \r\n");
            }

            catch (Exception ex)
            {
                string sData = string.Empty;
                if (File.Exists(clmelvoLinVeriables.objclmelvoLinVariables.sProjectFilePath.Replace(".ssp", "") + "gq2.txt"))
                {
                    sData = File.ReadAllText(clmelvoLinVeriables.objclmelvoLinVariables.sProjectFilePath.Replace(".ssp", "") + "gq2.txt");
                    File.Delete(clmelvoLinVeriables.objclmelvoLinVariables.sProjectFilePath.Replace(".ssp", "") + "gq2.txt");
                }
                sbf.Append(sData);
                StreamWriter SW1 = new StreamWriter(clmelvoLinVeriables.objclmelvoLinVariables.sProjectFilePath.Replace(".ssp", "") + "gq2.txt");
                SW1.Write(sbf.ToString());
                SW1.Close();
                MessageBox.Show("function: GetQueryValue2  " + ex.Message, "Northwind Error");

            }
            finally
            {
                cmd.Dispose();
            }
            return sValue;
        }

        public DataTable FillDataTable(string sql, string conString, OleDbTransaction oleTrans)
        {
            // This line sits outside the try block, so a null oleTrans throws straight to the
            // caller; the connection is taken from the transaction itself.
            OleDbConnection objConnection = oleTrans.Connection;
            try
            {
                // The previous table is disposed before a new one is created, and a fresh command
                // replaces the shared one so the shared command now carries this transaction.
                DisposeFillDataTable();
                dt = new DataTable();
                cmd = new OleDbCommand();
                cmd.Connection = objConnection;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sql;
                cmd.Transaction = oleTrans;
                da = new OleDbDataAdapter();
                da.SelectCommand = cmd;
                da.Fill(dt);
            }
            catch (Exception ex)
            {


            }
            finally
            {
                cmd.Dispose();
                da.Dispose();
            }
            // A copy is returned so the field dt can be disposed by the next fill without
            // affecting the caller; errors are swallowed, so a failed query still returns a table
            // rather than null.
            return dt.Copy();
        }

        public DataTable FillDataTable(string sql, string conString)
        {
            // A local connection hides the shared field here; the adapter opens it for Fill and
            // closes it afterwards, and the finally block disposes it.
            OleDbConnection objOledbCon = new OleDbConnection(conString);
            try
            {

                da = new OleDbDataAdapter(sql, objOledbCon);
                DisposeFillDataTable();
                dt = new DataTable();
                da.Fill(dt);
            }
            catch (Exception ex)
            {


            }
            finally
            {
                da.Dispose();
                da = null;

                if (objOledbCon.State == System.Data.ConnectionState.Open)
                    objOledbCon.Close();
                objOledbCon.Dispose();
            }
            return dt.Copy();
        }

        /// <summary>
        /// Reopens the shared connection on conString; the field must already exist, for example
        /// through GetConnection or an earlier query, or this throws a NullReferenceException.
        /// </summary>
        public void OpenConnection(string conString)
        {
            if (objOledbCon.State == System.Data.ConnectionState.Open)
                objOledbCon.Close();
            objOledbCon.ConnectionString = conString;
            objOledbCon.Open();
        }
        public void closeConnection()
        {
            // Closes the shared connection without disposing it, so later calls can reopen it with
            // another connection string.
            objOledbCon.Close();
        }

        public void DisposeFillDataTable()
        {
            // Releases the cached table and clears the field; copies already handed to callers are
            // separate objects and stay usable.
            if (dt != null)
            {
                dt.Dispose();
                dt = null;
            }
        }

        public string GetAttributeName(int AttributeID)
        {
            return "";
        }

        public string GetAttributeValue(string sAttriColName, string sUOM, string sCustomColName, int iTableNumber)
        {
            return "";


        }

        public string GetAttributeValue(string sAttriColName, string sUOM, string sCustomColName, string sTableName)
        {
            return "";


        }

        /// <summary>
        /// Common Function  For Inserting
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="conString"></param>
        public void InsertRecord(string sql, string conString)
        {

            // A new command replaces the shared one and is set to null at the end, so the next
            // query method builds its own; this method has no try block, so errors from opening or
            // executing reach the caller.
            cmd = new OleDbCommand(sql);
            objOledbCon = GetConnection();
            // The shared connection is closed first because its connection string can only be
            // changed while it is closed.
            if (objOledbCon.State == System.Data.ConnectionState.Open)
                objOledbCon.Close();
            objOledbCon.ConnectionString = conString;
            cmd.Connection = objOledbCon;
            objOledbCon.Open();
            cmd.ExecuteNonQuery();
            cmd.Dispose();
            cmd = null;
            objOledbCon.Close();
        }

        /// <summary>
        /// Common Function for Filling DataTable
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="objOledbCon"></param>
        /// <returns></returns>
        public DataTable FillDataTable(string sql, OleDbConnection objOledbCon)
        {


            // A second connection is built from the caller's connection string so the caller's
            // connection keeps its state; the adapter opens and closes this copy and the finally
            // block disposes it.
            OleDbConnection objCon = new OleDbConnection(objOledbCon.ConnectionString);
            try
            {

                da = new OleDbDataAdapter(sql, objCon);
                DisposeFillDataTable();
                dt = new DataTable();
                da.Fill(dt);
            }
            catch (Exception ex)
            {


            }
            finally
            {
                da.Dispose();
                da = null;

                if (objCon.State == System.Data.ConnectionState.Open)
                    objCon.Close();
                objCon.Dispose();
                objCon = null;
            }

            return dt.Copy();
        }

        /// <summary>
        /// Common Function to Get Query Value
        /// </summary>
        /// <param name="sSql"></param>
        /// <param name="objOledbCon"></param>
        /// <returns></returns>
        public object GetQueryValue(string sSql, OleDbConnection objOledbCon)
        {
            StringBuilder sbf = new StringBuilder();
            object sValue = null;
            try
            {
                sbf.Append("Start() \r\n");
                // Opens the caller's connection only when it is Closed and leaves it open
                // afterwards, so repeated lookups on a shared connection avoid reopening it each
                // time.
                if (objOledbCon.State == System.Data.ConnectionState.Closed)
                {
                    sbf.Append("Connection closed" + "\r\n");
                    objOledbCon.Open();
                    sbf.Append("Connection open \r\n");
                }
                if (cmd == null) cmd = new OleDbCommand();
                cmd.Connection = objOledbCon;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sSql;
                sbf.Append("SQL =" + sSql + "\r\n");
                sValue = cmd.ExecuteScalar();
                sbf.Append("ExecuteScalar successful \r\n");
            }

            catch (Exception ex)
            {
                string sData = string.Empty;
                // Same trace handling as the string overload, written to a file ending in
                // "gq1.txt".
                if (File.Exists(clmelvoLinVeriables.objclmelvoLinVariables.sProjectFilePath.Replace(".ssp", "") + "gq1.txt"))
                {
                    sData = File.ReadAllText(clmelvoLinVeriables.objclmelvoLinVariables.sProjectFilePath.Replace(".ssp", "") + "gq1.txt");
                    File.Delete(clmelvoLinVeriables.objclmelvoLinVariables.sProjectFilePath.Replace(".ssp", "") + "gq1.txt");
                }
                sbf.Append(sData);
                StreamWriter SW1 = new StreamWriter(clmelvoLinVeriables.objclmelvoLinVariables.sProjectFilePath.Replace(".ssp", "") + "gq1.txt");
                SW1.Write(sbf.ToString());
                SW1.Close();
                MessageBox.Show("function: GetQueryValue1  " + ex.Message, "Northwind Error");
            }

            finally
            {
                // Only the command is disposed; the connection belongs to the caller and stays as
                // this method left it.
                cmd.Dispose();
            }
            return sValue;
        }

        public OleDbConnection GetConnection()
        {
            try
            {
                // Creates the shared connection on first use with no connection string; callers
                // set one before opening it.
                if (objOledbCon == null)
                {
                    objOledbCon = new System.Data.OleDb.OleDbConnection();

                }
            }
            catch
            {
            }
            finally
            {

            }
            return objOledbCon;
        }

        /// <summary>
        /// This will Bind the Data to Combo Box
        /// </summary>
        /// <param name="cmbBox"></param>
        /// <param name="dtTable"></param>
        public void BindComboBox(ref ComboBox cmbBox, DataTable dtTable)
        {
            try
            {
                cmbBox.Enabled = true;
                cmbBox.DataSource = null;
                // Column 0 supplies the shown text and column 1 the value, so the table needs at
                // least two columns; with fewer, the index throws and the catch leaves the combo
                // enabled but unbound.
                cmbBox.DisplayMember = dtTable.Columns[0].Caption;
                cmbBox.ValueMember = dtTable.Columns[1].Caption;
                // The combo is bound to a copy's view, which lets the passed table be disposed
                // below without breaking the binding.
                cmbBox.DataSource = dtTable.Copy().DefaultView;
                // The first row is preselected only when the view has items.
                if (cmbBox.Items.Count > 0 && dtTable.Rows.Count > 0)
                    cmbBox.SelectedIndex = 0;
                if (dtTable != null)
                    dtTable.Dispose();
            }
            catch (Exception ex)
            {

            }
        }
        /// <summary>
        /// This will Disable the Data to Combo Box
        /// </summary>
        /// <param name="cmbBox"></param>
        public void DisableCombo(ref ComboBox CmbBox)
        {
            // Unbinds, clears and disables the combo; BindComboBox enables it again on the next
            // bind.
            CmbBox.DataSource = null;
            CmbBox.Text = "";
            CmbBox.Enabled = false;
        }

        /// <summary>
        /// This function will return the Attribute id for passed attribute colname
        /// </summary>
        /// <param name="sAttName"></param>
        /// <returns></returns>
        public int GetAttIDForAttName(string sAttName)
        {
            int iAttID = 0;
            try
            {
                // Single quotes are doubled so a name like O'Ring stays one SQL literal, and a
                // null name is treated as empty.
                sQuery = "SELECT AttributeID FROM Attributes WHERE AttributeColName = '" + (sAttName ?? "").Replace("'", "''") + "'";

                // No matching row gives null, which Convert.ToInt32 turns into 0; a database null
                // throws inside the try, so the method also returns 0 then.
                iAttID = Convert.ToInt32(GetQueryValue(sQuery, clmelvoLinVeriables.objclmelvoLinVariables.sInputConnString));

            }
            catch (Exception ex)
            {

            }
            finally
            {

            }
            return iAttID;
        }
        /// <summary>
        /// To Valideate Decimal values
        /// </summary>
        /// <param name="Newtext"></param>
        /// <param name="OldText"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public bool validateDecimal(string Newtext, string OldText, int index, int iPrefix, int iSuffix, int iAscii, bool isNegative)
        {
            // Checks a keystroke against a decimal format with up to iPrefix digits before the
            // point and iSuffix after it, plus an alternative accepting 100, 100.0 or 100.00 with
            // an optional minus. It returns false when the tested text fits and true when it does
            // not, and isNegative selects whether the main pattern allows a leading minus. With
            // iPrefix 3 and iSuffix 2, "123.45" fits and gives false, while "1234" or "1.234"
            // gives true.
            bool Valid = true;
            bool Invalid = false;

            if (isNegative == Invalid)
            {
                // Backspace (ASCII 8) on an empty box gives true without testing any pattern.
                if (OldText == string.Empty && iAscii == 8)
                {
                    return true;
                }
                else if (iAscii == 8 && index > 0)
                {
                    // For backspace the character before the caret is removed from OldText and the
                    // shortened text is tested, so "12.34" with index 5 becomes "12.3"; a
                    // backspace at index 0 falls through to the later branches.
                    OldText = OldText.Remove(index - 1, 1);
                    string strRegex = @"^[0-9]{0,"
                                        + iPrefix + "}(\\.[0-9]{0,"
                                        + iSuffix + "})?$|^-?(100)(\\.[0]{1,2})?$";
                    if (System.Text.RegularExpressions.Regex.IsMatch(OldText, (strRegex)))
                    {
                        return false;
                    }
                    else return true;

                }
                else if (OldText.IndexOf(".") == -1 && iAscii == 46)
                {
                    // A first decimal point (ASCII 46) is judged on Newtext, and an empty OldText
                    // also gives false.
                    string strRegex = @"^[0-9]{0,"
                                        + iPrefix + "}(\\.[0-9]{0,"
                                        + iSuffix + "})?$|^-?(100)(\\.[0]{1,2})?$";
                    if (System.Text.RegularExpressions.Regex.IsMatch(Newtext, (strRegex)) || (OldText == string.Empty))
                    {
                        return false;
                    }
                    else return true;
                }
                else
                {
                    // Any other key is judged on Newtext alone.
                    string strRegex = @"^[0-9]{0,"
                                        + iPrefix + "}(\\.[0-9]{0,"
                                        + iSuffix + "})?$|^-?(100)(\\.[0]{1,2})?$";
                    if (System.Text.RegularExpressions.Regex.IsMatch(Newtext, (strRegex)))
                    {
                        return false;
                    }
                    else return true;
                }
            }
            else if (isNegative == Valid)
            {
                // Same three cases as above, with patterns that allow one leading minus sign.
                if (OldText == string.Empty && iAscii == 8)
                {
                    return true;
                }
                else if (iAscii == 8 && index > 0)
                {
                    OldText = OldText.Remove(index - 1, 1);
                    string strRegex = @"^-?[0-9]{0,"
                                        + iPrefix + "}(\\.[0-9]{0,"
                                        + iSuffix + "})?$|^-?(100)(\\.[0]{1,2})?$";
                    if (System.Text.RegularExpressions.Regex.IsMatch(OldText, (strRegex)))
                    {
                        return false;
                    }
                    else return true;

                }
                else if (OldText.IndexOf(".") == -1 && iAscii == 46)
                {
                    string strRegex = @"^-?[0-9]{0,"
                                        + iPrefix + "}(\\.[0-9]{0,"
                                        + iSuffix + "})?$|^-?(100)(\\.[0]{1,2})?$";
                    if (System.Text.RegularExpressions.Regex.IsMatch(Newtext, (strRegex)) || (OldText == string.Empty))
                    {
                        return false;
                    }
                    else return true;
                }
                else
                {
                    string strRegex = @"^-?[0-9]{0,"
                                        + iPrefix + "}(\\.[0-9]{0,"
                                        + iSuffix + "})?$|^-?(100)(\\.[0]{1,2})?$";
                    if (System.Text.RegularExpressions.Regex.IsMatch(Newtext, (strRegex)))
                    {
                        return false;
                    }
                    else return true;
                }
            }
            return false;
        }
        /// <summary>
        /// To set the text
        /// </summary>
        /// <param name="txtBox"></param>
        public void setDecimalText(TextBox txtBox)
        {
            try
            {
                // Normalises the box text: strips leading zeros, trailing zeros after a point and
                // a bare trailing point, keeps one leading minus, and turns text that ends up
                // empty into "0"; an empty box is left as it is.
                if (txtBox.Text != string.Empty)
                {
                    if (txtBox.Text.StartsWith("-"))
                    {
                        // The minus is removed before trimming zeros and put back afterwards,
                        // because TrimStart('0') cannot reach zeros behind it; "-007.50" becomes
                        // "-7.50" here, and "-.5" gains a zero to read "-0.5".
                        txtBox.Text = txtBox.Text.TrimStart('-');
                        txtBox.Text = txtBox.Text.TrimStart('0');
                        txtBox.Text = txtBox.Text.Insert(0, "-");//Inserting -
                        if (txtBox.Text.Contains("-."))
                            txtBox.Text = txtBox.Text.Replace("-.", "-0.");
                    }

                    txtBox.Text = txtBox.Text.TrimStart('0');//if start with 0 removing
                    // Trailing zeros are trimmed only when there is a point, so "100" keeps its
                    // zeros, "12.50" becomes "12.5", and "12.00" becomes "12." before the next
                    // step drops the point.
                    if (txtBox.Text.Contains('.'))
                    {
                        txtBox.Text = txtBox.Text.TrimEnd('0');//if last 0 remove

                    }
                    if (txtBox.Text.EndsWith("."))//if comes onlt "." remove it 
                    {
                        txtBox.Text = txtBox.Text.TrimEnd('.');
                    }

                    // Text that was only zeros, such as "000" or "0.0", is empty by now and is
                    // shown as "0".
                    if (txtBox.Text == string.Empty)
                        txtBox.Text = "0";

                    // A leading point gets a zero in front, so ".5" becomes "0.5".
                    if (txtBox.Text.StartsWith("."))
                        txtBox.Text = txtBox.Text.Insert(0, "0");

                    // A lone minus, left behind by input such as "-" or "-0", is cleared to an
                    // empty box rather than set to "0".
                    if (txtBox.Text == "-")//if "-" comes that will remove as string.empty
                    {
                        txtBox.Text = "";
                    }
                }
                // Assigning null only clears the local parameter; the caller's TextBox is
                // unaffected.
                txtBox = null;
            }
            catch (System.Exception ex)
            {
            }
        }

        /// <summary>
        /// This function will return the accessory id for passed accessory colname
        /// </summary>
        /// <param name="sAccName"></param>
        /// <returns></returns>
        public int GetAccIDForAccName(string sAccName)
        {
            int iAccID = 0;
            try
            {
                // Same lookup pattern as GetAttIDForAttName, against Accessory_Ref; an unknown
                // name or a failed lookup gives 0.
                sQuery = "SELECT AccessoryID FROM Accessory_Ref WHERE Accessory = '" + (sAccName ?? "").Replace("'", "''") + "'";

                iAccID = Convert.ToInt32(GetQueryValue(sQuery, clmelvoLinVeriables.objclmelvoLinVariables.sInputConnString));

            }
            catch (Exception ex)
            {

            }
            finally
            {

            }
            return iAccID;
        }

        /// <summary>
        /// To get connection for project
        /// </summary>
        /// <param name="sFilePath"></param>
        /// <returns></returns>
        public OleDbConnection GetConnectionForProject(string sFilePath)
        {
            // The project and temp connection strings are both pointed at the given file through
            // the Jet OLE DB provider with empty credentials.
            clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source="
                                                                     + sFilePath + ";User Id=;Password=;";//initializing Project Connection

            clmelvoLinVeriables.objclmelvoLinVariables.sTempConnString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source="
                                                                     + sFilePath + ";User Id=;Password=;";
            try
            {
                // The shared project connection is created once; if it is already open it keeps
                // its current data source, and only a closed connection receives the new string
                // before opening.
                if (clmelvoLinVeriables.objclmelvoLinVariables.objOleDbConnProject == null)
                {
                    clmelvoLinVeriables.objclmelvoLinVariables.objOleDbConnProject = new OleDbConnection(clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString);

                }
                if (clmelvoLinVeriables.objclmelvoLinVariables.objOleDbConnProject.State == System.Data.ConnectionState.Closed)
                {
                    clmelvoLinVeriables.objclmelvoLinVariables.objOleDbConnProject.ConnectionString = clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString;
                    clmelvoLinVeriables.objclmelvoLinVariables.objOleDbConnProject.Open();
                }
            }
            catch
            {
            }
            finally
            {

            }

            // A failed open is swallowed above, so the returned connection may still be closed.
            return clmelvoLinVeriables.objclmelvoLinVariables.objOleDbConnProject;
        }

        /// <summary>
        /// To Validate Decimal for Prefix and Sufix Value
        /// </summary>
        /// <param name="sData"></param>
        /// <param name="iPrefix"></param>
        /// <param name="iSuffix"></param>
        /// <param name="ikeyAscii"></param>
        /// <returns></returns>
        public int fn_ValidateDecimal_Minus(string sData, int iPrefix, int iSuffix, int ikeyAscii)
        {
            // Filters one key press for a signed decimal field and returns the key code to accept
            // it or 0 to reject it, judging the current text sData with the key appended. Digits
            // (48 to 57), backspace (8), point (46) and minus (45) are considered; every other
            // code gives 0.
            int iCount = 0;
            int iKeyascii = 0;

            try
            {

                iKeyascii = 0;
                if ((ikeyAscii >= 48 && ikeyAscii <= 57) || ikeyAscii == 8 || ikeyAscii == 46 || ikeyAscii == 45)//TO Allow Numbers Only
                {
                    // Because && binds tighter than ||, this rejects text that would start with a
                    // point, or with a minus followed by a point; sData "-" with key '.' gives
                    // "-." and returns 0.
                    if ((sData + Convert.ToChar(ikeyAscii)).IndexOf(".", 0) == 0 || (sData + Convert.ToChar(ikeyAscii)).IndexOf("-", 0) == 0 && (sData + Convert.ToChar(ikeyAscii)).IndexOf(".", 0) == 1)
                    {
                        iKeyascii = 0;
                    }
                    else if (sData.IndexOf(".", 0) == -1)
                    {
                        // Before a point exists, the whole-number length including the new key is
                        // compared with iPrefix, ignoring a leading minus; with iPrefix 3, "-123"
                        // plus '4' counts 4 and is rejected, while point and backspace are still
                        // accepted.
                        iCount = (sData + Convert.ToChar(ikeyAscii)).Length;
                        if (sData.IndexOf("-", 0) == 0)//TO Handle case -(minus) to prefix value.
                            iCount--;
                        //Check for Prefix value
                        if ((iCount > iPrefix) && (ikeyAscii != 46) && (ikeyAscii != 8))
                            iKeyascii = 0;
                        else
                            iKeyascii = ikeyAscii;
                    }
                    //Check for Suffix point Length or "." and last checking for first "." key in

                    else if ((sData + Convert.ToChar(ikeyAscii)).IndexOf(".") != -1 && ((sData + Convert.ToChar(ikeyAscii)).Substring(sData.IndexOf(".") + 1) != ""))
                    {
                        // Once sData holds a point, the digits after it are counted; with iSuffix
                        // 2, "1.25" plus '3' counts 2 and is rejected, a second point is rejected,
                        // and backspace is accepted.
                        if ((sData.IndexOf(".", 0) != -1))
                            iCount = sData.Substring(sData.IndexOf(".", 0) + 1).Length;
                        if (((iCount) >= iSuffix && (ikeyAscii != 8)) || (ikeyAscii == 46))
                        {
                            iKeyascii = 0;
                        }
                        else
                            iKeyascii = ikeyAscii;
                    }
                    else if ((sData.IndexOf(".", 0) != -1))
                    {
                        if ((ikeyAscii == 46))
                            iKeyascii = 0;
                    }
                }
                else
                    iKeyascii = 0;

                // A minus anywhere after the first position is rejected, so "12" plus '-' gives
                // "12-" and returns 0, while '-' on an empty box passes when iPrefix is at least
                // 1.
                if ((sData + Convert.ToChar(ikeyAscii)).IndexOf("-", 1) != -1 && (ikeyAscii == 45))
                    iKeyascii = 0;

                return iKeyascii;
            }
            catch (Exception ex)
            {
                // Any exception, such as a code too large or negative for Convert.ToChar, rejects
                // the key.
                return 0;
            }

        }

       
        /// <summary>
        /// To get connection for  INPUt  db
        /// </summary>
        /// <returns></returns>
        public OleDbConnection GetConnectionForInput()
        {

            try
            {
                // Created once from sInputConnString and opened whenever found closed; open errors
                // are swallowed, so the returned connection may be closed. GetBrandIdFromName
                // reads the same singleton field directly.
                if (clmelvoLinVeriables.objclmelvoLinVariables.objOleDbConnInput == null)
                {
                    clmelvoLinVeriables.objclmelvoLinVariables.objOleDbConnInput = new OleDbConnection(clmelvoLinVeriables.objclmelvoLinVariables.sInputConnString);

                }
                if (clmelvoLinVeriables.objclmelvoLinVariables.objOleDbConnInput.State == System.Data.ConnectionState.Closed)
                {
                    clmelvoLinVeriables.objclmelvoLinVariables.objOleDbConnInput.Open();
                }
            }
            catch
            {
            }
            finally
            {

            }

            return clmelvoLinVeriables.objclmelvoLinVariables.objOleDbConnInput;
        }

        /// <summary>
        /// For Allowing only charcters in Key_Press events
        /// </summary>
        /// <param name="iKeyascii"></param>
        /// <returns></returns>
        public bool OnlyChar(int iKeyascii)
        {
            bool blnValue = false;

            // Returns false for ASCII letters (65 to 90 and 97 to 122), backspace (8) and the
            // point (46), and true for every other code, digits included.
            if (iKeyascii >= 65 && iKeyascii <= 90 || iKeyascii >= 97 && iKeyascii <= 122 || iKeyascii < 47 && iKeyascii > 57 || iKeyascii == 8 || iKeyascii == 46)
                blnValue = false;
            else
                blnValue = true;

            return blnValue;
        }

        /// <summary>
        /// To Gtener OrderCode
        /// </summary>
        /// <param name="valveModelID"></param>
        /// <returns></returns>
        public string OrderCodeCombination(int valveModelID)
        {
            string sValue = "";

            // The order code is looked up only when both BallID and BallSteamID in
            // ValveConfigStore are set; if either is 0 the result is an empty string.
            if (ValveConfigStore.Instance().BallID != 0
                && ValveConfigStore.Instance().BallSteamID != 0)
            {
                sQuery = @" SELECT OrderCode FROM OrderCode_ref WHERE ValveModelID=" + valveModelID
                                     + @" AND (BallID=" + ValveConfigStore.Instance().BallID
                                     + @" AND BallSteamID=" + ValveConfigStore.Instance().BallSteamID + @") ";
                // No matching row gives an empty string through Convert.ToString.
                sValue = Convert.ToString(GetQueryValue(sQuery, clmelvoLinVeriables.objclmelvoLinVariables.sInputConnString));
            }

            return sValue;
        }
        /// <summary>
        /// Rebuilds the global order code after one option changes. The code is split on '-', the
        /// segment for the changed attribute is replaced and the parts are joined again. The
        /// segment position comes from clmelvoLinVeriables.OrderCode. "#" marks a segment with no
        /// matching code.
        /// </summary>
        public void GenOrderCode(ComboBox cmbBox, int valveModelID, string sAttributeNameID)
        {
            // Only model IDs 105 to 109 rebuild the code segment by segment; any other model
            // resets it to eight "#" segments.
            if (valveModelID == 105 || valveModelID == 106
                || valveModelID == 107 || valveModelID == 108 || valveModelID == 109)
            {
                // The code is split before the empty check below; an empty code leaves the global
                // value untouched and returns.
                string[] Value = clmelvoLinVeriables.objclmelvoLinVariables.sOrderCode.Split('-');

                if (clmelvoLinVeriables.objclmelvoLinVariables.sOrderCode == "")
                    return;

                // The first segment is rewritten from the model ID on every call, whatever it held
                // before.
                if (valveModelID == 105) Value[0] = "7000S";
                if (valveModelID == 106) Value[0] = "8000S";
                if (valveModelID == 107) Value[0] = "FP";
                if (valveModelID == 108)
                {
                    Value[0] = "SP";
                }
                if (valveModelID == 109)
                {
                    Value[0] = "HP";
                }



                if (sAttributeNameID == "BodyMaterialID")
                {
                    // Each attribute branch looks up OrderCode_ref by model and the combo's
                    // selected value, and a null SelectedValue converts to 0; if the code were
                    // "7000S-A-B" and the BodyMaterialID segment index 1, a lookup returning "C"
                    // would give "7000S-C-B".
                    sQuery = @" SELECT OrderCode FROM OrderCode_ref WHERE ValveModelID=" + valveModelID
                                               + @" AND " + sAttributeNameID + "= " + Convert.ToInt16(cmbBox.SelectedValue);
                    string sOrd = Convert.ToString(GetQueryValue(sQuery, clmelvoLinVeriables.objclmelvoLinVariables.sInputConnString));
                    // An index past the end of the split code throws out of this method; among the
                    // branches, only BodySealsID catches errors.
                    Value[(Convert.ToInt16(clmelvoLinVeriables.OrderCode.BodyMaterialID))] = sOrd == "" ? "#" : sOrd;

                }
                else if (sAttributeNameID == "ActOperatorID")
                {
                    sQuery = @" SELECT OrderCode FROM OrderCode_ref WHERE ValveModelID=" + valveModelID
                                                + @" AND " + sAttributeNameID + "= " + Convert.ToInt16(cmbBox.SelectedValue);
                    string sOrd = Convert.ToString(GetQueryValue(sQuery, clmelvoLinVeriables.objclmelvoLinVariables.sInputConnString));
                    Value[(Convert.ToInt16(clmelvoLinVeriables.OrderCode.ActOperatorID))] = sOrd == "" ? "#" : sOrd;

                }
                else if (sAttributeNameID == "BallID")
                {

                    // BallID and BallSteamID changes write the same segment, the BallID position,
                    // because OrderCodeCombination looks the code up from both selections
                    // together.
                    string sOrd = OrderCodeCombination(valveModelID);
                    Value[(Convert.ToInt16(clmelvoLinVeriables.OrderCode.BallID))] = sOrd == "" ? "#" : sOrd;
                }
                else if (sAttributeNameID == "BallSteamID")
                {

                    string sOrd = OrderCodeCombination(valveModelID);
                    Value[(Convert.ToInt16(clmelvoLinVeriables.OrderCode.BallID))] = sOrd == "" ? "#" : sOrd;
                }
                else if (sAttributeNameID == "BodySealsID")
                {
                    sQuery = @" SELECT OrderCode FROM OrderCode_ref WHERE ValveModelID=" + valveModelID
                                              + @" AND " + sAttributeNameID + "= " + Convert.ToInt16(cmbBox.SelectedValue);
                    try
                    {
                        string sOrd = Convert.ToString(GetQueryValue(sQuery, clmelvoLinVeriables.objclmelvoLinVariables.sInputConnString));
                        Value[(Convert.ToInt16(clmelvoLinVeriables.OrderCode.BodySealsID))] = sOrd == "" ? "#" : sOrd;
                    }
                    catch
                    {
                    }
                }
                else if (sAttributeNameID == "EndConnectionID")
                {


                    // End-connection codes are first sought for the current rating; the count
                    // decides whether the rating filter is kept or the lookup falls back to model
                    // and end connection alone.
                    sQuery = @" SELECT count(1) FROM OrderCode_ref WHERE ValveModelID=" + valveModelID +
                        @" AND RatingID = " + ValveConfigStore.Instance().RatingID + @"  AND  " + sAttributeNameID + "= " + Convert.ToInt16(cmbBox.SelectedValue);
                    int cnt = Convert.ToInt32(GetQueryValue(sQuery, clmelvoLinVeriables.objclmelvoLinVariables.sInputConnString));
                    if (cnt > 0)
                    {
                        sQuery = @" SELECT OrderCode FROM OrderCode_ref WHERE ValveModelID=" + valveModelID +
                         @" AND RatingID = " + ValveConfigStore.Instance().RatingID + @"  AND  " + sAttributeNameID + "= " + Convert.ToInt16(cmbBox.SelectedValue);
                    }
                    else
                    {
                        sQuery = @" SELECT OrderCode FROM OrderCode_ref WHERE ValveModelID=" + valveModelID
                                                                       + @" AND " + sAttributeNameID + "= " + Convert.ToInt16(cmbBox.SelectedValue);
                    }
                    string sOrd = Convert.ToString(GetQueryValue(sQuery, clmelvoLinVeriables.objclmelvoLinVariables.sInputConnString));
                    if (valveModelID == 107 || valveModelID == 108 || valveModelID == 109)
                    {
                        // For models 107 to 109 with end-connection value 105, the segment becomes
                        // "#" unless the first service-condition row's PipeInschID is also "105";
                        // an empty dtServiceCondition throws here.
                        if (Convert.ToInt16(cmbBox.SelectedValue) == 105)
                        {
                            string scode = clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["PipeInschID"].ToString();
                            if (scode != "105")
                            {
                                sOrd = "#";
                            }
                        }
                    }
                    Value[(Convert.ToInt16(clmelvoLinVeriables.OrderCode.EndConnectionID))] = sOrd == "" ? "#" : sOrd;
                }
                else if (sAttributeNameID == "SeatMaterialID")
                {
                    sQuery = @" SELECT OrderCode FROM OrderCode_ref WHERE ValveModelID=" + valveModelID
                                               + @" AND " + sAttributeNameID + "= " + Convert.ToInt16(cmbBox.SelectedValue);
                    string sOrd = Convert.ToString(GetQueryValue(sQuery, clmelvoLinVeriables.objclmelvoLinVariables.sInputConnString));
                    Value[(Convert.ToInt16(clmelvoLinVeriables.OrderCode.SeatMaterialID))] = sOrd == "" ? "#" : sOrd;
                }
                else if (sAttributeNameID == "ValveSizeID")
                {
                    sQuery = @" SELECT OrderCode FROM OrderCode_ref WHERE ValveModelID=" + valveModelID
                                              + @" AND " + sAttributeNameID + "= " + Convert.ToInt16(cmbBox.SelectedValue);
                    string sOrd = Convert.ToString(GetQueryValue(sQuery, clmelvoLinVeriables.objclmelvoLinVariables.sInputConnString));

                    Value[(Convert.ToInt16(clmelvoLinVeriables.OrderCode.ValveSizeID))] = sOrd == "" ? "#" : sOrd;
                }

                // The segments are joined back with '-' in their original order, so an update
                // never changes the number of segments.
                clmelvoLinVeriables.objclmelvoLinVariables.sOrderCode = "";

                for (int f = 0; f < Value.Length; f++)
                {
                    if (f == 0)
                        clmelvoLinVeriables.objclmelvoLinVariables.sOrderCode = Value[f];
                    else
                        clmelvoLinVeriables.objclmelvoLinVariables.sOrderCode =
                            clmelvoLinVeriables.objclmelvoLinVariables.sOrderCode + "-" + Value[f];
                }
            }
            else
            {
                // Only this branch copies the order code to ValveConfigStore; the rebuild above
                // updates just the global variable.
                clmelvoLinVeriables.objclmelvoLinVariables.sOrderCode = "#-#-#-#-#-#-#-#";
                ValveConfigStore.Instance().OrderCode = clmelvoLinVeriables.objclmelvoLinVariables.sOrderCode;
            }
        }

        public string GetResourceSymbol(string sLanguage)
        {
            string sCulture = string.Empty;
            // Maps a language name to a .NET culture name; unmatched names, null included, fall
            // back to en-US.
            switch (sLanguage)
            {
                case "English":
                    {
                        sCulture = "en-US";
                        break;
                    }
                case "Spanish":
                    {
                        sCulture = "es-ES";
                        break;
                    }
                case "Portuguese":
                    {
                        sCulture = "pt-BR";
                        break;

                    }
                case "French":
                    {
                        sCulture = "fr-FR";
                        break;

                    }
                case "German":
                    {
                        sCulture = "de-DE";
                        break;
                    }
                case "China":
                    {
                        sCulture = "zh-CN";
                        break;
                    }
                default:
                    {
                        sCulture = "en-US";
                        break;

                    }
            }
            return sCulture;
        }


        /// <summary>
        /// This function will return the BrandName of Product based on  BrandID
        /// </summary>
        /// <param name="sBrandId"></param>
        /// <returns></returns>
        public string GetBrandNameFromId(string sBrandId)
        {
            string sBrandName = string.Empty;
            try
            {
                // The ID is inserted into the SQL text as given, so it has to be a numeric string;
                // a failed lookup leaves an empty name.
                string sQuery = "SELECT Brand" +
                                " FROM Brand_Ref" +
                                " WHERE BrandID=" + sBrandId;
                sBrandName = Convert.ToString(GetQueryValue(sQuery, clmelvoLinVeriables.objclmelvoLinVariables.sInputConnString));
                // The ID is trimmed only for this comparison, so " 100 " also maps to "Other"
                // whatever Brand_Ref holds.
                if (sBrandId.Trim() == "100")
                    sBrandName = "Other"; // make sure this description is same when doing filter to load properties of 'Other'
            }
            catch (Exception ex)
            {

            }
            return sBrandName;
        }


        /// <summary>
        /// This function will return the BrandId of Brand Name
        /// </summary>
        /// <param name="sBrandName"></param>
        /// <returns></returns>
        public int GetBrandIdFromName(string sBrandName)
        {
            string sBrandID = "0";
            try
            {
                // Quotes are doubled as in the other name lookups; the query runs on the shared
                // input connection, which that GetQueryValue overload opens if closed and leaves
                // open.
                string sQuery = "SELECT BrandID FROM Brand_Ref WHERE Brand='" + (sBrandName ?? "").Replace("'", "''") + "' ";
                sBrandID = Convert.ToString(GetQueryValue(sQuery, clmelvoLinVeriables.objclmelvoLinVariables.objOleDbConnInput));
            }

            catch { }
            // A missing brand gives an empty string and becomes 0; int.Parse sits outside the try,
            // so a non-numeric value would throw to the caller.
            if (sBrandID == "")
                sBrandID = "0";
            return int.Parse(sBrandID);
        }


        public string GetBrandForProduct(int iLineIndexId, int iProductTypeID)
        {
            string sSql = "";
            string sValue = "";
            string sBrandId = "";
            try
            {
                // The brand ID is read from the project database's LineIndex row and resolved to a
                // name in the input database through GetBrandNameFromId; a missing row yields an
                // empty ID, the name query fails and reports it, and the result is empty.
                sSql = "SELECT BrandID FROM LineIndex WHERE LineItemID = " + iLineIndexId;
                sBrandId = Convert.ToString(GetQueryValue(sSql, clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString));

                sValue = this.GetBrandNameFromId(sBrandId);

            }
            catch (Exception ex)
            {
            }
            return sValue;
        }

        public string GetValveModelForProduct(int iLineIndexId, int iProductTypeID)
        {
            string sSql = "";
            string sValue = "";
            string sValveModelId = "";
            int iRevision = 0;
            string sTableName = "";

            try
            {
                // Both branches run the same three lookups: the product's table name from
                // ProductType_Ref in the input database, the highest Revision for the line item
                // from Selection in the project database, and the ValveModelID stored in that
                // table for that revision.
                if (iProductTypeID == 101)
                {
                    sSql = "SELECT TableName "
                           + " FROM ProductType_Ref"
                           + " WHERE ProductTypeId = " + iProductTypeID;
                    sTableName = Convert.ToString(GetQueryValue(sSql, clmelvoLinVeriables.objclmelvoLinVariables.sInputConnString));
                    sSql = "select Max(Revision) FROM Selection WHERE LineItemID=" + iLineIndexId;
                    // If Selection has no rows for the line item, MAX gives a database null,
                    // Convert.ToInt32 throws, and the method returns an empty string.
                    iRevision = Convert.ToInt32(GetQueryValue(sSql, clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString));
                    sSql = "SELECT ValveModelID "
                            + " FROM " + sTableName
                            + " WHERE LineItemID = " + iLineIndexId + " AND Revision=" + iRevision;
                    sValveModelId = Convert.ToString(GetQueryValue(sSql, clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString));

                    // For product type 101 this condition holds, so the model name is resolved
                    // here; an empty ID is looked up as 0.
                    if (iProductTypeID != 102)
                        sValue = this.GetValveModel(Convert.ToInt32(sValveModelId == "" ? "0" : sValveModelId));
                }
                else
                {
                    sSql = "SELECT TableName "
                           + " FROM ProductType_Ref"
                           + " WHERE ProductTypeId = " + iProductTypeID;
                    sTableName = Convert.ToString(GetQueryValue(sSql, clmelvoLinVeriables.objclmelvoLinVariables.sInputConnString));
                    sSql = "select Max(Revision) FROM Selection WHERE LineItemID=" + iLineIndexId;
                    iRevision = Convert.ToInt32(GetQueryValue(sSql, clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString));
                    sSql = "SELECT ValveModelID "
                           + " FROM " + sTableName
                           + " WHERE LineItemID = " + iLineIndexId + " AND Revision=" + iRevision;
                    sValveModelId = Convert.ToString(GetQueryValue(sSql, clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString));

                    if (iProductTypeID != 101)
                        sValue = this.GetValveModel(Convert.ToInt32(sValveModelId == "" ? "0" : sValveModelId));
                }

            }
            catch (Exception ex)
            {
            }
            // Every path through this test returns sValue, so the result is the valve model name,
            // or empty if any lookup failed.
            if (iProductTypeID == 101)
                if (iProductTypeID != 102)
                    return sValue;
                else
                    return sValveModelId;
            else
                if (iProductTypeID != 101)
                    return sValue;
                else
                    return sValveModelId;

        }


        public string GetValveModel(int iValveModelid)
        {
            string sSql = "";
            string sValue = "";
            try
            {
                sSql = "SELECT ValveModel "
                       + " FROM ValveModel_Ref"
                       + " WHERE ValveModelID = " + iValveModelid;
                DataTable dt = new DataTable();
                // FillDataTable returns a copy, so reading the first row's ValveModel column does
                // not depend on the shared dt field; no row gives an empty string.
                dt = FillDataTable(sSql, clmelvoLinVeriables.objclmelvoLinVariables.sInputConnString);
                if (dt != null && dt.Rows.Count > 0)
                {
                    sValue = dt.Rows[0]["ValveModel"].ToString();
                }
                dt = null;


            }
            catch (Exception ex)
            {
            }
            return sValue;
        }
        public string GetProductType(int iProductTypeID)
        {
            string sSql = "";
            string sValue = string.Empty;
            try
            {
                sSql = "SELECT ProductType "
                       + " FROM ProductType_Ref"
                       + " WHERE ProductTypeId = " + iProductTypeID;
                // An unknown ID or a failed query gives an empty string.
                sValue = Convert.ToString(GetQueryValue(sSql, clmelvoLinVeriables.objclmelvoLinVariables.sInputConnString));

            }
            catch (Exception ex)
            {
            }
            return sValue;
        }

        public static DialogResult InputBox(string title, string promptText, ref string value)
        {
            // Builds a modal prompt in code and returns OK or Cancel; value receives the box text
            // afterwards even when the user cancels.
            Form form = new Form();
            Panel panel1 = new Panel();
            Label label = new Label();
            TextBox textBox = new TextBox();
            Button buttonOk = new Button();
            Button buttonCancel = new Button();
            textBox.BorderStyle = BorderStyle.FixedSingle;

            form.ShowInTaskbar = false;


            form.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);

            panel1.AutoSize = true;

            // A coloured band across the top of the dialog, 300 by 20 pixels, which is the first
            // control added.
            panel1.BackColor = Color.FromArgb(215, 24, 42);

            panel1.Size = new Size(300, 20);
            form.Text = title;
            label.Text = promptText;
            textBox.Text = value;
            textBox.Top = label.Bottom;

            buttonOk.Text = "OK";
            buttonCancel.Text = "Cancel";
            buttonOk.DialogResult = DialogResult.OK;
            buttonCancel.DialogResult = DialogResult.Cancel;

            label.SetBounds(9, 20, 372, 13);
            label.Font = new Font(new FontFamily("Verdana"), label.Font.Size);
            textBox.SetBounds(12, label.Bottom + 20, 372, 20);
            textBox.Font = new Font(new FontFamily("Verdana"), 8f);
            // Input is capped at 70 characters.
            textBox.MaxLength = 70;
            buttonOk.SetBounds(228, textBox.Bottom + 20, 75, 23);
            buttonCancel.SetBounds(309, textBox.Bottom + 20, 75, 23);

            label.AutoSize = true;
            textBox.Anchor = textBox.Anchor | AnchorStyles.Right;
            textBox.BackColor = Color.White;
            buttonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            // The height comes from the label and text box plus 90 pixels for buttons and margins;
            // the width is reset below, once controls are added, to at least 300 or wide enough
            // for the label.
            form.ClientSize = new Size(396, label.Height + textBox.Height + 90);
            form.Controls.AddRange(new Control[] { panel1, label, textBox, buttonOk, buttonCancel });
            form.ClientSize = new Size(Math.Max(300, label.Right + 10), form.ClientSize.Height);
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterScreen;
            // The label is moved 10 pixels down after the form size is fixed.
            label.Location = new Point(label.Location.X, label.Location.Y + 10);
            form.MinimizeBox = false;
            form.MaximizeBox = false;

            form.AcceptButton = buttonOk;
            form.CancelButton = buttonCancel;
            textBox.Focus();

            // ShowDialog blocks until the form closes; AcceptButton and CancelButton let Enter and
            // Escape act as OK and Cancel.
            DialogResult dialogResult = form.ShowDialog();
            value = textBox.Text;
            form.Dispose();
            form = null;

            return dialogResult;
        }

        public static DialogResult InputDialogBox(string title, string promptText, ref string value)
        {
            // Variant prompt for a size in inches: the prompt text is fixed, a second label shows
            // "inches", input is capped at 3 characters and key presses go through
            // textBox_KeyPress, so only whole numbers of up to three digits can be typed.
            Form form = new Form();
            Panel panel1 = new Panel();
            Label label = new Label();
            Label label1 = new Label();
            TextBox textBox = new TextBox();

            Button buttonOk = new Button();
            Button buttonCancel = new Button();
            textBox.BorderStyle = BorderStyle.FixedSingle;

            form.ShowInTaskbar = false;


            form.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);

            panel1.AutoSize = true;

            panel1.BackColor = Color.FromArgb(215, 24, 42);

            panel1.Size = new Size(300, 20);
            form.Text = title;
            label.Text = "Please Enter Valve Size."; // Please Enter Valve Size
            textBox.Text = value;
            textBox.Top = label.Bottom;
            // The unit label is added on its own before the other controls; its text and bounds
            // are set further down.
            form.Controls.Add(label1);
            buttonOk.Text = "OK";
            buttonCancel.Text = "Cancel";
            buttonOk.DialogResult = DialogResult.OK;
            buttonCancel.DialogResult = DialogResult.Cancel;

            label.SetBounds(20, 20, 372, 13);
            label.Font = new Font(new FontFamily("Verdana"), label.Font.Size);
            textBox.SetBounds(25, label.Bottom + 20, 250, 20);
            label1.Text = "inches";
            label1.SetBounds(180, label.Bottom + 20, 40, 20);
            label1.Visible = true;
            textBox.Font = new Font(new FontFamily("Verdana"), 8f);
            textBox.MaxLength = 3;
            buttonOk.SetBounds(120, textBox.Bottom + 20, 75, 23);
            buttonCancel.SetBounds(210, textBox.Bottom + 20, 75, 23);

            label1.AutoSize = true;
            label.AutoSize = true;
            textBox.Anchor = textBox.Anchor | AnchorStyles.Right;
            textBox.BackColor = Color.White;
            buttonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            form.ClientSize = new Size(396, label.Height + textBox.Height + 90);

            form.Controls.AddRange(new Control[] { panel1, label, textBox, buttonOk, buttonCancel });
            form.ClientSize = new Size(Math.Max(300, label.Right + 10), form.ClientSize.Height);
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterScreen;
            label.Location = new Point(label.Location.X, label.Location.Y + 10);
            form.MinimizeBox = false;
            form.MaximizeBox = false;

            form.AcceptButton = buttonOk;
            form.CancelButton = buttonCancel;
            textBox.Focus();

            // The handler is attached before ShowDialog so it filters every key typed into the
            // box.
            textBox.KeyPress += new KeyPressEventHandler(textBox_KeyPress);


            DialogResult dialogResult = form.ShowDialog();
            value = textBox.Text;
            form.Dispose();
            form = null;

            return dialogResult;
        }


        private static void textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Control keys such as backspace and digits pass; every other character, the point
            // included, is marked handled and never reaches the box, so typing "2.5" leaves "25".
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }

            // decimal point is not allowed
            if (e.KeyChar == '.')
            {
                e.Handled = true;
            }
        }


    }
}
