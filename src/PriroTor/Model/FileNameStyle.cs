/*
 * Four forms of a file name, with or without path and extension.
 */
namespace PriroTor.Model
{
    public enum FileNameStyle
    {
        NameWithExtension,
        NameWithoutExtension,
        PathAndNameWithExtension,
        PathAndNameWithoutExtension
    }
}
