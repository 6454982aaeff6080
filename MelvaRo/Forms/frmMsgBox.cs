/*
 * Builds and shows one shared modal dialog whose controls are static and reused for every message.
 * Each public Show overload first puts the text into lblMessage. BuildMessageBox then measures
 * that text, clears and lays out the form again, and creates fresh button panels, after which the
 * Show*Button helpers add buttons. ShowDialog blocks until a button handler stores the choice in
 * msgBoxResult and closes the form. The revision overload also adds a check box, a comment box and
 * a date picker: ticking the box copies the date to the item form, the comment goes into
 * ValveConfigStore as it is typed, and each date change is checked against the latest saved
 * revision of the current line item.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using OVT.CustomControls;
using MelvaRo.Classes;
using System.Data.OleDb;
using System.Globalization;
using C1.Win.C1SuperTooltip;

namespace MelvaRo.Forms
{
    /// <summary>
    /// Form whose instance members only handle loading, styling and disposal; all message work goes
    /// through static members acting on the single objMessageBox instance, so only one dialog can
    /// be built at a time.
    /// </summary>
    public class frmMsgBox : Form
    {
        #region Public Variables
        /// <summary>
        /// Button sets passed to the Show overloads; ShowButtons handles OK, YesNo and YesNoCancel,
        /// and adds no button for YesCancel.
        /// </summary>
        public enum Buttons : int { OK = 1, YesNo = 2, YesNoCancel = 3, YesCancel = 4 };
        public enum Icons : int { Exclamation = 1, Error = 2, Info = 3, Success = 4, Question = 5 };
        /// <summary>
        /// Selects a fixed text and icon in GetMsgDesc. Greater, Lesser and SelectAtleastOne have
        /// no case there, so they give an empty message and keep whatever icon was shown last.
        /// </summary>
        public enum MsgFor : int
        {
            Required = 1, Duplicate = 2, Greater = 3, Lesser = 4, CheckZero = 5, ValidDate = 6, AddDelete = 7,
            Fordelete = 8, DetailRecordDelete = 9, SaveDtlRecord = 10, SelectRec = 11, EmailRequired = 12, FilePath = 13,
            SaveQuestion = 14, DeleteQuestion = 15, SaveSuccess = 16, DeleteSuccess = 17, SelectRequest = 18, AddSuccess = 19, UpdateSuccess = 20,
            ApplySuccess = 21, SelectAtleastOne = 22, NoLineAvailable = 23, CalcBeforeSave = 24, Revision = 25, Version = 26, ValidConfiguration=27, Privilege=28
        };
        /// <summary>
        /// Single form instance shared by every Show call; it is created once when the class is
        /// first used and reopened with ShowDialog each time, while its content is rebuilt on each
        /// call.
        /// </summary>
        public static frmMsgBox objMessageBox = new frmMsgBox();
        /// <summary>
        /// Result of the last dialog. BuildMessageBox resets it to Cancel, so closing the window
        /// without pressing a button also reports Cancel.
        /// </summary>
        public static System.Windows.Forms.DialogResult msgBoxResult = System.Windows.Forms.DialogResult.Cancel;
        /// <summary>
        /// Set from chkRevision when Yes is clicked, so callers can tell after ShowDialog returns
        /// whether save-as-revision was ticked.
        /// </summary>
        public static bool IsRevisionCheck = false;
        /// <summary>
        /// True while the date handler resets an invalid date to today, so the nested ValueChanged
        /// call that reset triggers does not hide the warning icon.
        /// </summary>
        public static bool IsLoading = false;
        public static bool bRevisionDate = false;
        public static bool bMaxAllowableDate = false;
        public static bool bDate = false;
        /// <summary>
        /// Set when an invalid date was reset, so the CloseUp that follows keeps the warning shown;
        /// CloseUp clears it again.
        /// </summary>
        public static bool bIsDateReset = false;
        #endregion

        #region Private Variables
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The message controls are static and are re-parented on every build, which is why each
        /// build starts by clearing the form's controls.
        /// </summary>
        private static System.Windows.Forms.Label lblMessage = new System.Windows.Forms.Label();
        private static System.Windows.Forms.PictureBox picIconType = new System.Windows.Forms.PictureBox();
        private static System.Windows.Forms.PictureBox picInvalidteRevisionDate = new System.Windows.Forms.PictureBox();
        private static System.Windows.Forms.TableLayoutPanel tlp = new System.Windows.Forms.TableLayoutPanel();
        private static System.Windows.Forms.TableLayoutPanel tlpMessagePanel = new System.Windows.Forms.TableLayoutPanel();
        /// <summary>
        /// Buttons are recreated by the Show*Button helpers for each dialog; these fields hold the
        /// latest ones so SetMsgBoxStyle can style them.
        /// </summary>
        private static C1.Win.C1Input.C1Button btnOK;
        private static C1.Win.C1Input.C1Button btnYes;
        private static C1.Win.C1Input.C1Button btnNo;
        private static C1.Win.C1Input.C1Button btnCancel;
        /// <summary>
        /// Recreated in BuildMessageBox, so buttons from the previous dialog go away with the old
        /// panel.
        /// </summary>
        private static System.Windows.Forms.FlowLayoutPanel flpButtons;
        private static System.Windows.Forms.TextBox txtRevisionComment = new System.Windows.Forms.TextBox();
        private static System.Windows.Forms.FlowLayoutPanel flpRevisionControls;
        private static System.Windows.Forms.DateTimePicker dateTimePickerRevisionDate = new System.Windows.Forms.DateTimePicker();
        private static System.Windows.Forms.Label lblRevisionComment = new System.Windows.Forms.Label();
        private static System.Windows.Forms.Label lblRevision = new System.Windows.Forms.Label();
        private static OVT.CustomControls.CollapsiblePanel pnlmain = new OVT.CustomControls.CollapsiblePanel();
        private static C1.Win.C1SuperTooltip.C1SuperTooltip supTooltip = new C1.Win.C1SuperTooltip.C1SuperTooltip();
        private static System.Windows.Forms.CheckBox chkRevision = new System.Windows.Forms.CheckBox();
        /// <summary>
        /// Set by the revision Show overload before building and cleared by ShowRevisionCheckBox
        /// once the check box is placed, so later plain dialogs skip the revision row.
        /// </summary>
        private static bool isRevisionVisible = false;
        #endregion

        #region Constructors
        public frmMsgBox()
        {
            InitializeComponent();
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Lays out the shared form for the text already in lblMessage. It estimates a height,
        /// rebuilds the table of message, buttons and, for revision dialogs, revision controls. It
        /// then applies fixed sizes for revision dialogs, user preferences, some known messages or
        /// a size given by the caller. It must run before the button helpers, because it replaces
        /// flpButtons.
        /// </summary>
        private static void BuildMessageBox(string title, int iHeight = 0, int iWidth = 0)
        {
            frmMsgBox.msgBoxResult = DialogResult.Cancel;
            int SizeX = lblMessage.Height;
            int TextLength = lblMessage.Text.Length;
            // Default line count; only the line-break branch below uses it.
            int Lines = 4;
            char[] ch = lblMessage.Text.ToCharArray();
            string sMessagePart = lblMessage.Text;
            int j = 0;

            if (TextLength > 40 && lblMessage.Text.Contains("\r\n"))
            {
                Lines = 1;

                for (int i = 0; i < TextLength; i++)
                {
                    // The guard uses j from the previous pass, and sMessagePart is cut from index i of
                    // the full text, so after the loop sMessagePart holds only the last part scanned,
                    // not the whole message.
                    if (j <= TextLength - 2 && sMessagePart.Length > 2)
                        sMessagePart = lblMessage.Text.Substring(i);

                    j = sMessagePart.IndexOf("\r\n");

                    if (j == -1 && sMessagePart.Length < 40)
                    {
                        break;
                    }
                    else
                        if (j >= 0 && j < 38)
                        {
                            Lines++;
                            // Skips past the break that was found; the loop's own increment then
                            // adds one more.
                            i = i + j + 2;
                        }
                }
                SizeX = (Lines * 14) + 110;
            }
            else
            {
                // Without line breaks the height grows by 10 for every 40 characters, using
                // integer division. Example: 200 characters gives 200 / 40 * 10 + 220 = 270, and
                // 400 characters gives 100 + 240 = 340.
                if (TextLength < 160)
                    SizeX = 150;
                else if (TextLength < 398)
                    SizeX = (TextLength / 40 * 10) + 220;
                else
                    SizeX = (TextLength / 40 * 10) + 240;
            }
            // Removes the panel added by the previous dialog before the shared controls are added
            // again.
            objMessageBox.Controls.Clear();

            objMessageBox.Text = title;
            // Fixed width of 350 with the computed height; AutoSize then lets the form grow to fit
            // its content.
            objMessageBox.Size = new System.Drawing.Size(350, SizeX);
            objMessageBox.StartPosition = FormStartPosition.CenterScreen;
            objMessageBox.FormBorderStyle = FormBorderStyle.None;
            objMessageBox.AutoSize = true;
            pnlmain.AutoSize = true;
            pnlmain.BorderStyle = BorderStyle.FixedSingle;
            pnlmain.Dock = DockStyle.Fill;
            pnlmain.ShowHeaderSeparator = false;
            pnlmain.HeaderLeftColor = Color.FromArgb(215, 24, 42);
            pnlmain.HeaderRightColor = Color.FromArgb(215, 24, 42);
            pnlmain.IsCollapsible = false;

            tlp.RowCount = 2;
            tlp.ColumnCount = 0;
            tlp.Dock = DockStyle.Fill;
            tlp.RowStyles.Add(new RowStyle(SizeType.Absolute, 50));
            tlp.Padding = new System.Windows.Forms.Padding(2, 15, 2, 2);
            tlp.AutoSize = true;

            lblMessage.Dock = DockStyle.Fill;
            lblMessage.Font = new Font("Verdana", 8.0f, FontStyle.Regular);
            lblMessage.Padding = new System.Windows.Forms.Padding(0, 10, 2, 2);

            chkRevision.Dock = DockStyle.Fill;
            chkRevision.Font = new Font("Verdana", 8.0f, FontStyle.Regular);

            lblRevisionComment.Font = new Font("Verdana", 8.0f, FontStyle.Regular);
            txtRevisionComment.Multiline = true;
            // The revision comment is limited to 155 characters.
            txtRevisionComment.MaxLength = 155;
            txtRevisionComment.Width = 152;
            txtRevisionComment.Height = 35;

            dateTimePickerRevisionDate.Format = DateTimePickerFormat.Custom;
            dateTimePickerRevisionDate.CustomFormat = "dd-MMM-yyyy";
            // Every build starts the revision date at today. Once an earlier revision dialog has
            // attached the ValueChanged handler, this assignment runs the revision date check
            // whenever the value actually changes.
            dateTimePickerRevisionDate.Value = DateTime.Today;
            dateTimePickerRevisionDate.Height = 20;
            dateTimePickerRevisionDate.Width = 130;
            
            // The revision fields stay hidden until chkRevision is ticked.
            lblRevisionComment.Visible = false;
            txtRevisionComment.Visible = false;
            dateTimePickerRevisionDate.Visible = false;
            picInvalidteRevisionDate.Visible = false;

            // New panels on every build, so the button and revision helpers always add into empty
            // containers.
            flpButtons = new System.Windows.Forms.FlowLayoutPanel();
            flpRevisionControls = new System.Windows.Forms.FlowLayoutPanel();
            flpButtons.FlowDirection = FlowDirection.LeftToRight;
            flpRevisionControls.FlowDirection = FlowDirection.LeftToRight;
            flpButtons.Dock = DockStyle.Fill;
            flpButtons.BackColor = Color.FromArgb(234, 237, 242);
            flpRevisionControls.Dock = DockStyle.Fill;

            tlpMessagePanel.BackColor = Color.FromArgb(234, 237, 242);
            tlpMessagePanel.Dock = DockStyle.Fill;
            tlpMessagePanel.ColumnCount = 2;
            tlpMessagePanel.RowCount = 0;
            tlpMessagePanel.Padding = new System.Windows.Forms.Padding(4, 5, 4, 4);
            tlpMessagePanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50));
            tlpMessagePanel.AutoSize = true;
            tlpMessagePanel.MinimumSize = new Size(0, 0);
            tlpMessagePanel.Controls.Add(picIconType);
            tlpMessagePanel.Controls.Add(lblMessage);
            tlpMessagePanel.AutoSize = true;

            tlp.Controls.Clear();
            tlp.Controls.Add(tlpMessagePanel);
            tlp.Controls.Add(flpButtons);
            // This if / else if chain picks one layout: the revision dialog first, then the
            // user-preferences setting, then three known texts, and only then a caller-given size.
            // iHeight and iWidth are therefore ignored whenever an earlier case matches.
            if (isRevisionVisible)
            {
                picInvalidteRevisionDate.Height = 32;
                picInvalidteRevisionDate.Width = 32;
                // Revision dialogs get a third row for the comment and date controls and a fixed
                // 460 by 215 size with AutoSize off.
                tlp.Controls.Add(flpRevisionControls);
                objMessageBox.AutoSize = false;
                objMessageBox.Size = new System.Drawing.Size(460, 215);
            }
            else if (clsObjectClass.objclmelvoLinVeriables.G_bSaveUserPreferences)
            {
                // Clearing and re-adding rebuilds the table with only the message and button rows,
                // with the buttons docked at the bottom under a message area of at least 332 by
                // 60.
                tlp.Controls.Clear();
                objMessageBox.Size = new System.Drawing.Size(350, 170);
                tlpMessagePanel.MinimumSize = new Size(332, 60);
                flpButtons.Size = new System.Drawing.Size(332, 50);
                flpButtons.Dock = DockStyle.Bottom;

                tlp.Controls.Add(tlpMessagePanel);
                tlp.Controls.Add(flpButtons);
            }
            else if (sMessagePart == "Existing Actuator Sizes cannot meet Required Torque. Try other Actuator Type or Consult Factory.")
            {
                tlp.Controls.Clear();
                objMessageBox.Size = new System.Drawing.Size(350, 170);
                tlpMessagePanel.MinimumSize = new Size(332, 60);
                flpButtons.Size = new System.Drawing.Size(332, 50);
                flpButtons.Dock = DockStyle.Bottom;

                tlp.Controls.Add(tlpMessagePanel);
                tlp.Controls.Add(flpButtons);
            }
            else if (sMessagePart.EndsWith("Actuator? "))
            {
                tlp.Controls.Clear();
                objMessageBox.Size = new System.Drawing.Size(350, 220);
                tlpMessagePanel.MinimumSize = new Size(332, 120);
                flpButtons.Size = new System.Drawing.Size(332, 50);
                flpButtons.Dock = DockStyle.Bottom;

                tlp.Controls.Add(tlpMessagePanel);
                tlp.Controls.Add(flpButtons);
            }
            else if (sMessagePart.Contains("If upgrade is successful and proper kindly delete the backup file"))
            {
                tlp.Controls.Clear();
                objMessageBox.Size = new System.Drawing.Size(350, 250);
                tlpMessagePanel.MinimumSize = new Size(332, 150);
                flpButtons.Size = new System.Drawing.Size(332, 50);
                flpButtons.Dock = DockStyle.Bottom;
                tlp.Controls.Add(tlpMessagePanel);
                tlp.Controls.Add(flpButtons);
            }
            else if (iHeight > 0 && iWidth > 0)
            {
                tlp.Controls.Clear();
                objMessageBox.Size = new System.Drawing.Size(iWidth, iHeight);
                tlpMessagePanel.MinimumSize = new Size(332, 20);
                flpButtons.Size = new System.Drawing.Size(332, 50);
                flpButtons.Dock = DockStyle.Bottom;

                tlp.Controls.Add(tlpMessagePanel);
                tlp.Controls.Add(flpButtons);
            }
            // The separate if blocks below run after the chain and override its layout when the
            // text matches exactly; each one also rebuilds tlp without the revision row.
            if (sMessagePart == "Selected model is not in manufacturing range-Consult Factory .")
            {
                tlp.Controls.Clear();
                objMessageBox.Size = new System.Drawing.Size(350, 160);
                tlpMessagePanel.MinimumSize = new Size(300, 70);
                flpButtons.Size = new System.Drawing.Size(332, 40);
                flpButtons.Dock = DockStyle.Bottom;
                tlp.Controls.Add(tlpMessagePanel);
                tlp.Controls.Add(flpButtons);
            }
            if (sMessagePart == "Your current valve selection and all previous revisions will be lost. Do you want to continue?")
            {
                tlp.Controls.Clear();
                objMessageBox.Size = new System.Drawing.Size(350, 170);
                tlpMessagePanel.MinimumSize = new Size(332, 60);
                flpButtons.Size = new System.Drawing.Size(332, 50);
                flpButtons.Dock = DockStyle.Bottom;
                tlp.Controls.Add(tlpMessagePanel);
                tlp.Controls.Add(flpButtons);

            }
            if (sMessagePart == "The project file that you have selected to open has been created using an earlier application version.")
            {
                tlp.Controls.Clear();
                objMessageBox.Size = new System.Drawing.Size(350, 170);
                tlpMessagePanel.MinimumSize = new Size(332, 60);
                flpButtons.Size = new System.Drawing.Size(332, 50);
                flpButtons.Dock = DockStyle.Bottom;
                tlp.Controls.Add(tlpMessagePanel);
                tlp.Controls.Add(flpButtons);

            }
            if (sMessagePart == "MAST value is less for the selected stem. Please select alternate stem material to select actuator .")
            {
                tlp.Controls.Clear();
                objMessageBox.Size = new System.Drawing.Size(350, 170);
                tlpMessagePanel.MinimumSize = new Size(332, 60);
                flpButtons.Size = new System.Drawing.Size(332, 50);
                flpButtons.Dock = DockStyle.Bottom;
                tlp.Controls.Add(tlpMessagePanel);
                tlp.Controls.Add(flpButtons);

            }
            if (sMessagePart == "Access to Calrivan application folder is restricted. Please contact your system administrator and request him to grant full privileges to the Calrivan application folder.")
            {
                tlp.Controls.Clear();
                objMessageBox.Size = new System.Drawing.Size(350, 170);
                tlpMessagePanel.MinimumSize = new Size(332, 100);
                flpButtons.Size = new System.Drawing.Size(332, 50);
                flpButtons.Dock = DockStyle.Bottom;

                tlp.Controls.Add(tlpMessagePanel);
                tlp.Controls.Add(flpButtons);
            }
            // This text includes the current project file path, so it matches only a message built
            // from that same path.
            if (sMessagePart == "It is Used by another user The process cannot access the file '" + melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sProjectFilePath + "' because it is being used by another process.")
            {
                tlp.Controls.Clear();
                objMessageBox.Size = new System.Drawing.Size(350, 210);
                tlpMessagePanel.MinimumSize = new Size(332, 100);
                flpButtons.Size = new System.Drawing.Size(332, 50);
                flpButtons.Dock = DockStyle.Bottom;

                tlp.Controls.Add(tlpMessagePanel);
                tlp.Controls.Add(flpButtons);
            }
            if (sMessagePart == "File contains configurations created using application version prior to v1.0.0 dated 3/Oct/2012 cannot be imported.")
            {
                tlp.Controls.Clear();
                objMessageBox.Size = new System.Drawing.Size(350, 170);
                tlpMessagePanel.MinimumSize = new Size(332, 60);
                flpButtons.Size = new System.Drawing.Size(332, 50);
                flpButtons.Dock = DockStyle.Bottom;

                tlp.Controls.Add(tlpMessagePanel);
                tlp.Controls.Add(flpButtons);
            }

            // String equality is ordinal, so the typographic quote characters in these texts must
            // match the caller's string exactly.
            if (sMessagePart == "Check Pressure drop data. The Max P2 value must be -14.6 Psig”. You must decrease the dp value or increase the P2.")
            {
                tlp.Controls.Clear();
                objMessageBox.Size = new System.Drawing.Size(350, 170);
                tlpMessagePanel.MinimumSize = new Size(332, 60);
                flpButtons.Size = new System.Drawing.Size(332, 50);
                flpButtons.Dock = DockStyle.Bottom;

                tlp.Controls.Add(tlpMessagePanel);
                tlp.Controls.Add(flpButtons);
            }
        if (sMessagePart == "File contains configurations created using application version prior to v1.0.0 dated 3/Oct/2012 cannot be imported.")
        {
            tlp.Controls.Clear();
            objMessageBox.Size = new System.Drawing.Size(350, 170);
            tlpMessagePanel.MinimumSize = new Size(332, 60);
            flpButtons.Size = new System.Drawing.Size(332, 50);
            flpButtons.Dock = DockStyle.Bottom;

            tlp.Controls.Add(tlpMessagePanel);
            tlp.Controls.Add(flpButtons);
        }

        // This text uses bare \n breaks rather than CRLF, so it goes through the length-based
        // branch, which leaves sMessagePart equal to the full text and lets this match work.
        if (sMessagePart == "Project created using application version\nprior to v1.0.0 dated 3/Oct/2012 cannot\nbe opened.")
        {
            tlp.Controls.Clear();
            objMessageBox.Size = new System.Drawing.Size(350, 160);
            tlpMessagePanel.MinimumSize = new Size(300, 70);
            flpButtons.Size = new System.Drawing.Size(332, 40);
            flpButtons.Dock = DockStyle.Bottom;
            tlp.Controls.Add(tlpMessagePanel);
            tlp.Controls.Add(flpButtons);
        }
        if(sMessagePart=="“Max allowable Shutoff and Differential pressures Exceeds the limit” Would you like to continue..")
            {
            tlp.Controls.Clear();
            objMessageBox.Size = new System.Drawing.Size(350, 160);
            tlpMessagePanel.MinimumSize = new Size(300, 70);
            flpButtons.Size = new System.Drawing.Size(332, 40);
            flpButtons.Dock = DockStyle.Bottom;
            tlp.Controls.Add(tlpMessagePanel);
            tlp.Controls.Add(flpButtons);
        }
            // The rebuilt table goes into the header panel, and the panel goes onto the cleared
            // form.
            pnlmain.Controls.Add(tlp);
            objMessageBox.Controls.Add(pnlmain);
            // Revision dialogs get fixed heights for the two flow panels and wrapping turned on,
            // so the check box, buttons and date controls fold into rows within the 460-pixel
            // width.
            if (isRevisionVisible)
            {
                flpRevisionControls.Height = 65;
                flpButtons.Height = 45;
                flpRevisionControls.WrapContents = true;
                flpButtons.WrapContents = true;
            }
            objMessageBox.FormBorderStyle = FormBorderStyle.FixedSingle;
        }
        /// <summary>
        /// Turns a MsgFor value into text, prefixing sCaption in the cases that use it. It also
        /// sets picIconType as a side effect, so the MsgFor overloads need no ShowIcons call.
        /// Example: Required with "Unit" returns "Unit cannot be blank...!". Values with no case
        /// return an empty string.
        /// </summary>
        public static string GetMsgDesc(MsgFor msgFor, string sCaption)
        {
            string sDesc = "";
            switch ((int)msgFor)
            {
                case (int)MsgFor.AddDelete:
                    // string.Format with no arguments returns the text unchanged; only braces in
                    // it would be read as placeholders.
                    sDesc = string.Format("Delete is not Allowed in Add Mode...!");
                    picIconType.Image = global::MelvaRo.Properties.Resources.Msg_error;
                    break;
                case (int)MsgFor.CheckZero:
                    // The space added here comes before a text that already starts with one, so
                    // "Qty" gives "Qty  cannot be Zero...!" with two spaces. SaveSuccess,
                    // DeleteSuccess and ApplySuccess are built the same way.
                    sDesc = sCaption + " " + string.Format(" cannot be Zero...!");
                    picIconType.Image = global::MelvaRo.Properties.Resources.Msg_warning;
                    break;
                case (int)MsgFor.DeleteQuestion:
                    // Several texts end in a trailing space or "in " and do not use sCaption, so
                    // the returned string ends there unless a caller appends to it.
                    sDesc = string.Format("Are you sure you want to delete the selected ");
                    picIconType.Image = global::MelvaRo.Properties.Resources.Msg_question;
                    break;
                case (int)MsgFor.DetailRecordDelete:
                    sDesc = string.Format("Cannot delete");
                    picIconType.Image = global::MelvaRo.Properties.Resources.Msg_info;
                    break;
                case (int)MsgFor.Duplicate:
                    sDesc = sCaption + string.Format(" Already Exists...!");
                    picIconType.Image = global::MelvaRo.Properties.Resources.Msg_info;
                    break;
                case (int)MsgFor.EmailRequired:
                    sDesc = string.Format("Email Address Not Specified..!");
                    picIconType.Image = global::MelvaRo.Properties.Resources.Msg_warning;
                    break;
                case (int)MsgFor.FilePath:
                    sDesc = string.Format("File Path Not Specified..!");
                    picIconType.Image = global::MelvaRo.Properties.Resources.Msg_warning;
                    break;
                case (int)MsgFor.Fordelete:
                    sDesc = string.Format("Cannot Delete record, Detail record exists in ");
                    picIconType.Image = global::MelvaRo.Properties.Resources.Msg_info;
                    break;
                case (int)MsgFor.Required:
                    sDesc = sCaption + string.Format(" cannot be blank...!");
                    picIconType.Image = global::MelvaRo.Properties.Resources.Msg_warning;
                    break;
                case (int)MsgFor.SaveDtlRecord:
                    sDesc = string.Format("Atleast one record should be available in the ");
                    picIconType.Image = global::MelvaRo.Properties.Resources.Msg_info;
                    break;
                case (int)MsgFor.SaveQuestion:
                    sDesc = string.Format("Do you want to save the ");
                    picIconType.Image = global::MelvaRo.Properties.Resources.Msg_question;
                    break;
                case (int)MsgFor.SelectRec:
                    sDesc = string.Format("Please Select a Record...!");
                    picIconType.Image = global::MelvaRo.Properties.Resources.Msg_info;
                    break;
                case (int)MsgFor.ValidDate:
                    sDesc = string.Format("Please enter valid Date...!");
                    picIconType.Image = global::MelvaRo.Properties.Resources.Msg_info;
                    break;
                case (int)MsgFor.SaveSuccess:
                    sDesc = sCaption + " " + string.Format(" Saved Successfully");
                    picIconType.Image = global::MelvaRo.Properties.Resources.Msg_success;
                    break;
                case (int)MsgFor.DeleteSuccess:
                    sDesc = sCaption + " " + string.Format(" Deleted Successfully");
                    picIconType.Image = global::MelvaRo.Properties.Resources.Msg_success;
                    break;
                case (int)MsgFor.SelectRequest:
                    sDesc = string.Format("Please Select Atleast One ");
                    picIconType.Image = global::MelvaRo.Properties.Resources.Msg_info;
                    break;
                case (int)MsgFor.AddSuccess:
                    sDesc = sCaption + string.Format(" Added Successfully");
                    picIconType.Image = global::MelvaRo.Properties.Resources.Msg_success;
                    break;
                case (int)MsgFor.UpdateSuccess:
                    sDesc = sCaption + string.Format(" Updated Successfully");
                    picIconType.Image = global::MelvaRo.Properties.Resources.Msg_success;
                    break;
                case (int)MsgFor.ApplySuccess:
                    sDesc = sCaption + " " + string.Format(" Applied Successfully");
                    picIconType.Image = global::MelvaRo.Properties.Resources.Msg_success;
                    break;
                case (int)MsgFor.NoLineAvailable:
                    sDesc = sCaption + string.Format(" No Line Items Available");
                    picIconType.Image = global::MelvaRo.Properties.Resources.Msg_info;
                    break;
                case (int)MsgFor.CalcBeforeSave:
                    // No space is inserted between sCaption and the text in this and the following
                    // cases, so a non-empty caption runs straight into the message.
                    sDesc = sCaption + string.Format("Please calculate before saving the configuration.");
                    picIconType.Image = global::MelvaRo.Properties.Resources.Msg_error;
                    break;
                case (int)MsgFor.Revision:
                    // The revision overload uses this case with an empty caption to label
                    // chkRevision "Save as Revision".
                    sDesc = sCaption + string.Format("Save as Revision");
                    picIconType.Image = global::MelvaRo.Properties.Resources.Msg_question;
                    break;
                case (int)MsgFor.Version:
                    sDesc = sCaption + string.Format("Version mis-match.");
                    picIconType.Image = global::MelvaRo.Properties.Resources.Msg_warning;
                    break;
                case (int)MsgFor.ValidConfiguration:
                    sDesc = sCaption + string.Format("Validate The Configuration");
                    picIconType.Image = global::MelvaRo.Properties.Resources.Msg_error;
                    break;
                case (int)MsgFor.Privilege:
                    // This is the same text BuildMessageBox matches to give a taller message area,
                    // but the result matches exactly only when sCaption is empty.
                    string sMessage = "Access to Calrivan application folder is restricted. Please contact your system administrator and request him to grant full privileges to the Calrivan application folder.";
                    sDesc = sCaption + string.Format(sMessage);
                    picIconType.Image = global::MelvaRo.Properties.Resources.Msg_error;
                    break;
            }
            return sDesc;
        }
        /// <summary>
        /// Each helper creates a new button, wires its click handler and appends it to the current
        /// flpButtons, so the order of the calls sets the button order from left to right.
        /// </summary>
        private static void ShowOKButton()
        {
            btnOK = new C1.Win.C1Input.C1Button();
            btnOK.Text = "OK";
            btnOK.Size = new System.Drawing.Size(80, 25);
            btnOK.Click += new EventHandler(btnOK_Click);
            flpButtons.Controls.Add(btnOK);
        }
        private static void ShowCancelButton()
        {
            btnCancel = new C1.Win.C1Input.C1Button();
            btnCancel.Text = "Cancel";
            btnCancel.Size = new System.Drawing.Size(80, 25);
            btnCancel.Click += new EventHandler(btnCancel_Click);
            flpButtons.Controls.Add(btnCancel);
        }
        private static void ShowYesButton()
        {
            btnYes = new C1.Win.C1Input.C1Button();
            btnYes.Text = "Yes";
            btnYes.Size = new System.Drawing.Size(80, 25);
            btnYes.Click += new EventHandler(btnYes_Click);
            flpButtons.Controls.Add(btnYes);
        }
        private static void ShowNoButton()
        {
            btnNo = new C1.Win.C1Input.C1Button();
            btnNo.Text = "No";
            btnNo.Size = new System.Drawing.Size(80, 25);
            btnNo.Click += new EventHandler(btnNo_Click);
            flpButtons.Controls.Add(btnNo);
        }
        /// <summary>
        /// Adds the unchecked revision box ahead of the Yes and No buttons and clears
        /// isRevisionVisible, so it happens once per revision dialog. If the box was left checked,
        /// resetting Checked raises CheckedChanged, which clears the comment and hides the fields.
        /// </summary>
        private static void ShowRevisionCheckBox()
        {
            if (isRevisionVisible)
            {
                chkRevision.Checked = false;
                flpButtons.Controls.Add(chkRevision);
                isRevisionVisible = false;
            }
        }
        /// <summary>
        /// Wires the revision handlers and fills the new flpRevisionControls in this order: label,
        /// comment box, date picker, warning icon.
        /// </summary>
        private static void ShowRevisionDateComment()
        {
            #region Events
            chkRevision.CheckedChanged -= new EventHandler(chkRevision_CheckedChanged);
            chkRevision.CheckedChanged += new EventHandler(chkRevision_CheckedChanged);
            picInvalidteRevisionDate.MouseMove -= new MouseEventHandler(picInvalidteRevisionDate_MouseMove);
            picInvalidteRevisionDate.MouseMove += new MouseEventHandler(picInvalidteRevisionDate_MouseMove);
            // Removing before adding leaves a single ValueChanged and CloseUp handler, even though
            // this runs for every revision dialog.
            dateTimePickerRevisionDate.ValueChanged -= new System.EventHandler(dateTimePickerRevisionDate_ValueChanged);
            dateTimePickerRevisionDate.ValueChanged -= new System.EventHandler(dateTimePickerRevisionDate_ValueChanged);
            dateTimePickerRevisionDate.CloseUp -= new System.EventHandler(dateTimePickerRevisionDate_CloseUp);
            dateTimePickerRevisionDate.ValueChanged += new System.EventHandler(dateTimePickerRevisionDate_ValueChanged);
            dateTimePickerRevisionDate.CloseUp += new System.EventHandler(dateTimePickerRevisionDate_CloseUp);
            txtRevisionComment.TextChanged -= new EventHandler(txtRevisionComment_TextChanged);
            txtRevisionComment.TextChanged += new EventHandler(txtRevisionComment_TextChanged);
            #endregion

            #region Initialize
            lblRevisionComment.Text = "Revision Comment";
            lblRevisionComment.Width = 115;
            picInvalidteRevisionDate.Visible = false;
            // The warning icon uses the warning resource and stays hidden until a date fails the
            // check.
            picInvalidteRevisionDate.Image = global::MelvaRo.Properties.Resources.Msg_warning;
            #endregion

            #region Add Controls
            flpRevisionControls.Controls.Add(lblRevisionComment);
            flpRevisionControls.Controls.Add(txtRevisionComment);
            flpRevisionControls.Controls.Add(dateTimePickerRevisionDate);
            flpRevisionControls.Controls.Add(picInvalidteRevisionDate);
            #endregion
        }
        /// <summary>
        /// Picks the ComponentOne visual style from G_sStyleApplied, using Custom when no known
        /// name matches. It then sets the form and panels to white, which replaces the grey set in
        /// BuildMessageBox.
        /// </summary>
        private void SetMsgBoxStyle()
        {
            C1.Win.C1Input.VisualStyle objVS = C1.Win.C1Input.VisualStyle.Custom;
            System.Drawing.Color objcolor = System.Drawing.Color.FromArgb(234, 237, 242);
            if (melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_sStyleApplied == "Silver")
            {
                objcolor = System.Drawing.Color.FromArgb(234, 237, 242);
                objVS = C1.Win.C1Input.VisualStyle.Office2007Silver;
            }
            else if (melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_sStyleApplied == "Black")
            {
                objcolor = System.Drawing.Color.FromArgb(227, 229, 233);
                objVS = C1.Win.C1Input.VisualStyle.Office2007Black;
            }
            else if (melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_sStyleApplied == "Blue")
            {
                objcolor = System.Drawing.Color.FromArgb(234, 241, 250);
                objVS = C1.Win.C1Input.VisualStyle.Office2007Blue;
            }

            this.BackColor = Color.White;
            flpButtons.BackColor = Color.White;
            tlp.BackColor = Color.White;
            tlpMessagePanel.BackColor = Color.White;
            // Only some buttons exist for a given button set, and buttons never created since
            // start-up are null, so each is styled only when present.
            if (btnOK != null)
                btnOK.VisualStyle = objVS;
            if (btnYes != null)
                btnYes.VisualStyle = objVS;
            if (btnNo != null)
                btnNo.VisualStyle = objVS;
            if (btnCancel != null)
                btnCancel.VisualStyle = objVS;
        }
        /// <summary>
        /// Adds the buttons for the Show overloads. The left padding shifts the group right: 120
        /// for one button and 80 for two. YesNoCancel keeps the new panel's default padding, and
        /// YesCancel adds nothing.
        /// </summary>
        private static void ShowButtons(Buttons MButtons)
        {
            switch ((int)MButtons)
            {
                case (int)Buttons.OK:
                    flpButtons.Padding = new System.Windows.Forms.Padding(120, 5, 5, 0);
                    ShowOKButton();
                    break;
                case (int)Buttons.YesNo:
                    flpButtons.Padding = new System.Windows.Forms.Padding(80, 5, 5, 0);
                    ShowYesButton();
                    ShowNoButton();
                    break;
                case (int)Buttons.YesNoCancel:
                    ShowYesButton();
                    ShowNoButton();
                    ShowCancelButton();
                    break;
            }
        }
        /// <summary>
        /// Used only by the revision overload. With YesNo or YesNoCancel it adds the check box
        /// (while isRevisionVisible is still set), then the buttons, then the revision controls;
        /// any other button set leaves the dialog without buttons.
        /// </summary>
        private static void ShowButtonsForShowMethod(Buttons MButtons)
        {
            flpButtons.Padding = new System.Windows.Forms.Padding(20, 5, 5, 0);
            switch ((int)MButtons)
            {
                case (int)Buttons.YesNo:
                case (int)Buttons.YesNoCancel:
                    if (isRevisionVisible)
                    {
                        ShowRevisionCheckBox();
                    }
                    ShowYesButton();
                    ShowNoButton();
                    if (MButtons == Buttons.YesNoCancel)
                        ShowCancelButton();
                    ShowRevisionDateComment();
                    break;
                default:
                    break;
            }
        }
        private static void ShowIcons(Icons MIcon)
        {
            switch ((int)MIcon)
            {
                case (int)Icons.Error:
                    picIconType.Image = global::MelvaRo.Properties.Resources.Msg_error;
                    break;
                case (int)Icons.Exclamation:
                    picIconType.Image = global::MelvaRo.Properties.Resources.Msg_warning;
                    break;
                case (int)Icons.Info:
                    picIconType.Image = global::MelvaRo.Properties.Resources.Msg_info;
                    break;
                case (int)Icons.Success:
                    picIconType.Image = global::MelvaRo.Properties.Resources.Msg_success;
                    break;
                case (int)Icons.Question:
                    picIconType.Image = global::MelvaRo.Properties.Resources.Msg_question;
                    break;
            }
        }
        #endregion

        #region Event
        /// <summary>
        /// Button handlers store the choice in the static result before closing, because Show
        /// returns msgBoxResult after ShowDialog ends rather than the form's DialogResult.
        /// </summary>
        private static void btnOK_Click(object sender, EventArgs e)
        {
            frmMsgBox.msgBoxResult = DialogResult.OK;
            objMessageBox.Close();
        }
        private static void btnCancel_Click(object sender, EventArgs e)
        {
            frmMsgBox.msgBoxResult = DialogResult.Cancel;
            objMessageBox.Close();
        }
        private static void btnYes_Click(object sender, EventArgs e)
        {
            frmMsgBox.msgBoxResult = DialogResult.Yes;
            frmMsgBox.IsRevisionCheck = chkRevision.Checked;

            // The revision date is read from this dialog's picker and copied to the item form's
            // picker. It is stored as day,
            // abbreviated month and four-digit year in the invariant culture, so the month name
            // does not depend on the user's locale.
            if (chkRevision.Checked)
            {
                DateTime revDate = dateTimePickerRevisionDate.Value;
                clsObjectClass.objfrmItemInfo.dtpRevisionDate.Value = revDate;
                melvoLin.ValveConfigStore.Instance().RevisionDate = revDate.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
            }
            frmMsgBox.IsLoading = false;
            objMessageBox.Close();
        }
        private static void btnNo_Click(object sender, EventArgs e)
        {
            frmMsgBox.msgBoxResult = DialogResult.No;
            objMessageBox.Close();
        }
        /// <summary>
        /// Runs on every toggle: it clears the comment (which also clears RevisionComments through
        /// TextChanged), hides the warning and fixes the size at 460 by 215 with AutoSize off.
        /// </summary>
        private static void chkRevision_CheckedChanged(object sender, EventArgs e)
        {
            txtRevisionComment.Text = "";
            frmMsgBox.IsLoading = false;
            objMessageBox.AutoSize = false;
            picInvalidteRevisionDate.Visible = false;
            objMessageBox.Size = new System.Drawing.Size(460, 215);
            if (chkRevision.Checked == true)
            {
                // In this file the item form's picker is written only here, at the moment the box
                // is ticked.
                flpRevisionControls.Visible = true;
                lblRevisionComment.Visible = true;
                txtRevisionComment.Visible = true;
                dateTimePickerRevisionDate.Visible = true;
                clsObjectClass.objfrmItemInfo.dtpRevisionDate.Value = dateTimePickerRevisionDate.Value;
            }
            else
            {
                // The panel itself stays visible; only its fields are hidden.
                lblRevisionComment.Visible = false;
                txtRevisionComment.Visible = false;
                dateTimePickerRevisionDate.Visible = false;
                objMessageBox.AutoSize = false;
            }
        }
        /// <summary>
        /// Sets the tooltip text each time the mouse moves over the warning icon.
        /// </summary>
        private static void picInvalidteRevisionDate_MouseMove(object sender, EventArgs e)
        {
            supTooltip.SetToolTip(picInvalidteRevisionDate, "Invalid Date:Please Select valid Date");
        }
        /// <summary>
        /// Checks a new revision date against today and against the date of the current line item's
        /// latest revision, read from the project database.
        /// </summary>
        private static void dateTimePickerRevisionDate_ValueChanged(object sender, EventArgs e)
        {
            picInvalidteRevisionDate.Height = 20;
            picInvalidteRevisionDate.Width = 20;
            picInvalidteRevisionDate.SizeMode = PictureBoxSizeMode.StretchImage;
            // The subquery picks the highest Revision for the line item, so only that row's
            // RevisionDate is compared.
            string sqlQuery = "Select RevisionDate From ItemInfo where LineItemID=" + melvoLin.ValveConfigStore.Instance().CurrentLineItem.ToString() + " AND (Revision=(SELECT MAX(Revision) FROM ItemInfo WHERE LineItemID =" + melvoLin.ValveConfigStore.Instance().CurrentLineItem.ToString() + "))";
            string strConnectionString = melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString;
            OleDbConnection connection = new OleDbConnection(strConnectionString);
            OleDbCommand command = new OleDbCommand(sqlQuery, connection);
            DataTable rows = MelvaRo.Classes.clsObjectClass.objclsCommon.FillDataTable(sqlQuery, connection);
            command.Dispose();
            connection.Dispose();
            // When the line item has no saved revision, no check is made and the warning keeps its
            // current state.
            if (rows.Rows.Count > 0)
            {
                DateTime dtLastUpdated = Convert.ToDateTime(rows.Rows[0][0]);

                // A date is valid when it is not after today and not before the latest revision
                // date. Example: with the last revision two days ago, picking three days ago
                // fails, picking yesterday passes and picking tomorrow fails.
                if (dateTimePickerRevisionDate.Value.Date <= DateTime.Today.Date && dtLastUpdated <= dateTimePickerRevisionDate.Value.Date)
                {
                    // During the reset below, this handler runs again for today's date, and
                    // IsLoading stops that nested call from hiding the warning.
                    if (IsLoading == false)
                    {
                        picInvalidteRevisionDate.Visible = false;
                    }
                }
                else
                {
                    // An invalid date shows the warning and is replaced by today; bIsDateReset tells
                    // CloseUp to leave the warning visible.
                    picInvalidteRevisionDate.Visible = true;
                    frmMsgBox.IsLoading = true;
                    frmMsgBox.bIsDateReset = true;
                    dateTimePickerRevisionDate.Value = DateTime.Today.Date;
                    frmMsgBox.IsLoading = false;
                }
            }
        }
        /// <summary>
        /// After a reset, the first CloseUp only clears bIsDateReset; any other CloseUp hides the
        /// warning.
        /// </summary>
        private static void dateTimePickerRevisionDate_CloseUp(object sender, EventArgs e)
        {
            if (bIsDateReset)
            {
                bIsDateReset = false;
            }
            else
            {
                picInvalidteRevisionDate.Visible = false;
            }
        }
        /// <summary>
        /// Keeps RevisionComments in ValveConfigStore equal to the box text on every edit, so
        /// nothing more has to be saved when Yes is clicked.
        /// </summary>
        private static void txtRevisionComment_TextChanged(object sender, EventArgs e)
        {
            melvoLin.ValveConfigStore.Instance().RevisionComments = txtRevisionComment.Text;
        }
        #endregion

        #region Static Method
        /// <summary>
        /// The text must be set before BuildMessageBox, which sizes the form from it. Buttons must
        /// be added after it, because it replaces flpButtons. ShowDialog then blocks until a
        /// handler closes the form.
        /// </summary>
        public static DialogResult Show(string Message, Buttons MButtons, Icons MIcon)
        {
            lblMessage.Text = Message;
            BuildMessageBox(melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_sAppTitle);
            ShowButtons(MButtons);
            ShowIcons(MIcon);
            objMessageBox.ShowDialog();
            return msgBoxResult;
        }
        /// <summary>
        /// Same as the first overload but passes a size, which BuildMessageBox uses only when no
        /// earlier layout case applies and both values are positive.
        /// </summary>
        public static DialogResult Show(string Message, Buttons MButtons, Icons MIcon, int height, int width)
        {
            lblMessage.Text = Message;
            BuildMessageBox(melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_sAppTitle, height, width);
            ShowButtons(MButtons);
            ShowIcons(MIcon);
            objMessageBox.ShowDialog();
            return msgBoxResult;
        }
        /// <summary>
        /// The text and icon both come from GetMsgDesc, so no ShowIcons call is made here.
        /// </summary>
        public static DialogResult Show(string Caption, Buttons MButtons, MsgFor msgFor)
        {
            lblMessage.Text = GetMsgDesc(msgFor, Caption);
            BuildMessageBox(melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_sAppTitle);
            ShowButtons(MButtons);
            objMessageBox.ShowDialog();
            return msgBoxResult;
        }
        /// <summary>
        /// isRevisionVisible is set before building so the revision row is laid out. The check box
        /// label comes from GetMsgDesc, which also sets the icon, and the size is forced to 460 by
        /// 215 again after the button helpers run.
        /// </summary>
        public static DialogResult Show(bool CheckBoxVisible, Buttons MButtons, MsgFor msgFor, string msg)
        {
            frmMsgBox.isRevisionVisible = true;
            lblMessage.Text = msg;
            chkRevision.Text = GetMsgDesc(msgFor, "");
            chkRevision.Width = 130;
            BuildMessageBox(melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_sAppTitle);
            ShowButtonsForShowMethod(MButtons);
            objMessageBox.AutoSize = false;
            objMessageBox.Size = new System.Drawing.Size(460, 215);
            objMessageBox.ShowDialog();
            return msgBoxResult;
        }
        #endregion

        /// <summary>
        /// Wired in InitializeComponent; it fires during ShowDialog, so the buttons the Show
        /// overload added beforehand get the visual style.
        /// </summary>
        private void frmMsgBox_Load(object sender, EventArgs e)
        {
            SetMsgBoxStyle();
        }
        /// <summary>
        /// Form Close Event
        /// </summary>
        private void frmMsgBox_FormClosed(object sender, FormClosedEventArgs e)
        {
            //Manually run system garbage collection
            GC.Collect();
        }

        /// <summary>
        /// InitializeComponent never assigns components, so only the base disposal does any work
        /// here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMsgBox));
            this.SuspendLayout();
            // 
            // frmMsgBox
            // 
            this.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(389, 193);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMsgBox";
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.Load += new System.EventHandler(this.frmMsgBox_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
