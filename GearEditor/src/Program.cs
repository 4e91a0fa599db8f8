using libmech.net;
using System;
using System.Windows.Forms;

namespace GearEditor
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Runs before the main dialog so the library is set up before any gear data is loaded.
            LibmechHelper.Init();

            Application.Run(new GearEditorDialog());
        }
    }
}
