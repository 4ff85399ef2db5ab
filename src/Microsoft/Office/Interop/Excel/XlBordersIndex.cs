/*
 * Selects which border of a range a border setting applies to. The values are Excel's integer
 * constants, so their order here means nothing.
 */
using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Expando;
using Microsoft.Office.Interop.Excel;

namespace Microsoft.Office.Interop.Excel
{
	[TypeIdentifier("00020813-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Excel.XlBordersIndex")]
	public enum XlBordersIndex
	{
		xlInsideHorizontal = 12,
		xlInsideVertical = 11,
		xlDiagonalDown = 5,
		xlDiagonalUp = 6,
		xlEdgeBottom = 9,
		xlEdgeLeft = 7,
		xlEdgeRight = 10,
		xlEdgeTop = 8
	}
}
