/*
 * Proposes a name for a copied line item and, on OK only, writes the edited text into the shared
 * ValveConfigStore instance. Load reads the current LineItemDescription and appends "Copy". OK
 * overwrites that same property, so Cancel leaves the store untouched. Each handler catches any
 * exception and shows it in frmMsgBox instead of letting it propagate.
 */
using System;
using System.Windows.Forms;

namespace MelvaRo
{
    public partial class frmNewLineItem : Form
    {
        public frmNewLineItem()
        {
            InitializeComponent();
        }

        private void frmNewLineItem_Load(object sender, EventArgs e)
        {
            try
            {
                // The suffix is appended with no separator, so a description "Valve A" becomes
                // "Valve ACopy".
                txtLineItemName.Text = melvoLin.ValveConfigStore.Instance().LineItemDescription + "Copy";
                // Selecting all of the text lets the user's first keystroke replace the
                // suggestion.
                txtLineItemName.SelectAll();
                txtLineItemName.Focus();
            }
            catch (Exception ex)
            {
                Forms.frmMsgBox.Show("frmLineItemName : frmNewLineItem_Load -" + ex.Message, Forms.frmMsgBox.Buttons.OK, Forms.frmMsgBox.Icons.Error);
            }

        }

        private void btnLineItem_Ok_Click(object sender, EventArgs e)
        {
            try
            {
                // The text is stored unchecked, even when it is empty; the OK result tells the
                // ShowDialog caller to read it back.
                melvoLin.ValveConfigStore.Instance().LineItemDescription = txtLineItemName.Text;
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                Forms.frmMsgBox.Show("frmLineItemName : btnLineItem_Ok_Click -" + ex.Message, Forms.frmMsgBox.Buttons.OK, Forms.frmMsgBox.Icons.Error);
            }
        }

        private void btnLineItem_cancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Esc also triggers this button, because the form's CancelButton points to it.
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.Close();
            }
            catch (Exception ex)
            {
                Forms.frmMsgBox.Show("frmLineItemName : btnLineItem_cancel_Click -" + ex.Message, Forms.frmMsgBox.Buttons.OK, Forms.frmMsgBox.Icons.Error);
            }

        }
    }
}
