/// <summary>
/// Languages named by their codes; en is the zero value, the default.
/// </summary>
public enum GameLanguage {
	en,
	ru
}
