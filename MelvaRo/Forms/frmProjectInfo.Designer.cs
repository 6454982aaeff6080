using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;

using MelvaRo;
using MelvaRo.Classes;

using System.Globalization;
using melvoLin;
namespace MelvaRo.Forms
{   
    public class frmProjectInfo : System.Windows.Forms.Form
    {
        public string sTotalItem;
        private C1.Win.C1Command.C1DockingTab tabProjectInformation;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblNotes;
        private System.Windows.Forms.Label lblTotalItems;
        private System.Windows.Forms.Label lblmarketsegment;
        private System.Windows.Forms.Label lblPalntName;      
       
        private System.Windows.Forms.Label lblProjectName;
        private OVT.CustomControls.CollapsiblePanel cpnl_UserInformation;
        private System.Windows.Forms.Panel panel3;     
        private System.Windows.Forms.Label lblLocation;
        private System.Windows.Forms.Label lblCompanyName;
        private System.Windows.Forms.Label lbContactName;
        private OVT.CustomControls.CollapsiblePanel cpnl_Items;
        private System.Windows.Forms.Panel panel4;        
        private System.Windows.Forms.Label lblEmail;        
        private System.Windows.Forms.Label lblPhone;
        private System.Windows.Forms.Label lblReqDelivery;
        private System.Windows.Forms.Label lblBidClosingDate;
        private System.Windows.Forms.Label lblEstimatedAwardDate;
        private System.Windows.Forms.Label lblCustomerRFQNo;
        private OVT.CustomControls.CollapsiblePanel cpnl_CustomerManagement;       
        private System.Windows.Forms.Panel panel5;       
        private System.Windows.Forms.Label lblcemail;      
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.Label lblCountry;
        private System.Windows.Forms.Label lblFaxNumber;
        private System.Windows.Forms.Label lblPhoneNumber;
        private System.Windows.Forms.Label lblCustomerName;              
        public System.Windows.Forms.TextBox txtProjectName;
        public System.Windows.Forms.TextBox txtNotes;
        public System.Windows.Forms.TextBox txtTotalItem;
        public System.Windows.Forms.ComboBox cboMarketSegment;
        public System.Windows.Forms.TextBox txtPlantName;
        public System.Windows.Forms.ComboBox cboLocation;
        public System.Windows.Forms.TextBox txtCompanyName;
        public System.Windows.Forms.TextBox txtUEmail;
        public System.Windows.Forms.TextBox txtPhone;
        public System.Windows.Forms.TextBox txtContactName;
        public System.Windows.Forms.TextBox txtReqDelivery;
        public System.Windows.Forms.TextBox txtCustomerRFQNo;
        public System.Windows.Forms.TextBox txtEmail;
        public System.Windows.Forms.TextBox txtFaxNumber;
        public System.Windows.Forms.TextBox txtPhoneNumber;
        public System.Windows.Forms.TextBox txtAddress;
        public System.Windows.Forms.ComboBox cboCuntry;
        private System.Windows.Forms.Button btnadd;
        public System.Windows.Forms.ComboBox cboCustomerName;
        public C1.Win.C1Command.C1DockingTabPage c1DockingTabPage1;
        public System.Windows.Forms.DateTimePicker dtpBidClosingDate;
        public System.Windows.Forms.DateTimePicker dtpAwardDate;
        public C1.Win.C1TrueDBGrid.C1TrueDBGrid grdLineItem;
        public System.Windows.Forms.TextBox txtothercountry;
        public System.Windows.Forms.TextBox txtcustommarketsegment;
        public System.Windows.Forms.TextBox txtQuotationNo;
        private System.Windows.Forms.Label lblQuotationdate;
        private System.Windows.Forms.Label lblQuotationNo;
        public System.Windows.Forms.DateTimePicker dtpQuotationDate;
        private System.Windows.Forms.Label lblProcess;
        public System.Windows.Forms.TextBox txtotherlocation;
        public System.Windows.Forms.ComboBox cboProcess;
        public System.Windows.Forms.ComboBox cboIndustry;
        public System.Windows.Forms.TextBox txtOtherProcess;
        public System.Windows.Forms.TextBox txtOtherIndustry;
        private System.Windows.Forms.Button cmdAddBFValve;
        private System.Windows.Forms.Button cmdAddBallValve;
        public OVT.CustomControls.CollapsiblePanel cpnl_Project;
        private System.Windows.Forms.Button cmdAddCustAct;
        public System.DateTime dtUpdateDate = DateTime.MinValue;
        public string ProjectName = "";
        public string QuotationNo = "";
        public string sVersion = "";
        public string PlantName = "";
        public string Notes = "";
        public string CustomerRFQNo = "";
        public string UP_UserName = "";
        public string Industry = "";
        public string Process = "";
        public string OtherIndustry = "";
        public string OtherProcess = "";
        public string Email = "";
        public string PhoneNumber = "";
        public string FaxNumber = "";
        public string Address = "";
        public string sQuery = "";
        private string dtEstiAward = "";
        private string dtBidClosingDt = "";
        private string dtQuotationDt = "";
        public string sProjectPath = "";
        public string sProductName = string.Empty;
        public string sCustomMarketSeg = "";
        public string otherLocation = "";
        public string otherCountry = "";
        private bool bSetTextBlank = false;
        public string UserContactName = "";
        public string UserCompanyName = "";
        public string UserPhone = "";
        public string UserEmail = "";
        public string UserLocation = "";

        private int MarketSegment = 0;
        private int ReqDelivery = 0;
        private int Country = 0;
        private string CustomarName = "";
        private int CustomerID = 0;

        public bool checkcbovalue = false;

        public bool Checkdate = false;

        ImageList imgValInval;
        C1.Win.C1SuperTooltip.C1SuperTooltip supValvetooltip;

        private System.ComponentModel.IContainer components = null;

        public frmProjectInfo()
        {
            InitializeComponent();
        }

        private void txtUserEmail_TextChanged(object sender, EventArgs e)
        {
            if (!bSetTextBlank) clmelvoLinVeriables.objclmelvoLinVariables.G_bProjectInfoChanged = true;
        }
        private void frmProjectInfo_Activated(object sender, EventArgs e)
        {
            melvoLin.ValveConfigStore.Instance().CurrentFormName = this.Name;
        }

        private void frmProjectInfo_Shown(object sender, EventArgs e)
        {
            melvoLin.ValveConfigStore.Instance().CurrentFormName = this.Name;
        }

        private void txtEmail_TextChanged(object sender, EventArgs e)
        {
            if (!bSetTextBlank) clmelvoLinVeriables.objclmelvoLinVariables.G_bProjectInfoChanged = true;
        }

        private void txtProjectName_TextChanged(object sender, EventArgs e)
        {
            if (!bSetTextBlank) clmelvoLinVeriables.objclmelvoLinVariables.G_bProjectInfoChanged = true;
        }

        private void txtPlantName_TextChanged(object sender, EventArgs e)
        {
            if (!bSetTextBlank) clmelvoLinVeriables.objclmelvoLinVariables.G_bProjectInfoChanged = true;
        }

        private void txtNotes_TextChanged(object sender, EventArgs e)
        {
            if (!bSetTextBlank) clmelvoLinVeriables.objclmelvoLinVariables.G_bProjectInfoChanged = true;
        }

        private void txtCustomerRFQNo_TextChanged(object sender, EventArgs e)
        {
            if (!bSetTextBlank) clmelvoLinVeriables.objclmelvoLinVariables.G_bProjectInfoChanged = true;
        }

        private void txtReqDelivery_TextChanged(object sender, EventArgs e)
        {
            if (txtReqDelivery.Text.Trim() != string.Empty)
            {
                if (!melvoLin.RegExValidate.Process (melvoLin.ValidationTypes.Numeric, txtReqDelivery.Text))
                {
                    txtReqDelivery.Text = "";
                }
            }
            if (!bSetTextBlank) clmelvoLinVeriables.objclmelvoLinVariables.G_bProjectInfoChanged = true;
        }

        private void txtContactName_TextChanged(object sender, EventArgs e)
        {
            if (!bSetTextBlank) clmelvoLinVeriables.objclmelvoLinVariables.G_bProjectInfoChanged = true;

        }

        private void txtCompanyName_TextChanged(object sender, EventArgs e)
        {
            if (!bSetTextBlank) clmelvoLinVeriables.objclmelvoLinVariables.G_bProjectInfoChanged = true;
        }

        private void txtPhone_TextChanged(object sender, EventArgs e)
        {
            if (!bSetTextBlank) clmelvoLinVeriables.objclmelvoLinVariables.G_bProjectInfoChanged = true;
        }

        private void txtPhoneNumber_TextChanged(object sender, EventArgs e)
        {
            if (!bSetTextBlank) clmelvoLinVeriables.objclmelvoLinVariables.G_bProjectInfoChanged = true;
        }

        private void txtFaxNumber_TextChanged(object sender, EventArgs e)
        {
            if (!bSetTextBlank) clmelvoLinVeriables.objclmelvoLinVariables.G_bProjectInfoChanged = true;
        }

        private void txtAddress_TextChanged(object sender, EventArgs e)
        {
            if (!bSetTextBlank) clmelvoLinVeriables.objclmelvoLinVariables.G_bProjectInfoChanged = true;
        }

        private void txtothercountry_TextChanged(object sender, EventArgs e)
        {
            if (!bSetTextBlank) clmelvoLinVeriables.objclmelvoLinVariables.G_bProjectInfoChanged = true;
        }

        private void txtcustommarketsegment_TextChanged(object sender, EventArgs e)
        {
            if (!bSetTextBlank) clmelvoLinVeriables.objclmelvoLinVariables.G_bProjectInfoChanged = true;
        }

        private void txtotherlocation_TextChanged(object sender, EventArgs e)
        {
            if (!bSetTextBlank) clmelvoLinVeriables.objclmelvoLinVariables.G_bProjectInfoChanged = true;
        }

        private void txtTotalItem_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (!bSetTextBlank)
                {
                    if (txtTotalItem.Text != "" && txtTotalItem.Text != "0")
                    {
                        clsObjectClass.objclsProjectInfo.SaveData(txtTotalItem.Text);
                    }
                }
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("ProjectInfo:txtTotalItem_TextChanged " + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        private void txtEmail_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtEmail.Text.Trim() != string.Empty)
                {
                    Regex objReg = new Regex(@"^[a-zA-Z][\w\.-]*[a-zA-Z0-9]@[a-zA-Z0-9][\w\.-]*[a-zA-Z0-9]\.[a-zA-Z][a-zA-Z\.]*[a-zA-Z]$");
                    if (!objReg.IsMatch(txtEmail.Text.Trim()))
                    {
                        frmMsgBox.Show("E-mail address format is not correct.", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info);
                        txtEmail.Focus();
                        txtEmail.Clear();

                    }
                }
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("ProjectInfo:txtEmail_Leave " + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        private void txtUEmail_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtUEmail.Text.Trim() != string.Empty)
                {
                    Regex objReg = new Regex(@"^[a-zA-Z][\w\.-]*[a-zA-Z0-9]@[a-zA-Z0-9][\w\.-]*[a-zA-Z0-9]\.[a-zA-Z][a-zA-Z\.]*[a-zA-Z]$");
                    if (!objReg.IsMatch(txtUEmail.Text.Trim()))
                    {
                        frmMsgBox.Show("E-mail address format is not correct.", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info);
                        txtUEmail.Focus();
                        txtUEmail.Clear();

                    }
                }
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("ProjectInfo:txtUEmail_Leave " + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        private void dtpAwardDate_ValueChanged(object sender, EventArgs e)
        {
            if (!bSetTextBlank) clmelvoLinVeriables.objclmelvoLinVariables.G_bProjectInfoChanged = true;
        }

        private void dtpBidClosingDate_ValueChanged(object sender, EventArgs e)
        {
            if (!bSetTextBlank) clmelvoLinVeriables.objclmelvoLinVariables.G_bProjectInfoChanged = true;
        }

        private void txtQuotationNo_TextChanged(object sender, EventArgs e)
        {
            if (!bSetTextBlank) clmelvoLinVeriables.objclmelvoLinVariables.G_bProjectInfoChanged = true;
        }

        private void dtpQuotationDate_ValueChanged(object sender, EventArgs e)
        {
            if (!bSetTextBlank) clmelvoLinVeriables.objclmelvoLinVariables.G_bProjectInfoChanged = true;
        }

      

        private void cboMarketSegment_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                if (!bSetTextBlank) 
                { 
                    clmelvoLinVeriables.objclmelvoLinVariables.G_bProjectInfoChanged = true; 
                }
                if (cboMarketSegment.SelectedIndex > -1)
                {
                    if (cboMarketSegment.SelectedValue.ToString() == "100")
                    {
                        txtcustommarketsegment.BringToFront();
                        txtcustommarketsegment.BackColor = System.Drawing.Color.FromArgb(255, 215, 150);
                        txtcustommarketsegment.Focus();
                    }
                    else
                    {
                        txtcustommarketsegment.SendToBack();
                        txtcustommarketsegment.Clear();
                    }
                }
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("ProjectInfo:cboMarketSegment_SelectionChangeCommitted" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
          
        }

        private void cboLocation_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                if (!bSetTextBlank)
                {
                    clmelvoLinVeriables.objclmelvoLinVariables.G_bProjectInfoChanged = true; 
                }
                if (cboLocation.SelectedIndex > -1)
                {
                    if (cboLocation.SelectedValue.ToString() == "100")
                    {
                        txtotherlocation.BringToFront();
                        txtotherlocation.BackColor = System.Drawing.Color.FromArgb(255, 215, 150);
                        txtotherlocation.Focus();
                    }
                    else
                    {
                        txtotherlocation.SendToBack();
                        txtotherlocation.Clear();
                    }
                }
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("ProjectInfo:cboLocation_SelectionChangeCommitted " + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        private void cboCuntry_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                if (!bSetTextBlank) 
                { 
                    clmelvoLinVeriables.objclmelvoLinVariables.G_bProjectInfoChanged = true; 
                }
                if (cboCuntry.SelectedIndex > -1)
                {
                    if (cboCuntry.SelectedValue.ToString() == "100")
                    {
                        txtothercountry.BringToFront();
                        txtothercountry.BackColor = System.Drawing.Color.FromArgb(255, 215, 150);
                        txtothercountry.Focus();
                    }
                    else
                    {
                        txtothercountry.SendToBack();
                        txtothercountry.Clear();
                    }
                }
                supValvetooltip.SetToolTip(cboCuntry, cboCuntry.Text);
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("ProjectInfo:cboCuntry_SelectionChangeCommitted " + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
         }

        private void cboIndustry_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                if (!bSetTextBlank) 
                { 
                    clmelvoLinVeriables.objclmelvoLinVariables.G_bProjectInfoChanged = true; 
                }
                if (cboIndustry.SelectedIndex > -1)
                {
                    if (cboIndustry.SelectedValue.ToString() == "100")
                    {
                        txtOtherIndustry.BringToFront();
                        txtOtherIndustry.BackColor = System.Drawing.Color.FromArgb(255, 215, 150);
                        txtOtherIndustry.Focus();
                    }
                    else
                    {
                        txtOtherIndustry.SendToBack();
                        txtOtherIndustry.Clear();
                        txtOtherProcess.Clear();
                    }
                }
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("ProjectInfo:cboIndustry_SelectionChangeCommitted " + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }

        }

        private void cboProcess_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                string sProcessIndex = "";
                StringBuilder strToolTipText = new StringBuilder();
                sProcessIndex = Convert.ToString(cboProcess.SelectedIndex);
                strToolTipText.AppendFormat("<div style='width:200px'><b>{0}</b><br>", cboProcess.Text.Trim(),sProcessIndex);

                supValvetooltip.SetToolTip(cboProcess,cboProcess.Text);

                if (!bSetTextBlank) 
                { 
                    clmelvoLinVeriables.objclmelvoLinVariables.G_bProjectInfoChanged = true; 
                }
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("ProjectInfo:cboProcess_SelectionChangeCommitted " + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

      

        private void txtOtherIndustry_TextChanged(object sender, EventArgs e)
        {
            if (!bSetTextBlank) 
            { 
                clmelvoLinVeriables.objclmelvoLinVariables.G_bProjectInfoChanged = true; 
            }
        }

        private void txtOtherProcess_TextChanged(object sender, EventArgs e)
        {
            if (!bSetTextBlank) 
            { 
                clmelvoLinVeriables.objclmelvoLinVariables.G_bProjectInfoChanged = true; 
            }
        }

        public void tabProjectInformation_Leave(object sender, EventArgs e)
        {
            if (checkCustomValues() == false)
            {
                this.cpnl_Project.Focus();
            }
        }

        private void frmProjectInfo_Leave(object sender, EventArgs e)
        {
            if (checkCustomValues() == false)
            {
                this.cpnl_Project.Focus();
            }
        }

        private void frmProjectInfo_Load(object sender, EventArgs e)
        {            
            try
            {
                 Form_Load();
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("ProjectInfo:frmProjectInfo_Load " + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        public void Form_Load()
        {
            try
            {         
                if (!checkcbovalue)
                {
                    clsObjectClass.objclsProjectInfo.PopMarketSeg(ref cboMarketSegment);
                    clsObjectClass.objclsProjectInfo.PopUserLocation(ref cboLocation);
                    cboLocation.Enabled = false;
                    clsObjectClass.objclsProjectInfo.PopCustomerName(ref cboCustomerName);
                    clsObjectClass.objclsProjectInfo.PopUserLocation(ref cboCuntry);
                }
              
                LoadLineItemGrid();

                if (!Checkdate)
                {
                    dtpAwardDate.Checked = false;
                    dtpBidClosingDate.Checked = false;
                    dtpQuotationDate.Checked = false;
                }
              
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("ProjectInfo:Form_Load " + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }

        }

        private void cboCustomerName_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                if (!bSetTextBlank) 
                { 
                    clmelvoLinVeriables.objclmelvoLinVariables.G_bProjectInfoChanged = true; 
                }

                clsObjectClass.objclsProjectInfo.PopUserLocation(ref cboCuntry);
                string Quey = "";

                DataTable dt = new DataTable();
                if (cboCustomerName.SelectedIndex >= 1)
                {
                    Quey = "SELECT CustomerName, Email ,PhoneNumber, FaxNumber,  Address ,Country ,CountryID FROM Customer_Info " +
                                    "WHERE CustomerID=" + Convert.ToInt32(cboCustomerName.SelectedValue).ToString();
                    dt = clsObjectClass.objclsCommon.FillDataTable(Quey, clsObjectClass.objclmelvoLinVeriables.sMydocConnString);

                    txtEmail.Text = dt.Rows[0].ItemArray[1].ToString();
                    txtPhoneNumber.Text = dt.Rows[0].ItemArray[2].ToString();
                    txtFaxNumber.Text = dt.Rows[0].ItemArray[3].ToString();
                    txtAddress.Text = dt.Rows[0].ItemArray[4].ToString();

                    if (dt.Rows[0].ItemArray[6].ToString() != "" + 100 + "")
                    {
                        cboCuntry.BringToFront();
                        cboCuntry.Text = dt.Rows[0].ItemArray[5].ToString();
                        txtothercountry.SendToBack();
                    }
                    else
                    {
                        cboCuntry.SelectedValue = Convert.ToInt32(dt.Rows[0].ItemArray[6].ToString());
                        cboCuntry.SendToBack();
                        txtothercountry.BringToFront();
                        txtothercountry.BackColor = System.Drawing.Color.FromArgb(255, 215, 150);
                        txtothercountry.Text = dt.Rows[0].ItemArray[5].ToString();
                    }

                }
                else
                {
                    txtEmail.Text = "";
                    txtPhoneNumber.Text = "";
                    txtFaxNumber.Text = "";
                    txtAddress.Text = "";
                }

            }
            catch (Exception ex)
            {
                frmMsgBox.Show("ProjectInfo:cboCustomerName_SelectionChangeCommitted " + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

      
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                if (!clsObjectClass.objfrmProjectInfo.ValidateProjectInfoData())
                    return;

                if (clmelvoLinVeriables.objclmelvoLinVariables.G_bProjectInfoChanged)
                {
                MDIMain objMDIMain = (MDIMain)this.ParentForm;
                objMDIMain.Saveprojectinfo();
                if (clsObjectClass.objMDIMain.msgSaveProjInfoResult == DialogResult.Cancel)
                {
                    return;
                }
                clsObjectClass.objclsProjectInfo.SaveProjectData();
                }
              
                frmCustomer objfrmCoustmer;
                objfrmCoustmer = new frmCustomer();
                objfrmCoustmer.ShowDialog();
                objfrmCoustmer.Dispose();

            }
            catch (Exception ex)
            {
                frmMsgBox.Show("ProjectInfo:button1_Click " + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        public bool ValidateProjectInfoData()
        {
            bool bError = true;
            try
            {              
                if (cboMarketSegment.SelectedValue != null)
                {
                    if (cboMarketSegment.SelectedValue.ToString().Trim() == "100")
                    {
                        if (txtcustommarketsegment.Text.Trim() == "")
                        {
                            bError = false;
                            frmMsgBox.Show("Enter Customer Type Value", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info);
                            txtcustommarketsegment.Focus();
                            return false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("ProjectInfo:ValidateProjectInfoData " + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            return bError;
        }

        public void SetData()
        {
            checkcbovalue = true;
            try
            {
                string sResult = "";
                bSetTextBlank = true;
                sQuery = "SELECT * FROM Project_Info";

                DataTable dtProjectInfo;
                dtProjectInfo = clsObjectClass.objclsCommon.FillDataTable(sQuery, clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString);
                foreach (DataRow Rows in dtProjectInfo.Rows)
                {
                    txtProjectName.Text = Rows["ProjectName"].ToString();
                    txtQuotationNo.Text = Rows["QuotationNo"].ToString();

                    if (Rows["QuotationDate"].ToString() == "null" || Rows["QuotationDate"] == DBNull.Value)
                        dtpQuotationDate.Checked = false;
                    else
                    {
                        dtpQuotationDate.Checked = true;
                        dtpQuotationDate.Value = DateTime.Parse(Rows["QuotationDate"].ToString()).Date;
                    }

                    txtPlantName.Text = Rows["PlantName"].ToString();

                    sResult = "";
                    sResult = Rows["MarketSegment"].ToString();

                    int i = Convert.ToInt32((sResult == "") ? "0" : sResult);


                    clsObjectClass.objclsProjectInfo.PopMarketSeg(ref cboMarketSegment);
                    i = Convert.ToInt32((sResult == "") ? "0" : sResult);
                    if (!string.IsNullOrEmpty(sResult) && sResult != "0")
                    {   
                        if (sResult != "100")
                        {
                        cboMarketSegment.SelectedValue = Convert.ToInt32(sResult);
                        cboMarketSegment.BringToFront();
                        txtcustommarketsegment.SendToBack();
                        }
                        else
                        {
                            cboMarketSegment.SendToBack();
                            txtcustommarketsegment.BringToFront();
                            txtcustommarketsegment.BackColor = System.Drawing.Color.FromArgb(255, 215, 150);
                            txtcustommarketsegment.Text = Rows["CustomMarketSegment"].ToString();
                            cboMarketSegment.SelectedValue = Convert.ToInt32(sResult);
                        }
                    }
                    else
                    {
                        cboMarketSegment.SelectedIndex = i;
                        cboMarketSegment.BringToFront();
                        txtcustommarketsegment.SendToBack();
                    }
                    txtTotalItem.ReadOnly = false;
                    txtTotalItem.Text = Convert.ToInt32(Rows["TotalItems"]).ToString();
                    txtTotalItem.ReadOnly = true;
                    
                    txtNotes.Text = Rows["Notes"].ToString();
                    txtCustomerRFQNo.Text = Rows["CustomerRFQNo"].ToString();

                    if (Rows["EstimatedAwardDate"].ToString() == "null" || Rows["EstimatedAwardDate"] == DBNull.Value)
                        dtpAwardDate.Checked = false;
                    else
                    {
                        dtpAwardDate.Checked = true;
                        dtpAwardDate.Value = DateTime.Parse(Rows["EstimatedAwardDate"].ToString()).Date;
                    }

                    if (Rows["BidClosingDate"].ToString() == "null" || Rows["BidClosingDate"] == DBNull.Value)
                        dtpBidClosingDate.Checked = false;
                    else
                    {
                        dtpBidClosingDate.Checked = true;
                        dtpBidClosingDate.Value = DateTime.Parse(Rows["BidClosingDate"].ToString());
                    }
                    txtReqDelivery.Text = Convert.ToInt32(Rows["ReqDelivery"]).ToString();
                    txtContactName.Text = Rows["UP_UserName"].ToString();
                    txtCompanyName.Text = Rows["UP_CompanyName"].ToString();
                    txtPhone.Text = Rows["UP_UserPhone"].ToString();
                    txtUEmail.Text = Rows["UP_UserEmail"].ToString();


                    sResult = "";
                    sResult = Rows["UP_UserCountry"].ToString();
                    int j = Convert.ToInt32((sResult == "") ? "0" : sResult);
                    cboLocation.SelectedValue = j;
                    if (dtProjectInfo.Rows[0]["Version"].ToString() == "V1.1.0")
                    {
                        if (dtProjectInfo.Columns.Contains("ProjectDate") == true)
                        {
                            if (dtProjectInfo.Rows[0]["ProjectDate"].ToString() == "")
                                clsObjectClass.objfrmProjectInfo.dtUpdateDate = DateTime.Now;
                            else
                                clsObjectClass.objfrmProjectInfo.dtUpdateDate = DateTime.Now;
                        }
                    }

                    if (dtProjectInfo.Columns.Contains("CustomerID") == true)
                    {
                        sResult = "";
                        sResult = Rows["CustomerID"].ToString();
                        int CustomerId;
                        sQuery = "SELECT * FROM Customer_Info Where CustomerID = " + Convert.ToInt32((sResult == "") ? "0" : sResult).ToString();
                        DataTable dt;
                        dt = clsObjectClass.objclsCommon.FillDataTable(sQuery, clsObjectClass.objclmelvoLinVeriables.sMydocConnString);
                        if (dt.Rows.Count > 0)
                        {
                            CustomerId = Convert.ToInt32((sResult == "") ? "0" : sResult);
                            clsObjectClass.objclsProjectInfo.PopCustomerName(ref cboCustomerName);
                            CustomerId = Convert.ToInt32((sResult == "") ? "0" : sResult);
                            if (!string.IsNullOrEmpty(sResult) && sResult != "0")
                            {
                                    cboCustomerName.SelectedValue = CustomerId;
                            }
                                txtEmail.Text = Rows["Email"].ToString();
                                txtPhoneNumber.Text = Rows["PhoneNumber"].ToString();
                                txtFaxNumber.Text = Rows["FaxNumber"].ToString();
                                txtAddress.Text = Rows["Address"].ToString(); 

                                sResult = "";
                                sResult = Rows["Country"].ToString();
                                int Countryid = Convert.ToInt32((sResult == "") ? "0" : sResult);
                                clsObjectClass.objclsProjectInfo.PopUserLocation(ref cboCuntry);
                                Countryid = Convert.ToInt32((sResult == "") ? "0" : sResult);
                                if (!string.IsNullOrEmpty(sResult) && sResult != "0")
                                {
                                    if (sResult != "100")
                                    {
                                        cboCuntry.SelectedValue = Convert.ToInt32(sResult);
                                        cboCuntry.BringToFront();
                                        txtothercountry.SendToBack();
                                    }
                                    else
                                    {
                                        cboCuntry.SendToBack();
                                        txtothercountry.BringToFront();
                                        txtothercountry.BackColor = System.Drawing.Color.FromArgb(255, 215, 150);
                                        txtothercountry.Text = Rows["OtherCountry"].ToString();
                                        cboCuntry.SelectedValue = Convert.ToInt32(sResult);

                                    }
                                }
                                else
                                {
                                    cboCuntry.SelectedIndex = Countryid;
                                    cboCuntry.BringToFront();
                                    txtothercountry.SendToBack();
                                }
                        }
                        else
                        {
                            cboCustomerName.SelectedValue = 0;
                            txtEmail.Text = "";
                            txtPhoneNumber.Text = "";
                            txtFaxNumber.Text = "";
                            txtAddress.Text = "";
                            cboCuntry.SelectedIndex = 0;
                        }
                    }
                    else
                    {
                        cboCustomerName.SelectedValue = 0;
                        txtEmail.Text = "";
                        txtPhoneNumber.Text = "";
                        txtFaxNumber.Text = "";
                        txtAddress.Text = "";
                        cboCuntry.SelectedIndex = 0;
                    }

                    sResult = "";
                    sResult = Rows["Industry"].ToString();

                    int k = Convert.ToInt32((sResult == "") ? "0" : sResult);
                    k = Convert.ToInt32((sResult == "") ? "0" : sResult);
                    if (!string.IsNullOrEmpty(sResult) && sResult != "0")
                    {
                        if (sResult != "100")
                        {
                            cboIndustry.SelectedValue = Convert.ToInt32(sResult);
                            cboIndustry.BringToFront();
                            txtOtherIndustry.SendToBack();
                        }
                        else
                        {
                            cboIndustry.SendToBack();
                            txtOtherIndustry.BringToFront();
                            txtOtherIndustry.BackColor = System.Drawing.Color.FromArgb(255, 215, 150);
                            txtOtherIndustry.Text = Rows["OtherIndustry"].ToString();
                            cboIndustry.SelectedValue = Convert.ToInt32(sResult);
                            txtOtherIndustry.BringToFront();
                        }
                    }
                    else
                    {
                        cboIndustry.SelectedIndex = k;
                        cboIndustry.BringToFront();
                        txtOtherIndustry.SendToBack();
                    }

                    sResult = "";
                    sResult = Rows["Process"].ToString();

                    int l = Convert.ToInt32((sResult == "") ? "0" : sResult);
                    l = Convert.ToInt32((sResult == "") ? "0" : sResult);
                    if (!string.IsNullOrEmpty(sResult) && sResult != "0")
                    {
                        if (sResult != "100")
                        {
                            cboProcess.SelectedValue = Convert.ToInt32(sResult);
                            cboProcess.BringToFront();
                            txtOtherProcess.SendToBack();
                        }
                        else
                        {
                            if (Rows["Industry"].ToString() != "100")
                            {
                                cboProcess.SelectedValue = Convert.ToInt32(sResult);
                                cboProcess.BringToFront();
                                txtOtherProcess.SendToBack();
                            }
                            else
                            {
                                cboProcess.SendToBack();
                                txtOtherProcess.BringToFront();
                                txtOtherProcess.BackColor = System.Drawing.Color.FromArgb(255, 215, 150);
                                txtOtherProcess.Text = Rows["OtherProcess"].ToString();
                                cboProcess.SelectedValue = Convert.ToInt32(sResult);
                                txtOtherProcess.BringToFront();
                            }
                        }
                    }
                    else
                    {
                        cboProcess.SelectedIndex = l;
                        cboProcess.BringToFront();
                        txtOtherProcess.SendToBack();
                    }
                }
                bSetTextBlank = false;
                dtProjectInfo.Dispose();
                dtProjectInfo = null;
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("ProjectInfo:SetData " + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        public void InitializeForm()
        {
            Application.DoEvents();
            try
            {
                if (clmelvoLinVeriables.objclmelvoLinVariables.G_bProjectInfoChanged == false)
                {
                    bSetTextBlank = true;
                    txtProjectName.Text = clmelvoLinVeriables.objclmelvoLinVariables.G_sProjectFileName;
                    txtQuotationNo.Text = "";
                  
                    txtPlantName.Text = "";                   
                    txtTotalItem.ReadOnly = false;
                    txtTotalItem.Text = "";
                    txtTotalItem.ReadOnly = true; 
                 
                    txtcustommarketsegment.Text = "";
                    txtNotes.Text = "";
                    txtCustomerRFQNo.Text = "";
                    txtReqDelivery.Text = "";
                    dtpQuotationDate.Checked = false;
                    txtotherlocation.Text = "";
                    txtEmail.Text = "";
                    txtPhoneNumber.Text = "";
                    txtFaxNumber.Text = "";
                    txtAddress.Text = "";
                    txtothercountry.Text = "";

                    ProjectName = txtProjectName.Text;
                    QuotationNo = "";

                    sVersion = clsObjectClass.objMDIMain.GetVersion();
                    PlantName = "";
                    sTotalItem = "";
                    CustomerRFQNo = "";
                    ReqDelivery = 0;
                    Email = "";
                    PhoneNumber = "";
                    FaxNumber = "";
                    Address = "";
                    sCustomMarketSeg = "";
                    otherLocation = "";
                    otherCountry = "";
                    Notes = "";
                    Industry = "";
                    Process = "";
                    OtherIndustry = "";
                    OtherProcess = "";
                    MarketSegment = 0;
                    Country = 0;
                    CustomarName = "";
                    CustomerID = 0;
                    
                    dtpAwardDate.Value = DateTime.Today;
                    dtpBidClosingDate.Value = DateTime.Today;
                    dtpQuotationDate.Value = DateTime.Today;
                    txtReqDelivery.Text = "0";
                    dtpQuotationDate.Checked = false;

                    clsObjectClass.objclsProjectInfo.PopMarketSeg(ref cboMarketSegment);
                    clsObjectClass.objclsProjectInfo.PopCustomerName(ref cboCustomerName);
                    clsObjectClass.objclsProjectInfo.PopUserLocation(ref cboLocation);
                    clsObjectClass.objclsProjectInfo.PopUserLocation(ref cboCuntry);
                    LoadProcessIndustry();


                    cboIndustry.SelectedIndex = 0;
                    txtothercountry.SendToBack();
                    cboMarketSegment.SelectedIndex = 0;
                    txtcustommarketsegment.SendToBack();

                    cboCustomerName.SelectedIndex = 0;
                    txtotherlocation.SendToBack();

                    cboCuntry.SelectedIndex = 0;
                    txtothercountry.SendToBack();

                    txtContactName.Text = clsObjectClass.objclsProjectInfo.GetUserContactName();
                    UserContactName = txtContactName.Text;
                    txtCompanyName.Text = clsObjectClass.objclsProjectInfo.GetUserCompanyName();
                    UserCompanyName = txtCompanyName.Text;
                    txtPhone.Text = clsObjectClass.objclsProjectInfo.GetUserPhone();
                    UserPhone = txtPhone.Text;
                    txtUEmail.Text = clsObjectClass.objclsProjectInfo.GetUserEmail();
                    UserEmail = txtUEmail.Text;
                    txtotherlocation.Text = clsObjectClass.objclsProjectInfo.GetUserLocation();
                    UserLocation = txtotherlocation.Text;

                    string sInput = "SELECT PrivilegeID FROM Privilege_Ref";
                    int iPriv = Convert.ToInt32(clsObjectClass.objclsCommon.GetQueryValue(sInput, clsObjectClass.objclmelvoLinVeriables.sInputConnString));
                    if (clsObjectClass.objclsProjectInfo == null)
                        clsObjectClass.clsProjetcInfo_Instance();
                    bool bData = clsObjectClass.objclsProjectInfo.IsData();
                    if (bData == false)
                    {
                        dtUpdateDate = DateTime.Today;
                        var culInfo = new CultureInfo("en-US");

                        clsObjectClass.objclsProjectInfo.SaveProject(ProjectName, QuotationNo, "null", sVersion,
                                                                PlantName,
                                                                MarketSegment, sCustomMarketSeg, sTotalItem, Notes,
                                                                CustomerRFQNo, "null",
                                                                "null", ReqDelivery, CustomerID, CustomarName, Email, 
                                                                PhoneNumber, FaxNumber, Address, Country,otherCountry, Industry,
                                                                Process, OtherIndustry, OtherProcess, UserContactName,
                                                                UserCompanyName, UserPhone, UserEmail,
                                                                UserLocation, iPriv,
                                                                dtUpdateDate.Date.ToString("dd-MMM-yyyy", culInfo));
                    }
                    else if (bData == true)
                    {
                        SetData();
                        int iTotalItem = clsObjectClass.objclsProjectInfo.GetTotalItems();
                        txtTotalItem.ReadOnly = false;
                        txtTotalItem.Text = iTotalItem.ToString();
                        txtTotalItem.ReadOnly = true;
                    }

                    clmelvoLinVeriables.objclmelvoLinVariables.G_bProjectInfoChanged = false;
                    Application.DoEvents();
                    bSetTextBlank = false;                    
                }
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("ProjectInfo:InitializeForm " + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

       
        public void InsertCustomerData()
        {
            try
            {
                DataTable objDT_CustPath = new DataTable();
                string csQuery = string.Empty;

                csQuery = " SELECT CustomerID,CustomerName,Email,PhoneNumber,FaxNumber,Address,Country FROM Project_Info ; ";
                objDT_CustPath = clsObjectClass.objclsCommon.FillDataTable(csQuery, clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString);

                csQuery = "";

                if (Convert.ToInt32(objDT_CustPath.Rows[0]["CustomerID"]) > 0)
                {
                    csQuery = " SELECT Count(CustomerID) FROM Customer_Info WHERE CustomerID=" + Convert.ToInt32(objDT_CustPath.Rows[0]["CustomerID"]).ToString() +
                              " AND CustomerName='" + objDT_CustPath.Rows[0]["CustomerName"].ToString().Replace("'", "''") + "'";
                    int m = Convert.ToInt32(clsObjectClass.objclsCommon.GetQueryValue(csQuery, clmelvoLinVeriables.objclmelvoLinVariables.sMydocConnString));

                    if (m > 0)
                    {
                        csQuery = "";
                        csQuery = " UPDATE Customer_Info SET CustomerID =" + Convert.ToInt32(objDT_CustPath.Rows[0]["CustomerID"]).ToString() + "," +
                         "                          CustomerName = '" + objDT_CustPath.Rows[0]["CustomerName"].ToString().Replace("'", "''") + "'," +
                         "                          Email = '" + objDT_CustPath.Rows[0]["Email"].ToString().Replace("'", "''") + "'," +
                         "                          PhoneNumber = '" + objDT_CustPath.Rows[0]["PhoneNumber"].ToString().Replace("'", "''") + "'," +
                         "                          FaxNumber = '" + objDT_CustPath.Rows[0]["FaxNumber"].ToString().Replace("'", "''") + "'," +
                         "                          Address = '" + objDT_CustPath.Rows[0]["Address"].ToString().Replace("'", "''") + "'," +
                         "                          Country = '" + objDT_CustPath.Rows[0]["Country"].ToString().Replace("'", "''") + "'" +
                         " WHERE CustomerID =" + Convert.ToInt32(objDT_CustPath.Rows[0]["CustomerID"]).ToString() + " ;";
                        m = clsObjectClass.objclsCommon.ExecuteQuery(csQuery, clmelvoLinVeriables.objclmelvoLinVariables.sMydocConnString);
                    }
                    else
                    {
                        csQuery = "";
                        csQuery = " SELECT MAX(CustomerID) AS ID FROM Customer_Info ";
                        m = 0;
                        m = Convert.ToInt32(clsObjectClass.objclsCommon.GetQueryValue(csQuery, clmelvoLinVeriables.objclmelvoLinVariables.sMydocConnString));
                        m++;
                        csQuery = "";
                        csQuery = " INSERT INTO Customer_Info(CustomerID,CustomerName,Email,PhoneNumber,FaxNumber,Address,Country) VALUES(" + m.ToString() + ",'" +
                                                                      objDT_CustPath.Rows[0]["CustomerName"].ToString().Replace("'", "''") +
                                                                      "','" + objDT_CustPath.Rows[0]["Email"].ToString().Replace("'", "''") +
                                                                      "','" + objDT_CustPath.Rows[0]["PhoneNumber"].ToString().Replace("'", "''") +
                                                                      "','" + objDT_CustPath.Rows[0]["FaxNumber"].ToString().Replace("'", "''") +
                                                                      "','" + objDT_CustPath.Rows[0]["Address"].ToString().Replace("'", "''") +
                                                                      "','" + objDT_CustPath.Rows[0]["Country"].ToString().Replace("'", "''") + "' ) ;";

                        m = clsObjectClass.objclsCommon.ExecuteQuery(csQuery, clmelvoLinVeriables.objclmelvoLinVariables.sMydocConnString);
                    }
                }
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("ProjectInfo:InsertCustomerData " + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        enum GrdColName
        {
            SrNo, ConfigStatus, Image, Description, Brand, ValveSeries, ProductType, Brandid, Productid, Lineid
        };

        public void LoadLineItemGrid()
        {
            string vsLineNo = string.Empty;
            string vsLayout;
            string s = "";
            int ProductId = 0;
            sProjectPath = clmelvoLinVeriables.objclmelvoLinVariables.GetProjectFilePath();
            var objLineItemConfig = new MelvaRo.Classes.clsProjetcInfo();
            try
            {

                grdLineItem.AllowAddNew = true;
                sQuery = " SELECT '' AS SrNo ," +
                         "ConfigStatus," +
                         "'' ," +
                         "LineItemDescription AS Description ," +
                         "  '' AS Productbrand, " +
                         "''  AS ValveModel, " +
                         "'' AS ProductType, " +
                         " BrandID , Productid ,   LineItemID AS LineID,Rank  " +
                         "FROM LineIndex rvtbl  " +
                         "WHERE rvtbl.Revision = (SELECT MAX(rt.Revision) FROM LineIndex rt WHERE rt.LineItemID = rvtbl.LineItemID)" +
                         " ORDER BY rvtbl.LineItemID ASC";
                DataTable dtLineItemGrid = clsObjectClass.objclsCommon.FillDataTable(sQuery, sProjectPath);

                DataTable dtAccWindow = new DataTable();
                dtAccWindow.Merge(dtLineItemGrid);
                DataView dv = dtAccWindow.DefaultView;
                dv.Sort = "Rank";
                dtAccWindow = dv.ToTable();
                dtAccWindow.AcceptChanges();
                dtLineItemGrid = null;




                for (int i = 0; i < dtAccWindow.Rows.Count; i++)
                {
                    dtAccWindow.Rows[i]["ValveModel"] = clsObjectClass.objclsCommon.GetValveModelForProduct(Convert.ToInt32(dtAccWindow.Rows[i]["LineID"].ToString()), Convert.ToInt32(dtAccWindow.Rows[i]["ProductId"].ToString()));
                    dtAccWindow.Rows[i]["Productbrand"] = clsObjectClass.objclsCommon.GetBrandForProduct(Convert.ToInt32(dtAccWindow.Rows[i]["LineID"].ToString()), Convert.ToInt32(dtAccWindow.Rows[i]["Productid"].ToString()));
                    dtAccWindow.Rows[i]["SrNo"] = (i + 1).ToString();
                }

                foreach (DataRow row in dtAccWindow.Rows)
                {
                    ProductId = Convert.ToInt32(row["ProductId"]);
                    sProductName = clsObjectClass.objclsCommon.GetProductType(ProductId);
                    row["ProductType"] = sProductName;
                }
                dtAccWindow.AcceptChanges();

                grdLineItem.DataSource = dtAccWindow.Copy();
                grdLineItem.Refresh();
                s = "Sr. No., ConfigStatus,, Description, Brand , Valve Series, Product Type";
                vsLineNo = "5,0,3,14,14,14, 14";
                vsLayout = "10,1,10,10,10,10 , 10";
                grdLineItem.HeadingStyle.WrapText = true;

                grdLineItem.Splits[0].DisplayColumns[(int)GrdColName.SrNo].AllowSizing = false;
                grdLineItem.Splits[0].DisplayColumns[(int)GrdColName.SrNo].Locked = true;

                grdLineItem.Splits[0].DisplayColumns[(int)GrdColName.ConfigStatus].AllowSizing = false;
                grdLineItem.Splits[0].DisplayColumns[(int)GrdColName.ConfigStatus].Locked = true;
                grdLineItem.Splits[0].DisplayColumns[(int)GrdColName.Description].Locked = true;
                grdLineItem.Splits[0].DisplayColumns[(int)GrdColName.Description].AllowSizing = false;
                grdLineItem.Splits[0].DisplayColumns[(int)GrdColName.Brand].AllowSizing = false;
                grdLineItem.Splits[0].DisplayColumns[(int)GrdColName.Brand].Locked = true;
                grdLineItem.Splits[0].DisplayColumns[(int)GrdColName.ValveSeries].AllowSizing = false;
                grdLineItem.Splits[0].DisplayColumns[(int)GrdColName.ValveSeries].Locked = true;
                grdLineItem.Splits[0].DisplayColumns[(int)GrdColName.ProductType].AllowSizing = false;
                grdLineItem.Splits[0].DisplayColumns[(int)GrdColName.ProductType].Locked = true;
                grdLineItem.Splits[0].DisplayColumns[(int)GrdColName.Brandid].AllowSizing = false;
                grdLineItem.Splits[0].DisplayColumns[(int)GrdColName.Brandid].Locked = true;
                grdLineItem.Splits[0].DisplayColumns[(int)GrdColName.Brandid].Visible = false;
                grdLineItem.Splits[0].DisplayColumns[(int)GrdColName.Productid].AllowSizing = false;
                grdLineItem.Splits[0].DisplayColumns[(int)GrdColName.Productid].Locked = true;
                grdLineItem.Splits[0].DisplayColumns[(int)GrdColName.Productid].Visible = false;
                grdLineItem.Splits[0].DisplayColumns[(int)GrdColName.Lineid].AllowSizing = false;
                grdLineItem.Splits[0].DisplayColumns[(int)GrdColName.Lineid].Locked = true;
                grdLineItem.Splits[0].DisplayColumns[(int)GrdColName.Lineid].Visible = false;
                grdLineItem.Splits[0].DisplayColumns["Rank"].Visible = false;

                grdLineItem.Splits[0].DisplayColumns[(int)GrdColName.Image].AllowSizing = false;
                grdLineItem.Splits[0].DisplayColumns[(int)GrdColName.Image].Locked = true;
                grdLineItem.Splits[0].DisplayColumns[(int)GrdColName.Image].FetchStyle = true;
                Application.DoEvents();
                objLineItemConfig.setXArrayTdb(grdLineItem, s, vsLineNo, vsLayout);
                Application.DoEvents();
                objLineItemConfig = null;

                grdLineItem.Row = 0;
                grdLineItem.Col = 0;
                grdLineItem.Focus();
                grdLineItem.AllowAddNew = false;
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("ProjectInfo:LoadLineItemGrid " + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Exclamation);
            }
        }

        private void grdLineItem_FetchCellStyle(object sender, C1.Win.C1TrueDBGrid.FetchCellStyleEventArgs e)
        {
            try
            {
                if (e.Col == (int)GrdColName.Image)
                {
                    if (grdLineItem[e.Row, (int)GrdColName.ConfigStatus].ToString() == "0")
                        e.CellStyle.ForegroundImage = imgValInval.Images["Ind_red.PNG"];
                    else if (grdLineItem[e.Row, (int)GrdColName.ConfigStatus].ToString() == "1")
                        e.CellStyle.ForegroundImage = imgValInval.Images["Ind_green.PNG"];
                    else if (grdLineItem[e.Row, (int)GrdColName.ConfigStatus].ToString() == "2")
                        e.CellStyle.ForegroundImage = imgValInval.Images["Ind_yellow.PNG"];
                }
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("ProjectInfo:grdLineItem_FetchCellStyle" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        private void cboIndustry_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cboIndustry.SelectedValue != null && cboIndustry.SelectedValue.ToString() == "100")
                {
                    this.txtOtherIndustry.BringToFront();
                    this.cboIndustry.SendToBack();
                    txtOtherIndustry.BackColor = System.Drawing.Color.FromArgb(255, 215, 150);
                    txtOtherProcess.BackColor = System.Drawing.Color.FromArgb(255, 215, 150);
                    this.txtOtherProcess.BringToFront();
                    this.cboProcess.SendToBack();
                    this.cboProcess.Visible = true;
                    this.txtOtherProcess.Visible = true;
                }
                else 
                if(cboIndustry.SelectedValue != null && cboIndustry.SelectedValue.ToString() == "0")
                {
                    this.cboIndustry.BringToFront();
                    this.txtOtherIndustry.SendToBack();
                    this.cboProcess.BringToFront();
                    this.txtOtherProcess.SendToBack();
                    this.cboProcess.Visible = false;
                    this.txtOtherProcess.Visible = false;
                }
                else
                {
                    this.cboIndustry.BringToFront();
                    this.txtOtherIndustry.SendToBack();
                    this.txtOtherProcess.SendToBack();
                    this.cboProcess.BringToFront();
                    this.cboProcess.Visible = true;
                    this.txtOtherProcess.Visible = true;
                }

                DataTable dtProcess = clsObjectClass.objclsCommon.FillDataTable("SELECT ProcessDescription,ProcessID,IndustryID FROM Process_REF where IndustryID=" + Convert.ToInt32(cboIndustry.SelectedValue).ToString() + " OR ProcessID=100 ", clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                if (dtProcess != null && dtProcess.Rows.Count > 0)
                {
                    clsObjectClass.objclsCommon.BindComboBox(ref this.cboProcess, dtProcess);
                }
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("ProjectInfo:cboIndustry_SelectedIndexChanged " + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }

        }

        private void cboProcess_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (clsObjectClass.objfrmProjectInfo.cboIndustry.SelectedIndex != 0)
                {
                    this.Process = Convert.ToString(clsObjectClass.objfrmProjectInfo.cboProcess.SelectedValue);
                }
                else
                {
                    this.Process = "0";
                }
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("ProjectInfo:cboProcess_SelectedIndexChanged " + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        public void LoadProcessIndustry()
        {
            try
            {
                string sQuery = "Select IndusrtyDescription,IndustryID From Industry_REF Order by Rank";
                DataTable dtIndustryDetails = clsObjectClass.objclsCommon.FillDataTable(sQuery, clsObjectClass.objclmelvoLinVeriables.sInputConnString);                

                DataRow newRow;
                newRow = dtIndustryDetails.NewRow();
                newRow["IndusrtyDescription"] = "Select..";
                newRow["IndustryID"] = 0;
                dtIndustryDetails.Rows.InsertAt(newRow, 0);

                clsObjectClass.objclsCommon.BindComboBox(ref this.cboIndustry, dtIndustryDetails);
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("ProjectInfo:LoadProcessIndustry " + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        private void cboIndustry_MouseHover(object sender, EventArgs e)
        {
            try
            {
                supValvetooltip.SetToolTip(cboIndustry, this.cboIndustry.Text);
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("ProjectInfo:cboIndustry_MouseHover " + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        private string GetWrappedText(string Text, int LineLength)
        {
            int offset = Text.Length;
            int sub = 0;
            StringBuilder sb = new StringBuilder();
            try
            {
                while ((offset - sub) / LineLength >= 1)
                {
                    int lastIndex = Text.Substring(sub, LineLength).LastIndexOfAny(new char[] { ',', ' ', ':' });
                    sb.AppendLine(Text.Substring(sub, lastIndex));
                    sub = sub + lastIndex + 1; // white space is thrown off
                }
                sb.Append(Text.Substring(sub));
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("ProjectInfo:GetWrappedText " + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            return sb.ToString();
        }

        private void cboProcess_MouseHover(object sender, EventArgs e)
        {
            try
            {
                supValvetooltip.SetToolTip(cboProcess, this.cboProcess.Text);
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("ProjectInfo:cboProcess_MouseHover " + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        public bool checkCustomValues()
        {
            try
            {
                if ((txtOtherIndustry.Text.Trim() == "" || txtOtherProcess.Text.Trim() == "") &&
                                Convert.ToInt16(cboIndustry.SelectedValue) == 100
                                ||
                                (txtcustommarketsegment.Text.Trim() == "" &&
                                Convert.ToInt16(cboMarketSegment.SelectedValue) == 100)
                                ||
                                (txtothercountry.Text.Trim() == "" &&
                                Convert.ToInt16(cboCuntry.SelectedValue) == 100)
                               )
                {
                    frmMsgBox.Show("Blank Custom Fields On Project Info", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info);
                    return false;
                }
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("ProjectInfo:checkCustomValues " + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            return true;
        }

        private void cmdAddBallValve_Click(object sender, System.EventArgs e)
        {
            cmdAddBallValve.Enabled = false;
            MDIMain objMDIMain = (MDIMain)this.ParentForm;
            objMDIMain.fnAddBallValve();
            cmdAddBallValve.Enabled = true;
        }

        private void cmdAddBFValve_Click(object sender, System.EventArgs e)
        {
            cmdAddBFValve.Enabled = false;
            MDIMain objMDIMain = (MDIMain)this.ParentForm;
            objMDIMain.fnAddButterflyValve();
            cmdAddBFValve.Enabled = true;
        }

        public void GetData()
        {
            try
            {
                ProjectName = txtProjectName.Text.Trim().Replace("'", "''");
                QuotationNo = txtQuotationNo.Text.Trim().Replace("'", "''");
                string dtQuotationDateFormat = "dd-MMM-yyyy";

                if (!dtpQuotationDate.Checked)
                    dtQuotationDt = "null";
                else
                    dtQuotationDt = dtpQuotationDate.Value.ToString(dtQuotationDateFormat);

                sVersion = clsObjectClass.objMDIMain.GetVersion();
                PlantName = txtPlantName.Text.Trim().Replace("'", "''");

                MarketSegment = Convert.ToInt32(cboMarketSegment.SelectedValue);
                if (cboMarketSegment.SelectedValue != null)
                {
                    if (cboMarketSegment.Text != "Custom")
                    {
                        MarketSegment = Convert.ToInt32(clsObjectClass.objfrmProjectInfo.cboMarketSegment.SelectedValue);
                        sCustomMarketSeg = "";
                    }
                    else
                    {
                        MarketSegment = Convert.ToInt32(cboMarketSegment.SelectedValue);
                        sCustomMarketSeg = txtcustommarketsegment.Text;
                    }
                }
                else
                {
                    sCustomMarketSeg = "";
                }
                sTotalItem = txtTotalItem.Text.Trim();
                Notes = txtNotes.Text.Trim().Replace("'", "''");
                CustomerRFQNo = txtCustomerRFQNo.Text.Trim().Replace("'", "''");

                if (!dtpAwardDate.Checked)
                    dtEstiAward = "null";
                else
                    dtEstiAward = dtpAwardDate.Value.ToString(dtQuotationDateFormat);
                if (!dtpBidClosingDate.Checked)
                    dtBidClosingDt = "null";
                else
                    dtBidClosingDt = dtpBidClosingDate.Value.ToString(dtQuotationDateFormat);
                dtUpdateDate = DateTime.Now;
                if (!string.IsNullOrEmpty(txtReqDelivery.Text))
                    ReqDelivery = Convert.ToInt32(txtReqDelivery.Text);

                clsObjectClass.objclsProjectInfo.UP_UserCountry = Convert.ToInt32(cboLocation.SelectedValue);
                if (cboLocation.SelectedValue != null)
                {
                    if (cboLocation.Text != "Custom")
                    {
                        otherLocation = "";
                    }
                    else
                    {
                        otherLocation = txtotherlocation.Text;
                    }
                }
                else
                {
                    otherLocation = "";
                }

                clsObjectClass.objclsProjectInfo.CustomarID = Convert.ToInt32(cboCustomerName.SelectedValue);
                CustomarName = cboCustomerName.Text;

                clsObjectClass.objclsProjectInfo.UP_UserName = txtContactName.Text.Trim().Replace("'", "''");
                clsObjectClass.objclsProjectInfo.UP_CompanyName = txtCompanyName.Text.Trim().Replace("'", "''");
                clsObjectClass.objclsProjectInfo.UP_UserPhone = txtPhone.Text.Trim().Replace("'", "''");
                clsObjectClass.objclsProjectInfo.UP_UserEmail = txtUEmail.Text.Trim().Replace("'", "''");
                clsObjectClass.objclsProjectInfo.UP_UserLocation = cboLocation.SelectedValue.ToString();

                dtUpdateDate = DateTime.Now;

                Email = txtEmail.Text.Trim().Replace("'", "''");
                PhoneNumber = txtPhoneNumber.Text.Trim().Replace("'", "''");
                FaxNumber = txtFaxNumber.Text.Trim().Replace("'", "''");
                Address = txtAddress.Text.Trim().Replace("'", "''");
                Country = Convert.ToInt32(cboCuntry.SelectedValue);
                if (cboCuntry.SelectedValue != null)
                {
                    if (cboCuntry.Text != "Custom")
                    {
                        Country = Convert.ToInt32(cboCuntry.SelectedValue);
                        otherCountry = "";
                    }
                    else
                    {
                        Country = Convert.ToInt32(cboCuntry.SelectedValue);
                        otherCountry = txtothercountry.Text;
                    }
                }
                else
                {
                    otherCountry = "";
                }
              

                if (cboIndustry.SelectedValue != null)
                {
                    if (Convert.ToString(cboIndustry.SelectedValue) != "100")
                    {
                        Industry = Convert.ToString(cboIndustry.SelectedValue);
                        OtherIndustry = "";
                    }
                    else
                    {
                        Industry = Convert.ToString(cboIndustry.SelectedValue);
                        OtherIndustry = txtOtherIndustry.Text;
                        OtherProcess = txtOtherProcess.Text;
                    }
                }
                else
                {
                    OtherIndustry = "";
                }
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("ProjectInfo:GetData " + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Exclamation);
            }
        }

        private void cmdAddCustAct_Click(System.Object sender, System.EventArgs e)
        {
            cmdAddCustAct.Enabled = false;
            MDIMain objMDIMain = (MDIMain)this.ParentForm;

            objMDIMain.fnAddCustomActuator();
            cmdAddCustAct.Enabled = true;
        }

        public void UpdateProjectDate(string sTableName)
        {
            try
            {
                DateTime _dtUpdateDate;
                _dtUpdateDate = DateTime.MinValue;
                DataTable dtProjInfo = new DataTable();
                string sQuery = "";
                DateTime Dt;
                string sProjectDate;

                if (sTableName == "Project_Info")
                {
                    sQuery = "";
                    sQuery = "SELECT * FROM Project_Info";
                    dtProjInfo = clsObjectClass.objclsCommon.FillDataTable(sQuery, clmelvoLinVeriables.objclmelvoLinVariables.GetProjectFilePath());

                    if (!string.IsNullOrEmpty(Convert.ToString(dtProjInfo.Rows[0]["ProjectDate"])))
                    {
                        if (dtProjInfo.Rows[0]["ProjectDate"].ToString().Length > 4)
                        {
                            if (System.DateTime.TryParse(dtProjInfo.Rows[0]["ProjectDate"].ToString(), out Dt)) _dtUpdateDate = System.Convert.ToDateTime(dtProjInfo.Rows[0]["ProjectDate"].ToString());
                            else _dtUpdateDate = DateTime.Today;
                            sProjectDate = _dtUpdateDate.ToString("dd-MMM-yyyy");
                            sQuery = "UPDATE Project_Info SET" +
                                                            "ProjectDate = '" + sProjectDate + "'";
                        }

                        sQuery = "";
                    }
                    else if (Convert.ToString(dtProjInfo.Rows[0]["ProjectDate"]) == "")
                    {
                        if (System.DateTime.TryParse(dtProjInfo.Rows[0]["ProjectDate"].ToString(), out Dt)) _dtUpdateDate = System.Convert.ToDateTime(dtProjInfo.Rows[0]["ProjectDate"].ToString());
                        else _dtUpdateDate = DateTime.Today;
                        sProjectDate = _dtUpdateDate.ToString("dd-MMM-yyyy");
                        sQuery = "UPDATE Project_Info SET " +
                                                        "ProjectDate = '" + sProjectDate + "'";
                        clsObjectClass.objclsCommon.ExecuteQuery(sQuery, clmelvoLinVeriables.objclmelvoLinVariables.GetProjectFilePath());
                    }

                }
                dtProjInfo.Dispose();
                dtProjInfo = null;
            }
            catch (Exception ex)
            {
                frmMsgBox.Show(ex.Message + " UpdateDate", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        private void cboLocation_MouseHover(object sender, EventArgs e)
        {
            try
            {
                supValvetooltip.SetToolTip(cboLocation, this.cboLocation.Text);
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("ProjectInfo:cboLocation_MouseHover " + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        private void cboMarketSegment_MouseHover(object sender, EventArgs e)
        {
            try
            {
                supValvetooltip.SetToolTip(cboMarketSegment, this.cboMarketSegment.Text);
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("ProjectInfo:cboMarketSegment_MouseHover " + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        private void cboCustomerName_MouseHover(object sender, EventArgs e)
        {
            try
            {
                supValvetooltip.SetToolTip(cboCustomerName, this.cboCustomerName.Text);
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("ProjectInfo:cboCustomerName_MouseHover " + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
       

        private void cboCuntry_MouseHover(object sender, EventArgs e)
        {
            try
            {
                supValvetooltip.SetToolTip(cboCuntry, this.cboCuntry.Text);
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("ProjectInfo:cboCuntry_MouseHover " + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProjectInfo));
            this.cboMarketSegment = new System.Windows.Forms.ComboBox();
            this.cboLocation = new System.Windows.Forms.ComboBox();
            this.tabProjectInformation = new C1.Win.C1Command.C1DockingTab();
            this.c1DockingTabPage1 = new C1.Win.C1Command.C1DockingTabPage();
            this.cmdAddCustAct = new System.Windows.Forms.Button();
            this.cmdAddBFValve = new System.Windows.Forms.Button();
            this.cmdAddBallValve = new System.Windows.Forms.Button();
            this.cpnl_CustomerManagement = new OVT.CustomControls.CollapsiblePanel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.txtothercountry = new System.Windows.Forms.TextBox();
            this.cboCustomerName = new System.Windows.Forms.ComboBox();
            this.btnadd = new System.Windows.Forms.Button();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.cboCuntry = new System.Windows.Forms.ComboBox();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.lblcemail = new System.Windows.Forms.Label();
            this.txtFaxNumber = new System.Windows.Forms.TextBox();
            this.txtPhoneNumber = new System.Windows.Forms.TextBox();
            this.lblAddress = new System.Windows.Forms.Label();
            this.lblCountry = new System.Windows.Forms.Label();
            this.lblFaxNumber = new System.Windows.Forms.Label();
            this.lblPhoneNumber = new System.Windows.Forms.Label();
            this.lblCustomerName = new System.Windows.Forms.Label();
            this.cpnl_Items = new OVT.CustomControls.CollapsiblePanel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.grdLineItem = new C1.Win.C1TrueDBGrid.C1TrueDBGrid();
            this.cpnl_UserInformation = new OVT.CustomControls.CollapsiblePanel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.txtotherlocation = new System.Windows.Forms.TextBox();
            this.txtUEmail = new System.Windows.Forms.TextBox();
            this.lblEmail = new System.Windows.Forms.Label();
            this.txtPhone = new System.Windows.Forms.TextBox();
            this.lblPhone = new System.Windows.Forms.Label();
            this.txtContactName = new System.Windows.Forms.TextBox();
            this.lblLocation = new System.Windows.Forms.Label();
            this.lblCompanyName = new System.Windows.Forms.Label();
            this.lbContactName = new System.Windows.Forms.Label();
            this.txtCompanyName = new System.Windows.Forms.TextBox();
            this.cpnl_Project = new OVT.CustomControls.CollapsiblePanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtOtherProcess = new System.Windows.Forms.TextBox();
            this.cboProcess = new System.Windows.Forms.ComboBox();
            this.lblProcess = new System.Windows.Forms.Label();
            this.dtpQuotationDate = new System.Windows.Forms.DateTimePicker();
            this.txtQuotationNo = new System.Windows.Forms.TextBox();
            this.lblQuotationdate = new System.Windows.Forms.Label();
            this.lblQuotationNo = new System.Windows.Forms.Label();
            this.txtcustommarketsegment = new System.Windows.Forms.TextBox();
            this.dtpBidClosingDate = new System.Windows.Forms.DateTimePicker();
            this.dtpAwardDate = new System.Windows.Forms.DateTimePicker();
            this.txtReqDelivery = new System.Windows.Forms.TextBox();
            this.txtCustomerRFQNo = new System.Windows.Forms.TextBox();
            this.lblReqDelivery = new System.Windows.Forms.Label();
            this.lblBidClosingDate = new System.Windows.Forms.Label();
            this.lblEstimatedAwardDate = new System.Windows.Forms.Label();
            this.lblCustomerRFQNo = new System.Windows.Forms.Label();
            this.txtNotes = new System.Windows.Forms.TextBox();
            this.txtTotalItem = new System.Windows.Forms.TextBox();
            this.lblNotes = new System.Windows.Forms.Label();
            this.lblTotalItems = new System.Windows.Forms.Label();
            this.txtPlantName = new System.Windows.Forms.TextBox();
            this.txtProjectName = new System.Windows.Forms.TextBox();
            this.lblmarketsegment = new System.Windows.Forms.Label();
            this.lblPalntName = new System.Windows.Forms.Label();
            this.lblProjectName = new System.Windows.Forms.Label();
            this.txtOtherIndustry = new System.Windows.Forms.TextBox();
            this.cboIndustry = new System.Windows.Forms.ComboBox();
            this.imgValInval = new System.Windows.Forms.ImageList(this.components);
            this.supValvetooltip = new C1.Win.C1SuperTooltip.C1SuperTooltip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.tabProjectInformation)).BeginInit();
            this.tabProjectInformation.SuspendLayout();
            this.c1DockingTabPage1.SuspendLayout();
            this.cpnl_CustomerManagement.SuspendLayout();
            this.panel5.SuspendLayout();
            this.cpnl_Items.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdLineItem)).BeginInit();
            this.cpnl_UserInformation.SuspendLayout();
            this.panel3.SuspendLayout();
            this.cpnl_Project.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // cboMarketSegment
            // 
            this.cboMarketSegment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMarketSegment.FormattingEnabled = true;
            this.cboMarketSegment.Location = new System.Drawing.Point(142, 119);
            this.cboMarketSegment.Name = "cboMarketSegment";
            this.cboMarketSegment.Size = new System.Drawing.Size(203, 21);
            this.cboMarketSegment.TabIndex = 5;
            this.cboMarketSegment.MouseHover += new System.EventHandler(this.cboMarketSegment_MouseHover);
            this.cboMarketSegment.SelectionChangeCommitted += new System.EventHandler(this.cboMarketSegment_SelectionChangeCommitted);
            // 
            // cboLocation
            // 
            this.cboLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLocation.Enabled = false;
            this.cboLocation.FormattingEnabled = true;
            this.cboLocation.Location = new System.Drawing.Point(119, 116);
            this.cboLocation.Name = "cboLocation";
            this.cboLocation.Size = new System.Drawing.Size(202, 21);
            this.cboLocation.TabIndex = 3;
            this.cboLocation.MouseHover += new System.EventHandler(this.cboLocation_MouseHover);
            this.cboLocation.SelectionChangeCommitted += new System.EventHandler(this.cboLocation_SelectionChangeCommitted);
            // 
            // tabProjectInformation
            // 
            this.tabProjectInformation.BackColor = System.Drawing.Color.Gray;
            this.tabProjectInformation.Controls.Add(this.c1DockingTabPage1);
            this.tabProjectInformation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabProjectInformation.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabProjectInformation.Location = new System.Drawing.Point(0, 0);
            this.tabProjectInformation.Name = "tabProjectInformation";
            this.tabProjectInformation.SelectedIndex = 1;
            this.tabProjectInformation.Size = new System.Drawing.Size(772, 685);
            this.tabProjectInformation.TabAreaBackColor = System.Drawing.Color.LightGray;
            this.tabProjectInformation.TabIndex = 1;
            this.tabProjectInformation.TabsSpacing = 5;
            this.tabProjectInformation.TabStyle = C1.Win.C1Command.TabStyleEnum.Rounded;
            this.tabProjectInformation.VisualStyle = C1.Win.C1Command.VisualStyle.Custom;
            this.tabProjectInformation.VisualStyleBase = C1.Win.C1Command.VisualStyle.System;
            this.tabProjectInformation.Leave += new System.EventHandler(this.tabProjectInformation_Leave);
            // 
            // c1DockingTabPage1
            // 
            this.c1DockingTabPage1.BackColor = System.Drawing.Color.White;
            this.c1DockingTabPage1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.c1DockingTabPage1.Controls.Add(this.cmdAddCustAct);
            this.c1DockingTabPage1.Controls.Add(this.cmdAddBFValve);
            this.c1DockingTabPage1.Controls.Add(this.cmdAddBallValve);
            this.c1DockingTabPage1.Controls.Add(this.cpnl_CustomerManagement);
            this.c1DockingTabPage1.Controls.Add(this.cpnl_Items);
            this.c1DockingTabPage1.Controls.Add(this.cpnl_UserInformation);
            this.c1DockingTabPage1.Controls.Add(this.cpnl_Project);
            this.c1DockingTabPage1.Location = new System.Drawing.Point(1, 25);
            this.c1DockingTabPage1.Name = "c1DockingTabPage1";
            this.c1DockingTabPage1.Size = new System.Drawing.Size(770, 659);
            this.c1DockingTabPage1.TabBackColor = System.Drawing.Color.White;
            this.c1DockingTabPage1.TabBackColorSelected = System.Drawing.Color.White;
            this.c1DockingTabPage1.TabIndex = 0;
            this.c1DockingTabPage1.Text = "Project Information";
            // 
            // cmdAddCustAct
            // 
            this.cmdAddCustAct.Location = new System.Drawing.Point(331, 618);
            this.cmdAddCustAct.Name = "cmdAddCustAct";
            this.cmdAddCustAct.Size = new System.Drawing.Size(140, 23);
            this.cmdAddCustAct.TabIndex = 7;
            this.cmdAddCustAct.Text = "Add Custom Actuator";
            this.cmdAddCustAct.UseVisualStyleBackColor = true;
            this.cmdAddCustAct.Visible = false;
            this.cmdAddCustAct.Click += new System.EventHandler(this.cmdAddCustAct_Click);
            // 
            // cmdAddBFValve
            // 
            this.cmdAddBFValve.Location = new System.Drawing.Point(614, 618);
            this.cmdAddBFValve.Name = "cmdAddBFValve";
            this.cmdAddBFValve.Size = new System.Drawing.Size(140, 23);
            this.cmdAddBFValve.TabIndex = 6;
            this.cmdAddBFValve.Text = "Add Butterfly Valve";
            this.cmdAddBFValve.UseVisualStyleBackColor = true;
            this.cmdAddBFValve.Click += new System.EventHandler(this.cmdAddBFValve_Click);
            // 
            // cmdAddBallValve
            // 
            this.cmdAddBallValve.Location = new System.Drawing.Point(501, 618);
            this.cmdAddBallValve.Name = "cmdAddBallValve";
            this.cmdAddBallValve.Size = new System.Drawing.Size(102, 23);
            this.cmdAddBallValve.TabIndex = 5;
            this.cmdAddBallValve.Text = "Add Ball Valve ";
            this.cmdAddBallValve.UseVisualStyleBackColor = true;
            this.cmdAddBallValve.Click += new System.EventHandler(this.cmdAddBallValve_Click);
            // 
            // cpnl_CustomerManagement
            // 
            this.cpnl_CustomerManagement.BackColor = System.Drawing.Color.Transparent;
            this.cpnl_CustomerManagement.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cpnl_CustomerManagement.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cpnl_CustomerManagement.Controls.Add(this.panel5);
            this.cpnl_CustomerManagement.HeaderFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cpnl_CustomerManagement.HeaderImage = null;
            this.cpnl_CustomerManagement.HeaderLeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.cpnl_CustomerManagement.HeaderRightColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.cpnl_CustomerManagement.HeaderText = "Customer Management";
            this.cpnl_CustomerManagement.HeaderTextColor = System.Drawing.Color.White;
            this.cpnl_CustomerManagement.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cpnl_CustomerManagement.IsCollapsible = false;
            this.cpnl_CustomerManagement.Location = new System.Drawing.Point(403, 9);
            this.cpnl_CustomerManagement.Name = "cpnl_CustomerManagement";
            this.cpnl_CustomerManagement.ShowHeaderSeparator = false;
            this.cpnl_CustomerManagement.Size = new System.Drawing.Size(356, 244);
            this.cpnl_CustomerManagement.TabIndex = 3;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.Transparent;
            this.panel5.Controls.Add(this.txtothercountry);
            this.panel5.Controls.Add(this.cboCustomerName);
            this.panel5.Controls.Add(this.btnadd);
            this.panel5.Controls.Add(this.txtAddress);
            this.panel5.Controls.Add(this.cboCuntry);
            this.panel5.Controls.Add(this.txtEmail);
            this.panel5.Controls.Add(this.lblcemail);
            this.panel5.Controls.Add(this.txtFaxNumber);
            this.panel5.Controls.Add(this.txtPhoneNumber);
            this.panel5.Controls.Add(this.lblAddress);
            this.panel5.Controls.Add(this.lblCountry);
            this.panel5.Controls.Add(this.lblFaxNumber);
            this.panel5.Controls.Add(this.lblPhoneNumber);
            this.panel5.Controls.Add(this.lblCustomerName);
            this.panel5.Location = new System.Drawing.Point(-1, 16);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(356, 227);
            this.panel5.TabIndex = 1;
            // 
            // txtothercountry
            // 
            this.txtothercountry.Location = new System.Drawing.Point(119, 183);
            this.txtothercountry.Name = "txtothercountry";
            this.txtothercountry.Size = new System.Drawing.Size(181, 21);
            this.txtothercountry.TabIndex = 6;
            this.txtothercountry.TextChanged += new System.EventHandler(this.txtothercountry_TextChanged);
            // 
            // cboCustomerName
            // 
            this.cboCustomerName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCustomerName.FormattingEnabled = true;
            this.cboCustomerName.Location = new System.Drawing.Point(119, 14);
            this.cboCustomerName.Name = "cboCustomerName";
            this.cboCustomerName.Size = new System.Drawing.Size(202, 21);
            this.cboCustomerName.TabIndex = 1;
            this.cboCustomerName.MouseHover += new System.EventHandler(this.cboCustomerName_MouseHover);
            this.cboCustomerName.SelectionChangeCommitted += new System.EventHandler(this.cboCustomerName_SelectionChangeCommitted);
            // 
            // btnadd
            // 
            this.btnadd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnadd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnadd.ForeColor = System.Drawing.Color.White;
            this.btnadd.Image = global::MelvaRo.Properties.Resources.add1;
            this.btnadd.Location = new System.Drawing.Point(323, 12);
            this.btnadd.Name = "btnadd";
            this.btnadd.Size = new System.Drawing.Size(28, 25);
            this.btnadd.TabIndex = 28;
            this.supValvetooltip.SetToolTip(this.btnadd, "Add New Customer");
            this.btnadd.UseVisualStyleBackColor = true;
            this.btnadd.Click += new System.EventHandler(this.button1_Click);
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(119, 121);
            this.txtAddress.Multiline = true;
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(202, 56);
            this.txtAddress.TabIndex = 5;
            this.txtAddress.TextChanged += new System.EventHandler(this.txtAddress_TextChanged);
            // 
            // cboCuntry
            // 
            this.cboCuntry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCuntry.FormattingEnabled = true;
            this.cboCuntry.Location = new System.Drawing.Point(119, 183);
            this.cboCuntry.Name = "cboCuntry";
            this.cboCuntry.Size = new System.Drawing.Size(202, 21);
            this.cboCuntry.TabIndex = 6;
            this.cboCuntry.MouseHover += new System.EventHandler(this.cboCuntry_MouseHover);
            this.cboCuntry.SelectionChangeCommitted += new System.EventHandler(this.cboCuntry_SelectionChangeCommitted);
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(119, 42);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(202, 21);
            this.txtEmail.TabIndex = 2;
            this.txtEmail.TextChanged += new System.EventHandler(this.txtEmail_TextChanged);
            this.txtEmail.Leave += new System.EventHandler(this.txtEmail_Leave);
            // 
            // lblcemail
            // 
            this.lblcemail.AutoSize = true;
            this.lblcemail.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblcemail.ForeColor = System.Drawing.Color.Black;
            this.lblcemail.Location = new System.Drawing.Point(15, 42);
            this.lblcemail.Name = "lblcemail";
            this.lblcemail.Size = new System.Drawing.Size(38, 13);
            this.lblcemail.TabIndex = 35;
            this.lblcemail.Text = "Email";
            // 
            // txtFaxNumber
            // 
            this.txtFaxNumber.Location = new System.Drawing.Point(119, 95);
            this.txtFaxNumber.Name = "txtFaxNumber";
            this.txtFaxNumber.Size = new System.Drawing.Size(202, 21);
            this.txtFaxNumber.TabIndex = 4;
            this.txtFaxNumber.TextChanged += new System.EventHandler(this.txtFaxNumber_TextChanged);
            // 
            // txtPhoneNumber
            // 
            this.txtPhoneNumber.Location = new System.Drawing.Point(119, 68);
            this.txtPhoneNumber.Name = "txtPhoneNumber";
            this.txtPhoneNumber.Size = new System.Drawing.Size(202, 21);
            this.txtPhoneNumber.TabIndex = 3;
            this.txtPhoneNumber.TextChanged += new System.EventHandler(this.txtPhoneNumber_TextChanged);
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = true;
            this.lblAddress.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAddress.ForeColor = System.Drawing.Color.Black;
            this.lblAddress.Location = new System.Drawing.Point(15, 121);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(53, 13);
            this.lblAddress.TabIndex = 27;
            this.lblAddress.Tag = "";
            this.lblAddress.Text = "Address";
            // 
            // lblCountry
            // 
            this.lblCountry.AutoSize = true;
            this.lblCountry.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCountry.ForeColor = System.Drawing.Color.Black;
            this.lblCountry.Location = new System.Drawing.Point(15, 183);
            this.lblCountry.Name = "lblCountry";
            this.lblCountry.Size = new System.Drawing.Size(53, 13);
            this.lblCountry.TabIndex = 25;
            this.lblCountry.Text = "Country";
            // 
            // lblFaxNumber
            // 
            this.lblFaxNumber.AutoSize = true;
            this.lblFaxNumber.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFaxNumber.ForeColor = System.Drawing.Color.Black;
            this.lblFaxNumber.Location = new System.Drawing.Point(15, 95);
            this.lblFaxNumber.Name = "lblFaxNumber";
            this.lblFaxNumber.Size = new System.Drawing.Size(76, 13);
            this.lblFaxNumber.TabIndex = 24;
            this.lblFaxNumber.Text = "Fax Number";
            // 
            // lblPhoneNumber
            // 
            this.lblPhoneNumber.AutoSize = true;
            this.lblPhoneNumber.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPhoneNumber.ForeColor = System.Drawing.Color.Black;
            this.lblPhoneNumber.Location = new System.Drawing.Point(15, 68);
            this.lblPhoneNumber.Name = "lblPhoneNumber";
            this.lblPhoneNumber.Size = new System.Drawing.Size(91, 13);
            this.lblPhoneNumber.TabIndex = 23;
            this.lblPhoneNumber.Text = "Phone Number";
            // 
            // lblCustomerName
            // 
            this.lblCustomerName.AutoSize = true;
            this.lblCustomerName.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCustomerName.ForeColor = System.Drawing.Color.Black;
            this.lblCustomerName.Location = new System.Drawing.Point(15, 16);
            this.lblCustomerName.Name = "lblCustomerName";
            this.lblCustomerName.Size = new System.Drawing.Size(100, 13);
            this.lblCustomerName.TabIndex = 22;
            this.lblCustomerName.Text = "Customer Name";
            // 
            // cpnl_Items
            // 
            this.cpnl_Items.BackColor = System.Drawing.Color.Transparent;
            this.cpnl_Items.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cpnl_Items.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cpnl_Items.Controls.Add(this.panel4);
            this.cpnl_Items.HeaderFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cpnl_Items.HeaderImage = null;
            this.cpnl_Items.HeaderLeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.cpnl_Items.HeaderRightColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.cpnl_Items.HeaderText = "Items";
            this.cpnl_Items.HeaderTextColor = System.Drawing.Color.White;
            this.cpnl_Items.IsCollapsible = false;
            this.cpnl_Items.Location = new System.Drawing.Point(19, 453);
            this.cpnl_Items.Name = "cpnl_Items";
            this.cpnl_Items.ShowHeaderSeparator = false;
            this.cpnl_Items.Size = new System.Drawing.Size(740, 155);
            this.cpnl_Items.TabIndex = 4;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.Transparent;
            this.panel4.Controls.Add(this.grdLineItem);
            this.panel4.Location = new System.Drawing.Point(0, 16);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(739, 137);
            this.panel4.TabIndex = 1;
            // 
            // grdLineItem
            // 
            this.grdLineItem.AllowColMove = false;
            this.grdLineItem.AllowFilter = false;
            this.grdLineItem.AllowRowSizing = C1.Win.C1TrueDBGrid.RowSizingEnum.None;
            this.grdLineItem.AllowUpdateOnBlur = false;
            this.grdLineItem.BackColor = System.Drawing.Color.Gainsboro;
            this.grdLineItem.CaptionHeight = 17;
            this.grdLineItem.CellTipsWidth = 50;
            this.grdLineItem.ExtendRightColumn = true;
            this.grdLineItem.FetchRowStyles = true;
            this.grdLineItem.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grdLineItem.ForeColor = System.Drawing.SystemColors.Desktop;
            this.grdLineItem.GroupByCaption = "Drag a column header here to group by that column";
            this.grdLineItem.Images.Add(((System.Drawing.Image)(resources.GetObject("grdLineItem.Images"))));
            this.grdLineItem.Location = new System.Drawing.Point(-1, 2);
            this.grdLineItem.MarqueeStyle = C1.Win.C1TrueDBGrid.MarqueeEnum.HighlightRow;
            this.grdLineItem.Name = "grdLineItem";
            this.grdLineItem.PreviewInfo.Location = new System.Drawing.Point(0, 0);
            this.grdLineItem.PreviewInfo.Size = new System.Drawing.Size(0, 0);
            this.grdLineItem.PreviewInfo.ZoomFactor = 75D;
            this.grdLineItem.PrintInfo.PageSettings = ((System.Drawing.Printing.PageSettings)(resources.GetObject("grdLineItem.PrintInfo.PageSettings")));
            this.grdLineItem.RowHeight = 15;
            this.grdLineItem.RowSubDividerColor = System.Drawing.Color.Gainsboro;
            this.grdLineItem.Size = new System.Drawing.Size(740, 136);
            this.grdLineItem.TabIndex = 772;
            this.grdLineItem.Text = "c1TrueDBGrid1";
            this.grdLineItem.FetchCellStyle += new C1.Win.C1TrueDBGrid.FetchCellStyleEventHandler(this.grdLineItem_FetchCellStyle);
            this.grdLineItem.PropBag = resources.GetString("grdLineItem.PropBag");
            // 
            // cpnl_UserInformation
            // 
            this.cpnl_UserInformation.BackColor = System.Drawing.Color.Transparent;
            this.cpnl_UserInformation.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cpnl_UserInformation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cpnl_UserInformation.Controls.Add(this.panel3);
            this.cpnl_UserInformation.HeaderFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cpnl_UserInformation.HeaderImage = null;
            this.cpnl_UserInformation.HeaderLeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.cpnl_UserInformation.HeaderRightColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.cpnl_UserInformation.HeaderText = "User Information";
            this.cpnl_UserInformation.HeaderTextColor = System.Drawing.Color.White;
            this.cpnl_UserInformation.IsCollapsible = false;
            this.cpnl_UserInformation.Location = new System.Drawing.Point(402, 258);
            this.cpnl_UserInformation.Name = "cpnl_UserInformation";
            this.cpnl_UserInformation.ShowHeaderSeparator = false;
            this.cpnl_UserInformation.Size = new System.Drawing.Size(357, 189);
            this.cpnl_UserInformation.TabIndex = 2;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Transparent;
            this.panel3.Controls.Add(this.txtotherlocation);
            this.panel3.Controls.Add(this.txtUEmail);
            this.panel3.Controls.Add(this.lblEmail);
            this.panel3.Controls.Add(this.txtPhone);
            this.panel3.Controls.Add(this.lblPhone);
            this.panel3.Controls.Add(this.txtContactName);
            this.panel3.Controls.Add(this.lblLocation);
            this.panel3.Controls.Add(this.lblCompanyName);
            this.panel3.Controls.Add(this.lbContactName);
            this.panel3.Controls.Add(this.cboLocation);
            this.panel3.Controls.Add(this.txtCompanyName);
            this.panel3.Location = new System.Drawing.Point(0, 16);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(356, 172);
            this.panel3.TabIndex = 1;
            // 
            // txtotherlocation
            // 
            this.txtotherlocation.Location = new System.Drawing.Point(119, 116);
            this.txtotherlocation.Name = "txtotherlocation";
            this.txtotherlocation.ShortcutsEnabled = false;
            this.txtotherlocation.Size = new System.Drawing.Size(181, 21);
            this.txtotherlocation.TabIndex = 129;
            this.txtotherlocation.TextChanged += new System.EventHandler(this.txtotherlocation_TextChanged);
            // 
            // txtUEmail
            // 
            this.txtUEmail.Location = new System.Drawing.Point(119, 89);
            this.txtUEmail.Name = "txtUEmail";
            this.txtUEmail.ShortcutsEnabled = false;
            this.txtUEmail.Size = new System.Drawing.Size(202, 21);
            this.txtUEmail.TabIndex = 5;
            this.txtUEmail.TextChanged += new System.EventHandler(this.txtUserEmail_TextChanged);
            this.txtUEmail.Leave += new System.EventHandler(this.txtUEmail_Leave);
            // 
            // lblEmail
            // 
            this.lblEmail.AutoSize = true;
            this.lblEmail.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEmail.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblEmail.Location = new System.Drawing.Point(18, 94);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(38, 13);
            this.lblEmail.TabIndex = 127;
            this.lblEmail.Text = "Email";
            // 
            // txtPhone
            // 
            this.txtPhone.Location = new System.Drawing.Point(119, 63);
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.ShortcutsEnabled = false;
            this.txtPhone.Size = new System.Drawing.Size(202, 21);
            this.txtPhone.TabIndex = 4;
            this.txtPhone.TextChanged += new System.EventHandler(this.txtPhone_TextChanged);
            // 
            // lblPhone
            // 
            this.lblPhone.AutoSize = true;
            this.lblPhone.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPhone.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPhone.Location = new System.Drawing.Point(18, 71);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new System.Drawing.Size(42, 13);
            this.lblPhone.TabIndex = 125;
            this.lblPhone.Text = "Phone";
            // 
            // txtContactName
            // 
            this.txtContactName.Location = new System.Drawing.Point(119, 11);
            this.txtContactName.Name = "txtContactName";
            this.txtContactName.ShortcutsEnabled = false;
            this.txtContactName.Size = new System.Drawing.Size(202, 21);
            this.txtContactName.TabIndex = 1;
            this.txtContactName.TextChanged += new System.EventHandler(this.txtContactName_TextChanged);
            // 
            // lblLocation
            // 
            this.lblLocation.AutoSize = true;
            this.lblLocation.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLocation.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblLocation.Location = new System.Drawing.Point(18, 118);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Size = new System.Drawing.Size(54, 13);
            this.lblLocation.TabIndex = 123;
            this.lblLocation.Text = "Location";
            // 
            // lblCompanyName
            // 
            this.lblCompanyName.AutoSize = true;
            this.lblCompanyName.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCompanyName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCompanyName.Location = new System.Drawing.Point(18, 43);
            this.lblCompanyName.Name = "lblCompanyName";
            this.lblCompanyName.Size = new System.Drawing.Size(99, 13);
            this.lblCompanyName.TabIndex = 122;
            this.lblCompanyName.Text = "Company Name";
            // 
            // lbContactName
            // 
            this.lbContactName.AutoSize = true;
            this.lbContactName.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbContactName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbContactName.Location = new System.Drawing.Point(18, 13);
            this.lbContactName.Name = "lbContactName";
            this.lbContactName.Size = new System.Drawing.Size(88, 13);
            this.lbContactName.TabIndex = 120;
            this.lbContactName.Text = "Contact Name";
            // 
            // txtCompanyName
            // 
            this.txtCompanyName.Location = new System.Drawing.Point(119, 38);
            this.txtCompanyName.Name = "txtCompanyName";
            this.txtCompanyName.ShortcutsEnabled = false;
            this.txtCompanyName.Size = new System.Drawing.Size(202, 21);
            this.txtCompanyName.TabIndex = 2;
            this.txtCompanyName.TextChanged += new System.EventHandler(this.txtCompanyName_TextChanged);
            // 
            // cpnl_Project
            // 
            this.cpnl_Project.BackColor = System.Drawing.Color.Transparent;
            this.cpnl_Project.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cpnl_Project.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cpnl_Project.Controls.Add(this.panel2);
            this.cpnl_Project.HeaderFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cpnl_Project.HeaderImage = null;
            this.cpnl_Project.HeaderLeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.cpnl_Project.HeaderRightColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.cpnl_Project.HeaderText = "Project";
            this.cpnl_Project.HeaderTextColor = System.Drawing.Color.White;
            this.cpnl_Project.IsCollapsible = false;
            this.cpnl_Project.Location = new System.Drawing.Point(19, 9);
            this.cpnl_Project.Name = "cpnl_Project";
            this.cpnl_Project.ShowHeaderSeparator = false;
            this.cpnl_Project.Size = new System.Drawing.Size(378, 439);
            this.cpnl_Project.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.txtOtherProcess);
            this.panel2.Controls.Add(this.cboProcess);
            this.panel2.Controls.Add(this.lblProcess);
            this.panel2.Controls.Add(this.dtpQuotationDate);
            this.panel2.Controls.Add(this.txtQuotationNo);
            this.panel2.Controls.Add(this.lblQuotationdate);
            this.panel2.Controls.Add(this.lblQuotationNo);
            this.panel2.Controls.Add(this.txtcustommarketsegment);
            this.panel2.Controls.Add(this.dtpBidClosingDate);
            this.panel2.Controls.Add(this.dtpAwardDate);
            this.panel2.Controls.Add(this.txtReqDelivery);
            this.panel2.Controls.Add(this.txtCustomerRFQNo);
            this.panel2.Controls.Add(this.lblReqDelivery);
            this.panel2.Controls.Add(this.lblBidClosingDate);
            this.panel2.Controls.Add(this.lblEstimatedAwardDate);
            this.panel2.Controls.Add(this.lblCustomerRFQNo);
            this.panel2.Controls.Add(this.txtNotes);
            this.panel2.Controls.Add(this.txtTotalItem);
            this.panel2.Controls.Add(this.lblNotes);
            this.panel2.Controls.Add(this.lblTotalItems);
            this.panel2.Controls.Add(this.cboMarketSegment);
            this.panel2.Controls.Add(this.txtPlantName);
            this.panel2.Controls.Add(this.txtProjectName);
            this.panel2.Controls.Add(this.lblmarketsegment);
            this.panel2.Controls.Add(this.lblPalntName);
            this.panel2.Controls.Add(this.lblProjectName);
            this.panel2.Controls.Add(this.txtOtherIndustry);
            this.panel2.Controls.Add(this.cboIndustry);
            this.panel2.Location = new System.Drawing.Point(0, 16);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(377, 422);
            this.panel2.TabIndex = 1;
            // 
            // txtOtherProcess
            // 
            this.txtOtherProcess.Location = new System.Drawing.Point(143, 173);
            this.txtOtherProcess.Name = "txtOtherProcess";
            this.txtOtherProcess.Size = new System.Drawing.Size(187, 21);
            this.txtOtherProcess.TabIndex = 31;
            this.txtOtherProcess.TextChanged += new System.EventHandler(this.txtOtherProcess_TextChanged);
            // 
            // cboProcess
            // 
            this.cboProcess.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboProcess.FormattingEnabled = true;
            this.cboProcess.Location = new System.Drawing.Point(143, 173);
            this.cboProcess.Name = "cboProcess";
            this.cboProcess.Size = new System.Drawing.Size(202, 21);
            this.cboProcess.TabIndex = 7;
            this.cboProcess.MouseHover += new System.EventHandler(this.cboProcess_MouseHover);
            this.cboProcess.SelectionChangeCommitted += new System.EventHandler(this.cboProcess_SelectionChangeCommitted);
            this.cboProcess.SelectedIndexChanged += new System.EventHandler(this.cboProcess_SelectedIndexChanged);
            // 
            // lblProcess
            // 
            this.lblProcess.AutoSize = true;
            this.lblProcess.Location = new System.Drawing.Point(12, 149);
            this.lblProcess.Name = "lblProcess";
            this.lblProcess.Size = new System.Drawing.Size(51, 13);
            this.lblProcess.TabIndex = 27;
            this.lblProcess.Text = "Process";
            // 
            // dtpQuotationDate
            // 
            this.dtpQuotationDate.Checked = false;
            this.dtpQuotationDate.CustomFormat = "dd-MMM-yyyy";
            this.dtpQuotationDate.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.dtpQuotationDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpQuotationDate.Location = new System.Drawing.Point(142, 68);
            this.dtpQuotationDate.Name = "dtpQuotationDate";
            this.dtpQuotationDate.ShowCheckBox = true;
            this.dtpQuotationDate.Size = new System.Drawing.Size(203, 21);
            this.dtpQuotationDate.TabIndex = 3;
            this.dtpQuotationDate.Value = new System.DateTime(2011, 11, 8, 0, 0, 0, 0);
            this.dtpQuotationDate.ValueChanged += new System.EventHandler(this.dtpQuotationDate_ValueChanged);
            // 
            // txtQuotationNo
            // 
            this.txtQuotationNo.Location = new System.Drawing.Point(142, 43);
            this.txtQuotationNo.Name = "txtQuotationNo";
            this.txtQuotationNo.Size = new System.Drawing.Size(203, 21);
            this.txtQuotationNo.TabIndex = 2;
            this.txtQuotationNo.TextChanged += new System.EventHandler(this.txtQuotationNo_TextChanged);
            // 
            // lblQuotationdate
            // 
            this.lblQuotationdate.AutoSize = true;
            this.lblQuotationdate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQuotationdate.ForeColor = System.Drawing.Color.Black;
            this.lblQuotationdate.Location = new System.Drawing.Point(9, 68);
            this.lblQuotationdate.Name = "lblQuotationdate";
            this.lblQuotationdate.Size = new System.Drawing.Size(93, 13);
            this.lblQuotationdate.TabIndex = 26;
            this.lblQuotationdate.Text = "Quotation Date";
            // 
            // lblQuotationNo
            // 
            this.lblQuotationNo.AutoSize = true;
            this.lblQuotationNo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQuotationNo.ForeColor = System.Drawing.Color.Black;
            this.lblQuotationNo.Location = new System.Drawing.Point(9, 45);
            this.lblQuotationNo.Name = "lblQuotationNo";
            this.lblQuotationNo.Size = new System.Drawing.Size(85, 13);
            this.lblQuotationNo.TabIndex = 25;
            this.lblQuotationNo.Text = "Quotation No.";
            // 
            // txtcustommarketsegment
            // 
            this.txtcustommarketsegment.Location = new System.Drawing.Point(142, 119);
            this.txtcustommarketsegment.Name = "txtcustommarketsegment";
            this.txtcustommarketsegment.Size = new System.Drawing.Size(188, 21);
            this.txtcustommarketsegment.TabIndex = 5;
            this.txtcustommarketsegment.TextChanged += new System.EventHandler(this.txtcustommarketsegment_TextChanged);
            // 
            // dtpBidClosingDate
            // 
            this.dtpBidClosingDate.Checked = false;
            this.dtpBidClosingDate.CustomFormat = "dd-MMM-yyyy";
            this.dtpBidClosingDate.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.dtpBidClosingDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpBidClosingDate.Location = new System.Drawing.Point(142, 321);
            this.dtpBidClosingDate.Name = "dtpBidClosingDate";
            this.dtpBidClosingDate.ShowCheckBox = true;
            this.dtpBidClosingDate.Size = new System.Drawing.Size(203, 21);
            this.dtpBidClosingDate.TabIndex = 12;
            this.dtpBidClosingDate.Value = new System.DateTime(2011, 11, 8, 0, 0, 0, 0);
            this.dtpBidClosingDate.ValueChanged += new System.EventHandler(this.dtpBidClosingDate_ValueChanged);
            // 
            // dtpAwardDate
            // 
            this.dtpAwardDate.Checked = false;
            this.dtpAwardDate.CustomFormat = "dd-MMM-yyyy";
            this.dtpAwardDate.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.dtpAwardDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpAwardDate.Location = new System.Drawing.Point(142, 347);
            this.dtpAwardDate.Name = "dtpAwardDate";
            this.dtpAwardDate.ShowCheckBox = true;
            this.dtpAwardDate.Size = new System.Drawing.Size(203, 21);
            this.dtpAwardDate.TabIndex = 11;
            this.dtpAwardDate.Value = new System.DateTime(2011, 11, 8, 0, 0, 0, 0);
            this.dtpAwardDate.ValueChanged += new System.EventHandler(this.dtpAwardDate_ValueChanged);
            // 
            // txtReqDelivery
            // 
            this.txtReqDelivery.Location = new System.Drawing.Point(142, 374);
            this.txtReqDelivery.MaxLength = 3;
            this.txtReqDelivery.Name = "txtReqDelivery";
            this.txtReqDelivery.Size = new System.Drawing.Size(203, 21);
            this.txtReqDelivery.TabIndex = 13;
            this.txtReqDelivery.TextChanged += new System.EventHandler(this.txtReqDelivery_TextChanged);
            // 
            // txtCustomerRFQNo
            // 
            this.txtCustomerRFQNo.Location = new System.Drawing.Point(142, 294);
            this.txtCustomerRFQNo.Name = "txtCustomerRFQNo";
            this.txtCustomerRFQNo.Size = new System.Drawing.Size(203, 21);
            this.txtCustomerRFQNo.TabIndex = 10;
            this.txtCustomerRFQNo.TextChanged += new System.EventHandler(this.txtCustomerRFQNo_TextChanged);
            // 
            // lblReqDelivery
            // 
            this.lblReqDelivery.AutoSize = true;
            this.lblReqDelivery.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblReqDelivery.ForeColor = System.Drawing.Color.Black;
            this.lblReqDelivery.Location = new System.Drawing.Point(9, 379);
            this.lblReqDelivery.Name = "lblReqDelivery";
            this.lblReqDelivery.Size = new System.Drawing.Size(135, 13);
            this.lblReqDelivery.TabIndex = 22;
            this.lblReqDelivery.Text = "Req. Delivery (weeks)";
            // 
            // lblBidClosingDate
            // 
            this.lblBidClosingDate.AutoSize = true;
            this.lblBidClosingDate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBidClosingDate.ForeColor = System.Drawing.Color.Black;
            this.lblBidClosingDate.Location = new System.Drawing.Point(9, 325);
            this.lblBidClosingDate.Name = "lblBidClosingDate";
            this.lblBidClosingDate.Size = new System.Drawing.Size(102, 13);
            this.lblBidClosingDate.TabIndex = 21;
            this.lblBidClosingDate.Text = "Bid Closing Date";
            // 
            // lblEstimatedAwardDate
            // 
            this.lblEstimatedAwardDate.AutoSize = true;
            this.lblEstimatedAwardDate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEstimatedAwardDate.ForeColor = System.Drawing.Color.Black;
            this.lblEstimatedAwardDate.Location = new System.Drawing.Point(9, 352);
            this.lblEstimatedAwardDate.Name = "lblEstimatedAwardDate";
            this.lblEstimatedAwardDate.Size = new System.Drawing.Size(134, 13);
            this.lblEstimatedAwardDate.TabIndex = 20;
            this.lblEstimatedAwardDate.Text = "Estimated Award Date";
            // 
            // lblCustomerRFQNo
            // 
            this.lblCustomerRFQNo.AutoSize = true;
            this.lblCustomerRFQNo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCustomerRFQNo.ForeColor = System.Drawing.Color.Black;
            this.lblCustomerRFQNo.Location = new System.Drawing.Point(9, 299);
            this.lblCustomerRFQNo.Name = "lblCustomerRFQNo";
            this.lblCustomerRFQNo.Size = new System.Drawing.Size(113, 13);
            this.lblCustomerRFQNo.TabIndex = 19;
            this.lblCustomerRFQNo.Text = "Customer RFQ No.";
            // 
            // txtNotes
            // 
            this.txtNotes.Location = new System.Drawing.Point(142, 232);
            this.txtNotes.Multiline = true;
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.Size = new System.Drawing.Size(203, 56);
            this.txtNotes.TabIndex = 9;
            this.txtNotes.TextChanged += new System.EventHandler(this.txtNotes_TextChanged);
            // 
            // txtTotalItem
            // 
            this.txtTotalItem.Enabled = false;
            this.txtTotalItem.Location = new System.Drawing.Point(142, 206);
            this.txtTotalItem.Name = "txtTotalItem";
            this.txtTotalItem.ReadOnly = true;
            this.txtTotalItem.Size = new System.Drawing.Size(105, 21);
            this.txtTotalItem.TabIndex = 8;
            this.txtTotalItem.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTotalItem.TextChanged += new System.EventHandler(this.txtTotalItem_TextChanged);
            // 
            // lblNotes
            // 
            this.lblNotes.AutoSize = true;
            this.lblNotes.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNotes.ForeColor = System.Drawing.Color.Black;
            this.lblNotes.Location = new System.Drawing.Point(9, 237);
            this.lblNotes.Name = "lblNotes";
            this.lblNotes.Size = new System.Drawing.Size(39, 13);
            this.lblNotes.TabIndex = 13;
            this.lblNotes.Text = "Notes";
            // 
            // lblTotalItems
            // 
            this.lblTotalItems.AutoSize = true;
            this.lblTotalItems.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalItems.ForeColor = System.Drawing.Color.Black;
            this.lblTotalItems.Location = new System.Drawing.Point(9, 212);
            this.lblTotalItems.Name = "lblTotalItems";
            this.lblTotalItems.Size = new System.Drawing.Size(72, 13);
            this.lblTotalItems.TabIndex = 11;
            this.lblTotalItems.Text = "Total Items";
            // 
            // txtPlantName
            // 
            this.txtPlantName.Location = new System.Drawing.Point(142, 93);
            this.txtPlantName.Name = "txtPlantName";
            this.txtPlantName.Size = new System.Drawing.Size(203, 21);
            this.txtPlantName.TabIndex = 4;
            this.txtPlantName.TextChanged += new System.EventHandler(this.txtPlantName_TextChanged);
            // 
            // txtProjectName
            // 
            this.txtProjectName.Location = new System.Drawing.Point(142, 16);
            this.txtProjectName.Name = "txtProjectName";
            this.txtProjectName.Size = new System.Drawing.Size(203, 21);
            this.txtProjectName.TabIndex = 1;
            this.txtProjectName.Text = "Brays Expert";
            this.txtProjectName.TextChanged += new System.EventHandler(this.txtProjectName_TextChanged);
            // 
            // lblmarketsegment
            // 
            this.lblmarketsegment.AutoSize = true;
            this.lblmarketsegment.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblmarketsegment.ForeColor = System.Drawing.Color.Black;
            this.lblmarketsegment.Location = new System.Drawing.Point(9, 119);
            this.lblmarketsegment.Name = "lblmarketsegment";
            this.lblmarketsegment.Size = new System.Drawing.Size(95, 13);
            this.lblmarketsegment.TabIndex = 2;
            this.lblmarketsegment.Text = "Customer Type";
            // 
            // lblPalntName
            // 
            this.lblPalntName.AutoSize = true;
            this.lblPalntName.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPalntName.ForeColor = System.Drawing.Color.Black;
            this.lblPalntName.Location = new System.Drawing.Point(9, 93);
            this.lblPalntName.Name = "lblPalntName";
            this.lblPalntName.Size = new System.Drawing.Size(72, 13);
            this.lblPalntName.TabIndex = 1;
            this.lblPalntName.Text = "Plant Name";
            // 
            // lblProjectName
            // 
            this.lblProjectName.AutoSize = true;
            this.lblProjectName.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProjectName.ForeColor = System.Drawing.Color.Black;
            this.lblProjectName.Location = new System.Drawing.Point(9, 17);
            this.lblProjectName.Name = "lblProjectName";
            this.lblProjectName.Size = new System.Drawing.Size(84, 13);
            this.lblProjectName.TabIndex = 0;
            this.lblProjectName.Text = "Project Name";
            // 
            // txtOtherIndustry
            // 
            this.txtOtherIndustry.Location = new System.Drawing.Point(142, 146);
            this.txtOtherIndustry.Name = "txtOtherIndustry";
            this.txtOtherIndustry.Size = new System.Drawing.Size(188, 21);
            this.txtOtherIndustry.TabIndex = 30;
            this.txtOtherIndustry.TextChanged += new System.EventHandler(this.txtOtherIndustry_TextChanged);
            // 
            // cboIndustry
            // 
            this.cboIndustry.BackColor = System.Drawing.SystemColors.Window;
            this.cboIndustry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboIndustry.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboIndustry.FormattingEnabled = true;
            this.cboIndustry.Location = new System.Drawing.Point(142, 146);
            this.cboIndustry.Name = "cboIndustry";
            this.cboIndustry.Size = new System.Drawing.Size(203, 21);
            this.cboIndustry.TabIndex = 6;
            this.cboIndustry.MouseHover += new System.EventHandler(this.cboIndustry_MouseHover);
            this.cboIndustry.SelectionChangeCommitted += new System.EventHandler(this.cboIndustry_SelectionChangeCommitted);
            this.cboIndustry.SelectedIndexChanged += new System.EventHandler(this.cboIndustry_SelectedIndexChanged);
            // 
            // imgValInval
            // 
            this.imgValInval.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgValInval.ImageStream")));
            this.imgValInval.TransparentColor = System.Drawing.Color.Transparent;
            this.imgValInval.Images.SetKeyName(0, "Ind_red.PNG");
            this.imgValInval.Images.SetKeyName(1, "Ind_green.PNG");
            this.imgValInval.Images.SetKeyName(2, "Ind_yellow.PNG");
            // 
            // supValvetooltip
            // 
            this.supValvetooltip.BackColor = System.Drawing.Color.Transparent;
            this.supValvetooltip.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("supValvetooltip.BackgroundImage")));
            this.supValvetooltip.BorderColor = System.Drawing.SystemColors.HotTrack;
            this.supValvetooltip.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.supValvetooltip.IsBalloon = true;
            this.supValvetooltip.Opacity = 1D;
            // 
            // frmProjectInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.ClientSize = new System.Drawing.Size(772, 685);
            this.ControlBox = false;
            this.Controls.Add(this.tabProjectInformation);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmProjectInfo";
            this.Load += new System.EventHandler(this.frmProjectInfo_Load);
            this.Shown += new System.EventHandler(this.frmProjectInfo_Shown);
            this.Activated += new System.EventHandler(this.frmProjectInfo_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.tabProjectInformation)).EndInit();
            this.tabProjectInformation.ResumeLayout(false);
            this.c1DockingTabPage1.ResumeLayout(false);
            this.cpnl_CustomerManagement.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.cpnl_Items.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdLineItem)).EndInit();
            this.cpnl_UserInformation.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.cpnl_Project.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
