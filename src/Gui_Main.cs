/*
 * Draws the background, the tab strip and the content frame. It switches panels by enabling
 * exactly one of Gui_New, Gui_Lessons or Gui_Profile, or by showing the kana picture. The static
 * sel and border_rect are shared with the other panels. Each tab change recreates the ad banner.
 * Escape quits the app.
 */
using System;
using UnityEngine;

[Serializable]
public class Gui_Main : MonoBehaviour
{
	public GUISkin interface_skin;
	private Texture2D bg_pic;
	public Texture2D[] bg_pics;
	private int cur_tab;
	private Rect tabs_rect;
	[NonSerializedAttribute]
	public static bool[] sel = new bool[4];
	[NonSerializedAttribute]
	public static Rect border_rect = new Rect(20, 170, Conf.X - 40, Conf.Y - 180);
	private Rect temp_rect;
	private bool temp_sel;
	private int i;
	private int j;
	private bool kanaOn;
	public Texture2D kana2D;

	public Gui_Main()
	{
		tabs_rect = new Rect(20, 110, 150, 60);
	}

	public virtual void Start()
	{
		TypeAdjust();
		// Needs Gui_New, Gui_Lessons and Gui_Profile on this GameObject, because TabSelect fetches
		// each with GetComponent.
		sel[cur_tab] = true;
		TabSelect(cur_tab);
	}

	public virtual void TypeAdjust()
	{
		if (Conf.Type == 1)
		{
			interface_skin.label.normal.textColor = Color.black;
		}

		// bg_pics needs an entry for every Type value.
		bg_pic = bg_pics[Conf.Type];
	}

	public virtual void OnGUI()
	{
		GUI.skin = interface_skin;
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(1f * Screen.width / Conf.X, 1f * Screen.height / Conf.Y, 1f));
		GUI.enabled = !Messege.on;
		GUI.DrawTexture(new Rect(0, 0, Conf.X, Conf.Y), bg_pic);
		GUI.depth = 10;
		temp_rect = tabs_rect;
		for (i = 0; i < sel.Length; i++)
		{
			// Tab 2 exists only for Type 2. Skipping it does not advance x, so tab 3 moves left
			// into its place.
			if (i == 2 && Conf.Type != 2)
			{
				continue;
			}

			temp_sel = sel[i];
			// Clicking the selected tab toggles it off, which also counts as a change, and
			// TabSelect then turns it back on.
			sel[i] = GUI.Toggle(temp_rect, sel[i], string.Empty, "tab" + i);
			if (sel[i] != temp_sel)
			{
				TabSelect(i);
			}

			temp_rect.x += tabs_rect.width;
		}

		if (kanaOn)
		{
			GUI.DrawTexture(border_rect, kana2D);
		}
		else
		{
			GUI.color = new Color(1, 1, 1, 0.7f);
			GUI.Box(border_rect, string.Empty);
			GUI.color = new Color(1, 1, 1, 1);
		}
	}

	public virtual void TabSelect(int _sel)
	{
		cur_tab = _sel;
		for (j = 0; j < sel.Length; j++)
		{
			sel[j] = false;
		}

		// Everything is disabled first, so at most one panel stays enabled.
		sel[_sel] = true;
		(this.GetComponent(typeof(Gui_New)) as Gui_New).enabled = false;
		(this.GetComponent(typeof(Gui_Lessons)) as Gui_Lessons).enabled = false;
		(this.GetComponent(typeof(Gui_Profile)) as Gui_Profile).enabled = false;
		kanaOn = false;
		if (sel[0])
		{
			(this.GetComponent(typeof(Gui_New)) as Gui_New).enabled = true;
		}
		else
		{
			if (sel[1])
			{
				(this.GetComponent(typeof(Gui_Lessons)) as Gui_Lessons).enabled = true;
			}
			else
			{
				if (sel[2])
				{
					kanaOn = true;
				}
				else
				{
					if (sel[3])
					{
						(this.GetComponent(typeof(Gui_Profile)) as Gui_Profile).enabled = true;
					}
				}
			}
		}

		CreateAdmob();
		SoundControl.PlayTab();
	}

	public virtual void Update()
	{
		if (Input.GetKey(KeyCode.Escape))
		{
			Application.Quit();
		}
	}

	public virtual void CreateAdmob()
	{
		// The old banner is destroyed before a new one is created, so tab changes do not stack
		// banners.
		AdMobBinding.destroyBanner();
		AdMobBinding.createBanner(AdMobBannerType.SmartBannerPortrait, 0, 0);
	}

	public virtual void Main()
	{
	}
}
