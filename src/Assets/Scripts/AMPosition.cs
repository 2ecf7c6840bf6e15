/// <summary>
/// Two placements, Top and Bottom, numbered 0 and 1 in declaration order.
/// </summary>
public enum AMPosition {
	Top,
	Bottom
}
