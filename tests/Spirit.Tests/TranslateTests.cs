/*
 * Tests the main form's translate tool against a local Python script started as a child process;
 * the script's first output line ends with the address it listens on. Each test writes the URL, id
 * and key into the app config. It then runs a UiDriver scenario on new files and checks the
 * preview and state columns. Dispose kills the process and blanks the settings.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Spirit.Forms;
using Xunit;

namespace Spirit.Tests
{
    /// <summary>自动翻译 against stubs/baidu_translate_stub.py on a free loopback port.</summary>
    public class TranslateTests : IDisposable
    {
        private readonly Process _server;
        private readonly string _url;

        public TranslateTests()
        {
            string stub = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "..", "stubs", "baidu_translate_stub.py");
            var start = new ProcessStartInfo("python3", "\"" + Path.GetFullPath(stub) + "\" 0 testid testkey")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
            _server = Process.Start(start);
            string line = _server.StandardOutput.ReadLine();
            // Takes the text after the last space of that first line as host and port, so the
            // constructor blocks until the script prints it.
            _url = "http://" + line.Substring(line.LastIndexOf(' ') + 1) + "/api/trans/vip/translate";
        }

        public void Dispose()
        {
            _server.Kill();
            // Blanks the settings so a later test does not inherit this fixture's URL and key.
            setSettings("", "", "");
        }

        /// <summary>Writes the settings the program reads into the config file in use.</summary>
        private static void setSettings(string url, string appId, string key)
        {
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            foreach (var setting in new[] { Tuple.Create("BaiduTranslateUrl", url), Tuple.Create("BaiduAppId", appId), Tuple.Create("BaiduSecretKey", key) })
            {
                // Removed first so the key ends up holding only the new value.
                config.AppSettings.Settings.Remove(setting.Item1);
                config.AppSettings.Settings.Add(setting.Item1, setting.Item2);
            }
            config.Save(ConfigurationSaveMode.Modified);
        }

        private static void translate(UiDriver d)
        {
            // Queued before the click because the click opens the dialog modally and only returns
            // once the queued answer closes it.
            d.Answer<FrmTrans>(f =>
            {
                UiDriver.Get<ComboBox>(f, "cbTo").SelectedIndex = 1;
                // Posted rather than clicked directly, so the translation run happens outside the
                // driver's timer tick.
                UiDriver.ClickLater(f, "btnStart");
            });
            d.Click("mTool_Translate");
        }

        [Fact]
        public void TranslatesTheNamesAndKeepsTheExtensions()
        {
            setSettings(_url, "testid", "testkey");
            UiDriver.RunWithFiles((d, dir) =>
            {
                translate(d);
                Assert.Equal(new[] { "报告_en.txt", "my photo_en.jpg" }, d.Preview());
                Assert.Equal(new[] { "", "" }, d.States());
            }, "报告.txt", "my photo.jpg");
        }

        [Fact]
        public void AWrongKeyLeavesTheNamesWithTheErrorAndAnEmptyKeyIsRefused()
        {
            setSettings(_url, "testid", "");
            UiDriver.RunWithFiles((d, dir) =>
            {
                // Answers are consumed in order: Start is clicked, the refusal message is read and
                // dismissed, then the still-open dialog is closed.
                d.Answer<FrmTrans>(f => UiDriver.ClickLater(f, "btnStart"));
                d.AnswerMessage();
                d.Answer<FrmTrans>(f => UiDriver.Post(f, f.Close));
                d.Click("mTool_Translate");
                Assert.Contains("BaiduSecretKey", d.Messages.Single());

                setSettings(_url, "testid", "wrongkey");
                translate(d);
                // A rejected key leaves every name unchanged and puts the service's error text in
                // each row's state.
                Assert.Equal(new[] { "a.txt", "b.txt" }, d.Preview());
                Assert.Equal(new[] { "Invalid Sign", "Invalid Sign" }, d.States());
            }, "a.txt", "b.txt");
        }
    }
}
