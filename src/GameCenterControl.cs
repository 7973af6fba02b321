/*
 * Wraps Unity's Social API: user authentication, score reporting and leaderboard loading. Each
 * asynchronous call passes its callback to a Confirm or Did method, which logs the outcome. Most
 * steps also append text to Gui_Profile.test, building a visible trace string. The static
 * m_Leaderboard carries the leaderboard from DoLeaderboard to its callback.
 */
using System;
using UnityEngine;
using UnityEngine.SocialPlatforms;

[Serializable]
public class GameCenterControl : MonoBehaviour
{
	/// <summary>
	/// Written by DoLeaderboard and read in DidLoadLeaderboard. A second DoLeaderboard call before
	/// the first finishes replaces it.
	/// </summary>
	[NonSerializedAttribute]
	public static ILeaderboard m_Leaderboard;

	public virtual void UserAuthenticate()
	{
		Debug.Log("Start Authenticate");
		// Does nothing when the user is already authenticated, so calling it again is harmless.
		if (!Social.localUser.authenticated)
		{
			Social.localUser.Authenticate(success => ConfirmUserAuthenticated(success));
		}
	}

	public virtual void ConfirmUserAuthenticated(bool success)
	{
		if (success)
		{
			Debug.Log("Authentication successful");
			string userInfo = "Username: " + Social.localUser.userName + "\nUser ID: " + Social.localUser.id + "\nIsUnderage: " + Social.localUser.underage;
			Debug.Log(userInfo);
		}
		else
		{
			Debug.Log("Authentication failed");
		}
	}

	public static void ReportScore(long score, string leaderboardID)
	{
		Debug.Log("Reporting score " + score + " on leaderboard " + leaderboardID);
		Gui_Profile.test = Gui_Profile.test + ("Reporting score " + score + " on leaderboard " + leaderboardID);
		Social.ReportScore(score, leaderboardID, success =>
		{
			ConfirmScore(success);
		});
	}

	public static void ConfirmScore(bool success)
	{
		Debug.Log(!success ? "Failed to report score" : "Reported score successfully");
		Gui_Profile.test = Gui_Profile.test + (!success ? "Failed " : "successfully ");
	}

	public static void DoLeaderboard()
	{
		m_Leaderboard = Social.CreateLeaderboard();
		// Conf.Type selects which app's leaderboard is loaded.
		m_Leaderboard.id = Conf.leaderboardId[Conf.Type];
		m_Leaderboard.LoadScores(result =>
		{
			DidLoadLeaderboard(result);
		});
		// Appended after LoadScores is started, so this text can appear after the callback's
		// output if that callback runs first.
		Gui_Profile.test = Gui_Profile.test + "try to load leaderboard";
	}

	public static void DidLoadLeaderboard(bool result)
	{
		if (result)
		{
			Debug.Log("Received " + m_Leaderboard.scores.Length + " scores");
			Gui_Profile.test = Gui_Profile.test + ("Received " + m_Leaderboard.scores.Length + " scores");
			int index = 0;
			IScore[] scores = m_Leaderboard.scores;
			// Appends each score's string form, with no separator, to the trace.
			for (int count = scores.Length; index < count; index++)
			{
				Debug.Log(scores[index]);
				Gui_Profile.test = Gui_Profile.test + scores[index];
			}
		}
		else
		{
			Gui_Profile.test = Gui_Profile.test + "Failed to load leaderboard";
		}
	}

	public virtual void Main()
	{
	}
}
