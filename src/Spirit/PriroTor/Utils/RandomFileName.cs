using System;
using System.Collections.Generic;
using System.Text;

namespace Spirit.PriroTor.Utils
{
    /// <summary>
    /// Draws random name text from the character sets the user enabled.
    /// </summary>
    public class RandomFileName
    {
        private const string LowerLetters = "abcdefghijklmnopqrstuvwxyz";
        private const string UpperLetters = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
        private const string Numbers = "0123456789";

        // One generator for every call, so names drawn in one loop differ.
        private static readonly Random random = new Random();

        private RandomFileName()
        {

        }

        /// <summary>
        /// The length is drawn from min..max and is at least 1, since a single value n is stored
        /// as 0..n. Chinese characters come from \u4e00-\u9fa5.
        /// </summary>
        public static string Random(int min, int max, bool lower, bool upper, bool number, bool chinese, bool custom, string defined)
        {
            // Each character first picks one of the enabled sets, then a character in it, so the
            // large Chinese range does not crowd out the others. Chinese is the set "" here.
            List<string> sets = new List<string>();
            if (lower)
            {
                sets.Add(LowerLetters);
            }
            if (upper)
            {
                sets.Add(UpperLetters);
            }
            if (number)
            {
                sets.Add(Numbers);
            }
            if (chinese)
            {
                sets.Add("");
            }
            if (custom && !string.IsNullOrEmpty(defined))
            {
                sets.Add(defined);
            }
            int length = random.Next(Math.Max(min, 1), Math.Max(max, 1) + 1);
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < length; i++)
            {
                string set = sets[random.Next(sets.Count)];
                sb.Append(set == "" ? (char)random.Next(0x4e00, 0x9fa5 + 1) : set[random.Next(set.Length)]);
            }
            return sb.ToString();
        }
    }
}
