/*
 * Contract for loading a data log by FileName, reading items through NextDataLogItem while
 * HasMoreDataItems holds, reporting a total count, and splitting the file by a maximum item count.
 */
using TorvaZa.Infrastructure.DataLogging;

namespace TorvaZa.Infrastructure.Interfaces
{
    public interface IDataFileService
    {
        #region Properties

        FileName FileName { get; }
        bool IsRunning { get; set; }
        DataLogItem NextDataLogItem { get; }
        bool HasMoreDataItems { get; }
        int TotalItems { get; }

        #endregion Properties

        #region Methods

        void LoadFile(FileName fileName);

        void SplitFile(string backupFolderName, int maxItemsPerFile, string fileNumberFormat);

        #endregion Methods
    }
}
