/*
 * Reloads the material form's dependent lists row by row from dtMain, using a Dependency table
 * lookup and the current and Previous values held in ValveConfigStore, then copies the sizing
 * form's material selections back onto this form. Control splits once on brand. Inside each half
 * an else-if chain picks at most one branch per row, so the order of the tests decides which
 * loaders run. PopulateDepSelCombo, PopulateOtherDepCombo and PopulateNonDepSelCombo each take the
 * row's AttributeID, and PopulateDepSelCombo also gets the shared dtMain by reference. State is
 * shared through the squery field, ValveConfigStore.Instance(), clsObjectClass's global objects
 * and the sizing form's combo boxes, so those values must be set before this runs.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using melvoLin;
using OVT.CustomControls;
using MelvaRo.Classes;

namespace MelvaRo.Forms
{
    public partial class frmMaterial : Form
    {
        #region "Public Methods"

        /// <summary>
        /// Refreshes the material lists after earlier screens may have changed the valve setup. For
        /// each attribute row in dtMain it reads that attribute's dependent attribute ID for the
        /// current valve series. It then compares each "Previous" value in ValveConfigStore with
        /// the current one and reloads only the lists tied to what changed. Finally it restores the
        /// body and seat choices from the sizing form. The OTHER brand uses cboBodyMaterial and
        /// cboSeatMaterial, and every other brand goes to the Calrivan branch and its controls.
        /// </summary>
        public void tempCmbBody()
        {
            // Brand is read from ValveConfigStore. Only the exact OTHER value takes this first
            // half, and every other brand value, Calrivan or not, runs the second half.
            if (ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.OTHER))
            {
                try
                {
                    // SBodyMaterial holds the DependentAttrID text returned for the current row,
                    // which is not necessarily a body material, and it is overwritten on every
                    // pass of the loop.
                    string SBodyMaterial = string.Empty;

                    // A null table ends the method quietly because the return sits inside the try.
                    // No message is shown and no selection is restored.
                    if (dtMain == null)
                    {
                        return;
                    }
                    // An empty table skips the whole block, including the copy of body and seat
                    // selections at the end, so those combos keep whatever they held.
                    if (dtMain.Rows.Count > 0)
                    {
                        // Each row gets one Dependency lookup and then at most one branch of the
                        // chain below. Rows.Count is read again on every pass, so the loop follows
                        // dtMain as it stands after the loaders have had it by reference.
                        for (int i = 0; i < dtMain.Rows.Count; i++)
                        {
                            // squery is a form field that is cleared and rebuilt for each row, so
                            // after the loop it holds the last row's query.
                            squery = "";
                            // The row's AttributeID and the global series ID are spliced into the
                            // text. For AttributeID 113 and series 105 the query reads
                            // DependentAttrID where AttributeID = 113 AND ValveModelID = 105.
                            squery = "SELECT DependentAttrID FROM Dependency WHERE AttributeID = " + dtMain.Rows[i]["AttributeID"]?.ToString() + " AND ValveModelID = " + clsObjectClass.objclmelvoLinVeriables.iValveSeriesId.ToString();
                            // The lookup result becomes a string, so the tests below compare text
                            // such as "107" or "-1". A result matching none of the listed IDs
                            // fails every test that needs a specific dependent ID.
                            SBodyMaterial = Convert.ToString(clsObjectClass.objclsCommon.GetQueryValue(squery, clsObjectClass.objclmelvoLinVeriables.sInputConnString));

                            // Only the first true test runs. Example: take a row with dependent ID
                            // "111", body material unchanged, end connection changed and series
                            // 107. It fails this test, the seat test and the 105/106 test, then
                            // lands in the end connection branch, which reloads only that row's
                            // dependent list.
                            if (ValveConfigStore.Instance().PreviousBodyMaterialID != ValveConfigStore.Instance().BodyMaterialId && (SBodyMaterial == "107" || SBodyMaterial == "111"))
                            {
                                // This branch reloads the dependent list only, and
                                // PopulateOtherDepCombo is not called, unlike in the temperature
                                // and pressure branches.
                                PopulateDepSelCombo(ref dtMain, Convert.ToString(dtMain.Rows[i]["AttributeID"]));
                            }
                            else if (ValveConfigStore.Instance().PreviousSeatMaterialID != ValveConfigStore.Instance().SeatMaterialID && SBodyMaterial == "113")
                            {
                                // A seat material change reaches only rows whose dependent ID is
                                // "113", and only when the body test above did not already take
                                // the row.
                                PopulateDepSelCombo(ref dtMain, Convert.ToString(dtMain.Rows[i]["AttributeID"]));
                            }
                            else if ((clsObjectClass.objclmelvoLinVeriables.iValveSeriesId == 105 || clsObjectClass.objclmelvoLinVeriables.iValveSeriesId == 106) && SBodyMaterial == "108")
                            {
                                // Series 105 and 106 reload rows with dependent ID "108" on every
                                // call. No Previous value is compared, so this runs even when
                                // nothing changed.
                                PopulateDepSelCombo(ref dtMain, Convert.ToString(dtMain.Rows[i]["AttributeID"]));
                            }
                            else if (ValveConfigStore.Instance().PreviousEndConnectionID != ValveConfigStore.Instance().EndConnID && (clsObjectClass.objclmelvoLinVeriables.iValveSeriesId == 107 || clsObjectClass.objclmelvoLinVeriables.iValveSeriesId == 108 || clsObjectClass.objclmelvoLinVeriables.iValveSeriesId == 109 || clsObjectClass.objclmelvoLinVeriables.iValveSeriesId == 105) && SBodyMaterial == "111")
                            {
                                // Series 105 is listed here too, but a series 105 row with
                                // dependent "108" is already taken above. This branch therefore
                                // sees only dependent "111" rows whose body material did not
                                // change.
                                PopulateDepSelCombo(ref dtMain, Convert.ToString(dtMain.Rows[i]["AttributeID"]));
                            }
                            else if ((ValveConfigStore.Instance().PreviousMinTemp != ValveConfigStore.Instance().MinTemp || ValveConfigStore.Instance().PreviousMaxTemp != ValveConfigStore.Instance().MaxTemp) && Convert.ToString(dtMain.Rows[i]["AttributeID"]) == "113")
                            {
                                // From here the tests look at the row's own AttributeID rather
                                // than its dependent ID. A "-1" lookup result sends the row to the
                                // non-dependent loader. Any other text reloads the dependent list
                                // and then the other dependent lists for the same attribute.
                                if (SBodyMaterial != "-1")
                                {
                                    PopulateDepSelCombo(ref dtMain, Convert.ToString(dtMain.Rows[i]["AttributeID"]));
                                    // PopulateOtherDepCombo runs after PopulateDepSelCombo, so it
                                    // sees dtMain as that loader left it.
                                    PopulateOtherDepCombo(Convert.ToString(dtMain.Rows[i]["AttributeID"]));
                                }
                                else
                                {
                                    // For a "-1" result only PopulateNonDepSelCombo runs, and
                                    // PopulateOtherDepCombo is not called.
                                    PopulateNonDepSelCombo(ref dtMain, Convert.ToString(dtMain.Rows[i]["AttributeID"]));
                                }
                            }
                            else if ((ValveConfigStore.Instance().PreviousShutOffPress != ValveConfigStore.Instance().ShutoffPressure || ValveConfigStore.Instance().PreviousDesignPress != ValveConfigStore.Instance().DesignPressure) && (Convert.ToString(dtMain.Rows[i]["AttributeID"]) == "131" || Convert.ToString(dtMain.Rows[i]["AttributeID"]) == "132" || Convert.ToString(dtMain.Rows[i]["AttributeID"]) == "113"))
                            {
                                // Attribute 113 appears in both this pressure test and the
                                // temperature test above. When temperature changed, the earlier
                                // branch takes it, so this branch handles 113 only for
                                // pressure-only changes, and 131 or 132 for any shutoff or design
                                // pressure change not taken above.
                                if (SBodyMaterial != "-1")
                                {
                                    PopulateDepSelCombo(ref dtMain, Convert.ToString(dtMain.Rows[i]["AttributeID"]));
                                    PopulateOtherDepCombo(Convert.ToString(dtMain.Rows[i]["AttributeID"]));
                                }
                                else
                                {
                                    PopulateNonDepSelCombo(ref dtMain, Convert.ToString(dtMain.Rows[i]["AttributeID"]));
                                }
                            }
                            else if ((ValveConfigStore.Instance().PreviousFireSafeValveID != ValveConfigStore.Instance().FireSafeValveID && Convert.ToString(dtMain.Rows[i]["AttributeID"]) == "133") || Convert.ToString(dtMain.Rows[i]["AttributeID"]) == "113" || Convert.ToString(dtMain.Rows[i]["AttributeID"]) == "131")
                            {
                                if (ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.CALRIVAN) && (ValveConfigStore.Instance().ValveSeriesID == 209 || ValveConfigStore.Instance().ValveSeriesID == 218 || ValveConfigStore.Instance().ValveSeriesID == 223 || ValveConfigStore.Instance().ValveSeriesID == 224 || ValveConfigStore.Instance().ValveSeriesID == 225 || ValveConfigStore.Instance().ValveSeriesID == 226 || ValveConfigStore.Instance().ValveSeriesID == 231 || ValveConfigStore.Instance().ValveSeriesID == 229 || ValveConfigStore.Instance().ValveSeriesID == 232 || ValveConfigStore.Instance().ValveSeriesID == 233 || ValveConfigStore.Instance().ValveSeriesID == 234))
                                {
                                    if (SBodyMaterial != "-1")
                                    {
                                        PopulateDepSelCombo(ref dtMain, Convert.ToString(dtMain.Rows[i]["AttributeID"]));
                                        PopulateOtherDepCombo(Convert.ToString(dtMain.Rows[i]["AttributeID"]));
                                    }
                                    else
                                    {
                                        PopulateNonDepSelCombo(ref dtMain, Convert.ToString(dtMain.Rows[i]["AttributeID"]));
                                    }
                                }

                                // The test above is true for any row with AttributeID 113 or 131
                                // that no earlier branch took, whether or not anything changed;
                                // only attribute 133 needs a changed fire-safe value. Such rows
                                // are reloaded on every call through this path.
                                if (SBodyMaterial != "-1")
                                {
                                    PopulateDepSelCombo(ref dtMain, Convert.ToString(dtMain.Rows[i]["AttributeID"]));
                                    PopulateOtherDepCombo(Convert.ToString(dtMain.Rows[i]["AttributeID"]));
                                }
                                else
                                {
                                    PopulateNonDepSelCombo(ref dtMain, Convert.ToString(dtMain.Rows[i]["AttributeID"]));
                                }
                            }
                            else if (ValveConfigStore.Instance().PreviousFireSafeValveID != ValveConfigStore.Instance().FireSafeValveID && (ValveConfigStore.Instance().ValveSeriesID == 101 || ValveConfigStore.Instance().ValveSeriesID == 102 || ValveConfigStore.Instance().ValveSeriesID == 103 || ValveConfigStore.Instance().ValveSeriesID == 104))
                            {
                                // Series 101 to 104 reload any remaining row when the fire-safe
                                // value changed, whatever its attribute. ValveSeriesID is read
                                // here from ValveConfigStore, while the query and the other series
                                // tests read iValveSeriesId from the global object.
                                if (SBodyMaterial != "-1")
                                {
                                    PopulateDepSelCombo(ref dtMain, Convert.ToString(dtMain.Rows[i]["AttributeID"]));
                                    PopulateOtherDepCombo(Convert.ToString(dtMain.Rows[i]["AttributeID"]));
                                }
                                else
                                {
                                    PopulateNonDepSelCombo(ref dtMain, Convert.ToString(dtMain.Rows[i]["AttributeID"]));
                                }
                            }
                            else if ((clsObjectClass.objclmelvoLinVeriables.iValveSeriesId == 110 || clsObjectClass.objclmelvoLinVeriables.iValveSeriesId == 248) && ValveConfigStore.Instance().PreviousNaceComplianceID != ValveConfigStore.Instance().NaceComplianceID)
                            {
                                // When series 110 or 248 has a NACE change, the chain stops in
                                // this branch even if the inner test fails, so the rating branch
                                // below is not tried for that row. Only series 110 rows whose
                                // dependent ID is "107" or "104" are reloaded, and a series 248
                                // row gets no reload here.
                                if (ValveConfigStore.Instance().PreviousNaceComplianceID != ValveConfigStore.Instance().NaceComplianceID && clsObjectClass.objclmelvoLinVeriables.iValveSeriesId == 110 && (SBodyMaterial == "107" || SBodyMaterial == "104"))
                                {
                                    if (SBodyMaterial != "-1")
                                    {
                                        PopulateDepSelCombo(ref dtMain, Convert.ToString(dtMain.Rows[i]["AttributeID"]));
                                        PopulateOtherDepCombo(Convert.ToString(dtMain.Rows[i]["AttributeID"]));
                                    }
                                    else
                                    {
                                        PopulateNonDepSelCombo(ref dtMain, Convert.ToString(dtMain.Rows[i]["AttributeID"]));
                                    }
                                }
                            }
                            else if ((clsObjectClass.objclmelvoLinVeriables.iValveSeriesId == 110 || clsObjectClass.objclmelvoLinVeriables.iValveSeriesId == 248) && ValveConfigStore.Instance().PreviousRatingID != ValveConfigStore.Instance().RatingID && SBodyMaterial == "110")
                            {
                                // This branch is reached only when no NACE change took the row.
                                // Series 110 or 248 with a changed rating reloads rows whose
                                // dependent ID is "110", dependent list only.
                                PopulateDepSelCombo(ref dtMain, Convert.ToString(dtMain.Rows[i]["AttributeID"]));
                            }
                        }

                        // The sizing form's body choice is copied after the loop, so it replaces
                        // any selection the reloads left behind. The value goes through
                        // Convert.ToString, so a null selection becomes an empty string.
                        cboBodyMaterial.SelectedValue = Convert.ToString(clsObjectClass.objfrmSizingSelection.cboBodyMaterial.SelectedValue);
                        // The value "100" brings in the free-text box instead. It is filled from
                        // CustomBodyMaterial, raised above the other controls, focused and tinted
                        // with RGB 255, 215, 150.
                        if (Convert.ToString(cboBodyMaterial.SelectedValue) == "100")
                        {
                            txtBodyMaterial.Text = ValveConfigStore.Instance().CustomBodyMaterial;
                            txtBodyMaterial.BringToFront();
                            txtBodyMaterial.Focus();
                            txtBodyMaterial.BackColor = Color.FromArgb(255, 215, 150);
                        }

                        // Seat is handled after body, so when both selections are "100" the seat
                        // text box takes focus last and keeps it.
                        cboSeatMaterial.SelectedValue = Convert.ToString(clsObjectClass.objfrmSizingSelection.cboSeatMaterial.SelectedValue);
                        if (Convert.ToString(cboSeatMaterial.SelectedValue) == "100")
                        {
                            // The seat text comes from CustomSeatMaterial, which is separate from
                            // the body's custom text.
                            txtSeatMaterial.Text = ValveConfigStore.Instance().CustomSeatMaterial;
                            txtSeatMaterial.BringToFront();
                            txtSeatMaterial.Focus();
                            txtSeatMaterial.BackColor = Color.FromArgb(255, 215, 150);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // An exception in the loop or the restore ends the method with an error box
                    // naming tempCmbBody. Reloads already done for earlier rows are kept, and
                    // later rows are not processed.
                    frmMsgBox.Show("frmMaterial: tempCmbBody - " + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
                }
            }
            #region Calrivan Brand
            else
            {
                // This half runs for every brand except OTHER. Several inner tests check for
                // CALRIVAN themselves, so for any third brand those inner blocks do nothing while
                // the rest of the chain still applies.
                try
                {
                    string SBodyMaterial = string.Empty;

                    // As in the first half, a null table returns without a message or a selection
                    // restore.
                    if (dtMain == null)
                    {
                        return;
                    }
                    // An empty table skips both the loop and the Calrivan body restore.
                    if (dtMain.Rows.Count > 0)
                    {
                        for (int i = 0; i < dtMain.Rows.Count; i++)
                        {
                            squery = "";
                            // This is the same per-row Dependency lookup as in the OTHER half,
                            // keyed by the row's AttributeID and iValveSeriesId.
                            squery = "SELECT DependentAttrID FROM Dependency WHERE AttributeID = " + dtMain.Rows[i]["AttributeID"]?.ToString() + " AND ValveModelID = " + clsObjectClass.objclmelvoLinVeriables.iValveSeriesId.ToString();
                            SBodyMaterial = Convert.ToString(clsObjectClass.objclsCommon.GetQueryValue(squery, clsObjectClass.objclmelvoLinVeriables.sInputConnString));

                            // A body material change with dependent ID "107" reloads both the
                            // dependent list and the other dependent lists. The OTHER half reloads
                            // only the dependent list in this case.
                            if (ValveConfigStore.Instance().PreviousBodyMaterialID != ValveConfigStore.Instance().BodyMaterialId && SBodyMaterial == "107")
                            {
                                PopulateDepSelCombo(ref dtMain, Convert.ToString(dtMain.Rows[i]["AttributeID"]));
                                PopulateOtherDepCombo(Convert.ToString(dtMain.Rows[i]["AttributeID"]));
                            }
                                
                            else if (ValveConfigStore.Instance().PreviousValveSizeID != ValveConfigStore.Instance().ValveSize && SBodyMaterial == "113")
                            {
                                // A valve size change reaches rows whose dependent ID is "113".
                                // Rows with dependent "108" and a size change fall further down,
                                // to the series 201, 202 or 203 branch.
                                PopulateDepSelCombo(ref dtMain, Convert.ToString(dtMain.Rows[i]["AttributeID"]));
                            }
                            else if ((clsObjectClass.objclmelvoLinVeriables.iValveSeriesId == 203 || clsObjectClass.objclmelvoLinVeriables.iValveSeriesId == 201 || clsObjectClass.objclmelvoLinVeriables.iValveSeriesId == 204)
                                    && (SBodyMaterial == "108" && SBodyMaterial == "107" && SBodyMaterial == "131"))
                                {
                                    PopulateDepSelCombo(ref dtMain, Convert.ToString(dtMain.Rows[i]["AttributeID"]));
                                }
                                else if ((clsObjectClass.objclmelvoLinVeriables.iValveSeriesId == 203 || clsObjectClass.objclmelvoLinVeriables.iValveSeriesId == 201 || clsObjectClass.objclmelvoLinVeriables.iValveSeriesId == 202) && SBodyMaterial == "108" && (ValveConfigStore.Instance().PreviousValveSizeID != ValveConfigStore.Instance().ValveSize))
                                {
                                    // Series 201, 202 or 203 with dependent "108" and a changed
                                    // valve size reloads both the dependent and the other
                                    // dependent lists. Example: series 202, dependent "108", size
                                    // changed; the tests above need "107", "113" or other series
                                    // and fail, so this branch runs.
                                    PopulateDepSelCombo(ref dtMain, Convert.ToString(dtMain.Rows[i]["AttributeID"]));
                                    PopulateOtherDepCombo(Convert.ToString(dtMain.Rows[i]["AttributeID"]));
                                }
                                else if ((((clsObjectClass.objclmelvoLinVeriables.iValveSeriesId == 211 || clsObjectClass.objclmelvoLinVeriables.iValveSeriesId == 203 || clsObjectClass.objclmelvoLinVeriables.iValveSeriesId == 210 || clsObjectClass.objclmelvoLinVeriables.iValveSeriesId == 249 || clsObjectClass.objclmelvoLinVeriables.iValveSeriesId == 250) && (SBodyMaterial == "108"))
                                    || ((SBodyMaterial == "107") || (SBodyMaterial == "131")) || (SBodyMaterial == "132")))
                                {
                                    // This test is true for any row whose dependent ID is "107",
                                    // "131" or "132", whatever the series and whether or not
                                    // anything changed, plus dependent "108" for the listed
                                    // series. Rows that get this far with those IDs stop here and
                                    // never reach the temperature, pressure or fire-safe branches
                                    // below.
                                    PopulateDepSelCombo(ref dtMain, Convert.ToString(dtMain.Rows[i]["AttributeID"]));
                                }
                            else if (clsObjectClass.objclmelvoLinVeriables.iValveSeriesId == 204 || (clsObjectClass.objclmelvoLinVeriables.iValveSeriesId == 203 && (SBodyMaterial == "129") && (ValveConfigStore.Instance().PreviousPressRatingID != ValveConfigStore.Instance().PressRatingID)))
                                {
                                    // Series 204 sends every row not yet taken to this branch with
                                    // no change test, so for series 204 none of the later branches
                                    // run. Series 203 comes here only for dependent "129" with a
                                    // changed pressure rating.
                                    if (SBodyMaterial != "-1")
                                    {
                                        PopulateDepSelCombo(ref dtMain, Convert.ToString(dtMain.Rows[i]["AttributeID"]));
                                        PopulateOtherDepCombo(Convert.ToString(dtMain.Rows[i]["AttributeID"]));
                                    }
                                    else
                                    {
                                        PopulateNonDepSelCombo(ref dtMain, Convert.ToString(dtMain.Rows[i]["AttributeID"]));
                                    }
                                }
                            else if ((ValveConfigStore.Instance().PreviousMinTemp != ValveConfigStore.Instance().MinTemp || ValveConfigStore.Instance().PreviousMaxTemp != ValveConfigStore.Instance().MaxTemp) && Convert.ToString(dtMain.Rows[i]["AttributeID"]) == "113")
                            {
                                // This follows the same temperature rule as the OTHER half, keyed
                                // on the row's own AttributeID 113. A "-1" lookup result uses the
                                // non-dependent loader.
                                if (SBodyMaterial != "-1")
                                {
                                    PopulateDepSelCombo(ref dtMain, Convert.ToString(dtMain.Rows[i]["AttributeID"]));
                                    PopulateOtherDepCombo(Convert.ToString(dtMain.Rows[i]["AttributeID"]));
                                }
                                else
                                {
                                    PopulateNonDepSelCombo(ref dtMain, Convert.ToString(dtMain.Rows[i]["AttributeID"]));
                                }
                            }
                            else if ((ValveConfigStore.Instance().PreviousShutOffPress != ValveConfigStore.Instance().ShutoffPressure || ValveConfigStore.Instance().PreviousDesignPress != ValveConfigStore.Instance().DesignPressure) && (Convert.ToString(dtMain.Rows[i]["AttributeID"]) == "131" || Convert.ToString(dtMain.Rows[i]["AttributeID"]) == "132" || Convert.ToString(dtMain.Rows[i]["AttributeID"]) == "113"))
                            {
                                // This follows the same pressure rule as the OTHER half for
                                // attributes 131, 132 and 113, once the temperature branch above
                                // has not taken the row.
                                if (SBodyMaterial != "-1")
                                {
                                    PopulateDepSelCombo(ref dtMain, Convert.ToString(dtMain.Rows[i]["AttributeID"]));
                                    PopulateOtherDepCombo(Convert.ToString(dtMain.Rows[i]["AttributeID"]));
                                }
                                else
                                {
                                    PopulateNonDepSelCombo(ref dtMain, Convert.ToString(dtMain.Rows[i]["AttributeID"]));
                                }
                            }
                            else if ((ValveConfigStore.Instance().PreviousFireSafeValveID != ValveConfigStore.Instance().FireSafeValveID && Convert.ToString(dtMain.Rows[i]["AttributeID"]) == "123") || (Convert.ToString(dtMain.Rows[i]["AttributeID"]) == "133" || Convert.ToString(dtMain.Rows[i]["AttributeID"]) == "113") || Convert.ToString(dtMain.Rows[i]["AttributeID"]) == "131")
                            {
                                // The outer test holds for attributes 133, 113 and 131 on any
                                // call, and for 123 only when the fire-safe value changed. The
                                // reload then happens only for the CALRIVAN brand and the listed
                                // series. Otherwise the row is left alone, and because the chain
                                // ends here no later branch is tried for it.
                                if (ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.CALRIVAN) && (ValveConfigStore.Instance().ValveSeriesID == 209 || ValveConfigStore.Instance().ValveSeriesID == 218 || ValveConfigStore.Instance().ValveSeriesID == 223 || ValveConfigStore.Instance().ValveSeriesID == 224 || ValveConfigStore.Instance().ValveSeriesID == 231 || ValveConfigStore.Instance().ValveSeriesID == 229 || ValveConfigStore.Instance().ValveSeriesID == 232 || ValveConfigStore.Instance().ValveSeriesID == 233 || ValveConfigStore.Instance().ValveSeriesID == 234 || ValveConfigStore.Instance().ValveSeriesID == 240 || ValveConfigStore.Instance().ValveSeriesID == 241 || ValveConfigStore.Instance().ValveSeriesID == 242 || ValveConfigStore.Instance().ValveSeriesID == 243 || ValveConfigStore.Instance().ValveSeriesID == 244 || ValveConfigStore.Instance().ValveSeriesID == 245 || ValveConfigStore.Instance().ValveSeriesID == 246 || ValveConfigStore.Instance().ValveSeriesID == 247))
                                {
                                    if (SBodyMaterial != "-1")
                                    {
                                        PopulateDepSelCombo(ref dtMain, Convert.ToString(dtMain.Rows[i]["AttributeID"]));
                                        PopulateOtherDepCombo(Convert.ToString(dtMain.Rows[i]["AttributeID"]));
                                    }
                                    else
                                    {
                                        PopulateNonDepSelCombo(ref dtMain, Convert.ToString(dtMain.Rows[i]["AttributeID"]));
                                    }
                                }
                            }
                            else if (ValveConfigStore.Instance().PrevSeatTypeID != ValveConfigStore.Instance().SeatTypeID && Convert.ToString(dtMain.Rows[i]["AttributeID"]) == "132")
                            {
                                // Seat type, body material and valve size changes each have their
                                // own branch for attribute 132, all gated on CALRIVAN and the same
                                // eight series. The first of these with a changed value takes the
                                // row.
                                if (ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.CALRIVAN) && (ValveConfigStore.Instance().ValveSeriesID == 209 || ValveConfigStore.Instance().ValveSeriesID == 218 || ValveConfigStore.Instance().ValveSeriesID == 223 || ValveConfigStore.Instance().ValveSeriesID == 224 || ValveConfigStore.Instance().ValveSeriesID == 225 || ValveConfigStore.Instance().ValveSeriesID == 226 || ValveConfigStore.Instance().ValveSeriesID == 229 || ValveConfigStore.Instance().ValveSeriesID == 231))
                                {
                                    if (SBodyMaterial != "-1")
                                    {
                                        PopulateDepSelCombo(ref dtMain, Convert.ToString(dtMain.Rows[i]["AttributeID"]));
                                        PopulateOtherDepCombo(Convert.ToString(dtMain.Rows[i]["AttributeID"]));
                                    }
                                    else
                                    {
                                        PopulateNonDepSelCombo(ref dtMain, Convert.ToString(dtMain.Rows[i]["AttributeID"]));
                                    }
                                }
                            }
                            else if (ValveConfigStore.Instance().PreviousBodyMaterialID != ValveConfigStore.Instance().BodyMaterialId && Convert.ToString(dtMain.Rows[i]["AttributeID"]) == "132")
                            {
                                // This branch is reached for attribute 132 only when the seat type
                                // is unchanged. A row whose seat type and body material both
                                // changed is reloaded once, by the seat type branch.
                                if (ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.CALRIVAN) && (ValveConfigStore.Instance().ValveSeriesID == 209 || ValveConfigStore.Instance().ValveSeriesID == 218 || ValveConfigStore.Instance().ValveSeriesID == 223 || ValveConfigStore.Instance().ValveSeriesID == 224 || ValveConfigStore.Instance().ValveSeriesID == 225 || ValveConfigStore.Instance().ValveSeriesID == 226 || ValveConfigStore.Instance().ValveSeriesID == 229 || ValveConfigStore.Instance().ValveSeriesID == 231))
                                {
                                    if (SBodyMaterial != "-1")
                                    {
                                        PopulateDepSelCombo(ref dtMain, Convert.ToString(dtMain.Rows[i]["AttributeID"]));
                                        PopulateOtherDepCombo(Convert.ToString(dtMain.Rows[i]["AttributeID"]));
                                    }
                                    else
                                    {
                                        PopulateNonDepSelCombo(ref dtMain, Convert.ToString(dtMain.Rows[i]["AttributeID"]));
                                    }
                                }
                            }
                            else if (ValveConfigStore.Instance().PreviousValveSizeID != ValveConfigStore.Instance().ValveSize && Convert.ToString(dtMain.Rows[i]["AttributeID"]) == "132")
                            {
                                // This is the last attribute 132 case, reached when only the valve
                                // size changed among the three.
                                if (ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.CALRIVAN) && (ValveConfigStore.Instance().ValveSeriesID == 209 || ValveConfigStore.Instance().ValveSeriesID == 218 || ValveConfigStore.Instance().ValveSeriesID == 223 || ValveConfigStore.Instance().ValveSeriesID == 224 || ValveConfigStore.Instance().ValveSeriesID == 225 || ValveConfigStore.Instance().ValveSeriesID == 226 || ValveConfigStore.Instance().ValveSeriesID == 229 || ValveConfigStore.Instance().ValveSeriesID == 231))
                                {
                                    if (SBodyMaterial != "-1")
                                    {
                                        PopulateDepSelCombo(ref dtMain, Convert.ToString(dtMain.Rows[i]["AttributeID"]));
                                        PopulateOtherDepCombo(Convert.ToString(dtMain.Rows[i]["AttributeID"]));
                                    }
                                    else
                                    {
                                        PopulateNonDepSelCombo(ref dtMain, Convert.ToString(dtMain.Rows[i]["AttributeID"]));
                                    }
                                }
                            }
                            else
                            {
                                // Rows that matched no branch above end here. They are reloaded
                                // only when temperature changed, the attribute is 123 or 132 and
                                // the series is one of the eight listed; unlike the branches
                                // above, this has no brand test.
                                if ((ValveConfigStore.Instance().PreviousMinTemp != ValveConfigStore.Instance().MinTemp || ValveConfigStore.Instance().PreviousMaxTemp != ValveConfigStore.Instance().MaxTemp) && (Convert.ToString(dtMain.Rows[i]["AttributeID"]) == "123" || Convert.ToString(dtMain.Rows[i]["AttributeID"]) == "132")
                                    && (ValveConfigStore.Instance().ValveSeriesID == 209 || ValveConfigStore.Instance().ValveSeriesID == 218 || ValveConfigStore.Instance().ValveSeriesID == 223 || ValveConfigStore.Instance().ValveSeriesID == 224 || ValveConfigStore.Instance().ValveSeriesID == 225 || ValveConfigStore.Instance().ValveSeriesID == 226 || ValveConfigStore.Instance().ValveSeriesID == 229 || ValveConfigStore.Instance().ValveSeriesID == 231))
                                {
                                    if (SBodyMaterial != "-1")
                                    {
                                        PopulateDepSelCombo(ref dtMain, Convert.ToString(dtMain.Rows[i]["AttributeID"]));
                                        PopulateOtherDepCombo(Convert.ToString(dtMain.Rows[i]["AttributeID"]));
                                    }
                                    else
                                    {
                                        PopulateNonDepSelCombo(ref dtMain, Convert.ToString(dtMain.Rows[i]["AttributeID"]));
                                    }
                                }
                            }

                        }

                        // The Calrivan body choice is copied from the sizing form after all
                        // reloads, for the same reason as in the OTHER brand branch. No seat
                        // material is restored on this path.
                        cboCalrivanBodyMaterial.SelectedValue = Convert.ToString(clsObjectClass.objfrmSizingSelection.cboCalrivanBodyMaterial.SelectedValue);
                        // As in the OTHER half, "100" shows the custom text box filled from
                        // CustomBodyMaterial, and here the combo is also sent back. Any other
                        // value brings the combo forward and the text box back, so the two
                        // controls trade places on each call.
                        if (Convert.ToString(cboCalrivanBodyMaterial.SelectedValue) == "100")
                        {
                            txtCalrivanBodyMaterial.Text = ValveConfigStore.Instance().CustomBodyMaterial;
                            txtCalrivanBodyMaterial.BringToFront();
                            cboCalrivanBodyMaterial.SendToBack();
                            txtCalrivanBodyMaterial.Focus();
                            txtCalrivanBodyMaterial.BackColor = Color.FromArgb(255, 215, 150);
                        }
                        else
                        {
                            cboCalrivanBodyMaterial.BringToFront();
                            txtCalrivanBodyMaterial.SendToBack();
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Error handling matches the OTHER half: the message names tempCmbBody, and
                    // rows after the failing one are skipped.
                    frmMsgBox.Show("frmMaterial: tempCmbBody - " + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
                }
            }
            #endregion
        }
        #endregion
    }
}
