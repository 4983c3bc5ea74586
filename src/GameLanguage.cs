/// <summary>
/// RUSSIAN is the same language as ru under another name.
/// </summary>
public enum GameLanguage {
	en,
	ru,
	RUSSIAN = ru
}
