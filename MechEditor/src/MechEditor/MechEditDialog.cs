/*
 * Copies the given mech when constructed, so the editor changes only the copy; a caller takes
 * TheMech after OK and simply drops it after Cancel. The copy is handed to the editor on Load, and
 * the client area is the editor's size plus 32 pixels for the button strip.
 */
using System;
using System.Windows.Forms;
using libmech.net;

namespace MechEditor
{
    /// <summary>
    /// Edits a copy of a mech in a MechEditorControl; TheMech is the edited copy, to be taken on OK.
    /// </summary>
    public class MechEditDialog : Form
    {
        internal MechEditorControl editor = new MechEditorControl { Dock = DockStyle.Fill };

        public MechEditDialog(Mech mech)
        {
            TheMech = Mech.Copy(mech);
            Text = "Edit " + mech;
            ClientSize = new System.Drawing.Size(editor.Width, editor.Height + 32);
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 32, FlowDirection = FlowDirection.RightToLeft };
            Button cancelButton = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            Button okButton = new Button { Text = "OK", DialogResult = DialogResult.OK };
            buttons.Controls.AddRange(new Control[] { cancelButton, okButton });
            Controls.Add(editor);
            Controls.Add(buttons);
            CancelButton = cancelButton;
            Load += (s, e) => editor.SetMech(TheMech);
        }

        public Mech TheMech { get; private set; }
    }
}
