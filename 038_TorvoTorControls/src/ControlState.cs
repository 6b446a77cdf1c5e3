namespace TorvoTor.Controls
{
	/// <summary>
	/// State an owner-drawn control is painted in. The is* names are the older spellings of the
	/// same states.
	/// </summary>
	public enum ControlState
	{
		Normal = 0,
		Hover = 1,
		Pressed = 2,
		Click = 3,
		Focus = 4,
		isNormal = Normal,
		isUp = Normal,
		isFocused = Hover,
		isPressed = Pressed
	}
}
