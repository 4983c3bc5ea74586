// Stands in for Unity's Random, Debug, Application and their enums; it is not Unity. The console is
// the log; the language comes from the machine's culture and the platform from its system.
using System;
using System.Globalization;

namespace UnityEngine
{
	public static class Random
	{
		static readonly System.Random random = new System.Random ();

		/// <summary>
		/// The upper bound is left out.
		/// </summary>
		public static int Range (int min, int max)
		{
			return min < max ? random.Next (min, max) : min;
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}
	}

	public enum SystemLanguage
	{
		Belarusian,
		English,
		Russian,
		Ukrainian,
		Unknown
	}

	public enum RuntimePlatform
	{
		OSXPlayer,
		WindowsPlayer,
		IPhonePlayer,
		LinuxPlayer
	}

	public static class Application
	{
		public static SystemLanguage systemLanguage {
			get {
				switch (CultureInfo.CurrentUICulture.TwoLetterISOLanguageName) {
				case "be":
					return SystemLanguage.Belarusian;
				case "en":
					return SystemLanguage.English;
				case "ru":
					return SystemLanguage.Russian;
				case "uk":
					return SystemLanguage.Ukrainian;
				default:
					return SystemLanguage.Unknown;
				}
			}
		}

		public static RuntimePlatform platform {
			get {
				if (OperatingSystem.IsMacOS ()) {
					return RuntimePlatform.OSXPlayer;
				}
				return OperatingSystem.IsWindows () ? RuntimePlatform.WindowsPlayer : RuntimePlatform.LinuxPlayer;
			}
		}
	}

	public class MissingReferenceException : Exception
	{
		public MissingReferenceException (string message) : base (message)
		{
		}
	}
}
