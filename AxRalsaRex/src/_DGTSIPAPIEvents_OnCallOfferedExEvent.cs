/*
 * Is an extended form of the call-offered holder with eleven values. It uses called where that
 * holder has callee, names the sender's address fromIP and fromPort, and adds orgSIPTxt plus three
 * reserved strings. The constructor copies every argument into its public field in order and
 * validates none.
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
	public class _DGTSIPAPIEvents_OnCallOfferedExEvent
	{
		public int chanID;
		public string caller;
		public string called;
		public string destAddr;
		public string viaAddr;
		public string fromIP;
		public int fromPort;
		public string orgSIPTxt;
		/// <summary>
		/// The three reserved strings are kept as passed, including null, and nothing in this class
		/// reads them.
		/// </summary>
		public string reserved1;
		public string reserved2;
		public string reserved3;
		public _DGTSIPAPIEvents_OnCallOfferedExEvent(int chanID, string caller, string called, string destAddr, string viaAddr, string fromIP, int fromPort, string orgSIPTxt, string reserved1, string reserved2, string reserved3)
		{
			this.chanID = chanID;
			this.caller = caller;
			this.called = called;
			this.destAddr = destAddr;
			this.viaAddr = viaAddr;
			this.fromIP = fromIP;
			this.fromPort = fromPort;
			this.orgSIPTxt = orgSIPTxt;
			this.reserved1 = reserved1;
			this.reserved2 = reserved2;
			this.reserved3 = reserved3;
		}
	}
}
