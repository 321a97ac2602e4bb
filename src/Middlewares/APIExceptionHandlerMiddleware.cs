/*
 * Wraps the rest of the pipeline and logs any exception it throws. It then answers with a JSON
 * body holding the exception message, serialized as a JSON string.
 */
using VelneRa.Common.Library.Enumerators;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using System.Net;

namespace VelneRa.Common.Library.Middlewares;
public class APIExceptionHandlerMiddleware
{
	private readonly RequestDelegate _next;
	private readonly ILogger _logger;

	public APIExceptionHandlerMiddleware(RequestDelegate next, ILogger<APIExceptionHandlerMiddleware> logger)
	{
		_next = next;
		_logger = logger;
	}

	public async Task Invoke(HttpContext context)
	{
		try
		{
			await _next(context);
		}
		catch (Exception e)
		{
			_logger.LogError(e, "APIExceptionHandlerMiddleware Catch Exception");
			await HandleExceptionAsync(context, e);
		}
	}

	private static Task HandleExceptionAsync(HttpContext context, Exception? ex)
	{
		HttpStatusCode code = HttpStatusCode.InternalServerError;
		string result = string.Empty;

		// Invoke always passes the caught exception, so it always answers 400 with the message.
		// The 500 with an empty body applies only to a null argument.
		if (ex != null)
		{
			code = HttpStatusCode.BadRequest;
			result = JsonConvert.SerializeObject(ex.Message);
		}

		context.Response.ContentType = Enums.ContentType.Json.GetDescription<Enums.ContentType>();
		context.Response.StatusCode = (int)code;

		return context.Response.WriteAsync(result);
	}
}
