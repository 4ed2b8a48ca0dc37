/*
 * Produces a series of Unix millisecond timestamps spaced for 128 per second, starting from now or
 * from a given time. The running value is kept as a decimal so the 7.8125 ms step does not drift.
 * Each read of NextValue advances it and returns it rounded.
 */
using System;

namespace TorvaZa.Infrastructure.DataLogging
{
    public class TimeStampGenerator
    {
        #region Fields

        private const decimal Frequency = 128;

        private decimal _value;

        #endregion Fields

        #region Constructors

        public TimeStampGenerator()
        {
            FirstValue = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
            _value = FirstValue;
        }

        public TimeStampGenerator(DateTimeOffset dateTimeOffset)
        {
            FirstValue = dateTimeOffset.ToUnixTimeMilliseconds();
            _value = FirstValue;
        }

        #endregion Constructors

        #region Properties

        public long FirstValue { get; }

        /// <summary>
        /// Example: starting from 0, successive steps give 7.8125 → 8, 15.625 → 16, 23.4375 → 23
        /// and 31.25 → 31.
        /// </summary>
        private long CurrentValue => (long)Math.Round(_value);

        /// <summary>
        /// A getter with a side effect: every read advances the series.
        /// </summary>
        public long NextValue => GetNextTimestamp();

        /// <summary>
        /// Reflects the last value handed out, or FirstValue before NextValue is first read.
        /// </summary>
        public DateTime TimeStampTime => DateTimeOffset.FromUnixTimeMilliseconds(CurrentValue).UtcDateTime;

        #endregion Properties

        #region Methods

        private long GetNextTimestamp()
        {
            // 1000 / 128 is exactly 7.8125 as a decimal.
            _value += 1000 / Frequency;
            return CurrentValue;
        }

        #endregion Methods
    }
}
