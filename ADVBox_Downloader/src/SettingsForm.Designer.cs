namespace ADVBox_Downloader
{
    partial class SettingsForm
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
            this.gb_Connection = new System.Windows.Forms.GroupBox();
            this.lb_IPAddress = new System.Windows.Forms.Label();
            this.tb_IPAddress = new System.Windows.Forms.TextBox();
            this.lb_UserID = new System.Windows.Forms.Label();
            this.tb_UserID = new System.Windows.Forms.TextBox();
            this.lb_UserPW = new System.Windows.Forms.Label();
            this.tb_UserPW = new System.Windows.Forms.TextBox();
            this.cb_WorkGroup = new System.Windows.Forms.CheckBox();
            this.tb_WorkGroupName = new System.Windows.Forms.TextBox();
            this.gb_Download = new System.Windows.Forms.GroupBox();
            this.lb_DownloadPath = new System.Windows.Forms.Label();
            this.tb_DownloadPath = new System.Windows.Forms.TextBox();
            this.cb_AutoDelete = new System.Windows.Forms.CheckBox();
            this.cmb_AutoDeleteTerm = new System.Windows.Forms.ComboBox();
            this.cb_AutoDownload = new System.Windows.Forms.CheckBox();
            this.nud_AutoDownloadSec = new System.Windows.Forms.NumericUpDown();
            this.lb_Sec = new System.Windows.Forms.Label();
            this.bt_Save = new System.Windows.Forms.Button();
            this.bt_Cancel = new System.Windows.Forms.Button();
            this.gb_Connection.SuspendLayout();
            this.gb_Download.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_AutoDownloadSec)).BeginInit();
            this.SuspendLayout();
            // 
            // gb_Connection
            // 
            this.gb_Connection.Controls.Add(this.lb_IPAddress);
            this.gb_Connection.Controls.Add(this.tb_IPAddress);
            this.gb_Connection.Controls.Add(this.lb_UserID);
            this.gb_Connection.Controls.Add(this.tb_UserID);
            this.gb_Connection.Controls.Add(this.lb_UserPW);
            this.gb_Connection.Controls.Add(this.tb_UserPW);
            this.gb_Connection.Controls.Add(this.cb_WorkGroup);
            this.gb_Connection.Controls.Add(this.tb_WorkGroupName);
            this.gb_Connection.Location = new System.Drawing.Point(12, 12);
            this.gb_Connection.Name = "gb_Connection";
            this.gb_Connection.Size = new System.Drawing.Size(360, 150);
            this.gb_Connection.TabIndex = 0;
            this.gb_Connection.TabStop = false;
            this.gb_Connection.Text = "ADVBox 연결";
            // 
            // lb_IPAddress
            // 
            this.lb_IPAddress.AutoSize = true;
            this.lb_IPAddress.Location = new System.Drawing.Point(15, 25);
            this.lb_IPAddress.Name = "lb_IPAddress";
            this.lb_IPAddress.Text = "MFP IP 주소";
            // 
            // tb_IPAddress
            // 
            this.tb_IPAddress.Location = new System.Drawing.Point(125, 22);
            this.tb_IPAddress.Name = "tb_IPAddress";
            this.tb_IPAddress.Size = new System.Drawing.Size(220, 23);
            this.tb_IPAddress.TabIndex = 1;
            // 
            // lb_UserID
            // 
            this.lb_UserID.AutoSize = true;
            this.lb_UserID.Location = new System.Drawing.Point(15, 55);
            this.lb_UserID.Name = "lb_UserID";
            this.lb_UserID.Text = "사용자 ID";
            // 
            // tb_UserID
            // 
            this.tb_UserID.Location = new System.Drawing.Point(125, 52);
            this.tb_UserID.Name = "tb_UserID";
            this.tb_UserID.Size = new System.Drawing.Size(220, 23);
            this.tb_UserID.TabIndex = 2;
            // 
            // lb_UserPW
            // 
            this.lb_UserPW.AutoSize = true;
            this.lb_UserPW.Location = new System.Drawing.Point(15, 85);
            this.lb_UserPW.Name = "lb_UserPW";
            this.lb_UserPW.Text = "비밀번호";
            // 
            // tb_UserPW
            // 
            this.tb_UserPW.Location = new System.Drawing.Point(125, 82);
            this.tb_UserPW.Name = "tb_UserPW";
            this.tb_UserPW.PasswordChar = '*';
            this.tb_UserPW.Size = new System.Drawing.Size(220, 23);
            this.tb_UserPW.TabIndex = 3;
            // 
            // cb_WorkGroup
            // 
            this.cb_WorkGroup.AutoSize = true;
            this.cb_WorkGroup.Location = new System.Drawing.Point(15, 114);
            this.cb_WorkGroup.Name = "cb_WorkGroup";
            this.cb_WorkGroup.TabIndex = 4;
            this.cb_WorkGroup.Text = "작업 그룹";
            // 
            // tb_WorkGroupName
            // 
            this.tb_WorkGroupName.Location = new System.Drawing.Point(125, 112);
            this.tb_WorkGroupName.Name = "tb_WorkGroupName";
            this.tb_WorkGroupName.Size = new System.Drawing.Size(220, 23);
            this.tb_WorkGroupName.TabIndex = 5;
            // 
            // gb_Download
            // 
            this.gb_Download.Controls.Add(this.lb_DownloadPath);
            this.gb_Download.Controls.Add(this.tb_DownloadPath);
            this.gb_Download.Controls.Add(this.cb_AutoDelete);
            this.gb_Download.Controls.Add(this.cmb_AutoDeleteTerm);
            this.gb_Download.Controls.Add(this.cb_AutoDownload);
            this.gb_Download.Controls.Add(this.nud_AutoDownloadSec);
            this.gb_Download.Controls.Add(this.lb_Sec);
            this.gb_Download.Location = new System.Drawing.Point(12, 170);
            this.gb_Download.Name = "gb_Download";
            this.gb_Download.Size = new System.Drawing.Size(360, 115);
            this.gb_Download.TabIndex = 6;
            this.gb_Download.TabStop = false;
            this.gb_Download.Text = "다운로드";
            // 
            // lb_DownloadPath
            // 
            this.lb_DownloadPath.AutoSize = true;
            this.lb_DownloadPath.Location = new System.Drawing.Point(15, 25);
            this.lb_DownloadPath.Name = "lb_DownloadPath";
            this.lb_DownloadPath.Text = "다운로드 폴더";
            // 
            // tb_DownloadPath
            // 
            this.tb_DownloadPath.Location = new System.Drawing.Point(125, 22);
            this.tb_DownloadPath.Name = "tb_DownloadPath";
            this.tb_DownloadPath.Size = new System.Drawing.Size(220, 23);
            this.tb_DownloadPath.TabIndex = 7;
            // 
            // cb_AutoDelete
            // 
            this.cb_AutoDelete.AutoSize = true;
            this.cb_AutoDelete.Location = new System.Drawing.Point(15, 54);
            this.cb_AutoDelete.Name = "cb_AutoDelete";
            this.cb_AutoDelete.TabIndex = 8;
            this.cb_AutoDelete.Text = "자동 삭제";
            // 
            // cmb_AutoDeleteTerm
            // 
            this.cmb_AutoDeleteTerm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_AutoDeleteTerm.Items.AddRange(new object[] {
            "1시간",
            "2시간",
            "3시간",
            "6시간",
            "12시간",
            "1일",
            "2일",
            "3일",
            "7일",
            "30일"});
            this.cmb_AutoDeleteTerm.Location = new System.Drawing.Point(125, 51);
            this.cmb_AutoDeleteTerm.Name = "cmb_AutoDeleteTerm";
            this.cmb_AutoDeleteTerm.Size = new System.Drawing.Size(120, 23);
            this.cmb_AutoDeleteTerm.TabIndex = 9;
            // 
            // cb_AutoDownload
            // 
            this.cb_AutoDownload.AutoSize = true;
            this.cb_AutoDownload.Location = new System.Drawing.Point(15, 84);
            this.cb_AutoDownload.Name = "cb_AutoDownload";
            this.cb_AutoDownload.TabIndex = 10;
            this.cb_AutoDownload.Text = "자동 다운로드";
            // 
            // nud_AutoDownloadSec
            // 
            this.nud_AutoDownloadSec.Location = new System.Drawing.Point(125, 81);
            this.nud_AutoDownloadSec.Maximum = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            this.nud_AutoDownloadSec.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nud_AutoDownloadSec.Name = "nud_AutoDownloadSec";
            this.nud_AutoDownloadSec.Size = new System.Drawing.Size(80, 23);
            this.nud_AutoDownloadSec.TabIndex = 11;
            this.nud_AutoDownloadSec.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // lb_Sec
            // 
            this.lb_Sec.AutoSize = true;
            this.lb_Sec.Location = new System.Drawing.Point(210, 84);
            this.lb_Sec.Name = "lb_Sec";
            this.lb_Sec.Text = "초";
            // 
            // bt_Save
            // 
            this.bt_Save.BackColor = System.Drawing.Color.White;
            this.bt_Save.Location = new System.Drawing.Point(196, 295);
            this.bt_Save.Name = "bt_Save";
            this.bt_Save.Size = new System.Drawing.Size(85, 30);
            this.bt_Save.TabIndex = 12;
            this.bt_Save.Text = "저 장";
            this.bt_Save.UseVisualStyleBackColor = false;
            this.bt_Save.Click += new System.EventHandler(this.bt_Save_Click);
            // 
            // bt_Cancel
            // 
            this.bt_Cancel.BackColor = System.Drawing.Color.White;
            this.bt_Cancel.Location = new System.Drawing.Point(287, 295);
            this.bt_Cancel.Name = "bt_Cancel";
            this.bt_Cancel.Size = new System.Drawing.Size(85, 30);
            this.bt_Cancel.TabIndex = 13;
            this.bt_Cancel.Text = "취 소";
            this.bt_Cancel.UseVisualStyleBackColor = false;
            this.bt_Cancel.Click += new System.EventHandler(this.bt_Cancel_Click);
            // 
            // SettingsForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(384, 335);
            this.Controls.Add(this.gb_Connection);
            this.Controls.Add(this.gb_Download);
            this.Controls.Add(this.bt_Save);
            this.Controls.Add(this.bt_Cancel);
            this.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "설정";
            this.Load += new System.EventHandler(this.SettingsForm_Load);
            this.gb_Connection.ResumeLayout(false);
            this.gb_Connection.PerformLayout();
            this.gb_Download.ResumeLayout(false);
            this.gb_Download.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_AutoDownloadSec)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gb_Connection;
        private System.Windows.Forms.Label lb_IPAddress;
        private System.Windows.Forms.TextBox tb_IPAddress;
        private System.Windows.Forms.Label lb_UserID;
        private System.Windows.Forms.TextBox tb_UserID;
        private System.Windows.Forms.Label lb_UserPW;
        private System.Windows.Forms.TextBox tb_UserPW;
        private System.Windows.Forms.CheckBox cb_WorkGroup;
        private System.Windows.Forms.TextBox tb_WorkGroupName;
        private System.Windows.Forms.GroupBox gb_Download;
        private System.Windows.Forms.Label lb_DownloadPath;
        private System.Windows.Forms.TextBox tb_DownloadPath;
        private System.Windows.Forms.CheckBox cb_AutoDelete;
        private System.Windows.Forms.ComboBox cmb_AutoDeleteTerm;
        private System.Windows.Forms.CheckBox cb_AutoDownload;
        private System.Windows.Forms.NumericUpDown nud_AutoDownloadSec;
        private System.Windows.Forms.Label lb_Sec;
        private System.Windows.Forms.Button bt_Save;
        private System.Windows.Forms.Button bt_Cancel;
    }
}
