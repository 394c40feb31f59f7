using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using PriroTor.Setting;

namespace Spirit.Forms
{
    public class FrmFolderNameToFileName : Form
    {
        public FrmFolderNameToFileName(DataTable dataTable)
        {
        }

    }
}
