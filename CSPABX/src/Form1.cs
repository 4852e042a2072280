/*
 * Runs a small SIP PBX from a Windows form, with four extensions whose user names are fixed and
 * whose passwords come from the app config. Start creates and configures the SIP environment,
 * registers the extension credentials with its proxy, and enables a timer that polls for events.
 * Stop and Exit tear the environment down again. Registration callbacks store each extension's
 * contact details and show its status. Call-session callbacks use those stored contacts to choose
 * where each new call goes.
 */
using System;
using System.Configuration;
using System.Threading;

namespace CS_PABX
{
    public class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Holds the SIP environment only while the server is running. InitSIPServer creates it and
        /// FreeSIPServer sets it back to null, so the timer and the callbacks may only touch it
        /// between those two calls.
        /// </summary>
        public CSSIPPABXEnv env = null;
        /// <summary>
        /// Holds the four extensions built in the constructor. The registration callback updates
        /// them, and the call-session callback reads them to route calls.
        /// </summary>
        public Extension[] Extensions = null;

        private System.Windows.Forms.Button btnStopServer;
        private System.Windows.Forms.Button btnStartServer;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.TextBox tb104At;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox tb104Status;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox tb103At;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tb103Status;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tb102At;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tb102Status;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tb101At;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tb101Status;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Ticks every 200 ms, as set in InitializeComponent. It is enabled only while the server
        /// runs and drives event processing.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private System.ComponentModel.IContainer components = null;

        public Form1(){
            InitializeComponent();

            Extension ext = null;
            /* Here we assume that we have 4 registered users on our PABX server. They can be any number */
            // Their passwords are read from the appSettings in CSPABX.exe.config.
            Extensions = new CS_PABX.Extension[4];
            // A missing appSettings key gives a null password, which is still passed on to the
            // proxy unchanged.
            ext = new Extension();
            ext.Username = "101";
            ext.Password = ConfigurationManager.AppSettings["Password.101"];
            Extensions[0] = ext;
            ext = new Extension();
            ext.Username = "102";
            ext.Password = ConfigurationManager.AppSettings["Password.102"];
            Extensions[1] = ext;
            ext = new Extension();
            ext.Username = "103";
            ext.Password = ConfigurationManager.AppSettings["Password.103"];
            Extensions[2] = ext;
            ext = new Extension();
            ext.Username = "104";
            ext.Password = ConfigurationManager.AppSettings["Password.104"];
            Extensions[3] = ext;
        }

        /// <summary>
        /// Sets the stopped state: only Start can be pressed and the status boxes are greyed out
        /// until the server runs.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e){
            this.btnStartServer.Enabled = true;
            this.btnStopServer.Enabled = false;
            this.tb101Status.Enabled = false;
            this.tb101At.Enabled = false;
            this.tb102Status.Enabled = false;
            this.tb102At.Enabled = false;
            this.tb103Status.Enabled = false;
            this.tb103At.Enabled = false;
            this.tb104Status.Enabled = false;
            this.tb104At.Enabled = false;
            timer1.Enabled = false;
        }

        private void btnStartServer_Click(object sender, EventArgs e){
            this.btnStartServer.Enabled = false;
            this.btnStopServer.Enabled = true;

            //Init the Framework
            this.InitSIPServer();

            this.tb101Status.Enabled = true;
            this.tb101At.Enabled = true;
            this.tb102Status.Enabled = true;
            this.tb102At.Enabled = true;
            this.tb103Status.Enabled = true;
            this.tb103At.Enabled = true;
            this.tb104Status.Enabled = true;
            this.tb104At.Enabled = true;
            timer1.Enabled = true;
        }

        /// <summary>
        /// The timer is disabled before FreeSIPServer nulls env, so a later tick cannot call
        /// ProcessGTAPIEvent on a null environment.
        /// </summary>
        private void btnStopServer_Click(object sender, EventArgs e){
            timer1.Enabled = false;
            this.btnStartServer.Enabled = true;
            this.btnStopServer.Enabled = false;

            //Free the Framework
            this.FreeSIPServer();

            this.tb101Status.Enabled = false;
            this.tb101At.Enabled = false;
            this.tb102Status.Enabled = false;
            this.tb102At.Enabled = false;
            this.tb103Status.Enabled = false;
            this.tb103At.Enabled = false;
            this.tb104Status.Enabled = false;
            this.tb104At.Enabled = false;
        }

        private void btnExit_Click(object sender, EventArgs e){
            // Stop being enabled means the server is running; only then is the environment torn
            // down before the form closes.
            if (this.btnStopServer.Enabled == true){
                timer1.Enabled = false;
                this.btnStartServer.Enabled = true;
                this.btnStopServer.Enabled = false;

                //Free the Framework
                this.FreeSIPServer();
            }

            this.Close();
        }

        /// <summary>
        /// The order matters: server settings go in before StartServer, and proxy-site settings go
        /// in after it, followed by InitProxySites. User credentials are registered last.
        /// </summary>
        public void InitSIPServer(){
            env = new CSSIPPABXEnv();
            env.m_pMainWnd = this;
            String desc = "";
            bool result;
            int i;

            env.CreateEnv();
            // Passes the form's window handle to the environment.
            env.SetMainWnd(this.Handle);

            env.CFG_SetValue("gtsrv.sip.server.model", "1");
            env.CFG_SetValue("gtsrv.sip.ip.port", "5060");
            env.CFG_SetValue("gtsrv.sip.rtpstartrange", "8400");
            env.CFG_SetValue("gtsrv.sip.rtpendrange", "8800");
            env.CFG_SetValue("gtsrv.log.level", "4");
            env.CFG_SetValue("gtsrv.log.filename", System.Windows.Forms.Application.StartupPath + "\\CSSIPPABX-log.txt");
            env.CFG_SetValue("gtsrv.sip.boardnum.per.server", "1");
            env.CFG_SetValue("gtsrv.sip.spannum.per.board", "1");
            // One board with one span and four channels per span gives four channels in total.
            env.CFG_SetValue("gtsrv.sip.channum.per.span", "4");
            env.CFG_SetValue("gtsrv.sip.prefered.codec", "3,0,8");
            env.CFG_SetValue("gtsrv.net.port", "8934");
            env.SetAppName("CSSIPRegServer");
            result = env.StartServer();
            // A failed start only shows a message; the proxy sites and users are still configured
            // afterwards.
            if (result == false){
                System.Windows.Forms.MessageBox.Show("StartServer failed! Please make sure the SIP port set in INI file is not being using by another application.");
            }

            env.CFG_SetValue("gtsrv.sip.proxy.sites.num", "1");
            desc = env.GetMappedPublicSIPIPAddress() + ";";
            //sip:100@IP
            desc = desc + GTAPIASM.GTAPIEnv.GetLocalIP(0) + ";";
            //sip:100@domain
            desc = desc + "mysipproxy.com";
            env.CFG_SetValue("gtsrv.sip.proxy.site1.domain", desc);
            env.CFG_SetValue("gtsrv.sip.proxy.site1.map.reg.source", "1");
            env.CFG_SetValue("gtsrv.sip.proxy.site1.check.user.status", "1");
            env.InitProxySites();

            for (i = 0; i < Extensions.Length; i++){
                /* Set the username and password of the users to SIP proxy.
                 * That is, when an endpoint registered with the Username/Password, PCBest SIP SDK will ask your application if the password is correct.
                 * If the Username/Passowrd is not correct, it will send 'unauthorized' response to the endpoint.
                 * Username/Password can be in your database or configuration file.
                 */
                env.ProxySetUserInfo(0, Extensions[i].Username, Extensions[i].Password, 0, 0, "", "", "", 0, "", 0, "", "");
            }
        }

        /// <summary>
        /// Undoes InitSIPServer in reverse order: proxy sites, then the server, then the
        /// environment itself.
        /// </summary>
        public void FreeSIPServer(){
            env.FreeProxySites();

            env.StopServer();

            env.DestroyEnv();
            env = null;
        }

        /// <summary>
        /// Empty event callbacks; they receive the channel and call details but take no action.
        /// </summary>
        public void On_RecvConnected(int ch){
        }

        public void On_RecvDialing(int ch, String sCaller, String sCallee){
        }

        public void On_RecvOffered(int ch, String sCaller, String sCallee, String sDestAddr, String sViaAddr, String sFromIP, ushort nFromPort)
        {
        }

        public void On_RecvIdle(int ch, int code, String desc){
        }

        public void On_RecvRinging(int ch){
        }

        public void On_RecvRegStatus(int acct_id, int status, int regtime)
        {
        }

        /// <summary>
        /// Finds the first extension whose user name matches and records the registration details
        /// on it. A user name that is not one of the four changes no extension and no text box.
        /// </summary>
        public void On_ProxyUserRegistered(uint pid, String username, ulong tnow, uint exp_sec, String org_contact, String mapped_contact, String szUAName, int UANatType, String from_id, String to_id, String src_ip, ushort src_port){
            String status = "";
            String at = "";
            int i;

            for (i = 0; i < Extensions.Length; i++){
                if (Extensions[i].Username == username){
                    Extensions[i].RegTime = tnow;
                    Extensions[i].RegExp = exp_sec;
                    // An unregister (expiry 0) keeps no contact, so a call to the Offline extension is rejected.
                    Extensions[i].OrgContact = exp_sec != 0 ? org_contact : "";
                    Extensions[i].MappedContact = exp_sec != 0 ? mapped_contact : "";
                    Extensions[i].UAName = szUAName;
                    Extensions[i].SIPId = from_id;
                    Extensions[i].FromIP = src_ip;
                    Extensions[i].FromPort = src_port;
                    break;
                }
            }

            // When tnow is 0 and exp_sec is non-zero, both strings stay empty, so that extension's
            // boxes are cleared.
            if (tnow > 0 && exp_sec != 0){
                status = "Online";
                at = org_contact + " " + mapped_contact + " " + szUAName + " " + from_id;
            }else if (exp_sec == 0){
                status = "Offline";
                at = "";
            }

            // Each extension has its own pair of text boxes, so a new extension needs its own
            // branch here.
            if (username == "101"){
                tb101Status.Text = status;
                tb101At.Text = at;
            }
            if (username == "102"){
                tb102Status.Text = status;
                tb102At.Text = at;
            }
            if (username == "103"){
                tb103Status.Text = status;
                tb103At.Text = at;
            }
            if (username == "104"){
                tb104Status.Text = status;
                tb104At.Text = at;
            }
        }

        /// <summary>
        /// Returns where the call should go, based on the user part of the To address. A known
        /// extension gets its mapped contact, or failing that its original contact. An extension
        /// with neither gets "rejected".
        /// </summary>
        public String On_ProxyNewCallSession(uint pid, uint sid, IntPtr msg, String authid, String fromid, String toid, String suri, String via, String saddr, ushort nport, Boolean bCredit){
            String username = GTAPIASM.GTAPIEnv.GetSIPAddressInfo(1, toid);
            int i;

            for (i = 0; i < Extensions.Length; i++){
                if (Extensions[i].Username == username){
                    // The mapped contact is checked before the original contact, so it wins when
                    // both are set.
                    if (Extensions[i].MappedContact.Length > 0){
                        return Extensions[i].MappedContact;
                    }
                    if (Extensions[i].OrgContact.Length > 0){
                        return Extensions[i].OrgContact;
                    }

                    return "rejected";
                }
            }
            
            // An empty user name skips the prefix check and falls through to "channel".
            if (username.Length > 0){
                if (username[0] == '9'){
                    //Route Rule. 9+Number will be routed to other SIP server.
                    String newdst = username.Substring(1);
                    newdst = "<sip:" + newdst + "@other-sip-server-ip>";
                    return newdst;
                }
            }

            return "channel";//The Call will be directed to internal extensions
        }

        /// <summary>
        /// Events are processed here on the UI thread, so the callbacks can write to the text boxes
        /// directly.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e){
            env.ProcessGTAPIEvent();
        }

        protected override void Dispose(bool disposing){
            if (disposing && (components != null)){
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and lays out four rows (Status and At boxes for 101–104). It also
        /// wires the button, timer and Load handlers and sets the timer interval to 200 ms.
        /// </summary>
        private void InitializeComponent(){
            this.components = new System.ComponentModel.Container();
            this.btnStopServer = new System.Windows.Forms.Button();
            this.btnStartServer = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.tb104At = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tb104Status = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tb103At = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tb103Status = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tb102At = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tb102Status = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tb101At = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tb101Status = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // btnStopServer
            // 
            this.btnStopServer.Location = new System.Drawing.Point(154, 148);
            this.btnStopServer.Name = "btnStopServer";
            this.btnStopServer.Size = new System.Drawing.Size(108, 23);
            this.btnStopServer.TabIndex = 39;
            this.btnStopServer.Text = "Stop Server";
            this.btnStopServer.UseVisualStyleBackColor = true;
            this.btnStopServer.Click += new System.EventHandler(this.btnStopServer_Click);
            // 
            // btnStartServer
            // 
            this.btnStartServer.Location = new System.Drawing.Point(19, 148);
            this.btnStartServer.Name = "btnStartServer";
            this.btnStartServer.Size = new System.Drawing.Size(108, 23);
            this.btnStartServer.TabIndex = 38;
            this.btnStartServer.Text = "Start Server";
            this.btnStartServer.UseVisualStyleBackColor = true;
            this.btnStartServer.Click += new System.EventHandler(this.btnStartServer_Click);
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(497, 148);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(75, 23);
            this.btnExit.TabIndex = 37;
            this.btnExit.Text = "Exit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // tb104At
            // 
            this.tb104At.Location = new System.Drawing.Point(179, 115);
            this.tb104At.Name = "tb104At";
            this.tb104At.Size = new System.Drawing.Size(393, 20);
            this.tb104At.TabIndex = 36;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(154, 118);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(20, 13);
            this.label8.TabIndex = 35;
            this.label8.Text = "At:";
            // 
            // tb104Status
            // 
            this.tb104Status.Location = new System.Drawing.Point(50, 115);
            this.tb104Status.Name = "tb104Status";
            this.tb104Status.Size = new System.Drawing.Size(77, 20);
            this.tb104Status.TabIndex = 34;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(16, 118);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(28, 13);
            this.label9.TabIndex = 33;
            this.label9.Text = "104:";
            // 
            // tb103At
            // 
            this.tb103At.Location = new System.Drawing.Point(179, 89);
            this.tb103At.Name = "tb103At";
            this.tb103At.Size = new System.Drawing.Size(393, 20);
            this.tb103At.TabIndex = 32;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(154, 92);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(20, 13);
            this.label6.TabIndex = 31;
            this.label6.Text = "At:";
            // 
            // tb103Status
            // 
            this.tb103Status.Location = new System.Drawing.Point(50, 89);
            this.tb103Status.Name = "tb103Status";
            this.tb103Status.Size = new System.Drawing.Size(77, 20);
            this.tb103Status.TabIndex = 30;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(16, 92);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(28, 13);
            this.label7.TabIndex = 29;
            this.label7.Text = "103:";
            // 
            // tb102At
            // 
            this.tb102At.Location = new System.Drawing.Point(179, 63);
            this.tb102At.Name = "tb102At";
            this.tb102At.Size = new System.Drawing.Size(393, 20);
            this.tb102At.TabIndex = 28;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(154, 66);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(20, 13);
            this.label4.TabIndex = 27;
            this.label4.Text = "At:";
            // 
            // tb102Status
            // 
            this.tb102Status.Location = new System.Drawing.Point(50, 63);
            this.tb102Status.Name = "tb102Status";
            this.tb102Status.Size = new System.Drawing.Size(77, 20);
            this.tb102Status.TabIndex = 26;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(16, 66);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(28, 13);
            this.label5.TabIndex = 25;
            this.label5.Text = "102:";
            // 
            // tb101At
            // 
            this.tb101At.Location = new System.Drawing.Point(179, 37);
            this.tb101At.Name = "tb101At";
            this.tb101At.Size = new System.Drawing.Size(393, 20);
            this.tb101At.TabIndex = 24;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(154, 40);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(20, 13);
            this.label3.TabIndex = 23;
            this.label3.Text = "At:";
            // 
            // tb101Status
            // 
            this.tb101Status.Location = new System.Drawing.Point(50, 37);
            this.tb101Status.Name = "tb101Status";
            this.tb101Status.Size = new System.Drawing.Size(77, 20);
            this.tb101Status.TabIndex = 22;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(28, 13);
            this.label2.TabIndex = 21;
            this.label2.Text = "101:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(466, 13);
            this.label1.TabIndex = 20;
            this.label1.Text = "This demo shows you how to develop a SIP PBX server. Add 4 extensions, and show their status.";
            // 
            // timer1
            // 
            this.timer1.Interval = 200;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(593, 218);
            this.Controls.Add(this.btnStopServer);
            this.Controls.Add(this.btnStartServer);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.tb104At);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.tb104Status);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.tb103At);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.tb103Status);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.tb102At);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tb102Status);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.tb101At);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tb101Status);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "Form1";
            this.Text = "PCBest SIP SDK - C# PABX Sample";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
