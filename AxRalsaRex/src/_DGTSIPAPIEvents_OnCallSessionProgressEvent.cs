/*
 * Holds only the channel number of a session-progress notification. The constructor sets it and
 * leaves it publicly writable, the same single-field shape as the connected, idle and ringing
 * holders.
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
	public class _DGTSIPAPIEvents_OnCallSessionProgressEvent
	{
		public int chanID;
		public _DGTSIPAPIEvents_OnCallSessionProgressEvent(int chanID)
		{
			this.chanID = chanID;
		}
	}
}
