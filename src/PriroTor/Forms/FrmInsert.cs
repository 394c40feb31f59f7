using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using PriroTor.Setting;

namespace PriroTor.Forms
{
    public class FrmInsert : Form
    {
        public FrmInsert()
        {
        }
        public InsertInfo InsertInfo { get; private set; }
    }
}
