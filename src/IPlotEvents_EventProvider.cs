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

    /// <summary>
    /// Looks up the event connection point by interface id and starts an empty sink list. Both
    /// fields stay null until this runs.
    /// </summary>
    private void Init()
    {      
      System.Runtime.InteropServices.ComTypes.IConnectionPoint pConnectionPoint = null;
      // Interface id of the outgoing event interface requested from the container.
      Guid guid = new Guid(new byte[] {
        (byte) 0x9d, (byte) 0x0a, (byte) 0x7a, (byte) 0x69, (byte) 0xc0, (byte) 0x5d, (byte) 0xae, (byte) 0x4f,
        (byte) 0xa4, (byte) 0x77, (byte) 0xd2, (byte) 0xd1, (byte) 0xb6, (byte) 0xae, (byte) 0xe5, (byte) 0xaa});           
      m_ConnectionPointContainer.FindConnectionPoint(ref guid, out pConnectionPoint);
      m_ConnectionPoint = pConnectionPoint as System.Runtime.InteropServices.ComTypes.IConnectionPoint;
      m_aEventSinkHelpers = new System.Collections.ArrayList();
    }

    System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer = null;
    System.Collections.ArrayList m_aEventSinkHelpers = null;
    System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint = null;

    public void Dispose()
    {
      typeof(object).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
      // Called after the cleanup, so the runtime does not also finalize this object.
      GC.SuppressFinalize(this);
    }
  }
}

#pragma warning restore 1591
