namespace VB_PABX.My {

[global::Microsoft.VisualBasic.CompilerServices.StandardModuleAttribute()]
[global::Microsoft.VisualBasic.HideModuleNameAttribute()]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("MyTemplate", "8.0.0.0")]
internal static class MyProject {

    private static readonly global::VB_PABX.My.MyApplication m_MyApplication = new global::VB_PABX.My.MyApplication();

    [global::System.ComponentModel.Design.HelpKeywordAttribute("My.Application")]
    internal static global::VB_PABX.My.MyApplication Application {
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        get {
            return m_MyApplication;
        }
    }
}
}
