/*
 * Lazily created single instance that keeps EventModel records in a MonoDS DocumentStore at a
 * fixed path. Each method opens its own DocumentStore in a using block, so the store is disposed
 * before the method returns. Deletion is soft: RemoveEventById sets IsDeleteMarked and updates the
 * record, and the list methods drop marked records. The day filter and the per-day counts build on
 * AllEvents and turn each CreateDate into a DateTime through CalendarUtil.
 */
using System.Collections.Generic;
using System;
using MonoDS;

namespace VeldaNia
{
	public class DataBaseDao
	{
		private const string DB_PATH = "/Documents";

		private static DataBaseDao _instance;

		private DataBaseDao()
		{

		}

		/// <summary>
		/// Creates the instance on the first call and returns that same object on later calls.
		/// </summary>
		public static DataBaseDao GetInstance()
		{
			if (null == _instance) 
			{
				_instance = new DataBaseDao ();
			}

			return _instance;
		}

		public long NewEvent(EventModel eventModel)
		{
			long id = -1;

			using (var session = new DocumentStore(DB_PATH)) 
			{
				session.Store<EventModel>(eventModel);
				// Id is read back from the model after Store returns. If Store throws, the
				// exception propagates and nothing is returned.
				id = eventModel.Id;
			}

			return id;
		}

		/// <summary>
		/// Any exception from opening the store or updating is written to the console and reported
		/// as false.
		/// </summary>
		public bool UpdateEvent(EventModel eventModel)
		{
			try
			{
				using (var session = new DocumentStore(DB_PATH)) 
				{
					session.Update<EventModel>(eventModel);
				}
			}
			catch(Exception e)
			{
				Console.WriteLine("UpdateEvent Exception:" + e);
				return false;
			}

			return true;
		}

		public bool RemoveEventById(EventModel eventModel)
		{
			try
			{
				using (var session = new DocumentStore(DB_PATH)) 
				{
					// The record stays in the store with the flag set, so GetEventList and
					// AllEvents skip it from then on.
					eventModel.IsDeleteMarked = true;
					session.Update<EventModel>(eventModel);
				}
			}
			catch(Exception e)
			{
				Console.WriteLine("RemoveEventById Exception:" + e);
				return false;
			}

			return true;
		}

		public EventModel GetEventById(long id)
		{
			EventModel eventModel = null;

			using (var session = new DocumentStore(DB_PATH)) 
			{
				eventModel = session.Find<EventModel>(id);
			}

			return eventModel;
		}

		/// <summary>
		/// Offset and count apply after marked records are removed. For example, with 5 live
		/// events, offset 3 and count 10, the result is live items 3 and 4. An offset at or past
		/// the live count yields an empty list.
		/// </summary>
		public List<EventModel> GetEventList(int offset, int count)
		{
			List<EventModel> list = new List<EventModel>();

			using (var session = new DocumentStore(DB_PATH)) 
			{
				List<EventModel> origList = new List<EventModel>();
				IEnumerable<EventModel> result = session.All<EventModel>();
				if (null != result) origList.AddRange(result);
				origList.RemoveAll(model => model.IsDeleteMarked);
				if(origList.Count > offset)
				{
					for(int i = offset; i < origList.Count; i++)
					{
						EventModel model = origList[i];
						list.Add(model);
						if(list.Count >= count )
						{
							break;
						}
					}
				}
			}

			return list;
		}

		public List<EventModel> AllEvents()
		{
			List<EventModel> list = new List<EventModel>();

			using (var session = new DocumentStore(DB_PATH)) 
			{
				IEnumerable<EventModel> result = session.All<EventModel>();
				if (null != result) 
				{
					foreach(EventModel model in result)
					{
						if(!model.IsDeleteMarked) list.Add(model);
					}
				}
			}

			return list;
		}

		/// <summary>
		/// Keeps events whose converted CreateDate matches all three of year, month and day, then
		/// reverses them, so they come back opposite to the order of the store's enumeration.
		/// </summary>
		public List<EventModel> GetEventListForSpecialYearMonthDay(int year, int month, int day)
		{
			List<EventModel> list = new List<EventModel>();
			List<EventModel> eventsList = AllEvents();

			if(null != eventsList && eventsList.Count > 0)
			{
				foreach(EventModel eventModel in eventsList)
				{
					long createDate = eventModel.CreateDate;
					DateTime dateTime = CalendarUtil.GetInstance().GetDateTimeForSpecialCreateDate(createDate);
					if(year == dateTime.Year && month == dateTime.Month && day == dateTime.Day)
					{
						list.Add(eventModel);
					}
				}
			}

			list.Reverse();
			return list;
		}

		// get dictionary which the Key is the special CreateDate(year+month+day) and the corresponding value is event num
		public Dictionary<string, int> GetEventNumDicForAll()
		{
			Dictionary<string, int> resultDic = new Dictionary<string, int>();
			List<EventModel> eventsList = AllEvents();

			if(null != eventsList && eventsList.Count > 0)
			{
				foreach(EventModel eventModel in eventsList)
				{
					long createDate = eventModel.CreateDate;
					DateTime dateTime = CalendarUtil.GetInstance().GetDateTimeForSpecialCreateDate(createDate);
					// Parts are not zero padded, so month 3 and day 7 give a key ending in "-3-7",
					// and callers must build keys the same way.
					string keySpecialCreateDate = dateTime.Year.ToString() + "-" + dateTime.Month.ToString() + "-" + dateTime.Day.ToString();
					if(resultDic.ContainsKey(keySpecialCreateDate))
					{
						int value = resultDic[keySpecialCreateDate];
						resultDic[keySpecialCreateDate] = value + 1;
					}
					else
					{
						resultDic.Add(keySpecialCreateDate, 1);
					}
				}
			}

			return resultDic;
		}
	}
}
