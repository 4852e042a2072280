/*
 * Carries an incoming text message: a channel number; from, to, destination and via address
 * strings; and msgContent. The constructor stores all six unchanged and parses no address, so
 * msgContent reaches readers exactly as the caller passed it.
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
	public class _DGTSIPAPIEvents_OnRecvMessageTextEvent
	{
		public int chanID;
		public string fromAddr;
		public string toAddr;
		public string destAddr;
		public string viaAddr;
		public string msgContent;
		public _DGTSIPAPIEvents_OnRecvMessageTextEvent(int chanID, string fromAddr, string toAddr, string destAddr, string viaAddr, string msgContent)
		{
			this.chanID = chanID;
			this.fromAddr = fromAddr;
			this.toAddr = toAddr;
			this.destAddr = destAddr;
			this.viaAddr = viaAddr;
			this.msgContent = msgContent;
		}
	}
}
