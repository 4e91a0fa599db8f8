using System;
using System.Windows.Forms;

namespace ScenarioEditor
{
    static class Program
    {
        /// <summary>
        /// Starts as MechEditor does: the data folder first, then the library, then the window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            if (libmech.net.PrefsDlg.InitPrefsDirectory() == DialogResult.Cancel)
            {
                return;
            }

            try
            {
                libmech.net.LibmechHelper.Init();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error Initializing");
                return;
            }

            Application.Run(new ScenarioForm());
        }
    }
}
