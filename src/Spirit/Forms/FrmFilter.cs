using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using PriroTor.Setting;

namespace Spirit.Forms
{
    public class FrmFilter : Form
    {
        public FrmFilter(DataTable dataTable)
        {
        }
        public List<string> Extentions { get; private set; }
    }
}
