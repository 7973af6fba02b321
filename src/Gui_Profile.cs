/*
 * Draws the player's level, experience toward the next level, total study time and a Leaderboard
 * button from static state that Gui_PlayLesson updates; the experience target uses the same
 * formula as EndTest, and the static test string is drawn as given.
 */
using System;
using UnityEngine;

[Serializable]
public class Gui_Profile : MonoBehaviour
{
	[NonSerializedAttribute]
	public static float total_time;
	[NonSerializedAttribute]
	public static string test;
	public GUISkin interface_skin;

	public virtual void OnGUI()
	{
		GUI.skin = interface_skin;
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(1f * Screen.width / Conf.X, 1f * Screen.height / Conf.Y, 1f));
		GUI.enabled = !Messege.on;
		GUI.BeginGroup(Gui_Main.border_rect);
		GUI.Label(new Rect(40, 40, 520, 60), "Level: " + Data.cur_level, "black_label");
		GUI.Label(new Rect(40, 110, 520, 60), "Experience: " + Data.cur_exp + "/" + (Conf.exp_initial + Data.cur_level * Conf.exp_incre), "black_label");
		GUI.Label(new Rect(40, 180, 520, 60), "Study time: " + Com_Func.SecsToTime(total_time), "black_label");
		if (GUI.Button(new Rect(40, 260, 200, 80), "Leaderboard"))
		{
			SoundControl.PlayClick();
			GameCenterControl.DoLeaderboard();
		}

		GUI.Label(new Rect(40, 360, 520, 400), test, "dark_white_label");
		GUI.EndGroup();
	}

	public virtual void Main()
	{
	}
}
