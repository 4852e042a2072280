namespace VBSIPPhone.My {

[global::Microsoft.VisualBasic.CompilerServices.StandardModuleAttribute()]
[global::Microsoft.VisualBasic.HideModuleNameAttribute()]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("MyTemplate", "8.0.0.0")]
internal static class MyProject {

    private static readonly ThreadSafeObjectProvider<MyApplication> m_AppObjectProvider = new ThreadSafeObjectProvider<MyApplication>();

    [global::System.ComponentModel.Design.HelpKeywordAttribute("My.Application")]
    internal static MyApplication Application {
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        get {
            return m_AppObjectProvider.GetInstance;
        }
    }

    private static readonly ThreadSafeObjectProvider<MyForms> m_MyFormsObjectProvider = new ThreadSafeObjectProvider<MyForms>();

    [global::System.ComponentModel.Design.HelpKeywordAttribute("My.Forms")]
    internal static MyForms Forms {
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        get {
            return m_MyFormsObjectProvider.GetInstance;
        }
    }

    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    [global::Microsoft.VisualBasic.MyGroupCollectionAttribute("System.Windows.Forms.Form", "Create__Instance__", "Dispose__Instance__", "My.MyProject.Forms")]
    internal sealed class MyForms {

        public global::VBSIPPhone.PhoneForm m_PhoneForm;

        public global::VBSIPPhone.PhoneForm PhoneForm {
            [global::System.Diagnostics.DebuggerHiddenAttribute()]
            get {
                m_PhoneForm = Create__Instance__(m_PhoneForm);
                return m_PhoneForm;
            }
        }

        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        private static T Create__Instance__<T>(T Instance) where T : global::System.Windows.Forms.Form, new() {
            if (Instance == null || Instance.IsDisposed) {
                return new T();
            }
            return Instance;
        }
    }

    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    internal sealed class ThreadSafeObjectProvider<T> where T : new() {

        [global::System.ThreadStaticAttribute()]
        private static T m_ThreadStaticValue;

        internal T GetInstance {
            [global::System.Diagnostics.DebuggerHiddenAttribute()]
            get {
                if (m_ThreadStaticValue == null) {
                    m_ThreadStaticValue = new T();
                }
                return m_ThreadStaticValue;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        public ThreadSafeObjectProvider() {
        }
    }
}
}
