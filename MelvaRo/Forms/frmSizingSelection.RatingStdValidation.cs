/*
 * Narrows the valve rating and body material choices on the sizing form so they match each other
 * and the current valve series, size, temperature and pressure.
 * ValidateRatingClassOnBodyMaterialChangeCalrivan reads the Calrivan combos and gets candidate
 * ratings from ValidateRatingStdCalrivan. It then rebinds the Calrivan rating combo and tries to
 * keep the previous selection. ValidateRatingStdElsaTo queries the rating tables, tests each body
 * material with AvailableANSI, rebinds cboBodyMaterial and in one branch cboRatingStd, and returns
 * the ratings for the chosen material. Both read form state such as the temperature fields,
 * Pressure, dsTemperature and the current combo selections.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using MelvaRo.Classes;
using C1.Win.C1Command;
using C1.Win.C1Input;

namespace MelvaRo.Forms
{
    public partial class frmSizingSelection : Form
	{
		/// <summary>
		/// Rebuilds the Calrivan rating list after a body material change. Nothing is rebound when
		/// the rating combo is hidden or has no selection, or when no candidate rows come back.
		/// </summary>
		public void ValidateRatingClassOnBodyMaterialChangeCalrivan()
		{
			// This value is captured before any rebinding so FindInCombo can restore it
			// afterwards. A null SelectedValue converts to 0.
			int brayselectedRatingTemp = Convert.ToInt32(cboCalrivanRating.SelectedValue);
			
			int iRatingStd = 0;
			int iBodyMaterial = 0;

			DataView dwBodyMaterial = new DataView();
			DataTable dtBodyMaterial = new DataTable();

			// The combos may be bound to a DataTable or a DataView. The as cast yields null for a
			// view, and the view is then turned into a standalone table with ToTable.
			dtBodyMaterial = cboCalrivanBodyMaterial.DataSource as DataTable;
			if (dtBodyMaterial == null)
			{
				dwBodyMaterial = (DataView)cboCalrivanBodyMaterial.DataSource;
				dtBodyMaterial = dwBodyMaterial.ToTable();
			}


			DataView dwRatingstd = new DataView();
			DataTable dtRatingStd = new DataTable();

			dtRatingStd = cboCalrivanRatingStd.DataSource as DataTable;
			if (dtRatingStd == null)
			{
				dwRatingstd = (DataView)cboCalrivanRatingStd.DataSource;
				dtRatingStd = dwRatingstd.ToTable();
			}

			DataTable newDataTable = new DataTable();

			if (cboCalrivanRating != null && cboCalrivanRating.Visible == true && cboCalrivanRating.SelectedValue != null)
            {
				iRatingStd = Convert.ToInt16(cboCalrivanRatingStd.SelectedValue);
				iBodyMaterial = Convert.ToInt32(cboCalrivanBodyMaterial.SelectedValue);

				if (cboCalrivanBodyMaterial.SelectedValue != null && dtBodyMaterial != null && dtRatingStd != null)
                {
					// Text that is empty or only a lone "." or "-" counts as no pressure yet.
					// newDataTable then stays an empty table, and the Rows.Count test below skips
					// all rebinding.
					if (txtDesignPress.Text != "" && txtDesignPress.Text != "." && txtDesignPress.Text != "-")
					{
						newDataTable = ValidateRatingStdCalrivan(dtBodyMaterial, iBodyMaterial, iRatingStd, dtRatingStd);
					}

					if (newDataTable.Rows.Count>0)
                    {
						if (cboCalrivanRating.DataSource != null)
						{
							
							DataTable dtNewDataTable = new DataTable();
							dtNewDataTable = cboCalrivanRating.DataSource as DataTable;

							// The combo is rebound only when ValueInDatable returns false for the
							// RatingID column. Otherwise the existing binding and selection are
							// kept.
							if (!ValueInDatable(ref newDataTable, dtNewDataTable, "RatingID"))
							{
								// DataSource is cleared before DisplayMember and ValueMember are
								// set, then reassigned so the combo rebinds with these columns. A
								// copy is bound because newDataTable is disposed at the end of
								// this method.
								cboCalrivanRating.DataSource = null;
								cboCalrivanRating.Text = string.Empty;
								cboCalrivanRating.DisplayMember = "RatingPrintDesc";
								cboCalrivanRating.ValueMember = "RatingID";
								cboCalrivanRating.DataSource = newDataTable.Copy();
							
								if (newDataTable.Rows.Count != 0)
									FindInCombo(ref cboCalrivanRating, brayselectedRatingTemp);
							
							}
						}
						else
						{
							clsObjectClass.objclsCommon.BindComboBox(ref cboCalrivanRating, newDataTable);
						}

						// For series 230 and 248, when the previous rating was 100, the combo's
						// enabled state is left as it is whatever the item count. For any other
						// rating or series, the combo is enabled and brought forward, then
						// disabled again if it has no items.
						if (melvoLin.ValveConfigStore.Instance().ValveSeriesID == (int)melvoLin.clmelvoLinVeriables.enumSeriesID.SERIES_230 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == (int)melvoLin.clmelvoLinVeriables.enumSeriesID.SERIES_248)
						{
							if (cboCalrivanRating.Items.Count == 1 && brayselectedRatingTemp == 100)
							{
							}
							else
							{
								if (brayselectedRatingTemp == 100)
								{

								}
								else
								{
									cboCalrivanRating.Enabled = true;
									cboCalrivanRating.BringToFront();

									if (cboCalrivanRating.Items.Count == 0)
										cboCalrivanRating.Enabled = false;

								}
							}
						}
						else
						{
							cboCalrivanRating.Enabled = true;
							cboCalrivanRating.BringToFront();

							if (cboCalrivanRating.Items.Count == 0)
								cboCalrivanRating.Enabled = false;
						}


					}
                }
				if (newDataTable != null)
				{
					newDataTable.Dispose();
					newDataTable = null;
				}
			}
		}

		/// <summary>
		/// Returns the rating rows that apply to the chosen body material, valve size and rating
		/// standard, and narrows the material combo along the way. If any step throws, a message
		/// box is shown and the table built so far is returned.
		/// </summary>
		public DataTable ValidateRatingStdElsaTo(DataTable dtBodyMaterial, int iBodyMaterialID, int iValveSize, int iRatingStd, DataTable dtRatingStd)
		{
			// These are the minimum and maximum temperature fields rounded to one decimal. They
			// are used only in the Temperature range filter of the body material queries.
			double dMinTempC = (Math.Round(dMINTemperatureInF, 1));
			double dMaxTempC = (Math.Round(dMAXTemperatureInF, 1));
			
			DataTable dt = new DataTable();
			DataTable dtBracketVal = new DataTable();
            DataTable dtMaterials = new DataTable();

            int i = 0;
			string sqlstr = "";
            

            try
			{
				DataTable newDataTable = new DataTable();
				newDataTable = dtBodyMaterial.Clone();

				dtMaterials = dtRatingStd.Clone();

                // The query keeps ratings for the current valve model whose size and standard
                // match, with -1 acting as a wildcard for either. For series 110 and 248 the query
                // comes from RatingQuery instead, unless the standard is CUSTOM.
                if (melvoLin.ValveConfigStore.Instance().ValveSeriesID == (int)melvoLin.clmelvoLinVeriables.enumSeriesID.SERIES_110 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == (int)melvoLin.clmelvoLinVeriables.enumSeriesID.SERIES_248)
                {
                    if (iRatingStd == (int)melvoLin.clmelvoLinVeriables.enumRatingStdID.CUSTOM)
                    {
                        sqlstr = "SELECT RatingPrintDesc,RatingId FROM Rating_ref WHERE RatingId IN ( SELECT RatingId FROM Rating_L WHERE (ValveSizeId = " + iValveSize + " OR ValveSizeId= -1 )  AND (RatingStdId = " + iRatingStd + " OR RatingStdId= -1 )  AND  ValveModelID =" + Convert.ToInt16(cboValveSeries.SelectedValue) + ") ORDER BY rank";
                    }
                    else
                    {
                        sqlstr = RatingQuery;
                    }
                }
                else
                {
                    sqlstr = "SELECT RatingPrintDesc,RatingId FROM Rating_ref WHERE RatingId IN ( SELECT RatingId FROM Rating_L WHERE (ValveSizeId = " + iValveSize + " OR ValveSizeId= -1 )  AND (RatingStdId = " + iRatingStd + " OR RatingStdId= -1 )  AND  ValveModelID =" + Convert.ToInt16(cboValveSeries.SelectedValue) + ") ORDER BY rank";
                }
				dt = null;
			   
				if (cboRating != null)
				{
               
					dt = clsObjectClass.objclsCommon.FillDataTable(sqlstr, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.objOleDbConnInput);

                    DataTable dtNewTemp = new DataTable();
                    dtNewTemp = dt.Clone();
                    // For series 110 and 248, a non-custom result is cut down to rows whose
                    // ValveSizeID equals cboValveSize's value, so the RatingQuery table must carry
                    // that column. Custom rows are all kept, so the two-column custom query never
                    // needs it.
                    if (melvoLin.ValveConfigStore.Instance().ValveSeriesID == (int)melvoLin.clmelvoLinVeriables.enumSeriesID.SERIES_110 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == (int)melvoLin.clmelvoLinVeriables.enumSeriesID.SERIES_248)
                    {
                        foreach (DataRow row in dt.Rows)
                        {
                            if (iRatingStd == (int)melvoLin.clmelvoLinVeriables.enumRatingStdID.CUSTOM)
                            {
                                
                                dtNewTemp.ImportRow(row);  
                            }
                            else
                            {
                                if (Convert.ToDouble(row["ValveSizeID"]) == Convert.ToInt32(cboValveSize.SelectedValue))
                                {

                                    dtNewTemp.ImportRow(row);
                                }
                            }
                        }
                        dt = null;
                        dt = dtNewTemp.Copy();
                    }

                    DataTable dtTemp = new DataTable();
					dtTemp.Clone();
                    // dt is overwritten on each pass of the loop below. The candidate ratings are
                    // therefore kept in dtTemp and handed unchanged to AvailableANSI for every
                    // material.
                    dtTemp = dt.Copy();

					foreach (DataRow rowBodyMterial in dtBodyMaterial.Rows)
					{
                        dt = clsObjectClass.objclsSizingSelection.AvailableANSI(dtTemp, Convert.ToInt16(cboValveSeries.SelectedValue), iRatingStd, Convert.ToInt32(rowBodyMterial["BodyMaterialId"]), this.dMAXTemperatureInF, Pressure);
                        if (dt.Rows.Count > 0)
                        {
                            // The chosen material's ratings always replace dtBracketVal. Until
                            // then, the first other material with ratings, other than id 100,
                            // fills it as a fallback. Example: with rows id 5, then chosen id 7,
                            // both having ratings, the result is 7's; if 7 has none, it stays 5's.
                            if (Convert.ToInt32(rowBodyMterial["BodyMaterialId"]) == iBodyMaterialID)
                            {
                                dtBracketVal = dt.Clone();
                                dtBracketVal = dt.Copy();
                            }
                            else if (dtBracketVal.Rows.Count == 0 && (Convert.ToInt32(rowBodyMterial["BodyMaterialId"]) != iBodyMaterialID) && !(Convert.ToInt32(rowBodyMterial["BodyMaterialId"]) == 100))
                            {
                                dtBracketVal = dt.Clone();
                                dtBracketVal = dt.Copy();
                            }
                            i++;
                        }


                        // Only materials with at least one available rating are imported into
                        // newDataTable, which shares dtBodyMaterial's schema through Clone.
                        if (dt.Rows.Count > 0)
                        {
                            newDataTable.ImportRow(rowBodyMterial);
                        }
                        else
                        {
                        }
					}
				}

				// With more than one qualifying material and a standard other than 103, the
				// material combo is rebound only when ValueInDatable returns false. The saved
				// selection is restored only if CountForBodyMaterial is 1, and the counter is
				// reset to 0 either way.
				if (newDataTable.Rows.Count > 1 && iRatingStd !=103)
				{
					if (!ValueInDatable(ref dtBodyMaterial, newDataTable, "BodyMaterialID"))
					{
						cboBodyMaterial.DataSource = newDataTable.Copy();
                        if (CountForBodyMaterial == 1)
                        {
                            this.FindInCombo(ref cboBodyMaterial, selectedValueForBodyMaterial);
                        }
                    }
                    CountForBodyMaterial = 0;
                }
				else if (newDataTable.Rows.Count == 1 && (melvoLin.ValveConfigStore.Instance().ValveSeriesID != (int)melvoLin.clmelvoLinVeriables.enumSeriesID.SERIES_110 && melvoLin.ValveConfigStore.Instance().ValveSeriesID != (int)melvoLin.clmelvoLinVeriables.enumSeriesID.SERIES_248))
				{

					sqlstr = "SELECT RatingPrintDesc,RatingId FROM Rating_ref WHERE RatingId IN ( SELECT RatingId FROM Rating_L WHERE (ValveSizeId = " + iValveSize + " OR ValveSizeId= -1 )  AND (RatingStdId = 103 OR RatingStdId= -1 )  AND  ValveModelID =" + Convert.ToInt16(cboValveSeries.SelectedValue) + ") ORDER BY rank";
					dt = clsObjectClass.objclsCommon.FillDataTable(sqlstr, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.objOleDbConnInput);

					// For valve series 105 and 106, when Pressure is above 400, rating rows with
					// RatingId 119 are dropped.
					if(melvoLin.ValveConfigStore.Instance().ValveSeriesID == 105 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 106)
                    {
						for (int i1 = 0; i1 < dt.Rows.Count; i1++)
						{
							if (Pressure > 400)
							{
								if (dt.Rows[i1]["RatingId"].ToString()== "119")
                                {
									dt.Rows.Remove(dt.Rows[i1]);
								}
							}
						}
					}

					dtBracketVal = dt.Copy();

					// When dsTemperature holds rows for attribute 107, the material query joins
					// Temperature and keeps materials for this series and fluid type (or -1) whose
					// range encloses the operating range. Example: MinTemp -20 and MaxTemp 400
					// pass for 50 to 300, since 50 >= -20 and 300 <= 400.
					DataRow[] curr = dsTemperature.Tables[0].Rows.Cast<DataRow>().Where(row => row["AttributeID"].ToString() == "107").ToArray();
					sqlstr = " SELECT BodyMaterial,BodyMaterialId FROM BodyMaterial_ref" + (curr.Length != 0 ? ", Temperature" : "") + " WHERE BodyMaterialId IN (SELECT AttrvalueID  FROM NonDependentAttr  WHERE AttributeID = 107 AND ValveModelID = " + Convert.ToInt16(cboValveSeries.SelectedValue) + " )";

                    if (curr.Length != 0)
					{
						sqlstr = sqlstr + " AND ValveModelID =" + clsObjectClass.objclmelvoLinVeriables.iValveSeriesId + " ";
						sqlstr += " AND  Temperature.AttributeValueid = BodyMaterial_ref.BodyMaterialId";
						sqlstr = sqlstr + " AND  Temperature.ValveModelid =" + clsObjectClass.objclmelvoLinVeriables.iValveSeriesId + " AND  Temperature.AttributeID =107 ";
						sqlstr = sqlstr + " AND  (FluidTypeID=" + iFluidTypeID + " Or FluidTypeID =-1 )";
						sqlstr = sqlstr + " AND  " + dMinTempC + ">=Temperature.MinTemp AND " + dMaxTempC + " <= Temperature.MaxTemp";
					}

					sqlstr += "  ORDER BY rank";
					DataTable dtMaterial = clsObjectClass.objclsCommon.FillDataTable(sqlstr, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.objOleDbConnInput);
					cboBodyMaterial.DataSource = dtMaterial.Copy();
					FindInCombo(ref cboBodyMaterial, iBodyMaterialID);

					// The rating standard combo is left holding only the rows whose RatingStdId is
					// 103.
					foreach (DataRow row in dtRatingStd.Rows)
					{
						if (row["RatingStdId"].ToString() == "103")
						{

							dtMaterials.ImportRow(row);
						}
					}
					cboRatingStd.DataSource = dtMaterials.Copy();
					FindInCombo(ref cboRatingStd, iRatingStd);
				}
				else if(iRatingStd == 103)
                {
					if (melvoLin.ValveConfigStore.Instance().ValveSeriesID == 105 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 106)
					{
						// Here dt is reloaded from the ratings kept for the chosen material in the
						// loop above, not from a fresh standard-103 query.
						dt = dtBracketVal.Copy();
						for (int i1 = 0; i1 < dt.Rows.Count; i1++)
						{
							if (Pressure > 400)
							{
								if (dt.Rows[i1]["RatingId"].ToString() == "119")
								{
									dt.Rows.Remove(dt.Rows[i1]);
								}
							}
						}
						dtBracketVal = dt.Copy();
					}

					DataRow[] curr = dsTemperature.Tables[0].Rows.Cast<DataRow>().Where(row => row["AttributeID"].ToString() == "107").ToArray();
					sqlstr = " SELECT BodyMaterial,BodyMaterialId FROM BodyMaterial_ref" + (curr.Length != 0 ? ", Temperature" : "") + " WHERE BodyMaterialId IN (SELECT AttrvalueID  FROM NonDependentAttr  WHERE AttributeID = 107 AND ValveModelID = " + Convert.ToInt16(cboValveSeries.SelectedValue) + " )";

                    if (curr.Length != 0)
					{
						sqlstr = sqlstr + " AND ValveModelID =" + clsObjectClass.objclmelvoLinVeriables.iValveSeriesId + " ";
						sqlstr += " AND  Temperature.AttributeValueid = BodyMaterial_ref.BodyMaterialId";
						sqlstr = sqlstr + " AND  Temperature.ValveModelid =" + clsObjectClass.objclmelvoLinVeriables.iValveSeriesId + " AND  Temperature.AttributeID =107 ";
						sqlstr = sqlstr + " AND  (FluidTypeID=" + iFluidTypeID + " Or FluidTypeID =-1 )";
						sqlstr = sqlstr + " AND  " + dMinTempC + ">=Temperature.MinTemp AND " + dMaxTempC + " <= Temperature.MaxTemp";
					}

					sqlstr += "  ORDER BY rank";
					DataTable dtMaterial = clsObjectClass.objclsCommon.FillDataTable(sqlstr, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.objOleDbConnInput);
					cboBodyMaterial.DataSource = dtMaterial.Copy();
					FindInCombo(ref cboBodyMaterial, iBodyMaterialID);
				}
				else if(dMAXTemperatureInF > 901.4)
                {
						if (melvoLin.ValveConfigStore.Instance().ValveSeriesID == (int)melvoLin.clmelvoLinVeriables.enumSeriesID.SERIES_110 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == (int)melvoLin.clmelvoLinVeriables.enumSeriesID.SERIES_248)
						{
							dt = dt.AsEnumerable().Skip(dt.Rows.Count - 1).CopyToDataTable();
							dtBracketVal = dt.Copy();
					    }

                }
			}
			catch (Exception ex)
			{
				// The message carries " ValidateRatingElsaTo " appended, and the exception does
				// not leave the method.
				frmMsgBox.Show(ex.Message + " ValidateRatingElsaTo ", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
			}
			// dtBracketVal starts as an empty table, so it comes back empty when no material had
			// ratings and no branch above replaced it.
			return dtBracketVal;
		}
	}
}
