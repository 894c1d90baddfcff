/*
 * Declares a dual COM callback interface with one method for plot frames and one for plot scenes.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace BelneLia.ProcessTools.Plotter
{
	[Guid("3ED8EDC5-F0ED-11D3-99A2-00104B427825")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[ComImport]
	public interface IPlotEnumCallback
	{
		/// <summary>
		/// Each call receives the frame, an object marshalled as IUnknown and an unsigned 32-bit
		/// Tag.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		void PlotFrameCallback([MarshalAs(UnmanagedType.Interface), In] IPlotFrame Frame, [MarshalAs(UnmanagedType.IUnknown), In] object Unknown, [In] uint Tag);

		/// <summary>
		/// This matches PlotFrameCallback, but a scene takes the place of the frame.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		void PlotSceneCallback([MarshalAs(UnmanagedType.Interface), In] IPlotScene Scene, [MarshalAs(UnmanagedType.IUnknown), In] object Unknown, [In] uint Tag);
	}
}
