/*
 * Selects an item in a data-bound combo box by integer id, falls back to the first item when the
 * id is absent, and reports whether the id was found.
 */
using System;
using System.Data;
using System.Windows.Forms;
using C1.Win.C1TrueDBGrid;

using melvoLin;
using MelvaRo.Forms;

namespace MelvaRo.Forms
{
    public partial class frmMaterial : Form
    {
        /// <summary>
        /// Matches only against the second column (index 1) of the bound rows; returns false
        /// without changing the selection when the source is null or has no rows.
        /// </summary>
        private Boolean FindInCombo(ref ComboBox cmb, Int32 iSearchId)
        {
            Boolean bIdInCombo = false;
            try
            {
                if (cmb.DataSource != null)
                {
                    DataView mView = new DataView();
                    DataTable dTable = new DataTable();
                    dTable = cmb.DataSource as DataTable;
                    if (dTable == null)
                    {
                        // A source that is neither a DataTable nor a DataView throws here and ends
                        // in the catch below, returning false.
                        mView =(DataView) cmb.DataSource;
                        dTable = mView.ToTable();
                    }
                    if (dTable.Rows.Count > 0)
                    {
                        foreach (DataRow dRow in dTable.Rows)
                        {
                            // Example: with row ids 3, 7 and 9, an iSearchId of 7 selects that
                            // row; an iSearchId of 5 finds nothing and falls back to index 0.
                            if (Convert.ToInt32(dRow[1]) == iSearchId)
                            {
                                cmb.SelectedValue = iSearchId;
                                bIdInCombo = true;
                                break;
                            }
                        }
                        if (!bIdInCombo)
                            cmb.SelectedIndex = 0;
                        return bIdInCombo;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are shown to the user, not rethrown, so callers only see false.
                frmMsgBox.Show(ex.Message + "Material:-FindInCombo()", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            return bIdInCombo;  
        }
    }
}
