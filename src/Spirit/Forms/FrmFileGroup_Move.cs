using System.Windows.Forms;

namespace Spirit.Forms
{
    /// <summary>
    /// Window behind the hidden Tool menu item "文件分组 [移动]"; it has no content.
    /// </summary>
    public class FrmFileGroup_Move : Form
    {
        public FrmFileGroup_Move()
        {
            this.Text = "文件分组 [移动]";
        }
    }
}
