namespace TorvaZa.My
{
    /// <summary>
    /// The Visual Basic "My" objects the program uses.
    /// </summary>
    internal static class MyProject
    {
        #region Properties

        public static Microsoft.VisualBasic.Devices.Computer Computer { get; } = new Microsoft.VisualBasic.Devices.Computer();

        #endregion Properties
    }
}
