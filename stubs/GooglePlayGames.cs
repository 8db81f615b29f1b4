// Stand-in for the sign-in service's client (GooglePlayGames), which can't be had here: signing in
// succeeds at once, signing out is kept, and each score sent is kept and printed to standard error.
using System;
using System.Collections.Generic;
using GooglePlayGames.BasicApi;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames.BasicApi
{
	public class PlayGamesClientConfiguration
	{
		public class Builder
		{
			public PlayGamesClientConfiguration Build()
			{
				return new PlayGamesClientConfiguration();
			}
		}
	}
}

namespace GooglePlayGames
{
	/// <summary>
	/// The sign-in platform and its one local user.
	/// </summary>
	public class PlayGamesPlatform : ISocialPlatform, ILocalUser
	{
		static PlayGamesPlatform instance;

		/// <summary>
		/// Each score sent while signed in: the board, then the score.
		/// </summary>
		public readonly List<KeyValuePair<string, long>> Scores = new List<KeyValuePair<string, long>>();

		public static PlayGamesPlatform Instance
		{
			get { return instance ?? (instance = new PlayGamesPlatform()); }
		}

		public static void InitializeInstance(PlayGamesClientConfiguration configuration)
		{
			instance = Instance;
		}

		/// <summary>
		/// Makes this the platform that Social uses.
		/// </summary>
		public static PlayGamesPlatform Activate()
		{
			Social.Active = Instance;
			return Instance;
		}

		public ILocalUser localUser
		{
			get { return this; }
		}

		public bool authenticated { get; private set; }

		public void Authenticate(Action<bool> callback)
		{
			authenticated = true;
			Console.Error.WriteLine("sign-in: signed in");
			callback(true);
		}

		public void SignOut()
		{
			authenticated = false;
			Console.Error.WriteLine("sign-in: signed out");
		}

		public void ReportScore(long score, string board, Action<bool> callback)
		{
			if (authenticated)
			{
				Scores.Add(new KeyValuePair<string, long>(board, score));
				Console.Error.WriteLine("sign-in: score " + score + " sent to " + board);
			}
			callback(authenticated);
		}
	}
}
