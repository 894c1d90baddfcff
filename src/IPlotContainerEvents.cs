/*
 * Declares the event dispinterface a plot container raises to its listeners. It is bound to COM by
 * its GUID, and calls reach it through IDispatch by DispId rather than by vtable slot. The
 * DispIds, not the order of declaration, decide which method an event reaches. The
 * IPlotContainerEvents_*EventHandler delegates copy these signatures so managed code can
 * subscribe. Only OnKeyPress and OnPointTrack hand values back to the caller.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace BelneLia.ProcessTools.Plotter
{
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	[Guid("54B50F22-1393-461E-997C-1111723B89CE")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IPlotContainerEvents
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
		/// Key is passed by reference in both directions, so a value the handler writes goes back
		/// to the caller.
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
		/// X, Y and Message are inputs only, while the six float refs bring world and data
		/// coordinates in and carry back any values the handler writes.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(8)]
		void OnPointTrack([MarshalAs(UnmanagedType.Interface), In] IPlotControlFrameState FrameState, [MarshalAs(UnmanagedType.Interface), In] IPlotScene Scene, [In] int X, [In] int Y, [In] int Message, [In][Out] ref float WorldX, [In][Out] ref float WorldY, [In][Out] ref float WorldZ, [In][Out] ref float DataX, [In][Out] ref float DataY, [In][Out] ref float DataZ);
	}
}
