/*
 * Declares the managed view of a COM component that works with rectangles: pieces go in as integer
 * length, width and flags, and cuts, placed pieces, waste and forbidden regions come back as
 * integer corner coordinates. Every member is a void call into the registered component, so
 * results return only through out parameters and the work itself runs in the component, not in
 * .NET. The parameterless start methods act on state the object already holds. Many ManualArrange
 * edits have an IsValid twin with matching inputs, and the coclass interface below joins these
 * methods with the event interface.
 */
namespace NorreTra {
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The interface is dual and dispatchable: it can be called through its vtable or late-bound
    /// through IDispatch. With no InterfaceType attribute, the runtime treats it as dual.
    /// Early-bound calls then go by declaration order, not by DispId.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute((System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable))]
    [System.Runtime.InteropServices.GuidAttribute("8F0B32C2-F6F0-11D9-9D7E-0030843F15E6")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface ICut2DX {
        /// <summary>
        /// It takes no arguments, so it can only act on what the COM object already holds. A
        /// failing HRESULT reaches the caller as a COMException, because no member here sets
        /// PreserveSig.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        void Start();
        
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        void Stop();
        
        /// <summary>
        /// All six values cross as plain 32-bit ints. CanRotate is an int, not a bool, so interop
        /// does no boolean conversion and the caller passes the integer the component expects.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        void SetPiece([System.Runtime.InteropServices.In()] int Index, [System.Runtime.InteropServices.In()] int Length, [System.Runtime.InteropServices.In()] int Width, [System.Runtime.InteropServices.In()] int CanRotate, [System.Runtime.InteropServices.In()] int ExternalID, [System.Runtime.InteropServices.In()] int Priority);
        
        /// <summary>
        /// It has the same five fields as SetPiece, but as out parameters. C# makes the caller
        /// supply variables, and they hold whatever the component writes for that Index.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        void GetPiece([System.Runtime.InteropServices.In()] int Index, out int Length, out int Width, out int CanRotate, out int ExternalID, out int Priority);

        [System.Runtime.InteropServices.DispIdAttribute(14)]
        void PieceUtilised([System.Runtime.InteropServices.In()] int Index, out int Used);
        
        /// <summary>
        /// The cut is read as two corner points plus a thickness. ManualArrangeSetCut has the same
        /// shape of arguments as inputs, so values read here can be passed back there.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        void GetCut([System.Runtime.InteropServices.In()] int Index, out int TopX, out int TopY, out int BottomX, out int BottomY, out int CutThickness);
        
        /// <summary>
        /// It returns the same kind of corner rectangle as GetCut, plus a Rotated int and two ints
        /// named like SetPiece's Index and ExternalID.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        void GetUtilizedPiece([System.Runtime.InteropServices.In()] int Index, out int TopX, out int TopY, out int BottomX, out int BottomY, out int Rotated, out int InputIndex, out int ExternalID);
        
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        void GetWasteRectangle([System.Runtime.InteropServices.In()] int Index, out int TopX, out int TopY, out int BottomX, out int BottomY);
        
        /// <summary>
        /// DispId 8 follows 18 here. The vtable slot comes from position in this list, so sorting
        /// members by DispId would send early-bound calls to the wrong methods.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        void RegisterCut2DX();
        
        /// <summary>
        /// This is another parameterless start. Like Start, its input is only the object's own
        /// state.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        void Start2();
        
        [System.Runtime.InteropServices.DispIdAttribute(27)]
        void StartNested();
        
        /// <summary>
        /// Both strings are marshaled as BSTRs that the marshaler allocates for the call and frees
        /// afterwards. A null string crosses as a null BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(32)]
        void RegisterCut2DX2([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string UserName, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string SerialNumber);
        
        [System.Runtime.InteropServices.DispIdAttribute(34)]
        void PieceUtilizedBySheet([System.Runtime.InteropServices.In()] int PieceInputIndex, out int SheetIndex);
        
        /// <summary>
        /// The index within the sheet comes before the sheet index. Both are ints, so swapping them
        /// still compiles and only changes which piece is returned.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(35)]
        void GetUtilizedPieceBySheet([System.Runtime.InteropServices.In()] int PieceIndexWithinSheet, [System.Runtime.InteropServices.In()] int SheetIndex, out int TopX, out int TopY, out int BottomX, out int BottomY, out int Rotated, out int PieceInputIndex, out int ExternalID);
        
        /// <summary>
        /// The six inputs mirror GetCut's outputs, with Index naming which cut is written.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(41)]
        void ManualArrangeSetCut([System.Runtime.InteropServices.In()] int Index, [System.Runtime.InteropServices.In()] int TopX, [System.Runtime.InteropServices.In()] int TopY, [System.Runtime.InteropServices.In()] int BottomX, [System.Runtime.InteropServices.In()] int BottomY, [System.Runtime.InteropServices.In()] int CutThickness);
        
        [System.Runtime.InteropServices.DispIdAttribute(42)]
        void ManualArrangeSetPiecePosition([System.Runtime.InteropServices.In()] int Index, [System.Runtime.InteropServices.In()] int TopX, [System.Runtime.InteropServices.In()] int TopY, [System.Runtime.InteropServices.In()] int BottomX, [System.Runtime.InteropServices.In()] int BottomY, [System.Runtime.InteropServices.In()] int Rotated, [System.Runtime.InteropServices.In()] int ExternalID);
        
        [System.Runtime.InteropServices.DispIdAttribute(44)]
        void ManualArrangeSetWasteRectangle([System.Runtime.InteropServices.In()] int Index, [System.Runtime.InteropServices.In()] int TopX, [System.Runtime.InteropServices.In()] int TopY, [System.Runtime.InteropServices.In()] int BottomX, [System.Runtime.InteropServices.In()] int BottomY);
        
        /// <summary>
        /// It only answers through AllowCut. The rectangle and CutType match
        /// ManualArrangeGuillotineAddPiece's inputs, so a position can be checked first with the
        /// same values.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(45)]
        void ManualArrangeGuillotineIsValidPositionForAPiece([System.Runtime.InteropServices.In()] int TopX, [System.Runtime.InteropServices.In()] int TopY, [System.Runtime.InteropServices.In()] int BottomX, [System.Runtime.InteropServices.In()] int BottomY, [System.Runtime.InteropServices.In()] int CutType, out int AllowCut);
        
        /// <summary>
        /// Seven inputs are followed by six outs: the indexes of removed and inserted waste and
        /// cuts, then AllowAdd last. A caller needs all six variables even when it reads only
        /// AllowAdd.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(48)]
        void ManualArrangeGuillotineAddPiece([System.Runtime.InteropServices.In()] int TopX, [System.Runtime.InteropServices.In()] int TopY, [System.Runtime.InteropServices.In()] int BottomX, [System.Runtime.InteropServices.In()] int BottomY, [System.Runtime.InteropServices.In()] int Rotated, [System.Runtime.InteropServices.In()] int CutType, [System.Runtime.InteropServices.In()] int ExternalID, out int IndexWasteRemoved, out int IndexWasteInserted1, out int IndexWasteInserted2, out int IndexCutInserted1, out int IndexCutInserted2, out int AllowAdd);
        
        [System.Runtime.InteropServices.DispIdAttribute(49)]
        void ManualArrangeGuillotineRemovePiece([System.Runtime.InteropServices.In()] int IndexOfPiece);

        /// <summary>
        /// DispId 46 sits between 49 and 52 in declaration order. Moving it shifts every later
        /// vtable slot for early-bound callers, while late-bound calls by DispId would still work.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(46)]
        void ManualArrangeGuillotineMovePiece([System.Runtime.InteropServices.In()] int Index, [System.Runtime.InteropServices.In()] int TopX, [System.Runtime.InteropServices.In()] int TopY, [System.Runtime.InteropServices.In()] int BottomX, [System.Runtime.InteropServices.In()] int BottomY, [System.Runtime.InteropServices.In()] int Rotated, [System.Runtime.InteropServices.In()] int CutType, out int AllowMove);
        
        /// <summary>
        /// SetForbiddenRegion and GetForbiddenRegion share one index and four coordinates, with the
        /// getter returning them as outs.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(52)]
        void SetForbiddenRegion([System.Runtime.InteropServices.In()] int Index, [System.Runtime.InteropServices.In()] int TopX, [System.Runtime.InteropServices.In()] int TopY, [System.Runtime.InteropServices.In()] int BottomX, [System.Runtime.InteropServices.In()] int BottomY);
        
        [System.Runtime.InteropServices.DispIdAttribute(53)]
        void GetForbiddenRegion([System.Runtime.InteropServices.In()] int Index, out int TopX, out int TopY, out int BottomX, out int BottomY);
        
        /// <summary>
        /// The cut is placed by a single point, X and Y, not by a rectangle.
        /// ManualArrangeIsValidAddCut takes the same four inputs, so the check and the edit can use
        /// identical arguments.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(40)]
        void ManualArrangeAddCut([System.Runtime.InteropServices.In()] int X, [System.Runtime.InteropServices.In()] int Y, [System.Runtime.InteropServices.In()] int CutType, [System.Runtime.InteropServices.In()] int CutThickness, out int AllowCut, out int IndexOfAddedCut, out int IndexOfRemovedWaste, out int IndexOfAddedWaste1, out int IndexOfAddedWaste2);
        
        /// <summary>
        /// Three cut indexes go in and three new indexes come out, with AllowJoin reporting the
        /// outcome. Earlier cut indexes held by the caller may no longer refer to the same cuts
        /// afterwards.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(50)]
        void ManualArrangeGlueCuts([System.Runtime.InteropServices.In()] int IndexCut1, [System.Runtime.InteropServices.In()] int IndexCut2, [System.Runtime.InteropServices.In()] int IndexCut3, out int IndexNewCut1, out int IndexNewCut2, out int IndexNewCut3, out int AllowJoin);
        
        [System.Runtime.InteropServices.DispIdAttribute(55)]
        void ManualArrangeRemoveUselessCuts();
        
        /// <summary>
        /// The IsValid twin for this call is ManualArrangeIsValidRemoveCut, which takes the same
        /// IndexCut.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(56)]
        void ManualArrangeRemoveCut([System.Runtime.InteropServices.In()] int IndexCut, out int IndexRemovedWaste1, out int IndexRemovedWaste2, out int IndexInsertedWaste);
        
        /// <summary>
        /// JoinPerformed is the only result. ManualArrangeIsValidSwitchCut takes the same index as
        /// its check.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(62)]
        void ManualArrangeSwitchCut([System.Runtime.InteropServices.In()] int IndexCut, out int JoinPerformed);

        [System.Runtime.InteropServices.DispIdAttribute(63)]
        void ManualArrangeIsValidRemoveCut([System.Runtime.InteropServices.In()] int IndexCut, out int AllowRemove);

        [System.Runtime.InteropServices.DispIdAttribute(47)]
        void ManualArrangeIsValidSwitchCut([System.Runtime.InteropServices.In()] int IndexCut, out int Allow);
        
        /// <summary>
        /// Its signature matches ManualArrangeIsValidSwitchCutOrientation exactly, including the
        /// out name, so both can be called with the same values.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(65)]
        void ManualArrangeSwitchCutOrientation([System.Runtime.InteropServices.In()] int IndexCut1, [System.Runtime.InteropServices.In()] int X, [System.Runtime.InteropServices.In()] int Y, out int AllowSwitchOrientation);
        
        [System.Runtime.InteropServices.DispIdAttribute(66)]
        void ManualArrangeIsValidSwitchCutOrientation([System.Runtime.InteropServices.In()] int IndexCut1, [System.Runtime.InteropServices.In()] int X, [System.Runtime.InteropServices.In()] int Y, out int AllowSwitchOrientation);
        
        [System.Runtime.InteropServices.DispIdAttribute(67)]
        void ManualArrangeIsValidAddCut([System.Runtime.InteropServices.In()] int X, [System.Runtime.InteropServices.In()] int Y, [System.Runtime.InteropServices.In()] int CutType, [System.Runtime.InteropServices.In()] int CutThickness, out int AllowAddCut);
        
        [System.Runtime.InteropServices.DispIdAttribute(68)]
        void Start2Stages();
        
        /// <summary>
        /// It matches ManualArrangeGuillotineAddPiece except that it has no CutType. Its six outs
        /// come in the same order.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(71)]
        void ManualArrange2StagesAddPiece([System.Runtime.InteropServices.In()] int TopX, [System.Runtime.InteropServices.In()] int TopY, [System.Runtime.InteropServices.In()] int BottomX, [System.Runtime.InteropServices.In()] int BottomY, [System.Runtime.InteropServices.In()] int Rotated, [System.Runtime.InteropServices.In()] int ExternalID, out int IndexWasteRemoved, out int IndexWasteInserted1, out int IndexWasteInserted2, out int IndexCutInserted1, out int IndexCutInserted2, out int AllowAdd);
        
        /// <summary>
        /// DispId 54 is declared last, so it holds the final vtable slot. New members added after
        /// it keep every existing slot in place.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(54)]
        void StartGuillotine();
    }
    
    /// <summary>
    /// The CoClass interface: callers write new Cut2DX(), and the runtime creates a Cut2DXClass.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("8F0B32C2-F6F0-11D9-9D7E-0030843F15E6")]
    [System.Runtime.InteropServices.CoClassAttribute(typeof(NorreTra.Cut2DXClass))]
    public interface Cut2DX : NorreTra.ICut2DX, NorreTra.ICut2DXEvents_Event {
    }
}
