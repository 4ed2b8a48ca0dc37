/*
 * Writes a one-line text file that is not a valid data log into the data log folder, and returns
 * its FileName for tests that need a bad file.
 */
using System.IO;
using System.Windows.Forms;
using TorvaZa.Domain;
using TorvaZa.Infrastructure.DataLogging;

namespace TorvaZa.Infrastructure.DataLogging
{
    public static class TestHelper
    {
        #region Fields

        public static readonly string SimulatedUserFolder = Application.StartupPath + "\\UserFolder";

        #endregion Fields

        #region Methods

        public static FileName CreateInvalidFile()
        {
            var fileName = new FileName("InvalidTestFile.bcn", Constants.DataLogFolder);
            // Creates the folder if it is missing. An existing file with the same name is
            // overwritten.
            Directory.CreateDirectory(Constants.DataLogFolder);
            using (var sw = new StreamWriter(fileName.FullPath))
            {
                sw.WriteLine("This is an invalid entry for a data log file.");

                // Returning inside using still disposes the writer, so the text is flushed and the
                // file closed before the caller gets the name.
                return fileName;
            }
        }

        #endregion Methods
    }
}
