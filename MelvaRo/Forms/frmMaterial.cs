/*
 * Fills the material selection combos for the current valve series. It reads the attributes that
 * ModelConfig flags as material for the series, then fills each one through PopulateDepSelCombo or
 * PopulateNonDepSelCombo, depending on whether a Dependency lookup finds a dependent attribute.
 * The brand in ValveConfigStore decides whether the Elsato or the Calrivan panel is shown. Body
 * and seat selections are then copied from the shared sizing selection form. popselcombo does the
 * full load, PopMaterialOnTempChange refills only certain attribute IDs after temperature or
 * pressure edits, and LoadMaterial reports the form's validity to the MDI parent.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using MelvaRo.Classes;
using melvoLin;

namespace MelvaRo.Forms
{
	public partial class frmMaterial : System.Windows.Forms.Form
	{
		/// <summary>
		/// Holds the rows of the material-attribute query. Both popselcombo and
		/// PopMaterialOnTempChange rebuild it, and it is passed by ref to the populate routines.
		/// </summary>
		private DataTable dtMain;
		private C1.Win.C1Command.C1DockingTabPage docTabPageMaterial;
		private OVT.CustomControls.CollapsiblePanel cpnl_Material;
		private Label lblBody;
		private Label lblEndCap;
		private Label lbBall;
		private Label lblBallStem;
		private Label lblBodySeals;
		private Label lblSeat;
		private Label lblStemPacking;
		private Label lblBodyBolting;
		public TextBox txtBodyMaterial;
		public TextBox txtSeatMaterial;
		public ComboBox cboBodyMaterial;
		public C1.Win.C1Command.C1DockingTab docTabMaterial;
		public ComboBox cboEndCap;
		public ComboBox cboBodySeals;
		public ComboBox cboSteamPacking;
		public ComboBox cboBallSteam;
		public ComboBox cboSeatMaterial;
		public ComboBox cboBall;
		public ComboBox cboBodyBolting;
		public TextBox txtEndCap;
		public TextBox txtBall;
		public TextBox txtBodyBolting;
		public TextBox txtStemPacking;
		public TextBox txtBodySeals;
		public TextBox txtBallStem;
		private Panel pnlElsato_Material;
		public Panel pnlCalrivan_Material;
		private ComboBox cboCalrivanBodyseals;
		private Label lblCalrivanBodyBolting;
		private Label lblCalrivanStemBushing;
		private Label lblCalrivanBodySeal;
		private Label lblCalrivanSeatMaterial;
		private Label lblCalrivanStem;
		private Label lblCalrivanDisc;
		private Label lblCalrivanBodyMaterial;
		public TextBox txtCalrivanStemBushing;
		private Label lblCalrivanMaterialCode;
		public ComboBox cboCalrivanMaterialCode;
		public ComboBox cboCalrivanSeatMaterial;
		public TextBox txtCalrivanSeatMaterial;
		private ComboBox cboCalrivanStemSeals;
		private Label lblCalrivanStemSeals;
		private Label lblCalrivanLiner;
		private Label lblCalrivanStemPacking;
		private Label lblCalrivanDiscSeals;
		public TextBox txtCalrivanBodyMaterial;
		public C1.Win.C1SuperTooltip.C1SuperTooltip supValvetooltip;
		public ComboBox cboCalrivanBodyBolting;
		public ComboBox cboCalrivanStemBushing;
		public ComboBox cboCalrivanStemMaterial;
		public ComboBox cboCalrivanDiscMaterial;
		public ComboBox cboCalrivanLiner;
		public ComboBox cboCalrivanSteamPacking;
		public ComboBox cboCalrivanDiscSeals;
		public TextBox txtCalrivanLiner;
		private TextBox txtCalrivanDiscSeals;
		private TextBox txtCalrivanStemSeals;
		public TextBox txtCalrivanDiscMaterial;
		public TextBox txtCalrivanBodyBolting;
		public ComboBox cboCalrivanBodyMaterial;
		private Label lblORing;
		public TextBox txtCavityFiller;
		public ComboBox cboCavityFiller;
		private Label lblCavityFiller;
		public TextBox txtORing;
		public ComboBox cboORing;
		public ComboBox cboSpring;
		private Label lblBearing;
		private Label lblGasket;
		private Label lblSpring;
		private TextBox txtEndPostFlange;
		public ComboBox cboEndPostFlange;
		private Label lblEndPostFlange;
		public ComboBox cboGasket;
		private Label lblStemPost;
		private TextBox txtGasket;
		public ComboBox cboBearing;
		public ComboBox cboStemPost;
		private Label lblSeatRetainer;
		public ComboBox cboSeatRetainer;
		private TextBox txtStemPost;
		private TextBox txtSegmentedBall;
		private Label lblSegmentedBall;
		public ComboBox cboSegment;
		public TextBox txtCalrivanStemPacking;
		public TextBox txtCalrivanStemMaterial;
		public TextBox txtBearing;
		public TextBox txtSeatRetainer;
		public TextBox txtSpring;
		/// <summary>
		/// A single query buffer shared by every lookup here, so each step overwrites the previous
		/// SQL text.
		/// </summary>
		private string squery = null;
		public bool FindInComboMaterial = false;
		public DataSet dsTemperature = new DataSet();
		private double dMINTemperatureInF = 0d;
		private double dMAXTemperatureInF = 0d;
		public int PreviousValveSeriesID = 0;
		private ToolTip ToolTip1 = new ToolTip();
		private IContainer components = null;

		public frmMaterial()
		{
			InitializeComponent();
		}
		
		#region Methods
					
		/// <summary>
		/// ParentForm is cast to MDIMain. If the form has no parent, the cast yields null and the
		/// call throws a NullReferenceException; a parent of another type throws on the cast. The
		/// result of ValidMaterial is converted to a 16-bit value for the material status image.
		/// </summary>
		public void LoadMaterial()
		{

			MDIMain mdiMain = (MDIMain)this.ParentForm;
			mdiMain.SetImageStatus(MDIMain.EnumSetImageFor.Matrial, Convert.ToInt16(ValidMaterial()));

		}
		
		/// <summary>
		/// The negated chain of inequalities is true only when the series ID is one of 240 to 246;
		/// together with the 247 test, the Calrivan body-seals combo is enabled for series 240
		/// through 247 and disabled otherwise, e.g. 247 enables it and 239 disables it.
		/// </summary>
		private void frmMaterial_Load(System.Object sender, System.EventArgs e)
		{
			
			// body seals
			if (!(ValveConfigStore.Instance().ValveSeriesID != 240 && ValveConfigStore.Instance().ValveSeriesID != 241 && ValveConfigStore.Instance().ValveSeriesID != 242 && ValveConfigStore.Instance().ValveSeriesID != 243 && ValveConfigStore.Instance().ValveSeriesID != 244 && ValveConfigStore.Instance().ValveSeriesID != 245 && ValveConfigStore.Instance().ValveSeriesID != 246) || ValveConfigStore.Instance().ValveSeriesID == 247)
			{
				this.cboCalrivanBodyseals.Enabled = true;
			}
			else
			{
				this.cboCalrivanBodyseals.Enabled = false;
			}
		}

		public void popselcombo()
		{
			try
			{
				
				// Temperature data is loaded first using iValveSeriesId from clsObjectClass, while
				// the attribute query below reads ValveSeriesID from ValveConfigStore.
				popTemperature(MelvaRo.Classes.clsObjectClass.objclmelvoLinVeriables.iValveSeriesId);
				// For Elsato, the Elsato panel is raised and the Calrivan panel lowered; for any
				// other brand, only the Calrivan panel is raised.
				if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.Elsato))
				{
					this.pnlElsato_Material.BringToFront();
					this.pnlCalrivan_Material.SendToBack();
				}
				else
				{
					this.pnlCalrivan_Material.BringToFront();
				}
				
				this.dtMain = new DataTable();
				// Joins ModelConfig to Attributes and keeps only material attributes of this
				// series, ordered by Sequence, so the combos are filled in the configured order.
				squery = " SELECT A.AttributeID,A.AttributeColName,A.AttributeIDColName,A.AttributeTableName,M.Sequence,M.IsMaterial,M.IsVisible FROM ModelConfig M , Attributes A WHERE M.AttributeID=A.AttributeID AND ValveModelID = " + melvoLin.ValveConfigStore.Instance().ValveSeriesID.ToString() + "AND M.IsMaterial=TRUE ORDER BY Sequence ";
				
				
				this.dtMain = MelvaRo.Classes.clsObjectClass.objclsCommon.FillDataTable(squery, MelvaRo.Classes.clsObjectClass.objclmelvoLinVeriables.sInputConnString);
				// With no material rows, the per-attribute loop and the Elsato copy are skipped
				// and InitializeForm runs instead.
				if (this.dtMain.Rows.Count > 0)
				{
				for (int i = 0; i < this.dtMain.Rows.Count; i++)
				{
					squery = "";
					// Looks up whether this attribute depends on another for the series; this
					// lookup is repeated once per material row.
					squery = "SELECT DependentAttrID FROM Dependency WHERE AttributeID = " + dtMain.Rows[i]["AttributeID"]?.ToString() + " AND ValveModelID = " + MelvaRo.Classes.clsObjectClass.objclmelvoLinVeriables.iValveSeriesId.ToString();
					
					
					string dependentID;
					dependentID = Convert.ToString(MelvaRo.Classes.clsObjectClass.objclsCommon.GetQueryValue(squery, MelvaRo.Classes.clsObjectClass.objclmelvoLinVeriables.sInputConnString));
					// Only the exact text "-1" routes to the non-dependent fill; any other value
					// goes to the dependent fill, including the empty string that Convert.ToString
					// gives for null.
					if (dependentID == "-1")
					{
						PopulateNonDepSelCombo(ref dtMain, Convert.ToString(dtMain.Rows[i]["AttributeID"]));
					}
					else
					{
						PopulateDepSelCombo(ref dtMain, Convert.ToString(dtMain.Rows[i]["AttributeID"]));
					}
				} //i loop
				if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.Elsato))
				{
					// A custom entry is recognised either by the custom description text or by
					// value 100. Convert.ToInt16 turns a null SelectedValue into 0, so a null
					// selection falls to the else branch.
					if (MelvaRo.Classes.clsObjectClass.objfrmSizingSelection.cboBodyMaterial.Text == melvoLin.clmelvoLinVeriables.G_sCustomDesc || Convert.ToInt16(MelvaRo.Classes.clsObjectClass.objfrmSizingSelection.cboBodyMaterial.SelectedValue) == 100)
					{
						// Value 100 is selected and the free-text body material is copied, so both
						// forms show the same custom description.
						this.cboBodyMaterial.SelectedValue = 100;
						this.txtBodyMaterial.Text = MelvaRo.Classes.clsObjectClass.objfrmSizingSelection.txtBodyMaterial.Text;
					}
					else
					{
						// A standard selection is taken from BodyMaterialId in ValveConfigStore,
						// not from the sizing form's combo.
						this.cboBodyMaterial.SelectedValue = melvoLin.ValveConfigStore.Instance().BodyMaterialId;
					}
					
					// When the sizing form has no seat selection, the seat combo is disabled and
					// left unset.
					if (MelvaRo.Classes.clsObjectClass.objfrmSizingSelection.cboSeatMaterial.SelectedValue == null)
					{
						this.cboSeatMaterial.Enabled = false;
					}
					else
					{
						this.cboSeatMaterial.SelectedValue = Convert.ToInt32(MelvaRo.Classes.clsObjectClass.objfrmSizingSelection.cboSeatMaterial.SelectedValue);
					}
					
				}
				}
				else
				{
					InitializeForm();
				}

				// Unlike the Elsato block, this runs even when dtMain is empty, so the Calrivan
				// body material is copied over after InitializeForm as well.
				if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.Calrivan))
				{
					if (MelvaRo.Classes.clsObjectClass.objfrmSizingSelection.cboCalrivanBodyMaterial.Text == melvoLin.clmelvoLinVeriables.G_sCustomDesc || Convert.ToInt16(MelvaRo.Classes.clsObjectClass.objfrmSizingSelection.cboCalrivanBodyMaterial.SelectedValue) == 100)
					{
						this.cboCalrivanBodyMaterial.SelectedValue = 100;
						this.txtCalrivanBodyMaterial.Text = MelvaRo.Classes.clsObjectClass.objfrmSizingSelection.txtCalrivanBodyMaterial.Text;
					}
					else
					{
						// Only the non-custom path checks for null, so a null selection leaves the
						// Calrivan combo unchanged.
						if (MelvaRo.Classes.clsObjectClass.objfrmSizingSelection.cboCalrivanBodyMaterial.SelectedValue != null)
						{
							this.cboCalrivanBodyMaterial.SelectedValue = MelvaRo.Classes.clsObjectClass.objfrmSizingSelection.cboCalrivanBodyMaterial.SelectedValue;
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Errors are shown in a message box and not rethrown, so any combos filled before
				// the failure keep their values.
				frmMsgBox.Show(ex.Message + "Material:- PopselCombo", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
			}
		}
		
		/// <summary>
		/// Refills only selected attributes after a temperature or pressure edit on the sizing
		/// form, using the same material-attribute query as popselcombo.
		/// </summary>
		public void PopMaterialOnTempChange()
		{
			dtMain = new DataTable();
			
			squery = " SELECT A.AttributeID,A.AttributeColName,A.AttributeIDColName,A.AttributeTableName,M.Sequence,M.IsMaterial,M.IsVisible FROM ModelConfig M , Attributes A WHERE M.AttributeID=A.AttributeID AND ValveModelID = " + melvoLin.ValveConfigStore.Instance().ValveSeriesID.ToString() + "AND M.IsMaterial=TRUE ORDER BY Sequence ";
			dtMain = MelvaRo.Classes.clsObjectClass.objclsCommon.FillDataTable(squery, MelvaRo.Classes.clsObjectClass.objclmelvoLinVeriables.sInputConnString);
			
			if (this.dtMain.Rows.Count > 0)
			{
				// Attribute 135 is refilled through the dependent path whenever material rows
				// exist. The blocks below are outside this check and depend only on the
				// sizing-form flags and the series ID.
				PopulateDepSelCombo(ref dtMain, "135");
			}
				
			// Runs after a temperature field is left, for series 209, 218, 223, 224, 229 or 231.
			// The series sets in the three attribute-113 blocks do not overlap, so at most one of
			// them fires.
			if ((MelvaRo.Classes.clsObjectClass.objfrmSizingSelection.IstxtTempPressLeave || MelvaRo.Classes.clsObjectClass.objfrmSizingSelection.IstxtMinTempPressLeave) && (!(ValveConfigStore.Instance().ValveSeriesID != 209 && ValveConfigStore.Instance().ValveSeriesID != 218 && ValveConfigStore.Instance().ValveSeriesID != 223 && ValveConfigStore.Instance().ValveSeriesID != 224 && ValveConfigStore.Instance().ValveSeriesID != 229) || ValveConfigStore.Instance().ValveSeriesID == 231))
			{
				PopulateDepSelCombo(ref dtMain, "113");
			}
			// Series 201, 202, 216 and 221 refill attribute 113 through the non-dependent path
			// instead.
			if ((MelvaRo.Classes.clsObjectClass.objfrmSizingSelection.IstxtTempPressLeave || MelvaRo.Classes.clsObjectClass.objfrmSizingSelection.IstxtMinTempPressLeave) && (!(ValveConfigStore.Instance().ValveSeriesID != 201 && ValveConfigStore.Instance().ValveSeriesID != 202 && ValveConfigStore.Instance().ValveSeriesID != 216) || ValveConfigStore.Instance().ValveSeriesID == 221))
			{						
				PopulateNonDepSelCombo(ref dtMain, "113");
			}
			// Series 203, 204, 210, 211, 249 and 250 use the dependent path for attribute 113. For
			// example, series 203 after a temperature edit gets only this call for 113.
			if ((MelvaRo.Classes.clsObjectClass.objfrmSizingSelection.IstxtTempPressLeave || MelvaRo.Classes.clsObjectClass.objfrmSizingSelection.IstxtMinTempPressLeave) && (!(ValveConfigStore.Instance().ValveSeriesID != 203 && ValveConfigStore.Instance().ValveSeriesID != 204 && ValveConfigStore.Instance().ValveSeriesID != 210 && ValveConfigStore.Instance().ValveSeriesID != 211 && ValveConfigStore.Instance().ValveSeriesID != 249) || ValveConfigStore.Instance().ValveSeriesID == 250))
			{
				PopulateDepSelCombo(ref dtMain, "113");
			}
			// Runs after the design pressure field is left or while calculating, for series 201 to
			// 204. For example, series 203 during a calculation refills attribute 131 here.
			if ((MelvaRo.Classes.clsObjectClass.objfrmSizingSelection.IstxtDesignPressLeave || MelvaRo.Classes.clsObjectClass.objfrmSizingSelection.bIsCalculating) && (!(ValveConfigStore.Instance().ValveSeriesID != 203 && ValveConfigStore.Instance().ValveSeriesID != 204 && ValveConfigStore.Instance().ValveSeriesID != 202) || ValveConfigStore.Instance().ValveSeriesID == 201))
			{
				PopulateDepSelCombo(ref dtMain, "131");
			}

			// Series 210, 211, 249 and 250 refill attribute 131 through the non-dependent path;
			// this set does not overlap the set above, so 131 is refilled at most once.
			if ((MelvaRo.Classes.clsObjectClass.objfrmSizingSelection.IstxtDesignPressLeave || MelvaRo.Classes.clsObjectClass.objfrmSizingSelection.bIsCalculating) && (!(ValveConfigStore.Instance().ValveSeriesID != 211 && ValveConfigStore.Instance().ValveSeriesID != 210 && ValveConfigStore.Instance().ValveSeriesID != 249) || ValveConfigStore.Instance().ValveSeriesID == 250))						
			{							
				PopulateNonDepSelCombo(ref dtMain, "131");
			}
			// Series 226 is in none of the temperature sets above. It refills attribute 113 only
			// after the design pressure field is left, not during a calculation.
			if (MelvaRo.Classes.clsObjectClass.objfrmSizingSelection.IstxtDesignPressLeave && ValveConfigStore.Instance().ValveSeriesID == 226)						
			{
					
				PopulateNonDepSelCombo(ref dtMain, "113");
			}
		}
			
		#endregion
	}

}
