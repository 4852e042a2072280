/*
 * Handler signature for a proxy subscription callback, passing addressing strings, CallID and the
 * source IP and port.
 */
using System.Runtime.InteropServices;

namespace RalsaRex
{
	/// <summary>
	/// ComVisible(false) hides the delegate from COM, and the strings are BSTR-marshaled.
	/// </summary>
	[ComVisible(false)]
	public delegate void _DGTSIPAPIEvents_OnProxyUserSubscribedEventHandler(int ProxyID, [MarshalAs(UnmanagedType.BStr)] string FromID, [MarshalAs(UnmanagedType.BStr)] string ToID, [MarshalAs(UnmanagedType.BStr)] string URI, [MarshalAs(UnmanagedType.BStr)] string ViaAddr, [MarshalAs(UnmanagedType.BStr)] string CallID, [MarshalAs(UnmanagedType.BStr)] string SrcIP, int SrcPort);
}
