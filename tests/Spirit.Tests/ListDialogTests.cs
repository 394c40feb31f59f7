/*
 * Drives FrmMain through the dialogs that act on its file list (single-row edit, name import,
 * extension filter, search, exchange and custom batch rules) and through the open-folder menu
 * item. Each test has UiDriver.RunWithFiles make a folder of named files. It then arranges the
 * dialog and message answers it expects, in the order they should appear, clicks a toolbar or menu
 * item, and checks the rows, the previewed names or the recorded messages. A refused input is
 * answered with one message and then a second, valid answer or a cancel, so several tests also
 * show that a refusal leaves the list as it was.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Spirit.Forms;
using Xunit;

namespace Spirit.Tests
{
    /// <summary>The dialogs that work on FrmMain's list, and 打开文件位置.</summary>
    public class ListDialogTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so settings saved by one test's dialogs are
        /// cleared before the next test opens them.
        /// </summary>
        public ListDialogTests()
        {
            UiDriver.ClearSettings();
        }

        private static void DoubleClickRow(UiDriver d, int index)
        {
            // Row bounds are in the list's client coordinates, so a point 5 pixels in from the
            // left edge and halfway down lands on that row's first column.
            var bounds = d.List.Items[index].Bounds;
            // OnMouseDoubleClick is protected, so it is reached through reflection; the call
            // dispatches virtually, so the list's own handling and its MouseDoubleClick handlers
            // run as for a real double click with a click count of 2.
            typeof(Control).GetMethod("OnMouseDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(d.List, new object[] { new MouseEventArgs(MouseButtons.Left, 2, bounds.X + 5, bounds.Y + bounds.Height / 2, 0) });
            // Lets pending window messages be processed before the caller goes on to its asserts.
            Application.DoEvents();
        }

        [Fact]
        public void DoubleClickEditsOneRowAndRefusesAnInvalidName()
        {
            UiDriver.RunWithFiles((d, dir) =>
            {
                // Set by the first answer so the test can check what the dialog showed for the
                // double-clicked row.
                string shown = null;
                d.Answer<FrmEdit>(f =>
                {
                    shown = UiDriver.Get<TextBox>(f, "txtOldName").Text + "|" + UiDriver.Get<TextBox>(f, "txtPath").Text;
                    // A name with a slash is refused, which is why one message answer comes next.
                    UiDriver.Get<TextBox>(f, "txtNewName").Text = "x/y.txt";
                    UiDriver.ClickLater(f, "btnOK");
                });
                d.AnswerMessage();
                d.Answer<FrmEdit>(f =>
                {
                    UiDriver.Get<TextBox>(f, "txtNewName").Text = "x.txt";
                    UiDriver.ClickLater(f, "btnOK");
                });
                // Row 1 is b.txt, so the dialog must show b.txt and its full path, and only that
                // row's preview changes while a.txt keeps its name.
                DoubleClickRow(d, 1);
                Assert.Equal("b.txt|" + Path.Combine(dir, "b.txt"), shown);
                Assert.Single(d.Messages);
                Assert.Equal(new[] { "a.txt", "x.txt" }, d.Preview());
            }, "a.txt", "b.txt");
        }

        [Fact]
        public void ImportNamesFromAFileAndRefuseTheWrongCount()
        {
            UiDriver.RunWithFiles((d, dir) =>
            {
                d.Answer<FrmImport>(f =>
                {
                    // One name for two files is refused; the message must state both counts, 1 and
                    // 2, and the cancel that follows leaves the preview unchanged.
                    UiDriver.Get<TextBox>(f, "txtNames").Text = "only.txt";
                    UiDriver.ClickLater(f, "btnOK");
                });
                d.AnswerMessage();
                d.Answer<FrmImport>(f => UiDriver.ClickLater(f, "btnCancel"));
                d.Click("btnImport");
                Assert.Contains("1", d.Messages.Single());
                Assert.Contains("2", d.Messages.Single());
                Assert.Equal(new[] { "a.txt", "b.txt" }, d.Preview());

                string names = Path.Combine(dir, "names.txt");
                // Written as UTF-8 with a preamble and a blank line between the names; the
                // expected preview shows that neither the blank line nor the preamble becomes a
                // name, and the two remaining lines match the two files.
                File.WriteAllText(names, "甲.txt\r\n\r\n乙.txt\r\n", Encoding.UTF8);
                // The answers follow the expected order: the Open button, then the file dialog
                // given names.txt, then OK.
                d.Answer<FrmImport>(f => UiDriver.ClickLater(f, "btnOpen"));
                d.AnswerFileDialog(names);
                d.Answer<FrmImport>(f => UiDriver.ClickLater(f, "btnOK"));
                d.Click("btnImport");
                Assert.Equal(new[] { "甲.txt", "乙.txt" }, d.Preview());
            }, "a.txt", "b.txt");
        }

        [Fact]
        public void FilterKeepsTheCheckedExtensionsAndRefusesNone()
        {
            UiDriver.RunWithFiles((d, dir) =>
            {
                d.Answer<FrmFilter>(f =>
                {
                    // Each extension is offered once, in the order first seen: a.txt, b.jpg, c.txt
                    // give .txt then .jpg.
                    var list = UiDriver.Get<CheckedListBox>(f, "clbExtentions");
                    Assert.Equal(new[] { ".txt", ".jpg" }, list.Items.Cast<string>().ToArray());
                    // Unchecking both leaves nothing to keep, which draws the single message.
                    list.SetItemChecked(0, false);
                    list.SetItemChecked(1, false);
                    UiDriver.ClickLater(f, "btnOK");
                });
                d.AnswerMessage();
                d.Answer<FrmFilter>(f =>
                {
                    // Keeping only .txt removes b.jpg from the rows themselves, so Names is
                    // checked rather than Preview.
                    UiDriver.Get<CheckedListBox>(f, "clbExtentions").SetItemChecked(0, true);
                    UiDriver.ClickLater(f, "btnOK");
                });
                d.Click("btnFilter");
                Assert.Single(d.Messages);
                Assert.Equal(new[] { "a.txt", "c.txt" }, d.Names());
            }, "a.txt", "b.jpg", "c.txt");
        }

        [Fact]
        public void SearchAddsMatchingFilesOnceAndRefusesAMissingFolder()
        {
            // A separate folder is searched for the keyword REPORT in capitals with subfolders on.
            // Report1.doc and sub/my-report2.doc are expected to be added, other.txt has no match,
            // and the dot-prefixed .report3.doc is not added.
            string found = UiDriver.MakeFiles("Report1.doc", Path.Combine("sub", "my-report2.doc"), "other.txt", ".report3.doc");
            UiDriver.RunWithFiles((d, dir) =>
            {
                // The search window is still open after Click returns, so the test finds it among
                // the open forms and drives it directly.
                d.Click("btnSearch");
                FrmSearch search = Application.OpenForms.OfType<FrmSearch>().Single();
                UiDriver.Get<TextBox>(search, "txtFolder").Text = found;
                UiDriver.Get<TextBox>(search, "txtKeyword").Text = "REPORT";
                UiDriver.Get<CheckBox>(search, "chbSubFolders").Checked = true;
                UiDriver.Get<Button>(search, "btnSearch").PerformClick();
                // Ordinal order puts the capital R first: Report1.doc, a.txt, my-report2.doc. The
                // status label then reads 3.
                Assert.Equal(new[] { "Report1.doc", "a.txt", "my-report2.doc" }, d.Names().OrderBy(n => n, StringComparer.Ordinal).ToArray());
                Assert.Equal("3 个对象", d.Field<ToolStripStatusLabel>("labelMsg").Text);

                // Searching the same folder again must add nothing, which the status label reports
                // as 0 and the row count confirms.
                UiDriver.Get<Button>(search, "btnSearch").PerformClick();
                Assert.Equal(3, d.Names().Length);
                Assert.Equal("添加了 0 个文件", UiDriver.Get<Label>(search, "labelStatus").Text);

                // Clicking the toolbar button again must reuse the window that is already open
                // rather than create a second one.
                d.Click("btnSearch");
                Assert.Same(search, Application.OpenForms.OfType<FrmSearch>().Single());
                // A folder that does not exist gives exactly the one message checked below.
                UiDriver.Get<TextBox>(search, "txtFolder").Text = Path.Combine(found, "missing");
                d.AnswerMessage();
                UiDriver.Get<Button>(search, "btnSearch").PerformClick();
                Assert.Equal("文件夹不存在。", d.Messages.Single());
            }, "a.txt");
        }

        [Fact]
        public void ExchangeRunsTheChosenType()
        {
            UiDriver.RunWithFiles((d, dir) =>
            {
                d.Answer<FrmExchange>(f =>
                {
                    // With the number-and-letter type, 第3集abc12 has its trailing letters and
                    // digits swapped to 第3集12abc, while 12abc.mp4, already digits before letters,
                    // stays as it is.
                    UiDriver.Get<RadioButton>(f, "rbtnNumAndLeter").Checked = true;
                    UiDriver.ClickLater(f, "btnOK");
                });
                d.Click("mEdit_Exchange");
                Assert.Equal(new[] { "第3集12abc.mp4", "12abc.mp4" }, d.Preview());
            }, "第3集abc12.mp4", "12abc.mp4");
        }

        [Fact]
        public void OpenSearchWindowAddsToTheSortedList()
        {
            string found = UiDriver.MakeFiles("report.doc");
            UiDriver.RunWithFiles((d, dir) =>
            {
                d.Click("btnSearch");
                FrmSearch search = Application.OpenForms.OfType<FrmSearch>().Single();
                // Sorting by the first column while the search window is open checks that files
                // found afterwards are still added and counted when a sort is in place.
                typeof(ListView).GetMethod("OnColumnClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(d.List, new object[] { new ColumnClickEventArgs(0) });
                UiDriver.Get<TextBox>(search, "txtFolder").Text = found;
                UiDriver.Get<TextBox>(search, "txtKeyword").Text = "report";
                UiDriver.Get<Button>(search, "btnSearch").PerformClick();
                Assert.Equal(3, d.Names().Length);
                Assert.Equal("3 个对象", d.Field<ToolStripStatusLabel>("labelMsg").Text);
            }, "a.txt", "b.txt");
        }

        [Fact]
        public void BatchCustomAppliesTheRulesInOrderAndRefusesAnEmptyGrid()
        {
            UiDriver.RunWithFiles((d, dir) =>
            {
                // OK on an empty grid is refused with one message; the second answer fills in the
                // rules.
                d.Answer<FrmBatchCustom>(f => UiDriver.ClickLater(f, "btnOK"));
                d.AnswerMessage();
                d.Answer<FrmBatchCustom>(f =>
                {
                    var grid = UiDriver.Get<DataGridView>(f, "dgvRules");
                    // Rules run top to bottom on the name without its extension: abc becomes bbc
                    // and then c, and xabc becomes xbbc and then xc. The row with an empty find
                    // text adds no z anywhere, and the ab extension of abc.ab is left alone.
                    grid.Rows.Add("a", "b");
                    grid.Rows.Add("b", "");
                    grid.Rows.Add("", "z");
                    UiDriver.ClickLater(f, "btnOK");
                });
                d.Click("mEdit_BatchCustom");
                Assert.Single(d.Messages);
                Assert.Equal(new[] { "c.ab", "xc.txt" }, d.Preview());
            }, "abc.ab", "xabc.txt");
        }

        [Fact]
        public void OpenFolderStartsExplorerWithTheSelectedPath()
        {
            // With no names, MakeFiles gives an empty folder that serves as a directory on PATH.
            string bin = UiDriver.MakeFiles();
            string output = Path.Combine(bin, "args.txt");
            string script = Path.Combine(bin, "explorer.exe");
            // A shell script named explorer.exe that writes all its arguments to args.txt, so the
            // test can read how the program started it.
            File.WriteAllText(script, "#!/bin/sh\necho \"$*\" > '" + output + "'\n");
            // Made executable and waited for before PATH changes and the test starts.
            System.Diagnostics.Process.Start("chmod", "+x '" + script + "'").WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            // Putting the folder first on PATH makes a process started by the name explorer.exe
            // resolve to the script.
            Environment.SetEnvironmentVariable("PATH", bin + Path.PathSeparator + path);
            try
            {
                UiDriver.RunWithFiles((d, dir) =>
                {
                    d.List.SelectedIndices.Add(1);
                    d.Click("cMenuOpenFolder");
                    // The process runs apart from the test, so the test polls for the output file
                    // up to 100 times at 50 ms, five seconds in all.
                    for (int i = 0; i < 100 && !File.Exists(output); i++)
                    {
                        Thread.Sleep(50);
                    }
                    // Row 1 was selected, so the expected argument is /select, followed by the
                    // full path of b.txt.
                    Assert.Equal("/select," + Path.Combine(dir, "b.txt"), File.ReadAllText(output).Trim());
                }, "a.txt", "b.txt");
            }
            finally
            {
                // PATH is restored even when the test fails, so later tests do not start the
                // script.
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }
    }
}
