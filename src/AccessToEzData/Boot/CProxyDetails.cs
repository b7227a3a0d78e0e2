/*
 * Proxy host, port and credentials; the strings default to empty.
 */
namespace SybeLix
{
  public class CProxyDetails
  {
    public string sProxyAddress = "";
    public int iProxyPort;
    public string sProxyUsrName = "";
    public string sProxyPwd = "";
  }
}
