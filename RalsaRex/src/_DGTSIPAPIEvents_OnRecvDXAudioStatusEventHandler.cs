/*
 * Audio status callback for a channel, where AudioFile arrives as a BSTR.
 */
using System.Runtime.InteropServices;

namespace RalsaRex
{
	[ComVisible(false)]
	public delegate void _DGTSIPAPIEvents_OnRecvDXAudioStatusEventHandler(int ChanID, int Status, [MarshalAs(UnmanagedType.BStr)] string AudioFile);
}
