/*
 * Internal enum naming seven signal series, with values from 0 to 6.
 */
namespace TorvaZa
{
    internal enum SignalSeriesIndex
    {
        FreqRed,
        FreqBlu,
        FreqGrn,
        FreqOra,
        FreqPur,
        FreqCya,
        Magnetic
    }
}
