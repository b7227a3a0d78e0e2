/*
 * Holds an empty global class and a status wrapper whose integer value exposes bit 2 as a
 * send-copy flag.
 */
using EZCommon;

namespace SybeLix
{
	public class CGlobal
	{
		public CGlobal() { }
	}

	public class CItemOperationStatus
	{
		private int _iItemOperationStatus;
		public int Value { get { return _iItemOperationStatus; } set { _iItemOperationStatus = value; } }
		public bool bSendResCopyToPropertyOwner { get { return (this._iItemOperationStatus & 2) > 0; } }
		public CItemOperationStatus() { }
	}

}
