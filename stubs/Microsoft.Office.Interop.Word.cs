/*
 * Stands in for the Word interop assembly (Microsoft.Office.Interop.Word). The editor's files name
 * it only in `using Word = ...` lines and use none of its types, so the namespace is all that is
 * needed; Word itself cannot run here. The one internal type makes the namespace exist.
 */
namespace Microsoft.Office.Interop.Word
{
	internal static class NamespaceMarker
	{
	}
}
