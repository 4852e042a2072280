/*
 * Delivery callback for a text message, giving the channel, MsgCode and the BSTR text.
 */
using System.Runtime.InteropServices;

namespace RalsaRex
{
	[ComVisible(false)]
	public delegate void _DGTSIPAPIEvents_OnRecvMessageTextDeliveredEventHandler(int ChanID, int MsgCode, [MarshalAs(UnmanagedType.BStr)] string MsgTxt);
}
