// Stand-in for the Google Play Games plug-in: a sign-in on this machine with no server behind it, and the plug-in types
// that the files in src/GooglePlayGames name. While signed in it keeps achievements and best scores for the run.
using System;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
	public class PlayGamesPlatform : ISocialPlatform, ILocalUser
	{
		// The host's Play Games account: false makes every sign-in refused.
		public static bool signInAllowed = true;
		static PlayGamesPlatform instance;

		public bool signedIn;
		public readonly SortedDictionary<string, double> achievements = new SortedDictionary<string, double> ();
		public readonly SortedDictionary<string, long> leaderboards = new SortedDictionary<string, long> ();

		public static PlayGamesPlatform Instance {
			get { return instance ??= new PlayGamesPlatform (); }
			internal set { instance = value; }
		}

		public static PlayGamesPlatform Activate ()
		{
			UnityEngine.Social.Active = Instance;
			return Instance;
		}

		public ILocalUser localUser { get { return this; } }

		/// <summary>
		/// Answers at once from signInAllowed, with none of the plug-in's account prompt or network
		/// call.
		/// </summary>
		public void Authenticate (Action<bool> callback)
		{
			signedIn = signInAllowed;
			callback (signedIn);
		}

		public void SignOut () { signedIn = false; }

		public void ReportProgress (string achievementID, double progress, Action<bool> callback)
		{
			if (signedIn) achievements[achievementID] = progress;
			callback (signedIn);
		}

		public void IncrementAchievement (string achievementID, int steps, Action<bool> callback)
		{
			if (signedIn) achievements[achievementID] = achievements.GetValueOrDefault (achievementID) + steps;
			callback (signedIn);
		}

		public void ReportScore (long score, string board, Action<bool> callback)
		{
			if (signedIn && score >= leaderboards.GetValueOrDefault (board)) leaderboards[board] = score;
			callback (signedIn);
		}

		/// <summary>
		/// Prints the stored entries to standard output, where the plug-in opens its achievements
		/// screen.
		/// </summary>
		public void ShowAchievementsUI ()
		{
			Console.WriteLine ("Achievements:");
			foreach (var a in achievements) Console.WriteLine ("  " + a.Key + " " + a.Value);
		}

		public void ShowLeaderboardUI ()
		{
			Console.WriteLine ("Leaderboards:");
			foreach (var l in leaderboards) Console.WriteLine ("  " + l.Key + " " + l.Value);
		}
	}
}

namespace GooglePlayGames.BasicApi
{
	public enum ResponseStatus { }

	public interface OnStateLoadedListener { }
}

namespace GooglePlayGames.BasicApi.Events
{
	public interface IEvent { }
}

namespace GooglePlayGames.BasicApi.Multiplayer
{
	public class Invitation { }

	public class TurnBasedMatch { }
}

namespace GooglePlayGames.BasicApi.Nearby
{
	public struct EndpointDetails { }
}

namespace GooglePlayGames.OurUtils
{
	public static class Misc
	{
		public static T CheckNotNull<T> (T value)
		{
			if (value == null) throw new ArgumentNullException ();
			return value;
		}
	}
}
