/*
 * Relays call and registration events from the GTAPIEnv base class to a PhoneForm. Each of the
 * seven overrides first runs the base handler, then passes the same arguments unchanged to the
 * form's method of the same name.
 */
using System.Windows.Forms;
using GTAPIASM;

namespace VBSIPPhone
{
	public class MyGTAPIEnv : GTAPIASM.GTAPIEnv
	{
			/// <summary>
			/// Must be assigned before any event arrives, because every override dereferences it
			/// with no null check.
			/// </summary>
			public PhoneForm mainForm;
			
			public MyGTAPIEnv() : base()
			{
			}
	
			public override void On_RecvConnected(int ch)
			{
				// The base handler runs before the form is notified, and the same order holds in
				// every override below.
				base.On_RecvConnected(ch);
				mainForm.On_RecvConnected(ch);
			}
			
			public override void On_RecvOffered(int ch, string sCaller, string sCallee, string sDestAddr, string sViaAddr, string sFromIP, ushort nFromPort)
			{
				base.On_RecvOffered(ch, sCaller, sCallee, sDestAddr, sViaAddr, sFromIP, nFromPort);
				mainForm.On_RecvOffered(ch, sCaller, sCallee, sDestAddr, sViaAddr, sFromIP, nFromPort);
			}
			
			public override void On_RecvDialing(int ch, string sCaller, string sCallee)
			{
				base.On_RecvDialing(ch, sCaller, sCallee);
				mainForm.On_RecvDialing(ch, sCaller, sCallee);
			}
			
			public override void On_RecvRinging(int ch)
			{
				base.On_RecvRinging(ch);
				mainForm.On_RecvRinging(ch);
			}
			
			public override void On_RecvIdle(int ch, int code, string desc)
			{
				base.On_RecvIdle(ch, code, desc);
				mainForm.On_RecvIdle(ch, code, desc);
			}
	
			public override void On_RecvRegStatus(int user_id, int status, int regtime)
			{
				base.On_RecvRegStatus(user_id, status, regtime);
				mainForm.On_RecvRegStatus(user_id, status, regtime);
			}
			
			public override void On_RecvHolding(int ch, int hold_on)
			{
				base.On_RecvHolding(ch, hold_on);
				mainForm.On_RecvHolding(ch, hold_on);
			}
	}
}
