/*
 * Keeps a six-digit status string for the current line item, shows each digit as a coloured
 * indicator, and rolls the digits into one item status that sets the item's tree node image.
 * Saving walks every table in ValveConfigStore's GlobalDataSet: InsertData builds each table's
 * rows from the sizing screen's service row, the ticked factory notes, or store members found by
 * reflection through a column-to-member name map, and RevisionSave writes all of them in one OleDb
 * transaction, either over the current revision or as the next one. Loading runs the other way:
 * LoadLineItem reads the latest revision of each table into GlobalDataSet, hands the rows to the
 * screens and copies them back into store members with SetStoreValues. The tree's AfterSelect
 * handler and several menu openers call LeaveLineItem first, which offers a save and can stop the
 * move. Code that changes the tree itself sets bIsAssigningNode around the change so AfterSelect
 * ignores it.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using melvoLin;
using MelvaRo.Classes;
using MelvaRo.Forms;

namespace MelvaRo
{
    public partial class MDIMain : Form
    {
        #region Enums
        /// <summary>
        /// Sections of a line item. The value is the position of the section's digit in StatusChar
        /// ("0 1 1 1 1 1": sizing, actuator, accessories, item info, material, factory notes).
        /// </summary>
        public enum EnumSetImageFor
        {
            /// <summary>
            /// Each value is an index into the six parts of StatusChar: SetImageStatus casts the
            /// section to int to pick the part, and setImagefromStatus casts the part's position
            /// back to a section, so reordering these values changes which digit a section writes.
            /// </summary>
            SizeSelection = 0, Actuator = 1, Accessories = 2, ItemInfo = 3, Matrial = 4, FactoryNotes = 5
        }

        /// <summary>
        /// Actuator types that need no actuator sizing (compared with the actuator type ids).
        /// </summary>
        public enum enumSetImageFor
        {
            Quaterturn = 100,
            NonActuated = 101
        }

        public enum enumHasSeat
        {
            No = 0
        }
        #endregion

        #region Data Members
        // Empty tables named after the project tables; MDIMain_Load names them and loads them.
        public DataTable[] TableArray = new DataTable[8];
        public DataTable dtLineItemStatus = new DataTable();
        public static bool bIsActMastHigher = false;
        /// <summary>
        /// Set to false by the line item compare menu and to true by the revision compare menu just
        /// before a new frmCompare is shown; being static, it keeps the last choice.
        /// </summary>
        public static bool IsRevisionCompare = false;
        public static Image bckImage;
        public static DataTable dtFirst;
        public static DataTable dtSecond;
        public bool bIsFromImport = false;
        /// <summary>
        /// Raised only while SetMDISIZEValueFromDataBase writes its values and lowered after its
        /// catch, so it is cleared even when a value throws.
        /// </summary>
        public bool bIsFromOpeningUom = false;
        public bool bIsVersionChanged = false;
        string spreviousbrand = string.Empty;
        string MenuStripItem = string.Empty;
        string sAllowSpl = string.Empty;
        int curr_spitterDist = 0;
        bool IsChangeCancel = false;
        bool bIsFromBrandCombo = false;
        bool IsNewProjectCreated = false;
        bool IsNewItemAdded = false;
        bool IsConfigurationSaved = false;
        bool IsToBeSaved = false;
        /// <summary>
        /// Raised around every change the code makes to the tree (clearing, reselecting, removing a
        /// node) so tvw_ProjInfo_AfterSelect returns at once instead of loading or leaving an item.
        /// </summary>
        bool bIsAssigningNode = false;
        /// <summary>
        /// Chooses the target of AddColumnForTable: the library when true, the project upgrade
        /// otherwise.
        /// </summary>
        bool bIsforDefaultTemplte = false;
        /// <summary>
        /// True only inside copyToLibraryToolStripMenuItem_Click; while set, GetLineItemStatus asks
        /// the library database instead of the project.
        /// </summary>
        bool bIsCopyToLib = false;
        bool checkmaterial = false;
        #endregion

        #region Status Images
        /// <summary>
        /// Status digit to indicator: 0 red (not valid), 1 green (valid), 2 yellow (custom).
        /// </summary>
        public Image getStatusImage(char cStatus)
        {
            // Only the three digits StatusChar uses have an image; any other character falls
            // through to null, which clears the image of the label it is given.
            switch (cStatus)
            {
                case '0': return MelvaRo.Properties.Resources.Ind_red;
                case '1': return MelvaRo.Properties.Resources.Ind_green;
                case '2': return MelvaRo.Properties.Resources.Ind_yellow;
            }
            return null;
        }

        /// <summary>
        /// Records the status of one section in StatusChar, shows it beside the section's link and
        /// gives the current line item node the status of the whole item.
        /// </summary>
        public void SetImageStatus(EnumSetImageFor eSection, int iStatus)
        {
            try
            {
                // The "" prefix turns a null StatusChar into empty text so Split cannot throw;
                // empty text splits into one part, which the length check below then replaces.
                string[] arrStatus = ("" + clmelvoLinVeriables.objclmelvoLinVariables.StatusChar).Split(' ');
                // Any status with fewer than six parts is replaced by the new-item default before
                // the section is written, so earlier digits of a short string are lost; for
                // example "1 1" becomes "0 1 1 1 1 1" and then gets this section's digit.
                if (arrStatus.Length < 6)
                    arrStatus = "0 1 1 1 1 1".Split(' ');
                // The section's digit is written in place and the parts are joined back with
                // single spaces, so any parts after the sixth survive the Join.
                arrStatus[(int)eSection] = iStatus.ToString();
                clmelvoLinVeriables.objclmelvoLinVariables.StatusChar = string.Join(" ", arrStatus);

                // The indicator is chosen by the first character of the status number's text.
                Image imgStatus = getStatusImage(iStatus.ToString()[0]);
                // Only sizing, actuator and accessories have link labels here; item info, material
                // and factory notes change StatusChar and the tree node image but show no
                // indicator.
                if (eSection == EnumSetImageFor.SizeSelection) ss_llbl.Image = imgStatus;
                else if (eSection == EnumSetImageFor.Actuator) Act_llbl.Image = imgStatus;
                else if (eSection == EnumSetImageFor.Accessories) acc_llbl.Image = imgStatus;

                // The whole-item status is recomputed from the updated string on every call, so a
                // single section turning 0 makes the item not valid at once.
                ValveConfigStore.Instance().ConfigStatus = InvalidateLineItem();
                // Item nodes are found by Name, which RecreateTree and ChangeLineItemName set to
                // the trimmed description; when no node has that name the tree is left unchanged.
                TreeNode tnItem = tvw_ProjInfo.Nodes[0].Nodes[("" + ValveConfigStore.Instance().LineItemDescription).Trim()];
                if (tnItem != null)
                {
                    // Item images are offset by one because RefreshTree gives the project node
                    // index 0; whole-item status 0, 1 and 2 show images 1, 2 and 3.
                    tnItem.ImageIndex = ValveConfigStore.Instance().ConfigStatus + 1;
                    tnItem.SelectedImageIndex = ValveConfigStore.Instance().ConfigStatus + 1;
                }
            }
            catch (Exception ex)
            {
                // The error is shown and not rethrown, so the caller carries on with whatever
                // StatusChar was written before the failure.
                frmMsgBox.Show("frmMDIMain : SetImageStatus -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        /// <summary>
        /// Stores the enum's numeric value as the digit, so the image is picked by that value's
        /// first character as in the int overload.
        /// </summary>
        public void SetImageStatus(EnumSetImageFor eSection, EnumStatus eStatus) { SetImageStatus(eSection, (int)eStatus); }

        /// <summary>
        /// Shows every section of a saved StatusChars string.
        /// </summary>
        public void setImagefromStatus(string sStatus)
        {
            // Null becomes empty text; parts that are not numbers, such as blanks from a double
            // space, are skipped, and at most six parts are read, so a shorter string updates only
            // the sections it names.
            string[] arrStatus = ("" + sStatus).Split(' ');
            for (int i = 0; i < arrStatus.Length && i < 6; i++)
            {
                int iStatus;
                // Each accepted part goes through SetImageStatus, which re-reads and rewrites
                // StatusChar, so the sections are written one after another into the same string.
                if (int.TryParse(arrStatus[i], out iStatus))
                    SetImageStatus((EnumSetImageFor)i, iStatus);
            }
        }

        /// <summary>
        /// A new line item: nothing sized yet, every other section valid.
        /// </summary>
        public void SetDefaultImages()
        {
            // StatusChar is set first so that each SetImageStatus call finds six parts and writes
            // back the same digit, redrawing every indicator and the tree node from one string.
            clmelvoLinVeriables.objclmelvoLinVariables.StatusChar = "0 1 1 1 1 1";
            setImagefromStatus(clmelvoLinVeriables.objclmelvoLinVariables.StatusChar);
        }

        /// <summary>
        /// Status of the whole line item (LineIndex.ConfigStatus): 0 when a section is not valid,
        /// else 2 when a section is custom, else 1.
        /// </summary>
        public int InvalidateLineItem()
        {
            // Searches the whole string, so order does not matter: "1 1 2 1 1 1" gives 2, "0 1 2 1
            // 1 1" gives 0 because not valid outranks custom, and empty or null text gives 0.
            string sStatus = "" + clmelvoLinVeriables.objclmelvoLinVariables.StatusChar;
            if (sStatus.Trim() == string.Empty || sStatus.Contains("0")) return 0;
            return sStatus.Contains("2") ? 2 : 1;
        }

        /// <summary>
        /// Only the factory notes digit changes; that section has no label here, so the visible
        /// effect is the recomputed tree node image.
        /// </summary>
        public void SetFactNotesInvalid()
        {
            SetImageStatus(EnumSetImageFor.FactoryNotes, EnumStatus.Invalid);
        }
        #endregion

        #region Links, Menus and Item Controls
        private void BoldLinkLable(LinkLabel lnkCurrent)
        {
            // A new font is built for each of the three labels from its own current font, bold
            // only for the given label; a label outside this list leaves all three regular.
            foreach (LinkLabel lnk in new LinkLabel[] { ss_llbl, Act_llbl, acc_llbl })
                lnk.Font = new Font(lnk.Font, lnk == lnkCurrent ? FontStyle.Bold : FontStyle.Regular);
        }

        public void BoldSSLinkLable() { BoldLinkLable(ss_llbl); }

        public void BoldActLinkLable() { BoldLinkLable(Act_llbl); }

        public void BoldAccLinkLable() { BoldLinkLable(acc_llbl); }

        /// <summary>
        /// Enabling and disabling always act on the same three labels, through SetLinkLables.
        /// </summary>
        public void EnableLinkLables() { SetLinkLables(true); }

        public void DisableLinkLables() { SetLinkLables(false); }

        private void SetLinkLables(bool bEnabled)
        {
            ss_llbl.Enabled = bEnabled;
            Act_llbl.Enabled = bEnabled;
            acc_llbl.Enabled = bEnabled;
        }

        /// <summary>
        /// A custom actuator item has only its actuator page.
        /// </summary>
        public void CustomActuatorLinkLables()
        {
            // Only the labels change; StatusChar and the section indicators keep what they had.
            ss_llbl.Enabled = false;
            acc_llbl.Enabled = false;
            Act_llbl.Enabled = true;
            BoldActLinkLable();
        }

        public void EnableItemMenus() { SetItemMenus(true); }

        public void DisableItemMenus() { SetItemMenus(false); }

        private void SetItemMenus(bool bEnabled)
        {
            // The flow curve, custom flow curve and spec sheet menu items are switched together as
            // one group.
            flowCurveToolStripMenuItem.Enabled = bEnabled;
            CustomFlowCurveTSMI.Enabled = bEnabled;
            specSheetToolStripMenuItem.Enabled = bEnabled;
        }

        /// <summary>
        /// The panel is enabled or disabled as a whole, and WinForms applies that to every control
        /// inside it.
        /// </summary>
        public void EnableItemControls() { cpnl_itemsett.Enabled = true; }

        public void DisableItemControls() { cpnl_itemsett.Enabled = false; }

        public void ChangeCalculationtype()
        {
            // Returns to the first calculation type only when the combo is bound and has items;
            // RevisionSave writes nothing after a Yes unless the bound combo is on that first
            // entry.
            if (cboCalculationType.DataSource != null && cboCalculationType.Items.Count > 0)
                cboCalculationType.SelectedIndex = 0;
        }

        /// <summary>
        /// Shows the saved allowable noise level and passes the opening limits to the sizing
        /// screen, without recalculating.
        /// </summary>
        public void SetMDISIZEValueFromDataBase(string sAllowableSpl, string sMaxOpening, string sMinOpening)
        {
            try
            {
                bIsFromOpeningUom = true;
                txtAllowableSPL.Text = sAllowableSpl;
                double dValue;
                // double.TryParse uses the current culture here; an opening value that does not
                // parse is skipped and the sizing screen keeps its earlier value.
                if (double.TryParse(sMaxOpening, out dValue))
                    clsObjectClass.objfrmSizingSelection.saveMDIValue("MaxOpening", dValue);
                if (double.TryParse(sMinOpening, out dValue))
                    clsObjectClass.objfrmSizingSelection.saveMDIValue("MinOpening", dValue);
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmMDIMain : SetMDISIZEValueFromDataBase -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            bIsFromOpeningUom = false;
        }

        private void OnFormLoad()
        {
            // The default status is written before the links and menus are enabled, so a new
            // window starts with sizing shown as not valid and every other section valid.
            SetDefaultImages();
            EnableLinkLables();
            EnableItemMenus();
        }
        #endregion

        #region Checks
        /// <summary>
        /// True when the current line item is saved in the project.
        /// </summary>
        public bool GetLineItemStatus()
        {
            try
            {
                // Counts LineIndex rows for the current id in the project, or in the library while
                // bIsCopyToLib is set; any error, such as a missing file, gives false, so
                // LeaveLineItem then treats the item as never saved.
                return Convert.ToInt32(GetValue("SELECT COUNT(*) FROM LineIndex WHERE LineItemID = ?", bIsCopyToLib ? clmelvoLinVeriables.objclmelvoLinVariables.sDefaultTempConnString : clmelvoLinVeriables.objclmelvoLinVariables.sTempConnString, ValveConfigStore.Instance().CurrentLineItem)) > 0;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Highest saved revision of the current line item (0 when it is not saved).
        /// </summary>
        public int GetMaxRevision()
        {
            try
            {
                // MAX over no rows gives DBNull, so an item never saved gives 0 and its first
                // revision save numbers it 1; any error also gives 0.
                object oRev = GetValue("SELECT MAX(Revision) FROM LineIndex WHERE LineItemID = ?", clmelvoLinVeriables.objclmelvoLinVariables.sTempConnString, ValveConfigStore.Instance().CurrentLineItem);
                return oRev == null || oRev == DBNull.Value ? 0 : Convert.ToInt32(oRev);
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Without messages: there is a project file to save into.
        /// </summary>
        public bool CheckBeforeSaving2()
        {
            // Both a path and an existing file on disk are needed; an empty path or a deleted file
            // gives false.
            string sPath = clmelvoLinVeriables.objclmelvoLinVariables.sProjectFilePath;
            return !string.IsNullOrEmpty(sPath) && File.Exists(sPath);
        }

        /// <summary>
        /// With messages: a project file and no blank custom fields on the item's screens.
        /// </summary>
        public bool CheckBeforeSaving()
        {
            // The checks run in order and stop at the first failure, so later screens are not
            // checked once an earlier one returns false.
            if (!CheckBeforeSaving2())
            {
                frmMsgBox.Show("", frmMsgBox.Buttons.OK, frmMsgBox.MsgFor.FilePath);
                return false;
            }
            if (!clsObjectClass.objfrmSizingSelection.CheakCustom()) return false;
            if (!IsMaterialValid()) return false;
            return clsObjectClass.objfrmItemInfo.CheckCustomItemInfo();
        }

        private bool IsMaterialValid()
        {
            // Brands 101 and 102 each use their own custom material check on the material screen;
            // every other brand passes.
            if (ValveConfigStore.Instance().BrandID == 101) return clsObjectClass.objfrmMaterial.CustomMaterial();
            if (ValveConfigStore.Instance().BrandID == 102) return clsObjectClass.objfrmMaterial.checkCalrivanCustomValue();
            return true;
        }

        /// <summary>
        /// Before the Project menu opens (the page's own leave check follows): a project is open.
        /// </summary>
        private bool IsOtherFormsValid()
        {
            // Only the project file check runs here.
            return CheckBeforeSaving2();
        }
        #endregion

        #region Save
        /// <summary>
        /// Column list of a table; "*" for a table that has no columns yet.
        /// </summary>
        public string GetColumns(DataTable dtTable)
        {
            // A table with no columns gives "*"; otherwise the same comma list GetFields builds.
            return dtTable.Columns.Count == 0 ? "*" : GetFields(dtTable);
        }

        public string GetFields(DataTable dtTable)
        {
            // Names are joined in the table's column order without brackets or quotes, the same
            // order getValues uses, so both must be taken from the same table; columns LineItemID,
            // Revision, Rank give "LineItemID,Revision,Rank".
            string[] arrFields = new string[dtTable.Columns.Count];
            for (int i = 0; i < dtTable.Columns.Count; i++)
                arrFields[i] = dtTable.Columns[i].ColumnName;
            return string.Join(",", arrFields);
        }

        /// <summary>
        /// The first row of the table as SQL values in column order, with iLineItemID as its
        /// LineItemID.
        /// </summary>
        public string getValues(DataTable dtTable, int iLineItemID)
        {
            // Only the first row is read, which is why callers clone the table and import one row
            // at a time; a table with no rows throws here.
            DataRow dr = dtTable.Rows[0];
            string[] arrValues = new string[dtTable.Columns.Count];
            for (int i = 0; i < dtTable.Columns.Count; i++)
            {
                // The LineItemID column takes the given id whatever the row holds, which lets
                // RetriveGraphFromDefault write copied rows under a new id.
                object oValue = dtTable.Columns[i].ColumnName.Equals("LineItemID", StringComparison.OrdinalIgnoreCase) ? iLineItemID : dr[i];
                // Values become SQL literals: null gives NULL, bool gives true or false, a date is
                // written invariantly between # signs, text, Guid and char go in single quotes
                // with quotes doubled (it's becomes 'it''s'), and numbers use the invariant
                // culture, so 1.5 keeps its dot in any locale.
                if (oValue == null || oValue == DBNull.Value)
                    arrValues[i] = "NULL";
                else if (oValue is bool)
                    arrValues[i] = (bool)oValue ? "true" : "false";
                else if (oValue is DateTime)
                    arrValues[i] = "#" + ((DateTime)oValue).ToString("MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture) + "#";
                else if (oValue is string || oValue is Guid || oValue is char)
                    arrValues[i] = "'" + oValue.ToString().Replace("'", "''") + "'";
                else
                    arrValues[i] = Convert.ToString(oValue, CultureInfo.InvariantCulture);
            }
            return string.Join(",", arrValues);
        }

        /// <summary>
        /// Fills a project table with the current line item's rows: LineIndex from the item's
        /// place in the tree, SERVICECONDITION from the sizing screen's row, ItemFactoryNotes
        /// from the ticked notes, and the other tables from the ValveConfigStore values named
        /// like their columns.
        /// </summary>
        private void InsertData(DataTable dtTable)
        {
            // Factory notes give one row per row of the store's dtFactoryNotes; NewItemRow fills
            // the id, revision and any store members first, then the five note columns are
            // overwritten from the note.
            if (dtTable.TableName == "ItemFactoryNotes")
            {
                foreach (DataRow drNote in ValveConfigStore.Instance().dtFactoryNotes.Rows)
                {
                    DataRow dr = NewItemRow(dtTable, null);
                    SetColumn(dr, "FactNotesID", drNote["TitleID"]);
                    SetColumn(dr, "GroupID", drNote["groupID"]);
                    SetColumn(dr, "Title", drNote["Title"]);
                    SetColumn(dr, "Description", drNote["Description"]);
                    SetColumn(dr, "Remarks", drNote["Remarksv"]);
                    // Notes whose TitleID is above 131 are saved with IsCustomFactory true, the
                    // rest false.
                    SetColumn(dr, "IsCustomFactory", Convert.ToInt32(drNote["TitleID"]) > 131);
                    dtTable.Rows.Add(dr);
                }
                // Returns here so no extra single row is added to the notes table.
                return;
            }
            DataTable dtService = clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition;
            // Only SERVICECONDITION copies from the sizing screen's row; when that row is missing,
            // or for any other table, drSource is null and NewItemRow reads store members instead.
            DataRow drSource = dtTable.TableName.Equals("SERVICECONDITION", StringComparison.OrdinalIgnoreCase) && dtService != null && dtService.Rows.Count > 0 ? dtService.Rows[0] : null;
            DataRow drNew = NewItemRow(dtTable, drSource);
            if (dtTable.TableName == "LineIndex")
            {
                int iQuantity;
                // LineIndex columns overwritten after NewItemRow: the status string, the
                // whole-item status, the quantity (text that is not a whole number, such as "" or
                // "2.5", saves 1) and the version.
                SetColumn(drNew, "StatusChars", clmelvoLinVeriables.objclmelvoLinVariables.StatusChar);
                SetColumn(drNew, "ConfigStatus", InvalidateLineItem());
                SetColumn(drNew, "Quantity", int.TryParse(txtQuatity.Text, out iQuantity) ? iQuantity : 1);
                SetColumn(drNew, "Version", GetVersion());
            }
            // Every table other than ItemFactoryNotes gets exactly one row per call.
            dtTable.Rows.Add(drNew);
        }

        // Store members whose names differ from the project columns they are saved in.
        static readonly string[,] arrStoreNames = {
            { "ValveModelID", "ValveSeriesID" }, { "ValveSizeID", "ValveSize" }, { "EndConnectionID", "EndConnID" }, { "CustomFlangeConn", "CustomFlangeConnection" },
            { "FlowCharacteristicsID", "FlowCharacteristicID" }, { "EquipmentLocation", "EquipmentLocationID" },
            { "AreaClassification", "AreaClassificationID" }, { "CustomAreaClassification", "CustomAreaClassifcation" },
            // Actuator
            { "ActAvailActuatorTorque", "ActAvailableTorque" }, { "ActAvailAirSupply", "ActAvailableAirSupply" }, { "ActManualOverrideID", "ActManualOverideID" },
            { "ActManufacturerID", "ActActuatorManufacturerID" }, { "ActMCU", "ActMCUID" }, { "ActNoOfSpringID", "ActSpringNoID" }, { "ActPortType", "ActPortTypeID" },
            { "ActSeatMaterial", "ActSeatMaterialID" }, { "ActService", "ActServiceID" }, { "ActValveModel", "ActValveSeries" }, { "ActValveSize", "ActValveSizeID" },
            { "CustomActOrie", "CustomActOri" }, { "CustomManualOverride", "CustomManOverRide" }, { "CustomMaxAllowPress", "CustomMaxAllowPressure" },
            // Accessory
            { "EnclosureID_LmtSwitch", "EnclosureID_LmtSw" }, { "Enclosure_TorqueLmtSw", "EnclosureID_TorqueLmtSw" }, { "VolumeBooster_Pstnr", "VolumeBoosterID_Pstnr" },
            { "CustomCharacteristicID_Pstnr", "CharacteristicCustom_Pstnr" }, { "CustomConnection_Airset", "ConnectionCustom_Airset" }, { "CustomContactsID_LmtSw", "ContactsCustom_LmtSw" },
            { "CustomEnclosureID_Pstnr", "EnclosureCustom_Pstnr" }, { "CustomEnclosureID_Slnd", "EnclosureCustom_Slnd" }, { "CustomEnclosure_LmtSwitch", "EnclosureCustom_LmtSw" },
            { "CustomEnclosure_TorqueLmtSw", "EnclosureCustom_TorqueLmtSw" }, { "CustomFilter_AirSet", "FilterCustom_Airset" }, { "CustomInputCtrlSgnlID_Pstnr", "InputCtrlSgnlCustom_Pstnr" },
            { "CustomRangeID_Airset", "RangeCustom_Airset" }, { "CustomRatingID_LmtSw", "RatingCustom_LmtSw" }, { "CustomRatingID_TorqueLmtSw", "RatingCustom_TorqueLmtSw" },
            { "CustomSwitchesID_TorqueLmtSw", "SwitchesCustom_TorqueLmtSw" }, { "CustomSwitchTypeID_PosInd", "SwitchTypeCustom_PosInd" }, { "CustomTypeID_LmtSw", "TypeCustom_LmtSw" },
            { "CustomVoltageID_DCS", "VoltageCustom_DCS" }, { "CustomVoltageID_Slnd", "VoltageCustom_Slnd" }, { "CustomMfgAndModelID_Airset", "MfgAndModelCustom_Airset" },
            { "CustomMfgAndModelID_CtrlStn", "MfgAndModelCustom_CtrlStn" }, { "CustomMfgAndModelID_DCS", "MfgAndModelCustom_DCS" }, { "CustomMfgAndModelID_Heater", "MfgAndModelCustom_Heater" },
            { "CustomMfgAndModelID_LkupValve", "MfgAndModelCustom_LkupValve" }, { "CustomMfgAndModelID_LmtSw", "MfgAndModelCustom_LmtSw" }, { "CustomMfgAndModelID_PosInd", "MfgAndModelCustom_PosInd" },
            { "CustomMfgAndModelID_Pstnr", "MfgAndModelCustom_Pstnr" }, { "CustomMfgAndModelID_Slnd", "MfgAndModelCustom_Slnd" }, { "CustomMfgAndModelID_TorqueLmtSw", "MfgAndModelCustom_TorqueLmtSw" },
            { "CustomMfgAndModelID_VolBstr", "MfgAndModelCustom_VolBstr" }, { "CustomMfgAndModelID_VolTank", "MfgAndModelCustom_VolTank" } };

        /// <summary>
        /// Builds a row for every column of the table; id and revision come from the store, other
        /// columns from the source row when given, else from the store member mapped by StoreName.
        /// </summary>
        private DataRow NewItemRow(DataTable dtTable, DataRow drSource)
        {
            DataRow dr = dtTable.NewRow();
            ValveConfigStore objStore = ValveConfigStore.Instance();
            foreach (DataColumn dc in dtTable.Columns)
            {
                string sName = dc.ColumnName;
                object oValue = null;
                // The id and revision are matched first, so a source row's own LineItemID or
                // Revision never reaches the new row.
                if (sName.Equals("LineItemID", StringComparison.OrdinalIgnoreCase)) oValue = objStore.CurrentLineItem;
                else if (sName.Equals("Revision", StringComparison.OrdinalIgnoreCase)) oValue = objStore.Revision;
                else if (drSource != null)
                {
                    // A column the source row does not have stays null, which SetColumn turns into
                    // 0, false or empty text.
                    if (drSource.Table.Columns.Contains(sName)) oValue = drSource[sName];
                }
                else
                    oValue = GetStoreValue(objStore, StoreName(sName));
                // Every value goes through SetColumn, so types are converted to the column's type
                // and failures become defaults instead of exceptions.
                SetColumn(dr, dc.ColumnName, oValue);
            }
            return dr;
        }

        /// <summary>The ValveConfigStore member that a project column is saved from.</summary>
        private static string StoreName(string sColumn)
        {
            // A case-insensitive linear search over the first column of the map; a column not
            // listed maps to itself, so "ValveSizeID" gives "ValveSize" and "Rank" gives "Rank".
            for (int i = 0; i < arrStoreNames.GetLength(0); i++)
                if (arrStoreNames[i, 0].Equals(sColumn, StringComparison.OrdinalIgnoreCase)) return arrStoreNames[i, 1];
            return sColumn;
        }

        private static object GetStoreValue(ValveConfigStore objStore, string sName)
        {
            // Names are matched ignoring case; a readable property without index parameters is
            // tried before a field, and when neither exists the value is null, which SetColumn
            // turns into a default.
            const BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase;
            PropertyInfo pi = typeof(ValveConfigStore).GetProperty(sName, flags);
            if (pi != null && pi.CanRead && pi.GetIndexParameters().Length == 0) return pi.GetValue(objStore, null);
            FieldInfo fi = typeof(ValveConfigStore).GetField(sName, flags);
            return fi != null ? fi.GetValue(objStore) : null;
        }

        /// <summary>
        /// Puts the loaded item's row of each named table into the ValveConfigStore members that
        /// NewItemRow saves it from, so a page that is not visited saves what was loaded; with
        /// bReset (a new item) the members go back to 0, false or empty text instead.
        /// </summary>
        private void SetStoreValues(bool bReset, params string[] arrTables)
        {
            // Only fields are written here, while GetStoreValue also reads properties, so a column
            // saved from a property is not restored by this method.
            const BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase;
            ValveConfigStore objStore = ValveConfigStore.Instance();
            foreach (string sTable in arrTables)
            {
                DataTable dtTable = objStore.GlobalDataSet.Tables[sTable];
                // When loading, a table that is missing or has no rows is skipped and its members
                // keep their values; with bReset an empty table still clears every member matching
                // its columns.
                if (dtTable == null || (!bReset && dtTable.Rows.Count == 0)) continue;
                foreach (DataColumn dc in dtTable.Columns)
                {
                    // The id and revision are left alone here; saving takes them from
                    // CurrentLineItem and Revision instead.
                    if (dc.ColumnName.Equals("LineItemID", StringComparison.OrdinalIgnoreCase) || dc.ColumnName.Equals("Revision", StringComparison.OrdinalIgnoreCase)) continue;
                    FieldInfo fi = typeof(ValveConfigStore).GetField(StoreName(dc.ColumnName), flags);
                    if (fi == null) continue;
                    // With bReset every value counts as DBNull, which becomes empty text for
                    // strings, the zero value for value types (0 or false) and null for other
                    // types.
                    object oValue = bReset ? DBNull.Value : dtTable.Rows[0][dc];
                    if (oValue == DBNull.Value)
                        oValue = fi.FieldType == typeof(string) ? string.Empty : fi.FieldType.IsValueType ? Activator.CreateInstance(fi.FieldType) : null;
                    // A value that does not convert to the field's type is dropped silently and
                    // that field keeps its previous value.
                    try { fi.SetValue(objStore, Convert.ChangeType(oValue, fi.FieldType, CultureInfo.InvariantCulture)); }
                    catch (Exception) { }
                }
            }
        }

        /// <summary>
        /// Sets a column when the table has it, converting to the column's type; a value that is
        /// missing or does not convert gives 0, false or empty text.
        /// </summary>
        private static void SetColumn(DataRow dr, string sColumn, object oValue)
        {
            // A column the table lacks is ignored, which lets InsertData set LineIndex columns
            // without checking which table it holds.
            if (!dr.Table.Columns.Contains(sColumn)) return;
            Type tColumn = dr.Table.Columns[sColumn].DataType;
            try
            {
                // Null, DBNull and empty text for a column that is not text all jump to the
                // defaults in the catch.
                if (oValue == null || oValue == DBNull.Value || (oValue is string && (string)oValue == string.Empty && tColumn != typeof(string)))
                    throw new InvalidCastException();
                // Text for a date column is parsed with the invariant culture; every other value
                // goes through Convert.ChangeType invariantly, so "3.5" into a double column gives
                // 3.5 in any locale.
                dr[sColumn] = tColumn == typeof(DateTime) && oValue is string ? DateTime.Parse((string)oValue, CultureInfo.InvariantCulture) : Convert.ChangeType(oValue, tColumn, CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                // Defaults on failure: a text column gets the value's text or empty text, bool
                // gets false, a date gets DBNull, and other types get 0, except that DBNull stays
                // DBNull; so "" into Int32 gives 0 and "abc" into Double gives 0.
                if (tColumn == typeof(string)) dr[sColumn] = oValue == null || oValue == DBNull.Value ? string.Empty : oValue.ToString();
                else if (tColumn == typeof(bool)) dr[sColumn] = false;
                else if (tColumn == typeof(DateTime)) dr[sColumn] = DBNull.Value;
                else dr[sColumn] = oValue == DBNull.Value ? DBNull.Value : Convert.ChangeType(0, tColumn);
            }
        }

        /// <summary>
        /// Factory notes of the current line item into the ItemFactoryNotes table.
        /// </summary>
        public void SaveFactoryNotes()
        {
            // Rows are added to whatever the table already holds; RevisionSave clears each table
            // before its InsertData, this method does not.
            InsertData(ValveConfigStore.Instance().GlobalDataSet.Tables["ItemFactoryNotes"]);
        }

        /// <summary>
        /// The line item's name: "#rank-[revision]" and its description when it has one.
        /// </summary>
        private void ChangeLineItemName()
        {
            // The node is found by its old name before renaming; rank 3, revision 2 and ItemDesc
            // "Inlet" give "#3-[2] Inlet", and an empty ItemDesc gives "#3-[2]".
            string sOldName = ("" + ValveConfigStore.Instance().LineItemDescription).Trim();
            string sNewName = "#" + ValveConfigStore.Instance().Rank + "-[" + ValveConfigStore.Instance().Revision + "]";
            if (!string.IsNullOrEmpty(ValveConfigStore.Instance().ItemDesc))
                sNewName += " " + ValveConfigStore.Instance().ItemDesc.Trim();
            TreeNode tnItem = tvw_ProjInfo.Nodes[0].Nodes[sOldName];
            if (tnItem != null)
            {
                tnItem.Text = sNewName;
                // Text and Name are both changed, and the store's description and sPriviousNode
                // take the same value, so later lookups by description find the renamed node.
                tnItem.Name = sNewName;
            }
            ValveConfigStore.Instance().LineItemDescription = sNewName;
            sPriviousNode = sNewName;
        }

        /// <summary>
        /// Asks to save a line item that is already saved. Yes saves it, as a new revision when
        /// "Save as Revision" is ticked, else over its current revision; No leaves it; Cancel
        /// stops the caller.
        /// </summary>
        public void RevisionSave()
        {
            // The node is read only to show its text in the question; without a node the stored
            // description is shown.
            TreeNode tnItem = tvw_ProjInfo.Nodes[0].Nodes[("" + ValveConfigStore.Instance().LineItemDescription).Trim()];
            msgRevisionResult = frmMsgBox.Show(true, frmMsgBox.Buttons.YesNoCancel, frmMsgBox.MsgFor.Revision,
                "Do you want to save '" + (tnItem != null ? tnItem.Text : ValveConfigStore.Instance().LineItemDescription) + "' ?");
            // No and Cancel return without writing; callers read msgRevisionResult to tell Cancel
            // from No.
            if (msgRevisionResult != DialogResult.Yes) return;
            // After a Yes, a bound calculation type combo that is not on its first entry returns
            // here with nothing written.
            if (cboCalculationType.DataSource != null && cboCalculationType.SelectedIndex != 0) return;

            // One connection and one transaction cover the deletes and all inserts, so a failure
            // rolls every table back to what it held before.
            OleDbConnection oleConn = new OleDbConnection(clmelvoLinVeriables.objclmelvoLinVariables.sTempConnString);
            oleConn.Open();
            OleDbTransaction oTrans = oleConn.BeginTransaction();
            try
            {
                // With "Save as Revision" ticked the next number comes from the highest saved
                // revision plus one, read through its own connection, and the older revision's
                // rows stay.
                if (frmMsgBox.IsRevisionCheck)
                {
                    ValveConfigStore.Instance().Revision = GetMaxRevision() + 1;
                }
                else
                {
                    // Otherwise every table's rows for this id and revision are deleted; OleDb
                    // binds the ? marks by position, so the parameters must be added in the order
                    // they appear.
                    foreach (DataTable dataTbl in ValveConfigStore.Instance().GlobalDataSet.Tables)
                    {
                        OleDbCommand cmdDelete = new OleDbCommand("DELETE FROM " + dataTbl.TableName + " WHERE LineItemID = ? AND Revision = ?", oleConn);
                        cmdDelete.Transaction = oTrans;
                        cmdDelete.Parameters.AddWithValue("LineItemID", ValveConfigStore.Instance().CurrentLineItem);
                        cmdDelete.Parameters.AddWithValue("Revision", ValveConfigStore.Instance().Revision);
                        cmdDelete.ExecuteNonQuery();
                    }
                }
                // Renamed before the inserts, so any table column read from the store's
                // LineItemDescription saves the new name.
                ChangeLineItemName();
                foreach (DataTable dataTbl in ValveConfigStore.Instance().GlobalDataSet.Tables)
                {
                    // Each table is emptied and refilled with this save's rows only, then written
                    // one row at a time.
                    dataTbl.Rows.Clear();
                    InsertData(dataTbl);
                    // A table that gets no rows, such as ItemFactoryNotes with no ticked notes,
                    // writes nothing.
                    if (dataTbl.Rows.Count == 0) continue;
                    string sField = GetFields(dataTbl);
                    foreach (DataRow row in dataTbl.Rows)
                    {
                        // Clone copies only the schema and ImportRow adds this row, so getValues,
                        // which reads the first row, formats this one.
                        DataTable table = dataTbl.Clone();
                        table.ImportRow(row);
                        clsObjectClass.objclsCommon.ExecuteQuery("Insert into " + table.TableName + " ( " + sField + ") Values (" + getValues(table, ValveConfigStore.Instance().CurrentLineItem) + " )", oleConn, oTrans);
                    }
                }
                // Commit comes after every insert; the flow chart save and clearing of the changed
                // flags follow it, so after a rollback the flags stay set and LeaveLineItem still
                // sees unsaved changes.
                oTrans.Commit();
                new lblFlowChar().Save();
                ValveConfigStore.Instance().IsAccessoryValuesChanged = false;
                ValveConfigStore.Instance().IsItemFactoryNoteChanged = false;
                ValveConfigStore.Instance().IsMaterialValuesChanged = false;
                ValveConfigStore.Instance().IsSizingSelectionValuesChanged = false;
                ValveConfigStore.Instance().IsItemInfoValueChanged = false;
                ValveConfigStore.Instance().IsActuatorValuesChanged = false;
            }
            catch (Exception ex)
            {
                // Rolling back also undoes the deletes, so the earlier revision stays as it was.
                oTrans.Rollback();
                frmMsgBox.Show("frmMDIMain : RevisionSave -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            // The connection is closed after both the committed and the rolled-back path.
            oleConn.Close();
        }

        /// <summary>
        /// Asks to save edited project information; the answer stays in msgSaveProjInfoResult.
        /// </summary>
        public void Saveprojectinfo()
        {
            // Yes saves only when the project screen validates, otherwise the answer is turned
            // into Cancel; No calls SetData on the project screen; the changed flag is cleared on
            // a successful Yes and on No and stays set on Cancel.
            msgSaveProjInfoResult = frmMsgBox.Show("Do you want to save the project information ?", frmMsgBox.Buttons.YesNoCancel, frmMsgBox.Icons.Question);
            if (msgSaveProjInfoResult == DialogResult.Yes)
            {
                if (!clsObjectClass.objfrmProjectInfo.ValidateProjectInfoData())
                {
                    msgSaveProjInfoResult = DialogResult.Cancel;
                    return;
                }
                clsObjectClass.objclsProjectInfo.SaveProjectData();
                clmelvoLinVeriables.objclmelvoLinVariables.G_bProjectInfoChanged = false;
            }
            else if (msgSaveProjInfoResult == DialogResult.No)
            {
                clsObjectClass.objfrmProjectInfo.SetData();
                clmelvoLinVeriables.objclmelvoLinVariables.G_bProjectInfoChanged = false;
            }
        }

        /// <summary>
        /// Marks the current line item as (not) copied to the library.
        /// </summary>
        private void SetCopyToLib(int iCopyToLib)
        {
            // The first ? takes the flag and the second the id; with no revision condition, every
            // revision of the item is updated.
            ExecuteNonQuery("UPDATE LineIndex SET CopyToLib = ? WHERE LineItemID = ?", clmelvoLinVeriables.objclmelvoLinVariables.sTempConnString, iCopyToLib, ValveConfigStore.Instance().CurrentLineItem);
        }

        /// <summary>
        /// A blank row of the table for a library line item, so the item opens with defaults.
        /// </summary>
        private void SaveDefaultValueTempLib(string sTableName, string sLineItemID)
        {
            // Only LineItemID and Revision 0 are written, so the other columns take the database
            // defaults; an id that is not a whole number throws a FormatException.
            ExecuteNonQuery("INSERT INTO " + sTableName + " (LineItemID, Revision) VALUES (?, 0)", clmelvoLinVeriables.objclmelvoLinVariables.sDefaultTempConnString, Convert.ToInt32(sLineItemID));
        }

        /// <summary>
        /// Adds the template's missing columns to the library (bIsforDefaultTemplte) or to the
        /// project.
        /// </summary>
        private void AddColumnForTable(string sTableName)
        {
            if (bIsforDefaultTemplte)
                AddColumnForTableLibrary(sTableName);
            else
                clsObjectClass.objclsUpgrade.UpgradeColumnForTable(sTableName);
        }

        /// <summary>
        /// Copies a library item's custom flow curve (Graph_L) into the project under its new id.
        /// </summary>
        public void RetriveGraphFromDefault(int iLineItemID, string sFromConnString, string sToConnString, int iNewLineItemID)
        {
            try
            {
                // Every graph row of the old id is read, whatever its revision, and each is
                // written with LineItemID replaced by the new id; other columns, Revision
                // included, are copied unchanged.
                DataTable dtGraph = FillTable("SELECT * FROM Graph_L WHERE LineItemID = ?", sFromConnString, iLineItemID);
                string sFields = GetFields(dtGraph);
                foreach (DataRow dr in dtGraph.Rows)
                {
                    DataTable table = dtGraph.Clone();
                    table.ImportRow(dr);
                    // Each insert runs on its own with no transaction, so rows written before a
                    // failure stay in the project.
                    clsObjectClass.objclsCommon.ExecuteQuery("Insert into Graph_L ( " + sFields + ") Values (" + getValues(table, iNewLineItemID) + " )", sToConnString);
                }
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmMDIMain : RetriveGraphFromDefault -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        #endregion

        #region Open Project and Line Items
        /// <summary>
        /// Opens a saved project: its line items into the tree and the first one into the screens.
        /// </summary>
        private void OpenProject(string sProjectPath, bool bShowLoading)
        {
            // Refresh paints the loading panel and label before InitializeActiveForms runs on the
            // UI thread; both are hidden again afterwards whatever bShowLoading was.
            pnlHideTree.Visible = bShowLoading;
            lblLoading.Visible = bShowLoading;
            Refresh();
            InitializeActiveForms();
            // The opened project's item is not marked new, so LeaveLineItem does not count it as
            // unsaved by that flag.
            clmelvoLinVeriables.objclmelvoLinVariables.G_bNewLineItem = false;
            pnlHideTree.Visible = false;
            lblLoading.Visible = false;
        }

        /// <summary>
        /// The project's line items (latest revision, by rank) into the tree again, keeping the
        /// current item selected.
        /// </summary>
        public void RecreateTree()
        {
            try
            {
                // The correlated subquery keeps only each item's highest revision row, and ORDER
                // BY Rank sets the order of the nodes.
                DataTable dtLineIndex = clsObjectClass.objclsCommon.FillDataTable("SELECT LineItemID, LineItemDescription, ConfigStatus FROM LineIndex rvtbl WHERE rvtbl.Revision = (SELECT MAX(rt.Revision) FROM LineIndex rt WHERE rt.LineItemID = rvtbl.LineItemID) ORDER BY Rank", clmelvoLinVeriables.objclmelvoLinVariables.sTempConnString);
                // The flag keeps Clear and the SelectedNode assignment below from running
                // AfterSelect and loading or leaving an item.
                bIsAssigningNode = true;
                tvw_ProjInfo.Nodes[0].Nodes.Clear();
                foreach (DataRow dr in dtLineIndex.Rows)
                {
                    TreeNode tn = new TreeNode(dr["LineItemDescription"].ToString());
                    // Name is set to the text so lookups such as Nodes[description] find the node.
                    tn.Name = tn.Text;
                    tn.ContextMenuStrip = ctxtLineItem;
                    // Item images are the stored whole-item status plus one, as in SetImageStatus.
                    tn.ImageIndex = tn.SelectedImageIndex = Convert.ToInt32(dr["ConfigStatus"]) + 1;
                    tvw_ProjInfo.Nodes[0].Nodes.Add(tn);
                    // The node of the current item is selected again and the store's description
                    // is set to that node's name.
                    if (Convert.ToInt32(dr["LineItemID"]) == ValveConfigStore.Instance().CurrentLineItem)
                    {
                        ValveConfigStore.Instance().LineItemDescription = tn.Name;
                        tvw_ProjInfo.SelectedNode = tn;
                    }
                }
                bIsAssigningNode = false;
                RefreshTree();
            }
            catch (Exception ex)
            {
                // The flag is lowered on failure too; left raised, AfterSelect would ignore every
                // later click.
                bIsAssigningNode = false;
                frmMsgBox.Show("frmMDIMain : RecreateTree -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        public void RefreshTree()
        {
            // The project node keeps image 0 whichever node is selected.
            tvw_ProjInfo.Nodes[0].ImageIndex = tvw_ProjInfo.Nodes[0].SelectedImageIndex = 0;
            tvw_ProjInfo.ExpandAll();
            tvw_ProjInfo.Refresh();
        }

        /// <summary>
        /// The project node shows the project information; a line item node shows that item,
        /// after the item being left is offered for saving.
        /// </summary>
        private void tvw_ProjInfo_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Ignored while the code itself is changing the tree, for a null node, or when no
            // project connection string is set.
            if (bIsAssigningNode || e.Node == null || clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString == string.Empty) return;
            try
            {
                string sCurrent = ("" + ValveConfigStore.Instance().LineItemDescription).Trim();
                // Level 0 is the project node: project information is shown without calling
                // LeaveLineItem.
                if (e.Node.Level == 0)
                {
                    HidePages();
                    clsObjectClass.objfrmProjectInfo.Show();
                    clsObjectClass.objfrmProjectInfo.Location = new Point(0, 0);
                    clsObjectClass.objfrmProjectInfo.BringToFront();
                    ValveConfigStore.Instance().CurrentFormName = "frmProjectInfo";
                    return;
                }
                // Selecting the current item again only returns to its sizing page.
                if (e.Node.Name == sCurrent)
                {
                    ss_llbl_LinkClicked_1(sender, null);
                    return;
                }
                // When leaving is cancelled the previous node is selected again under the flag; if
                // that node is gone, e.Node stays selected.
                if (!LeaveLineItem())
                {
                    bIsAssigningNode = true;
                    tvw_ProjInfo.SelectedNode = tvw_ProjInfo.Nodes[0].Nodes[sCurrent] ?? e.Node;
                    bIsAssigningNode = false;
                    return;
                }
                // The item is found by description, so node names must match
                // LineIndex.LineItemDescription; when no row matches, nothing is loaded.
                object oLineItemID = GetValue("SELECT LineItemID FROM LineIndex WHERE LineItemDescription = ?", clmelvoLinVeriables.objclmelvoLinVariables.sTempConnString, e.Node.Name);
                if (oLineItemID != null && oLineItemID != DBNull.Value)
                    LoadLineItem(Convert.ToInt32(oLineItemID));
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmMDIMain : tvw_ProjInfo_AfterSelect -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        /// <summary>
        /// Offers to save the current line item before another is shown; false when cancelled.
        /// An item never saved is dropped from the tree when its save is declined.
        /// </summary>
        private bool LeaveLineItem()
        {
            ValveConfigStore objStore = ValveConfigStore.Instance();
            // Any section's changed flag, or an item still marked new, counts as something to
            // save.
            bool bChanged = objStore.IsAccessoryValuesChanged || objStore.IsItemFactoryNoteChanged || objStore.IsMaterialValuesChanged
                || objStore.IsSizingSelectionValuesChanged || objStore.IsItemInfoValueChanged || objStore.IsActuatorValuesChanged
                || clmelvoLinVeriables.objclmelvoLinVariables.G_bNewLineItem;
            // With nothing changed, or no current item, leaving needs no question.
            if (!bChanged || objStore.CurrentLineItem == 0) return true;
            // A saved item goes through RevisionSave, where only Cancel stops the move; No leaves
            // the saved rows as they are.
            if (GetLineItemStatus())
            {
                RevisionSave();
                return msgRevisionResult != DialogResult.Cancel;
            }
            TreeNode tnItem = tvw_ProjInfo.Nodes[0].Nodes[("" + objStore.LineItemDescription).Trim()];
            DialogResult dr = frmMsgBox.Show("Do you want to save '" + (tnItem != null ? tnItem.Text : objStore.LineItemDescription) + "' ?", frmMsgBox.Buttons.YesNoCancel, frmMsgBox.Icons.Question);
            // For an unsaved item, Cancel stops the move and Yes saves only when CheckBeforeSaving
            // passes, so a failed check also stops it.
            if (dr == DialogResult.Cancel) return false;
            if (dr == DialogResult.Yes)
            {
                if (!CheckBeforeSaving()) return false;
                saveToolStripMenuItem_Click();
            }
            else if (tnItem != null)
            {
                bIsAssigningNode = true;
                tnItem.Remove();
                bIsAssigningNode = false;
            }
            return true;
        }

        /// <summary>
        /// Loads the latest revision of a saved line item into the screens.
        /// </summary>
        private void LoadLineItem(int iLineItemID)
        {
            ValveConfigStore objStore = ValveConfigStore.Instance();
            // Each table is replaced rather than filled, so its columns match the database; each
            // table's subquery picks its own highest revision for the item.
            foreach (string sTable in new string[] { "SERVICECONDITION", "Selection", "LineIndex", "ItemInfo", "Actuator", "Accessory", "Material", "ItemFactoryNotes" })
            {
                DataTable dtNew = FillTable("SELECT * FROM " + sTable + " WHERE LineItemID = ? AND Revision = (SELECT MAX(Revision) FROM " + sTable + " WHERE LineItemID = ?)",
                    clmelvoLinVeriables.objclmelvoLinVariables.sTempConnString, iLineItemID, iLineItemID);
                dtNew.TableName = sTable;
                if (objStore.GlobalDataSet.Tables.Contains(sTable))
                    objStore.GlobalDataSet.Tables.Remove(sTable);
                objStore.GlobalDataSet.Tables.Add(dtNew);
            }
            // An id with no LineIndex row throws here and is reported by the caller's handler.
            DataRow drLine = objStore.GlobalDataSet.Tables["LineIndex"].Rows[0];
            objStore.CurrentLineItem = iLineItemID;
            objStore.LineItemDescription = drLine["LineItemDescription"].ToString().Trim();
            objStore.LineItemGUID = drLine["LineItemGUID"].ToString();
            objStore.Rank = Convert.ToInt32(drLine["Rank"]);
            objStore.Revision = Convert.ToInt32(drLine["Revision"]);
            objStore.ProductID = Convert.ToInt32(drLine["ProductID"]);
            sPriviousNode = objStore.LineItemDescription;
            // Raised for the whole load and lowered near its end, after the changed flags are
            // cleared.
            clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading = true;
            txtQuatity.Text = drLine["Quantity"].ToString();
            clmelvoLinVeriables.objclmelvoLinVariables.G_bIsNavigating = true;
            // Clearing the selection first means setting BrandID always changes the selection,
            // even when the brand is the same as the last item's.
            cboBrand.SelectedIndex = -1;
            cboBrand.SelectedValue = drLine["BrandID"];
            clmelvoLinVeriables.objclmelvoLinVariables.G_bIsNavigating = false;
            // StatusChar is set before the screens load; the status is drawn again from the saved
            // string at the end, after the screens may have written digits.
            clmelvoLinVeriables.objclmelvoLinVariables.StatusChar = drLine["StatusChars"].ToString();
            AssignValuesToForm(objStore.GlobalDataSet.Tables["SERVICECONDITION"]);
            AssignValuesToForm(objStore.GlobalDataSet.Tables["Selection"]);
            AssignValuesToForm(objStore.GlobalDataSet.Tables["Material"]);
            // The MAST flag raised by the last item's sizing page is not this item's, as on a first load.
            clsObjectClass.objclsActuator.IsMastLessAvailable = false;
            // The actuator and accessory screens are set only when their table has a row.
            if (objStore.GlobalDataSet.Tables["Actuator"].Rows.Count > 0)
                clsObjectClass.objfrmActuator.SetActuatorForm();
            if (objStore.GlobalDataSet.Tables["Accessory"].Rows.Count > 0)
                clsObjectClass.objfrmAccessories.SetAccessoryForm(this, null);
            AssignValuesToForm(objStore.GlobalDataSet.Tables["ItemInfo"]);
            AssignValuesToForm(objStore.GlobalDataSet.Tables["ItemFactoryNotes"]);
            InitialiseCustomGraphTable();
            // After the screens, store members take the loaded rows, so a page the user does not
            // visit still saves what was loaded.
            SetStoreValues(false, "ItemInfo", "Actuator", "Accessory", "Material");
            // The changed flags are cleared after all screens are filled, so loading itself does
            // not count as an edit.
            objStore.IsAccessoryFilled = false;
            objStore.IsAccessoryValuesChanged = false;
            objStore.IsItemFactoryNoteChanged = false;
            objStore.IsMaterialValuesChanged = false;
            objStore.IsSizingSelectionValuesChanged = false;
            objStore.IsItemInfoValueChanged = false;
            objStore.IsActuatorValuesChanged = false;
            clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading = false;
            clmelvoLinVeriables.objclmelvoLinVariables.G_bNewLineItem = false;
            setImagefromStatus(drLine["StatusChars"].ToString());
            // The form name is cleared before the sizing page is opened through its link handler.
            objStore.CurrentFormName = null;
            ss_llbl_LinkClicked_1(this, null);
        }

        /// <summary>
        /// Puts a line item table's saved row into the screen that shows it.
        /// </summary>
        private void AssignValuesToForm(DataTable dtTable)
        {
            // An item without factory notes still goes through, so the last item's notes are cleared.
            if (dtTable == null || (dtTable.Rows.Count == 0 && dtTable.TableName != "ItemFactoryNotes")) return;
            // Only these five tables go to a screen here; LoadLineItem handles LineIndex, Actuator
            // and Accessory itself.
            switch (dtTable.TableName)
            {
                case "SERVICECONDITION":
                    clsObjectClass.objfrmSizingSelection.SetServicrConditionValues();
                    break;
                case "Selection":
                    // The line item properties are assigned through clsLineItemInfo before the
                    // sizing screen reads its selection values.
                    new clsLineItemInfo().fn_AssignProperties();
                    clsObjectClass.objfrmSizingSelection.SetSelectionValues();
                    break;
                case "Material":
                    clsObjectClass.objfrmMaterial.SetLastMaterialValue();
                    break;
                case "ItemInfo":
                    clsObjectClass.objfrmItemInfo.SetLastItemInfoValue();
                    break;
                case "ItemFactoryNotes":
                    // The grid is filled before the saved notes are set on it.
                    clsObjectClass.objfrmItemFactoryNotes.FillGridView();
                    clsObjectClass.objfrmItemFactoryNotes.setItemfactoryNotes();
                    break;
            }
        }

        private void HidePages()
        {
            // Hides every page, user preferences included, so the caller can show just one.
            splitContainer_MDI.Panel2.AutoScrollMargin = new Size(0, 0);
            clsObjectClass.objfrmItemFactoryNotes.Hide();
            clsObjectClass.objfrmSizingSelection.Hide();
            clsObjectClass.objfrmProjectInfo.Hide();
            clsObjectClass.objfrmAccessories.Hide();
            clsObjectClass.objfrmItemInfo.Hide();
            clsObjectClass.objfrmMaterial.Hide();
            clsObjectClass.objfrmActuator.Hide();
            clsObjectClass.objfrmUserPreferences.Hide();
        }
        #endregion

        #region Menu Openers
        private void userPreferencesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The current item is offered for saving first; cancelling keeps the current page.
                if (!LeaveLineItem()) return;
                DisableLinkLables();
                DisableItemMenus();
                HidePages();
                clsObjectClass.objfrmUserPreferences.docTabActPage.Text = "User Preferences";
                clsObjectClass.objfrmUserPreferences.collapsiblePanel2.Visible = true;
                // Both preference flags are set before UserPreferencesLoad_data reads the
                // preferences.
                clsObjectClass.objclmelvoLinVeriables.IsPref = true;
                clsObjectClass.objclmelvoLinVeriables.IsProjectPrefrences = false;
                clsObjectClass.objfrmUserPreferences.Show();
                ValveConfigStore.Instance().CurrentFormName = "frmUserPreferences";
                clsObjectClass.objfrmUserPreferences.Refresh();
                clsObjectClass.objfrmUserPreferences.UserPreferencesLoad_data();
                clsObjectClass.objfrmUserPreferences.Location = new Point(0, 0);
                clsObjectClass.objfrmUserPreferences.BringToFront();
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmMDIMain : userPreferencesToolStripMenuItem_Click-" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        private void exportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The export form is created once and reused; its grid is filled again on every
                // open.
                if (clsObjectClass.objfrmExport == null) clsObjectClass.frmExport_Instance();
                clsObjectClass.objfrmExport.fillDataGrid();
                clsObjectClass.objfrmExport.ShowDialog();
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmMDIMain : exportToolStripMenuItem_Click-" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        private void importToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The current item is offered for saving first; cancelling leaves the import
                // screen closed.
                if (!LeaveLineItem()) return;
                // The import screen is an MDI child and closes itself; its window area (the
                // MdiClient) is shown over the panels while it is open.
                foreach (Control ctl in Controls)
                {
                    MdiClient mdiClient = ctl as MdiClient;
                    if (mdiClient == null) continue;
                    mdiClient.BringToFront();
                    // The handler is added to the import form now open; on its close the MdiClient
                    // goes back behind the panels, and only when the closing form is still the
                    // current one a new import form is made with this window as MdiParent.
                    clsObjectClass.objfrmImport.FormClosed += (s, a) =>
                    {
                        mdiClient.SendToBack();
                        // As at load, an import form with this window as MdiParent stands ready for
                        // the next Import, and frmImportLib and frmItemInfo find the tree through it.
                        if (s != clsObjectClass.objfrmImport) return;
                        clsObjectClass.objfrmImport = null;
                        clsObjectClass.frmImport_Instance();
                        clsObjectClass.objfrmImport.MdiParent = this;
                    };
                }
                // The import form is maximized inside the MdiClient brought to the front above.
                clsObjectClass.objfrmImport.WindowState = FormWindowState.Maximized;
                clsObjectClass.objfrmImport.Show();
                clsObjectClass.objfrmImport.BringToFront();
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmMDIMain : importToolStripMenuItem_Click-" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        /// <summary>
        /// Saves the open line item into the library (saveToolStripMenuItem_Click with bIsCopyToLib).
        /// </summary>
        private void copyToLibraryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Nothing happens when no item is open.
            if (ValveConfigStore.Instance().CurrentLineItem == 0) return;
            // The new-item flag is saved and forced true while bIsCopyToLib is set, then both are
            // set back after the save.
            bool bNewLineItem = clmelvoLinVeriables.objclmelvoLinVariables.G_bNewLineItem;
            bIsCopyToLib = true;
            clmelvoLinVeriables.objclmelvoLinVariables.G_bNewLineItem = true;
            saveToolStripMenuItem_Click();
            bIsCopyToLib = false;
            clmelvoLinVeriables.objclmelvoLinVariables.G_bNewLineItem = bNewLineItem;
        }

        private void importLibraryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A new import library form and a new spec sheet form are made on each open.
            ShowDialogForm(new frmImportLib(), "importLibraryToolStripMenuItem_Click");
        }

        private void specSheetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowDialogForm(new frmSpecSheet(), "specSheetToolStripMenuItem_Click");
        }

        private void fluidDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The fluid data form is created once and reused.
            if (clsObjectClass.objfrmFluidData == null) clsObjectClass.frmFluidData_Instance();
            ShowDialogForm(clsObjectClass.objfrmFluidData, "fluidDataToolStripMenuItem_Click");
        }

        private void flowCurveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // frmGraph_Instance is called on every open before the graph form is shown.
            clsObjectClass.frmGraph_Instance();
            ShowDialogForm(clsObjectClass.objfrmGraph, "flowCurveToolStripMenuItem_Click");
        }

        private void CustomFlowCurveTSMI_Click(object sender, EventArgs e)
        {
            // bCustomFlowCurveTSMI is raised only while the new lblFlowChar's Show call runs.
            clsObjectClass.objfrmSizingSelection.bCustomFlowCurveTSMI = true;
            new lblFlowChar().Show();
            clsObjectClass.objfrmSizingSelection.bCustomFlowCurveTSMI = false;
        }

        private void lineIteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The compare form gets IsRevisionCompare false for line item compare and true for
            // revision compare.
            IsRevisionCompare = false;
            ShowDialogForm(new frmCompare(), "lineIteToolStripMenuItem_Click");
        }

        private void revisionCompareToolStripMenuItem_Click(object sender, EventArgs e)
        {
            IsRevisionCompare = true;
            ShowDialogForm(new frmCompare(), "revisionCompareToolStripMenuItem_Click");
        }

        private void ShowDialogForm(Form frmDialog, string sHandler)
        {
            try
            {
                // Shown modally with this window as owner; an error is reported with the handler's
                // name passed in.
                frmDialog.ShowDialog(this);
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmMDIMain : " + sHandler + "-" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        #endregion

        #region Database Helpers
        // New queries of this window take their values as parameters.
        private static OleDbCommand NewCommand(OleDbConnection conn, string sSql, object[] arrValues)
        {
            // Parameters are named p0, p1 and so on, but OleDb binds by position, so arrValues
            // must be in the order of the ? marks.
            OleDbCommand cmd = new OleDbCommand(sSql, conn);
            for (int i = 0; i < arrValues.Length; i++)
                cmd.Parameters.AddWithValue("p" + i, arrValues[i]);
            return cmd;
        }

        private static object GetValue(string sSql, string sConnString, params object[] arrValues)
        {
            // A connection is opened for each call and disposed by the using block; ExecuteScalar
            // gives null when no row comes back and DBNull for a NULL value.
            using (OleDbConnection conn = new OleDbConnection(sConnString))
            {
                conn.Open();
                return NewCommand(conn, sSql, arrValues).ExecuteScalar();
            }
        }

        private static void ExecuteNonQuery(string sSql, string sConnString, params object[] arrValues)
        {
            using (OleDbConnection conn = new OleDbConnection(sConnString))
            {
                conn.Open();
                // Runs on its own connection with no transaction, so it is committed as soon as it
                // runs.
                NewCommand(conn, sSql, arrValues).ExecuteNonQuery();
            }
        }

        private static DataTable FillTable(string sSql, string sConnString, params object[] arrValues)
        {
            DataTable dt = new DataTable();
            using (OleDbConnection conn = new OleDbConnection(sConnString))
            {
                conn.Open();
                // Load reads the whole result before the connection is disposed; the table has no
                // name, which callers such as LoadLineItem set.
                dt.Load(NewCommand(conn, sSql, arrValues).ExecuteReader());
            }
            return dt;
        }
        #endregion
    }
}
