/*
 * Declares the workbook COM interface used to reach a workbook's sheets, save it under a file name
 * and close it. SaveAs and Close accept optional Variants that may be left out, in which case
 * Excel's defaults apply.
 */
using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Expando;
using Microsoft.Office.Interop.Excel;

namespace Microsoft.Office.Interop.Excel
{
	[Guid("000208DA-0000-0000-C000-000000000046")]
	[TypeIdentifier]
	[ComImport]
	public interface _Workbook
	{
		/// <summary>
		/// Sheets is read-only here, and its getter returns a COM interface to the live sheets.
		/// </summary>
		[DispId(485)]
		Sheets Sheets
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(485)]
			get;
		}

		/// <summary>
		/// LCIDConversion(3) puts the locale ID after RouteWorkbook. All three arguments are
		/// optional Variants.
		/// </summary>
		[DispId(277)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[LCIDConversion(3)]
		void Close([Optional][MarshalAs(UnmanagedType.Struct)][In] object SaveChanges, [Optional][MarshalAs(UnmanagedType.Struct)][In] object Filename, [Optional][MarshalAs(UnmanagedType.Struct)][In] object RouteWorkbook);

		/// <summary>
		/// AccessMode is the only strongly typed argument and defaults to xlNoChange. The locale ID
		/// goes at index 12, after Local.
		/// </summary>
		[DispId(1925)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[LCIDConversion(12)]
		void SaveAs([Optional][MarshalAs(UnmanagedType.Struct)][In] object Filename, [Optional][MarshalAs(UnmanagedType.Struct)][In] object FileFormat, [Optional][MarshalAs(UnmanagedType.Struct)][In] object Password, [Optional][MarshalAs(UnmanagedType.Struct)][In] object WriteResPassword, [Optional][MarshalAs(UnmanagedType.Struct)][In] object ReadOnlyRecommended, [Optional][MarshalAs(UnmanagedType.Struct)][In] object CreateBackup, [Optional][DefaultParameterValue(XlSaveAsAccessMode.xlNoChange)][In] XlSaveAsAccessMode AccessMode, [Optional][MarshalAs(UnmanagedType.Struct)][In] object ConflictResolution, [Optional][MarshalAs(UnmanagedType.Struct)][In] object AddToMru, [Optional][MarshalAs(UnmanagedType.Struct)][In] object TextCodepage, [Optional][MarshalAs(UnmanagedType.Struct)][In] object TextVisualLayout, [Optional][MarshalAs(UnmanagedType.Struct)][In] object Local);
	}
}
