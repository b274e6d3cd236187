internal sealed class MySettings : global::System.Configuration.ApplicationSettingsBase {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public MySettings() {
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    private void __ENCHiddenRefresh() {
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static MySettings Value {
        get {
            if ((m_Value == null)) {
                System.Threading.Monitor.Enter(m_SyncObject);
                try {
                    if ((m_Value == null)) {
                        m_Value = new MySettings();
                    }
                }
                finally {
                    System.Threading.Monitor.Exit(m_SyncObject);
                }
            }
            return m_Value;
        }
    }

    private static MySettings m_Value;
	
	private static object m_SyncObject = new object();
}
