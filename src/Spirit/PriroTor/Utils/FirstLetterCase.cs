/*
 * Rewrites each row's NewFileName in place. The name without extension gets the case of its first
 * character changed, and the extension is appended unchanged.
 */
using System.Data;
using System.IO;

namespace Spirit.PriroTor.Utils
{
    /// <summary>
    /// Changes the case of the first character of each preview name; the extension is kept.
    /// </summary>
    public class FirstLetterCase
    {
        /// <summary>
        /// The private constructor means the class is used only through its static methods.
        /// </summary>
        private FirstLetterCase()
        {

        }

        public static void Upper(DataTable dataTable)
        {
            change(dataTable, true);
        }

        public static void Lower(DataTable dataTable)
        {
            change(dataTable, false);
        }

        private static void change(DataTable dataTable, bool upper)
        {
            foreach (DataRow row in dataTable.Rows)
            {
                string fileName = (string)row["NewFileName"];
                string title = Path.GetFileNameWithoutExtension(fileName);
                string extension = Path.GetExtension(fileName);
                // A name such as ".txt" has an empty name part, so it is written back unchanged.
                if (title.Length > 0)
                {
                    string first = title.Substring(0, 1);
                    // ToUpper and ToLower use the current culture.
                    title = (upper ? first.ToUpper() : first.ToLower()) + title.Substring(1);
                }
                row["NewFileName"] = title + extension;
            }
        }
    }
}
