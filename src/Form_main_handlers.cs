/*
 * Event handlers of the main window, sharing the form's fields with the rest of Form_main. Load
 * fills the choice lists and the heatmap colour tables, then applies the initial transport choice
 * and layout. It sets FormLoaded only at its end, which lets later layout changes redraw the
 * heatmap. The connect button toggles one serial session: opening creates the reader and writer
 * and asks whether a bootloader answered, and only an application session gets a data logger and
 * the serial timer; closing undoes this and may reconnect at once. The chart handlers share the
 * mouse position saved on mouse down, so every move scales the axes by the distance since the
 * previous move.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using TorvaZa.Infrastructure;
using TorvaZa.Infrastructure.DataLogging;

namespace TorvaZa
{
    public partial class Form_main : System.Windows.Forms.Form
    {
        #region Form

        private void Form_main_Load(object sender, EventArgs e)
        {
            comboBoxSWN.Items.AddRange(new object[] { 64, 128, 256, 512, 1024 });
            comboBoxSWN.SelectedItem = DFTN;
            // The gain range a data frame accepts, and the brightness range one hex digit can send.
            for (int i = 1; i <= 20; i++)
                comboBoxHWGain.Items.Add(i);
            for (int i = 1; i <= 16; i++)
                ComboBoxHWbrightness.Items.Add(i);

            // Heatmap colours: blue for no signal, through cyan, green and yellow, to red at full scale.
            for (int i = 0; i <= inumberOfColours; i++)
            {
                // f runs from 0 to 4 across the table, and each channel is a clamped ramp of it: f
                // = 0 gives (0, 0, 255), f = 1 gives (0, 255, 255), f = 2 gives (0, 255, 0), f = 3
                // gives (255, 255, 0) and f = 4 gives (255, 0, 0). The loop includes
                // inumberOfColours, so each table needs inumberOfColours + 1 entries.
                double f = 4d * i / inumberOfColours;
                iRV[i] = (byte)(255 * Math.Max(0d, Math.Min(1d, f - 2d)));
                iGV[i] = (byte)(255 * Math.Max(0d, Math.Min(1d, Math.Min(f, 4d - f))));
                iBV[i] = (byte)(255 * Math.Max(0d, Math.Min(1d, 2d - f)));
            }

            // These label texts are the folders used later: screenshots are saved under lblFolder,
            // and logged data is copied to lblDataFolder on disconnect; the tooltips repeat the
            // full path.
            lblFolder.Text = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            toolTip1.SetToolTip(lblFolder, lblFolder.Text);
            lblDataFolder.Text = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            toolTip2.SetToolTip(lblDataFolder, lblDataFolder.Text);

            // Made before any connection, because ButtonConnect_Click passes this logger to every
            // SerialReader and SerialWriter it creates.
            DebugLogger = new DebugSerialLogger("Serial") { IsEnabled = EnableDebugLogger };
            GroupBoxDebug.Visible = CheckBoxDebug.Checked;

            // The transport handlers are called directly with null arguments to apply the initial
            // choice, so they must not use sender or e.
            if (RadioButtonRS485.Checked)
                RadioButtonRS485_CheckedChanged(null, null);
            if (RadioButtonBluetooth.Checked)
                RadioButtonBluetooth_CheckedChanged(null, null);
            Chart_ChangeX();
            // Runs before FormLoaded is set, so this first layout skips the heatmap redraw.
            Splitter1_SplitterMoved(null, null);
            FormLoaded = true;
        }

        private void Form_main_Resize(object sender, EventArgs e)
        {
            // Resizing reuses the splitter's layout, so the tab control keeps filling
            // PanelMainBottom.
            Splitter1_SplitterMoved(null, null);
        }

        private void Form_main_Closing(object sender, FormClosingEventArgs e)
        {
            // The timers stop first, so no tick runs during the disconnect or after the buffers
            // below are disposed.
            TimerSIM.Enabled = false;
            TimerRTC.Enabled = false;
            TimerFileData.Enabled = false;
            // Disconnecting through the button handler also stops the data logger and copies its
            // files to the data folder before the settings are saved.
            if (Connected)
                ButtonConnect_Click(null, null);
            TorvaZa.Properties.Settings.Default.Save();
            DSbuffRed?.Dispose();
            DSbuffBlu?.Dispose();
            DSbuffGrn?.Dispose();
            DSbuffOra?.Dispose();
            DSbuffPur?.Dispose();
            DSbuffCya?.Dispose();
        }

        /// <summary>
        /// The tab headers are kept above the panel, since the buttons in PanelTabs choose the page;
        /// the charts follow the pages by their anchors.
        /// </summary>
        private void Splitter1_SplitterMoved(object sender, SplitterEventArgs e)
        {
            // The tab control is moved up by its header height and 4 pixels out at each side, so
            // only the pages show in the panel. With an ItemSize height of 20 the header is 24,
            // the control's top is -24 and its height is the panel's plus 28.
            int headerHeight = TabControl1.ItemSize.Height + 4;
            TabControl1.SetBounds(-4, -headerHeight, PanelMainBottom.Width + 8, PanelMainBottom.Height + headerHeight + 4);
            // FormLoaded is false during Form_main_Load, so the heatmap is redrawn only for later
            // splitter moves and resizes, and only while CheckBoxIntensity is checked.
            if (FormLoaded && CheckBoxIntensity.Checked)
                ChartIntensityDraw();
        }

        #endregion

        #region Connection

        private void ButtonConnect_Click(object sender, EventArgs e)
        {
            if (!Connected)
            {
                try
                {
                    // Only the text up to the first space is the port name, so an entry such as
                    // "COM5 USB" opens COM5.
                    SerialPort.PortName = ComboBoxCOM.Text.Split(' ')[0];
                    SerialPort.BaudRate = 115200;
                    SerialPort.Open();
                    SerialPort.DiscardInBuffer(); // what the unit sent before the connection is stale
                }
                catch (Exception ex)
                {
                    // A failed open leaves Connected false; ConfigEnable refreshes the controls,
                    // and the return skips everything that needs an open port.
                    MessageBox.Show("The port could not be opened:" + Environment.NewLine + Environment.NewLine + ex.Message);
                    ConfigEnable();
                    return;
                }

                // Stored only after a successful open; the settings are written when the form
                // closes.
                TorvaZa.Properties.Settings.Default.PreviousComPort = SerialPort.PortName;
                SerialReader = new SerialReader(SerialPort, DebugLogger);
                SerialWriter = new SerialWriter(SerialPort, DebugLogger);
                // Connected is true before BootloaderDetect runs, and the bootloader flag it
                // leaves decides whether an application session starts.
                Connected = true;
                BootloaderDetect();
                if (!bootloader)
                {
                    // Only an application session gets a DataLogger, which is what the disconnect
                    // branch uses to tell the sessions apart.
                    DataLogger = new DataLogger();
                    DataLogger.Start(Version, Domain.Constants.MaxItemsInFile);
                    SerialWriter.SendSupportMagneticThresholdCommand();
                    TimerSerial.Enabled = true;
                    // Mirrors the disconnect branch, which calls the same handler when Pause is
                    // false before closing the port.
                    if (Pause)
                        ButtonPause_click(null, null);
                }
            }
            else
            {
                // A bootloader session logs nothing; when it ends by starting the application, the
                // application is connected to again.
                bool applicationStarted = DataLogger == null && !bootloader;
                if (!Pause)
                    ButtonPause_click(null, null);
                // The serial timer stops before the port closes, so no tick reads from a closed
                // port.
                TimerSerial.Enabled = false;
                SerialPort.Close();
                Connected = false;
                // Cleared only after applicationStarted was taken, since that value depends on
                // this flag; the next connect detects the mode afresh.
                bootloader = false;
                if (DataLogger != null)
                {
                    // The logger is stopped before its files are copied to the chosen data folder,
                    // then dropped so the next session starts a new one.
                    DataLogger.Stop();
                    DataLogger.CopyFilesToUserFolder(lblDataFolder.Text);
                    DataLogger = null;
                }
                if (applicationStarted)
                {
                    // Connected is now false, so this call opens the same port again and finds the
                    // application; that call ends with ConfigEnable itself, hence the return.
                    ButtonConnect_Click(sender, e);
                    return;
                }
            }
            ConfigEnable();
            TabControl1_SelectedIndexChanged(null, null);
        }

        private void ButtonHWFWrite_Click(object sender, EventArgs e)
        {
            // Conversion.Val reads the leading number of each box and gives 0 when there is none,
            // so "10.0 Hz" sends 10 and an empty box sends 0; the three values go out under the
            // letters A, B and C before ButtonCONFIG_Click runs.
            WriteHWF('A', Conversion.Val(TextBoxHWF1.Text));
            WriteHWF('B', Conversion.Val(TextBoxHWF2.Text));
            WriteHWF('C', Conversion.Val(TextBoxHWF3.Text));
            ButtonCONFIG_Click(null, null);
        }

        #endregion

        #region Screenshot

        private void ButtonSnap_Click(object sender, EventArgs e)
        {
            SaveScreen(Path.Combine(lblFolder.Text, "Screenshot " + DateTime.Now.ToString(Domain.Constants.DATE_FORMAT_FOR_FILE_NAME) + ".png"));
        }

        private void ButtonSelectFolder_Click(object sender, EventArgs e)
        {
            SelectFolder(lblFolder, toolTip1);
        }

        #endregion

        #region Chart scaling

        /// <summary>
        /// Each pixel multiplies or divides a scale by 1.01, so a 100-pixel drag changes it by a
        /// factor of about 2.7.
        /// </summary>
        private const double ChartDragStep = 1.01; // scale change for each pixel dragged

        /// <summary>
        /// Applies TimeMax to the X axes: the heatmap shows one column for each DFT, which runs once
        /// every NewDFT samples, and the signal chart the newest points that cover the same time.
        /// </summary>
        private void Chart_ChangeX()
        {
            // TimeMax is held between 1 and MaximumTimeBase, and every other axis value here
            // follows from it.
            TimeMax = Math.Max(1, Math.Min(Domain.Constants.MaximumTimeBase, TimeMax));
            // TimeMax × SWFS / NewDFT, truncated: with 10, 1000 and 100 it is 100, and with
            // iSignalDataWidth 1000 the signal chart then shows points 901 to 1000.
            iGraphWidth = (int)(TimeMax * SWFS / NewDFT);
            ChartIntensity.ChartAreas[0].AxisX.Minimum = 0;
            ChartIntensity.ChartAreas[0].AxisX.Maximum = TimeMax;
            ChartSignal.ChartAreas[0].AxisX.Minimum = iSignalDataWidth - iGraphWidth + 1;
            ChartSignal.ChartAreas[0].AxisX.Maximum = iSignalDataWidth;
        }

        private void Chart_MouseDown(object sender, MouseEventArgs e)
        {
            // The press position is the reference for the first move; the move handlers advance it
            // as they apply each step.
            MousePositionX = e.X;
            MousePositionY = e.Y;
            if (sender == ChartRaw)
                ChartFocus = Chart.Raw;
            else if (sender == ChartSpectrum)
                ChartFocus = Chart.Spectrum;
            else if (sender == ChartSignal)
                ChartFocus = Chart.Signal;
            else
                ChartFocus = Chart.Intensity;
        }

        /// <summary>
        /// Scales a value by the vertical drag since the last move: down widens the axis, up narrows it.
        /// </summary>
        private double ChartDragY(double value, int y, int min, int max)
        {
            // The factor depends only on the distance from MousePositionY, so callers set
            // MousePositionY to y after every axis they scale. Dragging 10 pixels down multiplies
            // value by 1.01^10 ≈ 1.105, and the result is then clamped to [min, max].
            return Math.Max(min, Math.Min(max, value * Math.Pow(ChartDragStep, y - MousePositionY)));
        }

        /// <summary>
        /// A drag to the right shows fewer seconds, to the left more.
        /// </summary>
        private void ChartDragX(int x)
        {
            // The exponent is MousePositionX − x, so a drag 20 pixels right turns TimeMax 10 into
            // 10 × 1.01^-20 ≈ 8.2, rounded to 8; the lower bound of 1 is applied by Chart_ChangeX.
            int timeMax = (int)Math.Round(Math.Min(Domain.Constants.MaximumTimeBase, TimeMax * Math.Pow(ChartDragStep, MousePositionX - x)));
            // MousePositionX moves only when the rounded value changes, so slow drags add up. With
            // TimeMax 10, one pixel alone gives 9.9, which rounds back to 10 and would never
            // change it if the reference followed every pixel.
            if (timeMax != TimeMax)
            {
                TimeMax = timeMax;
                MousePositionX = x;
                Chart_ChangeX();
            }
        }

        private void ChartIntensity_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // In one move, the vertical drag scales the heatmap's key and the horizontal drag
                // its time span.
                ChartIntensityKeyY = ChartDragY(ChartIntensityKeyY, e.Y, ChartIntensityKeyYmin, ChartIntensityKeyYmax);
                MousePositionY = e.Y;
                ChartIntensityUpdateYaxis();
                ChartDragX(e.X);
            }
        }

        private void ChartSignal_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ChartSignalY = ChartDragY(ChartSignalY, e.Y, ChartSignalYmin, ChartSignalYmax);
                // Both Y axes are scaled by the same drag, each within its own limits, so
                // MousePositionY is updated only after both.
                ChartSignalY2 = ChartDragY(ChartSignalY2, e.Y, ChartSignalY2min, ChartSignalY2max);
                MousePositionY = e.Y;
                ChartSignalUpdateYaxes();
                ChartDragX(e.X);
            }
        }

        private void ChartSpectrum_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The spectrum and raw charts take no time-span drag, so their drags only scale Y.
                ChartSpectrumY = ChartDragY(ChartSpectrumY, e.Y, ChartSpectrumYmin, ChartSpectrumYmax);
                MousePositionY = e.Y;
                ChartSpectrumUpdateYaxis();
            }
        }

        private void ChartRaw_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ChartRawY = ChartDragY(ChartRawY, e.Y, ChartRawYmin, ChartRawYmax);
                MousePositionY = e.Y;
                ChartRawUpdateYaxis();
            }
        }

        private void ChartIntensity_DoubleClick(object sender, EventArgs e)
        {
            // A double click restores the start scale; the time span set by drags is left as it
            // is.
            ChartIntensityKeyY = ChartIntensityKeyYstart;
            ChartIntensityUpdateYaxis();
        }

        private void ChartSignal_DoubleClick(object sender, EventArgs e)
        {
            ChartSignalY = ChartSignalYstart;
            ChartSignalY2 = ChartSignalY2start;
            ChartSignalUpdateYaxes();
        }

        private void ChartSpectrum_DoubleClick(object sender, EventArgs e)
        {
            ChartSpectrumY = ChartSpectrumYstart;
            ChartSpectrumUpdateYaxis();
        }

        private void ChartRaw_DoubleClick(object sender, EventArgs e)
        {
            ChartRawY = ChartRawYstart;
            ChartRawUpdateYaxis();
        }

        #endregion
    }
}
