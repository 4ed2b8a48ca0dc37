/*
 * Holds one logged sample with its millisecond Unix time stamp, and converts it to and from a
 * five-field CSV line.
 */
using System;

namespace TorvaZa.Infrastructure.DataLogging
{
	public class DataLogItem
	{
		public long TimeStamp { get; }
		/// <summary>
		/// The time is taken as UTC and only the time of day is kept, so a TimeStamp of 1000 gives
		/// 00:00:01.
		/// </summary>
		public string TimeString => DateTimeOffset.FromUnixTimeMilliseconds(TimeStamp).DateTime.ToString("HH:mm:ss");
		public short EMSample { get; }
		public short EMGain { get; }
		public short MagneticDifference { get; }

		public DataLogItem(long unixTimeMilliseconds, short emSample, short emGain, short magneticDifference)
		{
			TimeStamp = unixTimeMilliseconds;
			EMSample = emSample;
			EMGain = emGain;
			MagneticDifference = magneticDifference;
		}

		public string ToCsvLine()
		{
			return $"{TimeStamp},{TimeString},{EMSample},{EMGain},{MagneticDifference}";
		}

		public static DataLogItem FromCsvLine(string csvLine)
		{
			string[] _values = csvLine.Split(',');
			long _timeStamp = long.Parse(_values[0]);
			// Field 1, the time string, is ignored on load; numbers parse as floats and truncate
			// toward zero, so 12.7 becomes 12.
			short _emSample = (short)float.Parse(_values[2]);
			short _emGain = 0;
			short _magneticDifference = 0;

			// This protects against loading older versions of the log, that didn't store EMGain and MagneticDifference
			if (_values.Length > 3)
			{
				_emGain = (short)float.Parse(_values[3]);
				_magneticDifference = (short)float.Parse(_values[4]);
			}
			return new DataLogItem(_timeStamp, _emSample, _emGain, _magneticDifference);
		}
	}
}
