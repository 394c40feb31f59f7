/*
 * Holds numbering options: a NumStyle choice, three text fields named after the styles, nullable
 * Start, Increment and Bits values, and an Addition text. Each property passes straight through to
 * one private field with no checks, and only the constructor supplies defaults. The [Serializable]
 * mark lets runtime formatters store those fields.
 */
using System;
using System.Xml.Serialization;
using PriroTor.Model;

namespace PriroTor.Setting
{
    [Serializable()]
    public class NumInfo
    {
        #region Data
        private NumStyle _Style;
        private string _NewNameAndNum;
        private string _NumAndNewName;
        private string _Custom;
        /// <summary>
        /// These are nullable, so an unset value is kept apart from 0. The setters take any value,
        /// including null or negatives.
        /// </summary>
        private int? _Start;
        private int? _Increment;
        private int? _Bits;
        private string _Addition;
        #endregion

        #region Methods
        public NumInfo()
        {
            // Start and Increment default to 1 each, and Bits stays null rather than 0.
            // NewNameAndNum, NumAndNewName and Custom are never assigned here, so they begin as
            // null. Addition, by contrast, starts empty.
            this.Style = NumStyle.NewNameAndNum ;
            this.Start = 1;
            this.Increment = 1;
            this.Bits = null;
            this.Addition = "";
        }
        #endregion
        #region Property
        public NumStyle Style
        {
            get { return _Style; }
            set { _Style = value; }
        }

        public string NewNameAndNum
        {
            get { return _NewNameAndNum; }
            set { _NewNameAndNum = value; }
        }

        public string NumAndNewName
        {
            get { return _NumAndNewName; }
            set { _NumAndNewName = value; }
        }

        public string Custom
        {
            get { return _Custom; }
            set { _Custom = value; }
        }

        public int? Start
        {
            get { return _Start; }
            set { _Start = value; }
        }

        public int? Increment
        {
            get { return _Increment; }
            set { _Increment = value; }
        }

        public int? Bits
        {
            get { return _Bits; }
            set { _Bits = value; }
        }

        public string Addition
        {
            get { return _Addition; }
            set { _Addition = value; }
        }
        #endregion

    }
}
