/*
 * Runs a tapping game in which every tap adds to a static counter and to the player's EduScore,
 * and throws a small figure out from the tap point. Figures bounce away, live for one second, then
 * fade out and go inactive. They sit in a static pool shared by every list; each new list
 * deactivates the pool and then reuses it. UpdateUnemployment is called each frame. While
 * deactivating, it ignores taps but keeps moving and fading the figures already out.
 */
using System;
using System.Collections.Generic;
using GalvoVio;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio.Rendering;

namespace CampaignClicker.AdvertGames
{
    class Unemployment
    {
        /// <summary>
        /// Reset to 0 each time an Unemployment is created, so it counts only the taps of the
        /// current run.
        /// </summary>
        internal static int Counter;
        UnemplymentPersonList unemplymentpeople;
        public Unemployment()
        {
            Counter = 0;
            unemplymentpeople = new UnemplymentPersonList();
        }
        public void UpdateUnemployment(Player player, float DeltaTime, bool IsDeactivating)
        {
            if (!IsDeactivating)
            {
                for (int i = 0; i < player.player.touchinput.MultiTouchTapArray.Length; i++)
                {
                    // Only taps with X greater than 0 are counted.
                    if (player.player.touchinput.MultiTouchTapArray[i].X > 0)
                    {
                        Counter += 1;
                        // One EduScore point per tap, on top of the counter.
                        player.stats.EduScore.AddOrRemoveValue(1);
                        unemplymentpeople.SPawnPerson(player.player.touchinput.MultiTouchTapArray[i]);
                    }
                }
            }
            unemplymentpeople.UpdateUnemplymentPersonList(DeltaTime);
        }
        public void DrawUnemployment()
        {
            unemplymentpeople.DrawUnemplymentPersonList();
        }
    }
    class UnemploymentPerson : GameObject
    {
        float Life;
        GalvoVio.Particles.BounceController explodingthing;
        Vector2 StartLocation;
        public void SpawnThisPerson(Vector2 Location)
        {
            bActive = true;
            // Next(0, 6) picks one of six figure sprites, and Next(0, 4) picks one of four skin
            // rows.
            int Type = Game1.Rnd.Next(0, 6);
            int Skin = Game1.Rnd.Next(0, 4);
            switch (Type)
            {
                case 0:
                    DrawRect = new Rectangle(968, 697, 7, 13);
                    break;
                case 1:
                    DrawRect = new Rectangle(976, 697, 9, 13);
                    break;
                case 2:
                    DrawRect = new Rectangle(986, 697, 9, 13);
                    break;
                case 3:
                    DrawRect = new Rectangle(996, 697, 8, 13);
                    break;
                case 4:
                    DrawRect = new Rectangle(1005, 697, 9, 13);
                    break;
                default:
                    DrawRect = new Rectangle(1015, 697, 8, 13);
                    break;
            }
            // Skin rows sit 14 pixels apart in the sheet: skin 2 moves Y from 697 to 725.
            DrawRect.Y += (14 * Skin);
            SetDrawOriginToCentre();
            SetPositionsOnRotate();
            bActive = true;
            vLocation = Location;
            // A new bounce controller is made on each spawn, so a reused figure starts fresh from
            // the tap point. Its random value from -200 to 200 keeps figures from all moving
            // alike.
            explodingthing = new GalvoVio.Particles.BounceController(Location, MathStuff.getRandomFloat(-200, 200, Game1.Rnd), 1000, 0, 0, 150, 500, 5);
            Life = 1;
            SetAlpha(1);
        }
        public void UpdateUnemploymentPerson(float DeltaTIme)
        {
            if (bActive)
            {
                if (Life > 0)
                {
                    Life -= DeltaTIme;
                    // After one second the figure starts fading out, and it keeps moving while it
                    // fades.
                    if (Life <= 0)
                    {
                        SetAlpha(true, 0.4f, 1, 0);
                    }
                }
                // Adds only the change since the last frame, so the position follows the bounce
                // path from the spawn point.
                vLocation += explodingthing.UpdateBounceController_GetChangeFromLastFrame(DeltaTIme);
                UpdateColours(DeltaTIme);

                // Going inactive at zero alpha frees the slot for SPawnPerson.
                if (fAlpha == 0)
                {
                    bActive = false;
                }
            }
        }
        public void DrawUnemploymentPerson()
        {
            if (bActive)
            {
                Draw(AssetContainer.pointspritebatch, AssetContainer.IconsSheet);
            }
        }

        public void SetPositionsOnRotate()
        {
            scale = OrientationMath.GetScaleToMatchRotation(4);
        }
    }
    class UnemplymentPersonList
    {
        /// <summary>
        /// Static, so the figures outlive each game; the constructor only deactivates them.
        /// </summary>
        static List<UnemploymentPerson> person;
        public UnemplymentPersonList()
        {
            if (person == null)
            {
                person = new List<UnemploymentPerson>();
            }
            for (int i = 0; i < person.Count; i++)
            {
                person[i].bActive = false;
            }
        }
        public void SPawnPerson(Vector2 Location)
        {
            bool Spawned = false;
            for (int i = 0; i < person.Count; i++)
            {
                // Reuses the first inactive figure; a new one is added only when every figure is
                // busy.
                if (!Spawned && !person[i].bActive)
                {
                    Spawned = true;
                    person[i].SpawnThisPerson(Location);
                }
            }
            if (!Spawned)
            {
                UnemploymentPerson newperson = new UnemploymentPerson();
                newperson.SpawnThisPerson(Location);
                person.Add(newperson);
            }
        }
        public void UpdateUnemplymentPersonList(float DeltaTIme)
        {
            for (int i = 0; i < person.Count; i++)
            {
                if (person[i].bActive)
                {
                    person[i].UpdateUnemploymentPerson(DeltaTIme);
                }
            }
        }
        public void DrawUnemplymentPersonList()
        {
            for (int i = 0; i < person.Count; i++)
            {
                if (person[i].bActive)
                {
                    person[i].DrawUnemploymentPerson();
                }
            }
        }
    }
}
