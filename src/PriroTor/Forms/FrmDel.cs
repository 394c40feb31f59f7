using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using PriroTor.Setting;

namespace PriroTor.Forms
{
    public class FrmDel : Form
    {
        public FrmDel()
        {
        }
        public DelInfo DelInfo { get; private set; }
    }
}
