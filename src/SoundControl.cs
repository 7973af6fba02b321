/*
 * Plays the click or tab sound once at the origin, loading the clip from Resources on every call.
 */
using System;
using UnityEngine;

[Serializable]
public class SoundControl : MonoBehaviour
{
	public static void PlayClick()
	{
		AudioSource.PlayClipAtPoint((AudioClip)Resources.Load("Sound/click", typeof(AudioClip)), Vector3.zero);
	}

	public static void PlayTab()
	{
		AudioSource.PlayClipAtPoint((AudioClip)Resources.Load("Sound/tab", typeof(AudioClip)), Vector3.zero);
	}

	public virtual void Main()
	{
	}
}
