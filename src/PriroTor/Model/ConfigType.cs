/*
 * Selects which settings record a save refers to; FrmReplace passes ReplaceInfo.
 */
namespace PriroTor.Model
{
    public enum ConfigType
    {
        SearchInfo,
        DeleteInfo,
        DelInfo,
        ExtentionInfo,
        FileNameCaseInfo,
        FixsInfo,
        FolderNameCaseInfo,
        InsertInfo,
        NumInfo,
        RandomInfo,
        ReplaceInfo
    }
}
