/*
 * Wraps a single channel number for a call-connected notification. The constructor only stores it,
 * and any holder of the instance can change the public field afterwards.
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
	public class _DGTSIPAPIEvents_OnCallConnectedEvent
	{
		public int chanID;
		public _DGTSIPAPIEvents_OnCallConnectedEvent(int chanID)
		{
			this.chanID = chanID;
		}
	}
}
