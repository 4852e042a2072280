/*
 * Collects a new proxy call session. The parameter list opens with resultStr, followed by proxy,
 * session and message handle ints, an authID, the from, to, request URI and via strings, the
 * message IP and port, and an int credit. All twelve values are stored as given, and resultStr
 * comes first here, whereas the transaction holder puts it last.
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
	public class _DGTSIPAPIEvents_OnProxyNewCallSessionEvent
	{
		public string resultStr;
		public int proxyID;
		public int sessionID;
		public int msgHandle;
		public string authID;
		public string fromID;
		public string toID;
		public string requestURI;
		public string requestVia;
		public string msgIPAddr;
		public int msgIPPort;
		public int credit;
		public _DGTSIPAPIEvents_OnProxyNewCallSessionEvent(string resultStr, int proxyID, int sessionID, int msgHandle, string authID, string fromID, string toID, string requestURI, string requestVia, string msgIPAddr, int msgIPPort, int credit)
		{
			this.resultStr = resultStr;
			this.proxyID = proxyID;
			this.sessionID = sessionID;
			this.msgHandle = msgHandle;
			this.authID = authID;
			this.fromID = fromID;
			this.toID = toID;
			this.requestURI = requestURI;
			this.requestVia = requestVia;
			this.msgIPAddr = msgIPAddr;
			this.msgIPPort = msgIPPort;
			this.credit = credit;
		}
	}
}
