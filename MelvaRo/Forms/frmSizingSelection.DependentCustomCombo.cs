/*
 * Rebuilds the list of one attribute combo from the database so that it offers only values
 * compatible with the attributes it depends on. Where the attribute has temperature rows, the list
 * must also fit the form's temperature range. SetDepCustomeCombo reads the attribute's table and
 * column names from dtAttribute and queries Dependency for the attributes it depends on in the
 * current valve series. It turns each of those combos' selected ids into conditions on the
 * attribute's link table. The rows are bound to the brand's combo, which is then usually sent
 * behind its text box. Errors end the method quietly, leaving the combo either as it was or
 * already rebound.
 */
using MelvaRo.Classes;
using OVT.CustomControls;
using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;
using melvoLin;

namespace MelvaRo.Forms
{
    public partial class frmSizingSelection : Form
    {
        #region === METHODS ===

        // This Method is Used to set the Combo Box for Dependent attribute.It binds the depends of the attribute.
        // iAttributeID => AttributeID of the Attribute for which the comboBox has to set.
        private void SetDepCustomeCombo(ref DataTable dtAttribute, Int32 iAttributeID, Boolean bCheckForMinus)
        {
            // Temperatures are rounded to one decimal before being written as literals into the
            // filter; e.g. 68.04 becomes 68 and 212.36 becomes 212.4.
            double iMinTemp = Math.Round(dMINTemperatureInF, 1);
            double iMaxTemp = Math.Round(dMAXTemperatureInF, 1);
            String sAttributeIDColumnName = string.Empty;
            String sAttibuteColumnName = string.Empty;
            String sTableName = string.Empty;
            DataRow[] filteredRows;
            DataTable objDataTable = new DataTable();
            ComboBox cboAttribute = null;
            TextBox txtControl = null;
            DataTable dtDepAttr = new DataTable();
            try
            {
                sQuery = string.Empty;
                // dtAttribute supplies the attribute's ID column, display column and table names;
                // without a row for iAttributeID nothing is queried or bound.
                filteredRows = dtAttribute.Select("AttributeID = " + iAttributeID.ToString());

                DataRow[] temperatureRecords;
                // dsTemperature.Tables[0] must already hold the rows loaded by popTemperature; if
                // the set has no table, the exception is swallowed and nothing changes.
                temperatureRecords = dsTemperature.Tables[0].Select("AttributeID=" + iAttributeID.ToString());
                if (filteredRows != null && filteredRows.Count() > 0)
                {
                    sAttributeIDColumnName = filteredRows[0]["AttributeIDColName"].ToString();
                    sAttibuteColumnName = filteredRows[0]["AttributeColName"].ToString();
                    sTableName = filteredRows[0]["AttributeTableName"].ToString();

                    // Lists the ID and name columns of every attribute this one depends on in the
                    // current valve series; each row later becomes one condition on the link
                    // table.
                    sQuery = "SELECT " +
                             " AttributeIDColName,AttributeColName " +
                             "FROM Attributes WHERE AttributeID IN ( " +
                             "SELECT DependentAttrID FROM Dependency WHERE AttributeID =" + iAttributeID.ToString() +
                             " AND ValveModelID = " + clsObjectClass.objclmelvoLinVeriables.iValveSeriesId.ToString() + ")";
                    dtDepAttr = clsObjectClass.objclsCommon.FillDataTable(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                    String sColName = string.Empty;

                    //skip flow direction none as it will cause issue while quoting BEL89 and also triples the re-ratedCv
                    if (sAttibuteColumnName == "FlowDirection" && melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.SPL))
                    {
                        return;
                    }

                    // For RatedCv with e_Brand.SPL and a trim type other than Equal_Percent, the
                    // first selected column is the value combined by & with a portAngle looked up
                    // from the link table. The link table name drops the last three characters of
                    // sTableName and adds L; e.g. "ABCxyz" gives "ABCL".
                    if (sAttibuteColumnName == "RatedCv" && Convert.ToInt16(cboSelTrimType.SelectedValue) != Convert.ToInt16(melvoLin.clmelvoLinVeriables.ee_TrimType.Equal_Percent) && melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.SPL))
                    {
                        sQuery = " SELECT " + sAttibuteColumnName + "&  (SELECT portAngle FROM " +
                                        sTableName.Substring(0, sTableName.Length - 3) + "L WHERE ";
                        foreach (DataRow r in dtDepAttr.Rows)
                        {
                            // A ValveModel dependency is read from the combo named with
                            // ValveSeries instead.
                            if (r["AttributeColName"].ToString() == "ValveModel")
                                sColName = "ValveSeries";
                            else
                                sColName = r["AttributeColName"].ToString();

                            if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.SPL))
                            {
                                // Any dependency combo without a selection ends the method before
                                // the query runs, so the target combo stays unchanged.
                                if (((ComboBox)collapsiblePanel4.Controls.Find("cbo" + sColName, true)[0]).SelectedValue == null)
                                {
                                    return;
                                }
                            }
                            else
                            {
                                if (((ComboBox)collapsiblePanel5.Controls.Find("cboCalrivan" + sColName, true)[0]).SelectedValue == null)
                                {
                                    return;
                                }
                            }

                            if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.SPL))
                            {
                                // With bCheckForMinus false, a link row also matches when its
                                // dependency id is -1; with true, only the selected id matches.
                                // E.g. a selected 4 on column X gives "(X = 4 OR X= -1 )  AND "
                                // versus "(X = 4 )AND ".
                                if (!bCheckForMinus)
                                {
                                    sQuery = sQuery + "(" + r["AttributeIDColName"] + " = " + ((ComboBox)collapsiblePanel4.Controls.Find("cbo" + sColName, true)[0]).SelectedValue.ToString() + " OR " + r["AttributeIDColName"] + "= -1 )"
                                                + "  AND ";
                                }
                                else
                                    sQuery = sQuery + "(" + r["AttributeIDColName"] + " = " + ((ComboBox)collapsiblePanel4.Controls.Find("cbo" + sColName, true)[0]).SelectedValue.ToString() + " )"
                                             + "AND ";
                            }
                            else
                            {
                                if (!bCheckForMinus)
                                {
                                    sQuery = sQuery + "(" + r["AttributeIDColName"] + " = " + ((ComboBox)collapsiblePanel5.Controls.Find("cboCalrivan" + sColName, true)[0]).SelectedValue.ToString() + " OR " + r["AttributeIDColName"] + "= -1 )"
                                                    + "  AND ";
                                }
                                else
                                    sQuery = sQuery + "(" + r["AttributeIDColName"] + " = " + ((ComboBox)collapsiblePanel5.Controls.Find("cboCalrivan" + sColName, true)[0]).SelectedValue.ToString() + " )"
                                                 + "AND ";
                            }
                        }
                        // The trailing AND of the last condition is completed by the link to the
                        // outer table and the valve series, which closes the portAngle subquery.
                        // The ID column follows as the second selected column.
                        sQuery = sQuery +
                            sTableName + "." + sAttributeIDColumnName + "=" + sAttributeIDColumnName + "" +
                            " AND  ValveModelID = " + clsObjectClass.objclmelvoLinVeriables.iValveSeriesId.ToString() +
                            "),"
                            + sAttributeIDColumnName;

                    }
                    else
                    {
                        // Otherwise the display column comes first and the ID column second, the
                        // order FindInCombo relies on when it reads column 1.
                        sQuery = " SELECT " + sAttibuteColumnName + ","
                                              + sAttributeIDColumnName;
                    }

                    sQuery = sQuery + " FROM " + sTableName;

                    // Temperature joins the FROM list only when this attribute has temperature
                    // rows; its join conditions are appended after the WHERE clause below.
                    if (temperatureRecords.Length != 0)
                    {
                        sQuery += ", Temperature";
                    }

                    // The outer WHERE keeps only the values whose ID appears in the link table for
                    // the current selections.
                    sQuery = sQuery + " WHERE " + sAttributeIDColumnName + " IN ( " +
                                       "SELECT " + sAttributeIDColumnName + " FROM " + sTableName.Substring(0, sTableName.Length - 3) + "L WHERE ";

                    foreach (DataRow r in dtDepAttr.Rows)
                    {
                        if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.SPL))
                        {
                            // For e_Brand.SPL, a selected id of 100 is matched exactly, and any
                            // other id also accepts link rows stored with -1. A dependency combo
                            // with no selection makes the ToString call throw, and the outer catch
                            // swallows it. Each condition ends in AND, which the valve series
                            // condition after the loop completes; with no dependencies the
                            // subquery filters by valve series alone.
                            if (Convert.ToInt16(((ComboBox)collapsiblePanel4.Controls.Find("cbo" + r["AttributeColName"].ToString(), true)[0]).SelectedValue) == 100)
                                sQuery = sQuery + "(" + r["AttributeIDColName"] + " = " + ((ComboBox)collapsiblePanel4.Controls.Find("cbo" + r["AttributeColName"].ToString(), true)[0]).SelectedValue.ToString() + " ) " + "  AND ";
                            else
                                sQuery = sQuery + "(" + r["AttributeIDColName"] + " = " + ((ComboBox)collapsiblePanel4.Controls.Find("cbo" + r["AttributeColName"].ToString(), true)[0]).SelectedValue.ToString() + " Or " + r["AttributeIDColName"] + "=-1  ) " + "  AND ";

                        }
                        else
                        {
                            // For RatedCv on SERIES_230, the EndConnection dependency is read from
                            // the cboSelCalrivan combo in collapsiblePanel1 rather than from
                            // collapsiblePanel5.
                            if (sAttibuteColumnName == "RatedCv" && melvoLin.ValveConfigStore.Instance().ValveSeriesID == (int)clmelvoLinVeriables.enumSeriesID.SERIES_230 && !string.IsNullOrEmpty(r["AttributeColName"].ToString()) && Convert.ToString(r["AttributeColName"]) == "EndConnection")
                            {
                                if (Convert.ToInt16(((ComboBox)collapsiblePanel1.Controls.Find("cboSelCalrivan" + r["AttributeColName"].ToString(), true)[0]).SelectedValue) == 100)
                                    sQuery = sQuery + "(" + r["AttributeIDColName"] + " = " + ((ComboBox)collapsiblePanel1.Controls.Find("cboSelCalrivan" + r["AttributeColName"].ToString(), true)[0]).SelectedValue.ToString() + " ) " + "  AND ";
                                else
                                    sQuery = sQuery + "(" + r["AttributeIDColName"] + " = " + ((ComboBox)collapsiblePanel1.Controls.Find("cboSelCalrivan" + r["AttributeColName"].ToString(), true)[0]).SelectedValue.ToString() + " Or " + r["AttributeIDColName"] + "=-1  ) " + "  AND ";
                            }
                            else
                            {
                                if (Convert.ToInt16(((ComboBox)collapsiblePanel5.Controls.Find("cboCalrivan" + r["AttributeColName"].ToString(), true)[0]).SelectedValue) == 100)
                                    sQuery = sQuery + "(" + r["AttributeIDColName"] + " = " + ((ComboBox)collapsiblePanel5.Controls.Find("cboCalrivan" + r["AttributeColName"].ToString(), true)[0]).SelectedValue.ToString() + " ) " + "  AND ";
                                else
                                    sQuery = sQuery + "(" + r["AttributeIDColName"] + " = " + ((ComboBox)collapsiblePanel5.Controls.Find("cboCalrivan" + r["AttributeColName"].ToString(), true)[0]).SelectedValue.ToString() + " Or " + r["AttributeIDColName"] + "=-1  ) " + "  AND ";
                            }
                        }
                    }
                    sQuery = sQuery + " ValveModelID = " + clsObjectClass.objclmelvoLinVeriables.iValveSeriesId.ToString() + ")";

                    // if the current attribute has temperature specific records,
                    // then filter the query by temperature.
                    if (temperatureRecords.Length != 0)
                    {
                        sQuery = sQuery + " AND  Temperature.AttributeValueid = " + sTableName + "." + sAttributeIDColumnName;
                        sQuery = sQuery + " AND  Temperature.ValveModelid =" + clsObjectClass.objclmelvoLinVeriables.iValveSeriesId.ToString() + " AND  Temperature.AttributeID = " + iAttributeID.ToString();
                        // The form's range must lie inside the record's range. E.g. a range of 50
                        // to 300 keeps a row with MinTemp -20 and MaxTemp 400, but drops one with
                        // MinTemp 100.
                        sQuery = sQuery + " AND  " + iMinTemp.ToString() + ">=Temperature.MinTemp AND " + iMaxTemp.ToString() + " <= Temperature.MaxTemp";
                    }

                    sQuery = sQuery + " ORDER BY rank ";

                    objDataTable = clsObjectClass.objclsCommon.FillDataTable(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString);

                    try
                    {
                        // The target combo is chosen by brand: e_Brand.SPL uses collapsiblePanel4
                        // with the cbo prefix, and every other brand uses collapsiblePanel5 with
                        // cboCalrivan. A missing control ends the method.
                        if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.SPL))
                        {
                            cboAttribute = ((ComboBox)collapsiblePanel4.Controls.Find("cbo" + sAttibuteColumnName, true)[0]);
                        }
                        else
                        {
                            cboAttribute = ((ComboBox)collapsiblePanel5.Controls.Find("cboCalrivan" + sAttibuteColumnName, true)[0]);
                        }
                    }
                    catch (Exception e1)
                    {
                        cboAttribute = null;
                    }
                    if (cboAttribute == null)
                        return;
                    // Binding happens before the empty-result check below, so the combo is rebound
                    // even when the query returned no rows.
                    clsObjectClass.objclsCommon.BindComboBox(ref cboAttribute, objDataTable);

                    if (sAttibuteColumnName != "RatedCv")//added as RatedCv gets calculated and trim selection should not depend on AV,FF etc
                    {
                        if (objDataTable.Rows.Count == 0)
                            return;
                    }

                    //_77993+  dont send textbox to back only for SRE and BEL series - which do not have FF > 101
                    if (!(sAttibuteColumnName == "FlangeFinish" && (!(melvoLin.ValveConfigStore.Instance().ValveSeriesID != 107
                                && melvoLin.ValveConfigStore.Instance().ValveSeriesID != 108
                                && melvoLin.ValveConfigStore.Instance().ValveSeriesID != 109
                                && melvoLin.ValveConfigStore.Instance().ValveSeriesID != 101
                                && melvoLin.ValveConfigStore.Instance().ValveSeriesID != 102
                                && melvoLin.ValveConfigStore.Instance().ValveSeriesID != 103
                                && melvoLin.ValveConfigStore.Instance().ValveSeriesID != 104
                                && melvoLin.ValveConfigStore.Instance().ValveSeriesID != 105)
                                || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 106)))
                    {

                        // The condition above skips this step only for FlangeFinish on valve
                        // series 101 through 109: the double negation reduces to series 101..105
                        // or 107..109, plus the explicit 106. E.g. FlangeFinish on series 106
                        // keeps the combo in front, while on series 110, or for any other
                        // attribute, the combo goes behind its text box. Find(...)[0] throws when
                        // no txt control matches, which ends the method before SendToBack.
                        txtControl = ((TextBox)collapsiblePanel4.Controls.Find("txt" + sAttibuteColumnName, true)[0]);
                        cboAttribute.SendToBack();
                    }
                }
            }
            catch (Exception ex)
            {
            }
            finally
            {
                // Both tables are disposed on every exit, including the early returns.
                objDataTable.Dispose();
                dtDepAttr.Dispose();
            }
        }
        #endregion
    }
}
