using System.Runtime.InteropServices;

namespace BelneLia.ProcessTools.Plotter
{
	/// <summary>
	/// Dispatch source interface for the renderer's events; its sink helper declares no handlers, so no
	/// members are declared here.
	/// </summary>
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("3ED8ED6E-F0ED-11D3-99A2-00104B427825")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	public interface IRendererEvents
	{
	}

	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
	[Guid("3ED8ED6E-F0ED-11D3-99A2-00104B427825")]
	[ComEventInterface(typeof(IRendererEvents), typeof(IRendererEvents_EventProvider))]
	public interface IRendererEvents_Event
	{
	}
}
