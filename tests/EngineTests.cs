/*
 * Exercises the GTAPIEnv engine without a form: an Env subclass records each On_* callback as a
 * string, and tests check those strings after calling ProcessGTAPIEvent, the call through which
 * queued engine events reach the overrides. Each engine test gets its own SIP port from 15061 up
 * through Poll.Create and is released by Poll.Free in finally, so no test leaves a bound port
 * behind. Static helpers for SIP addresses, local IPs, WAV conversion and licence queries are
 * tested directly. The TCP command server and client pump their own callbacks through
 * ProcessEvents, so those tests poll with a pump that calls both sides.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using GTAPIASM;
using Xunit;

namespace Tests
{
    /// <summary>
    /// GTAPIEnv as a program uses it (a subclass, CreateEnv, StartServer, ProcessGTAPIEvent), and the
    /// TCP command server and client.
    /// </summary>
    [Collection("Engine")]
    public class EngineTests
    {
        /// <summary>
        /// Each override appends the event name and its channel or conference number, so tests
        /// compare Events, in order, against exact strings.
        /// </summary>
        class Env : GTAPIEnv
        {
            public List<string> Events = new List<string>();
            public override void On_Timer(int ch) { Events.Add("Timer " + ch); }
            public override void On_RecvAudioPlayDone(int ch, int doneReason, string dtmf) { Events.Add("PlayDone " + ch); }
            public override void On_RecvAudioRecordDone(int ch, int doneReason, string dtmf) { Events.Add("RecordDone " + ch); }
            /// <summary>
            /// The digits are quoted so an empty DTMF result still shows up, as ''.
            /// </summary>
            public override void On_RecvDTMFDone(int ch, int doneReason, string dtmf) { Events.Add("DTMFDone " + ch + " '" + dtmf + "'"); }
            public override void On_RecvConfAudioPlayDone(int conf, int doneReason, string dtmf) { Events.Add("ConfPlayDone " + conf); }
            public override void On_RecvDXAudioStatus(int ch, int status, string fn) { Events.Add("DX " + ch + " " + status); }
            public override void On_RecvStatus(int chBegin, int chEnd, int chStatus) { Events.Add("Status " + chBegin + " " + chStatus); }
        }

        /// <summary>
        /// Looks at pending events without draining them. EventID 18 is what StartTimer queues
        /// here, and 1 is the id that raises On_RecvConnected. The lock matches the one the test
        /// takes when it enqueues by hand.
        /// </summary>
        static bool Queued(GTAPIEnv env, params int[] ids)
        {
            lock (env.m_eventQueue) return env.m_eventQueue.Any(e => ids.Contains(e.EventID));
        }

        static void SendSip(UdpClient far, int port, string msg)
        {
            byte[] b = Encoding.ASCII.GetBytes(msg);
            far.Send(b, b.Length, "127.0.0.1", port);
        }

        [Fact]
        public void IncomingCallStateIsKeptInTheChannel()
        {
            // One channel; everything below uses channel 0.
            Env env = Poll.Create<Env>(15061, 1);
            try
            {
                Assert.True(env.StartServer());
                using (UdpClient far = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
                {
                    int fp = ((IPEndPoint)far.Client.LocalEndPoint).Port;
                    // A minimal SDP offer with one audio stream on port 40000, payload type 0
                    // (PCMU).
                    string sdp = "v=0\r\no=- 1 1 IN IP4 127.0.0.1\r\ns=-\r\nc=IN IP4 127.0.0.1\r\nt=0 0\r\nm=audio 40000 RTP/AVP 0\r\n";
                    // Shared by INVITE and CANCEL: a CANCEL must repeat the request URI, Via
                    // branch, From, To and Call-ID of the INVITE it cancels and differs only in
                    // the CSeq method.
                    string head = " sip:101@127.0.0.1:15061 SIP/2.0\r\nVia: SIP/2.0/UDP 127.0.0.1:" + fp + ";branch=z9hG4bKincoming\r\n" +
                        "From: <sip:201@127.0.0.1:" + fp + ">;tag=f12\r\nTo: <sip:101@127.0.0.1:15061>\r\nCall-ID: incoming@127.0.0.1\r\n";
                    // Content-Length uses sdp.Length, which equals the byte count because the SDP
                    // is plain ASCII.
                    SendSip(far, 15061, "INVITE" + head + "CSeq: 1 INVITE\r\nContact: <sip:201@127.0.0.1:" + fp + ">\r\nMax-Forwards: 70\r\n" +
                        "Content-Type: application/sdp\r\nContent-Length: " + sdp.Length + "\r\n\r\n" + sdp);
                    GTAPIChan c = env.GetChannel(0);
                    // Channel fields only change inside ProcessGTAPIEvent, so it is the pump while
                    // waiting.
                    Assert.True(Poll.Until(() => c.ch_status == GTAPI_CHANNEL_STATE.OFFERED, env.ProcessGTAPIEvent));
                    Assert.Contains("201", c.caller_num);
                    Assert.Contains("101", c.callee_num);
                    // originate false marks a call that came in rather than one this side placed.
                    Assert.False(c.originate);

                    SendSip(far, 15061, "CANCEL" + head + "CSeq: 1 CANCEL\r\nMax-Forwards: 70\r\nContent-Length: 0\r\n\r\n");
                    // The CANCEL puts the channel back to IDLE and stamps an end time no earlier
                    // than the start time.
                    Assert.True(Poll.Until(() => c.ch_status == GTAPI_CHANNEL_STATE.IDLE, env.ProcessGTAPIEvent));
                    Assert.True(c.call_end_time >= c.call_start_time);
                }
            }
            finally { Poll.Free(env); }
        }

        [Fact]
        public void EngineEventReachesItsOverrideOnlyInsideProcessGTAPIEvent()
        {
            Env env = Poll.Create<Env>(15062, 1);
            try
            {
                Assert.True(env.StartServer());
                env.StartTimer(0, 1);
                // The pump does nothing, so the timer event waits in the queue undrained.
                Assert.True(Poll.Until(() => Queued(env, 18), () => { }));
                // Queued but not yet raised: overrides don't run on the engine's own thread.
                Assert.Empty(env.Events);
                env.ProcessGTAPIEvent();
                Assert.Equal(new[] { "Timer 0" }, env.Events);

                // a handler that throws (On_RecvConnected for a channel that isn't there) loses none
                // of the events drained with it: the next call raises them
                lock (env.m_eventQueue)
                {
                    // ChanID 5 on a one-channel engine makes On_RecvConnected throw; the timer
                    // event is queued behind it so both are drained by the same call.
                    env.m_eventQueue.Enqueue(new GTAPI_Event { EventID = 1, ChanID = 5 });
                    env.m_eventQueue.Enqueue(new GTAPI_Event { EventID = 18, ChanID = 0 });
                }
                Assert.Throws<NullReferenceException>(() => env.ProcessGTAPIEvent());
                env.ProcessGTAPIEvent();
                // The second Timer 0 is the event that sat behind the throwing one.
                Assert.Equal(new[] { "Timer 0", "Timer 0" }, env.Events);
            }
            finally { Poll.Free(env); }
        }

        [Fact]
        public void StartServerReportsATakenPortAsFailure()
        {
            // The port is taken before the engine is even created, so its bind in StartServer must
            // fail.
            using (UdpClient taken = new UdpClient(new IPEndPoint(IPAddress.Loopback, 15063)))
            {
                Env env = Poll.Create<Env>(15063, 4);
                try
                {
                    Assert.False(env.StartServer());
                    // No channels exist after a failed start, so even channel 0 comes back null.
                    Assert.Null(env.GetChannel(0));
                }
                finally { Poll.Free(env); }
            }
        }

        [Fact]
        public void ConfigurationAndTrace()
        {
            // A unique temp name so parallel or repeated runs never share a log file.
            string log = Path.Combine(Path.GetTempPath(), "engine-trace-" + Guid.NewGuid().ToString("N") + ".txt");
            Env env = Poll.Create<Env>(15064, 1);
            try
            {
                Assert.True(env.StartServer());
                // 5000000000 is beyond the int range, so this checks that the value round-trips as
                // a long.
                env.CFG_SetValue("gtsrv.test.long", "5000000000");
                Assert.Equal(5000000000L, env.CFG_GetLongValue("gtsrv.test.long", 0));
                // Reads back the SIP port that Poll.Create configured, not the 5060 default.
                Assert.Equal(15064, env.CFG_GetIntValue("gtsrv.sip.ip.port", 5060));
                Assert.Equal("dflt", env.CFG_GetValue("gtsrv.test.missing", "dflt"));
                Assert.True(env.CFG_KeyExists("gtsrv.test.long"));
                Assert.False(env.CFG_KeyExists("gtsrv.test.missing"));

                env.CFG_SetValue("gtsrv.log.filename", log);
                // With level 2 set, a trace at level 2 is written and one at level 3 is left out.
                env.CFG_SetValue("gtsrv.log.level", "2");
                env.SetAppName("EngineTests");
                env.LOG_Trace(2, "kept line");
                env.LOG_Trace(3, "dropped line");
                // Read straight after tracing, so the check depends on the trace reaching the file
                // before LOG_Trace returns.
                string text = File.ReadAllText(log);
                Assert.Contains("kept line", text);
                Assert.DoesNotContain("dropped line", text);
            }
            finally { Poll.Free(env); File.Delete(log); }
        }

        [Fact]
        public void SIPAddressPartsAndLocalNetwork()
        {
            // A full address with display name, user, host, port and a URI parameter.
            string full = "\"Bob\" <sip:101@127.0.0.1:5070;transport=udp>";
            // Index 0 gives the display name with its trailing space, 1 the user, 2 the host and 3
            // the port.
            Assert.Equal("\"Bob\" ", GTAPIEnv.GetSIPAddressInfo(0, full));
            Assert.Equal("101", GTAPIEnv.GetSIPAddressInfo(1, full));
            Assert.Equal("127.0.0.1", GTAPIEnv.GetSIPAddressInfo(2, full));
            Assert.Equal("5070", GTAPIEnv.GetSIPAddressInfo(3, full));
            // The display name and URI parameters are dropped; bare user@host and user-less forms
            // are wrapped in <sip:...>.
            Assert.Equal("<sip:101@127.0.0.1:5070>", GTAPIEnv.MakeSIPAddrByContactInfo(full));
            Assert.Equal("<sip:101@127.0.0.1>", GTAPIEnv.MakeSIPAddrByContactInfo("101@127.0.0.1"));
            Assert.Equal("<sip:127.0.0.1:5080>", GTAPIEnv.MakeSIPAddrByContactInfo("sip:127.0.0.1:5080"));
            // An empty host, an empty string or null all give "".
            Assert.Equal("", GTAPIEnv.MakeSIPAddrByContactInfo("<sip:101@>"));
            Assert.Equal("", GTAPIEnv.MakeSIPAddrByContactInfo(""));
            Assert.Equal("", GTAPIEnv.GetSIPAddressInfo(2, null));

            // Local addresses are read by index from 0 to n-1.
            int n = GTAPIEnv.GetLocalIPCount();
            Assert.True(n >= 1);
            List<string> ips = Enumerable.Range(0, n).Select(GTAPIEnv.GetLocalIP).ToList();
            Assert.Contains("127.0.0.1", ips);
            Assert.All(ips, ip => Assert.True(GTAPIEnv.IsOneOfLocalIPAddress(ip)));
            Assert.Equal("127.0.0.1", GTAPIEnv.IsForLocalPrivateIP("127.0.0.1"));
            // Loopback isn't counted as a private range, yet IsForLocalPrivateIP still returns it.
            Assert.False(GTAPIEnv.IsInPrivateIPAddressRange("127.0.0.1"));

            Env env = Poll.Create<Env>(15065, 1);
            try
            {
                Assert.True(env.StartServer());
                Assert.Equal(15065, env.GetLocalSIPPort());
                Assert.Contains(env.GetMappedPublicSIPIPAddress(), ips);
                // With no public mapping configured, the mapped address equals the local network
                // address and is one of the local IPs.
                Assert.Equal(env.GetLocalNetworkIPAddress(), env.GetMappedPublicSIPIPAddress());
            }
            finally { Poll.Free(env); }
        }

        [Fact]
        public void MediaRequestsAnswerWithTheirEvents()
        {
            string wav = Path.Combine(Path.GetTempPath(), "engine-rec-" + Guid.NewGuid().ToString("N") + ".wav");
            Env env = Poll.Create<Env>(15066, 2);
            try
            {
                Assert.True(env.StartServer());
                // Each request queues its done event; nothing is raised until the single
                // ProcessGTAPIEvent below, which raises them in request order.
                env.Send_PlayAudio(1, "prompt.wav", 1, "#", 10, 0);
                env.Send_RecordAudio(1, wav, 0, "", 10, 0);
                env.Send_EnableDTMF(0, 4, "#", 5);
                env.Send_StartDXAudio(0);
                IntPtr conf = env.CreateConf();
                // Conference events carry this index, not the handle CreateConf returned.
                int idx = env.GetConfIndex(conf);
                Assert.Equal(1, env.SetChanInConf(conf, 0, 1));
                env.Send_ConfPlayAudio(idx, "music.wav", 0, "", 0, 0);
                env.DestroyConf(conf);
                // Channel 1's status is asked for twice, before and after ReserveChan, and the
                // reports differ: 0, then 7.
                env.Send_GetStatus(1);
                Assert.True(GTAPIEnv.ReserveChan(1, true));
                env.Send_GetStatus(1);
                env.ProcessGTAPIEvent();
                Assert.Equal(new[] { "PlayDone 1", "RecordDone 1", "DTMFDone 0 ''", "DX 0 1", "ConfPlayDone " + idx, "Status 1 0", "Status 1 7" }, env.Events);

                byte[] b = File.ReadAllBytes(wav);
                // 44 bytes is a header with no samples: 12 for RIFF, 24 for the fmt chunk and 8
                // for the data chunk header, whose size at offset 40 is 0.
                Assert.Equal(44, b.Length);
                Assert.Equal("RIFF", Encoding.ASCII.GetString(b, 0, 4));
                Assert.Equal("WAVE", Encoding.ASCII.GetString(b, 8, 4));
                Assert.Equal(0, BitConverter.ToInt32(b, 40));
                Assert.Equal(wav, env.GetChanAudioRecordFileName(1));
            }
            finally { Poll.Free(env); File.Delete(wav); }
        }

        [Fact]
        public void UserDataObjectsStringsAndTimers()
        {
            Env env = Poll.Create<Env>(15067, 2);
            // Four unmanaged bytes for GetChanUserData to write the stored value into; freed in
            // finally.
            IntPtr p = Marshal.AllocHGlobal(4);
            try
            {
                Assert.True(env.StartServer());
                Assert.True(env.SetChanUserData(1, 3, 0xDEADBEEF));
                // Cleared first, so reading the value back proves that GetChanUserData wrote it.
                Marshal.WriteInt32(p, 0);
                // The buffer address is passed as a UIntPtr built from the pointer's 64-bit value.
                Assert.True(env.GetChanUserData(1, 3, new UIntPtr((ulong)p.ToInt64())));
                Assert.Equal(0xDEADBEEF, (uint)Marshal.ReadInt32(p));

                object o = new object();
                Assert.True(env.SetChanUserObj(1, 0, o));
                Assert.Same(o, env.GetChanUserObj(1, 0));
                // SetUserObj stores an object at index 19, not tied to any channel.
                Assert.True(env.SetUserObj(19, o));
                Assert.Same(o, env.GetUserObj(19));
                Assert.True(env.SetChanUserStr(0, 2, "note"));
                Assert.Equal("note", env.GetChanUserStr(0, 2));

                env.StartTimer(1, 20);
                // Waits until the channel 1 timer fires, pumping ProcessGTAPIEvent so the override
                // can run.
                Assert.True(Poll.Until(() => env.Events.Contains("Timer 1"), env.ProcessGTAPIEvent));
            }
            finally { Marshal.FreeHGlobal(p); Poll.Free(env); }
        }

        [Fact]
        public void IPFilterRegistryKeyAMULAW2PCMAndLicence()
        {
            string dir = Path.Combine(Path.GetTempPath(), "engine-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Env env = Poll.Create<Env>(15069, 1);
            try
            {
                Assert.True(env.StartServer());
                // Judging by the counts, a third argument of 1 adds the address to list 1 and 0
                // removes it; list 2 stays empty throughout.
                Assert.Equal(1, env.SetIPFilter("127.0.0.1", 1, 1));
                Assert.Equal(1, env.GetIPFilterCount(1));
                Assert.Equal(0, env.GetIPFilterCount(2));
                Assert.Equal("127.0.0.1", env.GetIPFilterItem(1, 0));
                Assert.Equal(1, env.SetIPFilter("127.0.0.1", 1, 0));
                Assert.Equal(0, env.GetIPFilterCount(1));

                string reg = Path.Combine(dir, "reg.txt");
                env.CFG_SetValue("gtsrv.test.saved", "first");
                // Saves the configuration while the value is "first"; after it is changed, loading
                // the file brings "first" back.
                Assert.Equal(1, GTAPIEnv.SaveRegistryKey(0, "Software\\Test", reg));
                env.CFG_SetValue("gtsrv.test.saved", "second");
                Assert.Equal(1, GTAPIEnv.LoadRegistryKey(0, "Software\\Test", reg));
                Assert.Equal("first", env.CFG_GetValue("gtsrv.test.saved", ""));

                // mu-law 0xFF is silence, 0x00 and 0x80 the loudest negative and positive samples
                string ulaw = Path.Combine(dir, "u.wav"), pcm = Path.Combine(dir, "p.wav");
                // Format tag 7 is mu-law in the WAVE format; 8 bits per sample, three samples.
                File.WriteAllBytes(ulaw, Wav(7, 8, new byte[] { 0xFF, 0x00, 0x80 }));
                Assert.Equal(1, GTAPIEnv.GTAPI_AMULAW2PCM(ulaw, pcm));
                byte[] b = File.ReadAllBytes(pcm);
                // The output is tag 1 (PCM) at 16 bits, with 6 data bytes for the three 2-byte
                // samples.
                Assert.Equal(1, BitConverter.ToInt16(b, 20));
                Assert.Equal(16, BitConverter.ToInt16(b, 34));
                Assert.Equal(6, BitConverter.ToInt32(b, 40));
                // The samples sit at 44, 46 and 48, straight after the 44-byte header.
                Assert.Equal(new short[] { 0, -32124, 32124 }, new[] { 44, 46, 48 }.Select(i => BitConverter.ToInt16(b, i)));
                File.WriteAllBytes(ulaw, Wav(1, 16, new byte[] { 0, 0 }));
                // A 16-bit PCM input is not mu-law, so the conversion reports 0.
                Assert.Equal(0, GTAPIEnv.GTAPI_AMULAW2PCM(ulaw, pcm));

                // The licence queries all return "" in this setup.
                Assert.Equal("", env.GetLicTo());
                Assert.Equal("", GTAPIEnv.GetLicHWInfo("EngineTests", "", 4, ""));
                Assert.Equal("", GTAPIEnv.GetLicFileName("EngineTests"));
            }
            finally { Poll.Free(env); Directory.Delete(dir, true); }
        }

        /// <summary>
        /// Builds a mono 8000 Hz WAVE file: a 44-byte header followed by data. Example: tag 7, 8
        /// bits, 3 bytes gives a RIFF size of 39, a byte rate of 8000, a block align of 1 and a
        /// data size of 3.
        /// </summary>
        static byte[] Wav(short tag, short bits, byte[] data)
        {
            MemoryStream ms = new MemoryStream();
            BinaryWriter w = new BinaryWriter(ms);
            w.Write(Encoding.ASCII.GetBytes("RIFF")); w.Write(36 + data.Length); w.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
            w.Write(16); w.Write(tag); w.Write((short)1); w.Write(8000); w.Write(8000 * bits / 8); w.Write((short)(bits / 8)); w.Write(bits);
            w.Write(Encoding.ASCII.GetBytes("data")); w.Write(data.Length); w.Write(data);
            return ms.ToArray();
        }

        class CmdServer : GTTCPCMDServer
        {
            public List<string> Events = new List<string>();
            /// <summary>
            /// Set to the accepted client's socket so the test can send on it.
            /// </summary>
            public IntPtr Sock;
            public override void On_ClientAccepted(IntPtr hSocket, IntPtr UserData) { Sock = hSocket; Events.Add("accepted"); }
            public override void On_ClientClosed(IntPtr hSocket, IntPtr UserData) { Events.Add("closed"); }
            public override void On_RecvCmd(IntPtr hSocket, string CmdStr, int nSize, IntPtr UserData) { Events.Add("recv " + CmdStr + " " + nSize); }
            public override void On_SendCmd(IntPtr hSocket, string CmdStr, int nSize, IntPtr UserData) { Events.Add("sent " + CmdStr + " " + nSize); }
        }

        class CmdClient : GTTCPCMDClient
        {
            public List<string> Events = new List<string>();
            public IntPtr Sock;
            public override void On_ClientAccepted(IntPtr hSocket, IntPtr UserData) { Sock = hSocket; Events.Add("connected"); }
            public override void On_RecvCmd(IntPtr hSocket, string CmdStr, int nSize, IntPtr UserData) { Events.Add("recv " + CmdStr + " " + nSize); }
            public override void On_Exception(IntPtr hSocket, IntPtr UserData) { Events.Add("error"); }
        }

        /// <summary>
        /// Keeps the dropped server in its own frame so nothing on the test's stack refers to it
        /// once the method returns, leaving it free to be collected.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void DropAServer() { new CmdServer(); }

        [Fact]
        public void TCPCommandServerAndClientWithoutAnEngine()
        {
            DropAServer();
            CmdServer srv = new CmdServer();
            CmdClient cli = new CmdClient();
            try
            {
                // the server made before srv and collected leaves srv the one the engine calls back
                GC.Collect();
                // Waiting for finalizers makes sure the dropped server's finalizer has run before
                // g_CmdSrv is checked.
                GC.WaitForPendingFinalizers();
                Assert.Same(srv, GTTCPCMDServer.g_CmdSrv);
                Assert.NotEqual(IntPtr.Zero, srv.Start(15070, "127.0.0.1", 4));
                Assert.NotEqual(IntPtr.Zero, cli.ConnectTo("127.0.0.1", 15070));
                // Callbacks only run inside ProcessEvents, so every wait pumps both ends.
                Action pump = () => { srv.ProcessEvents(); cli.ProcessEvents(); };
                Assert.True(Poll.Until(() => srv.Sock != IntPtr.Zero && cli.Sock != IntPtr.Zero, pump));

                // Send returns the number of bytes sent, here the four of PING.
                Assert.Equal(4, cli.Send(cli.Sock, "PING", 4));
                Assert.True(Poll.Until(() => srv.Events.Contains("recv PING 4"), pump));
                Assert.Equal(4, srv.Send(srv.Sock, "PONG", 4));
                Assert.True(Poll.Until(() => cli.Events.Contains("recv PONG 4"), pump));
                // The server also raises On_SendCmd for its own send.
                Assert.Contains("sent PONG 4", srv.Events);

                cli.Disconnect();
                Assert.True(Poll.Until(() => srv.Events.Contains("closed"), pump));
            }
            finally { cli.Disconnect(); srv.Stop(); }
        }

        [Fact]
        public void TCPCommandClientReportsARefusedConnection()
        {
            CmdClient cli = new CmdClient();
            // Nothing listens on 15071, so the connect is refused: ConnectTo returns a zero handle
            // and the failure is only reported as On_Exception on the next ProcessEvents.
            Assert.Equal(IntPtr.Zero, cli.ConnectTo("127.0.0.1", 15071));
            cli.ProcessEvents();
            Assert.Equal(new[] { "error" }, cli.Events);
        }
    }
}
