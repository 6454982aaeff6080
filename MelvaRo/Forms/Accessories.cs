/*
 * Fills the accessory combo boxes from database lookup tables when the form loads.
 * PopulateSelCombo reads the dependency, attribute and accessory tables into public static fields,
 * then walks each dependency row. For rows whose dependent attribute value is "-1" it resolves an
 * attribute column name and an accessory name, and hands them to PopulateNonDepSelCombo. That
 * method loads the allowed values and finds the target combo by name, so designer controls must be
 * named cbo<Attribute>_<Accessory> inside a panel named cpnl_<Accessory>. Rows with any other
 * dependency value are skipped, so this code leaves their combos unfilled.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using MelvaRo.Classes;
using MelvaRo;
using OVT.CustomControls;

namespace MelvaRo.Forms
{
    public partial class Accessories : System.Windows.Forms.Form
    {
        #region Private Variables
        /// <summary>
        /// Both population methods reuse this field and overwrite it before each query, so after a
        /// call it holds the last query built.
        /// </summary>
        private string sQuery = null;
        public static string ActuatorType;
        /// <summary>
        /// These static fields are shared by every Accessories instance and by any other class that
        /// reads them; each form load reassigns the three lookup tables, so a second form replaces
        /// what a first one loaded.
        /// </summary>
        public static DataSet dsAccDependency = new DataSet();
        public static DataSet dsMainAttributes = new DataSet();
        public static DataTable dtAttribute = new DataTable();
        public static DataTable dtAccDependency = new DataTable();
        public static DataTable dtAccessory = new DataTable();
        #endregion

        #region Constructor

        /*******************************************************************************************************************
         * Function name    : Accessories
         * Description      : Constructor For the Accessories Class
         * ************************************************************************************************************/
        public Accessories()
        {
            InitializeComponent();
        }
        #endregion

        #region Form Events

        /*******************************************************************************************************************
         * Function name    : Accessories_Load
         * Description      : Function to populate the AccessoriesIntial data while loading the Form
         * ************************************************************************************************************/
        private void Accessories_Load(object sender, EventArgs e)
        {
            // Creates the shared variables instance only when none exists yet, before the combo
            // filling runs.
            if (melvoLin.clmelvoLinVeriables.objclmelvoLinVariables == null)
                melvoLin.clmelvoLinVeriables.GetclmelvoLinVariablesInstance();
            PopulateSelCombo();
        }

        void SetUILanguage()
        {
        }

        private void Accessories_Activated(object sender, EventArgs e)
        {
            SetUILanguage();
        }
        #endregion

        #region PopulateSelCombo

        /*******************************************************************************************************************
         * Function name    : PopulateSelCombo
         * Description      : Function to load the accessory dependencies and populate the non-dependent combo boxes
         * ************************************************************************************************************/
        private void PopulateSelCombo()
        {
            string sDepencyValue ="";
            string sAttributeName = "";
            string sAttrColName = "";
            string sAccessoryName = "";
            string sTableName = "";
            try
            {
                // Ordering by AccessoryID, then AttributeID, fixes the order in which the loop
                // below visits pairs and fills their combos.
                sQuery = "SELECT AccessoryID, AttributeID, DependentAttrID from Acc_Dependency ORDER BY AccessoryID ,AttributeID ";
                dtAccDependency = MelvaRo.Classes.clsObjectClass.objclsCommon.FillDataTable(sQuery, MelvaRo.Classes.clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                dsMainAttributes.Clear();
                dsMainAttributes.Tables.Add(dtAccDependency);
                sQuery = "SELECT AttributeID,AttributeColName,AttributeIDColName ,AttributeDesc,ResourceName from Attributes ORDER BY AttributeID ";
                dtAttribute = MelvaRo.Classes.clsObjectClass.objclsCommon.FillDataTable(sQuery, MelvaRo.Classes.clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                dsMainAttributes.Tables.Add(dtAttribute);
                sQuery = "SELECT AccessoryID,Accessory, AccessoryDesc from Accessory_Ref ORDER BY Rank ";
                dtAccessory = MelvaRo.Classes.clsObjectClass.objclsCommon.FillDataTable(sQuery, MelvaRo.Classes.clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                dsMainAttributes.Tables.Add(dtAccessory);

                // Each row gets its own try/catch, so a failure on one accessory/attribute pair
                // skips only that pair and the loop continues.
                for (int i = 0; i < dtAccDependency.Rows.Count; i++)
                {
                    sQuery = "";
                    try
                    {
                        // Reads DependentAttrID for the same pair again as a single value; its
                        // string form is what gets compared with "-1" below.
                        sQuery = "SELECT DependentAttrID FROM Acc_Dependency WHERE AttributeID = " + Convert.ToInt32(dtAccDependency.Rows[i]["AttributeID"]) + " AND AccessoryID = " + Convert.ToInt32(dtAccDependency.Rows[i]["AccessoryID"]);
                        sDepencyValue = MelvaRo.Classes.clsObjectClass.objclsCommon.GetQueryValue(sQuery, MelvaRo.Classes.clsObjectClass.objclmelvoLinVeriables.sInputConnString).ToString();
                        // Get the Attribute ID and Search in the Attributes and Get the AttributeColumnNames
                        int iAttributeID = Convert.ToInt32(dtAccDependency.Rows[i]["AttributeID"].ToString());
                        // Get the AccessoryID and Search in the Accessory_Ref and Get the AccessoryName
                        int iAccessoryID = Convert.ToInt32(dtAccDependency.Rows[i]["AccessoryID"].ToString());
                        // Both lookups index the first matching row; an ID missing from Attributes
                        // or Accessory_Ref throws, and the inner catch moves on to the next row.
                        sAttrColName = GetAttrIDCol(iAttributeID, dtAttribute);
                        sAccessoryName = GetAccName(iAccessoryID, dtAccessory); // AccessoryName

                        // Example: a row with AccessoryID 3, AttributeID 5 and DependentAttrID -1
                        // is filled now; a row with DependentAttrID 7 is not filled here.
                        if (sDepencyValue == "-1")
                        {
                            //To Populate the ComboBox Values in the ComoboBox which are not Dependent on other Control
                            PopulateNonDepSelCombo(ref dtAccDependency, dtAccDependency.Rows[i]["AttributeID"].ToString(), dtAccDependency.Rows[i]["AccessoryID"].ToString(), sAttrColName, sAccessoryName);
                        }
                    }
                    catch (Exception Ex)
                    { 
                    }
                }
            }
            catch (Exception ex)
            {
            }
            finally
            {
                dtAccDependency.Dispose();
            }
            
        }

        #endregion

        #region PopulateNonDepSelCombo

        /*******************************************************************************************************************
         * Function name    : PopulateNonDepSelCombo
         * Description      : Function to fill the combo box of an attribute that does not depend on other controls
         * ************************************************************************************************************/
        private void PopulateNonDepSelCombo(ref DataTable dtAccDependency, string sAttributeID, string AccID, string AttrName, string AccessoryName)
        {
            // The ref table is only read here, for its row count and first row; the values that
            // get bound come from AccNonDependentAttr instead.
            string sAttrID = AttrName + "ID";
            string sAttrDesc = "";
            string sContainerName = "Acc"+ AttrName +"_Ref";
            DataRow dr;
            int iRowCount = 0;
            DataTable dtAccComboValues = new DataTable();
            ComboBox combo = null;
            DataSet dsFilterData = new DataSet();
            string sActType = "Electric";
            try
            {
                sQuery = "";
                iRowCount = dtAccDependency.Rows.Count;
                dr = dtAccDependency.Rows[0];
                if (iRowCount > 0)
                {
                    // To Get the Values from the Database and Populate the ComboBox
                    sQuery = " SELECT AttrValue  FROM AccNonDependentAttr  WHERE AttributeID = " + Convert.ToInt32(sAttributeID) + " AND AccessoryID = " + Convert.ToInt32(AccID);
                    // The single result table becomes the binding source for every combo set later
                    // in this method.
                    dsFilterData.Clear();
                    dsFilterData.Tables.Add(MelvaRo.Classes.clsObjectClass.objclsCommon.FillDataTable(sQuery, MelvaRo.Classes.clsObjectClass.objclmelvoLinVeriables.sInputConnString));
                    dtAccComboValues = dsFilterData.Tables[0];
                    // Find the combo box named cbo<Attribute>_<Accessory> inside the accessory panel
                    string sCboName = GetCboName(AttrName, AccessoryName);
                    // Example: AttrName "Type" and AccessoryName "Slnd" give cboType_Slnd, which
                    // is searched for inside cpnl_Slnd.
                    string sParentControl = "cpnl_" + AccessoryName;
                    CollapsiblePanel ac_Panel = null;
                    // Searches the whole form recursively, so it finds panels on either tab page
                    // or placed directly on the form. Indexing [0] throws IndexOutOfRangeException
                    // when no control has the name, and a failed cast throws InvalidCastException.
                    // Neither is caught below, so both reach the caller's per-row catch.
                    ac_Panel = (CollapsiblePanel)this.Controls.Find(sParentControl, true)[0];
                    combo = (ComboBox)ac_Panel.Controls.Find(sCboName, true)[0];
                    if (combo != null)
                    {
                        MelvaRo.Classes.clsObjectClass.objclsCommon.BindComboBox(ref combo, dtAccComboValues);
                        // Selecting index 0 shows the first value at once; if the combo ends up
                        // with no items, this setter throws ArgumentOutOfRangeException, which the
                        // catch below absorbs.
                        combo.SelectedIndex = 0;
                    }
                    // sActType picks which tab page is searched again and which other page is
                    // disabled. "Pneumatic" searches page 0 and disables page 1; any other value
                    // searches page 1 and disables page 0.
                    if (sActType == "Pneumatic")
                    {
                        ac_Panel = (CollapsiblePanel)tabAccessory.TabPages[0].Controls.Find(sParentControl, true)[0];
                        tabAccessory.TabPages[1].Enabled = false;
                        combo = (ComboBox)ac_Panel.Controls.Find(sCboName, true)[0];
                        if (combo != null)
                        {
                            MelvaRo.Classes.clsObjectClass.objclsCommon.BindComboBox(ref combo, dtAccComboValues);
                            combo.SelectedIndex = 0;
                        }
                    }
                    else
                    {
                        ac_Panel = (CollapsiblePanel)tabAccessory.TabPages[1].Controls.Find(sParentControl, true)[0];
                        tabAccessory.TabPages[0].Enabled = false;
                        combo = (ComboBox)ac_Panel.Controls.Find(sCboName, true)[0];
                        if (combo != null)
                        {
                            MelvaRo.Classes.clsObjectClass.objclsCommon.BindComboBox(ref combo, dtAccComboValues);
                            combo.SelectedIndex = 0;
                        }
                    }
                }
            }
            catch (ArgumentOutOfRangeException Ex)
            {
            }
            finally
            {
                // Runs on every exit path, including the handled out-of-range case.
                dtAccComboValues.Dispose();
            } 
        }

        #endregion

        #region GetAttributeColumn

        /*******************************************************************************************************************
         * Function name    : GetAttrIDCol
         * Description      : Function to get the attribute column name for an attribute ID
         * ************************************************************************************************************/
        public string GetAttrIDCol(int AttrID, DataTable AttrTable)
        {
            // DataTable.Select takes a filter expression; AttrID 5 gives "AttributeID = 5". The
            // method returns AttributeColName, the text used to build combo and table names. When
            // nothing matches, the array is empty and indexing it throws.
            DataRow[] drArray = AttrTable.Select("AttributeID = " + AttrID);
            return drArray[0]["AttributeColName"].ToString();
        }

        #endregion

        #region GetAccessoryName

        /*******************************************************************************************************************
         * Function name    : GetAccName
         * Description      : Function to get the accessory name for an accessory ID
         * ************************************************************************************************************/
        public string GetAccName(int AccID, DataTable AccTable)
        {
            // Same lookup pattern as GetAttrIDCol: AccID 2 gives the filter "AccessoryID = 2". It
            // returns the Accessory column, which must match the suffix used in the panel and
            // combo names.
            DataRow[] drArray = AccTable.Select("AccessoryID = " + AccID);
            return drArray[0]["Accessory"].ToString();
        }

        #endregion

        #region GetConboboxName
        /*******************************************************************************************************************
         * Function name    : GetCboName
         * Description      : Function to build the combo box name for an attribute and accessory
         * ************************************************************************************************************/
        public string GetCboName(string AttrName, string AccName)
        {
            // Example: "MfgandModel" and "Heater" give "cboMfgandModel_Heater", a combo declared
            // on the electric tab page.
            return "cbo" + AttrName + "_" + AccName;
        }

        #endregion

        #region
        /// <summary>
        /// InitializeComponent attaches this handler and the three below it with +=. Removing one
        /// also requires removing its wiring line, or the form will not compile.
        /// </summary>
        private void cpnl_LmtSw_Paint(object sender, PaintEventArgs e)
        {

        }

        private void cpnl_Pstnr_Paint(object sender, PaintEventArgs e)
        {

        }

        private void cpnl_VolTank_Paint(object sender, PaintEventArgs e)
        {

        }

        private void lbloEnclosure_PosInd_Click(object sender, EventArgs e)
        {

        }

        #endregion
    }
}
