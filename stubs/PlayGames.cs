// Stand-in for Google Play Games' PlayGamesPlatform, a sign-in and leaderboard service: it signs the player in,
// keeps the scores reported per leaderboard id in memory and prints a leaderboard when it is shown.
using System;
using System.Collections.Generic;
using System.Linq;

namespace GooglePlayGames
{
	public class PlayGamesPlatform
	{
		public static PlayGamesPlatform Instance { get; } = new PlayGamesPlatform();
		readonly Dictionary<string, List<long>> scores = new Dictionary<string, List<long>>();
		bool signedIn;

		public static PlayGamesPlatform Activate()
		{
			Console.WriteLine("Play Games activated");
			return Instance;
		}

		public void Authenticate(Action<bool> callback)
		{
			signedIn = true;
			Console.WriteLine("Play Games: player signed in");
			callback(true);
		}

		public void ReportScore(long score, string board, Action<bool> callback)
		{
			if (signedIn)
			{
				if (!scores.ContainsKey(board))
					scores[board] = new List<long>();
				scores[board].Add(score);
			}
			Console.WriteLine(signedIn ? $"Play Games: score {score} reported to {board}" : "Play Games: not signed in");
			callback(signedIn);
		}

		public void ShowLeaderboardUI(string leaderboardId) =>
			Console.WriteLine($"Leaderboard {leaderboardId}: " + string.Join(", ", scores.GetValueOrDefault(leaderboardId, new List<long>()).OrderByDescending(s => s)));
	}
}
