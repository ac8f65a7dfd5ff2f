// Stand-in of the Google Play Games plugin for Unity (GooglePlayGames), not the sign-in service:
// once activated, sign-in succeeds on this machine and reports are kept in UnityEngine.Social.
using UnityEngine;

namespace GooglePlayGames
{
    public class PlayGamesPlatform : SocialPlatform
    {
        internal override bool entra => true;

        /// <summary>Makes Play Games the social platform; a second call keeps the one there is.</summary>
        public static void Activate()
        {
            if (!(Social.Active is PlayGamesPlatform))
            {
                Social.Active = new PlayGamesPlatform();
            }
        }
    }
}
