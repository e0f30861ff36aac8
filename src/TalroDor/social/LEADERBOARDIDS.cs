using UnityEngine;

namespace TalroDor.social
{
	public class LEADERBOARDIDS :ScriptableObject 
	{
		public bool ENABLE_IOS;
		public bool ENABLE_ANDROID;
		public bool FIRST_TIME=true;
		public string LEADERBOARDID_IOS="YOUR_LEADERBOARD_ID";
		public string LEADERBOARDID_ANDROID="YOUR_LEADERBOARD_ID";

		public string LEADERBOARDID
		{
			get
			{

				#if UNITY_ANDROID
				return LEADERBOARDID_ANDROID;

				#elif UNITY_IOS
				return LEADERBOARDID_IOS;

				#else
				return "";
				#endif
			}
		}

		public void Init()
		{ }
	}
}
