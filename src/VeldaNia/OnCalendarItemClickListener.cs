/*
 * Callback contract for reacting to a tap on a calendar item.
 */
namespace VeldaNia
{
	public interface OnCalendarItemClickListener
	{
		void OnCalendarItemClick(CalendarItem calItem);
	}
}
