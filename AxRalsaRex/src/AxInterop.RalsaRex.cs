/*
 * Turns each callback of the RalsaRex._DGTSIPAPIEvents interface into a call on an owning
 * AxGTSIPAPI instance. Every method packs its arguments, in the same order, into a new event
 * object built for that callback. It then hands that object to the matching RaiseOnOn... method on
 * the parent, passing the parent itself as the sender. The parent reference, set once in the
 * constructor, is the only state the class holds. OnProxyNewCallSession is the only callback with
 * an output: its ref string is reloaded from the event object after the parent's raise call
 * returns, so whatever handlers leave there reaches the caller.
 */
namespace AxRalsaRex {
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// ClassInterfaceType.None stops the runtime from generating a class interface for COM, so COM
    /// callers reach this object only through the interfaces it implements, here _DGTSIPAPIEvents.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class AxGTSIPAPIEventMulticaster : RalsaRex._DGTSIPAPIEvents {
        
        /// <summary>
        /// Assigned only in the constructor and never changed afterwards. Every callback
        /// dereferences it, so a sink built with a null parent throws NullReferenceException on its
        /// first callback rather than at construction.
        /// </summary>
        private AxGTSIPAPI parent;

        /// <summary>
        /// Stores the owner and does nothing else: no validation and no subscription happen here,
        /// so the instance stays inert until its interface methods are invoked.
        /// </summary>
        public AxGTSIPAPIEventMulticaster(AxGTSIPAPI parent)
        {
            this.parent = parent;
        }

        /// <summary>
        /// Every callback is virtual, so a derived sink can override one of them and call base to
        /// keep forwarding. A fresh event object is allocated on each call, so handlers never see
        /// arguments left over from an earlier callback.
        /// </summary>
        public virtual void OnRecvToneDetected(int chanID, int freq) {
            _DGTSIPAPIEvents_OnRecvToneDetectedEvent e = new _DGTSIPAPIEvents_OnRecvToneDetectedEvent(chanID, freq);
            parent.RaiseOnOnRecvToneDetected(parent, e);
        }
        
        /// <summary>
        /// Unlike the channel callbacks, this one is keyed by an iD value. It is forwarded
        /// unchanged along with the three strings.
        /// </summary>
        public virtual void OnRecvNotifyPresence(int iD, string subscriptionState, string contentType, string contentInfo) {
            _DGTSIPAPIEvents_OnRecvNotifyPresenceEvent e = new _DGTSIPAPIEvents_OnRecvNotifyPresenceEvent(iD, subscriptionState, contentType, contentInfo);
            parent.RaiseOnOnRecvNotifyPresence(parent, e);
        }
        
        /// <summary>
        /// The six values are copied into the event object without checks, so null or empty strings
        /// reach handlers exactly as supplied.
        /// </summary>
        public virtual void OnRecvMessageText(int chanID, string fromAddr, string toAddr, string destAddr, string viaAddr, string msgContent) {
            _DGTSIPAPIEvents_OnRecvMessageTextEvent e = new _DGTSIPAPIEvents_OnRecvMessageTextEvent(chanID, fromAddr, toAddr, destAddr, viaAddr, msgContent);
            parent.RaiseOnOnRecvMessageText(parent, e);
        }
        
        public virtual void OnRecvMessageTextDelivered(int chanID, int msgCode, string msgTxt) {
            _DGTSIPAPIEvents_OnRecvMessageTextDeliveredEvent e = new _DGTSIPAPIEvents_OnRecvMessageTextDeliveredEvent(chanID, msgCode, msgTxt);
            parent.RaiseOnOnRecvMessageTextDelivered(parent, e);
        }
        
        /// <summary>
        /// OnCallIdleEx and OnCallIdle further down are separate callbacks with separate raise
        /// methods, so a handler attached to one is not invoked by this class for the other.
        /// </summary>
        public virtual void OnCallIdleEx(int chanID, int code, string desc) {
            _DGTSIPAPIEvents_OnCallIdleExEvent e = new _DGTSIPAPIEvents_OnCallIdleExEvent(chanID, code, desc);
            parent.RaiseOnOnCallIdleEx(parent, e);
        }
        
        public virtual void OnProxyUserSubscribed(int proxyID, string fromID, string toID, string uRI, string viaAddr, string callID, string srcIP, int srcPort) {
            _DGTSIPAPIEvents_OnProxyUserSubscribedEvent e = new _DGTSIPAPIEvents_OnProxyUserSubscribedEvent(proxyID, fromID, toID, uRI, viaAddr, callID, srcIP, srcPort);
            parent.RaiseOnOnProxyUserSubscribed(parent, e);
        }
        
        /// <summary>
        /// msg and msgLength travel as two independent values. Nothing here compares msgLength with
        /// msg.Length, so handlers receive whatever pair the caller passed.
        /// </summary>
        public virtual void OnSIPMsg(int msgDir, string srcIP, int srcPort, string destIP, int destPort, string msg, int msgLength) {
            _DGTSIPAPIEvents_OnSIPMsgEvent e = new _DGTSIPAPIEvents_OnSIPMsgEvent(msgDir, srcIP, srcPort, destIP, destPort, msg, msgLength);
            parent.RaiseOnOnSIPMsg(parent, e);
        }
        
        /// <summary>
        /// Has the same shape as OnProxyUserRegistered below, plus the original and mapped contact
        /// addresses and the source IP and port. The two callbacks go to different raise methods.
        /// </summary>
        public virtual void OnProxyUserRegisteredEx(int proxyID, string userName, System.DateTime regTime, int expireSec, string originalContactAddr, string mappedContactAddr, string userAgentName, int userAgentNatType, string fromID, string toID, string msgSrcIP, int msgSrcPort) {
            _DGTSIPAPIEvents_OnProxyUserRegisteredExEvent e = new _DGTSIPAPIEvents_OnProxyUserRegisteredExEvent(proxyID, userName, regTime, expireSec, originalContactAddr, mappedContactAddr, userAgentName, userAgentNatType, fromID, toID, msgSrcIP, msgSrcPort);
            parent.RaiseOnOnProxyUserRegisteredEx(parent, e);
        }
        
        /// <summary>
        /// reserved1 to reserved3 are passed through untouched as the last three constructor
        /// arguments, keeping the positional order that the event object's constructor expects.
        /// </summary>
        public virtual void OnCallOfferedEx(int chanID, string caller, string called, string destAddr, string viaAddr, string fromIP, int fromPort, string orgSIPTxt, string reserved1, string reserved2, string reserved3) {
            _DGTSIPAPIEvents_OnCallOfferedExEvent e = new _DGTSIPAPIEvents_OnCallOfferedExEvent(chanID, caller, called, destAddr, viaAddr, fromIP, fromPort, orgSIPTxt, reserved1, reserved2, reserved3);
            parent.RaiseOnOnCallOfferedEx(parent, e);
        }
        
        public virtual void OnCallConnected(int chanID) {
            _DGTSIPAPIEvents_OnCallConnectedEvent e = new _DGTSIPAPIEvents_OnCallConnectedEvent(chanID);
            parent.RaiseOnOnCallConnected(parent, e);
        }
        
        public virtual void OnCallOffered(int chanID, string caller, string callee, string destAddr, string viaAddr, string iPAddr, int iPPort) {
            _DGTSIPAPIEvents_OnCallOfferedEvent e = new _DGTSIPAPIEvents_OnCallOfferedEvent(chanID, caller, callee, destAddr, viaAddr, iPAddr, iPPort);
            parent.RaiseOnOnCallOffered(parent, e);
        }
        
        public virtual void OnCallDialing(int chanID, string caller, string callee) {
            _DGTSIPAPIEvents_OnCallDialingEvent e = new _DGTSIPAPIEvents_OnCallDialingEvent(chanID, caller, callee);
            parent.RaiseOnOnCallDialing(parent, e);
        }
        
        public virtual void OnCallRinging(int chanID) {
            _DGTSIPAPIEvents_OnCallRingingEvent e = new _DGTSIPAPIEvents_OnCallRingingEvent(chanID);
            parent.RaiseOnOnCallRinging(parent, e);
        }
        
        public virtual void OnCallIdle(int chanID) {
            _DGTSIPAPIEvents_OnCallIdleEvent e = new _DGTSIPAPIEvents_OnCallIdleEvent(chanID);
            parent.RaiseOnOnCallIdle(parent, e);
        }
        
        /// <summary>
        /// holdOnStatus is passed through as a raw int; this method does not interpret it.
        /// </summary>
        public virtual void OnCallHolding(int chanID, int holdOnStatus) {
            _DGTSIPAPIEvents_OnCallHoldingEvent e = new _DGTSIPAPIEvents_OnCallHoldingEvent(chanID, holdOnStatus);
            parent.RaiseOnOnCallHolding(parent, e);
        }
        
        public virtual void OnCallTransfering(int chanID, string destAddr, string replaceCallID, string replaceFromTag, string replaceToTag) {
            _DGTSIPAPIEvents_OnCallTransferingEvent e = new _DGTSIPAPIEvents_OnCallTransferingEvent(chanID, destAddr, replaceCallID, replaceFromTag, replaceToTag);
            parent.RaiseOnOnCallTransfering(parent, e);
        }
        
        public virtual void OnAudioPlayDone(int chanID, int doneReason, string dTMFStr) {
            _DGTSIPAPIEvents_OnAudioPlayDoneEvent e = new _DGTSIPAPIEvents_OnAudioPlayDoneEvent(chanID, doneReason, dTMFStr);
            parent.RaiseOnOnAudioPlayDone(parent, e);
        }
        
        public virtual void OnAudioRecordDone(int chanID, int doneReason, string dTMFStr) {
            _DGTSIPAPIEvents_OnAudioRecordDoneEvent e = new _DGTSIPAPIEvents_OnAudioRecordDoneEvent(chanID, doneReason, dTMFStr);
            parent.RaiseOnOnAudioRecordDone(parent, e);
        }
        
        /// <summary>
        /// OnAudioStatus and OnAudioStatusEx further down differ only by the extra byteOffset value
        /// and by their raise method.
        /// </summary>
        public virtual void OnAudioStatus(int chanID, int resType, int statusCode) {
            _DGTSIPAPIEvents_OnAudioStatusEvent e = new _DGTSIPAPIEvents_OnAudioStatusEvent(chanID, resType, statusCode);
            parent.RaiseOnOnAudioStatus(parent, e);
        }
        
        public virtual void OnDTMFDone(int chanID, int doneReason, string dTMFStr) {
            _DGTSIPAPIEvents_OnDTMFDoneEvent e = new _DGTSIPAPIEvents_OnDTMFDoneEvent(chanID, doneReason, dTMFStr);
            parent.RaiseOnOnDTMFDone(parent, e);
        }
        
        /// <summary>
        /// OnDTMFKeyDown and OnDTMFKeyUp have identical parameter lists (a short key value and an
        /// int tick count). Only the target raise method tells them apart, so crossing the two
        /// would invert key events without any compile error.
        /// </summary>
        public virtual void OnDTMFKeyDown(int chanID, short keyValue, int clockTicks) {
            _DGTSIPAPIEvents_OnDTMFKeyDownEvent e = new _DGTSIPAPIEvents_OnDTMFKeyDownEvent(chanID, keyValue, clockTicks);
            parent.RaiseOnOnDTMFKeyDown(parent, e);
        }
        
        public virtual void OnDTMFKeyUp(int chanID, short keyValue, int clockTicks) {
            _DGTSIPAPIEvents_OnDTMFKeyUpEvent e = new _DGTSIPAPIEvents_OnDTMFKeyUpEvent(chanID, keyValue, clockTicks);
            parent.RaiseOnOnDTMFKeyUp(parent, e);
        }
        
        public virtual void OnRecvStatus(int chanID1, int chanID2, int chanStatus) {
            _DGTSIPAPIEvents_OnRecvStatusEvent e = new _DGTSIPAPIEvents_OnRecvStatusEvent(chanID1, chanID2, chanStatus);
            parent.RaiseOnOnRecvStatus(parent, e);
        }
        
        /// <summary>
        /// regUnixTime arrives as an int and is forwarded without conversion, whereas the proxy
        /// callbacks receive System.DateTime values directly.
        /// </summary>
        public virtual void OnRecvRegStatus(int sIPAccID, int status, int regUnixTime) {
            _DGTSIPAPIEvents_OnRecvRegStatusEvent e = new _DGTSIPAPIEvents_OnRecvRegStatusEvent(sIPAccID, status, regUnixTime);
            parent.RaiseOnOnRecvRegStatus(parent, e);
        }
        
        public virtual void OnRecvError(int chanID, int errCode) {
            _DGTSIPAPIEvents_OnRecvErrorEvent e = new _DGTSIPAPIEvents_OnRecvErrorEvent(chanID, errCode);
            parent.RaiseOnOnRecvError(parent, e);
        }
        
        /// <summary>
        /// Carries no channel or account id at all, only three strings, so handlers cannot tell
        /// from these arguments which line the summary belongs to.
        /// </summary>
        public virtual void OnNotifySimpleMsgSummary(string msgWaiting, string msgAccount, string voiceMsg) {
            _DGTSIPAPIEvents_OnNotifySimpleMsgSummaryEvent e = new _DGTSIPAPIEvents_OnNotifySimpleMsgSummaryEvent(msgWaiting, msgAccount, voiceMsg);
            parent.RaiseOnOnNotifySimpleMsgSummary(parent, e);
        }
        
        public virtual void OnRecvTimer(int chanID) {
            _DGTSIPAPIEvents_OnRecvTimerEvent e = new _DGTSIPAPIEvents_OnRecvTimerEvent(chanID);
            parent.RaiseOnOnRecvTimer(parent, e);
        }
        
        public virtual void OnVoiceActivityDetected(int chanID, int voiceDir, int voiceOn, int level, int reserved) {
            _DGTSIPAPIEvents_OnVoiceActivityDetectedEvent e = new _DGTSIPAPIEvents_OnVoiceActivityDetectedEvent(chanID, voiceDir, voiceOn, level, reserved);
            parent.RaiseOnOnVoiceActivityDetected(parent, e);
        }
        
        public virtual void OnAudioStatusEx(int chanID, int resType, int statusCode, int byteOffset) {
            _DGTSIPAPIEvents_OnAudioStatusExEvent e = new _DGTSIPAPIEvents_OnAudioStatusExEvent(chanID, resType, statusCode, byteOffset);
            parent.RaiseOnOnAudioStatusEx(parent, e);
        }
        
        /// <summary>
        /// resultStr is both input and output. Its incoming value goes into the event object, and
        /// handlers raised by the parent can replace e.resultStr. The assignment after the raise
        /// then copies the final value back to the caller. For example, if the caller passes A and
        /// a handler sets e.resultStr to B, the caller sees B after the call returns.
        /// </summary>
        public virtual void OnProxyNewCallSession(ref string resultStr, int proxyID, int sessionID, int msgHandle, string authID, string fromID, string toID, string requestURI, string requestVia, string msgIPAddr, int msgIPPort, int credit) {
            _DGTSIPAPIEvents_OnProxyNewCallSessionEvent e = new _DGTSIPAPIEvents_OnProxyNewCallSessionEvent(resultStr, proxyID, sessionID, msgHandle, authID, fromID, toID, requestURI, requestVia, msgIPAddr, msgIPPort, credit);
            parent.RaiseOnOnProxyNewCallSession(parent, e);
            // Runs only after the raise call returns, so it sees the last value any handler
            // stored. If the raise throws, this line is skipped and the caller's variable keeps
            // its incoming value.
            resultStr = e.resultStr;
        }
        
        /// <summary>
        /// beginTime and endTime are forwarded as received; no check between them is made here.
        /// </summary>
        public virtual void OnProxyCallSessionStatus(int proxyID, int sessionID, System.DateTime beginTime, System.DateTime endTime, int status, string fromID, string toID, string requestURI, string requestVia, string realContactAddr) {
            _DGTSIPAPIEvents_OnProxyCallSessionStatusEvent e = new _DGTSIPAPIEvents_OnProxyCallSessionStatusEvent(proxyID, sessionID, beginTime, endTime, status, fromID, toID, requestURI, requestVia, realContactAddr);
            parent.RaiseOnOnProxyCallSessionStatus(parent, e);
        }
        
        /// <summary>
        /// Here resultStr is an ordinary input parameter, not ref, so changes handlers make to the
        /// event object are not returned, in contrast to OnProxyNewCallSession.
        /// </summary>
        public virtual void OnProxyCallTransaction(int proxyID, int sessionID, string fromID, string toID, string requestURI, string requestVia, string realContactAddr, System.DateTime beginTime, System.DateTime endTime, int statusCode, int resultCode, string resultStr) {
            _DGTSIPAPIEvents_OnProxyCallTransactionEvent e = new _DGTSIPAPIEvents_OnProxyCallTransactionEvent(proxyID, sessionID, fromID, toID, requestURI, requestVia, realContactAddr, beginTime, endTime, statusCode, resultCode, resultStr);
            parent.RaiseOnOnProxyCallTransaction(parent, e);
        }
        
        /// <summary>
        /// bufAddr and bufLen are plain ints copied into the event object. This method never reads
        /// memory at bufAddr, so any use of that address is left to handlers.
        /// </summary>
        public virtual void OnRTPPacket(int chanID, int inPacket, int audioFmt, int sequenceNum, int timeStamp, int bufAddr, int bufLen) {
            _DGTSIPAPIEvents_OnRTPPacketEvent e = new _DGTSIPAPIEvents_OnRTPPacketEvent(chanID, inPacket, audioFmt, sequenceNum, timeStamp, bufAddr, bufLen);
            parent.RaiseOnOnRTPPacket(parent, e);
        }
        
        public virtual void OnDetectHumanVoiceDone(int chanID, int result) {
            _DGTSIPAPIEvents_OnDetectHumanVoiceDoneEvent e = new _DGTSIPAPIEvents_OnDetectHumanVoiceDoneEvent(chanID, result);
            parent.RaiseOnOnDetectHumanVoiceDone(parent, e);
        }
        
        public virtual void OnRecvNoAudio(int chanID, int reserved) {
            _DGTSIPAPIEvents_OnRecvNoAudioEvent e = new _DGTSIPAPIEvents_OnRecvNoAudioEvent(chanID, reserved);
            parent.RaiseOnOnRecvNoAudio(parent, e);
        }
        
        public virtual void OnProxyUserRegistered(int proxyID, string userName, System.DateTime regTime, int expireSec, string contactAddr, string userAgentName, int userAgentNatType, string fromID, string toID) {
            _DGTSIPAPIEvents_OnProxyUserRegisteredEvent e = new _DGTSIPAPIEvents_OnProxyUserRegisteredEvent(proxyID, userName, regTime, expireSec, contactAddr, userAgentName, userAgentNatType, fromID, toID);
            parent.RaiseOnOnProxyUserRegistered(parent, e);
        }
        
        public virtual void OnRecvDXAudioStatus(int chanID, int status, string audioFile) {
            _DGTSIPAPIEvents_OnRecvDXAudioStatusEvent e = new _DGTSIPAPIEvents_OnRecvDXAudioStatusEvent(chanID, status, audioFile);
            parent.RaiseOnOnRecvDXAudioStatus(parent, e);
        }
        
        /// <summary>
        /// The conference callbacks are keyed by confID instead of chanID, and bytesDone passes
        /// through unchanged.
        /// </summary>
        public virtual void OnConfAudioStatus(int confID, int resType, int statusCode, int bytesDone) {
            _DGTSIPAPIEvents_OnConfAudioStatusEvent e = new _DGTSIPAPIEvents_OnConfAudioStatusEvent(confID, resType, statusCode, bytesDone);
            parent.RaiseOnOnConfAudioStatus(parent, e);
        }
        
        public virtual void OnConfAudioPlayDone(int confID, int doneReason, string dTMFStr) {
            _DGTSIPAPIEvents_OnConfAudioPlayDoneEvent e = new _DGTSIPAPIEvents_OnConfAudioPlayDoneEvent(confID, doneReason, dTMFStr);
            parent.RaiseOnOnConfAudioPlayDone(parent, e);
        }
        
        public virtual void OnConfAudioRecordDone(int confID, int doneReason, string dTMFStr) {
            _DGTSIPAPIEvents_OnConfAudioRecordDoneEvent e = new _DGTSIPAPIEvents_OnConfAudioRecordDoneEvent(confID, doneReason, dTMFStr);
            parent.RaiseOnOnConfAudioRecordDone(parent, e);
        }
        
        /// <summary>
        /// Like every callback here, this runs the parent's raise call synchronously and returns
        /// only after it completes, so slow handlers delay whoever invoked the callback.
        /// </summary>
        public virtual void OnCallSessionProgress(int chanID) {
            _DGTSIPAPIEvents_OnCallSessionProgressEvent e = new _DGTSIPAPIEvents_OnCallSessionProgressEvent(chanID);
            parent.RaiseOnOnCallSessionProgress(parent, e);
        }
    }
}
