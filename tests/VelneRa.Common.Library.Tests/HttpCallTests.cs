/*
 * Tests the HttpClient extensions against a local EchoServer, which echoes the request method,
 * content type, body and X-Token header as JSON. xUnit builds a new instance of the class for each
 * test and disposes it afterwards, so every test gets its own server and client. The tests cover
 * JSON and form bodies, typed and raw replies, kept reply headers and the JSON error thrown for a
 * failed reply.
 */
using Newtonsoft.Json;
using VelneRa.Common.Library.ApiUtils;
using static VelneRa.Common.Library.Enumerators.Enums;

namespace VelneRa.Common.Library.Tests;

public class HttpCallTests : IDisposable
{
	/// <summary>
	/// Mirrors the fields of EchoServer's reply.
	/// </summary>
	public class Echo
	{
		public string Method { get; set; }
		public string ContentType { get; set; }
		public string Body { get; set; }
		public string Token { get; set; }
	}

	/// <summary>
	/// A private type, used to show that typed sends can fill it.
	/// </summary>
	private class HiddenEcho
	{
		public string Method { get; set; }
	}

	private readonly EchoServer _Server = new();
	private readonly HttpClient _Client = new();

	public void Dispose()
	{
		_Client.Dispose();
		_Server.Dispose();
	}

	[Fact]
	public async Task Typed_Send_With_Json_Body_And_Headers()
	{
		Echo lEcho = await _Client.SendAsync<Echo>(HttpMethod.Post, _Server.Url + "items", new Dictionary<string, string> { ["X-Token"] = "t1" }, new { Name = "pen", Count = 2, Op = CRUDOperation.Read });

		Assert.Equal(("POST", "application/json; charset=utf-8", "t1"), (lEcho.Method, lEcho.ContentType, lEcho.Token));
		// The enum is written by its name, not its number.
		Assert.Equal("{\"Name\":\"pen\",\"Count\":2,\"Op\":\"Read\"}", lEcho.Body);
	}

	[Fact]
	public async Task Typed_Send_With_Form_Body_And_Get_Without_Body()
	{
		Echo lForm = await _Client.SendAsync<Echo>(HttpMethod.Post, _Server.Url + "token", aObject: new { grant_type = "password", scope = 2 }, aContenType: ContentType.X_WWW_form_UrlEncoded);
		Assert.Equal(("application/x-www-form-urlencoded", "grant_type=password&scope=2"), (lForm.ContentType, lForm.Body));

		Echo lGet = await _Client.SendAsync<Echo>(HttpMethod.Get, _Server.Url + "items", aObject: new { Ignored = 1 });
		// A GET sends no body even when an object is passed, so no content type arrives.
		Assert.Equal(("GET", null, ""), (lGet.Method, lGet.ContentType, lGet.Body));
	}

	[Fact]
	public async Task Typed_Send_Fills_A_Reply_Type_The_Caller_Keeps_Private()
	{
		HiddenEcho lEcho = await _Client.SendAsync<HiddenEcho>(HttpMethod.Get, _Server.Url + "items");
		Assert.Equal("GET", lEcho.Method);
	}

	[Fact]
	public async Task Reply_Headers_Kept_And_Failed_Reply_Thrown_As_Json()
	{
		Tuple<Echo, Dictionary<string, string>> lReply = await _Client.SendKeepHeadersAsync<Echo>(HttpMethod.Delete, _Server.Url + "items/1");
		Assert.Equal("DELETE", lReply.Item1.Method);
		Assert.Equal("yes", lReply.Item2["X-Reply"]);

		// A failed reply throws HttpRequestException, whose message holds a DTOCallErrorResponse
		// as JSON.
		HttpRequestException lError = await Assert.ThrowsAsync<HttpRequestException>(() => _Client.SendAsync<Echo>(HttpMethod.Get, _Server.Url + "missing"));
		HttpCall.DTOCallErrorResponse lDto = JsonConvert.DeserializeObject<HttpCall.DTOCallErrorResponse>(lError.Message)!;
		Assert.Equal((404, "Not Found"), (lDto.StatusCode, lDto.Reason));
		Assert.Contains("\"Method\":\"GET\"", lDto.Content);
	}

	[Fact]
	public async Task Raw_Send_Returns_The_Response_As_It_Is()
	{
		using HttpResponseMessage lMissing = await _Client.SendAsync(HttpMethod.Get, _Server.Url + "missing");
		// The raw send returns a 404 without throwing.
		Assert.Equal(System.Net.HttpStatusCode.NotFound, lMissing.StatusCode);

		using HttpResponseMessage lPosted = await _Client.SendAsync(HttpMethod.Put, _Server.Url + "items", new Dictionary<string, string> { ["X-Token"] = "t2" }, new { A = 1 }, ContentType.Xml);
		Echo lEcho = JsonConvert.DeserializeObject<Echo>(await lPosted.Content.ReadAsStringAsync())!;
		// The Xml content type only changes the header, and the body is still JSON.
		Assert.Equal(("PUT", "text/xml", "{\"A\":1}", "t2"), (lEcho.Method, lEcho.ContentType, lEcho.Body, lEcho.Token));

		using HttpResponseMessage lForm = await _Client.SendAsync(HttpMethod.Post, _Server.Url + "token", null, new { scope = 2, grant_type = "password" }, ContentType.X_WWW_form_UrlEncoded);
		lEcho = JsonConvert.DeserializeObject<Echo>(await lForm.Content.ReadAsStringAsync())!;
		// The form fields follow the property order of the object.
		Assert.Equal(("application/x-www-form-urlencoded", "scope=2&grant_type=password"), (lEcho.ContentType, lEcho.Body));
	}

	[Fact]
	public async Task Download_Content_To_Stream()
	{
		using Stream lStream = await APIUtil.DownloadContentToStreamAsync(_Server.Url + "file");
		Assert.Contains("\"Method\":\"GET\"", new StreamReader(lStream).ReadToEnd());
	}
}
