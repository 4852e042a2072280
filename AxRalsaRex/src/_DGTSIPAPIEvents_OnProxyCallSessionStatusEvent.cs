/*
 * Bundles a proxy call-session status report: proxy and session IDs, begin and end times, an int
 * status, and five strings for from, to, request URI, via and real contact address. The
 * constructor assigns each field in order and checks nothing, not even that endTime follows
 * beginTime.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime;
using System.Windows.Forms;
using AxHost = System.Windows.Forms.AxHost;
using ComConversionLoss = System.Runtime.InteropServices.ComConversionLossAttribute;
using StructLayout = System.Runtime.InteropServices.StructLayoutAttribute;
using LayoutKind = System.Runtime.InteropServices.LayoutKind;
namespace AxRalsaRex
{
	public class _DGTSIPAPIEvents_OnProxyCallSessionStatusEvent
	{
		public int proxyID;
		public int sessionID;
		/// <summary>
		/// DateTime is a value type, so beginTime and endTime hold copies the caller cannot change
		/// later.
		/// </summary>
		public DateTime beginTime;
		public DateTime endTime;
		public int status;
		public string fromID;
		public string toID;
		public string requestURI;
		public string requestVia;
		public string realContactAddr;
		public _DGTSIPAPIEvents_OnProxyCallSessionStatusEvent(int proxyID, int sessionID, DateTime beginTime, DateTime endTime, int status, string fromID, string toID, string requestURI, string requestVia, string realContactAddr)
		{
			this.proxyID = proxyID;
			this.sessionID = sessionID;
			this.beginTime = beginTime;
			this.endTime = endTime;
			this.status = status;
			this.fromID = fromID;
			this.toID = toID;
			this.requestURI = requestURI;
			this.requestVia = requestVia;
			this.realContactAddr = realContactAddr;
		}
	}
}
