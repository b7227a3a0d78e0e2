using EZCommon;
using EZCommon.Cache;
using EZCommon.Cash_Registrer;
using EZCommon.Reports;

namespace SybeLix
{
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
