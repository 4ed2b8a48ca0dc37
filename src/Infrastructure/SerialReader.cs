using TorvaZa.Domain;
using TorvaZa.Helpers;
using TorvaZa.Infrastructure.Interfaces;
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Threading;

namespace TorvaZa.Infrastructure
{
	/// <summary>
	/// Class to read serial port data in RalraTra format.
	/// </summary>
	internal class SerialReader : ISerialReader
	{
		private readonly SerialPort _serialPort;
		private Queue<byte> _queue;
		private bool _unitSupportsMagneticThreshold = false;

		/// <summary>
		/// A frame is only started once 32 bytes are buffered, so reads inside a frame of that
		/// length or less do not block.
		/// </summary>
		public bool HasDataToProcess => _serialPort.BytesToRead >= MIN_READ_BUFFER_SIZE;

		public ISerialFrame NextFrame => GetNextFrame();

		private ISerialLogger DebugLogger { get; }

		#region Constants
		private const short MIN_READ_BUFFER_SIZE = 32;
		private const byte CR = 0x0D;
		private const byte LF = 0x0A;
		private const byte DATA_BYTE = 0x0D;
		private const byte CONFIG_BYTE = 0xFF;
		#endregion

		private SerialReader() { }

		/// <summary>
		/// Instantiates a new instance of this class
		/// </summary>
		/// <param name="serialPort">Serial port being used for communication</param>
		/// <param name="debugLogger">Debug logging service</param>
		/// <exception cref="ArgumentNullException"></exception>
		public SerialReader(SerialPort serialPort, ISerialLogger debugLogger)
		{
			_serialPort = serialPort ?? throw new ArgumentNullException(nameof(serialPort));
			DebugLogger = debugLogger ?? throw new ArgumentNullException(nameof(debugLogger));
		}

		/// <summary>
		/// Retrieve the next serial frame. This could be a Data frame or a Config frame.
		/// </summary>
		/// <returns>Populated ISerialFrame object.</returns>
		private ISerialFrame GetNextFrame()
		{
			WaitForEnoughBytesInBuffer();
			var _frameTuple = GetBytesForFrame();
			ISerialFrame _nextCommFrame = SerialFrameFactory
				.CreatePopulatedSerialFrame(_frameTuple.Item1, _frameTuple.Item2, _frameTuple.Item3);

			LogFrame(_frameTuple.Item3, _frameTuple.Item2, _frameTuple.Item1);

			return _nextCommFrame;
		}

		/// <summary>
		/// Wait until there are 32 bytes in the serial read buffer
		/// </summary>
		private void WaitForEnoughBytesInBuffer()
		{
			while (!HasDataToProcess)
			{
				// Busy-waits with 1 ms sleeps and never times out; the calling thread hangs if the
				// unit stops sending.
				Thread.Sleep(1);
			}
		}

		/// <summary>
		/// Returns the bytes, frame type and product version of the next frame read from serial data
		/// </summary>
		/// <returns></returns>
		private Tuple<byte[], SerialFrameType, ProductVersion> GetBytesForFrame()
		{
			_queue = new Queue<byte>();
			SerialFrameType _framedataOrConfig = SerialFrameType.Invalid;
			// The version from the last data frame decides the config frame length below, so a
			// config frame read before any data frame is sized as version A.
			ProductVersion _productVersion = _unitSupportsMagneticThreshold ? ProductVersion.C : ProductVersion.A;

			// Every frame is taken to start just after an LF; bytes before it belong to a partial
			// frame and are dropped.
			DiscardAnyBytesBeforeLf();

			// The third byte after the LF carries the unit and version information, the fifth the
			// frame type.
			byte _gainByte = GetBytes(3);
			byte _frameTypeByte = GetBytes(2);

			switch (_frameTypeByte)
			{
				case DATA_BYTE:
					_unitSupportsMagneticThreshold = BusinessRules.UnitSupportsMagneticThreshold(_gainByte);
					_productVersion = BusinessRules.GetProductVersion(_gainByte);
					if (_productVersion == ProductVersion.C)
					{
						//Get the extra byte to discard
						GetBytes(2);
					}
					_framedataOrConfig = SerialFrameType.Data;
					break;
				case CONFIG_BYTE:
					// Config frames add 43 bytes for version A and 44 otherwise, after the five
					// already read.
					GetBytes((_productVersion == ProductVersion.A) ? 43 : 44);
					byte _postConfig = GetBytes(1);
					// A CR after the config body marks a normal config frame; anything else is
					// read as the end of the config sequence.
					_framedataOrConfig = _postConfig == CR ? SerialFrameType.Config : SerialFrameType.EndOfConfig;
					break;
				default:
					_framedataOrConfig = SerialFrameType.Invalid;
					break;
			}

			var _convertedQueue = _queue.QueueToBytes();
			return new Tuple<byte[], SerialFrameType, ProductVersion>(_convertedQueue, _framedataOrConfig, _productVersion);
		}

		/// <summary>
		/// Wait for line feed, before reading any other data : fixes false start reading
		/// </summary>
		private void DiscardAnyBytesBeforeLf()
		{
			Queue<byte> discardQueue = new Queue<byte>();
			byte _nextByte = (byte)_serialPort.ReadByte();
			while (_nextByte != LF)
			{
				discardQueue.Enqueue(_nextByte);
				_nextByte = (byte)_serialPort.ReadByte();
			}
			if (discardQueue.Count > 0)
			{
				DebugLogger.Log("\tDiscarded", discardQueue.QueueToBytes());
			}
		}

		/// <summary>
		/// Read the specified number of bytes from serial port and add to global queue
		/// </summary>
		/// <param name="byteCount"></param>
		/// <returns></returns>
		private byte GetBytes(int byteCount)
		{
			// Only zero is rejected; a negative count reads nothing and returns 0x00.
			if (byteCount == 0)
			{
				throw new ArgumentOutOfRangeException(nameof(byteCount), byteCount, $"{nameof(byteCount)} must be greater than zero");
			}

			byte _getByte = 0x00;
			for (int i = 0; i < byteCount; i++)
			{
				_getByte = (byte)_serialPort.ReadByte();
				_queue.Enqueue(_getByte);
			}

			// Returns only the last byte read, while every byte read is appended to the frame
			// queue.
			return _getByte;
		}

		private void LogFrame(ProductVersion productVersion, SerialFrameType frameType, byte[] bytesForFrame)
		{
			char _productVersion = productVersion == ProductVersion.A ? 'A' : 'C';

			switch (frameType)
			{
				case SerialFrameType.Data:
					DebugLogger.Log($"\tData frame ({_productVersion})", bytesForFrame);
					break;
				case SerialFrameType.Config:
					DebugLogger.Log($"\tConfig frame ({_productVersion})", bytesForFrame);
					break;
				case SerialFrameType.EndOfConfig:
					DebugLogger.Log($"\tEnd of config frame ({_productVersion})", bytesForFrame);
					break;
				default:
					if (bytesForFrame.Length == 0)
					{
						DebugLogger.Log("\tEmpty frame", bytesForFrame);
					}
					else
					{
						DebugLogger.Log("\tInvalid/Incomplete frame", bytesForFrame);
					}
					break;
			}
		}
	}
}
