/*
 * Extended registration handler that splits OriginalContactAddr from MappedContactAddr and adds
 * MsgSrcIP and MsgSrcPort to the plain registration fields.
 */
using System;
using System.Runtime.InteropServices;

namespace RalsaRex
{
	/// <summary>
	/// ComVisible(false) hides the delegate from COM; each string is a BSTR, while ExpireSec,
	/// UserAgentNatType and MsgSrcPort stay plain ints.
	/// </summary>
	[ComVisible(false)]
	public delegate void _DGTSIPAPIEvents_OnProxyUserRegisteredExEventHandler(int ProxyID, [MarshalAs(UnmanagedType.BStr)] string UserName, DateTime RegTime, int ExpireSec, [MarshalAs(UnmanagedType.BStr)] string OriginalContactAddr, [MarshalAs(UnmanagedType.BStr)] string MappedContactAddr, [MarshalAs(UnmanagedType.BStr)] string UserAgentName, int UserAgentNatType, [MarshalAs(UnmanagedType.BStr)] string FromID, [MarshalAs(UnmanagedType.BStr)] string ToID, [MarshalAs(UnmanagedType.BStr)] string MsgSrcIP, int MsgSrcPort);
}
