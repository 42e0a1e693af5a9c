namespace AdamOPCBrowser
{
    partial class FormMain
    {
        /// <summary> 
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 設計工具產生的程式碼

        /// <summary> 
        /// 此為設計工具支援所必須的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.menuMain = new System.Windows.Forms.MenuStrip();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.layoutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolBarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusBarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutApplicationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolBar = new System.Windows.Forms.ToolStrip();
            this.toolStripBtnLayout = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnAbout = new System.Windows.Forms.ToolStripButton();
            this.statusBar = new System.Windows.Forms.StatusStrip();
            this.StatusLabelInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusLabelObjNum = new System.Windows.Forms.ToolStripStatusLabel();
            this.splitContainerRL = new System.Windows.Forms.SplitContainer();
            this.splitContainerUD = new System.Windows.Forms.SplitContainer();
            this.gbxBrowser = new System.Windows.Forms.GroupBox();
            this.ServerBrowser = new Advantech.OPC.Client.UCtl_ServerBrowser();
            this.cbxSpecification = new System.Windows.Forms.ComboBox();
            this.gbxMonitor = new System.Windows.Forms.GroupBox();
            this.MonitorBrowser = new Advantech.OPC.Client.UCtl_MonitorBrowser();
            this.UpdatesListView = new Advantech.OPC.Client.UCtl_UpdatesListView();
            this.EventListView = new Advantech.OPC.Client.UCtl_EventList();
            this.imageListMain = new System.Windows.Forms.ImageList(this.components);
            this.menuMain.SuspendLayout();
            this.toolBar.SuspendLayout();
            this.statusBar.SuspendLayout();
            this.splitContainerRL.Panel1.SuspendLayout();
            this.splitContainerRL.Panel2.SuspendLayout();
            this.splitContainerRL.SuspendLayout();
            this.splitContainerUD.Panel1.SuspendLayout();
            this.splitContainerUD.Panel2.SuspendLayout();
            this.splitContainerUD.SuspendLayout();
            this.gbxBrowser.SuspendLayout();
            this.gbxMonitor.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuMain
            // 
            this.menuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.viewToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.menuMain.Location = new System.Drawing.Point(0, 0);
            this.menuMain.Name = "menuMain";
            this.menuMain.Size = new System.Drawing.Size(842, 24);
            this.menuMain.TabIndex = 0;
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.layoutToolStripMenuItem,
            this.toolBarToolStripMenuItem,
            this.statusBarToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(41, 20);
            this.viewToolStripMenuItem.Text = "View";
            // 
            // layoutToolStripMenuItem
            // 
            this.layoutToolStripMenuItem.Name = "layoutToolStripMenuItem";
            this.layoutToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.layoutToolStripMenuItem.Text = "&Layout";
            this.layoutToolStripMenuItem.MouseLeave += new System.EventHandler(this.toolStrip_MouseLeave);
            this.layoutToolStripMenuItem.MouseEnter += new System.EventHandler(this.toolStrip_MouseEnter);
            this.layoutToolStripMenuItem.Click += new System.EventHandler(this.layoutToolStripMenuItem_Click);
            // 
            // toolBarToolStripMenuItem
            // 
            this.toolBarToolStripMenuItem.Checked = true;
            this.toolBarToolStripMenuItem.CheckOnClick = true;
            this.toolBarToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolBarToolStripMenuItem.Name = "toolBarToolStripMenuItem";
            this.toolBarToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.toolBarToolStripMenuItem.Text = "&Toolbar";
            this.toolBarToolStripMenuItem.CheckedChanged += new System.EventHandler(this.toolBarToolStripMenuItem_CheckedChanged);
            this.toolBarToolStripMenuItem.MouseLeave += new System.EventHandler(this.toolStrip_MouseLeave);
            this.toolBarToolStripMenuItem.MouseEnter += new System.EventHandler(this.toolStrip_MouseEnter);
            // 
            // statusBarToolStripMenuItem
            // 
            this.statusBarToolStripMenuItem.Checked = true;
            this.statusBarToolStripMenuItem.CheckOnClick = true;
            this.statusBarToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.statusBarToolStripMenuItem.Name = "statusBarToolStripMenuItem";
            this.statusBarToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.statusBarToolStripMenuItem.Text = "&Statusbar";
            this.statusBarToolStripMenuItem.CheckedChanged += new System.EventHandler(this.statusBarToolStripMenuItem_CheckedChanged);
            this.statusBarToolStripMenuItem.MouseLeave += new System.EventHandler(this.toolStrip_MouseLeave);
            this.statusBarToolStripMenuItem.MouseEnter += new System.EventHandler(this.toolStrip_MouseEnter);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutApplicationToolStripMenuItem});
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(46, 20);
            this.aboutToolStripMenuItem.Text = "About";
            // 
            // aboutApplicationToolStripMenuItem
            // 
            this.aboutApplicationToolStripMenuItem.Name = "aboutApplicationToolStripMenuItem";
            this.aboutApplicationToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.aboutApplicationToolStripMenuItem.Text = "&About Application";
            this.aboutApplicationToolStripMenuItem.MouseLeave += new System.EventHandler(this.toolStrip_MouseLeave);
            this.aboutApplicationToolStripMenuItem.MouseEnter += new System.EventHandler(this.toolStrip_MouseEnter);
            this.aboutApplicationToolStripMenuItem.Click += new System.EventHandler(this.aboutApplicationToolStripMenuItem_Click);
            // 
            // toolBar
            // 
            this.toolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripBtnLayout,
            this.toolStripBtnAbout});
            this.toolBar.Location = new System.Drawing.Point(0, 24);
            this.toolBar.Name = "toolBar";
            this.toolBar.Size = new System.Drawing.Size(842, 25);
            this.toolBar.TabIndex = 1;
            this.toolBar.Text = "toolStrip1";
            // 
            // toolStripBtnLayout
            // 
            this.toolStripBtnLayout.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtnLayout.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnLayout.Image")));
            this.toolStripBtnLayout.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnLayout.Name = "toolStripBtnLayout";
            this.toolStripBtnLayout.Size = new System.Drawing.Size(23, 22);
            this.toolStripBtnLayout.Text = "Layout";
            this.toolStripBtnLayout.MouseLeave += new System.EventHandler(this.toolStrip_MouseLeave);
            this.toolStripBtnLayout.MouseEnter += new System.EventHandler(this.toolStrip_MouseEnter);
            this.toolStripBtnLayout.Click += new System.EventHandler(this.layoutToolStripMenuItem_Click);
            // 
            // toolStripBtnAbout
            // 
            this.toolStripBtnAbout.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtnAbout.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnAbout.Image")));
            this.toolStripBtnAbout.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnAbout.Name = "toolStripBtnAbout";
            this.toolStripBtnAbout.Size = new System.Drawing.Size(23, 22);
            this.toolStripBtnAbout.Text = "About Application";
            this.toolStripBtnAbout.MouseLeave += new System.EventHandler(this.toolStrip_MouseLeave);
            this.toolStripBtnAbout.MouseEnter += new System.EventHandler(this.toolStrip_MouseEnter);
            this.toolStripBtnAbout.Click += new System.EventHandler(this.aboutApplicationToolStripMenuItem_Click);
            // 
            // statusBar
            // 
            this.statusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StatusLabelInfo,
            this.StatusLabelObjNum});
            this.statusBar.Location = new System.Drawing.Point(0, 523);
            this.statusBar.Name = "statusBar";
            this.statusBar.Size = new System.Drawing.Size(842, 22);
            this.statusBar.TabIndex = 2;
            this.statusBar.Text = "statusStrip1";
            // 
            // StatusLabelInfo
            // 
            this.StatusLabelInfo.Name = "StatusLabelInfo";
            this.StatusLabelInfo.Size = new System.Drawing.Size(727, 17);
            this.StatusLabelInfo.Spring = true;
            this.StatusLabelInfo.Text = "Ready";
            this.StatusLabelInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // StatusLabelObjNum
            // 
            this.StatusLabelObjNum.AutoSize = false;
            this.StatusLabelObjNum.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.StatusLabelObjNum.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.StatusLabelObjNum.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.StatusLabelObjNum.Name = "StatusLabelObjNum";
            this.StatusLabelObjNum.Size = new System.Drawing.Size(100, 17);
            this.StatusLabelObjNum.Text = "Object(s)";
            this.StatusLabelObjNum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // splitContainerRL
            // 
            this.splitContainerRL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerRL.Location = new System.Drawing.Point(0, 49);
            this.splitContainerRL.Name = "splitContainerRL";
            // 
            // splitContainerRL.Panel1
            // 
            this.splitContainerRL.Panel1.Controls.Add(this.splitContainerUD);
            // 
            // splitContainerRL.Panel2
            // 
            this.splitContainerRL.Panel2.Controls.Add(this.UpdatesListView);
            this.splitContainerRL.Panel2.Controls.Add(this.EventListView);
            this.splitContainerRL.Size = new System.Drawing.Size(842, 474);
            this.splitContainerRL.SplitterDistance = 210;
            this.splitContainerRL.TabIndex = 3;
            // 
            // splitContainerUD
            // 
            this.splitContainerUD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerUD.Location = new System.Drawing.Point(0, 0);
            this.splitContainerUD.Name = "splitContainerUD";
            this.splitContainerUD.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerUD.Panel1
            // 
            this.splitContainerUD.Panel1.Controls.Add(this.gbxBrowser);
            this.splitContainerUD.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            // 
            // splitContainerUD.Panel2
            // 
            this.splitContainerUD.Panel2.Controls.Add(this.gbxMonitor);
            this.splitContainerUD.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.splitContainerUD.Size = new System.Drawing.Size(210, 474);
            this.splitContainerUD.SplitterDistance = 257;
            this.splitContainerUD.TabIndex = 0;
            // 
            // gbxBrowser
            // 
            this.gbxBrowser.Controls.Add(this.ServerBrowser);
            this.gbxBrowser.Controls.Add(this.cbxSpecification);
            this.gbxBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbxBrowser.Location = new System.Drawing.Point(0, 0);
            this.gbxBrowser.Name = "gbxBrowser";
            this.gbxBrowser.Size = new System.Drawing.Size(210, 257);
            this.gbxBrowser.TabIndex = 3;
            this.gbxBrowser.TabStop = false;
            this.gbxBrowser.Text = "Browser";
            // 
            // ServerBrowser
            // 
            this.ServerBrowser.CanBrowseElement = true;
            this.ServerBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ServerBrowser.Location = new System.Drawing.Point(3, 38);
            this.ServerBrowser.Name = "ServerBrowser";
            this.ServerBrowser.Size = new System.Drawing.Size(204, 216);
            this.ServerBrowser.TabIndex = 2;
            // 
            // cbxSpecification
            // 
            this.cbxSpecification.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbxSpecification.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSpecification.FormattingEnabled = true;
            this.cbxSpecification.Location = new System.Drawing.Point(3, 18);
            this.cbxSpecification.Name = "cbxSpecification";
            this.cbxSpecification.Size = new System.Drawing.Size(204, 20);
            this.cbxSpecification.TabIndex = 1;
            this.cbxSpecification.SelectedIndexChanged += new System.EventHandler(this.cbxSpecification_SelectedIndexChanged);
            // 
            // gbxMonitor
            // 
            this.gbxMonitor.Controls.Add(this.MonitorBrowser);
            this.gbxMonitor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbxMonitor.Location = new System.Drawing.Point(0, 0);
            this.gbxMonitor.Name = "gbxMonitor";
            this.gbxMonitor.Size = new System.Drawing.Size(210, 213);
            this.gbxMonitor.TabIndex = 1;
            this.gbxMonitor.TabStop = false;
            this.gbxMonitor.Text = "Monitor";
            // 
            // MonitorBrowser
            // 
            this.MonitorBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MonitorBrowser.Location = new System.Drawing.Point(3, 18);
            this.MonitorBrowser.Name = "MonitorBrowser";
            this.MonitorBrowser.Size = new System.Drawing.Size(204, 192);
            this.MonitorBrowser.TabIndex = 0;
            // 
            // UpdatesListView
            // 
            this.UpdatesListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UpdatesListView.Location = new System.Drawing.Point(0, 0);
            this.UpdatesListView.Name = "UpdatesListView";
            this.UpdatesListView.Size = new System.Drawing.Size(628, 474);
            this.UpdatesListView.TabIndex = 0;
            // 
            // EventListView
            // 
            this.EventListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.EventListView.Location = new System.Drawing.Point(0, 0);
            this.EventListView.Name = "EventListView";
            this.EventListView.Size = new System.Drawing.Size(628, 474);
            this.EventListView.TabIndex = 1;
            // 
            // imageListMain
            // 
            this.imageListMain.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListMain.ImageStream")));
            this.imageListMain.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListMain.Images.SetKeyName(0, "Layout.ico");
            this.imageListMain.Images.SetKeyName(1, "about.ico");
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(842, 545);
            this.Controls.Add(this.splitContainerRL);
            this.Controls.Add(this.statusBar);
            this.Controls.Add(this.toolBar);
            this.Controls.Add(this.menuMain);
            this.MainMenuStrip = this.menuMain;
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormMain";
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
            this.menuMain.ResumeLayout(false);
            this.menuMain.PerformLayout();
            this.toolBar.ResumeLayout(false);
            this.toolBar.PerformLayout();
            this.statusBar.ResumeLayout(false);
            this.statusBar.PerformLayout();
            this.splitContainerRL.Panel1.ResumeLayout(false);
            this.splitContainerRL.Panel2.ResumeLayout(false);
            this.splitContainerRL.ResumeLayout(false);
            this.splitContainerUD.Panel1.ResumeLayout(false);
            this.splitContainerUD.Panel2.ResumeLayout(false);
            this.splitContainerUD.ResumeLayout(false);
            this.gbxBrowser.ResumeLayout(false);
            this.gbxMonitor.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    
        #endregion
        private System.Windows.Forms.MenuStrip menuMain;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStrip toolBar;
        private System.Windows.Forms.StatusStrip statusBar;
        private System.Windows.Forms.SplitContainer splitContainerRL;
        private System.Windows.Forms.SplitContainer splitContainerUD;
        private Advantech.OPC.Client.UCtl_MonitorBrowser MonitorBrowser;
        private Advantech.OPC.Client.UCtl_UpdatesListView UpdatesListView;
        private System.Windows.Forms.ComboBox cbxSpecification;
        private System.Windows.Forms.ToolStripMenuItem aboutApplicationToolStripMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel StatusLabelInfo;
        private System.Windows.Forms.ToolStripStatusLabel StatusLabelObjNum;
        private System.Windows.Forms.ToolStripButton toolStripBtnLayout;
        private System.Windows.Forms.ImageList imageListMain;
        private System.Windows.Forms.ToolStripMenuItem layoutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolBarToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem statusBarToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton toolStripBtnAbout;
        private System.Windows.Forms.GroupBox gbxBrowser;
        private System.Windows.Forms.GroupBox gbxMonitor;
        private Advantech.OPC.Client.UCtl_ServerBrowser ServerBrowser;
        private Advantech.OPC.Client.UCtl_EventList EventListView;
    }
}
