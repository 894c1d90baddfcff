/*
 * Declares managed views of a plotting component's COM dual interfaces, so .NET code can drive
 * plot frames, scenes, coordinate mapping, frame transforms, render devices and saving without
 * implementing any of them. None of the interfaces has a body: ComImport and InternalCall leave
 * every call to the runtime's interop layer, which finds the interface by its Guid and calls
 * through the vtable, or by DispId when late bound. The interfaces refer to one another:
 * IPlotFrame exposes an IPlotScene and an IRFrameTransform, IPlotScene and IPlotPointMap take an
 * IRFrameTransform for drawing and selection, and IRFrameTransform creates and blits
 * DIBRenderSurface objects. Every vertex conversion takes a ref RVertex with a count, marked In
 * and Out, so results come back in the caller's own storage.
 */
#pragma warning disable 1591

namespace BelneLia.ProcessTools.Plotter
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Guid is the interface ID that the runtime asks for through QueryInterface when a COM
    /// object is cast to this type. It must match the registered type library, or every cast fails
    /// with InvalidCastException.
    /// </summary>
    [Guid("3ED8EDC9-F0ED-11D3-99A2-00104B427825")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    public interface IPlotFrame
    {
        /// <summary>
        /// MarshalAs Error types the returned int as an HRESULT. PreserveSig is not set, so the
        /// call's own HRESULT is still checked: a failure throws COMException, and the returned
        /// value is only seen on success.
        /// </summary>
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Error)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int Draw();
        /// <summary>
        /// In COM interop a bool parameter is marshalled as VARIANT_BOOL by default, which applies
        /// to AlwaysUp and to every bool in this file.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetViewAngle([In] float AroundX, [In] float AroundY, [In] float AroundZ, [In] float Distance, [In] bool AlwaysUp);
        [DispId(0x11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetViewpoint([In] RVector Viewpoint, [In] RVector LookAt, [In] RVector Up);
        /// <summary>
        /// All four values are marked In and Out by ref. The caller's values go in, and the
        /// callee's values come back in the same variables, so they must be assigned before the
        /// call.
        /// </summary>
        [DispId(0x12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetFrame([In][Out] ref float X1, [In][Out] ref float X2, [In][Out] ref float Y1, [In][Out] ref float Y2);
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetFrame([In] float X1, [In] float X2, [In] float Y1, [In] float Y2);
        /// <summary>
        /// Only a pointer to the referenced RVertex crosses the boundary, together with
        /// VertexCount. No array is marshalled here, so the count is the only size information the
        /// callee receives.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        void ProjectionToWorld([In][Out] ref RVertex Vertices, [In] int VertexCount);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        void WorldToData([In][Out] ref RVertex Vertices, [In] int VertexCount);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        void DataToWorld([In][Out] ref RVertex Vertices, [In] int VertexCount);
        /// <summary>
        /// The DC is a 32-bit int because of its OLE_HANDLE alias. DefaultParameterValue records
        /// null as the default for FrameTransform in the metadata.
        /// </summary>
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DrawToDC([In, ComAliasName("stdole.OLE_HANDLE")] int DC, [In, MarshalAs(UnmanagedType.Interface)] RenderSceneObject OverlayScene, [In] RRect Rect, [In, MarshalAs(UnmanagedType.Interface)] C3DMatrix ScaleMatrix, [In] int RenderFlags, [In, DefaultParameterValue(null), MarshalAs(UnmanagedType.Interface)] IRFrameTransform FrameTransform);
        /// <summary>
        /// The selection comes back as a RenderSceneObject interface, and the vertices are passed
        /// In and Out as in the conversion methods above.
        /// </summary>
        [DispId(9)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        RenderSceneObject RenderSelection([In][Out] ref RVertex Vertices, [In] int VertexCount, [In] EPSelectionType SelectionType);

        [DispId(10)]
        Plot Plot { [DispId(10), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Scene has both a getter and a setter under DispId 11, so another IPlotScene can be
        /// assigned to the frame.
        /// </summary>
        [DispId(11)]
        IPlotScene Scene { [DispId(11), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(11)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }

        /// <summary>
        /// The colour is a uint because of the OLE_COLOR alias, and it is passed through unchanged
        /// in both directions.
        /// </summary>
        [DispId(12)]
        [ComAliasName("stdole.OLE_COLOR")]
        uint BackgroundColour { [MethodImpl(MethodImplOptions.InternalCall), DispId(12)] [return: ComAliasName("stdole.OLE_COLOR")] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(12)] [param: In, ComAliasName("stdole.OLE_COLOR")] set; }

        [DispId(13)]
        RenderSceneObject RenderScene { [DispId(13), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(14)]
        RRect ClientRect { [DispId(14), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(15)]
        IRFrameTransform FrameTransform { [MethodImpl(MethodImplOptions.InternalCall), DispId(15)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// C# sees this parameterised property as an indexer, and IndexerName keeps its underlying
        /// name as Flags. For example, frame[f] = true calls the setter for DispId 0x10 with f as
        /// the argument.
        /// </summary>
        [IndexerName("Flags")]
        [DispId(0x10)]
        bool this[[In] int Flags] { [DispId(0x10), MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10)] [param: In] set; }

        /// <summary>
        /// RVertex is a struct, so the getter returns a copy. Changing a field of that copy leaves
        /// the frame unchanged; the whole value must be assigned back through the setter.
        /// </summary>
        [DispId(0x13)]
        RVertex LightOrigin { [DispId(0x13), MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x13)] [param: In] set; }

        [DispId(0x15)]
        bool Maximised { [DispId(0x15), MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// DispIds in this interface mix decimal and hex. Here 20 is 0x14, between 0x13 and 0x15,
        /// and together the DispIds cover 1 through 22 with no gap or repeat.
        /// </summary>
        [DispId(20)]
        IRenderFrame RenderFrame { [DispId(20), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        
        /// <summary>
        /// GetAxisViewAngle carries DispId 1 but is declared last, so its vtable slot comes after
        /// all other members. Late binding by DispId is unaffected by this position.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        RVector GetAxisViewAngle();
        /// <summary>
        /// IncViewAngle has the same parameter shape as SetViewAngle, with increments in place of
        /// absolute angles.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x16)]
        void IncViewAngle([In] float IncX, [In] float IncY, [In] float IncZ, [In] float Distance, [In] bool AlwaysUp);
    }

    [Guid("3ED8EDBB-F0ED-11D3-99A2-00104B427825"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    public interface IPlotPointMap
    {
        /// <summary>
        /// The bool result is marshalled as a VARIANT_BOOL return value. The vertices come back in
        /// place.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        bool MapDataVertices([In, Out] ref RVertex Vertices, [In] int VertexCount);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        bool UnmapDataVertices([In, Out] ref RVertex Vertices, [In] int VertexCount);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
        void ConstrainWorldVertices([In, Out] ref RVertex Vertices, [In] int VertexCount);
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int ClipWorldPolygon([In, Out] ref RVertex Vertices, [In] int VertexCount);
        /// <summary>
        /// Unlike IPlotFrame.RenderSelection, this overload takes the IRFrameTransform as an
        /// explicit argument.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        RenderSceneObject RenderSelection([In, MarshalAs(UnmanagedType.Interface)] IRFrameTransform FrameTransform, [In, Out] ref RVertex Vertices, [In] int VertexCount, [In] EPSelectionType SelectionType);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        bool SetZoom([In, Out] ref RVertex Vertices, [In] int VertexCount, [In] bool Relative);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        bool ResetZoom([In] bool Initial);

        [DispId(4)]
        RenderSceneObject SelectionRender { [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(7)]
        int ZoomHistorySize { [MethodImpl(MethodImplOptions.InternalCall), DispId(7)] get; }

        /// <summary>
        /// DataValue is out, so nothing is sent in for it. It receives the callee's value next to
        /// the bool result.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
        bool UnmapWorldToData([In] RVector WorldVector, [In] EPAxisID AxisID, out double DataValue);
    }

    [Guid("3ED8EDB9-F0ED-11D3-99A2-00104B427825"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    public interface IPlotScene
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        void AttachRender([In, MarshalAs(UnmanagedType.Interface)] RenderSceneObject RenderScene);
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DetachRender([In, MarshalAs(UnmanagedType.Interface)] RenderSceneObject RenderScene);

        /// <summary>
        /// ViewExtent is passed In and Out by ref, so the caller's RViewExtent is both input and
        /// the place the result is written.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(14)]
        void GetViewExtent([In, MarshalAs(UnmanagedType.Interface)] IRFrameTransform FrameTransform, [In, ComAliasName("stdole.OLE_HANDLE")] int PrepareDC, [In] RRect Rect, [In, Out] ref RViewExtent ViewExtent);
        /// <summary>
        /// CycleIndex, NeedExtents and RenderExtent (In and Out) go along with the same transform,
        /// DC and rectangle parameters that Draw takes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        bool PrepareCycle([In] int CycleIndex, [In, MarshalAs(UnmanagedType.Interface)] IRFrameTransform FrameTransform, [In, ComAliasName("stdole.OLE_HANDLE")] int PrepareDC, [In] RRect Rect, [In] bool NeedExtents, [In, Out] ref RViewExtent RenderExtent);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        void Draw([In, MarshalAs(UnmanagedType.Interface)] IRFrameTransform FrameTransform, [In, ComAliasName("stdole.OLE_HANDLE")] int RenderDC, [In] RRect Rect);
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Annotate([In, MarshalAs(UnmanagedType.Interface)] IRFrameTransform FrameTransform, [In, ComAliasName("stdole.OLE_HANDLE")] int RenderDC, [In] RRect Rect);
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
        void Overlay([In, MarshalAs(UnmanagedType.Interface)] IRFrameTransform FrameTransform, [In] RRect Rect);

        [DispId(11), MethodImpl(MethodImplOptions.InternalCall)]
        void RendererChanged([In, MarshalAs(UnmanagedType.Interface)] IRenderFrame RenderFrame, [In] bool Initialising);
        /// <summary>
        /// The Guid is passed by ref In and Out, and the bool reports the outcome.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
        bool GetClassID([In, Out] ref Guid ClassID);

        /// <summary>
        /// Source is marshalled as a bare IUnknown and typed object. Casting it to a specific
        /// interface makes the runtime call QueryInterface.
        /// </summary>
        [DispId(2)]
        object Source { [DispId(2), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IUnknown)] get; }

        [DispId(7)]
        bool Is3D { [DispId(7), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(13)]
        C3DMatrix WorldMatrix { [DispId(13), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(10)]
        bool RefreshViewExtent { [MethodImpl(MethodImplOptions.InternalCall), DispId(10)] get; }
    }

    [Guid("440BFF48-7CCE-4156-B75D-17E6AFEBE513"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    public interface IPlotterSupport
    {
        /// <summary>
        /// Each string is marshalled as a BSTR in both directions, including the returned path.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        string SaveUnder([In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.BStr)] string ParentPath, [In, MarshalAs(UnmanagedType.Interface)] IPlotContainer Plot);
        /// <summary>
        /// Parent is a 32-bit OLE_HANDLE int. ForceDatabase and ForceDialog are separate
        /// VARIANT_BOOL flags.
        /// </summary>
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        string Save([In, MarshalAs(UnmanagedType.BStr)] string DataRef, [In, MarshalAs(UnmanagedType.Interface)] IPlotContainer Plot, [In, ComAliasName("stdole.OLE_HANDLE")] int Parent, [In] bool ForceDatabase, [In] bool ForceDialog);
    }

    [Guid("3ED8ED7E-F0ED-11D3-99A2-00104B427825"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    public interface IRFrameTransform
    {
        /// <summary>
        /// Transformations is a plain int passed with the world matrix, and the vertices are
        /// rewritten in place.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        bool TransformVertices([In, Out] ref RVertex Vertices, [In] int VertexCount, [In] int Transformations, [In, MarshalAs(UnmanagedType.Interface)] C3DMatrix WorldMatrix);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        void UntransformVertices([In, Out] ref RVertex Vertices, [In] int VertexCount, [In, MarshalAs(UnmanagedType.Interface)] C3DMatrix InvWorldMatrix);

        [DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        DIBRenderSurface CreateSurface([In] int Width, [In] int Height, [In] bool IsTexture);
        /// <summary>
        /// Optional lets C# callers omit SourceRect, in which case default(RRect) is passed.
        /// </summary>
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Blt([In] int X, [In] int Y, [In, MarshalAs(UnmanagedType.Interface)] DIBRenderSurface Source, [Optional, In] RRect SourceRect);

        [DispId(3)]
        int Width { [DispId(3), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(4)]
        int Height { [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] get; }
        [DispId(5)]
        C3DMatrix ViewMatrix { [DispId(5), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(6)]
        C3DMatrix CombinedProjMatrix { [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [IndexerName("Flags")]
        [DispId(7)]
        bool this[[In] int Flags] { [MethodImpl(MethodImplOptions.InternalCall), DispId(7)] get; }

        [DispId(10)]
        float PixelHorz { [DispId(10), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(11)]
        float PixelVert { [DispId(11), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(13)]
        bool IsDisplayDevice { [MethodImpl(MethodImplOptions.InternalCall), DispId(13)] get; }
    }

    /// <summary>
    /// ComConversionLoss marks that some type information could not be expressed in managed types
    /// when this interface was declared.
    /// </summary>
    [Guid("3ED8ED78-F0ED-11D3-99A2-00104B427825"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [ComConversionLoss]
    [ComImport]
    public interface IRenderDevice
    {
        [DispId(1)]
        string ShortDesc { [DispId(1), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(2)]
        string LongDesc { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [IndexerName("Caps")]
        [DispId(4)]
        bool this[[In] int Caps] { [DispId(4), MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// PGUID2D is exposed as a raw pointer to a GUID, so the value must be read from it, for
        /// example with Marshal.PtrToStructure&lt;Guid&gt;. GUID3D, by contrast, is returned by
        /// value.
        /// </summary>
        [DispId(6), ComAliasName("BelneLia.ProcessTools.Plotter.PPGUID")]
        IntPtr PGUID2D { [DispId(6), MethodImpl(MethodImplOptions.InternalCall)] [return: ComAliasName("BelneLia.ProcessTools.Plotter.PPGUID")] get; }
        [DispId(7)]
        Guid GUID3D { [DispId(7), MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    /// <summary>
    /// With no members, this interface adds no vtable slots after IDispatch. A cast to it only asks
    /// the object, through QueryInterface, for this Guid.
    /// </summary>
    [Guid("003A6C9F-ADC8-42BE-9036-615C23DDDE0E"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    public interface IRenderFrame
    {
    }
}

#pragma warning restore 1591
