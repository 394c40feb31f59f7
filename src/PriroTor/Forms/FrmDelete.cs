using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using PriroTor.Setting;

namespace PriroTor.Forms
{
    public class FrmDelete : Form
    {
        public FrmDelete()
        {
        }
        public DeleteInfo DeleteInfo { get; private set; }
    }
}
