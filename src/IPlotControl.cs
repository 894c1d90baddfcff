/*
 * Declares the dual COM interface of the plot control, which can be called through its vtable or
 * through IDispatch by DispId. Because no member uses PreserveSig, a failing HRESULT surfaces as a
 * managed exception.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace BelneLia.ProcessTools.Plotter
{
	/// <summary>
	/// In a dual ComImport interface the order of declaration sets the vtable slots, so these
	/// members must not be reordered.
	/// </summary>
	[ComImport]
	[Guid("69AA01EA-5CFA-48AC-96C5-CA61B5738B2F")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IPlotControl
	{
		/// <summary>
		/// SpecialName makes this the getter of an indexed FrameState property that takes an int
		/// index.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(3)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IPlotControlFrameState get_FrameState([In] int Index);

		/// <summary>
		/// -552 is the standard COM dispatch id for an about box.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(-552)]
		void AboutBox();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(19)]
		void Refresh([In] bool RefreshCurrentData, [In] bool RefreshViewpoint);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		void PropertiesBox();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(7)]
		bool Zoom([In] EPZoomType ZoomType);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(8)]
		void RotateAbout([In] EPlotControlRotate RotateMode);
	}
}
