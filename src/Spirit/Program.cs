using System;
using System.Windows.Forms;

namespace Spirit
{
    static class Program
    {
        /// <summary>
        /// An optional argument names a list file in the program folder whose paths are loaded.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            if (args.Length > 0)
            {
                Application.Run(new FrmMain(args[0]));
            }
            else
            {
                Application.Run(new FrmMain());
            }
        }
    }
}
