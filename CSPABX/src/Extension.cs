using System;

namespace CS_PABX
{
    /// <summary>
    /// One user of the PABX: its credentials, and what its last REGISTER reported. The contacts
    /// start empty, not null, since On_ProxyNewCallSession reads their Length for every extension.
    /// </summary>
    public class Extension
    {
        public String Username = "";
        public String Password = "";
        public ulong RegTime = 0;
        public uint RegExp = 0;
        public String OrgContact = "";
        public String MappedContact = "";
        public String UAName = "";
        public String SIPId = "";
        public String FromIP = "";
        public ushort FromPort = 0;
    }
}
