/*
 * Declares the managed view of a COM event source: a dispatch-only interface whose methods the
 * native component calls back, plus delegate types that let .NET code attach handlers to single
 * callbacks. The native side raises an event by calling IDispatch::Invoke with a dispatch ID. The
 * runtime matches that ID against the DispId attributes on _DGTSIPAPIEvents and unpacks the
 * arguments into the declared parameter types. Each delegate repeats the parameter list and
 * marshaling attributes of the interface method with the same name, so a handler written against
 * it receives the same values the sink method did.
 */
namespace RalsaRex
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    /// <summary>
    /// The Guid must equal the event interface ID the native component advertises, or a sink built
    /// on this interface will not be found. FDispatchable and InterfaceIsIDispatch mean calls
    /// arrive through Invoke rather than a vtable, so member order here is irrelevant and only the
    /// DispId values route calls.
    /// </summary>
    [ComImport, Guid("46AD66D3-4B95-44C5-9615-B03C9ED4FE15"), TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DGTSIPAPIEvents
    {
        /// <summary>
        /// Dispatch IDs run from 1 to 0x29 (41) with no gaps, one per member. A duplicated or
        /// shifted number would send the native call to the wrong method, and its arguments would
        /// be unpacked with the wrong types.
        /// </summary>
        [DispId(1)]
        void OnCallConnected(int ChanID);
        /// <summary>
        /// Every string parameter is marshaled as a BSTR and marked In, so the runtime copies it
        /// into a managed string and changes made in the handler are not sent back.
        /// </summary>
        [DispId(2)]
        void OnCallOffered(int ChanID, [In, MarshalAs(UnmanagedType.BStr)] string Caller, [In, MarshalAs(UnmanagedType.BStr)] string Callee, [In, MarshalAs(UnmanagedType.BStr)] string DestAddr, [In, MarshalAs(UnmanagedType.BStr)] string ViaAddr, [In, MarshalAs(UnmanagedType.BStr)] string IPAddr, int IPPort);
        [DispId(3)]
        void OnCallDialing(int ChanID, [In, MarshalAs(UnmanagedType.BStr)] string Caller, [In, MarshalAs(UnmanagedType.BStr)] string Callee);
        [DispId(4)]
        void OnCallRinging(int ChanID);
        [DispId(5)]
        void OnCallIdle(int ChanID);
        [DispId(6)]
        void OnCallHolding(int ChanID, int HoldOnStatus);
        [DispId(7)]
        void OnCallTransfering(int ChanID, [In, MarshalAs(UnmanagedType.BStr)] string DestAddr, [In, MarshalAs(UnmanagedType.BStr)] string ReplaceCallID, [In, MarshalAs(UnmanagedType.BStr)] string ReplaceFromTag, [In, MarshalAs(UnmanagedType.BStr)] string ReplaceToTag);
        [DispId(8)]
        void OnAudioPlayDone(int ChanID, int DoneReason, [In, MarshalAs(UnmanagedType.BStr)] string DTMFStr);
        [DispId(9)]
        void OnAudioRecordDone(int ChanID, int DoneReason, [In, MarshalAs(UnmanagedType.BStr)] string DTMFStr);
        [DispId(10)]
        void OnAudioStatus(int ChanID, int ResType, int StatusCode);
        [DispId(11)]
        void OnDTMFDone(int ChanID, int DoneReason, [In, MarshalAs(UnmanagedType.BStr)] string DTMFStr);
        /// <summary>
        /// KeyValue is declared as short, so handlers receive a 16-bit value rather than the int
        /// used by most other numeric parameters.
        /// </summary>
        [DispId(12)]
        void OnDTMFKeyDown(int ChanID, short KeyValue, int ClockTicks);
        [DispId(13)]
        void OnDTMFKeyUp(int ChanID, short KeyValue, int ClockTicks);
        [DispId(14)]
        void OnRecvStatus(int ChanID1, int ChanID2, int ChanStatus);
        [DispId(15)]
        void OnRecvRegStatus(int SIPAccID, int Status, int RegUnixTime);
        /// <summary>
        /// DispId literals switch between hex and decimal. 0x10 is 16 and follows 15 directly, so
        /// the numbering stays contiguous.
        /// </summary>
        [DispId(0x10)]
        void OnRecvError(int ChanID, int ErrCode);
        [DispId(0x11)]
        void OnNotifySimpleMsgSummary([In, MarshalAs(UnmanagedType.BStr)] string MsgWaiting, [In, MarshalAs(UnmanagedType.BStr)] string MsgAccount, [In, MarshalAs(UnmanagedType.BStr)] string VoiceMsg);
        [DispId(0x12)]
        void OnRecvTimer(int ChanID);
        [DispId(0x13)]
        void OnVoiceActivityDetected(int ChanID, int VoiceDir, int VoiceOn, int Level, int Reserved);
        /// <summary>
        /// OnAudioStatusEx takes the parameters of OnAudioStatus plus ByteOffset under its own
        /// DispId 20. Both are separate members, and a sink receives whichever ID the native side
        /// invokes.
        /// </summary>
        [DispId(20)]
        void OnAudioStatusEx(int ChanID, int ResType, int StatusCode, int ByteOffset);
        /// <summary>
        /// ResultStr is the only by-reference parameter in the interface. In and Out on a ref BSTR
        /// mean the value the handler assigns is marshaled back to the native caller after the
        /// method returns, so this callback can hand a string result back while every other
        /// parameter flows one way.
        /// </summary>
        [DispId(0x15)]
        void OnProxyNewCallSession([In, Out, MarshalAs(UnmanagedType.BStr)] ref string ResultStr, int ProxyID, int SessionID, int MsgHandle, [In, MarshalAs(UnmanagedType.BStr)] string AuthID, [In, MarshalAs(UnmanagedType.BStr)] string FromID, [In, MarshalAs(UnmanagedType.BStr)] string ToID, [In, MarshalAs(UnmanagedType.BStr)] string RequestURI, [In, MarshalAs(UnmanagedType.BStr)] string RequestVia, [In, MarshalAs(UnmanagedType.BStr)] string MsgIPAddr, int MsgIPPort, int Credit);
        /// <summary>
        /// BeginTime and EndTime are declared as DateTime, which the dispatch marshaler fills from
        /// an OLE Automation date value, and the resulting DateTime carries no time zone.
        /// </summary>
        [DispId(0x16)]
        void OnProxyCallSessionStatus(int ProxyID, int SessionID, DateTime BeginTime, DateTime EndTime, int Status, [In, MarshalAs(UnmanagedType.BStr)] string FromID, [In, MarshalAs(UnmanagedType.BStr)] string ToID, [In, MarshalAs(UnmanagedType.BStr)] string RequestURI, [In, MarshalAs(UnmanagedType.BStr)] string RequestVia, [In, MarshalAs(UnmanagedType.BStr)] string RealContactAddr);
        [DispId(0x17)]
        void OnProxyCallTransaction(int ProxyID, int SessionID, [In, MarshalAs(UnmanagedType.BStr)] string FromID, [In, MarshalAs(UnmanagedType.BStr)] string ToID, [In, MarshalAs(UnmanagedType.BStr)] string RequestURI, [In, MarshalAs(UnmanagedType.BStr)] string RequestVia, [In, MarshalAs(UnmanagedType.BStr)] string RealContactAddr, DateTime BeginTime, DateTime EndTime, int StatusCode, int ResultCode, [In, MarshalAs(UnmanagedType.BStr)] string ResultStr);
        [DispId(0x18)]
        void OnRTPPacket(int ChanID, int InPacket, int AudioFmt, int SequenceNum, int TimeStamp, int BufAddr, int BufLen);
        [DispId(0x19)]
        void OnDetectHumanVoiceDone(int ChanID, int Result);
        [DispId(0x1a)]
        void OnRecvNoAudio(int ChanID, int Reserved);
        [DispId(0x1b)]
        void OnProxyUserRegistered(int ProxyID, [In, MarshalAs(UnmanagedType.BStr)] string UserName, DateTime RegTime, int ExpireSec, [In, MarshalAs(UnmanagedType.BStr)] string ContactAddr, [In, MarshalAs(UnmanagedType.BStr)] string UserAgentName, int UserAgentNatType, [In, MarshalAs(UnmanagedType.BStr)] string FromID, [In, MarshalAs(UnmanagedType.BStr)] string ToID);
        [DispId(0x1c)]
        void OnRecvDXAudioStatus(int ChanID, int Status, [In, MarshalAs(UnmanagedType.BStr)] string AudioFile);
        [DispId(0x1d)]
        void OnConfAudioStatus(int ConfID, int ResType, int StatusCode, int BytesDone);
        [DispId(30)]
        void OnConfAudioPlayDone(int ConfID, int DoneReason, [In, MarshalAs(UnmanagedType.BStr)] string DTMFStr);
        [DispId(0x1f)]
        void OnConfAudioRecordDone(int ConfID, int DoneReason, [In, MarshalAs(UnmanagedType.BStr)] string DTMFStr);
        [DispId(0x20)]
        void OnCallSessionProgress(int ChanID);
        [DispId(0x21)]
        void OnRecvToneDetected(int ChanID, int Freq);
        [DispId(0x22)]
        void OnRecvNotifyPresence(int ID, [In, MarshalAs(UnmanagedType.BStr)] string SubscriptionState, [In, MarshalAs(UnmanagedType.BStr)] string ContentType, [In, MarshalAs(UnmanagedType.BStr)] string ContentInfo);
        [DispId(0x23)]
        void OnRecvMessageText(int ChanID, [In, MarshalAs(UnmanagedType.BStr)] string FromAddr, [In, MarshalAs(UnmanagedType.BStr)] string ToAddr, [In, MarshalAs(UnmanagedType.BStr)] string DestAddr, [In, MarshalAs(UnmanagedType.BStr)] string ViaAddr, [In, MarshalAs(UnmanagedType.BStr)] string MsgContent);
        [DispId(0x24)]
        void OnRecvMessageTextDelivered(int ChanID, int MsgCode, [In, MarshalAs(UnmanagedType.BStr)] string MsgTxt);
        [DispId(0x25)]
        void OnCallIdleEx(int ChanID, int Code, [In, MarshalAs(UnmanagedType.BStr)] string Desc);
        [DispId(0x26)]
        void OnProxyUserSubscribed(int ProxyID, [In, MarshalAs(UnmanagedType.BStr)] string FromID, [In, MarshalAs(UnmanagedType.BStr)] string ToID, [In, MarshalAs(UnmanagedType.BStr)] string URI, [In, MarshalAs(UnmanagedType.BStr)] string ViaAddr, [In, MarshalAs(UnmanagedType.BStr)] string CallID, [In, MarshalAs(UnmanagedType.BStr)] string SrcIP, int SrcPort);
        [DispId(0x27)]
        void OnSIPMsg(int MsgDir, [In, MarshalAs(UnmanagedType.BStr)] string SrcIP, int SrcPort, [In, MarshalAs(UnmanagedType.BStr)] string DestIP, int DestPort, [In, MarshalAs(UnmanagedType.BStr)] string Msg, int MsgLength);
        /// <summary>
        /// OnProxyUserRegisteredEx is a separate member under DispId 40 and does not replace
        /// OnProxyUserRegistered at 0x1b. It splits the contact address into original and mapped
        /// forms and adds the message source IP and port.
        /// </summary>
        [DispId(40)]
        void OnProxyUserRegisteredEx(int ProxyID, [In, MarshalAs(UnmanagedType.BStr)] string UserName, DateTime RegTime, int ExpireSec, [In, MarshalAs(UnmanagedType.BStr)] string OriginalContactAddr, [In, MarshalAs(UnmanagedType.BStr)] string MappedContactAddr, [In, MarshalAs(UnmanagedType.BStr)] string UserAgentName, int UserAgentNatType, [In, MarshalAs(UnmanagedType.BStr)] string FromID, [In, MarshalAs(UnmanagedType.BStr)] string ToID, [In, MarshalAs(UnmanagedType.BStr)] string MsgSrcIP, int MsgSrcPort);
        /// <summary>
        /// Keeps the leading parameters of OnCallOffered, with Callee renamed Called and
        /// IPAddr/IPPort renamed FromIP/FromPort, then adds OrgSIPTxt and three Reserved strings.
        /// All eleven are positional, so their order must match the native Invoke arguments.
        /// </summary>
        [DispId(0x29)]
        void OnCallOfferedEx(int ChanID, [In, MarshalAs(UnmanagedType.BStr)] string Caller, [In, MarshalAs(UnmanagedType.BStr)] string Called, [In, MarshalAs(UnmanagedType.BStr)] string DestAddr, [In, MarshalAs(UnmanagedType.BStr)] string ViaAddr, [In, MarshalAs(UnmanagedType.BStr)] string FromIP, int FromPort, [In, MarshalAs(UnmanagedType.BStr)] string OrgSIPTxt, [In, MarshalAs(UnmanagedType.BStr)] string Reserved1, [In, MarshalAs(UnmanagedType.BStr)] string Reserved2, [In, MarshalAs(UnmanagedType.BStr)] string Reserved3);
    }

    /// <summary>
    /// ComVisible(false) keeps the delegate types out of any type library exported from this
    /// assembly, since they are used only on the managed side. This one repeats OnAudioPlayDone's
    /// three parameters with the same BStr marshaling.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DGTSIPAPIEvents_OnAudioPlayDoneEventHandler(int ChanID, int DoneReason, [MarshalAs(UnmanagedType.BStr), In] string DTMFStr);

    [ComVisible(false)]
    public delegate void _DGTSIPAPIEvents_OnAudioRecordDoneEventHandler(int ChanID, int DoneReason, [MarshalAs(UnmanagedType.BStr), In] string DTMFStr);

    [ComVisible(false)]
    public delegate void _DGTSIPAPIEvents_OnAudioStatusEventHandler(int ChanID, int ResType, int StatusCode);

    [ComVisible(false)]
    public delegate void _DGTSIPAPIEvents_OnAudioStatusExEventHandler(int ChanID, int ResType, int StatusCode, int ByteOffset);

    [ComVisible(false)]
    public delegate void _DGTSIPAPIEvents_OnCallConnectedEventHandler(int ChanID);

    [ComVisible(false)]
    public delegate void _DGTSIPAPIEvents_OnCallDialingEventHandler(int ChanID, [MarshalAs(UnmanagedType.BStr), In] string Caller, [MarshalAs(UnmanagedType.BStr), In] string Callee);

    [ComVisible(false)]
    public delegate void _DGTSIPAPIEvents_OnCallHoldingEventHandler(int ChanID, int HoldOnStatus);

    [ComVisible(false)]
    public delegate void _DGTSIPAPIEvents_OnCallIdleEventHandler(int ChanID);

    /// <summary>
    /// Mirrors OnCallIdleEx at DispId 0x25, which adds a numeric Code and a Desc string to the
    /// plain OnCallIdle channel ID.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DGTSIPAPIEvents_OnCallIdleExEventHandler(int ChanID, int Code, [MarshalAs(UnmanagedType.BStr), In] string Desc);

    [ComVisible(false)]
    public delegate void _DGTSIPAPIEvents_OnCallOfferedEventHandler(int ChanID, [MarshalAs(UnmanagedType.BStr), In] string Caller, [MarshalAs(UnmanagedType.BStr), In] string Callee, [MarshalAs(UnmanagedType.BStr), In] string DestAddr, [MarshalAs(UnmanagedType.BStr), In] string ViaAddr, [MarshalAs(UnmanagedType.BStr), In] string IPAddr, int IPPort);

    /// <summary>
    /// Its eleven parameters must stay in the same order and with the same types as
    /// OnCallOfferedEx. If the signature drifts from the interface method, the sink's arguments can
    /// no longer be passed to it unchanged.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DGTSIPAPIEvents_OnCallOfferedExEventHandler(int ChanID, [MarshalAs(UnmanagedType.BStr), In] string Caller, [MarshalAs(UnmanagedType.BStr), In] string Called, [MarshalAs(UnmanagedType.BStr), In] string DestAddr, [MarshalAs(UnmanagedType.BStr), In] string ViaAddr, [MarshalAs(UnmanagedType.BStr), In] string FromIP, int FromPort, [MarshalAs(UnmanagedType.BStr), In] string OrgSIPTxt, [MarshalAs(UnmanagedType.BStr), In] string Reserved1, [MarshalAs(UnmanagedType.BStr), In] string Reserved2, [MarshalAs(UnmanagedType.BStr), In] string Reserved3);

    [ComVisible(false)]
    public delegate void _DGTSIPAPIEvents_OnCallRingingEventHandler(int ChanID);

    [ComVisible(false)]
    public delegate void _DGTSIPAPIEvents_OnCallSessionProgressEventHandler(int ChanID);

    [ComVisible(false)]
    public delegate void _DGTSIPAPIEvents_OnCallTransferingEventHandler(int ChanID, [MarshalAs(UnmanagedType.BStr), In] string DestAddr, [MarshalAs(UnmanagedType.BStr), In] string ReplaceCallID, [MarshalAs(UnmanagedType.BStr), In] string ReplaceFromTag, [MarshalAs(UnmanagedType.BStr), In] string ReplaceToTag);

    /// <summary>
    /// The conference delegates take a ConfID where the channel delegates take ChanID. Both are
    /// plain ints, so nothing in the type keeps the two kinds of ID apart.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DGTSIPAPIEvents_OnConfAudioPlayDoneEventHandler(int ConfID, int DoneReason, [MarshalAs(UnmanagedType.BStr), In] string DTMFStr);

    [ComVisible(false)]
    public delegate void _DGTSIPAPIEvents_OnConfAudioRecordDoneEventHandler(int ConfID, int DoneReason, [MarshalAs(UnmanagedType.BStr), In] string DTMFStr);

    [ComVisible(false)]
    public delegate void _DGTSIPAPIEvents_OnConfAudioStatusEventHandler(int ConfID, int ResType, int StatusCode, int BytesDone);

    [ComVisible(false)]
    public delegate void _DGTSIPAPIEvents_OnDTMFDoneEventHandler(int ChanID, int DoneReason, [MarshalAs(UnmanagedType.BStr), In] string DTMFStr);

    /// <summary>
    /// KeyValue stays short here, as in the interface, so the delegate and the sink method agree on
    /// a 16-bit key value.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DGTSIPAPIEvents_OnDTMFKeyDownEventHandler(int ChanID, short KeyValue, int ClockTicks);

    [ComVisible(false)]
    public delegate void _DGTSIPAPIEvents_OnDTMFKeyUpEventHandler(int ChanID, short KeyValue, int ClockTicks);

    [ComVisible(false)]
    public delegate void _DGTSIPAPIEvents_OnDetectHumanVoiceDoneEventHandler(int ChanID, int Result);

    /// <summary>
    /// Unlike the other delegates, this one has no ChanID or ConfID. All three parameters are BStr
    /// strings, matching OnNotifySimpleMsgSummary at DispId 0x11.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DGTSIPAPIEvents_OnNotifySimpleMsgSummaryEventHandler([MarshalAs(UnmanagedType.BStr), In] string MsgWaiting, [MarshalAs(UnmanagedType.BStr), In] string MsgAccount, [MarshalAs(UnmanagedType.BStr), In] string VoiceMsg);
}
