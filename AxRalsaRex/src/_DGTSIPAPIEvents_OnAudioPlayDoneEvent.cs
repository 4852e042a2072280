/*
 * Bundles the arguments of one audio-play-done notification into a single object. The constructor
 * copies its three parameters into same-named public fields without checks, so a null string or
 * any int is kept as given.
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
	public class _DGTSIPAPIEvents_OnAudioPlayDoneEvent
	{
		public int chanID;
		public int doneReason;
		public string dTMFStr;
		public _DGTSIPAPIEvents_OnAudioPlayDoneEvent(int chanID, int doneReason, string dTMFStr)
		{
			this.chanID = chanID;
			this.doneReason = doneReason;
			this.dTMFStr = dTMFStr;
		}
	}
}
