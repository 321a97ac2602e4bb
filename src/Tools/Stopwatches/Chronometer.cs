using VelneRa.Common.Library.Exceptions;

namespace VelneRa.Common.Library.Tools.Stopwatches;
/// <summary>
/// One running chronometer, held in the Stopwatch registry under its Token; every call must bring
/// that token back.
/// </summary>
public sealed class Chronometer
{
	private readonly TimeSpan _LifeTime;

	public int Token { get; } = Random.Shared.Next(1, int.MaxValue);

	public DateTime StartedAt { get; } = DateTime.UtcNow;

	public DateTime? StoppedAt { get; private set; }

	public IList<Lap> Laps { get; } = [];

	public IList<Pause> Pauses { get; } = [];

	/// <summary>
	/// Start to stop (or now), less the time spent in pauses; an open pause counts up to the same end.
	/// </summary>
	public TimeSpan Elapsed
	{
		get
		{
			DateTime lEnd = StoppedAt ?? DateTime.UtcNow;
			return Pauses.Aggregate(lEnd - StartedAt, (lTotal, p) => lTotal - ((p.EndedAt ?? lEnd) - p.StartedAt));
		}
	}

	/// <param name="aLifeTime">Time after its start when it expires; one day by default.</param>
	public Chronometer(TimeSpan? aLifeTime = null)
	{
		_LifeTime = aLifeTime ?? TimeSpan.FromDays(1);
	}

	public Lap AddLap(int aToken)
	{
		CheckRunning(aToken);

		Lap lap = new(Laps.Count + 1, Elapsed);
		Laps.Add(lap);
		return lap;
	}

	public Pause Pause(int aToken)
	{
		CheckRunning(aToken);

		Pause pause = new();
		Pauses.Add(pause);
		return pause;
	}

	public Pause EndPause(int aToken, Guid aPauseId)
	{
		CheckToken(aToken);

		Pause pause = Pauses.FirstOrDefault(p => p.Id == aPauseId) ?? throw new NotFoundAppException("Pause not found with id.");
		pause.EndedAt ??= DateTime.UtcNow;
		return pause;
	}

	public Chronometer Stop(int aToken)
	{
		CheckRunning(aToken);

		StoppedAt = DateTime.UtcNow;
		return this;
	}

	public bool HasExpired() => DateTime.UtcNow - StartedAt > _LifeTime;

	private void CheckToken(int aToken)
	{
		if (aToken != Token)
			throw new BadRequestAppException("Invalid token for this Chronometer.");
	}

	private void CheckRunning(int aToken)
	{
		CheckToken(aToken);

		if (StoppedAt.HasValue)
			throw new BadRequestAppException("Chronometer already stopped.");
	}
}
