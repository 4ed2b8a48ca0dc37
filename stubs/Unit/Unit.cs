// Stand-in for the RalraTra sensor unit, on the far end of the socat pty pair that stands in for the
// serial cable. It behaves as ../shared/protocol.md says: data frames at 128 a second carrying a
// synthetic EM signal (the sum of sines at its three LED frequencies, clipped as an ADC would) and,
// in version C, a magnetic difference; a config frame after "#" and "L"; the commands G, N, O, K, M1,
// L and A/B/C change its state, which its next frames show. It sends version A frames until "M1";
// --version A makes a unit that stays A, --version C one that starts as C. With --bootloader it
// starts in its bootloader and answers the framed bootloader commands. It prints that its port is
// open, then what it receives.
//
// mono TorvaZa.Unit.exe --port PATH [--version A|C] [--battery RAW] [--clip AMPLITUDE]
//                       [--stop SECONDS] [--bad N] [--bootloader]
// --stop ends the data frames that many seconds after the first command; --bad N makes every Nth
// data frame invalid (battery byte 0).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;

namespace TorvaZa.Unit
{
    internal class Unit
    {
        private const double SampleRate = 128.0;
        private readonly object _writeLock = new object();
        private readonly Stream _input;
        private readonly Stream _output;

        // Options
        private readonly byte _battery = 100;          // raw: volts = raw / 10 * 1.04477
        private readonly double _amplitude = 6000;      // peak of the EM signal, before the ADC clips it
        private readonly double _stopAfter = double.MaxValue; // seconds after the first command
        private readonly Stopwatch _sinceFirstCommand = new Stopwatch();
        private readonly int _badEvery;

        // State the frames show
        private bool _versionC;
        private readonly bool _supportsVersionC = true;
        private int _gain = 10;
        private int _brightness = 8;
        private bool _filter, _lowNoise, _lightSwitch, _magnetic = true;
        private byte _calibration = 0x80;
        private int _magThreshold = 20;
        private readonly short[] _sinWords = new short[3];
        private readonly short[] _cosWords = new short[3];
        private volatile bool _configRequested;
        private volatile bool _inBootloader;
        private volatile bool _framedCommandReceived;
        private readonly SortedDictionary<int, byte> _memory = new SortedDictionary<int, byte>();

        private const string Firmware = "RalraTra FW 2.01";
        private const string BootloaderName = "RalraTra BL 1.00";

        public Unit(string[] args)
        {
            string port = null;
            for (int i = 0; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "--port": port = args[++i]; break;
                    case "--version": _versionC = args[++i] == "C"; _supportsVersionC = _versionC; break;
                    case "--battery": _battery = byte.Parse(args[++i]); break;
                    case "--clip": _amplitude = double.Parse(args[++i]); break;
                    case "--stop": _stopAfter = double.Parse(args[++i]); break;
                    case "--bad": _badEvery = int.Parse(args[++i]); break;
                    case "--bootloader": _inBootloader = true; break;
                    default: throw new ArgumentException("Unknown option " + args[i]);
                }
            }
            _input = new FileStream(port, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
            _output = new FileStream(port, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1);
            Log($"port {port} open");
            SetFrequency(0, 10);
            SetFrequency(1, 20);
            SetFrequency(2, 30);
        }

        private static int Main(string[] args)
        {
            var unit = new Unit(args);
            new Thread(unit.Send) { IsBackground = true }.Start();
            unit.Receive();
            return 0;
        }

        private void SetFrequency(int led, double frequency)
        {
            _sinWords[led] = (short)Math.Round(1024 * Math.Sin(2 * Math.PI * frequency / SampleRate));
            _cosWords[led] = (short)Math.Round(2048 * Math.Cos(2 * Math.PI * frequency / SampleRate));
        }

        private double Frequency(int led) => SampleRate * Math.Acos(_cosWords[led] / 2048.0) / (2 * Math.PI);

        private void Write(params byte[] bytes)
        {
            lock (_writeLock)
            {
                _output.Write(bytes, 0, bytes.Length);
                _output.Flush();
            }
        }

        private static void Log(string text)
        {
            Console.WriteLine(text);
            Console.Out.Flush();
        }

        #region Sending

        /// <summary>
        /// In the bootloader, sends '@' every two seconds until a framed command arrives; then data
        /// frames at 128 a second, and a config frame when asked.
        /// </summary>
        private void Send()
        {
            var clock = Stopwatch.StartNew();
            for (long next = 0; _inBootloader; Thread.Sleep(10))
            {
                if (!_framedCommandReceived && clock.ElapsedMilliseconds >= next)
                {
                    Write((byte)'@');
                    next += 2000;
                }
            }
            clock.Restart();
            for (long sent = 0; ; Thread.Sleep(2))
            {
                if (_configRequested)
                {
                    _configRequested = false;
                    Write(ConfigFrame());
                }
                double seconds = clock.Elapsed.TotalSeconds;
                while (sent < seconds * SampleRate && _sinceFirstCommand.Elapsed.TotalSeconds < _stopAfter)
                {
                    sent++;
                    Write(DataFrame(sent / SampleRate, _badEvery > 0 && sent % _badEvery == 0));
                }
            }
        }

        private byte[] DataFrame(double time, bool bad)
        {
            double signal = 0;
            for (int led = 0; led < 3; led++)
                signal += _amplitude / 3 * Math.Sin(2 * Math.PI * Frequency(led) * time);
            short sample = (short)Math.Max(short.MinValue, Math.Min(short.MaxValue, signal));
            bool versionC = _versionC;
            byte gain = (byte)(_gain + 10 | (versionC ? 0x80 : 0));
            var frame = new List<byte> { 0x0A, (byte)(sample >> 8), (byte)sample, gain, bad ? (byte)0 : _battery, 0x0D };
            if (versionC)
            {
                short difference = (short)(_magnetic ? 500 * Math.Sin(2 * Math.PI * 0.25 * time) : 0);
                frame.Add((byte)(difference >> 8));
                frame.Add((byte)difference);
            }
            return frame.ToArray();
        }

        private byte[] ConfigFrame()
        {
            var frame = new List<byte> { 0x0A };
            frame.AddRange(Word(_sinWords[0]).Concat(Word(_cosWords[0])));
            frame.Add(0xFF);
            frame.AddRange(Word(_sinWords[1]).Concat(Word(_cosWords[1])));
            frame.AddRange(Word(_sinWords[2]).Concat(Word(_cosWords[2])));
            frame.Add((byte)(_brightness - 1));
            frame.Add((byte)((_filter ? 64 : 0) | (_lowNoise ? 32 : 0) | (_lightSwitch ? 16 : 0)));
            frame.Add(_calibration);
            if (_versionC)
                frame.Add((byte)(_magThreshold + 10));
            frame.AddRange(Encoding.ASCII.GetBytes(Firmware + BootloaderName));
            frame.Add(0x0D);
            return frame.ToArray();
        }

        private static byte[] Word(short value) => new[] { (byte)(value >> 8), (byte)value };

        #endregion

        #region Receiving

        private int ReadByte()
        {
            int value = _input.ReadByte();
            if (value < 0)
                Environment.Exit(0);
            return value;
        }

        private int ReadHex(int digits)
        {
            var text = new StringBuilder();
            for (int i = 0; i < digits; i++)
                text.Append((char)ReadByte());
            return Convert.ToInt32(text.ToString(), 16);
        }

        private void Receive()
        {
            while (true)
            {
                int command = ReadByte();
                if (!_sinceFirstCommand.IsRunning)
                    _sinceFirstCommand.Start();
                if (_inBootloader)
                {
                    if (command == 0x80)
                        ReceiveBootloaderFrame();
                    continue;
                }
                switch ((char)command)
                {
                    case '#':
                        Log("# play: config frame");
                        _configRequested = true;
                        break;
                    case 'G':
                        _gain = ReadHex(2) - 10;
                        Log("G gain " + _gain);
                        break;
                    case 'N':
                        _brightness = ReadHex(1) + 1;
                        Log("N brightness " + _brightness);
                        break;
                    case 'O':
                        int status = ReadHex(4);
                        _magnetic = (status & 0x8000) != 0;
                        _filter = (status & 0x4000) != 0;
                        _lowNoise = (status & 0x2000) != 0;
                        _lightSwitch = (status & 0x1000) != 0;
                        // A locked calibration box sends 0: the calibration stays as it is.
                        if ((status & 0xFF) != 0)
                            _calibration = (byte)status;
                        Log($"O status {status:X4}: magnetic {_magnetic}, filter {_filter}, low noise {_lowNoise}, light switch {_lightSwitch}, calibration {_calibration}");
                        break;
                    case 'K':
                        _magThreshold = ReadHex(2) - 10;
                        Log("K magnetic threshold " + _magThreshold);
                        break;
                    case 'M':
                        _versionC = ReadByte() == '1' && _supportsVersionC;
                        Log("M magnetic threshold support: version " + (_versionC ? "C" : "A"));
                        break;
                    case 'L':
                        _lightSwitch = !_lightSwitch;
                        _configRequested = true;
                        Log("L toggle mode: light switch " + _lightSwitch);
                        break;
                    case 'A':
                    case 'B':
                    case 'C':
                        int led = command - 'A';
                        _sinWords[led] = (short)ReadHex(4);
                        _cosWords[led] = (short)ReadHex(4);
                        Log($"{(char)command} LED frequency {led + 1}: {Frequency(led):0.0} Hz");
                        break;
                    default:
                        Log($"? unknown byte {command:X2}");
                        break;
                }
            }
        }

        /// <summary>0x80, length, payload, CRC low, CRC high; answers 0, or 1 when the CRC is wrong.</summary>
        private void ReceiveBootloaderFrame()
        {
            _framedCommandReceived = true;
            var payload = new byte[ReadByte()];
            for (int i = 0; i < payload.Length; i++)
                payload[i] = (byte)ReadByte();
            int crc = ReadByte() | ReadByte() << 8;
            if (crc != Crc16(payload))
            {
                Log("bootloader: CRC error");
                Write(1);
                return;
            }
            switch (payload[0])
            {
                case 0x1D:
                    Log("bootloader: run bootloader");
                    Write(0);
                    break;
                case 0x19:
                    Log("bootloader: send version");
                    Write(Encoding.ASCII.GetBytes(BootloaderName));
                    break;
                case 0x15:
                    Log("bootloader: erase application");
                    _memory.Clear();
                    Write(0);
                    break;
                case 0x10:
                    int address = payload[1] | payload[2] << 8;
                    for (int i = 4; i < payload.Length; i++)
                        _memory[address + i - 4] = payload[i];
                    Log($"bootloader: block 0x{address:X4} {payload.Length - 4} bytes: {BitConverter.ToString(payload, 4).Replace('-', ' ')}");
                    Write(0);
                    break;
                case 0x1C:
                    Log($"bootloader: run application ({_memory.Count} bytes received)");
                    _inBootloader = false;
                    break;
            }
        }

        /// <summary>CRC-16, polynomial 0x1021, start 0xFFFF, most significant bit first.</summary>
        private static int Crc16(byte[] data)
        {
            int crc = 0xFFFF;
            foreach (byte b in data)
            {
                crc ^= b << 8;
                for (int bit = 0; bit < 8; bit++)
                    crc = (crc & 0x8000) != 0 ? (crc << 1 ^ 0x1021) & 0xFFFF : crc << 1 & 0xFFFF;
            }
            return crc;
        }

        #endregion
    }
}
