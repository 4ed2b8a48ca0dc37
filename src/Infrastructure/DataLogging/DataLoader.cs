/*
 * Reads a log file line by line into a list of items, parsing each line as CSV.
 */
using TorvaZa.Infrastructure.DataLogging;
using System;
using System.IO;

namespace TorvaZa.Infrastructure.DataLogging
{
	public class DataLoader
	{
		private FileName LogFileName { get; }
		public DataLogItemList LogItems { get; } = new DataLogItemList();

		public DataLoader(FileName logFileName)
		{
			LogFileName = logFileName;
		}

		public void LoadData()
		{
			using (StreamReader _sr = new StreamReader(LogFileName.FullPath))
			{
				int _lineNumber = 0;
				while (!_sr.EndOfStream)
				{
					_lineNumber++;
					string _logLine = _sr.ReadLine();
					try
					{
						DataLogItem _dataLogItem = DataLogItem.FromCsvLine(_logLine);
						LogItems.Add(_dataLogItem);
					}
					catch (Exception _ex)
					{
						// Line numbers count from 1 and include blank lines, which fail to parse;
						// items already added stay in LogItems when this exception propagates.
						string _message = $"Could not load file:\n{LogFileName}\n\nError occurred at line {_lineNumber}. Check that file format is correct.\n\nError is: {_ex.Message}";
						throw new Exception(_message, _ex);
					}
				}
			}
		}
	}
}
