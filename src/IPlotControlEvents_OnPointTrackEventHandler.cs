/*
 * Delegate for IPlotControlEvents.OnPointTrack: pixel X, Y and Message come in, and the handler
 * can overwrite the six by-ref world and data coordinates.
 */
using System.Runtime.InteropServices;

namespace BelneLia.ProcessTools.Plotter
{
	[ComVisible(false)]
	public delegate void IPlotControlEvents_OnPointTrackEventHandler([MarshalAs(UnmanagedType.Interface), In] IPlotControlFrameState FrameState, [MarshalAs(UnmanagedType.Interface), In] IPlotScene Scene, [In] int X, [In] int Y, [In] int Message, [In][Out] ref float WorldX, [In][Out] ref float WorldY, [In][Out] ref float WorldZ, [In][Out] ref float DataX, [In][Out] ref float DataY, [In][Out] ref float DataZ);
}
