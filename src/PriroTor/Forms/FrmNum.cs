using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using PriroTor.Setting;

namespace PriroTor.Forms
{
    public class FrmNum : Form
    {
        public FrmNum()
        {
        }
        public NumInfo NumInfo { get; private set; }
    }
}
