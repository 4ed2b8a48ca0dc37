/*
 * Common contract for decoded serial frames. Populate takes the raw bytes and fills the frame;
 * after that, its validity, frame type and lowest product version can be read.
 */
namespace TorvaZa.Domain
{
    public interface ISerialFrame
    {
        #region Properties

        byte[] RawData { get; }

        bool IsValid { get; }

        SerialFrameType FrameType { get; }
        ProductVersion MinimumUnitProductVersion { get; }

        #endregion Properties

        #region Methods

        void Populate(byte[] rawData);

        #endregion Methods
    }
}
