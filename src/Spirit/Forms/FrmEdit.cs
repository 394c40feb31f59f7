using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using PriroTor.Setting;

namespace Spirit.Forms
{
    public class FrmEdit : Form
    {
        public FrmEdit(string path, string oldName, string newName, string state)
        {
        }
        public string NewFileName { get; private set; }
    }
}
