// Stand-in for Game Center behind Unity's Social API (not rebuilt): the local user signs in, reported scores are kept per leaderboard id for the run and loaded back.
using System;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms
{
	public interface ILocalUser
	{
		bool authenticated { get; }
		string userName { get; }
		string id { get; }
		bool underage { get; }
		void Authenticate(Action<bool> callback);
	}

	public interface IScore
	{
		long value { get; }
	}

	public interface ILeaderboard
	{
		string id { get; set; }
		IScore[] scores { get; }
		void LoadScores(Action<bool> callback);
	}
}

namespace UnityEngine
{
	public static class Social
	{
		static readonly Dictionary<string, List<IScore>> reported = new Dictionary<string, List<IScore>>();

		public static ILocalUser localUser { get; } = new LocalUser();

		/// <summary>
		/// Scores live in memory for the run and the callback always gets true, where the Game
		/// Center call can fail.
		/// </summary>
		public static void ReportScore(long score, string board, Action<bool> callback)
		{
			if (!reported.ContainsKey(board)) reported[board] = new List<IScore>();
			reported[board].Add(new Score { value = score, user = localUser.id });
			callback(true);
		}

		public static ILeaderboard CreateLeaderboard() => new Leaderboard();

		class LocalUser : ILocalUser
		{
			public bool authenticated { get; private set; }
			public string userName => Environment.UserName;
			public string id => "local";
			public bool underage => false;

			public void Authenticate(Action<bool> callback)
			{
				authenticated = true;
				callback(true);
			}
		}

		class Score : IScore
		{
			public long value { get; set; }
			public string user;

			public override string ToString() => " " + user + ": " + value;
		}

		class Leaderboard : ILeaderboard
		{
			public string id { get; set; }
			public IScore[] scores { get; private set; } = new IScore[0];

			public void LoadScores(Action<bool> callback)
			{
				scores = reported.TryGetValue(id, out List<IScore> list) ? list.ToArray() : new IScore[0];
				callback(true);
			}
		}
	}
}
