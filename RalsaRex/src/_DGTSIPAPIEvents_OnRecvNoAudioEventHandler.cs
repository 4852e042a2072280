/*
 * No-audio callback for a channel, whose second int is named Reserved.
 */
using System.Runtime.InteropServices;

namespace RalsaRex
{
	[ComVisible(false)]
	public delegate void _DGTSIPAPIEvents_OnRecvNoAudioEventHandler(int ChanID, int Reserved);
}
