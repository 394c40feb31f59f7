using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using PriroTor.Setting;

namespace PriroTor.Forms
{
    public class FrmReplace : Form
    {
        public FrmReplace()
        {
        }
        public ReplaceInfo ReplaceInfo { get; private set; }
    }
}
