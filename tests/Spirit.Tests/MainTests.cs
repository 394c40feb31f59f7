/*
 * Checks jobs FrmMain runs from its own toolbar and menus: loading a list file given at start-up,
 * quick number removal, case and random names, shuffling, the duplicate-name check, first-letter
 * case, restore, clearing, column sorting, and export and import. Most tests have
 * UiDriver.RunWithFiles create and load the named files, arrange the expected dialog or message
 * answers, click a named item, and then compare Names (the rows), Preview (the new names) or
 * States. Messages keeps every message shown in order, so tests that see several messages index
 * into it or skip the earlier ones.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Spirit.Forms;
using Xunit;

namespace Spirit.Tests
{
    /// <summary>The jobs FrmMain does itself or with FrmCase and FrmRandom.</summary>
    public class MainTests
    {
        [Fact]
        public void StartWithListFileLoadsPathsSkippingBlankLinesAndHiddenFiles()
        {
            // The list file mixes real paths with an empty line, a line of spaces and a
            // dot-prefixed file; only a.txt and b.txt are expected as rows, and the status label
            // counts 2.
            string dir = UiDriver.MakeFiles("a.txt", "b.txt", ".hidden.txt");
            string list = UiDriver.ListFile(Path.Combine(dir, "a.txt"), "", "  ", Path.Combine(dir, ".hidden.txt"), Path.Combine(dir, "b.txt"));
            UiDriver.Run(d =>
            {
                Assert.Equal(new[] { "a.txt", "b.txt" }, d.Names());
                Assert.Equal("2 个对象", d.Field<ToolStripStatusLabel>("labelMsg").Text);
            }, list);
        }

        [Fact]
        public void QuickDeleteNumbersKeepsExtension()
        {
            UiDriver.RunWithFiles((d, dir) =>
            {
                // Only digits in the name go: a1b2.mp3 becomes ab.mp3 and c33.txt becomes c.txt,
                // with the 3 of mp3 kept.
                d.Click("mEdit_QuickDel_Number");
                Assert.Equal(new[] { "ab.mp3", "c.txt" }, d.Preview());
            }, "a1b2.mp3", "c33.txt");
        }

        [Fact]
        public void CaseDialogChangesNameAndExtensionCase()
        {
            // Settings are cleared so that options saved by an earlier test do not preset the
            // dialog.
            UiDriver.ClearSettings();
            UiDriver.RunWithFiles((d, dir) =>
            {
                d.Answer<FrmCase>(f =>
                {
                    // Upper case for the name and lower case for the extension: abc.TXT gives
                    // ABC.txt and de f.Jpg gives DE F.jpg.
                    f.rbtnFUppercase.Checked = true;
                    f.rbtnELowercase.Checked = true;
                    UiDriver.ClickLater(f, "btnOK");
                });
                d.Click("btnCase");
                Assert.Equal(new[] { "ABC.txt", "DE F.jpg" }, d.Preview());
            }, "abc.TXT", "de f.Jpg");
        }

        [Fact]
        public void RandomNamesDifferAndKeepTheChosenLengthAndCharacters()
        {
            UiDriver.ClearSettings();
            UiDriver.RunWithFiles((d, dir) =>
            {
                d.Answer<FrmRandom>(f =>
                {
                    // Length 2 to 4 with digits only, so each preview must be 2 to 4 digits
                    // followed by .txt.
                    UiDriver.Get<TextBox>(f, "txtCount").Text = "2-4";
                    foreach (string name in new[] { "chbUpperCase", "chbLowerCase", "chbChinese", "chbCustom" })
                    {
                        UiDriver.Get<CheckBox>(f, name).Checked = false;
                    }
                    UiDriver.Get<CheckBox>(f, "chbNumber").Checked = true;
                    f.rRandom.Checked = true;
                    f.txtPattern.Text = "<#>[<%>]";
                    UiDriver.ClickLater(f, "btnOK");
                });
                d.Click("btnRandom");
                string[] preview = d.Preview();
                Assert.All(preview, p => Assert.Matches("^[0-9]{2,4}\\.txt$", p));
                // Four files must get four distinct names; the dialog is then reopened and
                // cancelled to show that the pattern text is kept for the next opening.
                Assert.Equal(preview.Length, preview.Distinct().Count());
                string pattern = null;
                d.Answer<FrmRandom>(f => { pattern = f.txtPattern.Text; UiDriver.ClickLater(f, "btnCancel"); });
                d.Click("btnRandom");
                Assert.Equal("<#>[<%>]", pattern);
            }, "a.TXT", "b.txt", "c.txt", "d.txt");
        }

        [Fact]
        public void RandomRefusesAnEmptyLength()
        {
            UiDriver.RunWithFiles((d, dir) =>
            {
                d.Answer<FrmRandom>(f =>
                {
                    UiDriver.Get<TextBox>(f, "txtCount").Text = "";
                    UiDriver.ClickLater(f, "btnOK");
                });
                // The empty length draws one message, and the cancel after it leaves each preview
                // equal to the file name.
                d.AnswerMessage();
                d.Answer<FrmRandom>(f => UiDriver.ClickLater(f, "btnCancel"));
                d.Click("btnRandom");
                Assert.Equal("文件名称字符长度范围不能为空", d.Messages.Single());
                Assert.Equal(new[] { "a.txt", "b.txt" }, d.Preview());
            }, "a.txt", "b.txt");
        }

        [Fact]
        public void CrazyShuffleKeepsTheRowsAndRefusesASingleFile()
        {
            UiDriver.RunWithFiles((d, dir) =>
            {
                d.Click("btnCrazy");
                // After the shuffle the rows are the same three files in some order, and each
                // row's preview still equals its own name.
                Assert.Equal(new[] { "a.txt", "b.txt", "c.txt" }, d.Names().OrderBy(n => n).ToArray());
                Assert.Equal(d.Names(), d.Preview());
                d.List.SelectedIndices.Add(0);
                d.List.SelectedIndices.Add(1);
                // Deleting rows asks for confirmation, answered Yes; two of the three rows go,
                // leaving one.
                d.AnswerMessage("Yes");
                d.Click("cMenuDelete");
                Assert.Single(d.Names());
                d.AnswerMessage();
                d.Click("btnCrazy");
                // With one row left the shuffle is refused; Last is used because the delete
                // confirmation was recorded earlier.
                Assert.Equal("文件数量至少两个时才能使用，请先继续添加文件。", d.Messages.Last());
            }, "a.txt", "b.txt", "c.txt");
        }

        [Fact]
        public void RestoreAndNamesCheckAndFirstLetterCase()
        {
            UiDriver.RunWithFiles((d, dir) =>
            {
                // Quick delete turns ab1, ab2 and C3 into ab, ab and C. The name check therefore
                // marks the first two rows as duplicates and reports a count of 2 in the message
                // answered just before.
                d.Click("mEdit_QuickDel_Number");
                d.AnswerMessage();
                d.Click("btnNamesCheck");
                Assert.Equal(new[] { "名称重复", "名称重复", "" }, d.States());
                Assert.Equal("文件名称重复数量为 2 个。", d.Messages.Single());
                // First-letter case works on the preview (Ab, Ab, C, then ab, ab, c); restore sets
                // each preview back to its row's name.
                d.Click("mEdit_FirstUpper");
                Assert.Equal(new[] { "Ab.txt", "Ab.txt", "C.txt" }, d.Preview());
                d.Click("mEdit_FirstLower");
                Assert.Equal(new[] { "ab.txt", "ab.txt", "c.txt" }, d.Preview());
                d.Click("btnRestore");
                Assert.Equal(d.Names(), d.Preview());
            }, "ab1.txt", "ab2.txt", "C3.txt");
        }

        [Fact]
        public void ClearEmptiesTheList()
        {
            UiDriver.RunWithFiles((d, dir) =>
            {
                d.Click("btnClear");
                Assert.Empty(d.Names());
                Assert.Equal("0 个对象", d.Field<ToolStripStatusLabel>("labelMsg").Text);
            }, "a.txt", "b.txt");
        }

        [Fact]
        public void ColumnClickSortsDescendingThenAscending()
        {
            UiDriver.RunWithFiles((d, dir) =>
            {
                MethodInfo onColumnClick = typeof(ListView).GetMethod("OnColumnClick", BindingFlags.Instance | BindingFlags.NonPublic);
                // Starting from b, a, c, the first click on column 0 sorts descending and the
                // second sorts ascending.
                onColumnClick.Invoke(d.List, new object[] { new ColumnClickEventArgs(0) });
                Assert.Equal(new[] { "c.txt", "b.txt", "a.txt" }, d.Names());
                onColumnClick.Invoke(d.List, new object[] { new ColumnClickEventArgs(0) });
                Assert.Equal(new[] { "a.txt", "b.txt", "c.txt" }, d.Names());
            }, "b.txt", "a.txt", "c.txt");
        }

        [Fact]
        public void ExportNamesWithoutExtensionToTheChosenFile()
        {
            UiDriver.RunWithFiles((d, dir) =>
            {
                string target = Path.Combine(dir, "names.txt");
                d.AnswerFileDialog(target);
                d.AnswerMessage();
                // Names go to the chosen file without extensions, one per line, with no line break
                // after the last. Newlines are normalised to CRLF before comparing.
                d.Click("btnNameWithoutExtension");
                Assert.Equal("导出成功", d.Messages.Single());
                Assert.Equal("a\r\nb", File.ReadAllText(target).Replace(Environment.NewLine, "\r\n"));
            }, "a.txt", "b.jpg");
        }

        [Fact]
        public void ExportedListImportsTheSameFiles()
        {
            UiDriver.RunWithFiles((d, dir) =>
            {
                string target = Path.Combine(dir, "files.jl");
                d.AnswerFileDialog(target);
                d.AnswerMessage();
                // Export, clear, then import the same file, and the rows come back in the same
                // order; no message answer is arranged for this import.
                d.Click("mFile_ExportList");
                d.Click("btnClear");
                d.AnswerFileDialog(target);
                d.Click("mFile_ImportList");
                Assert.Equal(new[] { "a.txt", "b.jpg" }, d.Names());

                string bad = Path.Combine(dir, "bad.jl");
                // A path whose file name is 300 characters long. Importing it draws one message,
                // the second overall after the export notice, and the rows stay as they were.
                File.WriteAllText(bad, Path.Combine(dir, new string('x', 300) + ".txt"));
                d.AnswerFileDialog(bad);
                d.AnswerMessage();
                d.Click("mFile_ImportList");
                Assert.Single(d.Messages.Skip(1));
                Assert.Equal(new[] { "a.txt", "b.jpg" }, d.Names());
            }, "a.txt", "b.jpg");
        }
    }
}
