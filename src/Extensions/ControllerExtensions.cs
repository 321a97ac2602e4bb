using Microsoft.AspNetCore.Mvc;

namespace VelneRa.Common.Library.Extensions;
public static class ControllerExtensions
{
	const string _ControllerName = "Controller";

	/// <summary>
	/// Get Controller Name
	/// </summary>
	/// <param name="aControllerBase"></param>
	/// <returns></returns>
	public static string GetName(this Type aControllerBase)
	{
		// Removes every occurrence, not only the suffix: "ControllerTestController" becomes
		// "Test".
		return aControllerBase.Name.Replace(_ControllerName, string.Empty);
	}
}
