/*
 * Fills one material combo box on the material form with the values allowed for a single
 * attribute, then picks or restores its selection. The attribute's table and column names are read
 * from the passed metadata table and built into a SELECT that keeps only values listed in
 * NonDependentAttr for the current valve series. For the Calrivan brand, temperature limits may
 * also be joined in, and pressure, temperature and series rules add exclusions; some series get a
 * further pass through AvailableMaterials. The result is bound to a combo found by control name,
 * and brand and series rules then choose a default, restore custom text, or reset the material
 * status image on the parent MDI window. Settings are read from ValveConfigStore.Instance() and
 * the sizing-selection form, and any exception inside the try block is shown in a message box
 * instead of being thrown.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MelvaRo.Classes;
using SSizing;
using melvoLin;
using static melvoLin.clmelvoLinVeriables;
namespace MelvaRo.Forms

{
    public partial class frmMaterial : Form
    {
        /// <summary>
        /// dt is the attribute metadata table, searched by AttributeID. sAttributeID goes as text
        /// into a DataTable filter and into SQL, and through Convert.ToInt16. A non-numeric value
        /// makes the Select or Convert.ToInt16 throw, and the catch block reports it as a message.
        /// Nothing is returned: the only results are the bound combo, its selection, and the
        /// visibility and text of related controls.
        /// </summary>
        private void PopulateNonDepSelCombo(ref DataTable dt, string sAttributeID)
        {

            // Disc selection taken just before the disc-series rebind, so it can be selected again
            // afterwards. It stays 0 unless the series is in the disc list checked after the brand
            // lookup.
            int iDiscMaterialID = 0;
            string sCustomText = "";
            // Seat ID captured before the seat combo is rebound. It is only set in the seat
            // branch, so the later seat re-find runs with 0 when that branch did not run.
            int iPrevSeatID = 0;
            string sAttributeIDColName = "";
            string sAttributeColName = "";
            string sAttributeTableName = "";
            DataRow[] drAttribute;
            DataTable dtAvailableMaterial = new DataTable();
            // Set only for the Calrivan and Solreria brands. Every step after the lookup reads
            // cboSender.Name, so it must be found by then.
            System.Windows.Forms.ComboBox cboSender = default(System.Windows.Forms.ComboBox);
            DataRow[] drTemp = null;
            // temperature limits used to filter the materials
            double dMaxTempInF = Math.Round(dMAXTemperatureInF, 1);
            // The minimum is rounded up to a whole degree and the maximum to one decimal, so 32.4
            // becomes 33 and 450.46 becomes 450.5. These global values are the fallback when the
            // config store holds no limits.
            double dMinTempInF = Math.Ceiling(dMINTemperatureInF);
            try
            {
                // squery is not declared in this method. Clearing it here means an empty metadata
                // lookup leaves no query text from an earlier call behind.
                squery = "";
                // An empty match skips the whole body: no query runs and no combo is bound.
                drAttribute = dt.Select("AttributeID = " + sAttributeID);
                // The temperature rows for this attribute decide whether the Temperature table is
                // joined in. The ID goes through Convert.ToInt16 and back to text, so "0113"
                // becomes "113" in this filter.
                drTemp = dsTemperature.Tables[0].Select("AttributeID=" + Convert.ToInt16(sAttributeID).ToString());
                SSizing.clsUnitsConversion objUnitsConversion = new SSizing.clsUnitsConversion();

                // A stored 0 means no limit was given, so the global default stays. Otherwise the
                // stored value is converted to °F with the unit chosen on the sizing form. A null
                // selected unit throws and is reported by the catch block.
                if (!(melvoLin.ValveConfigStore.Instance().MinTemp == 0))
                {
                    dMinTempInF = objUnitsConversion.ConvertTemperatureToDegF(melvoLin.ValveConfigStore.Instance().MinTemp, Classes.clsObjectClass.objfrmSizingSelection.cboDesignTempUom.SelectedValue.ToString());
                    // Ceiling is applied again after conversion, so a converted 49.2 becomes 50.
                    // This keeps the minimum on the same whole-degree basis as the default above.
                    dMinTempInF = Math.Ceiling(dMinTempInF);
                }
                if (!(melvoLin.ValveConfigStore.Instance().MaxTemp == 0))
                {
                    dMaxTempInF = objUnitsConversion.ConvertTemperatureToDegF(melvoLin.ValveConfigStore.Instance().MaxTemp, Classes.clsObjectClass.objfrmSizingSelection.cboDesignTempUom.SelectedValue.ToString());
                    // The converted maximum is rounded to one decimal, like the default. Both
                    // limits go into the SQL text below as plain numbers.
                    dMaxTempInF = Math.Round(dMaxTempInF, 1);
                }

                if (drAttribute != null && Enumerable.Count(drAttribute) > 0)
                {
                    // All three names come from the metadata row and are placed into the SQL text
                    // as they are. Their spelling must therefore match real tables and columns,
                    // and AttributeColName must also match the combo control names.
                    sAttributeIDColName = drAttribute[0]["AttributeIDColName"].ToString();
                    sAttributeColName = drAttribute[0]["AttributeColName"].ToString();
                    sAttributeTableName = drAttribute[0]["AttributeTableName"].ToString();
                    squery = "";
                    // The name column comes first and the ID column second. The comparison loops
                    // below rely on this by reading the ID at index 1. For example, DiscMaterial
                    // and DiscMaterialID from a table T give "SELECT DiscMaterial,DiscMaterialID
                    // FROM T".
                    squery = " SELECT " + sAttributeColName + "," + sAttributeIDColName + " FROM " + sAttributeTableName;
                    // For Calrivan with temperature rows, Temperature is added as a second FROM
                    // table. It is narrowed by the join conditions added after the WHERE clause.
                    if (melvoLin.ValveConfigStore.Instance().BrandID == System.Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.Calrivan))
                    {
                        if (drTemp.Length > 0)
                        {
                            squery += ", Temperature";
                        }
                    }
                    // The subquery limits the result to value IDs that NonDependentAttr lists for
                    // this attribute and series. The series ID used here is iValveSeriesId on the
                    // shared variables object, not the ValveConfigStore series ID that the later
                    // rules test.
                    squery = squery + " WHERE " + sAttributeIDColName + " IN (SELECT AttrvalueID " + " FROM NonDependentAttr " + " WHERE AttributeID = " + sAttributeID + " AND ValveModelID = " + Classes.clsObjectClass.objclmelvoLinVeriables.iValveSeriesId + ")";
                    if (melvoLin.ValveConfigStore.Instance().BrandID == System.Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.Calrivan))
                    {
                        // This must test the same condition as the FROM step above. Without the
                        // added Temperature table, the Temperature references appended here would
                        // make the query fail.
                        if (drTemp.Length > 0)
                        {
                            squery = squery + " AND ValveModelID =" + Classes.clsObjectClass.objclmelvoLinVeriables.iValveSeriesId + " ";
                            squery = squery + " AND  Temperature.AttributeValueid = " + sAttributeTableName + "." + sAttributeIDColName;
                            squery = squery + " AND  Temperature.ValveModelid =" + Classes.clsObjectClass.objclmelvoLinVeriables.iValveSeriesId + " AND  Temperature.AttributeID = " + System.Convert.ToInt16(sAttributeID).ToString();
                            // Only temperature rows stored with FluidTypeID -1 are taken into
                            // account.
                            squery += " AND  ( FluidTypeID =-1 )";
                            // A value is kept only when the whole design range lies inside its
                            // rated range. For example, with a design range of 20 to 450 °F, a row
                            // rated -20 to 500 is kept and a row rated -20 to 400 is dropped.
                            squery = squery + " AND  " + dMinTempInF.ToString() + ">=Temperature.MinTemp AND " + dMaxTempInF.ToString() + " <= Temperature.MaxTemp";
                        }
                        if (sAttributeColName == "DiscMaterial")
                        {
                            // For Calrivan series 203 above design pressure 100, four disc
                            // material IDs are removed from the list.
                            if (Classes.clsObjectClass.objclmelvoLinVeriables.iValveSeriesId == 203 && melvoLin.ValveConfigStore.Instance().DesignPressure > 100)
                            {
                                squery += " AND DiscMaterialID Not IN " + " (110,111,112,113) ";
                            }
                        }
                    }

                    // This O-ring rule is not limited to one brand. The else-if chain applies only
                    // the first band that matches. For example, pressure 700 with a 600 °F maximum
                    // excludes only ID 101, even though the later bands would match as well.
                    if ((melvoLin.ValveConfigStore.Instance().ValveSeriesID == 110 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 248))
                    {
                        if ((sAttributeColName == "Oring"))
                        {
                            if ((melvoLin.ValveConfigStore.Instance().DesignPressure > 680 && dMaxTempInF > 212))
                            {
                                squery += " AND ORingID NOT IN (101) ";
                            }
                            else if ((melvoLin.ValveConfigStore.Instance().DesignPressure > 636 && dMaxTempInF > 392))
                            {
                                squery += " AND ORingID NOT IN (102) ";
                            }
                            else if ((melvoLin.ValveConfigStore.Instance().DesignPressure > 605 && dMaxTempInF > 500))
                            {
                                squery += " AND ORingID NOT IN (104) ";
                            }
                        }
                    }
                    // ORDER BY must come after every WHERE condition, so it is appended last. The
                    // rank column must exist in the tables the query reads.
                    squery += "   ORDER BY rank";

                    // The query runs on the input connection string, and its result replaces the
                    // empty table created at the start.
                    dtAvailableMaterial = Classes.clsObjectClass.objclsCommon.FillDataTable(squery, Classes.clsObjectClass.objclmelvoLinVeriables.sInputConnString);

                    // The non-short-circuit & evaluates both sides. Attribute 113 for the listed
                    // series gets an extra filter pass with design pressure and °F limits, but not
                    // for Solreria.
                    if (System.Convert.ToInt16(sAttributeID) == 113 & melvoLin.ValveConfigStore.Instance().BrandID != System.Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.Solreria))
                    {
                        if ((melvoLin.ValveConfigStore.Instance().ValveSeriesID == 209 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 218 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 223 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 224 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 225 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 226 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 231 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 229 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 232 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 233 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 234))
                        {
                            // For the listed series, the queried table is filtered again using the
                            // metadata, series, attribute, °F limits and design pressure, and the
                            // result replaces it. The final -1 matches the FluidTypeID used in the
                            // SQL filter.
                            dtAvailableMaterial = Classes.clsObjectClass.objclsSizingSelection.AvailableMaterials(dtAvailableMaterial, dt, melvoLin.ValveConfigStore.Instance().ValveSeriesID, System.Convert.ToInt16(sAttributeID), dMaxTempInF, dMinTempInF, melvoLin.ValveConfigStore.Instance().DesignPressure, -1);
                        }
                    }

                    // brand wise combo in material tab
                    if (melvoLin.ValveConfigStore.Instance().BrandID == System.Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.Calrivan))
                    {
                        // The combo is found by name, "cboCalrivan" plus the column name. If no
                        // control has that name, [0] throws and the catch block reports it, so the
                        // designer names must match AttributeColName exactly.
                        cboSender = (ComboBox)Controls.Find("cboCalrivan" + sAttributeColName, true)[0];
                        // Seal combos share one spot on the form, and z-order decides which one
                        // shows. These series show the stem seal controls. The non-short-circuit |
                        // evaluates every comparison but gives the same result as ||.
                        if (melvoLin.ValveConfigStore.Instance().ValveSeriesID == 212 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 205 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 206 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 207 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 215 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 208)
                        {

                            if (sAttributeColName == "StemSeals")
                            {

                                cboCalrivanStemSeals.BringToFront();
                                lblCalrivanStemSeals.BringToFront();
                                txtCalrivanStemSeals.BringToFront();
                                cboCalrivanBodyseals.SendToBack();
                                lblCalrivanBodySeal.SendToBack();
                                cboCalrivanDiscSeals.SendToBack();
                                txtCalrivanDiscSeals.SendToBack();
                                lblCalrivanDiscSeals.SendToBack();
                                txtCalrivanDiscSeals.SendToBack();
                            }
                        }
                        else if (melvoLin.ValveConfigStore.Instance().ValveSeriesID == 209 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 218 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 240 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 241 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 242 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 243 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 244 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 245 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 246 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 247 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 223 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 224 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 225 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 226 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 227 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 216 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 221 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 219 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 222 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 211 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 210 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 201 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 249 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 250 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 202 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 204 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 203 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 231 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 229 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 232 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 233 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 234)
                        {
                            // For this long series list, the body seal controls come forward, and
                            // the stem and disc seal combos are disabled. This method never
                            // enables them again.
                            if (sAttributeColName == "BodySeals")
                            {

                                cboCalrivanBodyseals.BringToFront();
                                lblCalrivanBodySeal.BringToFront();

                                cboCalrivanStemSeals.SendToBack();
                                lblCalrivanStemSeals.SendToBack();

                                cboCalrivanStemSeals.Enabled = false;
                                cboCalrivanDiscSeals.Enabled = false;

                                // The label is set on every call, so a change between series
                                // 240–247 and the others always updates it.
                                if (melvoLin.ValveConfigStore.Instance().ValveSeriesID == 240 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 241 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 242 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 243 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 244 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 245 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 246 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 247)
                                {
                                    lblCalrivanBodySeal.Text = "Bearing Seal";
                                }
                                else
                                {
                                    lblCalrivanBodySeal.Text = "Body Seals";
                                }
                                cboCalrivanDiscSeals.SendToBack();
                                lblCalrivanDiscSeals.SendToBack();
                                txtCalrivanDiscSeals.SendToBack();

                                txtCalrivanStemSeals.SendToBack();
                            }
                        }
                        else if (melvoLin.ValveConfigStore.Instance().ValveSeriesID == 230 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 248)
                        {

                            // Series 230 and 248 show the disc seal controls. The stem and body
                            // seal combos are disabled.
                            if (sAttributeColName == "DiscSeals")
                            {

                                cboCalrivanDiscSeals.BringToFront();
                                lblCalrivanDiscSeals.BringToFront();
                                txtCalrivanDiscSeals.BringToFront();

                                txtCalrivanStemSeals.SendToBack();
                                cboCalrivanBodyseals.SendToBack();
                                lblCalrivanBodySeal.SendToBack();
                                cboCalrivanStemSeals.SendToBack();
                                lblCalrivanStemSeals.SendToBack();

                                cboCalrivanStemSeals.Enabled = false;
                                cboCalrivanBodyseals.Enabled = false;
                            }
                        }
                    }
                    else if (melvoLin.ValveConfigStore.Instance().BrandID == System.Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.Solreria))
                    {
                        // Solreria combos use the plain "cbo" plus column name form. For any other
                        // brand, cboSender stays null and the later cboSender.Name access throws.
                        cboSender = (ComboBox)Controls.Find("cbo" + sAttributeColName, true)[0];
                    }

                    // This flag is set to true only when the seat re-find after rebinding fails to
                    // find the previous seat. It is read by the status-image reset further down.
                    bool bStellited = false;

                    // This check runs before any rebinding, so the seat combo's DataSource still
                    // holds the old list. The cast assumes that DataSource is a DataView; any
                    // other type throws InvalidCastException into the catch block.
                    if (Classes.clsObjectClass.objfrmSizingSelection.IstxtTempPressLeave == true || Classes.clsObjectClass.objfrmSizingSelection.IstxtMinTempPressLeave == true)
                        if (cboCalrivanSeatMaterial.DataSource != null && (melvoLin.ValveConfigStore.Instance().ValveSeriesID == 201 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 202 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 216 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 221))
                        {
                            DataTable dtPrevList = new DataTable();
                            DataView dvPrevList = new DataView();
                            dvPrevList = (System.Data.DataView)cboCalrivanSeatMaterial.DataSource;
                            dtPrevList = dvPrevList.ToTable();
                            bool bRowFound = false;

                            // The lists are compared only when their row counts are equal. Each
                            // old row is looked for among the new rows by column 1, the ID column
                            // of the SELECT, and the loop stops at the first old row not found.
                            if (dtPrevList.Rows.Count == dtAvailableMaterial.Rows.Count)
                            {
                                foreach (DataRow drrow in dtPrevList.Rows)
                                {
                                    foreach (DataRow dtrow in dtAvailableMaterial.Rows)
                                    {
                                        if (drrow[1] == dtrow[1])
                                        {
                                            bRowFound = true;
                                        }
                                    }
                                    if (bRowFound == false)
                                    {
                                        bStellited = false;
                                        break;
                                    }
                                    else
                                    {
                                        bRowFound = false;
                                    }

                                }
                            }
                        }
                    // Same comparison, used when the design pressure field was left, for attribute
                    // 113 on series 226.
                    if (Classes.clsObjectClass.objfrmSizingSelection.IstxtDesignPressLeave == true && cboCalrivanSeatMaterial.DataSource != null && sAttributeID == "113" && melvoLin.ValveConfigStore.Instance().ValveSeriesID == 226)
                    {
                        DataTable dtPrevList = new DataTable();
                        DataView dvPrevList = new DataView();
                        dvPrevList = (System.Data.DataView)cboCalrivanSeatMaterial.DataSource;
                        dtPrevList = dvPrevList.ToTable();
                        bool bRowFound = false;

                        if (dtPrevList.Rows.Count == dtAvailableMaterial.Rows.Count)
                        {
                            foreach (DataRow drrow in dtPrevList.Rows)
                            {
                                foreach (DataRow dtrow in dtAvailableMaterial.Rows)
                                {
                                    if (drrow[1] == dtrow[1])
                                    {
                                        bRowFound = true;
                                    }
                                }
                                if (bRowFound == false)
                                {
                                    bStellited = false;
                                    break;
                                }
                                else
                                {
                                    bRowFound = false;
                                }

                            }
                        }
                    }

                    // Disc-series path. The disc text and the selected disc ID are saved before
                    // binding and written back afterwards. Under NACE 101 the text box is also
                    // brought in front of the combo. The save and restore act on the disc controls
                    // whichever combo cboSender is.
                    if ((melvoLin.ValveConfigStore.Instance().ValveSeriesID == 224 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 218 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 229 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 231 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 209 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 223))
                    {
                        if (melvoLin.ValveConfigStore.Instance().NaceComplianceID == 101)
                        {
                            sCustomText = txtCalrivanDiscMaterial.Text;
                            // Convert.ToInt32 of a null SelectedValue gives 0. iDiscMaterialID is reused
                            // further down to restore the disc selection when the fire-safe
                            // setting is unchanged.
                            iDiscMaterialID = System.Convert.ToInt32(cboCalrivanDiscMaterial.SelectedValue);
                            Classes.clsObjectClass.objclsCommon.BindComboBox(ref cboSender, dtAvailableMaterial);
                            if (sCustomText != "")
                            {
                                txtCalrivanDiscMaterial.Text = sCustomText;
                                cboCalrivanDiscMaterial.SelectedValue = iDiscMaterialID;
                                txtCalrivanDiscMaterial.BringToFront();
                            }
                        }
                        else
                        {
                            sCustomText = txtCalrivanDiscMaterial.Text;
                            iDiscMaterialID = System.Convert.ToInt32(cboCalrivanDiscMaterial.SelectedValue);
                            Classes.clsObjectClass.objclsCommon.BindComboBox(ref cboSender, dtAvailableMaterial);
                            if (sCustomText != "")
                            {
                                txtCalrivanDiscMaterial.Text = sCustomText;
                                cboCalrivanDiscMaterial.SelectedValue = iDiscMaterialID;
                            }
                        }
                    }
                    else
                    {
                        // The seat branch runs only when the seat combo was bound before. On a
                        // first binding it falls through to the general branch at the end of this
                        // chain, which binds without restoring anything.
                        if (cboSender.Name == "cboCalrivanSeatMaterial" && cboCalrivanSeatMaterial.DataSource != null)
                        {
                            sCustomText = txtCalrivanSeatMaterial.Text;
                            // iPrevSeatID holds the previous seat ID. The re-find after leaving the
                            // temperature and pressure fields depends on it.
                            iPrevSeatID = System.Convert.ToInt32(cboSender.SelectedValue);
                            Classes.clsObjectClass.objclsCommon.BindComboBox(ref cboSender, dtAvailableMaterial);
                            if (sCustomText != "")
                            {
                                txtCalrivanSeatMaterial.Text = sCustomText;
                                cboCalrivanSeatMaterial.SelectedValue = iPrevSeatID;
                            }
                        }
                        else if ((sAttributeColName == "StemMaterial") && ((melvoLin.ValveConfigStore.Instance().ValveSeriesID == 240 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 241 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 242 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 243 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 244 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 245 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 246 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 247)))
                        {
                            // Stem material for series 240–247. A changed seat type selects the
                            // stored stem material. With the seat type unchanged, seat type 102
                            // selects it only when custom text exists, so seat type 102 with empty
                            // text keeps whatever the binding selected.
                            sCustomText = txtCalrivanStemMaterial.Text;
                            Classes.clsObjectClass.objclsCommon.BindComboBox(ref cboSender, dtAvailableMaterial);
                            if (melvoLin.ValveConfigStore.Instance().PrevSeatTypeID != melvoLin.ValveConfigStore.Instance().SeatTypeID)
                            {
                                FindInCombo(ref cboSender, melvoLin.ValveConfigStore.Instance().StemMaterialID);
                            }
                            else
                            {
                                if ((melvoLin.ValveConfigStore.Instance().SeatTypeID == 102) && cboSender.DataSource != null)
                                {
                                    if (sCustomText != "")
                                    {
                                        FindInCombo(ref cboSender, melvoLin.ValveConfigStore.Instance().StemMaterialID);
                                        txtCalrivanStemMaterial.Text = sCustomText;
                                        txtCalrivanStemMaterial.BringToFront();
                                    }
                                }
                                else
                                {
                                    FindInCombo(ref cboSender, melvoLin.ValveConfigStore.Instance().StemMaterialID);
                                }
                            }
                        }
                        else if ((sAttributeColName == "BodyBolting") && ((melvoLin.ValveConfigStore.Instance().ValveSeriesID == 240 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 241 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 242 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 243 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 244 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 245 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 246 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 247)))
                        {
                            // Body bolting for series 240–247 follows the same seat-type rules as
                            // stem material, using the stored body bolting ID.
                            sCustomText = txtCalrivanBodyBolting.Text;
                            Classes.clsObjectClass.objclsCommon.BindComboBox(ref cboSender, dtAvailableMaterial);
                            if (melvoLin.ValveConfigStore.Instance().PrevSeatTypeID != melvoLin.ValveConfigStore.Instance().SeatTypeID)
                            {
                                FindInCombo(ref cboSender, melvoLin.ValveConfigStore.Instance().BodyBoltingID);
                            }
                            else
                            {
                                if ((melvoLin.ValveConfigStore.Instance().SeatTypeID == 102) && cboSender.DataSource != null)
                                {
                                    if (sCustomText != "")
                                    {
                                        FindInCombo(ref cboSender, melvoLin.ValveConfigStore.Instance().BodyBoltingID);
                                        txtCalrivanBodyBolting.Text = sCustomText;
                                        txtCalrivanBodyBolting.BringToFront();
                                    }
                                }
                                else
                                {
                                    FindInCombo(ref cboSender, melvoLin.ValveConfigStore.Instance().BodyBoltingID);
                                }
                            }
                        }
                        else
                        {

                            // General path. The disc text is saved here but not written back in
                            // this branch. For disc material on series 232 this is the value that
                            // the NACE 101 step writes back into the disc text box later.
                            sCustomText = txtCalrivanDiscMaterial.Text;
                            string sStemBushing = melvoLin.ValveConfigStore.Instance().CustomStemBushing;
                            Classes.clsObjectClass.objclsCommon.BindComboBox(ref cboSender, dtAvailableMaterial);

                            // A stored custom stem bushing fills the stem bushing text box, and
                            // the combo is set to value 100 to go with that text.
                            if (sStemBushing != "")
                            {
                                txtCalrivanStemBushing.Text = sStemBushing;
                                cboCalrivanStemBushing.SelectedValue = 100;
                            }
                        }
                    }

                    // After the temperature fields are left on the listed series, the seat combo
                    // is bound again with the filtered list. If the previous seat ID (iPrevSeatID) is no
                    // longer in the list, bStellited is set so the status image is reset below.
                    if ((Classes.clsObjectClass.objfrmSizingSelection.IstxtTempPressLeave == true || Classes.clsObjectClass.objfrmSizingSelection.IstxtMinTempPressLeave == true) && (melvoLin.ValveConfigStore.Instance().ValveSeriesID == 201 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 202 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 216 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 221))
                    {
                        // Runs after the normal binding above. It binds the seat combo a second
                        // time from the same filtered table and reads the old list from the
                        // DataSource first. For example, if the old list had five seats including
                        // 104 and the new one has four without it, the re-find fails and
                        // bStellited becomes true.
                        sCustomText = "";
                        if (cboSender.Name == "cboCalrivanSeatMaterial" && cboCalrivanSeatMaterial.DataSource != null && dtAvailableMaterial.Rows.Count > 0)
                        {
                            DataTable dtPrevList = new DataTable();
                            DataView dvPrevList = new DataView();

                            dvPrevList = (System.Data.DataView)cboCalrivanSeatMaterial.DataSource;
                            dtPrevList = dvPrevList.ToTable();

                            sCustomText = txtCalrivanSeatMaterial.Text;
                            Classes.clsObjectClass.objclsCommon.BindComboBox(ref cboSender, dtAvailableMaterial);
                            if (!(dtAvailableMaterial.Rows.Count == dtPrevList.Rows.Count))
                            {
                                // When the row counts differ, the previous seat is looked up with
                                // this form's FindInCombo. The sizing form's FindInCombo below
                                // then returns whether the seat exists, and that result sets
                                // bStellited.
                                FindInCombo(ref cboCalrivanSeatMaterial, iPrevSeatID);
                                if ((Classes.clsObjectClass.objfrmSizingSelection.FindInCombo(ref cboCalrivanSeatMaterial, iPrevSeatID)) == true)
                                {
                                    bStellited = false;
                                }
                                else
                                    bStellited = true;
                                if (sCustomText != "")
                                {
                                    txtCalrivanSeatMaterial.Text = sCustomText;

                                }
                            }
                            else
                            {
                                // With equal counts, the saved text is written back first, and the
                                // same found/not-found test sets bStellited.
                                txtCalrivanSeatMaterial.Text = sCustomText;
                                if ((Classes.clsObjectClass.objfrmSizingSelection.FindInCombo(ref cboCalrivanSeatMaterial, iPrevSeatID)) == true)
                                {
                                    bStellited = false;
                                }
                                else
                                    bStellited = true;
                                if (sCustomText != "")
                                {
                                    txtCalrivanSeatMaterial.Text = sCustomText;
                                }
                            }

                        }
                        else
                            Classes.clsObjectClass.objclsCommon.BindComboBox(ref cboSender, dtAvailableMaterial);
                    }
                    // Same re-find as above, run when the design pressure field was left, for
                    // attribute 113 on series 226.
                    if (Classes.clsObjectClass.objfrmSizingSelection.IstxtDesignPressLeave == true && sAttributeID == "113" && melvoLin.ValveConfigStore.Instance().ValveSeriesID == 226)
                    {
                        sCustomText = "";
                        if (cboSender.Name == "cboCalrivanSeatMaterial" && cboCalrivanSeatMaterial.DataSource != null && dtAvailableMaterial.Rows.Count > 0)
                        {
                            DataTable dtPrevList = new DataTable();
                            DataView dvPrevList = new DataView();

                            dvPrevList = (System.Data.DataView)cboCalrivanSeatMaterial.DataSource;
                            dtPrevList = dvPrevList.ToTable();

                            sCustomText = txtCalrivanSeatMaterial.Text;
                            Classes.clsObjectClass.objclsCommon.BindComboBox(ref cboSender, dtAvailableMaterial);
                            if (!(dtAvailableMaterial.Rows.Count == dtPrevList.Rows.Count))
                            {
                                FindInCombo(ref cboCalrivanSeatMaterial, iPrevSeatID);
                                if ((Classes.clsObjectClass.objfrmSizingSelection.FindInCombo(ref cboCalrivanSeatMaterial, iPrevSeatID)) == true)
                                {
                                    bStellited = false;
                                }
                                else
                                    bStellited = true;
                                if (sCustomText != "")
                                {
                                    txtCalrivanSeatMaterial.Text = sCustomText;

                                }
                            }
                            else
                            {
                                txtCalrivanSeatMaterial.Text = sCustomText;
                                if ((Classes.clsObjectClass.objfrmSizingSelection.FindInCombo(ref cboCalrivanSeatMaterial, iPrevSeatID)) == true)
                                {
                                    bStellited = false;
                                }
                                else
                                    bStellited = true;
                                if (sCustomText != "")
                                {
                                    txtCalrivanSeatMaterial.Text = sCustomText;
                                }
                            }

                        }
                        else
                            Classes.clsObjectClass.objclsCommon.BindComboBox(ref cboSender, dtAvailableMaterial);
                    }

                    // Only attribute 113 on series 201, 202, 216 or 221 acts on bStellited. The
                    // material status image on the parent window is reset to 0 unless the store
                    // says the material form is the current form, and the flag is then cleared.
                    if ((Classes.clsObjectClass.objfrmSizingSelection.IstxtTempPressLeave == true || Classes.clsObjectClass.objfrmSizingSelection.IstxtMinTempPressLeave == true) && ((sAttributeID == "113") && (melvoLin.ValveConfigStore.Instance().ValveSeriesID == 201 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 202 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 216 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 221)))
                    {
                        if ((bStellited == true))
                        {
                            // The form must be an MDI child of MDIMain. Otherwise the cast throws,
                            // or mdi is null and the call below throws; either way the catch block
                            // reports it.
                            MDIMain mdi = (MDIMain)this.ParentForm;
                            if (ValveConfigStore.Instance().CurrentFormName != "frmMaterial")
                            {
                                mdi.SetImageStatus(MDIMain.EnumSetImageFor.Matrial, 0);
                            }
                            bStellited = false;
                        }
                    }
                    // The design-pressure case resets the status image in the same way, for
                    // attribute 113 on series 226.
                    if (Classes.clsObjectClass.objfrmSizingSelection.IstxtDesignPressLeave == true && sAttributeID == "113" && melvoLin.ValveConfigStore.Instance().ValveSeriesID == 226)
                    {
                        if ((bStellited == true))
                        {
                            MDIMain mdi = (MDIMain)this.ParentForm;
                            if (ValveConfigStore.Instance().CurrentFormName != "frmMaterial")
                            {
                                mdi.SetImageStatus(MDIMain.EnumSetImageFor.Matrial, 0);
                            }
                            bStellited = false;
                        }
                    }

                    // Calrivan default selections run after binding and after any restore above,
                    // so they override those choices. Later blocks can override earlier ones for
                    // the same combo. For example, a series 209 disc picked by the fire-safe rule
                    // can still be replaced with 139 by the temperature rule further down.
                    if (melvoLin.ValveConfigStore.Instance().BrandID == System.Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.Calrivan))
                    {
                        if (cboSender.Name == "cboCalrivanBodyMaterial")
                        {
                            // The body material combo is always re-selected from the stored body
                            // material ID.
                            FindInCombo(ref cboSender, melvoLin.ValveConfigStore.Instance().BodyMaterialId);
                        }
                        if (cboSender.Name == "cboCalrivanDiscMaterial" && melvoLin.ValveConfigStore.Instance().ValveSeriesID == 219)
                        {
                            // Series 219 always selects disc 107.
                            FindInCombo(ref cboSender, 107);
                        }
                        if (sAttributeColName == "DiscMaterial" && melvoLin.ValveConfigStore.Instance().ValveSeriesID == 227)
                        {
                            // For series 227, body materials 101, 118 and 100 give disc 131, and
                            // every other body material gives disc 102.
                            if (melvoLin.ValveConfigStore.Instance().BodyMaterialId == 101 || melvoLin.ValveConfigStore.Instance().BodyMaterialId == 118 || melvoLin.ValveConfigStore.Instance().BodyMaterialId == 100)
                            {
                                FindInCombo(ref cboSender, 131);
                            }
                            else
                                FindInCombo(ref cboSender, 102);

                        }
                        // Series 225, 226 and 227 start steam packing at 108. For 225 and 226 the
                        // temperature rule at the end can override this. For example, 600 °F with
                        // body 101 and seat type 102 moves it to 102.
                        if (sAttributeColName == "SteamPacking" && ((melvoLin.ValveConfigStore.Instance().ValveSeriesID == 226 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 227) | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 225))
                        {
                            FindInCombo(ref cboSender, 108);

                        }
                        if (sAttributeColName == "BodyBolting")
                        {

                            // Nace compliance, body material and body bolting material are inter-related
                            if (melvoLin.ValveConfigStore.Instance().NaceComplianceID == 101)
                            {
                                sCustomText = txtCalrivanBodyBolting.Text;
                                FindInCombo(ref cboSender, melvoLin.ValveConfigStore.Instance().BodyBoltingID);
                                if (sCustomText != "")
                                {
                                    txtCalrivanBodyBolting.Text = sCustomText;
                                    txtCalrivanBodyBolting.BringToFront();
                                }
                            }
                            else
                            {
                                if (melvoLin.ValveConfigStore.Instance().BodyMaterialId == 101)
                                {
                                    FindInCombo(ref cboSender, 102);
                                }
                                else if (melvoLin.ValveConfigStore.Instance().BodyMaterialId == 102)
                                {
                                    FindInCombo(ref cboSender, 101);
                                }
                            }


                        }

                        // The outer list adds 225 and 226 to the inner one. Those two series
                        // always take the fire-safe-only default below, while the rest follow the
                        // NACE and fire-safe rules.
                        if (sAttributeColName == "DiscMaterial" && (melvoLin.ValveConfigStore.Instance().ValveSeriesID == 209 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 218 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 223 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 224 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 225 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 226 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 231 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 229))
                        {
                            if (sAttributeColName == "DiscMaterial" && (melvoLin.ValveConfigStore.Instance().ValveSeriesID == 209 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 218 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 223 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 224 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 231 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 229))
                            {
                                // Under NACE 101, the stored disc material ID is selected, and any
                                // custom disc text is written back and shown in front.
                                if (melvoLin.ValveConfigStore.Instance().NaceComplianceID == 101)
                                {
                                    sCustomText = txtCalrivanDiscMaterial.Text;
                                    FindInCombo(ref cboSender, melvoLin.ValveConfigStore.Instance().DiscMaterialID);
                                    if (sCustomText != "")
                                    {
                                        txtCalrivanDiscMaterial.Text = sCustomText;
                                        txtCalrivanDiscMaterial.BringToFront();
                                    }

                                }
                                else
                                {
                                    // A fire-safe change forces the default disc: 134 for 101 and
                                    // 102 for 102. With no change, the disc chosen before the
                                    // rebind (iDiscMaterialID) is restored.
                                    if (melvoLin.ValveConfigStore.Instance().PreviousFireSafeValveID != melvoLin.ValveConfigStore.Instance().FireSafeValveID)
                                    {
                                        if (melvoLin.ValveConfigStore.Instance().FireSafeValveID == 101)
                                        {
                                            FindInCombo(ref cboSender, 134);
                                        }
                                        else if (melvoLin.ValveConfigStore.Instance().FireSafeValveID == 102)
                                        {
                                            FindInCombo(ref cboSender, 102);
                                        }
                                    }
                                    else
                                    {
                                        sCustomText = txtCalrivanDiscMaterial.Text;
                                        // The inner series list is the same as the disc-series
                                        // list checked before binding, so iDiscMaterialID has
                                        // already been captured there. It is 0 only if nothing was
                                        // selected.
                                        FindInCombo(ref cboSender, iDiscMaterialID);
                                        if (sCustomText != "")
                                        {
                                            txtCalrivanDiscMaterial.Text = sCustomText;
                                            cboCalrivanDiscMaterial.SelectedValue = iDiscMaterialID;
                                        }


                                        // With fire-safe unchanged, a NACE change still overrides
                                        // the restored disc. For example, fire-safe stays 101 and
                                        // NACE moves from 101 to 102: the earlier disc is restored
                                        // first, then 134 replaces it.
                                        if (melvoLin.ValveConfigStore.Instance().PreviousNaceComplianceID != melvoLin.ValveConfigStore.Instance().NaceComplianceID)
                                        {
                                            if (melvoLin.ValveConfigStore.Instance().FireSafeValveID == 101)
                                            {
                                                FindInCombo(ref cboSender, 134);
                                            }
                                            else if (melvoLin.ValveConfigStore.Instance().FireSafeValveID == 102)
                                            {
                                                FindInCombo(ref cboSender, 102);
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Series 225 and 226 go only by fire-safe: 101 gives 134 and 102
                                // gives 102. Any other value keeps the current selection.
                                if (melvoLin.ValveConfigStore.Instance().FireSafeValveID == 101)
                                {
                                    FindInCombo(ref cboSender, 134);
                                }
                                else if (melvoLin.ValveConfigStore.Instance().FireSafeValveID == 102)
                                {
                                    FindInCombo(ref cboSender, 102);
                                }
                            }
                        }
                        else if (sAttributeColName == "DiscMaterial" && melvoLin.ValveConfigStore.Instance().ValveSeriesID == 232)
                        {
                            // For series 232 under NACE 101, sCustomText is written back to the disc
                            // text box. sCustomText holds whatever was last stored in it earlier in this
                            // call.
                            if (melvoLin.ValveConfigStore.Instance().NaceComplianceID == 101)
                            {
                                // The text box is assigned whether or not sCustomText is empty, so
                                // an empty saved value clears it.
                                txtCalrivanDiscMaterial.Text = sCustomText;
                                if (sCustomText != "")
                                {
                                    txtCalrivanDiscMaterial.Text = sCustomText;
                                }
                            }

                        }
                        // For these series the stem material combo defaults to 123. The name check
                        // makes sure the combo bound this time is the stem combo.
                        if (sAttributeColName == "StemMaterial" && (melvoLin.ValveConfigStore.Instance().ValveSeriesID == 203 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 204 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 216 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 210 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 211 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 222 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 205 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 206 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 212 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 249 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 250 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 215))
                        {
                            if (cboSender.Name == "cboCalrivanStemMaterial")
                            {

                                FindInCombo(ref cboSender, 123);
                            }
                        }
                        // Series 201, 202 and 208 default the stem material to 122.
                        if (sAttributeColName == "StemMaterial" && (melvoLin.ValveConfigStore.Instance().ValveSeriesID == 201 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 202 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 208))
                        {
                            if (cboSender.Name == "cboCalrivanStemMaterial")
                            {

                                FindInCombo(ref cboSender, 122);
                            }
                        }
                        // Disc 139 applies only with seat type 102, body 102 from 500 to 800 °F or
                        // body 101 from 500 to 900 °F, on the listed series. For example, 850 °F
                        // on series 209 gives 139 with body 101 but leaves the selection unchanged
                        // with body 102.
                        if (sAttributeColName == "DiscMaterial")
                        {
                            double dMaxDesignTempInF = 0;
                            int iSeatTypeID = 0;
                            int iBodyMaterialID = 0;
                            // The body material and seat type come from the sizing form. A null
                            // selection leaves 0, which matches none of the rules.
                            if (Classes.clsObjectClass.objfrmSizingSelection.cboCalrivanBodyMaterial.SelectedValue != null)
                            {
                                iBodyMaterialID = Convert.ToInt32(Classes.clsObjectClass.objfrmSizingSelection.cboCalrivanBodyMaterial.SelectedValue);
                            }
                            if (Classes.clsObjectClass.objfrmSizingSelection.cboCalrivanSeatType.SelectedValue != null)
                            {
                                iSeatTypeID = Convert.ToInt32(Classes.clsObjectClass.objfrmSizingSelection.cboCalrivanSeatType.SelectedValue);
                            }
                            // This is the max temperature text from the sizing screen, converted
                            // to °F like the value used in the query. Text that is not a number
                            // throws a FormatException, which is reported by the catch block.
                            // Empty text leaves the value at 0, and 0 never matches any band
                            // below.
                            if (!(string.IsNullOrEmpty(Classes.clsObjectClass.objfrmSizingSelection.txtMaxDesignTemperature.Text)))
                            {
                                dMaxDesignTempInF = objUnitsConversion.ConvertTemperatureToDegF(Convert.ToDouble(Classes.clsObjectClass.objfrmSizingSelection.txtMaxDesignTemperature.Text), Classes.clsObjectClass.objfrmSizingSelection.cboDesignTempUom.SelectedValue.ToString());
                            }

                            if ((cboSender.Name == "cboCalrivanDiscMaterial" &&
                                ((dMaxDesignTempInF >= 500 && dMaxDesignTempInF <= 800 && iBodyMaterialID == 102 && iSeatTypeID == 102) ||
                                (dMaxDesignTempInF >= 500 && dMaxDesignTempInF <= 900 && iBodyMaterialID == 101 && iSeatTypeID == 102))) && (melvoLin.ValveConfigStore.Instance().ValveSeriesID == 209 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 218 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 223 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 224 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 225 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 226 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 229 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 231))
                            {
                                FindInCombo(ref cboCalrivanDiscMaterial, 139);
                            }
                        }
                        // Stem bands, with seat type 102 on the listed series: 500 to 750 °F gives
                        // 119. Above 750 up to 800 °F for body 102, or up to 900 °F for body 101,
                        // gives 131. For example, 780 °F with body 102 gives 131.
                        if (sAttributeColName == "StemMaterial")
                        {
                            double dMaxDesignTempInF = 0;
                            int iSeatTypeID = 0;
                            int iBodyMaterialID = 0;
                            if (Classes.clsObjectClass.objfrmSizingSelection.cboCalrivanBodyMaterial.SelectedValue != null)
                            {
                                iBodyMaterialID = Convert.ToInt32(Classes.clsObjectClass.objfrmSizingSelection.cboCalrivanBodyMaterial.SelectedValue);
                            }
                            if (Classes.clsObjectClass.objfrmSizingSelection.cboCalrivanSeatType.SelectedValue != null)
                            {
                                iSeatTypeID = Convert.ToInt32(Classes.clsObjectClass.objfrmSizingSelection.cboCalrivanSeatType.SelectedValue);
                            }
                            if (!(string.IsNullOrEmpty(Classes.clsObjectClass.objfrmSizingSelection.txtMaxDesignTemperature.Text)))
                            {
                                dMaxDesignTempInF = objUnitsConversion.ConvertTemperatureToDegF(Convert.ToDouble(Classes.clsObjectClass.objfrmSizingSelection.txtMaxDesignTemperature.Text), Classes.clsObjectClass.objfrmSizingSelection.cboDesignTempUom.SelectedValue.ToString());
                            }
                            if ((cboSender.Name == "cboCalrivanStemMaterial" && ((dMaxDesignTempInF >= 500 && dMaxDesignTempInF <= 750 && iBodyMaterialID == 102 && iSeatTypeID == 102) || (dMaxDesignTempInF >= 500 && dMaxDesignTempInF <= 750 && iBodyMaterialID == 101 && iSeatTypeID == 102))) && (melvoLin.ValveConfigStore.Instance().ValveSeriesID == 209 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 218 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 223 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 224 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 225 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 226 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 229 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 231))
                            {
                                FindInCombo(ref cboCalrivanStemMaterial, 119);
                            }
                            else if ((cboSender.Name == "cboCalrivanStemMaterial" && ((dMaxDesignTempInF > 750 && dMaxDesignTempInF <= 800 && iBodyMaterialID == 102 && iSeatTypeID == 102) || (dMaxDesignTempInF > 750 && dMaxDesignTempInF <= 900 && iBodyMaterialID == 101 && iSeatTypeID == 102))) && (melvoLin.ValveConfigStore.Instance().ValveSeriesID == 209 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 218 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 223 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 224 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 225 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 226 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 229 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 231))
                            {
                                FindInCombo(ref cboCalrivanStemMaterial, 131);
                            }
                            else if ((cboSender.Name == "cboCalrivanStemMaterial" && ((dMaxDesignTempInF > 750 && dMaxDesignTempInF <= 800 && iBodyMaterialID == 102 && iSeatTypeID == 102) || (dMaxDesignTempInF > 750 && dMaxDesignTempInF <= 900 && iBodyMaterialID == 101 && iSeatTypeID == 102))) && (melvoLin.ValveConfigStore.Instance().ValveSeriesID == 209 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 218 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 223 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 224 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 225 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 226 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 229 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 231))
                            {
                                FindInCombo(ref cboCalrivanStemMaterial, 132);
                            }
                        }
                        // Seat 150 uses the same temperature bands and body and seat-type rules as
                        // disc 139.
                        if (sAttributeColName == "SeatMaterial")
                        {
                            double dMaxDesignTempInF = 0;
                            int iSeatTypeID = 0;
                            int iBodyMaterialID = 0;
                            if (Classes.clsObjectClass.objfrmSizingSelection.cboCalrivanBodyMaterial.SelectedValue != null)
                            {
                                iBodyMaterialID = Convert.ToInt32(Classes.clsObjectClass.objfrmSizingSelection.cboCalrivanBodyMaterial.SelectedValue);
                            }
                            if (Classes.clsObjectClass.objfrmSizingSelection.cboCalrivanSeatType.SelectedValue != null)
                            {
                                iSeatTypeID = Convert.ToInt32(Classes.clsObjectClass.objfrmSizingSelection.cboCalrivanSeatType.SelectedValue);
                            }
                            if (!(string.IsNullOrEmpty(Classes.clsObjectClass.objfrmSizingSelection.txtMaxDesignTemperature.Text)))
                            {
                                dMaxDesignTempInF = objUnitsConversion.ConvertTemperatureToDegF(Convert.ToDouble(Classes.clsObjectClass.objfrmSizingSelection.txtMaxDesignTemperature.Text), Classes.clsObjectClass.objfrmSizingSelection.cboDesignTempUom.SelectedValue.ToString());
                            }
                            if ((cboSender.Name == "cboCalrivanSeatMaterial" && ((dMaxDesignTempInF >= 500 && dMaxDesignTempInF <= 800 && iBodyMaterialID == 102 && iSeatTypeID == 102) || (dMaxDesignTempInF >= 500 && dMaxDesignTempInF <= 900 && iBodyMaterialID == 101 && iSeatTypeID == 102))) && (melvoLin.ValveConfigStore.Instance().ValveSeriesID == 209 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 218 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 223 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 224 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 225 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 226 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 229 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 231))
                            {
                                FindInCombo(ref cboCalrivanSeatMaterial, 150);
                            }
                        }
                        // steam packing depends on the temperature
                        if (sAttributeColName == "SteamPacking")
                        {
                            double dMaxDesignTempInF = 0;
                            int iSeatTypeID = 0;
                            int iBodyMaterialID = 0;
                            if (Classes.clsObjectClass.objfrmSizingSelection.cboCalrivanBodyMaterial.SelectedValue != null)
                            {
                                iBodyMaterialID = Convert.ToInt32(Classes.clsObjectClass.objfrmSizingSelection.cboCalrivanBodyMaterial.SelectedValue);
                            }
                            if (Classes.clsObjectClass.objfrmSizingSelection.cboCalrivanSeatType.SelectedValue != null)
                            {
                                iSeatTypeID = Convert.ToInt32(Classes.clsObjectClass.objfrmSizingSelection.cboCalrivanSeatType.SelectedValue);
                            }
                            if (!(string.IsNullOrEmpty(Classes.clsObjectClass.objfrmSizingSelection.txtMaxDesignTemperature.Text)))
                            {
                                dMaxDesignTempInF = objUnitsConversion.ConvertTemperatureToDegF(Convert.ToDouble(Classes.clsObjectClass.objfrmSizingSelection.txtMaxDesignTemperature.Text), Classes.clsObjectClass.objfrmSizingSelection.cboDesignTempUom.SelectedValue.ToString());
                            }
                            // The lower bound here is strict, so exactly 500 °F falls to the next
                            // branch and gives 108. For example, 501 °F with body 102 gives 102,
                            // and 900 °F with body 102 matches neither branch, so the selection is
                            // unchanged.
                            if ((cboSender.Name == "cboCalrivanSteamPacking" && ((dMaxDesignTempInF > 500 && dMaxDesignTempInF <= 800 && iBodyMaterialID == 102 && iSeatTypeID == 102) || (dMaxDesignTempInF > 500 && dMaxDesignTempInF <= 900 && iBodyMaterialID == 101 && iSeatTypeID == 102))) && (melvoLin.ValveConfigStore.Instance().ValveSeriesID == 209 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 218 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 223 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 224 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 225 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 226 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 229 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 231))
                            {
                                FindInCombo(ref cboCalrivanSteamPacking, 102);
                            }
                            else if ((cboSender.Name == "cboCalrivanSteamPacking" && ((dMaxDesignTempInF <= 500 && iBodyMaterialID == 102 && iSeatTypeID == 102) || (dMaxDesignTempInF <= 500 && iBodyMaterialID == 101 && iSeatTypeID == 102))) && (melvoLin.ValveConfigStore.Instance().ValveSeriesID == 209 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 218 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 223 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 224 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 225 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 226 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 229 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 231))
                            {

                                FindInCombo(ref cboCalrivanSteamPacking, 108);
                            }
                        }
                    }
                    else if (melvoLin.ValveConfigStore.Instance().BrandID == System.Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.Solreria))
                    {
                        // Solreria restores the body, seat and end connection combos from the
                        // stored IDs. Other combos keep the selection made by the binding unless a
                        // steam packing rule applies.
                        if (cboSender.Name == "cboBodyMaterial")
                        {
                            FindInCombo(ref cboSender, melvoLin.ValveConfigStore.Instance().BodyMaterialId);
                            // When the stored body material is the custom value, the custom text
                            // box is shown, filled from the store, focused and highlighted.
                            // Otherwise it is hidden behind the combo.
                            if (melvoLin.ValveConfigStore.Instance().BodyMaterialId == Classes.clsObjectClass.objclmelvoLinVeriables.G_Custom)
                            {
                                txtBodyMaterial.BringToFront();
                                txtBodyMaterial.Text = melvoLin.ValveConfigStore.Instance().CustomBodyMaterial;
                                txtBodyMaterial.Focus();
                                txtBodyMaterial.BackColor = System.Drawing.Color.FromArgb(255, 215, 150);
                            }
                            else
                                txtBodyMaterial.SendToBack();
                        }
                        else if (cboSender.Name == "cboSeatMaterial")
                        {
                            FindInCombo(ref cboSender, melvoLin.ValveConfigStore.Instance().SeatMaterialID);
                        }
                        else if (cboSender.Name == "cboEndConnection")
                        {
                            FindInCombo(ref cboSender, melvoLin.ValveConfigStore.Instance().EndConnID);
                        }
                        else if (cboSender.Name == "cboSteamPacking" && ((melvoLin.ValveConfigStore.Instance().ValveSeriesID == 101 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 102) | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 104 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 103))
                        {
                            // The Solreria branch uses fire-safe values 1 and 0, while the
                            // Calrivan branch compares against 101 and 102. Any other value leaves
                            // the bound default selected.
                            if (melvoLin.ValveConfigStore.Instance().FireSafeValveID == 1)
                            {
                                cboSender.SelectedValue = 102;
                            }
                            else if (melvoLin.ValveConfigStore.Instance().FireSafeValveID == 0)
                            {
                                cboSender.SelectedValue = 101;
                            }
                        }
                        else if ((melvoLin.ValveConfigStore.Instance().ValveSeriesID == 110 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 248) && cboSender.Name == "cboSteamPacking")
                        {
                            FindInCombo(ref cboSender, 106);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The method name is added to the message, and the exception is not rethrown. The
                // caller carries on with the combo possibly unbound or partly set up.
                frmMsgBox.Show(ex.Message + "Material:-PopulateNonDepSelCombo", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            finally
            {
                // This runs on every path, including after an exception. The table disposed is the
                // empty one from the start or the one returned by the query or the filter pass.
                dtAvailableMaterial.Dispose();
            }
        }
    }
}
