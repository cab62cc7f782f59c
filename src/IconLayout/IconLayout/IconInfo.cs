/*
 * Loads an image file and keeps a copy enlarged by LayoutTimes.Times, along with a position scaled
 * by the same factor. Later reads of X, Y, Icon and Rect are therefore all in that scaled space.
 */
using System.Drawing;
namespace IconLayout
{
    public delegate void DelIconInfoDisplay(IconInfo info);

    public class IconInfo
    {
        private static int _times = LayoutTimes.Times;
        private string _file;
        public string File { get { return _file; } }

        private int _x;
        public int X { get { return _x; } set { _x = value; } }

        private int _y;
        public int Y { get { return _y; } set { _y = value; } }

        private Image _icon;

        public Image Icon { get { return _icon; } }
        public Rectangle Rect
        {
            get { return new Rectangle(_x, _y, _icon.Width, _icon.Height); }
        }
        public IconInfo(string file, int x, int y)
        {
            _file = file;
            // With Times at 2, an icon built at (10, 10) stores (20, 20). The X and Y setters
            // store values as given, without scaling.
            _x = x * _times;
            _y = y * _times;

            Bitmap bitmap = new Bitmap(_file);
            // Each side is Times larger, so a 16x16 source becomes 32x32, and the source is
            // stretched to fill it.
            _icon = new Bitmap(bitmap.Width * _times, bitmap.Height * _times);
            Graphics g = Graphics.FromImage(_icon);
            g.DrawImage(bitmap, new Rectangle(0, 0, _icon.Width, _icon.Height));

        }
        public static Size getIconSize(string file)
        {
            Bitmap icon = new Bitmap(file);
            return new Size(icon.Width * _times, icon.Height * _times);
        }




    }
}
