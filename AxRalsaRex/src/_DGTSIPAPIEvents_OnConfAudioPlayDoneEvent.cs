/*
 * Is the conference counterpart of the play-done holder. It keys the result by confID instead of a
 * channel number, alongside a done-reason int and a string, all stored by the constructor
 * unchanged.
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
	public class _DGTSIPAPIEvents_OnConfAudioPlayDoneEvent
	{
		public int confID;
		public int doneReason;
		public string dTMFStr;
		public _DGTSIPAPIEvents_OnConfAudioPlayDoneEvent(int confID, int doneReason, string dTMFStr)
		{
			this.confID = confID;
			this.doneReason = doneReason;
			this.dTMFStr = dTMFStr;
		}
	}
}
