using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using PriroTor.Setting;

namespace Spirit.Forms
{
    public class FrmImport : Form
    {
        public FrmImport(int count)
        {
        }
        public string[] FileNames { get; private set; }
    }
}
