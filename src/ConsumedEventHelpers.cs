/*
 * Connects COM connection-point events to .NET delegates: each provider wraps an object that
 * implements IConnectionPointContainer and, for the plot container events, turns every delegate
 * subscription into its own Advise call with a fresh sink helper. The connection point is looked
 * up on the first subscription, and each listed helper keeps the cookie that Advise returned so
 * the matching removal can Unadvise it. Adds, removals and the finalizer share the connection
 * point and helper list under a lock on the provider. When the last helper goes, the connection
 * point is released and both fields return to null, so a later subscription looks it up again.
 * Dispose runs the finalizer's cleanup through reflection and then suppresses finalization.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;

namespace BelneLia.ProcessTools.Plotter
{
#region IPlotContainerEvents Event class.
    internal sealed partial class IPlotContainerEvents_EventProvider : IPlotContainerEvents_Event, IDisposable
    {
        /// <summary>
        /// Set by the constructor from the wrapped object and kept for the provider's lifetime;
        /// Init asks it for the connection point each time the previous one has been released.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// One sink helper per added handler, in the order added, each holding its cookie; null
        /// until the first add and null again after the last handler is removed, in step with
        /// m_ConnectionPoint.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means no handler is connected: add methods test it to decide whether Init must run,
        /// and the finalizer tests it to decide whether anything needs unadvising.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Fetches the connection point for the event interface named by the byte array and starts
        /// an empty helper list; it is called only while m_ConnectionPoint is null, so it never
        /// replaces a list that still holds connected helpers.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint aConnectionPoint = null;
            // The sixteen bytes form the interface identifier handed to FindConnectionPoint; each
            // provider class uses its own fixed value.
            Guid tmp_guid = new Guid(new byte[] { 34, 15, 181, 84, 147, 19, 30, 70, 153, 124, 17, 17, 114, 59, 137, 206 });
            // The identifier goes in by ref because the interop signature declares it so, and the
            // connection point comes back through the out parameter.
            m_ConnectionPointContainer.FindConnectionPoint(ref tmp_guid, out aConnectionPoint);
            m_ConnectionPoint = aConnectionPoint;
            // A new list replaces any previous one; remove nulls the list at the same moment it
            // nulls the connection point, so no listed helper is dropped here.
            m_aEventSinkHelpers = new ArrayList();
        }

        #region IPlotContainerEvents_Event Members

        /// <summary>
        /// Connects a handler by giving it its own sink helper and its own Advise call, so adding
        /// the same handler twice yields two helpers and two cookies, and each needs its own
        /// remove.
        /// </summary>
        public void add_OnActivate(IPlotContainerEvents_OnActivateEventHandler handler)
        {
            // The lock on the provider serializes every add, every remove and the finalizer, so
            // the lazy Init and the list updates never interleave.
            Monitor.Enter(this);
            try
            {
                // First subscription, or first after the last one was removed: look the connection
                // point up again and start a fresh list.
                if (m_ConnectionPoint == null)
                    Init();

                IPlotContainerEvents_SinkHelper aSinkHelper = new IPlotContainerEvents_SinkHelper();
                Int32 cookie;
                // Advise registers the helper as a sink and returns the cookie needed to
                // disconnect it; if it throws, the helper is never listed and the finally block
                // still releases the lock.
                m_ConnectionPoint.Advise(aSinkHelper, out cookie);
                aSinkHelper.m_dwCookie = cookie;
                // Only this event's delegate field is set here, which is what lets
                // remove_OnActivate tell this helper apart from helpers added for other events.
                aSinkHelper.m_OnActivateDelegate = handler;
                // Listed only after Advise succeeded, so every entry in the list carries a cookie
                // the connection point issued.
                m_aEventSinkHelpers.Add(aSinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Disconnects the first helper whose OnActivate delegate equals the handler; an unknown
        /// handler, or a call before any add, changes nothing. Example: after adding A then B the
        /// list is [A, B]; removing A captures a count of 2, matches at index 0, unadvises it and
        /// keeps the connection point; removing B then captures 1 and releases it.
        /// </summary>
        public void remove_OnActivate(IPlotContainerEvents_OnActivateEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                // A null list means nothing is connected, so there is nothing to unadvise.
                if (m_aEventSinkHelpers != null)
                {
                    // The count is captured before RemoveAt; the loop breaks right after removing,
                    // so the stale bound is never used to index past the shortened list.
                    Int32 aSinkHelpersCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < aSinkHelpersCount; i++)
                    {
                        IPlotContainerEvents_SinkHelper aSinkHelper = (IPlotContainerEvents_SinkHelper)m_aEventSinkHelpers[i];
                        // The null test skips helpers created for other events, whose OnActivate
                        // field this class does not set; delegate Equals compares target and
                        // method, so a new delegate for the same method on the same object still
                        // matches.
                        if (aSinkHelper.m_OnActivateDelegate != null && aSinkHelper.m_OnActivateDelegate.Equals(handler))
                        {
                            // Taken out of the list before Unadvise, so if Unadvise throws the
                            // entry is already gone.
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(aSinkHelper.m_dwCookie);
                            // This compares the count from before removal, so a value of 1 means
                            // the list has just become empty.
                            if (aSinkHelpersCount <= 1)
                            {
                                // Releasing the wrapper and nulling both fields returns the
                                // provider to its starting state; the next add calls Init again.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            // Only one helper is removed per call, matching one helper per add.
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same sequence as add_OnActivate, storing the handler in the click delegate field; the
        /// helper is advised on the connection point that helpers for every other event also use.
        /// </summary>
        public void add_OnClick(IPlotContainerEvents_OnClickEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                // Init runs only when no connection point is held, which covers both the very
                // first add of any event and the first add after all handlers were removed.
                if (m_ConnectionPoint == null)
                    Init();

                IPlotContainerEvents_SinkHelper aSinkHelper = new IPlotContainerEvents_SinkHelper();
                Int32 cookie;
                // The cookie is stored on the helper immediately, because remove and the finalizer
                // need it to disconnect this sink.
                m_ConnectionPoint.Advise(aSinkHelper, out cookie);
                aSinkHelper.m_dwCookie = cookie;
                aSinkHelper.m_OnClickDelegate = handler;
                m_aEventSinkHelpers.Add(aSinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Looks only at helpers whose click delegate is set; since all events share one list,
        /// removing the last click handler releases the connection point only when no handlers for
        /// other events remain.
        /// </summary>
        public void remove_OnClick(IPlotContainerEvents_OnClickEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    Int32 aSinkHelpersCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < aSinkHelpersCount; i++)
                    {
                        IPlotContainerEvents_SinkHelper aSinkHelper = (IPlotContainerEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (aSinkHelper.m_OnClickDelegate != null && aSinkHelper.m_OnClickDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(aSinkHelper.m_dwCookie);
                            // Example: one click helper and one paint helper listed gives a
                            // captured count of 2, so removing the click handler leaves the
                            // connection point held for the paint helper.
                            if (aSinkHelpersCount <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same sequence as the other add methods, with the handler stored in the create delegate
        /// field.
        /// </summary>
        public void add_OnCreate(IPlotContainerEvents_OnCreateEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();

                IPlotContainerEvents_SinkHelper aSinkHelper = new IPlotContainerEvents_SinkHelper();
                Int32 cookie;
                m_ConnectionPoint.Advise(aSinkHelper, out cookie);
                aSinkHelper.m_dwCookie = cookie;
                // The create field is the one remove_OnCreate checks, so a handler added here can
                // be removed only through remove_OnCreate.
                aSinkHelper.m_OnCreateDelegate = handler;
                m_aEventSinkHelpers.Add(aSinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the first listed helper carrying an equal create handler, in add order; later
        /// duplicates stay connected until removed by further calls.
        /// </summary>
        public void remove_OnCreate(IPlotContainerEvents_OnCreateEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    Int32 aSinkHelpersCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < aSinkHelpersCount; i++)
                    {
                        IPlotContainerEvents_SinkHelper aSinkHelper = (IPlotContainerEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (aSinkHelper.m_OnCreateDelegate != null && aSinkHelper.m_OnCreateDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(aSinkHelper.m_dwCookie);
                            // Reached with a count of 1 only when the helper just removed was the
                            // single one listed, whatever event it served.
                            if (aSinkHelpersCount <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same sequence as the other add methods, with the handler stored in the double-click
        /// delegate field.
        /// </summary>
        public void add_OnDblClick(IPlotContainerEvents_OnDblClickEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();

                IPlotContainerEvents_SinkHelper aSinkHelper = new IPlotContainerEvents_SinkHelper();
                Int32 cookie;
                // If the connection point rejects the sink, the exception leaves before anything
                // is listed, so the list and the connected sinks stay in step.
                m_ConnectionPoint.Advise(aSinkHelper, out cookie);
                aSinkHelper.m_dwCookie = cookie;
                aSinkHelper.m_OnDblClickDelegate = handler;
                m_aEventSinkHelpers.Add(aSinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the first listed helper carrying an equal double-click handler; a null handler
        /// never matches, because Equals with null returns false.
        /// </summary>
        public void remove_OnDblClick(IPlotContainerEvents_OnDblClickEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    Int32 aSinkHelpersCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < aSinkHelpersCount; i++)
                    {
                        IPlotContainerEvents_SinkHelper aSinkHelper = (IPlotContainerEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (aSinkHelper.m_OnDblClickDelegate != null && aSinkHelper.m_OnDblClickDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(aSinkHelper.m_dwCookie);
                            if (aSinkHelpersCount <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same sequence as the other add methods, with the handler stored in the destroy delegate
        /// field.
        /// </summary>
        public void add_OnDestroy(IPlotContainerEvents_OnDestroyEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();

                IPlotContainerEvents_SinkHelper aSinkHelper = new IPlotContainerEvents_SinkHelper();
                Int32 cookie;
                m_ConnectionPoint.Advise(aSinkHelper, out cookie);
                aSinkHelper.m_dwCookie = cookie;
                aSinkHelper.m_OnDestroyDelegate = handler;
                m_aEventSinkHelpers.Add(aSinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the first listed helper carrying an equal destroy handler, using the same
        /// count-before-removal test to decide when to release the connection point.
        /// </summary>
        public void remove_OnDestroy(IPlotContainerEvents_OnDestroyEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    Int32 aSinkHelpersCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < aSinkHelpersCount; i++)
                    {
                        IPlotContainerEvents_SinkHelper aSinkHelper = (IPlotContainerEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (aSinkHelper.m_OnDestroyDelegate != null && aSinkHelper.m_OnDestroyDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(aSinkHelper.m_dwCookie);
                            if (aSinkHelpersCount <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same sequence as the other add methods, with the handler stored in the deactivate
        /// delegate field.
        /// </summary>
        public void add_OnDeactivate(IPlotContainerEvents_OnDeactivateEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();

                IPlotContainerEvents_SinkHelper aSinkHelper = new IPlotContainerEvents_SinkHelper();
                Int32 cookie;
                m_ConnectionPoint.Advise(aSinkHelper, out cookie);
                aSinkHelper.m_dwCookie = cookie;
                aSinkHelper.m_OnDeactivateDelegate = handler;
                m_aEventSinkHelpers.Add(aSinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the first listed helper carrying an equal deactivate handler; the loop scans in
        /// add order and stops at the first match.
        /// </summary>
        public void remove_OnDeactivate(IPlotContainerEvents_OnDeactivateEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    Int32 aSinkHelpersCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < aSinkHelpersCount; i++)
                    {
                        IPlotContainerEvents_SinkHelper aSinkHelper = (IPlotContainerEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (aSinkHelper.m_OnDeactivateDelegate != null && aSinkHelper.m_OnDeactivateDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(aSinkHelper.m_dwCookie);
                            if (aSinkHelpersCount <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same sequence as the other add methods, with the handler stored in the key-press
        /// delegate field.
        /// </summary>
        public void add_OnKeyPress(IPlotContainerEvents_OnKeyPressEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();

                IPlotContainerEvents_SinkHelper aSinkHelper = new IPlotContainerEvents_SinkHelper();
                Int32 cookie;
                m_ConnectionPoint.Advise(aSinkHelper, out cookie);
                aSinkHelper.m_dwCookie = cookie;
                aSinkHelper.m_OnKeyPressDelegate = handler;
                m_aEventSinkHelpers.Add(aSinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the first listed helper carrying an equal key-press handler.
        /// </summary>
        public void remove_OnKeyPress(IPlotContainerEvents_OnKeyPressEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    Int32 aSinkHelpersCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < aSinkHelpersCount; i++)
                    {
                        IPlotContainerEvents_SinkHelper aSinkHelper = (IPlotContainerEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (aSinkHelper.m_OnKeyPressDelegate != null && aSinkHelper.m_OnKeyPressDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(aSinkHelper.m_dwCookie);
                            if (aSinkHelpersCount <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same sequence as the other add methods, with the handler stored in the paint delegate
        /// field.
        /// </summary>
        public void add_OnPaint(IPlotContainerEvents_OnPaintEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();

                IPlotContainerEvents_SinkHelper aSinkHelper = new IPlotContainerEvents_SinkHelper();
                Int32 cookie;
                m_ConnectionPoint.Advise(aSinkHelper, out cookie);
                aSinkHelper.m_dwCookie = cookie;
                aSinkHelper.m_OnPaintDelegate = handler;
                m_aEventSinkHelpers.Add(aSinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the first listed helper carrying an equal paint handler; helpers that serve
        /// other events keep their positions, shifted down by one if they came after it.
        /// </summary>
        public void remove_OnPaint(IPlotContainerEvents_OnPaintEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    Int32 aSinkHelpersCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < aSinkHelpersCount; i++)
                    {
                        IPlotContainerEvents_SinkHelper aSinkHelper = (IPlotContainerEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (aSinkHelper.m_OnPaintDelegate != null && aSinkHelper.m_OnPaintDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(aSinkHelper.m_dwCookie);
                            if (aSinkHelpersCount <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same sequence as the other add methods, with the handler stored in the state-change
        /// delegate field.
        /// </summary>
        public void add_OnStateChange(IPlotContainerEvents_OnStateChangeEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();

                IPlotContainerEvents_SinkHelper aSinkHelper = new IPlotContainerEvents_SinkHelper();
                Int32 cookie;
                m_ConnectionPoint.Advise(aSinkHelper, out cookie);
                aSinkHelper.m_dwCookie = cookie;
                aSinkHelper.m_OnStateChangeDelegate = handler;
                m_aEventSinkHelpers.Add(aSinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the first listed helper carrying an equal state-change handler.
        /// </summary>
        public void remove_OnStateChange(IPlotContainerEvents_OnStateChangeEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    Int32 aSinkHelpersCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < aSinkHelpersCount; i++)
                    {
                        IPlotContainerEvents_SinkHelper aSinkHelper = (IPlotContainerEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (aSinkHelper.m_OnStateChangeDelegate != null && aSinkHelper.m_OnStateChangeDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(aSinkHelper.m_dwCookie);
                            if (aSinkHelpersCount <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same sequence as the other add methods, with the handler stored in the point-track
        /// delegate field.
        /// </summary>
        public void add_OnPointTrack(IPlotContainerEvents_OnPointTrackEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();

                IPlotContainerEvents_SinkHelper aSinkHelper = new IPlotContainerEvents_SinkHelper();
                Int32 cookie;
                m_ConnectionPoint.Advise(aSinkHelper, out cookie);
                aSinkHelper.m_dwCookie = cookie;
                aSinkHelper.m_OnPointTrackDelegate = handler;
                m_aEventSinkHelpers.Add(aSinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the first listed helper carrying an equal point-track handler; as in every
        /// remove, an empty or null list makes the call do nothing.
        /// </summary>
        public void remove_OnPointTrack(IPlotContainerEvents_OnPointTrackEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    Int32 aSinkHelpersCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < aSinkHelpersCount; i++)
                    {
                        IPlotContainerEvents_SinkHelper aSinkHelper = (IPlotContainerEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (aSinkHelper.m_OnPointTrackDelegate != null && aSinkHelper.m_OnPointTrackDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(aSinkHelper.m_dwCookie);
                            if (aSinkHelpersCount <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Explicit interface implementation: code subscribing through the event interface lands in
        /// add_OnActivate and remove_OnActivate, so both routes take the same lock and keep the
        /// same bookkeeping.
        /// </summary>
        event IPlotContainerEvents_OnActivateEventHandler IPlotContainerEvents_Event.OnActivate
        {
            add { add_OnActivate(value); }
            remove { remove_OnActivate(value); }
        }

        /// <summary>
        /// Each event below forwards to the add_ and remove_ pair with the same suffix; none keeps
        /// a delegate field of its own.
        /// </summary>
        event IPlotContainerEvents_OnClickEventHandler IPlotContainerEvents_Event.OnClick
        {
            add { add_OnClick(value); }
            remove { remove_OnClick(value); }
        }

        event IPlotContainerEvents_OnCreateEventHandler IPlotContainerEvents_Event.OnCreate
        {
            add { add_OnCreate(value); }
            remove { remove_OnCreate(value); }
        }

        event IPlotContainerEvents_OnDblClickEventHandler IPlotContainerEvents_Event.OnDblClick
        {
            add { add_OnDblClick(value); }
            remove { remove_OnDblClick(value); }
        }

        event IPlotContainerEvents_OnDestroyEventHandler IPlotContainerEvents_Event.OnDestroy
        {
            add { add_OnDestroy(value); }
            remove { remove_OnDestroy(value); }
        }

        event IPlotContainerEvents_OnDeactivateEventHandler IPlotContainerEvents_Event.OnDeactivate
        {
            add { add_OnDeactivate(value); }
            remove { remove_OnDeactivate(value); }
        }

        event IPlotContainerEvents_OnKeyPressEventHandler IPlotContainerEvents_Event.OnKeyPress
        {
            add { add_OnKeyPress(value); }
            remove { remove_OnKeyPress(value); }
        }

        event IPlotContainerEvents_OnPaintEventHandler IPlotContainerEvents_Event.OnPaint
        {
            add { add_OnPaint(value); }
            remove { remove_OnPaint(value); }
        }

        event IPlotContainerEvents_OnStateChangeEventHandler IPlotContainerEvents_Event.OnStateChange
        {
            add { add_OnStateChange(value); }
            remove { remove_OnStateChange(value); }
        }

        /// <summary>
        /// Last of the ten forwarding events, matching the ten add and remove pairs above.
        /// </summary>
        event IPlotContainerEvents_OnPointTrackEventHandler IPlotContainerEvents_Event.OnPointTrack
        {
            add { add_OnPointTrack(value); }
            remove { remove_OnPointTrack(value); }
        }
        
        #endregion

        /// <summary>
        /// Only stores the container; no connection point is looked up until the first handler is
        /// added. The cast queries the wrapped object for IConnectionPointContainer and throws
        /// InvalidCastException if it does not support it.
        /// </summary>
        public IPlotContainerEvents_EventProvider(object objectWithConnectionPoints)
        {
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)objectWithConnectionPoints;
        }

        /// <summary>
        /// Unadvises every listed sink and releases the connection point, from Dispose or from the
        /// collector; nothing is connected while the connection point is null.
        /// </summary>
        ~IPlotContainerEvents_EventProvider()
        {
            Monitor.Enter(this);
            try
            {
                // The connection point is non-null only between Init and the last remove, and in
                // that span the list is non-null too, so the list itself is not null-checked here.
                if (m_ConnectionPoint != null)
                {
                    Int32 aSinkHelpersCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < aSinkHelpersCount; i++)
                    {
                        IPlotContainerEvents_SinkHelper aSinkHelper = (IPlotContainerEvents_SinkHelper)m_aEventSinkHelpers[i];
                        // Every listed helper is unadvised, whichever event it serves.
                        m_ConnectionPoint.Unadvise(aSinkHelper.m_dwCookie);
                    }
                    // The wrapper is released only after all sinks are disconnected, in the same
                    // order remove uses.
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                }
            }
            catch (Exception)
            {
                // A finalizer lets no exception out.
            }
            finally
            {
                // Exiting in finally keeps the lock from being held if the cleanup above throws.
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Reuses the finalizer for deterministic cleanup: Finalize is protected on Object, so it
        /// is fetched with Instance and NonPublic flags, and invoking it through reflection
        /// dispatches to this class's override.
        /// </summary>
        public void Dispose()
        {
            typeof(object).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
            // Without this, the collector would later run the same cleanup a second time on an
            // object already cleaned up.
            GC.SuppressFinalize(this);
        }
    }
#endregion

#region IRendererEvents Event class.
    internal sealed partial class IRendererEvents_EventProvider : IRendererEvents_Event, IDisposable
    {
        /// <summary>
        /// Same roles as in the plot container provider: the container from the constructor, the
        /// list of sink helpers, and a connection point that is null while nothing is connected.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Matches the plot container Init except for the identifier bytes; it too belongs only
        /// where m_ConnectionPoint is null, since it replaces the helper list.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint aConnectionPoint = null;
            // Differs from the IPGraphEvents identifier only in its first byte, so each provider
            // reaches its own connection point.
            Guid tmp_guid = new Guid(new byte[] { 110, 237, 216, 62, 237, 240, 211, 17, 153, 162, 0, 16, 75, 66, 120, 37 });
            m_ConnectionPointContainer.FindConnectionPoint(ref tmp_guid, out aConnectionPoint);
            m_ConnectionPoint = aConnectionPoint;
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Only stores the container; the cast throws InvalidCastException if the object does not
        /// support IConnectionPointContainer.
        /// </summary>
        public IRendererEvents_EventProvider(object objectWithConnectionPoints)
        {
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)objectWithConnectionPoints;
        }

        /// <summary>
        /// Runs Finalize through reflection, which dispatches to this type's override, then
        /// suppresses finalization so the collector does not repeat it.
        /// </summary>
        public void Dispose()
        {
            typeof(object).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
            GC.SuppressFinalize(this);
        }
    }
#endregion

#region IPGraphEvents Event class.

    internal sealed partial class IPGraphEvents_EventProvider : IPGraphEvents_Event, IDisposable
    {
        /// <summary>
        /// Same roles as in the other providers: the container, the helper list, and a connection
        /// point that is null until Init runs.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Same lookup as the other Init methods, with this provider's own identifier; the list it
        /// creates starts empty.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint aConnectionPoint = null;
            // Shares its last fifteen bytes with the IRendererEvents identifier; the first byte is
            // what tells the two interfaces apart.
            Guid tmp_guid = new Guid(new byte[] { 213, 237, 216, 62, 237, 240, 211, 17, 153, 162, 0, 16, 75, 66, 120, 37 });
            m_ConnectionPointContainer.FindConnectionPoint(ref tmp_guid, out aConnectionPoint);
            m_ConnectionPoint = aConnectionPoint;
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Only stores the container; no COM lookup happens until Init.
        /// </summary>
        public IPGraphEvents_EventProvider(object objectWithConnectionPoints)
        {
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)objectWithConnectionPoints;
        }

        /// <summary>
        /// Same reflective call of Finalize followed by SuppressFinalize as in the other providers.
        /// </summary>
        public void Dispose()
        {
            typeof(object).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
            GC.SuppressFinalize(this);
        }
    }
#endregion
}
