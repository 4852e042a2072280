/*
 * Handler signature for a new proxy call session, carrying a message handle, auth and addressing
 * strings, the message IP and port, and Credit.
 */
using System.Runtime.InteropServices;

namespace RalsaRex
{
	/// <summary>
	/// ResultStr is passed by ref, so a handler can assign a string that is marshaled back as a
	/// BSTR to the caller.
	/// </summary>
	[ComVisible(false)]
	public delegate void _DGTSIPAPIEvents_OnProxyNewCallSessionEventHandler([MarshalAs(UnmanagedType.BStr)] ref string ResultStr, int ProxyID, int SessionID, int MsgHandle, [MarshalAs(UnmanagedType.BStr)] string AuthID, [MarshalAs(UnmanagedType.BStr)] string FromID, [MarshalAs(UnmanagedType.BStr)] string ToID, [MarshalAs(UnmanagedType.BStr)] string RequestURI, [MarshalAs(UnmanagedType.BStr)] string RequestVia, [MarshalAs(UnmanagedType.BStr)] string MsgIPAddr, int MsgIPPort, int Credit);
}
