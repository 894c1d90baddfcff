/*
 * Declares managed wrappers through which .NET code reaches unmanaged COM objects: a 3D matrix
 * object, a clip volume object, and a helper type that implements an event interface. The two
 * classes marked ComImport have no managed bodies, so constructing one asks COM to create the
 * object registered under its Guid. Every call on them is forwarded by the runtime to that native
 * object, and data crosses the boundary only through the parameters and return values declared
 * here.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System;
using System.Runtime.InteropServices.ComTypes;
namespace BelneLia.ProcessTools.Plotter {
    /// <summary>
    /// Hidden from type library browsers and given no generated class interface, so COM clients see
    /// only the IPlotEvents interface it implements.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class IPlotEvents_SinkHelper : IPlotEvents {
        /// <summary>
        /// Starts at zero and is public, so code outside this type can store a value here and read
        /// it back later.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// Internal, so only this assembly can create instances.
        /// </summary>
        internal IPlotEvents_SinkHelper() {
            m_dwCookie = 0;
        }
    }
    /// <summary>
    /// Constructing this class creates the COM object with the Guid below. ClassInterfaceType.None
    /// means it exposes only the interfaces listed, and FCanCreate marks the coclass as creatable.
    /// </summary>
    [ComImport()]
    [Guid("A7746C7E-1A42-43CB-888E-2085EFBF0260")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class C3DMatrixClass : I3DMatrix, C3DMatrix {
        /// <summary>
        /// Each extern InternalCall method here has no managed body; the runtime routes the call to
        /// the native object. The DispId values are the IDs late-bound IDispatch callers use, so
        /// changing one breaks those callers.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void SetAsIdentity();
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void SetAsScale([In] float X, [In] float Y, [In] float Z);
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void SetAsDisplay([In] int X, [In] int Y, [In] int Width, [In] int Height, [In] float XScale, [In] float YScale);
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void SetAsRotation([In] float XRadians, [In] float YRadians, [In] float ZRadians);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(5)]
        public virtual extern void SetAsView([In] RVector Viewpoint, [In] RVector LookAt, [In] RVector Up);
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void SetAsProjection([In] float NearPlane, [In] float FarPlane, [In] float FieldOfView, [In] float AspectRatio);
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void SetAsTranslate([In] float X, [In] float Y, [In] float Z);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(8)]
        public virtual extern void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] C3DMatrix Source);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(9)]
        public virtual extern void Multiply([In, MarshalAs(UnmanagedType.Interface)] C3DMatrix Multiplier);
        /// <summary>
        /// The ref float argument gives native code the address of a single float, so the caller
        /// passes the first element of a contiguous block of values.
        /// </summary>
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void SetValues([In, Out] ref float PMatrix);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(11)]
        public virtual extern void GetValues([In, Out] ref float PMatrix);
        /// <summary>
        /// Updates the vector in place through the ref parameter and also returns a float computed
        /// by the native object.
        /// </summary>
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern float TransformVector([In, Out] ref RVector Vector);
        /// <summary>
        /// Only a reference to one vertex crosses the boundary, so VertexCount tells the native
        /// side how many contiguous vertices to process starting there.
        /// </summary>
        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern float TransformVertices([In, Out] ref RVertex Vertices, [In] int VertexCount);
        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void HomogeniseVector([In, Out] ref RVector Vector);
        [DispId(15)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void HomogeniseVertices([In, Out] ref RVertex Vertices, [In] int VertexCount);
        [DispId(16)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Invert();
    }
    /// <summary>
    /// Creatable COM class bound to the Guid below; like the matrix class, all of its behaviour
    /// lives in the native object.
    /// </summary>
    [ComImport()]
    [Guid("0964E192-5CF7-44F8-B83A-C9A9065A39A5")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class ClipVolumeClass : IClipVolume, ClipVolume {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1)]
        public virtual extern void SetAsBoxed([In] float MinX, [In] float MaxX, [In] float MinY, [In] float MaxY, [In] float MinZ, [In] float MaxZ);
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void SetPlane([In] EClipPlane PlaneID, [In] RVertex Vertex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(3)]
        public virtual extern void Clear();
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern bool TestVertex([In, Out] ref RVertex Vertex);
        /// <summary>
        /// Takes separate input and output vertex references, each with its own count, and returns
        /// an int produced by the native object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(5)]
        public virtual extern int ClipPolygon([In, Out] ref RVertex FirstVertexIn, [In] int VertexCount, [In, Out] ref RVertex FirstVertexOut, [In] int MaxCount);
    }
}
