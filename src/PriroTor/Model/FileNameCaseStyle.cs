/*
 * Case choice for file names; FileNameCaseInfo starts its value at None.
 */
namespace PriroTor.Model
{
    public enum FileNameCaseStyle
    {
        Uppercase,
        Lowercase,
        TitleCase,
        None
    }
}
