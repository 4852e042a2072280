/*
 * Keeps a conference record-done result: confID, a done-reason code and a string. The values land
 * in public fields exactly as passed, and the class neither validates them nor derives anything
 * from them.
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
	public class _DGTSIPAPIEvents_OnConfAudioRecordDoneEvent
	{
		public int confID;
		public int doneReason;
		public string dTMFStr;
		public _DGTSIPAPIEvents_OnConfAudioRecordDoneEvent(int confID, int doneReason, string dTMFStr)
		{
			this.confID = confID;
			this.doneReason = doneReason;
			this.dTMFStr = dTMFStr;
		}
	}
}
