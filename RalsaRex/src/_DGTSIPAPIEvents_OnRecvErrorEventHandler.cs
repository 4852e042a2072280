/*
 * Error callback signature that pairs a channel ID with an error code.
 */
using System.Runtime.InteropServices;

namespace RalsaRex
{
	[ComVisible(false)]
	public delegate void _DGTSIPAPIEvents_OnRecvErrorEventHandler(int ChanID, int ErrCode);
}
