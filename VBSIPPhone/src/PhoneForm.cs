/*
 * Runs a single-call SIP phone window. On load, a modal dialog fills a shared settings wrapper,
 * and then the telephony environment is created, configured from it, started, and optionally given
 * an account to register. A 200 ms timer pumps the environment's events on the UI thread. The
 * environment is handed this form as mainForm, and the public On_Recv methods take the per-channel
 * events: they track the one active channel in curCh and update the labels, and the buttons act
 * only on that channel. Closing the form stops the timer before the environment is torn down.
 */
using System;
using System.IO;
using System.Windows.Forms;
using GTAPIASM;

namespace VBSIPPhone
{
    public partial class PhoneForm : Form
    {
        /// <summary>
        /// Created in StartPhone and set to null after the form closes; the timer and button
        /// handlers rely on the timer running only between those two points.
        /// </summary>
        public MyGTAPIEnv env;
        public SIPPhoneCfgWrap cfgWrap;
        // The channel of the call in progress, -1 when there is none.
        private int curCh = -1;
        /// <summary>
        /// True from the moment recording starts on a connected call until On_RecvIdle stops it, so
        /// a second Connected event does not start a second recording.
        /// </summary>
        private bool recording = false;

        public PhoneForm()
        {
            Load += PhoneForm_Load;
            FormClosed += PhoneForm_FormClosed;
            InitializeComponent();
        }

        private void PhoneForm_Load(object sender, EventArgs e)
        {
            cfgWrap = new SIPPhoneCfgWrap();
            // "Start" copies what was typed into cfgWrap, "Skip" leaves the defaults; the phone
            // starts either way.
            CfgForm cfg = new CfgForm(cfgWrap);
            cfg.ShowDialog(this);
            cfg.Dispose();

            // Runs only after the dialog has closed, so it reads the final values in cfgWrap.
            StartPhone();
        }

        private void StartPhone()
        {
            env = new MyGTAPIEnv();
            env.mainForm = this;

            env.CreateEnv();
            env.SetMainWnd(this.Handle);

            env.CFG_SetValue("gtsrv.sip.ip.port", cfgWrap.SIPPort.ToString());
            env.CFG_SetValue("gtsrv.sip.rtpstartrange", cfgWrap.RTPPort.ToString());
            // The RTP range spans 100 ports above the start, so an RTPPort of 10000 gives 10000 to
            // 10100.
            env.CFG_SetValue("gtsrv.sip.rtpendrange", (cfgWrap.RTPPort + 100).ToString());
            env.CFG_SetValue("gtsrv.sip.prefered.codec", cfgWrap.AudioCodecs);
            env.CFG_SetValue("gtsrv.sip.stun.server", cfgWrap.StunServer);
            env.CFG_SetValue("gtsrv.sip.use.local.addr", cfgWrap.UseNATAddr ? "1" : "0");
            GTAPIEnv.SetDefaultRenderDevice(cfgWrap.Speaker);
            GTAPIEnv.SetDefaultCaptureDevice(cfgWrap.Microphone);
            env.SetAppName("VBSIPPhone");
            // A failed start only shows a message here; account setup and the timer still go
            // ahead.
            if (env.StartServer() == false)
            {
                lblCallStatus.Text = "StartServer failed! Is SIP port " + cfgWrap.SIPPort.ToString() + " used by another application?";
            }

            // With an empty user name no account is added, and dialing passes the empty name as
            // the caller.
            if (cfgWrap.UserName.Length > 0)
            {
                IntPtr h = env.SIPAccount_Add(cfgWrap.DisplayName, cfgWrap.UserName, cfgWrap.Domain, cfgWrap.Domain, cfgWrap.UserName, cfgWrap.Password, 3600, cfgWrap.RegisterDomain ? 1 : 0, 1, 60, true, 0);
                if (cfgWrap.RegisterDomain)
                {
                    lblRegStatus.Text = "Registering " + cfgWrap.UserName + " with " + cfgWrap.Domain + "...";
                    // Register takes an index, so the handle returned by SIPAccount_Add is
                    // converted first.
                    env.SIPAccount_Register(env.SIPAccount_Index(h), true);
                }
            }

            // Enabled last, so no events are pumped before the environment is configured.
            Timer1.Enabled = true;
        }

        private void PhoneForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stopped first, so no tick can reach an environment that has been destroyed or set to
            // null.
            Timer1.Enabled = false;
            if (env != null)
            {
                env.StopServer();
                env.DestroyEnv();
                env = null;
            }
        }

        private void Timer1_Tick(object sender, EventArgs e)
        {
            env.ProcessGTAPIEvent();
        }

        private void btnDial_Click(object sender, EventArgs e)
        {
            // Only one call at a time, and an empty number is ignored.
            if (curCh >= 0 || tbNumber.Text.Length == 0)
                return;
            // Uses the first IDLE channel. If none is free, nothing is sent and curCh stays -1.
            for (int i = 0; i < env.GetChannelCount(); i++)
            {
                if (env.GetChannel(i).ch_status == GTAPI_CHANNEL_STATE.IDLE)
                {
                    curCh = i;
                    env.Send_Make(i, tbNumber.Text, cfgWrap.UserName);
                    return;
                }
            }
        }

        private void btnAnswer_Click(object sender, EventArgs e)
        {
            // Answers only when the tracked channel is in the offered state.
            if (curCh >= 0 && env.GetChannel(curCh).ch_status == GTAPI_CHANNEL_STATE.OFFERED)
                env.Send_Answer(curCh);
        }

        private void btnHangUp_Click(object sender, EventArgs e)
        {
            if (curCh >= 0)
                env.Send_HangUp(curCh, 0, "Hung up");
        }

        private void btnHold_Click(object sender, EventArgs e)
        {
            if (curCh < 0)
                return;
            env.Send_Hold(curCh);
            // The status is read right after the request; if it is not yet HOLDING, the label is
            // left unchanged.
            if (env.GetChannel(curCh).ch_status == GTAPI_CHANNEL_STATE.HOLDING)
                lblCallStatus.Text = "On hold (Hold again to resume)";
        }

        public void On_RecvConnected(int ch)
        {
            curCh = ch;
            lblCallStatus.Text = "Connected";
            if (cfgWrap.RecordCalls && !recording)
            {
                // Names the file from the current time and the channel, ending for example in
                // "-ch2.wav" on channel 2.
                string fn = Path.Combine(cfgWrap.RecordRoot, "call-" + DateTime.Now.ToString("yyyyMMdd-HHmmss") + "-ch" + ch.ToString() + ".wav");
                env.Send_RecordAudio(ch, fn, 0, "", 0, 0);
                recording = true;
                lblCallStatus.Text = "Connected, recording to " + fn;
            }
        }

        public void On_RecvOffered(int ch, string sCaller, string sCallee, string sDestAddr, string sViaAddr, string sFromIP, ushort nFromPort)
        {
            curCh = ch;
            lblCallStatus.Text = "Incoming call from " + sCaller;
        }

        public void On_RecvDialing(int ch, string sCaller, string sCallee)
        {
            curCh = ch;
            lblCallStatus.Text = "Dialing " + sCallee;
        }

        public void On_RecvRinging(int ch)
        {
            lblCallStatus.Text = "Ringing";
        }

        public void On_RecvIdle(int ch, int code, string desc)
        {
            if (recording)
            {
                // Recording is stopped before curCh is cleared.
                env.Send_StopAudio(ch);
                recording = false;
            }
            curCh = -1;
            lblCallStatus.Text = "Idle: " + desc + " (" + code.ToString() + ")";
        }

        public void On_RecvRegStatus(int acct_id, int status, int regtime)
        {
            // 200 is the SIP success code; any other status is shown as a number.
            if (status == 200)
                lblRegStatus.Text = "Registered " + cfgWrap.UserName + " with " + cfgWrap.Domain;
            else
                lblRegStatus.Text = "Not registered: " + status.ToString();
        }

        public void On_RecvHolding(int ch, int hold_on)
        {
            // Any value other than 1 is treated as resumed.
            if (hold_on == 1)
                lblCallStatus.Text = "Held by the other party";
            else
                lblCallStatus.Text = "Connected";
        }
    }
}
