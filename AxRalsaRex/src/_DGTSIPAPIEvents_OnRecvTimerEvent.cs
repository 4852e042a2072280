/*
 * Holds only the channel number of a timer notification. The constructor stores it unchanged in a
 * public field that any holder may overwrite later.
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
	public class _DGTSIPAPIEvents_OnRecvTimerEvent
	{
		public int chanID;
		public _DGTSIPAPIEvents_OnRecvTimerEvent(int chanID)
		{
			this.chanID = chanID;
		}
	}
}
