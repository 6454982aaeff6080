/*
 * Loads a saved project file into shared global state and switches which shared screen is shown
 * inside the main window. Loading checks the file, records it in the recent-files registry,
 * derives the project name from the path, sets up the project connection and then reinitializes
 * the project-information form. The link handlers hide the other shared form instances held by
 * clsObjectClass and show one at the origin. They record the active screen in ValveConfigStore, so
 * clicking the link that is already active does not rebuild it. The theme methods walk named
 * docking-tab pages of those shared forms and recolor the headers of their collapsible panels.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using MelvaRo.Forms;
using melvoLin;
using C1.Win.C1Command;
using OVT.CustomControls;
using MelvaRo.Classes;

namespace MelvaRo
{
    public partial class MDIMain : Form
    {
        /// <summary>
        /// LoadProject reports its own errors and returns normally, so bIsOpenExtProject is cleared
        /// even when the file was missing or loading failed. Any exception from the flag assignment
        /// reaches the caller unchanged.
        /// </summary>
        public void OpenSavedProjectFileOnDoubleClick(string projectPath)
        {
            try
            {
                LoadProject(projectPath);
                clmelvoLinVeriables.objclmelvoLinVariables.bIsOpenExtProject = false;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// The global state is written in order: path, then name, then connection, then the form.
        /// If a step fails, the values already assigned stay in place, and IsProjectOpenMode is set
        /// only when every earlier step succeeded.
        /// </summary>
        public void LoadProject(string ProjectPath)
        {
            string sFilePath = string.Empty;
            try
            {
                sFilePath = ProjectPath;
                // A missing file shows a message and returns early, so GC.Collect at the end is
                // skipped on that path.
                if (File.Exists(sFilePath))
                {
                    // A fresh frmMain instance is created here only to add this path to the
                    // recent-files registry.
                    frmMain objFrmMain = new Forms.frmMain();
                    objFrmMain.BuildMruRegistry(sFilePath);
                    clmelvoLinVeriables.objclmelvoLinVariables.sProjectFilePath = sFilePath;
                    // Keeps the text after the last backslash, e.g. "C:\Jobs\Plant.prj" gives
                    // "Plant.prj". With no backslash, LastIndexOf returns -1 and the whole path is
                    // kept.
                    clmelvoLinVeriables.objclmelvoLinVariables.G_sProjectFileName = clmelvoLinVeriables.objclmelvoLinVariables.sProjectFilePath.Substring(clmelvoLinVeriables.objclmelvoLinVariables.sProjectFilePath.LastIndexOf("\\") + 1);
                    // Cuts at the last dot, e.g. "Plant.prj" gives "Plant". A name with no dot
                    // makes LastIndexOf return -1, and Remove throws ArgumentOutOfRangeException,
                    // which the catch below shows as a message.
                    clmelvoLinVeriables.objclmelvoLinVariables.G_sProjectFileName = clmelvoLinVeriables.objclmelvoLinVariables.G_sProjectFileName.Remove(clmelvoLinVeriables.objclmelvoLinVariables.G_sProjectFileName.LastIndexOf('.'));
                    // The connection is set up from the stored path before the project-information
                    // form is initialized.
                    clsObjectClass.objclsCommon.GetConnectionForProject(clmelvoLinVeriables.objclmelvoLinVariables.sProjectFilePath);
                    // Checkdate is set before InitializeForm, so it is already in effect while the
                    // form initializes.
                    clsObjectClass.objfrmProjectInfo.Checkdate = true;
                    clsObjectClass.objfrmProjectInfo.InitializeForm();
                    ValveConfigStore.Instance().IsProjectOpenMode = true;
                }
                else
                {
                    frmMsgBox.Show("File does not Exist.", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info);
                    return;
                }
            }
            catch (Exception exp)
            {
                // Any failure during loading is shown to the user and not rethrown, so callers
                // such as OpenSavedProjectFileOnDoubleClick carry on.
                frmMsgBox.Show("Main : LinkClick " + exp.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Exclamation);
            }
            // Runs after a successful load or a caught failure, but not after the missing-file
            // return.
            GC.Collect();
        }


        /// <summary>
        /// Dispatches on the topic page index, then the link index. Page 0 link 0 shows project
        /// information, and page 1 links 0 to 5 open sizing, actuator, accessories, material,
        /// factory notes and item info. Any other index does nothing. Apart from link 0 of page 1,
        /// these cases neither hide other screens nor update CurrentFormName.
        /// </summary>
        private void TopicBar_LinkClick_1(object sender, C1.Win.C1Command.C1TopicBarClickEventArgs e)
        {

            try
            {
                if (e.Link.TopicPage.Index == 0)
                {
                    switch (e.Link.Index)
                    {
                        case 0:

                            clsObjectClass.objfrmProjectInfo.StartPosition = FormStartPosition.Manual;
                            clsObjectClass.objfrmProjectInfo.Location = new Point(0, 0);
                            clsObjectClass.objfrmProjectInfo.Show();
                            clsObjectClass.objfrmProjectInfo.BringToFront();
                            break;
                    }
                }
                else if (e.Link.TopicPage.Index == 1)
                {
                    switch (e.Link.Index)
                    {
                        case 0:
                            // Passes null event arguments. ss_llbl_LinkClicked_1 never reads them,
                            // and its Enabled check and current-screen guard still apply.
                            ss_llbl_LinkClicked_1(sender, null);
                            break;
                        case 1:
                            
                            // Opening the actuator here skips DisableItemControls and
                            // LoadActuator, which Act_llbl_LinkClicked_1 performs.
                            clsObjectClass.objfrmActuator.StartPosition = FormStartPosition.Manual;  
                            clsObjectClass.objfrmActuator.Location = new Point(0, 0);
                            clsObjectClass.objfrmActuator.Show();
                            clsObjectClass.objfrmActuator.BringToFront();
                            break;
                        case 2:
                            
                            clsObjectClass.objfrmAccessories.StartPosition = FormStartPosition.Manual;
                            clsObjectClass.objfrmAccessories.Location = new Point(0, 0);
                            clsObjectClass.objfrmAccessories.Show();
                            clsObjectClass.objfrmAccessories.BringToFront();
                            break;
                        case 3:

                            // Only material, factory notes and item info are made child windows
                            // again here. The other screens are shown with whatever parent they
                            // already have.
                            clsObjectClass.objfrmMaterial.TopLevel = false;
                            clsObjectClass.objfrmMaterial.StartPosition = FormStartPosition.Manual;
                            clsObjectClass.objfrmMaterial.Location = new Point(0, 0);
                            clsObjectClass.objfrmMaterial.Show();
                            clsObjectClass.objfrmMaterial.BringToFront();
                            break;
                        case 4:
                            clsObjectClass.objfrmItemFactoryNotes.TopLevel = false;                            
                            clsObjectClass.objfrmItemFactoryNotes.StartPosition = FormStartPosition.Manual;
                            clsObjectClass.objfrmItemFactoryNotes.Location = new Point(0, 0);
                            clsObjectClass.objfrmItemFactoryNotes.Show();
                            clsObjectClass.objfrmItemFactoryNotes.BringToFront();
                            break;
                        case 5:
                            clsObjectClass.objfrmItemInfo.TopLevel = false;
                            clsObjectClass.objfrmItemInfo.StartPosition = FormStartPosition.Manual;
                            clsObjectClass.objfrmItemInfo.Location = new Point(0, 0);
                            clsObjectClass.objfrmItemInfo.Show();
                            clsObjectClass.objfrmItemInfo.BringToFront();
                            break;
                    }
                }
            }
            catch (Exception exp)
            {
                // Errors from any case are reported in a message box, not rethrown.
                frmMsgBox.Show("frmMDIMain : TopicBar_LinkClick_1 -" + exp.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        /// <summary>
        /// First recolors the three header panels on this form, then the panels on named tab pages
        /// of five shared forms. A control matches only if its runtime type is exactly that of
        /// cpnl_Conf, so subclasses and panels nested below the page's direct children are not
        /// changed. A missing named control makes the chained lookup throw. The catch then reports
        /// it, and the forms after that point stay uncolored.
        /// </summary>
        private void ApplyThemeColor(Color backColor)
        {
            try
            {
                cpnl_project.HeaderLeftColor = backColor;
                cpnl_project.HeaderRightColor = backColor;

                cpnl_Conf.HeaderLeftColor = backColor;
                cpnl_Conf.HeaderRightColor = backColor;

                cpnl_itemsett.HeaderLeftColor = backColor;
                cpnl_itemsett.HeaderRightColor = backColor;

                #region Other Forms

                // Material 
                C1DockingTab c1DockTab1 = (C1DockingTab)clsObjectClass.objfrmMaterial.Controls["docTabMaterial"];
                // The material page is found by name under the docking tab, while the later forms
                // take the tab's first child page by position.
                C1DockingTabPage docTabPage1 = (C1DockingTabPage)clsObjectClass.objfrmMaterial.Controls["docTabMaterial"].Controls["docTabPageMaterial"];
                foreach (Control ctlTemp in docTabPage1.Controls)
                {
                    if (ctlTemp.GetType() == cpnl_Conf.GetType())
                    {
                        CollapsiblePanel cPanel = (CollapsiblePanel)ctlTemp;
                        cPanel.HeaderLeftColor = backColor;
                        cPanel.HeaderRightColor = backColor;
                    }
                }

                //Actuator
                C1DockingTab c1DockTab2 = (C1DockingTab)clsObjectClass.objfrmActuator.Controls["c1DockingTab1"];
                C1DockingTabPage docTabPage2 = (C1DockingTabPage)clsObjectClass.objfrmActuator.Controls["c1DockingTab1"].Controls["docTabActPage"];
                foreach (Control ctlTemp in docTabPage2.Controls)
                {
                    if (ctlTemp.GetType() == cpnl_Conf.GetType())
                    {
                        CollapsiblePanel cPanel = (CollapsiblePanel)ctlTemp;
                        cPanel.HeaderLeftColor = backColor;
                        cPanel.HeaderRightColor = backColor;
                    }
                }

                // Accessories 
                C1DockingTab c1DockTab3 = (C1DockingTab)clsObjectClass.objfrmAccessories.Controls["tabAcc"];
                // Controls[0] relies on the first page being the first child control of the tab.
                C1DockingTabPage docTabPage3 = (C1DockingTabPage)c1DockTab3.Controls[0];
                foreach (Control ctlTemp in docTabPage3.Controls)
                {
                    if (ctlTemp.GetType() == cpnl_Conf.GetType())
                    {
                        CollapsiblePanel cPanel = (CollapsiblePanel)ctlTemp;
                        cPanel.HeaderLeftColor = backColor;
                        cPanel.HeaderRightColor = backColor;
                    }
                }

                // Sizing Selection
                C1DockingTab c1DockTab4 = (C1DockingTab)clsObjectClass.objfrmSizingSelection.Controls["c1SSDockingTab"];
                C1DockingTabPage docTabPage4 = (C1DockingTabPage)c1DockTab4.Controls[0];
                foreach (Control ctlTemp in docTabPage4.Controls)
                {
                    if (ctlTemp.GetType() == cpnl_Conf.GetType())
                    {
                        CollapsiblePanel cPanel = (CollapsiblePanel)ctlTemp;
                        cPanel.HeaderLeftColor = backColor;
                        cPanel.HeaderRightColor = backColor;
                        // Inside this one panel, the five named super labels also get the new
                        // background, so they match the header color.
                        if (cPanel.Name == "collapsiblePanel5")
                        {
                            C1.Win.C1SuperTooltip.C1SuperLabel c1lbl1 = (C1.Win.C1SuperTooltip.C1SuperLabel)cPanel.Controls["c1SuperLabel1"];
                            C1.Win.C1SuperTooltip.C1SuperLabel c1lbl2 = (C1.Win.C1SuperTooltip.C1SuperLabel)cPanel.Controls["c1SuperLabel2"];
                            C1.Win.C1SuperTooltip.C1SuperLabel c1lbl3 = (C1.Win.C1SuperTooltip.C1SuperLabel)cPanel.Controls["c1SuperLabel3"];
                            C1.Win.C1SuperTooltip.C1SuperLabel c1lbl4 = (C1.Win.C1SuperTooltip.C1SuperLabel)cPanel.Controls["c1SuperLabel4"];
                            C1.Win.C1SuperTooltip.C1SuperLabel c1lbl5 = (C1.Win.C1SuperTooltip.C1SuperLabel)cPanel.Controls["c1SuperLabel5"];
                            c1lbl1.BackColor = backColor;
                            c1lbl2.BackColor = backColor;
                            c1lbl3.BackColor = backColor;
                            c1lbl4.BackColor = backColor;
                            c1lbl5.BackColor = backColor;
                        }
                    }
                }

                // Project Information 
                C1DockingTab c1DockTab5 = (C1DockingTab)clsObjectClass.objfrmProjectInfo.Controls["tabProjectInformation"];
                C1DockingTabPage docTabPage5 = (C1DockingTabPage)c1DockTab5.Controls[0];
                foreach (Control ctlTemp in docTabPage5.Controls)
                {
                    if (ctlTemp.GetType() == cpnl_Conf.GetType())
                    {
                        CollapsiblePanel cPanel = (CollapsiblePanel)ctlTemp;
                        cPanel.HeaderLeftColor = backColor;
                        cPanel.HeaderRightColor = backColor;
                    }
                }
                // Project information is the only form whose second page is recolored too.
                C1DockingTabPage docTabPage6 = (C1DockingTabPage)c1DockTab5.Controls[1];
                foreach (Control ctlTemp in docTabPage6.Controls)
                {
                    if (ctlTemp.GetType() == cpnl_Conf.GetType())
                    {
                        CollapsiblePanel cPanel = (CollapsiblePanel)ctlTemp;
                        cPanel.HeaderLeftColor = backColor;
                        cPanel.HeaderRightColor = backColor;
                    }
                }
                #endregion
            }
            catch (Exception exp)
            {
                frmMsgBox.Show("frmMDIMain : ApplyThemeColor-" + exp.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        /// <summary>
        /// Only touches the material form. It sets the tab page background to the static
        /// MDIMain.bckImage and recolors that page's panel headers the same way as ApplyThemeColor.
        /// This form's own panels are left unchanged.
        /// </summary>
        private void ApplyTheme(Color backColor)
        {
            try
            {
                clsObjectClass.objfrmMaterial.Controls["docTabMaterial"].Controls["docTabPageMaterial"].BackgroundImage = MDIMain.bckImage;

                C1DockingTab c1DockTab1 = (C1DockingTab)clsObjectClass.objfrmMaterial.Controls["docTabMaterial"];
                C1DockingTabPage docTabPage1 = (C1DockingTabPage)clsObjectClass.objfrmMaterial.Controls["docTabMaterial"].Controls["docTabPageMaterial"];
                foreach (Control ctlTemp in docTabPage1.Controls)
                {
                    if (ctlTemp.GetType() == cpnl_Conf.GetType())
                    {
                        CollapsiblePanel cPanel = (CollapsiblePanel)ctlTemp;
                        cPanel.HeaderLeftColor = backColor;
                        cPanel.HeaderRightColor = backColor;
                    }
                }
            }
            catch (Exception exp)
            {
                frmMsgBox.Show("frmMDIMain : ApplyTheme-" + exp.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        #region " LinkLabel Event Handlers "
        /// <summary>
        /// Returns at once when the link is disabled, before any state changes. EnableItemControls
        /// and the bold styling run on every enabled click. The screen switch happens only when
        /// sizing is not already the current form.
        /// </summary>
        private void ss_llbl_LinkClicked_1(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                if (!ss_llbl.Enabled) return;
                EnableItemControls();
                BoldSSLinkLable();

                if (ValveConfigStore.Instance().CurrentFormName != "frmSizingSelection")
                {
                    clsObjectClass.objfrmItemInfo.Hide();
                    // Project should show only for create new project 
                    clsObjectClass.objfrmProjectInfo.Hide();
                    clsObjectClass.objfrmActuator.Hide();
                    clsObjectClass.objfrmAccessories.Hide();
                    clsObjectClass.objfrmMaterial.Hide();
                    // Sizing is shown and brought to front. Factory notes is hidden after that, so
                    // all six other screens end up hidden.
                    clsObjectClass.objfrmSizingSelection.Show();

                    // The scroll margin of the hosting panel is reset before the form is placed at
                    // the origin.
                    splitContainer_MDI.Panel2.AutoScrollMargin = new Size(0, 0);
                    clsObjectClass.objfrmSizingSelection.Location = new Point(0, 0);

                    clsObjectClass.objfrmSizingSelection.BringToFront();
                    clsObjectClass.objfrmItemFactoryNotes.Hide();
                    ValveConfigStore.Instance().CurrentFormName = "frmSizingSelection";
                    // The status image for the sizing step reflects whether the current sizing
                    // selection validates.
                    SetImageStatus(EnumSetImageFor.SizeSelection, clsObjectClass.objfrmSizingSelection.ValidSizingSelection());

                }
                // Runs on every enabled click, even when sizing was already the current screen.
                if (!clsObjectClass.objclsActuator.IsMastLessAvailable) clsObjectClass.objclsActuator.IsMastLessAvailable = true;
            }
            catch (Exception exp)
            {
                frmMsgBox.Show("frmMDIMain : ss_llbl_LinkClicked_1-" + exp.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        private void Act_llbl_LinkClicked_1(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // When clicked on Actuator link the D2 min value is reset to 5 instead of 7.6. Disabling controls to avoid the issue.
                DisableItemControls();

                // The bold styling and the flag reset below run on every click, even when the
                // actuator is already current.
                BoldActLinkLable();

                // Setting off when changes the size selection
                melvoLin.clmelvoLinVeriables.bIsActShuttOffPressChanged = false;

                // This guard keeps a repeat click from hiding the other screens and reloading the
                // actuator.
                if (ValveConfigStore.Instance().CurrentFormName != "frmActuator")
                {
                    splitContainer_MDI.Panel2.AutoScrollMargin = new Size(0, 0);

                    clsObjectClass.objfrmSizingSelection.Hide();
                    clsObjectClass.objfrmProjectInfo.Hide();
                    clsObjectClass.objfrmAccessories.Hide();
                    clsObjectClass.objfrmItemInfo.Hide();
                    clsObjectClass.objfrmMaterial.Hide();
                    clsObjectClass.objfrmItemFactoryNotes.Hide();

                    clsObjectClass.objfrmActuator.Show();
                    clsObjectClass.objfrmActuator.Refresh();
                    // LoadActuator runs after Show and Refresh, and only when arriving from
                    // another screen.
                    clsObjectClass.objfrmActuator.LoadActuator();

                    // Recording the name here makes the next click on this link skip the whole
                    // block.
                    ValveConfigStore.Instance().CurrentFormName = "frmActuator";

                    clsObjectClass.objfrmActuator.Location = new Point(0, 0);


                    clsObjectClass.objfrmActuator.BringToFront();

                }
            }
            catch (Exception exp)
            {
                // Errors are shown to the user, not rethrown, matching the other handlers.
                frmMsgBox.Show("frmMDIMain : Act_llbl_LinkClicked_1-" + exp.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        #endregion
    }
}
