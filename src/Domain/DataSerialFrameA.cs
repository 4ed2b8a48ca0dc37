/*
 * Decodes a short data frame into a signed ADC sample, a gain value and a battery byte, from which
 * a voltage and a clamped percentage are derived. Populate stores the buffer and reads each field
 * at a virtual index, so subclasses can change the layout; this layout needs at least four bytes.
 * IsValid is recomputed on each read from the decoded gain and battery byte.
 */
using TorvaZa.Helpers;

namespace TorvaZa.Domain
{
    public class DataSerialFrameA : ISerialFrame
    {
        #region Fields

        private byte _battery;

        #endregion Fields

        #region Properties

        public virtual byte[] RawData { get; protected set; }
        /// <summary>
        /// Uses non-short-circuit &amp;, so every test is evaluated. Gain must be 1 to 20 and the
        /// battery byte 39 to 152.
        /// </summary>
        public virtual bool IsValid => Gain > 0 & Gain < 21 & _battery > 38 & _battery < 153;
        public virtual SerialFrameType FrameType => SerialFrameType.Data;
        public virtual short SampleADC { get; protected set; }
        public virtual short Gain { get; protected set; }
        /// <summary>
        /// Example: battery byte 120 gives 12.0 × 1.04477 ≈ 12.54.
        /// </summary>
        public virtual double BatteryVoltage => _battery / 10.0 * 1.04477;
        public virtual double BatteryPercentage { get; protected set; }
        public virtual ProductVersion MinimumUnitProductVersion => ProductVersion.A;


        protected virtual short SampleIndex => 0;
        protected virtual short GainIndex => 2;
        protected virtual short BatteryIndex => 3;

        #endregion Properties

        #region Constructors

        public DataSerialFrameA()
        {
        }

        #endregion Constructors

        #region Methods

        public virtual void Populate(byte[] rawData)
        {
            RawData = rawData;

            SampleADC = GetSampleADC(RawData[SampleIndex], RawData[SampleIndex + 1]);
            Gain = GetGain(RawData[GainIndex]);
            _battery = RawData[BatteryIndex];
            BatteryPercentage = GetBatteryPercentage();
        }

        protected short GetSampleADC(byte rawByte0, byte rawByte1)
        {
            return Utils.BytesToInt16(rawByte0, rawByte1);
        }

        protected short GetGain(byte rawByte)
        {
            // The gain byte carries an offset of 10; raw 15 gives gain 5.
            return (short)(rawByte - 10);
        }

        protected double GetBatteryPercentage()
        {
            // Linear map clamped to 0 to 100. Example: byte 60 gives 199.998 − 187 ≈ 13.0. Bytes
            // up to 56 give 0, and 87 or more give 100.
            var batteryPercentage = 3.3333 * _battery - 187;
            if (batteryPercentage < 0)
            {
                batteryPercentage = 0;
            }
            if (batteryPercentage > 100)
            {
                batteryPercentage = 100;
            }
            return batteryPercentage;
        }

        #endregion Methods
    }
}
