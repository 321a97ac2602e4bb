/*
 * Converts enum members to and from their underlying int values, member names and [Description]
 * texts, packs them into DTOs for serialization, and walks number-encoded trees in enums marked
 * [Structured]. The value-based helpers read members through Enum.GetValues and compare numbers
 * through IConvertible.ToInt32, so their results follow underlying values, not declaration order.
 * In a structured enum a member's parent is the member whose value equals its own divided by the
 * span. GetRoots, GetParent, GetChildren, the family methods and the private Seek walk all derive
 * the tree from that arithmetic alone. The rest of the class is the catalogue of enums these
 * helpers serve, whose members are labelled by Description texts that GetDescription,
 * GetByDescription and the DTOs expose.
 */
using System;
using System.Linq;
using System.Text.Json.Serialization;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.Serialization;
using VelneRa.Common.Library.Extensions;
using System.Collections.Generic;
using System.Globalization;

namespace VelneRa.Common.Library.Enumerators
{
    public static partial class Enums
    {
        /// <summary>
        /// Enum.Parse matches member names case-sensitively and also accepts numeric text, so
        /// "1".Parse&lt;Switch&gt;() gives Switch.On, and a number no member holds gives an
        /// undefined value of T rather than an error. Text matching nothing throws
        /// ArgumentException. Unlike TryParse below, case must match: "on" throws where "On"
        /// succeeds. The IConvertible constraint does not restrict T to enums, so a non-enum T
        /// fails inside Enum.Parse.
        /// </summary>
        public static T Parse<T>(this string aEnumerator) where T : IConvertible
        {
            // typeof(T) must be the enum type itself, since Enum.Parse returns a boxed member of
            // that type and the cast unboxes it.
            return (T)Enum.Parse(typeof(T), aEnumerator);
        }

        /// <summary>
        /// Parses with ignoreCase true, so "on", "ON" and "On" all yield Switch.On. Numeric text
        /// that names no member still succeeds and yields that undefined value, as with Parse.
        /// Callers must read the returned bool, because ot also holds a valid-looking value on
        /// failure.
        /// </summary>
        public static bool TryParse<T>(this string aEnumerator, out T ot) where T : IConvertible
        {
            // ot is set before the attempt so that it holds default(T), the zero value for an
            // enum, whenever false is returned.
            ot = default(T);
            // The boxed result is built for typeof(T), which is what lets the cast below unbox it.
            if (Enum.TryParse(typeof(T), aEnumerator, true, out object lObject))
            {
                ot = (T)lObject;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the member's underlying number through IConvertible.ToInt32, e.g. Region.SP
        /// gives 335 and CRUDOperation.None gives -1. DTOEnumContent.Id and all of the tree
        /// arithmetic below read values through here.
        /// </summary>
        public static int GetValue<T>(this T e) where T : IConvertible
        {
            // The is Enum test lets only enum values through; an int or string, though
            // IConvertible, falls to the throw below with an IndexOutOfRangeException.
            if (e is Enum)
            {
                // An enum whose values exceed the int range would throw OverflowException here;
                // every enum in this class fits in int.
                return e.ToInt32(CultureInfo.InvariantCulture);
            }
            throw new IndexOutOfRangeException("O valor do enumerador não existe!");
        }

        /// <summary>
        /// Same check as GetValue, but returns the number as text, not the name: Switch.On gives
        /// "1", not "On". Non-enum input throws IndexOutOfRangeException.
        /// </summary>
        public static string GetValueString<T>(this T e) where T : IConvertible
        {
            if (e is Enum)
            {
                return e.ToInt32(CultureInfo.InvariantCulture).ToString();
            }
            throw new IndexOutOfRangeException("O valor do enumerador não existe para ser exibido em texto!");
        }

        /// <summary>
        /// Returns every member of T as a new List, in Enum.GetValues order, which sorts by
        /// unsigned value: CRUDOperation lists Create to RemoveImport and then None, because -1
        /// read as unsigned is the largest. Callers may change the list without touching anything
        /// shared.
        /// </summary>
        public static IList<T> ListAll<T>() where T : IConvertible
        {
            var lType = typeof(T);
            if (!lType.IsEnum)
            {
                // Raised before Enum.GetValues is reached, so a non-enum T surfaces as
                // InvalidOperationException rather than the ArgumentException Enum.GetValues would
                // raise.
                throw new InvalidOperationException();
            }
            return new List<T>((IEnumerable<T>)Enum.GetValues(lType));
        }

        /// <summary>
        /// Matches on member name, not on number or description. Both sides are upper-cased with
        /// the current culture and the input is trimmed, so " january " finds Month.January. Input
        /// naming no member throws ArgumentException; null input throws from Trim as soon as the
        /// first member is compared.
        /// </summary>
        public static T GetByValueString<T>(string aValueString) where T : IConvertible
        {
            var lType = typeof(T);
            if (!lType.IsEnum)
            {
                throw new InvalidOperationException();
            }

            // Members are tried in unsigned value order and the first whose name matches is
            // returned.
            foreach (var lValue in Enum.GetValues(lType))
            {
                // The input is trimmed and upper-cased again for every member it is compared with.
                if (lValue.ToString().ToUpper().Equals(aValueString.Trim().ToUpper()))
                {
                    return (T)lValue;
                }
            }
            throw new ArgumentException("Not found.", aValueString);
        }

        /// <summary>
        /// Walks the type's public fields. A member with [Description] is matched only against that
        /// text and a member without one only against its name, so
        /// GetByDescription&lt;CRUDOperation&gt;("None") throws, since None carries "Undefined",
        /// while "Undefined" returns None. Comparison is exact and case-sensitive, with no
        /// trimming, unlike GetByValueString. When several members share a text, as MonthDay's days
        /// share "1º" to "31", the first field reflection lists is returned.
        /// </summary>
        public static T GetByDescription<T>(string aDescription) where T : IConvertible
        {
            var lType = typeof(T);
            if (!lType.IsEnum)
            {
                throw new InvalidOperationException();
            }

            foreach (var lField in lType.GetFields())
            {
                // GetCustomAttribute gives null when the field has no [Description], so the
                // pattern fails and the name branch below runs instead.
                if (Attribute.GetCustomAttribute(lField, typeof(DescriptionAttribute)) is DescriptionAttribute lAttribute)
                {
                    if (lAttribute.Description.Equals(aDescription))
                    {
                        // GetValue(null) reads the static field that backs the member, boxed, and
                        // the cast unboxes it to T.
                        return (T)lField.GetValue(null);
                    }
                }
                else
                {
                    // Reached only for fields without a description, so a member's name counts
                    // only when it has no [Description].
                    if (lField.Name.Equals(aDescription))
                    {
                        return (T)lField.GetValue(null);
                    }
                }
            }
            throw new ArgumentException("Not found.", aDescription);
        }

        /// <summary>
        /// ToDto and GetEnumContent fill their Description from here. A number that no member holds
        /// turns into its digits through ToString, GetField then finds no field, and those digits
        /// come back, so (Day)0 is described as "0".
        /// </summary>
        public static string GetDescription<T>(this T e) where T : IConvertible
        {
            // The member's [Description] text, or its name where it has none, as GetByDescription
            // matches.
            string lName = e.ToString(CultureInfo.InvariantCulture);
            return e.GetType().GetField(lName)?.GetCustomAttribute<DescriptionAttribute>()?.Description ?? lName;
        }

        /// <summary>
        /// Examples: 335.GetByValue&lt;Region&gt;() gives SP while 334 throws;
        /// 7.GetByValue&lt;CRUDOperation&gt;(false) returns Create, the member valued 0. When the
        /// check is on, the members are walked twice, once by ValueExists and once here.
        /// </summary>
        public static T GetByValue<T>(this int aValue, bool aThrowException = true) where T : IConvertible
        {
            // This is the first member in GetValues order whose value matches. When none matches,
            // it throws, or with aThrowException false FirstOrDefault gives default(T), which for
            // an enum is the zero value even when no member is defined as 0.
            if (aThrowException && !ValueExists<T>(aValue))
                throw new ArgumentException("Not found.", nameof(aValue));

            // Uses the same ToInt32 comparison ValueExists made, so once that check has passed a
            // member is always found.
            var lValue = Enum.GetValues(typeof(T)).Cast<T>().FirstOrDefault(a => a.ToInt32(CultureInfo.InvariantCulture) == aValue);
            return lValue;
        }

        /// <summary>
        /// Unlike GetByValue this is not an extension method; it is called as
        /// ValueExists&lt;T&gt;(n). A non-enum T fails inside Enum.GetValues.
        /// </summary>
        public static bool ValueExists<T>(int aValue) where T : IConvertible
        {
            // This compares by underlying number only, so it agrees with GetByValue. When this
            // returns false, GetByValue throws, or returns the zero value when told not to throw.
            return Enum.GetValues(typeof(T)).Cast<T>().Any(a => a.ToInt32(CultureInfo.InvariantCulture) == aValue);
        }

        /// <summary>
        /// Tests a member name, not a value or a description, with exact case and no trimming:
        /// Exists&lt;Switch&gt;("On") is true, while "on" and " On" are false, although
        /// GetByValueString accepts both. A null aValue never equals a name, so it gives false.
        /// </summary>
        public static bool Exists<T>(string aValue) where T : IConvertible
        {
            // a.ToString() gives the member name for defined members, which are the only ones
            // Enum.GetValues returns.
            return Enum.GetValues(typeof(T)).Cast<T>().Any(a => a.ToString().Equals(aValue));
        }

        /// <summary>
        /// Packs every member of T, with its number, name and description, under the type's simple
        /// name; description is free text from the caller. Name comes from typeof(T).Name, so a
        /// nested enum such as Region gives just "Region", without its enclosing class.
        /// </summary>
        public static DTOEnum GetFullEnumerator<T>(string description = "") where T : IConvertible
        {
            var info = new DTOEnum
            {
                Name = typeof(T).Name,
                Description = description,
                DtoEnumContents = GetEnumContent<T>(),
            };
            return info;
        }

        /// <summary>
        /// Same envelope, but the contents are only the members passed in, in the order given and
        /// with duplicates kept, each turned into a DTO by ToDto. An empty sequence gives empty
        /// contents; a null one throws from Select.
        /// </summary>
        public static DTOEnum GetFullEnumerator<T>(IEnumerable<T> aEnums, string description = "") where T : IConvertible
        {
            var info = new DTOEnum
            {
                Name = typeof(T).Name,
                Description = description,
                DtoEnumContents = aEnums.Select(e => e.ToDto()).ToList(),
            };
            return info;
        }

        /// <summary>
        /// Builds one DTO per member in Enum.GetValues order, that is by unsigned value, so for
        /// CRUDOperation the None entry (-1) comes last and for MonthDay all twelve months precede
        /// the first day. Id is the number, Name the member name, Description the [Description]
        /// text or the name.
        /// </summary>
        public static IList<DTOEnumContent> GetEnumContent<T>() where T : IConvertible
        {
            var enumerators = new List<DTOEnumContent>();
            // For an enum T, Enum.GetValues creates a T[], and arrays implement IList<T>, so this
            // cast holds; the tree methods below rely on the same cast.
            var values = (IList<T>)Enum.GetValues(typeof(T));
            foreach (var value in values)
            {
                var item = new DTOEnumContent
                {
                    Id = GetValue(value),
                    Name = value.ToString(),
                    Description = GetDescription<T>(value)
                };
                enumerators.Add(item);
            }
            return enumerators;
        }

        /// <summary>
        /// Makes the same DTO that GetEnumContent makes, for a single value; a number with no
        /// member gets its digits as both Name and Description.
        /// </summary>
        public static DTOEnumContent ToDto<T>(this T e) where T : IConvertible
        {
            var item = new DTOEnumContent
            {
                Id = e.GetValue(),
                Name = e.ToString(),
                Description = GetDescription<T>(e),
            };
            return item;
        }

        /// <summary>
        /// Roots are the members whose number is below the span read from [Structured] on T. For
        /// MonthDay (span 100) this yields January to December, valued 1 to 12; for Region, the
        /// five regions valued 1 to 5. A T without [Structured] throws from GetSpan.
        /// </summary>
        public static IList<T> GetRoots<T>() where T : IConvertible
        {
            // The span is read again for each member tested; it is the same for all of them
            // because it belongs to the type.
            return ((IList<T>)Enum.GetValues(typeof(T))).Where(t => t.GetValue() < GetSpan(t)).ToList();
        }

        /// <summary>
        /// Finds the root with GetRootParent, then gathers that root and every descendant through
        /// Seek. Seek adds each child after its own descendants, and the root it hands back is
        /// added last, so for a root R the list holds R's children and then R. Whatever
        /// GetRootParent throws, this throws too.
        /// </summary>
        public static IList<T> GetWholeFamily<T>(this T aParent) where T : IConvertible
        {
            List<T> lList = [];
            // Seek fills lList with the descendants as it recurses and returns the root itself,
            // which this Add then places at the end.
            lList.Add(lList.Seek(aParent.GetRootParent()));
            return lList;
        }

        /// <summary>
        /// The list holds every descendant of aParent followed by aParent itself. Example:
        /// Region.Sul gives PR, SC, RS and then Sul. A member with no children gives a one-item
        /// list holding just itself.
        /// </summary>
        public static IList<T> GetAllChildren<T>(this T aParent) where T : IConvertible
        {
            List<T> lList = [];
            lList.Add(lList.Seek(aParent));
            return lList;
        }

        /// <summary>
        /// Depth-first walk: each child's own subtree is added before the child, and the node
        /// passed in is returned rather than added, leaving its placement to the caller. Every
        /// level calls HasChildren and GetChildren, and each of those scans all members. With span
        /// 100, MonthDay and Region stop at two levels, because a child such as 111 would need
        /// members valued 11100 to 11199.
        /// </summary>
        private static T Seek<T>(this IList<T> aList, T aCurrent) where T : IConvertible
        {
            // Leaves end the recursion here and are handed back for the caller to add.
            if (!aCurrent.HasChildren())
            {
                return aCurrent;
            }

            foreach (T lChild in aCurrent.GetChildren())
            {
                // The recursive call adds the grandchildren first; its return value, the child
                // itself, is added right after them.
                aList.Add(aList.Seek(lChild));
            }
            return aCurrent;
        }

        /// <summary>
        /// Returns aParent plus every member whose value lies in the range from span × p up to span
        /// × p + span, excluding the upper bound, with p aParent's number, in Enum.GetValues order.
        /// For Region.Sudeste (3) the range is 300 to 399, giving Sudeste, MG, ES, RJ, SP, parent
        /// first, unlike GetAllChildren which puts it last. For a leaf such as MG (331) the range
        /// 33100 to 33199 is empty, so only MG returns. Only one level below aParent is taken.
        /// </summary>
        public static IList<T> GetFamily<T>(this T aParent) where T : IConvertible
        {
            return ((IList<T>)Enum.GetValues(typeof(T)))
                .Where(t => t.Equals(aParent) || (t.GetValue() >= (GetSpan(aParent) * aParent.GetValue()) && t.GetValue() < GetSpan(aParent) + (GetSpan(aParent) * aParent.GetValue())))
                .ToList();
        }

        /// <summary>
        /// The same range as GetFamily without adding aParent itself, so Region.Norte (1) gives the
        /// seven members valued 111 to 117. For non-negative values the range test agrees with
        /// IsChildOf's division, as in 117 / 100 = 1.
        /// </summary>
        public static IList<T> GetChildren<T>(this T aParent) where T : IConvertible
        {
            return ((IList<T>)Enum.GetValues(typeof(T))).Where(t => t.GetValue() >= GetSpan(aParent) * aParent.GetValue() && t.GetValue() < GetSpan(aParent) + (GetSpan(aParent) * aParent.GetValue())).ToList();
        }

        /// <summary>
        /// Picks the child with the largest number; Max on an enum compares underlying values, so
        /// MonthDay.April gives April_30th (430) and Region.Sudeste gives SP (335). A member with
        /// no children leaves Max with an empty sequence of a value type, and that throws
        /// InvalidOperationException.
        /// </summary>
        public static T GetLastChild<T>(this T aParent) where T : IConvertible
        {
            return ((IList<T>)Enum.GetValues(typeof(T))).Where(t => t.IsChildOf(aParent)).Max(m => m);
        }

        /// <summary>
        /// True when any member divides down to aParent's number. The day members of MonthDay and
        /// the states of Region give false, since no member lies in their ranges.
        /// </summary>
        public static bool HasChildren<T>(this T aParent) where T : IConvertible
        {
            // Any stops at the first child found, so a member with children is answered before the
            // whole list is scanned.
            return ((IList<T>)Enum.GetValues(typeof(T))).Any(t => t.IsChildOf(aParent));
        }

        /// <summary>
        /// GetWholeFamily starts from this member. As in the other tree methods, a T without
        /// [Structured] throws from GetSpan before any lookup happens.
        /// </summary>
        public static T GetRootParent<T>(this T aChild) where T : IConvertible
        {
            // The value produced from the child's number and the span is looked up with
            // GetByValue, which throws when no member has that value.
            return GetByValue<T>(aChild.GetValue().GetMinorRelevantNumber(GetSpan(aChild)));
        }

        /// <summary>
        /// A member with no parent is returned as its own parent, so callers tell roots apart with
        /// IsRoot rather than by comparing with default. Example: Region.PE (226) gives 226 / 100 =
        /// 2, Nordeste; Region.Nordeste (2) gives 2 / 100 = 0, which no member holds, so Nordeste
        /// itself comes back.
        /// </summary>
        public static T GetParent<T>(this T aChild) where T : IConvertible
        {
            // The member list is scanned once by HasParent and again by the Where below; after the
            // first scan found a parent, FirstOrDefault always has one to return.
            return !aChild.HasParent()
                   ? aChild
                   : ((IList<T>)Enum.GetValues(typeof(T))).Where(t => t.IsParentOf(aChild)).FirstOrDefault();
        }

        /// <summary>
        /// Root status here follows the numbers alone, not NodeAttribute.IsRoot: a member counts as
        /// a root only when its value divided by the span matches no member.
        /// </summary>
        public static bool IsRoot<T>(this T aChild) where T : IConvertible
        {
            return !aChild.HasParent();
        }

        /// <summary>
        /// Scans every member for one equal to aChild's value divided by the span.
        /// MonthDay.March_3rd (303) divides to 3, March, so true; March (3) divides to 0, which no
        /// MonthDay member holds, so false.
        /// </summary>
        public static bool HasParent<T>(this T aChild) where T : IConvertible
        {
            return ((IList<T>)Enum.GetValues(typeof(T))).Any(t => t.IsParentOf(aChild));
        }

        /// <summary>
        /// Integer division drops the last two digits for span 100: 229 / 100 = 2, so Fabruary_29th
        /// is a child of February. The inequality keeps a member from being its own child when its
        /// value divides to itself, which for a span of at least 2 happens only at 0.
        /// </summary>
        private static bool IsChildOf<T>(this T aChild, T aParent) where T : IConvertible
        {
            var lChildAux = aChild.GetValue();
            var lParentAux = aParent.GetValue();
            // GetSpan(aChild) reads the span of T itself, so parent and child are always measured
            // with the same divisor.
            return lChildAux / GetSpan(aChild) == lParentAux && lChildAux != lParentAux;
        }

        /// <summary>
        /// Same division as IsChildOf, without the inequality: Region.Sul (4) is the parent of RS
        /// (443) because 443 / 100 = 4. HasParent and GetParent search with it.
        /// </summary>
        private static bool IsParentOf<T>(this T aParent, T aChild) where T : IConvertible
        {
            return aChild.GetValue() / GetSpan(aParent) == aParent.GetValue();
        }

        /// <summary>
        /// Reads the span from [Structured] on the enum type, e.g. 100 for MonthDay and Region. For
        /// an enum without the attribute the array is empty and indexing it throws
        /// IndexOutOfRangeException, so every tree method needs T to carry [Structured]; UF, for
        /// one, does not.
        /// </summary>
        private static int GetSpan<T>(this T aEnum) where T : IConvertible
        {
            return (typeof(T).GetCustomAttributes(typeof(StructuredAttribute), true)[0] as StructuredAttribute)?.Span ?? -1;
        }

        #region Classes

        /// <summary>
        /// Generic tree node for enum members: Enumerator holds the member, Id, Name and
        /// Description hold its data, and DtoEnums its nested nodes. None of the methods in this
        /// class build it; their output travels in DTOEnum and DTOEnumContent.
        /// </summary>
        public class DTOEnum<T>
        {
            /// <summary>
            /// System.Text.Json skips this property when serializing, so the member travels only as
            /// Id, Name and Description.
            /// </summary>
            [JsonIgnore]
            public T Enumerator { get; set; }

            public int Id { get; set; }

            public string Name { get; set; }

            public string Description { get; set; }

            /// <summary>
            /// Child nodes of the same shape, so a tree of any depth fits.
            /// </summary>
            public IEnumerable<DTOEnum<T>> DtoEnums { get; set; }

            /// <summary>
            /// Starts each node with an empty child list so a new node has a collection rather than
            /// null.
            /// </summary>
            public DTOEnum()
            {
                DtoEnums = new List<DTOEnum<T>>();
            }
        }

        /// <summary>
        /// The envelope GetFullEnumerator returns: the enum's type name, a caller-given description
        /// and one content entry per member.
        /// </summary>
        public class DTOEnum
        {
            public string Name { get; set; }

            public string Description { get; set; }

            /// <summary>
            /// Both GetFullEnumerator overloads set this, replacing the empty list made by the
            /// constructor.
            /// </summary>
            public IEnumerable<DTOEnumContent> DtoEnumContents { get; set; }

            public DTOEnum()
            {
                // Gives a DTOEnum built without the helpers an empty collection rather than null.
                DtoEnumContents = new List<DTOEnumContent>();
            }
        }

        /// <summary>
        /// One member as data: Id from GetValue, Name from the member name, Description from
        /// GetDescription.
        /// </summary>
        public class DTOEnumContent
        {
            public int Id { get; set; }

            public string Name { get; set; }

            public string Description { get; set; }
        }

        /// <summary>
        /// Put on an enum to give the divisor that links members to parents; with span 100, the
        /// member valued 1 is parent of those valued 100 to 199. GetSpan reads it, and
        /// AttributeUsage limits it to enum declarations.
        /// </summary>
        [AttributeUsage(AttributeTargets.Enum)]
        public class StructuredAttribute(int aSpan) : Attribute
        {
            /// <summary>
            /// Holds the primary-constructor argument; Span exposes it and, being settable, may
            /// also be set by a named argument in the attribute usage.
            /// </summary>
            private int SpanValue = aSpan;
            public int Span
            {
                get => SpanValue;
                set => SpanValue = value;
            }
        }

        /// <summary>
        /// Marks an enum member as a tree node, with or without a parent value. The tree helpers in
        /// this class do not read it; they work from the numbers instead.
        /// </summary>
        [AttributeUsage(AttributeTargets.Field)]
        public class NodeAttribute : Attribute
        {
            /// <summary>
            /// Declared dynamic, but only stored, tested for null and cast back through object in
            /// Parent&lt;T&gt;.
            /// </summary>
            private readonly dynamic ParentValue;

            public NodeAttribute()
            {
                // A parameterless [Node], the form every marked month and region here uses, stores
                // no parent, so IsRoot returns true.
                ParentValue = null;
            }

            /// <summary>
            /// Attribute arguments must be compile-time constants, typeof expressions or arrays of
            /// them, so aParent arrives boxed, for example as an enum member.
            /// </summary>
            public NodeAttribute(object aParent)
            {
                // The parent is held as given and read back by Parent<T>.
                ParentValue = aParent;
            }

            /// <summary>
            /// True only when built without a parent; it is unrelated to Enums.IsRoot, which looks
            /// at values.
            /// </summary>
            public bool IsRoot()
            {
                return ParentValue is null;
            }

            /// <summary>
            /// Unboxes the stored parent. If T does not match the stored value's type the cast
            /// throws InvalidCastException, and when no parent was stored and T is a value type,
            /// unboxing null throws NullReferenceException, so test IsRoot first.
            /// </summary>
            public T Parent<T>() where T : IConvertible
            {
                return (T)(object)ParentValue;
            }
        }

        #endregion Classes

        #region Leading

        /// <summary>
        /// None = -1 keeps the zero value for Create, so default(CRUDOperation) and GetByValue's
        /// result for an unknown number with aThrowException false are both Create, not None.
        /// Enum.GetValues orders by unsigned value, so -1 sorts last in ListAll and GetEnumContent.
        /// </summary>
        public enum CRUDOperation
        {
            [Description("Undefined")]
            None = -1,
            [Description("Create")]
            Create = 0,
            [Description("Read")]
            Read = 1,
            [Description("Update")]
            Update = 2,
            [Description("Delete")]
            Delete = 3,
            [Description("Import")]
            Import = 4,
            /// <summary>
            /// The description has a space that the name lacks: GetByValueString needs
            /// "ImportInexisting", while GetByDescription needs "Import Inexisting".
            /// </summary>
            [Description("Import Inexisting")]
            ImportInexisting = 5,
            [Description("Remove and Import")]
            RemoveImport = 6,
        }

        /// <summary>
        /// Values 0 to 7 are explicit and contiguous. The DTO Id is this number, so renumbering a
        /// member changes the Id it is sent with. Several descriptions differ from the names by
        /// spacing or casing, and GetByDescription then accepts only the description text.
        /// </summary>
        public enum PaymentSystem
        {
            [Description("Pagar Me")]
            PagarMe = 0, // https://pagar.me
            [Description("Safra Pay")]
            SafraPay = 1, // https://www.safrapay.com.br
            [Description("Mercado Pago")]
            MercadoPago = 2, // https://www.mercadopago.com.br
            [Description("Pag Seguro")]
            PagSeguro = 3, // https://pagseguro.uol.com.br
            [Description("Cielo")]
            Cielo = 4, // https://www.cielo.com.br
            [Description("Paypal")]
            PayPal = 5, // paypal.com
            [Description("e-Banx")]
            eBanx = 6, // https://www.e-banx.com/
            [Description("Zoop")]
            Zoop = 7 // https://www.zoop.com.br/
        }

        /// <summary>
        /// PIX's name is upper case while its description is "Pix": GetByValueString accepts "pix"
        /// in any case, Exists needs exactly "PIX", and GetByDescription needs exactly "Pix".
        /// </summary>
        public enum PaymentMethod
        {
            [Description("Credit Card")]
            CreditCard = 0,
            [Description("Boleto")]
            Boleto = 1,
            [Description("Debit Card")]
            DebitCard = 2,
            [Description("Pix")]
            PIX = 3,
            [Description("Cash")]
            Cash = 4,
            [Description("Voucher")]
            Voucher = 5,
        }

        #endregion Leading

        #region Company Types

        /// <summary>
        /// No values are written, so members number 0 to 4 in declaration order; inserting one
        /// higher up shifts the numbers that GetValue, GetByValue and the DTO Id use for every
        /// member below it.
        /// </summary>
        public enum CompanyType
        {
            [Description("MEI - Micro Empreendedor Individual")]
            MEI,
            [Description("EI")]
            EI,
            [Description("EIRELI")]
            EIRELI,
            [Description("LTDA")]
            LTDA,
            [Description("SA")]
            SA
        }

        /// <summary>
        /// Implicit values 0 to 2. Other is described as "Demais", so
        /// GetByDescription&lt;CompanySize&gt;("Other") throws while GetByValueString accepts
        /// "Other".
        /// </summary>
        public enum CompanySize
        {
            [Description("Micro Empresa")]
            ME,
            [Description("Empresa de Pequeno Porte")]
            EPP,
            [Description("Demais")]
            Other
        }

        /// <summary>
        /// Implicit values 0 to 2; the descriptions are whole phrases, so description lookups must
        /// pass the full text exactly.
        /// </summary>
        public enum BusinessStage
        {
            [Description("Trabalha em uma Empresa")]
            WorksOnACompany,
            [Description("Tenho uma empresa")]
            EntrepreneurWithSoftwareDemand,
            [Description("Entusiasta com uma boa ideia")]
            EnthusiasticWithAGreatIdea
        }

        /// <summary>
        /// Implicit values 0 to 3. MEI has the same description as CompanyType.MEI, but each lookup
        /// is confined to its own T, so the two never collide.
        /// </summary>
        public enum BusinessTaxFramework
        {
            [Description("MEI - Micro Empreendedor Individual")]
            MEI,
            [Description("Simples Nacional")]
            SimplesNacional,
            [Description("Lucro Presumido")]
            LucroPresumido,
            [Description("Lucro Real")]
            LucroReal,
        }

        /// <summary>
        /// Explicit 0 and 1, so default(LegalEntityType) is NaturalPerson.
        /// </summary>
        public enum LegalEntityType
        {
            [Description("Natural Person")]
            NaturalPerson = 0,
            [Description("Legal Person")]
            LegalPerson = 1,
        }
        #endregion Company Types

        #region Prospectings
        /// <summary>
        /// Names start with an underscore because identifiers cannot begin with a digit, so
        /// GetByValueString needs text such as "_5k_10k". Implicit values 0 to 4 follow declaration
        /// order, which matches the ascending ranges in the descriptions.
        /// </summary>
        public enum InvestmentRange
        {
            [Description("De 5 a 10 mil Reais")]
            _5k_10k,
            [Description("De 11 a 30 mil Reais")]
            _11k_30k,
            [Description("De 31 a 60 mil Reais")]
            _31k_60k,
            [Description("De 61 a 100 mil Reais")]
            _61k_100k,
            [Description("Mais de 100 mil Reais")]
            _100k
        }
        #endregion Prospectings

        /// <summary>
        /// Implicit values 0 to 3 with None first, so an unset value reads as None.
        /// </summary>
        public enum UsernameType
        {
            [Description("None")]
            None,
            [Description("Email")]
            Email,
            [Description("Phone")]
            Phone,
            [Description("Both")]
            Both
        }

        /// <summary>
        /// Explicit 0 to 2 with names equal to descriptions, so name and description lookups accept
        /// the same text.
        /// </summary>
        public enum EntryOrigin
        {
            [Description("Worklog")]
            Worklog = 0,
            [Description("Infrastructure")]
            Infrastructure = 1,
            [Description("Plan")]
            Plan = 2,
        }

        /// <summary>
        /// Explicit 0 and 1; each description repeats its member's name exactly.
        /// </summary>
        public enum IntegrationServiceType
        {
            [Description("BigDataCorp")]
            BigDataCorp = 0,
            [Description("OmieERP")]
            OmieERP = 1
        }

        /// <summary>
        /// Descriptions carry a hyphen the names lack: GetByDescription&lt;InvoiceType&gt;("NF-e")
        /// gives NFe, while "NFe" finds nothing there and works only with GetByValueString.
        /// </summary>
        public enum InvoiceType
        {
            [Description("NF-e")]
            NFe = 0,
            [Description("NFC-e")]
            NFCe = 1,
            [Description("NFS-e")]
            NFSe = 2
        }

        /// <summary>
        /// This nested type hides System.DayOfWeek inside Enums, so code here that says DayOfWeek
        /// gets this one. It runs from 1 (Sunday) to 7, one above System.DayOfWeek's 0 to 6, so a
        /// conversion by number needs that offset: System.DayOfWeek.Monday is 1 and Monday here is
        /// 2.
        /// </summary>
        public enum DayOfWeek
        {
            [Description("Domingo")]
            Sunday = 1,
            [Description("Segunda-Feira")]
            Monday = 2,
            [Description("Terça-Feira")]
            Tuesday = 3,
            [Description("Quarta-Feira")]
            Wednesday = 4,
            [Description("Quinta-Feira")]
            Thursday = 5,
            [Description("Sexta-Feira")]
            Friday = 6,
            [Description("Sábado")]
            Saturday = 7
        }

        /// <summary>
        /// The value equals the day of the month, 1 to 31. No member is 0, so
        /// GetByValue&lt;Day&gt;(0) throws, or returns an undefined zero value when told not to throw.
        /// </summary>
        public enum Day
        {
            /// <summary>
            /// Only _1st carries an ordinal mark in its description; the rest are bare digits, so
            /// GetByDescription&lt;Day&gt;("1") throws while GetByDescription&lt;Day&gt;("2") gives
            /// _2nd.
            /// </summary>
            [Description("1º")]
            _1st = 1,
            [Description("2")]
            _2nd = 2,
            [Description("3")]
            _3rd = 3,
            [Description("4")]
            _4th = 4,
            [Description("5")]
            _5th = 5,
            [Description("6")]
            _6th = 6,
            [Description("7")]
            _7th = 7,
            [Description("8")]
            _8th = 8,
            [Description("9")]
            _9th = 9,
            [Description("10")]
            _10th = 10,
            [Description("11")]
            _11th = 11,
            [Description("12")]
            _12th = 12,
            [Description("13")]
            _13th = 13,
            [Description("14")]
            _14th = 14,
            [Description("15")]
            _15th = 15,
            [Description("16")]
            _16th = 16,
            [Description("17")]
            _17th = 17,
            [Description("18")]
            _18th = 18,
            [Description("19")]
            _19th = 19,
            [Description("20")]
            _20th = 20,
            /// <summary>
            /// From _21th on every name ends in th, and name lookups such as GetByValueString need
            /// those names exactly as written.
            /// </summary>
            [Description("21")]
            _21th = 21,
            [Description("22")]
            _22th = 22,
            [Description("23")]
            _23th = 23,
            [Description("24")]
            _24th = 24,
            [Description("25")]
            _25th = 25,
            [Description("26")]
            _26th = 26,
            [Description("27")]
            _27th = 27,
            [Description("28")]
            _28th = 28,
            [Description("29")]
            _29th = 29,
            [Description("30")]
            _30th = 30,
            [Description("31")]
            _31th = 31,
        }

        /// <summary>
        /// [Structured(100)] makes each day's value month × 100 + day, with the twelve months
        /// valued 1 to 12 as roots: 1225 / 100 = 12, so December_25th hangs under December. Each
        /// month lists only the days it has, so the 30-day months stop at 30.
        /// </summary>
        [Structured(100)]
        public enum MonthDay
        {
            /// <summary>
            /// January = 01 is simply 1; the leading zero changes nothing. The parameterless [Node]
            /// records no parent.
            /// </summary>
            [Node]
            [Description("Janeiro")]
            January = 01,
            [Description("1º")]
            January_1st = 101,
            [Description("2")]
            January_2nd = 102,
            [Description("3")]
            January_3rd = 103,
            [Description("4")]
            January_4th = 104,
            [Description("5")]
            January_5th = 105,
            [Description("6")]
            January_6th = 106,
            [Description("7")]
            January_7th = 107,
            [Description("8")]
            January_8th = 108,
            [Description("9")]
            January_9th = 109,
            [Description("10")]
            January_10th = 110,
            [Description("11")]
            January_11th = 111,
            [Description("12")]
            January_12th = 112,
            [Description("13")]
            January_13th = 113,
            [Description("14")]
            January_14th = 114,
            [Description("15")]
            January_15th = 115,
            [Description("16")]
            January_16th = 116,
            [Description("17")]
            January_17th = 117,
            [Description("18")]
            January_18th = 118,
            [Description("19")]
            January_19th = 119,
            [Description("20")]
            January_20th = 120,
            [Description("21")]
            January_21th = 121,
            [Description("22")]
            January_22th = 122,
            [Description("23")]
            January_23th = 123,
            [Description("24")]
            January_24th = 124,
            [Description("25")]
            January_25th = 125,
            [Description("26")]
            January_26th = 126,
            [Description("27")]
            January_27th = 127,
            [Description("28")]
            January_28th = 128,
            [Description("29")]
            January_29th = 129,
            [Description("30")]
            January_30th = 130,
            [Description("31")]
            January_31th = 131,

            /// <summary>
            /// February's days stop at 229. Any value from 230 to 299 has no member, so GetByValue
            /// throws for it.
            /// </summary>
            [Node]
            [Description("Fevereiro")]
            February = 2,
            /// <summary>
            /// The second month's day members are named Fabruary_, while its root is February, so
            /// GetByValueString&lt;MonthDay&gt;("February_1st") throws and "fabruary_1st" finds
            /// this member.
            /// </summary>
            [Description("1º")]
            Fabruary_1st = 201,
            [Description("2")]
            Fabruary_2nd = 202,
            [Description("3")]
            Fabruary_3rd = 203,
            [Description("4")]
            Fabruary_4th = 204,
            [Description("5")]
            Fabruary_5th = 205,
            [Description("6")]
            Fabruary_6th = 206,
            [Description("7")]
            Fabruary_7th = 207,
            [Description("8")]
            Fabruary_8th = 208,
            [Description("9")]
            Fabruary_9th = 209,
            [Description("10")]
            Fabruary_10th = 210,
            [Description("11")]
            Fabruary_11th = 211,
            [Description("12")]
            Fabruary_12th = 212,
            [Description("13")]
            Fabruary_13th = 213,
            [Description("14")]
            Fabruary_14th = 214,
            [Description("15")]
            Fabruary_15th = 215,
            [Description("16")]
            Fabruary_16th = 216,
            [Description("17")]
            Fabruary_17th = 217,
            [Description("18")]
            Fabruary_18th = 218,
            [Description("19")]
            Fabruary_19th = 219,
            [Description("20")]
            Fabruary_20th = 220,
            [Description("21")]
            Fabruary_21th = 221,
            [Description("22")]
            Fabruary_22th = 222,
            [Description("23")]
            Fabruary_23th = 223,
            [Description("24")]
            Fabruary_24th = 224,
            [Description("25")]
            Fabruary_25th = 225,
            [Description("26")]
            Fabruary_26th = 226,
            [Description("27")]
            Fabruary_27th = 227,
            [Description("28")]
            Fabruary_28th = 228,
            [Description("29")]
            Fabruary_29th = 229,

            /// <summary>
            /// Each month block follows the same pattern: a [Node] root valued by its month number,
            /// then its days from month × 100 + 1 upward.
            /// </summary>
            [Node]
            [Description("Março")]
            March = 3,
            [Description("1º")]
            March_1st = 301,
            [Description("2")]
            March_2nd = 302,
            [Description("3")]
            March_3rd = 303,
            [Description("4")]
            March_4th = 304,
            [Description("5")]
            March_5th = 305,
            [Description("6")]
            March_6th = 306,
            [Description("7")]
            March_7th = 307,
            [Description("8")]
            March_8th = 308,
            [Description("9")]
            March_9th = 309,
            [Description("10")]
            March_10th = 310,
            [Description("11")]
            March_11th = 311,
            [Description("12")]
            March_12th = 312,
            [Description("13")]
            March_13th = 313,
            [Description("14")]
            March_14th = 314,
            [Description("15")]
            March_15th = 315,
            [Description("16")]
            March_16th = 316,
            [Description("17")]
            March_17th = 317,
            [Description("18")]
            March_18th = 318,
            [Description("19")]
            March_19th = 319,
            [Description("20")]
            March_20th = 320,
            [Description("21")]
            March_21th = 321,
            [Description("22")]
            March_22th = 322,
            [Description("23")]
            March_23th = 323,
            [Description("24")]
            March_24th = 324,
            [Description("25")]
            March_25th = 325,
            [Description("26")]
            March_26th = 326,
            [Description("27")]
            March_27th = 327,
            [Description("28")]
            March_28th = 328,
            [Description("29")]
            March_29th = 329,
            [Description("30")]
            March_30th = 330,
            [Description("31")]
            March_31th = 331,

            /// <summary>
            /// April, June, September and November have no _31th member, so a value such as 431
            /// matches nothing and GetByValue throws for it.
            /// </summary>
            [Node]
            [Description("Abril")]
            April = 4,
            [Description("1º")]
            April_1st = 401,
            [Description("2")]
            April_2nd = 402,
            [Description("3")]
            April_3rd = 403,
            [Description("4")]
            April_4th = 404,
            [Description("5")]
            April_5th = 405,
            [Description("6")]
            April_6th = 406,
            [Description("7")]
            April_7th = 407,
            [Description("8")]
            April_8th = 408,
            [Description("9")]
            April_9th = 409,
            [Description("10")]
            April_10th = 410,
            [Description("11")]
            April_11th = 411,
            [Description("12")]
            April_12th = 412,
            [Description("13")]
            April_13th = 413,
            [Description("14")]
            April_14th = 414,
            [Description("15")]
            April_15th = 415,
            [Description("16")]
            April_16th = 416,
            [Description("17")]
            April_17th = 417,
            [Description("18")]
            April_18th = 418,
            [Description("19")]
            April_19th = 419,
            [Description("20")]
            April_20th = 420,
            [Description("21")]
            April_21th = 421,
            [Description("22")]
            April_22th = 422,
            [Description("23")]
            April_23th = 423,
            [Description("24")]
            April_24th = 424,
            [Description("25")]
            April_25th = 425,
            [Description("26")]
            April_26th = 426,
            [Description("27")]
            April_27th = 427,
            [Description("28")]
            April_28th = 428,
            [Description("29")]
            April_29th = 429,
            [Description("30")]
            April_30th = 430,

            [Node]
            [Description("Maio")]
            May = 5,
            [Description("1º")]
            May_1st = 501,
            [Description("2")]
            May_2nd = 502,
            [Description("3")]
            May_3rd = 503,
            [Description("4")]
            May_4th = 504,
            [Description("5")]
            May_5th = 505,
            [Description("6")]
            May_6th = 506,
            [Description("7")]
            May_7th = 507,
            [Description("8")]
            May_8th = 508,
            [Description("9")]
            May_9th = 509,
            [Description("10")]
            May_10th = 510,
            [Description("11")]
            May_11th = 511,
            [Description("12")]
            May_12th = 512,
            [Description("13")]
            May_13th = 513,
            [Description("14")]
            May_14th = 514,
            [Description("15")]
            May_15th = 515,
            [Description("16")]
            May_16th = 516,
            [Description("17")]
            May_17th = 517,
            [Description("18")]
            May_18th = 518,
            [Description("19")]
            May_19th = 519,
            [Description("20")]
            May_20th = 520,
            [Description("21")]
            May_21th = 521,
            [Description("22")]
            May_22th = 522,
            [Description("23")]
            May_23th = 523,
            [Description("24")]
            May_24th = 524,
            [Description("25")]
            May_25th = 525,
            [Description("26")]
            May_26th = 526,
            [Description("27")]
            May_27th = 527,
            [Description("28")]
            May_28th = 528,
            [Description("29")]
            May_29th = 529,
            [Description("30")]
            May_30th = 530,
            [Description("31")]
            May_31th = 531,

            [Node]
            [Description("Junho")]
            June = 6,
            [Description("1º")]
            June_1st = 601,
            [Description("2")]
            June_2nd = 602,
            [Description("3")]
            June_3rd = 603,
            [Description("4")]
            June_4th = 604,
            [Description("5")]
            June_5th = 605,
            [Description("6")]
            June_6th = 606,
            [Description("7")]
            June_7th = 607,
            [Description("8")]
            June_8th = 608,
            [Description("9")]
            June_9th = 609,
            [Description("10")]
            June_10th = 610,
            [Description("11")]
            June_11th = 611,
            [Description("12")]
            June_12th = 612,
            [Description("13")]
            June_13th = 613,
            [Description("14")]
            June_14th = 614,
            [Description("15")]
            June_15th = 615,
            [Description("16")]
            June_16th = 616,
            [Description("17")]
            June_17th = 617,
            [Description("18")]
            June_18th = 618,
            [Description("19")]
            June_19th = 619,
            [Description("20")]
            June_20th = 620,
            [Description("21")]
            June_21th = 621,
            [Description("22")]
            June_22th = 622,
            [Description("23")]
            June_23th = 623,
            [Description("24")]
            June_24th = 624,
            [Description("25")]
            June_25th = 625,
            [Description("26")]
            June_26th = 626,
            [Description("27")]
            June_27th = 627,
            [Description("28")]
            June_28th = 628,
            [Description("29")]
            June_29th = 629,
            [Description("30")]
            June_30th = 630,

            [Node]
            [Description("Julho")]
            July = 7,
            [Description("1º")]
            July_1st = 701,
            [Description("2")]
            July_2nd = 702,
            [Description("3")]
            July_3rd = 703,
            [Description("4")]
            July_4th = 704,
            [Description("5")]
            July_5th = 705,
            [Description("6")]
            July_6th = 706,
            [Description("7")]
            July_7th = 707,
            [Description("8")]
            July_8th = 708,
            [Description("9")]
            July_9th = 709,
            [Description("10")]
            July_10th = 710,
            [Description("11")]
            July_11th = 711,
            [Description("12")]
            July_12th = 712,
            [Description("13")]
            July_13th = 713,
            [Description("14")]
            July_14th = 714,
            [Description("15")]
            July_15th = 715,
            [Description("16")]
            July_16th = 716,
            [Description("17")]
            July_17th = 717,
            [Description("18")]
            July_18th = 718,
            [Description("19")]
            July_19th = 719,
            [Description("20")]
            July_20th = 720,
            [Description("21")]
            July_21th = 721,
            [Description("22")]
            July_22th = 722,
            [Description("23")]
            July_23th = 723,
            [Description("24")]
            July_24th = 724,
            [Description("25")]
            July_25th = 725,
            [Description("26")]
            July_26th = 726,
            [Description("27")]
            July_27th = 727,
            [Description("28")]
            July_28th = 728,
            [Description("29")]
            July_29th = 729,
            [Description("30")]
            July_30th = 730,
            [Description("31")]
            July_31th = 731,

            [Node]
            [Description("Agosto")]
            August = 8,
            [Description("1º")]
            August_1st = 801,
            [Description("2")]
            August_2nd = 802,
            [Description("3")]
            August_3rd = 803,
            [Description("4")]
            August_4th = 804,
            [Description("5")]
            August_5th = 805,
            [Description("6")]
            August_6th = 806,
            [Description("7")]
            August_7th = 807,
            [Description("8")]
            August_8th = 808,
            [Description("9")]
            August_9th = 809,
            [Description("10")]
            August_10th = 810,
            [Description("11")]
            August_11th = 811,
            [Description("12")]
            August_12th = 812,
            [Description("13")]
            August_13th = 813,
            [Description("14")]
            August_14th = 814,
            [Description("15")]
            August_15th = 815,
            [Description("16")]
            August_16th = 816,
            [Description("17")]
            August_17th = 817,
            [Description("18")]
            August_18th = 818,
            [Description("19")]
            August_19th = 819,
            [Description("20")]
            August_20th = 820,
            [Description("21")]
            August_21th = 821,
            [Description("22")]
            August_22th = 822,
            [Description("23")]
            August_23th = 823,
            [Description("24")]
            August_24th = 824,
            [Description("25")]
            August_25th = 825,
            [Description("26")]
            August_26th = 826,
            [Description("27")]
            August_27th = 827,
            [Description("28")]
            August_28th = 828,
            [Description("29")]
            August_29th = 829,
            [Description("30")]
            August_30th = 830,
            [Description("31")]
            August_31th = 831,

            [Node]
            [Description("Setembro")]
            September = 9,
            [Description("1º")]
            September_1st = 901,
            [Description("2")]
            September_2nd = 902,
            [Description("3")]
            September_3rd = 903,
            [Description("4")]
            September_4th = 904,
            [Description("5")]
            September_5th = 905,
            [Description("6")]
            September_6th = 906,
            [Description("7")]
            September_7th = 907,
            [Description("8")]
            September_8th = 908,
            [Description("9")]
            September_9th = 909,
            [Description("10")]
            September_10th = 910,
            [Description("11")]
            September_11th = 911,
            [Description("12")]
            September_12th = 912,
            [Description("13")]
            September_13th = 913,
            [Description("14")]
            September_14th = 914,
            [Description("15")]
            September_15th = 915,
            [Description("16")]
            September_16th = 916,
            [Description("17")]
            September_17th = 917,
            [Description("18")]
            September_18th = 918,
            [Description("19")]
            September_19th = 919,
            [Description("20")]
            September_20th = 920,
            [Description("21")]
            September_21th = 921,
            [Description("22")]
            September_22th = 922,
            [Description("23")]
            September_23th = 923,
            [Description("24")]
            September_24th = 924,
            [Description("25")]
            September_25th = 925,
            [Description("26")]
            September_26th = 926,
            [Description("27")]
            September_27th = 927,
            [Description("28")]
            September_28th = 928,
            [Description("29")]
            September_29th = 929,
            [Description("30")]
            September_30th = 930,

            /// <summary>
            /// From October on the values take four digits, 1001 to 1231, and 1031 / 100 = 10 still
            /// lands on October.
            /// </summary>
            [Node]
            [Description("Outubro")]
            October = 10,
            [Description("1º")]
            October_1st = 1001,
            [Description("2")]
            October_2nd = 1002,
            [Description("3")]
            October_3rd = 1003,
            [Description("4")]
            October_4th = 1004,
            [Description("5")]
            October_5th = 1005,
            [Description("6")]
            October_6th = 1006,
            [Description("7")]
            October_7th = 1007,
            [Description("8")]
            October_8th = 1008,
            [Description("9")]
            October_9th = 1009,
            [Description("10")]
            October_10th = 1010,
            [Description("11")]
            October_11th = 1011,
            [Description("12")]
            October_12th = 1012,
            [Description("13")]
            October_13th = 1013,
            [Description("14")]
            October_14th = 1014,
            [Description("15")]
            October_15th = 1015,
            [Description("16")]
            October_16th = 1016,
            [Description("17")]
            October_17th = 1017,
            [Description("18")]
            October_18th = 1018,
            [Description("19")]
            October_19th = 1019,
            [Description("20")]
            October_20th = 1020,
            [Description("21")]
            October_21th = 1021,
            [Description("22")]
            October_22th = 1022,
            [Description("23")]
            October_23th = 1023,
            [Description("24")]
            October_24th = 1024,
            [Description("25")]
            October_25th = 1025,
            [Description("26")]
            October_26th = 1026,
            [Description("27")]
            October_27th = 1027,
            [Description("28")]
            October_28th = 1028,
            [Description("29")]
            October_29th = 1029,
            [Description("30")]
            October_30th = 1030,
            [Description("31")]
            October_31th = 1031,

            [Node]
            [Description("Novembro")]
            November = 11,
            [Description("1º")]
            November_1st = 1101,
            [Description("2")]
            November_2nd = 1102,
            [Description("3")]
            November_3rd = 1103,
            [Description("4")]
            November_4th = 1104,
            [Description("5")]
            November_5th = 1105,
            [Description("6")]
            November_6th = 1106,
            [Description("7")]
            November_7th = 1107,
            [Description("8")]
            November_8th = 1108,
            [Description("9")]
            November_9th = 1109,
            [Description("10")]
            November_10th = 1110,
            [Description("11")]
            November_11th = 1111,
            [Description("12")]
            November_12th = 1112,
            [Description("13")]
            November_13th = 1113,
            [Description("14")]
            November_14th = 1114,
            [Description("15")]
            November_15th = 1115,
            [Description("16")]
            November_16th = 1116,
            [Description("17")]
            November_17th = 1117,
            [Description("18")]
            November_18th = 1118,
            [Description("19")]
            November_19th = 1119,
            [Description("20")]
            November_20th = 1120,
            [Description("21")]
            November_21th = 1121,
            [Description("22")]
            November_22th = 1122,
            [Description("23")]
            November_23th = 1123,
            [Description("24")]
            November_24th = 1124,
            [Description("25")]
            November_25th = 1125,
            [Description("26")]
            November_26th = 1126,
            [Description("27")]
            November_27th = 1127,
            [Description("28")]
            November_28th = 1128,
            [Description("29")]
            November_29th = 1129,
            [Description("30")]
            November_30th = 1130,

            /// <summary>
            /// December_31th, 1231, is the largest value in MonthDay, so it comes last in
            /// Enum.GetValues and GetLastChild(December) returns it.
            /// </summary>
            [Node]
            [Description("Dezembro")]
            December = 12,
            [Description("1º")]
            December_1st = 1201,
            [Description("2")]
            December_2nd = 1202,
            [Description("3")]
            December_3rd = 1203,
            [Description("4")]
            December_4th = 1204,
            [Description("5")]
            December_5th = 1205,
            [Description("6")]
            December_6th = 1206,
            [Description("7")]
            December_7th = 1207,
            [Description("8")]
            December_8th = 1208,
            [Description("9")]
            December_9th = 1209,
            [Description("10")]
            December_10th = 1210,
            [Description("11")]
            December_11th = 1211,
            [Description("12")]
            December_12th = 1212,
            [Description("13")]
            December_13th = 1213,
            [Description("14")]
            December_14th = 1214,
            [Description("15")]
            December_15th = 1215,
            [Description("16")]
            December_16th = 1216,
            [Description("17")]
            December_17th = 1217,
            [Description("18")]
            December_18th = 1218,
            [Description("19")]
            December_19th = 1219,
            [Description("20")]
            December_20th = 1220,
            [Description("21")]
            December_21th = 1221,
            [Description("22")]
            December_22th = 1222,
            [Description("23")]
            December_23th = 1223,
            [Description("24")]
            December_24th = 1224,
            [Description("25")]
            December_25th = 1225,
            [Description("26")]
            December_26th = 1226,
            [Description("27")]
            December_27th = 1227,
            [Description("28")]
            December_28th = 1228,
            [Description("29")]
            December_29th = 1229,
            [Description("30")]
            December_30th = 1230,
            [Description("31")]
            December_31th = 1231,
        }

        /// <summary>
        /// Same numbers as MonthDay's roots, so a Month converts by value:
        /// ((int)Month.March).GetByValue&lt;MonthDay&gt;() gives MonthDay.March. No member is 0, so
        /// default(Month) is an undefined value.
        /// </summary>
        public enum Month
        {
            [Description("Janeiro")]
            January = 01,
            [Description("Fevereiro")]
            February = 02,
            [Description("Março")]
            March = 03,
            [Description("Abril")]
            April = 04,
            [Description("Maio")]
            May = 05,
            [Description("Junho")]
            June = 06,
            [Description("Julho")]
            July = 07,
            [Description("Agosto")]
            August = 08,
            [Description("Setembro")]
            September = 09,
            [Description("Outubro")]
            October = 10,
            [Description("Novembro")]
            November = 11,
            [Description("Dezembro")]
            December = 12,
        }

        /// <summary>
        /// Values start at 1, so default(Shift) names no member and GetDescription shows it as "0".
        /// </summary>
        public enum Shift
        {
            [Description("Manhã")]
            Morning = 1,
            [Description("Tarde")]
            Afternoon = 2,
            [Description("Noite")]
            Night = 3,
            [Description("Madrugada")]
            Dawn = 4,
        }

        /// <summary>
        /// Explicit 0 to 4 with Married as the zero value, so an unset field reads as Married.
        /// </summary>
        public enum MaritalStatus
        {
            [Description("Casado(a)")]
            Married = 0,
            [Description("Viúvo(a)")]
            Widowed = 1,
            [Description("Separado(a)")]
            Separated = 2,
            [Description("Divorciado(a)")]
            Divorced = 3,
            [Description("Solteiro")]
            Single = 4,
        }

        /// <summary>
        /// Structured like MonthDay with span 100: the five regions are roots 1 to 5, and each
        /// state's value is region × 100 plus its UF number, e.g. SP = 3 × 100 + 35 = 335. So value
        /// % 100 gives the UF number and value / 100 gives the region.
        /// </summary>
        [Structured(100)]
        public enum Region
        {
            /// <summary>
            /// Norte = 1 is the root of the states valued 111 to 117; like every [Node] here it
            /// carries no parent argument.
            /// </summary>
            [Node]
            [Description("Norte")]
            Norte = 1,
            [Description("Rondônia")]
            RO = 111,
            [Description("Acre")]
            AC = 112,
            [Description("Amazonas")]
            AM = 113,
            [Description("Roraima")]
            RR = 114,
            [Description("Pará")]
            PA = 115,
            [Description("Amapá")]
            AP = 116,
            [Description("Tocantins")]
            TO = 117,

            /// <summary>
            /// Nordeste has nine children, 221 to 229, the most of any region in this enum.
            /// </summary>
            [Node]
            [Description("Nordeste")]
            Nordeste = 2,
            [Description("Maranhão")]
            MA = 221,
            [Description("Piauí")]
            PI = 222,
            [Description("Ceará")]
            CE = 223,
            [Description("Rio Grande do Norte")]
            RN = 224,
            [Description("Paraíba")]
            PB = 225,
            [Description("Pernambuco")]
            PE = 226,
            [Description("Alagoas")]
            AL = 227,
            [Description("Sergipe")]
            SE = 228,
            [Description("Bahia")]
            BA = 229,

            [Node]
            [Description("Sudeste")]
            Sudeste = 3,
            [Description("Minas Gerais")]
            MG = 331,
            [Description("Espírito Santo")]
            ES = 332,
            [Description("Rio de Janeiro")]
            RJ = 333,
            /// <summary>
            /// SP is 335 and no member holds 334, since UF has no 34; GetLastChild(Sudeste) returns
            /// SP.
            /// </summary>
            [Description("São Paulo")]
            SP = 335,

            /// <summary>
            /// Sul's three children, 441 to 443, are what GetAllChildren(Sul) returns ahead of Sul
            /// itself.
            /// </summary>
            [Node]
            [Description("Sul")]
            Sul = 4,
            [Description("Paraná")]
            PR = 441,
            [Description("Santa Catarina")]
            SC = 442,
            [Description("Rio Grande do Sul")]
            RS = 443,

            /// <summary>
            /// Its children start at 550, the bottom of its 500 to 599 range, since the matching UF
            /// numbers run from 50 to 53.
            /// </summary>
            [Node]
            [Description("Centro-Oeste")]
            CentroOeste = 5,
            [Description("Mato Grosso do Sul")]
            MS = 550,
            [Description("Mato Grosso")]
            MT = 551,
            [Description("Goiás")]
            GO = 552,
            [Description("Distrito Federal")]
            DF = 553,
        }

        /// <summary>
        /// Each number's first digit is its Region root, 11 / 10 = 1 for Norte, and Region's value
        /// for the same state is that root × 100 plus this number. UF has no [Structured], so the
        /// tree methods throw for it. Its names recur in Region and Country with other numbers;
        /// each lookup stays within its own T.
        /// </summary>
        public enum UF
        {
            [Description("Rondônia")]
            RO = 11,
            [Description("Acre")]
            AC = 12,
            [Description("Amazonas")]
            AM = 13,
            [Description("Roraima")]
            RR = 14,
            [Description("Pará")]
            PA = 15,
            [Description("Amapá")]
            AP = 16,
            [Description("Tocantins")]
            TO = 17,
            [Description("Maranhão")]
            MA = 21,
            [Description("Piauí")]
            PI = 22,
            [Description("Ceará")]
            CE = 23,
            [Description("Rio Grande do Norte")]
            RN = 24,
            [Description("Paraíba")]
            PB = 25,
            [Description("Pernambuco")]
            PE = 26,
            [Description("Alagoas")]
            AL = 27,
            [Description("Sergipe")]
            SE = 28,
            [Description("Bahia")]
            BA = 29,
            [Description("Minas Gerais")]
            MG = 31,
            [Description("Espírito Santo")]
            ES = 32,
            [Description("Rio de Janeiro")]
            RJ = 33,
            [Description("São Paulo")]
            SP = 35,
            [Description("Paraná")]
            PR = 41,
            [Description("Santa Catarina")]
            SC = 42,
            [Description("Rio Grande do Sul")]
            RS = 43,
            [Description("Mato Grosso do Sul")]
            MS = 50,
            [Description("Mato Grosso")]
            MT = 51,
            [Description("Goiás")]
            GO = 52,
            [Description("Distrito Federal")]
            DF = 53,
        }

        #region Others

        /// <summary>
        /// Values run from 0 to 249 with no gaps, in the order listed, which is alphabetical by
        /// name. Two-letter names here also occur in UF and Region with other numbers: PA is 172
        /// here and 15 in UF.
        /// </summary>
        public enum Country
        {
            [Description("Andorra")]
            AD = 0,
            [Description("United Arab Emirates")]
            AE = 1,
            [Description("Afghanistan")]
            AF = 2,
            [Description("Antigua and Barbuda")]
            AG = 3,
            [Description("Anguilla")]
            AI = 4,
            [Description("Albania")]
            AL = 5,
            [Description("Armenia")]
            AM = 6,
            [Description("Angola")]
            AO = 7,
            [Description("Antarctica")]
            AQ = 8,
            [Description("Argentina")]
            AR = 9,
            [Description("American Samoa")]
            AS = 10,
            [Description("Austria")]
            AT = 11,
            [Description("Australia")]
            AU = 12,
            [Description("Aruba")]
            AW = 13,
            [Description("Åland Islands")]
            AX = 14,
            [Description("Azerbaijan")]
            AZ = 15,
            [Description("Bosnia and Herzegovina")]
            BA = 16,
            [Description("Barbados")]
            BB = 17,
            [Description("Bangladesh")]
            BD = 18,
            [Description("Belgium")]
            BE = 19,
            [Description("Burkina Faso")]
            BF = 20,
            [Description("Bulgaria")]
            BG = 21,
            [Description("Bahrain")]
            BH = 22,
            [Description("Burundi")]
            BI = 23,
            [Description("Benin")]
            BJ = 24,
            [Description("Saint Barthélemy")]
            BL = 25,
            [Description("Bermuda")]
            BM = 26,
            [Description("Brunei Darussalam")]
            BN = 27,
            [Description("Bolivia, Plurinational State of")]
            BO = 28,
            [Description("Bonaire, Sint Eustatius and Saba")]
            BQ = 29,
            /// <summary>
            /// BR and PH are the only members with an [EnumMember] value; the helpers in this class
            /// read Description alone, so GetDescription still returns "Brazil" here.
            /// </summary>
            [Description("Brazil")]
            [EnumMember(Value = "br")]
            BR = 30,
            [Description("Bahamas")]
            BS = 31,
            [Description("Bhutan")]
            BT = 32,
            [Description("Bouvet Island")]
            BV = 33,
            [Description("Botswana")]
            BW = 34,
            [Description("Belarus")]
            BY = 35,
            [Description("Belize")]
            BZ = 36,
            [Description("Canada")]
            CA = 37,
            [Description("Cocos (Keeling) Islands")]
            CC = 38,
            [Description("Congo, the Democratic Republic of the")]
            CD = 39,
            [Description("Central African Republic")]
            CF = 40,
            [Description("Congo")]
            CG = 41,
            [Description("Switzerland")]
            CH = 42,
            [Description("Côte d'Ivoire")]
            CI = 43,
            [Description("Cook Islands")]
            CK = 44,
            [Description("Chile")]
            CL = 45,
            [Description("Cameroon")]
            CM = 46,
            [Description("China")]
            CN = 47,
            [Description("Colombia")]
            CO = 48,
            [Description("Costa Rica")]
            CR = 49,
            [Description("Cuba")]
            CU = 50,
            [Description("Cabo Verde")]
            CV = 51,
            [Description("Curaçao")]
            CW = 52,
            [Description("Christmas Island")]
            CX = 53,
            [Description("Cyprus")]
            CY = 54,
            [Description("Czech Republic")]
            CZ = 55,
            [Description("Germany")]
            DE = 56,
            [Description("Djibouti")]
            DJ = 57,
            [Description("Denmark")]
            DK = 58,
            [Description("Dominica")]
            DM = 59,
            [Description("Dominican Republic")]
            DO = 60,
            [Description("Algeria")]
            DZ = 61,
            [Description("Ecuador")]
            EC = 62,
            [Description("Estonia")]
            EE = 63,
            [Description("Egypt")]
            EG = 64,
            [Description("Western Sahara")]
            EH = 65,
            [Description("Eritrea")]
            ER = 66,
            [Description("Spain")]
            ES = 67,
            [Description("Ethiopia")]
            ET = 68,
            [Description("Finland")]
            FI = 69,
            [Description("Fiji")]
            FJ = 70,
            [Description("Falkland Islands (Malvinas)")]
            FK = 71,
            [Description("Micronesia, Federated States of")]
            FM = 72,
            [Description("Faroe Islands")]
            FO = 73,
            [Description("France")]
            FR = 74,
            [Description("Gabon")]
            GA = 75,
            [Description("United Kingdom of Great Britain")]
            GB = 76,
            [Description("Grenada")]
            GD = 77,
            [Description("Georgia")]
            GE = 78,
            [Description("French Guiana")]
            GF = 79,
            [Description("Guernsey")]
            GG = 80,
            [Description("Ghana")]
            GH = 81,
            [Description("Gibraltar")]
            GI = 82,
            [Description("Greenland")]
            GL = 83,
            [Description("Gambia")]
            GM = 84,
            [Description("Guinea")]
            GN = 85,
            [Description("Guadeloupe")]
            GP = 86,
            [Description("Equatorial Guinea")]
            GQ = 87,
            [Description("Greece")]
            GR = 88,
            [Description("South Georgia and the South Sandwich Islands")]
            GS = 89,
            [Description("Guatemala")]
            GT = 90,
            [Description("Guam")]
            GU = 91,
            [Description("Guinea-Bissau")]
            GW = 92,
            [Description("Guyana")]
            GY = 93,
            [Description("Hong Kong")]
            HK = 94,
            [Description("Heard Island and McDonald Islands")]
            HM = 95,
            [Description("Honduras")]
            HN = 96,
            [Description("Croatia")]
            HR = 97,
            [Description("Haiti")]
            HT = 98,
            [Description("Hungary")]
            HU = 99,
            [Description("Indonesia")]
            ID = 100,
            [Description("Ireland")]
            IE = 101,
            [Description("Israel")]
            IL = 102,
            [Description("Isle of Man")]
            IM = 103,
            [Description("India")]
            IN = 104,
            [Description("British Indian Ocean Territory")]
            IO = 105,
            [Description("Iraq")]
            IQ = 106,
            [Description("Iran, Islamic Republic of")]
            IR = 107,
            [Description("Iceland")]
            IS = 108,
            [Description("Italy")]
            IT = 109,
            [Description("Jersey")]
            JE = 110,
            [Description("Jamaica")]
            JM = 111,
            [Description("Jordan")]
            JO = 112,
            [Description("Japan")]
            JP = 113,
            [Description("Kenya")]
            KE = 114,
            [Description("Kyrgyzstan")]
            KG = 115,
            [Description("Cambodia")]
            KH = 116,
            [Description("Kiribati")]
            KI = 117,
            [Description("Comoros")]
            KM = 118,
            [Description("Saint Kitts and Nevis")]
            KN = 119,
            [Description("Korea, Democratic People's Republic of")]
            KP = 120,
            [Description("Korea, Republic of")]
            KR = 121,
            [Description("Kuwait")]
            KW = 122,
            [Description("Cayman Islands")]
            KY = 123,
            [Description("Kazakhstan")]
            KZ = 124,
            [Description("Lao People's Democratic Republic")]
            LA = 125,
            [Description("Lebanon")]
            LB = 126,
            [Description("Saint Lucia")]
            LC = 127,
            [Description("Liechtenstein")]
            LI = 128,
            [Description("Sri Lanka")]
            LK = 129,
            [Description("Liberia")]
            LR = 130,
            [Description("Lesotho")]
            LS = 131,
            [Description("Lithuania")]
            LT = 132,
            [Description("Luxembourg")]
            LU = 133,
            [Description("Latvia")]
            LV = 134,
            [Description("Libya")]
            LY = 135,
            [Description("Morocco")]
            MA = 136,
            [Description("Monaco")]
            MC = 137,
            [Description("Moldova, Republic of")]
            MD = 138,
            [Description("Montenegro")]
            ME = 139,
            [Description("Saint Martin (French part)")]
            MF = 140,
            [Description("Madagascar")]
            MG = 141,
            [Description("Marshall Islands")]
            MH = 142,
            [Description("Macedonia")]
            MK = 143,
            [Description("Mali")]
            ML = 144,
            [Description("Myanmar")]
            MM = 145,
            [Description("Mongolia")]
            MN = 146,
            [Description("Macao")]
            MO = 147,
            [Description("Northern Mariana Islands")]
            MP = 148,
            [Description("Martinique")]
            MQ = 149,
            [Description("Mauritania")]
            MR = 150,
            [Description("Montserrat")]
            MS = 151,
            [Description("Malta")]
            MT = 152,
            [Description("Mauritius")]
            MU = 153,
            [Description("Maldives")]
            MV = 154,
            [Description("Malawi")]
            MW = 155,
            [Description("Mexico")]
            MX = 156,
            [Description("Malaysia")]
            MY = 157,
            [Description("Mozambique")]
            MZ = 158,
            [Description("Namibia")]
            NA = 159,
            [Description("New Caledonia")]
            NC = 160,
            [Description("Niger")]
            NE = 161,
            [Description("Norfolk Island")]
            NF = 162,
            [Description("Nigeria")]
            NG = 163,
            [Description("Nicaragua")]
            NI = 164,
            [Description("Netherlands")]
            NL = 165,
            [Description("Norway")]
            NO = 166,
            [Description("Nepal")]
            NP = 167,
            [Description("Nauru")]
            NR = 168,
            [Description("Niue")]
            NU = 169,
            [Description("New Zealand")]
            NZ = 170,
            [Description("Oman")]
            OM = 171,
            [Description("Panama")]
            PA = 172,
            [Description("Peru")]
            PE = 173,
            [Description("French Polynesia")]
            PF = 174,
            [Description("Papua New Guinea")]
            PG = 175,
            [Description("Philippines")]
            [EnumMember(Value = "ph")]
            PH = 176,
            [Description("Pakistan")]
            PK = 177,
            [Description("Poland")]
            PL = 178,
            [Description("Saint Pierre and Miquelon")]
            PM = 179,
            [Description("Pitcairn")]
            PN = 180,
            [Description("Puerto Rico")]
            PR = 181,
            [Description("Palestine, State of")]
            PS = 182,
            [Description("Portugal")]
            PT = 183,
            [Description("Palau")]
            PW = 184,
            [Description("Paraguay")]
            PY = 185,
            [Description("Qatar")]
            QA = 186,
            [Description("Réunion")]
            RE = 187,
            [Description("Romania")]
            RO = 188,
            [Description("Serbia")]
            RS = 189,
            [Description("Russian Federation")]
            RU = 190,
            [Description("Rwanda")]
            RW = 191,
            [Description("Saudi Arabia")]
            SA = 192,
            [Description("Solomon Islands")]
            SB = 193,
            [Description("Seychelles")]
            SC = 194,
            [Description("Sudan")]
            SD = 195,
            [Description("Sweden")]
            SE = 196,
            [Description("Singapore")]
            SG = 197,
            [Description("Saint Helena, Ascension and Tristan da Cunha")]
            SH = 198,
            [Description("Slovenia")]
            SI = 199,
            [Description("Svalbard and Jan Mayen")]
            SJ = 200,
            [Description("Slovakia")]
            SK = 201,
            [Description("Sierra Leone")]
            SL = 202,
            [Description("San Marino")]
            SM = 203,
            [Description("Senegal")]
            SN = 204,
            [Description("Somalia")]
            SO = 205,
            [Description("Suriname")]
            SR = 206,
            [Description("South Sudan")]
            SS = 207,
            [Description("Sao Tome and Principe")]
            ST = 208,
            [Description("El Salvador")]
            SV = 209,
            [Description("Sint Maarten (Dutch part)")]
            SX = 210,
            [Description("Syrian Arab Republic")]
            SY = 211,
            [Description("Swaziland")]
            SZ = 212,
            [Description("Turks and Caicos Islands")]
            TC = 213,
            [Description("Chad")]
            TD = 214,
            [Description("French Southern Territories")]
            TF = 215,
            [Description("Togo")]
            TG = 216,
            [Description("Thailand")]
            TH = 217,
            [Description("Tajikistan")]
            TJ = 218,
            [Description("Tokelau")]
            TK = 219,
            [Description("Timor-Leste")]
            TL = 220,
            [Description("Turkmenistan")]
            TM = 221,
            [Description("Tunisia")]
            TN = 222,
            [Description("Tonga")]
            TO = 223,
            [Description("Turkey")]
            TR = 224,
            [Description("Trinidad and Tobago")]
            TT = 225,
            [Description("Tuvalu")]
            TV = 226,
            [Description("Taiwan, Province of China")]
            TW = 227,
            [Description("Tanzania, United Republic of")]
            TZ = 228,
            [Description("Ukraine")]
            UA = 229,
            [Description("Uganda")]
            UG = 230,
            [Description("United States Minor Outlying Islands")]
            UM = 231,
            [Description("United States of America")]
            US = 232,
            [Description("Uruguay")]
            UY = 233,
            [Description("Uzbekistan")]
            UZ = 234,
            [Description("Holy See")]
            VA = 235,
            [Description("Saint Vincent and the Grenadines")]
            VC = 236,
            [Description("Venezuela, Bolivarian Republic of")]
            VE = 237,
            [Description("Virgin Islands, British")]
            VG = 238,
            [Description("Virgin Islands, U.S.")]
            VI = 239,
            [Description("Viet Nam")]
            VN = 240,
            [Description("Vanuatu")]
            VU = 241,
            [Description("Wallis and Futuna")]
            WF = 242,
            [Description("Samoa")]
            WS = 243,
            /// <summary>
            /// WW = 244 stands in alphabetical order between WS and YE, so every later member's
            /// number depends on its place.
            /// </summary>
            [Description("World Wide")]
            WW = 244,
            [Description("Yemen")]
            YE = 245,
            [Description("Mayotte")]
            YT = 246,
            [Description("South Africa")]
            ZA = 247,
            [Description("Zambia")]
            ZM = 248,
            [Description("Zimbabwe")]
            ZW = 249
        }

        /// <summary>
        /// Undefined is 0, so default(Gender) is Undefined.
        /// </summary>
        public enum Gender
        {
            [Description("Undefined")]
            Undefined = 0,
            [Description("Female")]
            Female = 1,
            [Description("Male")]
            Male = 2,
            [Description("Other")]
            Other = 3,
        }

        /// <summary>
        /// Explicit 0 to 2. RoundSquare's description is written without a space, exactly like its
        /// name.
        /// </summary>
        public enum Shape
        {
            [Description("Round")]
            Round = 0,
            [Description("RoundSquare")]
            RoundSquare = 1,
            [Description("Square")]
            Square = 2,
        }

        /// <summary>
        /// Off is 0 and On is 1, so GetValue matches the usual number for a bool, and (b ? 1 :
        /// 0).GetByValue&lt;Switch&gt;() converts one.
        /// </summary>
        public enum Switch
        {
            [Description("Off")]
            Off = 0,
            [Description("On")]
            On = 1,
        }

        /// <summary>
        /// Descriptions are currency signs, so GetByDescription&lt;Currency&gt;("R$") gives Real
        /// while "Real" works only with the name-based lookups.
        /// </summary>
        public enum Currency
        {
            [Description("R$")]
            Real = 0,
            [Description("US$")]
            Dollar = 1
        }

        /// <summary>
        /// Implicit values 0 to 6 with None first; Customer and Client are separate members,
        /// numbered 5 and 6.
        /// </summary>
        public enum AccountType
        {
            [Description("None")]
            None,
            [Description("System")]
            System,
            [Description("Partner")]
            Partner,
            [Description("Manufacturer")]
            Manufacturer,
            [Description("Seller")]
            Seller,
            [Description("Customer")]
            Customer,
            [Description("Client")]
            Client,
        }

        /// <summary>
        /// Implicit values 0 to 6; descriptions are Portuguese while names are English, so name
        /// lookups and description lookups take different text for the same member.
        /// </summary>
        public enum FirstContactWithUsThrough
        {
            [Description("Pessoalmente")]
            InTheFlesh, //em pessoa
            [Description("Whatsapp")]
            Whatsapp,
            [Description("E-mail")]
            Email,
            [Description("Telefone")]
            Telephone,
            [Description("Formulário do Website")]
            WebsiteForm,
            [Description("Carta")]
            Letter,
            [Description("Outro")]
            Other,
        }

        /// <summary>
        /// Implicit values 0 to 14 in declaration order, with Other last at 14, so adding a member
        /// before it changes Other's number.
        /// </summary>
        public enum FoundUsBy
        {
            [Description("Google")]
            Google,
            [Description("Boca a Boca")]
            WordOfMouth,
            [Description("Instagram")]
            Instagram,
            [Description("Facebook")]
            Facebook,
            [Description("Twitter")]
            Twitter,
            [Description("Youtube")]
            Youtube,
            [Description("LinkedIn")]
            LinkedIn,
            [Description("Negócios")]
            Business,
            [Description("Página na web")]
            WebPage,
            [Description("Indicação")]
            Recommendation,
            [Description("Um amigo")]
            AFriend,
            [Description("Família")]
            Family,
            [Description("Publicidade")]
            Advertising,
            [Description("Outdoor")]
            Outdoor,
            [Description("Other")]
            Other,
        }

        /// <summary>
        /// Implicit numbering from 0 over the list below. Several names drop marks the descriptions
        /// keep, as Kolsch for "Kölsch" and Marzen for "Märzen", so name and description lookups
        /// need different text.
        /// </summary>
        public enum BeerStyle
        {
            [Description("American Amber Ale")]
            AmericanAmberAle,
            [Description("English Barleywine")]
            EnglishBarleywine,
            [Description("American Barleywine")]
            AmericanBarleywine,
            [Description("Berliner Weisse")]
            BerlinerWeisse,
            [Description("Ordinary Bitter")]
            OrdinaryBitter,
            [Description("Best Bitter")]
            BestBitter,
            [Description("Strong Bitter")]
            StrongBitter,
            [Description("Blonde Ale")]
            BlondeAle,
            /// <summary>
            /// HellesBock_DunklesBock and HellesBock further down are separate members with
            /// separate numbers; the name has an underscore where the description has a slash.
            /// </summary>
            [Description("Helles Bock/Dunkles Bock")]
            HellesBock_DunklesBock,
            [Description("British Brown Ale")]
            BritishBrownAle,
            [Description("American Brown Ale")]
            AmericanBrownAle,
            [Description("London Brown Ale (Historical)")]
            LondonBrownAle,
            [Description("California Common")]
            CaliforniaCommon,
            [Description("Cream Ale")]
            CreamAle,
            [Description("German Helles Exportbier")]
            GermanHellesExportbier,
            [Description("Doppelbock")]
            Doppelbock,
            [Description("Munich Dunkel")]
            MunichDunkel,
            [Description("Dunkles Weissbier")]
            DunklesWeissbier,
            [Description("Eisbock")]
            Eisbock,
            [Description("Flanders Red Ale")]
            FlandersRedAle,
            [Description("British Golden Ale")]
            BritishGoldenAle,
            [Description("Gueuze")]
            Gueuze,
            [Description("Munich Helles")]
            MunichHelles,
            [Description("English IPA")]
            EnglishIPA,
            [Description("American IPA")]
            AmericanIPA,
            [Description("Specialty IPA")]
            SpecialtyIPA,
            [Description("Double IPA")]
            DoubleIPA,
            [Description("Kölsch")]
            Kolsch,
            [Description("Lambic")]
            Lambic,
            [Description("Fruit Lambic")]
            FruitLambic,
            [Description("Helles Bock")]
            HellesBock,
            [Description("Dark Mild")]
            DarkMild,
            [Description("Festbier")]
            Festbier,
            [Description("Märzen")]
            Marzen,
            [Description("Old Ale")]
            OldAle,
            [Description("OudBruin")]
            OudBruin,
            [Description("Pale Ale")]
            PaleAle,
            [Description("American Pale Ale")]
            AmericanPaleAle,
            [Description("Belgian Pale Ale")]
            BelgianPaleAle,
            [Description("American Lager")]
            AmericanLager,
            [Description("International Pale Lager")]
            InternationalPaleLager,
            [Description("CzechPaleLager")]
            CzechPaleLager,
            [Description("Czech Premium Pale Lager")]
            CzechPremiumPaleLager,
            [Description("German Pils")]
            GermanPils,
            [Description("Baltic Porter")]
            BalticPorter,
            [Description("English Porter")]
            EnglishPorter,
            [Description("American Porter")]
            AmericanPorter,
            [Description("Irish Red Ale")]
            IrishRedAle,
            [Description("Saison")]
            Saison,
            [Description("Wee Heavy")]
            WeeHeavy,
            [Description("Irish Stout")]
            IrishStout,
            [Description("Irish Extra Stout")]
            IrishExtraStout,
            [Description("Sweet Stout")]
            SweetStout,
            [Description("Oatmeal Stout")]
            OatmealStout,
            [Description("Tropical Stout")]
            TropicalStout,
            [Description("Foreign Extra Stout")]
            ForeignExtraStout,
            [Description("American Stout")]
            AmericanStout,
            [Description("Imperial Stout")]
            ImperialStout,
            [Description("Schwarzbier")]
            Schwarzbier,
            [Description("Vienna Lager")]
            ViennaLager,
            [Description("Witbier")]
            Witbier,
            [Description("Weissbier")]
            Weissbier,
            [Description("Weizenbock")]
            Weizenbock,
        }

        /// <summary>
        /// Implicit values 0 to 5 in this order; comparing members with &lt; or &gt; compares these
        /// numbers, so declaration order is also comparison order.
        /// </summary>
        public enum PrivilegeType
        {
            [Description("None")]
            None,
            [Description("System")]
            System,
            [Description("Administrator")]
            Administrator,
            [Description("Basic")]
            Basic,
            [Description("Advanced")]
            Advanced,
            [Description("Master")]
            Master
        }

        /// <summary>
        /// Explicit, sparse values from 1 to 756. GetByValue throws for numbers between them, such
        /// as 2, and ValueExists&lt;BankCode&gt;(2) is false. The name-based lookups need each name
        /// exactly as written, including the one containing ç.
        /// </summary>
        public enum BankCode
        {
            [Description("Banco do Brasil")]
            Banco_do_Brasil = 1,
            [Description("Banco da Amazônia S.A")]
            Banco_da_Amazonia_SA = 3,
            [Description("Banco do Nordeste do Brasil")]
            Banco_do_Nordeste_do_Brasil = 4,
            [Description("Banestes")]
            Banestes = 21,
            [Description("Banco Alfa")]
            Banco_Alfa = 25,
            [Description("Santander")]
            Santander = 33,
            [Description("Banco do Estado do Pará")]
            Banco_do_Estado_do_Para = 37,
            [Description("Banco do Estado do Rio Grande do Sul")]
            Banco_do_Estado_do_Rio_Grande_do_Sul = 41,
            [Description("Banco do Estado de Sergipe")]
            Banco_do_Estado_de_Sergipe = 47,
            [Description("BRB")]
            BRB = 70,
            [Description("Intermedium")]
            Intermedium = 77,
            [Description("Banco Topázio")]
            Banco_Topazio = 82,
            [Description("Unicred Norte do Paraná")]
            Unicred_Norte_do_Parana = 84,
            [Description("CECRED")]
            CECRED = 85,
            [Description("Cooperativa de Crédito Rural da Região de Mogiana")]
            Cooperativa_de_Credito_Rural_da_Regiao_de_Mogiana = 89,
            [Description("Cooperativa Central de Economia e Crédito Mutuo das Unicreds")]
            Cooperativa_Central_de_Economia_e_Credito_Mutuo_das_Unicreds = 99,
            [Description("Caixa Econômica Federal")]
            Caixa_Economica = 104,
            [Description("Confederação Nacional das Cooperativas Centrais UNICREDS")]
            Confederaçao_Nacional_das_Cooperativas_Centrais_UNICREDS = 136,
            [Description("Stone Pagamentos")]
            Stone_Pagamentos = 197,
            [Description("Banco Original")]
            Banco_Original = 212,
            [Description("Banco Arbi")]
            Banco_Arbi = 213,
            [Description("Banco Bonsucesso")]
            Banco_Bonsucesso = 218,
            [Description("Banco Fibra")]
            Banco_Fibra = 224,
            [Description("Banco Bradesco")]
            Banco_Bradesco = 237,
            [Description("Banco ABC Brasil")]
            Banco_ABC_Brasil = 246,
            [Description("Itaú")]
            Itau = 341,
            [Description("Banco J.P. Morgan")]
            Banco_JP_Morgan = 376,
            [Description("Banco Mercantil do Brasil")]
            Banco_Mercantil_do_Brasil = 389,
            [Description("Banco Safra")]
            Banco_Safra = 422,
            [Description("Banco Luso Brasileiro")]
            Banco_Luso_Brasileiro = 600,
            [Description("Banco Industrial do Brasil")]
            Banco_Industrial_do_Brasil = 604,
            [Description("Banco Guanabara")]
            Banco_Guanabara = 612,
            [Description("Banco Rendimento")]
            Banco_Rendimento = 633,
            [Description("Banco Triângulo")]
            Banco_Triangulo = 634,
            [Description("Banco Sofisa")]
            Banco_Sofisa = 637,
            [Description("Banco Votorantim")]
            Banco_Votorantim = 655,
            [Description("Banco Daycoval")]
            Banco_Daycoval = 707,
            [Description("Banco Ribeirão Preto")]
            Banco_Ribeirao_Preto = 741,
            [Description("Banco Semear")]
            Banco_Semear = 743,
            [Description("Banco Citibank")]
            Banco_Citibank = 745,
            [Description("Sicredi")]
            Sicredi = 748,
            [Description("Bank of America Merril Lynch Banco Multiplo")]
            Bank_of_America_Merril_Lynch_Banco_Multiplo = 755,
            [Description("Bancoob")]
            Bancoob = 756,
        }

        /// <summary>
        /// Names use underscores where descriptions use hyphens, so
        /// GetByDescription&lt;CultureName&gt;("pt-BR") gives pt_BR, while GetByValueString needs
        /// "pt_BR". GetDescription yields the hyphenated culture-name form.
        /// </summary>
        public enum CultureName
        {
            [Description("en-US")]
            en_US,
            [Description("es-ES")]
            es_ES,
            [Description("es-CL")]
            es_CL,
            [Description("fr-FR")]
            fr_FR,
            [Description("pt-BR")]
            pt_BR
        }

        /// <summary>
        /// Descriptions hold media type strings, e.g. GetDescription(ContentType.Json) gives
        /// "application/json". Implicit values run 0 to 7 with None first.
        /// </summary>
        public enum ContentType
        {
            [Description("")]
            None,
            [Description("application/json")]
            Json,
            [Description("text/xml")]
            Xml,
            [Description("text/html")]
            Html,
            [Description("application/x-www-form-urlencoded")]
            X_WWW_form_UrlEncoded,
            [Description("text/plain")]
            PlainText,
            [Description("text/csv")]
            Csv,
            [Description("text/event-stream")]
            EventStream,
        }

        /// <summary>
        /// Descriptions are the upper-case HTTP method names; GetByValueString also accepts "get"
        /// in any case, because it compares upper-cased names.
        /// </summary>
        public enum RequestMethods
        {
            [Description("GET")]
            Get,
            [Description("POST")]
            Post,
            [Description("PUT")]
            Put,
            [Description("PATCH")]
            Patch,
            [Description("DELETE")]
            Delete,
            [Description("HEAD")]
            Head,
            [Description("OPTIONS")]
            Options
        }

        /// <summary>
        /// Implicit 0 and 1, so Internal is the default.
        /// </summary>
        public enum RequestType
        {
            [Description("Internal")]
            Internal,
            [Description("External")]
            External
        }

        #endregion Others

        #region Project Types

        /// <summary>
        /// Implicit values 0 to 7; descriptions mix English and Portuguese and include parentheses,
        /// so GetByDescription needs the whole text exactly.
        /// </summary>
        public enum AppType
        {
            [Description("Cloud Computing (Computação em Nuvem)")]
            CloudComputing,
            [Description("Desktop System (Sistema Desktop)")]
            DesktopSystem,
            [Description("Landing Page (Site Institucional)")]
            LandingPage,
            [Description("Marketing Management (Gestão de Marketing)")]
            MarketingManagement,
            [Description("Mobile App (Aplicativo Móvel Android/iOS)")]
            MobileApp,
            [Description("Web API (API web de integrações)")]
            WebAPI,
            [Description("Web App (Sistema Web)")]
            WebApp,
            [Description("Prototipação de telas")]
            DesignSystem,
        }

        /// <summary>
        /// Implicit values 0 to 7. Its names overlap FoundUsBy, but the numbers differ: Other is 7
        /// here and 14 there.
        /// </summary>
        public enum WebSiteType
        {
            [Description("Instagram")]
            Instagram,
            [Description("Facebook")]
            Facebook,
            [Description("Twitter")]
            Twitter,
            [Description("Youtube")]
            Youtube,
            [Description("LinkedIn")]
            LinkedIn,
            [Description("Business")]
            Business,
            [Description("WebPage")]
            WebPage,
            [Description("Other")]
            Other
        }

        #endregion Project Types

        /// <summary>
        /// Percent has no value written, so it follows Kilo as 3. The member Unit has the same name
        /// as the type, so it is reached as Unit.Unit.
        /// </summary>
        public enum Unit
        {
            [Description("Un")]
            Unit = 0,
            [Description("L")]
            Liter = 1,
            [Description("kg")]
            Kilo = 2,
            [Description("%")]
            Percent,
        }

        /// <summary>
        /// Explicit 0 to 2, so CashIn is the default.
        /// </summary>
        public enum CashMovement
        {
            [Description("Cash In")]
            CashIn = 0,
            [Description("Cash Out")]
            CashOut = 1,
            [Description("Cash Back")]
            CashBack = 2,
        }

        /// <summary>
        /// Credit is 0, the default for an unset field.
        /// </summary>
        public enum EntryType
        {
            [Description("Credit")]
            Credit = 0,
            [Description("Debit")]
            Debit = 1,
        }

        /// <summary>
        /// Explicit 0 to 2 with Open as the default.
        /// </summary>
        public enum RevenueStatus
        {
            [Description("Open")]
            Open = 0,
            [Description("Closed")]
            Closed = 1,
            [Description("Paid")]
            Paid = 2,
        }

        /// <summary>
        /// Private is 0, so an unset value reads as Private.
        /// </summary>
        public enum Visibility
        {
            [Description("Privado")]
            Private = 0,
            [Description("Público")]
            Public = 1,
        }

        /// <summary>
        /// Explicit 0 to 3, with Beverage as the default.
        /// </summary>
        public enum ProductKind
        {
            [Description("Beverage")]
            Beverage = 0,
            [Description("Food")]
            Food = 1,
            [Description("Souvenir")]
            Souvenir = 2,
            [Description("Service")]
            Service = 3,
        }

        /// <summary>
        /// None is -1, so Jpg takes 0 and default(FileExtension) is Jpg. Descriptions include the
        /// leading dot and Heic's is upper case, so GetByDescription&lt;FileExtension&gt;(".heic")
        /// throws while ".HEIC" gives Heic. As with CRUDOperation, -1 sorts last in Enum.GetValues.
        /// </summary>
        public enum FileExtension
        {
            [Description("")]
            None = -1,
            [Description(".jpg")]
            Jpg = 0,
            [Description(".jpeg")]
            Jpeg = 1,
            [Description(".webp")]
            Webp = 2,
            [Description(".json")]
            Json = 3,
            [Description(".pdf")]
            Pdf = 4,
            [Description(".png")]
            Png = 5,
            [Description(".html")]
            Html = 6,
            [Description(".exe")]
            Exe = 7,
            [Description(".wmv")]
            Wmv = 8,
            [Description(".swf")]
            Swf = 9,
            [Description(".txt")]
            Txt = 10,
            [Description(".doc")]
            Doc = 11,
            [Description(".docx")]
            Docx = 12,
            [Description(".csv")]
            Csv = 13,
            [Description(".xls")]
            Xls = 14,
            [Description(".xlsx")]
            Xlsx = 15,
            [Description(".ppt")]
            Ppt = 16,
            [Description(".pptx")]
            Pptx = 17,
            [Description(".avi")]
            Avi = 18,
            [Description(".zip")]
            Zip = 19,
            [Description(".rar")]
            Rar = 20,
            [Description(".7z")]
            SevenZip = 21,
            [Description(".HEIC")]
            Heic = 22,
            /// <summary>
            /// From mp3 on the names are lower case; GetByValueString ignores case here, while
            /// Exists needs "mp3" exactly.
            /// </summary>
            [Description(".mp3")]
            mp3 = 23,
            [Description(".mp4")]
            mp4 = 24,
            [Description(".mkv")]
            mkv = 25,
            [Description(".m4a")]
            m4a = 26,
            [Description(".stl")]
            stl = 27,
        }

        /// <summary>
        /// Implicit values 0 to 2 with Software as the default.
        /// </summary>
        public enum ProjectType
        {
            [Description("Software")]
            Software,
            [Description("Marketing")]
            Marketing,
            [Description("Infrastructure")]
            Infrastructure,
        }

        /// <summary>
        /// Each value equals its percent, 0 to 100, so GetValue(_25) is 25 and
        /// 101.GetByValue&lt;Percentage&gt;() throws. Names begin with an underscore because
        /// identifiers cannot start with a digit.
        /// </summary>
        public enum Percentage
        {
            [Description("0%")]
            _0 = 0,
            [Description("1%")]
            _1 = 1,
            [Description("2%")]
            _2 = 2,
            [Description("3%")]
            _3 = 3,
            [Description("4%")]
            _4 = 4,
            [Description("5%")]
            _5 = 5,
            [Description("6%")]
            _6 = 6,
            [Description("7%")]
            _7 = 7,
            [Description("8%")]
            _8 = 8,
            [Description("9%")]
            _9 = 9,
            [Description("10%")]
            _10 = 10,
            [Description("11%")]
            _11 = 11,
            [Description("12%")]
            _12 = 12,
            [Description("13%")]
            _13 = 13,
            [Description("14%")]
            _14 = 14,
            [Description("15%")]
            _15 = 15,
            [Description("16%")]
            _16 = 16,
            [Description("17%")]
            _17 = 17,
            [Description("18%")]
            _18 = 18,
            [Description("19%")]
            _19 = 19,
            [Description("20%")]
            _20 = 20,
            [Description("21%")]
            _21 = 21,
            [Description("22%")]
            _22 = 22,
            [Description("23%")]
            _23 = 23,
            [Description("24%")]
            _24 = 24,
            [Description("25%")]
            _25 = 25,
            [Description("26%")]
            _26 = 26,
            [Description("27%")]
            _27 = 27,
            [Description("28%")]
            _28 = 28,
            [Description("29%")]
            _29 = 29,
            [Description("30%")]
            _30 = 30,
            [Description("31%")]
            _31 = 31,
            [Description("32%")]
            _32 = 32,
            [Description("33%")]
            _33 = 33,
            [Description("34%")]
            _34 = 34,
            [Description("35%")]
            _35 = 35,
            [Description("36%")]
            _36 = 36,
            [Description("37%")]
            _37 = 37,
            [Description("38%")]
            _38 = 38,
            [Description("39%")]
            _39 = 39,
            [Description("40%")]
            _40 = 40,
            [Description("41%")]
            _41 = 41,
            [Description("42%")]
            _42 = 42,
            [Description("43%")]
            _43 = 43,
            [Description("44%")]
            _44 = 44,
            [Description("45%")]
            _45 = 45,
            [Description("46%")]
            _46 = 46,
            [Description("47%")]
            _47 = 47,
            [Description("48%")]
            _48 = 48,
            [Description("49%")]
            _49 = 49,
            [Description("50%")]
            _50 = 50,
            [Description("51%")]
            _51 = 51,
            [Description("52%")]
            _52 = 52,
            [Description("53%")]
            _53 = 53,
            [Description("54%")]
            _54 = 54,
            [Description("55%")]
            _55 = 55,
            [Description("56%")]
            _56 = 56,
            [Description("57%")]
            _57 = 57,
            [Description("58%")]
            _58 = 58,
            [Description("59%")]
            _59 = 59,
            [Description("60%")]
            _60 = 60,
            [Description("61%")]
            _61 = 61,
            [Description("62%")]
            _62 = 62,
            [Description("63%")]
            _63 = 63,
            [Description("64%")]
            _64 = 64,
            [Description("65%")]
            _65 = 65,
            [Description("66%")]
            _66 = 66,
            [Description("67%")]
            _67 = 67,
            [Description("68%")]
            _68 = 68,
            [Description("69%")]
            _69 = 69,
            [Description("70%")]
            _70 = 70,
            [Description("71%")]
            _71 = 71,
            [Description("72%")]
            _72 = 72,
            [Description("73%")]
            _73 = 73,
            [Description("74%")]
            _74 = 74,
            [Description("75%")]
            _75 = 75,
            [Description("76%")]
            _76 = 76,
            [Description("77%")]
            _77 = 77,
            [Description("78%")]
            _78 = 78,
            [Description("79%")]
            _79 = 79,
            [Description("80%")]
            _80 = 80,
            [Description("81%")]
            _81 = 81,
            [Description("82%")]
            _82 = 82,
            [Description("83%")]
            _83 = 83,
            [Description("84%")]
            _84 = 84,
            [Description("85%")]
            _85 = 85,
            [Description("86%")]
            _86 = 86,
            [Description("87%")]
            _87 = 87,
            [Description("88%")]
            _88 = 88,
            [Description("89%")]
            _89 = 89,
            [Description("90%")]
            _90 = 90,
            [Description("91%")]
            _91 = 91,
            [Description("92%")]
            _92 = 92,
            [Description("93%")]
            _93 = 93,
            [Description("94%")]
            _94 = 94,
            [Description("95%")]
            _95 = 95,
            [Description("96%")]
            _96 = 96,
            [Description("97%")]
            _97 = 97,
            [Description("98%")]
            _98 = 98,
            [Description("99%")]
            _99 = 99,
            [Description("100%")]
            _100 = 100
        }

        /// <summary>
        /// Implicit 0 and 1, PreviousPage first.
        /// </summary>
        public enum ResourceUriType
        {
            [Description("Previous Page")]
            PreviousPage,
            [Description("Next Page")]
            NextPage
        }

        /// <summary>
        /// Values are the signed UTC offset written as hours × 100 + minutes, matching each
        /// description: UTC_W_0930 is -930 and UTC_E_0530 is 530. They are not minutes, so
        /// subtracting two values does not give an offset difference. Because Enum.GetValues orders
        /// by unsigned value, zero and the eastern offsets come first, then the western ones, -1200
        /// before -100. Inside Enums this name hides System.TimeZone.
        /// </summary>
        public enum TimeZone
        {
            [Description("(UTC-12:00) International Date Line West")]
            UTC_W_1200 = -1200,
            [Description("(UTC-11:00) Coordinated Universal Time-11")]
            UTC_W_1100 = -1100,
            [Description("(UTC-10:00) Hawaii")]
            UTC_W_1000 = -1000,
            [Description("(UTC-09:30) Alaska")]
            UTC_W_0930 = -930,
            [Description("(UTC-09:00) Baja California")]
            UTC_W_0900 = -900,
            [Description("(UTC-08:00) Pacific Time (US & Canada)")]
            UTC_W_0800 = -800,
            [Description("(UTC-07:00) Arizona, Chihuahua, La Paz, Mazatlan, Mountain Time (US & Canada)")]
            UTC_W_0700 = -700,
            [Description("(UTC-06:00) Central Time (US & Canada), Guadalajara, Mexico City, Monterrey")]
            UTC_W_0600 = -600,
            [Description("(UTC-05:00) Bogota, Lima, Quito, Eastern Time (US & Canada)")]
            UTC_W_0500 = -500,
            [Description("(UTC-04:00) Asuncion, Atlantic Time (Canada), Cuiaba, Georgetown, La Paz, Manaus, San Juan, Santiago")]
            UTC_W_0400 = -400,
            [Description("(UTC-03:30) Newfoundland")]
            UTC_W_0330 = -330,
            [Description("(UTC-03:00) Brasília, Buenos Aires, Cayenne, Fortaleza, Greenland, Montevideo, Salvador")]
            UTC_W_0300 = -300,
            [Description("(UTC-02:00) Coordinated Universal Time-02")]
            UTC_W_0200 = -200,
            [Description("(UTC-01:00) Azores")]
            UTC_W_0100 = -100,
            [Description("(UTC+00:00) GMT Standard Time, Coordinated Universal Time, Greenwich Standard Time")]
            UTC_0000 = 0,
            [Description("(UTC+01:00) Edinburgh, London, Dublin, Lisbon")]
            UTC_E_0100 = 100,
            [Description("(UTC+02:00) Amsterdam, Berlin, Bern, Rome, Stockholm, Vienna, Belgrade, Bratislava, Budapest, Ljubljana, Prague, Brussels, Copenhagen, Madrid, Paris")]
            UTC_E_0200 = 200,
            [Description("(UTC+03:00) Athens, Bucharest, E. Europe, Moscow, St. Petersburg, Volgograd")]
            UTC_E_0300 = 300,
            [Description("(UTC+04:00) Samara, Ulyanovsk, Saratov")]
            UTC_E_0400 = 400,
            [Description("(UTC+04:30) Tehran, Kabul")]
            UTC_E_0430 = 430,
            [Description("(UTC+05:00) Ashgabat, Baku, Tashkent")]
            UTC_E_0500 = 500,
            [Description("(UTC+05:30) Chennai, Kolkata, Mumbai, New Delhi")]
            UTC_E_0530 = 530,
            [Description("(UTC+06:00) Astana, Dhaka")]
            UTC_E_0600 = 600,
            [Description("(UTC+06:30) Yangon (Rangoon)")]
            UTC_E_0630 = 630,
            [Description("(UTC+07:00) Bangkok, Hanoi, Jakarta, Novosibirsk")]
            UTC_E_0700 = 700,
            [Description("(UTC+08:00) Beijing, Chongqing, Hong Kong, Urumqi, Krasnoyarsk")]
            UTC_E_0800 = 800,
            [Description("(UTC+09:00) Seoul, Yakutsk")]
            UTC_E_0900 = 900,
            [Description("(UTC+09:30) Adelaide, Darwin")]
            UTC_E_0930 = 930,
            [Description("(UTC+10:00) Brisbane, Canberra, Melbourne, Sydney, Guam, Port Moresby")]
            UTC_E_1000 = 1000,
            [Description("(UTC+11:00) Solomon Is., New Caledonia, Vladivostok")]
            UTC_E_1100 = 1100,
            [Description("(UTC+12:00) Auckland, Fiji, Magadan, Wellington")]
            UTC_E_1200 = 1200,
            [Description("(UTC+13:00) Nuku'alofa, Samoa")]
            UTC_E_1300 = 1300,
        }

        /// <summary>
        /// Explicit 0 to 6, from Request through periods of growing length to Yearly; Request is
        /// the default.
        /// </summary>
        public enum ChargeType
        {
            [Description("Request")]
            Request = 0,
            [Description("Diário")]
            Daily = 1,
            [Description("Semanal")]
            Weekly = 2,
            [Description("Mensal")]
            Monthly = 3,
            [Description("Trimestral")]
            Quarterly = 4,
            [Description("Semestral")]
            Semiannually = 5,
            [Description("Anual")]
            Yearly = 6
        }

        /// <summary>
        /// Values are positions 0 to 4, not days: GetValue(ChargeDay._15th) is 2, and the 15 lives
        /// only in the name and the description. The day follows from the value as (value + 1) × 5,
        /// e.g. (2 + 1) × 5 = 15.
        /// </summary>
        public enum ChargeDay
        {
            [Description("5")]
            _5th = 0,
            [Description("10")]
            _10th = 1,
            [Description("15")]
            _15th = 2,
            [Description("20")]
            _20th = 3,
            [Description("25")]
            _25th = 4
        }

        /// <summary>
        /// Starts at 1, so 0 is no member: default(SalesFunnelStatus) is undefined and
        /// ValueExists&lt;SalesFunnelStatus&gt;(0) is false.
        /// </summary>
        public enum SalesFunnelStatus
        {
            [Description("Lead")]
            Lead = 1,
            [Description("Prospect")]
            Prospect = 2,
            [Description("Oportunity")]
            Oportunity = 3,
            [Description("Client")]
            Client = 4
        }
    }
}
