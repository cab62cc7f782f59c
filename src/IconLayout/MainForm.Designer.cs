namespace IconLayout
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this._menuStrip = new System.Windows.Forms.MenuStrip();
            this._fileMenu = new System.Windows.Forms.ToolStripMenuItem();
            this._openLayoutMenu = new System.Windows.Forms.ToolStripMenuItem();
            this._saveLayoutMenu = new System.Windows.Forms.ToolStripMenuItem();
            this._viewMenu = new System.Windows.Forms.ToolStripMenuItem();
            this._listViewMenu = new System.Windows.Forms.ToolStripMenuItem();
            this._largeIconsViewMenu = new System.Windows.Forms.ToolStripMenuItem();
            this._alignMenu = new System.Windows.Forms.ToolStripMenuItem();
            this._canvasSizeLabel = new System.Windows.Forms.ToolStripLabel();
            this._canvasSizeTextBox = new System.Windows.Forms.ToolStripTextBox();
            this._statusStrip = new System.Windows.Forms.StatusStrip();
            this._iconCenterPositionLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this._canvasSizeStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this._iconNameLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this._palettePanel = new System.Windows.Forms.Panel();
            this._dragListView = new IconLayout.DragListView();
            this._folderTextBox = new System.Windows.Forms.TextBox();
            this._folderLabel = new System.Windows.Forms.Label();
            this._canvasPanel = new System.Windows.Forms.Panel();
            this._iconView = new IconLayout.IconView();
            this._openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this._saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this._menuStrip.SuspendLayout();
            this._statusStrip.SuspendLayout();
            this._palettePanel.SuspendLayout();
            this._canvasPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _menuStrip
            // 
            this._menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._fileMenu,
            this._viewMenu,
            this._alignMenu,
            this._canvasSizeLabel,
            this._canvasSizeTextBox});
            this._menuStrip.Name = "_menuStrip";
            // 
            // _fileMenu
            // 
            this._fileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._openLayoutMenu,
            this._saveLayoutMenu});
            this._fileMenu.Name = "_fileMenu";
            this._fileMenu.Text = "File";
            // 
            // _openLayoutMenu
            // 
            this._openLayoutMenu.Name = "_openLayoutMenu";
            this._openLayoutMenu.Text = "Open layout...";
            this._openLayoutMenu.Click += new System.EventHandler(this.openLayoutMenu_Click);
            // 
            // _saveLayoutMenu
            // 
            this._saveLayoutMenu.Name = "_saveLayoutMenu";
            this._saveLayoutMenu.Text = "Save layout...";
            this._saveLayoutMenu.Click += new System.EventHandler(this.saveLayoutMenu_Click);
            // 
            // _viewMenu
            // 
            this._viewMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._listViewMenu,
            this._largeIconsViewMenu});
            this._viewMenu.Name = "_viewMenu";
            this._viewMenu.Text = "View";
            // 
            // _listViewMenu
            // 
            this._listViewMenu.Name = "_listViewMenu";
            this._listViewMenu.Text = "List";
            this._listViewMenu.Click += new System.EventHandler(this.listViewMenu_Click);
            // 
            // _largeIconsViewMenu
            // 
            this._largeIconsViewMenu.Name = "_largeIconsViewMenu";
            this._largeIconsViewMenu.Text = "Large icons";
            this._largeIconsViewMenu.Click += new System.EventHandler(this.largeIconsViewMenu_Click);
            // 
            // _alignMenu
            // 
            this._alignMenu.Name = "_alignMenu";
            this._alignMenu.Text = "Align";
            // 
            // _canvasSizeLabel
            // 
            this._canvasSizeLabel.Name = "_canvasSizeLabel";
            this._canvasSizeLabel.Text = "Canvas size (W*H):";
            // 
            // _canvasSizeTextBox
            // 
            this._canvasSizeTextBox.Name = "_canvasSizeTextBox";
            this._canvasSizeTextBox.Size = new System.Drawing.Size(100, 23);
            this._canvasSizeTextBox.Text = "320*240";
            this._canvasSizeTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.canvasSizeTextBox_KeyDown);
            // 
            // _statusStrip
            // 
            this._statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._iconCenterPositionLabel,
            this._canvasSizeStatusLabel,
            this._iconNameLabel});
            this._statusStrip.Name = "_statusStrip";
            // 
            // _iconCenterPositionLabel
            // 
            this._iconCenterPositionLabel.Name = "_iconCenterPositionLabel";
            // 
            // _canvasSizeStatusLabel
            // 
            this._canvasSizeStatusLabel.Name = "_canvasSizeStatusLabel";
            // 
            // _iconNameLabel
            // 
            this._iconNameLabel.Name = "_iconNameLabel";
            // 
            // _palettePanel
            // 
            this._palettePanel.Controls.Add(this._dragListView);
            this._palettePanel.Controls.Add(this._folderTextBox);
            this._palettePanel.Controls.Add(this._folderLabel);
            this._palettePanel.Dock = System.Windows.Forms.DockStyle.Left;
            this._palettePanel.Name = "_palettePanel";
            this._palettePanel.Size = new System.Drawing.Size(200, 480);
            // 
            // _dragListView
            // 
            this._dragListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this._dragListView.Name = "_dragListView";
            // 
            // _folderTextBox
            // 
            this._folderTextBox.Dock = System.Windows.Forms.DockStyle.Top;
            this._folderTextBox.Name = "_folderTextBox";
            this._folderTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.folderTextBox_KeyDown);
            // 
            // _folderLabel
            // 
            this._folderLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this._folderLabel.Name = "_folderLabel";
            this._folderLabel.Text = "Icons folder (Enter to list):";
            // 
            // _canvasPanel
            // 
            this._canvasPanel.AutoScroll = true;
            this._canvasPanel.Controls.Add(this._iconView);
            this._canvasPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._canvasPanel.Name = "_canvasPanel";
            // 
            // _iconView
            // 
            this._iconView.BackColor = System.Drawing.Color.White;
            this._iconView.Location = new System.Drawing.Point(0, 0);
            this._iconView.Name = "_iconView";
            this._iconView.Size = new System.Drawing.Size(640, 480);
            this._iconView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.iconView_MouseDown);
            // 
            // _openFileDialog
            // 
            this._openFileDialog.Filter = "Layout files (*.ini)|*.ini";
            // 
            // _saveFileDialog
            // 
            this._saveFileDialog.Filter = "Layout files (*.ini)|*.ini";
            // 
            // MainForm
            // 
            this.ClientSize = new System.Drawing.Size(880, 560);
            this.Controls.Add(this._canvasPanel);
            this.Controls.Add(this._palettePanel);
            this.Controls.Add(this._statusStrip);
            this.Controls.Add(this._menuStrip);
            this.MainMenuStrip = this._menuStrip;
            this.Name = "MainForm";
            this.Text = "IconLayout";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this._menuStrip.ResumeLayout(false);
            this._menuStrip.PerformLayout();
            this._statusStrip.ResumeLayout(false);
            this._statusStrip.PerformLayout();
            this._palettePanel.ResumeLayout(false);
            this._palettePanel.PerformLayout();
            this._canvasPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip _menuStrip;
        private System.Windows.Forms.ToolStripMenuItem _fileMenu;
        private System.Windows.Forms.ToolStripMenuItem _openLayoutMenu;
        private System.Windows.Forms.ToolStripMenuItem _saveLayoutMenu;
        private System.Windows.Forms.ToolStripMenuItem _viewMenu;
        private System.Windows.Forms.ToolStripMenuItem _listViewMenu;
        private System.Windows.Forms.ToolStripMenuItem _largeIconsViewMenu;
        private System.Windows.Forms.ToolStripMenuItem _alignMenu;
        private System.Windows.Forms.ToolStripLabel _canvasSizeLabel;
        private System.Windows.Forms.ToolStripTextBox _canvasSizeTextBox;
        private System.Windows.Forms.StatusStrip _statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel _iconCenterPositionLabel;
        private System.Windows.Forms.ToolStripStatusLabel _canvasSizeStatusLabel;
        private System.Windows.Forms.ToolStripStatusLabel _iconNameLabel;
        private System.Windows.Forms.Panel _palettePanel;
        private IconLayout.DragListView _dragListView;
        private System.Windows.Forms.TextBox _folderTextBox;
        private System.Windows.Forms.Label _folderLabel;
        private System.Windows.Forms.Panel _canvasPanel;
        private IconLayout.IconView _iconView;
        private System.Windows.Forms.OpenFileDialog _openFileDialog;
        private System.Windows.Forms.SaveFileDialog _saveFileDialog;
    }
}
