/*
 * Declares embedded COM interop types for automating Excel. _Application exposes its Workbooks
 * collection, whose Open loads a file by name, and _Workbook can export a workbook to PDF or XPS
 * and then close it. Each type carries TypeIdentifier, so the runtime treats it as equivalent to
 * the same-named type in the matching type library scope.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Core
{
	[TypeIdentifier("2df8d04c-5bfa-101b-bde5-00aa0044de52", "Microsoft.Office.Core.MsoTriState")]
	public enum MsoTriState
	{
		msoTrue = -1,
		/// <summary>
		/// Takes the value 0, one above msoTrue's -1.
		/// </summary>
		msoFalse,
		msoCTrue = 1,
		msoTriStateToggle = -3,
		/// <summary>
		/// Takes the value -2, one above msoTriStateToggle's -3.
		/// </summary>
		msoTriStateMixed
	}
}

namespace Microsoft.Office.Interop.Excel
{
	[TypeIdentifier]
	[Guid("000208DA-0000-0000-C000-000000000046")]
	[ComImport]
	public interface _Workbook
	{
		
		/// <summary>
		/// LCIDConversion(3) makes the runtime pass the caller's locale ID as a fourth unmanaged
		/// argument, after the three optional ones.
		/// </summary>
		[LCIDConversion(3)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(277)]
		void Close([In][MarshalAs(UnmanagedType.Struct)][Optional] object SaveChanges, [In][MarshalAs(UnmanagedType.Struct)][Optional] object Filename, [In][MarshalAs(UnmanagedType.Struct)][Optional] object RouteWorkbook);

		
		/// <summary>
		/// Only Type is required; the optional object arguments are marshaled as VARIANTs, so
		/// callers may omit them.
		/// </summary>
		[DispId(2493)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void ExportAsFixedFormat([In] XlFixedFormatType Type, [In][MarshalAs(UnmanagedType.Struct)][Optional] object Filename, [In][MarshalAs(UnmanagedType.Struct)][Optional] object Quality, [In][MarshalAs(UnmanagedType.Struct)][Optional] object IncludeDocProperties, [In][MarshalAs(UnmanagedType.Struct)][Optional] object IgnorePrintAreas, [In][MarshalAs(UnmanagedType.Struct)][Optional] object From, [In][MarshalAs(UnmanagedType.Struct)][Optional] object To, [In][MarshalAs(UnmanagedType.Struct)][Optional] object OpenAfterPublish, [In][MarshalAs(UnmanagedType.Struct)][Optional] object FixedFormatExtClassPtr);
	}
	[TypeIdentifier("00020813-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Excel.XlFixedFormatQuality")]
	public enum XlFixedFormatQuality
	{
		/// <summary>
		/// Takes the value 0; xlQualityMinimum follows as 1.
		/// </summary>
		xlQualityStandard,
		xlQualityMinimum
	}
	[TypeIdentifier("00020813-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Excel.XlFixedFormatType")]
	public enum XlFixedFormatType
	{
		/// <summary>
		/// xlTypePDF is 0 and xlTypeXPS is 1; these are the values passed as the Type argument of
		/// ExportAsFixedFormat.
		/// </summary>
		xlTypePDF,
		xlTypeXPS
	}
	[Guid("000208D5-0000-0000-C000-000000000046")]
	[DefaultMember("_Default")]
	[ComImport]
	[TypeIdentifier]
	public interface _Application
	{
		/// <summary>
		/// Dispatch ID 572 on both the property and its getter selects the Workbooks member through
		/// late binding.
		/// </summary>
		[DispId(572)]
		Workbooks Workbooks
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(572)]
			get;
		}

		/// <summary>
		/// DispId 0 marks the default member named by DefaultMember, which is read when the object
		/// itself is asked for a value.
		/// </summary>
		[DispId(0)]
		string _Default
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(0)]
			get;
		}
	}
	[Guid("000208DB-0000-0000-C000-000000000046")]
	[DefaultMember("_Default")]
	[ComImport]
	[TypeIdentifier]
	public interface Workbooks : System.Collections.IEnumerable
	{
		
		/// <summary>
		/// LCIDConversion(15) appends the locale ID after the fifteen declared arguments; only
		/// Filename is required.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[LCIDConversion(15)]
		[DispId(1923)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Workbook Open([In][MarshalAs(UnmanagedType.BStr)] string Filename, [In][MarshalAs(UnmanagedType.Struct)][Optional] object UpdateLinks, [In][MarshalAs(UnmanagedType.Struct)][Optional] object ReadOnly, [In][MarshalAs(UnmanagedType.Struct)][Optional] object Format, [In][MarshalAs(UnmanagedType.Struct)][Optional] object Password, [In][MarshalAs(UnmanagedType.Struct)][Optional] object WriteResPassword, [In][MarshalAs(UnmanagedType.Struct)][Optional] object IgnoreReadOnlyRecommended, [In][MarshalAs(UnmanagedType.Struct)][Optional] object Origin, [In][MarshalAs(UnmanagedType.Struct)][Optional] object Delimiter, [In][MarshalAs(UnmanagedType.Struct)][Optional] object Editable, [In][MarshalAs(UnmanagedType.Struct)][Optional] object Notify, [In][MarshalAs(UnmanagedType.Struct)][Optional] object Converter, [In][MarshalAs(UnmanagedType.Struct)][Optional] object AddToMru, [In][MarshalAs(UnmanagedType.Struct)][Optional] object Local, [In][MarshalAs(UnmanagedType.Struct)][Optional] object CorruptLoad);
	}
}
