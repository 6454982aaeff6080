/*
 * Loads the brand list into a combo box and stores the selected brand id in the shared variables,
 * showing any error in a message box instead of throwing. The class also holds public flags and a
 * project file path, which this file does not touch.
 */
using System;
using System.Data;
using System.Windows.Forms;

using melvoLin;
using SSizing;

namespace MelvaRo.Classes
{
    class clsMDIMain
    {
        #region Methods

        public void fn_PupulateBrandName(ref ComboBox cmbBox)
        {
            DataTable dt = new DataTable();
            try
            {
                // Brands are listed only when their PrivilegeID appears in Privilege_Ref.
                sQuery = "SELECT Brand,BrandID  FROM Brand_Ref  where PrivilegeID IN (SELECT PrivilegeID FROM Privilege_Ref)";
                dt = clsObjectClass.objclsCommon.FillDataTable(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString);

                clsObjectClass.objclsCommon.BindComboBox(ref cmbBox, dt);
                // With no rows SelectedValue is null, so this throws inside the try; sBrandId
                // keeps its earlier value and the error is shown.
                clsObjectClass.objclmelvoLinVeriables.sBrandId = cmbBox.SelectedValue.ToString();
            }
            catch (Exception Ex)
            {
                MelvaRo.Forms.frmMsgBox.Show("clsMDIMain : fn_PupulateBrandName -" + Ex.Message, MelvaRo.Forms.frmMsgBox.Buttons.OK, MelvaRo.Forms.frmMsgBox.Icons.Error);
            }
            finally
            {
                // The table is disposed on every path, including after a successful bind.
                dt.Dispose();
            }
        }
        #endregion

        #region Data Members

        string sQuery = "";
        public bool IsNewProjectCreated = false;
        public bool IsConfigurationSaved = false;
        public bool IsNewItemAdded = false;
        public bool IsAppClosing = false;
        public String sProjectFilePath = "";
        #endregion
    }
}
