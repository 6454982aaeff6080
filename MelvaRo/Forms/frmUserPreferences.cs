/*
 * Loads, edits, checks and stores one row of preferences, either in the UserPreferences table or
 * in the ProjectPreferences table, chosen by the global IsPref and IsProjectPrefrences flags. On
 * Load the unit, language, brand and location combos are filled first, then one load routine
 * copies the first row of the chosen table into the controls by column position. Every edit
 * handler raises the shared UP_IsChangedData and/or PP_IsChangedData flags. The Apply and Close
 * buttons call checkFlagUserPrefrences, which writes each table whose flag is set through
 * positional OLE DB parameters and then clears that flag. Leave and KeyPress handlers keep the
 * opening limits, noise level, e-mail and titles inside fixed rules before they are saved.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data;
using C1.Win.C1Command;
using System.Text.RegularExpressions;
using C1.Win.C1Input;
using System.Linq;
using MelvaRo.Classes;
using static MelvaRo.Classes.clsObjectClass;
using OVT.CustomControls;
#region Class frmUserPreferences

namespace MelvaRo.Forms
{
    /// <summary>
    /// Its public controls and methods are also reached from outside through the shared
    /// clsObjectClass.objfrmUserPreferences instance, for example by btnUserPrefChange_Click,
    /// btnClose_Click and checkFlagUserPrefrences.
    /// </summary>
    public class frmUserPreferences : System.Windows.Forms.Form
    {
        #region Private Variables

        ///////////////////////////////////////////////////////////////////
        //Declaring the Local Variable
        ///////////////////////////////////////////////////////////////////
        /// <summary>
        /// This Enum used for containing the no of decimal for each unit 
        /// </summary>
        public enum DecimalPlaces
        {
            /// <summary>
            /// This Pressureecimal used for showing Pressure value with 2 for round off the value
            /// </summary>
            pressureDecimal = 2,
            /// <summary>
            /// This tempDecimal used for showing Temperature value with 1 for round off the value
            /// </summary>
            tempDecimal = 1,
            /// <summary>
            /// This OtherDecimal used for showing Other value with 3 for round off the value
            /// </summary>
            OtherDecimal = 3,
            /// <summary>
            /// Pressure Pre Decimal
            /// </summary>
            presspreDecimal = 6,
            /// <summary>
            /// Temperature pre Decimal
            /// </summary>
            temppreDecimal = 6,
            /// <summary>
            /// Other PreDecimal
            /// </summary>
            otherPreDecimal = 9,
            /// <summary>
            ///  Velocity Decimal
            /// </summary>
            V1Decimal = 2,//for showing v1 , v2, v3, v4, v4TP,V1TP with 2 deicmals.		
        };

        /// <summary>
        /// set flag for knowing form's data is modified or not
        /// </summary>
        public bool IsDataChanged = false;
        /// <summary>
        /// While true, cboUserLocation_SelectedIndexChanged neither shows nor clears the custom
        /// location box, but the change flags are still raised.
        /// </summary>
        bool bSetTextBlank = false;
        /// <summary>
        /// Designer container; Dispose releases it only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// Only builds the controls and wires their handlers; no data is read until the Load event
        /// runs frmUserPreferences_Load.
        /// </summary>
        public frmUserPreferences()
        {
            InitializeComponent();
        }
        private OVT.CustomControls.CollapsiblePanel collapsiblePanel3;
        private OVT.CustomControls.CollapsiblePanel collapsiblePanel4;
        private System.Windows.Forms.Label lblMinAirUOM;
        private System.Windows.Forms.ComboBox cboSpringNo;
        private System.Windows.Forms.ComboBox cboSpringRange;
        private System.Windows.Forms.ComboBox cboHODRequired;
        private System.Windows.Forms.ComboBox cboOrientation;
        private System.Windows.Forms.Label lblMaxAirUOM;
        public System.Windows.Forms.TextBox txtMaxAir;
        public System.Windows.Forms.TextBox txtMinAir;
        private System.Windows.Forms.Label lblActuatorModelNo;
        private System.Windows.Forms.Label lblSpringNo;
        private System.Windows.Forms.Label lblSpringRange;
        private System.Windows.Forms.Label lblOrientation;
        private System.Windows.Forms.Label lblActuatorSize;
        private System.Windows.Forms.Label lblAvailMaxAirSupply;
        private System.Windows.Forms.Label lblHodRequired;
        private System.Windows.Forms.Label lblAvailMinAirSupply;
        private OVT.CustomControls.CollapsiblePanel collapsiblePanel5;
        private System.Windows.Forms.Label lblProductBrand;
        private System.Windows.Forms.Label lblUserInterfaceLanguage;
        private System.Windows.Forms.Label lblUserLocation;
        private System.Windows.Forms.Label lblUserEmail;
        private System.Windows.Forms.Label lblUserPhone;
        private System.Windows.Forms.Label lblCompanyName;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.Label lblViscosity;
        private System.Windows.Forms.Label lblTemperature;
        private System.Windows.Forms.Label lblInletPressure;
        private System.Windows.Forms.Label lblLiquidFlowRate;
        private System.Windows.Forms.Label lblGasFlowRate;
        private System.Windows.Forms.Label lblSteamFlowRate;
        private System.Windows.Forms.Label lblFifthHeading;
        private System.Windows.Forms.Label lblFourthHeading;
        private System.Windows.Forms.Label lblThirdHeading;
        private System.Windows.Forms.Label lblSecondHeading;
        private System.Windows.Forms.Label lblFirstHeading;
        private System.Windows.Forms.Label lblAllowSpl;
        private System.Windows.Forms.Label label1;
        public C1.Win.C1Command.C1DockingTab c1UserPreferencesDockingTab1;
        public C1.Win.C1Command.C1DockingTabPage docTabActPage;
        private System.Windows.Forms.Label label2;
        public OVT.CustomControls.CollapsiblePanel collapsiblePanel2;
        public OVT.CustomControls.CollapsiblePanel collapsiblePanel1;
        public System.Windows.Forms.ComboBox cboProductBrand;
        public System.Windows.Forms.ComboBox cboUserInterfaceLanguage;
        public System.Windows.Forms.ComboBox cboUserLocation;
        public System.Windows.Forms.TextBox txtUserEmail;
        public System.Windows.Forms.TextBox txtCompanyName;
        public System.Windows.Forms.TextBox txtUserPhone;
        public System.Windows.Forms.TextBox txtUserName;
        public System.Windows.Forms.ComboBox cboInletPressure;
        public System.Windows.Forms.ComboBox cboTemperature;
        public System.Windows.Forms.ComboBox cboGasFlowRate;
        public System.Windows.Forms.ComboBox cboLiquidFlowRate;
        public System.Windows.Forms.ComboBox cboSteamFlowRate;
        public System.Windows.Forms.TextBox txtThirdHeading;
        public System.Windows.Forms.TextBox txtFourthHeading;
        public System.Windows.Forms.TextBox txtFifthHeading;
        public System.Windows.Forms.TextBox txtSecondHeading;
        public System.Windows.Forms.TextBox txtFirstHeading;
        public System.Windows.Forms.TextBox txtAllowSpl;
        public System.Windows.Forms.ComboBox cboViscosity;
        /// <summary>
        /// The checked radio button decides objclmelvoLinVeriables.CheckOrder: 2 for this one and 1
        /// for rdbUOMSystem. That number is stored in UP_CheckOrder and read back by both load
        /// routines.
        /// </summary>
        public System.Windows.Forms.RadioButton rdbAlphabetically;
        public System.Windows.Forms.RadioButton rdbUOMSystem;
        /// <summary>
        /// Its SelectedValue sets the unit of the opening limits. With '101' the labels read % and
        /// the Leave handlers allow up to 100; with any other value they allow up to 90, and
        /// cboOpening_SelectedIndexChanged switches the labels to °Deg when the value is '102'.
        /// </summary>
        public System.Windows.Forms.ComboBox cboOpening;
        private System.Windows.Forms.Label lblActuatorUnit;
        private System.Windows.Forms.Label lblPipeSizeUnit;
        public System.Windows.Forms.ComboBox cboActuatorUnit;
        public System.Windows.Forms.ComboBox cboPipeSizeUnit;
        /// <summary>
        /// Sits at the same position as cboUserLocation (168, 85), so it covers the combo only
        /// after BringToFront and is hidden again by SendToBack in
        /// cboUserLocation_SelectedIndexChanged.
        /// </summary>
        public System.Windows.Forms.TextBox txtCustomLocation;
        private System.Windows.Forms.Label lblMinOpening;
        public System.Windows.Forms.TextBox txtMaxOpening;
        private System.Windows.Forms.Label lblMaxOpening;
        public System.Windows.Forms.TextBox txtMinOpening;
        private System.Windows.Forms.ComboBox cboOutletVelocity;
        private System.Windows.Forms.Label lblOutLetVelocity;
        private System.Windows.Forms.ComboBox cboVapourPressure;
        private System.Windows.Forms.Label lblVapourPressure;
        private C1.Win.C1Input.C1Button btnUserPrefChange;
        private C1.Win.C1Input.C1Button btnClose;
        private System.Windows.Forms.Label lblMaxOpeningDeg;
        /// <summary>
        /// Its Text, either % or °Deg, is the only record of which unit the opening boxes currently
        /// hold. cboOpening_SelectedIndexChanged compares it before converting, so the numbers are
        /// never scaled twice.
        /// </summary>
        private System.Windows.Forms.Label lblMinOpeningDeg;
        #endregion
        #region User Pref
        /// <summary>
        /// Fills every list before any saved value is selected, then loads user or project
        /// preferences depending on the global mode flags. If neither flag is set, the controls
        /// keep their designer defaults. Any exception from the load routines, such as a null
        /// UP_CheckOrder, ends up in this catch.
        /// </summary>
        private void frmUserPreferences_Load(object sender, EventArgs e)
        {
            try
            {
                this.txtUserName.Focus();

                // Must run before the load routines, because they pick entries by SelectedValue
                // and a combo can only select a value that is already in its list.
                PopUom();
                //------Populating Combo boxes----------------
                objclsMDIMain.fn_PupulateBrandName(ref cboProductBrand);
                // Passed by ref so the helper can fill this combo. Filling it may fire
                // cboUserInterfaceLanguage_SelectedIndexChanged, which disables the combo.
                objclsUserPreferences.PopLanguage(ref cboUserInterfaceLanguage);
                objclsUserPreferences.PopUserLocation(ref cboUserLocation);
                // IsPref wins when both flags are set; the project branch runs only when IsPref is
                // false.
                if (objclmelvoLinVeriables.IsPref == true)
                {
                    UserPreferencesLoad_data();
                }
                else if (objclmelvoLinVeriables.IsProjectPrefrences == true)
                {
                    ProjectPrefrencesLoad_data();
                }               
            }
            catch (Exception ex)
            {
                // Only the message of the exception is shown, prefixed with the form and method
                // name, and the form stays open with whatever was loaded so far.
                frmMsgBox.Show("frmUserPreferences : frmUserPreferences_Load - " + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        /// <summary>
        /// Returns true after copying the first UserPreferences row into the controls, and false
        /// without touching anything when the table is empty. Any further rows are ignored.
        /// </summary>
        public bool UserPreferencesLoad_data()
        {
            OleDbConnection myConnection = new OleDbConnection(objclmelvoLinVeriables.sMydocConnString);

            // -1 is overwritten by the count before it is tested.
            int recCnt = -1;
            string strCnt = "select count(UP_PrefID) from UserPreferences ";
            // GetQueryValue runs the COUNT against the per-user connection string; Convert.ToInt32
            // turns its scalar result into the row count.
            recCnt = Convert.ToInt32(objclsCommon.GetQueryValue(strCnt, objclmelvoLinVeriables.sMydocConnString));

            // An empty table leaves every control at its designer default, for example 10 and 80
            // for the opening limits and 85 for the noise level.
            if (recCnt > 0)
            {
                // The ItemArray indexes below follow this column order exactly (0 = UP_PrefID ...
                // 28 = UP_CheckOrder). Adding or moving a column here means renumbering every
                // index that follows it.
                string tmpQuery = "select UP_PrefID , UP_SteamFlowRateUOM , UP_GasFlowRateUOM , UP_LiquidFlowRateUOM ,UP_InletPressureUOM ,UP_TemperatureUOM , UP_ViscosityUOM ,UP_SerialLanguage, UP_Brand, UP_SCFirstHeading, UP_SCSecondHeading, UP_SCThirdHeading ,UP_SCFourthHeading,UP_SCFifthHeading , UP_AllowSPL ,UP_Opening,UP_UserName,UP_CompanyName,UP_UserPhone,UP_UserEmail,UP_UserCountry,UP_PipeSizeUnit,UP_ActuatorTorqueUnit,UP_CustomCountry,UP_MinOpening,UP_MaxOpening,UP_OutletVelocity,UP_VapourPressure,UP_CheckOrder from UserPreferences ";
                DataTable dt = new DataTable();
                dt = objclsCommon.FillDataTable(tmpQuery, objclmelvoLinVeriables.sMydocConnString);

                // Stored globally because checkFlagUserPrefrences later passes it as the key of
                // the UPDATE in UserPreferences_Saved. A value of 0 or less means no row is
                // written there.
                objclmelvoLinVeriables.UP_UPrefID = Convert.ToInt32(dt.Rows[0].ItemArray[0].ToString());
                cboSteamFlowRate.SelectedValue = dt.Rows[0].ItemArray[1].ToString();
                cboGasFlowRate.SelectedValue = dt.Rows[0].ItemArray[2].ToString();
                cboLiquidFlowRate.SelectedValue = dt.Rows[0].ItemArray[3].ToString();
                cboInletPressure.SelectedValue = dt.Rows[0].ItemArray[4].ToString();
                cboTemperature.SelectedValue = dt.Rows[0].ItemArray[5].ToString();
                cboViscosity.SelectedValue = dt.Rows[0].ItemArray[6].ToString();
                cboUserInterfaceLanguage.SelectedValue = dt.Rows[0].ItemArray[7];
                cboProductBrand.SelectedValue = dt.Rows[0].ItemArray[8];
                txtFirstHeading.Text = dt.Rows[0].ItemArray[9].ToString();
                txtSecondHeading.Text = dt.Rows[0].ItemArray[10].ToString();
                txtThirdHeading.Text = dt.Rows[0].ItemArray[11].ToString();
                txtFourthHeading.Text = dt.Rows[0].ItemArray[12].ToString();
                txtFifthHeading.Text = dt.Rows[0].ItemArray[13].ToString();
                txtAllowSpl.Text = dt.Rows[0].ItemArray[14].ToString();
                cboOpening.SelectedValue = dt.Rows[0].ItemArray[15];
                txtUserName.Text = dt.Rows[0].ItemArray[16].ToString();
                txtCompanyName.Text = dt.Rows[0].ItemArray[17].ToString();
                txtUserPhone.Text = dt.Rows[0].ItemArray[18].ToString();
                txtUserEmail.Text = dt.Rows[0].ItemArray[19].ToString();

                // DBNull converts to an empty string, never to null, so an unset country leaves
                // cboUserLocation as PopUserLocation left it.
                if (dt.Rows[0].ItemArray[20].ToString() != null && dt.Rows[0].ItemArray[20].ToString() != "")
                {
                    cboUserLocation.SelectedValue = Convert.ToString(dt.Rows[0].ItemArray[20]);
                }
                else
                {
                }

                // An empty stored unit leaves the combo on whatever PopUom selected, instead of
                // asking for a value that is not in its list.
                if (dt.Rows[0].ItemArray[21].ToString() != string.Empty) cboPipeSizeUnit.SelectedValue = Convert.ToString(dt.Rows[0].ItemArray[21]);
                if (dt.Rows[0].ItemArray[22].ToString() != string.Empty) cboActuatorUnit.SelectedValue = dt.Rows[0].ItemArray[22];
                // Written after the country is selected: choosing any country other than '100'
                // clears this box, so setting the text first would have lost it.
                txtCustomLocation.Text = dt.Rows[0].ItemArray[23].ToString();
                txtMinOpening.Text = dt.Rows[0].ItemArray[24].ToString();
                txtMaxOpening.Text = dt.Rows[0].ItemArray[25].ToString();
               
                // Same empty-value guard as the pipe size and actuator units.
                if (dt.Rows[0].ItemArray[26].ToString() != string.Empty) cboOutletVelocity.SelectedValue = dt.Rows[0].ItemArray[26].ToString();
                if (dt.Rows[0].ItemArray[27].ToString() != string.Empty) cboVapourPressure.SelectedValue = dt.Rows[0].ItemArray[27].ToString();

                // 2 selects alphabetical order and any other number selects the UOM-system order.
                // A DBNull here makes Convert.ToInt32 throw InvalidCastException, which
                // frmUserPreferences_Load reports. Checking a radio button fires its
                // CheckedChanged handler, which also writes CheckOrder and refills the UOM lists.
                if (Convert.ToInt32(dt.Rows[0].ItemArray[28]) == 2)
                {
                    objclmelvoLinVeriables.CheckOrder = 2;
                    rdbAlphabetically.Checked = true;
                }
                else
                {
                    objclmelvoLinVeriables.CheckOrder = 1;
                    rdbUOMSystem.Checked = true;
                }
                // Clears the dirty state raised by the assignments above, so the form opens as
                // unchanged. PP_IsChangedData, which those same handlers also set, is left as it
                // is.
                objclmelvoLinVeriables.UP_IsChangedData = false;
                return true;
            }
            else
            {
                // The caller ignores this result; the form just keeps its defaults.
                return false;
            }
        }
        /// <summary>
        /// Seeds ProjectPreferences from the per-user UserPreferences row when the project table is
        /// empty, then copies the first project row into the controls. Returns false when there is
        /// still no row, or when the result has no UP_CheckOrder column.
        /// </summary>
        public bool ProjectPrefrencesLoad_data()
        {
            ////check for projectinfo type
            DataTable dtProject = new DataTable();
            // Reused twice: once to decide whether seeding is needed, and again after seeding.
            string strPrjtCnt = "select count(UP_PrefID) from ProjectPreferences ";
            // objclsCommon can be null on first use, so the shared helper instance is created
            // before any query runs through it.
            if (objclsCommon == null)
            {
                clsObjectClass.clsCommon_Instance();
            }
            int iProjectPrefCount = Convert.ToInt32(objclsCommon.GetQueryValue(strPrjtCnt, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString));
            // Zero project rows: the whole UserPreferences row is read with SELECT * and inserted
            // by InsertProjectInfo, so a new project starts with the user's defaults.
            if (iProjectPrefCount == 0)
            {
                OleDbConnection myConnection = new OleDbConnection(melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sMydocConnString);
                string strQuery = "SELECT * From UserPreferences";
                dtProject = objclsCommon.FillDataTable(strQuery, myConnection);
                // If the user table is also empty, Rows[0] inside InsertProjectInfo throws. Its
                // own catch reports that, and the recount below then still finds no row.
                InsertProjectInfo(dtProject);
            }

            //check for projectinfo type

            OleDbConnection myConnection1 = new OleDbConnection(melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString);
            int recCnt = -1;
            // Counting again picks up the row InsertProjectInfo may just have written.
            recCnt = Convert.ToInt32(objclsCommon.GetQueryValue(strPrjtCnt, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString));

            if (recCnt > 0)
            {
                // Unlike the user query, there are no contact columns here, so from index 16
                // onward the positions differ from UserPreferencesLoad_data: 16 is the pipe size
                // unit, and 22 is UP_CheckOrder.
                string tmpQuery = "select UP_PrefID , UP_SteamFlowRateUOM , UP_GasFlowRateUOM , UP_LiquidFlowRateUOM ,UP_InletPressureUOM ,UP_TemperatureUOM , UP_ViscosityUOM ,UP_SerialLanguage, UP_Brand, UP_SCFirstHeading, UP_SCSecondHeading, UP_SCThirdHeading ,UP_SCFourthHeading,UP_SCFifthHeading , UP_AllowSPL ,UP_Opening,UP_PipeSizeUnit,UP_ActuatorTorqueUnit,UP_MinOpening,UP_MaxOpening,UP_OutletVelocity,UP_VapourPressure,UP_CheckOrder from ProjectPreferences ";
                DataTable dt1 = new DataTable();
                // Reads the row through sTempConnString, while the counts above used
                // sProjectConnString.
                dt1 = objclsCommon.FillDataTable(tmpQuery, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sTempConnString);
                // Guards the index-based reads below: without UP_CheckOrder in the result, nothing
                // is copied and false is returned.
                if (dt1.Columns.Contains("UP_CheckOrder"))
                {
                    // Stored in UP_PrefID, the key ProjectPreferences_Saved uses, and kept apart
                    // from UP_UPrefID, the user-table key.
                    objclmelvoLinVeriables.UP_PrefID = Convert.ToInt32(dt1.Rows[0].ItemArray[0].ToString());
                    cboSteamFlowRate.SelectedValue = dt1.Rows[0].ItemArray[1].ToString();
                    cboGasFlowRate.SelectedValue = dt1.Rows[0].ItemArray[2].ToString();
                    cboLiquidFlowRate.SelectedValue = dt1.Rows[0].ItemArray[3].ToString();
                    cboInletPressure.SelectedValue = dt1.Rows[0].ItemArray[4].ToString();
                    cboTemperature.SelectedValue = dt1.Rows[0].ItemArray[5].ToString();
                    cboViscosity.SelectedValue = dt1.Rows[0].ItemArray[6].ToString();
                    cboUserInterfaceLanguage.SelectedValue = dt1.Rows[0].ItemArray[7];
                    cboProductBrand.SelectedValue = dt1.Rows[0].ItemArray[8];
                    txtFirstHeading.Text = dt1.Rows[0].ItemArray[9].ToString();
                    txtSecondHeading.Text = dt1.Rows[0].ItemArray[10].ToString();
                    txtThirdHeading.Text = dt1.Rows[0].ItemArray[11].ToString();
                    txtFourthHeading.Text = dt1.Rows[0].ItemArray[12].ToString();
                    txtFifthHeading.Text = dt1.Rows[0].ItemArray[13].ToString();
                    txtAllowSpl.Text = dt1.Rows[0].ItemArray[14].ToString();
                    cboOpening.SelectedValue = dt1.Rows[0].ItemArray[15];
                    // Unlike the user load, these two units are assigned without an empty check;
                    // an empty string just fails to match any list entry.
                    cboPipeSizeUnit.SelectedValue = dt1.Rows[0].ItemArray[16].ToString();
                    // Assigned as the raw column object rather than a string, so the match depends
                    // on the combo's value type.
                    cboActuatorUnit.SelectedValue = dt1.Rows[0].ItemArray[17];
                    txtMinOpening.Text = dt1.Rows[0].ItemArray[18].ToString(); ;
                    txtMaxOpening.Text = dt1.Rows[0].ItemArray[19].ToString();

                    if (dt1.Rows[0].ItemArray[20].ToString() != string.Empty) cboOutletVelocity.SelectedValue = Convert.ToString(dt1.Rows[0].ItemArray[20]);
                    if (dt1.Rows[0].ItemArray[21].ToString() != string.Empty) cboVapourPressure.SelectedValue = Convert.ToString(dt1.Rows[0].ItemArray[21]);

                    // Same 2 = alphabetical, anything else = UOM-system rule as in the user load.
                    if (Convert.ToInt32(dt1.Rows[0].ItemArray[22]) == 2)
                    {
                        objclmelvoLinVeriables.CheckOrder = 2;
                        rdbAlphabetically.Checked = true;

                    }
                    else
                    {
                        objclmelvoLinVeriables.CheckOrder = 1;
                        rdbUOMSystem.Checked = true;
                    }

                    // Only the project flag is cleared. The user flag is untouched, because IsPref
                    // is false in this mode and the handlers do not raise it.
                    objclmelvoLinVeriables.PP_IsChangedData = false;
                    return true;
                }
                else
                {
                    // Reached when the result has no UP_CheckOrder column; the controls keep their
                    // defaults.
                    return false;
                }
            }
            else
            {
                return false;
            }

        }
        /// <summary>
        /// Copies row 0 of the given table into ProjectPreferences as a single INSERT against the
        /// project connection. Used to seed a new project from the user's defaults.
        /// </summary>
        public void InsertProjectInfo(DataTable dtPrjInfo)
        {
            int iRecAffected = -1;
            string strInsertQry = "";

            try
            {
                // Builds one literal INSERT. Text columns are wrapped in single quotes with any
                // embedded quote doubled, as SQL string literals need, and numeric columns such as
                // UP_PrefID, UP_MinOpening and UP_CheckOrder become null when empty. Every column
                // named here must exist in dtPrjInfo, including UP_SerialLanguageId, which neither
                // load query reads; a missing column throws ArgumentException and lands in the
                // catch.
                strInsertQry = "INSERT INTO ProjectPreferences(UP_PrefID,UP_SteamFlowRateUOM,UP_GasFlowRateUOM, UP_LiquidFlowRateUOM,UP_InletPressureUOM,UP_TemperatureUOM,UP_SCFirstHeading,UP_SCSecondHeading, UP_SCThirdHeading,UP_SCFourthHeading,UP_SCFifthHeading,UP_SerialLanguage,UP_SerialLanguageId, UP_Brand,UP_ViscosityUOM,UP_AllowSPL,UP_Opening,UP_PipeSizeUnit,UP_ActuatorTorqueUnit,UP_MinOpening,UP_MaxOpening,UP_OutletVelocity,UP_VapourPressure,UP_CheckOrder) values(" + (dtPrjInfo.Rows[0]["UP_PrefID"].ToString() != "" ? dtPrjInfo.Rows[0]["UP_PrefID"].ToString() : "null") + ",'" + (dtPrjInfo.Rows[0]["UP_SteamFlowRateUOM"].ToString() != "" ? dtPrjInfo.Rows[0]["UP_SteamFlowRateUOM"].ToString().Replace("'", "''") : "") + "','" + (dtPrjInfo.Rows[0]["UP_GasFlowRateUOM"].ToString() != "" ? dtPrjInfo.Rows[0]["UP_GasFlowRateUOM"].ToString().Replace("'", "''") : "") + "','" + (dtPrjInfo.Rows[0]["UP_LiquidFlowRateUOM"].ToString() != "" ? dtPrjInfo.Rows[0]["UP_LiquidFlowRateUOM"].ToString().Replace("'", "''") : "") + "'," + (dtPrjInfo.Rows[0]["UP_InletPressureUOM"].ToString() == "" ? "null" : ("'" + dtPrjInfo.Rows[0]["UP_InletPressureUOM"].ToString() + "'")) + ",'" + (dtPrjInfo.Rows[0]["UP_TemperatureUOM"].ToString() != "" ? dtPrjInfo.Rows[0]["UP_TemperatureUOM"].ToString().Replace("'", "''") : "") + "','" + (dtPrjInfo.Rows[0]["UP_SCFirstHeading"].ToString() != "" ? dtPrjInfo.Rows[0]["UP_SCFirstHeading"].ToString().Replace("'", "''") : "") + "','" + (dtPrjInfo.Rows[0]["UP_SCSecondHeading"].ToString() != "" ? dtPrjInfo.Rows[0]["UP_SCSecondHeading"].ToString().Replace("'", "''") : "") + "','" + (dtPrjInfo.Rows[0]["UP_SCThirdHeading"].ToString() != "" ? dtPrjInfo.Rows[0]["UP_SCThirdHeading"].ToString().Replace("'", "''") : "") + "','" + (dtPrjInfo.Rows[0]["UP_SCFourthHeading"].ToString() != "" ? dtPrjInfo.Rows[0]["UP_SCFourthHeading"].ToString().Replace("'", "''") : "") + "','" + (dtPrjInfo.Rows[0]["UP_SCFifthHeading"].ToString() != "" ? dtPrjInfo.Rows[0]["UP_SCFifthHeading"].ToString().Replace("'", "''") : "") + "'," + (dtPrjInfo.Rows[0]["UP_SerialLanguage"].ToString() != "" ? dtPrjInfo.Rows[0]["UP_SerialLanguage"].ToString() : "null") + "," + (dtPrjInfo.Rows[0]["UP_SerialLanguageId"].ToString() != "" ? dtPrjInfo.Rows[0]["UP_SerialLanguageId"].ToString() : "null") + "," + (dtPrjInfo.Rows[0]["UP_Brand"].ToString() != "" ? dtPrjInfo.Rows[0]["UP_Brand"].ToString().Replace("'", "''") : "") + ",'" + (dtPrjInfo.Rows[0]["UP_ViscosityUOM"].ToString() != "" ? dtPrjInfo.Rows[0]["UP_ViscosityUOM"].ToString().Replace("'", "''") : "") + "'," + (dtPrjInfo.Rows[0]["UP_AllowSPL"].ToString() != "" ? dtPrjInfo.Rows[0]["UP_AllowSPL"].ToString() : "null") + "," + (dtPrjInfo.Rows[0]["UP_Opening"].ToString() != "" ? dtPrjInfo.Rows[0]["UP_Opening"].ToString().Replace("'", "''") : "") + ",'" + (dtPrjInfo.Rows[0]["UP_PipeSizeUnit"].ToString() != "" ? dtPrjInfo.Rows[0]["UP_PipeSizeUnit"].ToString().Replace("'", "''") : "") + "'," + (dtPrjInfo.Rows[0]["UP_ActuatorTorqueUnit"].ToString() != "" ? dtPrjInfo.Rows[0]["UP_ActuatorTorqueUnit"].ToString().Replace("'", "''") : "") + "," + (dtPrjInfo.Rows[0]["UP_MinOpening"].ToString() != "" ? dtPrjInfo.Rows[0]["UP_MinOpening"].ToString() : "null") + "," + (dtPrjInfo.Rows[0]["UP_MaxOpening"].ToString() != "" ? dtPrjInfo.Rows[0]["UP_MaxOpening"].ToString() : "null") + ",'" + (dtPrjInfo.Rows[0]["UP_OutletVelocity"].ToString() != "" ? dtPrjInfo.Rows[0]["UP_OutletVelocity"].ToString().Replace("'", "''") : "") + "','" + (dtPrjInfo.Rows[0]["UP_VapourPressure"].ToString() != "" ? dtPrjInfo.Rows[0]["UP_VapourPressure"].ToString().Replace("'", "''") : "") + "'," + (dtPrjInfo.Rows[0]["UP_CheckOrder"].ToString() != "" ? dtPrjInfo.Rows[0]["UP_CheckOrder"].ToString() : "null") + " )";
                // Runs against sProjectConnString, the same database the count in
                // ProjectPrefrencesLoad_data reads.
                iRecAffected = objclsCommon.ExecuteQuery(strInsertQry, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString);

            }
            catch (Exception e)
            {
                // Errors are only shown, never rethrown, so the caller goes on to recount and
                // finds whatever the table now holds.
                frmMsgBox.Show("frmUserPreferences : InsertProjectInfo() - " + e.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            finally { }
        }
        /// <summary>
        /// Refills every unit and option combo through ref parameters. It runs on Load and again
        /// from both ordering radio handlers after they set G_UOMOrder, which is when the lists
        /// must be rebuilt.
        /// </summary>
        private void PopUom()
        {
            try
            {
                objclsSizingSelection.PopSteamFlowUOMTable(ref cboSteamFlowRate);
                objclsSizingSelection.PopGasFlowUOMTable(ref cboGasFlowRate);
                objclsSizingSelection.PopLiquidFlowUOMTable(ref cboLiquidFlowRate);
                objclsSizingSelection.PopPressureUOMTable(ref cboInletPressure);
                objclsSizingSelection.PopTemperatureUOMTable(ref cboTemperature);
                objclsSizingSelection.PopViscosityUOMTable(ref cboViscosity);
                objclsSizingSelection.PopPipeSizeuom(ref cboPipeSizeUnit);
                // The actuator torque, opening, velocity and vapour-pressure lists come from
                // objclsUserPreferences; the flow, pressure, temperature, viscosity and pipe size
                // lists come from objclsSizingSelection.
                objclsUserPreferences.PopActTorqueUnit(ref cboActuatorUnit);
                objclsUserPreferences.PopOpening(ref cboOpening);
                objclsUserPreferences.popOutletVelocity(ref cboOutletVelocity);
                objclsUserPreferences.PopVapourPressure(ref cboVapourPressure);
            }
            catch (Exception ex)
            {
                // A failure while filling one list stops the rest, so the later combos stay empty.
                frmMsgBox.Show("frmUserPreferences : PopUom - " + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        } //popUOM

        /// <summary>
        /// Returns true when the key must be rejected; the KeyPress handlers assign the result
        /// straight to e.Handled.
        /// </summary>
        private bool ExcluedSpecialChars(int iKeyascii)
        {
            bool flag = false;
            // Allowed are A–Z (65–90), a–z (97–122), 0–9 (48–57), backspace (8), '.' (46) and
            // space (32). For example '-' (45), '@' (64) and '+' (43) return true and are dropped.
            if ((iKeyascii >= 65 && iKeyascii <= 90) || (iKeyascii >= 97 && iKeyascii <= 122) || (iKeyascii >= 48 && iKeyascii <= 57) || iKeyascii == 8 || iKeyascii == 46 || iKeyascii == 32)
            {
                flag = false;
            }
            else
                flag = true;
            // A true result is what blocks the key.
            return flag;
        }
        /// <summary>
        /// Lets through digits, backspace and at most one decimal point, by setting e.Handled to
        /// true for every other key.
        /// </summary>
        public void decimalvalidate(TextBox textbox, KeyPressEventArgs e)
        {
            bool IsDec = false;
            try
            {
                string text = textbox.Text;
                // Backspace is accepted before anything else, so deleting always works.
                if (e.KeyChar == 8)
                {
                    e.Handled = false;
                    return;
                }

                // Any non-digit starts out rejected; only a '.' can then be re-accepted below.
                if (!(char.IsDigit(e.KeyChar)))
                {
                    e.Handled = true;
                }
                else
                {
                    e.Handled = false;
                    IsDec = true;
                }

                //If the character is a decimal point, check that there isn't already one in the text box.
                if (!IsDec)
                {
                    // The whole current text is checked, not the selection. With "12.5" in the
                    // box, typing '.' is rejected even if the existing point is selected.
                    if (e.KeyChar.ToString() == ".")
                    {
                        // No point yet, so this one is accepted; e.g. "12" plus '.' gives "12.".
                        if ((text.IndexOf('.')) == -1)
                        {
                            e.Handled = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmUserPreferences : decimalvalidate - " + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        /// <summary>
        /// Contact name, company, phone and the first four titles all use the same filter, so
        /// characters such as '-' or '&amp;' cannot be typed into them.
        /// </summary>
        private void txtUserName_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = ExcluedSpecialChars(e.KeyChar);
        }

        private void txtCompanyName_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = ExcluedSpecialChars(e.KeyChar);
        }

        /// <summary>
        /// Because of the filter, '+', '-' and brackets are rejected in phone numbers; only
        /// letters, digits, space and '.' go in.
        /// </summary>
        private void txtUserPhone_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = ExcluedSpecialChars(e.KeyChar);
        }

        private void txtFirstHeading_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = ExcluedSpecialChars(e.KeyChar);
        }

        private void txtSecondHeading_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = ExcluedSpecialChars(e.KeyChar);
        }

        private void txtThirdHeading_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = ExcluedSpecialChars(e.KeyChar);
        }

        private void txtFourthHeading_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = ExcluedSpecialChars(e.KeyChar);
        }

        private void txtFifthHeading_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = ExcluedSpecialChars(e.KeyChar);
        }

        /// <summary>
        /// Checks the text the box would hold after this key before letting the key in.
        /// </summary>
        private void txtAllowSpl_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                string strTotString;
                // With a selection, the key is assumed to replace the selected text; otherwise it
                // is inserted at the caret.
                if (txtAllowSpl.SelectionLength > 0)
                {
                    strTotString = txtAllowSpl.Text.Remove(txtAllowSpl.SelectionStart, txtAllowSpl.SelectionLength).Insert(txtAllowSpl.SelectionStart, e.KeyChar.ToString());
                }
                else
                    strTotString = txtAllowSpl.Text.Insert(txtAllowSpl.SelectionStart, e.KeyChar.ToString());
                // validateDecimal gets the prospective text, the current text, the caret position,
                // 9 and 3. Its return value goes straight to e.Handled, so true rejects the key.
                e.Handled = objclsCommon.validateDecimal(strTotString, txtAllowSpl.Text, txtAllowSpl.SelectionStart, 9, 3, (int)e.KeyChar, false);
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmUserPreferences : txtAllowSpl_KeyPress - " + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        /// <summary>
        /// Writes the form's values to the existing UserPreferences row whose key is UP_PrefID. It
        /// returns true and clears UP_IsChangedData even when no UPDATE runs because UP_PrefID is 0
        /// or less.
        /// </summary>
        public bool UserPreferences_Saved(int UP_PrefID, string UP_SteamFlowRateUOM,
                string UP_GasFlowRateUOM, string UP_LiquidFlowRateUOM, string UP_InletPressureUOM
                , string UP_TemperatureUOM, string UP_ViscosityUOM, int UP_SerialLanguage
            , int UP_Brand, string UP_SCFirstHeading, string UP_SCSecondHeading,
            string UP_SCThirdHeading, string UP_SCFourthHeading, string UP_SCFifthHeading
            , double UP_AllowSPL, int UP_Opening, string UP_UserName, string UP_CompanyName
            , string UP_UserPhone, string UP_UserEmail, string UP_UserCountry, string UP_PipeSizeUnit, int UP_ActuatorTorqueUnit, string UP_CustomCountry, double UP_MinOpening, double UP_MaxOpening, string UP_OutletVelocity, string UP_VapourPressure, int UP_CheckOrder)
        {
            // Every parameter except UP_PrefID is reassigned from the controls here, so the stored
            // values always come from the form, whatever the caller passed.
            UP_SteamFlowRateUOM = Convert.ToString(cboSteamFlowRate.SelectedValue);
            UP_GasFlowRateUOM = Convert.ToString(cboGasFlowRate.SelectedValue);
            UP_LiquidFlowRateUOM = Convert.ToString(cboLiquidFlowRate.SelectedValue);
            UP_InletPressureUOM = Convert.ToString(cboInletPressure.SelectedValue);
            UP_TemperatureUOM = Convert.ToString(cboTemperature.SelectedValue);
            UP_ViscosityUOM = Convert.ToString(cboViscosity.SelectedValue);
            UP_SerialLanguage = Convert.ToInt32(cboUserInterfaceLanguage.SelectedValue);
            UP_Brand = Convert.ToInt32(cboProductBrand.SelectedValue);
            UP_SCFirstHeading = txtFirstHeading.Text;
            UP_SCSecondHeading = txtSecondHeading.Text;
            UP_SCThirdHeading = txtThirdHeading.Text;
            UP_SCFourthHeading = txtFourthHeading.Text;
            UP_SCFifthHeading = txtFifthHeading.Text;
            // These conversions run before the try, so an empty or non-numeric noise level or
            // opening limit throws FormatException straight to the caller, and no connection is
            // opened.
            UP_AllowSPL = Convert.ToDouble(txtAllowSpl.Text);
            UP_Opening = Convert.ToInt32(cboOpening.SelectedValue);
            UP_UserName = txtUserName.Text;
            UP_CompanyName = txtCompanyName.Text;
            UP_UserPhone = txtUserPhone.Text;
            UP_UserEmail = txtUserEmail.Text;
            UP_UserCountry = Convert.ToString(cboUserLocation.SelectedValue);
            UP_PipeSizeUnit = Convert.ToString(cboPipeSizeUnit.SelectedValue);
            UP_ActuatorTorqueUnit = Convert.ToInt32(cboActuatorUnit.SelectedValue);
            UP_CustomCountry = txtCustomLocation.Text;
            UP_MinOpening = Convert.ToDouble(txtMinOpening.Text);
            UP_MaxOpening = Convert.ToDouble(txtMaxOpening.Text);
            UP_OutletVelocity = Convert.ToString(cboOutletVelocity.SelectedValue);
            UP_VapourPressure = Convert.ToString(cboVapourPressure.SelectedValue);
            // Same value that is bound to the @CheckOrder parameter below, which reads the global
            // directly.
            UP_CheckOrder = objclmelvoLinVeriables.CheckOrder;

            string strInsertQry = "";
            // Opened inside the try and always closed and disposed in the finally, together with
            // the command.
            OleDbConnection myConnection = new OleDbConnection(objclmelvoLinVeriables.sMydocConnString);
            OleDbCommand objCommand = new OleDbCommand();
            try
            {
                myConnection.Open();
                objCommand.Connection = myConnection;
                objCommand.CommandType = System.Data.CommandType.Text;

                // An UPDATE only: with no key there is no statement to run, and the method still
                // reports success.
                if (UP_PrefID > 0)
                {
                    // OLE DB binds '?' placeholders by position, not by the @ names, so the
                    // AddWithValue calls below must stay in exactly this column order.
                    strInsertQry = " UPDATE UserPreferences SET    UP_SteamFlowRateUOM =?, UP_GasFlowRateUOM=?,  UP_LiquidFlowRateUOM=?, UP_InletPressureUOM=?, UP_TemperatureUOM=?,UP_ViscosityUOM=?,UP_SerialLanguage=?,UP_Brand=?,UP_SCFirstHeading=? ,UP_SCSecondHeading=?,UP_SCThirdHeading=?,UP_SCFourthHeading=?,UP_SCFifthHeading=?,UP_AllowSPL=?,UP_Opening= ? ,UP_UserName=?,UP_CompanyName=?,UP_UserPhone=?,UP_UserEmail=?,UP_UserCountry=?,UP_PipeSizeUnit=?,UP_ActuatorTorqueUnit=?,UP_CustomCountry=?,UP_MinOpening=?,UP_MaxOpening=?,UP_OutletVelocity=?,UP_VapourPressure=?,UP_CheckOrder=? WHERE UP_PrefID =?";
                    objCommand.CommandText = strInsertQry;
                    // Each value's .NET type (string, int or double) sets the parameter type that
                    // is sent to the provider.
                    objCommand.Parameters.AddWithValue("@SteamFlowRateUOM", UP_SteamFlowRateUOM);
                    objCommand.Parameters.AddWithValue("@GasFlowRateUOM", UP_GasFlowRateUOM);
                    objCommand.Parameters.AddWithValue("@LiquidFlowRateUOM", UP_LiquidFlowRateUOM);
                    objCommand.Parameters.AddWithValue("@InletPressureUOM", UP_InletPressureUOM);
                    objCommand.Parameters.AddWithValue("@TemperatureUOM", UP_TemperatureUOM);
                    objCommand.Parameters.AddWithValue("@ViscosityUOM", UP_ViscosityUOM);
                    objCommand.Parameters.AddWithValue("@SerialLanguage", UP_SerialLanguage);
                    objCommand.Parameters.AddWithValue("@Brand", UP_Brand);
                    objCommand.Parameters.AddWithValue("@SCFirstHeading", UP_SCFirstHeading);
                    objCommand.Parameters.AddWithValue("@SCSecondHeading", UP_SCSecondHeading);
                    objCommand.Parameters.AddWithValue("@SCThirdHeading", UP_SCThirdHeading);
                    objCommand.Parameters.AddWithValue("@SCFourthHeading", UP_SCFourthHeading);
                    objCommand.Parameters.AddWithValue("@SCFifthHeading", UP_SCFifthHeading);
                    objCommand.Parameters.AddWithValue("@AllowSPL", UP_AllowSPL);
                    objCommand.Parameters.AddWithValue("@Opening", UP_Opening);
                    objCommand.Parameters.AddWithValue("@UserName", UP_UserName);
                    objCommand.Parameters.AddWithValue("@CompanyName", UP_CompanyName);
                    objCommand.Parameters.AddWithValue("@UserPhone", UP_UserPhone);
                    objCommand.Parameters.AddWithValue("@UserEmail", UP_UserEmail);
                    objCommand.Parameters.AddWithValue("@UserCountry", UP_UserCountry);
                    objCommand.Parameters.AddWithValue("@PipeSizeUnit", UP_PipeSizeUnit);
                    objCommand.Parameters.AddWithValue("@ActuatorTorqueUnit", UP_ActuatorTorqueUnit);
                    objCommand.Parameters.AddWithValue("@CustomCountry", UP_CustomCountry);
                    objCommand.Parameters.AddWithValue("@MinOpening", UP_MinOpening);
                    objCommand.Parameters.AddWithValue("@MaxOpening", UP_MaxOpening);
                    objCommand.Parameters.AddWithValue("@OutletVelocity", UP_OutletVelocity);
                    objCommand.Parameters.AddWithValue("@VapourPressure", UP_VapourPressure);
                    objCommand.Parameters.AddWithValue("@CheckOrder", objclmelvoLinVeriables.CheckOrder);
                    // Added last because it fills the placeholder in the WHERE clause, which comes
                    // after all the SET placeholders.
                    objCommand.Parameters.AddWithValue("@PrefID", UP_PrefID);
                    objCommand.ExecuteNonQuery();
                }

                // Cleared only after ExecuteNonQuery succeeds; on an exception the flag stays set
                // and a later Apply or Close tries again.
                objclmelvoLinVeriables.UP_IsChangedData = false;
                return true;
            }
            catch (Exception e)
            {
                // Errors raised after the connection is opened are reported here and turned into
                // false.
                frmMsgBox.Show("frmUserPreferences : UserPreferences_Saved - " + e.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
                return false;
            }
            finally
            {
                // The connection is closed before the command is disposed; both are released even
                // after an error.
                myConnection.Close(); objCommand.Dispose(); myConnection.Dispose();
            }
        }
        /// <summary>
        /// Writes the form's values to ProjectPreferences. With key 0 it inserts a first row, but
        /// only when the table is empty. With a positive key it updates that row. In every case
        /// that does not throw, it clears PP_IsChangedData and returns true.
        /// </summary>
        public bool ProjectPreferences_Saved(int UP_PrefID, string UP_SteamFlowRateUOM,
                string UP_GasFlowRateUOM, string UP_LiquidFlowRateUOM, string UP_InletPressureUOM
                , string UP_TemperatureUOM, string UP_ViscosityUOM, int UP_SerialLanguage
            , int UP_Brand, string UP_SCFirstHeading, string UP_SCSecondHeading,
            string UP_SCThirdHeading, string UP_SCFourthHeading, string UP_SCFifthHeading
            , double UP_AllowSPL, int UP_Opening, string UP_PipeSizeUnit, 
            int UP_ActuatorTorqueUnit, double UP_MinOpening, double UP_MaxOpening, string UP_OutletVelocity, string UP_VapourPressure, int UP_CheckOrder)
        {
            // As in UserPreferences_Saved, the arguments are replaced by control values, and these
            // conversions happen outside the try.
            UP_SteamFlowRateUOM = Convert.ToString(cboSteamFlowRate.SelectedValue);
            UP_GasFlowRateUOM = Convert.ToString(cboGasFlowRate.SelectedValue);
            UP_LiquidFlowRateUOM = Convert.ToString(cboLiquidFlowRate.SelectedValue);
            UP_InletPressureUOM = Convert.ToString(cboInletPressure.SelectedValue);
            UP_TemperatureUOM = Convert.ToString(cboTemperature.SelectedValue);
            UP_ViscosityUOM = Convert.ToString(cboViscosity.SelectedValue);
            UP_SerialLanguage = Convert.ToInt32(cboUserInterfaceLanguage.SelectedValue);
            UP_Brand = Convert.ToInt32(cboProductBrand.SelectedValue);
            UP_SCFirstHeading = txtFirstHeading.Text;
            UP_SCSecondHeading = txtSecondHeading.Text;
            UP_SCThirdHeading = txtThirdHeading.Text;
            UP_SCFourthHeading = txtFourthHeading.Text;
            UP_SCFifthHeading = txtFifthHeading.Text;
            UP_AllowSPL = Convert.ToDouble(txtAllowSpl.Text);
            UP_Opening = Convert.ToInt32(cboOpening.SelectedValue);
            UP_PipeSizeUnit = Convert.ToString(cboPipeSizeUnit.SelectedValue);
            UP_ActuatorTorqueUnit = Convert.ToInt32(cboActuatorUnit.SelectedValue);
            UP_MinOpening = Convert.ToDouble(txtMinOpening.Text);
            UP_MaxOpening = Convert.ToDouble(txtMaxOpening.Text);
            UP_OutletVelocity = Convert.ToString(cboOutletVelocity.SelectedValue);
            UP_VapourPressure = Convert.ToString(cboVapourPressure.SelectedValue);
            UP_CheckOrder = objclmelvoLinVeriables.CheckOrder;

            string strInsertQry = string.Empty;
            OleDbConnection myConnection = new OleDbConnection(melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString);
            OleDbCommand objCommand = new OleDbCommand();
            try
            {
                myConnection.Open();
                objCommand.Connection = myConnection;
                objCommand.CommandType = System.Data.CommandType.Text;

                // Key 0 means ProjectPrefrencesLoad_data found no project row. An insert is made
                // only if the table is still empty; otherwise nothing is written.
                if (UP_PrefID == 0)
                {
                    // Counted through the helper on its own connection, separate from
                    // myConnection.
                    string strCntQry = "SELECT COUNT(UP_PrefID) FROM ProjectPreferences";
                    int iProjectPrefCount = Convert.ToInt32(objclsCommon.GetQueryValue(strCntQry, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString));
                    if (iProjectPrefCount == 0)
                    {
                        // Next key is MAX + 1, with a null MAX treated as 0. Because this runs
                        // only when the count is 0, MAX is always null here and the new key is 1.
                        string strMaxId = " SELECT IIF(ISNULL(MAX(UP_PrefID))=true,0,MAX(UP_PrefID))+1 FROM ProjectPreferences";
                        int iMaxqry = Convert.ToInt32(objclsCommon.GetQueryValue(strMaxId, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString));

                        // Twenty-three '?' placeholders, bound positionally in the same order as
                        // the column list; UP_PrefID comes first.
                        strInsertQry = "insert into ProjectPreferences( UP_PrefID, UP_SteamFlowRateUOM, UP_GasFlowRateUOM,UP_LiquidFlowRateUOM, UP_InletPressureUOM, UP_TemperatureUOM, UP_ViscosityUOM,UP_SerialLanguage,UP_Brand,UP_SCFirstHeading ,UP_SCSecondHeading,UP_SCThirdHeading,UP_SCFourthHeading,UP_SCFifthHeading,UP_AllowSPL,UP_Opening,UP_PipeSizeUnit,UP_ActuatorTorqueUnit,UP_MinOpening,UP_MaxOpening,UP_OutletVelocity,UP_VapourPressure,UP_CheckOrder)values(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
                        objCommand.CommandText = strInsertQry;
                        // The computed key goes in first to match UP_PrefID at the head of the
                        // column list. It is not copied back into objclmelvoLinVeriables.UP_PrefID.
                        objCommand.Parameters.AddWithValue("@PrefID", iMaxqry);
                        objCommand.Parameters.AddWithValue("@SteamFlowRateUOM", UP_SteamFlowRateUOM);
                        objCommand.Parameters.AddWithValue("@GasFlowRateUOM", UP_GasFlowRateUOM);
                        objCommand.Parameters.AddWithValue("@LiquidFlowRateUOM", UP_LiquidFlowRateUOM);
                        objCommand.Parameters.AddWithValue("@InletPressureUOM", UP_InletPressureUOM);
                        objCommand.Parameters.AddWithValue("@TemperatureUOM", UP_TemperatureUOM);
                        objCommand.Parameters.AddWithValue("@ViscosityUOM", UP_ViscosityUOM);
                        objCommand.Parameters.AddWithValue("@SerialLanguage", UP_SerialLanguage);
                        objCommand.Parameters.AddWithValue("@Brand", UP_Brand);
                        objCommand.Parameters.AddWithValue("@SCFirstHeading", UP_SCFirstHeading);
                        objCommand.Parameters.AddWithValue("@SCSecondHeading", UP_SCSecondHeading);
                        objCommand.Parameters.AddWithValue("@SCThirdHeading", UP_SCThirdHeading);
                        objCommand.Parameters.AddWithValue("@SCFourthHeading", UP_SCFourthHeading);
                        objCommand.Parameters.AddWithValue("@SCFifthHeading", UP_SCFifthHeading);
                        objCommand.Parameters.AddWithValue("@AllowSPL", UP_AllowSPL);
                        objCommand.Parameters.AddWithValue("@Opening", UP_Opening);
                        objCommand.Parameters.AddWithValue("@PipeSizeUnit", UP_PipeSizeUnit);
                        objCommand.Parameters.AddWithValue("@ActuatorTorqueUnit", UP_ActuatorTorqueUnit);
                        objCommand.Parameters.AddWithValue("@MinOpening", UP_MinOpening);
                        objCommand.Parameters.AddWithValue("@MaxOpening", UP_MaxOpening);
                        objCommand.Parameters.AddWithValue("@OutletVelocity", UP_OutletVelocity);
                        objCommand.Parameters.AddWithValue("@VapourPressure", UP_VapourPressure);
                        objCommand.Parameters.AddWithValue("@CheckOrder", objclmelvoLinVeriables.CheckOrder);
                        objCommand.ExecuteNonQuery();
                    }

                }
                else if (UP_PrefID > 0)
                {
                    // Same positional binding rule as the insert, with @PrefID added last for the
                    // WHERE placeholder.
                    strInsertQry = " UPDATE ProjectPreferences SET    UP_SteamFlowRateUOM =?, UP_GasFlowRateUOM=?,  UP_LiquidFlowRateUOM=?, UP_InletPressureUOM=?, UP_TemperatureUOM=?,UP_ViscosityUOM=?,UP_SerialLanguage= ?,UP_Brand= ? ,UP_SCFirstHeading=? ,UP_SCSecondHeading=?,UP_SCThirdHeading=?,UP_SCFourthHeading=?,UP_SCFifthHeading=?,UP_AllowSPL=?,UP_Opening= ?,UP_PipeSizeUnit=?,UP_ActuatorTorqueUnit= ?,UP_MinOpening=?,UP_MaxOpening=?,UP_OutletVelocity=?,UP_VapourPressure=?,UP_CheckOrder=? WHERE UP_PrefID =?";
                    objCommand.CommandText = strInsertQry;
                    objCommand.Parameters.AddWithValue("@SteamFlowRateUOM", UP_SteamFlowRateUOM);
                    objCommand.Parameters.AddWithValue("@GasFlowRateUOM", UP_GasFlowRateUOM);
                    objCommand.Parameters.AddWithValue("@LiquidFlowRateUOM", UP_LiquidFlowRateUOM);
                    objCommand.Parameters.AddWithValue("@InletPressureUOM", UP_InletPressureUOM);
                    objCommand.Parameters.AddWithValue("@TemperatureUOM", UP_TemperatureUOM);
                    objCommand.Parameters.AddWithValue("@ViscosityUOM", UP_ViscosityUOM);
                    objCommand.Parameters.AddWithValue("@SerialLanguage", UP_SerialLanguage);
                    objCommand.Parameters.AddWithValue("@Brand", UP_Brand);
                    objCommand.Parameters.AddWithValue("@SCFirstHeading", UP_SCFirstHeading);
                    objCommand.Parameters.AddWithValue("@SCSecondHeading", UP_SCSecondHeading);
                    objCommand.Parameters.AddWithValue("@SCThirdHeading", UP_SCThirdHeading);
                    objCommand.Parameters.AddWithValue("@SCFourthHeading", UP_SCFourthHeading);
                    objCommand.Parameters.AddWithValue("@SCFifthHeading", UP_SCFifthHeading);
                    objCommand.Parameters.AddWithValue("@AllowSPL", UP_AllowSPL);
                    objCommand.Parameters.AddWithValue("@Opening", UP_Opening);
                    objCommand.Parameters.AddWithValue("@PipeSizeUnit", UP_PipeSizeUnit);
                    objCommand.Parameters.AddWithValue("@ActuatorTorqueUnit", UP_ActuatorTorqueUnit);
                    objCommand.Parameters.AddWithValue("@MinOpening", UP_MinOpening);
                    objCommand.Parameters.AddWithValue("@MaxOpening", UP_MaxOpening);
                    objCommand.Parameters.AddWithValue("@OutletVelocity", UP_OutletVelocity);
                    objCommand.Parameters.AddWithValue("@VapourPressure", UP_VapourPressure);
                    objCommand.Parameters.AddWithValue("@CheckOrder", objclmelvoLinVeriables.CheckOrder);
                    objCommand.Parameters.AddWithValue("@PrefID", UP_PrefID);
                    objCommand.ExecuteNonQuery();
                }
                
                // Also reached when key 0 meets a non-empty table and nothing was written.
                objclmelvoLinVeriables.PP_IsChangedData = false;
                return true;
            }
            catch (Exception e)
            {
                // Unlike the other handlers, this one shows e.ToString(), so the message includes
                // the exception type and stack trace.
                frmMsgBox.Show("frmUserPreferences : ProjectPreferences_Saved - " + e.ToString(), frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
                return false;
            }
            finally
            {
                myConnection.Close(); objCommand.Dispose(); myConnection.Dispose();
            }
        }
        
        /// <summary>
        /// CheckOrder is set to 1 every time this fires, including when the button is being
        /// unchecked; G_UOMOrder is changed only when it becomes checked. The lists are then
        /// rebuilt.
        /// </summary>
        private void rdbUOMSystem_CheckedChanged(object sender, EventArgs e)
        {
            objclmelvoLinVeriables.CheckOrder = 1;
            if (rdbUOMSystem.Checked) melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_UOMOrder = (int)melvoLin.clmelvoLinVeriables.e_OrderOfUom.UOMSystemCheck;
            // Rebuilding the lists can change the combos' selections, which raises the change
            // flags through their handlers.
            PopUom();
        }

        /// <summary>
        /// Mirror of rdbUOMSystem_CheckedChanged for alphabetical order (CheckOrder 2), with the
        /// same unconditional write of CheckOrder.
        /// </summary>
        private void rdbAlphabetically_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                objclmelvoLinVeriables.CheckOrder = 2;
                if (rdbAlphabetically.Checked) melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_UOMOrder = (int)melvoLin.clmelvoLinVeriables.e_OrderOfUom.AlphabeticalCheck;
                PopUom();
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmUserPreferences : rdbAlphabetically_CheckedChanged - " + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }

        }
        /// <summary>
        /// Both Activated and Shown record this form as current. btnUserPrefChange_Click and
        /// btnClose_Click act only while CurrentFormName holds this value.
        /// </summary>
        public void frmUserPreferences_Activated_1(object sender, System.EventArgs e)
        {
            melvoLin.ValveConfigStore.Instance().CurrentFormName = "frmUserPreferences";
        }
        /// <summary>
        /// Also set on Shown, so the name is already current before the first activation is
        /// handled.
        /// </summary>
        private void frmUserPreferences_Shown(object sender, EventArgs e)
        {
            melvoLin.ValveConfigStore.Instance().CurrentFormName = "frmUserPreferences";
        }
        /// <summary>
        /// Any selection change, including one made from code while loading, disables the combo, so
        /// after that the user cannot pick another language on this form instance.
        /// </summary>
        private void cboUserInterfaceLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            cboUserInterfaceLanguage.Enabled = false;
            // Same flag pattern as the other change handlers: the user-table flag only in
            // user-preferences mode, the project flag always.
            if (objclmelvoLinVeriables.IsPref == true)
            {
                objclmelvoLinVeriables.UP_IsChangedData = true;
            }
            objclmelvoLinVeriables.PP_IsChangedData = true;
        }
        /// <summary>
        /// Template for the change handlers that follow. UP_IsChangedData is raised only when
        /// IsPref is true, while PP_IsChangedData is raised in both modes; each save method writes
        /// its table only when its own flag is set.
        /// </summary>
        private void txtFirstHeading_TextChanged(object sender, EventArgs e)
        {
            if (objclmelvoLinVeriables.IsPref == true)
            {
                objclmelvoLinVeriables.UP_IsChangedData = true;
            }
            objclmelvoLinVeriables.PP_IsChangedData = true;

        }

        /// <summary>
        /// Same dirty-flag rule as txtFirstHeading_TextChanged.
        /// </summary>
        private void txtSecondHeading_TextChanged(object sender, EventArgs e)
        {
            if (objclmelvoLinVeriables.IsPref == true)
            {
                objclmelvoLinVeriables.UP_IsChangedData = true;
            }
            objclmelvoLinVeriables.PP_IsChangedData = true;

        }

        private void txtThirdHeading_TextChanged(object sender, EventArgs e)
        {
            if (objclmelvoLinVeriables.IsPref == true)
            {
                objclmelvoLinVeriables.UP_IsChangedData = true;
            }
            objclmelvoLinVeriables.PP_IsChangedData = true;

        }

        private void txtFourthHeading_TextChanged(object sender, EventArgs e)
        {
            if (objclmelvoLinVeriables.IsPref == true)
            {
                objclmelvoLinVeriables.UP_IsChangedData = true;
            }
            objclmelvoLinVeriables.PP_IsChangedData = true;

        }

        /// <summary>
        /// Also fires when txtAllowSpl_Leave replaces an out-of-range value with 85.0.
        /// </summary>
        private void txtAllowSpl_TextChanged(object sender, EventArgs e)
        {
            if (objclmelvoLinVeriables.IsPref == true)
            {
                objclmelvoLinVeriables.UP_IsChangedData = true;
            }
            objclmelvoLinVeriables.PP_IsChangedData = true;

        }

        /// <summary>
        /// Raised as well while the brand list is filled and when the load routine selects the
        /// stored brand.
        /// </summary>
        private void cboProductBrand_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (objclmelvoLinVeriables.IsPref == true)
            {
                objclmelvoLinVeriables.UP_IsChangedData = true;
            }
            objclmelvoLinVeriables.PP_IsChangedData = true;

        }

        /// <summary>
        /// Shows the custom-location box when the country value is '100' and hides and clears it
        /// for any other value, then raises the change flags.
        /// </summary>
        private void cboUserLocation_SelectedIndexChanged(object sender, EventArgs e)
        {

            try
            {
                // The nested if belongs to this guard, so showing or hiding is skipped while
                // bSetTextBlank is true or nothing is selected (index -1).
                if (!bSetTextBlank)
                    if (cboUserLocation.SelectedIndex > -1)
                    {
                        // A null SelectedValue here throws NullReferenceException, which the catch
                        // reports.
                        if (cboUserLocation.SelectedValue.ToString() == "100")
                        {
                            // Because the box has the same position as the combo, bringing it to
                            // the front hides the combo and lets the user type a free-text
                            // country.
                            txtCustomLocation.BringToFront();
                            txtCustomLocation.Focus();
                            txtCustomLocation.BackColor = Color.FromArgb(255, 215, 150);
                        }
                        else
                        {
                            // Clearing fires txtCustomLocation_TextChanged, which raises the
                            // change flags again.
                            txtCustomLocation.SendToBack();
                            txtCustomLocation.Clear();
                        }
                    }
                    
                if (objclmelvoLinVeriables.IsPref == true)
                {
                    objclmelvoLinVeriables.UP_IsChangedData = true;
                }
                objclmelvoLinVeriables.PP_IsChangedData = true;

            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmUserPreferences : cboUserLocation_SelectedIndexChanged - " + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        private void txtCompanyName_TextChanged(object sender, EventArgs e)
        {
            if (objclmelvoLinVeriables.IsPref == true)
            {
                objclmelvoLinVeriables.UP_IsChangedData = true;
            }
            objclmelvoLinVeriables.PP_IsChangedData = true;

        }

        private void cboSteamFlowRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (objclmelvoLinVeriables.IsPref == true)
            {
                objclmelvoLinVeriables.UP_IsChangedData = true;
            }
            objclmelvoLinVeriables.PP_IsChangedData = true;
        }

        private void cboGasFlowRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (objclmelvoLinVeriables.IsPref == true)
            {
                objclmelvoLinVeriables.UP_IsChangedData = true;
            }
            objclmelvoLinVeriables.PP_IsChangedData = true;

        }

        private void cboLiquidFlowRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (objclmelvoLinVeriables.IsPref == true)
            {
                objclmelvoLinVeriables.UP_IsChangedData = true;
            }
            objclmelvoLinVeriables.PP_IsChangedData = true;

        }

        private void cboInletPressure_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (objclmelvoLinVeriables.IsPref == true)
            {
                objclmelvoLinVeriables.UP_IsChangedData = true;
            }
            objclmelvoLinVeriables.PP_IsChangedData = true;
        }

        private void cboTemperature_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (objclmelvoLinVeriables.IsPref == true)
            {
                objclmelvoLinVeriables.UP_IsChangedData = true;
            }
            objclmelvoLinVeriables.PP_IsChangedData = true;
        }

        private void cboViscosity_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (objclmelvoLinVeriables.IsPref == true)
            {
                objclmelvoLinVeriables.UP_IsChangedData = true;
            }
            objclmelvoLinVeriables.PP_IsChangedData = true;
        }

        #region changedeventevents

        private void cboPipeSizeUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (objclmelvoLinVeriables.IsPref == true)
            {
                objclmelvoLinVeriables.UP_IsChangedData = true;
            }
            objclmelvoLinVeriables.PP_IsChangedData = true;
        }

        private void cboActuatorUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (objclmelvoLinVeriables.IsPref == true)
            {
                objclmelvoLinVeriables.UP_IsChangedData = true;
            }
            objclmelvoLinVeriables.PP_IsChangedData = true;
        }

        /// <summary>
        /// Raises the change flags and, when the display unit switches, converts both opening
        /// limits so they describe the same positions in the new unit.
        /// </summary>
        private void cboOpening_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (objclmelvoLinVeriables.IsPref == true)
                {
                    objclmelvoLinVeriables.UP_IsChangedData = true;
                }
                objclmelvoLinVeriables.PP_IsChangedData = true;

                // SelectedValue is null while the list is being filled, so nothing is converted
                // then.
                if (cboOpening.SelectedValue != null)
                {
                    // Converts only when the labels still show degrees. Reselecting '101' while
                    // already in % leaves the numbers as they are.
                    if (Convert.ToString(cboOpening.SelectedValue) == "101" && lblMinOpeningDeg.Text != "%")
                    {
                        txtMinOpening.Text = (Convert.ToDouble(txtMinOpening.Text) / 0.9).ToString();
                        txtMaxOpening.Text = (Convert.ToDouble(txtMaxOpening.Text) / 0.9).ToString();
                        lblMinOpeningDeg.Text = lblMaxOpeningDeg.Text = "%";
                    }
                    else if (Convert.ToString(cboOpening.SelectedValue) == "102" && lblMinOpeningDeg.Text == "%")
                    {
                        // Multiplying by 0.9 maps percent back to degrees: 80 % becomes 72 °Deg
                        // and 10 % becomes 9 °Deg. The labels are changed in the same step, so the
                        // next switch does not convert these values again.
                        txtMinOpening.Text = (Convert.ToDouble(txtMinOpening.Text) * 0.9).ToString();
                        txtMaxOpening.Text = (Convert.ToDouble(txtMaxOpening.Text) * 0.9).ToString();
                        lblMinOpeningDeg.Text = lblMaxOpeningDeg.Text = "°Deg";
                    }
                }
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmUserPreferences : cboOpening_SelectedIndexChanged - " + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        private void txtUserPhone_TextChanged(object sender, EventArgs e)
        {
            if (objclmelvoLinVeriables.IsPref == true)
            {
                objclmelvoLinVeriables.UP_IsChangedData = true;
            }
            objclmelvoLinVeriables.PP_IsChangedData = true;
        }

        private void txtUserEmail_TextChanged(object sender, EventArgs e)
        {
            if (objclmelvoLinVeriables.IsPref == true)
            {
                objclmelvoLinVeriables.UP_IsChangedData = true;
            }
            objclmelvoLinVeriables.PP_IsChangedData = true;
        }

        private void txtCustomLocation_TextChanged(object sender, EventArgs e)
        {
            if (objclmelvoLinVeriables.IsPref == true)
            {
                objclmelvoLinVeriables.UP_IsChangedData = true;
            }
            objclmelvoLinVeriables.PP_IsChangedData = true;
        }

        private void txtUserName_TextChanged(object sender, EventArgs e)
        {
            if (objclmelvoLinVeriables.IsPref == true)
            {
                objclmelvoLinVeriables.UP_IsChangedData = true;
            }
            objclmelvoLinVeriables.PP_IsChangedData = true;

        }

        #endregion changedeventevents
        #region SaveUserPrefrences

        /// <summary>
        /// Saves each table whose flag is set, the user table first, then the project table. The
        /// flags are checked independently, so either save, both or neither can run.
        /// </summary>
        public void checkFlagUserPrefrences()
        {
            try
            {
                // Set only by the change handlers while IsPref is true, and cleared by
                // UserPreferencesLoad_data and UserPreferences_Saved.
                if (objclmelvoLinVeriables.UP_IsChangedData == true)
                {
                    // Passes UP_UPrefID as the key. The remaining arguments are overwritten inside
                    // UserPreferences_Saved from this form's controls, so those are the values
                    // that actually get stored. A FormatException from these conversions is caught
                    // below.
                    UserPreferences_Saved(objclmelvoLinVeriables.UP_UPrefID, Convert.ToString(cboSteamFlowRate.SelectedValue),
                        Convert.ToString(cboGasFlowRate.SelectedValue), Convert.ToString(cboLiquidFlowRate.SelectedValue),
                        Convert.ToString(cboInletPressure.SelectedValue),
                        Convert.ToString(cboTemperature.SelectedValue),
                        Convert.ToString(clsObjectClass.objfrmUserPreferences.cboViscosity.SelectedValue),
                        Convert.ToInt32(clsObjectClass.objfrmUserPreferences.cboUserInterfaceLanguage.SelectedValue),
                        Convert.ToInt32(clsObjectClass.objfrmUserPreferences.cboProductBrand.SelectedValue),
                        (txtFirstHeading.Text),
                        (txtSecondHeading.Text),
                        (txtThirdHeading.Text),
                        (txtFourthHeading.Text),
                        (txtFifthHeading.Text),
                        Convert.ToDouble(clsObjectClass.objfrmUserPreferences.txtAllowSpl.Text),
                        Convert.ToInt32(Convert.ToString(cboOpening.SelectedValue)),
                        (txtUserName.Text), (txtCompanyName.Text), (txtUserPhone.Text),
                        clsObjectClass.objfrmUserPreferences.txtUserEmail.Text,
                        Convert.ToString(clsObjectClass.objfrmUserPreferences.cboUserLocation.SelectedValue), Convert.ToString(cboPipeSizeUnit.SelectedValue), Convert.ToInt32(cboActuatorUnit.SelectedValue), txtCustomLocation.Text, Convert.ToDouble(txtMinOpening.Text), Convert.ToDouble(txtMaxOpening.Text), Convert.ToString(cboOutletVelocity.SelectedValue), Convert.ToString(cboVapourPressure.SelectedValue), objclmelvoLinVeriables.CheckOrder);
                }
                // Checked after the user save; a failure there is reported inside that method and
                // does not stop this one.
                if (objclmelvoLinVeriables.PP_IsChangedData == true)
                {
                    // Uses UP_PrefID, the project-table key filled by ProjectPrefrencesLoad_data,
                    // which is a different value from the user-table key above.
                    ProjectPreferences_Saved(objclmelvoLinVeriables.UP_PrefID, Convert.ToString(cboSteamFlowRate.SelectedValue),
                        Convert.ToString(cboGasFlowRate.SelectedValue), Convert.ToString(cboLiquidFlowRate.SelectedValue),
                        Convert.ToString(cboInletPressure.SelectedValue),
                        Convert.ToString(cboTemperature.SelectedValue),
                        Convert.ToString(cboViscosity.SelectedValue),
                        Convert.ToInt32(cboUserInterfaceLanguage.SelectedValue),
                        Convert.ToInt32(cboProductBrand.SelectedValue),
                        (txtFirstHeading.Text),
                        (clsObjectClass.objfrmUserPreferences.txtSecondHeading.Text),
                        (txtThirdHeading.Text),
                        (txtFourthHeading.Text),
                        (clsObjectClass.objfrmUserPreferences.txtFifthHeading.Text),
                        Convert.ToDouble(txtAllowSpl.Text),
                        Convert.ToInt32(cboOpening.SelectedValue),
                        Convert.ToString(cboPipeSizeUnit.SelectedValue), Convert.ToInt32(cboActuatorUnit.SelectedValue), Convert.ToDouble(txtMinOpening.Text), Convert.ToDouble(txtMaxOpening.Text), Convert.ToString(cboOutletVelocity.SelectedValue), Convert.ToString(cboVapourPressure.SelectedValue), objclmelvoLinVeriables.CheckOrder);

                }
            }
            catch (Exception e)
            {
                // Catches conversion errors from the argument lists, such as an empty
                // opening-limit box.
                frmMsgBox.Show("frmUserPreferences : checkFlagUserPrefrences - " + e.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        #endregion SaveUserPrefrences
        #region VALIDATIONSPART

        /// <summary>
        /// Checks the address only once the box loses focus, so partial addresses can be typed
        /// freely.
        /// </summary>
        public void txtUserEmail_Leave(object sender, EventArgs e)
        {
            checkEmailValidate();
        }

        /// <summary>
        /// Validates the minimum opening against the unit's limit (100 in '101' mode, 90 otherwise)
        /// and against the maximum. It writes fixed replacement values after a message instead of
        /// blocking focus.
        /// </summary>
        private void txtMinOpening_Leave(object sender, EventArgs e)
        {
            try
            {
                // A null SelectedValue throws here, and the catch reports it.
                if (cboOpening.SelectedValue.ToString() == "101")
                {
                    if (txtMinOpening.Text == string.Empty)
                        txtMinOpening.Text = "10";
                    // The checks below run in order, and the first one that matches wins. Example
                    // in '101' mode: min 95 with max 80 is caught as min > max rather than as
                    // above 100; since 80 > 10, min becomes 10.
                    if (Convert.ToDouble(txtMinOpening.Text) < 0 || Convert.ToDouble(txtMinOpening.Text) > Convert.ToDouble(txtMaxOpening.Text) || Convert.ToDouble(txtMinOpening.Text) > 100)
                    {
                        if (Convert.ToDouble(txtMinOpening.Text) < 0)
                        {
                            frmMsgBox.Show("MIn Opening Must Be Greater Than 0", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info);
                            txtMinOpening.Text = "10";
                        }
                        else if (Convert.ToDouble(txtMinOpening.Text) > Convert.ToDouble(txtMaxOpening.Text))
                        {
                            frmMsgBox.Show("Max Opening Must Be Greater Than Min Opening", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info);
                            // When the maximum is above 10, resetting the minimum to 10 restores
                            // min ≤ max.
                            if (Convert.ToDouble(txtMaxOpening.Text) > 10)
                                txtMinOpening.Text = "10";
                            else
                            {
                                // Example: min 8 with max 5. Max is not above 10 and min is below
                                // 90, so max becomes 90 and the pair is ordered again.
                                if (Convert.ToDouble(txtMinOpening.Text) < 90)
                                    txtMaxOpening.Text = "90";
                                else
                                {
                                    txtMinOpening.Text = "10";
                                    txtMaxOpening.Text = "90";
                                }
                            }
                        }
                        else if (Convert.ToDouble(txtMinOpening.Text) > 100)
                        {
                            frmMsgBox.Show("MIn Opening Must Be Less Than 100", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info);
                            txtMinOpening.Text = "10";
                        }
                    }
                }
                else
                {
                    // Same rules as the '101' branch, but the upper limit is 90.
                    if (txtMinOpening.Text == string.Empty)
                        txtMinOpening.Text = "10";
                    // Example: min 92 with max 95 passes the first two tests and fails only the
                    // limit, so the message is shown and min becomes 10.
                    if (Convert.ToDouble(txtMinOpening.Text) < 0 || Convert.ToDouble(txtMinOpening.Text) > Convert.ToDouble(txtMaxOpening.Text) || Convert.ToDouble(txtMinOpening.Text) > 90)
                    {
                        if (Convert.ToDouble(txtMinOpening.Text) < 0)
                        {
                            frmMsgBox.Show("MIn Opening Must Be Greater Than 0", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info);
                            txtMinOpening.Text = "10";
                        }
                        else if (Convert.ToDouble(txtMinOpening.Text) > Convert.ToDouble(txtMaxOpening.Text))
                        {
                            frmMsgBox.Show("Max Opening Must Be Greater Than Min Opening", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info);
                            if (Convert.ToDouble(txtMaxOpening.Text) > 10)
                                txtMinOpening.Text = "10";
                            else
                            {
                                if (Convert.ToDouble(txtMinOpening.Text) < 90)
                                    txtMaxOpening.Text = "90";
                                else
                                {
                                    txtMinOpening.Text = "10";
                                    txtMaxOpening.Text = "90";
                                }
                            }
                        }
                        else if (Convert.ToDouble(txtMinOpening.Text) > 90)
                        {
                            frmMsgBox.Show("MIn Opening Must Be Less Than Equal to 90", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info);
                            txtMinOpening.Text = "10";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmUserPreferences : txtMinOpening_Leave - " + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        /// <summary>
        /// Validates the maximum opening when the box loses focus. An empty box becomes 90. After a
        /// message, a negative value becomes 90, a value above 100 in '101' mode becomes 80, and a
        /// value above 90 in the other mode becomes 90.
        /// </summary>
        private void txtMaxOpening_Leave(object sender, EventArgs e)
        {
            try
            {
                if (cboOpening.SelectedValue.ToString() == "101")
                {
                    if (txtMaxOpening.Text == string.Empty)
                        txtMaxOpening.Text = "90";
                    if (Convert.ToDouble(txtMaxOpening.Text) < 0 || Convert.ToDouble(txtMaxOpening.Text) < Convert.ToDouble(txtMinOpening.Text) || Convert.ToDouble(txtMaxOpening.Text) < 100)
                    {
                        // Negative values can only come from pasted text, since the KeyPress
                        // filter rejects '-'.
                        if (Convert.ToDouble(txtMaxOpening.Text) < 0)
                        {
                            frmMsgBox.Show("Max Opening Must Be Greater Than 0", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info);
                            txtMaxOpening.Text = "90";
                        }
                        else if (Convert.ToDouble(txtMinOpening.Text) > Convert.ToDouble(txtMaxOpening.Text))
                        {
                            frmMsgBox.Show("Max Opening Must Be Greater Than Min Opening", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info);
                            if (Convert.ToDouble(txtMaxOpening.Text) > 10)
                                txtMinOpening.Text = "10";
                            else
                            {
                                if (Convert.ToDouble(txtMinOpening.Text) < 90)
                                    txtMaxOpening.Text = "80";
                                else
                                {
                                    txtMinOpening.Text = "10";
                                    txtMaxOpening.Text = "80";
                                }
                            }
                        }
                    }
                    else if (Convert.ToDouble(txtMaxOpening.Text) > 100)
                    {
                        // Reached only when none of the first three tests matched, e.g. 120 with
                        // min 10 in '101' mode.
                        frmMsgBox.Show("Max Opening must be less than or equal to 100%", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info);
                        txtMaxOpening.Text = "80";
                    }
                }
                else
                {
                    // The else branch covers every opening value other than '101', with 90 as its
                    // limit.
                    if (txtMaxOpening.Text == string.Empty)
                        txtMaxOpening.Text = "90";
                    if (Convert.ToDouble(txtMaxOpening.Text) < 0 || Convert.ToDouble(txtMaxOpening.Text) < Convert.ToDouble(txtMinOpening.Text) || Convert.ToDouble(txtMaxOpening.Text) < 90)
                    {
                        if (Convert.ToDouble(txtMaxOpening.Text) < 0)
                        {
                            frmMsgBox.Show("Max Opening Must Be Greater Than 0", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info);
                            txtMaxOpening.Text = "90";
                        }
                        else if (Convert.ToDouble(txtMinOpening.Text) > Convert.ToDouble(txtMaxOpening.Text))
                        {
                            frmMsgBox.Show("Max Opening must be greater than Min Opening", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info);
                            if (Convert.ToDouble(txtMaxOpening.Text) > 10)
                                txtMinOpening.Text = "10";
                            else
                            {
                                if (Convert.ToDouble(txtMinOpening.Text) < 90)
                                    txtMaxOpening.Text = "90";
                                else
                                {
                                    txtMinOpening.Text = "10";
                                    txtMaxOpening.Text = "90";
                                }
                            }
                        }
                    }
                    else if (Convert.ToDouble(txtMaxOpening.Text) > 90)
                    {
                        // Example: 95 with min 10 in degree mode passes the first test and ends
                        // here, becoming 90.
                        frmMsgBox.Show("Max Opening must be less than or equal to 90 Deg", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info);
                        txtMaxOpening.Text = "90";
                    }
                }
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmUserPreferences : txtMaxOpening_Leave - " + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        /// <summary>
        /// Both opening boxes share the digit-and-one-point filter; range checks are left to the
        /// Leave handlers.
        /// </summary>
        private void txtMinOpening_KeyPress(object sender, KeyPressEventArgs e)
        {
            decimalvalidate(txtMinOpening, e);
        }

        private void txtMaxOpening_KeyPress(object sender, KeyPressEventArgs e)
        {
            decimalvalidate(txtMaxOpening, e);
        }

        /// <summary>
        /// Also fires when cboOpening_SelectedIndexChanged or a Leave handler rewrites the value,
        /// so those changes count as edits too.
        /// </summary>
        private void txtMinOpening_TextChanged(object sender, EventArgs e)
        {
            if (objclmelvoLinVeriables.IsPref == true)
            {
                objclmelvoLinVeriables.UP_IsChangedData = true;
            }
            objclmelvoLinVeriables.PP_IsChangedData = true;
        }

        private void txtMaxOpening_TextChanged(object sender, EventArgs e)
        {
            if (objclmelvoLinVeriables.IsPref == true)
            {
                objclmelvoLinVeriables.UP_IsChangedData = true;
            }
            objclmelvoLinVeriables.PP_IsChangedData = true;
        }

        private void cboOutletVelocity_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (objclmelvoLinVeriables.IsPref == true)
            {
                objclmelvoLinVeriables.UP_IsChangedData = true;
            }
            objclmelvoLinVeriables.PP_IsChangedData = true;
        }

        private void cboVapourPressure_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (objclmelvoLinVeriables.IsPref == true)
            {
                objclmelvoLinVeriables.UP_IsChangedData = true;
            }
            objclmelvoLinVeriables.PP_IsChangedData = true;
        }

        #endregion

        #region ProjectInfo_Frm_Functions
        /// <summary>
        /// Copies the user's contact details from UserPreferences into Project_Info and onto the
        /// shared project information form, then marks that form unchanged. It returns true in
        /// every case, including after an error has been reported.
        /// </summary>
        public bool ProjectInfoLoad()
        {
            try
            {
                DataTable dtPrjInfo = new DataTable();
                // ProjectInfoData receives the full first row of UserPreferences through this
                // connection.
                OleDbConnection myConnection = new OleDbConnection(melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sMydocConnString);
                string strQuery = "SELECT * From UserPreferences";
                dtPrjInfo = objclsCommon.FillDataTable(strQuery, myConnection);
                // Writes the contact columns into the project database before the form controls
                // are filled below.
                ProjectInfoData(dtPrjInfo);

                // ItemArray positions below follow this column order: name, country, phone,
                // e-mail, company.
                string strQry = "SELECT UP_UserName,UP_UserCountry,UP_UserPhone,UP_UserEmail,UP_CompanyName FROM UserPreferences ";
                DataTable dt1 = new DataTable();

                dt1 = objclsCommon.FillDataTable(strQry, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sMydocConnString);
                // Reads row 0 without a count check; an empty table throws here, and the catch
                // reports it.
                clsObjectClass.objfrmProjectInfo.txtContactName.Text = dt1.Rows[0].ItemArray[0].ToString();
                clsObjectClass.objfrmProjectInfo.cboLocation.SelectedValue = Convert.ToString(dt1.Rows[0].ItemArray[1]);
                clsObjectClass.objfrmProjectInfo.txtPhone.Text = dt1.Rows[0].ItemArray[2].ToString();
                clsObjectClass.objfrmProjectInfo.txtUEmail.Text = dt1.Rows[0].ItemArray[3].ToString();
                clsObjectClass.objfrmProjectInfo.txtCompanyName.Text = dt1.Rows[0].ItemArray[4].ToString();
                // Cleared last, so the assignments above, which may raise change handlers on that
                // form, leave it marked unchanged.
                melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_bProjectInfoChanged = false;
            }
            catch (Exception e)
            {
                frmMsgBox.Show("frmUserPreferences : InsertProjectInfo() - " + e.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            return true;
        }

        /// <summary>
        /// Overwrites the five contact columns of Project_Info with the values from row 0 of the
        /// given table.
        /// </summary>
        public void ProjectInfoData(DataTable dtPrjInfo)
        {
            int iRecAffected = -1;
            string strInsertQry = string.Empty;

            try
            {
                // The statement has no WHERE clause, so every row of Project_Info receives these
                // values. Embedded single quotes are doubled so names such as O'Neil stay inside
                // the string literal.
                strInsertQry = "UPDATE  Project_Info SET  UP_UserName='" + (dtPrjInfo.Rows[0]["UP_UserName"].ToString() != "" ? dtPrjInfo.Rows[0]["UP_UserName"].ToString().Replace("'", "''") : "") + "', UP_UserCountry='" + (dtPrjInfo.Rows[0]["UP_UserCountry"].ToString() != "" ? dtPrjInfo.Rows[0]["UP_UserCountry"].ToString().Replace("'", "''") : "") + "', UP_UserPhone ='" + (dtPrjInfo.Rows[0]["UP_UserPhone"].ToString() != "" ? dtPrjInfo.Rows[0]["UP_UserPhone"].ToString().Replace("'", "''") : "") + "',UP_UserEmail='" + (dtPrjInfo.Rows[0]["UP_UserEmail"].ToString() != "" ? dtPrjInfo.Rows[0]["UP_UserEmail"].ToString().Replace("'", "''") : "") + "',UP_CompanyName= '" + (dtPrjInfo.Rows[0]["UP_CompanyName"].ToString() != "" ? dtPrjInfo.Rows[0]["UP_CompanyName"].ToString().Replace("'", "''") : "") + "'";
                iRecAffected = objclsCommon.ExecuteQuery(strInsertQry, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString);

            }
            catch (Exception e)
            {
                frmMsgBox.Show("frmUserPreferences : ProjectInfoData() - " + e.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            finally { }
        }

        #endregion

        /// <summary>
        /// Apply button. It saves only while this form is the current one and the change flag of its
        /// mode is set, and G_bSaveUserPreferences is true only for the length of this handler.
        /// </summary>
        private void btnUserPrefChange_Click(object sender, EventArgs e)
        {
            objclmelvoLinVeriables.G_bSaveUserPreferences = true;
            // Set by the Activated and Shown handlers; any other current form makes Apply do
            // nothing.
            if (melvoLin.ValveConfigStore.Instance().CurrentFormName == "frmUserPreferences")
            {
                // The flag of the current mode marks the edits: UP_IsChangedData in user mode, where
                // PP_IsChangedData stays set after loading, and PP_IsChangedData in project mode,
                // where the change handlers do not raise UP_IsChangedData.
                if (objclmelvoLinVeriables.IsPref ? objclmelvoLinVeriables.UP_IsChangedData : objclmelvoLinVeriables.PP_IsChangedData)
                {
                    // Called through the shared instance rather than this, so that instance's
                    // controls and flags are the ones used.
                    clsObjectClass.objfrmUserPreferences.checkFlagUserPrefrences();
                    string msg = "Changes applied here are at the project level and hold for subsequent line items and not on the current line item.";
                    frmMsgBox.Show(msg, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Success);
                }
            }
            // Reset even when nothing was saved.
            objclmelvoLinVeriables.G_bSaveUserPreferences = false;
        }

        /// <summary>
        /// Leaves an empty address alone. A non-empty address that does not match the pattern is
        /// reported, focus is returned to the box, and the box is cleared.
        /// </summary>
        public void checkEmailValidate()
        {
            try
            {
                if (txtUserEmail.Text.Trim() != string.Empty)
                {
                    Regex rx = new Regex(@"^[a-zA-Z][\w\.-]*[a-zA-Z0-9]@[a-zA-Z0-9][\w\.-]*[a-zA-Z0-9]\.[a-zA-Z][a-zA-Z\.]*[a-zA-Z]$");
                    if (!rx.IsMatch(txtUserEmail.Text.Trim()))
                    {
                        frmMsgBox.Show("E-mail Address is not in Correct Format.", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info);
                        // Focus goes back before clearing, so the user stays in the box. Clearing
                        // fires TextChanged and raises the change flags.
                        txtUserEmail.Focus();
                        txtUserEmail.Clear();
                    }
                }
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmUserPreferences : checkEmailValidate - " + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        /// <summary>
        /// Close button. It offers to save when the change flag of its mode is set, then hides this
        /// form, shows the shared project information form and marks it as current.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                if (melvoLin.ValveConfigStore.Instance().CurrentFormName == "frmUserPreferences")
                {
                    // The same condition as Apply, so the prompt appears only when
                    // Apply itself would have saved.
                    if (objclmelvoLinVeriables.IsPref ? objclmelvoLinVeriables.UP_IsChangedData : objclmelvoLinVeriables.PP_IsChangedData)
                    {
                        if (melvoLin.ValveConfigStore.Instance().CurrentFormName != "frmProjectInfo")
                        {
                            // Yes saves through the shared instance, and No continues without
                            // saving. Either way the form is hidden below.
                            DialogResult result = frmMsgBox.Show("Do you want to save the changes....?", frmMsgBox.Buttons.YesNo, frmMsgBox.Icons.Question);
                            if (result == DialogResult.Yes)
                            {
                                clsObjectClass.objfrmUserPreferences.checkFlagUserPrefrences();
                            }
                            else if (result == DialogResult.No)
                            {
                            }
                            else if (result == DialogResult.Cancel)
                            {
                                return;
                            }
                        }
                    }
                }
                // Hidden, not closed, so the instance and its control values survive until it is
                // shown again.
                this.Hide();
                // CurrentFormName, LineItemDescription and IsCurrentNodeChange are updated after
                // the switch, so the rest of the program treats the project information form as
                // active.
                clsObjectClass.objfrmProjectInfo.Show();
                melvoLin.ValveConfigStore.Instance().CurrentFormName = "frmProjectInfo";
                melvoLin.ValveConfigStore.Instance().LineItemDescription = "ProjectInfo";
                melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.IsCurrentNodeChange = true;
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmUserPreferences : btnClose_Click - " + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        /// <summary>
        /// An empty title becomes Cond1. The title also falls back to Cond1 when CheckCaptionName
        /// rejects it, with this box passed first and the other four after it.
        /// </summary>
        private void txtFirstHeading_Leave(object sender, EventArgs e)
        {
            if (txtFirstHeading.Text == string.Empty) txtFirstHeading.Text = "Cond1";
            if (!clsObjectClass.objclsSizingSelection.CheckCaptionName(txtFirstHeading.Text, txtSecondHeading.Text, txtThirdHeading.Text, txtFourthHeading.Text, txtFifthHeading.Text)) txtFirstHeading.Text = "Cond1";
        }

        /// <summary>
        /// Same rule as the first title, with Cond2 and this box passed first.
        /// </summary>
        private void txtSecondHeading_Leave(object sender, EventArgs e)
        {
            if (txtSecondHeading.Text == string.Empty) txtSecondHeading.Text = "Cond2";
            if (!clsObjectClass.objclsSizingSelection.CheckCaptionName(txtSecondHeading.Text, txtFirstHeading.Text, txtThirdHeading.Text, txtFourthHeading.Text, txtFifthHeading.Text)) txtSecondHeading.Text = "Cond2";
        }

        /// <summary>
        /// Same rule, with Cond3 as the fallback.
        /// </summary>
        private void txtThirdHeading_Leave(object sender, EventArgs e)
        {
            if (txtThirdHeading.Text == string.Empty) txtThirdHeading.Text = "Cond3";
            if (!clsObjectClass.objclsSizingSelection.CheckCaptionName(txtThirdHeading.Text, txtFirstHeading.Text, txtSecondHeading.Text, txtFourthHeading.Text, txtFifthHeading.Text)) txtThirdHeading.Text = "Cond3";
        }

        /// <summary>
        /// Same rule, with Cond4 as the fallback.
        /// </summary>
        private void txtFourthHeading_Leave(object sender, EventArgs e)
        {
            if (txtFourthHeading.Text == string.Empty) txtFourthHeading.Text = "Cond4";
            if (!clsObjectClass.objclsSizingSelection.CheckCaptionName(txtFourthHeading.Text, txtFirstHeading.Text, txtSecondHeading.Text, txtThirdHeading.Text, txtFifthHeading.Text)) txtFourthHeading.Text = "Cond4";
        }

        /// <summary>
        /// Same rule with Cond5. The box is hidden and disabled in the designer and has no
        /// TextChanged handler, so its value never raises the change flags.
        /// </summary>
        private void txtFifthHeading_Leave(object sender, EventArgs e)
        {
            if (txtFifthHeading.Text == string.Empty) txtFifthHeading.Text = "Cond5";
            if (!clsObjectClass.objclsSizingSelection.CheckCaptionName(txtFifthHeading.Text, txtFirstHeading.Text, txtSecondHeading.Text, txtThirdHeading.Text, txtFourthHeading.Text)) txtFifthHeading.Text = "Cond5";
        }

        /// <summary>
        /// Keeps the allowable noise level between 70 and 120 dBA. An out-of-range value becomes
        /// 85.0 with a message, and an empty box becomes 85 silently.
        /// </summary>
        private void txtAllowSpl_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtAllowSpl.Text != string.Empty)
                {
                    if (Convert.ToDouble(txtAllowSpl.Text) < 70)
                    {
                        txtAllowSpl.Text = "85.0";
                        frmMsgBox.Show("Allowable SPL value is limited to 70-120 dBA\nEnter value within  this range ", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info);
                    }
                    else if (Convert.ToDouble(txtAllowSpl.Text) > 120)
                    {
                        txtAllowSpl.Text = "85.0";
                        frmMsgBox.Show("Allowable SPL value is limited to 70-120 dBA\nEnter value within this range", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info);
                    }
                }
                else
                {
                    txtAllowSpl.Text = "85";
                }
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmUserPreferences : txtAllowSpl_Leave - " + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        /// <summary>
        /// Applies the same empty-or-rejected fallback to all five titles in order, for callers
        /// that need valid titles without waiting for Leave events.
        /// </summary>
        public void checkServiceCondition()
        {
            // Each title is fixed before the next one is checked, so later titles are compared
            // against earlier values that may already have been replaced by their CondN default.
            if (txtFirstHeading.Text == string.Empty) txtFirstHeading.Text = "Cond1";
            if (!clsObjectClass.objclsSizingSelection.CheckCaptionName(txtFirstHeading.Text, txtSecondHeading.Text, txtThirdHeading.Text, txtFourthHeading.Text, txtFifthHeading.Text)) txtFirstHeading.Text = "Cond1";
            if (txtSecondHeading.Text == string.Empty) txtSecondHeading.Text = "Cond2";
            if (!clsObjectClass.objclsSizingSelection.CheckCaptionName(txtSecondHeading.Text, txtFirstHeading.Text, txtThirdHeading.Text, txtFourthHeading.Text, txtFifthHeading.Text)) txtSecondHeading.Text = "Cond2";
            if (txtThirdHeading.Text == string.Empty) txtThirdHeading.Text = "Cond3";
            if (!clsObjectClass.objclsSizingSelection.CheckCaptionName(txtThirdHeading.Text, txtFirstHeading.Text, txtSecondHeading.Text, txtFourthHeading.Text, txtFifthHeading.Text)) txtThirdHeading.Text = "Cond3";
            if (txtFourthHeading.Text == string.Empty) txtFourthHeading.Text = "Cond4";
            if (!clsObjectClass.objclsSizingSelection.CheckCaptionName(txtFourthHeading.Text, txtFirstHeading.Text, txtSecondHeading.Text, txtThirdHeading.Text, txtFifthHeading.Text)) txtFourthHeading.Text = "Cond4";
            if (txtFifthHeading.Text == string.Empty) txtFifthHeading.Text = "Cond5";
            if (!clsObjectClass.objclsSizingSelection.CheckCaptionName(txtFifthHeading.Text, txtFirstHeading.Text, txtSecondHeading.Text, txtThirdHeading.Text, txtFourthHeading.Text)) txtFifthHeading.Text = "Cond5";
        }

        #endregion User Pref

        /// <summary>
        /// Disposes the designer container when there is one, then lets the base form release its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls, sets their starting values (titles Cond1–Cond5, noise 85, opening
        /// limits 10 and 80 with % labels) and wires every Load, Leave, KeyPress, TextChanged and
        /// SelectedIndexChanged handler that this class relies on.
        /// </summary>
        private void InitializeComponent()
        {
            this.c1UserPreferencesDockingTab1 = new C1.Win.C1Command.C1DockingTab();
            this.docTabActPage = new C1.Win.C1Command.C1DockingTabPage();
            this.btnUserPrefChange = new C1.Win.C1Input.C1Button();
            this.collapsiblePanel4 = new OVT.CustomControls.CollapsiblePanel();
            this.lblMinAirUOM = new System.Windows.Forms.Label();
            this.cboSpringNo = new System.Windows.Forms.ComboBox();
            this.cboSpringRange = new System.Windows.Forms.ComboBox();
            this.cboHODRequired = new System.Windows.Forms.ComboBox();
            this.cboOrientation = new System.Windows.Forms.ComboBox();
            this.lblMaxAirUOM = new System.Windows.Forms.Label();
            this.txtMaxAir = new System.Windows.Forms.TextBox();
            this.txtMinAir = new System.Windows.Forms.TextBox();
            this.cboUserInterfaceLanguage = new System.Windows.Forms.ComboBox();
            this.lblActuatorModelNo = new System.Windows.Forms.Label();
            this.lblSpringNo = new System.Windows.Forms.Label();
            this.lblSpringRange = new System.Windows.Forms.Label();
            this.cboProductBrand = new System.Windows.Forms.ComboBox();
            this.lblProductBrand = new System.Windows.Forms.Label();
            this.lblOrientation = new System.Windows.Forms.Label();
            this.lblActuatorSize = new System.Windows.Forms.Label();
            this.lblUserInterfaceLanguage = new System.Windows.Forms.Label();
            this.lblAvailMaxAirSupply = new System.Windows.Forms.Label();
            this.lblHodRequired = new System.Windows.Forms.Label();
            this.lblAvailMinAirSupply = new System.Windows.Forms.Label();
            this.collapsiblePanel2 = new OVT.CustomControls.CollapsiblePanel();
            this.btnClose = new C1.Win.C1Input.C1Button();
            this.txtCustomLocation = new System.Windows.Forms.TextBox();
            this.lblUserName = new System.Windows.Forms.Label();
            this.txtCompanyName = new System.Windows.Forms.TextBox();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.cboUserLocation = new System.Windows.Forms.ComboBox();
            this.lblCompanyName = new System.Windows.Forms.Label();
            this.txtUserEmail = new System.Windows.Forms.TextBox();
            this.lblUserPhone = new System.Windows.Forms.Label();
            this.txtUserPhone = new System.Windows.Forms.TextBox();
            this.lblUserEmail = new System.Windows.Forms.Label();
            this.lblUserLocation = new System.Windows.Forms.Label();
            this.collapsiblePanel5 = new OVT.CustomControls.CollapsiblePanel();
            this.lblMaxOpeningDeg = new System.Windows.Forms.Label();
            this.lblMinOpeningDeg = new System.Windows.Forms.Label();
            this.lblAllowSpl = new System.Windows.Forms.Label();
            this.txtAllowSpl = new System.Windows.Forms.TextBox();
            this.lblMinOpening = new System.Windows.Forms.Label();
            this.txtMinOpening = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtMaxOpening = new System.Windows.Forms.TextBox();
            this.lblMaxOpening = new System.Windows.Forms.Label();
            this.cboOpening = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.collapsiblePanel1 = new OVT.CustomControls.CollapsiblePanel();
            this.cboVapourPressure = new System.Windows.Forms.ComboBox();
            this.lblVapourPressure = new System.Windows.Forms.Label();
            this.cboOutletVelocity = new System.Windows.Forms.ComboBox();
            this.lblOutLetVelocity = new System.Windows.Forms.Label();
            this.cboActuatorUnit = new System.Windows.Forms.ComboBox();
            this.cboPipeSizeUnit = new System.Windows.Forms.ComboBox();
            this.lblActuatorUnit = new System.Windows.Forms.Label();
            this.lblPipeSizeUnit = new System.Windows.Forms.Label();
            this.lblInletPressure = new System.Windows.Forms.Label();
            this.rdbUOMSystem = new System.Windows.Forms.RadioButton();
            this.rdbAlphabetically = new System.Windows.Forms.RadioButton();
            this.cboSteamFlowRate = new System.Windows.Forms.ComboBox();
            this.lblViscosity = new System.Windows.Forms.Label();
            this.cboGasFlowRate = new System.Windows.Forms.ComboBox();
            this.lblSteamFlowRate = new System.Windows.Forms.Label();
            this.cboInletPressure = new System.Windows.Forms.ComboBox();
            this.lblGasFlowRate = new System.Windows.Forms.Label();
            this.lblLiquidFlowRate = new System.Windows.Forms.Label();
            this.cboViscosity = new System.Windows.Forms.ComboBox();
            this.lblTemperature = new System.Windows.Forms.Label();
            this.cboTemperature = new System.Windows.Forms.ComboBox();
            this.cboLiquidFlowRate = new System.Windows.Forms.ComboBox();
            this.collapsiblePanel3 = new OVT.CustomControls.CollapsiblePanel();
            this.lblFirstHeading = new System.Windows.Forms.Label();
            this.lblFifthHeading = new System.Windows.Forms.Label();
            this.txtThirdHeading = new System.Windows.Forms.TextBox();
            this.txtFourthHeading = new System.Windows.Forms.TextBox();
            this.txtFifthHeading = new System.Windows.Forms.TextBox();
            this.lblSecondHeading = new System.Windows.Forms.Label();
            this.txtSecondHeading = new System.Windows.Forms.TextBox();
            this.lblFourthHeading = new System.Windows.Forms.Label();
            this.lblThirdHeading = new System.Windows.Forms.Label();
            this.txtFirstHeading = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.c1UserPreferencesDockingTab1)).BeginInit();
            this.c1UserPreferencesDockingTab1.SuspendLayout();
            this.docTabActPage.SuspendLayout();
            this.collapsiblePanel4.SuspendLayout();
            this.collapsiblePanel2.SuspendLayout();
            this.collapsiblePanel5.SuspendLayout();
            this.collapsiblePanel1.SuspendLayout();
            this.collapsiblePanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // c1UserPreferencesDockingTab1
            // 
            this.c1UserPreferencesDockingTab1.BackColor = System.Drawing.Color.AliceBlue;
            this.c1UserPreferencesDockingTab1.Controls.Add(this.docTabActPage);
            this.c1UserPreferencesDockingTab1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.c1UserPreferencesDockingTab1.Location = new System.Drawing.Point(1, 0);
            this.c1UserPreferencesDockingTab1.Name = "c1UserPreferencesDockingTab1";
            this.c1UserPreferencesDockingTab1.Size = new System.Drawing.Size(787, 646);
            this.c1UserPreferencesDockingTab1.TabAreaBackColor = System.Drawing.Color.LightGray;
            this.c1UserPreferencesDockingTab1.TabAreaBorder = true;
            this.c1UserPreferencesDockingTab1.TabIndex = 90;
            this.c1UserPreferencesDockingTab1.TabsSpacing = 5;
            this.c1UserPreferencesDockingTab1.TabStyle = C1.Win.C1Command.TabStyleEnum.Standard;
            this.c1UserPreferencesDockingTab1.VisualStyle = C1.Win.C1Command.VisualStyle.Custom;
            // 
            // docTabActPage
            // 
            this.docTabActPage.BackColor = System.Drawing.Color.White;
            this.docTabActPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.docTabActPage.Controls.Add(this.btnUserPrefChange);
            this.docTabActPage.Controls.Add(this.collapsiblePanel4);
            this.docTabActPage.Controls.Add(this.collapsiblePanel2);
            this.docTabActPage.Controls.Add(this.collapsiblePanel5);
            this.docTabActPage.Controls.Add(this.collapsiblePanel1);
            this.docTabActPage.Controls.Add(this.collapsiblePanel3);
            this.docTabActPage.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.docTabActPage.Location = new System.Drawing.Point(1, 25);
            this.docTabActPage.Name = "docTabActPage";
            this.docTabActPage.Size = new System.Drawing.Size(785, 620);
            this.docTabActPage.TabBackColor = System.Drawing.Color.LightGray;
            this.docTabActPage.TabBackColorSelected = System.Drawing.Color.White;
            this.docTabActPage.TabIndex = 0;
            this.docTabActPage.Text = " Preferences";
            // 
            // btnUserPrefChange
            // 
            this.btnUserPrefChange.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(235)))), ((int)(((byte)(252)))));
            this.btnUserPrefChange.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUserPrefChange.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnUserPrefChange.Location = new System.Drawing.Point(540, 551);
            this.btnUserPrefChange.Name = "btnUserPrefChange";
            this.btnUserPrefChange.Size = new System.Drawing.Size(75, 32);
            this.btnUserPrefChange.TabIndex = 706;
            this.btnUserPrefChange.Text = "Apply ";
            this.btnUserPrefChange.UseVisualStyleBackColor = false;
            this.btnUserPrefChange.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            this.btnUserPrefChange.Click += new System.EventHandler(this.btnUserPrefChange_Click);
            // 
            // collapsiblePanel4
            // 
            this.collapsiblePanel4.BackColor = System.Drawing.Color.Transparent;
            this.collapsiblePanel4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.collapsiblePanel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.collapsiblePanel4.Controls.Add(this.lblMinAirUOM);
            this.collapsiblePanel4.Controls.Add(this.cboSpringNo);
            this.collapsiblePanel4.Controls.Add(this.cboSpringRange);
            this.collapsiblePanel4.Controls.Add(this.cboHODRequired);
            this.collapsiblePanel4.Controls.Add(this.cboOrientation);
            this.collapsiblePanel4.Controls.Add(this.lblMaxAirUOM);
            this.collapsiblePanel4.Controls.Add(this.txtMaxAir);
            this.collapsiblePanel4.Controls.Add(this.txtMinAir);
            this.collapsiblePanel4.Controls.Add(this.cboUserInterfaceLanguage);
            this.collapsiblePanel4.Controls.Add(this.lblActuatorModelNo);
            this.collapsiblePanel4.Controls.Add(this.lblSpringNo);
            this.collapsiblePanel4.Controls.Add(this.lblSpringRange);
            this.collapsiblePanel4.Controls.Add(this.cboProductBrand);
            this.collapsiblePanel4.Controls.Add(this.lblProductBrand);
            this.collapsiblePanel4.Controls.Add(this.lblOrientation);
            this.collapsiblePanel4.Controls.Add(this.lblActuatorSize);
            this.collapsiblePanel4.Controls.Add(this.lblUserInterfaceLanguage);
            this.collapsiblePanel4.Controls.Add(this.lblAvailMaxAirSupply);
            this.collapsiblePanel4.Controls.Add(this.lblHodRequired);
            this.collapsiblePanel4.Controls.Add(this.lblAvailMinAirSupply);
            this.collapsiblePanel4.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.collapsiblePanel4.HeaderFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.collapsiblePanel4.HeaderImage = null;
            this.collapsiblePanel4.HeaderLeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.collapsiblePanel4.HeaderRightColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.collapsiblePanel4.HeaderText = "General Configuration";
            this.collapsiblePanel4.HeaderTextColor = System.Drawing.Color.White;
            this.collapsiblePanel4.IsCollapsible = false;
            this.collapsiblePanel4.Location = new System.Drawing.Point(359, 185);
            this.collapsiblePanel4.Name = "collapsiblePanel4";
            this.collapsiblePanel4.Size = new System.Drawing.Size(389, 154);
            this.collapsiblePanel4.TabIndex = 95;
            // 
            // lblMinAirUOM
            // 
            this.lblMinAirUOM.AutoSize = true;
            this.lblMinAirUOM.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMinAirUOM.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblMinAirUOM.Location = new System.Drawing.Point(258, 222);
            this.lblMinAirUOM.Name = "lblMinAirUOM";
            this.lblMinAirUOM.Size = new System.Drawing.Size(30, 13);
            this.lblMinAirUOM.TabIndex = 113;
            this.lblMinAirUOM.Text = "psig";
            // 
            // cboSpringNo
            // 
            this.cboSpringNo.FormattingEnabled = true;
            this.cboSpringNo.Location = new System.Drawing.Point(169, 281);
            this.cboSpringNo.Name = "cboSpringNo";
            this.cboSpringNo.Size = new System.Drawing.Size(119, 21);
            this.cboSpringNo.TabIndex = 120;
            // 
            // cboSpringRange
            // 
            this.cboSpringRange.FormattingEnabled = true;
            this.cboSpringRange.Location = new System.Drawing.Point(169, 311);
            this.cboSpringRange.Name = "cboSpringRange";
            this.cboSpringRange.Size = new System.Drawing.Size(119, 21);
            this.cboSpringRange.TabIndex = 120;
            // 
            // cboHODRequired
            // 
            this.cboHODRequired.FormattingEnabled = true;
            this.cboHODRequired.Location = new System.Drawing.Point(169, 339);
            this.cboHODRequired.Name = "cboHODRequired";
            this.cboHODRequired.Size = new System.Drawing.Size(119, 21);
            this.cboHODRequired.TabIndex = 120;
            // 
            // cboOrientation
            // 
            this.cboOrientation.FormattingEnabled = true;
            this.cboOrientation.Location = new System.Drawing.Point(169, 363);
            this.cboOrientation.Name = "cboOrientation";
            this.cboOrientation.Size = new System.Drawing.Size(119, 21);
            this.cboOrientation.TabIndex = 120;
            // 
            // lblMaxAirUOM
            // 
            this.lblMaxAirUOM.AutoSize = true;
            this.lblMaxAirUOM.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMaxAirUOM.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblMaxAirUOM.Location = new System.Drawing.Point(258, 197);
            this.lblMaxAirUOM.Name = "lblMaxAirUOM";
            this.lblMaxAirUOM.Size = new System.Drawing.Size(30, 13);
            this.lblMaxAirUOM.TabIndex = 112;
            this.lblMaxAirUOM.Text = "psig";
            // 
            // txtMaxAir
            // 
            this.txtMaxAir.BackColor = System.Drawing.Color.White;
            this.txtMaxAir.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMaxAir.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtMaxAir.Location = new System.Drawing.Point(169, 194);
            this.txtMaxAir.Name = "txtMaxAir";
            this.txtMaxAir.Size = new System.Drawing.Size(81, 21);
            this.txtMaxAir.TabIndex = 110;
            this.txtMaxAir.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtMinAir
            // 
            this.txtMinAir.BackColor = System.Drawing.Color.White;
            this.txtMinAir.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMinAir.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtMinAir.Location = new System.Drawing.Point(169, 220);
            this.txtMinAir.Name = "txtMinAir";
            this.txtMinAir.Size = new System.Drawing.Size(81, 21);
            this.txtMinAir.TabIndex = 111;
            this.txtMinAir.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cboUserInterfaceLanguage
            // 
            this.cboUserInterfaceLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUserInterfaceLanguage.FormattingEnabled = true;
            this.cboUserInterfaceLanguage.Location = new System.Drawing.Point(197, 38);
            this.cboUserInterfaceLanguage.Name = "cboUserInterfaceLanguage";
            this.cboUserInterfaceLanguage.Size = new System.Drawing.Size(160, 21);
            this.cboUserInterfaceLanguage.TabIndex = 23;
            this.cboUserInterfaceLanguage.SelectedIndexChanged += new System.EventHandler(this.cboUserInterfaceLanguage_SelectedIndexChanged);
            // 
            // lblActuatorModelNo
            // 
            this.lblActuatorModelNo.AutoSize = true;
            this.lblActuatorModelNo.BackColor = System.Drawing.Color.Transparent;
            this.lblActuatorModelNo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblActuatorModelNo.ForeColor = System.Drawing.Color.Black;
            this.lblActuatorModelNo.Location = new System.Drawing.Point(2, 393);
            this.lblActuatorModelNo.Name = "lblActuatorModelNo";
            this.lblActuatorModelNo.Size = new System.Drawing.Size(115, 13);
            this.lblActuatorModelNo.TabIndex = 98;
            this.lblActuatorModelNo.Text = "Actuator Model No.";
            // 
            // lblSpringNo
            // 
            this.lblSpringNo.AutoSize = true;
            this.lblSpringNo.BackColor = System.Drawing.Color.Transparent;
            this.lblSpringNo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSpringNo.ForeColor = System.Drawing.Color.Black;
            this.lblSpringNo.Location = new System.Drawing.Point(3, 277);
            this.lblSpringNo.Name = "lblSpringNo";
            this.lblSpringNo.Size = new System.Drawing.Size(110, 13);
            this.lblSpringNo.TabIndex = 99;
            this.lblSpringNo.Text = "Span (Spring No.)";
            // 
            // lblSpringRange
            // 
            this.lblSpringRange.BackColor = System.Drawing.Color.Transparent;
            this.lblSpringRange.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSpringRange.ForeColor = System.Drawing.Color.Black;
            this.lblSpringRange.Location = new System.Drawing.Point(3, 307);
            this.lblSpringRange.Name = "lblSpringRange";
            this.lblSpringRange.Size = new System.Drawing.Size(160, 27);
            this.lblSpringRange.TabIndex = 101;
            this.lblSpringRange.Text = "Spring Setting (Range)";
            // 
            // cboProductBrand
            // 
            this.cboProductBrand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboProductBrand.FormattingEnabled = true;
            this.cboProductBrand.Location = new System.Drawing.Point(197, 72);
            this.cboProductBrand.Name = "cboProductBrand";
            this.cboProductBrand.Size = new System.Drawing.Size(160, 21);
            this.cboProductBrand.TabIndex = 24;
            this.cboProductBrand.SelectedIndexChanged += new System.EventHandler(this.cboProductBrand_SelectedIndexChanged);
            // 
            // lblProductBrand
            // 
            this.lblProductBrand.AutoSize = true;
            this.lblProductBrand.Location = new System.Drawing.Point(10, 76);
            this.lblProductBrand.Name = "lblProductBrand";
            this.lblProductBrand.Size = new System.Drawing.Size(88, 13);
            this.lblProductBrand.TabIndex = 122;
            this.lblProductBrand.Text = "Product Brand";
            // 
            // lblOrientation
            // 
            this.lblOrientation.AutoSize = true;
            this.lblOrientation.BackColor = System.Drawing.Color.Transparent;
            this.lblOrientation.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOrientation.ForeColor = System.Drawing.Color.Black;
            this.lblOrientation.Location = new System.Drawing.Point(3, 366);
            this.lblOrientation.Name = "lblOrientation";
            this.lblOrientation.Size = new System.Drawing.Size(70, 13);
            this.lblOrientation.TabIndex = 102;
            this.lblOrientation.Text = "Orientation";
            // 
            // lblActuatorSize
            // 
            this.lblActuatorSize.AutoSize = true;
            this.lblActuatorSize.BackColor = System.Drawing.Color.Transparent;
            this.lblActuatorSize.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblActuatorSize.ForeColor = System.Drawing.Color.Black;
            this.lblActuatorSize.Location = new System.Drawing.Point(3, 250);
            this.lblActuatorSize.Name = "lblActuatorSize";
            this.lblActuatorSize.Size = new System.Drawing.Size(83, 13);
            this.lblActuatorSize.TabIndex = 96;
            this.lblActuatorSize.Text = "Actuator Size";
            // 
            // lblUserInterfaceLanguage
            // 
            this.lblUserInterfaceLanguage.AutoSize = true;
            this.lblUserInterfaceLanguage.Location = new System.Drawing.Point(10, 44);
            this.lblUserInterfaceLanguage.Name = "lblUserInterfaceLanguage";
            this.lblUserInterfaceLanguage.Size = new System.Drawing.Size(148, 13);
            this.lblUserInterfaceLanguage.TabIndex = 121;
            this.lblUserInterfaceLanguage.Text = "User Interface Language";
            // 
            // lblAvailMaxAirSupply
            // 
            this.lblAvailMaxAirSupply.BackColor = System.Drawing.Color.Transparent;
            this.lblAvailMaxAirSupply.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAvailMaxAirSupply.ForeColor = System.Drawing.Color.Black;
            this.lblAvailMaxAirSupply.Location = new System.Drawing.Point(2, 197);
            this.lblAvailMaxAirSupply.Name = "lblAvailMaxAirSupply";
            this.lblAvailMaxAirSupply.Size = new System.Drawing.Size(166, 24);
            this.lblAvailMaxAirSupply.TabIndex = 93;
            this.lblAvailMaxAirSupply.Text = "Avail. Max Air Supply";
            // 
            // lblHodRequired
            // 
            this.lblHodRequired.AutoSize = true;
            this.lblHodRequired.BackColor = System.Drawing.Color.Transparent;
            this.lblHodRequired.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHodRequired.ForeColor = System.Drawing.Color.Black;
            this.lblHodRequired.Location = new System.Drawing.Point(3, 338);
            this.lblHodRequired.Name = "lblHodRequired";
            this.lblHodRequired.Size = new System.Drawing.Size(37, 13);
            this.lblHodRequired.TabIndex = 97;
            this.lblHodRequired.Text = "HOD ";
            // 
            // lblAvailMinAirSupply
            // 
            this.lblAvailMinAirSupply.BackColor = System.Drawing.Color.Transparent;
            this.lblAvailMinAirSupply.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAvailMinAirSupply.ForeColor = System.Drawing.Color.Black;
            this.lblAvailMinAirSupply.Location = new System.Drawing.Point(3, 223);
            this.lblAvailMinAirSupply.Name = "lblAvailMinAirSupply";
            this.lblAvailMinAirSupply.Size = new System.Drawing.Size(168, 23);
            this.lblAvailMinAirSupply.TabIndex = 94;
            this.lblAvailMinAirSupply.Text = "Avail. Min Air Supply ";
            // 
            // collapsiblePanel2
            // 
            this.collapsiblePanel2.BackColor = System.Drawing.Color.Transparent;
            this.collapsiblePanel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.collapsiblePanel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.collapsiblePanel2.Controls.Add(this.btnClose);
            this.collapsiblePanel2.Controls.Add(this.txtCustomLocation);
            this.collapsiblePanel2.Controls.Add(this.lblUserName);
            this.collapsiblePanel2.Controls.Add(this.txtCompanyName);
            this.collapsiblePanel2.Controls.Add(this.txtUserName);
            this.collapsiblePanel2.Controls.Add(this.cboUserLocation);
            this.collapsiblePanel2.Controls.Add(this.lblCompanyName);
            this.collapsiblePanel2.Controls.Add(this.txtUserEmail);
            this.collapsiblePanel2.Controls.Add(this.lblUserPhone);
            this.collapsiblePanel2.Controls.Add(this.txtUserPhone);
            this.collapsiblePanel2.Controls.Add(this.lblUserEmail);
            this.collapsiblePanel2.Controls.Add(this.lblUserLocation);
            this.collapsiblePanel2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.collapsiblePanel2.HeaderFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.collapsiblePanel2.HeaderImage = null;
            this.collapsiblePanel2.HeaderLeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.collapsiblePanel2.HeaderRightColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.collapsiblePanel2.HeaderText = "User Information";
            this.collapsiblePanel2.HeaderTextColor = System.Drawing.Color.White;
            this.collapsiblePanel2.IsCollapsible = false;
            this.collapsiblePanel2.Location = new System.Drawing.Point(9, 446);
            this.collapsiblePanel2.Name = "collapsiblePanel2";
            this.collapsiblePanel2.Size = new System.Drawing.Size(740, 149);
            this.collapsiblePanel2.TabIndex = 96;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(235)))), ((int)(((byte)(252)))));
            this.btnClose.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnClose.Location = new System.Drawing.Point(618, 104);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 32);
            this.btnClose.TabIndex = 707;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // txtCustomLocation
            // 
            this.txtCustomLocation.Location = new System.Drawing.Point(168, 85);
            this.txtCustomLocation.Name = "txtCustomLocation";
            this.txtCustomLocation.Size = new System.Drawing.Size(144, 21);
            this.txtCustomLocation.TabIndex = 12;
            this.txtCustomLocation.TextChanged += new System.EventHandler(this.txtCustomLocation_TextChanged);
            // 
            // lblUserName
            // 
            this.lblUserName.AutoSize = true;
            this.lblUserName.Location = new System.Drawing.Point(18, 35);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(88, 13);
            this.lblUserName.TabIndex = 2;
            this.lblUserName.Text = "Contact Name";
            // 
            // txtCompanyName
            // 
            this.txtCompanyName.Location = new System.Drawing.Point(168, 60);
            this.txtCompanyName.MaxLength = 100;
            this.txtCompanyName.Name = "txtCompanyName";
            this.txtCompanyName.Size = new System.Drawing.Size(156, 21);
            this.txtCompanyName.TabIndex = 8;
            this.txtCompanyName.TextChanged += new System.EventHandler(this.txtCompanyName_TextChanged);
            this.txtCompanyName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCompanyName_KeyPress);
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new System.Drawing.Point(167, 33);
            this.txtUserName.MaxLength = 100;
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(157, 21);
            this.txtUserName.TabIndex = 7;
            this.txtUserName.TextChanged += new System.EventHandler(this.txtUserName_TextChanged);
            this.txtUserName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUserName_KeyPress);
            // 
            // cboUserLocation
            // 
            this.cboUserLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUserLocation.FormattingEnabled = true;
            this.cboUserLocation.Location = new System.Drawing.Point(168, 85);
            this.cboUserLocation.Name = "cboUserLocation";
            this.cboUserLocation.Size = new System.Drawing.Size(156, 21);
            this.cboUserLocation.TabIndex = 11;
            this.cboUserLocation.SelectedIndexChanged += new System.EventHandler(this.cboUserLocation_SelectedIndexChanged);
            // 
            // lblCompanyName
            // 
            this.lblCompanyName.AutoSize = true;
            this.lblCompanyName.Location = new System.Drawing.Point(18, 62);
            this.lblCompanyName.Name = "lblCompanyName";
            this.lblCompanyName.Size = new System.Drawing.Size(99, 13);
            this.lblCompanyName.TabIndex = 3;
            this.lblCompanyName.Text = "Company Name";
            // 
            // txtUserEmail
            // 
            this.txtUserEmail.Location = new System.Drawing.Point(530, 62);
            this.txtUserEmail.MaxLength = 100;
            this.txtUserEmail.Name = "txtUserEmail";
            this.txtUserEmail.Size = new System.Drawing.Size(160, 21);
            this.txtUserEmail.TabIndex = 10;
            this.txtUserEmail.TextChanged += new System.EventHandler(this.txtUserEmail_TextChanged);
            this.txtUserEmail.Leave += new System.EventHandler(this.txtUserEmail_Leave);
            // 
            // lblUserPhone
            // 
            this.lblUserPhone.AutoSize = true;
            this.lblUserPhone.Location = new System.Drawing.Point(392, 38);
            this.lblUserPhone.Name = "lblUserPhone";
            this.lblUserPhone.Size = new System.Drawing.Size(42, 13);
            this.lblUserPhone.TabIndex = 4;
            this.lblUserPhone.Text = "Phone";
            // 
            // txtUserPhone
            // 
            this.txtUserPhone.Location = new System.Drawing.Point(530, 34);
            this.txtUserPhone.MaxLength = 100;
            this.txtUserPhone.Name = "txtUserPhone";
            this.txtUserPhone.Size = new System.Drawing.Size(160, 21);
            this.txtUserPhone.TabIndex = 9;
            this.txtUserPhone.TextChanged += new System.EventHandler(this.txtUserPhone_TextChanged);
            this.txtUserPhone.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUserPhone_KeyPress);
            // 
            // lblUserEmail
            // 
            this.lblUserEmail.AutoSize = true;
            this.lblUserEmail.Location = new System.Drawing.Point(392, 68);
            this.lblUserEmail.Name = "lblUserEmail";
            this.lblUserEmail.Size = new System.Drawing.Size(38, 13);
            this.lblUserEmail.TabIndex = 5;
            this.lblUserEmail.Text = "Email";
            // 
            // lblUserLocation
            // 
            this.lblUserLocation.AutoSize = true;
            this.lblUserLocation.Location = new System.Drawing.Point(18, 88);
            this.lblUserLocation.Name = "lblUserLocation";
            this.lblUserLocation.Size = new System.Drawing.Size(53, 13);
            this.lblUserLocation.TabIndex = 6;
            this.lblUserLocation.Text = "Country";
            // 
            // collapsiblePanel5
            // 
            this.collapsiblePanel5.BackColor = System.Drawing.Color.Transparent;
            this.collapsiblePanel5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.collapsiblePanel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.collapsiblePanel5.Controls.Add(this.lblMaxOpeningDeg);
            this.collapsiblePanel5.Controls.Add(this.lblMinOpeningDeg);
            this.collapsiblePanel5.Controls.Add(this.lblAllowSpl);
            this.collapsiblePanel5.Controls.Add(this.txtAllowSpl);
            this.collapsiblePanel5.Controls.Add(this.lblMinOpening);
            this.collapsiblePanel5.Controls.Add(this.txtMinOpening);
            this.collapsiblePanel5.Controls.Add(this.label1);
            this.collapsiblePanel5.Controls.Add(this.txtMaxOpening);
            this.collapsiblePanel5.Controls.Add(this.lblMaxOpening);
            this.collapsiblePanel5.Controls.Add(this.cboOpening);
            this.collapsiblePanel5.Controls.Add(this.label2);
            this.collapsiblePanel5.ForeColor = System.Drawing.Color.Black;
            this.collapsiblePanel5.HeaderFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.collapsiblePanel5.HeaderImage = null;
            this.collapsiblePanel5.HeaderLeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.collapsiblePanel5.HeaderRightColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.collapsiblePanel5.HeaderText = "Calculation Variables Default";
            this.collapsiblePanel5.HeaderTextColor = System.Drawing.Color.White;
            this.collapsiblePanel5.IsCollapsible = false;
            this.collapsiblePanel5.Location = new System.Drawing.Point(9, 345);
            this.collapsiblePanel5.Name = "collapsiblePanel5";
            this.collapsiblePanel5.Size = new System.Drawing.Size(740, 96);
            this.collapsiblePanel5.TabIndex = 99;
            // 
            // lblMaxOpeningDeg
            // 
            this.lblMaxOpeningDeg.AutoSize = true;
            this.lblMaxOpeningDeg.Location = new System.Drawing.Point(640, 60);
            this.lblMaxOpeningDeg.Name = "lblMaxOpeningDeg";
            this.lblMaxOpeningDeg.Size = new System.Drawing.Size(19, 13);
            this.lblMaxOpeningDeg.TabIndex = 34;
            this.lblMaxOpeningDeg.Text = "%";
            // 
            // lblMinOpeningDeg
            // 
            this.lblMinOpeningDeg.AutoSize = true;
            this.lblMinOpeningDeg.Location = new System.Drawing.Point(641, 33);
            this.lblMinOpeningDeg.Name = "lblMinOpeningDeg";
            this.lblMinOpeningDeg.Size = new System.Drawing.Size(19, 13);
            this.lblMinOpeningDeg.TabIndex = 33;
            this.lblMinOpeningDeg.Text = "%";
            // 
            // lblAllowSpl
            // 
            this.lblAllowSpl.AutoSize = true;
            this.lblAllowSpl.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblAllowSpl.Location = new System.Drawing.Point(8, 33);
            this.lblAllowSpl.Name = "lblAllowSpl";
            this.lblAllowSpl.Size = new System.Drawing.Size(84, 13);
            this.lblAllowSpl.TabIndex = 1;
            this.lblAllowSpl.Text = " Allow. Noise ";
            // 
            // txtAllowSpl
            // 
            this.txtAllowSpl.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtAllowSpl.Location = new System.Drawing.Point(154, 29);
            this.txtAllowSpl.Name = "txtAllowSpl";
            this.txtAllowSpl.Size = new System.Drawing.Size(82, 21);
            this.txtAllowSpl.TabIndex = 25;
            this.txtAllowSpl.Text = "85";
            this.txtAllowSpl.TextChanged += new System.EventHandler(this.txtAllowSpl_TextChanged);
            this.txtAllowSpl.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowSpl_KeyPress);
            this.txtAllowSpl.Leave += new System.EventHandler(this.txtAllowSpl_Leave);
            // 
            // lblMinOpening
            // 
            this.lblMinOpening.AutoSize = true;
            this.lblMinOpening.Location = new System.Drawing.Point(565, 32);
            this.lblMinOpening.Name = "lblMinOpening";
            this.lblMinOpening.Size = new System.Drawing.Size(77, 13);
            this.lblMinOpening.TabIndex = 29;
            this.lblMinOpening.Text = "Min Opening";
            // 
            // txtMinOpening
            // 
            this.txtMinOpening.Location = new System.Drawing.Point(676, 30);
            this.txtMinOpening.MaxLength = 6;
            this.txtMinOpening.Name = "txtMinOpening";
            this.txtMinOpening.Size = new System.Drawing.Size(38, 21);
            this.txtMinOpening.TabIndex = 31;
            this.txtMinOpening.Text = "10";
            this.txtMinOpening.TextChanged += new System.EventHandler(this.txtMinOpening_TextChanged);
            this.txtMinOpening.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMinOpening_KeyPress);
            this.txtMinOpening.Leave += new System.EventHandler(this.txtMinOpening_Leave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.label1.Location = new System.Drawing.Point(242, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(30, 13);
            this.label1.TabIndex = 26;
            this.label1.Text = "dBA";
            // 
            // txtMaxOpening
            // 
            this.txtMaxOpening.Location = new System.Drawing.Point(676, 56);
            this.txtMaxOpening.MaxLength = 6;
            this.txtMaxOpening.Name = "txtMaxOpening";
            this.txtMaxOpening.Size = new System.Drawing.Size(37, 21);
            this.txtMaxOpening.TabIndex = 32;
            this.txtMaxOpening.Text = "80";
            this.txtMaxOpening.TextChanged += new System.EventHandler(this.txtMaxOpening_TextChanged);
            this.txtMaxOpening.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaxOpening_KeyPress);
            this.txtMaxOpening.Leave += new System.EventHandler(this.txtMaxOpening_Leave);
            // 
            // lblMaxOpening
            // 
            this.lblMaxOpening.AutoSize = true;
            this.lblMaxOpening.Location = new System.Drawing.Point(563, 59);
            this.lblMaxOpening.Name = "lblMaxOpening";
            this.lblMaxOpening.Size = new System.Drawing.Size(81, 13);
            this.lblMaxOpening.TabIndex = 30;
            this.lblMaxOpening.Text = "Max Opening";
            // 
            // cboOpening
            // 
            this.cboOpening.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOpening.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.cboOpening.FormattingEnabled = true;
            this.cboOpening.Location = new System.Drawing.Point(471, 29);
            this.cboOpening.Name = "cboOpening";
            this.cboOpening.Size = new System.Drawing.Size(87, 21);
            this.cboOpening.TabIndex = 26;
            this.cboOpening.SelectedIndexChanged += new System.EventHandler(this.cboOpening_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.label2.Location = new System.Drawing.Point(355, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(116, 13);
            this.label2.TabIndex = 28;
            this.label2.Text = "Display Opening In";
            // 
            // collapsiblePanel1
            // 
            this.collapsiblePanel1.BackColor = System.Drawing.Color.Transparent;
            this.collapsiblePanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.collapsiblePanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.collapsiblePanel1.Controls.Add(this.cboVapourPressure);
            this.collapsiblePanel1.Controls.Add(this.lblVapourPressure);
            this.collapsiblePanel1.Controls.Add(this.cboOutletVelocity);
            this.collapsiblePanel1.Controls.Add(this.lblOutLetVelocity);
            this.collapsiblePanel1.Controls.Add(this.cboActuatorUnit);
            this.collapsiblePanel1.Controls.Add(this.cboPipeSizeUnit);
            this.collapsiblePanel1.Controls.Add(this.lblActuatorUnit);
            this.collapsiblePanel1.Controls.Add(this.lblPipeSizeUnit);
            this.collapsiblePanel1.Controls.Add(this.lblInletPressure);
            this.collapsiblePanel1.Controls.Add(this.rdbUOMSystem);
            this.collapsiblePanel1.Controls.Add(this.rdbAlphabetically);
            this.collapsiblePanel1.Controls.Add(this.cboSteamFlowRate);
            this.collapsiblePanel1.Controls.Add(this.lblViscosity);
            this.collapsiblePanel1.Controls.Add(this.cboGasFlowRate);
            this.collapsiblePanel1.Controls.Add(this.lblSteamFlowRate);
            this.collapsiblePanel1.Controls.Add(this.cboInletPressure);
            this.collapsiblePanel1.Controls.Add(this.lblGasFlowRate);
            this.collapsiblePanel1.Controls.Add(this.lblLiquidFlowRate);
            this.collapsiblePanel1.Controls.Add(this.cboViscosity);
            this.collapsiblePanel1.Controls.Add(this.lblTemperature);
            this.collapsiblePanel1.Controls.Add(this.cboTemperature);
            this.collapsiblePanel1.Controls.Add(this.cboLiquidFlowRate);
            this.collapsiblePanel1.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.collapsiblePanel1.ForeColor = System.Drawing.Color.White;
            this.collapsiblePanel1.HeaderFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.collapsiblePanel1.HeaderImage = null;
            this.collapsiblePanel1.HeaderLeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.collapsiblePanel1.HeaderRightColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.collapsiblePanel1.HeaderText = "UOM";
            this.collapsiblePanel1.HeaderTextColor = System.Drawing.Color.White;
            this.collapsiblePanel1.IsCollapsible = false;
            this.collapsiblePanel1.Location = new System.Drawing.Point(9, 12);
            this.collapsiblePanel1.Name = "collapsiblePanel1";
            this.collapsiblePanel1.Size = new System.Drawing.Size(344, 327);
            this.collapsiblePanel1.TabIndex = 98;
            // 
            // cboVapourPressure
            // 
            this.cboVapourPressure.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboVapourPressure.FormattingEnabled = true;
            this.cboVapourPressure.Location = new System.Drawing.Point(164, 293);
            this.cboVapourPressure.Name = "cboVapourPressure";
            this.cboVapourPressure.Size = new System.Drawing.Size(160, 21);
            this.cboVapourPressure.TabIndex = 34;
            this.cboVapourPressure.SelectedIndexChanged += new System.EventHandler(this.cboVapourPressure_SelectedIndexChanged);
            // 
            // lblVapourPressure
            // 
            this.lblVapourPressure.AutoSize = true;
            this.lblVapourPressure.BackColor = System.Drawing.Color.Transparent;
            this.lblVapourPressure.ForeColor = System.Drawing.Color.Black;
            this.lblVapourPressure.Location = new System.Drawing.Point(16, 293);
            this.lblVapourPressure.Name = "lblVapourPressure";
            this.lblVapourPressure.Size = new System.Drawing.Size(102, 13);
            this.lblVapourPressure.TabIndex = 33;
            this.lblVapourPressure.Text = "Vapour Pressure";
            // 
            // cboOutletVelocity
            // 
            this.cboOutletVelocity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOutletVelocity.FormattingEnabled = true;
            this.cboOutletVelocity.Location = new System.Drawing.Point(164, 262);
            this.cboOutletVelocity.Name = "cboOutletVelocity";
            this.cboOutletVelocity.Size = new System.Drawing.Size(160, 21);
            this.cboOutletVelocity.TabIndex = 32;
            this.cboOutletVelocity.SelectedIndexChanged += new System.EventHandler(this.cboOutletVelocity_SelectedIndexChanged);
            // 
            // lblOutLetVelocity
            // 
            this.lblOutLetVelocity.AutoSize = true;
            this.lblOutLetVelocity.ForeColor = System.Drawing.Color.Black;
            this.lblOutLetVelocity.Location = new System.Drawing.Point(15, 265);
            this.lblOutLetVelocity.Name = "lblOutLetVelocity";
            this.lblOutLetVelocity.Size = new System.Drawing.Size(52, 13);
            this.lblOutLetVelocity.TabIndex = 31;
            this.lblOutLetVelocity.Text = "Velocity";
            // 
            // cboActuatorUnit
            // 
            this.cboActuatorUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboActuatorUnit.FormattingEnabled = true;
            this.cboActuatorUnit.Location = new System.Drawing.Point(164, 234);
            this.cboActuatorUnit.Name = "cboActuatorUnit";
            this.cboActuatorUnit.Size = new System.Drawing.Size(160, 21);
            this.cboActuatorUnit.TabIndex = 30;
            this.cboActuatorUnit.SelectedIndexChanged += new System.EventHandler(this.cboActuatorUnit_SelectedIndexChanged);
            // 
            // cboPipeSizeUnit
            // 
            this.cboPipeSizeUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPipeSizeUnit.FormattingEnabled = true;
            this.cboPipeSizeUnit.Location = new System.Drawing.Point(164, 208);
            this.cboPipeSizeUnit.Name = "cboPipeSizeUnit";
            this.cboPipeSizeUnit.Size = new System.Drawing.Size(160, 21);
            this.cboPipeSizeUnit.TabIndex = 29;
            this.cboPipeSizeUnit.SelectedIndexChanged += new System.EventHandler(this.cboPipeSizeUnit_SelectedIndexChanged);
            // 
            // lblActuatorUnit
            // 
            this.lblActuatorUnit.AutoSize = true;
            this.lblActuatorUnit.ForeColor = System.Drawing.Color.Black;
            this.lblActuatorUnit.Location = new System.Drawing.Point(15, 238);
            this.lblActuatorUnit.Name = "lblActuatorUnit";
            this.lblActuatorUnit.Size = new System.Drawing.Size(125, 13);
            this.lblActuatorUnit.TabIndex = 28;
            this.lblActuatorUnit.Text = "Actuator Torque Unit";
            // 
            // lblPipeSizeUnit
            // 
            this.lblPipeSizeUnit.AutoSize = true;
            this.lblPipeSizeUnit.ForeColor = System.Drawing.Color.Black;
            this.lblPipeSizeUnit.Location = new System.Drawing.Point(16, 213);
            this.lblPipeSizeUnit.Name = "lblPipeSizeUnit";
            this.lblPipeSizeUnit.Size = new System.Drawing.Size(85, 13);
            this.lblPipeSizeUnit.TabIndex = 27;
            this.lblPipeSizeUnit.Text = "Pipe Size Unit";
            // 
            // lblInletPressure
            // 
            this.lblInletPressure.AutoSize = true;
            this.lblInletPressure.BackColor = System.Drawing.Color.Transparent;
            this.lblInletPressure.ForeColor = System.Drawing.Color.Black;
            this.lblInletPressure.Location = new System.Drawing.Point(16, 134);
            this.lblInletPressure.Name = "lblInletPressure";
            this.lblInletPressure.Size = new System.Drawing.Size(87, 13);
            this.lblInletPressure.TabIndex = 6;
            this.lblInletPressure.Text = "Inlet Pressure";
            // 
            // rdbUOMSystem
            // 
            this.rdbUOMSystem.AutoSize = true;
            this.rdbUOMSystem.ForeColor = System.Drawing.Color.Black;
            this.rdbUOMSystem.Location = new System.Drawing.Point(174, 23);
            this.rdbUOMSystem.Name = "rdbUOMSystem";
            this.rdbUOMSystem.Size = new System.Drawing.Size(154, 17);
            this.rdbUOMSystem.TabIndex = 25;
            this.rdbUOMSystem.Text = "Order By UOM System";
            this.rdbUOMSystem.UseVisualStyleBackColor = true;
            this.rdbUOMSystem.CheckedChanged += new System.EventHandler(this.rdbUOMSystem_CheckedChanged);
            // 
            // rdbAlphabetically
            // 
            this.rdbAlphabetically.AutoSize = true;
            this.rdbAlphabetically.ForeColor = System.Drawing.Color.Black;
            this.rdbAlphabetically.Location = new System.Drawing.Point(11, 23);
            this.rdbAlphabetically.Name = "rdbAlphabetically";
            this.rdbAlphabetically.Size = new System.Drawing.Size(141, 17);
            this.rdbAlphabetically.TabIndex = 26;
            this.rdbAlphabetically.Text = "Order Alphabetically";
            this.rdbAlphabetically.UseVisualStyleBackColor = true;
            this.rdbAlphabetically.CheckedChanged += new System.EventHandler(this.rdbAlphabetically_CheckedChanged);
            // 
            // cboSteamFlowRate
            // 
            this.cboSteamFlowRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSteamFlowRate.FormattingEnabled = true;
            this.cboSteamFlowRate.Location = new System.Drawing.Point(164, 52);
            this.cboSteamFlowRate.Name = "cboSteamFlowRate";
            this.cboSteamFlowRate.Size = new System.Drawing.Size(160, 21);
            this.cboSteamFlowRate.TabIndex = 17;
            this.cboSteamFlowRate.SelectedIndexChanged += new System.EventHandler(this.cboSteamFlowRate_SelectedIndexChanged);
            // 
            // lblViscosity
            // 
            this.lblViscosity.AutoSize = true;
            this.lblViscosity.BackColor = System.Drawing.Color.Transparent;
            this.lblViscosity.ForeColor = System.Drawing.Color.Black;
            this.lblViscosity.Location = new System.Drawing.Point(16, 186);
            this.lblViscosity.Name = "lblViscosity";
            this.lblViscosity.Size = new System.Drawing.Size(57, 13);
            this.lblViscosity.TabIndex = 8;
            this.lblViscosity.Text = "Viscosity";
            // 
            // cboGasFlowRate
            // 
            this.cboGasFlowRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboGasFlowRate.FormattingEnabled = true;
            this.cboGasFlowRate.Location = new System.Drawing.Point(165, 78);
            this.cboGasFlowRate.Name = "cboGasFlowRate";
            this.cboGasFlowRate.Size = new System.Drawing.Size(159, 21);
            this.cboGasFlowRate.TabIndex = 18;
            this.cboGasFlowRate.SelectedIndexChanged += new System.EventHandler(this.cboGasFlowRate_SelectedIndexChanged);
            // 
            // lblSteamFlowRate
            // 
            this.lblSteamFlowRate.AutoSize = true;
            this.lblSteamFlowRate.BackColor = System.Drawing.Color.Transparent;
            this.lblSteamFlowRate.ForeColor = System.Drawing.Color.Black;
            this.lblSteamFlowRate.Location = new System.Drawing.Point(16, 56);
            this.lblSteamFlowRate.Name = "lblSteamFlowRate";
            this.lblSteamFlowRate.Size = new System.Drawing.Size(103, 13);
            this.lblSteamFlowRate.TabIndex = 1;
            this.lblSteamFlowRate.Text = "Steam Flow Rate";
            // 
            // cboInletPressure
            // 
            this.cboInletPressure.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboInletPressure.FormattingEnabled = true;
            this.cboInletPressure.Location = new System.Drawing.Point(164, 130);
            this.cboInletPressure.Name = "cboInletPressure";
            this.cboInletPressure.Size = new System.Drawing.Size(160, 21);
            this.cboInletPressure.TabIndex = 20;
            this.cboInletPressure.SelectedIndexChanged += new System.EventHandler(this.cboInletPressure_SelectedIndexChanged);
            // 
            // lblGasFlowRate
            // 
            this.lblGasFlowRate.AutoSize = true;
            this.lblGasFlowRate.BackColor = System.Drawing.Color.Transparent;
            this.lblGasFlowRate.ForeColor = System.Drawing.Color.Black;
            this.lblGasFlowRate.Location = new System.Drawing.Point(16, 82);
            this.lblGasFlowRate.Name = "lblGasFlowRate";
            this.lblGasFlowRate.Size = new System.Drawing.Size(88, 13);
            this.lblGasFlowRate.TabIndex = 2;
            this.lblGasFlowRate.Text = "Gas Flow Rate";
            // 
            // lblLiquidFlowRate
            // 
            this.lblLiquidFlowRate.AutoSize = true;
            this.lblLiquidFlowRate.BackColor = System.Drawing.Color.Transparent;
            this.lblLiquidFlowRate.ForeColor = System.Drawing.Color.Black;
            this.lblLiquidFlowRate.Location = new System.Drawing.Point(16, 108);
            this.lblLiquidFlowRate.Name = "lblLiquidFlowRate";
            this.lblLiquidFlowRate.Size = new System.Drawing.Size(99, 13);
            this.lblLiquidFlowRate.TabIndex = 3;
            this.lblLiquidFlowRate.Text = "Liquid Flow Rate";
            // 
            // cboViscosity
            // 
            this.cboViscosity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboViscosity.FormattingEnabled = true;
            this.cboViscosity.Location = new System.Drawing.Point(164, 182);
            this.cboViscosity.Name = "cboViscosity";
            this.cboViscosity.Size = new System.Drawing.Size(160, 21);
            this.cboViscosity.TabIndex = 22;
            this.cboViscosity.SelectedIndexChanged += new System.EventHandler(this.cboViscosity_SelectedIndexChanged);
            // 
            // lblTemperature
            // 
            this.lblTemperature.AutoSize = true;
            this.lblTemperature.BackColor = System.Drawing.Color.Transparent;
            this.lblTemperature.ForeColor = System.Drawing.Color.Black;
            this.lblTemperature.Location = new System.Drawing.Point(16, 160);
            this.lblTemperature.Name = "lblTemperature";
            this.lblTemperature.Size = new System.Drawing.Size(81, 13);
            this.lblTemperature.TabIndex = 7;
            this.lblTemperature.Text = "Temperature";
            // 
            // cboTemperature
            // 
            this.cboTemperature.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTemperature.FormattingEnabled = true;
            this.cboTemperature.Location = new System.Drawing.Point(164, 156);
            this.cboTemperature.Name = "cboTemperature";
            this.cboTemperature.Size = new System.Drawing.Size(160, 21);
            this.cboTemperature.TabIndex = 21;
            this.cboTemperature.SelectedIndexChanged += new System.EventHandler(this.cboTemperature_SelectedIndexChanged);
            // 
            // cboLiquidFlowRate
            // 
            this.cboLiquidFlowRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLiquidFlowRate.FormattingEnabled = true;
            this.cboLiquidFlowRate.Location = new System.Drawing.Point(165, 104);
            this.cboLiquidFlowRate.Name = "cboLiquidFlowRate";
            this.cboLiquidFlowRate.Size = new System.Drawing.Size(159, 21);
            this.cboLiquidFlowRate.TabIndex = 19;
            this.cboLiquidFlowRate.SelectedIndexChanged += new System.EventHandler(this.cboLiquidFlowRate_SelectedIndexChanged);
            // 
            // collapsiblePanel3
            // 
            this.collapsiblePanel3.BackColor = System.Drawing.Color.Transparent;
            this.collapsiblePanel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.collapsiblePanel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.collapsiblePanel3.Controls.Add(this.lblFirstHeading);
            this.collapsiblePanel3.Controls.Add(this.lblFifthHeading);
            this.collapsiblePanel3.Controls.Add(this.txtThirdHeading);
            this.collapsiblePanel3.Controls.Add(this.txtFourthHeading);
            this.collapsiblePanel3.Controls.Add(this.txtFifthHeading);
            this.collapsiblePanel3.Controls.Add(this.lblSecondHeading);
            this.collapsiblePanel3.Controls.Add(this.txtSecondHeading);
            this.collapsiblePanel3.Controls.Add(this.lblFourthHeading);
            this.collapsiblePanel3.Controls.Add(this.lblThirdHeading);
            this.collapsiblePanel3.Controls.Add(this.txtFirstHeading);
            this.collapsiblePanel3.ForeColor = System.Drawing.Color.Black;
            this.collapsiblePanel3.HeaderFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.collapsiblePanel3.HeaderImage = null;
            this.collapsiblePanel3.HeaderLeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.collapsiblePanel3.HeaderRightColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.collapsiblePanel3.HeaderText = "Default Service Condition Titles";
            this.collapsiblePanel3.HeaderTextColor = System.Drawing.Color.White;
            this.collapsiblePanel3.IsCollapsible = false;
            this.collapsiblePanel3.Location = new System.Drawing.Point(359, 12);
            this.collapsiblePanel3.Name = "collapsiblePanel3";
            this.collapsiblePanel3.Size = new System.Drawing.Size(389, 170);
            this.collapsiblePanel3.TabIndex = 97;
            // 
            // lblFirstHeading
            // 
            this.lblFirstHeading.AutoSize = true;
            this.lblFirstHeading.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblFirstHeading.Location = new System.Drawing.Point(14, 34);
            this.lblFirstHeading.Name = "lblFirstHeading";
            this.lblFirstHeading.Size = new System.Drawing.Size(81, 13);
            this.lblFirstHeading.TabIndex = 1;
            this.lblFirstHeading.Text = "First Heading";
            // 
            // lblFifthHeading
            // 
            this.lblFifthHeading.AutoSize = true;
            this.lblFifthHeading.Enabled = false;
            this.lblFifthHeading.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblFifthHeading.Location = new System.Drawing.Point(6, 134);
            this.lblFifthHeading.Name = "lblFifthHeading";
            this.lblFifthHeading.Size = new System.Drawing.Size(89, 13);
            this.lblFifthHeading.TabIndex = 5;
            this.lblFifthHeading.Text = "  Fifth Heading";
            this.lblFifthHeading.Visible = false;
            // 
            // txtThirdHeading
            // 
            this.txtThirdHeading.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtThirdHeading.Location = new System.Drawing.Point(194, 82);
            this.txtThirdHeading.MaxLength = 100;
            this.txtThirdHeading.Name = "txtThirdHeading";
            this.txtThirdHeading.Size = new System.Drawing.Size(160, 21);
            this.txtThirdHeading.TabIndex = 14;
            this.txtThirdHeading.Text = "Cond3";
            this.txtThirdHeading.TextChanged += new System.EventHandler(this.txtThirdHeading_TextChanged);
            this.txtThirdHeading.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtThirdHeading_KeyPress);
            this.txtThirdHeading.Leave += new System.EventHandler(this.txtThirdHeading_Leave);
            // 
            // txtFourthHeading
            // 
            this.txtFourthHeading.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtFourthHeading.Location = new System.Drawing.Point(194, 107);
            this.txtFourthHeading.MaxLength = 100;
            this.txtFourthHeading.Name = "txtFourthHeading";
            this.txtFourthHeading.Size = new System.Drawing.Size(160, 21);
            this.txtFourthHeading.TabIndex = 15;
            this.txtFourthHeading.Text = "Cond4";
            this.txtFourthHeading.TextChanged += new System.EventHandler(this.txtFourthHeading_TextChanged);
            this.txtFourthHeading.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFourthHeading_KeyPress);
            this.txtFourthHeading.Leave += new System.EventHandler(this.txtFourthHeading_Leave);
            // 
            // txtFifthHeading
            // 
            this.txtFifthHeading.Enabled = false;
            this.txtFifthHeading.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtFifthHeading.Location = new System.Drawing.Point(194, 132);
            this.txtFifthHeading.MaxLength = 100;
            this.txtFifthHeading.Name = "txtFifthHeading";
            this.txtFifthHeading.Size = new System.Drawing.Size(160, 21);
            this.txtFifthHeading.TabIndex = 16;
            this.txtFifthHeading.Text = "Cond5";
            this.txtFifthHeading.Visible = false;
            this.txtFifthHeading.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFifthHeading_KeyPress);
            this.txtFifthHeading.Leave += new System.EventHandler(this.txtFifthHeading_Leave);
            // 
            // lblSecondHeading
            // 
            this.lblSecondHeading.AutoSize = true;
            this.lblSecondHeading.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblSecondHeading.Location = new System.Drawing.Point(9, 59);
            this.lblSecondHeading.Name = "lblSecondHeading";
            this.lblSecondHeading.Size = new System.Drawing.Size(103, 13);
            this.lblSecondHeading.TabIndex = 2;
            this.lblSecondHeading.Text = " Second Heading";
            // 
            // txtSecondHeading
            // 
            this.txtSecondHeading.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtSecondHeading.Location = new System.Drawing.Point(194, 57);
            this.txtSecondHeading.MaxLength = 100;
            this.txtSecondHeading.Name = "txtSecondHeading";
            this.txtSecondHeading.Size = new System.Drawing.Size(160, 21);
            this.txtSecondHeading.TabIndex = 13;
            this.txtSecondHeading.Text = "Cond2";
            this.txtSecondHeading.TextChanged += new System.EventHandler(this.txtSecondHeading_TextChanged);
            this.txtSecondHeading.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSecondHeading_KeyPress);
            this.txtSecondHeading.Leave += new System.EventHandler(this.txtSecondHeading_Leave);
            // 
            // lblFourthHeading
            // 
            this.lblFourthHeading.AutoSize = true;
            this.lblFourthHeading.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblFourthHeading.Location = new System.Drawing.Point(9, 109);
            this.lblFourthHeading.Name = "lblFourthHeading";
            this.lblFourthHeading.Size = new System.Drawing.Size(97, 13);
            this.lblFourthHeading.TabIndex = 4;
            this.lblFourthHeading.Text = " Fourth Heading";
            // 
            // lblThirdHeading
            // 
            this.lblThirdHeading.AutoSize = true;
            this.lblThirdHeading.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblThirdHeading.Location = new System.Drawing.Point(12, 84);
            this.lblThirdHeading.Name = "lblThirdHeading";
            this.lblThirdHeading.Size = new System.Drawing.Size(86, 13);
            this.lblThirdHeading.TabIndex = 3;
            this.lblThirdHeading.Text = "Third Heading";
            // 
            // txtFirstHeading
            // 
            this.txtFirstHeading.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtFirstHeading.Location = new System.Drawing.Point(194, 32);
            this.txtFirstHeading.MaxLength = 100;
            this.txtFirstHeading.Name = "txtFirstHeading";
            this.txtFirstHeading.Size = new System.Drawing.Size(160, 21);
            this.txtFirstHeading.TabIndex = 12;
            this.txtFirstHeading.Text = "Cond1";
            this.txtFirstHeading.TextChanged += new System.EventHandler(this.txtFirstHeading_TextChanged);
            this.txtFirstHeading.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFirstHeading_KeyPress);
            this.txtFirstHeading.Leave += new System.EventHandler(this.txtFirstHeading_Leave);
            // 
            // frmUserPreferences
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.ClientSize = new System.Drawing.Size(789, 646);
            this.Controls.Add(this.c1UserPreferencesDockingTab1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmUserPreferences";
            this.Text = " ";
            this.Activated += new System.EventHandler(this.frmUserPreferences_Activated_1);
            this.Load += new System.EventHandler(this.frmUserPreferences_Load);
            this.Shown += new System.EventHandler(this.frmUserPreferences_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.c1UserPreferencesDockingTab1)).EndInit();
            this.c1UserPreferencesDockingTab1.ResumeLayout(false);
            this.docTabActPage.ResumeLayout(false);
            this.collapsiblePanel4.ResumeLayout(false);
            this.collapsiblePanel4.PerformLayout();
            this.collapsiblePanel2.ResumeLayout(false);
            this.collapsiblePanel2.PerformLayout();
            this.collapsiblePanel5.ResumeLayout(false);
            this.collapsiblePanel5.PerformLayout();
            this.collapsiblePanel1.ResumeLayout(false);
            this.collapsiblePanel1.PerformLayout();
            this.collapsiblePanel3.ResumeLayout(false);
            this.collapsiblePanel3.PerformLayout();
            this.ResumeLayout(false);
        }

    } //end of Form UserPreferences
}
#endregion Class frmUserPreferences
