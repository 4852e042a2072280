/*
 * Extends the three-int audio status shape with a fourth int, byteOffset. The constructor assigns
 * all four public fields in parameter order and rejects nothing, so a zero or negative offset
 * passes through unchanged.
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
	public class _DGTSIPAPIEvents_OnAudioStatusExEvent
	{
		public int chanID;
		public int resType;
		public int statusCode;
		public int byteOffset;
		public _DGTSIPAPIEvents_OnAudioStatusExEvent(int chanID, int resType, int statusCode, int byteOffset)
		{
			this.chanID = chanID;
			this.resType = resType;
			this.statusCode = statusCode;
			this.byteOffset = byteOffset;
		}
	}
}
