/*
 * Gives managed code a typed handle on a COM plot container. Every member is an extern call that
 * the runtime forwards to the registered COM class, so no logic or checks run in managed code.
 * Constructing PlotContainer yields a PlotContainerClass, which loads content from a string, a
 * file or a stream and raises events. The two enums carry plain integers across the COM boundary.
 */
namespace BelneLia
{
    namespace ProcessTools
    {
        namespace Plotter
        {
            using System.Runtime.CompilerServices;
            using System.Runtime.InteropServices;

            /// <summary>
            /// ClassInterfaceType.None generates no class interface, so callers go through the
            /// implemented interfaces. The source-interface string names one event interface and
            /// ends with the double null that closes that list.
            /// </summary>
            [TypeLibType((System.Int16)38)]
            [Guid("D02C1273-689F-4E6C-BCDC-8D5B84166162")]
            [ClassInterface(ClassInterfaceType.None)]
            [ComSourceInterfaces("BelneLia.ProcessTools.Plotter.IPlotContainerEvents\x0\x0")]
            [ComImport]
            public class PlotContainerClass : IPlotContainer, PlotContainer, IPlotContainerEvents_Event, IPStorage
            {
                [MethodImpl(MethodImplOptions.InternalCall)]
                [DispId(2)]
                public virtual extern void LoadFromString([In][MarshalAs(UnmanagedType.BStr)] string Source);
                [MethodImpl(MethodImplOptions.InternalCall)]
                [DispId(3)]
                public virtual extern void LoadFromFile([In][MarshalAs(UnmanagedType.BStr)] string Filename);
                [MethodImpl(MethodImplOptions.InternalCall)]
                public virtual extern void SaveToStream([In][MarshalAs(UnmanagedType.IUnknown)] object Stream);
                [MethodImpl(MethodImplOptions.InternalCall)]
                public virtual extern void LoadFromStream([In][MarshalAs(UnmanagedType.IUnknown)] object Stream);
                /// <summary>
                /// Adding a handler hooks it to the container's connection point for that event
                /// interface, and removing the handler unhooks it.
                /// </summary>
                public virtual extern event IPlotContainerEvents_OnActivateEventHandler OnActivate;
                public virtual extern event IPlotContainerEvents_OnClickEventHandler OnClick;
                public virtual extern event IPlotContainerEvents_OnCreateEventHandler OnCreate;
                public virtual extern event IPlotContainerEvents_OnDblClickEventHandler OnDblClick;
                public virtual extern event IPlotContainerEvents_OnDestroyEventHandler OnDestroy;
                public virtual extern event IPlotContainerEvents_OnDeactivateEventHandler OnDeactivate;
                public virtual extern event IPlotContainerEvents_OnKeyPressEventHandler OnKeyPress;
                public virtual extern event IPlotContainerEvents_OnPaintEventHandler OnPaint;
                public virtual extern event IPlotContainerEvents_OnStateChangeEventHandler OnStateChange;
                public virtual extern event IPlotContainerEvents_OnPointTrackEventHandler OnPointTrack;
            }

            [Guid("052FA03B-51A2-4FEA-889F-2C7C07F66CEE")]
            [CoClass(typeof(PlotContainerClass))]
            [ComImport]
            public interface PlotContainer : IPlotContainer, IPlotContainerEvents_Event
            {
            }

            /// <summary>
            /// Members take the values 0 to 3 in written order, and only that integer crosses to
            /// COM. Reordering or inserting a member therefore changes what the native side
            /// receives.
            /// </summary>
            [Guid("3ED8ED52-F0ED-11D3-99A2-00104B427825")]
            public enum TxActiveFormBorderStyle
            {
                afbNone,
                afbSingle,
                afbSunken,
                afbRaised
            }

            /// <summary>
            /// mbLeft is 0, mbRight 1 and mbMiddle 2.
            /// </summary>
            [Guid("3C6D2386-E553-11D4-929E-00B0D03E2F4C")]
            public enum TxMouseButton
            {
                mbLeft,
                mbRight,
                mbMiddle
            }

        }
    }
}
