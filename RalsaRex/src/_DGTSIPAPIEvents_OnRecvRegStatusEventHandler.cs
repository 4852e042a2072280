/*
 * Registration status callback for SIPAccID, with the time passed as the int RegUnixTime.
 */
using System.Runtime.InteropServices;

namespace RalsaRex
{
	[ComVisible(false)]
	public delegate void _DGTSIPAPIEvents_OnRecvRegStatusEventHandler(int SIPAccID, int Status, int RegUnixTime);
}
