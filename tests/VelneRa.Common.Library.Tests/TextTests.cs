/*
 * Checks the string extensions for diacritics, search text, casing, character filters, splitting,
 * number parsing, similarity, files and IP addresses. Accented Portuguese samples show how
 * diacritics are handled.
 */
using System.Globalization;
using VelneRa.Common.Library.Exceptions;
using VelneRa.Common.Library.Extensions;

namespace VelneRa.Common.Library.Tests;

public class TextTests
{
	[Fact]
	public void Diacritics_Simplify_And_Search_Texts()
	{
		Assert.Equal("Sao Joao acucar", "São João açúcar".RemoveDiacritics());
		Assert.Equal("Sao Joao", "São   João".Simplify());
		// Uppercases, turns the hyphen into a space and drops comma and exclamation mark, yet
		// keeps the decimal point.
		Assert.Equal("SAO JOAO 1.5", "São-João, 1.5!".SimplifyString());
		Assert.Equal(string.Empty, ((string)null).SimplifyString());
		// The space between 10W and 40 disappears, so they join as one term.
		Assert.Equal("PECA 10W40", "Peça 10W 40".GetSearchText());
		// Each word gets its own wildcard: after it for starts-with, before it for ends-with, on
		// both sides for any.
		Assert.Equal("JOAO* SILVA*", "Joao Silva".GetSearchTextForStartsWithAny());
		Assert.Equal("*JOAO *SILVA", "Joao Silva".GetSearchTextForEndsWithAny());
		Assert.Equal("*JOAO* *SILVA*", "Joao Silva".GetSearchTextForAny());
		Assert.Equal("ACAO*", "ação".GetSearchTextForStartsWithAny());
		Assert.Empty("  ".SplitSearchText());
	}

	[Fact]
	public void Prepositions_Casing_Trimming_And_File_Names()
	{
		Assert.True("da".IsPreposition());
		Assert.False("casa".IsPreposition());
		// Only the word goes, so its surrounding spaces remain as a double space.
		Assert.Equal("Casa  Maria", "Casa da Maria".RemovePrepositions());
		// Letters after the first of each word are lowered, not only the first raised.
		Assert.Equal("Casa Da Maria", "cASA dA maria".ToTitleCase());
		Assert.Equal("abc", "  AbC ".ToLowerTrim());
		Assert.Equal("ABC", "  aBc ".ToUpperTrim());
		Assert.Equal("a_b.txt", "a/b.txt".MakeValidFileName());
	}

	[Fact]
	public void Numeric_Alphanumeric_And_Ponctuation_Filters()
	{
		Assert.Equal("123456", "12.345-6a".OnlyNumeric());
		Assert.Equal("AB12", "a-b 12!".OnlyAlphanumeric());
		Assert.Equal("ab 12", "a-b 12!".OnlyAlphanumeric(aUpperCase: false, aKeepSpaces: true));
		// Punctuation is dropped before spaces become underscores.
		Assert.Equal("Sao_Joao_12", "São João, 12!".RemoveDiactricsAndSpaces());
		Assert.Equal("Ola mundo", "Olá, mundo!".RemoveDiacritics().RemovePonctuations());
		Assert.True("42".IsNumeric());
		Assert.False("4.2".IsNumeric());
	}

	[Fact]
	public void Distinct_And_EqualityFrom()
	{
		// Repeats are removed keeping first-seen order, and outer spaces are trimmed.
		Assert.Equal("a b c", " a b a c b ".Distinct());
		Assert.Equal(string.Empty, "  ".Distinct());

		// kitten to sitting needs 3 edits over a longer length of 7; 1 - 3/7 = 0.571 matches 0.57
		// at two places. Two empty strings count as identical.
		Assert.Equal(0.57, "kitten".EqualityFrom("sitting"));
		Assert.Equal(1, "abc".EqualityFrom("abc"));
		Assert.Equal(0, "".EqualityFrom("abc"));
		Assert.Equal(0, "abc".EqualityFrom(""));
		Assert.Equal(1, "".EqualityFrom(""));
	}

	[Fact]
	public void Split_Fill_And_Number_Conversions()
	{
		// string's own Split(char) wins over the extension, so it is called by its class.
		Assert.Empty(StringExtensions.Split(" ", ';'));
		Assert.Equal(["abc"], StringExtensions.Split("abc", ';'));
		// Empty pieces between and after separators are dropped.
		Assert.Equal(["a", "b"], StringExtensions.Split("a;;b;", ';'));
		Assert.Equal("1-x", "{0}-{1}".Fill(1, "x"));

		Assert.Equal(12, "12".ToIntOrDefault());
		Assert.Equal(-1, "x".ToIntOrDefault(-1));
		Assert.Equal(12345678901L, "12345678901".ToLongOrDefault());
		Assert.Equal(7L, "x".ToLongOrDefault(7));
		Assert.Equal(1.5, "1.5".ToDoubleOrDefault());
		// With pt-BR the comma is the decimal separator.
		Assert.Equal(1.5, "1,5".ToDoubleOrDefault(aCultureInfo: new CultureInfo("pt-BR")));
		Assert.Equal(9, "x".ToDoubleOrDefault(9));
		Assert.Equal(2.25m, "2,25".ToDecimalOrDefault(aCultureInfo: new CultureInfo("pt-BR")));
		Assert.Equal(3m, "x".ToDecimalOrDefault(3));

		Guid lGuid = Guid.NewGuid();
		Assert.Equal(lGuid, lGuid.ToString().ToGuid());
		Assert.Equal(Guid.Empty, "not a guid".ToGuid());
	}

	[Fact]
	public void Nothing_Something_Last_Char_Csv_Commas_File_And_Ip()
	{
		Assert.True(((string)null).IsNothing());
		Assert.True(" ".IsNothing());
		Assert.True("a".IsSomething());
		Assert.Equal("c", "abc".GetLastChar());
		Assert.Equal(string.Empty, "".GetLastChar());

		// Outside quotes commas become semicolons; inside quotes a semicolon becomes a pipe and
		// the comma stays, so a split on semicolons still yields three fields.
		Assert.Equal("1;\"a|b,c\";2", "1,\"a;b,c\",2".PreserveCommaBetweenQuotes());

		// A missing file throws NotFoundAppException.
		Assert.Throws<NotFoundAppException>(() => Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt").ReadTextFile());
		string lFile = Path.GetTempFileName();
		File.WriteAllText(lFile, "content");
		Assert.Equal("content", lFile.ReadTextFile());
		File.Delete(lFile);

		Assert.True("127.0.0.1".IsValidIpAddress());
		Assert.True("::1".IsValidIpAddress());
		// Replacing the dots yields a string that is no address at all.
		Assert.False("127.0.0".Replace(".", "x").IsValidIpAddress());
	}
}
