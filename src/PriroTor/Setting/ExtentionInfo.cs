/*
 * Serializable settings record for extensions: a flag All with one new extension for it, plus an
 * old and a new extension as a pair. A new instance has All true and all three texts empty rather
 * than null.
 */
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
        public bool All
        {
            get { return _All; }
            set { _All = value; }
        }

        public string NewAllExt
        {
            get { return _NewAllExt; }
            set { _NewAllExt = value; }
        }

        public string OldExt
        {
            get { return _OldExt; }
            set { _OldExt = value; }
        }

        public string NewExt
        {
            get { return _NewExt; }
            set { _NewExt = value; }
        }
        #endregion
    }
}
