/*
 * Drives the firmware update of Form_main against a Cable that runs a unit started with
 * --bootloader on COM5, answering file dialogs through Dialogs. Each interface test connects and
 * may choose and program an image. It then rebuilds the unit's memory from the block lines the
 * unit printed, or checks that the unit started its application and the form reconnected to it.
 * Two tests call code directly: the TiTxtFileAdaptor parser, and BuildFrame through Ui.Call.
 * Dispose closes the form before the cable and deletes the temporary folder and the data log
 * folder, so no files remain for the next test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using TorvaZa.Helpers;
using Xunit;

namespace TorvaZa.Tests
{
    /// <summary>
    /// Firmware update through Form_main and the stand-in unit started in its bootloader.
    /// </summary>
    public class FirmwareUpdateTests : IDisposable
    {
        /// <summary>Two application segments with a gap, then the 27 interrupt vectors, vector k pointing at 0x4500 + 2k.</summary>
        private static readonly string Image =
            "@4400\n31 40 00 44 3F 40 00 00 0F 93 06 24 1F 83 8F 43 00 02 F9 23\n@4420\nb0 12 2c 44 32 d0 10 00\n@FFCA\n"
            + string.Join(" ", Enumerable.Range(0, 27).Select(k => $"{2 * k:X2} 45")) + "\nq\n";

        /// <summary>
        /// xUnit creates a new instance for each test, so every test gets its own folder.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "TorvaZa.Tests." + Guid.NewGuid().ToString("N"));
        private Cable _cable;
        private Form_main _form;

        private Button SelectImage => Ui.Get<Button>(_form, "buttonFWSelectImage");
        private Button Program => Ui.Get<Button>(_form, "buttonFWprogram");

        public void Dispose()
        {
            // The form is closed first, which disconnects it, and the cable is disposed after.
            _form?.Close();
            _cable?.Dispose();
            foreach (var folder in new[] { _folder, Domain.Constants.DataLogFolder }.Where(Directory.Exists))
                Directory.Delete(folder, true);
        }

        private void ConnectToBootloader()
        {
            _cable = new Cable("COM5", "--bootloader");
            _form = Ui.Open();
            Directory.CreateDirectory(_folder);
            // The data folder points at the test folder, so the files copied on disconnect land
            // where Dispose deletes them.
            Ui.Get<TextBox>(_form, "lblDataFolder").Text = _folder;
            _form.ButtonCONFIG.PerformClick();
            _form.buttonConnect.PerformClick();
        }

        private string WriteFile(string name, string text)
        {
            var path = Path.Combine(_folder, name);
            File.WriteAllText(path, text);
            return path;
        }

        /// <summary>Chooses the file in Select Image's dialog; gives the dialogs seen.</summary>
        private List<string> Choose(string path)
        {
            using (var dialogs = new Dialogs(Dialogs.FileName(path), "Open"))
            {
                SelectImage.PerformClick();
                return dialogs.Seen;
            }
        }

        /// <summary>The unit's memory as its printout of the blocks it received shows it.</summary>
        private SortedDictionary<int, string> UnitMemory()
        {
            var memory = new SortedDictionary<int, string>();
            // Each line "block 0xAAAA n bytes: b0 b1 …" puts byte i at address AAAA + i; a later
            // block at the same address overwrites the earlier value.
            foreach (Match block in _cable.Received.Select(l => Regex.Match(l, "block 0x(....) [0-9]+ bytes: (.*)")).Where(m => m.Success))
            {
                var bytes = block.Groups[2].Value.Split(' ');
                for (int i = 0; i < bytes.Length; i++)
                    memory[Convert.ToInt32(block.Groups[1].Value, 16) + i] = bytes[i];
            }
            return memory;
        }

        private void AssertRunningApplication()
        {
            // Waits up to 3 s for TextBoxHWF1 to read 10.0. It then checks that the form is in the
            // application session ButtonConnect_Click sets up after reconnecting: no bootloader
            // flag, and the serial timer running.
            Assert.True(Ui.Pump(3000, () => _form.TextBoxHWF1.Text == "10.0"));
            Assert.False(Ui.Get<bool>(_form, "bootloader"));
            Assert.Equal("Disconnect", _form.buttonConnect.Text);
            Assert.True(_form.TimerSerial.Enabled);
        }

        [Fact]
        public void ConnectingToTheBootloaderOffersTheFirmwareControls()
        {
            ConnectToBootloader();
            Assert.Equal("Connected", _form.LabelFWstatus.Text);
            Assert.Equal("RalraTra BL 1.00", Ui.Get<TextBox>(_form, "textBoxFWbootloader").Text);
            Assert.True(_form.GroupBoxFW.Enabled && SelectImage.Enabled && _form.buttonFWcancel.Enabled);
            Assert.False(Program.Enabled);
            Assert.Equal("Disconnect", _form.buttonConnect.Text);
        }

        [Fact]
        public void SelectImageTakesOnlyTiTxtFiles()
        {
            ConnectToBootloader();
            var seen = Choose(WriteFile("image.hex", ":10440000314000443F400000"));
            // A file that is not TI-TXT gives the parser's format message in a dialog and leaves
            // Program disabled.
            Assert.Contains(seen, m => m.EndsWith("Incorrect file format, must be ti- txt"));
            Assert.False(Program.Enabled);

            var image = WriteFile("image.txt", Image);
            Choose(image);
            Assert.Equal(image, Ui.Get<TextBox>(_form, "textBoxFWCurrent").Text);
            Assert.True(Program.Enabled);
        }

        [Fact]
        public void ProgramSendsTheImageToItsAddressesAndStartsTheApplication()
        {
            ConnectToBootloader();
            Choose(WriteFile("image.txt", Image));
            using (var dialogs = new Dialogs())
            {
                Program.PerformClick();
                Assert.Equal(new[] { "Programming Complete" }, dialogs.Seen);
            }
            Assert.Equal("Programming Complete", _form.LabelFWstatus.Text);
            var progress = Ui.Get<ProgressBar>(_form, "progressBarFW");
            // The application spans 0x4400 to 0x4427, 40 bytes with the 12-byte gap after the
            // first segment filled with 00, and 26 of the 27 vectors become 4 bytes each, so the
            // bar ends at 40 + 104 = 144.
            Assert.Equal(40 + 4 * 26, progress.Maximum);
            Assert.Equal(progress.Maximum, progress.Value);

            var expected = new SortedDictionary<int, string>();
            var application = "31 40 00 44 3F 40 00 00 0F 93 06 24 1F 83 8F 43 00 02 F9 23 00 00 00 00 00 00 00 00 00 00 00 00 B0 12 2C 44 32 D0 10 00".Split(' ');
            for (int i = 0; i < application.Length; i++)
                expected[0x4400 + i] = application[i];
            // Vectors 0 to 25 (0xFFCA to 0xFFFC) each land as four bytes from 0xF780: the two
            // prefix bytes 30 40, then the vector. The last one, at 0xFFFE, is stored as just its
            // two bytes at 0xF7FE, giving 0x4534 little-endian.
            for (int k = 0; k < 26; k++)
                foreach (var (value, i) in new[] { "30", "40", $"{2 * k:X2}", "45" }.Select((v, i) => (v, i)))
                    expected[0xF780 + 4 * k + i] = value;
            expected[0xF7FE] = "34";
            expected[0xF7FF] = "45";
            Assert.Equal(expected, UnitMemory());
            // 146 bytes: the 144 counted by the progress bar plus the 2 of the last vector.
            Assert.Contains(_cable.Received, l => l.StartsWith("bootloader: run application (146 bytes received)"));
            AssertRunningApplication();
        }

        [Fact]
        public void CancelLeavesTheBootloader()
        {
            ConnectToBootloader();
            _form.buttonFWcancel.PerformClick();
            // The unit reports 0 bytes received, and the form must then reconnect to the
            // application as it does after programming.
            Assert.True(_cable.WaitFor("bootloader: run application (0 bytes received)"));
            AssertRunningApplication();
        }

        private static TiTxtFileAdaptor Parse(string text, Dictionary<ushort, string[]> vectors) => new TiTxtFileAdaptor(text, vectors, "30", "40");

        [Fact]
        public void ParserLaysOutSegmentsAndVectors()
        {
            var vectors = new Dictionary<ushort, string[]> { { 0xFFFC, new[] { "FF", "FF" } }, { 0xFFFE, new[] { "FF", "FF" } } };
            var parser = Parse("@1000\n01 02\n@1004\n03\n@FFFE\n00 44\nq", vectors);
            Assert.True(parser.FileWasParsed);
            // The gap 0x1002 to 0x1003 between the segments is filled with 00.
            Assert.Equal(new[] { "01", "02", "00", "00", "03" }, parser.ApplicationData);
            // Each vector in the dictionary gives the two prefix bytes passed to Parse and then
            // its address bytes, in ascending address order; 0xFFFC keeps its default FF FF, and
            // the file's value for 0xFFFE is also written back into the dictionary.
            Assert.Equal(new[] { "30", "40", "FF", "FF", "30", "40", "00", "44" }, parser.InterruptData);
            Assert.Equal(new[] { "00", "44" }, vectors[0xFFFE]);
            Assert.Equal(4, parser.FileSize);

            // 0xFFF0 (65520) is not a key of vectors, so parsing throws; an Intel HEX line fails
            // the format check instead.
            var unknown = Assert.Throws<Exception>(() => Parse("@1000\n01\n@FFF0\n00 44\n", vectors));
            Assert.Contains("Unknown interrupt vector address: 65520", unknown.Message);
            var format = Assert.Throws<Exception>(() => Parse(":020000040000FA", vectors));
            Assert.Contains("Incorrect file format, must be ti- txt", format.Message);
        }

        [Fact]
        public void FrameCarriesLengthPayloadAndCrc()
        {
            var form = Ui.Open();
            try
            {
                var payload = System.Text.Encoding.ASCII.GetBytes("123456789");
                // The expected frame is 0x80, the length 9, the payload, and then the CRC with its
                // low byte first.
                var frame = (byte[])Ui.Call(form, "BuildFrame", payload);
                // 0x29B1 is the check value of CRC-16 (0x1021, start 0xFFFF) for "123456789".
                Assert.Equal(new byte[] { 0x80, 9 }.Concat(payload).Concat(new byte[] { 0xB1, 0x29 }), frame);
            }
            finally
            {
                form.Close();
            }
        }
    }
}
