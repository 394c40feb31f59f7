using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using PriroTor.Setting;

namespace Spirit.Forms
{
    public class FrmMD5Batch : Form
    {
        public FrmMD5Batch(string fileName, DataTable dataTable)
        {
        }
        public string RtnVal { get; private set; }
    }
}
