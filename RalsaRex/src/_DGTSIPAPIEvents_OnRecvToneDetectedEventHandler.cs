/*
 * Tone detection callback that gives the channel and the detected Freq.
 */
using System.Runtime.InteropServices;

namespace RalsaRex
{
	[ComVisible(false)]
	public delegate void _DGTSIPAPIEvents_OnRecvToneDetectedEventHandler(int ChanID, int Freq);
}
