using System;
using System.Runtime.InteropServices;

namespace RalsaRex
{
    /// <summary>
    /// Hidden from type library browsers, and with no class interface COM sees only the event
    /// interface it implements, so the sink exposes nothing beyond the event methods.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _DGTSIPAPIEvents_SinkHelper : _DGTSIPAPIEvents
    {
        /// <summary>
        /// Internal, so only code in this assembly can create a sink; hosts attach handlers through
        /// the public fields rather than by building one.
        /// </summary>
        internal _DGTSIPAPIEvents_SinkHelper()
        {
            // Starts at 0, and nothing in this class reads or changes it after construction.
            m_dwCookie = 0;
            // Every handler starts unset, so every incoming event is ignored until its field is
            // assigned.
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
        /// The handler runs on whatever thread delivers the event. Any exception it throws goes
        /// back through interop to the caller instead of being handled here.
        /// </summary>
        public void OnRecvToneDetected(int a, int b)
        {
            if (m_OnRecvToneDetectedDelegate != null)
            {
                m_OnRecvToneDetectedDelegate(a, b);
                return;
            }
        }

        /// <summary>
        /// The three strings are handed on as received; a null string reaches the handler as null.
        /// </summary>
        public void OnRecvNotifyPresence(int a, string b, string c, string d)
        {
            if (m_OnRecvNotifyPresenceDelegate != null)
            {
                m_OnRecvNotifyPresenceDelegate(a, b, c, d);
                return;
            }
        }

        /// <summary>
        /// The same pattern applies here and in every method below: one null check, then one
        /// forwarded call with the arguments in the same order.
        /// </summary>
        public void OnRecvMessageText(int a, string b, string c, string d, string e, string f)
        {
            if (m_OnRecvMessageTextDelegate != null)
            {
                m_OnRecvMessageTextDelegate(a, b, c, d, e, f);
                return;
            }
        }

        public void OnRecvMessageTextDelivered(int a, int b, string c)
        {
            if (m_OnRecvMessageTextDeliveredDelegate != null)
            {
                m_OnRecvMessageTextDeliveredDelegate(a, b, c);
                return;
            }
        }

        public void OnCallIdleEx(int a, int b, string c)
        {
            if (m_OnCallIdleExDelegate != null)
            {
                m_OnCallIdleExDelegate(a, b, c);
                return;
            }
        }

        public void OnProxyUserSubscribed(int a, string b, string c, string d, string e, string f, string g, int h)
        {
            if (m_OnProxyUserSubscribedDelegate != null)
            {
                m_OnProxyUserSubscribedDelegate(a, b, c, d, e, f, g, h);
                return;
            }
        }

        /// <summary>
        /// Integers and strings alternate in this signature, so a handler must match each position
        /// exactly; swapping two adjacent arguments would not compile.
        /// </summary>
        public void OnSIPMsg(int a, string b, int c, string d, int e, string f, int g)
        {
            if (m_OnSIPMsgDelegate != null)
            {
                m_OnSIPMsgDelegate(a, b, c, d, e, f, g);
                return;
            }
        }

        /// <summary>
        /// The twelve arguments are forwarded unchanged. The DateTime value arrives already
        /// converted from the COM date type by interop.
        /// </summary>
        public void OnProxyUserRegisteredEx(int a, string b, System.DateTime c, int d, string e, string f, string g, int h, string i, string j, string k, int l)
        {
            if (m_OnProxyUserRegisteredExDelegate != null)
            {
                m_OnProxyUserRegisteredExDelegate(a, b, c, d, e, f, g, h, i, j, k, l);
                return;
            }
        }

        /// <summary>
        /// Eleven arguments are forwarded in order. Only the seventh is an int, and the handler
        /// type has to match that layout.
        /// </summary>
        public void OnCallOfferedEx(int a, string b, string c, string d, string e, string f, int g, string h, string i, string j, string k)
        {
            if (m_OnCallOfferedExDelegate != null)
            {
                m_OnCallOfferedExDelegate(a, b, c, d, e, f, g, h, i, j, k);
                return;
            }
        }

        public void OnCallConnected(int a)
        {
            if (m_OnCallConnectedDelegate != null)
            {
                m_OnCallConnectedDelegate(a);
                return;
            }
        }

        public void OnCallOffered(int a, string b, string c, string d, string e, string f, int g)
        {
            if (m_OnCallOfferedDelegate != null)
            {
                m_OnCallOfferedDelegate(a, b, c, d, e, f, g);
                return;
            }
        }

        public void OnCallDialing(int a, string b, string c)
        {
            if (m_OnCallDialingDelegate != null)
            {
                m_OnCallDialingDelegate(a, b, c);
                return;
            }
        }

        public void OnCallRinging(int a)
        {
            if (m_OnCallRingingDelegate != null)
            {
                m_OnCallRingingDelegate(a);
                return;
            }
        }

        public void OnCallIdle(int a)
        {
            if (m_OnCallIdleDelegate != null)
            {
                m_OnCallIdleDelegate(a);
                return;
            }
        }

        public void OnCallHolding(int a, int b)
        {
            if (m_OnCallHoldingDelegate != null)
            {
                m_OnCallHoldingDelegate(a, b);
                return;
            }
        }

        public void OnCallTransfering(int a, string b, string c, string d, string e)
        {
            if (m_OnCallTransferingDelegate != null)
            {
                m_OnCallTransferingDelegate(a, b, c, d, e);
                return;
            }
        }

        public void OnAudioPlayDone(int a, int b, string c)
        {
            if (m_OnAudioPlayDoneDelegate != null)
            {
                m_OnAudioPlayDoneDelegate(a, b, c);
                return;
            }
        }

        public void OnAudioRecordDone(int a, int b, string c)
        {
            if (m_OnAudioRecordDoneDelegate != null)
            {
                m_OnAudioRecordDoneDelegate(a, b, c);
                return;
            }
        }

        public void OnAudioStatus(int a, int b, int c)
        {
            if (m_OnAudioStatusDelegate != null)
            {
                m_OnAudioStatusDelegate(a, b, c);
                return;
            }
        }

        public void OnDTMFDone(int a, int b, string c)
        {
            if (m_OnDTMFDoneDelegate != null)
            {
                m_OnDTMFDoneDelegate(a, b, c);
                return;
            }
        }

        /// <summary>
        /// The middle argument is a short, unlike the int arguments around it, and is passed on
        /// without widening.
        /// </summary>
        public void OnDTMFKeyDown(int a, short b, int c)
        {
            if (m_OnDTMFKeyDownDelegate != null)
            {
                m_OnDTMFKeyDownDelegate(a, b, c);
                return;
            }
        }

        /// <summary>
        /// Same layout as OnDTMFKeyDown, with a short in the middle position.
        /// </summary>
        public void OnDTMFKeyUp(int a, short b, int c)
        {
            if (m_OnDTMFKeyUpDelegate != null)
            {
                m_OnDTMFKeyUpDelegate(a, b, c);
                return;
            }
        }

        public void OnRecvStatus(int a, int b, int c)
        {
            if (m_OnRecvStatusDelegate != null)
            {
                m_OnRecvStatusDelegate(a, b, c);
                return;
            }
        }

        public void OnRecvRegStatus(int a, int b, int c)
        {
            if (m_OnRecvRegStatusDelegate != null)
            {
                m_OnRecvRegStatusDelegate(a, b, c);
                return;
            }
        }

        public void OnRecvError(int a, int b)
        {
            if (m_OnRecvErrorDelegate != null)
            {
                m_OnRecvErrorDelegate(a, b);
                return;
            }
        }

        public void OnNotifySimpleMsgSummary(string a, string b, string c)
        {
            if (m_OnNotifySimpleMsgSummaryDelegate != null)
            {
                m_OnNotifySimpleMsgSummaryDelegate(a, b, c);
                return;
            }
        }

        public void OnRecvTimer(int a)
        {
            if (m_OnRecvTimerDelegate != null)
            {
                m_OnRecvTimerDelegate(a);
                return;
            }
        }

        public void OnVoiceActivityDetected(int a, int b, int c, int d, int e)
        {
            if (m_OnVoiceActivityDetectedDelegate != null)
            {
                m_OnVoiceActivityDetectedDelegate(a, b, c, d, e);
                return;
            }
        }

        public void OnAudioStatusEx(int a, int b, int c, int d)
        {
            if (m_OnAudioStatusExDelegate != null)
            {
                m_OnAudioStatusExDelegate(a, b, c, d);
                return;
            }
        }

        /// <summary>
        /// The first argument is by reference. A handler may assign a new string to it, and because
        /// the same variable is passed on by ref, that new value flows back to the caller. With no
        /// handler attached, the caller gets back the string it sent.
        /// </summary>
        public void OnProxyNewCallSession(ref string a, int b, int c, int d, string e, string f, string g, string h, string i, string j, int k, int l)
        {
            if (m_OnProxyNewCallSessionDelegate != null)
            {
                // Passing a by ref is what carries the handler's change back; passing a copy would
                // lose it.
                m_OnProxyNewCallSessionDelegate(ref a, b, c, d, e, f, g, h, i, j, k, l);
                return;
            }
        }

        /// <summary>
        /// The two DateTime arguments keep their positions as the third and fourth arguments, so
        /// the handler must not reorder them.
        /// </summary>
        public void OnProxyCallSessionStatus(int a, int b, System.DateTime c, System.DateTime d, int e, string f, string g, string h, string i, string j)
        {
            if (m_OnProxyCallSessionStatusDelegate != null)
            {
                m_OnProxyCallSessionStatusDelegate(a, b, c, d, e, f, g, h, i, j);
                return;
            }
        }

        /// <summary>
        /// The DateTime arguments here are the eighth and ninth, between the string and int groups.
        /// </summary>
        public void OnProxyCallTransaction(int a, int b, string c, string d, string e, string f, string g, System.DateTime h, System.DateTime i, int j, int k, string l)
        {
            if (m_OnProxyCallTransactionDelegate != null)
            {
                m_OnProxyCallTransactionDelegate(a, b, c, d, e, f, g, h, i, j, k, l);
                return;
            }
        }

        /// <summary>
        /// Seven ints are forwarded with no checks, so a handler must not rely on any range or sign
        /// for them.
        /// </summary>
        public void OnRTPPacket(int a, int b, int c, int d, int e, int f, int g)
        {
            if (m_OnRTPPacketDelegate != null)
            {
                m_OnRTPPacketDelegate(a, b, c, d, e, f, g);
                return;
            }
        }

        public void OnDetectHumanVoiceDone(int a, int b)
        {
            if (m_OnDetectHumanVoiceDoneDelegate != null)
            {
                m_OnDetectHumanVoiceDoneDelegate(a, b);
                return;
            }
        }

        public void OnRecvNoAudio(int a, int b)
        {
            if (m_OnRecvNoAudioDelegate != null)
            {
                m_OnRecvNoAudioDelegate(a, b);
                return;
            }
        }

        /// <summary>
        /// This is a shorter form of OnProxyUserRegisteredEx with its own handler field. Assigning
        /// one field does not cause the other event to be delivered.
        /// </summary>
        public void OnProxyUserRegistered(int a, string b, System.DateTime c, int d, string e, string f, int g, string h, string i)
        {
            if (m_OnProxyUserRegisteredDelegate != null)
            {
                m_OnProxyUserRegisteredDelegate(a, b, c, d, e, f, g, h, i);
                return;
            }
        }

        public void OnRecvDXAudioStatus(int a, int b, string c)
        {
            if (m_OnRecvDXAudioStatusDelegate != null)
            {
                m_OnRecvDXAudioStatusDelegate(a, b, c);
                return;
            }
        }

        public void OnConfAudioStatus(int a, int b, int c, int d)
        {
            if (m_OnConfAudioStatusDelegate != null)
            {
                m_OnConfAudioStatusDelegate(a, b, c, d);
                return;
            }
        }

        public void OnConfAudioPlayDone(int a, int b, string c)
        {
            if (m_OnConfAudioPlayDoneDelegate != null)
            {
                m_OnConfAudioPlayDoneDelegate(a, b, c);
                return;
            }
        }

        public void OnConfAudioRecordDone(int a, int b, string c)
        {
            if (m_OnConfAudioRecordDoneDelegate != null)
            {
                m_OnConfAudioRecordDoneDelegate(a, b, c);
                return;
            }
        }

        public void OnCallSessionProgress(int a)
        {
            if (m_OnCallSessionProgressDelegate != null)
            {
                m_OnCallSessionProgressDelegate(a);
                return;
            }
        }
        /// <summary>
        /// Public and untouched by the event methods, so any code holding the sink may set or read
        /// it.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// Each handler field is public and read anew on every event. Reassigning a field, or
        /// setting it to null, changes delivery from the next event on. A field may hold a combined
        /// delegate, in which case all of its targets run in turn.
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
        /// The handler type must take its first parameter by ref, so that a replacement string
        /// reaches OnProxyNewCallSession's caller.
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
        public _DGTSIPAPIEvents_OnCallSessionProgressEventHandler m_OnCallSessionProgressDelegate;
    }
}
