/*
 * Event record stored through DataBaseDao: a long identifier, a creation stamp kept as a long,
 * text, a completion flag and a soft-delete flag. CalendarUtil turns CreateDate into a DateTime
 * for grouping by day. DataBaseDao list queries skip records with the delete flag set.
 */
namespace VeldaNia
{
	public class EventModel
	{
		private long id;

		public long Id
		{
			get
			{
				return id;
			}

			set
			{
				id = value;
			}
		}

		private long createDate;

		public long CreateDate
		{
			get
			{
				return createDate;
			}

			set
			{
				createDate = value;
			}
		}

		private string content;

		public string Content
		{
			get
			{
				return content;
			}

			set
			{
				content = value;
			}
		}

		private bool isCompleted;

		public bool IsCompleted
		{
			get
			{
				return isCompleted;
			}

			set
			{
				isCompleted = value;
			}
		}

		private bool isDeleteMarked;

		public bool IsDeleteMarked
		{
			get
			{
				return isDeleteMarked;
			}

			set
			{
				isDeleteMarked = value;
			}
		}

		public EventModel()
		{
			IsDeleteMarked = false;
		}
	}
}
