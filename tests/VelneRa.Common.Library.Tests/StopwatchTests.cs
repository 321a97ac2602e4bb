/*
 * Drives the Stopwatch registry through a chronometer's life. Start hands out a Chronometer, and
 * its Token addresses every later Lap, Pause, Continue, Stop, Get and Flush call. The tests show
 * how unknown or foreign tokens, an unknown pause, a stopped chronometer and an expired entry are
 * refused.
 */
using VelneRa.Common.Library.Exceptions;
using VelneRa.Common.Library.Tools.Stopwatches;

namespace VelneRa.Common.Library.Tests;

public class StopwatchTests
{
	[Fact]
	public void Start_Lap_Pause_Continue_Stop_And_Flush_Leave_Paused_Time_Out()
	{
		using Stopwatch lStopwatch = new();
		Chronometer lChrono = lStopwatch.Start();

		Lap lLap = lStopwatch.Lap(lChrono.Token);
		Pause lPause = lStopwatch.Pause(lChrono.Token);
		Thread.Sleep(300);
		Assert.Same(lPause, lStopwatch.Continue(lChrono.Token, lPause.Id));
		lStopwatch.Lap(lChrono.Token);
		Chronometer lStopped = lStopwatch.Stop(lChrono.Token);

		Assert.Equal([1, 2], lStopped.Laps.Select(l => l.Number));
		Assert.True(lLap.Elapsed <= lStopped.Laps[1].Elapsed);
		Assert.NotNull(lPause.EndedAt);
		TimeSpan lPaused = lPause.EndedAt!.Value - lPause.StartedAt;
		// The 250 ms floor under a 300 ms sleep leaves room for timer granularity; the paused span
		// is then subtracted from the stopped chronometer's elapsed time.
		Assert.True(lPaused >= TimeSpan.FromMilliseconds(250));
		Assert.Equal(lStopped.StoppedAt!.Value - lStopped.StartedAt - lPaused, lStopped.Elapsed);
		Assert.Throws<BadRequestAppException>(() => lStopwatch.Lap(lChrono.Token));

		// Flush returns the same chronometer and removes it, so the later Get throws
		// NotFoundAppException.
		Assert.Same(lChrono, lStopwatch.Flush(lChrono.Token));
		Assert.Throws<NotFoundAppException>(() => lStopwatch.Get(lChrono.Token));
	}

	[Fact]
	public void Unknown_Token_Foreign_Token_And_Unknown_Pause_Are_Refused()
	{
		using Stopwatch lStopwatch = new();
		Chronometer lChrono = lStopwatch.Start();

		Assert.Throws<NotFoundAppException>(() => lStopwatch.Lap(lChrono.Token + 1));
		Assert.Throws<BadRequestAppException>(() => lChrono.AddLap(lChrono.Token + 1));
		Assert.Throws<NotFoundAppException>(() => lStopwatch.Continue(lChrono.Token, Guid.NewGuid()));
	}

	[Fact]
	public void An_Expired_Chronometer_Is_Dropped_By_The_Next_Lookup()
	{
		using Stopwatch lStopwatch = new();
		// A zero lifetime plus the short sleep makes the entry expired on arrival; Get refuses it
		// and also removes it, leaving the registry empty.
		Chronometer lExpired = new(TimeSpan.Zero);
		Thread.Sleep(5);
		lStopwatch.TryAdd(lExpired.Token, lExpired);

		Assert.Throws<NotFoundAppException>(() => lStopwatch.Get(lExpired.Token));
		Assert.Empty(lStopwatch);
	}
}
