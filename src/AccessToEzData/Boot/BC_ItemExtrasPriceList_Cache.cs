/*
 * Abstract cache contract returning an extras price entry for a given item id and extra id.
 */
using EZCommon;
using EZCommon.Cache;

namespace SybeLix
{
	public class bxItemExtrasPriceList
	{
	}

	public abstract class BCLocalCache_ItemExtrasPriceList
	{
		
		public abstract bxItemExtrasPriceList Get(short iItemId, int iExtraId);

		protected BCLocalCache_ItemExtrasPriceList() { }
		
	}
}
