/*
 * Tests the date extensions for DateTime, DateOnly and their nullable forms: month and day bounds,
 * range checks, month lists, competency, culture parsing, timestamps, truncation, birthdays and
 * readable spans. A module initializer first moves the process to a non-UTC zone, so that
 * conversions between local time and UTC have a real offset to get wrong.
 */
using System.Globalization;
using VelneRa.Common.Library.Extensions;
using static VelneRa.Common.Library.Enumerators.Enums;

namespace VelneRa.Common.Library.Tests;

/// <summary>
/// The tests run in a time zone other than UTC, so that a local time's offset shows on any machine.
/// </summary>
internal static class LocalTimeZone
{
	/// <summary>
	/// Runs once when the test assembly loads, before any test.
	/// </summary>
	[System.Runtime.CompilerServices.ModuleInitializer]
	internal static void Set()
	{
		Environment.SetEnvironmentVariable("TZ", "America/Sao_Paulo");
		// Drops the cached local zone so that TimeZoneInfo.Local is read again with the new TZ
		// value.
		TimeZoneInfo.ClearCachedData();
	}
}

public class DatesTests
{
	[Fact]
	public void Month_And_Day_Bounds_With_Their_Nullable_Forms()
	{
		DateTime lDate = new(2024, 2, 10, 13, 45, 12);
		Assert.Equal(new DateTime(2024, 2, 1), lDate.BeginOfMonth());
		// 2024 is a leap year, and the month ends on its last whole second, not at midnight.
		Assert.Equal(new DateTime(2024, 2, 29, 23, 59, 59), lDate.EndOfMonth());
		Assert.Equal(new DateTime(2024, 2, 10), lDate.BeginOfDay());
		Assert.Equal(new DateTime(2024, 2, 10, 23, 59, 59), lDate.EndOfDay());
		Assert.Null(((DateTime?)null).BeginOfMonth());
		Assert.Null(((DateTime?)null).EndOfDay());
		Assert.Equal(new DateTime(2024, 2, 29, 23, 59, 59), ((DateTime?)lDate).EndOfMonth());

		DateOnly lDay = new(2024, 2, 10);
		Assert.Equal(new DateOnly(2024, 2, 1), lDay.BeginOfMonth());
		Assert.Equal(new DateOnly(2024, 2, 29), lDay.EndOfMonth());
		// A DateOnly has no time part, so its end of day is the same date.
		Assert.Equal(lDay, lDay.EndOfDay());
		Assert.Null(((DateOnly?)null).EndOfMonth());
	}

	[Fact]
	public void Between_Excludes_The_Bounds_And_Within_Includes_Them()
	{
		DateTime lStart = new(2024, 1, 1, 8, 0, 0), lEnd = new(2024, 1, 3, 8, 0, 0);
		// IsBetween is strict, so a moment equal to a bound is outside and IsWithin is inclusive.
		Assert.False(lStart.IsBetween(lStart, lEnd));
		Assert.True(lStart.IsWithin(lStart, lEnd));
		Assert.True(lStart.AddHours(1).IsBetween(lStart, lEnd));
		// The Date forms compare calendar dates only: 09:00 on the start date is not strictly
		// after that date, while 07:00 on it is still within the range.
		Assert.False(lStart.AddHours(1).IsDateBetween(lStart, lEnd));
		Assert.True(lStart.AddHours(-1).IsDateWithin(lStart, lEnd));
		Assert.False(lStart.AddDays(-1).IsDateWithin(lStart, lEnd));

		DateOnly lFrom = new(2024, 1, 1), lTo = new(2024, 1, 3);
		Assert.False(lFrom.IsBetween(lFrom, lTo));
		Assert.True(lFrom.IsWithin(lFrom, lTo));
	}

	[Fact]
	public void Dates_And_Months_Between_Keep_Sort_With_Reversed_Bounds()
	{
		DateTime lFrom = new(2023, 11, 1), lTo = new DateTime(2024, 1, 31).EndOfDay();
		DateTime[] lDates = [new(2023, 11, 1), new(2023, 12, 1), new(2024, 1, 1)];
		Assert.Equal(lDates, lFrom.GetDatesBetween(lTo));
		// Reversed bounds give the same ascending list.
		Assert.Equal(lDates, lTo.GetDatesBetween(lFrom));
		// With true, the dates come ordered by month number, January first, as the expected order
		// shows.
		Assert.Equal([lDates[2], lDates[0], lDates[1]], lFrom.GetDatesBetween(lTo, true));
		Assert.Equal([lDates[2], lDates[0], lDates[1]], lTo.GetDatesBetween(lFrom, true));
		Assert.Equal([Month.November, Month.December, Month.January], lFrom.GetMonthsBetween(lTo));

		DateOnly lDayFrom = new(2023, 11, 1), lDayTo = new(2024, 1, 31);
		DateOnly[] lDays = [new(2023, 11, 1), new(2023, 12, 1), new(2024, 1, 1)];
		Assert.Equal(lDays, lDayTo.GetDatesBetween(lDayFrom));
		Assert.Equal([lDays[2], lDays[0], lDays[1]], lDayTo.GetDatesBetween(lDayFrom, true));
		Assert.Equal([Month.January, Month.November, Month.December], lDayTo.GetMonthsBetween(lDayFrom, true));

		// Each month yields its first day, even though the range starts on the 10th.
		Assert.Equal([new(2024, 1, 1), new(2024, 2, 1), new DateTime(2024, 3, 1)], new DateTime(2024, 1, 10).GetDatesBetween(new DateTime(2024, 3, 20)));
		Assert.Equal([Month.January, Month.February, Month.March], new DateTime(2024, 1, 1).GetMonthsBetween(new DateTime(2024, 3, 31)));
		Assert.Equal([Month.January, Month.February, Month.March], new DateOnly(2024, 1, 10).GetMonthsBetween(new DateOnly(2024, 3, 20)));

		Assert.Equal(Enumerable.Range(1, 29), DateTimeExtensions.GetDaysInMonth(2024, Month.February));
	}

	[Fact]
	public void Competency_Month_And_Culture_Parsing()
	{
		Assert.True(new DateTime(2024, 3, 1).IsSameCompetency(new DateTime(2024, 3, 31)));
		Assert.False(new DateTime(2024, 3, 1).IsSameCompetency(new DateTime(2023, 3, 1)));
		// Assert.Throws matches the exact type, so a null date must throw a plain Exception.
		Assert.Throws<Exception>(() => ((DateTime?)null).IsSameCompetency(DateTime.Today));
		Assert.True(((DateOnly?)new DateOnly(2024, 3, 1)).IsSameCompetency(new DateOnly(2024, 3, 9)));
		Assert.Equal(Month.March, new DateTime(2024, 3, 5).ToMonth());
		Assert.Equal(Month.March, new DateOnly(2024, 3, 5).ToMonth());

		// Without a culture, day-first text is accepted; en_US reads 13 as a month and refuses it.
		Assert.True(DateTimeExtensions.IsValidDateTime("13/01/2024"));
		Assert.False(DateTimeExtensions.IsValidDateTime("13/01/2024", CultureName.en_US));
		Assert.True(DateOnlyExtensions.IsValidDateTime("13/01/2024"));
		Assert.False(DateOnlyExtensions.IsValidDateTime("13/01/2024", CultureName.en_US));
		Assert.Equal(new DateTime(2024, 1, 13), DateTimeExtensions.ToDateTime_ptBR("13/01/2024"));
		Assert.Equal(new DateTime(2024, 1, 12), DateTimeExtensions.ToDateTime_enUS("01/12/2024"));
		Assert.Throws<FormatException>(() => DateTimeExtensions.ToDateTime_enUS("13/01/2024"));
		Assert.Equal(new DateTime(2024, 1, 13), "13/01/2024".ToDateTime_ptBR());
		Assert.False("13/01/2024".IsValidDateTime(CultureName.en_US));
		Assert.Equal(CultureInfo.GetCultureInfo("pt-BR"), CultureName.pt_BR.ToCultureInfo());
	}

	[Fact]
	public void Timestamps_Truncate_Birthday_And_Readable_TimeSpan()
	{
		DateTime lMoment = DateTime.UnixEpoch.AddSeconds(90).AddMilliseconds(250);
		Assert.Equal(90, lMoment.ToTimestampSeconds());
		Assert.Equal(90250, lMoment.ToTimestampMiliseconds());
		// The local form of the same moment must give the same timestamp, which the non-UTC zone
		// tests.
		Assert.Equal(90, lMoment.ToLocalTime().ToTimestampSeconds());
		Assert.Equal(90250, lMoment.ToLocalTime().ToTimestampMiliseconds());

		DateTime lTime = new(2024, 5, 6, 12, 34, 56, 789);
		// Truncating to one second drops the 789 milliseconds.
		Assert.Equal(new DateTime(2024, 5, 6, 12, 34, 56), lTime.Truncate(TimeSpan.FromSeconds(1)));
		Assert.Equal(lTime, lTime.Truncate(TimeSpan.Zero));
		Assert.Equal(DateTime.MinValue, DateTime.MinValue.Truncate(TimeSpan.FromHours(1)));

		Assert.True(DateTime.Today.AddYears(-30).IsBirthday());
		Assert.False(DateTime.Today.AddDays(1).AddYears(-30).IsBirthday());
		Assert.False(((DateOnly?)null).IsBirthday());

		Assert.Equal("2h 30m", new TimeSpan(2, 30, 0).ToReadableFormat());
		// Hours past a day stay as hours instead of becoming days.
		Assert.Equal("26h 5m", new TimeSpan(26, 5, 0).ToReadableFormat());
	}
}
