/*
 * Tracks whether the user has rated the current Conf.Version. Start restores the flag from
 * PlayerPrefs, and Rate saves the version and opens the store page for the current platform and
 * Type.
 */
using System;
using UnityEngine;

[Serializable]
public class RateApp : MonoBehaviour
{
	[NonSerializedAttribute]
	public static bool rated;
	[NonSerializedAttribute]
	public static string Pref_Rated_Version = "Pref_Rated_Version";

	public virtual void Start()
	{
		// When the key is absent, the default "null" is compared with the version instead.
		string ratedVersion = PlayerPrefs.GetString(Pref_Rated_Version, "null");
		if (ratedVersion == Conf.Version)
		{
			rated = true;
		}
	}

	public static void Rate()
	{
		// Other platforms still get the flag set and saved, but no page opens.
		rated = true;
		PlayerPrefs.SetString(Pref_Rated_Version, Conf.Version);
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			Application.OpenURL(Conf.iPhoneLink[Conf.Type]);
		}
		else
		{
			if (Application.platform == RuntimePlatform.Android)
			{
				Application.OpenURL(Conf.androidLink[Conf.Type]);
			}
		}
	}

	public virtual void Main()
	{
	}
}
