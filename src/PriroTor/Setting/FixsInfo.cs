/*
 * Serializable settings record of a prefix and a suffix string; the constructor sets both to
 * empty, so a new instance holds no null in either.
 */
using System;

namespace PriroTor.Setting
{
    [Serializable()]
    public class FixsInfo
    {
        #region Data
        private string _Prefix;
        private string _Suffix;
        #endregion

        #region Methods
        public FixsInfo()
        {
            this.Prefix = "";
            this.Suffix = "";
        }
        #endregion

        #region Property
        public string Prefix
        {
            get { return _Prefix; }
            set { _Prefix = value; }
        }

        public string Suffix
        {
            get { return _Suffix; }
            set { _Suffix = value; }
        }
        #endregion
    }
}
