/*
 * Turns objects into JSON text or a name-to-text map, and converts colours between RGB and HSL.
 * ObjectToDictionary serializes through ObjectToJson and parses the result again, so its keys and
 * value texts follow whatever ToJson writes. HSLToRGB gets each channel from HueToRGB at the hue
 * shifted by a third of a turn, then scales it with ToByte.
 */
using Newtonsoft.Json.Linq;
using VelneRa.Common.Library.Extensions;

namespace VelneRa.Common.Library;

/// <summary>
/// Conversions shared by HttpCall and the string extensions.
/// </summary>
public static class Util
{
    public static string ObjectToJson(object aObject) => aObject.ToJson();

    /// <summary>
    /// The object's top-level members, name to value text, as a form body takes them.
    /// </summary>
    public static Dictionary<string, string> ObjectToDictionary(object aObject) =>
        JObject.Parse(ObjectToJson(aObject)).Properties().ToDictionary(p => p.Name, p => p.Value.ToString());

    /// <summary>
    /// RGB (0..255) to { hue in degrees, saturation 0..1, lightness 0..1 }.
    /// </summary>
    public static double[] RGBToHSL(int aRed, int aGreen, int aBlue)
    {
        double lR = aRed / 255.0, lG = aGreen / 255.0, lB = aBlue / 255.0;
        double lMax = Math.Max(lR, Math.Max(lG, lB));
        double lMin = Math.Min(lR, Math.Min(lG, lB));
        double lDelta = lMax - lMin;
        double lLightness = (lMax + lMin) / 2;

        // A grey has no hue or saturation, and returning here keeps lDelta out of the divisions
        // below.
        if (lDelta == 0)
            return [0, 0, lLightness];

        double lSaturation = lLightness > 0.5 ? lDelta / (2 - lMax - lMin) : lDelta / (lMax + lMin);
        // For magenta (255, 0, 255), red and blue tie at the maximum, so the first branch gives (0
        // - 1) / 1 + 6 = 5, which becomes 300 degrees.
        double lHue = lMax == lR ? (lG - lB) / lDelta + (lG < lB ? 6 : 0)
                    : lMax == lG ? (lB - lR) / lDelta + 2
                    : (lR - lG) / lDelta + 4;

        return [lHue * 60, lSaturation, lLightness];
    }

    /// <summary>
    /// { hue in degrees, saturation 0..1, lightness 0..1 } to RGB (0..255).
    /// </summary>
    public static int[] HSLToRGB(double aHue, double aSaturation, double aLightness)
    {
        double lQ = aLightness < 0.5 ? aLightness * (1 + aSaturation) : aLightness + aSaturation - aLightness * aSaturation;
        double lP = 2 * aLightness - lQ;
        double lH = aHue / 360;

        // For (0, 1, 0.5): lQ = 1 and lP = 0; red reads 1/3 and gets lQ, green reads 0 and gets
        // lP, blue wraps from -1/3 to 2/3 and gets lP, giving [255, 0, 0].
        return [ToByte(HueToRGB(lP, lQ, lH + 1.0 / 3)), ToByte(HueToRGB(lP, lQ, lH)), ToByte(HueToRGB(lP, lQ, lH - 1.0 / 3))];
    }

    private static double HueToRGB(double aP, double aQ, double aT)
    {
        // Hue offsets of plus or minus a third can fall outside 0..1, so they are wrapped back
        // once.
        if (aT < 0) aT += 1;
        if (aT > 1) aT -= 1;
        if (aT < 1.0 / 6) return aP + (aQ - aP) * 6 * aT;
        if (aT < 1.0 / 2) return aQ;
        if (aT < 2.0 / 3) return aP + (aQ - aP) * (2.0 / 3 - aT) * 6;
        return aP;
    }

    /// <summary>
    /// Half steps round up, so 0.5 gives 127.5 and then 128.
    /// </summary>
    private static int ToByte(double aValue) => (int)Math.Round(aValue * 255, MidpointRounding.AwayFromZero);
}
