/*
 * Loads a data log file into one in-memory list and hands its items out in order through a
 * provider, and can split the loaded file into numbered parts. SplitFile needs a prior LoadFile:
 * it moves the original into a backup subfolder, writes the parts into the original folder, then
 * reloads the first part.
 */
using TorvaZa.Infrastructure.DataLogging;
using TorvaZa.Infrastructure.Interfaces;
using System;
using System.IO;

namespace TorvaZa.Infrastructure
{
	public class DataFileService : IDataFileService
	{
		private DataLogItemList LogItems { get; } = new DataLogItemList();
		private DataLogItemProvider DataLogItemProvider { get; set; } = null;
		public FileName FileName { get; private set; }
		/// <summary>
		/// Each read of this property advances the provider by one item; it is null before any file
		/// is loaded.
		/// </summary>
		public DataLogItem NextDataLogItem => DataLogItemProvider?.NextItem;
		public bool HasMoreDataItems => DataLogItemProvider?.HasMoreItems ?? false;
		public int TotalItems => LogItems.Count;
		public bool IsRunning { get; set; } = false;
		public FileName BackupFileName { get; private set; } = null;

		public void LoadFile(FileName fileName)
		{
			FileName = fileName;
			// Parsing finishes before LogItems is cleared, so a file that fails to parse leaves
			// the previous items and provider in place, though FileName already names the new
			// file.
			DataLoader _dataLoader = new DataLoader(FileName);
			_dataLoader.LoadData();
			LogItems.Clear();
			foreach (DataLogItem item in _dataLoader.LogItems)
			{
				LogItems.Add(item);
			}
			DataLogItemProvider = new DataLogItemProvider(LogItems);
		}

		public void SplitFile(string backupFolderName, int maxItemsPerFile, string fileNumberFormat)
		{
			if (backupFolderName == null) throw new ArgumentNullException(nameof(backupFolderName));
			if (fileNumberFormat == null) throw new ArgumentNullException(nameof(fileNumberFormat));
			if (FileName == null) throw new Exception("File has not been loaded.");
			if (TotalItems == 0) throw new Exception("Loaded file is empty.");
			BackupFile(backupFolderName);
			FileSplitter _fileSplitter = new FileSplitter(BackupFileName, maxItemsPerFile, fileNumberFormat);
			// A fresh provider over the loaded items, so that every item is split however far
			// playback has read; FileName becomes the first split file.
			FileName = _fileSplitter.SplitFile(new DataLogItemProvider(LogItems), FileName.Path);
			LoadFile(FileName);
		}

		private void BackupFile(string backupFolderName)
		{
			string backupFolderPath = Path.Combine(FileName.Path, backupFolderName);
			Directory.CreateDirectory(backupFolderPath);
			BackupFileName = new FileName(FileName.FullName, backupFolderPath);
			File.Move(FileName.FullPath, BackupFileName.FullPath);
		}
	}
}
