/// <summary>
/// Declares no members, so default(LevelType) is the unnamed value 0.
/// </summary>
public enum LevelType {
}
