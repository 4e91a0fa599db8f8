/*
 * A dialog for picking a graphic name from one GraphicLibrary category, showing each entry as an
 * owner-drawn tile. On load it fills the list from GraphicLibrary.Graphics, and DrawItem loads
 * each image once through GetGraphic, caches it in graphicLookup and scales it into a square tile
 * with the name beneath it. The chosen name ends up in GraphicName. The OK path requires a
 * selection, checked in FormClosing, while Cancel and Import set skipVerify to bypass that check,
 * and Import takes its name from the import dialog. Administrators can also rename entries by
 * editing labels and delete them with Delete or Backspace, both written straight to the library.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace libmech.net
{
    public partial class GraphicLibraryBrowse : Form
    {
        #region constructors
        /// <summary>
        /// Side length in pixels of the square each image is scaled into; also the image size given
        /// to the list's ImageList.
        /// </summary>
        private int graphicSize = 150;

        public GraphicLibraryBrowse()
        {
            InitializeComponent();
            // Only administrators may rename graphics, so only they get label editing.
            listView1.LabelEdit = Prefs.Administrator;
            graphicLookup = new Dictionary<string, Image>();
        }

        /// <summary>
        /// Category must be set before the form loads, since UpdateList and DrawItem read it.
        /// </summary>
        public GraphicLibraryBrowse( string category )
            : this()
        {
            Category = category;
        }



        #endregion

        #region properties

        public string Category { get; set; }
        public string GraphicName { get; set; }

        #endregion
        /// <summary>
        /// Rebuilds the items from the library; names arrive sorted, and the list view also sorts
        /// ascending.
        /// </summary>
        private void UpdateList()
        {
            listView1.Items.Clear();

            IEnumerable<string> graphics = GraphicLibrary.Graphics( Category );
            if ( graphics != null )
            {
                foreach ( string name in graphics )
                {
                    ListViewItem newItem = new ListViewItem();
                    newItem.Text = name;
                    listView1.Items.Add( newItem );
                }
            }
        }


        private void GraphicLibraryBrowse_Load( object sender, EventArgs e )
        {
            // The items carry no images; this empty list only sets the image size to graphicSize
            // for the view's layout, while DrawItem paints the pictures.
            ImageList imageList = new ImageList();
            imageList.ImageSize = new Size( graphicSize, graphicSize );
            listView1.LargeImageList = imageList;
            UpdateList();
        }


        private void importButton_Click( object sender, EventArgs e )
        {
            using GraphicLibraryImport gly = new GraphicLibraryImport( Category );
            // Cancel leaves this dialog open; any other result takes the imported name and closes
            // with OK without needing a list selection.
            DialogResult dr = gly.ShowDialog();
            if ( dr == DialogResult.Cancel )
                return;

            GraphicName = gly.GraphicName;
            skipVerify = true;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void okButton_Click( object sender, EventArgs e )
        {
            if ( listView1.SelectedItems.Count > 0 )
            {
                // Clearing skipVerify makes FormClosing, which follows because this button's
                // DialogResult is OK, insist on a selection and take its name.
                GraphicName = listView1.SelectedItems[0].Text;
            }
            skipVerify = false;
        }

        private void listView1_AfterLabelEdit( object sender, LabelEditEventArgs e )
        {
            // Label is null when the edit ends without a change, so nothing is renamed.
            if ( e.Label == null )
            {
                e.CancelEdit = true;
                return;
            }

            // The item still holds the old name while this event runs; the new name is trimmed, so
            // "  Atlas " is stored as "Atlas".
            GraphicLibrary.RenameGraphic( Category, listView1.Items[e.Item].Text, e.Label.Trim() );
        }

        private void listView1_BeforeLabelEdit( object sender, LabelEditEventArgs e )
        {
            // Blocks editing for non-administrators at the moment an edit starts.
            if ( !Prefs.Administrator )
                e.CancelEdit = true;
        }

        private void listView1_KeyDown( object sender, KeyEventArgs e )
        {
            if ( Prefs.Administrator )
            {
                if ( e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back )
                {
                    if ( listView1.SelectedItems.Count > 0 )
                    {
                        // One confirmation covers every selected item; answering No deletes
                        // nothing.
                        DialogResult dr = MessageBox.Show( "Are you sure you want to delete this Graphic?", "Confirm", MessageBoxButtons.YesNo );
                        if ( dr == DialogResult.No )
                            return;

                        List<string> deleted = new List<string>();
                        foreach ( ListViewItem item in listView1.SelectedItems )
                        {
                            deleted.Add( item.Text );
                        }

                        GraphicLibrary.DeleteItems( Category, deleted );
                        // Rebuilds so the deleted names disappear; their images stay in
                        // graphicLookup.
                        UpdateList();
                    }
                }
            }
        }

        private void GraphicLibraryBrowse_FormClosing( object sender, FormClosingEventArgs e )
        {
            // Closes from Cancel and Import skip validation; every other close, including the
            // window's close box, needs a selected item and is cancelled with a message otherwise.
            if ( skipVerify )
                return;

            if ( listView1.SelectedItems.Count < 1 )
            {
                MessageBox.Show( "Please Select a Graphic!" );
                e.Cancel = true;
                return;
            }

            GraphicName = listView1.SelectedItems[0].Text;
        }

        private void cancelButton_Click( object sender, EventArgs e )
        {
            skipVerify = true;
        }

        private void listView1_DrawItem( object sender, DrawListViewItemEventArgs e )
        {
            Image graphic;
            // Each image is loaded once per name and reused on repaints; GetGraphic returns a new
            // Bitmap per call, so without the cache every redraw would read the file again.
            if ( graphicLookup.ContainsKey( e.Item.Text ) )
            {
                graphic = graphicLookup[e.Item.Text];
            }
            else
            {
                graphic = GraphicLibrary.GetGraphic( Category, e.Item.Text );
                graphicLookup[e.Item.Text] = graphic;
            }

            if ( graphic == null )
                return;

            GraphicsUnit gu = GraphicsUnit.Pixel;
            RectangleF srcRect = graphic.GetBounds( ref gu );
            // A square tile centred horizontally in the item bounds and aligned to their top.
            Rectangle tileBounds = new Rectangle( e.Bounds.Left + ( e.Bounds.Width - graphicSize ) / 2, e.Bounds.Top, graphicSize, graphicSize );

            //calculate Target Rectangle
            float widthRatio = tileBounds.Width / srcRect.Width;
            float heightRatio = tileBounds.Width / srcRect.Height;
            float ratio = Math.Min( widthRatio, heightRatio );

            // adjust parameters
            float top;
            float left;
            float width;
            float height;

            // A 300×150 image gives widthRatio 0.5 and heightRatio 1, so it fills the width at 75
            // high, placed 37.5 pixels down; a 100×200 image takes the other branch, 75 wide and
            // placed 37.5 pixels in.
            if ( widthRatio < heightRatio )
            {
                left = tileBounds.Left;
                top = tileBounds.Top + tileBounds.Height / 2 - srcRect.Height * ratio / 2;
                top = Math.Max( top, tileBounds.Top );
                height = srcRect.Height * ratio;
                height = Math.Min( height, tileBounds.Height );
                width = tileBounds.Width;
            }
            else
            {
                top = tileBounds.Top;
                left = tileBounds.Left + tileBounds.Width / 2 - srcRect.Width * ratio / 2;
                height = tileBounds.Height;
                width = srcRect.Width * ratio;
            }

            RectangleF destRect = new RectangleF( left, top, width, height );

            e.Graphics.DrawImage( graphic, destRect, srcRect, gu );

            // The caption width is capped at the item width, and the caption sits bottom-centred
            // in the item.
            SizeF strSize = e.Graphics.MeasureString( e.Item.Text, this.listView1.Font );
            strSize.Width = Math.Min( strSize.Width, e.Bounds.Width );

            RectangleF strRect = new RectangleF( e.Bounds.Left + ( e.Bounds.Width - strSize.Width ) / 2, e.Bounds.Bottom - strSize.Height, strSize.Width, strSize.Height );

            if ( ( e.State & ListViewItemStates.Selected ) != 0 )
            {
                // Draw the background and text for a selected item.
                e.Graphics.FillRectangle( SystemBrushes.Highlight, strRect );
                e.Graphics.DrawString( e.Item.Text, this.listView1.Font, Brushes.White, strRect );
            }
            else
            {
                // Draw the item text for a non-selected item.
                e.Graphics.DrawString( e.Item.Text, this.listView1.Font, Brushes.Black, strRect );
            }
        }
    }
}
