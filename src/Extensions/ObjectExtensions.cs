/*
 * Extension helpers for null tests, JSON text and a shape check between two objects. ToJson drops
 * null values and writes enums as names by default. IsCompatibleWith builds on it: both objects
 * are serialized, parsed back into JObject, and their top-level keys are compared first by count
 * and then against the other object's public properties through HasProperty.
 */
using System;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;

namespace VelneRa.Common.Library.Extensions;

public static class ObjectExtensions
{
    public static bool IsNull(this object aObject) => aObject == null;

    public static bool IsNotNull(this object aObject) => aObject != null;

    public static string FormatJson(this object aObject) => JsonConvert.SerializeObject(aObject, Formatting.Indented);

    /// <summary>
    /// Any converter passed in replaces the default StringEnumConverter, so enums are then written
    /// by number unless the caller supplies that converter too.
    /// </summary>
    public static string ToJson(this object aObject, IContractResolver aContractResolver = null, params JsonConverter[] aConverters) => JsonConvert.SerializeObject(
        aObject,
        new JsonSerializerSettings
        {
            DefaultValueHandling = DefaultValueHandling.Populate,
            NullValueHandling = NullValueHandling.Ignore,
            ContractResolver = aContractResolver ?? new DefaultContractResolver(),
            Converters = aConverters.Any() ? aConverters : [new StringEnumConverter()]
        });

    public static string GetString(this object aObject)
    {
        try
        {
            return aObject != null ? aObject.ToString() : string.Empty;
        }
        catch
        {
            throw;
        }
    }

    public static bool IsCompatibleWith(this object aCurrent, object aOther)
    {
        // Because ToJson drops null values, a property holding null yields no key: current {A=1,
        // B=null} against other {A=1, B=2} gives 1 key versus 2, and the result is false.
        JObject lCurrentAsJson = aCurrent.ToJson().JsonToObject<JObject>();
        JObject lOtherAsJson = aOther.ToJson().JsonToObject<JObject>();

        if (lOtherAsJson.IsNotNull() && lCurrentAsJson.IsNotNull())
        {
            IList<string> lCurrentKeys = new List<string>();
            IList<string> lOtherKeys = new List<string>();

            foreach (KeyValuePair<string, JToken> item in lCurrentAsJson)
                lCurrentKeys.Add(item.Key);
            foreach (KeyValuePair<string, JToken> item in lOtherAsJson)
                lOtherKeys.Add(item.Key);

            if (lCurrentKeys.Count == lOtherKeys.Count)
            {
                // Each key of the current object must also resolve to a public property on the
                // other object's runtime type.
                foreach (var item in lCurrentKeys)
                    if (!aOther.HasProperty(item))
                        return false;
            }
            else return false;
        }
        else return false;

        return true;
    }

    /// <summary>
    /// Looks up a public property by exact, case-sensitive name on the runtime type.
    /// </summary>
    private static bool HasProperty(this object objectToCheck, string propertyName) => objectToCheck.GetType().GetProperty(propertyName).IsNotNull();
}
