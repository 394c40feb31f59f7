using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Spirit;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Spirit.Tests
{
    /// <summary>
    /// Drives FrmMain as a user does: one STA thread a scenario, items clicked with PerformClick,
    /// and a timer that answers the dialogs and message boxes the click opens, in order.
    /// </summary>
    public class UiDriver
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
        private readonly Queue<KeyValuePair<Func<Form, bool>, Action<Form>>> _answers = new Queue<KeyValuePair<Func<Form, bool>, Action<Form>>>();
        public readonly List<string> Messages = new List<string>();
        public FrmMain Main;

        /// <summary>Runs the scenario against a new FrmMain (with a list file name when given).</summary>
        public static void Run(Action<UiDriver> scenario, string listFile = null)
        {
            Exception error = null;
            var thread = new Thread(() =>
            {
                var driver = new UiDriver();
                var timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) => driver.tick();
                ThreadExceptionEventHandler onError = (s, e) => error = error ?? e.Exception;
                Application.ThreadException += onError;
                try
                {
                    driver.Main = listFile == null ? new FrmMain() : new FrmMain(listFile);
                    driver.Main.Show();
                    Application.DoEvents();
                    timer.Start();
                    scenario(driver);
                    if (error != null)
                    {
                        return;
                    }
                    Assert.True(driver._answers.Count == 0, driver._answers.Count + " expected window(s) never opened");
                }
                catch (Exception ex)
                {
                    error = error ?? ex;
                }
                finally
                {
                    Application.ThreadException -= onError;
                    timer.Stop();
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        form.Dispose();
                    }
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            Assert.True(thread.Join(TimeSpan.FromSeconds(60)), "scenario hung");
            if (error != null)
            {
                throw new Exception(error.Message, error);
            }
        }

        private void tick()
        {
            if (_answers.Count == 0)
            {
                return;
            }
            var answer = _answers.Peek();
            Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && answer.Key(f));
            if (form != null)
            {
                _answers.Dequeue();
                answer.Value(form);
            }
        }

        /// <summary>When a form of type T opens, fill runs on it (and posts its clicks).</summary>
        public void Answer<T>(Action<T> fill) where T : Form
        {
            _answers.Enqueue(new KeyValuePair<Func<Form, bool>, Action<Form>>(f => f is T, f => fill((T)f)));
        }

        /// <summary>When a message box opens, its text is kept in Messages and button is clicked.</summary>
        public void AnswerMessage(string button = "OK")
        {
            _answers.Enqueue(new KeyValuePair<Func<Form, bool>, Action<Form>>(
                f => f.GetType().Name == "MessageBoxForm",
                f =>
                {
                    Messages.Add((string)f.GetType().GetField("msgbox_text", Any).GetValue(f));
                    Post(f, ((Button[])f.GetType().GetField("buttons", Any).GetValue(f)).First(b => b != null && b.Text == button).PerformClick);
                }));
        }

        /// <summary>Answers a Save or Open file dialog with the given path.</summary>
        public void AnswerFileDialog(string path)
        {
            _answers.Enqueue(new KeyValuePair<Func<Form, bool>, Action<Form>>(
                f => f.GetType().Name == "DialogForm" && !(f.GetType().GetField("owner", Any).GetValue(f) is FolderBrowserDialog),
                f =>
                {
                    All<ComboBox>(f).Where(c => c.GetType() == typeof(ComboBox)).ElementAt(1).Text = path;
                    Post(f, All<Button>(f).First(b => b.Text == "Save" || b.Text == "Open").PerformClick);
                }));
        }

        /// <summary>Answers a folder dialog with the given folder.</summary>
        public void AnswerFolderDialog(string folder)
        {
            _answers.Enqueue(new KeyValuePair<Func<Form, bool>, Action<Form>>(
                f => f.GetType().Name == "DialogForm" && f.GetType().GetField("owner", Any).GetValue(f) is FolderBrowserDialog,
                f =>
                {
                    ((FolderBrowserDialog)f.GetType().GetField("owner", Any).GetValue(f)).SelectedPath = folder;
                    Post(f, All<Button>(f).First(b => b.Text == "OK").PerformClick);
                }));
        }

        public static IEnumerable<T> All<T>(Control parent) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                if (c is T)
                {
                    yield return (T)c;
                }
                foreach (T child in All<T>(c))
                {
                    yield return child;
                }
            }
        }

        /// <summary>The control of that name on the form.</summary>
        public static T Get<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        /// <summary>Clicks later, from the message loop, so a modal window it opens runs outside Tick.</summary>
        public static void Post(Control form, Action action)
        {
            form.BeginInvoke(action);
        }

        public static void ClickLater(Control form, string buttonName)
        {
            Post(form, Get<Button>(form, buttonName).PerformClick);
        }

        /// <summary>A private field of FrmMain, e.g. a menu item or the data table.</summary>
        public T Field<T>(string name)
        {
            return (T)typeof(FrmMain).GetField(name, Any).GetValue(Main);
        }

        /// <summary>Clicks a toolbar button or menu item of FrmMain by its field name.</summary>
        public void Click(string itemName)
        {
            Field<ToolStripItem>(itemName).PerformClick();
            Application.DoEvents();
        }

        public ListView List
        {
            get { return Field<ListView>("lvFiles"); }
        }

        /// <summary>The preview column as the list view shows it.</summary>
        public string[] Preview()
        {
            return column(1);
        }

        public string[] Names()
        {
            return column(0);
        }

        public string[] States()
        {
            return column(2);
        }

        private string[] column(int index)
        {
            return Enumerable.Range(0, List.VirtualListSize).Select(i => List.Items[i].SubItems[index].Text).ToArray();
        }

        /// <summary>Creates files in a new temporary folder and adds them through a list file.</summary>
        public static string MakeFiles(params string[] names)
        {
            string dir = Path.Combine(Path.GetTempPath(), "spirit-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            foreach (string name in names)
            {
                string path = Path.Combine(dir, name);
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.WriteAllText(path, name);
            }
            return dir;
        }

        /// <summary>Writes a list file of these paths into the program folder and returns its name.</summary>
        public static string ListFile(params string[] paths)
        {
            string name = "list-" + Guid.NewGuid().ToString("N") + ".jl";
            File.WriteAllLines(Path.Combine(Application.StartupPath, name), paths);
            return name;
        }

        /// <summary>Runs a scenario on FrmMain started with these files of a new folder.</summary>
        public static void RunWithFiles(Action<UiDriver, string> scenario, params string[] names)
        {
            string dir = MakeFiles(names);
            string list = ListFile(names.Select(n => Path.Combine(dir, n)).ToArray());
            try
            {
                Run(d => scenario(d, dir), list);
            }
            finally
            {
                File.Delete(Path.Combine(Application.StartupPath, list));
            }
        }

        /// <summary>Removes saved settings so each dialog starts from its defaults.</summary>
        public static void ClearSettings()
        {
            string path = Path.Combine(Application.StartupPath, "CfgFILES");
            if (Directory.Exists(path))
            {
                Directory.Delete(path, true);
            }
        }
    }
}
