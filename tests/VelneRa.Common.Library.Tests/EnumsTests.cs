/*
 * Tests the enum helpers: parsing and lookups by name, value, value string and description, value
 * and list helpers, DTO building, JSON names from EnumMember, and the Node tree that links enum
 * members as roots, parents and children. Region and MonthDay serve as the tree-shaped enums,
 * while Plain shows what happens when a member carries no attributes.
 */
using System.Reflection;
using VelneRa.Common.Library.Enumerators;
using VelneRa.Common.Library.Extensions;
using static VelneRa.Common.Library.Enumerators.Enums;

namespace VelneRa.Common.Library.Tests;

public class EnumsTests
{
	private enum Plain { First, Second }

	[Fact]
	public void Parse_Is_Case_Sensitive_And_TryParse_Ignores_Case()
	{
		Assert.Equal(CRUDOperation.Read, "Read".Parse<CRUDOperation>());
		// Parse matches the name case for case, while TryParse below ignores case.
		Assert.Throws<ArgumentException>(() => "read".Parse<CRUDOperation>());
		Assert.Throws<ArgumentException>(() => "Nothing".Parse<CRUDOperation>());

		Assert.True("update".TryParse(out CRUDOperation lParsed));
		Assert.Equal(CRUDOperation.Update, lParsed);
		Assert.False("Nothing".TryParse(out CRUDOperation lMissing));
		// A failed TryParse leaves the default value.
		Assert.Equal(default, lMissing);
	}

	[Fact]
	public void Lookups_By_Value_Value_String_And_Description()
	{
		Assert.Equal(CRUDOperation.Delete, 3.GetByValue<CRUDOperation>());
		Assert.Throws<ArgumentException>(() => 99.GetByValue<CRUDOperation>());
		// With false, an unknown value gives CRUDOperation.Create, which is value 0, instead of
		// throwing.
		Assert.Equal(CRUDOperation.Create, 99.GetByValue<CRUDOperation>(false));
		// No two Country names share a value.
		Assert.Equal(Enum.GetNames<Country>().Length, Enum.GetValues<Country>().Distinct().Count());
		Assert.Equal("Hungary", 99.GetByValue<Country>().GetDescription());
		// The value-string lookup trims spaces and ignores case.
		Assert.Equal(CRUDOperation.RemoveImport, GetByValueString<CRUDOperation>(" removeimport "));
		Assert.Throws<ArgumentException>(() => GetByValueString<CRUDOperation>("Nothing"));

		Assert.Equal(MonthDay.January_1st, GetByDescription<MonthDay>("1º"));
		Assert.Equal(CRUDOperation.ImportInexisting, GetByDescription<CRUDOperation>("Import Inexisting"));
		Assert.Equal(Plain.Second, GetByDescription<Plain>("Second"));
		Assert.Throws<ArgumentException>(() => GetByDescription<CRUDOperation>("Nothing"));

		Assert.True(Exists<CRUDOperation>("Read"));
		Assert.False(Exists<CRUDOperation>("read"));
		Assert.True(ValueExists<CRUDOperation>(-1));
		Assert.False(ValueExists<CRUDOperation>(7));
	}

	[Fact]
	public void Values_Lists_And_Dtos()
	{
		Assert.Equal(-1, CRUDOperation.None.GetValue());
		Assert.Equal("-1", CRUDOperation.None.GetValueString());
		// A plain int that is not an enum member makes these helpers throw
		// IndexOutOfRangeException.
		Assert.Throws<IndexOutOfRangeException>(() => 5.GetValue());
		Assert.Throws<IndexOutOfRangeException>(() => 5.GetValueString());

		IList<CRUDOperation> lAll = ListAll<CRUDOperation>();
		Assert.Equal(8, lAll.Count);
		// None comes last although its value, -1, is the lowest.
		Assert.Equal(CRUDOperation.None, lAll[^1]);
		// A type that is not an enum makes ListAll throw InvalidOperationException.
		Assert.Throws<InvalidOperationException>(() => ListAll<int>());

		IList<DTOEnumContent> lContent = GetEnumContent<CRUDOperation>();
		Assert.Equal((-1, "None", "Undefined"), (lContent[^1].Id, lContent[^1].Name, lContent[^1].Description));
		Assert.Equal((0, "Create", "Create"), (lContent[0].Id, lContent[0].Name, lContent[0].Description));

		DTOEnum lFull = GetFullEnumerator<CRUDOperation>("Operations");
		Assert.Equal(("CRUDOperation", "Operations", 8), (lFull.Name, lFull.Description, lFull.DtoEnumContents.Count()));
		// A repeated member is kept, not merged.
		Assert.Equal(["Read", "Read"], GetFullEnumerator([CRUDOperation.Read, CRUDOperation.Read]).DtoEnumContents.Select(c => c.Name));

		DTOEnumContent lDto = MonthDay.March_7th.ToDto();
		Assert.Equal((307, "March_7th", "7"), (lDto.Id, lDto.Name, lDto.Description));
	}

	[Fact]
	public void GetDescription_Gives_The_Description_Or_The_Name()
	{
		// ContentType.None describes itself as an empty string, not as its name.
		Assert.Equal("", ContentType.None.GetDescription());
		Assert.Equal("application/json", ContentType.Json.GetDescription());
		Assert.Equal("7", MonthDay.March_7th.GetDescription());
		Assert.Equal("Second", Plain.Second.GetDescription());
	}

	[Fact]
	public void PagarMeEnums_Are_Written_By_Their_EnumMember_Names()
	{
		// The JSON writer uses each member's EnumMember name, here lower case.
		Assert.Equal("{\"Brand\":\"mastercard\"}", new { Brand = PagarMeEnums.PagarMeCardBrand.MasterCard }.ToJson());
	}

	[Fact]
	public void Structured_Enums_Roots_Families_And_Parents()
	{
		Assert.Equal([Region.Norte, Region.Nordeste, Region.Sudeste, Region.Sul, Region.CentroOeste], GetRoots<Region>());
		Assert.Equal(Enumerable.Range(1, 12), GetRoots<MonthDay>().Select(m => (int)m));

		// GetFamily puts the parent first and then its children, while GetChildren leaves the
		// parent out.
		Assert.Equal([Region.Nordeste, Region.MA, Region.PI, Region.CE, Region.RN, Region.PB, Region.PE, Region.AL, Region.SE, Region.BA], Region.Nordeste.GetFamily());
		Assert.Equal([Region.MA, Region.PI, Region.CE, Region.RN, Region.PB, Region.PE, Region.AL, Region.SE, Region.BA], Region.Nordeste.GetChildren());
		Assert.Empty(MonthDay.January_15th.GetChildren());
		Assert.Equal(MonthDay.Fabruary_29th, MonthDay.February.GetLastChild());

		Assert.Equal(Region.Sudeste, Region.SP.GetRootParent());
		Assert.Equal(MonthDay.December, MonthDay.December_31th.GetRootParent());
		Assert.Equal(Region.Sudeste, Region.SP.GetParent());
		// A root is its own parent.
		Assert.Equal(Region.Sudeste, Region.Sudeste.GetParent());
		Assert.True(Region.Sudeste.IsRoot());
		Assert.False(Region.SP.IsRoot());
		Assert.True(Region.SP.HasParent());

		// From a child, the whole family lists the siblings and puts the root last.
		Assert.Equal([Region.MG, Region.ES, Region.RJ, Region.SP, Region.Sudeste], Region.SP.GetWholeFamily());
		IList<MonthDay> lJanuary = MonthDay.January.GetAllChildren();
		// January's 31 days plus January itself make 32, with the root last.
		Assert.Equal((32, MonthDay.January_1st, MonthDay.January), (lJanuary.Count, lJanuary[0], lJanuary[^1]));
		// A leaf's descendants are only itself.
		Assert.Equal([Region.SP], Region.SP.GetAllChildren());

		// Month is not a tree-shaped enum, and GetRoots throws for it.
		Assert.Throws<IndexOutOfRangeException>(() => GetRoots<Month>());
	}

	[Fact]
	public void NodeAttribute_Marks_Roots_And_Gives_Back_Its_Parent()
	{
		NodeAttribute lRoot = typeof(Region).GetField(nameof(Region.Norte))!.GetCustomAttribute<NodeAttribute>()!;
		Assert.True(lRoot.IsRoot());

		// A NodeAttribute built with a parent is not a root and gives that parent back typed.
		NodeAttribute lChild = new(Region.Sudeste);
		Assert.False(lChild.IsRoot());
		Assert.Equal(Region.Sudeste, lChild.Parent<Region>());
	}
}
