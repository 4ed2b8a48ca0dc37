/*
 * Writes the items of a provider into numbered CSV files that share the original file's name and
 * extension, and returns the first file written.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace TorvaZa.Infrastructure.DataLogging
{
	public class FileSplitter
	{
		private readonly FileName _originalFileName;
		private readonly int _numberOfLinesPerFile;
		private readonly string _fileNumberFormat;
		public List<FileName> CreatedFiles { get; }

		private FileSplitter() { }

		public FileSplitter(FileName originalFileName, int numberOfLinesPerFile, string fileNumberFormat)
		{
			if (originalFileName == null) throw new ArgumentNullException(nameof(originalFileName));
			// The original must exist, though only its name and extension are used.
			if (!File.Exists(originalFileName.FullPath))
			{
				throw new ArgumentException(originalFileName.FullPath + " is not a valid file.");
			}
			_originalFileName = originalFileName;
			_numberOfLinesPerFile = numberOfLinesPerFile;
			_fileNumberFormat = fileNumberFormat;
			CreatedFiles = new List<FileName>();
		}

		public FileName SplitFile(DataLogItemProvider logItemProvider, string destinationFolderPath)
		{
			// The count uses all items, not only those left in the provider. 250 items at 100
			// lines give 3 files of 100, 100 and 50, which for log.bcn and format 000 are named
			// from log 001.bcn onward. A line count of 0 throws DivideByZeroException.
			int _numberOfFiles = (int)Math.Ceiling((decimal)logItemProvider.TotalItems / _numberOfLinesPerFile);
			int _fileCount = 0;
			Directory.CreateDirectory(destinationFolderPath);
			while (_fileCount < _numberOfFiles)
			{
				_fileCount++;
				var _newFile = _originalFileName.UpdateName(_originalFileName.Name + " " + _fileCount.ToString(_fileNumberFormat)).FullName;
				FileName _newFileName = new FileName(_newFile, destinationFolderPath);
				CreatedFiles.Add(_newFileName);
				using (var _writer = new StreamWriter(_newFileName.FullPath, false))
				{
					int _logItemCount = 0;
					while (_logItemCount < _numberOfLinesPerFile && logItemProvider.HasMoreItems)
					{
						_logItemCount++;
						var _line = logItemProvider.NextItem;
						_writer.WriteLine(_line.ToCsvLine());
					}
				}
			}
			// CreatedFiles keeps growing across calls; with no items this returns null.
			return CreatedFiles.Count > 0 ? CreatedFiles[0] : null;
		}
	}
}
