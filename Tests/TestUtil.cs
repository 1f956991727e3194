using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using VB3XFileExport;
using Xunit;

// Mono's X11 layer is not thread-safe: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VB3X.Tests
{
    /// <summary>
    /// Drives the program's forms as a user would: private handlers by reflection, and modal
    /// dialogs (message boxes included) answered from a timer that ticks inside their loop.
    /// </summary>
    internal static class TestUtil
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static object Call(object target, string name, params object[] args)
        {
            Type type = target as Type ?? target.GetType();
            MethodInfo method = type.GetMethods(Any).Single(m => m.Name == name && m.GetParameters().Length == args.Length
                && m.GetParameters().Zip(args, (p, a) => a == null || p.ParameterType.IsInstanceOfType(a)).All(ok => ok));
            try
            {
                return method.Invoke(target is Type ? null : target, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        public static T Get<T>(object target, string name)
        {
            Type type = target as Type ?? target.GetType();
            FieldInfo field = type.GetField(name, Any);
            return (T)field.GetValue(target is Type ? null : target);
        }

        /// <summary>
        /// Runs act on the first open form that match selects, once, from inside whatever modal
        /// loop is running then.
        /// </summary>
        public static void WhenShown(Func<Form, bool> match, Action<Form> act)
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && match(f));
                if (form != null)
                {
                    timer.Dispose();
                    act(form);
                }
            };
            timer.Start();
        }

        public static void WhenShown<T>(Action<T> act) where T : Form
        {
            WhenShown(f => f is T, f => act((T)f));
        }

        /// <summary>
        /// Answers the next message box and hands back its text through the returned holder.
        /// </summary>
        public static StrongBox<string> AnswerMessageBox(DialogResult answer)
        {
            var text = new StrongBox<string>();
            WhenShown(f => f.GetType().Name == "MessageBoxForm", f =>
            {
                text.Value = Get<string>(f, "msgbox_text");
                f.DialogResult = answer;
            });
            return text;
        }

        /// <summary>
        /// Pumps messages until done is true or the time runs out.
        /// </summary>
        public static bool WaitFor(Func<bool> done, int seconds = 20)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            return done();
        }

        public static string NewFolder()
        {
            string path = Path.Combine(Path.GetTempPath(), "vb3x-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(path);
            return path;
        }

        public static string ConfigFile => Get<string>(typeof(Config), "FILENAME");

        /// <summary>
        /// The main window shown with no encoders and a fresh output folder.
        /// </summary>
        public static FormMain2 NewMainForm()
        {
            File.Delete(ConfigFile);
            // Mono's Upgrade() in FormMain2_Load drops unsaved settings, this folder among them.
            VB3XFileExport.Properties.Settings.Default.UpgradeSettings = false;
            VB3XFileExport.Properties.Settings.Default.DownloadFolder = NewFolder();
            var form = new FormMain2();
            form.Show();
            Application.DoEvents();
            return form;
        }
    }
}
