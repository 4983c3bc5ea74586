/// <summary>
/// Which setting a SettingsBtn is for; Scenes builds one of each.
/// </summary>
public enum SettingsBtnType {
	subtitles,
	timeFormat
}
