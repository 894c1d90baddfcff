/*
 * Delegate matching IPlotContainerEvents.OnDblClick; ComVisible(false) hides it from COM.
 */
using System.Runtime.InteropServices;

namespace BelneLia.ProcessTools.Plotter
{
	[ComVisible(false)]
	public delegate void IPlotContainerEvents_OnDblClickEventHandler();
}
