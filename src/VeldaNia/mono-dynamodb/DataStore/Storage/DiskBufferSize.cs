/*
 * Buffer size choices that double from 1024*8 up to 1024*128, with Default set to 8.
 */
namespace MonoDS.Storage
{
	public enum DiskBufferSize
	{
		Default  = 8,
		Small    = 1024 * 8,
		Medium   = 1024 * 16,
		Large    = 1024 * 32,
		Larger   = 1024 * 64,
		Maximum  = 1024 * 128,
	}
}
