using System;
using System.Data;
using System.IO;
using System.Web;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Data.OleDb;
using Excel = Microsoft.Office.Interop.Excel;
using Microsoft.Reporting.WinForms;
using MelvaRo;

namespace MelvaRo.Forms
{
    partial class frmCompare
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCompare));
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Line Item Information");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Fluid Data");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("Pipe Line Data");
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("Design Conditions");
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("Item Settings");
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("Service Condition-1");
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("Service Condition-2");
            System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("Service Condition-3");
            System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("Service Condition-4");
            System.Windows.Forms.TreeNode treeNode10 = new System.Windows.Forms.TreeNode("Service Conditions", new System.Windows.Forms.TreeNode[] {
            treeNode6,
            treeNode7,
            treeNode8,
            treeNode9});
            System.Windows.Forms.TreeNode treeNode11 = new System.Windows.Forms.TreeNode("Sizing", new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3,
            treeNode4,
            treeNode5,
            treeNode10});
            System.Windows.Forms.TreeNode treeNode12 = new System.Windows.Forms.TreeNode("Selection");
            System.Windows.Forms.TreeNode treeNode13 = new System.Windows.Forms.TreeNode("Actuator");
            System.Windows.Forms.TreeNode treeNode14 = new System.Windows.Forms.TreeNode("Accessories");
            System.Windows.Forms.TreeNode treeNode15 = new System.Windows.Forms.TreeNode("Material");
            System.Windows.Forms.TreeNode treeNode16 = new System.Windows.Forms.TreeNode("Item Information");
            this.cpnlSelectionCriteria = new OVT.CustomControls.CollapsiblePanel();
            this.c1FlexGrid1 = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.collapsiblePanel8 = new OVT.CustomControls.CollapsiblePanel();
            this.trvCompareLineItem = new System.Windows.Forms.TreeView();
            this.collapsiblePanel7 = new OVT.CustomControls.CollapsiblePanel();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.cmbSecondLineItemRevision = new System.Windows.Forms.ComboBox();
            this.picCurrentItemStatus = new System.Windows.Forms.PictureBox();
            this.cmbFirstLineItemRevision = new System.Windows.Forms.ComboBox();
            this.picCompStatus = new System.Windows.Forms.PictureBox();
            this.label64 = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblCompStatus = new System.Windows.Forms.Label();
            this.label63 = new System.Windows.Forms.Label();
            this.cmbSecondLineItem = new System.Windows.Forms.ComboBox();
            this.cmbFirstLineItem = new System.Windows.Forms.ComboBox();
            this.collapsiblePaneleXPORTcOMPARE = new OVT.CustomControls.CollapsiblePanel();
            this.c1Label1 = new C1.Win.C1Input.C1Label();
            this.pBar = new System.Windows.Forms.ProgressBar();
            this.btnClose = new C1.Win.C1Input.C1Button();
            this.btnExport = new C1.Win.C1Input.C1Button();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.btnBwose = new C1.Win.C1Input.C1Button();
            this.lblFileName = new System.Windows.Forms.Label();
            this.cpnlSelectionCriteria.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGrid1)).BeginInit();
            this.collapsiblePanel8.SuspendLayout();
            this.collapsiblePanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCurrentItemStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCompStatus)).BeginInit();
            this.collapsiblePaneleXPORTcOMPARE.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1Label1)).BeginInit();
            this.SuspendLayout();
            // 
            // cpnlSelectionCriteria
            // 
            this.cpnlSelectionCriteria.AnimationInterval = 10;
            this.cpnlSelectionCriteria.BackColor = System.Drawing.Color.Transparent;
            this.cpnlSelectionCriteria.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cpnlSelectionCriteria.Controls.Add(this.c1FlexGrid1);
            this.cpnlSelectionCriteria.ForeColor = System.Drawing.Color.White;
            this.cpnlSelectionCriteria.HeaderFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cpnlSelectionCriteria.HeaderImage = null;
            this.cpnlSelectionCriteria.HeaderLeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.cpnlSelectionCriteria.HeaderRightColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.cpnlSelectionCriteria.HeaderText = "Compare Result";
            this.cpnlSelectionCriteria.HeaderTextColor = System.Drawing.Color.White;
            this.cpnlSelectionCriteria.IsCollapsible = false;
            this.cpnlSelectionCriteria.Location = new System.Drawing.Point(225, 103);
            this.cpnlSelectionCriteria.Name = "cpnlSelectionCriteria";
            this.cpnlSelectionCriteria.ShowHeaderSeparator = false;
            this.cpnlSelectionCriteria.Size = new System.Drawing.Size(707, 472);
            this.cpnlSelectionCriteria.TabIndex = 714;
            // 
            // c1FlexGrid1
            // 
            this.c1FlexGrid1.AllowEditing = false;
            this.c1FlexGrid1.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.Both;
            this.c1FlexGrid1.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.c1FlexGrid1.AutoResize = true;
            this.c1FlexGrid1.ColumnInfo = "10,1,0,50,0,85,Columns:";
            this.c1FlexGrid1.EditOptions = C1.Win.C1FlexGrid.EditFlags.None;
            this.c1FlexGrid1.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.c1FlexGrid1.Location = new System.Drawing.Point(3, 24);
            this.c1FlexGrid1.Name = "c1FlexGrid1";
            this.c1FlexGrid1.Rows.Count = 1;
            this.c1FlexGrid1.Rows.DefaultSize = 17;
            this.c1FlexGrid1.ShowCellLabels = true;
            this.c1FlexGrid1.Size = new System.Drawing.Size(699, 440);
            this.c1FlexGrid1.StyleInfo = resources.GetString("c1FlexGrid1.StyleInfo");
            this.c1FlexGrid1.TabIndex = 1;
            this.c1FlexGrid1.VisualStyle = C1.Win.C1FlexGrid.VisualStyle.Office2007Blue;
            // 
            // collapsiblePanel8
            // 
            this.collapsiblePanel8.BackColor = System.Drawing.Color.Transparent;
            this.collapsiblePanel8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.collapsiblePanel8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.collapsiblePanel8.Controls.Add(this.trvCompareLineItem);
            this.collapsiblePanel8.ForeColor = System.Drawing.Color.CadetBlue;
            this.collapsiblePanel8.HeaderFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.collapsiblePanel8.HeaderImage = null;
            this.collapsiblePanel8.HeaderLeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.collapsiblePanel8.HeaderRightColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.collapsiblePanel8.HeaderText = "Attributes to Compare";
            this.collapsiblePanel8.HeaderTextColor = System.Drawing.Color.White;
            this.collapsiblePanel8.IsCollapsible = false;
            this.collapsiblePanel8.Location = new System.Drawing.Point(10, 103);
            this.collapsiblePanel8.Name = "collapsiblePanel8";
            this.collapsiblePanel8.Size = new System.Drawing.Size(210, 472);
            this.collapsiblePanel8.TabIndex = 713;
            this.collapsiblePanel8.UseAnimation = true;
            // 
            // trvCompareLineItem
            // 
            this.trvCompareLineItem.Location = new System.Drawing.Point(4, 24);
            this.trvCompareLineItem.Name = "trvCompareLineItem";
            treeNode1.Name = "ChildNodeLineItemInformation";
            treeNode1.Tag = "16";
            treeNode1.Text = "Line Item Information";
            treeNode2.Name = "ChildTreeNodeFluidData";
            treeNode2.Tag = "11";
            treeNode2.Text = "Fluid Data";
            treeNode3.Name = "ChildNodePipeLineData";
            treeNode3.Tag = "12";
            treeNode3.Text = "Pipe Line Data";
            treeNode4.Name = "ChildNodeDesignConditions";
            treeNode4.Tag = "13";
            treeNode4.Text = "Design Conditions";
            treeNode5.Name = "ChildNodeItemSettings";
            treeNode5.Tag = "14";
            treeNode5.Text = "Item Settings";
            treeNode6.Name = "ChildNodeCondition1";
            treeNode6.Tag = "101";
            treeNode6.Text = "Service Condition-1";
            treeNode7.Name = "ChildNodeCondition2";
            treeNode7.Tag = "102";
            treeNode7.Text = "Service Condition-2";
            treeNode8.Name = "ChildNodeCondition3";
            treeNode8.Tag = "103";
            treeNode8.Text = "Service Condition-3";
            treeNode9.Name = "ChildNodeCondition4";
            treeNode9.Tag = "104";
            treeNode9.Text = "Service Condition-4";
            treeNode10.Name = "ChildNodeServiceConditions";
            treeNode10.Tag = "15";
            treeNode10.Text = "Service Conditions";
            treeNode11.Name = "TreeNodeSizing";
            treeNode11.Tag = "1";
            treeNode11.Text = "Sizing";
            treeNode12.Name = "TreeNodeSelection";
            treeNode12.Tag = "2";
            treeNode12.Text = "Selection";
            treeNode13.Name = "TreeNodeActuator";
            treeNode13.Tag = "3";
            treeNode13.Text = "Actuator";
            treeNode14.Name = "TreeNodeAccessories";
            treeNode14.Tag = "4";
            treeNode14.Text = "Accessories";
            treeNode15.Name = "TreeNodeMaterial";
            treeNode15.Tag = "5";
            treeNode15.Text = "Material";
            treeNode16.Name = "TreeNodeItemInformation";
            treeNode16.Tag = "6";
            treeNode16.Text = "Item Information";
            this.trvCompareLineItem.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode11,
            treeNode12,
            treeNode13,
            treeNode14,
            treeNode15,
            treeNode16});
            this.trvCompareLineItem.Size = new System.Drawing.Size(200, 440);
            this.trvCompareLineItem.TabIndex = 1;
            this.trvCompareLineItem.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.trvCompareLineItem_NodeMouseClick);
            // 
            // collapsiblePanel7
            // 
            this.collapsiblePanel7.BackColor = System.Drawing.Color.Transparent;
            this.collapsiblePanel7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.collapsiblePanel7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.collapsiblePanel7.Controls.Add(this.checkBox1);
            this.collapsiblePanel7.Controls.Add(this.cmbSecondLineItemRevision);
            this.collapsiblePanel7.Controls.Add(this.picCurrentItemStatus);
            this.collapsiblePanel7.Controls.Add(this.cmbFirstLineItemRevision);
            this.collapsiblePanel7.Controls.Add(this.picCompStatus);
            this.collapsiblePanel7.Controls.Add(this.label64);
            this.collapsiblePanel7.Controls.Add(this.lblStatus);
            this.collapsiblePanel7.Controls.Add(this.lblCompStatus);
            this.collapsiblePanel7.Controls.Add(this.label63);
            this.collapsiblePanel7.Controls.Add(this.cmbSecondLineItem);
            this.collapsiblePanel7.Controls.Add(this.cmbFirstLineItem);
            this.collapsiblePanel7.ForeColor = System.Drawing.Color.CadetBlue;
            this.collapsiblePanel7.HeaderFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.collapsiblePanel7.HeaderImage = null;
            this.collapsiblePanel7.HeaderLeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.collapsiblePanel7.HeaderRightColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.collapsiblePanel7.HeaderText = "Line Item & Revision Info.";
            this.collapsiblePanel7.HeaderTextColor = System.Drawing.Color.White;
            this.collapsiblePanel7.IsCollapsible = false;
            this.collapsiblePanel7.Location = new System.Drawing.Point(9, 4);
            this.collapsiblePanel7.Name = "collapsiblePanel7";
            this.collapsiblePanel7.Size = new System.Drawing.Size(923, 89);
            this.collapsiblePanel7.TabIndex = 712;
            this.collapsiblePanel7.UseAnimation = true;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox1.ForeColor = System.Drawing.Color.Black;
            this.checkBox1.Location = new System.Drawing.Point(723, 37);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(177, 17);
            this.checkBox1.TabIndex = 634;
            this.checkBox1.Text = "Show Only Differential Attributes";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // cmbSecondLineItemRevision
            // 
            this.cmbSecondLineItemRevision.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSecondLineItemRevision.FormattingEnabled = true;
            this.cmbSecondLineItemRevision.Location = new System.Drawing.Point(588, 33);
            this.cmbSecondLineItemRevision.Name = "cmbSecondLineItemRevision";
            this.cmbSecondLineItemRevision.Size = new System.Drawing.Size(100, 21);
            this.cmbSecondLineItemRevision.TabIndex = 633;
            this.cmbSecondLineItemRevision.Visible = false;
            this.cmbSecondLineItemRevision.SelectedIndexChanged += new System.EventHandler(this.cmbSecondLineItemRevision_SelectedIndexChanged);
            // 
            // picCurrentItemStatus
            // 
            this.picCurrentItemStatus.Location = new System.Drawing.Point(168, 58);
            this.picCurrentItemStatus.Name = "picCurrentItemStatus";
            this.picCurrentItemStatus.Size = new System.Drawing.Size(15, 16);
            this.picCurrentItemStatus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picCurrentItemStatus.TabIndex = 635;
            this.picCurrentItemStatus.TabStop = false;
            // 
            // cmbFirstLineItemRevision
            // 
            this.cmbFirstLineItemRevision.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFirstLineItemRevision.FormattingEnabled = true;
            this.cmbFirstLineItemRevision.Location = new System.Drawing.Point(233, 30);
            this.cmbFirstLineItemRevision.Name = "cmbFirstLineItemRevision";
            this.cmbFirstLineItemRevision.Size = new System.Drawing.Size(100, 21);
            this.cmbFirstLineItemRevision.TabIndex = 632;
            this.cmbFirstLineItemRevision.Visible = false;
            this.cmbFirstLineItemRevision.SelectedIndexChanged += new System.EventHandler(this.cmbFirstLineItemRevision_SelectedIndexChanged);
            // 
            // picCompStatus
            // 
            this.picCompStatus.Location = new System.Drawing.Point(528, 60);
            this.picCompStatus.Name = "picCompStatus";
            this.picCompStatus.Size = new System.Drawing.Size(15, 16);
            this.picCompStatus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picCompStatus.TabIndex = 635;
            this.picCompStatus.TabStop = false;
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.BackColor = System.Drawing.Color.Transparent;
            this.label64.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label64.ForeColor = System.Drawing.Color.Black;
            this.label64.Location = new System.Drawing.Point(14, 36);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(109, 13);
            this.label64.TabIndex = 631;
            this.label64.Text = "Current Line Item";
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblStatus.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.ForeColor = System.Drawing.Color.Black;
            this.lblStatus.Location = new System.Drawing.Point(14, 61);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(149, 13);
            this.lblStatus.TabIndex = 631;
            this.lblStatus.Text = "Current Line Item Status";
            // 
            // lblCompStatus
            // 
            this.lblCompStatus.AutoSize = true;
            this.lblCompStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblCompStatus.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCompStatus.ForeColor = System.Drawing.Color.Black;
            this.lblCompStatus.Location = new System.Drawing.Point(365, 61);
            this.lblCompStatus.Name = "lblCompStatus";
            this.lblCompStatus.Size = new System.Drawing.Size(158, 13);
            this.lblCompStatus.TabIndex = 631;
            this.lblCompStatus.Text = "Compare Line Item Status";
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.BackColor = System.Drawing.Color.Transparent;
            this.label63.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label63.ForeColor = System.Drawing.Color.Black;
            this.label63.Location = new System.Drawing.Point(358, 36);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(122, 13);
            this.label63.TabIndex = 630;
            this.label63.Text = " Compare Line Item";
            // 
            // cmbSecondLineItem
            // 
            this.cmbSecondLineItem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSecondLineItem.FormattingEnabled = true;
            this.cmbSecondLineItem.Location = new System.Drawing.Point(485, 33);
            this.cmbSecondLineItem.Name = "cmbSecondLineItem";
            this.cmbSecondLineItem.Size = new System.Drawing.Size(100, 21);
            this.cmbSecondLineItem.TabIndex = 629;
            this.cmbSecondLineItem.SelectedIndexChanged += new System.EventHandler(this.cmbSecondLineItem_SelectedIndexChanged);
            // 
            // cmbFirstLineItem
            // 
            this.cmbFirstLineItem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFirstLineItem.FormattingEnabled = true;
            this.cmbFirstLineItem.Location = new System.Drawing.Point(129, 31);
            this.cmbFirstLineItem.Name = "cmbFirstLineItem";
            this.cmbFirstLineItem.Size = new System.Drawing.Size(100, 21);
            this.cmbFirstLineItem.TabIndex = 629;
            this.cmbFirstLineItem.SelectedIndexChanged += new System.EventHandler(this.cmbFirstLineItem_SelectedIndexChanged);
            // 
            // collapsiblePaneleXPORTcOMPARE
            // 
            this.collapsiblePaneleXPORTcOMPARE.BackColor = System.Drawing.Color.Transparent;
            this.collapsiblePaneleXPORTcOMPARE.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.collapsiblePaneleXPORTcOMPARE.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.collapsiblePaneleXPORTcOMPARE.Controls.Add(this.c1Label1);
            this.collapsiblePaneleXPORTcOMPARE.Controls.Add(this.pBar);
            this.collapsiblePaneleXPORTcOMPARE.Controls.Add(this.btnClose);
            this.collapsiblePaneleXPORTcOMPARE.Controls.Add(this.btnExport);
            this.collapsiblePaneleXPORTcOMPARE.Controls.Add(this.txtFileName);
            this.collapsiblePaneleXPORTcOMPARE.Controls.Add(this.btnBwose);
            this.collapsiblePaneleXPORTcOMPARE.Controls.Add(this.lblFileName);
            this.collapsiblePaneleXPORTcOMPARE.ForeColor = System.Drawing.Color.CadetBlue;
            this.collapsiblePaneleXPORTcOMPARE.HeaderFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.collapsiblePaneleXPORTcOMPARE.HeaderImage = null;
            this.collapsiblePaneleXPORTcOMPARE.HeaderLeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.collapsiblePaneleXPORTcOMPARE.HeaderRightColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.collapsiblePaneleXPORTcOMPARE.HeaderText = "Export Compare Data";
            this.collapsiblePaneleXPORTcOMPARE.HeaderTextColor = System.Drawing.Color.White;
            this.collapsiblePaneleXPORTcOMPARE.IsCollapsible = false;
            this.collapsiblePaneleXPORTcOMPARE.Location = new System.Drawing.Point(225, 579);
            this.collapsiblePaneleXPORTcOMPARE.Name = "collapsiblePaneleXPORTcOMPARE";
            this.collapsiblePaneleXPORTcOMPARE.Size = new System.Drawing.Size(707, 90);
            this.collapsiblePaneleXPORTcOMPARE.TabIndex = 715;
            this.collapsiblePaneleXPORTcOMPARE.UseAnimation = true;
            // 
            // c1Label1
            // 
            this.c1Label1.BackColor = System.Drawing.Color.White;
            this.c1Label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.c1Label1.ForeColor = System.Drawing.Color.Black;
            this.c1Label1.Location = new System.Drawing.Point(334, 54);
            this.c1Label1.Name = "c1Label1";
            this.c1Label1.Size = new System.Drawing.Size(69, 23);
            this.c1Label1.TabIndex = 28;
            this.c1Label1.Tag = null;
            this.c1Label1.TextDetached = true;
            this.c1Label1.Visible = false;
            this.c1Label1.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            // 
            // pBar
            // 
            this.pBar.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pBar.Location = new System.Drawing.Point(135, 54);
            this.pBar.Name = "pBar";
            this.pBar.Size = new System.Drawing.Size(191, 23);
            this.pBar.TabIndex = 27;
            this.pBar.Visible = false;
            // 
            // btnClose
            // 
            this.btnClose.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnClose.Location = new System.Drawing.Point(511, 55);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(74, 23);
            this.btnClose.TabIndex = 26;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnExport
            // 
            this.btnExport.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExport.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnExport.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnExport.Location = new System.Drawing.Point(413, 55);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(84, 23);
            this.btnExport.TabIndex = 25;
            this.btnExport.Text = "Export";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click_1);
            // 
            // txtFileName
            // 
            this.txtFileName.BackColor = System.Drawing.Color.White;
            this.txtFileName.Location = new System.Drawing.Point(141, 30);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new System.Drawing.Size(358, 20);
            this.txtFileName.TabIndex = 24;
            this.txtFileName.Text = "Click on button to get location";
            // 
            // btnBwose
            // 
            this.btnBwose.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBwose.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnBwose.Location = new System.Drawing.Point(511, 28);
            this.btnBwose.Name = "btnBwose";
            this.btnBwose.Size = new System.Drawing.Size(74, 20);
            this.btnBwose.TabIndex = 23;
            this.btnBwose.Text = "Browse";
            this.btnBwose.UseVisualStyleBackColor = true;
            this.btnBwose.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            this.btnBwose.Click += new System.EventHandler(this.btnBwose_Click_1);
            // 
            // lblFileName
            // 
            this.lblFileName.AutoSize = true;
            this.lblFileName.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFileName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblFileName.Location = new System.Drawing.Point(73, 32);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(63, 13);
            this.lblFileName.TabIndex = 22;
            this.lblFileName.Text = "File Name";
            // 
            // frmCompare
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(944, 672);
            this.Controls.Add(this.collapsiblePaneleXPORTcOMPARE);
            this.Controls.Add(this.cpnlSelectionCriteria);
            this.Controls.Add(this.collapsiblePanel8);
            this.Controls.Add(this.collapsiblePanel7);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCompare";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Compare Line Item & Revision Info.";
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmCompare_HelpRequested);
            this.cpnlSelectionCriteria.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGrid1)).EndInit();
            this.collapsiblePanel8.ResumeLayout(false);
            this.collapsiblePanel7.ResumeLayout(false);
            this.collapsiblePanel7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCurrentItemStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCompStatus)).EndInit();
            this.collapsiblePaneleXPORTcOMPARE.ResumeLayout(false);
            this.collapsiblePaneleXPORTcOMPARE.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1Label1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
