/*
 * Generic event arguments carrying one read-only payload set at construction.
 */
using System;

namespace SybeLix
{
	public class CResChangedEventArgs<T> : EventArgs
	{
		private readonly T _Data;
		public CResChangedEventArgs(T Data)
		{
			_Data = Data;
		}
		public T Data { get { return _Data; } }
	}
}
