using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace TorvaZa.Tests
{
    /// <summary>
    /// A socat pty pair standing in for the cable, with a link named as the port in the current folder
    /// (the program opens the port name as a path), and the stand-in unit on its far end.
    /// </summary>
    internal sealed class Cable : IDisposable
    {
        private readonly Process _socat;
        private readonly Process _unit;
        private readonly List<string> _received = new List<string>();

        public Cable(string port, params string[] unitOptions)
        {
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            Environment.SetEnvironmentVariable("TORVAZA_WMI_TABLE", Path.GetFullPath("wmi.txt"));
            UnitEnd = "unit-" + port;
            File.Delete(port);
            File.Delete(UnitEnd);
            _socat = Process.Start(new ProcessStartInfo("socat", $"pty,raw,echo=0,link={port} pty,raw,echo=0,link={UnitEnd}") { UseShellExecute = false });
            for (int i = 0; i < 1000 && !(File.Exists(port) && File.Exists(UnitEnd)); i++)
                Thread.Sleep(10);
            if (!File.Exists(port) || !File.Exists(UnitEnd))
                throw new TimeoutException("socat made no pty pair for " + port);
            if (unitOptions == null)
                return;
            _unit = Process.Start(new ProcessStartInfo("mono", $"TorvaZa.Unit.exe --port {UnitEnd} {string.Join(" ", unitOptions)}")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            _unit.OutputDataReceived += (sender, e) => { lock (_received) if (e.Data != null) _received.Add(e.Data); };
            _unit.BeginOutputReadLine();
            // The unit has opened its end before the program opens the port, so that the unit's start
            // never races the program's connect.
            for (int i = 0; i < 2000 && Received.Length == 0 && !_unit.HasExited; i++)
                Thread.Sleep(10);
            if (Received.Length == 0)
                throw new TimeoutException("the unit did not open " + UnitEnd);
        }

        /// <summary>The far end's path, for tests that play the unit themselves.</summary>
        public string UnitEnd { get; }

        /// <summary>The unit's printout of what it received, so far.</summary>
        public string[] Received
        {
            get { lock (_received) return _received.ToArray(); }
        }

        public void ClearReceived()
        {
            lock (_received) _received.Clear();
        }

        /// <summary>Runs the form's message loop until the unit has printed a line that starts so.</summary>
        public bool WaitFor(string start, int milliseconds = 3000) => Ui.Pump(milliseconds, () => Received.Any(l => l.StartsWith(start)));

        public void Dispose()
        {
            foreach (var process in new[] { _unit, _socat }.Where(p => p != null))
            {
                if (!process.HasExited)
                    process.Kill();
                process.WaitForExit();
            }
        }
    }
}
