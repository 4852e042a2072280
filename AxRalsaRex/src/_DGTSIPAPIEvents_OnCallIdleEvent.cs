/*
 * Holds only the channel number of a call-idle notification. The constructor stores it unchanged
 * in a public field that stays writable.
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
	public class _DGTSIPAPIEvents_OnCallIdleEvent
	{
		public int chanID;
		public _DGTSIPAPIEvents_OnCallIdleEvent(int chanID)
		{
			this.chanID = chanID;
		}
	}
}
