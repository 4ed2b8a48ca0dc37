/*
 * Writes data log files to a temp folder and loads them through Form_main's file button, answering
 * the dialogs that appear with the Dialogs helper. It then checks the charts, the button text and
 * the private DataFileService. Other tests call DataLogItem, FileName, FileSplitter and
 * DataFileService directly, covering the CSV line format, name parts and the splitting of files
 * larger than MaxItemsInFile. Each test gets its own folder, made in the constructor, and Dispose
 * closes any open form and deletes that folder and DataLogFolder.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TorvaZa.Infrastructure;
using TorvaZa.Infrastructure.DataLogging;
using TorvaZa.Infrastructure.Interfaces;
using Xunit;

namespace TorvaZa.Tests
{
    /// <summary>
    /// Playing back data log files through Form_main, and the file rules it rests on.
    /// </summary>
    public class PlaybackTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "TorvaZa.Tests." + Guid.NewGuid().ToString("N"));
        private Form_main _form;

        public PlaybackTests()
        {
            Directory.CreateDirectory(_folder);
        }

        public void Dispose()
        {
            _form?.Close();
            foreach (var folder in new[] { _folder, Domain.Constants.DataLogFolder }.Where(Directory.Exists))
                Directory.Delete(folder, true);
        }

        private Button FileButton => Ui.Get<Button>(_form, "FileButton");
        private IDataFileService Service => Ui.Get<IDataFileService>(_form, "DataFileService");

        /// <summary>A log of a 20 Hz signal, as the data logger writes it.</summary>
        private string WriteLog(string name, int items)
        {
            // Items are 8 ms apart. The sample at n is 3000 times the sine of a 20 Hz wave taken
            // 128 times a second, the gain is 10, and the last column is n itself.
            var path = Path.Combine(_folder, name);
            File.WriteAllLines(path, Enumerable.Range(0, items).Select(n =>
                new DataLogItem(1700000000000 + n * 8, (short)(3000 * Math.Sin(2 * Math.PI * 20 * n / 128)), 10, (short)n).ToCsvLine()));
            return path;
        }

        /// <summary>
        /// Reuses an open form, moves to the configuration page, then clicks the file button with
        /// the path put into the open dialog. The given answers come first, then "Open" and "OK";
        /// the messages seen are returned.
        /// </summary>
        private System.Collections.Generic.List<string> Load(string path, params string[] answers)
        {
            _form = _form ?? Ui.Open();
            _form.ButtonCONFIG.PerformClick();
            using (var dialogs = new Dialogs(Dialogs.FileName(path), answers.Concat(new[] { "Open", "OK" }).ToArray()))
            {
                FileButton.PerformClick();
                return dialogs.Seen;
            }
        }

        [Fact]
        public void LoadedLogPlaysThroughTheChartsUntilClosed()
        {
            _form = Ui.Open();
            // FRed is set to the log's 20 Hz before loading, and the signal chart's Series[0] is
            // then expected to rise above 700.
            _form.TextBoxFRed.Text = "20";
            Load(WriteLog("log.bcn", 1280));
            Assert.Equal("Close Data File", FileButton.Text);
            Assert.False(_form.GroupBoxCON.Enabled);
            Assert.True(Ui.Pump(3000, () => _form.ChartSignal.Series[0].Points.Last().YValues[0] > 700));
            // The 1280 items play out within three seconds, after which the service reports no
            // more items.
            Assert.True(Ui.Pump(3000, () => !Service.HasMoreDataItems));

            _form.ButtonCONFIG.PerformClick();
            // Closing is done from the configuration page. It stops the service, pauses the form
            // and gives the connection group back.
            FileButton.PerformClick();
            Assert.Equal("Load Data File", FileButton.Text);
            Assert.True(_form.GroupBoxCON.Enabled);
            Assert.False(Service.IsRunning);
            Assert.True(Ui.Get<bool>(_form, "Pause"));
        }

        [Fact]
        public void LargeLogIsSplitWhenTheUserAgrees()
        {
            // MaxItemsInFile + 100 items trigger the size question, and the answer "Yes" splits
            // the file.
            var seen = Load(WriteLog("large.bcn", Domain.Constants.MaxItemsInFile + 100), "Yes");
            Assert.Contains(seen, m => m.StartsWith("large.bcn is too large."));
            // The original moves into an "Original Files" folder beside it. The parts hold 76800
            // and 100 lines, and the first part is the one loaded and played.
            Assert.True(File.Exists(Path.Combine(_folder, "Original Files", "large.bcn")));
            Assert.False(File.Exists(Path.Combine(_folder, "large.bcn")));
            Assert.Equal(new[] { 76800, 100 }, new[] { "large 001.bcn", "large 002.bcn" }.Select(f => File.ReadAllLines(Path.Combine(_folder, f)).Length));
            Assert.Equal("large 001.bcn", Service.FileName.FullName);
            Assert.True(Service.IsRunning);

            _form.ButtonCONFIG.PerformClick();
            FileButton.PerformClick();
            // With "No" the file loads whole: 76800 + 100 gives the 76900 items the service holds.
            Load(WriteLog("kept.bcn", Domain.Constants.MaxItemsInFile + 100), "No");
            Assert.Equal(76900, Service.TotalItems);
            Assert.True(File.Exists(Path.Combine(_folder, "kept.bcn")));
            Assert.True(Service.IsRunning);
        }

        [Fact]
        public void FilesThatAreNotLogsAreRefused()
        {
            var seen = Load(TestHelper.CreateInvalidFile().FullPath.Replace('\\', '/'));
            Assert.Contains(seen, m => m.Contains("Error occurred at line 1."));
            Assert.Equal("Load Data File", FileButton.Text);
            Assert.False(Service.IsRunning);

            var empty = Path.Combine(_folder, "empty.bcn");
            File.WriteAllText(empty, "");
            // An empty file is refused by name and does not start the service.
            seen = Load(empty);
            Assert.Contains("empty.bcn is empty", seen);
            Assert.False(Service.IsRunning);
        }

        [Fact]
        public void SelectDataFolderSetsWhereTheOpenDialogStarts()
        {
            _form = Ui.Open();
            _form.ButtonCONFIG.PerformClick();
            // The folder chosen here becomes the open dialog's InitialDirectory. The file dialog
            // is cancelled so that only this setting is checked.
            using (new Dialogs(Dialogs.Folder(_folder)))
                Ui.Get<Button>(_form, "SelectDataFolderButton").PerformClick();
            using (new Dialogs(null, "Cancel"))
                FileButton.PerformClick();
            Assert.Equal(_folder, Ui.Get<OpenFileDialog>(_form, "OpenDataFileDialog").InitialDirectory);
        }

        [Fact]
        public void LogItemsAndFileNamesKeepTheirForms()
        {
            var item = new DataLogItem(1000, -5, 7, 9);
            // A line holds the time stamp in ms, that time as hh:mm:ss, then the sample, gain and
            // magnetic difference; 1000 ms shows as 00:00:01.
            Assert.Equal("1000,00:00:01,-5,7,9", item.ToCsvLine());
            var back = DataLogItem.FromCsvLine(item.ToCsvLine());
            Assert.Equal(new long[] { 1000, -5, 7, 9 }, new long[] { back.TimeStamp, back.EMSample, back.EMGain, back.MagneticDifference });
            // A three-column line still reads: 12.7 loses its fraction to give 12, and the missing
            // gain and magnetic columns become 0.
            var old = DataLogItem.FromCsvLine("2000,00:00:02,12.7");
            Assert.Equal(new long[] { 12, 0, 0 }, new long[] { old.EMSample, old.EMGain, old.MagneticDifference });

            // The name splits at its last dot, so "log.2024" stays whole, and FullPath joins
            // folder and file with a backslash. With no dot, the extension is empty and FullName
            // has no trailing dot.
            var name = new FileName("log.2024.bcn", "folder");
            Assert.Equal(new[] { "log.2024", "bcn", "folder\\log.2024.bcn" }, new[] { name.Name, name.Extension, name.FullPath });
            Assert.Equal("", new FileName("log", "folder").Extension);
            Assert.Equal("log", new FileName("log", "folder").FullName);
            // UpdateName swaps the name and keeps the extension.
            Assert.Equal("part 1.bcn", name.UpdateName("part 1").FullName);
            // Names compare by value, and the folder is part of that value.
            Assert.Equal(new FileName("a.bcn", "f"), new FileName("a.bcn", "f"));
            Assert.NotEqual(new FileName("a.bcn", "f"), new FileName("a.bcn", "g"));
        }

        [Fact]
        public void SplitterWritesFullPartsInOrder()
        {
            var original = new FileName("log.bcn", _folder);
            WriteLog("log.bcn", 250);
            var items = new DataLogItemList();
            items.AddRange(File.ReadAllLines(Path.Combine(_folder, "log.bcn")).Select(DataLogItem.FromCsvLine));

            // Parts take 100 items each and are numbered with the format "00". The 250 items make
            // log 01, 02 and 03 with 100, 100 and 50 lines, and the call returns log 01.
            var splitter = new FileSplitter(original, 100, "00");
            var first = splitter.SplitFile(new DataLogItemProvider(items), Path.Combine(_folder, "parts"));
            Assert.Equal("log 01.bcn", first.FullName);
            var parts = splitter.CreatedFiles.Select(f => File.ReadAllLines(f.FullPath)).ToList();
            Assert.Equal(new[] { 100, 100, 50 }, parts.Select(p => p.Length));
            // Joined in order, the parts equal the source lines exactly.
            Assert.Equal(items.Select(i => i.ToCsvLine()), parts.SelectMany(p => p));
        }

        [Fact]
        public void ServiceSplitsOnlyALoadedFileWithItems()
        {
            var service = new DataFileService();
            // SplitFile refuses both before any file is loaded and when the loaded file has no
            // items, each with its own message.
            Assert.Equal("File has not been loaded.", Assert.Throws<Exception>(() => service.SplitFile("Original Files", 10, "000")).Message);
            var empty = Path.Combine(_folder, "empty.bcn");
            File.WriteAllText(empty, "");
            service.LoadFile(new FileName("empty.bcn", _folder));
            Assert.Equal("Loaded file is empty.", Assert.Throws<Exception>(() => service.SplitFile("Original Files", 10, "000")).Message);

            // A file that has been played to its end still splits in full.
            WriteLog("played.bcn", 250);
            service.LoadFile(new FileName("played.bcn", _folder));
            // Reading every item first shows that splitting does not depend on the read position.
            while (service.HasMoreDataItems)
                Assert.NotNull(service.NextDataLogItem);
            service.SplitFile("Original Files", 100, "00");
            // After splitting, the service holds the first part, so TotalItems is that part's 100,
            // and the third part has the remaining 50.
            Assert.Equal("played 01.bcn", service.FileName.FullName);
            Assert.Equal(100, service.TotalItems);
            Assert.Equal(50, File.ReadAllLines(Path.Combine(_folder, "played 03.bcn")).Length);
        }
    }
}
