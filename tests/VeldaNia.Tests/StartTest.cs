/*
 * Stores one event for today, starts the program with no taps, and checks the opening screen.
 */
using Xunit;

namespace VeldaNia.Tests
{
	public class StartTest : AppTest
	{
		[Fact]
		public void TheMainScreenShowsThisMonthAndTodaysEvents()
		{
			Store(DateTime.Today, "Dentist");

			string screen = Run().Last();

			Assert.Equal(new[] { Title(DateTime.Today) }, Texts(screen, "Label_year_month"));
			List<Cell> cells = MonthCells(DateTime.Today);
			// The expected grid is this month's plain one, with today's cell flagged for one
			// event.
			cells[CellIndex(DateTime.Today)] = cells[CellIndex(DateTime.Today)] with { Flag = "event_num_1.png" };
			Assert.Equal(cells, Cells(screen));
			Assert.Equal(new[] { DayTitle(DateTime.Today) }, Texts(screen, "Label_date_day"));
			Assert.Equal(new[] { "Dentist" }, Texts(screen, "Label_event"));
		}
	}
}
