/*
 * Hands out pooled pixel characters for one audience type, deciding on each request whether to
 * build a fresh random citizen or reuse one whose bActive flag has been cleared. GetCharacter is
 * the only entry point; it counts its calls so the earliest requests always build new characters
 * and reuse becomes the rule later on. Reuse scans from the last handed-out index and wraps once
 * to the start. New characters come from CharacterDataManager.GetRandomCitizen and are appended,
 * and the list only grows.
 */
using System.Collections.Generic;
using PixelCharacter;
using GalvoVio.Objects;
using Microsoft.Xna.Framework.Graphics;
using CampaignClicker.GameWindow.Characters.CharacterData;
namespace CampaignClicker.GameWindow.Characters.Citizens
{
    internal class CharacterPool
    {
        /// <summary>
        /// Every character this pool has created; entries are recycled by flipping bActive, never
        /// removed.
        /// </summary>
        private List<Character> TheseCharacters;
        private AudienceType audiencetype;
        private int TimesPolled;
        /// <summary>
        /// Index of the last character handed out by reuse; the next reuse scan starts here.
        /// </summary>
        private int LastIndex;
        private CitizenSpawner citizenspawner;
        public CharacterPool(AudienceType _audiencetype)
        {
            audiencetype = _audiencetype;
            TheseCharacters = new List<Character>();
            citizenspawner = new CitizenSpawner();
        }
        public Character GetCharacter(ref bool IsFlying, ref  DualSinOscillator FlightController, out Texture2D TextureToUse)
        {
            // Calls 1 to 19 always build new; calls 20 to 39 build new on even counts only (20,
            // 22, ...) and try reuse on odd ones; from call 40 on, reuse is always tried first.
            TimesPolled++;
            bool MakeNewCharater = false;
            if (TimesPolled < 20)
            {
                MakeNewCharater = true;
            }
            else if (TimesPolled < 40)
            {
                if (TimesPolled % 2 == 0)//1in2
                {
                    MakeNewCharater = true;
                }
            }

            if (!MakeNewCharater)
            {
                bool ReturnExitLoop = false;
                // The first pass starts at LastIndex, marks the first inactive character active
                // and returns the texture stored on it through TextureToUse.
                for (int i = LastIndex; i < TheseCharacters.Count; i++)
                {
                    if (!TheseCharacters[i].bActive)
                    {
                        ReturnExitLoop = true;
                        LastIndex = i;
                        TheseCharacters[i].bActive = true;
                        TextureToUse = TheseCharacters[i].texturePointer;
                        return TheseCharacters[i];
                    }
                }
                // The second pass rescans from index 0 to catch characters freed before LastIndex;
                // it is skipped when LastIndex is already 0, because the first pass then covered
                // the whole list.
                if (!ReturnExitLoop && LastIndex > 0)
                {
                    LastIndex = 0;
                    for (int i = LastIndex; i < TheseCharacters.Count; i++)
                    {
                        if (!TheseCharacters[i].bActive)
                        {
                            ReturnExitLoop = true;
                            LastIndex = i;
                            TheseCharacters[i].bActive = true;
                            TextureToUse = TheseCharacters[i].texturePointer;
                            return TheseCharacters[i];
                        }
                    }

                    if (!ReturnExitLoop)
                    {
                        MakeNewCharater = true;
                    }
                }
            }

            // Reached when a new character is wanted or no inactive one was found. Only this path
            // sets IsFlying and FlightController; the reuse paths leave them as the caller passed
            // them. The character is marked active before being stored, so a later scan won't hand
            // it out again.
            Character Returnchraceter = CharacterDataManager.GetRandomCitizen(3f, true, ref IsFlying, ref FlightController,
                out TextureToUse, citizenspawner.getaudience(audiencetype));
            Returnchraceter.bActive = true;
            TheseCharacters.Add(Returnchraceter);
            return Returnchraceter;
        }
    }
}
