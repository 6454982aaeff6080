/*
 * Validates, clears and restores the material choices on a form where each valve part has a combo
 * box paired with a free-text box. The validators accept a pair when its text is non-empty or its
 * combo value is not 100. Both Leave handlers pick the validator by the store's BrandID and return
 * focus to the first tab page when it fails. The clear methods reset fields of the shared
 * ValveConfigStore singleton rather than controls, and the restore method copies that store's IDs
 * and custom text back into the Calrivan combos and text boxes. The NACE and seat-type handlers
 * reset Calrivan combos according to series, compliance and seat-type IDs from that store.
 */
using System;
using System.Data;
using System.Windows.Forms;
using MelvaRo.Classes;
using melvoLin;

namespace MelvaRo.Forms
{
    public partial class frmMaterial : Form
    {
        #region Low Temp Selection



        /// <summary>
        /// Returns true only when all 17 part pairs pass, from body material down to body bolting.
        /// A pair passes if its text box is non-empty or its combo value is not 100. Text is not
        /// trimmed, so a single space counts as filled, and a null SelectedValue converts to 0 and
        /// passes. Example: cboBall at 100 with txtBall empty stops the chain at the third test,
        /// shows the message and returns false.
        /// </summary>
        public bool CustomMaterial()
        {
            // Any conversion failure, such as a SelectedValue that cannot be converted to Int16 or
            // lies outside its range, lands in the catch below.
            try
            {

                // Each nested if guards the next, so the first failing pair skips every later test
                // and falls through to the message; no part is reported by name.
                if (txtBodyMaterial.Text != "" || Convert.ToInt16(cboBodyMaterial.SelectedValue) != 100)
                    if (txtEndCap.Text != "" || Convert.ToInt16(cboEndCap.SelectedValue) != 100)
                        if (txtBall.Text != "" || Convert.ToInt16(cboBall.SelectedValue) != 100)
                            if (txtSeatMaterial.Text != "" || Convert.ToInt16(cboSeatMaterial.SelectedValue) != 100)
                                if (txtCavityFiller.Text != "" || Convert.ToInt16(cboCavityFiller.SelectedValue) != 100)
                                    if (txtBallStem.Text != "" || Convert.ToInt16(cboBallSteam.SelectedValue) != 100)
                                        if (txtBodySeals.Text != "" || Convert.ToInt16(cboBodySeals.SelectedValue) != 100)
                                            if (txtStemPacking.Text != "" || Convert.ToInt16(cboSteamPacking.SelectedValue) != 100)
                                                if (txtSegmentedBall.Text != "" || Convert.ToInt16(cboSegment.SelectedValue) != 100)
                                                    if (txtSeatRetainer.Text != "" || Convert.ToInt16(cboSeatRetainer.SelectedValue) != 100)
                                                        if (txtStemPost.Text != "" || Convert.ToInt16(cboStemPost.SelectedValue) != 100)
                                                            if (txtBearing.Text != "" || Convert.ToInt16(cboBearing.SelectedValue) != 100)
                                                                if (txtGasket.Text != "" || Convert.ToInt16(cboGasket.SelectedValue) != 100)
                                                                    if (txtSpring.Text != "" || Convert.ToInt16(cboSpring.SelectedValue) != 100)
                                                                        if (txtEndPostFlange.Text != "" || Convert.ToInt16(cboEndPostFlange.SelectedValue) != 100)
                                                                            if (txtORing.Text != "" || Convert.ToInt16(cboORing.SelectedValue) != 100)
                                                                                if (txtBodyBolting.Text != "" || Convert.ToInt16(cboBodyBolting.SelectedValue) != 100)

                                                                                    return true;

                // Reached on the first failing pair; the user sees one generic message whichever
                // part is missing.
                frmMsgBox.Show("Custom Fields Should Not be Blank On Material", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info);
                return false;
            }
            catch (Exception e)
            {
                frmMsgBox.Show("frmMaterial: CustomMaterial - " + e.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            // After an exception the method reports success, so the Leave handlers do not move
            // focus back.
            return true;
        }

        /// <summary>
        /// Runs the brand's custom-text check when the form loses focus; for any BrandID other than
        /// ElsaTo or Calrivan it does nothing. On failure it only focuses the first tab page; the
        /// Leave event itself is not cancelled.
        /// </summary>
        public void frmMaterial_Leave(System.Object sender, System.EventArgs e)
        {
            try
            {
                // The enum member is converted to Int16 so its underlying number can be compared
                // with the stored BrandID.
                if (ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.ElsaTo))
                {
                    if (!CustomMaterial())
                    {
                        // TabPages[0] throws when the tab control has no pages; the catch below
                        // reports that as an error message.
                        docTabMaterial.TabPages[0].Focus();
                    }

                }
                else if (ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.Calrivan))
                {
                    // Calrivan forms use the separate check on the Calrivan controls, which trims
                    // text and skips some parts depending on the series.
                    if (!checkCalrivanCustomValue())
                    {
                        docTabMaterial.TabPages[0].Focus();
                    }

                }
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmMaterial: frmMaterial_Leave - " + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        /// <summary>
        /// Same branching as frmMaterial_Leave, fired when the tab control itself loses focus; a
        /// change to the brand dispatch in one handler needs the same change in the other.
        /// </summary>
        public void docTabMaterial_Leave(System.Object sender, System.EventArgs e)
        {
            try
            {
                if (ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.ElsaTo))
                {
                    if (!CustomMaterial())
                    {
                        docTabMaterial.TabPages[0].Focus();
                    }
                }
                else if (ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.Calrivan))
                {
                    if (!checkCalrivanCustomValue())
                    {
                        docTabMaterial.TabPages[0].Focus();
                    }

                }
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmMaterial: docTabMaterial_Leave - " + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        /// <summary>
        /// Resets ElsaTo material IDs to 0 and custom texts to empty in the store only; the combos
        /// and text boxes on screen keep their current values. BodyMaterialID, SeatMaterialID and
        /// the custom body, seat and cavity filler texts are not among the fields reset here.
        /// StemMaterialID, StemBushingID, BodySealsID and others are shared with
        /// clearCalrivanMaterialForm, so either clear also affects what the other brand reads from
        /// the store.
        /// </summary>
        public void clearElsaToMaterial()
        {
            ValveConfigStore.Instance().EndCapID = 0;
            ValveConfigStore.Instance().BallID = 0;
            ValveConfigStore.Instance().CavityFillerID = 0;
            ValveConfigStore.Instance().BallSteamID = 0;
            ValveConfigStore.Instance().BodySealsID = 0;
            ValveConfigStore.Instance().SteamPackingID = 0;
            ValveConfigStore.Instance().BodyBoltingID = 0;
            ValveConfigStore.Instance().StemMaterialID = 0;
            ValveConfigStore.Instance().StemBushingID = 0;
            ValveConfigStore.Instance().SegmentID = 0;
            ValveConfigStore.Instance().SeatRetainerID = 0;
            ValveConfigStore.Instance().StemPostID = 0;
            ValveConfigStore.Instance().BearingID = 0;
            ValveConfigStore.Instance().GasketID = 0;
            ValveConfigStore.Instance().SpringID = 0;
            ValveConfigStore.Instance().EndPostFlangeID = 0;
            ValveConfigStore.Instance().OringID = 0;
            ValveConfigStore.Instance().CustomEndCap = "";
            ValveConfigStore.Instance().CustomBodyBolting = "";
            ValveConfigStore.Instance().CustomBall = "";
            ValveConfigStore.Instance().CustomBallSteam = "";
            ValveConfigStore.Instance().CustomBodySeals = "";
            ValveConfigStore.Instance().CustomSteamPacking = "";
            ValveConfigStore.Instance().CustomSegment = "";
            ValveConfigStore.Instance().CustomSeatRetainer = "";
            ValveConfigStore.Instance().CustomStemPost = "";
            ValveConfigStore.Instance().CustomBearing = "";
            ValveConfigStore.Instance().CustomGasket = "";
            ValveConfigStore.Instance().CustomSpring = "";
            ValveConfigStore.Instance().CustomEndPostFlange = "";
            ValveConfigStore.Instance().CustomOring = "";
        }

        /// <summary>
        /// Resets the Calrivan IDs to 0 and custom texts to empty in the store, not on the form. A
        /// later setLastCalrivanMaterialComboValue then finds ID 0, so each restored combo falls
        /// back to index 0 unless a row's column 1 is 0, and no custom text box is filled.
        /// CustomBodySeals is not reset here.
        /// </summary>
        public void clearCalrivanMaterialForm()
        {
            ValveConfigStore.Instance().DiscMaterialID = 0;
            ValveConfigStore.Instance().SeatMaterialID = 0;
            ValveConfigStore.Instance().StemMaterialID = 0;
            ValveConfigStore.Instance().BodySealsID = 0;
            ValveConfigStore.Instance().StemBushingID = 0;
            ValveConfigStore.Instance().BodyBoltingID = 0;
            ValveConfigStore.Instance().CalrivanLinerID = 0;
            ValveConfigStore.Instance().SteamPackingID = 0;
            ValveConfigStore.Instance().StemMaterialID = 0;
            ValveConfigStore.Instance().BodySealsID = 0;
            ValveConfigStore.Instance().DiscSealsID = 0;
            ValveConfigStore.Instance().StemSealsID = 0;

            ValveConfigStore.Instance().CustomBodyMaterial = "";
            ValveConfigStore.Instance().CustomDiscMaterial = "";
            ValveConfigStore.Instance().CustomSeatMaterial = "";
            ValveConfigStore.Instance().CustomSteamPacking = "";
            ValveConfigStore.Instance().CustomStemBushing = "";
            ValveConfigStore.Instance().CustomStemSeals = "";
            ValveConfigStore.Instance().CustomDiscSeals = "";
            ValveConfigStore.Instance().CustomCalrivanLiner = "";
            ValveConfigStore.Instance().CustomBodyBolting = "";
            ValveConfigStore.Instance().CustomStemMaterial = "";
            ValveConfigStore.Instance().CustomSmaterial = "";

        }


        /// <summary>
        /// Replaces the contents of dsTemperature with the Temperature rows for one valve model,
        /// read through the input connection string. squery is a form-level field, so this call
        /// overwrites whatever query text it held.
        /// </summary>
        public void popTemperature(int valveModelID)
        {
            try
            {
                // valveModelID is an int, so its text is only digits with an optional minus sign.
                squery = "SELECT * FROM Temperature WHERE valvemodelid = " + valveModelID.ToString();

                // Tables are cleared before the fill runs; if FillDataTable throws, dsTemperature
                // is left with no tables at all.
                dsTemperature.Tables.Clear();
                dsTemperature.Tables.Add(MelvaRo.Classes.clsObjectClass.objclsCommon.FillDataTable(squery, MelvaRo.Classes.clsObjectClass.objclmelvoLinVeriables.sInputConnString));
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmMaterial: popTemperature - " + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        /// <summary>
        /// Returns the row index in the combo's DataView whose column 1 text equals comboValue,
        /// falling back to 0 when nothing matches and the view has rows, or -1 when the combo has
        /// no data source or no items. The DataSource must be a DataView, and the cast sits outside
        /// the try, so another source type throws to the caller. With bSearchItem false no row is
        /// compared, so a non-empty view gives 0.
        /// </summary>
        int FindComboMaterialValue(ComboBox cboCombo, string comboValue, bool bSearchItem)
        {
            int iFindIndex = -1;
            int iRows = 0;
            int iCols = 0;
            DataTable dt = new System.Data.DataTable();
            DataView dv = new System.Data.DataView();

            dt = null;

            if (cboCombo.DataSource != null && cboCombo.Items.Count > 0)
            {
                dv = (DataView)cboCombo.DataSource;
                dt = dv.ToTable();

                // Raised only after the cast succeeds, and lowered both on the normal return and
                // after the catch.
                FindInComboMaterial = true;
                try
                {

                    // iRows holds the last valid index and the loop is inclusive: with 3 rows,
                    // iRows is 2 and iCols runs 0, 1, 2. An empty view gives iRows = -1 and the
                    // loop body never runs.
                    iRows = dt.Rows.Count - 1;
                    for (iCols = 0; iCols <= iRows; iCols++)
                    {
                        if (dt.Columns.Count > 0)
                        {
                            if (bSearchItem)
                            {
                                // Comparison is on ToString of column 1 with ordinal,
                                // case-sensitive equality: comboValue "12" matches a cell holding
                                // the number 12, but "12 " or "012" does not. The first matching
                                // row wins.
                                if (dt.Rows[iCols][1].ToString() == comboValue)
                                {
                                    iFindIndex = iCols;
                                    break;
                                }
                            }
                        }
                    }
                    // A miss is not reported as -1 when rows exist; the caller gets index 0, the
                    // first row.
                    if (iFindIndex == -1)
                    {
                        if (dt.Rows.Count > 0)
                            iFindIndex = 0;
                    }
                    FindInComboMaterial = false;
                    return iFindIndex;
                }
                catch (Exception ex)
                {
                    // After the message, control falls through to the lines below, which clear the
                    // flag and return the index found so far.
                    frmMsgBox.Show(ex.Message + " FrmSizingSelection:FindComboSelectionValue", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
                }
            }
            else
            {
                iFindIndex = -1;
            }
            FindInComboMaterial = false;
            return iFindIndex;
        }
        #endregion

        #region "ElsaTo Set Last Material Value"

        /// <summary>
        /// Reads the NACE compliance ID for the current line item through the temp connection
        /// string and sets the Calrivan stem combo: 101 selects value 119, 102 selects value 118,
        /// and any other result leaves the combo as it is. There is no try block here, so query and
        /// conversion errors reach the caller.
        /// </summary>
        public void setStemMaterialComboValue()
        {
            string squery;
            int nacComId;

            // CurrentLineItem is concatenated into the SQL text; the trailing space has no effect
            // on the query.
            squery = "SELECT NACEComplianceID,ValveModelID,LineItemID FROM Selection where LineItemID=" + ValveConfigStore.Instance().CurrentLineItem + " ";
            // Convert.ToInt32 turns a null result into 0, which matches neither branch below.
            nacComId = Convert.ToInt32(MelvaRo.Classes.clsObjectClass.objclsCommon.GetQueryValue(squery, clmelvoLinVeriables.objclmelvoLinVariables.sTempConnString));
            if (nacComId == 101)
            {
                cboCalrivanStemMaterial.SelectedValue = 119;
            }
            else if (nacComId == 102)
            {
                cboCalrivanStemMaterial.SelectedValue = 118;
            }
        }

        #endregion

        #region "Set Last Material Value"

        /// <summary>
        /// Selects the row whose column 1, converted to Int16, equals iSearchId and returns true;
        /// with no match it selects index 0 and returns false. With a null DataSource it changes
        /// nothing and returns false. Errors, such as index 0 on an empty list or a column value
        /// that cannot convert to Int16, show a message and return false. Example: iSearchId 0, as
        /// left by the clear methods, picks index 0 unless some row's column 1 is 0.
        /// </summary>
        private bool FindInComboInMaterialForm(ref ComboBox cmb, int iSearchId)
        {
            bool functionReturnValue = false;
            try
            {
                if (cmb.DataSource != null)
                {
                    DataView dv = new System.Data.DataView();
                    DataTable dt = new System.Data.DataTable();

                    // A DataTable source is used directly; the as-cast yields null for any other
                    // type, which is then cast to DataView and copied with ToTable. A source that
                    // is neither throws and is caught below.
                    dt = cmb.DataSource as DataTable;
                    if (dt == null)
                    {
                        dv = (DataView)cmb.DataSource;
                        dt = dv.ToTable();
                    }

                    foreach (DataRow dtrow in dt.Rows)
                    {
                        if (Convert.ToInt16(dtrow[1]) == iSearchId)
                        {
                            // The match is applied through SelectedValue, so it lands on that row
                            // only when the combo's ValueMember yields the same numbers as column
                            // 1.
                            cmb.SelectedValue = iSearchId;
                            functionReturnValue = true;
                            break;
                        }
                    }
                    // Index 0 is the fallback for any miss, so a zero or missing ID still leaves
                    // the combo with a selection when it has items.
                    if (functionReturnValue == false)
                        cmb.SelectedIndex = 0;
                }
                return functionReturnValue;
            }
            catch (Exception ex)
            {
                frmMsgBox.Show(ex.Message + " FindInCombo ", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            return functionReturnValue;
        }

        /// <summary>
        /// Copies the stored Calrivan IDs and custom texts back onto the form. Combos are
        /// positioned first; then each non-empty custom text fills its box, brings it forward and
        /// sets its combo to 100. Example: DiscMaterialID 57 with CustomDiscMaterial "X" first
        /// selects 57 if present, then shows "X" and moves the combo to 100. Values are copied into
        /// locals first, so most restores use the store's state at entry.
        /// </summary>
        public void setLastCalrivanMaterialComboValue()
        {
            int discMaterialID;
            int stemMaterialID;
            int seatMaterialID;
            int stemBushingID;
            int bodyBoltingID;
            int calrivanLinerID;
            int steamPackingID;
            int bodySealsID;
            int discSealsID;
            int stemSealsID;

            string sCustomDiscMaterial = "";
            string sCustomStemMaterial = "";
            string sCustomSeatMaterial = "";
            string sCustomStemBushing = "";
            string sCustomBodyBolting = "";
            string sCustomCalrivanLiner = "";
            string sCustomSteamPacking = "";
            string sCustomBodySeals = "";
            string sCustomDiscSeals = "";
            string sCustomStemSeals = "";

            discMaterialID = ValveConfigStore.Instance().DiscMaterialID;
            stemMaterialID = ValveConfigStore.Instance().StemMaterialID;
            seatMaterialID = ValveConfigStore.Instance().SeatMaterialID;
            stemBushingID = ValveConfigStore.Instance().StemBushingID;
            bodyBoltingID = ValveConfigStore.Instance().BodyBoltingID;
            calrivanLinerID = ValveConfigStore.Instance().CalrivanLinerID;
            steamPackingID = ValveConfigStore.Instance().SteamPackingID;
            bodySealsID = ValveConfigStore.Instance().BodySealsID;
            discSealsID = ValveConfigStore.Instance().DiscSealsID;
            stemSealsID = ValveConfigStore.Instance().StemSealsID;

            sCustomDiscMaterial = ValveConfigStore.Instance().CustomDiscMaterial;
            sCustomStemMaterial = ValveConfigStore.Instance().CustomStemMaterial;
            // Seat custom text is read from CustomSmaterial, which clearCalrivanMaterialForm also
            // clears alongside CustomSeatMaterial.
            sCustomSeatMaterial = ValveConfigStore.Instance().CustomSmaterial;
            sCustomStemBushing = ValveConfigStore.Instance().CustomStemBushing;
            sCustomBodyBolting = ValveConfigStore.Instance().CustomBodyBolting;
            sCustomCalrivanLiner = ValveConfigStore.Instance().CustomCalrivanLiner;
            sCustomSteamPacking = ValveConfigStore.Instance().CustomSteamPacking;
            sCustomBodySeals = ValveConfigStore.Instance().CustomBodySeals;
            sCustomDiscSeals = ValveConfigStore.Instance().CustomDiscSeals;
            sCustomStemSeals = ValveConfigStore.Instance().CustomStemSeals;

            // tempCmbBody runs after the snapshot, so any store change it makes does not alter the
            // copied values restored below.
            tempCmbBody();

            // The stem combo is restored when neither temperature bound differs from its previous
            // value. When either differs, only series 209, 218, 223 to 226, 229 and 231 get the
            // stored stem ID, and other series keep the stem combo as it stands.
            if (ValveConfigStore.Instance().PreviousMinTemp != ValveConfigStore.Instance().MinTemp || ValveConfigStore.Instance().PreviousMaxTemp != ValveConfigStore.Instance().MaxTemp)
            {
                if (ValveConfigStore.Instance().ValveSeriesID == 209 || ValveConfigStore.Instance().ValveSeriesID == 218 || ValveConfigStore.Instance().ValveSeriesID == 223 ||
                    ValveConfigStore.Instance().ValveSeriesID == 224 || ValveConfigStore.Instance().ValveSeriesID == 225 || ValveConfigStore.Instance().ValveSeriesID == 226 ||
                    ValveConfigStore.Instance().ValveSeriesID == 229 ||  ValveConfigStore.Instance().ValveSeriesID == 231)
                {
                    FindInComboInMaterialForm(ref cboCalrivanStemMaterial, stemMaterialID);
                }
            }
            else
            {
                FindInComboInMaterialForm(ref cboCalrivanStemMaterial, stemMaterialID);
            }


            // Disc material, seat material and stem packing read the store again here instead of
            // using the copies taken above, so they pick up any change made since the snapshot.
            FindInComboInMaterialForm(ref cboCalrivanDiscMaterial, ValveConfigStore.Instance().DiscMaterialID);
            FindInComboInMaterialForm(ref cboCalrivanSeatMaterial, ValveConfigStore.Instance().SeatMaterialID);
            FindInComboInMaterialForm(ref cboCalrivanStemBushing, stemBushingID);
            FindInComboInMaterialForm(ref cboCalrivanBodyBolting, bodyBoltingID);
            FindInComboInMaterialForm(ref cboCalrivanLiner, calrivanLinerID);
            FindInComboInMaterialForm(ref cboCalrivanSteamPacking, ValveConfigStore.Instance().SteamPackingID);
            FindInComboInMaterialForm(ref cboCalrivanDiscSeals, discSealsID);
            FindInComboInMaterialForm(ref cboCalrivanBodyseals, bodySealsID);
            FindInComboInMaterialForm(ref cboCalrivanStemSeals, stemSealsID);

            // Each custom block runs after all combo restores, so stored custom text takes
            // precedence over the stored ID for the same part.
            if (string.IsNullOrEmpty(sCustomDiscMaterial) == false)
            {
                txtCalrivanDiscMaterial.Text = sCustomDiscMaterial;
                txtCalrivanDiscMaterial.BringToFront();
                // Setting 100 after filling the text keeps the pair consistent with the check in
                // checkCalrivanCustomValue: combo on 100 with non-empty text.
                cboCalrivanDiscMaterial.SelectedValue = 100;
            }

            if (string.IsNullOrEmpty(sCustomStemMaterial) == false)
            {
                txtCalrivanStemMaterial.Text = sCustomStemMaterial;
                txtCalrivanStemMaterial.BringToFront();
                // This applies whichever branch the temperature test took, so custom stem text
                // ends with the stem combo set to 100.
                cboCalrivanStemMaterial.SelectedValue = 100;
            }

            if (string.IsNullOrEmpty(sCustomSeatMaterial) == false)
            {
                txtCalrivanSeatMaterial.Text = sCustomSeatMaterial;
                txtCalrivanSeatMaterial.BringToFront();
                cboCalrivanSeatMaterial.SelectedValue = 100;
            }

            if (string.IsNullOrEmpty(sCustomStemBushing) == false)
            {
                txtCalrivanStemBushing.Text = sCustomStemBushing;
                txtCalrivanStemBushing.BringToFront();
                cboCalrivanStemBushing.SelectedValue = 100;
            }

            if (string.IsNullOrEmpty(sCustomBodyBolting) == false)
            {
                txtCalrivanBodyBolting.Text = sCustomBodyBolting;
                txtCalrivanBodyBolting.BringToFront();
                cboCalrivanBodyBolting.SelectedValue = 100;
            }

            if (string.IsNullOrEmpty(sCustomCalrivanLiner) == false)
            {
                txtCalrivanLiner.Text = sCustomCalrivanLiner;
                txtCalrivanLiner.BringToFront();
                cboCalrivanLiner.SelectedValue = 100;
            }

            if (string.IsNullOrEmpty(sCustomSteamPacking) == false)
            {
                txtCalrivanStemPacking.Text = sCustomSteamPacking;
                txtCalrivanStemPacking.BringToFront();
                cboCalrivanSteamPacking.SelectedValue = 100;
            }


            if (string.IsNullOrEmpty(sCustomDiscSeals) == false)
            {
                txtCalrivanDiscSeals.Text = sCustomDiscSeals;
                txtCalrivanDiscSeals.BringToFront();
                cboCalrivanDiscSeals.SelectedValue = 100;
            }

            if (string.IsNullOrEmpty(sCustomStemSeals) == false)
            {
                txtCalrivanStemSeals.Text = sCustomStemSeals;
                txtCalrivanStemSeals.BringToFront();
                cboCalrivanStemSeals.SelectedValue = 100;
            }
        }

        /// <summary>
        /// Calrivan counterpart of CustomMaterial: returns true only when every required pair has
        /// trimmed text or a combo value other than 100, so whitespace-only text fails here. Disc
        /// seals are required only for series 230 and 248, and stem seals only for 205 to 208, 212
        /// and 215. The other seven pairs are always required, and body material and body seals are
        /// not checked. Example: series 230 with disc seals on 100 and empty text returns false,
        /// while series 209 in the same state skips that pair.
        /// </summary>
        public bool checkCalrivanCustomValue()
        {
            try
            {
                if (txtCalrivanSeatMaterial.Text.Trim() != "" || Convert.ToInt16(cboCalrivanSeatMaterial.SelectedValue) != 100)
                    if (txtCalrivanDiscMaterial.Text.Trim() != "" || Convert.ToInt16(cboCalrivanDiscMaterial.SelectedValue) != 100)
                        if (txtCalrivanStemMaterial.Text.Trim() != "" || Convert.ToInt16(cboCalrivanStemMaterial.SelectedValue) != 100)
                            if (txtCalrivanStemBushing.Text.Trim() != "" || Convert.ToInt16(cboCalrivanStemBushing.SelectedValue) != 100)
                                if (txtCalrivanLiner.Text.Trim() != "" || Convert.ToInt16(cboCalrivanLiner.SelectedValue) != 100)
                                    if ((ValveConfigStore.Instance().ValveSeriesID != 230 && ValveConfigStore.Instance().ValveSeriesID != 248) || (txtCalrivanDiscSeals.Text.Trim() != "" || Convert.ToInt16(cboCalrivanDiscSeals.SelectedValue) != 100))
                                        if ((ValveConfigStore.Instance().ValveSeriesID != 212 && ValveConfigStore.Instance().ValveSeriesID != 205 && ValveConfigStore.Instance().ValveSeriesID != 206 && ValveConfigStore.Instance().ValveSeriesID != 207 && ValveConfigStore.Instance().ValveSeriesID != 215 && ValveConfigStore.Instance().ValveSeriesID != 208) || (txtCalrivanStemSeals.Text.Trim() != "" || Convert.ToInt16(cboCalrivanStemSeals.SelectedValue) != 100))
                                            if (txtCalrivanBodyBolting.Text.Trim() != "" || Convert.ToInt16(cboCalrivanBodyBolting.SelectedValue) != 100)
                                                if (txtCalrivanStemPacking.Text.Trim() != "" || Convert.ToInt16(cboCalrivanSteamPacking.SelectedValue) != 100)
                                                    return true;


                frmMsgBox.Show("Custom Fields Should Not be Blank On Valvora Material", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info);
                return false;
            }
            catch (Exception e)
            {
                frmMsgBox.Show("frmMaterial: checkCalrivanCustomValue - " + e.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            // As in CustomMaterial, an exception yields true, so the Leave handlers leave focus
            // where it is.
            return true;
        }

        /// <summary>
        /// Brings the Calrivan panel forward, disables its combos, and empties and hides every custom
        /// text box behind its combo. The disc material combo is passed to DisableCombo twice.
        /// </summary>
        public void disableCalrivanMaterialCombo()
        {
            try
            {
                pnlCalrivan_Material.BringToFront();
                MelvaRo.Classes.clsObjectClass.objclsCommon.DisableCombo(ref cboCalrivanBodyMaterial);
                MelvaRo.Classes.clsObjectClass.objclsCommon.DisableCombo(ref cboCalrivanDiscMaterial);
                MelvaRo.Classes.clsObjectClass.objclsCommon.DisableCombo(ref cboCalrivanStemMaterial);
                MelvaRo.Classes.clsObjectClass.objclsCommon.DisableCombo(ref cboCalrivanSeatMaterial);
                MelvaRo.Classes.clsObjectClass.objclsCommon.DisableCombo(ref cboCalrivanBodyseals);
                MelvaRo.Classes.clsObjectClass.objclsCommon.DisableCombo(ref cboCalrivanDiscMaterial);
                MelvaRo.Classes.clsObjectClass.objclsCommon.DisableCombo(ref cboCalrivanStemBushing);
                MelvaRo.Classes.clsObjectClass.objclsCommon.DisableCombo(ref cboCalrivanBodyBolting);
                MelvaRo.Classes.clsObjectClass.objclsCommon.DisableCombo(ref cboCalrivanLiner);
                MelvaRo.Classes.clsObjectClass.objclsCommon.DisableCombo(ref cboCalrivanStemSeals);
                MelvaRo.Classes.clsObjectClass.objclsCommon.DisableCombo(ref cboCalrivanSteamPacking);
                MelvaRo.Classes.clsObjectClass.objclsCommon.DisableCombo(ref cboCalrivanDiscSeals);

                // Each text box is emptied and sent back, the reverse of the BringToFront in
                // setLastCalrivanMaterialComboValue; the store's custom values are not touched, so
                // a later restore shows them again.
                txtCalrivanBodyMaterial.Text = "";
                txtCalrivanBodyMaterial.SendToBack();

                txtCalrivanDiscMaterial.Text = "";
                txtCalrivanDiscMaterial.SendToBack();

                txtCalrivanStemMaterial.Text = "";
                txtCalrivanStemMaterial.SendToBack();

                txtCalrivanSeatMaterial.Text = "";
                txtCalrivanSeatMaterial.SendToBack();

                txtCalrivanStemBushing.Text = "";
                txtCalrivanStemBushing.SendToBack();

                txtCalrivanBodyBolting.Text = "";
                txtCalrivanBodyBolting.SendToBack();

                txtCalrivanLiner.Text = "";
                txtCalrivanLiner.SendToBack();

                txtCalrivanDiscSeals.Text = "";
                txtCalrivanDiscSeals.SendToBack();

                txtCalrivanStemSeals.Text = "";
                txtCalrivanStemSeals.SendToBack();

                txtCalrivanStemPacking.Text = "";
                txtCalrivanStemPacking.SendToBack();
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmMaterial: CalrivanMaterialClearForm - " + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }

        }

        #endregion

        /// <summary>
        /// Applies only outside series 240 to 247 and only when NaceComplianceID is 101. It moves
        /// each Calrivan combo that currently has a selection to value 100. The stem combo is left
        /// alone for series 209, 218, 223 to 226, 229 and 231.
        /// </summary>
        public void checkConditionNaceCompliance()
        {
            try
            {
                // Series 240 to 247 are excluded here, the same set SetMaterial_OnSeatTypeChange
                // acts on, so for any series only one of the two kinds of reset can apply.
                if (ValveConfigStore.Instance().ValveSeriesID != 240 &&
                   ValveConfigStore.Instance().ValveSeriesID != 241 &&
                   ValveConfigStore.Instance().ValveSeriesID != 242 &&
                   ValveConfigStore.Instance().ValveSeriesID != 243 &&
                   ValveConfigStore.Instance().ValveSeriesID != 244 &&
                   ValveConfigStore.Instance().ValveSeriesID != 245 &&
                   ValveConfigStore.Instance().ValveSeriesID != 246 &&
                   ValveConfigStore.Instance().ValveSeriesID != 247)
                {
                    if (ValveConfigStore.Instance().NaceComplianceID == 101)
                    {
                        if (ValveConfigStore.Instance().ValveSeriesID == 209 || ValveConfigStore.Instance().ValveSeriesID == 218 || ValveConfigStore.Instance().ValveSeriesID == 223 ||
                            ValveConfigStore.Instance().ValveSeriesID == 224 || ValveConfigStore.Instance().ValveSeriesID == 225 || ValveConfigStore.Instance().ValveSeriesID == 226 ||
                            ValveConfigStore.Instance().ValveSeriesID == 229 || ValveConfigStore.Instance().ValveSeriesID == 231)
                        {
                            //Dont change stem material
                        }
                        else
                        {
                            // The SelectedIndex check skips combos with no current selection, so
                            // empty or unselected combos are not passed to FindInCombo.
                            if (cboCalrivanStemMaterial.SelectedIndex != -1)
                            {
                                FindInCombo(ref cboCalrivanStemMaterial, 100);
                            }
                        }
                        // Body seals is not in this list, so it keeps its selection under
                        // compliance ID 101.
                        if (cboCalrivanDiscMaterial.SelectedIndex != -1)
                        {
                            FindInCombo(ref cboCalrivanDiscMaterial, 100);
                        }

                        if (cboCalrivanSeatMaterial.SelectedIndex != -1)
                        {
                            FindInCombo(ref cboCalrivanSeatMaterial, 100);
                        }

                        if (cboCalrivanDiscSeals.SelectedIndex != -1)
                        {
                            FindInCombo(ref cboCalrivanDiscSeals, 100);
                        }
                        if (cboCalrivanStemBushing.SelectedIndex != -1)
                        {
                            FindInCombo(ref cboCalrivanStemBushing, 100);
                        }
                        if (cboCalrivanBodyBolting.SelectedIndex != -1)
                        {
                            FindInCombo(ref cboCalrivanBodyBolting, 100);
                        }
                        if (cboCalrivanLiner.SelectedIndex != -1)
                        {
                            FindInCombo(ref cboCalrivanLiner, 100);
                        }
                        if (cboCalrivanSteamPacking.SelectedIndex != -1)
                        {
                            FindInCombo(ref cboCalrivanSteamPacking, 100);
                        }
                        if (cboCalrivanStemSeals.SelectedIndex != -1)
                        {
                            FindInCombo(ref cboCalrivanStemSeals, 100);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                frmMsgBox.Show("frmMaterial: checkConditionNaceCompliance - " + e.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        /// <summary>
        /// Applies only outside series 240 to 247 and only when NaceComplianceID is 102. Each Calrivan
        /// combo that has a selection is reset to index 0. The stem combo is first pointed back at
        /// the stored StemMaterialID and, for the listed series, then forced to 118.
        /// </summary>
        public void SetMaterial_OnNaceComplianceChange()
        {
            try
            {
                if (ValveConfigStore.Instance().ValveSeriesID != 240 &&
                   ValveConfigStore.Instance().ValveSeriesID != 241 &&
                   ValveConfigStore.Instance().ValveSeriesID != 242 &&
                   ValveConfigStore.Instance().ValveSeriesID != 243 &&
                   ValveConfigStore.Instance().ValveSeriesID != 244 &&
                   ValveConfigStore.Instance().ValveSeriesID != 245 &&
                   ValveConfigStore.Instance().ValveSeriesID != 246 &&
                   ValveConfigStore.Instance().ValveSeriesID != 247)
                {
                    if (ValveConfigStore.Instance().NaceComplianceID == 102)
                    {
                        // The stem combo is first set to index 0 and then given the stored
                        // StemMaterialID through FindInCombo, so it starts from the first row
                        // before that lookup.
                        if (cboCalrivanStemMaterial.SelectedIndex != -1)
                        {
                            cboCalrivanStemMaterial.SelectedIndex = 0;
                            FindInCombo(ref cboCalrivanStemMaterial, ValveConfigStore.Instance().StemMaterialID);

                            // This series list is wider than the one in
                            // checkConditionNaceCompliance: besides 209, 218, 223 to 226, 229 and
                            // 231 it adds 201 to 203, 208, 222, 227, 230, 232 and 248. Example:
                            // series 201 ends with FindInCombo(118), while series 205 stops after
                            // the stored stem ID lookup.
                            if (ValveConfigStore.Instance().ValveSeriesID == 209 || ValveConfigStore.Instance().ValveSeriesID == 218 || ValveConfigStore.Instance().ValveSeriesID == 223 ||
                                ValveConfigStore.Instance().ValveSeriesID == 224 || ValveConfigStore.Instance().ValveSeriesID == 225 || ValveConfigStore.Instance().ValveSeriesID == 226 ||
                                ValveConfigStore.Instance().ValveSeriesID == 229 ||
                                ValveConfigStore.Instance().ValveSeriesID == 230 || ValveConfigStore.Instance().ValveSeriesID == 248 || ValveConfigStore.Instance().ValveSeriesID == 231 ||
                               ValveConfigStore.Instance().ValveSeriesID == 227 || ValveConfigStore.Instance().ValveSeriesID == 201 || ValveConfigStore.Instance().ValveSeriesID == 202 ||
                               ValveConfigStore.Instance().ValveSeriesID == 222 || ValveConfigStore.Instance().ValveSeriesID == 208 || ValveConfigStore.Instance().ValveSeriesID == 203 ||
                               ValveConfigStore.Instance().ValveSeriesID == 232)
                            {
                                if (ValveConfigStore.Instance().NaceComplianceID == 102)
                                    FindInCombo(ref cboCalrivanStemMaterial, 118);
                            }
                        }

                        // The other parts go to index 0 rather than to their stored IDs, and body
                        // seals is left out here as in the compliance 101 path.
                        if (cboCalrivanDiscMaterial.SelectedIndex != -1)
                        {
                            cboCalrivanDiscMaterial.SelectedIndex = 0;
                        }

                        if (cboCalrivanSeatMaterial.SelectedIndex != -1)
                        {
                            cboCalrivanSeatMaterial.SelectedIndex = 0;
                        }

                        if (cboCalrivanDiscSeals.SelectedIndex != -1)
                        {
                            cboCalrivanDiscSeals.SelectedIndex = 0;
                        }
                        if (cboCalrivanStemBushing.SelectedIndex != -1)
                        {
                            cboCalrivanStemBushing.SelectedIndex = 0;
                        }
                        if (cboCalrivanBodyBolting.SelectedIndex != -1)
                        {
                            cboCalrivanBodyBolting.SelectedIndex = 0;
                        }
                        if (cboCalrivanLiner.SelectedIndex != -1)
                        {
                            cboCalrivanLiner.SelectedIndex = 0;
                        }
                        if (cboCalrivanSteamPacking.SelectedIndex != -1)
                        {
                            cboCalrivanSteamPacking.SelectedIndex = 0;
                        }
                        if (cboCalrivanStemSeals.SelectedIndex != -1)
                        {
                            cboCalrivanStemSeals.SelectedIndex = 0;
                        }

                    }
                }
            }
            catch (Exception e)
            {
                frmMsgBox.Show("frmMaterial: checkConditionNaceCompliance - " + e.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        /// <summary>
        /// Applies only to series 240 to 247 with SeatTypeID 102. Each of stem material, disc
        /// material, seat material, body bolting and stem packing that has a selection goes back to
        /// index 0. Disc seals, stem bushing, liner, stem seals and body seals keep their
        /// selections.
        /// </summary>
        public void SetMaterial_OnSeatTypeChange()
        {
            try
            {
                if (ValveConfigStore.Instance().ValveSeriesID == 240 ||
                   ValveConfigStore.Instance().ValveSeriesID == 241 ||
                   ValveConfigStore.Instance().ValveSeriesID == 242 ||
                   ValveConfigStore.Instance().ValveSeriesID == 243 ||
                   ValveConfigStore.Instance().ValveSeriesID == 244 ||
                   ValveConfigStore.Instance().ValveSeriesID == 245 ||
                   ValveConfigStore.Instance().ValveSeriesID == 246 ||
                   ValveConfigStore.Instance().ValveSeriesID == 247)
                {
                    if (ValveConfigStore.Instance().SeatTypeID == 102)
                    {
                        // A selection implies at least one item, so this guard also ensures index
                        // 0 exists before it is assigned.
                        if (cboCalrivanStemMaterial.SelectedIndex != -1)
                        {
                            cboCalrivanStemMaterial.SelectedIndex = 0;
                        }

                        if (cboCalrivanDiscMaterial.SelectedIndex != -1)
                        {
                            cboCalrivanDiscMaterial.SelectedIndex = 0;
                        }
                        if (cboCalrivanSeatMaterial.SelectedIndex != -1)
                        {
                            cboCalrivanSeatMaterial.SelectedIndex = 0;
                        }

                        if (cboCalrivanBodyBolting.SelectedIndex != -1)
                        {
                            cboCalrivanBodyBolting.SelectedIndex = 0;
                        }
                        if (cboCalrivanSteamPacking.SelectedIndex != -1)
                        {
                            cboCalrivanSteamPacking.SelectedIndex = 0;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                frmMsgBox.Show("frmMaterial: checkConditionNaceCompliance - " + e.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
    }
}
