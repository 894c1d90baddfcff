/*
 * Declares the managed interop surface of a COM plotting library: the plot object and its control,
 * a software renderer, lighting, scene objects, a save helper, and the value structs passed
 * between them. Every method is an extern call that the runtime forwards to the registered COM
 * object, so behaviour, validation and errors all come from the native side. Each CoClass
 * interface lets new Plot(), new SoftRender() and the like create the matching class. A plot is
 * given window handles, an IRenderer and an IRenderDevice. NewFrame ties a float range to a scene,
 * and scene objects exchange RVector and RViewExtent structs by reference.
 */
namespace BelneLia
{
    namespace ProcessTools
    {
        namespace Plotter
        {
            using System.Runtime.CompilerServices;
            using System.Runtime.InteropServices;

            /// <summary>
            /// The class is found through its Guid. ClassInterfaceType.None means callers use the
            /// implemented interfaces. The source-interface string names one event interface and
            /// ends with the double null that closes that list.
            /// </summary>
            [TypeLibType((System.Int16)6)]
            [Guid("F0530410-C035-429F-B2D8-F6C18F168D89")]
            [ClassInterface(ClassInterfaceType.None)]
            [ComSourceInterfaces("BelneLia.ProcessTools.Plotter.IPlotEvents\x0\x0")]
            [ComImport]
            public class PlotClass : IPlot, Plot, IPlotEvents_Event, IPStorage
            {
                /// <summary>
                /// The two OLE_HANDLE parameters travel as 32-bit ints, so in a 64-bit process a
                /// handle has to be narrowed to int before the call. The renderer and the device go
                /// across as interface pointers. SoftRenderClass in this file implements IRenderer.
                /// </summary>
                [MethodImpl(MethodImplOptions.InternalCall)]
                [DispId(1)]
                public virtual extern void InitialiseRenderer([In][ComAliasName("stdole.OLE_HANDLE")] int hWindow, [In][ComAliasName("stdole.OLE_HANDLE")] int hApplication, [In][MarshalAs(UnmanagedType.Interface)] IRenderer Renderer, [In][MarshalAs(UnmanagedType.Interface)] IRenderDevice Device);
                /// <summary>
                /// Takes two X bounds and two Y bounds as floats, plus a scene. It returns the new
                /// frame as an IPlotFrame interface pointer, the same type that DeleteFrame
                /// accepts.
                /// </summary>
                [MethodImpl(MethodImplOptions.InternalCall)]
                [DispId(2)]
                [return: MarshalAs(UnmanagedType.Interface)]
                public virtual extern IPlotFrame NewFrame([In] float X1, [In] float X2, [In] float Y1, [In] float Y2, [In][MarshalAs(UnmanagedType.Interface)] IPlotScene Scene);
                [MethodImpl(MethodImplOptions.InternalCall)]
                [DispId(4)]
                public virtual extern void DeleteFrame([In][MarshalAs(UnmanagedType.Interface)] IPlotFrame PlotFrame);
                [MethodImpl(MethodImplOptions.InternalCall)]
                [DispId(6)]
                public virtual extern void Draw();
                /// <summary>
                /// Paint takes both a window handle and a device-context handle, while Resized
                /// takes only the window. Both handles are 32-bit ints, like every OLE_HANDLE in
                /// this class.
                /// </summary>
                [MethodImpl(MethodImplOptions.InternalCall)]
                [DispId(7)]
                public virtual extern void Paint([In][ComAliasName("stdole.OLE_HANDLE")] int hWindow, [In][ComAliasName("stdole.OLE_HANDLE")] int hDC);
                [MethodImpl(MethodImplOptions.InternalCall)]
                [DispId(8)]
                public virtual extern void Resized([In][ComAliasName("stdole.OLE_HANDLE")] int hWindow);
                /// <summary>
                /// Unknown is passed as a raw IUnknown pointer and Tag as an unsigned 32-bit value,
                /// both alongside the callback interface. Their managed types are not checked on
                /// this side.
                /// </summary>
                [MethodImpl(MethodImplOptions.InternalCall)]
                [DispId(9)]
                public virtual extern void EnumerateFrames([In][MarshalAs(UnmanagedType.Interface)] IPlotEnumCallback Callback, [In][MarshalAs(UnmanagedType.IUnknown)] object Unknown, [In] uint Tag);
                [MethodImpl(MethodImplOptions.InternalCall)]
                [DispId(16)]
                public virtual extern void SetRenderer([In][MarshalAs(UnmanagedType.Interface)] IRenderer Renderer, [In][MarshalAs(UnmanagedType.Interface)] IRenderDevice Device);
                [MethodImpl(MethodImplOptions.InternalCall)]
                [DispId(17)]
                public virtual extern void AddControlWindow([In][ComAliasName("stdole.OLE_HANDLE")] int hWindow);
                [MethodImpl(MethodImplOptions.InternalCall)]
                [DispId(18)]
                public virtual extern void RemoveControlWindow([In][ComAliasName("stdole.OLE_HANDLE")] int hWindow);
                /// <summary>
                /// The DispIds are not in declared order; 5 sits between 18 and 19. This does no
                /// harm, because late-bound calls match a member by its number, not by its position
                /// in this class.
                /// </summary>
                [MethodImpl(MethodImplOptions.InternalCall)]
                [DispId(5)]
                public virtual extern void SaveToMetafile([In][MarshalAs(UnmanagedType.BStr)] string Filename, [In] int Width, [In] int Height);
                [MethodImpl(MethodImplOptions.InternalCall)]
                [DispId(19)]
                public virtual extern void PrintPlot([In][MarshalAs(UnmanagedType.BStr)] string PrinterDesc, [In][MarshalAs(UnmanagedType.BStr)] string Creator, [In][MarshalAs(UnmanagedType.BStr)] string Info1, [In][MarshalAs(UnmanagedType.BStr)] string Info2);
                /// <summary>
                /// Height comes before Width here and in GetMetafileHandleWithWindow, the reverse
                /// of SaveToMetafile and DrawAllToDC. GetMetafileHandle(600, 800) asks for height
                /// 600 and width 800, so swapping the arguments transposes the size. The handle
                /// comes back as an int.
                /// </summary>
                [MethodImpl(MethodImplOptions.InternalCall)]
                [DispId(20)]
                public virtual extern int GetMetafileHandle([In] int Height, [In] int Width);
                [MethodImpl(MethodImplOptions.InternalCall)]
                [DispId(21)]
                public virtual extern void DrawAllToDC([In][ComAliasName("stdole.OLE_HANDLE")] int DC, [In] int Width, [In] int Height);
                /// <summary>
                /// Each WithWindow variant repeats SaveToMetafile, GetMetafileHandle or PrintPlot,
                /// with a window handle appended as the last argument. The argument order otherwise
                /// stays the same, including Height before Width for the metafile handle.
                /// </summary>
                [MethodImpl(MethodImplOptions.InternalCall)]
                [DispId(22)]
                public virtual extern void SaveToMetafileWithWindow([In][MarshalAs(UnmanagedType.BStr)] string Filename, [In] int Width, [In] int Height, [In][ComAliasName("stdole.OLE_HANDLE")] int hWindow);
                [MethodImpl(MethodImplOptions.InternalCall)]
                [DispId(23)]
                public virtual extern int GetMetafileHandleWithWindow([In] int Height, [In] int Width, [In][ComAliasName("stdole.OLE_HANDLE")] int hWindow);
                [MethodImpl(MethodImplOptions.InternalCall)]
                [DispId(24)]
                public virtual extern void PrintPlotWithWindow([In][MarshalAs(UnmanagedType.BStr)] string PrinterDesc, [In][MarshalAs(UnmanagedType.BStr)] string Creator, [In][MarshalAs(UnmanagedType.BStr)] string Info1, [In][MarshalAs(UnmanagedType.BStr)] string Info2, [In][ComAliasName("stdole.OLE_HANDLE")] int hWindow);
                /// <summary>
                /// These two members carry no DispId. The stream goes as a raw IUnknown pointer, so
                /// any COM object can be passed and its managed type is not checked before the
                /// call.
                /// </summary>
                [MethodImpl(MethodImplOptions.InternalCall)]
                public virtual extern void SaveToStream([In][MarshalAs(UnmanagedType.IUnknown)] object Stream);
                [MethodImpl(MethodImplOptions.InternalCall)]
                public virtual extern void LoadFromStream([In][MarshalAs(UnmanagedType.IUnknown)] object Stream);
            }

            /// <summary>
            /// The CoClass attribute makes new Plot() construct a PlotClass while the variable
            /// keeps the interface type, which also exposes the plot's events.
            /// </summary>
            [Guid("D7BE1E91-AB45-48F1-98B1-0DC5630BB742")]
            [CoClass(typeof(PlotClass))]
            [ComImport]
            public interface Plot : IPlot, IPlotEvents_Event
            {
            }

            /// <summary>
            /// Built like the container class: it is located by its Guid, has no generated class
            /// interface, and names one event source interface ended by a double null.
            /// </summary>
            [TypeLibType((System.Int16)38)]
            [Guid("8F2B5D82-063A-476C-A3AB-28B06DF77C77")]
            [ComSourceInterfaces("BelneLia.ProcessTools.Plotter.IPlotControlEvents\x0\x0")]
            [ClassInterface(ClassInterfaceType.None)]
            [ComImport]
            public class PlotControlClass : IPlotControl, PlotControl, IPlotControlEvents_Event, IPStorage
            {
                /// <summary>
                /// IndexerName gives this indexer the member name FrameState. It shares DispId 3
                /// with the explicit IPlotControl.get_FrameState below, so both paths reach the
                /// same COM member. Index is an int, and each read returns an interface pointer.
                /// </summary>
                [DispId(3)]
                [IndexerName("FrameState")]
                public virtual extern IPlotControlFrameState this[[In] int Index] { [MethodImpl(MethodImplOptions.InternalCall)]
[return: MarshalAs(UnmanagedType.Interface)]
get; }
                [MethodImpl(MethodImplOptions.InternalCall)]
                [DispId(3)]
                [return: MarshalAs(UnmanagedType.Interface)]
                extern IPlotControlFrameState IPlotControl.get_FrameState([In] int Index);
                /// <summary>
                /// The value -552 is the standard OLE dispatch ID reserved for an about box, unlike
                /// the small positive numbers this class uses for its own members.
                /// </summary>
                [MethodImpl(MethodImplOptions.InternalCall)]
                [DispId(-552)]
                public virtual extern void AboutBox();
                /// <summary>
                /// Each bool is marshalled by default as a 16-bit VARIANT_BOOL, in which true is -1
                /// and false 0. The two flags are independent.
                /// </summary>
                [MethodImpl(MethodImplOptions.InternalCall)]
                [DispId(19)]
                public virtual extern void Refresh([In] bool RefreshCurrentData, [In] bool RefreshViewpoint);
                [MethodImpl(MethodImplOptions.InternalCall)]
                [DispId(2)]
                public virtual extern void PropertiesBox();
                /// <summary>
                /// Zoom returns a VARIANT_BOOL converted to bool. The EPZoomType and
                /// EPlotControlRotate arguments pass as their underlying integer values.
                /// </summary>
                [MethodImpl(MethodImplOptions.InternalCall)]
                [DispId(7)]
                public virtual extern bool Zoom([In] EPZoomType ZoomType);
                [MethodImpl(MethodImplOptions.InternalCall)]
                [DispId(8)]
                public virtual extern void RotateAbout([In] EPlotControlRotate RotateMode);
                [MethodImpl(MethodImplOptions.InternalCall)]
                public virtual extern void SaveToStream([In][MarshalAs(UnmanagedType.IUnknown)] object Stream);
                [MethodImpl(MethodImplOptions.InternalCall)]
                public virtual extern void LoadFromStream([In][MarshalAs(UnmanagedType.IUnknown)] object Stream);
                /// <summary>
                /// This is the same event set as the container's, plus OnRightClick. Adding a
                /// handler hooks it to the control's connection point for its event source
                /// interface.
                /// </summary>
                public virtual extern event IPlotControlEvents_OnActivateEventHandler OnActivate;
                public virtual extern event IPlotControlEvents_OnClickEventHandler OnClick;
                public virtual extern event IPlotControlEvents_OnCreateEventHandler OnCreate;
                public virtual extern event IPlotControlEvents_OnDblClickEventHandler OnDblClick;
                public virtual extern event IPlotControlEvents_OnDestroyEventHandler OnDestroy;
                public virtual extern event IPlotControlEvents_OnDeactivateEventHandler OnDeactivate;
                public virtual extern event IPlotControlEvents_OnKeyPressEventHandler OnKeyPress;
                public virtual extern event IPlotControlEvents_OnPaintEventHandler OnPaint;
                public virtual extern event IPlotControlEvents_OnStateChangeEventHandler OnStateChange;
                public virtual extern event IPlotControlEvents_OnPointTrackEventHandler OnPointTrack;
                public virtual extern event IPlotControlEvents_OnRightClickEventHandler OnRightClick;
            }

            /// <summary>
            /// The CoClass attribute makes new PlotControl() construct a PlotControlClass while the
            /// variable keeps the interface type.
            /// </summary>
            [Guid("69AA01EA-5CFA-48AC-96C5-CA61B5738B2F")]
            [CoClass(typeof(PlotControlClass))]
            [ComImport]
            public interface PlotControl : IPlotControl, IPlotControlEvents_Event
            {
            }

            /// <summary>
            /// Sequential layout with Pack = 4 keeps the fields in declared order on 4-byte
            /// boundaries, so the struct is 8 floats, or 32 bytes. Field order and types must match
            /// the native layout, because reordering silently shifts every later value.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Pack = 4)]
            [Guid("3ED8ED58-F0ED-11D3-99A2-00104B427825")]
            public struct RVertex
            {
                public float X;
                public float Y;
                public float Z;
                public float NX;
                public float NY;
                public float NZ;
                public float TU;
                public float TV;
            }

            /// <summary>
            /// Also 32 bytes: three floats, three 4-byte uints, then two floats. The OLE_COLOR
            /// alias marks Diffuse and Specular as colours packed into one uint each, unlike the
            /// four separate floats of RColourRGBA.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Pack = 4)]
            [Guid("3ED8ED59-F0ED-11D3-99A2-00104B427825")]
            public struct RLitVertex
            {
                public float X;
                public float Y;
                public float Z;
                [ComAliasName("stdole.OLE_COLOR")]
                public uint Diffuse;
                [ComAliasName("stdole.OLE_COLOR")]
                public uint Specular;
                public uint Tag;
                public float TU;
                public float TV;
            }

            /// <summary>
            /// Four floats in R, G, B, A order, 16 bytes in all.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Pack = 4)]
            [Guid("3ED8ED55-F0ED-11D3-99A2-00104B427825")]
            public struct RColourRGBA
            {
                public float R;
                public float G;
                public float B;
                public float A;
            }

            /// <summary>
            /// The four RColourRGBA structs are stored inline (4 × 16 = 64 bytes), and Power adds 4
            /// more for 68 bytes. The order of the nested colours is part of the layout.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Pack = 4)]
            [Guid("3ED8ED56-F0ED-11D3-99A2-00104B427825")]
            public struct RMaterial
            {
                public RColourRGBA Diffuse;
                public RColourRGBA Ambient;
                public RColourRGBA Specular;
                public RColourRGBA Emissive;
                public float Power;
            }

            /// <summary>
            /// Marked FCanCreate with no generated class interface. Its one member returns an
            /// IRenderLight interface pointer.
            /// </summary>
            [Guid("2854192B-1649-476E-95D4-F7356CCDDF2C")]
            [TypeLibType(TypeLibTypeFlags.FCanCreate)]
            [ClassInterface(ClassInterfaceType.None)]
            [ComImport]
            public class RenderLightingClass : IRenderLighting, RenderLighting
            {
                [MethodImpl(MethodImplOptions.InternalCall)]
                [DispId(1)]
                [return: MarshalAs(UnmanagedType.Interface)]
                public virtual extern IRenderLight CreateLight();
            }

            /// <summary>
            /// IRenderLighting and RenderLighting share this Guid: this one defines the members,
            /// and the other only adds the CoClass link used by new. Dual and dispatchable means
            /// the member can be reached through the vtable or through IDispatch by DispId.
            /// </summary>
            [Guid("77A574CA-54FA-4A7C-B87E-B6150BE9A977")]
            [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
            [ComImport]
            public interface IRenderLighting
            {
                [MethodImpl(MethodImplOptions.InternalCall)]
                [DispId(1)]
                [return: MarshalAs(UnmanagedType.Interface)]
                IRenderLight CreateLight();
            }

            [Guid("77A574CA-54FA-4A7C-B87E-B6150BE9A977")]
            [CoClass(typeof(RenderLightingClass))]
            [ComImport]
            public interface RenderLighting : IRenderLighting
            {
            }

            /// <summary>
            /// Declares no members, so managed code can only hold the reference and pass it back to
            /// COM methods.
            /// </summary>
            [Guid("BE660496-D018-4A76-B05D-331D1D765D39")]
            [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
            [ComImport]
            public interface IRenderLight
            {
            }

            /// <summary>
            /// A double followed by a short. With Pack = 4 the struct takes 8 + 2 = 10 bytes,
            /// padded to 12. Valid is declared as a 16-bit short rather than a bool, so its width
            /// in the layout stays fixed.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Pack = 4)]
            [Guid("3ED8EDA8-F0ED-11D3-99A2-00104B427825")]
            public struct RPRangeValue
            {
                public double Value;
                public short Valid;
            }

            /// <summary>
            /// Three floats, 12 bytes. GetBoundSphere takes it by reference, and RViewExtent nests
            /// it twice.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Pack = 4)]
            [Guid("3ED8ED5A-F0ED-11D3-99A2-00104B427825")]
            public struct RVector
            {
                public float X;
                public float Y;
                public float Z;
            }

            /// <summary>
            /// Four ints in Left, Top, Right, Bottom order, 16 bytes in all.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Pack = 4)]
            [Guid("3ED8ED53-F0ED-11D3-99A2-00104B427825")]
            public struct RRect
            {
                public int Left;
                public int Top;
                public int Right;
                public int Bottom;
            }

            /// <summary>
            /// Scene objects are created, passed in and taken back through this one type. NewObject
            /// returns a RenderSceneObject, and AddObject, ReleaseObject and CopyFrom each take
            /// one.
            /// </summary>
            [TypeLibType(TypeLibTypeFlags.FCanCreate)]
            [Guid("0FE51D67-E592-479E-BD6A-55DEF5560BCA")]
            [ClassInterface(ClassInterfaceType.None)]
            [ComImport]
            public class RenderSceneObjectClass : IRenderSceneObject, RenderSceneObject
            {
                [MethodImpl(MethodImplOptions.InternalCall)]
                [DispId(5)]
                [return: MarshalAs(UnmanagedType.Interface)]
                public virtual extern RenderSceneObject NewObject();
                [MethodImpl(MethodImplOptions.InternalCall)]
                [DispId(4)]
                public virtual extern void AddObject([In][MarshalAs(UnmanagedType.Interface)] RenderSceneObject SceneObject);
                [MethodImpl(MethodImplOptions.InternalCall)]
                [DispId(6)]
                public virtual extern void ReleaseObject([In][MarshalAs(UnmanagedType.Interface)] RenderSceneObject SceneObject);
                /// <summary>
                /// PreserveSig means the native method's return value comes back as it is. No
                /// HRESULT is checked or turned into an exception, and the interface pointer is the
                /// direct return value. The interface declaration repeats this flag, and the two
                /// must agree.
                /// </summary>
                [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
                [DispId(1)]
                [return: MarshalAs(UnmanagedType.Interface)]
                public virtual extern RenderSceneObject CreateClientObject();
                /// <summary>
                /// The int result is marshalled as an error code. The method is not PreserveSig, so
                /// a failing HRESULT from the call itself still throws, and this number is a
                /// separate status value. ActiveOnly, Command, Unknown and Tag travel to the native
                /// side with the callback.
                /// </summary>
                [MethodImpl(MethodImplOptions.InternalCall)]
                [DispId(8)]
                [return: MarshalAs(UnmanagedType.Error)]
                public virtual extern int Enumerate([In][MarshalAs(UnmanagedType.Interface)] IRenderSceneObjectCallback Callback, [In] bool ActiveOnly, [In] int Command, [In][MarshalAs(UnmanagedType.IUnknown)] object Unknown, [In] uint Tag);
                [MethodImpl(MethodImplOptions.InternalCall)]
                [DispId(2)]
                [return: MarshalAs(UnmanagedType.Error)]
                public virtual extern int EnumeratePrimitives([In][MarshalAs(UnmanagedType.Interface)] IRenderPrimitiveCallback Callback, [In] bool ActiveOnly, [In] int Command, [In][MarshalAs(UnmanagedType.IUnknown)] object Unknown, [In] uint Tag);
                /// <summary>
                /// Extent is an in/out reference, so the native side reads the caller's RViewExtent
                /// and can update that same variable in place. That includes its Initialised field.
                /// </summary>
                [MethodImpl(MethodImplOptions.InternalCall)]
                [DispId(3)]
                public virtual extern void StretchExtent([In][MarshalAs(UnmanagedType.Interface)] IRFrameTransform FrameTransform, [In][Out] ref RViewExtent Extent);
                /// <summary>
                /// Centre and radius are both in/out references, so the results land in the
                /// caller's variables rather than in a return value.
                /// </summary>
                [MethodImpl(MethodImplOptions.InternalCall)]
                [DispId(10)]
                public virtual extern void GetBoundSphere([In][Out] ref RVector SphereCentre, [In][Out] ref float Radius);
                /// <summary>
                /// NewPrimitive and CreateClientPrimitive both return an IRenderPrimitive. That
                /// interface declares no members, so managed code can only pass it on.
                /// </summary>
                [MethodImpl(MethodImplOptions.InternalCall)]
                [DispId(12)]
                [return: MarshalAs(UnmanagedType.Interface)]
                public virtual extern IRenderPrimitive NewPrimitive();
                [MethodImpl(MethodImplOptions.InternalCall)]
                [DispId(13)]
                [return: MarshalAs(UnmanagedType.Interface)]
                public virtual extern IRenderPrimitive CreateClientPrimitive();
                [MethodImpl(MethodImplOptions.InternalCall)]
                [DispId(14)]
                public virtual extern void BeginPrimitives();
                [MethodImpl(MethodImplOptions.InternalCall)]
                [DispId(15)]
                public virtual extern void EndPrimitives();
                /// <summary>
                /// All five arguments are interface pointers. Any COM object implementing the named
                /// interface can be passed, and none of them is checked on the managed side.
                /// </summary>
                [MethodImpl(MethodImplOptions.InternalCall)]
                [DispId(9)]
                public virtual extern void Rasterise([In][MarshalAs(UnmanagedType.Interface)] C3DMatrix ScaleMatrix, [In][MarshalAs(UnmanagedType.Interface)] IRFrameTransform FrameTransform, [In][MarshalAs(UnmanagedType.Interface)] RenderLighting Lighting, [In][MarshalAs(UnmanagedType.Interface)] ClipVolume ViewClipper, [In][MarshalAs(UnmanagedType.Interface)] ISimpleRenderer Renderer);
                [MethodImpl(MethodImplOptions.InternalCall)]
                [DispId(16)]
                public virtual extern void CopyFrom([In][MarshalAs(UnmanagedType.Interface)] RenderSceneObject SceneObject);
            }

            /// <summary>
            /// Dual and dispatchable, so this interface is reachable both through its vtable and
            /// through IDispatch by DispId. Its members mirror RenderSceneObjectClass one for one
            /// and must stay in this declared order, because vtable calls go by slot position.
            /// </summary>
            [Guid("BA53B43A-CFF3-4CEE-88C6-4EBE6DA319A7")]
            [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
            [ComImport]
            public interface IRenderSceneObject
            {
                [MethodImpl(MethodImplOptions.InternalCall)]
                [DispId(5)]
                [return: MarshalAs(UnmanagedType.Interface)]
                RenderSceneObject NewObject();
                [MethodImpl(MethodImplOptions.InternalCall)]
                [DispId(4)]
                void AddObject([In][MarshalAs(UnmanagedType.Interface)] RenderSceneObject SceneObject);
                [MethodImpl(MethodImplOptions.InternalCall)]
                [DispId(6)]
                void ReleaseObject([In][MarshalAs(UnmanagedType.Interface)] RenderSceneObject SceneObject);
                /// <summary>
                /// Carries the same PreserveSig flag as the class member, so the interface pointer
                /// is returned directly with no HRESULT check.
                /// </summary>
                [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
                [DispId(1)]
                [return: MarshalAs(UnmanagedType.Interface)]
                RenderSceneObject CreateClientObject();
                [MethodImpl(MethodImplOptions.InternalCall)]
                [DispId(8)]
                [return: MarshalAs(UnmanagedType.Error)]
                int Enumerate([In][MarshalAs(UnmanagedType.Interface)] IRenderSceneObjectCallback Callback, [In] bool ActiveOnly, [In] int Command, [In][MarshalAs(UnmanagedType.IUnknown)] object Unknown, [In] uint Tag);
                [MethodImpl(MethodImplOptions.InternalCall)]
                [DispId(2)]
                [return: MarshalAs(UnmanagedType.Error)]
                int EnumeratePrimitives([In][MarshalAs(UnmanagedType.Interface)] IRenderPrimitiveCallback Callback, [In] bool ActiveOnly, [In] int Command, [In][MarshalAs(UnmanagedType.IUnknown)] object Unknown, [In] uint Tag);
                [MethodImpl(MethodImplOptions.InternalCall)]
                [DispId(3)]
                void StretchExtent([In][MarshalAs(UnmanagedType.Interface)] IRFrameTransform FrameTransform, [In][Out] ref RViewExtent Extent);
                [MethodImpl(MethodImplOptions.InternalCall)]
                [DispId(10)]
                void GetBoundSphere([In][Out] ref RVector SphereCentre, [In][Out] ref float Radius);
                [MethodImpl(MethodImplOptions.InternalCall)]
                [DispId(12)]
                [return: MarshalAs(UnmanagedType.Interface)]
                IRenderPrimitive NewPrimitive();
                [MethodImpl(MethodImplOptions.InternalCall)]
                [DispId(13)]
                [return: MarshalAs(UnmanagedType.Interface)]
                IRenderPrimitive CreateClientPrimitive();
                [MethodImpl(MethodImplOptions.InternalCall)]
                [DispId(14)]
                void BeginPrimitives();
                [MethodImpl(MethodImplOptions.InternalCall)]
                [DispId(15)]
                void EndPrimitives();
                [MethodImpl(MethodImplOptions.InternalCall)]
                [DispId(9)]
                void Rasterise([In][MarshalAs(UnmanagedType.Interface)] C3DMatrix ScaleMatrix, [In][MarshalAs(UnmanagedType.Interface)] IRFrameTransform FrameTransform, [In][MarshalAs(UnmanagedType.Interface)] RenderLighting Lighting, [In][MarshalAs(UnmanagedType.Interface)] ClipVolume ViewClipper, [In][MarshalAs(UnmanagedType.Interface)] ISimpleRenderer Renderer);
                [MethodImpl(MethodImplOptions.InternalCall)]
                [DispId(16)]
                void CopyFrom([In][MarshalAs(UnmanagedType.Interface)] RenderSceneObject SceneObject);
            }

            /// <summary>
            /// Shares its Guid with IRenderSceneObject and adds only the CoClass link, so new
            /// RenderSceneObject() builds a RenderSceneObjectClass.
            /// </summary>
            [Guid("BA53B43A-CFF3-4CEE-88C6-4EBE6DA319A7")]
            [CoClass(typeof(RenderSceneObjectClass))]
            [ComImport]
            public interface RenderSceneObject : IRenderSceneObject
            {
            }

            /// <summary>
            /// Declares no members here. A managed object given to Enumerate must implement this
            /// interface, and one given to EnumeratePrimitives must implement the next.
            /// </summary>
            [Guid("4575079E-31FC-47D6-B51F-E00EF6D3E7FD")]
            [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
            [ComImport]
            public interface IRenderSceneObjectCallback
            {
            }

            [Guid("9EA6A23D-CC71-4ABD-BBEB-61EDBF06C538")]
            [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
            [ComImport]
            public interface IRenderPrimitiveCallback
            {
            }

            [Guid("000E0B4B-0B71-4CB8-AFA9-39D870ED9F90")]
            [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
            [ComImport]
            public interface IRenderPrimitive
            {
            }

            /// <summary>
            /// This class is the IRenderer implementation declared in this file. An instance can be
            /// handed to InitialiseRenderer or SetRenderer on the plot. Its events come through its
            /// single event source interface.
            /// </summary>
            [TypeLibType(TypeLibTypeFlags.FCanCreate)]
            [ComSourceInterfaces("BelneLia.ProcessTools.Plotter.IRendererEvents\x0\x0")]
            [Guid("6177F3E6-BAFA-4333-A20C-62BE1B3740E5")]
            [ClassInterface(ClassInterfaceType.None)]
            [ComImport]
            public class SoftRenderClass : IRenderer, SoftRender, IRendererEvents_Event
            {
                /// <summary>
                /// BackgroundColour is an OLE_COLOR carried in a uint, and bFullScreen is
                /// marshalled as a VARIANT_BOOL. The window handles are 32-bit ints, and the result
                /// is an IRenderWindow interface pointer.
                /// </summary>
                [MethodImpl(MethodImplOptions.InternalCall)]
                [DispId(1)]
                [return: MarshalAs(UnmanagedType.Interface)]
                public virtual extern IRenderWindow CreateWindow([In][ComAliasName("stdole.OLE_HANDLE")] int hWindow, [In][ComAliasName("stdole.OLE_HANDLE")] int hApplication, [In][ComAliasName("stdole.OLE_COLOR")] uint BackgroundColour, [In] bool bFullScreen, [In][MarshalAs(UnmanagedType.Interface)] IRenderDevice Device);
                /// <summary>
                /// As with Enumerate on scene objects, the int return is marshalled as an error
                /// code, while the call's own failing HRESULT still throws.
                /// </summary>
                [MethodImpl(MethodImplOptions.InternalCall)]
                [DispId(4)]
                [return: MarshalAs(UnmanagedType.Error)]
                public virtual extern int EnumerateDevices([In][MarshalAs(UnmanagedType.Interface)] IRenderDeviceCallback Callback, [In][MarshalAs(UnmanagedType.IUnknown)] object Unknown, [In] uint Tag);
            }

            [Guid("3B557273-2526-4A16-B167-B2574A486C41")]
            [CoClass(typeof(SoftRenderClass))]
            [ComImport]
            public interface SoftRender : IRenderer, IRendererEvents_Event
            {
            }

            /// <summary>
            /// Two RVectors (24 bytes) followed by a short, padded by Pack = 4 to 28 bytes.
            /// StretchExtent reads and writes this struct by reference, so the field order must
            /// match the native layout.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Pack = 4)]
            [Guid("3ED8ED5D-F0ED-11D3-99A2-00104B427825")]
            public struct RViewExtent
            {
                public RVector Min;
                public RVector Max;
                public short Initialised;
            }

            /// <summary>
            /// Both save methods take an IPlotContainer, which PlotContainerClass implements. Each
            /// returns a BSTR that is converted to a managed string.
            /// </summary>
            [Guid("79714603-876E-4AB9-9B8D-A1901D49BD1C")]
            [TypeLibType(TypeLibTypeFlags.FCanCreate)]
            [ClassInterface(ClassInterfaceType.None)]
            [ComImport]
            public class PlotterSupportClass : IPlotterSupport, PlotterSupport
            {
                [MethodImpl(MethodImplOptions.InternalCall)]
                [DispId(1)]
                [return: MarshalAs(UnmanagedType.BStr)]
                public virtual extern string SaveUnder([In][MarshalAs(UnmanagedType.BStr)] string Name, [In][MarshalAs(UnmanagedType.BStr)] string ParentPath, [In][MarshalAs(UnmanagedType.Interface)] IPlotContainer Plot);
                /// <summary>
                /// Parent is an OLE_HANDLE carried as a 32-bit int, and ForceDatabase and
                /// ForceDialog are separate VARIANT_BOOL flags.
                /// </summary>
                [MethodImpl(MethodImplOptions.InternalCall)]
                [DispId(2)]
                [return: MarshalAs(UnmanagedType.BStr)]
                public virtual extern string Save([In][MarshalAs(UnmanagedType.BStr)] string DataRef, [In][MarshalAs(UnmanagedType.Interface)] IPlotContainer Plot, [In][ComAliasName("stdole.OLE_HANDLE")] int Parent, [In] bool ForceDatabase, [In] bool ForceDialog);
            }

            /// <summary>
            /// The CoClass attribute makes new PlotterSupport() construct a PlotterSupportClass.
            /// </summary>
            [Guid("440BFF48-7CCE-4156-B75D-17E6AFEBE513")]
            [CoClass(typeof(PlotterSupportClass))]
            [ComImport]
            public interface PlotterSupport : IPlotterSupport
            {
            }

        }
    }
}
