/*
 * Runs a canvas where icons are dropped in from a list view, picked by click, Ctrl+click or a
 * rubber band, then moved by mouse drag or arrow keys, aligned, snapped to other icons and
 * removed. _list holds every icon in paint order, so the last one is drawn on top and hit-tested
 * first, and _selectedIcon holds the current picks. A mouse press snapshots the selection into
 * _tempList and stores grab offsets in _relateLocation. Each mouse move while the button is held
 * reads those lists through IconMove or DrawRectangle, and mouse up clears them. Status text goes
 * to the labels passed in through the setToolStrip methods, which replace the labels
 * InitializeComponent creates.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace IconLayout
{
    public partial class IconView : UserControl
    {
        /// <summary>
        /// Values up to AlignBottom line the other selected icons up with the first selected one
        /// and need at least two selected. The edge values push every selected icon against one
        /// side of the control and need at least one.
        /// </summary>
        public enum AlignMode
        {
            NULL,
            AlignCenter,
            AlignMiddle,
            AlignLeft,
            AlignRight,
            AlignTop,
            AlignBottom,
            LeftEdge,
            RightEdge,
            UpEdge,
            DownEdge
        }

        public enum Orient
        {
            NULL,
            Left,
            Right,
            Up,
            Down
        }

        public DelIconInfoDisplay iconInfoDisplay;

		/// <summary>
		/// Double buffering lets the many Invalidate calls made during a drag repaint without
		/// flicker. KeyDown, DragEnter and DragDrop are wired in InitializeComponent, and the
		/// dashed blue pen is the selection outline drawn in Paint.
		/// </summary>
		public IconView()
        {
            InitializeComponent();
            DoubleBuffered = true;
            this.BackColor = Color.White;
            Paint += new PaintEventHandler(iconView_Paint);
            MouseDown += new MouseEventHandler(iconView_MouseDown);
            MouseUp += new MouseEventHandler(iconView_MouseUp);
            MouseMove += new MouseEventHandler(iconView_MouseMove);
            KeyPress += new KeyPressEventHandler(iconView_KeyPress);
            _pen = new Pen(Color.Blue, 3.0f);
            _pen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
        }
        /// <summary>
        /// Returns the live list, not a copy. Order matters: index 0 is the reference icon for
        /// align, and the last entry is the one bringToTop raises.
        /// </summary>
        public List<IconInfo> SelectedList
        {
            get { return _selectedIcon; }
            set { _selectedIcon = value; }
        }
		public List<IconInfo> List
		{
			get { return _list; }
			set { _list = value; }
		}
		public List<Point> RelateLocation
		{
			get { return _relateLocation; }
			set { _relateLocation = value; }
		}
		public List<IconInfo> TempList
		{
			get { return _tempList; }
			set { _tempList = value; }
		}
		public List<IconInfo> RectSelectList
		{
			get { return _rectSelectList; }
			set { _rectSelectList = value; }
		}
		public List<DrawLineTwoPoint> DrawLinePoint
		{
			get { return _drawLinePoint; }
			set { _drawLinePoint = value; }
		}
		/// <summary>
		/// With _times fixed at 1 the getter returns Size unchanged. The setter assigns the value
		/// as is, without multiplying.
		/// </summary>
		public Size OutSize
		{
            get
            {
                return new Size(this.Size.Width / _times, this.Size.Height / _times);
            }
			set
			{
				this.Size = value;
			}
		}
		public bool NeedSave
        {
			get { return _needSave; }
			set { _needSave = value; }
		}
        /// <summary>
        /// True from a mouse press until the matching mouse up.
        /// </summary>
        public bool MouseDownFlag
        {
            get { return _mouseDown; }
        }
        /// <summary>
        /// The icon found under the cursor at the last mouse press, or null when the press hit
        /// empty space.
        /// </summary>
        public IconInfo SelectIconPosition
        {
            get { return _selectOneIcon; }
        }
        /// <summary>
        /// _tempList is the selection as it stood at mouse down, _rectSelectList holds the icons
        /// the rubber band covers right now, and _relateLocation holds drag offsets: entry 0 is the
        /// cursor relative to the grabbed icon, and entry i+1 belongs to _selectedIcon[i].
        /// </summary>
        List<IconInfo> _selectedIcon = new List<IconInfo>();
        List<IconInfo> _list = new List<IconInfo>();
        List<IconInfo> _rectSelectList = new List<IconInfo>();
        List<IconInfo> _tempList = new List<IconInfo>();
        List<Point> _relateLocation = new List<Point>();
        List<DrawLineTwoPoint> _drawLinePoint = new List<DrawLineTwoPoint>();
        /// <summary>
        /// Set when the press landed on an icon, which starts a drag. _canSelectIcon is set when it
        /// landed on empty space, which starts a rubber band. The two are never both true.
        /// </summary>
        bool _bIconMove;
		bool _needSave = false;
        bool _drawLineFlag = false;
        /// <summary>
        /// Set once the cursor moves away from the press point. A Ctrl+click only toggles the
        /// selection on mouse up while this is still false.
        /// </summary>
        bool _moveOnce = false;
        bool _mouseDown = false;
        Point _preLocation;
        bool _canSelectIcon = false;
        Point _startPoint;
        Rectangle _selectRect = new Rectangle();
		/// <summary>
		/// The cursor clip in force before the press. Drags confine the cursor to the control, and
		/// mouse up restores this value.
		/// </summary>
		Rectangle _cursorClip = new Rectangle();
        Pen _pen;
        IconInfo _selectOneIcon = null;

        public void setToolStripIconPosition(ToolStripStatusLabel iconCenterPosition)
        {
            _showIconCenterPosition = iconCenterPosition;
        }
		public void setToolStripCanvasSize(ToolStripStatusLabel canvasSize)
		{
			_showCanvasSize = canvasSize;
		}

		public void setToolStripIconName(ToolStripStatusLabel iconName)
		{
			_showIconName = iconName;
		}

        /// <summary>
        /// NULL also counts as a two-icon mode here. With enough icons it falls through the switch
        /// and only repaints.
        /// </summary>
        public void align(AlignMode mode)
        {
            if(mode <= AlignMode.AlignBottom && _selectedIcon.Count < 2)
            {
                return;
            }
			if(mode > AlignMode.AlignBottom && _selectedIcon.Count < 1)
            {
                return;
            }
            IconInfo refIcon = _selectedIcon[0];
            switch(mode)
            {
                case AlignMode.AlignCenter:
                    alignCenter(refIcon);
                    break;
                case AlignMode.AlignMiddle:
                    alignMiddle(refIcon);
                    break;
                case AlignMode.AlignLeft:
                    alignLeft(refIcon);
                    break;
                case AlignMode.AlignRight:
                    alignRight(refIcon);
                    break;
                case AlignMode.AlignTop:
                    alignTop(refIcon);
                    break;
                case AlignMode.AlignBottom:
                    alignBottom(refIcon);
                    break;
                case AlignMode.LeftEdge:
                    leftEdge();
                    break;
				case AlignMode.RightEdge:
					rightEdge();
					break;
				case AlignMode.UpEdge:
					upEdge();
					break;
				case AlignMode.DownEdge:
					downEdge();
					break;
				}
            this.Invalidate();
        }
		/// <summary>
		/// Centres are found with integer division. Reference X 100 and width 40 give a centre of
		/// 120, so an icon 30 wide gets X = 120 - 15 = 105. Index 0 itself is never moved.
		/// </summary>
		private void alignCenter(IconInfo refIcon)
        {
            int refX = refIcon.X + refIcon.Rect.Width / 2;
            for( int i = 1; i < _selectedIcon.Count; i++)
            {
                _selectedIcon[i].X = refX - _selectedIcon[i].Rect.Width / 2;
            }
        }
        /// <summary>
        /// Same arithmetic as alignCenter, applied to Y and heights.
        /// </summary>
        private void alignMiddle(IconInfo refIcon)
        {
            int refY = refIcon.Y + refIcon.Rect.Height / 2;
            for(int i = 1; i < _selectedIcon.Count; i++)
            {
                _selectedIcon[i].Y = refY - _selectedIcon[i].Rect.Height / 2;
            }
        }
        private void alignLeft(IconInfo refIcon)
        {
            for(int i = 1; i < _selectedIcon.Count; i++)
            {
                _selectedIcon[i].X = refIcon.X;
            }
        }
        /// <summary>
        /// Reference X 100 and width 40 give a right edge of 140, so an icon 30 wide gets X = 110.
        /// </summary>
        private void alignRight(IconInfo refIcon)
        {
            int refX = refIcon.X + refIcon.Rect.Width;
            for(int i = 1; i < _selectedIcon.Count; i++)
            {
                _selectedIcon[i].X = refX - _selectedIcon[i].Rect.Width;
            }
        }
        private void alignTop(IconInfo refIcon)
        {
            for(int i = 1; i < _selectedIcon.Count; i++)
            {
                _selectedIcon[i].Y = refIcon.Y;
            }
        }
        /// <summary>
        /// Bottom edges are matched: each icon's Y becomes the reference bottom minus its own
        /// height.
        /// </summary>
        private void alignBottom(IconInfo refIcon)
        {
            int refY = refIcon.Y + refIcon.Rect.Height;
            for(int i = 1; i < _selectedIcon.Count; i++)
            {
                _selectedIcon[i].Y = refY - _selectedIcon[i].Rect.Height;
            }
        }
        private void leftEdge()
        {
            foreach (IconInfo info in _selectedIcon)
            {
                info.X = 0;
            }
        }
		/// <summary>
		/// Uses the control's Size, not its ClientSize, as the far edge.
		/// </summary>
		private void rightEdge()
		{
			foreach (IconInfo info in _selectedIcon)
			{
				info.X = this.Size.Width - info.Rect.Width;
			}
		}
		private void upEdge()
		{
			foreach (IconInfo info in _selectedIcon)
			{
				info.Y = 0;
			}
		}
		private void downEdge()
		{
			foreach (IconInfo info in _selectedIcon)
			{
				info.Y = this.Size.Height - info.Rect.Height;
			}
		}
        /// <summary>
        /// _needSave is set only when something was selected. The drag offsets are cleared too,
        /// because they are indexed by position in the selection.
        /// </summary>
        public void removeSelected()
        {
            foreach(IconInfo info in _selectedIcon)
            {
                _list.Remove(info);
                _needSave = true;
            }
            _selectedIcon.Clear();
            _relateLocation.Clear();
            this.Invalidate();
        }
        /// <summary>
        /// Paint order: a green crosshair through the control's centre, then the icons in _list
        /// order with a dashed outline on selected ones, then the guide lines while a drag has
        /// flagged them, then the rubber band. The size label shows Width and Height divided by
        /// LayoutTimes.Times.
        /// </summary>
        private void iconView_Paint(object sender, PaintEventArgs e)
        {
            System.Drawing.Graphics ge = e.Graphics;
			Point point1 = new Point(0,0);
			Point point2 = new Point(0,0);
			point1.X = this.Size.Width / 2;
			point2.X = point1.X;
			point2.Y = this.Size.Height;
			ge.DrawLine(Pens.Green, point1, point2);
			point1.X = 0;
			point1.Y = this.Size.Height / 2;
			point2.X = this.Size.Width;
			point2.Y = point1.Y;
			ge.DrawLine(Pens.Green, point1, point2);
            foreach (IconInfo i in _list)
            {
                Rectangle rLogo = i.Rect;
                ge.DrawImage(i.Icon, rLogo);
                if (_selectedIcon.Contains(i))
                {
                    ge.DrawRectangle(_pen, rLogo);
                }
            }
			if (_drawLineFlag)
			{
				foreach (DrawLineTwoPoint two_point in DrawLinePoint)
				{
					ge.DrawLine(Pens.DarkBlue, two_point.StartPoint, two_point.EndPoint);
				}
			}
            if (_canSelectIcon)
            {
                ge.DrawRectangle(Pens.Black, _selectRect);
            }
			this._showCanvasSize.Text = string.Format("{0}*{1}", this.Width / LayoutTimes.Times, this.Height / LayoutTimes.Times);
        }
        /// <summary>
        /// Both helpers run on every move, but each checks its own flag, so only the drag or only
        /// the rubber band acts during a given press.
        /// </summary>
        private void iconView_MouseMove(object sender, MouseEventArgs e)
        {
            if (_mouseDown)
            {
                IconMove(e);
                DrawRectangle(e);
                bringToTop();
                this.Invalidate();
            }
        }
        private Point getCenterPoint(IconInfo info)
        {
            return new Point(info.X + info.Rect.Width / 2, info.Y + info.Rect.Height / 2);
        }
        /// <summary>
        /// Without Ctrl the old selection is dropped first. The hit test walks _list from the end
        /// so the topmost icon wins. An icon hit with Ctrl held is not toggled here: mouse up
        /// handles that only if the cursor never moved, and IconMove adds it if the press becomes a
        /// drag. Only after the hit test is the selection copied into _tempList and offsets
        /// computed, so both include a newly added icon.
        /// </summary>
        private void iconView_MouseDown(object sender, MouseEventArgs e)
        {
            _cursorClip = Cursor.Clip;
			_preLocation = e.Location;
            _mouseDown = true;
            if ((ModifierKeys & Keys.Control) != Keys.Control)
            {
                _selectedIcon.Clear();
            }
            _canSelectIcon = true;
            _bIconMove = false;
            _startPoint = e.Location;
			_selectOneIcon = null;
            for (int i = _list.Count - 1; i >= 0; i--)
            {
                IconInfo info = _list[i];
                if (info.Rect.Contains(e.Location))
				{                    
                    _canSelectIcon = false;
                    _bIconMove = true;
				    _selectOneIcon = info;
                    if (_selectedIcon.Contains(info) || ((ModifierKeys & Keys.Control) == Keys.Control))
                    {
                    }
                    else
                    {
                        _selectedIcon.Add(info);
                    }
                    break;
                }
            }
            ShowIconCenterPosition();
            ShowIconName();
            foreach (IconInfo info in _selectedIcon)
            {
                _tempList.Add(info);
            }
            IconsRelateSelectedIcon();
            bringToTop();
            this.Invalidate();
        }
        /// <summary>
        /// A Ctrl+click with no movement toggles the topmost icon under the cursor. When nothing is
        /// there, del stays null, Contains(null) is false and nothing is added. After a drag, every
        /// selected icon's X is snapped by BesureIconXIsEven.
        /// </summary>
        private void iconView_MouseUp(object sender, MouseEventArgs e)
        {
            _canSelectIcon = false;
            _mouseDown = false;
            _selectRect.Width = 0;
            _selectRect.Height = 0;
            IconInfo del = null;
            if (((ModifierKeys & Keys.Control) == Keys.Control) && _moveOnce == false)
            {
                for (int i = _list.Count - 1; i >= 0; i--)
                {
                    IconInfo info = _list[i];
                    if (info.Rect.Contains(e.Location))
                    {
                        del = info;
                        break;
                    }
                }
                if (_selectedIcon.Contains(del))
                {
                    _selectedIcon.Remove(del);
                }
                else if (del != null)
                {
                    _selectedIcon.Add(del);
                }
            }
            if (_bIconMove)
            {
                foreach (IconInfo info in _selectedIcon)
                {
                    BesureIconXIsEven(info);
                }
            }
            this._showIconCenterPosition.Text = "";
			this._showIconName.Text = "";
            bringToTop();
            _moveOnce = false;
            _drawLineFlag = false;
            _bIconMove = false;
            // Per-press state is reset here, so the next MouseDown starts with an empty snapshot
            // and an empty offset list.
            _tempList.Clear();
            _relateLocation.Clear();
            _rectSelectList.Clear();
			Cursor.Clip = _cursorClip;
			this.Invalidate();
        }
        /// <summary>
        /// Repaints during a drag so that a change in modifier keys shows at once.
        /// </summary>
        private void iconView_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (_bIconMove)
            {
                this.Invalidate();
            }
        }
        /// <summary>
        /// WinForms uses arrow keys for focus navigation by default. Claiming them here is what
        /// lets IconView_KeyDown receive them.
        /// </summary>
        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData)
            {
                case Keys.Left:
                case Keys.Up:
                case Keys.Right:
                case Keys.Down:
                    return true;
            }
            return base.IsInputKey(keyData);
        }
        private void moveIcon(Keys key)
        {
            
        }
        /// <summary>
        /// Every drag is accepted as a move, whatever its data. The check on the data happens in
        /// DragDrop.
        /// </summary>
        private void IconView_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// The payload is read under the full type name of DragItemData, and any other payload is
        /// ignored. Each item's Tag is a file path. A file already on the canvas is reselected
        /// instead of being added twice. New icons are laid out from 20 pixels up and left of the
        /// drop point: a drop at (100,100) puts the first icon at (100,100) and the second at
        /// (120,120). Only new icons advance the position.
        /// </summary>
        private void IconView_DragDrop(object sender, DragEventArgs e)
        {
            Point ClientPoint = PointToClient(new Point(e.X, e.Y));
            DragItemData dragData = (DragItemData)e.Data.GetData(typeof(DragItemData).ToString());
            if (dragData == null)
            {
                return;
            }
            this._selectedIcon.Clear();
            this._relateLocation.Clear();
            IconInfo info;
            Point orient = new Point(1, 1);
            Point position = new Point(ClientPoint.X - 20, ClientPoint.Y - 20);
            for (int i = 0; i < dragData.DragItems.Count; i++)
            {
                ListViewItem item = (ListViewItem)dragData.DragItems[i];
                string file = (string)item.Tag;
                if (containsIcon(file))
                {
                    info = this.getIconInfo(file);
                }
                else
                {
                    position = getIconPosition(file, position, ref orient);
                    info = new IconInfo(file, position.X / LayoutTimes.Times, position.Y / LayoutTimes.Times);
                    BesureIconXIsEven(info);
                    this._list.Add(info);
                }
                this._selectedIcon.Add(info);
            }
            _needSave = true;
            this.Invalidate();
        }
        /// <summary>
        /// Steps 20 pixels along orient, and on hitting a side it clamps and reverses that axis.
        /// With width 200, an icon 48 wide and a base X of 150, the step gives 170; since 170 + 48
        /// &gt; 200, X becomes 152 and orient.X turns to -1, so the next icon lands at 132.
        /// </summary>
        private Point getIconPosition(string file, Point basePoint, ref Point orient)
        {
            int xOffset = 20;
            int yOffset = 20;
            Size iconSize = IconInfo.getIconSize(file);
            Size viewSize = this.Size;
            Point point = new Point();
            point.X = basePoint.X + xOffset * orient.X;
            if (point.X < 0)
            {
                point.X = 0;
                orient.X = -orient.X;
            }
            if (point.X + iconSize.Width > viewSize.Width)
            {
                point.X = viewSize.Width - iconSize.Width;
                orient.X = -orient.X;
            }
            point.Y = basePoint.Y + yOffset * orient.Y;
            if (point.Y < 0)
            {
                point.Y = 0;
                orient.Y = -orient.Y;
            }
            if (point.Y + iconSize.Height > viewSize.Height)
            {
                point.Y = viewSize.Height - iconSize.Height;
                orient.Y = -orient.Y;
            }
			return point;
        }
        /// <summary>
        /// Paths are compared as exact strings and the first match counts. getIconInfo uses the
        /// same rule and returns null when there is no match.
        /// </summary>
        private bool containsIcon(string file)
        {
            foreach (IconInfo info in this.List)
            {
                if (info.File == file)
                {
                    return true;
                }
            }
            return false;
        }
        private IconInfo getIconInfo(string file)
        {
            foreach (IconInfo info in this.List)
            {
                if (info.File == file)
                {
                    return info;
                }
            }
            return null;
        }
        /// <summary>
        /// Every selected icon has to stay within 0 and the control size minus its own size. If one
        /// would leave, none moves, so the group keeps its shape.
        /// </summary>
        private bool canMove(int xOffset, int yOffset)
        {
            foreach (IconInfo info in this._selectedIcon)
            {
                if (info.X + xOffset < 0 || info.X + xOffset > this.Size.Width - info.Rect.Width)
                {
                    return false;
                }
                if (info.Y + yOffset < 0 || info.Y + yOffset > this.Size.Height - info.Rect.Height)
                {
                    return false;
                }
            }
            return true;
        }
		/// <summary>
		/// Clamps one icon back inside the control. The left and top checks come first, so an icon
		/// larger than the control ends up at 0.
		/// </summary>
		private void IconMoveBack(IconInfo info)
		{
			if (info.X < 0)
			{
				info.X = 0;
			}
			else if(info.Rect.Right > this.Size.Width)
			{
				info.X = this.Size.Width - info.Rect.Width;
			}
			if (info.Y < 0)
			{
				info.Y = 0;
			}
			else if (info.Rect.Bottom > this.Size.Height)
			{
				info.Y = this.Size.Height - info.Rect.Height;
			}
		}
        /// <summary>
        /// KeyData includes modifiers, so Shift+Left and similar keys match no case and are
        /// ignored. An arrow press moves the selection 4 pixels.
        /// </summary>
        private void IconView_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyData)
            {                
                case Keys.Left:
                    this.moveIcons(-4, 0);
                    break;
                case Keys.Right:
                    this.moveIcons(4, 0);
                    break;
                case Keys.Up:
                    this.moveIcons(0, -4);
                    break;
                case Keys.Down:
                    this.moveIcons(0, 4);
                    break;
                case Keys.Delete:
                    this.removeSelected();
                    break;
            }
        }
        /// <summary>
        /// A blocked step still repaints. Any successful step marks the layout as needing a save.
        /// </summary>
        private void moveIcons(int xOffset, int yOffset)
        {
            if (!canMove(xOffset, yOffset))
            {
                this.Invalidate();
                return;
            }
            foreach (IconInfo info in _selectedIcon)
            {
                info.X += xOffset;
                info.Y += yOffset;
            }
            _needSave = true;
            this.Invalidate();
        }
        /// <summary>
        /// Moving the last selected icon to the end of _list makes it paint last and win the next
        /// hit test. The Remove comes first so the icon appears only once.
        /// </summary>
        public void bringToTop()
        {
            if (_selectedIcon.Count == 0)
            {
                return;
            }
            IconInfo top = _selectedIcon[_selectedIcon.Count - 1];
            _list.Remove(top);
            _list.Add(top);
            this.Invalidate();
        }
        /// <summary>
        /// Builds the offsets IconMove needs and relies on _selectOneIcon being set, which
        /// MouseDown does together with _bIconMove. A press at (110,60) on an icon at (100,50)
        /// gives entry 0 = (10,10). Another selected icon at (40,50) gets (60,0), so during the
        /// drag it sits 60 pixels left of the grabbed icon. The grabbed icon's own entry is (0,0).
        /// </summary>
        public void IconsRelateSelectedIcon()
        {
            if(_bIconMove == true)
            {
                Point point = new Point(0, 0);
                point.X = this._preLocation.X - this._selectOneIcon.X;
                point.Y = this._preLocation.Y - this._selectOneIcon.Y;
                this._relateLocation.Add(point);
                foreach(IconInfo info in this._selectedIcon)
                {
                    point = new Point(0, 0);
                    point.X = this._selectOneIcon.X - info.X;
                    point.Y = this._selectOneIcon.Y - info.Y;
                    this._relateLocation.Add(point);
                }
            }
        }
        /// <summary>
        /// Rebuilds the guide lines for the current position on every call. Each icon that is
        /// neither the moving one nor selected is compared on its left, right, top and bottom
        /// edges, and every edge within DrawLinePixels.Pixel adds a line. Vertical lines run along
        /// the other icon's edge from its far end to the moving icon's near end, and horizontal
        /// lines do the same across. So an icon 3 pixels off alignment still gets a line, drawn on
        /// the other icon's coordinate.
        /// </summary>
        public void DrawLineSet(IconInfo infoSelected)
        {
            int dis = DrawLinePixels.Pixel;            
            _drawLineFlag = false;
            DrawLinePoint.Clear();
            Point startPoint = new Point(0, 0);
            Point endPoint = new Point(0, 0);
            DrawLineTwoPoint temp_line;

            foreach (IconInfo info in _list)
            {
                if (info != infoSelected && _selectedIcon.Contains(info) == false)
                {
                    if (Math.Abs(info.X - infoSelected.X) < dis)
                    {
                        _drawLineFlag = true;
                        if ((info.Y - infoSelected.Y) < 0)
                        {
                            startPoint = info.Rect.Location;
                            endPoint.X = startPoint.X;
                            endPoint.Y = infoSelected.Y + infoSelected.Rect.Height;
                        }
                        else
                        {
                            startPoint.X = info.X;
                            startPoint.Y = info.Rect.Bottom;
                            endPoint.X = startPoint.X;
                            endPoint.Y = infoSelected.Y;
                        }

                        temp_line = new DrawLineTwoPoint();
                        temp_line.StartPoint = startPoint;
                        temp_line.EndPoint = endPoint;
                        DrawLinePoint.Add(temp_line);
                    }

                    if (Math.Abs(info.Rect.Right - infoSelected.Rect.Right) < dis)
                    {
                        _drawLineFlag = true;
                        if ((info.Y - infoSelected.Y) < 0)
                        {
                            startPoint.X = info.Rect.Right;
                            startPoint.Y = info.Y;
                            endPoint.X = startPoint.X;
                            endPoint.Y = infoSelected.Rect.Bottom;
                        }
                        else
                        {
                            startPoint.X = info.Rect.Right;
                            startPoint.Y = info.Rect.Bottom;
                            endPoint.X = startPoint.X;
                            endPoint.Y = infoSelected.Rect.Y;
                        }

                        temp_line = new DrawLineTwoPoint();
                        temp_line.StartPoint = startPoint;
                        temp_line.EndPoint = endPoint;
                        DrawLinePoint.Add(temp_line);
                    }

                    if (Math.Abs(info.Y - infoSelected.Y) < dis)
                    {
                        _drawLineFlag = true;
                        if ((info.X - infoSelected.X) < 0)
                        {
                            startPoint = info.Rect.Location;
                            endPoint.X = infoSelected.Rect.Right;
                            endPoint.Y = startPoint.Y;
                        }
                        else
                        {
                            startPoint.X = info.Rect.Right;
                            startPoint.Y = info.Y;                            
                            endPoint.X = infoSelected.X;
                            endPoint.Y = startPoint.Y;

                        }
                        temp_line = new DrawLineTwoPoint();
                        temp_line.StartPoint = startPoint;
                        temp_line.EndPoint = endPoint;
                        DrawLinePoint.Add(temp_line);
                    }

                    if (Math.Abs(info.Rect.Bottom - infoSelected.Rect.Bottom) < dis)
                    {
                        _drawLineFlag = true;
                        if ((info.X - infoSelected.X) < 0)
                        {                            
                            startPoint.X = info.X;
                            startPoint.Y = info.Rect.Bottom;
                            endPoint.X = infoSelected.Rect.Right;
                            endPoint.Y = startPoint.Y;
                        }
                        else
                        {
                            startPoint.X = info.Rect.Right;
                            startPoint.Y = info.Rect.Bottom;
                            endPoint.X = infoSelected.X;
                            endPoint.Y = startPoint.Y;
                        }
                        temp_line = new DrawLineTwoPoint();
                        temp_line.StartPoint = startPoint;
                        temp_line.EndPoint = endPoint;
                        DrawLinePoint.Add(temp_line);
                    }
                }
            }
        }
        /// <summary>
        /// With Shift, dst snaps to matching edges of src: left to left, else right to right, then
        /// top to top, else bottom to bottom. So a dst X of 103 becomes 100 if that gap is under
        /// AbsorbIcon.AbsorbIconPixels. With Shift and Ctrl, a second pass can override the first
        /// and butts dst against src, its left edge to src's right or its right edge to src's left,
        /// but only when their vertical ranges overlap, and likewise on the other axis. Ctrl alone
        /// changes nothing here.
        /// </summary>
        public void AdsorbIcon(IconInfo srcIcon, ref IconInfo dstIcon)
        {
            if ((ModifierKeys & Keys.Shift) == Keys.Shift)
            {                
                if (Math.Abs(srcIcon.X - dstIcon.X) < AbsorbIcon.AbsorbIconPixels)
                {
                    dstIcon.X = srcIcon.X;
                }
                else if (Math.Abs(srcIcon.Rect.Right - dstIcon.Rect.Right) < AbsorbIcon.AbsorbIconPixels)
                {
                    dstIcon.X = srcIcon.Rect.Right - dstIcon.Rect.Width;
                }
                
                if (Math.Abs(srcIcon.Y - dstIcon.Y) < AbsorbIcon.AbsorbIconPixels)
                {
                    dstIcon.Y = srcIcon.Y;
                }
                else if (Math.Abs(srcIcon.Rect.Bottom - dstIcon.Rect.Bottom) < AbsorbIcon.AbsorbIconPixels)
                {
                    dstIcon.Y = srcIcon.Rect.Bottom - dstIcon.Rect.Height;
                }
            }
            if (((ModifierKeys & Keys.Shift) == Keys.Shift) && ((ModifierKeys & Keys.Control) == Keys.Control))
            {
                if (Math.Abs(srcIcon.Rect.Right - dstIcon.X) < AbsorbIcon.AbsorbIconPixels)
                {
                    if ((dstIcon.Y <= srcIcon.Rect.Bottom) && dstIcon.Rect.Bottom >= srcIcon.Y)
                    {
                        dstIcon.X = srcIcon.Rect.Right;
                    }                    
                }
                else if (Math.Abs(srcIcon.X - dstIcon.Rect.Right) < AbsorbIcon.AbsorbIconPixels)
                {
                    if ((dstIcon.Y <= srcIcon.Rect.Bottom) && dstIcon.Rect.Bottom >= srcIcon.Y)
                    {
                        dstIcon.X = srcIcon.X - dstIcon.Rect.Width;
                    }
                }
                
                if (Math.Abs(srcIcon.Rect.Bottom - dstIcon.Y) < AbsorbIcon.AbsorbIconPixels)
                {
                    if ((dstIcon.X <= srcIcon.Rect.Right) && dstIcon.Rect.Right >= srcIcon.X)
                    {
                        dstIcon.Y = srcIcon.Rect.Bottom;
                    }
                    
                }
                else if (Math.Abs(srcIcon.Y - dstIcon.Rect.Bottom) < AbsorbIcon.AbsorbIconPixels)
                {
                    if ((dstIcon.X <= srcIcon.Rect.Right) && dstIcon.Rect.Right >= srcIcon.X)
                    {
                        dstIcon.Y = srcIcon.Y - dstIcon.Rect.Height;
                    }
                }
            }
        }
        /// <summary>
        /// The grabbed icon goes under the cursor at its original grab offset, may be snapped to
        /// unselected icons, and sets the guide lines. Then each selected icon, the grabbed one
        /// included, is placed from that position using its offset and clamped on its own, so at a
        /// control edge the group's spacing can shrink.
        /// </summary>
        public void IconMove(MouseEventArgs e)
        {
            if (_bIconMove)
            {
				Cursor.Clip = RectangleToScreen(this.ClientRectangle);
                if (e.X - _preLocation.X != 0 || e.Y - _preLocation.Y != 0)
                {
                    _moveOnce = true;
                }
                // With a Ctrl press on an unselected icon, the icon joins the selection only once
                // it is dragged. Its (0,0) offset is appended so that _selectedIcon[i] keeps
                // matching _relateLocation[i+1].
                if (_selectedIcon.Contains(_selectOneIcon) == false)
                {
                    _selectedIcon.Add(_selectOneIcon);
                    _relateLocation.Add(new Point(0,0));
                }
                _selectOneIcon.X = e.X - _relateLocation[0].X;
                _selectOneIcon.Y = e.Y - _relateLocation[0].Y;
                //drawing line
                if (((ModifierKeys & Keys.Shift) == Keys.Shift) || ((ModifierKeys & Keys.Control) == Keys.Control))
                {
                    foreach (IconInfo other in _list)
                    {
                        if (_selectedIcon.Contains(other) == false)
                        {
                            AdsorbIcon(other, ref _selectOneIcon);
                        }
                    }
                }
                DrawLineSet(_selectOneIcon);
                //drawing line over
                int i;
                IconInfo info;
                for (i = 0; i < _selectedIcon.Count; i++)
                {
                    info = _selectedIcon[i];
                    info.X = _selectOneIcon.X - _relateLocation[i + 1].X;
                    info.Y = _selectOneIcon.Y - _relateLocation[i + 1].Y;
                    IconMoveBack(info);
                }
                ShowIconCenterPosition();
                _needSave = true;
            }
        }
        /// <summary>
        /// The band is normalised so it can be dragged in any direction, and an icon counts as
        /// covered when its centre is inside. Coverage flips an icon against the press-time
        /// snapshot: an icon that was selected at the press is deselected while covered, and an
        /// unselected one is selected. When the band no longer covers an icon, the icon returns to
        /// its state from the press. Without Ctrl the snapshot is empty, so the band simply selects
        /// what it covers.
        /// </summary>
        public void DrawRectangle(MouseEventArgs e)
        {
            if (_canSelectIcon)
            {
				Cursor.Clip = RectangleToScreen(this.ClientRectangle);
                _selectRect.X = _startPoint.X < e.X ? _startPoint.X : e.X;
                _selectRect.Y = _startPoint.Y < e.Y ? _startPoint.Y : e.Y;
                _selectRect.Width = Math.Abs(e.X - _startPoint.X);
                _selectRect.Height = Math.Abs(e.Y - _startPoint.Y);
                foreach (IconInfo info in this.List)
                {
                    if (_selectRect.Contains(getCenterPoint(info)))
                    {
                        if (_rectSelectList.Contains(info) == false)
                        {
                            _rectSelectList.Add(info);
                        }
                        if (_tempList.Contains(info))
                        {
                            _selectedIcon.Remove(info);
                        }
                        else if (_selectedIcon.Contains(info) == false)
                        {
                            _selectedIcon.Add(info);
                        }
                    }
                    else if (_rectSelectList.Contains(info))
                    {
                        if (_tempList.Contains(info))
                        {
                            _selectedIcon.Add(info);
                        }
                        else
                        {
                            _selectedIcon.Remove(info);
                        } 
                        _rectSelectList.Remove(info);
                    }
                }
            }
        }
        /// <summary>
        /// The loop runs over a copy in _tempList so icons can be removed from _list during it.
        /// Rectangle.Contains excludes the right and bottom edges, hence the -1. With a size of
        /// 100x100, an icon at X 60 and 40 wide is kept (99 is inside), but one 41 wide is removed.
        /// Since _tempList also holds the press-time snapshot, calling this between mouse down and
        /// up discards that snapshot.
        /// </summary>
        public void RemoveIconOverView(Size size)
        {
            _tempList.Clear();
            Rectangle outRect = new Rectangle(new Point(0, 0), size);
            foreach (IconInfo info in this._list)
            {
                _tempList.Add(info);
            }
            foreach (IconInfo info in _tempList)
            {
                if (outRect.Contains(info.Rect.Location))
                {
                    if (outRect.Contains(new Point(info.Rect.Right - 1, info.Rect.Bottom - 1)))
                    {
                        continue;
                    }
                }
                this._list.Remove(info);
                _selectedIcon.Remove(info);
            }
            _tempList.Clear();
        }
		/// <summary>
		/// Works in layout units of X / LayoutTimes.Times. Adding 1 and then rounding down to even
		/// moves odd values up and leaves even ones: 5 becomes 6 and 4 stays 4. Any remainder below
		/// one layout unit is dropped when the value is multiplied back.
		/// </summary>
		public void BesureIconXIsEven(IconInfo info)
		{
			int layoutX = info.X / LayoutTimes.Times + 1;
			layoutX = (layoutX / 2) * 2;
			info.X = layoutX * LayoutTimes.Times;
		}
		/// <summary>
		/// Shows the icon's centre in layout units. With LayoutTimes.Times of 2, an icon at X 100
		/// and 40 wide shows X:60. MouseUp blanks the label.
		/// </summary>
		public void ShowIconCenterPosition()
		{
			if (_selectOneIcon != null)
			{
				Point point = new Point();
				point.X = (_selectOneIcon.X + _selectOneIcon.Rect.Width / 2) / LayoutTimes.Times;
				point.Y = (_selectOneIcon.Y + _selectOneIcon.Rect.Height / 2) / LayoutTimes.Times;
				this._showIconCenterPosition.Text = "X:" + point.X + ",Y:" + point.Y;
			}
		}
		/// <summary>
		/// Shows only the file name part of the path. The text stays until MouseUp blanks it.
		/// </summary>
		public void ShowIconName()
		{
			if (_selectOneIcon != null)
            {
                this._showIconName.Text = System.IO.Path.GetFileName(_selectOneIcon.File);
			}
		}
    }
}
