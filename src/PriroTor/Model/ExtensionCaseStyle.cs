/*
 * Case choice for extensions; FileNameCaseInfo starts its value at None.
 */
namespace PriroTor.Model
{
    public enum ExtensionCaseStyle
    {
        Uppercase,
        Lowercase,
        TitleCase,
        None
    }
}
