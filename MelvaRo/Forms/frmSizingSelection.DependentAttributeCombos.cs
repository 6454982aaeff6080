/*
 * Rebuilds the list in one attribute's selection combo box so that it offers only values allowed
 * by the current selections of the attributes it depends on. The method reads the attribute's ID
 * column, name column and reference table from dtAttribute, then loads its dependent attributes
 * from the Dependency table for the current valve model. It builds a SQL string that keeps
 * reference-table IDs found in the link table, named by swapping the table name's last three
 * characters for "L" ("Rating_ref" becomes "Rating_L"), where each link column matches the
 * selected value of its dependent combo. Brand, temperature, fluid, pressure and seat rules are
 * added to that string, the result is bound to the combo found by name, and Rating, ValveSize,
 * RatedCv, SeatMaterial, LeakageClass and PressRating then run follow-up selection logic. That
 * logic reads and writes shared form fields (sQuery, RatingQuery, IsRatedCvChanged,
 * isValveSeriesChanged) and ValveConfigStore singleton state.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using MelvaRo.Classes;
using System.Data.OleDb;
using melvoLin;
using static MelvaRo.Classes.clsObjectClass;

namespace MelvaRo.Forms
{
    public partial class frmSizingSelection : Form
    {
        #region Methods

        /// <summary>
        /// Leaves the target combo untouched and returns early when the attribute is one of the
        /// skipped IDs, its metadata row is missing, or any dependent combo it needs has no
        /// selection. When bCheckForMinus is false, each dependency clause also accepts link rows
        /// whose column holds -1. When it is true, only an exact match passes. Any exception inside
        /// the body ends the method with no message, and the finally block still disposes the two
        /// working tables.
        /// </summary>
        private void PopulateDepSelCombo(ref DataTable dtAttribute, int iAttributeID, bool bCheckForMinus)
        {
            // Filled from the attribute's metadata row; every SQL fragment below is built from
            // these three names.
            string strIDColumn = string.Empty;
            string strNameColumn = string.Empty;
            string strTableName = string.Empty;

            // Rounded to one decimal place before use in the temperature range clause, the
            // SeatType limit and AvailableMaterials; for example, 451.27 becomes 451.3.
            Double dFMaxTemp = Math.Round(dMAXTemperatureInF, 1);
            Double dFMinTemp = Math.Round(dMINTemperatureInF, 1);

            DataRow[] drAttrColumnInfo;
            DataTable dTable = new DataTable();
            ComboBox cboAtt = null;
            TextBox txtAtt = null;
            DataTable dtDependency = new DataTable();
            // Holds the previously selected ID so that the rebound cboRating or cboCalrivanRating
            // can restore it. It stays 0 when nothing was selected.
            int iPrevValueNew = 0;
            try
            {
                // Attribute IDs 135 and 136 are never rebuilt here, whatever the brand or series.
                if (iAttributeID == 136 || iAttributeID == 135)
                    return;

                // For e_Brand.Calrivan, attributes 113 and 124 are skipped before any query runs.
                if (ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.Calrivan))
                {
                    if (iAttributeID == 113)
                        return;
                    if (iAttributeID == 124)
                        return;
                }

                // For e_Brand.CyveVik, attribute 124 is always skipped, and attribute 150 is also
                // skipped for SERIES_110 and SERIES_248.
                if (ValveConfigStore.Instance().BrandID == (Int16)clmelvoLinVeriables.e_Brand.CyveVik)
                {
                    if (iAttributeID == 124)
                        return;
                    // Both series tests read ValveConfigStore rather than the combo, so the store
                    // must already hold the current series when this runs.
                    if (ValveConfigStore.Instance().ValveSeriesID == (int)clmelvoLinVeriables.enumSeriesID.SERIES_110
                        || ValveConfigStore.Instance().ValveSeriesID == (int)clmelvoLinVeriables.enumSeriesID.SERIES_248)
                    {
                        if (iAttributeID == 150)
                            return;
                    }


                }

                // Holds the name suffix used to find a dependent combo by control name.
                // "ValveModel" is remapped to "ValveSeries" so the lookup reaches cboValveSeries
                // or cboCalrivanValveSeries.
                string sOperator = "";

                // Only the first matching metadata row is used. With no match, the whole body is
                // skipped and nothing is bound.
                drAttrColumnInfo = dtAttribute.Select("AttributeID = " + iAttributeID.ToString());

                // A non-empty result adds the Temperature table to the FROM list and appends the
                // range and fluid conditions further down.
                DataRow[] drTempRegSelectionArr = dsTemperature.Tables[0].Select("AttributeID=" + iAttributeID.ToString());

                if ((drAttrColumnInfo != null) && (drAttrColumnInfo.Count() > 0))
                {
                    //ID & Name columns
                    strIDColumn = drAttrColumnInfo[0]["AttributeIDColName"].ToString();
                    strNameColumn = drAttrColumnInfo[0]["AttributeColName"].ToString();
                    strTableName = drAttrColumnInfo[0]["AttributeTableName"].ToString();

                    //Find Dependency Table for current Attribute
                    sQuery = "SELECT  AttributeIDColName,AttributeColName FROM Attributes WHERE AttributeID IN " + "( SELECT DependentAttrID FROM Dependency WHERE AttributeID =" + iAttributeID.ToString() + " AND ValveModelID = " + objclmelvoLinVeriables.iValveSeriesId.ToString() + ")";
                    // Each returned row names a dependent attribute's ID column (matched in the
                    // link table) and its name column (used to find its combo). The rows come back
                    // for the current valve model only, and they drive every dependency clause
                    // added in both loops below.
                    dtDependency = objclsCommon.FillDataTable(sQuery, objclmelvoLinVeriables.sInputConnString);
                    // sQuery is a form field shared with other code, so it is cleared before the
                    // main query is assembled; the RatedCv branch then appends to it rather than
                    // replacing it.
                    sQuery = "";
                    // For e_Brand.CyveVik RatedCv, when the selected trim type is neither 101 nor
                    // 104, the display column joins the Cv value and the row's portAngle from the
                    // link table with the & operator. A value 12.5 with portAngle "-Std" shows as
                    // "12.5-Std". Later code splits that text on '-' to read back 12.5, and it
                    // also tests the text for port markers.
                    if ((strNameColumn == "RatedCv") && (Convert.ToInt16(cboSelTrimType.SelectedValue) != 101) && (Convert.ToInt16(cboSelTrimType.SelectedValue) != 104) && (ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.CyveVik)))
                    {
                        // Opens a correlated subquery on the link table. Its dependency conditions
                        // are appended in the loop below, and it is closed after the loop by
                        // matching the link row's ID to the outer row and to the current valve
                        // model.
                        sQuery = " SELECT " + strNameColumn + "&  (SELECT portAngle FROM " + strTableName.Substring(0, strTableName.Length - 3) + "L WHERE ";

                        // Each dependent attribute adds one "( ... ) AND " clause to the subquery,
                        // so the trailing AND always has a following condition to join.
                        foreach (DataRow row in dtDependency.Rows)
                        {
                            if (row["AttributeColName"].ToString() == "ValveModel")
                                sOperator = "ValveSeries";
                            else
                                sOperator = row["AttributeColName"].ToString();

                            // Dependent combos are found by name inside collapsiblePanel4 with a
                            // recursive search. Find returns an empty array if no control has that
                            // name, and indexing [0] then throws into the outer catch, so renaming
                            // a combo silently stops this attribute from refreshing.
                            if (ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.CyveVik))
                            {
                                // A dependency with no selection means the list cannot be filtered
                                // yet, so the method returns without touching the target combo.
                                if (((ComboBox)collapsiblePanel4.Controls.Find("cbo" + sOperator, true)[0]).SelectedValue == null)
                                    return;
                                // With AttributeIDColName ValveSizeID and selected value 105, this
                                // adds "(ValveSizeID = 105 OR ValveSizeID= -1 )  AND ". The
                                // exact-match form below adds "(ValveSizeID = 105 )AND ".
                                if (!bCheckForMinus)
                                    sQuery += "(" + row["AttributeIDColName"] + " = " + (((ComboBox)collapsiblePanel4.Controls.Find("cbo" + sOperator, true)[0])).SelectedValue.ToString() + " OR " + row["AttributeIDColName"] + "= -1 )  AND ";
                                else
                                    sQuery += "(" + row["AttributeIDColName"] + " = " + (((ComboBox)collapsiblePanel4.Controls.Find("cbo" + sOperator, true)[0])).SelectedValue.ToString() + " )" + "AND ";
                            }
                            else if (ValveConfigStore.Instance().BrandID == (Int16)clmelvoLinVeriables.e_Brand.Calrivan)
                            {
                                // Combos for this brand are named "cboCalrivan" plus the attribute
                                // name and live in collapsiblePanel5; a missing one throws into
                                // the outer catch in the same way.
                                if (((ComboBox)collapsiblePanel5.Controls.Find("cboCalrivan" + sOperator, true)[0]).SelectedValue == null)
                                    return;
                                if (!bCheckForMinus)
                                    sQuery += "(" + row["AttributeIDColName"] + " = " + (((ComboBox)collapsiblePanel5.Controls.Find("cboCalrivan" + sOperator, true)[0])).SelectedValue.ToString() + " OR " + row["AttributeIDColName"] + "= -1 )  AND ";
                                else
                                    sQuery += "(" + row["AttributeIDColName"] + " = " + (((ComboBox)collapsiblePanel5.Controls.Find("cboCalrivan" + sOperator, true)[0])).SelectedValue.ToString() + " )" + "AND ";
                            }

                        }

                        // Finishes the subquery by tying the link row to the outer row through the
                        // shared ID column and the current valve model. The ID column then follows
                        // as the second selected column.
                        sQuery += strTableName + "." + strIDColumn + "=" + strIDColumn + " AND  ValveModelID = " + objclmelvoLinVeriables.iValveSeriesId.ToString() + ")," + strIDColumn;
                    }
                    else if (strNameColumn == "ValveSize")
                    {
                        // Shows the size followed by the ValveSizeMM column in brackets, so "2"
                        // with 50 displays as "2 [DN 50]". Rank is also selected because the
                        // auto-size logic below reads the Rank column from the valve size combo's
                        // data.
                        sQuery = " SELECT " + strNameColumn + "+' [DN ' +" + strNameColumn + "MM + ']' ," + strIDColumn + " , Rank ";
                    }
                    else if (strNameColumn == "Rating" && (ValveConfigStore.Instance().ValveSeriesID == (int)clmelvoLinVeriables.enumSeriesID.SERIES_110 || ValveConfigStore.Instance().ValveSeriesID == (int)clmelvoLinVeriables.enumSeriesID.SERIES_248))
                    {
                        // For SERIES_110 and SERIES_248, the link table's ValveSizeID and pressure
                        // columns are also selected. This lets a size-specific filter run on the
                        // rows later, and RatingPrintDesc matches the DisplayMember used when the
                        // ratings are rebound.
                        sQuery = " SELECT " + strNameColumn + "PrintDesc," + strTableName + "." + strIDColumn + " , " + strTableName.Substring(0, strTableName.Length - 3) + "L.ValveSizeID, ShutOffPressPsig,DifferentialPressPsig";
                    }
                    else if (strNameColumn == "Rating" && (ValveConfigStore.Instance().ValveSeriesID != (int)clmelvoLinVeriables.enumSeriesID.SERIES_110 || ValveConfigStore.Instance().ValveSeriesID != (int)clmelvoLinVeriables.enumSeriesID.SERIES_248))
                    {
                        // Rating cases not caught by the branch above select only the print
                        // description and the ID.
                        sQuery = " SELECT " + strNameColumn + "PrintDesc," + strIDColumn;
                    }
                    else if (strNameColumn == "BodyMaterial")
                    {
                        // The name column comes first and the ID second. The ValveSize fallback
                        // reads the ID from column index 1 of this result.
                        sQuery = " SELECT " + strNameColumn + "," + strIDColumn;
                    }
                    else
                    {
                        sQuery = " SELECT " + strNameColumn + "," + strIDColumn;
                    }

                    // The FROM list is left open so that the Temperature table and the join below
                    // can be added.
                    sQuery += " FROM " + strTableName;

                    // Temperature is added as a plain comma join; its join condition to this
                    // table's ID is appended after the link-table subquery is closed.
                    if (drTempRegSelectionArr.Length > 0)
                    {
                        sQuery += ", Temperature";
                    }


                    // The inner join brings in the link-table columns selected above for
                    // SERIES_110 and SERIES_248 Rating.
                    if ((strNameColumn == "Rating") && (ValveConfigStore.Instance().ValveSeriesID == (int)clmelvoLinVeriables.enumSeriesID.SERIES_110
                        || ValveConfigStore.Instance().ValveSeriesID == (int)clmelvoLinVeriables.enumSeriesID.SERIES_248))
                    {
                        sQuery += " INNER JOIN " + strTableName.Substring(0, strTableName.Length - 3) + "L ON " + strTableName + "." + strIDColumn + "=" + strTableName.Substring(0, strTableName.Length - 3) + "L." + strIDColumn;

                    }

                    // For these Rating cases, the ID column is written with its table prefix.
                    // After the join above, the same column name exists in both tables.
                    if (((strNameColumn == "Rating") && (ValveConfigStore.Instance().ValveSeriesID == (int)clmelvoLinVeriables.enumSeriesID.SERIES_110)) ||
                        ((strNameColumn == "Rating") && (ValveConfigStore.Instance().ValveSeriesID == (int)clmelvoLinVeriables.enumSeriesID.SERIES_230)) ||
                        ((strNameColumn == "Rating") && (ValveConfigStore.Instance().ValveSeriesID == (int)clmelvoLinVeriables.enumSeriesID.SERIES_248)))
                    {
                        sQuery += " WHERE " + strTableName + "." + strIDColumn + " IN ( SELECT " + strTableName.Substring(0, strTableName.Length - 3) + "L." + strIDColumn + " FROM " + strTableName.Substring(0, strTableName.Length - 3) + "L WHERE ";
                    }
                    else
                    {
                        // Opens "ID IN (SELECT ID FROM link WHERE"; the paren stays open until the
                        // valve model clause closes it after all dependency and brand clauses.
                        sQuery += " WHERE " + strIDColumn + " IN ( SELECT " + strIDColumn + " FROM " + strTableName.Substring(0, strTableName.Length - 3) + "L WHERE ";
                    }

                    // The main dependency loop follows the same pattern as the RatedCv subquery,
                    // but each brand and some attributes take their compared value from a
                    // different control.
                    foreach (DataRow row in dtDependency.Rows)
                    {

                        //Get Name from AttributableIDColName
                        if (row["AttributeColName"].ToString() == "ValveModel")
                            sOperator = "ValveSeries";
                        else
                            sOperator = row["AttributeColName"].ToString();

                        if (ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.CyveVik))
                        {
                            // For e_Brand.CyveVik FlowDirection, every dependency column is
                            // compared with cboSelTrimType's value rather than with the
                            // dependency's own combo.
                            if (strNameColumn == "FlowDirection")
                            {
                                if (cboSelTrimType.SelectedValue == null)
                                    return;
                                if (!bCheckForMinus)
                                    sQuery += "(" + row["AttributeIDColName"] + " = " + cboSelTrimType.SelectedValue.ToString() + " OR " + row["AttributeIDColName"] + "= -1 )  AND ";
                                else
                                    sQuery += "(" + row["AttributeIDColName"] + " = " + cboSelTrimType.SelectedValue.ToString() + " )" + "AND ";
                            }
                            else
                            {

                                // NACECompliance has no combo lookup here; its value comes from
                                // ValveConfigStore.NaceComplianceID.
                                if (sOperator != "NACECompliance")
                                {
                                    if (((ComboBox)collapsiblePanel4.Controls.Find("cbo" + sOperator, true)[0]).SelectedValue == null)
                                        return;
                                    if (!bCheckForMinus)
                                        sQuery += "(" + row["AttributeIDColName"] + " = " + (((ComboBox)collapsiblePanel4.Controls.Find("cbo" + sOperator, true)[0])).SelectedValue.ToString() + " OR " + row["AttributeIDColName"] + "= -1 )  AND ";
                                    else
                                        sQuery += "(" + row["AttributeIDColName"] + " = " + (((ComboBox)collapsiblePanel4.Controls.Find("cbo" + sOperator, true)[0])).SelectedValue.ToString() + " )" + "AND ";
                                }
                                else
                                {
                                    if (!bCheckForMinus)
                                        sQuery += "(" + row["AttributeIDColName"] + " = " + ValveConfigStore.Instance().NaceComplianceID.ToString() + " OR " + row["AttributeIDColName"] + "= -1 )  AND ";
                                    else
                                        sQuery += "(" + row["AttributeIDColName"] + " = " + ValveConfigStore.Instance().NaceComplianceID.ToString() + " )" + "AND ";
                                }

                            }
                        }
                        else if (ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.Calrivan))
                        {
                            // Calrivan FlangeFinish needs cboSelCalrivanEndConnection to have a
                            // selection. Each of its dependency clauses is then an exact match on
                            // that value, whatever bCheckForMinus says.
                            if (strNameColumn == "FlangeFinish")
                            {
                                if (cboSelCalrivanEndConnection.SelectedValue == null)
                                    return;
                            }
                            else
                            {
                                // This case passes without a null check; its value is read below
                                // from cboSelCalrivanEndConnection in collapsiblePanel1, not from
                                // the panel-5 combo.
                                if (strNameColumn == "RatedCv" && ValveConfigStore.Instance().ValveSeriesID == (int)clmelvoLinVeriables.enumSeriesID.SERIES_230 && sOperator == "EndConnection")
                                {
                                    //4000/6000 series Ratedcv values are getting based on only Valvesize (written seperate logic in table)
                                    //No need to compare with other values like EndConnection

                                }
                                else
                                {
                                    // Any other Calrivan dependency without a selection ends the
                                    // method, leaving the target combo as it was.
                                    if (((ComboBox)collapsiblePanel5.Controls.Find("cboCalrivan" + sOperator, true)[0]).SelectedValue == null)
                                        return;
                                }
                            }

                            if (strNameColumn == "FlangeFinish")
                            {
                                sQuery += "(" + row["AttributeIDColName"] + " = " + cboSelCalrivanEndConnection.SelectedValue.ToString() + " )" + "AND ";
                            }
                            else
                            {
                                if (!bCheckForMinus)
                                {
                                    // For SERIES_230 RatedCv, the EndConnection dependency reads
                                    // its value from the combo named "cboSelCalrivan" plus the
                                    // attribute name in collapsiblePanel1.
                                    if (strNameColumn == "RatedCv" && ValveConfigStore.Instance().ValveSeriesID == (int)clmelvoLinVeriables.enumSeriesID.SERIES_230 && sOperator == "EndConnection")
                                    {
                                        sQuery += "(" + row["AttributeIDColName"] + " = " + ((ComboBox)collapsiblePanel1.Controls.Find("cboSelCalrivan" + sOperator, true)[0]).SelectedValue.ToString() + " OR " + row["AttributeIDColName"] + "= -1 )  AND ";
                                    }
                                    else
                                    {
                                        sQuery += "(" + row["AttributeIDColName"] + " = " + ((ComboBox)collapsiblePanel5.Controls.Find("cboCalrivan" + sOperator, true)[0]).SelectedValue.ToString() + " OR " + row["AttributeIDColName"] + "= -1 )  AND ";
                                    }
                                }
                                else
                                {
                                    if (strNameColumn == "RatedCv" && ValveConfigStore.Instance().ValveSeriesID == (int)clmelvoLinVeriables.enumSeriesID.SERIES_230 && sOperator == "EndConnection")
                                    {
                                        sQuery += "(" + row["AttributeIDColName"] + " = " + ((ComboBox)collapsiblePanel1.Controls.Find("cboSelCalrivan" + sOperator, true)[0]).SelectedValue.ToString() + " )" + "AND ";
                                    }
                                    else
                                    {
                                        sQuery += "(" + row["AttributeIDColName"] + " = " + ((ComboBox)collapsiblePanel5.Controls.Find("cboCalrivan" + sOperator, true)[0]).SelectedValue.ToString() + " )" + "AND ";
                                    }
                                }
                            }
                        }
                    }

                    // Brand-specific clauses are added inside the still-open subquery, each ending
                    // in "AND" so the valve model clause can follow.
                    if (ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.CyveVik))
                    {
                        // Limits port angles by the selected trim type: 102 excludes "-Std" and
                        // "-Slotted", 101 keeps only "-Std", and 103 keeps only "-Slotted". Any
                        // other trim value adds nothing. This is skipped when ValveConfigStore's
                        // trim type is 100 or Diaphragm.
                        if ((strNameColumn == "RatedCv") && (ValveConfigStore.Instance().TrimTypeID != 100 && ValveConfigStore.Instance().TrimTypeID != (int)clmelvoLinVeriables.TrimType.Diaphragm))
                        {
                            if (cboSelTrimType.SelectedValue.ToString() == "102")
                                sQuery += "  portAngle<> '-Std' AND portAngle<> '-Slotted' AND ";
                            else if (cboSelTrimType.SelectedValue.ToString() == "101")
                                sQuery += "  portAngle = '-Std' AND ";
                            else if (cboSelTrimType.SelectedValue.ToString() == "103")
                                sQuery += "   portAngle='-Slotted' AND ";

                        }

                        if (strNameColumn == "RatedCv")
                        {
                            // An infinite calculated Cv is reset to 0 before the RatedCv
                            // auto-selection below compares it with the parsed list values.
                            if (CalculatedCV == double.PositiveInfinity || CalculatedCV == double.NegativeInfinity)
                                CalculatedCV = 0;
                        }

                        // The flow characteristic is chosen from the RatedCv combo's displayed
                        // text, tested in order. "V15" or "Slotted" gives 101. "V90", "V60" or
                        // trim type 101 gives 102. "V30" gives 103. Anything else gives 105. Text
                        // containing both "V15" and "V30" therefore gets 101.
                        if ((strNameColumn == "FlowCharacteristics") && (ValveConfigStore.Instance().ValveSeriesID != (int)clmelvoLinVeriables.enumSeriesID.SERIES_110 && ValveConfigStore.Instance().ValveSeriesID != (int)clmelvoLinVeriables.enumSeriesID.SERIES_248))
                        {
                            if (cboRatedCv.Text.Contains("V15") || cboRatedCv.Text.Contains("Slotted"))
                            {
                                sQuery += "  FlowCharacteristicsID=101 AND";
                            }
                            else if ((cboRatedCv.Text.Contains("V90") || cboRatedCv.Text.Contains("V60")) || (Convert.ToInt16(cboSelTrimType.SelectedValue) == 101))
                            {
                                sQuery += "  FlowCharacteristicsID=102 AND";
                            }
                            else if (cboRatedCv.Text.Contains("V30"))
                            {
                                sQuery += "  FlowCharacteristicsID=103 AND";
                            }
                            else
                            {
                                sQuery += "  FlowCharacteristicsID=105 AND";
                            }
                        }


                    }
                    // For Calrivan FlowCharacteristics, only the "General User" and "Customer"
                    // employee types get a filter. Other employee types see every characteristic
                    // the dependencies allow.
                    if ((strNameColumn == "FlowCharacteristics") && ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.Calrivan))
                    {
                        if (clmelvoLinVeriables.objclmelvoLinVariables.G_sEmployeeType == "General User" || clmelvoLinVeriables.objclmelvoLinVariables.G_sEmployeeType == "Customer")
                        {
                            // The negated chain of inequalities is true when the series is one of
                            // 218, 209, 231, 206, 215, 223, 224, 225, 226, 229 or SERIES_230, and
                            // SERIES_248 also passes. Those series are limited to IDs 100 and 105,
                            // and every other series excludes 100.
                            if (!(ValveConfigStore.Instance().ValveSeriesID != 218 && ValveConfigStore.Instance().ValveSeriesID != 209 && ValveConfigStore.Instance().ValveSeriesID != 231 && ValveConfigStore.Instance().ValveSeriesID != 206 && ValveConfigStore.Instance().ValveSeriesID != 215 && ValveConfigStore.Instance().ValveSeriesID != 223 && ValveConfigStore.Instance().ValveSeriesID != 224 && ValveConfigStore.Instance().ValveSeriesID != 225 && ValveConfigStore.Instance().ValveSeriesID != 226 && ValveConfigStore.Instance().ValveSeriesID != 229 && ValveConfigStore.Instance().ValveSeriesID != (int)clmelvoLinVeriables.enumSeriesID.SERIES_230) || ValveConfigStore.Instance().ValveSeriesID == (int)clmelvoLinVeriables.enumSeriesID.SERIES_248)
                            {
                                sQuery += " FlowCharacteristicsID IN (100,105) AND ";
                            }
                            else
                            {
                                sQuery += " FlowCharacteristicsID NOT IN (100) AND ";
                            }
                        }

                    }
                    // Ends the clause chain and closes the link-table subquery. Every dependency
                    // and brand clause above relies on this final condition after its trailing
                    // AND.
                    sQuery += " ValveModelID = " + objclmelvoLinVeriables.iValveSeriesId.ToString() + ")";



                    // For steam service, seat materials are excluded by valve series. Series 101
                    // drops 101, 103 and 106; series 102, 103, 104, 107 and 108 also drop 107.
                    // Other series get no exclusion.
                    if ((strNameColumn == "SeatMaterial") && (iFluidTypeID == (int)clmelvoLinVeriables.e_FluidType.Steam))
                    {
                        if (objclmelvoLinVeriables.iValveSeriesId == 101)
                            sQuery += " AND SeatMaterialID NOT IN(101,103,106) ";
                        else if (objclmelvoLinVeriables.iValveSeriesId == 102 || objclmelvoLinVeriables.iValveSeriesId == 103 || objclmelvoLinVeriables.iValveSeriesId == 104 || objclmelvoLinVeriables.iValveSeriesId == 107 || objclmelvoLinVeriables.iValveSeriesId == 108)
                            sQuery += " AND SeatMaterialID NOT IN(101,103,106,107) ";
                    }

                    // The row passes only when the operating range lies inside its stored range.
                    // With a minimum of 50.0 and a maximum of 400.0, a row covering 0 to 500 gives
                    // "50 >= MinTemp AND 400 <= MaxTemp", which holds. Rows for the current fluid
                    // and rows stored with fluid -1 both pass.
                    if (drTempRegSelectionArr.Length > 0)
                    {
                        sQuery += " AND ValveModelID =" + objclmelvoLinVeriables.iValveSeriesId.ToString() + " ";
                        sQuery += " AND  Temperature.AttributeValueid = " + strTableName + "." + strIDColumn;
                        sQuery += " AND  Temperature.ValveModelid =" + objclmelvoLinVeriables.iValveSeriesId.ToString() + " AND  Temperature.AttributeID = " + iAttributeID.ToString();
                        sQuery += " AND  (FluidTypeID=" + iFluidTypeID.ToString() + " Or FluidTypeID =-1 )";
                        sQuery += " AND  " + dFMinTemp.ToString() + ">=Temperature.MinTemp AND " + dFMaxTemp.ToString() + " <= Temperature.MaxTemp";
                    }
                    // These pressure exclusions apply only to valve series 105 and 106. Both use a
                    // strict greater-than, so exactly 400 or 1500 excludes nothing.
                    if ((strNameColumn == "Rating") && ((objclmelvoLinVeriables.iValveSeriesId == 105) || (objclmelvoLinVeriables.iValveSeriesId == 106)))
                    {
                        if (Pressure > 400)
                        {
                            sQuery += " AND RatingID NOT IN (119) ";  //after 400 psi 6 inch Valve not having a Class 2400 rating.
                        }
                        if (Pressure > 1500)
                        {
                            sQuery += " AND ValveSizeId NOT IN (109) "; //after 1500 psi 10 inch valve not having a Class 1500 Rating
                        }
                    }
                    if ((strNameColumn == "SeatType"))
                    {
                        // Applies only to the Calrivan brand: the negated chain is true for series
                        // 209, 218, 223, 224, 225, 226 and 229, and series 231 also passes.
                        if (ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.Calrivan))
                        {
                            if (!(ValveConfigStore.Instance().ValveSeriesID != 209 && ValveConfigStore.Instance().ValveSeriesID != 218 && ValveConfigStore.Instance().ValveSeriesID != 223 && ValveConfigStore.Instance().ValveSeriesID != 224 && ValveConfigStore.Instance().ValveSeriesID != 225 && ValveConfigStore.Instance().ValveSeriesID != 226 && ValveConfigStore.Instance().ValveSeriesID != 229) || ValveConfigStore.Instance().ValveSeriesID == 231)
                            {
                                if (dFMaxTemp > 500)
                                {
                                    sQuery += " AND SeatTypeID NOT IN (101) "; //soft seats are not offered above 500 F
                                }
                            }
                        }
                    }
                    // Adds the model filter on the outer query as well, because the link table was
                    // joined for these series.
                    if ((strNameColumn == "Rating") && ((ValveConfigStore.Instance().ValveSeriesID == (int)clmelvoLinVeriables.enumSeriesID.SERIES_110) || (ValveConfigStore.Instance().ValveSeriesID == (int)clmelvoLinVeriables.enumSeriesID.SERIES_248)))
                    {
                        sQuery += " AND ValveModelID = " + objclmelvoLinVeriables.iValveSeriesId.ToString();
                    }

                    // Every table reached by this query must have a rank column, or the fill fails
                    // and control lands in the catch.
                    sQuery += " ORDER BY rank ";

                    if ((strNameColumn == "SeatMaterial"))
                    {
                        // The finished SeatMaterial query is kept in a form field.
                        sSeatMaterialQuery = sQuery;
                    }

                    // Runs the finished query. An SQL error from an unmatched column or a
                    // malformed clause throws into the outer catch, and no combo is changed.
                    dTable = objclsCommon.FillDataTable(sQuery, objclmelvoLinVeriables.sInputConnString);




                    // Material attributes 107 and 113 are post-filtered by AvailableMaterials
                    // using the rounded temperatures, pressure and fluid type. CyveVik passes
                    // cboValveSeries and the attribute's own ID; the listed Calrivan series pass
                    // cboCalrivanValveSeries and always 107.
                    if (Convert.ToInt16(iAttributeID) == 107 || Convert.ToInt16(iAttributeID) == 113)
                    {
                        if (ValveConfigStore.Instance().BrandID == (Int16)clmelvoLinVeriables.e_Brand.CyveVik)
                        {
                            dTable = objclsSizingSelection.AvailableMaterials(dTable, dtAttribute, Convert.ToInt16(cboValveSeries.SelectedValue), Convert.ToInt16(iAttributeID), dFMaxTemp, dFMinTemp, Pressure, iFluidTypeID);
                        }
                        else if (ValveConfigStore.Instance().ValveSeriesID == 209 || ValveConfigStore.Instance().ValveSeriesID == 218 || ValveConfigStore.Instance().ValveSeriesID == 223 || ValveConfigStore.Instance().ValveSeriesID == 224 || ValveConfigStore.Instance().ValveSeriesID == 225 || ValveConfigStore.Instance().ValveSeriesID == 226 || ValveConfigStore.Instance().ValveSeriesID == 231 || ValveConfigStore.Instance().ValveSeriesID == 229 || ValveConfigStore.Instance().ValveSeriesID == 232 || ValveConfigStore.Instance().ValveSeriesID == 233 || ValveConfigStore.Instance().ValveSeriesID == 234)
                        {
                            dTable = objclsSizingSelection.AvailableMaterials(dTable, dtAttribute, Convert.ToInt16(cboCalrivanValveSeries.SelectedValue), 107, dFMaxTemp, dFMinTemp, Pressure, iFluidTypeID);
                        }
                    }
                    // Saved so that the Rating blocks below can refill the rating table with the
                    // same query.
                    if (strNameColumn == "Rating")
                        RatingQuery = sQuery;

                    // Stays "0" when the combo had no selection, so FindInCombo is then asked for
                    // ID 0.
                    String iPrevValue = "0";
                    // The target combo is named "cbo" or "cboCalrivan" plus the name column. If it
                    // is missing, the [0] index throws, the catch sets cboAtt to null, and the
                    // method returns. The Calrivan path does not set txtAtt here.
                    try
                    {
                        if (ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.CyveVik))
                        {
                            cboAtt = (ComboBox)(collapsiblePanel4.Controls.Find("cbo" + strNameColumn, true))[0];
                            txtAtt = (TextBox)(collapsiblePanel4.Controls.Find("txt" + strNameColumn, true))[0];
                        }
                        else if (ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.Calrivan))
                        {
                            cboAtt = (ComboBox)(collapsiblePanel5.Controls.Find("cboCalrivan" + strNameColumn, true))[0];
                        }
                    }
                    catch (Exception ex)
                    {
                        cboAtt = null;
                    }
                    if (cboAtt == null)
                        return;
                    // cboRating only records its selection at this point; it is not rebound by the
                    // generic binding that follows and is handled in the Rating block further
                    // down.
                    if (cboAtt.Name == "cboRating" && cboAtt.Items.Count > 0 && cboAtt.SelectedValue != null)
                        iPrevValueNew = Convert.ToInt16(cboAtt.SelectedValue);
                    // Every other combo is rebound here, and its previous selection is captured
                    // first so that it can be restored from the new list.
                    if ((cboAtt != null) && (cboAtt.Name != "cboRating"))
                    {
                        //Added this condition to use as backup for previous selected value
                        if (cboAtt.Items.Count > 0 && cboAtt.SelectedValue != null)
                        {
                            iPrevValue = cboAtt.SelectedValue.ToString();
                            iPrevValueNew = Convert.ToInt16(cboAtt.SelectedValue);
                        }
                        objclsCommon.BindComboBox(ref cboAtt, dTable);
                        // cboCalrivanFlowCharacteristics always moves to its first item after
                        // rebinding instead of restoring the earlier choice.
                        if (cboAtt.Items.Count > 0 && cboAtt.Name=="cboCalrivanFlowCharacteristics")
                        {
                            cboCalrivanFlowCharacteristics.SelectedIndex = 0;
                        }
                        else if (cboAtt.Items.Count > 0)
                        {
                            // Tries to restore the earlier selection in the new list; the string
                            // is converted to Int16, so it must hold a numeric ID.
                            FindInCombo(ref cboAtt, Convert.ToInt16(iPrevValue));
                        }

                        // For Calrivan body material, when cboCalrivanNaceCompliance holds "101"
                        // and an item is selected, the selection is forced to value 100. A null
                        // NACE selection throws into the outer catch.
                        if (cboAtt.Name == "cboCalrivanBodyMaterial")
                        {
                            if (cboCalrivanNaceCompliance.SelectedValue.ToString() == "101")
                            {
                                if (cboAtt.SelectedIndex != -1)
                                    cboAtt.SelectedValue = 100;
                            }
                        }


                        // After a series change, the valve size follows the pipe size in
                        // cboPipeInSize unless that is OtherValveSize or 0.
                        if (strNameColumn == "ValveSize")
                        {
                            if (iLastValveSeries != ValveConfigStore.Instance().ValveSeriesID && isValveSeriesChanged && (strNameColumn == "ValveSize") && (Convert.ToInt16(cboPipeInSize.SelectedValue) != clmelvoLinVeriables.OtherValveSize && Convert.ToInt16(cboPipeInSize.SelectedValue) != 0))
                                FindInCombo(ref cboAtt, Convert.ToInt16(cboPipeInSize.SelectedValue));
                        }

                        // Value 100 switches the field to free entry: the combo goes behind its
                        // text box and the text box comes forward. The Calrivan text box is looked
                        // up here as "txtCalrivan" plus the name column.
                        if (Convert.ToInt16(cboAtt.SelectedValue) == 100)
                        {
                            cboAtt.SendToBack();

                            if (ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.CyveVik))
                            {
                                txtAtt.BringToFront();
                            }
                            else
                            {
                                txtAtt = (TextBox)(collapsiblePanel5.Controls.Find("txtCalrivan" + strNameColumn, true))[0];
                                txtAtt.BringToFront();
                            }

                            // RatedCv with OtherValveSize as the valve size brings the text box
                            // forward but leaves its Enabled state as it was.
                            if (cboAtt.Name == "cboRatedCv" && cboValveSize.SelectedValue != null && Convert.ToInt32(cboValveSize.SelectedValue) == clmelvoLinVeriables.OtherValveSize)
                            {

                            }
                            else
                            {
                                txtAtt.Enabled = true;
                            }
                        }
                        else
                        {
                            // Only the CyveVik text box is cleared here, since the Calrivan path
                            // has no text box reference at this point. An empty list disables the
                            // combo, but nothing here enables it again once the list fills.
                            if (ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.CyveVik))
                            {
                                txtAtt.Text = "";
                            }
                            cboAtt.BringToFront();
                            if (cboAtt.Items.Count == 0)
                                cboAtt.Enabled = false;
                        }
                    }

                    // The CyveVik Rating refresh replaces cboRating's list, either from the
                    // standards-validated set or from the size fallback.
                    if (ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.CyveVik))
                    {
                        if (strNameColumn == "Rating")
                        {
                            int iRstID = 0;
                            int iBodyMatID = 0;
                            int iValveSizeId = 0;

                            DataView drCboBodyMaterial = new DataView();
                            DataTable dtCBodyMaterial = new DataTable();
                            // A combo's DataSource may be a DataTable or a DataView; the view case
                            // is turned into a table. For body material this happens only when a
                            // source is bound.
                            dtCBodyMaterial = cboBodyMaterial.DataSource as DataTable;
                            if (dtCBodyMaterial == null && cboBodyMaterial.DataSource != null)
                            {
                                drCboBodyMaterial = (DataView)cboBodyMaterial.DataSource;
                                dtCBodyMaterial = drCboBodyMaterial.ToTable();
                            }
                            DataView drRatingStd = new DataView();
                            DataTable dtCboRatingStd = new DataTable();
                            dtCboRatingStd = cboRatingStd.DataSource as DataTable;
                            // Unlike body material, the rating-standard source is cast to DataView
                            // with no null guard, so an unbound cboRatingStd throws into the outer
                            // catch.
                            if (dtCboRatingStd == null)
                            {
                                drRatingStd = (DataView)cboRatingStd.DataSource;
                                dtCboRatingStd = drRatingStd.ToTable();
                            }


                            DataTable dTableCboRating = new DataTable();
                            // This refill from the saved RatingQuery is the list used when the
                            // design pressure text is empty. Otherwise it is replaced by the
                            // validated table below.
                            dTableCboRating = objclsCommon.FillDataTable(RatingQuery, clmelvoLinVeriables.objclmelvoLinVariables.objOleDbConnInput);

                            iRstID = Convert.ToInt16(cboRatingStd.SelectedValue);
                            iBodyMatID = ValveConfigStore.Instance().BodyMaterialId;
                            iValveSizeId = Convert.ToInt16(cboValveSize.SelectedValue);

                            if (cboBodyMaterial.SelectedValue != null)
                            {
                                // The design pressure must hold more than a lone "." or "-", and
                                // it must not be empty, before ratings are validated against the
                                // standard.
                                if (txtDesignPress.Text != "" && (txtDesignPress.Text != ".") && (txtDesignPress.Text != "-"))
                                {
                                    dTableCboRating = ValidateRatingStdElsaTo(dtCBodyMaterial, iBodyMatID, iValveSizeId, iRstID, dtCboRatingStd);
                                    if (iValveSizeId == clmelvoLinVeriables.OtherValveSize && (dTableCboRating == null || dTableCboRating.Rows.Count == 0))
                                    {
                                        DataTable dtValveSize = new DataTable();
                                        DataView drCboValveSize = new DataView();
                                        drCboValveSize = (DataView)cboValveSize.DataSource;
                                        dtValveSize = drCboValveSize.ToTable();

                                        DataRow dataRow = null;
                                        if (ValveConfigStore.Instance().ValveSeriesID == (int)clmelvoLinVeriables.enumSeriesID.SERIES_110
                                            || ValveConfigStore.Instance().ValveSeriesID == (int)clmelvoLinVeriables.enumSeriesID.SERIES_248)
                                        {
                                            dataRow = dtValveSize.Rows[dtValveSize.Rows.Count - 6];
                                        }
                                        else
                                        {
                                            dataRow = dtValveSize.Rows[dtValveSize.Rows.Count - 2];
                                        }

                                        // Column 1 of the valve size list is the ID, following the
                                        // ValveSize query's display-then-ID order.
                                        int iValveId = Convert.ToInt32(dataRow[1]);
                                        string strSQL = "SELECT RatingPrintDesc,Rating_ref.RatingId , Rating_L.ValveSizeID, ShutOffPressPsig,DifferentialPressPsig FROM Rating_ref INNER JOIN Rating_L ON Rating_ref.RatingId=Rating_L.RatingId WHERE Rating_ref.RatingId IN ( SELECT Rating_L.RatingId FROM Rating_L WHERE (ValveSizeId = " + iValveId.ToString() + " OR ValveSizeId= -1 ) AND (RatingStdId = " + iRstID.ToString() + " OR RatingStdId= -1 )  AND  ValveModelID = " + objclmelvoLinVeriables.iValveSeriesId.ToString() + ") AND ValveModelID = " + objclmelvoLinVeriables.iValveSeriesId.ToString() + " ORDER BY rank ";
                                        dTableCboRating = objclsCommon.FillDataTable(strSQL, clmelvoLinVeriables.objclmelvoLinVariables.objOleDbConnInput);

                                        DataRow[] tableRows = null;
                                        tableRows = dTableCboRating.Select("ValveSizeID=" + iValveId);
                                        DataTable dataTable = tableRows.CopyToDataTable();
                                        dTableCboRating.Clear();
                                        dTableCboRating = dataTable.Copy();
                                    }
                                }
                                
                                // With ratings available, the combo's list is replaced by a copy
                                // of them and the earlier choice is restored from iPrevValueNew.
                                if (dTableCboRating.Rows.Count > 0)
                                {
                                    if (cboRating.DataSource != null)
                                    {
                                        DataTable prevDt = new DataTable();
                                        prevDt = cboRating.DataSource as DataTable;
                                        // The old source is detached and the text cleared before
                                        // the members and the new copy are assigned, so the combo
                                        // is rebuilt entirely from the copy.
                                        cboRating.DataSource = null;
                                        cboRating.Text = "";
                                        cboRating.DisplayMember = "RatingPrintDesc";
                                        cboRating.ValueMember = "RatingID";
                                        cboRating.DataSource = dTableCboRating.Copy();
                                        if (dTableCboRating.Rows.Count != 0)
                                            FindInCombo(ref cboRating, iPrevValueNew);
                                    }
                                    else
                                    {
                                        objclsCommon.BindComboBox(ref cboRating, dTableCboRating);
                                    }
                                    // cboAtt is cboRating on this path, so value 100 moves rating
                                    // entry to txtRating.
                                    if (Convert.ToInt16(cboAtt.SelectedValue) == 100)
                                    {
                                        cboRating.SendToBack();
                                        txtRating.BringToFront();
                                        txtRating.Enabled = true;
                                    }
                                    else
                                    {
                                        txtRating.Text = "";
                                        cboRating.Enabled = true;

                                        cboRating.BringToFront();

                                        if (cboRating.Items.Count == 0)
                                            cboRating.Enabled = false;
                                    }
                                }
                                else
                                {
                                    // With no ratings left, only a series value of 0 triggers a
                                    // reset to the first series entry and clears
                                    // isFromTemperaturePressure.
                                    int iValveID = 0;
                                    //Lastly it should go for ValveSeries Combobox 
                                    if (cboValveSeries.SelectedValue != null)
                                    {
                                        iValveID = Convert.ToInt32(cboValveSeries.SelectedValue.ToString());

                                        if (iValveID == 0)
                                        {
                                            cboValveSeries.SelectedIndex = 0;
                                            isFromTemperaturePressure = false;
                                        }

                                    }
                                }
                            }

                            // The members are set again even when no rebinding happened above.
                            cboRating.DisplayMember = "RatingPrintDesc";
                            cboRating.ValueMember = "RatingID";

                            if (dTableCboRating != null)
                            {
                                // The local table can be disposed because the combo was given a
                                // copy of it.
                                dTableCboRating.Dispose();
                                dTableCboRating = null;
                            }
                        }
                    }
                    else
                    {
                        // The negated chain is true when RatingStdID is 101, 102, 109, 110 or 111,
                        // and 248 also passes. Other standards skip the Calrivan rating refresh
                        // entirely.
                        if (!(ValveConfigStore.Instance().RatingStdID != 101 && ValveConfigStore.Instance().RatingStdID != 102 && ValveConfigStore.Instance().RatingStdID != 109 && ValveConfigStore.Instance().RatingStdID != 110 && ValveConfigStore.Instance().RatingStdID != 111) || ValveConfigStore.Instance().RatingStdID == 248)
                        {
                            // The series test passes for the listed IDs, SERIES_230 and
                            // SERIES_248, and for 247.
                            if (!(ValveConfigStore.Instance().ValveSeriesID != 225 && ValveConfigStore.Instance().ValveSeriesID != 209 && ValveConfigStore.Instance().ValveSeriesID != 218 && ValveConfigStore.Instance().ValveSeriesID != 223 && ValveConfigStore.Instance().ValveSeriesID != 224 && ValveConfigStore.Instance().ValveSeriesID != 226 && ValveConfigStore.Instance().ValveSeriesID != 231 && ValveConfigStore.Instance().ValveSeriesID != 229 && ValveConfigStore.Instance().ValveSeriesID != 232 && ValveConfigStore.Instance().ValveSeriesID != 233 && ValveConfigStore.Instance().ValveSeriesID != 234 && ValveConfigStore.Instance().ValveSeriesID != (int)clmelvoLinVeriables.enumSeriesID.SERIES_230 && ValveConfigStore.Instance().ValveSeriesID != (int)clmelvoLinVeriables.enumSeriesID.SERIES_248 && ValveConfigStore.Instance().ValveSeriesID != 240 && ValveConfigStore.Instance().ValveSeriesID != 241 && ValveConfigStore.Instance().ValveSeriesID != 242 && ValveConfigStore.Instance().ValveSeriesID != 243 && ValveConfigStore.Instance().ValveSeriesID != 244 && ValveConfigStore.Instance().ValveSeriesID != 245 && ValveConfigStore.Instance().ValveSeriesID != 246) || ValveConfigStore.Instance().ValveSeriesID == 247)
                            {
                                if (strNameColumn == "Rating")
                                {
                                    int iRstID = 0;
                                    int iBodyMatID = ValveConfigStore.Instance().BodyMaterialId;

                                    DataView drCboBodyMaterial = new DataView();
                                    DataTable dtCBodyMaterial = new DataTable();
                                    dtCBodyMaterial = cboCalrivanBodyMaterial.DataSource as DataTable;
                                    // The Calrivan body material source is converted with no null
                                    // guard, so an unbound combo throws into the catch.
                                    if (dtCBodyMaterial == null)
                                    {
                                        drCboBodyMaterial = (DataView)cboCalrivanBodyMaterial.DataSource;
                                        dtCBodyMaterial = drCboBodyMaterial.ToTable();
                                    }
                                    DataView drRatingStd = new DataView();
                                    DataTable dtCboRatingStd = new DataTable();
                                    dtCboRatingStd = cboCalrivanRatingStd.DataSource as DataTable;
                                    if (dtCboRatingStd == null)
                                    {
                                        drRatingStd = (DataView)cboCalrivanRatingStd.DataSource;
                                        dtCboRatingStd = drRatingStd.ToTable();
                                    }

                                    DataTable dTableCboRating = new DataTable();

                                    if (cboCalrivanRating != null)
                                    {
                                        // The RatingQuery result is kept only when no body
                                        // material is selected; otherwise the validated table
                                        // replaces it.
                                        dTableCboRating = objclsCommon.FillDataTable(RatingQuery, clmelvoLinVeriables.objclmelvoLinVariables.objOleDbConnInput);
                                        iRstID = Convert.ToInt16(cboCalrivanRatingStd.SelectedValue);

                                        if (cboCalrivanBodyMaterial.SelectedValue != null)
                                        {
                                            // Validation uses ValveConfigStore's body material ID
                                            // and the selected rating standard. Size is not passed
                                            // here, unlike the CyveVik path.
                                            dTableCboRating = ValidateRatingStdCalrivan(dtCBodyMaterial, iBodyMatID, iRstID, dtCboRatingStd);
                                            if (dTableCboRating.Rows.Count > 0)
                                            {
                                                DataView drCombo = new DataView();
                                                DataTable dt = new DataTable();
                                                dt = cboCalrivanRating.DataSource as DataTable;
                                                if (dt == null)
                                                {
                                                    drCombo = (DataView)cboCalrivanRating.DataSource;
                                                    dt = drCombo.ToTable();
                                                }
                                                // The combo is rebound only when ValueInDatable
                                                // returns false, comparing the new table with the
                                                // combo's current table on RatingID. The new table
                                                // is passed by reference.
                                                if (!ValueInDatable(ref dTableCboRating, dt, "RatingID"))
                                                {
                                                    cboCalrivanRating.DataSource = null;
                                                    cboCalrivanRating.Text = "";
                                                    cboCalrivanRating.DisplayMember = "RatingPrintDesc";
                                                    cboCalrivanRating.ValueMember = "RatingID";
                                                    cboCalrivanRating.DataSource = dTableCboRating.Copy();
                                                    if (dTableCboRating.Rows.Count != 0)
                                                        FindInCombo(ref cboCalrivanRating, iPrevValueNew);
                                                }
                                            }
                                            else
                                            {
                                                // With no valid ratings, a series value of 0 resets
                                                // the series combo, and setLastSelectedValues runs
                                                // in either case.
                                                int iValveID = 0;
                                                //Lastly it should go for ValveSeries Combobox 
                                                if (cboCalrivanValveSeries.SelectedValue != null)
                                                {
                                                    iValveID = Convert.ToInt32(cboCalrivanValveSeries.SelectedValue.ToString());

                                                    if (iValveID == 0)
                                                    {
                                                        cboCalrivanValveSeries.SelectedIndex = 0;
                                                        isFromTemperaturePressure = false;
                                                    }

                                                }
                                                setLastSelectedValues();
                                            }
                                        }

                                        // These members are set on cboRating, the CyveVik combo,
                                        // even on this Calrivan path.
                                        cboRating.DisplayMember = "RatingPrintDesc";
                                        cboRating.ValueMember = "RatingID";

                                        if (dTableCboRating != null)
                                        {
                                            dTableCboRating.Dispose();
                                            dTableCboRating = null;
                                        }
                                    }
                                }
                            }
                        }

                    }

                    //Auto select of valve size depending on the user Entered review size
                    if (iLastValveSeries != ValveConfigStore.Instance().ValveSeriesID && isValveSeriesChanged && (strNameColumn == "ValveSize") && Convert.ToInt16(cboPipeInSize.SelectedValue) != clmelvoLinVeriables.OtherValveSize && Convert.ToInt16(cboPipeInSize.SelectedValue) != 0)
                    {
                        // The flag is cleared first, so pipe-size matching runs only once per
                        // series change.
                        isValveSeriesChanged = false;
                        bool isAvail = false;
                        int iValveSizeID = 0;

                        // The smallest and largest ranks in the valve size list, and the first
                        // rank above the pipe size, are tracked together with their size IDs.
                        int icurrentValvesizeRank = 0;
                        int iLastvalveSizeRank = 0;

                        int iLastValveSizeId = 0;
                        int icurrRank = 0;
                        int icurrValveId = 0;
                        int iLastRank = 0;
                        int iLastValveId = 0;
                        int iLoopCounter = 1;
                        // Pipe size -1 skips rank matching and selects the first row of the
                        // freshly queried list.
                        if (Convert.ToInt32(cboPipeInSize.SelectedValue) != -1)
                        {
                            // The valve size combo's DataSource must be a DataView here; a
                            // DataTable source throws on the cast.
                            DataTable dTableValveSize = new DataTable();
                            DataView drCboValveSize = new DataView();
                            if (ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.CyveVik))
                                drCboValveSize = (DataView)cboValveSize.DataSource;
                            else if (ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.Calrivan))
                                drCboValveSize = (DataView)cboCalrivanValveSize.DataSource;

                            dTableValveSize = drCboValveSize.ToTable();
                            // An exact ID match selects the same size in the brand's valve size
                            // combo and ends the search.
                            foreach (DataRow row in dTableValveSize.Rows)
                            {
                                if (row["ValveSizeId"].ToString() == cboPipeInSize.SelectedValue.ToString())
                                {
                                    isAvail = true;
                                    if (ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.CyveVik))
                                        cboValveSize.SelectedValue = cboPipeInSize.SelectedValue;
                                    else if (ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.Calrivan))
                                        cboCalrivanValveSize.SelectedValue = cboPipeInSize.SelectedValue;
                                    break;
                                }
                            }


                            DataTable dTableComboSize = new DataTable();//Combo
                            DataView drCboSize = new DataView();
                            drCboSize = (DataView)cboPipeInSize.DataSource;
                            dTableComboSize = drCboSize.ToTable();
                            // Reads the pipe size's rank from its own combo. iValveSizeID starts
                            // as the pipe's ID and is kept when no rule below replaces it.
                            foreach (DataRow row in dTableComboSize.Rows)
                            {
                                if (row["ValveSizeId"].ToString() == cboPipeInSize.SelectedValue.ToString())
                                {
                                    icurrentValvesizeRank = Convert.ToInt32(row["Rank"]);
                                    iValveSizeID = Convert.ToInt32(cboPipeInSize.SelectedValue);
                                }
                            }

                            // Rows[0] seeds the minimum, the maximum and the next-larger
                            // candidate; an empty list throws here into the catch.
                            iLastvalveSizeRank = Convert.ToInt32(dTableValveSize.Rows[0]["Rank"]);
                            iLastRank = Convert.ToInt32(dTableValveSize.Rows[0]["Rank"]);
                            icurrRank = Convert.ToInt32(dTableValveSize.Rows[0]["Rank"]);


                            iLastValveId = Convert.ToInt32(dTableValveSize.Rows[0]["ValveSizeId"]);
                            iLastValveSizeId = Convert.ToInt32(dTableValveSize.Rows[0]["ValveSizeId"]);
                            icurrValveId = Convert.ToInt32(dTableValveSize.Rows[0]["ValveSizeId"]);


                            // One pass finds the first row ranked above the pipe size, the highest
                            // rank and the lowest rank. Because the list is queried ORDER BY rank,
                            // the first row above is the next larger size.
                            foreach (DataRow row in dTableValveSize.Rows)
                            {
                                if (Convert.ToInt32(row["Rank"]) > icurrentValvesizeRank && iLoopCounter == 1)
                                {
                                    iLoopCounter++;
                                    icurrValveId = Convert.ToInt32(row["ValveSizeId"]);
                                    icurrRank = Convert.ToInt32(row["Rank"]);
                                }


                                if (iLastRank < Convert.ToInt32(row["Rank"]))
                                {
                                    iLastRank = Convert.ToInt32(row["Rank"]);
                                    iLastValveId = Convert.ToInt32(row["ValveSizeId"]);

                                }
                                if (iLastvalveSizeRank > Convert.ToInt32(row["Rank"]))
                                {
                                    iLastvalveSizeRank = Convert.ToInt32(row["Rank"]);
                                    iLastValveSizeId = Convert.ToInt32(row["ValveSizeId"]);

                                }


                            }

                            // With ranks 3, 5 and 8, a pipe rank of 6 picks the rank 8 size as the
                            // next larger, 10 picks the largest, and 1 picks the smallest. A rank
                            // equal to the smallest or largest keeps the pipe's own ID.
                            if (!isAvail)
                            {
                                // The pipe size rank is compared with the smallest and largest ranks in the list.
                                if (icurrentValvesizeRank > iLastvalveSizeRank && icurrentValvesizeRank < iLastRank)
                                {
                                    iValveSizeID = icurrValveId;
                                }
                                else if (icurrentValvesizeRank > iLastRank)
                                {
                                    iValveSizeID = iLastValveId;
                                }
                                else if (icurrentValvesizeRank < iLastvalveSizeRank)
                                {
                                    iValveSizeID = iLastValveSizeId;
                                }


                                if (ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.CyveVik))
                                    cboValveSize.SelectedValue = iValveSizeID;
                                else if (ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.Calrivan))
                                    cboCalrivanValveSize.SelectedValue = iValveSizeID;
                            }
                        }
                        else
                        {
                            // Column 1 of the query result holds the ID. If that value is not in
                            // the bound list, SelectedValue stays null and the first item is
                            // chosen instead.
                            if (ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.CyveVik))
                            {
                                cboValveSize.SelectedValue = Convert.ToInt32(dTable.Rows[0][1]);
                                if (cboValveSize.SelectedValue == null)
                                {
                                    cboValveSize.SelectedIndex = 0;
                                }
                            }
                            else if (ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.Calrivan))
                            {
                                cboCalrivanValveSize.SelectedValue = Convert.ToInt32(dTable.Rows[0][1]);
                                if (cboCalrivanValveSize.SelectedValue == null)
                                {
                                    cboCalrivanValveSize.SelectedIndex = 0;
                                }
                            }
                        }
                    }




                    if (ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.CyveVik))
                    {

                        int iPrevRatedCV = 0;
                        // A pass that follows one that changed the RatedCv selection skips the
                        // adjustment and clears the flag, so each automatic change is made only
                        // once.
                        if (!IsRatedCvChanged)
                        {
                            // Runs only for series other than SERIES_110 and SERIES_248, with trim
                            // type 102 and a bound RatedCv list.
                            if ((ValveConfigStore.Instance().ValveSeriesID != (int)clmelvoLinVeriables.enumSeriesID.SERIES_110 && ValveConfigStore.Instance().ValveSeriesID != (int)clmelvoLinVeriables.enumSeriesID.SERIES_248) && ValveConfigStore.Instance().TrimTypeID == 102 && cboRatedCv.DataSource != null)
                            {
                                DataView dataView = new DataView();
                                DataTable dataTable = new DataTable();
                                int iRatedCVvalueAverage = 0;
                                dataTable = cboRatedCv.DataSource as DataTable;
                                if (dataTable == null)
                                {
                                    dataView = (DataView)cboRatedCv.DataSource;
                                    dataTable = dataView.ToTable();
                                }
                                // The current row's Cv is read from the text before the first '-',
                                // so "12.5-Std" gives 12.5; text with no leading number throws
                                // into the catch.
                                foreach (DataRow row in dataTable.Rows)
                                {
                                    if (row["RatedCVID"].ToString() == cboRatedCv.SelectedValue.ToString())
                                    {
                                        string[] strRatedSplit = new string[2];
                                        strRatedSplit = row[0].ToString().Split('-');
                                        iPreviousRatedCV = Convert.ToDouble(strRatedSplit[0]);
                                    }


                                }
                                // A calculated Cv above the current rated value marks the
                                // selection for change.
                                if (CalculatedCV > iPreviousRatedCV)
                                {
                                    iPreviousRatedCV = CalculatedCV;
                                    bRatedCVChanged = true;
                                }
                                else
                                {
                                    bRatedCVChanged = false;
                                }
                                int iLoopCounter = 1;
                                iRatedCVvalueAverage = 0;
                                if (dataTable.Rows.Count > 0)
                                {
                                    // Looks for the first row whose Cv exceeds the calculated
                                    // value. iPrevRatedCV counts the rows visited, so when none
                                    // exceeds it equals the row count and the last row is chosen.
                                    // With rows 5, 10 and 20, a Cv of 12 picks 20, and a Cv of 25
                                    // also picks 20 as the last row.
                                    foreach (DataRow row in dataTable.Rows)
                                    {
                                        iPrevRatedCV++;
                                        string[] strRatedSplit = new string[2];
                                        strRatedSplit = row[0].ToString().Split('-');

                                        if (Convert.ToDouble(strRatedSplit[0]) > CalculatedCV && iLoopCounter == 1)
                                        {
                                            iLoopCounter++;
                                            iRatedCVvalueAverage = Convert.ToInt16(row[1]);
                                            break;
                                        }
                                    }
                                    if (bRatedCVChanged)
                                    {
                                        if (iRatedCVvalueAverage == 0)
                                        {
                                            cboRatedCv.SelectedValue = Convert.ToInt16(dataTable.Rows[iPrevRatedCV - 1][1]);
                                            IsRatedCvChanged = true;
                                        }
                                        else
                                        {
                                            // The selection changes only if the chosen ID differs,
                                            // and IsRatedCvChanged records whether it did for the
                                            // next pass.
                                            if (Convert.ToInt16(cboRatedCv.SelectedValue) != iRatedCVvalueAverage)
                                            {
                                                cboRatedCv.SelectedValue = iRatedCVvalueAverage.ToString();
                                                IsRatedCvChanged = true;
                                            }
                                            else
                                                IsRatedCvChanged = false;
                                        }
                                    }


                                }
                            }
                        }
                        else
                            IsRatedCvChanged = false;


                        // For SeatMaterial outside series 109, when the series test passes and the
                        // current value is not 100, value 105 is selected when the list has it.
                        if (strNameColumn == "SeatMaterial" && (objclmelvoLinVeriables.iValveSeriesId != 109 && (objclmelvoLinVeriables.iValveSeriesId != (int)clmelvoLinVeriables.enumSeriesID.SERIES_110 || ValveConfigStore.Instance().ValveSeriesID != (int)clmelvoLinVeriables.enumSeriesID.SERIES_248)))
                        {
                            if (Convert.ToInt32(cboSeatMaterial.SelectedValue) != 100)
                            {
                                FindInCombo(ref cboSeatMaterial, 105);
                            }
                        }

                        // For SERIES_110 or SERIES_248 with seat type 102, seat material 140 is
                        // selected.
                        if (strNameColumn == "SeatMaterial" && ((objclmelvoLinVeriables.iValveSeriesId == (int)clmelvoLinVeriables.enumSeriesID.SERIES_110 || ValveConfigStore.Instance().ValveSeriesID == (int)clmelvoLinVeriables.enumSeriesID.SERIES_248) && ValveConfigStore.Instance().SeatTypeID == 102))
                        {
                            FindInCombo(ref cboSeatMaterial, 140);
                        }

                        if (ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.CyveVik))
                        {
                            // The leakage class follows the seat type: seat type 101 selects 101
                            // and seat type 102 selects 104.
                            if (strNameColumn == "SeatMaterial")
                            {
                                if (ValveConfigStore.Instance().SeatTypeID == 101)
                                {
                                    FindInCombo(ref cboLeakageClass, 101);
                                }
                                else if (ValveConfigStore.Instance().SeatTypeID == 102)
                                {
                                    FindInCombo(ref cboLeakageClass, 104);
                                }
                            }
                        }
                    }
                    // For the listed series, and for 234, the Calrivan leakage class moves to its
                    // first item. This is not limited by brand.
                    if (strNameColumn == "LeakageClass" && (!(ValveConfigStore.Instance().ValveSeriesID != 209 && ValveConfigStore.Instance().ValveSeriesID != 218 && ValveConfigStore.Instance().ValveSeriesID != 231 && ValveConfigStore.Instance().ValveSeriesID != 226 && ValveConfigStore.Instance().ValveSeriesID != 225 && ValveConfigStore.Instance().ValveSeriesID != 224 && ValveConfigStore.Instance().ValveSeriesID != 223 && ValveConfigStore.Instance().ValveSeriesID != 229 && ValveConfigStore.Instance().ValveSeriesID != 232 && ValveConfigStore.Instance().ValveSeriesID != 233) || ValveConfigStore.Instance().ValveSeriesID == 234))
                    {
                        cboCalrivanLeakageClass.SelectedIndex = 0;
                    }

                    // For SERIES_110 and SERIES_248, the rebuilt SeatType combo is set from
                    // ValveConfigStore's seat type, with 101 mapped to 101 and 102 mapped to 104.
                    if (strNameColumn == "SeatType" && (ValveConfigStore.Instance().ValveSeriesID == (int)clmelvoLinVeriables.enumSeriesID.SERIES_110 || ValveConfigStore.Instance().ValveSeriesID == (int)clmelvoLinVeriables.enumSeriesID.SERIES_248))
                    {
                        if (ValveConfigStore.Instance().SeatTypeID == 101)
                        {
                            FindInCombo(ref cboAtt, 101);
                        }
                        else if (ValveConfigStore.Instance().SeatTypeID == 102)
                        {
                            FindInCombo(ref cboAtt, 104);
                        }
                    }

                    if ((ValveConfigStore.Instance().ValveSeriesID == 203 ||
                        ValveConfigStore.Instance().ValveSeriesID == 204 ||
                        ValveConfigStore.Instance().ValveSeriesID == 210 ||
                        ValveConfigStore.Instance().ValveSeriesID == 211 ||
                        ValveConfigStore.Instance().ValveSeriesID == 216 ||
                        ValveConfigStore.Instance().ValveSeriesID == 249) || ValveConfigStore.Instance().ValveSeriesID == 250)
                    {
                        // For these series, a valve size value above 110 with design pressure at
                        // or below 50 selects 102. A pressure of 51 or more reselects the current
                        // value. A pressure between 50 and 51, such as 50.5, changes nothing, and
                        // empty pressure text throws into the catch.
                        if (strNameColumn == "PressRating")
                        {
                            if (cboCalrivanValveSize.DataSource != null)
                            {
                                if (Convert.ToInt32(cboCalrivanValveSize.SelectedValue) > 110 && Convert.ToDouble(txtDesignPress.Text) <= 50)
                                {
                                    FindInCombo(ref cboCalrivanPressRating, 102);
                                }
                                else if (Convert.ToDouble(txtDesignPress.Text) >= 51)
                                {
                                    int iPressValue = Convert.ToInt32(cboCalrivanPressRating.SelectedValue);
                                    cboCalrivanPressRating.SelectedValue = iPressValue;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }

            finally
            {
                // Runs on every exit, early returns included, so both working tables are disposed
                // whether or not a combo was rebound.
                dTable.Dispose();
                dtDependency.Dispose();
            }
        }
        #endregion
    }
}
