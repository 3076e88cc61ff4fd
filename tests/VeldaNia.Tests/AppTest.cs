using System.Diagnostics;
using System.Globalization;
using System.Text;
using Xunit;

// The program's store is the working folder's, and Console is the process's: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VeldaNia.Tests
{
	public record Cell(string Day, string Picture, string Flag);

	// Each test has a folder of its own, where the program runs as its user starts it, and DataBaseDao keeps its events.
	public abstract class AppTest : IDisposable
	{
		/// <summary>
		/// xUnit builds an instance per test, so each test gets a new, empty folder.
		/// </summary>
		protected readonly string Folder = Directory.CreateTempSubdirectory("veldania").FullName;

		protected AppTest()
		{
			Directory.SetCurrentDirectory(Folder);
		}

		public void Dispose()
		{
			// The folder stops being the working directory before it is deleted.
			Directory.SetCurrentDirectory(Path.GetTempPath());
			Directory.Delete(Folder, true);
		}

		// Starts the program, types the lines, and closes the input (once waitFor is shown, 2.5 s later): the screens it printed.
		protected string[] RunWaiting(string waitFor, params string[] lines)
		{
			var start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "VeldaNia.dll"))
			{
				WorkingDirectory = Folder,
				RedirectStandardInput = true,
				RedirectStandardOutput = true,
			};
			var output = new StringBuilder();
			using Process app = Process.Start(start);
			// The handler runs on another thread, hence the lock; at end of output e.Data is null
			// and adds only '\n'.
			app.OutputDataReceived += (sender, e) => { lock (output) output.Append(e.Data).Append('\n'); };
			app.BeginOutputReadLine();
			foreach (string line in lines)
			{
				app.StandardInput.WriteLine(line);
			}
			app.StandardInput.Flush();
			if (null != waitFor)
			{
				Assert.True(SpinWait.SpinUntil(() => { lock (output) return output.ToString().Contains(waitFor); }, 30000));
				Thread.Sleep(2500);
			}
			app.StandardInput.Close();
			Assert.True(app.WaitForExit(60000));
			// After a timed wait, output events may still be pending; this wait without a timeout
			// lets them finish.
			app.WaitForExit();
			Assert.Equal(0, app.ExitCode);
			// Each screen follows a "---" line; what comes before the first one is dropped.
			return output.ToString().Split("---\n").Skip(1).ToArray();
		}

		protected string[] Run(params string[] lines)
		{
			return RunWaiting(null, lines);
		}

		protected static long Store(DateTime day, string content)
		{
			return DataBaseDao.GetInstance().NewEvent(new EventModel { CreateDate = CalendarUtil.GetInstance().GetCreateDateForSpecialDateTime(day), Content = content });
		}

		// What the screen shows after each widget of that name.
		protected static List<string> Shown(string screen, string name)
		{
			// For the name Label_event, the line Label_event "Call mom" gives "Call mom" with its
			// quotes.
			return screen.Split('\n').Select(line => line.Trim()).Where(line => line.StartsWith(name + " ")).Select(line => line.Substring(name.Length + 1)).ToList();
		}

		protected static List<string> Texts(string screen, string name)
		{
			return Shown(screen, name).Select(text => text.Trim('"')).ToList();
		}

		protected static List<Cell> Cells(string screen)
		{
			var cells = new List<Cell>();
			foreach (string[] words in screen.Split('\n').Select(line => line.Trim().Split(' ')))
			{
				if (words[0] == "Button_calendar_item")
				{
					cells.Add(new Cell(words[1].Trim('"'), words[2], null));
				}
				else if (words[0] == "ImageBox_flag")
				{
					// An ImageBox_flag line belongs to the cell printed just before it.
					cells[^1] = cells[^1] with { Flag = words[1] };
				}
			}
			return cells;
		}

		protected static DateTime FirstCell(DateTime month)
		{
			DateTime first = new DateTime(month.Year, month.Month, 1);
			// The grid starts on the Sunday on or before the 1st: December 2026 begins on a
			// Tuesday, so its grid starts on November 29.
			return first.AddDays(-(int)first.DayOfWeek);
		}

		protected static int CellIndex(DateTime day)
		{
			return (day.Date - FirstCell(day)).Days;
		}

		// The 42 cells of the month's calendar, with no event on them.
		protected static List<Cell> MonthCells(DateTime month)
		{
			// Six weeks from FirstCell; other-month days take their picture even when one is
			// today.
			return Enumerable.Range(0, 42).Select(i => FirstCell(month).AddDays(i)).Select(day => new Cell(day.Day.ToString(),
				day.Month != month.Month ? "veldania_item_other_month_bg.png" : day == DateTime.Today ? "veldania_today_normal_bg.png" : "veldania_item_normal_bg.png", null)).ToList();
		}

		protected static string Title(DateTime month)
		{
			return month.ToString("MMMM yyyy", CultureInfo.InvariantCulture);
		}

		protected static string DayTitle(DateTime day)
		{
			return day.ToString("MMMM d", CultureInfo.InvariantCulture);
		}
	}
}
