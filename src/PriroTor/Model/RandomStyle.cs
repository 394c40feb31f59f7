/*
 * Random part alone, before or after the new or old name, or Pattern.
 */
namespace PriroTor.Model
{
    public enum RandomStyle
    {
        Random,
        NewNameAndRandom,
        RandomAndNewName,
        OldNameAndRandom,
        RandomAndOldName,
        Pattern
    }
}
