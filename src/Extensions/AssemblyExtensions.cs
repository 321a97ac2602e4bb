/*
 * Reads an assembly's embedded manifest resources, found by name suffix, as text, as a raw stream
 * or as a PKCS#12 certificate. It also reads the linker timestamp from the PE header of the
 * assembly file. Resource lookups call Single over the manifest names, so a suffix that matches no
 * resource, or several, throws. The certificate loader adds ".pfx" to the name and goes through
 * GetEmbeddedResourceStream.
 */
using System.Reflection;
using System.Security.Cryptography.X509Certificates;

namespace VelneRa.Common.Library.Extensions;
public static class AssemblyExtensions
{
	/// <summary>
	/// Unlike the stream lookup, this suffix match keeps "/" as it is and compares
	/// case-sensitively.
	/// </summary>
	public static string GetEmbeddedResourceContent(this Assembly aAssembly, string aResourceName, bool aEmptyIfNotFound = false)
	{
		try
		{
			using Stream strm = aAssembly.GetManifestResourceStream(aAssembly.GetManifestResourceNames()?
																			.Single(str => str.EndsWith(aResourceName)));

			return strm.GetStreamStrContent(aEmptyIfNotFound);
		}
		catch
		{
			// When aEmptyIfNotFound is set, any failure returns an empty string: no match, several
			// matches or a read error.
			if (aEmptyIfNotFound)
				return string.Empty;

			throw;
		}
	}

	public static Stream GetEmbeddedResourceStream(this Assembly aAssembly, string aResourceName) =>
		aAssembly.GetManifestResourceStream(aAssembly.GetManifestResourceNames()
																		.Single(str => str.EndsWith(aResourceName.Replace("/", "."), StringComparison.OrdinalIgnoreCase)));

	public static X509Certificate2 GetEmbeddedX509Certificate(this Assembly aAssembly, string aResourceName, string aPassword)
	{
		string resourceName = aResourceName.Replace("/", ".");
		X509Certificate2 certificate = null;

		// Returns null when no resource name ends with the name plus ".pfx". The file must hold
		// exactly one certificate, or Single throws.
		if (aAssembly.GetManifestResourceNames().Any(n => n.EndsWith(resourceName + ".pfx", StringComparison.OrdinalIgnoreCase)))
		{
			using Stream stream = GetEmbeddedResourceStream(aAssembly, resourceName + ".pfx");
			certificate = X509CertificateLoader.LoadPkcs12Collection(stream.ToBytes(), aPassword).Single();
		}

		return certificate;
	}

	public static DateTime GetLinkerTime(this Assembly assembly, TimeZoneInfo? target = null)
	{
		string? filePath = assembly.Location;

		byte[] buffer = new byte[2048];
		using (FileStream stream = new FileStream(filePath, FileMode.Open, FileAccess.Read))
		{ stream.Read(buffer, 0, buffer.Length); }

		// Offset 60 holds the PE header offset, and 8 bytes past that lies the COFF TimeDateStamp,
		// counted in seconds since the Unix epoch.
		int peHeaderOffset = BitConverter.ToInt32(buffer, 60);
		int linkerTimestamp = BitConverter.ToInt32(buffer, peHeaderOffset + 8);

		DateTime linkTimeUtc = DateTime.UnixEpoch.AddSeconds(linkerTimestamp);

		TimeZoneInfo tz = target ?? TimeZoneInfo.Local;
		return TimeZoneInfo.ConvertTimeFromUtc(linkTimeUtc, tz);
	}
}
