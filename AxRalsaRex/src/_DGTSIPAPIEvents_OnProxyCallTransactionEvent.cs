/*
 * Records one proxy call transaction: proxy and session IDs; the from, to, request URI, via and
 * real contact strings; a time span as two DateTime values; and the outcome as statusCode,
 * resultCode and resultStr. Its field order differs from the session-status holder, so positional
 * constructor calls must follow this signature, not that one.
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
	public class _DGTSIPAPIEvents_OnProxyCallTransactionEvent
	{
		public int proxyID;
		public int sessionID;
		public string fromID;
		public string toID;
		public string requestURI;
		public string requestVia;
		public string realContactAddr;
		public DateTime beginTime;
		public DateTime endTime;
		/// <summary>
		/// statusCode and resultCode are separate ints, and the constructor relates neither of them
		/// to resultStr.
		/// </summary>
		public int statusCode;
		public int resultCode;
		public string resultStr;
		public _DGTSIPAPIEvents_OnProxyCallTransactionEvent(int proxyID, int sessionID, string fromID, string toID, string requestURI, string requestVia, string realContactAddr, DateTime beginTime, DateTime endTime, int statusCode, int resultCode, string resultStr)
		{
			this.proxyID = proxyID;
			this.sessionID = sessionID;
			this.fromID = fromID;
			this.toID = toID;
			this.requestURI = requestURI;
			this.requestVia = requestVia;
			this.realContactAddr = realContactAddr;
			this.beginTime = beginTime;
			this.endTime = endTime;
			this.statusCode = statusCode;
			this.resultCode = resultCode;
			this.resultStr = resultStr;
		}
	}
}
