/*
 * Writes samples to numbered .bcn CSV files in one Start–Stop session per instance. Add stamps and
 * queues each sample, writing the queue out at 128 items; a file takes at most maxFileItems lines
 * before the next one opens, and Stop writes what remains. CopyFilesToUserFolder then copies the
 * files elsewhere.
 */
using TorvaZa.Domain;
using System;
using System.Collections.Generic;
using System.IO;

namespace TorvaZa.Infrastructure.DataLogging
{
	public class DataLogger
	{
		private int _maxFileItems;
		private int _fileItemCount;
		private string _fileNamePrefix;
		private FileName _currentFileName;
		private DataLogItemQueue _logItems = new DataLogItemQueue();

		public List<FileName> LogFiles { get; } = new List<FileName>();
		public List<FileName> UserFiles { get; } = new List<FileName>();
		private TimeStampGenerator _timeStampGenerator;
		private int _startCount;
		private int _stopCount;
		private bool IsRunning => _startCount > _stopCount;
		private bool FileIsFull => _fileItemCount == _maxFileItems;

		public void Start(string fileNamePrefix, int maxFileItems)
		{
			// The start and stop counters make each instance single-use: Start fails once it has
			// run, even after Stop.
			if (IsRunning || _stopCount > 0)
			{
				throw new Exception("DataLogger.Start may be called only once for each instance.");
			}

			_maxFileItems = maxFileItems;
			_fileNamePrefix = fileNamePrefix;
			_currentFileName = null;
			LogFiles.Clear();
			UserFiles.Clear();
			_logItems.Clear();
			_timeStampGenerator = null;
			OpenFile();
			_startCount++;
		}

		public void Stop()
		{
			if (!IsRunning)
				return;

			// The stop count goes up before the final flush, so IsRunning is already false there,
			// and a file filled exactly at Stop does not open an empty next file.
			_stopCount++;
			CloseFile();
			_fileNamePrefix = string.Empty;
			_logItems.Clear();
			_timeStampGenerator = null;
		}

		public void CopyFilesToUserFolder(string userFolder)
		{
			if (string.IsNullOrEmpty(userFolder))
			{
				throw new ArgumentException("Cannot be null or empty", nameof(userFolder));
			}
			if (IsRunning || _stopCount == 0)
			{
				throw new InvalidOperationException("Cannot call CopyFilesToUserFolder before Stop.");
			}
			UserFiles.Clear();
			if (userFolder.Length > 0)
			{
				foreach (var file in LogFiles)
				{
					var newFile = new FileName(file.FullName, userFolder);
					// File.Copy without overwrite throws if the target exists; files copied before
					// a failure stay listed in UserFiles.
					File.Copy(file.FullPath, newFile.FullPath);
					UserFiles.Add(newFile);
				}
			}
		}

		private void OpenFile()
		{
			_logItems.Clear();
			CreateLogFile();
		}

		private void CreateLogFile()
		{
			string _folderName = Constants.DataLogFolder;
			Directory.CreateDirectory(_folderName);
			string _timeStamp = DateTime.UtcNow.ToString("yyMMdd HHmmss");
			// Counting the files opened so far gives 001 for the first file; the name also holds
			// the UTC time of creation to the second.
			string _fileCount = (LogFiles.Count + 1).ToString("000");
			_currentFileName = new FileName(_fileNamePrefix + " " + _timeStamp + " " + _fileCount + ".bcn", Constants.DataLogFolder);
			using (var _file = new StreamWriter(_currentFileName.FullPath))
			{
				_file.Write(string.Empty);
				LogFiles.Add(_currentFileName);
				_fileItemCount = 0;
			}
		}

		private void CloseFile()
		{
			FlushLogItemsToFile();
		}

		public void Add(short emSample, short emGain, short magneticDifference)
		{
			if (!IsRunning)
			{
				throw new InvalidOperationException("DataLogger.Add was called out of sequence. Call between Start and Stop.");
			}

			long _timeStamp;
			if (_timeStampGenerator == null)
			{
				_timeStampGenerator = new TimeStampGenerator();
				_timeStamp = _timeStampGenerator.FirstValue;
			}
			else
			{
				_timeStamp = _timeStampGenerator.NextValue;
			}
			DataLogItem _logItem = new DataLogItem(_timeStamp, emSample, emGain, magneticDifference);
			_logItems.Enqueue(_logItem);
			if (_logItems.Count == 128)
				FlushLogItemsToFile();
		}

		private void FlushLogItemsToFile()
		{
			using (StreamWriter _file = new StreamWriter(_currentFileName.FullPath, true))
			{
				// Writing stops at the file limit. With maxFileItems 100 and 128 items queued into
				// an empty file, 100 go here, the next file is created, and the recursive call
				// writes the other 28.
				while (_logItems.Count > 0 && !FileIsFull)
				{
					DataLogItem _logEntry = _logItems.Dequeue();
					_file.WriteLine(_logEntry.ToCsvLine());
					_fileItemCount += 1;
				}

				_file.Write(string.Empty);
				_file.Flush();
				_file.Close();
				if (FileIsFull)
				{
					if (_logItems.Count > 0)
					{
						CreateLogFile();
						FlushLogItemsToFile();
					}
					else // _logItems.Count == 0
					{
						// A file filled exactly while running opens its successor now, so later
						// writes have a target.
						if (IsRunning)
						{
							CreateLogFile();
						}
					}
				}
			}
		}
	}
}
