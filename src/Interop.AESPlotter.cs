/*
 * Forwards COM events from the plot container and plot control to managed delegates. The event
 * source calls a method on a sink object, and that method calls the delegate stored in the
 * matching public field, if one is set. Each sink also holds an integer cookie field that starts
 * at 0. ClassInterfaceType.None exposes each sink to COM only through the event interface it
 * implements, and FHidden hides it from type library browsers.
 */
using System.Runtime.InteropServices;

namespace BelneLia.ProcessTools.Plotter
{
	//============================================================================
	// Event handling: container
	//============================================================================
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class IPlotContainerEvents_SinkHelper : IPlotContainerEvents
	{

		/// <summary>
		/// Holds one delegate per container event. A multicast delegate can hold several handlers
		/// here, and assigning the field replaces any handler already stored.
		/// </summary>
		public IPlotContainerEvents_OnActivateEventHandler m_OnActivateDelegate;
		public IPlotContainerEvents_OnClickEventHandler m_OnClickDelegate;
		public IPlotContainerEvents_OnCreateEventHandler m_OnCreateDelegate;
		public IPlotContainerEvents_OnDblClickEventHandler m_OnDblClickDelegate;
		public IPlotContainerEvents_OnDestroyEventHandler m_OnDestroyDelegate;
		public IPlotContainerEvents_OnDeactivateEventHandler m_OnDeactivateDelegate;
		public IPlotContainerEvents_OnKeyPressEventHandler m_OnKeyPressDelegate;
		public IPlotContainerEvents_OnPaintEventHandler m_OnPaintDelegate;
		public IPlotContainerEvents_OnStateChangeEventHandler m_OnStateChangeDelegate;
		public IPlotContainerEvents_OnPointTrackEventHandler m_OnPointTrackDelegate;
		/// <summary>
		/// Starts at 0. It is public so the code that registers this sink can store a value in it.
		/// </summary>
		public int m_dwCookie;
		public void OnActivate()
		{
			// With no handler assigned, the event is dropped and the method returns without doing
			// anything.
			if (m_OnActivateDelegate != null)
			{
				m_OnActivateDelegate();
				return;
			}
		}

		public void OnClick()
		{
			if (m_OnClickDelegate != null)
			{
				m_OnClickDelegate();
				return;
			}
		}

		public void OnCreate()
		{
			if (m_OnCreateDelegate != null)
			{
				m_OnCreateDelegate();
				return;
			}
		}
		public void OnDblClick()
		{
			if (m_OnDblClickDelegate != null)
			{
				m_OnDblClickDelegate();
				return;
			}
		}

		public void OnDestroy()
		{
			if (m_OnDestroyDelegate != null)
			{
				m_OnDestroyDelegate();
				return;
			}
		}

		public void OnDeactivate()
		{
			if (m_OnDeactivateDelegate != null)
			{
				m_OnDeactivateDelegate();
				return;
			}
		}
		public void OnKeyPress(ref short Key)
		{
			if (m_OnKeyPressDelegate != null)
			{
				// Key is passed by reference, so a handler that changes it sends the new value
				// back to the COM caller.
				m_OnKeyPressDelegate(ref Key);
				return;
			}
		}

		public void OnPaint()
		{
			if (m_OnPaintDelegate != null)
			{
				m_OnPaintDelegate();
				return;
			}
		}
		public void OnStateChange(EPlotControlMode Mode, IRenderer Renderer, IRenderDevice RenderDevice)
		{
			if (m_OnStateChangeDelegate != null)
			{
				m_OnStateChangeDelegate(Mode, Renderer, RenderDevice);
				return;
			}
		}

		/// <summary>
		/// Screen position X, Y and Message are passed by value. The six world and data coordinates
		/// are passed by reference, so whatever the handler writes to them goes back to the event
		/// source.
		/// </summary>
		public void OnPointTrack(IPlotControlFrameState FrameState, IPlotScene Scene, int X, int Y, int Message, ref float WorldX, ref float WorldY, ref float WorldZ, ref float DataX, ref float DataY, ref float DataZ)
		{
			if (m_OnPointTrackDelegate != null)
			{
				m_OnPointTrackDelegate(FrameState, Scene, X, Y, Message, ref WorldX, ref WorldY, ref WorldZ, ref DataX, ref DataY, ref DataZ);
				return;
			}
		}

		/// <summary>
		/// Internal, so only code in this assembly can create a sink. All handler fields start
		/// null, so every event is ignored until a delegate is assigned.
		/// </summary>
		internal IPlotContainerEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_OnActivateDelegate = null;
			m_OnClickDelegate = null;
			m_OnCreateDelegate = null;
			m_OnDblClickDelegate = null;
			m_OnDestroyDelegate = null;
			m_OnDeactivateDelegate = null;
			m_OnKeyPressDelegate = null;
			m_OnPaintDelegate = null;
			m_OnStateChangeDelegate = null;
			m_OnPointTrackDelegate = null;
		}

	}

	//============================================================================
	// ConnectionPoint: IPGraphEvents
	//============================================================================
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class IPGraphEvents_SinkHelper : IPGraphEvents
	{
		/// <summary>
		/// Starts at 0, like the cookie on the container sink.
		/// </summary>
		public int m_dwCookie;
		/// <summary>
		/// This sink has no handler fields and forwards nothing. Only the cookie is set up here.
		/// </summary>
		internal IPGraphEvents_SinkHelper()
		{
			m_dwCookie = 0;
		}

	}

	//============================================================================
	// ConnectionPoint: IRendererEvents
	//============================================================================
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class IRendererEvents_SinkHelper : IRendererEvents
	{
		/// <summary>
		/// Starts at 0. This sink has no handler fields either, so it forwards nothing.
		/// </summary>
		public int m_dwCookie;
		internal IRendererEvents_SinkHelper()
		{
			m_dwCookie = 0;
		}

	}

	//============================================================================
	// Event handling: control
	//============================================================================
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class IPlotControlEvents_SinkHelper : IPlotControlEvents
	{

		/// <summary>
		/// Mirrors the container sink's handler fields and adds one for right clicks.
		/// </summary>
		public IPlotControlEvents_OnActivateEventHandler m_OnActivateDelegate;
		public IPlotControlEvents_OnClickEventHandler m_OnClickDelegate;
		public IPlotControlEvents_OnCreateEventHandler m_OnCreateDelegate;
		public IPlotControlEvents_OnDblClickEventHandler m_OnDblClickDelegate;
		public IPlotControlEvents_OnDestroyEventHandler m_OnDestroyDelegate;
		public IPlotControlEvents_OnDeactivateEventHandler m_OnDeactivateDelegate;
		public IPlotControlEvents_OnKeyPressEventHandler m_OnKeyPressDelegate;
		public IPlotControlEvents_OnPaintEventHandler m_OnPaintDelegate;
		public IPlotControlEvents_OnStateChangeEventHandler m_OnStateChangeDelegate;
		public IPlotControlEvents_OnPointTrackEventHandler m_OnPointTrackDelegate;
		public IPlotControlEvents_OnRightClickEventHandler m_OnRightClickDelegate;
		public int m_dwCookie;
		public void OnActivate()
		{
			if (m_OnActivateDelegate != null)
			{
				m_OnActivateDelegate();
				return;
			}
		}

		public void OnClick()
		{
			if (m_OnClickDelegate != null)
			{
				m_OnClickDelegate();
				return;
			}
		}

		public void OnCreate()
		{
			if (m_OnCreateDelegate != null)
			{
				m_OnCreateDelegate();
				return;
			}
		}
		public void OnDblClick()
		{
			if (m_OnDblClickDelegate != null)
			{
				m_OnDblClickDelegate();
				return;
			}
		}

		public void OnDestroy()
		{
			if (m_OnDestroyDelegate != null)
			{
				m_OnDestroyDelegate();
				return;
			}
		}

		public void OnDeactivate()
		{
			if (m_OnDeactivateDelegate != null)
			{
				m_OnDeactivateDelegate();
				return;
			}
		}
		/// <summary>
		/// As with the container sink, Key is passed by reference, so a handler's change to it
		/// returns to the COM caller.
		/// </summary>
		public void OnKeyPress(ref short Key)
		{
			if (m_OnKeyPressDelegate != null)
			{
				m_OnKeyPressDelegate(ref Key);
				return;
			}
		}

		public void OnPaint()
		{
			if (m_OnPaintDelegate != null)
			{
				m_OnPaintDelegate();
				return;
			}
		}
		public void OnStateChange(EPlotControlMode Mode, IRenderer Renderer, IRenderDevice RenderDevice)
		{
			if (m_OnStateChangeDelegate != null)
			{
				m_OnStateChangeDelegate(Mode, Renderer, RenderDevice);
				return;
			}
		}

		/// <summary>
		/// The world and data coordinates are passed by reference, so values set by the handler
		/// reach the event source.
		/// </summary>
		public void OnPointTrack(IPlotControlFrameState FrameState, IPlotScene Scene, int X, int Y, int Message, ref float WorldX, ref float WorldY, ref float WorldZ, ref float DataX, ref float DataY, ref float DataZ)
		{
			if (m_OnPointTrackDelegate != null)
			{
				m_OnPointTrackDelegate(FrameState, Scene, X, Y, Message, ref WorldX, ref WorldY, ref WorldZ, ref DataX, ref DataY, ref DataZ);
				return;
			}
		}

		/// <summary>
		/// Passes the click position on by value. When no handler is set, nothing happens.
		/// </summary>
		public void OnRightClick(int X, int Y)
		{
			if (m_OnRightClickDelegate != null)
			{
				m_OnRightClickDelegate(X, Y);
				return;
			}
		}

		/// <summary>
		/// Clears the cookie and all eleven handler fields, including the right-click one that the
		/// container sink lacks.
		/// </summary>
		internal IPlotControlEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_OnActivateDelegate = null;
			m_OnClickDelegate = null;
			m_OnCreateDelegate = null;
			m_OnDblClickDelegate = null;
			m_OnDestroyDelegate = null;
			m_OnDeactivateDelegate = null;
			m_OnKeyPressDelegate = null;
			m_OnPaintDelegate = null;
			m_OnStateChangeDelegate = null;
			m_OnPointTrackDelegate = null;
			m_OnRightClickDelegate = null;
		}

	}
}
