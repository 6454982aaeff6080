/*
 * Picks the first scotch-yoke actuator size, in database Rank order, whose computed torques meet
 * the required opening and closing torques for the chosen actuator type, cylinder count, fail
 * position and yoke type. One query pulls candidate sizes whose air-supply range covers the given
 * supply, and a coarse test on the query's torque columns narrows them. Each remaining size is
 * then recomputed at 5-degree steps from 0 to 90 degrees using a per-size efficiency table. The
 * minimum and end values of that sweep are written to shared SY* fields in melvoLin and compared
 * with the required torques. The first size that passes is copied into a display table, the search
 * stops, and that table is returned with zero or one row.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;
using C1.Win.C1Input;
using System.Linq;
 
namespace MelvaRo.Classes
{
    partial class clsActuator
{

    /// <summary>
    /// Each combo box is read through SelectedValue converted to int, so every box must hold a
    /// value that converts to int when this runs. The six ...ReqTorqueWithSF arguments are limits
    /// that the rounded computed torques must reach or exceed. dAvailableAirSupply2 feeds only the
    /// second pneumatic figure of the double-acting sweep. The returned table's columns depend on
    /// actuator type and yoke type, and its one row, if any, describes the first accepted size.
    /// </summary>
    public DataTable PopAvailableTorqueScotchYoke(double dAvailableAirSupply, ComboBox cmbActType, ComboBox cmbActNoOfCylinders, ComboBox cmbActFailPosition, ComboBox cmbActYokeType, double BTOReqTorqueWithSF, double ETOReqTorqueWithSF, double BTCReqTorqueWithSF, double ETCReqTorqueWithSF, double RTOReqTorqueWithSF, double RTCReqTorqueWithSF,  double dAvailableAirSupply2 = 0) 
    {
        // dtScothSize holds the query result and dtAvailable the rows that pass the coarse test.
        // Both are disposed in the finally block, while dtShowData goes back to the caller.
        DataTable dtScothSize = new DataTable();
        DataTable dtAvailable = new DataTable();
        DataTable dtShowData = new DataTable();
        // Refilled with the efficiency rows of each size before that size's sweep.
        DataTable dtScothFirdFactor = new DataTable();
        // Recomputed for each size as the smaller of the two sweep minima and written to the
        // MinRun column of the accepted row.
        double minRun = 0;

        // A zero second supply means none was given, so the second pneumatic figure uses the first
        // supply; with supplies of 6 and 0, both sweeps run at 6.
        if (dAvailableAirSupply2 == 0)
        {
            dAvailableAirSupply2 = dAvailableAirSupply;
        }
            // Slots 1 to 19 of these arrays are overwritten for every size, one slot per 5-degree
            // step. Slot 0 is never read, so the starting contents do not matter.
            double[] SpringArray = new double[20] { 0,1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16, 17, 18, 19 };
            double[] PneumaticStartArray = new double[20] { 0,1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16, 17, 18, 19 };
            double[] PneumaticStart2Array = new double[20] { 0,1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16, 17, 18, 19 };
            // The same variable is reused later for each size's efficiency factor query.
            string SQL = "";
        try
        {

            double db_Master = 0;
            // Read from the actuator form and tested only in the coarse filter below.
            db_Master = clsObjectClass.objfrmActuator.dMast;
            // Double acting, yoke type 101: each size's Start, End and Mid coefficients are
            // multiplied by the supply, so a supply of 5 and a Start of 120 give a StartTorque of
            // 600. Only sizes of this type, cylinder count and yoke type whose supply limits
            // include the supply are returned, in Rank order.
            if (Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Scotch_Yoke_Pnuematic_Double_Acting && Convert.ToInt32(cmbActYokeType.SelectedValue) == 101)
            {
                SQL = "SELECT  R.ActSize,R.ActSizeID, (" + dAvailableAirSupply + " * [Start])  as StartTorque, (" + dAvailableAirSupply + " * [End] ) as EndTorque ,( " + dAvailableAirSupply + " * [Mid]) as MidTorque,PistonDia,RodDia,MomentArm ";
                SQL += " FROM ActSize_L as L,ActSize_Ref as R ";
                SQL = SQL + " WHERE R.ActSizeID=L.ActSizeID AND ActTypeID = " + Convert.ToInt32(cmbActType.SelectedValue) + " AND ";
                SQL = SQL + " ActCylinderID=" + Convert.ToInt32(cmbActNoOfCylinders.SelectedValue) + "  AND ";
                SQL = SQL + " ActYokeTypeID=" + Convert.ToInt32(cmbActYokeType.SelectedValue) + "  AND ";
                SQL = SQL + dAvailableAirSupply + ">=AvailableAirSupplyLowLimit AND " + dAvailableAirSupply + "<=AvailableAirSupplyUpperLimit Order by R.Rank";
            }
            else if (Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Scotch_Yoke_Pnuematic_Double_Acting && Convert.ToInt32(cmbActYokeType.SelectedValue) == 102)
            {
                // Yoke type 102 adds the clockwise coefficients Start2CW, End2CW and Mid2CW, also
                // scaled by the first supply, as StartTorque2, EndTorque2 and MidTorque2.
                SQL = "SELECT  R.ActSize,R.ActSizeID, (" + dAvailableAirSupply + " * [Start])  as StartTorque, (" + dAvailableAirSupply + " * [End] ) as EndTorque ,( " + dAvailableAirSupply + " * [Mid]) as MidTorque , (" + dAvailableAirSupply + " * [Start2CW])  as StartTorque2, (" + dAvailableAirSupply + " * [End2CW] ) as EndTorque2 ,( " + dAvailableAirSupply + " * [Mid2CW]) as MidTorque2,PistonDia,RodDia,MomentArm ";
                SQL += " FROM ActSize_L as L,ActSize_Ref as R ";
                SQL = SQL + " WHERE R.ActSizeID=L.ActSizeID AND ActTypeID = " + Convert.ToInt32(cmbActType.SelectedValue) + " AND ";
                SQL = SQL + " ActCylinderID=" + Convert.ToInt32(cmbActNoOfCylinders.SelectedValue) + "  AND ";
                SQL = SQL + " ActYokeTypeID=" + Convert.ToInt32(cmbActYokeType.SelectedValue) + " AND ";
                SQL = SQL + dAvailableAirSupply + ">=AvailableAirSupplyLowLimit AND " + dAvailableAirSupply + "<=AvailableAirSupplyUpperLimit Order by R.Rank";
            }
            else if (Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Scotch_Yoke_Pnuematic_Spring_Return)
            {
                // Spring return: the supply times F1StartMidEnd, less the spring value at that
                // point, times a per-point factor. Start subtracts Ls, End subtracts Le and Mid
                // subtracts their mean, so with Ls 100 and Le 60 the Mid term subtracts 80. The
                // cylinder count is not part of this filter, and Ls and Le are returned so the
                // sweep can read them.
                SQL = "SELECT  R.ActSize,R.ActSizeID,SpringTorqueStart,SpringTorqueMid,SpringTorqueEnd ,(" + dAvailableAirSupply + " * [F1StartMidEnd]-Ls)*F2Start  as StartTorque,( " + dAvailableAirSupply + " * [F1StartMidEnd]-(Ls+Le)/2)*F2Mid as MidTorque, (" + dAvailableAirSupply + " * [F1StartMidEnd]-Le)*F2End as EndTorque ,PistonDia,RodDia,MomentArm ,Ls,Le";
                SQL += " FROM ActSize_L as L,ActSize_Ref as R ";
                SQL = SQL + " WHERE R.ActSizeID=L.ActSizeID AND ActTypeID = " + Convert.ToInt32(cmbActType.SelectedValue) + " AND ";
                SQL = SQL + " ActYokeTypeID=" + Convert.ToInt32(cmbActYokeType.SelectedValue) + " AND ";
                SQL = SQL + dAvailableAirSupply + ">=AvailableAirSupplyLowLimit AND " + dAvailableAirSupply + "<=AvailableAirSupplyUpperLimit Order by R.Rank";
            }

            // Results come from the input connection string held on the shared variables object.
            dtScothSize = clsObjectClass.objclsCommon.FillDataTable(SQL, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
            // Clone copies the columns of the query result but no rows, so ImportRow below can add
            // just the rows that pass.
            dtAvailable = dtScothSize.Clone();
            // Coarse test on the rounded query columns against BTO and ETC only; the other four
            // requirements are checked after the sweep.
            if (Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Scotch_Yoke_Pnuematic_Double_Acting && Convert.ToInt32(cmbActYokeType.SelectedValue) == 101)
            {
            foreach (DataRow dr in dtScothSize.Rows)
            {

                if (db_Master > 0)
                {
                    // Yoke type 101 compares both BTO and ETC with StartTorque; a StartTorque of
                    // 599.6 rounds to 600, so requirements of 600 pass.
                    if (BTOReqTorqueWithSF <= Math.Round(Convert.ToDouble(dr["StartTorque"])) && ETCReqTorqueWithSF <= Math.Round(Convert.ToDouble(dr["StartTorque"])))
                    {
                        dtAvailable.ImportRow(dr);
                    }
                }
                else
                {
                    if (BTOReqTorqueWithSF <= Math.Round(Convert.ToDouble(dr["StartTorque"])) && ETCReqTorqueWithSF <= Math.Round(Convert.ToDouble(dr["StartTorque"])))
                    {
                        dtAvailable.ImportRow(dr);
                    }
                }
            }
            }
            else if (Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Scotch_Yoke_Pnuematic_Double_Acting && Convert.ToInt32(cmbActYokeType.SelectedValue) == 102 )
            {
                foreach (DataRow dr in dtScothSize.Rows)
                {

                    
                if (db_Master > 0)
                {
                    // Yoke type 102 compares ETC with the clockwise EndTorque2 instead.
                    if (BTOReqTorqueWithSF <= Math.Round(Convert.ToDouble(dr["StartTorque"])) && ETCReqTorqueWithSF <= Math.Round(Convert.ToDouble(dr["EndTorque2"])))
                    {
                        dtAvailable.ImportRow(dr);
                    }
                }
                else
                {
                    if (BTOReqTorqueWithSF <= Math.Round(Convert.ToDouble(dr["StartTorque"])) && ETCReqTorqueWithSF <= Math.Round(Convert.ToDouble(dr["EndTorque2"])))
                    {
                        dtAvailable.ImportRow(dr);
                    }
                }
                }
            }
            else if (Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Scotch_Yoke_Pnuematic_Spring_Return)
            {
                foreach (DataRow dr in dtScothSize.Rows)
                {

                   // For Closed and LockinLastPosition, the spring end torque must cover ETC and
                   // the pneumatic start torque BTO. For Open, the pairs switch to the spring
                   // start torque and the pneumatic end torque. Any other fail position keeps no
                   // rows, so the returned table has columns but no row.
                   if (Convert.ToInt32(cmbActFailPosition.SelectedValue) == (int)e_FailPosition.Closed || Convert.ToInt32(cmbActFailPosition.SelectedValue) == (int)e_FailPosition.LockinLastPosition)
                        {  
                            if (db_Master > 0)
                            {
                                if (BTOReqTorqueWithSF <= Math.Round(Convert.ToDouble(dr["StartTorque"])) && ETCReqTorqueWithSF <= Math.Round(Convert.ToDouble(dr["SpringTorqueEnd"])))
                                {
                                    dtAvailable.ImportRow(dr);
                                }
                            }
                            else
                            {
                                if (BTOReqTorqueWithSF <= Math.Round(Convert.ToDouble(dr["StartTorque"])) && ETCReqTorqueWithSF <= Math.Round(Convert.ToDouble(dr["SpringTorqueEnd"])))
                                {
                                    dtAvailable.ImportRow(dr);
                                }
                            }
                        }   
                        else if (Convert.ToInt32(cmbActFailPosition.SelectedValue) == (int)e_FailPosition.Open)
                        {
                            if (db_Master > 0)
                            {
                                if (BTOReqTorqueWithSF <= Math.Round(Convert.ToDouble(dr["SpringTorqueStart"])) && ETCReqTorqueWithSF <= Math.Round(Convert.ToDouble(dr["EndTorque"])))
                                {
                                    dtAvailable.ImportRow(dr);
                                }
                            }
                            else
                            {
                                if (BTOReqTorqueWithSF <= Math.Round(Convert.ToDouble(dr["SpringTorqueStart"])) && ETCReqTorqueWithSF <= Math.Round(Convert.ToDouble(dr["EndTorque"])))
                                {
                                    dtAvailable.ImportRow(dr);
                                }
                            }
                        }
                }
            }

            // Columns.Add with only a name makes string columns, so every number assigned later is
            // stored as text.
            if (Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Scotch_Yoke_Pnuematic_Double_Acting && Convert.ToInt32(cmbActYokeType.SelectedValue) == 101)
            {

                dtShowData.Columns.Add("ActSize");
                dtShowData.Columns.Add("ActSizeID");
                dtShowData.Columns.Add("StartTorque");
                dtShowData.Columns.Add("MidTorque");
                dtShowData.Columns.Add("MidTorque2");
                dtShowData.Columns.Add("MinRun");
                dtShowData.Columns.Add("EndTorque");
            }
            else if (Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Scotch_Yoke_Pnuematic_Double_Acting && Convert.ToInt32(cmbActYokeType.SelectedValue) == 102 )
            {
                dtShowData.Columns.Add("ActSize");
                dtShowData.Columns.Add("ActSizeID");
                dtShowData.Columns.Add("StartTorque2");
                dtShowData.Columns.Add("MidTorque2");
                dtShowData.Columns.Add("EndTorque2");
                dtShowData.Columns.Add("StartTorque");
                dtShowData.Columns.Add("MidTorque");
                dtShowData.Columns.Add("EndTorque");
                dtShowData.Columns.Add("MinRun");
            }
            else if (Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Scotch_Yoke_Pnuematic_Spring_Return)
            {

                dtShowData.Columns.Add("ActSize");
                dtShowData.Columns.Add("ActSizeID");
                dtShowData.Columns.Add("SpringTorqueStart");
                dtShowData.Columns.Add("SpringTorqueMid");
                dtShowData.Columns.Add("SpringTorqueEnd");
                dtShowData.Columns.Add("StartTorque");
                dtShowData.Columns.Add("MidTorque");
                dtShowData.Columns.Add("EndTorque");
                dtShowData.Columns.Add("MinRun");
            }
            // The per-size minimums and end values are reset on each pass. The shared SY* values
            // in melvoLin are left holding the figures of the last size evaluated, whether or not
            // that size was accepted.
            for (int iScothSize = 0; iScothSize < dtAvailable.Rows.Count; iScothSize++)
            {


                // Per-size state. The sweep minima start at large values so the first nonzero
                // torque replaces them.
                double PistonDia, RodDia, MomentArmLength;
                double Ls = 0;
                double Le = 0;
                double ActArea, RodArea;
                double PneumaticStartMaxTorque = 0;
                double PneumaticStartMaxTorque2 = 0;
                // i starts at 1, so step j lands in slot j/5 + 1: j=0 in slot 1, j=45 in slot 10,
                // j=90 in slot 19.
                int i = 1;
                double PneumaticStartMin = 90000000;
                double PneumaticStartMin2 = 90000000;
                double SpringMin = 9000000;
                double PneumaticEnd = 0;
                double SpringStart = 0;
                double PneumaticStart = 0;
                double PneumaticStart2 = 0;
                double PneumaticStartStart = 0;
                double PneumaticStartEnd = 0;
                double SpringStart1 = 0;
                double SpringEnd1 = 0;
                string sActSizeId;
                int iYokeAngleOffset = 0;
                string[] stringSeparators = new string[] { "-" };
                // Only the text before the first hyphen picks the efficiency table id. An ActSize
                // beginning 45E2- uses 104, a value with no hyphen is matched whole, and an
                // unlisted prefix falls back to 101.
                string[] ActSplit = Convert.ToString(dtAvailable.Rows[iScothSize]["ActSize"]).Split(stringSeparators, StringSplitOptions.None);
                switch (ActSplit[0])
                {
                    case "45E1":
                        sActSizeId = "101";
                        break;
                    case "12E2":
                        sActSizeId = "102";
                        break;
                    case "18E2":
                        sActSizeId = "103";
                        break;
                    case "45E2":
                        sActSizeId = "104";
                        break;
                    case "73E2":
                        sActSizeId = "105";
                        break;
                    case "14E3":
                        sActSizeId = "106";
                        break;
                    case "24E3":
                        sActSizeId = "107";
                        break;
                    case "45E3":
                        sActSizeId = "108";
                        break;
                    case "10E4":
                        sActSizeId = "109";
                        break;
                    default:
                        sActSizeId = "101";
                        break;
                }
                // The sweep reads rows 1 to 19 of this result by position, so each id needs at
                // least 20 rows in Rank order. Column 0, EfficiencyFactor, scales the pneumatic
                // figures and column 1, SpringEfficiency, scales the spring figure.
                SQL = "Select EfficiencyFactor , SpringEfficiency From ActEfficiencyFactorForScothYoke Where ActSizeId =" + sActSizeId + " Order By Rank ";
                dtScothFirdFactor = clsObjectClass.objclsCommon.FillDataTable(SQL, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                // Yoke type 102 shifts the angle in the Factor formula by -10 degrees, and 101
                // uses no shift. A spring-return size with any other yoke type keeps 0.
                if (Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Scotch_Yoke_Pnuematic_Double_Acting && Convert.ToInt32(cmbActYokeType.SelectedValue) == 101)
                {
                    iYokeAngleOffset = 0;
                }
                else if (Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Scotch_Yoke_Pnuematic_Double_Acting && Convert.ToInt32(cmbActYokeType.SelectedValue) == 102)
                {
                    iYokeAngleOffset = -10;
                }
                else if (Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Scotch_Yoke_Pnuematic_Spring_Return)
                {

                    if (Convert.ToInt32(cmbActYokeType.SelectedValue) == 101)
                        iYokeAngleOffset = 0;
                    else if (Convert.ToInt32(cmbActYokeType.SelectedValue) == 102)

                        iYokeAngleOffset = -10;
                }
                double Force1 = 0;
                double Force2 = 0;
                // MomentArm turns each force into a torque in the sweep.
                PistonDia = Convert.ToDouble(dtAvailable.Rows[iScothSize]["PistonDia"]);
                RodDia = Convert.ToDouble(dtAvailable.Rows[iScothSize]["RodDia"]);
                MomentArmLength = Convert.ToDouble(dtAvailable.Rows[iScothSize]["MomentArm"]);
                // Only the spring-return query returns Ls and Le, so double-acting sizes keep both
                // at 0.
                if (dtAvailable.Columns.Contains("Ls"))
                {
                    Ls = Convert.ToDouble(dtAvailable.Rows[iScothSize]["Ls"]);
                }
                if (dtAvailable.Columns.Contains("Le"))
                {
                    Le = Convert.ToDouble(dtAvailable.Rows[iScothSize]["Le"]);
                }
                // Per the SpringEnd2 formula, Force1 is the spring value at j=90 and Force2 the
                // value at j=0.
                Force1 = Ls;
                Force2 = Le;

                // Sweeps 19 positions with j-45 as the yoke angle, so j=0 and j=90 are the ends
                // and j=45 the middle.
                for (int j = 0; j <= 90; j += 5)
                {

                    // Circle areas from the diameters: a piston of 100 gives 7853.98 and a rod of
                    // 40 gives 1256.64. They do not depend on j.
                    ActArea = 3.141592653589793 * (PistonDia * PistonDia) / 4;
                    RodArea = 3.141592653589793 * (RodDia * RodDia) / 4;

                    // The constant converts degrees to radians. fTan runs from -1 at j=0 through 0
                    // at j=45 to 1 at j=90.
                    double fTan = Math.Tan((j - 45) * 0.017453292519943295);
                    double fCos = Math.Cos((j - 45) * 0.017453292519943295);
                    // Supply times effective area. For a single cylinder, the first supply acts on
                    // piston minus rod and the second on the full piston, so a supply of 5 with
                    // the areas above gives 5 × 6597.34 = 32986.7. A double cylinder uses two
                    // piston areas minus one rod area for both. Spring return uses piston minus
                    // rod whatever the fail position. Any other combination leaves 0, which the
                    // zero checks below ignore.
                    if (Convert.ToInt32(cmbActNoOfCylinders.SelectedValue) == (int)clmelvoLin.enum_NumberOfCylinders.Single_Cylinder && Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Scotch_Yoke_Pnuematic_Double_Acting)
                    {
                        PneumaticStartMaxTorque = dAvailableAirSupply * (ActArea - RodArea);
                        PneumaticStartMaxTorque2 = dAvailableAirSupply2 * ActArea;
                    }
                    else if (Convert.ToInt32(cmbActNoOfCylinders.SelectedValue) == (int)clmelvoLin.enum_NumberOfCylinders.Double_Cylinder && Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Scotch_Yoke_Pnuematic_Double_Acting)
                    {
                        PneumaticStartMaxTorque = dAvailableAirSupply * ((2 * ActArea) - RodArea);
                        PneumaticStartMaxTorque2 = dAvailableAirSupply2 * ((2 * ActArea) - RodArea);
                    }
                    else if (Convert.ToInt32(cmbActFailPosition.SelectedValue) == (int)e_FailPosition.Open && Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Scotch_Yoke_Pnuematic_Spring_Return)
                    {
                        PneumaticStartMaxTorque = dAvailableAirSupply * (ActArea - RodArea);
                    }
                    else if ((Convert.ToInt32(cmbActFailPosition.SelectedValue) == (int)e_FailPosition.Closed || Convert.ToInt32(cmbActFailPosition.SelectedValue) == (int)e_FailPosition.LockinLastPosition) && Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Scotch_Yoke_Pnuematic_Spring_Return)
                    {
                        PneumaticStartMaxTorque = dAvailableAirSupply * (ActArea - RodArea);
                    }
                    // Yoke geometry multiplier cos(offset) / cos(j-45-offset) / cos(j-45). With
                    // offset 0 it is 1/cos²(j-45): 2 at j=0 and j=90, and 1 at j=45. With offset
                    // -10 it is about 1.70 at j=0 and 2.43 at j=90.
                    double Factor = Math.Cos(iYokeAngleOffset * 0.017453292519943295) / Math.Cos((j - 45 - iYokeAngleOffset) * 0.017453292519943295) / Math.Cos((j - 45) * 0.017453292519943295);
                    double SpringEnd2 = 0;
                    // Double acting has no spring, so SpringStart stays 0 and only the two
                    // pneumatic figures are computed.
                    if (Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Scotch_Yoke_Pnuematic_Double_Acting)
                    {
                        SpringEnd2 = 0;
                        // Force times moment arm times geometry factor times this step's
                        // efficiency from column 0. With force 32986.7, arm 0.1, factor 2 and
                        // efficiency 0.9, j=0 gives 5937.6.
                        PneumaticStart = ((PneumaticStartMaxTorque) * MomentArmLength) * Factor * Convert.ToDouble(dtScothFirdFactor.Rows[(j / 5) + 1][0]);
                        PneumaticStart2 = ((PneumaticStartMaxTorque2) * MomentArmLength) * Factor * Convert.ToDouble(dtScothFirdFactor.Rows[(j / 5) + 1][0]);
                    }
                    else
                    {
                        // Spring value at this angle, Force1 + (Force2-Force1)/2 × (1-tan). That
                        // is Le at j=0, (Ls+Le)/2 at j=45 and Ls at j=90, so Ls 100 and Le 60 give
                        // 60, 80 and 100. The net pneumatic force is the air force minus that
                        // value, and the spring torque uses column 1 of the efficiency row.
                        SpringEnd2 = Force1 + ((Force2 - Force1) / 2) * (1 - fTan);
                        PneumaticEnd = PneumaticStartMaxTorque - SpringEnd2;
                        SpringStart = ((SpringEnd2) * MomentArmLength) * Factor * Convert.ToDouble(dtScothFirdFactor.Rows[(j / 5) + 1][1]);
                        PneumaticStart = ((PneumaticEnd) * MomentArmLength) * Factor * Convert.ToDouble(dtScothFirdFactor.Rows[(j / 5) + 1][0]);

                    }
                    // Zero is skipped because it marks a figure this mode does not compute. For
                    // spring return PneumaticStartMin2 stays at its start value, and for double
                    // acting SpringMin does.
                    if (PneumaticStart < PneumaticStartMin && PneumaticStart != 0)
                    {
                        PneumaticStartMin = PneumaticStart;
                        // The shared field is written only when the minimum drops, so within a
                        // pass it tracks this size's lowest nonzero value.
                        melvoLin.clmelvoLinVeriables.SYPneuMin = PneumaticStart;

                    }
                    if (PneumaticStart2 < PneumaticStartMin2 && PneumaticStart2 != 0)
                    {
                        PneumaticStartMin2 = PneumaticStart2;
                        melvoLin.clmelvoLinVeriables.SYPneuMin2 = PneumaticStart2;

                    }
                    if (SpringStart < SpringMin && SpringStart != 0)
                    {
                        SpringMin = SpringStart;
                        melvoLin.clmelvoLinVeriables.SYSpringMin = SpringStart;

                    }
                    // Each step is recorded so the end positions can be read after the sweep.
                    PneumaticStartArray[i] = PneumaticStart;
                    SpringArray[i] = SpringStart;
                    PneumaticStart2Array[i] = PneumaticStart2;

                    // For valve series 230 with double acting, the spring array records the second
                    // pneumatic figure instead. SYSpringStart and SYSpringEnd below then become
                    // the second-supply torques at j=0 and j=90.
                    if (melvoLin.ValveConfigStore.Instance().ValveSeriesID == 230)
                    {
                        if (Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Scotch_Yoke_Pnuematic_Double_Acting)
                        {
                            SpringArray[i] = PneumaticStart2;
                        }
                    }


                    i++;

                }
                // For spring return the second minimum is still 90000000, so minRun takes the
                // pneumatic minimum.
                if (PneumaticStartMin < PneumaticStartMin2)
                    minRun = PneumaticStartMin;
                else
                    minRun = PneumaticStartMin2;
                // The pneumatic start is taken from j=90 and its end from j=0. The spring and
                // second pneumatic values take their start from j=0 and their end from j=90.
                melvoLin.clmelvoLinVeriables.SYPneuStart = PneumaticStartStart = PneumaticStartArray[19];
                melvoLin.clmelvoLinVeriables.SYPneuEnd = PneumaticStartEnd = PneumaticStartArray[1];
                melvoLin.clmelvoLinVeriables.SYSpringStart = SpringStart1 = SpringArray[1];
                melvoLin.clmelvoLinVeriables.SYSpringEnd = SpringEnd1 = SpringArray[19];
                melvoLin.clmelvoLinVeriables.SYPneuStart2 = PneumaticStart2Array[1];
                melvoLin.clmelvoLinVeriables.SYPneuEnd2 = PneumaticStart2Array[19];
                // The acceptance tests use these rounded values read back from the shared fields.
                // A minimum field not set in this pass keeps its earlier value.
                double dPneumaticStartStart = Math.Round(melvoLin.clmelvoLinVeriables.SYPneuStart);
                double dPneumaticStartEnd = Math.Round(melvoLin.clmelvoLinVeriables.SYPneuEnd);
                double dSYSpringStart = Math.Round(melvoLin.clmelvoLinVeriables.SYSpringStart);
                double dSYSpringEnd = Math.Round(melvoLin.clmelvoLinVeriables.SYSpringEnd);
                double dPneumaticStart2 = Math.Round(melvoLin.clmelvoLinVeriables.SYPneuStart2);
                double dPneumaticEnd2 = Math.Round(melvoLin.clmelvoLinVeriables.SYPneuEnd2);
                double dPneumaticMin = Math.Round(melvoLin.clmelvoLinVeriables.SYPneuMin);
                double dPneumaticMin2 = Math.Round(melvoLin.clmelvoLinVeriables.SYPneuMin2);
                double dSYSpringMin = Math.Round(melvoLin.clmelvoLinVeriables.SYSpringMin);
                // Fail positions 102 and 103 check the spring against the close torques and the pneumatic
                // output against the open torques. Fail position 101, below, swaps these pairs.
                if (Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Scotch_Yoke_Pnuematic_Spring_Return && (Convert.ToInt32(cmbActFailPosition.SelectedValue) == (int)e_FailPosition.Closed || Convert.ToInt32(cmbActFailPosition.SelectedValue) == (int)e_FailPosition.LockinLastPosition))
                {

                    // All six rounded values must reach their requirements. A failing size falls
                    // through to the next size in Rank order.
                    if (dSYSpringStart >= BTCReqTorqueWithSF && dSYSpringMin >= RTCReqTorqueWithSF && dSYSpringEnd >= ETCReqTorqueWithSF && dPneumaticStartStart >= BTOReqTorqueWithSF && dPneumaticMin >= RTOReqTorqueWithSF && dPneumaticStartEnd >= ETOReqTorqueWithSF)
                    {

                        // Valve series 230 adds a ratio test: each torque is divided by its
                        // requirement with the safety factor taken out, and the pneumatic start
                        // ratio must be at least the spring end ratio. With factor 1.5, ETC 300
                        // and spring end 400, the first ratio is 2.0. With BTO 450 and pneumatic
                        // start 660, the second ratio is 2.2, so the size is kept. A size that
                        // fails goes on to the next one.
                        if (melvoLin.ValveConfigStore.Instance().ValveSeriesID == 230)
                        {
                            string strActSafetyFactor = "0";
                            // An empty setting leaves "0". For positive requirements this makes
                            // each divisor infinite and both ratios 0, so the ratio test passes.
                            if (!string.IsNullOrEmpty(melvoLin.ValveConfigStore.Instance().ActSafetyFactor))
                            {
                                strActSafetyFactor = melvoLin.ValveConfigStore.Instance().ActSafetyFactor;
                            }
                           
                            double dbFinalTorque1 = dSYSpringEnd / (ETCReqTorqueWithSF / Convert.ToDouble(strActSafetyFactor));
                            double dbFinalTorque2 = dPneumaticStartStart / (BTOReqTorqueWithSF / Convert.ToDouble(strActSafetyFactor));
                            if (dbFinalTorque2 >= dbFinalTorque1)
                            {
                                DataRow dr = dtShowData.NewRow();

                                if (Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Scotch_Yoke_Pnuematic_Double_Acting && Convert.ToInt32(cmbActYokeType.SelectedValue) == 101)
                                {
                                    dr["ActSize"] = dtAvailable.Rows[iScothSize]["ActSize"];
                                    dr["ActSizeID"] = dtAvailable.Rows[iScothSize]["ActSizeID"];
                                    dr["StartTorque"] = dtAvailable.Rows[iScothSize]["StartTorque"];
                                    dr["MidTorque"] = Math.Round(PneumaticStartMin, 2);
                                    dr["MidTorque2"] = Math.Round(PneumaticStartMin2, 2);

                                    if (melvoLin.ValveConfigStore.Instance().ValveSeriesID == 230)
                                    {
                                        dr["MinRun"] = SpringStart1;
                                        dr["EndTorque"] = SpringEnd1;
                                    }
                                    else if (melvoLin.ValveConfigStore.Instance().ValveSeriesID == 248)
                                    {
                                        dr["MinRun"] = SpringStart1;
                                        dr["EndTorque"] = SpringEnd1;
                                    }
                                    else
                                    {
                                        dr["MinRun"] = minRun;
                                    }

                                }
                                if (Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Scotch_Yoke_Pnuematic_Double_Acting && Convert.ToInt32(cmbActYokeType.SelectedValue) == 102)
                                {
                                    dr["ActSize"] = dtAvailable.Rows[iScothSize]["ActSize"];
                                    dr["ActSizeID"] = dtAvailable.Rows[iScothSize]["ActSizeID"];
                                    dr["StartTorque2"] = dtAvailable.Rows[iScothSize]["StartTorque2"];
                                    dr["MidTorque2"] = PneumaticStartMin2;
                                    dr["EndTorque2"] = dtAvailable.Rows[iScothSize]["EndTorque2"];
                                    dr["StartTorque"] = dtAvailable.Rows[iScothSize]["StartTorque"];
                                    dr["MidTorque"] = PneumaticStartMin;
                                    if (dAvailableAirSupply2 != 0)
                                        dr["EndTorque"] = SpringEnd1;
                                    else
                                        dr["EndTorque"] = dtAvailable.Rows[iScothSize]["EndTorque"];
                                    dr["MinRun"] = minRun;
                                }
                                // For yoke type 102 the size name gets a -C suffix.
                                // SpringTorqueMid and MidTorque hold the sweep minima, while the
                                // start and end columns are copied from the query row, not from
                                // the sweep.
                                if (Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Scotch_Yoke_Pnuematic_Spring_Return)
                                {
                                    if (Convert.ToInt32(cmbActYokeType.SelectedValue) == 102 && Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Scotch_Yoke_Pnuematic_Spring_Return)
                                    {
                                        dr["ActSize"] = dtAvailable.Rows[iScothSize]["ActSize"] + "-C";
                                    }
                                    else
                                        dr["ActSize"] = dtAvailable.Rows[iScothSize]["ActSize"];
                                    dr["ActSizeID"] = dtAvailable.Rows[iScothSize]["ActSizeID"];
                                    dr["SpringTorqueStart"] = dtAvailable.Rows[iScothSize]["SpringTorqueStart"];
                                    dr["SpringTorqueMid"] = SpringMin;
                                    dr["SpringTorqueEnd"] = dtAvailable.Rows[iScothSize]["SpringTorqueEnd"];
                                    dr["StartTorque"] = dtAvailable.Rows[iScothSize]["StartTorque"];
                                    dr["MidTorque"] = PneumaticStartMin;
                                    dr["EndTorque"] = dtAvailable.Rows[iScothSize]["EndTorque"];
                                    dr["MinRun"] = minRun;
                                }
                                dtShowData.Rows.Add(dr);
                                // Leaving the size loop here means only the first accepted size,
                                // by Rank, is returned.
                                break;
                            }
                        }
                        else
                        {
                            // Valve series other than 230 skip the ratio test and take the first
                            // size that passes the six checks.
                            DataRow dr = dtShowData.NewRow();

                            if (Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Scotch_Yoke_Pnuematic_Double_Acting && Convert.ToInt32(cmbActYokeType.SelectedValue) == 101)
                            {
                                dr["ActSize"] = dtAvailable.Rows[iScothSize]["ActSize"];
                                dr["ActSizeID"] = dtAvailable.Rows[iScothSize]["ActSizeID"];
                                dr["StartTorque"] = dtAvailable.Rows[iScothSize]["StartTorque"];
                                dr["MidTorque"] = Math.Round(PneumaticStartMin, 2);
                                dr["MidTorque2"] = Math.Round(PneumaticStartMin2, 2);

                                if (melvoLin.ValveConfigStore.Instance().ValveSeriesID == 230)
                                {
                                    dr["MinRun"] = SpringStart1;
                                    dr["EndTorque"] = SpringEnd1;
                                }
                                else if (melvoLin.ValveConfigStore.Instance().ValveSeriesID == 248)
                                {
                                    dr["MinRun"] = SpringStart1;
                                    dr["EndTorque"] = SpringEnd1;
                                }
                                else
                                {
                                    dr["MinRun"] = minRun;
                                }

                            }
                            if (Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Scotch_Yoke_Pnuematic_Double_Acting && Convert.ToInt32(cmbActYokeType.SelectedValue) == 102)
                            {
                                dr["ActSize"] = dtAvailable.Rows[iScothSize]["ActSize"];
                                dr["ActSizeID"] = dtAvailable.Rows[iScothSize]["ActSizeID"];
                                dr["StartTorque2"] = dtAvailable.Rows[iScothSize]["StartTorque2"];
                                dr["MidTorque2"] = PneumaticStartMin2;
                                dr["EndTorque2"] = dtAvailable.Rows[iScothSize]["EndTorque2"];
                                dr["StartTorque"] = dtAvailable.Rows[iScothSize]["StartTorque"];
                                dr["MidTorque"] = PneumaticStartMin;
                                if (dAvailableAirSupply2 != 0)
                                    dr["EndTorque"] = SpringEnd1;
                                else
                                    dr["EndTorque"] = dtAvailable.Rows[iScothSize]["EndTorque"];
                                dr["MinRun"] = minRun;
                            }
                            if (Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Scotch_Yoke_Pnuematic_Spring_Return)
                            {
                                if (Convert.ToInt32(cmbActYokeType.SelectedValue) == 102 && Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Scotch_Yoke_Pnuematic_Spring_Return)
                                {
                                    dr["ActSize"] = dtAvailable.Rows[iScothSize]["ActSize"] + "-C";
                                }
                                else
                                    dr["ActSize"] = dtAvailable.Rows[iScothSize]["ActSize"];
                                dr["ActSizeID"] = dtAvailable.Rows[iScothSize]["ActSizeID"];
                                dr["SpringTorqueStart"] = dtAvailable.Rows[iScothSize]["SpringTorqueStart"];
                                dr["SpringTorqueMid"] = SpringMin;
                                dr["SpringTorqueEnd"] = dtAvailable.Rows[iScothSize]["SpringTorqueEnd"];
                                dr["StartTorque"] = dtAvailable.Rows[iScothSize]["StartTorque"];
                                dr["MidTorque"] = PneumaticStartMin;
                                dr["EndTorque"] = dtAvailable.Rows[iScothSize]["EndTorque"];
                                dr["MinRun"] = minRun;
                            }
                            dtShowData.Rows.Add(dr);
                            break;
                        }
                    }
                }
                else if (Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Scotch_Yoke_Pnuematic_Spring_Return && Convert.ToInt32(cmbActFailPosition.SelectedValue) == (int)e_FailPosition.Open)
                {
                    // Fail position Open swaps the pairs: the spring values must reach the open
                    // requirements and the pneumatic values the close requirements, with no ratio
                    // test.
                    if (dSYSpringStart >= BTOReqTorqueWithSF && dSYSpringMin >= RTOReqTorqueWithSF && dSYSpringEnd >= ETOReqTorqueWithSF && dPneumaticStartStart >= BTCReqTorqueWithSF && dPneumaticMin >= RTCReqTorqueWithSF && dPneumaticStartEnd >= ETCReqTorqueWithSF)
                    {
                        DataRow dr = dtShowData.NewRow();

                        if (Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Scotch_Yoke_Pnuematic_Double_Acting && Convert.ToInt32(cmbActYokeType.SelectedValue) == 101)
                        {
                            dr["ActSize"] = dtAvailable.Rows[iScothSize]["ActSize"];
                            dr["ActSizeID"] = dtAvailable.Rows[iScothSize]["ActSizeID"];
                            dr["StartTorque"] = dtAvailable.Rows[iScothSize]["StartTorque"];
                            dr["MidTorque"] = Math.Round(PneumaticStartMin, 2);
                            dr["MidTorque2"] = Math.Round(PneumaticStartMin2, 2);

                            if (melvoLin.ValveConfigStore.Instance().ValveSeriesID == 230)
                            {
                                dr["MinRun"] = SpringStart1;
                                dr["EndTorque"] = SpringEnd1;
                            }
                            else if (melvoLin.ValveConfigStore.Instance().ValveSeriesID == 248)
                            {
                                dr["MinRun"] = SpringStart1;
                                dr["EndTorque"] = SpringEnd1;
                            }
                            else
                            {
                                dr["MinRun"] = minRun;
                            }

                        }

                        if (Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Scotch_Yoke_Pnuematic_Double_Acting && Convert.ToInt32(cmbActYokeType.SelectedValue) == 102)
                        {
                            dr["ActSize"] = dtAvailable.Rows[iScothSize]["ActSize"];
                            dr["ActSizeID"] = dtAvailable.Rows[iScothSize]["ActSizeID"];
                            dr["StartTorque2"] = dtAvailable.Rows[iScothSize]["StartTorque2"];
                            dr["MidTorque2"] = PneumaticStartMin2;
                            dr["EndTorque2"] = dtAvailable.Rows[iScothSize]["EndTorque2"];
                            dr["StartTorque"] = dtAvailable.Rows[iScothSize]["StartTorque"];
                            dr["MidTorque"] = PneumaticStartMin;
                            if (dAvailableAirSupply2 != 0)
                                dr["EndTorque"] = SpringEnd1;
                            else
                                dr["EndTorque"] = dtAvailable.Rows[iScothSize]["EndTorque"];
                            dr["MinRun"] = minRun;
                        }
                        if (Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Scotch_Yoke_Pnuematic_Spring_Return)
                        {
                            if (Convert.ToInt32(cmbActYokeType.SelectedValue) == 102 && Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Scotch_Yoke_Pnuematic_Spring_Return)
                            {
                                dr["ActSize"] = dtAvailable.Rows[iScothSize]["ActSize"] + "-C";
                            }
                            else
                                dr["ActSize"] = dtAvailable.Rows[iScothSize]["ActSize"];
                            dr["ActSizeID"] = dtAvailable.Rows[iScothSize]["ActSizeID"];
                            dr["SpringTorqueStart"] = dtAvailable.Rows[iScothSize]["SpringTorqueStart"];
                            dr["SpringTorqueMid"] = SpringMin;
                            dr["SpringTorqueEnd"] = dtAvailable.Rows[iScothSize]["SpringTorqueEnd"];
                            dr["StartTorque"] = dtAvailable.Rows[iScothSize]["StartTorque"];
                            dr["MidTorque"] = PneumaticStartMin;
                            dr["EndTorque"] = dtAvailable.Rows[iScothSize]["EndTorque"];
                            dr["MinRun"] = minRun;
                        }
                        dtShowData.Rows.Add(dr);
                        break;
                    }
                }
                else if (Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Scotch_Yoke_Pnuematic_Double_Acting)
                {
                    // Double acting checks only the first-supply pneumatic start, minimum and end
                    // against the open requirements. The second-supply values and the close
                    // requirements are not tested here.
                    if (dPneumaticStartStart >= BTOReqTorqueWithSF && dPneumaticMin >= RTOReqTorqueWithSF && dPneumaticStartEnd >= ETOReqTorqueWithSF)
                    {
                        DataRow dr = dtShowData.NewRow();

                        if (Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Scotch_Yoke_Pnuematic_Double_Acting && Convert.ToInt32(cmbActYokeType.SelectedValue) == 101)
                        {
                            dr["ActSize"] = dtAvailable.Rows[iScothSize]["ActSize"];
                            dr["ActSizeID"] = dtAvailable.Rows[iScothSize]["ActSizeID"];
                            dr["StartTorque"] = dtAvailable.Rows[iScothSize]["StartTorque"];
                            // These two minima are rounded to two decimals; the other modes store
                            // them unrounded.
                            dr["MidTorque"] = Math.Round(PneumaticStartMin, 2);
                            dr["MidTorque2"] = Math.Round(PneumaticStartMin2, 2);

                            // With series 230, MinRun and EndTorque take the second-supply torques
                            // at j=0 and j=90 recorded in the spring array, rather than minRun.
                            if (melvoLin.ValveConfigStore.Instance().ValveSeriesID == 230)
                            {
                                dr["MinRun"] = SpringStart1;
                                dr["EndTorque"] = SpringEnd1;
                            }
                            else if (melvoLin.ValveConfigStore.Instance().ValveSeriesID == 248)
                            {
                                dr["MinRun"] = SpringStart1;
                                dr["EndTorque"] = SpringEnd1;
                            }
                            else
                            {
                                dr["MinRun"] = minRun;
                            }

                        }

                        if (Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Scotch_Yoke_Pnuematic_Double_Acting && Convert.ToInt32(cmbActYokeType.SelectedValue) == 102)
                        {
                            dr["ActSize"] = dtAvailable.Rows[iScothSize]["ActSize"];
                            dr["ActSizeID"] = dtAvailable.Rows[iScothSize]["ActSizeID"];
                            dr["StartTorque2"] = dtAvailable.Rows[iScothSize]["StartTorque2"];
                            dr["MidTorque2"] = PneumaticStartMin2;
                            dr["EndTorque2"] = dtAvailable.Rows[iScothSize]["EndTorque2"];
                            dr["StartTorque"] = dtAvailable.Rows[iScothSize]["StartTorque"];
                            dr["MidTorque"] = PneumaticStartMin;
                            // Because a zero second supply was replaced by the first, the supply
                            // test fails only when the first supply is also zero. EndTorque then
                            // comes from the sweep for series 230 and from the query otherwise.
                            if (dAvailableAirSupply2 != 0 && melvoLin.ValveConfigStore.Instance().ValveSeriesID == 230)
                                dr["EndTorque"] = SpringEnd1;
                            else
                                dr["EndTorque"] = dtAvailable.Rows[iScothSize]["EndTorque"];
                            dr["MinRun"] = minRun;
                        }
                        
                        dtShowData.Rows.Add(dr);
                        break;
                    }
                }
            }
            
        }
        catch (Exception ex)
        {
            // Any exception ends the search. The method still returns dtShowData as built so far,
            // which may have columns but no row.
            ex.ToString();
        }
        finally
        {
            // The intermediate tables are disposed whether or not a size was found, and the
            // returned table is left to the caller.
            dtScothSize.Dispose();
            dtAvailable.Dispose();
        }
        return dtShowData;
        }
    }
}
