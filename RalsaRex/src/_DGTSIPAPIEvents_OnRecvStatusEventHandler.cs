/*
 * Channel status callback that reports two channel IDs with a single ChanStatus.
 */
using System.Runtime.InteropServices;

namespace RalsaRex
{
	[ComVisible(false)]
	public delegate void _DGTSIPAPIEvents_OnRecvStatusEventHandler(int ChanID1, int ChanID2, int ChanStatus);
}
