/*
 * Holds a registration status report: sIPAccID, an int status and regUnixTime. The time stays a
 * raw int, unlike the DateTime fields of the proxy holders, so readers must convert it themselves.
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
	public class _DGTSIPAPIEvents_OnRecvRegStatusEvent
	{
		public int sIPAccID;
		public int status;
		public int regUnixTime;
		public _DGTSIPAPIEvents_OnRecvRegStatusEvent(int sIPAccID, int status, int regUnixTime)
		{
			this.sIPAccID = sIPAccID;
			this.status = status;
			this.regUnixTime = regUnixTime;
		}
	}
}
