/*
 * Starts the program: turns on visual styles and GDI text rendering, then runs Form_main on an STA
 * thread until it closes.
 */
using System;
using System.Windows.Forms;

namespace TorvaZa
{
    internal static class Program
    {
        #region Methods

        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form_main());
        }

        #endregion Methods
    }
}
