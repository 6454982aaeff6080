/*
 * Sizes an actuator against valve torque. Valve torque comes from database tables keyed on the
 * configuration in melvoLin.ValveConfigStore.Instance(). CalcValveTorque takes a base torque from
 * CalValveThrust and scales it by application and frequency factors. CalDynamicTorque builds one
 * torque per service condition and keeps the largest through GetMaxOpening. CalculateReqPressure
 * parses an actuator size string and fetches spring loads and piston geometry through
 * GetActSpringData and GetActPrModData. It applies angle-dependent factors and divides the
 * resulting force by the effective piston area to get the supply pressure. Several methods write
 * the class-level sQuery field before querying, and most catch exceptions rather than let them
 * reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SSizing;
using System.Windows.Forms;
using System.Data;

namespace MelvaRo.Classes
{
    internal partial class clsActuator
    {
        /// <summary>
        /// Calculates the Required pressure using Torque,Yoke Angle,Actuator Size
        /// </summary>
        /// <param name="sActuatorSize"></param>
        /// <param name="cboActNoOfCylinders"></param>
        /// <param name="cboActfailPosition"></param>
        /// <param name="cboActuatorType"></param>
        /// <param name="cboActTorqueUnit"></param>
        /// <param name="cmbActYokeType"></param>
        /// <param name="Torque"></param>
        /// <param name="AngleDegree"></param>
        /// <returns></returns>
        public double CalculateReqPressure(string sActuatorSize, ComboBox cboActNoOfCylinders, ComboBox cboActfailPosition, ComboBox cboActuatorType, ComboBox cboActTorqueUnit, ComboBox cmbActYokeType, double Torque, int AngleDegree)
        {
            // Stays 0.0 unless the size string contains a '-' and the whole calculation finishes.
            // Any exception inside the try, such as a non-numeric second segment or an
            // unrecognised model prefix, also leaves 0.0 as the result.
            double dReqPressure = 0.0;
            try
            {
                #region Variable Declaration

                double dcrOutputTorqueAvailable = 0;
                double dcrMomentArmStart = 0;
                double dcrMomentArmEnd = 0;
                double dcrTorqueStart = 0;
                double dcrTorqueEnd = 0;
                double dcrDeltaTorque = 0;
                double dcrTemMomentArm = 0;
                double dcrPistonArea;
                double dcrRodArea;
                double dcrUnitFactor = 0, dcrMomentArm;
                double dcrTempReqTorque;
                double dcrReqPressure = 0;
                double dcrInitialSpringLoad = 0;
                double dcrAvailableSpringLoad = 0;

                double dcrSegmentedTorqueFactor = 0;
                double dcrCosine = 0;
                double dcrCanted = 0;

                string sActuatorModel = string.Empty;
                int dcrSpringCanCount = 0;

                // Index 0 holds "0" for a size prefix that matches none of the nine codes. No
                // factor table is built for it, so the read of dSegTorqueFactor further down
                // throws and the method returns 0.
                string[] SegmentedTorqueFactor = { "0", "S981", "S982", "S983", "S984", "S985", "S986", "S987", "S988", "S989" };
                // Applied at the very end, only when the configured actuator pressure unit is not
                // "psi g".
                const double PSIGtoBARG = 0.06894757;
                int iAngleIndex = 0;

                // Segment 0 is the model code, segment 1 the pressure module (parsed as a number
                // and also used as a lookup key), and segment 2 the spring can. For example,
                // "45E1-12-X" splits into three parts.
                string[] sActSizeSplit = sActuatorSize.Trim().Split('-');
                double[] dcr_TorForAct = null;
                double[] dSegTorqueFactor = null;
                double[] dSegTorqueFactorCompact = null;
                double dAValue = 0, dBValue = 0;
                double dPistonDia1 = 0, dRodDia = 0,dFc=0,dcrLf=0,dcrLfc=0;
                string strSpringCan = string.Empty, strActSize, sActYokeType, strSpringCanNo;





                #endregion

                #region Calrivan
                // A size with no '-' has no pressure-module segment, so every step below is
                // skipped and 0.0 is returned.
                if (sActSizeSplit.Length > 1)
                {
                    List<double> li = new List<double>();
                    if (cboActTorqueUnit.Text.Trim() == "lbs-in")
                    {
                        //moment_uom is all lb-in.
                        li.Clear();
                        li.Add(0.0);//S4
                        li.Add(3983.0);//S6
                        li.Add(10621.0);//SA
                        li.Add(15932.0);
                        li.Add(39830.0);
                        li.Add(64612.0);
                        li.Add(123914.0);
                        li.Add(212424.0);
                        li.Add(398295.0);
                        li.Add(885100);//SD
                    }
                    else if (cboActTorqueUnit.Text.Trim() == "Nm")
                    {
                        li.Clear();
                        li.Add(0.0);//S4
                        li.Add(450.0);//S6
                        li.Add(1200.0);//SA
                        li.Add(1800.0);
                        li.Add(4500.0);
                        li.Add(7300.0);
                        li.Add(14000.0);
                        li.Add(24000.0);
                        li.Add(45000.0);
                        li.Add(100000.0);//SD
                    }

                    dcr_TorForAct = li.ToArray();


                    if (sActSizeSplit.Length >= 2)
                    {
                        dcrMomentArm = Convert.ToDouble(sActSizeSplit[1].Trim());
                    }

                    if (sActSizeSplit.Length >= 3)
                    {
                        strSpringCan = sActSizeSplit[2].Trim();
                    }

                    // Rotary actuators are marked "SR0" whatever the third segment says. That
                    // marker later selects the no-spring branches: no spring lookup, no spring
                    // load and a cosine factor of 1.
                    if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clmelvoLin.enum_ActuatorType.Rotary)
                    {
                        strSpringCan = "SR0";
                    }
                    else
                    {
                        if (sActSizeSplit.Length >= 3)
                        {
                            strSpringCan = sActSizeSplit[2].Trim();
                        }
                    }
                    // The yoke angle is kept as a string of degrees and parsed inside the
                    // dcrCanted formula. Any text other than "Canted" counts as 0 degrees.
                    if (cmbActYokeType.Text.Trim() == "Symmetric")
                    {
                        sActYokeType = "0";
                    }
                    else if (cmbActYokeType.Text.Trim() == "Canted")
                    {
                        sActYokeType = "-10";
                    }
                    else
                        sActYokeType = "0";
                    
                    #region Segmented Torque Factor

                    // i stays 0 when no prefix matches, which selects the "0" entry and leaves
                    // both factor tables null.
                    int i = 0;

                    // The comparison is exact and case-sensitive after trimming. Each recognised
                    // prefix picks one model code from SegmentedTorqueFactor.
                    if (sActSizeSplit[0].Trim() == "45E1")
                    {
                        i = 1;
                    }
                    else if (sActSizeSplit[0].Trim() == "12E2")
                    {
                        i = 2;
                    }
                    else if (sActSizeSplit[0].Trim() == "18E2")
                    {
                        i = 3;
                    }
                    else if (sActSizeSplit[0].Trim() == "45E2")
                    {
                        i = 4;
                    }
                    else if (sActSizeSplit[0].Trim() == "73E2")
                    {
                        i = 5;
                    }
                    else if (sActSizeSplit[0].Trim() == "14E3")
                    {
                        i = 6;
                    }
                    else if (sActSizeSplit[0].Trim() == "24E3")
                    {
                        i = 7;
                    }
                    else if (sActSizeSplit[0].Trim() == "45E3")
                    {
                        i = 8;
                    }
                    else if (sActSizeSplit[0].Trim() == "10E4")
                    {
                        i = 9;
                    }
                    sActuatorModel = SegmentedTorqueFactor[i];
                    
                    #endregion


                    // Integer division gives one table slot per 5-degree band, plus one because
                    // slot 0 is a placeholder: 0–4 degrees give 1, 45 gives 10 and 90 gives 19.
                    // The tables have 20 entries, so an angle of 95 or more raises IndexOutOfRange
                    // and the method returns 0.
                    iAngleIndex = AngleDegree / 5  + 1;
                    
                    // Spring sizes fill both the segmented table and the compact table. The
                    // compact table feeds dcrCosine.
                    if (strSpringCan != "SR0")
                    {
                        // The first six models share one curve that rises to 0.95 around slots
                        // 9–11. The last three use a lower curve that peaks at 0.93.
                        if (sActuatorModel == "S981")
                        {
                            dSegTorqueFactor = new double[] { 0, 0.85, 0.85, 0.87, 0.89, 0.90, 0.91, 0.93, 0.94, 0.95, 0.95, 0.95, 0.94, 0.93, 0.91, 0.90, 0.89, 0.87, 0.85, 0.85 };
                        }
                        else if (sActuatorModel == "S982")
                        {
                            dSegTorqueFactor = new double[] { 0, 0.85, 0.85, 0.87, 0.89, 0.90, 0.91, 0.93, 0.94, 0.95, 0.95, 0.95, 0.94, 0.93, 0.91, 0.90, 0.89, 0.87, 0.85, 0.85 };
                        }
                        else if (sActuatorModel == "S983")
                        {
                            dSegTorqueFactor = new double[] { 0, 0.85, 0.85, 0.87, 0.89, 0.90, 0.91, 0.93, 0.94, 0.95, 0.95, 0.95, 0.94, 0.93, 0.91, 0.90, 0.89, 0.87, 0.85, 0.85 };
                        }
                        else if (sActuatorModel == "S984")
                        {
                            dSegTorqueFactor = new double[] { 0, 0.85, 0.85, 0.87, 0.89, 0.90, 0.91, 0.93, 0.94, 0.95, 0.95, 0.95, 0.94, 0.93, 0.91, 0.90, 0.89, 0.87, 0.85, 0.85 };
                        }
                        else if (sActuatorModel == "S985")
                        {
                            dSegTorqueFactor = new double[] { 0, 0.85, 0.85, 0.87, 0.89, 0.90, 0.91, 0.93, 0.94, 0.95, 0.95, 0.95, 0.94, 0.93, 0.91, 0.90, 0.89, 0.87, 0.85, 0.85 };
                        }
                        else if (sActuatorModel == "S986")
                        {
                            dSegTorqueFactor = new double[] { 0, 0.85, 0.85, 0.87, 0.89, 0.90, 0.91, 0.93, 0.94, 0.95, 0.95, 0.95, 0.94, 0.93, 0.91, 0.90, 0.89, 0.87, 0.85, 0.85 };
                        }
                        else if (sActuatorModel == "S987")
                        {
                            dSegTorqueFactor = new double[] { 0, 0.80, 0.82, 0.84, 0.86, 0.87, 0.88, 0.91, 0.92, 0.93, 0.93, 0.93, 0.91, 0.89, 0.87, 0.86, 0.85, 0.84, 0.83, 0.83 };
                        }
                        else if (sActuatorModel == "S988")
                        {
                            dSegTorqueFactor = new double[] { 0, 0.80, 0.82, 0.84, 0.86, 0.87, 0.88, 0.91, 0.92, 0.93, 0.93, 0.93, 0.91, 0.89, 0.87, 0.86, 0.85, 0.84, 0.83, 0.83 };
                        }
                        else if (sActuatorModel == "S989")
                        {
                            dSegTorqueFactor = new double[] { 0, 0.80, 0.82, 0.84, 0.86, 0.87, 0.88, 0.91, 0.92, 0.93, 0.93, 0.93, 0.91, 0.89, 0.87, 0.86, 0.85, 0.84, 0.83, 0.83 };
                        }

                        if (strSpringCan != "SR0")
                        {
                            if (sActuatorModel == "S981")
                            {
                                dSegTorqueFactorCompact = new double[] { 0, 0.85, 0.85, 0.87, 0.89, 0.90, 0.91, 0.93, 0.94, 0.95, 0.95, 0.95, 0.94, 0.93, 0.91, 0.90, 0.89, 0.87, 0.85, 0.85 };
                            }
                            else if (sActuatorModel == "S982")
                            {
                                dSegTorqueFactorCompact = new double[] { 0, 0.85, 0.85, 0.87, 0.89, 0.90, 0.91, 0.93, 0.94, 0.95, 0.95, 0.95, 0.94, 0.93, 0.91, 0.90, 0.89, 0.87, 0.85, 0.85 };
                            }
                            else if (sActuatorModel == "S983")
                            {
                                dSegTorqueFactorCompact = new double[] { 0, 0.85, 0.85, 0.87, 0.89, 0.90, 0.91, 0.93, 0.94, 0.95, 0.95, 0.95, 0.94, 0.93, 0.91, 0.90, 0.89, 0.87, 0.85, 0.85 };
                            }
                            else if (sActuatorModel == "S984")
                            {
                                dSegTorqueFactorCompact = new double[] { 0, 0.85, 0.85, 0.87, 0.89, 0.90, 0.91, 0.93, 0.94, 0.95, 0.95, 0.95, 0.94, 0.93, 0.91, 0.90, 0.89, 0.87, 0.85, 0.85 };
                            }
                            else if (sActuatorModel == "S985")
                            {
                                dSegTorqueFactorCompact = new double[] { 0, 0.85, 0.85, 0.87, 0.89, 0.90, 0.91, 0.93, 0.94, 0.95, 0.95, 0.95, 0.94, 0.93, 0.91, 0.90, 0.89, 0.87, 0.85, 0.85 };
                            }
                            else if (sActuatorModel == "S986")
                            {
                                dSegTorqueFactorCompact = new double[] { 0, 0.85, 0.85, 0.87, 0.89, 0.90, 0.91, 0.93, 0.94, 0.95, 0.95, 0.95, 0.94, 0.93, 0.91, 0.90, 0.89, 0.87, 0.85, 0.85 };
                            }
                            else if (sActuatorModel == "S987")
                            {
                                // For the last three models the compact table follows the common
                                // curve up to slot 14, then falls off faster in the high-angle
                                // slots.
                                dSegTorqueFactorCompact = new double[] { 0, 0.85, 0.85, 0.87, 0.89, 0.90, 0.91, 0.93, 0.94, 0.95, 0.95, 0.95, 0.94, 0.93, 0.91, 0.88, 0.86, 0.85, 0.84, 0.83 };
                            }
                            else if (sActuatorModel == "S988")
                            {
                                dSegTorqueFactorCompact = new double[] { 0, 0.85, 0.85, 0.87, 0.89, 0.90, 0.91, 0.93, 0.94, 0.95, 0.95, 0.95, 0.94, 0.93, 0.91, 0.88, 0.86, 0.85, 0.84, 0.83 };
                            }
                            else if (sActuatorModel == "S989")
                            {
                                dSegTorqueFactorCompact = new double[] { 0, 0.85, 0.85, 0.87, 0.89, 0.90, 0.91, 0.93, 0.94, 0.95, 0.95, 0.95, 0.94, 0.93, 0.91, 0.88, 0.86, 0.85, 0.84, 0.83 };
                            }
                        }
                    }
                    else
                    {
                        // Rotary ("SR0") sizes fill only dSegTorqueFactor. The compact table stays
                        // null, and dcrCosine is set to 1 instead of being read from it.
                        if (sActuatorModel == "S981")
                        {
                            dSegTorqueFactor = new double[] { 0, 0.85, 0.85, 0.87, 0.89, 0.90, 0.91, 0.93, 0.94, 0.95, 0.95, 0.95, 0.94, 0.93, 0.91, 0.90, 0.89, 0.87, 0.85, 0.85 };
                        }
                        else if (sActuatorModel == "S982")
                        {
                            dSegTorqueFactor = new double[] { 0, 0.85, 0.85, 0.87, 0.89, 0.90, 0.91, 0.93, 0.94, 0.95, 0.95, 0.95, 0.94, 0.93, 0.91, 0.90, 0.89, 0.87, 0.85, 0.85 };
                        }
                        else if (sActuatorModel == "S983")
                        {
                            dSegTorqueFactor = new double[] { 0, 0.85, 0.85, 0.87, 0.89, 0.90, 0.91, 0.93, 0.94, 0.95, 0.95, 0.95, 0.94, 0.93, 0.91, 0.90, 0.89, 0.87, 0.85, 0.85 };
                        }
                        else if (sActuatorModel == "S984")
                        {
                            dSegTorqueFactor = new double[] { 0, 0.85, 0.85, 0.87, 0.89, 0.90, 0.91, 0.93, 0.94, 0.95, 0.95, 0.95, 0.94, 0.93, 0.91, 0.90, 0.89, 0.87, 0.85, 0.85 };
                        }
                        else if (sActuatorModel == "S985")
                        {
                            dSegTorqueFactor = new double[] { 0, 0.85, 0.85, 0.87, 0.89, 0.90, 0.91, 0.93, 0.94, 0.95, 0.95, 0.95, 0.94, 0.93, 0.91, 0.90, 0.89, 0.87, 0.85, 0.85 };
                        }
                        else if (sActuatorModel == "S986")
                        {
                            dSegTorqueFactor = new double[] { 0, 0.85, 0.85, 0.87, 0.89, 0.90, 0.91, 0.93, 0.94, 0.95, 0.95, 0.95, 0.94, 0.93, 0.91, 0.90, 0.89, 0.87, 0.85, 0.85 };
                        }
                        else if (sActuatorModel == "S987")
                        {
                            // Differs from the spring-return table for these models only in slot
                            // 1, which is 0.83 instead of 0.80.
                            dSegTorqueFactor = new double[] { 0, 0.83, 0.82, 0.84, 0.86, 0.87, 0.88, 0.91, 0.92, 0.93, 0.93, 0.93, 0.91, 0.89, 0.87, 0.86, 0.85, 0.84, 0.83, 0.83 };
                        }
                        else if (sActuatorModel == "S988")
                        {
                            dSegTorqueFactor = new double[] { 0, 0.83, 0.82, 0.84, 0.86, 0.87, 0.88, 0.91, 0.92, 0.93, 0.93, 0.93, 0.91, 0.89, 0.87, 0.86, 0.85, 0.84, 0.83, 0.83 };
                        }
                        else if (sActuatorModel == "S989")
                        {
                            dSegTorqueFactor = new double[] { 0, 0.83, 0.82, 0.84, 0.86, 0.87, 0.88, 0.91, 0.92, 0.93, 0.93, 0.93, 0.91, 0.89, 0.87, 0.86, 0.85, 0.84, 0.83, 0.83 };
                        }
                    }

                    // A separate instance is used to call the two lookup methods. Both build their
                    // query in a local variable, not in the shared sQuery field.
                    clsActuator objActuator = new clsActuator();

                    DataTable dtSpring;
                    DataTable dtPressure;
                    if (strSpringCan != "SR0")
                    {
                        // Rows are keyed by model code and spring can, and only the first row is
                        // read.
                        dtSpring = objActuator.GetActSpringData(sActuatorModel, strSpringCan);
                        if (dtSpring != null && dtSpring.Rows.Count > 0)
                        {
                            strActSize = dtSpring.Rows[0][0].ToString();
                            strSpringCanNo = dtSpring.Rows[0][1].ToString();

                            // A DBNull or blank cell converts to an empty string and falls back to
                            // 0.0. Column 2 (LoadFi) becomes the initial load and column 3
                            // (LoadFc) the available load.
                            if (dtSpring.Rows[0][2].ToString().Trim() != string.Empty && dtSpring.Rows[0][2] != null)
                                dcrLfc = Convert.ToDouble(dtSpring.Rows[0][2].ToString());
                            else
                                dcrLfc = 0.0;

                            if (dtSpring.Rows[0][3].ToString().Trim() != string.Empty && dtSpring.Rows[0][3] != null)
                                dcrLf = Convert.ToDouble(dtSpring.Rows[0][3].ToString());
                            else
                                dcrLf = 0.0;

                        }

                        // If no spring row was found, both loads stay 0, so the spring term added
                        // to the torque further down is 0.
                        dcrInitialSpringLoad = dcrLfc;
                        dcrAvailableSpringLoad = dcrLf;

                    }

                    // Derives the moment arm and spring can again from the same segments. The
                    // result is the same as before: "SR0" for rotary and segment 2 otherwise.
                    if (sActSizeSplit.Length >= 2)
                    {
                        dcrMomentArm = Convert.ToDouble(sActSizeSplit[1].Trim());
                    }
                    if (sActSizeSplit.Length >= 3)
                    {
                        if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clmelvoLin.enum_ActuatorType.Rotary)
                        {
                            strSpringCan = "SR0";
                        }
                        else
                            strSpringCan = sActSizeSplit[2].Trim();
                    }
                    else
                    {
                        if (sActSizeSplit.Length >= 3)
                        {
                            strSpringCan = sActSizeSplit[2].Trim();
                        }
                    }

                    // Segment 1 is the PM key. The matching row supplies the piston diameter, the
                    // rod diameter and the MomentArm value, which is stored in dFc.
                    dtPressure = objActuator.GetActPrModData(sActuatorModel, sActSizeSplit[1].Trim());
                    if (dtPressure != null && dtPressure.Rows.Count > 0)
                    {
                        strActSize = dtPressure.Rows[0][0].ToString();

                        // The same blank-to-zero rule as the spring columns applies. If no row is
                        // found, all three values stay 0.
                        if (dtPressure.Rows[0][1].ToString().Trim() != string.Empty && dtPressure.Rows[0][1] != null)
                            dPistonDia1 = Convert.ToDouble(dtPressure.Rows[0][1].ToString());
                        else
                            dPistonDia1 = 0.0;

                        if (dtPressure.Rows[0][2].ToString().Trim() != string.Empty && dtPressure.Rows[0][2] != null)
                            dRodDia = Convert.ToDouble(dtPressure.Rows[0][2].ToString());
                        else
                            dRodDia = 0.0;


                        if (dtPressure.Rows[0][3].ToString().Trim() != string.Empty && dtPressure.Rows[0][3] != null)
                            dFc = Convert.ToDouble(dtPressure.Rows[0][3].ToString());
                        else
                            dFc = 0.0;
                    }




                    double[,] dMomentArm = {
                                {0,1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17,18,19},
                                {0,1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17,18,19},
                                {0,1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17,18,19}
                            };


                    // Torque in lbs-in is used as is, and torque in Nm is multiplied by 8.85075.
                    // Any other unit text leaves the factor at 0, which zeroes the torque term, so
                    // only the spring load (if any) drives the pressure.
                    if (cboActTorqueUnit.Text.Trim() == "lbs-in")
                    {
                        dcrUnitFactor = 1.0;
                    }
                    else if (cboActTorqueUnit.Text.Trim() == "Nm")
                    {
                        dcrUnitFactor = 8.85075;
                    }
                    // Circle area from diameter is pi * d² / 4; for example, a diameter of 4 gives
                    // about 12.566.
                    dcrPistonArea = (Math.PI * Math.Pow(dPistonDia1, 2)) / 4;
                    dcrRodArea = (Math.PI * Math.Pow(dRodDia, 2)) / 4;

                    // The angle slot indexes the factor table; for example, 45 degrees on S981
                    // reads slot 10, which is 0.95. A null table throws here.
                    dcrSegmentedTorqueFactor = dSegTorqueFactor[iAngleIndex];
                    if (strSpringCan == "SR0")
                    {
                        // Rotary sizes use 1; spring sizes read the compact table at the same
                        // slot.
                        dcrCosine = 1;
                    }
                    else
                        dcrCosine = dSegTorqueFactorCompact[iAngleIndex];

                    // tan(angle − 45°) runs from −1 at 0°, through 0 at 45°, to 1 at 90°. It
                    // places the spring load between its two values in the interpolation below.
                    dcrTemMomentArm = Math.Tan((AngleDegree - 45) * (Math.PI / 180));

                    // With the symmetric yoke (0°) this reduces to 1 / cos²(angle − 45°): 1 at
                    // 45°, and 2 at 0° or 90°. With the canted yoke (−10°) it is cos 10° /
                    // (cos(angle − 35°) · cos(angle − 45°)), which is still 1 at 45°.
                    dcrCanted = (Math.Cos(Convert.ToDouble(sActYokeType) * (Math.PI / 180)) / Math.Cos((AngleDegree - 45 - Convert.ToDouble(sActYokeType)) * (Math.PI / 180))) / Math.Cos((AngleDegree - 45) * (Math.PI / 180));

                    // Torque divided by the moment arm, the yoke factor and the segmented factor
                    // gives the force the piston must supply. Example: 1000 lbs-in, dFc 10, 45°,
                    // symmetric S981 gives 1000 / (10 * 1 * 0.95) ≈ 105.26.
                    if (strSpringCan == "SR0")
                        dcrOutputTorqueAvailable = (Torque * dcrUnitFactor) / (dFc * dcrCanted * dcrSegmentedTorqueFactor);
                    else
                    {

                        // Interpolates linearly in tan(angle − 45°): the available load at 0°, the
                        // midpoint at 45° and the initial load at 90°. With an initial load of 100
                        // and an available load of 300, 45° gives 100 + 200 / 2 * (1 − 0) = 200.
                        dcrInitialSpringLoad = dcrInitialSpringLoad + (dcrAvailableSpringLoad - dcrInitialSpringLoad) / 2 * (1 - dcrTemMomentArm);

                        dcrTempReqTorque = (Torque * dcrUnitFactor) / (dFc * dcrCanted * dcrSegmentedTorqueFactor);
                        // The spring force is added to the torque-derived force, so the air
                        // pressure has to supply both.
                        dcrOutputTorqueAvailable = dcrTempReqTorque + dcrInitialSpringLoad;
                    }
                    dcrReqPressure = 0.0;

                    // Divides the force by the effective area. A single-cylinder rotary uses one
                    // piston, a double-cylinder rotary uses two pistons less one rod, and a linear
                    // actuator uses piston less rod in either fail position. Example: 105.26 /
                    // 12.566 ≈ 8.38. Any other combination leaves 0.
                    if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clmelvoLin.enum_ActuatorType.Rotary && Convert.ToInt32(cboActNoOfCylinders.SelectedValue) == (int)clmelvoLin.enum_NumberOfCylinders.Single_Cylinder)
                        dcrReqPressure = (dcrOutputTorqueAvailable / dcrPistonArea);
                    else if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clmelvoLin.enum_ActuatorType.Rotary && Convert.ToInt32(cboActNoOfCylinders.SelectedValue) == (int)clmelvoLin.enum_NumberOfCylinders.Double_Cylinder)
                        dcrReqPressure = (dcrOutputTorqueAvailable / ((2.0 * dcrPistonArea) - dcrRodArea));
                    else if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clmelvoLin.enum_ActuatorType.Linear && Convert.ToInt32(cboActfailPosition.SelectedValue) == (int)clmelvoLin.enum_ActFailPosition.Fail_Direct)
                        dcrReqPressure = (dcrOutputTorqueAvailable / (dcrPistonArea - dcrRodArea));
                    else if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clmelvoLin.enum_ActuatorType.Linear && Convert.ToInt32(cboActfailPosition.SelectedValue) == (int)clmelvoLin.enum_ActFailPosition.Fail_Reverse)
                        dcrReqPressure = (dcrOutputTorqueAvailable / (dcrPistonArea - dcrRodArea));
                    else
                    {
                    }

                    // Only the exact text "psi g" keeps the value; any other configured unit is
                    // multiplied, so 8.38 becomes about 0.578.
                    if (melvoLin.ValveConfigStore.Instance().ActPressureUOM == "psi g")
                        dReqPressure = dcrReqPressure;
                    else
                    {
                        dcrReqPressure = dcrReqPressure * PSIGtoBARG;
                        dReqPressure = dcrReqPressure;
                    }
                }


                #endregion


            }
            catch (Exception) { }
            finally { }
            return dReqPressure;
        }



        /// <summary>
        /// Looks up spring data for a model code and spring can. The columns come back in the order
        /// ActSize, SpringCan, LoadFi, LoadFc, and CalculateReqPressure reads them by position.
        /// </summary>
        public DataTable GetActSpringData(string ScotchYokeModel, string SpringCan)
        {
            // Returned unchanged if building or filling the query throws, so callers receive an
            // empty table rather than an exception.
            DataTable dtActData = new DataTable();
            string sQuery = string.Empty;
            try
            {
                // Null arguments become empty strings, and each single quote in them is doubled
                // before being placed inside the quoted literals.
                sQuery = "select ActSize,SpringCan,LoadFi,LoadFc from ActSpringdata where ActModel = '" + (ScotchYokeModel ?? string.Empty).Replace("'", "''") + "' And SpringCan = '" + (SpringCan ?? string.Empty).Replace("'", "''") + "'";
                dtActData = clsObjectClass.objclsCommon.FillDataTable(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
            }
            catch (Exception ex)
            {
            }


            return dtActData;
        }

        /// <summary>
        /// Looks up pressure-module data for a model code and PM key. The columns come back in the
        /// order ActSize, Piston1Dia, RodDia, MomentArm, and the caller reads them by position.
        /// Null arguments, quote doubling and the empty table on error follow the same rules as
        /// GetActSpringData.
        /// </summary>
        public DataTable GetActPrModData(string ScotchYokeModel, string PressureModule)
        {
            DataTable dtActPMData = new DataTable();
            string sQuery = string.Empty;
            try
            {
                sQuery = "select ActSize,Piston1Dia,RodDia,MomentArm from ActPrModData where ActModel= '" + (ScotchYokeModel ?? string.Empty).Replace("'", "''") + "' And PM = '" + (PressureModule ?? string.Empty).Replace("'", "''") + "'";
                dtActPMData = clsObjectClass.objclsCommon.FillDataTable(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
            }
            catch (Exception ex)
            {
            }

            return dtActPMData;
        }


        /// <summary>
        /// Populates Actuator Spring No using Valve Torque,Available air supply,Actuator Type,Actuator Size combination
        /// </summary>
        /// <param name="cmbBox"></param>
        /// <param name="dTorque"></param>
        /// <param name="dAvailableAirSupply"></param>
        /// <param name="cmbActType"></param>
        /// <param name="cmbActOperator"></param>
        /// <param name="cmbActFailPostion"></param>
        /// <param name="cmbActSize"></param>
        public void PopActSpringNo(ref ComboBox cmbBox, double dTorque, double dAvailableAirSupply, ComboBox cmbActType, ComboBox cmbActOperator, ComboBox cmbActFailPostion, ComboBox cmbActSize)
        {
            // dt is disposed in finally. dtTemp only decides whether a query is built.
            DataTable dt = new DataTable();
            DataTable dtTemp = new DataTable();
            try
            {
                // sQuery is the class-level field also written by CalDynamicTorque and
                // CalValveThrust. Resetting it here means a query left from an earlier call is not
                // run by this method.
                sQuery = "";
                string strPopularSpringCanNo = string.Empty;
                // Only rack-and-pinion actuators get a spring list. InterploateTorque must return
                // at least one row for the air supply and size before the query is built.
                if (Convert.ToInt32(cmbActType.SelectedValue) == (int)clmelvoLin.enum_ActuatorType.Rack_Pinion)
                {
                    dtTemp = InterploateTorque(dAvailableAirSupply, cmbActType, cmbActSize);
                    // PopActSpringForRP supplies the single spring value that the query filters
                    // on.
                    strPopularSpringCanNo = PopActSpringForRP(dAvailableAirSupply, cmbActType);
                    if (dtTemp.Rows.Count > 0)
                    {
                        // DISTINCT merges duplicate reference rows, and the result is ordered by
                        // Rank before binding.
                        sQuery = "SELECT DISTINCT R.ActNoOfSpring,R.ActNoOfSpringID,Rank"
                        + " FROM ActNoOfSpring_Ref R Where R.ActNoOfSpring = '" + (strPopularSpringCanNo ?? string.Empty).Replace("'", "''") + "'";
                            sQuery += " ORDER BY RANK";
                    }
                }
                else
                {
                    // Other actuator types disable the combo at once, and sQuery stays empty for
                    // the shared fill step below.
                    clsObjectClass.objclsCommon.DisableCombo(ref cmbBox);
                }


                // Runs for every actuator type, including when no query was built. The row count
                // then decides the combo state.
                dt = clsObjectClass.objclsCommon.FillDataTable(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                // Rows make the combo visible and bound; no rows hide and disable it.
                if (dt.Rows.Count > 0)
                {
                    cmbBox.Visible = true;
                    clsObjectClass.objclsCommon.BindComboBox(ref cmbBox, dt);
                }
                else
                {
                    cmbBox.Visible = false;
                    clsObjectClass.objclsCommon.DisableCombo(ref cmbBox);
                }

            }
            catch (Exception ex)
            {
                // The exception is discarded, and the combo stays as it was when the error
                // occurred.
                ex.ToString();
            }
            finally
            {
                dt.Dispose();
            }
        }







        #region Functions for Torque

        /// <summary>
        /// Calculates the total required valve torque
        /// </summary>
        /// <param name="iAppFactVal"></param>
        /// <param name="iFreFactVal"></param>
        /// <param name="dShutOffPress"></param>
        /// <returns></returns>
        public string CalcValveTorque(int iAppFactVal, int iFreFactVal, double dShutOffPress)
        {
            // Read before the try; this value decides the 1.15 uplift below.
            int iValveSeriesID = melvoLin.ValveConfigStore.Instance().ValveSeriesID;

            double dcrBasicTorque = 0; //Basic Torque
            double dcrAppFactor = 0; //Application Factor
            double dcrFreqFactor = 0; //Frequency Torque
            double dcrFrictionFactor = 0;  //Friction Factor
            double dcrTotalTorque = 0;
            string sTorqueValue = string.Empty;
            try
            {
                // CalValveThrust returns the base torque as text. "-1" or an empty string (no
                // table row matched, or a Class600 parabolic trim) becomes "CF", and no factors
                // are applied.
                sTorqueValue = CalValveThrust(dShutOffPress);

                if (sTorqueValue == "-1" || sTorqueValue == "")
                {
                    sTorqueValue = "CF";
                }
                else
                {
                    // Any other non-numeric text throws here; the catch then returns that text
                    // unchanged.
                    dcrBasicTorque = Convert.ToDouble(sTorqueValue);
                    int iSeatMaterialID = melvoLin.ValveConfigStore.Instance().SeatMaterialID;
                    int iSeatype = melvoLin.ValveConfigStore.Instance().SeatTypeID;

                    // PTFE custom seats on the Calrivan brand get no uplift; their torque comes
                    // straight from the custom-seat table in CalValveThrust.
                    if (iSeatMaterialID == (int)clmelvoLin.enum_SeatMaterial.Ptfe && iSeatype == (int)clmelvoLin.enum_SeatType.Custom_Seat && melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt32(melvoLin.clmelvoLinVeriables.e_Brand.Calrivan))
                    {
                        //no addition
                    }
                    else
                    {
                        // Three valve series get a 15% increase, so 1000 becomes 1150.
                        if (iValveSeriesID == (int)clmelvoLin.enum_ValveSeriesOption.SeriesX0NT1 || iValveSeriesID == (int)clmelvoLin.enum_ValveSeriesOption.SeriesX0XT1 || iValveSeriesID == (int)clmelvoLin.enum_ValveSeriesOption.SeriesXAX0VT1)
                        {
                            dcrBasicTorque = dcrBasicTorque * 1.15;
                        }
                    }
                    dcrAppFactor = GetAppFactorValve(iAppFactVal);// Get Application Factor
                    dcrFreqFactor = GetFrequencyFactorValve(iFreFactVal); //Get  Frequency Factor
                    // The two factors are added, not multiplied, before scaling. For example, 1150
                    // with factors 1.0 and 0.25 gives 1150 * 1.25 = 1437.5.
                    dcrFrictionFactor = dcrAppFactor + dcrFreqFactor; //Friction Factor
                    dcrTotalTorque = dcrBasicTorque * dcrFrictionFactor;//Total Valve Torque

                    // The result is text, so the caller gets either a number or "CF" from the same
                    // return value.
                    sTorqueValue = Convert.ToString(dcrTotalTorque);
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally
            {
            }
            return sTorqueValue;
        }


        /// <summary>
        /// Calculates Dynamic Torque using the pressure drop and travel of each service condition
        /// </summary>
        /// <returns></returns>
        public string CalDynamicTorque()
        {
            // Stays empty on failure; the catch shows the error in a message box, and this empty
            // string is returned.
            string sTorque = string.Empty;
            try
            {
                #region Intialization

                // Five slots are allocated, but only slots 1–4 are filled, one per service
                // condition; slot 0 stays 0.
                double[] OpeningSC = new double[5];
                double[] PressureDiffSC = new double[5];
                double[] ActDynamicTorque = new double[5];
                DataTable DTDynamicTorqueFactor = new DataTable();
                double dbTorque = 0;
                double dbDynamicTorqueFactor = 0;
                double dbControlDp = 0;
                int ValveSize = melvoLin.ValveConfigStore.Instance().ValveSize;
                int SteamPackingID = melvoLin.ValveConfigStore.Instance().SteamPackingID;
                string sSteamPackingTorque = string.Empty;

                // One packing torque is looked up per packing type and valve size. An empty result
                // counts as 0 in the sum further down.
                sQuery = "SELECT Top 1 SteamPackingTorque FROM ActBasicTorqueSegemented " +
                         " WHERE SteamPackingID = " + SteamPackingID + " AND ValveSizeId = " + ValveSize;
                sSteamPackingTorque = Convert.ToString(clsObjectClass.objclsCommon.GetQueryValue(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString));


                // Each pressure drop is converted from the form's inlet pressure unit through the
                // BarA helpers to "psig" and rounded to 2 decimals. A blank box leaves 0, and
                // non-numeric text throws to the message box.
                if (clsObjectClass.objfrmSizingSelection.txtPressureDrop1.Text != string.Empty)
                {
                    PressureDiffSC[1] = Math.Round(objUnitconversion.convertPressureFromBarA_Actuator(objUnitconversion.convertPressureToBarA_Actuator(Convert.ToDouble(clsObjectClass.objfrmSizingSelection.txtPressureDrop1.Text == "" ? "0" : clsObjectClass.objfrmSizingSelection.txtPressureDrop1.Text), Convert.ToString(clsObjectClass.objfrmSizingSelection.cboInletPressureUnit.SelectedValue)), "psig"), 2);

                }

                if (clsObjectClass.objfrmSizingSelection.txtPressureDrop2.Text != string.Empty)
                {
                    PressureDiffSC[2] = Math.Round(objUnitconversion.convertPressureFromBarA_Actuator(objUnitconversion.convertPressureToBarA_Actuator(Convert.ToDouble(clsObjectClass.objfrmSizingSelection.txtPressureDrop2.Text == "" ? "0" : clsObjectClass.objfrmSizingSelection.txtPressureDrop2.Text), Convert.ToString(clsObjectClass.objfrmSizingSelection.cboInletPressureUnit.SelectedValue)), "psig"), 2);
                }

                if (clsObjectClass.objfrmSizingSelection.txtPressureDrop3.Text != string.Empty)
                {
                    PressureDiffSC[3] = Math.Round(objUnitconversion.convertPressureFromBarA_Actuator(objUnitconversion.convertPressureToBarA_Actuator(Convert.ToDouble(clsObjectClass.objfrmSizingSelection.txtPressureDrop3.Text == "" ? "0" : clsObjectClass.objfrmSizingSelection.txtPressureDrop3.Text), Convert.ToString(clsObjectClass.objfrmSizingSelection.cboInletPressureUnit.SelectedValue)), "psig"), 2);
                }

                if (clsObjectClass.objfrmSizingSelection.txtPressureDrop4.Text != string.Empty)
                {
                    PressureDiffSC[4] = Math.Round(objUnitconversion.convertPressureFromBarA_Actuator(objUnitconversion.convertPressureToBarA_Actuator(Convert.ToDouble(clsObjectClass.objfrmSizingSelection.txtPressureDrop4.Text == "" ? "0" : clsObjectClass.objfrmSizingSelection.txtPressureDrop4.Text), Convert.ToString(clsObjectClass.objfrmSizingSelection.cboInletPressureUnit.SelectedValue)), "psig"), 2);
                }

                #endregion



                // Each condition's travel comes from the first row of dtServiceCondition. A null
                // or blank TravelSCn leaves the opening at 0, which matches the smallest tabulated
                // opening.
                for (int sc = 1; sc <= 4; sc++)
                {

                    if (melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["TravelSC" + sc.ToString()] != DBNull.Value
&& melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["TravelSC" + sc.ToString()].ToString() != string.Empty)
                        OpeningSC[sc] = Convert.ToDouble(melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["TravelSC" + sc.ToString()]);


                    // Travel not given as a percentage is divided by 0.9, so 45 becomes 50.
                    if ((bool)melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["IsOpeningPercent"] == false)
                        OpeningSC[sc] = OpeningSC[sc] / 0.9;
                    // Takes the first tabulated opening at or above the computed one, so the
                    // factor comes from the next row up rather than being interpolated. For
                    // example, 52 uses the 60 row when rows step by 10.
                    sQuery = "SELECT OpeningPercentage, DynamicTorqueFactor,ControlDp FROM ActDynamicTorqueSegmented " +
                             " WHERE ValveSizeId = " + ValveSize + " AND OpeningPercentage >= " + OpeningSC[sc] + " Order BY OpeningPercentage Asc";

                    DTDynamicTorqueFactor = clsObjectClass.objclsCommon.FillDataTable(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                    if (DTDynamicTorqueFactor.Rows.Count > 0)
                    {
                        dbDynamicTorqueFactor = Convert.ToDouble(DTDynamicTorqueFactor.Rows[0]["DynamicTorqueFactor"]);
                        dbControlDp = Convert.ToDouble(DTDynamicTorqueFactor.Rows[0]["ControlDp"]);


                        // Dynamic torque = packing torque + factor * pressure drop; for example,
                        // 200 + 3 * 50 = 350. If no row matches, this condition's torque stays 0.
                        dbTorque = Convert.ToDouble((sSteamPackingTorque == string.Empty? "0" : sSteamPackingTorque))+ (dbDynamicTorqueFactor * PressureDiffSC[sc]);
                        ActDynamicTorque[sc] = dbTorque;
                    }
                }

                // Array slot k is stored in ActDynamicTorque(k+1), and only when that slot's
                // pressure drop is nonzero. Slot 0 is never filled, so ActDynamicTorque1 is not
                // written by this method.
                if (PressureDiffSC[0] != 0)
                    melvoLin.ValveConfigStore.Instance().ActDynamicTorque1 = ActDynamicTorque[0];
                if (PressureDiffSC[1] != 0)
                    melvoLin.ValveConfigStore.Instance().ActDynamicTorque2 = ActDynamicTorque[1];
                if (PressureDiffSC[2] != 0)
                    melvoLin.ValveConfigStore.Instance().ActDynamicTorque3 = ActDynamicTorque[2];
                if (PressureDiffSC[3] != 0)
                    melvoLin.ValveConfigStore.Instance().ActDynamicTorque4 = ActDynamicTorque[3];
                if (PressureDiffSC[4] != 0)
                    melvoLin.ValveConfigStore.Instance().ActDynamicTorque5 = ActDynamicTorque[4];


                // The largest of the four condition torques becomes the result.
                dbTorque = GetMaxOpening(ActDynamicTorque);

                sTorque = Convert.ToString(dbTorque);

            }
            catch (Exception ex)
            {
                MessageBox.Show("CalDynamicTorque " + ex.Message);
            }

            return sTorque;
        }


        /// <summary>
        /// Calculates Maximum Service Condition Opening
        /// </summary>
        /// <param name="ArrOpening"></param>
        /// <returns></returns>
        public double GetMaxOpening(double[] ArrOpening)
        {
            // Starts from slot 1 and scans slots 1–4, so slot 0 and any slot past 4 never affect
            // the result; {0, 5, 9, 3, 7} gives 9. This first read is outside the try, so an array
            // shorter than 2 throws to the caller. An array of 2–4 elements ends the loop in the
            // catch and returns the largest value read so far.
            double dMaxVal = ArrOpening[1];
            try
            {
                for (int i = 1; i <= 4; i++)
                {

                    if (dMaxVal < ArrOpening[i])
                        dMaxVal = ArrOpening[i];
                }

            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            return dMaxVal;
        }



        /// <summary>
        /// Calculates valve torque using shutoffpressure
        /// </summary>
        /// <param name="dShutOffPress"></param>
        /// <returns></returns>
        public string CalValveThrust(double dShutOffPress)
        {
            // All inputs come from the shared ValveConfigStore. There is no try block here, so
            // lookup exceptions reach the caller, and CalcValveTorque catches them.
            int SeatMaterialID = melvoLin.ValveConfigStore.Instance().SeatMaterialID;
            int ValveSize = melvoLin.ValveConfigStore.Instance().ValveSize;
            int PortTypeID = melvoLin.ValveConfigStore.Instance().PortTypeID;
            int SteamPackingID = melvoLin.ValveConfigStore.Instance().SteamPackingID;
            int SeatTypeID = melvoLin.ValveConfigStore.Instance().SeatTypeID;
            int iValveSeriesID = melvoLin.ValveConfigStore.Instance().ValveSeriesID;
            string sTorqueValue = string.Empty;
            int RatingID = melvoLin.ValveConfigStore.Instance().RatingID;
            // Covers three cases. Non-parabolic trims use a shut-off-pressure step table,
            // parabolic trims outside Class600 use a formula, and parabolic Class600 returns the
            // initial empty string.
            if (melvoLin.ValveConfigStore.Instance().TrimTypeID != (int)clmelvoLin.enum_TrimType.Standard_Parabolic_Trim)
            {
                // The custom-seat table is also keyed by series and seat type; the general table
                // is keyed by port type instead.
                if (SeatMaterialID == (int)clmelvoLin.enum_SeatMaterial.Ptfe && SeatTypeID == (int)clmelvoLin.enum_SeatType.Custom_Seat && melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt32(melvoLin.clmelvoLinVeriables.e_Brand.Calrivan))
                {
                    // TOP 1 with ShutOffPress >= input, ordered ascending, takes the next listed
                    // pressure at or above the input. With rows at 50 and 100, an input of 60 uses
                    // the 100 row; above the highest listed pressure, no row matches.
                    sQuery = "SELECT TOP 1 Torque FROM BasicTorqueForCustomSeatMaterial " +
                     " WHERE ValveSeriesID = " + iValveSeriesID + " AND SeatMaterialID = " + SeatMaterialID + " AND ValveSizeId = " + ValveSize + " AND SeatTypeID = " + SeatTypeID + " AND ShutOffPress >= " + dShutOffPress.ToString() + " ORDER BY ShutOffPress ASC";
                    sTorqueValue = Convert.ToString(clsObjectClass.objclsCommon.GetQueryValue(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString));
                }
                else
                {
                    sQuery = "SELECT TOP 1 Torque FROM ActValveTorqueReq " +
                         " WHERE SeatMaterialID = " + SeatMaterialID + " AND ValveSizeId = " + ValveSize + " AND PortTypeID = " + PortTypeID + " AND ShutOffPress >= " + dShutOffPress.ToString() + " ORDER BY ShutOffPress ASC";
                    sTorqueValue = Convert.ToString(clsObjectClass.objclsCommon.GetQueryValue(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString));
                }
            }
            else if (RatingID != (int)clmelvoLin.enum_Rating.Class600)
            {

                DataTable DTTorqueFactor = new DataTable();

                double dbSteamPackingTorque = 0;
                double dbSeatTorque = 0;

                double dbBearingTorqueFactor = 0;
                double dbSeatTorqueFactor = 0;
                double dbTorque = 0;

                sQuery = "SELECT  SteamPackingTorque,SeatTorque,BearingTorqueFactor,SeatTorqueFactor FROM ActBasicTorqueSegemented " +
                         " WHERE SteamPackingID = " + SteamPackingID + " AND ValveSizeId = " + ValveSize;
                // Only the first returned row is used; with no row, the value stays empty unless
                // the step table below sets it.
                DTTorqueFactor = clsObjectClass.objclsCommon.FillDataTable(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                if (DTTorqueFactor.Rows.Count > 0)
                {
                    dbSteamPackingTorque = Convert.ToDouble(DTTorqueFactor.Rows[0]["SteamPackingTorque"]);
                    dbSeatTorque = Convert.ToDouble(DTTorqueFactor.Rows[0]["SeatTorque"]);
                    dbBearingTorqueFactor = Convert.ToDouble(DTTorqueFactor.Rows[0]["BearingTorqueFactor"]);
                    dbSeatTorqueFactor = Convert.ToDouble(DTTorqueFactor.Rows[0]["SeatTorqueFactor"]);

                    // Torque = packing + seat + shut-off pressure * (bearing factor + seat
                    // factor); for example, 100 + 200 + 50 * (2 + 3) = 550.
                    dbTorque = dbSteamPackingTorque + dbSeatTorque + dShutOffPress * (dbBearingTorqueFactor + dbSeatTorqueFactor);
                    sTorqueValue = Convert.ToString(dbTorque);
                }

                #region X1 ,2EXT, X110T 120 Class
                
                // For the SeriesX0NT110 3-inch valve, a fixed step table replaces the formula
                // result. Each band includes its upper bound, so 60 falls in (43.5, 72.5] and
                // gives 12471, and exactly 29 gives 11134.
                if(melvoLin.ValveConfigStore.Instance().ValveSeriesID == (int)clmelvoLin.enum_ValveSeriesOption.SeriesX0NT110 && melvoLin.ValveConfigStore.Instance().ValveSize == (int)clmelvoLin.enum_ValveSizeType.eValveSize3In)
                {
                    if (dShutOffPress <= 29)
                    {
                        dbTorque = 11134;
                    }
                    else if (dShutOffPress > 29 && dShutOffPress <= 43.5)
                    {
                        dbTorque = 11577;
                    }
                    else if (dShutOffPress > 43.5 && dShutOffPress <= 72.5)
                    {
                        dbTorque = 12471;
                    }
                    else if (dShutOffPress > 72.5 && dShutOffPress <= 101.5)
                    {
                        dbTorque = 13365;
                    }
                    else if (dShutOffPress > 101.5 && dShutOffPress <= 145)
                    {
                        dbTorque = 14701;
                    }
                    else if (dShutOffPress > 145 && dShutOffPress <= 159.5)
                    {
                        dbTorque = 15144;
                    }
                    else if (dShutOffPress > 159.5 && dShutOffPress <= 217.5)
                    {
                        dbTorque = 16931;
                    }
                    else if (dShutOffPress > 217.5 && dShutOffPress <= 290)
                    {
                        dbTorque = 19162;
                    }
                    else if (dShutOffPress > 290 && dShutOffPress <= 435)
                    {
                        dbTorque = 23791;
                    }
                    else
                    {
                        // Pressures above 435 have no band. The 0 becomes an empty result, which
                        // CalcValveTorque reports as "CF".
                        dbTorque = 0;
                    }

                    if (dbTorque == 0)
                    {
                        sTorqueValue = string.Empty;
                    }
                    else
                    {
                        sTorqueValue = Convert.ToString(dbTorque);
                    }
                }
                #endregion
            }
            // Parabolic Class600 valves reach this line with the empty string set at the start.
            return sTorqueValue;

        }
        #endregion


    }
}
