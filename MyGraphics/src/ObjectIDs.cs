/*
 * The kind of a drawable item, kept in GBase._nID and read through ObjectID. Moved here from the
 * copy of GBase that is not built (GBase.2.cs), with one name for each item class, the names the
 * item classes assign; GDbText's kind has a second name, DBEdit, that the canvas's right-click
 * menu tests for. The kinds the code tests for but no class of this program makes keep the
 * name their one caller gives them. The first values keep the numbers GBase.2.cs gave them.
 */
namespace MyGraphics
{
	// ID namespace
	public enum ObjectIDs
	{
		Rectangle = 3,		// rectangle
		Ellipse = 4,		// ellipse
		Signs = 11,			// arrows and devices
		Group = 13,			// GGroup
		GBase = 100,		// the base class itself
		Text,				// GText
		Table,				// GTable
		BarCode,			// BarCode
		SerialNumber,		// SerialNumber
		DbText,				// GDbText
		DBEdit = DbText,	// GDbText too
		DbBarcode,			// GDbBarcode
		Image,				// GImage
		Barbola,			// GBarbola
		Barbolas,			// GBarbolas
		ColorSigns,			// GColorSign
		MakePicture,		// GMakePicture
		Portrait,			// GPortrait
		PageFrame,			// PageFrame
		DateTime,			// GDateTime
		Calendar,			// GCalendar
		FlowText,			// GFlowText
		Line,				// Line
		FreeLine,			// GFreeLine
		Polygon,			// GPolygon
		Word,				// GWord
		CutFrame,			// GCutFrame
		// kinds tested for that no class of this program makes
		SPNomenClature,
		PostalBarcode,
		MyExcel,
		ExtDbBarCode,
		ExtBarbola,
		GMULTEXT,
		DynImage,
	};
}
