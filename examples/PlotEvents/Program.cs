// Subscribes to a plot control's events over the connection-point stand-in in stubs/, doing the
// part the .NET runtime plays for a COM object: it finds the event provider through the _Event
// interface's ComEventInterface attribute and creates it over the component.
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using BelneLia.ProcessTools.Plotter;
using Stubs;

var component = new ConnectionPointStandIn(typeof(IPlotControlEvents));
// EventProvider is the type the attribute names. CreateInstance hands it the component as its one
// constructor argument, the same way the tests' Provider helper does.
Type providerType = typeof(IPlotControlEvents_Event).GetCustomAttribute<ComEventInterfaceAttribute>().EventProvider;
var control = (IPlotControlEvents_Event)Activator.CreateInstance(providerType, component);

int clicks = 0;
// The handler is kept in a variable so that the removal further down passes this same delegate
// instance.
IPlotControlEvents_OnClickEventHandler onClick = () => Console.WriteLine($"OnClick arrived ({++clicks})");
control.OnClick += onClick;
control.OnRightClick += (x, y) => Console.WriteLine($"OnRightClick arrived at ({x}, {y})");
control.OnKeyPress += (ref key) =>
{
    Console.WriteLine($"OnKeyPress arrived with '{(char)key}'; the handler makes it upper case");
    // Traced: 'q' goes in, the handler writes back 'Q', and the console line after the raise shows
    // 'Q' because the ref reaches the caller's key.
    key = (short)char.ToUpperInvariant((char)key);
};
control.OnPointTrack += (frameState, scene, x, y, message, ref worldX, ref worldY, ref worldZ, ref dataX, ref dataY, ref dataZ) =>
{
    Console.WriteLine($"OnPointTrack arrived at ({x}, {y}), message {(EPPointTrackMessage)message}, world ({worldX}, {worldY}, {worldZ}); the handler snaps the data point to whole numbers");
    // MathF.Round rounds half to even by default. Traced with the values raised below: data 2.4,
    // 7.6, 0.2 become 2, 8, 0, while world stays 0.5, 1.5, 0.
    dataX = MathF.Round(dataX);
    dataY = MathF.Round(dataY);
    dataZ = MathF.Round(dataZ);
};

component.Raise<IPlotControlEvents>(sink => sink.OnClick());
component.Raise<IPlotControlEvents>(sink => sink.OnRightClick(120, 45));
short key = (short)'q';
component.Raise<IPlotControlEvents>(sink => sink.OnKeyPress(ref key));
Console.WriteLine($"the control got back key '{(char)key}'");
float wx = 0.5f, wy = 1.5f, wz = 0f, dx = 2.4f, dy = 7.6f, dz = 0.2f;
// The message travels as an int; the handler casts it back so its name is printed.
component.Raise<IPlotControlEvents>(sink => sink.OnPointTrack(null, null, 300, 200, (int)EPPointTrackMessage.pptmMove, ref wx, ref wy, ref wz, ref dx, ref dy, ref dz));
Console.WriteLine($"the control got back world ({wx}, {wy}, {wz}) and data ({dx}, {dy}, {dz})");

control.OnClick -= onClick;
Console.WriteLine("OnClick handler removed; raising OnClick and OnRightClick again");
// OnClick now reaches no handler, so clicks stays at 1, while OnRightClick still prints; the
// summary line then reports 1.
component.Raise<IPlotControlEvents>(sink => sink.OnClick());
component.Raise<IPlotControlEvents>(sink => sink.OnRightClick(10, 20));
Console.WriteLine($"the OnClick handler ran {clicks} time(s) in all");

((IDisposable)control).Dispose();
Console.WriteLine("provider disposed");
