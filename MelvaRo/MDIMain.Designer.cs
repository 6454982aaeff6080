namespace MelvaRo
{
    partial class MDIMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public MDIMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("#1-[0]");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Project", new System.Windows.Forms.TreeNode[] { treeNode1 });
            C1.Win.C1Command.C1TopicPage c1TopicPage1 = new C1.Win.C1Command.C1TopicPage("Project");
            C1.Win.C1Command.C1TopicPage c1TopicPage2 = new C1.Win.C1Command.C1TopicPage("Line Item");
            c1TopicPage1.Links.Add(new C1.Win.C1Command.C1TopicLink("Project Information"));
            c1TopicPage2.Links.Add(new C1.Win.C1Command.C1TopicLink("Sizing Selection"));
            c1TopicPage2.Links.Add(new C1.Win.C1Command.C1TopicLink("Actuator"));
            c1TopicPage2.Links.Add(new C1.Win.C1Command.C1TopicLink("Accessories"));
            c1TopicPage2.Links.Add(new C1.Win.C1Command.C1TopicLink("Material"));
            c1TopicPage2.Links.Add(new C1.Win.C1Command.C1TopicLink("Factory Notes"));
            c1TopicPage2.Links.Add(new C1.Win.C1Command.C1TopicLink("Item Information"));
            this.menuStrip_MDI = new System.Windows.Forms.MenuStrip();
            this.fileMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.save_Project_Info_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ProjectPreferences = new System.Windows.Forms.ToolStripMenuItem();
            this.userPreferencesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.customerManagementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importLibraryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.specSheetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fluidDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lineItemMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ballValveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.butterflyValveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToLibraryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.flowCurveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CustomFlowCurveTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.materialSelectionGuideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.compareMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.lineIteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.revisionCompareToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer_MDI = new System.Windows.Forms.SplitContainer();
            this.cpnl_itemsett = new OVT.CustomControls.CollapsiblePanel();
            this.cboCalculationType = new System.Windows.Forms.ComboBox();
            this.txtAllowableSPL = new System.Windows.Forms.TextBox();
            this.lblAllowableSPL = new System.Windows.Forms.Label();
            this.txtQuatity = new System.Windows.Forms.TextBox();
            this.lblQuantity = new System.Windows.Forms.Label();
            this.cpnl_Conf = new OVT.CustomControls.CollapsiblePanel();
            this.TopicBar = new C1.Win.C1Command.C1TopicBar();
            this.acc_llbl = new System.Windows.Forms.LinkLabel();
            this.Act_llbl = new System.Windows.Forms.LinkLabel();
            this.ss_llbl = new System.Windows.Forms.LinkLabel();
            this.cpnl_Brand = new OVT.CustomControls.CollapsiblePanel();
            this.cboBrand = new System.Windows.Forms.ComboBox();
            this.lblValveName = new System.Windows.Forms.Label();
            this.picBrand = new System.Windows.Forms.PictureBox();
            this.cpnl_project = new OVT.CustomControls.CollapsiblePanel();
            this.pnlHideTree = new System.Windows.Forms.Panel();
            this.lblLoading = new System.Windows.Forms.Label();
            this.tvw_ProjInfo = new System.Windows.Forms.TreeView();
            this.ctxtLineItem = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.imgList = new System.Windows.Forms.ImageList(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.menuStrip_MDI.SuspendLayout();
            this.splitContainer_MDI.Panel1.SuspendLayout();
            this.splitContainer_MDI.SuspendLayout();
            this.cpnl_itemsett.SuspendLayout();
            this.cpnl_Conf.SuspendLayout();
            this.cpnl_Brand.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBrand)).BeginInit();
            this.cpnl_project.SuspendLayout();
            this.pnlHideTree.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip_MDI
            // 
            this.menuStrip_MDI.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileMenu,
            this.lineItemMenu,
            this.compareMenu});
            this.menuStrip_MDI.Location = new System.Drawing.Point(0, 0);
            this.menuStrip_MDI.Name = "menuStrip_MDI";
            this.menuStrip_MDI.Size = new System.Drawing.Size(1180, 24);
            this.menuStrip_MDI.TabIndex = 0;
            // 
            // fileMenu
            // 
            this.fileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.save_Project_Info_ToolStripMenuItem,
            this.ProjectPreferences,
            this.userPreferencesToolStripMenuItem,
            this.customerManagementToolStripMenuItem,
            this.toolStripSeparator1,
            this.exportToolStripMenuItem,
            this.importToolStripMenuItem,
            this.importLibraryToolStripMenuItem,
            this.specSheetToolStripMenuItem,
            this.fluidDataToolStripMenuItem});
            this.fileMenu.Name = "fileMenu";
            this.fileMenu.Size = new System.Drawing.Size(56, 20);
            this.fileMenu.Text = "&Project";
            this.fileMenu.Click += new System.EventHandler(this.fileMenu_Click);
            // 
            // save_Project_Info_ToolStripMenuItem
            // 
            this.save_Project_Info_ToolStripMenuItem.Name = "save_Project_Info_ToolStripMenuItem";
            this.save_Project_Info_ToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.save_Project_Info_ToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.save_Project_Info_ToolStripMenuItem.Text = "&Save";
            this.save_Project_Info_ToolStripMenuItem.Click += new System.EventHandler(this.save_Project_Info_ToolStripMenuItem_Click);
            // 
            // ProjectPreferences
            // 
            this.ProjectPreferences.Name = "ProjectPreferences";
            this.ProjectPreferences.Size = new System.Drawing.Size(220, 22);
            this.ProjectPreferences.Text = "Project &Preferences";
            this.ProjectPreferences.Click += new System.EventHandler(this.ProjectPreferences_Click);
            // 
            // userPreferencesToolStripMenuItem
            // 
            this.userPreferencesToolStripMenuItem.Name = "userPreferencesToolStripMenuItem";
            this.userPreferencesToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.userPreferencesToolStripMenuItem.Text = "&User Preferences";
            this.userPreferencesToolStripMenuItem.Click += new System.EventHandler(this.userPreferencesToolStripMenuItem_Click);
            // 
            // customerManagementToolStripMenuItem
            // 
            this.customerManagementToolStripMenuItem.Name = "customerManagementToolStripMenuItem";
            this.customerManagementToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.customerManagementToolStripMenuItem.Text = "&Customer Management";
            this.customerManagementToolStripMenuItem.Click += new System.EventHandler(this.customerManagementToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(217, 6);
            // 
            // exportToolStripMenuItem
            // 
            this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            this.exportToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.exportToolStripMenuItem.Text = "&Export...";
            this.exportToolStripMenuItem.Click += new System.EventHandler(this.exportToolStripMenuItem_Click);
            // 
            // importToolStripMenuItem
            // 
            this.importToolStripMenuItem.Name = "importToolStripMenuItem";
            this.importToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.importToolStripMenuItem.Text = "&Import...";
            this.importToolStripMenuItem.Click += new System.EventHandler(this.importToolStripMenuItem_Click);
            // 
            // importLibraryToolStripMenuItem
            // 
            this.importLibraryToolStripMenuItem.Name = "importLibraryToolStripMenuItem";
            this.importLibraryToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.importLibraryToolStripMenuItem.Text = "Import from &Library...";
            this.importLibraryToolStripMenuItem.Click += new System.EventHandler(this.importLibraryToolStripMenuItem_Click);
            // 
            // specSheetToolStripMenuItem
            // 
            this.specSheetToolStripMenuItem.Name = "specSheetToolStripMenuItem";
            this.specSheetToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.specSheetToolStripMenuItem.Text = "Spec &Sheet (PDF)...";
            this.specSheetToolStripMenuItem.Click += new System.EventHandler(this.specSheetToolStripMenuItem_Click);
            // 
            // fluidDataToolStripMenuItem
            // 
            this.fluidDataToolStripMenuItem.Name = "fluidDataToolStripMenuItem";
            this.fluidDataToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.fluidDataToolStripMenuItem.Text = "&Fluid Data...";
            this.fluidDataToolStripMenuItem.Click += new System.EventHandler(this.fluidDataToolStripMenuItem_Click);
            // 
            // lineItemMenu
            // 
            this.lineItemMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ballValveToolStripMenuItem,
            this.butterflyValveToolStripMenuItem,
            this.copyToLibraryToolStripMenuItem,
            this.toolStripSeparator2,
            this.flowCurveToolStripMenuItem,
            this.CustomFlowCurveTSMI,
            this.materialSelectionGuideToolStripMenuItem});
            this.lineItemMenu.Name = "lineItemMenu";
            this.lineItemMenu.Size = new System.Drawing.Size(70, 20);
            this.lineItemMenu.Text = "&Line Item";
            // 
            // ballValveToolStripMenuItem
            // 
            this.ballValveToolStripMenuItem.Name = "ballValveToolStripMenuItem";
            this.ballValveToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.ballValveToolStripMenuItem.Text = "New &Ball Valve";
            this.ballValveToolStripMenuItem.Click += new System.EventHandler(this.ballValveToolStripMenuItem_Click);
            // 
            // copyToLibraryToolStripMenuItem
            // 
            this.copyToLibraryToolStripMenuItem.Name = "copyToLibraryToolStripMenuItem";
            this.copyToLibraryToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.copyToLibraryToolStripMenuItem.Text = "Copy to &Library";
            this.copyToLibraryToolStripMenuItem.Click += new System.EventHandler(this.copyToLibraryToolStripMenuItem_Click);
            // 
            // butterflyValveToolStripMenuItem
            // 
            this.butterflyValveToolStripMenuItem.Name = "butterflyValveToolStripMenuItem";
            this.butterflyValveToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.butterflyValveToolStripMenuItem.Text = "New B&utterfly Valve";
            this.butterflyValveToolStripMenuItem.Click += new System.EventHandler(this.butterflyValveToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(217, 6);
            // 
            // flowCurveToolStripMenuItem
            // 
            this.flowCurveToolStripMenuItem.Name = "flowCurveToolStripMenuItem";
            this.flowCurveToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.flowCurveToolStripMenuItem.Text = "&Flow Curve";
            this.flowCurveToolStripMenuItem.Click += new System.EventHandler(this.flowCurveToolStripMenuItem_Click);
            // 
            // CustomFlowCurveTSMI
            // 
            this.CustomFlowCurveTSMI.Name = "CustomFlowCurveTSMI";
            this.CustomFlowCurveTSMI.Size = new System.Drawing.Size(220, 22);
            this.CustomFlowCurveTSMI.Text = "Custom &Flow Curve";
            this.CustomFlowCurveTSMI.Visible = false;
            this.CustomFlowCurveTSMI.Click += new System.EventHandler(this.CustomFlowCurveTSMI_Click);
            // 
            // materialSelectionGuideToolStripMenuItem
            // 
            this.materialSelectionGuideToolStripMenuItem.Name = "materialSelectionGuideToolStripMenuItem";
            this.materialSelectionGuideToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.materialSelectionGuideToolStripMenuItem.Text = "&Material Selection Guide";
            // 
            // compareMenu
            // 
            this.compareMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lineIteToolStripMenuItem,
            this.revisionCompareToolStripMenuItem});
            this.compareMenu.Name = "compareMenu";
            this.compareMenu.Size = new System.Drawing.Size(68, 20);
            this.compareMenu.Text = "&Compare";
            // 
            // lineIteToolStripMenuItem
            // 
            this.lineIteToolStripMenuItem.Enabled = false;
            this.lineIteToolStripMenuItem.Name = "lineIteToolStripMenuItem";
            this.lineIteToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.lineIteToolStripMenuItem.Text = "&Line Items...";
            this.lineIteToolStripMenuItem.Click += new System.EventHandler(this.lineIteToolStripMenuItem_Click);
            // 
            // revisionCompareToolStripMenuItem
            // 
            this.revisionCompareToolStripMenuItem.Name = "revisionCompareToolStripMenuItem";
            this.revisionCompareToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.revisionCompareToolStripMenuItem.Text = "&Revisions...";
            this.revisionCompareToolStripMenuItem.Click += new System.EventHandler(this.revisionCompareToolStripMenuItem_Click);
            // 
            // splitContainer_MDI
            // 
            this.splitContainer_MDI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer_MDI.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer_MDI.Location = new System.Drawing.Point(0, 24);
            this.splitContainer_MDI.Name = "splitContainer_MDI";
            // 
            // splitContainer_MDI.Panel1
            // 
            this.splitContainer_MDI.Panel1.AutoScroll = true;
            this.splitContainer_MDI.Panel1.Controls.Add(this.cpnl_itemsett);
            this.splitContainer_MDI.Panel1.Controls.Add(this.cpnl_Conf);
            this.splitContainer_MDI.Panel1.Controls.Add(this.cpnl_Brand);
            this.splitContainer_MDI.Panel1.Controls.Add(this.cpnl_project);
            // 
            // splitContainer_MDI.Panel2
            // 
            this.splitContainer_MDI.Panel2.AutoScroll = true;
            this.splitContainer_MDI.Size = new System.Drawing.Size(1180, 766);
            this.splitContainer_MDI.SplitterDistance = 200;
            this.splitContainer_MDI.TabIndex = 1;
            // 
            // cpnl_itemsett
            // 
            this.cpnl_itemsett.Controls.Add(this.cboCalculationType);
            this.cpnl_itemsett.Controls.Add(this.txtAllowableSPL);
            this.cpnl_itemsett.Controls.Add(this.lblAllowableSPL);
            this.cpnl_itemsett.Controls.Add(this.txtQuatity);
            this.cpnl_itemsett.Controls.Add(this.lblQuantity);
            this.cpnl_itemsett.Dock = System.Windows.Forms.DockStyle.Top;
            this.cpnl_itemsett.HeaderText = "Item Settings";
            this.cpnl_itemsett.Location = new System.Drawing.Point(0, 573);
            this.cpnl_itemsett.Name = "cpnl_itemsett";
            this.cpnl_itemsett.Size = new System.Drawing.Size(200, 90);
            this.cpnl_itemsett.TabIndex = 3;
            // 
            // lblQuantity
            // 
            this.lblQuantity.AutoSize = true;
            this.lblQuantity.Location = new System.Drawing.Point(8, 32);
            this.lblQuantity.Name = "lblQuantity";
            this.lblQuantity.Size = new System.Drawing.Size(50, 13);
            this.lblQuantity.TabIndex = 0;
            this.lblQuantity.Text = "Quantity";
            // 
            // txtQuatity
            // 
            this.txtQuatity.Location = new System.Drawing.Point(120, 29);
            this.txtQuatity.MaxLength = 5;
            this.txtQuatity.Name = "txtQuatity";
            this.txtQuatity.Size = new System.Drawing.Size(60, 20);
            this.txtQuatity.TabIndex = 1;
            this.txtQuatity.Text = "1";
            // 
            // lblAllowableSPL
            // 
            this.lblAllowableSPL.AutoSize = true;
            this.lblAllowableSPL.Location = new System.Drawing.Point(8, 60);
            this.lblAllowableSPL.Name = "lblAllowableSPL";
            this.lblAllowableSPL.Size = new System.Drawing.Size(105, 13);
            this.lblAllowableSPL.TabIndex = 2;
            this.lblAllowableSPL.Text = "Allowable SPL (dBA)";
            // 
            // txtAllowableSPL
            // 
            this.txtAllowableSPL.Location = new System.Drawing.Point(120, 57);
            this.txtAllowableSPL.Name = "txtAllowableSPL";
            this.txtAllowableSPL.Size = new System.Drawing.Size(60, 20);
            this.txtAllowableSPL.TabIndex = 3;
            this.txtAllowableSPL.TextChanged += new System.EventHandler(this.txtAllowableSPL_TextChanged);
            // 
            // cboCalculationType
            // 
            this.cboCalculationType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCalculationType.Location = new System.Drawing.Point(8, 84);
            this.cboCalculationType.Name = "cboCalculationType";
            this.cboCalculationType.Size = new System.Drawing.Size(172, 21);
            this.cboCalculationType.TabIndex = 4;
            this.cboCalculationType.Visible = false;
            // 
            // cpnl_Conf
            // 
            this.cpnl_Conf.Controls.Add(this.TopicBar);
            this.cpnl_Conf.Controls.Add(this.acc_llbl);
            this.cpnl_Conf.Controls.Add(this.Act_llbl);
            this.cpnl_Conf.Controls.Add(this.ss_llbl);
            this.cpnl_Conf.Dock = System.Windows.Forms.DockStyle.Top;
            this.cpnl_Conf.HeaderText = "Configuration";
            this.cpnl_Conf.Location = new System.Drawing.Point(0, 323);
            this.cpnl_Conf.Name = "cpnl_Conf";
            this.cpnl_Conf.Size = new System.Drawing.Size(200, 314);
            this.cpnl_Conf.TabIndex = 2;
            // 
            // ss_llbl
            // 
            this.ss_llbl.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ss_llbl.Location = new System.Drawing.Point(8, 28);
            this.ss_llbl.Name = "ss_llbl";
            this.ss_llbl.Size = new System.Drawing.Size(172, 20);
            this.ss_llbl.TabIndex = 0;
            this.ss_llbl.TabStop = true;
            this.ss_llbl.Text = "Sizing Selection";
            this.ss_llbl.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ss_llbl_LinkClicked_1);
            // 
            // Act_llbl
            // 
            this.Act_llbl.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Act_llbl.Location = new System.Drawing.Point(8, 50);
            this.Act_llbl.Name = "Act_llbl";
            this.Act_llbl.Size = new System.Drawing.Size(172, 20);
            this.Act_llbl.TabIndex = 1;
            this.Act_llbl.TabStop = true;
            this.Act_llbl.Text = "Actuator";
            this.Act_llbl.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Act_llbl_LinkClicked_1);
            // 
            // acc_llbl
            // 
            this.acc_llbl.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.acc_llbl.Location = new System.Drawing.Point(8, 72);
            this.acc_llbl.Name = "acc_llbl";
            this.acc_llbl.Size = new System.Drawing.Size(172, 20);
            this.acc_llbl.TabIndex = 2;
            this.acc_llbl.TabStop = true;
            this.acc_llbl.Text = "Accessories";
            this.acc_llbl.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.acc_llbl_LinkClicked_1);
            // 
            // TopicBar
            // 
            this.TopicBar.Location = new System.Drawing.Point(4, 98);
            this.TopicBar.Name = "TopicBar";
            this.TopicBar.Pages.Add(c1TopicPage1);
            this.TopicBar.Pages.Add(c1TopicPage2);
            this.TopicBar.Size = new System.Drawing.Size(180, 210);
            this.TopicBar.TabIndex = 3;
            this.TopicBar.LinkClick += new C1.Win.C1Command.C1TopicBarClickEventHandler(this.TopicBar_LinkClick_1);
            // 
            // cpnl_Brand
            // 
            this.cpnl_Brand.Controls.Add(this.cboBrand);
            this.cpnl_Brand.Controls.Add(this.lblValveName);
            this.cpnl_Brand.Controls.Add(this.picBrand);
            this.cpnl_Brand.Dock = System.Windows.Forms.DockStyle.Top;
            this.cpnl_Brand.HeaderText = "Brand";
            this.cpnl_Brand.Location = new System.Drawing.Point(0, 224);
            this.cpnl_Brand.Name = "cpnl_Brand";
            this.cpnl_Brand.Size = new System.Drawing.Size(200, 99);
            this.cpnl_Brand.TabIndex = 1;
            // 
            // picBrand
            // 
            this.picBrand.Location = new System.Drawing.Point(8, 26);
            this.picBrand.Name = "picBrand";
            this.picBrand.Size = new System.Drawing.Size(80, 36);
            this.picBrand.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picBrand.TabIndex = 0;
            this.picBrand.TabStop = false;
            // 
            // lblValveName
            // 
            this.lblValveName.Location = new System.Drawing.Point(92, 36);
            this.lblValveName.Name = "lblValveName";
            this.lblValveName.Size = new System.Drawing.Size(100, 16);
            this.lblValveName.TabIndex = 1;
            this.lblValveName.Text = "Butterfly Valves";
            // 
            // cboBrand
            // 
            this.cboBrand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBrand.Location = new System.Drawing.Point(8, 68);
            this.cboBrand.Name = "cboBrand";
            this.cboBrand.Size = new System.Drawing.Size(172, 21);
            this.cboBrand.TabIndex = 2;
            this.cboBrand.SelectedIndexChanged += new System.EventHandler(this.cboBrand_SelectedIndexChanged);
            // 
            // cpnl_project
            // 
            this.cpnl_project.Controls.Add(this.pnlHideTree);
            this.cpnl_project.Controls.Add(this.tvw_ProjInfo);
            this.cpnl_project.Dock = System.Windows.Forms.DockStyle.Top;
            this.cpnl_project.HeaderText = "Project";
            this.cpnl_project.Location = new System.Drawing.Point(0, 0);
            this.cpnl_project.Name = "cpnl_project";
            this.cpnl_project.Size = new System.Drawing.Size(200, 224);
            this.cpnl_project.TabIndex = 0;
            // 
            // pnlHideTree
            // 
            this.pnlHideTree.Controls.Add(this.lblLoading);
            this.pnlHideTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlHideTree.Name = "pnlHideTree";
            this.pnlHideTree.TabIndex = 1;
            this.pnlHideTree.Visible = false;
            // 
            // lblLoading
            // 
            this.lblLoading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLoading.Name = "lblLoading";
            this.lblLoading.TabIndex = 0;
            this.lblLoading.Text = "Loading...";
            this.lblLoading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblLoading.Visible = false;
            // 
            // tvw_ProjInfo
            // 
            this.tvw_ProjInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvw_ProjInfo.HideSelection = false;
            this.tvw_ProjInfo.Name = "tvw_ProjInfo";
            treeNode1.Name = "#1-[0]";
            treeNode1.Text = "#1-[0]";
            treeNode2.Name = "Project";
            treeNode2.Text = "Project";
            this.tvw_ProjInfo.Nodes.AddRange(new System.Windows.Forms.TreeNode[] { treeNode2 });
            this.tvw_ProjInfo.TabIndex = 0;
            this.tvw_ProjInfo.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvw_ProjInfo_AfterSelect);
            // 
            // ctxtLineItem
            // 
            this.ctxtLineItem.Name = "ctxtLineItem";
            this.ctxtLineItem.Size = new System.Drawing.Size(61, 4);
            // 
            // imgList
            // 
            this.imgList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imgList.ImageSize = new System.Drawing.Size(16, 16);
            this.imgList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // MDIMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1180, 790);
            this.Controls.Add(this.splitContainer_MDI);
            this.Controls.Add(this.menuStrip_MDI);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip_MDI;
            this.Name = "MDIMain";
            this.Location = new System.Drawing.Point(0, 0);
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "MDIMain";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.MDIMain_Load);
            this.menuStrip_MDI.ResumeLayout(false);
            this.menuStrip_MDI.PerformLayout();
            this.splitContainer_MDI.Panel1.ResumeLayout(false);
            this.splitContainer_MDI.ResumeLayout(false);
            this.cpnl_itemsett.ResumeLayout(false);
            this.cpnl_itemsett.PerformLayout();
            this.cpnl_Conf.ResumeLayout(false);
            this.cpnl_Brand.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picBrand)).EndInit();
            this.cpnl_project.ResumeLayout(false);
            this.pnlHideTree.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip_MDI;
        private System.Windows.Forms.ToolStripMenuItem fileMenu;
        private System.Windows.Forms.ToolStripMenuItem save_Project_Info_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ProjectPreferences;
        private System.Windows.Forms.ToolStripMenuItem userPreferencesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem customerManagementToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem exportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importLibraryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyToLibraryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem specSheetToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fluidDataToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lineItemMenu;
        private System.Windows.Forms.ToolStripMenuItem ballValveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem butterflyValveToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        public System.Windows.Forms.ToolStripMenuItem flowCurveToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem CustomFlowCurveTSMI;
        private System.Windows.Forms.ToolStripMenuItem compareMenu;
        private System.Windows.Forms.ToolStripMenuItem lineIteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem revisionCompareToolStripMenuItem;
        private OVT.CustomControls.CollapsiblePanel cpnl_project;
        private OVT.CustomControls.CollapsiblePanel cpnl_Brand;
        private OVT.CustomControls.CollapsiblePanel cpnl_Conf;
        private System.Windows.Forms.Label lblValveName;
        private System.Windows.Forms.LinkLabel ss_llbl;
        private System.Windows.Forms.LinkLabel Act_llbl;
        private System.Windows.Forms.LinkLabel acc_llbl;
        private C1.Win.C1Command.C1TopicBar TopicBar;
        private System.Windows.Forms.Label lblQuantity;
        private System.Windows.Forms.Label lblAllowableSPL;
        public System.Windows.Forms.TextBox txtAllowableSPL;
        public System.Windows.Forms.Panel pnlHideTree;
        public System.Windows.Forms.Label lblLoading;
        private System.Windows.Forms.ImageList imgList;
        private System.Windows.Forms.Timer timer1;
    }
}
