/*
 * What the canvas is doing: the tool chosen (drawing a shape, placing text) or the mouse action
 * under way on the selection (selecting by rubber band, moving, resizing, rotating).
 */
namespace SP_Editor
{
	public enum CurrentJobs
	{
		None,
		Select,
		Move,
		Size,
		Rotate,
		DrawLine,
		Rectangle,
		Ellipse,
		FreeLine,
		Polygon,
		CutFrame,
		Text
	}
}
