/*
 * Connects .NET handlers to a COM object's connection point, exposing eleven events through
 * IPlotControlEvents_Event. Adding a handler for any event finds the connection point through the
 * container on first use, then advises a new sink that carries that one delegate and its cookie.
 * Removing a handler unadvises the first sink whose delegate for that event equals it. When the
 * last sink of any kind goes, the point is released and both shared fields return to null, so the
 * next add starts again with Init. Every add and remove locks this instance, and Dispose runs the
 * finalizer body to unadvise whatever remains.
 */
#pragma warning disable 1591

using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace BelneLia.ProcessTools.Plotter
{

    sealed internal partial class IPlotControlEvents_EventProvider
        : IPlotControlEvents_Event, IDisposable
    {
        /// <summary>
        /// Casts the container to IConnectionPointContainer, so an object that does not implement
        /// that interface fails here with InvalidCastException rather than at the first
        /// subscription. Nothing is connected until a handler is added.
        /// </summary>
        public IPlotControlEvents_EventProvider(Object container)
        {
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
        }

        /// <summary>
        /// Called only from the add_ methods, and only while no connection point is held. It asks
        /// the container for the point matching the interface identified below and starts an empty
        /// sink list. After it returns normally, the list and the point exist together.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pConnectionPoint = null;
            // The Guid(byte[]) constructor requires exactly sixteen bytes and throws for any other
            // length.
            Guid guid = new Guid(new byte[] {
        0x89, 0x60, 0x0c, 0x24, 0x2d, 0xb6, 0x4b, 0x44,
        0x85, 0x5a, 0x23, 0x83, 0xd7, 0xed, 0x3d, 0x45});
            // This interop declaration turns a failing result into an exception, which leaves both
            // fields null so a later add tries Init again.
            m_ConnectionPointContainer.FindConnectionPoint(ref guid, out pConnectionPoint);
            m_ConnectionPoint = pConnectionPoint;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Each call creates its own sink and its own COM connection, even for a handler that was
        /// already added. Adding the same delegate twice yields two cookies and two list entries,
        /// and each needs a separate remove.
        /// </summary>
        public void add_OnActivate(IPlotControlEvents_OnActivateEventHandler eventHandler)
        {
            // Locking this instance serializes every add and remove, so Init runs once per
            // connection and the list, the point and the cookies stay in step.
            lock (this)
            {
                // A null point means either first use or that the last handler was removed. In
                // both cases the list is null as well, and Init must rebuild both.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                IPlotControlEvents_SinkHelper sinkObject = new IPlotControlEvents_SinkHelper();
                int dwCookie = 0;
                // Advise registers the sink with the COM object and returns the cookie that
                // Unadvise needs later. If Advise throws, the sink never reaches the list.
                m_ConnectionPoint.Advise(sinkObject, out dwCookie);
                // The cookie is stored on the sink itself, because the remove methods find a sink
                // by its delegate and only then need the cookie.
                sinkObject.m_dwCookie = dwCookie;
                // Only the OnActivate field is set, so this sink matches nothing in the other
                // remove methods.
                sinkObject.m_OnActivateDelegate = eventHandler;
                // The list keeps the sink referenced from managed code for as long as it stays
                // connected.
                m_aEventSinkHelpers.Add(sinkObject);
            }
        }

        /// <summary>
        /// Removes at most one connection: the first listed sink whose OnActivate delegate equals
        /// the handler. Delegate equality compares target and method. A handler that was never
        /// added, or any call after everything was released, does nothing.
        /// </summary>
        public void remove_OnActivate(IPlotControlEvents_OnActivateEventHandler eventHandler)
        {
            lock (this)
            {
                // A null list means no connection point is held, so there is nothing to unadvise.
                if (m_aEventSinkHelpers != null)
                {
                    // The count is read before removal. RemoveAt shifts the later entries, but
                    // that is harmless because the loop breaks right after its one removal.
                    int cntSinks = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < cntSinks; index += 1)
                    {
                        IPlotControlEvents_SinkHelper sinkObject =
                            (IPlotControlEvents_SinkHelper)m_aEventSinkHelpers[index];
                        // Sinks created for other events leave this field null and are skipped.
                        if ((sinkObject.m_OnActivateDelegate != null) &&
                            sinkObject.m_OnActivateDelegate.Equals(eventHandler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            // Unadvise ends the COM connection for this one sink only; the other
                            // listed sinks keep theirs.
                            m_ConnectionPoint.Unadvise(sinkObject.m_dwCookie);
                            // cntSinks is the count before removal, so 1 means the list is now
                            // empty. With three sinks, removing one leaves two and the point is
                            // kept. With one sink, the point is released.
                            if (cntSinks <= 1)
                            {
                                // ReleaseComObject drops the runtime callable wrapper's reference
                                // to the point. Nulling both fields afterwards makes the next add
                                // call Init and makes the finalizer skip its work.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Follows the same steps as add_OnActivate but stores the handler in the OnClick field of
        /// a new sink. All events share one connection point and one list, and each sink holds its
        /// own cookie.
        /// </summary>
        public void add_OnClick(IPlotControlEvents_OnClickEventHandler eventHandler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                IPlotControlEvents_SinkHelper sinkObject = new IPlotControlEvents_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(sinkObject, out dwCookie);
                sinkObject.m_dwCookie = dwCookie;
                sinkObject.m_OnClickDelegate = eventHandler;
                m_aEventSinkHelpers.Add(sinkObject);
            }
        }

        /// <summary>
        /// Scans the shared list for the first sink holding this click handler. The release case
        /// below applies when that sink was the last of any kind, not just the last click sink.
        /// </summary>
        public void remove_OnClick(IPlotControlEvents_OnClickEventHandler eventHandler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int cntSinks = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < cntSinks; index += 1)
                    {
                        IPlotControlEvents_SinkHelper sinkObject =
                            (IPlotControlEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if ((sinkObject.m_OnClickDelegate != null) &&
                    sinkObject.m_OnClickDelegate.Equals(eventHandler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkObject.m_dwCookie);
                            // cntSinks counts sinks for every event, so removing the last click
                            // handler while a paint sink remains keeps the point open.
                            if (cntSinks <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Connects a new sink that carries only the create handler. The cookie read from Advise
        /// stays on that sink for remove_OnCreate.
        /// </summary>
        public void add_OnCreate(IPlotControlEvents_OnCreateEventHandler eventHandler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                IPlotControlEvents_SinkHelper sinkObject = new IPlotControlEvents_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(sinkObject, out dwCookie);
                sinkObject.m_dwCookie = dwCookie;
                sinkObject.m_OnCreateDelegate = eventHandler;
                m_aEventSinkHelpers.Add(sinkObject);
            }
        }

        /// <summary>
        /// Disconnects the first sink whose create delegate equals the handler, then stops. If the
        /// list was already released, the call does nothing.
        /// </summary>
        public void remove_OnCreate(IPlotControlEvents_OnCreateEventHandler eventHandler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int cntSinks = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < cntSinks; index += 1)
                    {
                        IPlotControlEvents_SinkHelper sinkObject =
                            (IPlotControlEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if ((sinkObject.m_OnCreateDelegate != null) &&
                sinkObject.m_OnCreateDelegate.Equals(eventHandler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkObject.m_dwCookie);
                            if (cntSinks <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Connects a sink for the double-click handler, running Init first if the point was never
        /// found or was released by an earlier removal.
        /// </summary>
        public void add_OnDblClick(IPlotControlEvents_OnDblClickEventHandler eventHandler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                IPlotControlEvents_SinkHelper sinkObject = new IPlotControlEvents_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(sinkObject, out dwCookie);
                sinkObject.m_dwCookie = dwCookie;
                sinkObject.m_OnDblClickDelegate = eventHandler;
                m_aEventSinkHelpers.Add(sinkObject);
            }
        }

        /// <summary>
        /// Uses the same search and release rules as the other remove methods, matching on the
        /// double-click field.
        /// </summary>
        public void remove_OnDblClick(IPlotControlEvents_OnDblClickEventHandler eventHandler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int cntSinks = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < cntSinks; index += 1)
                    {
                        IPlotControlEvents_SinkHelper sinkObject =
                            (IPlotControlEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if ((sinkObject.m_OnDblClickDelegate != null) &&
                sinkObject.m_OnDblClickDelegate.Equals(eventHandler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkObject.m_dwCookie);
                            if (cntSinks <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds a destroy handler through its own sink and cookie. Subscribing requires that the
        /// container still answers FindConnectionPoint whenever Init has to run.
        /// </summary>
        public void add_OnDestroy(IPlotControlEvents_OnDestroyEventHandler eventHandler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                IPlotControlEvents_SinkHelper sinkObject = new IPlotControlEvents_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(sinkObject, out dwCookie);
                sinkObject.m_dwCookie = dwCookie;
                sinkObject.m_OnDestroyDelegate = eventHandler;
                m_aEventSinkHelpers.Add(sinkObject);
            }
        }

        /// <summary>
        /// Only the first equal destroy delegate is removed. A handler added twice needs two calls
        /// before both connections end.
        /// </summary>
        public void remove_OnDestroy(IPlotControlEvents_OnDestroyEventHandler eventHandler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int cntSinks = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < cntSinks; index += 1)
                    {
                        IPlotControlEvents_SinkHelper sinkObject =
                            (IPlotControlEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if ((sinkObject.m_OnDestroyDelegate != null) &&
                sinkObject.m_OnDestroyDelegate.Equals(eventHandler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkObject.m_dwCookie);
                            if (cntSinks <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gives the deactivate handler a dedicated sink. Any other event's sink already in the
        /// list shares the connection point found earlier.
        /// </summary>
        public void add_OnDeactivate(IPlotControlEvents_OnDeactivateEventHandler eventHandler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                IPlotControlEvents_SinkHelper sinkObject = new IPlotControlEvents_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(sinkObject, out dwCookie);
                sinkObject.m_dwCookie = dwCookie;
                sinkObject.m_OnDeactivateDelegate = eventHandler;
                m_aEventSinkHelpers.Add(sinkObject);
            }
        }

        /// <summary>
        /// Matches on the deactivate field. Sinks for other events are never unadvised here, even
        /// when they hold the same delegate object.
        /// </summary>
        public void remove_OnDeactivate(IPlotControlEvents_OnDeactivateEventHandler eventHandler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int cntSinks = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < cntSinks; index += 1)
                    {
                        IPlotControlEvents_SinkHelper sinkObject =
                            (IPlotControlEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if ((sinkObject.m_OnDeactivateDelegate != null) &&
                sinkObject.m_OnDeactivateDelegate.Equals(eventHandler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkObject.m_dwCookie);
                            if (cntSinks <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a key-press handler, creating the connection point lazily under the same lock
        /// as every other event.
        /// </summary>
        public void add_OnKeyPress(IPlotControlEvents_OnKeyPressEventHandler eventHandler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                IPlotControlEvents_SinkHelper sinkObject = new IPlotControlEvents_SinkHelper();
                int dwCookie = 0;
                // Advise runs while the lock is held, so a concurrent remove cannot release the
                // point between the null check and this call.
                m_ConnectionPoint.Advise(sinkObject, out dwCookie);
                sinkObject.m_dwCookie = dwCookie;
                sinkObject.m_OnKeyPressDelegate = eventHandler;
                m_aEventSinkHelpers.Add(sinkObject);
            }
        }

        /// <summary>
        /// Unadvises the first sink carrying this key-press delegate and releases the point when
        /// the list had only that one entry.
        /// </summary>
        public void remove_OnKeyPress(IPlotControlEvents_OnKeyPressEventHandler eventHandler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int cntSinks = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < cntSinks; index += 1)
                    {
                        IPlotControlEvents_SinkHelper sinkObject =
                            (IPlotControlEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if ((sinkObject.m_OnKeyPressDelegate != null) &&
                sinkObject.m_OnKeyPressDelegate.Equals(eventHandler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkObject.m_dwCookie);
                            if (cntSinks <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Paint handlers get their own sink and cookie like every other event. Nothing here merges
        /// several handlers into one connection.
        /// </summary>
        public void add_OnPaint(IPlotControlEvents_OnPaintEventHandler eventHandler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                IPlotControlEvents_SinkHelper sinkObject = new IPlotControlEvents_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(sinkObject, out dwCookie);
                sinkObject.m_dwCookie = dwCookie;
                sinkObject.m_OnPaintDelegate = eventHandler;
                m_aEventSinkHelpers.Add(sinkObject);
            }
        }

        /// <summary>
        /// Same removal path as the other events, keyed on the paint field of each sink.
        /// </summary>
        public void remove_OnPaint(IPlotControlEvents_OnPaintEventHandler eventHandler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int cntSinks = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < cntSinks; index += 1)
                    {
                        IPlotControlEvents_SinkHelper sinkObject =
                            (IPlotControlEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if ((sinkObject.m_OnPaintDelegate != null) &&
                sinkObject.m_OnPaintDelegate.Equals(eventHandler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkObject.m_dwCookie);
                            if (cntSinks <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Connects a new sink for the state-change handler. The cookie is kept so the matching
        /// remove can disconnect exactly this sink.
        /// </summary>
        public void add_OnStateChange(IPlotControlEvents_OnStateChangeEventHandler eventHandler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                IPlotControlEvents_SinkHelper sinkObject = new IPlotControlEvents_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(sinkObject, out dwCookie);
                sinkObject.m_dwCookie = dwCookie;
                sinkObject.m_OnStateChangeDelegate = eventHandler;
                m_aEventSinkHelpers.Add(sinkObject);
            }
        }

        /// <summary>
        /// Looks up the state-change delegate in the shared list. When nothing matches, the list
        /// and point stay untouched.
        /// </summary>
        public void remove_OnStateChange(IPlotControlEvents_OnStateChangeEventHandler eventHandler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int cntSinks = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < cntSinks; index += 1)
                    {
                        IPlotControlEvents_SinkHelper sinkObject =
                            (IPlotControlEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if ((sinkObject.m_OnStateChangeDelegate != null) &&
                sinkObject.m_OnStateChangeDelegate.Equals(eventHandler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkObject.m_dwCookie);
                            if (cntSinks <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a point-track handler; Init runs here whenever the shared point is currently
        /// null.
        /// </summary>
        public void add_OnPointTrack(IPlotControlEvents_OnPointTrackEventHandler eventHandler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                IPlotControlEvents_SinkHelper sinkObject = new IPlotControlEvents_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(sinkObject, out dwCookie);
                sinkObject.m_dwCookie = dwCookie;
                sinkObject.m_OnPointTrackDelegate = eventHandler;
                m_aEventSinkHelpers.Add(sinkObject);
            }
        }

        /// <summary>
        /// Removes the first matching point-track sink. When that sink was the only one listed, the
        /// whole connection point is released.
        /// </summary>
        public void remove_OnPointTrack(IPlotControlEvents_OnPointTrackEventHandler eventHandler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int cntSinks = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < cntSinks; index += 1)
                    {
                        IPlotControlEvents_SinkHelper sinkObject =
                            (IPlotControlEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if ((sinkObject.m_OnPointTrackDelegate != null) &&
                sinkObject.m_OnPointTrackDelegate.Equals(eventHandler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkObject.m_dwCookie);
                            if (cntSinks <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Connects a sink for the right-click handler; it follows the same per-handler connection
        /// rule as the other ten events.
        /// </summary>
        public void add_OnRightClick(IPlotControlEvents_OnRightClickEventHandler eventHandler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                IPlotControlEvents_SinkHelper sinkObject = new IPlotControlEvents_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(sinkObject, out dwCookie);
                sinkObject.m_dwCookie = dwCookie;
                sinkObject.m_OnRightClickDelegate = eventHandler;
                m_aEventSinkHelpers.Add(sinkObject);
            }
        }

        /// <summary>
        /// Finds and unadvises the first right-click sink equal to the handler, releasing the point
        /// when the list becomes empty.
        /// </summary>
        public void remove_OnRightClick(IPlotControlEvents_OnRightClickEventHandler eventHandler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int cntSinks = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < cntSinks; index += 1)
                    {
                        IPlotControlEvents_SinkHelper sinkObject =
                            (IPlotControlEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if ((sinkObject.m_OnRightClickDelegate != null) &&
                    sinkObject.m_OnRightClickDelegate.Equals(eventHandler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkObject.m_dwCookie);
                            if (cntSinks <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// These explicit interface events send subscriptions made through IPlotControlEvents_Event
        /// to the public add_ and remove_ methods. Both paths therefore share the same lock, list
        /// and connection point.
        /// </summary>
        event IPlotControlEvents_OnActivateEventHandler IPlotControlEvents_Event.OnActivate
        {
            add { add_OnActivate(value); }
            remove { remove_OnActivate(value); }
        }

        event IPlotControlEvents_OnClickEventHandler IPlotControlEvents_Event.OnClick
        {
            add { add_OnClick(value); }
            remove { remove_OnClick(value); }
        }

        event IPlotControlEvents_OnCreateEventHandler IPlotControlEvents_Event.OnCreate
        {
            add { add_OnCreate(value); }
            remove { remove_OnCreate(value); }
        }

        event IPlotControlEvents_OnDblClickEventHandler IPlotControlEvents_Event.OnDblClick
        {
            add { add_OnDblClick(value); }
            remove { remove_OnDblClick(value); }
        }

        event IPlotControlEvents_OnDestroyEventHandler IPlotControlEvents_Event.OnDestroy
        {
            add { add_OnDestroy(value); }
            remove { remove_OnDestroy(value); }
        }

        event IPlotControlEvents_OnDeactivateEventHandler IPlotControlEvents_Event.OnDeactivate
        {
            add { add_OnDeactivate(value); }
            remove { remove_OnDeactivate(value); }
        }

        event IPlotControlEvents_OnKeyPressEventHandler IPlotControlEvents_Event.OnKeyPress
        {
            add { add_OnKeyPress(value); }
            remove { remove_OnKeyPress(value); }
        }

        event IPlotControlEvents_OnPaintEventHandler IPlotControlEvents_Event.OnPaint
        {
            add { add_OnPaint(value); }
            remove { remove_OnPaint(value); }
        }

        event IPlotControlEvents_OnStateChangeEventHandler IPlotControlEvents_Event.OnStateChange
        {
            add { add_OnStateChange(value); }
            remove { remove_OnStateChange(value); }
        }

        event IPlotControlEvents_OnPointTrackEventHandler IPlotControlEvents_Event.OnPointTrack
        {
            add { add_OnPointTrack(value); }
            remove { remove_OnPointTrack(value); }
        }

        /// <summary>
        /// As with the other events, += and -= reach the COM connection immediately; no delegate is
        /// stored in a field of this class.
        /// </summary>
        event IPlotControlEvents_OnRightClickEventHandler IPlotControlEvents_Event.OnRightClick
        {
            add { add_OnRightClick(value); }
            remove { remove_OnRightClick(value); }
        }

        /// <summary>
        /// Set once by the constructor and used only by Init, which looks the connection point up
        /// again after each release.
        /// </summary>
        System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer = null;
        /// <summary>
        /// Holds one entry per successful Advise. It is null until the first add and again after
        /// the last remove.
        /// </summary>
        System.Collections.ArrayList m_aEventSinkHelpers = null;
        /// <summary>
        /// Non-null while at least one sink is listed. The add methods test this field, while the
        /// remove methods test the list.
        /// </summary>
        System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint = null;

        /// <summary>
        /// Disconnects every listed sink and releases the connection point, from Dispose or from
        /// the collector; both fields are null together when nothing is connected.
        /// </summary>
        ~IPlotControlEvents_EventProvider()
        {
            // Any exception from locking, unadvising or releasing is caught below, so neither the
            // finalizer thread nor Dispose sees it.
            try
            {
                lock (this)
                {
                    // Only a held point has sinks to disconnect; when it is null the list is null
                    // too.
                    if (m_ConnectionPoint != null)
                    {
                        int cntSinks = m_aEventSinkHelpers.Count;
                        for (int index = 0; index < cntSinks; index += 1)
                        {
                            IPlotControlEvents_SinkHelper sinkObject =
                                (IPlotControlEvents_SinkHelper)m_aEventSinkHelpers[index];
                            // Each listed sink is unadvised with its own cookie; the list itself
                            // is left unchanged.
                            m_ConnectionPoint.Unadvise(sinkObject.m_dwCookie);
                        }
                        // The point is released once, after all its sinks are disconnected.
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    }
                }
            }
            catch (Exception)
            {
                // A finalizer lets no exception out.
            }
        }

        /// <summary>
        /// Invokes Object.Finalize through reflection, which dispatches to this class's finalizer
        /// and disconnects every remaining sink at once.
        /// </summary>
        public void Dispose()
        {
            typeof(object).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
            // Stops the collector from running the finalizer a second time on this object.
            GC.SuppressFinalize(this);
        }
    }
}

#pragma warning restore 1591
