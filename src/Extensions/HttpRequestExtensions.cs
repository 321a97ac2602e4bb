using Microsoft.AspNetCore.Http;

namespace VelneRa.Common.Library.Extensions;
public static class HttpRequestExtensions
{
	const string _BearerPrefix = "Bearer ";

	/// <summary>
	/// The header's value, or null when the request does not carry it.
	/// </summary>
	public static string? GetHeader(this HttpRequest aRequest, string aKey) =>
		aRequest.Headers.TryGetValue(aKey, out var lValue) ? lValue.ToString() : null;

	/// <summary>
	/// The token after "Bearer " in the Authorization header; a missing header or an empty token
	/// throws KeyNotFoundException.
	/// </summary>
	public static string GetRequestJwtBearer(this HttpRequest aRequest)
	{
		string? lAuthorization = aRequest.GetHeader("Authorization");
		string? lToken = lAuthorization?.StartsWith(_BearerPrefix) == true ? lAuthorization[_BearerPrefix.Length..].Trim() : null;

		if (lToken.IsNothing())
			throw new KeyNotFoundException(ApplicationStatusMessage.EmptyAuthorization);

		return lToken!;
	}
}
