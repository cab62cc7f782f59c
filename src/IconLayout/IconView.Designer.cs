namespace IconLayout
{
    partial class IconView
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ToolStripStatusLabel _showIconCenterPosition;
		private System.Windows.Forms.ToolStripStatusLabel _showCanvasSize;
        private const int _times = 1;
		private System.Windows.Forms.ToolStripStatusLabel _showIconName;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this._showIconCenterPosition = new System.Windows.Forms.ToolStripStatusLabel();
            this._showCanvasSize = new System.Windows.Forms.ToolStripStatusLabel();
            this._showIconName = new System.Windows.Forms.ToolStripStatusLabel();
            this.SuspendLayout();
            // 
            // _showIconCenterPosition
            // 
            this._showIconCenterPosition.Name = "_showIconCenterPosition";
            // 
            // _showCanvasSize
            // 
            this._showCanvasSize.Name = "_showCanvasSize";
            // 
            // _showIconName
            // 
            this._showIconName.Name = "_showIconName";
            // 
            // IconView
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "IconView";
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.IconView_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.IconView_DragEnter);
            this.KeyDown	+= new System.Windows.Forms.KeyEventHandler(this.IconView_KeyDown);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
