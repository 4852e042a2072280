using System;
using System.Windows.Forms;

namespace CS_PABX
{
    static class Program
    {
        /// <summary>
        /// The start of CSPABX.exe: runs the PABX window until it closes.
        /// </summary>
        [STAThread]
        static void Main(){
            Application.EnableVisualStyles();
            Application.Run(new Form1());
        }
    }
}
