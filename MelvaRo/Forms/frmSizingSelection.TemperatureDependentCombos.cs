/*
 * Builds and runs one SQL query per attribute to fill a valve-selection combo box, then binds the
 * result and fixes up the selection. The query lists the attribute values that NonDependentAttr
 * allows for the current valve model. It can be narrowed by the operating temperature range, the
 * fluid type, the pressure, the brand, the series and the user's employee type. After the query
 * runs, material attributes may be filtered again through AvailableMaterials, and the rows are
 * bound to a combo found by name. The method then restores the previous choice, applies brand and
 * series defaults, and after a series change re-aligns the valve-size combo with the pipe size.
 * The query text lives in the form fields sQuery and sValveSize, and the Rating query is kept in
 * RatingQuery. The flags isValveSeriesChanged and bIsServiceCondCleared, and the ValveConfigStore
 * singleton, steer the branches.
 */
using System;
using MelvaRo.Classes;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using melvoLin;


namespace MelvaRo.Forms
{
    /// <summary>
    /// Summary description for frmSizingSelection.
    /// </summary>
    public partial class frmSizingSelection : System.Windows.Forms.Form
    {
        /// <summary>
        /// Populates combo box with attribute filtered when attribute depends on temperature
        /// </summary>
        /// <param name="dtAttribute">Temperature dependent attribute's information table</param>
        /// <param name="sAttributeID">Temperature dependent attribute id to be populated</param>
        private void PopulateNonDepSelCombo(ref DataTable dtAttribute, string sAttributeID)
        {
            // The three names below are read from the attribute's metadata row and spliced
            // straight into the SQL as column and table names.
            string sAttributeIDColName = string.Empty;
            string sAttributeColName = string.Empty;
            string sAttributeTableName = string.Empty;            


            // drMaxMin holds the metadata rows for this attribute, and drTemp holds its
            // temperature-limit rows. An empty drTemp turns off every temperature filter further
            // down.
            DataRow[] drMaxMin;
            DataRow[] drTemp;

            // Created up front so the finally block always has a table to dispose, even when an
            // exception occurs before the query runs.
            DataTable dtCombo = new DataTable();

            // The maximum is rounded to one decimal and the minimum is raised to the next whole
            // number. For example, 212.46 becomes 212.5 and 31.2 becomes 32. These two values are
            // pasted into the temperature filter and also compared in the O-ring rules.
            double dMaxTempInC = System.Math.Round(dMAXTemperatureInF, 1);
            double dMinTempInC = System.Math.Ceiling(dMINTemperatureInF);
            // Stays null unless a combo matching the column name is found. A null value makes the
            // method return before anything is bound.
            ComboBox cboValveSelComboBox = null;
           
            try
            {
                // Both lookups compare the raw string parameter with the AttributeID column as
                // text. They therefore run before the value is normalised on the next lines, so
                // "0107" would not match a stored "107".
                drMaxMin = dtAttribute.Rows.Cast<DataRow>().Where(row => row["AttributeID"].ToString() == sAttributeID).ToArray();
                 drTemp= dsTemperature.Tables[0].Rows.Cast<DataRow>().Where(row => row["AttributeID"].ToString() == sAttributeID).ToArray();
                
                // With no metadata row for the attribute, the whole body is skipped and the combo
                // is left untouched.
                if (drMaxMin != null && drMaxMin.Count() > 0)
                {
                    // Round-trips through Int16 so the SQL gets a plain integer, for example
                    // "0107" becomes "107". A non-numeric value, or one above 32767, throws and is
                    // reported by the outer catch.
                    sAttributeID = Convert.ToInt16(sAttributeID).ToString();
                    sAttributeIDColName = drMaxMin[0]["AttributeIDColName"].ToString();
                    sAttributeColName = drMaxMin[0]["AttributeColName"].ToString();
                    sAttributeTableName = drMaxMin[0]["AttributeTableName"].ToString();
                    if (sAttributeColName == "RatedCv")
                    {
                        // Joins the rated value with the port angle from the paired list table.
                        // That table's name is the attribute table minus its last three characters
                        // plus "L", for example RatedCV_ref becomes RatedCV_L. The & is the
                        // dialect's string concatenation.
                        sQuery = " SELECT " + sAttributeColName + "&  (SELECT portAngle FROM " + sAttributeTableName.Substring(0, sAttributeTableName.Length - 3) + "L WHERE " + sAttributeTableName + "." + sAttributeIDColName + "=" + sAttributeIDColName + ") ," + sAttributeIDColName;
                    }
                    else if (sAttributeColName == "ValveSize")
                    {
                        // Only the ValveSize and default branches reset sValveSize. In the other
                        // branches the field keeps its earlier text and the clauses below are
                        // appended to it.
                        sValveSize = " SELECT MAX(" + sAttributeIDColName + ")";
                        // The display text joins the size and its metric column, so a size of 2"
                        // with ValveSizeMM 50 reads 2" [DN 50]. The ID is column 1 and Rank is
                        // column 2, an order that later code relies on when it reads
                        // dtCombo.Rows[0][1].
                        sQuery = " SELECT " + sAttributeColName + "+' [DN ' +" + sAttributeColName + "MM + ']' ," + sAttributeIDColName + " , Rank";
                    }
                    else if (sAttributeColName == "Rating")
                    {
                        // Shows the print description column instead of the raw rating column. The
                        // ID stays in the second position, as in every other branch.
                        sQuery = " SELECT " + sAttributeColName + "PrintDesc," + sAttributeIDColName;                        
                    }
                    else if (sAttributeColName == "BodyMaterial")
                    {
                        sQuery = " SELECT " + sAttributeColName + "," + sAttributeIDColName;
                    }

                    else
                    {
                        sQuery = " SELECT " + sAttributeColName + "," + sAttributeIDColName;
                        sValveSize = " SELECT " + sAttributeColName + "," + sAttributeIDColName;
                    }
                    
                    // A single FROM table, with Temperature added next when limits exist.
                    // Attribute 113 is kept out of that join.
                    sQuery = sQuery + " FROM " + sAttributeTableName;
                    sValveSize = sValveSize + " FROM " + sAttributeTableName;
                       

                    //..append attribute value table and temperature table in case of dependent attribute
                    if (drTemp.Length != 0 && Convert.ToInt16(sAttributeID) != 113)
                    {
                        // The comma joins Temperature as a cross product. The Temperature.*
                        // conditions appended further down turn it into a match on the attribute
                        // value.
                        sQuery = sQuery + ", Temperature";
                        sValveSize = sValveSize + ", Temperature";
                    }
                    //..where condition for non dependent premier and dependent primary attribute
                    sValveSize = sValveSize + " WHERE " + sAttributeIDColName + " IN (SELECT AttrvalueID  FROM NonDependentAttr ";
                    sQuery = sQuery + " WHERE " + sAttributeIDColName + " IN (SELECT AttrvalueID  FROM NonDependentAttr ";

                    // Rating-standard values drop AttrvalueID 104 unless the fluid is steam. This
                    // branch extends sQuery only, not sValveSize.
                    if (sAttributeColName == "RatingStd" && iFluidTypeID != (int)clmelvoLinVeriables.e_FluidType.Steam)
                    {
                        sQuery = sQuery + " WHERE AttributeID = " + sAttributeID + " AND ValveModelID = " + clsObjectClass.objclmelvoLinVeriables.iValveSeriesId.ToString() + "and AttrvalueID <> 104)";
                    }

                    else if (sAttributeColName == "FlowCharacteristics")
                    {
                        // Flow characteristics for the Calrivan brand depend on the valve type and
                        // the employee type. Every other brand takes the plain model filter in the
                        // else branch.
                        if (melvoLin.ValveConfigStore.Instance().BrandID == System.Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.Calrivan))
                        {
                            if (melvoLin.ValveConfigStore.Instance().SelValveTypeID == (int)clmelvoLinVeriables.SelValveType.Butterfly)
                            {
                                // Butterfly valves list every flow characteristic the model
                                // allows, whoever the user is.
                                sQuery = sQuery + " WHERE AttributeID = " + sAttributeID + " AND ValveModelID = " + clsObjectClass.objclmelvoLinVeriables.iValveSeriesId.ToString() + ")";
                            }
                            else
                            {
                                // General users and customers do not see AttrvalueID 100.
                                // Engineers get the unrestricted list on the next branch.
                                if (melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_sEmployeeType == "General User" || melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_sEmployeeType == "Customer")
                                {
                                    sQuery = sQuery + " WHERE AttributeID = " + sAttributeID + " AND AttrvalueID NOT IN (100) AND ValveModelID = " + clsObjectClass.objclmelvoLinVeriables.iValveSeriesId.ToString() + ")";
                                }
                                else if (melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_sEmployeeType == "Engineer")
                                {
                                    sQuery = sQuery + " WHERE AttributeID = " + sAttributeID + " AND ValveModelID = " + clsObjectClass.objclmelvoLinVeriables.iValveSeriesId.ToString() + ")";
                                }
                            }
                        }
                        else
                        {
                            sQuery = sQuery + " WHERE AttributeID = " + sAttributeID + " AND ValveModelID = " + clsObjectClass.objclmelvoLinVeriables.iValveSeriesId.ToString() + ")";
                            sValveSize = sValveSize + " WHERE AttributeID = " + sAttributeID + " AND ValveModelID = " + clsObjectClass.objclmelvoLinVeriables.iValveSeriesId.ToString() + ")";
                        }
                    }
                    else
                    {
                        // The default filter limits the values to those stored for this attribute
                        // ID and the current valve model.
                        sQuery = sQuery + " WHERE AttributeID = " + sAttributeID + " AND ValveModelID = " + clsObjectClass.objclmelvoLinVeriables.iValveSeriesId.ToString() + ")";
                        sValveSize = sValveSize + " WHERE AttributeID = " + sAttributeID + " AND ValveModelID = " + clsObjectClass.objclmelvoLinVeriables.iValveSeriesId.ToString() + ")";
                    }

                   //get only valid combo values who held in temperature table
                    if (drTemp.Length != 0)
                    {
                        // Applied only when temperature rows exist for the attribute. The selected
                        // values must have a Temperature row for the same model and attribute
                        // whose range covers the operating range.
                        sQuery = sQuery + " AND ValveModelID =" +  clsObjectClass.objclmelvoLinVeriables.iValveSeriesId.ToString() +" ";
                        sQuery = sQuery + " AND  Temperature.AttributeValueid = " + sAttributeTableName + "." + sAttributeIDColName;
                        sQuery = sQuery + " AND  Temperature.ValveModelid =" + clsObjectClass.objclmelvoLinVeriables.iValveSeriesId.ToString() + " AND  Temperature.AttributeID = " + sAttributeID;
                        // FluidTypeID -1 marks a limit row that applies to every fluid, so those
                        // rows pass along with rows for the current fluid.
                        sQuery = sQuery + " AND  (FluidTypeID=" + iFluidTypeID.ToString() + " Or FluidTypeID =-1 )";
                        // The operating range must fit inside the stored range. With min 32 and
                        // max 212.5, a row of -20 to 400 passes, while a row of -20 to 200 fails
                        // because 212.5 is above 200.
                        sQuery = sQuery + " AND  " + dMinTempInC.ToString() + ">=Temperature.MinTemp AND " + dMaxTempInC.ToString() + " <= Temperature.MaxTemp";
                    
                        // sValveSize gets the same temperature conditions, so both queries stay in
                        // step.
                        sValveSize = sValveSize + " AND ValveModelID =" + clsObjectClass.objclmelvoLinVeriables.iValveSeriesId.ToString() + " ";
                        sValveSize = sValveSize + " AND  Temperature.AttributeValueid = " + sAttributeTableName + "." + sAttributeIDColName;
                        sValveSize = sValveSize + " AND  Temperature.ValveModelid =" + clsObjectClass.objclmelvoLinVeriables.iValveSeriesId.ToString() + " AND  Temperature.AttributeID = " + sAttributeID;
                        sValveSize = sValveSize + " AND  (FluidTypeID=" + iFluidTypeID.ToString() + " Or FluidTypeID =-1 )";
                        sValveSize = sValveSize + " AND  " + dMinTempInC.ToString() + ">=Temperature.MinTemp AND " + dMaxTempInC.ToString() + " <= Temperature.MaxTemp";
                    }
                    // Calrivan brand only: trims the pressure ratings or valve sizes according to
                    // the series and this.Pressure.
                    if (melvoLin.ValveConfigStore.Instance().BrandID == System.Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.Calrivan))
                    {
                        if (sAttributeColName == "PressRating")
                        {

                            // Series 203 and 204, with three pressure bands. Up to 50 allows only
                            // IDs 101 and 102. Above 50 and up to 150 drops 102. Above 150 adds no
                            // filter. For example, a pressure of 100 removes 102.
                            if (clsObjectClass.objclmelvoLinVeriables.iValveSeriesId == 203 || clsObjectClass.objclmelvoLinVeriables.iValveSeriesId == 204)
                            {//CLASS150 or 600, remove CLASS300
                                if (this.Pressure <= 50)
                                    sQuery = sQuery + " AND PressRatingID  IN (101,102) ";//CLASS 150/300
                                else if (this.Pressure <= 150)
                                    sQuery = sQuery + " AND PressRatingID NOT IN (102) ";//remove CLASS 300
                            }

                            else if (clsObjectClass.objclmelvoLinVeriables.iValveSeriesId == 210 || clsObjectClass.objclmelvoLinVeriables.iValveSeriesId == 211 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 249 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 250)
                            {//CLASS150 or 300
                                // Same banding as series 203 and 204, but the middle band extends
                                // to 175. Two of the four series IDs are read from
                                // ValveConfigStore rather than from iValveSeriesId.
                                if (this.Pressure <= 50)
                                    sQuery = sQuery + " AND PressRatingID  IN (101,102) ";//CLASS 150/300
                                else if (this.Pressure <= 175)
                                    sQuery = sQuery + " AND PressRatingID NOT IN (102) ";//remove CLASS 300
                            }

                            else if (clsObjectClass.objclmelvoLinVeriables.iValveSeriesId == 216)
                            {
                                // Series 216 drops ID 102 for any pressure above 50.
                                if (this.Pressure > 50)
                                    sQuery = sQuery + " AND PressRatingID NOT IN (102) ";//remove CLASS 300
                            }

                        }

                        else if (sAttributeColName == "ValveSize")
                        {//for valve size greater than DN150

                            // Collects the size IDs to exclude as a comma list with a trailing
                            // comma, which the lines below trim.
                            string sexcludvalvesize = string.Empty;

                            if (clsObjectClass.objclmelvoLinVeriables.iValveSeriesId == 210 || clsObjectClass.objclmelvoLinVeriables.iValveSeriesId == 211 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 249 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 250)
                            {
                                // Above a pressure of 150, these series lose size IDs 119 to 122.
                                if (this.Pressure > 150)
                                    sexcludvalvesize = sexcludvalvesize + "119,120,121,122,";
                            }
                            else if (clsObjectClass.objclmelvoLinVeriables.iValveSeriesId == 216)
                            {
                                if (this.Pressure > 150)
                                    sexcludvalvesize = " 119,120,121,122,";
                            }

                            // Strips the final comma, so "119,120,121,122," becomes
                            // "119,120,121,122" and the NOT IN list is valid.
                            if (!string.IsNullOrEmpty(sexcludvalvesize))
                                sexcludvalvesize = sexcludvalvesize.Substring(0, sexcludvalvesize.Length - 1);

                            // With nothing to exclude, no NOT IN clause is added at all, which
                            // avoids an empty "NOT IN ()".
                            if (sexcludvalvesize != string.Empty)
                                sQuery = sQuery + " AND ValveSizeID NOT IN (" + sexcludvalvesize + ") ";

                        }
                    
                    }
                    // For every series except the ones with combo values 110 and 248, valve sizes
                    // are limited to those that have a rated Cv for the model. This opens a second
                    // parenthesis that the brand branches below close.
                    if (sAttributeColName == "ValveSize" && (Convert.ToInt32(cboValveSeries.SelectedValue) != 110 && Convert.ToInt32(cboValveSeries.SelectedValue) != 248))// valveholder should not consider Rated CV
                    {
                        // The rated Cv subquery is left open here so the trim-specific conditions
                        // can be appended before it is closed.
                        sValveSize = sValveSize + " AND ValveSizeId IN(  SELECT valveSizeID from ratedcv_ref ,RatedCV_L   where ratedcv_ref.RatedCVID = ratedcv_L.RatedCVID  AND  ratedcv_L.ValveModelID=" + clsObjectClass.objclmelvoLinVeriables.iValveSeriesId.ToString();
                        sQuery = sQuery + " AND ValveSizeId IN(  SELECT valveSizeID  from ratedcv_ref ,RatedCV_L   where ratedcv_ref.RatedCVID = ratedcv_L.RatedCVID  AND  ratedcv_L.ValveModelID=" + clsObjectClass.objclmelvoLinVeriables.iValveSeriesId.ToString();

                        // Solreria brand: the port-angle filter is chosen by the selected trim
                        // type. sValveSize additionally needs a rated Cv of at least CalculatedCV
                        // and the same rank as the pipe size.
                        if (melvoLin.ValveConfigStore.Instance().BrandID == System.Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.Solreria))
                        {
                             //fill Valve Size based on Trim Value
                                DataView myDataView = (DataView)cboPipeInSize.DataSource;
                                DataTable dt = myDataView.ToTable();
                                // Looks up the selected pipe size in the pipe-size combo's data.
                                // If no row matches, rows[0] throws and the outer catch reports
                                // the error.
                                DataRow[] rows = dt.Select("ValveSizeID= " + cboPipeInSize.SelectedValue.ToString());

                            if (cboSelTrimType.SelectedValue.ToString() == "101") // Standard :-Std)
                            {
                                sQuery = sQuery + " AND  ratedcv_L.PortAngle='-Std'  )";
                                sValveSize = sValveSize + " AND  ratedcv_L.PortAngle='-Std'  AND val( ratedcv_ref.RatedCV) >= val(" + CalculatedCV.ToString() + ") AND ValveSize_ref.Rank = " + rows[0][2].ToString() + ")";
                            }
                            else if (cboSelTrimType.SelectedValue.ToString() == "102") // Full
                            {
                                
                                // Full trim matches any port angle that is neither -Std nor
                                // -Slotted.
                                sQuery = sQuery + " AND  ratedcv_L.PortAngle<>'-Std' AND ratedcv_L.PortAngle<>'-Slotted')";
                                sValveSize = sValveSize + " AND  ratedcv_L.PortAngle<>'-Std' AND ratedcv_L.PortAngle<>'-Slotted' AND val(  ratedcv_ref.RatedCV )>= " + CalculatedCV.ToString() + " AND ValveSize_ref.Rank = " + rows[0][2].ToString() + ")";
                            }
                            else if (cboSelTrimType.SelectedValue.ToString() == "103") // Slotted Single :- Slotted)
                            {
                                sQuery = sQuery + " AND  ratedcv_L.PortAngle='-Slotted')";
                                sValveSize = sValveSize + " AND  ratedcv_L.PortAngle='-Slotted'  AND val(ratedcv_ref.RatedCV) >= val(" + CalculatedCV.ToString() + ")AND ValveSize_ref.Rank = " + rows[0][2].ToString() + ")";
                            }

                            //..for Q-Max -depends on the pressure DN200 &DN250 should not disply
                            if (clsObjectClass.objclmelvoLinVeriables.iValveSeriesId == 105 || clsObjectClass.objclmelvoLinVeriables.iValveSeriesId == 106)
                            {

                                if (this.Pressure > 400)
                                {
                                    sValveSize += " AND ValveSizeId NOT IN (112,113,114,115) ";
                                    sQuery += " AND ValveSizeId NOT IN (112,113,114,115) ";
                                }
                            }
                            else if (clsObjectClass.objclmelvoLinVeriables.iValveSeriesId == 107)
                            {
                                if (this.Pressure > 1500)
                                {
                                    sValveSize += " AND ValveSizeId NOT IN (111) ";
                                    sQuery += " AND ValveSizeId NOT IN (111) ";

                                }
                            }
                        }
                        else if (melvoLin.ValveConfigStore.Instance().BrandID == System.Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.Calrivan))
                        {    
                            //fill Valve Size based on Trim Value
                            DataView myDataView = (DataView)cboPipeInSize.DataSource;
                            DataTable dt = myDataView.ToTable();
                            DataRow[] rows = dt.Select("ValveSizeID= " + cboPipeInSize.SelectedValue.ToString());
                            sQuery = sQuery +" )";                          
                                sValveSize = sValveSize + "   AND val( ratedcv_ref.RatedCV) >= val(" + CalculatedCV.ToString() + ") AND ValveSize_ref.Rank = " + rows[0][2].ToString() + ")";
                            

                        }
                    }
                    // Rating standards are narrowed to ID 103 inside pressure bands that depend on
                    // the series. Outside those bands no filter is added.
                    if (sAttributeColName == "RatingStd")
                    {
                        if (melvoLin.ValveConfigStore.Instance().ValveSeriesID == 107 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 108 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 109)
                        {
                            // For series 107 to 109 the band is above 1500 and up to 2200. A
                            // pressure of 1800 leaves only ID 103, while 2500 leaves the list
                            // unfiltered.
                            if (this.Pressure <= 2200 && this.Pressure > 1500)
                            {
                                sQuery = sQuery + " AND RatingStdID=103 ";
                            }

                        }
                        else if (melvoLin.ValveConfigStore.Instance().ValveSeriesID == 105 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 106)
                        {
                            // For series 105 and 106 the band is above 290 and up to 1000.
                            if (this.Pressure <= 1000 && this.Pressure > 290)
                            {
                                sQuery = sQuery + " AND RatingStdID=103 ";
                            }

                        }


                    }

                    //..remove O ring for Stem ID 9.625mm & 10mm
                    if (melvoLin.ValveConfigStore.Instance().ValveSeriesID == (int)clmelvoLinVeriables.enumSeriesID.SERIES_110 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == (int)clmelvoLinVeriables.enumSeriesID.SERIES_248)
                    {
                        // The O-ring rules form an else-if chain, so at most one ID is removed.
                        // Pressure 700 at 450 degrees meets the first rule and drops only 101.
                        // Pressure 650 at 450 degrees fails the first rule and drops 102.
                        if (sAttributeColName == "Oring")
                        {
                            if (this.Pressure > 680 && dMaxTempInC > 212)
                            {
                                sValveSize += " AND ORingID NOT IN (101) ";
                                sQuery += " AND ORingID NOT IN (101) ";
                            }


                            else if (this.Pressure > 636 && dMaxTempInC > 392)
                            {
                                sValveSize += " AND ORingID NOT IN (102) ";
                                sQuery += " AND ORingID NOT IN (102) ";
                            }
                            else if (this.Pressure > 605 && dMaxTempInC > 500)
                            {
                                sValveSize += " AND ORingID NOT IN (104) ";
                                sQuery += " AND ORingID NOT IN (104) ";

                            }
                            

                        }
                    }


                    // Every built query is ordered by rank, so all joined tables must provide a
                    // rank column. The TrimType branch below replaces the whole query, including
                    // this ordering.
                    sQuery += " ORDER BY rank";

                    if (sAttributeColName == "TrimType")
                    {
                        if (melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_sEmployeeType == "General User" || melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_sEmployeeType == "Customer")
                        {
                            // General users and customers see only the trim type already selected
                            // in cboSelTrimType.
                            sQuery = "SELECT TrimType,TrimTypeID FROM TrimType_ref WHERE TrimTypeID=" + Convert.ToInt16(cboSelTrimType.SelectedValue).ToString();
                        }
                        else if (melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_sEmployeeType == "Engineer")
                        {
                            // For engineers the extra TrimTypeId=100 test returns a row only when
                            // the selected trim is 100, and an empty list otherwise. Other
                            // employee types keep the query built above.
                            sQuery = "SELECT TrimType,TrimTypeID FROM TrimType_ref WHERE TrimTypeID=" + Convert.ToInt16(cboSelTrimType.SelectedValue).ToString() + " AND TrimTypeId=100 ";
                        }
                    }

                    // Runs the final sQuery against the input database. sValveSize is not run
                    // here.
                    dtCombo = clsObjectClass.objclsCommon.FillDataTable(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                    // Debug.WriteLine calls are compiled only into builds where DEBUG is defined,
                    // so release builds skip this trace.
                    Debug.WriteLine("---");
                    Debug.WriteLine(sQuery);
                    Debug.WriteLine("NonDepSelCombo");
                    Debug.WriteLine("---");
                    
                    // Attribute 107 is filtered again by AvailableMaterials using temperature,
                    // pressure and fluid. Solreria passes the cboValveSeries value. Calrivan does
                    // this only for the listed series and passes cboCalrivanValveSeries.
                    if (Convert.ToInt16(sAttributeID) == 107)
                    {//-- for other materials 
                        if (melvoLin.ValveConfigStore.Instance().BrandID == System.Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.Solreria))
                        {
                            dtCombo = clsObjectClass.objclsSizingSelection.AvailableMaterials(dtCombo, dtAttribute, Convert.ToInt16(cboValveSeries.SelectedValue), 107, dMaxTempInC, dMinTempInC, this.Pressure, iFluidTypeID);
                        }
                        else
                        {
                            if (melvoLin.ValveConfigStore.Instance().ValveSeriesID == 209 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 218 ||
                                melvoLin.ValveConfigStore.Instance().ValveSeriesID == 223 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 224 ||
                                melvoLin.ValveConfigStore.Instance().ValveSeriesID == 225 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 226 ||
                                melvoLin.ValveConfigStore.Instance().ValveSeriesID == 231 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 229 ||
                                melvoLin.ValveConfigStore.Instance().ValveSeriesID == (int)clmelvoLinVeriables.enumSeriesID.SERIES_230 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == (int)clmelvoLinVeriables.enumSeriesID.SERIES_248 ||
                                melvoLin.ValveConfigStore.Instance().ValveSeriesID == 232 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 240 ||
                                melvoLin.ValveConfigStore.Instance().ValveSeriesID == 241 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 242 ||
                                melvoLin.ValveConfigStore.Instance().ValveSeriesID == 243 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 244 ||
                                melvoLin.ValveConfigStore.Instance().ValveSeriesID == 245 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 246 ||
                                melvoLin.ValveConfigStore.Instance().ValveSeriesID == 247 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 233 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 234)
                                dtCombo = clsObjectClass.objclsSizingSelection.AvailableMaterials(dtCombo, dtAttribute, Convert.ToInt16(this.cboCalrivanValveSeries.SelectedValue), 107, dMaxTempInC, dMinTempInC, this.Pressure, iFluidTypeID);
                        }
                    }
                    else if(Convert.ToInt16(sAttributeID) == 113) //--for flow charteristics (TStat Series), only thermally sensitive material should present
                    {
                        // Attribute 113 is filtered again only for non-steam fluids on the
                        // Solreria brand. Every other case keeps the rows the query returned.
                        if (iFluidTypeID != (int)clmelvoLinVeriables.e_FluidType.Steam)
                        {
                            if (melvoLin.ValveConfigStore.Instance().BrandID == System.Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.Solreria))
                            {
                                dtCombo = clsObjectClass.objclsSizingSelection.AvailableMaterials(dtCombo, dtAttribute, Convert.ToInt16(cboValveSeries.SelectedValue), 113, dMaxTempInC, dMinTempInC, this.Pressure, iFluidTypeID);
                            }

                        }
                    }      
                    // Saves the Rating query text in a form field for other code to use.
                    if (sAttributeColName == "Rating")
                        RatingQuery = sQuery;
                    // The combo box is found by name, "cbo" or "cboCalrivan" plus the column name.
                    // If no control matches, the index throws, the result becomes null, and the
                    // method returns without binding.
                    try
                    {
                        // Solreria looks in collapsiblePanel4 and Calrivan looks in
                        // collapsiblePanel5. Any other brand value leaves the combo null, so the
                        // method returns.
                        if (melvoLin.ValveConfigStore.Instance().BrandID == System.Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.Solreria))
                            cboValveSelComboBox = (ComboBox)collapsiblePanel4.Controls.Find("cbo" + sAttributeColName, true)[0];
                        else if (melvoLin.ValveConfigStore.Instance().BrandID == System.Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.Calrivan))
                            cboValveSelComboBox = (ComboBox)collapsiblePanel5.Controls.Find("cboCalrivan" + sAttributeColName, true)[0];
                    }
                    catch
                    {
                        cboValveSelComboBox = null;
                    }
                    if (cboValveSelComboBox == null)
                        return;

                    // "0" is the fallback ID restored when no earlier choice is found.
                    string sLastSelectedID = "0";
                    if (sAttributeColName == "BodyMaterial" && cboValveSelComboBox.SelectedValue != null)
                    {
                        sLastSelectedID = cboValveSelComboBox.SelectedValue.ToString();
                    }

                    //..store last selection for Site Rating and Body material
                    if ((cboValveSelComboBox).SelectedValue != null)
                        if ((cboValveSelComboBox).Items.Count > 0 && ((cboValveSelComboBox).SelectedText != "" || (cboValveSelComboBox).SelectedValue.ToString() != ""))
                            sLastSelectedID = cboValveSelComboBox.SelectedValue.ToString();


                    // Rebinds the found combo to the new rows. Selection handling follows in a
                    // fixed order: restore body material, then restore any attribute, then
                    // defaults, and each later step can override an earlier one.
                    clsObjectClass.objclsCommon.BindComboBox(ref cboValveSelComboBox, dtCombo);

                    if (sAttributeColName == "BodyMaterial" && cboValveSelComboBox.Items.Count > 0)
                    {
                        // Re-selects the previous body material before the brand-specific
                        // overrides run.
                        FindInCombo(ref cboValveSelComboBox, Convert.ToInt16(sLastSelectedID));
                        if (melvoLin.ValveConfigStore.Instance().BrandID == System.Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.Calrivan))
                        {
                            // On Calrivan with NACE compliance value 101, body material is forced
                            // to 100 and sLastSelectedID is updated too. Without that update, the
                            // general restore below would switch the combo back to the old choice.
                            if (cboCalrivanNaceCompliance.SelectedValue.ToString() == "101")// Nace compliance
                            {
                                if (cboCalrivanBodyMaterial.SelectedIndex != -1)
                                {
                                     cboCalrivanBodyMaterial.SelectedValue = "100";
                                     sLastSelectedID = "100";
                                }
                            }
                            else
                            {
                                // Without that compliance value, any existing selection is moved
                                // to the first row.
                                if (cboCalrivanBodyMaterial.SelectedIndex != -1)
                                cboCalrivanBodyMaterial.SelectedIndex = 0;
                            }
                        }
                    }

                    //..restore last selection
                    if ((cboValveSelComboBox).SelectedValue != null)
                        if ((cboValveSelComboBox).Items.Count > 0 && ((cboValveSelComboBox).SelectedText != "" || (cboValveSelComboBox).SelectedValue.ToString() != ""))
                            FindInCombo(ref cboValveSelComboBox, Convert.ToInt16(sLastSelectedID));



                    // Runs once per series change, only while the ValveSize combo is refreshed.
                    // Clearing isValveSeriesChanged below stops it from repeating on later
                    // refreshes.
                    if (iLastValveSeries != melvoLin.ValveConfigStore.Instance().ValveSeriesID && isValveSeriesChanged && sAttributeColName == "ValveSize")
                    {
                      // Skipped when the pipe size is the "other" size or 0.
                      if (Convert.ToInt16(cboPipeInSize.SelectedValue) != melvoLin.clmelvoLinVeriables.OtherValveSize
                        && Convert.ToInt16(cboPipeInSize.SelectedValue) != 0)
                       {
                            isValveSeriesChanged = false;
                            bool isSelected = false;
                            int irank = 0;
                            int i1rank = 0;
                            int irank1 = 0;
                            int i1valsize = 0;
                            int irankvalvesize = 0;
                            int irank2 = 0;
                            int valvesizeid = 0;
                            int valsize = 0;
                            int isvalve = 1;
                            // A pipe size of -1 goes to the else branch, which selects the first
                            // returned valve size instead.
                            if (Convert.ToInt32(cboPipeInSize.SelectedValue) != -1)
                            {
                            DataTable dtvalvesize = new DataTable();
                            DataView myDataView = new DataView();
                            if (melvoLin.ValveConfigStore.Instance().BrandID == System.Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.Solreria))
                            {
                                myDataView = (DataView)cboValveSize.DataSource;
                            }
                            else if (melvoLin.ValveConfigStore.Instance().BrandID == System.Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.Calrivan))
                            {
                                myDataView = (DataView)cboCalrivanValveSize.DataSource;
                            }
                            // Both brands read the valve-size combo's current data view. The
                            // selection is then set on that brand's combo.
                            dtvalvesize = myDataView.ToTable();
                            foreach (DataRow val in dtvalvesize.Rows)
                            {

                                // If the pipe size ID is one of the listed valve sizes, it is
                                // selected directly and the rank search result is not applied.
                                if (val["ValveSizeId"].ToString() == cboPipeInSize.SelectedValue.ToString())
                                {

                                    isSelected = true;
                                    if (melvoLin.ValveConfigStore.Instance().BrandID == System.Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.Solreria))
                                    {
                                        cboValveSize.SelectedValue = cboPipeInSize.SelectedValue;
                                    }
                                    else if (melvoLin.ValveConfigStore.Instance().BrandID == System.Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.Calrivan))
                                    {
                                        cboCalrivanValveSize.SelectedValue = cboPipeInSize.SelectedValue;
                                    }

                                    break;
                                }
                            }
                            DataTable dt = new DataTable();
                            DataView myDataView1 = new DataView();
                            myDataView1 = (DataView)cboPipeInSize.DataSource;
                            dt = myDataView1.ToTable();
                            // Finds the pipe size's rank (irank2) and keeps its ID as the default
                            // result. If the ID is not in the pipe list, irank2 and valvesizeid
                            // stay 0.
                            foreach (DataRow val in dt.Rows)
                            {
                                if (val["ValveSizeId"].ToString() == cboPipeInSize.SelectedValue.ToString())
                                {

                                    irank2 = Convert.ToInt32(val["Rank"]);
                                    valvesizeid = Convert.ToInt32(cboPipeInSize.SelectedValue);
                                }

                            }
                            // Seeds the smallest-rank, largest-rank and next-larger trackers from
                            // the first valve-size row. The list must not be empty, or Rows[0]
                            // throws.
                            irank = Convert.ToInt32(dtvalvesize.Rows[0]["Rank"]);
                            i1rank = Convert.ToInt32(dtvalvesize.Rows[0]["Rank"]);
                            irank1 = Convert.ToInt32(dtvalvesize.Rows[0]["Rank"]);
                            i1valsize = Convert.ToInt32(dtvalvesize.Rows[0]["ValveSizeId"]);
                            irankvalvesize = Convert.ToInt32(dtvalvesize.Rows[0]["ValveSizeId"]);
                            valsize = Convert.ToInt32(dtvalvesize.Rows[0]["ValveSizeId"]);

                            foreach (DataRow val in dtvalvesize.Rows)
                            {
                                // isvalve lets only the first row, in list order, whose rank
                                // exceeds the pipe rank set irank1 and valsize.
                                if (Convert.ToInt32(val["Rank"]) > irank2 && isvalve == 1)
                                {
                                    isvalve++;
                                    irank1 = Convert.ToInt32(val["Rank"]);
                                    valsize = Convert.ToInt32(val["ValveSizeId"]);
                                }
                                // Tracks the row with the highest rank as the largest available
                                // size.
                                if (i1rank < Convert.ToInt32(val["Rank"]))
                                {
                                    i1rank = Convert.ToInt32(val["Rank"]);
                                    i1valsize = Convert.ToInt32(val["ValveSizeId"]);
                                }

                                // Tracks the row with the lowest rank as the smallest available
                                // size.
                                if (irank > Convert.ToInt32(val["Rank"]))
                                {
                                    irank = Convert.ToInt32(val["Rank"]);
                                    irankvalvesize = Convert.ToInt32(val["ValveSizeId"]);
                                }
                            }
                            if (!isSelected)
                            {
                                // Picks the fallback size. A pipe rank strictly between the lowest
                                // and highest takes the first larger size in the list. Above the
                                // highest takes the largest size, and below the lowest takes the
                                // smallest. With list ranks 3, 5 and 8 and pipe rank 6, the size
                                // ranked 8 is chosen. A rank equal to the lowest or highest keeps
                                // the pipe ID.
                                if (irank2 > irank && irank2 < i1rank)
                                {
                                    valvesizeid = valsize;
                                }
                                else if (irank2 > i1rank)
                                {
                                    valvesizeid = i1valsize;
                                }
                                else if (irank2 < irank)
                                {
                                    valvesizeid = irankvalvesize;
                                }

                                if (!bIsServiceCondCleared)// if service condition is not yet cleared then there is no need to change the Valve size here. 
                                {
                                    // The computed valve size is written only when
                                    // bIsServiceCondCleared is false, and it goes to that brand's
                                    // combo.
                                    if (melvoLin.ValveConfigStore.Instance().BrandID == System.Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.Solreria))
                                    {
                                        cboValveSize.SelectedValue = valvesizeid;
                                    }
                                    else if (melvoLin.ValveConfigStore.Instance().BrandID == System.Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.Calrivan))
                                    {
                                        cboCalrivanValveSize.SelectedValue = valvesizeid;
                                    }
                                }
                            }
                            }
                            else
                            {
                                if (melvoLin.ValveConfigStore.Instance().BrandID == System.Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.Solreria))
                                {
                                    // Selects the ID in column 1 of the first returned row. If the
                                    // combo has no such value, SelectedValue reads null and the
                                    // first item is used instead. An empty dtCombo throws on
                                    // Rows[0].
                                    cboValveSize.SelectedValue = Convert.ToInt32(dtCombo.Rows[0][1]);
                                    if (cboValveSize.SelectedValue == null)
                                    {
                                        cboValveSize.SelectedIndex = 0;
                                    }
                                }
                                else if (melvoLin.ValveConfigStore.Instance().BrandID == System.Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.Calrivan))
                                {
                                    cboCalrivanValveSize.SelectedValue = Convert.ToInt32(dtCombo.Rows[0][1]);
                                    if (cboCalrivanValveSize.SelectedValue == null)
                                    {
                                        cboCalrivanValveSize.SelectedIndex = 0;
                                    }
                                }
                                
                            }
                        }
                    }


                    if (melvoLin.ValveConfigStore.Instance().BrandID == System.Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.Solreria))
                    {
                        // Solreria seat material defaults to ID 105, except for series 109 and for
                        // the series 110 and 248 pairing shown. The choice is then pushed into the
                        // shared store through SetValveConfigStore.
                        if (sAttributeColName == "SeatMaterial" && clsObjectClass.objclmelvoLinVeriables.iValveSeriesId != 109 && !(clsObjectClass.objclmelvoLinVeriables.iValveSeriesId == (int)clmelvoLinVeriables.enumSeriesID.SERIES_110 && melvoLin.ValveConfigStore.Instance().ValveSeriesID == (int)clmelvoLinVeriables.enumSeriesID.SERIES_248))
                        {//set default seat material -13% cr--for 10a/10b
                            FindInCombo(ref cboSeatMaterial, 105);// -13%Cr

                            SetValveConfigStore();
                        }
                    }
                    if (melvoLin.ValveConfigStore.Instance().BrandID == System.Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.Calrivan))
                    {
                        // The Calrivan pressure-rating default of 102 runs after the restore step,
                        // so it replaces any choice restored there.
                        if (sAttributeColName == "PressRating" && cboValveSelComboBox.Items.Count > 0)
                        {
                            //...default Pressure rating is Class 300(CL300)
                            FindInCombo(ref cboCalrivanPressRating, 102);       

                        }
                    }

                    if (melvoLin.ValveConfigStore.Instance().BrandID == System.Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.Solreria))
                    {
                        // For these Solreria series the body material is reset to ID 102 after
                        // every refresh, which overrides the restored selection.
                        if (melvoLin.ValveConfigStore.Instance().ValveSeriesID == (int)clmelvoLinVeriables.enumSeriesID.SERIES_110 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == (int)clmelvoLinVeriables.enumSeriesID.SERIES_248 ||
                            melvoLin.ValveConfigStore.Instance().ValveSeriesID == 101 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 102)
                        {
                            if (sAttributeColName == "BodyMaterial" && cboValveSelComboBox.Items.Count > 0)
                            {
                                FindInCombo(ref cboBodyMaterial, 102);
                            }
                        }
                    }

                    if (melvoLin.ValveConfigStore.Instance().BrandID == System.Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.Calrivan))
                    {
                        // The listed Calrivan series also reset body material to ID 102 after
                        // every refresh, which replaces the restored and NACE-forced choices.
                        if (melvoLin.ValveConfigStore.Instance().ValveSeriesID == 209 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 218 ||
                            melvoLin.ValveConfigStore.Instance().ValveSeriesID == 223 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 224 ||
                            melvoLin.ValveConfigStore.Instance().ValveSeriesID == 225 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 226 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 229 ||
                            melvoLin.ValveConfigStore.Instance().ValveSeriesID == 231)
                        {
                            if (sAttributeColName == "BodyMaterial" && cboValveSelComboBox.Items.Count > 0)
                            {
                                FindInCombo(ref cboCalrivanBodyMaterial, 102);
                            }
                        }
                    }
                }
            }
            catch (Exception exp)
            {

                // Every failure, from ID conversion, SQL building, the query or binding, ends here
                // as a message box naming this method. Nothing is rethrown to the caller.
                frmMsgBox.Show(exp.Message + " PopulateNonDepSelCombo ", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            finally
            {
                // Runs on every exit, including the early return when no combo is found. The same
                // table has already been passed to BindComboBox on the normal path.
                dtCombo.Dispose();
            }
        }
    }
}
