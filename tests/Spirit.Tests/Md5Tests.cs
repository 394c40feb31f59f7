/*
 * Tests the Edit-menu batch MD5, which writes a path and digest for each row to a chosen file, and
 * the Tool-menu dialog for a single file. The test writes the file contents itself, so the
 * expected digests are the standard MD5 values of the text abc and of an empty file.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Spirit.Forms;
using Xunit;

namespace Spirit.Tests
{
    /// <summary>获取文件MD5 (Edit menu) and 文件MD5 (Tool menu).</summary>
    public class Md5Tests
    {
        [Fact]
        public void BatchMd5WritesOneLinePerFileAndNamesTheMissingOne()
        {
            UiDriver.RunWithFiles((d, dir) =>
            {
                // Contents are set after the rows are loaded and gone.txt is deleted, so the batch
                // meets one row whose file no longer exists.
                File.WriteAllText(Path.Combine(dir, "abc.txt"), "abc");
                File.WriteAllText(Path.Combine(dir, "empty.txt"), "");
                File.Delete(Path.Combine(dir, "gone.txt"));
                string target = Path.Combine(dir, "md5.txt");
                d.AnswerFileDialog(target);
                d.AnswerMessage();
                d.Click("mEdit_GetMd5");
                // Each line is the path, a tab and the lowercase hex digest, in row order. The
                // missing file gets no line and is named in the one message instead.
                Assert.Equal(new[]
                {
                    Path.Combine(dir, "abc.txt") + "\t900150983cd24fb0d6963f7d28e17f72",
                    Path.Combine(dir, "empty.txt") + "\td41d8cd98f00b204e9800998ecf8427e",
                }, File.ReadAllLines(target));
                Assert.Contains(Path.Combine(dir, "gone.txt"), d.Messages.Single());
            }, "abc.txt", "gone.txt", "empty.txt");
        }

        [Fact]
        public void Md5OfOneFileAndRefusalOfAMissingFile()
        {
            string dir = UiDriver.MakeFiles("abc.txt");
            File.WriteAllText(Path.Combine(dir, "abc.txt"), "abc");
            UiDriver.Run(d =>
            {
                string shown = null;
                d.Answer<FrmMD5>(f =>
                {
                    // First a path that does not exist, refused with a message, then the real
                    // file.
                    UiDriver.Get<TextBox>(f, "txtFile").Text = Path.Combine(dir, "missing.txt");
                    UiDriver.ClickLater(f, "btnCompute");
                });
                d.AnswerMessage();
                d.Answer<FrmMD5>(f =>
                {
                    UiDriver.Get<TextBox>(f, "txtFile").Text = Path.Combine(dir, "abc.txt");
                    // The compute click, the read of txtMd5 and Close run as one posted step, so
                    // the digest is read right after computing and the dialog is then closed by
                    // hand.
                    UiDriver.Post(f, () =>
                    {
                        UiDriver.Get<Button>(f, "btnCompute").PerformClick();
                        shown = UiDriver.Get<TextBox>(f, "txtMd5").Text;
                        f.Close();
                    });
                });
                d.Click("mTool_MD5File");
                Assert.Equal("文件不存在。", d.Messages.Single());
                Assert.Equal("900150983cd24fb0d6963f7d28e17f72", shown);
            });
        }
    }
}
