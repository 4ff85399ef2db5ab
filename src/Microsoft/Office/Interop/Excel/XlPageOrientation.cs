/*
 * Page orientation choices for worksheet page setup. Each value is passed to Excel as the integer
 * shown.
 */
using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Expando;
using Microsoft.Office.Interop.Excel;

namespace Microsoft.Office.Interop.Excel
{
	[TypeIdentifier("00020813-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Excel.XlPageOrientation")]
	public enum XlPageOrientation
	{
		xlLandscape = 2,
		xlPortrait = 1
	}
}
