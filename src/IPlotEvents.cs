using System.Runtime.InteropServices;

namespace BelneLia.ProcessTools.Plotter
{
	/// <summary>
	/// Dispatch source interface for the plot's events; its sink helper declares no handlers, so no
	/// members are declared here.
	/// </summary>
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("697A0A9D-5DC0-4FAE-A477-D2D1B6AEE5AA")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	public interface IPlotEvents
	{
	}

	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
	[Guid("697A0A9D-5DC0-4FAE-A477-D2D1B6AEE5AA")]
	[ComEventInterface(typeof(IPlotEvents), typeof(IPlotEvents_EventProvider))]
	public interface IPlotEvents_Event
	{
	}
}
