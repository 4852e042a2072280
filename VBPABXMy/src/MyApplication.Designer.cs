namespace VB_PABX.My {

[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("MyTemplate", "8.0.0.0")]
internal class MyApplication : global::Microsoft.VisualBasic.ApplicationServices.WindowsFormsApplicationBase {

    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public MyApplication() : 
            base(global::Microsoft.VisualBasic.ApplicationServices.AuthenticationMode.Windows) {
        base.SaveMySettingsOnExit = true;
    }
}
}
