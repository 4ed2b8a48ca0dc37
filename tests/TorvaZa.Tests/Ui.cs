using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TorvaZa.Tests
{
    /// <summary>
    /// Drives Form_main as a user would: shows it, lets its timers run, and reaches the private
    /// members the tests check.
    /// </summary>
    internal static class Ui
    {
        static Ui()
        {
            // The program's file dialogs may start in the desktop folder, which a user's machine
            // has; Mono's file dialog stalls when it is missing.
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
        }

        public static Form_main Open()
        {
            var form = new Form_main();
            // A dialog that no test expects is answered after a while, so that it cannot hang the run.
            var unexpected = new Dialogs(5000);
            form.FormClosed += (sender, e) => unexpected.Dispose();
            form.Show();
            Pump(100);
            return form;
        }

        /// <summary>Runs the message loop, so the form's timers tick, until the time is up or the condition holds.</summary>
        public static bool Pump(int milliseconds, Func<bool> until = null)
        {
            var watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                if (until != null && until())
                    return true;
                System.Threading.Thread.Sleep(5);
            }
            return until == null || until();
        }

        public static T Get<T>(object target, string name)
        {
            var type = target.GetType();
            var field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            if (field != null)
                return (T)field.GetValue(target);
            return (T)type.GetProperty(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        public static void Set(object target, string name, object value)
        {
            target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
        }

        public static object Call(object target, string name, params object[] args)
        {
            return target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, args);
        }

        /// <summary>Raises a control's mouse and click events as the window system does.</summary>
        public static void Raise(Control control, string onEvent, EventArgs args)
        {
            typeof(Control).GetMethod(onEvent, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { args });
        }
    }

    /// <summary>
    /// Answers the modal dialogs that open while the message loop runs, the innermost first: notes
    /// each one (its form's type, and a message box's text), lets the test act on it, then presses its
    /// button with one of the answers' texts or OK, or closes it; again on each tick until it is gone.
    /// </summary>
    internal sealed class Dialogs : IDisposable
    {
        private readonly Timer _timer = new Timer { Interval = 50 };
        private readonly Dictionary<Form, DateTime> _noted = new Dictionary<Form, DateTime>();

        public Dialogs(Action<Form> onDialog = null, params string[] answers) : this(0, onDialog, answers)
        {
        }

        /// <param name="patience">How long a dialog stays open before this answers it.</param>
        public Dialogs(int patience, Action<Form> onDialog = null, params string[] answers)
        {
            _timer.Tick += (sender, e) =>
            {
                foreach (var gone in _noted.Keys.Where(f => !f.Visible).ToList())
                    _noted.Remove(gone);
                foreach (var dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && f.Enabled).ToList())
                {
                    var message = dialog.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    if (!_noted.ContainsKey(dialog))
                    {
                        _noted[dialog] = DateTime.Now;
                        Seen.Add(message != null ? (string)message.GetValue(dialog) : dialog.GetType().Name);
                    }
                    if ((DateTime.Now - _noted[dialog]).TotalMilliseconds < patience)
                        continue;
                    onDialog?.Invoke(dialog);
                    var buttons = (dialog.GetType().GetField("buttons", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(dialog) as Button[])
                        ?? dialog.Controls.OfType<Button>().ToArray();
                    var button = buttons.FirstOrDefault(b => b != null && answers.Concat(new[] { "OK" }).Contains(b.Text.Replace("&", "")) && b.Visible);
                    // Posted, so that a dialog the answer opens does not stop this timer's ticks.
                    dialog.BeginInvoke(button != null ? (Action)button.PerformClick : dialog.Close);
                }
            };
            _timer.Start();
        }

        public List<string> Seen { get; } = new List<string>();

        /// <summary>For a file dialog: types the path into its file name box.</summary>
        public static Action<Form> FileName(string path) => dialog =>
        {
            var box = dialog.Controls.OfType<ComboBox>().SingleOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
            if (box != null)
                box.Text = path;
        };

        /// <summary>For a folder dialog: the folder chosen in its tree.</summary>
        public static Action<Form> Folder(string path) => dialog =>
        {
            if (dialog.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(dialog) is FolderBrowserDialog owner)
                typeof(FolderBrowserDialog).GetField("selectedPath", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(owner, path);
        };

        public void Dispose() => _timer.Dispose();
    }
}
