/*
 * Records one DTMF key-down: a channel number, keyValue as a short rather than an int, and
 * clockTicks. Because the constructor takes keyValue as a short, a caller holding an int must
 * narrow it first.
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
	public class _DGTSIPAPIEvents_OnDTMFKeyDownEvent
	{
		public int chanID;
		public short keyValue;
		public int clockTicks;
		public _DGTSIPAPIEvents_OnDTMFKeyDownEvent(int chanID, short keyValue, int clockTicks)
		{
			this.chanID = chanID;
			this.keyValue = keyValue;
			this.clockTicks = clockTicks;
		}
	}
}
