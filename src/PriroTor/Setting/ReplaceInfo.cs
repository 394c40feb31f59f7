/*
 * Holds one find-and-replace setting: a search text, a replacement text and two flags, Case and
 * Regex, each a plain property over a private field. The [Serializable] mark lets runtime
 * formatters store those fields.
 */
using System;
using System.Xml.Serialization;

namespace PriroTor.Setting
{
    [Serializable()]
    public class ReplaceInfo
    {
        #region Data
        private string _Find;
        private string _Replace;
        private bool _Case;
        private bool _Regex;
        #endregion

        #region Methods
        public ReplaceInfo()
        {
            // Find and Replace start empty and both flags start off, so a new instance carries no
            // null values.
            this.Find = "";
            this.Replace = "";
            this.Case = false;
            this.Regex = false;
        }
        #endregion
        #region Property
        public string Find
        {
            get { return _Find; }
            set { _Find = value; }
        }

        public string Replace
        {
            get { return _Replace; }
            set { _Replace = value; }
        }

        public bool Case
        {
            get { return _Case; }
            set { _Case = value; }
        }

        public bool Regex
        {
            get { return _Regex; }
            set { _Regex = value; }
        }
        #endregion

    }
}
