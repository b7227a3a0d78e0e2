using EZCommon;
using EZCommon.Cache;

namespace SybeLix
{
	public class bxClientLight
	{
	}

	/// <summary>
	/// The owning program supplies the lookup, keyed by the owning item and the client id.
	/// </summary>
	public abstract class BCLocalCache_Clients
	{
		/// <summary>
		/// Get the client id from the cache
		/// </summary>
		/// <param name="iItemId">--> the item owner of the client</param>
		/// <param name="iClientId"> --> the client Id</param>
		public abstract bxClientLight Get(short iItemId, int iClientId);

		protected BCLocalCache_Clients() { }
	}
}
