namespace NorreTra {
    using System.Runtime.InteropServices;
    
    
    [ComVisibleAttribute(false)]
    public delegate void ICut2DXEvents_OnFinishEventHandler();
    
    [ComVisibleAttribute(false)]
    public delegate void ICut2DXEvents_OnIterationEventHandler();
    
    /// <summary>
    /// The four members are plain methods because C# lets no plain method implement an
    /// interface event. ComEventInterfaceAttribute names the provider that the runtime creates
    /// with the COM object and forwards these calls to.
    /// </summary>
    [System.Runtime.InteropServices.ComEventInterfaceAttribute(typeof(NorreTra.ICut2DXEvents), typeof(NorreTra.ICut2DXEvents_EventProvider))]
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public interface ICut2DXEvents_Event {
        
        void add_OnFinish(NorreTra.ICut2DXEvents_OnFinishEventHandler handler);
        
        void remove_OnFinish(NorreTra.ICut2DXEvents_OnFinishEventHandler handler);
        
        void add_OnIteration(NorreTra.ICut2DXEvents_OnIterationEventHandler handler);
        
        void remove_OnIteration(NorreTra.ICut2DXEvents_OnIterationEventHandler handler);
    }

    /// <summary>
    /// The component raises these events through IDispatch::Invoke by DispId, so only the DispIds
    /// must match here and declaration order does not matter.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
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
