/*
 * Delegate for OnKeyPress; the by-ref Key lets the handler change the key.
 */
using System.Runtime.InteropServices;

namespace BelneLia.ProcessTools.Plotter
{
	[ComVisible(false)]
	public delegate void IPlotControlEvents_OnKeyPressEventHandler([In][Out] ref short Key);
}
