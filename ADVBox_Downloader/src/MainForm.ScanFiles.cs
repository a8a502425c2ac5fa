/*
 * Works on the files in the remote ADVBox folder: it lists them into the check-box list, deletes
 * or moves the checked ones to the download folder, and removes files and folders that do not
 * match the allowed extensions or are older than the set period. The list, delete and download
 * routines are thread bodies. Each sets its alive flag, connects when isConnected_AdvBox is false,
 * does its work, and in finally disconnects and re-enables the controls through Invoke, because
 * the list view and buttons belong to the UI thread. Files are matched to list rows by name alone,
 * through the second column. DeleteJob and MoveJob catch their own exceptions, log them and return
 * a Boolean, which callers use to remove rows or count downloads.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace ADVBox_Downloader
{
    public partial class MainForm : Form
    {
        #region Method
        /// <summary>
        /// 스캔 파일 목록 구하기
        /// </summary>
        private void GetScanFileList()
        {
            // This runs on InThread2, started by RefreshScanFileList; the flag lets a later
            // refresh or closing the form abort this thread.
            InThread2_Alive = true;
            try
            {
                #region Directory INFO
                // The result of Connection_AdvBox is ignored here; if the share cannot be read,
                // GetFiles throws and the catch shows the message.
                if (!isConnected_AdvBox)
                {
                    Connection_AdvBox();
                }

                DirectoryInfo di = new DirectoryInfo(advBoxPath);
                // Only top-level files are read, not subfolders.
                FileInfo[] fi = di.GetFiles();

                for (int i = 0; i < fi.Length; i++)
                {
                    // This is a case-sensitive substring search in the pattern string, so ".jpg"
                    // is found in "*.pdf|*.jpg|*.tif|*.tiff|*.xps" and listed, while ".txt" is not
                    // found and the file is deleted instead. A file with no extension yields an
                    // empty string, which Contains reports as found.
                    if (fileExtension.Contains(fi[i].Extension))
                    {
                        // The extension is upper-cased without its dot, so ".tiff" becomes "TIFF"
                        // and matches the TIF branch below.
                        String type = fi[i].Extension.Replace(".", "").ToUpper();
                        String name = fi[i].Name;
                        String size = CommonUtil.GetFileSize(fi[i].Length);
                        String datetime = fi[i].CreationTime.ToString();

                        // The first column is left empty, so the type shows only as the icon
                        // chosen below; the date shown is the creation time.
                        ListViewItem item = new ListViewItem(new string[] { "", name, size, datetime });//더미종류
                        #region Image Set
                        // A type with none of these branches gets no image index.
                        if (type.Equals("PDF"))
                        {
                            item.ImageIndex = (int)CommonUtil.imageList.PDF;
                        }
                        else if (type.Equals("JPG"))
                        {
                            item.ImageIndex = (int)CommonUtil.imageList.JPG;
                        }
                        else if (type.Equals("TIF") || type.Equals("TIFF"))
                        {
                            item.ImageIndex = (int)CommonUtil.imageList.TIF;
                        }
                        else if (type.Equals("XPS"))
                        {
                            item.ImageIndex = (int)CommonUtil.imageList.XPS;
                        }
                        #endregion

                        // The item is built on this thread but added through Invoke, one call per
                        // file, because the list view is owned by the UI thread.
                        this.Invoke((MethodInvoker)delegate()
                        {
                            lv_ScanFileList.Items.Add(item);
                            // Checking each new row raises ItemChecked, which switches Delete and
                            // Download on while rows arrive.
                            lv_ScanFileList.Items[lv_ScanFileList.Items.Count - 1].Checked = true; // 체크여부
                        });
                    }
                    else
                    {
                        DeleteJob(fi[i]);
                    }
                }
                #endregion
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, productName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // This runs even after an exception, so the connection is closed and the controls
                // are re-enabled.
                Disconnection_AdvBox();
                this.Invoke((MethodInvoker)delegate()
                {
                    // ControlEnabled keeps Delete and Download off when no row was added.
                    ControlEnabled(true);
                });
            }

            // This is reached only when the thread ends normally; an abort skips it, and the
            // aborting caller clears the flag itself.
            InThread2_Alive = false;
        }

        /// <summary>
        /// 체크된 스캔 파일 삭제
        /// </summary>
        private void DeleteScanFile()
        {
            // This runs on InThread1, started by bt_Delete_Click after the user confirms.
            InThread1_Alive = true;
            try
            {
                #region Directory INFO
                if (!isConnected_AdvBox)
                {
                    Connection_AdvBox();
                }

                DirectoryInfo di = new DirectoryInfo(advBoxPath);
                FileInfo[] fi = di.GetFiles();

                // Matching and deleting run inside one Invoke on the UI thread, where rows are
                // read and removed; only the file array was read on this thread.
                this.Invoke((MethodInvoker)delegate()
                {
                    foreach (ListViewItem item in lv_ScanFileList.CheckedItems)
                    {
                        // Column 1 holds the file name set by GetScanFileList. A row is removed
                        // only if a file matched and DeleteJob returned true, so rows for files
                        // that could not be deleted stay visible.
                        String selectedItem = item.SubItems[1].Text;
                        for (int i = 0; i < fi.Length; i++)
                        {
                            if (fi[i].Name.Equals(selectedItem) && DeleteJob(fi[i]))
                            {
                                item.Remove();
                            }
                        }
                    }
                });
                #endregion
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, productName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // As in GetScanFileList, this runs even after an exception and restores the
                // controls.
                Disconnection_AdvBox();
                this.Invoke((MethodInvoker)delegate()
                {
                    ControlEnabled(true);
                });
            }

            InThread1_Alive = false;
        }

        /// <summary>
        /// [종류]가 파일 목록에 없는 파일 삭제
        /// </summary>
        private void NoScanFileDelete()
        {
            // There is no alive flag or message box here: this is called from ManualDownloadMode
            // on the UI thread and from the StartAutoRun loop, so errors are only logged.
            try
            {
                #region Directory INFO
                if (!isConnected_AdvBox)
                {
                    Connection_AdvBox();
                }

                DirectoryInfo di = new DirectoryInfo(advBoxPath);
                FileInfo[] fi = di.GetFiles();

                for (int i = 0; i < fi.Length; i++)
                {
                    // This is the same substring test as in GetScanFileList, inverted: files whose
                    // extension is not found are deleted.
                    if (!fileExtension.Contains(fi[i].Extension))
                    {
                        DeleteJob(fi[i]);
                    }
                }
                #endregion

                #region Directory Recursive DELETE
                // AllDirectories collects every nested folder up front. Only folders with no
                // subfolders are deleted, so a parent is removed in this pass only if its
                // subfolders are already gone when it is checked.
                foreach (DirectoryInfo dir in di.GetDirectories("*.*", SearchOption.AllDirectories))
                {
                    if (dir.GetDirectories().Length == 0)
                    {
                        // A folder that still holds files needs the recursive Delete(true); an
                        // empty one uses plain Delete.
                        if (dir.GetFiles().Length != 0)
                        {
                            dir.Delete(true);
                        }
                        else
                        {
                            dir.Delete();
                        }
                    }   
                }
                #endregion
            }
            catch (Exception e)
            {
                Log.Log(String.Format("[{0}] {1}.{2}() - Exception : {3}",
                    productName, className, System.Reflection.MethodBase.GetCurrentMethod().Name, e.Message));
            }
        }

        /// <summary>
        /// [기간]에 지난 파일 삭제
        /// </summary>
        private void DeleteOldFile()
        {
            // Zero is the field's default, kept when AutoDelete is off in SetConfigValues;
            // SelectedAutoDeleteTime never returns 0.
            if (iAutoDeletePeriod.Equals(0)) { return; }    // 설정 안할시 취소
            try
            {
                #region Directory INFO
                // There is no connection step here; in ManualDownloadMode, NoScanFileDelete runs
                // first and leaves the connection open.
                DirectoryInfo di = new DirectoryInfo(advBoxPath);
                FileInfo[] fi = di.GetFiles();

                for (int i = 0; i < fi.Length; i++)
                {
                    // Any file that CommonUtil.CompareFileCreationTime flags for the mapped period
                    // is deleted, whatever its extension.
                    if (CommonUtil.CompareFileCreationTime(fi[i], iAutoDeletePeriod))
                    {
                        DeleteJob(fi[i]);
                    }
                }
                #endregion
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, productName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 삭제 작업
        /// </summary>
        private Boolean DeleteJob(FileInfo fi)
        {
            // This never throws: a file that cannot be deleted, for example because it is locked,
            // is logged and gives false.
            try
            {
                fi.Delete();
                Log.Log(String.Format("[{0}] {1}.{2}() - Delete Success!! : {3}",
                    productName, className, System.Reflection.MethodBase.GetCurrentMethod().Name, fi.Name));
                return true;
            }
            catch (Exception e)
            {
                Log.Log(String.Format("[{0}] {1}.{2}() - Exception : {3}",
                    productName, className, System.Reflection.MethodBase.GetCurrentMethod().Name, e.Message));
                return false;
            }
        }

        /// <summary>
        /// 체크된 파일 다운로드
        /// </summary>
        private void DownloadScanFile()
        {
            // This runs on InThread1, started by bt_Download_Click.
            InThread1_Alive = true;
            try
            {
                // Directory.CreateDirectory also creates any missing parent folders of the
                // download path.
                if (!Directory.Exists(downloadPath))
                {
                    Directory.CreateDirectory(downloadPath);
                }

                #region Directory INFO
                if (!isConnected_AdvBox)
                {
                    Connection_AdvBox();
                }

                DirectoryInfo di = new DirectoryInfo(advBoxPath);
                FileInfo[] fi = di.GetFiles();
                // successCnt counts files moved and checkedCnt counts checked rows. Both are
                // captured by the delegate, updated on the UI thread and read after Invoke
                // returns, since Invoke waits for the delegate.
                int successCnt = 0, checkedCnt = 0;

                this.Invoke((MethodInvoker)delegate()
                {
                    foreach (ListViewItem item in lv_ScanFileList.CheckedItems)
                    {
                        String selectedItem = item.SubItems[1].Text;
                        for (int i = 0; i < fi.Length; i++)
                        {
                            if (fi[i].Name.Equals(selectedItem) && MoveJob(fi[i]))
                            {
                                successCnt++;
                            }
                        }
                        checkedCnt++;
                    }
                });
                // For example, 3 rows checked and 0 moved gives the error and no folder; 2 moved
                // gives the warning and opens the folder; 3 moved gives the completion message.
                if (successCnt.Equals(0))
                {
                    MessageBox.Show("다운로드에 실패하였습니다.", productName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    #region 다운로드 성공 메시지 & 폴더 열기
                    if (checkedCnt > successCnt)
                    {
                        MessageBox.Show("일부 다운로드에 실패하였습니다.", productName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    else if (successCnt.Equals(checkedCnt))
                    {
                        MessageBox.Show("다운로드 완료하였습니다.", productName, MessageBoxButtons.OK, MessageBoxIcon.None);
                    }

                    // The quotes keep a path that contains spaces as one argument to explorer.
                    Process.Start("explorer.exe", "\"" + downloadPath + "\"");
                    #endregion
                }

                // 새로고침
                this.Invoke((MethodInvoker)delegate()
                {
                    // RefreshScanFileList clears the list and starts a new InThread2 scan, so the
                    // moved files drop out of the list.
                    RefreshScanFileList();
                });
                #endregion
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, productName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Disconnection_AdvBox();
                this.Invoke((MethodInvoker)delegate()
                {
                    ControlEnabled(true);
                });
            }

            InThread1_Alive = false;
        }

        /// <summary>
        /// 이동 작업
        /// </summary>
        private Boolean MoveJob(FileInfo fi)
        {
            // The target is downloadPath plus the file name, joined with a backslash. An existing
            // file there is deleted first because FileInfo.MoveTo throws when the destination
            // exists, so a download overwrites it. Used by both DownloadScanFile and
            // ScanFileDownload.
            try
            {
                #region 이동 or 덮어 쓰기
                if (File.Exists(String.Format(@"{0}\{1}", downloadPath, fi.Name)))
                {
                    File.Delete(String.Format(@"{0}\{1}", downloadPath, fi.Name));
                }
                fi.MoveTo(String.Format(@"{0}\{1}", downloadPath, fi.Name));
                // After MoveTo, fi refers to the new location; the name is unchanged.
                Log.Log(String.Format("[{0}] {1}.{2}() - Download Success!! : {3}",
                    productName, className, System.Reflection.MethodBase.GetCurrentMethod().Name, fi.Name));
                return true;
                #endregion
            }
            catch (Exception e)
            {
                // Any failure, such as a locked source file, returns false and counts as a failed
                // download.
                Log.Log(String.Format("[{0}] {1}.{2}() - Exception : {3}",
                    productName, className, System.Reflection.MethodBase.GetCurrentMethod().Name, e.Message));
                return false;
            }
        }
        #endregion
    }
}
