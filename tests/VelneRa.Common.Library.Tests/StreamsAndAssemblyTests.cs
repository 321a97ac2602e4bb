/*
 * Checks stream, assembly and SecureString helpers against small in-memory streams and the test
 * assembly's embedded resources. Note is public because XmlSerializer works only with public
 * types.
 */
using VelneRa.Common.Library.Extensions;

namespace VelneRa.Common.Library.Tests;

public class Note
{
	public string Title { get; set; }
}

public class StreamsAndAssemblyTests
{
	[Fact]
	public void Bytes_Base64_Reset_And_Md5()
	{
		using Stream lStream = "hello".ToStream();
		// ToBytes reads the whole content despite starting at position 3 and leaves the position
		// at 3 afterwards.
		lStream.Position = 3;
		Assert.Equal("hello"u8.ToArray(), lStream.ToBytes());
		Assert.Equal(3, lStream.Position);
		Assert.Equal("aGVsbG8=", lStream.ToBase64());
		Assert.Equal(0, lStream.Reset().Position);
		Assert.Equal("XUFAKrxLKna5cZ2REBfFkg==", lStream.GetMD5Hash());

		// A CryptoStream cannot seek, so ToBytes must work without repositioning.
		using var lUnseekable = new System.Security.Cryptography.CryptoStream("aGVsbG8=".ToStream(), new System.Security.Cryptography.FromBase64Transform(), System.Security.Cryptography.CryptoStreamMode.Read);
		Assert.Equal("hello"u8.ToArray(), lUnseekable.ToBytes());
	}

	[Fact]
	public void Pdf_Check_And_Exact_Reads()
	{
		Assert.True("%PDF-1.7".ToStream().IsValidPDF());
		Assert.False("<html>".ToStream().IsValidPDF());
		// Two bytes are too few for the header read, so the check throws instead of returning
		// false.
		Assert.Throws<EndOfStreamException>(() => "%P".ToStream().IsValidPDF());
		Assert.Equal("abc"u8.ToArray(), "abcdef".ToStream().ReadExactly(3));
	}

	[Fact]
	public void Csv_Reading_With_Headers_And_Quoted_Commas()
	{
		// The read header matches "A;B" despite case, and aKeepHeader keeps the expected text, not
		// the read one, as the first row.
		IList<string[]> lRows = "a;b\n1;2\n3;4".ToStream().ReadCSVToTheEnd(true, "A;B", aKeepHeader: true);
		Assert.Equal([["A", "B"], ["1", "2"], ["3", "4"]], lRows);
		Assert.Equal([["1", "2"]], "a;b\n1;2".ToStream().ReadCSVToTheEnd(true, "a;b"));
		Assert.Equal([["A", "B"]], "a;b".ToStream().ReadCSVToTheEnd(true, "a;b", aKeepHeader: true));
		// aInsertHeader puts the expected header in front of data that has none.
		Assert.Equal([["X", "Y"], ["1", "2"]], "1;2".ToStream().ReadCSVToTheEnd(aExpectedHeader: "X;Y", aInsertHeader: true));
		Assert.Throws<Exception>(() => "a;c\n1;2".ToStream().ReadCSVToTheEnd(true, "a;b"));
		// The separator inside double quotes does not split the field, and the quotes stay in the
		// value.
		Assert.Equal([["1", "\"x,y\"", "2"]], "1,\"x,y\",2".ToStream().ReadCSVToTheEnd(aSeparator: ','));
	}

	[Fact]
	public void Xml_Text_Content_And_Long_Reads()
	{
		Assert.Equal("Hi", "<Note><Title>Hi</Title></Note>".ToStream().XMLDeserialize<Note>()!.Title);

		using Stream lStream = "content".ToStream();
		// Reading the content leaves the stream back at position 0.
		Assert.Equal("content", lStream.GetStreamStrContent());
		Assert.Equal(0, lStream.Position);
		Assert.Equal(string.Empty, ((Stream)null).GetStreamStrContent(true));

		// Byte values wrap every 256, so order is compared as well as length.
		byte[] lBytes = Enumerable.Range(0, 5000).Select(i => (byte)i).ToArray();
		Assert.Equal(lBytes, new MemoryStream(lBytes).BytesReadToEnd());
	}

	[Fact]
	public void SecureString_Round_Trip()
	{
		Assert.Equal("s3cret", "s3cret".ToSecureString().ToStr());
	}

	[Fact]
	public void Embedded_Resources_Certificates_And_Linker_Time()
	{
		System.Reflection.Assembly lAssembly = typeof(StreamsAndAssemblyTests).Assembly;
		// The resource is found by bare file name here and by folder path below.
		Assert.Equal("Embedded sample text.", lAssembly.GetEmbeddedResourceContent("sample.txt"));
		Assert.Equal(string.Empty, lAssembly.GetEmbeddedResourceContent("missing.txt", true));
		Assert.Throws<InvalidOperationException>(() => lAssembly.GetEmbeddedResourceContent("missing.txt"));
		using (Stream lStream = lAssembly.GetEmbeddedResourceStream("Resources/sample.txt"))
			Assert.Equal("Embedded sample text.", lStream.GetStreamStrContent());

		// Looked up by name without extension and opened with its password; an unknown name gives
		// null, not an exception.
		using var lCertificate = lAssembly.GetEmbeddedX509Certificate("Resources/test", "secret");
		Assert.Equal("CN=velnera-test", lCertificate.Subject);
		Assert.True(lCertificate.HasPrivateKey);
		Assert.Null(lAssembly.GetEmbeddedX509Certificate("Resources/none", "secret"));
		using (Stream lPfx = lAssembly.GetEmbeddedResourceStream("test.pfx"))
			Assert.Equal(lCertificate.Thumbprint, lPfx.ReadCertificate("secret").Thumbprint);

		DateTime lLinked = typeof(Util).Assembly.GetLinkerTime(TimeZoneInfo.Utc);
		// The range assumes the library assembly was built within the day before the run.
		Assert.InRange(lLinked, DateTime.UtcNow.AddDays(-1), DateTime.UtcNow.AddMinutes(1));
	}
}
