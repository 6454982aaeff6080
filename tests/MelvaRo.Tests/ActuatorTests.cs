/*
 * Drives the actuator, accessories and material screens through their own handlers. It checks the
 * sized values they show, what a save and reopen brings back, and what the project file holds
 * afterwards. Each test runs its body inside Run and ends it with Stop. StartWithValve opens a
 * project and fills the sizing screen first, so the actuator screen opens on a chosen valve with a
 * shut-off pressure. Screens are reached through the shared form references in clsObjectClass.
 * Prompts are answered ahead of time by queuing actions before the call that raises them.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using melvoLin;
using C1.Win.C1Command;
using MelvaRo.Classes;
using MelvaRo.Forms;
using Xunit;
using static MelvaRo.Tests.ProgramFixture;

namespace MelvaRo.Tests
{
    /// <summary>
    /// The actuator, accessories and material screens of a 4" series 230 butterfly valve (brand
    /// Calrivan) with a 150 psig shut-off, driven through the screens' own handlers.
    /// </summary>
    public class ActuatorTests
    {
        /// <summary>A user's pick: Mono raises SelectionChangeCommitted before the index changes.</summary>
        static void Pick(object frm, string sCombo, object value)
        {
            // Raising the committed event before setting SelectedValue reproduces Mono's order, so
            // the screen's handler runs while the combo still holds its old index.
            ComboBox cbo = Get<ComboBox>(frm, sCombo);
            typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(cbo, new object[] { EventArgs.Empty });
            cbo.SelectedValue = value;
        }

        /// <summary>
        /// Returns each item's displayed text as GetItemText gives it through the combo's
        /// DisplayMember, so list contents can be compared as plain strings.
        /// </summary>
        static string[] Items(object frm, string sCombo)
        {
            ComboBox cbo = Get<ComboBox>(frm, sCombo);
            return cbo.Items.Cast<object>().Select(o => cbo.GetItemText(o)).ToArray();
        }

        /// <summary>A new project with the valve chosen on the sizing screen.</summary>
        static MDIMain StartWithValve(string sPath)
        {
            // The menu handler adds a butterfly valve item to the opened project, and its sizing
            // screen is then taken from clsObjectClass.
            MDIMain objMain = Start(sPath);
            Call(objMain, "butterflyValveToolStripMenuItem_Click", null, EventArgs.Empty);
            frmSizingSelection fs = clsObjectClass.objfrmSizingSelection;
            fs.cboCalrivanValveSeries.SelectedValue = 230;
            fs.cboCalrivanValveSize.SelectedValue = 105;
            // 150 psig is the shut-off from which these tests get their 750 lbs-in valve torque.
            Type(fs, "txtShutOffPress", "150");
            return objMain;
        }

        /// <summary>The Actuator link of the main window's configuration panel.</summary>
        static frmActuator ShowActuator(MDIMain objMain)
        {
            // The link handler is called with null sender and arguments. The form returned is
            // whatever clsObjectClass holds after the call.
            Call(objMain, "Act_llbl_LinkClicked_1", null, null);
            return clsObjectClass.objfrmActuator;
        }

        /// <summary>The Material link of the main window's topic bar.</summary>
        static void ShowMaterial(MDIMain objMain)
        {
            // Pages[1].Links[3] is the Material link. On the same page, other tests reach factory
            // notes at Links[4] and item information at Links[5].
            Call(objMain, "TopicBar_LinkClick_1", null, new C1TopicBarClickEventArgs(Get<C1TopicBar>(objMain, "TopicBar").Pages[1].Links[3]));
        }

        [Fact]
        public void RackAndPinionSpringReturn_IsSized_AndComesBackWithAccessoryAndMaterial()
        {
            string sPath = NewProjectFile();
            Run(() =>
            {
                MDIMain objMain = StartWithValve(sPath);
                frmActuator fa = ShowActuator(objMain);
                // 4" PTFE seat at 150 psig: 600 lbs-in in the table, times 1.25 for series 230.
                Assert.Equal("750", Text(fa, "txtValveTorque"));
                // The torque to meet starts equal to the valve torque because the safety factor
                // starts at 1.
                Assert.Equal("750", Text(fa, "txtTorque"));

                Pick(fa, "cboActuatorType", 106);
                Pick(fa, "cboFailPosition", 102);
                Type(fa, "txtSafetyFactor", "1.5");
                // 750 times the safety factor 1.5 gives 1125.
                Assert.Equal("1125", Text(fa, "txtTorqueWithSafetyFactor"));
                Assert.Equal("RP-160", Text(fa, "cboActuatorSize"));
                Assert.Equal("4", Text(fa, "cboNoOfSpring"));
                // In Nm, from the lbs-in figures: 750 is 85, 1125 is 127, the 164 of BTC is 19,
                // and the actuator's 4768 and 1232 are 539 and 139.
                Pick(fa, "cboActTorqueUnit", 102);
                // Each field is compared in the order of the names. With 1 lbs-in about 0.113 Nm,
                // 1125 × 0.113 is 127.1, shown as 127.
                Assert.Equal(new[] { "85", "127", "19", "539", "139" }, new[] { "txtTorque", "txtTorqueWithSafetyFactor",
                    "txtRPBTCReqTorqueWithSF", "txtRPBTOAvailActTorque", "txtRPETCAvailActTorque" }.Select(c => Text(fa, c)));
                // An accessory and a stem material are picked so that both can be checked after
                // the project is saved and reopened.
                Call(objMain, "acc_llbl_LinkClicked_1", null, null);
                Pick(clsObjectClass.objfrmAccessories, "cboMfgandModel_Pstnr", 104);
                ShowMaterial(objMain);
                Pick(clsObjectClass.objfrmMaterial, "cboCalrivanStemMaterial", 119);

                // After the save, Start reopens the same file and the first item is selected.
                // Every value checked below therefore comes from the database, not from the
                // screens filled above.
                Call(objMain, "save_Project_Info_ToolStripMenuItem_Click", null, EventArgs.Empty);
                objMain = Start(sPath);
                objMain.tvw_ProjInfo.SelectedNode = objMain.tvw_ProjInfo.Nodes[0].Nodes[0];
                fa = ShowActuator(objMain);
                Assert.Equal("Series 230", Text(fa, "txtValveSeries"));
                Assert.Equal(106, Convert.ToInt32(Get<ComboBox>(fa, "cboActuatorType").SelectedValue));
                Assert.Equal("Close", Text(fa, "cboFailPosition"));
                // The application factor is never picked in this test; Clean liquid is what comes
                // back for it.
                Assert.Equal("Clean liquid", Text(fa, "cboApplicationFactor"));
                Assert.Equal("1.5", Text(fa, "txtSafetyFactor"));
                Assert.Equal("RP-160", Text(fa, "cboActuatorSize"));
                Call(objMain, "acc_llbl_LinkClicked_1", null, null);
                Assert.Equal("PA-20 pneumatic positioner", Text(clsObjectClass.objfrmAccessories, "cboMfgandModel_Pstnr"));
                ShowMaterial(objMain);
                Assert.Equal("Nitronic 50 (NACE)", Text(clsObjectClass.objfrmMaterial, "cboCalrivanStemMaterial"));
                // No message is expected across sizing, save and reopen.
                Assert.Empty(Messages);
                Stop();
            });
        }

        [Fact]
        public void RackAndPinion_FollowsANewShutOffPressure()
        {
            Run(() =>
            {
                MDIMain objMain = StartWithValve(NewProjectFile());
                frmSizingSelection fs = clsObjectClass.objfrmSizingSelection;
                // The size is changed and the shut-off lowered to 100, so this item is first sized
                // at 100 psig, where RP-160 needs five springs.
                fs.cboCalrivanValveSize.SelectedValue = 107;
                Type(fs, "txtShutOffPress", "100");
                frmActuator fa = ShowActuator(objMain);
                Pick(fa, "cboActuatorType", 106);
                Pick(fa, "cboFailPosition", 102);
                Assert.Equal("RP-160", Text(fa, "cboActuatorSize"));
                Assert.Equal("5", Text(fa, "cboNoOfSpring"));

                // A new shut-off pressure resets the type; chosen again, it is sized for 2080
                // lbs-in (end to close 0.9 of it), which RP-160's 1540 to close does not meet.
                Call(objMain, "ss_llbl_LinkClicked_1", null, null);
                Type(fs, "txtShutOffPress", "250");
                fa = ShowActuator(objMain);
                Pick(fa, "cboActuatorType", 106);
                Pick(fa, "cboFailPosition", 102);
                // 2080 × 0.9 is 1872, the end-to-close torque required. RP-160's 1540 falls short,
                // so RP-250 with 4 springs is chosen.
                Assert.Equal(new[] { "2080", "2080", "1872", "RP-250", "4" }, new[] { "txtValveTorque", "txtRPBTOReqTorqueWithSF",
                    "txtRPETCReqTorqueWithSF", "cboActuatorSize", "cboNoOfSpring" }.Select(c => Text(fa, c)));

                // At 40 psig, the first listed supply, the air torques are RP-250's 40 psig ones.
                Type(fa, "txtAvailableAirSupply", "40");
                // Size and spring count stay the same; only the available air torques change with
                // the supply.
                Assert.Equal(new[] { "RP-250", "4", "6520", "3500" }, new[] { "cboActuatorSize", "cboNoOfSpring",
                    "txtRPBTOAvailActTorque", "txtRPETOAvailActTorque" }.Select(c => Text(fa, c)));
                Stop();
            });
        }

        [Fact]
        public void Electric_IsSizedByOutputTorque_InBothUnits()
        {
            Run(() =>
            {
                // With the safety factor still 1, the torque to meet is the 750 lbs-in valve
                // torque, and EQ-04's 900 covers it.
                frmActuator fa = ShowActuator(StartWithValve(NewProjectFile()));
                Pick(fa, "cboActuatorType", 104);
                Assert.Equal("EQ-04", Text(fa, "cboActuatorSize"));
                Assert.Equal("900", Text(fa, "txtAvailableActTorque"));

                Pick(fa, "cboActTorqueUnit", 102);
                // In Nm: 750 lbs-in is 85 Nm, 900 lbs-in 102 Nm.
                Assert.Equal("85", Text(fa, "txtValveTorque"));
                // The torque with safety factor equals the valve torque because the factor is
                // still 1.
                Assert.Equal("85", Text(fa, "txtTorqueWithSafetyFactor"));
                Assert.Equal("102", Text(fa, "txtAvailableActTorque"));
                Stop();
            });
        }

        [Fact]
        public void NmFirst_TypeIsSizedWithTheAirSupplyInBar()
        {
            Run(() =>
            {
                MDIMain objMain = StartWithValve(NewProjectFile());
                frmActuator fa = ShowActuator(objMain);
                // The unit is changed before any type is chosen, so sizing runs in Nm from the
                // start and the air supply unit shows bar g.
                Pick(fa, "cboActTorqueUnit", 102);
                Pick(fa, "cboActuatorType", 106);
                Assert.Equal("bar g", Text(fa, "cboMinAirSupplyUom"));
                Assert.Equal("RP-160", Text(fa, "cboActuatorSize"));
                Assert.Equal("199", Text(fa, "txtRPBTOAvailActTorque"));
                Type(fa, "txtSafetyFactor", "1.5");
                // 750 lbs-in × 1.5 = 1125 lbs-in, which is 127 Nm: the same figure the lbs-in path
                // gives after conversion.
                Assert.Equal("127", Text(fa, "txtTorqueWithSafetyFactor"));
                Assert.Empty(Messages);

                // Series 230's MAST is held in Nm (700 for 4"): a new shut-off keeps it 700 Nm,
                // which is 6196 lbs-in.
                Call(objMain, "ss_llbl_LinkClicked_1", null, null);
                Type(clsObjectClass.objfrmSizingSelection, "txtShutOffPress", "100");
                ShowActuator(objMain);
                Assert.Equal("700", Text(fa, "txtMast"));
                // Switching back to lbs-in: 700 / 0.112985 = 6195.5, shown as 6196.
                Pick(fa, "cboActTorqueUnit", 101);
                Assert.Equal("6196", Text(fa, "txtMast"));
                Stop();
            });
        }

        [Fact]
        public void NmDoubleActing_UnderACommaLocale_IsSizedAsUnderAPoint()
        {
            Run(() =>
            {
                frmActuator fa = ShowActuator(StartWithValve(NewProjectFile()));
                Pick(fa, "cboActTorqueUnit", 102);
                // The bar brackets (2.8 ... 8.3) read as 28 ... 83 under a comma locale.
                System.Globalization.CultureInfo ci = System.Threading.Thread.CurrentThread.CurrentCulture;
                // The culture is swapped only around the type pick, where the bar brackets are
                // read. It is restored before the assertions, so the shown numbers are compared
                // under the test's own culture.
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
                Pick(fa, "cboActuatorType", 105);
                System.Threading.Thread.CurrentThread.CurrentCulture = ci;
                Assert.Equal(new[] { "RP-100", "169" }, new[] { "cboActuatorSize", "txtAvailableActTorque" }.Select(c => Text(fa, c)));
                Stop();
            });
        }

        [Fact]
        public void ScotchYoke_SupplyAboveMop_IsReducedToMop()
        {
            Run(() =>
            {
                frmActuator fa = ShowActuator(StartWithValve(NewProjectFile()));
                // After this pick the Scotch yoke panel shows in place of the rack and pinion
                // panel, as the visibility checks below confirm.
                Pick(fa, "cboActuatorType", 107);
                Assert.Equal("45E1-2.5-SR0-DA", Text(fa, "cboActuatorSize"));
                Assert.Equal("97.4", Text(fa, "lbl_MOP"));
                Assert.True(Get<Panel>(fa, "pnlScotchYoke").Visible);
                Assert.False(Get<Panel>(fa, "pnlRPActuator").Visible);
                // Series 230 has no dynamic torque to enter.
                Assert.Empty(Messages);

                string sTitle = null;
                // The action is queued before typing because the MOP dialog opens during the Type
                // call. It records the dialog's title and submits the reduce-pressure choice.
                DialogActions.Enqueue(frm =>
                {
                    sTitle = frm.Text;
                    clsObjectClass.objfrmExceedingMOP.RbtnReducePr.Checked = true;
                    clsObjectClass.objfrmExceedingMOP.BtnSubmit.PerformClick();
                });
                Type(fa, "txtAvailableAirSupply", "100");
                Assert.Equal("Supply Pressure Exceeds Actuator MOP", sTitle);
                // 100 psig is above the 97.4 MOP, so the supply is cut back to 97.4.
                Assert.Equal("97.4", Text(fa, "txtAvailableAirSupply"));

                // In bar g the 97.4 psig MOP is 6.7: 7 bar g exceeds it.
                Get<ComboBox>(fa, "cboMinAirSupplyUom").SelectedValue = "bar g";
                // sTitle is reset so that the next assertion proves a second dialog appeared.
                sTitle = null;
                DialogActions.Enqueue(frm =>
                {
                    sTitle = frm.Text;
                    clsObjectClass.objfrmExceedingMOP.RbtnReducePr.Checked = true;
                    clsObjectClass.objfrmExceedingMOP.BtnSubmit.PerformClick();
                });
                // 7 bar g is above 97.4 / 14.5038 = 6.7 bar g, so the supply is reduced to 6.7.
                Type(fa, "txtAvailableAirSupply", "7");
                Assert.Equal("Supply Pressure Exceeds Actuator MOP", sTitle);
                Assert.Equal("6.7", Text(fa, "txtAvailableAirSupply"));
                Stop();
            });
        }

        [Fact]
        public void SafetyFactor_AboveTwo_IsRefused()
        {
            Run(() =>
            {
                frmActuator fa = ShowActuator(StartWithValve(NewProjectFile()));
                // Earlier messages are cleared so the Contains below can match only the refusal.
                Messages.Clear();
                Type(fa, "txtSafetyFactor", "2.5");
                Assert.Contains("Safety Factor should be between 1 and 2", Messages);
                // After the refusal the factor falls back to 1, and the torque with safety factor
                // stays 750 × 1.
                Assert.Equal("1", Text(fa, "txtSafetyFactor"));
                Assert.Equal("750", Text(fa, "txtTorqueWithSafetyFactor"));
                Stop();
            });
        }

        [Fact]
        public void Accessories_FollowThePositionerModel()
        {
            Run(() =>
            {
                MDIMain objMain = StartWithValve(NewProjectFile());
                // The type is picked before the accessories screen opens; with it, the first
                // accessory tab is enabled and the second is not.
                Pick(ShowActuator(objMain), "cboActuatorType", 106);
                Call(objMain, "acc_llbl_LinkClicked_1", null, null);
                frmAccessories fc = clsObjectClass.objfrmAccessories;
                TabControl tab = Get<TabControl>(fc, "tabAccessory");
                Assert.True(tab.TabPages[0].Enabled);
                Assert.False(tab.TabPages[1].Enabled);

                // Positioner 104 narrows its type list to one entry and its enclosure list to two,
                // and sets the position indicator model to match.
                Pick(fc, "cboMfgandModel_Pstnr", 104);
                Assert.Single(Items(fc, "cboType_Pstnr"));
                Assert.Equal(2, Items(fc, "cboEnclosure_Pstnr").Length);
                Assert.Equal("PT-4 position transmitter", Text(fc, "cboMfgandModel_PosInd"));

                // "Other" asks for the model's name; the page is not left while it is blank.
                Pick(fc, "cboMfgandModel_Pstnr", 100);
                Assert.True(Get<TextBox>(fc, "txtMfgandModel_Pstnr").Visible);
                Messages.Clear();
                // Selecting tab 1 while the Other name is blank is refused: the message is shown
                // and the index goes back to 0.
                tab.SelectedIndex = 1;
                Assert.Contains(" Please Enter Values in blank fields.", Messages);
                Assert.Equal(0, tab.SelectedIndex);

                // An option that depends on the positioner's certification is filtered on it.
                ValveConfigStore.Instance().EnclosureID_Pstnr = 102;
                ValveConfigStore.Instance().CertificationID_Pstnr = 101;
                // GetEffAttributeValue is called with the attribute name and the accessory suffix,
                // and gives back the positioner certification set on the store.
                Assert.Equal("101", Call(fc, "GetEffAttributeValue", "CertificationID", "Pstnr"));
                Stop();
            });
        }

        [Fact]
        public void Material_ListsAndOrderCodeFollowTemperature_AndNace()
        {
            Run(() =>
            {
                MDIMain objMain = StartWithValve(NewProjectFile());
                frmSizingSelection fs = clsObjectClass.objfrmSizingSelection;
                ShowMaterial(objMain);
                frmMaterial fm = clsObjectClass.objfrmMaterial;
                // The order code ends with the material code, which is S1 at the starting
                // temperature.
                Assert.Equal("Series 230-4\"-Class 300-WCB-Wafer-S1", Text(fs, "txtCalrivanCode"));
                Assert.Equal(new[] { "17-4PH H1150", "Nitronic 50 (NACE)", "316 SS", "Other" }, Items(fm, "cboCalrivanStemMaterial"));
                Assert.Equal(new[] { "PTFE", "PEEK", "Stellite", "Other" }, Items(fm, "cboCalrivanSeatMaterial"));

                // At 700 °F only the materials rated that hot stay.
                Type(fs, "txtMaxDesignTemperature", "700");
                // The material screen is opened again after the temperature change, and its lists
                // now hold only the materials rated to 700 °F.
                ShowMaterial(objMain);
                Assert.Equal(new[] { "Nitronic 50 (NACE)", "316 SS", "Other" }, Items(fm, "cboCalrivanStemMaterial"));
                Assert.Equal(new[] { "Graphite", "Other" }, Items(fm, "cboCalrivanSteamPacking"));
                Assert.Equal(new[] { "Stellite", "Other" }, Items(fm, "cboCalrivanSeatMaterial"));

                // The material code (the order code's last part) is one of them: S1 is rated to
                // 450 °F only, so the code becomes H1.
                Assert.Equal("Series 230-4\"-Class 300-WCB-Wafer-H1", Text(fs, "txtCalrivanCode"));

                // NACE: once it is chosen, the next change of the valve sends the chosen materials
                // to "Other" for the user to name.
                Get<ComboBox>(fs, "cboCalrivanNaceCompliance").SelectedValue = 101;
                Get<ComboBox>(fs, "cboCalrivanFireSafeValve").SelectedValue = 101;
                // All four material combos have changed to Other after the fire-safe change that
                // follows the NACE choice.
                foreach (string sCombo in new[] { "cboCalrivanStemMaterial", "cboCalrivanDiscMaterial", "cboCalrivanSeatMaterial", "cboCalrivanSteamPacking" })
                    Assert.Equal("Other", Text(fm, sCombo));
                Stop();
            });
        }

        [Fact]
        public void BallItem_TakesItsMcuAndShutOff_AndLooksUpItsValveTorque()
        {
            Run(() =>
            {
                MDIMain objMain = Start(NewProjectFile());
                // A ball valve item is set through cboValveSeries and cboValveSize, not through
                // the Calrivan combos used for butterfly items.
                Call(objMain, "ballValveToolStripMenuItem_Click", null, EventArgs.Empty);
                frmSizingSelection fs = clsObjectClass.objfrmSizingSelection;
                fs.cboValveSeries.SelectedValue = 105;
                fs.cboValveSize.SelectedValue = 103;
                Type(fs, "txtShutOffPress", "150");
                // Messages are cleared here so the empty check covers only the opening of the
                // actuator screen.
                Messages.Clear();
                frmActuator fa = ShowActuator(objMain);
                Assert.Empty(Messages);
                Assert.Equal("Direct mount", Text(fa, "cboActMcu"));
                Assert.Equal("150", Text(fa, "txtShutOfPressure"));
                // 7000S 2" (class A, full port) at 150 psig, and its MAST.
                Assert.Equal("480", Text(fa, "txtValveTorque"));
                Assert.Equal("2000", Text(fa, "txtMast"));
                Stop();
            });
        }

        /// <summary>Saves #1 with a rack and pinion actuator at Equipment Location Outdoor, then a new ball item #2.</summary>
        static void SaveActuatorItemAndABallItem(string sPath)
        {
            // Item #1 gets an actuator type and Equipment Location 102, read back as Outdoor, and
            // is saved. A ball valve item is then added and saved as #2.
            MDIMain objMain = StartWithValve(sPath);
            Pick(ShowActuator(objMain), "cboActuatorType", 106);
            Call(objMain, "TopicBar_LinkClick_1", null, new C1TopicBarClickEventArgs(Get<C1TopicBar>(objMain, "TopicBar").Pages[1].Links[5]));
            clsObjectClass.objfrmItemInfo.cboEquipmentLocation.SelectedValue = 102;
            Call(objMain, "save_Project_Info_ToolStripMenuItem_Click", null, EventArgs.Empty);
            Call(objMain, "ballValveToolStripMenuItem_Click", null, EventArgs.Empty);
            Call(objMain, "save_Project_Info_ToolStripMenuItem_Click", null, EventArgs.Empty);
        }

        [Fact]
        public void ReopenedItemSavedAgain_KeepsActuatorAndLocation_AndANewItemHasNoActuator()
        {
            string sPath = NewProjectFile();
            Run(() =>
            {
                SaveActuatorItemAndABallItem(sPath);
                // Reopened, #1 is saved as a revision without a visit to its pages.
                MDIMain objMain = Start(sPath);
                Assert.Equal("Outdoor", clsObjectClass.objfrmItemInfo.cboEquipmentLocation.Text);
                // Setting the changed flag makes the save ask the question that the queued action
                // answers: Save as Revision ticked, then Yes.
                ValveConfigStore.Instance().IsItemInfoValueChanged = true;
                MessageActions.Enqueue(box => { Find<CheckBox>(box, "Save as Revision").Checked = true; Find<Button>(box, "Yes").PerformClick(); });
                Call(objMain, "save_Project_Info_ToolStripMenuItem_Click", null, EventArgs.Empty);
                Stop();
            });
            // These checks run after Run returns and read the project file directly; Value
            // converts each single-value query to long.
            string sConn = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + sPath + ";";
            Func<string, long> Value = sSql => Convert.ToInt64(new clsCommon().GetQueryValue(sSql, sConn));
            // Revision 1 of item 1 must carry the actuator service, valve size and equipment
            // location of revision 0, although none of its screens was opened.
            Assert.Equal(new long[] { 101, 105, 102 }, new[] { Value("SELECT ActService FROM Actuator WHERE LineItemID = 1 AND Revision = 1"),
                Value("SELECT ActValveSize FROM Actuator WHERE LineItemID = 1 AND Revision = 1"), Value("SELECT EquipmentLocation FROM ItemInfo WHERE LineItemID = 1 AND Revision = 1") });
            // Item 2 was never given an actuator, so both of its columns read 0.
            Assert.Equal(new long[] { 0, 0 }, new[] { Value("SELECT ActService FROM Actuator WHERE LineItemID = 2"), Value("SELECT ActValveSize FROM Actuator WHERE LineItemID = 2") });
        }

        [Fact]
        public void BackToTheItemWithActuator_FromAnother_ShowsNoMastMessage()
        {
            string sPath = NewProjectFile();
            Run(() =>
            {
                SaveActuatorItemAndABallItem(sPath);
                MDIMain objMain = Start(sPath);
                // Selecting item 2 and then item 1 reloads item 1's actuator data, and that switch
                // must not show the MAST warning.
                objMain.tvw_ProjInfo.SelectedNode = objMain.tvw_ProjInfo.Nodes[0].Nodes[1];
                objMain.tvw_ProjInfo.SelectedNode = objMain.tvw_ProjInfo.Nodes[0].Nodes[0];
                Assert.DoesNotContain(Messages, m => m.StartsWith("MAST value is less"));
                Stop();
            });
        }

        [Fact]
        public void Electric_SizeComesBackAfterReopening()
        {
            string sPath = NewProjectFile();
            Run(() =>
            {
                MDIMain objMain = StartWithValve(sPath);
                frmSizingSelection fs = clsObjectClass.objfrmSizingSelection;
                // Two flow cases are typed so the calculation has data. Each array holds case
                // number, flow and outlet pressure; inlet is 100 psig and temperature 70 °F.
                foreach (string[] c in new[] { new[] { "1", "500", "75" }, new[] { "2", "300", "60" } })
                {
                    Type(fs, "txtFlowrate" + c[0], c[1]);
                    Type(fs, "txtInletPressure" + c[0], "100");
                    Type(fs, "txtOutletPressure" + c[0], c[2]);
                    Type(fs, "txtTemperature" + c[0], "70");
                }
                Get<ComboBox>(fs, "cboPipeInSize").SelectedValue = 105;
                Call(fs, "btnCalculate_Click", fs.btnCalculate, EventArgs.Empty);
                frmActuator fa = ShowActuator(objMain);
                Type(fa, "txtSafetyFactor", "1.5");
                Pick(fa, "cboActuatorType", 104);
                // 1125 lbs-in wants the 1800 of EQ-08.
                Assert.Equal("EQ-08", Text(fa, "cboActuatorSize"));
                Call(objMain, "save_Project_Info_ToolStripMenuItem_Click", null, EventArgs.Empty);
                objMain = Start(sPath);
                // The first item is selected so that the actuator screen reopens on it; both the
                // electric torque combo and the size must come back.
                objMain.tvw_ProjInfo.SelectedNode = objMain.tvw_ProjInfo.Nodes[0].Nodes[0];
                fa = ShowActuator(objMain);
                Assert.Equal("1800", Text(fa, "cboActBAvlTorqueElec"));
                Assert.Equal("EQ-08", Text(fa, "cboActuatorSize"));
                Stop();
            });
        }
    }
}
