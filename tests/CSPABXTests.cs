/*
 * Drives the PABX window end to end: each test shows a Form1, clicks its buttons, and plays SIP
 * phones over loopback UDP that send REGISTER and INVITE requests to port 5060 and read the
 * answers. The engine's answers and the form's text changes only appear while the Windows Forms
 * message loop runs, so every wait passes Application.DoEvents to Poll.Until as the pump. All
 * tests share the one fixed port, so each frees the engine and disposes its form in a finally
 * block, and PortFree shows whether the engine still holds the port. The xUnit collection named
 * Engine keeps these tests serial with the engine tests that carry the same collection name.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using CS_PABX;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The C# PABX window as a user runs it: Form1 is shown, its buttons are clicked, its timer
    /// pumps the engine's events into CSSIPPABXEnv and back into the form, and the test plays SIP
    /// phones over UDP on 127.0.0.1. Form1 always starts the engine on UDP 5060.
    /// </summary>
    [Collection("Engine")]
    public class CSPABXTests
    {
        /// <summary>
        /// Every phone addresses its requests here and PortFree probes it, so a form left running
        /// by one test would make the next test's start fail.
        /// </summary>
        const int PabxPort = 5060;

        /// <summary>
        /// Looks the name up among the form's direct child controls only; an unknown name gives
        /// null, and the assertions that follow then fail.
        /// </summary>
        static Control Ctl(Form1 form, string name){
            return form.Controls[name];
        }

        /// <summary>
        /// PerformClick runs the Click handler on the calling thread before returning, so the
        /// engine has started or stopped by the time the test checks the form.
        /// </summary>
        static void Click(Form1 form, string button){
            ((Button)form.Controls[button]).PerformClick();
        }

        /// <summary>
        /// DoEvents handles the messages that Show queued before the test touches any control.
        /// </summary>
        static Form1 ShowForm(){
            Form1 form = new Form1();
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>Frees the engine if the form still holds one, and closes the form.</summary>
        static void Free(Form1 form){
            // Stop and Exit set env to null, so FreeSIPServer runs only while the form still holds
            // an engine; Dispose then closes the window either way.
            if (form.env != null)
                form.FreeSIPServer();
            form.Dispose();
        }

        /// <summary>
        /// Binding the port on loopback succeeds only when nothing holds it, so true means the
        /// engine has released 5060 and false means it still listens there. The using block closes
        /// the probe at once so it can't keep the engine from binding later.
        /// </summary>
        static bool PortFree(){
            try {
                using (UdpClient u = new UdpClient(new IPEndPoint(IPAddress.Loopback, PabxPort))) {}
                return true;
            } catch (SocketException) {
                return false;
            }
        }

        /// <summary>A SIP phone on 127.0.0.1 that sends requests to the PABX and reads its answers.</summary>
        sealed class Phone : IDisposable
        {
            /// <summary>
            /// Port 0 lets the OS pick a free port; Send writes that port into Via, which is where
            /// the PABX sends its answers back.
            /// </summary>
            public readonly UdpClient Udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
            public int Port { get { return ((IPEndPoint)Udp.Client.LocalEndPoint).Port; } }
            /// <summary>
            /// Send increments this before use, so a phone's first request carries CSeq 1 and the
            /// From tag always equals the CSeq.
            /// </summary>
            int cseq;

            public void Send(string method, string user, string extra){
                cseq++;
                string uri = "sip:" + user + "@127.0.0.1";
                string msg = method + " " + uri + " SIP/2.0\r\n"
                    + "Via: SIP/2.0/UDP 127.0.0.1:" + Port + ";branch=z9hG4bK" + Guid.NewGuid().ToString("N") + "\r\n"
                    + "Max-Forwards: 70\r\n"
                    + "From: <sip:" + (method == "REGISTER" ? user : "200") + "@127.0.0.1>;tag=" + cseq + "\r\n"
                    + "To: <" + uri + ">\r\n"
                    + "Call-ID: " + Guid.NewGuid().ToString("N") + "@127.0.0.1\r\n"
                    + "CSeq: " + cseq + " " + method + "\r\n"
                    + extra
                    + "Content-Length: 0\r\n\r\n";
                byte[] b = Encoding.ASCII.GetBytes(msg);
                // Every request goes to the PABX on loopback, whatever host the user part or
                // contact names.
                Udp.Send(b, b.Length, new IPEndPoint(IPAddress.Loopback, PabxPort));
            }

            /// <summary>
            /// Expires 0 asks the PABX to drop the user's binding, which is how the tests take an
            /// extension offline.
            /// </summary>
            public void Register(string user, string contact, int expires){
                Send("REGISTER", user, "Contact: " + contact + "\r\nUser-Agent: TestPhone\r\nExpires: " + expires + "\r\n");
            }

            /// <summary>Pumps the form until an answer other than 100 Trying arrives; null if none in 3 s.</summary>
            public string Answer(){
                // got is captured by the lambda so the answer read during one pump survives until
                // the return.
                string got = null;
                Poll.Until(() => {
                    // Receive blocks, so it is only called while Available reports a datagram. The
                    // loop stops reading once got is set, so datagrams that arrive after the
                    // answer stay queued for the next call.
                    while (got == null && Udp.Available > 0){
                        IPEndPoint from = null;
                        string s = Encoding.ASCII.GetString(Udp.Receive(ref from));
                        // Provisional 100 Trying is skipped; a 180 Ringing is still returned as
                        // the answer.
                        if (!s.StartsWith("SIP/2.0 100"))
                            got = s;
                    }
                    return got != null;
                }, Application.DoEvents);
                // Null when Poll.Until gave up without any non-100 answer.
                return got;
            }

            public void Dispose(){
                Udp.Close();
            }
        }

        static string Contact(string answer){
            foreach (string line in answer.Split('\n'))
                if (line.StartsWith("Contact:", StringComparison.OrdinalIgnoreCase) || line.StartsWith("m:"))
                    return line.Substring(line.IndexOf(':') + 1).Trim();
            return null;
        }

        [Fact]
        public void StartServer_StartsEngineWithProxySiteAndFourExtensions(){
            Form1 form = ShowForm();
            try {
                // A fresh form starts stopped: only Start is enabled and the extension boxes are
                // disabled.
                Assert.True(Ctl(form, "btnStartServer").Enabled);
                Assert.False(Ctl(form, "btnStopServer").Enabled);
                Assert.False(Ctl(form, "tb101Status").Enabled);

                Click(form, "btnStartServer");

                Assert.False(Ctl(form, "btnStartServer").Enabled);
                Assert.True(Ctl(form, "btnStopServer").Enabled);
                foreach (string tb in new[] { "tb101Status", "tb101At", "tb102Status", "tb102At", "tb103Status", "tb103At", "tb104Status", "tb104At" })
                    Assert.True(Ctl(form, tb).Enabled, tb);
                // One channel for each of the four extensions the form sets up.
                Assert.Equal(4u, form.env.GetChannelCount());
                // The engine now holds 5060, so the probe bind fails.
                Assert.False(PortFree());
                // The proxy site knows the four extensions and no other user.
                using (Phone phone = new Phone()){
                    foreach (string user in new[] { "101", "102", "103", "104" }){
                        // All four extensions register from the same phone socket; only the user
                        // part differs, and each 200 is read before the next REGISTER is sent.
                        phone.Register(user, "<sip:" + user + "@127.0.0.1:" + phone.Port + ">", 60);
                        Assert.StartsWith("SIP/2.0 200", phone.Answer());
                    }
                    // An extension outside 101 to 104 is answered with 404.
                    phone.Register("105", "<sip:105@127.0.0.1:" + phone.Port + ">", 60);
                    Assert.StartsWith("SIP/2.0 404", phone.Answer());
                }
            } finally {
                Free(form);
            }
        }

        [Fact]
        public void StartServer_PortTaken_ShowsFailedMessage(){
            // Set by the timer once it finds the message box, so null afterwards means no box ever
            // appeared.
            string shown = null;
            // A Windows Forms timer ticks on the UI thread, and it keeps ticking inside the
            // message box's own modal loop; that is how it can close the box while Click is still
            // blocked.
            Timer closer = new Timer();
            closer.Interval = 50;
            closer.Tick += (s, e) => {
                // Any window other than the form is the message box; Mono's keeps its text in msgbox_text.
                foreach (Form f in Application.OpenForms){
                    if (!(f is Form1)){
                        // The field is read by reflection because the box is a plain Form; when
                        // the field is absent, shown becomes "" and the StartsWith check below
                        // fails.
                        FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        shown = text == null ? "" : (string)text.GetValue(f);
                        f.Close();
                        // Stopping after the first close keeps the timer from closing any window
                        // that opens later.
                        closer.Stop();
                        return;
                    }
                }
            };
            Form1 form = ShowForm();
            try {
                // Holding 5060 on loopback makes the engine's bind fail when Start is clicked.
                using (UdpClient taken = new UdpClient(new IPEndPoint(IPAddress.Loopback, PabxPort))){
                    // Started only just before the click, so the first foreign window the timer
                    // finds is this click's message box.
                    closer.Start();
                    // The message box is modal: Click returns once the timer has closed it.
                    Click(form, "btnStartServer");
                }
                Assert.NotNull(shown);
                Assert.StartsWith("StartServer failed!", shown);
            } finally {
                closer.Dispose();
                Free(form);
            }
        }

        [Fact]
        public void Register_ShowsOnlineAndContacts_ExpiresZeroOffline_UnknownUserIgnored(){
            Form1 form = ShowForm();
            try {
                Click(form, "btnStartServer");
                using (Phone phone = new Phone()){
                    // The contact the PABX records from where the packet really came: the phone's
                    // loopback address and port, shown next to the contact the phone claimed.
                    string mapped = "<sip:101@127.0.0.1:" + phone.Port + ">";
                    // The claimed host uses the reserved .invalid domain, so it never resolves;
                    // the status box should still list it beside the mapped contact and the
                    // User-Agent.
                    phone.Register("101", "<sip:101@phone101.invalid:5070>", 3600);
                    // The status box changes only after the form's timer has pumped the
                    // registration event through, so the test polls while pumping DoEvents.
                    Assert.True(Poll.Until(() => Ctl(form, "tb101Status").Text == "Online", Application.DoEvents));
                    Assert.Contains("<sip:101@phone101.invalid:5070>", Ctl(form, "tb101At").Text);
                    Assert.Contains(mapped, Ctl(form, "tb101At").Text);
                    Assert.Contains("TestPhone", Ctl(form, "tb101At").Text);

                    // No answer is read for 105 or for the next REGISTER; the test checks only the
                    // form's boxes.
                    phone.Register("105", "<sip:105@127.0.0.1:" + phone.Port + ">", 3600);
                    phone.Register("101", mapped, 0);
                    Assert.True(Poll.Until(() => Ctl(form, "tb101Status").Text == "Offline", Application.DoEvents));
                    // Unregistering clears the contact box along with setting the status.
                    Assert.Equal("", Ctl(form, "tb101At").Text);
                    // 105 came first and changed no row.
                    foreach (string tb in new[] { "tb102Status", "tb102At", "tb103Status", "tb103At", "tb104Status", "tb104At" })
                        Assert.Equal("", Ctl(form, tb).Text);
                }
            } finally {
                Free(form);
            }
        }

        [Fact]
        public void Invite_ToRegisteredExtension_GoesToItsMappedContact_NotOnceItUnregistered(){
            Form1 form = ShowForm();
            try {
                Click(form, "btnStartServer");
                using (Phone phone = new Phone()){
                    phone.Register("101", "<sip:101@phone101.invalid:5070>", 3600);
                    // The 200 is read here so that the next Answer returns the INVITE's own answer
                    // and not this one.
                    Assert.StartsWith("SIP/2.0 200", phone.Answer());
                    Assert.True(Poll.Until(() => Ctl(form, "tb101Status").Text == "Online", Application.DoEvents));

                    phone.Send("INVITE", "101", "Contact: <sip:200@127.0.0.1:" + phone.Port + ">\r\n");
                    string answer = phone.Answer();
                    // A 302 redirect whose Contact is the address the REGISTER came from, not the
                    // phone101.invalid contact it claimed.
                    Assert.StartsWith("SIP/2.0 302", answer);
                    Assert.Equal("<sip:101@127.0.0.1:" + phone.Port + ">", Contact(answer));

                    // once 101 has unregistered, its old contact gets no more calls
                    phone.Register("101", "<sip:101@phone101.invalid:5070>", 0);
                    // Read here so the 403 below is taken from the second INVITE.
                    Assert.StartsWith("SIP/2.0 200", phone.Answer());
                    Assert.True(Poll.Until(() => Ctl(form, "tb101Status").Text == "Offline", Application.DoEvents));
                    phone.Send("INVITE", "101", "Contact: <sip:200@127.0.0.1:" + phone.Port + ">\r\n");
                    Assert.StartsWith("SIP/2.0 403", phone.Answer());
                }
            } finally {
                Free(form);
            }
        }

        [Fact]
        public void Invite_Routing_UnregisteredExtensionRejected_NinePrefixToOtherServer_OtherToChannel(){
            Form1 form = ShowForm();
            try {
                Click(form, "btnStartServer");
                using (Phone phone = new Phone()){
                    // Each INVITE below offers the same contact; only the called number differs.
                    string contact = "Contact: <sip:200@127.0.0.1:" + phone.Port + ">\r\n";

                    // 102 never registered, so it gets the same 403 as 101 after it unregistered.
                    phone.Send("INVITE", "102", contact);
                    Assert.StartsWith("SIP/2.0 403", phone.Answer());

                    // A leading 9 is stripped and the rest redirected: 9555 becomes
                    // <sip:555@other-sip-server-ip>.
                    phone.Send("INVITE", "9555", contact);
                    string answer = phone.Answer();
                    Assert.StartsWith("SIP/2.0 302", answer);
                    Assert.Equal("<sip:555@other-sip-server-ip>", Contact(answer));

                    // Any other number is offered to a channel, whose state the env's base handling keeps.
                    phone.Send("INVITE", "555", contact);
                    // 180 Ringing shows a channel took the call instead of the call being
                    // redirected or rejected.
                    Assert.StartsWith("SIP/2.0 180", phone.Answer());
                    // Searches every channel, since the check doesn't depend on which one took the
                    // call; the callee number must contain the dialed 555.
                    Assert.True(Poll.Until(() => Array.Exists(form.env.m_pChans,
                        c => c.ch_status == GTAPIASM.GTAPI_CHANNEL_STATE.OFFERED && c.callee_num.Contains("555")), Application.DoEvents));
                }
            } finally {
                Free(form);
            }
        }

        [Fact]
        public void StopAndExit_FreeEngineAndRestoreButtons(){
            Form1 form = ShowForm();
            try {
                Click(form, "btnStartServer");
                // Stop frees the engine inside its click handler, so env is null and 5060 is
                // released before Click returns.
                Click(form, "btnStopServer");
                Assert.Null(form.env);
                Assert.True(PortFree());
                Assert.True(Ctl(form, "btnStartServer").Enabled);
                Assert.False(Ctl(form, "btnStopServer").Enabled);
                // The first and last extension boxes stand for all eight being disabled again.
                Assert.False(Ctl(form, "tb101Status").Enabled);
                Assert.False(Ctl(form, "tb104At").Enabled);

                // Exit while running frees the engine, then closes the window.
                Click(form, "btnStartServer");
                Assert.False(PortFree());
                Click(form, "btnExit");
                Assert.Null(form.env);
                Assert.True(PortFree());
                // Closing is awaited by pumping rather than asserted straight after the click.
                Assert.True(Poll.Until(() => form.IsDisposed, Application.DoEvents));
            } finally {
                // env is already null here, so Free only disposes the form.
                Free(form);
            }

            // Exit while stopped only closes the window.
            Form1 stopped = ShowForm();
            try {
                Click(stopped, "btnExit");
                Assert.True(Poll.Until(() => stopped.IsDisposed, Application.DoEvents));
            } finally {
                Free(stopped);
            }
        }
    }
}
