/*
 * Turns incoming samples into a scrolling spectrum and drives the form's configuration controls.
 * Samples come from device data frames, or in demo mode from a stored recording replayed at the
 * sample rate. Each sample slides into a fixed window, and every sixth sample triggers a DFT. The
 * DFT writes one magnitude column into a circular intensity buffer and then redraws the charts.
 * Three timers share the work: TimerSerial drains the frame queue, TimerSIM replays the recording,
 * and TimerRTC refreshes the title and watches for a lost link. Resuming from pause reallocates
 * every DFT array, so it must run before any further samples are processed.
 */
using TorvaZa.Domain;
using TorvaZa.Infrastructure;
using TorvaZa.Infrastructure.DataLogging;
using TorvaZa.Infrastructure.Interfaces;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace TorvaZa
{
    public partial class Form_main : System.Windows.Forms.Form
    {

        // MAIN PROGRAM  ***********************************************

        void WriteHWF(char Command, double Ft)
        {
            // Sine and cosine of the frequency's phase step per sample, scaled to 1024 and 2048 so
            // each fits a signed 16-bit value.
            short sFt;
            short cFt;

            if (Information.IsNumeric(Ft))
            {
                // The range check is half-open, so 63.9 passes and 64 is rejected; values outside
                // it show a message and send nothing.
                if ((Ft >= 0d) & (Ft < 64d)) // 0.0Hz to 63.0Hz
                {
                    sFt = Convert.ToInt16(1024d * Math.Sin(2d * Math.PI * Ft / SWFS));
                    cFt = Convert.ToInt16(2048d * Math.Cos(2d * Math.PI * Ft / SWFS));
                    // The frame is the command character followed by two four-digit hex fields.
                    // For example, Ft = 0 gives sin 0 and cos 2048, sent as "0000" then "0800".
                    // Negative shorts print as their 16-bit two's complement, so -1 becomes
                    // "FFFF".
                    SerialPort.Write(Command + string.Format("{0:X4}", sFt) + string.Format("{0:X4}", cFt));
                }
                else
                    Interaction.MsgBox("Please enter frequency between 1Hz and 63Hz.\r\n\r\nTo disable the bargraph enter a frequency of 0Hz.", MsgBoxStyle.OkOnly, null);
            }
        }

        // HANDLERS  **************************************************

        private void CheckBoxIntensity_CheckedChanged(object sender, EventArgs e)
        {
            // FormLoaded keeps this handler from redrawing while controls are still being set up.
            if (FormLoaded)
            {
                ChartIntensityClear();
                ChartIntensityDraw();
            }
        }

        private void CheckBoxSignal_CheckedChanged(object sender, EventArgs e)
        {
            if (FormLoaded)
            {
                ChartSignalClear();
            }
        }

        /// <summary>
        /// Toggles between frozen and scrolling display. Resuming rebuilds all DFT state from the
        /// chosen window size, so older samples are discarded.
        /// </summary>
        private void ButtonPause_click(object sender, EventArgs e)
        {
            // Other code calls this handler to pause or resume, and it only toggles; callers check
            // Pause first when they need a particular state.
            Pause = !Pause;
            if (Pause) // DATA NOT SCROLLING
            {
                ButtonPause.BackgroundImage = TorvaZa.My.Resources.Resources.PLAY_EN;
                TabControl1_SelectedIndexChanged(null, null);
                TimerSIM.Enabled = false;
                TimerRTC.Enabled = false;
                // Each tone buffer is turned down to -10000, but only if it exists, since the
                // buffers may not have been created yet.
                if (DSbuffRed is object)
                    DSbuffRed.Volume = -10000;
                if (DSbuffBlu is object)
                    DSbuffBlu.Volume = -10000;
                if (DSbuffGrn is object)
                    DSbuffGrn.Volume = -10000;
                if (DSbuffOra is object)
                    DSbuffOra.Volume = -10000;
                if (DSbuffPur is object)
                    DSbuffPur.Volume = -10000;
                if (DSbuffCya is object)
                    DSbuffCya.Volume = -10000;

                // This only checks that the first raw series exists before binding the frozen
                // buffers to the charts.
                if (ChartRaw.Series[0] is object)
                {
                    // The charts are bound to the last computed buffers, so the frozen view shows
                    // exactly what was on screen when paused.
                    ChartRaw.Series[0].Points.DataBindY(DFTraw);
                    ChartRawUpdateYaxis();
                    ChartSpectrum.Series[0].Points.DataBindY(DFTmag);
                    ChartSpectrumUpdateYaxis();
                }
            }
            else // DATA SCROLLING
            {
                ButtonPause.BackgroundImage = TorvaZa.My.Resources.Resources.PAUSE_EN;
                TabControl1_SelectedIndexChanged(null, null);
                // The window length comes from the combo box, and every array sized by it is
                // reallocated together so their lengths always match DFTN.
                DFTN = Convert.ToInt32(comboBoxSWN.SelectedItem);
                DFTsample = new double[DFTN];
                DFTraw = new double[DFTN];
                DFTwindow = new double[DFTN];
                DFTmag = new double[DFTN];
                // Each coefficient table is DFTN by DFTN and must exist before DFTCoeff fills it.
                dftCos = new double[DFTN, DFTN];
                dftSin = new double[DFTN, DFTN];
                // Frequency resolution per bin. For example, if SWFS were 256 and DFTN 256, each
                // bin would span 1 Hz.
                Fres = SWFS / DFTN;
                // Enough intensity rows to cover 0 to 64 Hz; at 0.5 Hz resolution that is 128
                // rows.
                iSignalDataHeight = (int)(64d / Fres);
                iSignalData = new double[iSignalDataWidth, iSignalDataHeight];
                DFTCoeff();
                UpdateAxisX();
                // In demo mode, resetting the stopwatch and its millisecond target makes replay
                // start in step with the clock.
                if (RadioButtonDemo.Checked)
                {
                    TimerSIM.Enabled = true;
                    SIMwatch.Restart();
                    SIMwatchCount = 0;
                }

                TimerRTC.Enabled = true;
                // Each of the six frequency boxes is processed again, so its settings are
                // reapplied to the newly sized arrays.
                TextBoxF_TextChanged(TextBoxFRed, null);
                TextBoxF_TextChanged(TextBoxFBlu, null);
                TextBoxF_TextChanged(TextBoxFGrn, null);
                TextBoxF_TextChanged(TextBoxFOra, null);
                TextBoxF_TextChanged(TextBoxFPur, null);
                TextBoxF_TextChanged(TextBoxFCya, null);
                Chart_ChangeX();
                ChartIntensityClear();
                ChartSignalClear();
                try
                {
                    // A failed write is ignored, so resuming still completes when the port has
                    // gone away.
                    if (Connected)
                    {
                        ClearConfig();
                        SerialPort.Write("#"); // INSTRUCT DEVICE TO PLAY LIVE DATA
                    }
                }
                catch (Exception)
                {
                }
            }
            // Runs in both branches so configuration controls follow the new pause state.
            ConfigEnable();
        }

        private void TimerSIM_Tick(object sender, EventArgs e)
        {

            // Catches up on every sample period that has elapsed since the last tick, so replay
            // speed follows the stopwatch rather than the timer interval.
            while (SIMwatch.ElapsedMilliseconds > SIMwatchCount)
            {
                short SIMexampleNext = DFTexample[DFTexampleCount]; // PULL NEXT FROM EXAMPLE RECORDING
                PopulateSampleArrays(SIMexampleNext, 0);
                // The recording wraps to its start, so demo data loops forever.
                DFTexampleCount = DFTexampleCount + 1;
                if (DFTexampleCount == DFTexample.Length)
                    DFTexampleCount = 0;
                // The next due time advances by one sample period, rounded to whole milliseconds.
                // If SWFS were 250, each step would add 4 ms.
                SIMwatchCount = Convert.ToInt32(SIMwatchCount + (1000d / SWFS));
            }
        }

        private void TimerSerial_Tick(object sender, EventArgs e)
        {
            // Frames are not processed while the bootloader flag is set.
            if (!bootloader)
            {
                if (buttonConnect.Text == "Disconnect")
                {
                    // Counts ticks since the last valid frame. TimerRTC treats more than 2000 /
                    // Interval of them as a lost link; with a 10 ms interval that is 200 ticks.
                    StillConnected += 1;
                    // The timer is stopped while the queue drains, so a modal dialog raised by a
                    // frame cannot let another tick re-enter this loop; it is re-enabled only after
                    // the queue is empty. TimerRTC is left running: restarting it on every tick
                    // would keep its one-second check for lost data from ever coming.
                    TimerSerial.Enabled = false;
                    
                    DebugLogger.Log("Timer tick at " + DateTime.UtcNow.ToString(Domain.Constants.DATE_FORMAT));
                    
                    while (SerialReader.HasDataToProcess)
                    {
                        Watch06.Restart();
                        // Frames are taken one at a time until the reader reports nothing left.
                        var frame = SerialReader.NextFrame;

                        switch (frame.IsValid)
                        {
                            case true:
                                // Any valid frame, whatever its type, proves the link is alive.
                                StillConnected = 0;
                                switch (frame.FrameType)
                                {
                                    case SerialFrameType.Data:
                                        ProcessDataSerialFrame(frame);
                                        break;
                                    case SerialFrameType.Config:
                                        ProcessConfigSerialFrame(frame);
                                        break;
                                    case SerialFrameType.Invalid:
                                        break;
                                }
                                break;
                            case false:
                                // Invalid frames are only counted; TimerRTC reads and resets the
                                // count once per tick.
                                BadData++;
                                break;
                        }

                        Watch06.Stop();
                        // A slow moving average of per-frame processing time, in which each new
                        // frame contributes half a percent.
                        Watch06val = 0.995d* Watch06val + 0.005d*Watch06.ElapsedTicks;
                    }
                    TimerSerial.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Every config frame is read as the A layout first. The C-only fields are read only when
        /// the frame's minimum unit version is above B, so a frame passed here must be castable to
        /// the layouts its version implies.
        /// </summary>
        private void ProcessConfigSerialFrame(ISerialFrame frame)
        {
            ProcessConfigSerialFrameA((ConfigSerialFrameA)frame);
            
            if(frame.MinimumUnitProductVersion > Domain.ProductVersion.B)
                ProcessConfigSerialFrameC((ConfigSerialFrameC)frame);
        }

        private void ProcessDataSerialFrame(ISerialFrame frame)
        {
            var dataA = (Domain.DataSerialFrameA)frame;

            // Default Data C attributes are to exclude
            Domain.DataSerialFrameC dataC = null;
            // Stays 0 for units older than C, so logging and the magnetic trace receive zero
            // rather than no value.
            short magV = 0;

            // Populate relevant bits and peices for new firmware
            short sampleADC = dataA.SampleADC;
            short gain = dataA.Gain;
            // The form-wide Gain is updated from each frame and later picks the calibration column
            // in DFT.
            Gain = (byte)gain;
            
            
            if(frame.MinimumUnitProductVersion == Domain.ProductVersion.C)
            {
                dataC = (Domain.DataSerialFrameC)frame;
                magV = dataC.MagneticDifference;

                // The magnetic controls appear only once a C-version data frame has arrived.
                MagEnable.Visible = true;
                EmEnable.Visible = true;
                labelMagThreshold.Visible = true;
                textBoxMagThreshold.Visible = true;
                textBoxMagVal.Visible = true;
                magCheckBox.Visible = true;
            }

            // Every valid data frame is logged, including frames received while the display is
            // paused.
            DataLogger.Add(sampleADC, gain, magV);

            // Don't overwrite the gain dropdown with the current value from the hardware 
            // if the user is interacting with it or it will create an infinite loop
            if(ActiveControl.Name != comboBoxHWGain.Name)
                comboBoxHWGain.SelectedIndex = comboBoxHWGain.FindString(dataA.Gain.ToString());

            textBoxHWVS.Text = string.Format("{0:f1}", dataA.BatteryVoltage);
            LabelHWVSP.Text = "(" + ((int)(dataA.BatteryPercentage)).ToString() + "%)";

            // Pausing freezes only the display arrays; hardware readouts and the log keep
            // updating.
            if (!Pause)
            {
                PopulateSampleArrays(sampleADC, magV);
            }

            if (!Form_battery_inst.Form_battery_CheckBoxDontShow.Checked)
            {
                // The one-decimal text is compared as it is shown, so 5.9 V raises the warning.
                var voltage = Conversions.ToDouble(textBoxHWVS.Text);
                if (voltage < 6)
                {
                    if (!Form_battery_inst.Visible)
                    {
                        Form_battery_inst.StartPosition = FormStartPosition.CenterParent;
                        // ShowDialog blocks here. TimerSerial is disabled during the queue drain,
                        // so no new drain starts until the dialog closes.
                        Form_battery_inst.ShowDialog(this);
                    }
                }
            }

            if (!Form_clipping_inst.Form_clipping_CheckBoxDontShow.Checked)
            {
                if (!Form_clipping_inst.Visible)
                {
                    // 32700 sits just under the 16-bit maximum of 32767, so readings this close to
                    // full scale are treated as clipping.
                    if (dataA.SampleADC > 32700)
                    {
                        Form_clipping_inst.StartPosition = FormStartPosition.CenterParent;
                        Form_clipping_inst.ShowDialog(this);
                    }
                }
            }

        }

        /// <summary>
        /// Both histories act as shift registers with the newest value at the end. Each call moves
        /// every element down one place, so the cost grows with DFTN and iSignalDataWidth.
        /// </summary>
        private void PopulateSampleArrays(short emSample, int magneticDifference)
        {
            for (int i = 1; i < DFTN; i++)
            {
                DFTsample[i - 1] = DFTsample[i];
            }

            DFTsample[DFTN - 1] = emSample;

            for (int i = 1; i < iSignalDataWidth; i++)
            {
                rawMagData[i - 1] = rawMagData[i];
            }

            rawMagData[iSignalDataWidth - 1] = magneticDifference;

            // Recomputes the spectrum once every six samples rather than on every sample. The
            // counter keeps its value across pause and resume.
            NewSampleCount += 1;
            if (NewSampleCount >= 6)
            {
                DFT();
                NewSampleCount = 0;
            }
        }

        private void ProcessConfigSerialFrameA(Domain.ConfigSerialFrameA configFrame)
        {
            // SOC
            TextBoxHWF1.Text = configFrame.Frequency1.ToString("0.0");
            TextBoxHWF2.Text = configFrame.Frequency2.ToString("0.0");
            TextBoxHWF3.Text = configFrame.Frequency3.ToString("0.0");
            ComboBoxHWbrightness.SelectedIndex = ComboBoxHWbrightness.FindString(configFrame.Brightness.ToString());
            CheckBoxHWWindow.Checked = configFrame.Filter;
            CheckBoxHWConst.Checked = configFrame.LowNoise;
            CheckBoxHWLight.Checked = configFrame.LightSwitch;
            textBoxHWCAL.Text = configFrame.HardwareCalibrationText;
            // HWCAL is parsed back from the text just shown. Convert.ToByte throws unless the text
            // is a whole number from 0 to 255.
            HWCAL = Convert.ToByte(textBoxHWCAL.Text);
            textBoxFWCurrent.Text = configFrame.FirmwareVersion;
            textBoxFWbootloader.Text = configFrame.BootloaderVersion;
        }

        private void ProcessConfigSerialFrameC(Domain.ConfigSerialFrameC configFrame)
        {
            textBoxMagThreshold.Text = configFrame.MagneticThreshold.ToString();
        }

        private void TimerRTC_Tick(object sender, EventArgs e)
        {
            // Rebuilds the window title every tick with the date, time and selected port.
            Text = Form1Header + Strings.Format(DateAndTime.Now, "dd/MM/yy") + " " + Strings.Format(DateAndTime.Now, "HH:mm:ss") + " | " + ComboBoxCOM.Text;

            if (Connected)
            {
                // Two seconds without a valid frame triggers teardown. Both counters are cleared
                // first so the next tick does not repeat it.
                if (StillConnected > 2000d / TimerSerial.Interval) // NO SERIAL DATA RECEIVED FOR MORE THAN 2 SECONDS
                {
                    BadData = 0;
                    StillConnected = 0;
                    // Toggles pause, runs the connect button's handler, and then shows the
                    // connection settings before telling the user.
                    ButtonPause_click(null, null);
                    ButtonConnect_Click(null, null);
                    ButtonConnected_Click(null, null);
                    if (RadioButtonBluetooth.Checked)
                        Interaction.MsgBox("There is a problem with the Bluetooth connection. Please \r\nensure that the receiver is turned on, within range and the \r\nBluetooth status LED on the receiver is flashing once every\r\nsecond indicating that the Bluetooth interface is active and\r\nadvertising for a connection before trying to re-Connect.\r\n\r\nIf this is happening persistently and the receiver is within\r\n5m of the PC try disabling Wi-Fi and/or any other potential\r\nsources of interference.",
                                           MsgBoxStyle.OkOnly, null);
                    else
                        Interaction.MsgBox("There is a problem with the data connection. Please ensure \r\nthat the correct COM port has been selected, the receiver is\r\nturned on and all wiring is correct.",
                                           MsgBoxStyle.OkOnly, null);
                }
                else if (BadData > 0)
                {
                    BadData = 0;
                    if (RadioButtonBluetooth.Checked)
                    {
                        if (!Form_connection_inst.Form_connection_CheckBoxDontShow.Checked)
                        {
                            if (!Form_connection_inst.Visible)
                            {
                                Form_connection_inst.StartPosition = FormStartPosition.CenterParent;
                                Form_connection_inst.ShowDialog(this);
                            }
                        }
                    }
                }
                else
                {
                    BadData = 0;
                }
            }
        }

        /// <summary>
        /// Opens the configuration page and scrolls it to the connection group, after
        /// ButtonCONFIG_Click has scrolled to the hardware group.
        /// </summary>
        private void ButtonConnected_Click(object sender, EventArgs e)
        {
            ButtonCONFIG_Click(null, null);
            TabPageConfigure.ScrollControlIntoView(GroupBoxCON);
        }

        private void ButtonSignal_Click(object sender, EventArgs e)
        {
            TabControl1.SelectedTab = TabPageSignal;
            ButtonSignal.BackgroundImage = TorvaZa.My.Resources.Resources.SIGNAL_EN;
            ButtonSpectrum.BackgroundImage = TorvaZa.My.Resources.Resources.FOURIER;
            ButtonRaw.BackgroundImage = TorvaZa.My.Resources.Resources.RAW;
            ButtonCONFIG.BackgroundImage = TorvaZa.My.Resources.Resources.CONFIG;
            // The splitter handler is called again so the signal page's layout is refreshed when
            // it is shown.
            Splitter1_SplitterMoved(null, null);
        }

        private void ButtonSpectrum_Click(object sender, EventArgs e)
        {
            TabControl1.SelectedTab = TabPageSpectrum;
            ButtonSignal.BackgroundImage = TorvaZa.My.Resources.Resources.SIGNAL;
            ButtonSpectrum.BackgroundImage = TorvaZa.My.Resources.Resources.FOURIER_EN;
            ButtonRaw.BackgroundImage = TorvaZa.My.Resources.Resources.RAW;
            ButtonCONFIG.BackgroundImage = TorvaZa.My.Resources.Resources.CONFIG;
        }

        private void ButtonRaw_Click(object sender, EventArgs e)
        {
            TabControl1.SelectedTab = TabPageRaw;
            ButtonSignal.BackgroundImage = TorvaZa.My.Resources.Resources.SIGNAL;
            ButtonSpectrum.BackgroundImage = TorvaZa.My.Resources.Resources.FOURIER;
            ButtonRaw.BackgroundImage = TorvaZa.My.Resources.Resources.RAW_EN;
            ButtonCONFIG.BackgroundImage = TorvaZa.My.Resources.Resources.CONFIG;
        }

        private void ButtonCONFIG_Click(object sender, EventArgs e)
        {
            // Icons are switched and the page scrolled only when it is not already showing. The
            // "#" request below is sent on every call, so each settings handler that calls this
            // gets the device back to live data.
            if (TabControl1.SelectedTab != TabPageConfigure)
            {
                TabControl1.SelectedTab = TabPageConfigure;
                ButtonSignal.BackgroundImage = TorvaZa.My.Resources.Resources.SIGNAL;
                ButtonSpectrum.BackgroundImage = TorvaZa.My.Resources.Resources.FOURIER;
                ButtonRaw.BackgroundImage = TorvaZa.My.Resources.Resources.RAW;
                ButtonCONFIG.BackgroundImage = TorvaZa.My.Resources.Resources.CONFIG_EN;
                TabPageConfigure.ScrollControlIntoView(GroupBoxHW);
            }
            try
            {
                if (Connected)
                {
                    ClearConfig();
                    SerialPort.Write("#"); // INSTRUCT DEVICE TO PLAY LIVE DATA
                }
            }
            catch (Exception)
            {
            }
        }

        private void ButtonAudio_Click(object sender, EventArgs e)
        {
            Audio = !Audio;
            if (Audio)
                ButtonAudio.BackgroundImage = TorvaZa.My.Resources.Resources.AUDIO_EN;
            else
                ButtonAudio.BackgroundImage = TorvaZa.My.Resources.Resources.MUTE;
        }

        private void RadioButtonBluetooth_CheckedChanged(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            if (RadioButtonBluetooth.Checked)
            {
                if (!Pause)
                    ButtonPause_click(null, null);
                ComboBoxCOM.Items.Clear();
                // Finds Plug and Play entries whose captions match either pattern, then looks up a
                // related entry to learn the COM port.
                using (var searcher = new System.Management.ManagementObjectSearcher("root\\cimv2", "SELECT * FROM Win32_PNPEntity WHERE Caption like '%RalraTra%' OR Caption like '%RN4678%'"))
                {
                    foreach (System.Management.ManagementObject queryObj in searcher.Get())
                    {
                        string[] Temp;
                        string[] Temp2;
                        string[] Temp3;
                        string DeviceID = Conversions.ToString(queryObj["DeviceID"]);
                        Temp = DeviceID.Split('\\');
                        // From a DeviceID shaped like "A\B_C\D", this takes "C" as the key for the
                        // second query.
                        Temp2 = Temp[1].Split('_');
                        // Backslashes and single quotes are escaped so the key can sit inside the
                        // quoted LIKE pattern.
                        using ( var searcher2 = new System.Management.ManagementObjectSearcher("root\\cimv2", "SELECT * FROM Win32_PNPEntity WHERE DeviceID like '%" + Temp2[1].Replace("\\", "\\\\").Replace("'", "\\'") + "%'") )
                        {
                            foreach (System.Management.ManagementObject queryObj2 in searcher2.Get())
                            {
                                string Name2 = Conversions.ToString(queryObj2["Name"]);
                                if (Name2.Contains("COM"))
                                {
                                    // Takes the text inside the first parentheses, so "Serial link
                                    // (COM5)" yields "COM5". Entries are listed as that port
                                    // followed by the first entity's name.
                                    Temp3 = Name2.Split('(');
                                    Temp3 = Temp3[1].Split(')');
                                    ComboBoxCOM.Items.Add("" + Temp3[0] + " " + Conversions.ToString(queryObj["Name"]));
                                }
                            }
                        }
                    }
                }
                if (ComboBoxCOM.Items.Count > 0)
                {
                    // FindString is a prefix match, so the saved port is found at the start of an
                    // entry. If it is not listed, the first entry is chosen.
                    ComboBoxCOM.SelectedIndex = ComboBoxCOM.FindString(TorvaZa.Properties.Settings.Default.PreviousComPort.ToString());
                    if (ComboBoxCOM.SelectedIndex == -1)
                        ComboBoxCOM.SelectedIndex = 0;
                }
            }
            Cursor = Cursors.Default;
        }

        private void RadioButtonRS485_CheckedChanged(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            if (RadioButtonRS485.Checked)
            {
                if (!Pause)
                    ButtonPause_click(null, null);
                ComboBoxCOM.Items.Clear();

                using (var searcher = new System.Management.ManagementObjectSearcher("root\\cimv2", "SELECT * FROM Win32_PNPEntity WHERE Manufacturer = 'FTDI'"))
                {
                    foreach (System.Management.ManagementObject queryObj in searcher.Get())
                    {
                        string[] Temp;
                        string DeviceID = Conversions.ToString(queryObj["DeviceID"]);
                        Temp = DeviceID.Split('\\');
                        // Only FTDI bus entries are used. The third '+'-separated part of the
                        // second path segment serves as the lookup key.
                        if (Temp[0] == "FTDIBUS")
                        {
                            Temp = Temp[1].Split('+');
                            using ( var searcher2 = new System.Management.ManagementObjectSearcher("root\\cimv2", "SELECT * FROM Win32_PNPEntity WHERE DeviceID like '%" + Temp[2].Replace("\\", "\\\\").Replace("'", "\\'") + "%'") )
                            {
                                foreach (System.Management.ManagementObject queryObj2 in searcher2.Get())
                                {
                                    string Name2 = Conversions.ToString(queryObj2["Name"]);
                                    if (Name2.Contains("COM"))
                                    {
                                        string[] Temp2;
                                        Temp2 = Name2.Split('(');
                                        Temp2 = Temp2[1].Split(')');
                                        ComboBoxCOM.Items.Add("" + Temp2[0] + " " + Conversions.ToString(queryObj["Name"]));
                                    }
                                }
                            }
                        }
                    }
                }

                // Every serial port name is also appended, so ports without FTDI entries still
                // show. Where a port is listed twice, FindString selects the earlier entry.
                for (int i = 0; i < My.MyProject.Computer.Ports.SerialPortNames.Count; i++)
                    ComboBoxCOM.Items.Add(My.MyProject.Computer.Ports.SerialPortNames[i]);
                if (ComboBoxCOM.Items.Count > 0)
                {
                    ComboBoxCOM.SelectedIndex = ComboBoxCOM.FindString(TorvaZa.Properties.Settings.Default.PreviousComPort.ToString());
                    if (ComboBoxCOM.SelectedIndex == -1)
                        ComboBoxCOM.SelectedIndex = 0;
                }
            }
            Cursor = Cursors.Default;
        }

        private void RadioButtonDemo_CheckedChanged(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            ConfigEnable();
            // The list is cleared whether Demo is being checked or unchecked, leaving it empty in
            // the latter case.
            ComboBoxCOM.Items.Clear();
            if (RadioButtonDemo.Checked)
            {
                ComboBoxCOM.Items.Add("Demo");
                ComboBoxCOM.SelectedIndex = 0;
                // Entering demo always leaves the display scrolling, which starts TimerSIM through
                // the resume branch.
                if (Pause)
                    ButtonPause_click(null, null);
                ButtonSignal_Click(null, null);
            }
            Cursor = Cursors.Default;
        }

        private void ComboBoxHWGain_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only a change made while the user has focus on the box is sent. Changes made in
            // code, such as echoing the device's gain, do not write back.
            if (ActiveControl.Name == comboBoxHWGain.Name)
            {
                if (comboBoxHWGain.SelectedIndex != -1)
                {
                    // The gain is sent offset by 10 as two hex digits; for example, gain 1 goes
                    // out as "G0B".
                    SerialPort.Write("G" + string.Format("{0:X2}", Conversions.ToInteger(comboBoxHWGain.SelectedItem) + 10));
                    // Moving focus away lets later data frames update the box again.
                    ButtonCONFIG.Focus();
                }
            }
        }

        private void ComboBoxHWbrightness_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ActiveControl.Name == ComboBoxHWbrightness.Name)
            {
                if (ComboBoxHWbrightness.SelectedIndex != -1)
                {
                    // Brightness is sent minus one as hex, so level 5 goes out as "N4". Values
                    // above 16 would produce two digits.
                    SerialPort.Write("N" + string.Format("{0:X1}", Conversions.ToInteger(ComboBoxHWbrightness.SelectedItem) - 1));
                    ButtonCONFIG.Focus();
                }
                ButtonCONFIG_Click(null, null);
            }
        }

        private void CheckBoxHWWindow_CheckedChanged(object sender, EventArgs e)
        {
            if (ActiveControl.Name == CheckBoxHWWindow.Name)
            {
                WriteHWStatus();
                ButtonCONFIG_Click(null, null);
            }
        }
        private void CheckBoxHWConst_CheckedChanged(object sender, EventArgs e)
        {
            if (ActiveControl.Name == CheckBoxHWConst.Name)
            {
                WriteHWStatus();
                ButtonCONFIG_Click(null, null);
            }
        }

        private void CheckBoxHWLight_CheckedChanged(object sender, EventArgs e)
        {
            if (ActiveControl.Name == CheckBoxHWLight.Name)
            {
                WriteHWStatus();
                ButtonCONFIG_Click(null, null);
            }
        }

        /// <summary>
        /// Packs the three checkboxes into bits 14, 13 and 12, and ORs the calibration value into
        /// the low bits when its box is enabled. Window and Light on with calibration 100 gives
        /// 16384 + 4096 + 100 = 0x5064, sent as "O5064". A calibration above 4095 would overlap the
        /// flag bits.
        /// </summary>
        void WriteHWStatus()
        {
            ushort Data = 0;
            // Focus moves away first, so the ActiveControl checks in the checkbox handlers ignore
            // the device's echoed values.
            ButtonCONFIG.Focus();
            if (CheckBoxHWWindow.Checked)
                Data |= 16384;
            if (CheckBoxHWConst.Checked)
                Data |= 8192;
            if (CheckBoxHWLight.Checked)
                Data |= 4096;
            if (textBoxHWCAL.Enabled)
                Data = (ushort)(Data | Convert.ToUInt16(textBoxHWCAL.Text));
            SerialPort.Write("O" + string.Format("{0:X4}", Data));
        }

        void DFTCoeff()
        {
            // REAL/IMAGINARY COEFFICIENTS - Real/Imag part of a complex number is cos/sin that can be used as a base to reconstruct the signal
            // A full N×N table of cos and sin values is stored, so memory grows with the square of
            // DFTN; for example, 1024 points gives two arrays of one million doubles each.
            for (int i1 = 0; i1 < DFTN; i1++)
            {
                for (int i2 = 0; i2 < DFTN; i2++)
                {
                    // Row i1 holds bin i1's cosine across all sample positions. For example, at i2
                    // = DFTN/4 in row 1 the cosine is 0 and the sine is 1.
                    dftCos[i1, i2] = Math.Cos(2d * Math.PI * i1 * i2 / DFTN);
                    dftSin[i1, i2] = Math.Sin(2d * Math.PI * i1 * i2 / DFTN);
                }
            }
        }

        void DFT()
        {
            var Real = new double[DFTN];
            var Imag = new double[DFTN];
            double hammingAlpha = 0.53836d;
            int i1;
            int i2;
            int iconv1;
            int iconv2;

            Watch00.Restart(); // WINDOW
            Watch05.Restart();
            // Copies are made so that windowing never alters the sample history. DFTraw keeps the
            // unwindowed values for the raw chart.
            for (i2 = 0; i2 < DFTsample.Length; i2++)
            {
                DFTwindow[i2] = DFTsample[i2];
                DFTraw[i2] = DFTsample[i2];
            }

            for (i2 = 0; i2 < DFTN; i2++)
            {
                if (CheckBoxSWWindow.Checked == true)
                {
                    // HAMMING WINDOW
                    DFTwindow[i2] = DFTraw[i2] * (hammingAlpha - (1d - hammingAlpha) * Math.Cos(2d * Math.PI * i2 / DFTN));
                }
            }
            Watch00.Stop();

            // STANDARD DFT WITH WINDOW FUNCTION

            Watch01.Restart(); // DFT
            // Only bins between Fmin and Fmax are computed, using truncated bin indices; with Fres
            // 0.5, Fmin 1 and Fmax 40 that is bins 2 to 80. Bins outside keep their earlier
            // magnitudes.
            iconv1 = (int)(Fmin / Fres);
            iconv2 = (int)(Fmax / Fres);
            for (i1 = iconv1; i1 <= iconv2; i1++)
            {
                for (i2 = 0; i2 < DFTN; i2++)
                {
                    Real[i1] = Real[i1] + DFTwindow[i2] * dftCos[i1, i2];
                    Imag[i1] = Imag[i1] + DFTwindow[i2] * dftSin[i1, i2];
                }
                // Magnitude is normalised by the window length.
                DFTmag[i1] = Math.Sqrt(Math.Pow(Real[i1], 2d) + Math.Pow(Imag[i1], 2d)) / DFTN;
                // Calibration applies only at 1 Hz resolution and to bins 10 to 30. It uses row i1
                // - 10 and column (Gain - 1) / 4 with integer division, so gain 5 selects column
                // 1.
                if ((checkBoxSWFresponse.Checked & Fres == 1d) && (i1 > 9 & i1 < 31))
                {
                    DFTmag[i1] = DFTmag[i1] * Calibration[i1 - 10, (Gain - 1) / 4];
                }
                // The final scaling by HWCAL / SWFS happens after calibration. The result is
                // stored as the DFTmag value that the spectrum chart shows.
                DFTmag[i1] = HWCAL * DFTmag[i1] / SWFS;
                // DEFINED INTENSITY DATA
                iSignalData[DataWrite, i1] = DFTmag[i1]; // INTENSITY FREQUENCY VERSUS TIME
            }
            Watch01.Stop();

            Watch02.Restart(); // FREQUENCY POINTS AND SIGNAL DATA
            // Each coloured frequency has its tracked value refreshed from the new spectrum
            // through the ref argument.
            FreqPoint(FRed, ref FRedVal); // FREQUENCY_POINT(F, FVal, Mod2)
            FreqPoint(FBlu, ref FBluVal);
            FreqPoint(FGrn, ref FGrnVal);
            FreqPoint(FOra, ref FOraVal);
            FreqPoint(FPur, ref FPurVal);
            FreqPoint(FCya, ref FCyaVal);
            
            // The newest magnetic reading is stored at the same ring position as the spectrum
            // column, keeping the two histories aligned.
            seriesMagData[DataWrite] = rawMagData[iSignalDataWidth-1];
            
            DataWrite += 1;
            // DataWrite wraps to 0 at the buffer width, so the oldest column is overwritten next.
            if (DataWrite == iSignalDataWidth)
                DataWrite = 0;
            Watch02.Stop();
            Charts();
        }
    }
}
