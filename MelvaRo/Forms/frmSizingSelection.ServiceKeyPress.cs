/*
 * Filters keystrokes in the numeric boxes of the sizing form and moves focus when Enter is
 * pressed. Every handler builds the text its box would hold if the key were accepted, either by
 * replacing the current selection or by inserting at the caret. It passes that text to the shared
 * validateDecimal helper, together with the current text, the caret position, the constants 9 and
 * 4, the raw key and a per-field flag. The result becomes e.Handled, so a true result discards the
 * key. On Enter (character code 13) focus walks through pressures, temperature and fluid
 * properties, and some hops skip boxes that are disabled or hidden. The handlers keep no state of
 * their own and only read each box's text, selection and Enabled/Visible flags.
 */
using MelvaRo.Classes;
using C1.Win.C1Chart;
using System;
using melvoLin;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using System.Xml.Serialization;
using System.Drawing;
using Font = System.Drawing.Font;

namespace MelvaRo.Forms
{
	public partial class frmSizingSelection : Form
	{
		/// <summary>
		/// Template for every handler below: predict the post-keystroke text, let validateDecimal
		/// veto the key, then route Enter onward. Only the target box, the trailing boolean and the
		/// Enter destination differ between handlers, so a change to the pattern has to be repeated
		/// in each copy.
		/// </summary>
		private void txtInletPressure1_KeyPress(object sender, KeyPressEventArgs e)
		{
			string strText2;
			// A non-empty selection is overwritten by the typed key, so the candidate is built by
			// cutting the selection and then inserting at its start. Example: text "12.5",
			// SelectionStart 1, SelectionLength 2 ("2."); key '9' gives Remove(1,2) = "15" and
			// then Insert(1,"9") = "195".
			if (txtInletPressure1.SelectionLength > 0)
			{
				strText2 = txtInletPressure1.Text.Remove(txtInletPressure1.SelectionStart, txtInletPressure1.SelectionLength).Insert(txtInletPressure1.SelectionStart, e.KeyChar.ToString());
			}
			else
			{
				// With no selection the key lands at the caret. Example: text "12.5", caret at 2,
				// key '7' gives "127.5". Control keys such as Backspace (8) or Enter (13) are
				// inserted into the candidate as raw characters here, so the candidate is not the
				// real edit result for them.
				strText2 = txtInletPressure1.Text.Insert(txtInletPressure1.SelectionStart, e.KeyChar.ToString());
			}
			// Handled = true tells WinForms to drop the character, so a true return from
			// validateDecimal rejects the key. The helper also gets the unchanged text, the caret
			// position and e.KeyChar, so it sees both the before and after states. Inlet pressure
			// passes true as the last argument, as do outlet pressure, temperature and vapour
			// pressure in every row; all other boxes pass false.
			e.Handled = MelvaRo.Classes.clsObjectClass.objclsCommon.validateDecimal(strText2, txtInletPressure1.Text, txtInletPressure1.SelectionStart, 9, 4, e.KeyChar, true);
			// The Enter check runs after validation, so focus moves whatever validateDecimal
			// decided about the Enter character itself.
			if (e.KeyChar == 13)
			{
				// Outlet pressure is skipped when it is disabled or hidden, and focus goes to
				// pressure drop instead. Either way the next hop lands on txtTemperature1.
				if (this.txtOutletPressure1.Enabled && this.txtOutletPressure1.Visible) this.txtOutletPressure1.Focus(); else this.txtPressureDrop1.Focus();
			}
		}
		/// <summary>
		/// Same candidate-and-validate pattern as the inlet box, with the flag true. Enter goes
		/// straight to temperature because the pressure-drop box is the alternative to this one,
		/// not its successor.
		/// </summary>
		private void txtOutletPressure1_KeyPress(object sender, KeyPressEventArgs e)
		{
			string strText2;
			if (txtOutletPressure1.SelectionLength > 0)
			{
				strText2 = txtOutletPressure1.Text.Remove(txtOutletPressure1.SelectionStart, txtOutletPressure1.SelectionLength).Insert(txtOutletPressure1.SelectionStart, e.KeyChar.ToString());
			}
			else
			{
				strText2 = txtOutletPressure1.Text.Insert(txtOutletPressure1.SelectionStart, e.KeyChar.ToString());
			}
			// The arguments are identical to the inlet handler's: limits 9 and 4 and flag true.
			e.Handled = MelvaRo.Classes.clsObjectClass.objclsCommon.validateDecimal(strText2, txtOutletPressure1.Text, txtOutletPressure1.SelectionStart, 9, 4, e.KeyChar, true);
			if (e.KeyChar == 13)
			{
				txtTemperature1.Focus();
			}
		}
		/// <summary>
		/// The alternative to outlet pressure on the inlet box's Enter path. It validates with the
		/// flag false, unlike the inlet and outlet boxes.
		/// </summary>
		private void txtPressureDrop1_KeyPress(object sender, KeyPressEventArgs e)
		{
			string strText2;
			if (txtPressureDrop1.SelectionLength > 0)
			{
				strText2 = txtPressureDrop1.Text.Remove(txtPressureDrop1.SelectionStart, txtPressureDrop1.SelectionLength).Insert(txtPressureDrop1.SelectionStart, e.KeyChar.ToString());
			}
			else
			{
				strText2 = txtPressureDrop1.Text.Insert(txtPressureDrop1.SelectionStart, e.KeyChar.ToString());
			}
			e.Handled = MelvaRo.Classes.clsObjectClass.objclsCommon.validateDecimal(strText2, txtPressureDrop1.Text, txtPressureDrop1.SelectionStart, 9, 4, e.KeyChar, false);
			if (e.KeyChar == 13)
			{
				// Both pressure branches meet at temperature, so the row's Enter path has a single
				// continuation from here.
				this.txtTemperature1.Focus();
			}
		}
		/// <summary>
		/// Temperature validates with flag true. Its Enter path skips any of the optional property
		/// boxes that are disabled or hidden.
		/// </summary>
		private void txtTemperature1_KeyPress(object sender, KeyPressEventArgs e)
		{
			string strText2;
			if (txtTemperature1.SelectionLength > 0)
			{
				strText2 = txtTemperature1.Text.Remove(txtTemperature1.SelectionStart, txtTemperature1.SelectionLength).Insert(txtTemperature1.SelectionStart, e.KeyChar.ToString());
			}
			else
			{
				strText2 = txtTemperature1.Text.Insert(txtTemperature1.SelectionStart, e.KeyChar.ToString());
			}
			e.Handled = MelvaRo.Classes.clsObjectClass.objclsCommon.validateDecimal(strText2, txtTemperature1.Text, txtTemperature1.SelectionStart, 9, 4, e.KeyChar, true);
			if (e.KeyChar == 13)
			{
				// The first box in the order vapour, critical, viscosity, liquid GF, specific heat
				// that is both Enabled and Visible gets focus. Example: if vapour and critical
				// pressure are hidden but viscosity is shown, Enter lands on txtViscosity1.
				if (this.txtVapourPressure1.Enabled && this.txtVapourPressure1.Visible)
				{
					this.txtVapourPressure1.Focus();
				}
				else if (this.txtCriticalPressure1.Enabled && this.txtCriticalPressure1.Visible)
				{
					this.txtCriticalPressure1.Focus();
				}
				else if (this.txtViscosity1.Enabled && this.txtViscosity1.Visible)
				{
					this.txtViscosity1.Focus();
				}
				else if (this.txtLiquidGF1.Enabled && this.txtLiquidGF1.Visible)
				{
					this.txtLiquidGF1.Focus();
				}
				else if (this.txtSpecificHeat1.Enabled && this.txtSpecificHeat1.Visible)
				{
					this.txtSpecificHeat1.Focus();
				}
				else if (this.txtTotalFlowrate2.Enabled && this.txtTotalFlowrate2.Visible)
				{
					txtTotalFlowrate2.Focus();
				}
				else
				{
					this.txtFlowrate2.Focus();
				}
			}
		}
		/// <summary>
		/// Vapour pressure validates with flag true, like the pressure and temperature boxes.
		/// </summary>
		private void txtVapourPressure1_KeyPress(object sender, KeyPressEventArgs e)
		{
			string strText2;
			if (txtVapourPressure1.SelectionLength > 0)
			{
				strText2 = txtVapourPressure1.Text.Remove(txtVapourPressure1.SelectionStart, txtVapourPressure1.SelectionLength).Insert(txtVapourPressure1.SelectionStart, e.KeyChar.ToString());
			}
			else
			{
				strText2 = txtVapourPressure1.Text.Insert(txtVapourPressure1.SelectionStart, e.KeyChar.ToString());
			}
			e.Handled = MelvaRo.Classes.clsObjectClass.objclsCommon.validateDecimal(strText2, txtVapourPressure1.Text, txtVapourPressure1.SelectionStart, 9, 4, e.KeyChar, true);
			if (e.KeyChar == 13)
			{
				// Unlike the temperature cascade, this hop does not test Enabled or Visible. Focus
				// stays put if the critical-pressure box is hidden or disabled.
				this.txtCriticalPressure1.Focus();
			}
		}
		/// <summary>
		/// Critical pressure validates with flag false. Enter moves unconditionally to viscosity,
		/// the next entry in the temperature cascade's order.
		/// </summary>
		private void txtCriticalPressure1_KeyPress(object sender, KeyPressEventArgs e)
		{
			string strText2;
			if (txtCriticalPressure1.SelectionLength > 0)
			{
				strText2 = txtCriticalPressure1.Text.Remove(txtCriticalPressure1.SelectionStart, txtCriticalPressure1.SelectionLength).Insert(txtCriticalPressure1.SelectionStart, e.KeyChar.ToString());
			}
			else
			{
				strText2 = txtCriticalPressure1.Text.Insert(txtCriticalPressure1.SelectionStart, e.KeyChar.ToString());
			}
			e.Handled = MelvaRo.Classes.clsObjectClass.objclsCommon.validateDecimal(strText2, txtCriticalPressure1.Text, txtCriticalPressure1.SelectionStart, 9, 4, e.KeyChar, false);
			if (e.KeyChar == 13)
			{
				this.txtViscosity1.Focus();
			}
		}
		/// <summary>
		/// Viscosity validates with flag false. Its Enter hop mirrors the cascade order by going to
		/// the liquid GF box.
		/// </summary>
		private void txtViscosity1_KeyPress(object sender, KeyPressEventArgs e)
		{
			string strText2;
			if (txtViscosity1.SelectionLength > 0)
			{
				strText2 = txtViscosity1.Text.Remove(txtViscosity1.SelectionStart, txtViscosity1.SelectionLength).Insert(txtViscosity1.SelectionStart, e.KeyChar.ToString());
			}
			else
			{
				strText2 = txtViscosity1.Text.Insert(txtViscosity1.SelectionStart, e.KeyChar.ToString());
			}
			e.Handled = MelvaRo.Classes.clsObjectClass.objclsCommon.validateDecimal(strText2, txtViscosity1.Text, txtViscosity1.SelectionStart, 9, 4, e.KeyChar, false);
			if (e.KeyChar == 13)
			{
				this.txtLiquidGF1.Focus();
			}
		}
		/// <summary>
		/// Liquid GF validates with flag false and hands Enter to specific heat.
		/// </summary>
		private void txtLiquidGF1_KeyPress(object sender, KeyPressEventArgs e)
		{
			string strText2;
			if (txtLiquidGF1.SelectionLength > 0)
			{
				strText2 = txtLiquidGF1.Text.Remove(txtLiquidGF1.SelectionStart, txtLiquidGF1.SelectionLength).Insert(txtLiquidGF1.SelectionStart, e.KeyChar.ToString());
			}
			else
			{
				strText2 = txtLiquidGF1.Text.Insert(txtLiquidGF1.SelectionStart, e.KeyChar.ToString());
			}
			e.Handled = MelvaRo.Classes.clsObjectClass.objclsCommon.validateDecimal(strText2, txtLiquidGF1.Text, txtLiquidGF1.SelectionStart, 9, 4, e.KeyChar, false);
			if (e.KeyChar == 13)
			{
				this.txtSpecificHeat1.Focus();
			}
		}
		/// <summary>
		/// Specific heat validates with flag false. Its Enter target is txtTwoPhaseCompFact1, a box
		/// outside the temperature cascade, so the row-1 property path ends there rather than at
		/// the row-2 flow boxes.
		/// </summary>
		private void txtSpecificHeat1_KeyPress(object sender, KeyPressEventArgs e)
		{
			string strText2;
			if (txtSpecificHeat1.SelectionLength > 0)
			{
				strText2 = txtSpecificHeat1.Text.Remove(txtSpecificHeat1.SelectionStart, txtSpecificHeat1.SelectionLength).Insert(txtSpecificHeat1.SelectionStart, e.KeyChar.ToString());
			}
			else
			{
				strText2 = txtSpecificHeat1.Text.Insert(txtSpecificHeat1.SelectionStart, e.KeyChar.ToString());
			}
			e.Handled = MelvaRo.Classes.clsObjectClass.objclsCommon.validateDecimal(strText2, txtSpecificHeat1.Text, txtSpecificHeat1.SelectionStart, 9, 4, e.KeyChar, false);
			if (e.KeyChar == 13)
			{
				this.txtTwoPhaseCompFact1.Focus();
			}
		}
		/// <summary>
		/// Total flow rate for row 2 validates with flag false. It can be reached from the end of
		/// txtTemperature1's cascade, and Enter continues to the row-2 flow rate.
		/// </summary>
		private void txtTotalFlowrate2_KeyPress(object sender, KeyPressEventArgs e)
		{
			string strText2;
			if (txtTotalFlowrate2.SelectionLength > 0)
			{
				strText2 = txtTotalFlowrate2.Text.Remove(txtTotalFlowrate2.SelectionStart, txtTotalFlowrate2.SelectionLength).Insert(txtTotalFlowrate2.SelectionStart, e.KeyChar.ToString());
			}
			else
			{
				strText2 = txtTotalFlowrate2.Text.Insert(txtTotalFlowrate2.SelectionStart, e.KeyChar.ToString());
			}
			e.Handled = MelvaRo.Classes.clsObjectClass.objclsCommon.validateDecimal(strText2, txtTotalFlowrate2.Text, txtTotalFlowrate2.SelectionStart, 9, 4, e.KeyChar, false);
			if (e.KeyChar == 13)
			{
				txtFlowrate2.Focus();
			}
		}
		/// <summary>
		/// Enter links the flow-rate box to txtInletPressure2, so row 2's pressure path starts
		/// after its flow rates are entered. Validation uses flag false.
		/// </summary>
		private void txtFlowrate2_KeyPress(object sender, KeyPressEventArgs e)
		{
			string strText2;
			if (txtFlowrate2.SelectionLength > 0)
			{
				strText2 = txtFlowrate2.Text.Remove(txtFlowrate2.SelectionStart, txtFlowrate2.SelectionLength).Insert(txtFlowrate2.SelectionStart, e.KeyChar.ToString());
			}
			else
			{
				strText2 = txtFlowrate2.Text.Insert(txtFlowrate2.SelectionStart, e.KeyChar.ToString());
			}
			e.Handled = MelvaRo.Classes.clsObjectClass.objclsCommon.validateDecimal(strText2, txtFlowrate2.Text, txtFlowrate2.SelectionStart, 9, 4, e.KeyChar, false);
			if (e.KeyChar == 13)
			{
				txtInletPressure2.Focus();
			}
		}
		/// <summary>
		/// Row 2 inlet pressure repeats row 1's logic with the row-2 boxes: flag true, and on Enter
		/// either outlet or pressure drop depending on outlet availability.
		/// </summary>
		private void txtInletPressure2_KeyPress(object sender, KeyPressEventArgs e)
		{
			string strText2;
			if (txtInletPressure2.SelectionLength > 0)
			{
				strText2 = txtInletPressure2.Text.Remove(txtInletPressure2.SelectionStart, txtInletPressure2.SelectionLength).Insert(txtInletPressure2.SelectionStart, e.KeyChar.ToString());
			}
			else
			{
				strText2 = txtInletPressure2.Text.Insert(txtInletPressure2.SelectionStart, e.KeyChar.ToString());
			}
			e.Handled = MelvaRo.Classes.clsObjectClass.objclsCommon.validateDecimal(strText2, txtInletPressure2.Text, txtInletPressure2.SelectionStart, 9, 4, e.KeyChar, true);
			if (e.KeyChar == 13)
			{
				// Same fork as row 1. A hidden or disabled txtOutletPressure2 routes Enter to
				// txtPressureDrop2.
				if (this.txtOutletPressure2.Enabled && this.txtOutletPressure2.Visible) this.txtOutletPressure2.Focus(); else this.txtPressureDrop2.Focus();
			}
		}
		/// <summary>
		/// Outlet pressure for row 2, with flag true and an unconditional hop to temperature.
		/// </summary>
		private void txtOutletPressure2_KeyPress(object sender, KeyPressEventArgs e)
		{
			string strText2;
			if (txtOutletPressure2.SelectionLength > 0)
			{
				strText2 = txtOutletPressure2.Text.Remove(txtOutletPressure2.SelectionStart, txtOutletPressure2.SelectionLength).Insert(txtOutletPressure2.SelectionStart, e.KeyChar.ToString());
			}
			else
			{
				strText2 = txtOutletPressure2.Text.Insert(txtOutletPressure2.SelectionStart, e.KeyChar.ToString());
			}
			e.Handled = MelvaRo.Classes.clsObjectClass.objclsCommon.validateDecimal(strText2, txtOutletPressure2.Text, txtOutletPressure2.SelectionStart, 9, 4, e.KeyChar, true);
			if (e.KeyChar == 13)
			{
				txtTemperature2.Focus();
			}
		}
		/// <summary>
		/// Pressure drop for row 2, with flag false. Enter rejoins the outlet branch at
		/// txtTemperature2.
		/// </summary>
		private void txtPressureDrop2_KeyPress(object sender, KeyPressEventArgs e)
		{
			string strText2;
			if (txtPressureDrop2.SelectionLength > 0)
			{
				strText2 = txtPressureDrop2.Text.Remove(txtPressureDrop2.SelectionStart, txtPressureDrop2.SelectionLength).Insert(txtPressureDrop2.SelectionStart, e.KeyChar.ToString());
			}
			else
			{
				strText2 = txtPressureDrop2.Text.Insert(txtPressureDrop2.SelectionStart, e.KeyChar.ToString());
			}
			e.Handled = MelvaRo.Classes.clsObjectClass.objclsCommon.validateDecimal(strText2, txtPressureDrop2.Text, txtPressureDrop2.SelectionStart, 9, 4, e.KeyChar, false);
			if (e.KeyChar == 13)
			{
				txtTemperature2.Focus();
			}
		}
		/// <summary>
		/// Row 2 temperature, with flag true. The Enter cascade has the same order and checks as
		/// row 1, shifted to the row-2 boxes.
		/// </summary>
		private void txtTemperature2_KeyPress(object sender, KeyPressEventArgs e)
		{
			string strText2;
			if (txtTemperature2.SelectionLength > 0)
			{
				strText2 = txtTemperature2.Text.Remove(txtTemperature2.SelectionStart, txtTemperature2.SelectionLength).Insert(txtTemperature2.SelectionStart, e.KeyChar.ToString());
			}
			else
			{
				strText2 = txtTemperature2.Text.Insert(txtTemperature2.SelectionStart, e.KeyChar.ToString());
			}
			e.Handled = MelvaRo.Classes.clsObjectClass.objclsCommon.validateDecimal(strText2, txtTemperature2.Text, txtTemperature2.SelectionStart, 9, 4, e.KeyChar, true);
			if (e.KeyChar == 13)
			{
				// Example: with vapour, critical, viscosity and liquid GF hidden but specific heat
				// visible and enabled, Enter focuses txtSpecificHeat2.
				if (this.txtVapourPressure2.Enabled && this.txtVapourPressure2.Visible)
				{
					this.txtVapourPressure2.Focus();
				}
				else if (this.txtCriticalPressure2.Enabled && this.txtCriticalPressure2.Visible)
				{
					this.txtCriticalPressure2.Focus();
				}
				else if (this.txtViscosity2.Enabled && this.txtViscosity2.Visible)
				{
					this.txtViscosity2.Focus();
				}
				else if (this.txtLiquidGF2.Enabled && this.txtLiquidGF2.Visible)
				{
					this.txtLiquidGF2.Focus();
				}
				else if (this.txtSpecificHeat2.Enabled && this.txtSpecificHeat2.Visible)
				{
					this.txtSpecificHeat2.Focus();
				}
				else if (this.txtTotalFlowrate3.Enabled && this.txtTotalFlowrate3.Visible)
				{
					txtTotalFlowrate3.Focus();
				}
				else
				{
					this.txtFlowrate3.Focus();
				}
			}
		}
		/// <summary>
		/// Row 2 vapour pressure, with flag true. Enter goes to critical pressure without checking
		/// that box's availability.
		/// </summary>
		private void txtVapourPressure2_KeyPress(object sender, KeyPressEventArgs e)
		{
			string strText2;
			if (txtVapourPressure2.SelectionLength > 0)
			{
				strText2 = txtVapourPressure2.Text.Remove(txtVapourPressure2.SelectionStart, txtVapourPressure2.SelectionLength).Insert(txtVapourPressure2.SelectionStart, e.KeyChar.ToString());
			}
			else
			{
				strText2 = txtVapourPressure2.Text.Insert(txtVapourPressure2.SelectionStart, e.KeyChar.ToString());
			}
			e.Handled = MelvaRo.Classes.clsObjectClass.objclsCommon.validateDecimal(strText2, txtVapourPressure2.Text, txtVapourPressure2.SelectionStart, 9, 4, e.KeyChar, true);
			if (e.KeyChar == 13)
			{
				this.txtCriticalPressure2.Focus();
			}
		}
		/// <summary>
		/// Row 2 critical pressure, with flag false, handing Enter to viscosity.
		/// </summary>
		private void txtCriticalPressure2_KeyPress(object sender, KeyPressEventArgs e)
		{
			string strText2;
			if (txtCriticalPressure2.SelectionLength > 0)
			{
				strText2 = txtCriticalPressure2.Text.Remove(txtCriticalPressure2.SelectionStart, txtCriticalPressure2.SelectionLength).Insert(txtCriticalPressure2.SelectionStart, e.KeyChar.ToString());
			}
			else
			{
				strText2 = txtCriticalPressure2.Text.Insert(txtCriticalPressure2.SelectionStart, e.KeyChar.ToString());
			}
			e.Handled = MelvaRo.Classes.clsObjectClass.objclsCommon.validateDecimal(strText2, txtCriticalPressure2.Text, txtCriticalPressure2.SelectionStart, 9, 4, e.KeyChar, false);
			if (e.KeyChar == 13)
			{
				this.txtViscosity2.Focus();
			}
		}
		/// <summary>
		/// Row 2 viscosity, with flag false, handing Enter to liquid GF.
		/// </summary>
		private void txtViscosity2_KeyPress(object sender, KeyPressEventArgs e)
		{
			string strText2;
			if (txtViscosity2.SelectionLength > 0)
			{
				strText2 = txtViscosity2.Text.Remove(txtViscosity2.SelectionStart, txtViscosity2.SelectionLength).Insert(txtViscosity2.SelectionStart, e.KeyChar.ToString());
			}
			else
			{
				strText2 = txtViscosity2.Text.Insert(txtViscosity2.SelectionStart, e.KeyChar.ToString());
			}
			e.Handled = MelvaRo.Classes.clsObjectClass.objclsCommon.validateDecimal(strText2, txtViscosity2.Text, txtViscosity2.SelectionStart, 9, 4, e.KeyChar, false);
			if (e.KeyChar == 13)
			{
				this.txtLiquidGF2.Focus();
			}
		}
		/// <summary>
		/// Row 2 liquid GF, with flag false, handing Enter to specific heat.
		/// </summary>
		private void txtLiquidGF2_KeyPress(object sender, KeyPressEventArgs e)
		{
			string strText2;
			if (txtLiquidGF2.SelectionLength > 0)
			{
				strText2 = txtLiquidGF2.Text.Remove(txtLiquidGF2.SelectionStart, txtLiquidGF2.SelectionLength).Insert(txtLiquidGF2.SelectionStart, e.KeyChar.ToString());
			}
			else
			{
				strText2 = txtLiquidGF2.Text.Insert(txtLiquidGF2.SelectionStart, e.KeyChar.ToString());
			}
			e.Handled = MelvaRo.Classes.clsObjectClass.objclsCommon.validateDecimal(strText2, txtLiquidGF2.Text, txtLiquidGF2.SelectionStart, 9, 4, e.KeyChar, false);
			if (e.KeyChar == 13)
			{
				this.txtSpecificHeat2.Focus();
			}
		}
		/// <summary>
		/// Row 2 specific heat, with flag false. Enter leaves the property path at
		/// txtTwoPhaseCompFact2.
		/// </summary>
		private void txtSpecificHeat2_KeyPress(object sender, KeyPressEventArgs e)
		{
			string strText2;
			if (txtSpecificHeat2.SelectionLength > 0)
			{
				strText2 = txtSpecificHeat2.Text.Remove(txtSpecificHeat2.SelectionStart, txtSpecificHeat2.SelectionLength).Insert(txtSpecificHeat2.SelectionStart, e.KeyChar.ToString());
			}
			else
			{
				strText2 = txtSpecificHeat2.Text.Insert(txtSpecificHeat2.SelectionStart, e.KeyChar.ToString());
			}
			e.Handled = MelvaRo.Classes.clsObjectClass.objclsCommon.validateDecimal(strText2, txtSpecificHeat2.Text, txtSpecificHeat2.SelectionStart, 9, 4, e.KeyChar, false);
			if (e.KeyChar == 13)
			{
				this.txtTwoPhaseCompFact2.Focus();
			}
		}
		/// <summary>
		/// Row 3 total flow rate, with flag false. It is reached from the end of txtTemperature2's
		/// cascade and passes Enter to txtFlowrate3.
		/// </summary>
		private void txtTotalFlowrate3_KeyPress(object sender, KeyPressEventArgs e)
		{
			string strText2;
			if (txtTotalFlowrate3.SelectionLength > 0)
			{
				strText2 = txtTotalFlowrate3.Text.Remove(txtTotalFlowrate3.SelectionStart, txtTotalFlowrate3.SelectionLength).Insert(txtTotalFlowrate3.SelectionStart, e.KeyChar.ToString());
			}
			else
			{
				strText2 = txtTotalFlowrate3.Text.Insert(txtTotalFlowrate3.SelectionStart, e.KeyChar.ToString());
			}
			e.Handled = MelvaRo.Classes.clsObjectClass.objclsCommon.validateDecimal(strText2, txtTotalFlowrate3.Text, txtTotalFlowrate3.SelectionStart, 9, 4, e.KeyChar, false);
			if (e.KeyChar == 13)
			{
				txtFlowrate3.Focus();
			}
		}
		/// <summary>
		/// Enter from the row-3 flow rate starts row 3's pressure entry at txtInletPressure3.
		/// Validation uses flag false.
		/// </summary>
		private void txtFlowrate3_KeyPress(object sender, KeyPressEventArgs e)
		{
			string strText2;
			if (txtFlowrate3.SelectionLength > 0)
			{
				strText2 = txtFlowrate3.Text.Remove(txtFlowrate3.SelectionStart, txtFlowrate3.SelectionLength).Insert(txtFlowrate3.SelectionStart, e.KeyChar.ToString());
			}
			else
			{
				strText2 = txtFlowrate3.Text.Insert(txtFlowrate3.SelectionStart, e.KeyChar.ToString());
			}
			e.Handled = MelvaRo.Classes.clsObjectClass.objclsCommon.validateDecimal(strText2, txtFlowrate3.Text, txtFlowrate3.SelectionStart, 9, 4, e.KeyChar, false);
			if (e.KeyChar == 13)
			{
				txtInletPressure3.Focus();
			}
		}
		/// <summary>
		/// Row 3 inlet pressure, with flag true and the same outlet-or-drop fork on Enter.
		/// </summary>
		private void txtInletPressure3_KeyPress(object sender, KeyPressEventArgs e)
		{
			string strText2;
			if (txtInletPressure3.SelectionLength > 0)
			{
				strText2 = txtInletPressure3.Text.Remove(txtInletPressure3.SelectionStart, txtInletPressure3.SelectionLength).Insert(txtInletPressure3.SelectionStart, e.KeyChar.ToString());
			}
			else
			{
				strText2 = txtInletPressure3.Text.Insert(txtInletPressure3.SelectionStart, e.KeyChar.ToString());
			}
			e.Handled = MelvaRo.Classes.clsObjectClass.objclsCommon.validateDecimal(strText2, txtInletPressure3.Text, txtInletPressure3.SelectionStart, 9, 4, e.KeyChar, true);
			if (e.KeyChar == 13)
			{
				if (this.txtOutletPressure3.Enabled && this.txtOutletPressure3.Visible) this.txtOutletPressure3.Focus(); else this.txtPressureDrop3.Focus();
			}
		}
		/// <summary>
		/// Row 3 outlet pressure, with flag true and an unconditional hop to txtTemperature3.
		/// </summary>
		private void txtOutletPressure3_KeyPress(object sender, KeyPressEventArgs e)
		{
			string strText2;
			if (txtOutletPressure3.SelectionLength > 0)
			{
				strText2 = txtOutletPressure3.Text.Remove(txtOutletPressure3.SelectionStart, txtOutletPressure3.SelectionLength).Insert(txtOutletPressure3.SelectionStart, e.KeyChar.ToString());
			}
			else
			{
				strText2 = txtOutletPressure3.Text.Insert(txtOutletPressure3.SelectionStart, e.KeyChar.ToString());
			}
			e.Handled = MelvaRo.Classes.clsObjectClass.objclsCommon.validateDecimal(strText2, txtOutletPressure3.Text, txtOutletPressure3.SelectionStart, 9, 4, e.KeyChar, true);
			if (e.KeyChar == 13)
			{
				txtTemperature3.Focus();
			}
		}
		/// <summary>
		/// Row 3 pressure drop, with flag false. Enter also lands on txtTemperature3, so both
		/// pressure branches converge.
		/// </summary>
		private void txtPressureDrop3_KeyPress(object sender, KeyPressEventArgs e)
		{
			string strText2;
			if (txtPressureDrop3.SelectionLength > 0)
			{
				strText2 = txtPressureDrop3.Text.Remove(txtPressureDrop3.SelectionStart, txtPressureDrop3.SelectionLength).Insert(txtPressureDrop3.SelectionStart, e.KeyChar.ToString());
			}
			else
			{
				strText2 = txtPressureDrop3.Text.Insert(txtPressureDrop3.SelectionStart, e.KeyChar.ToString());
			}
			e.Handled = MelvaRo.Classes.clsObjectClass.objclsCommon.validateDecimal(strText2, txtPressureDrop3.Text, txtPressureDrop3.SelectionStart, 9, 4, e.KeyChar, false);
			if (e.KeyChar == 13)
			{
				txtTemperature3.Focus();
			}
		}
		/// <summary>
		/// Row 3 temperature, with flag true. The cascade repeats the earlier rows with the row-3
		/// property boxes and row 4's flow boxes.
		/// </summary>
		private void txtTemperature3_KeyPress(object sender, KeyPressEventArgs e)
		{
			string strText2;
			if (txtTemperature3.SelectionLength > 0)
			{
				strText2 = txtTemperature3.Text.Remove(txtTemperature3.SelectionStart, txtTemperature3.SelectionLength).Insert(txtTemperature3.SelectionStart, e.KeyChar.ToString());
			}
			else
			{
				strText2 = txtTemperature3.Text.Insert(txtTemperature3.SelectionStart, e.KeyChar.ToString());
			}
			e.Handled = MelvaRo.Classes.clsObjectClass.objclsCommon.validateDecimal(strText2, txtTemperature3.Text, txtTemperature3.SelectionStart, 9, 4, e.KeyChar, true);
			if (e.KeyChar == 13)
			{
				// Boxes are tried in a fixed order, so a visible vapour-pressure box always wins
				// over any later one.
				if (this.txtVapourPressure3.Enabled && this.txtVapourPressure3.Visible)
				{
					this.txtVapourPressure3.Focus();
				}
				else if (this.txtCriticalPressure3.Enabled && this.txtCriticalPressure3.Visible)
				{
					this.txtCriticalPressure3.Focus();
				}
				else if (this.txtViscosity3.Enabled && this.txtViscosity3.Visible)
				{
					txtViscosity3.Focus();
				}
				else if (this.txtLiquidGF3.Enabled && this.txtLiquidGF3.Visible)
				{
					this.txtLiquidGF3.Focus();
				}
				else if (this.txtSpecificHeat3.Enabled && this.txtSpecificHeat3.Visible)
				{
					this.txtSpecificHeat3.Focus();
				}
				else if (this.txtTotalFlowrate4.Enabled && this.txtTotalFlowrate4.Visible)
				{
					txtTotalFlowrate4.Focus();
				}
				else
				{
					this.txtFlowrate4.Focus();
				}
			}
		}
		/// <summary>
		/// Row 3 vapour pressure, with flag true. Enter goes to critical pressure without an
		/// availability check.
		/// </summary>
		private void txtVapourPressure3_KeyPress(object sender, KeyPressEventArgs e)
		{
			string strText2;
			if (txtVapourPressure3.SelectionLength > 0)
			{
				strText2 = txtVapourPressure3.Text.Remove(txtVapourPressure3.SelectionStart, txtVapourPressure3.SelectionLength).Insert(txtVapourPressure3.SelectionStart, e.KeyChar.ToString());
			}
			else
			{
				strText2 = txtVapourPressure3.Text.Insert(txtVapourPressure3.SelectionStart, e.KeyChar.ToString());
			}
			e.Handled = MelvaRo.Classes.clsObjectClass.objclsCommon.validateDecimal(strText2, txtVapourPressure3.Text, txtVapourPressure3.SelectionStart, 9, 4, e.KeyChar, true);
			if (e.KeyChar == 13)
			{
				this.txtCriticalPressure3.Focus();
			}
		}
		/// <summary>
		/// Row 3 critical pressure, with flag false, handing Enter to viscosity.
		/// </summary>
		private void txtCriticalPressure3_KeyPress(object sender, KeyPressEventArgs e)
		{
			string strText2;
			if (txtCriticalPressure3.SelectionLength > 0)
			{
				strText2 = txtCriticalPressure3.Text.Remove(txtCriticalPressure3.SelectionStart, txtCriticalPressure3.SelectionLength).Insert(txtCriticalPressure3.SelectionStart, e.KeyChar.ToString());
			}
			else
			{
				strText2 = txtCriticalPressure3.Text.Insert(txtCriticalPressure3.SelectionStart, e.KeyChar.ToString());
			}
			e.Handled = MelvaRo.Classes.clsObjectClass.objclsCommon.validateDecimal(strText2, txtCriticalPressure3.Text, txtCriticalPressure3.SelectionStart, 9, 4, e.KeyChar, false);
			if (e.KeyChar == 13)
			{
				this.txtViscosity3.Focus();
			}
		}
		/// <summary>
		/// Row 3 viscosity, with flag false, handing Enter to liquid GF.
		/// </summary>
		private void txtViscosity3_KeyPress(object sender, KeyPressEventArgs e)
		{
			string strText2;
			if (txtViscosity3.SelectionLength > 0)
			{
				strText2 = txtViscosity3.Text.Remove(txtViscosity3.SelectionStart, txtViscosity3.SelectionLength).Insert(txtViscosity3.SelectionStart, e.KeyChar.ToString());
			}
			else
			{
				strText2 = txtViscosity3.Text.Insert(txtViscosity3.SelectionStart, e.KeyChar.ToString());
			}
			e.Handled = MelvaRo.Classes.clsObjectClass.objclsCommon.validateDecimal(strText2, txtViscosity3.Text, txtViscosity3.SelectionStart, 9, 4, e.KeyChar, false);
			if (e.KeyChar == 13)
			{
				this.txtLiquidGF3.Focus();
			}
		}
		/// <summary>
		/// Row 3 liquid GF, with flag false, handing Enter to specific heat.
		/// </summary>
		private void txtLiquidGF3_KeyPress(object sender, KeyPressEventArgs e)
		{
			string strText2;
			if (txtLiquidGF3.SelectionLength > 0)
			{
				strText2 = txtLiquidGF3.Text.Remove(txtLiquidGF3.SelectionStart, txtLiquidGF3.SelectionLength).Insert(txtLiquidGF3.SelectionStart, e.KeyChar.ToString());
			}
			else
			{
				strText2 = txtLiquidGF3.Text.Insert(txtLiquidGF3.SelectionStart, e.KeyChar.ToString());
			}
			e.Handled = MelvaRo.Classes.clsObjectClass.objclsCommon.validateDecimal(strText2, txtLiquidGF3.Text, txtLiquidGF3.SelectionStart, 9, 4, e.KeyChar, false);
			if (e.KeyChar == 13)
			{
				this.txtSpecificHeat3.Focus();
			}
		}
		/// <summary>
		/// Row 3 specific heat, with flag false. Enter ends the property path at
		/// txtTwoPhaseCompFact3.
		/// </summary>
		private void txtSpecificHeat3_KeyPress(object sender, KeyPressEventArgs e)
		{
			string strText2;
			if (txtSpecificHeat3.SelectionLength > 0)
			{
				strText2 = txtSpecificHeat3.Text.Remove(txtSpecificHeat3.SelectionStart, txtSpecificHeat3.SelectionLength).Insert(txtSpecificHeat3.SelectionStart, e.KeyChar.ToString());
			}
			else
			{
				strText2 = txtSpecificHeat3.Text.Insert(txtSpecificHeat3.SelectionStart, e.KeyChar.ToString());
			}
			e.Handled = MelvaRo.Classes.clsObjectClass.objclsCommon.validateDecimal(strText2, txtSpecificHeat3.Text, txtSpecificHeat3.SelectionStart, 9, 4, e.KeyChar, false);
			if (e.KeyChar == 13)
			{
				this.txtTwoPhaseCompFact3.Focus();
			}
		}
		/// <summary>
		/// Row 4 total flow rate, with flag false. It is reached from the end of txtTemperature3's
		/// cascade and passes Enter to txtFlowrate4.
		/// </summary>
		private void txtTotalFlowrate4_KeyPress(object sender, KeyPressEventArgs e)
		{
			string strText2;
			if (txtTotalFlowrate4.SelectionLength > 0)
			{
				strText2 = txtTotalFlowrate4.Text.Remove(txtTotalFlowrate4.SelectionStart, txtTotalFlowrate4.SelectionLength).Insert(txtTotalFlowrate4.SelectionStart, e.KeyChar.ToString());
			}
			else
			{
				strText2 = txtTotalFlowrate4.Text.Insert(txtTotalFlowrate4.SelectionStart, e.KeyChar.ToString());
			}
			e.Handled = MelvaRo.Classes.clsObjectClass.objclsCommon.validateDecimal(strText2, txtTotalFlowrate4.Text, txtTotalFlowrate4.SelectionStart, 9, 4, e.KeyChar, false);
			if (e.KeyChar == 13)
			{
				txtFlowrate4.Focus();
			}
		}
		/// <summary>
		/// The row-4 flow rate validates with flag false. Enter opens row 4's pressure entry at
		/// txtInletPressure4.
		/// </summary>
		private void txtFlowrate4_KeyPress(object sender, KeyPressEventArgs e)
		{
			string strText2;
			if (txtFlowrate4.SelectionLength > 0)
			{
				strText2 = txtFlowrate4.Text.Remove(txtFlowrate4.SelectionStart, txtFlowrate4.SelectionLength).Insert(txtFlowrate4.SelectionStart, e.KeyChar.ToString());
			}
			else
			{
				strText2 = txtFlowrate4.Text.Insert(txtFlowrate4.SelectionStart, e.KeyChar.ToString());
			}
			e.Handled = MelvaRo.Classes.clsObjectClass.objclsCommon.validateDecimal(strText2, txtFlowrate4.Text, txtFlowrate4.SelectionStart, 9, 4, e.KeyChar, false);
			if (e.KeyChar == 13)
			{
				txtInletPressure4.Focus();
			}
		}
		/// <summary>
		/// Row 4 inlet pressure, with flag true. Enter chooses outlet pressure when it is enabled
		/// and visible, otherwise pressure drop.
		/// </summary>
		private void txtInletPressure4_KeyPress(object sender, KeyPressEventArgs e)
		{
			string strText2;
			if (txtInletPressure4.SelectionLength > 0)
			{
				strText2 = txtInletPressure4.Text.Remove(txtInletPressure4.SelectionStart, txtInletPressure4.SelectionLength).Insert(txtInletPressure4.SelectionStart, e.KeyChar.ToString());
			}
			else
			{
				strText2 = txtInletPressure4.Text.Insert(txtInletPressure4.SelectionStart, e.KeyChar.ToString());
			}
			e.Handled = MelvaRo.Classes.clsObjectClass.objclsCommon.validateDecimal(strText2, txtInletPressure4.Text, txtInletPressure4.SelectionStart, 9, 4, e.KeyChar, true);
			if (e.KeyChar == 13)
			{
				if (this.txtOutletPressure4.Enabled && this.txtOutletPressure4.Visible) this.txtOutletPressure4.Focus(); else this.txtPressureDrop4.Focus();
			}
		}
		/// <summary>
		/// Row 4 outlet pressure, with flag true, moving to txtTemperature4 on Enter.
		/// </summary>
		private void txtOutletPressure4_KeyPress(object sender, KeyPressEventArgs e)
		{
			string strText2;
			if (txtOutletPressure4.SelectionLength > 0)
			{
				strText2 = txtOutletPressure4.Text.Remove(txtOutletPressure4.SelectionStart, txtOutletPressure4.SelectionLength).Insert(txtOutletPressure4.SelectionStart, e.KeyChar.ToString());
			}
			else
			{
				strText2 = txtOutletPressure4.Text.Insert(txtOutletPressure4.SelectionStart, e.KeyChar.ToString());
			}
			e.Handled = MelvaRo.Classes.clsObjectClass.objclsCommon.validateDecimal(strText2, txtOutletPressure4.Text, txtOutletPressure4.SelectionStart, 9, 4, e.KeyChar, true);
			if (e.KeyChar == 13)
			{
				txtTemperature4.Focus();
			}
		}
		/// <summary>
		/// Row 4 pressure drop, with flag false, also moving to txtTemperature4 on Enter.
		/// </summary>
		private void txtPressureDrop4_KeyPress(object sender, KeyPressEventArgs e)
		{
			string strText2;
			if (txtPressureDrop4.SelectionLength > 0)
			{
				strText2 = txtPressureDrop4.Text.Remove(txtPressureDrop4.SelectionStart, txtPressureDrop4.SelectionLength).Insert(txtPressureDrop4.SelectionStart, e.KeyChar.ToString());
			}
			else
			{
				strText2 = txtPressureDrop4.Text.Insert(txtPressureDrop4.SelectionStart, e.KeyChar.ToString());
			}
			e.Handled = MelvaRo.Classes.clsObjectClass.objclsCommon.validateDecimal(strText2, txtPressureDrop4.Text, txtPressureDrop4.SelectionStart, 9, 4, e.KeyChar, false);
			if (e.KeyChar == 13)
			{
				txtTemperature4.Focus();
			}
		}
		/// <summary>
		/// Row 4 temperature, with flag true. Its cascade ends at row 5's flow boxes, with
		/// txtFlowrate5 focused without a check when nothing earlier qualifies.
		/// </summary>
		private void txtTemperature4_KeyPress(object sender, KeyPressEventArgs e)
		{
			string strText2;
			if (txtTemperature4.SelectionLength > 0)
			{
				strText2 = txtTemperature4.Text.Remove(txtTemperature4.SelectionStart, txtTemperature4.SelectionLength).Insert(txtTemperature4.SelectionStart, e.KeyChar.ToString());
			}
			else
			{
				strText2 = txtTemperature4.Text.Insert(txtTemperature4.SelectionStart, e.KeyChar.ToString());
			}
			e.Handled = MelvaRo.Classes.clsObjectClass.objclsCommon.validateDecimal(strText2, txtTemperature4.Text, txtTemperature4.SelectionStart, 9, 4, e.KeyChar, true);
			if (e.KeyChar == 13)
			{
				// Same priority order as the other rows. Example: if vapour pressure is disabled
				// but critical pressure is enabled and visible, Enter focuses
				// txtCriticalPressure4.
				if (this.txtVapourPressure4.Enabled && this.txtVapourPressure4.Visible)
				{
					this.txtVapourPressure4.Focus();
				}
				else if (this.txtCriticalPressure4.Enabled && this.txtCriticalPressure4.Visible)
				{
					this.txtCriticalPressure4.Focus();
				}
				else if (this.txtViscosity4.Enabled && this.txtViscosity4.Visible)
				{
					this.txtViscosity4.Focus();
				}
				else if (this.txtLiquidGF4.Enabled && this.txtLiquidGF4.Visible)
				{
					this.txtLiquidGF4.Focus();
				}
				else if (this.txtSpecificHeat4.Enabled && this.txtSpecificHeat4.Visible)
				{
					this.txtSpecificHeat4.Focus();
				}
				else if (this.txtTotalFlowrate5.Enabled && this.txtTotalFlowrate5.Visible)
				{
					txtTotalFlowrate5.Focus();
				}
				else
				{
					this.txtFlowrate5.Focus();
				}
			}
		}
		/// <summary>
		/// Row 4 vapour pressure, with flag true. Enter hops to txtCriticalPressure4 without
		/// testing whether that box can take focus.
		/// </summary>
		private void txtVapourPressure4_KeyPress(object sender, KeyPressEventArgs e)
		{
			string strText2;
			if (txtVapourPressure4.SelectionLength > 0)
			{
				strText2 = txtVapourPressure4.Text.Remove(txtVapourPressure4.SelectionStart, txtVapourPressure4.SelectionLength).Insert(txtVapourPressure4.SelectionStart, e.KeyChar.ToString());
			}
			else
			{
				strText2 = txtVapourPressure4.Text.Insert(txtVapourPressure4.SelectionStart, e.KeyChar.ToString());
			}
			e.Handled = MelvaRo.Classes.clsObjectClass.objclsCommon.validateDecimal(strText2, txtVapourPressure4.Text, txtVapourPressure4.SelectionStart, 9, 4, e.KeyChar, true);
			if (e.KeyChar == 13)
			{
				this.txtCriticalPressure4.Focus();
			}
		}
	}
}
