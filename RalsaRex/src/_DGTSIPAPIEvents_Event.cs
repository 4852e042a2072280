/*
 * Declares the event interface that managed code uses to subscribe to the SIP control's COM
 * callbacks, one event per callback, each with its own delegate type. ComVisible(false) keeps the
 * interface from being exported back to COM, and the FHidden flag marks it hidden in the type
 * library, so it serves only managed subscribers.
 */
using System.Runtime.InteropServices;

namespace RalsaRex
{
	/// <summary>
	/// The managed event view of _DGTSIPAPIEvents: one event per event method, with the handler
	/// delegate beside it. Adding a handler to a COM object of the control creates the provider named
	/// here, which advises a sink helper on the control's connection point for that handler.
	/// </summary>
	[ComEventInterface(typeof(_DGTSIPAPIEvents), typeof(_DGTSIPAPIEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface _DGTSIPAPIEvents_Event
	{
		/// <summary>
		/// Each event's delegate type is fixed here, and the provider's explicit implementation
		/// must use the same type or it no longer implements this interface.
		/// </summary>
		event _DGTSIPAPIEvents_OnCallConnectedEventHandler OnCallConnected;
		event _DGTSIPAPIEvents_OnCallOfferedEventHandler OnCallOffered;
		event _DGTSIPAPIEvents_OnCallDialingEventHandler OnCallDialing;
		event _DGTSIPAPIEvents_OnCallRingingEventHandler OnCallRinging;
		event _DGTSIPAPIEvents_OnCallIdleEventHandler OnCallIdle;
		event _DGTSIPAPIEvents_OnCallHoldingEventHandler OnCallHolding;
		event _DGTSIPAPIEvents_OnCallTransferingEventHandler OnCallTransfering;
		event _DGTSIPAPIEvents_OnAudioPlayDoneEventHandler OnAudioPlayDone;
		event _DGTSIPAPIEvents_OnAudioRecordDoneEventHandler OnAudioRecordDone;
		event _DGTSIPAPIEvents_OnAudioStatusEventHandler OnAudioStatus;
		event _DGTSIPAPIEvents_OnDTMFDoneEventHandler OnDTMFDone;
		event _DGTSIPAPIEvents_OnDTMFKeyDownEventHandler OnDTMFKeyDown;
		event _DGTSIPAPIEvents_OnDTMFKeyUpEventHandler OnDTMFKeyUp;
		event _DGTSIPAPIEvents_OnRecvStatusEventHandler OnRecvStatus;
		event _DGTSIPAPIEvents_OnRecvRegStatusEventHandler OnRecvRegStatus;
		event _DGTSIPAPIEvents_OnRecvErrorEventHandler OnRecvError;
		event _DGTSIPAPIEvents_OnNotifySimpleMsgSummaryEventHandler OnNotifySimpleMsgSummary;
		event _DGTSIPAPIEvents_OnRecvTimerEventHandler OnRecvTimer;
		event _DGTSIPAPIEvents_OnVoiceActivityDetectedEventHandler OnVoiceActivityDetected;
		/// <summary>
		/// OnAudioStatusEx is a separate event from OnAudioStatus with its own delegate type, so a
		/// handler added to one is not attached through the other's subscription.
		/// </summary>
		event _DGTSIPAPIEvents_OnAudioStatusExEventHandler OnAudioStatusEx;
		/// <summary>
		/// Events are subscribed one at a time, so adding a handler to one of them leaves all the
		/// others without that handler.
		/// </summary>
		event _DGTSIPAPIEvents_OnProxyNewCallSessionEventHandler OnProxyNewCallSession;
		event _DGTSIPAPIEvents_OnProxyCallSessionStatusEventHandler OnProxyCallSessionStatus;
		event _DGTSIPAPIEvents_OnProxyCallTransactionEventHandler OnProxyCallTransaction;
		event _DGTSIPAPIEvents_OnRTPPacketEventHandler OnRTPPacket;
		event _DGTSIPAPIEvents_OnDetectHumanVoiceDoneEventHandler OnDetectHumanVoiceDone;
		event _DGTSIPAPIEvents_OnRecvNoAudioEventHandler OnRecvNoAudio;
		event _DGTSIPAPIEvents_OnProxyUserRegisteredEventHandler OnProxyUserRegistered;
		event _DGTSIPAPIEvents_OnRecvDXAudioStatusEventHandler OnRecvDXAudioStatus;
		event _DGTSIPAPIEvents_OnConfAudioStatusEventHandler OnConfAudioStatus;
		event _DGTSIPAPIEvents_OnConfAudioPlayDoneEventHandler OnConfAudioPlayDone;
		event _DGTSIPAPIEvents_OnConfAudioRecordDoneEventHandler OnConfAudioRecordDone;
		event _DGTSIPAPIEvents_OnCallSessionProgressEventHandler OnCallSessionProgress;
		event _DGTSIPAPIEvents_OnRecvToneDetectedEventHandler OnRecvToneDetected;
		event _DGTSIPAPIEvents_OnRecvNotifyPresenceEventHandler OnRecvNotifyPresence;
		event _DGTSIPAPIEvents_OnRecvMessageTextEventHandler OnRecvMessageText;
		event _DGTSIPAPIEvents_OnRecvMessageTextDeliveredEventHandler OnRecvMessageTextDelivered;
		/// <summary>
		/// Likewise OnCallIdleEx and OnCallOfferedEx stand apart from OnCallIdle and OnCallOffered,
		/// and subscribers that want both forms must add a handler to each.
		/// </summary>
		event _DGTSIPAPIEvents_OnCallIdleExEventHandler OnCallIdleEx;
		event _DGTSIPAPIEvents_OnProxyUserSubscribedEventHandler OnProxyUserSubscribed;
		event _DGTSIPAPIEvents_OnSIPMsgEventHandler OnSIPMsg;
		event _DGTSIPAPIEvents_OnProxyUserRegisteredExEventHandler OnProxyUserRegisteredEx;
		event _DGTSIPAPIEvents_OnCallOfferedExEventHandler OnCallOfferedEx;
	}
}
