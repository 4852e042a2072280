using System.Windows.Forms;

namespace VBSIPPhone
{
    /// <summary>
    /// The phone's settings, as CfgForm shows and edits them and PhoneForm starts the engine with.
    /// The defaults start a phone that registers nowhere and takes calls on SIP port 5060.
    /// </summary>
    public class SIPPhoneCfgWrap
    {
        public string DisplayName = "";
        public string UserName = "";
        public string Password = "";
        public string Domain = "";
        public bool RegisterDomain = false;
        public ushort SIPPort = 5060;
        public ushort RTPPort = 8000;
        public string StunServer = "";
        public bool UseNATAddr = true;
        public string AudioCodecs = "0,8,3";
        public string Speaker = "";
        public string Microphone = "";
        public bool RecordCalls = false;
        public string RecordRoot = Application.StartupPath;
    }
}
