/*
 * Shows a settings dialog for the phone, filled from the caller's SIPPhoneCfgWrap when the form
 * loads. The Load handler also lists the speakers and microphones reported by GTAPIEnv and
 * preselects one of each. Start checks the two port fields and only then writes every field back
 * into that same object before closing with OK. Skip closes with Cancel and leaves the object
 * untouched. Browse only changes the recording-folder text.
 */
using System;
using System.Windows.Forms;

namespace VBSIPPhone
{
    public partial class CfgForm : Form
    {
        public SIPPhoneCfgWrap cfgWrap;
        public CfgForm(SIPPhoneCfgWrap cfg)
        {
            // Load fires only when the form is shown, so cfgWrap is already set by then even
            // though it is assigned after InitializeComponent.
            Load += CfgForm_Load;
            InitializeComponent();
            cfgWrap = cfg;
        }

        private void CfgForm_Load(object sender, EventArgs e)
        {
            tbDisplayName.Text = cfgWrap.DisplayName;
            tbUserName.Text = cfgWrap.UserName;
            tbPassword.Text = cfgWrap.Password;
            tbDomain.Text = cfgWrap.Domain;
            cbRegisterWithDomain.Checked = cfgWrap.RegisterDomain;
            tbSIPPort.Text = cfgWrap.SIPPort.ToString();
            tbRTPPort.Text = cfgWrap.RTPPort.ToString();
            tbStunServer.Text = cfgWrap.StunServer;
            cbUseLocalNatAddr.Checked = cfgWrap.UseNATAddr;
            tbAudoCodecs.Text = cfgWrap.AudioCodecs;
            // This sets the saved names as plain text before the lists exist, so the text stays
            // even if no device matches; a match below replaces it through SelectedIndex.
            cbSpeakers.Text = cfgWrap.Speaker;
            cbMics.Text = cfgWrap.Microphone;
            cbRecordAudio.Checked = cfgWrap.RecordCalls;
            tbRootFolder.Text = cfgWrap.RecordRoot;

            string prender = cfgWrap.Speaker;
            string pcapture = cfgWrap.Microphone;
            try
            {
                // A device is picked if its name contains the saved name, and a later match
                // overrides an earlier one. With a saved "USB" and the devices "Speakers" and "USB
                // Headset", index 1 is chosen. With no saved name, the primary device is chosen.
                // Any exception ends both loops, keeping the items added so far.
                for (int i = 0; i <= (long)GTAPIASM.GTAPIEnv.GetRenderDeviceCount() - 1; i++)
                {
                    cbSpeakers.Items.Add(GTAPIASM.GTAPIEnv.GetRenderDeviceName(i));
                    if (prender.Length > 0 && GTAPIASM.GTAPIEnv.GetRenderDeviceName(i).IndexOf(prender) >= 0)
                    {
                        cbSpeakers.SelectedIndex = i;
                        continue;
                    }
                    if (prender.Length == 0 && GTAPIASM.GTAPIEnv.IsRenderDevicePrimary(i))
                        cbSpeakers.SelectedIndex = i;
                }

                for (int i = 0; i <= (long)GTAPIASM.GTAPIEnv.GetCaptureDeviceCount() - 1; i++)
                {
                    cbMics.Items.Add(GTAPIASM.GTAPIEnv.GetCaptureDeviceName(i));
                    if (pcapture.Length > 0 && GTAPIASM.GTAPIEnv.GetCaptureDeviceName(i).IndexOf(pcapture) >= 0)
                    {
                        cbMics.SelectedIndex = i;
                        continue;
                    }
                    if (pcapture.Length == 0 && GTAPIASM.GTAPIEnv.IsCaptureDevicePrimary(i))
                        cbMics.SelectedIndex = i;
                }
            }
            catch (Exception) { }
            
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            ushort sipPort, rtpPort;
            // Blank, negative or over-65535 text such as "70000" fails here, so nothing is saved
            // and the dialog stays open.
            if (!UInt16.TryParse(tbSIPPort.Text, out sipPort) || !UInt16.TryParse(tbRTPPort.Text, out rtpPort))
            {
                MessageBox.Show(this, "SIP Port and RTP Port must be numbers from 0 to 65535.");
                return;
            }
            cfgWrap.DisplayName = tbDisplayName.Text;
            cfgWrap.UserName = tbUserName.Text;
            cfgWrap.Password = tbPassword.Text;
            cfgWrap.Domain = tbDomain.Text;
            cfgWrap.RegisterDomain = cbRegisterWithDomain.Checked;
            cfgWrap.SIPPort = sipPort;
            cfgWrap.RTPPort = rtpPort;
            cfgWrap.StunServer = tbStunServer.Text;
            cfgWrap.UseNATAddr = cbUseLocalNatAddr.Checked;
            cfgWrap.AudioCodecs = tbAudoCodecs.Text;
            cfgWrap.Speaker = cbSpeakers.Text;
            cfgWrap.Microphone = cbMics.Text;
            cfgWrap.RecordCalls = cbRecordAudio.Checked;
            cfgWrap.RecordRoot = tbRootFolder.Text;

            this.DialogResult = DialogResult.OK;
            Close();            
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dlg = new FolderBrowserDialog())
            {
                // Cancelling the folder picker leaves the current path unchanged.
                dlg.SelectedPath = tbRootFolder.Text;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    tbRootFolder.Text = dlg.SelectedPath;
            }
        }

        private void btnSkip_Click(object sender, EventArgs e)
        {
            // cfgWrap is not written on this path, so the caller gets back the values it passed
            // in.
            this.DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
