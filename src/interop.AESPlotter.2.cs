/*
 * Declares the COM interop contracts through which .NET code drives an unmanaged plotting
 * component. These cover data series, the data sources and store that supply their points, graphs
 * that create and enumerate series, scene and label styling, and a point-tracking callback. Each
 * interface is tied to its COM type by the Guid, and each member is called by the DispId shown.
 * IPGraph.NewDataSeries returns an IPDataSeries, and IPDataSeries.Graph points back to the owning
 * PGraph. Strings cross as BSTR, and colours cross as OLE_COLOR values held in uint.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace BelneLia.ProcessTools.Plotter
{
	#region Interface: IPDataSeries

	/// <summary>
	/// Declared dual, so early-bound calls go through the vtable in the order the members are
	/// declared here, not by DispId. Reordering or inserting members breaks those calls even if
	/// every DispId stays the same.
	/// </summary>
	[ComImport]
	[Guid("3ED8EDE5-F0ED-11D3-99A2-00104B427825")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	public interface IPDataSeries
	{
		[DispId(8)]
		void Refresh();

		[DispId(5)]
		void SetAxisMapping([In] EPAxisID XMapID, [In] EPAxisID YMapID, [In] EPAxisID ZMapID);

		/// <summary>
		/// Marshalled as a bare IUnknown, so the managed type is object and no particular source
		/// interface is enforced when a value is assigned.
		/// </summary>
		[DispId(7)]
		object DataSource
		{
			[DispId(7)]
			[return: MarshalAs(UnmanagedType.IUnknown)]
			get;
			[DispId(7)]
			[param: In, MarshalAs(UnmanagedType.IUnknown)]
			set;
		}

		[DispId(4)]
		EPSeriesRenderType RenderType
		{
			[DispId(4)]
			get;
			[DispId(4)]
			[param: In]
			set;
		}

		[DispId(6)]
		int DataSize
		{
			[DispId(6)]
			get;
			[DispId(6)]
			[param: In]
			set;
		}

		[DispId(1)]
		bool Changed
		{
			[DispId(1)]
			get;
			[DispId(1)]
			[param: In]
			set;
		}

		[DispId(2)]
		object RenderInterface
		{
			[DispId(2)]
			[return: MarshalAs(UnmanagedType.IUnknown)]
			get;
		}

		[DispId(9)]
		PGraph Graph
		{
			[DispId(9)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(10)]
		string Name
		{
			[DispId(10)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(10)]
			[param: In, MarshalAs(UnmanagedType.BStr)]
			set;
		}

		/// <summary>
		/// IndexerName exposes this indexer to COM as the parametrized property Flags. It reads or
		/// writes one bool for each int argument, with both accessors on DispId 11.
		/// </summary>
		[IndexerName("Flags")]
		[DispId(11)]
		bool this[[In] int Flags]
		{
			[DispId(11)]
			get;
			[DispId(11)]
			[param: In]
			set;
		}

		[DispId(12)]
		EPSymbol Symbol
		{
			[DispId(12)]
			get;
			[DispId(12)]
			[param: In]
			set;
		}

		[DispId(13)]
		EPFillStyle FillStyle
		{
			[DispId(13)]
			get;
			[DispId(13)]
			[param: In]
			set;
		}

		/// <summary>
		/// Colour takes an index argument, and C# allows only one indexer per type, which Flags
		/// already uses. So the COM property is spelled as SpecialName get_/set_ methods, both on
		/// DispId 3, with the colour carried as an OLE_COLOR uint.
		/// </summary>
		[SpecialName]
		[DispId(3)]
		[return: ComAliasName("stdole.OLE_COLOR")]
		uint get_Colour([In] int Components);

		[SpecialName]
		[DispId(3)]
		void set_Colour([In] int Components, [In, ComAliasName("stdole.OLE_COLOR")] uint Value);

		[DispId(14)]
		EPLineStyle LineStyle
		{
			[DispId(14)]
			get;
			[DispId(14)]
			[param: In]
			set;
		}

		[DispId(15)]
		DIBRenderSurface Texture
		{
			[DispId(15)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
			[DispId(15)]
			[param: In, MarshalAs(UnmanagedType.Interface)]
			set;
		}

		[DispId(17)]
		float SymbolScale
		{
			[DispId(17)]
			get;
			[DispId(17)]
			[param: In]
			set;
		}

		/// <summary>
		/// Sits last with DispId 16 although DispId 17 comes earlier, because vtable position
		/// follows declaration order and not the DispId.
		/// </summary>
		[DispId(16)]
		EPAxisID GetAxisMapping([In] int AxisNo);
	}

	#endregion

	#region Interface: IPDataSourceCoord

	/// <summary>
	/// Only FDispatchable is flagged here, and GetData has no DispId.
	/// </summary>
	[ComImport]
	[Guid("3ED8EDE9-F0ED-11D3-99A2-00104B427825")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	public interface IPDataSourceCoord
	{
		/// <summary>
		/// PreserveSig makes the native return value the bool itself instead of an HRESULT. A
		/// failure code therefore raises no exception. The ref parameters let the callee write the
		/// point for Index back into Coord, Highlight, NewSegment, LabelText and Valid.
		/// </summary>
		[PreserveSig]
		bool GetData([In, MarshalAs(UnmanagedType.Interface)] IPDataSeries DataSeries, [In] ulong Index, [In, Out] ref UCoordinate Coord, [In, Out] ref int Highlight, [In, Out] ref bool NewSegment, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string LabelText, [In, Out] ref bool Valid);
	}

	#endregion

	#region Interface: IPDataSourceXYZ

	[ComImport]
	[Guid("3ED8EDE7-F0ED-11D3-99A2-00104B427825")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	public interface IPDataSourceXYZ
	{
		/// <summary>
		/// Same outputs as IPDataSourceCoord.GetData but with separate X, Y, Z doubles. Without
		/// PreserveSig, a failing HRESULT surfaces as an exception and the bool is the COM retval.
		/// </summary>
		[DispId(1)]
		bool GetData([In, MarshalAs(UnmanagedType.Interface)] IPDataSeries DataSeries, [In] ulong Index, [In, Out] ref double X, [In, Out] ref double Y, [In, Out] ref double Z, [In, Out] ref int Highlight, [In, Out] ref bool NewSegment, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string LabelText, [In, Out] ref bool Valid);
	}

	#endregion

	#region Interface: IPDataStore

	/// <summary>
	/// Pushes points in one call each, carrying the same Highlight, NewSegment and LabelText values
	/// that the source interfaces return by ref.
	/// </summary>
	[ComImport]
	[Guid("3ED8EDEB-F0ED-11D3-99A2-00104B427825")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	public interface IPDataStore
	{
		[DispId(3)]
		void AddXYZ([In] double X, [In] double Y, [In] double Z, [In] int Highlight, [In] bool NewSegment, [In, MarshalAs(UnmanagedType.BStr)] string LabelText);

		[DispId(1)]
		void AddLitVertex([In] RLitVertex Vertex, [In] int Highlight, [In] bool NewSegment, [In, MarshalAs(UnmanagedType.BStr)] string LabelText);

		[DispId(5)]
		void Clear();
	}

	#endregion

	#region Interface: IPFPointTrackCallback

	[ComImport]
	[Guid("3ED8EE07-F0ED-11D3-99A2-00104B427825")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	public interface IPFPointTrackCallback
	{
		/// <summary>
		/// World and Data are passed by ref, so the callee can update both vectors in place. X, Y
		/// and Message arrive as plain ints alongside the frame state and scene.
		/// </summary>
		[DispId(1)]
		void PointTrackCallback([In, MarshalAs(UnmanagedType.Interface)] IPlotControlFrameState FrameState, [In, MarshalAs(UnmanagedType.Interface)] IPlotScene Scene, [In] int X, [In] int Y, [In] int Message, [In, Out] ref RVector World, [In, Out] ref RVector Data);

		[DispId(2)]
		void FixedAxisChanged([In] EPAxisID FixedAxisID);
	}

	#endregion

	#region Interface: IPGraph

	/// <summary>
	/// Series are created and deleted here. Both enumerators take a callback interface plus an
	/// IUnknown and a uint Tag that are passed along with it.
	/// </summary>
	[ComImport]
	[Guid("3ED8EDD3-F0ED-11D3-99A2-00104B427825")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	public interface IPGraph
	{
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IPDataSeries NewDataSeries();

		[DispId(4)]
		void DeleteDataSeries([In, MarshalAs(UnmanagedType.Interface)] IPDataSeries DataSeries);

		[DispId(6)]
		void EnumerateDataSeries([In, MarshalAs(UnmanagedType.Interface)] IPDataEnumCallback Callback, [In, MarshalAs(UnmanagedType.IUnknown)] object Unknown, [In] uint Tag);

		[DispId(9)]
		void RefreshDataSeries([In] bool RefreshData);

		[DispId(14)]
		void EnumerateRenderers([In, MarshalAs(UnmanagedType.Interface)] IPGraphCallback Callback, [In, MarshalAs(UnmanagedType.IUnknown)] object Unknown, [In] uint Tag);

		[DispId(13)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string RenderDesc([In] EPSeriesRenderType RenderType);

		[DispId(1)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IPlotScene CreateScene();
	}

	#endregion

	#region Interface: PGraph

	/// <summary>
	/// Shares IPGraph's Guid and adds the event interface, so a single reference reaches both the
	/// methods and the events. It is declared empty because every member comes from the two bases.
	/// </summary>
	[ComImport]
	[Guid("3ED8EDD3-F0ED-11D3-99A2-00104B427825")]
	public interface PGraph : IPGraph, IPGraphEvents_Event
	{
	}

	#endregion

	#region Interface: IPDataEnumCallback

	/// <summary>
	/// Declared with no members, so managed code can pass this interface to EnumerateDataSeries but
	/// can call nothing through it.
	/// </summary>
	[ComImport]
	[Guid("2DBDB5B0-EF30-4186-BB4C-FBD191A251DC")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	public interface IPDataEnumCallback
	{
	}

	#endregion

	#region Interface: IPGraphCallback

	[ComImport]
	[Guid("3ED8EDB5-F0ED-11D3-99A2-00104B427825")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	public interface IPGraphCallback
	{
		/// <summary>
		/// The callback used by IPGraph.EnumerateRenderers. It receives a render type together with
		/// its BSTR description, the same text RenderDesc returns for that type.
		/// </summary>
		[DispId(1)]
		void RenderEnumCallback([In] EPSeriesRenderType RenderType, [In, MarshalAs(UnmanagedType.BStr)] string Description);
	}

	#endregion

	#region Interface: IPGraphScene

	/// <summary>
	/// Only LegendPosition, TitlePosition and TitleColour can be set. Title, UserRender and the
	/// three label collections are get-only object references.
	/// </summary>
	[ComImport]
	[Guid("3ED8EDD1-F0ED-11D3-99A2-00104B427825")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	public interface IPGraphScene
	{
		[DispId(1)]
		EPLegendPosition LegendPosition
		{
			[DispId(1)]
			get;
			[DispId(1)]
			[param: In]
			set;
		}

		[DispId(2)]
		EPHeadingPosition TitlePosition
		{
			[DispId(2)]
			get;
			[DispId(2)]
			[param: In]
			set;
		}

		[DispId(3)]
		IPLabels Title
		{
			[DispId(3)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(4)]
		RenderSceneObject UserRender
		{
			[DispId(4)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(5)]
		IPLabels UserLabels
		{
			[DispId(5)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(6)]
		[ComAliasName("stdole.OLE_COLOR")]
		uint TitleColour
		{
			[DispId(6)]
			[return: ComAliasName("stdole.OLE_COLOR")]
			get;
			[DispId(6)]
			[param: In, ComAliasName("stdole.OLE_COLOR")]
			set;
		}

		[DispId(7)]
		IPLabels DataLabels
		{
			[DispId(7)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(8)]
		IPLabels LegendLabels
		{
			[DispId(8)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}

	#endregion

	#region Interface: IPLabel

	[ComImport]
	[Guid("3ED8EDCD-F0ED-11D3-99A2-00104B427825")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	public interface IPLabel
	{
		/// <summary>
		/// Returns both coordinates through one pair of ref floats, because a single COM property
		/// cannot return two values; SetPosition writes them back together.
		/// </summary>
		[DispId(9)]
		void GetPosition([In, Out] ref float X, [In, Out] ref float Y);

		[DispId(10)]
		void SetPosition([In] float X, [In] float Y);

		[DispId(1)]
		string Text
		{
			[DispId(1)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(1)]
			[param: In, MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(2)]
		int PointSize
		{
			[DispId(2)]
			get;
			[DispId(2)]
			[param: In]
			set;
		}

		[DispId(3)]
		string FontFace
		{
			[DispId(3)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(3)]
			[param: In, MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(4)]
		EPTextJustify Justify
		{
			[DispId(4)]
			get;
			[DispId(4)]
			[param: In]
			set;
		}

		/// <summary>
		/// RVector is passed and returned by value, so changing a vector read from Normal has no
		/// effect until it is assigned back.
		/// </summary>
		[DispId(6)]
		RVector Normal
		{
			[DispId(6)]
			get;
			[DispId(6)]
			[param: In]
			set;
		}

		[DispId(11)]
		[ComAliasName("stdole.OLE_COLOR")]
		uint Colour
		{
			[DispId(11)]
			[return: ComAliasName("stdole.OLE_COLOR")]
			get;
			[DispId(11)]
			[param: In, ComAliasName("stdole.OLE_COLOR")]
			set;
		}
	}

	#endregion
}
