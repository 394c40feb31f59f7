/*
 * Runs each rename dialog through its toolbar button or menu item and checks the previewed names.
 * Ok, Set and Check fill a dialog by control name before OK is pressed. refuse adds a message
 * answer and a cancel for input the dialog turns down. Where a test runs two dialogs, the second
 * works on the first one's preview, so the expected names show both steps.
 */
using System;
using System.Windows.Forms;
using PriroTor.Forms;
using Xunit;

namespace Spirit.Tests
{
    /// <summary>The seven rename dialogs, each through its toolbar button or menu item.</summary>
    public class RenameDialogTests
    {
        public RenameDialogTests()
        {
            // xUnit creates an instance for each test, so each test starts with no saved dialog
            // settings; the Replace test relies on settings carrying over between openings.
            UiDriver.ClearSettings();
        }

        /// <summary>Fills the dialog when it opens, then presses OK.</summary>
        private static void Ok<T>(UiDriver d, Action<T> fill) where T : Form
        {
            d.Answer<T>(f =>
            {
                fill(f);
                UiDriver.ClickLater(f, "btnOK");
            });
        }

        private static void Set(Form form, string name, string text)
        {
            UiDriver.Get<TextBox>(form, name).Text = text;
        }

        private static void Check(Form form, string name)
        {
            // Only radio buttons and check boxes are expected here; any other control fails the
            // cast below.
            var control = UiDriver.Get<Control>(form, name);
            if (control is RadioButton)
            {
                ((RadioButton)control).Checked = true;
            }
            else
            {
                ((CheckBox)control).Checked = true;
            }
        }

        [Fact]
        public void ReplaceChangesThePreviewAndTheNextOpeningShowsTheSavedSettings()
        {
            UiDriver.RunWithFiles((d, dir) =>
            {
                // Replaces every _ with -, so c_d_e becomes c-d-e.
                Ok<FrmReplace>(d, f => { Set(f, "txtFind", "_"); Set(f, "txtReplace", "-"); });
                d.Click("btnReplace");
                Assert.Equal(new[] { "a-b.txt", "c-d-e.txt" }, d.Preview());
                string shown = null;
                // Reopening and cancelling shows that the dialog recalls the last find and replace
                // texts.
                d.Answer<FrmReplace>(f =>
                {
                    shown = UiDriver.Get<TextBox>(f, "txtFind").Text + "|" + UiDriver.Get<TextBox>(f, "txtReplace").Text;
                    UiDriver.ClickLater(f, "btnCancel");
                });
                d.Click("btnReplace");
                Assert.Equal("_|-", shown);
            }, "a_b.txt", "c_d_e.txt");
        }

        [Fact]
        public void ReplaceWithRegexIgnoresCaseUnlessAsked()
        {
            UiDriver.RunWithFiles((d, dir) =>
            {
                // The regex [0-9]+ turns a12A into a#A and b3 into b#. A plain, case-sensitive
                // a-to-x replace then changes only the lower-case a, so A stays.
                Ok<FrmReplace>(d, f => { Set(f, "txtFind", "[0-9]+"); Set(f, "txtReplace", "#"); Check(f, "chbRegex"); });
                d.Click("btnReplace");
                Ok<FrmReplace>(d, f => { Set(f, "txtFind", "a"); Set(f, "txtReplace", "x"); ((CheckBox)UiDriver.Get<Control>(f, "chbRegex")).Checked = false; Check(f, "chbCase"); });
                d.Click("btnReplace");
                Assert.Equal(new[] { "x#A.txt", "b#.txt" }, d.Preview());
            }, "a12A.txt", "b3.txt");
        }

        [Fact]
        public void InsertAtTheFrontAndFromTheBack()
        {
            UiDriver.RunWithFiles((d, dir) =>
            {
                // Front index 1 puts X after the first character, and an empty back index puts Z
                // at the end of the name before the extension: abc gives aXbc and then aXbcZ.
                Ok<FrmInsert>(d, f => { Set(f, "txtIndexFront", "1"); Set(f, "txtContentFront", "X"); });
                d.Click("btnInsert");
                Ok<FrmInsert>(d, f => { Check(f, "rbtnBack"); Set(f, "txtIndexBack", ""); Set(f, "txtContentBack", "Z"); });
                d.Click("btnInsert");
                Assert.Equal(new[] { "aXbcZ.txt", "dXeZ.jpg" }, d.Preview());
            }, "abc.txt", "de.jpg");
        }

        [Fact]
        public void DeleteFromTheBack()
        {
            UiDriver.RunWithFiles((d, dir) =>
            {
                // From the back, index 1 skips the last character and count 2 removes the two
                // before it: abcdef gives abcf and xyz gives z.
                Ok<FrmDelete>(d, f => { Check(f, "rbtnBack"); Set(f, "txtIndexBack", "1"); Set(f, "txtCountBack", "2"); });
                d.Click("btnDelete");
                Assert.Equal(new[] { "abcf.txt", "z.txt" }, d.Preview());
            }, "abcdef.txt", "xyz.txt");
        }

        [Fact]
        public void NumberWithCustomPatternAndPadding()
        {
            UiDriver.RunWithFiles((d, dir) =>
            {
                // The custom pattern is the old name, an underscore and the number; start 9, step
                // 2 and three digits give 009 and 011.
                Ok<FrmNum>(d, f =>
                {
                    Check(f, "rbtnCustom");
                    Set(f, "txtCustom", "<self>_<#>");
                    Set(f, "txtStart", "9");
                    Set(f, "txtIncrement", "2");
                    Set(f, "txtBits", "3");
                    Set(f, "txtAddition", "0");
                });
                d.Click("btnNum");
                Assert.Equal(new[] { "a_009.txt", "b_011.txt" }, d.Preview());
            }, "a.txt", "b.txt");
        }

        [Fact]
        public void SuffixIsAddedBeforeTheExtension()
        {
            UiDriver.RunWithFiles((d, dir) =>
            {
                Ok<FrmFixs>(d, f => { Check(f, "rbtnSuffix"); Set(f, "txtSuffix", "_x"); });
                d.Click("btnFixs");
                Assert.Equal(new[] { "a_x.txt", "b_x.jpg" }, d.Preview());
            }, "a.txt", "b.jpg");
        }

        [Fact]
        public void ExtensionChangesOnlyMatchingFilesOrAll()
        {
            UiDriver.RunWithFiles((d, dir) =>
            {
                // TXT matches the txt extension regardless of case, so only a.txt changes. All
                // extensions are then set to empty, leaving a and b with no dot.
                Ok<FrmExtention>(d, f => { Check(f, "rbtnOld"); Set(f, "txtOldExt", "TXT"); Set(f, "txtNewExt", "md"); });
                d.Click("btnExtension");
                Assert.Equal(new[] { "a.md", "b.jpg" }, d.Preview());
                Ok<FrmExtention>(d, f => { f.rbtnAll.Checked = true; f.txtNewAllExt.Text = ""; });
                d.Click("btnExtension");
                Assert.Equal(new[] { "a", "b" }, d.Preview());
            }, "a.txt", "b.jpg");
        }

        [Fact]
        public void DelRemovesEverythingAfterTheCharacterAndTheCharacter()
        {
            UiDriver.RunWithFiles((d, dir) =>
            {
                // With the character itself deleted and no back count given, everything from the
                // underscore on goes, so abc_123 gives abc; a name without _ stays as it is.
                Ok<FrmDel>(d, f => { Set(f, "txtStr", "_"); Check(f, "rbtnBack"); Set(f, "txtBackCount", ""); Check(f, "chbDelSelf"); });
                d.Click("mEdit_Del");
                Assert.Equal(new[] { "abc.txt", "nochange.txt" }, d.Preview());
            }, "abc_123.txt", "nochange.txt");
        }

        [Fact]
        public void EachDialogRefusesAMistakeStaysOpenAndLeavesTheList()
        {
            UiDriver.RunWithFiles((d, dir) =>
            {
                // Six refusals in a row: an unclosed regex group, a negative index, index 0 with
                // count 0, a start that is not an integer, an empty prefix and an empty character.
                // Each gives one message, the fourth from FrmNum, and none of them changes the
                // preview.
                refuse<FrmReplace>(d, "btnReplace", f => { Set(f, "txtFind", "("); Check(f, "chbRegex"); });
                refuse<FrmInsert>(d, "btnInsert", f => { Set(f, "txtIndexFront", "-1"); Set(f, "txtContentFront", "X"); });
                refuse<FrmDelete>(d, "btnDelete", f => { Set(f, "txtIndexFront", "0"); Set(f, "txtCountFront", "0"); });
                refuse<FrmNum>(d, "btnNum", f => Set(f, "txtStart", "abc"));
                refuse<FrmFixs>(d, "btnFixs", f => Set(f, "txtPrefix", ""));
                refuse<FrmDel>(d, "mEdit_Del", f => Set(f, "txtStr", ""));
                Assert.Equal(6, d.Messages.Count);
                Assert.Equal("起始编号必须是整数。", d.Messages[3]);
                Assert.Equal(new[] { "a_b.txt", "cd.txt" }, d.Preview());
            }, "a_b.txt", "cd.txt");
        }

        /// <summary>
        /// Arranges OK with the bad input, the answer to its message and a cancel, in that order,
        /// then clicks the item.
        /// </summary>
        private static void refuse<T>(UiDriver d, string item, Action<T> fill) where T : Form
        {
            Ok(d, fill);
            d.AnswerMessage();
            d.Answer<T>(f => UiDriver.ClickLater(f, "btnCancel"));
            d.Click(item);
        }
    }
}
