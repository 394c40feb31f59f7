/*
 * Fetches a web page as text and uses it for an update check. NeedUpGrade reads a page of the form
 * version|url|message through getHtmlSource and compares that version with the running one.
 * getHtmlSource returns an empty string on any failure, and callers treat that as no data.
 */
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace PriroTor.Utils {
	public class HtmlHelper {
		#region 获取HTML源码
		/// <summary>
		/// 获取指定网站的HTML源码
		/// </summary>
		/// <param name="strUrl">网站地址</param>
		/// <returns>HTML源码</returns>
		private static string getHtmlSource(string strUrl) {
			string strReturn = "";
			try {
				HttpWebResponse myResponse = null;

				//增加http协议
				if (!Regex.IsMatch(strUrl, "^https?://", RegexOptions.IgnoreCase)) {
					strUrl = "http://" + strUrl;
				}
				HttpWebRequest myReq = System.Net.HttpWebRequest.Create(strUrl) as HttpWebRequest;
				myReq.Timeout = 5000;
				//意思是读取源代码的时候，60秒缓冲时间
				myReq.ReadWriteTimeout = 60000;
				//从302重新定向资源
				myReq.AllowAutoRedirect = true;
				myReq.UserAgent = "Mozilla/5.0 (Windows NT 6.1; WOW64; rv:55.0) Gecko/20100101 Firefox/55.0";
				myResponse = (HttpWebResponse)myReq.GetResponse();

				//不是HTML页面
				if (myResponse.ContentType.ToLower().IndexOf("text/html") == -1) {
					myResponse.Close();
				}
				else {
					using (Stream resStream = myResponse.GetResponseStream()) {
						List<byte> list = new List<byte>();
						int b = 0;
						while ((b = resStream.ReadByte()) != -1) {
							list.Add((byte)b);
						}
						byte[] myBlock = list.ToArray();
						// Bytes are decoded as GB2312, whatever charset the server declares.
						strReturn = System.Text.Encoding.GetEncoding("gb2312").GetString(myBlock, 0, myBlock.Length);
					}
				}
				return strReturn.Trim();
			}
			catch {
				return "";
			}
		}
		#endregion



		public static bool NeedUpGrade(SoftWare software,double curVersion, ref string upgradeUrl, ref string message) {


			string indexUrl = "http://updates.example/softs/file_upgrade.html";

			if (software == SoftWare.FolderSpirit) {
				indexUrl = "http://updates.example/softs/folder_upgrade.html";
			}
			try {
				string html = getHtmlSource(indexUrl);
				// Empty pieces are dropped, so "1.5||msg" splits into two parts and is rejected by
				// the length check.
				string[] results = html.Split(new string[] {"|" },System.StringSplitOptions.RemoveEmptyEntries);
				if(results.Length == 3) {
					// Invariant culture reads "1.5" the same way on any locale. A parse failure is
					// caught below before upgradeUrl and message are touched.
					double latestVersion = double.Parse( results[0].Trim(), System.Globalization.CultureInfo.InvariantCulture);
					 upgradeUrl= results[1].Trim();
					 message = results[2].Trim();
					// With curVersion 1.2, the page "1.5|u|m" returns true. The page "1.0|u|m"
					// returns false but still fills upgradeUrl and message.
					if(curVersion < latestVersion) {
						return true;
					}
					else {
						return false;
					}
				}
				else {
					return false;
				}
			}
			catch  {
				return false;
			}
		}




		public static string GetBaiduRandomTitle(string title) {

			string re = getHtmlSource(
				string.Format(
					"https://www.baidu.com/s?wd={0}&pn=10&oq={0}&tn=baiduhome_pg&ie=utf-8&usm=1&rsv_idx=2&rsv_pq=a92a8cc400007681&rsv_t=6e285Avr7x%2B%2BKaRbPakk7HP3TQh3NsO6VrytyEa4rHJSsXv67Z5yaLCn5kZUQOV1TQnu",
					title));
			return "";
		}



	}
}
