using TorvaZa.Infrastructure.Interfaces;
using System;
using System.IO.Ports;

namespace TorvaZa.Infrastructure
{
	/// <summary>
	/// Class to write serial port data in RalraTra format.
	/// </summary>
	internal class SerialWriter : ISerialWriter
	{
		private SerialPort _serialPort;
		private ISerialLogger _logger;

		/// <summary>
		/// Instantiates a new instance of this class
		/// </summary>
		/// <param name="serialPort">Serial port being used for communication</param>
		/// <param name="debugLogger">Debug logging service</param>
		/// <exception cref="ArgumentNullException"></exception>
		public SerialWriter(SerialPort serialPort, ISerialLogger debugLogger)
		{
			_serialPort = serialPort ?? throw new ArgumentNullException(nameof(serialPort));
			_logger = debugLogger ?? throw new ArgumentNullException(nameof(debugLogger));
		}

		/// <summary>
		/// Instruct the RalraTra unit to support magnetic threshold functionality
		/// </summary>
		public void SendSupportMagneticThresholdCommand()
		{
			// Commands are sent as plain ASCII text with no terminator added.
			SendCommand("M1");
		}

		/// <summary>
		/// Change the magnetic threshold on the unit
		/// </summary>
		/// <param name="magneticThreshold">New magnetic threshold</param>
		public void SendChangeMagneticThresholdCommand(byte magneticThreshold)
		{
			// The threshold is sent as two uppercase hex digits, for example 10 becomes "K0A".
			SendCommand($"K{magneticThreshold:X2}");
		}

		/// <summary>
		/// Sends toggle mode command to the RalraTra instrument. Response to this command
		/// will be an updated config frame.
		/// </summary>
		public void SendToggleModeCommand()
		{
			SendCommand("L");
		}


		/// <summary>
		/// Sends command to the RalraTra unit to only allow EM Mode
		/// </summary>
		public void SendEmEnableCommand()
		{
			SendCommand("O0000");
		}

		/// <summary>
		/// Sends command to the RalraTra unit to allow EM and Mag modes.
		/// </summary>
		public void SendMagEnableCommand()
		{
			SendCommand("O8000");
		}

		/// <summary>
		/// Send command to instrument
		/// </summary>
		/// <param name="cmd"></param>
		private void SendCommand(string cmd)
		{
			// Write blocks or throws as the port does; the command is logged only after a
			// successful write.
			_serialPort.Write(cmd);
			_logger.Log("Sent command: " + cmd);
		}
	}
}
