/*
 * Starts the editor: prepares a preferences directory, initializes the library, then runs the main
 * form, and stops early if the directory step is cancelled or initialization throws.
 */
using System;
using System.Windows.Forms;

namespace MechEditor {
	static class Program {
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() {
			// Both calls must run before any window is created.
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);

			if (libmech.net.PrefsDlg.InitPrefsDirectory() == DialogResult.Cancel) {
				return;
			}

			try {
				libmech.net.LibmechHelper.Init();
			} catch (Exception ex) {
				MessageBox.Show(ex.Message, "Error Initializing");
				return;
			}

			Application.Run(new MechEditorForm());
		}
	}
}
