using System;

namespace PriroTor.Setting
{
    [Serializable()]
    public class ExtentionInfo
    {
        #region Data
        private bool _All;
        private string _NewAllExt;
        private string _OldExt;
        private string _NewExt;
        #endregion

        #region Methods
        public ExtentionInfo()
        {
            this.All = true;
            this.NewAllExt = "";
            this.OldExt = "";
            this.NewExt = "";
        }
        #endregion

        #region Property
        // Token: _All
        public bool All
        {
            get { return _All; }
            set { _All = value; }
        }

        // Token: _NewAllExt
        public string NewAllExt
        {
            get { return _NewAllExt; }
            set { _NewAllExt = value; }
        }

        // Token: _OldExt
        public string OldExt
        {
            get { return _OldExt; }
            set { _OldExt = value; }
        }

        // Token: _NewExt
        public string NewExt
        {
            get { return _NewExt; }
            set { _NewExt = value; }
        }
        #endregion
    }
}
