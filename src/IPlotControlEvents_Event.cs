using System.Runtime.InteropServices;

namespace BelneLia.ProcessTools.Plotter
{
	/// <summary>
	/// The .NET face of IPlotControlEvents: the runtime reads ComEventInterface to find the provider
	/// that turns += and -= into connection-point Advise and Unadvise.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
	[Guid("240C6089-B62D-444B-855A-2383D7ED3D45")]
	[ComEventInterface(typeof(IPlotControlEvents), typeof(IPlotControlEvents_EventProvider))]
	public interface IPlotControlEvents_Event
	{
		event IPlotControlEvents_OnActivateEventHandler OnActivate;
		event IPlotControlEvents_OnClickEventHandler OnClick;
		event IPlotControlEvents_OnCreateEventHandler OnCreate;
		event IPlotControlEvents_OnDblClickEventHandler OnDblClick;
		event IPlotControlEvents_OnDestroyEventHandler OnDestroy;
		event IPlotControlEvents_OnDeactivateEventHandler OnDeactivate;
		event IPlotControlEvents_OnKeyPressEventHandler OnKeyPress;
		event IPlotControlEvents_OnPaintEventHandler OnPaint;
		event IPlotControlEvents_OnStateChangeEventHandler OnStateChange;
		event IPlotControlEvents_OnPointTrackEventHandler OnPointTrack;
		event IPlotControlEvents_OnRightClickEventHandler OnRightClick;
	}
}
