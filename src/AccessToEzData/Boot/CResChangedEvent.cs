/*
 * Three small event hubs, each made of a delegate, an event and a RaiseEvent method. RaiseEvent
 * calls subscribers only when at least one is attached, so raising with no subscribers does
 * nothing. The session token holds one instance of each, for result-change notices,
 * server-connection display requests and generic description-parameter notices.
 */
using EZCommon;
using System;
using System.Windows.Forms;

namespace SybeLix
{
	public class CResChangedEvent
	{
		public delegate void ResChangedDelegate(EventArgs eArgs);
		public event ResChangedDelegate ResChangedEvent;

		public void RaiseEvent(EventArgs eArgs)
		{
			if (ResChangedEvent != null)
			{
				ResChangedEvent(eArgs);
			}
		}

	}

  public class CDisplayConnectToServer_Event
  {
    public delegate void DisplayConnectToServer_Delegate(bool bShow, bool bError);
    public event DisplayConnectToServer_Delegate DisplayConnectToServer_Event;

    public void RaiseEvent(bool bShow, bool bError)
    {
      if (DisplayConnectToServer_Event != null)
      {
        DisplayConnectToServer_Event(bShow, bError);
      }
    }
  }

  public class CGeneralEvent
  {
    public delegate void GeneralEvent_Delegate(string sDesc, string sParam);
    public event GeneralEvent_Delegate GeneralEvent_Event;

    public void RaiseEvent(string sDesc, string sParam)
    {
      if (GeneralEvent_Event != null)
      {
        GeneralEvent_Event(sDesc, sParam);
      }
    }
  }
}
