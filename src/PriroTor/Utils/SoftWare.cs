/*
 * Enum whose two members are FileNameSpirit and FolderSpirit.
 */
namespace PriroTor.Utils
{
    public enum SoftWare
    {
        FileNameSpirit,
        FolderSpirit
    }
}
