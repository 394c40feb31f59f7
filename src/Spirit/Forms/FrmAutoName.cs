using System.Windows.Forms;

namespace Spirit.Forms
{
    /// <summary>
    /// Window behind the hidden Tool menu item "图片自动重命名"; it has no content.
    /// </summary>
    public class FrmAutoName : Form
    {
        public FrmAutoName()
        {
            this.Text = "图片自动重命名";
        }
    }
}
