/*
 * Delegate for IPlotControlEvents.OnRightClick, which takes the click position as X and Y.
 */
using System.Runtime.InteropServices;

namespace BelneLia.ProcessTools.Plotter
{
	[ComVisible(false)]
	public delegate void IPlotControlEvents_OnRightClickEventHandler([In] int X, [In] int Y);
}
