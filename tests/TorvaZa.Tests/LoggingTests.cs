/*
 * Checks the data logger and the debug serial logger directly, without the form. DataLogger must
 * be started once before Add, splits items into files of the size given to Start, and copies them
 * only after Stop. DebugSerialLogger holds lines back until it has a hundred. Dispose removes the
 * user folder and DataLogFolder, where the data logger writes its files.
 */
using System;
using System.IO;
using System.Linq;
using TorvaZa.Domain;
using TorvaZa.Infrastructure;
using TorvaZa.Infrastructure.DataLogging;
using Xunit;

namespace TorvaZa.Tests
{
    public class LoggingTests : IDisposable
    {
        private readonly string _userFolder = Path.Combine(Path.GetTempPath(), "TorvaZa.Tests." + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            foreach (var folder in new[] { _userFolder, Constants.DataLogFolder }.Where(Directory.Exists))
                Directory.Delete(folder, true);
        }

        [Fact]
        public void DataLoggerStartsOnceFillsFilesInTurnAndCopiesOnlyAfterStop()
        {
            var logger = new DataLogger();
            Assert.Throws<InvalidOperationException>(() => logger.Add(1, 2, 3));
            // Start takes a name and a number of items per file. A second Start fails whether the
            // logger is running or already stopped.
            logger.Start("Test", 3);
            Assert.Throws<Exception>(() => logger.Start("Test", 3));
            // Seven items at three per file give files of 3, 3 and 1 items, numbered with three
            // digits as " 003.bcn" shows. The samples keep their order across files.
            for (short i = 0; i < 7; i++)
                logger.Add(i, 5, (short)-i);
            Assert.Throws<InvalidOperationException>(() => logger.CopyFilesToUserFolder(_userFolder));
            logger.Stop();
            Assert.Throws<Exception>(() => logger.Start("Test", 3));

            var files = logger.LogFiles.Select(f => File.ReadAllLines(f.FullPath).Select(DataLogItem.FromCsvLine).ToList()).ToList();
            Assert.Equal(new[] { 3, 3, 1 }, files.Select(f => f.Count));
            Assert.Equal(Enumerable.Range(0, 7).Select(i => (short)i), files.SelectMany(f => f).Select(item => item.EMSample));
            Assert.EndsWith(" 003.bcn", logger.LogFiles[2].FullName);

            Directory.CreateDirectory(_userFolder);
            // An empty folder name is refused with ArgumentException, even after Stop.
            Assert.Throws<ArgumentException>(() => logger.CopyFilesToUserFolder(""));
            logger.CopyFilesToUserFolder(_userFolder);
            Assert.Equal(3, Directory.GetFiles(_userFolder, "*.bcn").Length);
        }

        [Fact]
        public void DebugLoggerWritesInBatchesOfAHundred()
        {
            var logger = new DebugSerialLogger("Batch") { IsEnabled = true };
            var path = Ui.Get<string>(logger, "FileName");
            // Mono maps the file's backslashes but not the folder the logger made for it.
            Directory.CreateDirectory(Path.GetDirectoryName(path.Replace('\\', '/')));
            logger.Log("Frame", new byte[] { 0x0D, 0xFF });
            for (int i = 1; i < 99; i++)
                logger.Log("message " + i);
            // After 99 lines nothing is on disk yet; the hundredth line writes the whole batch.
            Assert.False(File.Exists(path));
            logger.Log("message 99");
            var lines = File.ReadAllLines(path);
            File.Delete(path);
            Assert.Equal(100, lines.Length);
            // Frame bytes are written as uppercase hex pairs separated by commas, after the label.
            Assert.Equal("Frame: 0D,FF", lines[0]);
            Assert.Equal("message 99", lines[99]);
        }
    }
}
