/*
 * Holds the folder, keyword and subfolder choice that FrmSearch restores and saves through
 * ConfigLord; it is marked Serializable.
 */
using System;

namespace Spirit.PriroTor.Setting
{
    [Serializable()]
    public class SearchInfo
    {
        #region Data
        private string _Folder;
        private string _Keyword;
        private bool _SubFolders;
        #endregion

        #region Methods
        public SearchInfo()
        {
            this.Folder = "";
            this.Keyword = "";
            // Until a search is saved, subfolders are included and both text fields start blank.
            this.SubFolders = true;
        }
        #endregion

        #region Property
        public string Folder
        {
            get { return _Folder; }
            set { _Folder = value; }
        }

        public string Keyword
        {
            get { return _Keyword; }
            set { _Keyword = value; }
        }

        public bool SubFolders
        {
            get { return _SubFolders; }
            set { _SubFolders = value; }
        }
        #endregion
    }
}
