using System;
using System.Linq;

namespace VeldaNia
{
	/// <summary>
	/// Holds one shared instance, made on first GetInstance; the timestamp helpers need it, while
	/// the day-of-week and month-length helpers are static.
	/// </summary>
	public class CalendarUtil
	{
		/// <summary>
		/// DateTime subtraction ignores Kind, so timestamps taken against this local epoch count
		/// from local midnight of 1 Jan 1970 and differ from UTC-based ones by the zone offset.
		/// </summary>
		public static readonly DateTime UnixTimestampLocalZero = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Local);
		public static readonly DateTime UnixTimestampUtcZero = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);


		private const int YEAR = 2000; 
		private const int MONTH = 1; 
		private const int DAY = 1; 
		private static CalendarUtil _instance;

		private CalendarUtil()
		{
		}

		public static CalendarUtil GetInstance ()
		{
			if (null == _instance) {
				_instance = new CalendarUtil ();
			}
			return _instance;
		}

		/// <summary>
		/// Gets the date time for special create date.
		/// </summary>
		/// <returns>The date time for special create date.</returns>
		/// <param name="createDate">Create date in seconds.</param>
		public DateTime GetDateTimeForSpecialCreateDate (long createDate)
		{
			// Seconds to milliseconds: 86400 becomes 86,400,000, which gives 2 Jan 1970 00:00
			// local.
			long lCreateDate = createDate * 1000;
			return ConvertLocalFromTimestamp (lCreateDate);
		}
		
		/// <summary>
		/// Gets the create date for special date time use by insert.
		/// </summary>
		/// <returns>The create date for special date time use by insert in seconds.</returns>
		/// <param name="dt">Local date time.</param>
		public long GetCreateDateForSpecialDateTime (DateTime dt)
		{

			// Integer division drops the sub-second part toward zero: 1,500 ms gives 1, and -1,500
			// ms gives -1.
			return ConvertLocalToTimestamp (dt) / 1000;
		}
		
		/// <summary>
		/// Gets the current time for seconds.
		/// </summary>
		/// <returns>The current time for seconds.</returns>
		public long GetCurrentTimeForSeconds ()
		{
			return ConvertLocalToTimestamp (DateTime.Now) / 1000;
		}

		/// <summary>
		/// Gets the remain days for current month.
		/// </summary>
		/// <returns>The remain days for current month.</returns>
		/// <param name="dt">Datetime object</param>
		public int GetRemainDaysForCurrentMonth (DateTime dt)
		{
			int tmpNowDay = dt.Day;
			int tmpNowMonth = dt.Month;
			int tmpDayCount = 0;
			
			switch (tmpNowMonth)
			{
				case 1:
				case 3:
				case 5:
				case 7:
				case 8:
				case 10: 
				case 12:
					tmpDayCount = 31;
					break;
				case 2:
					// Gregorian leap rule: 1900 gives 28, 2000 gives 29.
					tmpDayCount = ((dt.Year % 4 == 0 && dt.Year % 100 != 0) || (dt.Year % 400 == 0)) ? 29 : 28;
					break;
				default:
					tmpDayCount = 30;
					break;
			}

			// Days left after dt in its month: 30 January gives 1, the last day gives 0.
			return tmpDayCount - tmpNowDay;
		}

		/// <summary>
		/// Gets the first display day date time by month.
		/// </summary>
		/// <returns>The first display day date time by month.</returns>
		/// <param name="dtMonth">Datetime object.</param>
		public DateTime GetFirstDisplayDayDateTimeByMonth (DateTime dtMonth)
		{
			// Steps back to the Sunday on or before dtMonth, where a Sunday-first grid starts; a
			// Wednesday steps back 3 days.
			switch (dtMonth.DayOfWeek)
			{
				case DayOfWeek.Sunday:
					return dtMonth;
				case DayOfWeek.Monday:
					return dtMonth.AddDays(-1);
				case DayOfWeek.Tuesday:
					return dtMonth.AddDays(-2);
				case DayOfWeek.Wednesday:
					return dtMonth.AddDays(-3);
				case DayOfWeek.Thursday:
					return dtMonth.AddDays(-4);
				case DayOfWeek.Friday:
					return dtMonth.AddDays(-5);
				case DayOfWeek.Saturday:
					return dtMonth.AddDays(-6);
			}
			return dtMonth;
		}
		
		/// <summary>
		/// Gets the month detail description by datetime.
		/// </summary>
		/// <returns>The month detail description by datetime.</returns>
		/// <param name="month">Month number from 1 to 12.</param>
		public string GetMonthDetailDescriptionByDateTime (int month)
		{
				UIStringID[] months = {
						UIStringID.ID_MONTH_1,
						UIStringID.ID_MONTH_2,
						UIStringID.ID_MONTH_3,
						UIStringID.ID_MONTH_4,
						UIStringID.ID_MONTH_5,
						UIStringID.ID_MONTH_6,
						UIStringID.ID_MONTH_7,
						UIStringID.ID_MONTH_8,
						UIStringID.ID_MONTH_9,
						UIStringID.ID_MONTH_10,
						UIStringID.ID_MONTH_11,
						UIStringID.ID_MONTH_12
				};

				// A month outside 1 to 12 gives null instead of throwing.
				if(month >0 &&month<= 12) {
						return UIStringTable.Get(months[month -1]);
				}
				return null;
		}

		public static bool Isleap(int year){
			return (year % 4 == 0 && year % 100 != 0) || (year % 400 == 0);
		}
		
		public static int Nummonth(int month, bool isLeap){
			int i;
			if (month == 2 && isLeap){
				i = 29;
			}
			else if(month==2 && !isLeap){
				i = 28;
			}else switch (month){
				case 1:
				case 3:
				case 5:
				case 7:
				case 8:
				case 10:
				case 12:
					i = 31;
					break;
				default:
					i = 30;
					break;
			};
			return i;
		}
		
		/// <summary>
		/// Gives 0 for Sunday up to 6 for Saturday by counting whole days between the date and 1
		/// January of YEAR, which fell on a Saturday.
		/// </summary>
		public static int Weekday(int year,int month,int day){


			
			int year2 = 0, year1 = 0, month1 = 0, month2 = 0;
			if (year >= YEAR){
				year2 = YEAR;
				year1 = year;
				month1 = 1;
				month2 = month-1;
			}else{
				year1 = YEAR;
				year2 = year+1;
				month1 = month;
				month2 = 12;
			}
			bool isLeap = Isleap(year);
			int i = 0;
			for (int a = year2;a < year1;a ++){
				if (Isleap(a)){
					i += 366;
				}else {
					i += 365;
				}
			}
			for (int m = month1;m <= month2;m ++){
				i += Nummonth(m, isLeap);
			}
			// From YEAR on, i is days after 1 Jan; before it, days up to it. 2 Jan 2000 gives i =
			// 1, result 0 (Sunday); 31 Dec 1999 gives i = 1, result 5 (Friday).
			i = (year >= YEAR) ? i + day - 1 : i - day + 1;
			int result;
			if (year >= YEAR){
				result = (i + 6) % 7;
			}else{
				result = 6 - i % 7;
			}
			return result;
		}

		public static void print(int year,int month){
			bool isLeap = Isleap(year);
			int day_sum = Nummonth(month, isLeap);
			int firstWeekday = Weekday (year, month, 1);

			Console.WriteLine("{0}年{1}的日历表如下所示：", year, month);

			Console.WriteLine();

			Console.WriteLine(" 日 一 二 三 四 五 六");

			for (int i = 0; i < firstWeekday; i++)
			{
				Console.Write("   ");
			}

			// Every cell is three characters wide: days 1 to 9 get two spaces of padding, later
			// days one, and a line ends after the Saturday column (6).
			for (int d = 1; d <= 9; d++)
			{
				int week = (firstWeekday + d - 1) % 7;
				if (week == 6)
				{
					Console.WriteLine("  {0}", d);
				}
				else
				{
					Console.Write("  {0}", d);
				}
			}

			for (int i = 10; i <= day_sum; i++)
			{
				int j = (firstWeekday + i - 1) % 7;
				if (j == 6)
				{
					Console.WriteLine(" {0}", i);
				}
				else
				{
					Console.Write(" {0}", i);
				}
			}
			Console.WriteLine("\n");
			Console.WriteLine("按任意键结束");
			Console.ReadLine();
			
		}
		
		public long ConvertLocalToTimestamp (DateTime datetime)
		{
			return (long)(datetime - UnixTimestampLocalZero).TotalMilliseconds;
		}
		
		public long ConvertUtcToTimestamp (DateTime datetime)
		{
			return (long)(datetime - UnixTimestampUtcZero).TotalMilliseconds;
		}
		
		public DateTime ConvertLocalFromTimestamp (long timestamp)
		{
			return UnixTimestampLocalZero.AddMilliseconds(timestamp);
		}
		
		public DateTime ConvertUtcFromTimestamp (long timestamp)
		{
			return UnixTimestampUtcZero.AddMilliseconds(timestamp);
		}
		
		public int GetCalendarIndexByDateTime (DateTime dtMonth, DateTime selectDTTime)
		{
			DateTime firstDisplayDay = GetFirstDisplayDayDateTimeByMonth (new DateTime (dtMonth.Year, dtMonth.Month, 1));
			int index = (selectDTTime.Date - firstDisplayDay).Days;
			// The grid holds 6 weeks of 7 days; dates before or after it give -1. The time of day
			// of selectDTTime is dropped.
			return (index >= 0 && index < 6 * 7) ? index : -1;
		}
	}
}
