using System;
using System.Windows.Forms;
using melvoLin;
using MelvaRo.Classes;

// The tests drive the program's own (internal) forms and classes.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("MelvaRo.Tests")]

namespace MelvaRo
{
    static class Program
    {
        /// <summary>
        /// Starts the program: the global settings objects first (they hold the connection
        /// strings that MDIMain_Load reads), then the main window. A project path on the command
        /// line (a double-clicked .ssp) is opened instead of showing the start dialog.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            clmelvoLinVeriables.GetclmelvoLinVariablesInstance();
            clsObjectClass.clmelvoLinVeriables_Instance();

            if (args.Length > 0)
            {
                clsObjectClass.frmMain_Instance();
                clsObjectClass.objfrmmain.OpenProjectOnDoubleClick(args[0]);
            }

            clsObjectClass.objMDIMain = new MDIMain();
            // Exit on the start dialog closes the main window inside its Load; Mono's Run then
            // reaches the disposed window, and the program is to end as it would on Windows.
            try { Application.Run(clsObjectClass.objMDIMain); }
            catch (ObjectDisposedException) when (clsObjectClass.objMDIMain.IsDisposed) { }
        }
    }
}
