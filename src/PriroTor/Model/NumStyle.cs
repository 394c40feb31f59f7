/*
 * Puts a number before or after the new or old name, or Custom.
 */
namespace PriroTor.Model
{
    public enum NumStyle
    {
        NewNameAndNum,
        NumAndNewName,
        NumAndOldName,
        OldNameAndNum,
        Custom
    }
}
