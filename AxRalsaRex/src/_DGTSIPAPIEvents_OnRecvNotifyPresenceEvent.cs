/*
 * Holds a presence notification: an int iD followed by subscription state, content type and
 * content info strings. The constructor keeps the content as raw text, parsing neither the type
 * nor the info, and validates nothing.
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
	public class _DGTSIPAPIEvents_OnRecvNotifyPresenceEvent
	{
		public int iD;
		public string subscriptionState;
		public string contentType;
		public string contentInfo;
		public _DGTSIPAPIEvents_OnRecvNotifyPresenceEvent(int iD, string subscriptionState, string contentType, string contentInfo)
		{
			this.iD = iD;
			this.subscriptionState = subscriptionState;
			this.contentType = contentType;
			this.contentInfo = contentInfo;
		}
	}
}
