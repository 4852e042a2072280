/*
 * Has the same shape as the play-done holder: a channel number, a done-reason code and a string.
 * The constructor stores them unchanged in public fields, and callers may still overwrite those
 * fields later.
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
	public class _DGTSIPAPIEvents_OnAudioRecordDoneEvent
	{
		public int chanID;
		public int doneReason;
		public string dTMFStr;
		public _DGTSIPAPIEvents_OnAudioRecordDoneEvent(int chanID, int doneReason, string dTMFStr)
		{
			this.chanID = chanID;
			this.doneReason = doneReason;
			this.dTMFStr = dTMFStr;
		}
	}
}
