/*
 * Handles keyboard, mouse and selection events for the sizing-selection form and resets it for a
 * new line item. Most handlers write into the shared service-condition row
 * (dtServiceCondition.Rows[0]) and the ValveConfigStore singleton, then mark sizing values as
 * changed unless saved data is being loaded. Where a change affects results, the order is:
 * recalculate, refill the sizing grid, clear its stored database values, then refresh a status
 * image on the parent MDIMain. Condition captions, copy/paste menus, vapour-pressure checks,
 * warnings and rated-Cv reselection all key off condition numbers 1 to 5.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MelvaRo;
using MelvaRo.Classes;
using System.Text;
using System.Data;
using System.Linq;
using melvoLin;

namespace MelvaRo.Forms
{
    public partial class frmSizingSelection : System.Windows.Forms.Form
	{


		#region Sizing Selection


		/// <summary>
		/// Builds the text the box would hold if the keystroke were accepted, then lets
		/// validateDecimal decide; setting e.Handled to true discards the key. For example, text
		/// "12.5" with the caret at 2 and key '3' gives the candidate "123.5".
		/// </summary>
		private void txtPipeInSize_KeyPress(object sender, KeyPressEventArgs e)
		{
				
			string strInputText;
			if (this.txtPipeInSize.SelectionLength > 0)
			{
				// A selection is replaced by the typed character: "1.25" with start 2, length 2
				// and key '5' becomes "1.5".
				strInputText = this.txtPipeInSize.Text.Remove(this.txtPipeInSize.SelectionStart, this.txtPipeInSize.SelectionLength).Insert(this.txtPipeInSize.SelectionStart, e.KeyChar.ToString());
			}
			else
				strInputText = this.txtPipeInSize.Text.Insert(this.txtPipeInSize.SelectionStart, e.KeyChar.ToString());
			// The validator gets both the candidate and the current text plus the caret position;
			// the fixed arguments 6 and 3 are the same as for the outlet box.
			e.Handled = clsObjectClass.objclsCommon.validateDecimal(strInputText, this.txtPipeInSize.Text, this.txtPipeInSize.SelectionStart, 6, 3, (int)e.KeyChar, false);
		}

		/// <summary>
		/// Same candidate-text validation as the inlet pipe size box, applied to the outlet pipe
		/// size.
		/// </summary>
		private void txtPipeOutSize_KeyPress(object sender, KeyPressEventArgs e)
		{		
			string strInputText;
			if (this.txtPipeOutSize.SelectionLength > 0)
			{
				strInputText = this.txtPipeOutSize.Text.Remove(this.txtPipeOutSize.SelectionStart, this.txtPipeOutSize.SelectionLength).Insert(this.txtPipeOutSize.SelectionStart, e.KeyChar.ToString());
			}
			else
				strInputText = this.txtPipeOutSize.Text.Insert(this.txtPipeOutSize.SelectionStart, e.KeyChar.ToString());
			e.Handled = clsObjectClass.objclsCommon.validateDecimal(strInputText, this.txtPipeOutSize.Text, this.txtPipeOutSize.SelectionStart, 6, 3, (int)e.KeyChar, false);
		}
		/// <summary>
		/// Stores a value pushed from the main window under its parameter name. MaxOpening and
		/// MinOpening are also copied into the store's travel limits. Any other name writes
		/// nothing, yet still updates the changed flag and may trigger a recalculation.
		/// </summary>
		public void saveMDIValue(string Parameter, double Value)
		{
			if (Parameter == "MaxNoiseLevel")
			{
                clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0][Parameter] = Value;
			}
				
			else if (Parameter == "MaxOpening")
			{
                clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0][Parameter] = Value;
                ValveConfigStore.Instance().TravelMaxOpening = Value;
			}
			else if (Parameter == "MinOpening")
			{
                clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0][Parameter] = Value;
                ValveConfigStore.Instance().TravelMinOpening = Value;
			}
            // While saved data is loading, the flag is forced false so that loading a line item
            // does not mark it as edited.
            if (!clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading) ValveConfigStore.Instance().IsSizingSelectionValuesChanged = true;
            else
                ValveConfigStore.Instance().IsSizingSelectionValuesChanged = false;

			// Recalculation is skipped when the change comes from an opening-unit switch or when
			// bRecalculate is off.
			if (bRecalculate && !clsObjectClass.objMDIMain.bIsFromOpeningUom)
			{
				ReCalculate(true);
				// The grid is refilled only after ReCalculate, and its stored database values are
				// cleared only after the refill.
				if (IsGridFill)
				{
					FillSizingGrid();
					ClearDatabasevalueOfGrid();
				}
                // ParentForm is cast directly to MDIMain, so this path needs the form hosted
                // inside MDIMain.
                MDIMain objmain;
                objmain = ((MDIMain)this.ParentForm);
                objmain.SetImageStatus(MDIMain.EnumSetImageFor.SizeSelection,ValidSizingSelection());
			}
		}

		/// <summary>
		/// Each copy button pushes one condition into the next: button 1 fills condition 2 from
		/// condition 1, and button 4 fills condition 5 from condition 4. After the paste, grid
		/// value [1,11] is reset to null.
		/// </summary>
		private void cmdCopyService1_Click(object sender, EventArgs e)
		{
			CopySeriveCondition(1);
			PasteSeriveCondition(2);
			strarrGridvalues[1,11] = null;
		}

		private void cmdCopyService2_Click(object sender, EventArgs e)
		{
			CopySeriveCondition(2);
			PasteSeriveCondition(3);
			strarrGridvalues[1,11] = null;
		}

		private void cmdCopyService3_Click(object sender, EventArgs e)
		{
			CopySeriveCondition(3);
			PasteSeriveCondition(4);
			strarrGridvalues[1,11] = null;
		}

		private void cmdCopyService4_Click(object sender, EventArgs e)
		{
			CopySeriveCondition(4);
			PasteSeriveCondition(5);
			strarrGridvalues[1,11] = null;
		}

		/// <summary>
		/// Records the click point and the column number in form fields for the context menu. On a
		/// right click, menu items 1 to 3 are relabelled with the captions of the other three
		/// conditions among 1 to 4, and the menu opens at the click point relative to this caption.
		/// </summary>
		private void SC1_MouseDown_1(object sender, MouseEventArgs e)
		{
			this.x = e.X;
			this.y = e.Y;
			this.columnNumber = 1;
			if (e.Button == MouseButtons.Right)
			{
				this.cntMenu.Items[1].Text = "PasteTo Condition " + this.SC2.Text;
				this.cntMenu.Items[2].Text = "PasteTo Condition " + this.SC3.Text;
				this.cntMenu.Items[3].Text = "PasteTo Condition " + this.SC4.Text;
				this.cntMenu.Show(this.SC1, new Point(this.x,this.y));
			}
		}

		/// <summary>
		/// Same as condition 1, but the menu names conditions 1, 3 and 4.
		/// </summary>
		private void SC2_MouseDown_1(object sender, MouseEventArgs e)
		{
			this.x = e.X;
			this.y = e.Y;
			this.columnNumber = 2;
			if (e.Button == MouseButtons.Right)
			{
				this.cntMenu.Items[1].Text = "PasteTo Condition " + this.SC1.Text;
				this.cntMenu.Items[2].Text = "PasteTo Condition " + this.SC3.Text;
				this.cntMenu.Items[3].Text = "PasteTo Condition " + this.SC4.Text;
				this.cntMenu.Show(this.SC2, new Point(this.x,this.y));
			}
		}

		/// <summary>
		/// Same pattern; the menu lists conditions 1, 2 and 4.
		/// </summary>
		private void SC3_MouseDown_1(object sender, MouseEventArgs e)
		{
			this.x = e.X;
			this.y = e.Y;
			this.columnNumber = 3;
			if (e.Button == MouseButtons.Right)
			{
				this.cntMenu.Items[1].Text = "PasteTo Condition " +this.SC1.Text;
				this.cntMenu.Items[2].Text = "PasteTo Condition " +this.SC2.Text;
				this.cntMenu.Items[3].Text = "PasteTo Condition " +this.SC4.Text;
				this.cntMenu.Show(this.SC3, new Point(this.x,this.y));
			}
		}

		/// <summary>
		/// Same pattern; the menu lists conditions 1, 2 and 3.
		/// </summary>
		private void SC4_MouseDown_1(object sender, MouseEventArgs e)
		{
			this.x = e.X;
			this.y = e.Y;
			this.columnNumber = 4;
			if (e.Button == MouseButtons.Right)
			{
				this.cntMenu.Items[1].Text = "PasteTo Condition " + this.SC1.Text;
				this.cntMenu.Items[2].Text = "PasteTo Condition " + this.SC2.Text;
				this.cntMenu.Items[3].Text = "PasteTo Condition " + this.SC3.Text;
				this.cntMenu.Show(this.SC4, new Point(this.x,this.y));
			}
		}

		/// <summary>
		/// Unlike conditions 1 to 4, condition 5 uses fixed labels and also sets menu item 4, so
		/// its menu offers all four other conditions.
		/// </summary>
		private void SC5_MouseDown_1(object sender, MouseEventArgs e)
		{
			this.x = e.X;
			this.y = e.Y;
			this.columnNumber = 5;
			if (e.Button == MouseButtons.Right)
			{
				this.cntMenu.Items[1].Text = "PasteTo Condition 1";
				this.cntMenu.Items[2].Text = "PasteTo Condition 2";
				this.cntMenu.Items[3].Text = "PasteTo Condition 3";
				this.cntMenu.Items[4].Text = "PasteTo Condition 4";
				this.cntMenu.Show(this.SC5, new Point(this.x,this.y));
			}
		}

		/// <summary>
		/// Finds the inlet and vapour pressure boxes by name plus condition number; for example,
		/// Cond 3 uses txtInletPressure3 and txtVapourPressure3. The check runs only for fluid type
		/// "1" or Steam, and only when neither box is empty or holds a bare "-", "." or "-.".
		/// </summary>
		public void ChkVapourPressure(byte Cond)
		{
			TextBox TxtBx = (TextBox)(this.pnlServiceCondition.Controls["txtInletPressure"+Cond.ToString()]);
			TextBox TxtBx1 = (TextBox)(this.pnlServiceCondition.Controls["txtVapourPressure"+Cond.ToString()]);
			if ((this.cboFluidType.SelectedValue.ToString() == "1" || Convert.ToInt32(this.cboFluidType.SelectedValue.ToString()) == (int)clmelvoLinVeriables.e_FluidType.Steam) && TxtBx1.Text != "-" &&  TxtBx1.Text != "." &&  TxtBx1.Text != "-." && TxtBx1.Text != string.Empty && TxtBx.Text != string.Empty && TxtBx.Text != "-" && TxtBx.Text != "." && TxtBx.Text != "-.")
			{
				double dblPress = TxtBx.Text != string.Empty ? Convert.ToDouble(TxtBx.Text) : 0;
				// Text with an exponent marker or plus sign is cleared, so the vapour pressure
				// then counts as 0 and the inlet box turns white.
				if (TxtBx1.Text.Contains('E') || TxtBx1.Text.Contains('+')) TxtBx1.Text = string.Empty;
				// Vapour pressure is converted into the inlet pressure unit before the comparison,
				// so the two boxes may use different units.
				double dblVapor = PressureUnitChange(TxtBx1.Text != string.Empty ? Convert.ToDouble(TxtBx1.Text) : 0, cboVapourPressUnit.SelectedValue.ToString(), cboInletPressureUnit.SelectedValue.ToString());
				// Red marks an inlet pressure below vapour pressure; for example, inlet 50 against
				// vapour 60 in the same unit turns red, while 60 against 60 stays white.
				if (dblPress < dblVapor)
				{
					TxtBx.BackColor = Color.Red;
				}
				else
				{
					TxtBx.BackColor = Color.White;
				}
				
			}
		}

		/// <summary>
		/// On leaving the caption, an empty caption falls back to Cond1. The caption is saved to
		/// the SC1 column only if CheckCaptionName accepts it against the other four captions;
		/// otherwise it reverts to Cond1.
		/// </summary>
		private void SC1_Leave(object sender, EventArgs e)
		{			
			if (this.SC1.Text == string.Empty) this.SC1.Text=Cond1;
			if (clsObjectClass.objclsSizingSelection.CheckCaptionName(this.SC1.Text, this.SC2.Text, this.SC3.Text, this.SC4.Text, this.SC5.Text))
                clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["SC1"] = this.SC1.Text;
			else this.SC1.Text = Cond1;
		}

		/// <summary>
		/// Same rule for condition 2, with Cond2 as the fallback.
		/// </summary>
		private void SC2_Leave(object sender, EventArgs e)
		{
			if (this.SC2.Text == string.Empty) this.SC2.Text=Cond2;
			if (clsObjectClass.objclsSizingSelection.CheckCaptionName(this.SC2.Text, this.SC1.Text, this.SC3.Text, this.SC4.Text, this.SC5.Text))
                clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["SC2"] = this.SC2.Text;
			else this.SC2.Text = Cond2;
		}

		/// <summary>
		/// Same rule for condition 3, with Cond3 as the fallback.
		/// </summary>
		private void SC3_Leave(object sender, EventArgs e)
		{
			if (this.SC3.Text == string.Empty) this.SC3.Text=Cond3;
			if (clsObjectClass.objclsSizingSelection.CheckCaptionName(this.SC3.Text, this.SC1.Text, this.SC2.Text, this.SC4.Text, this.SC5.Text))
                clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["SC3"] = this.SC3.Text;
			else this.SC3.Text = Cond3;
		}

		/// <summary>
		/// Same rule for condition 4, with Cond4 as the fallback.
		/// </summary>
		private void SC4_Leave(object sender, EventArgs e)
		{
			if (this.SC4.Text == string.Empty) this.SC4.Text=Cond4;
			if (clsObjectClass.objclsSizingSelection.CheckCaptionName(this.SC4.Text, this.SC1.Text, this.SC2.Text, this.SC3.Text, this.SC5.Text))
                clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["SC4"] = this.SC4.Text;
			else this.SC4.Text = Cond4;
		}

		/// <summary>
		/// Condition 5 falls back to the literal "Cond5" rather than a field.
		/// </summary>
		private void SC5_Leave(object sender, EventArgs e)
		{			
			if (this.SC5.Text == string.Empty) this.SC5.Text = "Cond5";
			if (clsObjectClass.objclsSizingSelection.CheckCaptionName(this.SC5.Text, this.SC1.Text, this.SC2.Text, this.SC3.Text, this.SC4.Text))
                clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["SC5"] = this.SC5.Text;
			else this.SC5.Text = "Cond5";
		}

		/// <summary>
		/// Writes on every change, before the Leave check, and sets the changed flag without
		/// looking at the saved-data-loading flag.
		/// </summary>
		private void SC1_TextChanged(object sender, EventArgs e)
		{		
            clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["SC1"] = this.SC1.Text;
            ValveConfigStore.Instance().IsSizingSelectionValuesChanged = true;
		}

		private void SC2_TextChanged(object sender, EventArgs e)
		{		
            clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["SC2"] = this.SC2.Text;
            ValveConfigStore.Instance().IsSizingSelectionValuesChanged = true;
		}

		private void SC3_TextChanged(object sender, EventArgs e)
		{					
            clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["SC3"] = this.SC3.Text;
            ValveConfigStore.Instance().IsSizingSelectionValuesChanged = true;
		}

		private void SC4_TextChanged(object sender, EventArgs e)
		{		
            clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["SC4"] = this.SC4.Text;
            ValveConfigStore.Instance().IsSizingSelectionValuesChanged = true;
		}

		private void SC5_TextChanged(object sender, EventArgs e)
		{			
			// Condition 5's caption is set back to "Shut Off" whenever its text changes.
			this.SC5.Text = "Shut Off";
		}

		/// <summary>
		/// Applies the Leave-handler rule to captions 1 to 4 in order, so a caption reverted
		/// earlier in the pass is what later checks compare against. Condition 5 is not checked
		/// here.
		/// </summary>
		public void CheckDupHeaderCond()
		{
			if (this.SC1.Text == string.Empty) this.SC1.Text = Cond1;
			if (clsObjectClass.objclsSizingSelection.CheckCaptionName(this.SC1.Text, this.SC2.Text, this.SC3.Text, this.SC4.Text, this.SC5.Text))
                clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["SC1"] = this.SC1.Text;
			else this.SC1.Text = Cond1;

			if (this.SC2.Text == string.Empty) this.SC2.Text = Cond2;
			if (clsObjectClass.objclsSizingSelection.CheckCaptionName(this.SC2.Text, this.SC1.Text, this.SC3.Text, this.SC4.Text, this.SC5.Text))
                clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["SC2"] = this.SC2.Text;
			else this.SC2.Text = Cond2;

			if (this.SC3.Text == string.Empty) this.SC3.Text = Cond3;
			if (clsObjectClass.objclsSizingSelection.CheckCaptionName(this.SC3.Text, this.SC1.Text, this.SC2.Text, this.SC4.Text, this.SC5.Text))
                clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["SC3"] = this.SC3.Text;
			else this.SC3.Text = Cond3;

			if (this.SC4.Text == string.Empty) this.SC4.Text = Cond4;
			if (clsObjectClass.objclsSizingSelection.CheckCaptionName(this.SC4.Text, this.SC1.Text, this.SC3.Text, this.SC2.Text, this.SC5.Text))
                clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["SC4"] = this.SC4.Text;
			else this.SC4.Text = Cond4;
		}
		/// <summary>
		/// Joins the non-empty entries in column i-1 of every warning row with commas and stores
		/// them in "Warnings"+i. For example, i = 2 with column 1 values "W1", "" and "W3" stores
		/// "W1,W3" in Warnings2. Any exception is swallowed, leaving the stored value unchanged.
		/// </summary>
		private void SaveWarning(int i)
		{
			string warning = string.Empty;
			StringBuilder s_warning = new StringBuilder();
			try
			{
				foreach (DataRow drow in clmelvoLinVeriables.objclmelvoLinVariables.dtWarning.Rows)
				{
					if (drow[i - 1].ToString() != "")
					{
						s_warning.Append(drow[i - 1].ToString());
						s_warning.Append(",");
					}
				}
				// Removes the trailing comma; with no warnings the Warnings column is cleared.
				if (s_warning.Length > 0) s_warning.Remove(s_warning.Length - 1, 1);
				clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["Warnings" + i.ToString()] = s_warning.ToString();
			}

			catch (Exception)
			{

			}

		}
		/// <summary>
		/// Sets checkValve when the valve series combo is clicked.
		/// </summary>
		private void cboValveSeries_Click(object sender, EventArgs e)
		{
			checkValve = true;
		}
		/// <summary>
		/// Resets the form and the shared service-condition row for a fresh line item.
		/// bIsAddedNewLineItem stays true for the whole reset and is cleared near the end.
		/// </summary>
		public void Add_NewLineItem()
		{
            clmelvoLinVeriables.objclmelvoLinVariables.IsCustomValuesEntered = false;
            cboGasProperty.SelectedIndex = 0;
            chkUseNISTFluid.Checked = false;
            clmelvoLinVeriables.bISNISTChecked = false;
            chkPulp.Checked = false;
            clmelvoLinVeriables.bISPulpChecked = false;
            clmelvoLinVeriables.IsShowingCV = true;
            lblRatedCV.Text = "Rated Cv";
            cboCvKv.SelectedIndex = 0;
			bIsAddedNewLineItem = true;
            // The fluid-name selection moves to index 0, or to index 1 if 0 is already selected.
            // It stays put only when index 0 is selected and the list has at most one row.
            if (cboFluidName.DataSource != null)
            {
                DataView dview = (DataView)cboFluidName.DataSource;
                DataTable dTab = dview.ToTable();
                if (cboFluidName.SelectedIndex != 0) cboFluidName.SelectedIndex = 0;
                else if (dTab.Rows.Count > 1) cboFluidName.SelectedIndex = 1;

            }
            // The brand decides which valve series combo is reset.
            if (ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.Wellavan))
            {
                if (cboValveSeries.Items.Count > 0) cboValveSeries.SelectedIndex = 0;
            }
            else
            {
                if (cboCalrivanValveSeries.Items.Count > 0) cboCalrivanValveSeries.SelectedIndex = 0;
            }
			dMAXTemperatureInF = 0;
			dMINTemperatureInF = 0;
			Pressure = 0;
            ClearServiceConditionTxtBx();
            ClearDatabasevalueOfGrid();
            warning = string.Empty;
            pipeinsize = 0;
            pipeoutsize = 0;
            pipeInsch = 0;
            pipeOutsch = 0;
            PipeSizeUom = "";
            OdWallUom = "";
            // Service-condition data is replaced with a new 15-slot array.
            strSerCondData = new string[15];
            // The clear-conditions button handler is called directly, with null sender and
            // arguments.
            cmdClearServiceCond_Click(null, null);
            ClearSizing();
			// OutletVelocityUnit is read only after the user preferences reload.
			fnUserPreferencesLoad();
			
			PreferenceOutletVelocity = OutletVelocityUnit;
            lblBodyVelocity.Text = "Outlet Pipe Vel.";
            lblValveVelocity.Text = "Valve Velocity(" + cboValveOutletUnit.Text + ")";
            // The outlet velocity unit is written to the row before the combo is set, and the
            // combo is set only when it has a data source.
            clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["OutletVelocityUnit"] = OutletVelocityUnit;
			if (cboValveOutletUnit.DataSource != null)
			{
				cboValveOutletUnit.SelectedValue = OutletVelocityUnit;
			}

			noOfWarnings = 0;
			IsCalculationInvalid = false;
			bServiceCondEntered = false;
			bFormLoading = false;
			bWarning = false;
			bRecalculate = false;
			messageflag = 0;
			IsRatedCvLess = false;
			IsVapourPressLess  =  true;
			isServiceConditionClear = true;

			// Clears the first 75 grid values and all 5 infinite Cv flags before the grid is
			// rebuilt.
			Array.Clear(strarrGridvalues, 0, 75);
			Array.Clear(InfiniteCv, 0, 5);
			FillSizingGrid();
			// isServiceConditionClear is true only while FillSizingGrid rebuilds the grid.
			isServiceConditionClear = false;
			chkCustomFl.Checked = false;
            ValveConfigStore.Instance().IsCalculate = false;
            btnCalculate.VisualStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
			btnCalculate.UseVisualStyleBackColor = true;
			chkNoServiceConditions.Checked = false;
			bIsAddedNewLineItem = false;
			// Shut-off, design pressure and design temperature boxes restart at "0", while tag and
			// pipe fields restart empty.
			this.txtShutOffPress.Text = "0";
			this.txtDesignPress.Text = "0";
			this.txtMinDesignTemperature.Text = "0";
			this.txtMaxDesignTemperature.Text = "0";
			txtTag.Text = "";
			txtOtherApplication.Text = "";

			txtPipeInSize.Text = "";
			txtPipeOutSize.Text = "";
			txtPipeInSch.Text = "";
			txtpipeOutSch.Text = "";
			cboPipeInSize.SelectedValue = 0;
            // Both brands clear the changed flag. Wellavan also resets body design and port type;
            // other brands reset the valve type only when its combo is data-bound.
            if (ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.Wellavan))
            {
                ValveConfigStore.Instance().IsSizingSelectionValuesChanged = false;
                cboSelBodyDesign.SelectedIndex = 0;
                cboSelPortType.SelectedIndex = 0;
            }
            else
            {
                ValveConfigStore.Instance().IsSizingSelectionValuesChanged = false;
                if (cboSelCalrivanValveType.DataSource != null) cboSelCalrivanValveType.SelectedIndex = 0;
            }
			// The opening unit sets both the travel label and the IsOpeningPercent column, which
			// is false for degrees and true otherwise.
			if (Opening == (int)clmelvoLinVeriables.e_OpeningUnit.Degree)
			{
                lblTravelPercent.Text = "Opening Deg";
                clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["IsOpeningPercent"] = false;
			}
			else
			{
                lblTravelPercent.Text = "Opening %";
                clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["IsOpeningPercent"]= true;
			}
            // The store's current line item is copied into the shared variables so both refer to
            // the new item.
            clmelvoLinVeriables.objclmelvoLinVariables.G_CurrentLineItem = ValveConfigStore.Instance().CurrentLineItem;
			
		}
		private void txtOtherFluidName_TextChanged(object sender, EventArgs e)
		{
			// Saves the other-fluid name through SaveServiceAttributes on every text change.
			SaveServiceAttributes(ref txtOtherFluidName, "OtherFluidName");
		}
		private void txtOtherApplication_TextChanged(object sender, EventArgs e)
		{
            // Writes the text on every change; the changed flag is set only when saved data is not
            // loading.
            clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["OtherApplicationName"] = txtOtherApplication.Text;
            if (!clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading)
            {
                ValveConfigStore.Instance().IsSizingSelectionValuesChanged = true;
            }
            else
            {
                ValveConfigStore.Instance().IsSizingSelectionValuesChanged = false;
            }
		}

		/// <summary>
		/// Checks five conditions against prefixes 1 to 9, for 45 named boxes such as
		/// sPrefix[1]+"3", and returns false at the first non-empty box. sPrefix[0] is never used.
		/// </summary>
		public bool blankServiceCondition()
		{
			for (byte i = 1; i <= 5; i++)
			{
				for (byte j = 1; j < 10; j++)
				{
					if (this.pnlServiceCondition.Controls[sPrefix[j] + i.ToString()].Text != string.Empty)
						return false;
				}
			}
			return true;
		}
		private void cboValveSize_TabIndexChanged(object sender, EventArgs e)
		{
			// Refreshes the material form's body combo, then updates the Material status image
			// from ValidateMaterial.
			clsObjectClass.objfrmMaterial.tempCmbBody();
            MDIMain objmain;
            objmain = ((MDIMain)this.ParentForm);
            objmain.SetImageStatus(MDIMain.EnumSetImageFor.Matrial, Convert.ToInt16(clsObjectClass.objfrmMaterial.ValidateMaterial()));
		}

		private void cboEndConnection_TabIndexChanged(object sender, EventArgs e)
		{
            // Same refresh as the valve-size handler.
            clsObjectClass.objfrmMaterial.tempCmbBody();
            MDIMain objmain;
            objmain = ((MDIMain)this.ParentForm);
            objmain.SetImageStatus(MDIMain.EnumSetImageFor.Matrial, Convert.ToInt16(clsObjectClass.objfrmMaterial.ValidateMaterial()));
		}

		private void cboSelTrimType_SelectedIndexChanged(object sender, EventArgs e)
		{
			// iTrimTypeID is assigned before the -1 check, so with nothing selected it receives
			// Convert.ToInt16 of the empty selection.
			iTrimTypeID = Convert.ToInt16(cboSelTrimType.SelectedValue);
			int valve = 0;
			if (cboSelTrimType.SelectedIndex == -1) return;
			this.ToolTip1.SetToolTip(this.cboSelTrimType, this.cboSelTrimType.Text);

            ValveConfigStore.Instance().SelTrimTypeID = Convert.ToInt16(cboSelTrimType.SelectedValue);
            // The current valve series is captured before the combo is refilled, so it can be
            // reselected afterwards.
            valve = ValveConfigStore.Instance().ValveSeriesID;
			if (cboSelBodyDesign.SelectedIndex > -1 && cboSelPortType.SelectedIndex > -1)
			{
				// The series list is refilled only when body design and port type are both
				// selected, first by body, port and trim, then by temperature, pressure, fluid
				// type and calculated Cv.
				clsObjectClass.objclsSizingSelection.fn_FillValveModel(ref cboValveSeries, Convert.ToInt16(cboSelBodyDesign.SelectedValue), Convert.ToInt16(cboSelPortType.SelectedValue), Convert.ToInt16(cboSelTrimType.SelectedValue));
				clsObjectClass.objclsSizingSelection.PopValveModel(Convert.ToInt32(clmelvoLinVeriables.e_Brand.Wellavan), ref cboValveSeries, dtAttribute, dMAXTemperatureInF, dMINTemperatureInF, Pressure, iFluidTypeID, iTrimTypeID, CalculatedCV);
			}
			// If the earlier series is still listed, the previous selections are restored;
			// otherwise the store is rebuilt from the new selection.
			if (FindInCombo(ref cboValveSeries, valve))
				setLastSelectedValues();
			else
			{
				this.isFromTemperaturePressure = false;
				SetValveConfigStore();

			}

			// While data is loading, recalculation and grid refresh are skipped.
			if (!IsDataLoading)
			{
				if (bRecalculate) ReCalculate(true);
				if (IsGridFill)
				{
					FillSizingGrid();
					ClearDatabasevalueOfGrid();
				}
			}
			this.isFromTemperaturePressure = false;
			
            // If the previous call changed the rated Cv, this call skips the adjustment and clears
            // the flag. The block applies only outside series 110 and 248, only for trim type 102,
            // and only when rated Cv is data-bound.
            if (!IsRatedCvChanged)
            {
                if ((ValveConfigStore.Instance().ValveSeriesID != (int)clmelvoLinVeriables.enumSeriesID.SERIES_110 && ValveConfigStore.Instance().ValveSeriesID != (int)clmelvoLinVeriables.enumSeriesID.SERIES_248) && ValveConfigStore.Instance().TrimTypeID == 102 && cboRatedCv.DataSource != null)
                {
                    DataView dview = new DataView();
                    DataTable dTab = new DataTable();
                    int cnt=0;
                    // The rated-Cv source may be a DataTable or a DataView; a view is copied to a
                    // table.
                    dTab = cboRatedCv.DataSource as DataTable;
                    if (dTab == null)
                    {
                        dview = (DataView)cboRatedCv.DataSource;
                        dTab = dview.ToTable();
                    }

                    // Column 0 holds text whose part before '-' is the rated Cv; for example,
                    // "12.5-..." on the selected row gives 12.5.
                    foreach (DataRow dr in dTab.Rows)
                    {
                        if (dr["RatedCVID"].ToString() == cboRatedCv.SelectedValue.ToString())
                        {
                            string[] arrRatedCv = new string[2];
                            arrRatedCv = dr[0].ToString().Split('-');
                            iPreviousRatedCV = Convert.ToDouble(arrRatedCv[0]);
                        }
                    }
                    // A calculated Cv above the selected rating marks the rating as too small.
                    if (CalculatedCV > iPreviousRatedCV)
                    {
                        iPreviousRatedCV = CalculatedCV;
                        bRatedCVChanged = true;
                    }
                    else
                    {
                        bRatedCVChanged = false;
                    }

                    int index = 0;
                    int val = 1;
                    if (dTab.Rows.Count > 0)
                    {
                        // Finds the first row whose rated Cv exceeds the calculated Cv and takes
                        // its ID from column 1. With ratings 5, 10 and 20 (IDs 1, 2, 3) and a
                        // calculated Cv of 12, ID 3 is chosen.
                        foreach (DataRow dr in dTab.Rows)
                        {
                            cnt++;
                            string[] dr1 = new string[2];
                            dr1 = dr[0].ToString().Split('-');
                            if (Convert.ToDouble(dr1[0]) > CalculatedCV && val == 1)
                            {
                                val++;
                                index = Convert.ToInt16(dr[1]);
                                break;
                            }
                        }
                        if(bRatedCVChanged)
                        {
                            // With no row large enough (for example, a calculated Cv of 25 above),
                            // cnt equals the row count and the last row is selected.
                            if (index == 0)
                            {
                                cboRatedCv.SelectedValue = Convert.ToInt16(dTab.Rows[cnt - 1][1]);
                                IsRatedCvChanged = true;
                            }
                            else
                            {
                                // The selection changes only if it differs, and IsRatedCvChanged
                                // records whether it did.
                                if(Convert.ToInt16(cboRatedCv.SelectedValue) != index)
                                {
                                    cboRatedCv.SelectedValue = index.ToString();
                                    IsRatedCvChanged = true;
                                }
                                else
                                    IsRatedCvChanged = false;
                            }
                        }

                    }
                }
            }
            else
                IsRatedCvChanged = false;
            if (!isFromTemperaturePressure)
            {
                MDIMain objmain;
                objmain = ((MDIMain)this.ParentForm);
                objmain.SetImageStatus(MDIMain.EnumSetImageFor.Actuator, Convert.ToInt32(clsObjectClass.objfrmActuator.InValidateActuator()));
            }
		}

		/// <summary>
		/// Same refresh, but the status image comes from InValidateMaterial.
		/// </summary>
		private void cboSeatMaterial_SelectionChangeCommitted(object sender, EventArgs e)
		{
			clsObjectClass.objfrmMaterial.tempCmbBody();
            MDIMain objmain;
            objmain = ((MDIMain)this.ParentForm);
            objmain.SetImageStatus(MDIMain.EnumSetImageFor.Matrial, Convert.ToInt16(clsObjectClass.objfrmMaterial.InValidateMaterial()));
		}

		/// <summary>
		/// Refreshes only the body combo; no status image is updated.
		/// </summary>
		private void cboBodyMaterial_SelectionChangeCommitted(object sender, EventArgs e)
		{
			clsObjectClass.objfrmMaterial.tempCmbBody();
		}
		/// <summary>
		/// Converts each condition's non-empty vapour pressure into the newly chosen unit, rounded
		/// to 2 places, so 1.23456 shows as 1.23. bIsProcessing stays true during the conversion.
		/// Any exception is shown in a message box and clears the flag.
		/// </summary>
		private void cboVapourPressUnit_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				bIsProcessing = true;
				if (txtVapourPressure1.Text != string.Empty)
				{
                    double dblVal = 0.0;
                    // A custom value in arrCustomVapourPressure[n,0] is converted from its own
                    // stored unit [n,1]; otherwise the box text is converted from InletPressUnit.
                    if (double.TryParse(arrCustomVapourPressure[0, 0], out dblVal))
                    {
                        txtVapourPressure1.Text = Math.Round(PressureUnitChange(dblVal, arrCustomVapourPressure[0, 1], cboVapourPressUnit.SelectedValue.ToString()), 2).ToString();
                    }
                    else if (double.TryParse(txtVapourPressure1.Text, out dblVal))
                    {
                        txtVapourPressure1.Text = Math.Round(PressureUnitChange(dblVal, InletPressUnit, cboVapourPressUnit.SelectedValue.ToString()), 2).ToString();
                    }
				}
				if (txtVapourPressure2.Text != string.Empty)
				{
                    double dblVal = 0.0;
                    if (double.TryParse(arrCustomVapourPressure[1, 0], out dblVal))
                    {
                        txtVapourPressure2.Text = Math.Round(PressureUnitChange(dblVal, arrCustomVapourPressure[1, 1], cboVapourPressUnit.SelectedValue.ToString()), 2).ToString();
                    }
                    else if (double.TryParse(txtVapourPressure2.Text, out dblVal))
                    {
                        txtVapourPressure2.Text = Math.Round(PressureUnitChange(dblVal, InletPressUnit, cboVapourPressUnit.SelectedValue.ToString()), 2).ToString();
                    }
                }
				if (txtVapourPressure3.Text != string.Empty)
				{
                    double dblVal = 0.0;
                    if (double.TryParse(arrCustomVapourPressure[2, 0], out dblVal))
                    {
                        txtVapourPressure3.Text = Math.Round(PressureUnitChange(dblVal, arrCustomVapourPressure[2, 1], cboVapourPressUnit.SelectedValue.ToString()), 2).ToString();
                    }
                    else if (double.TryParse(txtVapourPressure3.Text, out dblVal))
                    {
                        txtVapourPressure3.Text = Math.Round(PressureUnitChange(dblVal, InletPressUnit, cboVapourPressUnit.SelectedValue.ToString()), 2).ToString();
                    }
               }
				if (txtVapourPressure4.Text != string.Empty)
				{
                    double dblVal = 0.0;
                    if (double.TryParse(arrCustomVapourPressure[3, 0], out dblVal))
                    {
                        txtVapourPressure4.Text = Math.Round(PressureUnitChange(dblVal, arrCustomVapourPressure[3, 1], cboVapourPressUnit.SelectedValue.ToString()), 2).ToString();
                    }
                    else if (double.TryParse(txtVapourPressure4.Text, out dblVal))
                    {
                        txtVapourPressure4.Text = Math.Round(PressureUnitChange(dblVal, InletPressUnit, cboVapourPressUnit.SelectedValue.ToString()), 2).ToString();
                    }
                }
				// Condition 5 is converted only when arrServicePara[0,4,1] is not -1.
				if (txtVapourPressure5.Text != string.Empty && arrServicePara[0, 4, 1] != -1)
				{
                    double dblVal = 0.0;
                    if (double.TryParse(arrCustomVapourPressure[4, 0], out dblVal))
                    {
                        txtVapourPressure5.Text = Math.Round(PressureUnitChange(dblVal, arrCustomVapourPressure[4, 1], cboVapourPressUnit.SelectedValue.ToString()), 2).ToString();
                    }
                    else if (double.TryParse(txtVapourPressure5.Text, out dblVal))
                    {
                        txtVapourPressure5.Text = Math.Round(PressureUnitChange(dblVal, InletPressUnit, cboVapourPressUnit.SelectedValue.ToString()), 2).ToString();
                    }
                }
                SaveServiceAttributes(ref cboVapourPressUnit, "VapourPressureUnit");
                // InletPressUnit takes the new vapour unit, which makes it the source unit for the
                // next conversion.
                VapourPressureUnit = cboVapourPressUnit.SelectedValue.ToString();
                InletPressUnit = cboVapourPressUnit.SelectedValue.ToString();
				bIsProcessing = false;
                if (!isFromTemperaturePressure)
                {
                    MDIMain objmain;
                    objmain = ((MDIMain)this.ParentForm);
                    // The actuator status image is refreshed only for the Elsato brand with
                    // diaphragm trim.
                    if (ValveConfigStore.Instance().BrandID == (int)melvoLin.clmelvoLinVeriables.e_Brand.Elsato && ValveConfigStore.Instance().TrimTypeID == (int)clmelvoLinVeriables.TrimType.Diaphragm) objmain.SetImageStatus(MDIMain.EnumSetImageFor.Actuator, Convert.ToInt16(clsObjectClass.objfrmActuator.InValidateActuator()));
                }
			}
			catch (Exception ex)
			{
				frmMsgBox.Show("frmSizingSelection" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
				bIsProcessing = false;
			}

		}
		#endregion	
	}
}
