/*
 * Binds a native plotting and rendering library to .NET through COM interop, declaring the
 * creatable objects, the dual interfaces they expose and the enum constants passed to them. Every
 * method is an extern InternalCall stub, so the runtime callable wrapper forwards each call to the
 * native object and turns a failing HRESULT into an exception. Each class declared here has a
 * partner interface that carries the IID of the interface the class implements and a CoClass
 * attribute, which lets C# code write new DIBRenderSurface() or new DirectX() to create the native
 * object. Surfaces move between objects: a DIBRenderSurface is the source of Blt and the target
 * given to either simple renderer's Render. Several enums pack a selection value and independent
 * flags into one int, and their MASK members split them apart.
 */
namespace BelneLia.ProcessTools.Plotter {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Creatable native surface. Because ClassInterfaceType.None is set, no class interface is
    /// generated and callers reach these methods only through IRenderSurface. Both listed
    /// interfaces resolve to IRenderSurface because they share one IID.
    /// </summary>
    [ComImport, Guid("BAD2A06D-0460-42DC-B762-F56112FB1058"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class DIBRenderSurfaceClass : IRenderSurface, DIBRenderSurface {
        /// <summary>
        /// The rectangle is marshaled by value as input only, so the native side cannot change the
        /// caller's RRect. The colour is an OLE_COLOR carried as a 32-bit unsigned value.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Clear([In] RRect Rect, [In, ComAliasName("stdole.OLE_COLOR")] uint BackgroundColour);
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetSize([In] int Width, [In] int Height, [In] bool IsTexture);
        /// <summary>
        /// Returns the pointer to the locked pixel memory itself, a live buffer that the native
        /// surface owns; pair every call with UnlockMemory.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern System.IntPtr LockMemory();
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void UnlockMemory();
        /// <summary>
        /// All three parameters are marshaled in both directions. C# requires the caller to assign
        /// them before the call, and the caller reads back whatever the native side writes.
        /// ColourSize is a signed byte, so it holds -128 to 127.
        /// </summary>
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetProperties([In, Out] ref int RowSize, [In, Out] ref sbyte ColourSize, [In, Out] ref int SurfaceHeight);
        /// <summary>
        /// Returns the device-context handle as a 32-bit OLE_HANDLE int. The same int is what
        /// ReleaseDC takes back.
        /// </summary>
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        [return: ComAliasName("stdole.OLE_HANDLE")]
        public virtual extern int GetDC();
        /// <summary>
        /// The int result is marshaled as an HRESULT-typed value (UnmanagedType.Error) and handed
        /// to the caller as a status code. A failure HRESULT from the call itself still throws,
        /// because PreserveSig is not set.
        /// </summary>
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Error)]
        public virtual extern int ReleaseDC([In, ComAliasName("stdole.OLE_HANDLE")] int DC);
        /// <summary>
        /// Source is marshaled as a COM interface pointer, so any object exposing the
        /// IRenderSurface IID can be copied from, including another DIBRenderSurfaceClass.
        /// SourceRect is marked Optional, so callers may leave it out.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Blt([In] int X, [In] int Y, [In, MarshalAs(UnmanagedType.Interface)] DIBRenderSurface Source, [In, Optional] RRect SourceRect);
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool HasChanged();
    }

    /// <summary>
    /// Dual interface: early-bound calls from .NET use vtable slots taken from the order of the
    /// declarations below. The DispId values, which follow a different order, serve only late-bound
    /// IDispatch calls. Reordering these members would shift the slots and call the wrong native
    /// methods, whatever their DispIds.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("CDFB299E-1402-479C-B793-396C332CF595")]
    public interface IRenderSurface {
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        void Clear([In] RRect Rect, [In, ComAliasName("stdole.OLE_COLOR")] uint BackgroundColour);
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
        void SetSize([In] int Width, [In] int Height, [In] bool IsTexture);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        System.IntPtr LockMemory();
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        void UnlockMemory();
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
        void GetProperties([In, Out] ref int RowSize, [In, Out] ref sbyte ColourSize, [In, Out] ref int SurfaceHeight);
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        [return: ComAliasName("stdole.OLE_HANDLE")]
        int GetDC();
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Error)]
        int ReleaseDC([In, ComAliasName("stdole.OLE_HANDLE")] int DC);
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        void Blt([In] int X, [In] int Y, [In, MarshalAs(UnmanagedType.Interface)] DIBRenderSurface Source, [In, Optional] RRect SourceRect);
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
        bool HasChanged();
    }

    /// <summary>
    /// Has the same IID as IRenderSurface and adds no members. Its CoClass attribute makes new
    /// DIBRenderSurface() create a DIBRenderSurfaceClass and return this interface.
    /// </summary>
    [ComImport, Guid("CDFB299E-1402-479C-B793-396C332CF595"), CoClass(typeof(DIBRenderSurfaceClass))]
    public interface DIBRenderSurface : IRenderSurface {
    }

    /// <summary>
    /// Creatable renderer implementing ISimpleRenderer. Its members match GDIRendererClass one for
    /// one, so either can be used where an ISimpleRenderer is expected.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("45BAACDC-BA5B-45F8-A2DC-D21EF580402D"), ClassInterface(ClassInterfaceType.None)]
    public class DLRendererClass : ISimpleRenderer, DLRenderer {
        /// <summary>
        /// Vertices are passed by reference and marshaled in and out, so values the native side
        /// writes into V1 and V2 are copied back to the caller's variables. LineInfo travels as an
        /// interface pointer.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AddLine([In, Out] ref RVertex V1, [In, Out] ref RVertex V2, [In, ComAliasName("stdole.OLE_COLOR")] uint Colour, [In, MarshalAs(UnmanagedType.Interface)] IRenderLine LineInfo);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AddTriangle([In, Out] ref RVertex V1, [In, Out] ref RVertex V2, [In, Out] ref RVertex V3, [In, ComAliasName("stdole.OLE_COLOR")] uint Colour);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void NextPrimitive([In] int PredictedSize);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Clear();
        /// <summary>
        /// Takes the target surface, a device-context handle, a rectangle and an untyped int flags
        /// word. As in ReleaseDC, the int result is an HRESULT-typed status, separate from the
        /// exception raised when the call itself fails.
        /// </summary>
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Error)]
        public virtual extern int Render([In, MarshalAs(UnmanagedType.Interface)] DIBRenderSurface RenderSurface, [In, ComAliasName("stdole.OLE_HANDLE")] int DC, [In] RRect Rect, [In] int Flags);
    }

    /// <summary>
    /// Shared by DLRendererClass and GDIRendererClass. As with IRenderSurface, the declaration
    /// order fixes the vtable layout.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("DA841528-7A3D-4351-8341-A0B826203F93")]
    public interface ISimpleRenderer {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        void AddLine([In, Out] ref RVertex V1, [In, Out] ref RVertex V2, [In, ComAliasName("stdole.OLE_COLOR")] uint Colour, [In, MarshalAs(UnmanagedType.Interface)] IRenderLine LineInfo);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        void AddTriangle([In, Out] ref RVertex V1, [In, Out] ref RVertex V2, [In, Out] ref RVertex V3, [In, ComAliasName("stdole.OLE_COLOR")] uint Colour);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        void NextPrimitive([In] int PredictedSize);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        void Clear();
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Error)]
        int Render([In, MarshalAs(UnmanagedType.Interface)] DIBRenderSurface RenderSurface, [In, ComAliasName("stdole.OLE_HANDLE")] int DC, [In] RRect Rect, [In] int Flags);
    }

    /// <summary>
    /// Has the same IID as ISimpleRenderer. The CoClass attribute alone decides that new
    /// DLRenderer() creates a DLRendererClass and not a GDIRendererClass.
    /// </summary>
    [ComImport, Guid("DA841528-7A3D-4351-8341-A0B826203F93"), CoClass(typeof(DLRendererClass))]
    public interface DLRenderer : ISimpleRenderer {
    }

    /// <summary>
    /// Declares no members, so in this namespace it serves only as a typed COM reference, such as
    /// the LineInfo argument of AddLine.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("BC322F02-2B6A-42A6-BE30-2999715DE319")]
    public interface IRenderLine {
    }

    [Guid("86C4505E-6D3E-4401-8CC8-072C337FDD61")]
    public enum EAxisFormat {
        afNone = 0,
        afNumber = 1,
        afDateTime = 2,
        afTime = 3,
    }

    /// <summary>
    /// Names the six faces accepted by IClipVolume.SetPlane. The values run from 0 to 5 with no
    /// gaps.
    /// </summary>
    [Guid("3ED8ED5F-F0ED-11D3-99A2-00104B427825")]
    public enum EClipPlane {
        cpBack = 0,
        cpFront = 1,
        cpLeft = 2,
        cpRight = 3,
        cpTop = 4,
        cpBottom = 5,
    }

    /// <summary>
    /// Each member is a distinct power of two, meant to be OR-ed together. The enum has no Flags
    /// attribute, so ToString on a combination such as pxfShowLabels | pxfShowGridlines prints 3
    /// instead of member names.
    /// </summary>
    [Guid("3ED8EDAB-F0ED-11D3-99A2-00104B427825")]
    public enum EPAxesFlags {
        pxfShowLabels = 1,
        pxfShowGridlines = 2,
        pxfShowEdges = 4,
        pxfShowAxisMarks = 8,
        pxf3D = 16,
        pxfUseTickNormals = 32,
    }

    /// <summary>
    /// Values run in sequence from 0 to 8, so a style is a single choice and not a combination.
    /// </summary>
    [Guid("3ED8EDAC-F0ED-11D3-99A2-00104B427825")]
    public enum EPAxesStyle {
        pxsNone = 0,
        pxsRect = 1,
        pxsRect2X = 2,
        pxsRect2Y = 3,
        pxsRect2XY = 4,
        pxsRectXYZ = 5,
        pxsPolar = 6,
        pxsQuad = 7,
        pxsTriangle = 8,
    }

    /// <summary>
    /// Members are powers of two from 1 to 64, so any mix of components fits in seven bits. For
    /// example, pacMajorGrid | pacLabel gives 17.
    /// </summary>
    [Guid("3ED8EDAE-F0ED-11D3-99A2-00104B427825")]
    public enum EPAxisComponent {
        pacMajorGrid = 1,
        pacMinorGrid = 2,
        pacMajorTick = 4,
        pacMinorTick = 8,
        pacLabel = 16,
        pacTitle = 32,
        pacEdge = 64,
    }

    [Guid("3ED8ED9E-F0ED-11D3-99A2-00104B427825")]
    public enum EPAxisFlags {
        pafActive = 1,
        pafAuto = 2,
        pafAutoScale = 4,
        pafInverted = 8,
    }

    /// <summary>
    /// The twelve axis IDs come in groups of three. Value % 3 gives the letter (0 X, 1 Y, 2 Z) and
    /// value / 3 gives the set index. For pidY3 = 7, 7 % 3 = 1 (Y) and 7 / 3 = 2 (third set).
    /// </summary>
    [Guid("3ED8ED9C-F0ED-11D3-99A2-00104B427825")]
    public enum EPAxisID {
        pidX = 0,
        pidY = 1,
        pidZ = 2,
        pidX2 = 3,
        pidY2 = 4,
        pidZ2 = 5,
        pidX3 = 6,
        pidY3 = 7,
        pidZ3 = 8,
        pidX4 = 9,
        pidY4 = 10,
        pidZ4 = 11,
        /// <summary>
        /// Follows the last real axis, so only IDs below 12 name an axis.
        /// </summary>
        pidNone = 12,
    }

    [Guid("3ED8EDAF-F0ED-11D3-99A2-00104B427825")]
    public enum EPAxisRelation {
        parSelf = 0,
        parLinked = 1,
        parMirror = 2,
        parMap = 3,
    }

    [Guid("3ED8ED9D-F0ED-11D3-99A2-00104B427825")]
    public enum EPAxisType {
        patLinear = 0,
        patLogarithmic = 1,
        patProbability = 2,
    }

    [Guid("3ED8EDB2-F0ED-11D3-99A2-00104B427825")]
    public enum EPDataSeriesComponents {
        pdscLine = 1,
        pdscFill = 2,
        pdscSymbol = 4,
        pdscLabel = 8,
        pdscLegend = 16,
    }

    [Guid("3ED8EDB1-F0ED-11D3-99A2-00104B427825")]
    public enum EPDataSeriesFlags {
        pdsfLegend = 1,
        pdsfDataLabels = 2,
    }

    [Guid("3ED8EDA5-F0ED-11D3-99A2-00104B427825")]
    public enum EPFillStyle {
        pfiNone = 0,
        pfiSolid = 1,
        pfiHDiag = 2,
        pfiCross = 3,
        pfiHor = 4,
        pfiFDiag = 5,
        pfiDCross = 6,
        pfiVert = 7,
    }

    /// <summary>
    /// The four layout flags use the low four bits. pffCameraLight (256, bit 8) and
    /// pffRenderMarkOverlay (268435456, bit 28) sit well above them.
    /// </summary>
    [Guid("3ED8EDB7-F0ED-11D3-99A2-00104B427825")]
    public enum EPFrameFlags {
        pffAutoFit = 1,
        pffStretch = 2,
        pffCentre = 4,
        pffFixAspect = 8,
        pffCameraLight = 256,
        pffRenderMarkOverlay = 268435456,
    }

    [Guid("3ED8EDAD-F0ED-11D3-99A2-00104B427825")]
    public enum EPHeadingPosition {
        phpTop = 0,
        phpBottom = 1,
        phpLeft = 2,
        phpRight = 3,
    }

    /// <summary>
    /// The low byte holds the position and plpBorder is a flag above it. plpNE | plpBorder = 261,
    /// and 261 &amp; plpPOSITIONMASK = 5 recovers plpNE.
    /// </summary>
    [Guid("3ED8EDA0-F0ED-11D3-99A2-00104B427825")]
    public enum EPLegendPosition {
        plpNone = 0,
        plpTop = 1,
        plpBottom = 2,
        plpLeft = 3,
        plpRight = 4,
        plpNE = 5,
        plpSE = 6,
        plpSW = 7,
        plpNW = 8,
        plpPOSITIONMASK = 255,
        plpBorder = 256,
    }

    /// <summary>
    /// The low 16 bits, isolated by plsMASK, hold the style value. plsBold (131071) and
    /// plsExtraBold (196607) keep all 16 low bits set and add 1 or 2 in the bits above. Masking
    /// either one therefore gives 65535, the same value as plsSolid.
    /// </summary>
    [Guid("3ED8EDA3-F0ED-11D3-99A2-00104B427825")]
    public enum EPLineStyle {
        plsNone = 0,
        /// <summary>
        /// Has the same value as plsMASK, so Enum.GetName or ToString may report either name for
        /// 65535.
        /// </summary>
        plsSolid = 65535,
        plsDot = 52428,
        plsDash = 65280,
        plsDashDot = 65340,
        plsDashDotDot = 65365,
        plsBold = 131071,
        plsExtraBold = 196607,
        plsMASK = 65535,
    }

    /// <summary>
    /// Codes run in sequence from 0 to 6. Each value is one message, not a set of bits.
    /// </summary>
    [Guid("3ED8EDFD-F0ED-11D3-99A2-00104B427825")]
    public enum EPPointTrackMessage {
        pptmValidateOnly = 0,
        pptmOff = 1,
        pptmOn = 2,
        pptmMove = 3,
        pptmClickDown = 4,
        pptmClickUp = 5,
        pptmDelete = 6,
    }

    [Guid("3ED8EDA9-F0ED-11D3-99A2-00104B427825")]
    public enum EPRangeFlags {
        prfAboveZero = 1,
    }

    /// <summary>
    /// The low byte holds the selection kind, read through pstMASK. pstHOLD (bit 28) is a flag
    /// outside that byte, so (pstVolume | pstHOLD) &amp; pstMASK yields 2.
    /// </summary>
    [Guid("3ED8EDB0-F0ED-11D3-99A2-00104B427825")]
    public enum EPSelectionType {
        pstNone = 0,
        pstPoint = 1,
        pstVolume = 2,
        pstHOLD = 268435456,
        pstMASK = 255,
    }

    [Guid("3ED8EDA1-F0ED-11D3-99A2-00104B427825")]
    public enum EPSeriesRenderType {
        prtLine = 0,
        prtHistogram = 1,
        prtPie = 2,
        prtHiLo = 3,
        prtScatter = 4,
        prtArea = 5,
        prtSurface = 6,
        prtExtended = 7,
    }

    [Guid("3ED8EDA4-F0ED-11D3-99A2-00104B427825")]
    public enum EPSymbol {
        psyNone = 0,
        psySquare = 1,
        psyTriangle = 2,
        psyDiamond = 3,
        psyCross = 4,
        psyITriangle = 5,
        psyPlus = 6,
        psyLTriangle = 7,
        psyCircle = 8,
        psyRTriangle = 9,
        psyDot = 10,
    }

    [Guid("3ED8EDAA-F0ED-11D3-99A2-00104B427825")]
    public enum EPTextJustify {
        ptjLeft = 0,
        ptjCentre = 1,
        ptjRight = 2,
        ptjHanging = 3,
        ptjHangingHorz = 4,
        ptjHanging90 = 5,
    }

    [Guid("3ED8EDB8-F0ED-11D3-99A2-00104B427825")]
    public enum EPZoomType {
        pztIn = 0,
        pztOut = 1,
        pztReset = 2,
    }

    /// <summary>
    /// Three bytes, each with its own mask: pcmMASK picks the mode in bits 0 to 7, pcmFLAGMASK the
    /// option flags in bits 8 to 15, and pcmACTIONMASK the ACT values in bits 16 to 23. For
    /// pcmRotate | pcmRotateAnim | pcmACTRotate = 65793, the three masks yield 1, 256 and 65536.
    /// </summary>
    [Guid("3ED8EDFE-F0ED-11D3-99A2-00104B427825")]
    public enum EPlotControlMode {
        pcmNone = 0,
        pcmRotate = 1,
        pcmLocate = 2,
        pcmSelect = 4,
        pcmMASK = 255,
        pcmRotateAnim = 256,
        pcmAutoZoom = 512,
        pcmFLAGMASK = 65280,
        pcmACTRotate = 65536,
        pcmACTLocate = 131072,
        pcmACTSelect = 262144,
        pcmACTIONMASK = 16711680,
    }

    /// <summary>
    /// Members are powers of two, so rotation about several axes is expressed by OR-ing them. For
    /// example, pcrXAxis | pcrZAxis = 5.
    /// </summary>
    [Guid("F3E8F971-F8C3-11D3-99A7-00104B427825")]
    public enum EPlotControlRotate {
        pcrXAxis = 1,
        pcrYAxis = 2,
        pcrZAxis = 4,
    }

    /// <summary>
    /// Six independent capability bits from 1 to 32. Test one with a bitwise AND, for example (caps
    /// &amp; rdcGouraud) != 0.
    /// </summary>
    [Guid("3ED8ED77-F0ED-11D3-99A2-00104B427825")]
    public enum ERenderDeviceCaps {
        rdcLinePattern = 1,
        rdcTexture = 2,
        rdcGouraud = 4,
        rdcDither = 8,
        rdcSpecular = 16,
        rdcTrueFullScreen = 32,
    }

    [Guid("3ED8ED63-F0ED-11D3-99A2-00104B427825")]
    public enum ERenderFillMode {
        rfmPoint = 0,
        rfmWireframe = 1,
        rfmSolid = 2,
    }

    [Guid("3ED8ED60-F0ED-11D3-99A2-00104B427825")]
    public enum ERenderFlags {
        rfxPurge = 1,
        rfxXOR = 2,
    }

    [Guid("3ED8ED61-F0ED-11D3-99A2-00104B427825")]
    public enum ERenderPrimitiveFlags {
        rpfTransformView = 1,
        rpfTransformProj = 2,
        rpfActive = 4,
    }

    [Guid("3ED8ED5E-F0ED-11D3-99A2-00104B427825")]
    public enum ERenderPrimitiveType {
        rpPointList = 0,
        rpLineList = 1,
        rpLineStrip = 2,
        rpTriangleList = 3,
        rpTriangleStrip = 4,
        rpTriangleFan = 5,
        rpUndefined = 6,
    }

    [Guid("3ED8ED62-F0ED-11D3-99A2-00104B427825")]
    public enum ERenderProcessFlags {
        rtfTransform = 1,
        rtfLight = 2,
        rtfRearFaceCull = 4,
    }

    /// <summary>
    /// rsmMODEMASK isolates the shading mode in the low byte, with dither and specular as flags
    /// above it. rsmGouraud | rsmDither = 257, and 257 &amp; 255 = 1 gives back rsmGouraud.
    /// </summary>
    [Guid("3ED8ED64-F0ED-11D3-99A2-00104B427825")]
    public enum ERenderShadeMode {
        rsmFlat = 0,
        rsmGouraud = 1,
        rsmPhong = 2,
        rsmMODEMASK = 255,
        rsmDither = 256,
        rsmSpecular = 512,
    }

    [Guid("3ED8ED76-F0ED-11D3-99A2-00104B427825")]
    public enum ERenderWindowFlags {
        rwfFullScreen = 1,
        rwfNeedGDI = 2,
    }

    /// <summary>
    /// The values 0, 1 and 2 match System.IO.SeekOrigin's Begin, Current and End, so a cast
    /// converts between the two.
    /// </summary>
    [Guid("3ED8ED65-F0ED-11D3-99A2-00104B427825")]
    public enum EStreamOrigin {
        soFromBeginning = 0,
        soFromCurrent = 1,
        soFromEnd = 2,
    }

    /// <summary>
    /// A second implementation of ISimpleRenderer, with the same members as DLRendererClass.
    /// </summary>
    [ComImport, Guid("65EAB2EB-23C5-4392-867C-C0E996CBA66F"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class GDIRendererClass : ISimpleRenderer, GDIRenderer {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AddLine([In, Out] ref RVertex V1, [In, Out] ref RVertex V2, [In, ComAliasName("stdole.OLE_COLOR")] uint Colour, [In, MarshalAs(UnmanagedType.Interface)] IRenderLine LineInfo);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AddTriangle([In, Out] ref RVertex V1, [In, Out] ref RVertex V2, [In, Out] ref RVertex V3, [In, ComAliasName("stdole.OLE_COLOR")] uint Colour);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void NextPrimitive([In] int PredictedSize);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Clear();
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Error)]
        public virtual extern int Render([In, MarshalAs(UnmanagedType.Interface)] DIBRenderSurface RenderSurface, [In, ComAliasName("stdole.OLE_HANDLE")] int DC, [In] RRect Rect, [In] int Flags);
    }

    /// <summary>
    /// Carries the same IID as ISimpleRenderer and DLRenderer. Only the CoClass attribute differs,
    /// so new GDIRenderer() creates a GDIRendererClass.
    /// </summary>
    [ComImport, Guid("DA841528-7A3D-4351-8341-A0B826203F93"), CoClass(typeof(GDIRendererClass))]
    public interface GDIRenderer : ISimpleRenderer {
    }

    /// <summary>
    /// ComSourceInterfaces names the outgoing event interface. This lets the runtime connect
    /// handlers added through IRendererEvents_Event to the native object's connection points.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("7000E794-99DE-4003-8336-8BA01FE07394"), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces(typeof(IRendererEvents))]
    public class DirectXClass : IRenderer, DirectX, IRendererEvents_Event {
        /// <summary>
        /// The window and application handles travel as 32-bit OLE_HANDLE ints and Device as an
        /// interface pointer. The result comes back as an IRenderWindow reference.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IRenderWindow CreateWindow([In, ComAliasName("stdole.OLE_HANDLE")] int hWindow, [In, ComAliasName("stdole.OLE_HANDLE")] int hApplication, [In, ComAliasName("stdole.OLE_COLOR")] uint BackgroundColour, [In] bool bFullScreen, [In, MarshalAs(UnmanagedType.Interface)] IRenderDevice Device);
        /// <summary>
        /// Unknown is marshaled as a raw IUnknown pointer and Tag as an unsigned 32-bit value. The
        /// int result is an HRESULT-typed status, while a failing call throws.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Error)]
        public virtual extern int EnumerateDevices([In, MarshalAs(UnmanagedType.Interface)] IRenderDeviceCallback Callback, [In, MarshalAs(UnmanagedType.IUnknown)] object Unknown, [In] uint Tag);
    }

    /// <summary>
    /// Dual interface: its declaration order, not the DispIds 1 and 4, fixes the vtable slots used
    /// by early-bound calls.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("3B557273-2526-4A16-B167-B2574A486C41")]
    public interface IRenderer {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRenderWindow CreateWindow([In, ComAliasName("stdole.OLE_HANDLE")] int hWindow, [In, ComAliasName("stdole.OLE_HANDLE")] int hApplication, [In, ComAliasName("stdole.OLE_COLOR")] uint BackgroundColour, [In] bool bFullScreen, [In, MarshalAs(UnmanagedType.Interface)] IRenderDevice Device);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Error)]
        int EnumerateDevices([In, MarshalAs(UnmanagedType.Interface)] IRenderDeviceCallback Callback, [In, MarshalAs(UnmanagedType.IUnknown)] object Unknown, [In] uint Tag);
    }

    /// <summary>
    /// Combines the IRenderer IID with the event interface, so one reference supports both method
    /// calls and event subscription. The CoClass attribute makes new DirectX() create a
    /// DirectXClass.
    /// </summary>
    [ComImport, Guid("3B557273-2526-4A16-B167-B2574A486C41"), CoClass(typeof(DirectXClass))]
    public interface DirectX : IRenderer, IRendererEvents_Event {
    }

    /// <summary>
    /// Declares no members, so a window returned by CreateWindow can be held and passed on but
    /// offers no calls through this type.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("49F9A43B-D748-4089-8D63-5AEDC03AFF30")]
    public interface IRenderWindow {
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("99D0E8C1-75A4-47E1-878D-10BFE3DD4FF0")]
    public interface IRenderDeviceCallback {
    }

    /// <summary>
    /// The declaration order fixes the vtable layout. CopyFrom and Multiply take another matrix
    /// through C3DMatrix, which carries this same IID.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("3ED8ED84-F0ED-11D3-99A2-00104B427825")]
    public interface I3DMatrix {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        void SetAsIdentity();
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        void SetAsScale([In] float X, [In] float Y, [In] float Z);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        void SetAsDisplay([In] int X, [In] int Y, [In] int Width, [In] int Height, [In] float XScale, [In] float YScale);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        void SetAsRotation([In] float XRadians, [In] float YRadians, [In] float ZRadians);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        void SetAsView([In] RVector Viewpoint, [In] RVector LookAt, [In] RVector Up);
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
        void SetAsProjection([In] float NearPlane, [In] float FarPlane, [In] float FieldOfView, [In] float AspectRatio);
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        void SetAsTranslate([In] float X, [In] float Y, [In] float Z);
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
        void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] C3DMatrix Source);
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall)]
        void Multiply([In, MarshalAs(UnmanagedType.Interface)] C3DMatrix Multiplier);
        /// <summary>
        /// PMatrix is a single float passed by reference, so callers pass a reference to the first
        /// element of their float buffer. The signature itself carries no length.
        /// </summary>
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
        void SetValues([In, Out] ref float PMatrix);
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall)]
        void GetValues([In, Out] ref float PMatrix);
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
        float TransformVector([In, Out] ref RVector Vector);
        /// <summary>
        /// Takes a reference to the first vertex together with VertexCount, the same pattern
        /// ClipPolygon uses. The vertices are marshaled in and out.
        /// </summary>
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall)]
        float TransformVertices([In, Out] ref RVertex Vertices, [In] int VertexCount);
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall)]
        void HomogeniseVector([In, Out] ref RVector Vector);
        [DispId(15), MethodImpl(MethodImplOptions.InternalCall)]
        void HomogeniseVertices([In, Out] ref RVertex Vertices, [In] int VertexCount);
        [DispId(16), MethodImpl(MethodImplOptions.InternalCall)]
        void Invert();
    }

    /// <summary>
    /// Has the same IID as I3DMatrix. new C3DMatrix() creates the class named in its CoClass
    /// attribute.
    /// </summary>
    [ComImport, Guid("3ED8ED84-F0ED-11D3-99A2-00104B427825"), CoClass(typeof(C3DMatrixClass))]
    public interface C3DMatrix : I3DMatrix {
    }

    /// <summary>
    /// Planes are identified by EClipPlane in SetPlane. SetAsBoxed takes its bounds as min/max
    /// pairs per axis, in X, Y, Z order.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("3ED8ED92-F0ED-11D3-99A2-00104B427825")]
    public interface IClipVolume {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        void SetAsBoxed([In] float MinX, [In] float MaxX, [In] float MinY, [In] float MaxY, [In] float MinZ, [In] float MaxZ);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        void SetPlane([In] EClipPlane PlaneID, [In] RVertex Vertex);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        void Clear();
        /// <summary>
        /// The vertex is passed by reference in both directions, so the native side may write back
        /// into it as well as returning the bool.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        bool TestVertex([In, Out] ref RVertex Vertex);
        /// <summary>
        /// Input starts at FirstVertexIn with VertexCount entries, and output is written from
        /// FirstVertexOut with MaxCount passed beside it. Both references are marshaled in and out,
        /// and the count comes back as the int result.
        /// </summary>
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        int ClipPolygon([In, Out] ref RVertex FirstVertexIn, [In] int VertexCount, [In, Out] ref RVertex FirstVertexOut, [In] int MaxCount);
    }

    /// <summary>
    /// Has the same IID as IClipVolume. new ClipVolume() creates the class named in its CoClass
    /// attribute.
    /// </summary>
    [ComImport, Guid("3ED8ED92-F0ED-11D3-99A2-00104B427825"), CoClass(typeof(ClipVolumeClass))]
    public interface ClipVolume : IClipVolume {
    }
}
