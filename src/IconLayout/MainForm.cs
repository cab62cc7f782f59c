/*
 * Main editor window: a palette of bitmaps from a typed folder on the left, and a canvas of placed
 * icons on the right. An IconList fills the designer's list view, and an IconView holds the placed
 * icons, the selection and a NeedSave flag. Menu and key handlers pass input to these two objects,
 * LayoutFile reads and writes the canvas list as an .ini file, and closing asks to save while
 * NeedSave is set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IconLayout
{
    public partial class MainForm : Form
    {
        IconList _iconList;

        public MainForm()
        {
            InitializeComponent();
            // IconList is given the designer's list view, so InitializeComponent must run first.
            _iconList = new IconList(_dragListView);
            _iconView.setToolStripIconPosition(_iconCenterPositionLabel);
            _iconView.setToolStripCanvasSize(_canvasSizeStatusLabel);
            _iconView.setToolStripIconName(_iconNameLabel);
            // The Align menu gets one item per AlignMode except NULL, titled by the enum name;
            // each item's Tag carries its mode back to alignMenuItem_Click.
            foreach (IconView.AlignMode mode in Enum.GetValues(typeof(IconView.AlignMode)))
            {
                if (mode == IconView.AlignMode.NULL)
                {
                    continue;
                }
                ToolStripMenuItem item = new ToolStripMenuItem(mode.ToString());
                item.Tag = mode;
                item.Click += new EventHandler(alignMenuItem_Click);
                _alignMenu.DropDownItems.Add(item);
            }
        }

        private void folderTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                openIconsFolder(_folderTextBox.Text);
            }
        }

        private void openIconsFolder(string path)
        {
            try
            {
                // Any exception from setting Path is shown in a message box instead of leaving the
                // key handler.
                _iconList.Path = path;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Error");
            }
        }

        private void canvasSizeTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter)
            {
                return;
            }
            // The text must be exactly two integers around '*', so "100" or "100*tall" is ignored.
            // "100*70" becomes an OutSize of 100 and 70 times LayoutTimes.Times, and then icons
            // outside that size are removed.
            string[] size = _canvasSizeTextBox.Text.Split('*');
            int width, height;
            if (size.Length != 2 || !int.TryParse(size[0], out width) || !int.TryParse(size[1], out height))
            {
                return;
            }
            _iconView.OutSize = new Size(width * LayoutTimes.Times, height * LayoutTimes.Times);
            _iconView.RemoveIconOverView(_iconView.OutSize);
            _iconView.Invalidate();
        }

        private void openLayoutMenu_Click(object sender, EventArgs e)
        {
            if (_openFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            LayoutFile layoutFile = new LayoutFile(_openFileDialog.FileName, _iconView.List);
            // The palette folder is passed so that names in the file resolve against it; the file
            // is read straight into the view's own list.
            layoutFile.IconsFolder = _iconList.Path;
            layoutFile.open();
            // The old selection is dropped and NeedSave reset, since the canvas now matches the
            // file.
            _iconView.SelectedList.Clear();
            _iconView.Invalidate();
            _iconView.NeedSave = false;
        }

        private void saveLayoutMenu_Click(object sender, EventArgs e)
        {
            saveLayout();
        }

        /// <summary>
        /// Returns false when the dialog is cancelled, which FormClosing uses to keep the window
        /// open.
        /// </summary>
        private bool saveLayout()
        {
            if (_saveFileDialog.ShowDialog() != DialogResult.OK)
            {
                return false;
            }
            new LayoutFile(_saveFileDialog.FileName, _iconView.List).save();
            _iconView.NeedSave = false;
            return true;
        }

        private void listViewMenu_Click(object sender, EventArgs e)
        {
            setPaletteView(View.List);
        }

        private void largeIconsViewMenu_Click(object sender, EventArgs e)
        {
            setPaletteView(View.LargeIcon);
        }

        private void setPaletteView(View view)
        {
            try
            {
                _iconList.View = view;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Error");
            }
        }

        private void iconView_MouseDown(object sender, MouseEventArgs e)
        {
            // Gives the canvas keyboard focus on a click, so arrow and Delete keys reach it.
            _iconView.Focus();
        }

        private void alignMenuItem_Click(object sender, EventArgs e)
        {
            _iconView.align((IconView.AlignMode)((ToolStripMenuItem)sender).Tag);
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!_iconView.NeedSave)
            {
                return;
            }
            // Yes saves, and cancels closing if the save dialog is dismissed; No closes without
            // saving; Cancel keeps the form open.
            switch (MessageBox.Show("Save the layout?", "IconLayout", MessageBoxButtons.YesNoCancel))
            {
                case DialogResult.Yes:
                    e.Cancel = !saveLayout();
                    break;
                case DialogResult.Cancel:
                    e.Cancel = true;
                    break;
            }
        }
    }
}
