// Stand-in for the platform's sign-in service (UnityEngine.Social): nobody is signed in, a sign-in
// is refused and reports answer false, each on the next frame. Only a test's own call may set
// Social.answer to true.
using System;

namespace UnityEngine.SocialPlatforms
{
	public interface IUserProfile
	{
		string id { get; }
		string userName { get; }
	}

	public interface ILocalUser : IUserProfile
	{
		bool authenticated { get; }
		void Authenticate(Action<bool> callback);
	}
}

namespace UnityEngine
{
	using UnityEngine.SocialPlatforms;

	public static class Social
	{
		/// <summary>What the service answers; false unless a test sets it.</summary>
		public static bool answer;
		public static readonly System.Collections.Generic.List<string> reports = new System.Collections.Generic.List<string>();

		class LocalUser : ILocalUser
		{
			public bool authenticated { get; set; }
			public string id => authenticated ? "player-1" : "0";
			public string userName => authenticated ? "Player One" : "Lerpz";
			public void Authenticate(Action<bool> callback)
			{
				Debug.Log("Social.Authenticate");
				Engine.Later(() => { authenticated = answer; callback(answer); });
			}
		}

		static readonly LocalUser user = new LocalUser();
		public static ILocalUser localUser => user;

		public static void SignOut() => user.authenticated = false;

		public static void ReportScore(long score, string board, Action<bool> callback)
		{
			reports.Add("score " + board + " " + score);
			Debug.Log("Social.ReportScore " + board + " " + score);
			Engine.Later(() => callback?.Invoke(answer && user.authenticated));
		}

		public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			reports.Add("progress " + achievementID + " " + progress);
			Debug.Log("Social.ReportProgress " + achievementID + " " + progress);
			Engine.Later(() => callback?.Invoke(answer && user.authenticated));
		}
	}
}
