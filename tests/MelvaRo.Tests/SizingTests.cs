/*
 * Tests that drive the sizing screen of a fresh project through its own event handlers and check
 * what the screen, the shared stores and the saved database then hold. Each test runs its steps
 * inside Run and ends them with Stop. NewButterfly opens the butterfly item, Condition fills one
 * service-condition column, and Calculate sets the pipe and presses Calculate. Grid then reads the
 * result grid by row and condition column. Values needed after Run, such as dialog contents or the
 * project path, are caught in locals outside the lambda so they can be asserted once the program
 * has stopped.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1Command;
using melvoLin;
using MelvaRo.Classes;
using MelvaRo.Forms;
using Xunit;
using static MelvaRo.Tests.ProgramFixture;

namespace MelvaRo.Tests
{
    /// <summary>
    /// The sizing screen's jobs on a line item of a new project, through the screen's own
    /// handlers: valve selection and order codes, liquid, gas, steam and two-phase sizing, fluid
    /// properties, units, the service-condition columns and the warnings.
    /// </summary>
    public class SizingTests
    {
        static double Grid(frmSizingSelection fs, int iRow, int iCondition)
        {
            return Convert.ToDouble(fs.grdSizing[iRow, iCondition]);
        }

        /// <summary>
        /// A new project (without a path: a new item of the open one) with a 3" series 230
        /// butterfly valve on the sizing screen.
        /// </summary>
        static frmSizingSelection NewButterfly(string sPath)
        {
            // A null path keeps the main window already open, so the new butterfly item joins the
            // current project; any other path starts the program on that file first.
            MDIMain objMain = sPath == null ? clsObjectClass.objMDIMain : Start(sPath);
            Call(objMain, "butterflyValveToolStripMenuItem_Click", null, EventArgs.Empty);
            // The menu handler puts the sizing form in the shared object class, so it is read from
            // there rather than created here.
            frmSizingSelection fs = clsObjectClass.objfrmSizingSelection;
            // The series is set before the size, the order every test in this file uses, since the
            // size list is read for the chosen series.
            fs.cboCalrivanValveSeries.SelectedValue = 230;
            fs.cboCalrivanValveSize.SelectedValue = 104;
            return fs;
        }

        /// <summary>One service condition: flow, inlet and outlet pressure, temperature.</summary>
        static void Condition(frmSizingSelection fs, int i, string sFlow, string sP1, string sP2, string sT)
        {
            // Control names are built from the condition number, so i picks the column; this file
            // uses 1, 2 and 3.
            Type(fs, "txtFlowrate" + i, sFlow);
            Type(fs, "txtInletPressure" + i, sP1);
            Type(fs, "txtOutletPressure" + i, sP2);
            Type(fs, "txtTemperature" + i, sT);
        }

        /// <summary>The 3" schedule 40 pipe, then Calculate.</summary>
        static void Calculate(frmSizingSelection fs)
        {
            // The pipe takes the same size value as the valve chosen in NewButterfly. Tests that
            // size another valve set the pipe themselves and press Calculate directly.
            Get<ComboBox>(fs, "cboPipeInSize").SelectedValue = 104;
            Call(fs, "btnCalculate_Click", fs.btnCalculate, EventArgs.Empty);
        }

        [Fact]
        public void SelectionBuildsTheOrderCodes()
        {
            Run(() =>
            {
                frmSizingSelection fs = NewButterfly(NewProjectFile());
                Assert.Equal("Series 230-3\"-Class 300-WCB-Wafer-S1", fs.txtCalrivanCode.Text);
                // The order code shown and the one held by the valve configuration store must stay
                // equal after selection.
                Assert.Equal(fs.txtCalrivanCode.Text, ValveConfigStore.Instance().OrderCode);
                Get<ComboBox>(fs, "cboCalrivanBodyMaterial").SelectedValue = 102;
                Assert.Equal("Series 230-3\"-Class 300-CF8M-Wafer-S1", fs.txtCalrivanCode.Text);
                // NACE "Yes" sends the chosen materials to "Other" at once, for the user to name.
                Get<ComboBox>(fs, "cboCalrivanNaceCompliance").SelectedValue = 101;
                // The stem material is read from the material form, which the compliance change
                // updates without being opened.
                Assert.Equal("Other", Text(clsObjectClass.objfrmMaterial, "cboCalrivanStemMaterial"));

                // Switching to a ball valve replaces the shared sizing form, so fs is read again
                // before use.
                Call(clsObjectClass.objMDIMain, "ballValveToolStripMenuItem_Click", null, EventArgs.Empty);
                fs = clsObjectClass.objfrmSizingSelection;
                fs.cboValveSeries.SelectedValue = 105;
                // With only the series chosen, the size part of the code is 01; choosing size 104
                // turns it into 03.
                Assert.StartsWith("7000S-01-RF-C-T-", fs.txtOrderCode.Text);
                fs.cboValveSize.SelectedValue = 104;
                Assert.StartsWith("7000S-03-RF-C-T-", fs.txtOrderCode.Text);
                // At 300 psig: rating standard 103, and the PTFE seat (class 300) stays.
                Type(fs, "txtDesignPress", "300");
                Assert.Equal("ANSI B16 300", Text(fs, "cboRatingStd") + " " + Text(fs, "cboRating"));
                Assert.StartsWith("7000S-03-RF-C-T-", fs.txtOrderCode.Text);
                // A choice without an OrderCode_ref row ("Other" ball or seals, a body material of 8000S) gives "#".
                Call(clsObjectClass.objMDIMain, "TopicBar_LinkClick_1", null, new C1TopicBarClickEventArgs(Get<C1TopicBar>(clsObjectClass.objMDIMain, "TopicBar").Pages[1].Links[3]));
                Get<ComboBox>(clsObjectClass.objfrmMaterial, "cboBall").SelectedValue = 100;
                // Split on '-' counts fields from 0: series, size, RF, C, T, then field 5 for the
                // body seals and field 6 for the ball.
                Assert.Equal("#", fs.txtOrderCode.Text.Split('-')[6]);
                Get<ComboBox>(clsObjectClass.objfrmMaterial, "cboBodySeals").SelectedValue = 100;
                Assert.Equal("#", fs.txtOrderCode.Text.Split('-')[5]);
                // GenOrderCode is called directly with body material 106 and writes to the shared
                // order-code variable; the assertion reads that variable and not the text box,
                // with "#" in field 3.
                clsObjectClass.objclsCommon.GenOrderCode(fs.cboBodyMaterial, 106, "BodyMaterialID");
                Assert.StartsWith("8000S-03-RF-#-T-", clmelvoLinVeriables.objclmelvoLinVariables.sOrderCode);
                Stop();
            });
        }

        [Fact]
        public void CustomBonnetAndFlangeTypeTextsStayWithTheItem()
        {
            // The path is taken outside Run so the same file can be reopened inside it after
            // saving.
            string sPath = NewProjectFile();
            Run(() =>
            {
                frmSizingSelection fs = NewButterfly(sPath);
                Get<ComboBox>(fs, "cboCalrivanExtensionBonnet").SelectedValue = 100;
                Get<TextBox>(fs, "txtCalrivanExtBonnet").Text = "Cryo 300";
                Get<ComboBox>(fs, "cboCalrivanFlangeConnection").SelectedValue = 100;
                Get<TextBox>(fs, "txtCalrivanFlangeConn").Text = "Special";
                Get<ComboBox>(fs, "cboCalrivanPainting").SelectedValue = 102;
                // A new design pressure refills the lists and puts the custom texts back from the store.
                Type(fs, "txtDesignPress", "150");
                Assert.Equal("Cryo 300", Text(fs, "txtCalrivanExtBonnet"));
                Assert.Equal("Special", Text(fs, "txtCalrivanFlangeConn"));
                Call(clsObjectClass.objMDIMain, "save_Project_Info_ToolStripMenuItem_Click", null, EventArgs.Empty);
                // Starting on the saved file gives a new sizing form, so the reads go through the
                // shared object class instead of fs.
                Start(sPath);
                Assert.Equal("Cryo 300", Text(clsObjectClass.objfrmSizingSelection, "txtCalrivanExtBonnet"));
                Assert.Equal("Special", Text(clsObjectClass.objfrmSizingSelection, "txtCalrivanFlangeConn"));
                Stop();
            });
        }

        [Fact]
        public void LiquidSizingOfTwoConditionsIsSavedWithTheItem()
        {
            string sPath = NewProjectFile();
            Run(() =>
            {
                frmSizingSelection fs = NewButterfly(sPath);
                // Value 103 must show as "Flow Control"; the same id is checked in the saved row
                // at the end of the test.
                Get<ComboBox>(fs, "cboApplication").SelectedValue = 103;
                Assert.Equal("Flow Control", Text(fs, "cboApplication"));
                // Both conditions share the 100 psig inlet, so condition 1 drops 25 psi and
                // condition 2 drops 10 psi.
                Condition(fs, 1, "100", "100", "75", "60");
                Condition(fs, 2, "50", "100", "90", "60");
                Calculate(fs);
                // Water at 60 deg F (SG 0.9993): Cv = Q sqrt(SG / dP) = 100 sqrt(0.9993 / 25) = 19.99
                // and 50 sqrt(0.9993 / 10) = 15.81.
                Assert.Equal(19.99, Grid(fs, 0, 0), 1);
                Assert.Equal(15.81, Grid(fs, 0, 1), 1);
                // Row 1 is the rated Cv of the 3" series 230 valve, exactly 280.
                Assert.Equal(280, Grid(fs, 1, 0));
                // The opening must fall inside 10 to 80, the band whose breach the warning list
                // reports as "Opening outside 10 - 80".
                Assert.InRange(Grid(fs, 2, 0), 10, 80);
                Assert.InRange(Grid(fs, 4, 0), 0.5, 1);
                Assert.InRange(Grid(fs, 5, 0), 4, 5);
                Assert.InRange(Grid(fs, 3, 0), 30, 85);
                Call(clsObjectClass.objMDIMain, "save_Project_Info_ToolStripMenuItem_Click", null, EventArgs.Empty);
                // A second item is added to the open project with flow 200; it is saved too, so
                // the reopened file holds two items.
                fs = NewButterfly(null);
                Condition(fs, 1, "200", "100", "75", "60");
                Calculate(fs);
                Call(clsObjectClass.objMDIMain, "save_Project_Info_ToolStripMenuItem_Click", null, EventArgs.Empty);

                // fs is cleared so nothing below can read the form from before the restart.
                fs = null;
                MDIMain objMain = Start(sPath);
                fs = clsObjectClass.objfrmSizingSelection;
                Assert.Equal("50", Text(fs, "txtFlowrate2"));
                // The shut-off pressure reads back as 100, the inlet pressure that both conditions
                // of the first item share.
                Assert.Equal("100", Text(fs, "txtShutOffPress"));
                Assert.Equal("Flow Control", Text(fs, "cboApplication"));
                Assert.Equal(230, Convert.ToInt32(fs.cboCalrivanValveSeries.SelectedValue));
                // The second item shows and computes as saved: 200 sqrt(0.9993 / 25) = 40.
                objMain.tvw_ProjInfo.SelectedNode = objMain.tvw_ProjInfo.Nodes[0].Nodes[1];
                Assert.Empty(Messages);
                Calculate(fs);
                // Precision 0 compares whole numbers: 200 sqrt(0.9993 / 25) = 39.99 counts as 40.
                Assert.Equal(40, Grid(fs, 0, 0), 0);
                Stop();
            });
            // The database is read after Stop, through a Jet connection string built on the saved
            // file path.
            DataTable dt = new clsCommon().FillDataTable("SELECT * FROM SERVICECONDITION", "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + sPath + ";");
            // Exact equality holds because the stored values are rounded to one decimal: 19.99 is
            // saved as 20.0 and 15.81 as 15.8.
            Assert.Equal(20.0, Convert.ToDouble(dt.Rows[0]["UnCorrectCVSC1"]));
            Assert.Equal(15.8, Convert.ToDouble(dt.Rows[0]["UnCorrectCVSC2"]));
            // Condition 3 was never filled, so its flow column holds DBNull and not zero.
            Assert.Equal(DBNull.Value, dt.Rows[0]["FlowRateSC3"]);
            Assert.Equal(103, Convert.ToInt32(dt.Rows[0]["ApplicationID"]));
        }

        [Fact]
        public void RatedCvFollowsTheValveSize()
        {
            Run(() =>
            {
                frmSizingSelection fs = NewButterfly(NewProjectFile());
                // RatedCV_L: 3" 280, 6" 1300, 4" 520.
                string[] sRatedCv = new[] { 104, 107, 105 }.Select(i => { fs.cboCalrivanValveSize.SelectedValue = i; return Text(fs, "cboCalrivanRatedCV"); }).ToArray();
                Assert.Equal(new[] { "280", "1300", "520" }, sRatedCv);
                // Water 100 gpm over 20 psi on the 4" valve: Cv 22.35 is 4.3 % of the rated 520,
                // 20.7 % travel on the butterfly curve (4 % at 20, 8 % at 30).
                Condition(fs, 1, "100", "100", "80", "60");
                // The 4" pipe (value 105) matches the 4" valve, so Calculate is not used here
                // because it would set the 3" pipe.
                Get<ComboBox>(fs, "cboPipeInSize").SelectedValue = 105;
                Call(fs, "btnCalculate_Click", fs.btnCalculate, EventArgs.Empty);
                Assert.Equal(520, Grid(fs, 1, 0));
                // Linear interpolation on the curve: 20 + 10 (4.3 - 4) / (8 - 4) = 20.75, which
                // compares as 20.7 at one decimal.
                Assert.Equal(20.7, Grid(fs, 2, 0), 1);
                Stop();
            });
        }

        [Fact]
        public void GasAndSteamSizing()
        {
            Run(() =>
            {
                frmSizingSelection fs = NewButterfly(NewProjectFile());
                // Fluid type 2 is gas and fluid name 21 is air, per the comment below; the gas
                // properties are filled as the condition is typed.
                fs.cboFluidType.SelectedValue = 2;
                fs.cboFluidName.SelectedValue = 21;
                Condition(fs, 1, "10000", "100", "80", "60");
                Assert.Equal("1.4", Text(fs, "txtVapourPressure1"));
                Calculate(fs);
                // Air, 10000 scfh, 114.7 -> 94.7 psia, 519.67 R: x = 20 / 114.7,
                // Y = 1 - x / (3 xT), Cv = Q / (1360 P1 Y sqrt(x / (T1 Z))) = 3.85 with xT 0.625.
                double x = 20 / 114.7, dY = 1 - x / (3 * Grid(fs, 4, 0));
                // In gas mode the box named txtViscosity1 gives the Z of the formula, so the hand
                // result follows whatever Z the screen filled.
                double dHand = 10000 / (1360 * 114.7 * dY * Math.Sqrt(x / (519.67 * Convert.ToDouble(Text(fs, "txtViscosity1")))));
                // A 2 % band on both sides leaves room for rounding in the program's constants and
                // properties.
                Assert.InRange(Grid(fs, 0, 0), dHand * 0.98, dHand * 1.02);

                fs.cboFluidType.SelectedValue = 3;
                // 150 psig to 100 psig at 400 deg F gives a 50 psi drop; the density 0.3425 in the
                // hand formula is written in the test and is not read from the screen.
                Condition(fs, 1, "5000", "150", "100", "400");
                Calculate(fs);
                // Steam, 5000 lb/h, 164.7 -> 114.7 psia, 400 deg F (0.3425 lb/ft3, k 1.3):
                // Y = 1 - x / (3 (k / 1.4) xT), Cv = W / (63.3 Y sqrt(dP rho1)) = 24.7 with xT 0.481.
                x = 50 / 164.7;
                // The k / 1.4 factor scales xT for steam: with xT 0.481, 3 x 0.929 x 0.481 = 1.340
                // and Y = 1 - 0.3036 / 1.340 = 0.773.
                dY = 1 - x / (3 * (1.3 / 1.4) * Grid(fs, 4, 0));
                dHand = 5000 / (63.3 * dY * Math.Sqrt(50 * 0.3425));
                Assert.InRange(Grid(fs, 0, 0), dHand * 0.99, dHand * 1.01);
                Stop();
            });
        }

        [Fact]
        public void ChokedLiquidTakesTheCustomFlWhichIsSavedWithTheItem()
        {
            string sPath = NewProjectFile();
            Run(() =>
            {
                frmSizingSelection fs = NewButterfly(sPath);
                // A drop from 100 to 5 psig is far above the choked limit, so the choked formula
                // applies.
                Condition(fs, 1, "300", "100", "5", "60");
                Calculate(fs);
                // Choked water: Cv = Q / (FL sqrt((P1 - FF Pv) / SG)) = 300 / (FL sqrt((114.7 - 0.25) / 0.9993)),
                // with the FL shown, then with the custom FL 0.9: 31.1.
                Assert.Equal(300 / (Grid(fs, 4, 0) * Math.Sqrt(114.45 / 0.9993)), Grid(fs, 0, 0), 1);
                Get<CheckBox>(fs, "chkCustomFl").Checked = true;
                // The current row and column are set to the FL cell before the edit, so the
                // after-edit handler reads the cell being changed.
                fs.grdSizing.Row = 4;
                fs.grdSizing.Col = 0;
                fs.grdSizing[4, 0] = "0.9";
                Call(fs, "grdSizing_AfterColEdit", fs.grdSizing, new C1.Win.C1TrueDBGrid.ColEventArgs(0));
                // A mistyped FL keeps the one entered before.
                fs.grdSizing[4, 0] = "0.9x";
                Call(fs, "grdSizing_AfterColEdit", fs.grdSizing, new C1.Win.C1TrueDBGrid.ColEventArgs(0));
                // The second edit's "0.9x" was refused, so this Calculate still uses 0.9: 300 /
                // (0.9 x sqrt(114.45 / 0.9993)) = 300 / 9.632 = 31.1.
                Calculate(fs);
                Assert.Equal(31.1, Grid(fs, 0, 0), 1);
                Call(clsObjectClass.objMDIMain, "save_Project_Info_ToolStripMenuItem_Click", null, EventArgs.Empty);

                Start(sPath);
                // Only the check box is asserted after reopening: the custom-FL choice is saved
                // with the item.
                Assert.True(Get<CheckBox>(clsObjectClass.objfrmSizingSelection, "chkCustomFl").Checked);
                Stop();
            });
        }

        [Fact]
        public void TwoPhaseSizingWithItsDetails()
        {
            double[] dDetails = new double[6];
            Run(() =>
            {
                frmSizingSelection fs = NewButterfly(NewProjectFile());
                fs.cboFluidType.SelectedValue = 4;
                // The two-phase item takes a total liquid flow of 100 in its own box besides the
                // gas flow of 10000 in the condition.
                Type(fs, "txtTotalFlowrate1", "100");
                Condition(fs, 1, "10000", "100", "80", "60");
                Calculate(fs);
                // The actual gas flow at the inlet saved with the item: 10000 scfh (14.73 psia,
                // 60 deg F) at 114.7 psia and 60 deg F is 10000 x 14.73 / 114.7 = 1284 acfh.
                Assert.InRange(Convert.ToDouble(clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["TwoPhaseActGasPhaseFlowInletVal"].ToString().Split(',')[0]), 1270, 1300);
                // The dialog handler is queued before the button is pressed, so it runs on the
                // details form, copies the first six rows of column 0 and closes the form.
                DialogActions.Enqueue(frm =>
                {
                    C1.Win.C1TrueDBGrid.C1TrueDBGrid grd = Get<C1.Win.C1TrueDBGrid.C1TrueDBGrid>(frm, "grdSizingDetails");
                    for (int r = 0; r < 6; r++) dDetails[r] = Convert.ToDouble(grd[r, 0]);
                    frm.Close();
                });
                Call(fs, "btnSizingDetails_Click", Get<Control>(fs, "btnSizingDetails"), EventArgs.Empty);
                // Row 0 of the details must match the total Cv in the main grid.
                Assert.Equal(dDetails[0], Grid(fs, 0, 0), 1);
                Stop();
            });
            // Water 100 gpm over 20 psi: 100 sqrt(0.9993 / 20) = 22.35; air as above: 3.86; the
            // gas volume ratio 0.61 gives Fm 0.146: (22.35 + 3.86) 1.146 = 30.0.
            Assert.Equal(22.35, dDetails[2], 1);
            // Row 1 of the details holds the gas Cv and row 2 the liquid Cv.
            Assert.Equal(3.86, dDetails[1], 1);
            Assert.InRange(dDetails[0], 29.5, 30.5);
            // Liquid choked drop FL^2 (P1 - Ff Pv) = 0.624 (114.7 - 0.957 x 0.26) = 71.4 psi.
            Assert.Equal(71.4, dDetails[5], 1);
        }

        [Fact]
        public void FluidAndTemperatureFillTheProperties()
        {
            Run(() =>
            {
                frmSizingSelection fs = NewButterfly(NewProjectFile());
                Condition(fs, 1, "100", "100", "75", "60");
                // With no fluid chosen, typing 60 deg F fills water properties into the property
                // boxes as the condition is entered.
                Assert.Equal("0.26", Text(fs, "txtVapourPressure1"));
                Assert.Equal("3200.1118", Text(fs, "txtCriticalPressure1"));
                Assert.Equal("1.1192", Text(fs, "txtViscosity1"));
                Assert.Equal("0.9993", Text(fs, "txtLiquidGF1"));

                // NIST water at 200 deg F: IAPWS-IF97 and IAPWS 2008, as the program's own.
                fs.chkUseNISTFluid.Checked = true;
                // Typing the temperature again with the NIST choice on refreshes all three
                // properties from the NIST data at 200 deg F.
                Type(fs, "txtTemperature1", "200");
                Assert.Equal("11.56 0.3026 0.9633", Text(fs, "txtVapourPressure1") + " " + Text(fs, "txtViscosity1") + " " + Text(fs, "txtLiquidGF1"));
                double dGf = Convert.ToDouble(Text(fs, "txtLiquidGF1"));
                Calculate(fs);
                // The expected Cv uses the gravity the screen showed, at the 25 psi drop of this
                // condition.
                Assert.Equal(100 * Math.Sqrt(dGf / 25), Grid(fs, 0, 0), 1);
                Stop();
            });
        }

        [Fact]
        public void NistGasDensityIsTakenAtTheInletConditions()
        {
            Run(() =>
            {
                frmSizingSelection fs = NewButterfly(NewProjectFile());
                fs.chkUseNISTFluid.Checked = true;
                fs.cboFluidType.SelectedValue = 2;
                fs.cboFluidName.SelectedValue = 4;
                Condition(fs, 1, "10000", "100", "80", "60");
                // Index 2 of the gas property list makes the box named txtCriticalPressure1 show
                // the density, which is the value asserted.
                Get<ComboBox>(fs, "cboGasProperty").SelectedIndex = 2;
                // Methane at 114.7 psia and 60 deg F: rho = P M / (Z R T)
                // = 790.8 x 16.04 / (0.985 x 8.314 x 288.7) = 5.36 kg/m3 = 0.335 lb/ft3.
                Assert.InRange(Convert.ToDouble(Text(fs, "txtCriticalPressure1")), 0.33, 0.34);
                Stop();
            });
        }

        [Fact]
        public void ChangingAUnitConvertsTheValues()
        {
            Run(() =>
            {
                frmSizingSelection fs = NewButterfly(NewProjectFile());
                Condition(fs, 1, "100", "100", "75", "60");
                // Flow, pressure and temperature units are changed one after another, and each
                // change converts the values already typed.
                Get<ComboBox>(fs, "cboFlowRateUnit").SelectedValue = "m3/h";
                fs.cboInletPressureUnit.SelectedValue = "bar g";
                Get<ComboBox>(fs, "cboInletTempUOM").SelectedValue = "deg C";
                // 100 gpm x 0.22712 = 22.712 m3/h; 100 psig x 0.06895 = 6.89 bar g.
                Assert.Equal("22.712", Text(fs, "txtFlowrate1"));
                Assert.Equal("6.89", Text(fs, "txtInletPressure1"));
                // The outlet pressure follows the inlet pressure unit: 75 psig = 5.17 bar g; 60
                // deg F = (60 - 32) / 1.8 = 15.6 deg C.
                Assert.Equal("5.17", Text(fs, "txtOutletPressure1"));
                Assert.Equal("15.6", Text(fs, "txtTemperature1"));
                Calculate(fs);
                // The Cv does not change with the units, since the converted values describe the
                // same flow and drop.
                Assert.Equal(20, Grid(fs, 0, 0), 0);
                Stop();
            });
        }

        [Fact]
        public void ConditionsAreCopiedPastedAndCleared()
        {
            Run(() =>
            {
                frmSizingSelection fs = NewButterfly(NewProjectFile());
                Condition(fs, 1, "100", "100", "75", "60");
                // Copying condition 1 fills condition 2 with its values.
                Call(fs, "cmdCopyService1_Click", null, EventArgs.Empty);
                Assert.Equal("100", Text(fs, "txtFlowrate2"));
                Assert.Equal("75", Text(fs, "txtOutletPressure2"));

                ToolStripMenuItem mnuPaste = Get<ToolStripMenuItem>(fs, "PasteToCondition2");
                // The right click on SC1 sets up the context menu; closing it before the item
                // click keeps no menu open while the handler runs.
                Call(fs, "SC1_MouseDown_1", fs.SC1, new MouseEventArgs(MouseButtons.Right, 1, 2, 2, 0));
                Get<ContextMenuStrip>(fs, "cntMenu").Close();
                Call(fs, "cntMenu_ItemClicked", Get<ContextMenuStrip>(fs, "cntMenu"), new ToolStripItemClickedEventArgs(mnuPaste));
                // The paste item chosen after SC1's right click fills condition 3.
                Assert.Equal("100", Text(fs, "txtFlowrate3"));

                Call(fs, "SC3_MouseDown_1", fs.SC3, new MouseEventArgs(MouseButtons.Right, 1, 2, 2, 0));
                Get<ContextMenuStrip>(fs, "cntMenu").Close();
                Call(fs, "cntMenu_ItemClicked", Get<ContextMenuStrip>(fs, "cntMenu"), new ToolStripItemClickedEventArgs(Get<ToolStripMenuItem>(fs, "clearToolStripMenuItem")));
                // Clearing through SC3's menu empties condition 3 only, and condition 2 keeps its
                // copy.
                Assert.Equal("", Text(fs, "txtFlowrate3"));
                Assert.Equal("100", Text(fs, "txtFlowrate2"));

                fs.chkNoServiceConditions.Checked = true;
                // With "no service conditions" ticked, the inputs are disabled and the selection
                // check returns non-zero.
                Assert.False(Get<Control>(fs, "txtFlowrate1").Enabled);
                Assert.NotEqual(0, fs.ValidSizingSelection());
                fs.chkNoServiceConditions.Checked = false;
                // The check box is cleared first, then the clear button empties condition 1.
                Call(fs, "cmdClearServiceCond_Click", null, EventArgs.Empty);
                Assert.Equal("", Text(fs, "txtFlowrate1"));
                Stop();
            });
        }

        [Fact]
        public void OutOfLimitResultsAreFlaggedAndListed()
        {
            string[] sWarnings = null;
            Run(() =>
            {
                frmSizingSelection fs = NewButterfly(NewProjectFile());
                Condition(fs, 1, "100", "100", "75", "60");
                Condition(fs, 2, "1000", "100", "90", "60");
                Calculate(fs);
                // 1000 sqrt(0.9993 / 10) = 316 is above the rated 280, fully open.
                Assert.Equal(316, Grid(fs, 0, 1), 0);
                // The warning button becomes enabled once any result is out of its limit.
                Assert.True(Get<Control>(fs, "btnWarning").Enabled);
                DialogActions.Enqueue(frm =>
                {
                    DataTable dt = (DataTable)Get<DataGridView>(frm, "grdWarnings").DataSource;
                    // Column 1 of the warning table holds the texts; empty ones are dropped before
                    // the assertions.
                    sWarnings = dt.Rows.Cast<DataRow>().Select(r => r[1].ToString()).Where(s => s != "").ToArray();
                    frm.Close();
                });
                Call(fs, "btnWarning_Click", Get<Control>(fs, "btnWarning"), EventArgs.Empty);
                Stop();
            });
            Assert.Contains("Required Cv exceeds the rated Cv", sWarnings);
            Assert.Contains("Opening outside 10 - 80", sWarnings);
        }

        [Fact]
        public void BodyVelocityIsFlaggedAgainstTheLimitOfItsOwnCondition()
        {
            Run(() =>
            {
                frmSizingSelection fs = NewButterfly(NewProjectFile());
                // Condition 1 drops 10 psi at 800 gpm; condition 2 drops 80 psi at 300 gpm and so
                // cavitates.
                Condition(fs, 1, "800", "100", "90", "60");
                Condition(fs, 2, "300", "100", "20", "60");
                Calculate(fs);
                // Condition 2 cavitates (limit 30 ft/s), condition 1 does not (50 ft/s): painted
                // row by row, condition 1's body velocity of 36.3 ft/s stays unflagged.
                Assert.Equal("Cavitation", fs.grdSizing[7, 1].ToString());
                Assert.Equal(36.3, Grid(fs, 6, 0), 1);
                C1.Win.C1TrueDBGrid.Style style = null;
                // The cells are styled in grid order, velocities of both conditions first, so
                // whatever condition 2's cell leaves behind comes before the check on condition
                // 1's body velocity.
                foreach (int[] cell in new[] { new[] { 5, 0 }, new[] { 5, 1 }, new[] { 6, 0 } })
                {
                    style = new C1.Win.C1TrueDBGrid.Style();
                    Call(fs, "grdSizing_FetchCellStyle", fs.grdSizing, new C1.Win.C1TrueDBGrid.FetchCellStyleEventArgs(cell[0], cell[1], style));
                }
                // Only the style of the last cell, row 6 of condition 1, is checked: 36.3 ft/s is
                // under its 50 ft/s limit.
                Assert.NotEqual(System.Drawing.Color.Red, style.BackColor);
                Stop();
            });
        }

        [Fact]
        public void ActuatorLinkAfterTheLineItemSizingLinkShowsTheActuator()
        {
            Run(() =>
            {
                frmSizingSelection fs = NewButterfly(NewProjectFile());
                MDIMain objMain = clsObjectClass.objMDIMain;
                // The actuator link is clicked once before the sizing link is opened and once
                // after it; the second click must hide the sizing form.
                Call(objMain, "Act_llbl_LinkClicked_1", null, null);
                // Link 0 of page 1 is the line-item sizing link.
                C1.Win.C1Command.C1TopicLink lnkSizing = Get<C1.Win.C1Command.C1TopicBar>(objMain, "TopicBar").Pages[1].Links[0];
                Call(objMain, "TopicBar_LinkClick_1", null, new C1.Win.C1Command.C1TopicBarClickEventArgs(lnkSizing));
                Call(objMain, "Act_llbl_LinkClicked_1", null, null);
                Assert.False(fs.Visible);
                Assert.True(clsObjectClass.objfrmActuator.Visible);
                Stop();
            });
        }

        [Fact]
        public void MissingServiceDataGetsTheMessage()
        {
            Run(() =>
            {
                frmSizingSelection fs = NewButterfly(NewProjectFile());
                // Only the flow is entered, so Calculate must stop with the message and leave the
                // Cv cell empty.
                Type(fs, "txtFlowrate1", "100");
                Calculate(fs);
                Assert.Contains("Enter Missing Data For Service Condition", Messages);
                Assert.Equal("", fs.grdSizing[0, 0].ToString());
                // An outlet pressure above the inlet pressure gives no pressure drop, but the message.
                Condition(fs, 1, "100", "75", "100", "60");
                Assert.Contains("Inlet Pressure Should be greater than Outlet Pressure", Messages);
                Assert.Equal("", Text(fs, "txtPressureDrop1"));
                Stop();
            });
        }

        [Fact]
        public void KvChosenForASecondCalculateIsShownAndSaved()
        {
            string sPath = NewProjectFile();
            Run(() =>
            {
                frmSizingSelection fs = NewButterfly(sPath);
                Condition(fs, 1, "100", "100", "75", "60");
                Calculate(fs);
                // Index 1 of the Cv/Kv list selects Kv, and the results show after a second
                // Calculate.
                Get<ComboBox>(fs, "cboCvKv").SelectedIndex = 1;
                Calculate(fs);
                // Kv = 0.865 Cv = 0.865 x 19.99 = 17.29; the other results stay.
                Assert.Equal(17.29, Grid(fs, 0, 0), 1);
                Assert.InRange(Grid(fs, 2, 0), 10, 80);
                Call(clsObjectClass.objMDIMain, "save_Project_Info_ToolStripMenuItem_Click", null, EventArgs.Empty);
                // Back to Cv: the values and their label.
                Get<ComboBox>(fs, "cboCvKv").SelectedIndex = 0;
                // Returning to index 0 without saving restores both the label and the Cv value.
                Calculate(fs);
                Assert.Equal("Rated Cv", Text(fs, "lblRatedCV"));
                Assert.Equal(19.99, Grid(fs, 0, 0), 1);
                Stop();
            });
            DataTable dt = new clsCommon().FillDataTable("SELECT IsCvKv, TravelSC1 FROM SERVICECONDITION", "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + sPath + ";");
            // The row saved while Kv was shown holds IsCvKv false and a filled travel for
            // condition 1.
            Assert.False(Convert.ToBoolean(dt.Rows[0]["IsCvKv"]));
            Assert.NotEqual(DBNull.Value, dt.Rows[0]["TravelSC1"]);
        }

        [Fact]
        public void BallItemMaterialPage_ShowsTheSeatOfTheSizingPage()
        {
            Run(() =>
            {
                MDIMain objMain = Start(NewProjectFile());
                Call(objMain, "ballValveToolStripMenuItem_Click", null, EventArgs.Empty);
                // Only the series is chosen; the seat is then read from the material form opened
                // through the topic bar.
                clsObjectClass.objfrmSizingSelection.cboValveSeries.SelectedValue = 105;
                // The Material link of the main window's topic bar.
                Call(objMain, "TopicBar_LinkClick_1", null, new C1TopicBarClickEventArgs(Get<C1TopicBar>(objMain, "TopicBar").Pages[1].Links[3]));
                Assert.Equal("PTFE", Text(clsObjectClass.objfrmMaterial, "cboSeatMaterial"));
                Stop();
            });
        }

        [Fact]
        public void BallValveLiquidSizingUsesItsSeries()
        {
            Run(() =>
            {
                Start(NewProjectFile());
                Call(clsObjectClass.objMDIMain, "ballValveToolStripMenuItem_Click", null, EventArgs.Empty);
                frmSizingSelection fs = clsObjectClass.objfrmSizingSelection;
                fs.cboValveSeries.SelectedValue = 105;
                fs.cboValveSize.SelectedValue = 103;
                // 100 to 80 psig is a 20 psi drop at 70 deg F: 50 sqrt(0.998 / 20) = 11.2.
                Condition(fs, 1, "50", "100", "80", "70");
                Get<ComboBox>(fs, "cboPipeInSize").SelectedValue = 103;
                Call(fs, "btnCalculate_Click", fs.btnCalculate, EventArgs.Empty);
                // The 7000S 2" (rated Cv 170) curves: Cv 11.2 is 6.6 % of 170, 25.9 % open
                // (4.5 % at 20, 8 % at 30), and FL 0.87 there (0.89 at 20, 0.86 at 30).
                Assert.Equal(25.9, Grid(fs, 2, 0), 1);
                // FL is interpolated at the same opening: 0.89 - 0.03 x 0.59 = 0.872, which
                // compares as 0.87 at two decimals.
                Assert.Equal(0.87, Grid(fs, 4, 0), 2);
                Stop();
            });
        }
    }
}
