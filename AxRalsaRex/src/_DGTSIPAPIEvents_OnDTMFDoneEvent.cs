/*
 * Holds the outcome of a DTMF-done notification: channel number, done-reason code and the dTMFStr
 * string. The constructor writes each once into a public field, with no validation or trimming.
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
	public class _DGTSIPAPIEvents_OnDTMFDoneEvent
	{
		public int chanID;
		public int doneReason;
		public string dTMFStr;
		public _DGTSIPAPIEvents_OnDTMFDoneEvent(int chanID, int doneReason, string dTMFStr)
		{
			this.chanID = chanID;
			this.doneReason = doneReason;
			this.dTMFStr = dTMFStr;
		}
	}
}
