/*
 * Tests the string helpers: Base64, URL encoding and query building, compression, JSON parsing,
 * pruning, flattening and formatting, HTML and CSS minifying, plurals, QR codes, equations, tokens
 * and file extensions. Filter and Person are the sample shapes for query parameters and JSON
 * objects.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json.Linq;
using VelneRa.Common.Library.Extensions;

namespace VelneRa.Common.Library.Tests;

public class FormatsTests
{
	private class Filter
	{
		[DataMember] public string Name { get; set; }
		[DataMember] public List<int> Ids { get; set; }
		[DataMember] public string Empty { get; set; }
		public string Hidden { get; set; }
	}

	private class Person
	{
		public string Name { get; set; }
		public Person Child { get; set; }
	}

	[Fact]
	public async Task Base64_Round_Trips()
	{
		Assert.Equal("aGVsbG8=", "hello".ToBase64());
		Assert.Equal("hello", "aGVsbG8=".Base64ToString());
		// "é" takes two bytes in UTF-8, hence four Base64 characters.
		Assert.Equal("w6k=", "é".ToBase64(System.Text.Encoding.UTF8));
		Assert.Equal("Ana", "{\"Name\":\"Ana\"}".ToBase64().DeserializeBase64ToObject<Person>()!.Name);

		using Stream lStream = await "aGVsbG8=".Base64ToStreamAsync();
		Assert.Equal("hello", new StreamReader(lStream).ReadToEnd());
	}

	[Fact]
	public void Url_Encoding_Decoding_And_Query_Parameters()
	{
		Assert.Equal("a%20b%26c", "a b&c".EncodeUrlParam());
		// The full form percent-encodes every character, letters included.
		Assert.Equal("%61%20%62%26%63%2F", "a b&c/".EncodeFullUrlParams());
		Assert.Equal("a b&c", "a%20b%26c".DecodeUrlParam());
		Assert.Equal(string.Empty, ((string)null).DecodeUrlParam());
		Assert.Equal("1 2", "http://127.0.0.1/p?x=1%202&y=3".ExtractUrlQueryStringParam("x"));
		// SanitizeUrl writes spaces as "+", where EncodeUrlParam writes "%20".
		Assert.Equal("a+b%26c", "a b&c".SanitizeUrl());
		Assert.Equal("&lt;b&gt;", "<b>".SanitizeHtml());
		Assert.Equal("http://127.0.0.1/a%20b", "http://127.0.0.1/a b".ToValidUrlOrDefault());
		Assert.Equal("fallback", "no url".ToValidUrlOrDefault("fallback"));

		Filter lFilter = new() { Name = "a b", Ids = [1, 2], Hidden = "h" };
		// A list becomes one repeated key per item.
		Assert.Equal("http://h/p?Name=a%20b&Ids=1&Ids=2", "http://h/p".AddQueryParams(lFilter));
		// With false the values are left unencoded, and the selector limits the output to one
		// property.
		Assert.Equal("http://h/p?Name=a b", "http://h/p".AddQueryParams(lFilter, false, f => f.Name));
		// A query already on the URL is kept, and the new parameters follow it after "&".
		Assert.Equal("http://h/p?x=1&Ids=1&Ids=2", new Uri("http://h/p?x=1").AddQueryParams(lFilter, true, f => f.Ids));
		Assert.Equal("http://h/p", "http://h/p".AddQueryParams(new Filter()));

		// Empty items are skipped, and an empty list gives no "?" at all.
		Assert.Equal("?id=1&id=3", new[] { "1", "", "3" }.ToQueryParams("id"));
		Assert.Equal(string.Empty, Array.Empty<string>().ToQueryParams("id"));
		Assert.Equal("abc", "a".Concatenate("b", "c"));
		Assert.Equal("ab", "a".Concat("b"));
	}

	[Fact]
	public void Compress_Then_Decompress()
	{
		string lText = string.Concat(Enumerable.Repeat("ação ", 50));
		string lCompressed = lText.Compress();
		// Fifty repeats compress to fewer characters than the text.
		Assert.True(lCompressed.Length < lText.Length);
		Assert.Equal(lText, lCompressed.Decompress());
	}

	[Fact]
	public void Json_Parse_Prune_Flatten_Minify_And_Prettify()
	{
		Assert.Equal("Ana", "{\"Name\":\"Ana\"}".JsonToObject<Person>()!.Name);
		Assert.Equal("Ana", (string)"{\"Name\":\"Ana\"}".JsonToObject()!.Name);
		// An empty nested object is read as null.
		Assert.Null("{\"Name\":\"Ana\",\"Child\":{}}".JsonParser<Person>()!.Child);
		Assert.Throws<Newtonsoft.Json.JsonReaderException>(() => "[1]".JsonParser<Person>());
		// Pruning repeats upward: removing x empties a, so a goes too, but an emptied object
		// inside an array stays as {}.
		Assert.Equal("{\"b\":1,\"c\":[{}]}", StringExtensions.RemoveEmptyObjects(JObject.Parse("{\"a\":{\"x\":{}},\"b\":1,\"c\":[{\"y\":{}}]}")).ToString(Newtonsoft.Json.Formatting.None));

		string lJson = "{\"name\":\"Ana  Maria\",\"address\":{\"city\":\"Rio\"},\"items\":[{\"id\":1},{\"id\":2}]}";
		// Whitespace inside values is removed, nested names join with dots and array items take
		// their index.
		Assert.Equal("name: AnaMaria | address.city: Rio | items[0].id: 1 | items[1].id: 2", lJson.Flatten());
		Assert.Equal("name: AnaMaria; items[0].id: 1; items[1].id: 2", lJson.Flatten("; ", excludedFields: ["address"]));
		Assert.Equal("address.city: Rio", lJson.Flatten(includedFields: ["address"]));
		// Fields can be picked by a parent name or by their full path.
		Assert.Equal("address.city: Rio | items[1].id: 2", lJson.Flatten(includedFields: ["address.city", "items[1].id"]));

		Assert.Equal("{\"a\":[1,2]}", "{ \"a\" : [ 1, 2 ] }".MinifyJson());
		Assert.Equal("{\n  \"a\": 1\n}", "{\"a\":1}".PrettifyJson().ReplaceLineEndings("\n"));
		// Text that is only whitespace comes back unchanged.
		Assert.Equal(" ", " ".MinifyJson());
	}

	[Fact]
	public void Html_Css_Plural_And_Qr_Code()
	{
		Assert.Equal("<div>a b</div>", "<div>  a   b  </div>\n\n".MinifyHTML());
		// "0px" becomes "0" and the last semicolon is dropped.
		Assert.Equal("a{margin:0}", "a {  margin : 0px ; }".MinifyCSS());
		Assert.Equal("cars", "car".GetPlural());
		Assert.Equal("person", "people".GetSingular());

		string lSvg = "hello".ToQRCode(aForegroundColor: "#112233", aBackgroundColor: "#FFFFFF");
		Assert.StartsWith("<svg", lSvg);
		Assert.DoesNotContain("\n", lSvg);
		Assert.Contains("#112233", lSvg);
		Assert.Contains("#FFFFFF", lSvg);
		// With false the output starts with an XML declaration instead of the bare svg element.
		Assert.StartsWith("<?xml", "hello".ToQRCode(false));
	}

	[Fact]
	public void Equations_Tokens_And_File_Extensions()
	{
		Assert.True("2*(3+4)".EquationCheck());
		Assert.False("2*(3+".EquationCheck());
		Assert.False(" ".EquationCheck());
		Assert.Equal(14, Convert.ToInt32("2*(3+4)".EquationEvaluation()));
		Assert.Throws<System.Data.InvalidExpressionException>(() => "".EquationEvaluation());

		Assert.Matches("^[0-9]{6}$", "".CreateToken());
		Guid lGuid = Guid.NewGuid();
		// The token is the first five characters of the GUID's "N" form.
		Assert.Equal(lGuid.ToString("N")[..5], "".CreateGuidToken(lGuid));
		Assert.Matches("^[0-9]{7,9}$", StringExtensions.CreateReadableNumber());

		// The extension check ignores case.
		Assert.True("photo.PNG".ValidateFileExtension([".png", ".jpg"]));
		Assert.False("photo.exe".ValidateFileExtension([".png"]));
	}
}
