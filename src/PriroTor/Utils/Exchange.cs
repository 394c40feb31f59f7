using System;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;

namespace PriroTor.Utils {
	public class Exchange {

		/// <summary>
		/// Puts the name part of NewFileName in the chosen order and keeps the extension: wherever a
		/// run of the second kind stands directly before a run of the first kind, the two are swapped.
		/// </summary>
		public static void Change(DataTable dataTable,ExchangeType type) {
			string pattern = "";
			switch (type) {

				case ExchangeType.ChineseAndNum:
					pattern = @"([0-9]+)([\u4e00-\u9fa5]+)";
					break;
				case ExchangeType.NumAndChinese:
					pattern = @"([\u4e00-\u9fa5]+)([0-9]+)";
					break;

				case ExchangeType.ChineseAndLetter:
					pattern = @"([a-zA-Z]+)([\u4e00-\u9fa5]+)";
					break;

				case ExchangeType.LetterAndChinese:
					pattern = @"([\u4e00-\u9fa5]+)([a-zA-Z]+)";
					break;

				case ExchangeType.NumAndLeter:
					pattern = @"([a-zA-Z]+)([0-9]+)";
					break;

				case ExchangeType.LeterAndNum:
					pattern = @"([0-9]+)([a-zA-Z]+)";
					break;
			}

			foreach (DataRow row in dataTable.Rows) {
				// NewFileName must hold a string, because a DBNull value makes this cast throw.
				string fileName = (string)row["NewFileName"];
				string title = Path.GetFileNameWithoutExtension(fileName);
				string extension = Path.GetExtension(fileName);
				title = Regex.Replace(title, pattern, "$2$1");
				row["NewFileName"] = title + extension;
			}
		}
	}
}
