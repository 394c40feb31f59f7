/*
 * Serializable settings record holding a text, a front flag, a front count, a back count and a
 * self flag, each a plain property over its own field. A new instance has an empty text, IsFront
 * true, both counts null and DelSelf false.
 */
using System;

namespace PriroTor.Setting
{
    [Serializable()]
    public class DelInfo
    {
        #region Data
        private string _Str;
        private bool _IsFront;
        /// <summary>
        /// Nullable, and unlike the numbers DeleteInfo starts with, these counts start as null, so
        /// readers must allow for no value.
        /// </summary>
        private int? _FrontCount;
        private int? _BackCount;
        private bool _DelSelf;
        #endregion

        #region Methods
        public DelInfo()
        {
            this.Str = "";
            this.IsFront = true;
            this.FrontCount = null;
            this.BackCount = null;
            this.DelSelf = false;
        }
        #endregion

        #region Property
        public string Str
        {
            get { return _Str; }
            set { _Str = value; }
        }

        public bool IsFront
        {
            get { return _IsFront; }
            set { _IsFront = value; }
        }

        public int? FrontCount
        {
            get { return _FrontCount; }
            set { _FrontCount = value; }
        }

        public int? BackCount
        {
            get { return _BackCount; }
            set { _BackCount = value; }
        }

        public bool DelSelf
        {
            get { return _DelSelf; }
            set { _DelSelf = value; }
        }
        #endregion
    }
}
