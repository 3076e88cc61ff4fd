/*
 * Callbacks that EventItem calls on a touch-up over its toggle, delete image or label.
 */
namespace VeldaNia
{
	public interface OnEventItemClickListener
	{
		void OnEventItemCompleteStateClick(EventItem eventItem);

		void OnEventItemDeleteClick(EventItem eventItem);

		void OnEventItemClick(EventItem eventItem);
	}
}
