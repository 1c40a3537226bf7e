/*
 * Keeps a list of currently signed-in gamers with their profiles, updated from the static
 * SignedInGamer sign-in and sign-out events that the constructor subscribes to.
 */
using System;
using System.Collections.Generic;

using Microsoft.Xna.Framework.GamerServices;

namespace Libs.Storage
{
    public class ProfileMgr
    {
        public struct GamerData
        {
            public GamerProfile profile;
            public string gamerNameStr;
        }

        List<GamerData> m_activeProfiles = new List<GamerData>();

        public ProfileMgr()
        {
            // The static events hold references to this instance's handlers, which keeps the
            // instance reachable while subscribed.
            SignedInGamer.SignedIn += onSignIn;
            SignedInGamer.SignedOut += onSignOut;
        }

        protected void onSignIn(object sender, SignedInEventArgs e)
        {
            SignedInGamer profileOwner = e.Gamer;
            GamerProfile profile = profileOwner.GetProfile();

            GamerData newProfile;
            newProfile.gamerNameStr = profileOwner.ToString();
            newProfile.profile = profile;

            m_activeProfiles.Add(newProfile);
        }

        protected void onSignOut(object sender, SignedOutEventArgs e)
        {
            SignedInGamer profileOwner = e.Gamer;
            GamerProfile profile = profileOwner.GetProfile();

            for (int i = 0; i < m_activeProfiles.Count; ++i)
            {
                // Matches by profile equality and removes only the first match; a sign-out with no
                // matching entry leaves the list unchanged.
                if (m_activeProfiles[i].profile.Equals(profile))
                {
                    m_activeProfiles.RemoveAt(i);
                    break;
                }
            }
        }

        public int count()
        {
            return m_activeProfiles.Count;
        }

        /// <summary>
        /// Indexes follow sign-in order and shift after a sign-out. An out-of-range index throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public GamerData getProfile(int index)
        {
            return m_activeProfiles[index];
        }
    }
}
