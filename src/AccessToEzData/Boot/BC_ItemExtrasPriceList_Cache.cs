using EZCommon;
using EZCommon.Cache;
using EZCommon.Cash_Registrer;
using EZCommon.Reports;

namespace SybeLix
{
	public abstract class BCLocalCache_ItemExtrasPriceList
	{
		
		public abstract bxItemExtrasPriceList Get(short iItemId, int iExtraId);

		protected BCLocalCache_ItemExtrasPriceList() { }
		
	}
}
