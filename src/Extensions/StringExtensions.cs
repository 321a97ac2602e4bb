/*
 * Converts, cleans and analyses strings: Base64 and gzip round trips, URL and query-string
 * building, hex color arithmetic, JSON parsing, pruning and flattening, normalization of accented
 * and punctuated text for search, parsing with fallback defaults, random short tokens, QR code SVG
 * output and a Levenshtein-based similarity score. Most methods stand alone, but several chain
 * others; the search-text builders, for example, run RemoveDiacritics, then OnlyAlphanumeric, then
 * SplitSearchText. Flatten drives a recursive walk through FlattenToken, AppendPrefix and
 * ShouldSkip, and AddQueryParams relies on GetPropertyName and BuildQueryParam. The only static
 * state is two readonly arrays, Prepositions and s_Diacritics, built once at type initialization,
 * and no call order is required.
 */
using System.Data;
using System.Globalization;
using System.Net;
using System.Drawing;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Linq.Expressions;
using System.IO.Compression;
using System.Data.Common;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using VelneRa.Common.Library.EnvUtils;
using VelneRa.Common.Library.Exceptions;
using NUglify;
using Pluralize.NET;
using System.Text.Encodings.Web;
using System.Text.Unicode;
using System.Text;
using System.Text.RegularExpressions;
using System.Net.Sockets;
using System.Web; // Para HttpUtility
using Net.Codecrete.QrCodeGenerator;


namespace VelneRa.Common.Library.Extensions;

public static class StringExtensions
{
    /// <summary>
    /// Array of common Portuguese prepositions.
    /// The prepositions are stored in uppercase to ensure consistent comparison regardless of input casing.
    /// </summary>
    public static readonly string[] Prepositions = ["DE", "DO", "DA", "DOS", "DAS", "E", "COM", "EM", "POR", "PARA", "PERANTE",
        "ENTRE", "SOB", "SOBRE", "ANTE", "APÓS", "ATÉ", "CONTRA", "DESDE", "DURANTE", "SEM", "ATÉ", "A", "COMO",
        "SOBRE", "ENTRE", "CONTRA", "PARA", "POR", "PERANTE", "DESDE", "EXCETO", "MEDIANTE", "SOB", "TRÁS", "ATÉ",
        "CONFORME", "SEGUNDO", "COMO", "CONTRA", "SOBRE", "DEPOIS", "DE", "POR", "COM", "SEM", "SOB", "SOBRE", "ENTRE",
        "A", "ANTE", "COM", "CONTRA", "DE", "DESDE", "EM", "ENTRE", "PARA", "PERANTE", "POR", "SEM", "SOB", "SOBRE", "TRÁS",
        "A", "AO", "AOS", "À", "ÀS", "ATÉ", "COM", "CONTRA", "DE", "DO", "DOS", "DA", "DAS", "EM", "NO", "NOS", "NA",
        "NAS", "POR", "PERANTE", "SEM", "SOB", "SOBRE", "TRÁS"
    ];

    /// <summary>
    /// Decodes the Base64 text into a MemoryStream and returns the readable stream that
    /// StreamContent exposes over it. Invalid Base64 throws FormatException before any stream is
    /// created.
    /// </summary>
    public static async Task<Stream> Base64ToStreamAsync(this string aBase64)
    {
        var content = new StreamContent(new MemoryStream(Convert.FromBase64String(aBase64)));
        return await content.ReadAsStreamAsync();
    }

    /// <summary>
    /// Decodes with ASCII, so any decoded byte above 127 comes back as '?'.
    /// DeserializeBase64ToObject decodes as UTF-8 instead.
    /// </summary>
    public static string Base64ToString(this string aBase64)
    {
        var vBase64EncodedBytes = Convert.FromBase64String(aBase64);
        return System.Text.Encoding.ASCII.GetString(vBase64EncodedBytes);
    }

    /// <summary>
    /// Accepts only '#' followed by exactly six hex digits in either case, so "#fff" and "ff8800"
    /// are rejected. A null argument throws from Regex.IsMatch rather than returning false.
    /// </summary>
    public static bool IsValidHexColor(this string aHexColor)
    {
        return Regex.IsMatch(aHexColor, @"^#([0-9a-fA-F]{6})$");
    }

    /// <summary>
    /// Parses the three hex pairs, converts them through Util.RGBToHSL, multiplies the second
    /// returned component by the percentage as a fraction, and converts back with Util.HSLToRGB. A
    /// value of 100 keeps that component as it is, 50 halves it and 0 sets it to zero. The output
    /// uses uppercase hex.
    /// </summary>
    public static string ApplyColorSaturation(this string aHexColor, int aSaturationPercentage)
    {
        if (!IsValidHexColor(aHexColor))
        {
            throw new ArgumentException("Invalid color format.");
        }

        if (!aSaturationPercentage.IsBetween(0, 100))
        {
            throw new ArgumentException("Invalid saturation percent.");
        }

        var saturation = aSaturationPercentage / 100.0;

        // The offsets 1, 3 and 5 take the red, green and blue pairs after the '#', which
        // IsValidHexColor has already guaranteed exist.
        var rgb = new int[3]
            {
                Convert.ToInt32(aHexColor.Substring(1, 2), 16),
                Convert.ToInt32(aHexColor.Substring(3, 2), 16),
                Convert.ToInt32(aHexColor.Substring(5, 2), 16)
            };

        var vHSL = Util.RGBToHSL(rgb[0], rgb[1], rgb[2]);
        vHSL[1] *= saturation;

        var vRGB = Util.HSLToRGB(vHSL[0], vHSL[1], vHSL[2]);

        return $"#{vRGB[0]:X2}{vRGB[1]:X2}{vRGB[2]:X2}";
    }

    /// <summary>
    /// Moves each channel toward 255 by the given fraction of its remaining distance: new = c +
    /// (255 − c) × p, truncated by the byte cast. For "#808080" at 50, each channel is 128 + 127 ×
    /// 0.5 = 191.5, truncated to 191, giving "#BFBFBF". A value of 100 yields "#FFFFFF".
    /// </summary>
    public static string LightenColor(this string aHexColor, int aLightenPercent)
    {
        if (!IsValidHexColor(aHexColor))
        {
            throw new ArgumentException("Unexpected color format.");
        }

        if (!aLightenPercent.IsBetween(0, 100))
        {
            throw new ArgumentException("Unexpected lighten percent.");
        }

        var r = Convert.ToByte(aHexColor.Substring(1, 2), 16);
        var g = Convert.ToByte(aHexColor.Substring(3, 2), 16);
        var b = Convert.ToByte(aHexColor.Substring(5, 2), 16);

        var percent = aLightenPercent / 100f;

        var newR = (byte)(r + ((255 - r) * percent));
        var newG = (byte)(g + ((255 - g) * percent));
        var newB = (byte)(b + ((255 - b) * percent));

        return $"#{newR:X2}{newG:X2}{newB:X2}";
    }

    /// <summary>
    /// Scales each channel toward 0: new = c − c × p, truncated by the byte cast. For "#808080" at
    /// 25, each channel is 128 − 32 = 96, giving "#606060". A value of 100 yields "#000000".
    /// </summary>
    public static string DarkenColor(this string aHexColor, int aDarkenPercent)
    {
        if (!IsValidHexColor(aHexColor))
        {
            throw new ArgumentException("Unexpected color format");
        }

        if (!aDarkenPercent.IsBetween(0, 100))
        {
            throw new ArgumentException("Unexpected darken percent");
        }

        var r = Convert.ToByte(aHexColor.Substring(1, 2), 16);
        var g = Convert.ToByte(aHexColor.Substring(3, 2), 16);
        var b = Convert.ToByte(aHexColor.Substring(5, 2), 16);

        var percent = aDarkenPercent / 100f;

        var newR = (byte)(r - (r * percent));
        var newG = (byte)(g - (g * percent));
        var newB = (byte)(b - (b * percent));

        return $"#{newR:X2}{newG:X2}{newB:X2}";
    }

    /// <summary>
    /// Defaults to ASCII, so characters outside ASCII are encoded as '?' bytes. Use the overload
    /// with Encoding.UTF8 to keep them.
    /// </summary>
    public static string ToBase64(this string aValue)
    {
        return ToBase64(aValue, Encoding.ASCII);
    }

    public static string ToBase64(this string aValue, Encoding aEncoding)
    {
        return Convert.ToBase64String(aEncoding.GetBytes(aValue));
    }

    /// <summary>
    /// Expects Base64 of UTF-8 JSON. Invalid Base64 throws FormatException, invalid JSON throws
    /// from the Newtonsoft reader, and the literal JSON null yields null.
    /// </summary>
    public static T? DeserializeBase64ToObject<T>(this string aBase64) where T : class
    {
        return Newtonsoft.Json.JsonConvert.DeserializeObject<T>(Encoding.UTF8.GetString(Convert.FromBase64String(aBase64)));
    }

    /// <summary>
    /// The encoder is created with an empty list of allowed Unicode ranges, so no character is on
    /// its allow list.
    /// </summary>
    public static string EncodeFullUrlParams(this string aParam)
    {
        return UrlEncoder.Create(Array.Empty<UnicodeRange>()).Encode(aParam);
    }

    /// <summary>
    /// Encodes like EncodeFullUrlParams, then appends the result to a fixed absolute base. It reads
    /// AbsoluteUri so that Uri's own normalization is applied to the encoded text, then strips the
    /// base again.
    /// </summary>
    public static string EncodeUrlParam(this string aParam)
    {
        return new Uri("https://www.placeholder.example/" + UrlEncoder.Create(Array.Empty<UnicodeRange>()).Encode(aParam))
            .AbsoluteUri
            .Replace(@"https://www.placeholder.example/", string.Empty);
    }

    public static string ToValidUrlOrDefault(this string aUrl, string aDefault = "")
    {
        try
        {
            return new Uri(aUrl).AbsoluteUri;
        }
        catch
        {
            Console.WriteLine("Failed to convert url.");
            return aDefault;
        }
    }

    /// <summary>
    /// Puts the current millisecond (0–999, unpadded) before three two-digit random parts: 01–12,
    /// 01–06 and 00–51, because Random.Next excludes its upper bound. At millisecond 7 with draws
    /// 3, 5 and 42 the result is "7030542", so the length varies from 7 to 9 digits. Nothing here
    /// enforces uniqueness.
    /// </summary>
    public static string CreateReadableNumber()
    {
        var vRandom = new Random();

        string vM, vD, vY;
        var vRnd = vRandom.Next(1, 13);
        vM = vRnd.ToString().PadLeft(2, '0');

        vRnd = vRandom.Next(1, 7);
        vD = vRnd.ToString().PadLeft(2, '0');

        vRnd = vRandom.Next(52);
        vY = vRnd.ToString().PadLeft(2, '0');

        return DateTime.Now.Millisecond + vM + vD + vY;
    }

    /// <summary>
    /// Null yields an empty string. Otherwise HttpUtility.UrlDecode turns percent escapes and '+'
    /// into characters, so "a+b%2Fc" becomes "a b/c".
    /// </summary>
    public static string DecodeUrlParam(this string aParam)
    {
        string vParam = string.Empty;
        if (aParam != null)
        {
            vParam = HttpUtility.UrlDecode(aParam);
        }
        return vParam ?? string.Empty;
    }

    /// <summary>
    /// The URL must be absolute, or the Uri constructor throws. The result is null when the
    /// parameter is absent, and a repeated parameter comes back as its values joined by commas.
    /// </summary>
    public static string ExtractUrlQueryStringParam(this string aUrl, string aParamName)
    {
        Uri myUri = new Uri(aUrl);
        return HttpUtility.ParseQueryString(myUri.Query).Get(aParamName);
    }

    /// <summary>
    /// Reports whether DataTable.Compute can evaluate the text as a DataColumn expression, so
    /// "2*(3+1)" gives true. Blank input throws inside the try and, like any evaluation error,
    /// turns into false.
    /// </summary>
    public static bool EquationCheck(this string aEquation)
    {
        try
        {
            if (string.IsNullOrWhiteSpace(aEquation))
            {
                throw new InvalidExpressionException("Empty expression.");
            }

            var vtable = new DataTable();
            return vtable.Compute(aEquation, string.Empty) != null;
        }
        catch
        {
            return false;
        }
    }

    /// <summary>
    /// Ignores the string it extends and returns the first five hex digits of the GUID's "N" form
    /// (32 hex digits, no hyphens). Passing aGuid makes the result repeatable.
    /// </summary>
    public static string CreateGuidToken(this string aString, Guid? aGuid = null)
    {
        aGuid ??= Guid.NewGuid();

        return aGuid.Value.ToString("N").Substring(0, 5);
    }

    /// <summary>
    /// Ignores the string it extends and returns six digits from RandomNumberGenerator, in parts
    /// 01–12, 01–06 and 00–51 (upper bounds exclusive). That gives 12 × 6 × 52 = 3,744 possible
    /// tokens; draws 9, 4 and 3 give "090403".
    /// </summary>
    public static string CreateToken(this string aString)
    {
        string vM, vD, vY;
        var vRnd = RandomNumberGenerator.GetInt32(1, 13);
        vM = vRnd.ToString().PadLeft(2, '0');

        vRnd = RandomNumberGenerator.GetInt32(1, 7);
        vD = vRnd.ToString().PadLeft(2, '0');

        vRnd = RandomNumberGenerator.GetInt32(52);
        vY = vRnd.ToString().PadLeft(2, '0');

        return vM + vD + vY;
    }

    /// <summary>
    /// Blank input throws InvalidExpressionException before Compute runs. Any error from Compute
    /// propagates unchanged, because the catch only rethrows.
    /// </summary>
    public static object EquationEvaluation(this string aEquation)
    {
        if (string.IsNullOrWhiteSpace(aEquation))
        {
            throw new InvalidExpressionException("Empty expression.");
        }

        try
        {
            var dt = new DataTable();
            return dt.Compute(aEquation, string.Empty);
        }
        catch
        {
            throw;
        }
    }

    /// <summary>
    /// Null or whitespace-only input returns "", so "   " gives "" rather than " ".
    /// </summary>
    public static string GetLastChar(this string aString)
    {
        return aString.IsNothing() ? string.Empty : aString.Substring(aString.Length - 1, 1);
    }

    public static string GetPlural(this string aString)
    {
        return new Pluralizer().Pluralize(aString);
    }

    /// <summary>
    /// Removes every space, then sorts the characters by a random true/false key. OrderBy is stable
    /// and puts false first, so characters that drew 1 come before those that drew 0, each group in
    /// its original order: "abcd" with draws 0, 1, 0, 1 becomes "bdac".
    /// </summary>
    public static string GetRandomizedString(this string aString)
    {
        aString = aString?.Replace(" ", string.Empty).Trim();

        if (aString.IsNothing())
        {
            return string.Empty;
        }

        var vRnd = new Random();

        var p = aString.ToCharArray().OrderBy(s => vRnd.Next(2) % 2 == 0).ToArray();
        return new string(p);
    }

    public static string GetSingular(this string aString)
    {
        return new Pluralizer().Singularize(aString);
    }

    /// <summary>
    /// True for null, empty and whitespace-only text; IsNullOrWhiteSpace already covers whitespace,
    /// so the Trim does not change the outcome. Several methods here return their input unchanged
    /// when this is true.
    /// </summary>
    public static bool IsNothing(this string aString)
    {
        return string.IsNullOrWhiteSpace(aString?.Trim());
    }

    /// <summary>
    /// Invalid or null input yields Guid.Empty, the same value as a parsed all-zero GUID.
    /// </summary>
    public static Guid ToGuid(this string aString)
    {
        return Guid.TryParse(aString, out Guid lGuid) ? lGuid : Guid.Empty;
    }

    /// <summary>
    /// Uses current-culture integer rules: a sign and surrounding whitespace are accepted, but
    /// "1.5", "1,000" and values beyond the Int32 range return false.
    /// </summary>
    public static bool IsNumeric(this string aString)
    {
        return int.TryParse(aString, out var _);
    }

    public static bool IsSomething(this string aString)
    {
        return !string.IsNullOrWhiteSpace(aString?.Trim());
    }

    /// <summary>
    /// For an object or array root, Newtonsoft returns a JObject or JArray, typed here as dynamic.
    /// </summary>
    public static dynamic? JsonToObject(this string aJson)
    {
        return Newtonsoft.Json.JsonConvert.DeserializeObject(aJson);
    }

    public static T? JsonToObject<T>(this string aString)
    {
        return Newtonsoft.Json.JsonConvert.DeserializeObject<T>(aString);
    }

    /// <summary>
    /// JObject.Parse requires an object at the root, so an array or a bare value throws. Empty
    /// nested objects are pruned before conversion, so T sees them as missing properties.
    /// </summary>
    public static T? JsonParser<T>(this string aJson)
    {
        var jsonObj = RemoveEmptyObjects(Newtonsoft.Json.Linq.JObject.Parse(aJson));

        T? deserializedData = jsonObj.ToObject<T>();

        return deserializedData;
    }

    /// <summary>
    /// Works bottom-up, mutates the given object and returns that same instance. Properties are
    /// copied to a list first because removing them while enumerating Properties() would alter the
    /// sequence being iterated. {"a":{"b":{}},"c":1} becomes {"c":1}.
    /// </summary>
    public static Newtonsoft.Json.Linq.JObject RemoveEmptyObjects(Newtonsoft.Json.Linq.JObject jObject)
    {
        var list = new List<Newtonsoft.Json.Linq.JProperty>();
        list.AddRange(jObject.Properties());

        foreach (var item in list)
        {
            if (item.Value.Type == Newtonsoft.Json.Linq.JTokenType.Object)
            {
                var jObj = (Newtonsoft.Json.Linq.JObject)item.Value;
                // Recursion runs before the HasValues test, so an object emptied by its own
                // children is removed too.
                RemoveEmptyObjects(jObj);
                if (!jObj.HasValues)
                    item.Remove();
            }
            else if (item.Value.Type == Newtonsoft.Json.Linq.JTokenType.Array)
            {
                // Objects inside arrays are pruned but stay in the array even when empty.
                // Non-object elements, including nested arrays, are not visited.
                foreach (var obj in item.Value.Children<Newtonsoft.Json.Linq.JObject>())
                {
                    RemoveEmptyObjects(obj);
                }
            }
        }

        return jObject;
    }

    /// <summary>
    /// Yields one "path: value" entry per leaf, with dotted names for object properties and [index]
    /// for array elements: {"a":{"b":1},"c":[2,3]} becomes "a.b: 1 | c[0]: 2 | c[1]: 3". Field
    /// lists are matched case-insensitively. A null excludedFields excludes nothing, and a null
    /// includedFields applies no inclusion filter. Empty objects and arrays add nothing.
    /// </summary>
    public static string Flatten(
        this string json,
        string separator = " | ",
        IEnumerable<string>? excludedFields = null,
        IEnumerable<string>? includedFields = null
    )
    {
        var root = Newtonsoft.Json.Linq.JToken.Parse(json);
        var result = new List<string>();

        FlattenToken(
            token: root,
            prefix: "",
            output: result,
            excluded: excludedFields?.ToHashSet(StringComparer.OrdinalIgnoreCase) ?? new(),
            included: includedFields?.ToHashSet(StringComparer.OrdinalIgnoreCase)
        );

        return string.Join(separator, result);
    }

    /// <summary>
    /// Appends to output and returns the same list. Object properties are checked by ShouldSkip as
    /// soon as their path is built, so an excluded branch is never entered. Array elements are
    /// checked only at their leaves.
    /// </summary>
    private static List<string> FlattenToken(
        Newtonsoft.Json.Linq.JToken token,
        string prefix,
        List<string> output,
        HashSet<string> excluded,
        HashSet<string>? included
    )
    {
        switch (token.Type)
        {
            case Newtonsoft.Json.Linq.JTokenType.Object:
                foreach (var prop in token.Children<Newtonsoft.Json.Linq.JProperty>())
                {
                    var path = AppendPrefix(prefix, prop.Name);
                    if (ShouldSkip(path, excluded, included)) continue;
                    FlattenToken(prop.Value, path, output, excluded, included);
                }
                break;

            case Newtonsoft.Json.Linq.JTokenType.Array:
                int index = 0;
                foreach (var item in token.Children())
                {
                    var path = $"{prefix}[{index}]";
                    FlattenToken(item, path, output, excluded, included);
                    index++;
                }
                break;

            default:
                // A bare root value has an empty prefix, which gives an entry such as ": 5".
                if (!ShouldSkip(prefix, excluded, included))
                {
                    // A JValue's text has no JSON quotes. Line breaks and tabs are removed, the
                    // text is trimmed, then each pair of spaces is deleted, so "a  b" becomes "ab"
                    // and "a   b" becomes "a b".
                    var cleaned = RemoveAllLineBreaks(token.ToString());
                    cleaned = cleaned.Trim().Replace("  ", "");

                    output.Add($"{prefix}: {cleaned}");
                }
                break;
        }

        return output;
    }

    /// <summary>
    /// A blank prefix means the root, so top-level names get no leading dot.
    /// </summary>
    private static string AppendPrefix(string prefix, string name)
    {
        return prefix.IsNothing() ? name : prefix + "." + name;
    }

    /// <summary>
    /// Matching is a case-insensitive prefix test on the dotted path. An entry "item" therefore
    /// also matches "items" and "itemCount". A path leading to an included entry, such as "address"
    /// for "address.city", is not skipped either.
    /// </summary>
    private static bool ShouldSkip(string path, HashSet<string> excluded, HashSet<string>? included)
    {
        // Exclusion always has priority
        if (excluded.Any(p => path.StartsWith(p, StringComparison.OrdinalIgnoreCase)))
            return true;

        // If inclusion list exists, skip anything NOT included nor leading to an included path
        if (included != null &&
            !included.Any(p => path.StartsWith(p, StringComparison.OrdinalIgnoreCase) ||
                               p.StartsWith(path + ".", StringComparison.OrdinalIgnoreCase) ||
                               p.StartsWith(path + "[", StringComparison.OrdinalIgnoreCase)))
            return true;

        return false;
    }

    /// <summary>
    /// In production, the original exception from string.Format is rethrown. Elsewhere, it is
    /// replaced by an Exception whose message adds the format and the comma-joined arguments, so
    /// "{0}-{1}".Fill(1) reports "…: {0}-{1} -&gt; 1".
    /// </summary>
    public static string Fill(this string aString, params object[] aParams)
    {
        try
        {
            return string.Format(aString, aParams);
        }
        catch (Exception ex)
        {
            if (EnvUtil.IsProduction())
                throw;

            throw new Exception($"{ex.Message}: {aString} -> {string.Join(',', aParams)}");
        }
    }

    /// <summary>
    /// Replaces each run of characters from Path.GetInvalidFileNameChars, which differ by OS, with
    /// one "_". Trailing dots, together with any invalid characters just before them, also become
    /// "_". On Windows, "a:b?.txt" becomes "a_b_.txt" and "report..." becomes "report_".
    /// </summary>
    public static string MakeValidFileName(this string aFileName)
    {
        string invalidChars = Regex.Escape(new string(Path.GetInvalidFileNameChars()));
        string invalidRegStr = string.Format(@"([{0}]*\.+$)|([{0}]+)", invalidChars);
        return Regex.Replace(aFileName, invalidRegStr, "_");
    }
    
    /// <summary>
    /// Returns the Code text of NUglify's HTML minification result.
    /// </summary>
    public static string MinifyHTML(this string aHtml)
    {
        return Uglify.Html(aHtml).Code;
    }

    public static string MinifyCSS(this string aCss)
    {
        var vUglify = Uglify.Css(aCss);

        var vMinifedCss = vUglify.Code;
        return vMinifedCss;
    }

    /// <summary>
    /// Blank input is returned unchanged. Otherwise the JSON is reparsed and written without
    /// whitespace, so invalid JSON throws.
    /// </summary>
    public static string MinifyJson(this string json)
    {
        if (json.IsNothing()) return json;

        return Newtonsoft.Json.Linq.JToken.Parse(json)
            .ToString(Newtonsoft.Json.Formatting.None);
    }

    /// <summary>
    /// Uses the same guard and parsing as MinifyJson, but writes the JSON back indented.
    /// </summary>
    public static string PrettifyJson(this string json)
    {
        if (json.IsNothing()) return json;

        return Newtonsoft.Json.Linq.JToken.Parse(json)
            .ToString(Newtonsoft.Json.Formatting.Indented);
    }

    /// <summary>
    /// Keeps only ASCII digits, so "(11) 9876-5432" becomes "1198765432".
    /// </summary>
    public static string OnlyNumeric(this string aString)
    {
        return Regex.Replace(aString, "[^0-9]", "");
    }

    /// <summary>
    /// Optionally uppercases with the current culture, then keeps only ASCII letters and digits,
    /// plus the plain space when aKeepSpaces is set. Accented letters are dropped rather than
    /// mapped, so "ação" becomes "AO". Callers run RemoveDiacritics first to keep base letters.
    /// </summary>
    public static string OnlyAlphanumeric(this string aString, bool aUpperCase = true, bool aKeepSpaces = false)
    {
        if (aUpperCase)
        {
            aString = aString.ToUpper();
        }

        var vSpaceChar = aKeepSpaces ? " " : string.Empty;

        return Regex.Replace(aString, "[^0-9A-Za-z" + vSpaceChar + "]", "");
    }

    /// <summary>
    /// Built once at type initialization and read by RemoveDiacritics.
    /// </summary>
    static readonly char[] s_Diacritics = GetDiacritics();
    private static char[] GetDiacritics()
    {
        // Starts as an identity map for codes 0–255, then overwrites selected codes with plain
        // ASCII letters. Every code not listed maps to itself.
        var vDiacritics = new char[256];
        for (int i = 0; i < 256; i++)
        {
            vDiacritics[i] = (char)i;
        }
        vDiacritics[225] = vDiacritics[224] = vDiacritics[227] = vDiacritics[226] = vDiacritics[228] = 'a';
        vDiacritics[193] = vDiacritics[192] = vDiacritics[195] = vDiacritics[194] = vDiacritics[196] = 'A';
        vDiacritics[233] = vDiacritics[232] = vDiacritics[234] = vDiacritics[235] = 'e';
        vDiacritics[201] = vDiacritics[200] = vDiacritics[202] = vDiacritics[203] = 'E';
        vDiacritics[237] = vDiacritics[236] = vDiacritics[238] = vDiacritics[239] = 'i';
        vDiacritics[205] = vDiacritics[204] = vDiacritics[206] = vDiacritics[207] = 'I';
        vDiacritics[243] = vDiacritics[242] = vDiacritics[244] = vDiacritics[245] = vDiacritics[246] = 'o';
        vDiacritics[211] = vDiacritics[210] = vDiacritics[212] = vDiacritics[213] = vDiacritics[214] = 'O';
        vDiacritics[250] = vDiacritics[249] = vDiacritics[251] = vDiacritics[252] = 'u';
        vDiacritics[218] = vDiacritics[217] = vDiacritics[219] = vDiacritics[220] = 'U';
        vDiacritics[199] = 'C'; vDiacritics[231] = 'c';
        vDiacritics[209] = 'N'; vDiacritics[241] = 'n';
        vDiacritics[253] = vDiacritics[255] = 'y';
        vDiacritics[221] = 'Y';
        return vDiacritics;
    }

    /// <summary>
    /// Maps each character through s_Diacritics. Characters above 255 are copied as they are,
    /// because the table has only 256 entries. Null or whitespace-only input is returned unchanged.
    /// </summary>
    public static string RemoveDiacritics(this string text)
    {
        if (text.IsNothing()) return text;

        var vSB = new StringBuilder();
        for (int i = 0; i < text.Length; i++)
        {
            if (text[i] > 255)
                vSB.Append(text[i]);
            else
                vSB.Append(s_Diacritics[text[i]]);
        }
        return vSB.ToString();
    }

    /// <summary>
    /// Chains RemoveDiacritics, OnlyAlphanumeric (keeping case and spaces) and SpacesToChar, so
    /// "Hello, big world!" becomes "Hello_big_world". Consecutive spaces become consecutive
    /// underscores.
    /// </summary>
    public static string RemoveDiactricsAndSpaces(this string text)
    {
        if (text.IsNothing()) return text;

        return text.RemoveDiacritics().OnlyAlphanumeric(aUpperCase: false, aKeepSpaces: true).SpacesToChar('_');
    }

    /// <summary>
    /// Only the space character is replaced; tabs and other whitespace stay.
    /// </summary>
    public static string SpacesToChar(this string text, char aChar = '_')
    {
        if (text.IsNothing()) return text;

        return text.Replace(' ', aChar);
    }

    /// <summary>
    /// Removes Unicode punctuation (\p{P}) and symbols (\p{S}), so "R$ 10,00!" becomes "R 1000".
    /// </summary>
    public static string RemovePonctuations(this string text)
    {
        if (text.IsNothing()) return text;

        return Regex.Replace(text, @"[\p{P}\p{S}]", "");
    }

    /// <summary>
    /// Uppercases with the current culture before the lookup, so "de" and "De" both match. Repeated
    /// entries in Prepositions do not change the result.
    /// </summary>
    public static bool IsPreposition(this string aWord)
    {
        return Prepositions.Contains(aWord.ToUpper());
    }

    /// <summary>
    /// Removes whole words from Prepositions case-insensitively but leaves the surrounding spaces,
    /// so "Casa de Pedra" becomes "Casa  Pedra". Single-letter entries such as "A" and "E" are
    /// removed wherever they stand alone.
    /// </summary>
    public static string RemovePrepositions(this string aWord)
    {
        return Regex.Replace(aWord, @"\b(" + string.Join("|", Prepositions) + @")\b", "", RegexOptions.IgnoreCase);
    }

    /// <summary>
    /// "Ação  rápida" becomes "Acao rapida". A single tab or newline stays, because the pattern
    /// needs at least two whitespace characters.
    /// </summary>
    public static string Simplify(this string aString)
    {
        // Convert string to its decomposed form
        string formD = aString.Normalize(NormalizationForm.FormD);

        // Remove diacritic marks (accents)
        string normalized = new string(
            formD.Where(ch => System.Globalization.CharUnicodeInfo.GetUnicodeCategory(ch)
                        != System.Globalization.UnicodeCategory.NonSpacingMark)
                 .ToArray());

        // Remove extra spaces
        Regex regex = new Regex(@"\s{2,}", RegexOptions.None);
        return regex.Replace(normalized, " ");
    }

    /// <summary>
    /// Replaces commas outside double quotes with aCommaTo and keeps commas inside them, so
    /// a,"b,c",d becomes a;"b,c";d. Quoted sections are swapped for placeholders &lt;%0%&gt;,
    /// &lt;%1%&gt; and so on, the remaining commas are replaced, and then the sections are
    /// restored. Inside a restored section, any aCommaTo text becomes "|", so "x;y" comes back as
    /// "x|y".
    /// </summary>
    public static string PreserveCommaBetweenQuotes(this string aLine, string aCommaTo = ";")
    {
        var vStrBuilder = new StringBuilder(aLine);
        var vRegex = new Regex(@""".*?""");
        var vMatches = vRegex.Matches(aLine);

        var vIndex = 0;
        IList<string> vQuotedStrings = new List<string>();
        foreach (Match item in vMatches)
        {
            var vStrFrom = item.ToString();
            vQuotedStrings.Add(vStrFrom);

            // Match indexes refer to the original line, but earlier placeholders changed the
            // builder's length, so the difference is subtracted. After a 9-character quoted
            // section becomes the 5-character "<%0%>", the next match starts 4 positions earlier.
            var vStart = item.Index - (aLine.Length - vStrBuilder.Length);
            vStrBuilder.Remove(vStart, vStrFrom!.Length);
            vStrBuilder.Insert(vStart, $"<%{vIndex}%>");
            vIndex++;
        }

        vStrBuilder.Replace(",", aCommaTo);

        vIndex = 0;
        foreach (var item in vQuotedStrings)
        {
            vStrBuilder.Replace($"<%{vIndex}%>", item.Replace(aCommaTo, "|"));
            vIndex++;
        }

        return vStrBuilder.ToString();
    }

    /// <summary>
    /// Any failure to read the file, such as a missing file, denied access or an invalid path,
    /// becomes NotFoundAppException.
    /// </summary>
    public static string ReadTextFile(this string aFilePath)
    {
        try
        {
            return File.ReadAllText(aFilePath);
        }
        catch
        {
            throw new NotFoundAppException();
        }
    }

    /// <summary>
    /// Blank input gives an empty array. Input without the separator comes back whole and
    /// untrimmed. Otherwise empty entries are dropped, so "a,,b" gives ["a","b"].
    /// </summary>
    public static string[] Split(this string aString, char aSeparator)
    {
        if (string.IsNullOrWhiteSpace(aString))
        {
            return [];
        }

        if (!aString.Contains(aSeparator))
        {
            return [aString];
        }

        return aString.Split([aSeparator], StringSplitOptions.RemoveEmptyEntries);
    }

    /// <summary>
    /// Uses the invariant culture unless one is given, and returns aDefault on any exception.
    /// Thousands separators are accepted, so "1.5" gives 1.5 but "1,5" gives 15.
    /// </summary>
    public static double ToDoubleOrDefault(this string aString, double aDefault = 0, CultureInfo? aCultureInfo = null)
    {
        try
        {
            aCultureInfo ??= CultureInfo.InvariantCulture;
            return Convert.ToDouble(aString, aCultureInfo);
        }
        catch
        {
            return aDefault;
        }
    }

    public static decimal ToDecimalOrDefault(this string aString, decimal aDefault = 0, CultureInfo? aCultureInfo = null)
    {
        try
        {
            aCultureInfo ??= CultureInfo.InvariantCulture;
            return Convert.ToDecimal(aString, aCultureInfo);
        }
        catch
        {
            return aDefault;
        }
    }

    /// <summary>
    /// Null, blank, non-numeric and out-of-range text all yield aDefault, so "3000000000" returns
    /// aDefault.
    /// </summary>
    public static int ToIntOrDefault(this string aString, int aDefault = 0)
    {
        if (!int.TryParse(aString, out var vValue))
        {
            return aDefault;
        }

        return vValue;
    }

    public static long ToLongOrDefault(this string aString, long aDefault = 0)
    {
        if (!long.TryParse(aString, out var vValue))
        {
            return aDefault;
        }

        return vValue;
    }

    /// <summary>
    /// Writes UTF-8 bytes without a byte order mark into a new MemoryStream positioned at 0.
    /// </summary>
    public static Stream ToStream(this string aString)
    {
        return new MemoryStream(Encoding.UTF8.GetBytes(aString));
    }

    #region TRIM_AND_REMOVING

    /// <summary>
    /// Path.GetExtension keeps the leading dot, and the result is lowercased, so the list needs
    /// lowercase entries such as ".pdf". A name without an extension yields "".
    /// </summary>
    public static bool ValidateFileExtension(this string fileName, IList<string> extensions)
    {
        var extension = Path.GetExtension(fileName).ToLowerInvariant();
        bool isValid = extensions.Contains(extension);
        return isValid;
    }

    /// <summary>
    /// Each CRLF, lone CR, lone LF and tab is replaced once, so "a\r\nb\tc" with " " becomes "a b
    /// c".
    /// </summary>
    public static string RemoveAllLineBreaks(
        this string aString,
        string aReplacement = "")
    {
        return Regex.Replace(aString, @"\r\n?|\n|\t", aReplacement);
    }

    /// <summary>
    /// Lowercases first, because TextInfo.ToTitleCase leaves all-uppercase words untouched, so "RUA
    /// DAS FLORES" becomes "Rua Das Flores". User overrides of the current culture are ignored.
    /// </summary>
    public static string ToTitleCase(this string aString)
    {
        var vTextInfo = new CultureInfo(
            CultureInfo.CurrentCulture.Name,
            false).TextInfo;

        return vTextInfo.ToTitleCase(aString.ToLower());
    }

    /// <summary>
    /// Casing is invariant, so the result does not depend on the current culture.
    /// </summary>
    public static string ToLowerTrim(this string aString)
    {
        return aString.Trim().ToLowerInvariant();
    }

    public static string ToUpperTrim(this string aString)
    {
        return aString.Trim().ToUpperInvariant();
    }

    /// <summary>
    /// Accepts IPv4 and IPv6 text, including short IPv4 forms, so "1" counts as valid.
    /// </summary>
    public static bool IsValidIpAddress(this string aIP)
    {
        return IPAddress.TryParse(aIP, out var _);
    }

    #endregion TRIM_AND_REMOVING

    #region TO_SIMPLIFIED_STRINGS

    /// <summary>
    /// Hyphens become spaces, the text is uppercased and passed through Simplify, then everything
    /// except A–Z, digits, dots and whitespace is removed. Runs of whitespace collapse to one
    /// space, so "Café-com  leite!" becomes "CAFE COM LEITE".
    /// </summary>
    public static string SimplifyString(this string aString)
    {
        if (!aString.IsNotNull())
            return string.Empty;

        return Regex.Replace(
            Regex.Replace(
                aString.Replace("-", " ").ToUpperInvariant().Simplify(), @"[^0-9A-Z.\s]", ""),
            @"[\s|\t|\r]{2,}",
            @" ");
    }

    /// <summary>
    /// Joins a pattern of digits, W, a separator and digits into one token. SimplifyString has
    /// already turned the hyphen into a space, so "Oleo 10W-40" becomes "OLEO 10W 40" and then
    /// "OLEO 10W40". Only the first match is used, but Replace rewrites every identical occurrence
    /// of it.
    /// </summary>
    public static string GetSearchText(this string aString)
    {
        var vPieceDescriptor = Regex.Match(
            aString.SimplifyString(),
            @"\d{1,2}[wW][\-|\s|\t|\r]\d{1,2}");

        if (vPieceDescriptor.Success)
            return aString.SimplifyString().Replace(
                vPieceDescriptor.Value,
                Regex.Replace(
                    vPieceDescriptor.Value,
                    @"[\s|\t|\r]",
                    string.Empty));

        return aString.SimplifyString();
    }

    /// <summary>
    /// Splits on single spaces without dropping empty entries, so "A  B" yields "A", "" and "B".
    /// </summary>
    public static string[] SplitSearchText(this string aString)
    {
        if (!aString.IsSomething())
            return Array.Empty<string>();

        return aString?.Split(" ");
    }

    /// <summary>
    /// Maps diacritics, uppercases, keeps letters, digits and spaces, then appends '*' to each
    /// word: "new york" becomes "NEW* YORK*".
    /// </summary>
    public static string GetSearchTextForStartsWithAny(this string aString)
    {
        var vResult = aString.RemoveDiacritics().OnlyAlphanumeric(aKeepSpaces: true)
                        .SplitSearchText()
                        .Select(st => string.Format("{0}*", st));

        return string.Join(" ", vResult);
    }

    /// <summary>
    /// Uses the same pipeline with '*' before each word: "*NEW *YORK".
    /// </summary>
    public static string GetSearchTextForEndsWithAny(this string aString)
    {
        var vResult = aString.RemoveDiacritics().OnlyAlphanumeric(aKeepSpaces: true)
                        .SplitSearchText()
                        .Select(st => string.Format("*{0}", st));

        return string.Join(" ", vResult);
    }

    /// <summary>
    /// Uses the same pipeline with '*' on both sides: "*NEW* *YORK*".
    /// </summary>
    public static string GetSearchTextForAny(this string aString)
    {
        var vResult = aString.RemoveDiacritics().OnlyAlphanumeric(aKeepSpaces: true)
                        .SplitSearchText()
                        .Select(st => string.Format("*{0}*", st));

        return string.Join(" ", vResult);
    }

    #endregion TO_SIMPLIFIED_STRINGS

    #region ADD_QUERY_PARAMS

    public static string Concat(this string aValue, string aParamName)
    {
        return aValue + aParamName;
    }

    public static string AddQueryParams<T>(this Uri url, T data, bool encode = true, params Expression<Func<T, object>>[] selectedProperties)
        where T : class
    {
        return AddQueryParams<T>(url.AbsoluteUri, data, encode, selectedProperties);
    }

    /// <summary>
    /// Uses only public instance properties marked [DataMember], keyed by their C# property name,
    /// optionally narrowed to the selected expressions. Null values are skipped, and a non-string
    /// sequence adds one pair per non-null item, so Tags ["a","b"] gives "Tags=a&amp;Tags=b". Pairs
    /// follow "&amp;" if the URL already has "?", otherwise "?". With no pairs, the URL is returned
    /// unchanged.
    /// </summary>
    public static string AddQueryParams<T>(this string url, T data, bool encode = true, params Expression<Func<T, object>>[] selectedProperties)
        where T : class
    {
        if (data == null) return url;

        var vProperties = typeof(T).GetProperties(BindingFlags.Instance | BindingFlags.Public)
                                        .Where(p => p.IsDefined(typeof(DataMemberAttribute), inherit: true));

        // If a subset was provided, filter by those property names
        if (selectedProperties != null && selectedProperties.Length > 0)
        {
            var selectedNames = selectedProperties
                .Select(expr => GetPropertyName(expr))
                .ToHashSet();

            vProperties = [.. vProperties.Where(p => selectedNames.Contains(p.Name))];
        }

        IList<string> vParams = new List<string>();
        foreach (var prop in vProperties)
        {
            object? value = prop.GetValue(data);
            if (value == null) continue;

            // A string is itself a sequence of characters, so without this test it would become
            // one parameter per character.
            if (value is System.Collections.IEnumerable enumerable && value is not string)
            {
                foreach (var item in enumerable)
                {
                    if (item == null) continue;
                    vParams.Add(BuildQueryParam(prop.Name, item, encode));
                }
            }
            else
            {
                vParams.Add(BuildQueryParam(prop.Name, value, encode));
            }
        }

        var vAllParams = string.Join("&", vParams);
        if (!vAllParams.IsSomething()) return url;

        // Append to URL, handling existing query strings
        return url + (url.Contains("?") ? "&" : "?") + vAllParams;
    }

    /// <summary>
    /// Encodes the whole text, including ':' and '/', and turns spaces into '+'.
    /// </summary>
    public static string SanitizeUrl(this string url)
    {
        return WebUtility.UrlEncode(url);
    }

    /// <summary>
    /// Encodes characters such as &lt;, &gt; and &amp; as entities, so "&lt;b&gt;" becomes
    /// "&amp;lt;b&amp;gt;".
    /// </summary>
    public static string SanitizeHtml(this string url)
    {
        return WebUtility.HtmlEncode(url);
    }

    // Helper to extract property name from a lambda expression
    private static string GetPropertyName<T>(Expression<Func<T, object>> expression)
    {
        // A value-type property is boxed to object, so its member access is wrapped in a
        // conversion. A reference-type property appears as a bare member access. Any other shape
        // throws.
        if (expression.Body is UnaryExpression und && und.Operand is MemberExpression mExp)
            return mExp.Member.Name;

        if (expression.Body is MemberExpression mExp2)
            return mExp2.Member.Name;

        throw new ArgumentException("Invalid expression format");
    }

    /// <summary>
    /// Uri.EscapeDataString turns a space into %20 and '&amp;' into %26. Without encode, both name
    /// and value are inserted raw.
    /// </summary>
    private static string BuildQueryParam(string name, object value, bool encode)
    {
        var vName = encode ? Uri.EscapeDataString(name) : name;
        var vValue = encode ? Uri.EscapeDataString(value.ToString()!) : value.ToString();
        return vName + "=" + vValue;
    }

    /// <summary>
    /// Skips blank values and prefixes the first pair with "?" and the rest with "&amp;", so
    /// ["1","","2"] with "id" gives "?id=1&amp;id=2". Values are not escaped.
    /// </summary>
    public static string ToQueryParams(this IEnumerable<string> aValues, string aParamName)
    {
        if (!aValues.Any())
        {
            return string.Empty;
        }

        var vBuildedUrl = string.Empty;
        foreach (var aValue in aValues)
        {
            if (aValue.IsNothing())
            {
                continue;
            }

            var vParams = aParamName + "=" + aValue;
            vBuildedUrl += (vBuildedUrl.IsNothing()) ? "?" + vParams : "&" + vParams;
        }

        return vBuildedUrl;
    }

    #endregion ADD_QUERY_PARAMS

    /// <summary>
    /// A null aStrings array counts as empty.
    /// </summary>
    public static string Concatenate(this string aString, params string[] aStrings)
    {
        return aString + string.Concat(aStrings ?? []);
    }

    /// <summary>
    /// Blank input is returned unchanged; Decompress reverses the UTF-8, gzip and Base64 steps.
    /// </summary>
    public static string Compress(this string text)
    {
        if (text.IsNothing()) return text;

        var bytes = System.Text.Encoding.UTF8.GetBytes(text);

        using var ms = new MemoryStream();
        // The GZipStream is disposed here, before ms.ToArray runs, which writes its final block
        // and footer. Disposal also closes ms, but ToArray still works on a closed MemoryStream.
        using (var gz = new GZipStream(ms, CompressionLevel.SmallestSize))
            gz.Write(bytes, 0, bytes.Length);

        return Convert.ToBase64String(ms.ToArray());
    }

    /// <summary>
    /// Blank input is returned unchanged. Invalid Base64 throws FormatException, and bytes that are
    /// not gzip throw from GZipStream.
    /// </summary>
    public static string Decompress(this string compressedText)
    {
        if (compressedText.IsNothing()) return compressedText;

        var bytes = Convert.FromBase64String(compressedText);

        using var input = new MemoryStream(bytes);
        using var gz = new GZipStream(input, CompressionMode.Decompress);
        using var output = new MemoryStream();

        gz.CopyTo(output);
        return System.Text.Encoding.UTF8.GetString(output.ToArray());
    }

    /// <summary>
    /// Uses medium error correction and a border of 4 modules. With aClear, the exact XML
    /// declaration and DOCTYPE texts shown are removed along with line breaks and tabs, and the
    /// result is trimmed.
    /// </summary>
    public static string ToQRCode(this string aString, bool aClear = true, string aForegroundColor = "#000000", string aBackgroundColor = "transparent")
    {
        var qr = QrCode.EncodeText(aString, QrCode.Ecc.Medium);
        string svg = qr.ToSvgString(4, foreground: aForegroundColor, background: aBackgroundColor);

        if (!aClear)
        {
            return svg;
        }

        return svg.Replace("<?xml version=\"1.0\" encoding=\"UTF-8\"?>", string.Empty)
                  .Replace("<!DOCTYPE svg PUBLIC \"-//W3C//DTD SVG 1.1//EN\" \"http://www.w3.org/Graphics/SVG/1.1/DTD/svg11.dtd\">", string.Empty)
                  .RemoveAllLineBreaks("")
                  .Trim();
    }

    /// <summary>
    /// Keeps the first occurrence of each space-separated word in its original position. Comparison
    /// is case-sensitive, so "a b a B" becomes "a b B".
    /// </summary>
    public static string Distinct(this string aString)
    {
        if (aString.IsNothing()) return string.Empty;

        var vWords = aString.Trim()
            .Split(' ', StringSplitOptions.RemoveEmptyEntries)
            .Select((word, index) => new { word, index })
            .GroupBy(x => x.word)
            .Select(g => g.OrderBy(x => x.index).First())
            .OrderBy(x => x.index)
            .Select(x => x.word);

        return string.Join(" ", vWords);
    }

    /// <summary>
    /// Returns (longer length − Levenshtein distance) / longer length, rounded to two decimals.
    /// "kitten" and "sitting" have distance 3 and longer length 7, so 4/7 ≈ 0.571 gives 0.57.
    /// Comparison is case-sensitive.
    /// </summary>
    public static double EqualityFrom(this string aFirst, string aSecond)
    {
        // With one string empty the similarity is 0, and two empty strings are equal (1).
        if (aFirst.Length == 0 || aSecond.Length == 0) return aFirst.Length == aSecond.Length ? 1 : 0;

        // Current row and previous row of distances
        var vCurrentRow = 1;
        var vPreviousRow = 0;
        // Only two rows of the distance matrix are kept, so memory grows with aSecond's length
        // alone.
        var C = new int[2, aSecond.Length + 1];

        // Initialise the previous row
        for (var index = 0; index <= aSecond.Length; index++)
        {
            C[vPreviousRow, index] = index;
        }

        for (var vCh1Index = 0; vCh1Index < aFirst.Length; vCh1Index++)
        {
            // Set the initial value of the current row
            C[vCurrentRow, 0] = vCh1Index + 1;

            // Iterate and calculate the distance cost for the current row
            for (var vCh2Index = 1; vCh2Index <= aSecond.Length; vCh2Index++)
            {
                var cost = aSecond[vCh2Index - 1] == aFirst[vCh1Index] ? 0 : 1;
                // The candidates are deleting a character of aFirst, inserting one of aSecond, and
                // keeping or substituting one, which costs 0 when the characters match.
                C[vCurrentRow, vCh2Index] = Min(
                                            C[vPreviousRow, vCh2Index] + 1,
                                            C[vCurrentRow, vCh2Index - 1] + 1,
                                            C[vPreviousRow, vCh2Index - 1] + cost);
            }

            // Swap the rows
            vPreviousRow = ++vPreviousRow % 2;
            vCurrentRow = ++vCurrentRow % 2;
        }

        // After the final swap, vPreviousRow points at the last row computed, so its last cell
        // holds the full distance.
        var vDistance = C[vPreviousRow, aSecond.Length];

        double vDecimalResult = Math.Max(aFirst.Length, aSecond.Length);

        return Math.Round((vDecimalResult - vDistance) / vDecimalResult, 2);
    }

    private static int Min(int e1, int e2, int e3)
    {
        return Math.Min(Math.Min(e1, e2), e3);
    }
}
