/*
 * Languages the UI offers, each with a fixed integer value.
 */
namespace VeldaNia
{
	public enum UILanguage
	{
		English = 0,
		Chinese_tradition = 1,
		Japanese = 2,
	}
}
