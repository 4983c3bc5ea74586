/// <summary>
/// ClockWithSeconds is the zero value, the default face.
/// </summary>
public enum ClockType {
	ClockWithSeconds,
	ClocStandart,
	ClockRoman
}
