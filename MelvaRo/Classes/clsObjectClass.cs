using MelvaRo.Forms;
using melvoLin;
using System.Windows.Forms;

namespace MelvaRo.Classes
{
    /// <summary>
    /// Holds shared instances of forms and helpers.
    /// </summary>
    class clsObjectClass
    {
        #region Enums
        // Globe valve series (ValveModelID) and trim type (TrimTypeID) ids the sizing screen tests.
        public enum enGVSeries { SERIES_4 = 301, SERIES_11 = 302, SERIES_16 = 303, SERIES_20 = 304, SERIES_21 = 305, SERIES_49 = 306, SERIES_50 = 307, SERIES_210 = 308, SERIES_2500 = 309, SERIES_869C = 310 }
        public enum enGVTrimType { Slotted = 103 }
        #endregion
        #region Objects
        public static clsCommon objclsCommon;
        public static clmelvoLinVeriables objclmelvoLinVeriables;
        public static clsMDIMain objclsMDIMain;
        public static clsSizingSelection objclsSizingSelection;

        #endregion

        #region Form Objects
        public static frmSizingSelection objfrmSizingSelection;
        public static frmTwoPhaseSizingDetails objfrmTwoPhaseSizingDetails;
        public static frmExceedingMOP objfrmExceedingMOP;
        public static frmActuator objfrmActuator;
        public static frmMaterial objfrmMaterial;
        public static frmAccessories objfrmAccessories;
        public static clsActuator objclsActuator;
        public static clsAccessory objclsAccessory;
        public static MDIMain objMDIMain;
        public static clsTDB objclsTDB;

        public static clsProjetcInfo objclsProjectInfo;
        public static frmProjectInfo objfrmProjectInfo;
        public static clsUserPreference objclsUserPreferences;
        public static frmUserPreferences objfrmUserPreferences;
        public static frmItemFactoryNotes objfrmItemFactoryNotes;
        public static clsItemFactoryNotes objclsItemFactoryNotes;
        public static frmFactoryNote objfrmFactoryNote;
        public static clsFactoryNote objclsFactoryNote;
        public static frmItemInfo objfrmItemInfo;
        public static frmExportNew objfrmExport;
        public static frmGraph objfrmGraph;
        public static frmImportNew objfrmImport;
        public static frmFluidData objfrmFluidData;
        public static clsUpgrade objclsUpgrade;
        public static clsCustomer objclsCustomer;
        public static frmCustomer objfrmCustomer;
        public static frmNewLineItem objfrmNewLineItem;
        public static frmMain objfrmmain;
        public static lblFlowChar objlblFlowChar;

        /// <summary>
        /// Singleton instance for frmNewLineItem.
        /// </summary>
        public static void frmNewLineItem_Instance()
        {
            // Each _Instance method creates its object only on the first call. Later calls keep
            // the same object, so its state carries across uses.
            if (objfrmNewLineItem == null)
                objfrmNewLineItem = new frmNewLineItem();
        }

        /// <summary>
        /// Singleton instance for clsTDB.
        /// </summary>
        public static void clsTDB_Instance()
        {
            if (objclsTDB == null)
                objclsTDB = new clsTDB();
        }

        /// <summary>
        /// Singleton instance for accessories.
        /// </summary>
        public static void clsAccessory_Instance()
        {
            if (objclsAccessory == null)
                objclsAccessory = new clsAccessory();
        }

        /// <summary>
        /// Singleton instance for Actuator.
        /// </summary>
        public static void clsActuator_Instance()
        {
            if (objclsActuator == null)
                objclsActuator = new clsActuator();
        }

        /// <summary>
        /// Singleton instance for Software Upgrade.
        /// </summary>
        public static void clsUpgrade_Instance()
        {
            if (objclsUpgrade == null)
                objclsUpgrade = new clsUpgrade();
        }

        /// <summary>
        /// Singleton instance for Accessories
        /// </summary>
        public static void frmAccessories_Instance()
        {
            if (objfrmAccessories == null)
                objfrmAccessories = new frmAccessories();
        }

        /// <summary>
        /// Singleton instance for Project Information.
        /// </summary>
        public static void frmProjectInfo_Instance()
        {
            if (objfrmProjectInfo == null)
                objfrmProjectInfo = new frmProjectInfo();
        }

        /// <summary>
        /// Singleton instance for Actuator.
        /// </summary>
        public static void frmActuator_Instance()
        {
            if (objfrmActuator == null)
                objfrmActuator = new frmActuator();
        }

        /// <summary>
        /// Singleton instance for Material.
        /// </summary>
        public static void frmMaterial_Instance()
        {
            if (objfrmMaterial == null)
                objfrmMaterial = new frmMaterial();
        }

        /// <summary>
        /// Singleton instance for Sizing Selection.
        /// </summary>
        public static void frmSizingSelection_Instance()
        {
            if (objfrmSizingSelection == null)
                objfrmSizingSelection = new frmSizingSelection();
        }

        public static void frmTwoPhaseSizingDetails_Instance()
        {
            if (objfrmTwoPhaseSizingDetails == null)
                objfrmTwoPhaseSizingDetails = new frmTwoPhaseSizingDetails();
        }


        public static void frmExceedingMOP_Instance()
        {
            if (objfrmExceedingMOP == null)
                objfrmExceedingMOP = new frmExceedingMOP();
        }

        public static void frmGraph_Instance()
        {
            if (objfrmGraph == null)
                objfrmGraph = new frmGraph();
        }


        public static void clsSizingSelection_Instance()
        {
            if (objclsSizingSelection == null)
                objclsSizingSelection = new clsSizingSelection();
        }


        /// <summary>
        /// Singleton instance for ItemInfo.
        /// </summary>
        public static void frmItemInfo_Instance()
        {
            if (objfrmItemInfo == null)
                objfrmItemInfo = new frmItemInfo();
        }

        /// <summary>
        /// Singleton instance for User Preference.
        /// </summary>
        public static void frmUserPreference_Instance()
        {
            if (objfrmUserPreferences == null)
                objfrmUserPreferences = new frmUserPreferences();
        }

        /// <summary>
        /// Singleton instance for Export.
        /// </summary>
        public static void frmExport_Instance()
        {
            if (objfrmExport == null)
                objfrmExport = new frmExportNew();
        }

        /// <summary>
        /// Singleton instance for Item Factory Notes.
        /// </summary>
        public static void frmItemFactoryNotes_Instance()
        {
            if (objfrmItemFactoryNotes == null)
                objfrmItemFactoryNotes = new frmItemFactoryNotes();
        }

        /// <summary>
        /// Singleton instance for Factory Note.
        /// </summary>
        public static void frmFactoryNote_Instance()
        {
            if (objfrmFactoryNote == null)
                objfrmFactoryNote = new frmFactoryNote();
        }

        /// <summary>
        /// Singleton instance for Item Factory Notes.
        /// </summary>
        public static void clsItemFactoryNotes_Instance()
        {
            if (objclsItemFactoryNotes == null)
                objclsItemFactoryNotes = new clsItemFactoryNotes();
        }

        /// <summary>
        /// Singleton instance for Factory Notes.
        /// </summary>
        public static void clsFactoryNote_Instance()
        {
            if (objclsFactoryNote == null)
                objclsFactoryNote = new clsFactoryNote();
        }

        /// <summary>
        /// Singleton instance for User Preference.
        /// </summary>
        public static void clsUserPreferences_Instance()
        {
            if (objclsUserPreferences == null)
                objclsUserPreferences = new clsUserPreference();
        }

        /// <summary>
        /// Singleton instance for Fluid Data.
        /// </summary>
        public static void frmFluidData_Instance()
        {
            if (objfrmFluidData == null)
                objfrmFluidData = new frmFluidData();
        }

        /// <summary>
        /// Singleton instance for Customer.
        /// </summary>
        public static void frmCustomer_Instance()
        {
            if (objfrmCustomer == null)
                objfrmCustomer = new frmCustomer();
        }

        /// <summary>
        /// Singleton instance for Import.
        /// </summary>
        public static void frmImport_Instance()
        {
            if (objfrmImport == null)
                objfrmImport = new frmImportNew();
        }

        /// <summary>
        /// Singleton instance for Customer.
        /// </summary>
        public static void clsCustomer_Instance()
        {
            if (objclsCustomer == null)
                objclsCustomer = new clsCustomer();
        }

        /// <summary>
        /// Singleton instance for Project Information.
        /// </summary>
        public static void clsProjetcInfo_Instance()
        {
            if (objclsProjectInfo == null)
                objclsProjectInfo = new clsProjetcInfo();
        }

        /// <summary>
        /// Singleton instance for MDIForm.
        /// </summary>
        public static void MIDMain_Instance()
        {
            if (objMDIMain == null)
                objMDIMain = new MDIMain();
        }

        #endregion

        #region Class Objects

        /// <summary>
        /// Singleton instance for Common.
        /// </summary>
        public static void clsCommon_Instance()
        {
            // Most data helpers go through objclsCommon, so this must run before any combo box
            // population.
            if (objclsCommon == null)
                objclsCommon = new clsCommon();
        }

        /// <summary>
        /// Singleton instance for MDI Main.
        /// </summary>
        public static void clsMDIMain_Instance()
        {
            if (objclsMDIMain == null)
                objclsMDIMain = new clsMDIMain();
        }

        /// <summary>
        /// Singleton instance for Global.
        /// </summary>
        public static void clmelvoLinVeriables_Instance()
        {
            // sInputConnString and the other connection strings are read through this object, so
            // it must exist before any query.
            if (objclmelvoLinVeriables == null)
                objclmelvoLinVeriables = new clmelvoLinVeriables();
        }

        /// <summary>
        /// Singleton instance for main form.
        /// </summary>
        public static void frmMain_Instance()
        {
            if (objfrmmain == null)
                objfrmmain = new frmMain();
        }

        /// <summary>
        /// Singleton instance for lblFlowChar
        /// </summary>
        public static void lblFlowChar_Instance()
        {
            if (objlblFlowChar == null)
                objlblFlowChar = new lblFlowChar();
        }



        #endregion
    }
}
