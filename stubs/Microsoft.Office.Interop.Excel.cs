/*
 * Stands in for the Excel interop assembly (Microsoft.Office.Interop.Excel). The editor's files
 * name it only in `using Excel = ...` lines and use none of its types, so the namespace is all that
 * is needed; Excel itself cannot run here. The one internal type makes the namespace exist.
 */
namespace Microsoft.Office.Interop.Excel
{
	internal static class NamespaceMarker
	{
	}
}
