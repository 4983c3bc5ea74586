/// <summary>
/// ClockWithSeconds is the zero value, the default face; Arab is the same face under another name.
/// </summary>
public enum ClockType {
	ClockWithSeconds,
	ClocStandart,
	ClockRoman,
	Arab = ClockWithSeconds
}
