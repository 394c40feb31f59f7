/*
 * Serializable settings type that has no members at all.
 */
using System;

namespace PriroTor.Setting
{
    [Serializable()]
    public class FolderNameCaseInfo
    {
    }
}
