/*
 * Fills combo boxes from reference tables through the shared clsObjectClass helpers. Customer
 * names come from Customer_Info on the sTempConnString connection, and rep locations, with their
 * ids and OnMouseOver text, come from RepLocation_Ref on the input connection. Both methods reuse
 * the squery field.
 */
using System;
using System.Data;
using System.Windows.Forms;
using melvoLin;

namespace MelvaRo.Classes
{
    class clsCustomer
    {
        private string squery = String.Empty;

        public void PopCustomerName(ref ComboBox cmbBox)
        {
            DataTable dt = new DataTable();
            try
            {
                // CustomerName is selected twice, so both result columns hold the name.
                squery = "select  CustomerName, CustomerName from Customer_Info";
                dt = clsObjectClass.objclsCommon.FillDataTable(squery, clsObjectClass.objclmelvoLinVeriables.sTempConnString);

                clsObjectClass.objclsCommon.BindComboBox(ref cmbBox, dt);
            }
            catch (Exception Ex)
            {
                // On failure the table is disposed and the combo box is left unbound. The
                // exception is passed on to the caller.
                dt.Dispose();
                throw;
            }
        }
        public void PopCountry(ref ComboBox cmbBox)
        {
            DataTable dt = new DataTable();
            try
            {

                 squery = " SELECT  " +
                          "                        RepLocation, " +
                          "                        RepLocationID,OnMouseOver " +
                          "        FROM    " +
                          "                        RepLocation_Ref ORDER BY RepLocationID;";

                // Rows come back in RepLocationID order.
                dt = clsObjectClass.objclsCommon.FillDataTable(squery, clsObjectClass.objclmelvoLinVeriables.sInputConnString);

                clsObjectClass.objclsCommon.BindComboBox(ref cmbBox, dt);
            }
            catch (Exception Ex)
            {
                dt.Dispose();
                throw;
            }
        }

    }
}
