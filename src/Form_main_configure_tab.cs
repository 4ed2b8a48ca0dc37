/*
 * Runs the configure tab of the main form: it sets which controls are enabled, drives the debug
 * panel and the firmware update, checks the calibration and magnetic threshold inputs, and plays
 * back logged data files. The firmware path runs in this order: BootloaderDetect switches the
 * device into its bootloader and sets the shared bootloader flag, Button_SelectImage_Click parses
 * an image into FWfileParser, and Button_Program_Click sends it over SerialPort. Every bootloader
 * message is built by BuildFrame as a 0x80 start byte, a length byte, the payload and a CRC, and
 * sent through one of the SendFrame overloads. For file playback, StartDataFileService sets
 * DataFileService.IsRunning only on success, and TimerFileData_Tick reads batches of items while
 * that flag stays set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using TorvaZa.Helpers;
using TorvaZa.Infrastructure;
using TorvaZa.Infrastructure.DataLogging;
using Button = System.Windows.Forms.Button;
using CheckBox = System.Windows.Forms.CheckBox;
using ComboBox = System.Windows.Forms.ComboBox;
using DataVisualization = System.Windows.Forms.DataVisualization;
using GroupBox = System.Windows.Forms.GroupBox;
using Label = System.Windows.Forms.Label;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic;
using Point = System.Drawing.Point;
using ProgressBar = System.Windows.Forms.ProgressBar;
using RadioButton = System.Windows.Forms.RadioButton;
using TabControl = System.Windows.Forms.TabControl;
using TabPage = System.Windows.Forms.TabPage;
using TextBox = System.Windows.Forms.TextBox;
using ToolTip = System.Windows.Forms.ToolTip;
using ToolTipIcon = System.Windows.Forms.ToolTipIcon;


namespace TorvaZa
{
    public partial class Form_main : Form
    {
        /// <summary>
        /// Sets the controls for one of three states, checked in this order: demo mode, connected,
        /// or idle. Demo wins over Connected. The three dialogs' "don't show" boxes are cleared
        /// each time, so their prompts can appear again.
        /// </summary>
        private void ConfigEnable()
        {
            Form_clipping_inst.Form_clipping_CheckBoxDontShow.Checked = false;
            Form_battery_inst.Form_battery_CheckBoxDontShow.Checked = false;
            Form_connection_inst.Form_connection_CheckBoxDontShow.Checked = false;

            if (RadioButtonDemo.Checked)
            {
                LabelDevice.Enabled = false;
                ComboBoxCOM.Enabled = false;
                buttonConnect.Enabled = false;
                RadioButtonDemo.Enabled = true;
                ButtonPause.Enabled = true;
                if (Pause == true)
                {
                    RadioButtonDemo.Enabled = true;
                }

                // Data files can be loaded only in the idle state; demo and connected modes both
                // disable the file button.
                FileButton.Enabled = false;
            }
            else if (Connected)
            {
                LabelDevice.Enabled = false;
                ComboBoxCOM.Enabled = false;
                buttonConnect.Enabled = true;
                RadioButtonDemo.Enabled = false;
                RadioButtonBluetooth.Enabled = false;
                RadioButtonRS485.Enabled = false;
                ButtonPause.Enabled = true;
                buttonConnect.Text = "Disconnect";
                // Clearing this box raises TextBoxMagThreshold_TextChanged, but an empty string
                // fails byte.TryParse, so no threshold command is sent.
                textBoxMagThreshold.Text = "";

                FileButton.Enabled = false;
            }
            else
            {
                LabelDevice.Enabled = true;
                ComboBoxCOM.Enabled = true;
                buttonConnect.Enabled = true;
                RadioButtonDemo.Enabled = true;
                RadioButtonBluetooth.Enabled = true;
                RadioButtonRS485.Enabled = true;
                ButtonPause.Enabled = false;
                buttonConnect.Text = "Connect";

                FileButton.Enabled = true;
            }
        }

        private void CheckBoxDebug_CheckedChanged(object sender, EventArgs e)
        {
            // The debug group shows only while the box is checked.
            if (!CheckBoxDebug.Checked)
            {
                GroupBoxDebug.Visible = false;
            }
            else
            {
                GroupBoxDebug.Visible = true;
                // Checking the box resets the charts to a known test setup: both Y scales at 10, a
                // 60 s time axis that Chart_ChangeX applies, and the signal handler is run once.
                ChartIntensityKeyY = 10;
                ChartSignalY = 10;
                TimeMax = 60;
                Chart_ChangeX();
                ButtonSignal_Click(null, null);
                TextBoxFRed.Text = "10";
                TextBoxFBlu.Text = "20";
                TextBoxFGrn.Text = "30";
                TextBoxFOra.Text = "40";
                TextBoxFPur.Text = "50";
                TextBoxFCya.Text = "60";
                // Each stopwatch's current tick count is saved as its baseline value.
                Watch00val = Watch00.ElapsedTicks;
                Watch01val = Watch01.ElapsedTicks;
                Watch02val = Watch02.ElapsedTicks;
                Watch03val = Watch03.ElapsedTicks;
                Watch04val = Watch04.ElapsedTicks;
                Watch05val = Watch05.ElapsedTicks;
            }
        }

        /// <summary>
        /// Built by Button_SelectImage_Click. Its ApplicationData, InterruptData and ResetData
        /// lists of hex byte strings are read by the ValidImageSelected setter and
        /// Button_Program_Click, so it must be set before either of them runs.
        /// </summary>
        private TiTxtFileAdaptor FWfileParser { get; set; }

        public ushort RESET_ADDR => _RESET_ADDR;

        public ushort APPLICATION_START_ADDR => _APPLICATION_START_ADDR;

        public ushort INTERRUPT_TABLE_START_ADDR => _INTERRUPT_TABLE_START_ADDR;

        public string BRANCH_INSTRUCTION_LOW => _BRANCH_INSTRUCTION_LOW;

        public string BRANCH_INSTRUCTION_HIGH => _BRANCH_INSTRUCTION_HIGH;

        public byte RX_DATA_BLOCK => _RX_DATA_BLOCK_COMMAND;

        public byte TX_VERSION => _TX_VERSION_COMMAND;

        public byte ERASE_APP => _ERASE_APP_COMMAND;

        public byte RUN_APP => _RUN_APP_COMMAND;

        public byte RUN_BOOTLOADER => _RUN_BOOTLOADER_COMMAND;

        public bool ValidImageSelected
        {
            get => _validImageSelected;

            // The program button turns on only when the image is valid and a bootloader session is
            // active; an invalid image always turns it off. The setter reads FWfileParser, so that
            // object must already exist.
            set
            {
                _validImageSelected = value;
                if (_validImageSelected)
                {
                    if (bootloader)
                        buttonFWprogram.Enabled = true;
                }
                else
                {
                    buttonFWprogram.Enabled = false;
                }
                // The progress range counts only application and interrupt bytes. SendData stops
                // adding to Value once it reaches Maximum, so the reset bytes sent last cannot
                // push it past the range.
                progressBarFW.Maximum = FWfileParser.ApplicationData.Count + FWfileParser.InterruptData.Count;
            }
        }

        public bool SubscribeToDataReceivedEvent
        {
            get => _dataReceivedEventSubscribed;

            // Only a change from false to true is stored; setting false is ignored, so the flag
            // cannot be cleared through this property.
            set
            {
                if (value & (_dataReceivedEventSubscribed == false))
                {
                    _dataReceivedEventSubscribed = true;
                }
            }
        }

        public string FilePath
        {
            get => bootloaderFilepath;

            set => bootloaderFilepath = value;
        }

        public string FileData
        {
            get => _fileData;

            set => _fileData = value;
        }

        public Dictionary<ushort, string[]> InterruptVectors
        {
            get => _interruptVectors;

            set => _interruptVectors = value;
        }

        private void Button_SelectImage_Click(object sender, EventArgs e)
        {
            var openFile = new OpenFileDialog();
            // When FilePath names an existing file, that file path itself is used as the dialog's
            // starting location; otherwise the dialog opens on the desktop.
            if (File.Exists(FilePath))
            {
                openFile.InitialDirectory = FilePath;
            }
            else
            {
                openFile.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            }

            openFile.Filter = "Text Files (*.txt)|*.txt";
            if (openFile.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    using (var r = new StreamReader(openFile.FileName))
                    {
                        // The whole file is read as one string and passed to the parser below.
                        // FilePath changes only after the read succeeds.
                        FileData = r.ReadToEnd();
                    }

                    FilePath = openFile.FileName;
                    textBoxFWCurrent.Text = FilePath;
                }
                catch (Exception ex)
                {
                    MessageBox.Show("The file could not be read:" + Environment.NewLine + Environment.NewLine + ex.Message);
                    LabelFWstatus.Text = "";
                }

                // The parser is built even when reading failed; it then uses whatever FileData
                // held before. ValidImageSelected takes its result from FileWasParsed. A file the
                // parser refuses leaves the selection as it was and shows the parser's message.
                try
                {
                    FWfileParser = new TiTxtFileAdaptor(FileData, _interruptVectors, BRANCH_INSTRUCTION_LOW, BRANCH_INSTRUCTION_HIGH);
                    ValidImageSelected = FWfileParser.FileWasParsed;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        private void Button_Program_Click(object sender, EventArgs e)
        {
            // All three firmware buttons are disabled for the whole sequence; the success path
            // ends by reconnecting through ButtonConnect_Click.
            buttonFWSelectImage.Enabled = false;
            buttonFWprogram.Enabled = false;
            buttonFWcancel.Enabled = false;
            LabelFWstatus.Text = "Programming...";
            ButtonCONFIG.Focus();
            TabPageConfigure.ScrollControlIntoView(GroupBoxFW);
            // The erase command comes first and must be acknowledged with a 0 byte. A fixed 5 s
            // pause follows before the first data block is sent.
            var payload1 = new byte[] { ERASE_APP };
            var frame = BuildFrame(ref payload1);
            if (!SendFrame(ref frame, 0))
                return;
            Thread.Sleep(5000);
            // Application data, interrupt table and reset vector are written in that order, each
            // from its own start address. Any failed block ends the sequence before RUN_APP is
            // sent.
            if (!SendData(APPLICATION_START_ADDR, FWfileParser.ApplicationData))
                return;
            if (!SendData(INTERRUPT_TABLE_START_ADDR, FWfileParser.InterruptData))
                return;
            if (!SendData(RESET_ADDR, FWfileParser.ResetData))
                return;
            var payload = new byte[] { RUN_APP };
            var frame1 = BuildFrame(ref payload);
            // This overload waits for no reply; a write failure shows a message box and returns
            // false.
            if (!SendFrame(ref frame1))
                return;
            // Once the bootloader flag is cleared, the connect handler runs as if it had been
            // clicked.
            bootloader = false;
            ButtonConnect_Click(null, null);
            LabelFWstatus.Text = "Programming Complete";
            MessageBox.Show("Programming Complete");
        }

        /// <summary>
        /// Writes a CRC-16 into the last two bytes of the frame. It uses polynomial 0x1021 (4129),
        /// starts at 0xFFFF and shifts the most significant bit first. The result is stored low
        /// byte first.
        /// </summary>
        private void CRCCalc(ref byte[] frame)
        {
            ushort polynomial = 4129;

            ushort crc = 65535;
            // CRC computed over payload only - skip start and CRC bytes
            for (int i = 2; i <= frame.Length - 3; i++)
            {
                // The shift binds tighter than XOR, so the data byte is folded into the high byte
                // of the register.
                crc = (ushort)(crc ^ frame[i] << 8);

                for (int j = 0; j <= 7; j++)
                {
                    if ((crc & 0x8000) != 0)
                    {
                        // This parses as (crc << 1) ^ polynomial; casting to ushort drops the bit
                        // shifted out of the top.
                        crc = (ushort)(crc << 1 ^ polynomial);
                    }
                    else
                    {
                        crc <<= 1;
                    }
                }
            }

            frame[frame.Length - 2] = (byte)(crc & 255);
            frame[frame.Length - 1] = (byte)(crc >> 8);
        }

        /// <summary>
        /// Splits the byte list into frames of up to 16 bytes sent to consecutive addresses.
        /// Example: 40 bytes from address A go out as blocks of 16, 16 and 8 at A, A+16 and A+32.
        /// Returns false as soon as one frame is not acknowledged.
        /// </summary>
        private bool SendData(ushort startAddress, List<string> data)
        {
            ushort currAddress = startAddress;
            int i;
            // A queue lets each block take the next bytes in order without tracking an index.
            var dataQueue = new Queue<string>();
            foreach (string datum in data)
                dataQueue.Enqueue(datum);
            while (dataQueue.Count > 0)
            {
                if (dataQueue.Count > 16)
                {
                    i = 16;
                }
                else
                {
                    i = dataQueue.Count;
                }
                // Payload layout: command, address low byte, address high byte, a zero byte, then
                // the data. A full block is 20 bytes.
                var payload = new byte[4 + i];
                payload[0] = RX_DATA_BLOCK;
                payload[1] = (byte)(currAddress & 255);
                payload[2] = (byte)((currAddress & 65280) >> 8);
                payload[3] = 0;

                for (int j = 0; j < i; j++)
                {
                    // Each entry is a hex string, for example "3F" becomes 0x3F. Convert.ToByte
                    // with base 16 throws on text that is not hex.
                    payload[j + 4] = Convert.ToByte(dataQueue.Dequeue(), 16);
                    if (progressBarFW.Value < progressBarFW.Maximum)
                        progressBarFW.Value += 1;
                }

                var frame = BuildFrame(ref payload);
                // The address always moves on by 16, even after a shorter final block. Being a
                // ushort, it wraps past 0xFFFF.
                currAddress += 16;
                if (!SendFrame(ref frame, 0))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Frame layout is 0x80, payload length, payload, then two CRC bytes filled in by CRCCalc.
        /// The single length byte means a payload of 255 bytes or fewer is expected.
        /// </summary>
        private byte[] BuildFrame(ref byte[] payload)
        {
            var frame = new byte[payload.Length + 4];
            frame[0] = 0x80;
            frame[1] = (byte)payload.Length;
            payload.CopyTo(frame, 2);
            CRCCalc(ref frame);

            return frame;
        }

        /// <summary>
        /// Makes up to five attempts. Each one writes the whole frame again, waits 100 ms, then
        /// reads one byte, waiting up to 5 s for it. A reply byte that differs from
        /// expectedResponse counts as a failed attempt, and so does any exception such as a read
        /// timeout.
        /// </summary>
        private bool SendFrame(ref byte[] frame, byte expectedResponse)
        {
            SerialPort.ReadTimeout = 5000;
            int responseAttempts = 5;
            while (responseAttempts > 0)
            {
                try
                {
                    SerialPort.Write(frame, 0, frame.Length);
                    Thread.Sleep(100);
                    if ((byte)SerialPort.ReadByte() == expectedResponse)
                        return true;
                    responseAttempts -= 1;
                }
                catch (Exception)
                {
                    responseAttempts -= 1;
                }
            }

            // if we get here, the number of sendFrame attempts has expired
            MessageBox.Show("Communication Failed [SendFrame(Byte,Byte)]." + Environment.NewLine + Environment.NewLine + "Please try again.");
            return false;
        }

        /// <summary>
        /// Sends the frame once and waits for no reply. It is used for RUN_APP, after which the
        /// device leaves the bootloader.
        /// </summary>
        private bool SendFrame(ref byte[] frame)
        {
            try
            {
                SerialPort.Write(frame, 0, frame.Length);
            }
            catch
            {
                MessageBox.Show("Communication Failed [SendFrame(Byte)]." + Environment.NewLine + Environment.NewLine + "Please try again.");
                return false;
            }

            return true;
        }

        /// <summary>
        /// One attempt only. It reads exactly 16 reply bytes into the text box as characters and
        /// returns the first byte, or 0 on failure.
        /// </summary>
        private byte GetBootloaderName(ref byte[] frame)
        {
            SerialPort.ReadTimeout = 5000;
            int responseAttempts = 1;
            while (responseAttempts > 0)
            {
                try
                {
                    SerialPort.Write(frame, 0, frame.Length);
                    // The one-second pause comes before the reads. Each ReadByte can still wait up
                    // to the 5 s timeout.
                    Thread.Sleep(1000);
                    textBoxFWbootloader.Text = "";
                    var inChars = new byte[16];
                    for (int i = 0; i <= 15; i++)
                        inChars[i] = Conversions.ToByte(SerialPort.ReadByte());
                    for (int i = 0; i <= 15; i++)
                        textBoxFWbootloader.Text += char.ConvertFromUtf32(inChars[i]);
                    return inChars[0];
                }
                catch (Exception)
                {
                    responseAttempts -= 1;
                }
            }

            // if we get here, the number of GetBootloaderName attempts has expired
            MessageBox.Show("Communication Failed." + Environment.NewLine + Environment.NewLine + "Please try again.");
            return 0;
        }

        /// <summary>
        /// Busy-waits up to 10 s on the UI thread for the device to send a byte. Only an '@' as
        /// that first byte starts the bootloader handshake.
        /// </summary>
        private void BootloaderDetect()
        {
            Watch00.Restart();
            LabelFWstatus.Text = "Connecting...";
            while (SerialPort.BytesToRead == 0)
            {
                if (Watch00.ElapsedMilliseconds > 10000L)
                {
                    LabelFWstatus.Text = "No bootloader request detected";
                    return;
                }
            }

            // check the received char
            var bl = Conversions.ToByte(SerialPort.ReadByte());
            if (bl == '@')
            {
                // run bootloader
                var payload = new byte[] { RUN_BOOTLOADER };
                var frame = BuildFrame(ref payload);
                // This write is made once, with no retry, unlike the SendFrame overloads. A 0 byte
                // read back after one second counts as the acknowledgement.
                SerialPort.Write(frame, 0, frame.Length);
                Thread.Sleep(1000);
                if ((byte)SerialPort.ReadByte() == 0) // ACK should be received
                {
                    var txver = new byte[] { TX_VERSION };
                    var frame1 = BuildFrame(ref txver);
                    // The version request fills textBoxFWbootloader. The bootloader flag is then
                    // set whatever that request returns.
                    byte rxver = GetBootloaderName(ref frame1);
                    bootloader = true;
                    bootloaderFilepath = FilePath;
                    LabelFWstatus.Text = "Connected";
                    // Image selection and cancel become available here. The program button waits
                    // for ValidImageSelected to become true.
                    buttonFWSelectImage.Enabled = true;
                    buttonFWcancel.Enabled = true;
                    TabControl1.SelectedTab = TabPageConfigure;
                    TabPageConfigure.ScrollControlIntoView(GroupBoxFW);
                }
                else
                {
                    LabelFWstatus.Text = "No bootloader request detected";
                }
            }
            else
            {
                LabelFWstatus.Text = "No bootloader request detected";
            }
        }

        /// <summary>
        /// Leaves the bootloader without programming: it sends RUN_APP, clears the flag and
        /// reconnects. If the write fails, the bootloader state is kept.
        /// </summary>
        private void Button_Cancel_Click(object sender, EventArgs e)
        {
            var payload = new byte[] { RUN_APP };
            var frame = BuildFrame(ref payload);
            if (!SendFrame(ref frame))
                return;
            bootloader = false;
            ButtonConnect_Click(null, null);
        }

        private void textBoxHWPW_TextChanged(object sender, EventArgs e)
        {
            // The comparison is binary, so case and exact characters must match. Any other text
            // disables calibration and runs ButtonCONFIG_Click.
            if (Operators.CompareString(textBoxPW.Text, "BRALATIX", false) == 0)
            {
                textBoxHWCAL.Enabled = true;
            }
            else
            {
                textBoxHWCAL.Enabled = false;
                ButtonCONFIG_Click(null, null);
            }
        }

        /// <summary>
        /// Only characters that char.IsNumber accepts and backspace (code 8) get through; every
        /// other key is swallowed by setting Handled.
        /// </summary>
        private void textBoxHWCAL_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsNumber(e.KeyChar))
            {
                e.Handled = false;
            }
            // allow backspace
            else if (e.KeyChar == (char)8)
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Accepts calibration values from 1 to 254. Empty text, values above 255, 0 and 255 all
        /// run ButtonCONFIG_Click instead of storing a value.
        /// </summary>
        private void textBoxHWCAL_Validating(object sender, CancelEventArgs e)
        {
            if (textBoxHWCAL.Text == "")
            {
                ButtonCONFIG_Click(null, null);
            }
            else if (Conversion.Val(textBoxHWCAL.Text) > 255)
            {
                ButtonCONFIG_Click(null, null);
            }
            else if (Convert.ToUInt16(textBoxHWCAL.Text) == 255 | Convert.ToUInt16(textBoxHWCAL.Text) == 0)
            {
                ButtonCONFIG_Click(null, null);
            }
            else
            {
                // Example: "128" passes every check and HWCAL becomes 128.
                HWCAL = Convert.ToByte(textBoxHWCAL.Text);
            }
        }

        private void TextBoxMagThreshold_TextChanged(object sender, EventArgs e)
        {
            var magThresholdText = textBoxMagThreshold.Text;
            byte magThreshold;
            // Text that is not a whole number from 0 to 255, including empty text, sends nothing.
            if (byte.TryParse(magThresholdText, out magThreshold))
            {
                if (magThreshold < Domain.Constants.MIN_MAG_THRESHOLD)
                {
                    magThreshold = Domain.Constants.MIN_MAG_THRESHOLD;
                }

                if (magThreshold > Domain.Constants.MAX_MAG_THRESHOLD)
                {
                    magThreshold = Domain.Constants.MAX_MAG_THRESHOLD;
                }

                // The clamped value is sent with 10 added. Example: a typed value v inside the
                // limits goes out as v + 10, and anything below the minimum goes out as
                // MIN_MAG_THRESHOLD + 10.
                magThreshold += 10;

                SerialWriter.SendChangeMagneticThresholdCommand(magThreshold);
            }
        }

        private void magCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            const int magChartIndex = (int)SignalSeriesIndex.Magnetic;

            // Clear mag-based data series if user checks the box.
            if (magCheckBox.Checked)
            {
                // The array is replaced with zeros before it is passed by ref, so the chart series
                // is cleared against the zeroed data.
                ClearSeriesMagData();
                ChartSignalSeriesClear(magChartIndex, ref seriesMagData);
            }

            // The series is shown only while the box is checked; unchecking hides it without
            // clearing anything.
            ChartSignal.Series[magChartIndex].Enabled = magCheckBox.Checked;
        }

        private void ClearSeriesMagData()
        {
            // Keeps the old length and gives a new zero-filled array.
            int numpoints = seriesMagData.Length;
            seriesMagData = new double[numpoints];
        }

        private void FileButton_Click(object sender, EventArgs e)
        {
            // Does nothing while a device is connected. Otherwise the button toggles between
            // closing the open file and choosing a new one.
            if (!Connected)
            {
                if (DataFileService.IsRunning)
                {
                    StopDataFileService();
                    FileButton.Text = "Load Data File";
                    // Closing a file re-enables the connection group and calls the pause handler,
                    // unless the form is paused or in bootloader mode.
                    GroupBoxCON.Enabled = true;
                    if (Pause == false & bootloader == false)
                    {
                        ButtonPause_click(null, null);
                    }
                }
                else
                {
                    OpenDataFileDialog.InitialDirectory = lblDataFolder.Text;
                    if (OpenDataFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        string fileNameFullPath = OpenDataFileDialog.FileName;
                        string fileNameExtension = OpenDataFileDialog.SafeFileName;
                        string fileNameFolder = Path.GetDirectoryName(fileNameFullPath);
                        // SafeFileName is the name with its extension, without the folder.
                        var fileName = new FileName(fileNameExtension, fileNameFolder);
                        LoadFileData(fileName);
                    }
                }
            }
        }

        /// <summary>
        /// Stops at once if StartDataFileService did not set IsRunning. Otherwise it locks the
        /// connection controls and starts the timer that feeds data in batches.
        /// </summary>
        private void LoadFileData(FileName fileName)
        {
            StartDataFileService(fileName);
            if (!DataFileService.IsRunning)
                return; // exit if an error occurred.

            FileButton.Text = "Close Data File";
            GroupBoxCON.Enabled = false;

            // Stop real-time data collection.
            if (Pause & !bootloader)
            {
                ButtonPause_click(null, null);
                if (Audio)
                {
                    ButtonAudio_Click(null, null);
                }
                ButtonSignal_Click(null, null);
            }

            TimerFileData.Enabled = true;
        }

        private DialogResult ShowSplitFileMessageBox(FileName fileName, int TotalItems)
        {
            const int MaximumNumberOfItemsToDisplay = Domain.Constants.MaxItemsInFile;
            // Decimal division keeps the fraction so Ceiling can round up. Example: 2.5 times
            // MaxItemsInFile gives 3 files.
            var NumberOfFiles = (int)Math.Ceiling((decimal)TotalItems / MaximumNumberOfItemsToDisplay);
            var message = new StringBuilder(string.Format("{0} is too large. Only the last {1} seconds will be displayed.\n\n", fileName.FullName, Domain.Constants.MaximumTimeBase));
            message.AppendLine("Would you like to do the following?");
            message.AppendLine(" - Back up the original file to a subfolder called 'Original Files'");
            message.AppendLine(string.Format(" - Split the original file into {0} files", NumberOfFiles));
            message.AppendLine(" - Display the first file on the charts");
            return MessageBox.Show(message.ToString(), string.Empty, MessageBoxButtons.YesNo);
        }

        private void StartDataFileService(FileName fileName)
        {
            try
            {
                // A file above MaxItemsInFile items may be split if the user agrees. The item
                // count is checked after that step.
                DataFileService.LoadFile(fileName);
                // If file is larger than MaximumReceivingIntervalInSec, then show some options to user.
                if (DataFileService.TotalItems > Domain.Constants.MaxItemsInFile)
                {
                    if (ShowSplitFileMessageBox(fileName, DataFileService.TotalItems) == DialogResult.Yes)
                    {
                        DataFileService.SplitFile("Original Files", Domain.Constants.MaxItemsInFile, "000");
                    }
                }

                // An empty file shows an error and returns without setting IsRunning, so
                // LoadFileData stops.
                if (DataFileService.TotalItems == 0)
                {
                    string message = fileName.FullName + " is empty";
                    MessageBox.Show(message, "Empty file", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                DataFileService.IsRunning = true;
            }
            catch (Exception ex)
            {
                string message = "Error loading file '" + fileName.FullName + "':\n" + ex.Message;
                MessageBox.Show(message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                DataFileService.IsRunning = false;
            }
        }

        /// <summary>
        /// Clearing the flag ends the loops in TimerFileData_Tick and LoadAllFileDataToCharts. The
        /// timer keeps ticking, but each tick then reads nothing.
        /// </summary>
        private void StopDataFileService()
        {
            DataFileService.IsRunning = false;
        }

        private void SelectDataFolderButton_Click(object sender, EventArgs e)
        {
            SelectFolder(lblDataFolder, toolTip2);
        }

        /// <summary>
        /// The dialog opens on the box's current text. Only OK updates the box and its tooltip, so
        /// the full path can be seen on hover.
        /// </summary>
        private void SelectFolder(TextBox folderBox, ToolTip toolTip)
        {
            try
            {
                FolderBrowserDialog1.SelectedPath = folderBox.Text;
                DialogResult drFile = FolderBrowserDialog1.ShowDialog();
                if (drFile == DialogResult.OK)
                {
                    folderBox.Text = FolderBrowserDialog1.SelectedPath;
                    toolTip.SetToolTip(folderBox, folderBox.Text);
                }
            }
            catch (Exception ex)
            {
                Interaction.MsgBox("Problem selecting folder. \r\n\r\n" + ex.Message, MsgBoxStyle.OkOnly, null);
            }
        }

        /// <summary>
        /// Reads every remaining item in one call, doing the same per-item work as
        /// TimerFileData_Tick but with no batch limit.
        /// </summary>
        private void LoadAllFileDataToCharts()
        {
            while (DataFileService.IsRunning && DataFileService.HasMoreDataItems)
            {
                DataLogItem dataLogItem = DataFileService.NextDataLogItem;
                short EmSample = dataLogItem.EMSample;
                short MagSample = dataLogItem.MagneticDifference;
                PopulateSampleArrays(EmSample, MagSample);
            }
        }

        private void TimerFileData_Tick(object sender, EventArgs e)
        {
            // Each tick reads at most FileDataItemLoadIncrement items. Turning the timer off and
            // on again restarts its interval, so the next batch comes a full interval after this
            // one ends. Example: 2.5 batches' worth of items takes three ticks.
            TimerFileData.Enabled = false;
            int counter = 0;
            while (DataFileService.IsRunning && DataFileService.HasMoreDataItems && counter < Domain.Constants.FileDataItemLoadIncrement)
            {
                counter++;
                DataLogItem dataLogItem = DataFileService.NextDataLogItem;
                short EmSample = dataLogItem.EMSample;
                short MagSample = dataLogItem.MagneticDifference;
                PopulateSampleArrays(EmSample, MagSample);
            }

            TimerFileData.Enabled = true;
        }

        private void ToggleModeButton_Click(object sender, EventArgs e)
        {
            SerialWriter.SendToggleModeCommand();
        }

        /// <summary>
        /// EM mode is shown in blue and is the only mode where the frequency box can be edited.
        /// </summary>
        private void EmEnable_Click(object sender, EventArgs e)
        {
            SerialWriter.SendEmEnableCommand();
            EmEnable.BackColor = Color.RoyalBlue;
            MagEnable.BackColor = Color.Gray;
            TextBoxHWF1.ReadOnly = false;
        }

        /// <summary>
        /// Magnetic mode is shown in red and makes the frequency box read-only; TextBoxHWF1_Click
        /// then explains why edits are refused.
        /// </summary>
        private void MagEnable_Click(object sender, EventArgs e)
        {
            SerialWriter.SendMagEnableCommand();
            MagEnable.BackColor = Color.Red;
            EmEnable.BackColor = Color.Gray;
            TextBoxHWF1.ReadOnly = true;
        }

        private void TextBoxHWF1_Click(object sender, EventArgs e)
        {
            if (TextBoxHWF1.ReadOnly)
            {
                MessageBox.Show("Please press the EM button to edit the frequency", "Alert", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit dispose; the base Dispose
            // runs in every case because it sits in the finally block.
            try
            {
                if (disposing && components is object)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }
    }
}
