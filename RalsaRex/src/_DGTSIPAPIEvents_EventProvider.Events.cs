/*
 * Lets code holding a _DGTSIPAPIEvents_Event reference subscribe and unsubscribe on the provider.
 * Each += or -= lands in an accessor here and goes straight on to the matching method, on the same
 * thread and before the operator returns. No accessor stores a delegate, checks its argument or
 * catches an exception, so whatever the class keeps about subscribed handlers is kept by those
 * methods, and their failures reach the code that wrote += or -=. Because every event is an
 * explicit implementation, none can be reached through a reference typed as the provider class
 * itself.
 */
namespace RalsaRex {
    
    
    /// <summary>
    /// The events of _DGTSIPAPIEvents_Event, each passing its handler to the add_ or remove_ method
    /// of the same name.
    /// </summary>
    internal sealed partial class _DGTSIPAPIEvents_EventProvider {
        /// <summary>
        /// The accessor signature must name exactly the delegate type the interface gives
        /// OnCallConnected, and changing either side alone stops the class from implementing the
        /// interface, so the build fails.
        /// </summary>
        event _DGTSIPAPIEvents_OnCallConnectedEventHandler _DGTSIPAPIEvents_Event.OnCallConnected {
            add {
                // value is the subscriber's own delegate, and a null handler is forwarded as is,
                // since nothing here tests it.
                add_OnCallConnected(value);
            }
            remove {
                // Delegates compare equal when target and method match, so -= with the same method
                // group equals the one added but a new lambda with the same body does not; what
                // counts as a match is left to remove_OnCallConnected.
                remove_OnCallConnected(value);
            }
        }
        
        /// <summary>
        /// OnCallOffered and OnCallOfferedEx further down are separate events with separate
        /// delegate types and separate add_ and remove_ methods, so a handler attached here is
        /// never attached to the other.
        /// </summary>
        event _DGTSIPAPIEvents_OnCallOfferedEventHandler _DGTSIPAPIEvents_Event.OnCallOffered {
            add {
                add_OnCallOffered(value);
            }
            remove {
                remove_OnCallOffered(value);
            }
        }
        
        event _DGTSIPAPIEvents_OnCallDialingEventHandler _DGTSIPAPIEvents_Event.OnCallDialing {
            add {
                // Adding the same handler twice makes two calls to add_OnCallDialing, so any
                // duplicate check would have to be in that method.
                add_OnCallDialing(value);
            }
            remove {
                remove_OnCallDialing(value);
            }
        }
        
        event _DGTSIPAPIEvents_OnCallRingingEventHandler _DGTSIPAPIEvents_Event.OnCallRinging {
            add {
                add_OnCallRinging(value);
            }
            remove {
                // A remove for a handler that was never added is forwarded too, since this
                // accessor does not know what was added.
                remove_OnCallRinging(value);
            }
        }
        
        event _DGTSIPAPIEvents_OnCallIdleEventHandler _DGTSIPAPIEvents_Event.OnCallIdle {
            add {
                // Each accessor is paired with its add_ or remove_ method by hand, one block per
                // event, so a new event in the interface needs its own block here naming its own
                // methods.
                add_OnCallIdle(value);
            }
            remove {
                remove_OnCallIdle(value);
            }
        }
        
        event _DGTSIPAPIEvents_OnCallHoldingEventHandler _DGTSIPAPIEvents_Event.OnCallHolding {
            add {
                add_OnCallHolding(value);
            }
            remove {
                remove_OnCallHolding(value);
            }
        }
        
        event _DGTSIPAPIEvents_OnCallTransferingEventHandler _DGTSIPAPIEvents_Event.OnCallTransfering {
            add {
                add_OnCallTransfering(value);
            }
            remove {
                remove_OnCallTransfering(value);
            }
        }
        
        event _DGTSIPAPIEvents_OnAudioPlayDoneEventHandler _DGTSIPAPIEvents_Event.OnAudioPlayDone {
            add {
                // Accessors return nothing, so the subscriber learns from += only whether
                // add_OnAudioPlayDone threw, not whether it kept the handler.
                add_OnAudioPlayDone(value);
            }
            remove {
                remove_OnAudioPlayDone(value);
            }
        }
        
        event _DGTSIPAPIEvents_OnAudioRecordDoneEventHandler _DGTSIPAPIEvents_Event.OnAudioRecordDone {
            add {
                add_OnAudioRecordDone(value);
            }
            remove {
                remove_OnAudioRecordDone(value);
            }
        }
        
        event _DGTSIPAPIEvents_OnAudioStatusEventHandler _DGTSIPAPIEvents_Event.OnAudioStatus {
            add {
                // OnAudioStatus and OnAudioStatusEx below are wired independently, so subscribing
                // to both means two calls, one to each add_ method.
                add_OnAudioStatus(value);
            }
            remove {
                remove_OnAudioStatus(value);
            }
        }
        
        event _DGTSIPAPIEvents_OnDTMFDoneEventHandler _DGTSIPAPIEvents_Event.OnDTMFDone {
            add {
                add_OnDTMFDone(value);
            }
            remove {
                remove_OnDTMFDone(value);
            }
        }
        
        event _DGTSIPAPIEvents_OnDTMFKeyDownEventHandler _DGTSIPAPIEvents_Event.OnDTMFKeyDown {
            add {
                // Key-down and key-up are separate events, so removing a handler from
                // OnDTMFKeyDown calls only remove_OnDTMFKeyDown and leaves OnDTMFKeyUp untouched.
                add_OnDTMFKeyDown(value);
            }
            remove {
                remove_OnDTMFKeyDown(value);
            }
        }
        
        event _DGTSIPAPIEvents_OnDTMFKeyUpEventHandler _DGTSIPAPIEvents_Event.OnDTMFKeyUp {
            add {
                add_OnDTMFKeyUp(value);
            }
            remove {
                remove_OnDTMFKeyUp(value);
            }
        }
        
        event _DGTSIPAPIEvents_OnRecvStatusEventHandler _DGTSIPAPIEvents_Event.OnRecvStatus {
            add {
                add_OnRecvStatus(value);
            }
            remove {
                remove_OnRecvStatus(value);
            }
        }
        
        event _DGTSIPAPIEvents_OnRecvRegStatusEventHandler _DGTSIPAPIEvents_Event.OnRecvRegStatus {
            add {
                add_OnRecvRegStatus(value);
            }
            remove {
                remove_OnRecvRegStatus(value);
            }
        }
        
        event _DGTSIPAPIEvents_OnRecvErrorEventHandler _DGTSIPAPIEvents_Event.OnRecvError {
            // No lock is taken here, so concurrent += and -= calls reach add_OnRecvError and
            // remove_OnRecvError concurrently.
            add {
                add_OnRecvError(value);
            }
            remove {
                remove_OnRecvError(value);
            }
        }
        
        event _DGTSIPAPIEvents_OnNotifySimpleMsgSummaryEventHandler _DGTSIPAPIEvents_Event.OnNotifySimpleMsgSummary {
            add {
                add_OnNotifySimpleMsgSummary(value);
            }
            remove {
                remove_OnNotifySimpleMsgSummary(value);
            }
        }
        
        event _DGTSIPAPIEvents_OnRecvTimerEventHandler _DGTSIPAPIEvents_Event.OnRecvTimer {
            add {
                add_OnRecvTimer(value);
            }
            remove {
                remove_OnRecvTimer(value);
            }
        }
        
        event _DGTSIPAPIEvents_OnVoiceActivityDetectedEventHandler _DGTSIPAPIEvents_Event.OnVoiceActivityDetected {
            add {
                add_OnVoiceActivityDetected(value);
            }
            remove {
                remove_OnVoiceActivityDetected(value);
            }
        }
        
        event _DGTSIPAPIEvents_OnAudioStatusExEventHandler _DGTSIPAPIEvents_Event.OnAudioStatusEx {
            add {
                add_OnAudioStatusEx(value);
            }
            remove {
                remove_OnAudioStatusEx(value);
            }
        }
        
        /// <summary>
        /// The three proxy call events each forward to their own pair of methods, so subscribing to
        /// OnProxyNewCallSession does not subscribe to OnProxyCallSessionStatus or
        /// OnProxyCallTransaction.
        /// </summary>
        event _DGTSIPAPIEvents_OnProxyNewCallSessionEventHandler _DGTSIPAPIEvents_Event.OnProxyNewCallSession {
            add {
                add_OnProxyNewCallSession(value);
            }
            remove {
                remove_OnProxyNewCallSession(value);
            }
        }
        
        event _DGTSIPAPIEvents_OnProxyCallSessionStatusEventHandler _DGTSIPAPIEvents_Event.OnProxyCallSessionStatus {
            add {
                add_OnProxyCallSessionStatus(value);
            }
            remove {
                remove_OnProxyCallSessionStatus(value);
            }
        }
        
        event _DGTSIPAPIEvents_OnProxyCallTransactionEventHandler _DGTSIPAPIEvents_Event.OnProxyCallTransaction {
            add {
                add_OnProxyCallTransaction(value);
            }
            remove {
                remove_OnProxyCallTransaction(value);
            }
        }
        
        event _DGTSIPAPIEvents_OnRTPPacketEventHandler _DGTSIPAPIEvents_Event.OnRTPPacket {
            add {
                add_OnRTPPacket(value);
            }
            remove {
                remove_OnRTPPacket(value);
            }
        }
        
        event _DGTSIPAPIEvents_OnDetectHumanVoiceDoneEventHandler _DGTSIPAPIEvents_Event.OnDetectHumanVoiceDone {
            add {
                add_OnDetectHumanVoiceDone(value);
            }
            remove {
                remove_OnDetectHumanVoiceDone(value);
            }
        }
        
        event _DGTSIPAPIEvents_OnRecvNoAudioEventHandler _DGTSIPAPIEvents_Event.OnRecvNoAudio {
            add {
                add_OnRecvNoAudio(value);
            }
            remove {
                remove_OnRecvNoAudio(value);
            }
        }
        
        event _DGTSIPAPIEvents_OnProxyUserRegisteredEventHandler _DGTSIPAPIEvents_Event.OnProxyUserRegistered {
            add {
                add_OnProxyUserRegistered(value);
            }
            remove {
                remove_OnProxyUserRegistered(value);
            }
        }
        
        event _DGTSIPAPIEvents_OnRecvDXAudioStatusEventHandler _DGTSIPAPIEvents_Event.OnRecvDXAudioStatus {
            // A handler removed and then added again makes one remove_ call followed by one add_
            // call, because each operator is forwarded as it comes, in call order.
            add {
                add_OnRecvDXAudioStatus(value);
            }
            remove {
                remove_OnRecvDXAudioStatus(value);
            }
        }
        
        event _DGTSIPAPIEvents_OnConfAudioStatusEventHandler _DGTSIPAPIEvents_Event.OnConfAudioStatus {
            add {
                add_OnConfAudioStatus(value);
            }
            remove {
                remove_OnConfAudioStatus(value);
            }
        }
        
        event _DGTSIPAPIEvents_OnConfAudioPlayDoneEventHandler _DGTSIPAPIEvents_Event.OnConfAudioPlayDone {
            add {
                add_OnConfAudioPlayDone(value);
            }
            remove {
                remove_OnConfAudioPlayDone(value);
            }
        }
        
        event _DGTSIPAPIEvents_OnConfAudioRecordDoneEventHandler _DGTSIPAPIEvents_Event.OnConfAudioRecordDone {
            add {
                add_OnConfAudioRecordDone(value);
            }
            remove {
                remove_OnConfAudioRecordDone(value);
            }
        }
        
        event _DGTSIPAPIEvents_OnCallSessionProgressEventHandler _DGTSIPAPIEvents_Event.OnCallSessionProgress {
            add {
                add_OnCallSessionProgress(value);
            }
            remove {
                remove_OnCallSessionProgress(value);
            }
        }
        
        event _DGTSIPAPIEvents_OnRecvToneDetectedEventHandler _DGTSIPAPIEvents_Event.OnRecvToneDetected {
            add {
                add_OnRecvToneDetected(value);
            }
            remove {
                remove_OnRecvToneDetected(value);
            }
        }
        
        event _DGTSIPAPIEvents_OnRecvNotifyPresenceEventHandler _DGTSIPAPIEvents_Event.OnRecvNotifyPresence {
            add {
                add_OnRecvNotifyPresence(value);
            }
            remove {
                remove_OnRecvNotifyPresence(value);
            }
        }
        
        event _DGTSIPAPIEvents_OnRecvMessageTextEventHandler _DGTSIPAPIEvents_Event.OnRecvMessageText {
            // OnRecvMessageText and OnRecvMessageTextDelivered use different delegate types, so a
            // method group can be passed to both accessors only if its signature fits both.
            add {
                add_OnRecvMessageText(value);
            }
            remove {
                remove_OnRecvMessageText(value);
            }
        }
        
        event _DGTSIPAPIEvents_OnRecvMessageTextDeliveredEventHandler _DGTSIPAPIEvents_Event.OnRecvMessageTextDelivered {
            add {
                add_OnRecvMessageTextDelivered(value);
            }
            remove {
                remove_OnRecvMessageTextDelivered(value);
            }
        }
        
        event _DGTSIPAPIEvents_OnCallIdleExEventHandler _DGTSIPAPIEvents_Event.OnCallIdleEx {
            add {
                // OnCallIdleEx is independent of OnCallIdle, so a subscriber wanting both must use
                // += on each.
                add_OnCallIdleEx(value);
            }
            remove {
                remove_OnCallIdleEx(value);
            }
        }
        
        event _DGTSIPAPIEvents_OnProxyUserSubscribedEventHandler _DGTSIPAPIEvents_Event.OnProxyUserSubscribed {
            add {
                add_OnProxyUserSubscribed(value);
            }
            remove {
                remove_OnProxyUserSubscribed(value);
            }
        }
        
        event _DGTSIPAPIEvents_OnSIPMsgEventHandler _DGTSIPAPIEvents_Event.OnSIPMsg {
            add {
                add_OnSIPMsg(value);
            }
            remove {
                remove_OnSIPMsg(value);
            }
        }
        
        event _DGTSIPAPIEvents_OnProxyUserRegisteredExEventHandler _DGTSIPAPIEvents_Event.OnProxyUserRegisteredEx {
            add {
                // Removing a handler through OnProxyUserRegistered calls
                // remove_OnProxyUserRegistered, not remove_OnProxyUserRegisteredEx, so a handler
                // attached here must be removed through this event.
                add_OnProxyUserRegisteredEx(value);
            }
            remove {
                remove_OnProxyUserRegisteredEx(value);
            }
        }
        
        event _DGTSIPAPIEvents_OnCallOfferedExEventHandler _DGTSIPAPIEvents_Event.OnCallOfferedEx {
            add {
                // Nothing in these accessors drops a handler on its own, so a handler attached
                // here stays with whatever add_OnCallOfferedEx recorded until -= is used on this
                // event.
                add_OnCallOfferedEx(value);
            }
            remove {
                remove_OnCallOfferedEx(value);
            }
        }
    }
}
