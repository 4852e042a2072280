/*
 * Is an extended registration record of twelve values. Compared with the plain registration
 * holder, it splits the contact address into originalContactAddr and mappedContactAddr and appends
 * msgSrcIP and msgSrcPort. Every value is assigned in constructor order with no checks.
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
	public class _DGTSIPAPIEvents_OnProxyUserRegisteredExEvent
	{
		public int proxyID;
		public string userName;
		public DateTime regTime;
		public int expireSec;
		/// <summary>
		/// The original and mapped contact addresses are stored independently. The constructor does
		/// not compare them, and it does not fill one from the other when one is null.
		/// </summary>
		public string originalContactAddr;
		public string mappedContactAddr;
		public string userAgentName;
		public int userAgentNatType;
		public string fromID;
		public string toID;
		public string msgSrcIP;
		public int msgSrcPort;
		public _DGTSIPAPIEvents_OnProxyUserRegisteredExEvent(int proxyID, string userName, DateTime regTime, int expireSec, string originalContactAddr, string mappedContactAddr, string userAgentName, int userAgentNatType, string fromID, string toID, string msgSrcIP, int msgSrcPort)
		{
			this.proxyID = proxyID;
			this.userName = userName;
			this.regTime = regTime;
			this.expireSec = expireSec;
			this.originalContactAddr = originalContactAddr;
			this.mappedContactAddr = mappedContactAddr;
			this.userAgentName = userAgentName;
			this.userAgentNatType = userAgentNatType;
			this.fromID = fromID;
			this.toID = toID;
			this.msgSrcIP = msgSrcIP;
			this.msgSrcPort = msgSrcPort;
		}
	}
}
