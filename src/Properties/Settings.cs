namespace TorvaZa.Properties
{
    /// <summary>
    /// User settings, kept between runs.
    /// </summary>
    internal sealed class Settings : System.Configuration.ApplicationSettingsBase
    {
        #region Properties

        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        /// <summary>
        /// The port of the last connection, selected again when the ports are listed.
        /// </summary>
        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("")]
        public string PreviousComPort
        {
            get => (string)this[nameof(PreviousComPort)];
            set => this[nameof(PreviousComPort)] = value;
        }

        #endregion Properties
    }
}
