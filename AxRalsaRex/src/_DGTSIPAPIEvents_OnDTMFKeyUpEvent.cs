/*
 * Mirrors the key-down holder for key-up, with the same channel number, short keyValue and int
 * clockTicks fields, all stored unchanged. Nothing here pairs a key-up with its key-down.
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
	public class _DGTSIPAPIEvents_OnDTMFKeyUpEvent
	{
		public int chanID;
		public short keyValue;
		public int clockTicks;
		public _DGTSIPAPIEvents_OnDTMFKeyUpEvent(int chanID, short keyValue, int clockTicks)
		{
			this.chanID = chanID;
			this.keyValue = keyValue;
			this.clockTicks = clockTicks;
		}
	}
}
