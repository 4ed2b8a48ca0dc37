// Stand-in for Managed DirectX's DirectSound (Microsoft.DirectX.DirectSound): no package serves it
// and this machine has no sound device. It holds the types and members that Form_main uses and
// keeps the values set on them; it plays no sound.
using System.Windows.Forms;

namespace Microsoft.DirectX.DirectSound
{
    public class Device
    {
        public CooperativeLevel CooperativeLevel { get; private set; }

        public void SetCooperativeLevel(Control owner, CooperativeLevel level) { CooperativeLevel = level; }
    }

    public class WaveFormat
    {
        public WaveFormatTag FormatTag { get; set; }
        public short Channels { get; set; }
        public int SamplesPerSecond { get; set; }
        public short BitsPerSample { get; set; }
        public int AverageBytesPerSecond { get; set; }
        public short BlockAlign { get; set; }
    }

    public class BufferDescription
    {
        public BufferDescription() { }
        public BufferDescription(WaveFormat format) { Format = format; }

        public WaveFormat Format { get; set; }
        public int BufferBytes { get; set; }
        public BufferDescriptionFlags Flags { get; set; }
        public bool ControlVolume { get; set; }
    }

    public class SecondaryBuffer : System.IDisposable
    {
        public SecondaryBuffer(BufferDescription description, Device device) { Description = description; }

        public BufferDescription Description { get; }
        /// <summary>Hundredths of a decibel, from -10000 (silent) to 0.</summary>
        public int Volume { get; set; }
        public bool Playing { get; private set; }
        public System.Array Data { get; private set; }

        public void Write(int offset, System.Array data, LockFlag flags) { Data = data; }
        public void Play(int priority, BufferPlayFlags flags) { Playing = true; }
        public void Dispose() { Playing = false; }
    }

    public enum CooperativeLevel { Normal = 1 }
    public enum WaveFormatTag { Pcm = 1 }
    public enum BufferDescriptionFlags { GlobalFocus = 0x8000 }
    public enum LockFlag { EntireBuffer = 2 }
    public enum BufferPlayFlags { Looping = 1 }
}
