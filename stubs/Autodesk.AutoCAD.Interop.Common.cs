/*
 * Stands in for the AutoCAD common interop assembly (Autodesk.AutoCAD.Interop.Common). The editor
 * names it only in a `using` line and uses none of its types; AutoCAD itself cannot run here. The
 * one internal type makes the namespace exist.
 */
namespace Autodesk.AutoCAD.Interop.Common
{
	internal static class NamespaceMarker
	{
	}
}
