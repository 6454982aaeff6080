/*
 * Binds a combo box to the descriptions and ids of the Groups table, in ascending id order, from
 * the sMydocConnString connection.
 */
using System;
using System.Windows.Forms;
using System.Data;
using melvoLin;

namespace MelvaRo.Classes
{
    class clsFactoryNote
    {
        private string squery = String.Empty;

       
        public void PopAssignedCategory(ref ComboBox cmbBox)
        {
            DataTable dt = new DataTable();
            try
            {
                squery = "select  GroupDesc, GroupID from Groups order by GroupID asc";
                dt = clsObjectClass.objclsCommon.FillDataTable(squery, clsObjectClass.objclmelvoLinVeriables.sMydocConnString);

                clsObjectClass.objclsCommon.BindComboBox(ref cmbBox, dt);
            }
            catch (Exception Ex)
            {
                // A failure is swallowed here: the box stays unbound, and no message is shown or
                // rethrown.
                dt.Dispose();
            }
        }
    }
}
