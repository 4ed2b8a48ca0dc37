/*
 * Opens the application side of a Cable on COM9 as a SerialPort and the unit side as a FileStream.
 * Tests write hand-built frames into the unit side and check what SerialReader decodes, or read
 * the unit side to check the command text SerialWriter sends. DataA and DataC build data frames,
 * Config builds configuration frames, and Send writes them all in one piece. The constructor opens
 * both ends before any test runs, and Dispose closes them before disposing the cable.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Text;
using TorvaZa.Domain;
using TorvaZa.Infrastructure;
using Xunit;

namespace TorvaZa.Tests
{
    /// <summary>
    /// SerialReader and SerialWriter on a real port, the pty cable, with the test playing the unit.
    /// </summary>
    public class SerialProtocolTests : IDisposable
    {
        private readonly Cable _cable = new Cable("COM9", null);
        private readonly SerialPort _port = new SerialPort("COM9", 115200);
        private readonly FileStream _unit;
        private readonly DebugSerialLogger _logger = new DebugSerialLogger("Test");

        public SerialProtocolTests()
        {
            _port.Open();
            // A buffer size of 1 turns off FileStream's buffering, so reads return what the port
            // wrote and writes go straight through.
            _unit = new FileStream(_cable.UnitEnd, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
        }

        public void Dispose()
        {
            _unit.Dispose();
            _port.Close();
            _cable.Dispose();
        }

        /// <summary>
        /// The sample goes high byte first, and the gain byte carries the gain plus 10. DataC also
        /// sets bit 0x80 in that byte and appends the magnetic difference, high byte first.
        /// </summary>
        private static byte[] DataA(short sample, int gain, byte battery) =>
            new byte[] { 0x0A, (byte)(sample >> 8), (byte)sample, (byte)(gain + 10), battery, 0x0D };

        private static byte[] DataC(short sample, int gain, short magnetic) =>
            new byte[] { 0x0A, (byte)(sample >> 8), (byte)sample, (byte)(0x80 | gain + 10), 100, 0x0D, (byte)(magnetic >> 8), (byte)magnetic };

        /// <summary>A config frame: cos words for 32, 16 and 0 Hz, brightness 5, filter and light switch, calibration 200.</summary>
        private static byte[] Config(bool versionC, byte last = 0x0D)
        {
            var frame = new byte[] { 0x0A, 0, 0, 0x00, 0x00, 0xFF, 0, 0, 0x05, 0xA8, 0, 0, 0x08, 0x00, 4, 64 | 16, 200 }.ToList();
            // The version C threshold byte carries 30 plus 10, the same offset the gain bytes use.
            if (versionC)
                frame.Add(30 + 10);
            frame.AddRange(Encoding.ASCII.GetBytes("firmware 1.2.3  bootloader 4.5.6"));
            frame.Add(last);
            return frame.ToArray();
        }

        private void Send(params byte[][] frames)
        {
            // Six ordinary A data frames follow the given frames, so the last tested frame always
            // has more data after it.
            var bytes = frames.SelectMany(f => f).Concat(Enumerable.Repeat(DataA(0, 1, 100), 6).SelectMany(f => f)).ToArray();
            _unit.Write(bytes, 0, bytes.Length);
            _unit.Flush();
        }

        [Fact]
        public void ReaderDecodesFramesOfBothVersions()
        {
            var reader = new SerialReader(_port, _logger);
            // The two leading bytes are not a frame and are skipped: the first frame read is the A
            // data frame.
            Send(new byte[] { 0x12, 0x34 }, DataA(-1000, 10, 100), Config(false), DataC(4660, 5, -256), Config(true));

            var a = Assert.IsType<DataSerialFrameA>(reader.NextFrame);
            Assert.True(a.IsValid);
            Assert.Equal(new short[] { -1000, 10 }, new[] { a.SampleADC, a.Gain });
            // The battery byte 100 reads as about 10.4477 V.
            Assert.Equal(10.4477, a.BatteryVoltage, 4);

            var configA = Assert.IsType<ConfigSerialFrameA>(reader.NextFrame);
            Assert.True(configA.IsValid);
            Assert.Equal(new[] { 32.0, 16.0, 0.0 }, new[] { configA.Frequency1, configA.Frequency2, configA.Frequency3 }.Select(f => Math.Round(f, 1)));
            Assert.Equal(5, configA.Brightness);
            Assert.Equal(new[] { true, false, true }, new[] { configA.Filter, configA.LowNoise, configA.LightSwitch });
            Assert.Equal("200", configA.HardwareCalibrationText);
            // The 32 version bytes split into two 16-character fields, with trailing spaces kept.
            Assert.Equal("firmware 1.2.3  ", configA.FirmwareVersion);
            Assert.Equal("bootloader 4.5.6", configA.BootloaderVersion);

            var c = Assert.IsType<DataSerialFrameC>(reader.NextFrame);
            Assert.Equal(new short[] { 4660, 5, -256 }, new[] { c.SampleADC, c.Gain, c.MagneticDifference });
            Assert.Equal(ProductVersion.C, c.MinimumUnitProductVersion);
            // The factory gives every version but A the C decoder: a gain byte without the flag keeps its gain.
            var unflagged = (DataSerialFrameC)SerialFrameFactory.CreatePopulatedSerialFrame(new byte[] { 0, 1, 5 + 10, 100, 0x0D, 0, 2 }, SerialFrameType.Data, ProductVersion.B);
            Assert.Equal(5, unflagged.Gain);

            var configC = Assert.IsType<ConfigSerialFrameC>(reader.NextFrame);
            // The extra version C byte, 40, reads as threshold 30 once the 10 is taken off.
            Assert.Equal(30, configC.MagneticThreshold);
            Assert.Equal("bootloader 4.5.6", configC.BootloaderVersion);
        }

        [Fact]
        public void ReaderMarksTheEndOfConfigAndBadFramesInvalid()
        {
            var reader = new SerialReader(_port, _logger);
            // Config ends with 0x0A instead of 0x0D. Then come data frames with gain 0, gain 21,
            // battery byte 38 and battery byte 153, a frame cut off at six bytes, and a good frame
            // with gain 20 and battery byte 152.
            Send(Config(false, 0x0A), DataA(1, 0, 100), DataA(1, 21, 100), DataA(1, 20, 38), DataA(1, 1, 153),
                 new byte[] { 0x0A, 1, 2, 3, 4, 5 }, DataA(7, 20, 152));

            var end = reader.NextFrame;
            Assert.Equal(SerialFrameType.Invalid, end.FrameType);
            // Config builds 50 bytes, and the frame read without its end byte holds 49.
            Assert.Equal(49, end.RawData.Length);
            for (int i = 0; i < 5; i++)
                Assert.False(reader.NextFrame.IsValid);
            var last = Assert.IsType<DataSerialFrameA>(reader.NextFrame);
            Assert.True(last.IsValid);
            Assert.Equal(7, last.SampleADC);
        }

        [Fact]
        public void WriterSendsTheCommandTexts()
        {
            var writer = new SerialWriter(_port, _logger);
            writer.SendSupportMagneticThresholdCommand();
            writer.SendChangeMagneticThresholdCommand(15);
            writer.SendToggleModeCommand();
            writer.SendEmEnableCommand();
            writer.SendMagEnableCommand();

            // The five commands arrive back to back with no separator: M1, then K0F with 15 as two
            // hex digits, then L, O0000 and O8000.
            var expected = "M1K0FLO0000O8000";
            var received = new byte[expected.Length];
            // Read may return fewer bytes than asked, so the loop continues until the whole text
            // is in.
            for (int read = 0; read < received.Length;)
                read += _unit.Read(received, read, received.Length - read);
            Assert.Equal(expected, Encoding.ASCII.GetString(received));
        }
    }
}
