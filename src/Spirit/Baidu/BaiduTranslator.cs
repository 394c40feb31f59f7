using PriroTor.Utils;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Net;
using System.Text;
using System.Web.Script.Serialization;

namespace Spirit.Baidu
{
    /// <summary>
    /// Client for Baidu's general text translation API. The address, appid and secret key are the
    /// appSettings BaiduTranslateUrl, BaiduAppId and BaiduSecretKey of the program's config file.
    /// </summary>
    public class BaiduTranslator
    {
        private static readonly Random random = new Random();

        public string Url { get; private set; }
        public string AppId { get; private set; }
        public string SecretKey { get; private set; }

        /// <summary>
        /// Reads the settings from the config file each time, so an edited key counts without a
        /// restart; missing ones are "".
        /// </summary>
        public BaiduTranslator()
        {
            KeyValueConfigurationCollection settings = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings;
            Url = getSetting(settings, "BaiduTranslateUrl");
            AppId = getSetting(settings, "BaiduAppId");
            SecretKey = getSetting(settings, "BaiduSecretKey");
        }

        private static string getSetting(KeyValueConfigurationCollection settings, string key)
        {
            KeyValueConfigurationElement element = settings[key];
            return element == null ? "" : element.Value;
        }

        /// <summary>
        /// One request per text; sign is the lower-case hex MD5 of appid + q + salt + key. An
        /// answer with error_code becomes an exception with its error_msg.
        /// </summary>
        public string Translate(string q, string from, string to)
        {
            string salt;
            lock (random)
            {
                salt = random.Next(10000, 100000).ToString();
            }
            string sign = CommonUtils.GetMd5(new MemoryStream(Encoding.UTF8.GetBytes(AppId + q + salt + SecretKey)));
            NameValueCollection values = new NameValueCollection();
            values.Add("q", q);
            values.Add("from", from);
            values.Add("to", to);
            values.Add("appid", AppId);
            values.Add("salt", salt);
            values.Add("sign", sign);
            string json;
            using (WebClient client = new WebClient())
            {
                client.Encoding = Encoding.UTF8;
                json = Encoding.UTF8.GetString(client.UploadValues(Url, values));
            }
            Dictionary<string, object> answer = new JavaScriptSerializer().Deserialize<Dictionary<string, object>>(json);
            if (answer.ContainsKey("error_code"))
            {
                throw new InvalidOperationException(Convert.ToString(answer["error_msg"]));
            }
            Dictionary<string, object> first = (Dictionary<string, object>)((ArrayList)answer["trans_result"])[0];
            return (string)first["dst"];
        }
    }
}
