/*
 * Connects managed delegates to the outgoing event interface of a COM object through the
 * connection-point mechanism. The constructor stores the object as an IConnectionPointContainer,
 * and the first add_ call runs Init, which looks up one connection point by interface ID and
 * creates the helper list. Each add_ method advises a new _DGTSIPAPIEvents_SinkHelper that carries
 * the handler, and records the cookie that comes back. Each remove_ method unadvises the first
 * helper that holds an equal delegate for its event, and releases the connection point when that
 * removal empties the list. Dispose and the finalizer both run Cleanup, which unadvises whatever
 * helpers remain; the add_, remove_ and Cleanup paths all lock the instance and share the list and
 * the connection point.
 */
namespace RalsaRex {
    
    
    /// <summary>
    /// Holds the SinkHelpers for each of the Connections Points implemented
    /// on the CP Container passed to the constructor.
    /// </summary>
    internal sealed partial class _DGTSIPAPIEvents_EventProvider : _DGTSIPAPIEvents_Event, System.IDisposable {
        
        /// <summary>
        /// The event source given to the constructor. Only Init reads it, to look up the connection
        /// point, so it must stay valid for as long as new subscriptions can be made.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// One helper per successful add_ call of any event, in subscription order. It is null
        /// before the first subscription and again after the last remove_ call empties it, and it
        /// is set together with m_ConnectionPoint in Init.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// The single connection point all helpers are advised on. Null means it has not been
        /// looked up yet or was released by the last removal, and the add_ methods use that null to
        /// decide whether Init must run.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Looks up the connection point and starts a new, empty helper list. It is called only
        /// from add_ methods, inside their lock, and only while m_ConnectionPoint is null. At those
        /// moments the list is already null, so no listed helper is lost.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tempConnectionPoint = null;
            // The 16 bytes form the interface identifier passed to FindConnectionPoint, and the
            // container uses it to choose which of its connection points to return. Changing any
            // byte asks the container for a different interface.
            System.Guid tempGuid = new System.Guid(new byte[] {
                        211,
                        102,
                        173,
                        70,
                        149,
                        75,
                        197,
                        68,
                        150,
                        21,
                        176,
                        60,
                        158,
                        212,
                        254,
                        21});
            // FindConnectionPoint reports failure by throwing. For example, when the container has
            // no point for this identifier, the exception leaves the calling add_ method,
            // m_ConnectionPoint stays null, and the next subscription tries the lookup again.
            m_ConnectionPointContainer.FindConnectionPoint(ref tempGuid, out tempConnectionPoint);
            // The field is assigned only after the lookup has returned, so a failed lookup never
            // leaves a half-set state.
            m_ConnectionPoint = tempConnectionPoint;
            // A new list is created here because the previous one was set to null by the last
            // removal, or never existed.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Subscribes a handler to OnRecvToneDetected. The connection point is found lazily, a
        /// fresh helper is advised on it, the cookie and delegate are stored on that helper, and
        /// the helper is appended to the list. Each call creates its own helper, so the connection
        /// point holds one registration per subscribed handler across all events.
        /// </summary>
        public void add_OnRecvToneDetected(_DGTSIPAPIEvents_OnRecvToneDetectedEventHandler handler) {
            // The lock on the instance serializes every add_, remove_ and Cleanup call. Because of
            // it, the null check and Init cannot run twice at once, and the list is never changed
            // by two threads together.
            lock (this) {
                // A null connection point means no subscription is active on any event, so the
                // lookup is done now, at first use.
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                // A separate helper per call means that adding the same delegate twice gives two
                // helpers and two registrations. No duplicate check is made.
                _DGTSIPAPIEvents_SinkHelper tempSinkHelper = new _DGTSIPAPIEvents_SinkHelper();
                int tempCookie = 0;
                // Advise registers the helper as a sink and returns a cookie that identifies this
                // registration. If Advise throws, the helper is never listed and the exception
                // leaves the method.
                m_ConnectionPoint.Advise(tempSinkHelper, out tempCookie);
                // The cookie is kept because Unadvise in the remove_ methods and in Cleanup needs
                // it to cancel exactly this registration.
                tempSinkHelper.m_dwCookie = tempCookie;
                tempSinkHelper.m_OnRecvToneDetectedDelegate = handler;
                // Appending keeps subscription order, which decides which equal delegate the
                // remove_ methods find first.
                m_aEventSinkHelpers.Add(tempSinkHelper);
            }
        }
        
        /// <summary>
        /// Unsubscribes the first helper whose OnRecvToneDetected delegate equals the handler. It
        /// unadvises that helper and, when that helper was the only one listed for any event,
        /// releases the connection point. An unknown handler changes nothing.
        /// </summary>
        public void remove_OnRecvToneDetected(_DGTSIPAPIEvents_OnRecvToneDetectedEventHandler handler) {
            lock (this) {
                // The list is null before any subscription and after the last removal, and in both
                // cases there is nothing to remove.
                if ((m_aEventSinkHelpers != null)) {
                    int i = 0;
                    // The count is read before any removal. It is compared with 1 later to tell
                    // whether the matched helper was the last one listed.
                    int count = m_aEventSinkHelpers.Count;
                    for (; (i < count); i = (i + 1)) {
                        _DGTSIPAPIEvents_SinkHelper tempSinkHelper = ((_DGTSIPAPIEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        // Helpers with no delegate for this event are skipped by the null check.
                        // Delegate.Equals compares target and method, so an equal delegate built
                        // separately also matches.
                        if (((tempSinkHelper.m_OnRecvToneDetectedDelegate != null) 
                                    && tempSinkHelper.m_OnRecvToneDetectedDelegate.Equals(handler))) {
                            // The helper leaves the list before Unadvise. If Unadvise throws, the
                            // helper is already out of the list and the connection point is still
                            // held.
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                            // A count above 1 means other helpers, of this event or any other,
                            // still use the connection point, so it is kept.
                            if ((count > 1)) {
                                break;
                            }
                            else {
                                // The removed helper was the last one. The wrapper's reference to
                                // the connection point is released, and both fields are set to
                                // null so that the next add_ call runs Init again.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            // Only the first match is handled. Equal delegates added by later
                            // calls stay advised until further remove_ calls take them out one at
                            // a time.
                            break;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Subscribes a handler to OnRecvNotifyPresence by the shared steps: lazy Init, then a
        /// fresh helper advised on the one connection point, with its cookie and delegate stored
        /// before it is listed. A presence handler and a tone handler added one after the other
        /// give two separate cookies on that same point.
        /// </summary>
        public void add_OnRecvNotifyPresence(_DGTSIPAPIEvents_OnRecvNotifyPresenceEventHandler handler) {
            lock (this) {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                _DGTSIPAPIEvents_SinkHelper tempSinkHelper = new _DGTSIPAPIEvents_SinkHelper();
                int tempCookie = 0;
                m_ConnectionPoint.Advise(tempSinkHelper, out tempCookie);
                tempSinkHelper.m_dwCookie = tempCookie;
                tempSinkHelper.m_OnRecvNotifyPresenceDelegate = handler;
                m_aEventSinkHelpers.Add(tempSinkHelper);
            }
        }
        
        /// <summary>
        /// Unsubscribes the first helper whose OnRecvNotifyPresence delegate equals the handler.
        /// The count covers helpers of every event. With the list [tone, presence], removing the
        /// presence handler sees count 2, unadvises it and breaks, and the connection point stays
        /// held for the tone helper.
        /// </summary>
        public void remove_OnRecvNotifyPresence(_DGTSIPAPIEvents_OnRecvNotifyPresenceEventHandler handler) {
            lock (this) {
                if ((m_aEventSinkHelpers != null)) {
                    int i = 0;
                    int count = m_aEventSinkHelpers.Count;
                    for (; (i < count); i = (i + 1)) {
                        _DGTSIPAPIEvents_SinkHelper tempSinkHelper = ((_DGTSIPAPIEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((tempSinkHelper.m_OnRecvNotifyPresenceDelegate != null) 
                                    && tempSinkHelper.m_OnRecvNotifyPresenceDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            else {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Subscribes an OnRecvMessageText handler. The delegate is stored only after Advise has
        /// returned a cookie. If Advise throws, the lock statement still releases the lock, no
        /// helper is listed, and the connection point found by Init stays in place for the next
        /// attempt.
        /// </summary>
        public void add_OnRecvMessageText(_DGTSIPAPIEvents_OnRecvMessageTextEventHandler handler) {
            lock (this) {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                _DGTSIPAPIEvents_SinkHelper tempSinkHelper = new _DGTSIPAPIEvents_SinkHelper();
                int tempCookie = 0;
                m_ConnectionPoint.Advise(tempSinkHelper, out tempCookie);
                tempSinkHelper.m_dwCookie = tempCookie;
                tempSinkHelper.m_OnRecvMessageTextDelegate = handler;
                m_aEventSinkHelpers.Add(tempSinkHelper);
            }
        }
        
        /// <summary>
        /// Unsubscribes an OnRecvMessageText handler. A handler that was never added, or was
        /// already removed, matches nothing: the loop runs up to count without changing the list,
        /// and no exception is raised.
        /// </summary>
        public void remove_OnRecvMessageText(_DGTSIPAPIEvents_OnRecvMessageTextEventHandler handler) {
            lock (this) {
                if ((m_aEventSinkHelpers != null)) {
                    int i = 0;
                    int count = m_aEventSinkHelpers.Count;
                    for (; (i < count); i = (i + 1)) {
                        _DGTSIPAPIEvents_SinkHelper tempSinkHelper = ((_DGTSIPAPIEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((tempSinkHelper.m_OnRecvMessageTextDelegate != null) 
                                    && tempSinkHelper.m_OnRecvMessageTextDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            else {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Subscribes an OnRecvMessageTextDelivered handler. Adding the same delegate twice is not
        /// detected. It gives two helpers with two cookies, so the connection point holds two
        /// separate registrations for one handler.
        /// </summary>
        public void add_OnRecvMessageTextDelivered(_DGTSIPAPIEvents_OnRecvMessageTextDeliveredEventHandler handler) {
            lock (this) {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                _DGTSIPAPIEvents_SinkHelper tempSinkHelper = new _DGTSIPAPIEvents_SinkHelper();
                int tempCookie = 0;
                m_ConnectionPoint.Advise(tempSinkHelper, out tempCookie);
                tempSinkHelper.m_dwCookie = tempCookie;
                tempSinkHelper.m_OnRecvMessageTextDeliveredDelegate = handler;
                m_aEventSinkHelpers.Add(tempSinkHelper);
            }
        }
        
        /// <summary>
        /// Takes out one registration of the OnRecvMessageTextDelivered handler per call. With the
        /// delegate added twice, the list is [A, B] with both equal. The first call finds A at
        /// index 0 with count 2, unadvises it and breaks, and B stays advised. A second call finds
        /// B with count 1 and also releases the connection point.
        /// </summary>
        public void remove_OnRecvMessageTextDelivered(_DGTSIPAPIEvents_OnRecvMessageTextDeliveredEventHandler handler) {
            lock (this) {
                if ((m_aEventSinkHelpers != null)) {
                    int i = 0;
                    int count = m_aEventSinkHelpers.Count;
                    for (; (i < count); i = (i + 1)) {
                        _DGTSIPAPIEvents_SinkHelper tempSinkHelper = ((_DGTSIPAPIEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((tempSinkHelper.m_OnRecvMessageTextDeliveredDelegate != null) 
                                    && tempSinkHelper.m_OnRecvMessageTextDeliveredDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            else {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Subscribes an OnCallIdleEx handler. When this is the first subscription of any event,
        /// m_ConnectionPoint is null and Init runs inside the same lock, so two threads subscribing
        /// at once cannot both look up the connection point.
        /// </summary>
        public void add_OnCallIdleEx(_DGTSIPAPIEvents_OnCallIdleExEventHandler handler) {
            lock (this) {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                _DGTSIPAPIEvents_SinkHelper tempSinkHelper = new _DGTSIPAPIEvents_SinkHelper();
                int tempCookie = 0;
                m_ConnectionPoint.Advise(tempSinkHelper, out tempCookie);
                tempSinkHelper.m_dwCookie = tempCookie;
                tempSinkHelper.m_OnCallIdleExDelegate = handler;
                m_aEventSinkHelpers.Add(tempSinkHelper);
            }
        }
        
        /// <summary>
        /// Unsubscribes an OnCallIdleEx handler. Matching uses Delegate.Equals, so a new delegate
        /// created from the same method on the same target matches the one given to
        /// add_OnCallIdleEx, even though it is a different delegate object.
        /// </summary>
        public void remove_OnCallIdleEx(_DGTSIPAPIEvents_OnCallIdleExEventHandler handler) {
            lock (this) {
                if ((m_aEventSinkHelpers != null)) {
                    int i = 0;
                    int count = m_aEventSinkHelpers.Count;
                    for (; (i < count); i = (i + 1)) {
                        _DGTSIPAPIEvents_SinkHelper tempSinkHelper = ((_DGTSIPAPIEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((tempSinkHelper.m_OnCallIdleExDelegate != null) 
                                    && tempSinkHelper.m_OnCallIdleExDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            else {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Subscribes an OnProxyUserSubscribed handler. A null handler is not rejected: a helper is
        /// still advised and listed, with a null delegate for this event.
        /// </summary>
        public void add_OnProxyUserSubscribed(_DGTSIPAPIEvents_OnProxyUserSubscribedEventHandler handler) {
            lock (this) {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                _DGTSIPAPIEvents_SinkHelper tempSinkHelper = new _DGTSIPAPIEvents_SinkHelper();
                int tempCookie = 0;
                m_ConnectionPoint.Advise(tempSinkHelper, out tempCookie);
                tempSinkHelper.m_dwCookie = tempCookie;
                tempSinkHelper.m_OnProxyUserSubscribedDelegate = handler;
                m_aEventSinkHelpers.Add(tempSinkHelper);
            }
        }
        
        /// <summary>
        /// Unsubscribes an OnProxyUserSubscribed handler. Because of the null check, a helper
        /// listed with a null delegate is never matched here, even when null is passed. Such a
        /// helper stays advised until Cleanup unadvises it.
        /// </summary>
        public void remove_OnProxyUserSubscribed(_DGTSIPAPIEvents_OnProxyUserSubscribedEventHandler handler) {
            lock (this) {
                if ((m_aEventSinkHelpers != null)) {
                    int i = 0;
                    int count = m_aEventSinkHelpers.Count;
                    for (; (i < count); i = (i + 1)) {
                        _DGTSIPAPIEvents_SinkHelper tempSinkHelper = ((_DGTSIPAPIEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((tempSinkHelper.m_OnProxyUserSubscribedDelegate != null) 
                                    && tempSinkHelper.m_OnProxyUserSubscribedDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            else {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Subscribes an OnSIPMsg handler. The list keeps subscription order across all events, and
        /// Cleanup unadvises helpers in that same order.
        /// </summary>
        public void add_OnSIPMsg(_DGTSIPAPIEvents_OnSIPMsgEventHandler handler) {
            lock (this) {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                _DGTSIPAPIEvents_SinkHelper tempSinkHelper = new _DGTSIPAPIEvents_SinkHelper();
                int tempCookie = 0;
                m_ConnectionPoint.Advise(tempSinkHelper, out tempCookie);
                tempSinkHelper.m_dwCookie = tempCookie;
                tempSinkHelper.m_OnSIPMsgDelegate = handler;
                m_aEventSinkHelpers.Add(tempSinkHelper);
            }
        }
        
        /// <summary>
        /// Unsubscribes an OnSIPMsg handler. Indexing by i stays valid although RemoveAt moves
        /// later items down, because the loop breaks straight after the removal and reads no
        /// further index.
        /// </summary>
        public void remove_OnSIPMsg(_DGTSIPAPIEvents_OnSIPMsgEventHandler handler) {
            lock (this) {
                if ((m_aEventSinkHelpers != null)) {
                    int i = 0;
                    int count = m_aEventSinkHelpers.Count;
                    for (; (i < count); i = (i + 1)) {
                        _DGTSIPAPIEvents_SinkHelper tempSinkHelper = ((_DGTSIPAPIEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((tempSinkHelper.m_OnSIPMsgDelegate != null) 
                                    && tempSinkHelper.m_OnSIPMsgDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            else {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Subscribes an OnProxyUserRegisteredEx handler. The cookie stored here is the only handle
        /// used later to cancel this registration, and the remove_ method and Cleanup both pass it
        /// back to the same connection point.
        /// </summary>
        public void add_OnProxyUserRegisteredEx(_DGTSIPAPIEvents_OnProxyUserRegisteredExEventHandler handler) {
            lock (this) {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                _DGTSIPAPIEvents_SinkHelper tempSinkHelper = new _DGTSIPAPIEvents_SinkHelper();
                int tempCookie = 0;
                m_ConnectionPoint.Advise(tempSinkHelper, out tempCookie);
                tempSinkHelper.m_dwCookie = tempCookie;
                tempSinkHelper.m_OnProxyUserRegisteredExDelegate = handler;
                m_aEventSinkHelpers.Add(tempSinkHelper);
            }
        }
        
        /// <summary>
        /// Unsubscribes an OnProxyUserRegisteredEx handler. The list is changed before the COM
        /// call, so an exception from Unadvise leaves the list shorter by one while the connection
        /// point is still held.
        /// </summary>
        public void remove_OnProxyUserRegisteredEx(_DGTSIPAPIEvents_OnProxyUserRegisteredExEventHandler handler) {
            lock (this) {
                if ((m_aEventSinkHelpers != null)) {
                    int i = 0;
                    int count = m_aEventSinkHelpers.Count;
                    for (; (i < count); i = (i + 1)) {
                        _DGTSIPAPIEvents_SinkHelper tempSinkHelper = ((_DGTSIPAPIEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((tempSinkHelper.m_OnProxyUserRegisteredExDelegate != null) 
                                    && tempSinkHelper.m_OnProxyUserRegisteredExDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            else {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Subscribes an OnCallOfferedEx handler. Its delegate is kept on a separate helper from
        /// any OnCallOffered handler, because each add_ method creates its own helper and sets one
        /// delegate field on it.
        /// </summary>
        public void add_OnCallOfferedEx(_DGTSIPAPIEvents_OnCallOfferedExEventHandler handler) {
            lock (this) {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                _DGTSIPAPIEvents_SinkHelper tempSinkHelper = new _DGTSIPAPIEvents_SinkHelper();
                int tempCookie = 0;
                m_ConnectionPoint.Advise(tempSinkHelper, out tempCookie);
                tempSinkHelper.m_dwCookie = tempCookie;
                tempSinkHelper.m_OnCallOfferedExDelegate = handler;
                m_aEventSinkHelpers.Add(tempSinkHelper);
            }
        }
        
        /// <summary>
        /// Unsubscribes an OnCallOfferedEx handler. Only the OnCallOfferedEx field of each helper
        /// is compared, so the same delegate subscribed to another event is left alone.
        /// </summary>
        public void remove_OnCallOfferedEx(_DGTSIPAPIEvents_OnCallOfferedExEventHandler handler) {
            lock (this) {
                if ((m_aEventSinkHelpers != null)) {
                    int i = 0;
                    int count = m_aEventSinkHelpers.Count;
                    for (; (i < count); i = (i + 1)) {
                        _DGTSIPAPIEvents_SinkHelper tempSinkHelper = ((_DGTSIPAPIEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((tempSinkHelper.m_OnCallOfferedExDelegate != null) 
                                    && tempSinkHelper.m_OnCallOfferedExDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            else {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Subscribes an OnCallConnected handler. After a removal has emptied the list, both fields
        /// are null again, and this call repeats the Init lookup. A subscribe, unsubscribe,
        /// subscribe sequence therefore calls FindConnectionPoint twice.
        /// </summary>
        public void add_OnCallConnected(_DGTSIPAPIEvents_OnCallConnectedEventHandler handler) {
            lock (this) {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                _DGTSIPAPIEvents_SinkHelper tempSinkHelper = new _DGTSIPAPIEvents_SinkHelper();
                int tempCookie = 0;
                m_ConnectionPoint.Advise(tempSinkHelper, out tempCookie);
                tempSinkHelper.m_dwCookie = tempCookie;
                tempSinkHelper.m_OnCallConnectedDelegate = handler;
                m_aEventSinkHelpers.Add(tempSinkHelper);
            }
        }
        
        /// <summary>
        /// Unsubscribes an OnCallConnected handler. With one listed helper: count is 1, so the
        /// match is removed and unadvised, count &gt; 1 is false, the connection point is released,
        /// and both fields become null.
        /// </summary>
        public void remove_OnCallConnected(_DGTSIPAPIEvents_OnCallConnectedEventHandler handler) {
            lock (this) {
                if ((m_aEventSinkHelpers != null)) {
                    int i = 0;
                    int count = m_aEventSinkHelpers.Count;
                    for (; (i < count); i = (i + 1)) {
                        _DGTSIPAPIEvents_SinkHelper tempSinkHelper = ((_DGTSIPAPIEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((tempSinkHelper.m_OnCallConnectedDelegate != null) 
                                    && tempSinkHelper.m_OnCallConnectedDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            else {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Subscribes an OnCallOffered handler. Every step from the null check to the append runs
        /// under the instance lock, so a remove_ call on another thread finds either no helper or a
        /// helper whose cookie and delegate are already set.
        /// </summary>
        public void add_OnCallOffered(_DGTSIPAPIEvents_OnCallOfferedEventHandler handler) {
            lock (this) {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                _DGTSIPAPIEvents_SinkHelper tempSinkHelper = new _DGTSIPAPIEvents_SinkHelper();
                int tempCookie = 0;
                m_ConnectionPoint.Advise(tempSinkHelper, out tempCookie);
                tempSinkHelper.m_dwCookie = tempCookie;
                tempSinkHelper.m_OnCallOfferedDelegate = handler;
                m_aEventSinkHelpers.Add(tempSinkHelper);
            }
        }
        
        /// <summary>
        /// Unsubscribes an OnCallOffered handler. Take three listed helpers with the match at index
        /// 2: indices 0 and 1 are compared and skipped, index 2 is removed and unadvised, and since
        /// count is 3 the loop breaks with two helpers still advised.
        /// </summary>
        public void remove_OnCallOffered(_DGTSIPAPIEvents_OnCallOfferedEventHandler handler) {
            lock (this) {
                if ((m_aEventSinkHelpers != null)) {
                    int i = 0;
                    int count = m_aEventSinkHelpers.Count;
                    for (; (i < count); i = (i + 1)) {
                        _DGTSIPAPIEvents_SinkHelper tempSinkHelper = ((_DGTSIPAPIEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((tempSinkHelper.m_OnCallOfferedDelegate != null) 
                                    && tempSinkHelper.m_OnCallOfferedDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            else {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Subscribes an OnCallDialing handler. If the constructor was given null, the container
        /// field is null, and the Init call here fails with a NullReferenceException before any
        /// helper is created.
        /// </summary>
        public void add_OnCallDialing(_DGTSIPAPIEvents_OnCallDialingEventHandler handler) {
            lock (this) {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                _DGTSIPAPIEvents_SinkHelper tempSinkHelper = new _DGTSIPAPIEvents_SinkHelper();
                int tempCookie = 0;
                m_ConnectionPoint.Advise(tempSinkHelper, out tempCookie);
                tempSinkHelper.m_dwCookie = tempCookie;
                tempSinkHelper.m_OnCallDialingDelegate = handler;
                m_aEventSinkHelpers.Add(tempSinkHelper);
            }
        }
        
        /// <summary>
        /// Unsubscribes an OnCallDialing handler. Before the first add_ call on the instance the
        /// list is still null, so this call returns at once without touching the connection point.
        /// </summary>
        public void remove_OnCallDialing(_DGTSIPAPIEvents_OnCallDialingEventHandler handler) {
            lock (this) {
                if ((m_aEventSinkHelpers != null)) {
                    int i = 0;
                    int count = m_aEventSinkHelpers.Count;
                    for (; (i < count); i = (i + 1)) {
                        _DGTSIPAPIEvents_SinkHelper tempSinkHelper = ((_DGTSIPAPIEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((tempSinkHelper.m_OnCallDialingDelegate != null) 
                                    && tempSinkHelper.m_OnCallDialingDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            else {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Subscribes an OnCallRinging handler by advising one more helper. The number of live
        /// registrations equals the number of listed helpers: two ringing handlers and one idle
        /// handler mean three cookies.
        /// </summary>
        public void add_OnCallRinging(_DGTSIPAPIEvents_OnCallRingingEventHandler handler) {
            lock (this) {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                _DGTSIPAPIEvents_SinkHelper tempSinkHelper = new _DGTSIPAPIEvents_SinkHelper();
                int tempCookie = 0;
                m_ConnectionPoint.Advise(tempSinkHelper, out tempCookie);
                tempSinkHelper.m_dwCookie = tempCookie;
                tempSinkHelper.m_OnCallRingingDelegate = handler;
                m_aEventSinkHelpers.Add(tempSinkHelper);
            }
        }
        
        /// <summary>
        /// Unsubscribes an OnCallRinging handler. With one ringing helper and one idle helper
        /// listed, count is 2. Removing the ringing helper unadvises it and breaks, and the idle
        /// helper keeps the connection point in use.
        /// </summary>
        public void remove_OnCallRinging(_DGTSIPAPIEvents_OnCallRingingEventHandler handler) {
            lock (this) {
                if ((m_aEventSinkHelpers != null)) {
                    int i = 0;
                    int count = m_aEventSinkHelpers.Count;
                    for (; (i < count); i = (i + 1)) {
                        _DGTSIPAPIEvents_SinkHelper tempSinkHelper = ((_DGTSIPAPIEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((tempSinkHelper.m_OnCallRingingDelegate != null) 
                                    && tempSinkHelper.m_OnCallRingingDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            else {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Subscribes an OnCallIdle handler. Helpers exist per handler, not per event, so an event
        /// with no handler has no helper in the list.
        /// </summary>
        public void add_OnCallIdle(_DGTSIPAPIEvents_OnCallIdleEventHandler handler) {
            lock (this) {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                _DGTSIPAPIEvents_SinkHelper tempSinkHelper = new _DGTSIPAPIEvents_SinkHelper();
                int tempCookie = 0;
                m_ConnectionPoint.Advise(tempSinkHelper, out tempCookie);
                tempSinkHelper.m_dwCookie = tempCookie;
                tempSinkHelper.m_OnCallIdleDelegate = handler;
                m_aEventSinkHelpers.Add(tempSinkHelper);
            }
        }
        
        /// <summary>
        /// Unsubscribes an OnCallIdle handler. Only the first equal delegate is handled. Later
        /// equal ones, added by repeated add_OnCallIdle calls, stay advised until they are removed
        /// one call at a time or Cleanup runs.
        /// </summary>
        public void remove_OnCallIdle(_DGTSIPAPIEvents_OnCallIdleEventHandler handler) {
            lock (this) {
                if ((m_aEventSinkHelpers != null)) {
                    int i = 0;
                    int count = m_aEventSinkHelpers.Count;
                    for (; (i < count); i = (i + 1)) {
                        _DGTSIPAPIEvents_SinkHelper tempSinkHelper = ((_DGTSIPAPIEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((tempSinkHelper.m_OnCallIdleDelegate != null) 
                                    && tempSinkHelper.m_OnCallIdleDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            else {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Subscribes an OnCallHolding handler. The helper object itself is what Advise registers,
        /// and the list keeps a reference to each advised helper for as long as it stays
        /// registered.
        /// </summary>
        public void add_OnCallHolding(_DGTSIPAPIEvents_OnCallHoldingEventHandler handler) {
            lock (this) {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                _DGTSIPAPIEvents_SinkHelper tempSinkHelper = new _DGTSIPAPIEvents_SinkHelper();
                int tempCookie = 0;
                m_ConnectionPoint.Advise(tempSinkHelper, out tempCookie);
                tempSinkHelper.m_dwCookie = tempCookie;
                tempSinkHelper.m_OnCallHoldingDelegate = handler;
                m_aEventSinkHelpers.Add(tempSinkHelper);
            }
        }
        
        /// <summary>
        /// Unsubscribes an OnCallHolding handler. When the removed helper was the last one,
        /// ReleaseComObject drops the wrapper's reference to the connection point before the field
        /// is cleared, so the next add_ call works with a connection point looked up anew.
        /// </summary>
        public void remove_OnCallHolding(_DGTSIPAPIEvents_OnCallHoldingEventHandler handler) {
            lock (this) {
                if ((m_aEventSinkHelpers != null)) {
                    int i = 0;
                    int count = m_aEventSinkHelpers.Count;
                    for (; (i < count); i = (i + 1)) {
                        _DGTSIPAPIEvents_SinkHelper tempSinkHelper = ((_DGTSIPAPIEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((tempSinkHelper.m_OnCallHoldingDelegate != null) 
                                    && tempSinkHelper.m_OnCallHoldingDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            else {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Subscribes an OnCallTransfering handler with the shared add_ steps. The stored cookie
        /// and delegate belong to this one helper.
        /// </summary>
        public void add_OnCallTransfering(_DGTSIPAPIEvents_OnCallTransferingEventHandler handler) {
            lock (this) {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                _DGTSIPAPIEvents_SinkHelper tempSinkHelper = new _DGTSIPAPIEvents_SinkHelper();
                int tempCookie = 0;
                m_ConnectionPoint.Advise(tempSinkHelper, out tempCookie);
                tempSinkHelper.m_dwCookie = tempCookie;
                tempSinkHelper.m_OnCallTransferingDelegate = handler;
                m_aEventSinkHelpers.Add(tempSinkHelper);
            }
        }
        
        /// <summary>
        /// Unsubscribes an OnCallTransfering handler. The cast of each list entry succeeds because,
        /// in this class, only the add_ methods fill the list, and each of them adds one
        /// _DGTSIPAPIEvents_SinkHelper.
        /// </summary>
        public void remove_OnCallTransfering(_DGTSIPAPIEvents_OnCallTransferingEventHandler handler) {
            lock (this) {
                if ((m_aEventSinkHelpers != null)) {
                    int i = 0;
                    int count = m_aEventSinkHelpers.Count;
                    for (; (i < count); i = (i + 1)) {
                        _DGTSIPAPIEvents_SinkHelper tempSinkHelper = ((_DGTSIPAPIEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((tempSinkHelper.m_OnCallTransferingDelegate != null) 
                                    && tempSinkHelper.m_OnCallTransferingDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            else {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Subscribes an OnAudioPlayDone handler. The lookup happens at first use rather than in
        /// the constructor, so creating the provider alone never calls the container.
        /// </summary>
        public void add_OnAudioPlayDone(_DGTSIPAPIEvents_OnAudioPlayDoneEventHandler handler) {
            lock (this) {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                _DGTSIPAPIEvents_SinkHelper tempSinkHelper = new _DGTSIPAPIEvents_SinkHelper();
                int tempCookie = 0;
                m_ConnectionPoint.Advise(tempSinkHelper, out tempCookie);
                tempSinkHelper.m_dwCookie = tempCookie;
                tempSinkHelper.m_OnAudioPlayDoneDelegate = handler;
                m_aEventSinkHelpers.Add(tempSinkHelper);
            }
        }
        
        /// <summary>
        /// Unsubscribes an OnAudioPlayDone handler. One of the two break statements ends the loop
        /// after the single removal, whether the connection point was kept (count above 1) or
        /// released (count of 1).
        /// </summary>
        public void remove_OnAudioPlayDone(_DGTSIPAPIEvents_OnAudioPlayDoneEventHandler handler) {
            lock (this) {
                if ((m_aEventSinkHelpers != null)) {
                    int i = 0;
                    int count = m_aEventSinkHelpers.Count;
                    for (; (i < count); i = (i + 1)) {
                        _DGTSIPAPIEvents_SinkHelper tempSinkHelper = ((_DGTSIPAPIEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((tempSinkHelper.m_OnAudioPlayDoneDelegate != null) 
                                    && tempSinkHelper.m_OnAudioPlayDoneDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            else {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Subscribes an OnAudioRecordDone handler. If FindConnectionPoint throws during the lazy
        /// Init, m_ConnectionPoint stays null and the exception leaves this method, so the next
        /// add_ call of any event tries the lookup again.
        /// </summary>
        public void add_OnAudioRecordDone(_DGTSIPAPIEvents_OnAudioRecordDoneEventHandler handler) {
            lock (this) {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                _DGTSIPAPIEvents_SinkHelper tempSinkHelper = new _DGTSIPAPIEvents_SinkHelper();
                int tempCookie = 0;
                m_ConnectionPoint.Advise(tempSinkHelper, out tempCookie);
                tempSinkHelper.m_dwCookie = tempCookie;
                tempSinkHelper.m_OnAudioRecordDoneDelegate = handler;
                m_aEventSinkHelpers.Add(tempSinkHelper);
            }
        }
        
        /// <summary>
        /// Unsubscribes an OnAudioRecordDone handler. The connection point is released only on the
        /// path where the list becomes empty. Removing one of several helpers leaves it held.
        /// </summary>
        public void remove_OnAudioRecordDone(_DGTSIPAPIEvents_OnAudioRecordDoneEventHandler handler) {
            lock (this) {
                if ((m_aEventSinkHelpers != null)) {
                    int i = 0;
                    int count = m_aEventSinkHelpers.Count;
                    for (; (i < count); i = (i + 1)) {
                        _DGTSIPAPIEvents_SinkHelper tempSinkHelper = ((_DGTSIPAPIEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((tempSinkHelper.m_OnAudioRecordDoneDelegate != null) 
                                    && tempSinkHelper.m_OnAudioRecordDoneDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            else {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Subscribes an OnAudioStatus handler. OnAudioStatusEx has its own add_ method and
        /// delegate field, so a handler added here is not matched by remove_OnAudioStatusEx.
        /// </summary>
        public void add_OnAudioStatus(_DGTSIPAPIEvents_OnAudioStatusEventHandler handler) {
            lock (this) {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                _DGTSIPAPIEvents_SinkHelper tempSinkHelper = new _DGTSIPAPIEvents_SinkHelper();
                int tempCookie = 0;
                m_ConnectionPoint.Advise(tempSinkHelper, out tempCookie);
                tempSinkHelper.m_dwCookie = tempCookie;
                tempSinkHelper.m_OnAudioStatusDelegate = handler;
                m_aEventSinkHelpers.Add(tempSinkHelper);
            }
        }
        
        /// <summary>
        /// Unsubscribes an OnAudioStatus handler. With count 0 the loop body never runs. The list
        /// can be empty but not null only when an Advise failure left Init's new list without
        /// helpers.
        /// </summary>
        public void remove_OnAudioStatus(_DGTSIPAPIEvents_OnAudioStatusEventHandler handler) {
            lock (this) {
                if ((m_aEventSinkHelpers != null)) {
                    int i = 0;
                    int count = m_aEventSinkHelpers.Count;
                    for (; (i < count); i = (i + 1)) {
                        _DGTSIPAPIEvents_SinkHelper tempSinkHelper = ((_DGTSIPAPIEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((tempSinkHelper.m_OnAudioStatusDelegate != null) 
                                    && tempSinkHelper.m_OnAudioStatusDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            else {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Subscribes an OnDTMFDone handler. As in every add_ method, the new helper is appended
        /// last, so remove_OnDTMFDone finds it only after any earlier equal delegate.
        /// </summary>
        public void add_OnDTMFDone(_DGTSIPAPIEvents_OnDTMFDoneEventHandler handler) {
            lock (this) {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                _DGTSIPAPIEvents_SinkHelper tempSinkHelper = new _DGTSIPAPIEvents_SinkHelper();
                int tempCookie = 0;
                m_ConnectionPoint.Advise(tempSinkHelper, out tempCookie);
                tempSinkHelper.m_dwCookie = tempCookie;
                tempSinkHelper.m_OnDTMFDoneDelegate = handler;
                m_aEventSinkHelpers.Add(tempSinkHelper);
            }
        }
        
        /// <summary>
        /// Unsubscribes an OnDTMFDone handler. Take the list [keydown helper with no OnDTMFDone
        /// delegate, done1, done2], with done1 equal to done2 and count 3: index 0 is skipped,
        /// index 1 is removed and the loop breaks, so done2 moves to index 1 and stays advised.
        /// </summary>
        public void remove_OnDTMFDone(_DGTSIPAPIEvents_OnDTMFDoneEventHandler handler) {
            lock (this) {
                if ((m_aEventSinkHelpers != null)) {
                    int i = 0;
                    int count = m_aEventSinkHelpers.Count;
                    for (; (i < count); i = (i + 1)) {
                        _DGTSIPAPIEvents_SinkHelper tempSinkHelper = ((_DGTSIPAPIEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((tempSinkHelper.m_OnDTMFDoneDelegate != null) 
                                    && tempSinkHelper.m_OnDTMFDoneDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            else {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Subscribes an OnDTMFKeyDown handler. Subscriptions made through different add_ methods
        /// share m_ConnectionPoint, the single point that Init found.
        /// </summary>
        public void add_OnDTMFKeyDown(_DGTSIPAPIEvents_OnDTMFKeyDownEventHandler handler) {
            lock (this) {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                _DGTSIPAPIEvents_SinkHelper tempSinkHelper = new _DGTSIPAPIEvents_SinkHelper();
                int tempCookie = 0;
                m_ConnectionPoint.Advise(tempSinkHelper, out tempCookie);
                tempSinkHelper.m_dwCookie = tempCookie;
                tempSinkHelper.m_OnDTMFKeyDownDelegate = handler;
                m_aEventSinkHelpers.Add(tempSinkHelper);
            }
        }
        
        /// <summary>
        /// Unsubscribes an OnDTMFKeyDown handler. The same delegate given earlier to
        /// add_OnDTMFKeyUp is not found here, because only the OnDTMFKeyDown field of each helper
        /// is read.
        /// </summary>
        public void remove_OnDTMFKeyDown(_DGTSIPAPIEvents_OnDTMFKeyDownEventHandler handler) {
            lock (this) {
                if ((m_aEventSinkHelpers != null)) {
                    int i = 0;
                    int count = m_aEventSinkHelpers.Count;
                    for (; (i < count); i = (i + 1)) {
                        _DGTSIPAPIEvents_SinkHelper tempSinkHelper = ((_DGTSIPAPIEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((tempSinkHelper.m_OnDTMFKeyDownDelegate != null) 
                                    && tempSinkHelper.m_OnDTMFKeyDownDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            else {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Subscribes an OnDTMFKeyUp handler. Advise overwrites the cookie local through its out
        /// parameter, so the initial 0 is never what gets stored on the helper.
        /// </summary>
        public void add_OnDTMFKeyUp(_DGTSIPAPIEvents_OnDTMFKeyUpEventHandler handler) {
            lock (this) {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                _DGTSIPAPIEvents_SinkHelper tempSinkHelper = new _DGTSIPAPIEvents_SinkHelper();
                int tempCookie = 0;
                m_ConnectionPoint.Advise(tempSinkHelper, out tempCookie);
                tempSinkHelper.m_dwCookie = tempCookie;
                tempSinkHelper.m_OnDTMFKeyUpDelegate = handler;
                m_aEventSinkHelpers.Add(tempSinkHelper);
            }
        }
        
        /// <summary>
        /// Unsubscribes an OnDTMFKeyUp handler. Nothing is unadvised unless an equal delegate is
        /// found, so calling this with an unrelated handler leaves every registration in place.
        /// </summary>
        public void remove_OnDTMFKeyUp(_DGTSIPAPIEvents_OnDTMFKeyUpEventHandler handler) {
            lock (this) {
                if ((m_aEventSinkHelpers != null)) {
                    int i = 0;
                    int count = m_aEventSinkHelpers.Count;
                    for (; (i < count); i = (i + 1)) {
                        _DGTSIPAPIEvents_SinkHelper tempSinkHelper = ((_DGTSIPAPIEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((tempSinkHelper.m_OnDTMFKeyUpDelegate != null) 
                                    && tempSinkHelper.m_OnDTMFKeyUpDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            else {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Subscribes an OnRecvStatus handler. The lock is taken on the provider instance, and
        /// Cleanup takes the same lock, so a subscription cannot run in the middle of Cleanup's
        /// unadvise loop.
        /// </summary>
        public void add_OnRecvStatus(_DGTSIPAPIEvents_OnRecvStatusEventHandler handler) {
            lock (this) {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                _DGTSIPAPIEvents_SinkHelper tempSinkHelper = new _DGTSIPAPIEvents_SinkHelper();
                int tempCookie = 0;
                m_ConnectionPoint.Advise(tempSinkHelper, out tempCookie);
                tempSinkHelper.m_dwCookie = tempCookie;
                tempSinkHelper.m_OnRecvStatusDelegate = handler;
                m_aEventSinkHelpers.Add(tempSinkHelper);
            }
        }
        
        /// <summary>
        /// Unsubscribes an OnRecvStatus handler. The list null check is what makes a call harmless
        /// after the last removal has set both fields to null.
        /// </summary>
        public void remove_OnRecvStatus(_DGTSIPAPIEvents_OnRecvStatusEventHandler handler) {
            lock (this) {
                if ((m_aEventSinkHelpers != null)) {
                    int i = 0;
                    int count = m_aEventSinkHelpers.Count;
                    for (; (i < count); i = (i + 1)) {
                        _DGTSIPAPIEvents_SinkHelper tempSinkHelper = ((_DGTSIPAPIEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((tempSinkHelper.m_OnRecvStatusDelegate != null) 
                                    && tempSinkHelper.m_OnRecvStatusDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            else {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Subscribes an OnRecvRegStatus handler. The helper is listed only after its cookie is
        /// stored, so each listed helper carries a cookie that Advise returned.
        /// </summary>
        public void add_OnRecvRegStatus(_DGTSIPAPIEvents_OnRecvRegStatusEventHandler handler) {
            lock (this) {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                _DGTSIPAPIEvents_SinkHelper tempSinkHelper = new _DGTSIPAPIEvents_SinkHelper();
                int tempCookie = 0;
                m_ConnectionPoint.Advise(tempSinkHelper, out tempCookie);
                tempSinkHelper.m_dwCookie = tempCookie;
                tempSinkHelper.m_OnRecvRegStatusDelegate = handler;
                m_aEventSinkHelpers.Add(tempSinkHelper);
            }
        }
        
        /// <summary>
        /// Unsubscribes an OnRecvRegStatus handler. Take five listed helpers, none of which carries
        /// this delegate: i runs from 0 to 4, every comparison fails, and the method returns with
        /// all five still advised.
        /// </summary>
        public void remove_OnRecvRegStatus(_DGTSIPAPIEvents_OnRecvRegStatusEventHandler handler) {
            lock (this) {
                if ((m_aEventSinkHelpers != null)) {
                    int i = 0;
                    int count = m_aEventSinkHelpers.Count;
                    for (; (i < count); i = (i + 1)) {
                        _DGTSIPAPIEvents_SinkHelper tempSinkHelper = ((_DGTSIPAPIEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((tempSinkHelper.m_OnRecvRegStatusDelegate != null) 
                                    && tempSinkHelper.m_OnRecvRegStatusDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            else {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Subscribes an OnRecvError handler. Exceptions from Init or Advise are not caught here.
        /// They reach the subscriber after the lock statement has released the lock.
        /// </summary>
        public void add_OnRecvError(_DGTSIPAPIEvents_OnRecvErrorEventHandler handler) {
            lock (this) {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                _DGTSIPAPIEvents_SinkHelper tempSinkHelper = new _DGTSIPAPIEvents_SinkHelper();
                int tempCookie = 0;
                m_ConnectionPoint.Advise(tempSinkHelper, out tempCookie);
                tempSinkHelper.m_dwCookie = tempCookie;
                tempSinkHelper.m_OnRecvErrorDelegate = handler;
                m_aEventSinkHelpers.Add(tempSinkHelper);
            }
        }
        
        /// <summary>
        /// Unsubscribes an OnRecvError handler. Unadvise gets the cookie of the matched helper, so
        /// it cancels that helper's registration and no other.
        /// </summary>
        public void remove_OnRecvError(_DGTSIPAPIEvents_OnRecvErrorEventHandler handler) {
            lock (this) {
                if ((m_aEventSinkHelpers != null)) {
                    int i = 0;
                    int count = m_aEventSinkHelpers.Count;
                    for (; (i < count); i = (i + 1)) {
                        _DGTSIPAPIEvents_SinkHelper tempSinkHelper = ((_DGTSIPAPIEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((tempSinkHelper.m_OnRecvErrorDelegate != null) 
                                    && tempSinkHelper.m_OnRecvErrorDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            else {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Subscribes an OnNotifySimpleMsgSummary handler with its own helper and cookie, after
        /// running Init when no subscription is active.
        /// </summary>
        public void add_OnNotifySimpleMsgSummary(_DGTSIPAPIEvents_OnNotifySimpleMsgSummaryEventHandler handler) {
            lock (this) {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                _DGTSIPAPIEvents_SinkHelper tempSinkHelper = new _DGTSIPAPIEvents_SinkHelper();
                int tempCookie = 0;
                m_ConnectionPoint.Advise(tempSinkHelper, out tempCookie);
                tempSinkHelper.m_dwCookie = tempCookie;
                tempSinkHelper.m_OnNotifySimpleMsgSummaryDelegate = handler;
                m_aEventSinkHelpers.Add(tempSinkHelper);
            }
        }
        
        /// <summary>
        /// Unsubscribes an OnNotifySimpleMsgSummary handler. After two subscriptions and two
        /// removals, the second removal sees count 1, releases the connection point and sets the
        /// list to null. A further call then returns at the list null check.
        /// </summary>
        public void remove_OnNotifySimpleMsgSummary(_DGTSIPAPIEvents_OnNotifySimpleMsgSummaryEventHandler handler) {
            lock (this) {
                if ((m_aEventSinkHelpers != null)) {
                    int i = 0;
                    int count = m_aEventSinkHelpers.Count;
                    for (; (i < count); i = (i + 1)) {
                        _DGTSIPAPIEvents_SinkHelper tempSinkHelper = ((_DGTSIPAPIEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((tempSinkHelper.m_OnNotifySimpleMsgSummaryDelegate != null) 
                                    && tempSinkHelper.m_OnNotifySimpleMsgSummaryDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            else {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Subscribes an OnRecvTimer handler. The delegate field is set on the helper after Advise,
        /// with the lock still held.
        /// </summary>
        public void add_OnRecvTimer(_DGTSIPAPIEvents_OnRecvTimerEventHandler handler) {
            lock (this) {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                _DGTSIPAPIEvents_SinkHelper tempSinkHelper = new _DGTSIPAPIEvents_SinkHelper();
                int tempCookie = 0;
                m_ConnectionPoint.Advise(tempSinkHelper, out tempCookie);
                tempSinkHelper.m_dwCookie = tempCookie;
                tempSinkHelper.m_OnRecvTimerDelegate = handler;
                m_aEventSinkHelpers.Add(tempSinkHelper);
            }
        }
        
        /// <summary>
        /// Unsubscribes an OnRecvTimer handler. The loop bound is the count read once before the
        /// loop. This holds because the list changes at most once and the loop ends right after
        /// that change.
        /// </summary>
        public void remove_OnRecvTimer(_DGTSIPAPIEvents_OnRecvTimerEventHandler handler) {
            lock (this) {
                if ((m_aEventSinkHelpers != null)) {
                    int i = 0;
                    int count = m_aEventSinkHelpers.Count;
                    for (; (i < count); i = (i + 1)) {
                        _DGTSIPAPIEvents_SinkHelper tempSinkHelper = ((_DGTSIPAPIEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((tempSinkHelper.m_OnRecvTimerDelegate != null) 
                                    && tempSinkHelper.m_OnRecvTimerDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            else {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Subscribes an OnVoiceActivityDetected handler, and first looks up the connection point
        /// when no subscription of any event is active.
        /// </summary>
        public void add_OnVoiceActivityDetected(_DGTSIPAPIEvents_OnVoiceActivityDetectedEventHandler handler) {
            lock (this) {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                _DGTSIPAPIEvents_SinkHelper tempSinkHelper = new _DGTSIPAPIEvents_SinkHelper();
                int tempCookie = 0;
                m_ConnectionPoint.Advise(tempSinkHelper, out tempCookie);
                tempSinkHelper.m_dwCookie = tempCookie;
                tempSinkHelper.m_OnVoiceActivityDetectedDelegate = handler;
                m_aEventSinkHelpers.Add(tempSinkHelper);
            }
        }
        
        /// <summary>
        /// Unsubscribes an OnVoiceActivityDetected handler. Equality of multicast delegates
        /// compares the whole invocation list, so a combined delegate matches only a helper that
        /// stored an equal combination.
        /// </summary>
        public void remove_OnVoiceActivityDetected(_DGTSIPAPIEvents_OnVoiceActivityDetectedEventHandler handler) {
            lock (this) {
                if ((m_aEventSinkHelpers != null)) {
                    int i = 0;
                    int count = m_aEventSinkHelpers.Count;
                    for (; (i < count); i = (i + 1)) {
                        _DGTSIPAPIEvents_SinkHelper tempSinkHelper = ((_DGTSIPAPIEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((tempSinkHelper.m_OnVoiceActivityDetectedDelegate != null) 
                                    && tempSinkHelper.m_OnVoiceActivityDetectedDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            else {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Subscribes an OnAudioStatusEx handler. The helper list grows by exactly one entry for
        /// each call that returns normally.
        /// </summary>
        public void add_OnAudioStatusEx(_DGTSIPAPIEvents_OnAudioStatusExEventHandler handler) {
            lock (this) {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                _DGTSIPAPIEvents_SinkHelper tempSinkHelper = new _DGTSIPAPIEvents_SinkHelper();
                int tempCookie = 0;
                m_ConnectionPoint.Advise(tempSinkHelper, out tempCookie);
                tempSinkHelper.m_dwCookie = tempCookie;
                tempSinkHelper.m_OnAudioStatusExDelegate = handler;
                m_aEventSinkHelpers.Add(tempSinkHelper);
            }
        }
        
        /// <summary>
        /// Unsubscribes an OnAudioStatusEx handler. Releasing at count 1 means the last removal of
        /// any event ends the connection. The container field from the constructor lets Init find
        /// the point again later.
        /// </summary>
        public void remove_OnAudioStatusEx(_DGTSIPAPIEvents_OnAudioStatusExEventHandler handler) {
            lock (this) {
                if ((m_aEventSinkHelpers != null)) {
                    int i = 0;
                    int count = m_aEventSinkHelpers.Count;
                    for (; (i < count); i = (i + 1)) {
                        _DGTSIPAPIEvents_SinkHelper tempSinkHelper = ((_DGTSIPAPIEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((tempSinkHelper.m_OnAudioStatusExDelegate != null) 
                                    && tempSinkHelper.m_OnAudioStatusExDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            else {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Subscribes an OnProxyNewCallSession handler. The container reference from the
        /// constructor is read only through Init, here at the first subscription.
        /// </summary>
        public void add_OnProxyNewCallSession(_DGTSIPAPIEvents_OnProxyNewCallSessionEventHandler handler) {
            lock (this) {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                _DGTSIPAPIEvents_SinkHelper tempSinkHelper = new _DGTSIPAPIEvents_SinkHelper();
                int tempCookie = 0;
                m_ConnectionPoint.Advise(tempSinkHelper, out tempCookie);
                tempSinkHelper.m_dwCookie = tempCookie;
                tempSinkHelper.m_OnProxyNewCallSessionDelegate = handler;
                m_aEventSinkHelpers.Add(tempSinkHelper);
            }
        }
        
        /// <summary>
        /// Unsubscribes an OnProxyNewCallSession handler. Take a two-item list with the match at
        /// index 0: RemoveAt(0) moves the other helper to index 0, and the loop breaks before i
        /// could step past it.
        /// </summary>
        public void remove_OnProxyNewCallSession(_DGTSIPAPIEvents_OnProxyNewCallSessionEventHandler handler) {
            lock (this) {
                if ((m_aEventSinkHelpers != null)) {
                    int i = 0;
                    int count = m_aEventSinkHelpers.Count;
                    for (; (i < count); i = (i + 1)) {
                        _DGTSIPAPIEvents_SinkHelper tempSinkHelper = ((_DGTSIPAPIEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((tempSinkHelper.m_OnProxyNewCallSessionDelegate != null) 
                                    && tempSinkHelper.m_OnProxyNewCallSessionDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            else {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Subscribes an OnProxyCallSessionStatus handler. The cookie identifies this helper's
        /// registration on the one shared connection point.
        /// </summary>
        public void add_OnProxyCallSessionStatus(_DGTSIPAPIEvents_OnProxyCallSessionStatusEventHandler handler) {
            lock (this) {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                _DGTSIPAPIEvents_SinkHelper tempSinkHelper = new _DGTSIPAPIEvents_SinkHelper();
                int tempCookie = 0;
                m_ConnectionPoint.Advise(tempSinkHelper, out tempCookie);
                tempSinkHelper.m_dwCookie = tempCookie;
                tempSinkHelper.m_OnProxyCallSessionStatusDelegate = handler;
                m_aEventSinkHelpers.Add(tempSinkHelper);
            }
        }
        
        /// <summary>
        /// Unsubscribes an OnProxyCallSessionStatus handler. The break after the if/else is reached
        /// only on the release path, because the count &gt; 1 branch has already left the loop.
        /// </summary>
        public void remove_OnProxyCallSessionStatus(_DGTSIPAPIEvents_OnProxyCallSessionStatusEventHandler handler) {
            lock (this) {
                if ((m_aEventSinkHelpers != null)) {
                    int i = 0;
                    int count = m_aEventSinkHelpers.Count;
                    for (; (i < count); i = (i + 1)) {
                        _DGTSIPAPIEvents_SinkHelper tempSinkHelper = ((_DGTSIPAPIEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((tempSinkHelper.m_OnProxyCallSessionStatusDelegate != null) 
                                    && tempSinkHelper.m_OnProxyCallSessionStatusDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            else {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Subscribes an OnProxyCallTransaction handler. A failure inside the lock leaves no helper
        /// from this call in the list.
        /// </summary>
        public void add_OnProxyCallTransaction(_DGTSIPAPIEvents_OnProxyCallTransactionEventHandler handler) {
            lock (this) {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                _DGTSIPAPIEvents_SinkHelper tempSinkHelper = new _DGTSIPAPIEvents_SinkHelper();
                int tempCookie = 0;
                m_ConnectionPoint.Advise(tempSinkHelper, out tempCookie);
                tempSinkHelper.m_dwCookie = tempCookie;
                tempSinkHelper.m_OnProxyCallTransactionDelegate = handler;
                m_aEventSinkHelpers.Add(tempSinkHelper);
            }
        }
        
        /// <summary>
        /// Unsubscribes an OnProxyCallTransaction handler. Once a match is found, the list no
        /// longer references its helper and its cookie is given back through Unadvise.
        /// </summary>
        public void remove_OnProxyCallTransaction(_DGTSIPAPIEvents_OnProxyCallTransactionEventHandler handler) {
            lock (this) {
                if ((m_aEventSinkHelpers != null)) {
                    int i = 0;
                    int count = m_aEventSinkHelpers.Count;
                    for (; (i < count); i = (i + 1)) {
                        _DGTSIPAPIEvents_SinkHelper tempSinkHelper = ((_DGTSIPAPIEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((tempSinkHelper.m_OnProxyCallTransactionDelegate != null) 
                                    && tempSinkHelper.m_OnProxyCallTransactionDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            else {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Subscribes an OnRTPPacket handler through one more helper advised on the shared
        /// connection point.
        /// </summary>
        public void add_OnRTPPacket(_DGTSIPAPIEvents_OnRTPPacketEventHandler handler) {
            lock (this) {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                _DGTSIPAPIEvents_SinkHelper tempSinkHelper = new _DGTSIPAPIEvents_SinkHelper();
                int tempCookie = 0;
                m_ConnectionPoint.Advise(tempSinkHelper, out tempCookie);
                tempSinkHelper.m_dwCookie = tempCookie;
                tempSinkHelper.m_OnRTPPacketDelegate = handler;
                m_aEventSinkHelpers.Add(tempSinkHelper);
            }
        }
        
        /// <summary>
        /// Unsubscribes an OnRTPPacket handler. Take four helpers with the match at index 3:
        /// indices 0 to 2 fail the check, index 3 is removed and unadvised, and count 4 keeps the
        /// connection point.
        /// </summary>
        public void remove_OnRTPPacket(_DGTSIPAPIEvents_OnRTPPacketEventHandler handler) {
            lock (this) {
                if ((m_aEventSinkHelpers != null)) {
                    int i = 0;
                    int count = m_aEventSinkHelpers.Count;
                    for (; (i < count); i = (i + 1)) {
                        _DGTSIPAPIEvents_SinkHelper tempSinkHelper = ((_DGTSIPAPIEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((tempSinkHelper.m_OnRTPPacketDelegate != null) 
                                    && tempSinkHelper.m_OnRTPPacketDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            else {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Subscribes an OnDetectHumanVoiceDone handler. The new helper's registration is active
        /// from the moment Advise returns.
        /// </summary>
        public void add_OnDetectHumanVoiceDone(_DGTSIPAPIEvents_OnDetectHumanVoiceDoneEventHandler handler) {
            lock (this) {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                _DGTSIPAPIEvents_SinkHelper tempSinkHelper = new _DGTSIPAPIEvents_SinkHelper();
                int tempCookie = 0;
                m_ConnectionPoint.Advise(tempSinkHelper, out tempCookie);
                tempSinkHelper.m_dwCookie = tempCookie;
                tempSinkHelper.m_OnDetectHumanVoiceDoneDelegate = handler;
                m_aEventSinkHelpers.Add(tempSinkHelper);
            }
        }
        
        /// <summary>
        /// Unsubscribes an OnDetectHumanVoiceDone handler. On the release path, ReleaseComObject
        /// runs while the instance lock is held, so no add_ call can use the connection point
        /// between its release and the field being set to null.
        /// </summary>
        public void remove_OnDetectHumanVoiceDone(_DGTSIPAPIEvents_OnDetectHumanVoiceDoneEventHandler handler) {
            lock (this) {
                if ((m_aEventSinkHelpers != null)) {
                    int i = 0;
                    int count = m_aEventSinkHelpers.Count;
                    for (; (i < count); i = (i + 1)) {
                        _DGTSIPAPIEvents_SinkHelper tempSinkHelper = ((_DGTSIPAPIEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((tempSinkHelper.m_OnDetectHumanVoiceDoneDelegate != null) 
                                    && tempSinkHelper.m_OnDetectHumanVoiceDoneDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            else {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Subscribes an OnRecvNoAudio handler, with one helper and one cookie per call, as in
        /// every add_ method.
        /// </summary>
        public void add_OnRecvNoAudio(_DGTSIPAPIEvents_OnRecvNoAudioEventHandler handler) {
            lock (this) {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                _DGTSIPAPIEvents_SinkHelper tempSinkHelper = new _DGTSIPAPIEvents_SinkHelper();
                int tempCookie = 0;
                m_ConnectionPoint.Advise(tempSinkHelper, out tempCookie);
                tempSinkHelper.m_dwCookie = tempCookie;
                tempSinkHelper.m_OnRecvNoAudioDelegate = handler;
                m_aEventSinkHelpers.Add(tempSinkHelper);
            }
        }
        
        /// <summary>
        /// Unsubscribes an OnRecvNoAudio handler. A call on an instance that never subscribed, or
        /// that has no helpers left, returns without any COM call.
        /// </summary>
        public void remove_OnRecvNoAudio(_DGTSIPAPIEvents_OnRecvNoAudioEventHandler handler) {
            lock (this) {
                if ((m_aEventSinkHelpers != null)) {
                    int i = 0;
                    int count = m_aEventSinkHelpers.Count;
                    for (; (i < count); i = (i + 1)) {
                        _DGTSIPAPIEvents_SinkHelper tempSinkHelper = ((_DGTSIPAPIEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((tempSinkHelper.m_OnRecvNoAudioDelegate != null) 
                                    && tempSinkHelper.m_OnRecvNoAudioDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            else {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Subscribes an OnProxyUserRegistered handler. It is separate from
        /// OnProxyUserRegisteredEx: a different delegate field is set, and only
        /// remove_OnProxyUserRegistered can match it.
        /// </summary>
        public void add_OnProxyUserRegistered(_DGTSIPAPIEvents_OnProxyUserRegisteredEventHandler handler) {
            lock (this) {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                _DGTSIPAPIEvents_SinkHelper tempSinkHelper = new _DGTSIPAPIEvents_SinkHelper();
                int tempCookie = 0;
                m_ConnectionPoint.Advise(tempSinkHelper, out tempCookie);
                tempSinkHelper.m_dwCookie = tempCookie;
                tempSinkHelper.m_OnProxyUserRegisteredDelegate = handler;
                m_aEventSinkHelpers.Add(tempSinkHelper);
            }
        }
        
        /// <summary>
        /// Unsubscribes an OnProxyUserRegistered handler. Helpers for OnProxyUserRegisteredEx are
        /// skipped here unless their OnProxyUserRegistered field also holds an equal delegate.
        /// </summary>
        public void remove_OnProxyUserRegistered(_DGTSIPAPIEvents_OnProxyUserRegisteredEventHandler handler) {
            lock (this) {
                if ((m_aEventSinkHelpers != null)) {
                    int i = 0;
                    int count = m_aEventSinkHelpers.Count;
                    for (; (i < count); i = (i + 1)) {
                        _DGTSIPAPIEvents_SinkHelper tempSinkHelper = ((_DGTSIPAPIEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((tempSinkHelper.m_OnProxyUserRegisteredDelegate != null) 
                                    && tempSinkHelper.m_OnProxyUserRegisteredDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            else {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Subscribes an OnRecvDXAudioStatus handler. Init runs again here if a removal released
        /// the connection point earlier.
        /// </summary>
        public void add_OnRecvDXAudioStatus(_DGTSIPAPIEvents_OnRecvDXAudioStatusEventHandler handler) {
            lock (this) {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                _DGTSIPAPIEvents_SinkHelper tempSinkHelper = new _DGTSIPAPIEvents_SinkHelper();
                int tempCookie = 0;
                m_ConnectionPoint.Advise(tempSinkHelper, out tempCookie);
                tempSinkHelper.m_dwCookie = tempCookie;
                tempSinkHelper.m_OnRecvDXAudioStatusDelegate = handler;
                m_aEventSinkHelpers.Add(tempSinkHelper);
            }
        }
        
        /// <summary>
        /// Unsubscribes an OnRecvDXAudioStatus handler. Take two listed helpers where only the
        /// second matches: index 0 is skipped, index 1 is removed with count 2, and the connection
        /// point stays held for the first helper.
        /// </summary>
        public void remove_OnRecvDXAudioStatus(_DGTSIPAPIEvents_OnRecvDXAudioStatusEventHandler handler) {
            lock (this) {
                if ((m_aEventSinkHelpers != null)) {
                    int i = 0;
                    int count = m_aEventSinkHelpers.Count;
                    for (; (i < count); i = (i + 1)) {
                        _DGTSIPAPIEvents_SinkHelper tempSinkHelper = ((_DGTSIPAPIEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((tempSinkHelper.m_OnRecvDXAudioStatusDelegate != null) 
                                    && tempSinkHelper.m_OnRecvDXAudioStatusDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            else {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Subscribes an OnConfAudioStatus handler. Its helper goes to the end of the shared list,
        /// after the helpers of all earlier subscriptions.
        /// </summary>
        public void add_OnConfAudioStatus(_DGTSIPAPIEvents_OnConfAudioStatusEventHandler handler) {
            lock (this) {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                _DGTSIPAPIEvents_SinkHelper tempSinkHelper = new _DGTSIPAPIEvents_SinkHelper();
                int tempCookie = 0;
                m_ConnectionPoint.Advise(tempSinkHelper, out tempCookie);
                tempSinkHelper.m_dwCookie = tempCookie;
                tempSinkHelper.m_OnConfAudioStatusDelegate = handler;
                m_aEventSinkHelpers.Add(tempSinkHelper);
            }
        }
        
        /// <summary>
        /// Unsubscribes an OnConfAudioStatus handler. The decision to release depends on the total
        /// count, not on how many OnConfAudioStatus helpers are listed.
        /// </summary>
        public void remove_OnConfAudioStatus(_DGTSIPAPIEvents_OnConfAudioStatusEventHandler handler) {
            lock (this) {
                if ((m_aEventSinkHelpers != null)) {
                    int i = 0;
                    int count = m_aEventSinkHelpers.Count;
                    for (; (i < count); i = (i + 1)) {
                        _DGTSIPAPIEvents_SinkHelper tempSinkHelper = ((_DGTSIPAPIEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((tempSinkHelper.m_OnConfAudioStatusDelegate != null) 
                                    && tempSinkHelper.m_OnConfAudioStatusDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            else {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Subscribes an OnConfAudioPlayDone handler. The delegate is stored on a helper whose
        /// cookie was just returned by Advise.
        /// </summary>
        public void add_OnConfAudioPlayDone(_DGTSIPAPIEvents_OnConfAudioPlayDoneEventHandler handler) {
            lock (this) {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                _DGTSIPAPIEvents_SinkHelper tempSinkHelper = new _DGTSIPAPIEvents_SinkHelper();
                int tempCookie = 0;
                m_ConnectionPoint.Advise(tempSinkHelper, out tempCookie);
                tempSinkHelper.m_dwCookie = tempCookie;
                tempSinkHelper.m_OnConfAudioPlayDoneDelegate = handler;
                m_aEventSinkHelpers.Add(tempSinkHelper);
            }
        }
        
        /// <summary>
        /// Unsubscribes an OnConfAudioPlayDone handler. A single matching helper that is the only
        /// one listed gives count 1, and then the connection point is released together with the
        /// list.
        /// </summary>
        public void remove_OnConfAudioPlayDone(_DGTSIPAPIEvents_OnConfAudioPlayDoneEventHandler handler) {
            lock (this) {
                if ((m_aEventSinkHelpers != null)) {
                    int i = 0;
                    int count = m_aEventSinkHelpers.Count;
                    for (; (i < count); i = (i + 1)) {
                        _DGTSIPAPIEvents_SinkHelper tempSinkHelper = ((_DGTSIPAPIEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((tempSinkHelper.m_OnConfAudioPlayDoneDelegate != null) 
                                    && tempSinkHelper.m_OnConfAudioPlayDoneDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            else {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Subscribes an OnConfAudioRecordDone handler through the same lazy Init, Advise and
        /// append steps as the other add_ methods.
        /// </summary>
        public void add_OnConfAudioRecordDone(_DGTSIPAPIEvents_OnConfAudioRecordDoneEventHandler handler) {
            lock (this) {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                _DGTSIPAPIEvents_SinkHelper tempSinkHelper = new _DGTSIPAPIEvents_SinkHelper();
                int tempCookie = 0;
                m_ConnectionPoint.Advise(tempSinkHelper, out tempCookie);
                tempSinkHelper.m_dwCookie = tempCookie;
                tempSinkHelper.m_OnConfAudioRecordDoneDelegate = handler;
                m_aEventSinkHelpers.Add(tempSinkHelper);
            }
        }
        
        /// <summary>
        /// Unsubscribes an OnConfAudioRecordDone handler. After this method returns, a helper it
        /// removed is no longer reached by Cleanup, which walks only the list.
        /// </summary>
        public void remove_OnConfAudioRecordDone(_DGTSIPAPIEvents_OnConfAudioRecordDoneEventHandler handler) {
            lock (this) {
                if ((m_aEventSinkHelpers != null)) {
                    int i = 0;
                    int count = m_aEventSinkHelpers.Count;
                    for (; (i < count); i = (i + 1)) {
                        _DGTSIPAPIEvents_SinkHelper tempSinkHelper = ((_DGTSIPAPIEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((tempSinkHelper.m_OnConfAudioRecordDoneDelegate != null) 
                                    && tempSinkHelper.m_OnConfAudioRecordDoneDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            else {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Subscribes an OnCallSessionProgress handler. It shares the lock, the list and the
        /// connection point with every other event on this instance.
        /// </summary>
        public void add_OnCallSessionProgress(_DGTSIPAPIEvents_OnCallSessionProgressEventHandler handler) {
            lock (this) {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                _DGTSIPAPIEvents_SinkHelper tempSinkHelper = new _DGTSIPAPIEvents_SinkHelper();
                int tempCookie = 0;
                m_ConnectionPoint.Advise(tempSinkHelper, out tempCookie);
                tempSinkHelper.m_dwCookie = tempCookie;
                tempSinkHelper.m_OnCallSessionProgressDelegate = handler;
                m_aEventSinkHelpers.Add(tempSinkHelper);
            }
        }
        
        /// <summary>
        /// Unsubscribes an OnCallSessionProgress handler. As in every remove_ method, the matched
        /// helper is taken out of the list, unadvised with its own cookie, and the connection point
        /// is released only if the list is now empty.
        /// </summary>
        public void remove_OnCallSessionProgress(_DGTSIPAPIEvents_OnCallSessionProgressEventHandler handler) {
            lock (this) {
                if ((m_aEventSinkHelpers != null)) {
                    int i = 0;
                    int count = m_aEventSinkHelpers.Count;
                    for (; (i < count); i = (i + 1)) {
                        _DGTSIPAPIEvents_SinkHelper tempSinkHelper = ((_DGTSIPAPIEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((tempSinkHelper.m_OnCallSessionProgressDelegate != null) 
                                    && tempSinkHelper.m_OnCallSessionProgressDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            else {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Wraps the given event source. The cast throws InvalidCastException when the object does
        /// not support IConnectionPointContainer. A null argument passes the cast and fails only at
        /// the first add_ call. No connection point is looked up here.
        /// </summary>
        public _DGTSIPAPIEvents_EventProvider(object pContainer) {
            m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(pContainer));
        }
        
        /// <summary>
        /// Runs Cleanup when the provider is collected without Dispose having been called, so
        /// helpers still listed are unadvised on the finalizer thread.
        /// </summary>
        ~_DGTSIPAPIEvents_EventProvider() {
            Cleanup();
        }
        
        /// <summary>
        /// Unadvises every sink helper still in the list and releases the connection point.
        /// </summary>
        private void Cleanup() {
            lock (this) {
                // A null connection point means nothing was subscribed or the last removal already
                // released it, so there is nothing to undo.
                if ((m_ConnectionPoint != null)) {
                    // The list is not null here, because Init sets it together with
                    // m_ConnectionPoint and the remove_ methods clear both together.
                    int count = m_aEventSinkHelpers.Count;
                    int i = 0;
                    for (; (i < count); i = (i + 1)) {
                        _DGTSIPAPIEvents_SinkHelper tempSinkHelper = ((_DGTSIPAPIEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        // Each listed helper's cookie is unadvised in subscription order, across
                        // every event.
                        m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                    }
                    // The connection point is released only after all its registrations have been
                    // cancelled.
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                }
            }
        }
        
        /// <summary>
        /// Lets the owner cancel every remaining registration at a chosen moment instead of waiting
        /// for the finalizer.
        /// </summary>
        public void Dispose() {
            Cleanup();
            // Called after the cleanup so the garbage collector does not run it a second time for
            // this instance.
            System.GC.SuppressFinalize(this);
        }
    }
}
