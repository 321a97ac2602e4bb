namespace VelneRa.Common.Library.Extensions;
public static class BoolExtensions
{
	/// <summary>
	/// Check if is true and also is not null
	/// </summary>
	/// <param name="aBool"></param>
	/// <returns></returns>
	public static bool IsTrue(this bool? aBool) =>
		aBool.HasValue && aBool.Value;

	/// <summary>
	/// Check if is false or null
	/// </summary>
	/// <param name="aBool"></param>
	/// <returns></returns>
	public static bool IsFalse(this bool? aBool) =>
		!aBool.HasValue || !aBool.Value;

	/// <summary>
	/// Return true if any is true, or false if both or all values is false
	/// </summary>
	/// <param name="aBool">First value to be checked</param>
	/// <param name="aBools">Values to be checked</param>
	/// <returns></returns>
	public static bool Or(this bool aBool, params bool?[] aBools)
	{
		// Null entries in aBools are ignored; only an explicit true changes the result.
		if (!aBools.IsNull())
			return aBool || aBools.Contains(true);
		return aBool;
	}

	public static bool Or(this bool? aBool, params bool?[] aBools)
	{
		return aBool.IsTrue().Or(aBools);
	}

	/// <summary>
	/// Return true if both are true, or false if any values is false
	/// </summary>
	/// <param name="aBool">First value to be checked</param>
	/// <param name="aBools">Values to be checked</param>
	/// <returns></returns>
	public static bool And(this bool aBool, params bool?[] aBools)
	{
		// Null entries in aBools do not count as false; only an explicit false fails the check.
		if (!aBools.IsNull())
			return aBool && !aBools.Contains(false);
		return aBool;
	}

	public static bool And(this bool? aBool, params bool?[] aBools)
	{
		if (!aBool.HasValue)
			return false;
		return aBool.Value.And(aBools);
	}
}
