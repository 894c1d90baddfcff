/*
 * Declares the plot control's event dispinterface, which is bound by its GUID and called through
 * IDispatch by DispId. It has the same members and DispIds as IPlotContainerEvents, plus
 * OnRightClick at DispId 9. Because matching is by id, a handler written for the shared events
 * fits either interface. Managed subscribers use the IPlotControlEvents_*EventHandler delegates,
 * which copy these signatures.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace BelneLia.ProcessTools.Plotter
{
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("240C6089-B62D-444B-855A-2383D7ED3D45")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	public interface IPlotControlEvents
	{
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(1)]
		void OnActivate();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(2)]
		void OnClick();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(3)]
		void OnCreate();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(4)]
		void OnDblClick();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(5)]
		void OnDestroy();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(6)]
		void OnDeactivate();

		/// <summary>
		/// Key is passed by reference in both directions, so the handler may replace the key value.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(10)]
		void OnKeyPress([In][Out] ref short Key);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(15)]
		void OnPaint();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(7)]
		void OnStateChange([In] EPlotControlMode Mode, [MarshalAs(UnmanagedType.Interface), In] IRenderer Renderer, [MarshalAs(UnmanagedType.Interface), In] IRenderDevice RenderDevice);

		/// <summary>
		/// Pixel X, Y and Message are inputs, while the six float refs pass world and data
		/// coordinates to the handler and take back any values it writes.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(8)]
		void OnPointTrack([MarshalAs(UnmanagedType.Interface), In] IPlotControlFrameState FrameState, [MarshalAs(UnmanagedType.Interface), In] IPlotScene Scene, [In] int X, [In] int Y, [In] int Message, [In][Out] ref float WorldX, [In][Out] ref float WorldY, [In][Out] ref float WorldZ, [In][Out] ref float DataX, [In][Out] ref float DataY, [In][Out] ref float DataZ);

		/// <summary>
		/// Gives the click position only as two int values, X and Y, with no frame state or scene.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(9)]
		void OnRightClick([In] int X, [In] int Y);
	}
}
