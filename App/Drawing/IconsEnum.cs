/*
 * Defines the int-backed enumerations a drawing editor uses to name its edit commands, selection
 * and render modes, object kinds, marker and line-end shapes, and placement positions. Each member
 * has an explicit number, so casting an int to any of these types always gives the same member,
 * and renumbering would change that mapping.
 */
namespace App.Drawing
{
	/// <summary>
	/// Neutral is 0, so default(EditCommand) and any unset field of this type mean Neutral.
	/// </summary>
	public enum EditCommand : int
	{
		Neutral = 0,
		AssignBaseLine = 1,
		DrawBaseLine = 2,
		DrawPoint = 3,
		DrawLine = 4,
		DrawCrossLine = 5,
		DrawPolyline = 6,
		DrawCircle = 7,
		DrawArc = 8,
		DrawRectangle = 9,
		DrawPolygon = 10,
		DrawString = 11,
		SelectBaseLine = 12,
		SelectPoint = 13,
		SelectLine = 14,
		SelectPolyline = 15,
		SelectCircle = 16,
		SelectArc = 17,
		SelectRectangle = 18,
		SelectPolygon = 19,
		SelectString = 20,
		SelectArea = 21,
		SelectEntities = 22,
		MoveGridLine = 23,
		MoveBaseLine = 24,
		MovePoint = 25,
		MoveLine = 26,
		MovePolyline = 27,
		MoveCircle = 28,
		MoveArc = 29,
		MoveRectangle = 30,
		MovePolygon = 31,
		MoveString = 32,
		MoveArea = 33,
		MoveEntities = 34,
		PMovePoint = 35,
		PMoveLine = 36,
		MirrorMovePoint = 37,
		CopyGridLine = 38,
		CopyBaseLine = 39,
		CopyPoint = 40,
		CopyLine = 41,
		CopyPolyline = 42,
		CopyCircle = 43,
		CopyArc = 44,
		CopyRectangle = 45,
		CopyPolygon = 46,
		CopyString = 47,
		CopyArea = 48,
		CopyEntities = 49,
		PCopyPoint = 50,
		PCopyLine = 51,
		MirrorCopyPoint = 52,
		RemoveGridLine = 53,
		RemoveBaseLine = 54,
		RemovePoint = 55,
		RemoveLine = 56,
		RemovePolyline = 57,
		RemoveCircle = 58,
		RemoveArc = 59,
		RemoveRectangle = 60,
		RemovePolygon = 61,
		RemoveString = 62,
		RemoveArea = 63,
		RemoveEntities = 64,
		LTrim = 65,
		RTrim = 66,
		MTrim = 67,
		Stretch = 68,
		MeasuringPtoP = 69,
		MeasuringLtoL = 70,
		MeasuringAngle = 71,
		MeasuringSlope = 72,
		/// <summary>
		/// The last six members take the values of earlier ones, for example TagetingString equals
		/// SelectString (20) and DeletePoint equals RemoveEntities (64), so they cannot be told
		/// apart at run time, and a switch cannot list both names of a pair as separate cases.
		/// </summary>
		TagetingString = SelectString,
		MovingString = MoveString,
		DeleteString = RemoveString,
		TagetingPoint = MoveEntities,
		MovingPoint = CopyEntities,
		DeletePoint = RemoveEntities,
	}
	public enum SelectionMode : int
	{
		Single = 0,
		Multi = 1,
		Area = 2,
	}
	public enum RenderQuality : int
	{
		Default = 0,
		HighQuality = 1,
	}
	public enum ObjectKind : int
	{
		Points = 0,
		GridLines = 1,
		BaseLines = 2,
		Lines = 3,
		Polylines = 4,
		Circles = 5,
		Arcs = 6,
		Rectangles = 7,
		Polygons = 8,
		Strings = 9,
		Symbols = 10,
		FileName = 11,
		/// <summary>
		/// Nothing (12) is numbered below Dimensions (13), so it is not the highest value.
		/// </summary>
		Nothing = 12,
		Dimensions = 13,
	}
	public enum DisplayOption : int
	{
		Option0 = 0,
		Option1 = 1,
		Option2 = 2,
		Option3 = 3,
		Option4 = 4,
		Option5 = 5,
		Option6 = 6,
		Option7 = 7,
		Option8 = 8,
		/// <summary>
		/// Nothing follows the nine numbered options, so the options are 0 through 8.
		/// </summary>
		Nothing = 9,
	}
	public enum ScreenEdge : int
	{
		Left = 0,
		Right = 1,
		Top = 2,
		Bottom = 3,
	}
	public enum MarkerShape : int
	{
		Circle = 0,
		Square = 1,
		TriangleUp = 2,
		TriangleDown = 3,
		TriangleLeft = 4,
		TriangleRight = 5,
		PinUp = 6,
		PinDown = 7,
		PinLeft = 8,
		PinRight = 9,
		RollerUp = 10,
		RollerDown = 11,
		RollerLeft = 12,
		/// <summary>
		/// The Triangle, Pin and Roller groups each list Up, Down, Left, Right in that order, as do
		/// the arrows at 22 to 25.
		/// </summary>
		RollerRight = 13,
		H = 14,
		CT = 15,
		MizoRight = 16,
		MizoLeft = 17,
		LipRight = 18,
		LipLeft = 19,
		LipDouble = 20,
		SquareDouble = 21,
		UpArrow = 22,
		DownArrow = 23,
		LeftArrow = 24,
		RightArrow = 25,
	}
	public enum TerminatorStyle : int
	{
		Nothing = 0,
		Circle = 1,
		Arrow = 2,
		Line = 3,
		UpperAcute = 4,
		LowerAcute = 5,
	}
	public enum CornerPosition : int
	{
		LeftTop = 0,
		RightTop = 1,
		LeftBottom = 2,
		RightBottom = 3,
		/// <summary>
		/// NotCorner (4) follows the four corner values 0 to 3.
		/// </summary>
		NotCorner = 4,
	}
	public enum AnchorPosition : int
	{
		/// <summary>
		/// Numbers run column by column, horizontal index times 3 plus vertical index: RightCenter
		/// is 2*3+1 = 7.
		/// </summary>
		LeftTop = 0,
		LeftCenter = 1,
		LeftBottom = 2,
		CenterTop = 3,
		CenterCenter = 4,
		CenterBottom = 5,
		RightTop = 6,
		RightCenter = 7,
		RightBottom = 8,
	}
	public enum VerticalAlignment : int
	{
		/// <summary>
		/// Center is 0, so default(VerticalAlignment) is Center.
		/// </summary>
		Center = 0,
		Top = 1,
		Bottom = 2,
	}
	public enum PointLocation : int
	{
		/// <summary>
		/// Sides are 0 to 3, outer corners 4 to 7, inner corners 8 to 11, then OnLine, NotOnLine
		/// and Default.
		/// </summary>
		BottomSide = 0,
		TopSide = 1,
		LeftSide = 2,
		RightSide = 3,
		ExtLeftTop = 4,
		ExtRightTop = 5,
		ExtLeftBottom = 6,
		ExtRightBottom = 7,
		IntLeftTop = 8,
		IntRightTop = 9,
		IntLeftBottom = 10,
		IntRightBottom = 11,
		OnLine = 12,
		NotOnLine = 13,
		Default = 14,
	}
	public enum LabelSide : int
	{
		Above = 0,
		Below = 1,
		Left = 2,
		Right = 3,
	}
	public enum LabelPlacement : int
	{
		/// <summary>
		/// The first four values match LabelSide, so casting between the two types keeps Above,
		/// Below, Left and Right.
		/// </summary>
		Above = 0,
		Below = 1,
		Left = 2,
		Right = 3,
		BelowLeft = 4,
		BelowRight = 5,
	}
}
