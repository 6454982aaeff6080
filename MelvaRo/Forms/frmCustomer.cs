/*
 * Keeps the Customer_Info table in step with a grid and an edit panel: the grid is reloaded from
 * the database after every insert, update or delete, and clicking a row copies its columns into
 * the text boxes and the country combo. The private customerID decides whether Save inserts a new
 * row (when it is 0) or updates an existing one, and ClearTextData resets it to 0. The button
 * handlers move the form between browse, add and edit states through EnableDisableButtons and
 * SetEnableForTextboxes. Deleting the customer linked to the project clears the project's
 * CustomerID, and closing the form refreshes an open project form's customer list.
 */
#region Using Directives

using System;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Windows.Forms;

using C1.Win.C1TrueDBGrid;

using OVT.CustomControls;

using melvoLin;

using MelvaRo.Classes;

#endregion

#region NameSpace
namespace MelvaRo.Forms
{
    #region frmCustomer
    public class frmCustomer : Form
    {
        #region variable declaration
        /// <summary>
        /// Handlers cast these values to byte before passing them to EnableDisableButtons, so Add
        /// is 0 and Grid is 5; the member order fixes those numbers.
        /// </summary>
        private enum e_ButtonType
        {
            Add,
            Delete,
            Save,
            Cancel,
            Close,
            Grid
        }
        /// <summary>
        /// Key of the record shown in the edit fields. 0 means a new record, so Save inserts; a
        /// positive value makes Save update that row. It is set from grid column 0 and reset by
        /// ClearTextData.
        /// </summary>
        private int customerID;
        /// <summary>
        /// Set by SaveCustomerData when it updates a row. FormClosed compares it with the customer
        /// selected on the project form.
        /// </summary>
        public int CustomerIDP;
        private CollapsiblePanel cpnl_Customer;
        public C1TrueDBGrid grdCustomer;
        private TextBox txtCountry;
        public TextBox txtCustomerName;
        public TextBox txtAddress;
        public TextBox txtPhoneNo;
        public TextBox txtFaxNo;
        public TextBox txtEmail;
        private Label lblAddress;
        private Label lblBody;
        private Label lblPhoneNo;
        private Label lblCountry;
        private Label lblEmail;
        private Label lblFaxNumber;
        public ComboBox cboCountry;
        private C1.Win.C1Input.C1Button btnClose;
        private C1.Win.C1Input.C1Button btnCancel;
        private C1.Win.C1Input.C1Button btnSave;
        private C1.Win.C1Input.C1Button btnDelete;
        private C1.Win.C1Input.C1Button btnAdd;
        #endregion

        #region global variables
        /// <summary>
        /// True after a grid click and false after Add or Delete. Cancel reloads the current grid
        /// row only while it is true.
        /// </summary>
        public bool isGridClick = false;
        /// <summary>
        /// Set in the constructor so that the first RowColChange, raised while the grid is bound
        /// during Load, does not copy a row into the fields. That handler then clears the flag.
        /// </summary>
        public bool isFrmCustomer = false;
        /// <summary>
        /// Holds the last table read from the database. The grid is bound to a copy of it, and
        /// FillDataGrid then disposes this table.
        /// </summary>
        private System.Data.DataTable dt = new System.Data.DataTable();
        private int iResult = -1;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Constructor
        public frmCustomer()
        {
            InitializeComponent();
            isFrmCustomer = true;
        }
        #endregion

        #region Form LoadEvents
        private void frmCustomer_Load(object sender, EventArgs e)
        {
            try
            {
                grdCustomer.Enabled = true;
                // The customer rows are read and bound before the country combo is filled and the
                // fields are cleared.
                dt = CreateGridDatatable();
                FillDataGrid(dt);

                // A shared preferences helper fills the country combo. ClearTextData below selects
                // index 0, which needs the combo to hold entries already, so this call must come
                // first.
                clsObjectClass.objclsUserPreferences.PopUserLocation(ref cboCountry);

                ClearTextData();

                txtCustomerName.Focus();

                // Browse state: only Add, Close and the grid can be used. Save and Cancel wait for
                // Add or a grid click, and Delete waits for a grid click.
                btnAdd.Enabled = true;
                btnDelete.Enabled = false;
                btnSave.Enabled = false;
                btnCancel.Enabled = false;
                btnClose.Enabled = true;
                txtCustomerName.Enabled = false;
                txtEmail.Enabled = false;
                txtPhoneNo.Enabled = false;
                txtFaxNo.Enabled = false;
                txtAddress.Enabled = false;
                txtCountry.Enabled = false;
                cboCountry.Enabled = false;
            }
            catch (Exception frmEx)
            {
                frmMsgBox.Show("frmCustomer : frmCustomer_Load -" + frmEx.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        #endregion

        #region Text events
        private void txtEmail_Leave(object sender, EventArgs e)
        {
            try
            {
                // Leave fires when focus moves to another control, so the check is skipped when
                // Cancel, Close or Delete now has focus. Those buttons then work without an email
                // prompt.
                if (!btnCancel.Focused && !btnClose.Focused && !btnDelete.Focused)
                {
                    // An empty or whitespace-only email is accepted without any check.
                    if (txtEmail.Text.Trim() != string.Empty)
                    {
                        System.Text.RegularExpressions.Regex rEMail = new System.Text.RegularExpressions.Regex(@"^[a-zA-Z][\w\.-]*[a-zA-Z0-9]@[a-zA-Z0-9][\w\.-]*[a-zA-Z0-9]\.[a-zA-Z][a-zA-Z\.]*[a-zA-Z]$");
                        if (!rEMail.IsMatch(txtEmail.Text.Trim()))
                        {
                            frmMsgBox.Show("Incorrect email format.", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info);
                            // Focus returns to the field until the text matches, is cleared, or
                            // Cancel, Close or Delete is clicked.
                            txtEmail.Focus();
                        }
                    }
                }
            }
            catch (Exception eventEx)
            {
                frmMsgBox.Show("frmCustomer : txtEmail_Leave -" + eventEx.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        #endregion

        #region Functions
        /// <summary>
        /// Sets which buttons are enabled for an action. The caller passes an e_ButtonType value
        /// cast to byte; values without a case here, such as Close, leave every button as it is.
        /// </summary>
        private void EnableDisableButtons(byte piButtonClicked)
        {
            try
            {
                switch (piButtonClicked)
                {
                    case (byte)(e_ButtonType.Add):
                        btnAdd.Enabled = false;
                        btnDelete.Enabled = false;
                        btnSave.Enabled = true;
                        btnCancel.Enabled = true;
                        break;

                    case (byte)(e_ButtonType.Cancel):
                        btnAdd.Enabled = true;
                        // The row count of Customer_Info decides Delete: a count of 0 disables it,
                        // and a count of 3, for example, enables it.
                        string sQuery = "select count(*)from Customer_Info";
                        int iCount = Convert.ToInt32(clsObjectClass.objclsCommon.GetQueryValue(sQuery, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sMydocConnString));
                        if (iCount == 0)
                            btnDelete.Enabled = false;
                        else
                            btnDelete.Enabled = true;
                        btnSave.Enabled = true;
                        btnCancel.Enabled = true;
                        btnClose.Enabled = true;
                        break;

                    // After a delete only Add and Close stay usable until a row is clicked again.
                    case (byte)(e_ButtonType.Delete):
                        btnAdd.Enabled = true;
                        btnDelete.Enabled = false;
                        btnSave.Enabled = false;
                        btnCancel.Enabled = false;
                        btnClose.Enabled = true;
                        break;

                    case (byte)(e_ButtonType.Save):
                        btnAdd.Enabled = true;
                        btnDelete.Enabled = false;
                        btnSave.Enabled = false;
                        btnCancel.Enabled = false;
                        btnClose.Enabled = true;
                        break;

                    // A clicked row can be edited, deleted or cancelled, so every button is
                    // enabled.
                    case (byte)(e_ButtonType.Grid):
                        btnAdd.Enabled = true;
                        btnDelete.Enabled = true;
                        btnSave.Enabled = true;
                        btnCancel.Enabled = true;
                        btnClose.Enabled = true;
                        break;
                }
            }
            catch (Exception enableEx)
            {
                frmMsgBox.Show(enableEx.Message + "frmCustomer:EnableDisableButtons", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        /// <summary>
        /// Passing true enables every entry control and false disables them. The country text box
        /// and the combo are switched together because they share one position on the panel.
        /// </summary>
        private void SetEnableForTextboxes(bool pbIsReadOnly)
        {
            txtCustomerName.Enabled = pbIsReadOnly;
            txtEmail.Enabled = pbIsReadOnly;
            txtPhoneNo.Enabled = pbIsReadOnly;
            txtFaxNo.Enabled = pbIsReadOnly;
            txtAddress.Enabled = pbIsReadOnly;
            txtCountry.Enabled = pbIsReadOnly;
            cboCountry.Enabled = pbIsReadOnly;
        }
        /// <summary>
        /// Binds a copy of the table, hides the key column and locks the six visible columns, so
        /// values change only through the edit fields. Column positions 0 to 6 must match the
        /// select list in CreateGridDatatable, because DataInTextBox reads cells by the same
        /// positions.
        /// </summary>
        private void FillDataGrid(System.Data.DataTable dtLItem)
        {
            try
            {
                string sCaption = "";
                string sWidth = "";
                string sDataWidth = "";
                clsProjetcInfo objProjectInfo = new clsProjetcInfo();
                // The grid gets its own copy, so disposing dtLItem at the end does not empty the
                // grid.
                grdCustomer.DataSource = dtLItem.Copy();
                grdCustomer.FetchRowStyles = true;
                // Column 0 holds CustomerID. It stays bound while hidden so that DataInTextBox can
                // still read the key.
                grdCustomer.Splits[0].DisplayColumns[0].Visible = false;
                grdCustomer.Splits[0].DisplayColumns[0].Width = 50;
                grdCustomer.Splits[0].DisplayColumns[1].Width = 100;
                grdCustomer.Splits[0].DisplayColumns[2].Width = 100;
                grdCustomer.Splits[0].DisplayColumns[3].Width = 100;
                grdCustomer.Splits[0].DisplayColumns[4].Width = 100;
                grdCustomer.Splits[0].DisplayColumns[5].Width = 100;
                grdCustomer.Splits[0].DisplayColumns[6].Width = 100;

                grdCustomer.Splits[0].DisplayColumns[1].Locked = true;
                grdCustomer.Splits[0].DisplayColumns[2].Locked = true;
                grdCustomer.Splits[0].DisplayColumns[3].Locked = true;
                grdCustomer.Splits[0].DisplayColumns[4].Locked = true;
                grdCustomer.Splits[0].DisplayColumns[5].Locked = true;
                grdCustomer.Splits[0].DisplayColumns[6].Locked = true;

                // The captions follow the column order of the select query.
                sCaption = "CustomerID,Customer Name,Email,Phone Number,Fax Number,Address,Country";
                sWidth = "0,15,15,9,11, 11";
                sDataWidth = "10,50,50,20,20,20";
                Application.DoEvents();
                objProjectInfo.setXArrayTdb(grdCustomer, sCaption, sWidth, sDataWidth);
                Application.DoEvents();
                // Only the local reference is set to null; the caller's dt field still points to
                // the disposed table.
                dtLItem.Dispose();
                dtLItem = null;
            }
            catch (Exception FillGridEx)
            {
                frmMsgBox.Show("frmCustomer : FillDataGrid -" + FillGridEx.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        /// <summary>
        /// Reads every customer ordered by name. On failure the error is shown and an empty table
        /// is returned instead of an exception.
        /// </summary>
        private System.Data.DataTable CreateGridDatatable()
        {
            System.Data.DataTable dtGridData = new System.Data.DataTable();
            try
            {
                string sQuery = "select CustomerID,CustomerName,Email,PhoneNumber,FaxNumber,Address,Country from Customer_Info Order by CustomerName ASC";
                dtGridData = clsObjectClass.objclsCommon.FillDataTable(sQuery, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sMydocConnString);
            }
            catch (Exception crtExp)
            {
                frmMsgBox.Show("frmCustomer : CreateGridDatatable -" + crtExp.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            return dtGridData;
        }
        /// <summary>
        /// Resets the panel to a blank new record. customerID 0 makes the next Save insert, and the
        /// combo goes back to its first entry and is raised above txtCountry.
        /// </summary>
        public void ClearTextData()
        {
            customerID = 0;
            txtCustomerName.Text = string.Empty;
            txtEmail.Text = string.Empty;
            txtPhoneNo.Text = string.Empty;
            txtFaxNo.Text = string.Empty;
            txtAddress.Text = string.Empty;
            txtCountry.Text = string.Empty;
            cboCountry.SelectedIndex = 0;
            cboCountry.BringToFront();
        }
        #endregion

        #region Grid events
        /// <summary>
        /// Copies the current grid row into the fields on every row or column change, except the
        /// first change after the form is built, which isFrmCustomer holds back. The flag is
        /// cleared on every call, so only that one event is skipped.
        /// </summary>
        private void grdCustomer_RowColChange(object sender, C1.Win.C1TrueDBGrid.RowColChangeEventArgs e)
        {
            try
            {
                if (grdCustomer.RowCount > 0 && !isFrmCustomer)
                {
                    DataInTextBox(grdCustomer);
                }
                isFrmCustomer = false;
            }
            catch (Exception gridEx)
            {
                frmMsgBox.Show("frmCustomer : grdCustomer_RowColChange -" + gridEx.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        /// <summary>
        /// Reads the current row by position (0 key, 1 name, 2 email, 3 phone, 4 fax, 5 address, 6
        /// country) and fills customerID and the fields. The parameter hides the field of the same
        /// name, so the grid passed in is the one read.
        /// </summary>
        private void DataInTextBox(C1TrueDBGrid grdCustomer)
        {
            try
            {
                customerID = Convert.ToInt32(grdCustomer[grdCustomer.Row, 0].ToString());
                txtCustomerName.Text = grdCustomer[grdCustomer.Row, 1].ToString();
                txtEmail.Text = grdCustomer[grdCustomer.Row, 2].ToString();
                txtPhoneNo.Text = grdCustomer[grdCustomer.Row, 3].ToString();
                txtFaxNo.Text = grdCustomer[grdCustomer.Row, 4].ToString();
                txtAddress.Text = grdCustomer[grdCustomer.Row, 5].ToString();
                string sCountry = grdCustomer[grdCustomer.Row, 6].ToString();
                // A blank stored country selects the first combo entry. Otherwise the combo is set
                // by its text, which selects the entry with matching text when there is one.
                if (sCountry == "")
                {
                    cboCountry.SelectedIndex = 0;
                }
                else
                {
                    cboCountry.Text = sCountry;
                }
            }
            catch (Exception bindEx)
            {
                frmMsgBox.Show("frmCustomer : DataInTextBox -" + bindEx.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        /// <summary>
        /// cboCountry and txtCountry share one location, and this handler decides which one lies on
        /// top. A selected value of "100" raises the text box; any other value raises the combo.
        /// </summary>
        private void cboCountry_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // SelectedIndex is -1 while nothing is selected, and SelectedValue is not read in
                // that case.
                if (cboCountry.SelectedIndex > -1)
                {
                    if (cboCountry.SelectedValue.ToString() == "100")
                    {
                        cboCountry.SendToBack();
                        txtCountry.BringToFront();
                    }
                    else
                    {
                        cboCountry.BringToFront();
                    }
                }
            }
            catch (Exception cmbEvntEx)
            {
                frmMsgBox.Show("frmCustomer : cboCountry_SelectedIndexChanged -" + cmbEvntEx.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        /// <summary>
        /// A click loads the current row, enables every button and the entry fields, and sets
        /// isGridClick so that Cancel can restore this row later. When the grid has no rows, only
        /// the flag is set.
        /// </summary>
        private void grdCustomer_Click(object sender, EventArgs e)
        {
            try
            {
                if (grdCustomer.RowCount > 0)
                {
                    isFrmCustomer = false;
                    DataInTextBox(grdCustomer);
                    EnableDisableButtons((byte)(e_ButtonType.Grid));
                    SetEnableForTextboxes(true);
                }
                isGridClick = true;
            }
            catch (Exception selecEx)
            {
                frmMsgBox.Show("frmCustomer : grdCustomer_Click -" + selecEx.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        #endregion

        #region save-contact
        /// <summary>
        /// Writes the edit panel to Customer_Info: customerID 0 inserts and a positive key updates.
        /// The name, contact, country and country ID arguments are overwritten with the current
        /// control values at the start, so only customerID from the caller affects the result.
        /// Returns true after the command runs and the grid is reloaded, or false after showing an
        /// error. The connection and command are closed and disposed in the finally block.
        /// </summary>
        public bool SaveCustomerData(int customerID, string CustomerName, string Email, string PhoneNumber, string FaxNumber, string Address, string Country, int CountryID)
        {
            CustomerName = txtCustomerName.Text;
            Email = txtEmail.Text;
            PhoneNumber = txtPhoneNo.Text;
            FaxNumber = txtFaxNo.Text;
            Address = txtAddress.Text;
            if (cboCountry.SelectedIndex == 0)
            {
                cboCountry.SelectedText = "";
                Country = cboCountry.SelectedText;
            }
            else
            {
                Country = cboCountry.Text;
            }
            // With no selection SelectedValue is null, and Convert.ToInt32 turns that into 0.
            CountryID = Convert.ToInt32(cboCountry.SelectedValue);
            string sQuery = "";
            OleDbConnection cnAccess = new OleDbConnection(clsObjectClass.objclmelvoLinVeriables.sMydocConnString);
            OleDbCommand cmdUpdate = new OleDbCommand();
            try
            {
                cnAccess.Open();
                cmdUpdate.Connection = cnAccess;
                cmdUpdate.CommandType = CommandType.Text;

                // The stored country name is decided here. When the combo shows "Custom", the
                // typed txtCountry text is stored; at index 0 the combo's SelectedText is stored;
                // otherwise the combo's text is stored.
                if (cboCountry.Text == "Custom")
                    Country = txtCountry.Text;
                else if (cboCountry.SelectedIndex == 0)
                    Country = cboCountry.SelectedText;
                else
                    Country = cboCountry.Text;


                #region Insert statement
                if (customerID == 0)
                {
                    int iIndex;
                    // The next key is the highest CustomerID plus one. For an empty table ISNULL
                    // turns the missing maximum into 0, so the first key is 1; keys 3 and 7, for
                    // example, give 8.
                    string Str = "select IIF(ISNULL(MAX(CustomerID))=true,0,MAX(CustomerID))+1 from Customer_Info";
                    iIndex = Convert.ToInt32(clsObjectClass.objclsCommon.GetQueryValue(Str, clsObjectClass.objclmelvoLinVeriables.sMydocConnString));
                    // OLE DB matches the ? placeholders by position, not by name, so the
                    // AddWithValue calls below must follow the column order of this insert list.
                    sQuery = "Insert into Customer_Info(CustomerID,CustomerName,Email,PhoneNumber,FaxNumber,Address,Country,CountryID)" +
                             "values(?,?,?,?,?,?,?,?)";
                    cmdUpdate.CommandText = sQuery;
                    cmdUpdate.Parameters.AddWithValue("@CustomerID", iIndex);
                    cmdUpdate.Parameters.AddWithValue("@CustomerName", CustomerName ?? string.Empty);
                    cmdUpdate.Parameters.AddWithValue("@Email", Email ?? string.Empty);
                    cmdUpdate.Parameters.AddWithValue("@PhoneNumber", PhoneNumber ?? string.Empty);
                    cmdUpdate.Parameters.AddWithValue("@FaxNumber", FaxNumber ?? string.Empty);
                    cmdUpdate.Parameters.AddWithValue("@Address", Address ?? string.Empty);
                    cmdUpdate.Parameters.AddWithValue("@Country", Country ?? string.Empty);
                    cmdUpdate.Parameters.AddWithValue("@CountryID", CountryID);
                    cmdUpdate.ExecuteNonQuery();

                    // The grid is reloaded from the table, so the new row appears in name order.
                    frmMsgBox.Show("Saved successfully.", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Success);
                    dt = CreateGridDatatable();
                    FillDataGrid(dt);
                }
                #endregion

                #region Update statement
                else if (customerID > 0)
                {
                    // FormClosed clears the project form's customer fields when this key equals
                    // the customer selected there.
                    CustomerIDP = customerID;
                    sQuery = "Update Customer_Info set CustomerName=?,Email=?,PhoneNumber=?,FaxNumber=?,Address=?,Country=?,CountryID=?" +
                             " where CustomerID=?";
                    cmdUpdate.CommandText = sQuery;
                    cmdUpdate.Parameters.AddWithValue("@CustomerName", CustomerName ?? string.Empty);
                    cmdUpdate.Parameters.AddWithValue("@Email", Email ?? string.Empty);
                    cmdUpdate.Parameters.AddWithValue("@PhoneNumber", PhoneNumber ?? string.Empty);
                    cmdUpdate.Parameters.AddWithValue("@FaxNumber", FaxNumber ?? string.Empty);
                    cmdUpdate.Parameters.AddWithValue("@Address", Address ?? string.Empty);
                    cmdUpdate.Parameters.AddWithValue("@Country", Country ?? string.Empty);
                    cmdUpdate.Parameters.AddWithValue("@CountryID", CountryID);
                    // The key is added last because its placeholder, in the where clause, comes
                    // last.
                    cmdUpdate.Parameters.AddWithValue("@CustomerID", customerID);
                    cmdUpdate.ExecuteNonQuery();

                    frmMsgBox.Show("Updated successfully.", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Success);
                    dt = CreateGridDatatable();
                    FillDataGrid(dt);
                }
                #endregion
                return true;
            }
            catch (Exception ex)
            {
                frmMsgBox.Show(ex.Message + "frmCustomer:SaveCustomerData ", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
                return false;
            }
            finally
            {
                cnAccess.Close();
                cmdUpdate.Dispose();
                cnAccess.Dispose();
            }
        }
        #endregion

        #region delete contact

        /// <summary>
        /// Deletes the selected customer record.
        /// </summary>
        public bool DeleteCustomer(int CustomerID)
        {
            OleDbConnection connAccess = new OleDbConnection(melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sMydocConnString);

            try
            {
                string sSqlQuery = "";
                connAccess.Open();

                // The statement runs through the shared ExecuteQuery helper with the document
                // connection string. Any exception is shown and reported as false.
                sSqlQuery = "Delete * from Customer_Info where CustomerID=" + customerID.ToString() + " ";
                iResult = clsObjectClass.objclsCommon.ExecuteQuery(sSqlQuery, clsObjectClass.objclmelvoLinVeriables.sMydocConnString);
                return true;
            }

            catch (Exception ex)
            {
                frmMsgBox.Show(ex.Message + "frmCustomer:DeleteCustomer ", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
                return false;
            }
            finally
            {
                connAccess.Close();
                connAccess.Dispose();
            }
        }
        #endregion

        #region Button events
        /// <summary>
        /// Starts a new record: the fields are cleared, enabled and focused, and Save and Cancel
        /// become the only actions besides Close. Clearing sets customerID to 0, so the next Save
        /// inserts.
        /// </summary>
        private void btnAdd_Click_1(object sender, EventArgs e)
        {
            try
            {
                // Clearing this flag lets later row changes fill the fields again.
                isFrmCustomer = false;
                if (isGridClick)
                {
                    ClearTextData();
                }
                grdCustomer.Enabled = true;
                SetEnableForTextboxes(true);
                EnableDisableButtons((byte)(e_ButtonType.Add));
                ClearTextData();
                txtCustomerName.Focus();
                isGridClick = false;
            }
            catch (Exception addEx)
            {
                frmMsgBox.Show("frmCustomer : btnAdd_Click_1 -" + addEx.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        /// <summary>
        /// Deletes the customer shown in the fields after a confirmation, reloads the grid and
        /// clears the panel. It then resets the project's customer link when the key matches the
        /// CustomerID stored in Project_Info.
        /// </summary>
        private void btnDelete_Click_1(object sender, EventArgs e)
        {
            isGridClick = false;
            OleDbConnection connAccess = new OleDbConnection(clsObjectClass.objclmelvoLinVeriables.sMydocConnString);
            try
            {
                // The key is kept here because the delete path resets customerID to 0 before the
                // project link check below.
                int intCustomerID = customerID;
                int customerId;
                if (clsObjectClass.objfrmProjectInfo == null)
                    clsObjectClass.frmProjectInfo_Instance();
                string Str = "select CustomerID from Project_Info";
                // Project_Info is read through the project connection, not the customer one. The
                // CustomerID returned is compared with the kept key below.
                customerId = Convert.ToInt32(clsObjectClass.objclsCommon.GetQueryValue(Str, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString));
                // When every text field is blank no record is selected, so the user is asked to
                // pick one and nothing is deleted.
                if (txtCustomerName.Text.Trim().Length == 0 && txtEmail.Text.Trim().Length == 0 && txtPhoneNo.Text.Trim().Length == 0 && txtFaxNo.Text.Trim().Length == 0 && txtAddress.Text.Trim().Length == 0)
                {
                    frmMsgBox.Show("Select record.", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info);
                    txtCustomerName.Focus();
                    return;
                }
                DialogResult Result = frmMsgBox.Show("Do you want to Delete ?", frmMsgBox.Buttons.YesNo, frmMsgBox.Icons.Question);
                if (Result == DialogResult.Yes)
                {
                    EnableDisableButtons((byte)(e_ButtonType.Delete));
                    SetEnableForTextboxes(false);
                    DeleteCustomer(customerID);
                    customerID = 0;
                    dt = CreateGridDatatable();
                    FillDataGrid(dt);
                    ClearTextData();
                }
                // Setting Project_Info.CustomerID to 0 removes the project's reference to this
                // key; 0 is also the value customerID uses for "no record".
                if (Result == DialogResult.Yes && intCustomerID == customerId)
                {
                    Str = "UPDATE PROJECT_INFO SET CustomerID =0";
                    clsObjectClass.objclsCommon.ExecuteQuery(Str, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString);
                }
            }
            catch (Exception ex)
            {
                frmMsgBox.Show(ex.Message + "frmcustomer:btnDelete", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }

            finally
            {
                connAccess.Close();
                connAccess.Dispose();
            }
        }

        /// <summary>
        /// Checks the name, then saves through SaveCustomerData. After a successful save the panel
        /// is cleared and locked, and the buttons return to the browse state.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // A name made only of spaces counts as blank; the box is emptied before focus
                // returns to it.
                if (txtCustomerName.Text.Trim() == "")
                {
                    frmMsgBox.Show("Customer Name cannot be blank. Please enter Customer Name.", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info);
                    txtCustomerName.Clear();
                    txtCustomerName.Focus();
                    return;
                }
                #region Save Contact

                int CountryID = 0;
                // customerID 0 takes the insert branch; every other value updates that key.
                if (Convert.ToString(customerID) == "" || Convert.ToString(customerID) == "0")
                {
                    if (!SaveCustomerData(0, txtCustomerName.Text, txtEmail.Text, txtPhoneNo.Text, txtFaxNo.Text, txtAddress.Text, cboCountry.Text, CountryID))
                        return;
                    ClearTextData();
                    txtCustomerName.Focus();
                }
                else
                {
                    if (!SaveCustomerData(customerID, txtCustomerName.Text, txtEmail.Text, txtPhoneNo.Text, txtFaxNo.Text, txtAddress.Text, cboCountry.Text, CountryID))
                        return;
                    ClearTextData();
                    txtCustomerName.Focus();
                }
                EnableDisableButtons((byte)(e_ButtonType.Save));
                SetEnableForTextboxes(false);
                #endregion
            }
            catch (Exception saveEx)
            {
                frmMsgBox.Show("frmCustomer : btnSave_Click -" + saveEx.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        /// <summary>
        /// Returns the panel to the last clicked grid row, or to blank fields when no row was
        /// clicked. The fields are cleared first, so nothing from the abandoned edit remains.
        /// </summary>
        private void btnCancel_Click_1(object sender, EventArgs e)
        {
            try
            {
                EnableDisableButtons((byte)(e_ButtonType.Cancel));
                ClearTextData();
                if (isGridClick)
                {
                    DataInTextBox(grdCustomer);
                }
                txtCustomerName.Focus();
            }
            catch (Exception cancelEx)
            {
                frmMsgBox.Show("frmCustomer : btnCancel_Click_1 -" + cancelEx.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        /// <summary>
        /// Closing raises FormClosed, which refreshes the project form.
        /// </summary>
        private void btnClose_Click_1(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        /// <summary>
        /// Keeps an open project form in step with this list. Its customer combo is refilled and
        /// its data reloaded. When CustomerIDP equals the customer selected there, its customer
        /// combo and country combo go back to their first entries and its contact boxes are
        /// emptied.
        /// </summary>
        private void frmCustomer_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                if (clsObjectClass.objfrmProjectInfo != null)
                {
                    ComboBox cmbTemp = clsObjectClass.objfrmProjectInfo.cboCustomerName;
                    clsObjectClass.frmProjectInfo_Instance();
                    clsObjectClass.objclsProjectInfo.PopCustomerName(ref cmbTemp);
                    clsObjectClass.objfrmProjectInfo.SetData();
                }
                // Convert.ToInt32 turns a null SelectedValue into 0.
                if (clsObjectClass.objfrmProjectInfo != null && CustomerIDP == Convert.ToInt32(clsObjectClass.objfrmProjectInfo.cboCustomerName.SelectedValue))
                {
                    clsObjectClass.objfrmProjectInfo.cboCustomerName.SelectedIndex = 0;
                    clsObjectClass.objfrmProjectInfo.txtEmail.Text = "";
                    clsObjectClass.objfrmProjectInfo.txtFaxNumber.Text = "";
                    clsObjectClass.objfrmProjectInfo.txtPhoneNumber.Text = "";
                    clsObjectClass.objfrmProjectInfo.txtAddress.Text = "";
                    clsObjectClass.objfrmProjectInfo.cboCuntry.SelectedIndex = 0;

                }
            }
            catch (Exception closeEx)
            {
                frmMsgBox.Show("frmCustomer : frmCustomer_FormClosed -" + closeEx.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        /// <summary>
        /// F1 opens the compiled help file in the Help folder under the database path at a fixed
        /// topic id when that folder exists. Otherwise the same path is passed to Process.Start.
        /// </summary>
        private void frmCustomer_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            if (Directory.Exists(melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sDBPath + "\\Help"))
            {
                Help.ShowHelp(this, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sDBPath + "\\Help" + "\\DrateLix.chm", HelpNavigator.TopicId, "10");
            }
            else
            {
                try
                {
                    System.Diagnostics.Process.Start(melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sDBPath + "\\Help" + @"\DrateLix.chm");
                }
                catch (Exception helpEx)
                {
                    frmMsgBox.Show("frmCustomer : frmCustomer_HelpRequested -" + helpEx.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
                }
            }
        }

    #region Dispose
        /// <summary>
        /// Releases the designer components first, then the base form's resources.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
        #endregion
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCustomer));
            this.cpnl_Customer = new OVT.CustomControls.CollapsiblePanel();
            this.btnClose = new C1.Win.C1Input.C1Button();
            this.btnCancel = new C1.Win.C1Input.C1Button();
            this.btnSave = new C1.Win.C1Input.C1Button();
            this.btnDelete = new C1.Win.C1Input.C1Button();
            this.btnAdd = new C1.Win.C1Input.C1Button();
            this.grdCustomer = new C1.Win.C1TrueDBGrid.C1TrueDBGrid();
            this.txtCustomerName = new System.Windows.Forms.TextBox();
            this.txtCountry = new System.Windows.Forms.TextBox();
            this.cboCountry = new System.Windows.Forms.ComboBox();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.lblBody = new System.Windows.Forms.Label();
            this.txtPhoneNo = new System.Windows.Forms.TextBox();
            this.txtFaxNo = new System.Windows.Forms.TextBox();
            this.lblPhoneNo = new System.Windows.Forms.Label();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.lblEmail = new System.Windows.Forms.Label();
            this.lblFaxNumber = new System.Windows.Forms.Label();
            this.lblAddress = new System.Windows.Forms.Label();
            this.lblCountry = new System.Windows.Forms.Label();
            this.cpnl_Customer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdCustomer)).BeginInit();
            this.SuspendLayout();
            // 
            // cpnl_Customer
            // 
            this.cpnl_Customer.BackColor = System.Drawing.Color.Transparent;
            this.cpnl_Customer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cpnl_Customer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cpnl_Customer.Controls.Add(this.btnClose);
            this.cpnl_Customer.Controls.Add(this.btnCancel);
            this.cpnl_Customer.Controls.Add(this.btnSave);
            this.cpnl_Customer.Controls.Add(this.btnDelete);
            this.cpnl_Customer.Controls.Add(this.btnAdd);
            this.cpnl_Customer.Controls.Add(this.grdCustomer);
            this.cpnl_Customer.Controls.Add(this.txtCustomerName);
            this.cpnl_Customer.Controls.Add(this.txtCountry);
            this.cpnl_Customer.Controls.Add(this.cboCountry);
            this.cpnl_Customer.Controls.Add(this.txtAddress);
            this.cpnl_Customer.Controls.Add(this.lblBody);
            this.cpnl_Customer.Controls.Add(this.txtPhoneNo);
            this.cpnl_Customer.Controls.Add(this.txtFaxNo);
            this.cpnl_Customer.Controls.Add(this.lblPhoneNo);
            this.cpnl_Customer.Controls.Add(this.txtEmail);
            this.cpnl_Customer.Controls.Add(this.lblEmail);
            this.cpnl_Customer.Controls.Add(this.lblFaxNumber);
            this.cpnl_Customer.Controls.Add(this.lblAddress);
            this.cpnl_Customer.Controls.Add(this.lblCountry);
            this.cpnl_Customer.HeaderFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cpnl_Customer.HeaderImage = null;
            this.cpnl_Customer.HeaderLeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.cpnl_Customer.HeaderRightColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.cpnl_Customer.HeaderText = " ";
            this.cpnl_Customer.HeaderTextColor = System.Drawing.Color.White;
            this.cpnl_Customer.IsCollapsible = false;
            this.cpnl_Customer.Location = new System.Drawing.Point(8, 6);
            this.cpnl_Customer.Name = "cpnl_Customer";
            this.cpnl_Customer.ShowHeaderSeparator = false;
            this.cpnl_Customer.Size = new System.Drawing.Size(796, 520);
            this.cpnl_Customer.TabIndex = 2;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(235)))), ((int)(((byte)(252)))));
            this.btnClose.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnClose.Location = new System.Drawing.Point(658, 477);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 778;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Black;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click_1);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(235)))), ((int)(((byte)(252)))));
            this.btnCancel.Enabled = false;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnCancel.Location = new System.Drawing.Point(577, 477);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 777;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Black;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click_1);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(235)))), ((int)(((byte)(252)))));
            this.btnSave.Enabled = false;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSave.Location = new System.Drawing.Point(496, 477);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 776;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Black;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(235)))), ((int)(((byte)(252)))));
            this.btnDelete.Enabled = false;
            this.btnDelete.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnDelete.Location = new System.Drawing.Point(415, 477);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 775;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Black;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click_1);
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(235)))), ((int)(((byte)(252)))));
            this.btnAdd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdd.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnAdd.Location = new System.Drawing.Point(334, 477);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 774;
            this.btnAdd.Text = "Add";
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Black;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click_1);
            // 
            // grdCustomer
            // 
            this.grdCustomer.AllowFilter = false;
            this.grdCustomer.AllowUpdateOnBlur = false;
            this.grdCustomer.BackColor = System.Drawing.Color.Gainsboro;
            this.grdCustomer.CaptionHeight = 17;
            this.grdCustomer.CellTipsWidth = 50;
            this.grdCustomer.ExtendRightColumn = true;
            this.grdCustomer.FetchRowStyles = true;
            this.grdCustomer.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grdCustomer.ForeColor = System.Drawing.SystemColors.Desktop;
            this.grdCustomer.GroupByCaption = "Drag a column header here to group by that column";
            this.grdCustomer.Images.Add(((System.Drawing.Image)(resources.GetObject("grdCustomer.Images"))));
            this.grdCustomer.Location = new System.Drawing.Point(14, 33);
            this.grdCustomer.MarqueeStyle = C1.Win.C1TrueDBGrid.MarqueeEnum.HighlightRow;
            this.grdCustomer.Name = "grdCustomer";
            this.grdCustomer.PreviewInfo.Location = new System.Drawing.Point(0, 0);
            this.grdCustomer.PreviewInfo.Size = new System.Drawing.Size(0, 0);
            this.grdCustomer.PreviewInfo.ZoomFactor = 75D;
            this.grdCustomer.PrintInfo.PageSettings = ((System.Drawing.Printing.PageSettings)(resources.GetObject("grdCustomer.PrintInfo.PageSettings")));
            this.grdCustomer.RowHeight = 15;
            this.grdCustomer.RowSubDividerColor = System.Drawing.Color.Gainsboro;
            this.grdCustomer.Size = new System.Drawing.Size(767, 313);
            this.grdCustomer.TabIndex = 771;
            this.grdCustomer.Text = "c1TrueDBGrid2";
            this.grdCustomer.RowColChange += new C1.Win.C1TrueDBGrid.RowColChangeEventHandler(this.grdCustomer_RowColChange);
            this.grdCustomer.Click += new System.EventHandler(this.grdCustomer_Click);
            this.grdCustomer.PropBag = resources.GetString("grdCustomer.PropBag");
            // 
            // txtCustomerName
            // 
            this.txtCustomerName.Location = new System.Drawing.Point(257, 363);
            this.txtCustomerName.Name = "txtCustomerName";
            this.txtCustomerName.Size = new System.Drawing.Size(162, 20);
            this.txtCustomerName.TabIndex = 145;
            // 
            // txtCountry
            // 
            this.txtCountry.Location = new System.Drawing.Point(558, 433);
            this.txtCountry.Name = "txtCountry";
            this.txtCountry.Size = new System.Drawing.Size(146, 20);
            this.txtCountry.TabIndex = 773;
            // 
            // cboCountry
            // 
            this.cboCountry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCountry.FormattingEnabled = true;
            this.cboCountry.Location = new System.Drawing.Point(558, 433);
            this.cboCountry.Name = "cboCountry";
            this.cboCountry.Size = new System.Drawing.Size(162, 21);
            this.cboCountry.TabIndex = 150;
            this.cboCountry.SelectedIndexChanged += new System.EventHandler(this.cboCountry_SelectedIndexChanged);
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(558, 360);
            this.txtAddress.Multiline = true;
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(162, 56);
            this.txtAddress.TabIndex = 149;
            // 
            // lblBody
            // 
            this.lblBody.AutoSize = true;
            this.lblBody.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBody.ForeColor = System.Drawing.Color.Black;
            this.lblBody.Location = new System.Drawing.Point(122, 366);
            this.lblBody.Name = "lblBody";
            this.lblBody.Size = new System.Drawing.Size(100, 13);
            this.lblBody.TabIndex = 90;
            this.lblBody.Text = "Customer Name";
            // 
            // txtPhoneNo
            // 
            this.txtPhoneNo.Location = new System.Drawing.Point(257, 415);
            this.txtPhoneNo.Name = "txtPhoneNo";
            this.txtPhoneNo.Size = new System.Drawing.Size(162, 20);
            this.txtPhoneNo.TabIndex = 147;
            // 
            // txtFaxNo
            // 
            this.txtFaxNo.Location = new System.Drawing.Point(257, 439);
            this.txtFaxNo.Name = "txtFaxNo";
            this.txtFaxNo.Size = new System.Drawing.Size(162, 20);
            this.txtFaxNo.TabIndex = 148;
            // 
            // lblPhoneNo
            // 
            this.lblPhoneNo.AutoSize = true;
            this.lblPhoneNo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPhoneNo.ForeColor = System.Drawing.Color.Black;
            this.lblPhoneNo.Location = new System.Drawing.Point(122, 418);
            this.lblPhoneNo.Name = "lblPhoneNo";
            this.lblPhoneNo.Size = new System.Drawing.Size(91, 13);
            this.lblPhoneNo.TabIndex = 92;
            this.lblPhoneNo.Text = "Phone Number";
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(257, 389);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(162, 20);
            this.txtEmail.TabIndex = 146;
            this.txtEmail.Leave += new System.EventHandler(this.txtEmail_Leave);
            // 
            // lblEmail
            // 
            this.lblEmail.AutoSize = true;
            this.lblEmail.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEmail.ForeColor = System.Drawing.Color.Black;
            this.lblEmail.Location = new System.Drawing.Point(122, 389);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(38, 13);
            this.lblEmail.TabIndex = 91;
            this.lblEmail.Text = "Email";
            // 
            // lblFaxNumber
            // 
            this.lblFaxNumber.AutoSize = true;
            this.lblFaxNumber.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFaxNumber.ForeColor = System.Drawing.Color.Black;
            this.lblFaxNumber.Location = new System.Drawing.Point(122, 442);
            this.lblFaxNumber.Name = "lblFaxNumber";
            this.lblFaxNumber.Size = new System.Drawing.Size(76, 13);
            this.lblFaxNumber.TabIndex = 100;
            this.lblFaxNumber.Text = "Fax Number";
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = true;
            this.lblAddress.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAddress.Location = new System.Drawing.Point(469, 363);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(53, 13);
            this.lblAddress.TabIndex = 137;
            this.lblAddress.Text = "Address";
            // 
            // lblCountry
            // 
            this.lblCountry.AutoSize = true;
            this.lblCountry.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCountry.ForeColor = System.Drawing.Color.Black;
            this.lblCountry.Location = new System.Drawing.Point(469, 438);
            this.lblCountry.Name = "lblCountry";
            this.lblCountry.Size = new System.Drawing.Size(53, 13);
            this.lblCountry.TabIndex = 99;
            this.lblCountry.Text = "Country";
            // 
            // frmCustomer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(812, 535);
            this.Controls.Add(this.cpnl_Customer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCustomer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Customer Management";
            this.Load += new System.EventHandler(this.frmCustomer_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmCustomer_FormClosed);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmCustomer_HelpRequested);
            this.cpnl_Customer.ResumeLayout(false);
            this.cpnl_Customer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdCustomer)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
    #endregion
}
#endregion
