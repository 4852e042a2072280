/*
 * Connects a COM-style event interface to .NET delegates. The class implements _DGTSIPAPIEvents,
 * and each interface method passes its arguments unchanged to a matching public delegate field
 * when that field is set. The fields start out null, so every incoming event is dropped without
 * effect until other code assigns a handler. The only state the events share is the set of fields:
 * one delegate per event plus the int m_dwCookie, which this class sets to 0 and never reads.
 * Because the fields are public, whoever holds the instance can attach, replace or clear handlers
 * at any time.
 */
using System;
using System.Runtime.InteropServices;

namespace RalsaRex
{
    /// <summary>
    /// FHidden marks the type as hidden in an exported type library. ClassInterfaceType.None stops
    /// COM interop from generating a class interface, so COM clients reach the object only through
    /// the _DGTSIPAPIEvents interface it implements.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _DGTSIPAPIEvents_SinkHelper : _DGTSIPAPIEvents
    {
        /// <summary>
        /// Because the constructor is internal, only code in this assembly can create a sink. The
        /// explicit assignments repeat the runtime defaults of 0 for the int and null for every
        /// delegate field, so a new instance forwards nothing until handlers are attached.
        /// </summary>
        internal _DGTSIPAPIEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_OnRecvToneDetectedDelegate = null;
            this.m_OnRecvNotifyPresenceDelegate = null;
            this.m_OnRecvMessageTextDelegate = null;
            this.m_OnRecvMessageTextDeliveredDelegate = null;
            this.m_OnCallIdleExDelegate = null;
            this.m_OnProxyUserSubscribedDelegate = null;
            this.m_OnSIPMsgDelegate = null;
            this.m_OnProxyUserRegisteredExDelegate = null;
            this.m_OnCallOfferedExDelegate = null;
            this.m_OnCallConnectedDelegate = null;
            this.m_OnCallOfferedDelegate = null;
            this.m_OnCallDialingDelegate = null;
            this.m_OnCallRingingDelegate = null;
            this.m_OnCallIdleDelegate = null;
            this.m_OnCallHoldingDelegate = null;
            this.m_OnCallTransferingDelegate = null;
            this.m_OnAudioPlayDoneDelegate = null;
            this.m_OnAudioRecordDoneDelegate = null;
            this.m_OnAudioStatusDelegate = null;
            this.m_OnDTMFDoneDelegate = null;
            this.m_OnDTMFKeyDownDelegate = null;
            this.m_OnDTMFKeyUpDelegate = null;
            this.m_OnRecvStatusDelegate = null;
            this.m_OnRecvRegStatusDelegate = null;
            this.m_OnRecvErrorDelegate = null;
            this.m_OnNotifySimpleMsgSummaryDelegate = null;
            this.m_OnRecvTimerDelegate = null;
            this.m_OnVoiceActivityDetectedDelegate = null;
            this.m_OnAudioStatusExDelegate = null;
            this.m_OnProxyNewCallSessionDelegate = null;
            this.m_OnProxyCallSessionStatusDelegate = null;
            this.m_OnProxyCallTransactionDelegate = null;
            this.m_OnRTPPacketDelegate = null;
            this.m_OnDetectHumanVoiceDoneDelegate = null;
            this.m_OnRecvNoAudioDelegate = null;
            this.m_OnProxyUserRegisteredDelegate = null;
            this.m_OnRecvDXAudioStatusDelegate = null;
            this.m_OnConfAudioStatusDelegate = null;
            this.m_OnConfAudioPlayDoneDelegate = null;
            this.m_OnConfAudioRecordDoneDelegate = null;
            this.m_OnCallSessionProgressDelegate = null;
        }

        /// <summary>
        /// Every event method below has the same shape. It reads its field and, if a delegate is
        /// present, calls it with the same arguments in the same order; with no delegate it returns
        /// without effect. For example, OnRecvToneDetected(2, 440) does nothing while the field is
        /// null, and once a handler is set that handler receives (2, 440). A multicast delegate
        /// runs each attached handler in turn, and an exception thrown by a handler propagates out
        /// to whoever called this method.
        /// </summary>
        public void OnRecvToneDetected(int ChanID, int Freq)
        {
            if (m_OnRecvToneDetectedDelegate != null)
            {
                m_OnRecvToneDetectedDelegate(ChanID, Freq);
                return;
            }
        }

        /// <summary>
        /// The presence strings are handed over exactly as received. Nothing here parses them or
        /// checks them for null, so handlers must cope with whatever the event source supplies.
        /// </summary>
        public void OnRecvNotifyPresence(int ID, string SubscriptionState, string ContentType, string ContentInfo)
        {
            if (m_OnRecvNotifyPresenceDelegate != null)
            {
                m_OnRecvNotifyPresenceDelegate(ID, SubscriptionState, ContentType, ContentInfo);
                return;
            }
        }

        /// <summary>
        /// Five of the six arguments after ChanID share the string type. Reordering them in the
        /// call would still compile but would swap addresses in the handler without any warning.
        /// </summary>
        public void OnRecvMessageText(int ChanID, string FromAddr, string ToAddr, string DestAddr, string ViaAddr, string MsgContent)
        {
            if (m_OnRecvMessageTextDelegate != null)
            {
                m_OnRecvMessageTextDelegate(ChanID, FromAddr, ToAddr, DestAddr, ViaAddr, MsgContent);
                return;
            }
        }

        /// <summary>
        /// MsgCode and its text arrive in a single call, so a handler can rely on seeing both
        /// together.
        /// </summary>
        public void OnRecvMessageTextDelivered(int ChanID, int MsgCode, string MsgTxt)
        {
            if (m_OnRecvMessageTextDeliveredDelegate != null)
            {
                m_OnRecvMessageTextDeliveredDelegate(ChanID, MsgCode, MsgTxt);
                return;
            }
        }

        /// <summary>
        /// This carries a Code and Desc in addition to what plain OnCallIdle carries. The two
        /// events are routed to separate fields, so a handler attached to one does not receive the
        /// other.
        /// </summary>
        public void OnCallIdleEx(int ChanID, int Code, string Desc)
        {
            if (m_OnCallIdleExDelegate != null)
            {
                m_OnCallIdleExDelegate(ChanID, Code, Desc);
                return;
            }
        }

        /// <summary>
        /// All eight arguments, including SrcIP and SrcPort, are forwarded in their declared order.
        /// Because most of them are strings, a mismatched order would compile without error.
        /// </summary>
        public void OnProxyUserSubscribed(int ProxyID, string FromID, string ToID, string URI, string ViaAddr, string CallID, string SrcIP, int SrcPort)
        {
            if (m_OnProxyUserSubscribedDelegate != null)
            {
                m_OnProxyUserSubscribedDelegate(ProxyID, FromID, ToID, URI, ViaAddr, CallID, SrcIP, SrcPort);
                return;
            }
        }

        /// <summary>
        /// Msg and MsgLength are passed along separately as received. This method does not compare
        /// them with each other.
        /// </summary>
        public void OnSIPMsg(int MsgDir, string SrcIP, int SrcPort, string DestIP, int DestPort, string Msg, int MsgLength)
        {
            if (m_OnSIPMsgDelegate != null)
            {
                m_OnSIPMsgDelegate(MsgDir, SrcIP, SrcPort, DestIP, DestPort, Msg, MsgLength);
                return;
            }
        }

        /// <summary>
        /// Compared with OnProxyUserRegistered, this variant also carries both the original and the
        /// mapped contact address and the message source IP and port. RegTime arrives as a DateTime
        /// value and is forwarded unchanged.
        /// </summary>
        public void OnProxyUserRegisteredEx(int ProxyID, string UserName, System.DateTime RegTime, int ExpireSec, string OriginalContactAddr, string MappedContactAddr, string UserAgentName, int UserAgentNatType, string FromID, string ToID, string MsgSrcIP, int MsgSrcPort)
        {
            if (m_OnProxyUserRegisteredExDelegate != null)
            {
                m_OnProxyUserRegisteredExDelegate(ProxyID, UserName, RegTime, ExpireSec, OriginalContactAddr, MappedContactAddr, UserAgentName, UserAgentNatType, FromID, ToID, MsgSrcIP, MsgSrcPort);
                return;
            }
        }

        /// <summary>
        /// OrgSIPTxt and the three Reserved strings are forwarded as they arrive, so the handler
        /// type must keep all eleven parameters in this order.
        /// </summary>
        public void OnCallOfferedEx(int ChanID, string Caller, string Called, string DestAddr, string ViaAddr, string FromIP, int FromPort, string OrgSIPTxt, string Reserved1, string Reserved2, string Reserved3)
        {
            if (m_OnCallOfferedExDelegate != null)
            {
                m_OnCallOfferedExDelegate(ChanID, Caller, Called, DestAddr, ViaAddr, FromIP, FromPort, OrgSIPTxt, Reserved1, Reserved2, Reserved3);
                return;
            }
        }

        /// <summary>
        /// Only the channel number is delivered here, so a handler that needs call details must
        /// have stored them from an earlier event such as OnCallOffered.
        /// </summary>
        public void OnCallConnected(int ChanID)
        {
            if (m_OnCallConnectedDelegate != null)
            {
                m_OnCallConnectedDelegate(ChanID);
                return;
            }
        }

        /// <summary>
        /// This is the shorter form of call-offer event and has its own field. A handler set only
        /// on m_OnCallOfferedExDelegate is not invoked here.
        /// </summary>
        public void OnCallOffered(int ChanID, string Caller, string Callee, string DestAddr, string ViaAddr, string IPAddr, int IPPort)
        {
            if (m_OnCallOfferedDelegate != null)
            {
                m_OnCallOfferedDelegate(ChanID, Caller, Callee, DestAddr, ViaAddr, IPAddr, IPPort);
                return;
            }
        }

        public void OnCallDialing(int ChanID, string Caller, string Callee)
        {
            if (m_OnCallDialingDelegate != null)
            {
                m_OnCallDialingDelegate(ChanID, Caller, Callee);
                return;
            }
        }

        public void OnCallRinging(int ChanID)
        {
            if (m_OnCallRingingDelegate != null)
            {
                m_OnCallRingingDelegate(ChanID);
                return;
            }
        }

        public void OnCallIdle(int ChanID)
        {
            if (m_OnCallIdleDelegate != null)
            {
                m_OnCallIdleDelegate(ChanID);
                return;
            }
        }

        /// <summary>
        /// HoldOnStatus is an int passed through as is. Its meaning is decided by the event source
        /// and the handler, not by this class.
        /// </summary>
        public void OnCallHolding(int ChanID, int HoldOnStatus)
        {
            if (m_OnCallHoldingDelegate != null)
            {
                m_OnCallHoldingDelegate(ChanID, HoldOnStatus);
                return;
            }
        }

        /// <summary>
        /// The destination and the three replace values are forwarded together in one call, so a
        /// handler gets a consistent set for the transfer on ChanID.
        /// </summary>
        public void OnCallTransfering(int ChanID, string DestAddr, string ReplaceCallID, string ReplaceFromTag, string ReplaceToTag)
        {
            if (m_OnCallTransferingDelegate != null)
            {
                m_OnCallTransferingDelegate(ChanID, DestAddr, ReplaceCallID, ReplaceFromTag, ReplaceToTag);
                return;
            }
        }

        /// <summary>
        /// The play-done, record-done and DTMF-done events all carry the same (ChanID, DoneReason,
        /// DTMFStr) triple but go to three distinct fields.
        /// </summary>
        public void OnAudioPlayDone(int ChanID, int DoneReason, string DTMFStr)
        {
            if (m_OnAudioPlayDoneDelegate != null)
            {
                m_OnAudioPlayDoneDelegate(ChanID, DoneReason, DTMFStr);
                return;
            }
        }

        public void OnAudioRecordDone(int ChanID, int DoneReason, string DTMFStr)
        {
            if (m_OnAudioRecordDoneDelegate != null)
            {
                m_OnAudioRecordDoneDelegate(ChanID, DoneReason, DTMFStr);
                return;
            }
        }

        public void OnAudioStatus(int ChanID, int ResType, int StatusCode)
        {
            if (m_OnAudioStatusDelegate != null)
            {
                m_OnAudioStatusDelegate(ChanID, ResType, StatusCode);
                return;
            }
        }

        public void OnDTMFDone(int ChanID, int DoneReason, string DTMFStr)
        {
            if (m_OnDTMFDoneDelegate != null)
            {
                m_OnDTMFDoneDelegate(ChanID, DoneReason, DTMFStr);
                return;
            }
        }

        /// <summary>
        /// KeyValue arrives as a short and ClockTicks as an int. Both are forwarded without
        /// conversion, and key-up mirrors this method exactly.
        /// </summary>
        public void OnDTMFKeyDown(int ChanID, short KeyValue, int ClockTicks)
        {
            if (m_OnDTMFKeyDownDelegate != null)
            {
                m_OnDTMFKeyDownDelegate(ChanID, KeyValue, ClockTicks);
                return;
            }
        }

        public void OnDTMFKeyUp(int ChanID, short KeyValue, int ClockTicks)
        {
            if (m_OnDTMFKeyUpDelegate != null)
            {
                m_OnDTMFKeyUpDelegate(ChanID, KeyValue, ClockTicks);
                return;
            }
        }

        /// <summary>
        /// Two channel numbers are forwarded here rather than one, and their order must be kept
        /// when writing a handler.
        /// </summary>
        public void OnRecvStatus(int ChanID1, int ChanID2, int ChanStatus)
        {
            if (m_OnRecvStatusDelegate != null)
            {
                m_OnRecvStatusDelegate(ChanID1, ChanID2, ChanStatus);
                return;
            }
        }

        /// <summary>
        /// RegUnixTime stays a raw int here. Unlike the proxy events, which receive DateTime
        /// values, this method performs no time conversion.
        /// </summary>
        public void OnRecvRegStatus(int SIPAccID, int Status, int RegUnixTime)
        {
            if (m_OnRecvRegStatusDelegate != null)
            {
                m_OnRecvRegStatusDelegate(SIPAccID, Status, RegUnixTime);
                return;
            }
        }

        /// <summary>
        /// The error code is forwarded as an int. This class neither interprets it nor raises a
        /// .NET exception from it.
        /// </summary>
        public void OnRecvError(int ChanID, int ErrCode)
        {
            if (m_OnRecvErrorDelegate != null)
            {
                m_OnRecvErrorDelegate(ChanID, ErrCode);
                return;
            }
        }

        /// <summary>
        /// This is the only event here that has no channel, proxy or conference number, so a
        /// handler cannot tell from the arguments which line it concerns.
        /// </summary>
        public void OnNotifySimpleMsgSummary(string MsgWaiting, string MsgAccount, string VoiceMsg)
        {
            if (m_OnNotifySimpleMsgSummaryDelegate != null)
            {
                m_OnNotifySimpleMsgSummaryDelegate(MsgWaiting, MsgAccount, VoiceMsg);
                return;
            }
        }

        public void OnRecvTimer(int ChanID)
        {
            if (m_OnRecvTimerDelegate != null)
            {
                m_OnRecvTimerDelegate(ChanID);
                return;
            }
        }

        /// <summary>
        /// Four ints follow ChanID, including Reserved. All of them are forwarded even though none
        /// is used in this class.
        /// </summary>
        public void OnVoiceActivityDetected(int ChanID, int VoiceDir, int VoiceOn, int Level, int Reserved)
        {
            if (m_OnVoiceActivityDetectedDelegate != null)
            {
                m_OnVoiceActivityDetectedDelegate(ChanID, VoiceDir, VoiceOn, Level, Reserved);
                return;
            }
        }

        /// <summary>
        /// This extends OnAudioStatus with ByteOffset and is routed to its own field, so each
        /// status event reaches only the handler attached for that exact form.
        /// </summary>
        public void OnAudioStatusEx(int ChanID, int ResType, int StatusCode, int ByteOffset)
        {
            if (m_OnAudioStatusExDelegate != null)
            {
                m_OnAudioStatusExDelegate(ChanID, ResType, StatusCode, ByteOffset);
                return;
            }
        }

        /// <summary>
        /// If no handler is set, ResultStr keeps the value the caller passed in. If a handler is
        /// set, whatever it assigns to ResultStr is what the caller reads after this method
        /// returns.
        /// </summary>
        public void OnProxyNewCallSession(ref string ResultStr, int ProxyID, int SessionID, int MsgHandle, string AuthID, string FromID, string ToID, string RequestURI, string RequestVia, string MsgIPAddr, int MsgIPPort, int Credit)
        {
            if (m_OnProxyNewCallSessionDelegate != null)
            {
                // Passing ResultStr by ref is what carries the handler's change back; passing a copy
                // would lose it.
                m_OnProxyNewCallSessionDelegate(ref ResultStr, ProxyID, SessionID, MsgHandle, AuthID, FromID, ToID, RequestURI, RequestVia, MsgIPAddr, MsgIPPort, Credit);
                return;
            }
        }

        /// <summary>
        /// Here BeginTime and EndTime come right after SessionID. In OnProxyCallTransaction they
        /// come after RealContactAddr, so handlers for the two events cannot share one parameter
        /// order.
        /// </summary>
        public void OnProxyCallSessionStatus(int ProxyID, int SessionID, System.DateTime BeginTime, System.DateTime EndTime, int Status, string FromID, string ToID, string RequestURI, string RequestVia, string RealContactAddr)
        {
            if (m_OnProxyCallSessionStatusDelegate != null)
            {
                m_OnProxyCallSessionStatusDelegate(ProxyID, SessionID, BeginTime, EndTime, Status, FromID, ToID, RequestURI, RequestVia, RealContactAddr);
                return;
            }
        }

        /// <summary>
        /// ResultStr is an ordinary input here, not a ref parameter. Unlike in
        /// OnProxyNewCallSession, a handler cannot pass a value back through it.
        /// </summary>
        public void OnProxyCallTransaction(int ProxyID, int SessionID, string FromID, string ToID, string RequestURI, string RequestVia, string RealContactAddr, System.DateTime BeginTime, System.DateTime EndTime, int StatusCode, int ResultCode, string ResultStr)
        {
            if (m_OnProxyCallTransactionDelegate != null)
            {
                m_OnProxyCallTransactionDelegate(ProxyID, SessionID, FromID, ToID, RequestURI, RequestVia, RealContactAddr, BeginTime, EndTime, StatusCode, ResultCode, ResultStr);
                return;
            }
        }

        /// <summary>
        /// BufAddr and BufLen are plain ints. This method forwards them without reading any memory
        /// they may describe.
        /// </summary>
        public void OnRTPPacket(int ChanID, int InPacket, int AudioFmt, int SequenceNum, int TimeStamp, int BufAddr, int BufLen)
        {
            if (m_OnRTPPacketDelegate != null)
            {
                m_OnRTPPacketDelegate(ChanID, InPacket, AudioFmt, SequenceNum, TimeStamp, BufAddr, BufLen);
                return;
            }
        }

        /// <summary>
        /// Result is forwarded as an int with no mapping, so its values are defined only between
        /// the event source and the handler.
        /// </summary>
        public void OnDetectHumanVoiceDone(int ChanID, int Result)
        {
            if (m_OnDetectHumanVoiceDoneDelegate != null)
            {
                m_OnDetectHumanVoiceDoneDelegate(ChanID, Result);
                return;
            }
        }

        /// <summary>
        /// Reserved is passed through even though nothing here uses it, which keeps the call
        /// matching the handler type's two-int signature.
        /// </summary>
        public void OnRecvNoAudio(int ChanID, int Reserved)
        {
            if (m_OnRecvNoAudioDelegate != null)
            {
                m_OnRecvNoAudioDelegate(ChanID, Reserved);
                return;
            }
        }

        /// <summary>
        /// This event and OnProxyUserRegisteredEx go to separate fields. A handler attached to only
        /// one of them misses registrations reported through the other.
        /// </summary>
        public void OnProxyUserRegistered(int ProxyID, string UserName, System.DateTime RegTime, int ExpireSec, string ContactAddr, string UserAgentName, int UserAgentNatType, string FromID, string ToID)
        {
            if (m_OnProxyUserRegisteredDelegate != null)
            {
                m_OnProxyUserRegisteredDelegate(ProxyID, UserName, RegTime, ExpireSec, ContactAddr, UserAgentName, UserAgentNatType, FromID, ToID);
                return;
            }
        }

        /// <summary>
        /// AudioFile is forwarded as received, together with the Status int for the same channel.
        /// </summary>
        public void OnRecvDXAudioStatus(int ChanID, int Status, string AudioFile)
        {
            if (m_OnRecvDXAudioStatusDelegate != null)
            {
                m_OnRecvDXAudioStatusDelegate(ChanID, Status, AudioFile);
                return;
            }
        }

        /// <summary>
        /// The conference events are keyed by ConfID rather than ChanID. BytesDone is forwarded
        /// unchanged as an int.
        /// </summary>
        public void OnConfAudioStatus(int ConfID, int ResType, int StatusCode, int BytesDone)
        {
            if (m_OnConfAudioStatusDelegate != null)
            {
                m_OnConfAudioStatusDelegate(ConfID, ResType, StatusCode, BytesDone);
                return;
            }
        }

        /// <summary>
        /// This has the same argument shape as OnAudioPlayDone but applies to a conference, and it
        /// uses its own field.
        /// </summary>
        public void OnConfAudioPlayDone(int ConfID, int DoneReason, string DTMFStr)
        {
            if (m_OnConfAudioPlayDoneDelegate != null)
            {
                m_OnConfAudioPlayDoneDelegate(ConfID, DoneReason, DTMFStr);
                return;
            }
        }

        /// <summary>
        /// This mirrors OnConfAudioPlayDone for recording, again with the conference number first.
        /// </summary>
        public void OnConfAudioRecordDone(int ConfID, int DoneReason, string DTMFStr)
        {
            if (m_OnConfAudioRecordDoneDelegate != null)
            {
                m_OnConfAudioRecordDoneDelegate(ConfID, DoneReason, DTMFStr);
                return;
            }
        }

        /// <summary>
        /// This is the last event method. Like the other single-argument events, it forwards only
        /// the channel number.
        /// </summary>
        public void OnCallSessionProgress(int ChanID)
        {
            if (m_OnCallSessionProgressDelegate != null)
            {
                m_OnCallSessionProgressDelegate(ChanID);
                return;
            }
        }
        /// <summary>
        /// This field starts at 0 and is public so that other code can store a value in it; no
        /// method in this class reads or changes it.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// Each delegate field below serves exactly one event method above. Setting a field to null
        /// silences that event, and combining delegates on it makes every attached handler run.
        /// </summary>
        public _DGTSIPAPIEvents_OnRecvToneDetectedEventHandler m_OnRecvToneDetectedDelegate;
        public _DGTSIPAPIEvents_OnRecvNotifyPresenceEventHandler m_OnRecvNotifyPresenceDelegate;
        public _DGTSIPAPIEvents_OnRecvMessageTextEventHandler m_OnRecvMessageTextDelegate;
        public _DGTSIPAPIEvents_OnRecvMessageTextDeliveredEventHandler m_OnRecvMessageTextDeliveredDelegate;
        public _DGTSIPAPIEvents_OnCallIdleExEventHandler m_OnCallIdleExDelegate;
        public _DGTSIPAPIEvents_OnProxyUserSubscribedEventHandler m_OnProxyUserSubscribedDelegate;
        public _DGTSIPAPIEvents_OnSIPMsgEventHandler m_OnSIPMsgDelegate;
        public _DGTSIPAPIEvents_OnProxyUserRegisteredExEventHandler m_OnProxyUserRegisteredExDelegate;
        public _DGTSIPAPIEvents_OnCallOfferedExEventHandler m_OnCallOfferedExDelegate;
        public _DGTSIPAPIEvents_OnCallConnectedEventHandler m_OnCallConnectedDelegate;
        public _DGTSIPAPIEvents_OnCallOfferedEventHandler m_OnCallOfferedDelegate;
        public _DGTSIPAPIEvents_OnCallDialingEventHandler m_OnCallDialingDelegate;
        public _DGTSIPAPIEvents_OnCallRingingEventHandler m_OnCallRingingDelegate;
        public _DGTSIPAPIEvents_OnCallIdleEventHandler m_OnCallIdleDelegate;
        public _DGTSIPAPIEvents_OnCallHoldingEventHandler m_OnCallHoldingDelegate;
        public _DGTSIPAPIEvents_OnCallTransferingEventHandler m_OnCallTransferingDelegate;
        public _DGTSIPAPIEvents_OnAudioPlayDoneEventHandler m_OnAudioPlayDoneDelegate;
        public _DGTSIPAPIEvents_OnAudioRecordDoneEventHandler m_OnAudioRecordDoneDelegate;
        public _DGTSIPAPIEvents_OnAudioStatusEventHandler m_OnAudioStatusDelegate;
        public _DGTSIPAPIEvents_OnDTMFDoneEventHandler m_OnDTMFDoneDelegate;
        public _DGTSIPAPIEvents_OnDTMFKeyDownEventHandler m_OnDTMFKeyDownDelegate;
        public _DGTSIPAPIEvents_OnDTMFKeyUpEventHandler m_OnDTMFKeyUpDelegate;
        public _DGTSIPAPIEvents_OnRecvStatusEventHandler m_OnRecvStatusDelegate;
        public _DGTSIPAPIEvents_OnRecvRegStatusEventHandler m_OnRecvRegStatusDelegate;
        public _DGTSIPAPIEvents_OnRecvErrorEventHandler m_OnRecvErrorDelegate;
        public _DGTSIPAPIEvents_OnNotifySimpleMsgSummaryEventHandler m_OnNotifySimpleMsgSummaryDelegate;
        public _DGTSIPAPIEvents_OnRecvTimerEventHandler m_OnRecvTimerDelegate;
        public _DGTSIPAPIEvents_OnVoiceActivityDetectedEventHandler m_OnVoiceActivityDetectedDelegate;
        public _DGTSIPAPIEvents_OnAudioStatusExEventHandler m_OnAudioStatusExDelegate;
        /// <summary>
        /// The handler type of this field must take its first parameter by ref, because
        /// OnProxyNewCallSession calls it with ref ResultStr.
        /// </summary>
        public _DGTSIPAPIEvents_OnProxyNewCallSessionEventHandler m_OnProxyNewCallSessionDelegate;
        public _DGTSIPAPIEvents_OnProxyCallSessionStatusEventHandler m_OnProxyCallSessionStatusDelegate;
        public _DGTSIPAPIEvents_OnProxyCallTransactionEventHandler m_OnProxyCallTransactionDelegate;
        public _DGTSIPAPIEvents_OnRTPPacketEventHandler m_OnRTPPacketDelegate;
        public _DGTSIPAPIEvents_OnDetectHumanVoiceDoneEventHandler m_OnDetectHumanVoiceDoneDelegate;
        public _DGTSIPAPIEvents_OnRecvNoAudioEventHandler m_OnRecvNoAudioDelegate;
        public _DGTSIPAPIEvents_OnProxyUserRegisteredEventHandler m_OnProxyUserRegisteredDelegate;
        public _DGTSIPAPIEvents_OnRecvDXAudioStatusEventHandler m_OnRecvDXAudioStatusDelegate;
        public _DGTSIPAPIEvents_OnConfAudioStatusEventHandler m_OnConfAudioStatusDelegate;
        public _DGTSIPAPIEvents_OnConfAudioPlayDoneEventHandler m_OnConfAudioPlayDoneDelegate;
        public _DGTSIPAPIEvents_OnConfAudioRecordDoneEventHandler m_OnConfAudioRecordDoneDelegate;
        /// <summary>
        /// As with the other fields, assigning a handler here is the only way an
        /// OnCallSessionProgress event reaches managed code.
        /// </summary>
        public _DGTSIPAPIEvents_OnCallSessionProgressEventHandler m_OnCallSessionProgressDelegate;
    }
}
