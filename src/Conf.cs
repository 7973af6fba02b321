/*
 * Shared static settings: the virtual screen size, experience and star tables, PlayerPrefs key
 * names, and per-app arrays picked by Type. Other classes read these fields directly; none of the
 * shown code writes them.
 */
using System;
using UnityEngine;

[Serializable]
public class Conf : MonoBehaviour
{
	/// <summary>
	/// Index into iPhoneAd, iPhoneLink, androidLink, leaderboardId and Gui_Main.bg_pics, so it must
	/// stay below each array's length (3 here). Gui_Main also uses it to switch label colour (1)
	/// and show the third tab (2).
	/// </summary>
	[NonSerializedAttribute]
	public static int Type;
	/// <summary>
	/// Virtual resolution of 640 by 960. Every OnGUI shown scales by Screen.width / X and
	/// Screen.height / Y, so all rects are laid out in this space.
	/// </summary>
	[NonSerializedAttribute]
	public static float X = 640;
	[NonSerializedAttribute]
	public static float Y = 960;
	[NonSerializedAttribute]
	public static int exp_initial = 60;
	[NonSerializedAttribute]
	public static int exp_incre = 20;
	[NonSerializedAttribute]
	public static int[] stars_level = new int[5]{ 0, 20, 40, 60, 80 };
	[NonSerializedAttribute]
	public static int Star_To_Exp = 20;
	/// <summary>
	/// Key prefixes: Data and Messege append a lesson index, so lesson 3 is stored under
	/// "Pref_Own3" and "Pref_Best3".
	/// </summary>
	[NonSerializedAttribute]
	public static string Pref_Own = "Pref_Own";
	[NonSerializedAttribute]
	public static string Pref_Best = "Pref_Best";
	[NonSerializedAttribute]
	public static string Pref_Level = "Pref_Level";
	[NonSerializedAttribute]
	public static string Pref_Exp = "Pref_Exp";
	[NonSerializedAttribute]
	public static string Pref_Time = "Pref_Time";
	[NonSerializedAttribute]
	public static string Pref_Rated = "Pref_Rated";
	[NonSerializedAttribute]
	public static string Pref_Rated_Version = "Pref_Rated_Version";
	/// <summary>
	/// RateApp compares this with the version stored when the user rated. Changing it makes the
	/// rate prompt eligible again.
	/// </summary>
	[NonSerializedAttribute]
	public static string Version = "1.7.1";
	[NonSerializedAttribute]
	public static string[] iPhoneAd = new string[3]{ "ADMOB_PUBLISHER_ID_1", "ADMOB_PUBLISHER_ID_2", "ADMOB_PUBLISHER_ID_3" };
	[NonSerializedAttribute]
	public static string[] iPhoneLink = new string[3]{
		"https://userpub.itunes.apple.com/WebObjects/MZUserPublishing.woa/wa/addUserReview?id=APP_STORE_ID_1&type=Purple+Software",
		"https://userpub.itunes.apple.com/WebObjects/MZUserPublishing.woa/wa/addUserReview?id=APP_STORE_ID_2&type=Purple+Software",
		"https://userpub.itunes.apple.com/WebObjects/MZUserPublishing.woa/wa/addUserReview?id=APP_STORE_ID_3&type=Purple+Software"
	};
	[NonSerializedAttribute]
	public static string[] androidLink = new string[3]{
		"market://details?id=com.calratro.learnchinese",
		"market://details?id=com.calratro.learnenglish",
		"https://userpub.itunes.apple.com/WebObjects/MZUserPublishing.woa/wa/addUserReview?id=APP_STORE_ID_3&type=Purple+Software"
	};
	[NonSerializedAttribute]
	public static string[] leaderboardId = new string[3]{
		"learnchinese_leaderboard",
		"learnenglish_leaderboard",
		"learnjapanese_leaderboard"
	};
	[NonSerializedAttribute]
	public static string androidPublicKey = "ANDROID_PUBLIC_KEY";

	public virtual void Main()
	{
	}
}
