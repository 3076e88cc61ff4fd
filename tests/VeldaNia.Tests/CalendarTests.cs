/*
 * Checks the calendar two ways: one test runs the program and reads its printed screens, and the
 * others call CalendarUtil and UIStringTable directly and compare them against DateTime and
 * CultureInfo.InvariantCulture.
 */
using System.Globalization;
using Xunit;

namespace VeldaNia.Tests
{
	public class CalendarTests : AppTest
	{
		[Fact]
		public void AnEventFlagsItsOwnDayAndNoOther()
		{
			Store(new DateTime(2026, 1, 21), "Visit Lily");
			// Counts the Button_prev taps from this month back to January 2026; in March 2027 that
			// is 12 + 3 - 1 = 14.
			int monthsBack = (DateTime.Today.Year - 2026) * 12 + DateTime.Today.Month - 1;

			string[] screens = Run(Enumerable.Repeat("Button_prev", monthsBack).Concat(Enumerable.Repeat("Button_next", 11)).ToArray());

			// On the last January 2026 screen, 21 January is cell 24, because the grid starts on
			// Sunday 28 December 2025.
			string january = screens.Last(screen => Texts(screen, "Label_year_month")[0] == "January 2026");
			Assert.Equal("event_num_1.png", Cells(january)[CellIndex(new DateTime(2026, 1, 21))].Flag);
			Assert.Equal(new[] { "December 2026" }, Texts(screens.Last(), "Label_year_month"));
			// The December 2026 grid runs from 29 November to 9 January 2027, so no cell carries
			// the event's flag.
			Assert.All(Cells(screens.Last()), cell => Assert.Null(cell.Flag));
		}

		[Fact]
		public void WeekdayIsRightForEveryDayBeforeAndAfter2000()
		{
			for (DateTime day = new DateTime(1990, 1, 1); day.Year < 2010; day = day.AddDays(1))
			{
				// Weekday must number days as DayOfWeek does, with Sunday as 0.
				Assert.True((int)day.DayOfWeek == CalendarUtil.Weekday(day.Year, day.Month, day.Day), day.ToString("yyyy-MM-dd"));
			}
		}

		[Fact]
		public void GetCalendarIndexByDateTimeFindsTheCellOfADayShown()
		{
			CalendarUtil util = CalendarUtil.GetInstance();
			DateTime month = new DateTime(2026, 12, 10, 15, 30, 0);

			// 1 December 2026 is a Tuesday, so cell 0 is Sunday 29 November, 10 December is cell
			// 11 and 9 January 2027 is cell 41; the time of day is ignored, and days outside those
			// 42 give -1.
			Assert.Equal(0, util.GetCalendarIndexByDateTime(month, new DateTime(2026, 11, 29)));
			Assert.Equal(11, util.GetCalendarIndexByDateTime(month, new DateTime(2026, 12, 10, 8, 0, 0)));
			Assert.Equal(41, util.GetCalendarIndexByDateTime(month, new DateTime(2027, 1, 9, 23, 59, 0)));
			Assert.Equal(-1, util.GetCalendarIndexByDateTime(month, new DateTime(2026, 11, 28, 23, 59, 0)));
			Assert.Equal(-1, util.GetCalendarIndexByDateTime(month, new DateTime(2027, 1, 10)));
		}

		[Fact]
		public void EnglishMonthNamesAreSpeltRight()
		{
			// InvariantCulture's MonthNames has a thirteenth, empty entry, hence Take(12).
			Assert.Equal(CultureInfo.InvariantCulture.DateTimeFormat.MonthNames.Take(12),
				Enumerable.Range(1, 12).Select(CalendarUtil.GetInstance().GetMonthDetailDescriptionByDateTime));
		}

		[Fact]
		public void EachLanguageGivesItsOwnTable()
		{
			try
			{
				// UILanguage is static, so the finally block restores English for the tests that
				// follow.
				UIStringTable.UILanguage = UILanguage.Japanese;
				Assert.Equal("12月", CalendarUtil.GetInstance().GetMonthDetailDescriptionByDateTime(12));
				Assert.Equal("内容を入力してください", UIStringTable.Get(UIStringID.ID_CONTENT_NOT_EMPTY));
				UIStringTable.UILanguage = UILanguage.Chinese_tradition;
				Assert.Equal("保存失敗", UIStringTable.Get(UIStringID.ID_FAILED_TO_SAVE));
				Assert.Equal("內容不能為空", UIStringTable.Get(UIStringID.ID_CONTENT_NOT_EMPTY));
			}
			finally
			{
				UIStringTable.UILanguage = UILanguage.English;
			}
			Assert.Equal("Content can not empty.", UIStringTable.Get(UIStringID.ID_CONTENT_NOT_EMPTY));
		}

		[Fact]
		public void PrintShowsTheMonthAndWaitsForALine()
		{
			TextWriter stdout = Console.Out;
			TextReader stdin = Console.In;
			var output = new StringWriter();
			try
			{
				Console.SetOut(output);
				// print must consume exactly the empty first line, as the next ReadLine then gets
				// "left".
				Console.SetIn(new StringReader("\nleft\n"));
				CalendarUtil.print(2013, 1);
				Assert.Equal("left", Console.In.ReadLine());
			}
			finally
			{
				Console.SetOut(stdout);
				Console.SetIn(stdin);
			}
			string[] lines = output.ToString().Split(Environment.NewLine);
			Assert.Equal("2013年1的日历表如下所示：", lines[0]);
			Assert.Equal(" 日 一 二 三 四 五 六", lines[2]);
			// 1 January 2013 is a Tuesday, and each day takes three characters, so two empty
			// columns come before the 1.
			Assert.Equal("        1  2  3  4  5", lines[3]);
			Assert.Equal("  6  7  8  9 10 11 12", lines[4]);
			Assert.Equal(" 27 28 29 30 31", lines[7]);
		}
	}
}
