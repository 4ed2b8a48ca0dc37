namespace TorvaZa.Domain
{
    /// <summary>
    /// Stands in for unknown frame types. It keeps the raw bytes but decodes nothing.
    /// </summary>
    public class InvalidSerialFrame : ISerialFrame
    {
        #region Properties

        /// <summary>
        /// Validity returns false always
        /// </summary>
        public bool IsValid => false;

        public byte[] RawData { get; protected set; }
        public SerialFrameType FrameType => SerialFrameType.Invalid;

        /// <summary>
        /// Always return A for Invalid Frames
        /// </summary>
        public ProductVersion MinimumUnitProductVersion => ProductVersion.A;

        #endregion Properties

        #region Methods

        public virtual void Populate(byte[] rawData)
        {
            RawData = rawData;
        }

        #endregion Methods
    }
}
