/*
 * Checks that an IconShow paints its icons and that a left click inside one icon selects only that
 * icon. It reads view.List[1], so the IconShow must load at least two icons from its folder.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace IconLayout.Tests
{
    public class IconShowTests
    {
        [Fact]
        public void IconShow_PaintsItsIcons_AndAClickSelectsOne()
        {
            using (IconShow iconShow = new IconShow())
            using (Bitmap bitmap = new Bitmap(iconShow.Width, iconShow.Height))
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                IconView view = iconShow.Controls.OfType<IconView>().Single();
                TestFiles.Raise(view, "OnPaint", new PaintEventArgs(graphics, view.ClientRectangle));
                IconInfo second = view.List[1];
                // The point is built from the second icon's X and Y plus one.
                Point inside = new Point(second.X + 1, second.Y + 1);
                TestFiles.Raise(view, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, inside.X, inside.Y, 0));
                TestFiles.Raise(view, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, inside.X, inside.Y, 0));
                // A mouse down and up at the same point is a click; the selection must then hold
                // exactly the second icon.
                Assert.Equal(new[] { second }, view.SelectedList);
            }
        }
    }
}
