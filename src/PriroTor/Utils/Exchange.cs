using System;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;

namespace PriroTor.Utils {
	public class Exchange {

		/// <summary>
		/// Strips pattern matches from the name part of NewFileName and keeps the extension. Any
		/// type not listed leaves the pattern empty, which removes nothing.
		/// </summary>
		public static void Change(DataTable dataTable,ExchangeType type) {
			string pattern = "";
			switch (type) {

				case ExchangeType.ChineseAndNum:
					pattern = " ";
					break;
				case ExchangeType.NumAndChinese:
					pattern = "[0-9]";//拿数字匹配
					break;

				case ExchangeType.ChineseAndLetter:
					pattern = "[一-龥]";
					break;

				case ExchangeType.LetterAndChinese:
					pattern = "[一-龥]";
					break;

				case ExchangeType.NumAndLeter:
					pattern = "[一-龥]";
					break;

				case ExchangeType.LeterAndNum:
					pattern = "[一-龥]";
					break;
			}

			foreach (DataRow row in dataTable.Rows) {
				// NewFileName must hold a string, because a DBNull value makes this cast throw.
				string fileName = (string)row["NewFileName"];
				string title = Path.GetFileNameWithoutExtension(fileName);
				string extension = Path.GetExtension(fileName);
				title = Regex.Replace(title, pattern, "");
				row["NewFileName"] = title + extension;
			}
		}
	}
}
