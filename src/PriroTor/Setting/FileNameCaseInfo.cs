/*
 * Serializable settings record pairing a case style for the name with one for the extension, both
 * plain properties over fields.
 */
using System;
using PriroTor.Model;

namespace PriroTor.Setting
{
    [Serializable()]
    public class FileNameCaseInfo
    {
        #region Data
        private FileNameCaseStyle _NameCase;
        private ExtensionCaseStyle _ExtensionCase;
        #endregion

        #region Methods
        public FileNameCaseInfo()
        {
            // None is the last member of each enum, not the default value 0 (Uppercase), so it has
            // to be set here.
            this.NameCase = FileNameCaseStyle.None;
            this.ExtensionCase = ExtensionCaseStyle.None;
        }
        #endregion

        #region Property
        public FileNameCaseStyle NameCase
        {
            get { return _NameCase; }
            set { _NameCase = value; }
        }

        public ExtensionCaseStyle ExtensionCase
        {
            get { return _ExtensionCase; }
            set { _ExtensionCase = value; }
        }
        #endregion
    }
}
