using VelneRa.Common.Library.Enumerators;
using System.Globalization;

namespace VelneRa.Common.Library.Extensions;
public static class DateOnlyExtensions
{
	/// <summary>
	/// Returns the first day of the current month
	/// </summary>
	/// <param name="date"></param>
	/// <returns></returns>
	public static DateOnly BeginOfMonth(this DateOnly date) =>
		new(date.Year, date.Month, 1);

	/// <summary>
	/// Returns the last day of the current month
	/// </summary>
	/// <param name="date"></param>
	/// <returns></returns>
	public static DateOnly EndOfMonth(this DateOnly date)
	{
		// Adding a month to the first day then stepping back a day gives the true last day, e.g.
		// 2024-02-10 gives 2024-02-29.
		DateOnly dtMonth = date.BeginOfMonth();
		dtMonth = dtMonth.AddMonths(1);
		return dtMonth.AddDays(-1);
	}

	/// <summary>
	/// Returns the beginning of the day
	/// </summary>
	/// <param name="date"></param>
	/// <returns></returns>
	public static DateOnly BeginOfDay(this DateOnly date) =>
		new DateOnly(date.Year, date.Month, date.Day);

	/// <summary>
	/// Returns the end of the day
	/// </summary>
	/// <param name="date"></param>
	/// <returns></returns>
	public static DateOnly EndOfDay(this DateOnly date)
	{
		// DateOnly has no time part, so this returns the same date.
		DateOnly dtDay = date.BeginOfDay();
		dtDay = dtDay.AddDays(1);
		return dtDay.AddDays(-1);
	}

	/// <summary>
	/// Returns the first day of the current month
	/// </summary>
	/// <param name="date"></param>
	/// <returns></returns>
	public static DateOnly? BeginOfMonth(this DateOnly? date)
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
	public static DateOnly? EndOfMonth(this DateOnly? date)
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
	public static DateOnly? BeginOfDay(this DateOnly? date)
	{
		if (date is null)
			return null;
		return date.Value.BeginOfDay();
	}

	/// <summary>
	/// Returns the end of the day
	/// </summary>
	/// <param name="date"></param>
	/// <returns></returns>
	public static DateOnly? EndOfDay(this DateOnly? date)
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
	public static bool IsBirthday(this DateOnly? date)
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
	public static bool IsBirthday(this DateOnly date)
	{
		// Compared with the local date; a 29 February date matches only in leap years.
		DateOnly today = DateOnly.FromDateTime(DateTime.Today);
		return date.Day == today.Day && date.Month == today.Month;
	}

	/// <summary>
	/// Both bounds excluded, unlike IsWithin, which includes them.
	/// </summary>
	public static bool IsBetween(this DateOnly aBaseDate, DateOnly aStartDate, DateOnly aFinalDate) =>
		aBaseDate > aStartDate && aBaseDate < aFinalDate;

	public static bool IsWithin(this DateOnly aBaseDate, DateOnly aStartDate, DateOnly aFinalDate) =>
		aBaseDate >= aStartDate && aBaseDate <= aFinalDate;

	/// <summary>
	/// Get all DateOnly beetween the From and To range from TO date and previous months. 
	/// </summary>
	/// <param name="from"></param>
	/// <param name="to"></param>
	/// <param name="aSort"></param>
	/// <returns></returns>
	public static IEnumerable<DateOnly> GetDatesBetween(this DateOnly from, DateOnly to, bool aSort = false)
	{
		// Reversed bounds are swapped, keeping aSort.
		if (from > to)
			return GetDatesBetween(to, from, aSort);

		// Counts calendar months inclusive: 2024-01-15 to 2024-03-20 gives 39*... i.e. (to months)
		// minus (from months minus one) = 3.
		int diff = Math.Abs((to.Year * 12 + to.Month) - ((from.Year * 12) + (from.Month - 1)));

		// One month less when to's day-of-month is before from's, e.g. 2024-01-20 to 2024-03-10
		// gives 2.
		if (from.AddMonths(diff) > to || to.Day < from.Day)
			diff -= 1;

		IList<DateOnly> dates = [];
		// Dates step back from the first day of to's month by whole months, oldest first.
		for (int i = diff + 1; i >= 1; i--)
			dates.Add(new DateOnly(to.Year, to.Month, 1).AddMonths(1 - i));

		if (!aSort)
			return dates;

		// Sorting is by month number only, so ranges crossing a year put January of the later year
		// before December of the earlier.
		return dates.OrderBy(r => r.Month);
	}

	/// <summary>
	/// Get all DateOnly beetween the From and To range from TO month and previous months. 
	/// </summary>
	/// <param name="from"></param>
	/// <param name="to"></param>
	/// <param name="aSort"></param>
	/// <returns></returns>
	public static IEnumerable<Enums.Month> GetMonthsBetween(this DateOnly from, DateOnly to, bool aSort = false) =>
		GetDatesBetween(from, to, aSort).Select(r => r.Month.GetByValue<Enums.Month>());

	/// <summary>
	/// Check if both has the same competency (Month/Year).
	/// </summary>
	/// <returns></returns>
	public static bool IsSameCompetency(this DateOnly date, DateOnly otherDate)
	{
		return (date.Month == otherDate.Month && date.Year == otherDate.Year);
	}

	/// <summary>
	/// Check if both has the same competency (Month/Year).
	/// </summary>
	/// <returns></returns>
	public static bool IsSameCompetency(this DateOnly? date, DateOnly? otherDate)
	{
		// Unlike the null-tolerant helpers above, missing values throw here.
		if (!date.HasValue || !otherDate.HasValue)
			throw new Exception("Both dates must have values.");

		return date.Value.IsSameCompetency(otherDate.Value);
	}

	/// <summary>
	/// Return the current date.Date month as Month enum.
	/// </summary>
	/// <param name="date"></param>
	/// <returns></returns>
	public static Enums.Month ToMonth(this DateOnly date) =>
		date.Month.GetByValue<Enums.Month>();

	/// <summary>
	/// Return the current date.Date month as Month enum.
	/// </summary>
	/// <param name="date"></param>
	/// <returns></returns>
	public static Enums.Month ToMonth(this DateOnly? date)
	{
		if (!date.HasValue)
			throw new Exception("Date must have a value.");

		return date.Value.ToMonth();
	}

	/// <summary>
	/// Parses with the given culture, pt-BR by default, so "13/01/2024" is valid there but not in
	/// en-US.
	/// </summary>
	public static bool IsValidDateTime(string dateTime, Enums.CultureName aCultureName = Enums.CultureName.pt_BR)
	{
		return DateOnly.TryParse(dateTime, aCultureName.ToCultureInfo(), DateTimeStyles.None, out var _);
	}

	/// <summary>
	/// Convert a string that contains a date in pt-BR format (dd/MM/yyyy) to DateTime. In Head, just use string.ToDateTime_ptBR().
	/// </summary>
	/// <param name="dateTime"></param>
	/// <returns></returns>
	/// <exception cref="FormatException"></exception>
	public static DateTime ToDateTime_ptBR(string dateTime) => ToDateTime(dateTime, Enums.CultureName.pt_BR);

	/// <summary>
	/// Convert a string that contains a date in en-US format (MM/dd/yyyy) to DateTime. In Head, just use string.ToDateTime_enUS().
	/// </summary>
	/// <param name="dateTime"></param>
	/// <returns></returns>
	/// <exception cref="FormatException"></exception>
	public static DateTime ToDateTime_enUS(string dateTime) => ToDateTime(dateTime, Enums.CultureName.en_US);

	/// <summary>
	/// Convert a string that contains a date in pt-BR format (dd/MM/yyyy) or in en-US format (MM/dd/yyyy) to DateTime. In Head, just use string.ToDateTime().
	/// </summary>
	/// <param name="dateTime"></param>
	/// <returns></returns>
	/// <exception cref="FormatException"></exception>
	public static DateTime ToDateTime(string dateTime, Enums.CultureName aCultureName = Enums.CultureName.pt_BR) =>
		Convert.ToDateTime(dateTime, aCultureName.ToCultureInfo());
}
