/*
 * Maps a CultureName value to the CultureInfo named by its description.
 */
using VelneRa.Common.Library.Enumerators;
using System.Globalization;

namespace VelneRa.Common.Library.Extensions;
public static class CultureInfoExtensions
{
	public static CultureInfo ToCultureInfo(this Enums.CultureName aCultureName) =>
		CultureInfo.GetCultureInfo(aCultureName.GetDescription());
}
