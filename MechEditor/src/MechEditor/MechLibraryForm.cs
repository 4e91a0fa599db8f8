/*
 * Lets the user browse the mech library in a MechLibraryList and act on the selected entries. Open
 * needs exactly one selected entry and the editor's ConfirmDiscard. It loads the mech without a
 * path, so a later Save asks for one. Delete removes every selected entry, and Rescan creates the
 * library folder if missing and rereads it. Create Pack needs at least one selected entry and a
 * chosen file; it packs on a worker that reports to a status window.
 */
using System;
using System.IO;
using System.Windows.Forms;
using libmech.net;

namespace MechEditor
{
    /// <summary>
    /// Browses the mech library: open a mech in the editor, delete entries, rescan the library
    /// folder, or pack the selected entries.
    /// </summary>
    public class MechLibraryForm : Form
    {
        internal MechLibraryList libraryList = new MechLibraryList { Dock = DockStyle.Fill };
        private readonly MechEditorForm editorForm;

        public MechLibraryForm(MechEditorForm editorForm)
        {
            this.editorForm = editorForm;
            Text = "Mech Library";
            Width = 800;
            Height = 500;
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 32 };
            buttons.Controls.Add(MechEditorForm.Button("Open", (s, e) => OpenSelected()));
            buttons.Controls.Add(MechEditorForm.Button("Delete", (s, e) => DeleteSelected()));
            // CreateDirectory does nothing if the folder exists, so Refresh has a folder to read
            // either way.
            buttons.Controls.Add(MechEditorForm.Button("Rescan", (s, e) => { Directory.CreateDirectory(MechLibrary.MasterList.MechPath); MechLibrary.MasterList.Refresh(); libraryList.SetList(); }));
            buttons.Controls.Add(MechEditorForm.Button("Create Pack...", createPack_Click));
            Controls.Add(libraryList);
            Controls.Add(buttons);
        }

        internal void OpenSelected()
        {
            // With zero or several entries selected nothing happens, and ConfirmDiscard is not
            // even asked.
            if (libraryList.SelectedEntries.Count == 1 && editorForm.ConfirmDiscard())
                editorForm.SetMech(MechLibrary.MasterList.GetMech(libraryList.SelectedEntries[0]), null);
        }

        internal void DeleteSelected()
        {
            // Deletes each selected entry, then rebuilds the list once after all of them.
            foreach (MechLibraryEntry entry in libraryList.SelectedEntries)
                MechLibrary.MasterList.DeleteMech(entry);
            libraryList.SetList();
        }

        private void createPack_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog { Filter = "Mech packs (*.zip)|*.zip" };
            // The selection is checked first, so with nothing selected no save dialog appears.
            if (libraryList.SelectedEntries.Count > 0 && dlg.ShowDialog() == DialogResult.OK)
                CreatePack(dlg.FileName);
        }

        /// <summary>
        /// Packs the selected entries on a worker thread that reports to a status window.
        /// </summary>
        internal StatusForm CreatePack(string path)
        {
            StatusForm status = new StatusForm();
            status.Show();
            // The status window is shown before packing starts and is returned to the caller.
            MechPack.CreatePackage(libraryList.SelectedEntries, path, status);
            return status;
        }
    }
}
