/*
 * Declares the worksheet COM interface used to name a sheet, reach its page setup, and address its
 * cells, rows, columns or a Range. Each getter returns a live Excel object, so changes made
 * through it act on the sheet itself.
 */
using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Expando;
using Microsoft.Office.Interop.Excel;

namespace Microsoft.Office.Interop.Excel
{
	[TypeIdentifier]
	[ComImport]
	[Guid("000208D8-0000-0000-C000-000000000046")]
	public interface _Worksheet
	{
		/// <summary>
		/// Name is read and written as a BSTR across COM.
		/// </summary>
		[DispId(110)]
		string Name
		{
			[DispId(110)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(110)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: MarshalAs(UnmanagedType.BStr)]
			[param: In]
			set;
		}

		[DispId(998)]
		PageSetup PageSetup
		{
			[DispId(998)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(238)]
		Range Cells
		{
			[DispId(238)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(241)]
		Range Columns
		{
			[DispId(241)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// The indexer is exposed to COM as Range. Cell1 is required and Cell2 is optional, and
		/// both are Variants, such as an address string.
		/// </summary>
		[IndexerName("Range")]
		[DispId(197)]
		Range this[[MarshalAs(UnmanagedType.Struct)][In] object Cell1, [Optional][MarshalAs(UnmanagedType.Struct)][In] object Cell2]
		{
			[DispId(197)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(258)]
		Range Rows
		{
			[DispId(258)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}
}
