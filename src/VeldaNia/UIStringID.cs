/*
 * Identifiers for UI strings: twelve month names numbered 0 to 11, then save-result and
 * empty-content messages.
 */
namespace VeldaNia
{
	public enum UIStringID
	{
		ID_MONTH_1 = 0,
		ID_MONTH_2 = 1,
		ID_MONTH_3 = 2,
		ID_MONTH_4 = 3,
		ID_MONTH_5 = 4,
		ID_MONTH_6 = 5,
		ID_MONTH_7 = 6,
		ID_MONTH_8 = 7,
		ID_MONTH_9 = 8,
		ID_MONTH_10 = 9,
		ID_MONTH_11 = 10,
		ID_MONTH_12 = 11,
		ID_SUC_TO_SAVE = 12,
		ID_FAILED_TO_SAVE = 13,
		ID_CONTENT_NOT_EMPTY = 14,
	}
}
