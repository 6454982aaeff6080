/*
 * Builds the spec-sheet PDF for the line items ticked in the grid. It also resolves the stored IDs
 * of those items into printable text from the reference database. The PDF button handler checks
 * the selections first. It then loads the project tables through GetData and counts the sheets
 * that will be produced. It writes one sheet per item and report into a hidden temporary folder,
 * and merges the sorted files into one PDF. The check-box handlers keep the "select all" boxes and
 * their individual boxes in step, using the IsSelectAllReport and IsSelectAllLineItem flags to
 * stop the two from re-triggering each other. The lookup helpers share the form-level sQuery
 * field, and GetCvCurveId reads several form fields that must be set before it runs.
 */
#region USING DIRECTIVES
using System;
using System.Text;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Data;
using melvoLin;
using SSizing;
using Microsoft.Reporting.WinForms;
using System.Web;
#endregion USING DIRECTIVES
#region NAMESPACE
namespace MelvaRo.Forms
{
#region CLASS frmSpecSheet
/// <summary>
/// <para>Remarks   : 
/// This class is used for specsheet generation</para>
/// </summary>
public partial class frmSpecSheet : Form
#endregion CLASS frmSpecSheet
{

    #region PUBLIC METHODS - Get Attribute Value

    /// <summary>
    /// <para>Remarks   : This method Get Value of Attribute</para>
    /// </summary>  
    /// <param name="iLineItemID">iLineItemId</param>  
    /// <param name="sAttriColName">sAttriColName</param>  
    /// <param name="sCustomText">sCustomText</param>  
    /// <param name="sUOM">sUOM</param>  
    /// <param name="sTableName">sTableName</param>  
    /// <param name="sRefTableName">sRefTableName</param> 
    /// <param name="sAttributeId">sAttributeId</param>  
    /// <returns>string</returns>
    public string GetAttributeValue(int iLineItemID, string sAttriColName, string sUOM, string sCustomText, string sTableName, string sRefTableName, string sAttributeId)
    {
        // Stays empty unless a lookup succeeds, so a caught exception or a "Custom" text makes the
        // method return the empty string.
        string sReturnValue = "";
        DataTable dt = new DataTable();
        DataTable dtTemp = new DataTable();
        // Overwrites the shared sProjectConnString field on every call, even though the
        // custom-text query below asks for the project path again itself.
        sProjectConnString = clmelvoLinVeriables.objclmelvoLinVariables.GetProjectFilePath();
        object objReturn = "";

        try
        {
            // When a custom-text column is named, that column from the project database takes
            // priority over the reference-table lookup. Its value is used only when it holds real
            // text.
            if (!string.IsNullOrEmpty(sCustomText))
            {
                // Reads the custom column for the line item at the highest revision that the
                // Actuator table holds for that line item, whichever table sTableName names.
                sQuery = " SELECT " + sCustomText + " FROM " + sTableName + " WHERE LineItemID = " + iLineItemID + " AND Revision = ( SELECT  Max(Revision) FROM Actuator WHERE LineItemID = " + iLineItemID + ")";
                dt = MelvaRo.Classes.clsObjectClass.objclsCommon.FillDataTable(sQuery, clmelvoLinVeriables.objclmelvoLinVariables.GetProjectFilePath());

                if (dt.Rows.Count > 0)
                {
                    // A value of "", "-", "Custom" or "Other" is not used here. "Custom" and
                    // "Other" end the method with an empty result, while "" and "-" fall through
                    // to the ID lookup below.
                    if (dt.Rows[0][0].ToString() != "" && dt.Rows[0][0].ToString() != "-" && dt.Rows[0][0].ToString() != "Custom" && dt.Rows[0][0].ToString() != "Other")
                    {
                        // Only the CustomValveSize column gets a trailing double quote appended
                        // before HTML decoding, so a stored "4" prints as 4".
                        if (sCustomText == "CustomValveSize")
                            return HttpUtility.HtmlDecode(dt.Rows[0][0].ToString() + "\"");
                        else
                            return HttpUtility.HtmlDecode(dt.Rows[0][0].ToString());
                    }
                    else if (dt.Rows[0][0].ToString() == "Custom" || dt.Rows[0][0].ToString() == "Other")
                    {
                        // Returns "" at once, so the reference-table lookup is skipped for custom
                        // or other entries.
                        return sReturnValue;
                    }
                }
            }
            // Each branch builds a single-value query against the reference tables. The branches
            // are tested in order, so the first matching column name or unit decides the query.
            if (sAttriColName == "ApplicationID")
            {
                // A blank or whitespace-only sAttributeId becomes 0 here and in most branches, so
                // the query still parses and simply finds no matching ID.
                sQuery = " SELECT Application FROM   " + sRefTableName + " WHERE  AppID = " + (sAttributeId.Trim() != "" ? sAttributeId.Trim() : "0");
            }
            else if (sAttriColName == "FluidName")
            {
                // Fluid names come from one of two fixed tables, chosen by the reference-table
                // name that is passed in. Both tables read the same print-description column.
                if (sRefTableName == "NISTFluidList_Ref")
                {
                    sQuery = " SELECT FluidNamePrintDesc FROM   NISTFluidList_Ref WHERE  FluidID = " + (sAttributeId.Trim() != "" ? sAttributeId.Trim() : "0");
                }
                else
                {
                    sQuery = " SELECT FluidNamePrintDesc FROM   FluidName_Ref WHERE  FluidID = " + (sAttributeId.Trim() != "" ? sAttributeId.Trim() : "0");
                }
            }


            else if (sAttriColName == "ActType")
            {
                // Uses the column-name-plus-"PrintDesc" pattern, but keys on ActTypeID rather than
                // the generic "<column>ID" that the final branch would build.
                sQuery = " SELECT " + sAttriColName + "PrintDesc FROM   " + sRefTableName + " WHERE  ActTypeID = " + (sAttributeId.Trim() != "" ? sAttributeId.Trim() : "0"); ;
            }
            else if (sAttriColName == "ActManufacturer")
            {
                sQuery = " SELECT " + sAttriColName + "PrintDesc FROM   " + sRefTableName + " WHERE  ActManufacturerID = " + (sAttributeId.Trim() != "" ? sAttributeId.Trim() : "0"); ;
            }
            else if (sAttriColName == "FluidType")
            {
                // Here sAttributeId is trimmed with a 0 fallback, like most other branches.
                sQuery = " SELECT FLUID_TYPE  FROM   FluidType_Ref  WHERE  FLUID_TYPE_ID = " + (sAttributeId.Trim() != "" ? sAttributeId.Trim() : "0");
            }
            else if (sAttriColName == "Factor")
            {
                // Keys the factor on MediaID, taking sAttributeId exactly as passed.
                sQuery = " SELECT Factor  FROM   ActApplicationFactors_Ref  WHERE  MediaID = " + sAttributeId;
            }
            else if (sAttriColName == "ValveTypeID")
            {
                // Returns the valve type ID stored on the valve model row rather than a print
                // text.
                sQuery = " SELECT " + sAttriColName + " FROM   " + sRefTableName + " WHERE  ValveModelID = " + (sAttributeId.Trim() != "" ? sAttributeId.Trim() : "0"); ;
            }
            else if (sAttriColName == "ValveTypeALL")
            {
                // Joins the valve model to its valve type so that the printable type text comes
                // back from a model ID in one query.
                sQuery = " SELECT ValveTypePrintDesc   FROM   ValveModel_Ref m INNER JOIN  ValveType_Ref t     ON  m.ValveTypeID=t.ValveTypeID  WHERE  ValveModelID = " + (sAttributeId.Trim() != "" ? sAttributeId.Trim() : "0");
            }
            else if (sUOM == "Nm")
            {
                // Reached only when none of the named columns above matched and the unit is "Nm".
                // The torque is then read from its own table, whatever sAttriColName is.
                sQuery = " SELECT ActBAvlTorqueElecNmPrintDesc   FROM   ActBAvlTorqueElec_Ref  WHERE  ActBAvlTorqueElecID = " + (sAttributeId.Trim() != "" ? sAttributeId.Trim() : "0");
            }
            else if (sAttriColName == "PulpType")
            {
                sQuery = " SELECT PulpTYPE  FROM   PulpTYPE_Ref  WHERE  PulpID = " + sAttributeId;
            }
            else
            {
                // Generic pattern, with a metric or inch column chosen by unit. For example,
                // column "ValveSize", table "ValveSize_Ref", ID " 12 " and unit "mm" give "SELECT
                // ValveSizeMM FROM ValveSize_Ref WHERE ValveSizeID = 12".
                sQuery = " SELECT " + sAttriColName + "PrintDesc FROM   " + sRefTableName + " WHERE  " + sAttriColName + "ID = " + (sAttributeId.Trim() != "" ? sAttributeId.Trim() : "0"); ;
                // The unit checks replace the PrintDesc query just built, so "mm" and "in" read
                // the unit-specific column instead of the print description.
                if (sUOM == "mm")
                    sQuery = " SELECT " + sAttriColName + "MM FROM   " + sRefTableName + " WHERE  " + sAttriColName + "ID = " + (sAttributeId.Trim() != "" ? sAttributeId.Trim() : "0");
                else if (sUOM == "in")
                    sQuery = " SELECT " + sAttriColName + "in FROM   " + sRefTableName + " WHERE  " + sAttriColName + "ID = " + (sAttributeId.Trim() != "" ? sAttributeId.Trim() : "0");

            }
            // Reference lookups run against the input database, while the custom-text read above
            // used the project file.
            objReturn = MelvaRo.Classes.clsObjectClass.objclsCommon.GetQueryValue(sQuery, clmelvoLinVeriables.objclmelvoLinVariables.sInputConnString);
            if (objReturn != null)
                sReturnValue = objReturn.ToString();
            // Decodes HTML entities stored in the reference text before it is printed.
            sReturnValue = HttpUtility.HtmlDecode(sReturnValue);
            // A looked-up "Custom" entry prints as blank, matching the custom-text handling above.
            if (sReturnValue == "Custom")
                sReturnValue = "";
        }
        catch (Exception varException)
        {
            // The error is shown to the user instead of being rethrown, and the method still
            // returns whatever sReturnValue held at the moment of failure.
            frmMsgBox.Show(varException.Message + "clsSpecSheet : GetAttributeValue(), LineID: " + iLineItemID + ", \nAttributeColName:" + sAttriColName, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
        }
        finally
        {
            dt = null;
            dtTemp = null;
            // sQuery is a form-level field shared by every lookup in this class, so it is cleared
            // once the call finishes.
            sQuery = null;
        }
        return sReturnValue;
    }

    #endregion PUBLIC METHODS - Get Attribute Value

    #region EVENTS

    #region EVENT - chkSelectAllReports_CheckedChanged

    /// <summary>
    /// <para>Remarks   : This event is Checks all Report Sheet.</para>
    /// </summary>  
    /// <param name="sender">sender</param>  
    /// <param name="e">e</param>  
    /// <returns>void</returns>
    /// <example>
    /// This example is used to call chkSelectAllReports_CheckedChanged() function
    /// <code>
    /// private void chkSelectAllReports_CheckedChanged(object sender, EventArgs e)
    /// {
    ///  if (IsSelectAllReport)
    ///     {
    ///         if (chkSelectAllReports.Checked)
    ///         {
    ///             chkSpecSheet.Checked = true;
    ///             chkSizeCalSheet.Checked = true;
    ///             chkActuatorSizingSheet.Checked = true;
    ///         }
    ///         else
    ///         {
    ///             chkSpecSheet.Checked = false;
    ///             chkSizeCalSheet.Checked = false;
    ///             chkActuatorSizingSheet.Checked = false;
    ///         }
    ///     }
    /// }
    /// </code>
    /// </example>
    private void chkSelectAllReports_CheckedChanged(object sender, EventArgs e)
    {
        // IsSelectAllReport is false while ChangeSelectAllReport sets this box itself. Without
        // this check, that update would tick or clear all three report boxes again.
        if (IsSelectAllReport)
        {
            // Copies the select-all state onto each of the three report boxes.
            if (chkSelectAllReports.Checked)
            {
                chkSpecSheet.Checked = true;
                chkSizeCalSheet.Checked = true;
                chkActuatorSizingSheet.Checked = true;
            }
            else
            {
                chkSpecSheet.Checked = false;
                chkSizeCalSheet.Checked = false;
                chkActuatorSizingSheet.Checked = false;
            }
        }
    }
    #endregion EVENT - chkSelectAllReports_CheckedChanged

    #region EVENT - ChangeSelectAllReport

    /// <summary>
    /// <para>Remarks   : This Function is used to change Select all checkbox</para>
    /// </summary>  
    /// <returns>void</returns>
    /// <example>
    /// This example is used to call ChangeSelectAllReport() function
    /// <code>
    /// private void chkSpecSheet_Click(object sender, EventArgs e)  
    /// {  
    ///   ChangeSelectAllReport();  
    /// }  
    /// </code>
    /// </example>
    private void ChangeSelectAllReport()
    {
        // Turns off the propagation in chkSelectAllReports_CheckedChanged before the select-all
        // box is changed from code.
        IsSelectAllReport = false;
        // The select-all box is ticked only when all three report boxes are ticked, so clearing
        // any one of them clears it.
        if (chkSpecSheet.Checked && chkSizeCalSheet.Checked && chkActuatorSizingSheet.Checked)
            chkSelectAllReports.Checked = true;
        else
            chkSelectAllReports.Checked = false;
        // Restores propagation so that a user's click on the select-all box still drives the three
        // boxes.
        IsSelectAllReport = true;
    }
    #endregion EVENT - ChangeSelectAllReport

    #region EVENT - chkSpecSheet_Click

    /// <summary>
    /// <para>Remarks   : This event is to check the SpecSheet Click</para>
    /// </summary>  
    /// <param name="sender">sender</param>  
    /// <param name="e">e</param>  
    /// <returns>void</returns>
    /// <example>
    /// This example is used to call chkSpecSheet_Click() function
    /// <code>
    /// private void chkSpecSheet_Click(object sender, EventArgs e)  
    /// {  
    ///   ChangeSelectAllReport();  
    /// }  
    /// </code>
    /// </example>
    private void chkSpecSheet_Click(object sender, EventArgs e)
    {
        // Recomputes the select-all box after each user click on this report box.
        ChangeSelectAllReport();
    }
    #endregion EVENT - chkSpecSheet_Click

    #region EVENT - chkSizeCalSheet_Click

    /// <summary>
    /// <para>Remarks   : This event is to check Sizing CalSheet Click</para>
    /// </summary>  
    /// <param name="sender">sender</param>  
    /// <param name="e">e</param>  
    /// <returns>void</returns>
    /// <example>
    /// This example is used to call chkSizeCalSheet_Click() function
    /// <code>
    /// private void chkSizeCalSheet_Click(object sender, EventArgs e)  
    /// {  
    ///   ChangeSelectAllReport();  
    /// }  
    /// </code>
    /// </example>
    private void chkSizeCalSheet_Click(object sender, EventArgs e)
    {
        // Recomputes the select-all box after each user click on this report box.
        ChangeSelectAllReport();
    }
    #endregion EVENT - chkSizeCalSheet_Click

    #region EVENT - gLineItem_FetchCellStyle
    /// <summary>
    /// <para>Remarks   : This event is used to change the LineIndex icon.</para>
    /// </summary>  
    /// <param name="sender">sender</param>  
    /// <param name="e">e</param>  
    /// <returns>void</returns>
    /// <example>
    /// This example is used to call gLineItem_FetchCellStyle() function
    /// <code>
    /// private void gLineItem_FetchCellStyle(object sender, C1.Win.C1TrueDBGrid.FetchCellStyleEventArgs e)  
    /// {  
    ///     if (((object)gLineItem[e.Row, 3]).ToString() == "1")  
    ///           e.CellStyle.ForegroundImage = imgValInval.Images["Ind_green.png"];  
    ///     else if (((object)gLineItem[e.Row, 3]).ToString()== "0")  
    ///        e.CellStyle.ForegroundImage = imgValInval.Images["Ind_red.png"];  
    ///     else if (((object)gLineItem[e.Row, 3]).ToString() == "2")  
    ///        e.CellStyle.ForegroundImage = imgValInval.Images["Ind_yellow.png"];  
    /// }  
    /// </code>
    /// </example>
    private void gLineItem_FetchCellStyle(object sender, C1.Win.C1TrueDBGrid.FetchCellStyleEventArgs e)
    {
        // Picks the row's indicator image from the text in column 3: "1" green, "0" red, "2"
        // yellow. Any other value leaves the image unset.
        if (gLineItem[e.Row, 3].ToString() == "1")
            e.CellStyle.ForegroundImage = imgValInval.Images["Ind_green.png"];
        else if (((object)gLineItem[e.Row, 3]).ToString() == "0")
            e.CellStyle.ForegroundImage = imgValInval.Images["Ind_red.png"];
        else if (((object)gLineItem[e.Row, 3]).ToString() == "2")
            e.CellStyle.ForegroundImage = imgValInval.Images["Ind_yellow.png"];
    }
    #endregion EVENT - gLineItem_FetchCellStyle

    #region EVENT - gLineItem_MouseClick

    /// <summary>
    /// <para>Remarks   : This event is used to check the boolean vaule when mouse is Clicked.</para>
    /// </summary>  
    /// <param name="sender">sender</param>  
    /// <param name="e">e</param>  
    /// <returns>void</returns>
    /// <example>
    /// This example is used to call gLineItem_MouseClick() function
    /// <code>
    ///private void gLineItem_MouseClick(object sender, MouseEventArgs e)
    ///  {
    ///    int checkCountRow = 0;
    ///
    ///    for (int iRow = 0; iRow < gLineItem.RowCount; iRow++)
    ///    {
    ///        if (Convert.ToBoolean(gLineItem[iRow, 0]))
    ///        {
    ///            checkCountRow++;
    ///        }
    ///        else
    ///        {
    ///            IsSelectAllLineItem = false;
    ///        }
    ///    }
    ///    IsSelectAllLineItem = false;
    ///    if (checkCountRow == gLineItem.RowCount)
    ///        chkSelectAllParent.Checked = true;
    ///    else
    ///        chkSelectAllParent.Checked = false;
    ///    IsSelectAllLineItem = true;
    ///}
    /// </code>
    /// </example>
    private void gLineItem_MouseClick(object sender, MouseEventArgs e)
    {
        // Counts the ticked rows in column 0 after a click, to decide whether the parent
        // select-all box should show as ticked.
        int checkCountRow = 0;

        for (int iRow = 0; iRow < gLineItem.RowCount; iRow++)
        {
            if (Convert.ToBoolean(gLineItem[iRow, 0]))
            {
                checkCountRow++;
            }
            else
            {
                // IsSelectAllLineItem is cleared again unconditionally after the loop, so this
                // assignment does not change the outcome.
                IsSelectAllLineItem = false;
            }
        }
        // Blocks chkSelectAllParent_CheckedChanged while the parent box is set from code, so the
        // grid ticks are not overwritten.
        IsSelectAllLineItem = false;
        // The parent is ticked only when every row is ticked. With an empty grid, 0 equals 0, so
        // the parent becomes ticked.
        if (checkCountRow == gLineItem.RowCount)
            chkSelectAllParent.Checked = true;
        else
            chkSelectAllParent.Checked = false;
        // Restores propagation so that a user's click on the parent box still updates every row.
        IsSelectAllLineItem = true;
    }

    #endregion EVENT - gLineItem_MouseClick

    #region EVENT - chkSelectAllParent_CheckedChanged

    /// <summary>
    /// <para>Remarks   : This event is used to check all the Line Item</para>
    /// </summary>  
    /// <param name="sender">sender</param>  
    /// <param name="e">e</param>  
    /// <returns>void</returns>
    /// <example>
    /// This example is used to call chkSelectAllParent_CheckedChanged() function
    /// <code>
    ///private void chkSelectAllParent_CheckedChanged(object sender, EventArgs e)
    ///{
    ///  if (IsSelectAllLineItem)
    ///     {
    ///        if (chkSelectAllParent.Checked)
    ///         {
    ///            for (int iRow = 0; iRow < gLineItem.RowCount; iRow++)
    ///          {
    ///             gLineItem[iRow, 0] = true;
    ///            }
    ///        }
    ///        else if (!chkSelectAllParent.Checked)
    ///        {
    ///           for (int iRow = 0; iRow < gLineItem.RowCount; iRow++)
    ///            {
    ///               gLineItem[iRow, 0] = false;
    ///            }
    ///        }
    ///    }
    ///}
    /// </code>
    /// </example>
    private void chkSelectAllParent_CheckedChanged(object sender, EventArgs e)
    {
        // Ignored while gLineItem_MouseClick is setting the parent box from code.
        if (IsSelectAllLineItem)
        {
            if (chkSelectAllParent.Checked)
            {
                // Writes true into column 0 of every grid row, which is the column
                // gLineItem_MouseClick counts.
                for (int iRow = 0; iRow < gLineItem.RowCount; iRow++)
                {
                    gLineItem[iRow, 0] = true;
                }
            }
            else if (!chkSelectAllParent.Checked)
            {
                // Writes false into column 0 of every grid row.
                for (int iRow = 0; iRow < gLineItem.RowCount; iRow++)
                {
                    gLineItem[iRow, 0] = false;
                }
            }
        }
    }
    #endregion EVENT - chkSelectAllParent_CheckedChanged
    #region EVENT - btnClose_Click

    /// <summary>
    /// <para>Remarks   : This event is used to close the form</para>
    /// </summary>  
    /// <param name="sender">sender</param>  
    /// <param name="e">e</param>  
    /// <returns>void</returns>
    /// <example>
    /// This example is used to call btnClose_Click_1() function
    /// <code>
    ///private void btnClose_Click_1(object sender, EventArgs e)
    ///{    
    ///   this.Close();
    ///}
    /// </code>
    /// </example>
    private void btnClose_Click_1(object sender, EventArgs e)
    {
        // Closes the form from the close button.
        this.Close();
    }
    #endregion EVENT - btnClose_Click

    #region EVENT - btnGeneratePDF_Click

    /// <summary>
    /// <para>Remarks   : This event is used to generate PDF.</para>
    /// </summary>  
    /// <param name="sender">sender</param>  
    /// <param name="e">e</param>  
    /// <returns>void</returns>
    private void btnGeneratePDF_Click_1(object sender, EventArgs e)
    {
        // Starts the PDF run. It validates the selections, loads the data, counts the sheets,
        // writes each sheet into a temporary folder, and merges the sheets into the chosen PDF
        // file.
        string sVersionQuery = string.Empty;
        sVersionQuery = "SELECT BuildVersion FROM Version";

        // The build version and project revision are read before any validation. A missing
        // version row throws outside the main try block; a project without project info gives an
        // empty revision.
        string buildversion = MelvaRo.Classes.clsObjectClass.objclsCommon.GetQueryValue(sVersionQuery, clmelvoLinVeriables.objclmelvoLinVariables.sInputConnString).ToString();
        sVersionQuery = "";

        // The project revision comes from the project database, while the build version comes from
        // the input database.
        sVersionQuery = "SELECT Version FROM Project_Info";
        string revision = Convert.ToString(MelvaRo.Classes.clsObjectClass.objclsCommon.GetQueryValue(sVersionQuery, clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString));


        string[] files = null;
        DataTable dtVal = null;
        int iActuatorsCount = 0;
        // The ID list starts with the sentinel "0", so it is never empty. For example, selecting
        // line items 5 and 9 gives "0,5,9".
        sSelectedLineItems = new StringBuilder();
        sSelectedLineItems.Append("0");
        btnClose.Enabled = true;



        // Actuator sizing counts as a report choice here, even though it is counted separately
        // from the other two sheets later on.
        if (chkSizeCalSheet.Checked == false && chkSpecSheet.Checked == false && chkActuatorSizingSheet.Checked == false)
            iReportFlag = 0;
        else
            iReportFlag = 1;



        // Stops before any data is loaded when no report type is ticked.
        if (iReportFlag == 0)
        {
            frmMsgBox.Show("Select atleast one Report ", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Exclamation);
            btnClose.Enabled = true;
            return;
        }




        // The grid's bound DataTable supplies both the tick state ("Selection") and the LineItemID
        // of each row.
        if (gLineItem.DataSource != null)
            dtVal = (DataTable)gLineItem.DataSource;




        foreach (DataRow dr in dtVal.Select("Selection=True"))
        {

            // iLineItemCount is a form field. It is only reset in the finally block below, so each
            // run counts from zero.
            iLineItemCount++;
            sSelectedLineItems.Append(",");
            sSelectedLineItems.Append(dr["LineItemID"]);
        }

        // If the list is still just the sentinel, no row was selected.
        if (sSelectedLineItems.ToString() == "0")
        {
            frmMsgBox.Show("Select atleast one Line Item ", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Exclamation);
            btnClose.Enabled = true;
            return;
        }




        try
        {
            // The inner try reports loading errors separately and returns. The outer finally still
            // runs afterwards, resets the counters and disposes the loaded tables.
            try
            {
                // Every table is loaded for the same selected-ID list. The first argument chooses
                // the GetData mode for each table.
                dtProjectInfo = GetData(0, "Project_Info", sSelectedLineItems.ToString());
                dtServiceCond = GetData(1, "SERVICECONDITION", sSelectedLineItems.ToString());
                dtSelection = GetData(1, "Selection", sSelectedLineItems.ToString());
                dtActuator = GetData(1, "Actuator", sSelectedLineItems.ToString());
                dtAccessories = GetData(1, "Accessory", sSelectedLineItems.ToString());
                dtMaterial = GetData(1, "Material", sSelectedLineItems.ToString());
                dtItemFactoryNotes = GetData(1, "ItemFactoryNotes", sSelectedLineItems.ToString());
                dtLineIndex = GetData(2, "LineIndex", sSelectedLineItems.ToString());
                dtVarsion = GetVersionData();
                dtItemInfo = GetItemInfoData();

                // The per-item tables are passed through UpdateLineItemId together with the line
                // index table. Factory notes go through their own update.
                dtServiceCond = UpdateLineItemId(dtServiceCond, dtLineIndex);
                dtSelection = UpdateLineItemId(dtSelection, dtLineIndex);
                dtActuator = UpdateLineItemId(dtActuator, dtLineIndex);
                dtAccessories = UpdateLineItemId(dtAccessories, dtLineIndex);
                dtMaterial = UpdateLineItemId(dtMaterial, dtLineIndex);
                dtItemFactoryNotes = UpdateFactoryNotes(dtItemFactoryNotes);

                // Sorting by Rank sets the print order. Later loops read row i of the line index,
                // service condition, selection and actuator tables as the same line item.
                DataView dv = dtLineIndex.DefaultView;
                dv.Sort = "Rank ASC";
                dtLineIndex = dv.ToTable();

            }
            catch (Exception exception)
            {
                frmMsgBox.Show(exception.Message + "btnGeneratePDF_Click", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
                return;
            }

            // iCheckedReportCount counts only the spec and sizing sheets, which are produced once
            // per item. Actuator sheets are counted per item in iActuatorsCount.
            if (chkSizeCalSheet.Checked == true)
                iCheckedReportCount++;
            if (chkSpecSheet.Checked == true)
                iCheckedReportCount++;

            if (chkActuatorSizingSheet.Checked == true)
            {
                // An item gets an actuator sheet only for brand "101" or "102" combined with one
                // of the ActTypeID values listed for that brand. This test must match the one in
                // the generation loop, or the "Sheet n of m" totals will disagree.
                for (int iCount = 0; iCount < iLineItemCount; iCount++)
                {
                    if (dtLineIndex.Rows[iCount]["BrandID"].ToString() == "101")
                    {
                        if (dtActuator.Rows[iCount]["ActTypeID"].ToString() == "106" || dtActuator.Rows[iCount]["ActTypeID"].ToString() == "105"
                            || dtActuator.Rows[iCount]["ActTypeID"].ToString() == "104" || dtActuator.Rows[iCount]["ActTypeID"].ToString() == "107"
                            || dtActuator.Rows[iCount]["ActTypeID"].ToString() == "108")
                            iActuatorsCount++;
                    }
                    else if (dtLineIndex.Rows[iCount]["BrandID"].ToString() == "102")
                    {
                        if (dtActuator.Rows[iCount]["ActTypeID"].ToString() == "102" || dtActuator.Rows[iCount]["ActTypeID"].ToString() == "106"
                            || dtActuator.Rows[iCount]["ActTypeID"].ToString() == "107" || dtActuator.Rows[iCount]["ActTypeID"].ToString() == "108"
                            || dtActuator.Rows[iCount]["ActTypeID"].ToString() == "105" || dtActuator.Rows[iCount]["ActTypeID"].ToString() == "104")
                            iActuatorsCount++;
                    }
                }
            }
            // Counts the extra factory-notes sheets. This loop runs only when the spec sheet is
            // ticked, since the if statement has no braces and governs the whole for loop.
            int iFactoryNotesCount = 0;
            if (chkSpecSheet.Checked == true)
            for (int iCount = 0; iCount < dtLineIndex.Rows.Count; iCount++)
            {
                DataRow[] drFactNote = dtItemFactoryNotes.Select("LineItemID=" + Convert.ToInt32(dtLineIndex.Rows[iCount]["LineItemID"]));
                // More than 13 factory-note rows for an item, or failing that more than 12
                // item-info rows, means the notes need a sheet of their own.
                if (drFactNote.Length > 13)
                { iFactoryNotesCount++; }
                else
                {
                    drFactNote = dtItemInfo.Select("LineItemID=" + Convert.ToInt32(dtLineIndex.Rows[iCount]["LineItemID"]));
                    if (drFactNote.Length > 12)
                    { iFactoryNotesCount++; }
                }
            }
            // This case remains only when actuator sizing is the sole choice. If no selected item
            // qualifies for an actuator sheet, there is nothing to print.
            if (chkSizeCalSheet.Checked == false && chkSpecSheet.Checked == false && iActuatorsCount == 0)
            {
                frmMsgBox.Show("Select Actuator ", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Exclamation);
                btnClose.Enabled = true;
                return;
            }
            SaveFileDialog objSaveFileDialog = new SaveFileDialog();
            objSaveFileDialog.DefaultExt = ".pdf";
            // The filter's display text is the application title followed by the PDF extension
            // pattern.
            objSaveFileDialog.Filter = @clmelvoLinVeriables.objclmelvoLinVariables.G_sAppTitle + "(.pdf) |*.pdf";
            objSaveFileDialog.Title = @clmelvoLinVeriables.objclmelvoLinVariables.G_sAppTitle + " Save";

            // Proposes the project's file name with ".ssp" replaced by ".pdf". For example,
            // "Plant.ssp" becomes "Plant.pdf".
            fileInfo = new FileInfo(clmelvoLinVeriables.objclmelvoLinVariables.sProjectFilePath);
            objSaveFileDialog.FileName = fileInfo.Name.Replace(".ssp", "");
            objSaveFileDialog.FileName = objSaveFileDialog.FileName + ".pdf";
            DialogResult result = objSaveFileDialog.ShowDialog();

            if (result == DialogResult.OK)
            {
                try
                {
                    fileInfo = new FileInfo(objSaveFileDialog.FileName);
                    // Removes every ".pdf" from the name and appends one, so "Out.pdf" stays
                    // "Out.pdf".
                    SelectedFileName = fileInfo.Name.ToString().Replace(".pdf", "") + ".pdf";
                    SelectedFilePath = fileInfo.Directory.ToString();
                }
                catch (IOException exception)
                {
                    frmMsgBox.Show(exception.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
                }
            }
            else
            {
                // Cancelling the dialog ends the run. The finally block still resets the counters
                // and buttons.
                objSaveFileDialog = null;
                return;
            }

            fileInfo = null;
            objSaveFileDialog = null;

            // Lets the form repaint after the dialog closes, before the long generation loop
            // starts.
            Application.DoEvents();

            // A temporary folder left over from an earlier run is removed with its contents, so
            // only this run's sheets get merged.
            if (Directory.Exists(SelectedFilePath + "\\REPORT_TEMP_DIR") == true)
            {
                Directory.Delete(SelectedFilePath + "\\REPORT_TEMP_DIR", true);
            }
            DirectoryInfo dirinfo = Directory.CreateDirectory(SelectedFilePath + "\\REPORT_TEMP_DIR");
            // The sheet files are collected in this hidden folder next to the chosen output file,
            // and all of them are merged afterwards.
            dirinfo.Attributes = FileAttributes.Hidden | FileAttributes.Directory;

            // For 2 ticked reports and 3 items, this gives (2×3)+3 = 9, and 100 divided by 9
            // follows.
            dDelayCount = ((iCheckedReportCount * iLineItemCount) + iLineItemCount);
            dDelayCount = 100 / dDelayCount;
            btnGeneratePDF.Enabled = false;
            int iSheet = 1;
            // The total printed in each "Sheet n of m" label. For example, 3 items, 2 reports, 1
            // actuator sheet and 1 notes sheet give 3×2+1+1 = 8.
            int iTotalSheetCount = ((iLineItemCount * iCheckedReportCount) + iActuatorsCount + iFactoryNotesCount);
            for (int LineItemCount = 0; LineItemCount < iLineItemCount; LineItemCount++)
            {
                // Within each item the order is: spec sheet, its optional factory-notes sheet,
                // sizing sheet, actuator sheet. iSheet rises by one after each sheet written.
                if (chkSpecSheet.Checked == true)
                {
                    // Converts the fluid type text to an int, so a blank value throws and is
                    // caught by the outer handler.
                    int iFluidTypeId = Convert.ToInt32(dtServiceCond.Rows[LineItemCount]["FluidTypeID"].ToString());
                    sSheetOf = "Sheet " + iSheet + " of " + iTotalSheetCount;
                    GenerateSpecSheet(LineItemCount, Convert.ToInt32(dtLineIndex.Rows[LineItemCount]["BrandID"].ToString()), iFluidTypeId);
                    SetProgressBarValue();
                    iSheet = iSheet + 1;
                    DataRow[] drFactNote = dtItemFactoryNotes.Select("LineItemID=" + Convert.ToInt32(dtLineIndex.Rows[LineItemCount]["LineItemID"]));
                    DataRow[] drItemInfo = dtItemInfo.Select("LineItemID=" + Convert.ToInt32(dtLineIndex.Rows[LineItemCount]["LineItemID"]));
                    // Uses the same thresholds as the counting loop above, so the factory-notes
                    // sheets counted there are the ones produced here.
                    if (drFactNote.Length > 13 || drItemInfo.Length > 12)
                    {
                        sSheetOf = "Sheet " + iSheet + " of " + iTotalSheetCount;
                        GenerateFactoryNotesSheet(LineItemCount);
                        SetProgressBarValue();
                        iSheet++;
                    }
                }
                if (chkSizeCalSheet.Checked == true)
                {
                    sSheetOf = "Sheet " + iSheet + " of " + iTotalSheetCount;
                    int iFluidTypeId = Convert.ToInt32(dtServiceCond.Rows[LineItemCount]["FluidTypeID"].ToString());
                    // A valve size ID equal to OtherValveSize selects the custom sizing layout.
                    // Any other ID uses the standard sizing sheet.
                    if (Convert.ToInt32(dtSelection.Rows[LineItemCount]["ValveSizeID"]) == clmelvoLinVeriables.OtherValveSize)
                    {
                        CustomSizingCalSheet(LineItemCount, iFluidTypeId);
                    }
                    else
                    {
                        SizingCalSheet(LineItemCount, iFluidTypeId);
                    }
                    SetProgressBarValue();
                    iSheet = iSheet + 1;
                }
                if (chkActuatorSizingSheet.Checked == true)
                {
                    // Repeats the brand and ActTypeID test from the counting loop for each item,
                    // so actuator sheets are numbered within the same total.
                    if (dtLineIndex.Rows[LineItemCount]["BrandID"].ToString() == "101")
                    {
                        if (dtActuator.Rows[LineItemCount]["ActTypeID"].ToString() == "106" || dtActuator.Rows[LineItemCount]["ActTypeID"].ToString() == "107"
                            || dtActuator.Rows[LineItemCount]["ActTypeID"].ToString() == "108" || dtActuator.Rows[LineItemCount]["ActTypeID"].ToString() == "105"
                            || dtActuator.Rows[LineItemCount]["ActTypeID"].ToString() == "104")
                        {
                            sSheetOf = "Sheet " + iSheet + " of " + iTotalSheetCount;
                            ActuatorSizingSheet(LineItemCount, dtActuator.Rows[LineItemCount]["ActTypeID"].ToString());
                            SetProgressBarValue();
                            iSheet = iSheet + 1;
                        }
                    }
                    else if (dtLineIndex.Rows[LineItemCount]["BrandID"].ToString() == "102")
                    {
                        if (dtActuator.Rows[LineItemCount]["ActTypeID"].ToString() == "102" || dtActuator.Rows[LineItemCount]["ActTypeID"].ToString() == "106"
                            || dtActuator.Rows[LineItemCount]["ActTypeID"].ToString() == "107" || dtActuator.Rows[LineItemCount]["ActTypeID"].ToString() == "108"
                            || dtActuator.Rows[LineItemCount]["ActTypeID"].ToString() == "105" || dtActuator.Rows[LineItemCount]["ActTypeID"].ToString() == "104")
                        {
                            sSheetOf = "Sheet " + iSheet + " of " + iTotalSheetCount;
                            ActuatorSizingSheet(LineItemCount, dtActuator.Rows[LineItemCount]["ActTypeID"].ToString());
                            SetProgressBarValue();
                            iSheet = iSheet + 1;
                        }
                    }
                }
                // Clears the label so that nothing after the loop picks up the last item's sheet
                // text.
                sSheetOf = "";

            }



            // Fills the bar before merging. This value is also used as the 100 ms sleep further
            // down.
            progressBar1.Value = 100;
            // The files are merged by name (time, item, sheet), as Windows lists them; this order
            // becomes the page order of the merged PDF.
            files = Directory.GetFiles(SelectedFilePath + "\\REPORT_TEMP_DIR");
            // Sorted by ordinal, ignoring case.
            Array.Sort(files, StringComparer.OrdinalIgnoreCase);
            if (files.Length > 0)
            {
                // Adds the sorted sheet files, and Merge then writes them in that order into the
                // output stream.
                Add(files);
                // FileMode.Create overwrites an existing PDF of the same name. If that file is
                // open elsewhere, the file-in-use message below appears.
                FileStream output = new FileStream(SelectedFilePath + "\\" + SelectedFileName, FileMode.Create, FileAccess.Write);
                try
                {
                    // create merged output 
                    Merge(output);
                }
                finally
                {
                    //close the merged file!!IMP 
                    output.Close();
                }
                output.Dispose();
                output = null;
            }



            // Opens the finished PDF with the shell's default program for the file type.
            System.Diagnostics.Process.Start(SelectedFilePath + "\\" + SelectedFileName);
            // Removes the report data sources, so the viewer holds no tables from this run.
            rptSpecSheetViewer.LocalReport.DataSources.Clear();
            Thread.Sleep(progressBar1.Value);
            try
            {
                // The temporary folder is removed after a short pause. If deletion fails, the
                // error is ignored, a garbage collection is requested, and the folder stays in
                // place.
                Directory.Delete(SelectedFilePath + "\\REPORT_TEMP_DIR", true);
            }
            catch (Exception)
            {
                GC.Collect();
            }
        }
        catch (Exception error)
        {
            // A file-in-use error gets its own message. Every other failure shows its error text,
            // except a PDF viewer that cannot be started once the file is written.
            if (error.Message.ToString().Contains("The process cannot access the file"))
                frmMsgBox.Show("Given File is alredy opened. Close it !!! ", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            else if (!(error is System.ComponentModel.Win32Exception))
                frmMsgBox.Show(error.Message + "btnGeneratePDF_Click", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            // Returns after any error. The finally block below still restores the buttons.
            return;
        }
        finally
        {
            // Runs after every exit from the try block, including the early returns, so both
            // buttons are enabled again and the counters start from zero on the next click.
            btnClose.Enabled = true;
            btnGeneratePDF.Enabled = true;
            if (dtServiceCond != null)
                dtServiceCond.Dispose();
            if (dtActuator != null)
                dtActuator.Dispose();
            if (dtSelection != null)
                dtSelection.Dispose();
            if (dtAccessories != null)
                dtAccessories.Dispose();
            // Resets the run counters that are shared across clicks, because the counting code
            // above only ever increments them.
            iCheckedReportCount = 0;
            iLineItemCount = 0;
            dDelayCount = 0;
            progressBar1.Value = 0;
            iProgressValue = 0;
            if (files != null)
            {
                Array.Clear(files, 0, files.Length);
                files = null;
            }
            dtVal = null;
            sSelectedLineItems = null;
        }
    }
    #endregion EVENT - btnGeneratePDF_Click

    #region EVENT - localReport_SubreportProcessing

    /// <summary>
    /// <para>Remarks   : This event is used for Sub Report Building.</para>
    /// </summary>  
    /// <param name="sender">sender</param>  
    /// <param name="e">e</param>  
    /// <returns>void</returns>
    /// <example>
    /// This example is used to call localReport_SubreportProcessing() function
    /// <code>
    ///private void localReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
    ///{
    ///  if (e.DataSources.Count == 0)
    ///        {  
    ///            if (e.ReportPath == "SpecSheet" && chkSpecSheet.Checked == true)
    ///            {
    ///                DataTable dtLocalCopy = new DataTable();
    ///                CreateSpecSheetDataTable(ref dtLocalCopy);
    ///                dtLocalCopy = null;
    ///                SetProgressBarValue();
    ///            }
    ///            else if (e.ReportPath == "SizingCalSheet" && chkSizeCalSheet.Checked == true)
    ///            {
    ///                DataTable dtLocalCopy = new DataTable();
    ///                CreateSizingCalSheetDataTable(ref dtLocalCopy);
    ///                dtLocalCopy = null;
    ///                SetProgressBarValue();
    ///
    ///            }
    ///            else if (e.ReportPath == "ActuatorSizingSheet" && chkActuatorSizingSheet.Checked == true)
    ///            {
    ///                DataTable dtLocalCopy = new DataTable();
    ///                CreateActuatorSizingSheetDataTable(ref dtLocalCopy);
    ///                dtLocalCopy = null;
    ///                SetProgressBarValue();
    ///
    ///            }
    ///        }
    ///}
    /// </code>
    /// </example>
    private void localReport_SubreportProcessing(object sender, Microsoft.Reporting.WinForms.SubreportProcessingEventArgs e)
    {

        // Fills a subreport only when it arrives with no data sources. The report path names which
        // builder runs, and only while its check box is ticked.
        if (e.DataSources.Count == 0)
        {
            if (e.ReportPath == "SpecSheet" && chkSpecSheet.Checked == true)
            {
                DataTable dtLocalCopy = new DataTable();
                // The builder receives the table by reference. The local variable is dropped
                // afterwards, so whatever the builder does with the table decides what the
                // subreport gets.
                CreateSpecSheetDataTable(ref dtLocalCopy);
                dtLocalCopy = null;
                SetProgressBarValue();
            }
            else if (e.ReportPath == "SizingCalSheet" && chkSizeCalSheet.Checked == true)
            {
                DataTable dtLocalCopy = new DataTable();
                CreateSizingCalSheetDataTable(ref dtLocalCopy);
                dtLocalCopy = null;
                SetProgressBarValue();
            }
            else if (e.ReportPath == "ActuatorSizingSheet" && chkActuatorSizingSheet.Checked == true)
            {
                DataTable dtLocalCopy = new DataTable();
                CreateActuatorSizingSheetDataTable(ref dtLocalCopy);
                dtLocalCopy = null;
                SetProgressBarValue();
            }
        }
    }
    #endregion EVENT - localReport_SubreportProcessing
    #endregion EVENTS

    #region METHOD - Get Yoke Type
    /// <summary>
    /// Get Yoke Type
    /// </summary>
    /// <param name="ActYokeTypeID"></param>
    /// <param name="ActTypeId"></param>
    /// <param name="ActFailPositionId"></param>
    /// <returns></returns>
    private string GetYokeType(int ActYokeTypeID,int ActTypeId, int ActFailPositionId)
	{
       // Clears the shared query field before building this lookup.
       sQuery = "";
       string sElectricTorque = "";
       try
       {
            // Looks up the yoke print text by three keys together: yoke type, actuator type and
            // fail position. A zero key is passed through as 0.
            sQuery = " SELECT ActYokeTypePrintDesc  FROM   ActYokeType_Ref WHERE  ActYokeTypeID = " + (ActYokeTypeID != 0 ? ActYokeTypeID : 0) + " AND    ActTypeId = " + (ActTypeId != 0 ? ActTypeId : 0) + " AND    ActFailPositionId = " + (ActFailPositionId != 0 ? ActFailPositionId : 0);
           sElectricTorque = MelvaRo.Classes.clsObjectClass.objclsCommon.GetQueryValue(sQuery, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sInputConnString).ToString();
		}
		catch (Exception)
		{
		}
        // Returns "" when the lookup throws, because the exception is swallowed before
        // sElectricTorque is assigned.
        return sElectricTorque;
	}
	#endregion

	#region METHOD - Get Valve Model
	/// <summary>
	/// Get Valve Model
	/// </summary>
	/// <param name="iValMod"></param>
	/// <returns></returns>
     private string GetValveModel(int iValMod)
     {
        sQuery = "";
        string sValveModel = "";
        try
        {
            // IIF(ISNULL(...)) turns a null model column into 0, so a matching row with no model
            // text returns "0". Any exception returns "".
            sQuery = " SELECT IIF(ISNULL(ValveModel),0,ValveModel)  FROM   ValveModel_Ref WHERE  ValveModelID = " + (iValMod != 0 ? iValMod : 0);
            sValveModel = MelvaRo.Classes.clsObjectClass.objclsCommon.GetQueryValue(sQuery, clmelvoLinVeriables.objclmelvoLinVariables.sInputConnString).ToString();
        }
        catch (Exception)
        {
        }
        return sValveModel;
     }
    #endregion
	
#region METHOD - Get Valve Size
	/// <summary>
	/// Get Valve Size
	/// </summary>
	/// <param name="iValSize"></param>
	/// <returns></returns>
     private string GetValveSize(int iValSize)
     {
         sQuery = string.Empty;
         string sValveSize = string.Empty;
         try
         {
             // Same null-to-0 handling as the valve model lookup, keyed on the size ID as passed.
             // Any exception returns "".
             sQuery = " SELECT IIF(ISNULL(ValveSize),0,ValveSize)  FROM   ValveSize_Ref WHERE  ValveSizeID = " + iValSize;
             sValveSize = MelvaRo.Classes.clsObjectClass.objclsCommon.GetQueryValue(sQuery, clmelvoLinVeriables.objclmelvoLinVariables.sInputConnString).ToString();
         }
         catch (Exception)
         {
         }
         return sValveSize;
     }
    #endregion
	
#region METHOD - Get Flow Char
	/// <summary>
	/// Get Flow Char
	/// </summary>
	/// <param name="iFlowcharID"></param>
	/// <returns></returns>
     private string GetFlowChar(int iFlowcharID)
     {
        sQuery = string.Empty;        
        string sFlowChar = "";
        try
        {
            // Returns the flow characteristic text for the ID, or "" if the lookup throws.
            sQuery = " SELECT Flowcharacteristics  FROM   Flowcharacteristics_ref WHERE  FlowcharacteristicsID = " + (iFlowcharID);
            sFlowChar = MelvaRo.Classes.clsObjectClass.objclsCommon.GetQueryValue(sQuery, clmelvoLinVeriables.objclmelvoLinVariables.sInputConnString).ToString();
        }
        catch (Exception)
        {
        }
        return sFlowChar;
     }
    #endregion
	
#region METHOD - Get Trim Char
	/// <summary>
	/// Get Trim Char
	/// </summary>
	/// <param name="iTrimType"></param>
	/// <returns></returns>
     private string GetTrimChar(int iTrimType)
     {
        string sTrimChar = string.Empty;
        try
        {
            // Unlike the lookups just above, this one does not clear sQuery first. It overwrites
            // sQuery with the trim-type query, and any exception returns "".
            sQuery = " SELECT TrimType  FROM   TrimType_ref WHERE  TrimTypeId = " + (iTrimType);
            sTrimChar = MelvaRo.Classes.clsObjectClass.objclsCommon.GetQueryValue(sQuery, clmelvoLinVeriables.objclmelvoLinVariables.sInputConnString).ToString();
        }
        catch (Exception)
        {
        }
        return sTrimChar;
     }
    #endregion
	
#region METHOD - Get Rated CV
	/// <summary>
	/// Get Rated CV
	/// </summary>
	/// <param name="iRatedCvId"></param>
	/// <returns></returns>
     private string GetRatedCv(int iRatedCvId)
     {
        string sRatedCV = "";
        try
        {
            // Returns the rated CV text for the ID, or "" if the lookup throws.
            sQuery = " SELECT RatedCV  FROM   RatedCV_Ref WHERE  RatedCVID= " + (iRatedCvId);
            sRatedCV = MelvaRo.Classes.clsObjectClass.objclsCommon.GetQueryValue(sQuery, clmelvoLinVeriables.objclmelvoLinVariables.sInputConnString).ToString();
        }
        catch (Exception)
        {
        }
        return sRatedCV;
     }
    #endregion

    #region METHOD - GET Then Yaxis Value for chart

    /// <summary>
     /// Y value
     /// </summary>
	/// <returns></returns>
     private DataTable GetYAxisValue(int iValModID)
     {
         // Returns null when no curve could be looked up, so callers must check for null before
         // charting.
         DataTable DataLocal = null;
         // sCVCurvedID is a form field that stays "0" when the model ID is zero or negative.
         sCVCurvedID = "0";
         try
         {
             if (iValModID > 0)
             {
                 // The curve ID comes back as text, and GetCvCurveId shows its own error and
                 // returns "0" if it fails.
                 sCVCurvedID = GetCvCurveId(iValModID);
                 // Reads the Cv and travel pairs of one curve. These are the values charted on the
                 // Y axis.
                 sql = " Select Cv,Travel  FROM   TravelPercentForCv_C WHERE  CVCurveID = " + sCVCurvedID;
                 DataLocal = MelvaRo.Classes.clsObjectClass.objclsCommon.FillDataTable(sql, clmelvoLinVeriables.objclmelvoLinVariables.sInputConnString);
             }
         }
         catch (Exception)
         {
         }
         return DataLocal;
     }

     /// <summary>
	/// Cv curve ID
	/// </summary>
	/// <returns></returns>
     public string GetCvCurveId(int iValModID)
     {
         // Finds the CV curve for the valve by first resolving a sizing-data code and then mapping
         // that code to a curve. It returns "0" when either step fails.
         double iCVCurveID = 0;
         try
         {

             double iValveModelId = 0;
             double dTrimTypeId = 0;
             double iValveSizeId = 0;
             double iFlowCharacteristicsId = 0;
             double dPortTypeId = 0;
             double iTempV = 0;
             double iSizingDataCodeID = 0;
             // Trim type, valve size, port type, rating, seat type and flow direction are read
             // from form fields, so they must be set for the current item before this call.
             dTrimTypeId = (double)iTrimTypeId;
             iValveSizeId = (double)iValveSizeID;
             dPortTypeId = (double)iPortTypeId;

             sRatedCV = melvoLin.ValveConfigStore.Instance().RatedCV;

			iTempV = -1;

			string theWord = "";
			theWord=sRatedCV;
			
			// A rated CV text containing a V-port marker sets the port angle ID (V15→1, V30→2,
			// V60→3, V90→4) and flow characteristic 1. V15 is tested first, so it wins if several
			// markers appear.
			if (theWord.Contains("V90") == true || theWord.Contains("V60") == true || theWord.Contains("V30") == true || theWord.Contains("V15") == true)
             {
	             if(theWord.Contains("V15")==true){

		             dVPortAngleId = 1;
	             }
				 else if(theWord.Contains("V30")==true){

		             dVPortAngleId = 2;
	             }
				 else if(theWord.Contains("V60")==true){

		             dVPortAngleId = 3;
	             }
				 else if(theWord.Contains("V90")==true){

		             dVPortAngleId = 4;
	             }
	             iFlowCharacteristicsId = 1;
             }
             else if (dTrimTypeId == 102 || dTrimTypeId == 101)
                 iFlowCharacteristicsId = 2;
             else if (dTrimTypeId == 103)
                 iFlowCharacteristicsId = 3;

             iValveModelId = Convert.ToDouble(iValModID);

             objGetLiquidDataFromDatabase = new SSizing.Sizing_GetDataFromDatabase();
			 // Passes -1 for the iTempV argument, together with the slot width held by the sizing
			 // selection form.
			 iSizingDataCodeID = objGetLiquidDataFromDatabase.GetSizingDataCodeID_FromDatabase(iValveModelId, dTrimTypeId, iValveSizeId, iFlowCharacteristicsId, dVPortAngleId, dPortTypeId, iTempV, MelvaRo.Classes.clsObjectClass.objfrmSizingSelection.SlotWidthID, (double)iRatingID, (double)iSeatTypeID, (double)iFlowDirectionID);

             sQuery = string.Empty;
             sQuery = " SELECT cvcurveid  FROM   sizingdatalinks_c  WHERE  sizingdata_id = " + iSizingDataCodeID;
             // Runs the same query a second time to convert its result. A null result leaves the
             // curve ID at 0.
             if (MelvaRo.Classes.clsObjectClass.objclsCommon.GetQueryValue(sQuery, clmelvoLinVeriables.objclmelvoLinVariables.sInputConnString) != null)
                 iCVCurveID = Convert.ToDouble(MelvaRo.Classes.clsObjectClass.objclsCommon.GetQueryValue(sQuery, clmelvoLinVeriables.objclmelvoLinVariables.sInputConnString));
         }
         catch (Exception error)
         {
             frmMsgBox.Show(error.Message + "Function: GetCvCurveId()", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
         }
         // A whole-number double prints without decimals, so a curve ID of 57 becomes "57".
         return iCVCurveID.ToString();
     }
#endregion
    #region private string servlbl(int i)
     /// <summary>
     /// Service label
     /// </summary>
     /// <param name="i"></param>
     /// <returns></returns>
     private string servlbl(int i)
     {
         string sRetvalue = String.Empty;
        // Maps 0 to 3 onto the labels "A" to "D" and 4 onto an empty label. Any other index gives
        // "Error".
        switch (i)
        {
            case 0:
                sRetvalue = "A";
                break;
            case 1:
                sRetvalue = "B";
                break;
            case 2:
                sRetvalue = "C";
                break;
            case 3:
                sRetvalue = "D";
                break;
            case 4:
                sRetvalue = "";
                break;
            default:
               sRetvalue = "Error";
                break;
        }
        return sRetvalue;
    }



    #endregion

    /// <summary>
		/// Port Angle
		/// </summary>
		/// <param name="iValveModelId"></param>
		/// <param name="iRatedCvId"></param>
		/// <returns></returns>
		public string PortAngle (int iValveModelId,int iRatedCvId)
		{
			// Returns the port angle of a valve model and rated CV pair, with every hyphen
			// removed, so "a-b" becomes "ab".
			string s = String.Empty;
			try
			{
                sQuery = " SELECT PortAngle  FROM   RatedCV_L  WHERE  ValveModelID = " + iValveModelId +" AND    RatedCvID =" + iRatedCvId;
                s = MelvaRo.Classes.clsObjectClass.objclsCommon.GetQueryValue(sQuery, clmelvoLinVeriables.objclmelvoLinVariables.sInputConnString).ToString();
			}
			catch(Exception error)
			{
				// On failure, shows the error and returns the empty string.
				frmMsgBox.Show(error.Message +"Function: PortAngle()" , frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
			}
			return s.Replace("-","");
            
		}

    private void chkActuatorSizingSheet_Click(object sender, EventArgs e)
    {
        // Keeps the select-all report box in step after this box is clicked, like the other two
        // report boxes.
        ChangeSelectAllReport();
    }
}
}	
#endregion NAMESPACE
