/*
 * Serializable settings record of a front flag plus an index and a count for the front and for the
 * back, each a plain property over its field. A new instance chooses the front and starts both
 * sides at index 0 with count 1.
 */
using System;

namespace PriroTor.Setting
{
    [Serializable()]
    public class DeleteInfo
    {
        #region Data
        private bool _IsFront;
        /// <summary>
        /// Nullable, yet the constructor gives every side a number, so null only appears if
        /// assigned later.
        /// </summary>
        private int? _IndexFront;
        private int? _CountFront;
        private int? _IndexBack;
        private int? _CountBack;
        #endregion

        #region Methods
        public DeleteInfo()
        {
            this.IsFront = true;
            this.IndexFront = 0;
            this.CountFront = 1;
            this.IndexBack = 0;
            this.CountBack = 1;
        }
        #endregion

        #region Property
        public bool IsFront
        {
            get { return _IsFront; }
            set { _IsFront = value; }
        }

        public int? IndexFront
        {
            get { return _IndexFront; }
            set { _IndexFront = value; }
        }

        public int? CountFront
        {
            get { return _CountFront; }
            set { _CountFront = value; }
        }

        public int? IndexBack
        {
            get { return _IndexBack; }
            set { _IndexBack = value; }
        }

        public int? CountBack
        {
            get { return _CountBack; }
            set { _CountBack = value; }
        }
        #endregion
    }
}
