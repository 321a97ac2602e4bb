/*
 * When the configured Environment is "Prod", the AccessKey request header must match the
 * configured AccessKey before the request goes on. In other environments, requests pass through
 * unchecked.
 */
using VelneRa.Common.Library.Extensions;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using System.Security.Cryptography;
using System.Text;

namespace VelneRa.Common.Library.Middlewares;
public class APISecurityMiddleware
{
	private readonly RequestDelegate _next;
	private readonly IConfiguration _Configuration;

	public APISecurityMiddleware(IConfiguration configuration, RequestDelegate next)
	{
		_Configuration = configuration;
		_next = next;
	}

	public async Task Invoke(HttpContext context)
	{
		try
		{
			string environment = _Configuration["Environment"] ?? string.Empty;
			// Equals here is ordinal and case-sensitive, so "prod" or "Production" skip the check.
			if (environment.Equals("Prod"))
			{
				string accessKeyConfigs = _Configuration["AccessKey"] ?? string.Empty;
				string accessKeyHeader = context.Request.GetHeader("AccessKey");
				// A null header is compared as empty. FixedTimeEquals takes the same time whatever
				// the bytes contain.
				if (!CryptographicOperations.FixedTimeEquals(Encoding.UTF8.GetBytes(accessKeyHeader ?? string.Empty), Encoding.UTF8.GetBytes(accessKeyConfigs)))
					throw new UnauthorizedAccessException("Invalid AccessKey!");
			}

			await _next(context);
		}
		catch (Exception e)
		{
			throw e;
		}
	}
}
