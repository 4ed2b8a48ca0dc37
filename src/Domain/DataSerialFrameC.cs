/*
 * Extends the data frame with a signed two-byte magnetic difference at offset 5, and decodes gain
 * with the magnetic flag bit removed.
 */
using TorvaZa.Helpers;

namespace TorvaZa.Domain
{
    public class DataSerialFrameC : DataSerialFrameA
    {
        #region Properties

        protected virtual short MagneticDifferenceIndex => 5;

        /// <summary>
        /// Overriding the auto-property gives this class its own backing field. The base Populate
        /// writes into it through the virtual setter, and the value is then replaced below.
        /// </summary>
        public override short Gain { get; protected set; }

        public virtual short MagneticDifference { get; protected set; }

        public override ProductVersion MinimumUnitProductVersion => ProductVersion.C;

        #endregion Properties

        #region Constructors

        public DataSerialFrameC()
        {
        }

        #endregion Constructors

        #region Methods

        public override void Populate(byte[] rawData)
        {
            base.Populate(rawData);

            // Reads offset 2 directly rather than through GainIndex. Example: raw 143 decodes to
            // 15, giving gain 5; raw 15 also gives 5.
            var gain = rawData[2];
            // Clears the flag bit where it is set, then removes the offset of 10.
            Gain = (short)(BusinessRules.DecodeEncodedGainByte(gain) - 10);

            // Read big-endian, the same way as the sample.
            MagneticDifference = Utils.BytesToInt16(RawData[MagneticDifferenceIndex], RawData[MagneticDifferenceIndex + 1]);
        }

        #endregion Methods
    }
}
