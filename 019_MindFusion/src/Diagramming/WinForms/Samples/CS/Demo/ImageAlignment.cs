using System;

namespace MindFusion.Diagramming.WinForms.Samples.CS.Demo
{
	/// <summary>
	/// How ImagePainter places an image in its rectangle (missing in the first commit): sides
	/// align it, Zoom scales it to fit keeping its proportions, Tile repeats it.
	/// </summary>
	[Flags]
	public enum ImageAlignment
	{
		Invalid = -1,
		Center = 0,
		Left = 1,
		Right = 2,
		Top = 4,
		Bottom = 8,
		Zoom = 16,
		Tile = 32,
		Fit = Zoom
	}
}
