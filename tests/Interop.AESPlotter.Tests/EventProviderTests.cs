using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using BelneLia.ProcessTools.Plotter;
using Stubs;
using Xunit;

namespace Interop.AESPlotter.Tests
{
    public class EventProviderTests
    {
        const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);

        // Creates the provider named by the _Event interface's ComEventInterface attribute, as the
        // .NET runtime does for a COM object.
        static T Provider<T>(object component) =>
            (T)Activator.CreateInstance(typeof(T).GetCustomAttribute<ComEventInterfaceAttribute>().EventProvider, component);

        [Fact]
        public void PlotControlEventsReachTheirHandlersAndRefArgumentsComeBack()
        {
            var component = new ConnectionPointStandIn(typeof(IPlotControlEvents));
            var control = Provider<IPlotControlEvents_Event>(component);
            var log = new List<string>();
            // Stored so that the -= further down passes the same delegate instance; a fresh lambda
            // would not match it.
            IPlotControlEvents_OnClickEventHandler onClick = () => log.Add("Click");
            control.OnActivate += () => log.Add("Activate");
            control.OnClick += onClick;
            control.OnCreate += () => log.Add("Create");
            control.OnDblClick += () => log.Add("DblClick");
            control.OnDestroy += () => log.Add("Destroy");
            control.OnDeactivate += () => log.Add("Deactivate");
            // The handler logs the incoming key and overwrites it, so the raiser can see whether
            // the ref write came back.
            control.OnKeyPress += (ref key) => { log.Add("KeyPress " + key); key = 66; };
            control.OnPaint += () => log.Add("Paint");
            control.OnStateChange += (mode, renderer, device) => log.Add("StateChange " + mode);
            control.OnPointTrack += (state, scene, x, y, message, ref wx, ref wy, ref wz, ref dx, ref dy, ref dz) =>
            {
                log.Add($"PointTrack {x} {y} {message} {wx} {wy} {wz} {dx} {dy} {dz}");
                wx = 10; wy = 11; wz = 12; dx = 13; dy = 14; dz = 15;
            };
            control.OnRightClick += (x, y) => log.Add($"RightClick {x} {y}");

            short key = 65;
            float wX = 1, wY = 2, wZ = 3, dX = 4, dY = 5, dZ = 6;
            // Each event is raised once, in the order the _Event interface declares them, and each
            // has one handler, so the expected log holds exactly eleven entries in this order. A
            // missing or doubled entry means a handler was lost or connected twice.
            component.Raise<IPlotControlEvents>(s => s.OnActivate());
            component.Raise<IPlotControlEvents>(s => s.OnClick());
            component.Raise<IPlotControlEvents>(s => s.OnCreate());
            component.Raise<IPlotControlEvents>(s => s.OnDblClick());
            component.Raise<IPlotControlEvents>(s => s.OnDestroy());
            component.Raise<IPlotControlEvents>(s => s.OnDeactivate());
            component.Raise<IPlotControlEvents>(s => s.OnKeyPress(ref key));
            component.Raise<IPlotControlEvents>(s => s.OnPaint());
            component.Raise<IPlotControlEvents>(s => s.OnStateChange(EPlotControlMode.pcmRotate, null, null));
            component.Raise<IPlotControlEvents>(s => s.OnPointTrack(null, null, 7, 8, 3, ref wX, ref wY, ref wZ, ref dX, ref dY, ref dZ));
            component.Raise<IPlotControlEvents>(s => s.OnRightClick(20, 30));

            // The PointTrack entry shows message 3 and the six floats 1 to 6 as they went in,
            // before the handler overwrote them.
            Assert.Equal(new[] { "Activate", "Click", "Create", "DblClick", "Destroy", "Deactivate", "KeyPress 65", "Paint",
                "StateChange pcmRotate", "PointTrack 7 8 3 1 2 3 4 5 6", "RightClick 20 30" }, log);
            // The key goes in as 65 and the handler writes 66; that value must travel back through
            // the sink's ref parameter into this local.
            Assert.Equal(66, key);
            // All six ref floats must come back as the handler's 10 to 15, not the 1 to 6 passed
            // in.
            Assert.Equal(new float[] { 10, 11, 12, 13, 14, 15 }, new[] { wX, wY, wZ, dX, dY, dZ });

            log.Clear();
            // Only OnClick's connection goes; Paint is still logged, which shows that the removal
            // did not disturb the other events.
            control.OnClick -= onClick;
            component.Raise<IPlotControlEvents>(s => s.OnClick());
            component.Raise<IPlotControlEvents>(s => s.OnPaint());
            Assert.Equal(new[] { "Paint" }, log);
        }

        [Fact]
        public void PlotContainerEventsReachTheirHandlersAndRefArgumentsComeBack()
        {
            // This mirrors the control test for the container events, with no OnRightClick
            // attached or raised. The handlers write 0 and negative values so that the results
            // differ from the inputs.
            var component = new ConnectionPointStandIn(typeof(IPlotContainerEvents));
            var container = Provider<IPlotContainerEvents_Event>(component);
            var log = new List<string>();
            IPlotContainerEvents_OnPaintEventHandler onPaint = () => log.Add("Paint");
            container.OnActivate += () => log.Add("Activate");
            container.OnClick += () => log.Add("Click");
            container.OnCreate += () => log.Add("Create");
            container.OnDblClick += () => log.Add("DblClick");
            container.OnDestroy += () => log.Add("Destroy");
            container.OnDeactivate += () => log.Add("Deactivate");
            container.OnKeyPress += (ref key) => { log.Add("KeyPress " + key); key = 0; };
            container.OnPaint += onPaint;
            container.OnStateChange += (mode, renderer, device) => log.Add("StateChange " + mode);
            container.OnPointTrack += (state, scene, x, y, message, ref wx, ref wy, ref wz, ref dx, ref dy, ref dz) =>
            {
                log.Add($"PointTrack {x} {y} {message} {wx} {wy} {wz} {dx} {dy} {dz}");
                wx = -1; wy = -2; wz = -3; dx = -4; dy = -5; dz = -6;
            };

            short key = 13;
            float wX = 1, wY = 2, wZ = 3, dX = 4, dY = 5, dZ = 6;
            component.Raise<IPlotContainerEvents>(s => s.OnActivate());
            component.Raise<IPlotContainerEvents>(s => s.OnClick());
            component.Raise<IPlotContainerEvents>(s => s.OnCreate());
            component.Raise<IPlotContainerEvents>(s => s.OnDblClick());
            component.Raise<IPlotContainerEvents>(s => s.OnDestroy());
            component.Raise<IPlotContainerEvents>(s => s.OnDeactivate());
            component.Raise<IPlotContainerEvents>(s => s.OnKeyPress(ref key));
            component.Raise<IPlotContainerEvents>(s => s.OnPaint());
            component.Raise<IPlotContainerEvents>(s => s.OnStateChange(EPlotControlMode.pcmSelect, null, null));
            component.Raise<IPlotContainerEvents>(s => s.OnPointTrack(null, null, 7, 8, 4, ref wX, ref wY, ref wZ, ref dX, ref dY, ref dZ));

            Assert.Equal(new[] { "Activate", "Click", "Create", "DblClick", "Destroy", "Deactivate", "KeyPress 13", "Paint",
                "StateChange pcmSelect", "PointTrack 7 8 4 1 2 3 4 5 6" }, log);
            // The key went in as 13, and the handler's 0 must come back.
            Assert.Equal(0, key);
            Assert.Equal(new float[] { -1, -2, -3, -4, -5, -6 }, new[] { wX, wY, wZ, dX, dY, dZ });

            log.Clear();
            container.OnPaint -= onPaint;
            component.Raise<IPlotContainerEvents>(s => s.OnPaint());
            component.Raise<IPlotContainerEvents>(s => s.OnClick());
            Assert.Equal(new[] { "Click" }, log);
        }

        [Fact]
        public void DisposingAProviderDisconnectsEverySink()
        {
            // There are two separate components and providers, while one counter is shared across
            // all four handlers.
            var controlComponent = new ConnectionPointStandIn(typeof(IPlotControlEvents));
            var control = Provider<IPlotControlEvents_Event>(controlComponent);
            var containerComponent = new ConnectionPointStandIn(typeof(IPlotContainerEvents));
            var container = Provider<IPlotContainerEvents_Event>(containerComponent);
            int calls = 0;
            control.OnClick += () => calls++;
            control.OnRightClick += (x, y) => calls++;
            container.OnClick += () => calls++;
            container.OnPaint += () => calls++;

            ((IDisposable)control).Dispose();
            ((IDisposable)container).Dispose();
            controlComponent.Raise<IPlotControlEvents>(s => s.OnClick());
            controlComponent.Raise<IPlotControlEvents>(s => s.OnRightClick(1, 2));
            containerComponent.Raise<IPlotContainerEvents>(s => s.OnClick());
            containerComponent.Raise<IPlotContainerEvents>(s => s.OnPaint());

            Assert.Equal(0, calls);
        }

        [Fact]
        public void RemovingAHandlerThatWasNeverAddedChangesNothing()
        {
            var component = new ConnectionPointStandIn(typeof(IPlotControlEvents));
            var control = Provider<IPlotControlEvents_Event>(component);
            int added = 0, neverAdded = 0;
            control.OnClick -= () => neverAdded++;
            control.OnClick += () => added++;
            control.OnClick -= () => neverAdded++;
            control.OnDblClick -= () => neverAdded++;

            component.Raise<IPlotControlEvents>(s => s.OnClick());

            // The handler that was really added must still run, exactly once.
            Assert.Equal(1, added);
            Assert.Equal(0, neverAdded);
        }

        [Fact]
        public void AHandlerAddedTwiceRunsTwiceAndOneRemovalDropsOneConnection()
        {
            var component = new ConnectionPointStandIn(typeof(IPlotContainerEvents));
            var container = Provider<IPlotContainerEvents_Event>(component);
            int calls = 0;
            IPlotContainerEvents_OnClickEventHandler onClick = () => calls++;
            container.OnClick += onClick;
            container.OnClick += onClick;

            component.Raise<IPlotContainerEvents>(s => s.OnClick());
            Assert.Equal(2, calls);

            container.OnClick -= onClick;
            component.Raise<IPlotContainerEvents>(s => s.OnClick());
            // Two calls from the first raise, plus one from the single connection left after one
            // removal, gives 3.
            Assert.Equal(3, calls);
        }

        [Fact]
        public void AComponentWithoutTheConnectionPointRefusesTheAddAndConnectsNothing()
        {
            var component = new ConnectionPointStandIn(typeof(IPlotContainerEvents));
            // The control's provider is built over a component that only serves the container's
            // connection point.
            var control = Provider<IPlotControlEvents_Event>(component);
            int calls = 0;

            var refused = Assert.Throws<COMException>(() => control.OnClick += () => calls++);
            Assert.Equal(CONNECT_E_NOCONNECTION, refused.HResult);
            // A second identical add must fail the same way, so a refused add leaves nothing
            // half-connected behind.
            refused = Assert.Throws<COMException>(() => control.OnClick += () => calls++);
            Assert.Equal(CONNECT_E_NOCONNECTION, refused.HResult);

            // The raise reaches the container's point, which has no sinks. Dispose after refused
            // adds must not throw, and the counter must stay at 0.
            component.Raise<IPlotContainerEvents>(s => s.OnClick());
            ((IDisposable)control).Dispose();
            Assert.Equal(0, calls);
        }
    }
}
