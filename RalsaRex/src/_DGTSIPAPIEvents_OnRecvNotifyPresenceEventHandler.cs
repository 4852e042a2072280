/*
 * Presence notification callback keyed by ID, which carries the subscription state, content type
 * and content info as BSTRs.
 */
using System.Runtime.InteropServices;

namespace RalsaRex
{
	[ComVisible(false)]
	public delegate void _DGTSIPAPIEvents_OnRecvNotifyPresenceEventHandler(int ID, [MarshalAs(UnmanagedType.BStr)] string SubscriptionState, [MarshalAs(UnmanagedType.BStr)] string ContentType, [MarshalAs(UnmanagedType.BStr)] string ContentInfo);
}
