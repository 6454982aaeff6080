/*
 * Fills the actuator-selection combo boxes with reference data, and narrows several lists by what
 * is already chosen elsewhere. Almost every method builds a SQL string, runs it through
 * clsObjectClass.objclsCommon.FillDataTable on the input connection string, and binds the table
 * with BindComboBox. The filters come from the ValveConfigStore singleton (brand, service, valve
 * series, valve size), from the selected values of other combos, and from the dMast limit on the
 * actuator form. So the calls depend on order: pick the actuator type before model, fail position,
 * yoke type or manual override, and pick the model and available torque before PopActSize for
 * electric actuators.
 */
using System;
using System.Data;
using System.Linq;
using C1.Win.C1TrueDBGrid;
using System.Windows.Forms;
using melvoLin;
namespace MelvaRo.Classes
{
    /// <summary>
    /// Summary description for clsActuator.
    /// </summary>
    internal partial class clsActuator
    {
        #region "Class Level Access Variables"
        #region "Class Level Variables"
        /// <summary>
        /// These six values are static, so one copy is shared by every clsActuator instance for the
        /// life of the process, and each starts at 0.
        /// </summary>
        public static double dValveTorquOpen = 0; //Applies For OA,RPA,SSO
        public static double dRun1 = 0; //Applies For OA,RPA,SSO
        public static double dvalveEndOpen = 0; //Applies For Breakout Calculation
        public static double dBreakOut = 0; //Applies For OA,RPA,SSO
        public static double dRun2 = 0; //Applies For OA,RPA,SSO
        public static double dSeatingActuator = 0; //Applies For OA,RPA,SSO
        #endregion

        #region "Populating Actuator" 

        /// <summary>
        /// Populating Actuator Type
        /// </summary>
        /// <param name="cmbBox"></param>
        public void PopActType(ref ComboBox cmbBox, ComboBox cmbApplicationFactor)
        {
            // Created before the try so the finally block has a non-null table to dispose even if
            // the query throws before dtTemp is reassigned.
            DataTable dtTemp = new DataTable();
            try
            {
                // The WHERE clause is built in parts. Each optional filter ends in " AND " so that
                // the BrandID and ServiceID clauses, which are always added, complete it.
                sQuery = "SELECT ActType,ActTypeID,Rank FROM ActType_Ref Where ";
                // Convert.ToInt32 of a null SelectedValue gives 0, so with no application factor
                // chosen this filter is skipped. Example: selected value 117 keeps only ActTypeIDs
                // 100, 101 and 104.
                if (Convert.ToInt32(cmbApplicationFactor.SelectedValue) == 117)
                {
                    sQuery += " (ActTypeID = 101 OR ActTypeID = 104 OR ActTypeID = 100 ) AND ";
                }
                // The brand filter and the valve-size filter below are joined by AND with the one
                // above. With application factor 117, brand Control_Components and valve size 110,
                // only IDs 100, 101 and 104 can pass both lists.
                if (ValveConfigStore.Instance().BrandID == (int)enumBrand.Control_Components)
                {
                    // The valve-size limit applies only to this brand. Sizes of 111 or more, and
                    // every other brand, get no type-list restriction here.
                    if (ValveConfigStore.Instance().ValveSize < 111)
                    {
                        sQuery += " (ActTypeID = 100 OR ActTypeID = 101 OR ActTypeID = 104 OR ActTypeID = 105 OR ActTypeID = 106 OR ActTypeID = 109 OR ActTypeID = 110 OR ActTypeID = 113 OR ActTypeID = 114) AND ";
                    }
                }

                // Example of the finished string: "... Where BrandID = 3 AND ServiceID = 2 Order
                // By Rank" when neither optional filter applies.
                sQuery = sQuery + " BrandID = " + ValveConfigStore.Instance().BrandID + " AND ";
                sQuery = sQuery + " ServiceID = " + ValveConfigStore.Instance().ServiceID ;

                sQuery += " Order By Rank ";                
                dtTemp = clsObjectClass.objclsCommon.FillDataTable(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                clsObjectClass.objclsCommon.BindComboBox(ref cmbBox, dtTemp);
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally
            {
                dtTemp.Dispose();
            }
        }

        /// <summary>
        /// Populating Actuator Cylinder
        /// </summary>
        /// <param name="cmbBox"></param>
        public void PopActCylinders(ref ComboBox cmbBox)
        {
            DataTable dtTemp = new DataTable();
            try
            {
                sQuery = "SELECT ActCylinder,ActCylinderID,Rank FROM ActCylinder_Ref Order BY Rank";
                dtTemp = clsObjectClass.objclsCommon.FillDataTable(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                clsObjectClass.objclsCommon.BindComboBox(ref cmbBox, dtTemp);
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally
            {
                dtTemp.Dispose();
            }
        }

        /// <summary>
        /// PopActYokeType
        /// </summary>
        /// <param name="cmbBox"></param>
        public void PopActYokeType(ref ComboBox cmbBox, ComboBox cmbActType, ComboBox cmbFailposition)
        {
            DataTable dtTemp = new DataTable();
            try
            {
                // Filters on both the chosen actuator type and the chosen fail position. A combo
                // with nothing selected converts to 0 and is sent as ID 0, so call this only after
                // both are chosen.
                sQuery = "SELECT ActYokeType,ActYokeTypeID,Rank FROM ActYokeType_Ref Where ActTypeId = " + Convert.ToInt32(cmbActType.SelectedValue).ToString() + " And  ActFailPositionId = " + Convert.ToInt32(cmbFailposition.SelectedValue).ToString() + "  Order BY Rank";
                dtTemp = clsObjectClass.objclsCommon.FillDataTable(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                clsObjectClass.objclsCommon.BindComboBox(ref cmbBox, dtTemp);
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally
            {
                dtTemp.Dispose();
            }

        }

        /// <summary>
        /// PopActFailPosition
        /// </summary>
        /// <param name="cmbBox"></param>
        public void PopActFailPosition(ref ComboBox cmbBox, ComboBox cmbActType)
        {
            DataTable dtTemp = new DataTable();
            try
            {
                sQuery = "SELECT ActFailPosition,ActFailPositionID,Rank FROM ActFailPosition_Ref Order BY Rank";
                // The sort direction is appended to "Order BY Rank". Electric actuators get the
                // fail positions in reverse rank order, and every other type (including no
                // selection, which converts to 0) gets ascending order.
                if (Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Electric)
                    sQuery += " DESC ";
                else
                    sQuery += " ASC ";

                dtTemp = clsObjectClass.objclsCommon.FillDataTable(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                clsObjectClass.objclsCommon.BindComboBox(ref cmbBox, dtTemp);
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally
            {
                dtTemp.Dispose();
            }
        }

        /// <summary>
        /// Populating Actuator Size
        /// </summary>
        /// <param name="cmbBox"></param>
        public void PopActValveSize(ref ComboBox cmbBox)
        {
            DataTable dtTemp = new DataTable();
            try
            {
                // Rank >= 1 drops reference rows with a rank of 0 or below from the list. DISTINCT
                // collapses rows that repeat all three selected columns.
                sQuery = "SELECT DISTINCT  ValveSize,ValveSizeID,Rank FROM ValveSize_Ref Where Rank >= 1 Order BY Rank";
                dtTemp = clsObjectClass.objclsCommon.FillDataTable(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                clsObjectClass.objclsCommon.BindComboBox(ref cmbBox, dtTemp);
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally
            {
                dtTemp.Dispose();
            }
        }

        /// <summary>
        /// Populating Actuator Port Type
        /// </summary>
        /// <param name="cmbBox"></param>
        public void PopActPortType(ref ComboBox cmbBox)
        {
            DataTable dtTemp = new DataTable();
            try
            {
                sQuery = "SELECT PortType,PortTypeID,Rank FROM PortType_Ref Order BY Rank";
                dtTemp = clsObjectClass.objclsCommon.FillDataTable(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                clsObjectClass.objclsCommon.BindComboBox(ref cmbBox, dtTemp);
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally
            {
                dtTemp.Dispose();
            }
        }

        /// <summary>
        /// Populating Actuator Seat Material
        /// </summary>
        /// <param name="cmbBox"></param>
        public void PopActSeatMaterial(ref ComboBox cmbBox)
        {
            DataTable dtTemp = new DataTable();
            try
            {
                sQuery = "SELECT SeatMaterial,SeatMaterialID,Rank FROM SeatMaterial_Ref Order BY Rank";
                dtTemp = clsObjectClass.objclsCommon.FillDataTable(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                clsObjectClass.objclsCommon.BindComboBox(ref cmbBox, dtTemp);
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally
            {
                dtTemp.Dispose();
            }
        }

        /// <summary>
        /// Populating Actuator Mcu
        /// </summary>
        /// <param name="cmbBox"></param>
        public void PopActMcu(ref ComboBox cmbBox)
        {
            DataTable dtTemp = new DataTable();
            try
            {
                sQuery = "SELECT Mcu,McuID,Rank FROM Mcu_Ref Order BY Rank";
                dtTemp = clsObjectClass.objclsCommon.FillDataTable(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                clsObjectClass.objclsCommon.BindComboBox(ref cmbBox, dtTemp);
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally
            {
                dtTemp.Dispose();
            }
        }

        /// <summary>
        /// Populating Actuator Service
        /// </summary>
        /// <param name="cmbBox"></param>
        public void PopActService(ref ComboBox cmbBox)
        {
            DataTable dtTemp = new DataTable();
            try
            {
                sQuery = "SELECT Service,ServiceID,Rank FROM Service_Ref Order BY Rank";
                dtTemp = clsObjectClass.objclsCommon.FillDataTable(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                clsObjectClass.objclsCommon.BindComboBox(ref cmbBox, dtTemp);
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally
            {
                dtTemp.Dispose();
            }
        }

        /// <summary>
        /// Populating Actuator Orientation
        /// </summary>
        /// <param name="cmbBox"></param>
        public void PopActOrientation(ref ComboBox cmbBox)
        {
            DataTable dtTemp = new DataTable();
            try
            {
                sQuery = "SELECT ActOrientation,ActOrientationID,Rank FROM ActOrientation_Ref Order BY Rank";
                dtTemp = clsObjectClass.objclsCommon.FillDataTable(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                clsObjectClass.objclsCommon.BindComboBox(ref cmbBox, dtTemp);
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally
            {
                dtTemp.Dispose();
            }
        }
        /// <summary>
        /// Population Actuator Available 
        /// </summary>
        /// <param name="cmbBox"></param>
        public void PopActAvlTorqueForElec(ref ComboBox cmbBox, ComboBox cmbActType, ComboBox cmbActModel, double dTorque, ComboBox cmbActTorqueUnit)
        {
            DataTable dtTemp = new DataTable();
  
            try
            {
                // The first selected column is the display column, so only that column changes
                // with the unit. The second stays Torque, because PopActSize reads this combo's
                // SelectedValue and compares it against L.Torque.
                String strTorque = "Torque";
              
                if(Convert.ToInt32(cmbActTorqueUnit.SelectedValue) == (int)ActuatorTorqueUnit.MetricUnit)
                 {
                     strTorque = "TorqueNm";/* Code Added for UOM. */
                 }
            

                // The required torque is the lower bound. Example: dTorque 500 keeps only rows
                // with Torque of 500 or more for the chosen actuator type.
                sQuery = " SELECT Distinct " + strTorque + ",Torque From ActFilterActuaterSize_L Where ActTypeID= " + cmbActType.SelectedValue.ToString() + " AND Torque >= " + dTorque.ToString();
                double dMast = 0;
                // dMast comes from the shared actuator form. A value of 0 or less adds no upper
                // bound. Example: dTorque 500 and dMast 1200 keep 500 <= Torque <= 1200.
                dMast = clsObjectClass.objfrmActuator.dMast;
                if (dMast > 0)
                    sQuery = sQuery + " AND Torque <= " + dMast.ToString() + "";
                // Sorting is by the displayed column, so metric and imperial lists follow the same
                // rows in the unit the user sees.
                sQuery = sQuery + " AND ActModelID = " + cmbActModel.SelectedValue.ToString() + " AND ServiceID=" + ValveConfigStore.Instance().ServiceID.ToString() + " ORDER BY " + strTorque;
                dtTemp = clsObjectClass.objclsCommon.FillDataTable(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                // When no row fits the torque window, the combo is disabled instead of bound to an
                // empty table. PopActModel and PopActSize follow the same rule.
                if (dtTemp.Rows.Count > 0)
                {
                    clsObjectClass.objclsCommon.BindComboBox(ref cmbBox, dtTemp);
                }
                else
                {
                    clsObjectClass.objclsCommon.DisableCombo(ref cmbBox);
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally
            {
                dtTemp.Dispose();
            }
        }

        /// <summary>
        /// Populating Actuator Model
        /// </summary>
        /// <param name="cmbBox"></param>
        public void PopActModel(ref ComboBox cmbBox, ComboBox cmbActType)
        {
            DataTable dtTemp = new DataTable();
            try
            {

                // Joins the model reference table with its link table on ActBModelID. A model is
                // listed only if it is linked to the selected actuator type and to the current
                // service.
                sQuery = "SELECT R.ActBModel,R.ActBModelID,Rank FROM ActBModel_Ref R , ActBModel_L L Where R.ActBModelID = L.ActBModelID AND L.ActTypeID = " + cmbActType.SelectedValue.ToString() + " AND L.ServiceID= " + ValveConfigStore.Instance().ServiceID.ToString();

                dtTemp = clsObjectClass.objclsCommon.FillDataTable(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                if (dtTemp.Rows.Count > 0)
                {
                    clsObjectClass.objclsCommon.BindComboBox(ref cmbBox, dtTemp);
                }
                else
                {
                    clsObjectClass.objclsCommon.DisableCombo(ref cmbBox);
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally
            {
                dtTemp.Dispose();
            }
        }

        /// <summary>
        /// Populating Actuator application 
        /// </summary>
        /// <param name="cmbBox"></param>
        public void PopActCharofApplication(ref ComboBox cboActBCharOfApp)
        {
            try
            {
                // The subquery keeps only options linked to the current valve series. The language
                // test keeps rows for the user's language plus rows stored with LanguageID -1,
                // which appear for every language.
                string strQry = "SELECT ActBCharOfApp,ActBCharOfAppID  from ActBCharOfApp_Ref where ActBCharOfAppID "
                            + "IN ( " + "SELECT ActBCharOfAppID  from ActBCharOfApp_L where ValveModelID = "
                            + ValveConfigStore.Instance().ValveSeriesID.ToString() + ")"
                            + " AND (LanguageID = " + clmelvoLinVeriables.objclmelvoLinVariables.G_LanguageID.ToString()
                            + " OR LanguageID =-1) ORDER BY Rank";

                DataTable dtTemp = clsObjectClass.objclsCommon.FillDataTable(strQry, clsObjectClass.objclmelvoLinVeriables.sInputConnString);

                // For these five valve series, one option is removed from the list depending on
                // valve size. This is done after the query, in memory, so the SQL stays the same
                // for all series.
                if (ValveConfigStore.Instance().ValveSeriesID == 205 || ValveConfigStore.Instance().ValveSeriesID == 207
                    || ValveConfigStore.Instance().ValveSeriesID == 212 || ValveConfigStore.Instance().ValveSeriesID == 206 || ValveConfigStore.Instance().ValveSeriesID == 215) /* CR896 ACTUATOR For THIS SERIES */
                    {
                    // Sizes of 139 and up lose option ID 102, and smaller sizes lose ID 103. So
                    // for these series exactly one of the two IDs can appear. Column 1 is
                    // ActBCharOfAppID from the select list.
                    if (ValveConfigStore.Instance().ValveSize >= 139)
                    {
                        // Runs backwards so that RemoveAt does not shift rows that are still to be
                        // checked. Forward, deleting index 2 would move the old row 3 into slot 2
                        // and skip it.
                        for (int i = dtTemp.Rows.Count - 1; i >= 0; i--)
                        {
                            if (Convert.ToInt32(dtTemp.Rows[i][1]) == 102)
                            {
                                dtTemp.Rows.RemoveAt(i);
                            }
                        }
                    }
                    else
                    {
                        for (int i = dtTemp.Rows.Count - 1; i >= 0; i--)
                        {
                            if (Convert.ToInt32(dtTemp.Rows[i][1]) == 103)
                            {
                                dtTemp.Rows.RemoveAt(i);
                            }
                        }
                    }
                }
                
                clsObjectClass.objclsCommon.BindComboBox(ref cboActBCharOfApp, dtTemp);
                // A non-empty list is re-enabled as a DropDownList with the first item selected.
                // The empty case is handled below.
                if (cboActBCharOfApp.Items.Count > 0)
                {
                    // Clears any "Not Applicable" text left by an earlier empty result before the
                    // style goes back to DropDownList.
                    cboActBCharOfApp.Text = "";
                    cboActBCharOfApp.DropDownStyle = ComboBoxStyle.DropDownList;
                    cboActBCharOfApp.Enabled = true;
                    cboActBCharOfApp.SelectedIndex = 0;
                }
                else
                {
                    // DataSource is detached and the style switched to DropDown first, because a
                    // bound DropDownList cannot show free text. Only then can "Not Applicable" be
                    // shown in the disabled box.
                    cboActBCharOfApp.DataSource = null;
                    cboActBCharOfApp.DropDownStyle = ComboBoxStyle.DropDown;
                    cboActBCharOfApp.Text = "Not Applicable";
                    cboActBCharOfApp.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Populating Actuator manualoverride
        /// </summary>
        /// <param name="cmbBox"></param>
        public void PopActManualOverride(ref ComboBox cmbBox, ComboBox cmbActType)
        {
            DataTable dtTemp = new DataTable();
            try
            {
                // The two scotch-yoke types exclude override IDs 102 and 103. Every other type,
                // including no selection, excludes 104 and 105. So each branch hides a different
                // pair from the same reference table.
                if (Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Scotch_Yoke_Pnuematic_Double_Acting || Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Scotch_Yoke_Pnuematic_Spring_Return)
                {
                    sQuery = "SELECT ActManualOverride,ActManualOverrideID,Rank FROM ActManualOverride_Ref Where ActManualOverrideID <> 102 AND ActManualOverrideID <> 103 ";
                }
                else
                {
                    sQuery = "SELECT ActManualOverride,ActManualOverrideID,Rank FROM ActManualOverride_Ref Where ActManualOverrideID <> 104 AND ActManualOverrideID <> 105 ";
                }
                dtTemp = clsObjectClass.objclsCommon.FillDataTable(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                clsObjectClass.objclsCommon.BindComboBox(ref cmbBox, dtTemp);
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally
            {
                dtTemp.Dispose();
            }
        }

        /// <summary>
        /// Populating Actuator supply current
        /// </summary>
        /// <param name="cmbBox"></param>
        public void PopActSupplyVoltage(ref ComboBox cmbBox)
        {
            DataTable dtTemp = new DataTable();
            try
            {
                sQuery = "SELECT ActSupplyVoltage,ActSupplyVoltageID,Rank FROM ActSupplyVoltage_Ref Order BY Rank  ";
                dtTemp = clsObjectClass.objclsCommon.FillDataTable(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                clsObjectClass.objclsCommon.BindComboBox(ref cmbBox, dtTemp);
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally
            {
                dtTemp.Dispose();
            }

        }

        /// <summary>
        /// Populating Actuator application Factors -dynamic toques
        /// </summary>
        /// <param name="cmbBox"></param>
        public void PopActApplicationFactors(ref ComboBox cmbBox)
        {
            DataTable dtTemp = new DataTable();
            try
            {
                sQuery = "SELECT Media,MediaID,Rank FROM ActApplicationFactors_Ref";
                dtTemp = clsObjectClass.objclsCommon.FillDataTable(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                clsObjectClass.objclsCommon.BindComboBox(ref cmbBox, dtTemp);
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally
            {
                dtTemp.Dispose();
            }
        }
        /// <summary>
        /// frequency factor
        /// </summary>
        /// <param name="cmbBox"></param>
        public void PopActFrequencyFactors(ref ComboBox cmbBox)
        {
            DataTable dtTemp = new DataTable();
            try
            {
                sQuery = "SELECT Frequency,FrequencyID,Rank FROM ActFrequencyFactors_Ref";
                dtTemp = clsObjectClass.objclsCommon.FillDataTable(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                clsObjectClass.objclsCommon.BindComboBox(ref cmbBox, dtTemp);
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally
            {
                dtTemp.Dispose();
            }
        }
        /// <summary>
        /// PopActMCUTorque
        /// </summary>
        /// <param name="MCUID"></param>
        public double PopActMCUTorque(int MCUID, double Torque)
        {
            // Returns the Factor_lbins value for the given MCUID. It stays 0 if the lookup or the
            // conversion to double throws.
            double dQryResult = 0;
            try
            {
                sQuery = "SELECT Factor_lbins FROM ActMCU_Ref Where MCUID = " + MCUID;
                dQryResult = Convert.ToDouble(clsObjectClass.objclsCommon.GetQueryValue(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString));
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally
            {
            }
            return dQryResult;
        }
        /// <summary>
        /// Populating Ideal ActSize
        /// </summary>
        /// <param name="cmbBox"></param>
        /// <param name="dTorque"></param>
        /// <param name="cmbActType"></param>
        /// <param name="cmbActModel"></param>
        public void PopActSize(ref ComboBox cmbBox,double dTorque,double dAvailableAirSupply,ComboBox cmbActType, ComboBox cmbActModel,ComboBox cmbActFailPostion,ComboBox cmbActAvlTorqueForElec)
        {
            DataTable dtTemp = new DataTable();
            DataTable dtFilter = new DataTable();
           
            try
            {
                // Reset so that the query left over from an earlier method is not run again. It
                // stays empty for actuator types not matched below, and for rack-and-pinion types
                // whose InterploateTorque table has no rows. That empty string is still passed to
                // FillDataTable.
                sQuery = "";
                int iTempServiceID = ValveConfigStore.Instance().ServiceID;
                
                String sActSizeForRP = String.Empty;
                if (Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Rack_Pinion_Pnuematic_Spring_Return)
                {
                    // Both rack-and-pinion branches do the same thing. The interpolated torque
                    // table for the given air supply decides whether any size fits, and
                    // PopActSizeForRP supplies the single size name to look up.
                    dtFilter = InterploateTorque(dAvailableAirSupply, cmbActType);
                    sActSizeForRP = PopActSizeForRP(dAvailableAirSupply, cmbActType);
                    if (dtFilter.Rows.Count > 0)
                    {
                        // Matches the size by name, not by ID. A null name becomes "", and single
                        // quotes are doubled, so "O'R" is sent as 'O''R' and stays one SQL
                        // literal.
                        sQuery = "SELECT DISTINCT R.ActSize,R.ActSizeID,Rank FROM ActSize_Ref R WHERE R.ActSize = '" + (sActSizeForRP ?? "").Replace("'", "''") + "'";
                        sQuery += " ORDER BY RANK";
                    }
                }
                else if (Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Rack_Pinion_Pnuematic_Double_Acting)
                {
                    dtFilter = InterploateTorque(dAvailableAirSupply, cmbActType);
                    sActSizeForRP = PopActSizeForRP(dAvailableAirSupply, cmbActType);
                    if (dtFilter.Rows.Count > 0)
                    {

                        sQuery = "SELECT DISTINCT R.ActSize,R.ActSizeID,Rank FROM ActSize_Ref R WHERE R.ActSize = '" + (sActSizeForRP ?? "").Replace("'", "''") + "'";
                        sQuery += " ORDER BY RANK";
                    }
                }
                else if (Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Electric)
                {

                    // Electric sizes come from the link table ActFilterActuaterSize_L joined to
                    // ActSize_Ref. Each clause added below ends in " AND " so that the final
                    // Torque >= clause completes the WHERE.
                    sQuery = "SELECT DISTINCT R.ActSize,R.ActSizeID,Rank FROM ActSize_Ref R , ActFilterActuaterSize_L L WHERE R.ActSizeID = L.ActSizeID AND ";
                    sQuery = sQuery + " L.ActTypeID = " + cmbActType.SelectedValue.ToString() + "";

                    if (Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Electric)
                    {
                        sQuery = sQuery + " AND L.ServiceID = " + iTempServiceID + " AND ";
                        sQuery = sQuery + " L.ActModelID = " + cmbActModel.SelectedValue.ToString() + " AND ";
                        // Requires an exact match with the torque chosen in the available-torque
                        // combo, whose value column is Torque, as filled by
                        // PopActAvlTorqueForElec. Convert.ToInt32 turns that value into an
                        // integer.
                        sQuery = sQuery + " L.Torque = " + Convert.ToInt32(cmbActAvlTorqueForElec.SelectedValue).ToString() + " AND ";
                    }
                    double dMast = 0;
                    dMast = clsObjectClass.objfrmActuator.dMast;
                    if (dMast > 0)
                        sQuery = sQuery + " L.Torque <=" + dMast.ToString() + " AND ";
                    // Example: service 2, model 12, chosen torque 250, dMast 0 and dTorque 200
                    // give "... L.ActModelID = 12 AND L.Torque = 250 AND L.Torque >=200 ORDER BY
                    // RANK".
                    sQuery = sQuery + " L.Torque >=" + dTorque.ToString() + "";
                    sQuery += " ORDER BY RANK";

                    // Only the electric branch updates IsMastLessAvailable. Other types leave it
                    // as it was. Example: dTorque 300 with dMast 250 sets it true, and dTorque 300
                    // with dMast 400 sets it false.
                    if (dTorque > dMast)
                        IsMastLessAvailable = true;
                    else
                        IsMastLessAvailable = false;
                }

                dtTemp = clsObjectClass.objclsCommon.FillDataTable(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                // An empty result disables the size combo, the same way PopActModel and
                // PopActAvlTorqueForElec handle empty results.
                if (dtTemp.Rows.Count > 0)
                {
                    clsObjectClass.objclsCommon.BindComboBox(ref cmbBox, dtTemp);
                }
                else
                {
                    clsObjectClass.objclsCommon.DisableCombo(ref cmbBox);
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally
            {
                dtTemp.Dispose();
            }
        }

        #endregion
        #endregion
    }
}
