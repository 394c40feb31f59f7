using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using PriroTor.Setting;

namespace PriroTor.Forms
{
    public class FrmFixs : Form
    {
        public FrmFixs()
        {
        }
        public FixsInfo FixsInfo { get; private set; }
        public RadioButton rbtnPrefix;
    }
}
