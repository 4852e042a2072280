/*
 * Callback signature for an incoming text message on a channel.
 */
using System.Runtime.InteropServices;

namespace RalsaRex
{
	/// <summary>
	/// The From, To, Dest and Via addresses and MsgContent are all marshaled as BSTR strings.
	/// </summary>
	[ComVisible(false)]
	public delegate void _DGTSIPAPIEvents_OnRecvMessageTextEventHandler(int ChanID, [MarshalAs(UnmanagedType.BStr)] string FromAddr, [MarshalAs(UnmanagedType.BStr)] string ToAddr, [MarshalAs(UnmanagedType.BStr)] string DestAddr, [MarshalAs(UnmanagedType.BStr)] string ViaAddr, [MarshalAs(UnmanagedType.BStr)] string MsgContent);
}
