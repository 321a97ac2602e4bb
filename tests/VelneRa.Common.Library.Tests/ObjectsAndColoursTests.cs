/*
 * Checks the library's hex colour arithmetic, its Newtonsoft-based JSON helpers, key comparison
 * between objects and retyping through JSON. The expected values pin down how fractions are
 * rounded.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using VelneRa.Common.Library.ApiUtils;
using VelneRa.Common.Library.Extensions;
using static VelneRa.Common.Library.Enumerators.Enums;

namespace VelneRa.Common.Library.Tests;

public class ObjectsAndColoursTests
{
	private class Item
	{
		public string Name { get; set; }
		public int Count { get; set; }
	}

	[Fact]
	public void Colours_Hex_Check_Saturation_Lighten_And_Darken()
	{
		Assert.True("#a1B2c3".IsValidHexColor());
		Assert.False("#abc".IsValidHexColor());
		Assert.False("a1b2c3".IsValidHexColor());

		Assert.Equal("#FF0000", "#FF0000".ApplyColorSaturation(100));
		Assert.Equal("#808080", "#FF0000".ApplyColorSaturation(0));
		Assert.Equal("#336699", "#336699".ApplyColorSaturation(100));
		// Halving red's saturation gives hue 0, saturation 0.5, lightness 0.5. The channels come
		// out as 0.75 and 0.25 of 255, which is 191 (BF) and 63.75 rounded to 64 (40).
		Assert.Equal("#BF4040", "#FF0000".ApplyColorSaturation(50));

		Assert.Equal("#3366CC", "#3366CC".LightenColor(0));
		Assert.Equal("#FFFFFF", "#3366CC".LightenColor(100));
		// Each channel moves halfway to 255 and the fraction is dropped: 51 gives 153 (99), 102
		// gives 178.5 to 178 (B2), 204 gives 229.5 to 229 (E5).
		Assert.Equal("#99B2E5", "#3366CC".LightenColor(50));
		Assert.Equal("#3366CC", "#3366CC".DarkenColor(0));
		Assert.Equal("#000000", "#3366CC".DarkenColor(100));
		// Darkening halves each channel the same way: 51 to 25 (19), 102 to 51 (33), 204 to 102
		// (66).
		Assert.Equal("#193366", "#3366CC".DarkenColor(50));

		Assert.Throws<ArgumentException>(() => "red".ApplyColorSaturation(50));
		Assert.Throws<ArgumentException>(() => "#FF0000".ApplyColorSaturation(101));
		Assert.Throws<ArgumentException>(() => "#FF0000".LightenColor(-10));
		Assert.Throws<ArgumentException>(() => "#FF0000".DarkenColor(150));
		Assert.Throws<ArgumentException>(() => "red".DarkenColor(50));
	}

	[Fact]
	public void ToJson_Drops_Nulls_Writes_Enums_As_Names_And_Takes_Settings()
	{
		Assert.Equal("{\"Op\":\"Read\"}", new { Op = CRUDOperation.Read, Missing = (string)null }.ToJson());
		// With a resolver and converter passed, names are camel-cased and the enum is written as
		// its number.
		Assert.Equal("{\"op\":1}", new { Op = CRUDOperation.Read }.ToJson(new CamelCasePropertyNamesContractResolver(), new Newtonsoft.Json.Converters.IsoDateTimeConverter()));
		Assert.Equal("{\n  \"A\": 1\n}", new { A = 1 }.FormatJson().ReplaceLineEndings("\n"));

		Assert.Equal(string.Empty, ((object)null).GetString());
		Assert.Equal("5", 5.GetString());
		Assert.True(((object)null).IsNull());
		Assert.True(new object().IsNotNull());
	}

	[Fact]
	public void IsCompatibleWith_Needs_The_Same_Keys()
	{
		// Only property names are compared: Item still has Count at its default value, while a
		// missing Count makes the objects incompatible.
		Assert.True(new { Name = "a", Count = 1 }.IsCompatibleWith(new Item { Name = "b" }));
		Assert.False(new { A = 1 }.IsCompatibleWith(new { B = 2 }));
		Assert.False(new { Name = "a" }.IsCompatibleWith(new Item { Name = "b" }));
	}

	[Fact]
	public void ParseObject_Retypes_Through_Json()
	{
		// Extra has no counterpart in Item and is dropped without error.
		Item lItem = APIUtil.ParseObject<Item>(new { Name = "pen", Count = 3, Extra = true });
		Assert.Equal(("pen", 3), (lItem.Name, lItem.Count));
	}
}
