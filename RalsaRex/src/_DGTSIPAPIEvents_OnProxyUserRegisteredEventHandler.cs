/*
 * Handler signature for a proxy user-registration callback, with registration time, expiry
 * seconds, contact address, user agent and NAT type.
 */
using System;
using System.Runtime.InteropServices;

namespace RalsaRex
{
	/// <summary>
	/// ComVisible(false) hides the delegate from COM, and the string arguments are marshaled as
	/// BSTRs.
	/// </summary>
	[ComVisible(false)]
	public delegate void _DGTSIPAPIEvents_OnProxyUserRegisteredEventHandler(int ProxyID, [MarshalAs(UnmanagedType.BStr)] string UserName, DateTime RegTime, int ExpireSec, [MarshalAs(UnmanagedType.BStr)] string ContactAddr, [MarshalAs(UnmanagedType.BStr)] string UserAgentName, int UserAgentNatType, [MarshalAs(UnmanagedType.BStr)] string FromID, [MarshalAs(UnmanagedType.BStr)] string ToID);
}
