/*
 * Per-channel RTP packet callback whose seven arguments, BufAddr included, are all plain ints.
 */
using System.Runtime.InteropServices;

namespace RalsaRex
{
	[ComVisible(false)]
	public delegate void _DGTSIPAPIEvents_OnRTPPacketEventHandler(int ChanID, int InPacket, int AudioFmt, int SequenceNum, int TimeStamp, int BufAddr, int BufLen);
}
