using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using ADVBox_Downloader;
using Xunit;

namespace ADVBoxDownloader.Tests
{
    /// <summary>
    /// The box's file jobs in manual and auto mode, through MainForm's buttons and tray menu.
    /// </summary>
    public class FileJobTests
    {
        private static MainForm StartManual(String download)
        {
            Fixture.Store(download);
            MainForm form = Fixture.Start();
            Fixture.WaitListed(form);
            return form;
        }

        private static String[] BoxFiles()
        {
            return Directory.GetFileSystemEntries(Fixture.Box).Select(Path.GetFileName).OrderBy(n => n).ToArray();
        }

        /// <summary>
        /// PerformClick does nothing while the button can't be selected, so wait for that first.
        /// </summary>
        private static void Click(MainForm form, String button)
        {
            Button target = Fixture.Get<Button>(form, button);
            Assert.True(Fixture.Pump(() => target.CanSelect), button + " could not be clicked" + Fixture.Shown());
            target.PerformClick();
        }

        private static void Uncheck(MainForm form, String name)
        {
            Fixture.List(form).Items.Cast<ListViewItem>().Single(i => i.SubItems[1].Text.Equals(name)).Checked = false;
        }

        [Fact]
        public void ManualMode_RemovesUnsupportedSubfolderAndAgedFiles_ListsTheRestChecked()
        {
            String download = Fixture.Reset("a.pdf", "b.jpg", "c.tif", "d.tiff", "e.xps", "junk.txt", "sub/x.pdf", "old.pdf");
            File.SetLastWriteTime(Path.Combine(Fixture.Box, "old.pdf"), DateTime.Now.AddDays(-2));
            MainForm form = StartManual(download);
            try
            {
                String[] scans = { "a.pdf", "b.jpg", "c.tif", "d.tiff", "e.xps" };
                Assert.Equal(scans, BoxFiles());
                Assert.Equal(scans, Fixture.Names(form));

                ListViewItem[] items = Fixture.List(form).Items.Cast<ListViewItem>().OrderBy(i => i.SubItems[1].Text).ToArray();
                Assert.All(items, i => Assert.True(i.Checked));
                Assert.Equal(new[] { CommonUtil.imageList.PDF, CommonUtil.imageList.JPG, CommonUtil.imageList.TIF, CommonUtil.imageList.TIF, CommonUtil.imageList.XPS },
                    items.Select(i => (CommonUtil.imageList)i.ImageIndex).ToArray());
                Assert.Equal("5 Bytes", items[0].SubItems[2].Text);
                Assert.Equal(File.GetCreationTime(Path.Combine(Fixture.Box, "a.pdf")).ToString(), items[0].SubItems[3].Text);

                String log = Fixture.TodayLog();
                Assert.Contains("MainForm.DeleteJob() - Delete Success!! : junk.txt", log);
                Assert.Contains("MainForm.DeleteJob() - Delete Success!! : old.pdf", log);
            }
            finally { Fixture.Close(form); }
        }

        [Fact]
        public void AllSelect_TogglesChecksAndTheButtonsFollow()
        {
            MainForm form = StartManual(Fixture.Reset("a.pdf", "b.jpg"));
            try
            {
                Click(form, "bt_AllSelect");
                Assert.Empty(Fixture.List(form).CheckedItems);
                Assert.False(Fixture.Get<Button>(form, "bt_Delete").Enabled);
                Assert.False(Fixture.Get<Button>(form, "bt_Download").Enabled);

                Click(form, "bt_AllSelect");
                Assert.Equal(2, Fixture.List(form).CheckedItems.Count);
                Assert.True(Fixture.Get<Button>(form, "bt_Delete").Enabled);
                Assert.True(Fixture.Get<Button>(form, "bt_Download").Enabled);
            }
            finally { Fixture.Close(form); }
        }

        [Fact]
        public void Refresh_ShowsAFileAddedMeanwhile()
        {
            MainForm form = StartManual(Fixture.Reset("a.pdf"));
            try
            {
                File.WriteAllText(Path.Combine(Fixture.Box, "new.xps"), "new");
                Click(form, "bt_Refresh");
                Fixture.WaitListed(form);
                Assert.Equal(new[] { "a.pdf", "new.xps" }, Fixture.Names(form));
            }
            finally { Fixture.Close(form); }
        }

        [Fact]
        public void Delete_RemovesTheCheckedFilesOnlyAfterYes()
        {
            MainForm form = StartManual(Fixture.Reset("a.pdf", "b.jpg"));
            try
            {
                Uncheck(form, "b.jpg");
                Task<String> no = Fixture.Answer(DialogResult.No);
                Click(form, "bt_Delete");
                Assert.Equal("선택된 파일을 삭제하시겠습니까?", Fixture.Await(no));
                Assert.Equal(new[] { "a.pdf", "b.jpg" }, BoxFiles());

                Task<String> yes = Fixture.Answer(DialogResult.Yes);
                Click(form, "bt_Delete");
                Fixture.Await(yes);
                Fixture.WaitListed(form);
                Assert.Equal(new[] { "b.jpg" }, BoxFiles());
                Assert.Equal(new[] { "b.jpg" }, Fixture.Names(form));
            }
            finally { Fixture.Close(form); }
        }

        [Fact]
        public void Download_MovesTheCheckedFilesReplacingSameNamesAndRefreshes()
        {
            String download = Fixture.Reset("a.pdf", "b.jpg", "c.tif");
            Directory.CreateDirectory(download);
            File.WriteAllText(Path.Combine(download, "a.pdf"), "older");
            MainForm form = StartManual(download);
            try
            {
                Uncheck(form, "c.tif");
                Task<String> done = Fixture.Answer(DialogResult.OK);
                Click(form, "bt_Download");
                Assert.Equal("다운로드 완료하였습니다.", Fixture.Await(done));

                // After the message, explorer.exe opens the folder and the list is refreshed.
                Assert.True(Fixture.Pump(() => Fixture.Names(form).SequenceEqual(new[] { "c.tif" })));
                Assert.Equal(new[] { "c.tif" }, BoxFiles());
                Assert.Equal("a.pdf", File.ReadAllText(Path.Combine(download, "a.pdf")));
                Assert.True(File.Exists(Path.Combine(download, "b.jpg")));
                Assert.Contains("MainForm.MoveJob() - Download Success!! : b.jpg", Fixture.TodayLog());
            }
            finally { Fixture.Close(form); }
        }

        [Fact]
        public void Download_ReportsPartialAndTotalFailure()
        {
            String download = Fixture.Reset("a.pdf", "b.jpg");
            MainForm form = StartManual(download);
            try
            {
                File.Delete(Path.Combine(Fixture.Box, "b.jpg"));
                Task<String> partial = Fixture.Answer(DialogResult.OK);
                Click(form, "bt_Download");
                Assert.Equal("일부 다운로드에 실패하였습니다.", Fixture.Await(partial));
                Assert.True(Fixture.Pump(() => Fixture.List(form).Items.Count == 0 && Fixture.Get<Button>(form, "bt_Refresh").Enabled));
                Assert.True(File.Exists(Path.Combine(download, "a.pdf")));

                File.WriteAllText(Path.Combine(Fixture.Box, "c.tif"), "c");
                Click(form, "bt_Refresh");
                Fixture.WaitListed(form);
                File.Delete(Path.Combine(Fixture.Box, "c.tif"));
                Task<String> failed = Fixture.Answer(DialogResult.OK);
                Click(form, "bt_Download");
                Assert.Equal("다운로드에 실패하였습니다.", Fixture.Await(failed));
            }
            finally { Fixture.Close(form); }
        }

        [Fact]
        public void AutoMode_HidesAndMovesEveryScanEachPeriod()
        {
            String download = Fixture.Reset("a.pdf", "junk.txt");
            Directory.CreateDirectory(download);
            Fixture.Store(download, autoDownload: true);
            MainForm form = Fixture.Start();
            try
            {
                Assert.True(Fixture.Pump(() => File.Exists(Path.Combine(download, "a.pdf")) && !form.Visible));
                Assert.Empty(BoxFiles());
                Assert.True(Fixture.Get<ToolStripMenuItem>(form, "StartToolStripMenuItem").Checked);

                File.WriteAllText(Path.Combine(Fixture.Box, "later.xps"), "later");
                Assert.True(Fixture.Pump(() => File.Exists(Path.Combine(download, "later.xps"))));
            }
            finally { Fixture.Close(form); }
        }

        [Fact]
        public void TrayMenu_StartsAndStopsTheLoopOpensSettingsAndExits()
        {
            String download = Fixture.Reset();
            Directory.CreateDirectory(download);
            MainForm form = StartManual(download);
            ToolStripMenuItem start = Fixture.Get<ToolStripMenuItem>(form, "StartToolStripMenuItem");
            ToolStripMenuItem stop = Fixture.Get<ToolStripMenuItem>(form, "StopToolStripMenuItem");
            try
            {
                Task<String> started = Fixture.Answer(DialogResult.OK);
                start.PerformClick();
                Assert.Equal("자동 다운로드가 시작되었습니다.", Fixture.Await(started));
                Assert.True(start.Checked);
                File.WriteAllText(Path.Combine(Fixture.Box, "a.pdf"), "a");
                Assert.True(Fixture.Pump(() => File.Exists(Path.Combine(download, "a.pdf")) && !form.Visible));

                Task<String> stopped = Fixture.Answer(DialogResult.OK);
                stop.PerformClick();
                Assert.Equal("자동 다운로드가 중지되었습니다.", Fixture.Await(stopped));
                Assert.True(stop.Checked && !start.Checked);
                File.WriteAllText(Path.Combine(Fixture.Box, "b.pdf"), "b");
                Fixture.Pump(() => false, 3);
                Assert.Equal(new[] { "b.pdf" }, BoxFiles());

                Task<Form> settings = Fixture.OnOpen(f => f is SettingsForm, f => ((Button)f.Controls.Find("bt_Cancel", true)[0]).PerformClick());
                Fixture.Get<ToolStripMenuItem>(form, "SettingsToolStripMenuItem").PerformClick();
                Assert.NotNull(settings.Result);

                Task<String> exit = Fixture.Answer(DialogResult.Yes);
                Fixture.Get<ToolStripMenuItem>(form, "ExitToolStripMenuItem").PerformClick();
                Assert.Equal("'SYTEBEX ADVBox Downloader'를 끝내시겠습니까?", Fixture.Await(exit));
                Assert.True(form.IsDisposed);
            }
            finally { Fixture.Close(form); }
        }

        [Fact]
        public void Columns_CannotBeDraggedAndTheNameColumnFollowsTheWidth()
        {
            MainForm form = StartManual(Fixture.Reset());
            try
            {
                form.Width = 900;
                Fixture.Pump(() => false, 1);
                Assert.Equal(490, Fixture.Get<ColumnHeader>(form, "lv_FileName").Width);

                ColumnWidthChangingEventArgs drag = new ColumnWidthChangingEventArgs(1, 50);
                typeof(ListView).GetMethod("OnColumnWidthChanging", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(Fixture.List(form), new Object[] { drag });
                Assert.True(drag.Cancel);
                Assert.Equal(490, drag.NewWidth);
            }
            finally { Fixture.Close(form); }
        }
    }
}
