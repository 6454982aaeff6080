/*
 * Fills the combo boxes of a valve sizing and selection screen and filters candidate valve models,
 * materials and pressure ratings against the process conditions. Most methods write SQL text into
 * the shared sQuery field, run it through clsObjectClass.objclsCommon.FillDataTable on the input
 * connection string, and bind the result with BindComboBox. The filter methods walk candidate rows
 * and look up each material's pressure table and temperature limits. They keep a row when the
 * process temperatures fit those limits and, where a table is known, InterploateTemperature finds
 * enough allowed pressure at the operating temperature. Current choices come from
 * ValveConfigStore.Instance(), the global variables object and controls on the sizing selection
 * form. Because sQuery is shared, a method that does not assign it runs whatever text an earlier
 * call left, so call order on one instance matters.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Collections;
using System.Windows.Forms;
using SSizing;
using System.Linq;
using System.Collections.Generic;
using melvoLin;
using static melvoLin.clmelvoLinVeriables;
using MelvaRo.Forms;

namespace MelvaRo.Classes
{
    /// <summary>
    /// Keeps only a command, the shared query text and an Attributes helper. Every selection it
    /// filters on is read from ValveConfigStore.Instance(), clsObjectClass.objclmelvoLinVeriables
    /// or the sizing selection form, so those must hold current values before any filter method is
    /// called.
    /// </summary>
    internal class clsSizingSelection
    {
        /// <summary>
        /// Shared by the reader-based lookups in AvailableMaterials and AvailableANSI. Each lookup
        /// replaces it with a new command before use, and AvailableMaterials disposes it and sets
        /// it to null after its row loop.
        /// </summary>
        private OleDbCommand cmd;
        /// <summary>
        /// Written by nearly every instance method before running a query. AvailableMaterials,
        /// fn_FilterModel and AvailableANSI have paths that leave it unassigned and execute the
        /// text from an earlier call. Methods that declare a local sQuery (PopUserPreference,
        /// FillPulpType, FillConsisFactorType) leave this field untouched.
        /// </summary>
        private string sQuery = "";
        /// <summary>
        /// Supplies the BodyMaterial column name that AvailableMaterials matches against the
        /// AttributeColName column of dtAttributes.
        /// </summary>
        private Attributes objAttributes = new Attributes();
        /// <summary>
        /// When the global G_UOMOrder equals this value, the unit lists sort alphabetically by
        /// UnitsDisplay. Any other value sorts them by OrderId.
        /// </summary>
        private const int iUOMOrderByDisplay = 2;
        public enum service
        {
            Control = 101,
            OnOff = 102,
        }
        /// <summary>
        /// AvailableANSI compares RatingStdID with ANSIB16, ANSI16A and ANSI16B from this enum. The
        /// other rating checks use clmelvoLinVeriables.e_RatingStd.
        /// </summary>
        public enum e_RatingStd
        {
            ANSI = 101,
            DIN = 102,
            ANSIB16 = 109,
            ANSI16A = 110,
            ANSI16B = 111,
            Other = 103,
        }


        #region "Fill ValveModel"

        /// <summary>
        /// Lists models of the current brand (sBrandId) together with rows whose CompanyID is -1,
        /// meaning rows shared by every brand, ordered by Rank. Body design and port type each add
        /// a filter unless the value passed is Any. A trim type of NA forces PortTypeID 102.
        /// </summary>
        public void fn_FillValveModel(ref System.Windows.Forms.ComboBox cmbBox, int iBodyDesign, int iPortType, int iTrimType)
        {
            DataTable dt = new DataTable();
            sQuery = "SELECT ValveModel,ValveModelID  FROM ValveModel_Ref WHERE ( CompanyID = " + clsObjectClass.objclmelvoLinVeriables.sBrandId + " OR CompanyID = -1 )";

            if (!(iBodyDesign == (int)clmelvoLinVeriables.BodyDesign.Any))
                sQuery = sQuery + " AND BodyDesignID= " + iBodyDesign.ToString();
            if (!(iPortType == (int)clmelvoLinVeriables.PortType.Any))
                sQuery = sQuery + " AND PortTypeID= " + iPortType.ToString();
            // This filter is added on top of any port type filter above. If the caller passed a
            // port type other than 102 together with trim NA, both conditions apply and no model
            // can match.
            if (iTrimType == (int)clmelvoLinVeriables.TrimType.NA)
                sQuery += " AND PortTypeID=102 ";
            sQuery += " ORDER BY Rank";
            dt = clsObjectClass.objclsCommon.FillDataTable(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString);

            // The placeholder row is inserted and bound only when FillDataTable returned a table;
            // otherwise the combo keeps its previous items. The "Initial Calculation" entry with
            // ID 0 is placed at index 0, and AvailableMaterials and AvailableANSI return their
            // input unfiltered for model ID 0.
            if (dt != null)
            {
                DataRow dr = dt.NewRow();
                dr["ValveModel"] = "Initial Calculation";
                dr["ValveModelID"] = 0;
                dt.Rows.InsertAt(dr, 0);
                clsObjectClass.objclsCommon.BindComboBox(ref cmbBox, dt);
            }
        }

        #endregion

        #region "Fills Valve Brand Model ComboBox"
        /// <summary>
        /// Same pattern as fn_FillValveModel, but it filters by ValveTypeID (skipped for Any)
        /// instead of body design, port and trim. It reads the brand ID through
        /// clmelvoLinVeriables.objclmelvoLinVariables. The result is again headed by the "Initial
        /// Calculation" row with ID 0.
        /// </summary>
        public void fn_FillCalrivanValveModel(ref System.Windows.Forms.ComboBox cmbBox, int iValveType)
        {
            DataTable dt = new DataTable();
            sQuery = "SELECT ValveModel,ValveModelID  FROM ValveModel_ref WHERE ( CompanyID = " + clmelvoLinVeriables.objclmelvoLinVariables.sBrandId + " OR CompanyID = -1 )";
            if (!(iValveType == (int)clmelvoLinVeriables.ValveType.Any))
                sQuery = sQuery + " AND ValveTypeID= " + iValveType.ToString();
            sQuery += " ORDER BY Rank";
            dt = clsObjectClass.objclsCommon.FillDataTable(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString);

            if (dt != null)
            {
                DataRow dr = dt.NewRow();
                dr["ValveModel"] = "Initial Calculation";
                dr["ValveModelID"] = 0;
                dt.Rows.InsertAt(dr, 0);
                clsObjectClass.objclsCommon.BindComboBox(ref cmbBox, dt);
            }
        }

        #endregion

        /// <summary>
        /// Returns the rows of ValveSizeS19Interpolation for one service, size and temperature.
        /// When no row matches the temperature exactly, it returns the nearest row at or below and
        /// the nearest row at or above. For example, with rows at 200 and 300 and a temperature of
        /// 250, the lower row is merged first and then the upper one, giving the caller a bracket
        /// to interpolate across.
        /// </summary>
        public static DataTable PopValveSizeFromDBForS19(int serviceDutyID, double temp, double pressure, double sizeID)
        {
            DataTable dtTemp = new DataTable();
            DataTable dtFrom = new DataTable();
            DataTable dtTo = new DataTable();
            string query = string.Empty;
            try
            {
                query = "Select * from ValveSizeS19Interpolation where ServiceId=" + serviceDutyID.ToString() + " AND ValveSizeId=" + sizeID.ToString() + " AND TempF=" + temp.ToString();
                dtTemp = clsObjectClass.objclsCommon.FillDataTable(query, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                // An exact temperature match ends the lookup here. If the temperature lies outside
                // the table, only one of the two bracketing queries finds a row, so the caller can
                // receive a single row or none at all.
                if (dtTemp.Rows.Count == 0)
                {
                    query = "Select Top 1 * from ValveSizeS19Interpolation where ServiceId=" + serviceDutyID.ToString() + " AND ValveSizeId=" + sizeID.ToString() + " AND TempF<=" + temp.ToString() + " ORDER BY TempF DESC ";
                    dtFrom = clsObjectClass.objclsCommon.FillDataTable(query, clsObjectClass.objclmelvoLinVeriables.sInputConnString);

                    query = "Select Top 1 * from ValveSizeS19Interpolation where ServiceId=" + serviceDutyID.ToString() + " AND ValveSizeId=" + sizeID.ToString() + " AND TempF>=" + temp.ToString() + " ORDER BY TempF ASC ";
                    dtTo = clsObjectClass.objclsCommon.FillDataTable(query, clsObjectClass.objclmelvoLinVeriables.sInputConnString);

                    dtFrom.Merge(dtTo);
                    dtTemp.Merge(dtFrom);
                }
            }
            catch (System.Exception)
            {
                // The catch only rethrows. "throw;" keeps the original stack trace, so database
                // errors reach the caller unchanged.
                throw;
            }
            return dtTemp;
        }

        /// <summary>
        /// Lists the models offering attribute value iAttributeID for the valve type selected in
        /// cboSelCalrivanValveType. Only IDs 101 to 107 build a query. Any other selection reuses
        /// the last query left in sQuery.
        /// </summary>
        public DataTable fn_FilterModel(int iAttributeID)
        {
            DataTable dt = new DataTable();
            // Each branch builds the same query with a different valve type ID. It returns
            // distinct rows of ValveModel, ValveModelID and ValveTypeID for models that list
            // iAttributeID in NonDependentAttr for that type. The selected value is converted once
            // per branch.
            if (Convert.ToInt32(clsObjectClass.objfrmSizingSelection.cboSelCalrivanValveType.SelectedValue) == 101) //Globla Valve Type ID
            {
                sQuery = "select Distinct V.ValveModel,V.ValveModelID,N.ValveTypeID  from valveModel_Ref As V,NonDependentAttr As N   Where V.ValveModelID In (select Distinct  N.ValveModelID from  NonDependentAttr As N where AttrvalueID = " + iAttributeID.ToString() + "  And ValveTypeID =101 AND ValveTypeID<>Null) AND N.ValveTypeID<> Null AND N.ValveTypeID=101";
            }
            if (Convert.ToInt32(clsObjectClass.objfrmSizingSelection.cboSelCalrivanValveType.SelectedValue) == 102) //Globla Valve Type ID
            {
                sQuery = "select Distinct V.ValveModel,V.ValveModelID,N.ValveTypeID  from valveModel_Ref As V,NonDependentAttr As N   Where V.ValveModelID In (select Distinct  N.ValveModelID from  NonDependentAttr As N where AttrvalueID = " + iAttributeID.ToString() + "  And ValveTypeID =102 AND ValveTypeID<>Null) AND N.ValveTypeID<> Null AND N.ValveTypeID=102";
            }
            if (Convert.ToInt32(clsObjectClass.objfrmSizingSelection.cboSelCalrivanValveType.SelectedValue) == 103) //Globla Valve Type ID
            {
                sQuery = "select Distinct V.ValveModel,V.ValveModelID,N.ValveTypeID  from valveModel_Ref As V,NonDependentAttr As N   Where V.ValveModelID In (select Distinct  N.ValveModelID from  NonDependentAttr As N where AttrvalueID = " + iAttributeID.ToString() + "  And ValveTypeID =103 AND ValveTypeID<>Null) AND N.ValveTypeID<> Null AND N.ValveTypeID=103";
            }
            if (Convert.ToInt32(clsObjectClass.objfrmSizingSelection.cboSelCalrivanValveType.SelectedValue) == 104) //Globla Valve Type ID
            {
                sQuery = "select Distinct V.ValveModel,V.ValveModelID,N.ValveTypeID  from valveModel_Ref As V,NonDependentAttr As N   Where V.ValveModelID In (select Distinct  N.ValveModelID from  NonDependentAttr As N where AttrvalueID = " + iAttributeID.ToString() + "  And ValveTypeID =104 AND ValveTypeID<>Null) AND N.ValveTypeID<> Null AND N.ValveTypeID=104";
            }
            if (Convert.ToInt32(clsObjectClass.objfrmSizingSelection.cboSelCalrivanValveType.SelectedValue) == 106) //Globla Valve Type ID
            {
                sQuery = "select Distinct V.ValveModel,V.ValveModelID,N.ValveTypeID  from valveModel_Ref As V,NonDependentAttr As N   Where V.ValveModelID In (select Distinct  N.ValveModelID from  NonDependentAttr As N where AttrvalueID = " + iAttributeID.ToString() + "  And ValveTypeID =106 AND ValveTypeID<>Null) AND N.ValveTypeID<> Null AND N.ValveTypeID=106";
            }
            if (Convert.ToInt32(clsObjectClass.objfrmSizingSelection.cboSelCalrivanValveType.SelectedValue) == 105) //Globla Valve Type ID
            {
                sQuery = "select Distinct V.ValveModel,V.ValveModelID,N.ValveTypeID  from valveModel_Ref As V,NonDependentAttr As N   Where V.ValveModelID In (select Distinct  N.ValveModelID from  NonDependentAttr As N where AttrvalueID = " + iAttributeID.ToString() + "  And ValveTypeID =105 AND ValveTypeID<>Null) AND N.ValveTypeID<> Null AND N.ValveTypeID=105";
            }
            if (Convert.ToInt32(clsObjectClass.objfrmSizingSelection.cboSelCalrivanValveType.SelectedValue) == 107) //Globla Valve Type ID
            {
                sQuery = "select Distinct V.ValveModel,V.ValveModelID,N.ValveTypeID  from valveModel_Ref As V,NonDependentAttr As N   Where V.ValveModelID In (select Distinct  N.ValveModelID from  NonDependentAttr As N where AttrvalueID = " + iAttributeID.ToString() + "  And ValveTypeID =107 AND ValveTypeID<>Null) AND N.ValveTypeID<> Null AND N.ValveTypeID=107";
            }
            // Column 1 of the result is ValveModelID. AvailableModels compares that column with
            // column 1 of its own rows to decide which models offer the chosen end connection.
            dt = clsObjectClass.objclsCommon.FillDataTable(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
            return dt;
        }

        /// <summary>
        /// Lists end connections in the current language (or LanguageID -1) whose IDs appear as
        /// attribute 111 values in NonDependentAttr for the selected valve type. When the selected
        /// type is 105, the list takes the end connections of types 101, 102, 103, 104 and 106
        /// instead. The first item is selected only when the list is not empty.
        /// </summary>
        public void FnSelEndConnection(ref System.Windows.Forms.ComboBox cmbBox)
        {
            if (!(Convert.ToInt16(clsObjectClass.objfrmSizingSelection.cboSelCalrivanValveType.SelectedValue) == 105))
            {
                sQuery = "SELECT EndConnection,EndConnectionID  FROM EndConnection_ref WHERE (LanguageID = " + clsObjectClass.objclmelvoLinVeriables.G_LanguageID + " OR LanguageID = -1 )  AND EndConnectionID IN (SELECT AttrvalueID FROM NonDependentAttr WHERE  AttributeID=111 AND ValveTypeID=" + clsObjectClass.objfrmSizingSelection.cboSelCalrivanValveType.SelectedValue + " ) ORDER BY Rank";
            }
            else
            {
                sQuery = "SELECT EndConnection,EndConnectionID  FROM EndConnection_ref WHERE (LanguageID = " + clsObjectClass.objclmelvoLinVeriables.G_LanguageID + " OR LanguageID = -1 )  AND EndConnectionID IN (SELECT AttrvalueID FROM NonDependentAttr WHERE  AttributeID=111 AND ValveTypeID IN (101,102,103,104,106) ) ORDER BY Rank";
            }
            clsObjectClass.objclsCommon.BindComboBox(ref cmbBox, clsObjectClass.objclsCommon.FillDataTable(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString));
            if (cmbBox.Items.Count > 0)
                cmbBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Same end connection list as FnSelEndConnection, but tied to the fixed ValveModelID 201
        /// instead of the selected valve type. The first item is selected when the combo has any
        /// items.
        /// </summary>
        public void FillSelEndConn(ref System.Windows.Forms.ComboBox cmbBox)
        {
            sQuery = "SELECT EndConnection,EndConnectionID  FROM EndConnection_ref WHERE (LanguageID = " + clsObjectClass.objclmelvoLinVeriables.G_LanguageID + " OR LanguageID = -1 )  AND EndConnectionID IN (SELECT AttrvalueID FROM NonDependentAttr WHERE ValveModelID=201 AND AttributeID=111 ) ORDER BY Rank";
            clsObjectClass.objclsCommon.BindComboBox(ref cmbBox, clsObjectClass.objclsCommon.FillDataTable(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString));
            if (cmbBox.Items.Count > 0)
                cmbBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Lists body designs except IDs 101 and 102, ordered by Rank. SelectedIndex is set to 0
        /// with no count check, so the query is expected to return at least one row; setting it on
        /// an empty combo throws.
        /// </summary>
        public void FillBodyDesign(ref System.Windows.Forms.ComboBox cmbBox)
        {
            sQuery = "SELECT BodyDesign,BodyDesignID  FROM BodyDesign_ref WHERE BodyDesignID NOT IN(101,102) AND (LanguageID = " + clsObjectClass.objclmelvoLinVeriables.G_LanguageID + " OR LanguageID = -1) ORDER BY Rank";
            clsObjectClass.objclsCommon.BindComboBox(ref cmbBox, clsObjectClass.objclsCommon.FillDataTable(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString));
            cmbBox.SelectedIndex = 0;
        }

        /// <summary>
        /// When the stored body design is 105, port types 101, 102 and 104 are left out; otherwise
        /// only 104 is. The first entry is selected, which assumes a non-empty result.
        /// </summary>
        public void FillPortType(ref System.Windows.Forms.ComboBox cmbBox)
        {
            if (ValveConfigStore.Instance().SelBodyDesignID == 105)
            {
                sQuery = "SELECT PortType,PortTypeID  FROM PortType_ref WHERE PortTypeID NOT IN(101,102,104) AND (LanguageID = " + clsObjectClass.objclmelvoLinVeriables.G_LanguageID + " OR LanguageID = -1) ORDER BY Rank";
            }
            else
            {
                sQuery = "SELECT PortType,PortTypeID  FROM PortType_ref WHERE PortTypeID<> 104 AND (LanguageID = " + clsObjectClass.objclmelvoLinVeriables.G_LanguageID + " OR LanguageID = -1) ORDER BY Rank";
            }
            clsObjectClass.objclsCommon.BindComboBox(ref cmbBox, clsObjectClass.objclsCommon.FillDataTable(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString));
            cmbBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Picks which trim types to hide from the stored port type and body design. Any/Any hides
        /// 100. Globe with Any, three-way or Other hides 100, 103 and 104. Plugged, or Any with
        /// three-way or Other, hides 100 and 104. Any/Diaphragm hides 100 to 103, and every other
        /// pair hides only 100. For example, Globe with Diaphragm falls through to the last case.
        /// </summary>
        public void FillTrimType(ref System.Windows.Forms.ComboBox cmbBox)
        {
            if ((ValveConfigStore.Instance().SelPortTypeID == (int)clmelvoLinVeriables.PortType.Any && ValveConfigStore.Instance().SelBodyDesignID == (int)clmelvoLinVeriables.BodyDesign.Any))
            {
                sQuery = "SELECT TrimType,TrimTypeID  FROM TrimType_ref WHERE TrimTypeID<>100 AND (LanguageID = " + clsObjectClass.objclmelvoLinVeriables.G_LanguageID + " OR LanguageID = -1) ORDER BY Rank";
            }
            else if ((ValveConfigStore.Instance().SelPortTypeID == (int)clmelvoLinVeriables.PortType.Globe && ValveConfigStore.Instance().SelBodyDesignID == (int)clmelvoLinVeriables.BodyDesign.Any))
            {
                sQuery = "SELECT TrimType,TrimTypeID  FROM TrimType_ref WHERE TrimTypeID NOT IN(100,103,104) AND (LanguageID = " + clsObjectClass.objclmelvoLinVeriables.G_LanguageID + " OR LanguageID = -1) ORDER BY Rank";
            }
            else if ((ValveConfigStore.Instance().SelPortTypeID == (int)clmelvoLinVeriables.PortType.Plugged && ValveConfigStore.Instance().SelBodyDesignID == (int)clmelvoLinVeriables.BodyDesign.Any))
            {
                sQuery = "SELECT TrimType,TrimTypeID  FROM TrimType_ref WHERE TrimTypeID NOT IN(100,104) AND (LanguageID = " + clsObjectClass.objclmelvoLinVeriables.G_LanguageID + " OR LanguageID = -1) ORDER BY Rank";
            }
            else if ((ValveConfigStore.Instance().SelPortTypeID == (int)clmelvoLinVeriables.PortType.Any && (ValveConfigStore.Instance().SelBodyDesignID == (int)clmelvoLinVeriables.BodyDesign.ThreeWayDiverting || ValveConfigStore.Instance().SelBodyDesignID == (int)clmelvoLinVeriables.BodyDesign.ThreeWayMixing || ValveConfigStore.Instance().SelBodyDesignID == (int)clmelvoLinVeriables.BodyDesign.Other)))
            {
                sQuery = "SELECT TrimType,TrimTypeID  FROM TrimType_ref WHERE TrimTypeID NOT IN(100,104) AND (LanguageID = " + clsObjectClass.objclmelvoLinVeriables.G_LanguageID + " OR LanguageID = -1) ORDER BY Rank";
            }
            else if ((ValveConfigStore.Instance().SelPortTypeID == (int)clmelvoLinVeriables.PortType.Globe && (ValveConfigStore.Instance().SelBodyDesignID == (int)clmelvoLinVeriables.BodyDesign.ThreeWayDiverting || ValveConfigStore.Instance().SelBodyDesignID == (int)clmelvoLinVeriables.BodyDesign.ThreeWayMixing || ValveConfigStore.Instance().SelBodyDesignID == (int)clmelvoLinVeriables.BodyDesign.Other)))
            {
                sQuery = "SELECT TrimType,TrimTypeID  FROM TrimType_ref WHERE TrimTypeID NOT IN(100,103,104) AND (LanguageID = " + clsObjectClass.objclmelvoLinVeriables.G_LanguageID + " OR LanguageID = -1) ORDER BY Rank";
            }
            else if ((ValveConfigStore.Instance().SelPortTypeID == (int)clmelvoLinVeriables.PortType.Plugged && (ValveConfigStore.Instance().SelBodyDesignID == (int)clmelvoLinVeriables.BodyDesign.ThreeWayDiverting || ValveConfigStore.Instance().SelBodyDesignID == (int)clmelvoLinVeriables.BodyDesign.ThreeWayMixing || ValveConfigStore.Instance().SelBodyDesignID == (int)clmelvoLinVeriables.BodyDesign.Other)))
            {
                sQuery = "SELECT TrimType,TrimTypeID  FROM TrimType_ref WHERE TrimTypeID NOT IN(100,104) AND (LanguageID = " + clsObjectClass.objclmelvoLinVeriables.G_LanguageID + " OR LanguageID = -1) ORDER BY Rank";
            }
            else if ((ValveConfigStore.Instance().SelPortTypeID == (int)clmelvoLinVeriables.PortType.Any && ValveConfigStore.Instance().SelBodyDesignID == (int)clmelvoLinVeriables.BodyDesign.Diaphragm))
            {
                sQuery = "SELECT TrimType,TrimTypeID  FROM TrimType_ref WHERE TrimTypeID NOT IN(100,101,102,103) AND (LanguageID = " + clsObjectClass.objclmelvoLinVeriables.G_LanguageID + " OR LanguageID = -1) ORDER BY Rank";
            }
            else
            {
                sQuery = "SELECT TrimType,TrimTypeID  FROM TrimType_ref WHERE TrimTypeID<>100 AND (LanguageID = " + clsObjectClass.objclmelvoLinVeriables.G_LanguageID + " OR LanguageID = -1) ORDER BY Rank";
            }

            clsObjectClass.objclsCommon.BindComboBox(ref cmbBox, clsObjectClass.objclsCommon.FillDataTable(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString));
            cmbBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Lists valve types in the current language or LanguageID -1, ordered by Rank. Since the
        /// WHERE clause holds no other condition, the missing parentheses around the OR do not
        /// change the rows returned. The first entry is selected.
        /// </summary>
        public void FillSelValveType(ref System.Windows.Forms.ComboBox cmbBox)
        {
            sQuery = "SELECT ValveType,ValveTypeID  FROM ValveType_ref WHERE LanguageID = " + clsObjectClass.objclmelvoLinVeriables.G_LanguageID + " OR LanguageID = -1 ORDER BY Rank";
            clsObjectClass.objclsCommon.BindComboBox(ref cmbBox, clsObjectClass.objclsCommon.FillDataTable(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString));
            cmbBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Binds EndConnection_L rows for valve type 101. These rows carry three ID columns
        /// (ValveModelID, ValveTypeID, EndConnectionID) rather than a text and ID pair. The first
        /// item is then selected.
        /// </summary>
        public void FillSelEndConnection(ref System.Windows.Forms.ComboBox cmbBox)
        {
            sQuery = "SELECT ValveModelID,ValveTypeID,EndConnectionID  FROM EndConnection_L WHERE ValveTypeID=101 ";
            clsObjectClass.objclsCommon.BindComboBox(ref cmbBox, clsObjectClass.objclsCommon.FillDataTable(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString));
            cmbBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Returns false when sc1 equals any of the other four captions after trimming and
        /// upper-casing, otherwise true. For example, " Flow" against "FLOW" gives false. A null
        /// argument makes Trim throw.
        /// </summary>
        public bool CheckCaptionName(string sc1, string sc2, string sc3, string sc4, string sc5)
        {
            if (sc1.Trim().ToUpper() == sc2.Trim().ToUpper() || sc1.Trim().ToUpper() == sc3.Trim().ToUpper() || sc1.Trim().ToUpper() == sc4.Trim().ToUpper() || sc1.Trim().ToUpper() == sc5.Trim().ToUpper())
                return false;
            else
                return true;
        }
        #region "AvailableMaterials"


        /// <summary>
        /// Returns the rows of dtMaterial that suit ValveModelID at the given temperatures,
        /// pressure and fluid type. iMaterialID picks the attribute: the BodyMaterials constant or
        /// 113 for seat material. For each row, the attribute table is joined with MaterialANSI and
        /// the temperature table to read a pressure table name, ANSI field and temperature limits,
        /// and then the row is tested. A row that throws is reported in a message box and left out,
        /// and the loop goes on to the next row.
        /// </summary>
        public DataTable AvailableMaterials(DataTable dtMaterial, DataTable dtAttributes, int ValveModelID, int iMaterialID, double dMAXTemp, double dMINTemp, double Pressure, int iFluidType)
        {
            string sTableName = string.Empty;
            string sMaxANSIField = string.Empty;
            int iMaxANSI = 0;
            double dMaxTemp = 0;
            double dMinTemp = 0;
            int iSeatMaterialID = 0;
            bool bAva = false;
            int Atributeid = 0;
            DataRow[] attr;
            string Atributeidcolname = "";
            string Atributecolname = "";
            string Atributetablename = "";
            DataTable dt = new DataTable();
            OleDbDataReader dr = null;
            // Clone copies only the schema, so kept rows are added with ImportRow and the input
            // table is not changed.
            dt = dtMaterial.Clone();
            if (dtMaterial.Rows.Count > 0)
            {
                foreach (DataRow dRow in dtMaterial.Rows)
                {
                    try
                    {
                        // Model ID 0 is the "Initial Calculation" entry, and the input table is
                        // returned unchanged as soon as the first row is reached. When dtMaterial
                        // has no rows, the empty clone is returned instead.
                        if (ValveModelID == 0)
                        {
                            return dtMaterial;
                        }
                        // Reset for every row so a table name or limit read for the previous
                        // material cannot carry over. An empty sTableName later means no pressure
                        // table applies, and only temperatures are checked.
                        bAva = false;
                        attr = null;
                        sTableName = string.Empty;
                        sMaxANSIField = string.Empty;
                        iMaxANSI = 0;
                        dMaxTemp = 0;
                        dMinTemp = 0;
                        iSeatMaterialID = 0;
                        // This check uses the global G_iBrandID. For any other brand no query runs
                        // and bAva stays false, so no row is kept and the result is an empty table
                        // with dtMaterial's columns.
                        if (clsObjectClass.objclmelvoLinVeriables.G_iBrandID == (int)clmelvoLinVeriables.e_Brand.Telbevo || clsObjectClass.objclmelvoLinVeriables.G_iBrandID == (int)clmelvoLinVeriables.e_Brand.Calrivan)
                        {
                            // attr is set only for these two IDs. Each case expects dtAttributes
                            // to hold a row with that AttributeColName, because attr[0] is read
                            // with no length check. A missing row throws and is caught by the
                            // per-row catch.
                            switch (iMaterialID)
                            {
                                case clmelvoLinVeriables.Attributes.BodyMaterials:
                                    attr = dtAttributes.Rows.Cast<DataRow>().Where(x => x["AttributeColName"].ToString() == objAttributes.BodyMaterial).ToArray();
                                    break;
                                case 113:
                                    attr = dtAttributes.Rows.Cast<DataRow>().Where(x => x["AttributeColName"].ToString() == "SeatMaterial").ToArray();
                                    break;
                            }
                            // These four values name the ID column, the display column and the
                            // table used to build the SQL below. Atributeid is the attribute ID
                            // that is matched in both the temperature table and MaterialANSI.
                            Atributeid = Convert.ToInt16(attr[0]["AttributeID"]);
                            Atributeidcolname = attr[0]["AttributeIDColName"].ToString();
                            Atributecolname = attr[0]["AttributeColName"].ToString();
                            Atributetablename = attr[0]["AttributeTableName"].ToString();

                            // Seat material picks its MaterialANSI table column by brand and
                            // model. Every other attribute uses the plain MaterialTableName column
                            // further down. The brand here is read from ValveConfigStore, not
                            // G_iBrandID. If it is neither of the two brands, sQuery is not
                            // reassigned and the previous text is executed.
                            if (iMaterialID == 113)
                            {

                                if (ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.Telbevo))
                                {
                                    if (ValveModelID == 0)
                                    {
                                        return dtMaterial;
                                    }

                                    // Models 110 and 248 use the same Gr1 query as models 101 to
                                    // 104. Limits in the temperature table apply when their
                                    // FluidTypeID equals iFluidType or is -1, which covers rows
                                    // valid for any fluid.
                                    if (ValveModelID == 110 || ValveModelID == 248)
                                    {
                                        sQuery = " SELECT  " + Atributecolname + ", MaterialTableNameGr1 as MaterialTableName, MaxANSI, MaxANSIField, " + "temperature.MaxTemp,  temperature.MinTemp," + Atributeidcolname;
                                        sQuery = sQuery + " FROM   " + Atributetablename + ", MaterialANSI, temperature ";
                                        sQuery = sQuery + " WHERE  " + Atributetablename + "." + Atributeidcolname + " = " + dRow[Atributeidcolname].ToString() + "  AND    " + Atributetablename + "." + Atributeidcolname + " = MaterialANSI.MaterialID  AND temperature.AttributeID=" + Atributeid.ToString() + " AND ( temperature.FluidTypeID= " + iFluidType.ToString() + " Or temperature.FluidTypeID=-1 )   AND temperature.AttributeValueID= " +
                                                    dRow[Atributeidcolname].ToString() + " AND    Materialansi.valveModelid = " + ValveModelID.ToString() + " AND Materialansi.AttributeID= " + Atributeid.ToString() + " AND  Materialansi.valveModelid= temperature.valveModelid ";
                                    }
                                    else
                                    {
                                        // Models 101 to 104 read MaterialTableNameGr1, 107 to 109
                                        // read Gr3, and 105 and 106 read Gr2. For a model ID not
                                        // listed, no case matches and sQuery keeps the text of an
                                        // earlier query.
                                        switch (ValveModelID)
                                        {
                                            case 101:
                                            case 102:
                                            case 103:
                                            case 104:
                                                sQuery = " SELECT  " + Atributecolname + ", MaterialTableNameGr1 as MaterialTableName, MaxANSI, MaxANSIField, " + "temperature.MaxTemp,  temperature.MinTemp," + Atributeidcolname;
                                                sQuery = sQuery + " FROM   " + Atributetablename + ", MaterialANSI, temperature ";
                                                sQuery = sQuery + " WHERE  " + Atributetablename + "." + Atributeidcolname + " = " + dRow[Atributeidcolname].ToString() + "  AND    " + Atributetablename + "." + Atributeidcolname + " = MaterialANSI.MaterialID  AND temperature.AttributeID=" + Atributeid.ToString() + " AND ( temperature.FluidTypeID= " + iFluidType.ToString() + " Or temperature.FluidTypeID=-1 )   AND temperature.AttributeValueID= " +
                                                            dRow[Atributeidcolname].ToString() + " AND    Materialansi.valveModelid = " + ValveModelID.ToString() + " AND Materialansi.AttributeID= " + Atributeid.ToString() + " AND  Materialansi.valveModelid= temperature.valveModelid ";
                                                break;
                                            case 107:
                                            case 108:
                                            case 109:
                                                sQuery = " SELECT  " + Atributecolname + ", MaterialTableNameGr3 as MaterialTableName, MaxANSI, MaxANSIField, " + "temperature.MaxTemp,  temperature.MinTemp," + Atributeidcolname;
                                                sQuery = sQuery + " FROM   " + Atributetablename + ", MaterialANSI, temperature ";
                                                sQuery = sQuery + " WHERE  " + Atributetablename + "." + Atributeidcolname + " = " + dRow[Atributeidcolname].ToString() + "  AND    " + Atributetablename + "." + Atributeidcolname + " = MaterialANSI.MaterialID  AND temperature.AttributeID=" + Atributeid.ToString() + " AND ( temperature.FluidTypeID= " + iFluidType.ToString() + " Or temperature.FluidTypeID=-1 )   AND temperature.AttributeValueID= " +
                                                            dRow[Atributeidcolname].ToString() + " AND    Materialansi.valveModelid = " + ValveModelID.ToString() + " AND Materialansi.AttributeID= " + Atributeid.ToString() + " AND  Materialansi.valveModelid= temperature.valveModelid ";
                                                break;
                                            case 105:
                                            case 106:
                                                sQuery = " SELECT  " + Atributecolname + ", MaterialTableNameGr2 as MaterialTableName, MaxANSI, MaxANSIField, " + "temperature.MaxTemp,  temperature.MinTemp," + Atributeidcolname;
                                                sQuery = sQuery + " FROM   " + Atributetablename + ", MaterialANSI, temperature ";
                                                sQuery = sQuery + " WHERE  " + Atributetablename + "." + Atributeidcolname + " = " + dRow[Atributeidcolname].ToString() + "  AND    " + Atributetablename + "." + Atributeidcolname + " = MaterialANSI.MaterialID  AND temperature.AttributeID=" + Atributeid.ToString() + " AND ( temperature.FluidTypeID= " + iFluidType.ToString() + " Or temperature.FluidTypeID=-1 )   AND temperature.AttributeValueID= " +
                                                            dRow[Atributeidcolname].ToString() + " AND    Materialansi.valveModelid = " + ValveModelID.ToString() + " AND Materialansi.AttributeID= " + Atributeid.ToString() + " AND  Materialansi.valveModelid= temperature.valveModelid ";
                                                break;
                                        }
                                    }
                                }
                                else if (ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.Calrivan))
                                {
                                    // Looks up whether seat material depends on other attributes
                                    // for the current valve series. The value "-1" means it has no
                                    // dependency, so the simple per-row query is used. Any other
                                    // value calls getDepQuery to restrict the IDs to those allowed
                                    // by the form's current selections.
                                    string sDepIDName = "";
                                    sQuery = "SELECT DependentAttrID FROM Dependency WHERE AttributeID = 113 AND ValveModelID = " + clsObjectClass.objclmelvoLinVeriables.iValveSeriesId;
                                    sDepIDName = (clsObjectClass.objclsCommon.GetQueryValue(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString)).ToString();

                                    if (sDepIDName == "-1")
                                    {
                                        sQuery = " SELECT  " + Atributecolname + ", MaterialTableNameCalrivan as MaterialTableName, MaxANSI, MaxANSIField, " + "temperature.MaxTemp,  temperature.MinTemp," + Atributeidcolname;
                                        sQuery = sQuery + " FROM   " + Atributetablename + ", MaterialANSI, temperature ";
                                        sQuery = sQuery + " WHERE  " + Atributetablename + "." + Atributeidcolname + " = " + dRow[Atributeidcolname].ToString() + "  AND    " + Atributetablename + "." + Atributeidcolname + " = MaterialANSI.MaterialID  AND temperature.AttributeID=" + Atributeid.ToString() + " AND ( temperature.FluidTypeID= " + iFluidType.ToString() + " Or temperature.FluidTypeID=-1 )   AND temperature.AttributeValueID= " +
                                                    dRow[Atributeidcolname].ToString() + " AND    Materialansi.valveModelid = " + ValveModelID.ToString() + " AND Materialansi.AttributeID= " + Atributeid.ToString() + " AND  Materialansi.valveModelid= temperature.valveModelid ";

                                    }
                                    else
                                    {
                                        // getDepQuery overwrites sQuery, so it must run before the
                                        // text below is built. If a needed combo has no selection
                                        // it returns an empty string. The query then ends in "IN "
                                        // and fails at ExecuteReader, and the catch shows the
                                        // error and drops the row.
                                        string strQuery = getDepQuery(113);
                                        sQuery = " SELECT  " + Atributecolname + ", MaterialTableNameCalrivan as MaterialTableName, MaxANSI, MaxANSIField, " + "temperature.MaxTemp,  temperature.MinTemp," + Atributeidcolname;
                                        sQuery = sQuery + " FROM   " + Atributetablename + ", MaterialANSI, temperature  WHERE ";
                                        // Unlike the other branches, this text does not filter the
                                        // attribute table by the current row's ID. The row is tied
                                        // in through temperature.AttributeValueID, a join to
                                        // SeatMaterial_ref, and the IN list from getDepQuery.
                                        sQuery = sQuery + " " + Atributetablename + "." + Atributeidcolname + " = MaterialANSI.MaterialID  AND temperature.AttributeID=" + Atributeid.ToString() + " AND ( temperature.FluidTypeID= " + iFluidType.ToString() + " Or temperature.FluidTypeID=-1 )  AND temperature.AttributeValueID= " + dRow[Atributeidcolname].ToString() + " AND Materialansi.valveModelid = " + ValveModelID.ToString() + " AND Materialansi.AttributeID= " + Atributeid.ToString() + " AND  Materialansi.valveModelid = temperature.valveModelid  AND temperature.AttributeValueID =SeatMaterial_ref.SeatMaterialID  AND " + Atributetablename + "." + Atributeidcolname + " IN " + strQuery;
                                    }
                                }

                            }
                            else
                            {
                                // Attributes other than seat material take limits only from
                                // temperature rows with FluidTypeID -1, so iFluidType does not
                                // narrow them.
                                sQuery = " SELECT  " + Atributecolname + ", MaterialTableName, MaxANSI, MaxANSIField, " + "temperature.MaxTemp,  temperature.MinTemp," + Atributeidcolname;
                                sQuery = sQuery + " FROM   " + Atributetablename + ", MaterialANSI, temperature ";
                                sQuery = sQuery + " WHERE  " + Atributetablename + "." + Atributeidcolname + " = " + dRow[Atributeidcolname].ToString() + "  AND    " + Atributetablename + "." + Atributeidcolname + " = MaterialANSI.MaterialID  AND temperature.AttributeID=" + Atributeid.ToString() + " AND ( temperature.FluidTypeID=-1 )   AND temperature.AttributeValueID= " +
                                            dRow[Atributeidcolname].ToString() + " AND    Materialansi.valveModelid = " + ValveModelID.ToString() + " AND Materialansi.AttributeID= " + Atributeid.ToString() + " AND  Materialansi.valveModelid= temperature.valveModelid ";
                            }
                            // The reader runs on the shared objOleDbConnInput connection, which
                            // this method never opens. ExecuteReader requires that connection to
                            // be open already, and only one reader can be open on it at a time.
                            cmd = new OleDbCommand();
                            cmd.CommandType = CommandType.Text;
                            cmd.CommandText = sQuery;
                            cmd.Connection = clmelvoLinVeriables.objclmelvoLinVariables.objOleDbConnInput;
                            dr = cmd.ExecuteReader();
                            // Each returned row overwrites the values read so far, so when several
                            // rows match, the last one wins. With no rows, sTableName stays empty
                            // and both limits stay 0. Such a material then passes only when both
                            // process temperatures are exactly 0.
                            while (dr.Read())
                            {
                                sTableName = dr["MaterialTableName"].ToString();
                                sMaxANSIField = dr["MaxANSIField"].ToString();
                                iMaxANSI = Convert.ToInt32(dr["MaxANSI"].ToString());
                                if (iMaterialID == 113)
                                {
                                    // This relies on the seat attribute's ID column being named
                                    // SeatMaterialID, since the column is read by that fixed name
                                    // and not through Atributeidcolname.
                                    iSeatMaterialID = Convert.ToInt32(dr["SeatMaterialID"].ToString());

                                    // For models 105 and 106 with seat 101, the table name gets a
                                    // size suffix: "4" when ValveSize is below 112, otherwise "6".
                                    // For example, table "X" at size 111 becomes "X4".
                                    if ((ValveModelID == 105 || ValveModelID == 106) && iSeatMaterialID == 101)
                                    {
                                        if (ValveConfigStore.Instance().ValveSize < 112)
                                        {
                                            sTableName = sTableName + "4";
                                        }
                                        else
                                        {
                                            sTableName = sTableName + "6";
                                        }
                                    }
                                }
                                // A null MaxTemp or MinTemp gives an empty string. The previous
                                // value is then kept, which is 0 from the per-row reset or a value
                                // from an earlier reader row.
                                if (!string.IsNullOrEmpty(dr["MaxTemp"].ToString()))
                                    dMaxTemp = Convert.ToDouble(dr["MaxTemp"].ToString());
                                if (!string.IsNullOrEmpty(dr["MinTemp"].ToString()))
                                    dMinTemp = Convert.ToDouble(dr["MinTemp"].ToString());
                            }
                            // ID 107 takes the body material path. The && operators bind tighter
                            // than ||, so only temperatures are checked when there is no table or
                            // when the rating standard is none of ANSI, DIN and ANSIB16. Otherwise
                            // the pressure at the maximum process temperature must also pass, and
                            // a failure sets the global bIsInvalid. This method only ever sets
                            // that flag to true and never clears it.
                            if (iMaterialID == 107) //bodymaterial
                            {
                                if (sTableName == "" || ValveConfigStore.Instance().RatingStdID != (int)clmelvoLinVeriables.e_RatingStd.ANSI && ValveConfigStore.Instance().RatingStdID != (int)clmelvoLinVeriables.e_RatingStd.DIN && ValveConfigStore.Instance().RatingStdID != (int)clmelvoLinVeriables.e_RatingStd.ANSIB16)
                                {
                                    if (dMINTemp >= dMinTemp && dMAXTemp <= dMaxTemp)
                                        bAva = true;
                                }
                                else
                                {
                                    if (InterploateTemperature(dMAXTemp, sTableName, sMaxANSIField, Pressure) && (dMINTemp >= dMinTemp && dMAXTemp <= dMaxTemp))
                                        bAva = true;
                                    else
                                        clsObjectClass.objclmelvoLinVeriables.bIsInvalid = true;
                                }
                            }
                            else if (iMaterialID == 113)
                            {
                                // The limits read from the temperature table are passed as MinTemp
                                // and MaxTemp. AvailableSeatMaterial may replace them with brand,
                                // series or size limits before comparing.
                                bAva = AvailableSeatMaterial(ValveModelID, iSeatMaterialID, sTableName, dMINTemp, dMAXTemp, dMinTemp, dMaxTemp, sMaxANSIField, Pressure, iFluidType);
                            }
                            else
                            {
                                if (dMINTemp >= dMinTemp && dMAXTemp <= dMaxTemp)
                                    bAva = true;
                            }
                        }
                        // The reader is closed after each row so that dr can be reused for the
                        // next material on the same connection. The catch closes it too when an
                        // exception left it open.
                        if (dr != null)
                            dr.Close();
                        if (bAva)
                            dt.ImportRow(dRow);
                    }
                    catch (System.Exception exp)
                    {
                        if (dr != null && !dr.IsClosed)
                            dr.Close();
                        // A message box appears for each failing row, so several failing materials
                        // produce several boxes in a row.
                        MessageBox.Show(exp.ToString());
                    }
                }
                // Cleanup runs only when dtMaterial had rows, because that is the only path that
                // creates the reader and command.
                if (dr != null)
                    dr.Dispose();
                dr = null;
                if (cmd != null)
                    cmd.Dispose();
                cmd = null;
            }

            return dt;

        }

        /// <summary>
        /// Builds a parenthesized subquery that lists the IDs of attribute iAttributeID allowed by
        /// the dependent attributes' current choices on the form. Each dependent column must equal
        /// the selected value or -1. It returns an empty string when a needed combo has no
        /// selection. It overwrites the shared sQuery, so callers must take the return value before
        /// building their own text.
        /// </summary>
        public string getDepQuery(int iAttributeID)
        {
            string sCol = "";
            string sColName = "";
            string sTableName = "";
            string sColAlias = "";
            DataTable dtDependentCol = new DataTable();
            DataTable dtAttrCol = new DataTable();

            sQuery = "SELECT  AttributeIDColName,AttributeColName FROM Attributes WHERE AttributeID IN ( SELECT DependentAttrID FROM Dependency WHERE AttributeID =" + iAttributeID.ToString() + " AND ValveModelID = " + clsObjectClass.objclmelvoLinVeriables.iValveSeriesId + ")";

            dtDependentCol = clsObjectClass.objclsCommon.FillDataTable(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString);

            // The attribute row is filtered again by ID with Select. When no row is found the
            // three names stay empty, and the Substring call below throws for an empty table name.
            sQuery = "SELECT AttributeID,AttributeColName,AttributeIDColName,AttributeColName,AttributeTableName FROM Attributes WHERE AttributeID=" + iAttributeID.ToString();
            dtAttrCol = clsObjectClass.objclsCommon.FillDataTable(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString);

            DataRow[] Row = dtAttrCol.Select("AttributeID = " + iAttributeID.ToString());
            if (Row != null && Row.Count() > 0)
            {
                sCol = Row[0]["AttributeIDColName"].ToString();
                sColName = Row[0]["AttributeColName"].ToString();
                sTableName = Row[0]["AttributeTableName"].ToString();
            }
            // The table name loses its last three characters and gains "L". For example,
            // "SeatMaterial_ref" becomes "SeatMaterial_L". The WHERE clause is left open for the
            // conditions added in the loop.
            sQuery = " ( SELECT " + sCol + " FROM " + sTableName.Substring(0, sTableName.Length - 3) + "L WHERE ";

            foreach (DataRow dr in dtDependentCol.Rows)
            {
                // The combo for the ValveModel attribute is named after ValveSeries, so the alias
                // is switched before looking it up. Controls.Find(...)[0] expects a control with
                // that name to exist, and a missing control throws.
                if (dr["AttributeColName"].ToString() == "ValveModel")
                    sColAlias = "ValveSeries";
                else
                    sColAlias = dr["AttributeColName"].ToString();



                // Brands other than these two add no condition for the dependent column. Their
                // subquery then filters only on ValveModelID.
                if (ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.Telbevo))
                {
                    if (((ComboBox)(clsObjectClass.objfrmSizingSelection.collapsiblePanel4.Controls.Find("cbo" + sColAlias, true)[0])).SelectedValue == null)
                        return "";

                    sQuery = sQuery + "(" + dr["AttributeIDColName"].ToString() + " = " + ((ComboBox)(clsObjectClass.objfrmSizingSelection.collapsiblePanel4.Controls.Find("cbo" + sColAlias, true)[0])).SelectedValue.ToString() + " OR " + dr["AttributeIDColName"].ToString() + "= -1 )  AND ";
                }

                else if (ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.Calrivan))
                {
                    // Same lookup for the other brand, using the "cboCalrivan" prefix inside
                    // collapsiblePanel5.
                    if (((ComboBox)(clsObjectClass.objfrmSizingSelection.collapsiblePanel5.Controls.Find("cboCalrivan" + sColAlias, true)[0])).SelectedValue == null)
                        return "";

                    sQuery = sQuery + "(" + dr["AttributeIDColName"].ToString() + " = " + ((ComboBox)(clsObjectClass.objfrmSizingSelection.collapsiblePanel5.Controls.Find("cboCalrivan" + sColAlias, true)[0])).SelectedValue.ToString() + " OR " + dr["AttributeIDColName"].ToString() + "= -1 )  AND ";
                }

            }
            // Each condition ends in " AND ", so this final ValveModelID test closes the chain.
            // For example, one dependent PressRating column gives "( SELECT id FROM x_L WHERE
            // (PressRatingID = 5 OR PressRatingID= -1 )  AND  ValveModelID = n)".
            sQuery = sQuery + " ValveModelID = " + clsObjectClass.objclmelvoLinVeriables.iValveSeriesId + ")";
            return sQuery;
        }


        /// <summary>
        /// Filters the candidate model rows built by PopValveModel, keeping each model that
        /// satisfies pressure, compliance and trim rules, capacity (its CV at least CalculatedCV),
        /// the temperature range and, where needed, one body material's pressure table. For the
        /// Calrivan brand, it then removes models that do not offer the selected end connection.
        /// Column 1 of every row is ValveModelID.
        /// </summary>
        public DataTable AvailableModels(DataTable dtModel, DataTable dtAttributes, double dMAXTemp, double dMINTemp, double Pressure, int iFluidType, int iTrimTypeID, double CalculatedCV)
        {
            string sTableName = string.Empty;
            double dMaxCV = 0;
            double dMaxTemp = 0;
            double dMinTemp = 0;
            string sMaxANSIField = string.Empty;
            int iMaxANSI = 0;
            bool bAva = false;
            DataTable dt = new DataTable();
            dt = dtModel.Clone();
            ArrayList materials = new ArrayList();
            DataTable temp = new DataTable();
            try
            {
                if (dtModel.Rows.Count > 0)
                {
                    foreach (DataRow dRow in dtModel.Rows)
                    {
                        // The "Initial Calculation" row (ID 0) is kept without any checks so it
                        // remains the first combo entry.
                        if (Convert.ToInt32(dRow[1].ToString()) == 0)
                        {

                            dt.ImportRow(dRow);
                            continue;

                        }

                        // A MaxPressure of 0 means no limit. Otherwise a model whose MaxPressure
                        // is below the process pressure is skipped; for example, 285 against 300
                        // drops the model. The value is rounded by Convert.ToInt32 for the zero
                        // test, so a stored 0.4 also counts as no limit.
                        if (Convert.ToInt32(dRow["MaxPressure"]) != 0 && Convert.ToDouble(dRow["MaxPressure"]) < Pressure)
                        {
                            continue;

                        }

                        // When NACE compliance ID 1 or fire-safe Yes is chosen, models 105 and 106
                        // are dropped.
                        if ((ValveConfigStore.Instance().NaceComplianceID == 1 || ValveConfigStore.Instance().FireSafeValveID == (int)clmelvoLinVeriables.e_FireSafe.Yes) && (Convert.ToInt32(dRow[1].ToString()) == 105 || Convert.ToInt32(dRow[1].ToString()) == 106))
                        {
                            continue;

                        }

                        // Models 110 and 248 are kept only when the trim type is Diaphragm.
                        if ((Convert.ToInt32(dRow[1].ToString()) == 110 || Convert.ToInt32(dRow[1].ToString()) == 248) && !(iTrimTypeID == (int)clmelvoLinVeriables.TrimType.Diaphragm))
                        {
                            continue;

                        }

                        // bAva and the material list are reset for every model so a pass or
                        // material from the previous model cannot carry over.
                        bAva = false;
                        materials.Clear();

                        // For Telbevo, the list holds every body material (attribute 107) that
                        // NondependentAttr offers for this model and that has a MaterialANSI row
                        // for it. The columns are read by position: ID, table name, MAXANSIField,
                        // MAXANSI.
                        if (ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.Telbevo))
                        {
                            sQuery = "SELECT BodyMaterial_Ref.BodyMaterialID, BodyMaterial_Ref.MaterialTableName, MaterialANSI.MAXANSIField, MaterialANSI.MAXANSI " + " FROM MaterialANSI, BodyMaterial_Ref " + " WHERE BodyMaterial_Ref.BodyMaterialID IN" + " (SELECT DISTINCT InnerTable.BodyMaterialID FROM Bodymaterial_Ref as InnerTable WHERE " + " InnerTable.BodyMaterialid IN " + " (SELECT NondependentAttr.AttrValueID FROM NondependentAttr WHERE NondependentAttr.valvemodelid =" + dRow[1].ToString() + " AND NondependentAttr.attributeid = 107) " + " AND languageid = " + clsObjectClass.objclmelvoLinVeriables.G_LanguageID + " ) " + " AND BodyMaterial_Ref.BodyMaterialID = MaterialANSI.MaterialID " + " AND MaterialANSI.ValveModelid = " + dRow[1].ToString() + " AND Materialansi.AttributeID= " + clmelvoLinVeriables.Attributes.BodyMaterials.ToString();
                            temp = clsObjectClass.objclsCommon.FillDataTable(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString);

                            int count = temp.Rows.Count;
                            for (int i = 0; i <= count - 1; i++)
                            {
                                Material material = new Material();
                                material.MaterialTableName = temp.Rows[i][1].ToString();
                                material.BodyMaterialId = Convert.ToInt32(temp.Rows[i][0]);
                                material.MaxANSIField = temp.Rows[i][2].ToString();
                                material.MaxANSI = Convert.ToInt32(temp.Rows[i][3]);
                                materials.Add(material);
                                material = null;
                            }
                        }
                        else
                        {
                            // For other brands, only these eleven model IDs load body materials.
                            // Any other model keeps an empty list and is later tested on CV and
                            // temperature alone.
                            if (Convert.ToInt16(dRow[1]) == 225 ||
                                                    Convert.ToInt16(dRow[1]) == 209 ||
                                                    Convert.ToInt16(dRow[1]) == 218 ||
                                                    Convert.ToInt16(dRow[1]) == 223 ||
                                                    Convert.ToInt16(dRow[1]) == 224 ||
                                                    Convert.ToInt16(dRow[1]) == 226 ||
                                                    Convert.ToInt16(dRow[1]) == 229 ||
                                                    Convert.ToInt16(dRow[1]) == 231 ||
                                                    Convert.ToInt16(dRow[1]) == 232 ||
                                                    Convert.ToInt16(dRow[1]) == 233 ||
                                                     Convert.ToInt16(dRow[1]) == 234)
                            {
                                // The dependency lookup returns -1 when body material depends on
                                // nothing for this model, and the plain material list is then
                                // used. Any other value limits the list through BodyMaterial_L
                                // with conditions built from the stored selections.
                                sQuery = "SELECT DependentAttrID FROM Dependency WHERE AttributeID = 107 AND ValveModelID = " + dRow[1].ToString();
                                int nBodyMat = Convert.ToInt16(clsObjectClass.objclsCommon.GetQueryValue(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString));

                                int count;
                                if (nBodyMat == -1)
                                {
                                    sQuery = "SELECT BodyMaterial_Ref.BodyMaterialID, BodyMaterial_Ref.MaterialTableName, MaterialANSI.MAXANSIField, MaterialANSI.MAXANSI " + " FROM MaterialANSI, BodyMaterial_Ref " + " WHERE BodyMaterial_Ref.BodyMaterialID IN" + " (SELECT DISTINCT InnerTable.BodyMaterialID FROM Bodymaterial_Ref as InnerTable WHERE " + " InnerTable.BodyMaterialid IN " + " (SELECT NondependentAttr.AttrValueID FROM NondependentAttr WHERE NondependentAttr.valvemodelid =" + dRow[1].ToString() + " AND NondependentAttr.attributeid = 107) " + " AND languageid = " + clsObjectClass.objclmelvoLinVeriables.G_LanguageID + " ) " + " AND BodyMaterial_Ref.BodyMaterialID = MaterialANSI.MaterialID " + " AND MaterialANSI.ValveModelid = " + dRow[1].ToString() + " AND Materialansi.AttributeID= " + clmelvoLinVeriables.Attributes.BodyMaterials.ToString();
                                }
                                else
                                {
                                    DataTable dtDependentCol = new DataTable();
                                    sQuery = " SELECT  AttributeIDColName,AttributeColName FROM Attributes WHERE AttributeID IN ( SELECT DependentAttrID FROM Dependency WHERE AttributeID =107 AND ValveModelID = " + dRow[1].ToString() + ")";
                                    dtDependentCol = clsObjectClass.objclsCommon.FillDataTable(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString);

                                    sQuery = "SELECT BodyMaterial_Ref.BodyMaterialID, BodyMaterial_Ref.MaterialTableName, MaterialANSI.MAXANSIField, MaterialANSI.MAXANSI " + " FROM MaterialANSI, BodyMaterial_Ref " + " WHERE BodyMaterial_Ref.BodyMaterialID IN" + " (SELECT DISTINCT InnerTable.BodyMaterialID FROM Bodymaterial_Ref as InnerTable WHERE " + " InnerTable.BodyMaterialid IN ";
                                    sQuery = sQuery + " (SELECT BodyMaterialId FROM BodyMaterial_L WHERE  ValveModelID = " + dRow[1].ToString() + "AND ";
                                    foreach (DataRow dr in dtDependentCol.Rows)
                                    {
                                        string sColAlias = "";
                                        int iColValue = 0;

                                        if (dr["AttributeColName"].ToString() == "ValveModel")
                                            sColAlias = "ValveSeries";
                                        else
                                            sColAlias = dr["AttributeColName"].ToString();

                                        // Only the ValveSize and PressRating columns take a stored
                                        // value. Any other dependent column leaves iColValue at 0,
                                        // which makes its condition "(col = 0 OR col = -1)".
                                        // Brands other than Calrivan add no conditions here.
                                        if (ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.Calrivan))
                                        {
                                            switch (sColAlias)
                                            {
                                                case "ValveSize":
                                                    iColValue = ValveConfigStore.Instance().ValveSize;
                                                    break;
                                                case "PressRating":
                                                    iColValue = ValveConfigStore.Instance().PressRatingID;
                                                    break;
                                            }
                                            sQuery = sQuery + "(" + dr["AttributeIDColName"].ToString() + " = " + iColValue.ToString() + " OR " + dr["AttributeIDColName"].ToString() + "= -1 )  AND ";
                                        }
                                    }
                                    // This closes both nested subqueries with the language filter
                                    // and joins the material rows to MaterialANSI for this model
                                    // and the BodyMaterials attribute.
                                    sQuery = sQuery + "  languageid = " + clsObjectClass.objclmelvoLinVeriables.G_LanguageID + " ))  " + " AND BodyMaterial_Ref.BodyMaterialID = MaterialANSI.MaterialID " + " AND MaterialANSI.ValveModelid = " + dRow[1].ToString() + " AND Materialansi.AttributeID= " + clmelvoLinVeriables.Attributes.BodyMaterials.ToString();
                                }
                                temp = clsObjectClass.objclsCommon.FillDataTable(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString);

                                count = temp.Rows.Count;
                                for (int i = 0; i <= count - 1; i++)
                                {
                                    Material material = new Material();
                                    material.MaterialTableName = temp.Rows[i][1].ToString();
                                    material.BodyMaterialId = Convert.ToInt32(temp.Rows[i][0]);
                                    material.MaxANSIField = temp.Rows[i][2].ToString();
                                    material.MaxANSI = Convert.ToInt32(temp.Rows[i][3]);
                                    materials.Add(material);
                                    material = null;
                                }
                            }
                        }
                        // Calrivan models with a material list are tried one material at a time,
                        // and the first material that passes keeps the model. If the list is
                        // empty, bAva stays false and the model is dropped.
                        if (ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.Calrivan))
                        {
                            if (Convert.ToInt16(dRow[1]) == 225 ||
                                Convert.ToInt16(dRow[1]) == 209 ||
                                Convert.ToInt16(dRow[1]) == 218 ||
                                Convert.ToInt16(dRow[1]) == 223 ||
                                Convert.ToInt16(dRow[1]) == 224 ||
                                Convert.ToInt16(dRow[1]) == 226 ||
                                Convert.ToInt16(dRow[1]) == 229 ||
                                Convert.ToInt16(dRow[1]) == 231 ||
                                Convert.ToInt16(dRow[1]) == 232 ||
                                Convert.ToInt16(dRow[1]) == 233 ||
                                 Convert.ToInt16(dRow[1]) == 234)
                            {

                                for (int i = 0; i <= materials.Count - 1; i++)
                                {
                                    sTableName = ((Material)materials[i]).MaterialTableName;
                                    if (ValveConfigStore.Instance().SelValveTypeID == (int)clmelvoLinVeriables.SelValveType.Butterfly)
                                        dMaxCV = Convert.ToDouble(dRow["MaxCV"].ToString());
                                    else
                                        dMaxCV = Convert.ToDouble(dRow["MaxCV"].ToString());

                                    dMaxTemp = Convert.ToDouble(dRow["MaxDesignTemp"].ToString());
                                    dMinTemp = Convert.ToDouble(dRow["MinTemp"].ToString());
                                    iMaxANSI = ((Material)materials[i]).MaxANSI;
                                    sMaxANSIField = ((Material)materials[i]).MaxANSIField;
                                    // && binds tighter than ||. With no pressure table, or a
                                    // rating standard other than ANSI, DIN and ANSIB16, only CV
                                    // and temperature are checked. For example, CalculatedCV 120
                                    // against MaxCV 150 with process 20 to 300 inside model limits
                                    // -20 to 400 passes. Otherwise InterploateTemperature must
                                    // also pass for this material's ANSI field.
                                    if (sTableName == "" || ValveConfigStore.Instance().RatingStdID != (int)clmelvoLinVeriables.e_RatingStd.ANSI && ValveConfigStore.Instance().RatingStdID != (int)clmelvoLinVeriables.e_RatingStd.DIN && ValveConfigStore.Instance().RatingStdID != (int)clmelvoLinVeriables.e_RatingStd.ANSIB16)
                                    {
                                        if (dMaxCV >= CalculatedCV && (dMINTemp >= dMinTemp && dMAXTemp <= dMaxTemp))
                                            bAva = true;
                                    }
                                    else
                                    {
                                        if (ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.Calrivan))
                                        {
                                            if (InterploateTemperature(dMAXTemp, sTableName, sMaxANSIField, Pressure) && (dMaxCV >= CalculatedCV && (dMINTemp >= dMinTemp && dMAXTemp <= dMaxTemp)))
                                                bAva = true;
                                        }
                                        else
                                        {
                                            bAva = true;
                                        }
                                    }
                                    if (bAva)
                                    {
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                // Other Calrivan models have no material list and pass on CV and
                                // the temperature range alone.
                                dMaxCV = Convert.ToDouble(dRow["MaxCV"].ToString());
                                dMaxTemp = Convert.ToDouble(dRow["MaxDesignTemp"].ToString());
                                dMinTemp = Convert.ToDouble(dRow["MinTemp"].ToString());

                                if (dMaxCV >= CalculatedCV && (dMINTemp >= dMinTemp && dMAXTemp <= dMaxTemp))
                                    bAva = true;
                            }
                        }
                        else
                        {
                            // Telbevo, and any brand that is neither of the two, loop over the
                            // materials. A brand that is neither always has an empty list, so its
                            // models are dropped. The CV column depends on trim: V_Control uses
                            // TrimVCtrlCV, Segmetned_Segmetned uses TrimSegCV, and every other
                            // trim uses MaxCV.
                            for (int i = 0; i <= materials.Count - 1; i++)
                            {
                                sTableName = ((Material)materials[i]).MaterialTableName;
                                if (iTrimTypeID == (int)clmelvoLinVeriables.TrimType.Segmetned)
                                    dMaxCV = Convert.ToDouble(dRow["MaxCV"].ToString());
                                else if (iTrimTypeID == (int)clmelvoLinVeriables.TrimType.V_Control)
                                    dMaxCV = Convert.ToDouble(dRow["TrimVCtrlCV"].ToString());
                                else if (iTrimTypeID == (int)clmelvoLinVeriables.TrimType.Segmetned_Segmetned)
                                    dMaxCV = Convert.ToDouble(dRow["TrimSegCV"].ToString());
                                else
                                    dMaxCV = Convert.ToDouble(dRow["MaxCV"].ToString());

                                dMaxTemp = Convert.ToDouble(dRow["MaxDesignTemp"].ToString());
                                dMinTemp = Convert.ToDouble(dRow["MinTemp"].ToString());
                                iMaxANSI = ((Material)materials[i]).MaxANSI;
                                sMaxANSIField = ((Material)materials[i]).MaxANSIField;
                                // For non-steam fluids with a pressure table and a rating standard
                                // other than Other, Telbevo must pass the interpolation check and
                                // other brands are accepted outright. Steam is checked on CV and
                                // temperature only.
                                if (iFluidType != (int)clmelvoLinVeriables.e_FluidType.Steam)
                                {
                                    if (sTableName == "" || ValveConfigStore.Instance().RatingStdID == (int)clmelvoLinVeriables.e_RatingStd.Other)
                                    {
                                        if (dMaxCV >= CalculatedCV && (dMINTemp >= dMinTemp && dMAXTemp <= dMaxTemp))
                                            bAva = true;
                                    }
                                    else
                                    {
                                        if (ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.Telbevo))
                                        {
                                            if (InterploateTemperature(dMAXTemp, sTableName, sMaxANSIField, Pressure) && (dMaxCV >= CalculatedCV && (dMINTemp >= dMinTemp && dMAXTemp <= dMaxTemp)))
                                                bAva = true;
                                        }
                                        else
                                        {
                                            bAva = true;
                                        }
                                    }

                                }
                                else if (iFluidType == (int)clmelvoLinVeriables.e_FluidType.Steam)
                                {
                                    if (dMaxCV >= CalculatedCV && (dMINTemp >= dMinTemp && dMAXTemp <= dMaxTemp))
                                        bAva = true;
                                }

                                // The first passing material ends the loop so the remaining
                                // materials are not queried.
                                if (bAva)
                                {
                                    break;
                                }


                                // When a material fails, models 107 to 109 at a pressure of 2200
                                // or less, and 105 or 106 at 1000 or less, are re-tested on CV and
                                // temperature alone. For example, model 107 at 1500 whose pressure
                                // table check failed is still kept when CV and temperature fit.
                                if (Convert.ToInt32(dRow[1].ToString()) == 107 || Convert.ToInt32(dRow[1].ToString()) == 108 || Convert.ToInt32(dRow[1].ToString()) == 109)
                                {
                                    if (Pressure <= 2200)
                                    {
                                        if (dMaxCV >= CalculatedCV && (dMINTemp >= dMinTemp && dMAXTemp <= dMaxTemp))
                                            bAva = true;
                                    }
                                }
                                else if (Convert.ToInt32(dRow[1].ToString()) == 105 || Convert.ToInt32(dRow[1].ToString()) == 106)
                                {
                                    if (Pressure <= 1000)
                                    {
                                        if (dMaxCV >= CalculatedCV && (dMINTemp >= dMinTemp && dMAXTemp <= dMaxTemp))
                                            bAva = true;
                                    }
                                }
                            }
                        }
                        if (bAva)
                        {
                            dt.ImportRow(dRow);
                        }
                        // temp is disposed once per model, and the next model receives a fresh
                        // table from FillDataTable.
                        temp.Dispose();
                    }
                }


                //build the query to filter records according to endconnection


                DataTable dtRows = new DataTable();
                // Runs only for Calrivan with an end connection selected. fn_FilterModel lists the
                // models offering that end connection for the selected valve type, and each kept
                // model (other than ID 0) that is missing from that list is gathered into an IN
                // clause and removed.
                if ((ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.Calrivan)) && (clsObjectClass.objfrmSizingSelection.cboSelCalrivanEndConnection.SelectedValue != null))
                {
                    string sValveModelId = "ValveModelID IN (";
                    bool bFound = false;
                    DataTable dtRow = new DataTable();
                    dtRows = fn_FilterModel(Convert.ToInt16(clsObjectClass.objfrmSizingSelection.cboSelCalrivanEndConnection.SelectedValue));
                    foreach (DataRow sRow in dt.Rows)
                    {
                        if (sRow[1].ToString() == "0")
                        {
                            continue;
                        }
                        else
                        {
                            // bFound is left false when the list is empty, so with no rows from
                            // fn_FilterModel every model except the ID 0 row is removed.
                            foreach (DataRow ddRow in dtRows.Rows)
                            {
                                if (ddRow[1].ToString() == sRow[1].ToString())
                                {
                                    bFound = true;
                                    break;
                                }
                                else
                                {
                                    bFound = false;
                                }
                            }
                            if (bFound == false)
                            {
                                sValveModelId = sValveModelId + sRow[1].ToString() + ",";
                            }
                        }
                    }
                    // The trailing comma is cut before closing the list. For example,
                    // "ValveModelID IN (231,240," becomes "ValveModelID IN (231,240)". Select
                    // needs dt to have a column named ValveModelID.
                    if (sValveModelId != "ValveModelID IN (")
                    {
                        sValveModelId = sValveModelId.Substring(0, sValveModelId.Length - 1);
                        DataRow[] dr = dt.Select(sValveModelId + ")");
                        for (int j = 0; j < dr.Length; j++)
                            dt.Rows.Remove(dr[j]);
                    }
                }

            }
            catch (System.Exception exc)
            {
                // On any error the message names this method, and the rows gathered so far are
                // still returned.
                frmMsgBox.Show("clsSizing: AvailableModels()- " + exc.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            materials.Clear();
            materials = null;
            return dt;
        }
        /// <summary>
        /// Loads candidate models for one company and product type whose stored range holds both
        /// temperatures. Steam uses MaxSteamTemp and MaxSteamPressure, and other fluids use
        /// MaxDesignTemp and MaxDesignPressure. It adds selection filters, puts "Initial
        /// Calculation" first, filters the rows through AvailableModels and binds the result. For a
        /// brand that is neither of the two, no SELECT is built and the later filters are appended
        /// to whatever sQuery already held.
        /// </summary>
        public void PopValveModel(int CompanyId, ref System.Windows.Forms.ComboBox cmbBox, DataTable dtAttributes, double MaxTemp, double MinTemp, double Pressure, int iFluidTypeID, int iTrimTypeID, double CalculatedCV)
        {
            DataRow dr;
            int iProdutct = 0;
            if (ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.Telbevo))
                iProdutct = (int)clmelvoLinVeriables.e_ProductType.Telbevo;
            else if (ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.Calrivan))
                iProdutct = (int)clmelvoLinVeriables.e_ProductType.Calrivan;


            // The maximum is rounded to one decimal and the minimum is raised to the next whole
            // number. For example, 350.46 becomes 350.5 and -20.4 becomes -20. These rounded
            // values also go into AvailableModels.
            MaxTemp = Math.Round(MaxTemp, 1);
            MinTemp = Math.Ceiling(MinTemp);

            if (ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.Telbevo))
            {
                if (!(iFluidTypeID == (int)clmelvoLinVeriables.e_FluidType.Steam))
                    sQuery = "SELECT ValveModel,ValveModelID, MaxDesignTemp, MaxCV,TrimVCtrlCV,TrimSegCV, MinTemp,BodyDesignID,PortTypeID,MaxDesignPressure as MaxPressure FROM ValveModel_Ref " + " WHERE CompanyID = " + CompanyId + " AND ProductTypeId = " + iProdutct.ToString() + " AND (" + MaxTemp + " BETWEEN MinTemp AND MaxDesignTemp) AND (" + MinTemp + " BETWEEN MinTemp AND MaxDesignTemp)";
                else
                {
                    sQuery = "SELECT ValveModel,ValveModelID, MaxDesignTemp, MaxCV,TrimVCtrlCV,TrimSegCV, MinTemp,BodyDesignID,PortTypeID,MaxSteamPressure as MaxPressure FROM ValveModel_Ref " + " WHERE CompanyID = " + CompanyId + " AND ProductTypeId = " + iProdutct.ToString() + " AND (" + MaxTemp + " BETWEEN MinTemp AND MaxSteamTemp) AND (" + MinTemp + " BETWEEN MinTemp AND MaxSteamTemp)";
                }
            }
            else if (ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.Calrivan))
            {
                if (!(iFluidTypeID == (int)clmelvoLinVeriables.e_FluidType.Steam))
                    sQuery = "SELECT ValveModel,ValveModelID, MaxDesignTemp, MaxCV,TrimVCtrlCV,TrimSegCV, MinTemp,BodyDesignID,PortTypeID,MaxDesignPressure as MaxPressure FROM ValveModel_Ref " + " WHERE CompanyID = " + CompanyId + " AND ProductTypeId = " + iProdutct.ToString() + " AND (" + MaxTemp + " BETWEEN MinTemp AND MaxDesignTemp) AND (" + MinTemp + " BETWEEN MinTemp AND MaxDesignTemp)";
                else
                {
                    sQuery = "SELECT ValveModel,ValveModelID, MaxDesignTemp, MaxCV,TrimVCtrlCV,TrimSegCV, MinTemp,BodyDesignID,PortTypeID,MaxSteamPressure as MaxPressure FROM ValveModel_Ref " + " WHERE CompanyID = " + CompanyId + " AND ProductTypeId = " + iProdutct.ToString() + " AND (" + MaxTemp + " BETWEEN MinTemp AND MaxSteamTemp) AND (" + MinTemp + " BETWEEN MinTemp AND MaxSteamTemp)";
                }
            }




            // Telbevo narrows by body design and port type unless each is Any. Trim NA forces
            // PortTypeID 102, and trim Diaphragm forces BodyDesignID 105. Other brands narrow only
            // by valve type.
            if (ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.Telbevo))
            {
                if (!(ValveConfigStore.Instance().SelBodyDesignID == (int)clmelvoLinVeriables.BodyDesign.Any))
                    sQuery = sQuery + "  AND BodyDesignID = " + ValveConfigStore.Instance().SelBodyDesignID;
                if (!(ValveConfigStore.Instance().SelPortTypeID == (int)clmelvoLinVeriables.PortType.Any))
                    sQuery = sQuery + " AND PortTypeID = " + ValveConfigStore.Instance().SelPortTypeID;
                if (ValveConfigStore.Instance().SelTrimTypeID == (int)clmelvoLinVeriables.TrimType.NA)
                    sQuery += " AND PortTypeID=102 ";
                if (ValveConfigStore.Instance().SelTrimTypeID == (int)clmelvoLinVeriables.TrimType.Diaphragm)
                {
                    sQuery += "  AND BodyDesignID = 105";
                }
            }
            else
            {
                if (!(ValveConfigStore.Instance().SelValveTypeID == (int)clmelvoLinVeriables.SelValveType.Any))
                    sQuery = sQuery + "  AND ValveTypeID = " + ValveConfigStore.Instance().SelValveTypeID;
            }

            sQuery += " ORDER BY ValveModel ";

            DataTable dt = clsObjectClass.objclsCommon.FillDataTable(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
            dr = dt.NewRow();
            dr["ValveModel"] = "Initial Calculation";
            dr["ValveModelID"] = 0;
            dt.Rows.InsertAt(dr, 0);
            // The binding is cleared before filtering, and DisplayMember and ValueMember are set
            // before DataSource. The combo is bound to a copy of the table, so disposing dt below
            // does not affect the bound rows.
            cmbBox.DataSource = null;
            dt = AvailableModels(dt, dtAttributes, MaxTemp, MinTemp, Pressure, iFluidTypeID, iTrimTypeID, CalculatedCV);
            cmbBox.DataSource = null;
            cmbBox.DisplayMember = "ValveModel";
            cmbBox.ValueMember = "ValveModelID";
            cmbBox.DataSource = dt.Copy();
            dr = null;
            dt.Dispose();
            dt = null;
        }
        #endregion

        #region "Available ANSI"
        /// <summary>
        /// Returns the rating rows of dtANSI that the body material's pressure table allows at this
        /// temperature and pressure. The input table is returned unchanged for ChromiumMolySteel or
        /// model ID 0. Otherwise each row is turned into candidate ANSI column names according to
        /// the rating standard, and the row is kept when the material table has such a column and
        /// InterploateTemperature passes for it.
        /// </summary>
        public DataTable AvailableANSI(DataTable dtANSI, int ValveModelID, int RatingStdID, int BodyMaterialID, double Temperature, double Pressure)
        {

            string sTableName = string.Empty;
            string sRatingName = string.Empty;
            string sMaxANSIField = string.Empty;
            bool bAvaliableValue = false;
            OleDbDataReader dr;
            ArrayList arrValuesToBeChecked = new ArrayList();
            DataTable dt = new DataTable();


            //remove the unwanted ANSI ratings from the Data table, based on model and body material 
            if (BodyMaterialID == (int)clmelvoLinVeriables.e_BodyMaterial.ChromiumMolySteel)
            {
                arrValuesToBeChecked = null;
                dt.Dispose();
                dt = null;
                dr = null;
                return dtANSI;
            }

            dt = dtANSI.Clone();
            if (ValveModelID == 0)
            {
                arrValuesToBeChecked = null;
                dt.Dispose();
                dt = null;
                dr = null;
                return dtANSI;
            }
            else
            {
                try
                {
                    if (clsObjectClass.objclmelvoLinVeriables.G_iBrandID == (int)clmelvoLinVeriables.e_Brand.Telbevo || clsObjectClass.objclmelvoLinVeriables.G_iBrandID == (int)clmelvoLinVeriables.e_Brand.Calrivan)
                    {
                        // The material table name is looked up for these two brands. For any other
                        // brand sQuery keeps whatever a previous call left in it.
                        sQuery = "SELECT BodyMaterial, MaterialTableName, MaxANSI, MaxANSIField " + " FROM BodyMaterial_Ref, MaterialANSI " + " WHERE BodyMaterial_Ref.BodyMaterialID = " + BodyMaterialID + " " + " AND BodyMaterial_Ref.BodyMaterialID = MaterialANSI.MaterialID " + " AND MaterialANSI.valveModelid = " + ValveModelID.ToString() + " AND Materialansi.AttributeID= " + clmelvoLinVeriables.Attributes.BodyMaterials.ToString();
                    }
                    // When several MaterialANSI rows match, the last table name read wins. With no
                    // row, sTableName stays empty and the "SELECT Top 1 * FROM" queries below
                    // fail, which the empty catch hides.
                    cmd = new OleDbCommand();
                    cmd.CommandType = CommandType.Text;
                    cmd.CommandText = sQuery;
                    cmd.Connection = clmelvoLinVeriables.objclmelvoLinVariables.objOleDbConnInput;
                    dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        sTableName = dr["MaterialTableName"].ToString();
                    }
                    dr.Close();
                    cmd.Dispose();
                    foreach (DataRow dRow in dtANSI.Rows)
                    {
                        int p = 0;
                        bAvaliableValue = false;
                        arrValuesToBeChecked.Clear();
                        //filters the valid flanges and ratings for selected sealing material
                        //based on Rating Standard
                        if (RatingStdID == (int)clmelvoLinVeriables.e_RatingStd.DIN)
                        {
                            // The first three characters of RatingPrintDesc are dropped, and the
                            // rest is matched against the DIN column of ANSI_DIN through the
                            // positional "?" parameter. Series 240 to 247 keep the DIN value with
                            // a "PN" prefix. Other series take the mapped ANSI value with an
                            // "ANSI" prefix. OtherSC rows read nothing.
                            sRatingName = dRow["RatingPrintDesc"].ToString().Substring(3);
                            if (ValveConfigStore.Instance().ValveSeriesID >= 240 && ValveConfigStore.Instance().ValveSeriesID <= 247)
                            {
                                sQuery = "SELECT DIN FROM ANSI_DIN WHERE DIN = ?";
                            }
                            else
                                sQuery = "SELECT ANSI FROM ANSI_DIN WHERE DIN = ?";
                            cmd = new OleDbCommand();
                            cmd.CommandType = CommandType.Text;
                            cmd.CommandText = sQuery;
                            cmd.Connection = clmelvoLinVeriables.objclmelvoLinVariables.objOleDbConnInput;
                            cmd.Parameters.AddWithValue("@DIN", sRatingName);
                            dr = cmd.ExecuteReader();
                            if (!(Convert.ToInt32(dRow["RatingID"]) == (int)clmelvoLinVeriables.RatingSC.OtherSC))
                            {
                                while (dr.Read())
                                {
                                    if (ValveConfigStore.Instance().ValveSeriesID >= 240 && ValveConfigStore.Instance().ValveSeriesID <= 247)
                                    {
                                        sRatingName = "PN" + sRatingName;
                                    }
                                    else
                                        sRatingName = "ANSI" + dr["ANSI"].ToString();
                                    arrValuesToBeChecked.Add(sRatingName);
                                }
                            }
                            dr.Close();
                            cmd.Dispose();
                        }
                        //If ANSI, then get only ANSI flanges
                        else if (RatingStdID == (int)clmelvoLinVeriables.e_RatingStd.ANSI)
                        {
                            if (!(Convert.ToInt32(dRow["RatingID"]) == (int)clmelvoLinVeriables.RatingSC.OtherSC))
                            {
                                // The ANSI column name is formed as "ANSI" plus the print
                                // description and then normalized. For example, "600 SPCL" becomes
                                // "ANSI600SC" through GetStandardRatingName.
                                sRatingName = "ANSI" + dRow["RatingPrintDesc"].ToString();
                                sRatingName = GetStandardRatingName(sRatingName);
                                arrValuesToBeChecked.Add(sRatingName);
                            }
                        }
                        else if (RatingStdID == (int)e_RatingStd.ANSIB16 || RatingStdID == (int)e_RatingStd.ANSI16A || RatingStdID == (int)e_RatingStd.ANSI16B)
                        {
                            if (!(Convert.ToInt32(dRow["RatingID"]) == (int)clmelvoLinVeriables.RatingSC.OtherSC))
                            {
                                sRatingName = "ANSI" + dRow["RatingPrintDesc"].ToString();
                                sRatingName = GetStandardRatingName(sRatingName);
                                arrValuesToBeChecked.Add(sRatingName);
                            }
                        }
                        // With several candidates, each is tried in turn against the first row of
                        // the material table. "ANSI4000PSIG" is accepted when the table has an
                        // ANSI1600 column and is then checked as ANSICL1600. The first candidate
                        // that passes imports the row and ends the search.
                        if (arrValuesToBeChecked.Count > 1)
                        {
                            while (p < arrValuesToBeChecked.Count)
                            {
                                sQuery = "SELECT Top 1 *  FROM " + sTableName;
                                DataTable dat = clsObjectClass.objclsCommon.FillDataTable(sQuery, clmelvoLinVeriables.objclmelvoLinVariables.objOleDbConnInput);
                                if (dat.Columns.Contains(arrValuesToBeChecked[p].ToString()) || arrValuesToBeChecked[p].ToString().ToUpper() == "ANSI4000PSIG" && dat.Columns.Contains("ANSI1600"))
                                {
                                    string sANSI;
                                    if (arrValuesToBeChecked[p].ToString().ToUpper() == "ANSI4000PSIG")
                                    {
                                        sANSI = "ANSICL1600";
                                    }
                                    else
                                    {
                                        sANSI = arrValuesToBeChecked[p].ToString();
                                    }

                                    if (InterploateTemperature(Temperature, sTableName, sANSI, Pressure))
                                    {
                                        dt.ImportRow(dRow);
                                        bAvaliableValue = true;
                                        break;
                                    }
                                }
                                p += 1;
                                dat.Dispose();
                                dat = null;
                            }
                        }
                        else if (arrValuesToBeChecked.Count == 1)
                        {
                            // A single candidate follows the same column test. The 4000 psig case
                            // also requires a table name. Other names are checked unless there is
                            // no table name and the rating standard is Other.
                            sQuery = "SELECT Top 1 *  FROM " + sTableName;
                            DataTable dat = clsObjectClass.objclsCommon.FillDataTable(sQuery, clmelvoLinVeriables.objclmelvoLinVariables.objOleDbConnInput);
                            if (dat.Columns.Contains(arrValuesToBeChecked[p].ToString()) || arrValuesToBeChecked[p].ToString().ToUpper() == "ANSI4000PSIG" && dat.Columns.Contains("ANSI1600"))
                            {
                                if (arrValuesToBeChecked[p].ToString().ToUpper() == "ANSI4000PSIG")
                                {
                                    if (sTableName != "")
                                    {
                                        if (InterploateTemperature(Temperature, sTableName, "ANSICL1600", Pressure))
                                            dt.ImportRow(dRow);
                                    }
                                }
                                else
                                {
                                    if (sTableName != "" || ValveConfigStore.Instance().RatingStdID != (int)clmelvoLinVeriables.e_RatingStd.Other)
                                    {
                                        if (InterploateTemperature(Temperature, sTableName, arrValuesToBeChecked[p].ToString(), Pressure))
                                            dt.ImportRow(dRow);
                                    }
                                }
                            }
                        }
                        else if (Convert.ToInt32(dRow["RatingID"]) == (int)clmelvoLinVeriables.RatingSC.OtherSC)
                        {
                            dt.ImportRow(dRow);
                        }
                        else
                        {
                            dt = dtANSI;
                            break;
                        }
                    }
                    // Any exception is swallowed, and the rows imported up to that point are
                    // returned. The flag written to the console is the one from the last row
                    // processed.
                    dr.Dispose();
                }
                catch (System.Exception)
                {
                }

                Console.Write(bAvaliableValue);
                arrValuesToBeChecked.Clear();
                dr = null;
                arrValuesToBeChecked = null;
                return dt;
            }
        }
        #endregion

        #region Functions
        /// <summary>
        /// Removes all spaces, then replaces a trailing "SPCL" with "SC". For example, "ANSI 600
        /// SPCL" becomes "ANSI600SPCL" and then "ANSI600SC". The last four characters are cut
        /// whenever "SPCL" occurs anywhere in the name.
        /// </summary>
        internal string GetStandardRatingName(string RatingName)
        {
            if (RatingName.Contains(' '))
                RatingName = RatingName.Replace(" ", "");

            if (RatingName.Contains("SPCL"))
            {
                RatingName = RatingName.Substring(0, RatingName.Length - 4);
                RatingName += "SC";
            }

            return RatingName;
        }




        /// <summary>
        /// Reads the nearest rows at or below and at or above dTemperature from the material
        /// table's sANSI column. It passes both temperatures and pressures to
        /// Sizing_GetDataFromDatabase.Interpolate and returns true when dPressure is at most the
        /// result. An exact temperature match is returned by both queries, so the bracket collapses
        /// to one point. A temperature outside the table gives false, and an error shows a message
        /// box and returns false.
        /// </summary>
        public static bool InterploateTemperature(double dTemperature, string sMaterialTableName, string sANSI, double dPressure)
        {
            DataTable dtValues = null;
            DataTable dtValues2 = null;
            string sQuery = string.Empty;
            double dTempMin = 0, dPressureMin = 0, dTempMax = 0, dPressureMax = 0, dPressureResult = 0;
            bool bAvaliable = false;

            try
            {
                // The table and column names are joined into the SQL text, so sANSI must be an
                // existing column of sMaterialTableName. The pressure is read from column index 1
                // of each result.
                sQuery = "SELECT top 1 TempF, " + sANSI + " FROM " + sMaterialTableName + " WHERE Tempf <= " + dTemperature.ToString() + " ORDER BY TempF DESC ";
                dtValues = clsObjectClass.objclsCommon.FillDataTable(sQuery, clmelvoLinVeriables.objclmelvoLinVariables.sInputConnString);

                sQuery = " SELECT top 1 TempF, " + sANSI + " FROM " + sMaterialTableName + " WHERE Tempf >= " + dTemperature.ToString() + " ORDER BY TempF ASC ";
                dtValues2 = clsObjectClass.objclsCommon.FillDataTable(sQuery, clmelvoLinVeriables.objclmelvoLinVariables.sInputConnString);

                if ((dtValues != null) && dtValues.Rows.Count != 0)
                {
                    dTempMin = Convert.ToDouble(dtValues.Rows[0][0].ToString());
                    dPressureMin = Convert.ToDouble(dtValues.Rows[0][1].ToString());
                }
                if ((dtValues2 != null) && dtValues2.Rows.Count != 0)
                {
                    dTempMax = Convert.ToDouble(dtValues2.Rows[0][0].ToString());
                    dPressureMax = Convert.ToDouble(dtValues2.Rows[0][1].ToString());
                }

                // Both sides of the bracket are required. For example, a table running from 100 to
                // 800 and a temperature of 900 finds no upper row, and the result is false.
                if (dtValues2.Rows.Count == 0 || dtValues.Rows.Count == 0)
                {
                    dtValues.Dispose();
                    dtValues2.Dispose();
                    dtValues2 = null;
                    dtValues = null;
                    bAvaliable = false;
                }
                else
                {
                    SSizing.Sizing_GetDataFromDatabase objGetData = new SSizing.Sizing_GetDataFromDatabase();
                    dPressureResult = objGetData.Interpolate(dTemperature, dTempMin, dTempMax, dPressureMin, dPressureMax, ref dPressureResult);
                    objGetData = null;
                    dtValues.Dispose();
                    dtValues2.Dispose();
                    dtValues2 = null;
                    dtValues = null;

                    if (dPressure <= dPressureResult)
                        bAvaliable = true;
                    else
                        bAvaliable = false;
                }
            }

            catch (System.Exception exc)
            {
                frmMsgBox.Show("clsSizingSelection : InterploateTemperature() -" + exc.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }

            return bAvaliable;
        }

        #endregion

        #region "Function To check availability of Seat material"

        /// <summary>
        /// Decides whether a seat material suits the model, temperatures and pressure for the
        /// current brand. MinTemp and MaxTemp arrive as the database limits and may be replaced by
        /// fixed limits for a series, service or size. Depending on the case, the test adds a
        /// pressure cap or a pressure table check at the ANSICL150 column. Brands other than the
        /// two return false.
        /// </summary>
        public bool AvailableSeatMaterial(int ValveModelID, int MaterialID, string MaterialTableName, double dMINTemp, double dMAXTemp, double MinTemp, double MaxTemp, string MaxANSIField, double Pressure, int iFluidType)
        {
            if (ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.Telbevo))
            {
                // For AluminiumBronze with a non-steam fluid, the limits become -328 to 550 for
                // Control service and -328 to 650 for OnOff. Any other service keeps the database
                // limits.
                if (iFluidType != (int)clmelvoLinVeriables.e_FluidType.Steam && MaterialID == (int)clmelvoLinVeriables.e_SeatMaterial.AluminiumBronze)
                {
                    switch (Convert.ToInt16(ValveConfigStore.Instance().ServiceID))
                    {
                        case (int)clmelvoLinVeriables.service.Control:
                            MinTemp = -328;
                            MaxTemp = 550;
                            break;
                        case (int)clmelvoLinVeriables.service.OnOff:
                            MinTemp = -328;
                            MaxTemp = 650;
                            break;
                    }

                }

                else if (iFluidType == (int)clmelvoLinVeriables.e_FluidType.Steam && MaterialID == (int)clmelvoLinVeriables.e_SeatMaterial.AluminiumBronze)
                {
                    // For AluminiumBronze with steam, every series except Digital_14 and
                    // Digital_14Vision gets limits of -328 to 450. Those two series set their
                    // limits by size further down.
                    switch (Convert.ToInt16(ValveConfigStore.Instance().ValveSeriesID))
                    {
                        case (int)clmelvoLinVeriables.Series.Digital_14:
                        case (int)clmelvoLinVeriables.Series.Digital_14Vision:
                            break;
                        default:
                            MinTemp = -328;
                            MaxTemp = 450;
                            break;
                    }
                }

                // With no pressure table, only the temperature range decides.
                if (MaterialTableName == "")
                {
                    if (dMINTemp >= MinTemp && dMAXTemp <= MaxTemp)
                        return true;
                }
                else
                {
                    // Steam applies a fixed pressure cap per seat material on top of the
                    // temperature range. TeflonPTFE is capped at 150. PEEK and AluminiumBronze
                    // take their cap from the valve series. dPressureToCheck starts at 0, so a
                    // series with no cap assigned passes only at a pressure of 0 or less.
                    if (iFluidType == (int)clmelvoLinVeriables.e_FluidType.Steam)
                    {
                        double dPressureToCheck = 0;
                        switch (MaterialID)
                        {

                            case (int)clmelvoLinVeriables.e_SeatMaterial.TeflonPTFE:
                                if (dMINTemp >= MinTemp && dMAXTemp <= MaxTemp && Pressure <= 150)
                                    return true;
                                break;
                            case (int)clmelvoLinVeriables.e_SeatMaterial.PEEK:
                                switch (Convert.ToInt16(ValveConfigStore.Instance().ValveSeriesID))
                                {
                                    case (int)clmelvoLinVeriables.Series.StandardControl:
                                        dPressureToCheck = 200;
                                        break;
                                    case (int)clmelvoLinVeriables.Series.StandardOnOff:
                                        dPressureToCheck = 425;
                                        break;
                                    case (int)clmelvoLinVeriables.Series.HighTemperatureControl:
                                        dPressureToCheck = 200;
                                        break;
                                    case (int)clmelvoLinVeriables.Series.HighTemperatureOnOff:
                                        dPressureToCheck = 425;
                                        break;
                                    case (int)clmelvoLinVeriables.Series.MultigrooveControl:
                                    case (int)clmelvoLinVeriables.Series.MultigrooveOnOff:
                                        break;
                                    case (int)clmelvoLinVeriables.Series.Digital_14:
                                        dPressureToCheck = 470;
                                        break;
                                    case (int)clmelvoLinVeriables.Series.Digital_14Vision:
                                        dPressureToCheck = 470;
                                        break;
                                    case (int)clmelvoLinVeriables.Series.Digital_16Vision:
                                        dPressureToCheck = 470;
                                        break;
                                }

                                // For PEEK, the Multigroove series and any series not listed keep
                                // the cap at 0. For example, a PEEK seat in a Multigroove series
                                // at pressure 50 fails here.
                                if (dMINTemp >= MinTemp && dMAXTemp <= MaxTemp && Pressure <= dPressureToCheck)
                                    return true;
                                break;

                            case (int)clmelvoLinVeriables.e_SeatMaterial.AluminiumBronze:
                                switch (Convert.ToInt16(ValveConfigStore.Instance().ValveSeriesID))
                                {
                                    case (int)clmelvoLinVeriables.Series.StandardControl:
                                        dPressureToCheck = 200;
                                        break;
                                    case (int)clmelvoLinVeriables.Series.StandardOnOff:
                                        dPressureToCheck = 425;
                                        break;
                                    case (int)clmelvoLinVeriables.Series.HighTemperatureControl:
                                        dPressureToCheck = 200;
                                        break;
                                    case (int)clmelvoLinVeriables.Series.HighTemperatureOnOff:
                                        dPressureToCheck = 425;
                                        break;
                                    case (int)clmelvoLinVeriables.Series.MultigrooveControl:
                                        dPressureToCheck = 200;
                                        break;
                                    case (int)clmelvoLinVeriables.Series.MultigrooveOnOff:
                                        dPressureToCheck = 200;
                                        break;
                                    case (int)clmelvoLinVeriables.Series.Digital_14:
                                    case (int)clmelvoLinVeriables.Series.Digital_14Vision:
                                        // for A/B seat materials with listed bodies; 14" = 455 F & 425 psi and 16 ½" = 435 F & 350 psi. 
                                        if (ValveConfigStore.Instance().ValveSize <= 105)
                                        {
                                            MaxTemp = 455;
                                            dPressureToCheck = 425;

                                        }
                                        else if (ValveConfigStore.Instance().ValveSize <= 107 && ValveConfigStore.Instance().ValveSize >= 106)
                                        {
                                            MaxTemp = 435;
                                            dPressureToCheck = 350;
                                        }
                                        else if (ValveConfigStore.Instance().ValveSize <= 111 && ValveConfigStore.Instance().ValveSize >= 108)
                                        {
                                            MaxTemp = 421;
                                            dPressureToCheck = 300;
                                        }
                                        break;
                                }

                                if (dMINTemp >= MinTemp && dMAXTemp <= MaxTemp && Pressure <= dPressureToCheck)
                                    return true;
                                break;
                            // Other seat materials under steam are checked on temperature only.
                            default:
                                if (dMINTemp >= MinTemp && dMAXTemp <= MaxTemp)
                                    return true;
                                break;
                        }
                    }
                    else
                    {
                        // For non-steam fluids, listed models read a model-group variant of the
                        // table by appending a suffix, such as "_ModelGrp1" for the MV22x group.
                        // Other models keep the plain table name. The pressure check always reads
                        // the ANSICL150 column.
                        switch (ValveModelID)
                        {
                            case (int)clmelvoLinVeriables.ValveModel.MV22i:
                            case (int)clmelvoLinVeriables.ValveModel.MV220:
                            case (int)clmelvoLinVeriables.ValveModel.MV222:
                            case (int)clmelvoLinVeriables.ValveModel.MV224:
                                MaterialTableName = MaterialTableName + "_ModelGrp1";
                                break;
                            case (int)clmelvoLinVeriables.ValveModel.EV30:
                            case (int)clmelvoLinVeriables.ValveModel.EV30U:
                                MaterialTableName = MaterialTableName + "_ModelGrp2";
                                break;
                            case (int)clmelvoLinVeriables.ValveModel.QT22i:
                            case (int)clmelvoLinVeriables.ValveModel.QT222:
                            case (int)clmelvoLinVeriables.ValveModel.QT224:
                                MaterialTableName = MaterialTableName + "_ModelGrp3";
                                break;
                            case (int)clmelvoLinVeriables.ValveModel.MV22:
                                MaterialTableName = MaterialTableName + "_ModelGrp3";
                                break;
                        }
                        MaxANSIField = "ANSICL150";
                        if (InterploateTemperature(dMAXTemp, MaterialTableName, MaxANSIField, Pressure) && (dMINTemp >= MinTemp && dMAXTemp <= MaxTemp))
                            return true;
                    }

                }
            }
            else if (ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.Calrivan))
            {
                // For Calrivan, only temperatures are checked when there is no table or the stored
                // body material is not stainless, carbon or LCC carbon steel.
                if (MaterialTableName == "" || (ValveConfigStore.Instance().BodyMaterialId != (int)clmelvoLinVeriables.e_BodyMaterial.StainlessSteel &&
                        ValveConfigStore.Instance().BodyMaterialId != (int)clmelvoLinVeriables.e_BodyMaterial.CarbonSteel && ValveConfigStore.Instance().BodyMaterialId != (int)clmelvoLinVeriables.e_BodyMaterial.LCC_Carbon_Steel))
                {
                    if (dMINTemp >= MinTemp && dMAXTemp <= MaxTemp)
                        return true;
                }
                else
                {
                    if (ValveConfigStore.Instance().BodyMaterialId == (int)clmelvoLinVeriables.e_BodyMaterial.StainlessSteel)
                    {
                        // The table name becomes "SS_" or "CS_", then the base name, then five
                        // characters of MaxANSIField starting at index 4. For example, "ANSICL300"
                        // adds "CL300". MaxANSIField must be at least nine characters long, or
                        // Substring throws.
                        MaterialTableName = "SS_" + MaterialTableName + (MaxANSIField.Substring(4, 5));
                    }
                    else if (ValveConfigStore.Instance().BodyMaterialId == (int)clmelvoLinVeriables.e_BodyMaterial.CarbonSteel ||
                                        ValveConfigStore.Instance().BodyMaterialId == (int)clmelvoLinVeriables.e_BodyMaterial.LCC_Carbon_Steel)
                    {
                        MaterialTableName = "CS_" + MaterialTableName + (MaxANSIField.Substring(4, 5));
                    }
                    MaxANSIField = "ANSICL150";
                    if (InterploateTemperature(dMAXTemp, MaterialTableName, MaxANSIField, Pressure) && (dMINTemp >= MinTemp && dMAXTemp <= MaxTemp))
                        return true;
                }
            }
            return false;
        }

        #endregion


        #region "Fluid Type"
        /// <summary>
        /// Lists fluid types for language 1, whatever G_LanguageID holds, in SEQUENCE order. The
        /// inner catch only rethrows, so a binding error reaches the outer message box.
        /// </summary>
        public void PopFluidType(ref ComboBox cmbBox)
        {
            DataTable dt = new DataTable();
            try
            {
                sQuery = "SELECT Fluid_Type, Fluid_Type_Id FROM FluidType_Ref WHERE Language_id = 1 ORDER BY [SEQUENCE] ";
                dt = clsObjectClass.objclsCommon.FillDataTable(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString);

                try
                {
                    clsObjectClass.objclsCommon.BindComboBox(ref cmbBox, dt);
                }
                catch (Exception)
                {
                    throw;
                }

            }
            catch (Exception exc)
            {
                frmMsgBox.Show("clsSizingSelection : PopFluidType() -" + exc.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            finally
            {
                dt.Dispose();
            }
        }

        /// <summary>
        /// Same source as PopFluidType, leaving out fluid type IDs 3 and 4.
        /// </summary>
        public void PopNISTFluidType(ref ComboBox cmbBox)
        {
            DataTable dt = new DataTable();
            try
            {
                sQuery = "SELECT Fluid_Type, Fluid_Type_Id FROM FluidType_Ref WHERE Language_id = 1" + "AND FLUID_TYPE_ID NOT IN(3,4) ORDER BY [SEQUENCE] ";
                dt = clsObjectClass.objclsCommon.FillDataTable(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                clsObjectClass.objclsCommon.BindComboBox(ref cmbBox, dt);
            }
            catch (Exception exc)
            {
                frmMsgBox.Show("clsSizingSelection : PopFluidType() -" + exc.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            finally
            {
                dt.Dispose();
            }
        }

        /// <summary>
        /// Values 1 and 2 load the liquid or gas NIST list. Any other value leaves the combo as it
        /// is.
        /// </summary>
        public void PopNISTFluidList(int SelectedValue, ref ComboBox cmbBox)
        {
            switch (SelectedValue)
            {
                case 1:
                    popNISTLiquidNames(SelectedValue, ref cmbBox);
                    break;
                case 2:
                    popNISTGasNames(SelectedValue, ref cmbBox);
                    break;
            }
        }

        public void PopFluidListType(ref ComboBox cmbBox)
        {
            DataTable dt = new DataTable();
            try
            {
                cmbBox.DataSource = null;
                sQuery = "SELECT FLUID_LIST_TYPE, FLUIDLISTTYPE_ID FROM FLUIDLISTTYPE_LNG WHERE LANGUAGE_ID = " + clsObjectClass.objclmelvoLinVeriables.G_LanguageID;
                dt = clsObjectClass.objclsCommon.FillDataTable(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                clsObjectClass.objclsCommon.BindComboBox(ref cmbBox, dt);
            }
            catch (Exception exc)
            {
                frmMsgBox.Show("clsSizingSelection : PopFluidListType() -" + exc.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            finally
            {
                dt.Dispose();
            }
        }

        /// <summary>
        /// Routes the selected fluid list type to its loader: 1 liquid, 2 gas, 3 steam, 4
        /// two-phase, 5 water. Any other value changes nothing.
        /// </summary>
        public void PopFluidList(int SelectedValue, ref ComboBox cmbBox)
        {
            switch (SelectedValue)
            {
                case 1:
                    popLiquidNames(ref cmbBox);
                    break;
                case 2:
                    popGasNames(ref cmbBox);
                    break;
                case 3:
                    popSteam(ref cmbBox);
                    break;

                case 4:
                    popTwoPhseLiquidNames(ref cmbBox);
                    break;
                case 5:
                    popWater(ref cmbBox);
                    break;

            }
        }

        /// <summary>
        /// Lists fluids flagged with -1 in ForLiquid for the current language. The two two-phase
        /// combos also leave out fluid 41. Afterwards the entry with value 38 is selected.
        /// </summary>
        private void popLiquidNames(ref ComboBox cmbBox)
        {
            DataTable dt = new DataTable();

            try
            {
                cmbBox.DataSource = null;

                if (cmbBox.Name == "cboTwoPhaseLiqFluidName" || cmbBox.Name == "cboTwoPhaseGasFluidName")
                {
                    sQuery = "SELECT R.FluidName, R.FluidID , Symbol FROM FluidName_Ref R, FluidListName_L L " + " WHERE R.Fluidid = L.Fluidid " + "  AND L.ForLiquid = -1 " + "  AND  R.Fluidid <> 41 " + "  AND R.Languageid = " + clsObjectClass.objclmelvoLinVeriables.G_LanguageID;
                }
                else
                {
                    sQuery = "SELECT R.FluidName, R.FluidID , Symbol FROM FluidName_Ref R, FluidListName_L L " + " WHERE R.Fluidid = L.Fluidid " + "  AND L.ForLiquid = -1 " + "  AND R.Languageid = " + clsObjectClass.objclmelvoLinVeriables.G_LanguageID;
                }

                dt = clsObjectClass.objclsCommon.FillDataTable(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                clsObjectClass.objclsCommon.BindComboBox(ref cmbBox, dt);
                cmbBox.SelectedValue = 38;
            }
            catch (Exception exc)
            {
                frmMsgBox.Show("clsSizingSelection : popLiquidNames() -" + exc.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            finally
            {
                dt.Dispose();
            }
        }

        /// <summary>
        /// fState 1 selects "Liquid", and any other value selects "Gas". The result is the same as
        /// popNISTGasNames for the same fState.
        /// </summary>
        private void popNISTLiquidNames(int fState, ref ComboBox cmbBox)
        {
            DataTable dt = new DataTable();
            string strState = string.Empty;

            if (fState == 1)
            {
                strState = "Liquid";
            }
            else
            {
                strState = "Gas";
            }
            try
            {
                cmbBox.DataSource = null;
                sQuery = "SELECT FluidName, FluidID " + " FROM NISTFluidList_Ref " + " WHERE FluidState='" + strState + "'";
                dt = clsObjectClass.objclsCommon.FillDataTable(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                clsObjectClass.objclsCommon.BindComboBox(ref cmbBox, dt);
            }
            catch (Exception exc)
            {
                frmMsgBox.Show("clsSizingSelection : popLiquidNames() -" + exc.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            finally
            {
                dt.Dispose();
            }
        }

        /// <summary>
        /// Lists fluids flagged with -1 in ForWater for the current language.
        /// </summary>
        private void popWater(ref ComboBox cmbBox)
        {
            DataTable dt = new DataTable();
            try
            {
                cmbBox.DataSource = null;
                sQuery = "SELECT R.FluidName, R.FluidID, Symbol FROM FluidName_Ref R, FluidListName_L L " + " WHERE R.Fluidid = L.Fluidid " + "  AND L.ForWater = -1 " + "  AND R.Languageid = " + clsObjectClass.objclmelvoLinVeriables.G_LanguageID;
                dt = clsObjectClass.objclsCommon.FillDataTable(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                clsObjectClass.objclsCommon.BindComboBox(ref cmbBox, dt);
            }
            catch (Exception exc)
            {
                frmMsgBox.Show("clsSizingSelection : popWater() -" + exc.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            finally
            {
                dt.Dispose();
            }
        }

        /// <summary>
        /// Lists fluids flagged with -1 in ForSteam for the current language.
        /// </summary>
        private void popSteam(ref ComboBox cmbBox)
        {
            DataTable dt = new DataTable();
            try
            {
                cmbBox.DataSource = null;
                sQuery = "SELECT R.FluidName, R.FluidID, Symbol FROM FluidName_Ref R, FluidListName_L L " + " WHERE R.Fluidid = L.Fluidid " + "  AND L.ForSteam = -1 " + "  AND R.Languageid = " + clsObjectClass.objclmelvoLinVeriables.G_LanguageID;
                dt = clsObjectClass.objclsCommon.FillDataTable(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                clsObjectClass.objclsCommon.BindComboBox(ref cmbBox, dt);
            }
            catch (Exception exc)
            {
                frmMsgBox.Show("clsSizingSelection : popSteam() -" + exc.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            finally
            {
                dt.Dispose();
            }
        }

        /// <summary>
        /// Lists fluids flagged with -1 in ForTwoPhase and then selects the entry with value 55.
        /// </summary>
        private void popTwoPhseLiquidNames(ref ComboBox cmbBox)
        {
            DataTable dt = new DataTable();
            try
            {
                cmbBox.DataSource = null;
                sQuery = "SELECT R.FluidName, R.FluidID, Symbol FROM FluidName_Ref R, FluidListName_L L " + " WHERE R.Fluidid = L.Fluidid " + "  AND L.ForTwoPhase = -1" + "  AND R.Languageid = " + clsObjectClass.objclmelvoLinVeriables.G_LanguageID;
                dt = clsObjectClass.objclsCommon.FillDataTable(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                clsObjectClass.objclsCommon.BindComboBox(ref cmbBox, dt);
                cmbBox.SelectedValue = 55;
            }
            catch (Exception exc)
            {
                frmMsgBox.Show("clsSizingSelection : popTwoPhseLiquidNames() -" + exc.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            finally
            {
                dt.Dispose();
            }
        }

        /// <summary>
        /// Lists fluids flagged with -1 in ForGas for the current language. The two two-phase
        /// combos leave out fluid 41, and fluid 40 stays only in cboTwoPhaseGasFluidName.
        /// </summary>
        private void popGasNames(ref ComboBox cmbBox)
        {
            DataTable dt = new DataTable();
            try
            {
                cmbBox.DataSource = null;

                if (cmbBox.Name == "cboTwoPhaseLiqFluidName" || cmbBox.Name == "cboTwoPhaseGasFluidName")
                {
                    sQuery = "SELECT R.FluidName, R.FluidID, Symbol FROM FluidName_Ref R, FluidListName_L L " + " WHERE R.Fluidid = L.Fluidid " + "  AND L.ForGas = -1" + "  AND  R.Fluidid <> 41 " + "  AND R.Languageid = " + clsObjectClass.objclmelvoLinVeriables.G_LanguageID;
                }
                else
                {
                    sQuery = "SELECT R.FluidName, R.FluidID, Symbol FROM FluidName_Ref R, FluidListName_L L " + " WHERE R.Fluidid = L.Fluidid " + "  AND L.ForGas = -1" + "  AND R.Languageid = " + clsObjectClass.objclmelvoLinVeriables.G_LanguageID;
                }

                dt = clsObjectClass.objclsCommon.FillDataTable(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString);

                //removes od-ex for non two phase fluids
                if (cmbBox.Name != "cboTwoPhaseGasFluidName")
                {
                    // Select returns a separate array, so rows can be deleted while looping over
                    // it. AcceptChanges then removes the deleted rows from the table, so the bound
                    // list no longer shows them.
                    DataRow[] rowColl = dt.Select("FluidID=40");
                    foreach (DataRow dr in rowColl)
                    {
                        dr.Delete();
                    }
                    dt.AcceptChanges();
                }
                clsObjectClass.objclsCommon.BindComboBox(ref cmbBox, dt);
            }
            catch (Exception exc)
            {
                frmMsgBox.Show("clsSizingSelection : popGasNames() -" + exc.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            finally
            {
                dt.Dispose();

            }
        }

        /// <summary>
        /// Same NIST query as popNISTLiquidNames. fState 1 still gives liquids, so the method name
        /// does not fix the state.
        /// </summary>
        private void popNISTGasNames(int fState, ref ComboBox cmbBox)
        {
            DataTable dt = new DataTable();
            string strState = string.Empty;
            if (fState == 1)
            {
                strState = "Liquid";
            }
            else
            {
                strState = "Gas";
            }

            try
            {
                cmbBox.DataSource = null;
                sQuery = "SELECT FluidName, FluidID " + " FROM NISTFluidList_Ref " + " WHERE FluidState='" + strState + "'";
                dt = clsObjectClass.objclsCommon.FillDataTable(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                clsObjectClass.objclsCommon.BindComboBox(ref cmbBox, dt);
            }
            catch (Exception exc)
            {
                frmMsgBox.Show("clsSizingSelection : popGasNames() -" + exc.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            finally
            {
                dt.Dispose();

            }
        }

        #endregion

        #region "UOM Pipe Size"
        /// <summary>
        /// Lists Distance units. The opening quote around the unit type is added here and closed by
        /// the ORDER BY fragment, so both branches must begin with a quote.
        /// </summary>
        public void PopPipeSizeuom(ref System.Windows.Forms.ComboBox cmbBox)
        {
            DataTable dt = new DataTable();

            try
            {
                sQuery = "SELECT UnitsDisplay, UnitsValue FROM Units_S WHERE  UnitsFor = ";
                sQuery += "'Distance";
                if (melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_UOMOrder == iUOMOrderByDisplay)
                    sQuery += "' ORDER BY Units_S.UnitsDisplay";
                else
                    sQuery += "' ORDER BY Units_S.OrderId";
                dt = clsObjectClass.objclsCommon.FillDataTable(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString);

                clsObjectClass.objclsCommon.BindComboBox(ref cmbBox, dt);
            }
            catch (Exception exc)
            {
                frmMsgBox.Show("clsSizingSelection : PopPipeSizeuom() -" + exc.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            finally
            {
                dt.Dispose();
            }
        }

        /// <summary>
        /// UnitsValue is selected twice, so the displayed text and the value are the same unit
        /// string.
        /// </summary>
        public void PopPipeSizeuomOD_Wall(ref ComboBox cmbBox)
        {
            DataTable dt = new DataTable();

            try
            {
                sQuery = "SELECT UnitsValue, UnitsValue FROM Units_S WHERE  UnitsFor = ";
                sQuery += "'Distance";
                if (melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_UOMOrder == iUOMOrderByDisplay)
                    sQuery += "' ORDER BY Units_S.UnitsDisplay";
                else
                    sQuery += "' ORDER BY Units_S.OrderId";
                dt = clsObjectClass.objclsCommon.FillDataTable(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString);

                clsObjectClass.objclsCommon.BindComboBox(ref cmbBox, dt);
            }
            catch (Exception exc)
            {
                frmMsgBox.Show("clsSizingSelection : PopPipeSizeuomOD_Wall() -" + exc.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            finally
            {
                dt.Dispose();
            }
        }

        /// <summary>
        /// Temperature units. The sort follows G_UOMOrder, and the quote opened after UnitsFor is
        /// closed by the ORDER BY fragment.
        /// </summary>
        public void PopTemperatureUOMTable(ref ComboBox cmbBox)
        {
            DataTable dt = new DataTable();
            try
            {
                string sType = "Temperature";
                sQuery = "SELECT UnitsDisplay, UnitsValue" + ",  OrderId " + " FROM Units_S " + " WHERE  UnitsFor = '" + sType;

                if (melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_UOMOrder == iUOMOrderByDisplay)
                    sQuery += "' ORDER BY Units_S.UnitsDisplay";
                else
                    sQuery += "' ORDER BY Units_S.OrderId";

                sQuery += ";";
                dt = clsObjectClass.objclsCommon.FillDataTable(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString);

                clsObjectClass.objclsCommon.BindComboBox(ref cmbBox, dt);
            }
            catch (Exception exc)
            {
                frmMsgBox.Show("clsSizingSelection : PopTemperatureUOMTable() -" + exc.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            finally
            {
                dt.Dispose();
            }
        }

        /// <summary>
        /// Liquid flow units, including Symbol and OrderId, sorted by display text or OrderId
        /// according to G_UOMOrder.
        /// </summary>
        public void PopLiquidFlowUOMTable(ref ComboBox cmbBox)
        {
            DataTable dt = new DataTable();
            try
            {
                string sType = "LiquidFlow";
                sQuery = "SELECT UnitsDisplay,  UnitsValue" + ", Symbol ," + " OrderId " + " FROM Units_S " + " WHERE  UnitsFor = '" + sType;

                if (melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_UOMOrder == iUOMOrderByDisplay)
                    sQuery += "' ORDER BY Units_S.UnitsDisplay";
                else
                    sQuery += "' ORDER BY Units_S.OrderId";
                sQuery += ";";
                dt = clsObjectClass.objclsCommon.FillDataTable(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                clsObjectClass.objclsCommon.BindComboBox(ref cmbBox, dt);
            }
            catch (Exception exc)
            {
                frmMsgBox.Show("clsSizingSelection : PopLiquidFlowUOMTable() -" + exc.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            finally
            {
                dt.Dispose();
            }
        }

        /// <summary>
        /// Water flow units are always sorted by OrderId, whatever G_UOMOrder holds.
        /// </summary>
        public void PopWaterFlowUOMTable(ref ComboBox cmbBox)
        {
            DataTable dt = new DataTable();
            try
            {
                string sType = "WaterFlow";
                sQuery = "SELECT UnitsDisplay,  UnitsValue" + ", Symbol ," + " OrderId " + " FROM Units_S " + " WHERE  UnitsFor = '" + sType + "' ORDER BY Units_S.OrderId ;";
                dt = clsObjectClass.objclsCommon.FillDataTable(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                clsObjectClass.objclsCommon.BindComboBox(ref cmbBox, dt);
            }
            catch (Exception exc)
            {
                frmMsgBox.Show("clsSizingSelection : PopWaterFlowUOMTable() -" + exc.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            finally
            {
                dt.Dispose();
            }
        }

        /// <summary>
        /// Gas flow units with Symbol, sorted according to G_UOMOrder.
        /// </summary>
        public void PopGasFlowUOMTable(ref ComboBox cmbBox)
        {
            DataTable dt = new DataTable();
            try
            {
                string sType = "GasFlow";
                sQuery = "SELECT UnitsDisplay,  UnitsValue" + ", Symbol ," + " OrderId " + " FROM Units_S " + " WHERE  UnitsFor = '" + sType;

                if (melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_UOMOrder == iUOMOrderByDisplay)
                    sQuery += "' ORDER BY Units_S.UnitsDisplay";
                else
                    sQuery += "' ORDER BY Units_S.OrderId";
                sQuery += ";";
                dt = clsObjectClass.objclsCommon.FillDataTable(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                clsObjectClass.objclsCommon.BindComboBox(ref cmbBox, dt);
            }
            catch (Exception exc)
            {
                frmMsgBox.Show("clsSizingSelection : PopGasFlowUOMTable() -" + exc.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            finally
            {
                dt.Dispose();
            }
        }

        /// <summary>
        /// Steam flow units with Symbol, sorted according to G_UOMOrder.
        /// </summary>
        public void PopSteamFlowUOMTable(ref ComboBox cmbBox)
        {
            DataTable dt = new DataTable();
            try
            {
                string sType = "SteamFlow";
                sQuery = "SELECT UnitsDisplay,  UnitsValue" + ", Symbol ," + " OrderId " + " FROM Units_S " + " WHERE  UnitsFor = '" + sType;

                if (melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_UOMOrder == iUOMOrderByDisplay)
                    sQuery += "' ORDER BY Units_S.UnitsDisplay";
                else
                    sQuery += "' ORDER BY Units_S.OrderId";
                sQuery += ";";
                dt = clsObjectClass.objclsCommon.FillDataTable(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString);

                clsObjectClass.objclsCommon.BindComboBox(ref cmbBox, dt);
            }
            catch (Exception exc)
            {
                frmMsgBox.Show("clsSizingSelection : PopSteamFlowUOMTable() -" + exc.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            finally
            {
                dt.Dispose();
            }
        }

        /// <summary>
        /// Pressure units with OrderId, sorted according to G_UOMOrder.
        /// </summary>
        public void PopPressureUOMTable(ref ComboBox cmbBox)
        {
            DataTable dt = new DataTable();
            try
            {
                string sType = "Pressure";
                sQuery = "SELECT UnitsDisplay, UnitsValue " + ",OrderId " + " FROM Units_S " + " WHERE  UnitsFor = '" + sType;

                if (melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_UOMOrder == iUOMOrderByDisplay)
                    sQuery += "' ORDER BY Units_S.UnitsDisplay";
                else
                    sQuery += "' ORDER BY Units_S.OrderId";
                sQuery += ";";
                dt = clsObjectClass.objclsCommon.FillDataTable(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                clsObjectClass.objclsCommon.BindComboBox(ref cmbBox, dt);
            }
            catch (Exception exc)
            {
                frmMsgBox.Show("clsSizingSelection : PopPressureUOMTable() -" + exc.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            finally
            {
                dt.Dispose();
            }
        }

        /// <summary>
        /// Velocity units. The query is built in a local string, so the shared sQuery is left
        /// unchanged, and any error is swallowed without a message.
        /// </summary>
        public void popOutletVelocity(ref ComboBox cmbBox)
        {
            DataTable dt = new DataTable();
            try
            {
                string sType = "Velocity";

                {
                    string withBlock = "";
                    withBlock = "SELECT UnitsDisplay,  UnitsValue" + ",Symbol ," + " OrderId " + " FROM Units_S " + " WHERE  UnitsFor = '" + sType;

                    if (melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_UOMOrder == iUOMOrderByDisplay)
                        withBlock += "' ORDER BY Units_S.UnitsDisplay";
                    else
                        withBlock += "' ORDER BY Units_S.OrderId";

                    withBlock += ";";
                    dt = clsObjectClass.objclsCommon.FillDataTable(withBlock, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                    clsObjectClass.objclsCommon.BindComboBox(ref cmbBox, dt);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                dt.Dispose();
            }
        }

        /// <summary>
        /// Density units, sorted according to G_UOMOrder.
        /// </summary>
        public void PopDensityUOMTable(ref ComboBox cmbBox)
        {
            DataTable dt = new DataTable();
            try
            {
                string sType = "Density";
                sQuery = "SELECT UnitsDisplay, UnitsValue " + ",OrderId " + " FROM Units_S " + " WHERE  UnitsFor = '" + sType;

                if (melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_UOMOrder == iUOMOrderByDisplay)
                    sQuery += "' ORDER BY Units_S.UnitsDisplay";
                else
                    sQuery += "' ORDER BY Units_S.OrderId";
                sQuery += ";";
                dt = clsObjectClass.objclsCommon.FillDataTable(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                clsObjectClass.objclsCommon.BindComboBox(ref cmbBox, dt);
            }
            catch (Exception exc)
            {
                frmMsgBox.Show("clsSizingSelection : PopDensityUOMTable() -" + exc.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            finally
            {
                dt.Dispose();
            }
        }
        #endregion

        #region "Fill Pipe size in & out"
        /// <summary>
        /// "in" reads the plain valvesize column with no suffix. Any other uom reads the column
        /// named valvesize plus uom and appends " mm" to the text; for example, "mm" gives
        /// "(valvesizemm + ' mm')". Size 137 is then moved to the end as "Custom".
        /// </summary>
        public void PopPipeInOutSize(ref ComboBox cmbBox, string uom)
        {
            DataTable dt = new DataTable();
            try
            {
                string unit = string.Empty;
                if (uom == "in")
                {
                    uom = "";
                    unit = "";
                }
                else
                    unit = " mm";
                sQuery = "SELECT (valvesize" + uom + " + '" + unit + "') AS valvesize ,valvesizeid ,Rank FROM valvesize_Ref ORDER BY Rank";
                dt = clsObjectClass.objclsCommon.FillDataTable(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString);

                // Indexing dr1[0] throws when size 137 is absent, and the catch shows that error.
                // Remove detaches the row, and Add appends the same row to the end of the table
                // after its text and rank are changed.
                DataRow[] dr1 = dt.Select("valvesizeid ='137'");
                int index = dt.Rows.Count;
                if (dr1[0] != null)
                {
                    dt.Rows.Remove(dr1[0]);
                    dr1[0][0] = "Custom";
                    dr1[0][1] = 137;
                    dr1[0][2] = 37;
                    dt.Rows.Add(dr1[0]);
                }


                clsObjectClass.objclsCommon.BindComboBox(ref cmbBox, dt);
            }
            catch (Exception exc)
            {
                frmMsgBox.Show("clsSizingSelection : PopPipeInOutSize() -" + exc.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            finally
            {
                dt.Dispose();
            }
        }

        /// <summary>
        /// Lists the pipe schedules available for one size, ordered by schedule Rank. Errors are
        /// swallowed, so the combo keeps its old items on failure.
        /// </summary>
        public void PopPipeInSch(int sizeValue, ref ComboBox cmbBox)
        {
            DataTable dt = new DataTable();
            try
            {
                sQuery = "SELECT PIPESCHEDULE_REF.SCHEDULE,PIPESCHEDULE_REF.SCHEDULEID FROM Piping_L,PIPESCHEDULE_REF WHERE ";
                sQuery += "Piping_L.PipeSchedid = PIPESCHEDULE_REF.SCHEDULEID AND Piping_L.VALVESIZEID = " + sizeValue.ToString() + " ORDER BY PIPESCHEDULE_REF.Rank";

                dt = clsObjectClass.objclsCommon.FillDataTable(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString);

                clsObjectClass.objclsCommon.BindComboBox(ref cmbBox, dt);

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same schedule list as PopPipeInSch, for the outlet combo.
        /// </summary>
        public void PopPipeOutSch(int sizeValue, ref ComboBox cmbBox)
        {
            DataTable dt = new DataTable();
            try
            {
                sQuery = "SELECT PIPESCHEDULE_REF.SCHEDULE,PIPESCHEDULE_REF.SCHEDULEID FROM Piping_L,PIPESCHEDULE_REF WHERE ";
                sQuery += "Piping_L.PipeSchedid = PIPESCHEDULE_REF.SCHEDULEID AND Piping_L.VALVESIZEID = " + sizeValue.ToString() + " ORDER BY PIPESCHEDULE_REF.Rank";

                dt = clsObjectClass.objclsCommon.FillDataTable(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString);

                clsObjectClass.objclsCommon.BindComboBox(ref cmbBox, dt);

            }

            catch
            {
            }
            finally
            {
            }
        }

        /// <summary>
        /// Column names are built from uom, so PipeOD_ and WALLTHICKNESS_ columns must exist for
        /// that unit. The query must return a row, because row 0 is read with no check and nothing
        /// here catches the error.
        /// </summary>
        public void FillPipeODAndWall(int sizeVal, int schVal, ref TextBox txtOD, ref TextBox txtwall, string uom)
        {
            sQuery = "SELECT DISTINCT Piping_L.PipeOD_" + uom + ",Piping_L.WALLTHICKNESS_" + uom + " FROM Piping_L,PIPESCHEDULE_REF WHERE Piping_L.PipeSchedid ";
            sQuery += "= PIPESCHEDULE_REF.SCHEDULEID AND Piping_L.VALVESIZEID = " + sizeVal.ToString() + " AND Piping_L.PipeSchedid= " + schVal.ToString();
            DataTable dt = clsObjectClass.objclsCommon.FillDataTable(sQuery, clmelvoLinVeriables.objclmelvoLinVariables.sInputConnString);

            // The outer diameter is filled for size 137, for any schedule other than 100, and for
            // sizes 151 and 138. For example, size 120 with schedule 100 leaves the OD text
            // unchanged. The wall thickness is always written.
            if (sizeVal == 137 || schVal != 100)
                txtOD.Text = dt.Rows[0][0].ToString();
            else if (sizeVal == 151 || sizeVal == 138)
                txtOD.Text = dt.Rows[0][0].ToString();
            txtwall.Text = dt.Rows[0][1].ToString();
            dt.Dispose();
            dt = null;
        }
        #endregion

        #region "Function to get Critical Presssure"
        /// <summary>
        /// With the NIST option set, reads FluidPC for liquids or MW for gases from the NIST list.
        /// Otherwise it reads pc for liquids, or Mw for gases and two-phase fluids, from
        /// FluidListName_L. A null value gives 0. Any other fluid type leaves the column name
        /// empty, and the query text then has no column.
        /// </summary>
        public double GetCriticalPressFromDatabase(int FluidType, double Fluidid)
        {
            string Column = string.Empty;
            if (clmelvoLinVeriables.bISNISTChecked)
            {
                if (FluidType == (int)clmelvoLinVeriables.e_FluidType.Liquid)
                    Column = "FluidPC";
                else if (FluidType == (int)clmelvoLinVeriables.e_FluidType.Gas)
                    Column = "MW";
                sQuery = " SELECT " + Column + " FROM NISTFluidList_Ref " + " WHERE fluidid = " + Fluidid.ToString() + "";
                // GetQueryValue runs twice, once for the null test and once for the value.
                return Convert.ToDouble((clsObjectClass.objclsCommon.GetQueryValue(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString) == DBNull.Value ? 0 : clsObjectClass.objclsCommon.GetQueryValue(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString)));
            }
            else
            {
                if (FluidType == (int)clmelvoLinVeriables.e_FluidType.Liquid)
                    Column = "pc";
                else if (FluidType == (int)clmelvoLinVeriables.e_FluidType.Gas)
                    Column = "Mw";
                else if (FluidType == (int)clmelvoLinVeriables.e_FluidType.TwoPhase)
                    Column = "Mw";
                sQuery = " SELECT " + Column + " FROM FluidListName_L " + " WHERE fluidid = " + Fluidid.ToString() + "";
                return Convert.ToDouble((clsObjectClass.objclsCommon.GetQueryValue(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString) == DBNull.Value ? 0 : clsObjectClass.objclsCommon.GetQueryValue(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString)));
            }

        }
        #endregion

        #region "Calc Type"
        /// <summary>
        /// Lists every calculation type, unfiltered and in table order.
        /// </summary>
        public void PopCalcType(ref System.Windows.Forms.ComboBox cmbBox)
        {
            DataTable dt = new DataTable();
            try
            {
                sQuery = "SELECT CalcType , CalcTypeID FROM CalculationType";
                dt = clsObjectClass.objclsCommon.FillDataTable(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString);

                clsObjectClass.objclsCommon.BindComboBox(ref cmbBox, dt);
            }
            catch (Exception exc)
            {
                frmMsgBox.Show("clsSizingSelection : PopCalcType() -" + exc.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            finally
            {
                dt.Dispose();
            }
        }
        #endregion

        #region "Viscosity Combo"
        /// <summary>
        /// Viscosity units, sorted according to G_UOMOrder. The table is disposed after the catch,
        /// so it is disposed on both paths.
        /// </summary>
        public void PopViscosityUOMTable(ref ComboBox cmbBox)
        {
            DataTable dt = new DataTable();
            try
            {
                string sType = "Viscosity";
                sQuery = "SELECT UnitsDisplay, UnitsValue " + ", OrderId " + " FROM Units_S " + " WHERE  UnitsFor = '" + sType;

                if (melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_UOMOrder == iUOMOrderByDisplay)
                    sQuery += "' ORDER BY Units_S.UnitsDisplay";
                else
                    sQuery += "' ORDER BY Units_S.OrderId";
                sQuery += ";";
                dt = clsObjectClass.objclsCommon.FillDataTable(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                clsObjectClass.objclsCommon.BindComboBox(ref cmbBox, dt);
            }
            catch (Exception exc)
            {
                frmMsgBox.Show("clsSizingSelection : PopViscosityUOMTable() -" + exc.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            dt.Dispose();
        }
        #endregion

        #region "Fill Aplication combo"
        /// <summary>
        /// Lists applications ordered by Rank. The Rank column comes back as a third column of the
        /// bound table.
        /// </summary>
        public void popAplication(ref System.Windows.Forms.ComboBox cmbBox)
        {
            DataTable dt = new DataTable();
            try
            {
                sQuery = "SELECT Application, AppID , Rank FROM ApplicationData ORDER BY Rank ;";
                dt = clsObjectClass.objclsCommon.FillDataTable(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString);

                clsObjectClass.objclsCommon.BindComboBox(ref cmbBox, dt);
            }
            catch (Exception exc)
            {
                frmMsgBox.Show("clsSizingSelection : popAplication() -" + exc.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            dt.Dispose();
        }
        #endregion

        /// <summary>
        /// Reads the preference row from sTempConnString. The local sQuery hides the shared field.
        /// Unlike PopProjectPreference, it also returns the opening limits, vapour pressure and
        /// outlet velocity settings.
        /// </summary>
        public DataTable PopUserPreference()
        {
            OleDbConnection objConToMyDoc = new OleDbConnection(clsObjectClass.objclmelvoLinVeriables.sMydocConnString);
            string sQuery = "select UP_PrefID , UP_SteamFlowRateUOM , UP_GasFlowRateUOM , UP_LiquidFlowRateUOM ";
            sQuery += ",UP_InletPressureUOM ,UP_TemperatureUOM , UP_ViscosityUOM ,UP_SerialLanguage, UP_Brand";
            sQuery += ", UP_SCFirstHeading, UP_SCSecondHeading, UP_SCThirdHeading ,UP_SCFourthHeading,UP_SCFifthHeading ";
            sQuery += ", UP_AllowSPL ,UP_Opening,UP_PipeSizeUnit,UP_ActuatorTorqueUnit,UP_MinOpening,UP_MaxOpening,UP_VapourPressure,UP_OutletVelocity from ProjectPreferences ";
            return clsObjectClass.objclsCommon.FillDataTable(sQuery, clmelvoLinVeriables.objclmelvoLinVariables.sTempConnString);
        }

        /// <summary>
        /// Reads the same preference columns as PopUserPreference, minus the last four, from the
        /// project file given by GetProjectFilePath. This method writes the shared sQuery.
        /// </summary>
        public DataTable PopProjectPreference()
        {
            sQuery = string.Empty;
            OleDbConnection objConToMyDoc = new OleDbConnection(clsObjectClass.objclmelvoLinVeriables.sMydocConnString);
            sQuery = "SELECT UP_PrefID , UP_SteamFlowRateUOM , UP_GasFlowRateUOM , UP_LiquidFlowRateUOM ";
            sQuery += ",UP_InletPressureUOM ,UP_TemperatureUOM , UP_ViscosityUOM ,UP_SerialLanguage, UP_Brand";
            sQuery += ", UP_SCFirstHeading, UP_SCSecondHeading, UP_SCThirdHeading ,UP_SCFourthHeading,UP_SCFifthHeading ";
            sQuery += ", UP_AllowSPL ,UP_Opening,UP_PipeSizeUnit,UP_ActuatorTorqueUnit FROM ProjectPreferences ";
            return clsObjectClass.objclsCommon.FillDataTable(sQuery, clsObjectClass.objclmelvoLinVeriables.GetProjectFilePath());
        }
        #region "Pulp"
        /// <summary>
        /// Lists pulp types in table order. The local sQuery leaves the shared field unchanged.
        /// </summary>
        public void FillPulpType(ref System.Windows.Forms.ComboBox cmbBox)
        {
            DataTable dt = new DataTable();
            string sQuery = string.Empty;
            string sFluidName = string.Empty;
            try
            {
                cmbBox.DataSource = null;
                sQuery = "SELECT PulpType, PulpID " + " FROM PulpType_Ref ";
                dt = clsObjectClass.objclsCommon.FillDataTable(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                clsObjectClass.objclsCommon.BindComboBox(ref cmbBox, dt);
            }
            catch (Exception exc)
            {
                frmMsgBox.Show("clsSizingSelection : popLiquidNames() -" + exc.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            finally
            {
                dt.Dispose();
            }
        }

        /// <summary>
        /// Lists the distinct Consistency and PulpCorrID pairs for one pulp, ordered by
        /// Consistency. ToTable(true, ...) keeps one row per pair; for example, rows (0.5, 3),
        /// (0.5, 3) and (1.0, 4) become two rows.
        /// </summary>
        public void FillConsisFactorType(int pulpID, ref System.Windows.Forms.ComboBox cmbBox)
        {
            DataTable dt = new DataTable();
            DataTable dtConsfil = new DataTable();
            string sQuery = string.Empty;
            string sFluidName = string.Empty;
            try
            {
                cmbBox.DataSource = null;
                sQuery = "SELECT Consistency, PulpCorrID " + " FROM PulpCorreFactor Where PulpID=" + pulpID + " order by Consistency ";
                dt = clsObjectClass.objclsCommon.FillDataTable(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                DataView dvCons = new DataView(dt);
                dtConsfil = dt.DefaultView.ToTable(true, "Consistency", "PulpCorrID");

                clsObjectClass.objclsCommon.BindComboBox(ref cmbBox, dtConsfil);
            }
            catch (Exception exc)
            {
                frmMsgBox.Show("clsSizingSelection : FillConsisFactorType() -" + exc.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            finally
            {
                dt.Dispose();
                dtConsfil.Dispose();
            }
        }

        /// <summary>
        /// Returns the correction factor row for one pulp at an exact pressure drop and
        /// consistency. When none matches, it returns the nearest rows below and above the pressure
        /// drop at that same consistency. For example, a drop of 25 with rows at 20 and 30 returns
        /// both. The consistency must match exactly, and an unmatched consistency gives an empty
        /// table.
        /// </summary>
        public static DataTable PopCorrecFactorFromDBForPulp(int pulpID, double diffPress, double consistency)
        {
            DataTable dtTemp = new DataTable();
            DataTable dtFrom = new DataTable();
            DataTable dtTo = new DataTable();
            string query = string.Empty;
            try
            {
                query = "Select * from pulpcorrefactor where PulpID=" + pulpID + " AND PressureDrop=" + diffPress + " AND Consistency=" + consistency;
                dtTemp = clsObjectClass.objclsCommon.FillDataTable(query, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                if (dtTemp.Rows.Count == 0)
                {
                    query = "Select Top 1 * from pulpcorrefactor where PulpID=" + pulpID + " AND Consistency=" + consistency + " AND PressureDrop<=" + diffPress + " ORDER BY PressureDrop DESC ";
                    dtFrom = clsObjectClass.objclsCommon.FillDataTable(query, clsObjectClass.objclmelvoLinVeriables.sInputConnString);

                    query = "Select Top 1 * from pulpcorrefactor where PulpID=" + pulpID + " AND Consistency=" + consistency + " AND PressureDrop>=" + diffPress + " ORDER BY PressureDrop ASC ";
                    dtTo = clsObjectClass.objclsCommon.FillDataTable(query, clsObjectClass.objclmelvoLinVeriables.sInputConnString);

                    dtFrom.Merge(dtTo);
                    dtTemp.Merge(dtFrom);
                }
            }
            catch (Exception)
            {
                // The catch only rethrows, so errors reach the caller unchanged.
                throw;
            }
            return dtTemp;
        }
        #endregion
    }
}
