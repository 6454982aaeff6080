using System;
using System.Data;
using static MelvaRo.Classes.clsObjectClass;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using melvoLin;
using SSizing;


namespace MelvaRo.Forms
{
    public partial class frmMaterial
    {
        //Returns:- Void
        //Desc:- To populate combo if it is dependent on value of other combo
        public void PopulateDepSelCombo(ref DataTable dt, string sAttributeID)
        {
            // Callers pass dt as the attribute metadata table, which must have AttributeID,
            // AttributeIDColName, AttributeColName and AttributeTableName columns. sAttributeID
            // must be a numeric string that fits in Int16, because it is parsed with
            // Convert.ToInt16 several times and a FormatException or OverflowException lands in
            // the catch block. The three name strings below come from the matching row and are
            // spliced straight into the SQL text, so they must be valid column and table names.
            string sAttributeIDColName = "";
            string sAttributeColName = "";
            string sAttributeTableName = "";
            DataRow[] dRows;
            // Holds the dependent attributes of sAttributeID for the current valve model; it is
            // created here and disposed in the finally block on every path.
            DataTable dtDepColName = new DataTable();
            // Ends up holding the candidate rows for the combo, with the display column at index 0
            // and the ID column at index 1; it is handed to BindComboBox and is not disposed here.
            DataTable dtTemp = new DataTable();
            // Resolved by name once the list is built: cboCalrivan plus the column name for PTC,
            // cbo plus the column name for Oseberg; for any other brand it keeps this null.
            ComboBox cboCombo = null;
            // Declared at method scope; it stays 0 unless the stem-material path in the fallback
            // branch reads the stem combo, and only the value 100 then causes the typed stem text
            // to be put back.
            int iBodyMtrl = 0;
            try
            {
                // squery is a form field, not a local, so each call overwrites it and the last
                // query text stays on the form after the call.
                squery = "";
                // DataTable.Select returns an empty array rather than null when no row has this
                // AttributeID, so the count test below decides whether anything happens;
                // sAttributeID goes into the filter expression exactly as passed.
                dRows = dt.Select("AttributeID = " + sAttributeID );
                // Rows of the temperature dataset for this attribute; Convert.ToInt16 normalizes
                // the ID, so "0113" becomes "113". A non-empty result is what switches on the
                // Temperature join and its range filter for the PTC brand further down.
                DataRow[] darray = dsTemperature.Tables[0].Select("AttributeID=" + Convert.ToInt16(sAttributeID).ToString());

                // With no metadata row for the attribute the whole body is skipped: no query runs
                // and the combo keeps its current list and selection.
                if ((dRows != null) && dRows.Count() > 0)
                {

                    // Only the first matching row is read; any further rows with the same
                    // AttributeID are ignored.
                    sAttributeIDColName = dRows[0]["AttributeIDColName"].ToString();
                    sAttributeColName = dRows[0]["AttributeColName"].ToString();
                    sAttributeTableName = dRows[0]["AttributeTableName"].ToString();

                    squery = "";
                    // Lists the column names of every attribute that sAttributeID depends on for
                    // the current valve model. For example, if the Dependency table links
                    // attribute 131 to two attributes for model 203, dtDepColName gets two rows
                    // and the subquery below gets two filter clauses.
                    squery = "SELECT  AttributeIDColName,AttributeColName FROM Attributes WHERE AttributeID IN " +
                        "( SELECT DependentAttrID FROM Dependency WHERE AttributeID =" + Convert.ToInt16(sAttributeID).ToString() + " AND ValveModelID = " + objclmelvoLinVeriables.iValveSeriesId.ToString() + ")";

                    // Each returned row carries AttributeIDColName, used as the filter column in
                    // the subquery, and AttributeColName, used to find the combo that supplies the
                    // filter value. An empty result leaves the subquery filtered by ValveModelID
                    // alone.
                    dtDepColName = objclsCommon.FillDataTable(squery, objclmelvoLinVeriables.sInputConnString);

                    // The display column comes first and the ID column second; the list
                    // comparisons further down read index 1 of each row and so depend on this
                    // order.
                    squery = " SELECT " + sAttributeColName + "," + sAttributeIDColName + " FROM " + sAttributeTableName;
                    // For the PTC brand a Temperature table is added to the FROM list when the
                    // temperature dataset has rows for this attribute. The same two tests guard
                    // the join conditions appended after the subquery, so the extra table and its
                    // filter are added together.
                    if (ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.PTC))
                    {

                        if (darray.Length != 0)

                        {

                            // Listing Temperature after a comma joins it to the attribute table;
                            // without the conditions appended later, each attribute row would pair
                            // with every Temperature row.
                            squery += ", Temperature";

                        }

                    }

                    // The subquery reads a companion table whose name is the attribute table name
                    // with its last three characters replaced by L: for a table named FooBar it
                    // reads FooL. A table name shorter than three characters makes Substring
                    // throw, which ends in the error message box. The WHERE is left open for the
                    // dependency clauses.
                    squery = squery + " WHERE " + sAttributeIDColName + " IN (SELECT " + sAttributeIDColName + " FROM " + sAttributeTableName.Substring(0, sAttributeTableName.Length - 3) + "L WHERE";

                   
                    // Every path through the loop body adds one clause ending in AND, so the text
                    // stays ready for the closing ValveModelID condition appended after the loop.
                    foreach (DataRow dr in dtDepColName.Rows)
                    {
                        // The brand is checked again for every dependency row; PTC reads values
                        // from controls named cboCalrivan plus the column name, other brands from
                        // controls named cbo plus the column name.
                        if (ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.PTC))
                        {
                            string sBindingValue = "";
                            // For a dependency whose AttributeColName is ValveSize, the control
                            // searched for is cboCalrivanValveSize.
                            string sBindingControlName = "cboCalrivan" + dr["AttributeColName"].ToString();
                            // These attributes are read from combos on the sizing selection form,
                            // and all other dependencies from combos on this form. Control names
                            // follow the pattern "cboCalrivan" plus the column name.
                            if (dr["AttributeColName"].ToString() == "BodyMaterial" ||
                                dr["AttributeColName"].ToString() == "ValveSize" ||
                                dr["AttributeColName"].ToString() == "PressRating" ||
                                dr["AttributeColName"].ToString() == "PressRating" ||
                                dr["AttributeColName"].ToString() == "Service" ||
                                dr["AttributeColName"].ToString() == "FireSafeValve" || dr["AttributeColName"].ToString() == "NACECompliance" || dr["AttributeColName"].ToString() == "SeatType")
                            {
                                // Controls.Find also searches nested controls. Indexing [0] throws
                                // when no control has that name, and a control that is not a
                                // ComboBox makes the cast throw; both end in the catch block. An
                                // empty or null SelectedValue becomes the SQL word null, and
                                // because a comparison with null is not true in standard SQL, the
                                // clause then matches only through its -1 alternative.
                                sBindingValue = Convert.ToString(((ComboBox)objfrmSizingSelection.Controls.Find(sBindingControlName, true)[0]).SelectedValue) == string.Empty ? "null" : Convert.ToString(((ComboBox)objfrmSizingSelection.Controls.Find("cboCalrivan" + dr["AttributeColName"]?.ToString(), true)[0]).SelectedValue);
                            }
                            else
                            {
                                // Same read as above, but from the combos on objfrmMaterial, for
                                // dependencies outside the list of attributes read from the sizing
                                // selection form.
                                sBindingValue = Convert.ToString(((ComboBox)objfrmMaterial.Controls.Find(sBindingControlName, true)[0]).SelectedValue) == string.Empty ? "null" : Convert.ToString(((ComboBox)objfrmMaterial.Controls.Find("cboCalrivan" + dr["AttributeColName"]?.ToString(), true)[0]).SelectedValue);
                            }
                            // Rows stored with -1 in a dependency column match every selection.
                            // For example, a dependency column XID with selected value 12 adds
                            // "(XID = 12 OR XID= -1 ) AND ", so companion rows holding 12 or -1 in
                            // XID pass.
                            squery = squery + "(" + dr["AttributeIDColName"]?.ToString() + " = " + sBindingValue + " OR " + dr["AttributeIDColName"]?.ToString() + "= -1 ) AND ";
                            
                        }
                        else
                        {
                            // Outside PTC, NACECompliance is taken from ValveConfigStore instead
                            // of a combo; every other dependency is read from the sizing selection
                            // form.
                            if (dr["AttributeColName"].ToString() != "NACECompliance")
                            {
                                string sBindingControlName = "cbo" + dr["AttributeColName"].ToString();
                                // Same empty-to-null rule as the PTC branch; a missing control
                                // named cbo plus the column name throws and ends in the catch
                                // block.
                                string sBindingValue = Convert.ToString(((ComboBox)objfrmSizingSelection.Controls.Find(sBindingControlName, true)[0]).SelectedValue) == string.Empty ? "null" : Convert.ToString(((ComboBox)objfrmSizingSelection.Controls.Find("cbo" + dr["AttributeColName"]?.ToString(), true)[0]).SelectedValue);
                                squery = squery + "(" + dr["AttributeIDColName"]?.ToString() + " = " + sBindingValue + " OR " + dr["AttributeIDColName"]?.ToString() + "= -1 ) AND ";
                            }
                            else
                            {
                                string sBindingValue = Convert.ToString(ValveConfigStore.Instance().NaceComplianceID);
                                // The clause uses the stored NaceComplianceID directly; for an ID
                                // of 101 it reads "(col = 101 OR col= -1 ) AND ".
                                squery = squery + "(" + dr["AttributeIDColName"]?.ToString() + " = " + ValveConfigStore.Instance().NaceComplianceID.ToString() + " OR " + dr["AttributeIDColName"]?.ToString() + "= -1 ) AND ";
                            }
                        }
                       
                    }
                    // Closes the subquery. With no dependencies the text reads "... FooL WHERE
                    // ValveModelID = n)", so the companion table is filtered by valve model only.
                    squery = squery + " ValveModelID = " + objclmelvoLinVeriables.iValveSeriesId.ToString() + ")";
                    SSizing.clsUnitsConversion objclsUnitsConverstion;

                    // The same converter is reused by the temperature-band checks near the end for
                    // DiscMaterial, StemMaterial, SeatMaterial and SteamPacking.
                    objclsUnitsConverstion = new SSizing.clsUnitsConversion();
                    if (ValveConfigStore.Instance().MinTemp != 0)
                    {
                        ValveConfigStore.Instance().MinTemp = Convert.ToDouble(objfrmSizingSelection.txtMinDesignTemperature.Text);
                        dMINTemperatureInF = objclsUnitsConverstion.ConvertTemperatureToDegF(
                            ValveConfigStore.Instance().MinTemp,
                            objfrmSizingSelection.cboDesignTempUom.SelectedValue.ToString());
                        // Rounded to one decimal, so a converted 212.04 becomes 212.0 before it is
                        // written into the SQL text and passed to AvailableMaterials.
                        dMINTemperatureInF = Math.Round(dMINTemperatureInF, 1);
                    }
                    else
                    {
                        // With no minimum the value is 0, so the range test below then needs
                        // Temperature.MinTemp to be at or below 0.
                        dMINTemperatureInF = 0;
                        dMINTemperatureInF = Math.Round(dMINTemperatureInF, 1);
                    }
                    // Mirrors the minimum: a stored MaxTemp of 0 leaves 0, so the range test then
                    // needs Temperature.MaxTemp to be at least 0.
                    if (ValveConfigStore.Instance().MaxTemp != 0)
                    {
                        ValveConfigStore.Instance().MaxTemp = Convert.ToDouble(objfrmSizingSelection.txtMaxDesignTemperature.Text);
                        dMAXTemperatureInF = objclsUnitsConverstion.ConvertTemperatureToDegF
                            (ValveConfigStore.Instance().MaxTemp, objfrmSizingSelection.cboDesignTempUom.SelectedValue.ToString());
                        dMAXTemperatureInF = Math.Round(dMAXTemperatureInF, 1);
                    }
                    else
                    {
                        dMAXTemperatureInF = 0;
                        dMAXTemperatureInF = Math.Round(dMAXTemperatureInF, 1);
                    }

                    // These conditions attach to the outer query after the subquery's closing
                    // bracket and tie each attribute row to its Temperature row for this valve
                    // model and attribute.
                    if (ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.PTC))
                    {
                        if (darray.Length != 0)
                        {
                            squery = squery + " AND ValveModelID =" + objclmelvoLinVeriables.iValveSeriesId.ToString() + " ";
                            // The qualified ID column is matched against
                            // Temperature.AttributeValueid; for table FooBar and ID column FooID
                            // this reads FooBar.FooID.
                            squery = squery + " AND  Temperature.AttributeValueid = " + sAttributeTableName + "." + sAttributeIDColName;
                            squery = squery + " AND  Temperature.ValveModelid =" + objclmelvoLinVeriables.iValveSeriesId.ToString() + " AND  Temperature.AttributeID = " + Convert.ToInt16(sAttributeID).ToString();
                            // Only Temperature rows with FluidTypeID -1 are used.
                            squery += " AND  ( FluidTypeID =-1 )";
                            // A row passes when its stored range covers the whole design range:
                            // with a design range of 20 to 300 degF, a row of 0 to 400 passes,
                            // while a row of 50 to 400 fails because 20 is below 50.
                            squery = squery + " AND  " + dMINTemperatureInF.ToString() + ">=Temperature.MinTemp AND " +
                                dMAXTemperatureInF.ToString() + " <= Temperature.MaxTemp";
                        }
                        // DiscMaterial lists for valve series 201, 202, 203 and 204 lose fixed
                        // sets of IDs once the stored design pressure is above 100; at exactly 100
                        // nothing is removed.
                        if (sAttributeColName == "DiscMaterial")
                        {
                            if (objclmelvoLinVeriables.iValveSeriesId == 203
                                && ValveConfigStore.Instance().DesignPressure > 100)
                            {
                                // For example, series 203 at a design pressure of 150 removes IDs
                                // 110 to 113, while series 204 at the same pressure removes only
                                // 110.
                                squery += " AND DiscMaterialID Not IN  (110,111,112,113)  ";

                            }
                            if (objclmelvoLinVeriables.iValveSeriesId == 204
                                 && ValveConfigStore.Instance().DesignPressure > 100)
                            {
                                squery += " AND DiscMaterialID Not IN  (110)  ";
                            }
                            if (objclmelvoLinVeriables.iValveSeriesId == 202
                                 && ValveConfigStore.Instance().DesignPressure > 100)
                            {
                                squery += " AND DiscMaterialID Not IN  (116,117,119)  ";

                            }
                            if (objclmelvoLinVeriables.iValveSeriesId == 201
                                 && ValveConfigStore.Instance().DesignPressure > 100)
                            {
                                squery += " AND DiscMaterialID Not IN  (116,117,119,121,122)  ";

                            }
                        }
                    }

                    // The result is ordered by the rank column, so the attribute table or the
                    // joined Temperature table must provide a column named rank.
                    squery += " ORDER BY rank ";
                    
                    // dtTemp now holds the candidate list; an empty result still goes on to the
                    // binding and selection code below, some of which checks Rows.Count first.
                    dtTemp = objclsCommon.FillDataTable(squery, objclmelvoLinVeriables.sInputConnString);
                    // For attribute 113 outside the Oseberg brand, and only for the listed valve
                    // series, dtTemp is replaced by the table AvailableMaterials returns; that
                    // call receives the query result, the metadata table, the degF range and the
                    // design pressure. For Oseberg the query result is kept as it is.
                    if (Convert.ToInt16(sAttributeID) == 113)
                    {
                        if (ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.Oseberg))
                        {

                        }
                        else
                        {
                            if (ValveConfigStore.Instance().ValveSeriesID == 209
                                || ValveConfigStore.Instance().ValveSeriesID == 218
                                || ValveConfigStore.Instance().ValveSeriesID == 223
                                || ValveConfigStore.Instance().ValveSeriesID == 224
                                || ValveConfigStore.Instance().ValveSeriesID == 225
                                || ValveConfigStore.Instance().ValveSeriesID == 226
                                || ValveConfigStore.Instance().ValveSeriesID == 231
                                || ValveConfigStore.Instance().ValveSeriesID == 229
                                || ValveConfigStore.Instance().ValveSeriesID == 232
                                || ValveConfigStore.Instance().ValveSeriesID == 233
                                || ValveConfigStore.Instance().ValveSeriesID == 234)
                                dtTemp = objclsSizingSelection.AvailableMaterials(dtTemp, dt,
                                                    ValveConfigStore.Instance().ValveSeriesID,
                                                    Convert.ToInt16(sAttributeID), dMAXTemperatureInF, dMINTemperatureInF,
                                                    ValveConfigStore.Instance().DesignPressure, -1);
                        }
                    }

                    // The target combo is found on this form by the same naming rule used for
                    // dependencies; a missing control throws and ends in the catch block.
                    if (ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.PTC))
                    {
                        cboCombo = (ComboBox)Controls.Find("cboCalrivan" + sAttributeColName, true)[0];
                    }
                    else if (ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.Oseberg))
                    {
                        cboCombo = (ComboBox)Controls.Find("cbo" + sAttributeColName, true)[0];

                    }
                    // isValueChanged and bIsDiscMtrl collect whether rebinding lost the earlier
                    // choice; further down they lead to a SetImageStatus call on the MDI parent.
                    bool isValueChanged = false;
                    // Before rebinding, the current seat list is compared with the new one. This
                    // happens only when the sizing form reports IstxtTempPressLeave or
                    // IstxtMinTempPressLeave, the seat combo is already bound, the attribute is
                    // 113 and the series is in the list.
                    if ((objfrmSizingSelection.IstxtTempPressLeave || objfrmSizingSelection.IstxtMinTempPressLeave) && cboCalrivanSeatMaterial.DataSource != null && sAttributeID == "113" && ((ValveConfigStore.Instance().ValveSeriesID == 209 ||
                        ValveConfigStore.Instance().ValveSeriesID == 218 ||
                        ValveConfigStore.Instance().ValveSeriesID == 211 ||
                        ValveConfigStore.Instance().ValveSeriesID == 223 ||
                        ValveConfigStore.Instance().ValveSeriesID == 224 ||
                        ValveConfigStore.Instance().ValveSeriesID == 229 ||
                        ValveConfigStore.Instance().ValveSeriesID == 231 ||
                        ValveConfigStore.Instance().ValveSeriesID == 204  ) 
                        || ValveConfigStore.Instance().ValveSeriesID == 203))
                    {
                        DataTable dtPrevList = new DataTable();
                        DataView dv = new DataView();
                        // The cast requires the seat combo's DataSource to be a DataView; anything
                        // else throws and ends in the catch block.
                        dv = (DataView)cboCalrivanSeatMaterial.DataSource;
                        dtPrevList = dv.ToTable();
                        bool bRowFound = false;
                        // Only lists of equal length are compared here; lists of different length
                        // leave isValueChanged false at this point, and later branches can still
                        // set it.
                        if (dtPrevList.Rows.Count == dtTemp.Rows.Count)
                        {                            
                            foreach (DataRow r in dtPrevList.Rows)
                            {
                                foreach(DataRow r1  in dtTemp.Rows)
                                {
                                    // Index 1 is the ID column, since the SELECT put it second.
                                    // object.Equals compares boxed values by type and value, so 5
                                    // as Int32 and 5 as Int16 do not match.
                                    if(object.Equals(r[1], r1[1]))
                                    {
                                        bRowFound =  true;                                    
                                    }
                                }
                                // Any previous ID missing from the new list marks a change and
                                // stops the scan. For example, previous IDs 5 and 7 against new
                                // IDs 5 and 9 set isValueChanged when 7 is not found.
                                if (bRowFound==false)
                                {
                                    isValueChanged = true;
                                    break;
                                }
                                    // Reset so the next previous row starts its search as not
                                    // found.
                                    bRowFound = false;
                            }                           


                        }
                    }

                    // The same comparison for attribute 131 against the disc combo, run when the
                    // sizing form reports IstxtDesignPressLeave and the series is 201, 202, 203,
                    // 204 or 211; the result goes into bIsDiscMtrl.
                    bool bIsDiscMtrl = false;
                    if ((objfrmSizingSelection.IstxtDesignPressLeave) && sAttributeID == "131" && (ValveConfigStore.Instance().ValveSeriesID == 204
                        || ValveConfigStore.Instance().ValveSeriesID == 203
                        || ValveConfigStore.Instance().ValveSeriesID == 211 ||
                          ValveConfigStore.Instance().ValveSeriesID == 202 || ValveConfigStore.Instance().ValveSeriesID == 201))
                    {
                        DataTable dtPrevList = new DataTable();
                        DataView dv = new DataView();
                        dv = (DataView)cboCalrivanDiscMaterial.DataSource;
                        dtPrevList = dv.ToTable();
                        bool bRowFound = false;
                        if (dtPrevList.Rows.Count == dtTemp.Rows.Count)
                        {
                            foreach (DataRow r in dtPrevList.Rows)
                            {
                                foreach (DataRow r1 in dtTemp.Rows)
                                {
                                    if (object.Equals(r[1], r1[1]))
                                    {
                                        bRowFound = true;
                                    }
                                }
                                if (bRowFound == false)
                                {
                                    bIsDiscMtrl = true;
                                    break;
                                }
                                bRowFound = false;
                            }


                        }
                    }




                    // From here the combo is rebound with BindComboBox, with the selection and
                    // typed text captured first and put back afterwards. The way this is done
                    // falls into one of five branches, chosen by valve series, combo name and NACE
                    // state.
                    if (ValveConfigStore.Instance().ValveSeriesID == 224
                        || ValveConfigStore.Instance().ValveSeriesID == 218 ||
                        ValveConfigStore.Instance().ValveSeriesID == 229 ||
                        ValveConfigStore.Instance().ValveSeriesID == 231 ||
                        ValveConfigStore.Instance().ValveSeriesID == 209 || ValveConfigStore.Instance().ValveSeriesID == 223)
                    {
                        // With NaceComplianceID 101 the combo is rebound, and the seat, stem
                        // packing and body bolting text boxes are all restored whichever combo was
                        // rebound. SelectedValue 100 is set on each combo whose text box was not
                        // empty.
                        if (ValveConfigStore.Instance().NaceComplianceID == 101)
                        {
                            // The three texts are read before BindComboBox runs and written back
                            // after it, so rebinding in between does not lose them.
                            string stxtSeatMtrl = txtCalrivanSeatMaterial.Text;
                            string stxtStemMtrl = txtCalrivanStemPacking.Text;
                            string stxtBodyBoltMtrl = txtCalrivanBodyBolting.Text;
                            objclsCommon.BindComboBox(ref cboCombo, dtTemp);
                            if (stxtSeatMtrl != "")
                            {
                                txtCalrivanSeatMaterial.Text = stxtSeatMtrl;
                                cboCalrivanSeatMaterial.SelectedValue = 100;
                            }
                            if (stxtStemMtrl != "")
                            {
                                txtCalrivanStemPacking.Text = stxtStemMtrl;
                                cboCalrivanSteamPacking.SelectedValue = 100;
                            }
                            if (stxtBodyBoltMtrl != "")
                            {
                                txtCalrivanBodyBolting.Text = stxtBodyBoltMtrl;
                                cboCalrivanBodyBolting.SelectedValue = 100;
                            }
                        }
                        else
                        {
                            // Otherwise only the seat combo gets the list check; any other combo
                            // falls to the body bolting restore in the inner else.
                            int iMatID = 0;
                            string sCustText = "";
                            if (cboCombo.Name == "cboCalrivanSeatMaterial" && cboCalrivanSeatMaterial.DataSource != null)
                            {
                                DataTable dtPrevList = new DataTable();
                                DataView dv = new DataView();
                                dv = (DataView)cboCalrivanSeatMaterial.DataSource;
                                dtPrevList = dv.ToTable();
                                // With SeatTypeID 102, the seat ID to look for is fixed at 150
                                // instead of the combo's current value.
                                if (ValveConfigStore.Instance().SeatTypeID == 102)
                                {
                                    iMatID = 150;
                                }
                                else
                                {
                                    iMatID = Convert.ToInt32(cboCombo.SelectedValue);
                                }
                                sCustText = txtCalrivanSeatMaterial.Text;
                                objclsCommon.BindComboBox(ref cboCombo, dtTemp);
                                // A change in list length checks whether iMatID is still present:
                                // the sizing form's FindInCombo result sets isValueChanged to
                                // false when it returns true and to true otherwise.
                                if (dtTemp.Rows.Count != dtPrevList.Rows.Count)
                                {
                                    FindInCombo(ref cboCalrivanSeatMaterial, iMatID);
                                    if (objfrmSizingSelection.FindInCombo(ref cboCalrivanSeatMaterial, iMatID))
                                    {
                                        isValueChanged = false;
                                    }
                                    else
                                        isValueChanged = true;
                                    // Typed seat text is written back, the combo is set to iMatID,
                                    // and the text box is brought in front of the combo.
                                    if (sCustText != "")
                                    {
                                        txtCalrivanSeatMaterial.Text = sCustText;
                                        cboCalrivanSeatMaterial.SelectedValue = iMatID;
                                        txtCalrivanSeatMaterial.BringToFront();
                                    }

                                }
                                else
                                {
                                    // With an unchanged length the text is written back before a
                                    // second BindComboBox call, and then the same FindInCombo
                                    // check sets isValueChanged.
                                    txtCalrivanSeatMaterial.Text = sCustText;
                                    objclsCommon.BindComboBox(ref cboCombo, dtTemp);
                                    if (objfrmSizingSelection.FindInCombo(ref cboCalrivanSeatMaterial, iMatID))
                                    {
                                        isValueChanged = false;
                                    }
                                    else
                                        isValueChanged = true;
                                    if (sCustText != "")
                                    {
                                        txtCalrivanSeatMaterial.Text = sCustText;
                                    }
                                }
                            }
                            else
                            {
                                // For combos other than the seat combo in these series, the body
                                // bolting selection and text are saved before rebinding and put
                                // back only if the text was not empty; iSelcID stays 0 when the
                                // body bolting combo is unbound.
                                int iSelcID = 0;
                                string sText = txtCalrivanBodyBolting.Text;
                                if (cboCalrivanBodyBolting.DataSource != null)
                                {
                                    iSelcID = Convert.ToInt32(cboCalrivanBodyBolting.SelectedValue);
                                }
                                objclsCommon.BindComboBox(ref cboCombo, dtTemp);
                                if (sText != "")
                                {
                                    txtCalrivanBodyBolting.Text = sText;
                                    cboCalrivanBodyBolting.SelectedValue = iSelcID;
                                }
                            }
                        }
                    }
                    else if (cboCombo.Name == "cboCalrivanDiscMaterial" && (ValveConfigStore.Instance().ValveSeriesID == 240
                        || ValveConfigStore.Instance().ValveSeriesID == 241 ||
                        ValveConfigStore.Instance().ValveSeriesID == 242 ||
                        ValveConfigStore.Instance().ValveSeriesID == 243 ||
                        ValveConfigStore.Instance().ValveSeriesID == 244 || ValveConfigStore.Instance().ValveSeriesID == 245 ||
                        ValveConfigStore.Instance().ValveSeriesID == 246 || ValveConfigStore.Instance().ValveSeriesID == 247))
                    {
                        // Series 240 to 247, disc combo: it is enabled first, then rebound, with
                        // the typed disc text saved beforehand.
                        cboCalrivanDiscMaterial.Enabled = true;
                        string sDiscMatlText = txtCalrivanDiscMaterial.Text;
                        objclsCommon.BindComboBox(ref cboCombo, dtTemp);
                        // A change of seat type since the previous pass selects the stored
                        // DiscMaterialID outright. Without a change, seat type 102 keeps the typed
                        // disc text in front only when there was text; with empty text no
                        // selection call is made.
                        if (ValveConfigStore.Instance().PrevSeatTypeID != ValveConfigStore.Instance().SeatTypeID)
                        {
                            FindInCombo(ref cboCombo, ValveConfigStore.Instance().DiscMaterialID);
                        }
                        else
                        {
                            if (ValveConfigStore.Instance().SeatTypeID == 102 && cboCombo.DataSource != null)
                            {
                                if (sDiscMatlText != "")
                                {
                                    FindInCombo(ref cboCombo, ValveConfigStore.Instance().DiscMaterialID);
                                    txtCalrivanDiscMaterial.Text = sDiscMatlText;
                                    txtCalrivanDiscMaterial.BringToFront();
                                }
                            }
                            else
                                FindInCombo(ref cboCombo, ValveConfigStore.Instance().DiscMaterialID);
                        }
                    }
                    else if (cboCombo.Name == "cboCalrivanSeatMaterial" && (ValveConfigStore.Instance().ValveSeriesID == 240
                    || ValveConfigStore.Instance().ValveSeriesID == 241 ||
                    ValveConfigStore.Instance().ValveSeriesID == 242 ||
                    ValveConfigStore.Instance().ValveSeriesID == 243 ||
                    ValveConfigStore.Instance().ValveSeriesID == 244 || ValveConfigStore.Instance().ValveSeriesID == 245 ||
                    ValveConfigStore.Instance().ValveSeriesID == 246 || ValveConfigStore.Instance().ValveSeriesID == 247))
                    {
                        // Seat combo for series 240 to 247 follows the same scheme as the disc
                        // branch, except that a changed seat type with SeatTypeID 102 looks for ID
                        // 150 instead of the stored SeatMaterialID.
                        string sSeatMatlText = txtCalrivanSeatMaterial.Text;
                        objclsCommon.BindComboBox(ref cboCombo, dtTemp);
                        if (ValveConfigStore.Instance().PrevSeatTypeID != ValveConfigStore.Instance().SeatTypeID)
                        {
                            if (ValveConfigStore.Instance().SeatTypeID == 102)
                            {
                                FindInCombo(ref cboCombo, 150);
                            }
                            else
                                FindInCombo(ref cboCombo, ValveConfigStore.Instance().SeatMaterialID);

                        }
                        else
                        {
                            // For an unchanged seat type 102 with empty typed text, no FindInCombo
                            // call follows the rebinding.
                            if (ValveConfigStore.Instance().SeatTypeID == 102 && cboCombo.DataSource != null)
                            {
                                if (sSeatMatlText != "")
                                {
                                    FindInCombo(ref cboCombo, ValveConfigStore.Instance().SeatMaterialID);
                                    txtCalrivanSeatMaterial.Text = sSeatMatlText;
                                    txtCalrivanSeatMaterial.BringToFront();
                                }
                            }
                            else
                                FindInCombo(ref cboCombo, ValveConfigStore.Instance().SeatMaterialID);
                        }
                    }
                    else if (cboCombo.Name == "cboCalrivanBodyBolting" && ValveConfigStore.Instance().NaceComplianceID == 101)
                    {
                        // Body bolting with NaceComplianceID 101: after rebinding, any typed text
                        // is written back and SelectedValue is set to 100.
                        string sBodyBoltMtrl = txtCalrivanBodyBolting.Text;
                        objclsCommon.BindComboBox(ref cboCombo, dtTemp);
                        if (sBodyBoltMtrl != "")
                        {
                            txtCalrivanBodyBolting.Text = sBodyBoltMtrl;
                            cboCalrivanBodyBolting.SelectedValue = 100;
                        }
                    }
                    else
                    {
                        // Fallback rebinding. Series 201 to 204, 210, 211, 249 and 250 give the
                        // seat and disc combos a length-based change check and the stem path a
                        // restore of typed text. Series 225 and 227, and all others, put back
                        // typed body bolting text when the bolting selection was 100.
                        if (ValveConfigStore.Instance().ValveSeriesID == 211 || ValveConfigStore.Instance().ValveSeriesID == 203
                            || ValveConfigStore.Instance().ValveSeriesID == 204 || ValveConfigStore.Instance().ValveSeriesID == 202 ||
                            ValveConfigStore.Instance().ValveSeriesID == 201 || ValveConfigStore.Instance().ValveSeriesID == 210 ||
                            ValveConfigStore.Instance().ValveSeriesID == 249 || ValveConfigStore.Instance().ValveSeriesID == 250)
                        {
                            int iSelcID = 0;
                            string sText = "";
                            // The seat check runs only when the combo is bound and the new list
                            // has rows; iSelcID and sText hold the selection and typed text from
                            // before rebinding.
                            if (cboCombo.Name == "cboCalrivanSeatMaterial" && cboCalrivanSeatMaterial.DataSource != null && dtTemp.Rows.Count > 0)
                            {
                                DataTable dtPrevList = new DataTable();
                                DataView dv = new DataView();
                                dv = (DataView)cboCalrivanSeatMaterial.DataSource;
                                dtPrevList = dv.ToTable();
                                iSelcID = Convert.ToInt32(cboCalrivanSeatMaterial.SelectedValue);
                                sText = txtCalrivanSeatMaterial.Text;
                                objclsCommon.BindComboBox(ref cboCombo, dtTemp);
                                // With a different length, the sizing form's FindInCombo result
                                // decides isValueChanged. When it finds the ID and either series
                                // 203 has isValveSeriesChanged set or the stored series differs
                                // from PreviousMValveSeriesID, the combo is bound to dtTemp once
                                // more.
                                if (dtTemp.Rows.Count != dtPrevList.Rows.Count)
                                {
                                    FindInCombo(ref cboCalrivanSeatMaterial, iSelcID);
                                    if (objfrmSizingSelection.FindInCombo(ref cboCalrivanSeatMaterial, iSelcID))
                                    {
                                        if ((ValveConfigStore.Instance().ValveSeriesID == 203 && objfrmSizingSelection.isValveSeriesChanged)
                                            || ValveConfigStore.Instance().PreviousMValveSeriesID
                                            != ValveConfigStore.Instance().ValveSeriesID)
                                        {
                                            objclsCommon.BindComboBox(ref cboCombo, dtTemp);
                                        }
                                        isValueChanged = false;
                                    }
                                    else
                                        isValueChanged = true;
                                    if (sText != "")
                                    {
                                        txtCalrivanSeatMaterial.Text = sText;
                                    }
                                }
                                else
                                {
                                    // With an equal length no second rebind occurs; the typed text
                                    // is written back and the FindInCombo check sets
                                    // isValueChanged.
                                    txtCalrivanSeatMaterial.Text = sText;

                                    if (objfrmSizingSelection.FindInCombo(ref cboCalrivanSeatMaterial, iSelcID))
                                    {
                                        isValueChanged = false;
                                    }
                                    else
                                        isValueChanged = true;
                                    if (sText != "")
                                    {
                                        txtCalrivanSeatMaterial.Text = sText;
                                    }

                                }
                            }
                            else if (cboCombo.Name == "cboCalrivanDiscMaterial" && cboCalrivanDiscMaterial.DataSource != null)
                            {
                                // The disc branch mirrors the seat branch but writes bIsDiscMtrl,
                                // and it skips the FindInCombo check when dtTemp is empty, so an
                                // empty list leaves bIsDiscMtrl as it was.
                                DataTable dtPrevList = new DataTable();
                                DataView dv = new DataView();
                                dv = (DataView)cboCalrivanDiscMaterial.DataSource;
                                dtPrevList = dv.ToTable();
                                iSelcID = Convert.ToInt32(cboCombo.SelectedValue);
                                sText = txtCalrivanDiscMaterial.Text;
                                objclsCommon.BindComboBox(ref cboCombo, dtTemp);
                                if (dtTemp.Rows.Count != dtPrevList.Rows.Count)
                                {
                                    objclsCommon.BindComboBox(ref cboCombo, dtTemp);
                                    FindInCombo(ref cboCalrivanDiscMaterial, iSelcID);
                                    if (dtTemp.Rows.Count > 0)
                                    {
                                        if (objfrmSizingSelection.FindInCombo(ref cboCalrivanDiscMaterial, iSelcID))
                                        {
                                            bIsDiscMtrl = false;
                                        }
                                        else
                                            bIsDiscMtrl = true;
                                    }
                                    if (sText != "")
                                    {
                                        txtCalrivanDiscMaterial.Text = sText;
                                    }
                                }
                                else
                                {
                                    objclsCommon.BindComboBox(ref cboCombo, dtTemp);
                                    if (dtTemp.Rows.Count > 0)
                                    {
                                        if (objfrmSizingSelection.FindInCombo(ref cboCalrivanDiscMaterial, iSelcID))
                                        {
                                            bIsDiscMtrl = false;
                                        }
                                        else
                                            bIsDiscMtrl = true;
                                    }
                                    // For equal lengths the typed disc text also goes back in
                                    // front of the combo; with a changed length it is only written
                                    // back.
                                    if (sText != "")
                                    {
                                        txtCalrivanDiscMaterial.Text = sText;
                                        txtCalrivanDiscMaterial.BringToFront();
                                    }

                                }
                            }
                            else
                            {

                                // Any other combo in these series: the stem combo's selection goes
                                // into iBodyMtrl only when that combo is bound and dtTemp has
                                // rows, and typed stem text is put back after rebinding only when
                                // that selection was 100.
                                if (cboCalrivanStemMaterial.DataSource != null && dtTemp.Rows.Count > 0)
                                {
                                    iBodyMtrl = Convert.ToInt32(cboCalrivanStemMaterial.SelectedValue);
                                }
                                sText = txtCalrivanStemMaterial.Text;
                                objclsCommon.BindComboBox(ref cboCombo, dtTemp);
                                if (iBodyMtrl == 100)
                                {
                                    if (sText != "")
                                    {
                                        txtCalrivanStemMaterial.Text = sText;
                                        cboCalrivanStemMaterial.SelectedValue = iBodyMtrl;
                                    }
                                }
                            }
                        }
                        else if (ValveConfigStore.Instance().ValveSeriesID == 225 || ValveConfigStore.Instance().ValveSeriesID == 227)
                        {
                            // Series 225 and 227: the bolting SelectedValue is read before
                            // rebinding, and Convert.ToInt32 of a null value gives 0, so nothing
                            // is put back when the combo had no selection.
                            int iSelcID = Convert.ToInt32(cboCalrivanBodyBolting.SelectedValue);
                            string sText = txtCalrivanBodyBolting.Text;
                            objclsCommon.BindComboBox(ref cboCombo, dtTemp);
                            if (iSelcID == 100)
                            {
                                if (sText != "")
                                {
                                    txtCalrivanBodyBolting.Text = sText;
                                    cboCalrivanBodyBolting.SelectedValue = 100;
                                }
                            }
                        }
                        else
                        {
                            // Every other series gets the same body bolting restore as 225 and
                            // 227.
                            int iSelcID = Convert.ToInt32(cboCalrivanBodyBolting.SelectedValue);
                            string sText = txtCalrivanBodyBolting.Text;
                            objclsCommon.BindComboBox(ref cboCombo, dtTemp);
                            if (iSelcID == 100)
                            {
                                if (sText != "")
                                {
                                    txtCalrivanBodyBolting.Text = sText;
                                    cboCalrivanBodyBolting.SelectedValue = 100;
                                }
                            }

                        }
                    }

                    // Reporting a seat-list change applies to attribute 113 in the listed series,
                    // after IstxtTempPressLeave or IstxtMinTempPressLeave. A set isValueChanged
                    // calls SetImageStatus for Matrial with 0 on the MDI parent unless
                    // CurrentFormName is frmMaterial, and the flag is cleared in both cases.
                    if ((objfrmSizingSelection.IstxtTempPressLeave || objfrmSizingSelection.IstxtMinTempPressLeave) && sAttributeID == "113" && (ValveConfigStore.Instance().ValveSeriesID == 209 ||
                        ValveConfigStore.Instance().ValveSeriesID == 218 ||
                        ValveConfigStore.Instance().ValveSeriesID == 223 ||
                        ValveConfigStore.Instance().ValveSeriesID == 224 ||
                        ValveConfigStore.Instance().ValveSeriesID == 229 ||
                        ValveConfigStore.Instance().ValveSeriesID == 231 ||
                        ValveConfigStore.Instance().ValveSeriesID == 211 || ValveConfigStore.Instance().ValveSeriesID == 210 || ValveConfigStore.Instance().ValveSeriesID == 204 ||
                        ValveConfigStore.Instance().ValveSeriesID == 203 || ValveConfigStore.Instance().ValveSeriesID == 249 || ValveConfigStore.Instance().ValveSeriesID == 250))
                    {
                        if (isValueChanged)
                        {
                            // ParentForm is cast to MDIMain, so this form must be hosted under
                            // that MDI window whenever a change is reported.
                            MDIMain objMain = ((MDIMain)ParentForm);
                            if (ValveConfigStore.Instance().CurrentFormName != "frmMaterial")
                            {
                                objMain.SetImageStatus(MDIMain.EnumSetImageFor.Matrial, 0);
                            }
                            isValueChanged = false;
                        }
                    }


                    // A disc-list change is also reported while the sizing form's bIsCalculating
                    // is set, and without the CurrentFormName check used for the seat list.
                    if ((objfrmSizingSelection.IstxtDesignPressLeave || objfrmSizingSelection.bIsCalculating) && sAttributeID == "131" && (ValveConfigStore.Instance().ValveSeriesID == 211 || ValveConfigStore.Instance().ValveSeriesID == 204 ||
                        ValveConfigStore.Instance().ValveSeriesID == 202 || ValveConfigStore.Instance().ValveSeriesID == 201 || ValveConfigStore.Instance().ValveSeriesID == 203))
                    {
                        if (bIsDiscMtrl)
                        {
                            MDIMain objMain = ((MDIMain)ParentForm);
                            objMain.SetImageStatus(MDIMain.EnumSetImageFor.Matrial, 0);
                            bIsDiscMtrl = false;
                        }
                    }
                    // Default selections for PTC after binding, taken from the stored
                    // configuration and, for several materials, from the design temperature band.
                    if (ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.PTC))
                    {
                        // The body material combo is pointed back at the stored BodyMaterialId.
                        if (cboCombo.Name == "cboCalrivanBodyMaterial")
                        {
                            FindInCombo(ref cboCombo, ValveConfigStore.Instance().BodyMaterialId);
                        }
                        if (ValveConfigStore.Instance().ValveSeriesID == 218 ||
                            ValveConfigStore.Instance().ValveSeriesID == 223 ||
                            ValveConfigStore.Instance().ValveSeriesID == 224 ||
                            ValveConfigStore.Instance().ValveSeriesID == 209 ||
                            ValveConfigStore.Instance().ValveSeriesID == 229 || ValveConfigStore.Instance().ValveSeriesID == 231)
                        {
                            if (cboCombo.Name == "cboCalrivanSeatMaterial")
                            {
                                string sText = txtCalrivanSeatMaterial.Text;
                                // The seat default for these series changes only when the
                                // fire-safe choice differs from PreviousFireSafeValveID.
                                // FireSafeValveID 102 looks for 150 with seat type 102 and 128
                                // otherwise, while 101 looks for 127. If the stored SeatMaterialID
                                // was 100 and CustomSmaterial is not empty, that text and 100 are
                                // put back afterwards.
                                if (ValveConfigStore.Instance().PreviousFireSafeValveID != ValveConfigStore.Instance().FireSafeValveID)
                                {
                                    if (ValveConfigStore.Instance().FireSafeValveID == 102)
                                    {
                                        int iSeatMaterialID = ValveConfigStore.Instance().SeatMaterialID;
                                        string custText = ValveConfigStore.Instance().CustomSmaterial;
                                        if (ValveConfigStore.Instance().SeatTypeID == 102)
                                        {
                                            FindInCombo(ref cboCombo, 150);
                                        }
                                        else
                                            FindInCombo(ref cboCombo, 128);
                                        if (iSeatMaterialID == 100)
                                        {
                                            if (custText != "")
                                            {
                                                txtCalrivanSeatMaterial.Text = custText;
                                                cboCalrivanSeatMaterial.SelectedValue = iSeatMaterialID;
                                            }
                                        }
                                    }
                                    else if (ValveConfigStore.Instance().FireSafeValveID == 101)
                                    {
                                        int iSeatMaterialID = ValveConfigStore.Instance().SeatMaterialID;
                                        string custText = ValveConfigStore.Instance().CustomSmaterial;
                                        FindInCombo(ref cboCombo, 127);
                                        if (iSeatMaterialID == 100)
                                        {
                                            if (custText != "")
                                            {
                                                txtCalrivanSeatMaterial.Text = custText;
                                                cboCalrivanSeatMaterial.SelectedValue = iSeatMaterialID;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // With an unchanged fire-safe choice, the current seat
                                    // selection is searched again; typed seat text, if any, is
                                    // written back and the selection is set to 100.
                                    FindInCombo(ref cboCombo, Convert.ToInt32(cboCalrivanSeatMaterial.SelectedValue));
                                    if (sText != "")
                                    {
                                        txtCalrivanSeatMaterial.Text = sText;
                                        cboCalrivanSeatMaterial.SelectedValue = 100;
                                    }
                                }
                            }
                        }
                        // Stem packing defaults: series 209, 218, 223, 224, 229 and 231 follow
                        // NACE and fire-safe state; series 240 to 247 rebind and follow the
                        // seat-type change; other series follow the fire-safe state alone.
                        if (cboCombo.Name == "cboCalrivanSteamPacking")
                        {
                            if (cboCombo.Name == "cboCalrivanSteamPacking" && (ValveConfigStore.Instance().ValveSeriesID == 209 ||
                                    ValveConfigStore.Instance().ValveSeriesID == 218 ||
                                    ValveConfigStore.Instance().ValveSeriesID == 223 ||
                                    ValveConfigStore.Instance().ValveSeriesID == 224 ||
                                    ValveConfigStore.Instance().ValveSeriesID == 231 ||
                                    ValveConfigStore.Instance().ValveSeriesID == 229))
                            {
                                // With NaceComplianceID 101 the stored SteamPackingID is used and
                                // any typed text is put back in front of the combo; otherwise
                                // FireSafeValveID 102 forces ID 108.
                                if (ValveConfigStore.Instance().NaceComplianceID == 101)
                                {
                                    string sText = txtCalrivanStemPacking.Text;
                                    FindInCombo(ref cboCombo, ValveConfigStore.Instance().SteamPackingID);
                                    if (sText != "")
                                    {
                                        txtCalrivanStemPacking.Text = sText;
                                        txtCalrivanStemPacking.BringToFront();
                                    }
                                }
                                else
                                {
                                    if (ValveConfigStore.Instance().FireSafeValveID == 102)
                                    {
                                        FindInCombo(ref cboCombo, 108);
                                    }
                                    else
                                    {
                                        FindInCombo(ref cboCombo, ValveConfigStore.Instance().SteamPackingID);
                                    }


                                }
                            }
                            else if (ValveConfigStore.Instance().ValveSeriesID == 240
                        || ValveConfigStore.Instance().ValveSeriesID == 241 ||
                        ValveConfigStore.Instance().ValveSeriesID == 242 ||
                        ValveConfigStore.Instance().ValveSeriesID == 243 ||
                        ValveConfigStore.Instance().ValveSeriesID == 244 || ValveConfigStore.Instance().ValveSeriesID == 245 ||
                        ValveConfigStore.Instance().ValveSeriesID == 246 || ValveConfigStore.Instance().ValveSeriesID == 247)
                            {
                                string sText = txtCalrivanStemPacking.Text;
                                int iSelcID = 0;
                                if (cboCalrivanSteamPacking.DataSource != null)
                                { 
                                    // The selection is read through Convert.ToInt16, so it must
                                    // fit in that range; iSelcID stays 0 when the combo is
                                    // unbound.
                                    iSelcID = Convert.ToInt16(cboCalrivanSteamPacking.SelectedValue);
                                }
                                objclsCommon.BindComboBox(ref cboCombo, dtTemp);
                                // A changed seat type selects the stored SteamPackingID. For an
                                // unchanged seat type 102, the iSelcID from before rebinding is
                                // searched only when typed text exists, and the text is put back
                                // in front.
                                if (ValveConfigStore.Instance().PrevSeatTypeID != ValveConfigStore.Instance().SeatTypeID)
                                {
                                    FindInCombo(ref cboCombo, ValveConfigStore.Instance().SteamPackingID);

                                }
                                else
                                {
                                    if (ValveConfigStore.Instance().SeatTypeID == 102 && cboCombo.DataSource != null)
                                    {
                                        if (sText != "")
                                        {
                                            FindInCombo(ref cboCombo, iSelcID);
                                            txtCalrivanStemPacking.Text = sText;
                                            txtCalrivanStemPacking.BringToFront();
                                        }
                                    }
                                    else
                                        FindInCombo(ref cboCombo, ValveConfigStore.Instance().SteamPackingID);
                                }
                            }
                            else
                            {
                                if (ValveConfigStore.Instance().FireSafeValveID == 102)
                                {
                                    FindInCombo(ref cboCombo, 108);
                                }
                                else
                                {
                                    FindInCombo(ref cboCombo, ValveConfigStore.Instance().SteamPackingID);
                                }
                            }
                        }
                        // Stem material defaults for the listed series: 227 looks for 110. The
                        // rest look for 118 only when NaceComplianceID is 102 and the series is
                        // outside the inner list, which here leaves 201, 202, 208, 230, 232 and
                        // 248.
                        if (ValveConfigStore.Instance().ValveSeriesID == 209 ||
                               ValveConfigStore.Instance().ValveSeriesID == 218 ||
                               ValveConfigStore.Instance().ValveSeriesID == 223 ||
                               ValveConfigStore.Instance().ValveSeriesID == 224 ||
                               ValveConfigStore.Instance().ValveSeriesID == 225 ||
                               ValveConfigStore.Instance().ValveSeriesID == 226 ||
                               ValveConfigStore.Instance().ValveSeriesID == 229 ||
                               ValveConfigStore.Instance().ValveSeriesID == 230 ||
                               ValveConfigStore.Instance().ValveSeriesID == 248 ||
                               ValveConfigStore.Instance().ValveSeriesID == 231 ||
                               ValveConfigStore.Instance().ValveSeriesID == 227 || ValveConfigStore.Instance().ValveSeriesID == 201
                               || ValveConfigStore.Instance().ValveSeriesID == 202
                               || ValveConfigStore.Instance().ValveSeriesID == 208 || ValveConfigStore.Instance().ValveSeriesID == 232)
                        {
                            if (cboCombo.Name == "cboCalrivanStemMaterial")
                            {
                                if (ValveConfigStore.Instance().ValveSeriesID == 227)
                                {
                                    FindInCombo(ref cboCombo, 110);
                                }
                                else
                                {
                                    if (ValveConfigStore.Instance().NaceComplianceID == 102)
                                    {
                                        if (ValveConfigStore.Instance().ValveSeriesID == 209 ||
                                                        ValveConfigStore.Instance().ValveSeriesID == 218 ||
                                                        ValveConfigStore.Instance().ValveSeriesID == 223 ||
                                                        ValveConfigStore.Instance().ValveSeriesID == 224 ||
                                                        ValveConfigStore.Instance().ValveSeriesID == 225 ||
                                                        ValveConfigStore.Instance().ValveSeriesID == 226 ||
                                                        ValveConfigStore.Instance().ValveSeriesID == 229 ||
                                                        ValveConfigStore.Instance().ValveSeriesID == 231)
                                        {

                                        }
                                        else
                                        {
                                            FindInCombo(ref cboCombo, 118);
                                        }

                                    }
                                }
                            }
                        }


                        // Disc material 139 is chosen when the maximum design temperature, in
                        // degF, falls in a band. The band is 500 to 800 for body 102
                        // or 500 to 900 for body 101, with seat type 102 in both cases. For
                        // example, 850 selects 139 with body 101 but not with body 102. Bounds are
                        // inclusive.
                        if (sAttributeColName == "DiscMaterial")
                        {
                            // The band checks read body material and seat type from the sizing
                            // form's combos; a null selection leaves 0, which matches no band. An
                            // empty max-temperature box leaves 0 degF, below the disc band's lower
                            // bound.
                            double dMaxDesignTempInF = 0;
                            int bodyMtrlId = 0;
                            int seatTypeId = 0;
                            if (objfrmSizingSelection.cboCalrivanBodyMaterial.SelectedValue != null)
                            {
                                bodyMtrlId = Convert.ToInt32(objfrmSizingSelection.cboCalrivanBodyMaterial.SelectedValue);
                            }
                            if (objfrmSizingSelection.cboCalrivanSeatType.SelectedValue != null)
                            {
                                seatTypeId = Convert.ToInt32(objfrmSizingSelection.cboCalrivanSeatType.SelectedValue);
                            }
                            // The band tests use the unrounded conversion of the current text, not
                            // the rounded dMAXTemperatureInF computed earlier.
                            if (!string.IsNullOrEmpty(objfrmSizingSelection.txtMaxDesignTemperature.Text))
                            {
                                dMaxDesignTempInF = objclsUnitsConverstion.ConvertTemperatureToDegF(Convert.ToDouble(objfrmSizingSelection.txtMaxDesignTemperature.Text), objfrmSizingSelection.cboDesignTempUom.SelectedValue.ToString());
                            }
                            // Only series 209, 218, 223 to 226, 229 and 231 take the 139 default;
                            // series 227 at 600 degF with body 101 and seat type 102, for example,
                            // keeps its earlier selection.
                            if (cboCombo.Name == "cboCalrivanDiscMaterial")

                                if ((dMaxDesignTempInF >= 500 && dMaxDesignTempInF <= 800) && (bodyMtrlId == 102 && seatTypeId == 102) ||
                                    (dMaxDesignTempInF >= 500 && dMaxDesignTempInF <= 900) && (bodyMtrlId == 101 && seatTypeId == 102))
                                    if (ValveConfigStore.Instance().ValveSeriesID == 209 ||
                                               ValveConfigStore.Instance().ValveSeriesID == 218 ||
                                               ValveConfigStore.Instance().ValveSeriesID == 223 ||
                                               ValveConfigStore.Instance().ValveSeriesID == 224 ||
                                               ValveConfigStore.Instance().ValveSeriesID == 225 ||
                                               ValveConfigStore.Instance().ValveSeriesID == 226 ||
                                               ValveConfigStore.Instance().ValveSeriesID == 229 ||
                                               ValveConfigStore.Instance().ValveSeriesID == 231)
                                        FindInCombo(ref cboCombo, 139);


                        }

                        if (sAttributeColName == "StemMaterial")
                        {

                            // Worked cases for the checks below, with series 209, body 102 and
                            // seat type 102. At 850 degF the first test fails, because 850 is
                            // above 750. The body-102 band above 750 ends at 800, so 850 is
                            // outside it, the second test passes and 119 is chosen. At 780 degF
                            // both tests fail, because 780 lies in that band, and the size test
                            // picks 131 for ValveSize 100 or 132 for ValveSize 130.
                            double dMaxDesignTempInF = 0;
                            int bodyMtrlId = 0;
                            int seatTypeId = 0;
                            if (objfrmSizingSelection.cboCalrivanBodyMaterial.SelectedValue != null)
                            {
                                bodyMtrlId = Convert.ToInt32(objfrmSizingSelection.cboCalrivanBodyMaterial.SelectedValue);
                            }
                            if (objfrmSizingSelection.cboCalrivanSeatType.SelectedValue != null)
                            {
                                seatTypeId = Convert.ToInt32(objfrmSizingSelection.cboCalrivanSeatType.SelectedValue);
                            }
                            if (!string.IsNullOrEmpty(objfrmSizingSelection.txtMaxDesignTemperature.Text))
                            {
                                dMaxDesignTempInF = objclsUnitsConverstion.ConvertTemperatureToDegF(Convert.ToDouble(objfrmSizingSelection.txtMaxDesignTemperature.Text), objfrmSizingSelection.cboDesignTempUom.SelectedValue.ToString());
                            }
                            // For the listed series, stem material resolves to 119 whether or not
                            // the 500 to 750 band matches, except in the bands above 750 that the
                            // final else resolves by valve size.
                            if (cboCombo.Name == "cboCalrivanStemMaterial" &&
                                ((dMaxDesignTempInF >= 500 && dMaxDesignTempInF <= 750) && (bodyMtrlId == 102 && seatTypeId == 102) ||
                                (dMaxDesignTempInF >= 500 && dMaxDesignTempInF <= 750) && (bodyMtrlId == 101 && seatTypeId == 102)) &&
                                (ValveConfigStore.Instance().ValveSeriesID == 209 ||
                                       ValveConfigStore.Instance().ValveSeriesID == 218 ||
                                       ValveConfigStore.Instance().ValveSeriesID == 223 ||
                                       ValveConfigStore.Instance().ValveSeriesID == 224 ||
                                       ValveConfigStore.Instance().ValveSeriesID == 225 ||
                                       ValveConfigStore.Instance().ValveSeriesID == 226 ||
                                       ValveConfigStore.Instance().ValveSeriesID == 229 ||
                                       ValveConfigStore.Instance().ValveSeriesID == 231))
                                FindInCombo(ref cboCombo, 119);
                            else if (cboCombo.Name == "cboCalrivanStemMaterial" &&
                                !((dMaxDesignTempInF > 750 && dMaxDesignTempInF <= 800) && (bodyMtrlId == 102 && seatTypeId == 102) ||
                                (dMaxDesignTempInF > 750 && dMaxDesignTempInF <= 900) && (bodyMtrlId == 101 && seatTypeId == 102)) &&
                                (ValveConfigStore.Instance().ValveSeriesID == 209 ||
                                       ValveConfigStore.Instance().ValveSeriesID == 218 ||
                                       ValveConfigStore.Instance().ValveSeriesID == 223 ||
                                       ValveConfigStore.Instance().ValveSeriesID == 224 ||
                                       ValveConfigStore.Instance().ValveSeriesID == 225 ||
                                       ValveConfigStore.Instance().ValveSeriesID == 226 ||
                                       ValveConfigStore.Instance().ValveSeriesID == 229 ||
                                       ValveConfigStore.Instance().ValveSeriesID == 231))
                            {

                                FindInCombo(ref cboCombo, 119);
                            }
                            else
                            {
                                // Size limits differ by series: 120 for 209, 218 and 229; 119 for
                                // 223, 224 and 231; and 114 for 225 and 226. A size at or below
                                // the limit selects 131, and a size above it selects 132.
                                if (cboCombo.Name == "cboCalrivanStemMaterial" &&
                                ((dMaxDesignTempInF > 750 && dMaxDesignTempInF <= 800) && (bodyMtrlId == 102 && seatTypeId == 102) ||
                                     (dMaxDesignTempInF > 750 && dMaxDesignTempInF <= 900) && (bodyMtrlId == 101 && seatTypeId == 102)))
                                    if (ValveConfigStore.Instance().ValveSeriesID == 209 && ValveConfigStore.Instance().ValveSize <= 120
                                       || ValveConfigStore.Instance().ValveSeriesID == 218 && ValveConfigStore.Instance().ValveSize <= 120
                                       || ValveConfigStore.Instance().ValveSeriesID == 223 && ValveConfigStore.Instance().ValveSize <= 119
                                       || ValveConfigStore.Instance().ValveSeriesID == 224 && ValveConfigStore.Instance().ValveSize <= 119
                                       || ValveConfigStore.Instance().ValveSeriesID == 225 && ValveConfigStore.Instance().ValveSize <= 114
                                       || ValveConfigStore.Instance().ValveSeriesID == 226 && ValveConfigStore.Instance().ValveSize <= 114
                                       || ValveConfigStore.Instance().ValveSeriesID == 229 && ValveConfigStore.Instance().ValveSize <= 120
                                       || ValveConfigStore.Instance().ValveSeriesID == 231 && ValveConfigStore.Instance().ValveSize <= 119)
                                        FindInCombo(ref cboCombo, 131);
                                    else
                                        if (cboCombo.Name == "cboCalrivanStemMaterial" &&
                                        ((dMaxDesignTempInF > 750 && dMaxDesignTempInF <= 800) && (bodyMtrlId == 102 && seatTypeId == 102) ||
                                             (dMaxDesignTempInF > 750 && dMaxDesignTempInF <= 900) && (bodyMtrlId == 101 && seatTypeId == 102)))

                                        if (ValveConfigStore.Instance().ValveSeriesID == 209 && ValveConfigStore.Instance().ValveSize > 120
                                        || ValveConfigStore.Instance().ValveSeriesID == 218 && ValveConfigStore.Instance().ValveSize > 120
                                        || ValveConfigStore.Instance().ValveSeriesID == 223 && ValveConfigStore.Instance().ValveSize > 119
                                        || ValveConfigStore.Instance().ValveSeriesID == 224 && ValveConfigStore.Instance().ValveSize > 119
                                        || ValveConfigStore.Instance().ValveSeriesID == 225 && ValveConfigStore.Instance().ValveSize > 114
                                        || ValveConfigStore.Instance().ValveSeriesID == 226 && ValveConfigStore.Instance().ValveSize > 114
                                        || ValveConfigStore.Instance().ValveSeriesID == 229 && ValveConfigStore.Instance().ValveSize > 120
                                        || ValveConfigStore.Instance().ValveSeriesID == 231 && ValveConfigStore.Instance().ValveSize > 119)
                                            FindInCombo(ref cboCombo, 132);
                            }
                        }

                        if (sAttributeColName == "SeatMaterial")
                        {
                            double dMaxDesignTempInF = 0;
                            int bodyMtrlId = 0;
                            int seatTypeId = 0;
                            if (objfrmSizingSelection.cboCalrivanBodyMaterial.SelectedValue != null)
                            {
                                bodyMtrlId = Convert.ToInt32(objfrmSizingSelection.cboCalrivanBodyMaterial.SelectedValue);
                            }
                            if (objfrmSizingSelection.cboCalrivanSeatType.SelectedValue != null)
                            {
                                seatTypeId = Convert.ToInt32(objfrmSizingSelection.cboCalrivanSeatType.SelectedValue);
                            }
                            if (!string.IsNullOrEmpty(objfrmSizingSelection.txtMaxDesignTemperature.Text))
                            {
                                dMaxDesignTempInF = objclsUnitsConverstion.ConvertTemperatureToDegF(Convert.ToDouble(objfrmSizingSelection.txtMaxDesignTemperature.Text), objfrmSizingSelection.cboDesignTempUom.SelectedValue.ToString());
                            }
                            // Seat material uses the same bands and series as the disc check but
                            // looks for 150; at exactly 500 degF with body 101 and seat type 102
                            // it applies, since both bounds are inclusive.
                            if (cboCombo.Name == "cboCalrivanSeatMaterial")

                                if ((dMaxDesignTempInF >= 500 && dMaxDesignTempInF <= 800) && (bodyMtrlId == 102 && seatTypeId == 102) ||
                                    (dMaxDesignTempInF >= 500 && dMaxDesignTempInF <= 900) && (bodyMtrlId == 101 && seatTypeId == 102))
                                    if (ValveConfigStore.Instance().ValveSeriesID == 209 ||
                                               ValveConfigStore.Instance().ValveSeriesID == 218 ||
                                               ValveConfigStore.Instance().ValveSeriesID == 223 ||
                                               ValveConfigStore.Instance().ValveSeriesID == 224 ||
                                               ValveConfigStore.Instance().ValveSeriesID == 225 ||
                                               ValveConfigStore.Instance().ValveSeriesID == 226 ||
                                               ValveConfigStore.Instance().ValveSeriesID == 229 ||
                                               ValveConfigStore.Instance().ValveSeriesID == 231)
                                        FindInCombo(ref cboCombo, 150);
                        }

                        if (sAttributeColName == "SteamPacking")
                        {
                            double dMaxDesignTempInF = 0;
                            int bodyMtrlId = 0;
                            int seatTypeId = 0;
                            if (objfrmSizingSelection.cboCalrivanBodyMaterial.SelectedValue != null)
                            {
                                bodyMtrlId = Convert.ToInt32(objfrmSizingSelection.cboCalrivanBodyMaterial.SelectedValue);
                            }
                            if (objfrmSizingSelection.cboCalrivanSeatType.SelectedValue != null)
                            {
                                seatTypeId = Convert.ToInt32(objfrmSizingSelection.cboCalrivanSeatType.SelectedValue);
                            }
                            if (!string.IsNullOrEmpty(objfrmSizingSelection.txtMaxDesignTemperature.Text))
                            {
                                dMaxDesignTempInF = objclsUnitsConverstion.ConvertTemperatureToDegF(Convert.ToDouble(objfrmSizingSelection.txtMaxDesignTemperature.Text), objfrmSizingSelection.cboDesignTempUom.SelectedValue.ToString());
                            }
                            // The steam packing bands exclude 500 at the bottom: with body 101 and
                            // seat type 102, 500 degF looks for 108 and 501 looks for 102. Above
                            // the band top, 800 for body 102 and 900 for body 101, neither case
                            // applies and the earlier selection stays. With no temperature text, 0
                            // degF falls in the 500-or-below case.
                            if (cboCombo.Name == "cboCalrivanSteamPacking" &&
                                ((dMaxDesignTempInF > 500 && dMaxDesignTempInF <= 800) && (bodyMtrlId == 102 && seatTypeId == 102) ||
                                (dMaxDesignTempInF > 500 && dMaxDesignTempInF <= 900) && (bodyMtrlId == 101 && seatTypeId == 102)) &&
                                (ValveConfigStore.Instance().ValveSeriesID == 209 ||
                                       ValveConfigStore.Instance().ValveSeriesID == 218 ||
                                       ValveConfigStore.Instance().ValveSeriesID == 223 ||
                                       ValveConfigStore.Instance().ValveSeriesID == 224 ||
                                       ValveConfigStore.Instance().ValveSeriesID == 225 ||
                                       ValveConfigStore.Instance().ValveSeriesID == 226 ||
                                       ValveConfigStore.Instance().ValveSeriesID == 229 ||
                                       ValveConfigStore.Instance().ValveSeriesID == 231))
                                FindInCombo(ref cboCombo, 102);
                            else if (cboCombo.Name == "cboCalrivanSteamPacking" &&
                                ((dMaxDesignTempInF <= 500) && (bodyMtrlId == 102 && seatTypeId == 102) ||
                                (dMaxDesignTempInF <= 500) && (bodyMtrlId == 101 && seatTypeId == 102)) &&
                                (ValveConfigStore.Instance().ValveSeriesID == 209 ||
                                       ValveConfigStore.Instance().ValveSeriesID == 218 ||
                                       ValveConfigStore.Instance().ValveSeriesID == 223 ||
                                       ValveConfigStore.Instance().ValveSeriesID == 224 ||
                                       ValveConfigStore.Instance().ValveSeriesID == 225 ||
                                       ValveConfigStore.Instance().ValveSeriesID == 226 ||
                                       ValveConfigStore.Instance().ValveSeriesID == 229 ||
                                       ValveConfigStore.Instance().ValveSeriesID == 231))
                                FindInCombo(ref cboCombo, 108);
                        }
                    }
                    else if (ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.Oseberg))
                    {
                        // Oseberg: for series 110 and 248 the end post flange default follows the
                        // stored body material, 106 for bodies 102, 104, 105 and 130 and 101
                        // otherwise.
                        if ((ValveConfigStore.Instance().ValveSeriesID == 110 ||
                            ValveConfigStore.Instance().ValveSeriesID == 248)
                            && cboCombo.Name == "cboEndPostFlange")
                        {
                            if (cboCombo.Name == "cboEndPostFlange")
                            {
                                if (ValveConfigStore.Instance().BodyMaterialId == 102 ||
                                ValveConfigStore.Instance().BodyMaterialId == 104 ||
                                ValveConfigStore.Instance().BodyMaterialId == 105 ||
                                ValveConfigStore.Instance().BodyMaterialId == 130)
                                {
                                    FindInCombo(ref cboCombo, 106);
                                }
                                else
                                    FindInCombo(ref cboCombo, 101);
                            }
                        }
                        // The body material, seat material and end connection combos are pointed
                        // at the stored IDs; other Oseberg combos get no default here.
                        if (cboCombo.Name == "cboBodyMaterial")
                        {
                            FindInCombo(ref cboCombo, ValveConfigStore.Instance().BodyMaterialId);
                        }
                        else if (cboCombo.Name == "cboSeatMaterial")
                        {
                            FindInCombo(ref cboCombo, ValveConfigStore.Instance().SeatMaterialID);
                            // When the stored seat ID equals G_Custom, the stored custom text is
                            // shown in the text box in front of the combo, focused and tinted; any
                            // other ID sends the text box behind the combo.
                            if (ValveConfigStore.Instance().SeatMaterialID == objclmelvoLinVeriables.G_Custom)
                            {
                                txtSeatMaterial.Text = ValveConfigStore.Instance().CustomSeatMaterial;
                                txtSeatMaterial.BringToFront();
                                txtSeatMaterial.Focus();
                                txtSeatMaterial.BackColor = Color.FromArgb(255, 215, 150);
                            }
                            else
                                txtSeatMaterial.SendToBack();
                        }
                        else if (cboCombo.Name == "cboEndConnection")
                        {
                            FindInCombo(ref cboCombo, ValveConfigStore.Instance().EndConnID);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including those from the control lookups, casts and conversions
                // above, is reported with the method name appended. The remaining steps are then
                // skipped, so the combo can be left rebound without its default selection.
                frmMsgBox.Show(ex.Message + "Material:- PopulateDepSelCombo", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            finally
            {
                // Only dtDepColName is disposed; dtTemp may back the combo by this point.
                dtDepColName.Dispose();
            }
        }
    }
}
