/*
 * Pairs a channel number with freq, an int, for a tone-detected notification. Both are stored as
 * passed, with no unit conversion and no check on the range of freq.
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
	public class _DGTSIPAPIEvents_OnRecvToneDetectedEvent
	{
		public int chanID;
		public int freq;
		public _DGTSIPAPIEvents_OnRecvToneDetectedEvent(int chanID, int freq)
		{
			this.chanID = chanID;
			this.freq = freq;
		}
	}
}
