/*
 * Hosts an IconView panel 80 pixels in from the left and enlarges the control so the 640x480 panel
 * fits. It then hooks the panel's icon-info callback and gives the panel a starting list of three
 * icons, loaded from relative paths.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
namespace IconLayout
{
    public partial class IconShow : UserControl
    {
        const int _xViewOffset = 80;// 布局图左侧坐标
        public IconShow()
        {
            InitializeComponent();
            init();
        }
        private Size _size = new Size(640,480);// 布局图的大小
        private void init()
        {
            _panel = new IconView();
            _panel.Size = _size;
            _panel.Anchor = AnchorStyles.Left | AnchorStyles.Top;
            _panel.Location = new Point(_xViewOffset, 0);
            _panel.BackColor = Color.White;
            this.Controls.Add(_panel);
            // Each dimension only grows. With the designer size of 480x320, the control becomes
            // 720x480 (640 + 80 wide, 480 high), and any larger size is kept.
            this.Size = new Size(
                this.Size.Width <= _panel.Size.Width + _xViewOffset ? _panel.Size.Width + _xViewOffset : this.Size.Width,
                this.Size.Height <= _panel.Size.Height ? _panel.Size.Height : this.Size.Height);
            _panel.iconInfoDisplay += new DelIconInfoDisplay(displayIconInfo);
            _list = new List<IconInfo>();
            // IconInfo scales these coordinates by LayoutTimes.Times, so (50, 10) lands at (100,
            // 20).
            _list.Add(new IconInfo("059.ico", 10, 10));
            _list.Add(new IconInfo("058.ico", 50, 10));
            _list.Add(new IconInfo("033.ico", 90, 10));
            _panel.List = _list;
        }
        private void displayIconInfo(IconInfo iconInfo)
        {

        }
        List<IconInfo> _list;
        IconView _panel;
    }

}
