/*
 * Fills a ListView with the .bmp files of one folder. Each item is labeled with the file name and
 * points at an image stored under that same name in one shared ImageList. Setting Path reloads the
 * folder. Setting View switches between small-icon List and LargeIcon modes, resizes the
 * ImageList, rebinds it and reloads the folder.
 */
using System.IO;
using System.Windows.Forms;
using System.Drawing;
namespace IconLayout
{
    /// <summary>
    /// 此类。脱离主窗体。work!
    /// </summary>
    class IconList
    {
        public IconList(ListView listView)
        {
            _listView = listView;
            // Starts in List view with the ImageList bound as the small image list. No items
            // appear until Path is set.
            _listView.View = View.List;
            _imageList = new ImageList();
            _listView.SmallImageList = _imageList;
        }
        public void load(string path)
        {
            // Items and images are cleared together so that item image indexes stay in step with
            // the fresh ImageList.
            _listView.Items.Clear();
            _imageList.Images.Clear();
            _path = path;
            DirectoryInfo folder = new DirectoryInfo(_path);
            foreach (FileInfo file in folder.GetFiles("*.bmp"))
            {
                Bitmap bitmap = new Bitmap(file.FullName);

                if (bitmap != null)
                {
                    _imageList.Images.Add(file.Name, bitmap);
                    int imageIndex = _imageList.Images.IndexOfKey(file.Name);
                    ListViewItem item = new ListViewItem(file.Name);
                    // Tag keeps the full path while the visible text shows only the file name.
                    item.Tag = file.FullName;
                    item.ImageIndex = imageIndex;
                    _listView.Items.Add(item);
                }
            }
        }
        /// <summary>
        /// Only List and LargeIcon get an image size (16 or 32 pixels square) and a binding; other
        /// views keep the current size. The reload uses the last stored path.
        /// </summary>
        void updateView()
        {
            _listView.Items.Clear();
            if (_listView.View == View.List)
            {
                _imageList.ImageSize = new System.Drawing.Size(16, 16);
                _listView.SmallImageList = _imageList;
            }
            else if (_listView.View == View.LargeIcon)
            {
                _imageList.ImageSize = new System.Drawing.Size(32, 32);
                _listView.LargeImageList = _imageList;
            }
            load(_path);
        }

        public string Path
        {
            get
            {
                return _path;
            }
            set
            {
                // Assignment happens inside load, which clears the view and re-reads the folder.
                load(value);
            }
        }
        public View View
        {
            get
            {
                return _listView.View;
            }
            set
            {
                _listView.View = value;
                updateView();
            }
        }
        ListView _listView;
        string _path;
        ImageList _imageList;
    }
}
