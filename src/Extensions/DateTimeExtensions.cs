using VelneRa.Common.Library.Enumerators;
using System.Data;
using System.Globalization;

namespace VelneRa.Common.Library.Extensions;
public static class DateTimeExtensions
{
	/// <summary>
	/// Returns the first day of the current month
	/// </summary>
	/// <param name="date"></param>
	/// <returns></returns>
	public static DateTime BeginOfMonth(this DateTime date) =>
		new DateTime(date.Year, date.Month, 1);

	/// <summary>
	/// Returns the last day of the current month
	/// </summary>
	/// <param name="date"></param>
	/// <returns></returns>
	public static DateTime EndOfMonth(this DateTime date)
	{
		// Result is the last whole second of the month, e.g. 2024-02-10 gives 2024-02-29 23:59:59;
		// later fractions of that second fall outside.
		DateTime dtMonth = date.BeginOfMonth();
		dtMonth = dtMonth.AddMonths(1);
		return dtMonth.AddSeconds(-1);
	}

	/// <summary>
	/// Returns the beginning of the day
	/// </summary>
	/// <param name="date"></param>
	/// <returns></returns>
	public static DateTime BeginOfDay(this DateTime date) =>
		new DateTime(date.Year, date.Month, date.Day, 0, 0, 0);

	/// <summary>
	/// Returns the last second of the day
	/// </summary>
	/// <param name="date"></param>
	/// <returns></returns>
	public static DateTime EndOfDay(this DateTime date)
	{
		// Ends at 23:59:59, so times in the final fractional second compare as after the end of
		// day.
		DateTime dtDay = date.BeginOfDay();
		dtDay = dtDay.AddDays(1);
		return dtDay.AddSeconds(-1);
	}

	/// <summary>
	/// Returns the first day of the current month
	/// </summary>
	/// <param name="date"></param>
	/// <returns></returns>
	public static DateTime? BeginOfMonth(this DateTime? date)
	{
		if (date is null)
			return null;
		return date.Value.BeginOfMonth();
	}

	/// <summary>
	/// Returns the last day of the current month
	/// </summary>
	/// <param name="date"></param>
	/// <returns></returns>
	public static DateTime? EndOfMonth(this DateTime? date)
	{
		if (date is null)
			return null;
		return date.Value.EndOfMonth();
	}

	/// <summary>
	/// Returns the beginning of the day
	/// </summary>
	/// <param name="date"></param>
	/// <returns></returns>
	public static DateTime? BeginOfDay(this DateTime? date)
	{
		if (date is null)
			return null;
		return date.Value.BeginOfDay();
	}

	/// <summary>
	/// Returns the last second of the day
	/// </summary>
	/// <param name="date"></param>
	/// <returns></returns>
	public static DateTime? EndOfDay(this DateTime? date)
	{
		if (date is null)
			return null;

		return date.Value.EndOfDay();
	}

	/// <summary>
	/// Check if its a birthday (day and month matchs) today.
	/// </summary>
	/// <param name="date"></param>
	/// <returns></returns>
	public static bool IsBirthday(this DateTime? date)
	{
		if (date is null)
			return false;
		return date.Value.IsBirthday();
	}

	/// <summary>
	/// Check if its a birthday (day and month matchs) today.
	/// </summary>
	/// <param name="date"></param>
	/// <returns></returns>
	public static bool IsBirthday(this DateTime date)
	{
		// Only day and month of the local date matter; time and year are ignored.
		DateOnly today = DateOnly.FromDateTime(DateTime.Today);
		return date.Day == today.Day && date.Month == today.Month;
	}

	/// <summary>
	/// Check if the date is between the start and end date (excluding boundary)
	/// </summary>
	/// <param name="date"></param>
	/// <returns></returns>
	public static bool IsBetween(this DateTime aBaseDate, DateTime aStartDate, DateTime aFinalDate) =>
		aBaseDate > aStartDate && aBaseDate < aFinalDate;

	/// <summary>
	/// Check if date is within the date range
	/// </summary>
	/// <param name="date"></param>
	/// <returns></returns>
	public static bool IsWithin(this DateTime aBaseDate, DateTime aStartDate, DateTime aFinalDate) =>
		aBaseDate >= aStartDate && aBaseDate <= aFinalDate;

	/// <summary>
	/// Check if the date, with time checking disabled, is between the start and end date (excluding boundary)
	/// </summary>
	/// <param name="date"></param>
	/// <returns></returns>
	public static bool IsDateBetween(this DateTime aBaseDate, DateTime aStartDate, DateTime aFinalDate) =>
		aBaseDate.Date > aStartDate.Date && aBaseDate.Date < aFinalDate.Date;

	/// <summary>
	/// Check if date, with time checking disabled, is within the date range
	/// </summary>
	/// <param name="date"></param>
	/// <returns></returns>
	public static bool IsDateWithin(this DateTime aBaseDate, DateTime aStartDate, DateTime aFinalDate) =>
		aBaseDate.Date >= aStartDate.Date && aBaseDate.Date <= aFinalDate.Date;

	/// <summary>
	/// Get all DateTime beetween the From and To range from TO date and previous months. 
	/// </summary>
	/// <param name="from"></param>
	/// <param name="to"></param>
	/// <param name="aSort"></param>
	/// <returns></returns>
	public static IEnumerable<DateTime> GetDatesBetween(this DateTime from, DateTime to, bool aSort = false)
	{
		// Reversed bounds are swapped, keeping aSort.
		if (from > to)
			return GetDatesBetween(to, from, aSort);

		// Counts calendar months inclusive of both ends, e.g. January to March of one year gives
		// 3.
		int diff = Math.Abs((to.Year * 12 + to.Month) - ((from.Year * 12) + (from.Month - 1)));

		// One month less when to's day-of-month is before from's, e.g. 20 Jan to 10 Mar gives 2.
		if (from.AddMonths(diff) > to || to.Day < from.Day)
			diff -= 1;

		IList<DateTime> dates = [];
		for (int i = diff + 1; i >= 1; i--)
			dates.Add(new DateTime(to.Year, to.Month, 1).AddMonths(1 - i));

		if (!aSort)
			return dates.Select(r => r.Date);

		// Sorting uses month number only, so ranges across a year boundary lose year order.
		return dates.Select(r => r.Date).OrderBy(r => r.Month);
	}

	/// <summary>
	/// Get all months beetween the From and To range from TO month and previous months. 
	/// </summary>
	/// <param name="from"></param>
	/// <param name="to"></param>
	/// <param name="aSort"></param>
	/// <returns></returns>
	public static IEnumerable<Enums.Month> GetMonthsBetween(this DateTime from, DateTime to, bool aSort = false) =>
		GetDatesBetween(from, to, aSort).Select(r => r.Month.GetByValue<Enums.Month>());

	/// <summary>
	/// Get all days of a year and month.
	/// </summary>
	/// <param name="aYear"></param>
	/// <param name="aMonth"></param>
	/// <returns></returns>
	public static IEnumerable<int> GetDaysInMonth(int aYear, Enums.Month aMonth) =>
		Enumerable.Range(1, DateTime.DaysInMonth(aYear, aMonth.GetValue<Enums.Month>()));

	/// <summary>
	/// Check if both has the same competency (Month/Year).
	/// </summary>
	/// <returns></returns>
	public static bool IsSameCompetency(this DateTime date, DateTime otherDate)
	{
		return (date.Month == otherDate.Month && date.Year == otherDate.Year);
	}

	/// <summary>
	/// Check if both has the same competency (Month/Year).
	/// </summary>
	/// <returns></returns>
	public static bool IsSameCompetency(this DateTime? date, DateTime? otherDate)
	{
		// Missing values throw instead of returning false.
		if (!date.HasValue || !otherDate.HasValue)
			throw new Exception("Both dates must have values.");

		return date.Value.IsSameCompetency(otherDate.Value);
	}

	/// <summary>
	/// Return the current date.Date month as Month enum.
	/// </summary>
	/// <param name="date"></param>
	/// <returns></returns>
	public static Enums.Month ToMonth(this DateTime date) =>
		date.Month.GetByValue<Enums.Month>();

	/// <summary>
	/// Return the current date.Date month as Month enum.
	/// </summary>
	/// <param name="date"></param>
	/// <returns></returns>
	public static Enums.Month ToMonth(this DateTime? date)
	{
		if (!date.HasValue)
			throw new Exception("Date must have a value.");

		return date.Value.ToMonth();
	}

	/// <summary>
	/// Convert DateTime to Timestamp in seconds. A local time is taken to UTC first; other kinds are
	/// read as UTC.
	/// </summary>
	/// <param name="aDateTime">DateTime object</param>
	/// <returns></returns>
	public static long ToTimestampSeconds(this DateTime aDateTime) =>
		(long)(aDateTime.Kind == DateTimeKind.Local ? aDateTime.ToUniversalTime() : aDateTime).Subtract(DateTime.UnixEpoch).TotalSeconds;

	/// <summary>
	/// Convert DateTime to Timestamp in miliseconds. A local time is taken to UTC first; other kinds are
	/// read as UTC.
	/// </summary>
	/// <param name="aDateTime">DateTime object</param>
	/// <returns></returns>
	public static long ToTimestampMiliseconds(this DateTime aDateTime) =>
		(long)(aDateTime.Kind == DateTimeKind.Local ? aDateTime.ToUniversalTime() : aDateTime).Subtract(DateTime.UnixEpoch).TotalMilliseconds;

	/// <summary>
	/// Truncates DateTime to the specified TimeSpan precision.
	/// </summary>
	/// <param name="dateTime">The DateTime to truncate.</param>
	/// <param name="timeSpan">The precision to truncate to (e.g. TimeSpan.FromSeconds(1)).</param>
	/// <returns>A truncated DateTime value.</returns>
	public static DateTime Truncate(this DateTime dateTime, TimeSpan timeSpan)
	{
		// Zero precision would divide by zero, so the value is returned unchanged.
		if (timeSpan == TimeSpan.Zero)
			return dateTime;

		// Extreme values are returned unchanged so sentinels keep their meaning.
		if (dateTime == DateTime.MinValue || dateTime == DateTime.MaxValue)
			return dateTime;

		// Removes the remainder of ticks, e.g. 12:34:56.789 with one second gives 12:34:56.
		return dateTime.AddTicks(-(dateTime.Ticks % timeSpan.Ticks));
	}

	/// <summary>
	/// Checks if a string is a valid DateTime.
	/// </summary>
	/// <param name="dateTime"></param>
	/// <returns></returns>
	public static bool IsValidDateTime(this string dateTime, Enums.CultureName aCultureName = Enums.CultureName.pt_BR)
	{
		// Parses with the given culture, pt-BR by default, so day/month order depends on it.
		return DateTime.TryParse(dateTime, aCultureName.ToCultureInfo(), DateTimeStyles.None, out var _);
	}

	/// <summary>
	/// Convert a string that contains a date in pt-BR format (dd/MM/yyyy) to DateTime. In Head, just use string.ToDateTime_ptBR().
	/// </summary>
	/// <param name="dateTime"></param>
	/// <returns></returns>
	/// <exception cref="FormatException"></exception>
	public static DateTime ToDateTime_ptBR(this string dateTime) => ToDateTime(dateTime, Enums.CultureName.pt_BR);

	/// <summary>
	/// Convert a string that contains a date in en-US format (MM/dd/yyyy) to DateTime. In Head, just use string.ToDateTime_enUS().
	/// </summary>
	/// <param name="dateTime"></param>
	/// <returns></returns>
	/// <exception cref="FormatException"></exception>
	public static DateTime ToDateTime_enUS(this string dateTime) => ToDateTime(dateTime, Enums.CultureName.en_US);

	/// <summary>
	/// Convert a string that contains a date in pt-BR format (dd/MM/yyyy) or in en-US format (MM/dd/yyyy) to DateTime. In Head, just use string.ToDateTime().
	/// </summary>
	/// <param name="dateTime"></param>
	/// <returns></returns>
	/// <exception cref="FormatException"></exception>
	public static DateTime ToDateTime(this string dateTime, Enums.CultureName aCultureName = Enums.CultureName.pt_BR) =>
		Convert.ToDateTime(dateTime, aCultureName.ToCultureInfo());
}
