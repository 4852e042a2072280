/*
 * Drives the engine end to end through GTAPIEnv on the loopback address, with one env per test on
 * its own port. Env records each callback it overrides as a short string in Ev. Tests wait for a
 * given string with Seen, which passes ProcessGTAPIEvent to Poll.Until as the pump. Some tests
 * make the env both the registrar/proxy and the two parties of a call. Others answer its requests
 * from a UdpClient, using replies that Reply builds from each request's headers. Every test ends
 * in Free, which frees the proxy sites and then hands the env to Poll.Free.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using GTAPIASM;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The engine's SIP as GTAPIEnv's callers see it: one env on 127.0.0.1 is the registrar/proxy and the
    /// user agent on two channels, or talks to a UdpClient playing the far end.
    /// </summary>
    [Collection("Engine")]
    public class SipTests
    {
        class Env : GTAPIEnv
        {
            /// <summary>
            /// Each entry is built from the callback's arguments, so tests match exact text, for
            /// example "Offered 1 101 102" when channel 1 is offered a call from 101 to 102.
            /// </summary>
            public List<string> Ev = new List<string>();
            /// <summary>
            /// Decides the proxy's answer to each new call session from its request URI; tests
            /// replace it to script a redirect.
            /// </summary>
            public Func<string, string> Route = suri => "channel";
            /// <summary>
            /// Only whether regtime is positive is recorded, so a successful registration reads
            /// "Reg 0 200 True" for account 0, while a refusal or an unregistration ends in False.
            /// </summary>
            public override void On_RecvRegStatus(int user_id, int status, int regtime) { Ev.Add("Reg " + user_id + " " + status + " " + (regtime > 0)); }
            public override void On_ProxyUserRegistered(uint pid, string username, ulong tnow, uint exp_sec, string org_contact, string mapped_contact, string szUAName, int UANatType, string from_id, string to_id, string src_ip, ushort src_port)
            { Ev.Add("User " + username + " " + exp_sec + " " + mapped_contact + " " + from_id + " " + src_ip + ":" + src_port); }
            /// <summary>
            /// Whatever Route returns becomes the proxy's answer. The tests use "channel" to hand
            /// the call to a local channel, and a bracketed contact to get a 302 redirect to that
            /// contact.
            /// </summary>
            public override string On_ProxyNewCallSession(uint pid, uint sid, IntPtr msg, string authid, string fromid, string toid, string suri, string via, string saddr, ushort nport, bool bCredit)
            { return Route(suri); }
            public override void On_ProxyCallTransaction(uint pid, uint sid, string szFrom, string szTo, string szUri, string szVia, string szRealContact, ulong t_start, ulong t_end, int session_status, int result_code, string result_txt)
            { Ev.Add("Tx " + result_code); }
            public override void On_RecvOffered(int ch, string sCaller, string sCallee, string sDestAddr, string sViaAddr, string sFromIP, ushort nFromPort)
            { base.On_RecvOffered(ch, sCaller, sCallee, sDestAddr, sViaAddr, sFromIP, nFromPort); Ev.Add("Offered " + ch + " " + sCaller + " " + sCallee); }
            public override void On_RecvRinging(int ch) { Ev.Add("Ringing " + ch); }
            public override void On_RecvIdle(int ch, int code, string desc) { base.On_RecvIdle(ch, code, desc); Ev.Add("Idle " + ch + " " + code + " " + desc); }
            public override void On_RecvTransfering(int ch, string sAddr, string sReplaceCallID, string sReplaceFromTag, string sReplaceToTag) { Ev.Add("Transfer " + ch + " " + sAddr); }
            public override void On_RecvMessageText(int ch, string sFrom, string sTo, string sDestAddr, string sViaAddr, string sContent) { Ev.Add("Msg " + sFrom + " " + sTo + " " + sContent); }
            public override void On_RecvMessageTextDelivered(int ch, int msg_code, string msg_txt) { Ev.Add("Delivered " + ch + " " + msg_code); }
        }

        static void StartProxy(Env env, params string[] users)
        {
            // Sites are initialised before users are added. Only users listed here are accepted,
            // which is why 105 gets 404 in the registration test.
            env.InitProxySites();
            foreach (string u in users)
                env.ProxySetUserInfo(0, u, u, 0, 0, "", "", "", 0, "", 0, "", "");
        }

        static void Free(Env env)
        {
            // Proxy sites are freed before the env itself, even in tests that never initialised
            // them.
            env.FreeProxySites();
            Poll.Free(env);
        }

        /// <summary>
        /// Three seconds unless given. Ev is checked on each poll, so an event recorded earlier
        /// also counts, which is why a test clears Ev before waiting for a repeat.
        /// </summary>
        static bool Seen(Env env, string ev, int seconds = 3) { return Poll.Until(() => env.Ev.Contains(ev), env.ProcessGTAPIEvent, seconds); }

        static GTAPI_CHANNEL_STATE St(Env env, int ch) { return env.GetChannel(ch).ch_status; }

        /// <summary>Channel 0 calls channel 1 of the same env, which answers.</summary>
        static void Connect(Env env, int port)
        {
            // The target carries the env's own port, so the INVITE comes back to this env and is
            // offered on channel 1.
            env.Send_Make(0, "sip:102@127.0.0.1:" + port, "101");
            Assert.True(Seen(env, "Offered 1 101 102"));
            env.Send_Answer(1);
            // Waits for both sides, because seeing the answer on channel 1 says nothing about
            // channel 0.
            Assert.True(Poll.Until(() => St(env, 0) == GTAPI_CHANNEL_STATE.CONNECTED && St(env, 1) == GTAPI_CHANNEL_STATE.CONNECTED, env.ProcessGTAPIEvent));
        }

        static string Recv(UdpClient far)
        {
            IPEndPoint ep = null;
            // Receive blocks for at most 3 s and throws SocketException on timeout, which fails
            // the test instead of hanging it.
            far.Client.ReceiveTimeout = 3000;
            return Encoding.ASCII.GetString(far.Receive(ref ep));
        }

        /// <summary>The far end's answer to a request it received.</summary>
        static void Reply(UdpClient far, int port, string req, string status, string extra = "")
        {
            // Copies the request's Via, From, Call-ID and CSeq lines in their original order,
            // since a response must echo them for the engine to match it to its transaction.
            string head = string.Join("", req.Split(new[] { "\r\n" }, StringSplitOptions.None)
                .Where(l => l.StartsWith("Via:") || l.StartsWith("From:") || l.StartsWith("Call-ID:") || l.StartsWith("CSeq:"))
                .Select(l => l + "\r\n"));
            string to = req.Split(new[] { "\r\n" }, StringSplitOptions.None).First(l => l.StartsWith("To:"));
            byte[] b = Encoding.ASCII.GetBytes("SIP/2.0 " + status + "\r\n" + head + to + ";tag=far\r\n" + extra + "Content-Length: 0\r\n\r\n");
            far.Send(b, b.Length, "127.0.0.1", port);
        }

        [Fact]
        public void RegistrationSeenOnBothSides_UnknownUserRefused()
        {
            // The env listens on 15160, the port the accounts below use as their registrar.
            Env env = Poll.Create<Env>(15160, 1);
            try
            {
                Assert.True(env.StartServer());
                StartProxy(env, "101");
                // Both accounts register with this env's own proxy, but only 101 is a known user
                // there.
                int a = env.SIPAccount_Index(env.SIPAccount_Add("Ann", "101", "127.0.0.1:15160", "", "101", "101", 60, 1, 1, 30, true, 0));
                int b = env.SIPAccount_Index(env.SIPAccount_Add("Bob", "105", "127.0.0.1:15160", "", "105", "105", 60, 1, 1, 30, true, 0));
                env.SIPAccount_Register(a, true);
                Assert.True(Seen(env, "Reg " + a + " 200 True"));
                Assert.Contains(env.Ev, e => e.StartsWith("User 101 60 <sip:101@127.0.0.1:15160> sip:101@127.0.0.1:15160 127.0.0.1:15160"));

                env.SIPAccount_Register(b, true);
                // The unknown user is refused with 404, no expiry is granted, and the proxy
                // reports no registration.
                Assert.True(Seen(env, "Reg " + b + " 404 False"));
                Assert.DoesNotContain(env.Ev, e => e.StartsWith("User 105"));

                env.SIPAccount_Register(a, false);
                Assert.True(Seen(env, "Reg " + a + " 200 False"));
                // Unregistering reaches the proxy as the same user with expiry 0.
                Assert.Contains(env.Ev, e => e.StartsWith("User 101 0 "));
                // Cleared so Seen cannot match the unregistration event already in Ev and must
                // wait for the status query's own report.
                env.Ev.Clear();
                env.Send_GetRegStatus(a);
                Assert.True(Seen(env, "Reg " + a + " 200 False"));
            }
            finally { Free(env); }
        }

        [Fact]
        public void CallRoutedThroughProxy_ConnectsBothChannels_HangUpIdlesBoth()
        {
            Env env = Poll.Create<Env>(15162, 2);
            try
            {
                Assert.True(env.StartServer());
                StartProxy(env, "101", "102");
                env.SIPAccount_Add("", "101", "127.0.0.1:15162", "", "", "", 60, 1, 1, 30, true, 0);
                // The first INVITE is redirected to "ch", which the second time is routed to a channel.
                env.Route = suri => suri.StartsWith("sip:ch@") ? "channel" : "<sip:ch@127.0.0.1:15162>";
                // A bare number with no caller: the caller 101 that channel 1 sees can only come
                // from the account added above.
                env.Send_Make(0, "102", "");
                Assert.True(Seen(env, "Offered 1 101 102"));
                Assert.True(Seen(env, "Ringing 0"));
                // Channel 0 stays DIALING while channel 1 rings, and the originate flags mark
                // which side placed the call.
                Assert.Equal(GTAPI_CHANNEL_STATE.DIALING, St(env, 0));
                Assert.True(env.GetChannel(0).originate);
                Assert.False(env.GetChannel(1).originate);
                // The redirect leaves a 302 transaction record from the proxy.
                Assert.Contains("Tx 302", env.Ev);

                env.Send_Answer(1);
                Assert.True(Poll.Until(() => St(env, 0) == GTAPI_CHANNEL_STATE.CONNECTED && St(env, 1) == GTAPI_CHANNEL_STATE.CONNECTED, env.ProcessGTAPIEvent));
                Assert.True(Seen(env, "Tx 200"));
                Assert.NotEmpty(env.GetChanCallID(0));
                // Both channels are ends of the same dialog, so they share its Call-ID and From
                // tag.
                Assert.Equal(env.GetChanCallID(0), env.GetChanCallID(1));
                Assert.Equal(env.GetChanCallFromTag(0), env.GetChanCallFromTag(1));
                // The peer of channel 1 is this env itself, on its own SIP port.
                Assert.Equal(15162, env.GetPeerSIPIPPort(1));

                env.Send_HangUp(0, 200, "Bye");
                // The other side reports the hang-up as 200 BYE, whatever reason text channel 0
                // gave.
                Assert.True(Seen(env, "Idle 1 200 BYE"));
                Assert.Equal(GTAPI_CHANNEL_STATE.IDLE, St(env, 0));
                Assert.Equal(GTAPI_CHANNEL_STATE.IDLE, St(env, 1));
            }
            finally { Free(env); }
        }

        [Fact]
        public void HangUpWhileRingingCancelsTheCall()
        {
            Env env = Poll.Create<Env>(15165, 2);
            try
            {
                Assert.True(env.StartServer());
                // No proxy here: the target names the env's port directly.
                env.Send_Make(0, "sip:102@127.0.0.1:15165", "101");
                Assert.True(Seen(env, "Ringing 0"));
                env.Send_HangUp(0, 0, "");
                // A hang-up before the answer reaches the callee as 487 CANCEL.
                Assert.True(Seen(env, "Idle 1 487 CANCEL"));
                Assert.Equal(GTAPI_CHANNEL_STATE.IDLE, St(env, 0));
            }
            finally { Free(env); }
        }

        [Fact]
        public void FarEndFailureIsAckedAndIdles_RedirectFollowedOnlyOnce()
        {
            Env env = Poll.Create<Env>(15166, 1);
            try
            {
                Assert.True(env.StartServer());
                // Port 0 lets the system pick a free port, which is read back from the bound
                // socket to build the target URI.
                using (UdpClient far = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
                {
                    string at = "sip:201@127.0.0.1:" + ((IPEndPoint)far.Client.LocalEndPoint).Port;
                    env.Send_Make(0, at, "101");
                    string inv = Recv(far);
                    Assert.StartsWith("INVITE " + at + " SIP/2.0", inv);
                    Reply(far, 15166, inv, "486 Busy Here");
                    // A failing final response must be acknowledged, and the engine sends the ACK
                    // before the channel idles.
                    Assert.StartsWith("ACK ", Recv(far));
                    Assert.True(Seen(env, "Idle 0 486 Busy Here"));

                    env.Send_Make(0, at, "101");
                    // The 302's Contact points back at the same address.
                    Reply(far, 15166, Recv(far), "302 Moved Temporarily", "Contact: <" + at + ">\r\n");
                    Assert.StartsWith("ACK ", Recv(far));
                    // After acknowledging the redirect, the engine sends a new INVITE to the
                    // contact.
                    inv = Recv(far);
                    Assert.StartsWith("INVITE " + at, inv);
                    Reply(far, 15166, inv, "302 Moved Temporarily", "Contact: <" + at + ">\r\n");
                    // The second redirect is not followed, and the call ends with the 302 itself.
                    Assert.True(Seen(env, "Idle 0 302 Moved Temporarily"));
                }
            }
            finally { Free(env); }
        }

        [Fact]
        public void HoldSeenAtFarSide_ResumeConnectsBoth_TransferReachesFarSide()
        {
            Env env = Poll.Create<Env>(15167, 2);
            try
            {
                Assert.True(env.StartServer());
                Connect(env, 15167);
                // Send_Hold on a connected channel holds the call, and the same call on a held
                // channel resumes it, as the next lines show.
                env.Send_Hold(0);
                Assert.True(Poll.Until(() => St(env, 1) == GTAPI_CHANNEL_STATE.BE_HOLDED, env.ProcessGTAPIEvent));
                Assert.Equal(GTAPI_CHANNEL_STATE.HOLDING, St(env, 0));
                env.Send_Hold(0);
                Assert.True(Poll.Until(() => St(env, 0) == GTAPI_CHANNEL_STATE.CONNECTED && St(env, 1) == GTAPI_CHANNEL_STATE.CONNECTED, env.ProcessGTAPIEvent));

                // A transfer from channel 1 reaches channel 0 with the number turned into a sip:
                // address.
                env.Send_Transfer(1, "103");
                Assert.True(Poll.Until(() => env.Ev.Any(e => e.StartsWith("Transfer 0 sip:103@")), env.ProcessGTAPIEvent));
            }
            finally { Free(env); }
        }

        [Fact]
        public void MessageDelivered()
        {
            Env env = Poll.Create<Env>(15168, 1);
            try
            {
                Assert.True(env.StartServer());
                // Channel 0 sends to the env's own port, so the same env receives the MESSAGE and
                // also gets the 200 delivery report on channel 0.
                env.Send_MessageText(0, "sip:101@127.0.0.1", "sip:102@127.0.0.1:15168", "hello");
                Assert.True(Seen(env, "Msg sip:101@127.0.0.1 sip:102@127.0.0.1:15168 hello"));
                Assert.True(Seen(env, "Delivered 0 200"));
            }
            finally { Free(env); }
        }
    }
}
