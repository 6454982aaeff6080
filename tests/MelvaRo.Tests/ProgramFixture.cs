using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using melvoLin;
using MelvaRo.Classes;
using MelvaRo.Forms;

// The program's windows and shared forms allow one test at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace MelvaRo.Tests
{
    /// <summary>
    /// Starts the program as Program.Main does with a project path on the command line, so the
    /// main window opens that project without the modal start dialog. All window work runs on one
    /// UI thread (Run). Message boxes are answered from Answers (OK when empty) and their texts
    /// are kept in Messages.
    /// </summary>
    public static class ProgramFixture
    {
        public static readonly Queue<DialogResult> Answers = new Queue<DialogResult>();
        public static readonly List<string> Messages = new List<string>();
        /// <summary>Done, in turn, to the other modal windows (start dialog, file dialogs, ...).</summary>
        public static readonly Queue<Action<Form>> DialogActions = new Queue<Action<Form>>();
        /// <summary>Done, in turn, to message boxes on their screen instead of an answer from Answers.</summary>
        public static readonly Queue<Action<Form>> MessageActions = new Queue<Action<Form>>();

        private static Control uiControl;
        private static Exception dialogError;
        private static DateTime dtModalSince = DateTime.MaxValue;

        /// <summary>Runs the action on the UI thread and passes its exception on.</summary>
        public static void Run(Action action)
        {
            if (uiControl == null)
            {
                ManualResetEvent ready = new ManualResetEvent(false);
                Thread ui = new Thread(() =>
                {
                    uiControl = new Control();
                    uiControl.CreateControl();
                    System.Windows.Forms.Timer answerer = new System.Windows.Forms.Timer { Interval = 50 };
                    answerer.Tick += (s, e) => AnswerDialogs();
                    answerer.Start();
                    ready.Set();
                    Application.Run();
                });
                // The test runner unloads its domain at the end: the message loop ends first.
                AppDomain.CurrentDomain.DomainUnload += (s, e) => uiControl.Invoke((MethodInvoker)Application.ExitThread);
                ui.IsBackground = true;
                ui.SetApartmentState(ApartmentState.STA);
                ui.Start();
                ready.WaitOne();
            }
            Exception error = null;
            dialogError = null;
            Answers.Clear();
            DialogActions.Clear();
            MessageActions.Clear();
            IAsyncResult done = uiControl.BeginInvoke((MethodInvoker)(() => { try { action(); } catch (Exception ex) { error = ex; } }));
            if (!done.AsyncWaitHandle.WaitOne(TimeSpan.FromMinutes(3))) throw new TimeoutException("The window work did not end.");
            error = error ?? dialogError;
            if (error == null) return;
            DialogActions.Clear();
            Answers.Clear();
            throw new Exception(error.Message, error);
        }

        private static void AnswerDialogs()
        {
            if (frmMsgBox.objMessageBox.Visible)
            {
                Label lblMessage = (Label)typeof(frmMsgBox).GetField("lblMessage", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                Messages.Add(lblMessage.Text);
                if (MessageActions.Count > 0)
                {
                    try { MessageActions.Dequeue()(frmMsgBox.objMessageBox); }
                    catch (Exception ex) { dialogError = dialogError ?? ex; frmMsgBox.objMessageBox.Close(); }
                    return;
                }
                frmMsgBox.msgBoxResult = Answers.Count > 0 ? Answers.Dequeue() : DialogResult.OK;
                frmMsgBox.objMessageBox.Close();
                return;
            }
            for (int i = Application.OpenForms.Count - 1; i >= 0; i--)
            {
                Form frm = Application.OpenForms[i];
                if (frm.Visible && frm.Modal)
                {
                    if (DialogActions.Count == 0)
                    {
                        // A window that the test did not expect is closed after a while, so no run hangs.
                        if (dtModalSince == DateTime.MaxValue) dtModalSince = DateTime.Now;
                        if (DateTime.Now - dtModalSince < TimeSpan.FromSeconds(20)) return;
                        dialogError = dialogError ?? new Exception("Unexpected window: " + frm.Text);
                        frm.Close();
                    }
                    else
                    {
                        Action<Form> action = DialogActions.Dequeue();
                        frm.BeginInvoke((MethodInvoker)(() =>
                        {
                            try { action(frm); }
                            catch (Exception ex) { dialogError = dialogError ?? ex; frm.Close(); }
                        }));
                    }
                    dtModalSince = DateTime.MaxValue;
                    return;
                }
            }
            dtModalSince = DateTime.MaxValue;
        }

        /// <summary>Types a file name into an open or save dialog and presses its button.</summary>
        public static void ChooseFile(Form frmFileDialog, string sPath)
        {
            foreach (Control ctl in AllControls(frmFileDialog))
                if (ctl is ComboBox && ((ComboBox)ctl).DropDownStyle == ComboBoxStyle.DropDown && ctl.GetType() == typeof(ComboBox))
                    ctl.Text = sPath;
            foreach (Control ctl in AllControls(frmFileDialog))
                if (ctl is Button && (ctl.Text.Contains("Save") || ctl.Text.Contains("Open")))
                {
                    ((Button)ctl).PerformClick();
                    return;
                }
        }

        /// <summary>The control of a window that shows the text, as a user finds it.</summary>
        public static T Find<T>(Control parent, string sText) where T : Control
        {
            foreach (Control ctl in AllControls(parent))
                if (ctl is T && ctl.Visible && ctl.Text == sText) return (T)ctl;
            throw new Exception("No '" + sText + "' on " + parent.Name);
        }

        private static IEnumerable<Control> AllControls(Control parent)
        {
            foreach (Control ctl in parent.Controls)
            {
                yield return ctl;
                foreach (Control child in AllControls(ctl))
                    yield return child;
            }
        }

        /// <summary>A new project file copied from the installed template.</summary>
        public static string NewProjectFile()
        {
            string sFolder = Path.Combine(Path.GetTempPath(), "MelvaRoTests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(sFolder);
            string sFile = Path.Combine(sFolder, "Plant.ssp");
            File.Copy(Path.Combine(Path.GetDirectoryName(typeof(ProgramFixture).Assembly.Location), "Database", "CalrivanTemplate.mdb"), sFile);
            return sFile;
        }

        /// <summary>No windows, and the shared stores and user files as in a new process (call inside Run).</summary>
        public static void NewProcess()
        {
            Stop();
            // As in a new process, the shared stores start from their first values.
            typeof(ValveConfigStore).GetField("objValveConfigStore", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            foreach (FieldInfo field in typeof(clmelvoLinVeriables).GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static))
                if (!field.IsLiteral && !field.IsInitOnly)
                    field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
            typeof(clmelvoLinVeriables).TypeInitializer?.Invoke(null, null);
            Messages.Clear();
            // MDIMain_Load copies these from the folder of the running executable, which here is
            // the test host's: the copies are made from the program's folder first.
            string sUserFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "CalrivanDefault");
            Directory.CreateDirectory(sUserFolder);
            foreach (string sFile in new[] { "Default.mdb", "CalrivanTemplate.mdb" })
                if (!File.Exists(Path.Combine(sUserFolder, sFile)))
                    File.Copy(Path.Combine(Path.GetDirectoryName(typeof(ProgramFixture).Assembly.Location), "Database", sFile), Path.Combine(sUserFolder, sFile));
        }

        /// <summary>
        /// Program.Main with the project path as its argument, or without one (the start dialog
        /// then opens: queue its DialogActions first). Call inside Run.
        /// </summary>
        public static MDIMain Start(string sProjectPath)
        {
            NewProcess();
            clmelvoLinVeriables.GetclmelvoLinVariablesInstance();
            clsObjectClass.clmelvoLinVeriables_Instance();
            clmelvoLinVeriables.objclmelvoLinVariables.bIsOpenExtProject = false;
            clmelvoLinVeriables.objclmelvoLinVariables.bIsCreateProject = false;
            clsObjectClass.frmMain_Instance();
            if (sProjectPath != null)
                clsObjectClass.objfrmmain.OpenProjectOnDoubleClick(sProjectPath);
            clsObjectClass.objMDIMain = new MDIMain();
            clsObjectClass.objMDIMain.WindowState = FormWindowState.Normal;
            clsObjectClass.objMDIMain.Show();
            Application.DoEvents();
            return clsObjectClass.objMDIMain;
        }

        /// <summary>Closes the main window and forgets the shared forms (call inside Run).</summary>
        public static void Stop()
        {
            if (clsObjectClass.objMDIMain != null)
                clsObjectClass.objMDIMain.Dispose();
            foreach (FieldInfo field in typeof(clsObjectClass).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                if (field.FieldType != typeof(clsCommon) && field.GetValue(null) is Form)
                    ((Form)field.GetValue(null)).Dispose();
                field.SetValue(null, null);
            }
            ValveConfigStore.Instance().GlobalDataSet.Tables.Clear();
            ValveConfigStore.Instance().CurrentFormName = string.Empty;
        }

        /// <summary>Calls a private member of the program, as its menus and links do.</summary>
        public static object Call(object target, string sMethod, params object[] args)
        {
            return target.GetType().GetMethod(sMethod, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }

        /// <summary>Types into a form's box and leaves it.</summary>
        public static void Type(object frm, string sBox, string sText)
        {
            TextBox txt = Get<TextBox>(frm, sBox);
            txt.Text = sText;
            MethodInfo leave = frm.GetType().GetMethod(sBox + "_Leave", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            if (leave != null) leave.Invoke(frm, new object[] { txt, EventArgs.Empty });
        }

        public static string Text(object frm, string sControl)
        {
            return Get<Control>(frm, sControl).Text;
        }

        /// <summary>A private control or field of a form.</summary>
        public static T Get<T>(object target, string sField)
        {
            return (T)target.GetType().GetField(sField, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }
    }
}
