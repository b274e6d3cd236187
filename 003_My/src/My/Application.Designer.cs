namespace My {
    
    [global::Microsoft.VisualBasic.HideModuleNameAttribute()]
    [global::Microsoft.VisualBasic.CompilerServices.StandardModuleAttribute()]
    internal sealed class MyProject {
        private static readonly ThreadSafeObjectProvider<MyComputer> m_ComputerObjectProvider = new ThreadSafeObjectProvider<MyComputer>();
        
        private static readonly ThreadSafeObjectProvider<MyApplication> m_AppObjectProvider = new ThreadSafeObjectProvider<MyApplication>();
        
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("My.Computer")]
        public static MyComputer Computer {
            [global::System.Diagnostics.DebuggerHiddenAttribute()]
            get {
                return m_ComputerObjectProvider.GetInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("My.Application")]
        public static MyApplication Application {
            [global::System.Diagnostics.DebuggerHiddenAttribute()]
            get {
                return m_AppObjectProvider.GetInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("My.User")]
        public static global::System.Security.Principal.IPrincipal User {
            [global::System.Diagnostics.DebuggerHiddenAttribute()]
            get {
                return System.Threading.Thread.CurrentPrincipal;
            }
            [global::System.Diagnostics.DebuggerHiddenAttribute()]
            set {
                System.Threading.Thread.CurrentPrincipal = value;
            }
        }
        
        [global::Microsoft.VisualBasic.MyGroupCollectionAttribute("System.Web.Services.Protocols.SoapHttpClientProtocol", "Create__Instance__", "Dispose__Instance__", null)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public sealed class MyWebServices<S> where S : new() {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MyWebServices() {
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void __ENCHiddenRefresh() {
            }
        }
        
        class ThreadSafeObjectProvider<T> where T: new() {
            private readonly global::Microsoft.VisualBasic.MyServices.Internal.ContextValue<T> m_Context;
            public ThreadSafeObjectProvider() {
                m_Context = new global::Microsoft.VisualBasic.MyServices.Internal.ContextValue<T>();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void __ENCHiddenRefresh() {
            }
            
            [global::System.Diagnostics.DebuggerHiddenAttribute()]
            public T GetInstance {
                [global::System.Diagnostics.DebuggerHiddenAttribute()]
                get {
                    T value = m_Context.Value;
                    if (value == null) {
                        value = new T();
                        m_Context.Value = value;
                    }
                    return value;
                }
            }
        }
    }
}

namespace My {
    
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal class MyApplication : global::Microsoft.VisualBasic.ApplicationServices.ApplicationBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public MyApplication() {
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __ENCHiddenRefresh() {
        }
    }
}

namespace My {
    
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal class MyComputer : global::Microsoft.VisualBasic.Devices.Computer {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public MyComputer() {
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __ENCHiddenRefresh() {
        }
    }
}
