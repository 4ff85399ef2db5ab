/*
 * Declares the COM interface for Excel's workbook collection, which the program uses to create a
 * workbook or open an existing file. Each call goes through COM to Excel and returns a Workbook
 * interface. Optional object arguments left out are sent as missing values, so Excel applies its
 * own defaults.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Expando;
using Microsoft.Office.Interop.Excel;

namespace Microsoft.Office.Interop.Excel
{
	/// <summary>
	/// ComImport with this GUID ties the interface to Excel's interface identity. DefaultMember
	/// names the COM default member used in late-bound access.
	/// </summary>
	[Guid("000208DB-0000-0000-C000-000000000046")]
	[ComImport]
	[DefaultMember("_Default")]
	[TypeIdentifier]
	public interface Workbooks : IEnumerable
	{
		/// <summary>
		/// LCIDConversion(1) makes the runtime insert a locale ID as unmanaged argument 1, after
		/// Template.
		/// </summary>
		[LCIDConversion(1)]
		[DispId(181)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Workbook Add([Optional][MarshalAs(UnmanagedType.Struct)][In] object Template);

		/// <summary>
		/// Filename is the only required argument and is marshaled as a BSTR. The fourteen optional
		/// Variants follow in Excel's order, and the locale ID goes at index 15, after CorruptLoad.
		/// </summary>
		[LCIDConversion(15)]
		[DispId(1923)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Workbook Open([MarshalAs(UnmanagedType.BStr)][In] string Filename, [Optional][MarshalAs(UnmanagedType.Struct)][In] object UpdateLinks, [Optional][MarshalAs(UnmanagedType.Struct)][In] object ReadOnly, [Optional][MarshalAs(UnmanagedType.Struct)][In] object Format, [Optional][MarshalAs(UnmanagedType.Struct)][In] object Password, [Optional][MarshalAs(UnmanagedType.Struct)][In] object WriteResPassword, [Optional][MarshalAs(UnmanagedType.Struct)][In] object IgnoreReadOnlyRecommended, [Optional][MarshalAs(UnmanagedType.Struct)][In] object Origin, [Optional][MarshalAs(UnmanagedType.Struct)][In] object Delimiter, [Optional][MarshalAs(UnmanagedType.Struct)][In] object Editable, [Optional][MarshalAs(UnmanagedType.Struct)][In] object Notify, [Optional][MarshalAs(UnmanagedType.Struct)][In] object Converter, [Optional][MarshalAs(UnmanagedType.Struct)][In] object AddToMru, [Optional][MarshalAs(UnmanagedType.Struct)][In] object Local, [Optional][MarshalAs(UnmanagedType.Struct)][In] object CorruptLoad);
	}
}
