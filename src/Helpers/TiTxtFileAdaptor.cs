/*
 * The constructor stores the text, a caller-supplied table of vector addresses and two branch
 * bytes, then parses at once; results are exposed through three lists and FileSize. Parsing
 * upper-cases the text, collapses whitespace, strips everything except hex digits, '@' and spaces,
 * and splits on '@'. Application segments are joined in file order, with '00' filler covering
 * address gaps. The final segment's words are written into the supplied table, which is then
 * flattened into interrupt and reset lists. Any failure is rethrown as a plain Exception with a
 * fixed prefix.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace TorvaZa.Helpers
{
    /// <summary>
    /// Parses a TI-TXT firmware image into flat lists of hex byte strings. Segments start with '@'
    /// and a four-digit hex address. The last segment holds the interrupt vectors; the segments
    /// before it hold application data.
    /// </summary>
    internal class TiTxtFileAdaptor
    {
        #region Fields

        private string fileData;
        /// <summary>
        /// Supplied by the caller and updated in place. The order in which it enumerates its
        /// entries decides how they split between InterruptData and ResetData.
        /// </summary>
        private Dictionary<ushort, string[]> interruptVectors;

        private string BRANCH_INSTRUCTION_LOW;
        private string BRANCH_INSTRUCTION_HIGH;
        #endregion Fields

        #region Properties

        public bool FileWasParsed { get; private set; } = false;
        public List<string> ApplicationData { get; private set; } = new List<string>();
        public List<string> InterruptData { get; private set; } = new List<string>();
        public List<string> ResetData { get; private set; } = new List<string>();

        /// <summary>
        /// Counts application bytes plus one for each vector entry written; filler is not counted.
        /// </summary>
        public int FileSize { get; private set; } = 0;

        #endregion Properties

        #region Constructors

        public TiTxtFileAdaptor(string fileData, Dictionary<ushort, string[]> interruptVectors, string branchInstructionLow, string branchInstructionHigh)
        {
            this.fileData = fileData;
            this.interruptVectors = interruptVectors;
            this.BRANCH_INSTRUCTION_LOW = branchInstructionLow;
            this.BRANCH_INSTRUCTION_HIGH = branchInstructionHigh;
            // Because parsing runs in the constructor, a bad file makes the constructor throw.
            ParseFileData();
        }

        #endregion Constructors

        #region Methods

        private void ParseFileData()
        {
            FileWasParsed = false;
            ApplicationData.Clear();
            InterruptData.Clear();
            ResetData.Clear();

            try
            {
                // An empty string throws IndexOutOfRangeException here, which the handler below
                // catches and wraps.
                if (fileData[0] == '@')
                {
                    PrepareFileData();

                    // Trimming the leading '@' keeps the first split item from being empty. Each
                    // segment then starts with four address digits and a space.
                    var fileDataSegments = fileData.TrimStart('@').Split('@');

                    var lastDataSegmentIndex = fileDataSegments.Length - 1;
                    // With only one segment this is −1, so no application data is parsed and that
                    // segment is read as the vector segment.
                    var lastApplicationDataIndex = lastDataSegmentIndex - 1;

                    ParseApplicationData(fileDataSegments, lastApplicationDataIndex);
                    ParseInterruptData(fileDataSegments[lastDataSegmentIndex]);

                    FileWasParsed = true;
                }
                else
                {
                    throw new Exception("The file could not be parsed:" + Environment.NewLine + Environment.NewLine + "Incorrect file format, must be ti- txt");
                }
            }
            catch (Exception ex)
            {
                // Only the inner message is kept; the original exception type and stack trace are
                // lost.
                throw new Exception("The file could not be parsed:" + Environment.NewLine + Environment.NewLine + ex.Message);
            }
        }

        private void PrepareFileData()
        {
            fileData = fileData.ToUpper();
            // Whitespace is collapsed before filtering, so line breaks survive as single spaces.
            // Example: "@C000\r\n31 40" becomes "@C000 31 40". Letters other than A–F are then
            // removed.
            fileData = Regex.Replace(fileData, @"\s+", " ");
            fileData = Regex.Replace(fileData, @"[^0123456789ABCDEF@ ]", "");
        }

        private void ParseApplicationData(string[] fileDataSegments, int lastApplicationDataIndex)
        {
            var dataChunks = new List<DataSegment>();

            for (var i = 0; i <= lastApplicationDataIndex; i++)
            {
                // Remove(0, 5) drops the address and its trailing space. TrimEnd stops the final
                // space from producing an empty item.
                var data    = fileDataSegments[i].Remove(0, 5).TrimEnd(' ').Split(' ').ToList();
                // Remove(4) keeps the first four characters and reads them as hex. Example: "C000"
                // gives 49152.
                var address = Convert.ToUInt16(fileDataSegments[i].Remove(4), 16);

                dataChunks.Add(new DataSegment(address, data));
            }

            for (var i = 1; i <= lastApplicationDataIndex; i++)
            {
                var currentDataChunk  = dataChunks[i];
                var previousDataChunk = dataChunks[i - 1];

                // Gap = next address − previous address − previous byte count. Example: 16 bytes
                // at 0xC000 followed by a segment at 0xC020 gives 32 − 16 = 16 filler bytes. A
                // zero or negative gap adds none.
                var discontinuityLength = currentDataChunk.Address - previousDataChunk.Address - previousDataChunk.Data.Count;

                for (var j = 0; j < discontinuityLength; j++)
                {
                    // Filler is attached to the earlier chunk, so it comes out between the two
                    // segments' data.
                    previousDataChunk.Filler.Add("00");
                }
            }

            // Output follows the segment order in the file; segments are not sorted by address.
            foreach (var dataChunk in dataChunks)
            {
                ApplicationData.AddRange(dataChunk.Data);
                ApplicationData.AddRange(dataChunk.Filler);
                FileSize += dataChunk.Data.Count;
            }
        }

        private void ParseInterruptData(string interruptDataSegment)
        {
            var startingAddress = Convert.ToUInt16(interruptDataSegment.Remove(4), 16);
            var interruptVectors = interruptDataSegment.Remove(0, 5).TrimEnd(' ').Split(' ');
            var i = 0;

            // Items are taken two at a time: i points at the pair, and j gets an extra step, so
            // each pass consumes one 16-bit vector and the address advances by 2.
            for (var j = 0; j <= interruptVectors.Length - 1; j++)
            {
                // Each address reached must already be a key in the supplied table; otherwise
                // parsing fails with that address shown in decimal.
                if (this.interruptVectors.ContainsKey(startingAddress))
                {
                    this.interruptVectors[startingAddress] = new[] { interruptVectors[i], interruptVectors[i + 1] };
                    i += 2;
                    j += 1;

                    FileSize += 1;
                }
                else
                {
                    throw new Exception(string.Format("Unknown interrupt vector address: {0}", startingAddress));
                }

                // Stops at 0xFFFE. Without this stop, += 2 on the ushort would wrap to 0; any
                // words after it are ignored.
                if (startingAddress == 0xfffe)
                {
                    break;
                }

                startingAddress += 2;
            }

            var z = 0;
            // Walks the whole supplied table, including entries the file did not set.
            foreach (var kvp in this.interruptVectors)
            {
                // The first 26 entries each add four items: the two branch bytes, then the
                // vector's two bytes. Later entries add only their two bytes to ResetData.
                // Example: 27 entries give 104 interrupt items and 2 reset items.
                if (z < 26)
                {
                    InterruptData.Add(BRANCH_INSTRUCTION_LOW);
                    InterruptData.Add(BRANCH_INSTRUCTION_HIGH);
                    InterruptData.Add(kvp.Value[0]);
                    InterruptData.Add(kvp.Value[1]);
                }
                else
                {
                    ResetData.Add(kvp.Value[0]);
                    ResetData.Add(kvp.Value[1]);
                }
                z++;
            }
        }

        #endregion Methods
    }

    /// <summary>
    /// One parsed segment: its start address, its hex byte strings, and the '00' filler needed to
    /// reach the next segment's address.
    /// </summary>
    internal class DataSegment
    {
        #region Properties

        public ushort Address { get; private set; }
        public List<string> Data { get; private set; }
        public List<string> Filler { get; private set; }

        #endregion Properties

        #region Constructors

        public DataSegment(ushort address, List<string> data)
        {
            Address = address;
            Data    = data;
            Filler  = new List<string>();
        }

        #endregion Constructors
    }
}
