/*
 * Groups the client cache and the extras price-list cache for the session.
 */
namespace SybeLix
{
  public class CLocalCache
  {
    public BCLocalCache_Clients Clients;
    public BCLocalCache_ItemExtrasPriceList ItemExtrasPriceList;

  }
}
