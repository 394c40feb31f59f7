/*
 * Removes one chosen kind of character from the name part of each row's NewFileName and leaves the
 * extension as it was.
 */
using System;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;

namespace PriroTor.Utils {
	public class QuickDelete {

		public static void Delete(DataTable dataTable,DeleteType type) {
			
			string pattern = "";
			switch (type) {
				
				case DeleteType.Space:
					pattern = " ";
					break;
				case DeleteType.Number:
					pattern = "[0-9]";
					break;

				case DeleteType.Chinese:
					pattern = @"[\u4e00-\u9fa5]";
					break;

				case DeleteType.UpperCaseLetters:
					pattern = "[A-Z]";
					break;

				case DeleteType.LowerCaseLetters:
					pattern = "[a-z]";
					break;

				case DeleteType.AllLetters:
					pattern = "[a-zA-Z]";
					break;
			}

			foreach (DataRow row in dataTable.Rows) {
				string fileName = (string)row["NewFileName"];
				string title = Path.GetFileNameWithoutExtension(fileName) ;
				string extension = Path.GetExtension(fileName);
				// Only the text before the last dot is cleaned: with Number, "a1.b2.txt" becomes
				// "a.b.txt". A type not in the switch leaves the pattern empty, which changes
				// nothing.
				title = Regex.Replace(title, pattern, "");
				row["NewFileName"] = title + extension;
			}
		}
	}
}
