/*
 * Internal contract for sending the two magnetic-threshold commands, with the threshold passed as
 * one byte.
 */
namespace TorvaZa.Infrastructure.Interfaces
{
    internal interface ISerialWriter
    {
        #region Methods

        void SendSupportMagneticThresholdCommand();

        void SendChangeMagneticThresholdCommand(byte magneticThreshold);

        #endregion Methods
    }
}
