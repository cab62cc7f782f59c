using System.Collections;
using System.Drawing;
using System.Windows.Forms;



namespace IconLayout
{
    public class DragListView : ListView
    {
        protected override void OnItemDrag(ItemDragEventArgs e)
        {

            // DoDragDrop blocks until the drop finishes, so base.OnItemDrag and any ItemDrag
            // handlers run only after the drag is over.
            DoDragDrop(GetDataForDragDrop(), DragDropEffects.Move);
            base.OnItemDrag(e);
        }

        /// <summary>
        /// Packs the current selection; an empty selection yields an empty DragItems list, never
        /// null.
        /// </summary>
        private DragItemData GetDataForDragDrop()
        {
            // Create the drag data object
            DragItemData data = new DragItemData(this);
            foreach (ListViewItem item in SelectedItems)
            {
                // Clones are sent so the originals stay in this list while the copies can be added
                // to a target list.
                data.DragItems.Add(item.Clone());
            }
            return data;
        }

        protected override void OnDragOver(DragEventArgs drgevent)
        {
            // Every drag over this control is shown as a move, whatever data it carries.
            drgevent.Effect = DragDropEffects.Move;
            base.OnDragOver(drgevent);
        }
    }

    // <summary>
    // Wraps all of the drag information into a single object that is passed along
    // to the target when a drag/drop operation occurs.
    // </summary>
    public class DragItemData
    {
        // Stores a reference to the DragListView that the drag operation originated from.
        // This is used to determined whether the drag/drop operation was internal
        // to a single DragListView, or external across two different DragListViews

        DragListView m_listView;
        ArrayList m_dragItems;

        public DragListView ListView
        {
            get { return m_listView; }
        }
        public ArrayList DragItems
        {
            get { return m_dragItems; }
        }

        /// <summary>
        /// The source list is kept so a target can compare it with itself to tell an internal move
        /// from a cross-list drop.
        /// </summary>
        public DragItemData(DragListView listView)
        {
            m_listView = listView;
            m_dragItems = new ArrayList();
        }
    }

    #region IconInfoWrapper

    class IconInfoWrapper
    {
        private static int _times = LayoutTimes.Times;
        private IconInfo _info;

        public IconInfoWrapper(IconInfo info)
        {
            _info = info;
        }
        public string File
        {
            get
            {
                return _info.File;
            }
        }
        public int X
        {
            get
            {
                return _info.X * _times;
            }
        }
        public int Y
        {
            get
            {
                return _info.Y * _times;
            }
        }
        public Rectangle Rect
        {
            get
            {
                return new Rectangle(X, Y, _info.Icon.Width * _times, _info.Icon.Height*_times);
            }
        }

        public System.Drawing.Image Icon
        {
            get
            {
                return _info.Icon;
            }

        }
    }

    #endregion
}
