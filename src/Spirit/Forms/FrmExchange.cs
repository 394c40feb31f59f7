using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using PriroTor.Setting;

namespace Spirit.Forms
{
    public class FrmExchange : Form
    {
        public FrmExchange(DataTable dataTable)
        {
        }

    }
}
