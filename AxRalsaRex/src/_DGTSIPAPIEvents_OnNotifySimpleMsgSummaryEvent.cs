/*
 * Holds a message-summary notification as three strings, msgWaiting, msgAccount and voiceMsg, with
 * no channel number. Even msgWaiting is kept as text, not parsed into a flag or count.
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
	public class _DGTSIPAPIEvents_OnNotifySimpleMsgSummaryEvent
	{
		public string msgWaiting;
		public string msgAccount;
		public string voiceMsg;
		public _DGTSIPAPIEvents_OnNotifySimpleMsgSummaryEvent(string msgWaiting, string msgAccount, string voiceMsg)
		{
			this.msgWaiting = msgWaiting;
			this.msgAccount = msgAccount;
			this.voiceMsg = voiceMsg;
		}
	}
}
