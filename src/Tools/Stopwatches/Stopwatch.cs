/*
 * Holds Chronometer instances in a concurrent dictionary keyed by each one's Token. Callers start
 * a chronometer, then use its token to lap, pause, continue, stop, read or remove it. Start and
 * every token lookup, Flush included through Get, first remove expired chronometers. A token can
 * therefore stop resolving once its chronometer expires.
 */
using VelneRa.Common.Library.Exceptions;
using System.Collections.Concurrent;

namespace VelneRa.Common.Library.Tools.Stopwatches;
public sealed class Stopwatch : ConcurrentDictionary<int, Chronometer>, IDisposable
{
	public Stopwatch()
	{ }

	public Chronometer Start()
	{
		GarbageCollector();

		Chronometer chrono = new Chronometer();

		// TryAdd fails only when this Token is already present, which raises
		// BadRequestAppException.
		if (!TryAdd(chrono.Token, chrono))
			throw new BadRequestAppException("Unable to start a new Chronometer. Duplicated Token.");

		return chrono;
	}

	public Chronometer Get(int aToken)
	{
		GarbageCollector();

		return !TryGetValue(aToken, out Chronometer? chrono)
			? throw new NotFoundAppException("Chronometer not found with token.")
			: chrono;
	}

	public Lap Lap(int aToken)
	{
		GarbageCollector();

		return !TryGetValue(aToken, out Chronometer? chrono)
			? throw new NotFoundAppException("Chronometer not found with token.")
			: chrono.AddLap(aToken);
	}

	public Pause Pause(int aToken)
	{
		GarbageCollector();

		return !TryGetValue(aToken, out Chronometer? chrono)
			? throw new NotFoundAppException("Chronometer not found with token.")
			: chrono.Pause(aToken);
	}

	public Pause Continue(int aToken, Guid aPauseId)
	{
		GarbageCollector();

		return !TryGetValue(aToken, out Chronometer? chrono)
			? throw new NotFoundAppException("Chronometer not found with token.")
			: chrono.EndPause(aToken, aPauseId);
	}

	public Chronometer Stop(int aToken)
	{
		GarbageCollector();

		return !TryGetValue(aToken, out Chronometer? chrono)
			? throw new NotFoundAppException("Chronometer not found with token.")
			: chrono.Stop(aToken);
	}

	public Chronometer Flush(int aToken)
	{
		// Get comes first, so a missing or expired token throws NotFoundAppException before
		// anything is removed.
		Chronometer chrono = Get(aToken);
		TryRemove(chrono.Token, out _);
		return chrono;
	}

	public void GarbageCollector()
	{
		if (this.Any(c => c.Value.HasExpired()))
			this.Where(c => c.Value.HasExpired()).ToList().ForEach(c => TryRemove(c.Key, out _));
	}

	/// <summary>
	/// Dispose only empties the dictionary and calls nothing on the chronometers.
	/// </summary>
	public void Dispose() => Clear();
}
