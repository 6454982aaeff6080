/*
 * Restores and refreshes the accessory selections on this form from the shared ValveConfigStore
 * singleton. SetAccessoryForm reads the saved Accessory row for the current line item and,
 * depending on which of its torque limit switch and positioner IDs are set, fills the electric
 * controls, the pneumatic controls or both. PopulationForChangedValues compares each actuator
 * property with its remembered previous value and, for each one that differs, repopulates the
 * dependent accessory combos. SetPrevActProperties copies the current values into those previous
 * slots so later comparisons start from the new state.
 */
#pragma warning disable 108
#pragma warning disable 162
#pragma warning disable 182

#pragma warning disable 108
#pragma warning disable 1591

namespace MelvaRo.Forms
{
	#region Imports Directives*/

	using System;
	using System.Data;
	using MelvaRo.Classes;
	using System.Windows.Forms;
	using melvoLin;
	using clmelvoLinVariables = melvoLin.clmelvoLinVeriables;

	#endregion

	public partial class frmAccessories : System.Windows.Forms.Form
	{
		public void SetAccessoryForm(object sender, System.EventArgs e)
		{
			try
			{
				// Select returns the rows whose LineItemID equals the current line item; taking
				// [0] throws when none exists, so the catch below shows the error and nothing else
				// on the form is loaded.
				DataRow dr = ValveConfigStore.Instance().GlobalDataSet.Tables["Accessory"].Select("LineItemID = " + ValveConfigStore.Instance().CurrentLineItem)[0];

				// LoadAccessory runs before any branch, so even a row with neither ID set still
				// gets the base load before the early return.
				LoadAccessory(sender, e);

				// When both IDs are "0", no electric or pneumatic accessory was saved, so only the
				// changed flag is set and neither Assign method runs.
				if (((dr["MfgAndModelID_TorqueLmtSw"].ToString() == "0" || dr["MfgAndModelID_TorqueLmtSw"].ToString() == null) && (dr["MfgAndModelID_Pstnr"].ToString() == "0" || dr["MfgAndModelID_Pstnr"].ToString() == null)))
				{
					// While saved data is loading, the flag is cleared so that restoring a saved
					// line item is not counted as a user change; otherwise the form is marked as
					// changed.
					if (!clmelvoLinVariables.objclmelvoLinVariables.G_IsSavedDataLoading)
					{
						ValveConfigStore.Instance().IsAccessoryValuesChanged = true;
					}
					else

						ValveConfigStore.Instance().IsAccessoryValuesChanged = false;
					return;
				}

				// Pneumatic actuator
				if ((dr["MfgAndModelID_TorqueLmtSw"].ToString() == "0" || dr["MfgAndModelID_TorqueLmtSw"].ToString() == null) && (dr["MfgAndModelID_Pstnr"].ToString() != "0" && dr["MfgAndModelID_Pstnr"].ToString() != null))
				{
					AssignForPneumaticAct(dr);
				}
				// Electric actuator
				else if ((dr["MfgAndModelID_Pstnr"].ToString() == "0" || dr["MfgAndModelID_Pstnr"].ToString() == null) && (dr["MfgAndModelID_TorqueLmtSw"].ToString() != "0" && dr["MfgAndModelID_TorqueLmtSw"].ToString() != null))
				{
					AssignForElectricAct(dr);
				}
				// Electric + Pneumatic
				else if (dr["MfgAndModelID_Pstnr"].ToString() != "0" && dr["MfgAndModelID_Pstnr"].ToString() != null && (dr["MfgAndModelID_TorqueLmtSw"].ToString() != "0" && dr["MfgAndModelID_TorqueLmtSw"].ToString() != null))
				{
					// With both IDs set, electric fields are assigned first and pneumatic second,
					// so any control that both methods set ends up with the pneumatic value.
					AssignForElectricAct(dr);
					AssignForPneumaticAct(dr);
				}

				// Applies the same flag rule as the early return above, after the assignments are
				// done.
				if (!clmelvoLinVariables.objclmelvoLinVariables.G_IsSavedDataLoading)
				{
					ValveConfigStore.Instance().IsAccessoryValuesChanged = true;
				}
				else

					ValveConfigStore.Instance().IsAccessoryValuesChanged = false;

			}
			catch(Exception ex) { frmMsgBox.Show("frmAccessories : SetAccessoryForm -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error); }

		}

		public void PopulationForChangedValues(object sender, System.EventArgs e)
		{
			try
			{
				string sAttributeID = string.Empty;
				string accname = string.Empty;
				string sAttrName = string.Empty;
				string sAccID = "";
				// This empty table is replaced by the query result in whichever blocks below run.
				DataTable dtAccessory = new DataTable();  // Here the Accessory Master may be required for all the time
				DataRow dr;
				// Attributes is loaded once and reused by every block to map an AttributeID to its
				// column name.
				string sSQL = " SELECT   AttributeID,AttributeColName,AttributeIDColName,AttributeDesc,ResourceName  FROM     Attributes  ORDER BY AttributeID ";
				DataTable dtAttributes = clsObjectClass.objclsCommon.FillDataTable(sSQL, clsObjectClass.objclmelvoLinVeriables.sInputConnString);

				// Accessory_Ref, ordered by Rank, is the lookup GetAccName uses to turn an
				// AccessoryID into a name.
				sSQL = " SELECT   AccessoryID,Accessory, AccessoryDesc  FROM     Accessory_Ref  ORDER BY Rank ";
				DataTable Accessory_Ref = clsObjectClass.objclsCommon.FillDataTable(sSQL, clsObjectClass.objclmelvoLinVeriables.sInputConnString);


				// IN CASE Acturator TYPE IS DIFFERNT
				if (ValveConfigStore.Instance().PreviousActTypeID != ValveConfigStore.Instance().ActTypeID)
				{
					// Each block has its own try/catch, so a failure in one block stops only that
					// block's remaining rows, and the later blocks still run.
					try
					{
						// SEARCH IN DEPENDENCY TABLE FOR ACTURATOR TYPE
						sQuery = " SELECT  DISTINCT Acc_Dependency.AccessoryID, Acc_Dependency.AttributeID, Acc_Dependency.DependentAttrID  FROM     Acc_Dependency INNER JOIN AccConfig     ON     Acc_Dependency.AttributeID = AccConfig.AttributeID  WHERE    Acc_Dependency.DependentAttrID = 301 ";
						// sQuery is a member field reused by all four blocks; the result lists
						// each distinct accessory and attribute pair that depends on the given
						// DependentAttrID and has a matching AccConfig row.
						dtAccessory = clsObjectClass.objclsCommon.FillDataTable(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString);

						for (int i = 0; i < dtAccessory.Rows.Count; i++)
						{
							dr = dtAccessory.Rows[i];

							sAttributeID = dr["AttributeID"].ToString();
							sAccID = dr["AccessoryID"].ToString();
							// Throws IndexOutOfRangeException when Attributes has no row for this
							// ID, which ends the loop through the inner catch.
							sAttrName = dtAttributes.Select("AttributeID = " + sAttributeID)[0]["AttributeColName"].ToString();
							accname = GetAccName(Convert.ToInt32(sAccID), Accessory_Ref);
							// dtAccessory is passed by ref and the loop condition rereads
							// Rows.Count on each pass, so if PopulateDepSelCombo replaces the
							// table, the loop continues over the new one.
							PopulateDepSelCombo(ref dtAccessory, sAttributeID, sAccID, sAttrName, accname, dtAttributes);
						}
						// LoadAccessory2 runs once after all of this block's rows are repopulated,
						// and again in each later block that fires; changing type and model
						// together reloads twice.
						LoadAccessory2(this, e);

					}
					catch(Exception ex) { frmMsgBox.Show("frmAccessories : PopulationForChangedValues(Inner) -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error); }
				}


				if (ValveConfigStore.Instance().previousActModelID != ValveConfigStore.Instance().ActModelID)
				{
					try
					{
						// SEARCH IN DEPENDENCY TABLE FOR ACTURATOR MODEL
						sQuery = " SELECT   DISTINCT Acc_Dependency.AccessoryID, Acc_Dependency.AttributeID, Acc_Dependency.DependentAttrID  FROM     Acc_Dependency INNER JOIN AccConfig     ON     Acc_Dependency.AttributeID = AccConfig.AttributeID  WHERE    Acc_Dependency.DependentAttrID = 309 ";
						dtAccessory = clsObjectClass.objclsCommon.FillDataTable(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString);

						for (int i = 0; i < dtAccessory.Rows.Count; i++)
						{
							dr = dtAccessory.Rows[i];

							sAttributeID = dr["AttributeID"].ToString();
							sAccID = dr["AccessoryID"].ToString();
							sAttrName = dtAttributes.Select("AttributeID = " + sAttributeID)[0]["AttributeColName"].ToString();
							accname = GetAccName(Convert.ToInt32(sAccID), Accessory_Ref);
							PopulateDepSelCombo(ref dtAccessory, sAttributeID, sAccID, sAttrName, accname, dtAttributes);
						}
						LoadAccessory2(this, e);

					}
					catch(Exception ex) { frmMsgBox.Show("frmAccessories : PopulationForChangedValues(Inner2) -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error); }
				}

				// Works the same way as the type and model blocks, keyed on the fail position.
				if (ValveConfigStore.Instance().PreviousActFailPositionID != ValveConfigStore.Instance().ActFailPositionID)
				{
					try
					{
						// SEARCH IN DEPENDENCY TABLE FOR ACTURATOR FAIL POSITION
						sQuery = " SELECT  DISTINCT Acc_Dependency.AccessoryID, Acc_Dependency.AttributeID, Acc_Dependency.DependentAttrID  FROM     Acc_Dependency INNER JOIN AccConfig     ON     Acc_Dependency.AttributeID = AccConfig.AttributeID  WHERE    Acc_Dependency.DependentAttrID = 305 ";
						dtAccessory = clsObjectClass.objclsCommon.FillDataTable(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString);

						for (int i = 0; i < dtAccessory.Rows.Count; i++)
						{
							dr = dtAccessory.Rows[i];

							sAttributeID = dr["AttributeID"].ToString();
							sAccID = dr["AccessoryID"].ToString();
							sAttrName = dtAttributes.Select("AttributeID = " + sAttributeID)[0]["AttributeColName"].ToString();
							accname = GetAccName(Convert.ToInt32(sAccID), Accessory_Ref);
							PopulateDepSelCombo(ref dtAccessory, sAttributeID, sAccID, sAttrName, accname, dtAttributes);
						}
						LoadAccessory2(this, e);

					}
					catch(Exception ex) { frmMsgBox.Show("frmAccessories : PopulationForChangedValues(Inner3) -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error); }
				}

				// Unlike the three blocks above, this operator block does not call LoadAccessory2
				// afterwards.
				if (ValveConfigStore.Instance().PreviousOperatorID != ValveConfigStore.Instance().ActOperatorID)
				{
					try
					{
						// SEARCH IN DEPENDENCY TABLE FOR ACTURATOR OPERATOR
						sQuery = " SELECT   DISTINCT Acc_Dependency.AccessoryID, Acc_Dependency.AttributeID, Acc_Dependency.DependentAttrID  FROM     Acc_Dependency INNER JOIN AccConfig     ON     Acc_Dependency.AttributeID = AccConfig.AttributeID  WHERE    Acc_Dependency.DependentAttrID = 303 ";
						dtAccessory = clsObjectClass.objclsCommon.FillDataTable(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString);

						for (int i = 0; i < dtAccessory.Rows.Count; i++)
						{
							dr = dtAccessory.Rows[i];

							sAttributeID = dr["AttributeID"].ToString();
							sAccID = dr["AccessoryID"].ToString();
							sAttrName = dtAttributes.Select("AttributeID = " + sAttributeID)[0]["AttributeColName"].ToString();
							accname = GetAccName(Convert.ToInt32(sAccID), Accessory_Ref);
							PopulateDepSelCombo(ref dtAccessory, sAttributeID, sAccID, sAttrName, accname, dtAttributes);

							// For ActTypeID 101 or 102, the DCS manufacturer and model combo is
							// cleared after each repopulated row; setting SelectedIndex to -1
							// leaves nothing selected.
							if ((ValveConfigStore.Instance().ActTypeID == 101 || ValveConfigStore.Instance().ActTypeID == 102))
							{
								cboMfgandModel_DCS.SelectedIndex = -1;

							}
						}
					}
					catch(Exception ex) { frmMsgBox.Show("frmAccessories : PopulationForChangedValues(Inner5) -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error); }
				}
				
			}
			catch(Exception ex) { frmMsgBox.Show("frmAccessories : PopulationForChangedValues(Outer) -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error); }
		}
		
		/// <summary>
		/// PopulationForChangedValues treats every actuator ID that still differs from its Previous
		/// value as changed, so until this snapshot runs, the same change triggers a repopulation
		/// on each call.
		/// </summary>
		public void SetPrevActProperties()
		{
			try
			{

				ValveConfigStore.Instance().PreviousActTypeID = ValveConfigStore.Instance().ActTypeID;
				ValveConfigStore.Instance().PreviousOperatorID = ValveConfigStore.Instance().ActOperatorID;
				ValveConfigStore.Instance().PreviousActFailPositionID = ValveConfigStore.Instance().ActFailPositionID;
				ValveConfigStore.Instance().previousActModelID = ValveConfigStore.Instance().ActModelID;
				// Valve series and service are snapshotted here along with the actuator IDs, but
				// the blocks above do not compare them.
				ValveConfigStore.Instance().PreviousValveSeriesID = ValveConfigStore.Instance().ValveSeriesID;
				ValveConfigStore.Instance().PreviousServiceID = ValveConfigStore.Instance().ServiceID;
			}
			catch(Exception ex) { frmMsgBox.Show("frmAccessories : SetPrevActProperties -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error); }
		}
	}
}
