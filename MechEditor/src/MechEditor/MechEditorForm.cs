/*
 * Hosts a MechEditorControl with File, Mech, Library, Tools and Help menus built through AddMenu
 * and Item. The current mech and its path live in theMech and fileName. SetMech replaces both,
 * clears Modified and hooks ModifiedCB, so the title gains " *" after a change. New, Open, closing
 * and opening from the library call ConfirmDiscard first. Save writes XML through SavePath, and
 * pack installs run on a worker that returns to the UI thread.
 */
using System;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using libmech.net;

namespace MechEditor
{
    /// <summary>
    /// The mech editor's main window: one MechEditorControl with the file, mech and help commands.
    /// </summary>
    public class MechEditorForm : Form
    {
        internal MechEditorControl editor = new MechEditorControl();
        internal MenuStrip menu = new MenuStrip();
        private Mech theMech;
        /// <summary>
        /// Null for a new or library mech; Save(fileName) then asks for a path.
        /// </summary>
        private string fileName;

        public MechEditorForm()
        {
            Text = "MechEditor";
            editor.Dock = DockStyle.Fill;
            // The extra 24 pixels leave room for the menu strip above the editor.
            ClientSize = new System.Drawing.Size(editor.Width, editor.Height + 24);
            AddMenu("&File",
                Item("&New", (s, e) => { if (ConfirmDiscard()) SetMech(new Mech(), null); }),
                Item("&Open...", openItem_Click),
                Item("&Save", (s, e) => Save(fileName)),
                Item("Save &As...", (s, e) => Save(null)),
                Item("&Print...", printItem_Click),
                Item("Print Pre&view...", (s, e) => new PrintPreviewDialog { Document = CreatePrintDocument() }.ShowDialog()),
                Item("E&xit", (s, e) => Close()));
            // Battle Value computes the audit with BattleValue() before reading theMech.BV.
            AddMenu("&Mech",
                Item("Show &Errors...", (s, e) => new ShowErrorDialog(theMech).ShowDialog()),
                Item("&Weight Audit...", (s, e) => new AuditDisplay(theMech.Audit).ShowDialog()),
                Item("&Cost Audit...", (s, e) => new CostAuditDisplay(theMech).ShowDialog()),
                Item("&Battle Value...", (s, e) => { theMech.BattleValue(); new BVSummaryDisplay(theMech.BV).ShowDialog(); }));
            AddMenu("&Library",
                Item("&Add Current Mech", (s, e) => AddToLibrary()),
                Item("&Browse...", (s, e) => new MechLibraryForm(this).Show()),
                Item("&Install Pack...", installItem_Click));
            AddMenu("&Tools",
                Item("&Preferences...", (s, e) => { if (new PrefsDlg().ShowDialog() == DialogResult.OK) ReloadLibrary(); }),
                Item("&Unit Editor...", (s, e) => new UnitEditor.UnitEditorForm().Show()));
            AddMenu("&Help",
                Item("&About...", (s, e) => MessageBox.Show(libmech.net.Version.VersionString + "\n" + libmech.net.Version.CopyrightString, "About MechEditor")));
            Controls.Add(editor);
            Controls.Add(menu);
            MainMenuStrip = menu;
            // The first mech is set on Load. Until then theMech is null, which ConfirmDiscard
            // allows for.
            Load += (s, e) => SetMech(new Mech(), null);
            // Closing is cancelled when the user declines to discard changes.
            FormClosing += (s, e) => e.Cancel = !ConfirmDiscard();
        }

        internal Mech TheMech
        {
            get { return theMech; }
        }

        internal void AddMenu(string text, params ToolStripItem[] items)
        {
            ToolStripMenuItem top = new ToolStripMenuItem(text);
            top.DropDownItems.AddRange(items);
            menu.Items.Add(top);
        }

        public static ToolStripMenuItem Item(string text, EventHandler click)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(text);
            item.Click += click;
            return item;
        }

        public static Button Button(string text, EventHandler click)
        {
            Button button = new Button { Text = text, AutoSize = true };
            button.Click += click;
            return button;
        }

        /// <summary>
        /// Shows a mech in the editor; the title follows its Modified flag.
        /// </summary>
        internal void SetMech(Mech mech, string path)
        {
            theMech = mech;
            fileName = path;
            // Modified is cleared before the callback is hooked, then the title is updated once at
            // the end.
            mech.Modified = false;
            mech.ModifiedCB = UpdateTitle;
            editor.SetMech(mech);
            UpdateTitle();
        }

        private void UpdateTitle()
        {
            // For a mech whose ToString gives "X", loaded from a path ending in x.mech and then
            // changed, the title reads "MechEditor - X (x.mech) *".
            Text = "MechEditor - " + theMech + (fileName == null ? "" : " (" + Path.GetFileName(fileName) + ")") + (theMech.Modified ? " *" : "");
        }

        /// <summary>
        /// True when there are no unsaved changes, or the user agrees to drop them.
        /// </summary>
        internal bool ConfirmDiscard()
        {
            return theMech == null || !theMech.Modified ||
                   MessageBox.Show("Discard the changes to " + theMech + "?", Text, MessageBoxButtons.YesNo) == DialogResult.Yes;
        }

        internal void OpenFile(string path)
        {
            SetMech(Mech.LoadFile(path), path);
        }

        private void openItem_Click(object sender, EventArgs e)
        {
            if (!ConfirmDiscard())
                return;
            OpenFileDialog dlg = new OpenFileDialog { Filter = "Mech files (*.mech)|*.mech" };
            if (dlg.ShowDialog() == DialogResult.OK)
                OpenFile(dlg.FileName);
        }

        /// <summary>
        /// Saves to path, asking for one when there is none.
        /// </summary>
        internal void Save(string path)
        {
            // When there is no path and the dialog is cancelled, nothing is written and the state
            // is unchanged.
            path = SavePath(path, "Mech files (*.mech)|*.mech");
            if (path == null)
                return;
            using (TextWriter writer = new StreamWriter(path))
                new XmlSerializer(typeof(Mech)).Serialize(writer, theMech);
            // Storing the path makes later Saves go to the same file without asking.
            fileName = path;
            theMech.Modified = false;
        }

        /// <summary>
        /// Adds the mech to the library, asking first when it would replace an entry.
        /// </summary>
        internal void AddToLibrary()
        {
            MechLibraryEntry entry = new MechLibraryEntry(theMech);
            // Short-circuits, so the prompt appears only when the entry already exists; answering
            // No leaves the library unchanged.
            if (!MechLibrary.MasterList.MechExists(entry) ||
                MessageBox.Show("Replace " + theMech + " in the library?", Text, MessageBoxButtons.YesNo) == DialogResult.Yes)
                MechLibrary.MasterList.AddMech(theMech, entry);
        }

        private void installItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog { Filter = "Mech packs (*.zip)|*.zip" };
            if (dlg.ShowDialog() == DialogResult.OK)
                InstallPack(dlg.FileName, null);
        }

        /// <summary>
        /// Installs a pack on a worker thread that reports to a status window; done runs on the UI
        /// thread afterwards.
        /// </summary>
        internal void InstallPack(string path, Action done)
        {
            StatusForm status = new StatusForm();
            status.Show();
            // The completion callback comes from the worker, so BeginInvoke moves the editor
            // refresh and done onto the UI thread.
            MechPack.InstallPackage(path, status, () => BeginInvoke((MethodInvoker)(() =>
            {
                editor.SetGraphicList();
                done?.Invoke();
            })));
        }

        /// <summary>
        /// Sets the library up again for a new data folder.
        /// </summary>
        internal void ReloadLibrary()
        {
            CustomGearList.initialized = false;
            LibmechHelper.Init();
            MechLibrary.Reset();
            // The editor's lists are refreshed last, after the library has been set up again, so
            // they read the new data.
            editor.UpdateGearList();
            editor.SetGraphicList();
        }

        /// <summary>
        /// The path to save to: the one given, or else one the user picks; null when cancelled.
        /// </summary>
        public static string SavePath(string path, string filter)
        {
            // With a path given, no dialog appears, so Save(fileName) writes silently once a file
            // is known.
            if (path != null)
                return path;
            SaveFileDialog dlg = new SaveFileDialog { Filter = filter };
            return dlg.ShowDialog() == DialogResult.OK ? dlg.FileName : null;
        }

        internal PrintDocument CreatePrintDocument()
        {
            PrintDocument document = new PrintDocument { DocumentName = theMech.ToString() };
            // Each PrintPage draws one sheet of the current mech. HasMorePages is left false, so
            // one page is printed.
            document.PrintPage += (s, e) => new MechSheet(theMech).DrawSheet(e.Graphics);
            return document;
        }

        private void printItem_Click(object sender, EventArgs e)
        {
            PrintDialog dlg = new PrintDialog { Document = CreatePrintDocument(), UseEXDialog = true };
            if (dlg.ShowDialog() == DialogResult.OK)
                dlg.Document.Print();
        }
    }
}
