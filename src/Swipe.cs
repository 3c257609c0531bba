/// <summary>
/// Direction of the last touch swipe read by movelftrft.
/// </summary>
public enum Swipe
{
	None,
	Left,
	Right
}
