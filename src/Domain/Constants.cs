/*
 * Collects shared constants: the scale factor for frequency decoding, frame lengths per frame type
 * and product version, timestamp formats, magnetic flag and threshold limits, data-log sizing, and
 * a log folder under the executable's startup path.
 */
using System.Windows.Forms;

namespace TorvaZa.Domain
{
    public static class Constants
    {
        #region Fields

        public const double SWFS = 128.0;
        /// <summary>
        /// Computed once from Application.StartupPath at type initialisation, so it is a runtime
        /// value rather than a const.
        /// </summary>
        public static readonly string DataLogFolder = Application.StartupPath + "\\DataLogs";

        #endregion Fields

        #region Classes

        #region Frame Length

        /// <summary>
        /// Each C length is the A length plus the extra bytes the C frame class reads: 4 to 7 for
        /// data and 48 to 49 for config.
        /// </summary>
        public const short DataSerialFrameA_Length = 4;
        public const short DataSerialFrameC_Length = 7;
        public const short ConfigSerialFrameA_Length = 48;
        public const short ConfigSerialFrameC_Length = 49;

        #endregion Frame Length

        #region Formats

        public const string DATE_FORMAT = "yyyy-MM-dd HH:mm:ss.fff";
        public const string DATE_FORMAT_FOR_FILE_NAME = "yyyy-MM-dd_HH-mm-ss-fff";

        #endregion Formats

        #region Magnetic

        /// <summary>
        /// The top bit of a byte, 128. BusinessRules treats any encoded gain byte at or above it as
        /// carrying the flag.
        /// </summary>
        public const byte MAGNETIC_MASK = 0b1000_0000;

        public const byte MIN_MAG_THRESHOLD = 5;
        public const byte MAX_MAG_THRESHOLD = 99;

        #endregion Magnetic

        public const int FileDataItemLoadIncrement = 256;

        public const int MaximumTimeBase = 600; //Seconds

        /// <summary>
        /// 76800 = 600 seconds × 128 items per second.
        /// </summary>
        public const int MaxItemsInFile = 76800; //Roughly 10 minutes @ 128 Hz

        #endregion Classes
    }
}
