/*
 * Captures a transfer notification: a channel number, a destination address and three replace
 * strings (a call ID plus from and to tags). The constructor stores each string reference
 * unchanged, so a replace value the caller leaves out stays exactly as passed.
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
	public class _DGTSIPAPIEvents_OnCallTransferingEvent
	{
		public int chanID;
		public string destAddr;
		public string replaceCallID;
		public string replaceFromTag;
		public string replaceToTag;
		public _DGTSIPAPIEvents_OnCallTransferingEvent(int chanID, string destAddr, string replaceCallID, string replaceFromTag, string replaceToTag)
		{
			this.chanID = chanID;
			this.destAddr = destAddr;
			this.replaceCallID = replaceCallID;
			this.replaceFromTag = replaceFromTag;
			this.replaceToTag = replaceToTag;
		}
	}
}
