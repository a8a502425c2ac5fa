using System;
using System.Windows.Forms;

namespace ADVBox_Downloader
{
    public partial class SettingsForm : Form
    {
        public LogWriter Log;
        public CommonUtil util;

        private MainForm mainForm;
        private String productName, className;

        /// <summary>
        /// 설정폼 : 저장 후 메인폼에 설정을 적용한다.
        /// </summary>
        public SettingsForm(MainForm mainForm)
        {
            InitializeComponent();
            this.mainForm = mainForm;
        }

        #region Settings Form
        /// <summary>
        /// 설정 : 폼 실행시 저장된 값 표시
        /// </summary>
        private void SettingsForm_Load(object sender, EventArgs e)
        {
            productName = Application.ProductName;
            className = this.GetType().Name;

            try
            {
                tb_IPAddress.Text = util.GetRegistry("MFP_IPAddress", String.Empty);
                tb_UserID.Text = util.GetRegistry("User_ID", String.Empty);
                tb_UserPW.Text = CommonUtil.AES_decrypt(util.GetRegistry("User_PW", String.Empty));
                tb_DownloadPath.Text = util.GetRegistry("Download_Path", String.Empty);

                cb_WorkGroup.Checked = util.GetRegistry("WorkGroup", "False").Equals("True");
                tb_WorkGroupName.Text = util.GetRegistry("WorkGroup_Name", "WORKGROUP");

                // AutoDeleteTerm 은 기간 목록의 번호(0~9), MainForm.SelectedAutoDeleteTime 이 시간으로 바꾼다.
                cb_AutoDelete.Checked = util.GetRegistry("AutoDelete", "True").Equals("True");
                cmb_AutoDeleteTerm.SelectedIndex = Int32.Parse(util.GetRegistry("AutoDeleteTerm", "5"));

                cb_AutoDownload.Checked = util.GetRegistry("AutoDownload", "False").Equals("True");
                nud_AutoDownloadSec.Value = Int32.Parse(util.GetRegistry("AutoDownloadSec", "5"));
            }
            catch (Exception ex)
            {
                Log.Log(String.Format("[{0}] {1}.{2}() - Exception : {3}", productName, className, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message));
                MessageBox.Show(ex.Message, productName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region 기능 버튼
        /// <summary>
        /// 저장 : 레지스트리에 쓰고 메인폼에 적용
        /// </summary>
        private void bt_Save_Click(object sender, EventArgs e)
        {
            try
            {
                util.SetRegistry("MFP_IPAddress", tb_IPAddress.Text.Trim());
                util.SetRegistry("User_ID", tb_UserID.Text.Trim());
                util.SetRegistry("User_PW", CommonUtil.AES_encrypt(tb_UserPW.Text));
                util.SetRegistry("Download_Path", tb_DownloadPath.Text.Trim());

                util.SetRegistry("WorkGroup", cb_WorkGroup.Checked.ToString());
                util.SetRegistry("WorkGroup_Name", tb_WorkGroupName.Text.Trim());

                util.SetRegistry("AutoDelete", cb_AutoDelete.Checked.ToString());
                util.SetRegistry("AutoDeleteTerm", cmb_AutoDeleteTerm.SelectedIndex.ToString());

                util.SetRegistry("AutoDownload", cb_AutoDownload.Checked.ToString());
                util.SetRegistry("AutoDownloadSec", nud_AutoDownloadSec.Value.ToString());

                Log.Log(String.Format("[{0}] {1}.{2}() - Settings Saved!!", productName, className, System.Reflection.MethodBase.GetCurrentMethod().Name));
                this.Close();

                #region 메인폼에 적용
                mainForm.SetConfigValues();
                if (mainForm.bAutoDownload)
                {
                    mainForm.AutoDownloadMode();
                }
                else
                {
                    mainForm.ManualDownloadMode();
                }
                #endregion
            }
            catch (Exception ex)
            {
                Log.Log(String.Format("[{0}] {1}.{2}() - Exception : {3}", productName, className, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message));
                MessageBox.Show(ex.Message, productName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 취소 : 저장하지 않고 닫기
        /// </summary>
        private void bt_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
    }
}
