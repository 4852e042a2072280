/*
 * Captures one SIP message with its routing: a direction int, source IP and port, destination IP
 * and port, the message text and msgLength. The constructor stores msgLength as passed, without
 * deriving it from msg or checking that the two match.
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
	public class _DGTSIPAPIEvents_OnSIPMsgEvent
	{
		public int msgDir;
		public string srcIP;
		public int srcPort;
		public string destIP;
		public int destPort;
		public string msg;
		public int msgLength;
		public _DGTSIPAPIEvents_OnSIPMsgEvent(int msgDir, string srcIP, int srcPort, string destIP, int destPort, string msg, int msgLength)
		{
			this.msgDir = msgDir;
			this.srcIP = srcIP;
			this.srcPort = srcPort;
			this.destIP = destIP;
			this.destPort = destPort;
			this.msg = msg;
			this.msgLength = msgLength;
		}
	}
}
