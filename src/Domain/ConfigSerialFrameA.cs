/*
 * Decodes a fixed-layout configuration frame into three frequencies, a brightness level, three
 * status flags, a calibration value and two 16-character version strings. Populate stores the
 * buffer and reads each field at an offset taken from a virtual index property, so subclasses can
 * shift the layout. It then sets IsValid from a marker byte and the frequencies. Populate must run
 * before the decoded properties are read, and this layout needs a buffer that reaches index 47.
 */
using System;
using System.Text;
using TorvaZa.Helpers;

namespace TorvaZa.Domain
{
    public class ConfigSerialFrameA : ISerialFrame
    {
        #region Properties

        public byte[] RawData { get; set; }
        public bool IsValid { get; set; }
        public SerialFrameType FrameType => SerialFrameType.Config;
        public virtual ProductVersion MinimumUnitProductVersion => ProductVersion.A;

        public double Frequency1 { get; set; }
        public double Frequency2 { get; set; }
        public double Frequency3 { get; set; }

        public int Brightness { get; set; }

        #region Status

        public bool Filter { get; set; }
        public bool LowNoise { get; set; }
        public bool LightSwitch { get; set; }

        #endregion Status

        public string HardwareCalibrationText { get; set; }

        public string FirmwareVersion { get; set; }

        public string BootloaderVersion { get; set; }

        #endregion Properties

        #region Constructors

        public ConfigSerialFrameA()
        {
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Each frequency uses the byte at its index and the byte after it. FrameTypeIndex is
        /// private and not virtual, so the marker stays at offset 4 in subclasses.
        /// </summary>
        protected virtual short Frequency1Index => 2;
        private short FrameTypeIndex => 4;
        protected virtual short Frequency2Index => 7;
        protected virtual short Frequency3Index => 11;
        protected virtual short BrightnessIndex => 13;
        protected virtual short StatusIndex => 14;
        protected virtual short HardwareCalibrationIndex => 15;
        protected virtual short FirmwareVersionIndex => 16;
        protected virtual short BootloaderVersionIndex => 32;

        public virtual void Populate(byte[] rawData)
        {
            RawData = rawData;

            Frequency1 = GetFrequency(RawData[Frequency1Index], RawData[Frequency1Index + 1]);
            Frequency2 = GetFrequency(RawData[Frequency2Index], RawData[Frequency2Index + 1]);
            Frequency3 = GetFrequency(RawData[Frequency3Index], RawData[Frequency3Index + 1]);

            // The raw byte is zero-based; adding one gives a range of 1 to 256.
            Brightness = RawData[BrightnessIndex] + 1;

            var status = RawData[StatusIndex];
            // Reads bits 6, 5 and 4 of the status byte and ignores the other bits. Example: 0x50
            // sets Filter and LightSwitch but not LowNoise.
            Filter = (status & 64) > 0;
            LowNoise = (status & 32) > 0;
            LightSwitch = (status & 16) > 0;

            var calibration = RawData[HardwareCalibrationIndex];
            // The calibration byte is kept only as its decimal text.
            HardwareCalibrationText = calibration.ToString();

            FirmwareVersion = GetStringFromRawData(FirmwareVersionIndex, 16);
            BootloaderVersion = GetStringFromRawData(BootloaderVersionIndex, 16);

            // Offset 4 must hold 0xFF. double.Equals treats NaN as equal to NaN, unlike ==, so
            // these checks do reject a coefficient outside ±2048, because Acos returns NaN for it.
            IsValid = RawData[FrameTypeIndex] == 0xff;
            IsValid = IsValid && !Frequency1.Equals(double.NaN);
            IsValid = IsValid && !Frequency2.Equals(double.NaN);
            IsValid = IsValid && !Frequency3.Equals(double.NaN);
        }

        private double GetFrequency(byte coefficientByte0, byte coefficientByte1)
        {
            var coefficient = Utils.BytesToInt16(coefficientByte0, coefficientByte1);
            // The coefficient is big-endian and signed; frequency = SWFS × acos(c / 2048) / 2π.
            // Example: c = 0 gives 128 × (π/2) / 2π = 32, c = 2048 gives 0, and c = −2048 gives
            // 64.
            var frequency = Constants.SWFS * Math.Acos(coefficient / 2048.0) / (2.0 * Math.PI);
            return frequency;
        }

        private string GetStringFromRawData(int startIndex, int length)
        {
            var builder = new StringBuilder();

            for (var i = 0; i < length; i++)
            {
                var rawValue = RawData[startIndex + i];
                // Each byte becomes one character with that code point. Zero bytes therefore stay
                // in the text as NUL characters rather than ending the string.
                var charValue = char.ConvertFromUtf32(rawValue);
                builder.Append(charValue);
            }

            return builder.ToString();
        }

        #endregion Methods
    }
}
