/*
 * Static helpers for a WinForms tool: escaping text bound for SQL, checking paths and file names,
 * padding index numbers, hashing files with MD5, and reading integers from text boxes. TryGetInt
 * uses GetIntFromTextBox to parse, and ShowWarning to report a refused value and put the focus
 * back on the box. GetFileMd5 opens the file and hands the stream to GetMd5.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace PriroTor.Utils {
	public class CommonUtils {

		private CommonUtils() {

		}



		public static string SqlReplace(string strSql) {
			if (string.IsNullOrEmpty(strSql)) {
				return "";
			}

			// Each listed character is wrapped in brackets and a single quote is doubled; "#-&" is
			// a range covering #, $, % and &. Example: "a'b%" becomes "a''b[%]".
			strSql = Regex.Replace(strSql, @"[\[\+\\\|\(\)\^\*\""\]'%~#-&]", p => {
				if (p.Value == "'") {
					return "''";
				}
				else {
					return "[" + p.Value + "]";
				}
			});

			return strSql;
		}



		public static bool IsDirectory(string filepath) {
			FileInfo fI = new FileInfo(filepath);
			if ((fI.Attributes & FileAttributes.Directory) != 0) {
				return true;
			}
			else {
				return false;
			}
		}



		public static string GetExtension(string text) {
			string extension = text.Trim();
			if (string.IsNullOrEmpty(extension)) {
				return "";
			}
			else {
				// Adds the leading dot when missing: " txt " gives ".txt", while ".txt" is kept as
				// is.
				if (!extension.StartsWith(".")) {
					return "." + extension;
				}
				else {
					return extension;
				}
			}
		}

		public static string ReverseString(string text) {
			char[] chars = text.ToCharArray();
			StringBuilder sb = new StringBuilder();
			for (int i = chars.Length - 1; i > -1; i--) {
				sb.Append(chars[i]);
			}
			return sb.ToString();
		}



		public static string FormatIndex(int index,int? bits,string addition) {
			string h = index.ToString();
			if (bits.HasValue) {
				int i = 1;
				// Prepends addition once per missing digit, counting a minus sign as a digit:
				// index 7, bits 3, "0" gives "007". An index already as long as bits is returned
				// unchanged.
				while (i <= bits.Value - index.ToString().Length) {
					h = addition + h;
					i++;
				}
			}
			return h;
		}


		public static bool IsValidPath(string path) {
			StringBuilder sb = new StringBuilder(path);
			foreach (char ch in Path.GetInvalidPathChars()) {
				sb.Replace(ch.ToString(), string.Empty);
			}
			// Each removed invalid character shortens the text, and Trim also drops leading or
			// trailing white space, so " a" is refused as well.
			if (path.Length == sb.ToString().Trim().Length) {
				return true;
			}
			else {
				return false;
			}

		}

		public static bool IsValidFileName(string fileName) {
			StringBuilder sb = new StringBuilder(fileName);
			foreach (char ch in Path.GetInvalidFileNameChars()) {
				sb.Replace(ch.ToString(), string.Empty);
			}
			if( fileName.Length == sb.ToString().Trim().Length) {
				return true;
			}
			else {
				return false;
			}
		}

		/// <summary>
		/// The MD5 of the stream's bytes as 32 lower-case hex digits.
		/// </summary>
		public static string GetMd5(Stream stream) {
			using (MD5 md5 = MD5.Create()) {
				return BitConverter.ToString(md5.ComputeHash(stream)).Replace("-", "").ToLower();
			}
		}

		public static string GetFileMd5(string path) {
			using (FileStream stream = File.OpenRead(path)) {
				return GetMd5(stream);
			}
		}

		/// <summary>
		/// Shows a dialog's warning with the title "提示" and gives the field the focus.
		/// </summary>
		public static void ShowWarning(Control control, string message) {
			MessageBox.Show(message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			control.Focus();
		}

		/// <summary>
		/// Reads a whole number of at least min. Blank gives null and is refused only when
		/// required; a refused value is reported and false returned.
		/// </summary>
		public static bool TryGetInt(TextBox textBox, int min, bool required, string name, out int? value) {
			value = GetIntFromTextBox(textBox);
			// A blank optional box returns true with value null. A blank required box falls
			// through and is refused below, because value is null.
			if (textBox.Text.Trim() == "" && !required) {
				return true;
			}
			if (value == null || value.Value < min) {
				// With min at int.MinValue every parsed integer passes, so the message leaves out
				// the lower bound.
				ShowWarning(textBox, name + (min == int.MinValue ? "必须是整数。" : "必须是不小于 " + min + " 的整数。"));
				return false;
			}
			return true;
		}

		public static int? GetIntFromTextBox(TextBox textBox) {
			string text = textBox.Text.Trim();
			if (string.IsNullOrEmpty(text)) {
				return null;
			}
			int result = 0;
			// Out-of-range text such as "99999999999" fails to parse and yields null, like any
			// other non-number.
			bool b = int.TryParse(text, out result);
			if (b) {
				return int.Parse(text);
			}
			else {
				return null;
			}
		}
	}
}
