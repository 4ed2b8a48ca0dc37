/*
 * Declares one compile-time version string constant for the application.
 */
namespace TorvaZa
{
    public static class ApplicationConstants
    {
        #region Fields

        public const string Version = "TorvaZa_D05";

        #endregion Fields
    }
}
