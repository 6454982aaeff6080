/*
 * Runs the start dialog that leads the user into a project, and keeps the recent project list as
 * numbered string values under a subkey of the current user's registry hive. When the form is
 * shown, BuildMruMenu reads those values newest first and fills up to six links. Choosing a link,
 * browsing with Open, or creating a project all go through BuildMruRegistry, which moves the
 * chosen path to the highest number and renumbers the rest. The registry helpers share the
 * _keyName field, so callers must set KeyName before each read or write. A successful choice
 * stores the path in the shared global variables, opens a connection for it and sets DialogResult
 * to OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Microsoft.Win32;

using melvoLin;

using MelvaRo.Classes;

namespace MelvaRo.Forms
{
	/// <summary>
	/// Summary description for frmMain.
	/// </summary>
    public class frmMain : System.Windows.Forms.Form
    {
        # region Variables

        /// <summary>
        /// Subkey path, relative to _mainKey, whose values hold the recent list; every registry
        /// helper below opens this same path, so changing it through Key redirects all of them.
        /// </summary>
        private string _key = @"SOFTWARE\CALRIVAN\MRU";
        /// <summary>
        /// Name of the registry value that ReadRegistryValue and WriteSubKeyValue act on; these
        /// helpers take no name argument, so callers set KeyName first, and each call sees whatever
        /// the last caller left.
        /// </summary>
        private string _keyName;
        /// <summary>
        /// Result of the most recent CreateRegistrySubKey, DeleteRegistrySubKeyValue or
        /// WriteSubKeyValue call, which each also return it.
        /// </summary>
        private bool _success;
        /// <summary>
        /// Root hive for the recent list, the current user's, so each Windows account keeps its own
        /// list.
        /// </summary>
        RegistryKey _mainKey = Microsoft.Win32.Registry.CurrentUser;
        public bool IsAlreadyRunning = false;
        /// <summary>
        /// Static, so it is shared by every instance of this form; the IsProjectOpen property reads
        /// and writes this same field.
        /// </summary>
        public static bool isProjectOpen;
        /// <summary>
        /// Length of the value-name prefix plus its backslash in a link tag, used by LinkClick to
        /// cut the prefix off; for the tag 12\C:\a.ssp it is 3.
        /// </summary>
        private int iFileId = -1;

        /// <summary>
        /// LinkClick and BuildMruMenu find the recent links by looking up "lnkRecentProject" plus a
        /// number in this panel's Controls, so those control names and their parent panel must stay
        /// as they are.
        /// </summary>
        private System.Windows.Forms.Panel pnlRecentLinks;
        private System.Windows.Forms.LinkLabel lnkRecentProject3;
        private System.Windows.Forms.LinkLabel lnkRecentProject2;
        private System.Windows.Forms.LinkLabel lnkRecentProject1;
        private System.Windows.Forms.GroupBox groupBox1;
        private OVT.CustomControls.CollapsiblePanel collapsiblePanel4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.LinkLabel lnkNewProject;
        private System.Windows.Forms.LinkLabel lnkMoreProjects;
        private System.Windows.Forms.LinkLabel lnkRecentProject6;
        private System.Windows.Forms.LinkLabel lnkRecentProject5;
        private System.Windows.Forms.LinkLabel lnkRecentProject4;
        private C1.Win.C1Input.C1Button btnExit;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Properties

        public string Key
        {
            get { return _key; }
            set { _key = value; }
        }

        /// <summary>
        /// Setting this chooses the value that the next ReadRegistryValue or WriteSubKeyValue call
        /// touches.
        /// </summary>
        public string KeyName
        {
            get { return _keyName; }
            set { _keyName = value; }
        }

        /// <summary>
        /// Replacing the root here moves every registry helper to another hive, since they all open
        /// _key beneath it.
        /// </summary>
        public RegistryKey MainKey
        {
            get { return _mainKey; }
            set { _mainKey = value; }
        }

        public bool Success
        {
            get { return _success; }
            set { _success = value; }
        }

        /// <summary>
        /// In LinkClick this first holds the whole link tag and is then cut down to the file path;
        /// in the Open and New handlers it is the full path of the chosen file.
        /// </summary>
        string _SelectedFile = "";
        public string SelectedFile
        {
            get { return _SelectedFile; }
            set { _SelectedFile = value; }
        }
        /// <summary>
        /// Directory of the chosen file as FileInfo.Directory gives it; for a drive root such as
        /// C:\ it already ends in a backslash, which is why the new-project code adds no separator
        /// in that case.
        /// </summary>
        string _SelectedFilePath = "";
        public string SelectedFilePath
        {
            get { return _SelectedFilePath; }
            set { _SelectedFilePath = value; }
        }

        string _SelectedFileName = "";
        public string SelectedFileName
        {
            get { return _SelectedFileName; }
            set { _SelectedFileName = value; }
        }

        /// <summary>
        /// Becomes true only when the template copy step of Create New Project starts.
        /// </summary>
        bool isNewProject = false;
        public bool IsNewProject
        {
            get { return isNewProject; }
            set { isNewProject = value; }
        }

        /// <summary>
        /// Instance access to the static isProjectOpen field, so a value set through any instance
        /// is seen by all.
        /// </summary>
        public bool IsProjectOpen
        {
            get { return isProjectOpen; }
            set { isProjectOpen = value; }
        }
        #endregion Properties

        #region Constructor
        /// <summary>
        /// The form constructor
        /// </summary>
        public frmMain()
        {
            // Builds the controls with all six recent links hidden; BuildMruMenu reveals the ones
            // it fills once the form is shown.
            InitializeComponent();
        }
        #endregion Constructor

        #region Events
        /// <summary>
        /// This method is used to Link label the recently used project with its file name 
        /// </summary>
        /// <param name="sTag"></param>
        private void LinkClick(string sTag)
        {
            try
            {
               
                // The tag is value name, backslash, full path, as BuildMruMenu writes it; for
                // 3\C:\Proj\Plant.ssp the prefix sValueName is "3", iFileId becomes 2 and SelectedFile
                // ends as C:\Proj\Plant.ssp.
                SelectedFile = sTag;
                string sValueName = SelectedFile.Substring(0, SelectedFile.IndexOf("\\"));
                iFileId = sValueName.Length + 1;
                SelectedFile = SelectedFile.Remove(0, iFileId);
                if (File.Exists(SelectedFile))
                {
                    // Moves this path to the newest slot of the registry list before the project
                    // is opened.
                    BuildMruRegistry(SelectedFile);
                    isProjectOpen = true;
                    melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sProjectFilePath = SelectedFile;
                    // Keeps the text after the last backslash, and the next line drops everything
                    // from the last dot, so C:\Proj\Plant.ssp gives G_sProjectFileName "Plant".
                    melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_sProjectFileName = melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sProjectFilePath.Substring(melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sProjectFilePath.LastIndexOf("\\") + 1);
                    melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_sProjectFileName = melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_sProjectFileName.Remove(melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_sProjectFileName.LastIndexOf('.'));
                    // A connection for the project is opened only when the global lock flag is
                    // false.
                    if (melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_bIsProjectLocked)
                    {
                    }
                    else
                        clsObjectClass.objclsCommon.GetConnectionForProject(melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sProjectFilePath);
					// After a successful pick, the exit button, the first five recent links and
					// the Open and New links are disabled, so the user cannot start a second
					// project from this form.
					this.btnExit.Enabled = false;
                    for (int i = 0; i < 5; i++)
                    {
                        LinkLabel lnkRecent = (LinkLabel)this.pnlRecentLinks.Controls["lnkRecentProject" + (i + 1)];
                        lnkRecent.Enabled = false;
                        lnkRecent = null;
                    }
                    lnkMoreProjects.Enabled = false;
                    lnkNewProject.Enabled = false;
                    // Checkdate is set before InitializeForm runs on the shared project info form.
                    clsObjectClass.objfrmProjectInfo.Checkdate = true;
                    clsObjectClass.objfrmProjectInfo.InitializeForm();
                    melvoLin.ValveConfigStore.Instance().IsProjectOpenMode = true;
                }
                else
                {
                    // The stored path is gone, so its value, named by the tag prefix, is deleted,
                    // the rest are renumbered and the links rebuilt; the form stays open because
                    // DialogResult is not set on this path.
                    frmMsgBox.Show("File does not Exist.", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info);
                    RemoveInvalidReference(sValueName);
                    return;
                }
                // Setting DialogResult closes a form shown with ShowDialog and reports OK to its
                // caller.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception err)
            {
                frmMsgBox.Show("Main : LinkClick " + err.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Exclamation);
            }
            GC.Collect();
        }

        /// <summary>
        /// This method used to build recently used files menu 
        /// </summary>
        private void BuildMruMenu()
        {
            try
            {
                // All six links are hidden first, so a link left over from an earlier, longer list
                // does not stay visible after a rebuild.
                this.lnkRecentProject1.Visible = false;
                this.lnkRecentProject2.Visible = false;
                this.lnkRecentProject3.Visible = false;
                this.lnkRecentProject4.Visible = false;
                this.lnkRecentProject5.Visible = false;
                this.lnkRecentProject6.Visible = false;

                List<string> Items = new List<string>();
                Items = GetAllValueNames();
                // iMaxCount counts down from the end of the list, so the last value name returned,
                // the newest entry, fills the first link.
                int iMaxCount = Items.Count;
                if (Items.Count != 0)
                {
                    int j = 0;
                    for (int i = 0; i < Items.Count; i++)
                    {
                        // j counts only the links actually filled, and the loop stops once
                        // G_iRUFCount are shown; missing files are skipped without using a link.
                        // With names 1 to 4, file 3 missing and a limit of 3, the links show 4, 2,
                        // 1.
                        if (j == melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_iRUFCount) break;
                        iMaxCount = iMaxCount - 1; //decrementing to retrive the value
                        KeyName = Items[iMaxCount];
                        object MRUValue = new object();
                        ReadRegistryValue(ref MRUValue);
                        if (File.Exists(MRUValue.ToString()))
                        {
                            LinkLabel lnkRecent = (LinkLabel)this.pnlRecentLinks.Controls["lnkRecentProject" + (j + 1)];
                            j++;
                            lnkRecent.Visible = true;
                            // The tag keeps the value name in front of the path, so LinkClick can
                            // open the file or, if the file has vanished, delete the right
                            // registry value; the text shows only the file name after the last
                            // backslash.
                            lnkRecent.Tag = Items[iMaxCount] + "\\" + MRUValue.ToString();
                            lnkRecent.Text = MRUValue.ToString().Substring(MRUValue.ToString().LastIndexOf("\\") + 1);
                        }
                    }
                }
                Items.Clear();
                Items = null;
                GC.Collect();
            }
            catch (Exception err)
            {
                frmMsgBox.Show("Main : BuildMruMenu " + err.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Exclamation);
            }
        }

        /// <summary>
        /// this function is called to get all the valuenames and return the list
        ///  of type of string
        /// </summary>
        /// <returns></returns>
        public List<string> GetAllValueNames()
        {
            RegistryKey rkSubKey;
            string[] tempNameValues;
            List<string> Items = new List<string>();
            try
            {
                // A missing subkey is created and then opened again, so a first run yields an
                // empty list rather than an error.
                rkSubKey = _mainKey.OpenSubKey(_key);
                if (rkSubKey == null) CreateRegistrySubKey();
                else rkSubKey.Close();
                rkSubKey = _mainKey.OpenSubKey(_key);
                if (_key != null)
                {
                    // Names come back in the order the registry enumerates them; BuildMruMenu and
                    // BuildMruRegistry treat the last name as the newest entry.
                    tempNameValues = rkSubKey.GetValueNames();
                    rkSubKey.Close();
                    foreach (string name in tempNameValues)
                    {
                        Items.Add(name);
                    }
                }
                else
                {
                    throw new Exception("The SubKey provided doesn't exist. Please check your entry and try again.");
                }
            }
            catch (Exception err)
            {
                // On any failure the error is shown, and whatever names were gathered, possibly
                // none, are still returned.
                frmMsgBox.Show("Main : GetAllValueNames " + err.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Exclamation);
            }
            return Items;
        }

        /// <summary>
        /// This function is used to read the register and return string
        /// </summary>
        /// <param name="nameValue"></param>
        /// <returns></returns>
        public string ReadRegistryValue(ref object nameValue)
        {
            RegistryKey rkSubKey;
            string returnValue = string.Empty;
            try
            {
                // Reads the value named by _keyName, which the caller must have set through
                // KeyName beforehand.
                rkSubKey = _mainKey.OpenSubKey(_key, true);
                if (rkSubKey == null)
                {
                    throw new Exception("The Registry SubKey provided doesnt exist!");
                }
                // If no value has that name, GetValue gives null and the ToString below throws;
                // the error box is then shown, nameValue is left null and an empty string is
                // returned.
                nameValue = rkSubKey.GetValue(_keyName);
                rkSubKey.Close();
                returnValue = nameValue.ToString();
            }
            catch (Exception err)
            {
                frmMsgBox.Show("Main : ReadRegistryValue " + err.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Exclamation);
            }
            return returnValue;
        }


        /// <summary>
        /// Creates _key under _mainKey, or opens it if it already exists, and records the outcome
        /// in _success.
        /// </summary>
        public bool CreateRegistrySubKey()
        {
            try
            {
                _mainKey.CreateSubKey(_key).Close();
                _success = true;
            }
            catch (Exception err)
            {
                frmMsgBox.Show("Main :CreateRegistrySubKey " + err.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Exclamation);
                _success = false;
            }
            return _success;
        }

        #endregion

        private void frmMain_Shown(object sender, System.EventArgs e)
        {
            // The recent list is read once the form is on screen; DoEvents then lets pending paint
            // messages run, so the filled links appear straight away.
            BuildMruMenu();
            Application.DoEvents();
        }

        /// <summary>
        /// This method is used to rebuild the MRU registry after deletion of recently used project
        /// </summary>
        private void RebuildMruRegistry()
        {
            try
            {
                List<string> Items = new List<string>();
                Items = GetAllValueNames();
                int iMaxCount = Items.Count;
                if (iMaxCount != 0)
                {
                    // Renumbers the values 1, 2, 3 and so on, in enumeration order, by reading,
                    // deleting and rewriting each one; for names 2, 3, 5 it writes 1, 2, 3. The
                    // name list is taken before the loop, so values written during it are not
                    // visited again.
                    for (int i = 0; i < iMaxCount; i++)
                    {
                        KeyName = Items[i];
                        object MRUValue = new object();
                        ReadRegistryValue(ref MRUValue);
                        DeleteRegistrySubKeyValue(KeyName);
                        KeyName = (i + 1).ToString();
                        WriteSubKeyValue(MRUValue.ToString(), RegistryValueKind.String);
                    }
                }
            }
            catch (Exception err)
            {
                frmMsgBox.Show("Main :RebuildMruRegistry " + err.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Exclamation);
            }
        }

        /// <summary>
        /// This function is used to delete the subkey value
        /// </summary>
        /// <param name="sValue"></param>
        /// <returns></returns>
        public bool DeleteRegistrySubKeyValue(string sValue)
        {
            try
            {
                RegistryKey rkSubKey;
                rkSubKey = _mainKey.OpenSubKey(_key, true);
                if (_key != null)
                {
                    // DeleteValue throws when no value has that name, so deleting a missing entry
                    // shows the error box and returns false.
                    try
                    {
                        rkSubKey.DeleteValue(sValue);
                    }
                    finally
                    {
                        rkSubKey.Close();
                    }
                    _success = true;
                }
                else
                {
                    _success = false;
                    throw new Exception("The SubKey provided doesn't exist. Please check your entry and try again.");
                }
            }
            catch (Exception err)
            {
                frmMsgBox.Show("Main :DeleteRegistrySubKeyValue " + err.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Exclamation);
                _success = false;
            }
            return _success;
        }

        /// <summary>
        /// This function is used to write the file to register
        /// </summary>
        /// <param name="oNameValue"></param>
        /// <param name="RegType"></param>
        /// <returns></returns>
        public bool WriteSubKeyValue(Object oNameValue, RegistryValueKind RegType)
        {
            try
            {
                RegistryKey rkSubKey;
                rkSubKey = _mainKey.OpenSubKey(_key, true);
                // Unlike the read helper, a missing subkey is created here rather than reported,
                // so the first write on a new profile succeeds.
                if (rkSubKey == null)
                {
                    rkSubKey = _mainKey.CreateSubKey(_key, RegistryKeyPermissionCheck.Default);
                }
                // Writes under _keyName, so the caller sets KeyName first; an existing value of
                // that name is overwritten.
                rkSubKey.SetValue(_keyName, oNameValue, RegType);
                rkSubKey.Close();
                _success = true;
            }
            catch (Exception err)
            {
                frmMsgBox.Show("Main :WriteSubKeyValue " + err.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Exclamation);
                _success = false;
            }
            return _success;
        }

        /// <summary>
        ///  This method is used to delete the invalid file reference
        /// </summary>
        /// <param name="sKeyName"></param>
        private void RemoveInvalidReference(string sKeyName)
        {
            try
            {
                // Deletes the value named by the link's tag prefix, closes the gap by renumbering,
                // then redraws the links from the updated registry.
                KeyName = sKeyName;
                DeleteRegistrySubKeyValue(sKeyName);
                RebuildMruRegistry();
                BuildMruMenu();
            }
            catch (Exception err)
            {
                frmMsgBox.Show("frmMain : RemoveInvalidReference -" + err.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        /// <summary>
        /// This method builds the MRU registry with recently used files.
        /// </summary>
        /// <param name="sFileName"></param>
        public void BuildMruRegistry(string sFileName)
        {
            try
            {
                bool IsFoundFile = false;
                List<string> Items = new List<string>();
                Items = GetAllValueNames();
                int i = 0;
                int iMaxCount = Items.Count; //value of the execute filename
                // With no values yet, the path becomes value 1.
                if (iMaxCount == 0) //first execution
                {
                    KeyName = "1";
                    WriteSubKeyValue(sFileName, RegistryValueKind.String);
                }
                else
                {
                    for (i = 0; i < iMaxCount; i++)
                    {
                        KeyName = Items[i]; //setting the keyname to write
                        object MRUValue = new object();
                        ReadRegistryValue(ref MRUValue); //the value in the keyname
                        string sItem = MRUValue.ToString();
                        // Paths are compared without regard to case, so C:\A.ssp and c:\a.ssp
                        // count as one entry.
                        if (sItem.ToUpper() == sFileName.ToUpper())
                        {
                            KeyName = Items[i];
                            DeleteRegistrySubKeyValue(KeyName);
                            // A path already listed is moved to the end: its value is deleted, it
                            // is written under the last name plus one, and the list is renumbered.
                            // With 1=A, 2=B, 3=C and B chosen, B is written as 4, and renumbering
                            // gives 1=A, 2=C, 3=B.
                            KeyName = ((int.Parse(Items[iMaxCount - 1])) + 1).ToString();
                            WriteSubKeyValue(sFileName, RegistryValueKind.String);
                            IsFoundFile = true;
                            RebuildMruRegistry();
                            break;
                        }
                        IsFoundFile = false;
                    }
                    if (IsFoundFile == false)// file not exixsting write at the end of the key value
                    {
                        // The list holds at most 20 paths; at 20, the first name, the oldest, is
                        // deleted and the rest renumbered 1 to 19 before the new path is added.
                        if (iMaxCount == 20)
                        {
                            KeyName = (int.Parse(Items[0])).ToString();
                            DeleteRegistrySubKeyValue(KeyName);
                            RebuildMruRegistry();
                        }
                        // The new name is one past the last name in the list read at the start, so
                        // after a trim at 20 the new path is written as 21 beside values 1 to 19,
                        // and readers rely only on order. int.Parse throws on a non-numeric name,
                        // and the catch then shows the error without recording the path.
                        KeyName = ((int.Parse(Items[iMaxCount - 1])) + 1).ToString();
                        WriteSubKeyValue(sFileName, RegistryValueKind.String);
                    }
                }
            }
            catch (Exception err)
            {
                frmMsgBox.Show("Main :BuildMruRegistry " + err.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Exclamation);
            }
        }

        /// <summary>
        /// this function is gets called for recently used project 1 
        /// to link lable the file name to the control 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lnkRecentProject1_LinkClicked_1(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Each recent link passes its tag, written by BuildMruMenu, to LinkClick; a link
            // becomes visible, and so clickable, only once a tag has been set.
            LinkClick(this.lnkRecentProject1.Tag.ToString());
        }

        /// <summary>
        /// this function is gets called for recently used project 2
        ///  to link lable the file name to the control 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lnkRecentProject2_LinkClicked_1(object sender, LinkLabelLinkClickedEventArgs e)
        {
            LinkClick(this.lnkRecentProject2.Tag.ToString());
        }

        /// <summary>
        /// this function is gets called for recently used project 3 
        /// to link lable the file name to the control 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lnkRecentProject3_LinkClicked_1(object sender, LinkLabelLinkClickedEventArgs e)
        {
            LinkClick(this.lnkRecentProject3.Tag.ToString());
        }

        /// <summary>
        /// this function is gets called for recently used project 4 
        /// to link lable the file name to the control 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lnkRecentProject4_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            LinkClick(this.lnkRecentProject4.Tag.ToString());
        }

        /// <summary>
        /// this function is gets called for recently used project 5 
        /// to link lable the file name to the control 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lnkRecentProject5_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            LinkClick(this.lnkRecentProject5.Tag.ToString());
        }

        /// <summary>
        /// this function is gets called for recently used project 6 
        /// to link lable the file name to the control 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lnkRecentProject6_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            LinkClick(this.lnkRecentProject6.Tag.ToString());
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // Ends the message loop on this thread rather than just closing the form; the button
            // also carries DialogResult Cancel from the designer.
            Application.ExitThread();
        }

        private void lnkNewProject_LinkClicked_1(object sender, LinkLabelLinkClickedEventArgs e)
        {
        }

        private void frmMain_Activated(object sender, EventArgs e)
        {
            try
            {
                Process p = Process.GetCurrentProcess();

                string s = p.ProcessName;
            }
            catch (Exception err)
            {
                frmMsgBox.Show("frmMain : frmMain_Activated -" + err.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        private void lnkNewProject_LinkClicked_2(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // A save dialog is used so the user can name a file that does not exist yet; the name
            // is checked, recorded, then the template database is copied to it and opened.
            SaveFileDialog openDialog = new SaveFileDialog();
            openDialog.DefaultExt = ".ssp";
            openDialog.Filter = clsObjectClass.objclmelvoLinVeriables.G_sAppTitle + "(.ssp)|*.ssp";
            openDialog.Title = clsObjectClass.objclmelvoLinVeriables.G_sAppTitle + " Create New Project";
            openDialog.ValidateNames = true;
            DialogResult dlg = openDialog.ShowDialog();
            if (dlg == DialogResult.OK)
            {
                try
                {
                    fileInfo = new FileInfo(openDialog.FileName);

                    // Names containing a semicolon are refused before anything is recorded.
                    if (fileInfo.Name.Contains(";"))
                    {
                        frmMsgBox.Show("Please enter a valid FileName ", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info);
                        fileInfo = null;
                        return;
                    }

                    SelectedFileName = fileInfo.Name;
                    SelectedFilePath = fileInfo.Directory.ToString();
                    // For a folder at the drive root, Directory.ToString already ends with a
                    // backslash, so none is added: C:\ plus New.ssp gives C:\New.ssp, while
                    // C:\Proj gives C:\Proj\New.ssp.
                    if (fileInfo.Directory.Parent == null)
                        SelectedFile = SelectedFilePath + SelectedFileName;
                    else
                        SelectedFile = SelectedFilePath + "\\" + SelectedFileName;
                    // The new path is added to the recent list before the file itself is created.
                    BuildMruRegistry(openDialog.FileName);
                    melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sProjectFilePath = openDialog.FileName;
                    melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.bIsCreateProject = true;
                    melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_sProjectFileName = melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sProjectFilePath.Substring(melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sProjectFilePath.LastIndexOf("\\") + 1);
                    melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_sProjectFileName = melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_sProjectFileName.Remove(melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_sProjectFileName.LastIndexOf('.'));
                    melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_bNewLineItem = true;
 

                }
                catch (IOException ex)
                {
                    MessageBox.Show(ex.Message + "frmMain");
                }
            }
            else {this.Show(); return; }
            openDialog = null;
            try
            {
                isNewProject = true;
                // The project file starts as a copy of the template database kept in the Database
                // folder under sDBPath; if the template is missing, nothing is copied.
                string sTemplatePath = melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sDBPath + @"\Database\CalrivanTemplate.mdb";
                if (File.Exists(sTemplatePath))
                {
                    // File.Copy without overwrite fails when the target exists, so an existing
                    // file at the chosen path is deleted first and replaced by a blank project.
                    if (File.Exists(this.SelectedFilePath + "\\" + this.SelectedFileName))
                        File.Delete(this.SelectedFilePath + "\\" + this.SelectedFileName);
                    File.Copy(sTemplatePath, this.SelectedFilePath + "\\" + this.SelectedFileName);
                }
                else
                {
                }
                // The open path is built again with the same drive-root rule used when the dialog
                // closed.
                if (fileInfo.Directory.Parent == null)
                    melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sProjectFilePath = this.SelectedFilePath + this.SelectedFileName;
                else
                    melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sProjectFilePath = this.SelectedFilePath + "\\" + this.SelectedFileName;
                clsObjectClass.objclsCommon.GetConnectionForProject(melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sProjectFilePath);
                this.DialogResult = DialogResult.OK;
                // Disabling the panel disables every recent link inside it.
                this.pnlRecentLinks.Enabled = false;
                this.lnkMoreProjects.Enabled = false;
                this.lnkNewProject.Enabled = false;
                // The project info form is created on demand before InitializeForm runs on it.
                if (clsObjectClass.objfrmProjectInfo == null)
                    clsObjectClass.frmProjectInfo_Instance();
                clsObjectClass.objfrmProjectInfo.InitializeForm();
             }
            catch (Exception err)
            {
                frmMsgBox.Show("Main :Create New Project " + err.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Exclamation);
            }
        }

        /// <summary>
        /// Last chosen file, shared by the New and Open handlers; the New handler reads it again
        /// after the copy to decide the path separator.
        /// </summary>
        FileInfo fileInfo;

        private void lnkMoreProjects_LinkClicked_2(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Configures the openDialog field created with the form; that field is set to null
                // after a successful open.
                openDialog.DefaultExt = ".ssp";
                openDialog.Filter = clsObjectClass.objclmelvoLinVeriables.G_sAppTitle + "(.ssp)|*.ssp";
                openDialog.Title = clsObjectClass.objclmelvoLinVeriables.G_sAppTitle + " Open Project";
                openDialog.Multiselect = false;
                DialogResult dlg = openDialog.ShowDialog();
                if (dlg == DialogResult.OK)
                {
                    // The path is recorded in the recent list and G_sProjectFileName is set,
                    // extension removed, before the file's existence is checked below.
                    fileInfo = new FileInfo(openDialog.FileName);
                    SelectedFileName = fileInfo.Name;
                    SelectedFilePath = fileInfo.Directory.ToString();
                    SelectedFile = openDialog.FileName;
                    BuildMruRegistry(openDialog.FileName);
                    melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_sProjectFileName = SelectedFile.Substring(SelectedFile.LastIndexOf("\\") + 1);
                    melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_sProjectFileName = melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_sProjectFileName.Remove(melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_sProjectFileName.LastIndexOf('.'));
                }
                else
                    return;
                // A file missing at this point gets a message and no DialogResult, so the form
                // stays open.
                if (File.Exists(SelectedFile))
                {
                    isProjectOpen = true;
                    melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sProjectFilePath = SelectedFile;
                    clsObjectClass.objclsCommon.GetConnectionForProject(SelectedFile);
                    clsObjectClass.objclsCommon.GetConnectionForProject(melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sProjectFilePath);
                    if (clsObjectClass.objfrmProjectInfo == null)
                        clsObjectClass.frmProjectInfo_Instance();
                    clsObjectClass.objfrmProjectInfo.Checkdate = true;
                    clsObjectClass.objfrmProjectInfo.InitializeForm();
                    clsObjectClass.objfrmItemInfo.checkiteminfo = true;
                    // Sets IsProjectOpenMode on the shared ValveConfigStore instance, as LinkClick
                    // does; the create path does not set it.
                    melvoLin.ValveConfigStore.Instance().IsProjectOpenMode = true;
                }
                else
                {
                    MessageBox.Show("File Does not Exist");
                    return;
                }
                this.DialogResult = DialogResult.OK;
                openDialog = null;
            }
            catch (Exception err)
            {
                frmMsgBox.Show("Main :Open Project " + err.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Exclamation);
            }

            GC.Collect();
        }

        /// <summary>
        /// One dialog instance for the form's lifetime, used only by the Open handler.
        /// </summary>
        OpenFileDialog openDialog = new OpenFileDialog();

        /// <summary>
        /// Replaces both global variable objects with fresh instances, discarding any values set
        /// earlier, then stores projectPath in each and sets bIsOpenExtProject; the path is not
        /// checked and no connection is opened here.
        /// </summary>
        public void OpenProjectOnDoubleClick(string projectPath)
        {
            try
            {
                melvoLin.clmelvoLinVeriables.objclmelvoLinVariables = new clmelvoLinVeriables();
                clsObjectClass.objclmelvoLinVeriables = new clmelvoLinVeriables();
                clsObjectClass.objclmelvoLinVeriables.sProjectFilePath = projectPath;
                melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sProjectFilePath = projectPath;
                melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.bIsOpenExtProject = true;
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            if (IsAlreadyRunning)
            {
            }
        }

        private void frmMain_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // When the Help folder exists, the compiled help file opens at topic id 31 through
            // Help.ShowHelp; otherwise Process.Start is asked to open the same path directly.
            if(Directory.Exists(melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sDBPath + "\\Help"))
                Help.ShowHelp(this, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sDBPath + "\\Help\\Calrivan_Help.chm", HelpNavigator.TopicId, "31");
            else
            {
                try
                {
                    System.Diagnostics.Process.Start(melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sDBPath + "\\Help\\Calrivan_Help.chm");
                }
                catch (Exception err)
                {
                    frmMsgBox.Show("frmMain : frmMain_HelpRequested -" + err.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in InitializeComponent, so here only base.Dispose
            // releases the form's controls.
            if (disposing && components != null)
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.pnlRecentLinks = new System.Windows.Forms.Panel();
            this.lnkRecentProject6 = new System.Windows.Forms.LinkLabel();
            this.lnkRecentProject5 = new System.Windows.Forms.LinkLabel();
            this.lnkRecentProject4 = new System.Windows.Forms.LinkLabel();
            this.lnkRecentProject3 = new System.Windows.Forms.LinkLabel();
            this.lnkRecentProject2 = new System.Windows.Forms.LinkLabel();
            this.lnkRecentProject1 = new System.Windows.Forms.LinkLabel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.collapsiblePanel4 = new OVT.CustomControls.CollapsiblePanel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.btnExit = new C1.Win.C1Input.C1Button();
            this.lnkMoreProjects = new System.Windows.Forms.LinkLabel();
            this.lnkNewProject = new System.Windows.Forms.LinkLabel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.pnlRecentLinks.SuspendLayout();
            this.collapsiblePanel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlRecentLinks
            // 
            this.pnlRecentLinks.AutoScroll = true;
            this.pnlRecentLinks.BackColor = System.Drawing.Color.Transparent;
            this.pnlRecentLinks.Controls.Add(this.lnkRecentProject6);
            this.pnlRecentLinks.Controls.Add(this.lnkRecentProject5);
            this.pnlRecentLinks.Controls.Add(this.lnkRecentProject4);
            this.pnlRecentLinks.Controls.Add(this.lnkRecentProject3);
            this.pnlRecentLinks.Controls.Add(this.lnkRecentProject2);
            this.pnlRecentLinks.Controls.Add(this.lnkRecentProject1);
            this.pnlRecentLinks.Location = new System.Drawing.Point(22, 42);
            this.pnlRecentLinks.Name = "pnlRecentLinks";
            this.pnlRecentLinks.Size = new System.Drawing.Size(357, 133);
            this.pnlRecentLinks.TabIndex = 21;
            // 
            // lnkRecentProject6
            // 
            this.lnkRecentProject6.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.lnkRecentProject6.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkRecentProject6.ForeColor = System.Drawing.Color.Black;
            this.lnkRecentProject6.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lnkRecentProject6.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lnkRecentProject6.LinkColor = System.Drawing.Color.Black;
            this.lnkRecentProject6.Location = new System.Drawing.Point(9, 110);
            this.lnkRecentProject6.Name = "lnkRecentProject6";
            this.lnkRecentProject6.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.lnkRecentProject6.Size = new System.Drawing.Size(313, 16);
            this.lnkRecentProject6.TabIndex = 21;
            this.lnkRecentProject6.TabStop = true;
            this.lnkRecentProject6.Text = "test6.ssp";
            this.lnkRecentProject6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lnkRecentProject6.Visible = false;
            this.lnkRecentProject6.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkRecentProject6_LinkClicked);
            // 
            // lnkRecentProject5
            // 
            this.lnkRecentProject5.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.lnkRecentProject5.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkRecentProject5.ForeColor = System.Drawing.Color.Black;
            this.lnkRecentProject5.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lnkRecentProject5.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lnkRecentProject5.LinkColor = System.Drawing.Color.Black;
            this.lnkRecentProject5.Location = new System.Drawing.Point(9, 89);
            this.lnkRecentProject5.Name = "lnkRecentProject5";
            this.lnkRecentProject5.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.lnkRecentProject5.Size = new System.Drawing.Size(313, 16);
            this.lnkRecentProject5.TabIndex = 20;
            this.lnkRecentProject5.TabStop = true;
            this.lnkRecentProject5.Text = "test5.ssp";
            this.lnkRecentProject5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lnkRecentProject5.Visible = false;
            this.lnkRecentProject5.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkRecentProject5_LinkClicked);
            // 
            // lnkRecentProject4
            // 
            this.lnkRecentProject4.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.lnkRecentProject4.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkRecentProject4.ForeColor = System.Drawing.Color.Black;
            this.lnkRecentProject4.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lnkRecentProject4.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lnkRecentProject4.LinkColor = System.Drawing.Color.Black;
            this.lnkRecentProject4.Location = new System.Drawing.Point(9, 68);
            this.lnkRecentProject4.Name = "lnkRecentProject4";
            this.lnkRecentProject4.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.lnkRecentProject4.Size = new System.Drawing.Size(313, 16);
            this.lnkRecentProject4.TabIndex = 19;
            this.lnkRecentProject4.TabStop = true;
            this.lnkRecentProject4.Text = "test4.ssp";
            this.lnkRecentProject4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lnkRecentProject4.Visible = false;
            this.lnkRecentProject4.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkRecentProject4_LinkClicked);
            // 
            // lnkRecentProject3
            // 
            this.lnkRecentProject3.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.lnkRecentProject3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkRecentProject3.ForeColor = System.Drawing.Color.Black;
            this.lnkRecentProject3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lnkRecentProject3.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lnkRecentProject3.LinkColor = System.Drawing.Color.Black;
            this.lnkRecentProject3.Location = new System.Drawing.Point(9, 47);
            this.lnkRecentProject3.Name = "lnkRecentProject3";
            this.lnkRecentProject3.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.lnkRecentProject3.Size = new System.Drawing.Size(313, 16);
            this.lnkRecentProject3.TabIndex = 18;
            this.lnkRecentProject3.TabStop = true;
            this.lnkRecentProject3.Text = "test3.ssp";
            this.lnkRecentProject3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lnkRecentProject3.Visible = false;
            this.lnkRecentProject3.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkRecentProject3_LinkClicked_1);
            // 
            // lnkRecentProject2
            // 
            this.lnkRecentProject2.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.lnkRecentProject2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkRecentProject2.ForeColor = System.Drawing.Color.Black;
            this.lnkRecentProject2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lnkRecentProject2.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lnkRecentProject2.LinkColor = System.Drawing.Color.Black;
            this.lnkRecentProject2.Location = new System.Drawing.Point(9, 26);
            this.lnkRecentProject2.Margin = new System.Windows.Forms.Padding(30, 0, 3, 0);
            this.lnkRecentProject2.Name = "lnkRecentProject2";
            this.lnkRecentProject2.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.lnkRecentProject2.Size = new System.Drawing.Size(313, 16);
            this.lnkRecentProject2.TabIndex = 17;
            this.lnkRecentProject2.TabStop = true;
            this.lnkRecentProject2.Text = "test1.ssp";
            this.lnkRecentProject2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lnkRecentProject2.Visible = false;
            this.lnkRecentProject2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkRecentProject2_LinkClicked_1);
            // 
            // lnkRecentProject1
            // 
            this.lnkRecentProject1.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.lnkRecentProject1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkRecentProject1.ForeColor = System.Drawing.Color.Black;
            this.lnkRecentProject1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lnkRecentProject1.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lnkRecentProject1.LinkColor = System.Drawing.Color.Black;
            this.lnkRecentProject1.Location = new System.Drawing.Point(9, 5);
            this.lnkRecentProject1.Name = "lnkRecentProject1";
            this.lnkRecentProject1.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.lnkRecentProject1.Size = new System.Drawing.Size(313, 16);
            this.lnkRecentProject1.TabIndex = 16;
            this.lnkRecentProject1.TabStop = true;
            this.lnkRecentProject1.Text = "test.ssp";
            this.lnkRecentProject1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lnkRecentProject1.Visible = false;
            this.lnkRecentProject1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkRecentProject1_LinkClicked_1);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Location = new System.Drawing.Point(23, 178);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(362, 10);
            this.groupBox1.TabIndex = 17;
            this.groupBox1.TabStop = false;
            // 
            // collapsiblePanel4
            // 
            this.collapsiblePanel4.BackColor = System.Drawing.Color.Transparent;
            this.collapsiblePanel4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.collapsiblePanel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.collapsiblePanel4.Controls.Add(this.panel5);
            this.collapsiblePanel4.HeaderFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.collapsiblePanel4.HeaderImage = null;
            this.collapsiblePanel4.HeaderLeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.collapsiblePanel4.HeaderRightColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.collapsiblePanel4.HeaderText = "Open Recent Project";
            this.collapsiblePanel4.HeaderTextColor = System.Drawing.Color.White;
            this.collapsiblePanel4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.collapsiblePanel4.IsCollapsible = false;
            this.collapsiblePanel4.Location = new System.Drawing.Point(-1, -1);
            this.collapsiblePanel4.Name = "collapsiblePanel4";
            this.collapsiblePanel4.ShowHeaderSeparator = false;
            this.collapsiblePanel4.Size = new System.Drawing.Size(397, 265);
            this.collapsiblePanel4.TabIndex = 22;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.White;
            this.panel5.Controls.Add(this.btnExit);
            this.panel5.Controls.Add(this.lnkMoreProjects);
            this.panel5.Controls.Add(this.lnkNewProject);
            this.panel5.Controls.Add(this.groupBox2);
            this.panel5.Controls.Add(this.pnlRecentLinks);
            this.panel5.Controls.Add(this.groupBox1);
            this.panel5.Location = new System.Drawing.Point(0, 16);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(392, 253);
            this.panel5.TabIndex = 1;
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(235)))), ((int)(((byte)(252)))));
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnExit.Location = new System.Drawing.Point(296, 199);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(75, 23);
            this.btnExit.TabIndex = 709;
            this.btnExit.Text = "Exit";
            this.btnExit.UseVisualStyleBackColor = false;
            this.btnExit.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // lnkMoreProjects
            // 
            this.lnkMoreProjects.BackColor = System.Drawing.Color.Transparent;
            this.lnkMoreProjects.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkMoreProjects.Image = ((System.Drawing.Image)(resources.GetObject("lnkMoreProjects.Image")));
            this.lnkMoreProjects.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lnkMoreProjects.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lnkMoreProjects.LinkColor = System.Drawing.Color.Black;
            this.lnkMoreProjects.Location = new System.Drawing.Point(25, 8);
            this.lnkMoreProjects.Name = "lnkMoreProjects";
            this.lnkMoreProjects.Size = new System.Drawing.Size(86, 18);
            this.lnkMoreProjects.TabIndex = 26;
            this.lnkMoreProjects.TabStop = true;
            this.lnkMoreProjects.Text = "Open...";
            this.lnkMoreProjects.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lnkMoreProjects.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkMoreProjects_LinkClicked_2);
            // 
            // lnkNewProject
            // 
            this.lnkNewProject.BackColor = System.Drawing.Color.Transparent;
            this.lnkNewProject.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkNewProject.Image = ((System.Drawing.Image)(resources.GetObject("lnkNewProject.Image")));
            this.lnkNewProject.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lnkNewProject.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lnkNewProject.LinkColor = System.Drawing.Color.Black;
            this.lnkNewProject.Location = new System.Drawing.Point(21, 203);
            this.lnkNewProject.Name = "lnkNewProject";
            this.lnkNewProject.Size = new System.Drawing.Size(171, 19);
            this.lnkNewProject.TabIndex = 24;
            this.lnkNewProject.TabStop = true;
            this.lnkNewProject.Text = "Create New Project";
            this.lnkNewProject.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lnkNewProject.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkNewProject_LinkClicked_2);
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2.Location = new System.Drawing.Point(20, 27);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(362, 10);
            this.groupBox2.TabIndex = 22;
            this.groupBox2.TabStop = false;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(389, 266);
            this.ControlBox = false;
            this.Controls.Add(this.collapsiblePanel4);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmMain";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FENNEVEX Sizing";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.Shown += new System.EventHandler(this.frmMain_Shown);
            this.Activated += new System.EventHandler(this.frmMain_Activated);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmMain_HelpRequested);
            this.pnlRecentLinks.ResumeLayout(false);
            this.collapsiblePanel4.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
