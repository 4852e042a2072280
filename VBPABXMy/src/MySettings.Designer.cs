using System;
using System.ComponentModel;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Configuration;
using System.Windows.Forms;

namespace VB_PABX.My
{
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced), GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "8.0.0.0")]
    internal sealed class MySettings : System.Configuration.ApplicationSettingsBase
    {
        [DebuggerNonUserCode]
        public MySettings()
        {

        }

        private static bool addedHandler;
        private static MySettings defaultInstance = ((MySettings)(System.Configuration.ApplicationSettingsBase.Synchronized(new MySettings())));
        private static object addedHandlerLockObject = new object();
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced), DebuggerNonUserCode]
        private static void AutoSaveSettings(object sender, EventArgs e)
        {
            if (MyProject.Application.SaveMySettingsOnExit)
            {
                MySettingsProperty.Settings.Save();
            }
        }

        public static MySettings Default
        {
            get
            {
                if ((MySettings.addedHandler == false))
                {
                    lock (MySettings.addedHandlerLockObject)
                    {
                        if ((MySettings.addedHandler == false))
                        {
                            MyProject.Application.Shutdown += new Microsoft.VisualBasic.ApplicationServices.ShutdownEventHandler(MySettings.AutoSaveSettings);
                            MySettings.addedHandler = true;
                        }
                    }
                }
                return defaultInstance;
            }
        }
    }
}
