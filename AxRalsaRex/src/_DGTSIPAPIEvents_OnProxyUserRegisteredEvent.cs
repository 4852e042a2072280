/*
 * Describes one user registration at a proxy: proxy ID, user name, registration time as a
 * DateTime, expireSec as an int, contact address, user agent name, NAT type int, and from and to
 * IDs. The constructor stores each argument unchanged and derives no expiry DateTime from regTime
 * and expireSec.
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
	public class _DGTSIPAPIEvents_OnProxyUserRegisteredEvent
	{
		public int proxyID;
		public string userName;
		public DateTime regTime;
		public int expireSec;
		public string contactAddr;
		public string userAgentName;
		public int userAgentNatType;
		public string fromID;
		public string toID;
		public _DGTSIPAPIEvents_OnProxyUserRegisteredEvent(int proxyID, string userName, DateTime regTime, int expireSec, string contactAddr, string userAgentName, int userAgentNatType, string fromID, string toID)
		{
			this.proxyID = proxyID;
			this.userName = userName;
			this.regTime = regTime;
			this.expireSec = expireSec;
			this.contactAddr = contactAddr;
			this.userAgentName = userAgentName;
			this.userAgentNatType = userAgentNatType;
			this.fromID = fromID;
			this.toID = toID;
		}
	}
}
