/*
 * Pairs of character classes, each pair also listed in reverse order.
 */
namespace PriroTor.Utils
{
    public enum ExchangeType
    {
        ChineseAndNum,
        NumAndChinese,
        ChineseAndLetter,
        LetterAndChinese,
        NumAndLeter,
        LeterAndNum
    }
}
