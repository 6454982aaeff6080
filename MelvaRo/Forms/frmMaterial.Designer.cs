using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using C1.Win.C1Command;
using C1.Win.C1SuperTooltip;




using SPLPDFMerger;

using Microsoft.Office.Interop.Excel;
using System.Xml.XPath;
using System.Security.Cryptography;


namespace MelvaRo.Forms
{
    public partial class frmMaterial
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMaterial));
            this.docTabMaterial = new C1.Win.C1Command.C1DockingTab();
            this.docTabPageMaterial = new C1.Win.C1Command.C1DockingTabPage();
            this.cpnl_Material = new OVT.CustomControls.CollapsiblePanel();
            this.pnlCalrivan_Material = new System.Windows.Forms.Panel();
            this.txtCalrivanSeatMaterial = new System.Windows.Forms.TextBox();
            this.lblCalrivanStemPacking = new System.Windows.Forms.Label();
            this.lblCalrivanLiner = new System.Windows.Forms.Label();
            this.lblCalrivanMaterialCode = new System.Windows.Forms.Label();
            this.cboCalrivanMaterialCode = new System.Windows.Forms.ComboBox();
            this.lblCalrivanBodyBolting = new System.Windows.Forms.Label();
            this.lblCalrivanStemBushing = new System.Windows.Forms.Label();
            this.lblCalrivanSeatMaterial = new System.Windows.Forms.Label();
            this.lblCalrivanStem = new System.Windows.Forms.Label();
            this.lblCalrivanDisc = new System.Windows.Forms.Label();
            this.lblCalrivanBodyMaterial = new System.Windows.Forms.Label();
            this.txtCalrivanBodyMaterial = new System.Windows.Forms.TextBox();
            this.txtCalrivanDiscMaterial = new System.Windows.Forms.TextBox();
            this.txtCalrivanStemMaterial = new System.Windows.Forms.TextBox();
            this.txtCalrivanStemBushing = new System.Windows.Forms.TextBox();
            this.cboCalrivanBodyMaterial = new System.Windows.Forms.ComboBox();
            this.cboCalrivanDiscMaterial = new System.Windows.Forms.ComboBox();
            this.cboCalrivanStemMaterial = new System.Windows.Forms.ComboBox();
            this.cboCalrivanStemBushing = new System.Windows.Forms.ComboBox();
            this.txtCalrivanBodyBolting = new System.Windows.Forms.TextBox();
            this.cboCalrivanBodyBolting = new System.Windows.Forms.ComboBox();
            this.txtCalrivanStemPacking = new System.Windows.Forms.TextBox();
            this.cboCalrivanSeatMaterial = new System.Windows.Forms.ComboBox();
            this.txtCalrivanLiner = new System.Windows.Forms.TextBox();
            this.cboCalrivanLiner = new System.Windows.Forms.ComboBox();
            this.txtCalrivanStemSeals = new System.Windows.Forms.TextBox();
            this.cboCalrivanSteamPacking = new System.Windows.Forms.ComboBox();
            this.txtCalrivanDiscSeals = new System.Windows.Forms.TextBox();
            this.cboCalrivanStemSeals = new System.Windows.Forms.ComboBox();
            this.cboCalrivanBodyseals = new System.Windows.Forms.ComboBox();
            this.cboCalrivanDiscSeals = new System.Windows.Forms.ComboBox();
            this.lblCalrivanBodySeal = new System.Windows.Forms.Label();
            this.lblCalrivanStemSeals = new System.Windows.Forms.Label();
            this.lblCalrivanDiscSeals = new System.Windows.Forms.Label();
            this.pnlElsato_Material = new System.Windows.Forms.Panel();
            this.lblSegmentedBall = new System.Windows.Forms.Label();
            this.txtSegmentedBall = new System.Windows.Forms.TextBox();
            this.txtSeatRetainer = new System.Windows.Forms.TextBox();
            this.lblSeatRetainer = new System.Windows.Forms.Label();
            this.cboSeatRetainer = new System.Windows.Forms.ComboBox();
            this.txtStemPost = new System.Windows.Forms.TextBox();
            this.txtBearing = new System.Windows.Forms.TextBox();
            this.lblStemPost = new System.Windows.Forms.Label();
            this.cboStemPost = new System.Windows.Forms.ComboBox();
            this.txtGasket = new System.Windows.Forms.TextBox();
            this.txtSpring = new System.Windows.Forms.TextBox();
            this.cboGasket = new System.Windows.Forms.ComboBox();
            this.cboBearing = new System.Windows.Forms.ComboBox();
            this.cboSpring = new System.Windows.Forms.ComboBox();
            this.lblBearing = new System.Windows.Forms.Label();
            this.lblGasket = new System.Windows.Forms.Label();
            this.lblSpring = new System.Windows.Forms.Label();
            this.txtEndPostFlange = new System.Windows.Forms.TextBox();
            this.cboEndPostFlange = new System.Windows.Forms.ComboBox();
            this.lblEndPostFlange = new System.Windows.Forms.Label();
            this.txtORing = new System.Windows.Forms.TextBox();
            this.cboORing = new System.Windows.Forms.ComboBox();
            this.lblORing = new System.Windows.Forms.Label();
            this.lblBody = new System.Windows.Forms.Label();
            this.lblSeat = new System.Windows.Forms.Label();
            this.lblBallStem = new System.Windows.Forms.Label();
            this.lbBall = new System.Windows.Forms.Label();
            this.lblEndCap = new System.Windows.Forms.Label();
            this.lblBodySeals = new System.Windows.Forms.Label();
            this.txtSeatMaterial = new System.Windows.Forms.TextBox();
            this.txtStemPacking = new System.Windows.Forms.TextBox();
            this.cboSeatMaterial = new System.Windows.Forms.ComboBox();
            this.txtBodyMaterial = new System.Windows.Forms.TextBox();
            this.txtBodySeals = new System.Windows.Forms.TextBox();
            this.lblBodyBolting = new System.Windows.Forms.Label();
            this.txtBallStem = new System.Windows.Forms.TextBox();
            this.cboBodySeals = new System.Windows.Forms.ComboBox();
            this.txtBall = new System.Windows.Forms.TextBox();
            this.lblStemPacking = new System.Windows.Forms.Label();
            this.lblCavityFiller = new System.Windows.Forms.Label();
            this.cboBodyMaterial = new System.Windows.Forms.ComboBox();
            this.cboBallSteam = new System.Windows.Forms.ComboBox();
            this.txtEndCap = new System.Windows.Forms.TextBox();
            this.cboSteamPacking = new System.Windows.Forms.ComboBox();
            this.cboSegment = new System.Windows.Forms.ComboBox();
            this.cboEndCap = new System.Windows.Forms.ComboBox();
            this.cboBall = new System.Windows.Forms.ComboBox();
            this.txtBodyBolting = new System.Windows.Forms.TextBox();
            this.txtCavityFiller = new System.Windows.Forms.TextBox();
            this.cboCavityFiller = new System.Windows.Forms.ComboBox();
            this.cboBodyBolting = new System.Windows.Forms.ComboBox();
            this.supValvetooltip = new C1.Win.C1SuperTooltip.C1SuperTooltip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.docTabMaterial)).BeginInit();
            this.docTabMaterial.SuspendLayout();
            this.docTabPageMaterial.SuspendLayout();
            this.cpnl_Material.SuspendLayout();
            this.pnlCalrivan_Material.SuspendLayout();
            this.pnlElsato_Material.SuspendLayout();
            this.SuspendLayout();
            // 
            // docTabMaterial
            // 
            this.docTabMaterial.BackColor = System.Drawing.Color.AliceBlue;
            this.docTabMaterial.Controls.Add(this.docTabPageMaterial);
            this.docTabMaterial.Dock = System.Windows.Forms.DockStyle.Fill;
            this.docTabMaterial.Location = new System.Drawing.Point(0, 0);
            this.docTabMaterial.Name = "docTabMaterial";
            this.docTabMaterial.Size = new System.Drawing.Size(820, 646);
            this.docTabMaterial.TabAreaBackColor = System.Drawing.Color.LightGray;
            this.docTabMaterial.TabIndex = 0;
            this.docTabMaterial.TabsSpacing = 5;
            this.docTabMaterial.TabStyle = C1.Win.C1Command.TabStyleEnum.Office;
            this.docTabMaterial.VisualStyle = C1.Win.C1Command.VisualStyle.Custom;
            this.docTabMaterial.VisualStyleBase = C1.Win.C1Command.VisualStyle.System;
            this.docTabMaterial.Leave += new System.EventHandler(this.docTabMaterial_Leave_1);
            // 
            // docTabPageMaterial
            // 
            this.docTabPageMaterial.BackColor = System.Drawing.Color.White;
            this.docTabPageMaterial.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.docTabPageMaterial.Controls.Add(this.cpnl_Material);
            this.docTabPageMaterial.Location = new System.Drawing.Point(1, 24);
            this.docTabPageMaterial.Name = "docTabPageMaterial";
            this.docTabPageMaterial.Size = new System.Drawing.Size(818, 621);
            this.docTabPageMaterial.TabBackColor = System.Drawing.Color.LightGray;
            this.docTabPageMaterial.TabBackColorSelected = System.Drawing.Color.White;
            this.docTabPageMaterial.TabIndex = 0;
            this.docTabPageMaterial.Text = "Material";
            // 
            // cpnl_Material
            // 
            this.cpnl_Material.BackColor = System.Drawing.Color.Transparent;
            this.cpnl_Material.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cpnl_Material.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cpnl_Material.Controls.Add(this.pnlCalrivan_Material);
            this.cpnl_Material.Controls.Add(this.pnlElsato_Material);
            this.cpnl_Material.HeaderFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cpnl_Material.HeaderImage = null;
            this.cpnl_Material.HeaderLeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.cpnl_Material.HeaderRightColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(24)))), ((int)(((byte)(42)))));
            this.cpnl_Material.HeaderText = " ";
            this.cpnl_Material.HeaderTextColor = System.Drawing.Color.White;
            this.cpnl_Material.IsCollapsible = false;
            this.cpnl_Material.Location = new System.Drawing.Point(10, 9);
            this.cpnl_Material.Name = "cpnl_Material";
            this.cpnl_Material.ShowHeaderSeparator = false;
            this.cpnl_Material.Size = new System.Drawing.Size(376, 542);
            this.cpnl_Material.TabIndex = 0;
            // 
            // pnlCalrivan_Material
            // 
            this.pnlCalrivan_Material.Controls.Add(this.txtCalrivanSeatMaterial);
            this.pnlCalrivan_Material.Controls.Add(this.lblCalrivanStemPacking);
            this.pnlCalrivan_Material.Controls.Add(this.lblCalrivanLiner);
            this.pnlCalrivan_Material.Controls.Add(this.lblCalrivanMaterialCode);
            this.pnlCalrivan_Material.Controls.Add(this.cboCalrivanMaterialCode);
            this.pnlCalrivan_Material.Controls.Add(this.lblCalrivanBodyBolting);
            this.pnlCalrivan_Material.Controls.Add(this.lblCalrivanStemBushing);
            this.pnlCalrivan_Material.Controls.Add(this.lblCalrivanSeatMaterial);
            this.pnlCalrivan_Material.Controls.Add(this.lblCalrivanStem);
            this.pnlCalrivan_Material.Controls.Add(this.lblCalrivanDisc);
            this.pnlCalrivan_Material.Controls.Add(this.lblCalrivanBodyMaterial);
            this.pnlCalrivan_Material.Controls.Add(this.txtCalrivanBodyMaterial);
            this.pnlCalrivan_Material.Controls.Add(this.txtCalrivanDiscMaterial);
            this.pnlCalrivan_Material.Controls.Add(this.txtCalrivanStemMaterial);
            this.pnlCalrivan_Material.Controls.Add(this.txtCalrivanStemBushing);
            this.pnlCalrivan_Material.Controls.Add(this.cboCalrivanBodyMaterial);
            this.pnlCalrivan_Material.Controls.Add(this.cboCalrivanDiscMaterial);
            this.pnlCalrivan_Material.Controls.Add(this.cboCalrivanStemMaterial);
            this.pnlCalrivan_Material.Controls.Add(this.cboCalrivanStemBushing);
            this.pnlCalrivan_Material.Controls.Add(this.txtCalrivanBodyBolting);
            this.pnlCalrivan_Material.Controls.Add(this.cboCalrivanBodyBolting);
            this.pnlCalrivan_Material.Controls.Add(this.txtCalrivanStemPacking);
            this.pnlCalrivan_Material.Controls.Add(this.cboCalrivanSeatMaterial);
            this.pnlCalrivan_Material.Controls.Add(this.txtCalrivanLiner);
            this.pnlCalrivan_Material.Controls.Add(this.cboCalrivanLiner);
            this.pnlCalrivan_Material.Controls.Add(this.txtCalrivanStemSeals);
            this.pnlCalrivan_Material.Controls.Add(this.cboCalrivanSteamPacking);
            this.pnlCalrivan_Material.Controls.Add(this.txtCalrivanDiscSeals);
            this.pnlCalrivan_Material.Controls.Add(this.cboCalrivanStemSeals);
            this.pnlCalrivan_Material.Controls.Add(this.cboCalrivanBodyseals);
            this.pnlCalrivan_Material.Controls.Add(this.cboCalrivanDiscSeals);
            this.pnlCalrivan_Material.Controls.Add(this.lblCalrivanBodySeal);
            this.pnlCalrivan_Material.Controls.Add(this.lblCalrivanStemSeals);
            this.pnlCalrivan_Material.Controls.Add(this.lblCalrivanDiscSeals);
            this.pnlCalrivan_Material.Location = new System.Drawing.Point(19, 34);
            this.pnlCalrivan_Material.Name = "pnlCalrivan_Material";
            this.pnlCalrivan_Material.Size = new System.Drawing.Size(329, 503);
            this.pnlCalrivan_Material.TabIndex = 775;
            // 
            // txtCalrivanSeatMaterial
            // 
            this.txtCalrivanSeatMaterial.Location = new System.Drawing.Point(133, 124);
            this.txtCalrivanSeatMaterial.Name = "txtCalrivanSeatMaterial";
            this.txtCalrivanSeatMaterial.Size = new System.Drawing.Size(168, 20);
            this.txtCalrivanSeatMaterial.TabIndex = 17;
            this.txtCalrivanSeatMaterial.TextChanged += new System.EventHandler(this.txtCalrivanSeatMaterial_TextChanged);
            // 
            // lblCalrivanStemPacking
            // 
            this.lblCalrivanStemPacking.AutoSize = true;
            this.lblCalrivanStemPacking.Location = new System.Drawing.Point(13, 296);
            this.lblCalrivanStemPacking.Name = "lblCalrivanStemPacking";
            this.lblCalrivanStemPacking.Size = new System.Drawing.Size(73, 13);
            this.lblCalrivanStemPacking.TabIndex = 155;
            this.lblCalrivanStemPacking.Text = "Stem Packing";
            // 
            // lblCalrivanLiner
            // 
            this.lblCalrivanLiner.AutoSize = true;
            this.lblCalrivanLiner.Location = new System.Drawing.Point(17, 258);
            this.lblCalrivanLiner.Name = "lblCalrivanLiner";
            this.lblCalrivanLiner.Size = new System.Drawing.Size(30, 13);
            this.lblCalrivanLiner.TabIndex = 25;
            this.lblCalrivanLiner.Text = "Liner";
            // 
            // lblCalrivanMaterialCode
            // 
            this.lblCalrivanMaterialCode.AutoSize = true;
            this.lblCalrivanMaterialCode.Location = new System.Drawing.Point(17, 11);
            this.lblCalrivanMaterialCode.Name = "lblCalrivanMaterialCode";
            this.lblCalrivanMaterialCode.Size = new System.Drawing.Size(72, 13);
            this.lblCalrivanMaterialCode.TabIndex = 18;
            this.lblCalrivanMaterialCode.Text = "Material Code";
            this.lblCalrivanMaterialCode.Visible = false;
            // 
            // cboCalrivanMaterialCode
            // 
            this.cboCalrivanMaterialCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCalrivanMaterialCode.FormattingEnabled = true;
            this.cboCalrivanMaterialCode.Location = new System.Drawing.Point(133, 8);
            this.cboCalrivanMaterialCode.Name = "cboCalrivanMaterialCode";
            this.cboCalrivanMaterialCode.Size = new System.Drawing.Size(184, 21);
            this.cboCalrivanMaterialCode.TabIndex = 17;
            this.cboCalrivanMaterialCode.Visible = false;
            this.cboCalrivanMaterialCode.SelectedIndexChanged += new System.EventHandler(this.cboCalrivanMaterialCode_SelectedIndexChanged_1);
            // 
            // lblCalrivanBodyBolting
            // 
            this.lblCalrivanBodyBolting.AutoSize = true;
            this.lblCalrivanBodyBolting.Location = new System.Drawing.Point(15, 228);
            this.lblCalrivanBodyBolting.Name = "lblCalrivanBodyBolting";
            this.lblCalrivanBodyBolting.Size = new System.Drawing.Size(66, 13);
            this.lblCalrivanBodyBolting.TabIndex = 6;
            this.lblCalrivanBodyBolting.Text = "Body Bolting";
            // 
            // lblCalrivanStemBushing
            // 
            this.lblCalrivanStemBushing.AutoSize = true;
            this.lblCalrivanStemBushing.Location = new System.Drawing.Point(14, 194);
            this.lblCalrivanStemBushing.Name = "lblCalrivanStemBushing";
            this.lblCalrivanStemBushing.Size = new System.Drawing.Size(72, 13);
            this.lblCalrivanStemBushing.TabIndex = 5;
            this.lblCalrivanStemBushing.Text = "Stem Bushing";
            // 
            // lblCalrivanSeatMaterial
            // 
            this.lblCalrivanSeatMaterial.AutoSize = true;
            this.lblCalrivanSeatMaterial.Location = new System.Drawing.Point(14, 126);
            this.lblCalrivanSeatMaterial.Name = "lblCalrivanSeatMaterial";
            this.lblCalrivanSeatMaterial.Size = new System.Drawing.Size(69, 13);
            this.lblCalrivanSeatMaterial.TabIndex = 3;
            this.lblCalrivanSeatMaterial.Text = "Seat Material";
            // 
            // lblCalrivanStem
            // 
            this.lblCalrivanStem.AutoSize = true;
            this.lblCalrivanStem.Location = new System.Drawing.Point(14, 92);
            this.lblCalrivanStem.Name = "lblCalrivanStem";
            this.lblCalrivanStem.Size = new System.Drawing.Size(31, 13);
            this.lblCalrivanStem.TabIndex = 2;
            this.lblCalrivanStem.Text = "Stem";
            // 
            // lblCalrivanDisc
            // 
            this.lblCalrivanDisc.AutoSize = true;
            this.lblCalrivanDisc.Location = new System.Drawing.Point(15, 58);
            this.lblCalrivanDisc.Name = "lblCalrivanDisc";
            this.lblCalrivanDisc.Size = new System.Drawing.Size(28, 13);
            this.lblCalrivanDisc.TabIndex = 1;
            this.lblCalrivanDisc.Text = "Disc";
            // 
            // lblCalrivanBodyMaterial
            // 
            this.lblCalrivanBodyMaterial.AutoSize = true;
            this.lblCalrivanBodyMaterial.Location = new System.Drawing.Point(14, 24);
            this.lblCalrivanBodyMaterial.Name = "lblCalrivanBodyMaterial";
            this.lblCalrivanBodyMaterial.Size = new System.Drawing.Size(71, 13);
            this.lblCalrivanBodyMaterial.TabIndex = 0;
            this.lblCalrivanBodyMaterial.Text = "Body Material";
            // 
            // txtCalrivanBodyMaterial
            // 
            this.txtCalrivanBodyMaterial.Location = new System.Drawing.Point(133, 23);
            this.txtCalrivanBodyMaterial.Name = "txtCalrivanBodyMaterial";
            this.txtCalrivanBodyMaterial.Size = new System.Drawing.Size(166, 20);
            this.txtCalrivanBodyMaterial.TabIndex = 14;
            this.txtCalrivanBodyMaterial.TextChanged += new System.EventHandler(this.txtCalrivanBodyMaterial_TextChanged);
            // 
            // txtCalrivanDiscMaterial
            // 
            this.txtCalrivanDiscMaterial.Location = new System.Drawing.Point(133, 56);
            this.txtCalrivanDiscMaterial.Name = "txtCalrivanDiscMaterial";
            this.txtCalrivanDiscMaterial.Size = new System.Drawing.Size(169, 20);
            this.txtCalrivanDiscMaterial.TabIndex = 15;
            this.txtCalrivanDiscMaterial.TextChanged += new System.EventHandler(this.txtCalrivanDiscMaterial_TextChanged);
            // 
            // txtCalrivanStemMaterial
            // 
            this.txtCalrivanStemMaterial.Location = new System.Drawing.Point(133, 89);
            this.txtCalrivanStemMaterial.Name = "txtCalrivanStemMaterial";
            this.txtCalrivanStemMaterial.Size = new System.Drawing.Size(168, 20);
            this.txtCalrivanStemMaterial.TabIndex = 16;
            this.txtCalrivanStemMaterial.TextChanged += new System.EventHandler(this.txtCalrivanStemMaterial_TextChanged);
            // 
            // txtCalrivanStemBushing
            // 
            this.txtCalrivanStemBushing.Location = new System.Drawing.Point(133, 190);
            this.txtCalrivanStemBushing.Name = "txtCalrivanStemBushing";
            this.txtCalrivanStemBushing.Size = new System.Drawing.Size(166, 20);
            this.txtCalrivanStemBushing.TabIndex = 19;
            this.txtCalrivanStemBushing.TextChanged += new System.EventHandler(this.txtCalrivanStemBushing_TextChanged);
            // 
            // cboCalrivanBodyMaterial
            // 
            this.cboCalrivanBodyMaterial.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCalrivanBodyMaterial.FormattingEnabled = true;
            this.cboCalrivanBodyMaterial.Location = new System.Drawing.Point(133, 23);
            this.cboCalrivanBodyMaterial.Name = "cboCalrivanBodyMaterial";
            this.cboCalrivanBodyMaterial.Size = new System.Drawing.Size(184, 21);
            this.cboCalrivanBodyMaterial.TabIndex = 7;
            this.cboCalrivanBodyMaterial.SelectedIndexChanged += new System.EventHandler(this.cboCalrivanBodyMaterial_SelectedIndexChanged);
            this.cboCalrivanBodyMaterial.TextChanged += new System.EventHandler(this.cboCalrivanBodyMaterial_TextChanged);
            // 
            // cboCalrivanDiscMaterial
            // 
            this.cboCalrivanDiscMaterial.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCalrivanDiscMaterial.FormattingEnabled = true;
            this.cboCalrivanDiscMaterial.Location = new System.Drawing.Point(133, 55);
            this.cboCalrivanDiscMaterial.Name = "cboCalrivanDiscMaterial";
            this.cboCalrivanDiscMaterial.Size = new System.Drawing.Size(184, 21);
            this.cboCalrivanDiscMaterial.TabIndex = 8;
            this.cboCalrivanDiscMaterial.SelectedIndexChanged += new System.EventHandler(this.cboCalrivanDiscMaterial_SelectedIndexChanged);
            this.cboCalrivanDiscMaterial.TextChanged += new System.EventHandler(this.cboCalrivanDiscMaterial_TextChanged);
            // 
            // cboCalrivanStemMaterial
            // 
            this.cboCalrivanStemMaterial.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCalrivanStemMaterial.FormattingEnabled = true;
            this.cboCalrivanStemMaterial.Location = new System.Drawing.Point(133, 89);
            this.cboCalrivanStemMaterial.Name = "cboCalrivanStemMaterial";
            this.cboCalrivanStemMaterial.Size = new System.Drawing.Size(184, 21);
            this.cboCalrivanStemMaterial.TabIndex = 9;
            this.cboCalrivanStemMaterial.SelectedIndexChanged += new System.EventHandler(this.cboCalrivanStemMaterial_SelectedIndexChanged);
            this.cboCalrivanStemMaterial.TextChanged += new System.EventHandler(this.cboCalrivanStemMaterial_TextChanged);
            // 
            // cboCalrivanStemBushing
            // 
            this.cboCalrivanStemBushing.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCalrivanStemBushing.FormattingEnabled = true;
            this.cboCalrivanStemBushing.Location = new System.Drawing.Point(133, 190);
            this.cboCalrivanStemBushing.Name = "cboCalrivanStemBushing";
            this.cboCalrivanStemBushing.Size = new System.Drawing.Size(184, 21);
            this.cboCalrivanStemBushing.TabIndex = 12;
            this.cboCalrivanStemBushing.SelectedIndexChanged += new System.EventHandler(this.cboCalrivanStemBushing_SelectedIndexChanged);
            this.cboCalrivanStemBushing.TextChanged += new System.EventHandler(this.cboCalrivanStemBushing_TextChanged);
            // 
            // txtCalrivanBodyBolting
            // 
            this.txtCalrivanBodyBolting.Location = new System.Drawing.Point(133, 223);
            this.txtCalrivanBodyBolting.Name = "txtCalrivanBodyBolting";
            this.txtCalrivanBodyBolting.Size = new System.Drawing.Size(166, 20);
            this.txtCalrivanBodyBolting.TabIndex = 20;
            this.txtCalrivanBodyBolting.TextChanged += new System.EventHandler(this.txtCalrivanBodyBolting_TextChanged);
            // 
            // cboCalrivanBodyBolting
            // 
            this.cboCalrivanBodyBolting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCalrivanBodyBolting.FormattingEnabled = true;
            this.cboCalrivanBodyBolting.Location = new System.Drawing.Point(133, 222);
            this.cboCalrivanBodyBolting.Name = "cboCalrivanBodyBolting";
            this.cboCalrivanBodyBolting.Size = new System.Drawing.Size(184, 21);
            this.cboCalrivanBodyBolting.TabIndex = 13;
            this.cboCalrivanBodyBolting.SelectedIndexChanged += new System.EventHandler(this.cboCalrivanBodyBolting_SelectedIndexChanged);
            this.cboCalrivanBodyBolting.TextChanged += new System.EventHandler(this.cboCalrivanBodyBolting_TextChanged);
            // 
            // txtCalrivanStemPacking
            // 
            this.txtCalrivanStemPacking.Location = new System.Drawing.Point(133, 294);
            this.txtCalrivanStemPacking.Name = "txtCalrivanStemPacking";
            this.txtCalrivanStemPacking.Size = new System.Drawing.Size(169, 20);
            this.txtCalrivanStemPacking.TabIndex = 22;
            this.txtCalrivanStemPacking.TextChanged += new System.EventHandler(this.txtCalrivanStemPacking_TextChanged);
            // 
            // cboCalrivanSeatMaterial
            // 
            this.cboCalrivanSeatMaterial.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCalrivanSeatMaterial.FormattingEnabled = true;
            this.cboCalrivanSeatMaterial.Location = new System.Drawing.Point(133, 123);
            this.cboCalrivanSeatMaterial.Name = "cboCalrivanSeatMaterial";
            this.cboCalrivanSeatMaterial.Size = new System.Drawing.Size(184, 21);
            this.cboCalrivanSeatMaterial.TabIndex = 10;
            this.cboCalrivanSeatMaterial.SelectedIndexChanged += new System.EventHandler(this.cboCalrivanSeatMaterial_SelectedIndexChanged);
            this.cboCalrivanSeatMaterial.TextChanged += new System.EventHandler(this.cboCalrivanSeatMaterial_TextChanged);
            // 
            // txtCalrivanLiner
            // 
            this.txtCalrivanLiner.Location = new System.Drawing.Point(133, 258);
            this.txtCalrivanLiner.Name = "txtCalrivanLiner";
            this.txtCalrivanLiner.Size = new System.Drawing.Size(166, 20);
            this.txtCalrivanLiner.TabIndex = 21;
            this.txtCalrivanLiner.TextChanged += new System.EventHandler(this.txtCalrivanLiner_TextChanged);
            // 
            // cboCalrivanLiner
            // 
            this.cboCalrivanLiner.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCalrivanLiner.FormattingEnabled = true;
            this.cboCalrivanLiner.Location = new System.Drawing.Point(133, 258);
            this.cboCalrivanLiner.Name = "cboCalrivanLiner";
            this.cboCalrivanLiner.Size = new System.Drawing.Size(184, 21);
            this.cboCalrivanLiner.TabIndex = 24;
            this.cboCalrivanLiner.SelectedIndexChanged += new System.EventHandler(this.cboCalrivanLiner_SelectedIndexChanged);
            this.cboCalrivanLiner.TextChanged += new System.EventHandler(this.cboCalrivanLiner_TextChanged);
            // 
            // txtCalrivanStemSeals
            // 
            this.txtCalrivanStemSeals.Location = new System.Drawing.Point(133, 158);
            this.txtCalrivanStemSeals.Name = "txtCalrivanStemSeals";
            this.txtCalrivanStemSeals.Size = new System.Drawing.Size(169, 20);
            this.txtCalrivanStemSeals.TabIndex = 160;
            this.txtCalrivanStemSeals.TextChanged += new System.EventHandler(this.txtCalrivanStemSeals_TextChanged);
            // 
            // cboCalrivanSteamPacking
            // 
            this.cboCalrivanSteamPacking.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCalrivanSteamPacking.FormattingEnabled = true;
            this.cboCalrivanSteamPacking.Location = new System.Drawing.Point(133, 294);
            this.cboCalrivanSteamPacking.Name = "cboCalrivanSteamPacking";
            this.cboCalrivanSteamPacking.Size = new System.Drawing.Size(184, 21);
            this.cboCalrivanSteamPacking.TabIndex = 156;
            this.cboCalrivanSteamPacking.SelectedIndexChanged += new System.EventHandler(this.cboCalrivanStemPacking_SelectedIndexChanged_1);
            this.cboCalrivanSteamPacking.TextChanged += new System.EventHandler(this.cboCalrivanStemPacking_TextChanged);
            // 
            // txtCalrivanDiscSeals
            // 
            this.txtCalrivanDiscSeals.Location = new System.Drawing.Point(133, 158);
            this.txtCalrivanDiscSeals.Name = "txtCalrivanDiscSeals";
            this.txtCalrivanDiscSeals.Size = new System.Drawing.Size(169, 20);
            this.txtCalrivanDiscSeals.TabIndex = 159;
            this.txtCalrivanDiscSeals.TextChanged += new System.EventHandler(this.txtCalrivanDiscSeals_TextChanged);
            // 
            // cboCalrivanStemSeals
            // 
            this.cboCalrivanStemSeals.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCalrivanStemSeals.FormattingEnabled = true;
            this.cboCalrivanStemSeals.Location = new System.Drawing.Point(133, 157);
            this.cboCalrivanStemSeals.Name = "cboCalrivanStemSeals";
            this.cboCalrivanStemSeals.Size = new System.Drawing.Size(184, 21);
            this.cboCalrivanStemSeals.TabIndex = 23;
            this.cboCalrivanStemSeals.SelectedIndexChanged += new System.EventHandler(this.cboCalrivanStemSeals_SelectedIndexChanged);
            this.cboCalrivanStemSeals.TextChanged += new System.EventHandler(this.cboCalrivanStemSeals_TextChanged);
            // 
            // cboCalrivanBodyseals
            // 
            this.cboCalrivanBodyseals.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCalrivanBodyseals.FormattingEnabled = true;
            this.cboCalrivanBodyseals.Location = new System.Drawing.Point(133, 157);
            this.cboCalrivanBodyseals.Name = "cboCalrivanBodyseals";
            this.cboCalrivanBodyseals.Size = new System.Drawing.Size(184, 21);
            this.cboCalrivanBodyseals.TabIndex = 11;
            this.cboCalrivanBodyseals.SelectedIndexChanged += new System.EventHandler(this.cboCalrivanBodyseal_SelectedIndexChanged);
            // 
            // cboCalrivanDiscSeals
            // 
            this.cboCalrivanDiscSeals.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCalrivanDiscSeals.FormattingEnabled = true;
            this.cboCalrivanDiscSeals.Location = new System.Drawing.Point(133, 157);
            this.cboCalrivanDiscSeals.Name = "cboCalrivanDiscSeals";
            this.cboCalrivanDiscSeals.Size = new System.Drawing.Size(184, 21);
            this.cboCalrivanDiscSeals.TabIndex = 154;
            this.cboCalrivanDiscSeals.SelectedIndexChanged += new System.EventHandler(this.cboCalrivanDiscSeals_SelectedIndexChanged);
            this.cboCalrivanDiscSeals.TextChanged += new System.EventHandler(this.cboCalrivanDiscSeals_TextChanged);
            // 
            // lblCalrivanBodySeal
            // 
            this.lblCalrivanBodySeal.AutoSize = true;
            this.lblCalrivanBodySeal.Location = new System.Drawing.Point(14, 160);
            this.lblCalrivanBodySeal.Name = "lblCalrivanBodySeal";
            this.lblCalrivanBodySeal.Size = new System.Drawing.Size(60, 13);
            this.lblCalrivanBodySeal.TabIndex = 4;
            this.lblCalrivanBodySeal.Text = "Body Seals";
            // 
            // lblCalrivanStemSeals
            // 
            this.lblCalrivanStemSeals.AutoSize = true;
            this.lblCalrivanStemSeals.Location = new System.Drawing.Point(13, 160);
            this.lblCalrivanStemSeals.Name = "lblCalrivanStemSeals";
            this.lblCalrivanStemSeals.Size = new System.Drawing.Size(60, 13);
            this.lblCalrivanStemSeals.TabIndex = 22;
            this.lblCalrivanStemSeals.Text = "Stem Seals";
            // 
            // lblCalrivanDiscSeals
            // 
            this.lblCalrivanDiscSeals.AutoSize = true;
            this.lblCalrivanDiscSeals.Location = new System.Drawing.Point(15, 161);
            this.lblCalrivanDiscSeals.Name = "lblCalrivanDiscSeals";
            this.lblCalrivanDiscSeals.Size = new System.Drawing.Size(60, 13);
            this.lblCalrivanDiscSeals.TabIndex = 153;
            this.lblCalrivanDiscSeals.Text = "Disc Seals ";
            // 
            // pnlElsato_Material
            // 
            this.pnlElsato_Material.BackColor = System.Drawing.Color.White;
            this.pnlElsato_Material.Controls.Add(this.lblSegmentedBall);
            this.pnlElsato_Material.Controls.Add(this.txtSegmentedBall);
            this.pnlElsato_Material.Controls.Add(this.txtSeatRetainer);
            this.pnlElsato_Material.Controls.Add(this.lblSeatRetainer);
            this.pnlElsato_Material.Controls.Add(this.cboSeatRetainer);
            this.pnlElsato_Material.Controls.Add(this.txtStemPost);
            this.pnlElsato_Material.Controls.Add(this.txtBearing);
            this.pnlElsato_Material.Controls.Add(this.lblStemPost);
            this.pnlElsato_Material.Controls.Add(this.cboStemPost);
            this.pnlElsato_Material.Controls.Add(this.txtGasket);
            this.pnlElsato_Material.Controls.Add(this.txtSpring);
            this.pnlElsato_Material.Controls.Add(this.cboGasket);
            this.pnlElsato_Material.Controls.Add(this.cboBearing);
            this.pnlElsato_Material.Controls.Add(this.cboSpring);
            this.pnlElsato_Material.Controls.Add(this.lblBearing);
            this.pnlElsato_Material.Controls.Add(this.lblGasket);
            this.pnlElsato_Material.Controls.Add(this.lblSpring);
            this.pnlElsato_Material.Controls.Add(this.txtEndPostFlange);
            this.pnlElsato_Material.Controls.Add(this.cboEndPostFlange);
            this.pnlElsato_Material.Controls.Add(this.lblEndPostFlange);
            this.pnlElsato_Material.Controls.Add(this.txtORing);
            this.pnlElsato_Material.Controls.Add(this.cboORing);
            this.pnlElsato_Material.Controls.Add(this.lblORing);
            this.pnlElsato_Material.Controls.Add(this.lblBody);
            this.pnlElsato_Material.Controls.Add(this.lblSeat);
            this.pnlElsato_Material.Controls.Add(this.lblBallStem);
            this.pnlElsato_Material.Controls.Add(this.lbBall);
            this.pnlElsato_Material.Controls.Add(this.lblEndCap);
            this.pnlElsato_Material.Controls.Add(this.lblBodySeals);
            this.pnlElsato_Material.Controls.Add(this.txtSeatMaterial);
            this.pnlElsato_Material.Controls.Add(this.txtStemPacking);
            this.pnlElsato_Material.Controls.Add(this.cboSeatMaterial);
            this.pnlElsato_Material.Controls.Add(this.txtBodyMaterial);
            this.pnlElsato_Material.Controls.Add(this.txtBodySeals);
            this.pnlElsato_Material.Controls.Add(this.lblBodyBolting);
            this.pnlElsato_Material.Controls.Add(this.txtBallStem);
            this.pnlElsato_Material.Controls.Add(this.cboBodySeals);
            this.pnlElsato_Material.Controls.Add(this.txtBall);
            this.pnlElsato_Material.Controls.Add(this.lblStemPacking);
            this.pnlElsato_Material.Controls.Add(this.lblCavityFiller);
            this.pnlElsato_Material.Controls.Add(this.cboBodyMaterial);
            this.pnlElsato_Material.Controls.Add(this.cboBallSteam);
            this.pnlElsato_Material.Controls.Add(this.txtEndCap);
            this.pnlElsato_Material.Controls.Add(this.cboSteamPacking);
            this.pnlElsato_Material.Controls.Add(this.cboSegment);
            this.pnlElsato_Material.Controls.Add(this.cboEndCap);
            this.pnlElsato_Material.Controls.Add(this.cboBall);
            this.pnlElsato_Material.Controls.Add(this.txtBodyBolting);
            this.pnlElsato_Material.Controls.Add(this.txtCavityFiller);
            this.pnlElsato_Material.Controls.Add(this.cboCavityFiller);
            this.pnlElsato_Material.Controls.Add(this.cboBodyBolting);
            this.pnlElsato_Material.Location = new System.Drawing.Point(19, 34);
            this.pnlElsato_Material.Name = "pnlElsato_Material";
            this.pnlElsato_Material.Size = new System.Drawing.Size(329, 503);
            this.pnlElsato_Material.TabIndex = 1;
            // 
            // lblSegmentedBall
            // 
            this.lblSegmentedBall.AutoSize = true;
            this.lblSegmentedBall.Location = new System.Drawing.Point(10, 123);
            this.lblSegmentedBall.Name = "lblSegmentedBall";
            this.lblSegmentedBall.Size = new System.Drawing.Size(81, 13);
            this.lblSegmentedBall.TabIndex = 170;
            this.lblSegmentedBall.Text = "Segmented Ball";
            // 
            // txtSegmentedBall
            // 
            this.txtSegmentedBall.Location = new System.Drawing.Point(119, 119);
            this.txtSegmentedBall.Name = "txtSegmentedBall";
            this.txtSegmentedBall.Size = new System.Drawing.Size(180, 20);
            this.txtSegmentedBall.TabIndex = 169;
            this.txtSegmentedBall.TextChanged += new System.EventHandler(this.txtSegmentedBall_TextChanged);
            // 
            // txtSeatRetainer
            // 
            this.txtSeatRetainer.Location = new System.Drawing.Point(119, 171);
            this.txtSeatRetainer.Name = "txtSeatRetainer";
            this.txtSeatRetainer.Size = new System.Drawing.Size(180, 20);
            this.txtSeatRetainer.TabIndex = 168;
            this.txtSeatRetainer.TextChanged += new System.EventHandler(this.txtSeatRetainer_TextChanged);
            // 
            // lblSeatRetainer
            // 
            this.lblSeatRetainer.AutoSize = true;
            this.lblSeatRetainer.Location = new System.Drawing.Point(10, 175);
            this.lblSeatRetainer.Name = "lblSeatRetainer";
            this.lblSeatRetainer.Size = new System.Drawing.Size(72, 13);
            this.lblSeatRetainer.TabIndex = 167;
            this.lblSeatRetainer.Text = "Seat Retainer";
            // 
            // cboSeatRetainer
            // 
            this.cboSeatRetainer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSeatRetainer.FormattingEnabled = true;
            this.cboSeatRetainer.Location = new System.Drawing.Point(119, 171);
            this.cboSeatRetainer.Name = "cboSeatRetainer";
            this.cboSeatRetainer.Size = new System.Drawing.Size(198, 21);
            this.cboSeatRetainer.TabIndex = 166;
            this.cboSeatRetainer.SelectedIndexChanged += new System.EventHandler(this.cboSeatRetainer_SelectedIndexChanged);
            this.cboSeatRetainer.TextChanged += new System.EventHandler(this.cboSeatRetainer_TextChanged);
            // 
            // txtStemPost
            // 
            this.txtStemPost.Location = new System.Drawing.Point(119, 198);
            this.txtStemPost.Name = "txtStemPost";
            this.txtStemPost.Size = new System.Drawing.Size(182, 20);
            this.txtStemPost.TabIndex = 165;
            this.txtStemPost.TextChanged += new System.EventHandler(this.txtStemPost_TextChanged);
            // 
            // txtBearing
            // 
            this.txtBearing.Location = new System.Drawing.Point(119, 226);
            this.txtBearing.Name = "txtBearing";
            this.txtBearing.Size = new System.Drawing.Size(183, 20);
            this.txtBearing.TabIndex = 164;
            this.txtBearing.TextChanged += new System.EventHandler(this.txtBearing_TextChanged);
            // 
            // lblStemPost
            // 
            this.lblStemPost.AutoSize = true;
            this.lblStemPost.Location = new System.Drawing.Point(10, 203);
            this.lblStemPost.Name = "lblStemPost";
            this.lblStemPost.Size = new System.Drawing.Size(58, 13);
            this.lblStemPost.TabIndex = 163;
            this.lblStemPost.Text = "Stem & Post";
            // 
            // cboStemPost
            // 
            this.cboStemPost.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStemPost.FormattingEnabled = true;
            this.cboStemPost.Location = new System.Drawing.Point(119, 198);
            this.cboStemPost.Name = "cboStemPost";
            this.cboStemPost.Size = new System.Drawing.Size(198, 21);
            this.cboStemPost.TabIndex = 162;
            this.cboStemPost.SelectedIndexChanged += new System.EventHandler(this.cboStemPost_SelectedIndexChanged);
            this.cboStemPost.TextChanged += new System.EventHandler(this.cboStemPost_TextChanged);
            // 
            // txtGasket
            // 
            this.txtGasket.Location = new System.Drawing.Point(119, 281);
            this.txtGasket.Name = "txtGasket";
            this.txtGasket.Size = new System.Drawing.Size(180, 20);
            this.txtGasket.TabIndex = 161;
            this.txtGasket.TextChanged += new System.EventHandler(this.txtGasket_TextChanged);
            // 
            // txtSpring
            // 
            this.txtSpring.Location = new System.Drawing.Point(119, 308);
            this.txtSpring.Name = "txtSpring";
            this.txtSpring.Size = new System.Drawing.Size(180, 20);
            this.txtSpring.TabIndex = 160;
            this.txtSpring.TextChanged += new System.EventHandler(this.txtSpring_TextChanged);
            // 
            // cboGasket
            // 
            this.cboGasket.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboGasket.FormattingEnabled = true;
            this.cboGasket.Location = new System.Drawing.Point(119, 281);
            this.cboGasket.Name = "cboGasket";
            this.cboGasket.Size = new System.Drawing.Size(198, 21);
            this.cboGasket.TabIndex = 159;
            this.cboGasket.SelectedIndexChanged += new System.EventHandler(this.cboGasket_SelectedIndexChanged);
            this.cboGasket.TextChanged += new System.EventHandler(this.cboGasket_TextChanged);
            // 
            // cboBearing
            // 
            this.cboBearing.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBearing.FormattingEnabled = true;
            this.cboBearing.Location = new System.Drawing.Point(119, 226);
            this.cboBearing.Name = "cboBearing";
            this.cboBearing.Size = new System.Drawing.Size(198, 21);
            this.cboBearing.TabIndex = 158;
            this.cboBearing.SelectedIndexChanged += new System.EventHandler(this.cboBearing_SelectedIndexChanged);
            this.cboBearing.TextChanged += new System.EventHandler(this.cboBearing_TextChanged);
            // 
            // cboSpring
            // 
            this.cboSpring.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSpring.FormattingEnabled = true;
            this.cboSpring.Location = new System.Drawing.Point(119, 308);
            this.cboSpring.Name = "cboSpring";
            this.cboSpring.Size = new System.Drawing.Size(198, 21);
            this.cboSpring.TabIndex = 157;
            this.cboSpring.SelectedIndexChanged += new System.EventHandler(this.cboSpring_SelectedIndexChanged);
            this.cboSpring.TextChanged += new System.EventHandler(this.cboSpring_TextChanged);
            // 
            // lblBearing
            // 
            this.lblBearing.AutoSize = true;
            this.lblBearing.Location = new System.Drawing.Point(10, 230);
            this.lblBearing.Name = "lblBearing";
            this.lblBearing.Size = new System.Drawing.Size(43, 13);
            this.lblBearing.TabIndex = 156;
            this.lblBearing.Text = "Bearing";
            // 
            // lblGasket
            // 
            this.lblGasket.AutoSize = true;
            this.lblGasket.Location = new System.Drawing.Point(10, 286);
            this.lblGasket.Name = "lblGasket";
            this.lblGasket.Size = new System.Drawing.Size(41, 13);
            this.lblGasket.TabIndex = 155;
            this.lblGasket.Text = "Gasket";
            // 
            // lblSpring
            // 
            this.lblSpring.AutoSize = true;
            this.lblSpring.Location = new System.Drawing.Point(10, 311);
            this.lblSpring.Name = "lblSpring";
            this.lblSpring.Size = new System.Drawing.Size(40, 13);
            this.lblSpring.TabIndex = 154;
            this.lblSpring.Text = "Spring ";
            // 
            // txtEndPostFlange
            // 
            this.txtEndPostFlange.Location = new System.Drawing.Point(119, 334);
            this.txtEndPostFlange.Name = "txtEndPostFlange";
            this.txtEndPostFlange.Size = new System.Drawing.Size(183, 20);
            this.txtEndPostFlange.TabIndex = 153;
            this.txtEndPostFlange.TextChanged += new System.EventHandler(this.txtEndPostFlange_TextChanged);
            // 
            // cboEndPostFlange
            // 
            this.cboEndPostFlange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEndPostFlange.FormattingEnabled = true;
            this.cboEndPostFlange.Location = new System.Drawing.Point(119, 334);
            this.cboEndPostFlange.Name = "cboEndPostFlange";
            this.cboEndPostFlange.Size = new System.Drawing.Size(198, 21);
            this.cboEndPostFlange.TabIndex = 152;
            this.cboEndPostFlange.SelectedIndexChanged += new System.EventHandler(this.cboEndPostFlange_SelectedIndexChanged);
            this.cboEndPostFlange.TextChanged += new System.EventHandler(this.cboEndPostFlange_TextChanged);
            // 
            // lblEndPostFlange
            // 
            this.lblEndPostFlange.AutoSize = true;
            this.lblEndPostFlange.Location = new System.Drawing.Point(10, 337);
            this.lblEndPostFlange.Name = "lblEndPostFlange";
            this.lblEndPostFlange.Size = new System.Drawing.Size(85, 13);
            this.lblEndPostFlange.TabIndex = 151;
            this.lblEndPostFlange.Text = "End Post Flange";
            // 
            // txtORing
            // 
            this.txtORing.Location = new System.Drawing.Point(119, 360);
            this.txtORing.Name = "txtORing";
            this.txtORing.Size = new System.Drawing.Size(183, 20);
            this.txtORing.TabIndex = 150;
            this.txtORing.TextChanged += new System.EventHandler(this.txtORing_TextChanged);
            // 
            // cboORing
            // 
            this.cboORing.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboORing.FormattingEnabled = true;
            this.cboORing.Location = new System.Drawing.Point(119, 360);
            this.cboORing.Name = "cboORing";
            this.cboORing.Size = new System.Drawing.Size(198, 21);
            this.cboORing.TabIndex = 149;
            this.cboORing.SelectedIndexChanged += new System.EventHandler(this.cboORing_SelectedIndexChanged);
            this.cboORing.TextChanged += new System.EventHandler(this.cboORing_TextChanged);
            // 
            // lblORing
            // 
            this.lblORing.AutoSize = true;
            this.lblORing.Location = new System.Drawing.Point(10, 364);
            this.lblORing.Name = "lblORing";
            this.lblORing.Size = new System.Drawing.Size(48, 13);
            this.lblORing.TabIndex = 148;
            this.lblORing.Text = "O – Ring";
            // 
            // lblBody
            // 
            this.lblBody.AutoSize = true;
            this.lblBody.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBody.ForeColor = System.Drawing.Color.Black;
            this.lblBody.Location = new System.Drawing.Point(10, 17);
            this.lblBody.Name = "lblBody";
            this.lblBody.Size = new System.Drawing.Size(85, 13);
            this.lblBody.TabIndex = 90;
            this.lblBody.Text = "Body Material";
            // 
            // lblSeat
            // 
            this.lblSeat.AutoSize = true;
            this.lblSeat.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSeat.ForeColor = System.Drawing.Color.Black;
            this.lblSeat.Location = new System.Drawing.Point(10, 148);
            this.lblSeat.Name = "lblSeat";
            this.lblSeat.Size = new System.Drawing.Size(82, 13);
            this.lblSeat.TabIndex = 100;
            this.lblSeat.Text = "Seat Material";
            // 
            // lblBallStem
            // 
            this.lblBallStem.AutoSize = true;
            this.lblBallStem.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBallStem.ForeColor = System.Drawing.Color.Black;
            this.lblBallStem.Location = new System.Drawing.Point(10, 96);
            this.lblBallStem.Name = "lblBallStem";
            this.lblBallStem.Size = new System.Drawing.Size(62, 13);
            this.lblBallStem.TabIndex = 104;
            this.lblBallStem.Text = "Ball Stem";
            // 
            // lbBall
            // 
            this.lbBall.AutoSize = true;
            this.lbBall.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbBall.ForeColor = System.Drawing.Color.Black;
            this.lbBall.Location = new System.Drawing.Point(10, 69);
            this.lbBall.Name = "lbBall";
            this.lbBall.Size = new System.Drawing.Size(28, 13);
            this.lbBall.TabIndex = 92;
            this.lbBall.Text = "Ball";
            // 
            // lblEndCap
            // 
            this.lblEndCap.AutoSize = true;
            this.lblEndCap.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEndCap.ForeColor = System.Drawing.Color.Black;
            this.lblEndCap.Location = new System.Drawing.Point(10, 43);
            this.lblEndCap.Name = "lblEndCap";
            this.lblEndCap.Size = new System.Drawing.Size(55, 13);
            this.lblEndCap.TabIndex = 91;
            this.lblEndCap.Text = "End Cap";
            // 
            // lblBodySeals
            // 
            this.lblBodySeals.AutoSize = true;
            this.lblBodySeals.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBodySeals.ForeColor = System.Drawing.Color.Black;
            this.lblBodySeals.Location = new System.Drawing.Point(10, 389);
            this.lblBodySeals.Name = "lblBodySeals";
            this.lblBodySeals.Size = new System.Drawing.Size(71, 13);
            this.lblBodySeals.TabIndex = 99;
            this.lblBodySeals.Text = "Body Seals";
            // 
            // txtSeatMaterial
            // 
            this.txtSeatMaterial.BackColor = System.Drawing.Color.White;
            this.txtSeatMaterial.Location = new System.Drawing.Point(119, 145);
            this.txtSeatMaterial.Name = "txtSeatMaterial";
            this.txtSeatMaterial.Size = new System.Drawing.Size(182, 20);
            this.txtSeatMaterial.TabIndex = 147;
            this.txtSeatMaterial.TextChanged += new System.EventHandler(this.txtSeatMaterial_TextChanged);
            // 
            // txtStemPacking
            // 
            this.txtStemPacking.BackColor = System.Drawing.Color.White;
            this.txtStemPacking.Location = new System.Drawing.Point(119, 254);
            this.txtStemPacking.Name = "txtStemPacking";
            this.txtStemPacking.Size = new System.Drawing.Size(182, 20);
            this.txtStemPacking.TabIndex = 144;
            this.txtStemPacking.TextChanged += new System.EventHandler(this.txtStemPacking_TextChanged);
            // 
            // cboSeatMaterial
            // 
            this.cboSeatMaterial.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSeatMaterial.FormattingEnabled = true;
            this.cboSeatMaterial.Location = new System.Drawing.Point(119, 145);
            this.cboSeatMaterial.Name = "cboSeatMaterial";
            this.cboSeatMaterial.Size = new System.Drawing.Size(198, 21);
            this.cboSeatMaterial.TabIndex = 132;
            this.cboSeatMaterial.SelectedIndexChanged += new System.EventHandler(this.cboSeatMaterial_SelectedIndexChanged);
            this.cboSeatMaterial.TextChanged += new System.EventHandler(this.cboSeatMaterial_TextChanged);
            // 
            // txtBodyMaterial
            // 
            this.txtBodyMaterial.BackColor = System.Drawing.Color.White;
            this.txtBodyMaterial.Location = new System.Drawing.Point(119, 14);
            this.txtBodyMaterial.Name = "txtBodyMaterial";
            this.txtBodyMaterial.ReadOnly = true;
            this.txtBodyMaterial.Size = new System.Drawing.Size(182, 20);
            this.txtBodyMaterial.TabIndex = 146;
            this.txtBodyMaterial.TextChanged += new System.EventHandler(this.txtBodyMaterial_TextChanged);
            // 
            // txtBodySeals
            // 
            this.txtBodySeals.BackColor = System.Drawing.Color.White;
            this.txtBodySeals.Location = new System.Drawing.Point(119, 386);
            this.txtBodySeals.Name = "txtBodySeals";
            this.txtBodySeals.Size = new System.Drawing.Size(182, 20);
            this.txtBodySeals.TabIndex = 143;
            this.txtBodySeals.TextChanged += new System.EventHandler(this.txtBodySeals_TextChanged);
            // 
            // lblBodyBolting
            // 
            this.lblBodyBolting.AutoSize = true;
            this.lblBodyBolting.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBodyBolting.Location = new System.Drawing.Point(10, 441);
            this.lblBodyBolting.Name = "lblBodyBolting";
            this.lblBodyBolting.Size = new System.Drawing.Size(79, 13);
            this.lblBodyBolting.TabIndex = 135;
            this.lblBodyBolting.Text = "Body Bolting";
            // 
            // txtBallStem
            // 
            this.txtBallStem.BackColor = System.Drawing.Color.White;
            this.txtBallStem.Location = new System.Drawing.Point(119, 93);
            this.txtBallStem.Name = "txtBallStem";
            this.txtBallStem.Size = new System.Drawing.Size(182, 20);
            this.txtBallStem.TabIndex = 142;
            this.txtBallStem.TextChanged += new System.EventHandler(this.txtBallStem_TextChanged);
            // 
            // cboBodySeals
            // 
            this.cboBodySeals.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBodySeals.FormattingEnabled = true;
            this.cboBodySeals.Location = new System.Drawing.Point(119, 386);
            this.cboBodySeals.Name = "cboBodySeals";
            this.cboBodySeals.Size = new System.Drawing.Size(198, 21);
            this.cboBodySeals.TabIndex = 130;
            this.cboBodySeals.SelectedIndexChanged += new System.EventHandler(this.cboBodySeals_SelectedIndexChanged);
            this.cboBodySeals.TextChanged += new System.EventHandler(this.cboBodySeals_TextChanged);
            // 
            // txtBall
            // 
            this.txtBall.BackColor = System.Drawing.Color.White;
            this.txtBall.Location = new System.Drawing.Point(119, 66);
            this.txtBall.Name = "txtBall";
            this.txtBall.Size = new System.Drawing.Size(182, 20);
            this.txtBall.TabIndex = 139;
            this.txtBall.Text = " ";
            this.txtBall.TextChanged += new System.EventHandler(this.txtBall_TextChanged);
            // 
            // lblStemPacking
            // 
            this.lblStemPacking.AutoSize = true;
            this.lblStemPacking.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStemPacking.ForeColor = System.Drawing.Color.Black;
            this.lblStemPacking.Location = new System.Drawing.Point(10, 258);
            this.lblStemPacking.Name = "lblStemPacking";
            this.lblStemPacking.Size = new System.Drawing.Size(85, 13);
            this.lblStemPacking.TabIndex = 101;
            this.lblStemPacking.Text = "Stem Packing";
            // 
            // lblCavityFiller
            // 
            this.lblCavityFiller.AutoSize = true;
            this.lblCavityFiller.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCavityFiller.Location = new System.Drawing.Point(10, 415);
            this.lblCavityFiller.Name = "lblCavityFiller";
            this.lblCavityFiller.Size = new System.Drawing.Size(75, 13);
            this.lblCavityFiller.TabIndex = 137;
            this.lblCavityFiller.Text = "Cavity Filler";
            // 
            // cboBodyMaterial
            // 
            this.cboBodyMaterial.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBodyMaterial.FormattingEnabled = true;
            this.cboBodyMaterial.Location = new System.Drawing.Point(119, 14);
            this.cboBodyMaterial.Name = "cboBodyMaterial";
            this.cboBodyMaterial.Size = new System.Drawing.Size(198, 21);
            this.cboBodyMaterial.TabIndex = 127;
            this.cboBodyMaterial.SelectedIndexChanged += new System.EventHandler(this.cboBodyMaterial_SelectedIndexChanged);
            this.cboBodyMaterial.TextChanged += new System.EventHandler(this.cboBodyMaterial_TextChanged);
            // 
            // cboBallSteam
            // 
            this.cboBallSteam.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBallSteam.FormattingEnabled = true;
            this.cboBallSteam.Location = new System.Drawing.Point(119, 93);
            this.cboBallSteam.Name = "cboBallSteam";
            this.cboBallSteam.Size = new System.Drawing.Size(198, 21);
            this.cboBallSteam.TabIndex = 131;
            this.cboBallSteam.SelectedIndexChanged += new System.EventHandler(this.cboBallSteam_SelectedIndexChanged);
            this.cboBallSteam.TextChanged += new System.EventHandler(this.cboBallSteam_TextChanged);
            // 
            // txtEndCap
            // 
            this.txtEndCap.BackColor = System.Drawing.Color.White;
            this.txtEndCap.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtEndCap.Location = new System.Drawing.Point(119, 40);
            this.txtEndCap.Name = "txtEndCap";
            this.txtEndCap.Size = new System.Drawing.Size(182, 20);
            this.txtEndCap.TabIndex = 138;
            this.txtEndCap.Text = " ";
            this.txtEndCap.TextChanged += new System.EventHandler(this.txtEndCap_TextChanged);
            // 
            // cboSteamPacking
            // 
            this.cboSteamPacking.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSteamPacking.FormattingEnabled = true;
            this.cboSteamPacking.Location = new System.Drawing.Point(119, 254);
            this.cboSteamPacking.Name = "cboSteamPacking";
            this.cboSteamPacking.Size = new System.Drawing.Size(198, 21);
            this.cboSteamPacking.TabIndex = 129;
            this.cboSteamPacking.SelectedIndexChanged += new System.EventHandler(this.cboSteamPacking_SelectedIndexChanged);
            this.cboSteamPacking.TextChanged += new System.EventHandler(this.cboSteamPacking_TextChanged);
            // 
            // cboSegment
            // 
            this.cboSegment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSegment.FormattingEnabled = true;
            this.cboSegment.Location = new System.Drawing.Point(119, 119);
            this.cboSegment.Name = "cboSegment";
            this.cboSegment.Size = new System.Drawing.Size(198, 21);
            this.cboSegment.TabIndex = 171;
            this.cboSegment.SelectedIndexChanged += new System.EventHandler(this.cboSegmentedBall_SelectedIndexChanged);
            this.cboSegment.TextChanged += new System.EventHandler(this.cboSegmentedBall_TextChanged);
            // 
            // cboEndCap
            // 
            this.cboEndCap.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEndCap.FormattingEnabled = true;
            this.cboEndCap.Location = new System.Drawing.Point(119, 40);
            this.cboEndCap.Name = "cboEndCap";
            this.cboEndCap.Size = new System.Drawing.Size(198, 21);
            this.cboEndCap.TabIndex = 134;
            this.cboEndCap.SelectedIndexChanged += new System.EventHandler(this.cboEndCap_SelectedIndexChanged);
            this.cboEndCap.TextChanged += new System.EventHandler(this.cboEndCap_TextChanged);
            // 
            // cboBall
            // 
            this.cboBall.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBall.FormattingEnabled = true;
            this.cboBall.Location = new System.Drawing.Point(119, 66);
            this.cboBall.Name = "cboBall";
            this.cboBall.Size = new System.Drawing.Size(198, 21);
            this.cboBall.TabIndex = 133;
            this.cboBall.SelectedIndexChanged += new System.EventHandler(this.cboBall_SelectedIndexChanged);
            this.cboBall.TextChanged += new System.EventHandler(this.cboBall_TextChanged);
            // 
            // txtBodyBolting
            // 
            this.txtBodyBolting.BackColor = System.Drawing.Color.White;
            this.txtBodyBolting.Location = new System.Drawing.Point(119, 438);
            this.txtBodyBolting.Name = "txtBodyBolting";
            this.txtBodyBolting.Size = new System.Drawing.Size(182, 20);
            this.txtBodyBolting.TabIndex = 145;
            this.txtBodyBolting.TextChanged += new System.EventHandler(this.txtBodyBolting_TextChanged);
            // 
            // txtCavityFiller
            // 
            this.txtCavityFiller.BackColor = System.Drawing.Color.White;
            this.txtCavityFiller.Location = new System.Drawing.Point(119, 412);
            this.txtCavityFiller.Name = "txtCavityFiller";
            this.txtCavityFiller.Size = new System.Drawing.Size(182, 20);
            this.txtCavityFiller.TabIndex = 141;
            this.txtCavityFiller.TextChanged += new System.EventHandler(this.txtCavityFiller_TextChanged);
            // 
            // cboCavityFiller
            // 
            this.cboCavityFiller.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCavityFiller.FormattingEnabled = true;
            this.cboCavityFiller.Location = new System.Drawing.Point(119, 412);
            this.cboCavityFiller.Name = "cboCavityFiller";
            this.cboCavityFiller.Size = new System.Drawing.Size(198, 21);
            this.cboCavityFiller.TabIndex = 136;
            this.cboCavityFiller.SelectedIndexChanged += new System.EventHandler(this.cboCavityFiller_SelectedIndexChanged);
            this.cboCavityFiller.TextChanged += new System.EventHandler(this.cboCavityFiller_TextChanged);
            // 
            // cboBodyBolting
            // 
            this.cboBodyBolting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBodyBolting.FormattingEnabled = true;
            this.cboBodyBolting.Location = new System.Drawing.Point(119, 438);
            this.cboBodyBolting.Name = "cboBodyBolting";
            this.cboBodyBolting.Size = new System.Drawing.Size(198, 21);
            this.cboBodyBolting.TabIndex = 1;
            this.cboBodyBolting.SelectedIndexChanged += new System.EventHandler(this.cboBodyBolting_SelectedIndexChanged);
            this.cboBodyBolting.TextChanged += new System.EventHandler(this.cboBodyBolting_TextChanged);
            // 
            // supValvetooltip
            // 
            this.supValvetooltip.BackColor = System.Drawing.Color.Transparent;
            this.supValvetooltip.BackgroundImage = (System.Drawing.Image)resources.GetObject("supValvetooltip.BackgroundImage");
            this.supValvetooltip.BorderColor = System.Drawing.SystemColors.HotTrack;
            this.supValvetooltip.Font = new System.Drawing.Font("Tahoma", 8F);
            this.supValvetooltip.IsBalloon = true;
            // 
            // frmMaterial
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(820, 646);
            this.Controls.Add(this.docTabMaterial);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMaterial";
            this.Text = "frmMaterial";
            this.Load += new System.EventHandler(this.frmMaterial_Load);
            this.Leave += new System.EventHandler(this.frmMaterial_Leave);
            ((System.ComponentModel.ISupportInitialize)(this.docTabMaterial)).EndInit();
            this.docTabMaterial.ResumeLayout(false);
            this.docTabPageMaterial.ResumeLayout(false);
            this.cpnl_Material.ResumeLayout(false);
            this.pnlCalrivan_Material.ResumeLayout(false);
            this.pnlCalrivan_Material.PerformLayout();
            this.pnlElsato_Material.ResumeLayout(false);
            this.pnlElsato_Material.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
