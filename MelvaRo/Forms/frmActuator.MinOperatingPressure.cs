/*
 * Computes a Scotch Yoke actuator's minimum operating pressure from the form's current selections,
 * and provides two input checks used by the actuator form. CalMOP parses the type, model and size
 * combo texts, which are split on '-'. It picks a size row from fixed torque and efficiency tables
 * and loads spring torques and cylinder geometry through clsActuator. It then turns the torque
 * into a force and divides that force by the effective piston area. Its result is written both to
 * MOP_Value and to the shared clmelvoLinVeriables.PrevScotchYokeModel, so later readers of those
 * see the last calculation. checkBlankText reports whether required text boxes are filled, and
 * CompareSaftyFactor forces the safety factor back into the range 1 to 2.
 */
using MelvaRo.Classes;
using C1.Win.C1Command;
using C1.Win.C1TrueDBGrid;
using melvoLin;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace MelvaRo.Forms
{
    public partial class frmActuator : Form
    {
        /// <summary>
        /// Returns the minimum operating pressure, in psi when the torque unit is "lbs-in" and in
        /// bar otherwise, and stores the same value in MOP_Value. The result stays 0 if the
        /// actuator type is blank, its first part is neither Scotch Yoke variant, or the size text
        /// has no '-'.
        /// </summary>
        public double CalMOP()
        {
            string[] actuatorTypeParts = null;
            double result = 0.0;
            double mopValue = 0.0;
            if (cboActuatorType.Text.Trim() != string.Empty)
            {
                // Parts after the first are read later: index 1 must hold "Double Acting" or
                // "Spring Return", which the area choice below depends on.
                actuatorTypeParts = cboActuatorType.Text.Trim().Split('-');
                // The second literal uses an en dash, which Split('-') does not break on, so it
                // can match as a whole first part.
                if (actuatorTypeParts[0].Trim() == "Scotch Yoke" || actuatorTypeParts[0].Trim() == "Scotch Yoke – Pneumatic")
                {
                    double torqueWithSafetyFactor = 0.0;
                    double actuatorTorque = 0.0;
                    int yokeAngle = 0;
                    string model = string.Empty;
                    string springCode = string.Empty;
                    double[] pressureEfficiencies = null;
                    double[] springEfficiencies = null;
                    // Entry 0 is a placeholder for unrecognised sizes; entries 1 to 9 line up with
                    // the size indexes assigned below and with the torque table entries.
                    string[] modelCodes = new string[]
                    {
                        "0",
                        "S981",
                        "S982",
                        "S983",
                        "S984",
                        "S985",
                        "S986",
                        "S987",
                        "S988",
                        "S989"
                    };
                    string[] modelParts = cboActuatorModel.Text.Trim().Split('-');
                    // The size text is expected as "code-torque-spring", for example
                    // "45E1-3983-S4": part 0 picks the size index, part 1 is the key for the
                    // geometry lookup, and part 2 is the spring code.
                    string[] sizeParts = cboActuatorSize.Text.Trim().Split('-');
                    string modelName;
                    string springName;
                    double springStartTorque = 0.0;
                    double springEndTorque = 0.0;
                    double sizeTorque;
                    double boreDiameter = 0.0;
                    double rodDiameter = 0.0;
                    double armLength = 0.0;
                    double springStart = 0.0;
                    double springEnd = 0.0;
                    double pressure = 0.0;
                    double unitFactor = 0.0;
                    // Index 19 is the last slot of every 20-entry efficiency table, so each
                    // calculation uses the final efficiency value.
                    int efficiencyIndex = 19;
                    // A 90-degree stroke makes every angle term below work on 45 degrees (90 -
                    // 45).
                    int strokeAngle = 90;
                    if (sizeParts.Length > 1)
                    {
                        // The maximum torque per size, indexed the same way as modelCodes; the
                        // lbs-in list holds the inch-pound figures and the other list holds the
                        // metric ones.
                        List<double> torqueList = new List<double>();
                        torqueList.Clear();
                        if (cboActTorqueUnit.Text.Trim() == "lbs-in")
                        {
                            torqueList.Add(0.0);
                            torqueList.Add(3983.0);
                            torqueList.Add(10621.0);
                            torqueList.Add(15932.0);
                            torqueList.Add(39830.0);
                            torqueList.Add(64612.0);
                            torqueList.Add(123914.0);
                            torqueList.Add(212424.0);
                            torqueList.Add(398295.0);
                            torqueList.Add(885100.0);
                        }
                        else
                        {
                            torqueList.Add(0.0);
                            torqueList.Add(250.0);
                            torqueList.Add(1200.0);
                            torqueList.Add(1800.0);
                            torqueList.Add(4500.0);
                            torqueList.Add(7300.0);
                            torqueList.Add(14000.0);
                            torqueList.Add(24000.0);
                            torqueList.Add(45000.0);
                            torqueList.Add(100000.0);
                        }
                        double[] maxTorques = torqueList.ToArray();
                        torqueWithSafetyFactor = Convert.ToDouble(txtTorqueWithSafetyFactor.Text.Trim());
                        if (sizeParts.Length >= 2)
                        {
                            sizeTorque = Convert.ToDouble(sizeParts[1].Trim());
                        }
                        if (sizeParts.Length >= 3)
                        {
                            springCode = sizeParts[2].Trim();
                        }
                        // A double-acting actuator has no spring, so the spring code is forced to
                        // "SR0" even if the size text carries a third part. "SR0" is the marker
                        // that every later spring branch tests.
                        if (actuatorTypeParts[1].Trim() == "Double Acting")
                        {
                            springCode = "SR0";
                        }
                        else if (sizeParts.Length >= 3)
                        {
                            springCode = sizeParts[2].Trim();
                        }
                        // Symmetric uses a yoke angle of 0 and Canted uses -10 degrees; any other
                        // text keeps the initial 0.
                        if (cboActYokeType.Text.Trim() == "Symmetric")
                        {
                            yokeAngle = 0;
                        }
                        else if (cboActYokeType.Text.Trim() == "Canted")
                        {
                            yokeAngle = -10;
                        }
                        // The size code must be one of the nine listed here. Otherwise the index
                        // stays 0, which gives model "0" and a torque of 0, and no efficiency
                        // table below matches model "0".
                        int sizeIndex = 0;
                        if (sizeParts[0].Trim() == "45E1")
                        {
                            sizeIndex = 1;
                        }
                        else if (sizeParts[0].Trim() == "12E2")
                        {
                            sizeIndex = 2;
                        }
                        else if (sizeParts[0].Trim() == "18E2")
                        {
                            sizeIndex = 3;
                        }
                        else if (sizeParts[0].Trim() == "45E2")
                        {
                            sizeIndex = 4;
                        }
                        else if (sizeParts[0].Trim() == "73E2")
                        {
                            sizeIndex = 5;
                        }
                        else if (sizeParts[0].Trim() == "14E3")
                        {
                            sizeIndex = 6;
                        }
                        else if (sizeParts[0].Trim() == "24E3")
                        {
                            sizeIndex = 7;
                        }
                        else if (sizeParts[0].Trim() == "45E3")
                        {
                            sizeIndex = 8;
                        }
                        else if (sizeParts[0].Trim() == "10E4")
                        {
                            sizeIndex = 9;
                        }
                        // The same index selects both the model code and the maximum torque, so
                        // the two tables must stay the same length and in the same order.
                        model = modelCodes[sizeIndex];
                        actuatorTorque = maxTorques[sizeIndex];
                        // Spring-return models get both a pressure and a spring efficiency table,
                        // and S987 to S989 use lower values than S981 to S986. In the "SR0" branch
                        // only the pressure table is set, and springEfficiencies stays null.
                        if (springCode != "SR0")
                        {
                            if (model == "S981")
                            {
                                pressureEfficiencies = new double[] { 0.0, 0.85, 0.85, 0.87, 0.89, 0.9, 0.91, 0.93, 0.94, 0.95, 0.95, 0.95, 0.94, 0.93, 0.91, 0.9, 0.89, 0.87, 0.85, 0.85 };
                            }
                            else if (model == "S982")
                            {
                                pressureEfficiencies = new double[] { 0.0, 0.85, 0.85, 0.87, 0.89, 0.9, 0.91, 0.93, 0.94, 0.95, 0.95, 0.95, 0.94, 0.93, 0.91, 0.9, 0.89, 0.87, 0.85, 0.85 };
                            }
                            else if (model == "S983")
                            {
                                pressureEfficiencies = new double[] { 0.0, 0.85, 0.85, 0.87, 0.89, 0.9, 0.91, 0.93, 0.94, 0.95, 0.95, 0.95, 0.94, 0.93, 0.91, 0.9, 0.89, 0.87, 0.85, 0.85 };
                            }
                            else if (model == "S984")
                            {
                                pressureEfficiencies = new double[] { 0.0, 0.85, 0.85, 0.87, 0.89, 0.9, 0.91, 0.93, 0.94, 0.95, 0.95, 0.95, 0.94, 0.93, 0.91, 0.9, 0.89, 0.87, 0.85, 0.85 };
                            }
                            else if (model == "S985")
                            {
                                pressureEfficiencies = new double[] { 0.0, 0.85, 0.85, 0.87, 0.89, 0.9, 0.91, 0.93, 0.94, 0.95, 0.95, 0.95, 0.94, 0.93, 0.91, 0.9, 0.89, 0.87, 0.85, 0.85 };
                            }
                            else if (model == "S986")
                            {
                                pressureEfficiencies = new double[] { 0.0, 0.85, 0.85, 0.87, 0.89, 0.9, 0.91, 0.93, 0.94, 0.95, 0.95, 0.95, 0.94, 0.93, 0.91, 0.9, 0.89, 0.87, 0.85, 0.85 };
                            }
                            else if (model == "S987")
                            {
                                pressureEfficiencies = new double[] { 0.0, 0.8, 0.82, 0.84, 0.86, 0.87, 0.88, 0.91, 0.92, 0.93, 0.93, 0.93, 0.91, 0.89, 0.87, 0.86, 0.85, 0.84, 0.83, 0.83 };
                            }
                            else if (model == "S988")
                            {
                                pressureEfficiencies = new double[] { 0.0, 0.8, 0.82, 0.84, 0.86, 0.87, 0.88, 0.91, 0.92, 0.93, 0.93, 0.93, 0.91, 0.89, 0.87, 0.86, 0.85, 0.84, 0.83, 0.83 };
                            }
                            else if (model == "S989")
                            {
                                pressureEfficiencies = new double[] { 0.0, 0.8, 0.82, 0.84, 0.86, 0.87, 0.88, 0.91, 0.92, 0.93, 0.93, 0.93, 0.91, 0.89, 0.87, 0.86, 0.85, 0.84, 0.83, 0.83 };
                            }
                            if (model == "S981")
                            {
                                springEfficiencies = new double[] { 0.0, 0.85, 0.85, 0.87, 0.89, 0.9, 0.91, 0.93, 0.94, 0.95, 0.95, 0.95, 0.94, 0.93, 0.91, 0.9, 0.89, 0.87, 0.85, 0.85 };
                            }
                            else if (model == "S982")
                            {
                                springEfficiencies = new double[] { 0.0, 0.85, 0.85, 0.87, 0.89, 0.9, 0.91, 0.93, 0.94, 0.95, 0.95, 0.95, 0.94, 0.93, 0.91, 0.9, 0.89, 0.87, 0.85, 0.85 };
                            }
                            else if (model == "S983")
                            {
                                springEfficiencies = new double[] { 0.0, 0.85, 0.85, 0.87, 0.89, 0.9, 0.91, 0.93, 0.94, 0.95, 0.95, 0.95, 0.94, 0.93, 0.91, 0.9, 0.89, 0.87, 0.85, 0.85 };
                            }
                            else if (model == "S984")
                            {
                                springEfficiencies = new double[] { 0.0, 0.85, 0.85, 0.87, 0.89, 0.9, 0.91, 0.93, 0.94, 0.95, 0.95, 0.95, 0.94, 0.93, 0.91, 0.9, 0.89, 0.87, 0.85, 0.85 };
                            }
                            else if (model == "S985")
                            {
                                springEfficiencies = new double[] { 0.0, 0.85, 0.85, 0.87, 0.89, 0.9, 0.91, 0.93, 0.94, 0.95, 0.95, 0.95, 0.94, 0.93, 0.91, 0.9, 0.89, 0.87, 0.85, 0.85 };
                            }
                            else if (model == "S986")
                            {
                                springEfficiencies = new double[] { 0.0, 0.85, 0.85, 0.87, 0.89, 0.9, 0.91, 0.93, 0.94, 0.95, 0.95, 0.95, 0.94, 0.93, 0.91, 0.9, 0.89, 0.87, 0.85, 0.85 };
                            }
                            else if (model == "S987")
                            {
                                springEfficiencies = new double[] { 0.0, 0.85, 0.85, 0.87, 0.89, 0.9, 0.91, 0.93, 0.94, 0.95, 0.95, 0.95, 0.94, 0.93, 0.91, 0.88, 0.86, 0.85, 0.84, 0.83 };
                            }
                            else if (model == "S988")
                            {
                                springEfficiencies = new double[] { 0.0, 0.85, 0.85, 0.87, 0.89, 0.9, 0.91, 0.93, 0.94, 0.95, 0.95, 0.95, 0.94, 0.93, 0.91, 0.88, 0.86, 0.85, 0.84, 0.83 };
                            }
                            else if (model == "S989")
                            {
                                springEfficiencies = new double[] { 0.0, 0.85, 0.85, 0.87, 0.89, 0.9, 0.91, 0.93, 0.94, 0.95, 0.95, 0.95, 0.94, 0.93, 0.91, 0.88, 0.86, 0.85, 0.84, 0.83 };
                            }
                        }
                        else
                        {
                            if (model == "S981")
                            {
                                pressureEfficiencies = new double[] { 0.0, 0.85, 0.85, 0.87, 0.89, 0.9, 0.91, 0.93, 0.94, 0.95, 0.95, 0.95, 0.94, 0.93, 0.91, 0.9, 0.89, 0.87, 0.85, 0.85 };
                            }
                            else if (model == "S982")
                            {
                                pressureEfficiencies = new double[] { 0.0, 0.85, 0.85, 0.87, 0.89, 0.9, 0.91, 0.93, 0.94, 0.95, 0.95, 0.95, 0.94, 0.93, 0.91, 0.9, 0.89, 0.87, 0.85, 0.85 };
                            }
                            else if (model == "S983")
                            {
                                pressureEfficiencies = new double[] { 0.0, 0.85, 0.85, 0.87, 0.89, 0.9, 0.91, 0.93, 0.94, 0.95, 0.95, 0.95, 0.94, 0.93, 0.91, 0.9, 0.89, 0.87, 0.85, 0.85 };
                            }
                            else if (model == "S984")
                            {
                                pressureEfficiencies = new double[] { 0.0, 0.85, 0.85, 0.87, 0.89, 0.9, 0.91, 0.93, 0.94, 0.95, 0.95, 0.95, 0.94, 0.93, 0.91, 0.9, 0.89, 0.87, 0.85, 0.85 };
                            }
                            else if (model == "S985")
                            {
                                pressureEfficiencies = new double[] { 0.0, 0.85, 0.85, 0.87, 0.89, 0.9, 0.91, 0.93, 0.94, 0.95, 0.95, 0.95, 0.94, 0.93, 0.91, 0.9, 0.89, 0.87, 0.85, 0.85 };
                            }
                            else if (model == "S986")
                            {
                                pressureEfficiencies = new double[] { 0.0, 0.85, 0.85, 0.87, 0.89, 0.9, 0.91, 0.93, 0.94, 0.95, 0.95, 0.95, 0.94, 0.93, 0.91, 0.9, 0.89, 0.87, 0.85, 0.85 };
                            }
                            else if (model == "S987")
                            {
                                pressureEfficiencies = new double[] { 0.0, 0.83, 0.82, 0.84, 0.86, 0.87, 0.88, 0.91, 0.92, 0.93, 0.93, 0.93, 0.91, 0.89, 0.87, 0.86, 0.85, 0.84, 0.83, 0.83 };
                            }
                            else if (model == "S988")
                            {
                                pressureEfficiencies = new double[] { 0.0, 0.83, 0.82, 0.84, 0.86, 0.87, 0.88, 0.91, 0.92, 0.93, 0.93, 0.93, 0.91, 0.89, 0.87, 0.86, 0.85, 0.84, 0.83, 0.83 };
                            }
                            else if (model == "S989")
                            {
                                pressureEfficiencies = new double[] { 0.0, 0.83, 0.82, 0.84, 0.86, 0.87, 0.88, 0.91, 0.92, 0.93, 0.93, 0.93, 0.91, 0.89, 0.87, 0.86, 0.85, 0.84, 0.83, 0.83 };
                            }
                        }
                        // The chosen model is published to shared state even before the database
                        // lookups, so other code sees it on every successful size match.
                        melvoLin.clmelvoLinVeriables.PrevScotchYokeModel = model;
                        clsActuator actuator = new clsActuator();
                        // If the spring lookup returns no row, springStart and springEnd stay 0,
                        // and the spring adds no force.
                        if (springCode != "SR0")
                        {
                            DataTable actSpringData = actuator.GetActSpringData(model, springCode);
                            if (actSpringData != null && actSpringData.Rows.Count > 0)
                            {
                                modelName = actSpringData.Rows[0][0].ToString();
                                springName = actSpringData.Rows[0][1].ToString();
                                // An empty or DBNull cell turns into the empty string through
                                // ToString, so blank torque columns fall back to 0 instead of
                                // failing in the conversion.
                                if (actSpringData.Rows[0][2].ToString().Trim() != string.Empty && actSpringData.Rows[0][2] != null)
                                {
                                    springStartTorque = Convert.ToDouble(actSpringData.Rows[0][2].ToString());
                                }
                                else
                                {
                                    springStartTorque = 0.0;
                                }
                                if (actSpringData.Rows[0][3].ToString().Trim() != string.Empty && actSpringData.Rows[0][3] != null)
                                {
                                    springEndTorque = Convert.ToDouble(actSpringData.Rows[0][3].ToString());
                                }
                                else
                                {
                                    springEndTorque = 0.0;
                                }
                            }
                            springStart = springStartTorque;
                            springEnd = springEndTorque;
                        }
                        // Bore diameter, rod diameter and arm length come from the first row for
                        // this model and the torque text from the size. Without a row all three
                        // stay 0, and the arm length of 0 makes the force divisor below zero.
                        DataTable actPrModData = actuator.GetActPrModData(model, sizeParts[1].Trim());
                        if (actPrModData != null && actPrModData.Rows.Count > 0)
                        {
                            modelName = actPrModData.Rows[0][0].ToString();
                            if (actPrModData.Rows[0][1].ToString().Trim() != string.Empty && actPrModData.Rows[0][1] != null)
                            {
                                boreDiameter = Convert.ToDouble(actPrModData.Rows[0][1].ToString());
                            }
                            else
                            {
                                boreDiameter = 0.0;
                            }
                            if (actPrModData.Rows[0][2].ToString().Trim() != string.Empty && actPrModData.Rows[0][2] != null)
                            {
                                rodDiameter = Convert.ToDouble(actPrModData.Rows[0][2].ToString());
                            }
                            else
                            {
                                rodDiameter = 0.0;
                            }
                            if (actPrModData.Rows[0][3].ToString().Trim() != string.Empty && actPrModData.Rows[0][3] != null)
                            {
                                armLength = Convert.ToDouble(actPrModData.Rows[0][3].ToString());
                            }
                            else
                            {
                                armLength = 0.0;
                            }
                        }
                        double[] angleSteps = new double[] { 0.0, 1.0, 2.0, 3.0, 4.0, 5.0, 6.0, 7.0, 8.0, 9.0, 10.0, 11.0, 12.0, 13.0, 14.0, 15.0, 16.0, 17.0, 18.0, 19.0 };
                        double[] pressureSteps = new double[] { 0.0, 1.0, 2.0, 3.0, 4.0, 5.0, 6.0, 7.0, 8.0, 9.0, 10.0, 11.0, 12.0, 13.0, 14.0, 15.0, 16.0, 17.0, 18.0, 19.0 };
                        double[] springSteps = new double[] { 0.0, 1.0, 2.0, 3.0, 4.0, 5.0, 6.0, 7.0, 8.0, 9.0, 10.0, 11.0, 12.0, 13.0, 14.0, 15.0, 16.0, 17.0, 18.0, 19.0 };
                        // 8.85075 converts newton-metres to pound-force inches, so the force and
                        // the areas below are always worked in inch-pound units whichever unit the
                        // user chose.
                        if (cboActTorqueUnit.Text.Trim() == "lbs-in")
                        {
                            unitFactor = 1.0;
                        }
                        else
                        {
                            unitFactor = 8.85075;
                        }
                        // Circle areas from the diameters; for example, a bore of 4 gives π·16/4 ≈
                        // 12.566.
                        double pistonArea = 3.1415926535897931 * Math.Pow(boreDiameter, 2.0) / 4.0;
                        double rodArea = 3.1415926535897931 * Math.Pow(rodDiameter, 2.0) / 4.0;
                        // With the model tables above, index 19 gives 0.85 for S981 to S986 and
                        // 0.83 for S987 to S989.
                        double pressureEfficiency = pressureEfficiencies[efficiencyIndex];
                        double springEfficiency;
                        // The spring table is null in the "SR0" case, so indexing it there would
                        // throw; 1.0 is used instead.
                        if (springCode == "SR0")
                        {
                            springEfficiency = 1.0;
                        }
                        else
                        {
                            springEfficiency = springEfficiencies[efficiencyIndex];
                        }
                        // At 45 degrees tan is 1 and cos is about 0.7071.
                        double tanAngle = Math.Tan((double)(strokeAngle - 45) * 0.017453292519943295);
                        double cosAngle = Math.Cos((double)(strokeAngle - 45) * 0.017453292519943295);
                        // Converts arm length into the effective lever ratio. Symmetric (yoke 0)
                        // gives 1/0.7071/0.7071 = 2. Canted (yoke -10) gives cos 10° / cos 55° /
                        // cos 45° ≈ 0.9848/0.5736/0.7071 ≈ 2.43.
                        double yokeFactor = Math.Cos((double)yokeAngle * 0.017453292519943295) / Math.Cos((double)(strokeAngle - 45 - yokeAngle) * 0.017453292519943295) / Math.Cos((double)(strokeAngle - 45) * 0.017453292519943295);
                        double requiredForce;
                        // Worked example for a symmetric 45E1 in lbs-in, double acting, with an
                        // arm of 5: force = 3983·1/(5·2·0.85) ≈ 468.6.
                        if (springCode == "SR0")
                        {
                            requiredForce = actuatorTorque * unitFactor / (armLength * yokeFactor * pressureEfficiency);
                        }
                        else
                        {
                            // The spring term interpolates between start and end torque by (1 -
                            // tan). With tan 45° = 1 the term reduces to springStart, and it is
                            // added directly to the pressure-side force.
                            double springForce = springStart + (springEnd - springStart) / 2.0 * (1.0 - tanAngle);
                            double pressureForce = actuatorTorque * unitFactor / (armLength * yokeFactor * pressureEfficiency);
                            requiredForce = pressureForce + springForce;
                        }
                        // The divisor depends on cylinder count for double acting and on fail
                        // position for spring return. Single cylinder uses the full piston area,
                        // dual cylinder uses two piston areas minus one rod area, and all three
                        // spring-return fail positions use the piston area minus the rod area. Any
                        // other combination leaves pressure at 0. Continuing the example,
                        // 468.6/12.566 ≈ 37.3 with a single cylinder.
                        if (cboActNoOfCylinders.Text.Trim() == "Single Cylinder" && actuatorTypeParts[1].Trim() == "Double Acting")
                        {
                            pressure = requiredForce / pistonArea;
                        }
                        else if (cboActNoOfCylinders.Text.Trim() == "Dual Cylinder" && actuatorTypeParts[1].Trim() == "Double Acting")
                        {
                            pressure = requiredForce / (2.0 * pistonArea - rodArea);
                        }
                        else if (cboFailPosition.Text.Trim() == "Open" && actuatorTypeParts[1].Trim() == "Spring Return")
                        {
                            pressure = requiredForce / (pistonArea - rodArea);
                        }
                        else if (cboFailPosition.Text.Trim() == "Close" && actuatorTypeParts[1].Trim() == "Spring Return")
                        {
                            pressure = requiredForce / (pistonArea - rodArea);
                        }
                        else if (cboFailPosition.Text.Trim() == "In Place (Lock in Last Position)" && actuatorTypeParts[1].Trim() == "Spring Return")
                        {
                            pressure = requiredForce / (pistonArea - rodArea);
                        }
                        // Rounding to one decimal happens before the metric conversion, so bar
                        // results are not rounded again afterwards.
                        pressure = Math.Round(pressure, 1);
                        // The cap is 150 in psi. In the metric branch, 0.06894757 converts psi to
                        // bar and the cap becomes 10.34, so 37.3 psi becomes about 2.57 bar.
                        if (cboActTorqueUnit.Text.Trim() == "lbs-in")
                        {
                            if (pressure > 150.0)
                            {
                                pressure = 150.0;
                            }
                            MOP_Value = mopValue = pressure;
                        }
                        else
                        {
                            pressure = pressure * 0.06894757;
                            if (pressure > 10.34)
                            {
                                pressure = 10.34;
                            }
                            MOP_Value = mopValue = pressure;
                        }
                        // result and MOP_Value always hold the same value at this point; the
                        // earlier exits leave MOP_Value unchanged.
                        result = mopValue;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns false as soon as one required field is blank and true otherwise. The checks only
        /// run when the outer condition holds, and any exception shows a message and also gives
        /// true.
        /// </summary>
        public bool checkBlankText()
        {
            try
            {
                int valveSeriesID = melvoLin.ValveConfigStore.Instance().ValveSeriesID;
                // The checks run when the actuator type is Custom, the manufacturer ID is 100, the
                // supply voltage is 100, the valve torque is empty, or the dynamic torque is
                // empty. If none of these holds, control skips to the final return of true.
                if (!(melvoLin.ValveConfigStore.Instance().ActTypeID != (int)clsActuator.e_ActType.Custom && melvoLin.ValveConfigStore.Instance().ActActuatorManufacturerID != 100 && melvoLin.ValveConfigStore.Instance().ActSupplyVoltage != 100 && !(txtValveTorque.Text == string.Empty)) || txtDynamicTorque.Text == string.Empty)
                {
                    // A Custom actuator type needs its free-text type name.
                    if (melvoLin.ValveConfigStore.Instance().ActTypeID == (int)clsActuator.e_ActType.Custom && txtCustumActType.Text.Trim() == string.Empty)
                    {
                        return false;
                    }
                    // The custom voltage box counts only while it is visible, so a hidden box
                    // never blocks the result.
                    if (melvoLin.ValveConfigStore.Instance().ActSupplyVoltage == 100 && txtCustumSupplyVoltage.Visible && txtCustumSupplyVoltage.Text == string.Empty)
                    {
                        return false;
                    }
                    // Valve torque, like most fields below, is required only while its box is
                    // enabled.
                    if (txtValveTorque.Text == string.Empty && txtValveTorque.Enabled)
                    {
                        return false;
                    }
                    // Dynamic torque is required only when a valve series is set and the brand
                    // differs from the excluded e_Brand value. A blank dynamic torque is allowed
                    // otherwise.
                    if (txtDynamicTorque.Text == string.Empty && valveSeriesID != 0 && melvoLin.ValveConfigStore.Instance().BrandID != Convert.ToInt32(melvoLin.clmelvoLinVeriables.e_Brand.CRANE))
                    {
                        return false;
                    }
                    else
                    {
                        // The custom air-supply, pressure, fail-position, model, size, orientation
                        // and override boxes are required only for a Custom actuator type, and
                        // each only while enabled.
                        if (melvoLin.ValveConfigStore.Instance().ActTypeID == (int)clsActuator.e_ActType.Custom)
                        {
                            if (txtAvailableAirSupply.Text.Trim() == string.Empty && txtAvailableAirSupply.Enabled)
                            {
                                return false;
                            }
                            if (txtMaxAirSupply.Text.Trim() == string.Empty && txtMaxAirSupply.Enabled)
                            {
                                return false;
                            }
                            if (txt_MaxAllowPressure.Text.Trim() == string.Empty && txt_MaxAllowPressure.Enabled)
                            {
                                return false;
                            }
                            if (txt_MinReqPressure.Text.Trim() == string.Empty && txt_MinReqPressure.Enabled)
                            {
                                return false;
                            }
                            if (txt_CustomFailPosition.Text.Trim() == string.Empty && txt_CustomFailPosition.Enabled)
                            {
                                return false;
                            }
                            if (txtCustumActModel.Text.Trim() == string.Empty && txtCustumActModel.Enabled)
                            {
                                return false;
                            }
                            if (txtCustumActSize.Text.Trim() == string.Empty && txtCustumActSize.Enabled)
                            {
                                return false;
                            }
                            if (txt_CustomActOrientation.Text.Trim() == string.Empty && txt_CustomActOrientation.Enabled)
                            {
                                return false;
                            }
                            if (txt_CustomManOverRide.Text.Trim() == string.Empty && txt_CustomManOverRide.Enabled)
                            {
                                return false;
                            }
                        }
                    }
                    return true;
                }
            }
            catch (Exception ex)
            {
                // The error is reported, and control then falls through to return true, so a
                // failure here does not block the caller.
                frmMsgBox.Show("frmActuator : checkBlankText -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            return true;
        }

        /// <summary>
        /// Checks the safety factor box: values from 1 to 2 inclusive are accepted unchanged, and
        /// anything else shows a message, resets the box to "1" and enables it.
        /// </summary>
        public void CompareSaftyFactor()
        {
            try
            {
                MDIMain mdiMain = (MDIMain)this.ParentForm;
                if (Convert.ToDouble((txtSafetyFactor.Text == "") ? "0" : txtSafetyFactor.Text) >= 1.0 && Convert.ToDouble((txtSafetyFactor.Text == "") ? "0" : txtSafetyFactor.Text) <= 2.0)
                {
                }
                else
                {
                    frmMsgBox.Show("Safety Factor should be between 1 and 2", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
                    txtSafetyFactor.Text = "1";
                    txtSafetyFactor.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                // Exceptions, including a parent form that is not MDIMain or a failed number
                // conversion, are shown as a message and not passed on to the caller.
                frmMsgBox.Show("frmActuator : CompareSaftyFactor -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
    }
}
