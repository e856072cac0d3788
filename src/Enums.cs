/// <summary>
/// Declares two enums: five target values and four mouse-input codes.
/// </summary>
public enum TargetEnum
{
	Height,
	Distance,
	PanX,
	PanY,
	Pivot
}


public enum MouseCodeEnum
{
	None,
	ScrollWheel,
	X,
	Y,
}
