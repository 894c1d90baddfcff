/*
 * Delegate for IPlotControlEvents.OnStateChange, which receives the mode along with the renderer
 * and render device as COM interfaces.
 */
using System.Runtime.InteropServices;

namespace BelneLia.ProcessTools.Plotter
{
	[ComVisible(false)]
	public delegate void IPlotControlEvents_OnStateChangeEventHandler([In] EPlotControlMode Mode, [MarshalAs(UnmanagedType.Interface), In] IRenderer Renderer, [MarshalAs(UnmanagedType.Interface), In] IRenderDevice RenderDevice);
}
