using System.Runtime.InteropServices;

namespace BelneLia.ProcessTools.Plotter
{
	/// <summary>
	/// Dispatch source interface for the graph's events; its sink helper declares no handlers, so no
	/// members are declared here.
	/// </summary>
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("3ED8EDD5-F0ED-11D3-99A2-00104B427825")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	public interface IPGraphEvents
	{
	}

	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
	[Guid("3ED8EDD5-F0ED-11D3-99A2-00104B427825")]
	[ComEventInterface(typeof(IPGraphEvents), typeof(IPGraphEvents_EventProvider))]
	public interface IPGraphEvents_Event
	{
	}
}
