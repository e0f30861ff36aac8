using UnityEngine;
using System.Collections;

namespace TalroDor.social
{
	/// <summary>
		/// Sets LEDERBOARDIDS in the social api and applies it to PlayerPrefs in the SocialAPI
	/// The advantage here is that it gets the id of the leaderboard in LEADERBOARDIDS without needind hardcodin
		/// </summary>
	public class LeaderboardInit : MonoBehaviour {

		public LEADERBOARDIDS leaderboardIds;


		public void SetLEADERBORDIDS(LEADERBOARDIDS ids)
		{
			leaderboardIds=ids;

		}

		IEnumerator Start()
		{
			// Waits one frame first, so an id set through SetLEADERBORDIDS during that frame is
			// still used.
			yield return 0;
			LeaderboardManager.LEADERBOARDID=leaderboardIds.LEADERBOARDID;
			PlayerPrefs.Save();
			yield return 0;

			// Init runs only while the flag is unset. Setting it stops later instances from
			// repeating it, and this object then removes itself.
			if(!LeaderboardManager.LEADERBOARD_INIT_IS_INITIALIZED)
			{
				LeaderboardManager.Init();
			}

			LeaderboardManager.LEADERBOARD_INIT_IS_INITIALIZED=true;
			Destroy(gameObject);




		}




	}
}
