/*
 * Timer callback signature that carries only the channel ID.
 */
using System.Runtime.InteropServices;

namespace RalsaRex
{
	[ComVisible(false)]
	public delegate void _DGTSIPAPIEvents_OnRecvTimerEventHandler(int ChanID);
}
