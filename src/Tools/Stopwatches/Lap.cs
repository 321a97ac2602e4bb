namespace VelneRa.Common.Library.Tools.Stopwatches;
/// <summary>
/// A lap of a Chronometer: its number from 1 and the chronometer's elapsed time when it was taken.
/// </summary>
public sealed class Lap(int aNumber, TimeSpan aElapsed)
{
	public int Number { get; } = aNumber;

	public TimeSpan Elapsed { get; } = aElapsed;
}
