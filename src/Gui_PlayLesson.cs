/*
 * Teaches the lesson at the static index cur_play_id: one word at a time with its picture, then a
 * test showing each picture once against every word as an answer button. Start parses the words
 * from the title and loads one picture per word, so both arrays line up by index. The Test and
 * Exit buttons only open Messege dialogs; InitialTest prepares the arrays DisplayTest reads and
 * turns testing on, and EndTest scores, saves to PlayerPrefs and returns to the words.
 */
using System;
using UnityEngine;

[Serializable]
public class Gui_PlayLesson : MonoBehaviour
{
	[NonSerializedAttribute]
	public static int cur_play_id;
	public GUISkin interface_skin;
	private string[] words;
	private Texture2D[] pictures;
	private int cur_word;
	private bool testing;
	private object[] questions;
	private object[] answers;
	private int cur_question;
	private int right;
	private float start_time;
	private int i;
	private Rect picture_rect;
	private Rect word_rect;
	private Rect left_btn_rect;
	private Rect page_num_rect;
	private Rect right_btn_rect;
	private Rect test_btn_rect;
	private Rect exit_btn_rect;

	public Gui_PlayLesson()
	{
		picture_rect = new Rect(100, 20, 400, 300);
		word_rect = new Rect(100, 330, 400, 60);
		left_btn_rect = new Rect(140, 420, 90, 85);
		page_num_rect = new Rect((Gui_Main.border_rect.width - 100) * 0.5f, 445, 100, 50);
		right_btn_rect = new Rect(Gui_Main.border_rect.width - 140 - 90, 420, 90, 85);
		test_btn_rect = new Rect(60, 650, 200, 80);
		exit_btn_rect = new Rect(340, 650, 200, 80);
	}

	public virtual void Start()
	{
		string title = Data.local_lessons[cur_play_id].title;
		// Keeps the text after the first " - ", drops "..." and splits on ", ": "A - Dog, Cat..."
		// gives Dog and Cat.
		words = title.Substring(title.IndexOf(" - ") + 3).Replace("...", string.Empty).Split(new string[]{ ", " }, StringSplitOptions.None);
		pictures = new Texture2D[words.Length];
		for (i = 0; i < words.Length; i++)
		{
			// Pictures are numbered from 1 in word order.
			pictures[i] = (Texture2D)Resources.Load("Picture/" + cur_play_id + "/" + (i + 1), typeof(Texture2D));
		}

		start_time = GetTime();
	}

	public virtual float GetTime()
	{
		return Com_Func.TimeToSeconds(DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second, DateTime.Now.Millisecond);
	}

	public virtual void OnGUI()
	{
		GUI.skin = interface_skin;
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(1f * Screen.width / Conf.X, 1f * Screen.height / Conf.Y, 1f));
		GUI.enabled = !Messege.on;
		GUI.BeginGroup(Gui_Main.border_rect);
		if (testing)
		{
			DisplayTest();
		}
		else
		{
			DisplayWords();
		}

		GUI.EndGroup();
	}

	public virtual void DisplayWords()
	{
		GUI.DrawTexture(picture_rect, pictures[cur_word]);
		GUI.Label(word_rect, words[cur_word], "black_label");
		if (GUI.Button(left_btn_rect, string.Empty, "left_btn") && cur_word > 0)
		{
			cur_word--;
		}

		GUI.Label(page_num_rect, (cur_word + 1) + "/" + words.Length, "page_num");
		if (GUI.Button(right_btn_rect, string.Empty, "right_btn") && cur_word < words.Length - 1)
		{
			cur_word++;
		}

		if (GUI.Button(test_btn_rect, "Test"))
		{
			SoundControl.PlayClick();
			Messege.CreateMessege(2, "Are you ready for the test?");
		}

		if (GUI.Button(exit_btn_rect, "Exit"))
		{
			SoundControl.PlayClick();
			Messege.CreateMessege(1, "Do you want to exit this lesson?");
		}
	}

	public virtual object[] RandomOrder()
	{
		object[] order = new object[words.Length];
		for (i = 0; i < words.Length; i++)
		{
			order[i] = i;
		}

		// Boxed indices 0 to n-1 reordered by Com_Func.randomSort, in a new array on each call.
		Array.Sort(order, Com_Func.randomSort);
		return order;
	}

	public virtual void InitialTest()
	{
		questions = RandomOrder();
		answers = RandomOrder();
		cur_question = 0;
		right = 0;
		testing = true;
	}

	public virtual void DisplayTest()
	{
		int word = (int)questions[cur_question];
		GUI.DrawTexture(picture_rect, pictures[word]);
		GUI.Label(word_rect, "Question " + (cur_question + 1) + "/" + words.Length, "black_label");
		for (i = 0; i < answers.Length; i++)
		{
			if (GUI.Button(new Rect(100, 400 + i * 60, 400, 50), words[(int)answers[i]]))
			{
				SoundControl.PlayClick();
				if ((int)answers[i] == word)
				{
					right++;
				}

				cur_question++;
				answers = RandomOrder();
				// EndTest clears testing, so the next OnGUI shows words and never reads
				// questions[cur_question] past the end.
				if (cur_question == words.Length)
				{
					EndTest();
				}

				// Stops after a click, since answers now holds a new order.
				break;
			}
		}
	}

	public virtual void EndTest()
	{
		int stars = 0;
		int id = cur_play_id;
		float percent = 100f * right / words.Length;
		for (i = 0; i < Conf.stars_level.Length; i++)
		{
			// Each threshold in Conf.stars_level below the percent adds a star; 3 of 6 right is 50
			// percent.
			if (Conf.stars_level[i] < percent)
			{
				stars++;
			}
		}

		if (stars > Data.local_lessons[id].best)
		{
			Data.local_lessons[id].best = stars;
			PlayerPrefs.SetInt(Conf.Pref_Best + id, stars);
		}

		Data.cur_exp += stars * Conf.Star_To_Exp;
		// Each level needs exp_initial + level * exp_incre; the loop can pass several levels:
		// needing 100 with 120 gives one level and 20 left.
		while (Data.cur_exp >= Conf.exp_initial + Data.cur_level * Conf.exp_incre)
		{
			Data.cur_exp -= Conf.exp_initial + Data.cur_level * Conf.exp_incre;
			Data.cur_level++;
		}

		PlayerPrefs.SetInt(Conf.Pref_Exp, Data.cur_exp);
		PlayerPrefs.SetInt(Conf.Pref_Level, Data.cur_level);
		float now = GetTime();
		Gui_Profile.total_time += now - start_time;
		// Resetting start_time keeps a second test in the same lesson from counting that time
		// again.
		start_time = now;
		PlayerPrefs.SetFloat(Conf.Pref_Time, Gui_Profile.total_time);
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			// Reports the level, to the leaderboard of the edition in Conf.Type.
			GameCenterControl.ReportScore(Data.cur_level, Conf.leaderboardId[Conf.Type]);
		}

		testing = false;
		if (!RateApp.rated)
		{
			Messege.CreateMessege(3, "You got " + stars + " stars!\nDo you want to rate this app?");
		}
		else
		{
			Messege.CreateMessege(0, "You got " + stars + " stars!");
		}
	}

	public virtual void Main()
	{
	}
}
