/*
 * Fills WinForms combo boxes from reference tables in the input database. Each method builds a
 * SELECT, loads it with FillDataTable and passes the table to BindComboBox. The velocity and
 * pressure lists follow the global G_UOMOrder setting for their sort order. Error handling differs
 * between methods: PopLanguage swallows errors, some rethrow after disposing, others have no
 * handler, and PopVapourPressure ignores only ArgumentOutOfRangeException.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace MelvaRo.Classes
{
    class clsUserPreference
    {
        /// <summary>
        /// Shared query text, overwritten by each call that uses it.
        /// </summary>
        string squery = string.Empty;
        #region "Combo box for Language pref"
        public void PopLanguage(ref ComboBox cmbBox)
        {
            DataTable dt = new DataTable();
            try
            {
                // Only active rows with STATUS 'A' are listed, with duplicate description and id
                // pairs removed.
                squery = " SELECT DISTINCT language_Desc, Language_id FROM   Language_Ref WHERE   STATUS='A'  ORDER BY Language_Desc;";
                dt = clsObjectClass.objclsCommon.FillDataTable(squery, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                clsObjectClass.objclsCommon.BindComboBox(ref cmbBox, dt);
            }
            catch (Exception ex)
            {
                // The error is swallowed, so the caller is not told that the list failed to load.
                dt.Dispose();                
            }
        }
        #endregion
        #region "Combo box for user location pref"
        public void PopUserLocation(ref ComboBox cmbBox)
        {
            DataTable dt = new DataTable();
            try
            {
                // Listed by Ranking; DISTINCT applies to all four selected columns together.
                squery = " SELECT DISTINCT RepLocation, RepLocationId,Ranking , OnMouseOver FROM   RepLocation_Ref ORDER BY Ranking";
                dt = clsObjectClass.objclsCommon.FillDataTable(squery, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                clsObjectClass.objclsCommon.BindComboBox(ref cmbBox, dt);

            }
            catch (Exception ex)
            {
                dt.Dispose();                
                // Rethrows after disposing the table, so the caller sees the original exception.
                throw;
            }
        }
        #endregion

        #region "Opening Pref"
        public void PopOpening(ref ComboBox cmbBox)
        {
            string sQry=""; DataTable dt = new DataTable();

            // No handler here: any failure reaches the caller. Rows are ordered by OpeningID, not
            // by Rank.
            sQry = "SELECT Opening,OpeningID,Rank FROM Opening_Ref ORDER BY OpeningID";
            dt = clsObjectClass.objclsCommon.FillDataTable(sQry, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
            clsObjectClass.objclsCommon.BindComboBox(ref cmbBox, dt);
        }
        #endregion

        #region "ExitVel Pref"
        public void popOutLetVelocity(ref ComboBox cmbBox)
        {
            string sQry=""; DataTable dt = new DataTable();

            // Also has no handler and is ordered by its id column, OutletVeloID.
            sQry = "SELECT OutletVelocity,OutletVeloID ,Rank FROM OutletVelocity_REF ORDER BY OutletVeloID";
            dt = clsObjectClass.objclsCommon.FillDataTable(sQry, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
            clsObjectClass.objclsCommon.BindComboBox(ref cmbBox, dt);
        }
        #endregion

       
       
        #region "ActTorqueUOM"
        public void PopActTorqueUnit(ref ComboBox cmbBox)
        {
            DataTable dt = new DataTable();

            try
            {
                string sQry = "";

                // There is no ORDER BY, so the rows come in whatever order the database returns.
                sQry = "SELECT ActTorqueUOM,ActTorqueUOMID,Rank FROM ActTorqueUnits_Ref";
                dt = clsObjectClass.objclsCommon.FillDataTable(sQry, clsObjectClass.objclmelvoLinVeriables.sInputConnString);

                clsObjectClass.objclsCommon.BindComboBox(ref cmbBox, dt);
            }
            catch (Exception ex)
            {
                dt.Dispose();
                throw;
            }
            dt.Dispose();
        }
        #endregion

        #region "popOutletVelocity"
        public void popOutletVelocity(ref ComboBox cmbBox)
        {
            DataTable dt = new DataTable();

            try
            {

                string sQry = "";
                string sUnitsFor = "Velocity";

                // The opening quote is closed by the ORDER BY suffix added next. For example, with
                // symbol ordering the query ends "UnitsFor = 'Velocity' ORDER BY
                // Units_S.UnitsDisplay;".
                sQry = "SELECT UnitsDisplay, UnitsValue,Symbol , OrderId  FROM Units_S WHERE  UnitsFor = '" + sUnitsFor;

                if (melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_UOMOrder == Convert.ToInt32(melvoLin.clmelvoLinVeriables.e_OrderOfUom.OrderBySymbol) )
                    sQry = sQry + "' ORDER BY Units_S.UnitsDisplay";
                else
                    sQry = sQry + "' ORDER BY Units_S.OrderId";

                sQry = sQry + ";";
                
                dt = clsObjectClass.objclsCommon.FillDataTable(sQry, clsObjectClass.objclmelvoLinVeriables.sInputConnString);

                clsObjectClass.objclsCommon.BindComboBox(ref cmbBox, dt);

            }
            catch (Exception ex)
            {
                // Rethrows the error; the finally block disposes the table either way.
                throw;
            }
            finally
            {
                dt.Dispose();
            }
        }
        #endregion

        #region "PopVapourPressure"
        public void PopVapourPressure(ref ComboBox cmbBox)
        {
            DataTable dt = new DataTable();

            try
            {
          
                string sQry = "";
                string sUnitsFor = "Pressure";
                sQry = "SELECT UnitsDisplay, UnitsValue ,OrderId  FROM Units_S WHERE  UnitsFor = '" + sUnitsFor;

                if (melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_UOMOrder == Convert.ToInt32(melvoLin.clmelvoLinVeriables.e_OrderOfUom.OrderBySymbol) )
                    sQry = sQry + "' ORDER BY Units_S.UnitsDisplay";
                else
                    sQry = sQry + "' ORDER BY Units_S.OrderId";

                sQry = sQry + ";";
                dt = clsObjectClass.objclsCommon.FillDataTable(sQry, clsObjectClass.objclmelvoLinVeriables.sInputConnString);

                clsObjectClass.objclsCommon.BindComboBox(ref cmbBox, dt);

                // Selects the first unit. If no rows came back, setting index 0 throws
                // ArgumentOutOfRangeException, which the catch below ignores, leaving the box
                // empty.
                cmbBox.SelectedIndex = 0;
               

            }
            catch (Exception ex)
            {
                // Any other exception still propagates to the caller.
                if (!(ex is ArgumentOutOfRangeException))
                    throw;
            }
            finally
            {
                dt.Dispose();
            }
        }
        #endregion

        
        
    }
}
