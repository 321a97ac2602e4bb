/*
 * Exercises the web-facing pieces: the AppException family and its message rules, the exception
 * and access-key middlewares, the model-state filter, the upload extension attribute, the cookie
 * helper and two request URL helpers. The middlewares run directly against DefaultHttpContext.
 * Each gets a hand-written RequestDelegate as its next step, so a test controls whether the
 * downstream call throws, succeeds or is reached at all.
 */
using System.ComponentModel.DataAnnotations;
using System.Net;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Abstractions;
using Microsoft.AspNetCore.Mvc.Filters;
using Microsoft.AspNetCore.Routing;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging.Abstractions;
using VelneRa.Common.Library.ApiUtils;
using VelneRa.Common.Library.Exceptions;
using VelneRa.Common.Library.Extensions;
using VelneRa.Common.Library.Extensions.Attributes;
using VelneRa.Common.Library.Filters;
using VelneRa.Common.Library.Middlewares;

namespace VelneRa.Common.Library.Tests;

public class WebPiecesTests
{
	[Fact]
	public void Exceptions_Carry_Status_And_Messages()
	{
		// Each typed exception built without arguments carries its own status and exactly one
		// default message.
		Assert.Equal((HttpStatusCode.NoContent, "No Content."), (new NoContentAppException().Status, new NoContentAppException().Messages.Single()));
		Assert.Equal((HttpStatusCode.BadRequest, "Bad Request."), (new BadRequestAppException().Status, new BadRequestAppException().Messages.Single()));
		Assert.Equal((HttpStatusCode.Unauthorized, "Unauthorized."), (new UnauthorizedAppException().Status, new UnauthorizedAppException().Messages.Single()));
		Assert.Equal((HttpStatusCode.Forbidden, "Forbidden."), (new ForbiddenAppException().Status, new ForbiddenAppException().Messages.Single()));
		Assert.Equal((HttpStatusCode.NotFound, "Not Found."), (new NotFoundAppException().Status, new NotFoundAppException().Messages.Single()));
		Assert.Equal((HttpStatusCode.Conflict, "Conflict."), (new ConflictAppException().Status, new ConflictAppException().Messages.Single()));

		// The blank message is dropped and the status's default message is appended after the
		// given ones, giving three entries.
		AppException lGeneric = new("first", " ", "second");
		Assert.Equal(HttpStatusCode.InternalServerError, lGeneric.Status);
		Assert.Equal(["first", "second", "InternalServerError."], lGeneric.Messages);
		Assert.Equal(3, lGeneric.ErrorCount);
		// AddMessage ignores the empty string, appends the rest and returns the exception, which
		// allows the chained read.
		Assert.Equal(["first", "second", "InternalServerError.", "third"], lGeneric.AddMessage("third", "").Messages);
		// With only a status the message list stays empty, unlike the parameterless typed
		// exceptions.
		Assert.Empty(new AppException(HttpStatusCode.Gone).Messages);
		// Here the given message is not followed by the typed default, unlike the generic
		// AppException above.
		Assert.Equal(["only"], new NotFoundAppException("only", "").Messages);

		// Validation results become messages in order, through either the params or the list
		// overload.
		BadRequestAppException lValidation = new(new ValidationResult("Name is required."), new ValidationResult("Age is invalid."));
		Assert.Equal(["Name is required.", "Age is invalid."], lValidation.Messages);
		Assert.Equal(2, new BadRequestAppException(new List<ValidationResult> { new("a"), new("b") }).ErrorCount);
	}

	[Fact]
	public async Task Exception_Handler_Answers_400_With_The_Message_As_Json()
	{
		DefaultHttpContext lContext = new();
		// Swapped for a MemoryStream so the written answer can be read back once the handler
		// returns.
		lContext.Response.Body = new MemoryStream();
		// The next step throws, so Invoke takes its catch path; the message is written as a JSON
		// string with its quotes escaped.
		APIExceptionHandlerMiddleware lHandler = new(_ => throw new InvalidOperationException("Boom \"quoted\""), NullLogger<APIExceptionHandlerMiddleware>.Instance);

		await lHandler.Invoke(lContext);

		Assert.Equal(400, lContext.Response.StatusCode);
		Assert.Equal("application/json", lContext.Response.ContentType);
		Assert.Equal("\"Boom \\\"quoted\\\"\"", lContext.Response.Body.Reset().GetStreamStrContent());

		DefaultHttpContext lNotFound = new();
		lNotFound.Response.Body = new MemoryStream();
		// A NotFoundAppException also yields 400, so the exception's Status does not pick the
		// response code here.
		await new APIExceptionHandlerMiddleware(_ => throw new NotFoundAppException("Order 7 not found."), NullLogger<APIExceptionHandlerMiddleware>.Instance).Invoke(lNotFound);
		Assert.Equal((400, "\"Order 7 not found.\""), (lNotFound.Response.StatusCode, lNotFound.Response.Body.Reset().GetStreamStrContent()));

		DefaultHttpContext lPassing = new();
		// When the next step completes normally, the status it set is left untouched.
		await new APIExceptionHandlerMiddleware(c => { c.Response.StatusCode = 201; return Task.CompletedTask; }, NullLogger<APIExceptionHandlerMiddleware>.Instance).Invoke(lPassing);
		Assert.Equal(201, lPassing.Response.StatusCode);
	}

	[Fact]
	public async Task Security_Middleware_Checks_The_AccessKey_Only_In_Prod()
	{
		IConfiguration lProd = new ConfigurationBuilder().AddInMemoryCollection(new Dictionary<string, string?> { ["Environment"] = "Prod", ["AccessKey"] = "K" }).Build();
		int lCalls = 0;
		// Counts how often the middleware lets a request through to the next step.
		RequestDelegate lNext = _ => { lCalls++; return Task.CompletedTask; };

		DefaultHttpContext lGood = new();
		lGood.Request.Headers["AccessKey"] = "K";
		await new APISecurityMiddleware(lProd, lNext).Invoke(lGood);
		Assert.Equal(1, lCalls);

		DefaultHttpContext lWrong = new();
		lWrong.Request.Headers["AccessKey"] = "X";
		Assert.Equal("Invalid AccessKey!", (await Assert.ThrowsAsync<UnauthorizedAccessException>(() => new APISecurityMiddleware(lProd, lNext).Invoke(lWrong))).Message);
		await Assert.ThrowsAsync<UnauthorizedAccessException>(() => new APISecurityMiddleware(lProd, lNext).Invoke(new DefaultHttpContext()));
		// Still one: neither a wrong nor a missing AccessKey header reached the next step.
		Assert.Equal(1, lCalls);

		IConfiguration lDev = new ConfigurationBuilder().AddInMemoryCollection(new Dictionary<string, string?> { ["Environment"] = "Dev", ["AccessKey"] = "K" }).Build();
		// With Environment set to Dev the request passes without any AccessKey header.
		await new APISecurityMiddleware(lDev, lNext).Invoke(new DefaultHttpContext());
		Assert.Equal(2, lCalls);
	}

	[Fact]
	public void Model_State_Filter_Answers_422_For_An_Invalid_Model()
	{
		// A bare action context with empty filter and argument lists and a plain object as
		// controller is enough to drive the filter.
		ActionExecutingContext lContext = new(
			new ActionContext(new DefaultHttpContext(), new RouteData(), new ActionDescriptor()),
			[], new Dictionary<string, object?>(), new object());
		new ModelStateValidationActionFilter().OnActionExecuting(lContext);
		// With valid model state no result is set and the response keeps its default 200.
		Assert.Null(lContext.Result);
		Assert.Equal(200, lContext.HttpContext.Response.StatusCode);

		lContext.ModelState.AddModelError("Name", "The Name field is required.");
		new ModelStateValidationActionFilter().OnActionExecuting(lContext);
		Assert.Equal(422, lContext.HttpContext.Response.StatusCode);
		// The body is a SerializableError keyed by field name, here Name.
		UnprocessableEntityObjectResult lResult = Assert.IsType<UnprocessableEntityObjectResult>(lContext.Result);
		Assert.Contains("Name", ((SerializableError)lResult.Value!).Keys);
	}

	[Fact]
	public void Allowed_File_Extensions_Validate_Uploaded_Files()
	{
		AllowedFileExtensionsAttribute lAttribute = new([".png", ".jpg"]);
		ValidationContext lContext = new(new object());
		IFormFile File(string aName) => new FormFile(new MemoryStream([1]), 0, 1, "File", aName);

		// The extension match ignores case, so .PNG passes a list holding .png.
		Assert.Equal(ValidationResult.Success, lAttribute.GetValidationResult(File("x.PNG"), lContext));
		Assert.Equal("This file extension is not allowed!", lAttribute.GetValidationResult(File("x.exe"), lContext)!.ErrorMessage);
		// A value that is not an IFormFile passes unchecked.
		Assert.Equal(ValidationResult.Success, lAttribute.GetValidationResult("x.exe", lContext));
	}

	[Fact]
	public void Cookies_Remembered_Not_Remembered_And_Destroyed()
	{
		DefaultHttpContext lRemembered = new();
		new CookieHelper(lRemembered.Response).Add("session", "abc");
		string lHeader = lRemembered.Response.Headers.SetCookie.ToString();
		Assert.StartsWith("session=abc", lHeader);
		Assert.Contains("expires=", lHeader);
		// 1209600 seconds is 14 days (14 × 86400), the max-age of a remembered cookie.
		Assert.Contains("max-age=1209600", lHeader);

		DefaultHttpContext lForgotten = new();
		new CookieHelper(lForgotten.Response).Add("session", "abc", false);
		// Without remembering, neither expires nor max-age is written, which leaves a session
		// cookie.
		Assert.DoesNotContain("expires=", lForgotten.Response.Headers.SetCookie.ToString());
		Assert.DoesNotContain("max-age", lForgotten.Response.Headers.SetCookie.ToString());

		DefaultHttpContext lDestroyed = new();
		new CookieHelper(lDestroyed.Response).Destroy("session");
		// Destroy writes an empty value that expires at the Unix epoch, already in the past.
		Assert.Matches("^session=; expires=Thu, 01 Jan 1970", lDestroyed.Response.Headers.SetCookie.ToString());
	}

	[Fact]
	public void Request_Origin_And_Relative_Path()
	{
		DefaultHttpContext lContext = new();
		// Without an Origin header the helper returns an empty string.
		Assert.Equal(string.Empty, APIUtil.GetRequestOrigin(lContext.Request));
		lContext.Request.Headers.Origin = "http://127.0.0.1:4200";
		Assert.Equal("http://127.0.0.1:4200", APIUtil.GetRequestOrigin(lContext.Request));

		// Scheme, host, port and query are stripped, leaving only the path.
		Assert.Equal("/api/items/3", APIUtil.GetRelativePath("http://127.0.0.1:8080/api/items/3?x=1"));
		Assert.Equal("/api/items", APIUtil.GetRelativePath("/api/items?x=1"));
		// An absolute address with no path gives the root, while a relative string without a
		// leading slash comes back unchanged.
		Assert.Equal("/", APIUtil.GetRelativePath("http://127.0.0.1:8080?x=1"));
		Assert.Equal("items", APIUtil.GetRelativePath("items"));
	}
}
