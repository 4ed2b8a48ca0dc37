/*
 * Each test builds a Cable on a port name with unit options such as "--version" or "--battery",
 * then opens Form_main through Ui. It points the form's data folder at a fresh temp folder and
 * connects. It then checks three things: what the form shows, what text the Cable received
 * (through WaitFor or Received), and which dialogs the Dialogs helper saw. The Cable must exist
 * before the form opens so that its port is already in the form's port list. Dispose closes the
 * form, then the cable, and deletes both the temp folder and DataLogFolder so that no test sees
 * another's files.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TorvaZa.Infrastructure.DataLogging;
using Xunit;

namespace TorvaZa.Tests
{
    /// <summary>
    /// The live connection jobs, each through Form_main, the pty cable and the stand-in unit.
    /// </summary>
    public class LiveConnectionTests : IDisposable
    {
        private Cable _cable;
        private Form_main _form;
        /// <summary>
        /// xUnit makes a new instance for every test, so the Guid gives each test its own folder
        /// for copied logs.
        /// </summary>
        private readonly string _dataFolder = Path.Combine(Path.GetTempPath(), "TorvaZa.Tests." + Guid.NewGuid().ToString("N"));

        private void Open(params string[] unitOptions) => OpenOn("COM5", unitOptions);

        /// <summary>
        /// The Cable is created before Ui.Open so the form's port listing already holds it.
        /// lblDataFolder names the folder that log files are copied into on disconnect, which the
        /// logging test reads back.
        /// </summary>
        private void OpenOn(string port, params string[] unitOptions)
        {
            _cable = new Cable(port, unitOptions);
            _form = Ui.Open();
            Directory.CreateDirectory(_dataFolder);
            Ui.Get<TextBox>(_form, "lblDataFolder").Text = _dataFolder;
        }

        /// <summary>
        /// Connecting is done from the configuration page. The form is only ready once the unit's
        /// configuration has filled TextBoxHWF1 with "10.0", so a failed wait fails the test here
        /// rather than in a later assert.
        /// </summary>
        private void Connect()
        {
            _form.ButtonCONFIG.PerformClick();
            _form.buttonConnect.PerformClick();
            Assert.True(Ui.Pump(3000, () => _form.TextBoxHWF1.Text == "10.0"));
        }

        private ComboBox Gain => Ui.Get<ComboBox>(_form, "comboBoxHWGain");

        public void Dispose()
        {
            _form?.Close();
            _cable?.Dispose();
            // DataLogFolder is removed as well, because connecting starts the data logger and its
            // own files go there rather than into the test folder.
            foreach (var folder in new[] { _dataFolder, Domain.Constants.DataLogFolder }.Where(Directory.Exists))
                Directory.Delete(folder, true);
        }

        [Fact]
        public void PortListingsShowTheAdaptersWithThePreviousPortSelected()
        {
            // The setting is written before the form opens so that the RS485 listing below can
            // preselect COM7.
            Properties.Settings.Default.PreviousComPort = "COM7";
            OpenOn("COM5", null);
            // In the default mode the list holds only the cable's port, shown as "COM5 RalraTra".
            Assert.Equal(new object[] { "COM5 RalraTra" }, _form.ComboBoxCOM.Items.Cast<object>());

            _form.RadioButtonRS485.Checked = true;
            // RS485 lists the previous port with its description plus every port name the system
            // reports. Both sides are sorted because only the contents are checked, not the order.
            var ports = new[] { "COM7 USB Serial Port (COM7)" }.Concat(System.IO.Ports.SerialPort.GetPortNames());
            Assert.Equal(ports.OrderBy(p => p), _form.ComboBoxCOM.Items.Cast<string>().OrderBy(p => p));
            Assert.Equal("COM7 USB Serial Port (COM7)", _form.ComboBoxCOM.SelectedItem);
        }

        [Fact]
        public void ConnectingShowsTheUnitsDataAndConfiguration()
        {
            // Version C is asked for so the magnetic controls and the magnetic series are in play;
            // version A hides them, as the next test shows.
            Open("--version", "C");
            _form.TextBoxFRed.Text = "20";
            Connect();
            Assert.Equal("10.4", Ui.Get<TextBox>(_form, "textBoxHWVS").Text);
            Assert.Equal("(100%)", _form.LabelHWVSP.Text);
            Assert.Equal("10", Gain.Text);
            // The private Gain field holds the same byte 10 that the combo box shows.
            Assert.Equal(10, Ui.Get<byte>(_form, "Gain"));
            Assert.Equal(new[] { "20.0", "30.0" }, new[] { _form.TextBoxHWF2.Text, _form.TextBoxHWF3.Text });
            Assert.Equal("8", Ui.Get<ComboBox>(_form, "ComboBoxHWbrightness").Text);
            Assert.Equal(new[] { false, false, false }, new[] { _form.CheckBoxHWWindow.Checked, _form.CheckBoxHWConst.Checked, _form.CheckBoxHWLight.Checked });
            Assert.Equal("128", _form.textBoxHWCAL.Text);
            Assert.Equal("RalraTra FW 2.01", Ui.Get<TextBox>(_form, "textBoxFWCurrent").Text);
            Assert.Equal("RalraTra BL 1.00", Ui.Get<TextBox>(_form, "textBoxFWbootloader").Text);
            Assert.Equal("20", _form.textBoxMagThreshold.Text);
            Assert.True(Ui.Get<Button>(_form, "MagEnable").Visible);

            var magnetic = _form.ChartSignal.Series[(int)SignalSeriesIndex.Magnetic];
            // Waits until data has reached both charts: a non-zero newest magnetic point and a
            // Series[0] point above 100.
            Assert.True(Ui.Pump(3000, () => magnetic.Points.Last().YValues[0] != 0 && _form.ChartSignal.Series[0].Points.Last().YValues[0] > 100));
            var magCheckBox = Ui.Get<CheckBox>(_form, "magCheckBox");
            magCheckBox.Checked = false;
            Assert.False(magnetic.Enabled);
            magCheckBox.Checked = true;
            Assert.True(magnetic.Enabled);
            // Every point older than the newest 50 is still zero, so only recent frames have
            // written values into the magnetic series.
            Assert.Equal(0, magnetic.Points.Take(magnetic.Points.Count - 50).Max(p => Math.Abs(p.YValues[0])));
        }

        [Fact]
        public void VersionAUnitShowsNoMagneticControls()
        {
            Open("--version", "A");
            Connect();
            // Pump without a condition just lets frames arrive for 300 ms before the visibility
            // checks.
            Ui.Pump(300);
            Assert.False(Ui.Get<Button>(_form, "MagEnable").Visible);
            Assert.False(_form.textBoxMagThreshold.Visible);
        }

        [Fact]
        public void EveryFrameIsLoggedAndTheFilesAreCopiedOnDisconnect()
        {
            Open();
            // The stopwatch starts before Connect so that seconds covers the whole time the port
            // was open.
            var connected = System.Diagnostics.Stopwatch.StartNew();
            Connect();
            Ui.Pump(1000);
            // The logger is read before disconnecting; its first log file is later compared line
            // by line with the copy.
            var logger = Ui.Get<DataLogger>(_form, "DataLogger");
            _form.buttonConnect.PerformClick();
            var seconds = connected.Elapsed.TotalSeconds;

            var copied = Directory.GetFiles(_dataFolder, "*.bcn");
            Assert.Single(copied);
            var items = File.ReadAllLines(copied[0]).Select(DataLogItem.FromCsvLine).ToList();
            // At 128 frames a second, the count must lie between half a second short and ten
            // frames over. For 2.0 s that is 192 to 266 lines.
            Assert.InRange(items.Count, 128 * (seconds - 0.5), 128 * seconds + 10);
            // Every logged item carries the gain 10 the unit reports.
            Assert.All(items, item => Assert.Equal(10, item.EMGain));
            Assert.Equal(File.ReadAllLines(logger.LogFiles[0].FullPath), File.ReadAllLines(copied[0]));
        }

        [Fact]
        public void DisconnectClosesThePortAndGivesTheControlsBack()
        {
            Open();
            Connect();
            _form.buttonConnect.PerformClick();
            Assert.False(_form.SerialPort.IsOpen);
            Assert.False(_form.TimerSerial.Enabled);
            Assert.Equal("Connect", _form.buttonConnect.Text);
            // After disconnecting, the port choice and mode buttons are usable again, while pause
            // and the hardware group stay locked until the next connection.
            Assert.True(_form.ComboBoxCOM.Enabled && _form.RadioButtonRS485.Enabled && _form.RadioButtonDemo.Enabled);
            Assert.False(_form.ButtonPause.Enabled);
            Assert.False(_form.GroupBoxHW.Enabled);
        }

        [Fact]
        public void BatteryAndClippingWarningsHoldOffUntilTheModeChanges()
        {
            Open("--battery", "50", "--clip", "100000");
            // Every dialog that opens gets all its check boxes ticked, which keeps each warning
            // from coming back while the connection lasts: only two are seen after a second.
            using (var dialogs = new Dialogs(d => d.Controls.OfType<CheckBox>().ToList().ForEach(box => box.Checked = true)))
            {
                Connect();
                Ui.Pump(1000);
                Assert.Equal(new[] { "Form_battery", "Form_clipping" }, dialogs.Seen.OrderBy(s => s));

                // Disconnecting and connecting again brings both warnings back, making four
                // dialogs in all.
                _form.buttonConnect.PerformClick();
                _form.buttonConnect.PerformClick();
                Assert.True(Ui.Pump(3000, () => dialogs.Seen.Count == 4));
            }
        }

        [Fact]
        public void BadFramesWarnOnBluetoothOnly()
        {
            // The form's cable is on COM7 for RS485, and a second cable on COM5 serves the
            // Bluetooth listing. Both send the same bad frames, so only the mode differs.
            OpenOn("COM7", "--bad", "20");
            using (var bluetooth = new Cable("COM5", "--bad", "20"))
            using (var dialogs = new Dialogs())
            {
                _form.RadioButtonRS485.Checked = true;
                _form.ComboBoxCOM.SelectedIndex = _form.ComboBoxCOM.FindString("COM7");
                Connect();
                // For a second and a half on RS485 no dialog appears, despite the bad frames.
                Ui.Pump(1500);
                Assert.Empty(dialogs.Seen);
                _form.buttonConnect.PerformClick();

                _form.RadioButtonBluetooth.Checked = true;
                // This Connect uses the port selected in the Bluetooth listing, which holds the
                // COM5 cable.
                Connect();
                Assert.True(Ui.Pump(3000, () => dialogs.Seen.Contains("Form_connection")));
            }
        }

        [Fact]
        public void DataStoppingForTwoSecondsPausesDisconnectsAndExplains()
        {
            Open("--stop", "1");
            using (var dialogs = new Dialogs())
            {
                Connect();
                // The result of this wait is not asserted; the asserts below fail instead if no
                // dialog came within six seconds.
                Ui.Pump(6000, () => dialogs.Seen.Count > 0);
                Assert.Contains(dialogs.Seen, m => m.StartsWith("There is a problem with the Bluetooth connection."));
                Assert.False(_form.SerialPort.IsOpen);
                Assert.Equal("Connect", _form.buttonConnect.Text);
                // After the data stops, the form is paused, disconnected and back on the configure
                // page.
                Assert.True(Ui.Get<bool>(_form, "Pause"));
                Assert.Same(_form.TabPageConfigure, _form.TabControl1.SelectedTab);
            }
        }

        [Fact]
        public void HardwareConfigurationChangesTheUnit()
        {
            Open("--version", "C");
            Connect();
            // Each change is made with its control set as the active control, as a user's change
            // would be, before the value is set.
            _form.ActiveControl = Gain;
            Gain.SelectedIndex = 3;
            // Index 3 reaches the unit as gain 4, and the combo box then shows the value the unit
            // reports back.
            Assert.True(_cable.WaitFor("G gain 4"));
            Assert.True(Ui.Pump(2000, () => Gain.Text == "4"));

            var brightness = Ui.Get<ComboBox>(_form, "ComboBoxHWbrightness");
            _form.ActiveControl = brightness;
            brightness.SelectedIndex = 2;
            Assert.True(_cable.WaitFor("N brightness 3"));

            _form.ActiveControl = _form.CheckBoxHWWindow;
            _form.CheckBoxHWWindow.Checked = true;
            _form.ActiveControl = _form.CheckBoxHWLight;
            _form.CheckBoxHWLight.Checked = true;
            // Window and light switch together reach the unit as one status command.
            Assert.True(_cable.WaitFor("O status 5000"));

            _form.TextBoxHWF2.Text = "25";
            _form.ButtonHWFWrite.PerformClick();
            Assert.True(_cable.WaitFor("B LED frequency 2: 25.0 Hz"));
            // The written frequency comes back formatted to one decimal, and the wait confirms the
            // form reloads every earlier change from the unit.
            Assert.True(Ui.Pump(2000, () => _form.TextBoxHWF2.Text == "25.0" && brightness.Text == "3" && _form.CheckBoxHWWindow.Checked && _form.CheckBoxHWLight.Checked));

            _form.textBoxMagThreshold.Text = "3";
            // Threshold values are held to 5 through 99 before sending: 3 goes out as 5, and 250
            // as 99.
            Assert.True(_cable.WaitFor("K magnetic threshold 5"));
            _form.textBoxMagThreshold.Text = "250";
            Assert.True(_cable.WaitFor("K magnetic threshold 99"));

            Ui.Get<Button>(_form, "EmEnable").PerformClick();
            Assert.True(_cable.WaitFor("O status 0000"));
            Ui.Get<Button>(_form, "MagEnable").PerformClick();
            Assert.True(_cable.WaitFor("O status 8000"));

            // Clearing what the cable received leaves only the toggle's command to match.
            _cable.ClearReceived();
            // ToggleModeButton_Click is private, so it is called by name through Ui.Call with a
            // null sender and null event arguments.
            Ui.Call(_form, "ToggleModeButton_Click", null, null);
            Assert.True(_cable.WaitFor("L toggle mode: light switch True"));
            Assert.True(Ui.Pump(2000, () => _form.CheckBoxHWLight.Checked));
        }

        [Fact]
        public void CalibrationStaysLockedWithoutThePassword()
        {
            Open();
            Connect();
            _form.textBoxPW.Text = "calibrate";
            // A password the form does not accept leaves calibration disabled.
            Assert.False(_form.textBoxHWCAL.Enabled);

            // A value too large for any whole number type reloads the configuration, as any value above 255 does.
            _form.textBoxHWCAL.Text = "70000";
            Ui.Call(_form, "textBoxHWCAL_Validating", _form.textBoxHWCAL, new System.ComponentModel.CancelEventArgs());
            // Validation reloads the configuration, which puts the unit's stored value 128 back
            // into the box.
            Assert.True(Ui.Pump(2000, () => _form.textBoxHWCAL.Text == "128"));
        }

        [Fact]
        public void PauseSendsNothingWhilePlayAndTheConfigurationPageAskForData()
        {
            Open();
            Connect();
            Assert.True(_cable.WaitFor("K magnetic threshold 20")); // the last command that connecting sends
            _cable.ClearReceived();
            _form.ButtonPause.PerformClick();
            // While paused, nothing at all is sent in half a second.
            Ui.Pump(500);
            Assert.Empty(_cable.Received);

            _form.ButtonPause.PerformClick();
            // Resuming play sends "# play", and so does leaving the signal page for the
            // configuration page, which the second wait checks after clearing.
            Assert.True(_cable.WaitFor("# play"));
            _cable.ClearReceived();
            _form.ButtonSignal.PerformClick();
            _form.ButtonCONFIG.PerformClick();
            Assert.True(_cable.WaitFor("# play"));
        }
    }
}
