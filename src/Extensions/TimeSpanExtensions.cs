using System;

namespace VelneRa.Common.Library.Extensions;

public static class TimeSpanExtensions
{
    /// <summary>
    /// Converts a TimeSpan into a human-readable string 
    /// (e.g., 2 hours and 30 minutes => "2h 30m").
    /// </summary>
    /// <param name="aTimeSpan">TimeSpan to be converted.</param>
    /// <returns>Human-readable string: "Xh Ym".</returns>
    public static string ToReadableFormat(this TimeSpan aTimeSpan)
    {
        // TotalHours is truncated, so days fold into hours and seconds are dropped. For example, 1
        // day 2h 30m gives "26h 30m".
        int hours   = (int)aTimeSpan.TotalHours;
        int minutes = aTimeSpan.Minutes;
        
        // Negative spans give negative parts, for example -90 minutes gives "-1h -30m".
        return $"{hours}h {minutes}m";
    }
}
