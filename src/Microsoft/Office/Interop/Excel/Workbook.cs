using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
	/// <summary>
	/// The coclass interface that Workbooks.Add and Workbooks.Open return. It shares the GUID of
	/// _Workbook and adds no members of its own.
	/// </summary>
	[Guid("000208DA-0000-0000-C000-000000000046")]
	[TypeIdentifier]
	[ComImport]
	public interface Workbook : _Workbook
	{
	}
}
