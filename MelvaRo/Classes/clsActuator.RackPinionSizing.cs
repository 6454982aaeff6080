/*
 * Picks a rack-and-pinion actuator row from the S92_93ActTorque table for a given air supply and a
 * set of required torques (dValveTorquOpen, dRun1, dvalveEndOpen, dBreakOut, dRun2,
 * dSeatingActuator). Both methods run the same steps. They find the two listed supply pressures
 * that bracket the supply, build a query that aliases those two pressure columns as
 * Start_Psig1/End_Psig1 and Start_Psig2/End_Psig2, and filter by series and fail position. They
 * then walk the rows, interpolating each row's pneumatic rating at the supply and testing it and
 * the spring rating against the torques until one row passes. The unit comes from
 * clmelvoLinVeriables.ActTorqueUnit and the actuator type from the combo's SelectedValue, so both
 * must be set before a call.
 */
namespace MelvaRo.Classes
{
	using System;
	using System.Data;
	using System.Globalization;
	using System.Windows.Forms;
	using melvoLin;

	internal partial class clsActuator
	{
		/// <summary>
		/// Returns the Num_Springs value of the first row whose ratings meet every required torque.
		/// If no row meets them, it returns the value of the last row checked. If the query returns
		/// no rows, or the supply is outside the listed pressures, it returns an empty string.
		/// </summary>
		public string PopActSpringForRP(double dAirSupply, ComboBox cmbActType)
		{
			// Stays empty unless the row loop reads at least one row, because it is only assigned
			// inside that loop.
			string packedSize = string.Empty;
			// The two arrays are parallel. The Nm query still takes its column names from
			// pressColumns_Psig at the bar index, so bar index 2 (5.5) selects the 80 psig
			// columns.
			string[] pressColumns_Psig = { "40", "60", "80", "100", "120" };
			string[] pressColumns_Bar = { "2.8", "4.1", "5.5", "6.9", "8.3" };
			// The two factors multiply to about 1.0000, so each undoes the other. dPsigtoBarConvrs
			// scales the required torque in the Nm where clause, and dBartoPsigConvrs scales the
			// table values in the Nm row checks.
			double dPsigtoBarConvrs = 8.85075;
			double dBartoPsigConvrs = 0.1129848;
			string sSeries = string.Empty;
			string sQuery = string.Empty;
			double dSupply = dAirSupply;
			// These are the listed pressures on either side of the supply. dHighPressBound > 0
			// later acts as the sign that a bracket was found.
			double dLowPressBound = 0, dHighPressBound = 0;
			// i counts alongside j and ends as the index of the high bound, which decides which
			// columns the query aliases.
			int i = 0;
			double dNextPressColumn = 0;
			DataTable dtTemp = new DataTable();

			// If the supply is outside the table range, both bounds stay 0 and i stays 0, and no
			// row is checked.
			if(clmelvoLinVeriables.ActTorqueUnit == "lbs-in")
			{
				// Any supply from 40 to 120 satisfies the test at index 4 at the latest, so the
				// loop always breaks before j reaches 5, where the array has no entry.
				if(dAirSupply >= 40 && dAirSupply <= 120)
				{
					i = 0;
					for(int j = 0;j <= pressColumns_Psig.Length;j++)
					{
						// Index 4 has no next column, so the current column stands in for it, and
						// the loop never reads past the end.
						if(i == pressColumns_Psig.Length - 1)
						{
							dNextPressColumn = Convert.ToDouble(pressColumns_Psig[j]);
						}
						else
						{
							dNextPressColumn = Convert.ToDouble(pressColumns_Psig[j + 1]);
						}

						// The columns ascend, so dNextPressColumn is never below column j and the
						// test reduces to column j >= supply. Example: a supply of 70 fails at 40
						// and 60 and stops at 80, giving low 60, high 80 and i 2. A supply of 120
						// gives low 100, high 120 and i 4.
						if(Convert.ToDouble(pressColumns_Psig[j]) >= dSupply && dSupply <= dNextPressColumn)
						{
							// A supply of exactly 40 stops at j 0. With no earlier column, low and
							// high are both 40 and i stays 0.
							if(j == 0)
								dLowPressBound = Convert.ToDouble(pressColumns_Psig[j]);
							else
								dLowPressBound = Convert.ToDouble(pressColumns_Psig[j - 1]);
							dHighPressBound = Convert.ToDouble(pressColumns_Psig[j]);
							break;
						}
						i++;
					}
				}
			}
			else if(clmelvoLinVeriables.ActTorqueUnit == "Nm")
			{
                // The Nm branch brackets in bar. The supply is scaled by 0.0689475729 and rounded
                // to one decimal, so 80 becomes 5.5158 and then 5.5. That hits the 5.5 column
                // exactly and gives low 4.1, high 5.5 and i 2.
                dAirSupply = Math.Round(dAirSupply * 0.0689475729, 1);
				// dSupply was set from the unscaled argument, and the interpolation reads dSupply,
				// so it must follow the scaled value.
				dSupply = dAirSupply;
				if(dAirSupply >= 2.8 && dAirSupply <= 8.3)
				{
					i = 0;
					for(int j = 0;j <= pressColumns_Bar.Length;j++)
					{
						if(i == pressColumns_Bar.Length - 1)
						{
							// InvariantCulture makes "2.8" and the other bar texts parse with a
							// point as the decimal separator under any regional setting.
							dNextPressColumn = Convert.ToDouble(pressColumns_Bar[j], CultureInfo.InvariantCulture);
						}
						else
						{
							dNextPressColumn = Convert.ToDouble(pressColumns_Bar[j + 1], CultureInfo.InvariantCulture);
						}

						if(Convert.ToDouble(pressColumns_Bar[j], CultureInfo.InvariantCulture) >= dSupply && dSupply <= dNextPressColumn)
						{
							if(j == 0)
								dLowPressBound = Convert.ToDouble(pressColumns_Bar[j], CultureInfo.InvariantCulture);
							else
								dLowPressBound = Convert.ToDouble(pressColumns_Bar[j - 1], CultureInfo.InvariantCulture);
							dHighPressBound = Convert.ToDouble(pressColumns_Bar[j], CultureInfo.InvariantCulture);
							break;
						}
						i++;
					}
				}
			}

			// This holds the index of the high bound. It is 0 both when the supply sits on the
			// first column and when no bracket was found.
			int iPressIntervalFlag = i;

			// The row loop reads ActSize_mm, Num_Springs, the SPR columns and the four aliases
			// back by name.
			sQuery = "Select ActSeries,ActType,ActSize_mm,Num_Springs,Pressure_Columns,Pressure_Columns_bar";
			if(clmelvoLinVeriables.ActTorqueUnit == "lbs-in")
			{
				// The low column name is built from the double dLowPressBound, so 60 gives
				// [60_Start_Psig]. The aliases give the row loop fixed names whichever pressures
				// were chosen.
				sQuery = sQuery + ",[" + dLowPressBound + "_Start_Psig] as Start_Psig1,[" + dLowPressBound + "_End_Psig] as End_Psig1";

				// When i is 0 the low and high bounds are the same column, so the second pair is
				// taken from the next column. A supply of 40 therefore reads the 40 and 60
				// columns.
				if(iPressIntervalFlag == 0)
					sQuery = sQuery + ",[" + pressColumns_Psig[iPressIntervalFlag + 1] + "_Start_Psig] as Start_Psig2,[" + pressColumns_Psig[iPressIntervalFlag + 1] + "_End_Psig] as End_Psig2";
				else
					sQuery = sQuery + ",[" + pressColumns_Psig[iPressIntervalFlag] + "_Start_Psig] as Start_Psig2,[" + pressColumns_Psig[iPressIntervalFlag] + "_End_Psig] as End_Psig2";

				sQuery = sQuery + ",SPR_Start_Psig,SPR_End_Psig";
			}
			else if(clmelvoLinVeriables.ActTorqueUnit == "Nm")
			{
				// Here the low column is the psig name at i−1 (or index 0 when i is 0) and the
				// high column is the name at i. Bar index 2 therefore reads the 60 and 80 psig
				// columns.
				if(iPressIntervalFlag - 1 >= 0)
					sQuery = sQuery + ",[" + pressColumns_Psig[iPressIntervalFlag - 1] + "_Start_Psig] as Start_Psig1,[" + pressColumns_Psig[iPressIntervalFlag - 1] + "_End_Psig] as End_Psig1";
				else
					sQuery = sQuery + ",[" + pressColumns_Psig[0] + "_Start_Psig] as Start_Psig1,[" + pressColumns_Psig[0] + "_End_Psig] as End_Psig1";

				if(iPressIntervalFlag == 0)
					sQuery = sQuery + ",[" + pressColumns_Psig[iPressIntervalFlag + 1] + "_Start_Psig] as Start_Psig2,[" + pressColumns_Psig[iPressIntervalFlag + 1] + "_End_Psig] as End_Psig2";
				else
					sQuery = sQuery + ",[" + pressColumns_Psig[iPressIntervalFlag] + "_Start_Psig] as Start_Psig2,[" + pressColumns_Psig[iPressIntervalFlag] + "_End_Psig] as End_Psig2";

				sQuery = sQuery + ",SPR_Start_Psig,SPR_End_Psig";
			}

			sQuery = sQuery + " from S92_93ActTorque";

			// SelectedValue is converted to int and compared with e_ActType. Any other value adds
			// no where clause, so every row of the table is read.
			if(Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Rack_Pinion_Pnuematic_Spring_Return)
			{
				sSeries = "S93";
				if(clmelvoLinVeriables.ActTorqueUnit == "lbs-in")
				{
					if(clmelvoLinVeriables.ActfailPosition == (int)e_FailPosition.Open)
					{
						// For spring return, the where clause pre-filters on the spring rating
						// that the row loop checks again. Fail-open needs a spring start of at
						// least the open torque, and fail-closed needs a spring end of at least
						// the seating torque.
						sQuery = sQuery + " Where ActSeries = 'S93' and SPR_Start_Psig >= " + clmelvoLinVeriables.dValveTorquOpen;
					}
					else if(clmelvoLinVeriables.ActfailPosition == (int)e_FailPosition.Closed)
					{
						sQuery = sQuery + " Where ActSeries = 'S93' and SPR_End_Psig >=" + clmelvoLinVeriables.dSeatingActuator;
					}
				}
				else if(clmelvoLinVeriables.ActTorqueUnit == "Nm")
				{
					if(clmelvoLinVeriables.ActfailPosition == (int)e_FailPosition.Open)
					{
						// Example: a torque of 100.4 rounds to 100, times 8.85075 is 885.075,
						// which rounds to 885. The row loop later scales table values by
						// dBartoPsigConvrs instead, so 885 × 0.1129848 ≈ 100 is compared back in
						// torque units.
						double dNmConvertionValue = Math.Round(Math.Round(dValveTorquOpen) * dPsigtoBarConvrs);
						sQuery = sQuery + " Where ActSeries = 'S93' and  SPR_Start_Psig >= " + dNmConvertionValue;
					}
					else if(clmelvoLinVeriables.ActfailPosition == (int)e_FailPosition.Closed)
					{
						double dNmConvertionValue = Math.Round(Math.Round(dSeatingActuator) * dPsigtoBarConvrs);
						sQuery = sQuery + " Where ActSeries = 'S93' and SPR_End_Psig >= " + dNmConvertionValue;
					}
				}
			}
			else if(Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Rack_Pinion_Pnuematic_Double_Acting)
			{
				sSeries = "S92";
				// Double-acting rows get no spring filter, so every S92 row reaches the row loop.
				sQuery = sQuery + " Where ActSeries = 'S92'";
			}

			DataSet ds = new DataSet();
			bool bFailFlag = false;

			// The query result is the only table in ds, so Tables[0] below refers to it.
			ds.Tables.Add(clsObjectClass.objclsCommon.FillDataTable(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString));

			// dHighPressBound stays 0 when the supply was out of range, so no row is tested in
			// that case.
			if(ds.Tables[0].Rows.Count > 0 && dHighPressBound > 0)
			{
				// The query has no ORDER BY, so "first matching row" means first in the order the
				// database returns the rows.
				for(int j = 0;j <= ds.Tables[0].Rows.Count - 1;j++)
				{
					string size_mm = ds.Tables[0].Rows[j]["ActSize_mm"].ToString();
					// packedSize is set before the row is tested, so after a break it holds the
					// passing row's value.
					string numSpring = packedSize = ds.Tables[0].Rows[j]["Num_Springs"].ToString();
					string start_SprPsig = ds.Tables[0].Rows[j]["SPR_Start_Psig"].ToString();
					string end_SprPsig = ds.Tables[0].Rows[j]["SPR_End_Psig"].ToString();
					string start_Psig1 = string.Empty, end_Psig1 = string.Empty, start_Psig2 = string.Empty, end_Psig2 = string.Empty;

					if(clmelvoLinVeriables.ActTorqueUnit == "lbs-in" || clmelvoLinVeriables.ActTorqueUnit == "Nm")
					{
						start_Psig2 = ds.Tables[0].Rows[j]["Start_Psig2"].ToString();
						end_Psig2 = ds.Tables[0].Rows[j]["End_Psig2"].ToString();
						start_Psig1 = ds.Tables[0].Rows[j]["Start_Psig1"].ToString();
						end_Psig1 = ds.Tables[0].Rows[j]["End_Psig1"].ToString();
					}
					double dSpSPRPsigStrt;
					// A null cell gives an empty string from ToString, so a missing rating counts
					// as 0 and fails any positive required torque. These conversions use the
					// current culture.
					if(start_SprPsig != string.Empty)
						dSpSPRPsigStrt = Convert.ToDouble(start_SprPsig);
					else
						dSpSPRPsigStrt = 0;

					double dSpSPRPsigEnd;
					if(end_SprPsig != string.Empty)
						dSpSPRPsigEnd = Convert.ToDouble(end_SprPsig);
					else
						dSpSPRPsigEnd = 0;

					double dLowPressBoundPneumStart;
					if(start_Psig1 != string.Empty)
						dLowPressBoundPneumStart = Convert.ToDouble(start_Psig1);
					else
						dLowPressBoundPneumStart = 0;

					double dHighPressBoundPneumStart;
					if(start_Psig2 != string.Empty)
						dHighPressBoundPneumStart = Convert.ToDouble(start_Psig2);
					else
						dHighPressBoundPneumStart = 0;

					double dLowPressBoundPneumEnd;
					if(end_Psig1 != string.Empty)
						dLowPressBoundPneumEnd = Convert.ToDouble(end_Psig1);
					else
						dLowPressBoundPneumEnd = 0;

					double dHighPressBoundPneumEnd;
					if(end_Psig2 != string.Empty)
						dHighPressBoundPneumEnd = Convert.ToDouble(end_Psig2);
					else
						dHighPressBoundPneumEnd = 0;

					double dTempPsigStrt;
					double dTempPsigEnd;

					// This interpolates linearly between the two pressure columns. Example: with a
					// supply of 70, a bracket of 60–80, and row ratings 500 at 60 and 700 at 80,
					// the result is 200/20 × 10 + 500 = 600.
					double dDenomVar = dSupply - dLowPressBound;
					double dPsigVar = dHighPressBoundPneumStart - dLowPressBoundPneumStart;
					double dPsigVarEnd = dHighPressBoundPneumEnd - dLowPressBoundPneumEnd;
					double dFractVar = dHighPressBound - dLowPressBound;

					// When the supply sits on the first listed pressure, dFractVar and dDenomVar
					// are both 0, so these results come out NaN. The branches below then use the
					// low-column ratings instead.
					double dPressStrt = dPsigVar / dFractVar * dDenomVar + dLowPressBoundPneumStart;
					double dPressEnd = dPsigVarEnd / dFractVar * dDenomVar + dLowPressBoundPneumEnd;
					if(clmelvoLinVeriables.ActTorqueUnit == "lbs-in")
					{
						// dDenomVar is 0 only at the first column, because any later stop puts the
						// low bound one column below the supply.
						if(dDenomVar > 0)
						{
							dTempPsigStrt = dPressStrt;
							dTempPsigEnd = dPressEnd;
						}
						else
						{
							dTempPsigStrt = dLowPressBoundPneumStart;
							dTempPsigEnd = dLowPressBoundPneumEnd;
						}

						// The midpoint of the start and end ratings stands in for mid-stroke
						// output, and it is compared with dRun1 and dRun2.
						double dAvgPneum = (dTempPsigStrt + dTempPsigEnd) / 2;
						double dAvgSpr = (dSpSPRPsigStrt + dSpSPRPsigEnd) / 2;

						if(Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Rack_Pinion_Pnuematic_Spring_Return)
						{
							// Fail-closed: dValveTorquOpen, dRun1 and dvalveEndOpen must be within
							// the pneumatic start, average and end, and dBreakOut, dRun2 and
							// dSeatingActuator within the spring start, average and end. Fail-open
							// swaps the two strokes.
							if(clmelvoLinVeriables.ActfailPosition == (int)e_FailPosition.Closed)
							{
								if(dValveTorquOpen <= dTempPsigStrt && dRun1 <= dAvgPneum && dvalveEndOpen <= dTempPsigEnd && dBreakOut <= dSpSPRPsigStrt && dRun2 <= dAvgSpr && dSeatingActuator <= dSpSPRPsigEnd)
								{
									bFailFlag = true;
								}
							}
							else if(clmelvoLinVeriables.ActfailPosition == (int)e_FailPosition.Open)
							{
								if(dValveTorquOpen <= dSpSPRPsigStrt && dRun1 <= dAvgSpr && dvalveEndOpen <= dSpSPRPsigEnd && dBreakOut <= dTempPsigStrt && dRun2 <= dAvgPneum && dSeatingActuator <= dTempPsigEnd)
								{
									bFailFlag = true;
								}
							}
						}
						else if(Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Rack_Pinion_Pnuematic_Double_Acting)
						{
							// Double-acting has no spring, so both torque sets are compared with
							// the pneumatic output: start torques against the start rating, run
							// torques against the average, and end torques against the end rating.
							if(dValveTorquOpen <= dTempPsigStrt && dRun1 <= dAvgPneum && dvalveEndOpen <= dTempPsigEnd && dBreakOut <= dTempPsigStrt && dRun2 <= dAvgPneum && dSeatingActuator <= dTempPsigEnd)
							{
								bFailFlag = true;
							}
						}

						// bFailFlag is never reset, but the break that follows ends the loop on
						// the first passing row.
						if(bFailFlag)
						{
							if(Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Rack_Pinion_Pnuematic_Spring_Return)
							{
								// The passing row's figures go into a new single-row dtTemp.
								// Spring return records the pneumatic start and end and the spring
								// ratings, while double-acting records only the interpolated start
								// as Torque.
								dtTemp.Columns.Add("PneumaticStart");
								dtTemp.Columns.Add("PneumaticEnd");
								dtTemp.Columns.Add("ActSpringStrokeStart");
								dtTemp.Columns.Add("ActSpringStrokeEnd");
								DataRow dr = dtTemp.NewRow();
								dtTemp.Rows.Add(dr);
								dtTemp.Rows[0]["PneumaticStart"] = dPressStrt;
								dtTemp.Rows[0]["PneumaticEnd"] = dPressEnd;
								dtTemp.Rows[0]["ActSpringStrokeStart"] = dSpSPRPsigStrt;
								dtTemp.Rows[0]["ActSpringStrokeEnd"] = dSpSPRPsigEnd;
							}
							else if(Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Rack_Pinion_Pnuematic_Double_Acting)
							{
								dtTemp.Columns.Add("Torque");
								DataRow dr = dtTemp.NewRow();
								dtTemp.Rows.Add(dr);
								dtTemp.Rows[0]["Torque"] = dPressStrt;
							}
							break;
						}
					}
					else if(clmelvoLinVeriables.ActTorqueUnit == "Nm")
					{
						// The pneumatic values, whether interpolated or taken from the low column,
						// are multiplied by dBartoPsigConvrs so they can be compared with the
						// required torques.
						if(dDenomVar > 0)
						{
							dTempPsigStrt = dPressStrt * dBartoPsigConvrs;
							dTempPsigEnd = dPressEnd * dBartoPsigConvrs;
						}
						else
						{
							dTempPsigStrt = dLowPressBoundPneumStart * dBartoPsigConvrs;
							dTempPsigEnd = dLowPressBoundPneumEnd * dBartoPsigConvrs;
						}

						// The spring ratings are scaled in place, so from here on they hold scaled
						// values, and dtTemp receives those.
						dSpSPRPsigEnd = dSpSPRPsigEnd * dBartoPsigConvrs; dSpSPRPsigStrt = dSpSPRPsigStrt * dBartoPsigConvrs;
						double dAvgPneum = (dTempPsigStrt + dTempPsigEnd) / 2;
						double dAvgSpr = (dSpSPRPsigStrt + dSpSPRPsigEnd) / 2;


						if(Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Rack_Pinion_Pnuematic_Spring_Return)
						{
							if(clmelvoLinVeriables.ActfailPosition == (int)e_FailPosition.Closed)
							{
								if(dValveTorquOpen <= dTempPsigStrt && dRun1 <= dAvgPneum && dvalveEndOpen <= dTempPsigEnd && dBreakOut <= dSpSPRPsigStrt && dRun2 <= dAvgSpr && dSeatingActuator <= dSpSPRPsigEnd)
								{
									bFailFlag = true;
								}
							}
							else if(clmelvoLinVeriables.ActfailPosition == (int)e_FailPosition.Open)
							{
								if(dValveTorquOpen <= dSpSPRPsigStrt && dRun1 <= dAvgSpr && dvalveEndOpen <= dSpSPRPsigEnd && dBreakOut <= dTempPsigStrt && dRun2 <= dAvgPneum && dSeatingActuator <= dTempPsigEnd)
								{
									bFailFlag = true;
								}
							}
						}
						else if(Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Rack_Pinion_Pnuematic_Double_Acting)
						{
							if(dValveTorquOpen <= dTempPsigStrt && dRun1 <= dAvgPneum && dvalveEndOpen <= dTempPsigEnd && dBreakOut <= dTempPsigStrt && dRun2 <= dAvgPneum && dSeatingActuator <= dTempPsigEnd)
							{
								bFailFlag = true;
							}
						}

						if(bFailFlag)
						{
							if(Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Rack_Pinion_Pnuematic_Spring_Return)
							{
								dtTemp.Columns.Add("PneumaticStart");
								dtTemp.Columns.Add("PneumaticEnd");
								dtTemp.Columns.Add("ActSpringStrokeStart");
								dtTemp.Columns.Add("ActSpringStrokeEnd");
								DataRow dr = dtTemp.NewRow();
								dtTemp.Rows.Add(dr);
								// The Nm spring-return row records the scaled dTempPsigStrt and
								// dTempPsigEnd, while the double-acting Torque below still records
								// the unscaled dPressStrt.
								dtTemp.Rows[0]["PneumaticStart"] = dTempPsigStrt;
								dtTemp.Rows[0]["PneumaticEnd"] = dTempPsigEnd;
								dtTemp.Rows[0]["ActSpringStrokeStart"] = dSpSPRPsigStrt;
								dtTemp.Rows[0]["ActSpringStrokeEnd"] = dSpSPRPsigEnd;
							}
							else if(Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Rack_Pinion_Pnuematic_Double_Acting)
							{
								dtTemp.Columns.Add("Torque");
								DataRow dr = dtTemp.NewRow();
								dtTemp.Rows.Add(dr);
								dtTemp.Rows[0]["Torque"] = dPressStrt;
							}
							break;
						}
					}
				}
			}


			// The result is an empty string, the passing row's Num_Springs, or the Num_Springs of
			// the last row read.
			return packedSize;
		}
		/// <summary>
		/// Returns the ActSize_mm value of the first row whose ratings meet every required torque.
		/// If no row meets them, it returns the value of the last row checked. If the query returns
		/// no rows, or the supply is outside the listed pressures, it returns an empty string. The
		/// bound search, column choice, interpolation and checks match PopActSpringForRP.
		/// </summary>
		public string PopActSizeForRP(double dAirSupply, ComboBox cmbActType)
		{
			// Here packedSize carries ActSize_mm rather than Num_Springs; everything else in the
			// method matches the spring lookup.
			string packedSize = string.Empty;
			string[] pressColumns_Psig = { "40", "60", "80", "100", "120" };
			string[] pressColumns_Bar = { "2.8", "4.1", "5.5", "6.9", "8.3" };
			double dPsigtoBarConvrs = 8.85075;
			double dBartoPsigConvrs = 0.1129848;
			string sSeries = string.Empty;
			string sQuery = string.Empty;
			double dSupply = dAirSupply;
			double dLowPressBound = 0, dHighPressBound = 0;
			int i = 0;
			double dNextPressColumn = 0;
			DataTable dtTemp = new DataTable();

			// The bracket search is the same. For example, a psig supply of 70 gives low 60, high
			// 80 and i 2.
			if(clmelvoLinVeriables.ActTorqueUnit == "lbs-in")
			{
				if(dAirSupply >= 40 && dAirSupply <= 120)
				{
					i = 0;
					for(int j = 0;j <= pressColumns_Psig.Length;j++)
					{
						if(i == pressColumns_Psig.Length - 1)
						{
							dNextPressColumn = Convert.ToDouble(pressColumns_Psig[j]);
						}
						else
						{
							dNextPressColumn = Convert.ToDouble(pressColumns_Psig[j + 1]);
						}

						if(Convert.ToDouble(pressColumns_Psig[j]) >= dSupply && dSupply <= dNextPressColumn)
						{
							if(j == 0)
								dLowPressBound = Convert.ToDouble(pressColumns_Psig[j]);
							else
								dLowPressBound = Convert.ToDouble(pressColumns_Psig[j - 1]);
							dHighPressBound = Convert.ToDouble(pressColumns_Psig[j]);
							break;
						}
						i++;
					}
				}
			}
			else if(clmelvoLinVeriables.ActTorqueUnit == "Nm")
			{
                // The supply is scaled into bar and rounded to one decimal before the range check.
                // A supply of 100 becomes 6.89 and then 6.9, giving low 5.5, high 6.9 and i 3.
                dAirSupply = Math.Round(dAirSupply * 0.0689475729, 1);
				dSupply = dAirSupply;
				if(dAirSupply >= 2.8 && dAirSupply <= 8.3)
				{
					i = 0;
					for(int j = 0;j <= pressColumns_Bar.Length;j++)
					{
						if(i == pressColumns_Bar.Length - 1)
						{
							dNextPressColumn = Convert.ToDouble(pressColumns_Bar[j], CultureInfo.InvariantCulture);
						}
						else
						{
							dNextPressColumn = Convert.ToDouble(pressColumns_Bar[j + 1], CultureInfo.InvariantCulture);
						}

						if(Convert.ToDouble(pressColumns_Bar[j], CultureInfo.InvariantCulture) >= dSupply && dSupply <= dNextPressColumn)
						{
							if(j == 0)
								dLowPressBound = Convert.ToDouble(pressColumns_Bar[j], CultureInfo.InvariantCulture);
							else
								dLowPressBound = Convert.ToDouble(pressColumns_Bar[j - 1], CultureInfo.InvariantCulture);
							dHighPressBound = Convert.ToDouble(pressColumns_Bar[j], CultureInfo.InvariantCulture);
							break;
						}
						i++;
					}
				}
			}

			// With i 3 in the Nm branch, the query reads the 80 and 100 psig columns.
			int iPressIntervalFlag = i;

			sQuery = "Select ActSeries,ActType,ActSize_mm,Num_Springs,Pressure_Columns,Pressure_Columns_bar";
			if(clmelvoLinVeriables.ActTorqueUnit == "lbs-in")
			{
				// The aliases keep the row-loop column names fixed whichever pair of pressures is
				// selected.
				sQuery = sQuery + ",[" + dLowPressBound + "_Start_Psig] as Start_Psig1,[" + dLowPressBound + "_End_Psig] as End_Psig1";

				if(iPressIntervalFlag == 0)
					sQuery = sQuery + ",[" + pressColumns_Psig[iPressIntervalFlag + 1] + "_Start_Psig] as Start_Psig2,[" + pressColumns_Psig[iPressIntervalFlag + 1] + "_End_Psig] as End_Psig2";
				else
					sQuery = sQuery + ",[" + pressColumns_Psig[iPressIntervalFlag] + "_Start_Psig] as Start_Psig2,[" + pressColumns_Psig[iPressIntervalFlag] + "_End_Psig] as End_Psig2";

				sQuery = sQuery + ",SPR_Start_Psig,SPR_End_Psig";
			}
			else if(clmelvoLinVeriables.ActTorqueUnit == "Nm")
			{
				if(iPressIntervalFlag - 1 >= 0)
					sQuery = sQuery + ",[" + pressColumns_Psig[iPressIntervalFlag - 1] + "_Start_Psig] as Start_Psig1,[" + pressColumns_Psig[iPressIntervalFlag - 1] + "_End_Psig] as End_Psig1";
				else
					sQuery = sQuery + ",[" + pressColumns_Psig[0] + "_Start_Psig] as Start_Psig1,[" + pressColumns_Psig[0] + "_End_Psig] as End_Psig1";

				if(iPressIntervalFlag == 0)
					sQuery = sQuery + ",[" + pressColumns_Psig[iPressIntervalFlag + 1] + "_Start_Psig] as Start_Psig2,[" + pressColumns_Psig[iPressIntervalFlag + 1] + "_End_Psig] as End_Psig2";
				else
					sQuery = sQuery + ",[" + pressColumns_Psig[iPressIntervalFlag] + "_Start_Psig] as Start_Psig2,[" + pressColumns_Psig[iPressIntervalFlag] + "_End_Psig] as End_Psig2";

				sQuery = sQuery + ",SPR_Start_Psig,SPR_End_Psig";
			}

			sQuery = sQuery + " from S92_93ActTorque";

			// Any type other than the two listed leaves the query without a where clause.
			if(Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Rack_Pinion_Pnuematic_Spring_Return)
			{
				sSeries = "S93";
				if(clmelvoLinVeriables.ActTorqueUnit == "lbs-in")
				{
					if(clmelvoLinVeriables.ActfailPosition == (int)e_FailPosition.Open)
					{
						sQuery = sQuery + " Where ActSeries = 'S93' and SPR_Start_Psig >= " + clmelvoLinVeriables.dValveTorquOpen;
					}
					else if(clmelvoLinVeriables.ActfailPosition == (int)e_FailPosition.Closed)
					{
						sQuery = sQuery + " Where ActSeries = 'S93' and SPR_End_Psig >=" + clmelvoLinVeriables.dSeatingActuator;
					}
				}
				else if(clmelvoLinVeriables.ActTorqueUnit == "Nm")
				{
					if(clmelvoLinVeriables.ActfailPosition == (int)e_FailPosition.Open)
					{
					    // The required torque is rounded, scaled by dPsigtoBarConvrs, and rounded
					    // again before being placed in the filter.
					    double dNmConvertionValue =Math.Round(Math.Round(dValveTorquOpen) * dPsigtoBarConvrs);
						sQuery = sQuery + " Where ActSeries = 'S93' and  SPR_Start_Psig >= " + dNmConvertionValue;
					}
					else if(clmelvoLinVeriables.ActfailPosition == (int)e_FailPosition.Closed)
					{
                        double dNmConvertionValue = Math.Round(Math.Round(dSeatingActuator) * dPsigtoBarConvrs);
						sQuery = sQuery + " Where ActSeries = 'S93' and SPR_End_Psig >= " + dNmConvertionValue;
					}
				}
			}
			else if(Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Rack_Pinion_Pnuematic_Double_Acting)
			{
				sSeries = "S92";
				sQuery = sQuery + " Where ActSeries = 'S92'";
			}

			DataSet ds = new DataSet();
			bool bFailFlag = false;

			// FillDataTable's result is added as the only table, so Tables[0] is the query result.
			ds.Tables.Add(clsObjectClass.objclsCommon.FillDataTable(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString));

			// Rows are tested only when the query returned at least one row and a bracket was
			// found.
			if(ds.Tables[0].Rows.Count > 0 && dHighPressBound > 0)
			{
				for(int j = 0;j <= ds.Tables[0].Rows.Count - 1;j++)
				{
					// Assigned before the checks, so the value left after the loop is either the
					// passing row's size or the last row's size.
					packedSize = ds.Tables[0].Rows[j]["ActSize_mm"].ToString();
					string numSpring = ds.Tables[0].Rows[j]["Num_Springs"].ToString();
					string start_SprPsig = ds.Tables[0].Rows[j]["SPR_Start_Psig"].ToString();
					string end_SprPsig = ds.Tables[0].Rows[j]["SPR_End_Psig"].ToString();
					string start_Psig1 = string.Empty, end_Psig1 = string.Empty, start_Psig2 = string.Empty, end_Psig2 = string.Empty;

					if(clmelvoLinVeriables.ActTorqueUnit == "lbs-in" || clmelvoLinVeriables.ActTorqueUnit == "Nm")
					{
						start_Psig2 = ds.Tables[0].Rows[j]["Start_Psig2"].ToString();
						end_Psig2 = ds.Tables[0].Rows[j]["End_Psig2"].ToString();
						start_Psig1 = ds.Tables[0].Rows[j]["Start_Psig1"].ToString();
						end_Psig1 = ds.Tables[0].Rows[j]["End_Psig1"].ToString();
					}
					double dSpSPRPsigStrt;
					if(start_SprPsig != string.Empty)
						dSpSPRPsigStrt = Convert.ToDouble(start_SprPsig);
					else
						dSpSPRPsigStrt = 0;

					double dSpSPRPsigEnd;
					if(end_SprPsig != string.Empty)
						dSpSPRPsigEnd = Convert.ToDouble(end_SprPsig);
					else
						dSpSPRPsigEnd = 0;

					double dLowPressBoundPneumStart;
					if(start_Psig1 != string.Empty)
						dLowPressBoundPneumStart = Convert.ToDouble(start_Psig1);
					else
						dLowPressBoundPneumStart = 0;

					double dHighPressBoundPneumStart;
					if(start_Psig2 != string.Empty)
						dHighPressBoundPneumStart = Convert.ToDouble(start_Psig2);
					else
						dHighPressBoundPneumStart = 0;

					double dLowPressBoundPneumEnd;
					if(end_Psig1 != string.Empty)
						dLowPressBoundPneumEnd = Convert.ToDouble(end_Psig1);
					else
						dLowPressBoundPneumEnd = 0;

					double dHighPressBoundPneumEnd;
					if(end_Psig2 != string.Empty)
						dHighPressBoundPneumEnd = Convert.ToDouble(end_Psig2);
					else
						dHighPressBoundPneumEnd = 0;

					double dTempPsigStrt;
					double dTempPsigEnd;

					// This is the same interpolation. For example, a supply of 90 in a 80–100
					// bracket takes the midpoint of the row's two column ratings.
					double dDenomVar = dSupply - dLowPressBound;
					double dPsigVar = dHighPressBoundPneumStart - dLowPressBoundPneumStart;
					double dPsigVarEnd = dHighPressBoundPneumEnd - dLowPressBoundPneumEnd;
					double dFractVar = dHighPressBound - dLowPressBound;

					double dPressStrt = dPsigVar / dFractVar * dDenomVar + dLowPressBoundPneumStart;
					double dPressEnd = dPsigVarEnd / dFractVar * dDenomVar + dLowPressBoundPneumEnd;
					// The branch is chosen by unit; only the Nm branch scales ratings by
					// dBartoPsigConvrs before comparing.
					if(clmelvoLinVeriables.ActTorqueUnit == "lbs-in")
					{
						if(dDenomVar > 0)
						{
							dTempPsigStrt = dPressStrt;
							dTempPsigEnd = dPressEnd;
						}
						else
						{
							dTempPsigStrt = dLowPressBoundPneumStart;
							dTempPsigEnd = dLowPressBoundPneumEnd;
						}

						double dAvgPneum = (dTempPsigStrt + dTempPsigEnd) / 2;
						double dAvgSpr = (dSpSPRPsigStrt + dSpSPRPsigEnd) / 2;

						if(Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Rack_Pinion_Pnuematic_Spring_Return)
						{
							if(clmelvoLinVeriables.ActfailPosition == (int)e_FailPosition.Closed)
							{
								// The same fail-position rule applies: fail-closed checks the
								// opening torques against air and the closing torques against the
								// spring, and fail-open reverses them.
								if(dValveTorquOpen <= dTempPsigStrt && dRun1 <= dAvgPneum && dvalveEndOpen <= dTempPsigEnd && dBreakOut <= dSpSPRPsigStrt && dRun2 <= dAvgSpr && dSeatingActuator <= dSpSPRPsigEnd)
								{
									bFailFlag = true;
								}
							}
							else if(clmelvoLinVeriables.ActfailPosition == (int)e_FailPosition.Open)
							{
								if(dValveTorquOpen <= dSpSPRPsigStrt && dRun1 <= dAvgSpr && dvalveEndOpen <= dSpSPRPsigEnd && dBreakOut <= dTempPsigStrt && dRun2 <= dAvgPneum && dSeatingActuator <= dTempPsigEnd)
								{
									bFailFlag = true;
								}
							}
						}
						else if(Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Rack_Pinion_Pnuematic_Double_Acting)
						{
							// Double-acting compares all six torques with pneumatic values only.
							if(dValveTorquOpen <= dTempPsigStrt && dRun1 <= dAvgPneum && dvalveEndOpen <= dTempPsigEnd && dBreakOut <= dTempPsigStrt && dRun2 <= dAvgPneum && dSeatingActuator <= dTempPsigEnd)
							{
								bFailFlag = true;
							}
						}

						if(bFailFlag)
						{
							if(Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Rack_Pinion_Pnuematic_Spring_Return)
							{
								dtTemp.Columns.Add("PneumaticStart");
								dtTemp.Columns.Add("PneumaticEnd");
								dtTemp.Columns.Add("ActSpringStrokeStart");
								dtTemp.Columns.Add("ActSpringStrokeEnd");
								DataRow dr = dtTemp.NewRow();
								dtTemp.Rows.Add(dr);
								dtTemp.Rows[0]["PneumaticStart"] = dPressStrt;
								dtTemp.Rows[0]["PneumaticEnd"] = dPressEnd;
								dtTemp.Rows[0]["ActSpringStrokeStart"] = dSpSPRPsigStrt;
								dtTemp.Rows[0]["ActSpringStrokeEnd"] = dSpSPRPsigEnd;
							}
							else if(Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Rack_Pinion_Pnuematic_Double_Acting)
							{
								dtTemp.Columns.Add("Torque");
								DataRow dr = dtTemp.NewRow();
								dtTemp.Rows.Add(dr);
								dtTemp.Rows[0]["Torque"] = dPressStrt;
							}
							// Breaking here keeps packedSize at the passing row's ActSize_mm.
							break;
						}
					}
					else if(clmelvoLinVeriables.ActTorqueUnit == "Nm")
					{
						// The pneumatic values are scaled by about 0.113, so a table value of 885
						// compares as roughly 100.
						if(dDenomVar > 0)
						{
							dTempPsigStrt = dPressStrt * dBartoPsigConvrs;
							dTempPsigEnd = dPressEnd * dBartoPsigConvrs;
						}
						else
						{
							dTempPsigStrt = dLowPressBoundPneumStart * dBartoPsigConvrs;
							dTempPsigEnd = dLowPressBoundPneumEnd * dBartoPsigConvrs;
						}

						// The in-place scaling means the spring values written to dtTemp below are
						// the scaled ones.
						dSpSPRPsigEnd = dSpSPRPsigEnd * dBartoPsigConvrs; dSpSPRPsigStrt = dSpSPRPsigStrt * dBartoPsigConvrs;
						double dAvgPneum = (dTempPsigStrt + dTempPsigEnd) / 2;
						double dAvgSpr = (dSpSPRPsigStrt + dSpSPRPsigEnd) / 2;


						if(Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Rack_Pinion_Pnuematic_Spring_Return)
						{
							if(clmelvoLinVeriables.ActfailPosition == (int)e_FailPosition.Closed)
							{
								if(dValveTorquOpen <= dTempPsigStrt && dRun1 <= dAvgPneum && dvalveEndOpen <= dTempPsigEnd && dBreakOut <= dSpSPRPsigStrt && dRun2 <= dAvgSpr && dSeatingActuator <= dSpSPRPsigEnd)
								{
									bFailFlag = true;
								}
							}
							else if(clmelvoLinVeriables.ActfailPosition == (int)e_FailPosition.Open)
							{
								if(dValveTorquOpen <= dSpSPRPsigStrt && dRun1 <= dAvgSpr && dvalveEndOpen <= dSpSPRPsigEnd && dBreakOut <= dTempPsigStrt && dRun2 <= dAvgPneum && dSeatingActuator <= dTempPsigEnd)
								{
									bFailFlag = true;
								}
							}
						}
						else if(Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Rack_Pinion_Pnuematic_Double_Acting)
						{
							if(dValveTorquOpen <= dTempPsigStrt && dRun1 <= dAvgPneum && dvalveEndOpen <= dTempPsigEnd && dBreakOut <= dTempPsigStrt && dRun2 <= dAvgPneum && dSeatingActuator <= dTempPsigEnd)
							{
								bFailFlag = true;
							}
						}

						// The flag is set only by a passing row, and the loop breaks right after.
						if(bFailFlag)
						{
							if(Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Rack_Pinion_Pnuematic_Spring_Return)
							{
								dtTemp.Columns.Add("PneumaticStart");
								dtTemp.Columns.Add("PneumaticEnd");
								dtTemp.Columns.Add("ActSpringStrokeStart");
								dtTemp.Columns.Add("ActSpringStrokeEnd");
								DataRow dr = dtTemp.NewRow();
								dtTemp.Rows.Add(dr);
								dtTemp.Rows[0]["PneumaticStart"] = dTempPsigStrt;
								dtTemp.Rows[0]["PneumaticEnd"] = dTempPsigEnd;
								dtTemp.Rows[0]["ActSpringStrokeStart"] = dSpSPRPsigStrt;
								dtTemp.Rows[0]["ActSpringStrokeEnd"] = dSpSPRPsigEnd;
							}
							else if(Convert.ToInt32(cmbActType.SelectedValue) == (int)e_ActType.Rack_Pinion_Pnuematic_Double_Acting)
							{
								dtTemp.Columns.Add("Torque");
								DataRow dr = dtTemp.NewRow();
								dtTemp.Rows.Add(dr);
								dtTemp.Rows[0]["Torque"] = dPressStrt;
							}
							break;
						}
					}
				}
			}


			// The result is an empty string, the passing row's ActSize_mm, or that of the last row
			// read.
			return packedSize;
		}
	}
}
