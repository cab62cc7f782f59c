/*
 * Drives MainForm the way a user would: typing a folder, dropping palette items on the canvas,
 * using the Align menu, keys and the canvas size box. Protected On... handlers are raised through
 * TestFiles.Raise, and the tests assert on the IconView list, selection, size and NeedSave flag.
 * Controls are found by their designer names.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace IconLayout.Tests
{
    // The jobs of the main window, through the controls that MainForm joins.
    public class MainFormTests : IDisposable
    {
        MainForm _form = new MainForm();
        IconView _view;
        DragListView _palette;

        /// <summary>
        /// Each test gets a fresh form and a folder with 8- and 12-pixel bitmaps plus one text
        /// file, entered into the palette by pressing Enter.
        /// </summary>
        public MainFormTests()
        {
            string folder = TestFiles.NewFolder();
            TestFiles.WriteBmp(folder, "small.bmp", 8);
            TestFiles.WriteBmp(folder, "large.bmp", 12);
            File.WriteAllText(Path.Combine(folder, "notes.txt"), "not an icon");
            // Find with searchAllChildren set to true reaches controls nested inside the panels.
            _view = (IconView)_form.Controls.Find("_iconView", true)[0];
            _palette = (DragListView)_form.Controls.Find("_dragListView", true)[0];
            enterFolder(folder);
        }

        void enterFolder(string folder)
        {
            TextBox folderTextBox = (TextBox)_form.Controls.Find("_folderTextBox", true)[0];
            folderTextBox.Text = folder;
            TestFiles.Raise(folderTextBox, "OnKeyDown", new KeyEventArgs(Keys.Enter));
        }

        public void Dispose()
        {
            _form.Dispose();
        }

        /// <summary>
        /// Builds the drag payload from cloned palette items and raises OnDragDrop. DragEventArgs
        /// carries screen coordinates, so the client point is converted first.
        /// </summary>
        void drop(Point client, params string[] names)
        {
            DragItemData data = new DragItemData(_palette);
            foreach (string name in names)
            {
                data.DragItems.Add(_palette.Items.Cast<ListViewItem>().Single(item => item.Text == name).Clone());
            }
            Point screen = _view.PointToScreen(client);
            TestFiles.Raise(_view, "OnDragDrop", new DragEventArgs(new DataObject(data), 0, screen.X, screen.Y, DragDropEffects.Move, DragDropEffects.Move));
        }

        /// <summary>
        /// Single fails the test if the file name is absent or placed twice.
        /// </summary>
        IconInfo icon(string name)
        {
            return _view.List.Single(info => Path.GetFileName(info.File) == name);
        }

        [Fact]
        public void Palette_ListsTheFoldersBmpFilesOnly_AndShowsAnotherFoldersOwnImages()
        {
            // notes.txt must not appear; the names are sorted so the palette's own order does not
            // matter.
            Assert.Equal(new[] { "large.bmp", "small.bmp" }, _palette.Items.Cast<ListViewItem>().Select(item => item.Text).OrderBy(text => text));

            string other = TestFiles.NewFolder();
            // The second folder reuses the name small.bmp with a red fill, so the palette must
            // show this file's pixels, not an image kept from the first folder under that name.
            TestFiles.WriteBmp(other, "small.bmp", 8, Color.Red);
            enterFolder(other);
            Bitmap shown = (Bitmap)_palette.SmallImageList.Images[_palette.Items[0].ImageIndex];
            Assert.Equal(Color.Red.ToArgb(), shown.GetPixel(4, 4).ToArgb());
        }

        [Fact]
        public void Drop_AddsIconsAtTheDropPointWithEvenX_AndSelectsAnIconAlreadyPlaced()
        {
            // A drop at (103, 61) is expected to put the 8-pixel icon's rectangle at (104, 60),
            // with X in layout units an even number.
            drop(new Point(103, 61), "small.bmp");
            IconInfo small = icon("small.bmp");
            Assert.Equal(new Point(104, 60), small.Rect.Location);
            Assert.Equal(0, small.X / LayoutTimes.Times % 2);
            Assert.True(_view.NeedSave);

            drop(new Point(300, 200), "large.bmp");
            // Dropping small.bmp again adds no copy: the list stays at two, and the existing icon
            // becomes the only selection without moving.
            drop(new Point(400, 300), "small.bmp");
            Assert.Equal(2, _view.List.Count);
            Assert.Equal(new[] { small }, _view.SelectedList);
            Assert.Equal(new Point(104, 60), small.Rect.Location);
        }

        [Fact]
        public void AlignMenu_AlignsTheSelectionToTheFirstIcon_AndDoesNothingWithoutASelection()
        {
            // Find with false searches only the top-level menu strip items, where _alignMenu sits.
            ToolStripMenuItem alignMenu = (ToolStripMenuItem)_form.MainMenuStrip.Items.Find("_alignMenu", false)[0];
            drop(new Point(100, 100), "small.bmp", "large.bmp");
            IconInfo small = icon("small.bmp");
            IconInfo large = icon("large.bmp");

            // The two icons dropped together are what the alignment acts on. AlignRight makes
            // their right edges equal, and DownEdge puts both bottoms on the canvas height.
            alignMenu.DropDownItems.Cast<ToolStripItem>().Single(item => item.Text == "AlignRight").PerformClick();
            Assert.Equal(small.Rect.Right, large.Rect.Right);
            alignMenu.DropDownItems.Cast<ToolStripItem>().Single(item => item.Text == "DownEdge").PerformClick();
            Assert.Equal(_view.Height, small.Rect.Bottom);
            Assert.Equal(_view.Height, large.Rect.Bottom);

            // With an empty selection, AlignTop and LeftEdge leave the icon where DownEdge put it.
            _view.SelectedList.Clear();
            alignMenu.DropDownItems.Cast<ToolStripItem>().Single(item => item.Text == "AlignTop").PerformClick();
            alignMenu.DropDownItems.Cast<ToolStripItem>().Single(item => item.Text == "LeftEdge").PerformClick();
            Assert.Equal(_view.Height, small.Rect.Bottom);
            Assert.NotEqual(0, small.X);
        }

        [Fact]
        public void ClickedCanvas_TakesKeys_ThatMoveTheSelectionUntilTheCanvasEdge_AndDeleteRemovesIt()
        {
            drop(new Point(1, 50), "small.bmp");
            IconInfo small = icon("small.bmp");
            Assert.Equal(0, small.X);
            // The form is shown and focus sent elsewhere first, so the canvas can only gain focus
            // through MainForm's MouseDown handler.
            _form.Show();
            _form.Controls.Find("_folderTextBox", true)[0].Focus();
            MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, 5, 55, 0);
            TestFiles.Raise(_view, "OnMouseDown", click);
            TestFiles.Raise(_view, "OnMouseUp", click);
            Assert.True(_view.Focused);

            // Left at X 0 does not move past the canvas edge; one Right and one Down then leave
            // the rectangle at (4, 54).
            TestFiles.Raise(_view, "OnKeyDown", new KeyEventArgs(Keys.Left));
            Assert.Equal(0, small.X);
            TestFiles.Raise(_view, "OnKeyDown", new KeyEventArgs(Keys.Right));
            TestFiles.Raise(_view, "OnKeyDown", new KeyEventArgs(Keys.Down));
            Assert.Equal(new Point(4, 54), small.Rect.Location);

            // NeedSave is cleared first, so the assertion shows that Delete itself marks the
            // layout changed.
            _view.NeedSave = false;
            TestFiles.Raise(_view, "OnKeyDown", new KeyEventArgs(Keys.Delete));
            Assert.Empty(_view.List);
            Assert.True(_view.NeedSave);
        }

        [Fact]
        public void CanvasSize_ResizesTheCanvas_AndRemovesIconsThatNoLongerFit()
        {
            ToolStripTextBox canvasSize = (ToolStripTextBox)_form.MainMenuStrip.Items.Find("_canvasSizeTextBox", false)[0];
            drop(new Point(40, 40), "small.bmp");
            drop(new Point(200, 120), "large.bmp");

            // Text with one part, or a height that is not a number, is ignored, and the canvas
            // keeps its designer size of 640 by 480.
            foreach (string unparsed in new[] { "100", "100*tall" })
            {
                canvasSize.Text = unparsed;
                TestFiles.Raise(canvasSize, "OnKeyDown", new KeyEventArgs(Keys.Enter));
                Assert.Equal(new Size(640, 480), _view.Size);
            }

            // 100*70 is scaled by LayoutTimes.Times. The large icon dropped at (200, 120) no
            // longer fits and is removed, and the selection is emptied.
            canvasSize.Text = "100*70";
            TestFiles.Raise(canvasSize, "OnKeyDown", new KeyEventArgs(Keys.Enter));
            Assert.Equal(new Size(100 * LayoutTimes.Times, 70 * LayoutTimes.Times), _view.Size);
            Assert.Equal(new[] { icon("small.bmp") }, _view.List);
            Assert.Empty(_view.SelectedList);

            // Dragging with the left button from (1, 1) to (199, 139) selects only the remaining
            // small icon; the removed large icon is not selected with it.
            TestFiles.Raise(_view, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
            TestFiles.Raise(_view, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 1, 199, 139, 0));
            Assert.Equal(new[] { icon("small.bmp") }, _view.SelectedList);
        }
    }
}
