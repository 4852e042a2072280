namespace VB_PABX.My {

[global::Microsoft.VisualBasic.CompilerServices.StandardModuleAttribute()]
[global::Microsoft.VisualBasic.HideModuleNameAttribute()]
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
internal static class MySettingsProperty {

    [global::System.ComponentModel.Design.HelpKeywordAttribute("My.Settings")]
    internal static global::VB_PABX.My.MySettings Settings {
        get {
            return global::VB_PABX.My.MySettings.Default;
        }
    }
}
}
