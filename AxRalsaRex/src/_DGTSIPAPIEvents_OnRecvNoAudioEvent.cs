/*
 * Pairs a channel number with an int named reserved for a no-audio notification. The constructor
 * stores both, and nothing in this class reads or interprets reserved.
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
	public class _DGTSIPAPIEvents_OnRecvNoAudioEvent
	{
		public int chanID;
		public int reserved;
		public _DGTSIPAPIEvents_OnRecvNoAudioEvent(int chanID, int reserved)
		{
			this.chanID = chanID;
			this.reserved = reserved;
		}
	}
}
