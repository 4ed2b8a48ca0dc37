using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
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
        public static Form_main Open()
        {
            var form = new Form_main();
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
    /// Answers the modal dialogs that open while the message loop runs: notes each one
    /// (its form's type, and a message box's text), lets the test act on it, then presses its button
    /// with one of the answers' texts (OK when none is given), or closes it.
    /// </summary>
    internal sealed class Dialogs : IDisposable
    {
        private readonly Timer _timer = new Timer { Interval = 50 };
        private readonly HashSet<Form> _answered = new HashSet<Form>();

        public Dialogs(Action<Form> onDialog = null, params string[] answers)
        {
            _timer.Tick += (sender, e) =>
            {
                _answered.RemoveWhere(f => !f.Visible);
                foreach (var dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && !_answered.Contains(f)).ToList())
                {
                    _answered.Add(dialog);
                    var message = dialog.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    Seen.Add(message != null ? (string)message.GetValue(dialog) : dialog.GetType().Name);
                    onDialog?.Invoke(dialog);
                    var buttons = (dialog.GetType().GetField("buttons", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(dialog) as Button[])
                        ?? dialog.Controls.OfType<Button>().ToArray();
                    var button = buttons.FirstOrDefault(b => b != null && (answers.Length == 0 ? new[] { "OK" } : answers).Contains(b.Text.Replace("&", "")) && b.Visible);
                    if (button != null)
                        button.PerformClick();
                    else
                        dialog.Close();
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
