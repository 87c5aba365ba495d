namespace NorreTra {
    using System.Runtime.InteropServices;
    
    
    [ComVisibleAttribute(false)]
    public delegate void ICut2DXEvents_OnFinishEventHandler();
    
    [ComVisibleAttribute(false)]
    public delegate void ICut2DXEvents_OnIterationEventHandler();

    /// <summary>
    /// The flags value 4096 is FDispatchable alone. The component raises these events through
    /// IDispatch::Invoke by DispId, so only the DispIds must match here and declaration order does
    /// not matter.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Runtime.InteropServices.TypeLibTypeFlags)(4096)))]
    [System.Runtime.InteropServices.GuidAttribute("8F0B32C4-F6F0-11D9-9D7E-0030843F15E6")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICut2DXEvents {
        
        /// <summary>
        /// DispIds 1 and 2 bind the native events. Changing them means a handler is never called.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        void OnFinish();
        
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        void OnIteration();
    }
}
