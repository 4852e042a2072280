/*
 * Wraps a component exposing RalsaRex._DGTSIPAPI as a Windows Forms control, so a form can host it
 * and call it like any other control. AxHost drives the lifetime through the overridden members.
 * AttachInterfaces stores the component's interface in ocx. CreateSink reads ocx and connects an
 * AxGTSIPAPIEventMulticaster through a connection point. DetachSink disconnects it through the
 * saved cookie. Incoming component events flow from that multicaster into the internal
 * RaiseOnOn... relayers, which invoke the public events. Outgoing calls take the opposite path
 * through the public virtual wrappers, which refuse to run until ocx is set and otherwise forward
 * straight to the component.
 */
namespace AxRalsaRex {
    
    
    /// <summary>
    /// Visual class for the Control
    /// </summary>
    [System.Windows.Forms.AxHost.ClsidAttribute("{ff888d2e-39c2-42cc-879e-2d7ba36480e7}")]
    [System.ComponentModel.DesignTimeVisible(true)]
    [System.ComponentModel.DefaultEvent("OnCallConnected")]
    public class AxGTSIPAPI : System.Windows.Forms.AxHost {
        
        /// <summary>
        /// Set only in AttachInterfaces. Every public wrapper checks it for null first, so calls
        /// made before the underlying object is attached, or after that attach failed, throw
        /// InvalidActiveXStateException rather than NullReferenceException.
        /// </summary>
        private RalsaRex._DGTSIPAPI ocx;
        
        /// <summary>
        /// Created in CreateSink and holds a reference back to this control so it can forward
        /// component events to the RaiseOnOn... methods.
        /// </summary>
        private AxGTSIPAPIEventMulticaster eventMulticaster;
        
        /// <summary>
        /// Non-null only after a successful CreateSink; DetachSink relies on it to disconnect the
        /// event sink.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;
        
        /// <summary>
        /// The GUID string must stay identical to the one in the ClsidAttribute above, since both
        /// name the same component class.
        /// </summary>
        public AxGTSIPAPI() : 
                base("ff888d2e-39c2-42cc-879e-2d7ba36480e7") {
            // The about-box delegate points at AboutBox, which throws InvalidActiveXStateException
            // while ocx is null.
            this.SetAboutBoxDelegate(new System.Windows.Forms.AxHost.AboutBoxDelegate(this.AboutBox));
        }
        
        #region Event Relayers
        /// <summary>
        /// Each event is a field-like event on this control, so handlers can be attached before
        /// AttachInterfaces runs. Nothing reaches them until the multicaster created in CreateSink
        /// calls the matching relayer.
        /// </summary>
        public event _DGTSIPAPIEvents_OnRecvToneDetectedEventHandler OnRecvToneDetected;
        
        public event _DGTSIPAPIEvents_OnRecvNotifyPresenceEventHandler OnRecvNotifyPresence;
        
        public event _DGTSIPAPIEvents_OnRecvMessageTextEventHandler OnRecvMessageText;
        
        public event _DGTSIPAPIEvents_OnRecvMessageTextDeliveredEventHandler OnRecvMessageTextDelivered;
        
        public event _DGTSIPAPIEvents_OnCallIdleExEventHandler OnCallIdleEx;
        
        public event _DGTSIPAPIEvents_OnProxyUserSubscribedEventHandler OnProxyUserSubscribed;
        
        public event _DGTSIPAPIEvents_OnSIPMsgEventHandler OnSIPMsg;
        
        public event _DGTSIPAPIEvents_OnProxyUserRegisteredExEventHandler OnProxyUserRegisteredEx;
        
        public event _DGTSIPAPIEvents_OnCallOfferedExEventHandler OnCallOfferedEx;
        
        /// <summary>
        /// This is the event named in the DefaultEvent attribute, so a forms designer picks it when
        /// it generates a handler for the control.
        /// </summary>
        public event _DGTSIPAPIEvents_OnCallConnectedEventHandler OnCallConnected;
        
        public event _DGTSIPAPIEvents_OnCallOfferedEventHandler OnCallOffered;
        
        public event _DGTSIPAPIEvents_OnCallDialingEventHandler OnCallDialing;
        
        public event _DGTSIPAPIEvents_OnCallRingingEventHandler OnCallRinging;
        
        public event _DGTSIPAPIEvents_OnCallIdleEventHandler OnCallIdle;
        
        public event _DGTSIPAPIEvents_OnCallHoldingEventHandler OnCallHolding;
        
        public event _DGTSIPAPIEvents_OnCallTransferingEventHandler OnCallTransfering;
        
        public event _DGTSIPAPIEvents_OnAudioPlayDoneEventHandler OnAudioPlayDone;
        
        public event _DGTSIPAPIEvents_OnAudioRecordDoneEventHandler OnAudioRecordDone;
        
        public event _DGTSIPAPIEvents_OnAudioStatusEventHandler OnAudioStatus;
        
        public event _DGTSIPAPIEvents_OnDTMFDoneEventHandler OnDTMFDone;
        
        public event _DGTSIPAPIEvents_OnDTMFKeyDownEventHandler OnDTMFKeyDown;
        
        public event _DGTSIPAPIEvents_OnDTMFKeyUpEventHandler OnDTMFKeyUp;
        
        public event _DGTSIPAPIEvents_OnRecvStatusEventHandler OnRecvStatus;
        
        public event _DGTSIPAPIEvents_OnRecvRegStatusEventHandler OnRecvRegStatus;
        
        public event _DGTSIPAPIEvents_OnRecvErrorEventHandler OnRecvError;
        
        public event _DGTSIPAPIEvents_OnNotifySimpleMsgSummaryEventHandler OnNotifySimpleMsgSummary;
        
        public event _DGTSIPAPIEvents_OnRecvTimerEventHandler OnRecvTimer;
        
        public event _DGTSIPAPIEvents_OnVoiceActivityDetectedEventHandler OnVoiceActivityDetected;
        
        public event _DGTSIPAPIEvents_OnAudioStatusExEventHandler OnAudioStatusEx;
        
        public event _DGTSIPAPIEvents_OnProxyNewCallSessionEventHandler OnProxyNewCallSession;
        
        public event _DGTSIPAPIEvents_OnProxyCallSessionStatusEventHandler OnProxyCallSessionStatus;
        
        public event _DGTSIPAPIEvents_OnProxyCallTransactionEventHandler OnProxyCallTransaction;
        
        public event _DGTSIPAPIEvents_OnRTPPacketEventHandler OnRTPPacket;
        
        public event _DGTSIPAPIEvents_OnDetectHumanVoiceDoneEventHandler OnDetectHumanVoiceDone;
        
        public event _DGTSIPAPIEvents_OnRecvNoAudioEventHandler OnRecvNoAudio;
        
        public event _DGTSIPAPIEvents_OnProxyUserRegisteredEventHandler OnProxyUserRegistered;
        
        public event _DGTSIPAPIEvents_OnRecvDXAudioStatusEventHandler OnRecvDXAudioStatus;
        
        public event _DGTSIPAPIEvents_OnConfAudioStatusEventHandler OnConfAudioStatus;
        
        public event _DGTSIPAPIEvents_OnConfAudioPlayDoneEventHandler OnConfAudioPlayDone;
        
        public event _DGTSIPAPIEvents_OnConfAudioRecordDoneEventHandler OnConfAudioRecordDone;
        
        /// <summary>
        /// A C# event can be invoked only inside its declaring class. Every event here therefore
        /// needs a matching internal RaiseOnOn... relayer below before anything outside the class,
        /// such as the multicaster, can fire it.
        /// </summary>
        public event _DGTSIPAPIEvents_OnCallSessionProgressEventHandler OnCallSessionProgress;
        
        /// <summary>
        /// Each relayer reads the event field, tests it for null and then reads it again to invoke
        /// it. With no subscribers the component's event is dropped without error. A subscriber
        /// that throws propagates back into the caller, which is the multicaster.
        /// </summary>
        internal void RaiseOnOnRecvToneDetected(object sender, _DGTSIPAPIEvents_OnRecvToneDetectedEvent e) {
            // The relayers are internal, so only code in this assembly can raise the public
            // events. Code that uses the control can only add and remove handlers.
            if ((this.OnRecvToneDetected != null)) {
                // sender and e are handed on unchanged, so handlers see the sender the multicaster
                // chose, not necessarily this control.
                this.OnRecvToneDetected(sender, e);
            }
        }
        
        /// <summary>
        /// If one handler throws, handlers attached after it on the same event do not run, because
        /// invoking a multicast delegate stops at the first exception.
        /// </summary>
        internal void RaiseOnOnRecvNotifyPresence(object sender, _DGTSIPAPIEvents_OnRecvNotifyPresenceEvent e) {
            if ((this.OnRecvNotifyPresence != null)) {
                this.OnRecvNotifyPresence(sender, e);
            }
        }
        
        internal void RaiseOnOnRecvMessageText(object sender, _DGTSIPAPIEvents_OnRecvMessageTextEvent e) {
            if ((this.OnRecvMessageText != null)) {
                this.OnRecvMessageText(sender, e);
            }
        }
        
        internal void RaiseOnOnRecvMessageTextDelivered(object sender, _DGTSIPAPIEvents_OnRecvMessageTextDeliveredEvent e) {
            if ((this.OnRecvMessageTextDelivered != null)) {
                this.OnRecvMessageTextDelivered(sender, e);
            }
        }
        
        /// <summary>
        /// The Ex variants below are separate events from their plain counterparts (OnCallIdle,
        /// OnCallOffered, OnProxyUserRegistered, OnAudioStatus). Subscribing to one does not
        /// deliver the other.
        /// </summary>
        internal void RaiseOnOnCallIdleEx(object sender, _DGTSIPAPIEvents_OnCallIdleExEvent e) {
            if ((this.OnCallIdleEx != null)) {
                this.OnCallIdleEx(sender, e);
            }
        }
        
        internal void RaiseOnOnProxyUserSubscribed(object sender, _DGTSIPAPIEvents_OnProxyUserSubscribedEvent e) {
            if ((this.OnProxyUserSubscribed != null)) {
                this.OnProxyUserSubscribed(sender, e);
            }
        }
        
        internal void RaiseOnOnSIPMsg(object sender, _DGTSIPAPIEvents_OnSIPMsgEvent e) {
            if ((this.OnSIPMsg != null)) {
                this.OnSIPMsg(sender, e);
            }
        }
        
        internal void RaiseOnOnProxyUserRegisteredEx(object sender, _DGTSIPAPIEvents_OnProxyUserRegisteredExEvent e) {
            if ((this.OnProxyUserRegisteredEx != null)) {
                this.OnProxyUserRegisteredEx(sender, e);
            }
        }
        
        internal void RaiseOnOnCallOfferedEx(object sender, _DGTSIPAPIEvents_OnCallOfferedExEvent e) {
            if ((this.OnCallOfferedEx != null)) {
                this.OnCallOfferedEx(sender, e);
            }
        }
        
        /// <summary>
        /// The example form's title update takes this path: the multicaster calls this relayer, and
        /// the relayer calls the form's handler, which reads e.chanID.
        /// </summary>
        internal void RaiseOnOnCallConnected(object sender, _DGTSIPAPIEvents_OnCallConnectedEvent e) {
            if ((this.OnCallConnected != null)) {
                this.OnCallConnected(sender, e);
            }
        }
        
        internal void RaiseOnOnCallOffered(object sender, _DGTSIPAPIEvents_OnCallOfferedEvent e) {
            if ((this.OnCallOffered != null)) {
                this.OnCallOffered(sender, e);
            }
        }
        
        /// <summary>
        /// Dialing, ringing, idle, holding and transferring each have their own relayer. A handler
        /// that tracks call state must subscribe to every one of these events it needs.
        /// </summary>
        internal void RaiseOnOnCallDialing(object sender, _DGTSIPAPIEvents_OnCallDialingEvent e) {
            if ((this.OnCallDialing != null)) {
                this.OnCallDialing(sender, e);
            }
        }
        
        internal void RaiseOnOnCallRinging(object sender, _DGTSIPAPIEvents_OnCallRingingEvent e) {
            if ((this.OnCallRinging != null)) {
                this.OnCallRinging(sender, e);
            }
        }
        
        internal void RaiseOnOnCallIdle(object sender, _DGTSIPAPIEvents_OnCallIdleEvent e) {
            if ((this.OnCallIdle != null)) {
                this.OnCallIdle(sender, e);
            }
        }
        
        internal void RaiseOnOnCallHolding(object sender, _DGTSIPAPIEvents_OnCallHoldingEvent e) {
            if ((this.OnCallHolding != null)) {
                this.OnCallHolding(sender, e);
            }
        }
        
        internal void RaiseOnOnCallTransfering(object sender, _DGTSIPAPIEvents_OnCallTransferingEvent e) {
            if ((this.OnCallTransfering != null)) {
                this.OnCallTransfering(sender, e);
            }
        }
        
        internal void RaiseOnOnAudioPlayDone(object sender, _DGTSIPAPIEvents_OnAudioPlayDoneEvent e) {
            if ((this.OnAudioPlayDone != null)) {
                this.OnAudioPlayDone(sender, e);
            }
        }
        
        internal void RaiseOnOnAudioRecordDone(object sender, _DGTSIPAPIEvents_OnAudioRecordDoneEvent e) {
            if ((this.OnAudioRecordDone != null)) {
                this.OnAudioRecordDone(sender, e);
            }
        }
        
        internal void RaiseOnOnAudioStatus(object sender, _DGTSIPAPIEvents_OnAudioStatusEvent e) {
            if ((this.OnAudioStatus != null)) {
                this.OnAudioStatus(sender, e);
            }
        }
        
        /// <summary>
        /// OnDTMFDone, OnDTMFKeyDown and OnDTMFKeyUp are independent events, each with its own
        /// relayer and event object type.
        /// </summary>
        internal void RaiseOnOnDTMFDone(object sender, _DGTSIPAPIEvents_OnDTMFDoneEvent e) {
            if ((this.OnDTMFDone != null)) {
                this.OnDTMFDone(sender, e);
            }
        }
        
        internal void RaiseOnOnDTMFKeyDown(object sender, _DGTSIPAPIEvents_OnDTMFKeyDownEvent e) {
            if ((this.OnDTMFKeyDown != null)) {
                this.OnDTMFKeyDown(sender, e);
            }
        }
        
        internal void RaiseOnOnDTMFKeyUp(object sender, _DGTSIPAPIEvents_OnDTMFKeyUpEvent e) {
            if ((this.OnDTMFKeyUp != null)) {
                this.OnDTMFKeyUp(sender, e);
            }
        }
        
        internal void RaiseOnOnRecvStatus(object sender, _DGTSIPAPIEvents_OnRecvStatusEvent e) {
            if ((this.OnRecvStatus != null)) {
                this.OnRecvStatus(sender, e);
            }
        }
        
        internal void RaiseOnOnRecvRegStatus(object sender, _DGTSIPAPIEvents_OnRecvRegStatusEvent e) {
            if ((this.OnRecvRegStatus != null)) {
                this.OnRecvRegStatus(sender, e);
            }
        }
        
        internal void RaiseOnOnRecvError(object sender, _DGTSIPAPIEvents_OnRecvErrorEvent e) {
            if ((this.OnRecvError != null)) {
                this.OnRecvError(sender, e);
            }
        }
        
        internal void RaiseOnOnNotifySimpleMsgSummary(object sender, _DGTSIPAPIEvents_OnNotifySimpleMsgSummaryEvent e) {
            if ((this.OnNotifySimpleMsgSummary != null)) {
                this.OnNotifySimpleMsgSummary(sender, e);
            }
        }
        
        internal void RaiseOnOnRecvTimer(object sender, _DGTSIPAPIEvents_OnRecvTimerEvent e) {
            if ((this.OnRecvTimer != null)) {
                this.OnRecvTimer(sender, e);
            }
        }
        
        internal void RaiseOnOnVoiceActivityDetected(object sender, _DGTSIPAPIEvents_OnVoiceActivityDetectedEvent e) {
            if ((this.OnVoiceActivityDetected != null)) {
                this.OnVoiceActivityDetected(sender, e);
            }
        }
        
        internal void RaiseOnOnAudioStatusEx(object sender, _DGTSIPAPIEvents_OnAudioStatusExEvent e) {
            if ((this.OnAudioStatusEx != null)) {
                this.OnAudioStatusEx(sender, e);
            }
        }
        
        internal void RaiseOnOnProxyNewCallSession(object sender, _DGTSIPAPIEvents_OnProxyNewCallSessionEvent e) {
            if ((this.OnProxyNewCallSession != null)) {
                this.OnProxyNewCallSession(sender, e);
            }
        }
        
        internal void RaiseOnOnProxyCallSessionStatus(object sender, _DGTSIPAPIEvents_OnProxyCallSessionStatusEvent e) {
            if ((this.OnProxyCallSessionStatus != null)) {
                this.OnProxyCallSessionStatus(sender, e);
            }
        }
        
        internal void RaiseOnOnProxyCallTransaction(object sender, _DGTSIPAPIEvents_OnProxyCallTransactionEvent e) {
            if ((this.OnProxyCallTransaction != null)) {
                this.OnProxyCallTransaction(sender, e);
            }
        }
        
        /// <summary>
        /// Each relayer calls its handlers synchronously, so a slow handler here holds up the
        /// multicaster's call for every packet event.
        /// </summary>
        internal void RaiseOnOnRTPPacket(object sender, _DGTSIPAPIEvents_OnRTPPacketEvent e) {
            if ((this.OnRTPPacket != null)) {
                this.OnRTPPacket(sender, e);
            }
        }
        
        internal void RaiseOnOnDetectHumanVoiceDone(object sender, _DGTSIPAPIEvents_OnDetectHumanVoiceDoneEvent e) {
            if ((this.OnDetectHumanVoiceDone != null)) {
                this.OnDetectHumanVoiceDone(sender, e);
            }
        }
        
        internal void RaiseOnOnRecvNoAudio(object sender, _DGTSIPAPIEvents_OnRecvNoAudioEvent e) {
            if ((this.OnRecvNoAudio != null)) {
                this.OnRecvNoAudio(sender, e);
            }
        }
        
        internal void RaiseOnOnProxyUserRegistered(object sender, _DGTSIPAPIEvents_OnProxyUserRegisteredEvent e) {
            if ((this.OnProxyUserRegistered != null)) {
                this.OnProxyUserRegistered(sender, e);
            }
        }
        
        internal void RaiseOnOnRecvDXAudioStatus(object sender, _DGTSIPAPIEvents_OnRecvDXAudioStatusEvent e) {
            if ((this.OnRecvDXAudioStatus != null)) {
                this.OnRecvDXAudioStatus(sender, e);
            }
        }
        
        internal void RaiseOnOnConfAudioStatus(object sender, _DGTSIPAPIEvents_OnConfAudioStatusEvent e) {
            if ((this.OnConfAudioStatus != null)) {
                this.OnConfAudioStatus(sender, e);
            }
        }
        
        internal void RaiseOnOnConfAudioPlayDone(object sender, _DGTSIPAPIEvents_OnConfAudioPlayDoneEvent e) {
            if ((this.OnConfAudioPlayDone != null)) {
                this.OnConfAudioPlayDone(sender, e);
            }
        }
        
        internal void RaiseOnOnConfAudioRecordDone(object sender, _DGTSIPAPIEvents_OnConfAudioRecordDoneEvent e) {
            if ((this.OnConfAudioRecordDone != null)) {
                this.OnConfAudioRecordDone(sender, e);
            }
        }
        
        /// <summary>
        /// This is the last relayer. The relayers mirror the event declarations above one for one.
        /// </summary>
        internal void RaiseOnOnCallSessionProgress(object sender, _DGTSIPAPIEvents_OnCallSessionProgressEvent e) {
            if ((this.OnCallSessionProgress != null)) {
                this.OnCallSessionProgress(sender, e);
            }
        }
        #endregion
        
        /// <summary>
        /// From here on, every method follows the same pattern: it checks that ocx is attached,
        /// then makes one direct call whose arguments and result pass through unchanged. The name
        /// in the exception matches the method so the failing call can be identified.
        /// </summary>
        public virtual void SendAccept(int chanID) {
            // ActiveXInvokeKind.MethodInvoke marks this as a method call rather than a property
            // get or set. Every wrapper in this class passes the same value.
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SendAccept", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // SendAccept returns void, so no status value comes back through this call.
            this.ocx.SendAccept(chanID);
        }
        
        /// <summary>
        /// Takes only the channel, like SendAccept and SendAnswer. The three are separate component
        /// calls, and this wrapper neither orders nor combines them.
        /// </summary>
        public virtual void SendRing(int chanID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SendRing", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SendRing(chanID);
        }
        
        /// <summary>
        /// wavAudioFile is handed over as given. This wrapper does not check that the file exists
        /// and does not resolve a relative path.
        /// </summary>
        public virtual void SendSessionProgress(int chanID, string wavAudioFile) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SendSessionProgress", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SendSessionProgress(chanID, wavAudioFile);
        }
        
        /// <summary>
        /// direction and state are free strings, so a misspelled value compiles and reaches the
        /// component. No enumeration constrains them here.
        /// </summary>
        public virtual void ProxyUpdateUserState(int proxyID, string userName, string direction, string state) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ProxyUpdateUserState", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ProxyUpdateUserState(proxyID, userName, direction, state);
        }
        
        /// <summary>
        /// String results are returned as the component gives them. No null or empty check is done
        /// here.
        /// </summary>
        public virtual string GetPAssertedIdentity(int chanID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetPAssertedIdentity", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // This getter and SetPAssertedIdentity share only the chanID argument. The wrapper
            // caches nothing, so each read asks the component again.
            return this.ocx.GetPAssertedIdentity(chanID);
        }
        
        /// <summary>
        /// Pairs with GetPAssertedIdentity. The string goes across exactly as the caller passed it.
        /// </summary>
        public virtual void SetPAssertedIdentity(int chanID, string pAssertedIdentity) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetPAssertedIdentity", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetPAssertedIdentity(chanID, pAssertedIdentity);
        }
        
        /// <summary>
        /// GetPChargingVector and SetPChargingVector have the same per-channel get/set shape as the
        /// PAssertedIdentity pair above.
        /// </summary>
        public virtual string GetPChargingVector(int chanID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetPChargingVector", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetPChargingVector(chanID);
        }
        
        /// <summary>
        /// Nothing here links a value set through this call to a later GetPChargingVector. The
        /// component alone decides what that getter returns.
        /// </summary>
        public virtual void SetPChargingVector(int chanID, string pChargingVector) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetPChargingVector", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetPChargingVector(chanID, pChargingVector);
        }
        
        /// <summary>
        /// The four licence inputs go across in this order. chanNum is a plain int passed
        /// unchanged, and no relation to GetTotalChannelNumber is enforced here.
        /// </summary>
        public virtual string GetLicHWInfo(string appName, string licKey, int chanNum, string mACAddr) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetLicHWInfo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The pRetVal local adds nothing. The string is returned exactly as received, the same
            // as from the one-line getters.
            string pRetVal = this.ocx.GetLicHWInfo(appName, licKey, chanNum, mACAddr);
            return pRetVal;
        }
        
        /// <summary>
        /// appName is passed explicitly and independently of SetAppName. This wrapper does not fill
        /// one from the other.
        /// </summary>
        public virtual string GetLicFileName(string appName) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetLicFileName", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string pRetVal = this.ocx.GetLicFileName(appName);
            return pRetVal;
        }
        
        /// <summary>
        /// dTMFType is a bare int code. This wrapper maps no names to values, so callers must use
        /// the component's numbering.
        /// </summary>
        public virtual void SetChanDTMFType(int chanID, int dTMFType) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetChanDTMFType", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetChanDTMFType(chanID, dTMFType);
        }
        
        /// <summary>
        /// Returns the int code for chanID, read fresh from the component on every call.
        /// </summary>
        public virtual int GetChanDTMFType(int chanID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetChanDTMFType", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetChanDTMFType(chanID);
        }
        
        /// <summary>
        /// srcPort is unsigned 16-bit, so the full port range up to 65535 fits. The port getters
        /// further down return a signed short instead.
        /// </summary>
        public virtual void ProxySetUserInfoEx(int proxyID, string userName, string passwd, uint regTime, uint regExpireSec, string orgContact, string mappedContact, string uAName, int nATType, string srcIP, ushort srcPort, string fromID, string toID) {
            // regTime and regExpireSec are uint, so an int variable needs a cast such as
            // (uint)3600. A negative int cast this way wraps, so -1 becomes 4294967295.
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ProxySetUserInfoEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Thirteen positional arguments go across. fromID and toID, like orgContact and
            // mappedContact, are both strings, so swapping them compiles and is passed on
            // unnoticed.
            this.ocx.ProxySetUserInfoEx(proxyID, userName, passwd, regTime, regExpireSec, orgContact, mappedContact, uAName, nATType, srcIP, srcPort, fromID, toID);
        }
        
        /// <summary>
        /// SetChanAudioDir and SetChanDir are distinct calls with the same (chanID, int) shape. A
        /// value meant for one, passed to the other, still compiles.
        /// </summary>
        public virtual void SetChanAudioDir(int chanID, int audioDir) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetChanAudioDir", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetChanAudioDir(chanID, audioDir);
        }
        
        /// <summary>
        /// Mute status comes back as an int rather than a bool, and this wrapper does not normalize
        /// it to 0 or 1. Test it for nonzero rather than for exactly 1.
        /// </summary>
        public virtual int GetSpeakerMuteStatus() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetSpeakerMuteStatus", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetSpeakerMuteStatus();
        }
        
        /// <summary>
        /// enableMute is an int flag passed unchanged. The wrapper does not clamp it to 0 or 1.
        /// </summary>
        public virtual void SetMicMuteStatus(int enableMute) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetMicMuteStatus", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetMicMuteStatus(enableMute);
        }
        
        /// <summary>
        /// Microphone counterpart of GetSpeakerMuteStatus, with the same int result.
        /// </summary>
        public virtual int GetMicMuteStatus() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetMicMuteStatus", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetMicMuteStatus();
        }
        
        /// <summary>
        /// Each call asks the component anew. The wrapper keeps no snapshot that ties a count to
        /// later name lookups.
        /// </summary>
        public virtual int GetSoundDeviceCount() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetSoundDeviceCount", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetSoundDeviceCount();
        }
        
        /// <summary>
        /// deviceIndex is passed unchecked. Bounding it against GetSoundDeviceCount is left to the
        /// caller.
        /// </summary>
        public virtual string GetSoundDeviceName(int deviceIndex) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetSoundDeviceName", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetSoundDeviceName(deviceIndex);
        }
        
        /// <summary>
        /// Arguments go in channel, from, to, content order. All three text arguments are strings,
        /// so mixing up from and to compiles.
        /// </summary>
        public virtual void SendMessageText(int chanID, string msgFromAddr, string msgToAddr, string msgContent) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SendMessageText", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SendMessageText(chanID, msgFromAddr, msgToAddr, msgContent);
        }
        
        /// <summary>
        /// Render devices have their own count, name and primary-flag calls, separate from the
        /// sound-device and capture-device families.
        /// </summary>
        public virtual int GetRenderDeviceCount() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetRenderDeviceCount", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetRenderDeviceCount();
        }
        
        /// <summary>
        /// index goes through unchecked. Bounding it against GetRenderDeviceCount is left to the
        /// caller.
        /// </summary>
        public virtual string GetRenderDeviceName(int index) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetRenderDeviceName", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetRenderDeviceName(index);
        }
        
        /// <summary>
        /// Returns the component's bool for the given index. Nothing is cached, so every call
        /// crosses to the component.
        /// </summary>
        public virtual bool IsRenderDevicePrimary(int index) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IsRenderDevicePrimary", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.IsRenderDevicePrimary(index);
        }
        
        /// <summary>
        /// Capture-side twin of GetRenderDeviceCount.
        /// </summary>
        public virtual int GetCaptureDeviceCount() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCaptureDeviceCount", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetCaptureDeviceCount();
        }
        
        /// <summary>
        /// index is passed unchecked, as with GetRenderDeviceName.
        /// </summary>
        public virtual string GetCaptureDeviceName(int index) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCaptureDeviceName", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetCaptureDeviceName(index);
        }
        
        /// <summary>
        /// Capture-side twin of IsRenderDevicePrimary.
        /// </summary>
        public virtual bool IsCaptureDevicePrimary(int index) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IsCaptureDevicePrimary", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.IsCaptureDevicePrimary(index);
        }
        
        /// <summary>
        /// Adds replaceChanID to the two arguments of the plain SendTransfer. Both channel ids are
        /// ints and are passed in the stated order.
        /// </summary>
        public virtual void SendTransferEx(int chanID, string sTransferTo, int replaceChanID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SendTransferEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SendTransferEx(chanID, sTransferTo, replaceChanID);
        }
        
        /// <summary>
        /// Displays the About Box.
        /// </summary>
        public virtual void AboutBox() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AboutBox", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AboutBox();
        }
        
        /// <summary>
        /// Returns the component's short status code unchanged. The caller must check it, because
        /// no exception is raised for a non-success value.
        /// </summary>
        public virtual short SetChanUserData(int chanID, int dataIdx, uint userData) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetChanUserData", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // userData is uint, so an int needs a cast: (uint)5 passes 5, while (uint)(-1) passes
            // 4294967295.
            return this.ocx.SetChanUserData(chanID, dataIdx, userData);
        }
        
        /// <summary>
        /// userData is passed by ref, so the caller's variable is overwritten with the stored
        /// value. The short return value is the status.
        /// </summary>
        public virtual short GetChanUserData(int chanID, int dataIdx, ref uint userData) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetChanUserData", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The argument is ref rather than out, so the caller must assign it first, for example
            // uint v = 0 before passing ref v.
            return this.ocx.GetChanUserData(chanID, dataIdx, ref userData);
        }
        
        /// <summary>
        /// Returns a short status like SetChanUserData. String values go through this call, and
        /// numeric ones go through SetChanUserData.
        /// </summary>
        public virtual short SetChanUserStr(int chanID, int dataIdx, string strVal) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetChanUserStr", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetChanUserStr(chanID, dataIdx, strVal);
        }
        
        /// <summary>
        /// Unlike GetChanUserData, the value comes back as the return value, and no status code
        /// comes with it.
        /// </summary>
        public virtual string GetChanUserStr(int chanID, int dataIdx) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetChanUserStr", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetChanUserStr(chanID, dataIdx);
        }
        
        /// <summary>
        /// The chanID argument selects which channel the call is placed on. This wrapper does not
        /// check whether the channel is free or in range.
        /// </summary>
        public virtual void SendMakeEx(int chanID, string fromID, string toID, string uRI, string contactAddr) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SendMakeEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // contactAddr is a fifth argument beyond the from, to and URI strings. All of them are
            // strings passed in declared order.
            this.ocx.SendMakeEx(chanID, fromID, toID, uRI, contactAddr);
        }
        
        /// <summary>
        /// Takes an explicit code and description, unlike SendHungUp further down, which takes only
        /// the channel.
        /// </summary>
        public virtual void SendHangUp(int chanID, int code, string desc) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SendHangUp", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // code is an int and desc a string. The wrapper forwards both unchanged and does not
            // check that code lies in any range.
            this.ocx.SendHangUp(chanID, code, desc);
        }
        
        /// <summary>
        /// A sibling of ProxySetUserInfoEx with fewer arguments. It takes one contactAddr instead
        /// of orgContact and mappedContact, and has no srcIP, srcPort, fromID or toID.
        /// </summary>
        public virtual void ProxySetUserInfo(int proxyID, string userName, string passwd, uint regTime, uint regExpireSec, string contactAddr, string uAName, int nATType) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ProxySetUserInfo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // regTime and regExpireSec are uint here too, so int variables need explicit casts.
            this.ocx.ProxySetUserInfo(proxyID, userName, passwd, regTime, regExpireSec, contactAddr, uAName, nATType);
        }
        
        /// <summary>
        /// msgWaiting and cnt1 through cnt4 are positional ints, so their order at the call must
        /// match the declaration exactly.
        /// </summary>
        public virtual void ProxySetUserMsg(int proxyID, string userName, int msgWaiting, string msgSIPAcct, int cnt1, int cnt2, int cnt3, int cnt4) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ProxySetUserMsg", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ProxySetUserMsg(proxyID, userName, msgWaiting, msgSIPAcct, cnt1, cnt2, cnt3, cnt4);
        }
        
        /// <summary>
        /// ProxyDisableAllUsers and ProxyClearUsers both take only proxyID, but they are distinct
        /// component calls.
        /// </summary>
        public virtual void ProxyDisableAllUsers(int proxyID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ProxyDisableAllUsers", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ProxyDisableAllUsers(proxyID);
        }
        
        /// <summary>
        /// enabled is an int flag passed unchanged, not a bool.
        /// </summary>
        public virtual void SIPAccountEnable(int accHandle, int enabled) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SIPAccountEnable", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SIPAccountEnable(accHandle, enabled);
        }
        
        /// <summary>
        /// inLevel and outLevel are floats forwarded without scaling or clamping.
        /// </summary>
        public virtual void SetChanAudioLevel(int chanID, float inLevel, float outLevel) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetChanAudioLevel", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetChanAudioLevel(chanID, inLevel, outLevel);
        }
        
        /// <summary>
        /// sampleRate and bits sit in the same positions as audioSample and audioBit in
        /// SendSetAudioFormat.
        /// </summary>
        public virtual void SendConfSetAudioFormat(int confIndex, int audioCode, int sampleRate, int bits) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SendConfSetAudioFormat", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SendConfSetAudioFormat(confIndex, audioCode, sampleRate, bits);
        }
        
        /// <summary>
        /// extraHeader goes across as one string. This wrapper adds no line endings or formatting.
        /// </summary>
        public virtual void SetChanCallExtraSIPHeader(int chanID, string extraHeader) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetChanCallExtraSIPHeader", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetChanCallExtraSIPHeader(chanID, extraHeader);
        }
        
        /// <summary>
        /// The Ex stop adds opt and reason to the single chanID of SendStopAudio.
        /// </summary>
        public virtual void SendStopAudioEx(int chanID, int opt, string reason) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SendStopAudioEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SendStopAudioEx(chanID, opt, reason);
        }
        
        /// <summary>
        /// Conference counterpart of SendStopAudioEx, with the same three-argument shape.
        /// </summary>
        public virtual void SendConfStopAudioEx(int chanID, int opt, string reason) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SendConfStopAudioEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SendConfStopAudioEx(chanID, opt, reason);
        }
        
        /// <summary>
        /// Takes only chanID and returns nothing, so no status comes back through this call.
        /// </summary>
        public virtual void SendWaitForCall(int chanID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SendWaitForCall", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SendWaitForCall(chanID);
        }
        
        /// <summary>
        /// dir is a bare int and is distinct from the audioDir of SetChanAudioDir.
        /// </summary>
        public virtual void SetChanDir(int chanID, int dir) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetChanDir", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetChanDir(chanID, dir);
        }
        
        /// <summary>
        /// Returns the string the component gives for chanID. No parsing is done here.
        /// </summary>
        public virtual string GetChanSIPMsg(int chanID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetChanSIPMsg", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetChanSIPMsg(chanID);
        }
        
        /// <summary>
        /// Same six-argument shape as SendRecordAudioEx. Only the component call differs.
        /// </summary>
        public virtual void SendRecordAudio2(int chanID, string audioFileName, int maxDigit, string termStr, int timeOut, int startByte) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SendRecordAudio2", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SendRecordAudio2(chanID, audioFileName, maxDigit, termStr, timeOut, startByte);
        }
        
        /// <summary>
        /// audioCodec is a bare int. GetChanAudioCodec reads the value for the same chanID.
        /// </summary>
        public virtual void SetChanAudioCodec(int chanID, int audioCodec) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetChanAudioCodec", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetChanAudioCodec(chanID, audioCodec);
        }
        
        /// <summary>
        /// A false return is handed back, not thrown, so callers must test it.
        /// </summary>
        public virtual bool ProxyAddUser(int proxyID, string userName) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ProxyAddUser", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ProxyAddUser(proxyID, userName);
        }
        
        /// <summary>
        /// Same bool convention as ProxyAddUser.
        /// </summary>
        public virtual bool ProxyRemoveUser(int proxyID, string userName) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ProxyRemoveUser", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ProxyRemoveUser(proxyID, userName);
        }
        
        /// <summary>
        /// Returns nothing, unlike the bool of ProxyRemoveUser, so clearing gives no success flag
        /// here.
        /// </summary>
        public virtual void ProxyClearUsers(int proxyID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ProxyClearUsers", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ProxyClearUsers(proxyID);
        }
        
        /// <summary>
        /// password travels as a plain string argument. This wrapper does no processing on it.
        /// </summary>
        public virtual bool ProxySetUserPassword(int proxyID, string userName, string password) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ProxySetUserPassword", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ProxySetUserPassword(proxyID, userName, password);
        }
        
        /// <summary>
        /// Same six-argument shape as SendPlayAudioEx, but aimed at a conference rather than a
        /// channel.
        /// </summary>
        public virtual void SendConfPlayAudio(int confID, string audioFileName, int maxDigit, string termStr, int timeOut, int startByte) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SendConfPlayAudio", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SendConfPlayAudio(confID, audioFileName, maxDigit, termStr, timeOut, startByte);
        }
        
        /// <summary>
        /// Recording counterpart of SendConfPlayAudio, with an identical signature.
        /// </summary>
        public virtual void SendConfRecordAudio(int confID, string audioFileName, int maxDigit, string termStr, int timeOut, int startByte) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SendConfRecordAudio", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SendConfRecordAudio(confID, audioFileName, maxDigit, termStr, timeOut, startByte);
        }
        
        /// <summary>
        /// Takes three arguments like SendAddAudioEx. startByte plays the role that byteOffset
        /// plays there.
        /// </summary>
        public virtual void SendConfAddAudio(int confID, string audioFileName, int startByte) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SendConfAddAudio", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SendConfAddAudio(confID, audioFileName, startByte);
        }
        
        /// <summary>
        /// SendConfClearAudio, SendConfStopAudio and SendGetConfAudioStatus each take only confID.
        /// </summary>
        public virtual void SendConfClearAudio(int confID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SendConfClearAudio", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SendConfClearAudio(confID);
        }
        
        public virtual void SendConfStopAudio(int confID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SendConfStopAudio", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SendConfStopAudio(confID);
        }
        
        /// <summary>
        /// Returns nothing, so this call alone yields no status value.
        /// </summary>
        public virtual void SendGetConfAudioStatus(int confID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SendGetConfAudioStatus", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SendGetConfAudioStatus(confID);
        }
        
        /// <summary>
        /// The returned int is a handle. DestroyConf, SetChanInConf and GetConfIndex take this
        /// handle, while the SendConf... methods take a confID or confIndex instead. GetConfIndex
        /// is the call that maps from one to the other.
        /// </summary>
        public virtual int CreateConf() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CreateConf", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The int comes back unchanged. No check here tells a usable handle apart from a
            // failure value.
            return this.ocx.CreateConf();
        }
        
        public virtual void DestroyConf(int confHandle) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DestroyConf", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Nothing is returned, so whether the handle was valid is not reported through this
            // call.
            this.ocx.DestroyConf(confHandle);
        }
        
        /// <summary>
        /// The bool result reports the component's outcome. A false result is not turned into an
        /// exception.
        /// </summary>
        public virtual bool SetChanInConf(int confHandle, int chanID, int action) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetChanInConf", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // action is a bare int. SendSetChanInConference takes its own addIn int in the third
            // position, with a confID instead of a handle first.
            return this.ocx.SetChanInConf(confHandle, chanID, action);
        }
        
        public virtual int GetConfIndex(int confHandle) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetConfIndex", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The result is passed on unchanged. A failing lookup is not turned into an exception.
            return this.ocx.GetConfIndex(confHandle);
        }
        
        /// <summary>
        /// Clearing the tone list, adding tones, and starting and stopping detection are separate
        /// calls on the same chanID. Each is forwarded as soon as it is made.
        /// </summary>
        public virtual void SendClearToneList(int chanID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SendClearToneList", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SendClearToneList(chanID);
        }
        
        public virtual void SendAddTone(int chanID, int freq, int duration) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SendAddTone", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // freq and duration are ints forwarded without unit conversion or range checks.
            this.ocx.SendAddTone(chanID, freq, duration);
        }
        
        public virtual void SendStartToneDetection(int chanID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SendStartToneDetection", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SendStartToneDetection(chanID);
        }
        
        public virtual void SendStopToneDetection(int chanID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SendStopToneDetection", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SendStopToneDetection(chanID);
        }
        
        /// <summary>
        /// Enabling and disabling VAD are separate void calls. Nothing in this class tracks which
        /// state a channel is in.
        /// </summary>
        public virtual void SendEnableVAD(int chanID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SendEnableVAD", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SendEnableVAD(chanID);
        }
        
        public virtual void SendDisableVAD(int chanID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SendDisableVAD", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SendDisableVAD(chanID);
        }
        
        /// <summary>
        /// The returned handle is what SIPAccountEnable, SIPAccountRemove and SIPAccountIndex
        /// expect. SIPAccountGet and SIPAccountHandle take an index instead, from 0 up to
        /// SIPAccountCount().
        /// </summary>
        public virtual int SIPAccountAdd(string displayName, string userName, string domain, string proxy, string authorization, string password, int expireInSeconds, int regOnServer, int maxSimultaneousCalls, int retryInterval) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SIPAccountAdd", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Ten positional arguments go across, six strings and then four ints. Two strings such
            // as userName and authorization can be swapped and the call still compiles.
            return this.ocx.SIPAccountAdd(displayName, userName, domain, proxy, authorization, password, expireInSeconds, regOnServer, maxSimultaneousCalls, retryInterval);
        }
        
        /// <summary>
        /// Takes the handle, so an index must first go through SIPAccountHandle.
        /// </summary>
        public virtual void SIPAccountRemove(int accHandle) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SIPAccountRemove", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SIPAccountRemove(accHandle);
        }
        
        /// <summary>
        /// Read fresh from the component on every call. Nothing here is cached.
        /// </summary>
        public virtual int SIPAccountCount() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SIPAccountCount", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SIPAccountCount();
        }
        
        /// <summary>
        /// SIPAccountIndex and SIPAccountHandle convert between the two account identifiers in
        /// opposite directions.
        /// </summary>
        public virtual int SIPAccountIndex(int accHandle) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SIPAccountIndex", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SIPAccountIndex(accHandle);
        }
        
        public virtual int SIPAccountHandle(int accIndex) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SIPAccountHandle", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SIPAccountHandle(accIndex);
        }
        
        /// <summary>
        /// infoType selects which string comes back. It is a bare int with no names attached here.
        /// </summary>
        public virtual string SIPAccountGet(int accIndex, int infoType) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SIPAccountGet", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SIPAccountGet(accIndex, infoType);
        }
        
        /// <summary>
        /// GetChanCallID and the two tag getters each take a chanID and return the component's
        /// string unchanged.
        /// </summary>
        public virtual string GetChanCallID(int chanID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetChanCallID", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetChanCallID(chanID);
        }
        
        public virtual string GetChanCallFromTag(int chanID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetChanCallFromTag", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetChanCallFromTag(chanID);
        }
        
        public virtual string GetChanCallToTag(int chanID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetChanCallToTag", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetChanCallToTag(chanID);
        }
        
        /// <summary>
        /// Setter paired with GetSpeakerMuteStatus. enableMute is an int passed as given.
        /// </summary>
        public virtual void SetSpeakerMuteStatus(int enableMute) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetSpeakerMuteStatus", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetSpeakerMuteStatus(enableMute);
        }
        
        /// <summary>
        /// musicFolder is forwarded as a folder path string. randomOrder is an int flag and maxTime
        /// an int, and all are forwarded unchanged.
        /// </summary>
        public virtual void SendStartMusicOnHold(int chanID, string musicFolder, int randomOrder, int maxTime) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SendStartMusicOnHold", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SendStartMusicOnHold(chanID, musicFolder, randomOrder, maxTime);
        }
        
        /// <summary>
        /// Takes only chanID and is separate from SendStopAudio.
        /// </summary>
        public virtual void SendStopMusicOnHold(int chanID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SendStopMusicOnHold", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SendStopMusicOnHold(chanID);
        }
        
        /// <summary>
        /// The index passed to GetLocalIP is not checked. Bounding it with this count is left to
        /// the caller.
        /// </summary>
        public virtual int GetLocalIPCount() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetLocalIPCount", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetLocalIPCount();
        }
        
        public virtual string GetLocalIP(int index) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetLocalIP", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetLocalIP(index);
        }
        
        /// <summary>
        /// Takes no channel, unlike the per-channel stop calls. The bool result is handed back as
        /// is.
        /// </summary>
        public virtual bool StopSound() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("StopSound", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.StopSound();
        }
        
        /// <summary>
        /// The address and port come from separate calls, so a caller combining them crosses to the
        /// component twice.
        /// </summary>
        public virtual string GetPeerSIPIPAddress(int chanID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetPeerSIPIPAddress", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetPeerSIPIPAddress(chanID);
        }
        
        /// <summary>
        /// The port comes back as a signed 16-bit value, so any port above 32767 appears negative.
        /// For example, port 40000 reads as -25536, and (ushort)result recovers 40000. The same
        /// applies to the other short port getters.
        /// </summary>
        public virtual short GetPeerSIPIPPort(int chanID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetPeerSIPIPPort", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetPeerSIPIPPort(chanID);
        }
        
        /// <summary>
        /// RTP address getter. Its port partner, GetPeerRTPIPPort, returns the signed short
        /// described above.
        /// </summary>
        public virtual string GetPeerRTPIPAddress(int chanID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetPeerRTPIPAddress", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetPeerRTPIPAddress(chanID);
        }
        
        public virtual short GetPeerRTPIPPort(int chanID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetPeerRTPIPPort", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetPeerRTPIPPort(chanID);
        }
        
        public virtual string GetPeerSIPContactAddress(int chanID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetPeerSIPContactAddress", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetPeerSIPContactAddress(chanID);
        }
        
        /// <summary>
        /// v is a double passed straight through. The wrapper does not clamp it to any range.
        /// </summary>
        public virtual void SetMicVolumeEx(double v) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetMicVolumeEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetMicVolumeEx(v);
        }
        
        public virtual double GetMicVolumeEx() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetMicVolumeEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetMicVolumeEx();
        }
        
        /// <summary>
        /// Speaker twin of SetMicVolumeEx.
        /// </summary>
        public virtual void SetSpeakerVolumeEx(double v) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetSpeakerVolumeEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetSpeakerVolumeEx(v);
        }
        
        public virtual double GetSpeakerVolumeEx() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetSpeakerVolumeEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetSpeakerVolumeEx();
        }
        
        /// <summary>
        /// respCode is a string here, unlike the int code of SendHangUp, so a code such as 302 must
        /// be passed as "302".
        /// </summary>
        public virtual void SendRedirect(int chanID, string redirectTo, string respCode, string respText) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SendRedirect", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SendRedirect(chanID, redirectTo, respCode, respText);
        }
        
        /// <summary>
        /// Both key strings go straight to the component. No validation or encoding is done here.
        /// </summary>
        public virtual string EncryptStr(string sourceStr, string keyStr1, string keyStr2) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EncryptStr", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The result is returned exactly as the component produced it.
            string pRetVal = this.ocx.EncryptStr(sourceStr, keyStr1, keyStr2);
            return pRetVal;
        }
        
        /// <summary>
        /// CFGSetValueEx and CFGSetValue share the (key, value) shape but are distinct component
        /// calls.
        /// </summary>
        public virtual void CFGSetValueEx(string sKey, string sValue) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CFGSetValueEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.CFGSetValueEx(sKey, sValue);
        }
        
        /// <summary>
        /// byteOffset is the extra last argument compared with SendPlayAudio. maxDigits, termStr
        /// and timeOut keep their positions.
        /// </summary>
        public virtual void SendPlayAudioEx(int chanID, string audioFileName, int maxDigits, string termStr, int timeOut, int byteOffset) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SendPlayAudioEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SendPlayAudioEx(chanID, audioFileName, maxDigits, termStr, timeOut, byteOffset);
        }
        
        public virtual void SendRecordAudioEx(int chanID, string audioFileName, int maxDigits, string termStr, int timeOut, int byteOffset) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SendRecordAudioEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SendRecordAudioEx(chanID, audioFileName, maxDigits, termStr, timeOut, byteOffset);
        }
        
        /// <summary>
        /// Adds byteOffset to the two arguments of SendAddAudio.
        /// </summary>
        public virtual void SendAddAudioEx(int chanID, string audioFileName, int byteOffset) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SendAddAudioEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SendAddAudioEx(chanID, audioFileName, byteOffset);
        }
        
        /// <summary>
        /// InitProxySites and FreeProxySites take no arguments and return nothing, so no result
        /// reports whether they worked.
        /// </summary>
        public virtual void InitProxySites() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("InitProxySites", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.InitProxySites();
        }
        
        public virtual void FreeProxySites() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FreeProxySites", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.FreeProxySites();
        }
        
        /// <summary>
        /// Returns the component's int unchanged. No value is treated specially here.
        /// </summary>
        public virtual int ProxySetNewCallSessionAddr(int proxyID, int sessionID, string destSIPAddr) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ProxySetNewCallSessionAddr", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ProxySetNewCallSessionAddr(proxyID, sessionID, destSIPAddr);
        }
        
        /// <summary>
        /// SendSetChanStatus and SendGetChanStatus are void requests. GetChanStatus, further down,
        /// returns an int directly.
        /// </summary>
        public virtual void SendSetChanStatus(int chanID, int statusCode) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SendSetChanStatus", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SendSetChanStatus(chanID, statusCode);
        }
        
        public virtual void SendGetChanStatus(int chanID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SendGetChanStatus", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SendGetChanStatus(chanID);
        }
        
        /// <summary>
        /// Returns the file name string for chanID unchanged.
        /// </summary>
        public virtual string GetChanAudioRecordFileName(int chanID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetChanAudioRecordFileName", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetChanAudioRecordFileName(chanID);
        }
        
        /// <summary>
        /// The arguments come as two (proxyID, sessionID, direction) triples, the first for one
        /// side and the second for the other.
        /// </summary>
        public virtual int ProxyConnectCallSessions(int proxyID1, int sessionID1, int direction1, int proxyID2, int sessionID2, int direction2) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ProxyConnectCallSessions", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ProxyConnectCallSessions(proxyID1, sessionID1, direction1, proxyID2, sessionID2, direction2);
        }
        
        /// <summary>
        /// confID is the conference identifier used by the SendConf... family.
        /// </summary>
        public virtual void SendStartConference(int confID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SendStartConference", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SendStartConference(confID);
        }
        
        public virtual void SendStopConference(int confID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SendStopConference", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SendStopConference(confID);
        }
        
        /// <summary>
        /// addIn is an int flag forwarded unchanged.
        /// </summary>
        public virtual void SendSetChanInConference(int confID, int chanID, int addIn) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SendSetChanInConference", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SendSetChanInConference(confID, chanID, addIn);
        }
        
        /// <summary>
        /// The RTP duplex pair mirrors SendDuplexConnect and SendDuplexDisconnect, but it is a
        /// distinct set of component calls.
        /// </summary>
        public virtual void SendRTPDuplexConnect(int chanID1, int chanID2) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SendRTPDuplexConnect", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SendRTPDuplexConnect(chanID1, chanID2);
        }
        
        public virtual void SendRTPDuplexDisconnect(int chanID1, int chanID2) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SendRTPDuplexDisconnect", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SendRTPDuplexDisconnect(chanID1, chanID2);
        }
        
        /// <summary>
        /// Starting, stopping and resetting DX audio each take only chanID.
        /// </summary>
        public virtual void SendStartDXAudio(int chanID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SendStartDXAudio", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SendStartDXAudio(chanID);
        }
        
        public virtual void SendStopDXAudio(int chanID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SendStopDXAudio", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SendStopDXAudio(chanID);
        }
        
        public virtual void SendResetDXAudio(int chanID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SendResetDXAudio", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SendResetDXAudio(chanID);
        }
        
        /// <summary>
        /// No wrapper in this class checks a chanID against this total. Out-of-range ids reach the
        /// component as given.
        /// </summary>
        public virtual int GetTotalChannelNumber() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetTotalChannelNumber", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetTotalChannelNumber();
        }
        
        /// <summary>
        /// The local SIP port is a signed short. Values above 32767 need a (ushort) cast to read
        /// correctly, for example -5536 becomes 60000.
        /// </summary>
        public virtual short GetLocalSIPPort() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetLocalSIPPort", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetLocalSIPPort();
        }
        
        /// <summary>
        /// Same signed short form as GetLocalSIPPort.
        /// </summary>
        public virtual short GetLocalRTPPort() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetLocalRTPPort", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetLocalRTPPort();
        }
        
        /// <summary>
        /// Float setter, separate from the double SetMicVolumeEx.
        /// </summary>
        public virtual void SetMicVolume(float v) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetMicVolume", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetMicVolume(v);
        }
        
        public virtual float GetMicVolume() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetMicVolume", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The float overloads, SetMicVolume and GetMicVolume, are distinct calls from the
            // double ...VolumeEx ones. Values set through one are not converted by this wrapper
            // for the other.
            return this.ocx.GetMicVolume();
        }
        
        /// <summary>
        /// Float setter, separate from the double SetSpeakerVolumeEx.
        /// </summary>
        public virtual void SetSpeakerVolume(float v) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetSpeakerVolume", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetSpeakerVolume(v);
        }
        
        public virtual float GetSpeakerVolume() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetSpeakerVolume", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetSpeakerVolume();
        }
        
        /// <summary>
        /// Returns a bare int code. The wrapper maps no names to it.
        /// </summary>
        public virtual int GetDetectedNATType() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetDetectedNATType", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetDetectedNATType();
        }
        
        /// <summary>
        /// The public mapped address and its port come from two separate calls.
        /// </summary>
        public virtual string GetMappedPublicSIPIPAddress() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetMappedPublicSIPIPAddress", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetMappedPublicSIPIPAddress();
        }
        
        /// <summary>
        /// Signed short, like the other port getters.
        /// </summary>
        public virtual short GetMappedPublicSIPIPPort() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetMappedPublicSIPIPPort", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetMappedPublicSIPIPPort();
        }
        
        public virtual string GetAppName() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetAppName", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetAppName();
        }
        
        /// <summary>
        /// sAppName is forwarded unchanged. GetAppName reads the name from the component, not from
        /// this wrapper.
        /// </summary>
        public virtual void SetAppName(string sAppName) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetAppName", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetAppName(sAppName);
        }
        
        public virtual string GetLicTo() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetLicTo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Returned unchanged, as with the other licence getters.
            string pRetVal = this.ocx.GetLicTo();
            return pRetVal;
        }
        
        public virtual int GetChanAudioCodec(int chanID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetChanAudioCodec", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetChanAudioCodec(chanID);
        }
        
        /// <summary>
        /// num is a short, so an int variable needs a cast, for example (short)7.
        /// </summary>
        public virtual bool PlayNumberTone(short num) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PlayNumberTone", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.PlayNumberTone(num);
        }
        
        /// <summary>
        /// PlayLocalRingSound, PlayRemoteRingSound and PlayBusySound take no arguments and return
        /// the component's bool unchanged.
        /// </summary>
        public virtual bool PlayLocalRingSound() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PlayLocalRingSound", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.PlayLocalRingSound();
        }
        
        public virtual bool PlayRemoteRingSound() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PlayRemoteRingSound", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.PlayRemoteRingSound();
        }
        
        public virtual bool PlayBusySound() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PlayBusySound", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.PlayBusySound();
        }
        
        /// <summary>
        /// Returns the status as an int directly, unlike the void SendGetChanStatus request.
        /// </summary>
        public virtual int GetChanStatus(int chanID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetChanStatus", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetChanStatus(chanID);
        }
        
        /// <summary>
        /// The channel id here is a short, unlike every other per-channel call, which takes an int.
        /// An int variable must be cast explicitly, and ids above 32767 cannot be passed.
        /// </summary>
        public virtual string GetChanCallerNum(short chanID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetChanCallerNum", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetChanCallerNum(chanID);
        }
        
        /// <summary>
        /// Takes an int chanID, so it accepts the same variable as most methods without the cast
        /// that GetChanCallerNum needs.
        /// </summary>
        public virtual string GetChanCalleeNum(int chanID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetChanCalleeNum", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetChanCalleeNum(chanID);
        }
        
        public virtual System.DateTime GetChanCallStartTime(int chanID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetChanCallStartTime", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The control's DateTime is returned with no conversion or time-zone adjustment.
            return this.ocx.GetChanCallStartTime(chanID);
        }
        
        /// <summary>
        /// The end time comes back the same way as the start time, with no conversion.
        /// </summary>
        public virtual System.DateTime GetChanCallEndTime(int chanID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetChanCallEndTime", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetChanCallEndTime(chanID);
        }
        
        /// <summary>
        /// Returns the component's bool for chanID.
        /// </summary>
        public virtual bool GetChanCallOriginate(int chanID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetChanCallOriginate", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetChanCallOriginate(chanID);
        }
        
        /// <summary>
        /// The component's event processing is driven from the caller through this call. Events
        /// that reach the relayers above are forwarded only if CreateSink succeeded.
        /// </summary>
        public virtual void ProcessGTAPIEvent() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ProcessGTAPIEvent", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Returns nothing. Each call hands control to the component once.
            this.ocx.ProcessGTAPIEvent();
        }
        
        /// <summary>
        /// The code and the text of the last message come from two calls. This wrapper does not
        /// pair them.
        /// </summary>
        public virtual int GetChanLastMsgCode(int chanID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetChanLastMsgCode", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetChanLastMsgCode(chanID);
        }
        
        public virtual string GetChanLastMsgText(int chanID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetChanLastMsgText", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetChanLastMsgText(chanID);
        }
        
        /// <summary>
        /// milliSeconds is an int, so the longest value it can carry is 2147483647 ms, about 24.8
        /// days.
        /// </summary>
        public virtual void StartTimer(int chanID, int milliSeconds) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("StartTimer", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.StartTimer(chanID, milliSeconds);
        }
        
        /// <summary>
        /// Takes only chanID. No timer id is passed.
        /// </summary>
        public virtual void StopTimer(int chanID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("StopTimer", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.StopTimer(chanID);
        }
        
        /// <summary>
        /// Returns a bool from the component. CFGGetValue can be called without this check, since
        /// its default argument travels with the key.
        /// </summary>
        public virtual bool CFGKeyExists(string sKey) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CFGKeyExists", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.CFGKeyExists(sKey);
        }
        
        /// <summary>
        /// sDef is passed to the component along with the key. This wrapper adds no fallback of its
        /// own.
        /// </summary>
        public virtual string CFGGetValue(string sKey, string sDef) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CFGGetValue", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.CFGGetValue(sKey, sDef);
        }
        
        /// <summary>
        /// def is forwarded with the key, and the int result is returned unchanged.
        /// </summary>
        public virtual int CFGGetIntValue(string sKey, int def) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CFGGetIntValue", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.CFGGetIntValue(sKey, def);
        }
        
        /// <summary>
        /// Despite the name, both the default and the result are 32-bit ints, so longer values
        /// cannot pass through this signature.
        /// </summary>
        public virtual int CFGGetLongValue(string sKey, int def) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CFGGetLongValue", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.CFGGetLongValue(sKey, def);
        }
        
        public virtual void CFGSetValue(string sKey, string sVal) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CFGSetValue", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.CFGSetValue(sKey, sVal);
        }
        
        /// <summary>
        /// nLevel is a bare int and sInfo a string. Neither is filtered here.
        /// </summary>
        public virtual void Log(int nLevel, string sInfo) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Log", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Log(nLevel, sInfo);
        }
        
        /// <summary>
        /// CreateEnv, DestroyEnv, StartServer and StopServer report their outcome only as a bool.
        /// Callers must check the result, since a false return does not throw.
        /// </summary>
        public virtual bool CreateEnv() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CreateEnv", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.CreateEnv();
        }
        
        public virtual bool DestroyEnv() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DestroyEnv", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.DestroyEnv();
        }
        
        public virtual bool StartServer() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("StartServer", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.StartServer();
        }
        
        public virtual bool StopServer() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("StopServer", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.StopServer();
        }
        
        /// <summary>
        /// Note the argument order: callee comes before caller. This is the reverse of the from/to
        /// order in SendMakeEx.
        /// </summary>
        public virtual void SendMake(int chanID, string sCallee, string sCaller) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SendMake", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Both arguments are strings, so swapping callee and caller compiles and reaches the
            // component reversed.
            this.ocx.SendMake(chanID, sCallee, sCaller);
        }
        
        /// <summary>
        /// SendAnswer and SendAccept share the single-chanID shape but are distinct component
        /// calls.
        /// </summary>
        public virtual void SendAnswer(int chanID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SendAnswer", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SendAnswer(chanID);
        }
        
        /// <summary>
        /// Separate from SendHangUp, which also carries a code and a description. This call passes
        /// the channel alone.
        /// </summary>
        public virtual void SendHungUp(int chanID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SendHungUp", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SendHungUp(chanID);
        }
        
        /// <summary>
        /// Takes only chanID. Nothing in this class tracks hold state.
        /// </summary>
        public virtual void SendHold(int chanID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SendHold", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SendHold(chanID);
        }
        
        /// <summary>
        /// Two-argument form. SendTransferEx adds replaceChanID.
        /// </summary>
        public virtual void SendTransfer(int chanID, string sTransferTo) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SendTransfer", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SendTransfer(chanID, sTransferTo);
        }
        
        /// <summary>
        /// Both arguments are channel ids, and they are forwarded in the order given.
        /// </summary>
        public virtual void SendHandle(int chanID1, int chanID2) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SendHandle", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SendHandle(chanID1, chanID2);
        }
        
        /// <summary>
        /// SendGetStatus and SendGetChanStatus are distinct calls with the same chanID shape.
        /// </summary>
        public virtual void SendGetStatus(int chanID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SendGetStatus", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SendGetStatus(chanID);
        }
        
        /// <summary>
        /// sIPAccID is an int account identifier passed unchanged.
        /// </summary>
        public virtual void SendGetRegStatus(int sIPAccID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SendGetRegStatus", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SendGetRegStatus(sIPAccID);
        }
        
        /// <summary>
        /// dTMFStr goes across as one string. No characters are checked here.
        /// </summary>
        public virtual void SendPlayDTMFStr(int chanID, string dTMFStr) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SendPlayDTMFStr", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SendPlayDTMFStr(chanID, dTMFStr);
        }
        
        /// <summary>
        /// Enabling and disabling DTMF are separate void calls. No DTMF state is kept in this
        /// class.
        /// </summary>
        public virtual void SendEnableDTMF(int chanID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SendEnableDTMF", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SendEnableDTMF(chanID);
        }
        
        public virtual void SendDisableDTMF(int chanID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SendDisableDTMF", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SendDisableDTMF(chanID);
        }
        
        /// <summary>
        /// Each connect call below has a disconnect partner of the same shape that takes the same
        /// two channel ids.
        /// </summary>
        public virtual void SendDuplexConnect(int chanID1, int chanID2) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SendDuplexConnect", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SendDuplexConnect(chanID1, chanID2);
        }
        
        public virtual void SendDuplexDisconnect(int chanID1, int chanID2) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SendDuplexDisconnect", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SendDuplexDisconnect(chanID1, chanID2);
        }
        
        /// <summary>
        /// The half-connect variants use the same two-channel signature as the duplex ones.
        /// </summary>
        public virtual void SendHalfConnect(int chanID1, int chanID2) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SendHalfConnect", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SendHalfConnect(chanID1, chanID2);
        }
        
        public virtual void SendHalfDisconnect(int chanID1, int chanID2) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SendHalfDisconnect", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SendHalfDisconnect(chanID1, chanID2);
        }
        
        /// <summary>
        /// The plain play and record calls take no byte offset. The Ex and 2 variants add one as
        /// their last argument.
        /// </summary>
        public virtual void SendPlayAudio(int chanID, string audioFileName, int maxDigits, string termStr, int timeOut) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SendPlayAudio", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SendPlayAudio(chanID, audioFileName, maxDigits, termStr, timeOut);
        }
        
        public virtual void SendRecordAudio(int chanID, string audioFileName, int maxDigits, string termStr, int timeOut) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SendRecordAudio", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Record twin of SendPlayAudio, with the same five arguments.
            this.ocx.SendRecordAudio(chanID, audioFileName, maxDigits, termStr, timeOut);
        }
        
        /// <summary>
        /// Adds a file for chanID with no offset. SendAddAudioEx takes one.
        /// </summary>
        public virtual void SendAddAudio(int chanID, string audioFileName) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SendAddAudio", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SendAddAudio(chanID, audioFileName);
        }
        
        public virtual void SendClearAudio(int chanID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SendClearAudio", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SendClearAudio(chanID);
        }
        
        /// <summary>
        /// Single-argument stop. SendStopAudioEx adds opt and reason.
        /// </summary>
        public virtual void SendStopAudio(int chanID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SendStopAudio", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SendStopAudio(chanID);
        }
        
        /// <summary>
        /// The chanID overload of the audio format. SendConfSetAudioFormat takes a conference index
        /// in the same position.
        /// </summary>
        public virtual void SendSetAudioFormat(int chanID, int audioCode, int audioSample, int audioBit) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SendSetAudioFormat", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SendSetAudioFormat(chanID, audioCode, audioSample, audioBit);
        }
        
        /// <summary>
        /// A void request, so no status value comes back through this call.
        /// </summary>
        public virtual void SendGetAudioStatus(int chanID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SendGetAudioStatus", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SendGetAudioStatus(chanID);
        }
        
        /// <summary>
        /// Create the sink to listen for events for the Control.
        /// </summary>
        protected override void CreateSink() {
            // Any failure while creating the multicaster or the connection point is swallowed. The
            // control then still works for method calls, but none of the events declared above are
            // ever raised.
            try {
                // Each run makes a new multicaster and replaces any earlier one held in
                // eventMulticaster.
                this.eventMulticaster = new AxGTSIPAPIEventMulticaster(this);
                // The multicaster is passed as the sink object, so the component's events reach
                // this class only through it and its calls to the internal RaiseOnOn... methods.
                // The cookie is kept so DetachSink can undo this exact connection.
                this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(RalsaRex._DGTSIPAPIEvents));
            }
            catch (System.Exception) {
            }
        }
        
        /// <summary>
        /// Detach the sink from listening for events.
        /// </summary>
        protected override void DetachSink() {
            // If CreateSink failed before the cookie was assigned, cookie is null here. The
            // resulting exception is swallowed by the same catch, so detaching is always silent.
            try {
                this.cookie.Disconnect();
            }
            catch (System.Exception) {
            }
        }
        
        /// <summary>
        /// Called after the ActiveX control is attached to it's underlying ActiveX object.  
        /// Use this function to set up controls or do initialization.
        /// </summary>
        protected override void AttachInterfaces() {
            // The cast runs inside a swallowing catch, so if the object does not expose this
            // interface, ocx stays null and every wrapper method below throws
            // InvalidActiveXStateException instead of failing here.
            try {
                // This is the only place ocx is assigned. Nothing in this class resets it to null.
                this.ocx = ((RalsaRex._DGTSIPAPI)(this.GetOcx()));
            }
            catch (System.Exception) {
            }
        }
    }
}
