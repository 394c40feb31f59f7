using System.Windows.Forms;

namespace Spirit.Forms
{
    /// <summary>
    /// Window behind the hidden Tool menu item "文件分组 [复制]"; it has no content.
    /// </summary>
    public class FrmFileGroup_Copy : Form
    {
        public FrmFileGroup_Copy()
        {
            this.Text = "文件分组 [复制]";
        }
    }
}
