/*
 * Declares a dual COM interface for a frame state. It exposes a read-write Mode, Distance and
 * ViewAngle, and a PlotFrame that can only be read. The getter and setter of each property share
 * one DispId, as IDispatch property get and put require.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace BelneLia.ProcessTools.Plotter
{
	/// <summary>
	/// The vtable slots follow the order of declaration, so these properties must stay in this
	/// order.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[Guid("3ED8EE05-F0ED-11D3-99A2-00104B427825")]
	[ComImport]
	public interface IPlotControlFrameState
	{
		[DispId(1)]
		EPlotControlMode Mode
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1)]
			[param: In]
			set;
		}

		/// <summary>
		/// This property has a getter only, so the frame cannot be replaced through this interface.
		/// </summary>
		[DispId(3)]
		IPlotFrame PlotFrame
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(3)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(2)]
		float Distance
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(2)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(2)]
			[param: In]
			set;
		}

		[DispId(4)]
		RVector ViewAngle
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(4)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(4)]
			[param: In]
			set;
		}
	}
}
