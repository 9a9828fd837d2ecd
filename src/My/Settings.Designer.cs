namespace Optim_DirectSearch1.My {
    using System;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "8.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    internal sealed class MySettings : global::System.Configuration.ApplicationSettingsBase {
        
        private static MySettings defaultInstance = ((MySettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new MySettings())));

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public MySettings() {
        }

        public static MySettings Default {
            get {
                return defaultInstance;
            }
        }
    }
}

namespace Optim_DirectSearch1
{
    // Custom Callback functions (delegates)
    // Some for our example
    public delegate double MyFxDelegate(int nNumVars, ref double[] fX, ref double[] fParam);

    // Delegate to display the function
    public delegate string SayFxDelegate();
}
