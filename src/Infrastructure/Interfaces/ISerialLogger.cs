/*
 * Internal contract for a switchable logger that records a message, optionally with a byte array.
 */
namespace TorvaZa.Infrastructure.Interfaces
{
    internal interface ISerialLogger
    {
        #region Properties

        bool IsEnabled { get; set; }

        #endregion Properties

        #region Methods
        void Log(string message);

        void Log(string message, byte[] bytes);

        #endregion Methods
    }
}
