namespace VelneRa.Common.Library.Tools.Stopwatches;
/// <summary>
/// A pause of a Chronometer; open until the chronometer ends it by its Id.
/// </summary>
public sealed class Pause
{
	public Guid Id { get; } = Guid.NewGuid();

	public DateTime StartedAt { get; } = DateTime.UtcNow;

	public DateTime? EndedAt { get; internal set; }
}
