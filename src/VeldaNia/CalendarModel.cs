/*
 * Plain holder pairing a calendar date and time with an integer event count.
 */
using System;

namespace VeldaNia
{
	public class CalendarModel
	{
		private DateTime currDateTime;

		public DateTime CurrDateTime
		{
			get
			{
				return currDateTime;
			}

			set
			{
				currDateTime = value;
			}
		}

		private int eventNum;

		public int EventNum
		{
			get
			{
				return eventNum;
			}

			set
			{
				eventNum = value;
			}
		}
	}
}
