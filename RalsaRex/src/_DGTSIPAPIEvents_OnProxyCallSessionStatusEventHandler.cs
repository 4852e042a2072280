/*
 * Handler signature for a proxy call-session status callback, carrying begin and end times, a
 * status code and addressing strings.
 */
using System;
using System.Runtime.InteropServices;

namespace RalsaRex
{
	/// <summary>
	/// ComVisible(false) hides the delegate from COM, and its strings arrive as BSTRs.
	/// </summary>
	[ComVisible(false)]
	public delegate void _DGTSIPAPIEvents_OnProxyCallSessionStatusEventHandler(int ProxyID, int SessionID, DateTime BeginTime, DateTime EndTime, int Status, [MarshalAs(UnmanagedType.BStr)] string FromID, [MarshalAs(UnmanagedType.BStr)] string ToID, [MarshalAs(UnmanagedType.BStr)] string RequestURI, [MarshalAs(UnmanagedType.BStr)] string RequestVia, [MarshalAs(UnmanagedType.BStr)] string RealContactAddr);
}
