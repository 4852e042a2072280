/*
 * Holds just the channel number of a ringing notification. The constructor stores it as given in a
 * public field, with no check on sign or range.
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
	public class _DGTSIPAPIEvents_OnCallRingingEvent
	{
		public int chanID;
		public _DGTSIPAPIEvents_OnCallRingingEvent(int chanID)
		{
			this.chanID = chanID;
		}
	}
}
