/*
 * Runs the built program one or more times per test, feeding tap and text lines on its standard
 * input, and checks the screens it prints and what DataBaseDao has kept. A second Run starts a new
 * process on the same folder, so anything it shows was stored.
 */
using Xunit;

namespace VeldaNia.Tests
{
	// Each job of the screens, done as the user does it: taps and typing on the program's input.
	public class JobTests : AppTest
	{
		private static readonly DateTime Today = DateTime.Today;

		[Fact]
		public void NextAndPreviousMonthShowThatMonth()
		{
			// From month m, 13 - m taps reach January of next year (in October, three taps); one
			// Button_prev then returns to December.
			var next = Enumerable.Repeat("Button_next", 13 - Today.Month);
			DateTime january = new DateTime(Today.Year + 1, 1, 1);
			DateTime december = new DateTime(Today.Year, 12, 1);

			string[] screens = Run(next.Append("Button_prev").ToArray());

			string januaryScreen = screens.Last(screen => Texts(screen, "Label_year_month")[0] == Title(january));
			Assert.Equal(MonthCells(january), Cells(januaryScreen));
			Assert.Equal(new[] { Title(december) }, Texts(screens.Last(), "Label_year_month"));
			Assert.Equal(MonthCells(december), Cells(screens.Last()));
		}

		[Fact]
		public void ChoosingADayListsItsEventsNewestFirst()
		{
			DateTime first = new DateTime(Today.Year, Today.Month, 1);
			DateTime second = first.AddDays(1);
			Store(second, "older");
			Store(second, "newer");

			// "Button_calendar_item N" taps the N-th cell, counted from 0, so CellIndex picks the
			// day; tapping the 1st first shows that moving to another day restores the 1st's plain
			// look.
			string screen = Run("Button_calendar_item " + CellIndex(first), "Button_calendar_item " + CellIndex(second)).Last();

			Assert.Equal(new[] { DayTitle(second) }, Texts(screen, "Label_date_day"));
			Assert.Equal(new[] { "newer", "older" }, Texts(screen, "Label_event"));
			List<Cell> cells = Cells(screen);
			Assert.Equal(new Cell(second.Day.ToString(), "veldania_item_press_bg.png", "event_num_2.png"), cells[CellIndex(second)]);
			Assert.Equal(MonthCells(first)[CellIndex(first)], cells[CellIndex(first)]);
		}

		[Fact]
		public void AnAddedEventIsListedFlaggedAndKept()
		{
			// Each tap on EditableText_content is followed by the line typed into it.
			string[] screens = Run("Button_add", "EditableText_content", "Buy milk", "Button_save",
				"Button_add", "EditableText_content", "Call mom", "Button_save");

			Assert.Contains(screens, screen => Texts(screen, "Label_sub_title").SequenceEqual(new[] { DayTitle(Today) + "," + Today.Year }));
			string afterOne = screens.First(screen => Texts(screen, "Label_event").Count == 1);
			Assert.Equal(new[] { "Buy milk" }, Texts(afterOne, "Label_event"));
			Assert.Equal("event_num_1.png", Cells(afterOne)[CellIndex(Today)].Flag);
			Assert.Equal(new[] { "Call mom", "Buy milk" }, Texts(screens.Last(), "Label_event"));
			Assert.Equal("event_num_2.png", Cells(screens.Last())[CellIndex(Today)].Flag);
			// A new run with no input shows both events again, so they were kept in the folder.
			Assert.Equal(new[] { "Call mom", "Buy milk" }, Texts(Run().Last(), "Label_event"));
		}

		[Fact]
		public void SavingNothingShowsAToastForTwoSecondsAndStoresNothing()
		{
			// Waits until the toast is printed, then 2.5 s more, so the last screen comes after
			// the toast's two seconds.
			string[] screens = RunWaiting("Label_toast_text", "Button_add", "Button_save");

			Assert.Contains(screens, screen => Texts(screen, "Label_toast_text").SequenceEqual(new[] { "Content can not empty." }));
			Assert.Empty(Shown(screens.Last(), "Label_toast_text"));
			// The editing screen is still up, since Button_save is shown.
			Assert.Single(Shown(screens.Last(), "Button_save"));
			Assert.Empty(DataBaseDao.GetInstance().AllEvents());
		}

		[Fact]
		public void AnEditedEventShowsAndKeepsItsNewText()
		{
			Store(Today, "Call mom");

			// Tapping the event opens it for editing with its current text filled in.
			string[] screens = Run("Label_event", "EditableText_content", "Call dad", "Button_save");

			Assert.Contains(screens, screen => Texts(screen, "EditableText_content").SequenceEqual(new[] { "Call mom" }));
			Assert.Equal(new[] { "Call dad" }, Texts(screens.Last(), "Label_event"));
			Assert.Equal(new[] { "Call dad" }, Texts(Run().Last(), "Label_event"));
		}

		[Fact]
		public void TickingAnEventOffTogglesAndStoresIt()
		{
			long id = Store(Today, "Call mom");

			// Each Run is its own process, so the second tap proves the ticked state was stored,
			// and then undoes it.
			Assert.Equal(new[] { "veldania_btn_checked.png" }, Shown(Run("ImageBox_btn_complete").Last(), "ImageBox_btn_complete"));
			Assert.True(DataBaseDao.GetInstance().GetEventById(id).IsCompleted);
			Assert.Equal(new[] { "veldania_btn_checked_off.png" }, Shown(Run("ImageBox_btn_complete").Last(), "ImageBox_btn_complete"));
			Assert.False(DataBaseDao.GetInstance().GetEventById(id).IsCompleted);
		}

		[Fact]
		public void ADeletedEventLeavesTheListAndLowersTheFlag()
		{
			Store(Today, "older");
			long newer = Store(Today, "newer");

			// Only the first visible delete box is tapped; it belongs to the newest event, because
			// the list runs newest first.
			string screen = Run("ImageBox_btn_delete").Last();

			Assert.Equal(new[] { "older" }, Texts(screen, "Label_event"));
			Assert.Equal("event_num_1.png", Cells(screen)[CellIndex(Today)].Flag);
			// Deleting marks the event rather than removing it from the store.
			Assert.True(DataBaseDao.GetInstance().GetEventById(newer).IsDeleteMarked);
			string[] screens = Run("ImageBox_btn_delete");
			// The second run first shows the remaining event, then deletes it, leaving no flag.
			Assert.Equal(new[] { "older" }, Texts(screens.First(), "Label_event"));
			Assert.Empty(Texts(screens.Last(), "Label_event"));
			Assert.Null(Cells(screens.Last())[CellIndex(Today)].Flag);
		}

		[Fact]
		public void GoingBackStoresAndChangesNothing()
		{
			Store(Today, "Call mom");

			string screen = Run("Label_event", "EditableText_content", "Call dad", "Button_back").Last();

			// Button_add on screen means the main screen is back.
			Assert.Single(Shown(screen, "Button_add"));
			Assert.Equal(new[] { "Call mom" }, Texts(screen, "Label_event"));
			Assert.Equal(new[] { "Call mom" }, DataBaseDao.GetInstance().AllEvents().Select(model => model.Content));
		}
	}
}
