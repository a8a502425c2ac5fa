namespace ADVBox_Downloader
{
    partial class MainForm
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.lv_ScanFileList = new System.Windows.Forms.ListView();
            this.lv_FileType = new System.Windows.Forms.ColumnHeader();
            this.lv_FileName = new System.Windows.Forms.ColumnHeader();
            this.lv_FileSize = new System.Windows.Forms.ColumnHeader();
            this.lv_Datetime = new System.Windows.Forms.ColumnHeader();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.bt_Settings = new System.Windows.Forms.Button();
            this.bt_Download = new System.Windows.Forms.Button();
            this.bt_Delete = new System.Windows.Forms.Button();
            this.bt_Refresh = new System.Windows.Forms.Button();
            this.bt_AllSelect = new System.Windows.Forms.Button();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.AutoDownloadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.StartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.StopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ExitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lv_ScanFileList
            // 
            this.lv_ScanFileList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lv_ScanFileList.CheckBoxes = true;
            this.lv_ScanFileList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.lv_FileType,
            this.lv_FileName,
            this.lv_FileSize,
            this.lv_Datetime});
            this.lv_ScanFileList.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lv_ScanFileList.FullRowSelect = true;
            this.lv_ScanFileList.GridLines = true;
            this.lv_ScanFileList.Location = new System.Drawing.Point(12, 12);
            this.lv_ScanFileList.Name = "lv_ScanFileList";
            this.lv_ScanFileList.Size = new System.Drawing.Size(693, 265);
            this.lv_ScanFileList.SmallImageList = this.imageList1;
            this.lv_ScanFileList.TabIndex = 1;
            this.lv_ScanFileList.UseCompatibleStateImageBehavior = false;
            this.lv_ScanFileList.View = System.Windows.Forms.View.Details;
            this.lv_ScanFileList.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(this.lv_ScanFileList_ColumnWidthChanging);
            this.lv_ScanFileList.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lv_ScanFileList_ItemChecked);
            // 
            // lv_FileType
            // 
            this.lv_FileType.Text = "    종류";
            // 
            // lv_FileName
            // 
            this.lv_FileName.Text = "                              명칭";
            this.lv_FileName.Width = 320;
            // 
            // lv_FileSize
            // 
            this.lv_FileSize.Text = "크기";
            this.lv_FileSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.lv_FileSize.Width = 100;
            // 
            // lv_Datetime
            // 
            this.lv_Datetime.Text = "날짜";
            this.lv_Datetime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.lv_Datetime.Width = 180;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "pdf_file.png");
            this.imageList1.Images.SetKeyName(1, "jpg_file.png");
            this.imageList1.Images.SetKeyName(2, "tiff_file.png");
            this.imageList1.Images.SetKeyName(3, "xps_file.png");
            // 
            // bt_Settings
            // 
            this.bt_Settings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bt_Settings.BackColor = System.Drawing.Color.White;
            this.bt_Settings.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.bt_Settings.Image = ((System.Drawing.Image)(resources.GetObject("bt_Settings.Image")));
            this.bt_Settings.Location = new System.Drawing.Point(303, 283);
            this.bt_Settings.Name = "bt_Settings";
            this.bt_Settings.Size = new System.Drawing.Size(91, 32);
            this.bt_Settings.TabIndex = 6;
            this.bt_Settings.Text = "설 정";
            this.bt_Settings.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bt_Settings.UseVisualStyleBackColor = false;
            this.bt_Settings.Click += new System.EventHandler(this.bt_Settings_Click);
            // 
            // bt_Download
            // 
            this.bt_Download.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_Download.BackColor = System.Drawing.Color.White;
            this.bt_Download.Enabled = false;
            this.bt_Download.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.bt_Download.Image = ((System.Drawing.Image)(resources.GetObject("bt_Download.Image")));
            this.bt_Download.Location = new System.Drawing.Point(614, 283);
            this.bt_Download.Name = "bt_Download";
            this.bt_Download.Size = new System.Drawing.Size(91, 32);
            this.bt_Download.TabIndex = 5;
            this.bt_Download.Text = "다운로드";
            this.bt_Download.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bt_Download.UseVisualStyleBackColor = false;
            this.bt_Download.Click += new System.EventHandler(this.bt_Download_Click);
            // 
            // bt_Delete
            // 
            this.bt_Delete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bt_Delete.BackColor = System.Drawing.Color.White;
            this.bt_Delete.Enabled = false;
            this.bt_Delete.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.bt_Delete.Image = ((System.Drawing.Image)(resources.GetObject("bt_Delete.Image")));
            this.bt_Delete.Location = new System.Drawing.Point(206, 283);
            this.bt_Delete.Name = "bt_Delete";
            this.bt_Delete.Size = new System.Drawing.Size(91, 32);
            this.bt_Delete.TabIndex = 4;
            this.bt_Delete.Text = "삭 제";
            this.bt_Delete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bt_Delete.UseVisualStyleBackColor = false;
            this.bt_Delete.Click += new System.EventHandler(this.bt_Delete_Click);
            // 
            // bt_Refresh
            // 
            this.bt_Refresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bt_Refresh.BackColor = System.Drawing.Color.White;
            this.bt_Refresh.Enabled = false;
            this.bt_Refresh.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.bt_Refresh.Image = ((System.Drawing.Image)(resources.GetObject("bt_Refresh.Image")));
            this.bt_Refresh.Location = new System.Drawing.Point(109, 283);
            this.bt_Refresh.Name = "bt_Refresh";
            this.bt_Refresh.Size = new System.Drawing.Size(91, 32);
            this.bt_Refresh.TabIndex = 3;
            this.bt_Refresh.Text = "갱 신";
            this.bt_Refresh.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bt_Refresh.UseVisualStyleBackColor = false;
            this.bt_Refresh.Click += new System.EventHandler(this.bt_Refresh_Click);
            // 
            // bt_AllSelect
            // 
            this.bt_AllSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bt_AllSelect.BackColor = System.Drawing.Color.White;
            this.bt_AllSelect.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.bt_AllSelect.Image = ((System.Drawing.Image)(resources.GetObject("bt_AllSelect.Image")));
            this.bt_AllSelect.Location = new System.Drawing.Point(12, 283);
            this.bt_AllSelect.Name = "bt_AllSelect";
            this.bt_AllSelect.Size = new System.Drawing.Size(91, 32);
            this.bt_AllSelect.TabIndex = 2;
            this.bt_AllSelect.Text = "전체선택";
            this.bt_AllSelect.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bt_AllSelect.UseVisualStyleBackColor = false;
            this.bt_AllSelect.Click += new System.EventHandler(this.bt_AllSelect_Click);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.notifyIcon1.BalloonTipText = "SYTEBEX ADVBox Downloader is running in background.";
            this.notifyIcon1.BalloonTipTitle = "SYTEBEX ADVBox Downloader";
            this.notifyIcon1.ContextMenuStrip = this.contextMenuStrip1;
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "SYTEBEX ADVBox Downloader";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AutoDownloadToolStripMenuItem,
            this.SettingsToolStripMenuItem,
            this.ExitToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(151, 70);
            // 
            // AutoDownloadToolStripMenuItem
            // 
            this.AutoDownloadToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StartToolStripMenuItem,
            this.StopToolStripMenuItem});
            this.AutoDownloadToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("AutoDownloadToolStripMenuItem.Image")));
            this.AutoDownloadToolStripMenuItem.Name = "AutoDownloadToolStripMenuItem";
            this.AutoDownloadToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.AutoDownloadToolStripMenuItem.Text = "자동 다운로드";
            // 
            // StartToolStripMenuItem
            // 
            this.StartToolStripMenuItem.Name = "StartToolStripMenuItem";
            this.StartToolStripMenuItem.Size = new System.Drawing.Size(102, 22);
            this.StartToolStripMenuItem.Text = "시 작";
            this.StartToolStripMenuItem.Click += new System.EventHandler(this.StartToolStripMenuItem_Click);
            // 
            // StopToolStripMenuItem
            // 
            this.StopToolStripMenuItem.Name = "StopToolStripMenuItem";
            this.StopToolStripMenuItem.Size = new System.Drawing.Size(102, 22);
            this.StopToolStripMenuItem.Text = "중 지";
            this.StopToolStripMenuItem.Click += new System.EventHandler(this.StopToolStripMenuItem_Click);
            // 
            // SettingsToolStripMenuItem
            // 
            this.SettingsToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("SettingsToolStripMenuItem.Image")));
            this.SettingsToolStripMenuItem.Name = "SettingsToolStripMenuItem";
            this.SettingsToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.SettingsToolStripMenuItem.Text = "설   정";
            this.SettingsToolStripMenuItem.Click += new System.EventHandler(this.SettingsToolStripMenuItem_Click);
            // 
            // ExitToolStripMenuItem
            // 
            this.ExitToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("ExitToolStripMenuItem.Image")));
            this.ExitToolStripMenuItem.Name = "ExitToolStripMenuItem";
            this.ExitToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.ExitToolStripMenuItem.Text = "끝내기";
            this.ExitToolStripMenuItem.Click += new System.EventHandler(this.ExitToolStripMenuItem_Click);
            // 
            // MainForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(717, 324);
            this.Controls.Add(this.bt_Settings);
            this.Controls.Add(this.bt_Download);
            this.Controls.Add(this.bt_Delete);
            this.Controls.Add(this.bt_Refresh);
            this.Controls.Add(this.bt_AllSelect);
            this.Controls.Add(this.lv_ScanFileList);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(733, 362);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ADV-Box Downloader";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.SizeChanged += new System.EventHandler(this.MainForm_SizeChanged);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView lv_ScanFileList;
        private System.Windows.Forms.ColumnHeader lv_FileType;
        private System.Windows.Forms.ColumnHeader lv_FileName;
        private System.Windows.Forms.ColumnHeader lv_FileSize;
        private System.Windows.Forms.ColumnHeader lv_Datetime;
        private System.Windows.Forms.Button bt_AllSelect;
        private System.Windows.Forms.Button bt_Refresh;
        private System.Windows.Forms.Button bt_Delete;
        private System.Windows.Forms.Button bt_Download;
        private System.Windows.Forms.Button bt_Settings;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem AutoDownloadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem StartToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem StopToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ExitToolStripMenuItem;
    }
}
