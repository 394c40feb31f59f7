using System.Windows.Forms;

namespace Spirit.Forms
{
    /// <summary>
    /// Window behind the hidden Tool menu item "文件夹倒数第二层生成文件"; it has no content.
    /// </summary>
    public class FrmFoldersAddFile : Form
    {
        public FrmFoldersAddFile()
        {
            this.Text = "文件夹倒数第二层生成文件";
        }
    }
}
