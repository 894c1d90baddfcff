/*
 * Keeps the connection-point container passed to the constructor. Once Init runs, it also keeps
 * the connection point for the interface identified by its GUID and a fresh, empty sink list.
 */
#pragma warning disable 1591

using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace BelneLia.ProcessTools.Plotter
{

  sealed internal partial class IPlotEvents_EventProvider 
    : IPlotEvents_Event, IDisposable
  {
    public IPlotEvents_EventProvider(Object container)
    {
      m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
    } 

    private void Init()
    {      
      System.Runtime.InteropServices.ComTypes.IConnectionPoint pConnectionPoint = null;
      // Guid(byte[]) requires exactly sixteen bytes; these identify the interface looked up from
      // the container.
      Guid guid = new Guid(new byte[] {
        0x9d, 0x0a, 0x7a, 0x69, 0xc0, 0x5d, 0xae, 0x4f,
        0xa4, 0x77, 0xd2, 0xd1, 0xb6, 0xae, 0xe5, 0xaa});           
      m_ConnectionPointContainer.FindConnectionPoint(ref guid, out pConnectionPoint);
      m_ConnectionPoint = pConnectionPoint;
      m_aEventSinkHelpers = new System.Collections.ArrayList();
    }

    System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer = null;
    System.Collections.ArrayList m_aEventSinkHelpers = null;
    System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint = null;

    /// <summary>
    /// Invokes Finalize through reflection, then suppresses finalization, so the collector does not
    /// call it again for this object.
    /// </summary>
    public void Dispose()
    {
      typeof(object).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
      GC.SuppressFinalize(this);
    }
  }
}

#pragma warning restore 1591
