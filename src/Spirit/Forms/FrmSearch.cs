using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using PriroTor.Setting;

namespace Spirit.Forms
{
    public class FrmSearch : Form
    {
        public FrmSearch()
        {
        }
        public static FrmSearch CreateInstance(DataTable dataTable) { return new FrmSearch(); }
        public event System.Action ListChanged;
    }
}
