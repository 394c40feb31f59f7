using System.IO;
using System.Linq;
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
                d.Click("mEdit_QuickDel_Number");
                Assert.Equal(new[] { "ab.mp3", "c.txt" }, d.Preview());
            }, "a1b2.mp3", "c33.txt");
        }

        [Fact]
        public void CaseDialogChangesNameAndExtensionCase()
        {
            UiDriver.ClearSettings();
            UiDriver.RunWithFiles((d, dir) =>
            {
                d.Answer<FrmCase>(f =>
                {
                    f.rbtnFUppercase.Checked = true;
                    f.rbtnELowercase.Checked = true;
                    UiDriver.ClickLater(f, "btnOK");
                });
                d.Click("btnCase");
                Assert.Equal(new[] { "ABC.txt", "DE F.jpg" }, d.Preview());
            }, "abc.TXT", "de f.Jpg");
        }
    }
}
