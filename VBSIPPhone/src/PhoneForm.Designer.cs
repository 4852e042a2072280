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
    public partial class PhoneForm : System.Windows.Forms.Form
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
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.lblRegStatus = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tbNumber = new System.Windows.Forms.TextBox();
            this.btnDial = new System.Windows.Forms.Button();
            this.btnAnswer = new System.Windows.Forms.Button();
            this.btnHangUp = new System.Windows.Forms.Button();
            this.btnHold = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.lblCallStatus = new System.Windows.Forms.Label();
            this.Timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Registration:";
            // 
            // lblRegStatus
            // 
            this.lblRegStatus.Location = new System.Drawing.Point(89, 15);
            this.lblRegStatus.Name = "lblRegStatus";
            this.lblRegStatus.Size = new System.Drawing.Size(299, 13);
            this.lblRegStatus.TabIndex = 1;
            this.lblRegStatus.Text = "Not registered";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(47, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Number:";
            // 
            // tbNumber
            // 
            this.tbNumber.Location = new System.Drawing.Point(89, 42);
            this.tbNumber.Name = "tbNumber";
            this.tbNumber.Size = new System.Drawing.Size(218, 20);
            this.tbNumber.TabIndex = 3;
            // 
            // btnDial
            // 
            this.btnDial.Location = new System.Drawing.Point(313, 40);
            this.btnDial.Name = "btnDial";
            this.btnDial.Size = new System.Drawing.Size(75, 23);
            this.btnDial.TabIndex = 4;
            this.btnDial.Text = "Dial";
            this.btnDial.UseVisualStyleBackColor = true;
            // 
            // btnAnswer
            // 
            this.btnAnswer.Location = new System.Drawing.Point(89, 72);
            this.btnAnswer.Name = "btnAnswer";
            this.btnAnswer.Size = new System.Drawing.Size(70, 23);
            this.btnAnswer.TabIndex = 5;
            this.btnAnswer.Text = "Answer";
            this.btnAnswer.UseVisualStyleBackColor = true;
            // 
            // btnHangUp
            // 
            this.btnHangUp.Location = new System.Drawing.Point(165, 72);
            this.btnHangUp.Name = "btnHangUp";
            this.btnHangUp.Size = new System.Drawing.Size(70, 23);
            this.btnHangUp.TabIndex = 6;
            this.btnHangUp.Text = "Hang Up";
            this.btnHangUp.UseVisualStyleBackColor = true;
            // 
            // btnHold
            // 
            this.btnHold.Location = new System.Drawing.Point(241, 72);
            this.btnHold.Name = "btnHold";
            this.btnHold.Size = new System.Drawing.Size(66, 23);
            this.btnHold.TabIndex = 7;
            this.btnHold.Text = "Hold";
            this.btnHold.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 108);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(27, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Call:";
            // 
            // lblCallStatus
            // 
            this.lblCallStatus.Location = new System.Drawing.Point(89, 108);
            this.lblCallStatus.Name = "lblCallStatus";
            this.lblCallStatus.Size = new System.Drawing.Size(299, 42);
            this.lblCallStatus.TabIndex = 9;
            this.lblCallStatus.Text = "Idle";
            // 
            // Timer1
            // 
            this.Timer1.Interval = 200;
            // 
            // PhoneForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 160);
            this.Controls.Add(this.lblCallStatus);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnHold);
            this.Controls.Add(this.btnHangUp);
            this.Controls.Add(this.btnAnswer);
            this.Controls.Add(this.btnDial);
            this.Controls.Add(this.tbNumber);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblRegStatus);
            this.Controls.Add(this.label1);
            this.Name = "PhoneForm";
            this.Text = "VB SIP Phone";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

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

        internal virtual Label lblRegStatus {
            get {
                return _lblRegStatus;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _lblRegStatus = value;
            }
        }
        private Label _lblRegStatus;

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

        internal virtual TextBox tbNumber {
            get {
                return _tbNumber;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _tbNumber = value;
            }
        }
        private TextBox _tbNumber;

        internal virtual Button btnDial {
            get {
                return _btnDial;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                EventHandler handler = btnDial_Click;
                if (_btnDial != null) {
                    _btnDial.Click -= handler;
                }
                _btnDial = value;
                if (_btnDial != null) {
                    _btnDial.Click += handler;
                }
            }
        }
        private Button _btnDial;

        internal virtual Button btnAnswer {
            get {
                return _btnAnswer;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                EventHandler handler = btnAnswer_Click;
                if (_btnAnswer != null) {
                    _btnAnswer.Click -= handler;
                }
                _btnAnswer = value;
                if (_btnAnswer != null) {
                    _btnAnswer.Click += handler;
                }
            }
        }
        private Button _btnAnswer;

        internal virtual Button btnHangUp {
            get {
                return _btnHangUp;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                EventHandler handler = btnHangUp_Click;
                if (_btnHangUp != null) {
                    _btnHangUp.Click -= handler;
                }
                _btnHangUp = value;
                if (_btnHangUp != null) {
                    _btnHangUp.Click += handler;
                }
            }
        }
        private Button _btnHangUp;

        internal virtual Button btnHold {
            get {
                return _btnHold;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                EventHandler handler = btnHold_Click;
                if (_btnHold != null) {
                    _btnHold.Click -= handler;
                }
                _btnHold = value;
                if (_btnHold != null) {
                    _btnHold.Click += handler;
                }
            }
        }
        private Button _btnHold;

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

        internal virtual Label lblCallStatus {
            get {
                return _lblCallStatus;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _lblCallStatus = value;
            }
        }
        private Label _lblCallStatus;

        internal virtual System.Windows.Forms.Timer Timer1 {
            get {
                return _Timer1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                EventHandler handler = Timer1_Tick;
                if (_Timer1 != null) {
                    _Timer1.Tick -= handler;
                }
                _Timer1 = value;
                if (_Timer1 != null) {
                    _Timer1.Tick += handler;
                }
            }
        }
        private System.Windows.Forms.Timer _Timer1;
    }
}
