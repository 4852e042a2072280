/*
 * Gathers the seven values of a call-offered notification: channel number, caller, callee,
 * destination and via addresses, and an IP address with its port. The constructor assigns each one
 * to the matching public field without parsing or validating, so iPPort gets no range check.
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
	public class _DGTSIPAPIEvents_OnCallOfferedEvent
	{
		public int chanID;
		public string caller;
		public string callee;
		public string destAddr;
		public string viaAddr;
		public string iPAddr;
		public int iPPort;
		public _DGTSIPAPIEvents_OnCallOfferedEvent(int chanID, string caller, string callee, string destAddr, string viaAddr, string iPAddr, int iPPort)
		{
			this.chanID = chanID;
			this.caller = caller;
			this.callee = callee;
			this.destAddr = destAddr;
			this.viaAddr = viaAddr;
			this.iPAddr = iPAddr;
			this.iPPort = iPPort;
		}
	}
}
