/*
 * Packs an audio status notification into one object with three ints: channel, resource type and
 * status code. The constructor stores them as passed, and no range is enforced on any of them.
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
	public class _DGTSIPAPIEvents_OnAudioStatusEvent
	{
		public int chanID;
		public int resType;
		public int statusCode;
		public _DGTSIPAPIEvents_OnAudioStatusEvent(int chanID, int resType, int statusCode)
		{
			this.chanID = chanID;
			this.resType = resType;
			this.statusCode = statusCode;
		}
	}
}
