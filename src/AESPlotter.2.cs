/*
 * Declares COM interop types through which .NET code drives a native plot container control.
 * Callers load content from a string, a file or a stream, and save it to a stream. They subscribe
 * to the control's events through an event interface. The creatable class forwards every call to
 * the underlying COM object. The enum and the union-like struct describe values exchanged with
 * that library.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace BelneLia.ProcessTools.Plotter
{
	// ----[ Interface: IPlotContainer ]----
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable)]
	[Guid("052FA03B-51A2-4FEA-889F-2C7C07F66CEE")]
	[ComImport]
	public interface IPlotContainer
	{
		/// <summary>
		/// The DispId values 2 and 3 must match the type library, because late-bound callers invoke
		/// these methods by that number. Member order also fixes vtable slots, so reordering or
		/// inserting members breaks early-bound calls.
		/// </summary>
		[DispId(2)]
		void LoadFromString([MarshalAs(UnmanagedType.BStr), In] string Source);
		[DispId(3)]
		void LoadFromFile([MarshalAs(UnmanagedType.BStr), In] string Filename);
		/// <summary>
		/// Stream arrives at the native side as a raw IUnknown pointer, so any COM object can be
		/// passed. The native method decides which interface it queries for.
		/// </summary>
		void SaveToStream([MarshalAs(UnmanagedType.IUnknown), In] object Stream);
		void LoadFromStream([MarshalAs(UnmanagedType.IUnknown), In] object Stream);
	}

	// ----[ Interface: IPlotContainer_NoSave ]----
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable)]
	[Guid("A5C47876-E996-498D-8A15-A93372F37044")]
	[ComImport]
	public interface IPlotContainer_NoSave
	{
		/// <summary>
		/// This variant has only the two load methods, so the stream save and load slots are absent
		/// from its vtable.
		/// </summary>
		[DispId(2)]
		void LoadFromString([MarshalAs(UnmanagedType.BStr), In] string Source);
		[DispId(3)]
		void LoadFromFile([MarshalAs(UnmanagedType.BStr), In] string Filename);
	}

	// ----[ Interface: UnlicPlotContainer ]----
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable)]
	[Guid("C170BF49-AAEB-4FE3-89F5-CFE763150673")]
	[ComImport]
	public interface UnlicPlotContainer : IPlotContainer_NoSave
	{
		/// <summary>
		/// The `new` redeclarations are needed because a ComImport interface's vtable holds only
		/// the members it declares itself. They must repeat the base members in the same order and
		/// with the same DispIds.
		/// </summary>
		[DispId(2)]
		new void LoadFromString([MarshalAs(UnmanagedType.BStr), In] string Source);
		[DispId(3)]
		new void LoadFromFile([MarshalAs(UnmanagedType.BStr), In] string Filename);
	}

	// ----[ Interface: IPlotContainerEvents_Event ]----
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
	[Guid("DDA0D436-A49A-4C3B-AB2B-E43D0D5AC76D")]
	[ComEventInterface(typeof(IPlotContainerEvents), typeof(IPlotContainerEvents_EventProvider))]
	public interface IPlotContainerEvents_Event
	{
		/// <summary>
		/// Subscribing goes through IPlotContainerEvents_EventProvider, named in the
		/// ComEventInterface attribute, which connects a sink to the control's IPlotContainerEvents
		/// source interface.
		/// </summary>
		event IPlotContainerEvents_OnActivateEventHandler OnActivate;
		event IPlotContainerEvents_OnClickEventHandler OnClick;
		event IPlotContainerEvents_OnCreateEventHandler OnCreate;
		event IPlotContainerEvents_OnDblClickEventHandler OnDblClick;
		event IPlotContainerEvents_OnDestroyEventHandler OnDestroy;
		event IPlotContainerEvents_OnDeactivateEventHandler OnDeactivate;
		event IPlotContainerEvents_OnKeyPressEventHandler OnKeyPress;
		event IPlotContainerEvents_OnPaintEventHandler OnPaint;
		event IPlotContainerEvents_OnStateChangeEventHandler OnStateChange;
		event IPlotContainerEvents_OnPointTrackEventHandler OnPointTrack;
	}

	// ----[ CoClass: UnlicPlotContainerClass ]----
	[Guid("48304A90-C26F-45F6-9355-F5AED95D897E")]
	[ComSourceInterfaces("BelneLia.ProcessTools.Plotter.IPlotContainerEvents\0\0")]
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
	[ComImport]
	public class UnlicPlotContainerClass : IPlotContainer, UnlicPlotContainer, IPlotContainerEvents_Event, IPStorage
	{
		/// <summary>
		/// One extern method body satisfies both IPlotContainer and UnlicPlotContainer, since their
		/// signatures match. The runtime routes each call to the wrapped COM object.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		public virtual extern void LoadFromString([MarshalAs(UnmanagedType.BStr), In] string Source);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		public virtual extern void LoadFromFile([MarshalAs(UnmanagedType.BStr), In] string Filename);
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SaveToStream([MarshalAs(UnmanagedType.IUnknown), In] object Stream);
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void LoadFromStream([MarshalAs(UnmanagedType.IUnknown), In] object Stream);
		/// <summary>
		/// These extern events are wired by the runtime to the source interface listed in
		/// ComSourceInterfaces, whose string is a double-null-terminated list of interface names.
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

	// ----[ EnumType: TxPrintScale ]----
	[Guid("3C6D2385-E553-11D4-929E-00B0D03E2F4C")]
	public enum TxPrintScale
	{
		/// <summary>
		/// Only the integer values cross to COM, so they must stay as declared even if the names
		/// change.
		/// </summary>
		poNone			= 0,
		poProportional	= 1,
		poPrintToFit	= 2
	}

	// ----[ Struct: UCoordinate ]----
	[Guid("3ED8ED5B-F0ED-11D3-99A2-00104B427825")]
	[StructLayout(LayoutKind.Explicit, Pack=4)]
	public struct UCoordinate
	{
		/// <summary>
		/// All three fields start at offset 0 and share the same bytes, so writing one overwrites
		/// the others. The struct is as large as its largest member.
		/// </summary>
		[FieldOffset(0)]
		public RVertex Vertex;
		[FieldOffset(0)]
		public RVector Vector;
		[FieldOffset(0)]
		public RLitVertex LitVertex;
	}
}
