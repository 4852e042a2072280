/*
 * Voice activity callback per channel, with VoiceDir, VoiceOn, Level and a Reserved int.
 */
using System.Runtime.InteropServices;

namespace RalsaRex
{
	[ComVisible(false)]
	public delegate void _DGTSIPAPIEvents_OnVoiceActivityDetectedEventHandler(int ChanID, int VoiceDir, int VoiceOn, int Level, int Reserved);
}
