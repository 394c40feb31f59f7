using System;

namespace PriroTor.Setting
{
    [Serializable()]
    public class DelInfo
    {
        #region Data
        private string _Str;
        private bool _IsFront;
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
        // Token: _Str
        public string Str
        {
            get { return _Str; }
            set { _Str = value; }
        }

        // Token: _IsFront
        public bool IsFront
        {
            get { return _IsFront; }
            set { _IsFront = value; }
        }

        // Token: _FrontCount
        public int? FrontCount
        {
            get { return _FrontCount; }
            set { _FrontCount = value; }
        }

        // Token: _BackCount
        public int? BackCount
        {
            get { return _BackCount; }
            set { _BackCount = value; }
        }

        // Token: _DelSelf
        public bool DelSelf
        {
            get { return _DelSelf; }
            set { _DelSelf = value; }
        }
        #endregion
    }
}
