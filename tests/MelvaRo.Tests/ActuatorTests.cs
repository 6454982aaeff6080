using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using melvoLin;
using MelvaRo.Classes;
using MelvaRo.Forms;
using Xunit;
using static MelvaRo.Tests.ProgramFixture;

namespace MelvaRo.Tests
{
    public class ActuatorTests
    {
        static void Dump(StringBuilder sb, Control c, string indent)
        {
            foreach (Control ch in c.Controls)
            {
                string s = ch.Name + " [" + ch.GetType().Name + "] text='" + ch.Text + "'";
                ComboBox cb = ch as ComboBox;
                if (cb != null) s += " items=" + cb.Items.Count + " sel=" + cb.SelectedIndex + " val=" + cb.SelectedValue;
                sb.AppendLine(indent + s);
                Dump(sb, ch, indent + "  ");
            }
        }

        [Fact]
        public void ExploreForms()
        {
            StringBuilder sb = new StringBuilder();
            Run(() =>
            {
                foreach (Func<Form> f in new Func<Form>[] { () => new frmActuator(), () => new frmAccessories(), () => new frmMaterial(), () => new frmExceedingMOP(), () => new Accessories() })
                {
                    try { Form frm = f(); sb.AppendLine(frm.Name + " ok " + frm.Controls.Count); frm.Dispose(); }
                    catch (Exception ex) { sb.AppendLine("FAIL " + ex); }
                }
            });
            File.WriteAllText("/tmp/actuator/forms.txt", sb.ToString());
        }

        [Fact]
        public void Explore()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
            Run(() =>
            {
                string sPath = NewProjectFile();
                MDIMain objMain = Start(sPath);
                sb.AppendLine("MSG0: " + string.Join(" | ", Messages));
                ValveConfigStore st = ValveConfigStore.Instance();
                st.BrandID = 102; st.ValveSeriesID = 230; st.ValveSize = 105; st.SeatMaterialID = 101; st.PortTypeID = 0;
                st.TrimTypeID = 0; st.ServiceID = 101; st.RatingID = 101; st.McuID = 0; st.StemMaterialID = 118; st.CurrentLineItem = 1;
                clsObjectClass.objclmelvoLinVeriables.iValveSeriesId = 230;
                frmSizingSelection fs = clsObjectClass.objfrmSizingSelection;
                fs.txtShutOffPress.Text = "150";
                sb.AppendLine("inletunit items=" + fs.cboInletPressureUnit.Items.Count + " val=" + fs.cboInletPressureUnit.SelectedValue);
                Call(objMain, "Act_llbl_LinkClicked_1", null, null);
                sb.AppendLine("MSG1: " + string.Join(" | ", Messages));
                Dump(sb, clsObjectClass.objfrmActuator, "");
                Stop();
            });
            }
            catch (Exception ex) { sb.AppendLine("EX " + ex); }
            sb.AppendLine("END");
            File.WriteAllText("/tmp/actuator/explore.txt", sb.ToString());
        }
    }
}
