/*
 * Pairs a channel number with an int result for a human-voice detection outcome. The constructor
 * stores both as given and does not map result to any named value.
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
	public class _DGTSIPAPIEvents_OnDetectHumanVoiceDoneEvent
	{
		public int chanID;
		public int result;
		public _DGTSIPAPIEvents_OnDetectHumanVoiceDoneEvent(int chanID, int result)
		{
			this.chanID = chanID;
			this.result = result;
		}
	}
}
