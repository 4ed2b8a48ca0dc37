using TorvaZa.Domain;
using TorvaZa.Infrastructure.Interfaces;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace TorvaZa.Infrastructure
{
	/// <summary>
	/// Logger for listening to serial debug information
	/// </summary>
	internal class DebugSerialLogger : ISerialLogger
	{
		/// <summary>
		/// All debug logs go to this fixed folder; the constructor creates it if absent.
		/// </summary>
		private const string FILEPATH = @"C:\Temp\Logs";

		public bool IsEnabled { get; set; }

		private string _currentTimeString => DateTime.UtcNow.ToString(Constants.DATE_FORMAT_FOR_FILE_NAME);
		private string FileName { get; set; }
		private Queue<string> _messageQueue = new Queue<string>();

		private DebugSerialLogger() { }

		/// <summary>
		/// Instantiates an instance of this class.
		/// </summary>
		/// <param name="fileNamePrefix">Prefix to use for file name</param>
		public DebugSerialLogger(string fileNamePrefix)
		{
			FileName = FILEPATH + @"\" + fileNamePrefix + "_" + _currentTimeString + ".log";
			Directory.CreateDirectory(FILEPATH);
		}

		/// <summary>
		/// Write text to log file.
		/// </summary>
		/// <param name="message">Text to write.</param>
		public void Log(string message)
		{
			if (IsEnabled)
			{
				_messageQueue.Enqueue(message);
				// Messages are written in batches of 100; up to 99 queued messages stay in memory
				// and are never written if the process ends first.
				if (_messageQueue.Count > 99)
				{
					using (var _serialFile = new StreamWriter(FileName, true))
					{
						while (_messageQueue.Count > 0)
						{
							string _message = _messageQueue.Dequeue();
							_serialFile.WriteLine(_message);
						}
					}
				}
			}
		}

		/// <summary>
		/// Write text and accompanying bytes to file.
		/// </summary>
		/// <param name="message">Text to write.</param>
		/// <param name="bytes">Bytes to write alongside text.</param>
		public void Log(string message, byte[] bytes)
		{
			if (IsEnabled)
			{
				StringBuilder _builder = new StringBuilder(message);
				// Last() throws on an empty message, so callers must pass at least one character.
				if (message.Last<char>() != ':' && bytes.Length != 0)
				{
					_builder.Append(":");
				}
				if (bytes.Length != 0)
				{
					_builder.Append(' ');
					for (int _i = 0; _i < bytes.Length; _i++)
					{
						if (_i > 0)
						{
							_builder.Append(",");
						}
						// Bytes are written as comma-separated two-digit hex, for example 0D,FF.
						_builder.AppendFormat("{0:X2}", bytes[_i]);
					}
				}
				Log(_builder.ToString());
			}
		}


	}
}
