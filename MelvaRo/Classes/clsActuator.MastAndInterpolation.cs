/*
 * Looks up actuator sizing figures from the input database and converts torque units for the
 * actuator form. The lookups build SQL from ValveConfigStore values and from the selected values
 * of the form's combo boxes, then run it through clsObjectClass.objclsCommon.
 * PopAvialableActTorque picks an actuator-type branch: electric types query torque rows directly,
 * and pneumatic types go through InterploateTorque. InterploateTorque finds the nearest stored
 * air-supply levels below and above the user's value and computes torque figures per actuator size
 * or spring from the rows at those two levels. Most methods catch every exception and return 0 or
 * an empty or partly filled table instead.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using C1.Win.C1Input;
using melvoLin;
namespace MelvaRo.Classes
{
    partial class clsActuator
    {
        #region For Looklike

        /// <summary>
        /// To Calculate Required Torque
        /// </summary>
        /// <returns></returns>
        public Double PopMast()
        {

            // Returns the MastLbf value for the current valve size and series, narrowed by further
            // filters that depend on the trim type and series; 0 is returned if the lookup throws.
            Double dTorqur = 0;

            try
            {
                string sQuery = "";

                // The base filter always uses valve size and series; each later block appends an "
                // AND ..." clause, so this string must start the WHERE clause.
                sQuery = "SELECT MastLbf FROM ActBMast WHERE ValveSizeID = " + ValveConfigStore.Instance().ValveSize + " AND ValveSeriesID = " + ValveConfigStore.Instance().ValveSeriesID;

                // Trim type 104 adds a stem-post filter using StemPostID from the store.
                if (ValveConfigStore.Instance().TrimTypeID == 104)
                {
                    sQuery = sQuery + " AND StemPostID = " + ValveConfigStore.Instance().StemPostID;
                }

                // For series 230 and 248 the store's RatingID value is compared against the
                // StemPostID column. If trim type is also 104, both StemPostID clauses are
                // present.
                if (ValveConfigStore.Instance().ValveSeriesID == 230 || ValveConfigStore.Instance().ValveSeriesID == 248)
                {
                    sQuery = sQuery + " AND StemPostID = " + ValveConfigStore.Instance().RatingID;
                }

                               
                // The negated chain of "!=" is true when ValveSeriesID equals any one of the
                // listed IDs; series 222 is added by the "||". Only in those cases is the stem
                // material filter appended.
                if(!(ValveConfigStore.Instance().ValveSeriesID != 209 &&
                    ValveConfigStore.Instance().ValveSeriesID != 218 && 
                    ValveConfigStore.Instance().ValveSeriesID != 240 && 
                    ValveConfigStore.Instance().ValveSeriesID != 241 && 
                    ValveConfigStore.Instance().ValveSeriesID != 242 && 
                    ValveConfigStore.Instance().ValveSeriesID != 243 && 
                    ValveConfigStore.Instance().ValveSeriesID != 244 && 
                    ValveConfigStore.Instance().ValveSeriesID != 245 && 
                    ValveConfigStore.Instance().ValveSeriesID != 246 && 
                    ValveConfigStore.Instance().ValveSeriesID != 247 && 
                    ValveConfigStore.Instance().ValveSeriesID != 223 && 
                    ValveConfigStore.Instance().ValveSeriesID != 224 && 
                    ValveConfigStore.Instance().ValveSeriesID != 225 && 
                    ValveConfigStore.Instance().ValveSeriesID != 226 && 
                    ValveConfigStore.Instance().ValveSeriesID != 229 && 
                    ValveConfigStore.Instance().ValveSeriesID != 231 && 
                    ValveConfigStore.Instance().ValveSeriesID != 201 &&
                    ValveConfigStore.Instance().ValveSeriesID != 202 &&
                    ValveConfigStore.Instance().ValveSeriesID != 210 && 
                    ValveConfigStore.Instance().ValveSeriesID != 211 &&
                    ValveConfigStore.Instance().ValveSeriesID != 249 && 
                    ValveConfigStore.Instance().ValveSeriesID != 250 && 
                    ValveConfigStore.Instance().ValveSeriesID != 203 &&
                    ValveConfigStore.Instance().ValveSeriesID != 204 && 
                    ValveConfigStore.Instance().ValveSeriesID != 216 && 
                    ValveConfigStore.Instance().ValveSeriesID != 221 && 
                    ValveConfigStore.Instance().ValveSeriesID != 210 && 
                    ValveConfigStore.Instance().ValveSeriesID != 219 && 
                    ValveConfigStore.Instance().ValveSeriesID != 212 && 
                    ValveConfigStore.Instance().ValveSeriesID != 205 && 
                    ValveConfigStore.Instance().ValveSeriesID != 206 && 
                    ValveConfigStore.Instance().ValveSeriesID != 215) ||
                    ValveConfigStore.Instance().ValveSeriesID == 222)
                {
                    sQuery = sQuery + " AND StemMaterialID = " + ValveConfigStore.Instance().StemMaterialID;
                }
                
                dTorqur = Convert.ToDouble(clsObjectClass.objclsCommon.GetQueryValue(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString));
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            return dTorqur;
        }

        /// <summary>
        /// To Calculate Torque With Safety Factor
        /// </summary>
        /// <param name="dTorqur"></param>
        /// <param name="dSafetyFactor"></param>
        /// <returns></returns>
        public double CalcTorqueWithSafetyFactor( Double dTorqur, Double dSafetyFactor )
        {
            // Plain product, e.g. a torque of 500 with a safety factor of 1.25 gives 625; no
            // rounding or range check.
            return ( dTorqur * dSafetyFactor);           
        }

        /// <summary>
        /// To Get Application Factor from Act_Application Factor_Ref Table
        /// </summary>
        /// <returns></returns>
        public double GetAppFactorValve( int iAppFactVal )
        {
            double dAppFactVal = 0;
            try
            {

                // Assigns the class-level sQuery shared by other methods of this class rather than
                // a local, so the text is overwritten by the next lookup. The media ID is
                // concatenated directly into the SQL.
                sQuery = "SELECT Factor FROM ActApplicationFactors_Ref WHERE MediaID = " + iAppFactVal;

                // On any failure the catch leaves dAppFactVal at 0, so callers see 0 rather than
                // an error.
                dAppFactVal = Convert.ToDouble(clsObjectClass.objclsCommon.GetQueryValue(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString));

            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally { }
            return dAppFactVal;
        }

        /// <summary>
        /// To Get Frequency factor from Act_FrequencyFactor_Ref Table
        /// </summary>
        /// <returns></returns>
        public double GetFrequencyFactorValve( int iFreFactVal )
        {
            double dFreFactVal = 0;
            try
            {

                // Same pattern as GetAppFactorValve, keyed on FrequencyID in
                // ActFrequencyFactors_Ref; returns 0 on failure.
                sQuery = "SELECT Factor FROM ActFrequencyFactors_Ref WHERE FrequencyID = " + iFreFactVal;

                dFreFactVal = Convert.ToDouble(clsObjectClass.objclsCommon.GetQueryValue(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString));

            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally { }
            return dFreFactVal;
        }

        /// <summary>
        /// To Populate Avialable Actuator in Act_Filter_Torque table
        /// </summary>
        /// <param name="cmbBox"></param>
        /// <param name="dTorque"></param>
        /// <returns></returns>
        public System.Data.DataTable PopAvialableActTorque(ref ComboBox cmbBox, double dTorque, double dAvailableAirSupply,
           ComboBox cmbActType, ComboBox cmbActModel, ComboBox cmbActFailPostion, ComboBox cmbActSize, ComboBox cmbActSpringNo, ComboBox cmbActAvlTorqueForElec )
        {

            // Starts as an empty table with no columns; if the actuator type matches none of the
            // three branches, this empty table is returned.
            System.Data.DataTable dt = new System.Data.DataTable();
        
            try
            {
                sQuery = "";
                // The selected actuator type chooses the branch; both pneumatic rack and pinion
                // types go through InterploateTorque with the user's available air supply.
                if (Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Rack_Pinion_Pnuematic_Spring_Return)
                {
                    dt = InterploateTorque(dAvailableAirSupply, cmbActType, cmbActSize, cmbActSpringNo);
                }
                else if (Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Electric)
                {
                    // The electric query is assembled from clauses that each end with " AND ", so
                    // the final ActTypeID/ActSizeID clause must stay last to close the WHERE
                    // expression.
                    sQuery = " Select Torque  from  ActFilterActuaterSize_L L  where "; //Availabel Actuator size query
                    sQuery = sQuery + " L.Torque >=" + dTorque.ToString() + " AND ";

                    if (Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Electric)
                    {
                        sQuery = sQuery + " L.ServiceID = " + ValveConfigStore.Instance().ServiceID + " AND ";
                        sQuery = sQuery + " L.ActModelID = " + cmbActModel.SelectedValue.ToString() + " AND ";
                        // Together with the earlier "Torque >=" clause, this requires the stored
                        // torque to equal the torque selected in cmbActAvlTorqueForElec and also
                        // be at least dTorque. A selection below dTorque returns no rows.
                        sQuery = sQuery + " L.Torque = " + Convert.ToInt32(cmbActAvlTorqueForElec.SelectedValue) + " AND ";
                    }

                    double dMast = 0;
                    // dMast is read from the actuator form object; an upper torque bound is added
                    // only when it is positive, so 0 means no upper limit.
                    dMast = clsObjectClass.objfrmActuator.dMast;
                    if (dMast > 0)
                    {
                        sQuery = sQuery + " L.Torque <=" + dMast.ToString() + " AND ";
                    }


                    // SelectedValue.ToString() is used directly, so a combo with no selection
                    // throws here and the catch returns the table as it stood.
                    sQuery = sQuery + " L.ActTypeID = " + cmbActType.SelectedValue.ToString() + " AND L.ActSizeID = " + cmbActSize.SelectedValue.ToString();

                    // FillDataTable returns the rows of the assembled query; the result has the
                    // single Torque column.
                    dt = clsObjectClass.objclsCommon.FillDataTable(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                }
                else if (Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Rack_Pinion_Pnuematic_Double_Acting)
                {
                    // Double acting uses the same call as spring return; which overload and
                    // columns apply is decided by the arguments passed.
                    dt = InterploateTorque(dAvailableAirSupply, cmbActType, cmbActSize, cmbActSpringNo);
                }

            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally { dt.Dispose(); }
            return dt;
        }

        /// <summary>
        /// To Populate Torque Units
        /// </summary>
        /// <returns></returns>
        public void PopActTorqueUnits( ref ComboBox cmbBox )
        {
            DataTable dt = new DataTable();
            try
            {

                // Rank is selected so the list can be sorted by it; the global G_UOMOrder setting
                // picks name order or rank order.
                sQuery = "SELECT ActTorqueUOM,ActTorqueUOMID,Rank FROM ActTorqueUnits_Ref";
               if (melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_UOMOrder == (int)melvoLin.clmelvoLinVeriables.e_OrderOfUom.OrderByName)
                    sQuery += " ORDER BY  ActTorqueUOM ";
                    else sQuery += " ORDER BY Rank";


                dt = clsObjectClass.objclsCommon.FillDataTable(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString);

                // A non-empty result is bound to the combo; an empty one disables the combo
                // instead of leaving it blank but enabled.
                if (dt.Rows.Count > 0)
                {
                    clsObjectClass.objclsCommon.BindComboBox(ref cmbBox, dt);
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
            finally { dt.Dispose(); }
        }

        /// <summary>
        /// Computes per-size figures for all actuator sizes of the selected type at the user's air
        /// supply. It reads the nearest stored supply levels at or below (L) and at or above (H)
        /// dAirSupply, then combines the rows stored at those two levels. Any exception is
        /// swallowed and dt_Final is returned as far as it was filled.
        /// </summary>
        public DataTable InterploateTorque(double dAirSupply, ComboBox cmbActType)
        {
            System.Data.DataTable dt_L = null;
            System.Data.DataTable dt_H = null;
            System.Data.DataTable dt_HA_R = null;
            System.Data.DataTable dt_HA_U = null;
           

            System.Data.DataTable dt_Final = new System.Data.DataTable();
            string sQuery = string.Empty;
            double dAirSupply_L = 0;
            double dAirSupply_H = 0;
        
            try
            {
                // TOP 1 with descending order gives the largest stored supply not above
                // dAirSupply. If none exists, dAirSupply_L stays 0 and the later row queries look
                // for AvailableAirSupply = 0.
                sQuery = "SELECT top 1 AvailableAirSupply FROM  ActFilterActuaterSize_L  WHERE AvailableAirSupply <= " + dAirSupply.ToString() + " AND ActTypeID = " + cmbActType.SelectedValue.ToString() + " ORDER BY AvailableAirSupply DESC ";
                dt_L = clsObjectClass.objclsCommon.FillDataTable(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString);

                // Mirror of the query above: the smallest stored supply not below dAirSupply. When
                // dAirSupply matches a stored level exactly, L and H are equal.
                sQuery = " SELECT top 1 AvailableAirSupply FROM ActFilterActuaterSize_L  WHERE AvailableAirSupply >= " + dAirSupply.ToString() + " AND ActTypeID = " + cmbActType.SelectedValue.ToString() + " ORDER BY AvailableAirSupply ASC ";
                dt_H = clsObjectClass.objclsCommon.FillDataTable(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString);

                // The first cell is converted through its string form; an empty result leaves the
                // level at 0.
                if (dt_L != null && dt_L.Rows.Count != 0)
                {
                    dAirSupply_L = Convert.ToDouble(dt_L.Rows[0][0].ToString());
                }
                if (dt_H != null && dt_H.Rows.Count != 0)
                {
                    dAirSupply_H = Convert.ToDouble(dt_H.Rows[0][0].ToString());
                }

                // Double acting produces ActSizeID and Torque columns; spring return produces five
                // columns; any other type leaves dt_Final with no columns.
                if (Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Rack_Pinion_Pnuematic_Double_Acting)
                {

                    // dt_HA_R holds rows at the lower level and dt_HA_U at the upper level. Both
                    // are ordered by ActSizeID so that row i of one pairs with row i of the other.
                    sQuery = "SELECT ActSizeID, InterPolateFactor FROM  ActFilterActuaterSize_L  WHERE AvailableAirSupply = " + dAirSupply_L.ToString() + " AND ActTypeID = " + cmbActType.SelectedValue.ToString() +  " ORDER BY ActSizeID ASC ";
                    dt_HA_R = clsObjectClass.objclsCommon.FillDataTable(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString);

                    sQuery = " SELECT ActSizeID, InterPolateFactor FROM ActFilterActuaterSize_L  WHERE AvailableAirSupply = " + dAirSupply_H.ToString() + " AND ActTypeID = " + cmbActType.SelectedValue.ToString() + " ORDER BY ActSizeID ASC ";
                    dt_HA_U = clsObjectClass.objclsCommon.FillDataTable(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString);

                    // Columns added by name only are string-typed, so the numbers written below
                    // are stored as text.
                    dt_Final.Columns.Add("ActSizeID");
                    dt_Final.Columns.Add("Torque");

                    // Loops over the lower-level rows. If dt_HA_U has fewer rows, indexing it
                    // throws and the catch returns the rows filled so far.
                    for (int i = 0; i <= dt_HA_R.Rows.Count - 1; i++)
                    {
                        DataRow row = dt_Final.NewRow();
                        dt_Final.Rows.Add(row);

                        // Torque = round(A * ((U - R) / 20 * (A - L) + R)), with A the user
                        // supply, L the lower level, R and U the InterPolateFactor at the lower
                        // and upper levels. Example: A=70, L=60, R=100, U=120 gives (20/20*10 +
                        // 100) = 110, times 70 = 7700. With an exact match (A = L) the result is A
                        // * R.
                        dt_Final.Rows[i][1] = (Math.Round(dAirSupply * ((Convert.ToDouble(dt_HA_U.Rows[i][1]) - Convert.ToDouble(dt_HA_R.Rows[i][1])) / (20) * (dAirSupply - dAirSupply_L) + Convert.ToDouble(dt_HA_R.Rows[i][1]))));
                        dt_Final.Rows[i][0] = (Math.Round(Convert.ToDouble(dt_HA_R.Rows[i][0])));
                    }
                }

                else if (Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Rack_Pinion_Pnuematic_Spring_Return)
                { 
                    // Spring-return rows carry pneumatic start/end torques and spring stroke
                    // start/end values for each size, read at the lower level; DISTINCT removes
                    // duplicate rows from this side.
                    sQuery = " SELECT DISTINCT ActSizeID, PneumaticStart , PneumaticEnd , ActSpringStrokeStart , ActSpringStrokeEnd FROM  ActFilterActuaterSize_L  WHERE AvailableAirSupply = " + dAirSupply_L.ToString() + " AND ActTypeID = " + cmbActType.SelectedValue.ToString() +  " ORDER BY ActSizeID ASC ";
                    dt_HA_R = clsObjectClass.objclsCommon.FillDataTable(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString);

                    sQuery = " SELECT ActSizeID, PneumaticStart , PneumaticEnd , ActSpringStrokeStart , ActSpringStrokeEnd FROM ActFilterActuaterSize_L  WHERE AvailableAirSupply = " + dAirSupply_H.ToString() + " AND ActTypeID = " + cmbActType.SelectedValue.ToString() + " ORDER BY ActSizeID ASC ";
                    dt_HA_U = clsObjectClass.objclsCommon.FillDataTable(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString);

                    // Column order matters: the loops below address these columns by index 0 to 4.
                    dt_Final.Columns.Add("ActSizeID");
                    dt_Final.Columns.Add("PneumaticStart");
                    dt_Final.Columns.Add("PneumaticEnd");
                    dt_Final.Columns.Add("ActSpringStrokeStart");
                    dt_Final.Columns.Add("ActSpringStrokeEnd");

                    // Spring stroke values (columns 3 and 4) are copied from the lower-level row
                    // only and are not blended with the upper level.
                    for (int i = 0; i <= dt_HA_R.Rows.Count - 1; i++)
                    {
                        DataRow row = dt_Final.NewRow();
                        dt_Final.Rows.Add(row);

                        // PneumaticStart is computed from column 1 and PneumaticEnd from column 2
                        // of the source rows, before the
                        // spring stroke values are subtracted below.
                        dt_Final.Rows[i][1] = (Math.Round(dAirSupply * ((Convert.ToDouble(dt_HA_U.Rows[i][1]) - Convert.ToDouble(dt_HA_R.Rows[i][1])) / (20) * (dAirSupply - dAirSupply_L) + Convert.ToDouble(dt_HA_R.Rows[i][1]))));
                        dt_Final.Rows[i][2] = (Math.Round(dAirSupply * ((Convert.ToDouble(dt_HA_U.Rows[i][2]) - Convert.ToDouble(dt_HA_R.Rows[i][2])) / (20) * (dAirSupply - dAirSupply_L) + Convert.ToDouble(dt_HA_R.Rows[i][2]))));
                        dt_Final.Rows[i][0] = (Math.Round(Convert.ToDouble(dt_HA_R.Rows[i][0])));

                        dt_Final.Rows[i][3] = (Math.Round(Convert.ToDouble(dt_HA_R.Rows[i][3])));
                        dt_Final.Rows[i][4] = (Math.Round(Convert.ToDouble(dt_HA_R.Rows[i][4])));
                    }

                    for (int i = 0; i <= dt_Final.Rows.Count - 1; i++)
                    {
                        dt_Final.Rows[i][1] = (Math.Round(Convert.ToDouble(dt_Final.Rows[i][1]) - Convert.ToDouble(dt_Final.Rows[i][4])));
                        dt_Final.Rows[i][2] = (Math.Round(Convert.ToDouble(dt_Final.Rows[i][2]) - Convert.ToDouble(dt_Final.Rows[i][3])));

                        dt_Final.Rows[i][0] = (Math.Round(Convert.ToDouble(dt_Final.Rows[i][0])));
                        dt_Final.Rows[i][3] = (Math.Round(Convert.ToDouble(dt_Final.Rows[i][3])));
                        dt_Final.Rows[i][4] = (Math.Round(Convert.ToDouble(dt_Final.Rows[i][4])));

                        // Negative net torques are clamped to 0, so a spring stronger than the air
                        // torque yields 0 rather than a negative figure.
                        if (Convert.ToDouble(dt_Final.Rows[i][1]) < 0)
                        {
                            dt_Final.Rows[i][1] = 0;
                        }
                        if (Convert.ToDouble(dt_Final.Rows[i][2]) < 0)
                        {
                            dt_Final.Rows[i][2] = 0;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }

            // Returned even after a swallowed exception; callers cannot tell a failure from an
            // empty or partial result except by inspecting the table.
            return dt_Final;
        }

        /// <summary>
        /// To interpolate the Torque according to the user availiable air supply
        /// </summary>
        /// <param name="dAirSupply"></param>
        public DataTable InterploateTorque(double dAirSupply, ComboBox cmbActType, ComboBox cmbActSize) 
        {
            #region Variable decliration
            // Variant for one selected actuator size: every query also filters on cmbActSize, and
            // rows are grouped per spring number instead of per size.
            System.Data.DataTable dt_L = null;
            System.Data.DataTable dt_H = null;
            System.Data.DataTable dt_HA_R = null;
            System.Data.DataTable dt_HA_U = null;

           
            System.Data.DataTable dt_Final = new System.Data.DataTable();
            string sQuery = string.Empty;
            double dAirSupply_L = 0;
            double dAirSupply_H = 0;
          
            #endregion

            try
            {
                // The bracketing supply levels are searched only among rows of this type and size,
                // so L and H may differ from those found across all sizes.
                sQuery = "SELECT top 1 AvailableAirSupply FROM  ActFilterActuaterSize_L  WHERE AvailableAirSupply <= " + dAirSupply.ToString() + " AND ActTypeID = " + cmbActType.SelectedValue.ToString() + " AND ActSizeID = " + cmbActSize.SelectedValue.ToString() + " ORDER BY AvailableAirSupply DESC ";
                dt_L = clsObjectClass.objclsCommon.FillDataTable(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString);

                sQuery = " SELECT top 1 AvailableAirSupply FROM ActFilterActuaterSize_L  WHERE AvailableAirSupply >= " + dAirSupply.ToString() + " AND ActTypeID = " + cmbActType.SelectedValue.ToString() + " AND ActSizeID = " + cmbActSize.SelectedValue.ToString() + " ORDER BY AvailableAirSupply ASC ";
                dt_H = clsObjectClass.objclsCommon.FillDataTable(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString);

                if (dt_L != null && dt_L.Rows.Count != 0)
                {
                    dAirSupply_L = Convert.ToDouble(dt_L.Rows[0][0].ToString());
                }
                if (dt_H != null && dt_H.Rows.Count != 0)
                {
                    dAirSupply_H = Convert.ToDouble(dt_H.Rows[0][0].ToString());
                }

                // Only the spring-return type is handled; for any other type an empty table with
                // no columns is returned.
                if (Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Rack_Pinion_Pnuematic_Spring_Return)
                {
                    // Rows at the lower level for this size, one per spring number, ordered by
                    // ActSpringNo to match dt_HA_U.
                    sQuery = " SELECT  ActSpringNo, PneumaticStart , PneumaticEnd , ActSpringStrokeStart , ActSpringStrokeEnd FROM  ActFilterActuaterSize_L  WHERE AvailableAirSupply = " + dAirSupply_L.ToString() + " AND ActTypeID = " + cmbActType.SelectedValue.ToString() + " AND ActSizeID = " + cmbActSize.SelectedValue.ToString() +  " ORDER BY ActSpringNo ASC ";
                    dt_HA_R = clsObjectClass.objclsCommon.FillDataTable(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString);

                    sQuery = " SELECT ActSpringNo, PneumaticStart , PneumaticEnd , ActSpringStrokeStart , ActSpringStrokeEnd FROM ActFilterActuaterSize_L  WHERE AvailableAirSupply = " + dAirSupply_H.ToString() + " AND ActTypeID = " + cmbActType.SelectedValue.ToString() + " AND ActSizeID = " + cmbActSize.SelectedValue.ToString() + " ORDER BY ActSpringNo ASC ";
                    dt_HA_U = clsObjectClass.objclsCommon.FillDataTable(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString);

                    // Column 0 here is ActSpringNo rather than ActSizeID; the other four columns
                    // match the spring-return layout of the two-argument overload.
                    dt_Final.Columns.Add("ActSpringNo");
                    dt_Final.Columns.Add("PneumaticStart");
                    dt_Final.Columns.Add("PneumaticEnd");
                    dt_Final.Columns.Add("ActSpringStrokeStart");
                    dt_Final.Columns.Add("ActSpringStrokeEnd");

                    for (int i = 0; i <= dt_HA_R.Rows.Count - 1; i++)
                    {
                        DataRow row = dt_Final.NewRow();
                        dt_Final.Rows.Add(row);

                        // Same formula as the other overload, with dt_HA_R and dt_HA_U matched row
                        // by row. The queries order by ActSpringNo, so rows pair spring by
                        // spring.
                        dt_Final.Rows[i][1] = (Math.Round(dAirSupply * ((Convert.ToDouble(dt_HA_U.Rows[i][1]) - Convert.ToDouble(dt_HA_R.Rows[i][1])) / (20) * (dAirSupply - dAirSupply_L) + Convert.ToDouble(dt_HA_R.Rows[i][1]))));
                        dt_Final.Rows[i][2] = (Math.Round(dAirSupply * ((Convert.ToDouble(dt_HA_U.Rows[i][2]) - Convert.ToDouble(dt_HA_R.Rows[i][2])) / (20) * (dAirSupply - dAirSupply_L) + Convert.ToDouble(dt_HA_R.Rows[i][2]))));
                        dt_Final.Rows[i][0] = (Math.Round(Convert.ToDouble(dt_HA_R.Rows[i][0])));

                        dt_Final.Rows[i][3] = (Math.Round(Convert.ToDouble(dt_HA_R.Rows[i][3])));
                        dt_Final.Rows[i][4] = (Math.Round(Convert.ToDouble(dt_HA_R.Rows[i][4])));
                    }

                    // Same net-torque pass as the other overload: pneumatic start minus stroke end
                    // and end minus stroke start, rounded.
                    for (int i = 0; i <= dt_Final.Rows.Count - 1; i++)
                    {
                        dt_Final.Rows[i][1] = (Math.Round(Convert.ToDouble(dt_Final.Rows[i][1]) - Convert.ToDouble(dt_Final.Rows[i][4])));
                        dt_Final.Rows[i][2] = (Math.Round(Convert.ToDouble(dt_Final.Rows[i][2]) - Convert.ToDouble(dt_Final.Rows[i][3])));

                        dt_Final.Rows[i][0] = (Math.Round(Convert.ToDouble(dt_Final.Rows[i][0])));
                        dt_Final.Rows[i][3] = (Math.Round(Convert.ToDouble(dt_Final.Rows[i][3])));
                        dt_Final.Rows[i][4] = (Math.Round(Convert.ToDouble(dt_Final.Rows[i][4])));

                        // Clamps negative net torques to 0 as in the other overload.
                        if (Convert.ToDouble(dt_Final.Rows[i][1]) < 0)
                        {
                            dt_Final.Rows[i][1] = 0;
                        }
                        if (Convert.ToDouble(dt_Final.Rows[i][2]) < 0)
                        {
                            dt_Final.Rows[i][2] = 0;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }

            // Returns the table as far as it was filled; exceptions inside the try are swallowed.
            return dt_Final;
        }

        /// <summary>
        /// Converts a torque value between "lbs-in" and "Nm" and returns it as text rounded to 2
        /// decimals; any other unit pair returns the input value unchanged apart from rounding.
        /// </summary>
        public string ConvertStemThrust(string sPrivUOM,string sNewUOM,string sStemThrust)
        {
            // This parse is outside the try, so a non-numeric or empty sStemThrust throws to the
            // caller instead of being swallowed.
            double dStemThrust = Convert.ToDouble(sStemThrust);
            double dConvertOutput = dStemThrust;
         
            

            try
            {
                // Unit names must match exactly, including case and hyphen. Example: 100 lbs-in
                // gives 11.29848, returned as "11.3".
                if (sPrivUOM == "lbs-in" && sNewUOM == "Nm")
                {
                    dConvertOutput = dStemThrust * 0.1129848;
                }
                else if (sPrivUOM == "Nm" && sNewUOM == "lbs-in")
                {
                    // Reverse factor; e.g. 2 Nm gives 17.7015, returned as "17.7".
                    dConvertOutput = dStemThrust * 8.85075;
                }
                
            }
            catch (Exception ex1)
            {

            }
            // Math.Round to 2 places then ToString, so trailing zeros are dropped and the text
            // follows the current culture's decimal separator.
            return Math.Round(dConvertOutput, 2).ToString();

           
            
        }

        #endregion
    }
}
