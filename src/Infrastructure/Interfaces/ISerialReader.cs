/*
 * Internal contract exposing whether data is pending and the next decoded ISerialFrame.
 */
using TorvaZa.Domain;

namespace TorvaZa.Infrastructure.Interfaces
{
    internal interface ISerialReader
    {
        #region Properties

        bool HasDataToProcess { get; }

        ISerialFrame NextFrame { get; }

        #endregion Properties
    }
}
