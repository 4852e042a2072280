/*
 * Checks that VB_PABX saves My.Settings at shutdown exactly when SaveMySettingsOnExit is set. The
 * settings object and the application object are reached by reflection, and OnShutdown is invoked
 * directly in place of ending a message loop. A SettingsSaving handler counts saves. The flag and
 * the handler are restored afterwards, so other tests see the application as it was.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.Reflection;
using Microsoft.VisualBasic.ApplicationServices;
using Xunit;

namespace Tests
{
    // VB_PABX's My.Settings (internal to VB_PABX.dll, so reached by reflection).
    public class VBPABXSettingsTests
    {
        [Fact]
        public void MySettingsDefault_IsSavedAtShutdown_OnlyWhenSaveMySettingsOnExit()
        {
            Assembly vbPabx = Assembly.Load("VB_PABX");
            var settings = (ApplicationSettingsBase)vbPabx.GetType("VB_PABX.My.MySettings")
                .GetProperty("Default", BindingFlags.Public | BindingFlags.Static).GetValue(null);
            var app = (WindowsFormsApplicationBase)vbPabx.GetType("VB_PABX.My.MyProject")
                .GetProperty("Application", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            // Run raises Shutdown through OnShutdown once the application's message loop ends.
            MethodInfo onShutdown = typeof(WindowsFormsApplicationBase).GetMethod("OnShutdown", BindingFlags.NonPublic | BindingFlags.Instance);
            int saves = 0;
            // Cancelling keeps the test from writing the user's settings file.
            SettingsSavingEventHandler onSaving = (s, e) => { saves++; e.Cancel = true; };
            settings.SettingsSaving += onSaving;
            // Remembered so the finally block can put the application's flag back.
            bool saveOnExit = app.SaveMySettingsOnExit;
            try
            {
                app.SaveMySettingsOnExit = false;
                // With the flag off, shutdown must not attempt a save.
                onShutdown.Invoke(app, null);
                Assert.Equal(0, saves);

                app.SaveMySettingsOnExit = true;
                onShutdown.Invoke(app, null);
                // Exactly one save is now attempted, counted up from the previous zero.
                Assert.Equal(1, saves);
            }
            finally
            {
                app.SaveMySettingsOnExit = saveOnExit;
                settings.SettingsSaving -= onSaving;
            }
        }
    }
}
