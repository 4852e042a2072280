/*
 * Pairs a channel number with an int errCode. The constructor stores both unchanged and neither
 * raises nor translates the error, leaving that to whoever reads the fields.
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
	public class _DGTSIPAPIEvents_OnRecvErrorEvent
	{
		public int chanID;
		public int errCode;
		public _DGTSIPAPIEvents_OnRecvErrorEvent(int chanID, int errCode)
		{
			this.chanID = chanID;
			this.errCode = errCode;
		}
	}
}
