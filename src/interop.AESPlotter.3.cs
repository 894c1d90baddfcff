/*
 * Declares the COM interop interfaces through which managed code drives an unmanaged plotting
 * component: label sets, named and stream storage, pie and surface settings, value ranges, the
 * plot host and animation. Each interface is marked ComImport with a fixed GUID, so the runtime
 * supplies every method body and no state lives on the managed side. Because each interface is
 * dual, early-bound callers go through the vtable in declaration order, and late-bound callers
 * dispatch by DispId. The types refer to one another: IPSRSurface hands out and takes back
 * IPValueRange objects, and IPLabels.AppendFrom accepts another IPLabels.
 */
namespace BelneLia.ProcessTools.Plotter
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The interface is dual and dispatchable; each member keeps its DispId, so late-bound callers
    /// still reach it.
    /// </summary>
    [ComImport, Guid("3ED8EDCB-F0ED-11D3-99A2-00104B427825"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IPLabels
    {
        /// <summary>
        /// In a ComImport interface the vtable slot comes from declaration order, not from DispId,
        /// so inserting, removing or reordering any member here shifts every later slot and breaks
        /// early-bound calls.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Clear();
        /// <summary>
        /// X and Y are single-precision floats. Colour is a 32-bit unsigned value under the stdole
        /// OLE_COLOR alias, so the caller must pack any managed colour into that uint before
        /// calling.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        void Add([In, MarshalAs(UnmanagedType.BStr)] string Text, [In] float X, [In] float Y, [In] RVector Normal, [In, ComAliasName("stdole.OLE_COLOR")] uint Colour);
        /// <summary>
        /// Source goes across as an IPLabels interface pointer, so any object implementing this
        /// interface can be passed. Copy is a bool, which COM interop marshals as VARIANT_BOOL by
        /// default.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        void AppendFrom([In, MarshalAs(UnmanagedType.Interface)] IPLabels Source, [In] bool Copy);
        /// <summary>
        /// Text and Colour are marshalled the same way as in Add, but no position or normal is
        /// passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        void SetAsHeading([In, MarshalAs(UnmanagedType.BStr)] string Text, [In, ComAliasName("stdole.OLE_COLOR")] uint Colour);
        /// <summary>
        /// All four arguments are in-only, so nothing is written back to the caller's variables.
        /// </summary>
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetBlockPosition([In] float X, [In] float Y, [In] RVector Normal, [In] float Step);

        /// <summary>
        /// The indexer has only a getter, so a label can be read by its int index but not replaced
        /// through it. Each read returns an IPLabel interface pointer.
        /// </summary>
        [DispId(6)]
        IPLabel this[[In] int Index] { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// The getter and setter both move a BSTR. A null managed string is marshalled as a null
        /// BSTR.
        /// </summary>
        [DispId(10)]
        string FontFace { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(10)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(10)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// The enum crosses the boundary as its underlying integer value.
        /// </summary>
        [DispId(11)]
        EPTextJustify Justify { [DispId(11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        [DispId(12)]
        int PointSize { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(12)] get; [DispId(12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        [DispId(13)]
        string AllText { [DispId(13), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(13)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
    }

    /// <summary>
    /// Only one read-write string property is declared, and it sits at DispId 1.
    /// </summary>
    [ComImport, Guid("3ED8EDBD-F0ED-11D3-99A2-00104B427825"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IPNamedStorage
    {
        [DispId(1)]
        string StorageID { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
    }

    /// <summary>
    /// Depth is a single-precision float that can be both read and set.
    /// </summary>
    [ComImport, Guid("3ED8EDF3-F0ED-11D3-99A2-00104B427825"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IPSRPie
    {
        [DispId(1)]
        float Depth { [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)] [param: In] set; }
    }

    /// <summary>
    /// NewValueRange returns an IPValueRange, and DeleteValueRange takes an object of that same
    /// interface type, so the two calls pair up.
    /// </summary>
    [ComImport, Guid("3ED8EDFB-F0ED-11D3-99A2-00104B427825"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IPSRSurface
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)] [return: MarshalAs(UnmanagedType.Interface)]
        IPValueRange NewValueRange();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        void DeleteValueRange([In, MarshalAs(UnmanagedType.Interface)] IPValueRange ValueRange);
        [DispId(3)]
        bool RearFaces { [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)] set; }
    }

    /// <summary>
    /// Both Stream parameters are typed as object and marshalled as IUnknown, so any COM object can
    /// be passed. The declaration does not fix which stream interface the component expects from
    /// it.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("3ED8EDB3-F0ED-11D3-99A2-00104B427825")]
    public interface IPStorage
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        void SaveToStream([In, MarshalAs(UnmanagedType.IUnknown)] object Stream);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void LoadFromStream([In, MarshalAs(UnmanagedType.IUnknown)] object Stream);
    }

    [ComImport, Guid("3ED8EDDB-F0ED-11D3-99A2-00104B427825"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IPValueRange
    {
        /// <summary>
        /// The first declared member here carries DispId 4, while SetAbsolute with DispId 1 comes
        /// later. Sorting these members by DispId would change vtable slots and break early
        /// binding.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Stretch([In] double Value);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
        void Invalidate();
        /// <summary>
        /// RangeToNormal and NormalToRange each take one double and return one double.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(7)]
        double RangeToNormal([In] double Value);
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        double NormalToRange([In] double Value);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(9)]
        void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] IPValueRange Range);
        /// <summary>
        /// Minimum and Maximum are doubles. Validate is a bool, marshalled as VARIANT_BOOL.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetAbsolute([In] double Minimum, [In] double Maximum, [In] bool Validate);
        /// <summary>
        /// Animate returns a bool, which comes back from a VARIANT_BOOL.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(13)]
        bool Animate();
        [DispId(3), ComAliasName("stdole.OLE_COLOR")]
        uint Colour { [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: ComAliasName("stdole.OLE_COLOR")] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)] [param: In, ComAliasName("stdole.OLE_COLOR")] set; }

        /// <summary>
        /// IndexerName makes this indexer appear as a property named Flags, with an int argument,
        /// outside C#. C# callers still write range[n].
        /// </summary>
        [IndexerName("Flags"), DispId(6)]
        bool this[[In] int Flags] { [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)] set; }

        /// <summary>
        /// These properties are typed RPRangeValue. They share their names with SetAbsolute's
        /// double parameters but are a different type.
        /// </summary>
        [DispId(10)]
        BelneLia.ProcessTools.Plotter.RPRangeValue Minimum { [DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(10)] [param: In] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        [DispId(11)]
        BelneLia.ProcessTools.Plotter.RPRangeValue Maximum { [DispId(11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(11)] [param: In] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        /// <summary>
        /// Texture passes a DIBRenderSurface interface pointer in both directions.
        /// </summary>
        [DispId(2)]
        DIBRenderSurface Texture { [DispId(2)] [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [param: In, MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)] set; }

        [DispId(12)]
        int AnimateSteps { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(12)] get; [param: In] [DispId(12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        /// <summary>
        /// Ready has only a getter, so it cannot be assigned from managed code.
        /// </summary>
        [DispId(14)]
        bool Ready { [DispId(14), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
    }

    [ComImport, Guid("D7BE1E91-AB45-48F1-98B1-0DC5630BB742"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IPlot
    {
        /// <summary>
        /// Window and application handles are declared as int under the OLE_HANDLE alias. Callers
        /// holding an IntPtr handle must convert it to a 32-bit int first.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void InitialiseRenderer([In, ComAliasName("stdole.OLE_HANDLE")] int hWindow, [In, ComAliasName("stdole.OLE_HANDLE")] int hApplication, [In, MarshalAs(UnmanagedType.Interface)] IRenderer Renderer, [In, MarshalAs(UnmanagedType.Interface)] IRenderDevice Device);
        /// <summary>
        /// The frame bounds are given as X1, X2, then Y1, Y2, not as two corner points. The Scene
        /// interface pointer is passed with them.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)] [return: MarshalAs(UnmanagedType.Interface)]
        IPlotFrame NewFrame([In] float X1, [In] float X2, [In] float Y1, [In] float Y2, [In, MarshalAs(UnmanagedType.Interface)] IPlotScene Scene);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DeleteFrame([In, MarshalAs(UnmanagedType.Interface)] IPlotFrame PlotFrame);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)]
        void Draw();
        /// <summary>
        /// Paint takes the window handle first and the device context second, both as int handles.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(7)]
        void Paint([In, ComAliasName("stdole.OLE_HANDLE")] int hWindow, [In, ComAliasName("stdole.OLE_HANDLE")] int hDC);
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Resized([In, ComAliasName("stdole.OLE_HANDLE")] int hWindow);
        /// <summary>
        /// Callback and Unknown are interface pointers, and Tag is an unsigned 32-bit value passed
        /// through with them.
        /// </summary>
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void EnumerateFrames([In, MarshalAs(UnmanagedType.Interface)] IPlotEnumCallback Callback, [In, MarshalAs(UnmanagedType.IUnknown)] object Unknown, [In] uint Tag);
        /// <summary>
        /// DispIds written as 0x10 to 0x18 are 16 to 24. GetMetafileHandle's DispId 20, written in
        /// decimal, falls inside that run.
        /// </summary>
        [DispId(0x10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetRenderer([In, MarshalAs(UnmanagedType.Interface)] IRenderer Renderer, [In, MarshalAs(UnmanagedType.Interface)] IRenderDevice Device);
        [DispId(0x11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AddControlWindow([In, ComAliasName("stdole.OLE_HANDLE")] int hWindow);
        [DispId(0x12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RemoveControlWindow([In, ComAliasName("stdole.OLE_HANDLE")] int hWindow);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SaveToMetafile([In, MarshalAs(UnmanagedType.BStr)] string Filename, [In] int Width, [In] int Height);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x13)]
        void PrintPlot([In, MarshalAs(UnmanagedType.BStr)] string PrinterDesc, [In, MarshalAs(UnmanagedType.BStr)] string Creator, [In, MarshalAs(UnmanagedType.BStr)] string Info1, [In, MarshalAs(UnmanagedType.BStr)] string Info2);
        /// <summary>
        /// GetMetafileHandle takes Height before Width, unlike SaveToMetafile and DrawAllToDC,
        /// which take Width then Height. Swapping the two would go unnoticed by the compiler.
        /// </summary>
        [DispId(20), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int GetMetafileHandle([In] int Height, [In] int Width);
        /// <summary>
        /// DC is passed as an int handle. Width and Height follow in that order.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x15)]
        void DrawAllToDC([In, ComAliasName("stdole.OLE_HANDLE")] int DC, [In] int Width, [In] int Height);
        /// <summary>
        /// The WithWindow variants repeat the arguments of SaveToMetafile, GetMetafileHandle and
        /// PrintPlot, then add a trailing hWindow handle.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x16)]
        void SaveToMetafileWithWindow([In, MarshalAs(UnmanagedType.BStr)] string Filename, [In] int Width, [In] int Height, [In, ComAliasName("stdole.OLE_HANDLE")] int hWindow);
        /// <summary>
        /// Height still comes before Width here, as in GetMetafileHandle.
        /// </summary>
        [DispId(0x17), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int GetMetafileHandleWithWindow([In] int Height, [In] int Width, [In, ComAliasName("stdole.OLE_HANDLE")] int hWindow);
        /// <summary>
        /// All four text arguments are marshalled as BSTR, and hWindow is appended last.
        /// </summary>
        [DispId(0x18), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PrintPlotWithWindow([In, MarshalAs(UnmanagedType.BStr)] string PrinterDesc, [In, MarshalAs(UnmanagedType.BStr)] string Creator, [In, MarshalAs(UnmanagedType.BStr)] string Info1, [In, MarshalAs(UnmanagedType.BStr)] string Info2, [In, ComAliasName("stdole.OLE_HANDLE")] int hWindow);
    }

    /// <summary>
    /// Only Animate and the read-only Pending property are exposed.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("3ED8EDBF-F0ED-11D3-99A2-00104B427825")]
    public interface IPlotAnimate
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Animate();
        /// <summary>
        /// Pending has a getter only, so it can be read but not set from managed code.
        /// </summary>
        [DispId(2)]
        bool Pending { [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
    }
}
