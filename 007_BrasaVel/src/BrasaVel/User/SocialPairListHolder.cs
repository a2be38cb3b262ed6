using System;
using System.Collections.Generic;
using System.Linq;
using BrasaVel.User;
using GalvoVio;

namespace BrasaVel.User
{
    /// <summary>
    /// Keeps at most one SocialPair per SocialType, plus the display name shown in game and which
    /// social it came from.
    /// </summary>
    public class SocialPairListHolder
    {
        /// <summary>
        /// This is the list of different socials
        /// </summary>
        private List<SocialPair> socials = null;

        /// <summary>
        /// This is the name used for showing the user in game, 
        /// </summary>
        public string PrimaryDisplayName = "";

        /// <summary>
        /// This indicates the source of the PrimaryDisplayName
        /// </summary>
        public SocialType SourceOfDisplayName = SocialType.None;

        public SocialPairListHolder()
        {
            PrimaryDisplayName = "";
            SourceOfDisplayName = SocialType.None;
            socials = new List<SocialPair>();
        }

        /// <summary>
        /// If this SocialType already has a pair, the call is ignored, even when UID or DisplayName
        /// differ.
        /// </summary>
        public void AddSocialType(SocialType socialtype, string DisplayName, string UID, string AccessToken)
        {
            bool AlreadyHasSocial = false;
            for (int i = 0; i < socials.Count; i++)
            {
                if (socials[i].GetThisSocialtype() == socialtype)
                {
                    AlreadyHasSocial = true;
                }
            }
            if (!AlreadyHasSocial)
            {
                // Note that SocialPair takes UID before DisplayName, the reverse of this method's
                // parameters.
                socials.Add(new SocialPair(socialtype, UID, DisplayName, AccessToken));
            }
        }

        /// <summary>
        /// Returns the first pair of this type, or null with HasThisSocial false.
        /// </summary>
        public SocialPair GetThisSocialPair(SocialType socialtype, out bool HasThisSocial)
        {
            HasThisSocial = false;
            for (int i = 0; i < socials.Count; i++)
            {
                if (socials[i].GetThisSocialtype() == socialtype)
                {
                    HasThisSocial = true;
                    return socials[i];
                }
            }
            return null;
        }

        /// <summary>
        /// This function checks if you already have this SocialType/UID combo, 
        /// if you do have it then it will update the display name if its different
        /// </summary>
        /// <param name="socialtype">the type of social you are searching for.  eg: facebook/google/steam/ios_gamecentre/phone</param>
        /// <param name="UID">the string UID, for google is email or id, facebook is id, steam is steamid, phone is number, etc</param>
        /// <returns>returns true if you already have this combination, false if you do not have it</returns>
        public bool AlreadyHasThisUID(SocialType socialtype, string UID, string DisplayName_NotChecked, Boolean DoNotChangeDisplayNameIfDifferent = false)
        {
            bool Exists = false;
            for (int i = 0; i < socials.Count; i++)
            {
                if (socials[i].GetThisSocialtype() == socialtype && socials[i].UID == UID)
                {
                    // The stored name is replaced only when the flag is off and the new name is
                    // non-empty and different.
                    if (DoNotChangeDisplayNameIfDifferent == false && DisplayName_NotChecked != socials[i].GetDisplayName() && DisplayName_NotChecked.Length>0)
                    {
                        socials[i].SetDisplayName(DisplayName_NotChecked);
                    }
                    Exists = true;
                }
            }
            return Exists;
        }

        /// <summary>
        /// Version 0 data has no display-name fields. For it, SourceOfDisplayName and
        /// PrimaryDisplayName keep their previous values.
        /// </summary>
        public void LoadSocials(GalvoVio.Reader reader, int VersionNumberFromLoad)
        {
            int length = 0;
            socials = new List<SocialPair>();
            reader.ReadInt("s", ref length);
            for (int i = 0; i < length; i++)
            {
                SocialPair pair = new SocialPair();
                pair.LoadSocialPair(reader);
                socials.Add(pair);
            }
            if (VersionNumberFromLoad > 0)
            {
                LoadSocialsV1(reader);
            }
        }
        private void LoadSocialsV1(GalvoVio.Reader reader)
        {
            int SourceOfDisplayNameInt = 0;
            reader.ReadInt("s", ref SourceOfDisplayNameInt);
            SourceOfDisplayName = (SocialType)SourceOfDisplayNameInt;
            reader.ReadString("s", ref PrimaryDisplayName);
        }

        /// <summary>
        /// Always writes the newest layout: the pair count, the pairs, then the display-name source
        /// and the name. This is the order LoadSocials reads for version 1 or later.
        /// </summary>
        public void SaveSocials(GalvoVio.Writer writer)
        {
            writer.WriteInt("s", socials.Count);
            //save all socials
            for (int i = 0; i < socials.Count; i++)
            {
                socials[i].SaveSocialPair(writer);
            }
            writer.WriteInt("s", (int)SourceOfDisplayName); //save out the source of the display name so we know what to fetch next time
            writer.WriteString("s", PrimaryDisplayName); //save out the current display name
        }

        

        
    }
}
