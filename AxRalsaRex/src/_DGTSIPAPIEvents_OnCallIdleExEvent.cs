/*
 * Is a richer idle record than the channel-only one. Besides the channel number it keeps an int
 * code and a desc string, all assigned straight from the constructor arguments without checks.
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
	public class _DGTSIPAPIEvents_OnCallIdleExEvent
	{
		public int chanID;
		public int code;
		public string desc;
		public _DGTSIPAPIEvents_OnCallIdleExEvent(int chanID, int code, string desc)
		{
			this.chanID = chanID;
			this.code = code;
			this.desc = desc;
		}
	}
}
