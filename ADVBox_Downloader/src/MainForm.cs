/*
 * Holds the settings read from the registry and runs the downloader in one of two modes chosen on
 * load. MainForm_Load reads settings through SetConfigValues and connects to the share on a
 * background thread that it joins. It then either hides to the tray and starts the StartAutoRun
 * loop, which repeatedly moves every matching file to downloadPath, or shows the form and lists
 * files for manual delete or download. Two thread slots carry the work: InThread1 for connect,
 * delete, download and the loop, and InThread2 for listing. Each slot has a Boolean alive flag
 * that starters check so they can abort a running thread before reusing the slot.
 * isConnected_AdvBox is the shared connection state, set by Connection_AdvBox and cleared by
 * Disconnection_AdvBox.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace ADVBox_Downloader
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// The logger is created in MainForm_Load, not in the constructor, so anything that logs
        /// must run after Load; it is also handed to CommonUtil and SettingsForm.
        /// </summary>
        private LogWriter Log;
        /// <summary>
        /// Created in MainForm_Load with the same logger; SetConfigValues reads the registry
        /// through it.
        /// </summary>
        private CommonUtil util;

        /// <summary>
        /// This slot is shared by the connection at load, delete, download and the auto-download
        /// loop; each starter aborts the previous thread first when InThread1_Alive is true.
        /// </summary>
        private Thread InThread1;
        /// <summary>
        /// Thread bodies set this true at start and false at a normal end; callers that abort clear
        /// it themselves. StartAutoRun loops while it is true.
        /// </summary>
        private Boolean InThread1_Alive = false;
        /// <summary>
        /// This slot holds the listing thread started by RefreshScanFileList, with InThread2_Alive
        /// as its flag.
        /// </summary>
        private Thread InThread2;
        private Boolean InThread2_Alive = false;

        /// <summary>
        /// [설정] 값
        /// </summary>
        public String productName, className;
        /// <summary>
        /// Set in MainForm_Load to a pipe-separated pattern list. Used whole for extension
        /// substring tests and split on '|' into GetFiles patterns in ScanFileDownload.
        /// </summary>
        public String fileExtension;

        /// <summary>
        /// Filled by SetConfigValues; an empty ip, id, pw or downloadPath sends MainForm_Load to
        /// the settings dialog.
        /// </summary>
        public String ip;
        public Boolean bWorkgroup;
        public String workgroupName;
        public String id;
        public String pw;
        /// <summary>
        /// MoveJob moves files here; DownloadScanFile creates the folder if it is missing.
        /// </summary>
        public String downloadPath;

        /// <summary>
        /// ADVBox 스캔 파일 경로
        /// </summary>
        public String advBoxPath;

        /// <summary>
        /// ADVBox 원격 연결 : Lock User ID
        /// </summary>
        public String remoteUserId;

        /// <summary>
        /// 자동 다운로드 시
        /// </summary>
        public Boolean bAutoDelete;
        /// <summary>
        /// Mapped by SelectedAutoDeleteTime from a stored index; it stays 0 when AutoDelete is off,
        /// which DeleteOldFile treats as no deletion.
        /// </summary>
        public Int32 iAutoDeletePeriod;
        /// <summary>
        /// After the connection at load, this chooses between AutoDownloadMode and
        /// ManualDownloadMode.
        /// </summary>
        public Boolean bAutoDownload;
        /// <summary>
        /// Passed straight to Thread.Sleep between auto-run passes.
        /// </summary>
        public Int32 iAutoDownloadMillisec;
        /// <summary>
        /// This becomes true only after a successful Connection_AdvBox and false only after a
        /// successful Disconnection_AdvBox; callers test it before connecting.
        /// </summary>
        public Boolean isConnected_AdvBox;
        /// <summary>
        /// ManualDownloadMode sets this false; the auto loop hides the form on its first pass and
        /// sets it true, so the hide runs once.
        /// </summary>
        public Boolean isControlHide;

        /// <summary>
        /// 메인폼
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
        }

        #region Main Form

        /// <summary>
        /// 메인 : 폼 실행시 로드
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            // These are created before SetConfigValues, which reads the registry through util.
            Log = new LogWriter();
            util = new CommonUtil()
            {
                Log = this.Log
            };

            productName = Application.ProductName;
            className = this.GetType().Name;
            fileExtension = "*.pdf|*.jpg|*.tif|*.tiff|*.xps";

            try
            {
                #region 1. 프로그램 시작시 초기값 설정
                // Throws if a stored period or interval is not an integer; the catch below logs
                // the error and shows it.
                SetConfigValues();
                #endregion

                #region 2. 각 설정의 필요 값 유뮤 체크
                // GetRegistry defaults these values to empty, so any missing one opens settings
                // instead of connecting.
                if (ip.Equals(String.Empty) || id.Equals(String.Empty) || pw.Equals(String.Empty) || downloadPath.Equals(String.Empty))
                {
                    bt_Settings_Click(sender, e);
                }
                else
                {
                    if (id.Contains(@"\"))
                    {
                        Log.Log(String.Format("[{0}] {1}.{2}() - id : {3}", productName, className, System.Reflection.MethodBase.GetCurrentMethod().Name, id));
                        String[] arry_str = id.Split(new string[] { @"\" }, StringSplitOptions.None);
                        id = arry_str[arry_str.Length - 1];
                        Log.Log(String.Format("[{0}] {1}.{2}() - id : {3}", productName, className, System.Reflection.MethodBase.GetCurrentMethod().Name, id));
                    }
                    #region ADVBox 원격 연결
                    // A running thread in the slot is aborted before the slot is reused.
                    if (InThread1_Alive)
                    {
                        InThread1.Abort();
                        InThread1_Alive = false;
                    }
                    // The connection runs on a background thread, and its result is read once that
                    // thread ends. The UI thread waits for it, however long the connection takes.
                    InThread1 = new Thread(() => Connection_AdvBox()) { IsBackground = true };
                    InThread1.Start();
                    InThread1.Join();
                    #endregion

                    #region 스캔 파일 목록 갱신
                    // Read after Join; Connection_AdvBox set it on the joined thread.
                    if (isConnected_AdvBox)
                    {
                        #region 자동 다운로드시
                        if (bAutoDownload)
                        {
                            AutoDownloadMode();
                        }
                        #endregion
                        #region 수동 다운로드시
                        else
                        {
                            ManualDownloadMode();
                        }
                        #endregion
                    }
                    else 
                    {
                        MessageBox.Show("연결 정보가 올바르지 않습니다. ", productName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        // On failure the settings dialog opens so the values can be corrected.
                        bt_Settings_Click(sender, e);
                    }
                    #endregion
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
        /// 메인 : 폼 종료시
        /// </summary>
        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            #region 스레드가 실행 중이면 강제 종료한다.
            if (InThread1_Alive)
            {
                InThread1.Abort();
                InThread1_Alive = false;
            }
            if (InThread2_Alive)
            {
                InThread2.Abort();
                InThread2_Alive = false;
            }
            #endregion
            // Aborting skips StartAutoRun's own Disconnection_AdvBox, hence the call below.
            Disconnection_AdvBox();
        }

        /// <summary>
        /// Keeps the name column filling the width the other columns leave; at the minimum width of
        /// 733 it becomes 323, close to its initial 320.
        /// </summary>
        private void MainForm_SizeChanged(object sender, EventArgs e)
        {
            this.Invoke((MethodInvoker)delegate()
            {
                lv_FileName.Width = this.Width - 410;
            });   
        }
        #endregion

        #region 기능 버튼
        /// <summary>
        /// 기능 : ListView 컬럼 너비 변경 방지
        /// </summary>
        private void lv_ScanFileList_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
        {
            // Pinning NewWidth to the current width and cancelling stops the user from resizing
            // any column.
            ListView listView = sender as ListView;
            if (listView != null)
            {
                e.NewWidth = listView.Columns[e.ColumnIndex].Width;
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 기능 : ListView 체크 유무에 따른, 버튼 기능
        /// </summary>
        private void lv_ScanFileList_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // Delete and Download are available only while at least one row is checked.
            if (lv_ScanFileList.CheckedItems.Count > 0)
            {
                bt_Delete.Enabled = true;
                bt_Download.Enabled = true;
            }
            else
            {
                bt_Delete.Enabled = false;
                bt_Download.Enabled = false;
            }
        }

        /// <summary>
        /// 전체선택 : 버튼 클릭시
        /// </summary>
        private void bt_AllSelect_Click(object sender, EventArgs e)
        {
            // Works as a toggle: if every row is checked, all are unchecked, otherwise all are
            // checked. With an empty list 0 equals 0 and the loop does nothing.
            if (lv_ScanFileList.Items.Count.Equals(lv_ScanFileList.CheckedItems.Count))
            {
                for (int i = 0; i < lv_ScanFileList.Items.Count; i++)
                {
                    lv_ScanFileList.Items[i].Checked = false;
                }
            }
            else
            {
                for (int i = 0; i < lv_ScanFileList.Items.Count; i++)
                {
                    lv_ScanFileList.Items[i].Checked = true;
                }
            }
        }

        /// <summary>
        /// 새로고침 : 버튼 클릭시
        /// </summary>
        private void bt_Refresh_Click(object sender, EventArgs e)
        {
            RefreshScanFileList();
        }

        /// <summary>
        /// 파일 삭제 : 버튼 클릭시
        /// </summary>
        private void bt_Delete_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("선택된 파일을 삭제하시겠습니까?", productName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) 
                == System.Windows.Forms.DialogResult.Yes)
            {
                // The controls stay off until the finally block in DeleteScanFile turns them back
                // on through Invoke.
                ControlEnabled(false);
                #region 스레드가 실행 중이면 강제 종료한다.
                if (InThread1_Alive)
                {
                    InThread1.Abort();
                    InThread1_Alive = false;
                }
                #endregion
                InThread1 = new Thread(DeleteScanFile) { IsBackground = true };
                InThread1.Start();
            }
        }

        /// <summary>
        /// 버튼 실행 : 설정 버튼 클릭시
        /// </summary>
        private void bt_Settings_Click(object sender, EventArgs e)
        {
            // The using block disposes the form after the dialog closes; it is shown only when
            // CommonUtil.PreventEqualForm returns true for the form's name.
            using (SettingsForm SettingsForm = new SettingsForm(this))
            {
                SettingsForm.Log = this.Log;
                SettingsForm.util = this.util;

                if (CommonUtil.PreventEqualForm(SettingsForm.Name))
                {
                    SettingsForm.ShowDialog();
                }
            }
        }

        /// <summary>
        /// 버튼 실행 : 다운로드 버튼 클릭시
        /// </summary>
        private void bt_Download_Click(object sender, EventArgs e)
        {
            // Same start sequence as delete, but without confirmation; the finally block in
            // DownloadScanFile re-enables the controls.
            ControlEnabled(false);
            #region 스레드가 실행 중이면 강제 종료한다.
            if (InThread1_Alive)
            {
                InThread1.Abort();
                InThread1_Alive = false;
            }
            #endregion
            InThread1 = new Thread(DownloadScanFile) { IsBackground = true };
            InThread1.Start();
        }

        /// <summary>
        /// 버튼 활성화 유무
        /// </summary>
        public void ControlEnabled(Boolean value)
        {
            // This sets control properties directly, so background threads call it through Invoke.
            lv_ScanFileList.Enabled = value;
            bt_AllSelect.Enabled = value;
            bt_Refresh.Enabled = value;
            bt_Delete.Enabled = value;
            bt_Download.Enabled = value;

            // Even when enabling, an empty list keeps Delete and Download off.
            if (lv_ScanFileList.Items.Count.Equals(0))
            {
                bt_Delete.Enabled = false;
                bt_Download.Enabled = false;
            }
        }
        #endregion

        #region Public
        /// <summary>
        /// 프로그램 실행시, 초기값
        /// </summary>
        public void SetConfigValues()
        {
            // Each read supplies its default when the value is missing.
            ip = util.GetRegistry("MFP_IPAddress", String.Empty);
            id = util.GetRegistry("User_ID", String.Empty);
            // The stored password passes through CommonUtil.AES_decrypt before it is used for the
            // remote connection.
            pw = CommonUtil.AES_decrypt(util.GetRegistry("User_PW", String.Empty));
            downloadPath = util.GetRegistry("Download_Path", String.Empty);

            // A domain prefix (DOMAIN\id) is left out of the share path and the remote user id.
            String userName = id.Substring(id.LastIndexOf(@"\") + 1);
            advBoxPath = String.Format(@"\\{0}\users\{1}", ip, userName);

            #region 원격 연결
            // Only the exact text "True" counts; any other value gives false.
            bWorkgroup = util.GetRegistry("WorkGroup", "False").Equals("True");

            if (bWorkgroup)
            {
                workgroupName = util.GetRegistry("WorkGroup_Name", "WORKGROUP");
                remoteUserId = String.Format(@"{0}\{1}", workgroupName, userName);
            }
            else
            {
                remoteUserId = userName;
            }
            #endregion
            #region 자동 삭제(남은 파일)
            bAutoDelete = util.GetRegistry("AutoDelete", "True").Equals("True");

            if (bAutoDelete)
            {
                // The stored value is an index into the period table, not the period; Parse throws
                // on non-numeric text, and MainForm_Load catches it.
                iAutoDeletePeriod = Int32.Parse(util.GetRegistry("AutoDeleteTerm", "5"));
                iAutoDeletePeriod = SelectedAutoDeleteTime(iAutoDeletePeriod);
            }
            #endregion
            #region 자동 다운로드
            bAutoDownload = util.GetRegistry("AutoDownload", "False").Equals("True");

            if (bAutoDownload)
            {
                String temp = util.GetRegistry("AutoDownloadSec", "5");
                // A stored empty string falls back to 5 seconds.
                if (temp.Equals(String.Empty)) { temp = "5"; }

                // Converts seconds to milliseconds, so "10" gives 10000; the field stays 0 when
                // AutoDownload is off.
                iAutoDownloadMillisec = Int32.Parse(temp) * 1000;
            }
            #endregion
        }

        /// <summary>
        /// Indexes 0 to 9 map to 1, 2, 3, 6, 12, 24, 48, 72, 168 and 720, and any other index to
        /// 24; the default "5" gives 24. Never returns 0.
        /// </summary>
        private static int SelectedAutoDeleteTime(int selectIdx)
        {
            if (selectIdx.Equals(0))
            { return 1; }
            else if (selectIdx.Equals(1))
            { return 2; }
            else if (selectIdx.Equals(2))
            { return 3; }
            else if (selectIdx.Equals(3))
            { return 6; }
            else if (selectIdx.Equals(4))
            { return 12; }
            else if (selectIdx.Equals(5))
            { return 24; }
            else if (selectIdx.Equals(6))
            { return 48; }
            else if (selectIdx.Equals(7))
            { return 72; }
            else if (selectIdx.Equals(8))
            { return 168; }
            else if (selectIdx.Equals(9))
            { return 720; }
            else
            { return 24; }
        }

        /// <summary>
        /// ADVBox : 원격 연결
        /// </summary>
        /// <returns></returns>
        private Boolean Connection_AdvBox()
        {
            try
            {
                // A zero result from RemoteConnection.setRemoteConnection is treated as success;
                // any other value is logged as an error code.
                int iResult = RemoteConnection.setRemoteConnection(advBoxPath, remoteUserId, pw);

                if (iResult.Equals(0))
                {
                    Log.Log(String.Format("[{0}] {1}.{2}() - Remote Connection Success!!",
                        productName, className, System.Reflection.MethodBase.GetCurrentMethod().Name));
                    isConnected_AdvBox = true;
                    return true;
                }
                else
                {
                    // On failure isConnected_AdvBox is left unchanged.
                    Log.Log(String.Format("[{0}] {1}.{2}() - Remote Connection Fail!! ErrorCode : {3}",
                        productName, className, System.Reflection.MethodBase.GetCurrentMethod().Name, iResult));

                    return false;
                }
            }
            catch (Exception e)
            {
                Log.Log(String.Format("[{0}] {1}.{2}() - Exception : {3}",
                    productName, className, System.Reflection.MethodBase.GetCurrentMethod().Name, e.Message));
                return false;
            }
        }

        /// <summary>
        /// ADVBox : 원격 연결 닫기
        /// </summary>
        /// <returns></returns>
        private Boolean Disconnection_AdvBox()
        {
            try
            {
                // The flag is cleared only when the call returns 0; any other result leaves it
                // set, so later connect steps that test it are skipped.
                int iResult = RemoteConnection.disconnection(advBoxPath, 1, 1);

                if (iResult.Equals(0))
                {
                    isConnected_AdvBox = false;

                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                Log.Log(String.Format("[{0}] {1}.{2}() - Exception : {3}",
                    productName, className, System.Reflection.MethodBase.GetCurrentMethod().Name, e.Message));
                return false;
            }
        }
        #endregion

        #region Manual Mode
        /// <summary>
        /// 수동 다운로드 모드
        /// </summary>
        public void ManualDownloadMode()
        {
            // The tray menu shows Stop as checked, and the form comes back from the tray.
            AutoRun_State(false);
             
            notifyIcon1.Visible = false;
            isControlHide = false;
            this.Show();
            WindowState = FormWindowState.Normal;
            ControlEnabled(true);

            #region No Scan File
            // Cleanup runs synchronously on the UI thread before listing, so the list shows only
            // the remaining matching files; it connects if needed and leaves the connection open
            // for DeleteOldFile.
            NoScanFileDelete();
            #endregion
            #region Period Scan File
            if (bAutoDelete)
            {
                DeleteOldFile();
            }
            #endregion

            #region 스레드가 실행 중이면 강제 종료한다.
            // Stops a running auto loop so that it no longer moves files while the user works on
            // the list.
            if (InThread1_Alive)
            {
                InThread1.Abort();
                InThread1_Alive = false;
            }
            #endregion

            RefreshScanFileList();
        }

        /// <summary>
        /// 갱신
        /// </summary>
        private void RefreshScanFileList()
        {
            // The list is cleared before the new thread starts so rows from the previous scan
            // don't mix in; controls stay off until the finally block in GetScanFileList.
            lv_ScanFileList.Items.Clear();
            ControlEnabled(false);
            #region 스레드가 실행 중이면 강제 종료한다.
            // Only one listing thread adds rows at a time.
            if (InThread2_Alive)
            {
                InThread2.Abort();
                InThread2_Alive = false;
            }
            #endregion
            InThread2 = new Thread(GetScanFileList) { IsBackground = true };
            InThread2.Start();
        }
        #endregion

        #region Auto Mode
        /// <summary>
        /// 자동 다운로드 모드
        /// </summary>
        public void AutoDownloadMode()
        {
            // Switches to tray mode: the list is emptied and controls are disabled before the form
            // is hidden.
            lv_ScanFileList.Items.Clear();
            ControlEnabled(false);
            WindowState = FormWindowState.Minimized;
            this.Hide();
            notifyIcon1.Visible = true;
            AutoRun_State(true);

            #region ADVBox 원격 연결 : FIRST
            // The first connection is made on the UI thread; the loop reconnects on its own when
            // the flag is false.
            if (!isConnected_AdvBox)
            {
                Connection_AdvBox();
            }
            #endregion

            #region 스레드가 실행 중이면 강제 종료한다.
            if (InThread1_Alive)
            {
                InThread1.Abort();
                InThread1_Alive = false;
            }
            #endregion
            InThread1 = new Thread(StartAutoRun) { IsBackground = true };
            InThread1.Start();
        }

        /// <summary>
        /// Only Auto Mode
        /// Exe파일 실행시 자동 다운로드 실행
        /// </summary>
        private void StartAutoRun()
        {
            // Each pass reconnects if needed, deletes non-matching files, waits one second, hides
            // the form once, moves matching files and then sleeps for the set interval.
            InThread1_Alive = true;

            while (InThread1_Alive)
            {
                #region ADVBox 원격 연결 : SECOND
                if (!isConnected_AdvBox)
                {
                    Connection_AdvBox();
                }
                #endregion

                #region No Scan File
                NoScanFileDelete();
                #endregion

                Thread.Sleep(1000);
                #region Control Hide 시 자동 종료 및 트레이 사용
                // The hide goes through Invoke because the form is owned by the UI thread;
                // starting from the menu while in manual mode therefore hides the form on the
                // first pass.
                if (!isControlHide)
                {
                    this.Invoke((MethodInvoker)delegate()
                    {
                        this.Hide();
                    });
                    isControlHide = true;
                    Log.Log(String.Format("[{0}] {1}.{2}() - isControlHide : {3}",
                        productName, className, System.Reflection.MethodBase.GetCurrentMethod().Name, isControlHide));
                }
                #endregion
                #region Scan File Download
                ScanFileDownload();
                #endregion
                // If AutoDownload was off when settings were loaded, this value is 0, so passes
                // are separated only by the one-second wait above.
                Thread.Sleep(iAutoDownloadMillisec);

                // 메모리 릭 주의!!
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            Disconnection_AdvBox();
        }

        /// <summary>
        /// ADVBox : Scan File Download
        /// </summary>
        private void ScanFileDownload()
        {
            try
            {
                // Each pattern, such as "*.pdf", goes to GetFiles and every match is moved;
                // nothing is listed or counted, and MoveJob only logs its failures.
                DirectoryInfo di = new DirectoryInfo(advBoxPath);
                string[] files = fileExtension.Split('|');

                for (int i = 0; i < files.Length; i++)
                {
                    FileInfo[] fi = di.GetFiles(files[i]);
                    for (int j = 0; j < fi.Length; j++)
                    {
                        MoveJob(fi[j]);
                    }
                }
            }
            catch (Exception e)
            {
                Log.Log(String.Format("[{0}] {1}.{2}() - Exception : {3}",
                    productName, className, System.Reflection.MethodBase.GetCurrentMethod().Name, e.Message));
            }
        }
        #endregion

        #region ToolStrip
        /// <summary>
        /// AutoRun Menu Strip 체크 상태 갱신
        /// </summary>
        private void AutoRun_State(Boolean state)
        {
            // Both Checked and CheckState are set, and Start and Stop always take opposite states.
            if (state)
            {
                StartToolStripMenuItem.Checked = true;
                StartToolStripMenuItem.CheckState = CheckState.Checked;

                StopToolStripMenuItem.Checked = false;
                StopToolStripMenuItem.CheckState = CheckState.Unchecked;
            }
            else
            {
                StartToolStripMenuItem.Checked = false;
                StartToolStripMenuItem.CheckState = CheckState.Unchecked;

                StopToolStripMenuItem.Checked = true;
                StopToolStripMenuItem.CheckState = CheckState.Checked;
            }
        }

        /// <summary>
        /// ToolStrip : 시작버튼
        /// </summary>
        private void StartToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The alive flag shows that the loop is running, so only the message is shown.
            if (InThread1_Alive)
            {
                MessageBox.Show("자동 다운로드가 이미 시작되었습니다.", productName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                AutoRun_State(true);
            }
            else
            {
                MessageBox.Show("자동 다운로드가 시작되었습니다.", productName, MessageBoxButtons.OK, MessageBoxIcon.None);
                AutoRun_State(true);
                #region ADVBox 원격 연결
                // Connects on the UI thread, then starts the loop in the shared InThread1 slot.
                if (!isConnected_AdvBox)
                {
                    Connection_AdvBox();
                }
                #endregion
                InThread1 = new Thread(StartAutoRun) { IsBackground = true };
                InThread1.Start();
            }
        }

        /// <summary>
        /// ToolStrip : 중지버튼
        /// </summary>
        private void StopToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The connection is closed in either branch.
            if (InThread1_Alive)
            {
                InThread1.Abort();
                InThread1_Alive = false;
                MessageBox.Show("자동 다운로드가 중지되었습니다.", productName, MessageBoxButtons.OK, MessageBoxIcon.None);
                AutoRun_State(false);
            }
            else
            {
                MessageBox.Show("자동 다운로드가 이미 중지되었습니다.", productName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                AutoRun_State(false);
            }

            Disconnection_AdvBox();
        }

        /// <summary>
        /// ToolStrip : 설정버튼
        /// </summary>
        private void SettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same as bt_Settings_Click, opened from the tray menu.
            using (SettingsForm SettingsForm = new SettingsForm(this))
            {
                SettingsForm.Log = this.Log;
                SettingsForm.util = this.util;
                if (CommonUtil.PreventEqualForm(SettingsForm.Name))
                {
                    SettingsForm.ShowDialog();
                }
            }
        }

        /// <summary>
        /// ToolStrip : 끝내기버튼
        /// </summary>
        private void ExitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("'SYTEBEX ADVBox Downloader'를 끝내시겠습니까?", productName, MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                == System.Windows.Forms.DialogResult.Yes)
            {
                #region 스레드가 실행 중이면 강제 종료한다.
                // Aborts and disconnects before Close; MainForm_FormClosed then runs its own
                // checks again and finds the flag already cleared.
                if (InThread1_Alive)
                {
                    InThread1.Abort();
                    InThread1_Alive = false;
                }
                #endregion
                Disconnection_AdvBox();
                this.Close();
            }
        }
        #endregion
    }
}
