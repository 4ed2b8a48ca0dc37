/*
 * Interprets the top bit of a unit's encoded gain byte. When that bit is set, the unit supports a
 * magnetic threshold, counts as product version C, and has the bit removed to leave the plain gain
 * byte.
 */
namespace TorvaZa.Domain
{
    public static class BusinessRules
    {
        #region Methods

        public static bool UnitSupportsMagneticThreshold(byte encodedGainByte)
        {
            // Testing >= 128 on a byte is the same as testing its top bit. Example: 0x8C is true,
            // and decoding it gives 0x0C.
            return encodedGainByte >= Constants.MAGNETIC_MASK;
        }

        public static byte DecodeEncodedGainByte(byte encodedGainByte)
        {
            var decodedGainByte = encodedGainByte;

            if (UnitSupportsMagneticThreshold(encodedGainByte))
            {
                decodedGainByte = (byte)(decodedGainByte - Constants.MAGNETIC_MASK);
            }

            return decodedGainByte;
        }

        public static ProductVersion GetProductVersion(byte encodedGainByte)
        {
            // Only A or C can come from here; B is never returned.
            return UnitSupportsMagneticThreshold(encodedGainByte) ? ProductVersion.C : ProductVersion.A;
        }

        #endregion Methods
    }
}
