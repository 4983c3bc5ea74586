/*
 * Static wrapper over PlayerPrefs; booleans are stored as the integers 1 and 0.
 */
using System.Text;
using UnityEngine;

	public class UserData
	{
		public UserData ()
		{

		}

		public static void SetString (string key, string value)
		{
            PlayerPrefs.SetString(key, value);
		}

		public static string GetString (string key, string value)
		{
			return PlayerPrefs.GetString (key, value);
		}

		public static void SetInt (string key, int value)
		{
            PlayerPrefs.SetInt(key, value);
        }

		public static int GetInt (string key, int value)
		{
			return PlayerPrefs.GetInt (key, value);
		}

		public static void SetBool (string key, bool value)
		{
			PlayerPrefs.SetInt(key, value ? 1 : 0);
		}

		public static bool GetBool (string key, bool value)
		{
			// Any stored integer other than 1 reads as false, and an absent key returns the given
			// default.
			return PlayerPrefs.GetInt (key, value ? 1 : 0) == 1;
		}
	}
