namespace VelneRa.Common.Library.Extensions;
public static class IntExtensions
{
	/// <summary>
	/// Divides the value by the span until it is below the span: 335 with span 100 gives 3.
	/// </summary>
	public static int GetMinorRelevantNumber(this int aValue, int aSpan)
	{
		int lValue = aValue;
		while (lValue >= aSpan)
			lValue /= aSpan;

		return lValue;
	}

	/// <summary>
	/// Both bounds included.
	/// </summary>
	public static bool IsBetween(this int aValue, int aMin, int aMax) =>
		aValue >= aMin && aValue <= aMax;
}
