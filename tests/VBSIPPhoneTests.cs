/*
 * Tests the VB phone through its windows on the test's own UI thread, pressing buttons with
 * PerformClick and reading labels by control name. StartPhone shows PhoneForm and, from a WinForms
 * timer, fills and closes the CfgForm dialog that Load opens modally. A FarEnd bound to its own
 * UDP port acts as domain, proxy and remote party. It reads what the phone sends with Next,
 * answers with Reply, and starts its own requests with Request, keeping each dialog's headers in a
 * Call. Every wait pumps Application.DoEvents, so the phone's timer keeps delivering engine events
 * to the window on the same thread.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using VBSIPPhone;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The VB SIP phone as a user runs it: PhoneForm is shown, its CfgForm dialog is filled in and
    /// closed with one of its buttons, PhoneForm's timer pumps the engine's events through MyGTAPIEnv
    /// back into the window, and the test plays the domain/proxy and the far end over UDP on 127.0.0.1.
    /// </summary>
    [Collection("Engine")]
    public class VBSIPPhoneTests
    {
        /// <summary>
        /// One audio stream on 127.0.0.1. It ends in CRLF so the hold tests can append an
        /// a=sendonly or a=sendrecv line.
        /// </summary>
        const string Sdp = "v=0\r\no=- 1 1 IN IP4 127.0.0.1\r\ns=-\r\nc=IN IP4 127.0.0.1\r\nt=0 0\r\nm=audio 9000 RTP/AVP 0\r\n";

        static Control Find(Form form, string name)
        {
            // Searches nested controls too, and a missing name throws on [0] instead of returning
            // null.
            return form.Controls.Find(name, true)[0];
        }

        static string Status(PhoneForm phone)
        {
            return Find(phone, "lblCallStatus").Text;
        }

        static void Click(Form form, string button)
        {
            ((Button)Find(form, button)).PerformClick();
        }

        /// <summary>
        /// Shows PhoneForm; its CfgForm dialog, modal inside Load, is filled in by fill from a timer
        /// and closed with the given button. Show returns once the phone has started.
        /// </summary>
        static PhoneForm StartPhone(Action<CfgForm> fill, string button)
        {
            PhoneForm phone = new PhoneForm();
            // A WinForms timer is used because its ticks run on this thread inside the dialog's
            // modal loop, the only loop running while Show is blocked in Load.
            Timer t = new Timer();
            t.Interval = 50;
            t.Tick += (s, e) => {
                foreach (Form f in Application.OpenForms) {
                    CfgForm cfg = f as CfgForm;
                    if (cfg == null)
                        continue;
                    // Stopped first so the dialog is filled only once, even if another tick fires
                    // while fill is still running.
                    t.Stop();
                    try {
                        fill(cfg);
                    } finally {
                        // Clicking in finally closes the dialog even if fill throws; otherwise
                        // Show would never return.
                        Click(cfg, button);
                    }
                    // Other open forms are skipped, and ticks keep coming until the CfgForm
                    // exists.
                    return;
                }
            };
            t.Start();
            try {
                phone.Show();
            } finally {
                // Disposed once Show returns, so no timer is left running afterwards.
                t.Dispose();
            }
            return phone;
        }

        /// <summary>Starts a phone on SIP port sipPort with user 201 at the far end's address.</summary>
        static PhoneForm StartPhone(int sipPort, FarEnd far, bool register, bool record = false, string root = "")
        {
            // User 201 with the far end's address as domain makes the phone send its requests to
            // the FarEnd.
            return StartPhone(cfg => {
                Find(cfg, "tbUserName").Text = "201";
                Find(cfg, "tbDomain").Text = "127.0.0.1:" + far.Port;
                ((CheckBox)Find(cfg, "cbRegisterWithDomain")).Checked = register;
                Find(cfg, "tbSIPPort").Text = sipPort.ToString();
                ((CheckBox)Find(cfg, "cbRecordAudio")).Checked = record;
                Find(cfg, "tbRootFolder").Text = root;
            }, "btnStart");
        }

        /// <summary>Closes the window, which frees the engine; frees it directly if that failed.</summary>
        static void Free(PhoneForm phone)
        {
            // Close is skipped on a form already disposed, where it would throw.
            if (!phone.IsDisposed)
                phone.Close();
            // The engine is freed whenever the form still holds one.
            if (phone.env != null)
                Poll.Free(phone.env);
        }

        static bool PortBound(int port)
        {
            // Binding succeeds only if nothing holds the port, so success means free and a
            // SocketException means bound.
            try {
                using (new UdpClient(new IPEndPoint(IPAddress.Loopback, port))) {}
                return false;
            } catch (SocketException) {
                return true;
            }
        }

        static string Header(string msg, string name)
        {
            // The name match is case-insensitive and the first matching line wins; for "CSeq: 101
            // INVITE" and name CSeq it returns "101 INVITE".
            foreach (string line in msg.Split(new[] { "\r\n" }, StringSplitOptions.None))
                if (line.StartsWith(name + ":", StringComparison.OrdinalIgnoreCase))
                    return line.Substring(name.Length + 1).Trim();
            return null;
        }

        /// <summary>One call as the far end sees it: the headers it sends in its own requests.</summary>
        sealed class Call
        {
            /// <summary>
            /// Far is the far end's own address with its tag and is used as From. Near is the
            /// phone's address, used as To, and carries the phone's tag once a response has shown
            /// it.
            /// </summary>
            public string CallId, Far, Near;
            /// <summary>
            /// The far end's own counter, so the first request it sends is numbered 101.
            /// </summary>
            public int CSeq = 100;
        }

        /// <summary>The domain/proxy and the far end of the phone's calls, on 127.0.0.1.</summary>
        sealed class FarEnd : IDisposable
        {
            /// <summary>
            /// Bound to the loopback port that the phone is configured to use as its domain.
            /// </summary>
            readonly UdpClient udp;
            readonly int phonePort;
            public readonly int Port;

            public FarEnd(int port, int phonePort)
            {
                Port = port;
                // Requests and replies always go to this port, not to the source of whatever was
                // received.
                this.phonePort = phonePort;
                udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, port));
            }

            /// <summary>Pumps until a message whose first line starts with start arrives; null if none in 3 s.</summary>
            public string Next(string start)
            {
                string got = null;
                Poll.Until(() => {
                    // Drains every waiting datagram and discards the ones that do not match. The
                    // loop stops at the first match, so later datagrams stay queued for the next
                    // call.
                    while (got == null && udp.Available > 0) {
                        IPEndPoint from = null;
                        string s = Encoding.ASCII.GetString(udp.Receive(ref from));
                        if (s.StartsWith(start))
                            got = s;
                    }
                    return got != null;
                }, Application.DoEvents);
                // Fails with the expected start line in the message when nothing matched in time.
                Assert.True(got != null, "no " + start);
                return got;
            }

            public void Send(string msg)
            {
                byte[] b = Encoding.ASCII.GetBytes(msg);
                udp.Send(b, b.Length, new IPEndPoint(IPAddress.Loopback, phonePort));
            }

            public void Reply(string req, int code, string reason, string body = "")
            {
                StringBuilder sb = new StringBuilder("SIP/2.0 " + code + " " + reason + "\r\n");
                // Every Via line is echoed in order so the phone can match the response to its
                // request.
                foreach (string line in req.Split(new[] { "\r\n" }, StringSplitOptions.None))
                    if (line.StartsWith("Via:", StringComparison.OrdinalIgnoreCase))
                        sb.Append(line + "\r\n");
                string to = Header(req, "To");
                // In-dialog requests from the phone already carry the far tag in To, so only the
                // first response of a dialog adds it.
                if (to.IndexOf(";tag=") < 0)
                    to += ";tag=far";
                // From, Call-ID and CSeq are copied unchanged, and To is the possibly tagged
                // value.
                sb.Append("From: " + Header(req, "From") + "\r\nTo: " + to + "\r\nCall-ID: " + Header(req, "Call-ID") + "\r\nCSeq: " + Header(req, "CSeq") + "\r\n");
                Send(Finish(sb, body));
            }

            /// <summary>
            /// ACK reuses the CSeq of the INVITE it acknowledges, while every other method takes
            /// the next number: an INVITE as 101, its ACK as 101, then a BYE as 102.
            /// </summary>
            public void Request(string method, Call call, string body = "")
            {
                // Each request gets a fresh Via branch with the z9hG4bK prefix, so the phone
                // treats it as a new transaction.
                Send(Finish(new StringBuilder(method + " sip:201@127.0.0.1:" + phonePort + " SIP/2.0\r\n"
                    + "Via: SIP/2.0/UDP 127.0.0.1:" + Port + ";branch=z9hG4bK" + Guid.NewGuid().ToString("N") + "\r\n"
                    + "Max-Forwards: 70\r\nFrom: " + call.Far + "\r\nTo: " + call.Near + "\r\nCall-ID: " + call.CallId + "\r\n"
                    + "CSeq: " + (method == "ACK" ? call.CSeq : ++call.CSeq) + " " + method + "\r\n"), body));
            }

            string Finish(StringBuilder sb, string body)
            {
                // The Contact points at the far end, giving the phone a target for its in-dialog
                // requests.
                sb.Append("Contact: <sip:far@127.0.0.1:" + Port + ">\r\n");
                if (body.Length > 0)
                    sb.Append("Content-Type: application/sdp\r\n");
                // ASCII is one byte per character, so body.Length is the byte count that
                // Content-Length needs.
                return sb.Append("Content-Length: " + body.Length + "\r\n\r\n" + body).ToString();
            }

            /// <summary>Answers the phone's INVITE with 200 and reads its ACK.</summary>
            public Call Accept(string invite)
            {
                // The 200 carries Sdp, and the phone must acknowledge it before the call is
                // returned.
                Reply(invite, 200, "OK", Sdp);
                Next("ACK ");
                // The phone's INVITE defines the dialog. Its To, tagged the way Reply tagged it,
                // is the far end's identity, and its From, with the phone's tag, is the near end.
                return new Call { CallId = Header(invite, "Call-ID"), Far = Header(invite, "To") + ";tag=far", Near = Header(invite, "From") };
            }

            /// <summary>Calls the phone as 401; returns once the phone rings.</summary>
            public Call Offer()
            {
                // A new Call-ID per call. Near has no tag yet because the phone chooses it.
                Call call = new Call { CallId = Guid.NewGuid().ToString("N") + "@127.0.0.1", Far = "<sip:401@127.0.0.1:" + Port + ">;tag=far", Near = "<sip:201@127.0.0.1:" + phonePort + ">" };
                Request("INVITE", call, Sdp);
                // The 180's To carries the phone's tag, which later requests in this dialog must
                // use.
                call.Near = Header(Next("SIP/2.0 180"), "To");
                return call;
            }

            public void Dispose()
            {
                udp.Close();
            }
        }

        /// <summary>Calls the phone and answers it from the window; returns the connected call.</summary>
        static Call Connect(PhoneForm phone, FarEnd far)
        {
            Call call = far.Offer();
            // The status naming caller 401 shows the offer has reached the window before the
            // answer button is pressed.
            Assert.True(Poll.Until(() => Status(phone).Contains("401"), Application.DoEvents), Status(phone));
            Click(phone, "btnAnswer");
            // Near is taken from the 200, the response that confirms the dialog, before the ACK
            // that completes it.
            call.Near = Header(far.Next("SIP/2.0 200"), "To");
            // ACK reuses the INVITE's CSeq, so the call's counter is still at 101 afterwards.
            far.Request("ACK", call);
            Assert.True(Poll.Until(() => Status(phone).StartsWith("Connected"), Application.DoEvents), Status(phone));
            return call;
        }

        [Fact]
        public void CfgForm_Start_KeepsTypedSettingsAndStartsThePhone()
        {
            // Captured inside fill, before any edit, to check what the dialog shows at first.
            string shownPort = null, speakers = null, mics = null;
            PhoneForm phone = StartPhone(cfg => {
                shownPort = Find(cfg, "tbSIPPort").Text;
                speakers = string.Join("|", ((ComboBox)Find(cfg, "cbSpeakers")).Items.Cast<string>());
                mics = string.Join("|", ((ComboBox)Find(cfg, "cbMics")).Items.Cast<string>());
                Find(cfg, "tbSIPPort").Text = "15260";
                Find(cfg, "tbUserName").Text = "201";
            }, "btnStart");
            try {
                // 5060 is shown before any edit, and the typed 15260 is what the started phone
                // uses.
                Assert.Equal("5060", shownPort);
                Assert.Equal(15260, phone.cfgWrap.SIPPort);
                Assert.Equal("201", phone.cfgWrap.UserName);
                Assert.Equal("Stand-in Speaker", speakers);
                Assert.Equal("Stand-in Microphone", mics);
                Assert.Equal("Stand-in Speaker", phone.cfgWrap.Speaker);
                Assert.Equal("Stand-in Microphone", phone.cfgWrap.Microphone);
                // The phone holds its SIP port while running and releases it once freed, as the
                // check after Free shows.
                Assert.True(PortBound(15260));
            } finally {
                Free(phone);
            }
            Assert.False(PortBound(15260));
        }

        [Fact]
        public void CfgForm_Start_WithAnEmptyPort_SaysSoAndStaysOpen()
        {
            SIPPhoneCfgWrap wrap = new SIPPhoneCfgWrap();
            using (CfgForm cfg = new CfgForm(wrap))
            using (Timer t = new Timer { Interval = 50 }) {
                // Shown non-modally so the test keeps control, and the timer catches the message
                // box that Start opens.
                cfg.Show();
                Find(cfg, "tbSIPPort").Text = "";
                Find(cfg, "tbUserName").Text = "201";
                bool told = false;
                // Ticks run inside the message box's modal loop, in which PerformClick is blocked,
                // so told is set before Click returns.
                t.Tick += (s, e) => {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                    if (box == null)
                        return;
                    t.Stop();
                    told = true;
                    box.Close();
                };
                t.Start();
                Click(cfg, "btnStart");
                Assert.True(told);
                // A refused Start leaves the dialog open with no result and copies nothing into
                // the wrap, so its user name stays empty.
                Assert.True(cfg.Visible);
                Assert.Equal(DialogResult.None, cfg.DialogResult);
                Assert.Equal("", wrap.UserName);
            }
        }

        [Fact]
        public void CfgForm_Skip_KeepsDefaultsAndStartsThePhone()
        {
            PhoneForm phone = StartPhone(cfg => {
                // Values typed before Skip are dropped: the phone uses 5060 and an empty user, and
                // never binds 15261.
                Find(cfg, "tbSIPPort").Text = "15261";
                Find(cfg, "tbUserName").Text = "201";
            }, "btnSkip");
            try {
                Assert.Equal(5060, phone.cfgWrap.SIPPort);
                Assert.Equal("", phone.cfgWrap.UserName);
                Assert.False(PortBound(15261));
                Assert.True(PortBound(5060));
            } finally {
                Free(phone);
            }
        }

        [Fact]
        public void CfgForm_Browse_PutsTheChosenFolderInTheRootFolderBox()
        {
            using (CfgForm cfg = new CfgForm(new SIPPhoneCfgWrap()))
            using (Timer t = new Timer { Interval = 50 }) {
                cfg.Show();
                // Starts from the temp folder so the assertion can only pass if Browse changed the
                // box.
                Find(cfg, "tbRootFolder").Text = Path.GetTempPath();
                t.Tick += (s, e) => {
                    // The folder dialog is found by its window title among the open forms.
                    Form dlg = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Browse For Folder");
                    if (dlg == null)
                        return;
                    t.Stop();
                    TreeView tree = dlg.Controls.OfType<TreeView>().First();
                    tree.Nodes[0].Expand();
                    tree.SelectedNode = tree.Nodes[0].Nodes[0]; // the home folder, under Desktop
                    ((Button)dlg.AcceptButton).PerformClick();
                };
                t.Start();
                Click(cfg, "btnBrowse");
                // Pressing the dialog's accept button must write the chosen folder's path into the
                // root folder box.
                Assert.Equal(Environment.GetFolderPath(Environment.SpecialFolder.Personal), Find(cfg, "tbRootFolder").Text);
            }
        }

        [Fact]
        public void Register_WithDomain_ShowsRegistered()
        {
            using (FarEnd far = new FarEnd(15270, 15262)) {
                PhoneForm phone = StartPhone(15262, far, true);
                try {
                    // With the box checked, the phone first registers as 201 with the domain.
                    string reg = far.Next("REGISTER ");
                    Assert.Contains("sip:201@", Header(reg, "To"));
                    far.Reply(reg, 200, "OK");
                    // A 200 turns the registration label to Registered.
                    Assert.True(Poll.Until(() => Find(phone, "lblRegStatus").Text.StartsWith("Registered"), Application.DoEvents));
                } finally {
                    Free(phone);
                }
            }
        }

        [Fact]
        public void Register_Refused_ShowsNotRegistered_AndNoRegisterWithoutTheBox()
        {
            using (FarEnd far = new FarEnd(15271, 15263)) {
                PhoneForm phone = StartPhone(15263, far, true);
                try {
                    far.Reply(far.Next("REGISTER "), 403, "Forbidden");
                    // The refusal code is shown on the label.
                    Assert.True(Poll.Until(() => Find(phone, "lblRegStatus").Text.Contains("403"), Application.DoEvents));
                } finally {
                    Free(phone);
                }
                // Same ports again: the first phone released 15263 when it was freed, and the
                // FarEnd still holds 15271.
                phone = StartPhone(15263, far, false);
                try {
                    // Without the box, the first thing the far end hears of the phone is a call.
                    Find(phone, "tbNumber").Text = "301";
                    Click(phone, "btnDial");
                    // An empty start matches any message, so this checks that the very first
                    // datagram is the INVITE.
                    Assert.StartsWith("INVITE ", far.Next(""));
                } finally {
                    Free(phone);
                }
            }
        }

        [Fact]
        public void Dial_ShowsDialingRingingConnected()
        {
            using (FarEnd far = new FarEnd(15272, 15264)) {
                PhoneForm phone = StartPhone(15264, far, false);
                try {
                    Find(phone, "tbNumber").Text = "301";
                    Click(phone, "btnDial");
                    // The status reads Dialing before the far end has answered anything.
                    Assert.True(Poll.Until(() => Status(phone).StartsWith("Dialing"), Application.DoEvents), Status(phone));
                    string invite = far.Next("INVITE ");
                    Assert.StartsWith("INVITE sip:301@127.0.0.1:15272", invite);
                    far.Reply(invite, 180, "Ringing");
                    // A 180 turns the status to Ringing, and the 200 from Accept then makes it
                    // Connected.
                    Assert.True(Poll.Until(() => Status(phone) == "Ringing", Application.DoEvents), Status(phone));
                    far.Accept(invite);
                    Assert.True(Poll.Until(() => Status(phone) == "Connected", Application.DoEvents), Status(phone));
                } finally {
                    Free(phone);
                }
            }
        }

        [Fact]
        public void Dial_Refused_ShowsTheReason()
        {
            using (FarEnd far = new FarEnd(15273, 15265)) {
                PhoneForm phone = StartPhone(15265, far, false);
                try {
                    Find(phone, "tbNumber").Text = "301";
                    Click(phone, "btnDial");
                    string invite = far.Next("INVITE ");
                    far.Reply(invite, 486, "Busy Here");
                    // The failure code appears in the idle status.
                    Assert.True(Poll.Until(() => Status(phone).StartsWith("Idle") && Status(phone).Contains("486"), Application.DoEvents), Status(phone));
                } finally {
                    Free(phone);
                }
            }
        }

        [Fact]
        public void IncomingCall_ShowsCaller_AnswerConnects()
        {
            using (FarEnd far = new FarEnd(15274, 15266)) {
                PhoneForm phone = StartPhone(15266, far, false);
                try {
                    // Connect itself asserts the caller display and the Connected status.
                    Connect(phone, far);
                } finally {
                    Free(phone);
                }
            }
        }

        [Fact]
        public void HangUp_LocalSendsBye_RemoteByeGoesIdle_OfferedIsRejected()
        {
            using (FarEnd far = new FarEnd(15275, 15267)) {
                PhoneForm phone = StartPhone(15267, far, false);
                try {
                    Connect(phone, far);
                    // A local hang-up on a connected call sends BYE, and the 200 to it returns the
                    // phone to Idle.
                    Click(phone, "btnHangUp");
                    far.Reply(far.Next("BYE "), 200, "OK");
                    Assert.True(Poll.Until(() => Status(phone).StartsWith("Idle"), Application.DoEvents), Status(phone));

                    // A second call on the same FarEnd, where this time the far end hangs up and
                    // must get a 200.
                    Call call = Connect(phone, far);
                    far.Request("BYE", call);
                    far.Next("SIP/2.0 200");
                    Assert.True(Poll.Until(() => Status(phone).StartsWith("Idle"), Application.DoEvents), Status(phone));

                    // An offered call hung up before it is answered must be refused with a 4xx,
                    // 5xx or 6xx final response.
                    far.Offer();
                    Assert.True(Poll.Until(() => Status(phone).Contains("401"), Application.DoEvents), Status(phone));
                    Click(phone, "btnHangUp");
                    Assert.Matches("^SIP/2.0 [4-6]", far.Next("SIP/2.0 "));
                    Assert.True(Poll.Until(() => Status(phone).StartsWith("Idle"), Application.DoEvents), Status(phone));
                } finally {
                    Free(phone);
                }
            }
        }

        [Fact]
        public void Hold_FarEndHolds_ShowsHeld_ResumeShowsConnected()
        {
            using (FarEnd far = new FarEnd(15276, 15268)) {
                PhoneForm phone = StartPhone(15268, far, false);
                try {
                    Call call = Connect(phone, far);
                    // A re-INVITE in the same dialog whose SDP with a=sendonly tells the phone it
                    // is being put on hold.
                    far.Request("INVITE", call, Sdp + "a=sendonly\r\n");
                    far.Next("SIP/2.0 200");
                    // An ACK with the re-INVITE's CSeq completes it, and the status then becomes
                    // Held by the other party.
                    far.Request("ACK", call);
                    Assert.True(Poll.Until(() => Status(phone) == "Held by the other party", Application.DoEvents), Status(phone));
                    // a=sendrecv resumes the call, and the status returns to Connected.
                    far.Request("INVITE", call, Sdp + "a=sendrecv\r\n");
                    far.Next("SIP/2.0 200");
                    far.Request("ACK", call);
                    Assert.True(Poll.Until(() => Status(phone) == "Connected", Application.DoEvents), Status(phone));
                } finally {
                    Free(phone);
                }
            }
        }

        [Fact]
        public void Hold_ButtonHoldsAndResumes()
        {
            using (FarEnd far = new FarEnd(15277, 15269)) {
                PhoneForm phone = StartPhone(15269, far, false);
                try {
                    Connect(phone, far);
                    Click(phone, "btnHold");
                    string reinvite = far.Next("INVITE ");
                    // The hold button re-INVITEs with a=sendonly in its offer.
                    Assert.Contains("a=sendonly", reinvite);
                    far.Reply(reinvite, 200, "OK", Sdp);
                    // Checked without further pumping, so the status must already read On hold by
                    // the time the far end replied.
                    Assert.StartsWith("On hold", Status(phone));
                    Click(phone, "btnHold");
                    reinvite = far.Next("INVITE ");
                    // Pressing the button again resumes the call with a=sendrecv.
                    Assert.Contains("a=sendrecv", reinvite);
                    far.Reply(reinvite, 200, "OK", Sdp);
                    Assert.True(Poll.Until(() => Status(phone) == "Connected", Application.DoEvents), Status(phone));
                } finally {
                    Free(phone);
                }
            }
        }

        [Fact]
        public void RecordCalls_ConnectedCallIsRecordedUnderRoot()
        {
            // A fresh folder per run, so the file count covers only this call's recording.
            string root = Path.Combine(Path.GetTempPath(), "vbphone-rec-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(root);
            try {
                using (FarEnd far = new FarEnd(15278, 15279)) {
                    PhoneForm phone = StartPhone(15279, far, false, true, root);
                    try {
                        // Nothing is recorded before a call connects.
                        Assert.Empty(Directory.GetFiles(root));
                        Connect(phone, far);
                        // Exactly one wav file appears for the connected call.
                        Assert.True(Poll.Until(() => Directory.GetFiles(root, "*.wav").Length == 1, Application.DoEvents));
                    } finally {
                        Free(phone);
                    }
                }
            } finally {
                // Removed with its contents even when the test fails.
                Directory.Delete(root, true);
            }
        }
    }
}
