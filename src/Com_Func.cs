/*
 * Static helpers: a random comparison result and conversions between clock parts and seconds.
 * SecsToTime rebuilds a zero-padded "hh h:mm m:ss s" label from a float second count.
 */
using System;
using UnityEngine;

[Serializable]
public class Com_Func : MonoBehaviour
{
	/// <summary>
	/// value is 0..9. Even values return 0; 1, 3 and 5 return -1; 7 and 9 return +1.
	/// </summary>
	public static int randomSort(object a, object b)
	{
		int value = (int)(UnityEngine.Random.value * 10);
		int parity = value % 2;
		int sign = value <= 5 ? -1 : 1;
		return parity * sign;
	}

	public static float TimeToSeconds(int _h, int _m, int _s, int _ms)
	{
		return _h * 3600 + _m * 60 + _s + _ms * 0.001f;
	}

	public static string SecsToTime(float _secs)
	{
		int[] parts = new int[3];
		string s = null;
		// Example: 3725.4 gives parts 1, 2, 5 and "01 h:02 m:05 s"; 65 gives "01 m:05 s", because
		// the hour part is omitted when it is zero.
		parts[0] = (int)(_secs / 3600);
		parts[1] = (int)(_secs % 3600 / 60);
		parts[2] = (int)(_secs % 60);
		if (parts[0] != 0)
		{
			if (parts[0] < 10)
			{
				s = s + ("0" + parts[0] + " h:");
			}
			else
			{
				s = s + (parts[0] + " h:");
			}
		}

		if (parts[1] < 10)
		{
			s = s + ("0" + parts[1] + " m:");
		}
		else
		{
			s = s + (parts[1] + " m:");
		}

		if (parts[2] < 10)
		{
			s = s + ("0" + parts[2] + " s");
		}
		else
		{
			s = s + (parts[2] + " s");
		}

		return s;
	}

	public virtual void Main()
	{
	}
}
