/*
 * Reports voice activity on a channel with five ints: channel number, voiceDir, voiceOn, level and
 * reserved. The constructor stores each unchanged, so voiceOn stays an int rather than a bool and
 * level has no enforced range.
 */
using System.Runtime.InteropServices;
using System.Runtime;
using System.Windows.Forms;
using AxHost = System.Windows.Forms.AxHost;
using ComConversionLoss = System.Runtime.InteropServices.ComConversionLossAttribute;
using StructLayout = System.Runtime.InteropServices.StructLayoutAttribute;
using LayoutKind = System.Runtime.InteropServices.LayoutKind;
namespace AxRalsaRex
{
	public class _DGTSIPAPIEvents_OnVoiceActivityDetectedEvent
	{
		public int chanID;
		public int voiceDir;
		public int voiceOn;
		public int level;
		public int reserved;
		public _DGTSIPAPIEvents_OnVoiceActivityDetectedEvent(int chanID, int voiceDir, int voiceOn, int level, int reserved)
		{
			this.chanID = chanID;
			this.voiceDir = voiceDir;
			this.voiceOn = voiceOn;
			this.level = level;
			this.reserved = reserved;
		}
	}
}
