/*
 * Extends the configuration frame with a magnetic-threshold byte at offset 16. Both version
 * strings move one byte later, so the layout ends at index 48.
 */
namespace TorvaZa.Domain
{
    public class ConfigSerialFrameC : ConfigSerialFrameA
    {
        #region Properties

        protected virtual short MagneticThresholdIndex => 16;
        protected override short FirmwareVersionIndex => (short)(base.FirmwareVersionIndex + 1);
        protected override short BootloaderVersionIndex => (short)(base.BootloaderVersionIndex + 1);
        public virtual ushort MagneticThreshold { get; protected set; }

        #endregion Properties

        #region Methods

        public override ProductVersion MinimumUnitProductVersion => ProductVersion.C;

        public override void Populate(byte[] rawData)
        {
            // The base class reads the version strings through the overridden virtual indexes, so
            // they already come from the shifted offsets.
            base.Populate(rawData);

            var encodedMagneticThreshold = RawData[MagneticThresholdIndex];
            // The stored byte carries an offset of 10. Example: raw 25 gives a threshold of 15.
            MagneticThreshold = (ushort)(encodedMagneticThreshold - 10);
        }

        #endregion Methods
    }
}
