/*
 * Checks two halves of the COM event plumbing without a running control. A Container hands the
 * provider built by NewProvider a NativeConnectionPoint whose vtable is made of managed delegates.
 * Each += and -= on the provider's events then shows up as an Advise or Unadvise call, a lookup
 * count and a reference count that the tests can read. The sinks the provider advises are
 * recovered as managed objects and called directly, to prove each reaches the right handler. The
 * multicaster tests go the other way: they call a sink that raises the events of an AxGTSIPAPI
 * instance.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using AxRalsaRex;
using RalsaRex;
using Xunit;

namespace Tests
{
    // The event provider of Interop.RalsaRex against a connection point the test
    // supplies, and AxGTSIPAPIEventMulticaster raising AxGTSIPAPI's .NET events.
    public class InteropTests
    {
        // A connection point that is a real COM object to the runtime: a native vtable wrapped in
        // an RCW, so Marshal.ReleaseComObject releases it as it would the control's. It counts its
        // references and keeps the sink of each live cookie.
        sealed class NativeConnectionPoint
        {
            /// <summary>
            /// Each signature takes the interface pointer as its first argument, as every COM
            /// vtable method does.
            /// </summary>
            delegate int QueryInterfaceFn(IntPtr self, ref Guid iid, out IntPtr ppv);
            delegate int RefFn(IntPtr self);
            delegate int AdviseFn(IntPtr self, IntPtr sink, out int cookie);
            delegate int UnadviseFn(IntPtr self, int cookie);
            delegate int NotImplFn(IntPtr self, IntPtr arg);

            // Native code holds pointers to these delegates for the rest of the process.
            static readonly List<NativeConnectionPoint> alive = new List<NativeConnectionPoint>();
            static readonly Guid IID_IUnknown = new Guid("00000000-0000-0000-C000-000000000046");

            /// <summary>
            /// Held in a field so the delegates, and the function pointers in the vtable, stay
            /// reachable from this object, which alive in turn keeps reachable.
            /// </summary>
            readonly Delegate[] methods;
            readonly IntPtr unknown;
            int nextCookie;
            /// <summary>
            /// Tests compare this with 1 to check that every reference the provider took has been
            /// given back.
            /// </summary>
            public int Refs = 1; // the container's own reference
            /// <summary>
            /// Keyed by cookie: Advise adds an entry and Unadvise removes one, so the count is the
            /// number of sinks currently advised.
            /// </summary>
            public readonly Dictionary<int, object> Sinks = new Dictionary<int, object>();

            public NativeConnectionPoint()
            {
                // Answers the slots no test uses with a failing HRESULT, so they are never left
                // empty.
                NotImplFn notImpl = (s, a) => unchecked((int)0x80004001);
                // The order must match IConnectionPoint's vtable: the three IUnknown methods
                // first, then its own five in declaration order. A slot out of place would send
                // Advise or Unadvise to the wrong delegate.
                methods = new Delegate[] {
                    new QueryInterfaceFn((IntPtr s, ref Guid iid, out IntPtr ppv) => {
                        // One vtable serves both interfaces, since IConnectionPoint begins with
                        // IUnknown's slots. Both answers therefore return the same pointer and
                        // count one new reference, and any other interface gets null and a failing
                        // HRESULT.
                        bool known = iid == IID_IUnknown || iid == typeof(IConnectionPoint).GUID;
                        ppv = known ? s : IntPtr.Zero;
                        if (known) Refs++;
                        return known ? 0 : unchecked((int)0x80004002);
                    }),
                    new RefFn(s => ++Refs),
                    new RefFn(s => --Refs),
                    notImpl, notImpl, // GetConnectionInterface, GetConnectionPointContainer
                    new AdviseFn((IntPtr s, IntPtr sink, out int cookie) => {
                        // Cookies start at 1 and never repeat, so two sinks advised for the same
                        // handler still get separate entries.
                        cookie = ++nextCookie;
                        // The sink arrives as a COM pointer, and turning it back into an object
                        // lets a test cast it to _DGTSIPAPIEvents and call it directly.
                        Sinks.Add(cookie, Marshal.GetObjectForIUnknown(sink));
                        return 0;
                    }),
                    new UnadviseFn((s, cookie) => Sinks.Remove(cookie) ? 0 : unchecked((int)0x80040200)),
                    notImpl, // EnumConnections
                };
                // One pointer-sized slot per delegate. Neither this block nor the object block
                // below is ever freed, because native code may call through them until the process
                // ends.
                IntPtr vtable = Marshal.AllocHGlobal(IntPtr.Size * methods.Length);
                for (int i = 0; i < methods.Length; i++)
                    Marshal.WriteIntPtr(vtable, i * IntPtr.Size, Marshal.GetFunctionPointerForDelegate(methods[i]));
                // A COM object is a pointer to its vtable pointer, so this one-slot block is
                // itself the interface pointer.
                unknown = Marshal.AllocHGlobal(IntPtr.Size);
                Marshal.WriteIntPtr(unknown, vtable);
                lock (alive) alive.Add(this);
            }

            public IConnectionPoint NewWrapper()
            {
                // Wraps the native object in an RCW. The runtime takes its references through the
                // QueryInterface and AddRef delegates, and Marshal.ReleaseComObject on the wrapper
                // gives them back through Release.
                return (IConnectionPoint)Marshal.GetObjectForIUnknown(unknown);
            }
        }

        sealed class Container : IConnectionPointContainer
        {
            public readonly NativeConnectionPoint Point = new NativeConnectionPoint();
            public int Lookups;
            public Guid Asked;

            /// <summary>
            /// Every call returns a wrapper around the same native point, and Lookups shows whether
            /// the provider reuses a point it already found or asks again.
            /// </summary>
            public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
            {
                Lookups++;
                Asked = riid;
                ppCP = Point.NewWrapper();
            }

            public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
            {
                throw new NotImplementedException();
            }
        }

        // The provider is made as the runtime makes it: from the event interface's
        // ComEventInterface attribute, given the control's connection point container.
        static _DGTSIPAPIEvents_Event NewProvider(Container container)
        {
            // Reading the attribute instead of naming the provider type builds the same type the
            // runtime would use for this interface.
            var attr = (ComEventInterfaceAttribute)Attribute.GetCustomAttribute(typeof(_DGTSIPAPIEvents_Event), typeof(ComEventInterfaceAttribute));
            Assert.Equal(typeof(_DGTSIPAPIEvents), attr.SourceInterface);
            return (_DGTSIPAPIEvents_Event)Activator.CreateInstance(attr.EventProvider, container);
        }

        [Fact]
        public void OneHandler_AdvisesASinkThatCallsIt_RemoveUnadvisesAndReleasesThePoint()
        {
            var container = new Container();
            var events = NewProvider(container);
            int timerChan = -1;
            RalsaRex._DGTSIPAPIEvents_OnRecvTimerEventHandler onTimer = ch => timerChan = ch;

            events.OnRecvTimer += onTimer;
            Assert.Equal(1, container.Lookups);
            Assert.Equal(typeof(_DGTSIPAPIEvents).GUID, container.Asked);
            // Assert.Single checks that exactly one sink was advised and also yields its cookie
            // entry.
            var sink = (_DGTSIPAPIEvents)Assert.Single(container.Point.Sinks).Value;
            sink.OnCallIdle(3); // an event whose handler this sink does not carry is ignored
            sink.OnRecvTimer(7);
            Assert.Equal(7, timerChan);

            events.OnRecvTimer -= onTimer;
            Assert.Empty(container.Point.Sinks);
            // A count back at 1 means the provider released every reference it took on the point
            // when its last handler went away.
            Assert.Equal(1, container.Point.Refs);
        }

        [Fact]
        public void TwoHandlers_EachHasItsOwnSink_PointIsReleasedOnlyWithTheLast()
        {
            var container = new Container();
            var events = NewProvider(container);
            var calls = new List<string>();
            RalsaRex._DGTSIPAPIEvents_OnCallIdleEventHandler onIdle = ch => calls.Add("idle " + ch);
            RalsaRex._DGTSIPAPIEvents_OnCallConnectedEventHandler onConnected = ch => calls.Add("connected " + ch);

            events.OnCallIdle += onIdle;
            events.OnCallConnected += onConnected;
            // One lookup for two handlers shows the provider keeps the point it found and advises
            // a separate sink for each handler on it.
            Assert.Equal(1, container.Lookups);
            Assert.Equal(2, container.Point.Sinks.Count);

            events.OnCallIdle -= onIdle;
            var left = (_DGTSIPAPIEvents)Assert.Single(container.Point.Sinks).Value;
            // More than the container's own reference: the provider still holds the point while a
            // handler remains.
            Assert.True(container.Point.Refs > 1);
            // The removed handler's sink is gone, so only the connected call is recorded, giving
            // the single entry "connected 2".
            left.OnCallIdle(1);
            left.OnCallConnected(2);
            Assert.Equal(new[] { "connected 2" }, calls);

            events.OnCallConnected -= onConnected;
            Assert.Empty(container.Point.Sinks);
            Assert.Equal(1, container.Point.Refs);

            // The next add looks the connection point up again.
            events.OnCallConnected += onConnected;
            // A second lookup shows the provider dropped the point along with its last handler
            // instead of keeping it.
            Assert.Equal(2, container.Lookups);
            Assert.Single(container.Point.Sinks);
            events.OnCallConnected -= onConnected;
        }

        [Fact]
        public void Dispose_UnadvisesEverySinkAndReleasesThePoint()
        {
            var container = new Container();
            var events = NewProvider(container);
            RalsaRex._DGTSIPAPIEvents_OnCallIdleEventHandler onIdle = ch => { };

            events.OnCallIdle += onIdle;
            // Adding the same delegate twice is not merged: each add advises its own sink, which
            // gives two cookies.
            events.OnCallIdle += onIdle;
            Assert.Equal(2, container.Point.Sinks.Count);

            ((IDisposable)events).Dispose();
            // Dispose alone, with no -=, must unadvise both sinks and release the point.
            Assert.Empty(container.Point.Sinks);
            Assert.Equal(1, container.Point.Refs);
        }

        [Fact]
        public void Multicaster_RaisesAxEventWithItsArgs()
        {
            using (var ax = new AxGTSIPAPI())
            {
                _DGTSIPAPIEvents sink = new AxGTSIPAPIEventMulticaster(ax);
                sink.OnCallDialing(3, "101", "102"); // no handler yet: nothing to raise

                object sender = null;
                _DGTSIPAPIEvents_OnCallDialingEvent args = null;
                ax.OnCallDialing += (s, e) => { sender = s; args = e; };
                // The callee differs from the first call, so the assertions can only match values
                // from the call raised after the handler was added.
                sink.OnCallDialing(3, "101", "sip:102@127.0.0.1");

                Assert.Same(ax, sender);
                Assert.Equal(3, args.chanID);
                Assert.Equal("101", args.caller);
                Assert.Equal("sip:102@127.0.0.1", args.callee);
            }
        }

        [Fact]
        public void Multicaster_ProxyNewCallSession_HandlerAnswerGoesBackToTheControl()
        {
            using (var ax = new AxGTSIPAPI())
            {
                _DGTSIPAPIEvents sink = new AxGTSIPAPIEventMulticaster(ax);
                string seen = null;
                // The handler records the value it was given and then overwrites resultStr, which
                // the multicaster must copy back into the ref argument.
                ax.OnProxyNewCallSession += (s, e) => { seen = e.resultStr + " " + e.sessionID + " " + e.toID; e.resultStr = "channel"; };

                string result = "rejected";
                sink.OnProxyNewCallSession(ref result, 1, 42, 0, "", "sip:101@127.0.0.1", "sip:102@127.0.0.1", "sip:102@127.0.0.1", "", "127.0.0.1", 5060, 0);

                // The handler saw the caller's "rejected", session 42 and the callee address from
                // the call's arguments, and its "channel" then comes back through the ref
                // argument.
                Assert.Equal("rejected 42 sip:102@127.0.0.1", seen);
                Assert.Equal("channel", result);
            }
        }
    }
}
