/*
 * Reports delivery of a text message on a channel: a channel number, an int msgCode and the msgTxt
 * string. Each is stored as passed into a public field, with no validation.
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
	public class _DGTSIPAPIEvents_OnRecvMessageTextDeliveredEvent
	{
		public int chanID;
		public int msgCode;
		public string msgTxt;
		public _DGTSIPAPIEvents_OnRecvMessageTextDeliveredEvent(int chanID, int msgCode, string msgTxt)
		{
			this.chanID = chanID;
			this.msgCode = msgCode;
			this.msgTxt = msgTxt;
		}
	}
}
