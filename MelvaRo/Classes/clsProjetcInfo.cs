/*
 * Loads and saves a project's header data. It fills WinForms combo boxes from language-filtered
 * reference tables, reads the current values from the shared project-info form, and writes them to
 * Project_Info as inline SQL text. SaveProjectData is the saving entry point: it formats the three
 * optional dates, looks up a privilege ID and the current line-item count, then calls SaveProject.
 * SaveProject refreshes most values from the form, validates them, and inserts or updates
 * depending on IsData. Reference lists use sInputConnString, customer and user-preference reads
 * use sMydocConnString, and project tables use sProjectConnString. Most methods report failures
 * through frmMsgBox and return a default value instead of throwing.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using MelvaRo.Forms;

namespace MelvaRo.Classes
{
    public class clsProjetcInfo
    {
        public String ProjectName = "";
        public string QuotationNo = "";
        public int UP_UserCountry = 0;
        public string sVersion = "";
        public string PlantName = "";
        /// <summary>
        /// MarketSegment, Country and CustomarName are private and are only passed into
        /// SaveProject, which replaces them with values read from the form.
        /// </summary>
        int MarketSegment = 0;
        public string Notes = "";
        public string CustomerRFQNo = "";
        public int ReqDelivery = 0;
        int Country = 0;
        string CustomarName = "";
        public int CustomarID = 0;
        public string UP_UserName = "";
        public string UP_CompanyName = "";
        public string UP_UserPhone = "";
        public string UP_UserEmail = "";
        public string UP_UserLocation = "";
        public string Email = "";
        public string PhoneNumber = "";
        public string FaxNumber = "";
        public string Address = "";
        public string Industry = "";
        public string Process = "";
        public string OtherIndustry = "";
        public string OtherProcess = "";
        public clsProjetcInfo()
        { }
        /// <summary>
        /// Set by SaveProjectData from GetTotalItems just before SaveProject is called.
        /// </summary>
        public string sTotalItem ;
        /// <summary>
        /// Shared query buffer written by the Pop methods and GetTotalItems. SaveProject and IsData
        /// declare local squery variables that hide it, so their SQL never lands here.
        /// </summary>
        public string squery = string.Empty;
        /// <summary>
        /// Each of these three date strings holds either a dd-MMM-yyyy date or the literal text
        /// null. SaveProject emits null unquoted, so the column receives SQL NULL.
        /// </summary>
        private string dtEstiAward = "";
        private string dtBidClosingDt = "";
        private string dtQuotationDt = "";
        /// <summary>
        /// Set to today's date in SaveProjectData and written as ProjectDate.
        /// </summary>
        private DateTime dtproject = new DateTime();
        public string sCustomMarketSeg = "";  
        public string otherLocation = "";
        public string otherCountry = "";

         /// <summary>
        /// to pop user location in combo
        /// </summary>
        /// <param name="cmbBox"></param>
        public void PopUserLocation(ref ComboBox cmbBox)
        {
            DataTable dt = new DataTable();
            try {
                // Rows tagged LanguageID -1 are included for every language, and Ranking sets the
                // list order. Unlike the other two Pop methods, no placeholder row is added here.
                squery = " SELECT DISTINCT RepLocation, RepLocationId,Ranking , OnMouseOver FROM   RepLocation_Ref WHERE LanguageID = " + clsObjectClass.objclmelvoLinVeriables.G_LanguageID.ToString() + " OR LanguageID = -1  ORDER BY Ranking";
                dt = clsObjectClass.objclsCommon.FillDataTable(squery, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                clsObjectClass.objclsCommon.BindComboBox(ref cmbBox, dt);
                

            }
            catch (Exception ex) {
                dt.Dispose();
                MelvaRo.Forms.frmMsgBox.Show("ClsProjectInfo: PopUserLocation " + ex.Message, MelvaRo.Forms.frmMsgBox.Buttons.OK, MelvaRo.Forms.frmMsgBox.Icons.Error);
                   }
        }

        /// <summary>
        /// to pop custmer name in combo
        /// </summary>
        /// <param name="cmbBox"></param>
        public void PopCustomerName(ref ComboBox cmbBox)
        {
            DataTable dt = new DataTable();
            try {
                // The customer list comes from the customer database rather than the reference
                // database, sorted by name.
                squery = "SELECT CustomerName,CustomerID  FROM Customer_Info   ORDER BY CustomerName ASC ";
                dt = clsObjectClass.objclsCommon.FillDataTable(squery, clsObjectClass.objclmelvoLinVeriables.sMydocConnString);

                // A row with CustomerID 0 is inserted at index 0, so the combo gets a leading
                // "Select Customer" entry whose ID is 0.
                DataRow dr = dt.NewRow();
                dr["CustomerName"] = "Select Customer";
                dr["CustomerID"] = 0;
                dt.Rows.InsertAt(dr, 0);

                clsObjectClass.objclsCommon.BindComboBox(ref cmbBox, dt);

            }
            catch (Exception ex) {
                MelvaRo.Forms.frmMsgBox.Show("ClsProjectInfo: PopCustomerName " + ex.Message, MelvaRo.Forms.frmMsgBox.Buttons.OK, MelvaRo.Forms.frmMsgBox.Icons.Error);
                dt.Dispose();
                
            }
        }

        /// <summary>
        /// to pop market segments
        /// </summary>
        /// <param name="cmbBox"></param>
        public void PopMarketSeg(ref ComboBox cmbBox)
        {
            DataTable dt = new DataTable();
            try
            {
                // Uses the same language filter as PopUserLocation, but has no ORDER BY, so the
                // order is whatever the database returns.
                squery = " SELECT MarketSeg, MarketSegID FROM MarketSegment_Ref WHERE LanguageID = " + clsObjectClass.objclmelvoLinVeriables.G_LanguageID.ToString() + " OR LanguageID = -1 ";
                dt = clsObjectClass.objclsCommon.FillDataTable(squery, clsObjectClass.objclmelvoLinVeriables.sInputConnString);

                // Leading "Select.." entry with MarketSegID 0, matching the placeholder pattern in
                // PopCustomerName.
                DataRow dr = dt.NewRow();
                dr["MarketSeg"] = "Select..";
                dr["MarketSegID"] = 0;
                dt.Rows.InsertAt(dr, 0);

                clsObjectClass.objclsCommon.BindComboBox(ref cmbBox, dt);

            }
            catch (Exception ex)
            {
                dt.Dispose();
                MelvaRo.Forms.frmMsgBox.Show("ClsProjectInfo: PopMarketSeg " + ex.Message, MelvaRo.Forms.frmMsgBox.Buttons.OK, MelvaRo.Forms.frmMsgBox.Icons.Error);
                   }
        }

        /// <summary>
        /// to save the project data
        /// </summary>
        public void SaveProjectData()
        {

            try
            {
                // The form's GetData runs before any of its date pickers are read below.
                clsObjectClass.objfrmProjectInfo.GetData();
                // The en-US culture fixes the month abbreviation to English text regardless of the
                // machine's regional settings, so the saved date strings have the same shape on
                // every machine.
                System.Globalization.CultureInfo us = new System.Globalization.CultureInfo("en-US");
                // An unchecked picker yields the literal text null instead of a date, and
                // SaveProject tests for exactly that string.
                dtQuotationDt = clsObjectClass.objfrmProjectInfo.dtpQuotationDate.Checked == false ? "null" : (clsObjectClass.objfrmProjectInfo.dtpQuotationDate.Value.ToString("dd-MMM-yyyy", us));
                dtEstiAward = clsObjectClass.objfrmProjectInfo.dtpAwardDate.Checked == false ? "null" : (clsObjectClass.objfrmProjectInfo.dtpAwardDate.Value.ToString("dd-MMM-yyyy", us));
                dtBidClosingDt = clsObjectClass.objfrmProjectInfo.dtpBidClosingDate.Checked == false ? "null" : (clsObjectClass.objfrmProjectInfo.dtpBidClosingDate.Value.ToString("dd-MMM-yyyy", us));
                dtproject = DateTime.Today;
                
                // The value GetQueryValue returns for this query is converted to int and saved as
                // PrivilageID.
                string psquery = "SELECT PrivilegeID FROM Privilege_Ref";
                int PrivilageID = Convert.ToInt32(clsObjectClass.objclsCommon.GetQueryValue(psquery, clsObjectClass.objclmelvoLinVeriables.sInputConnString));
                
                // Recounts line items from LineIndex at save time. A failed count comes back as 0.
                sTotalItem = Convert.ToString(GetTotalItems());

                // SaveProject overwrites most of these arguments with values read from the form.
                // Only sTotalItem (when non-empty), the three date strings, the UP_ user values,
                // PrivilageID and the project date pass through as given.
                int retval = this.SaveProject(ProjectName, QuotationNo, dtQuotationDt, sVersion , PlantName, MarketSegment, sCustomMarketSeg, sTotalItem, Notes, CustomerRFQNo, dtEstiAward, dtBidClosingDt, ReqDelivery,CustomarID,CustomarName, Email, PhoneNumber, FaxNumber, Address, Country, otherCountry,Industry, Process, OtherIndustry, OtherProcess, UP_UserName, UP_CompanyName, UP_UserPhone, UP_UserEmail, UP_UserLocation, PrivilageID, dtproject.Date.ToString("dd-MMM-yyyy", us));
                // The flag is cleared only when ExecuteQuery reports a positive count. A -1
                // (validation failed or error) or 0 leaves G_bProjectInfoChanged as it was.
                if (retval > 0)
                {
                    melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_bProjectInfoChanged = false;
                }

            }
            catch (Exception ex)
            {
                MelvaRo.Forms.frmMsgBox.Show("ProjectInfo:SaveProjectData " + ex.Message, MelvaRo.Forms.frmMsgBox.Buttons.OK, MelvaRo.Forms.frmMsgBox.Icons.Error);
                  }

        }

        /// <summary>
        /// to save the project
        /// </summary>
        /// <param name="ProjectName"></param>
        /// <param name="QuotationNo"></param>
        /// <param name="QuotationDate"></param>
        /// <param name="Version"></param>
        /// <param name="PlantName"></param>
        /// <param name="MarketSegment"></param>
        /// <param name="TotalItem"></param>
        /// <param name="Notes"></param>
        /// <param name="CustomerRFQNo"></param>
        /// <param name="EstiAward"></param>
        /// <param name="BidClosingDt"></param>
        /// <param name="ReqDelivery"></param>
        /// <param name="CustomerName"></param>
        /// <param name="Email"></param>
        /// <param name="PhoneNumber"></param>
        /// <param name="FaxNumber"></param>
        /// <param name="Address"></param>
        /// <param name="Country"></param>
        /// <param name="Industry"></param>
        /// <param name="Process"></param>
        /// <param name="OtherProcess"></param>
        /// <returns></returns>
        /// <param name="OtherIndustry"></param>
        public int SaveProject(string ProjectName, string QuotationNo, string dtQuotationDt, string sVersion, string PlantName, int MarketSegment, string sCustomMarketSeg, string sTotalItem, string Notes, string CustomerRFQNo, string sEstAwdDt, string sBidClsingDt, int iReqDelivery, int CustomerID , string CustomerName, string Email, string PhoneNumber, string FaxNumber, string Address, int Country, string otherCountry, string Industry, string Process,string OtherProcess, string OtherIndustry, string UContactName, string UCompanyName, string Uphoneno, string UEmail, string ULocation, int iPrivilageId,string dtDate)
        {
            // Stays -1 when validation fails or the SQL throws; otherwise it takes the value
            // ExecuteQuery returns.
            int retValue = -1;
            // IsData runs before the form is read or validated, and its answer decides between
            // INSERT and UPDATE.
            bool Isdata = IsData();
            string squery = "";
         
            // Each text value is trimmed and has every single quote doubled, so O'Neil becomes
            // O''Neil and stays inside its quoted SQL literal. These form reads replace the
            // matching parameters.
            ProjectName = clsObjectClass.objfrmProjectInfo.txtProjectName.Text.Trim().Replace("'", "''");
            QuotationNo = clsObjectClass.objfrmProjectInfo.txtQuotationNo.Text.Trim().Replace("'", "''");
            
            // The version string comes from the main MDI window, not from the sVersion argument.
            sVersion = clsObjectClass.objMDIMain.GetVersion();
            PlantName = clsObjectClass.objfrmProjectInfo.txtPlantName.Text.Trim().Replace("'", "''");

            MarketSegment = Convert.ToInt32(clsObjectClass.objfrmProjectInfo.cboMarketSegment.SelectedValue);
            sCustomMarketSeg = clsObjectClass.objfrmProjectInfo.txtcustommarketsegment.Text.Trim().Replace("'", "''");
            // An empty count becomes 0 so that Convert.ToInt32 in the SQL builders gets a number.
            // A non-numeric string would throw there and be caught below.
            sTotalItem = sTotalItem == "" ? "0" : sTotalItem;
            Notes = (clsObjectClass.objfrmProjectInfo.txtNotes.Text.Trim().Replace("'", "''"));

              CustomerRFQNo = clsObjectClass.objfrmProjectInfo.txtCustomerRFQNo.Text.Trim().Replace("'", "''");
            

            // TryParse sets iReqDelivery to 0 when the text is blank or not an integer, so typing
            // abc saves 0.
            int.TryParse(clsObjectClass.objfrmProjectInfo.txtReqDelivery.Text.Trim(), out iReqDelivery);
      
            // The name is the combo's visible text, not trimmed, while the ID comes from its
            // SelectedValue.
            CustomerName = clsObjectClass.objfrmProjectInfo.cboCustomerName.Text.Replace("'", "''");
            CustomerID = Convert.ToInt32(clsObjectClass.objfrmProjectInfo.cboCustomerName.SelectedValue); 
            Email = clsObjectClass.objfrmProjectInfo.txtEmail.Text.Trim().Replace("'", "''");
            PhoneNumber = clsObjectClass.objfrmProjectInfo.txtPhoneNumber.Text.Trim().Replace("'", "''");
            FaxNumber = clsObjectClass.objfrmProjectInfo.txtFaxNumber.Text.Trim().Replace("'", "''");
            Address = clsObjectClass.objfrmProjectInfo.txtAddress.Text.Trim().Replace("'", "''");
            // Country is read from SelectedValue like MarketSegment, so the combo's placeholder or
            // empty selection decides what number is stored.
            Country = Convert.ToInt32(clsObjectClass.objfrmProjectInfo.cboCuntry.SelectedValue);
            otherCountry = clsObjectClass.objfrmProjectInfo.txtothercountry.Text.Trim().Replace("'", "''");
            Industry = Convert.ToString(clsObjectClass.objfrmProjectInfo.cboIndustry.SelectedValue).Replace("'", "''");
            // The user-profile values come from the parameters, not from the form; they are only
            // trimmed and quote-doubled here.
            UContactName = UContactName.Trim().Replace("'", "''");
            UCompanyName = UCompanyName.Trim().Replace("'", "''");
            Uphoneno = Uphoneno.Trim().Replace("'", "''");
            UEmail = UEmail.Trim().Replace("'", "''");
            ULocation = ULocation.Trim().Replace("'", "''");

            // When the industry combo sits on its first entry, Process is stored as the text 0
            // instead of the process combo's value.
            if (clsObjectClass.objfrmProjectInfo.cboIndustry.SelectedIndex != 0)
            {
                Process = Convert.ToString(clsObjectClass.objfrmProjectInfo.cboProcess.SelectedValue).Replace("'", "''");
            }
            else
            {
                Process = "0";
            }
            OtherIndustry = clsObjectClass.objfrmProjectInfo.txtOtherIndustry.Text.Trim().Replace("'", "''");
            OtherProcess = clsObjectClass.objfrmProjectInfo.txtOtherProcess.Text.Trim().Replace("'", "''");
            try
			{
                // Nothing is written if the form's validation fails, and retValue stays -1.
                if (clsObjectClass.objfrmProjectInfo.ValidateProjectInfoData())
                {
                    if (Isdata == false)
                    {
                        // Dates equal to null go in unquoted as SQL NULL. All other dates and text
                        // fields are wrapped in single quotes, and numbers are written bare.
                        // ULocation is stored in UP_UserCountry, which GetUserLocation reads back.
                        squery = "INSERT INTO Project_Info" +
                        "(ProjectName, QuotationNo, QuotationDate ,  Version, PlantName," +
                        "MarketSegment,CustomMarketSegment,  TotalItems,Notes ,CustomerRFQNo," +
                        "EstimatedAwardDate,  BidClosingDate, ReqDelivery, CustomerID,CustomerName,Email,  PhoneNumber,FaxNumber,Address,Country,OtherCountry,Industry,Process,OtherProcess,OtherIndustry,UP_UserName,UP_CompanyName,UP_UserPhone,UP_UserEmail,UP_UserCountry,PrivilageID,ProjectDate) " +
                        "VALUES('" + ProjectName + "'," +
                        " '" + QuotationNo + "'," + (dtQuotationDt == "null" ? "null" : ("'" + dtQuotationDt + "'")) + "," +
                        " '" + sVersion + "','" + PlantName + "', " +
                        MarketSegment.ToString() + " ,'" + sCustomMarketSeg + "', " +
                        " " + Convert.ToInt32(sTotalItem).ToString() +
                        ",'" + Notes + "','" + CustomerRFQNo + "'," +
                        "" + (sEstAwdDt == "null" ? "null" : ("'" + sEstAwdDt + "'")) + ","
                        + (sBidClsingDt == "null" ? "null" : ("'" + sBidClsingDt + "'")) + " ," +
                        iReqDelivery.ToString() + ", " + CustomerID.ToString() + ", " +
                        " '" + CustomerName + "','" + Email + "', " +
                        "'" + PhoneNumber + "','" + FaxNumber + "','" + Address + "', " +
                        Country.ToString() + ",'" + otherCountry + "','" + Industry + "','" + Process + "','" + OtherProcess + "','" + OtherIndustry + "','" + UContactName + "','" + UCompanyName + "','" + Uphoneno + "','" + UEmail +
                        "','" + ULocation + "'," + iPrivilageId.ToString() + ",'" + dtDate + "' )";
                    }
                    else
                    {
                        // The UPDATE has no WHERE clause, so it rewrites every row in
                        // Project_Info. Together with IsData counting all rows, this handles the
                        // table as one project record. ProjectDate is also tested against the null
                        // text here, unlike in the INSERT.
                        squery = "UPDATE Project_Info SET ProjectName = '" + ProjectName + "'," +
                        "  QuotationNo='" + QuotationNo + "',QuotationDate=" + (dtQuotationDt == "null" ? "null" : ("'" + dtQuotationDt + "'")) + "," +
                        "  Version='" + sVersion + "', PlantName = '" + PlantName + "'," +
                        "  MarketSegment=" + MarketSegment.ToString() + ",CustomMarketSegment='" + sCustomMarketSeg + "', " +
                        "  TotalItems =" + Convert.ToInt32(sTotalItem).ToString() + ",Notes ='" + Notes + "' ," +
                        "  CustomerRFQNo='" + CustomerRFQNo + "',EstimatedAwardDate=" + (sEstAwdDt == "null" ? "null" : ("'" + sEstAwdDt + "'")) + "," +
                        "  BidClosingDate=" + (sBidClsingDt == "null" ? "null" : ("'" + sBidClsingDt + "'")) + " ," +
                        "  ReqDelivery =" + iReqDelivery.ToString() + ", CustomerID= " + CustomerID.ToString() + ", CustomerName='" + CustomerName + "', " +
                        "  Email ='" + Email + "',PhoneNumber='" + PhoneNumber + "', " +
                        "  FaxNumber='" + FaxNumber + "',Address ='" + Address + "', " +
                        "  Country=" + Country.ToString() + ",OtherCountry='" + otherCountry + "',Industry='" + Industry + "',Process='" + Process + "',OtherProcess='" + OtherProcess +
                        "',OtherIndustry='" + OtherIndustry + "',UP_UserName='" + UContactName + "',UP_CompanyName='" + UCompanyName + "',UP_UserPhone='" + Uphoneno + "',UP_UserEmail='" + UEmail + "',UP_UserCountry='" + ULocation + "',PrivilageID =" + iPrivilageId.ToString() +
                        ",ProjectDate=" + (dtDate.ToString() == "null" ? "null" : ("'" + dtDate + "'"));
                    }
                    // Runs against the project database. The returned count is what
                    // SaveProjectData checks to clear its changed flag.
                    retValue = clsObjectClass.objclsCommon.ExecuteQuery(squery, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString);
                     }
			}
			catch (Exception ex)
			{
                // Builder or query errors are shown with an exclamation icon, and the method still
                // returns -1.
                MelvaRo.Forms.frmMsgBox.Show("ClsProjectInfo: SaveProject " + ex.Message, MelvaRo.Forms.frmMsgBox.Buttons.OK, MelvaRo.Forms.frmMsgBox.Icons.Exclamation);
			}
			finally
			{
                
			}

            return retValue;


        }
		
        /// <summary>
        /// to check for data
        /// </summary>
        /// <returns></returns>
        public bool IsData()
        {

            string squery = "";
            Int32 iRetValue = 0;
            try
            {
                // Counts all rows without a filter; any existing row makes SaveProject choose
                // UPDATE.
                squery = "SELECT COUNT(1) FROM Project_Info";
                iRetValue = Convert.ToInt32(clsObjectClass.objclsCommon.GetQueryValue(squery, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString));
                           }
            catch (Exception ex)
            {
                MelvaRo.Forms.frmMsgBox.Show("ClsProjectInfo:IsData " + ex.Message, MelvaRo.Forms.frmMsgBox.Buttons.OK, MelvaRo.Forms.frmMsgBox.Icons.Exclamation);
            }

            // A failed count leaves iRetValue at 0, so an error reads as an empty table and
            // SaveProject chooses INSERT.
            if (iRetValue > 0)
                return true;
            else
                return false;

        }
        /// <summary>
        /// set grid column captions and widths
        /// </summary>
        /// <param name="tdb"></param>
        /// <param name="sColCaption"></param>
        /// <param name="sColWidth"></param>
        /// <param name="sDataWidth"></param>
        public void setXArrayTdb(C1.Win.C1TrueDBGrid.C1TrueDBGrid tdb, string sColCaption, string sColWidth, string sDataWidth)
        {
            string[] arr = null;
            string[] warr = null;
            string[] darr = null;
            int i;

            try
            {
                // Captions, widths and data widths are parallel comma lists indexed by column. For
                // example, captions "Tag,Size", widths "8,0" and data widths "20" give column 0
                // caption Tag, width 80 and DataWidth 20. Column 1 gets caption Size and is
                // hidden, and it keeps its DataWidth because the third list has only one entry.
                if (!string.IsNullOrEmpty(sColCaption))
                {

                    arr = sColCaption.Split(new Char[] { ',' });
                    warr = sColWidth.Split(new Char[] { ',' });
                    darr = sDataWidth.Split(new Char[] { ',' });

                    for (i = 0; i < arr.Length; i++)
                    {
                        // Grid columns are addressed by position, so the grid needs at least as
                        // many columns as captions, and warr needs at least as many entries.
                        // Otherwise the indexer throws and the empty catch stops the loop there.
                        tdb.Columns[i].Caption = arr[i];
                        // Set vertical alignment to centered for all headings.
                        tdb.Splits[0].DisplayColumns[i].HeadingStyle.VerticalAlignment = C1.Win.C1TrueDBGrid.AlignVertEnum.Center;
                        // A width of exactly "0" hides the column. Any other entry is multiplied
                        // by 10, so "12" becomes 120.
                        if (warr[i] == "0")
                            tdb.Splits[0].DisplayColumns[i].Visible = false;
                        else
                            tdb.Splits[0].DisplayColumns[i].Width = Convert.ToInt32(warr[i]) * 10;
                        // The data-width list may be shorter than the captions. Missing, blank or
                        // zero entries leave the column's DataWidth unchanged.
                        if (i < darr.Length && darr[i].Trim().Length != 0)
                        {
                            if (Convert.ToInt32(darr[i].Trim()) != 0)
                            {
                                tdb.Columns[i].DataWidth = Convert.ToInt32(darr[i].Trim());
                            }
                        }

                    }

                    // The row height is set once after all columns are configured, and only when
                    // captions were given.
                    tdb.RowHeight = 17;
                }

                // Any exception in this block is swallowed by the empty catch below, leaving the
                // columns already configured as they are.
                Array.Clear(arr, 0, arr.Length);
                Array.Clear(warr, 0, warr.Length);
                Array.Clear(darr, 0, darr.Length);
              
            }
            catch (Exception ex)
            {
                
               
            }

        }


        /// <summary>
        /// update  for  total items
        /// </summary>
        /// <param name="sTotalItem"></param>
        public void SaveData( string sTotalItem)
        {
            string squery = "";
               // Sets TotalItems on every row of Project_Info. With no try block, a non-numeric
               // argument or a failing query throws to the caller.
               squery = "UPDATE Project_Info SET TotalItems = " + Convert.ToInt32(sTotalItem).ToString();

            clsObjectClass.objclsCommon.ExecuteQuery(squery,melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString);
        }

        /// <summary>
        /// get total items 
        /// </summary>
        /// <returns></returns>
        public int GetTotalItems()
        {
            Int32 iRetValue = 0;
            try
            {            
                // Keeps each LineIndex row whose Revision is the highest for its LineItemID, then
                // counts the distinct IDs. For example, rows (1, rev 0), (1, rev 1) and (2, rev 0)
                // keep (1, rev 1) and (2, rev 0), giving 2.
                squery = "SELECT Count(1) FROM (SELECT DISTINCT( rvtbl.LineItemID) FROM LineIndex rvtbl  WHERE rvtbl.Revision = (SELECT MAX(rt.Revision) FROM LineIndex rt WHERE rt.LineItemID = rvtbl.LineItemID))";
                iRetValue =Convert.ToInt32(clsObjectClass.objclsCommon.GetQueryValue(squery, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString)); 
                
            }
            catch (Exception ex)
            {

                MelvaRo.Forms.frmMsgBox.Show("ClsProjectInfo:GetTotalItems "+ ex.Message, MelvaRo.Forms.frmMsgBox.Buttons.OK, MelvaRo.Forms.frmMsgBox.Icons.Exclamation);
            }


            // Returns 0 if the query failed, after the message has been shown.
            return iRetValue;
        }
        /// <summary>
        /// logged UserContact name
        /// </summary>
        /// <returns></returns>
        public string GetUserContactName()
        {
            string squery = "";
            string sRetValue=string.Empty;

            try
            {
                // Reads UP_UserName from UserPreferences through the customer-database connection,
                // with no row filter. On any exception, the message is shown and the empty string
                // is returned.
                squery = "SELECT UP_UserName from UserPreferences";
                sRetValue = (clsObjectClass.objclsCommon.GetQueryValue(squery, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sMydocConnString)).ToString();
              
            }

            catch (Exception ex)
            {
                MelvaRo.Forms.frmMsgBox.Show("ClsProjectInfo: GetUserContactName " + ex.Message, MelvaRo.Forms.frmMsgBox.Buttons.OK, MelvaRo.Forms.frmMsgBox.Icons.Error);
            }

            return sRetValue;
        }
        /// <summary>
        /// to get user comapny name
        /// </summary>
        /// <returns></returns>
        public string GetUserCompanyName()
        {
            string squery = "";
            string sRetValue = string.Empty;

            try
            {
                // Same pattern as GetUserContactName, reading the UP_CompanyName column.
                squery = "SELECT UP_CompanyName from UserPreferences ";
                sRetValue = (clsObjectClass.objclsCommon.GetQueryValue(squery, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sMydocConnString)).ToString();
               
            }

            catch (Exception ex)
            {
                MelvaRo.Forms.frmMsgBox.Show("ClsProjectInfo: GetUserCompanyName " + ex.Message, MelvaRo.Forms.frmMsgBox.Buttons.OK, MelvaRo.Forms.frmMsgBox.Icons.Error);
            }

            return sRetValue;
        }

        /// <summary>
        /// to get userphone
        /// </summary>
        /// <returns></returns>
        public string GetUserPhone()
        {
            string squery = "";
            string sRetValue = string.Empty;

            try
            {
                // Same pattern, reading UP_UserPhone. The result is returned as text with no
                // number formatting.
                squery = "SELECT UP_UserPhone from UserPreferences ";
                sRetValue = (clsObjectClass.objclsCommon.GetQueryValue(squery, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sMydocConnString)).ToString();
               
            }

            catch (Exception ex)
            {
                MelvaRo.Forms.frmMsgBox.Show("ClsProjectInfo: GetUserPhone " + ex.Message, MelvaRo.Forms.frmMsgBox.Buttons.OK, MelvaRo.Forms.frmMsgBox.Icons.Error);
            }

            return sRetValue;
        }

        /// <summary>
        /// to get usear email
        /// </summary>
        /// <returns></returns>
        public string GetUserEmail()
        {
            string squery = "";
            string sRetValue = string.Empty;

            try
            {
                // Same pattern, reading UP_UserEmail.
                squery = "SELECT UP_UserEmail from UserPreferences ";
                sRetValue = (clsObjectClass.objclsCommon.GetQueryValue(squery, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sMydocConnString)).ToString();
               
            }

            catch (Exception ex)
            {
                MelvaRo.Forms.frmMsgBox.Show("ClsProjectInfo: GetUserEmail " + ex.Message, MelvaRo.Forms.frmMsgBox.Buttons.OK, MelvaRo.Forms.frmMsgBox.Icons.Error);
            }

            return sRetValue;
        }

        /// <summary>
        /// to get user location
        /// </summary>
        /// <returns></returns>
        public string GetUserLocation()
        {
            string squery = "";
            string sRetValue = string.Empty;
            try
            {
                // Reads UP_UserCountry, the column SaveProject fills from its location argument,
                // so this returns the location text stored there.
                squery = "SELECT UP_UserCountry from UserPreferences ";
                sRetValue = (clsObjectClass.objclsCommon.GetQueryValue(squery, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sMydocConnString)).ToString();
              
            }

            catch (Exception ex)
            {
                MelvaRo.Forms.frmMsgBox.Show("ClsProjectInfo: GetUserLocation " + ex.Message, MelvaRo.Forms.frmMsgBox.Buttons.OK, MelvaRo.Forms.frmMsgBox.Icons.Error);
            }

            return sRetValue;
        }
    }
}
