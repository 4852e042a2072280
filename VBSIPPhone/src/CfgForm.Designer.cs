using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace VBSIPPhone
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class CfgForm : System.Windows.Forms.Form
    {

        // Form overrides dispose to clean up the component list.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        // Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.Label9 = new System.Windows.Forms.Label();
            this.Label8 = new System.Windows.Forms.Label();
            this.tbSIPPort = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.tbStunServer = new System.Windows.Forms.TextBox();
            this.tbRTPPort = new System.Windows.Forms.TextBox();
            this.Label7 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.tbAudoCodecs = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.Label10 = new System.Windows.Forms.Label();
            this.GroupBox5 = new System.Windows.Forms.GroupBox();
            this.Label12 = new System.Windows.Forms.Label();
            this.tbRootFolder = new System.Windows.Forms.TextBox();
            this.cbRecordAudio = new System.Windows.Forms.CheckBox();
            this.Label11 = new System.Windows.Forms.Label();
            this.cbSpeakers = new System.Windows.Forms.ComboBox();
            this.cbMics = new System.Windows.Forms.ComboBox();
            this.cbUseLocalNatAddr = new System.Windows.Forms.CheckBox();
            this.GroupBox4 = new System.Windows.Forms.GroupBox();
            this.cbRegisterWithDomain = new System.Windows.Forms.CheckBox();
            this.tbDomain = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tbPassword = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbUserName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbDisplayName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnSkip = new System.Windows.Forms.Button();
            this.btnStart = new System.Windows.Forms.Button();
            this.groupBox3.SuspendLayout();
            this.GroupBox5.SuspendLayout();
            this.GroupBox4.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // Label9
            // 
            this.Label9.AutoSize = true;
            this.Label9.Location = new System.Drawing.Point(8, 72);
            this.Label9.Name = "Label9";
            this.Label9.Size = new System.Drawing.Size(66, 13);
            this.Label9.TabIndex = 4;
            this.Label9.Text = "Stun Server:";
            // 
            // Label8
            // 
            this.Label8.AutoSize = true;
            this.Label8.Location = new System.Drawing.Point(8, 46);
            this.Label8.Name = "Label8";
            this.Label8.Size = new System.Drawing.Size(54, 13);
            this.Label8.TabIndex = 2;
            this.Label8.Text = "RTP Port:";
            // 
            // tbSIPPort
            // 
            this.tbSIPPort.Location = new System.Drawing.Point(84, 18);
            this.tbSIPPort.Name = "tbSIPPort";
            this.tbSIPPort.Size = new System.Drawing.Size(102, 20);
            this.tbSIPPort.TabIndex = 1;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(6, 43);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(241, 26);
            this.label13.TabIndex = 6;
            this.label13.Text = "Sample: 0,8,3 means using G711u, G711a and GSM";
            // 
            // tbStunServer
            // 
            this.tbStunServer.Location = new System.Drawing.Point(84, 69);
            this.tbStunServer.Name = "tbStunServer";
            this.tbStunServer.Size = new System.Drawing.Size(101, 20);
            this.tbStunServer.TabIndex = 5;
            // 
            // tbRTPPort
            // 
            this.tbRTPPort.Location = new System.Drawing.Point(84, 43);
            this.tbRTPPort.Name = "tbRTPPort";
            this.tbRTPPort.Size = new System.Drawing.Size(102, 20);
            this.tbRTPPort.TabIndex = 3;
            // 
            // Label7
            // 
            this.Label7.AutoSize = true;
            this.Label7.Location = new System.Drawing.Point(8, 21);
            this.Label7.Name = "Label7";
            this.Label7.Size = new System.Drawing.Size(49, 13);
            this.Label7.TabIndex = 0;
            this.Label7.Text = "SIP Port:";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.tbAudoCodecs);
            this.groupBox3.Controls.Add(this.label13);
            this.groupBox3.Controls.Add(this.label14);
            this.groupBox3.Location = new System.Drawing.Point(17, 160);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(254, 156);
            this.groupBox3.TabIndex = 20;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Audio Codec";
            // 
            // tbAudoCodecs
            // 
            this.tbAudoCodecs.Location = new System.Drawing.Point(6, 19);
            this.tbAudoCodecs.Name = "tbAudoCodecs";
            this.tbAudoCodecs.Size = new System.Drawing.Size(167, 20);
            this.tbAudoCodecs.TabIndex = 5;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(2, 78);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(245, 47);
            this.label14.TabIndex = 7;
            this.label14.Text = "0 = G711(ulaw)   8 =  G711(alaw)   3 = GSM   102 = Speex   104 = iLBC(30 ms)   103" + " = iLBC(20 ms)   98 = G726-32   18 = G929(need special license)";
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(-1, 326);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(516, 8);
            this.groupBox1.TabIndex = 19;
            this.groupBox1.TabStop = false;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(119, 128);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(71, 22);
            this.btnBrowse.TabIndex = 11;
            this.btnBrowse.Text = "Browse...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            // 
            // Label10
            // 
            this.Label10.AutoSize = true;
            this.Label10.Location = new System.Drawing.Point(13, 108);
            this.Label10.Name = "Label10";
            this.Label10.Size = new System.Drawing.Size(132, 13);
            this.Label10.TabIndex = 3;
            this.Label10.Text = "Root Folder of saving files:";
            // 
            // GroupBox5
            // 
            this.GroupBox5.Controls.Add(this.btnBrowse);
            this.GroupBox5.Controls.Add(this.Label10);
            this.GroupBox5.Controls.Add(this.Label12);
            this.GroupBox5.Controls.Add(this.tbRootFolder);
            this.GroupBox5.Controls.Add(this.cbRecordAudio);
            this.GroupBox5.Controls.Add(this.Label11);
            this.GroupBox5.Controls.Add(this.cbSpeakers);
            this.GroupBox5.Controls.Add(this.cbMics);
            this.GroupBox5.Location = new System.Drawing.Point(294, 160);
            this.GroupBox5.Name = "GroupBox5";
            this.GroupBox5.Size = new System.Drawing.Size(196, 156);
            this.GroupBox5.TabIndex = 18;
            this.GroupBox5.TabStop = false;
            this.GroupBox5.Text = "Audio Device";
            // 
            // Label12
            // 
            this.Label12.AutoSize = true;
            this.Label12.Location = new System.Drawing.Point(9, 51);
            this.Label12.Name = "Label12";
            this.Label12.Size = new System.Drawing.Size(27, 13);
            this.Label12.TabIndex = 10;
            this.Label12.Text = "Mic:";
            // 
            // tbRootFolder
            // 
            this.tbRootFolder.Location = new System.Drawing.Point(12, 128);
            this.tbRootFolder.Name = "tbRootFolder";
            this.tbRootFolder.Size = new System.Drawing.Size(101, 20);
            this.tbRootFolder.TabIndex = 1;
            // 
            // cbRecordAudio
            // 
            this.cbRecordAudio.AutoSize = true;
            this.cbRecordAudio.Location = new System.Drawing.Point(13, 84);
            this.cbRecordAudio.Name = "cbRecordAudio";
            this.cbRecordAudio.Size = new System.Drawing.Size(85, 17);
            this.cbRecordAudio.TabIndex = 0;
            this.cbRecordAudio.Text = "Record calls";
            this.cbRecordAudio.UseVisualStyleBackColor = true;
            // 
            // Label11
            // 
            this.Label11.AutoSize = true;
            this.Label11.Location = new System.Drawing.Point(9, 23);
            this.Label11.Name = "Label11";
            this.Label11.Size = new System.Drawing.Size(50, 13);
            this.Label11.TabIndex = 9;
            this.Label11.Text = "Speaker:";
            // 
            // cbSpeakers
            // 
            this.cbSpeakers.FormattingEnabled = true;
            this.cbSpeakers.Location = new System.Drawing.Point(70, 19);
            this.cbSpeakers.Name = "cbSpeakers";
            this.cbSpeakers.Size = new System.Drawing.Size(114, 21);
            this.cbSpeakers.TabIndex = 7;
            // 
            // cbMics
            // 
            this.cbMics.FormattingEnabled = true;
            this.cbMics.Location = new System.Drawing.Point(70, 47);
            this.cbMics.Name = "cbMics";
            this.cbMics.Size = new System.Drawing.Size(114, 21);
            this.cbMics.TabIndex = 8;
            // 
            // cbUseLocalNatAddr
            // 
            this.cbUseLocalNatAddr.AutoSize = true;
            this.cbUseLocalNatAddr.Location = new System.Drawing.Point(13, 114);
            this.cbUseLocalNatAddr.Name = "cbUseLocalNatAddr";
            this.cbUseLocalNatAddr.Size = new System.Drawing.Size(158, 17);
            this.cbUseLocalNatAddr.TabIndex = 6;
            this.cbUseLocalNatAddr.Text = "Use Local Network Address";
            this.cbUseLocalNatAddr.UseVisualStyleBackColor = true;
            // 
            // GroupBox4
            // 
            this.GroupBox4.Controls.Add(this.cbUseLocalNatAddr);
            this.GroupBox4.Controls.Add(this.tbStunServer);
            this.GroupBox4.Controls.Add(this.Label9);
            this.GroupBox4.Controls.Add(this.tbRTPPort);
            this.GroupBox4.Controls.Add(this.Label8);
            this.GroupBox4.Controls.Add(this.tbSIPPort);
            this.GroupBox4.Controls.Add(this.Label7);
            this.GroupBox4.Location = new System.Drawing.Point(294, 13);
            this.GroupBox4.Name = "GroupBox4";
            this.GroupBox4.Size = new System.Drawing.Size(196, 141);
            this.GroupBox4.TabIndex = 17;
            this.GroupBox4.TabStop = false;
            this.GroupBox4.Text = "Network";
            // 
            // cbRegisterWithDomain
            // 
            this.cbRegisterWithDomain.AutoSize = true;
            this.cbRegisterWithDomain.Location = new System.Drawing.Point(9, 120);
            this.cbRegisterWithDomain.Name = "cbRegisterWithDomain";
            this.cbRegisterWithDomain.Size = new System.Drawing.Size(243, 17);
            this.cbRegisterWithDomain.TabIndex = 8;
            this.cbRegisterWithDomain.Text = "Register with domain to receive incoming calls";
            this.cbRegisterWithDomain.UseVisualStyleBackColor = true;
            // 
            // tbDomain
            // 
            this.tbDomain.Location = new System.Drawing.Point(87, 94);
            this.tbDomain.Name = "tbDomain";
            this.tbDomain.Size = new System.Drawing.Size(167, 20);
            this.tbDomain.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 94);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(77, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Domain/Proxy:";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cbRegisterWithDomain);
            this.groupBox2.Controls.Add(this.tbDomain);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.tbPassword);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.tbUserName);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.tbDisplayName);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Location = new System.Drawing.Point(12, 13);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(260, 141);
            this.groupBox2.TabIndex = 16;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "SIP Account";
            // 
            // tbPassword
            // 
            this.tbPassword.Location = new System.Drawing.Point(87, 69);
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.Size = new System.Drawing.Size(167, 20);
            this.tbPassword.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 72);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Password:";
            // 
            // tbUserName
            // 
            this.tbUserName.Location = new System.Drawing.Point(87, 43);
            this.tbUserName.Name = "tbUserName";
            this.tbUserName.Size = new System.Drawing.Size(167, 20);
            this.tbUserName.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 46);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(63, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "User Name:";
            // 
            // tbDisplayName
            // 
            this.tbDisplayName.Location = new System.Drawing.Point(87, 18);
            this.tbDisplayName.Name = "tbDisplayName";
            this.tbDisplayName.Size = new System.Drawing.Size(167, 20);
            this.tbDisplayName.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(75, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Display Name:";
            // 
            // btnSkip
            // 
            this.btnSkip.Location = new System.Drawing.Point(265, 342);
            this.btnSkip.Name = "btnSkip";
            this.btnSkip.Size = new System.Drawing.Size(214, 30);
            this.btnSkip.TabIndex = 15;
            this.btnSkip.Text = "Skip, and start phone by default";
            this.btnSkip.UseVisualStyleBackColor = true;
            // 
            // btnStart
            // 
            this.btnStart.Location = new System.Drawing.Point(15, 342);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(214, 30);
            this.btnStart.TabIndex = 14;
            this.btnStart.Text = "Start the phone using above settings";
            this.btnStart.UseVisualStyleBackColor = true;
            // 
            // CfgForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(507, 383);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.GroupBox5);
            this.Controls.Add(this.GroupBox4);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnSkip);
            this.Controls.Add(this.btnStart);
            this.Name = "CfgForm";
            this.Text = "SIP Phone Configuration";
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.GroupBox5.ResumeLayout(false);
            this.GroupBox5.PerformLayout();
            this.GroupBox4.ResumeLayout(false);
            this.GroupBox4.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        internal virtual Label Label9 {
            get {
                return _Label9;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _Label9 = value;
            }
        }
        private Label _Label9;

        internal virtual Label Label8 {
            get {
                return _Label8;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _Label8 = value;
            }
        }
        private Label _Label8;

        internal virtual TextBox tbSIPPort {
            get {
                return _tbSIPPort;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _tbSIPPort = value;
            }
        }
        private TextBox _tbSIPPort;

        private Label label13 {
            get {
                return _label13;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _label13 = value;
            }
        }
        private Label _label13;

        internal virtual TextBox tbStunServer {
            get {
                return _tbStunServer;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _tbStunServer = value;
            }
        }
        private TextBox _tbStunServer;

        internal virtual TextBox tbRTPPort {
            get {
                return _tbRTPPort;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _tbRTPPort = value;
            }
        }
        private TextBox _tbRTPPort;

        internal virtual Label Label7 {
            get {
                return _Label7;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _Label7 = value;
            }
        }
        private Label _Label7;

        private GroupBox groupBox3 {
            get {
                return _groupBox3;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _groupBox3 = value;
            }
        }
        private GroupBox _groupBox3;

        private TextBox tbAudoCodecs {
            get {
                return _tbAudoCodecs;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _tbAudoCodecs = value;
            }
        }
        private TextBox _tbAudoCodecs;

        private Label label14 {
            get {
                return _label14;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _label14 = value;
            }
        }
        private Label _label14;

        private GroupBox groupBox1 {
            get {
                return _groupBox1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _groupBox1 = value;
            }
        }
        private GroupBox _groupBox1;

        private Button btnBrowse {
            get {
                return _btnBrowse;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                EventHandler handler = btnBrowse_Click;
                if (_btnBrowse != null) {
                    _btnBrowse.Click -= handler;
                }
                _btnBrowse = value;
                if (_btnBrowse != null) {
                    _btnBrowse.Click += handler;
                }
            }
        }
        private Button _btnBrowse;

        internal virtual Label Label10 {
            get {
                return _Label10;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _Label10 = value;
            }
        }
        private Label _Label10;

        internal virtual GroupBox GroupBox5 {
            get {
                return _GroupBox5;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _GroupBox5 = value;
            }
        }
        private GroupBox _GroupBox5;

        internal virtual Label Label12 {
            get {
                return _Label12;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _Label12 = value;
            }
        }
        private Label _Label12;

        internal virtual TextBox tbRootFolder {
            get {
                return _tbRootFolder;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _tbRootFolder = value;
            }
        }
        private TextBox _tbRootFolder;

        internal virtual CheckBox cbRecordAudio {
            get {
                return _cbRecordAudio;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _cbRecordAudio = value;
            }
        }
        private CheckBox _cbRecordAudio;

        internal virtual Label Label11 {
            get {
                return _Label11;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _Label11 = value;
            }
        }
        private Label _Label11;

        internal virtual ComboBox cbSpeakers {
            get {
                return _cbSpeakers;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _cbSpeakers = value;
            }
        }
        private ComboBox _cbSpeakers;

        internal virtual ComboBox cbMics {
            get {
                return _cbMics;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _cbMics = value;
            }
        }
        private ComboBox _cbMics;

        internal virtual CheckBox cbUseLocalNatAddr {
            get {
                return _cbUseLocalNatAddr;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _cbUseLocalNatAddr = value;
            }
        }
        private CheckBox _cbUseLocalNatAddr;

        internal virtual GroupBox GroupBox4 {
            get {
                return _GroupBox4;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _GroupBox4 = value;
            }
        }
        private GroupBox _GroupBox4;

        private CheckBox cbRegisterWithDomain {
            get {
                return _cbRegisterWithDomain;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _cbRegisterWithDomain = value;
            }
        }
        private CheckBox _cbRegisterWithDomain;

        private TextBox tbDomain {
            get {
                return _tbDomain;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _tbDomain = value;
            }
        }
        private TextBox _tbDomain;

        private Label label4 {
            get {
                return _label4;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _label4 = value;
            }
        }
        private Label _label4;

        private GroupBox groupBox2 {
            get {
                return _groupBox2;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _groupBox2 = value;
            }
        }
        private GroupBox _groupBox2;

        private TextBox tbPassword {
            get {
                return _tbPassword;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _tbPassword = value;
            }
        }
        private TextBox _tbPassword;

        private Label label3 {
            get {
                return _label3;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _label3 = value;
            }
        }
        private Label _label3;

        private TextBox tbUserName {
            get {
                return _tbUserName;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _tbUserName = value;
            }
        }
        private TextBox _tbUserName;

        private Label label2 {
            get {
                return _label2;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _label2 = value;
            }
        }
        private Label _label2;

        private TextBox tbDisplayName {
            get {
                return _tbDisplayName;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _tbDisplayName = value;
            }
        }
        private TextBox _tbDisplayName;

        private Label label1 {
            get {
                return _label1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _label1 = value;
            }
        }
        private Label _label1;

        private Button btnSkip {
            get {
                return _btnSkip;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                EventHandler handler = btnSkip_Click;
                if (_btnSkip != null) {
                    _btnSkip.Click -= handler;
                }
                _btnSkip = value;
                if (_btnSkip != null) {
                    _btnSkip.Click += handler;
                }
            }
        }
        private Button _btnSkip;

        private Button btnStart {
            get {
                return _btnStart;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                EventHandler handler = btnStart_Click;
                if (_btnStart != null) {
                    _btnStart.Click -= handler;
                }
                _btnStart = value;
                if (_btnStart != null) {
                    _btnStart.Click += handler;
                }
            }
        }
        private Button _btnStart;
    }
}
