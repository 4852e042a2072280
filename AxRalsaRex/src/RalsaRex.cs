namespace AxRalsaRex {
    
    
    /// <summary>
    ///_DGTSIPAPIEvents_OnAudioPlayDoneEventHandler 代表处理 OnAudioPlayDone 事件的方法。
    /// </summary>
    public delegate void _DGTSIPAPIEvents_OnAudioPlayDoneEventHandler(object sender, AxRalsaRex._DGTSIPAPIEvents_OnAudioPlayDoneEvent e);
    
    /// <summary>
    ///_DGTSIPAPIEvents_OnAudioRecordDoneEventHandler 代表处理 OnAudioRecordDone 事件的方法。
    /// </summary>
    public delegate void _DGTSIPAPIEvents_OnAudioRecordDoneEventHandler(object sender, AxRalsaRex._DGTSIPAPIEvents_OnAudioRecordDoneEvent e);
    
    /// <summary>
    ///_DGTSIPAPIEvents_OnAudioStatusEventHandler 代表处理 OnAudioStatus 事件的方法。
    /// </summary>
    public delegate void _DGTSIPAPIEvents_OnAudioStatusEventHandler(object sender, AxRalsaRex._DGTSIPAPIEvents_OnAudioStatusEvent e);
    
    /// <summary>
    ///_DGTSIPAPIEvents_OnAudioStatusExEventHandler 代表处理 OnAudioStatusEx 事件的方法。
    /// </summary>
    public delegate void _DGTSIPAPIEvents_OnAudioStatusExEventHandler(object sender, AxRalsaRex._DGTSIPAPIEvents_OnAudioStatusExEvent e);
    
    /// <summary>
    ///_DGTSIPAPIEvents_OnCallConnectedEventHandler 代表处理 OnCallConnected 事件的方法。
    /// </summary>
    public delegate void _DGTSIPAPIEvents_OnCallConnectedEventHandler(object sender, AxRalsaRex._DGTSIPAPIEvents_OnCallConnectedEvent e);
    
    /// <summary>
    ///_DGTSIPAPIEvents_OnCallDialingEventHandler 代表处理 OnCallDialing 事件的方法。
    /// </summary>
    public delegate void _DGTSIPAPIEvents_OnCallDialingEventHandler(object sender, AxRalsaRex._DGTSIPAPIEvents_OnCallDialingEvent e);
    
    /// <summary>
    ///_DGTSIPAPIEvents_OnCallHoldingEventHandler 代表处理 OnCallHolding 事件的方法。
    /// </summary>
    public delegate void _DGTSIPAPIEvents_OnCallHoldingEventHandler(object sender, AxRalsaRex._DGTSIPAPIEvents_OnCallHoldingEvent e);
    
    /// <summary>
    ///_DGTSIPAPIEvents_OnCallIdleEventHandler 代表处理 OnCallIdle 事件的方法。
    /// </summary>
    public delegate void _DGTSIPAPIEvents_OnCallIdleEventHandler(object sender, AxRalsaRex._DGTSIPAPIEvents_OnCallIdleEvent e);
    
    /// <summary>
    ///_DGTSIPAPIEvents_OnCallIdleExEventHandler 代表处理 OnCallIdleEx 事件的方法。
    /// </summary>
    public delegate void _DGTSIPAPIEvents_OnCallIdleExEventHandler(object sender, AxRalsaRex._DGTSIPAPIEvents_OnCallIdleExEvent e);
    
    /// <summary>
    ///_DGTSIPAPIEvents_OnCallOfferedEventHandler 代表处理 OnCallOffered 事件的方法。
    /// </summary>
    public delegate void _DGTSIPAPIEvents_OnCallOfferedEventHandler(object sender, AxRalsaRex._DGTSIPAPIEvents_OnCallOfferedEvent e);
    
    /// <summary>
    ///_DGTSIPAPIEvents_OnCallOfferedExEventHandler 代表处理 OnCallOfferedEx 事件的方法。
    /// </summary>
    public delegate void _DGTSIPAPIEvents_OnCallOfferedExEventHandler(object sender, AxRalsaRex._DGTSIPAPIEvents_OnCallOfferedExEvent e);
    
    /// <summary>
    ///_DGTSIPAPIEvents_OnCallRingingEventHandler 代表处理 OnCallRinging 事件的方法。
    /// </summary>
    public delegate void _DGTSIPAPIEvents_OnCallRingingEventHandler(object sender, AxRalsaRex._DGTSIPAPIEvents_OnCallRingingEvent e);
    
    /// <summary>
    ///_DGTSIPAPIEvents_OnCallSessionProgressEventHandler 代表处理 OnCallSessionProgress 事件的方法。
    /// </summary>
    public delegate void _DGTSIPAPIEvents_OnCallSessionProgressEventHandler(object sender, AxRalsaRex._DGTSIPAPIEvents_OnCallSessionProgressEvent e);
    
    /// <summary>
    ///_DGTSIPAPIEvents_OnCallTransferingEventHandler 代表处理 OnCallTransfering 事件的方法。
    /// </summary>
    public delegate void _DGTSIPAPIEvents_OnCallTransferingEventHandler(object sender, AxRalsaRex._DGTSIPAPIEvents_OnCallTransferingEvent e);
    
    /// <summary>
    ///_DGTSIPAPIEvents_OnConfAudioPlayDoneEventHandler 代表处理 OnConfAudioPlayDone 事件的方法。
    /// </summary>
    public delegate void _DGTSIPAPIEvents_OnConfAudioPlayDoneEventHandler(object sender, AxRalsaRex._DGTSIPAPIEvents_OnConfAudioPlayDoneEvent e);
    
    /// <summary>
    ///_DGTSIPAPIEvents_OnConfAudioRecordDoneEventHandler 代表处理 OnConfAudioRecordDone 事件的方法。
    /// </summary>
    public delegate void _DGTSIPAPIEvents_OnConfAudioRecordDoneEventHandler(object sender, AxRalsaRex._DGTSIPAPIEvents_OnConfAudioRecordDoneEvent e);
    
    /// <summary>
    ///_DGTSIPAPIEvents_OnConfAudioStatusEventHandler 代表处理 OnConfAudioStatus 事件的方法。
    /// </summary>
    public delegate void _DGTSIPAPIEvents_OnConfAudioStatusEventHandler(object sender, AxRalsaRex._DGTSIPAPIEvents_OnConfAudioStatusEvent e);
    
    /// <summary>
    ///_DGTSIPAPIEvents_OnDTMFDoneEventHandler 代表处理 OnDTMFDone 事件的方法。
    /// </summary>
    public delegate void _DGTSIPAPIEvents_OnDTMFDoneEventHandler(object sender, AxRalsaRex._DGTSIPAPIEvents_OnDTMFDoneEvent e);
    
    /// <summary>
    ///_DGTSIPAPIEvents_OnDTMFKeyDownEventHandler 代表处理 OnDTMFKeyDown 事件的方法。
    /// </summary>
    public delegate void _DGTSIPAPIEvents_OnDTMFKeyDownEventHandler(object sender, AxRalsaRex._DGTSIPAPIEvents_OnDTMFKeyDownEvent e);
    
    /// <summary>
    ///_DGTSIPAPIEvents_OnDTMFKeyUpEventHandler 代表处理 OnDTMFKeyUp 事件的方法。
    /// </summary>
    public delegate void _DGTSIPAPIEvents_OnDTMFKeyUpEventHandler(object sender, AxRalsaRex._DGTSIPAPIEvents_OnDTMFKeyUpEvent e);
    
    /// <summary>
    ///_DGTSIPAPIEvents_OnDetectHumanVoiceDoneEventHandler 代表处理 OnDetectHumanVoiceDone 事件的方法。
    /// </summary>
    public delegate void _DGTSIPAPIEvents_OnDetectHumanVoiceDoneEventHandler(object sender, AxRalsaRex._DGTSIPAPIEvents_OnDetectHumanVoiceDoneEvent e);
    
    /// <summary>
    ///_DGTSIPAPIEvents_OnNotifySimpleMsgSummaryEventHandler 代表处理 OnNotifySimpleMsgSummary 事件的方法。
    /// </summary>
    public delegate void _DGTSIPAPIEvents_OnNotifySimpleMsgSummaryEventHandler(object sender, AxRalsaRex._DGTSIPAPIEvents_OnNotifySimpleMsgSummaryEvent e);
    
    /// <summary>
    ///_DGTSIPAPIEvents_OnProxyCallSessionStatusEventHandler 代表处理 OnProxyCallSessionStatus 事件的方法。
    /// </summary>
    public delegate void _DGTSIPAPIEvents_OnProxyCallSessionStatusEventHandler(object sender, AxRalsaRex._DGTSIPAPIEvents_OnProxyCallSessionStatusEvent e);
    
    /// <summary>
    ///_DGTSIPAPIEvents_OnProxyCallTransactionEventHandler 代表处理 OnProxyCallTransaction 事件的方法。
    /// </summary>
    public delegate void _DGTSIPAPIEvents_OnProxyCallTransactionEventHandler(object sender, AxRalsaRex._DGTSIPAPIEvents_OnProxyCallTransactionEvent e);
    
    /// <summary>
    ///_DGTSIPAPIEvents_OnProxyNewCallSessionEventHandler 代表处理 OnProxyNewCallSession 事件的方法。
    /// </summary>
    public delegate void _DGTSIPAPIEvents_OnProxyNewCallSessionEventHandler(object sender, AxRalsaRex._DGTSIPAPIEvents_OnProxyNewCallSessionEvent e);
    
    /// <summary>
    ///_DGTSIPAPIEvents_OnProxyUserRegisteredEventHandler 代表处理 OnProxyUserRegistered 事件的方法。
    /// </summary>
    public delegate void _DGTSIPAPIEvents_OnProxyUserRegisteredEventHandler(object sender, AxRalsaRex._DGTSIPAPIEvents_OnProxyUserRegisteredEvent e);
    
    /// <summary>
    ///_DGTSIPAPIEvents_OnProxyUserRegisteredExEventHandler 代表处理 OnProxyUserRegisteredEx 事件的方法。
    /// </summary>
    public delegate void _DGTSIPAPIEvents_OnProxyUserRegisteredExEventHandler(object sender, AxRalsaRex._DGTSIPAPIEvents_OnProxyUserRegisteredExEvent e);
    
    /// <summary>
    ///_DGTSIPAPIEvents_OnProxyUserSubscribedEventHandler 代表处理 OnProxyUserSubscribed 事件的方法。
    /// </summary>
    public delegate void _DGTSIPAPIEvents_OnProxyUserSubscribedEventHandler(object sender, AxRalsaRex._DGTSIPAPIEvents_OnProxyUserSubscribedEvent e);
    
    /// <summary>
    ///_DGTSIPAPIEvents_OnRTPPacketEventHandler 代表处理 OnRTPPacket 事件的方法。
    /// </summary>
    public delegate void _DGTSIPAPIEvents_OnRTPPacketEventHandler(object sender, AxRalsaRex._DGTSIPAPIEvents_OnRTPPacketEvent e);
    
    /// <summary>
    ///_DGTSIPAPIEvents_OnRecvDXAudioStatusEventHandler 代表处理 OnRecvDXAudioStatus 事件的方法。
    /// </summary>
    public delegate void _DGTSIPAPIEvents_OnRecvDXAudioStatusEventHandler(object sender, AxRalsaRex._DGTSIPAPIEvents_OnRecvDXAudioStatusEvent e);
    
    /// <summary>
    ///_DGTSIPAPIEvents_OnRecvErrorEventHandler 代表处理 OnRecvError 事件的方法。
    /// </summary>
    public delegate void _DGTSIPAPIEvents_OnRecvErrorEventHandler(object sender, AxRalsaRex._DGTSIPAPIEvents_OnRecvErrorEvent e);
    
    /// <summary>
    ///_DGTSIPAPIEvents_OnRecvMessageTextDeliveredEventHandler 代表处理 OnRecvMessageTextDelivered 事件的方法。
    /// </summary>
    public delegate void _DGTSIPAPIEvents_OnRecvMessageTextDeliveredEventHandler(object sender, AxRalsaRex._DGTSIPAPIEvents_OnRecvMessageTextDeliveredEvent e);
    
    /// <summary>
    ///_DGTSIPAPIEvents_OnRecvMessageTextEventHandler 代表处理 OnRecvMessageText 事件的方法。
    /// </summary>
    public delegate void _DGTSIPAPIEvents_OnRecvMessageTextEventHandler(object sender, AxRalsaRex._DGTSIPAPIEvents_OnRecvMessageTextEvent e);
    
    /// <summary>
    ///_DGTSIPAPIEvents_OnRecvNoAudioEventHandler 代表处理 OnRecvNoAudio 事件的方法。
    /// </summary>
    public delegate void _DGTSIPAPIEvents_OnRecvNoAudioEventHandler(object sender, AxRalsaRex._DGTSIPAPIEvents_OnRecvNoAudioEvent e);
    
    /// <summary>
    ///_DGTSIPAPIEvents_OnRecvNotifyPresenceEventHandler 代表处理 OnRecvNotifyPresence 事件的方法。
    /// </summary>
    public delegate void _DGTSIPAPIEvents_OnRecvNotifyPresenceEventHandler(object sender, AxRalsaRex._DGTSIPAPIEvents_OnRecvNotifyPresenceEvent e);
    
    /// <summary>
    ///_DGTSIPAPIEvents_OnRecvRegStatusEventHandler 代表处理 OnRecvRegStatus 事件的方法。
    /// </summary>
    public delegate void _DGTSIPAPIEvents_OnRecvRegStatusEventHandler(object sender, AxRalsaRex._DGTSIPAPIEvents_OnRecvRegStatusEvent e);
    
    /// <summary>
    ///_DGTSIPAPIEvents_OnRecvStatusEventHandler 代表处理 OnRecvStatus 事件的方法。
    /// </summary>
    public delegate void _DGTSIPAPIEvents_OnRecvStatusEventHandler(object sender, AxRalsaRex._DGTSIPAPIEvents_OnRecvStatusEvent e);
    
    /// <summary>
    ///_DGTSIPAPIEvents_OnRecvTimerEventHandler 代表处理 OnRecvTimer 事件的方法。
    /// </summary>
    public delegate void _DGTSIPAPIEvents_OnRecvTimerEventHandler(object sender, AxRalsaRex._DGTSIPAPIEvents_OnRecvTimerEvent e);
    
    /// <summary>
    ///_DGTSIPAPIEvents_OnRecvToneDetectedEventHandler 代表处理 OnRecvToneDetected 事件的方法。
    /// </summary>
    public delegate void _DGTSIPAPIEvents_OnRecvToneDetectedEventHandler(object sender, AxRalsaRex._DGTSIPAPIEvents_OnRecvToneDetectedEvent e);
    
    /// <summary>
    ///_DGTSIPAPIEvents_OnSIPMsgEventHandler 代表处理 OnSIPMsg 事件的方法。
    /// </summary>
    public delegate void _DGTSIPAPIEvents_OnSIPMsgEventHandler(object sender, AxRalsaRex._DGTSIPAPIEvents_OnSIPMsgEvent e);
    
    /// <summary>
    ///_DGTSIPAPIEvents_OnVoiceActivityDetectedEventHandler 代表处理 OnVoiceActivityDetected 事件的方法。
    /// </summary>
    public delegate void _DGTSIPAPIEvents_OnVoiceActivityDetectedEventHandler(object sender, AxRalsaRex._DGTSIPAPIEvents_OnVoiceActivityDetectedEvent e);
}
