/*
 * Picks a frame class from the frame type and product version, populates it with the given bytes
 * and returns it. The two enums that drive this choice are declared here too.
 */
namespace TorvaZa.Domain
{
    public static class SerialFrameFactory
    {
        #region Methods

        public static ISerialFrame CreatePopulatedSerialFrame(byte[] bytesForFrame, SerialFrameType frameType, ProductVersion productVersion)
        {
            ISerialFrame frame;

            switch (frameType)
            {
                case SerialFrameType.Data:
                    // Any version other than A, including B, gets the C layout.
                    switch (productVersion)
                    {
                        case ProductVersion.A:
                            frame = new DataSerialFrameA();
                            break;

                        default:
                            frame = new DataSerialFrameC();
                            break;
                    }

                    break;

                case SerialFrameType.Config:
                    switch (productVersion)
                    {
                        case ProductVersion.A:
                            frame = new ConfigSerialFrameA();
                            break;

                        default:
                            frame = new ConfigSerialFrameC();
                            break;
                    }

                    break;

                // Invalid and EndOfConfig both land here and get an InvalidSerialFrame, which only
                // stores the bytes.
                default:
                    frame = new InvalidSerialFrame();
                    break;
            }

            // Populate runs for every frame chosen, so the array must be long enough for that
            // layout; Constants lists the lengths.
            frame.Populate(bytesForFrame);

            return frame;
        }

        #endregion Methods
    }

    public enum SerialFrameType
    {
        Data,
        Config,
        Invalid,
        EndOfConfig
    }

    public enum ProductVersion
    {
        A,
        B,
        C
    }
}
