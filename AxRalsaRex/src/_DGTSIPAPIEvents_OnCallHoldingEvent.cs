/*
 * Pairs a channel number with a holdOnStatus int for a call-holding notification. Both are kept
 * exactly as passed to the constructor, and the status value is not mapped to anything.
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
	public class _DGTSIPAPIEvents_OnCallHoldingEvent
	{
		public int chanID;
		public int holdOnStatus;
		public _DGTSIPAPIEvents_OnCallHoldingEvent(int chanID, int holdOnStatus)
		{
			this.chanID = chanID;
			this.holdOnStatus = holdOnStatus;
		}
	}
}
