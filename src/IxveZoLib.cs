/*
 * Declares the managed view of a registered COM control and its callback surface. A caller writes
 * new MelnoliaWavX(), and the CoClass link turns that into a MelnoliaWavXClass, which the runtime
 * backs with a COM object created from that class's GUID. Outgoing calls travel through the dual
 * IMelnoliaWavX interface, either by vtable slot or by DispId. Callbacks come back as IDispatch
 * calls on IMelnoliaWavXEvents, which reach .NET handlers through IMelnoliaWavXEvents_Event and
 * the matching delegates. No state is kept and no call order is enforced on the managed side.
 * Strings cross the boundary as BSTRs and bools as VARIANT_BOOLs.
 */
namespace IxveZo {
    /// <summary>
    /// The coclass interface a caller holds. CoClass makes `new MelnoliaWavX()` create
    /// MelnoliaWavXClass, that is, the registered control.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("15F10762-EEF6-43F2-8367-146C001E9944")]
    [System.Runtime.InteropServices.CoClass(typeof(MelnoliaWavXClass))]
    public interface MelnoliaWavX : IMelnoliaWavX, IMelnoliaWavXEvents_Event {
    }
    
    /// <summary>
    /// Because of ComImport, this GUID is the CLSID that object creation asks COM for.
    /// ComSourceInterfaces takes a list of source interface names separated by a null character and
    /// ended by a second null, so the trailing pair is required. ClassInterfaceType.None means no
    /// class interface is made, so callers reach members only through the implemented interfaces.
    /// FCanCreate and FControl mark the class in the type library as creatable and as a control.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("7DD3E192-0D09-4253-9F67-C5D131623345")]
    [System.Runtime.InteropServices.ComSourceInterfaces("IxveZo.IMelnoliaWavXEvents\0\0")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate | System.Runtime.InteropServices.TypeLibTypeFlags.FControl)]
    public class MelnoliaWavXClass : IMelnoliaWavX, MelnoliaWavX, IMelnoliaWavXEvents_Event {
        /// <summary>
        /// Every extern here forwards to the COM object through the interfaces it implements. The
        /// DispId on each member must equal the one on the matching IMelnoliaWavX member, or
        /// late-bound callers reach a different method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1)]
        public virtual extern void ClearFileList();
        
        /// <summary>
        /// fn goes out as a BSTR, and a null string becomes a null BSTR. The bool result arrives as
        /// a VARIANT_BOOL: -1 comes back as true and 0 as false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2)]
        public virtual extern bool AddFileToList([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string fn);
        
        /// <summary>
        /// Unlike FixWav and FormatWav, this takes no source file name, only ToFn and the dispmsg
        /// flag. The marshaler copies the returned BSTR into a managed string and frees the native
        /// copy. A failing HRESULT is raised as a COMException rather than returned.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string UnionWav([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ToFn, [System.Runtime.InteropServices.In] bool dispmsg);
        
        /// <summary>
        /// fn and ToFn are both strings, so swapping them at a call site still compiles and reaches
        /// the control with the names reversed. dispmsg travels as a VARIANT_BOOL, so true goes out
        /// as -1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string FixWav([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string fn, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ToFn, [System.Runtime.InteropServices.In] bool dispmsg);
        
        /// <summary>
        /// The int arrives through the hidden retval slot of the COM signature. Since there is no
        /// PreserveSig, an error HRESULT throws before any count is returned.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(5)]
        public virtual extern int GetWavFileCount();
        
        /// <summary>
        /// The result is a plain 32-bit int passed through the retval slot. Its meaning and range
        /// come from the COM object, not from this declaration.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(6)]
        public virtual extern int GetCurrentFile();
        
        /// <summary>
        /// The BSTR result is copied into a managed string. A null BSTR comes back as null, not as
        /// an empty string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(7)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetCopyRight();
        
        /// <summary>
        /// This takes no arguments and returns a BSTR, which is converted the same way as the other
        /// string results.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(8)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string WavUnionOk();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(9)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string WavFixOk();
        
        /// <summary>
        /// This is read through the retval slot like GetWavFileCount. Nothing on the managed side
        /// ties it to a particular FixWav call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(10)]
        public virtual extern int GetFixPosition();
        
        /// <summary>
        /// The last three arguments are three 32-bit ints passed by position. For example,
        /// FormatWav(src, dst, false, 2, 44100, 16) sends Channels=2, SampleRate=44100 and
        /// BitsPerSample=16. Swapping 44100 and 16 still compiles, so the order must be kept by
        /// hand.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(11)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string FormatWav([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string fn, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ToFn, [System.Runtime.InteropServices.In] bool dispmsg, [System.Runtime.InteropServices.In] int Channels, [System.Runtime.InteropServices.In] int SampleRate, [System.Runtime.InteropServices.In] int BitsPerSample);
        
        /// <summary>
        /// This has the same string-return shape as WavUnionOk and WavFixOk and takes no arguments.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(12)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string WavFormatOk();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(13)]
        public virtual extern int GetFormatPosition();
        
        /// <summary>
        /// -512 is the standard DISPID_FONT, so late-bound hosts see this as the stock Font
        /// property. All three Font accessors below share it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(-512)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [return: System.Runtime.InteropServices.ComAliasName("stdole.IFontDisp")]
        public virtual extern stdole.IFontDisp get_Font();
        
        /// <summary>
        /// This takes the font by value, while set_Font takes it by ref. Over IDispatch the two are
        /// told apart by invoke kind (property put or put-by-reference), not by DispId. Over the
        /// vtable each one has its own slot.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(-512)]
        public virtual extern void let_Font([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.ComAliasName("stdole.IFontDisp")] stdole.IFontDisp Value);
        
        /// <summary>
        /// The ref parameter lets the COM side replace the caller's variable with a different
        /// IFontDisp after the call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(-512)]
        public virtual extern void set_Font([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.ComAliasName("stdole.IFontDisp")] ref stdole.IFontDisp Value);
        
        /// <summary>
        /// The DispIds jump from 13 to 35 and then skip values among 35–46. These numbers must stay
        /// as they are, because late-bound callers look members up by these exact IDs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(35)]
        public virtual extern int DrawTextBiDiModeFlagsReadingOnly();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(36)]
        public virtual extern void InitiateAction();
        
        /// <summary>
        /// The VARIANT_BOOL result is turned into bool: 0 becomes false and -1 becomes true.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(37)]
        public virtual extern bool IsRightToLeft();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(40)]
        public virtual extern bool UseRightToLeftReading();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(41)]
        public virtual extern bool UseRightToLeftScrollBar();
        
        /// <summary>
        /// IsSubComponent is sent as a VARIANT_BOOL, so false goes out as 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(46)]
        public virtual extern void SetSubComponent([System.Runtime.InteropServices.In] bool IsSubComponent);
        
        /// <summary>
        /// These extern events implement IMelnoliaWavXEvents_Event. Adding or removing a handler
        /// goes to the event provider that interface names, not to a field in this class.
        /// </summary>
        public virtual extern event IMelnoliaWavXEvents_OnUnionEventHandler OnUnion;
        
        public virtual extern event IMelnoliaWavXEvents_OnFixEventHandler OnFix;
        
        public virtual extern event IMelnoliaWavXEvents_OnFormatEventHandler OnFormat;
        
        public virtual extern event IMelnoliaWavXEvents_OnEndUnionEventHandler OnEndUnion;
        
        public virtual extern event IMelnoliaWavXEvents_OnEndFixEventHandler OnEndFix;
        
        public virtual extern event IMelnoliaWavXEvents_OnEndFormatEventHandler OnEndFormat;
        
        /// <summary>
        /// The handler for this event gets its arguments by ref, so whatever it writes travels back
        /// to the control once the handler returns.
        /// </summary>
        public virtual extern event IMelnoliaWavXEvents_OnCanResizeEventHandler OnCanResize;
        
        public virtual extern event IMelnoliaWavXEvents_OnClickEventHandler OnClick;
        
        public virtual extern event IMelnoliaWavXEvents_OnConstrainedResizeEventHandler OnConstrainedResize;
        
        public virtual extern event IMelnoliaWavXEvents_OnDblClickEventHandler OnDblClick;
        
        /// <summary>
        /// This is the last event. The eleven events here must match IMelnoliaWavXEvents_Event by
        /// name and delegate type.
        /// </summary>
        public virtual extern event IMelnoliaWavXEvents_OnResizeEventHandler OnResize;
    }
    
    /// <summary>
    /// This shares its IID with the MelnoliaWavX coclass interface, so asking for either returns
    /// the same default interface. Without an InterfaceType attribute it is dual, so vtable slots
    /// follow declaration order. Inserting, removing or reordering members shifts every later slot
    /// and calls the wrong native method. The order of members in MelnoliaWavXClass does not affect
    /// this.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("15F10762-EEF6-43F2-8367-146C001E9944")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IMelnoliaWavX {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1)]
        void ClearFileList();
        
        /// <summary>
        /// This signature, including BStr marshaling and bool return, must match the class member
        /// exactly, or the class no longer implements this interface member.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2)]
        bool AddFileToList([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string fn);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string UnionWav([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ToFn, [System.Runtime.InteropServices.In] bool dispmsg);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string FixWav([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string fn, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ToFn, [System.Runtime.InteropServices.In] bool dispmsg);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(5)]
        int GetWavFileCount();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(6)]
        int GetCurrentFile();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(7)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetCopyRight();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(8)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string WavUnionOk();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(9)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string WavFixOk();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(10)]
        int GetFixPosition();
        
        /// <summary>
        /// The parameter list must keep its six slots in this order. A vtable caller pushes them by
        /// position, so a renamed parameter is harmless but a moved one is not.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(11)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string FormatWav([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string fn, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ToFn, [System.Runtime.InteropServices.In] bool dispmsg, [System.Runtime.InteropServices.In] int Channels, [System.Runtime.InteropServices.In] int SampleRate, [System.Runtime.InteropServices.In] int BitsPerSample);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(12)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string WavFormatOk();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(13)]
        int GetFormatPosition();
        
        /// <summary>
        /// SpecialName marks the three Font methods as property accessors. There is no C# property
        /// declaration, so C# callers invoke get_Font and the setters as ordinary methods.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(-512)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [return: System.Runtime.InteropServices.ComAliasName("stdole.IFontDisp")]
        stdole.IFontDisp get_Font();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(-512)]
        void let_Font([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.ComAliasName("stdole.IFontDisp")] stdole.IFontDisp Value);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(-512)]
        void set_Font([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.ComAliasName("stdole.IFontDisp")] ref stdole.IFontDisp Value);
        
        /// <summary>
        /// The int result is passed through retval like the other getters. What its bits mean is
        /// not described by this declaration.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(35)]
        int DrawTextBiDiModeFlagsReadingOnly();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(36)]
        void InitiateAction();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(37)]
        bool IsRightToLeft();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(40)]
        bool UseRightToLeftReading();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(41)]
        bool UseRightToLeftScrollBar();
        
        /// <summary>
        /// This ends the vtable. New members can only be added after it without moving existing
        /// slots.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(46)]
        void SetSubComponent([System.Runtime.InteropServices.In] bool IsSubComponent);
    }
    
    /// <summary>
    /// This interface is IDispatch-only, so the control fires each event through Invoke with its
    /// DispId. Member order does not matter here, but each DispId must stay fixed.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("FF80AB93-0055-4F93-833C-BC2E10CCD0F0")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IMelnoliaWavXEvents {
        /// <summary>
        /// With PreserveSig and a void return, the sink method has no HRESULT mapping. A managed
        /// handler that throws is not turned into an error code by this declaration.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1)]
        void OnUnion();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2)]
        void OnFix();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3)]
        void OnFormat();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(4)]
        void OnEndUnion();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(5)]
        void OnEndFix();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(6)]
        void OnEndFormat();
        
        /// <summary>
        /// All three arguments are in/out. For example, if the control passes NewWidth=300 and the
        /// handler sets it to 200, the control reads 200 back. Resize is a VARIANT_BOOL, so writing
        /// false sends 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(7)]
        void OnCanResize([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int NewWidth, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int NewHeight, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref bool Resize);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(8)]
        void OnClick();
        
        /// <summary>
        /// The four bounds go both ways. A handler can narrow them, for instance by setting
        /// MaxWidth from 800 to 640, and the new values return to the control.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(9)]
        void OnConstrainedResize([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int MinWidth, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int MinHeight, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int MaxWidth, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int MaxHeight);
        
        /// <summary>
        /// The DispIds jump from 9 to 13 and then to 22. These values come from the firing side and
        /// cannot be renumbered to close the gaps.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(13)]
        void OnDblClick();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(22)]
        void OnResize();
    }
    
    /// <summary>
    /// The managed view of the control's events. A subscription finds its provider through
    /// ComEventInterface, and the provider joins each handler to the connection point.
    /// </summary>
    [System.Runtime.InteropServices.ComEventInterface(typeof(IMelnoliaWavXEvents), typeof(IMelnoliaWavXEvents_EventProvider))]
    [System.Runtime.InteropServices.ComVisible(false)]
    public interface IMelnoliaWavXEvents_Event {
        /// <summary>
        /// Each event here pairs a name with its delegate type. The event provider uses that
        /// pairing to connect handlers to the matching IMelnoliaWavXEvents method.
        /// </summary>
        event IMelnoliaWavXEvents_OnUnionEventHandler OnUnion;
        
        event IMelnoliaWavXEvents_OnFixEventHandler OnFix;
        
        event IMelnoliaWavXEvents_OnFormatEventHandler OnFormat;
        
        event IMelnoliaWavXEvents_OnEndUnionEventHandler OnEndUnion;
        
        event IMelnoliaWavXEvents_OnEndFixEventHandler OnEndFix;
        
        event IMelnoliaWavXEvents_OnEndFormatEventHandler OnEndFormat;
        
        /// <summary>
        /// Its delegate has the same three ref parameters as the sink method, so changes made in a
        /// handler can flow back.
        /// </summary>
        event IMelnoliaWavXEvents_OnCanResizeEventHandler OnCanResize;
        
        event IMelnoliaWavXEvents_OnClickEventHandler OnClick;
        
        event IMelnoliaWavXEvents_OnConstrainedResizeEventHandler OnConstrainedResize;
        
        event IMelnoliaWavXEvents_OnDblClickEventHandler OnDblClick;
        
        event IMelnoliaWavXEvents_OnResizeEventHandler OnResize;
    }
    
    /// <summary>
    /// These delegates exist only for managed event subscribers and are hidden from COM. Each
    /// signature, including ref direction, must match its IMelnoliaWavXEvents member, or the event
    /// sink cannot bind the handler.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IMelnoliaWavXEvents_OnCanResizeEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int NewWidth, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int NewHeight, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref bool Resize);
    
    /// <summary>
    /// This has no parameters, matching OnClick in the sink interface. Adding any would break the
    /// binding described above.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IMelnoliaWavXEvents_OnClickEventHandler();
    
    /// <summary>
    /// The four In/Out ref ints are in the same order as OnConstrainedResize: MinWidth, MinHeight,
    /// MaxWidth, MaxHeight.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IMelnoliaWavXEvents_OnConstrainedResizeEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int MinWidth, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int MinHeight, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int MaxWidth, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int MaxHeight);
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IMelnoliaWavXEvents_OnDblClickEventHandler();
    
    /// <summary>
    /// This parameterless delegate serves OnEndFix, and the ones below serve the other
    /// parameterless events.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IMelnoliaWavXEvents_OnEndFixEventHandler();
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IMelnoliaWavXEvents_OnEndFormatEventHandler();
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IMelnoliaWavXEvents_OnEndUnionEventHandler();
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IMelnoliaWavXEvents_OnFixEventHandler();
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IMelnoliaWavXEvents_OnFormatEventHandler();
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IMelnoliaWavXEvents_OnResizeEventHandler();
    
    /// <summary>
    /// OnUnion is fired with DispId 1, and this delegate matches its empty parameter list.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IMelnoliaWavXEvents_OnUnionEventHandler();
    
    /// <summary>
    /// The GUID identifies this enum in the type library. Its values cross COM as 32-bit ints, so
    /// renumbering a member changes what the control receives.
    /// </summary>
    [System.Runtime.InteropServices.Guid("85130179-9817-4ACA-85DA-E44E838D4BEB")]
    public enum TxAlignment {
        taLeftJustify = 0,
        taRightJustify = 1,
        taCenter = 2,
    }
    
    /// <summary>
    /// The four values run from 0 to 3 without gaps. A value outside that range still marshals as
    /// an int, since nothing here checks it.
    /// </summary>
    [System.Runtime.InteropServices.Guid("DE6649B7-85AE-43D7-9C5A-5F41DA22DF7D")]
    public enum TxBevelCut {
        bvNone = 0,
        bvLowered = 1,
        bvRaised = 2,
        bvSpace = 3,
    }
    
    /// <summary>
    /// This has two values, 0 and 1, passed as plain ints.
    /// </summary>
    [System.Runtime.InteropServices.Guid("34EBC721-2DF7-4E9C-AD94-1257A6B70BBE")]
    public enum TxBorderStyle {
        bsNone = 0,
        bsSingle = 1,
    }
    
    /// <summary>
    /// Only 0 and 1 are defined, and the GUID identifies this enum in the type library.
    /// </summary>
    [System.Runtime.InteropServices.Guid("67364CAE-3C7A-4E2D-8523-0B488EC2F342")]
    public enum TxDragMode {
        dmManual = 0,
        dmAutomatic = 1,
    }
    
    /// <summary>
    /// This is a two-value enum. Its numbers, not its names, are what cross the boundary.
    /// </summary>
    [System.Runtime.InteropServices.Guid("90A50AE1-EA3A-4C24-A7DB-804F585672B2")]
    public enum TxHelpType {
        htKeyword = 0,
        htContext = 1,
    }
    
    /// <summary>
    /// The three buttons are numbered 0 to 2. Code that compares raw ints from COM relies on this
    /// numbering.
    /// </summary>
    [System.Runtime.InteropServices.Guid("BB90AA4F-5590-4161-B439-CDBCF2DEB6B8")]
    public enum TxMouseButton {
        mbLeft = 0,
        mbRight = 1,
        mbMiddle = 2,
    }
}
