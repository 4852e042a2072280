/*
 * Message callback with MsgDir, the source and destination IP and port, and the Msg text with its
 * MsgLength.
 */
using System.Runtime.InteropServices;

namespace RalsaRex
{
	[ComVisible(false)]
	public delegate void _DGTSIPAPIEvents_OnSIPMsgEventHandler(int MsgDir, [MarshalAs(UnmanagedType.BStr)] string SrcIP, int SrcPort, [MarshalAs(UnmanagedType.BStr)] string DestIP, int DestPort, [MarshalAs(UnmanagedType.BStr)] string Msg, int MsgLength);
}
