using System.IO;

namespace Spirit.Forms
{
    /// <summary>
    /// FrmBatchFolders' window, creating an empty file for each name instead of a folder.
    /// </summary>
    public class FrmBatchFiles : FrmBatchFolders
    {
        public FrmBatchFiles()
        {
            this.Name = "FrmBatchFiles";
            this.Text = "批量新建文件";
        }

        protected override void Create(string path)
        {
            File.Create(path).Close();
        }
    }
}
