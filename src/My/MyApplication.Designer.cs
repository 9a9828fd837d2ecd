namespace Optim_DirectSearch1.My {
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("MyTemplate", "8.0.0.0")]
    internal class MyApplication : Microsoft.VisualBasic.ApplicationServices.ConsoleApplicationBase {
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public MyApplication() {
        }
    }
}
