using System;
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
}
