/*
 * Collects a category, name and file path for a graphic, previews the chosen file, and on a
 * confirmed close hands the three values to GraphicLibrary.ImportGraphic. Typing or browsing a
 * path updates GraphicFileName and redraws the preview. The OK and Cancel click handlers set
 * cancelHit, which FormClosing reads to decide whether to validate and import. Category has to be
 * set before the form loads, because Load copies it into the label only once.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Drawing;

namespace libmech.net
{
    /// <summary>
    /// This class serves as a form for importing graphics into the Graphic Library
    /// Part of the set
    /// GraphicLibraryImport.cs
    /// GraphicLibraryImport.Designer.cs
    /// </summary>
    public partial class GraphicLibraryImport : Form
    {
        public string Category { get; set; }
        public string GraphicName { get; set; }
        public string GraphicFileName { get; set; }

        /// <summary>
        /// Starts false, so closing the window without pressing either button still validates and
        /// imports, just as OK does.
        /// </summary>
        private bool cancelHit = false;

        public GraphicLibraryImport()
        {
            InitializeComponent();
            Category = "Miscellaneous";
        }

        public GraphicLibraryImport(string category)
            : this()
        {
            Category = category;
        }

        private void GraphicLibraryImport_Load(object sender, EventArgs e)
        {
            categoryLabel.Text = Category;
        }

        private void fileNameText_TextChanged(object sender, EventArgs e)
        {
            GraphicFileName = fileNameText.Text;
            UpdatePreview();
        }

        /// <summary>
        /// An empty path clears the preview. A path to a file that does not exist leaves the
        /// current image as it is. A file that cannot be read as an image shows the NoMech resource
        /// and a message.
        /// </summary>
        private void UpdatePreview()
        {
            if (string.IsNullOrEmpty(GraphicFileName))
            {
                previewPicture.Image?.Dispose();
                previewPicture.Image = null;
                return;
            }
            FileInfo testFile = new FileInfo(GraphicFileName);
            if (testFile.Exists)
            {
                try
                {
                    // The old image is disposed first, because a Bitmap built from a file keeps
                    // that file open until it is disposed.
                    previewPicture.Image?.Dispose();
                    previewPicture.Image = new Bitmap(GraphicFileName);
                }
                catch (Exception ex)
                {
                    previewPicture.Image = Resource1.NoMech;
                    MessageBox.Show("Error Opening Graphic File: " + ex.Message);
                }
            }
        }

        private void fileNameBrowseButton_Click(object sender, EventArgs e)
        {
            using OpenFileDialog theDialog = new OpenFileDialog();
            theDialog.Filter = "Image Files(**.jpg)|*.jpg|All Files(*.*)|*.*";
            theDialog.FilterIndex = 0;
            DialogResult TheResult = theDialog.ShowDialog();

            if (TheResult == DialogResult.Cancel)
            {
                return;
            }

            // Setting the text raises fileNameText_TextChanged, which updates GraphicFileName and
            // the preview.
            this.fileNameText.Text = theDialog.FileName;
            // A name the user has already typed is kept. Only an empty name is filled from the
            // file name, so picking Atlas.jpg gives Atlas.
            if (this.nameText.Text == "")
            {
                nameText.Text = Path.GetFileNameWithoutExtension(theDialog.FileName);
            }
        }


        private void okButton_Click(object sender, EventArgs e)
        {
            cancelHit = false;
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            cancelHit = true;
        }

        private void GraphicLibraryImport_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (cancelHit)
            {
                return;
            }
            // Both values are read again from the controls so the properties hold the final text.
            // Setting e.Cancel keeps the dialog open when any check fails.
            GraphicName = nameText.Text;
            GraphicFileName = fileNameText.Text;
            if (GraphicName == "")
            {
                MessageBox.Show("Please give this graphic a name!");
                e.Cancel = true;
                return;
            }

            if (GraphicFileName == "")
            {
                MessageBox.Show("Please Specify a file!");
                e.Cancel = true;
                return;
            }
            // Yes falls through and imports over the existing graphic. No closes the dialog
            // without importing. Cancel keeps the dialog open so a new name can be entered.
            if (GraphicLibrary.ContainsGraphic(Category, GraphicName))
            {
                DialogResult d = MessageBox.Show("Graphic Library already contains a graphic named " +
                    GraphicName + ". Overwrite?", "Confirm Overwrite", MessageBoxButtons.YesNoCancel);
                if (d == DialogResult.Cancel)
                {
                    e.Cancel = true;
                    return;
                }
                if (d == DialogResult.No)
                {
                    return;
                }
            }
            GraphicLibrary.ImportGraphic(Category, GraphicName, GraphicFileName);
        }
    }
}
