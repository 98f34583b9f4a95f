namespace Image_Viewer_Enhanced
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.cmsMain = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiRotateClockwise = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiTopMost = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRetainSize = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMinimizeToTray = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAutoBackColor = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPickBackColor = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiOpenImage = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiZoomSpeeds = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiZoomSlow = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiZoomMedium = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiZoomFast = new System.Windows.Forms.ToolStripMenuItem();
            this.displayModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiNormal = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCenter = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiStretch = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFill = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiZoomable = new System.Windows.Forms.ToolStripMenuItem();
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.cmsNotify = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiShow = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiExit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.pictureBox = new Image_Viewer_Enhanced.SuperPictureBox();
            toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.cmsMain.SuspendLayout();
            this.cmsNotify.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripSeparator3
            // 
            toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(toolStripSeparator3, "toolStripSeparator3");
            // 
            // cmsMain
            // 
            this.cmsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.displayModeToolStripMenuItem,
            this.tsmiZoomSpeeds,
            this.toolStripSeparator1,
            this.tsmiRotateClockwise,
            this.tsmiTopMost,
            this.tsmiRetainSize,
            this.tsmiMinimizeToTray,
            this.tsmiAutoBackColor,
            this.tsmiPickBackColor,
            this.tsmiOpenImage,
            this.tsmiAbout});
            this.cmsMain.Name = "contextMenuStrip1";
            resources.ApplyResources(this.cmsMain, "cmsMain");
            this.cmsMain.VisibleChanged += new System.EventHandler(this.cmsMain_VisibleChanged);
            // 
            // tsmiRotateClockwise
            // 
            this.tsmiRotateClockwise.Name = "tsmiRotateClockwise";
            resources.ApplyResources(this.tsmiRotateClockwise, "tsmiRotateClockwise");
            this.tsmiRotateClockwise.Click += new System.EventHandler(this.tsmiRotateClockwise_Click);
            // 
            // tsmiTopMost
            // 
            this.tsmiTopMost.CheckOnClick = true;
            this.tsmiTopMost.Name = "tsmiTopMost";
            resources.ApplyResources(this.tsmiTopMost, "tsmiTopMost");
            this.tsmiTopMost.Click += new System.EventHandler(this.tsmiTopMost_Click);
            // 
            // tsmiRetainSize
            // 
            this.tsmiRetainSize.CheckOnClick = true;
            this.tsmiRetainSize.Image = global::Image_Viewer_Enhanced.Properties.Resources.Lock;
            this.tsmiRetainSize.Name = "tsmiRetainSize";
            resources.ApplyResources(this.tsmiRetainSize, "tsmiRetainSize");
            this.tsmiRetainSize.Click += new System.EventHandler(this.tsmiRetainSize_Click);
            // 
            // tsmiMinimizeToTray
            // 
            this.tsmiMinimizeToTray.Image = global::Image_Viewer_Enhanced.Properties.Resources.Minimize;
            this.tsmiMinimizeToTray.Name = "tsmiMinimizeToTray";
            resources.ApplyResources(this.tsmiMinimizeToTray, "tsmiMinimizeToTray");
            this.tsmiMinimizeToTray.Click += new System.EventHandler(this.tsmiMinimizeToTray_Click);
            // 
            // tsmiAutoBackColor
            // 
            this.tsmiAutoBackColor.CheckOnClick = true;
            this.tsmiAutoBackColor.Name = "tsmiAutoBackColor";
            resources.ApplyResources(this.tsmiAutoBackColor, "tsmiAutoBackColor");
            this.tsmiAutoBackColor.Click += new System.EventHandler(this.tsmiAutoBackColor_Click);
            // 
            // tsmiPickBackColor
            // 
            this.tsmiPickBackColor.Name = "tsmiPickBackColor";
            resources.ApplyResources(this.tsmiPickBackColor, "tsmiPickBackColor");
            this.tsmiPickBackColor.Click += new System.EventHandler(this.tsmiPickBackColor_Click);
            // 
            // tsmiOpenImage
            // 
            this.tsmiOpenImage.Image = global::Image_Viewer_Enhanced.Properties.Resources.Open_Folder;
            this.tsmiOpenImage.Name = "tsmiOpenImage";
            resources.ApplyResources(this.tsmiOpenImage, "tsmiOpenImage");
            this.tsmiOpenImage.Click += new System.EventHandler(this.tsmiOpenImage_Click);
            // 
            // tsmiAbout
            // 
            this.tsmiAbout.Image = global::Image_Viewer_Enhanced.Properties.Resources.Info;
            this.tsmiAbout.Name = "tsmiAbout";
            resources.ApplyResources(this.tsmiAbout, "tsmiAbout");
            this.tsmiAbout.Click += new System.EventHandler(this.tsmiAbout_Click);
            // 
            // tsmiZoomSpeeds
            // 
            this.tsmiZoomSpeeds.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiZoomSlow,
            this.tsmiZoomMedium,
            this.tsmiZoomFast});
            this.tsmiZoomSpeeds.Name = "tsmiZoomSpeeds";
            resources.ApplyResources(this.tsmiZoomSpeeds, "tsmiZoomSpeeds");
            // 
            // tsmiZoomSlow
            // 
            this.tsmiZoomSlow.Name = "tsmiZoomSlow";
            resources.ApplyResources(this.tsmiZoomSlow, "tsmiZoomSlow");
            this.tsmiZoomSlow.Click += new System.EventHandler(this.tsmiZoomSlow_Click);
            // 
            // tsmiZoomMedium
            // 
            this.tsmiZoomMedium.Name = "tsmiZoomMedium";
            resources.ApplyResources(this.tsmiZoomMedium, "tsmiZoomMedium");
            this.tsmiZoomMedium.Click += new System.EventHandler(this.tsmiZoomMedium_Click);
            // 
            // tsmiZoomFast
            // 
            this.tsmiZoomFast.Name = "tsmiZoomFast";
            resources.ApplyResources(this.tsmiZoomFast, "tsmiZoomFast");
            this.tsmiZoomFast.Click += new System.EventHandler(this.tsmiZoomFast_Click);
            // 
            // displayModeToolStripMenuItem
            // 
            this.displayModeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiNormal,
            this.tsmiFill,
            this.tsmiCenter,
            this.tsmiStretch,
            this.tsmiZoomable});
            this.displayModeToolStripMenuItem.Name = "displayModeToolStripMenuItem";
            resources.ApplyResources(this.displayModeToolStripMenuItem, "displayModeToolStripMenuItem");
            // 
            // tsmiNormal
            // 
            this.tsmiNormal.Name = "tsmiNormal";
            resources.ApplyResources(this.tsmiNormal, "tsmiNormal");
            this.tsmiNormal.Click += new System.EventHandler(this.tsmiNormal_Click);
            // 
            // tsmiCenter
            // 
            this.tsmiCenter.Name = "tsmiCenter";
            resources.ApplyResources(this.tsmiCenter, "tsmiCenter");
            this.tsmiCenter.Click += new System.EventHandler(this.tsmiCenter_Click);
            // 
            // tsmiStretch
            // 
            this.tsmiStretch.Name = "tsmiStretch";
            resources.ApplyResources(this.tsmiStretch, "tsmiStretch");
            this.tsmiStretch.Click += new System.EventHandler(this.tsmiStretch_Click);
            // 
            // tsmiFill
            // 
            this.tsmiFill.Name = "tsmiFill";
            resources.ApplyResources(this.tsmiFill, "tsmiFill");
            this.tsmiFill.Click += new System.EventHandler(this.tsmiFill_Click);
            // 
            // tsmiZoomable
            // 
            this.tsmiZoomable.Name = "tsmiZoomable";
            resources.ApplyResources(this.tsmiZoomable, "tsmiZoomable");
            this.tsmiZoomable.Click += new System.EventHandler(this.tsmiZoomable_Click);
            // 
            // notifyIcon
            // 
            this.notifyIcon.ContextMenuStrip = this.cmsNotify;
            resources.ApplyResources(this.notifyIcon, "notifyIcon");
            this.notifyIcon.DoubleClick += new System.EventHandler(this.notifyIcon_DoubleClick);
            // 
            // cmsNotify
            // 
            this.cmsNotify.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiShow,
            toolStripSeparator3,
            this.tsmiExit});
            this.cmsNotify.Name = "cmsNotify";
            resources.ApplyResources(this.cmsNotify, "cmsNotify");
            // 
            // tsmiShow
            // 
            this.tsmiShow.Name = "tsmiShow";
            resources.ApplyResources(this.tsmiShow, "tsmiShow");
            this.tsmiShow.Click += new System.EventHandler(this.tsmiShow_Click);
            // 
            // tsmiExit
            // 
            this.tsmiExit.Name = "tsmiExit";
            resources.ApplyResources(this.tsmiExit, "tsmiExit");
            this.tsmiExit.Click += new System.EventHandler(this.tsmiExit_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // pictureBox
            // 
            this.pictureBox.AllowDrop = true;
            resources.ApplyResources(this.pictureBox, "pictureBox");
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.RightClickCMS = this.cmsMain;
            this.pictureBox.TabStop = false;
            this.pictureBox.ZoomSpeedMultiplier = 9;
            this.pictureBox.DragDrop += new System.Windows.Forms.DragEventHandler(this.pictureBox_DragDrop);
            this.pictureBox.DragEnter += new System.Windows.Forms.DragEventHandler(this.pictureBox_DragEnter);
            this.pictureBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseClick);
            this.pictureBox.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseDoubleClick);
            // 
            // MainForm
            // 
            this.AllowDrop = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.pictureBox);
            this.KeyPreview = true;
            this.Name = "MainForm";
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.pictureBox_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.pictureBox_DragEnter);
            this.cmsMain.ResumeLayout(false);
            this.cmsNotify.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip cmsMain;
        private System.Windows.Forms.ToolStripMenuItem tsmiTopMost;
        private System.Windows.Forms.ToolStripMenuItem tsmiRetainSize;
        private System.Windows.Forms.ToolStripMenuItem tsmiAbout;
        private System.Windows.Forms.ToolStripMenuItem tsmiPickBackColor;
        private System.Windows.Forms.ToolStripMenuItem tsmiOpenImage;
        private System.Windows.Forms.ToolStripMenuItem tsmiMinimizeToTray;
        private System.Windows.Forms.NotifyIcon notifyIcon;
        private System.Windows.Forms.ContextMenuStrip cmsNotify;
        private System.Windows.Forms.ToolStripMenuItem tsmiShow;
        private System.Windows.Forms.ToolStripMenuItem tsmiExit;
        private SuperPictureBox pictureBox;
        private System.Windows.Forms.ToolStripMenuItem tsmiRotateClockwise;
        private System.Windows.Forms.ToolStripMenuItem tsmiAutoBackColor;
        private System.Windows.Forms.ToolStripMenuItem tsmiZoomSpeeds;
        private System.Windows.Forms.ToolStripMenuItem tsmiZoomSlow;
        private System.Windows.Forms.ToolStripMenuItem tsmiZoomMedium;
        private System.Windows.Forms.ToolStripMenuItem tsmiZoomFast;
        private System.Windows.Forms.ToolStripMenuItem displayModeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsmiNormal;
        private System.Windows.Forms.ToolStripMenuItem tsmiCenter;
        private System.Windows.Forms.ToolStripMenuItem tsmiStretch;
        private System.Windows.Forms.ToolStripMenuItem tsmiFill;
        private System.Windows.Forms.ToolStripMenuItem tsmiZoomable;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    }
}
