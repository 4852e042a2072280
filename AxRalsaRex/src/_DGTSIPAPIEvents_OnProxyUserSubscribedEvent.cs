/*
 * Carries a subscription seen by a proxy: proxy ID, from and to IDs, the uRI and via strings, a
 * callID, and the source IP and port. All eight values go straight into public fields, and srcPort
 * is a plain int with no range check.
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
	public class _DGTSIPAPIEvents_OnProxyUserSubscribedEvent
	{
		public int proxyID;
		public string fromID;
		public string toID;
		public string uRI;
		public string viaAddr;
		public string callID;
		public string srcIP;
		public int srcPort;
		public _DGTSIPAPIEvents_OnProxyUserSubscribedEvent(int proxyID, string fromID, string toID, string uRI, string viaAddr, string callID, string srcIP, int srcPort)
		{
			this.proxyID = proxyID;
			this.fromID = fromID;
			this.toID = toID;
			this.uRI = uRI;
			this.viaAddr = viaAddr;
			this.callID = callID;
			this.srcIP = srcIP;
			this.srcPort = srcPort;
		}
	}
}
