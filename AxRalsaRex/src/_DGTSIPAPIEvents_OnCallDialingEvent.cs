/*
 * Carries a channel number plus caller and callee strings for a dialing notification. The
 * constructor stores the string references as given; strings are immutable, so later changes
 * elsewhere cannot alter them.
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
	public class _DGTSIPAPIEvents_OnCallDialingEvent
	{
		public int chanID;
		public string caller;
		public string callee;
		public _DGTSIPAPIEvents_OnCallDialingEvent(int chanID, string caller, string callee)
		{
			this.chanID = chanID;
			this.caller = caller;
			this.callee = callee;
		}
	}
}
