/*
 * Handler signature for a proxy call-transaction callback, passing session identity, addressing
 * strings, begin and end times, and status and result codes.
 */
using System;
using System.Runtime.InteropServices;

namespace RalsaRex
{
	/// <summary>
	/// ComVisible(false) hides the delegate from COM, and every string, ResultStr included, is
	/// marshaled as a BSTR.
	/// </summary>
	[ComVisible(false)]
	public delegate void _DGTSIPAPIEvents_OnProxyCallTransactionEventHandler(int ProxyID, int SessionID, [MarshalAs(UnmanagedType.BStr)] string FromID, [MarshalAs(UnmanagedType.BStr)] string ToID, [MarshalAs(UnmanagedType.BStr)] string RequestURI, [MarshalAs(UnmanagedType.BStr)] string RequestVia, [MarshalAs(UnmanagedType.BStr)] string RealContactAddr, DateTime BeginTime, DateTime EndTime, int StatusCode, int ResultCode, [MarshalAs(UnmanagedType.BStr)] string ResultStr);
}
