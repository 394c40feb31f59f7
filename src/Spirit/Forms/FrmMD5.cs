using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using PriroTor.Setting;

namespace Spirit.Forms
{
    public class FrmMD5 : Form
    {
        public FrmMD5()
        {
        }

    }
}
