/*
 * A single static modal dialog. CreateMessege or PurchaseFree sets on, method and the text, and
 * OnGUI draws the window while on is true. method chooses the buttons: −1 shows text only, 0 shows
 * OK, and anything else shows YES/NO. YesActions then dispatches 1 to exit, 2 to the test, 3 to
 * rating and 99 to the purchase. Other GUIs read on to disable their controls.
 */
using System;
using UnityEngine;

[Serializable]
public class Messege : MonoBehaviour
{
	[NonSerializedAttribute]
	public static bool on;
	public GUISkin interface_skin;
	private Rect rect;
	private Rect single_btn_rect;
	private Rect two_btn_rect1;
	private Rect two_btn_rect2;
	[NonSerializedAttribute]
	public static string messege;
	[NonSerializedAttribute]
	public static int method;
	[NonSerializedAttribute]
	public static int purchase_id;

	public Messege()
	{
		// The dialog is 540 wide. A single button sits at x 210, and the two-button pair sits at
		// 110 and 310.
		rect = new Rect(50, 240, Conf.X - 100, 300);
		single_btn_rect = new Rect((rect.width - 120) * 0.5f, 200, 120, 50);
		two_btn_rect1 = new Rect((rect.width - 120) * 0.5f - 100, 200, 120, 50);
		two_btn_rect2 = new Rect((rect.width - 120) * 0.5f + 100, 200, 120, 50);
	}

	public virtual void OnGUI()
	{
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(1f * Screen.width / Conf.X, 1f * Screen.height / Conf.Y, 1f));
		GUI.skin = interface_skin;
		// A depth of −10 draws the dialog above Gui_Main, which uses depth 10.
		GUI.depth = -10;
		if (on)
		{
			rect = GUI.Window(0, rect, MessegeWindow, string.Empty);
		}
	}

	public virtual void MessegeWindow(int windowID)
	{
		GUI.Label(new Rect(20, 20, rect.width - 40, 140), messege, "messege");
		// Text-only dialogs have no button that clears on, so something else must close them.
		if (method == -1)
		{
			return;
		}

		if (method == 0)
		{
			if (GUI.Button(single_btn_rect, "OK"))
			{
				SoundControl.PlayClick();
				on = false;
			}
		}
		else
		{
			if (GUI.Button(two_btn_rect1, "YES"))
			{
				SoundControl.PlayClick();
				YesActions();
			}

			if (GUI.Button(two_btn_rect2, "NO"))
			{
				SoundControl.PlayClick();
				NoActions();
			}
		}
	}

	public static void YesActions()
	{
		// on is cleared before dispatching, so any action that opens a new dialog keeps it open.
		on = false;
		if (method == 1)
		{
			ExitToMain();
		}
		else
		{
			if (method == 2)
			{
				TakeTest();
			}
			else
			{
				if (method == 3)
				{
					RateApp.Rate();
				}
				else
				{
					if (method == 99)
					{
						PurchaseSuccess(purchase_id);
					}
				}
			}
		}
	}

	public static void NoActions()
	{
		on = false;
		// A NO on the rate prompt sets rated in memory only; unlike RateApp.Rate, it saves nothing
		// to PlayerPrefs.
		if (method == 3)
		{
			RateApp.rated = true;
		}
	}

	public static void ExitToMain()
	{
		on = false;
		// Finds objects by name: "PlayLesson(Clone)" is the name Unity gives a spawned PlayLesson
		// prefab, and "Interface" must hold the GUI components.
		Destroy(GameObject.Find("PlayLesson(Clone)"));
		(GameObject.Find("Interface").GetComponent(typeof(Gui_Main)) as Gui_Main).enabled = true;
		(GameObject.Find("Interface").GetComponent(typeof(Gui_Lessons)) as Gui_Lessons).enabled = true;
	}

	public static void TakeTest()
	{
		(GameObject.Find("PlayLesson(Clone)").GetComponent(typeof(Gui_PlayLesson)) as Gui_PlayLesson).InitialTest();
	}

	public static void CreateMessege(int _method, string _msg)
	{
		on = true;
		method = _method;
		messege = _msg;
	}

	public static void PurchaseFree(int _id)
	{
		on = true;
		method = 99;
		purchase_id = _id;
		messege = "Do you want to add Lesson " + (_id + 1) + " for Free?";
	}

	public static void PurchaseSuccess(int _id)
	{
		if (!Data.local_lessons[_id].sell)
		{
			on = false;
		}

		// With sell set, every index in bundleContent is unlocked and saved; lesson 5's bundle
		// writes Pref_Own2 through Pref_Own5. After either path, Gui_New on "Interface" recounts
		// its pages.
		if (Data.local_lessons[_id].sell)
		{
			for (int index = 0; index < Data.local_lessons[_id].bundleContent.Length; index++)
			{
				Data.local_lessons[Data.local_lessons[_id].bundleContent[index]].owned = true;
				PlayerPrefs.SetInt(Conf.Pref_Own + Data.local_lessons[_id].bundleContent[index], 1);
			}
		}
		else
		{
			Data.local_lessons[_id].owned = true;
			PlayerPrefs.SetInt(Conf.Pref_Own + _id, 1);
		}

		(GameObject.Find("Interface").GetComponent(typeof(Gui_New)) as Gui_New).GetMaxPage();
	}

	public virtual void Main()
	{
	}
}
