/*
 * Is a conference audio status record with four ints: confID, resource type, status code and
 * bytesDone. Unlike the per-channel extended status, its fourth value is named bytesDone. The
 * constructor stores all four unchecked.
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
	public class _DGTSIPAPIEvents_OnConfAudioStatusEvent
	{
		public int confID;
		public int resType;
		public int statusCode;
		public int bytesDone;
		public _DGTSIPAPIEvents_OnConfAudioStatusEvent(int confID, int resType, int statusCode, int bytesDone)
		{
			this.confID = confID;
			this.resType = resType;
			this.statusCode = statusCode;
			this.bytesDone = bytesDone;
		}
	}
}
