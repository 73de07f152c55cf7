/*
 * Declares local COM interfaces and enums for the part of Excel's object model this program
 * drives. The workbook collection's Add gives a Workbook, whose Sheets indexer gives a late-bound
 * sheet. A Range gives its cells through its default indexer, and gives its Font, Interior and
 * Borders, whose properties are set as VARIANTs. The TypeIdentifier attributes with Excel's GUIDs
 * and names let the runtime treat these types as equivalent to the real interop types, so no
 * interop assembly has to ship.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Collections;

namespace Microsoft.Office.Interop.Excel
{
	#region Other Interfaces

	/// <summary>
	/// InterfaceIsIDispatch routes every call through IDispatch::Invoke by the DispId shown, so
	/// member order here need not follow Excel's vtable.
	/// </summary>
	[TypeIdentifier()]
	[Guid("00020846-0000-0000-C000-000000000046")]
	[ComImport()]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface Range : IEnumerable
	{
		Microsoft.Office.Interop.Excel.Font Font
		{
			[MethodImpl(MethodImplOptions.PreserveSig)]
			[DispId(146)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[MethodImpl(MethodImplOptions.PreserveSig)]
		[DispId(237)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object AutoFit();

		/// <summary>
		/// DispId 0 is the default member. Both indices are optional VARIANTs, so callers may pass
		/// one index, two indices or none.
		/// </summary>
		[IndexerName("_Default")]
		object this[[In, Optional, MarshalAs(UnmanagedType.Struct)] object RowIndex, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ColumnIndex]
		{
			[MethodImpl(MethodImplOptions.PreserveSig)]
			[DispId(0)]
			[return: MarshalAs(UnmanagedType.Struct)]
			get;
			[MethodImpl(MethodImplOptions.PreserveSig)]
			[DispId(0)]
			[param: In]
			[param: Optional]
			[param: MarshalAs(UnmanagedType.Struct)]
			set;
		}

		Microsoft.Office.Interop.Excel.Interior Interior
		{
			[MethodImpl(MethodImplOptions.PreserveSig)]
			[DispId(129)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		Microsoft.Office.Interop.Excel.Borders Borders
		{
			[MethodImpl(MethodImplOptions.PreserveSig)]
			[DispId(435)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}

	[TypeIdentifier()]
	[DefaultMember("_Default")]
	[Guid("000208DB-0000-0000-C000-000000000046")]
	[ComImport()]
	public interface Workbooks : IEnumerable
	{
		/// <summary>
		/// LCIDConversion(1) inserts the locale ID as the unmanaged argument after Template.
		/// Template may be omitted or given an XlWBATemplate value such as xlWBATWorksheet (-4167).
		/// </summary>
		[DispId(181)]
		[LCIDConversion(1)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Workbook Add([In, Optional, MarshalAs(UnmanagedType.Struct)] object Template);
	}

	[Guid("000208DA-0000-0000-C000-000000000046")]
	[ComImport()]
	[TypeIdentifier()]
	public interface _Workbook
	{
		/// <summary>
		/// LCIDConversion(3) appends the locale ID after the three optional VARIANT arguments.
		/// </summary>
		[DispId(277)]
		[LCIDConversion(3)]
		void Close([In, Optional, MarshalAs(UnmanagedType.Struct)] object SaveChanges, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Filename, [In, Optional, MarshalAs(UnmanagedType.Struct)] object RouteWorkbook);

		Microsoft.Office.Interop.Excel.Sheets Sheets
		{
			[DispId(485)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// The locale ID goes after all twelve parameters. AccessMode is the only typed argument
		/// and defaults to xlNoChange (1); every other argument is an optional VARIANT.
		/// </summary>
		[DispId(1925)]
		[LCIDConversion(12)]
		void SaveAs([In, Optional, MarshalAs(UnmanagedType.Struct)] object Filename, [In, Optional, MarshalAs(UnmanagedType.Struct)] object FileFormat, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Password, [In, Optional, MarshalAs(UnmanagedType.Struct)] object WriteResPassword, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ReadOnlyRecommended, [In, Optional, MarshalAs(UnmanagedType.Struct)] object CreateBackup, [In, Optional, DefaultParameterValue(XlSaveAsAccessMode.xlNoChange)] XlSaveAsAccessMode AccessMode, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ConflictResolution, [In, Optional, MarshalAs(UnmanagedType.Struct)] object AddToMru, [In, Optional, MarshalAs(UnmanagedType.Struct)] object TextCodepage, [In, Optional, MarshalAs(UnmanagedType.Struct)] object TextVisualLayout, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Local);
	}

	/// <summary>
	/// The workbook as Workbooks.Add returns it; its members are those of _Workbook.
	/// </summary>
	[Guid("000208DA-0000-0000-C000-000000000046")]
	[ComImport()]
	[TypeIdentifier()]
	public interface Workbook : _Workbook
	{
	}

	/// <summary>
	/// Elements come back marshalled as IDispatch, so callers receive a late-bound object, not a
	/// typed sheet.
	/// </summary>
	[TypeIdentifier()]
	[Guid("000208D7-0000-0000-C000-000000000046")]
	[ComImport()]
	public interface Sheets : IEnumerable
	{
		[IndexerName("_Default")]
		object this[[In, MarshalAs(UnmanagedType.Struct)] object Index]
		{
			[DispId(0)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}
	}

	#endregion Other Interfaces

	#region Enums

	/// <summary>
	/// The scope GUID and full type name match Excel's own enum for type equivalence. The numeric
	/// values must equal Excel's constants, since they are sent to Excel as they are.
	/// </summary>
	[TypeIdentifier("00020813-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Excel.XlWBATemplate")]
	public enum XlWBATemplate
	{
		xlWBATChart = -4109,
		xlWBATExcel4IntlMacroSheet = 4,
		xlWBATExcel4MacroSheet = 3,
		xlWBATWorksheet = -4167
	}

	/// <summary>
	/// Values Excel accepts for SaveAs's AccessMode; xlNoChange (1) is its default.
	/// </summary>
	[TypeIdentifier("00020813-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Excel.XlSaveAsAccessMode")]
	public enum XlSaveAsAccessMode
	{
		xlExclusive = 3,
		xlNoChange = 1,
		xlShared = 2
	}

	/// <summary>
	/// Values for Borders.LineStyle. For example, xlContinuous (1) draws a solid line and
	/// xlLineStyleNone (-4142) removes it.
	/// </summary>
	[TypeIdentifier("00020813-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Excel.XlLineStyle")]
	public enum XlLineStyle
	{
		xlContinuous = 1,
		xlDash = -4115,
		xlDashDot = 4,
		xlDashDotDot = 5,
		xlDot = -4118,
		xlDouble = -4119,
		xlSlantDashDot = 13,
		xlLineStyleNone = -4142
	}

	#endregion Enums

	#region Additional Transformed Interfaces

	[Guid("0002084D-0000-0000-C000-000000000046")]
	[ComImport()]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeIdentifier()]
	public interface Font
	{
		/// <summary>
		/// Typed as object because Excel reads and writes it as a VARIANT under DispId 96.
		/// </summary>
		object Bold
		{
			[MethodImpl(MethodImplOptions.PreserveSig)]
			[DispId(96)]
			[return: MarshalAs(UnmanagedType.Struct)]
			get;
			[MethodImpl(MethodImplOptions.PreserveSig)]
			[DispId(96)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Struct)]
			set;
		}
	}

	[Guid("00020870-0000-0000-C000-000000000046")]
	[ComImport()]
	[TypeIdentifier()]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface Interior
	{
		/// <summary>
		/// A VARIANT under DispId 99, so a numeric colour value is passed boxed.
		/// </summary>
		object Color
		{
			[MethodImpl(MethodImplOptions.PreserveSig)]
			[return: MarshalAs(UnmanagedType.Struct)]
			[DispId(99)]
			get;
			[MethodImpl(MethodImplOptions.PreserveSig)]
			[DispId(99)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Struct)]
			set;
		}
	}

	[DefaultMember("_Default")]
	[Guid("00020855-0000-0000-C000-000000000046")]
	[ComImport()]
	[TypeIdentifier()]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface Borders : IEnumerable
	{
		/// <summary>
		/// Set with an XlLineStyle value, which is boxed into a VARIANT. The setting applies
		/// through the Borders collection of the Range it came from.
		/// </summary>
		object LineStyle
		{
			[DispId(119)]
			[MethodImpl(MethodImplOptions.PreserveSig)]
			[return: MarshalAs(UnmanagedType.Struct)]
			get;
			[MethodImpl(MethodImplOptions.PreserveSig)]
			[DispId(119)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Struct)]
			set;
		}
	}

	#endregion Additional Transformed Interfaces

}
