using System;

namespace CS_PABX
{
    /// <summary>
    /// The engine's environment for the PABX window. Each event gets the base handling first, then
    /// goes to the handler of the same name on m_pMainWnd, with the same arguments.
    /// </summary>
    public class CSSIPPABXEnv : GTAPIASM.GTAPIEnv
    {
        /// <summary>
        /// Set by Form1 right after creating the env, before any event can be processed.
        /// </summary>
        public Form1 m_pMainWnd = null;

        public override void On_RecvConnected(int ch){
            base.On_RecvConnected(ch);
            m_pMainWnd.On_RecvConnected(ch);
        }

        public override void On_RecvDialing(int ch, String sCaller, String sCallee){
            base.On_RecvDialing(ch, sCaller, sCallee);
            m_pMainWnd.On_RecvDialing(ch, sCaller, sCallee);
        }

        public override void On_RecvOffered(int ch, String sCaller, String sCallee, String sDestAddr, String sViaAddr, String sFromIP, ushort nFromPort){
            base.On_RecvOffered(ch, sCaller, sCallee, sDestAddr, sViaAddr, sFromIP, nFromPort);
            m_pMainWnd.On_RecvOffered(ch, sCaller, sCallee, sDestAddr, sViaAddr, sFromIP, nFromPort);
        }

        public override void On_RecvIdle(int ch, int code, String desc){
            base.On_RecvIdle(ch, code, desc);
            m_pMainWnd.On_RecvIdle(ch, code, desc);
        }

        public override void On_RecvRinging(int ch){
            base.On_RecvRinging(ch);
            m_pMainWnd.On_RecvRinging(ch);
        }

        public override void On_RecvRegStatus(int acct_id, int status, int regtime){
            base.On_RecvRegStatus(acct_id, status, regtime);
            m_pMainWnd.On_RecvRegStatus(acct_id, status, regtime);
        }

        public override void On_ProxyUserRegistered(uint pid, String username, ulong tnow, uint exp_sec, String org_contact, String mapped_contact, String szUAName, int UANatType, String from_id, String to_id, String src_ip, ushort src_port){
            base.On_ProxyUserRegistered(pid, username, tnow, exp_sec, org_contact, mapped_contact, szUAName, UANatType, from_id, to_id, src_ip, src_port);
            m_pMainWnd.On_ProxyUserRegistered(pid, username, tnow, exp_sec, org_contact, mapped_contact, szUAName, UANatType, from_id, to_id, src_ip, src_port);
        }

        /// <summary>
        /// The form decides where the call goes; its answer is what the engine is given.
        /// </summary>
        public override String On_ProxyNewCallSession(uint pid, uint sid, IntPtr msg, String authid, String fromid, String toid, String suri, String via, String saddr, ushort nport, Boolean bCredit){
            return m_pMainWnd.On_ProxyNewCallSession(pid, sid, msg, authid, fromid, toid, suri, via, saddr, nport, bCredit);
        }
    }
}
