using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Linq;
using melvoLin;
using System.Data;
using System.Collections.Generic;
namespace SSizing
{
/// <summary>
/// One instance holds two connections: objCon, used by most lookups against whatever strConnection
/// names, and objConnProject, used only for the custom-graph Fl and Xt reads. Both stay open
/// between calls, so the instance carries connection state from one lookup to the next.
/// </summary>
public class Sizing_GetDataFromDatabase
    {
        #region Instances

        clsGetObjectsClass objclsObjectClass = new clsGetObjectsClass();
        clsUnitsConversion objclsUnitsConversion = new clsUnitsConversion();
        Sizing_DataStructures objSizingDatastructure = new Sizing_DataStructures();
        /// <summary>
        /// objCmd and objDR are shared by all the lookups. A method that calls another lookup, as
        /// GetFd_FromDatabase does with GetTravel_FromDatabase, gets both fields replaced, so each
        /// reader is read to the end and closed before the next query is issued.
        /// </summary>
        OleDbCommand objCmd;
        OleDbDataReader objDR;
        #endregion

        /// <summary>
        /// Query is shared as well. A nested lookup overwrites it, so a method builds its query
        /// text after any nested call, or keeps it in a local such as strFd in GetFd_FromDatabase.
        /// </summary>
        private string Query = string.Empty;
        /// <summary>
        /// This starts as the input database connection string. getSizingData replaces it with the
        /// project file path and GetValveInfo_FromDatabase sets it back, so later lookups on the
        /// same instance go to whichever database was set last.
        /// </summary>
        string strConnection = string.Empty;
        /// <summary>
        /// Opened on demand by GetDataReader and GetSingleValue and closed only by closeConnection
        /// or by GetSingleValue when it opened the connection itself.
        /// </summary>
        OleDbConnection objCon = new OleDbConnection();
        OleDbConnection objConnProject = new OleDbConnection();
        public Sizing_GetDataFromDatabase()
        {
            try
            {
                // If reading the global variables throws, strConnection stays empty, the message
                // is appended to the shared ExceptionMessage text and the object is still
                // constructed.
                strConnection = clmelvoLinVeriables.objclmelvoLinVariables.sInputConnString;
            }
            catch (Exception objException)
            {
                clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += objException.Message + "  Sizing_GetDataFromDatabase()";
                clsException.catchErr(objException);
            }
        }

        #region Generic queries
        /// <summary>
        /// Closes Current connection wih the databasess
        /// </summary>
        public void closeConnection()
        {
            try
            {
                if (objCon.State == ConnectionState.Open)
                {
                    objCon.Close();
                }
            }
            catch (Exception objException)
            {
                clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += objException.Message + "  closeConnection()";
                clsException.catchErr(objException);
            }
        }

        /// <summary>
        /// Creates a Data Reader based on the query submitted. This datareader can be used to
        /// look up data in the database
        /// </summary>
        /// <param name="query"></param>
        /// <param name="ConnectionString"></param>
        /// <returns></returns>
        public OleDbDataReader GetDataReader(string query, string ConnectionString)
        {
            try
            {
                // An open connection is reused even when ConnectionString names another database.
                // The argument is read only when objCon is closed, so callers that switch
                // databases call closeConnection first.
                if (objCon.State != ConnectionState.Open)
                {
                    objCon = new OleDbConnection(ConnectionString);
                    objCon.Open();
                }
                objCmd = new OleDbCommand();
                objCmd.CommandText = query;
                objCmd.Connection = objCon;
                // The reader stays open on objCon and is returned through the shared field; the
                // caller must close it. If opening or executing throws, the field is returned as
                // it stood before the call.
                objDR = objCmd.ExecuteReader();
            }
            catch (Exception objException)
            {
                clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += objException.Message + "  GetDataReader()";
                clsException.catchErr(objException);
            }
            return objDR;
        }
        /// <summary>
        /// Reads the Fl column for one leakage-class ID. If several rows match, the last one read
        /// wins; with no row the result stays 0.
        /// </summary>
        public double GetFLLeakage_FromDatabase(double valveTypeLeakageId)
        {
            double Fl = 0;
            try
            {
                Query = " SELECT Fl  FROM LeakageFLXt_C " +
                        " WHERE ValveTypeLeakageID = " + valveTypeLeakageId;
                objDR = GetDataReader(Query, strConnection);
                if (objDR.HasRows)
                {
                    while (objDR.Read())
                    {
                        Fl = Convert.ToDouble(objDR[0].ToString());
                    }
                }
                objDR.Close();
            }
            catch (Exception objException)
            {
                clsException.catchErr(objException);
            }
            return Fl;
        }
        /// <summary>
        /// Same pattern as the Fl leakage lookup but reads the Xt column, with 0 when no row
        /// matches.
        /// </summary>
        public double GetXtLeakage_FromDatabase(double valveTypeLeakageId)
        {
            double Xt = 0;
            try
            {
                Query = " SELECT Xt  FROM LeakageFLXt_C " +
                        " WHERE ValveTypeLeakageID = " + valveTypeLeakageId;
                objDR = GetDataReader(Query, strConnection);
                if (objDR.HasRows)
                {
                    while (objDR.Read())
                    {
                        Xt = Convert.ToDouble(objDR[0].ToString());
                    }
                }
                objDR.Close();
            }
            catch (Exception objException)
            {
                clsException.catchErr(objException);
            }
            return Xt;
        }

        public OleDbDataReader GetDataReaderCustomFl_Xt(string query, string ConnectionString)
        {
            try
            {
                // Unlike GetDataReader, this reopens when the requested connection string differs
                // from the one in use. For example, the project file changing between two custom
                // lookups gives a fresh connection instead of reading the old file.
                if (objConnProject.State != ConnectionState.Open || objConnProject.ConnectionString != ConnectionString)
                {
                    // The old connection is closed and disposed before the field is replaced, so
                    // the earlier project file is not held open.
                    if (objConnProject.State == ConnectionState.Open)
                    {
                        objConnProject.Close();
                        objConnProject.Dispose();
                    }
                    objConnProject = new OleDbConnection(ConnectionString);
                    objConnProject.Open();
                }
                objCmd = new OleDbCommand();
                objCmd.CommandText = query;
                objCmd.Connection = objConnProject;
                objDR = objCmd.ExecuteReader();
            }
            catch (Exception objException)
            {
                clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += objException.Message + "  GetDataReader()";
                clsException.catchErr(objException);
            }
            return objDR;
        }
        #endregion

        public static string DbPath = string.Empty;


        public object GetSingleValue(string query, string ConnectionString)
        {
            // On failure this returns null, which converts to 0 in the caller.
            object objValue = null;
            bool openedHere = false;
            try
            {
                if (objCon.State != ConnectionState.Open)
                {
                    objCon = new OleDbConnection(ConnectionString);
                    objCon.Open();
                    openedHere = true;
                }
                objCmd = new OleDbCommand();
                objCmd.CommandText = query;
               
                objCmd.Connection = objCon;
               objValue = objCmd.ExecuteScalar();
            }
            catch (Exception objException)
            {
                clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += objException.Message + "  GetDataReader()";
                clsException.catchErr(objException);
            }
            finally
            {
                // The shared connection is closed only when this method opened it, so readers
                // still open on it from another method stay usable.
                if (openedHere)
                    objCon.Close();
            }
            return objValue;
            }

        /// <summary>
        /// Gets Flow Type for selected unit of Volume Flow Rate
        /// </summary>
        /// <param name="FlowRateUM">Flow Rate Unit</param>
        /// <param name="FluidType">Fluid Type</param>
        /// <returns>Liquid' or 'Vapor' or 'MultiPhase'</returns>
        public string GetFlowType_FromDatabase(string FlowRateUM, string FluidType)
        {
            string FlowType = string.Empty;

            try
            {
                // Single quotes inside the unit text are doubled, so the value stays one SQL
                // string literal; for example a unit written as ft' becomes 'ft'''. The FluidType
                // argument is not part of the query. An empty string is returned when no unit row
                // matches.
                Query = " SELECT fluidflowtype " +
                         " FROM units_s " +
                         " WHERE  unitsvalue = '" + (FlowRateUM ?? string.Empty).Replace("'", "''") + "'";
                objDR = GetDataReader(Query, strConnection);
                if (objDR.HasRows)
                {
                    while (objDR.Read())
                    {
                        FlowType = Convert.ToString(objDR[0]);
                    }
                }
                objDR.Close();
            }
            catch (Exception objException)
            {
                clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += objException.Message + "  GetFlowType_FromDatabase()";
                clsException.catchErr(objException);
            }
            return FlowType;
        }

        public double GetPipeInsideDiameter_FromDatabase(double ValveSizeID, double schId)
        {
            double pipeID_In = 0;
            try
            {
                // Both IDs are numbers appended directly into the query; the pipe inside diameter
                // in inches for that size and schedule is returned, or 0 when the pair has no
                // Piping_L row.
                Query = " SELECT PipeID_In  FROM Piping_L " +
                        " WHERE valvesizeid = " + ValveSizeID + " AND PipeSchedid = " + schId;
                
                objDR = GetDataReader(Query, strConnection);
                if (objDR.HasRows)
                {
                    while (objDR.Read())
                    {
                        pipeID_In = Convert.ToDouble(objDR[0]);
                    }
                }
                objDR.Close();
            }
            catch (Exception objException)
            {
                clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += objException.Message + "  GetFlowType_FromDatabase()";
                clsException.catchErr(objException);
            }
            return pipeID_In;
        }

        /// <summary>
        /// Gets Rating Class from selected Rating Class Id
        /// </summary>
        /// <param name="RatingID">Rating Class Id</param>
        public string GetRatingClass_FromDatabase(double RatingID)
        {
            string RatingClass = string.Empty;
            DataSet dsLocal = new DataSet();
            try
            {
                Query = " SELECT rating" +
                        " FROM rating_ref" +
                        " WHERE rating_ref.ratingid = " + RatingID.ToString();

                // The inner catch handles failures while reading; the outer one handles anything
                // else. Both log the same way, and the result stays empty when the rating ID has
                // no row.
                try
                {

                    objDR = GetDataReader(Query, strConnection);
                    if (objDR.HasRows)
                    {
                        while (objDR.Read())
                        {
                            RatingClass = Convert.ToString(objDR[0]);
                        }
                    }
                    objDR.Close();
                }
                catch (Exception objException)
                {
                    clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += objException.Message + "  GetRatingClass_FromDatabase()";
                    clsException.catchErr(objException);
                }
            }
            catch (Exception objException)
            {
                clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += objException.Message + "  GetRatingClass_FromDatabase()";
                clsException.catchErr(objException);
            }
            return RatingClass;
        }


        /// <summary>
        /// Every filter except valve model, language and pressure also accepts rows stored with -1,
        /// which apply to any value. A row matches on pressure when MinPress lies inside its
        /// MinPress to MaxPress range or either bound is -1; for example MinPress 50 matches a 0 to
        /// 100 row but not a 60 to 100 row.
        /// </summary>
        public double GetRatedCv_FromDatabase(double ValveSizeID, double RatingId,
            double TrimTypeID, double CageTypeID, double TrimCharID, double TravelID, double valveModelID, double MinPress)
        {
            double dRatedCv = 0;
            DataSet dsLocal = new DataSet();
            try
            {
                // Rows are ordered by SortBy then Rank, and the last row read wins. The first
                // column is display text with a suffix appended, so the number is read from the
                // RatedCVValue column.
                Query = "SELECT  rf.RatedCV & \" (\" & IIF(UCASE(CV_Perc)='OTHER',CV_Perc,CV_Perc & '%') & \"-\" &  CVType & \")\"  " +
                  "as [RatedCV],  rf.RatedCVID,rf.RatedCV AS [RatedCVValue], rl.OrderingCode " +
                        " FROM RatedCV_Ref rf, RatedCV_L rl " +
                        " WHERE rf.RatedCVID=rl.RatedCVID AND " +
                        " (ValveSizeID = " + ValveSizeID + " OR ValveSizeID = -1) AND " +
                        " (RatingID = " + RatingId + " OR RatingID = -1) AND " +
                        " (TrimTypeID = " + TrimTypeID + " OR TrimTypeID = -1) AND " +
                        " (CageTypeID = " + CageTypeID + " OR CageTypeID = -1) AND " +
                        " (TrimCharID = " + TrimCharID + " OR TrimCharID = -1) AND " +
                        "  (TravelID = " + TravelID + " OR TravelID = -1) AND  " +
                        "  ValveModelID = " + valveModelID + " AND languageid= 1 " +
                        " AND ((rl.MinPress<= " + MinPress + " AND " +
                        " rl.MaxPress>= " + MinPress + " ) OR " +
                        "  rl.MinPress=-1 OR rl.MaxPress=-1) " +
                        " ORDER BY SortBy DESC ,Rank ASC";
                try
                {

                    objDR = GetDataReader(Query, strConnection);
                    if (objDR.HasRows)
                    {
                        while (objDR.Read())
                        {
                            // Column index 2 is the RatedCVValue alias, read as text and
                            // converted. A non-numeric value throws into the inner catch, leaving
                            // the value from any earlier row.
                            dRatedCv = Convert.ToDouble(objDR[2].ToString());
                        }
                    }
                    objDR.Close();
                }
                catch (Exception objException)
                {
                    clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += objException.Message + "  GetRatingClass_FromDatabase()";
                    clsException.catchErr(objException);
                }
            }
            catch (Exception objException)
            {
                clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += objException.Message + "  GetRatingClass_FromDatabase()";
                clsException.catchErr(objException);
            }
            return dRatedCv;
        }
        public string GetFlowState_FromDatabase(int FloStateCondition, int LanguageID)
        {
            string flowState = string.Empty;
            DataTable flowStates = new DataTable();
            try
            {
                // Only the short flowcondition text in column 0 is returned; the long description
                // is selected but not used. Empty text comes back when the state ID and language
                // ID have no row.
                Query =    " SELECT flowstatecondition_ref.flowcondition, flowstatecondition_ref.flowcondition_longdesc " +
                            " FROM flowstatecondition_ref " +
                            " WHERE flowstatecondition_ref.flowstateid = " + FloStateCondition +
                            " AND flowstatecondition_ref.languageid = " + LanguageID + ";";

                try
                {

                    objDR = GetDataReader(Query, strConnection);
                    if (objDR.HasRows)
                    {
                        while (objDR.Read())
                        {
                            flowState = objDR[0].ToString();
                        }
                    }
                    objDR.Close();
                }
                catch (Exception objException)
                {
                    clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += objException.Message + "  GetFlowState_FromDatabase()";
                    clsException.catchErr(objException);
                }
            }
            catch (Exception objException)
            {
                clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += objException.Message + "  GetFlowState_FromDatabase()";
                clsException.catchErr(objException);
            }
            return flowState;
        }
        
        public double GetKcLimit_FromDatabase(double KcLimitId)
        {
            double dKcLimit = 0;

            // Query is built before the try block, but only the read can fail here; the Kc value
            // from the last matching row is returned, or 0.
            Query = " SELECT Kc  FROM KcLimit_C " +
                    " WHERE Kc_Data_Id = " + KcLimitId;
            try
            {
                objDR = GetDataReader(Query, strConnection);
                if (objDR.HasRows)
                {
                    while (objDR.Read())
                    {
                        dKcLimit = Convert.ToDouble(objDR[0]);
                    }
                }
                objDR.Close();
            }
            catch (Exception objException)
            {
                clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += objException.Message + "  GetKcLimit_FromDatabase()";
                clsException.catchErr(objException);
            }
            return dKcLimit;
        }

        public double GetMachNumberLimit_FromDatabase(double bodyMaterialID)
        {
            double dMachNumberLimit = 0;

            // One limit per body material; 0 is returned when the material has no row.
            Query = " SELECT MachNumber  FROM MachNumber_C " +
                    " WHERE  BodyMaterialID = " + bodyMaterialID;
            try
            {
                objDR = GetDataReader(Query, strConnection);
                if (objDR.HasRows)
                {
                    while (objDR.Read())
                    {
                        dMachNumberLimit = Convert.ToDouble(objDR[0]);
                    }
                }
                objDR.Close();
            }
            catch (Exception objException)
            {
                clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += objException.Message + "  GetMachNumberLimit_FromDatabase()";
                clsException.catchErr(objException);
            }
            return dMachNumberLimit;
        }


        public double GetVelocityLimit_FromDatabase(double brandID, double ValveModelID, string FluidType, double serviceID, string VelocityUnit)
        {
            string columnName;
            // Only the exact text "m/s" selects the metric column; any other unit, including an
            // empty string, reads the feet-per-second column.
            if (VelocityUnit == "m/s")
                columnName = "VelocityLimit";
            else
                columnName = "VelocityLimit_Fts";
            double VelocityLimit = 0;

            // This first query only tests whether the valve model has any services_L rows; the
            // values themselves are fetched by the second query.
            Query = "Select ValveModelId FROM services_L Where ValveModelId = " + ValveModelID;

            try
            {
                objDR = GetDataReader(Query, strConnection);
                // A valve model with no services rows falls back to the generic -1 rows. The first
                // reader is closed before the next query runs.
                if (!objDR.HasRows)
                {
                    ValveModelID = -1;
                }
                objDR.Close();
            }
            catch (Exception objException)
            {
                clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += objException.Message + "  GetVelocityLimit_FromDatabase()";
                clsException.catchErr(objException);
            }

            // ValveModelID may now be -1 from the fallback above. The fluid type is quoted with
            // its single quotes doubled, and the velocity limit from the last row read is
            // returned, or 0.
            Query = " SELECT " + columnName + "  " +
                        " FROM services_L  " +
                        " WHERE serviceid = " + serviceID + " " +
                        " AND ValveModelId = " + ValveModelID + " " +
                        " AND FluidType = '" + (FluidType ?? string.Empty).Replace("'", "''") + " ' " +
                        " AND BrandID = " + brandID +
                        " Order By ValveModelId";
            try
            {
                objDR = GetDataReader(Query, strConnection);
                if (objDR.HasRows)
                {
                    while (objDR.Read())
                    {
                        VelocityLimit = Convert.ToDouble(objDR[0]);
                    }
                }
                objDR.Close();
            }
            catch (Exception objException)
            {
                clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += objException.Message + "  GetVelocityLimit_FromDatabase()";
                clsException.catchErr(objException);
            }
            return VelocityLimit;
        }

        /// <summary>
        /// Service ID and body material both accept -1 wildcard rows. With no ORDER BY, when exact
        /// and -1 rows both match, the value kept is from whichever row the provider returns last.
        /// </summary>
        public double GetVelocityLimit_FromDatabase(double serviceID, double bodyMaterialID, double brandID, double fluidId)
        {
            double dVelocityLimit = 0;
            
            Query = " SELECT Velocitylimit  FROM services_L " +
                    " WHERE BrandID = " + brandID +
                    " AND (serviceid = " + serviceID + " OR serviceid = -1) " +
                    " AND (BodyMaterialID = " + bodyMaterialID + " OR BodyMaterialID = -1) " +
                    " AND FluidTypeid = " + fluidId;
            try
            {
                objDR = GetDataReader(Query, strConnection);
                if (objDR.HasRows)
                {
                    while (objDR.Read())
                    {
                        dVelocityLimit = Convert.ToDouble(objDR[0]);
                    }
                }
                objDR.Close();
            }
            catch (Exception objException)
            {
                clsException.catchErr(objException);
            }
            return dVelocityLimit;
        }
        
        public double GetZRA_FromDatabase(double fluidId)
        {
            double dZRA = 0;

            // ZRA for one fluid, 0 when the fluid has no row. The logged suffix names a different
            // method.
            Query = " SELECT ZRA  FROM FluidListName_L " +
                    " WHERE fluidId = " + fluidId;
            try
            {
                objDR = GetDataReader(Query, strConnection);
                if (objDR.HasRows)
                {
                    while (objDR.Read())
                    {
                        dZRA = Convert.ToDouble(objDR[0]);
                    }
                }
                objDR.Close();
            }
            catch (Exception objException)
            {
                clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += objException.Message + "  GetSoundSpeed_FromDatabase()";
                clsException.catchErr(objException);
            }
            return dZRA;
        }


        public double GetAvValue(double ValveSize, double ratingid)
        {
            string strGetCl = string.Empty;
            double Av = 0;

            try
            {

                // The double ID is matched by its text form, so 101 gives "101"; only the
                // whole-number IDs listed below map to a class column. An unlisted ID leaves the
                // column name empty, the query is rejected, the exception is caught and 0 is
                // returned.
                switch (ratingid.ToString())
                {
                    case "101":
                    case "104":
                    case "105":
                    case "110":
                    case "130":
                        strGetCl = "Cls150";
                        break;
                    case "106":
                    case "107":
                    case "119":
                    case "111":
                    case "102":
                    case "112":
                    case "113":
                    case "114":
                        strGetCl = "Cls300";
                        break;
                    case "116":
                    case "117":
                    case "103":
                    case "118":
                        strGetCl = "Cls600";
                        break;
                    case "126":                    
                    case "128":
                        strGetCl = "Cls900";
                        break;
                    default:
                        break;
                }
                string Query;
                // The size is compared as text, so the stored ValveSizeIn must match the double's
                // ToString form, for example 1.5 gives '1.5' and 2 gives '2'.
                Query = "Select " + strGetCl + " from Av_Ref where ValveSizeIn='" + ValveSize + "'";
                objDR = GetDataReader(Query, strConnection);
                if (objDR.HasRows)
                {
                    while (objDR.Read())
                    {
                        Av = Convert.ToDouble(objDR[0].ToString());
                    }
                }
                objDR.Close();
            }
            catch (Exception ObjException)
            {
                clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += ObjException.Message + "  GetTravel_FromDatabase()";
                clsException.catchErr(ObjException);
            }
            return Av;
        }

        public double GetSeatRingDia_FromDatabase(double valveSizeId, double trimSizeId, double ValveModelID)
        {
            double seatRingDiaID = 0;
            double seatRingDia = 0;

            // A two-step lookup: first the SeatRingDiaID link for the model, with size and trim
            // size accepting -1 wildcards, then the diameter for that ID. If no link row matches,
            // ID 0 is looked up and the diameter is usually left at 0.
            Query = " SELECT SeatRingDiaID  FROM SeatRingDia_L " +
                    " WHERE Valvemodelid = " + ValveModelID +
                    " AND (Valvesizeid = " + valveSizeId + " OR Valvesizeid = -1) " +
                    " AND (trimSizeId = " + trimSizeId + " OR trimSizeId = -1)";
            try
            {
                objDR = GetDataReader(Query, strConnection);
                if (objDR.HasRows)
                {
                    while (objDR.Read())
                    {
                        seatRingDiaID = Convert.ToDouble(objDR[0]);
                    }
                }
                objDR.Close();

                Query = " SELECT SeatRingDia  FROM SeatRingDia_Ref " +
                       " WHERE SeatRingDiaID = " + seatRingDiaID;
                objDR = GetDataReader(Query, strConnection);
                if (objDR.HasRows)
                {
                    while (objDR.Read())
                    {
                        seatRingDia = Convert.ToDouble(objDR[0]);
                    }
                }
                objDR.Close();
            }
            catch (Exception objException)
            {
                clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += objException.Message + "  GetSeatRingDia_FromDatabase()";
                clsException.catchErr(objException);
            }
            return seatRingDia;
        }

     public double convertValveSizeToMM(double valveSize)
        {
            string s;
            double d = 0;
            Query = " SELECT DISTINCT valvesizemm " +
                   " FROM valvesize_ref " +
                   " WHERE valvesizein = '" + valveSize.ToString() + "'";
            try
            {
                objDR = GetDataReader(Query, strConnection);
                if (objDR.HasRows)
                {
                    while (objDR.Read())
                    {
                        s = objDR[0].ToString();
                        // Parentheses are replaced and the text trimmed, then any text containing
                        // 'm' loses its last three characters. For example "(50 mm)" becomes "50
                        // mm)", then "50 mm", then "50", which converts to 50.
                        s = s.Replace('(', ' ').Trim();
                        s = s.Replace(')', ' ').Trim();
                        if (s.Contains('m'))
                            s = s.Remove(s.Length - 3, 3);
                        d = Convert.ToDouble(s);
                    }
                }
                objDR.Close();

            }
            catch (Exception objException)
            {
                clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += objException.Message + "  convertValveSizeToMM()";
                clsException.catchErr(objException);
            }
            return d;

        }

        /// <summary>
        /// Every criterion accepts -1 wildcard rows except size, whose wildcard is 1000. Rows with
        /// ID 10000 are excluded, so 10000 is only returned by the early exit for a zero valve
        /// line; otherwise the last matching row read wins, or 0 when none match.
        /// </summary>
        public double GetSizingDataCodeID_FromDatabase(double valveLineID, double trimTypeID, double lng_SIZE_ID, double trimCharID,
                                              double VPortAngleId, double portTypeID, double valveTypeId, double slotwidth,
                                              double RatingClassId, double SeatTypeId, double FlowDirectionID)
        {
            string sizingDataCodeID = string.Empty;
            double sizingdata_id = 0;

            if (valveLineID == 0)
            {
                sizingdata_id = 10000;
                return sizingdata_id;
            }

            try
            {
                Query = " SELECT sizingdatalinks_c.sizingdata_id " +
                        " FROM sizingdatalinks_c " +
                        " WHERE (sizingdatalinks_c.ValveModelID = " + valveLineID + " OR sizingdatalinks_c.ValveModelID = -1)" +
                        " AND (sizingdatalinks_c.ValveTypeID = " + valveTypeId + " OR sizingdatalinks_c.ValveTypeID = -1) " +
                        " AND (sizingdatalinks_c.TrimCharid = " + trimCharID + " OR sizingdatalinks_c.TrimCharid = -1) " +
                        " AND (sizingdatalinks_c.porttypeid = " + portTypeID + " OR sizingdatalinks_c.porttypeid = -1) " +
                        " AND (sizingdatalinks_c.trimtypeid = " + trimTypeID + " OR sizingdatalinks_c.trimtypeid = -1) " +
                        " AND (sizingdatalinks_c.VPortAngleId = " + VPortAngleId + " OR sizingdatalinks_c.VPortAngleId = -1) " +
                        " AND (sizingdatalinks_c.size_id = " + lng_SIZE_ID + " OR sizingdatalinks_c.size_id = 1000) " +
                        " AND (sizingdatalinks_c.SLOTWIDTHID = " + slotwidth + " OR sizingdatalinks_c.SLOTWIDTHID = -1) " +
                        " AND (sizingdatalinks_c.RatingClassID = " + RatingClassId + " OR sizingdatalinks_c.RatingClassID = -1) " +
                        " AND (sizingdatalinks_c.SeatTypeID = " + SeatTypeId + " OR sizingdatalinks_c.SeatTypeID = -1) " +
                        " AND (sizingdatalinks_c.FLOWDIRECTIONID = " + FlowDirectionID + " OR sizingdatalinks_c.FLOWDIRECTIONID = -1) " +
                        " AND sizingdatalinks_c.sizingdata_id <> 10000";
                objDR = GetDataReader(Query, strConnection);
                if (objDR.HasRows)
                {
                    while (objDR.Read())
                    {
                        sizingdata_id = Convert.ToDouble(objDR[0]);
                    }
                }
                objDR.Close();
            }
            catch (Exception objException)
            {
                clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += objException.Message + "  GetSizingDataCodeID_FromDatabase()";
                clsException.catchErr(objException);
            }
            return sizingdata_id;
        }

     
       
        public double GetValveSizeID_FromDatabase(double valveSize, string LengthUM)
        {
            double valveSizeID = 0;

            try
            {
                // "in" and "inches" both search the inch column and "mm" the millimetre column;
                // the size is compared as the double's text form.
                switch (LengthUM)
                {
                    case "in":
                    case "inches":
                        Query = " SELECT valvesizeid" +
                                " FROM valvesize_ref " +
                                " WHERE valvesizein = '" + valveSize.ToString() + "'";
                        break;
                    case "mm":
                        Query = " SELECT valvesizeid" +
                                " FROM valvesize_ref " +
                                " WHERE valvesizemm = '" + valveSize.ToString() + "'";
                        break;
                }
                objDR = GetDataReader(Query, strConnection);
                if (objDR.HasRows)
                {
                    while (objDR.Read())
                    {
                        valveSizeID = Convert.ToDouble(objDR[0]);
                    }
                }
                objDR.Close();
            }
            catch (Exception objException)
            {
                clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += objException.Message + "  GetValveSizeID_FromDatabase()";
                clsException.catchErr(objException);
            }
            return valveSizeID;
        }

        public double GetValveSizeFromID_FromDatabase(double valveSize_ID, string LengthUM)
        {
            double valveSize = 0;
            string valve_size="";
            try
            {
                // Only "in" and "mm" are handled here, not "inches". The stored text is cleaned as
                // in convertValveSizeToMM, so "(25 mm)" yields 25.
                switch (LengthUM)
                {
                    case "in":
                         Query = " SELECT valvesizein" +
                                " FROM valvesize_ref " +
                                " WHERE valvesizeid = " + valveSize_ID;
                        break;
                    case "mm":
                         Query = " SELECT valvesizemm" +
                                " FROM valvesize_ref " +
                                " WHERE valvesizeid = " + valveSize_ID;
                        break;
                }
                objDR = GetDataReader(Query, strConnection);
                if (objDR.HasRows)
                {
                    while (objDR.Read())
                    {
                        valve_size = objDR[0].ToString().Replace('(', ' ').Trim();
                        valve_size = valve_size.Replace(')', ' ').Trim();
                        if (valve_size.Contains('m'))
                            valve_size = valve_size.Remove(valve_size.Length - 3, 3);
                        valveSize = Convert.ToDouble(valve_size);
                    }
                }
                objDR.Close();
            }
            catch (Exception objException)
            {
                clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += objException.Message + "  GetValveSizeFromID_FromDatabase()";
                clsException.catchErr(objException);
            }
            return valveSize;
        }

        /// <summary>
        /// Gets sizing datacodes from sizingdatacode id selected
        /// </summary>
        /// <param name="SizingData_ID">sizingdata_id</param>
        /// <param name="Cv_Curve_ID">Cv Curve ID</param>
        /// <param name="FL_DATA_ID">FL DATA ID</param>
        /// <param name="FD_DATA_ID">FD DATA ID</param>
        /// <param name="Xt_Data_ID">Xt Data ID</param>
        /// <param name="RW">Reynolds Number Factor</param>
        public void GetSizingDataCodes_FromDatabase(double SizingData_ID, ref double Cv_Curve_ID, ref double FL_DATA_ID,
            ref double FD_DATA_ID, ref double Xt_Data_ID, ref double RW, ref double trimType_ID, ref double KcLimitId)
        {
            // These four outputs are reset to 0 before the query; Xt_Data_ID and KcLimitId keep
            // the caller's values unless a row is read, and trimType_ID is not assigned.
            Cv_Curve_ID = 0;
            FL_DATA_ID = 0;
            FD_DATA_ID = 0;
            RW = 0;
            try
            {
                Query = " SELECT  flid, xtid, fdid, rw, cvcurveid, KcLimitID "+
                        " FROM sizingdatalinks_c " +
                        " WHERE sizingdata_id = " + SizingData_ID.ToString();
                objDR = GetDataReader(Query, strConnection);
                if (objDR.HasRows)
                {
                    while (objDR.Read())
                    {
                        // Columns are read by position, so their order in the SELECT list fixes
                        // the mapping: flid, xtid, fdid, rw, cvcurveid, KcLimitID.
                        FL_DATA_ID = Convert.ToDouble(objDR[0].ToString());
                        Xt_Data_ID = Convert.ToDouble(objDR[1].ToString());
                        FD_DATA_ID = Convert.ToDouble(objDR[2].ToString());
                        RW = Convert.ToDouble(objDR[3].ToString());
                        Cv_Curve_ID = Convert.ToDouble(objDR[4].ToString());
                        KcLimitId = Convert.ToDouble(objDR[5].ToString());
                    }
                }
                objDR.Close();
            }
            catch (Exception objException)
            {
                clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += objException.Message + "  GetSizingDataCodes_FromDatabase()";
                clsException.catchErr(objException);
            }
        }

        /// <summary>
        /// Gets Fd factor from selected Fd
        /// </summary>
        /// <param name="FDDataID">FD Data ID</param>
        public double GetFd_FromDatabase(double valveModelID, double FDDataID, double CvCurveID, double Ci, double ratedCv, double ModelId, double deltaPByP1,double cageType, string TrimType)
        {
            string strFd = string.Empty;
            double Travel = 0;
            double IVLB = 0;
            double IVUB= 0;
            double DVLB = 0;
            double DVUB = 0;
            double Fd = 1;

            try
            {
                // A zero FD data ID means no Fd table applies, so the neutral factor 1 is returned
                // without any query.
                if (FDDataID == 0)
                    return Fd;

                Travel = GetTravel_FromDatabase(valveModelID, CvCurveID, ratedCv, Ci, TrimType);

                // Travel is clamped to 10 through 99.999 so that the bounds below always name
                // existing fd columns between fd10 and fd100.
                if (Travel >= 100)
                    Travel = 99.999D;
                if (Travel < 10)
                    Travel = 10;

                // Columns are 10 apart below 20% travel and 20 apart above. For example Travel
                // 47.3 gives GetBounds with interval 20, truncating to 47, 47 % 20 = 7, so fd40
                // and fd60 are read; Travel 15 gives fd10 and fd20; 99.999 gives fd80 and fd100.
                if (Travel < 20) GetBounds(Travel, 10, ref IVLB, ref IVUB);
                else GetBounds(Travel, 20, ref IVLB, ref IVUB);

                // For model 1 with cage type 102 the row is also chosen by pressure-drop ratio,
                // which must fall strictly between the row's from and to bounds.
                if (ModelId == 1 && cageType ==102) // For BV body Model and Cage Type B then Special condition for FD
                    strFd = " SELECT fd" + IVLB.ToString() + ", fd" + IVUB.ToString() +
                        " FROM fd_c " +
                        " WHERE fd_data_id = " + FDDataID.ToString() +
                        " AND " + deltaPByP1.ToString() + " < deltapbyp1to AND " + deltaPByP1.ToString() + " > deltapbyp1from";
                else
                    strFd = " SELECT fd" + IVLB.ToString() + ", fd" + IVUB.ToString() +
                            " FROM fd_c " +
                            " WHERE fd_data_id = " + FDDataID.ToString();
                
                objDR = GetDataReader(strFd, strConnection);
                if (objDR.HasRows)
                {
                    while (objDR.Read())
                    {
                        string sFdIVLB = objDR[0].ToString();
                        {
                            if (sFdIVLB == null) { sFdIVLB = ((double)(0)).ToString(); }
                        }
                        string sFdIVUB = objDR[1].ToString();
                        if (sFdIVUB == null) { sFdIVUB = ((double)(0)).ToString(); }

                        DVLB = Convert.ToDouble(sFdIVLB);
                        DVUB = Convert.ToDouble(sFdIVUB);
                    }
                }
                objDR.Close();                              
                // The two column values are blended by travel. For example fd40 = 0.3 and fd60 =
                // 0.5 at Travel 47.3 give 0.3 + (0.2 / 20) × 7.3 = 0.373. With no matching row
                // both bounds stay 0 and the result is 0.
                Fd = Interpolate(Travel, IVLB, IVUB, DVLB, DVUB, ref Fd);                                
            }
            catch (Exception objException)
            {
                clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += objException.Message + "  GetFd_FromDatabase()";
                clsException.catchErr(objException);
            }
            return Fd;
        }


        /// <summary>
        /// Calculates Travel from Cv value - used in case of Custom Configuration
        /// </summary>
        /// <param name="CvCurveID">Cv Curve ID</param>
        /// <param name="ratedCv">Rated Cv value</param>
        /// <param name="Cv">Cv value</param>
        public double GetTravel_FromDatabase(double valveModelID, double CvCurveID, double ratedCv, double Cv, string TrimType)
        {
            double Cvperc = 0;
            double CvLB = 0;
            double CvUB = 0;
            double TLB = 0;
            double TUB = 0;
            double Travel = 0;
            DataTable objDt = new DataTable();
            try
            {
                // A zero valve model gives travel 0, which GetFL_FromDatabase and
                // GetXt_FromDatabase treat as full travel.
                if (valveModelID == 0)
                {
                    Travel = 0;
                    return Travel;
                }

                // Cv is expressed as a percentage of the rated Cv; for example Cv 35 on rated Cv
                // 100 gives 35. At or above 100%, full travel is returned without a lookup.
                Cvperc = (Cv / ratedCv) * 100;
                
                if (Cvperc >= 100)
                {
                    Travel = 100;
                    return Travel;
                }

                if (TrimType != "Custom")
                {
                    // The union picks the curve point with the largest Cv below Cvperc and the one
                    // with the smallest Cv above it, sorted by travel. Only these two neighbours
                    // are used, so a value equal to a stored point is interpolated between the
                    // points around it.
                    Query = "SELECT Cv, Travel from TravelPercentForCv_C " +
                            " WHERE Cv = (select max(Cv) from TravelPercentForCv_C where Cv < " + Cvperc + " and CvCurveID = " + CvCurveID + ")" +
                            " AND CvCurveID = " + CvCurveID +
                            "  UNION  SELECT Cv, Travel from TravelPercentForCv_C " +
                            " WHERE Cv = (select min(Cv) from TravelPercentForCv_C where Cv > " + Cvperc + " and CvCurveID = " + CvCurveID + ")" +
                            " AND CvCurveID = " + CvCurveID +
                            " ORDER BY Travel ";
                    objDR = GetDataReader(Query, strConnection);
                    if (objDR.HasRows)
                    {                        
                        int iRow = 0;
                        while (objDR.Read())
                        {
                            // Row 0 is the lower point and row 1 the upper; a third row shifts the
                            // upper point down and takes the new one as upper. For example points
                            // (30, 50%) and (40, 60%) with Cvperc 35 give travel 55.
                            if (iRow == 0)
                            {
                                CvLB = Convert.ToDouble(objDR[0].ToString());
                                TLB = Convert.ToDouble(objDR[1].ToString());
                            }
                            else if (iRow == 1)
                            {
                                CvUB = Convert.ToDouble(objDR[0].ToString());
                                TUB = Convert.ToDouble(objDR[1].ToString());
                            }
                            else if (iRow == 2)
                            {
                                CvLB = CvUB;
                                TLB = TUB;
                                CvUB = Convert.ToDouble(objDR[0].ToString());
                                TUB = Convert.ToDouble(objDR[1].ToString());
                            }
                            iRow++;
                        }
                    }
                }
                else if (TrimType == "Custom")
                {
                    // The custom curve is copied from columns 5 to 14 of the first row of
                    // dtCustomGraph, treated as the Cv reached at 10%, 20%, and so on up to 100%
                    // travel.
                    DataTable dtGraph = new DataTable();
                    DataRow drGraph = dtGraph.NewRow();                    
                    dtGraph.Rows.Add(drGraph);
                    for (int i = 0; i < 10; i++)
                    {
                        dtGraph.Columns.Add();
                        dtGraph.Rows[0][i] = melvoLin.ValveConfigStore.Instance().dtCustomGraph.Rows[0][i+5].ToString(); 
                    }
                    for (int i = 0; i < 10; i++)
                    {
                        // A Cv below the first point is placed between 0 Cv at 0% travel and the
                        // first point at 10% travel.
                        if (i == 0 && Cv < Convert.ToDouble(dtGraph.Rows[0][i].ToString()))
                        {
                            CvLB = 0;
                            CvUB = Convert.ToDouble(dtGraph.Rows[0][i].ToString());
                            TLB = 0;
                            TUB = 10;
                        }
                        else if (i != 9)
                        {
                            // Cv must lie strictly between points i and i+1. The travel bounds are
                            // built by appending "0" to the digits, so i = 2 gives 30 and 40; for
                            // example points 20 and 30 with Cv 25 give travel 35. Point 9 has no
                            // successor and is skipped.
                            if (Cv > Convert.ToDouble(dtGraph.Rows[0][i].ToString()) && Cv < Convert.ToDouble(dtGraph.Rows[0][i+1].ToString()))
                            {
                                CvLB = Convert.ToDouble(dtGraph.Rows[0][i].ToString());
                                CvUB = Convert.ToDouble(dtGraph.Rows[0][i+1].ToString());
                                TLB = Convert.ToDouble((i+1).ToString() + "0");
                                TUB = Convert.ToDouble((i + 2).ToString() + "0");
                                break;
                            }
                        }
                    }
            }

                objDR.Close();
                // The custom curve holds raw Cv values, so raw Cv is interpolated there, while the
                // stored curves use the percentage of rated Cv.
                Travel = Interpolate((TrimType == "Custom") ? Cv : Cvperc, CvLB, CvUB, TLB, TUB, ref Travel);
            }
            catch (Exception objException)
            {
                clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += objException.Message + "  GetTravel_FromDatabase()";
                clsException.catchErr(objException);
            }
            return Travel;
        }

        /// <summary>
        /// Gets Fl factor from selected Fl
        /// </summary>
        /// <param name="FLDataID">Fl Data ID</param>
        public double GetFL_FromDatabase(string ValveLine, double ValveModelID, double FLDataID, double CvCurveID, double ratedCv, double Cv,
            string TrimType, ref bool IsFlPresent)
        {
            double Travel = 0;
            double TPointLower = 0;
            double TPointUpper = 0;
            double FlTPointLower = 0;
            double FlTPointUpper = 0;
            string query = string.Empty;
            double Fl = 0.75;


            // Without a positive rated Cv or with a negative Cv, no travel can be computed and the
            // default Fl of 0.75 is returned.
            if (ratedCv <= 0 || Cv < 0)
            {
                return Fl;
            }

            try
            {
                Travel = GetTravel_FromDatabase(ValveModelID, CvCurveID, ratedCv, Cv, TrimType);
                // Travel 0 from GetTravel_FromDatabase, as for model 0, is treated as full travel.
                if (Travel == 0)
                    Travel = 100;
                // Fl columns sit every 10% of travel; for example 73.6 truncates to 73, 73 % 10 =
                // 3, so Fl70 and Fl80 are read.
                GetBounds(Travel, 10, ref TPointLower, ref TPointUpper);
                if (Travel >= 100)
                {
                    // At full travel both bounds are 100, and Interpolate returns the upper value
                    // directly when the bounds are equal.
                    TPointLower = 100;
                    TPointUpper = 100;
                }
                if (Travel < 10)
                {
                    // Below 10% the 10 and 20 columns are used and the line between them is
                    // extended. For example Fl10 = 0.9 and Fl20 = 0.85 at Travel 5 give 0.9 +
                    // (−0.005 × −5) = 0.925.
                    TPointLower = 10;
                    TPointUpper = 20;
                }

                if (TrimType != "Custom")
                {
                    query = "SELECT Fl" + TPointLower.ToString() + ", Fl" + TPointUpper.ToString() + " FROM FL_C " +
                            " WHERE Fl_data_id = " + FLDataID.ToString();
                
                    objDR = GetDataReader(query, strConnection);
                }
                else if (TrimType == "Custom")
                {
                    // Custom trim reads the Fl_Xt_ columns of Graph_L for the current line item,
                    // using the project database connection, not the input one.
                    query = "SELECT Fl_Xt_" + TPointLower.ToString() + ",  Fl_Xt_" + TPointUpper.ToString() + " FROM Graph_L " +
                             " WHERE LineitemID =" + melvoLin.ValveConfigStore.Instance().CurrentLineItem;
                    objDR = GetDataReaderCustomFl_Xt(query, clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString); // Read at L item level
                }
                // When the database has no row, the in-memory custom graph row is used if both
                // needed Fl_Xt_ cells have text. The flag ends up true only when neither source
                // supplied values, in which case both points stay 0 and Fl comes out 0.
                if (objDR.HasRows)
                {
                    while (objDR.Read())
                    {
                        FlTPointLower = Convert.ToDouble(objDR[0].ToString());
                        FlTPointUpper = Convert.ToDouble(objDR[1].ToString());
                    }
                    IsFlPresent = false;
                }
                    //If Custom Graph is Drawn then find Fl for selected point
                else
                    if (!string.IsNullOrEmpty(melvoLin.ValveConfigStore.Instance().dtCustomGraph.Rows[0]["Fl_Xt_" + TPointLower.ToString()].ToString()) &&
                       !string.IsNullOrEmpty(melvoLin.ValveConfigStore.Instance().dtCustomGraph.Rows[0]["Fl_Xt_" + TPointUpper.ToString()].ToString()))
                {
                    FlTPointLower = Convert.ToDouble(melvoLin.ValveConfigStore.Instance().dtCustomGraph.Rows[0]["Fl_Xt_" + TPointLower.ToString()].ToString());
                    FlTPointUpper = Convert.ToDouble(melvoLin.ValveConfigStore.Instance().dtCustomGraph.Rows[0]["Fl_Xt_" + TPointUpper.ToString()].ToString());
                    IsFlPresent = false;
                }
                else
                    IsFlPresent = true;
                
            objDR.Close();
                Fl = Interpolate(Travel, TPointLower, TPointUpper, FlTPointLower, FlTPointUpper, ref Fl);
            }
            catch (Exception objException)
            {
                clsException.catchErr(objException);
            }
            return Fl;
        }

        /// <summary>
        /// Gets Xt factor from selected Xt
        /// </summary>
        /// <param name="XtDataID">Xt Data ID</param>
        public double GetXt_FromDatabase(string ValveLine, double ValveModelID, double XtDataID, double CvCurveID, double ratedCv, double Cv, 
            string TrimType, ref bool IsXtNotpresent)
        {
            double Travel = 0;
            double TPointLower = 0;
            double TPointUpper = 0;
            double XtTPointLower = 0;
            double XtTPointUpper = 0;
            string query = string.Empty;
            double Xt = 0.4;


            if (ratedCv <= 0 || Cv < 0)
            {
                return Xt;
            }

            try
            {
                Travel = GetTravel_FromDatabase(ValveModelID, CvCurveID, ratedCv, Cv, TrimType);
                // As for Fl, zero travel counts as full travel and the bounds are 10 apart,
                // clamped to 100 and 100 at full travel and to 10 and 20 below 10%.
                if (Travel == 0)
                    Travel = 100;
                GetBounds(Travel, 10, ref TPointLower, ref TPointUpper);
                if (Travel >= 100)
                {
                    TPointLower = 100;
                    TPointUpper = 100;
                }
                if (Travel < 10)
                {
                    TPointLower = 10;
                    TPointUpper = 20;
                }

                if (TrimType != "Custom")
                {
                    query = "SELECT Xt" + TPointLower.ToString() + ", Xt" + TPointUpper.ToString() + " FROM Xt_C " +
                      " WHERE Xt_data_id = " + XtDataID.ToString();

                    objDR = GetDataReader(query, strConnection);
                }
                else if (TrimType == "Custom")
                {
                    query = "SELECT Fl_Xt_" + TPointLower.ToString() + ",  Fl_Xt_" + TPointUpper.ToString() + " FROM Graph_L " +
                             " WHERE LineitemID =" + melvoLin.ValveConfigStore.Instance().CurrentLineItem;
                    objDR = GetDataReaderCustomFl_Xt(query, clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString); // Read at L item level
                }
               
                // The flag is false when either the table or the custom graph supplied both Xt
                // points, and true when neither did, leaving both points at 0.
                if (objDR.HasRows)
                {                    
                    while (objDR.Read())
                    {
                        XtTPointLower = Convert.ToDouble(objDR[0].ToString());
                        XtTPointUpper = Convert.ToDouble(objDR[1].ToString());
                    }
                    IsXtNotpresent = false;
                }
                    //If Custom Graph is Drawn then find Xt for selected point
                else if (!string.IsNullOrEmpty(melvoLin.ValveConfigStore.Instance().dtCustomGraph.Rows[0]["Fl_Xt_" + TPointLower.ToString()].ToString()) &&
                   !string.IsNullOrEmpty(melvoLin.ValveConfigStore.Instance().dtCustomGraph.Rows[0]["Fl_Xt_" + TPointUpper.ToString()].ToString()))
                {
                    XtTPointLower = Convert.ToDouble(melvoLin.ValveConfigStore.Instance().dtCustomGraph.Rows[0]["Fl_Xt_" + TPointLower.ToString()].ToString());
                    XtTPointUpper = Convert.ToDouble(melvoLin.ValveConfigStore.Instance().dtCustomGraph.Rows[0]["Fl_Xt_" + TPointUpper.ToString()].ToString());
                    IsXtNotpresent = false;
                }
                else
                    IsXtNotpresent = true;
                objDR.Close();

                Xt = Interpolate(Travel, TPointLower, TPointUpper, XtTPointLower, XtTPointUpper, ref Xt);
            }
            catch (Exception objException) { clsException.catchErr(objException); }
            return Xt;
        }
        public void GetBounds(double IV, double Interval, ref double IVLB, ref double IVUB)
        {
            IVLB = 0;
            IVUB = 0;
            try
            {
                // The input is truncated before the remainder is taken, so bounds start at whole
                // numbers. For example 47.3 with interval 20 gives 40 and 60; 0.057 with interval
                // 0.1 gives 0 and 0.1; and −7.3 with interval 10 gives 0 and 10, because C# %
                // keeps the sign of the dividend.
                IVLB = Math.Truncate(IV) - Math.Truncate(IV) % Interval;
                IVUB = IVLB + Interval;
            }
            catch (Exception objException)
            {
                clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += objException.Message + "  GetBounds()";
                clsException.catchErr(objException);
            }
        }
        public double Interpolate(double IV, double IVLB, double IVUB, double DVLB, double DVUB, ref double DV)
        {
            try
            {
                // Equal bounds would divide by zero, so the upper value is taken as is.
                if ((IVUB - IVLB) == 0) 
                {
                    DV = DVUB;
                }
                else
                {
                    // This is a straight line through the two points, also used beyond them. For
                    // example IV 55 between 50 and 60 with values 0.6 and 0.7 gives 0.65. Swapping
                    // the two points gives the same line and the same result.
                    DV = DVLB + ((DVUB - DVLB) / (IVUB - IVLB)) * (IV - IVLB);
                }
            }
            catch (Exception objException)
            {
                clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += objException.Message + "  Interpolate()";
                clsException.catchErr(objException);
            }
            return DV;
        }

        /// <summary>
        /// Get Acentric and correlation constants from selected fluid Id
        /// </summary>
        /// <param name="_fluidid"></param>
        /// <param name="acentricFactor"></param>
        /// <param name="Pc"></param>
        /// <param name="Tc"></param>
        /// <param name="Mw"></param>
        public void GetAcentricFactor_FromDatabase(double _fluidid, ref double acentricFactor, ref double Pc, ref double Tc, ref double Mw)
        {
            try
            {
                // All four outputs keep the caller's values when the fluid has no row; a
                // non-numeric column throws partway, leaving earlier outputs already set.
                Query = " SELECT acentricfactor, pc, tc, Mw" +
                        " FROM FluidListName_L " +
                        " WHERE fluidid = " + _fluidid;
                objDR = GetDataReader(Query, strConnection);
                if (objDR.HasRows)
                {
                    while (objDR.Read())
                    {
                        acentricFactor = Convert.ToDouble(objDR[0].ToString());
                        Pc = Convert.ToDouble(objDR[1].ToString());
                        Tc = Convert.ToDouble(objDR[2].ToString());
                        Mw = Convert.ToDouble(objDR[3].ToString());
                    }
                }
                objDR.Close();
            }
            catch (Exception objException)
            {
                clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += objException.Message + "  GetCorrelationConstants_FromDatabase()";
                clsException.catchErr(objException);
            }
        }

        public void GetGasProperties_FromDatabase(double _FluidID, ref double Pc, ref double Tc, ref double Mw, ref double k)
        {
            try
            {
                // Critical pressure and temperature, molecular weight and k come from the same
                // fluid row by position; outputs are unchanged when no row exists.
                Query = " SELECT fluidlistname_L.pc, fluidlistname_L.tc, fluidlistname_L.mw, fluidlistname_L.k " +
                        " FROM fluidlistname_L " +
                        " WHERE fluidlistname_L.fluidId = " + _FluidID;
                objDR = GetDataReader(Query, strConnection);
                if (objDR.HasRows)
                {
                    while (objDR.Read())
                    {

                        Pc = Convert.ToDouble(objDR[0].ToString());
                        Tc = Convert.ToDouble(objDR[1].ToString());
                        Mw = Convert.ToDouble(objDR[2].ToString());
                        k = Convert.ToDouble(objDR[3].ToString());
                    }
                }
                objDR.Close();
            }
            catch (Exception objException)
            {
                clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += objException.Message + "  GetGasProperties_FromDatabase()";
                clsException.catchErr(objException);
            }
        }

        public double GetDBAReduction(double insulationId, double thicknessId)
        {
            double dbaReduction = 0;

            // Unlike most lookups, this one has no try block, so a failing query or conversion
            // throws to the caller and leaves objDR open.
            Query = "SELECT dbaReduction " +
                    " FROM dbaReduction_c " +
                    " WHERE PipeinsulationId=" + insulationId +
                    " AND thicknessId=" + thicknessId;

            objDR = GetDataReader(Query, strConnection);
            if (objDR.HasRows)
            {
                while (objDR.Read())
                {
                    dbaReduction = Convert.ToDouble(objDR[0]);
                }
            }
            objDR.Close();

            return dbaReduction;
        }

        public double GetVrDataForTwoPhase(double vr)
        {
            DataTable dt = new DataTable();
            double vrMin = 0;
            double vrMax = 0;
            double fmMin = 0;
            double fmMax = 0;
            double fm = 0;
            try
            {
                double resol = 0;
                // Ratios below 0.1 use bounds 0.1 apart, others 1 apart. These bounds are replaced
                // by the table values whenever two rows are found.
                if (vr < 0.1)
                    resol = 0.1;
                else
                    resol = 1;
                GetBounds(vr, resol, ref vrMin, ref vrMax);

                // The nearest table points strictly below and above vr are selected. A single row
                // means vr is beyond one end of the table, and that row's fm is used as is.
                Query = "SELECT fm,vr from TwoPhaseFMData_Ref " +
                        " WHERE Vr = (select max(Vr) from TwoPhaseFMData_Ref " +
                        " WHERE Vr < " + vr + " )  UNION  SELECT fm,vr from TwoPhaseFMData_Ref" +
                        " WHERE Vr = (select min(Vr) from TwoPhaseFMData_Ref " +
                        " where Vr > " + vr + ") ";
            
                objDR = GetDataReader(Query, strConnection);
                dt.Load(objDR);
                int row = dt.Rows.Count;
                if (dt.Rows.Count > 0)
                {
                    if (row == 1)
                    {
                        fm = Convert.ToDouble(dt.Rows[0]["fm"]);
                    }
                    else
                    {
                        // The two rows may arrive in either order, but the straight-line formula
                        // gives the same fm either way.
                        fmMin = Convert.ToDouble(dt.Rows[0]["fm"]);
                        fmMax = Convert.ToDouble(dt.Rows[1]["fm"]);
                        vrMin = Convert.ToDouble(dt.Rows[0]["vr"]);
                        vrMax = Convert.ToDouble(dt.Rows[1]["vr"]);
                        fm = Interpolate(vr, vrMin, vrMax, fmMin, fmMax, ref fm);
                    }
                }
                objDR.Close();
            }
            catch (Exception objException)
            {
                clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += objException.Message + "  GetTravel_FromDatabase()";
                clsException.catchErr(objException);
            }
            return fm;
        }

        public void getMinMaxViscosity(double fluidId, ref double Tr1, ref double Tr2, ref double Mu1, ref double Mu2)
        {
            // No try block here; each output is set only when its column has text, so empty
            // columns leave the caller's values. The connection is closed after reading.
            Query = "SELECT mintempVisc, maxtempVisc, minVisc, maxVisc FROM FluidlistName_l" +
            " WHERE FluidId=" + fluidId;
            objDR = GetDataReader(Query, strConnection);
            if (objDR.HasRows)
            {
                while (objDR.Read())
                {
                    if (objDR["mintempVisc"].ToString() != string.Empty)
                        Tr1 = Convert.ToDouble(objDR["mintempVisc"].ToString());
                    if (objDR["maxtempVisc"].ToString() != string.Empty)
                        Tr2 = Convert.ToDouble(objDR["maxtempVisc"].ToString());
                    if (objDR["minVisc"].ToString() != string.Empty)
                        Mu1 = Convert.ToDouble(objDR["minVisc"].ToString());
                    if (objDR["maxVisc"].ToString() != string.Empty)
                        Mu2 = Convert.ToDouble(objDR["maxVisc"].ToString());
                }
            }
            objDR.Close();
            closeConnection();
        }
        #region Hydro Noise
        public double GetOrificeNoise_FromDatabase(double deltaPbyP1, string fluidType)
        {
            double upperDeltaPNoise = 0;
            double lowerDeltaPNoise = 0;
            double upperNoise = 0;
            double lowerNoise = 0;
            double upperDb = 0;
            double lowerDb = 0;

            DataTable dt = new DataTable();

            try
            {
                // Gas and steam use the pressure-ratio table with FactorBDBA, liquid uses the
                // table keyed by the ratio involving vapour pressure, with FactorCDBA.
                if (fluidType == "gas" || fluidType == "steam")
                {
                    Query = "SELECT DeltaPByP1, FactorBDBA from GasOrificeNoise_C " +
                    " WHERE DeltaPByP1 = (select max(DeltaPByP1) from GasOrificeNoise_C where DeltaPByP1 < " + deltaPbyP1 + " )" +
                    " UNION  SELECT DeltaPByP1, FactorBDBA from GasOrificeNoise_C " +
                    " WHERE DeltaPByP1 = (select min(DeltaPByP1) from GasOrificeNoise_C where DeltaPByP1 > " + deltaPbyP1 + ") ";
                }
                else if (fluidType == "liquid")
                {
                    Query = "SELECT DeltaPByP1MinusPv, FactorCDBA from LiquidOrificeNoise_C " +
                        " WHERE DeltaPByP1MinusPv = (select max(DeltaPByP1MinusPv) from LiquidOrificeNoise_C where DeltaPByP1MinusPv < " + deltaPbyP1 + " )" +
                        " UNION  SELECT DeltaPByP1MinusPv, FactorCDBA from LiquidOrificeNoise_C " +
                        " WHERE DeltaPByP1MinusPv = (select min(DeltaPByP1MinusPv) from LiquidOrificeNoise_C where DeltaPByP1MinusPv > " + deltaPbyP1 + ") ";
                }
                objDR = GetDataReader(Query, strConnection);

                if (objDR.HasRows)
                {
                    int iRow = 0;
                    while (objDR.Read())
                    {
                        // The first row read is treated as the lower point and the second as the
                        // upper. With one row the upper point stays 0, and the line runs from the
                        // lower point to (0, 0).
                        if (iRow == 0)
                        {
                            lowerDeltaPNoise = Convert.ToDouble(objDR[0].ToString());
                            lowerDb = Convert.ToDouble(objDR[1].ToString());
                        }
                        else if (iRow == 1)
                        {
                            upperDeltaPNoise = Convert.ToDouble(objDR[0].ToString());
                            upperDb = Convert.ToDouble(objDR[1].ToString());
                        }
                        iRow++;
                    }
                }
                objDR.Close();
                
                lowerNoise = Interpolate(deltaPbyP1, lowerDeltaPNoise, upperDeltaPNoise, lowerDb, upperDb, ref lowerNoise);
            }
            catch (Exception objException)
            {
                clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += objException.Message + "  GetTravel_FromDatabase()";
                clsException.catchErr(objException);
            }
            return lowerNoise;
        }

        public double GetOrificeNoiseC1_FromDatabase(double deltaPbyP1MinusPv)
        {
            double upperDeltaPNoiseC1 = 0;
            double lowerDeltaPNoiseC1 = 0;
            double upperNoiseC1 = 0;
            double lowerNoiseC1 = 0;
            double upperDbVapor = 0;
            double lowerDbVapor = 0;

            DataTable dt = new DataTable();
            try
            {
                // Same neighbour search and interpolation as GetOrificeNoise_FromDatabase, on the
                // liquid C1 factor table.
                Query = "SELECT DPByP1MinusPv, FactorAC1 from LiquidOrificeNoiseC1_C " +
                       " WHERE DPByP1MinusPv = (select max(DPByP1MinusPv) from LiquidOrificeNoiseC1_C where DPByP1MinusPv < " + deltaPbyP1MinusPv + " )" +
                       " UNION  SELECT DPByP1MinusPv, FactorAC1 from LiquidOrificeNoiseC1_C " +
                       " WHERE DPByP1MinusPv = (select min(DPByP1MinusPv) from LiquidOrificeNoiseC1_C where DPByP1MinusPv > " + deltaPbyP1MinusPv + ") ";
                objDR = GetDataReader(Query, strConnection);

                if (objDR.HasRows)
                {
                    int iRow = 0;
                    while (objDR.Read())
                    {
                        if (iRow == 0)
                        {
                            lowerDeltaPNoiseC1 = Convert.ToDouble(objDR[0].ToString());
                            lowerDbVapor = Convert.ToDouble(objDR[1].ToString());
                        }
                        else if (iRow == 1)
                        {
                            upperDeltaPNoiseC1 = Convert.ToDouble(objDR[0].ToString());
                            upperDbVapor = Convert.ToDouble(objDR[1].ToString());
                        }
                        iRow++;
                    }
                }
                objDR.Close();
                
                lowerNoiseC1 = Interpolate(deltaPbyP1MinusPv, lowerDeltaPNoiseC1, upperDeltaPNoiseC1, lowerDbVapor, upperDbVapor, ref lowerNoiseC1);
            }
            catch (Exception objException)
            {
                clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += objException.Message + "  GetTravel_FromDatabase()";
                clsException.catchErr(objException);
            }
            return lowerNoiseC1;
        }

        /// <summary>
        /// Returns the size ID of a pipe whose inside diameter in this schedule reaches
        /// calculatedD2, or the given outletPipeSizeID when no diameter is matched.
        /// </summary>
        public double GetOutletPipeOrifice_FromDatabase(double outletPipeSizeID, double outletPipeSchID, double calculatedD2)
        {
            string ValveSizeIn = "0";
            double rankValveSize = 0;
            double UpperValveSize = 0;
            try
            {
                // The loop repeats until a pipe inside diameter at least as large as calculatedD2
                // is found. It starts from the outlet pipe's own size, then steps to the next
                // ranked size that has orifice-plate data. If no larger size matches, the loop
                // stops once no row is found for the outlet pipe or the largest rank is reached.
                double maxRank = Convert.ToDouble(GetSingleValue("SELECT MAX(Rank) FROM ValveSize_Ref", strConnection));
                // ValveSizeIn holds a pipe inside diameter as text and starts at "0", so the loop
                // body runs at least once.
                while (calculatedD2 > Convert.ToDouble(ValveSizeIn) || Convert.ToDouble(ValveSizeIn) == 0)
                {
                    if (rankValveSize == 0)
                    {
                        Query = "SELECT PipeID_IN, Rank FROM Piping_L WHERE ValveSizeID =  " + outletPipeSizeID +
                            " AND PipeschedID = " + outletPipeSchID;
                    }
                    else if (rankValveSize > 0)
                    {
                        // The size in inches comes from the original outletPipeSizeID, which the
                        // loop does not change, so each later pass compares against the starting
                        // size.
                        UpperValveSize = GetValveSizeFromID_FromDatabase(outletPipeSizeID, "in");
                        Query = "SELECT Piping_L.PipeID_IN, ValveSize_Ref.Rank FROM Piping_L, ValveSize_Ref, OrificePlateMaxCV_C " +
                                " WHERE  Piping_L.ValveSizeID = ValveSize_Ref.ValveSizeID " +
                                " AND Piping_L.PipeschedID = " + outletPipeSchID +
                                " AND ValveSize_Ref.rank = " + (rankValveSize + 1) +
                                " AND ValveSizeIn > '" + UpperValveSize + "'" +
                                " AND OrificePlateMaxCV_C.PipeSizeId = ValveSize_Ref.ValveSizeID";
                        // If no size at the next rank has orifice-plate data, this incremented
                        // rank survives the read, so the next pass tries the rank after it.
                        rankValveSize++;
                    }

                    objDR = GetDataReader(Query, strConnection);
                    if (objDR.HasRows)
                    {
                        while (objDR.Read())
                        {
                            ValveSizeIn = Convert.ToString(objDR[0]);
                            rankValveSize = Convert.ToDouble(objDR[1]);
                        }
                    }
                    objDR.Close();
                    if (rankValveSize == 0 || rankValveSize >= maxRank)
                        break;
                }

                // The chosen inside diameter is mapped back to a size ID by matching its text in
                // the same schedule; with no match the original ID is returned.
                Query = "SELECT ValveSizeID, Rank FROM Piping_L WHERE PipeID_IN =  '" + ValveSizeIn + "'" +
                            " AND PipeschedID = " + outletPipeSchID;
                objDR = GetDataReader(Query, strConnection);
                if (objDR.HasRows)
                {
                    while (objDR.Read())
                    {
                        outletPipeSizeID = Convert.ToDouble(objDR[0]);
                    }
                }
                objDR.Close();
            }
            catch (Exception objException)
            {
               clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += objException.Message + "  GetFlowType_FromDatabase()";
               clsException.catchErr(objException);
            }
            return outletPipeSizeID;
        }

        public double GetOrificeMaxCv_FromDatabase(double outletPipeSizeID, ref double outletPipeSchID, double deltaPbyP1)
        {
            double MaxCv = 0;
            double sch = 0;
            try
            {
                // The caller's schedule is kept as the default; outletPipeSchID is a ref, so an
                // alternate schedule found here, including -1, is also passed back to the caller.
                sch=outletPipeSchID;
              Query = "SELECT AlternateSchId FROM OrificeAlterPipeSch_C " +
                    " WHERE PipeSizeID =  " + outletPipeSizeID +
                      " AND schID = " + outletPipeSchID;
            objDR = GetDataReader(Query, strConnection);
            if (objDR.HasRows)
            {
                while (objDR.Read())
                {
                    outletPipeSchID = Convert.ToDouble(objDR[0]);
                }
            }
            objDR.Close();
                // A stored alternate of -1 means no replacement, so the Max Cv lookup keeps the
                // original schedule.
                if (outletPipeSchID != -1)
                {
                    sch = outletPipeSchID;

                }

            // Below a ratio of 0.85 the row whose range contains the ratio is used; at 0.85 or
            // above, any row whose minimum is below the ratio qualifies. For example 0.5 matches a
            // 0.4 to 0.6 row, and with several rows the last one read wins.
            if (deltaPbyP1 < 0.85)
            {
                Query = "SELECT MaxCv FROM OrificePlateMaxCv_C " +
                        " WHERE PipeSizeID =  " + outletPipeSizeID +
                        " AND schID = " + sch +
                        " AND " + deltaPbyP1 + "  BETWEEN DeltaPByP1Min AND DeltaPByP1Max";
            }
            else
            {
                Query = "SELECT MaxCv FROM OrificePlateMaxCv_C " +
                      " WHERE PipeSizeID =  " + outletPipeSizeID +
                      " AND schID = " + sch +
                      " AND " + deltaPbyP1 + " > DeltaPByP1Min";
            }
            objDR = GetDataReader(Query, strConnection);
            if (objDR.HasRows)
            {
                while (objDR.Read())
                {
                    MaxCv = Convert.ToDouble(objDR[0]);
                }
            }
            objDR.Close();
            }
            catch (Exception objException)
            {
                clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += objException.Message + "  GetFlowType_FromDatabase()";
                clsException.catchErr(objException);
            }
            return MaxCv;
        }

        public double GetHigherPipeSize_FromDatabase(double outletPipeSizeID)
        {
            
            double HigherOutletPipeSizeID = 0;
            double rankValveSize = 0;

            try
            {
                // With no rank for the size, rankValveSize stays 0 and the search below starts at
                // rank 1.
                Query = "SELECT Rank FROM valvesize_ref  " +
                        "WHERE valvesizeid = " + outletPipeSizeID;
                objDR = GetDataReader(Query, strConnection);
                if (objDR.HasRows)
                {
                    while (objDR.Read())
                    {
                        rankValveSize = Convert.ToDouble(objDR[0]);
                    }
                }
                objDR.Close();

                bool isFound = false;

                // This steps up one size rank at a time until a size with orifice-plate Max Cv
                // data is found. If no higher rank has data, the loop stops at the largest rank.
                double maxRank = Convert.ToDouble(GetSingleValue("SELECT MAX(Rank) FROM valvesize_ref", strConnection));
                while (!isFound && rankValveSize < maxRank)
                {
                    rankValveSize = rankValveSize + 1;
                    Query = "SELECT ValveSizeID FROM valvesize_ref, OrificePlateMaxCv_c " +
                               " WHERE rank = " + rankValveSize +
                               " AND valvesize_ref.ValveSizeID = OrificePlateMaxCv_c.PipeSizeId";
                             
                    objDR = GetDataReader(Query, strConnection);
                    if (objDR.HasRows)
                    {
                        while (objDR.Read())
                        {
                            HigherOutletPipeSizeID = Convert.ToDouble(objDR[0]);
                            isFound = true;
                        }
                    }
                    objDR.Close();
                }
                
            }
            catch (Exception objException)
            {
                clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += objException.Message + "  GetFlowType_FromDatabase()";
                clsException.catchErr(objException);
            }
            // 0 is returned when no higher rank has orifice-plate Max Cv data.
            return HigherOutletPipeSizeID;
        }

        #endregion

        public void getSizingData(int lineIndexId, int revision, ref double[] SPL, ref double[] Velocity, ref double[] Mach, ref double[] Cv,
            ref double[] RatedCv)
        {
            try
            {
                // The arrays are replaced, not filled in place, so the caller always gets five
                // fresh slots, indexed Max, Norm, Min, other, shutoff.
                SPL = new double[5];
                Velocity = new double[5];
                Mach = new double[5];
                Cv = new double[5];
                RatedCv = new double[5];

                string[] caseList = new string[] { "Max", "Norm", "Min", "other", "shutoff" };
                // Closing first is needed because GetDataReader ignores the new connection string
                // while objCon is still open.
                closeConnection();
                // strConnection now points at the project file and stays so for later lookups on
                // this instance until GetValveInfo_FromDatabase resets it.
                strConnection = clmelvoLinVeriables.objclmelvoLinVariables.GetProjectFilePath();

                Query = "SELECT MaxrequiredCv, NormrequiredCv, minrequiredCv, otherrequiredCv, shutoffrequiredCv, " +
                        " MaxRatedCv, NormRatedCv, minratedcv, otherratedcv, shutoffratedcv, " +
                        " MaxSoundLVL, NormSoundLVL, MinSoundLVL, OtherSoundLVL, ShutoffSoundLVL, " +
                        " MaxOutletVelocity, NormOutletVelocity, MinOutletVelocity, OtherOutletVelocity, ShutoffOutletVelocity, " +
                        " MaxMachNo, NormMachNo, MinMachNo, OtherMachNo, ShutoffMachNo FROM ServiceCondition " +
                        " WHERE LineIndexId = " + lineIndexId +
                        " AND (Revision = " + revision + " OR Revision IS NULL)";
                objDR = GetDataReader(Query, strConnection);
                if (objDR.HasRows)
                {
                    while (objDR.Read())
                    {
                        for (int i = 0; i < 5; i++)
                        {
                            // Column names are built from the case name, for example "Max" +
                            // "requiredCv". Mixed-case names such as "minratedcv" in the SELECT
                            // are found through the reader's case-insensitive name match.
                            if (objDR[caseList[i] + "requiredCv"].ToString() != string.Empty)
                            {
                                Cv[i] = Convert.ToDouble(objDR[caseList[i] + "requiredCv"].ToString());
                            }
                            if (objDR[caseList[i] + "ratedCv"].ToString() != string.Empty)
                            {
                                RatedCv[i] = Convert.ToDouble(objDR[caseList[i] + "ratedCv"].ToString());
                            }
                            if (objDR[caseList[i] + "SoundLVL"].ToString() != string.Empty)
                            {
                                // A stored sound level of "&lt; 70" is recorded as 70. Other text
                                // that fails to parse leaves 0 in the slot.
                                if (objDR[caseList[i] + "SoundLVL"].ToString() == "&lt; 70")
                                {
                                    SPL[i] = 70;
                                }
                                else
                                {
                                    double.TryParse(objDR[caseList[i] + "SoundLVL"].ToString(), out SPL[i]);
                                }
                            }
                            if (objDR[caseList[i] + "OutletVelocity"].ToString() != string.Empty)
                            {
                                Velocity[i] = Convert.ToDouble(objDR[caseList[i] + "OutletVelocity"].ToString());
                            }
                            if (objDR[caseList[i] + "MachNo"].ToString() != string.Empty)
                            {
                                // The Mach column holds semicolon-separated text and the third
                                // field is used; for example "a;b;0.3" gives 0.3. Fewer than three
                                // fields throws, and the catch leaves the remaining slots at 0.
                                Mach[i] = Convert.ToDouble(objDR[caseList[i] + "MachNo"].ToString().Split(';')[2]);
                            }
                        }
                    }
                }
                objDR.Close();
                closeConnection();
            }
            catch (Exception ex)
            {
                clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += ex.Message + "  getSizingData()";
                clsException.catchErr(ex);
            }
        }

        public void GetValveInfo_FromDatabase(ref string ValveModel, ref string ValveSize, ref string RatedCv)
        {
            try
            {
                // The arguments arrive as ID text and leave as display text. The connection is
                // reset to the input database before querying.
                closeConnection();
                strConnection = clmelvoLinVeriables.objclmelvoLinVariables.sInputConnString;
                // No join conditions are given; each table is filtered to one ID, so the product
                // is one row when all three IDs exist and none otherwise. Non-numeric ID text
                // makes double.Parse throw and leaves all three values unchanged.
                Query = "SELECT ValveModel, ValveSize, RatedCV FROM ValveModel_Ref, ValveSize_Ref, RatedCV_Ref " +
                        "WHERE ValveModelID = " + double.Parse(ValveModel) +
                        " AND ValveSizeID = " + double.Parse(ValveSize) +
                        " AND RatedCVID = " + double.Parse(RatedCv);
                objDR = GetDataReader(Query, strConnection);
                if (objDR.HasRows)
                {
                    while (objDR.Read())
                    {
                        ValveModel = objDR["ValveModel"].ToString();
                        ValveSize = objDR["ValveSize"].ToString();
                        RatedCv = objDR["RatedCV"].ToString();
                    }
                }
                objDR.Close();
                closeConnection();
            }
            catch (Exception objException)
            {
                clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += objException.Message + "  GetFlowType_FromDatabase()";
                clsException.catchErr(objException);
            }
        }
        /// <summary>
        /// Gets the Allowable stress at metal temperature of pipe.
        /// </summary>
        /// <param name="dTemp">Metal Temperature of Pipe</param>
        public double GetAllowableStress(double dTemp)
        {
            // At or below 300 the fixed stress 15000 is returned without a query; above it, the
            // row whose temperature range contains dTemp is used, and 0 comes back when none does.
            if (dTemp <= 300)
            {
                return 15000;
            }
            else
            {
                Query = "SELECT AllowableStress_C.Stress FROM AllowableStress_C where " + dTemp
                        + " >= AllowableStress_C.LowerTempLimit and " + dTemp + " <= AllowableStress_C.UpperTempLimit;";
                return Convert.ToDouble(GetSingleValue(Query, clmelvoLinVeriables.objclmelvoLinVariables.sInputConnString));
            }
        }

        /// <summary>
        /// Gets the PlateThick (greater than 0.375)
        /// </summary>
        /// <param name="dPlateThick">Thickness of Hammer tap</param>
        /// <returns></returns>
        public double GetPlateThick(double dPlateThick)
        {
            // Thicknesses up to 0.375 return 0.375 without a query; larger ones take the plate
            // thickness from the range that contains them, or 0 when none does.
            if (dPlateThick > 0.375)
            {
                Query = "SELECT PlateThickness.PlateThickValue FROM PlateThickness  where " + dPlateThick
                        + " >= PlateThickness.LowerLimit and " + dPlateThick + " <= PlateThickness.UpperLimit;";
            }
            else
                return 0.375;
            return Convert.ToDouble(GetSingleValue(Query, clmelvoLinVeriables.objclmelvoLinVariables.sInputConnString));
        }

        public void GetStdDsnInnrDia(double iPipeSizeId, double iRatingStdId, double iRatingClassId,
    ref double dInnerDia, ref double iRefC)
        {
            Query = "SELECT StdDsgnInnerDia_C.InnerDiameter, StdDsgnInnerDia_C.RefY FROM StdDsgnInnerDia_C where PipeSizeId=" + iPipeSizeId
                    + " and RatingStdId=" + iRatingStdId + " and RatingClassId=" + iRatingClassId + ";";
            // This local reader hides the field of the same name but receives the same object from
            // GetDataReader. Exceptions are swallowed without logging, so the outputs keep the
            // caller's values, and RefY is read as a 16-bit integer into a double.
            OleDbDataReader objDR = null;
            try
            {
                objDR = GetDataReader(Query, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sInputConnString);
                if (objDR.HasRows)
                {
                    while (objDR.Read())
                    {
                        dInnerDia = Convert.ToDouble(objDR["InnerDiameter"]);
                        iRefC = Convert.ToInt16(objDR["RefY"]);
                    }
                }
            }
            catch (Exception e)
            {
            }
            finally
            {
                // If GetDataReader failed before a reader was ever assigned, objDR is null here
                // and Close is skipped.
                if (objDR != null)
                    objDR.Close();
            }
        }

        /// <summary>
        /// Same pattern as GetStdDsnInnrDia, but reads the BoltingCircleDia_C table for the size,
        /// rating standard and class.
        /// </summary>
        public void GetBoltingCircleInnrDia(double iPipeSizeId, double iRatingStdId, double iRatingClassId,
            ref double dInnerDia, ref double iRefC)
        {
            Query = "SELECT BoltingCircleDia_C.InnerDiameter, BoltingCircleDia_C.RefY FROM BoltingCircleDia_C where BoltingCircleDia_C.PipeSizeId=" + iPipeSizeId
                    + " and BoltingCircleDia_C.RatingStdId=" + iRatingStdId + " and BoltingCircleDia_C.RatingClassId=" + iRatingClassId + ";";
            OleDbDataReader objDR = null;
            try
            {
                objDR = GetDataReader(Query, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sInputConnString);
                if (objDR.HasRows)
                {
                    while (objDR.Read())
                    {
                        dInnerDia = Convert.ToDouble(objDR["InnerDiameter"]);
                        iRefC = Convert.ToInt16(objDR["RefY"]);
                    }
                }
            }
            catch (Exception e)
            {
            }
            finally
            {
                if (objDR != null)
                    objDR.Close();
            }
        }

        /// <summary>
        /// Same pattern again, reading BoltSize_C; outputs change only when a row is read without
        /// error.
        /// </summary>
        public void GetBoltSizeInnrDia(double iPipeSizeId, double iRatingStdId, double iRatingClassId,
            ref double dInnerDia, ref double iRefC)
        {
            Query = "SELECT BoltSize_C.InnerDiameter, BoltSize_C.RefY FROM BoltSize_C where BoltSize_C.PipeSizeId=" + iPipeSizeId
                    + " and BoltSize_C.RatingStdId=" + iRatingStdId + " and BoltSize_C.RatingClassId=" + iRatingClassId + ";";
            OleDbDataReader objDR = null;
            try
            {
                objDR = GetDataReader(Query, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sInputConnString);
                if (objDR.HasRows)
                {
                    while (objDR.Read())
                    {
                        dInnerDia = Convert.ToDouble(objDR["InnerDiameter"]);
                        iRefC = Convert.ToInt16(objDR["RefY"]);
                    }
                }
            }
            catch (Exception e)
            {
            }
            finally
            {
                if (objDR != null)
                    objDR.Close();
            }
        }

        public void GetPipeODWallThickness_FromDatabase(double ValveSizeID, double schId, string UOM, ref double PipeOD, ref double PipeWallThickness)
        {
            try
            {
                // "in" and "inches" read the inch columns and "mm" the millimetre columns; both
                // outputs are set from the last matching row and are left unchanged when none
                // matches.
                switch (UOM)
                {
                    case "in":
                    case "inches":
                        Query = " SELECT PipeoD_In, WallThickness_In  FROM Piping_L " +
                        " WHERE valvesizeid = " + ValveSizeID + " AND PipeSchedid = " + schId;
                        break;
                    case "mm":
                        Query = " SELECT PipeoD_MM, WallThickness_MM  FROM Piping_L " +
                        " WHERE valvesizeid = " + ValveSizeID + " AND PipeSchedid = " + schId;
                        break;
                }

                objDR = GetDataReader(Query, strConnection);
                if (objDR.HasRows)
                {
                    while (objDR.Read())
                    {
                        PipeOD = Convert.ToDouble(objDR[0]);
                        PipeWallThickness = Convert.ToDouble(objDR[1]);
                    }
                }
                objDR.Close();
            }
            catch (Exception objException)
            {
                clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += objException.Message + "  GetFlowType_FromDatabase()";
                clsException.catchErr(objException);
            }
        }
    }
}
