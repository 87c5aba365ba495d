/*
 * Wires a COM component's two events, OnFinish and OnIteration, to .NET delegates, and declares
 * the COM class whose calls all run inside that component. The event provider holds the object's
 * IConnectionPointContainer and looks up the ICut2DXEvents connection point lazily, on the first
 * add. Each add then creates one sink helper, advises it on that connection point and keeps it in
 * a shared list. When the component fires an event, it calls the sink, and the sink invokes its
 * delegate. A remove unadvises the first matching sink, and removing the last sink releases the
 * connection point, so the next add starts over.
 */
namespace NorreTra {
    
    
    /// <summary>
    /// ClassInterfaceType.None makes the runtime generate no class interface, so COM reaches the
    /// sink only through ICut2DXEvents, which is the interface the connection point calls. FHidden
    /// keeps the type out of type-library browsers.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class ICut2DXEvents_SinkHelper : NorreTra.ICut2DXEvents {
        /// <summary>
        /// The provider sets only one of the two delegate fields on each sink. A sink made by
        /// add_OnFinish therefore has a null OnIteration delegate, and its OnIteration call does
        /// nothing.
        /// </summary>
        public NorreTra.ICut2DXEvents_OnFinishEventHandler m_OnFinishDelegate;
        
        public NorreTra.ICut2DXEvents_OnIterationEventHandler m_OnIterationDelegate;
        
        /// <summary>
        /// Written by IConnectionPoint.Advise in the provider's add methods. The same value is
        /// later passed to Unadvise to detach exactly this sink. It stays 0 until Advise fills it.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// Called by the COM object through ICut2DXEvents. The null test drops the call when this
        /// sink belongs to OnIteration, or when the event arrives after Advise but before the
        /// provider assigns the delegate.
        /// </summary>
        public void OnFinish() {
            if ((this.m_OnFinishDelegate != null)) {
                this.m_OnFinishDelegate();
            }
        }
        
        /// <summary>
        /// Mirrors OnFinish: it fires only on sinks created by add_OnIteration, because only those
        /// have this delegate set.
        /// </summary>
        public void OnIteration() {
            if ((this.m_OnIterationDelegate != null)) {
                this.m_OnIterationDelegate();
            }
        }
        
        /// <summary>
        /// Internal, so sinks are created only inside this assembly, by the provider's add methods.
        /// The explicit assignments match the field defaults.
        /// </summary>
        internal ICut2DXEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_OnFinishDelegate = null;
            this.m_OnIterationDelegate = null;
        }
    }

    /// <summary>
    /// Implements the add/remove accessors of ICut2DXEvents_Event with one COM connection point and
    /// one list of sinks. Every accessor and Finalize lock on this instance, so the list and the
    /// connection point change together.
    /// </summary>
    internal sealed class ICut2DXEvents_EventProvider : NorreTra.ICut2DXEvents_Event, System.IDisposable {
        
        /// <summary>
        /// Set once by the constructor and kept, so Init can find the connection point again after
        /// a removal has released it.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds the live sinks in advise order. It is null before the first add and after the last
        /// removal, and remove depends on that null to return early.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means not connected. Both add methods test it to decide whether Init must run
        /// first.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        private void Init() {
            // Uses the GUID the runtime reports for the ICut2DXEvents type, so the container
            // returns the connection point for that event interface. FindConnectionPoint in
            // ComTypes has no HRESULT return, so a failure arrives as an exception and leaves both
            // fields unchanged.
            System.Guid tempGUID = typeof(NorreTra.ICut2DXEvents).GUID;
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tempGUID, out this.m_ConnectionPoint);
            // Creates a fresh list because a final removal sets the list to null together with the
            // connection point.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Each call makes its own sink and its own Advise. If the same handler is added twice, it
        /// gets two sinks and runs twice per event, and each remove takes away one of them.
        /// </summary>
        public void add_OnFinish(NorreTra.ICut2DXEvents_OnFinishEventHandler handler) {
            // This lock is shared with both removes, add_OnIteration and Finalize. It keeps
            // another thread from seeing the connection point set while the list is still null.
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                NorreTra.ICut2DXEvents_SinkHelper tempSinkHelper = new NorreTra.ICut2DXEvents_SinkHelper();
                // Advise runs before the sink is added to the list. If Advise throws, the sink
                // never enters the list, and finally still releases the lock.
                this.m_ConnectionPoint.Advise(tempSinkHelper, out tempSinkHelper.m_dwCookie);
                tempSinkHelper.m_OnFinishDelegate = handler;
                // Appending keeps advise order. Remove scans from the front, so the earliest
                // matching sink is the one removed.
                this.m_aEventSinkHelpers.Add(tempSinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Detaches at most one sink per call: the first one whose OnFinish delegate equals the
        /// handler. A handler that is not found, or a call made before any add, changes nothing.
        /// </summary>
        public void remove_OnFinish(NorreTra.ICut2DXEvents_OnFinishEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                // The list is null before any add and after the last sink is removed. In both
                // cases nothing is advised, so the method just returns.
                if ((this.m_aEventSinkHelpers != null)) {
                    int iSink = 0;
                    // The count is taken before any removal. It bounds the loop and also tells
                    // whether the matched sink was the only one left.
                    int nSinkHelpers = this.m_aEventSinkHelpers.Count;
                    for (
                    ; (iSink < nSinkHelpers); 
                    iSink = (iSink + 1)) {
                        NorreTra.ICut2DXEvents_SinkHelper tempSinkHelper = ((NorreTra.ICut2DXEvents_SinkHelper)(this.m_aEventSinkHelpers[iSink]));
                        // Delegate.Equals compares the target and the method, so a new delegate
                        // built from the same method on the same object still matches. Sinks made
                        // for OnIteration have a null OnFinish field and are skipped.
                        if (((tempSinkHelper.m_OnFinishDelegate != null) 
                                    && tempSinkHelper.m_OnFinishDelegate.Equals(handler))) {
                            // The sink leaves the list before Unadvise, and the loop breaks right
                            // after. The index shift caused by RemoveAt therefore never skips an
                            // element.
                            this.m_aEventSinkHelpers.RemoveAt(iSink);
                            this.m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                            // The count covers sinks for both events. Example: with one OnFinish
                            // sink and one OnIteration sink, nSinkHelpers is 2, so removing the
                            // OnFinish handler breaks here and keeps the connection point for the
                            // other sink. With a single sink, nSinkHelpers is 1, and the code goes
                            // on to release.
                            if ((nSinkHelpers > 1)) {
                                break;
                            }
                            // Releases the runtime wrapper of the connection point. Nulling both
                            // fields returns the provider to its constructed state, so the next
                            // add calls Init again.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Works like add_OnFinish but fills the iteration delegate. Both events share this one
        /// connection point and this one sink list.
        /// </summary>
        public void add_OnIteration(NorreTra.ICut2DXEvents_OnIterationEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                NorreTra.ICut2DXEvents_SinkHelper tempSinkHelper = new NorreTra.ICut2DXEvents_SinkHelper();
                // The same order applies as in add_OnFinish: the sink is advised first, so an
                // event that arrives before the next line is dropped by the sink's null test.
                this.m_ConnectionPoint.Advise(tempSinkHelper, out tempSinkHelper.m_dwCookie);
                tempSinkHelper.m_OnIterationDelegate = handler;
                this.m_aEventSinkHelpers.Add(tempSinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Mirrors remove_OnFinish but matches only on the OnIteration delegate. Sinks made for
        /// OnFinish are passed over.
        /// </summary>
        public void remove_OnIteration(NorreTra.ICut2DXEvents_OnIterationEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int iSink = 0;
                    // Example: three sinks in the list, two for OnIteration. Removing one of those
                    // handlers captures 3, removes the first match and breaks, leaving two sinks
                    // advised.
                    int nSinkHelpers = this.m_aEventSinkHelpers.Count;
                    for (
                    ; (iSink < nSinkHelpers); 
                    iSink = (iSink + 1)) {
                        NorreTra.ICut2DXEvents_SinkHelper tempSinkHelper = ((NorreTra.ICut2DXEvents_SinkHelper)(this.m_aEventSinkHelpers[iSink]));
                        if (((tempSinkHelper.m_OnIterationDelegate != null) 
                                    && tempSinkHelper.m_OnIterationDelegate.Equals(handler))) {
                            this.m_aEventSinkHelpers.RemoveAt(iSink);
                            this.m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                            // A count above 1 means another sink of either event is still advised,
                            // so the connection point must stay alive.
                            if ((nSinkHelpers > 1)) {
                                break;
                            }
                            // Reached only when the removed sink was the last one. Releasing here
                            // and nulling both fields lets a later add reconnect through Init.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Only stores the container; no COM call happens until the first add. The cast queries the
        /// object for IConnectionPointContainer and throws InvalidCastException if the object does
        /// not expose it.
        /// </summary>
        public ICut2DXEvents_EventProvider(object ObjectWithEvent) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(ObjectWithEvent));
        }
        
        /// <summary>
        /// Unadvises every sink still in the list and releases the connection point; no exception
        /// escapes it.
        /// </summary>
        public void Finalize() {
            // Takes the same lock as the accessors, so teardown cannot interleave with an add or a
            // remove.
            System.Threading.Monitor.Enter(this);
            try {
                // The connection point is null when no handler was ever added, or after the last
                // one was removed. Then there is nothing to unadvise or release.
                if ((this.m_ConnectionPoint != null)) {
                    int iSink = 0;
                    int nSinkHelpers = this.m_aEventSinkHelpers.Count;
                    for (
                    ; (iSink < nSinkHelpers); 
                    iSink = (iSink + 1)) {
                        NorreTra.ICut2DXEvents_SinkHelper tempSinkHelper = ((NorreTra.ICut2DXEvents_SinkHelper)(this.m_aEventSinkHelpers[iSink]));
                        // Sinks of both events are unadvised alike, each with the cookie Advise
                        // wrote in its add method.
                        this.m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                    }
                    // The connection point is released once, after every cookie has been unadvised
                    // through it.
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                }
            }
            catch (System.Exception ) {
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Runs the same teardown as Finalize, then calls SuppressFinalize so the garbage collector
        /// does not queue this object for finalization.
        /// </summary>
        public void Dispose() {
            this.Finalize();
            System.GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// ComImport together with the Guid makes this a runtime-callable class: creating it with new
    /// asks COM to create the object with that class id. Each call to one of its members goes to
    /// that COM object. ComSourceInterfaces names ICut2DXEvents as the interface the object fires
    /// events on; the name list uses the attribute's format, separated by nulls and ending in a
    /// double null.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("NorreTra.ICut2DXEvents\0\0")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.GuidAttribute("8F0B32C6-F6F0-11D9-9D7E-0030843F15E6")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    public class Cut2DXClass : NorreTra.ICut2DX, NorreTra.Cut2DX, NorreTra.ICut2DXEvents_Event {
        
        // Methods
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        public virtual extern void Start();
        
        /// <summary>
        /// InternalCall with extern means none of these members has a managed body: the runtime
        /// forwards each call to the COM object. None uses PreserveSig, so a failing HRESULT from
        /// the object comes back as an exception, not as a return value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        public virtual extern void Stop();
        
        /// <summary>
        /// All six inputs are plain ints passed by value. Their meaning, including the int flag
        /// CanRotate, is decided by the COM object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        public virtual extern void SetPiece(
                    [System.Runtime.InteropServices.InAttribute()] int Index, 
                    [System.Runtime.InteropServices.InAttribute()] int Length, 
                    [System.Runtime.InteropServices.InAttribute()] int Width, 
                    [System.Runtime.InteropServices.InAttribute()] int CanRotate, 
                    [System.Runtime.InteropServices.InAttribute()] int ExternalID, 
                    [System.Runtime.InteropServices.InAttribute()] int Priority);
        
        /// <summary>
        /// Its out parameters mirror SetPiece's inputs in the same order, keyed by the same Index.
        /// The COM object writes them before the call returns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        public virtual extern void GetPiece(
                    [System.Runtime.InteropServices.InAttribute()] int Index, 
                    out int Length, 
                    out int Width, 
                    out int CanRotate, 
                    out int ExternalID, 
                    out int Priority);
        
        /// <summary>
        /// Reports in Used what the COM object holds for the piece at Index. Callers get a result
        /// only through this out value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        public virtual extern void PieceUtilised(
                    [System.Runtime.InteropServices.InAttribute()] int Index, 
                    out int Used);
        
        /// <summary>
        /// Returns one cut as two corner points plus a thickness. ManualArrangeSetCut below takes
        /// the same six values as inputs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        public virtual extern void GetCut(
                    [System.Runtime.InteropServices.InAttribute()] int Index, 
                    out int TopX, 
                    out int TopY, 
                    out int BottomX, 
                    out int BottomY, 
                    out int CutThickness);
        
        /// <summary>
        /// Returns a placed piece as two corners, a Rotated flag and two identifiers.
        /// ManualArrangeSetPiecePosition takes the same shape of input, without InputIndex.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        public virtual extern void GetUtilizedPiece(
                    [System.Runtime.InteropServices.InAttribute()] int Index, 
                    out int TopX, 
                    out int TopY, 
                    out int BottomX, 
                    out int BottomY, 
                    out int Rotated, 
                    out int InputIndex, 
                    out int ExternalID);
        
        /// <summary>
        /// Returns a rectangle as two corners. ManualArrangeSetWasteRectangle takes the same four
        /// coordinates for a given Index.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        public virtual extern void GetWasteRectangle(
                    [System.Runtime.InteropServices.InAttribute()] int Index, 
                    out int TopX, 
                    out int TopY, 
                    out int BottomX, 
                    out int BottomY);
        
        /// <summary>
        /// Takes no arguments, unlike RegisterCut2DX2 below, which passes two strings.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        public virtual extern void RegisterCut2DX();
        
        /// <summary>
        /// Start2, StartNested, Start2Stages and StartGuillotine take no arguments and return
        /// nothing. Any result has to be read back through the getter methods.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        public virtual extern void Start2();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(27)]
        public virtual extern void StartNested();
        
        /// <summary>
        /// Both strings are marshalled as BSTRs. The marshaler allocates them for the call and
        /// frees them afterwards, and a null string arrives as a null BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(32)]
        public virtual extern void RegisterCut2DX2(
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string UserName, 
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string SerialNumber);
        
        /// <summary>
        /// Maps an input piece index to a sheet index. The SheetIndex it returns is the kind of
        /// value GetUtilizedPieceBySheet takes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(34)]
        public virtual extern void PieceUtilizedBySheet(
                    [System.Runtime.InteropServices.InAttribute()] int PieceInputIndex, 
                    out int SheetIndex);
        
        /// <summary>
        /// Addresses a piece by its position within one sheet, not by a global index. It returns
        /// PieceInputIndex, the same name PieceUtilizedBySheet takes as input.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(35)]
        public virtual extern void GetUtilizedPieceBySheet(
                    [System.Runtime.InteropServices.InAttribute()] int PieceIndexWithinSheet, 
                    [System.Runtime.InteropServices.InAttribute()] int SheetIndex, 
                    out int TopX, 
                    out int TopY, 
                    out int BottomX, 
                    out int BottomY, 
                    out int Rotated, 
                    out int PieceInputIndex, 
                    out int ExternalID);
        
        /// <summary>
        /// Takes the same six values that GetCut returns, as inputs for the cut at Index.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(41)]
        public virtual extern void ManualArrangeSetCut(
                    [System.Runtime.InteropServices.InAttribute()] int Index, 
                    [System.Runtime.InteropServices.InAttribute()] int TopX, 
                    [System.Runtime.InteropServices.InAttribute()] int TopY, 
                    [System.Runtime.InteropServices.InAttribute()] int BottomX, 
                    [System.Runtime.InteropServices.InAttribute()] int BottomY, 
                    [System.Runtime.InteropServices.InAttribute()] int CutThickness);
        
        /// <summary>
        /// Takes the same seven values as GetUtilizedPiece returns, except InputIndex.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(42)]
        public virtual extern void ManualArrangeSetPiecePosition(
                    [System.Runtime.InteropServices.InAttribute()] int Index, 
                    [System.Runtime.InteropServices.InAttribute()] int TopX, 
                    [System.Runtime.InteropServices.InAttribute()] int TopY, 
                    [System.Runtime.InteropServices.InAttribute()] int BottomX, 
                    [System.Runtime.InteropServices.InAttribute()] int BottomY, 
                    [System.Runtime.InteropServices.InAttribute()] int Rotated, 
                    [System.Runtime.InteropServices.InAttribute()] int ExternalID);
        
        /// <summary>
        /// Input counterpart of GetWasteRectangle: the same four coordinates for the rectangle at
        /// Index.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(44)]
        public virtual extern void ManualArrangeSetWasteRectangle(
                    [System.Runtime.InteropServices.InAttribute()] int Index, 
                    [System.Runtime.InteropServices.InAttribute()] int TopX, 
                    [System.Runtime.InteropServices.InAttribute()] int TopY, 
                    [System.Runtime.InteropServices.InAttribute()] int BottomX, 
                    [System.Runtime.InteropServices.InAttribute()] int BottomY);
        
        /// <summary>
        /// A check-only call: it takes a rectangle and a cut type and returns its answer in
        /// AllowCut. It has no index outputs, unlike ManualArrangeGuillotineAddPiece, which takes
        /// the same rectangle and cut type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(45)]
        public virtual extern void ManualArrangeGuillotineIsValidPositionForAPiece(
                    [System.Runtime.InteropServices.InAttribute()] int TopX, 
                    [System.Runtime.InteropServices.InAttribute()] int TopY, 
                    [System.Runtime.InteropServices.InAttribute()] int BottomX, 
                    [System.Runtime.InteropServices.InAttribute()] int BottomY, 
                    [System.Runtime.InteropServices.InAttribute()] int CutType, 
                    out int AllowCut);
        
        /// <summary>
        /// Besides AllowAdd, it returns the indices of one removed waste, two inserted wastes and
        /// two inserted cuts. All of them are written by the COM object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(48)]
        public virtual extern void ManualArrangeGuillotineAddPiece(
                    [System.Runtime.InteropServices.InAttribute()] int TopX, 
                    [System.Runtime.InteropServices.InAttribute()] int TopY, 
                    [System.Runtime.InteropServices.InAttribute()] int BottomX, 
                    [System.Runtime.InteropServices.InAttribute()] int BottomY, 
                    [System.Runtime.InteropServices.InAttribute()] int Rotated, 
                    [System.Runtime.InteropServices.InAttribute()] int CutType, 
                    [System.Runtime.InteropServices.InAttribute()] int ExternalID, 
                    out int IndexWasteRemoved, 
                    out int IndexWasteInserted1, 
                    out int IndexWasteInserted2, 
                    out int IndexCutInserted1, 
                    out int IndexCutInserted2, 
                    out int AllowAdd);
        
        /// <summary>
        /// Has no out result, so success shows only as the absence of an exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(49)]
        public virtual extern void ManualArrangeGuillotineRemovePiece(
                    [System.Runtime.InteropServices.InAttribute()] int IndexOfPiece);
        
        /// <summary>
        /// Takes a new rectangle, a Rotated flag and a cut type for the piece at Index, and reports
        /// in AllowMove whether the move was allowed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(46)]
        public virtual extern void ManualArrangeGuillotineMovePiece(
                    [System.Runtime.InteropServices.InAttribute()] int Index, 
                    [System.Runtime.InteropServices.InAttribute()] int TopX, 
                    [System.Runtime.InteropServices.InAttribute()] int TopY, 
                    [System.Runtime.InteropServices.InAttribute()] int BottomX, 
                    [System.Runtime.InteropServices.InAttribute()] int BottomY, 
                    [System.Runtime.InteropServices.InAttribute()] int Rotated, 
                    [System.Runtime.InteropServices.InAttribute()] int CutType, 
                    out int AllowMove);
        
        /// <summary>
        /// GetForbiddenRegion below returns the same four coordinates for the same Index.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(52)]
        public virtual extern void SetForbiddenRegion(
                    [System.Runtime.InteropServices.InAttribute()] int Index, 
                    [System.Runtime.InteropServices.InAttribute()] int TopX, 
                    [System.Runtime.InteropServices.InAttribute()] int TopY, 
                    [System.Runtime.InteropServices.InAttribute()] int BottomX, 
                    [System.Runtime.InteropServices.InAttribute()] int BottomY);
        
        /// <summary>
        /// Mirrors SetForbiddenRegion's inputs as out values.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(53)]
        public virtual extern void GetForbiddenRegion(
                    [System.Runtime.InteropServices.InAttribute()] int Index, 
                    out int TopX, 
                    out int TopY, 
                    out int BottomX, 
                    out int BottomY);
        
        /// <summary>
        /// Takes a single point plus a cut type and a thickness, not a rectangle. It returns
        /// AllowCut and the indices of the added cut, the removed waste and the two added wastes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(40)]
        public virtual extern void ManualArrangeAddCut(
                    [System.Runtime.InteropServices.InAttribute()] int X, 
                    [System.Runtime.InteropServices.InAttribute()] int Y, 
                    [System.Runtime.InteropServices.InAttribute()] int CutType, 
                    [System.Runtime.InteropServices.InAttribute()] int CutThickness, 
                    out int AllowCut, 
                    out int IndexOfAddedCut, 
                    out int IndexOfRemovedWaste, 
                    out int IndexOfAddedWaste1, 
                    out int IndexOfAddedWaste2);
        
        /// <summary>
        /// Takes three cut indices and returns three new cut indices, with AllowJoin reporting
        /// whether the join was allowed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(50)]
        public virtual extern void ManualArrangeGlueCuts(
                    [System.Runtime.InteropServices.InAttribute()] int IndexCut1, 
                    [System.Runtime.InteropServices.InAttribute()] int IndexCut2, 
                    [System.Runtime.InteropServices.InAttribute()] int IndexCut3, 
                    out int IndexNewCut1, 
                    out int IndexNewCut2, 
                    out int IndexNewCut3, 
                    out int AllowJoin);
        
        /// <summary>
        /// Takes no arguments and returns nothing. Its effect can be seen only through later getter
        /// calls.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(55)]
        public virtual extern void ManualArrangeRemoveUselessCuts();
        
        /// <summary>
        /// Returns two removed waste indices and one inserted waste index.
        /// ManualArrangeIsValidRemoveCut is its check-only pair for the same IndexCut.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(56)]
        public virtual extern void ManualArrangeRemoveCut(
                    [System.Runtime.InteropServices.InAttribute()] int IndexCut, 
                    out int IndexRemovedWaste1, 
                    out int IndexRemovedWaste2, 
                    out int IndexInsertedWaste);
        
        /// <summary>
        /// Returns JoinPerformed; ManualArrangeIsValidSwitchCut is the matching check. The dispatch
        /// ids are not in declaration order (47 comes after 62 and 63), so each id belongs to its
        /// member, not to its position in the class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(62)]
        public virtual extern void ManualArrangeSwitchCut(
                    [System.Runtime.InteropServices.InAttribute()] int IndexCut, 
                    out int JoinPerformed);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(63)]
        public virtual extern void ManualArrangeIsValidRemoveCut(
                    [System.Runtime.InteropServices.InAttribute()] int IndexCut, 
                    out int AllowRemove);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(47)]
        public virtual extern void ManualArrangeIsValidSwitchCut(
                    [System.Runtime.InteropServices.InAttribute()] int IndexCut, 
                    out int Allow);
        
        /// <summary>
        /// Takes the same arguments as ManualArrangeIsValidSwitchCutOrientation and uses the same
        /// out name for its answer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(65)]
        public virtual extern void ManualArrangeSwitchCutOrientation(
                    [System.Runtime.InteropServices.InAttribute()] int IndexCut1, 
                    [System.Runtime.InteropServices.InAttribute()] int X, 
                    [System.Runtime.InteropServices.InAttribute()] int Y, 
                    out int AllowSwitchOrientation);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(66)]
        public virtual extern void ManualArrangeIsValidSwitchCutOrientation(
                    [System.Runtime.InteropServices.InAttribute()] int IndexCut1, 
                    [System.Runtime.InteropServices.InAttribute()] int X, 
                    [System.Runtime.InteropServices.InAttribute()] int Y, 
                    out int AllowSwitchOrientation);
        
        /// <summary>
        /// Check-only counterpart of ManualArrangeAddCut: it takes the same position, type and
        /// thickness, reports in AllowAddCut whether the cut may be added, and changes nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(67)]
        public virtual extern void ManualArrangeIsValidAddCut(
                    [System.Runtime.InteropServices.InAttribute()] int X, 
                    [System.Runtime.InteropServices.InAttribute()] int Y, 
                    [System.Runtime.InteropServices.InAttribute()] int CutType, 
                    [System.Runtime.InteropServices.InAttribute()] int CutThickness, 
                    out int AllowAddCut);
        
        /// <summary>
        /// Starts the two-stage mode. ManualArrange2StagesAddPiece is its manual counterpart.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(68)]
        public virtual extern void Start2Stages();
        
        /// <summary>
        /// Has the same outputs as ManualArrangeGuillotineAddPiece but no CutType input.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(71)]
        public virtual extern void ManualArrange2StagesAddPiece(
                    [System.Runtime.InteropServices.InAttribute()] int TopX, 
                    [System.Runtime.InteropServices.InAttribute()] int TopY, 
                    [System.Runtime.InteropServices.InAttribute()] int BottomX, 
                    [System.Runtime.InteropServices.InAttribute()] int BottomY, 
                    [System.Runtime.InteropServices.InAttribute()] int Rotated, 
                    [System.Runtime.InteropServices.InAttribute()] int ExternalID, 
                    out int IndexWasteRemoved, 
                    out int IndexWasteInserted1, 
                    out int IndexWasteInserted2, 
                    out int IndexCutInserted1, 
                    out int IndexCutInserted2, 
                    out int AllowAdd);
        
        /// <summary>
        /// Its dispatch id is 54, not next to the other Start methods.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(54)]
        public virtual extern void StartGuillotine();
        
        /// <summary>
        /// The event accessors have no managed body either. Adding a handler hands it to the
        /// runtime for this COM object rather than to code in this class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void add_OnFinish(NorreTra.ICut2DXEvents_OnFinishEventHandler handler);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void remove_OnFinish(NorreTra.ICut2DXEvents_OnFinishEventHandler handler);
        
        /// <summary>
        /// OnIteration handlers are added and removed independently of OnFinish handlers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void add_OnIteration(NorreTra.ICut2DXEvents_OnIterationEventHandler handler);
        
        /// <summary>
        /// A handler should be removed with the same delegate target and method it was added with,
        /// so that it compares equal.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void remove_OnIteration(NorreTra.ICut2DXEvents_OnIterationEventHandler handler);
    }
}
