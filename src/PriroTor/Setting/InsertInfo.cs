/*
 * Holds one set of insertion options as plain get/set properties over private fields: a flag
 * choosing the front side, two optional indexes and two text values. The constructor supplies
 * every default, and the [Serializable] mark lets runtime formatters store the private fields.
 */
using System;
using System.Xml.Serialization;

namespace PriroTor.Setting
{
    [Serializable()]
    public class InsertInfo
    {

        #region Data
        private bool _insertFromFront;
        /// <summary>
        /// These are nullable, so an unset index stays distinct from index 0. The setters accept
        /// any value, including negatives, without checks.
        /// </summary>
        private int? _indexFront;
        private int? _indexBack;
        private string _contentFront;
        private string _contentBack;
        #endregion

        #region Methods
        //构造函数
        public InsertInfo()
        {
            this.InsertFromFront = true;//自前插入
            // Both content strings start empty rather than null, so a fresh instance can be read
            // without a null check.
            this.ContentBack = "";
            this.ContentFront = "";
            this.IndexFront = null;//插入于头
            this.IndexBack = null;//插入于尾
        }

        #endregion
        #region Property

        public bool InsertFromFront
        {
            get { return _insertFromFront; }
            set { _insertFromFront = value; }
        }
        public int? IndexFront
        {
            get { return _indexFront; }
            set { _indexFront = value; }
        }

        public int? IndexBack
        {
            get { return _indexBack; }
            set { _indexBack = value; }
        }

        public string ContentFront
        {
            get { return _contentFront; }
            set { _contentFront = value; }
        }

        public string ContentBack
        {
            get { return _contentBack; }
            set { _contentBack = value; }
        }

        #endregion

    }
}
