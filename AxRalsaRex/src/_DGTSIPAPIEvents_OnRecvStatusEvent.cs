/*
 * Carries two channel numbers, chanID1 and chanID2, plus a chanStatus int. The constructor stores
 * them in that order, and nothing enforces that the two channels differ.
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
	public class _DGTSIPAPIEvents_OnRecvStatusEvent
	{
		public int chanID1;
		public int chanID2;
		public int chanStatus;
		public _DGTSIPAPIEvents_OnRecvStatusEvent(int chanID1, int chanID2, int chanStatus)
		{
			this.chanID1 = chanID1;
			this.chanID2 = chanID2;
			this.chanStatus = chanStatus;
		}
	}
}
