namespace VBSIPPhone.My {

[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("MyTemplate", "8.0.0.0")]
internal class MyApplication : global::Microsoft.VisualBasic.ApplicationServices.WindowsFormsApplicationBase {

    [global::System.Diagnostics.DebuggerHiddenAttribute()]
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoOptimization | global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.STAThreadAttribute()]
    internal static void Main(string[] Args) {
        try {
            global::System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(global::Microsoft.VisualBasic.ApplicationServices.WindowsFormsApplicationBase.UseCompatibleTextRendering);
        }
        finally { }
        global::VBSIPPhone.My.MyProject.Application.Run(Args);
    }

    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public MyApplication() : 
            base(global::Microsoft.VisualBasic.ApplicationServices.AuthenticationMode.Windows) {
        base.IsSingleInstance = false;
        base.EnableVisualStyles = true;
        base.SaveMySettingsOnExit = true;
        base.ShutdownStyle = global::Microsoft.VisualBasic.ApplicationServices.ShutdownMode.AfterMainFormCloses;
    }

    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    protected override void OnCreateMainForm() {
        this.MainForm = global::VBSIPPhone.My.MyProject.Forms.PhoneForm;
    }
}
}
