using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using PriroTor.Setting;

namespace PriroTor.Forms
{
    public class FrmExtention : Form
    {
        public FrmExtention()
        {
        }
        public RadioButton rbtnAll; public TextBox txtNewAllExt, txtOldExt, txtNewExt;
    }
}
