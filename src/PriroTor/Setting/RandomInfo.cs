/*
 * Holds settings for random codes: a Minimun/Maximum range, five include switches, a Defined text,
 * a RandomStyle choice, and three further texts including Pattern. Each property reads and writes
 * one private field with no checks. The constructor assigns every one of the twelve fields, so a
 * fresh instance holds no null strings. The [Serializable] mark lets runtime formatters store
 * these fields directly.
 */
using System;
using System.Xml.Serialization;
using PriroTor.Model;

namespace PriroTor.Setting
{
    [Serializable()]
    public class RandomInfo
    {
        #region Data
        /// <summary>
        /// Both bounds are plain ints. Nothing in this class checks that Minimun is no greater than
        /// Maximum, so any pair set through the properties is kept as given.
        /// </summary>
        private int _Minimun;
        private int _Maximum;
        private bool _Number;
        private bool _Chinese;
        private bool _UpperCase;
        private bool _LowerCase;
        private bool _Custom;
        private string _Defined;
        private RandomStyle _NameStyle;
        private string _NewNameAndRandom;
        private string _RandomAndNewName;
        private string _Pattern;
        #endregion
        #region Methods
        public RandomInfo()
        {
            // 默认为10位随机码，
            this.Minimun = 10;
            // Setting Maximum equal to Minimun makes the default range a single length. Changing
            // one bound without the other can leave Minimun above Maximum.
            this.Maximum = 10;
            this.Number = true;//包含数字
            this.Chinese = true;//包含中文
            this.UpperCase = true;//包含大写
            this.LowerCase = true;//包含小写
            this.Custom = false;//包含自定义
            this.Defined = "";
            // NameStyle defaults to RandomStyle.Random, and the texts for the other layouts still
            // get starting values, so each can be read before it is set.
            this.NameStyle = RandomStyle.Random;
            this.NewNameAndRandom = "";
            this.RandomAndNewName = "";//随机码和新名称
            // Pattern is the only string given a non-empty default here; it is stored as is, with
            // no parsing in this class.
            this.Pattern = "<%><#>";//自定义规则
        }
        #endregion
        #region Property
        public int Minimun
        {
            get { return _Minimun; }
            set { _Minimun = value; }
        }

        public int Maximum
        {
            get { return _Maximum; }
            set { _Maximum = value; }
        }

        public bool UpperCase
        {
            get { return _UpperCase; }
            set { _UpperCase = value; }
        }

        public bool LowerCase
        {
            get { return _LowerCase; }
            set { _LowerCase = value; }
        }

        public bool Chinese
        {
            get { return _Chinese; }
            set { _Chinese = value; }
        }

        public bool Number
        {
            get { return _Number; }
            set { _Number = value; }
        }

        public bool Custom
        {
            get { return _Custom; }
            set { _Custom = value; }
        }


        public string Defined
        {
            get { return _Defined; }
            set { _Defined = value; }
        }

        public RandomStyle NameStyle
        {
            get { return _NameStyle; }
            set { _NameStyle = value; }
        }

        public string NewNameAndRandom
        {
            get { return _NewNameAndRandom; }
            set { _NewNameAndRandom = value; }
        }

        public string RandomAndNewName
        {
            get { return _RandomAndNewName; }
            set { _RandomAndNewName = value; }
        }

        public string Pattern
        {
            get { return _Pattern; }
            set { _Pattern = value; }
        }
        #endregion
    }
}
