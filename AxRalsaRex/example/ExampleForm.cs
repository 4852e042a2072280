/*
 * Hosts one AxGTSIPAPI control in a window and, each time the control reports a connected call,
 * writes that call's channel into the window title. The constructor builds and wires the control,
 * and Main runs the message loop that the form and the control run on.
 */
namespace AxExample {
    using System;
    using System.Windows.Forms;
    
    
    /// <summary>
    /// Places the GTSIPAPI control on a form and shows in the title the channel of each call that
    /// the control reports connected.
    /// </summary>
    public class ExampleForm : Form {
        
        private AxRalsaRex.AxGTSIPAPI axGTSIPAPI1;
        
        public ExampleForm() {
            this.axGTSIPAPI1 = new AxRalsaRex.AxGTSIPAPI();
            ((System.ComponentModel.ISupportInitialize)(this.axGTSIPAPI1)).BeginInit();
            this.axGTSIPAPI1.Location = new System.Drawing.Point(12, 12);
            this.axGTSIPAPI1.Name = "axGTSIPAPI1";
            // Without this subscription OnCallConnected stays null, and RaiseOnOnCallConnected
            // drops every call-connected event.
            this.axGTSIPAPI1.OnCallConnected += new AxRalsaRex._DGTSIPAPIEvents_OnCallConnectedEventHandler(this.axGTSIPAPI1_OnCallConnected);
            this.Controls.Add(this.axGTSIPAPI1);
            ((System.ComponentModel.ISupportInitialize)(this.axGTSIPAPI1)).EndInit();
            this.Text = "AxGTSIPAPI example";
        }
        
        private void axGTSIPAPI1_OnCallConnected(object sender, AxRalsaRex._DGTSIPAPIEvents_OnCallConnectedEvent e) {
            // e.chanID is converted through string concatenation, so channel 3 produces the title
            // "Channel 3 connected".
            this.Text = "Channel " + e.chanID + " connected";
        }
        
        [STAThread]
        static void Main() {
            Application.EnableVisualStyles();
            Application.Run(new ExampleForm());
        }
    }
}
