/// <summary>
/// Which hand a ClockHand is; None is the zero value, the default.
/// </summary>
public enum ClockHandType {
	None,
	HourHand,
	MinutHand
}
