/*
 * Classes of characters, such as spaces, numbers or Chinese, to delete.
 */
namespace PriroTor.Utils
{
    public enum DeleteType
    {
        Space,
        Number,
        Chinese,
        UpperCaseLetters,
        LowerCaseLetters,
        AllLetters
    }
}
