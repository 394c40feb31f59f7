/*
 * Drives the main window through UiDriver. Each test registers answers for the dialogs and message
 * boxes a click will open, performs the click, and then checks the shown messages, the list and
 * the files on disk. RunWithFiles supplies a temp folder holding the named files already listed,
 * while MakeFiles makes such a folder without loading it. The constructor clears saved settings so
 * each test starts from defaults.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PriroTor.Forms;
using Spirit.Forms;
using Xunit;

namespace Spirit.Tests
{
    /// <summary>The jobs that change files on disk.</summary>
    public class FileJobTests
    {
        public FileJobTests()
        {
            UiDriver.ClearSettings();
        }

        /// <summary>
        /// Registers the answer first, then clicks, since the answer must already be waiting when
        /// btnFixs opens FrmFixs.
        /// </summary>
        private static void AddPrefix(UiDriver d, string prefix)
        {
            d.Answer<FrmFixs>(f =>
            {
                UiDriver.Get<TextBox>(f, "txtPrefix").Text = prefix;
                UiDriver.ClickLater(f, "btnOK");
            });
            d.Click("btnFixs");
        }

        [Fact]
        public void BatchRenameRenamesAllButTheClashAndASecondRunStartsFromTheNewNames()
        {
            UiDriver.RunWithFiles((d, dir) =>
            {
                // p_b.txt exists beforehand, so renaming b.txt with the p_ prefix clashes. Of 3
                // files, a.txt and c.txt succeed and b.txt fails with its State saying the file
                // exists, while the old p_b.txt keeps its content.
                File.WriteAllText(Path.Combine(dir, "p_b.txt"), "taken");
                AddPrefix(d, "p_");
                string label = null;
                d.Answer<FrmBatch>(f =>
                {
                    label = UiDriver.Get<Label>(f, "labelMsg").Text;
                    UiDriver.ClickLater(f, "btnStart");
                });
                d.AnswerMessage();
                d.Click("btnStartBatchRename");
                Assert.Equal("共有 3 个文件需要修改名称。", label);
                Assert.Equal("修改完成：成功 2 个，失败 1 个。", d.Messages.Last());
                Assert.Equal(new[] { "p_a.txt", "b.txt", "p_c.txt" }, d.Names());
                Assert.Equal("成功", d.States()[0]);
                Assert.Equal("文件已存在", d.States()[1]);
                Assert.Equal("taken", File.ReadAllText(Path.Combine(dir, "p_b.txt")));
                Assert.True(File.Exists(Path.Combine(dir, "b.txt")));
                Assert.False(File.Exists(Path.Combine(dir, "a.txt")));

                // After btnRestore the preview equals the current names, so q_ goes onto p_a.txt,
                // b.txt and p_c.txt. q_b.txt is free, which gives 3 successes and leaves the
                // untouched p_b.txt beside them.
                d.Click("btnRestore");
                Assert.Equal(d.Names(), d.Preview());
                AddPrefix(d, "q_");
                d.Answer<FrmBatch>(f => UiDriver.ClickLater(f, "btnStart"));
                d.AnswerMessage();
                d.Click("cMenuStartBachRename");
                Assert.Equal("修改完成：成功 3 个，失败 0 个。", d.Messages.Last());
                Assert.Equal(new[] { "p_b.txt", "q_b.txt", "q_p_a.txt", "q_p_c.txt" },
                    Directory.GetFiles(dir).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal).ToArray());
            }, "a.txt", "b.txt", "c.txt");
        }

        [Fact]
        public void FileDateSetsTheCheckedTimeAndRefusesNone()
        {
            UiDriver.RunWithFiles((d, dir) =>
            {
                // The first FrmFileDate answer confirms with no time ticked and gets the warning.
                // The second ticks only the write time, which both listed files then carry.
                var time = new DateTime(2001, 2, 3, 4, 5, 6);
                d.Answer<FrmFileDate>(f => UiDriver.ClickLater(f, "btnOK"));
                d.AnswerMessage();
                d.Answer<FrmFileDate>(f =>
                {
                    UiDriver.Get<CheckBox>(f, "chbWrite").Checked = true;
                    UiDriver.Get<DateTimePicker>(f, "dtpWrite").Value = time;
                    UiDriver.ClickLater(f, "btnOK");
                });
                d.AnswerMessage();
                d.Click("mEdit_BatchFileDate");
                Assert.Equal(new[] { "请至少选择一种时间。", "修改完成。" }, d.Messages);
                Assert.Equal(time, File.GetLastWriteTime(Path.Combine(dir, "a.txt")));
                Assert.Equal(time, File.GetLastWriteTime(Path.Combine(dir, "b.txt")));
            }, "a.txt", "b.txt");
        }

        [Fact]
        public void FileNameToFolderNameTakesTheFirstFileAndReportsATakenName()
        {
            UiDriver.RunWithFiles((d, dir) =>
            {
                // A folder w already exists, so f3 cannot take the name of its first file. f1
                // becomes x (its first file is x.txt) and f2 becomes z, which is why the counts
                // are 2 renamed and 1 failed.
                Directory.CreateDirectory(Path.Combine(dir, "w"));
                d.Answer<FrmFileNameToFolderName>(f => UiDriver.ClickLater(f, "btnStart"));
                d.AnswerMessage();
                d.Click("mTool_FileNameToFolderName");
                Assert.StartsWith("完成：重命名 2 个文件夹，未改变 0 个，失败 1 个。", d.Messages.Single());
                Assert.True(File.Exists(Path.Combine(dir, "x", "y.txt")));
                Assert.True(File.Exists(Path.Combine(dir, "z", "z.txt")));
                Assert.True(File.Exists(Path.Combine(dir, "f3", "w.txt")));
                // After the job the list is emptied and the status bar shows zero objects.
                Assert.Empty(d.Names());
                Assert.Equal("0 个对象", d.Field<ToolStripStatusLabel>("labelMsg").Text);
            }, Path.Combine("f1", "x.txt"), Path.Combine("f1", "y.txt"), Path.Combine("f2", "z.txt"), Path.Combine("f3", "w.txt"));
        }

        [Fact]
        public void FolderNameToFileNameNumbersTheLaterFilesOfAFolder()
        {
            UiDriver.RunWithFiles((d, dir) =>
            {
                // In folder order, a.txt takes the plain folder name and later files get (2), (3)
                // whatever their extension: b.jpg becomes Fold(2).jpg and c.txt becomes
                // Fold(3).txt.
                d.Answer<FrmFolderNameToFileName>(f => UiDriver.ClickLater(f, "btnStart"));
                d.AnswerMessage();
                d.Click("文件按文件夹名称重命名ToolStripMenuItem");
                Assert.StartsWith("完成：重命名 3 个文件", d.Messages.Single());
                string folder = Path.Combine(dir, "Fold");
                // In ordinal order "(" sorts before ".", so Fold(2).jpg comes ahead of Fold.txt.
                Assert.Equal(new[] { "Fold(2).jpg", "Fold(3).txt", "Fold.txt" },
                    Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal).ToArray());
                Assert.Equal("0 个对象", d.Field<ToolStripStatusLabel>("labelMsg").Text);
            }, Path.Combine("Fold", "a.txt"), Path.Combine("Fold", "b.jpg"), Path.Combine("Fold", "c.txt"));
        }

        [Fact]
        public void BatchFoldersCreatesFoldersReportsBadNamesAndRefusesAMissingTarget()
        {
            // MakeFiles with no names gives an empty folder that is not loaded into the list.
            string dir = UiDriver.MakeFiles();
            UiDriver.Run(d =>
            {
                d.Answer<FrmBatchFolders>(f =>
                {
                    // The first run points at a folder that does not exist and gets the warning,
                    // and the tool window stays up for the next answer.
                    UiDriver.Get<TextBox>(f, "txtFolder").Text = Path.Combine(dir, "missing");
                    UiDriver.ClickLater(f, "btnStart");
                });
                d.AnswerMessage();
                d.Answer<FrmBatchFolders>(f =>
                {
                    UiDriver.Get<TextBox>(f, "txtFolder").Text = dir;
                    // The blank line is skipped, " two " becomes two, and bad/name cannot be a
                    // folder name. So 2 are created and the message names the bad one.
                    UiDriver.Get<TextBox>(f, "txtNames").Text = "one\r\n\r\n two \r\nbad/name";
                    UiDriver.ClickLater(f, "btnStart");
                });
                d.AnswerMessage();
                // The tool window stays open after each run, so the last answer closes it and ends
                // the scenario.
                d.Answer<FrmBatchFolders>(f => UiDriver.Post(f, f.Close));
                d.Click("mTool_BatchFolders");
                Assert.Equal("目标文件夹不存在。", d.Messages[0]);
                Assert.StartsWith("新建了 2 个，已存在 0 个。", d.Messages[1]);
                Assert.Contains("bad/name", d.Messages[1]);
                Assert.True(Directory.Exists(Path.Combine(dir, "one")));
                Assert.True(Directory.Exists(Path.Combine(dir, "two")));
            });
        }

        [Fact]
        public void BatchFilesCreatesEmptyFilesAndLeavesAnExistingOne()
        {
            string dir = UiDriver.MakeFiles("old.txt");
            UiDriver.Run(d =>
            {
                d.Answer<FrmBatchFiles>(f =>
                {
                    UiDriver.Get<TextBox>(f, "txtFolder").Text = dir;
                    // old.txt already exists, so only new.txt is created (empty), and old.txt
                    // keeps the content MakeFiles gave it.
                    UiDriver.Get<TextBox>(f, "txtNames").Text = "new.txt\r\nold.txt";
                    UiDriver.ClickLater(f, "btnStart");
                });
                d.AnswerMessage();
                d.Answer<FrmBatchFiles>(f => UiDriver.Post(f, f.Close));
                d.Click("mTool_BatchFiles");
                Assert.Equal("新建了 1 个，已存在 1 个。", d.Messages.Single());
                Assert.Equal(0, new FileInfo(Path.Combine(dir, "new.txt")).Length);
                Assert.Equal("old.txt", File.ReadAllText(Path.Combine(dir, "old.txt")));
            });
        }
        /// <summary>
        /// Runs the scenario and then restores the framework's cross-thread check, which the
        /// scenario turns on once the tool window has loaded.
        /// </summary>
        private static void RunCheckingThreads(Action<UiDriver> scenario)
        {
            // The flag is process-wide, so it is saved here and put back even when the scenario
            // throws.
            bool check = Control.CheckForIllegalCrossThreadCalls;
            try
            {
                UiDriver.Run(scenario);
            }
            finally
            {
                Control.CheckForIllegalCrossThreadCalls = check;
            }
        }

        [Fact]
        public void FoldersUpperLiftsTheDeepestFolderAndRemovesItsEmptyParent()
        {
            // The tree is R/B/C/c.txt and root is R. After the job, R holds a single folder named
            // R plus a space and three letters, with c.txt inside and the emptied B gone.
            string root = Path.Combine(UiDriver.MakeFiles(Path.Combine("R", "B", "C", "c.txt")), "R");
            RunCheckingThreads(d =>
            {
                d.Answer<FrmFoldersUpper>(f =>
                {
                    // With the check on, any control access from a worker thread throws, so a tool
                    // that touches its controls off the UI thread fails the test.
                    Control.CheckForIllegalCrossThreadCalls = true;
                    UiDriver.Post(f, () =>
                    {
                        // btnAdd opens a folder dialog, which AnswerFolderDialog fills with root.
                        UiDriver.Get<Button>(f, "btnAdd").PerformClick();
                        UiDriver.Get<Button>(f, "btnExecute").PerformClick();
                    });
                });
                d.AnswerFolderDialog(root);
                d.AnswerMessage();
                d.Answer<FrmFoldersUpper>(f => UiDriver.Post(f, f.Close));
                d.Click("mTool_FoldersUpper");
                Assert.Equal("操作成功", d.Messages.Single());
                string lifted = Directory.GetDirectories(root).Single();
                Assert.Matches("^R [A-Za-z]{3}$", Path.GetFileName(lifted));
                Assert.True(File.Exists(Path.Combine(lifted, "c.txt")));
            });
        }

        [Fact]
        public void ImgGroupSortsByShapeAndStopsWhenAMoveFails()
        {
            string dir = UiDriver.MakeFiles("t.txt");
            string locked = UiDriver.MakeFiles();
            // A 2×1 image is wider than tall, so it belongs in 横, and t.txt, which is not an
            // image, belongs in 非.
            using (Bitmap wide = new Bitmap(2, 1))
            {
                wide.Save(Path.Combine(dir, "w.png"), ImageFormat.Png);
                wide.Save(Path.Combine(locked, "w.png"), ImageFormat.Png);
            }
            // A folder already named w.png under 横 blocks the move in the second run. The job must
            // stop there, so w.png stays put, 非 is never made, and the message is not the success
            // one.
            Directory.CreateDirectory(Path.Combine(locked, "横", "w.png"));
            RunCheckingThreads(d =>
            {
                d.Answer<FrmImgGroup>(f =>
                {
                    Control.CheckForIllegalCrossThreadCalls = true;
                    UiDriver.Get<TextBox>(f, "txtPath").Text = dir;
                    UiDriver.ClickLater(f, "btnStart");
                });
                d.AnswerMessage();
                d.Answer<FrmImgGroup>(f =>
                {
                    UiDriver.Get<TextBox>(f, "txtPath").Text = locked;
                    UiDriver.ClickLater(f, "btnStart");
                });
                d.AnswerMessage();
                d.Answer<FrmImgGroup>(f => UiDriver.Post(f, f.Close));
                d.Click("mTool_ImgGroup");
                Assert.Equal("操作完成", d.Messages[0]);
                Assert.True(File.Exists(Path.Combine(dir, "横", "w.png")));
                Assert.True(File.Exists(Path.Combine(dir, "非", "t.txt")));
                Assert.NotEqual("操作完成", d.Messages[1]);
                Assert.True(File.Exists(Path.Combine(locked, "w.png")));
                Assert.False(Directory.Exists(Path.Combine(locked, "非")));
            });
        }
    }
}
