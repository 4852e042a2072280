/*
 * Holds a channel number, an int status and an audioFile string. The constructor assigns them as
 * given and does not check that the file path is non-null or that the file exists.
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
	public class _DGTSIPAPIEvents_OnRecvDXAudioStatusEvent
	{
		public int chanID;
		public int status;
		public string audioFile;
		public _DGTSIPAPIEvents_OnRecvDXAudioStatusEvent(int chanID, int status, string audioFile)
		{
			this.chanID = chanID;
			this.status = status;
			this.audioFile = audioFile;
		}
	}
}
