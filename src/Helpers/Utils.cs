/*
 * Small byte helpers. Two conversions treat the first argument as the high byte, and an extension
 * method drains a Queue<byte> into an array.
 */
using System;
using System.Collections.Generic;

namespace TorvaZa.Helpers
{
    public static class Utils
    {
        #region Methods

        public static short BytesToInt16(byte byte0, byte byte1)
        {
            // BitConverter reads in host byte order, so the bytes are swapped first; on a
            // little-endian host, byte0 becomes the high byte. Example: (0x01, 0x02) gives 258.
            var bytes = new[] { byte1, byte0 };
            return BitConverter.ToInt16(bytes, 0);
        }

        public static ushort BytesToUInt16(byte byte0, byte byte1)
        {
            var bytes = new[] { byte1, byte0 };
            return BitConverter.ToUInt16(bytes, 0);
        }

        /// <summary>
        /// Empties the queue as a side effect. An empty queue gives an empty array.
        /// </summary>
        public static byte[] QueueToBytes(this Queue<byte> queue)
        {
            var bytes = new byte[queue.Count];
            var index = 0;

            while (queue.Count > 0)
            {
                bytes[index] = queue.Dequeue();
                index++;
            }

            return bytes;
        }

        #endregion Methods
    }
}
