/*
 * Declares the id enums that actuator and valve code compares with reference ids, and sizes an S92
 * or S93 rack-and-pinion actuator from the S92_93ActTorque table. InterploateTorque converts the
 * air supply as the global torque unit requires, finds the two tabulated pressures around it and
 * builds a query that aliases those two pressure columns and the spring columns. It then walks the
 * returned rows until one meets every required torque held in this class's fields, and returns
 * that row's torques as a one-row table, or an empty table when none fits. GetValveModel looks up
 * a model name by id, and three private helpers build AND conditions, each overwriting the shared
 * sCondString.
 */
#region NameSpaces
using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using melvoLin;
using SSizing;
#endregion

namespace MelvaRo.Classes
{
    partial class clsActuator
    {
        #region Enums

        /// <summary>
        /// [Type of the actuator.]
        /// </summary>
        public enum e_ActType
        {
            /// <summary>
            /// Values are reference ids: Custom is 100 and the rest run from 101. InterploateTorque
            /// tests only 105 (double acting) and 106 (spring return).
            /// </summary>
            None = 101,
            Electric = 104,
            Rack_Pinion_Pnuematic_Double_Acting = 105,
            Rack_Pinion_Pnuematic_Spring_Return = 106,
            Scotch_Yoke_Pnuematic_Double_Acting = 107,
            Scotch_Yoke_Pnuematic_Spring_Return = 108,
            ElsaTo_Lever_Handle = 109,
            ElsaTo_Gear_Operator = 110,
            Calrivan_Lever_Handle = 111,
            Calrivan_Gear_Operator = 112,
            Hand_Wheel_Gear_Operated = 113,
            Hand_Wheel_Direct_Operated = 114,

            Custom = 100
        }

        /// <summary>
        /// [Fail position of the actuator.]
        /// </summary>
        public enum e_FailPosition
        {
            /// <summary>
            /// Compared with melvoLin.clmelvoLinVeriables.ActfailPosition. InterploateTorque
            /// handles Open and Closed only, so LockinLastPosition adds no torque filter to the S93
            /// query and never passes the spring return check.
            /// </summary>
            Open = 101,
            Closed = 102,
            LockinLastPosition = 103
        }

        /// <summary>
        /// [Yoke type of the actuator.]
        /// </summary>
        public enum e_ActActYokeType
        {
            Symmetric = 101,
            Canted = 102
        }

        /// <summary>
        /// [Cylinder type of the actuator.]
        /// </summary>
        public enum e_ActActNoOfCylinder
        {
            SingleCylinder = 101,
            DualCylinder = 102

        }

        /// <summary>
        /// [Actuator types by their ActType_Ref ids, as the actuator screen groups them.]
        /// </summary>
        public enum ActuatorType
        {
            /// <summary>
            /// The same numbers mean other types than in e_ActType; for example 105 is
            /// Pneumatic_SpringDiaphram here but Rack_Pinion_Pnuematic_Double_Acting there, so an
            /// id must be compared with the enum its caller uses.
            /// </summary>
            Manual = 101,
            Electric = 104,
            /// <summary>
            /// ElectricModel shares 104 with Electric, so the two names are the same value and
            /// cannot be told apart.
            /// </summary>
            ElectricModel = 104,
            Pneumatic_SpringDiaphram = 105,
            Pneumatic_RackPinion = 106,
            Pneumatic_PistonDA = 107,
            Pneumatic_PistonSpringReturn = 108,
            HydraulicAccumulator = 109,
            ElectricHydraulicHighTorque = 110,
            HydraulicSelfContained = 111,
            HydraulicAndElectric = 112
        }

        /// <summary>
        /// [Torque unit of the actuator (ActTorqueUnits_Ref ids).]
        /// </summary>
        public enum ActuatorTorqueUnit
        {
            ImperialUnit = 101,
            MetricUnit = 102
        }

        /// <summary>
        /// [Fail position ids used by the actuator screen.]
        /// </summary>
        public enum FailPosition
        {
            /// <summary>
            /// Same id as e_FailPosition.LockinLastPosition.
            /// </summary>
            FailAsIs = 103
        }

        /// <summary>
        /// [valve model of the valve.]
        /// </summary>
        public enum e_ValveModel
        {
            /// <summary>
            /// Ids fall in two runs, 101 to 110 and 201 upward, with gaps.
            /// </summary>
            F_15 = 101,
            F_30 = 102,
            RF_15 = 103,
            RF_30 = 104,
            Series_7000 = 105,
            Series_8000 = 106,
            Triad_FP = 107,
            Triad_SP = 108,
            Triad_HP = 109,
            S19 = 110,
            Series_23 = 201,
            Series_22 = 202,
            Series_20 = 203,
            Series_21 = 204,
            Series_33 = 205,
            Series_35 = 206,
            Series_35F = 207,
            Series_36H = 208,
            Series_40 = 209,

            Series_30 = 210,
            Series_31 = 211,
            Series_32 = 212,
            Series_36 = 215,
            Series_3A = 216,
            CF = 217,
            Series_41 = 218,
            Series_31H = 219,
            Series_3AH = 221,
            Series_31U = 222,
            Series_42 = 223,
            Series_43 = 224,
            Series_44 = 225,
            Series_45 = 226,
            Series_39L = 227,
            Series_4B = 229,
            TriLokType1 = 230,
            /// <summary>
            /// TriLokType2 and Series_19L both carry 248, so they are equal values and turning 248
            /// back into a name gives only one of them.
            /// </summary>
            TriLokType2 = 248,
            Series_4A = 231,
            Double_Offset_Cryogenic = 232,
            Series_4D = 240,
            Series_4E = 241,
            Series_4F = 242,
            Series_4G = 243,
            Series_4H = 244,
            Series_4J = 245,
            Series_4K = 246,
            Series_4L = 247,
            Series_19L = 248,
            Series_3W = 249,
            Series_3L = 250
        }

        public bool IsMastLessAvailable = false;
        public bool IsNotInManufacturing = false;
        #endregion 
        /// <summary>
        /// Class-level query text; InterploateTorque declares a local of the same name, so it
        /// leaves this field alone.
        /// </summary>
        private string sQuery = "";


        /// <summary>
        /// Shared by the three condition builders below; each call overwrites it with the newest
        /// condition.
        /// </summary>
        private string sCondString = String.Empty;

        private clsUnitsConversion objUnitconversion = new clsUnitsConversion();


        /// <summary>
        /// Returns a one-row table for the first S92 (double acting) or S93 (spring return) row
        /// that meets all six required torques, or an empty table. Only cmbActType.SelectedValue
        /// affects the result among the combo boxes.
        /// </summary>
        public DataTable InterploateTorque(double dAirSupply, ComboBox cmbActType, ComboBox cmbActSize,
            ComboBox cmbActSpringeNo)
        {
            // The psi values name the table's pressure columns, and strAirSupply_bar lists the
            // same five pressures in bar by index; for example 80 psi and 5.5 bar are both index
            // 2.
            string[] strAirSupply = new string[] { "40", "60", "80", "100", "120" };
            string[] strAirSupply_bar = new string[] { "2.8", "4.1", "5.5", "6.9", "8.3" };
            // The two factors are reciprocals, with a product of about 1. The first turns an Nm
            // requirement into the table's lbs-in, and the second turns a table value into Nm.
            double PsiToKgCem = 8.85075;
            double KgCemToNM = 0.1129848;
            string strColumn = String.Empty;
            string sQuery = String.Empty;
            // psiSupply holds the supply actually compared, in psi or, after conversion, in bar.
            // lowerAirSupply and higherAirSupply stay 0 when no bracket is found, which later
            // skips the row loop.
            double psiSupply = dAirSupply, lowerAirSupply = 0, higherAirSupply = 0;
            int count = 0;
            double dNextAirSupply = 0;
            DataTable dt = new DataTable();
 
            // Every later step branches on this global unit. A value other than "lbs-in" or "Nm"
            // leaves no bracket, so the method returns an empty table.
            if (melvoLin.clmelvoLinVeriables.ActTorqueUnit == "lbs-in")
            {
                // Only supplies from 40 to 120 psi are bracketed; outside that range count and
                // both bounds stay 0.
                if (dAirSupply >= 40 && dAirSupply <= 120)
                {
                    count = 0;
                    // Finds the first listed pressure at or above the supply. The list rises, so
                    // that entry and the one before it bracket the supply, and count ends equal to
                    // its index. Example: 70 psi stops at i = 2 (80) with lower 60, higher 80 and
                    // count 2. With the supply capped at 120 the loop breaks by i = 4, before the
                    // index past the end.
                    for (int i = 0; i <= strAirSupply.Length; i++)
                    {
                        // The last entry has no successor, so it is compared with itself.
                        if (count == (strAirSupply.Length - 1))
                        {
                            dNextAirSupply = Convert.ToDouble(strAirSupply[i]);
                        }
                        else
                        {
                            dNextAirSupply = Convert.ToDouble(strAirSupply[i + 1]);
                        }
                        if (Convert.ToDouble(strAirSupply[i]) >= psiSupply && psiSupply <= dNextAirSupply)
                        {
                            // When the supply equals the first entry, lower is 40 and higher is 60,
                            // the second column pair the query reads, and the air supply difference
                            // is 0.
                            if (i == 0)
                                lowerAirSupply = Convert.ToDouble(strAirSupply[i]);
                            else
                                lowerAirSupply = Convert.ToDouble(strAirSupply[i - 1]);

                            // Forcing 60 when i is 0 keeps higher above lower, so the
                            // interpolation span is never zero.
                            higherAirSupply = Convert.ToDouble(strAirSupply[i == 0 ? 1 : i]);

                            break;
                        }
                        else
                        {
                            count++;
                        }
                    }
                }
            }
            else if (melvoLin.clmelvoLinVeriables.ActTorqueUnit == "Nm")
            {
                // Converts psi to bar at one decimal: 40 psi gives 2.8 and 120 psi gives 8.3, so
                // the bar range below matches the psi range. From here psiSupply and both bounds
                // are in bar.
                dAirSupply = Math.Round(dAirSupply * 0.0689475729, 1);
                psiSupply = dAirSupply;

                if (dAirSupply >= 2.8 && dAirSupply <= 8.3)
                {
                    count = 0;
                    // Same search over the bar list. The invariant culture makes "2.8" parse with
                    // a dot decimal separator on any locale. Example: 5.5 bar stops at i = 2 with
                    // lower 4.1 and higher 5.5.
                    for (int i = 0; i <= strAirSupply_bar.Length; i++)
                    {
                        if (count == (strAirSupply_bar.Length - 1))
                        {
                            dNextAirSupply = Convert.ToDouble(strAirSupply_bar[i], CultureInfo.InvariantCulture);
                        }
                        else
                        {
                            dNextAirSupply = Convert.ToDouble(strAirSupply_bar[i + 1], CultureInfo.InvariantCulture);
                        }
                        if (Convert.ToDouble(strAirSupply_bar[i], CultureInfo.InvariantCulture) >= psiSupply && psiSupply <= dNextAirSupply)
                        {
                            if (i == 0)
                                lowerAirSupply = Convert.ToDouble(strAirSupply_bar[i], CultureInfo.InvariantCulture);
                            else
                                lowerAirSupply = Convert.ToDouble(strAirSupply_bar[i - 1], CultureInfo.InvariantCulture);

                            higherAirSupply = Convert.ToDouble(strAirSupply_bar[i == 0 ? 1 : i], CultureInfo.InvariantCulture);

                            break;
                        }
                        else
                        {
                            count++;
                        }
                    }

                }

            }

            //Prepare the string to be executed
            int iNextAirSupply = count;

            // Pressure columns are named by psi, as in [80_Start_Psig]. Each unit branch aliases
            // its lower pressure to Start_Psig1/End_Psig1 and its higher to Start_Psig2/End_Psig2,
            // so the row loop reads the same names either way.
            sQuery = @"Select ActSeries,ActType,ActSize_mm,Num_Springs,Pressure_Columns,Pressure_Columns_bar";


            if (melvoLin.clmelvoLinVeriables.ActTorqueUnit == "lbs-in")
            {
                // The lower column comes from lowerAirSupply and the higher from
                // strAirSupply[count], which equals higherAirSupply. A count of 0 means the 40
                // entry, so the second pair moves to 60. Example: 70 psi reads the 60 and 80
                // columns.
                sQuery += ",[" + lowerAirSupply.ToString() + "_Start_Psig] as Start_Psig1,[" + lowerAirSupply.ToString() + "_End_Psig] as End_Psig1";
                if (iNextAirSupply == 0)
                    sQuery += ",[" + strAirSupply[iNextAirSupply + 1] + "_Start_Psig] as Start_Psig2,[" + strAirSupply[iNextAirSupply + 1] + "_End_Psig] as End_Psig2";
                else
                    sQuery += ",[" + strAirSupply[iNextAirSupply] + "_Start_Psig] as Start_Psig2,[" + strAirSupply[iNextAirSupply] + "_End_Psig] as End_Psig2";
                sQuery += ",SPR_Start_Psig,SPR_End_Psig";
            }
            else if (melvoLin.clmelvoLinVeriables.ActTorqueUnit == "Nm")
            {
                // Bar bounds cannot name psi columns, so the Nm branch picks psi names by index:
                // count - 1 and count, or 40 and 60 when count is 0. Example: 5.5 bar with count 2
                // reads the 60 and 80 columns.
                if ((iNextAirSupply - 1) >= 0)
                    sQuery += ",[" + strAirSupply[iNextAirSupply - 1] + "_Start_Psig] as Start_Psig1,[" + strAirSupply[iNextAirSupply - 1] + "_End_Psig] as End_Psig1";
                else
                    sQuery += ",[" + strAirSupply[0] + "_Start_Psig] as Start_Psig1,[" + strAirSupply[0] + "_End_Psig] as End_Psig1";

                if (iNextAirSupply == 0)
                    sQuery += ",[" + strAirSupply[iNextAirSupply + 1] + "_Start_Psig] as Start_Psig2,[" + strAirSupply[iNextAirSupply + 1] + "_End_Psig] as End_Psig2";
                else
                    sQuery += ",[" + strAirSupply[iNextAirSupply] + "_Start_Psig] as Start_Psig2,[" + strAirSupply[iNextAirSupply] + "_End_Psig] as End_Psig2";
                sQuery += ",SPR_Start_Psig,SPR_End_Psig";
            }
            sQuery += " from S92_93ActTorque";

            // Only spring return gets a torque floor in the WHERE clause. Fail open needs
            // SPR_Start_Psig to reach the opening requirement, and fail closed needs SPR_End_Psig
            // to reach the seating requirement. An actuator type other than the two rack and
            // pinion ids adds no WHERE clause, and none of its rows can pass the checks below.
            if (Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Rack_Pinion_Pnuematic_Spring_Return)
            {
                strColumn = "S93";
                if (melvoLin.clmelvoLinVeriables.ActTorqueUnit == "lbs-in")
                {
                    if (melvoLin.clmelvoLinVeriables.ActfailPosition == (int)e_FailPosition.Open)
                    {
                        // In lbs-in mode the limits come from melvoLin.clmelvoLinVeriables. The Nm
                        // branch below uses this class's static fields.
                        sQuery += " Where ActSeries = 'S93' and SPR_Start_Psig >= " + melvoLin.clmelvoLinVeriables.dValveTorquOpen.ToString();
                    }
                    else if (melvoLin.clmelvoLinVeriables.ActfailPosition == (int)e_FailPosition.Closed)
                    {
                        sQuery += " Where ActSeries = 'S93' and SPR_End_Psig >=" + melvoLin.clmelvoLinVeriables.dSeatingActuator.ToString();
                    }
                }
                else if (melvoLin.clmelvoLinVeriables.ActTorqueUnit == "Nm")
                {
                    if (melvoLin.clmelvoLinVeriables.ActfailPosition == (int)e_FailPosition.Open)
                    {
                        // Nm requirements are rounded, scaled to lbs-in and rounded again to match
                        // the table. For example 100 Nm gives Math.Round(100 * 8.85075) = 885, so
                        // the filter reads SPR_Start_Psig >= 885.
                        double dValveTorquOpenPsi =Math.Round( Math.Round(dValveTorquOpen) * PsiToKgCem);
                        sQuery += " Where ActSeries = 'S93' and  SPR_Start_Psig >= " + dValveTorquOpenPsi.ToString();
                    }
                    else if (melvoLin.clmelvoLinVeriables.ActfailPosition == (int)e_FailPosition.Closed)
                    {
                        // Same conversion, applied to the seating requirement.
                        double dSeatingActuatorPsi =  Math.Round(Math.Round(dSeatingActuator) * PsiToKgCem);
                        sQuery += " Where ActSeries = 'S93' and SPR_End_Psig >= " + dSeatingActuatorPsi.ToString();
                    }
                }
            }
            else if (Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Rack_Pinion_Pnuematic_Double_Acting)
            {
                strColumn = "S92";
                sQuery += " Where ActSeries = 'S92'";
            }


            DataSet dsActuator = new DataSet();
            Boolean IsSizeFound = false;
            // The query runs on the input connection, and its result is the only table in
            // dsActuator.
            dsActuator.Tables.Add(clsObjectClass.objclsCommon.FillDataTable(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString));
            // Rows are checked in the order the database returns them, and the loop stops at the
            // first match. A supply outside the listed pressures found no bracket and checks none.
            if (dsActuator.Tables[0].Rows.Count > 0 && higherAirSupply > 0)
            {
                for (int i = 0; i <= dsActuator.Tables[0].Rows.Count - 1; i++)
                {
                    string h = dsActuator.Tables[0].Rows[i]["ActSize_mm"].ToString();
                    string iNumSpring = dsActuator.Tables[0].Rows[i]["Num_Springs"].ToString();
                    string SpringStrat = dsActuator.Tables[0].Rows[i]["SPR_Start_Psig"].ToString();
                    String SpringEnd = dsActuator.Tables[0].Rows[i]["SPR_End_Psig"].ToString();
                    String StartPsi1 = String.Empty;
                    String StartPsi2 = String.Empty;
                    String EndPsi1 = String.Empty;
                    String EndPsi2 = String.Empty;
                    if (melvoLin.clmelvoLinVeriables.ActTorqueUnit == "lbs-in" || melvoLin.clmelvoLinVeriables.ActTorqueUnit == "Nm")
                    {
                        StartPsi2 = dsActuator.Tables[0].Rows[i]["Start_Psig2"].ToString();
                        EndPsi2 = dsActuator.Tables[0].Rows[i]["End_Psig2"].ToString();
                        StartPsi1 = dsActuator.Tables[0].Rows[i]["Start_Psig1"].ToString();
                        EndPsi1 = dsActuator.Tables[0].Rows[i]["End_Psig1"].ToString();

                    }

                    // Empty text, which a DBNull value gives from ToString, counts as 0 torque;
                    // the same holds for the five values below.
                    double dSpringStart;
                    if (SpringStrat != String.Empty)
                        dSpringStart = Convert.ToDouble(SpringStrat);
                    else
                        dSpringStart = 0;

                    double dSpringEnd;
                    if (SpringEnd != String.Empty)
                        dSpringEnd = Convert.ToDouble(SpringEnd);
                    else
                        dSpringEnd = 0;

                    double dStartPsi1;
                    if (StartPsi1 != String.Empty)
                        dStartPsi1 = Convert.ToDouble(StartPsi1);
                    else
                        dStartPsi1 = 0;

                    double dStartPsi2;
                    if (StartPsi2 != String.Empty)
                        dStartPsi2 = Convert.ToDouble(StartPsi2);
                    else
                        dStartPsi2 = 0;
                    double dEndPsi1;
                    if (EndPsi1 != String.Empty)
                        dEndPsi1 = Convert.ToDouble(EndPsi1);
                    else
                        dEndPsi1 = 0;

                    double dEndPsi2;
                    if (EndPsi2 != String.Empty)
                        dEndPsi2 = Convert.ToDouble(EndPsi2);
                    else
                        dEndPsi2 = 0;

                    double dAirSupplyDiff, dActuatorStartDiff, dActuatorEndDiff, NextAirSupplyDiff,
                        dInterpolatedStart, dInterpolatedEnd;

                    //Calculate Start Torque
                    dAirSupplyDiff = psiSupply - lowerAirSupply;
                    dActuatorStartDiff = dStartPsi2 - dStartPsi1;
                    dActuatorEndDiff = dEndPsi2 - dEndPsi1;
                    // When the supply sits on the first listed pressure the air supply difference
                    // is 0, and the interpolation gives the first column values.
                    NextAirSupplyDiff = higherAirSupply - lowerAirSupply;
                    // Linear interpolation between the two pressure columns. Example: supply 70,
                    // bounds 60 and 80, Start_Psig1 1000 and Start_Psig2 1400 give 400 / 20 * 10 +
                    // 1000 = 1200.
                    dInterpolatedStart = ((dActuatorStartDiff / NextAirSupplyDiff) * dAirSupplyDiff) +
                        dStartPsi1;
                    dInterpolatedEnd = ((dActuatorEndDiff / NextAirSupplyDiff) * dAirSupplyDiff) +
                        dEndPsi1;

                    double lsActStart, lsActEnd, lsActSpringTorque, leActSpringTorque;
                    if (melvoLin.clmelvoLinVeriables.ActTorqueUnit == "lbs-in")
                    {
                        // dAirSupplyDiff is never negative because the supply lies at or above
                        // lower; it is 0 only on the first listed pressure.
                        if (dAirSupplyDiff > 0)
                        {
                            lsActStart = dInterpolatedStart;
                            lsActEnd = dInterpolatedEnd;

                        }
                        else
                        {
                            lsActStart = dStartPsi1;
                            lsActEnd = dEndPsi1;

                        }
                        // Spring torques come straight from the table; only the pneumatic torques
                        // depend on the supply.
                        leActSpringTorque = dSpringEnd;
                        lsActSpringTorque = dSpringStart;
                        // dSpringMin averages the pneumatic start and end torques, and dSpringMax
                        // averages the spring start and end torques. These are the mid-stroke
                        // figures that dRun1 and dRun2 are checked against.
                        double dSpringMin = (lsActStart + lsActEnd) / 2;
                        double dSpringMax = (lsActSpringTorque + leActSpringTorque) / 2;
                        if (Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Rack_Pinion_Pnuematic_Spring_Return)
                        {
                            // Fail closed checks dValveTorquOpen, dRun1 and dvalveEndOpen against
                            // the pneumatic start, mid and end. It checks dBreakOut, dRun2 and
                            // dSeatingActuator against the spring start, mid and end. Fail open
                            // swaps the two strokes.
                            if (melvoLin.clmelvoLinVeriables.ActfailPosition == (int)e_FailPosition.Closed)
                            {
                                if (dValveTorquOpen <= lsActStart && dRun1 <= dSpringMin && dvalveEndOpen <= lsActEnd && dBreakOut <= lsActSpringTorque && dRun2 <= dSpringMax && dSeatingActuator <= leActSpringTorque)
                                {
                                    IsSizeFound = true;
                                }

                            }
                            else if (melvoLin.clmelvoLinVeriables.ActfailPosition == (int)e_FailPosition.Open)
                            {
                                if (dValveTorquOpen <= lsActSpringTorque && dRun1 <= dSpringMax && dvalveEndOpen <= leActSpringTorque && dBreakOut <= lsActStart && dRun2 <= dSpringMin && dSeatingActuator <= lsActEnd)
                                {
                                    IsSizeFound = true;
                                }
                            }

                        }
                        else if (Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Rack_Pinion_Pnuematic_Double_Acting)
                        {
                            // Double acting ignores the spring columns: both triples of
                            // requirements are checked against the same pneumatic start, mid and
                            // end.
                            if (dValveTorquOpen <= lsActStart && dRun1 <= dSpringMin && dvalveEndOpen <= lsActEnd && dBreakOut <= lsActStart && dRun2 <= dSpringMin && dSeatingActuator <= lsActEnd)
                            {
                                IsSizeFound = true;

                            }
                        }

                        // Output columns are created only here, so a table with no columns means
                        // no row fitted.
                        if (IsSizeFound)
                        {
                            if (Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Rack_Pinion_Pnuematic_Spring_Return)
                            {
                                dt.Columns.Add("PneumaticStart");
                                dt.Columns.Add("PneumaticEnd");
                                dt.Columns.Add("ActSpringStrokeStart");
                                dt.Columns.Add("ActSpringStrokeEnd");
                                DataRow dr = dt.NewRow();
                                dt.Rows.Add(dr);
                                // Columns added without a type hold strings, so each double is
                                // stored as its text.
                                dt.Rows[0]["PneumaticStart"] = dInterpolatedStart;
                                dt.Rows[0]["PneumaticEnd"] = dInterpolatedEnd;
                                dt.Rows[0]["ActSpringStrokeStart"] = dSpringStart;
                                dt.Rows[0]["ActSpringStrokeEnd"] = dSpringEnd;
                            }
                            else if (Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Rack_Pinion_Pnuematic_Double_Acting)
                            {
                                dt.Columns.Add("Torque");
                                DataRow dr = dt.NewRow();
                                dt.Rows.Add(dr);
                                // Double acting returns only the interpolated start torque.
                                dt.Rows[0]["Torque"] = dInterpolatedStart;
                            }
                            break;
                        }

                    }
                    else if (melvoLin.clmelvoLinVeriables.ActTorqueUnit == "Nm")
                    {
                        // Nm mode compares in Nm. Table values in lbs-in are multiplied by
                        // 0.1129848 before the same checks as the lbs-in branch; for example 1200
                        // lbs-in gives about 135.6 Nm.
                        if (dAirSupplyDiff > 0)
                        {
                            lsActStart = (dInterpolatedStart * KgCemToNM);
                            lsActEnd = (dInterpolatedEnd * KgCemToNM);
                        }
                        else
                        {
                            lsActStart = (dStartPsi1 * KgCemToNM);
                            lsActEnd = (dEndPsi1 * KgCemToNM);
                        }
                        leActSpringTorque = (dSpringEnd * KgCemToNM);
                        lsActSpringTorque = (dSpringStart * KgCemToNM);
                        double dSpringMin = (lsActStart + lsActEnd) / 2;
                        double dSpringMax = (lsActSpringTorque + leActSpringTorque) / 2;
                        if (Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Rack_Pinion_Pnuematic_Spring_Return)
                        {
                            if (melvoLin.clmelvoLinVeriables.ActfailPosition == (int)e_FailPosition.Closed)
                            {
                                // Same checks as the lbs-in branch, with both sides in Nm.
                                if (dValveTorquOpen <= lsActStart && dRun1 <= dSpringMin && dvalveEndOpen <= lsActEnd && dBreakOut <= lsActSpringTorque && dRun2 <= dSpringMax && dSeatingActuator <= leActSpringTorque)
                                {
                                    IsSizeFound = true;
                                }

                            }
                            else if (melvoLin.clmelvoLinVeriables.ActfailPosition == (int)e_FailPosition.Open)
                            {
                                if (dValveTorquOpen <= lsActSpringTorque && dRun1 <= dSpringMax && dvalveEndOpen <= leActSpringTorque && dBreakOut <= lsActStart && dRun2 <= dSpringMin && dSeatingActuator <= lsActEnd)
                                {
                                    IsSizeFound = true;
                                }

                            }

                        }
                        else if (Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Rack_Pinion_Pnuematic_Double_Acting)
                        {
                            if (dValveTorquOpen <= lsActStart && dRun1 <= dSpringMin && dvalveEndOpen <= lsActEnd && dBreakOut <= lsActStart && dRun2 <= dSpringMin && dSeatingActuator <= lsActEnd)
                            {
                                IsSizeFound = true;
                            }
                        }

                        if (IsSizeFound)
                        {
                            if (Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Rack_Pinion_Pnuematic_Spring_Return)
                            {
                                dt.Columns.Add("PneumaticStart");
                                dt.Columns.Add("PneumaticEnd");
                                dt.Columns.Add("ActSpringStrokeStart");
                                dt.Columns.Add("ActSpringStrokeEnd");
                                DataRow dr = dt.NewRow();
                                dt.Rows.Add(dr);
                                // The table hands back lbs-in, as in lbs-in mode; the screen
                                // converts it for display.
                                dt.Rows[0]["PneumaticStart"] = dInterpolatedStart;
                                dt.Rows[0]["PneumaticEnd"] = dInterpolatedEnd;
                                dt.Rows[0]["ActSpringStrokeStart"] = dSpringStart;
                                dt.Rows[0]["ActSpringStrokeEnd"] = dSpringEnd;
                            }
                            else if (Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Rack_Pinion_Pnuematic_Double_Acting)
                            {
                                dt.Columns.Add("Torque");
                                DataRow dr = dt.NewRow();
                                dt.Rows.Add(dr);
                                // This stores the unconverted interpolated value, like the
                                // spring return branch above.
                                dt.Rows[0]["Torque"] = dInterpolatedStart;
                            }
                            break;
                        }

                    }

                  
                }
            }
            // An empty table with no columns comes back when the supply is out of range, the query
            // returns no rows, the actuator type is neither rack and pinion id, the fail position
            // is neither Open nor Closed for spring return, or no row meets the checks.
            return dt;


        }

        #region Single Actuator

        /// <summary>
        /// Builds the condition on the actuator spring number.
        /// </summary>
        private string GetSpringNoCondition(string sSpringNo)
        {
            sCondString = "";

            // The id is appended unquoted, so it must be numeric text. The leading AND means the
            // result has to follow an existing WHERE in a query that aliases a table as L.
            sCondString = " AND   L.ActSpringNoID = " + sSpringNo;
            return sCondString;
        }

        /// <summary>
        /// Builds the condition on the actuator size.
        /// </summary>
        private string GetActSizeCondition(string sActSizeID)
        {
            sCondString = "";

            // Same form as the spring condition: an unquoted id appended after an existing WHERE
            // on alias L.
            sCondString = " AND  L.ActSizeID = " + sActSizeID;
            return sCondString;
        }

        /// <summary>
        /// Builds the condition on the actuator fail position.
        /// </summary>
        private string GetFailPositionCondition(string sFailPosID)
        {
            sCondString = "";

            // Same form as the spring condition: an unquoted id appended after an existing WHERE
            // on alias L.
            sCondString = " AND  L.ActFailPositionID = " + sFailPosID;
            return sCondString;
        }

        #endregion

        #region validate valve model
        /// <summary>
        /// Returns the ValveModel name for the id. It returns an empty string when no row matches
        /// or any exception is raised, because the catch discards the error.
        /// </summary>
        public string GetValveModel(int iValveModelid)
        {
            string sSql = "";
            string valveModelName = "";
            try
            {

                sSql = "SELECT ValveModel  FROM ValveModel_Ref WHERE ValveModelID = " + iValveModelid.ToString();
                DataTable dtModels = new DataTable();
                dtModels = clsObjectClass.objclsCommon.FillDataTable(sSql, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                if (dtModels != null && dtModels.Rows.Count > 0)
                {
                    valveModelName = dtModels.Rows[0]["ValveModel"].ToString();
                }
                dtModels = null;

            }
            catch (Exception)
            {

            }
            return valveModelName;
        }
        #endregion
    }
}
