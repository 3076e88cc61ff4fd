/*
 * Contract for turning an entity of any type into bytes and back.
 */
#region


#endregion

namespace MonoDS.Serialization
{
	public interface ISerializer
	{
		byte[] Serialize<T>(T entity);

		T Deserialize<T>(byte[] bytes);
	}
}
