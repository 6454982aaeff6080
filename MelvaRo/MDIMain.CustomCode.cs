/*
 * Runs the main window's startup. It prepares per-user database copies under Documents, creates
 * the shared form and helper instances, and picks the brand and visible menus from stored
 * preference and privilege values. It then either asks for a project through a modal dialog or
 * opens an external path. Once the project is known, it loads eight tables from the temporary
 * database into the shared global data set, resets revisions, rebuilds line items whose stored
 * version qualifies, and converts text actuator references into integer IDs. State flows through
 * the ValveConfigStore singleton and the static variable holders, and several boolean flags are
 * raised only around a single step. The order matters: child forms lose top-level status before
 * they are added to the panel, the brand list is filled before a brand is selected, and the global
 * tables are loaded before the upgrade loop walks them.
 */
using System;
using System.Data;
using System.Windows.Forms;
using melvoLin;
using MelvaRo.Classes;
using System.Data.OleDb;
using System.Drawing;
using System.IO;
using C1.Win.C1Input;
using MelvaRo.Forms;
using C1.Win.C1Chart;
using C1.Win.C1Command;
using C1.Win.C1FlexGrid;
using C1.Win.C1SuperTooltip;
using C1.Win.C1TrueDBGrid;


namespace MelvaRo
{
    public partial class MDIMain
    {
        #region Form Events
        /// <summary>
        /// Runs when the main window loads. It can close the window and return early when the
        /// project dialog is cancelled or an external project path is missing; in that case nothing
        /// after that point runs, including the global data set load and the timer start.
        /// </summary>
        private void MDIMain_Load(object sender, EventArgs e)
        { 
            // The splitter is locked, and further down both curr_spitterDist and SplitterDistance
            // are set to 200, so the stored distance and the real one start equal.
            splitContainer_MDI.IsSplitterFixed = true;
            bool projectLoaded = false;
            
            // Raised for the whole load and lowered only in the last step of this method; an early
            // return after a cancelled dialog leaves it raised.
            bIsActMastHigher = true;
            string strSQL = "";
            cboBrand.Enabled = true;

            //Icons for Main Tree View
            imgList.Images.Add((Image)MelvaRo.Properties.Resources.folder);
            // With the folder image added just above, the indices follow the add order: 0 folder,
            // 1 red, 2 green, 3 yellow. The tree later uses index 0 for the root and index 1 for
            // the first line item, so inserting an image before these shifts every indicator.
            imgList.Images.Add((Image)MelvaRo.Properties.Resources.Ind_red);
            imgList.Images.Add((Image)MelvaRo.Properties.Resources.Ind_green);
            imgList.Images.Add((Image)MelvaRo.Properties.Resources.Ind_yellow);
            // This attaches the menu to the node present at design time; the node list is cleared
            // below, and the replacement node gets the same menu again by its key.
            tvw_ProjInfo.Nodes[0].Nodes[0].ContextMenuStrip = ctxtLineItem;
            // strAppDir is the folder holding the executable, where the shipped databases sit
            // under a Database subfolder; appDbPath is the current user's Documents folder, the
            // root for the per-user copies.
            string strAppDir = System.IO.Path.GetDirectoryName(Application.ExecutablePath);
            string appDbPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            // Per-user working copies live under Documents\CalrivanDefault. They are copied from
            // the install folder only when missing, so user edits survive between runs, except for
            // the forced template refresh further down.
            if (Directory.Exists(appDbPath + @"\CalrivanDefault") == false)
                Directory.CreateDirectory(appDbPath + @"\CalrivanDefault");
            if (System.IO.File.Exists(appDbPath + @"\CalrivanDefault" + @"\Default.mdb") == false)
            {
                System.IO.File.Copy(strAppDir + @"\Database" + @"\Default.mdb", appDbPath + @"\CalrivanDefault" + @"\Default.mdb");
            }
            if (System.IO.File.Exists(appDbPath + @"\CalrivanDefault" + @"\CalrivanTemplate.mdb") == false)
            {
                System.IO.File.Copy(strAppDir + @"\Database" + @"\CalrivanTemplate.mdb", appDbPath + @"\CalrivanDefault" + @"\CalrivanTemplate.mdb");
            }
            // Directory.CreateDirectory also succeeds on an existing folder, so the existence
            // check only skips a redundant call.
            if (Directory.Exists(appDbPath + @"\CalrivanDefault\Upgradation_Backup") == false)
                Directory.CreateDirectory(appDbPath + @"\CalrivanDefault\Upgradation_Backup");
            DataTable TableAccessory = new DataTable();
            ((C1.Win.C1Command.C1DockablePanel)cpnl_Brand).Width = 185;
            ((C1.Win.C1Command.C1DockablePanel)cpnl_project).Width = 185;
            ((C1.Win.C1Command.C1DockablePanel)cpnl_Conf).Width = 185;
            ((C1.Win.C1Command.C1DockablePanel)cpnl_itemsett).Width = 185;
            // The four dockable panels get a fixed width of 185 and the splitter sits at 200.
            curr_spitterDist =200;
            splitContainer_MDI.SplitterDistance =200;
            // Every change and mode flag on the shared store starts false, so a new session has no
            // part marked as changed and is not in project-open mode unless a later step sets it.
            ValveConfigStore.Instance().IsAccessoryValuesChanged = false;
            ValveConfigStore.Instance().IsItemFactoryNoteChanged = false;
            ValveConfigStore.Instance().IsMaterialValuesChanged = false;
            ValveConfigStore.Instance().IsSizingSelectionValuesChanged = false;
            ValveConfigStore.Instance().IsActuatorValuesChanged = false;
            ValveConfigStore.Instance().IsItemInfoValueChanged = false;
            ValveConfigStore.Instance().IsAccessoryFilled = false;
            ValveConfigStore.Instance().IsProjectOpenMode = false;
            //Object Initialization..
            if (clsObjectClass.objclsCommon == null)
                clsObjectClass.clsCommon_Instance();
            // Each shared instance, starting with the common helper just above, is created only
            // when its static slot is still null, so a repeated load reuses existing objects. The
            // common helper must exist before the query calls below, and the form instances must
            // exist before they are configured and added to the panel.
            if (clsObjectClass.objclmelvoLinVeriables == null)
                clsObjectClass.clmelvoLinVeriables_Instance();
            if (clsObjectClass.objclsMDIMain == null)
                clsObjectClass.clsMDIMain_Instance();
            if (clsObjectClass.objMDIMain == null)
                clsObjectClass.MIDMain_Instance();
            if (clsObjectClass.objclsSizingSelection == null)
                clsObjectClass.clsSizingSelection_Instance();
            if (clsObjectClass.objfrmSizingSelection == null)
                clsObjectClass.frmSizingSelection_Instance();
            if (clsObjectClass.objfrmExceedingMOP == null)
                clsObjectClass.frmExceedingMOP_Instance();
            if (clsObjectClass.objfrmAccessories == null)
                clsObjectClass.frmAccessories_Instance();
            if (clsObjectClass.objclsAccessory == null)
                clsObjectClass.clsAccessory_Instance();
            if (clsObjectClass.objfrmActuator == null)
                clsObjectClass.frmActuator_Instance();
            if (clsObjectClass.objfrmUserPreferences == null)
                clsObjectClass.frmUserPreference_Instance();
            if ( clsObjectClass.objfrmExport == null)
                clsObjectClass.frmExport_Instance();
            if (clsObjectClass.objfrmItemFactoryNotes == null)
                clsObjectClass.frmItemFactoryNotes_Instance();
            if (clsObjectClass.objfrmFactoryNote == null)
                clsObjectClass.frmFactoryNote_Instance();
            if (clsObjectClass.objfrmNewLineItem == null)
                clsObjectClass.frmNewLineItem_Instance();
            if (clsObjectClass.objfrmMaterial == null)
                clsObjectClass.frmMaterial_Instance();
            if (clsObjectClass.objfrmProjectInfo == null)
                clsObjectClass.frmProjectInfo_Instance();
            if (clsObjectClass.objclsProjectInfo == null)
                clsObjectClass.clsProjetcInfo_Instance();
            if (clsObjectClass.objclsActuator == null)
                clsObjectClass.clsActuator_Instance();
            if (clsObjectClass.objclsUpgrade == null)
                clsObjectClass.clsUpgrade_Instance();
            if (clsObjectClass.objfrmItemInfo == null)
                clsObjectClass.frmItemInfo_Instance();
            if (clsObjectClass.objclsUserPreferences == null)
                clsObjectClass.clsUserPreferences_Instance();
            if (clsObjectClass.objclsItemFactoryNotes == null)
                clsObjectClass.clsItemFactoryNotes_Instance();
            if (clsObjectClass.objclsFactoryNote == null)
                clsObjectClass.clsFactoryNote_Instance();
            if (clsObjectClass.objclsCustomer == null)
                clsObjectClass.clsCustomer_Instance();
            if (clsObjectClass.objfrmCustomer == null)
                clsObjectClass.frmCustomer_Instance();
            if (clsObjectClass.objfrmmain == null)
                clsObjectClass.frmMain_Instance();
            if (clsObjectClass.objfrmImport == null)
                clsObjectClass.frmImport_Instance();
            if (clsObjectClass.objfrmFluidData == null)
                clsObjectClass.frmFluidData_Instance();

            
            // The input database connection is set up only when none exists yet; both privilege
            // queries below read through sInputConnString.
            if (clmelvoLinVeriables.objclmelvoLinVariables.objOleDbConnInput == null)
                clsObjectClass.objclsCommon.GetConnectionForInput();


            // The tables placed into TableArray act as name carriers: each one's TableName selects
            // the database table whose rows are loaded into the global data set further down.
            DataTable dtSERVICECONDITION = new DataTable();
            DataTable dtAccessory = new DataTable();
            DataTable dtActuator = new DataTable();
            DataTable dtSelection = new DataTable();
            DataTable dtLineIndex = new DataTable();
            DataTable dtMaterial = new DataTable();
            DataTable dtItemFactoryNotes = new DataTable();
            DataTable dtItemInfo = new DataTable();
            DataTable dtItemFactNotes = new DataTable();
            dtAccessory.TableName = "Accessory";
            dtActuator.TableName = "Actuator";
            dtSelection.TableName = "Selection";
            dtLineIndex.TableName = "LineIndex";
            dtMaterial.TableName = "Material";
            dtItemFactoryNotes.TableName = "ItemFactoryNotes";
            dtItemInfo.TableName = "ItemInfo";
            dtSERVICECONDITION.TableName="SERVICECONDITION";
            // The slot order here sets the order in which the global data set receives its tables
            // in the load loop, and so the order in which the upgrade loop later walks them.
            TableArray[0] = dtSERVICECONDITION;
            TableArray[1] = dtSelection;
            TableArray[2] = dtLineIndex;
            TableArray[3] = dtItemInfo;
            TableArray[4] = dtActuator;
            TableArray[5] = dtAccessory;
            TableArray[6] = dtMaterial;
            TableArray[7] = dtItemFactoryNotes;
            
            strSQL = "Select UP_Brand From UserPreferences ";
            // The brand preference is read through sMydocConnString. Convert.ToInt32 turns a null
            // result into 0, which, like any value other than 101, takes the else branch and
            // selects 102.
            int intBrandId = Convert.ToInt32(clsObjectClass.objclsCommon.GetQueryValue(strSQL, clsObjectClass.objclmelvoLinVeriables.sMydocConnString));
            string strLineItemDescrption = "";
            //Set the Node and the Control to fill product specific fields..
            if (intBrandId == 101)
            {
                // Clearing first removes the design-time line items, so the root starts with
                // exactly one child.
                tvw_ProjInfo.Nodes[0].Nodes.Clear();
                strLineItemDescrption = "#1-[0]";
                TreeNode trNode1 = new TreeNode();
                //Adding Tree Node
                trNode1.Text = strLineItemDescrption;
                // Name is set equal to Text so that the node can be fetched with the same string
                // as a key two lines below.
                trNode1.Name = strLineItemDescrption;
                // Default status string for a new line item: six values separated by spaces, the
                // first 0 and the rest 1.
                clmelvoLinVeriables.objclmelvoLinVariables.StatusChar = "0 1 1 1 1 1";
                tvw_ProjInfo.Nodes[0].Nodes.Add(trNode1);
                tvw_ProjInfo.Nodes[0].Nodes[strLineItemDescrption].ContextMenuStrip = ctxtLineItem;
                
                //To Navigate form on code change
                clmelvoLinVeriables.objclmelvoLinVariables.G_bIsNavigating = true;
                // The navigating flag is raised only for this assignment and lowered right after,
                // so it brackets just the programmatic selection change.
                cboBrand.SelectedValue = 101;
                clmelvoLinVeriables.objclmelvoLinVariables.G_bIsNavigating = false;
                ValveConfigStore.Instance().BrandID = 101;
                // The session starts on line item 1 with rank 1, matching the single node just
                // added.
                ValveConfigStore.Instance().CurrentLineItem = 1;
                ValveConfigStore.Instance().Rank = 1;
                ValveConfigStore.Instance().LineItemDescription = strLineItemDescrption.Trim();

                ValveConfigStore.Instance().ProductID = 101;
            }
            else
            {
                tvw_ProjInfo.Nodes[0].Nodes.Clear();
                strLineItemDescrption = "#1-[0]";
                TreeNode trNode1 = new TreeNode();
                //Adding Tree Node
                trNode1.Text = strLineItemDescrption;
                trNode1.Name = strLineItemDescrption;
                clmelvoLinVeriables.objclmelvoLinVariables.StatusChar = "0 1 1 1 1 1";
                tvw_ProjInfo.Nodes[0].Nodes.Add(trNode1);
                tvw_ProjInfo.Nodes[0].Nodes[strLineItemDescrption].ContextMenuStrip = ctxtLineItem;

                //To Navigate form on code change
                clmelvoLinVeriables.objclmelvoLinVariables.G_bIsNavigating = true;
                cboBrand.SelectedValue = 102;
                clmelvoLinVeriables.objclmelvoLinVariables.G_bIsNavigating = false;
                ValveConfigStore.Instance().BrandID = 102;
                ValveConfigStore.Instance().CurrentLineItem = 1;
                ValveConfigStore.Instance().Rank = 1;
                ValveConfigStore.Instance().LineItemDescription = strLineItemDescrption.Trim();
                ValveConfigStore.Instance().ProductID = 102;
            }
            // Set once after either branch, both of which have just replaced the tree's line
            // items.
            clmelvoLinVeriables.objclmelvoLinVariables.IsCurrentNodeChange = true;
            //do the check for license and assign the menus..
            strSQL = "SELECT PrivilegeID FROM Privilege_Ref";
            // The privilege value decides which menu entries show. A value of 1 shows only the
            // ball valve entry, and 2 shows the butterfly valve entry and the material selection
            // guide. Any other value, including 0 from a null result, shows all three.
            int privilegeId = Convert.ToInt32(clsObjectClass.objclsCommon.GetQueryValue(strSQL, clsObjectClass.objclmelvoLinVeriables.sInputConnString));
            if (privilegeId == 1)
            {
                ballValveToolStripMenuItem.Visible = true;
                butterflyValveToolStripMenuItem.Visible = false;
                materialSelectionGuideToolStripMenuItem.Visible = false;
            }
            else if (privilegeId == 2)
            {
                butterflyValveToolStripMenuItem.Visible = true;
                ballValveToolStripMenuItem.Visible = false;
                materialSelectionGuideToolStripMenuItem.Visible = true;
            }
            else
            {
                butterflyValveToolStripMenuItem.Visible = true;
                ballValveToolStripMenuItem.Visible = true;
                materialSelectionGuideToolStripMenuItem.Visible = true;
            }
            // An empty or "0" quantity falls back to 1 in both the text box and the store. Any
            // other text is parsed by Convert.ToInt32, so "5" stores 5, while non-numeric text
            // throws a FormatException.
            if (txtQuatity.Text != "" && txtQuatity.Text != "0")
            {
                ValveConfigStore.Instance().Quantity = Convert.ToInt32(txtQuatity.Text);
            }                
            else
            {
                txtQuatity.Text = "1";
                 ValveConfigStore.Instance().Quantity = 1;
            }            
            //Assign LineItemGUID
            ValveConfigStore.Instance().LineItemGUID = Guid.NewGuid().ToString();

            //Assign Revision Date...
            DateTime newRevisionDate = System.DateTime.Today;
            // The revision date is written to the item info picker first and then read back from
            // it, so the store holds the same value the picker shows.
            clsObjectClass.objfrmItemInfo.dtpRevisionDate.Value = newRevisionDate;
            DateTime RevisionDate = clsObjectClass.objfrmItemInfo.dtpRevisionDate.Value;
            // Formatted with the invariant culture as a two-digit day, an abbreviated English
            // month and a four-digit year joined by hyphens, whatever the user's regional settings
            // are.
            ValveConfigStore.Instance().RevisionDate = RevisionDate.ToString("dd-MMM-yyyy", System.Globalization.CultureInfo.InvariantCulture);
            // Cleared after the date is written, so the item info starts unmarked even though its
            // date was just set.
            ValveConfigStore.Instance().IsItemInfoValueChanged = false;
            //Assign the Child form (child windows of the right-hand panel; import stays an MDI child)
            clsObjectClass.objfrmProjectInfo.TopLevel = false;
            // Windows Forms refuses to add a form whose TopLevel is true as a child control, so
            // each form placed in Panel2 below must have TopLevel false before its Controls.Add
            // call.
            clsObjectClass.objfrmActuator.TopLevel = false;
            clsObjectClass.objfrmSizingSelection.TopLevel = false;
            clsObjectClass.objfrmAccessories.TopLevel = false;
            clsObjectClass.objfrmProjectInfo.TopLevel = false;
            clsObjectClass.objfrmMaterial.TopLevel = false;
            clsObjectClass.objfrmUserPreferences.TopLevel = false;
            clsObjectClass.objfrmItemFactoryNotes.TopLevel = false;
            clsObjectClass.objfrmItemInfo.TopLevel = false;
            // The import form is not placed in the panel; it stays an MDI child of this window
            // instead.
            clsObjectClass.objfrmImport.MdiParent = this;

            // Privilege is read again, this time as text. "1" forces brand 101 and "2" forces
            // brand 102, while any other value, including the empty string from a null result,
            // keeps the brand taken from user preferences above.
            clmelvoLinVeriables.objclmelvoLinVariables.G_bIsNavigating = true;
            strSQL = "SELECT PrivilegeID FROM Privilege_Ref";
            string strPrivilegeID = System.Convert.ToString(clsObjectClass.objclsCommon.GetQueryValue(strSQL, clsObjectClass.objclmelvoLinVeriables.sInputConnString));
            if (strPrivilegeID == "1")
            {
                intBrandId = 101;

            }
            else if (strPrivilegeID == "2")
            {
                intBrandId = 102;
            }
            
            // The brand list is filled before SelectedValue is set, so that the value can match an
            // item; the navigating flag stays raised across both steps.
            clsObjectClass.objclsMDIMain.fn_PupulateBrandName(ref cboBrand);
            cboBrand.SelectedValue = intBrandId;
            clmelvoLinVeriables.objclmelvoLinVariables.G_bIsNavigating = false;
            // This overwrites the BrandID written in the branch above whenever the privilege
            // forces a brand.
            ValveConfigStore.Instance().BrandID = intBrandId;
            //To add Sizing Selection Form at the beginning after resize functionality at place the control at left corner.
            splitContainer_MDI.Panel2.Controls.Add(clsObjectClass.objfrmSizingSelection);
            splitContainer_MDI.Panel2.Controls.Add(clsObjectClass.objfrmProjectInfo);
            splitContainer_MDI.Panel2.Controls.Add(clsObjectClass.objfrmActuator);
            splitContainer_MDI.Panel2.Controls.Add(clsObjectClass.objfrmAccessories);
            splitContainer_MDI.Panel2.Controls.Add(clsObjectClass.objfrmMaterial);
            splitContainer_MDI.Panel2.Controls.Add(clsObjectClass.objfrmUserPreferences);
            splitContainer_MDI.Panel2.Controls.Add(clsObjectClass.objfrmItemFactoryNotes);
            splitContainer_MDI.Panel2.Controls.Add(clsObjectClass.objfrmItemInfo);
            //Load the proper project by the above selection..
            if (clmelvoLinVeriables.objclmelvoLinVariables.bIsOpenExtProject == false)
            {
                if (clsObjectClass.objfrmmain != null)
                { 
                    clsObjectClass.frmMain_Instance();                    
                }
                clsObjectClass.objfrmmain.Owner = this;
                Application.DoEvents();
                Cursor = Cursors.Default;
                if (clsObjectClass.objclsMDIMain.IsAppClosing == false)
                {
                    if (clsObjectClass.objfrmmain.ShowDialog() == DialogResult.Cancel)
                    {
                        this.Close();
                        return;
                    }
                }
                // The chosen file becomes the project path used by the title and by the
                // OpenProject decision further down.
                clsObjectClass.objclsMDIMain.sProjectFilePath = clsObjectClass.objfrmmain.SelectedFile;
            }
            else
            {
                // An external project path that does not exist closes the main window after the
                // message box, as a cancelled project dialog does.
                projectLoaded = true;
                // projectLoaded marks the external path case; later it lets OpenProject run for
                // that path even though bIsOpenExtProject is true.
                clsObjectClass.objclsMDIMain.sProjectFilePath = clsObjectClass.objclmelvoLinVeriables.sProjectFilePath;
                if (File.Exists(clsObjectClass.objclsMDIMain.sProjectFilePath))
                {
                    clsObjectClass.objclmelvoLinVeriables.sProjectFilePath = clsObjectClass.objclsMDIMain.sProjectFilePath;
                    // The project connection is prepared from the path before
                    // OpenSavedProjectFileOnDoubleClick opens the same file.
                    clsObjectClass.objclsCommon.GetConnectionForProject(clsObjectClass.objclmelvoLinVeriables.sProjectFilePath);
                    OpenSavedProjectFileOnDoubleClick(clsObjectClass.objclmelvoLinVeriables.sProjectFilePath);
                }
                else
                {
                    frmMsgBox.Show("File does not Exist. ", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
                    this.Close();
                    return;
                }
            }



            //To Show the selected project name in title bar of the main form..
            string strAppendTile = GetTitalMessageForForm();
            // The title joins the application title, the text from GetTitalMessageForForm and the
            // project path, each separated by " | ".
            this.Text = clmelvoLinVeriables.objclmelvoLinVariables.G_sAppTitle +" | "+ strAppendTile + " | " + clmelvoLinVeriables.objclmelvoLinVariables.sProjectFilePath;

            //If a project created in higher version of Sizing application (eg. V3.1.0) then open it in a lower version of Sizing applcation (eg. V3.0.1),
            //then it can cause crash while user try to configure any line item. So need to take database from Template in Default location.
            string strQuery = "Select Version from Project_Info";
            // The version is read from the project's Project_Info table and then filtered so that
            // only digits, whitespace and hyphens remain.
            string version = Convert.ToString(clsObjectClass.objclsCommon.GetQueryValue(strQuery, clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString));
            char[] arr = version.ToCharArray();

            // Example: "V4.1.0" keeps "410", which parses to 410 and triggers the template refresh
            // below; a version whose digits give 411 or more skips it. Filtered text with inner
            // spaces or a hyphen, such as "4 1", makes Convert.ToInt32 throw.
            arr = Array.FindAll<char>(arr, (char c) => (char.IsDigit(c)
                                || char.IsWhiteSpace(c) || c == '-'));
            strSQL = new string(arr);
            int prevVersion = 0;
            // Convert.ToString turns a null version into an empty string, so the filtered text is
            // empty, prevVersion stays 0 and the template is left alone.
            if (!string.IsNullOrEmpty(strSQL))
            {
                prevVersion = Convert.ToInt32(strSQL);
                if (prevVersion <= 410)
                {
                    // File.Copy without overwrite throws when the target exists, so an existing
                    // template is deleted first; when none exists, it is copied directly.
                    if (File.Exists(appDbPath + @"\CalrivanDefault" + @"\CalrivanTemplate.mdb"))
                        {
                        File.Delete(appDbPath + @"\CalrivanDefault" + @"\CalrivanTemplate.mdb");
                       System.IO.File.Copy(strAppDir + @"\Database" + @"\CalrivanTemplate.mdb", appDbPath + @"\CalrivanDefault" + @"\CalrivanTemplate.mdb");
                        }
                    else if (File.Exists(appDbPath + @"\CalrivanDefault" + @"\CalrivanTemplate.mdb") == false)
                    {
                        System.IO.File.Copy(strAppDir + @"\Database" + @"\CalrivanTemplate.mdb", appDbPath + @"\CalrivanDefault" + @"\CalrivanTemplate.mdb");
                    }
                }
            }              

            //Copying database data to global dataset for faster access.
            OnFormLoad();
            clsObjectClass.objfrmUserPreferences.ProjectPrefrencesLoad_data();
            //Size and location of form to be managed by form container...
            clsObjectClass.objfrmSizingSelection.StartPosition = FormStartPosition.Manual;
            clsObjectClass.objfrmSizingSelection.Location = new
                System.Drawing.Point(0, 0);
            // The sizing selection form is placed at the panel's top-left corner and shown first;
            // it is also the form left visible at the end of the load.
            clsObjectClass.objfrmSizingSelection.Show();
                        
            // The project info form's tab control is looked up by its control name and reset to
            // the first tab.
            C1.Win.C1Command.C1DockingTab dtab = (C1.Win.C1Command.C1DockingTab)clsObjectClass.objfrmProjectInfo.Controls["tabProjectInformation"];
            dtab.SelectedIndex = 0;
            tvw_ProjInfo.ExpandAll();
            // The timer stays off through the loading and upgrade steps and is started again only
            // near the end of this method.
            timer1.Enabled = false;

            clsObjectClass.objfrmItemInfo.ClearItemInfo();
            // The global data set is emptied before the loop, so each table name is added once;
            // Tables.Add throws on a duplicate name.
            ValveConfigStore.Instance().GlobalDataSet.Tables.Clear();
            pnlHideTree.Visible = false;
            lblLoading.Visible = false;
            // For each name carrier, the column list from GetColumns and the carrier's TableName
            // build a SELECT against the temporary database. The filled result is renamed to the
            // carrier's name before it is added, so later code can find it by name, and the
            // carrier itself is disposed.
            foreach (var item in TableArray)
            {
                var strColumns = GetColumns(item);
                var strSql = "SELECT " + strColumns + " FROM " + item.TableName;
                var dt = clsObjectClass.objclsCommon.FillDataTable(strSql, clmelvoLinVeriables.objclmelvoLinVariables.sTempConnString);
                dt.TableName = item.TableName;
                ValveConfigStore.Instance().GlobalDataSet.Tables.Add(dt);
                item.Dispose();
            }
            ValveConfigStore.Instance().GlobalDataSet.Tables["Accessory"].TableName = "Accessory";
            ValveConfigStore.Instance().GlobalDataSet.Tables["LineIndex"].TableName = "LineIndex";
            ValveConfigStore.Instance().GlobalDataSet.Tables["Selection"].TableName = "Selection";
            ValveConfigStore.Instance().GlobalDataSet.Tables["Material"].TableName = "Material";
            ValveConfigStore.Instance().GlobalDataSet.Tables["ItemFactoryNotes"].TableName = "ItemFactoryNotes";
            ValveConfigStore.Instance().GlobalDataSet.Tables["ItemInfo"].TableName = "ItemInfo";
            ValveConfigStore.Instance().GlobalDataSet.Tables["Actuator"].TableName = "Actuator";
            
            // The status table gets two columns, the line item name and a saved flag; adding them
            // a second time to the same table would throw on the duplicate column names.
            dtLineItemStatus.TableName = "LineItemStatus";
            dtLineItemStatus.Columns.Add("LineItemName", typeof(string));
            dtLineItemStatus.Columns.Add("SavedStatus", typeof(bool));

            // To convert ItemFactory note primary key to auto increment primary key
            clsObjectClass.objclsUpgrade.UpgradeItemFactoryforPrimarykey(false, true);

            // Line items are read from the default temporary database, and GetVersion supplies the
            // version string that each item is compared against.
            strSQL = "select * from Lineindex";
            var ddtLineIndex = clsObjectClass.objclsCommon.FillDataTable(strSQL, clmelvoLinVeriables.objclmelvoLinVariables.sDefaultTempConnString);
            var dblVersion = GetVersion();
            // When at least one line item exists, every row in the eight item tables gets Revision
            // 0.
            if (ddtLineIndex.Rows.Count > 0)
            {
                strQuery = "UPDATE LineIndex SET Revision = 0";
                clsObjectClass.objclsCommon.ExecuteQuery(strQuery, clmelvoLinVeriables.objclmelvoLinVariables.sDefaultTempConnString);

                strQuery = "UPDATE ItemInfo SET Revision = 0";
                clsObjectClass.objclsCommon.ExecuteQuery(strQuery, clmelvoLinVeriables.objclmelvoLinVariables.sDefaultTempConnString);

                strQuery = "UPDATE SERVICECONDITION SET Revision = 0";
                clsObjectClass.objclsCommon.ExecuteQuery(strQuery, clmelvoLinVeriables.objclmelvoLinVariables.sDefaultTempConnString);

                strQuery = "UPDATE Selection SET Revision = 0";
                clsObjectClass.objclsCommon.ExecuteQuery(strQuery, clmelvoLinVeriables.objclmelvoLinVariables.sDefaultTempConnString);

                strQuery = "UPDATE ItemFactoryNotes SET Revision = 0";
                clsObjectClass.objclsCommon.ExecuteQuery(strQuery, clmelvoLinVeriables.objclmelvoLinVariables.sDefaultTempConnString);

                strQuery = "UPDATE Material SET Revision = 0";
                clsObjectClass.objclsCommon.ExecuteQuery(strQuery, clmelvoLinVeriables.objclmelvoLinVariables.sDefaultTempConnString);

                strQuery = "UPDATE Actuator SET Revision = 0";
                clsObjectClass.objclsCommon.ExecuteQuery(strQuery, clmelvoLinVeriables.objclmelvoLinVariables.sDefaultTempConnString);

                strQuery = "UPDATE Accessory SET Revision = 0";
                clsObjectClass.objclsCommon.ExecuteQuery(strQuery, clmelvoLinVeriables.objclmelvoLinVariables.sDefaultTempConnString);
            }
            // Each line item is checked on its own. It qualifies when its stored Version differs
            // from the current one or equals one of the listed version strings, so a listed
            // version qualifies even when it matches the current one.
            for(int i = 0; i < ddtLineIndex.Rows.Count; i++)
            {
                // Convert.ToString turns a missing Selection value (null) into an empty string,
                // which is not "0", so such an item still takes the reset branch below.
                strSQL = "Select ValveModelID from Selection where LineItemID= " +ddtLineIndex.Rows[i]["LineItemID"]?.ToString();
                string valveSelectionId = Convert.ToString(clsObjectClass.objclsCommon.GetQueryValue(strSQL, clmelvoLinVeriables.objclmelvoLinVariables.sDefaultTempConnString));
                    if (ddtLineIndex.Rows[i]["Version"].ToString() != dblVersion || ddtLineIndex.Rows[i]["Version"].ToString() == "V2.0.1" ||
                        ddtLineIndex.Rows[i]["Version"].ToString() == "V3.0.0" || ddtLineIndex.Rows[i]["Version"].ToString() == "V3.1.0" ||
                        ddtLineIndex.Rows[i]["Version"].ToString() == "V3.3.0" || ddtLineIndex.Rows[i]["Version"].ToString() == "V3.4.0" ||
                        ddtLineIndex.Rows[i]["Version"].ToString() == "V3.5.0" || ddtLineIndex.Rows[i]["Version"].ToString() == "V3.6.0" ||
                        ddtLineIndex.Rows[i]["Version"].ToString() == "V3.7.0" || ddtLineIndex.Rows[i]["Version"].ToString() == "V3.8.0" ||
                        ddtLineIndex.Rows[i]["Version"].ToString() == "V3.9.0" || ddtLineIndex.Rows[i]["Version"].ToString() == "V4.0.0" || ddtLineIndex.Rows[i]["Version"].ToString() == "V4.1.0" ||
                        ddtLineIndex.Rows[i]["Version"].ToString() == "v4.1.0")
                    {
                        // An item whose model ID is not "0" is reset. Its version is set to the
                        // current one, its actuator, accessory and service condition rows are
                        // deleted, SaveDefaultValueTempLib is called for the same three tables,
                        // and its status string and config status are cleared.
                        if (valveSelectionId != "0")
                        { 
                           // Single quotes in the version are doubled so the SQL string literal
                           // stays intact.
                           strSQL = "Update LineIndex set Version = '" + dblVersion?.Replace("'", "''") + "' where LineItemID=" + ddtLineIndex.Rows[i]["LineItemID"]?.ToString();
                            clsObjectClass.objclsCommon.ExecuteQuery(strSQL, clmelvoLinVeriables.objclmelvoLinVariables.sDefaultTempConnString);

                            strSQL = "delete from Actuator where LineItemID=" + ddtLineIndex.Rows[i]["LineItemID"]?.ToString();
                            clsObjectClass.objclsCommon.ExecuteQuery(strSQL, clmelvoLinVeriables.objclmelvoLinVariables.sDefaultTempConnString);

                            strSQL = "delete from Accessory where LineItemID=" + ddtLineIndex.Rows[i]["LineItemID"]?.ToString();
                            clsObjectClass.objclsCommon.ExecuteQuery(strSQL, clmelvoLinVeriables.objclmelvoLinVariables.sDefaultTempConnString);

                            strSQL = "delete from SERVICECONDITION where LineItemID=" + ddtLineIndex.Rows[i]["LineItemID"]?.ToString();
                            clsObjectClass.objclsCommon.ExecuteQuery(strSQL, clmelvoLinVeriables.objclmelvoLinVariables.sDefaultTempConnString);

                            SaveDefaultValueTempLib("Actuator", ddtLineIndex.Rows[i]["LineItemID"].ToString());
                            SaveDefaultValueTempLib("Accessory", ddtLineIndex.Rows[i]["LineItemID"].ToString());
                            SaveDefaultValueTempLib("SERVICECONDITION", ddtLineIndex.Rows[i]["LineItemID"].ToString());

                            // The first five characters, which are the first three status values
                            // and their spaces, are replaced with "0 0 0". Example: "0 1 1 1 1 1"
                            // loses "0 1 1" and becomes "0 0 0 1 1 1". A status shorter than five
                            // characters makes Remove throw.
                            string statusChar = ddtLineIndex.Rows[i]["StatusChars"].ToString();
                            statusChar = statusChar.Remove(0, 5);
                            statusChar = "0 0 0" + statusChar;

                            strQuery = "UPDATE LineIndex set StatusChars = '" + statusChar.Replace("'", "''") +"' where LineItemID = " + ddtLineIndex.Rows[i]["LineItemID"]?.ToString();
                            clsObjectClass.objclsCommon.ExecuteQuery(strQuery, clmelvoLinVeriables.objclmelvoLinVariables.sDefaultTempConnString);

                            strQuery = "UPDATE LineIndex set ConfigStatus = 0 where LineItemID = " + ddtLineIndex.Rows[i]["LineItemID"]?.ToString();
                            clsObjectClass.objclsCommon.ExecuteQuery(strQuery, clmelvoLinVeriables.objclmelvoLinVariables.sDefaultTempConnString);
                        }
                        // Names of global tables whose template copy has at least one column are
                        // collected into a 16-slot array in data set order; the loop below stops
                        // at the first empty slot.
                        var noOfColumns = new string[16];
                        int columnsLenth = 0;
                        foreach (DataTable tbl in ValveConfigStore.Instance().GlobalDataSet.Tables)
                        {
                            strSQL = "SELECT * FROM " + tbl;
                            // Both the project copy and the template copy of the table are read;
                            // only the template's column count decides whether the name is
                            // collected.
                            var protbl = clsObjectClass.objclsCommon.FillDataTable(strSQL, clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString);

                            strSQL = "SELECT * FROM " + tbl;
                            var templetbl = clsObjectClass.objclsCommon.FillDataTable(strSQL, clmelvoLinVeriables.objclmelvoLinVariables.sDefaultTempConnString);
                            int projcols = protbl.Columns.Count;
                            int tmpcols = templetbl.Columns.Count;
                            // Every table is passed on, whether or not the column counts differ;
                            // AddColumnForTableLibrary compares the columns by name.
                            if (tmpcols > 0)
                            {
                                noOfColumns[columnsLenth] = tbl.TableName;
                                columnsLenth++;
                            }

                        }
                        // This pass runs for every qualifying line item, whatever the model ID
                        // check above decided, so the column step repeats once for each such item.
                        for (int j = 0; j < noOfColumns.Length; j++)
                        {
                            if (noOfColumns[j] != null)
                            {
                                // The flag is raised only for the duration of each
                                // AddColumnForTable call and lowered before the next table name.
                                bIsforDefaultTemplte = true;
                                AddColumnForTable(noOfColumns[j]);
                                bIsforDefaultTemplte = false;
                            }
                            else
                                break;
                        }  
                    }
            }
            
            // Actuator rows in the default temporary database are converted only when at least one
            // of the six reference columns is typed as text.
            strSQL = "SELECT * FROM ACTUATOR";
            var ddtActuator = clsObjectClass.objclsCommon.FillDataTable(strSQL, clmelvoLinVeriables.objclmelvoLinVariables.sDefaultTempConnString);
            if (ddtActuator != null && ddtActuator.Rows.Count > 0) 
            {
                // One slot per reference column, in the fixed order valve size, service, seat
                // material, port type, MCU and supply voltage; a slot holds the column name once
                // any row had a text value there.
                var hasForeignKey = new string[6];
                // Select with no filter returns every row of the table as an array.
                var dataRow = ddtActuator.Select();
                // The column types are checked to find out whether the reference columns are
                // still stored as text. If they already hold numeric IDs, the whole table is left
                // unconverted.
                if (ddtActuator.Columns["ActValveSize"].DataType == typeof(string) || ddtActuator.Columns["ActService"].DataType == typeof(string) ||
                   ddtActuator.Columns["ActSeatMaterial"].DataType == typeof(string) || ddtActuator.Columns["ActPortType"].DataType == typeof(string) ||
                   ddtActuator.Columns["ActMCU"].DataType == typeof(string) || ddtActuator.Columns["ActSupplyVoltage"].DataType == typeof(string))
                {
                    for (int i = 0; i < ddtActuator.Rows.Count; i++)
                    {
                        // Each text value is replaced in memory with the ID that getSizeId returns
                        // from the named reference table, and the column is marked for rebuilding.
                        // All lookups finish before any column is dropped, because the drop below
                        // erases the stored text.
                        if (dataRow[i]["ActValveSize"].GetType() == typeof(string))
                        {
                            dataRow[i]["ActValveSize"] = clsObjectClass.objfrmImport.getSizeId("ValveSize_Ref", "ValveSize", "ValveSizeID", dataRow[i]["ActValveSize"].ToString());
                            hasForeignKey[0] = "ActValveSize";
                        }
                        if (dataRow[i]["ActService"].GetType() == typeof(string))
                        {
                            dataRow[i]["ActService"] = clsObjectClass.objfrmImport.getSizeId("Service_Ref", "Service", "ServiceID", dataRow[i]["ActService"].ToString());
                            hasForeignKey[1] = "ActService";
                        }
                        if (dataRow[i]["ActSeatMaterial"].GetType() == typeof(string))
                        {
                            dataRow[i]["ActSeatMaterial"] = clsObjectClass.objfrmImport.getSizeId("SeatMaterial_Ref", "SeatMaterial", "SeatMaterialID", dataRow[i]["ActSeatMaterial"].ToString());
                            hasForeignKey[2] = "ActSeatMaterial";
                        }
                        if (dataRow[i]["ActPortType"].GetType() == typeof(string))
                        {
                            dataRow[i]["ActPortType"] = clsObjectClass.objfrmImport.getSizeId("PortType_Ref", "PortType", "PortTypeID  ", dataRow[i]["ActPortType"].ToString());
                            hasForeignKey[3] = "ActPortType";
                        }
                        if (dataRow[i]["ActMCU"].GetType() == typeof(string))
                        {
                            dataRow[i]["ActMCU"] = clsObjectClass.objfrmImport.getSizeId("Mcu_Ref", "Mcu", "McuID", dataRow[i]["ActMCU"].ToString());
                            hasForeignKey[4] = "ActMCU";
                        }
                        if (dataRow[i]["ActSupplyVoltage"].GetType() == typeof(string))
                        {
                            dataRow[i]["ActSupplyVoltage"] = clsObjectClass.objfrmImport.getSizeId("AccVoltage_Ref", "Voltage", "VoltageID", dataRow[i]["ActSupplyVoltage"].ToString());
                            hasForeignKey[5] = "ActSupplyVoltage";
                        }
                    }

                    // The second pass rebuilds each marked column. On the first row only, the
                    // column is dropped and added again as INT, which empties it for every row.
                    // Then each row with a non-empty ID writes that ID back by LineItemID, and
                    // rows whose lookup gave nothing stay empty in the new column.
                    for (int i = 0; i < ddtActuator.Rows.Count; i++)
                    {
                        if (hasForeignKey[0] == "ActValveSize")
                        {
                            if (i == 0)
                            {
                                strQuery = "Alter table Actuator drop column ActValveSize";
                                clsObjectClass.objclsCommon.ExecuteQuery(strQuery, clmelvoLinVeriables.objclmelvoLinVariables.sDefaultTempConnString);
                                strQuery = "Alter table Actuator ADD column ActValveSize INT";
                                clsObjectClass.objclsCommon.ExecuteQuery(strQuery, clmelvoLinVeriables.objclmelvoLinVariables.sDefaultTempConnString);
                            }
                            // If no ID was found for the valve size, a value is read from the line
                            // item's Selection row. It is then written to the rebuilt column like
                            // any other found ID.
                            if (string.IsNullOrEmpty(dataRow[i]["ActValveSize"].ToString()))
                            {
                                strSQL = "SELECT  ValveSizeID FROM SELECTION WHERE LineItemID = " + ddtActuator.Rows[i]["LineItemID"].ToString();
                                dataRow[i]["ActValveSize"] = clsObjectClass.objclsCommon.GetQueryValue(strSQL, clmelvoLinVeriables.objclmelvoLinVariables.sDefaultTempConnString);
                            }
                            if(!string.IsNullOrEmpty(dataRow[i]["ActValveSize"].ToString()))
                            {
                                strSQL = "UPDATE ACTUATOR SET ActValveSize = " + dataRow[i]["ActValveSize"]?.ToString() + " WHERE LineItemID = " + ddtActuator.Rows[i]["LineItemID"].ToString();
                                clsObjectClass.objclsCommon.ExecuteQuery(strSQL, clmelvoLinVeriables.objclmelvoLinVariables.sDefaultTempConnString);
                            }
                        }
                        if (hasForeignKey[1] == "ActService")
                        {
                            if (i == 0)
                            {
                                strQuery = "Alter table Actuator drop column ActService";
                                clsObjectClass.objclsCommon.ExecuteQuery(strQuery, clmelvoLinVeriables.objclmelvoLinVariables.sDefaultTempConnString);
                                strQuery = "Alter table Actuator ADD column ActService INT";
                                clsObjectClass.objclsCommon.ExecuteQuery(strQuery, clmelvoLinVeriables.objclmelvoLinVariables.sDefaultTempConnString);
                            }
                            if (!string.IsNullOrEmpty(dataRow[i]["ActService"].ToString()))
                            { 
                                strSQL = "UPDATE ACTUATOR SET ActService = " + dataRow[i]["ActService"]?.ToString() + " WHERE LineItemID = " + ddtActuator.Rows[i]["LineItemID"].ToString();
                                clsObjectClass.objclsCommon.ExecuteQuery(strSQL, clmelvoLinVeriables.objclmelvoLinVariables.sDefaultTempConnString);
                            }
                        }
                        if (hasForeignKey[2] == "ActSeatMaterial")
                        {
                            if (i == 0)
                            {
                                strQuery = "Alter table Actuator drop column ActSeatMaterial";
                                clsObjectClass.objclsCommon.ExecuteQuery(strQuery, clmelvoLinVeriables.objclmelvoLinVariables.sDefaultTempConnString);
                                strQuery = "Alter table Actuator ADD column ActSeatMaterial INT";
                                clsObjectClass.objclsCommon.ExecuteQuery(strQuery, clmelvoLinVeriables.objclmelvoLinVariables.sDefaultTempConnString);
                            }
                            if (!string.IsNullOrEmpty(dataRow[i]["ActSeatMaterial"].ToString()))
                            { 
                                strSQL = "UPDATE ACTUATOR SET ActSeatMaterial = " + dataRow[i]["ActSeatMaterial"]?.ToString() + " WHERE LineItemID = " + ddtActuator.Rows[i]["LineItemID"].ToString();
                                clsObjectClass.objclsCommon.ExecuteQuery(strSQL, clmelvoLinVeriables.objclmelvoLinVariables.sDefaultTempConnString);
                            }
                        }
                        if (hasForeignKey[3] == "ActPortType")
                        {
                            if (i == 0)
                            {
                                strQuery = "Alter table Actuator drop column ActPortType";
                                clsObjectClass.objclsCommon.ExecuteQuery(strQuery, clmelvoLinVeriables.objclmelvoLinVariables.sDefaultTempConnString);
                                strQuery = "Alter table Actuator ADD column ActPortType INT";
                                clsObjectClass.objclsCommon.ExecuteQuery(strQuery, clmelvoLinVeriables.objclmelvoLinVariables.sDefaultTempConnString);
                            }
                            if (!string.IsNullOrEmpty(dataRow[i]["ActPortType"].ToString()))
                            { 
                                strSQL = "UPDATE ACTUATOR SET ActPortType = " + dataRow[i]["ActPortType"]?.ToString() + " WHERE LineItemID = " + ddtActuator.Rows[i]["LineItemID"].ToString();
                                clsObjectClass.objclsCommon.ExecuteQuery(strSQL, clmelvoLinVeriables.objclmelvoLinVariables.sDefaultTempConnString);
                            }
                        }
                        if (hasForeignKey[4] == "ActMCU")
                        {
                            if (i == 0)
                            {
                                strQuery = "Alter table Actuator drop column ActMCU";
                                clsObjectClass.objclsCommon.ExecuteQuery(strQuery, clmelvoLinVeriables.objclmelvoLinVariables.sDefaultTempConnString);
                                strQuery = "Alter table Actuator ADD column ActMCU INT";
                                clsObjectClass.objclsCommon.ExecuteQuery(strQuery, clmelvoLinVeriables.objclmelvoLinVariables.sDefaultTempConnString);
                            }
                            if (!string.IsNullOrEmpty(dataRow[i]["ActMCU"].ToString()))
                            { 
                                strSQL = "UPDATE ACTUATOR SET ActMCU = " + dataRow[i]["ActMCU"]?.ToString() + " WHERE LineItemID = " + ddtActuator.Rows[i]["LineItemID"].ToString();
                                clsObjectClass.objclsCommon.ExecuteQuery(strSQL, clmelvoLinVeriables.objclmelvoLinVariables.sDefaultTempConnString);
                            }
                        }
                        if (hasForeignKey[5] == "ActSupplyVoltage")
                        {
                            if (i == 0)
                            {
                                strQuery = "Alter table Actuator drop column ActSupplyVoltage";
                                clsObjectClass.objclsCommon.ExecuteQuery(strQuery, clmelvoLinVeriables.objclmelvoLinVariables.sDefaultTempConnString);
                                strQuery = "Alter table Actuator ADD column ActSupplyVoltage INT";
                                clsObjectClass.objclsCommon.ExecuteQuery(strQuery, clmelvoLinVeriables.objclmelvoLinVariables.sDefaultTempConnString);
                            }
                            if (!string.IsNullOrEmpty(dataRow[i]["ActSupplyVoltage"].ToString()))
                            { 
                                strSQL = "UPDATE ACTUATOR SET ActSupplyVoltage = " + dataRow[i]["ActSupplyVoltage"]?.ToString() + " WHERE LineItemID = " + ddtActuator.Rows[i]["LineItemID"].ToString();
                                clsObjectClass.objclsCommon.ExecuteQuery(strSQL, clmelvoLinVeriables.objclmelvoLinVariables.sDefaultTempConnString);
                            }
                        }
                    }
                }
            }
            
            //Needed for First Time save flow.
            ValveConfigStore.Instance().LineItemDescription = tvw_ProjInfo.Nodes[0].Nodes[0].Text.Trim();
            // The first line item's text is kept as the previous node before the selection
            // changes.
            sPriviousNode = tvw_ProjInfo.Nodes[0].Nodes[0].Text;
            // bIsAssigningNode brackets the programmatic selection of the last line item node;
            // with a single line item, the last node is also the first.
            bIsAssigningNode = true;
            tvw_ProjInfo.SelectedNode = tvw_ProjInfo.Nodes[0].Nodes[tvw_ProjInfo.Nodes[0].Nodes.Count - 1];
            bIsAssigningNode = false;
            // Every right-hand form except sizing selection is hidden, and sizing selection is
            // moved to the corner and brought to the front, so it is the form the user sees;
            // CurrentFormName is set to match.
            clsObjectClass.objfrmItemInfo.Hide();
            clsObjectClass.objfrmProjectInfo.Hide();
            clsObjectClass.objfrmActuator.Hide();
            clsObjectClass.objfrmAccessories.Hide();
            clsObjectClass.objfrmMaterial.Hide();
            clsObjectClass.objfrmSizingSelection.Show();
            splitContainer_MDI.Panel2.AutoScrollMargin = new System.Drawing.Size(0, 0);
            clsObjectClass.objfrmSizingSelection.Location = new System.Drawing.Point(0, 0);
            clsObjectClass.objfrmSizingSelection.BringToFront();
            clsObjectClass.objfrmItemFactoryNotes.Hide();
            ValveConfigStore.Instance().CurrentFormName = "frmSizingSelection";
            tvw_ProjInfo.ImageList = imgList;
            // Index 1 is the red indicator for the line item and 0 the folder for the root,
            // following the add order at the top of the method.
            tvw_ProjInfo.Nodes[0].Nodes[0].SelectedImageIndex = 1;
            tvw_ProjInfo.Nodes[0].SelectedImageIndex = 0;
            tvw_ProjInfo.Nodes[0].Nodes[0].ImageIndex = 1;
            tvw_ProjInfo.Nodes[0].ImageIndex = 0;
            // OpenProject runs for an existing file in two cases: a path picked in the dialog
            // while not in create mode, or an external path found earlier (projectLoaded) while
            // not in create mode. Every other case, such as create mode or a missing file, leaves
            // the store out of project-open mode.
            if (File.Exists(clsObjectClass.objclsMDIMain.sProjectFilePath) && clmelvoLinVeriables.objclmelvoLinVariables.bIsOpenExtProject == false && clmelvoLinVeriables.objclmelvoLinVariables.bIsCreateProject == false)
            {
                OpenProject(clsObjectClass.objclsMDIMain.sProjectFilePath, true);
            }
            else
            {
                if ((File.Exists(clsObjectClass.objclsMDIMain.sProjectFilePath) && clmelvoLinVeriables.objclmelvoLinVariables.bIsCreateProject == false && projectLoaded) == true)
                {
                    OpenProject(clsObjectClass.objclsMDIMain.sProjectFilePath, true);
                }
                else
                { 
                    ValveConfigStore.Instance().IsProjectOpenMode = false;
                }
            }
            
           
            // Create mode is switched on only after the open decision above, so that decision sees
            // the value from before this point.
            clmelvoLinVeriables.objclmelvoLinVariables.bIsCreateProject = true;            
            // The timer that was disabled during loading starts here, after the open decision.
            timer1.Start();
            cpnl_Brand.Collapse = false;
            cpnl_Conf.Collapse = false;
            cpnl_project.Collapse = false;
            cpnl_itemsett.Collapse = false;
            ((C1.Win.C1Command.C1DockablePanel)cpnl_project).Visible = true;
            ((C1.Win.C1Command.C1DockablePanel)cpnl_project).Height = 224;
            ((C1.Win.C1Command.C1DockablePanel)cpnl_Brand).Height = 99;
            // Project preferences are loaded a second time, now after OpenProject may have run.
            if (clsObjectClass.objfrmUserPreferences == null)
                clsObjectClass.frmUserPreference_Instance();
            clsObjectClass.objfrmUserPreferences.ProjectPrefrencesLoad_data();
            // When no project is open, the default images are set again, so the line item keeps
            // the red indicator and the root keeps the folder.
            if (!ValveConfigStore.Instance().IsProjectOpenMode)
            {
                tvw_ProjInfo.Nodes[0].Nodes[0].SelectedImageIndex = 1;
                tvw_ProjInfo.Nodes[0].SelectedImageIndex = 0;
                tvw_ProjInfo.Nodes[0].Nodes[0].ImageIndex = 1;
                tvw_ProjInfo.Nodes[0].ImageIndex = 0;
            }
            // The previous form and line item are made equal to the current ones, so the first
            // navigation starts from sizing selection on the current item.
            ValveConfigStore.Instance().PreviousFromName = "frmSizingSelection";
            ValveConfigStore.Instance().PreviousLineItem = ValveConfigStore.Instance().CurrentLineItem;
            BoldSSLinkLable();
            cboBrand.Enabled = true;

            // The correlated subquery keeps only the highest Revision row of each line item, so
            // the row count equals the number of distinct saved line items. Example: item 1 with
            // revisions 0 and 1 plus item 2 with revision 0 give two rows.
            strSQL = "SELECT LineItemID,LineItemDescription from LineIndex rvtbl WHERE rvtbl.Revision = (SELECT MAX(rt.Revision) FROM LineIndex rt WHERE rt.LineItemID = rvtbl.LineItemID) Order by LineItemID";
            string connString = clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString;
            // A new connection object is built from the project connection string and passed to
            // the FillDataTable overload that takes a connection.
            OleDbConnection conn = new OleDbConnection(connString);
            var indesxTable = clsObjectClass.objclsCommon.FillDataTable(strSQL, conn);
            if (indesxTable.Rows.Count > 0)
            {
                // Zero rows leave the previous count unchanged; Convert.ToInt16 throws an
                // OverflowException above 32767 rows.
                clmelvoLinVeriables.objclmelvoLinVariables.iNoOfLineItemsSave = Convert.ToInt16(indesxTable.Rows.Count);
            }
            // The line item menu entry is enabled only when more than one line item is saved.
            if (clmelvoLinVeriables.objclmelvoLinVariables.iNoOfLineItemsSave > 1)
            {
                lineIteToolStripMenuItem.Enabled = true;
            }
            // The flag raised at the start is lowered once the whole load has finished.
            bIsActMastHigher = false;
            Icon = MelvaRo.Properties.Resources.CalrivanIcon1;
        }
        #endregion        
    }
}
