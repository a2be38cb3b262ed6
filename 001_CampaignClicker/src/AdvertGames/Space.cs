/*
 * Draws a full-screen dark backdrop with 150 flickering, gently drifting stars. The star list is
 * static: the first Space constructed builds it and every later one shares it. StartGame and
 * EndGame fade the backdrop. Each star's own alpha is multiplied by the backdrop's alpha, so the
 * stars fade in and out with it.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using GalvoVio;
using GalvoVio.Rendering;
using Microsoft.Xna.Framework.Graphics;

namespace CampaignClicker.AdvertGames
{
    class Space : GameObject
    {
        /// <summary>
        /// Created once and shared, so updating or rotating any Space changes the same stars.
        /// </summary>
        static List<Star> stars;
        public Space()
        {
            if (stars == null)
            {
                stars = new List<Star>();
                for (int i = 0; i < 150; i++)
                {
                    Star newstar = new Star();
                    stars.Add(newstar);
                }
            }
            // A single white pixel, tinted in the constructor and stretched to the reference
            // resolution in DrawSpace.
            DrawRect = Game1.WHitePixelRect;

            SetAllColours(0, 0, 0.03f);
        }
        public void StartGame()
        {
            SetAlpha(false, 0.3f, 0f, 1);
          
        }
        public void EndGame()
        {
            SetAlpha(false, 0.3f, 1, 0);
        }
        public void UpdateSpace(float DeltaTime)
        {
            UpdateColours(DeltaTime);
            for (int i = 0; i < stars.Count; i++)
            {
                stars[i].UpdateStar(DeltaTime);
            }
            
        }
        public void DrawSpace()
        {
            Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Microsoft.Xna.Framework.Vector2.Zero, Galvovio.ReferenceScreenRes);
            for (int i = 0; i < stars.Count; i++)
            {
                // Passing the backdrop alpha makes every star fade together with the backdrop.
                stars[i].DrawStar(fAlpha);
            }
        }
        public void SetPositionsOnRotate()
        {
            for (int i = 0; i < stars.Count; i++)
            {
                stars[i].SetPositionsOnRotae();
            }
        }
    }
    class Star : GameObject
    {
        float AlphaCycleSPeed;
        float MinAlp;
        GalvoVio.Objects.DualSinOscillator dualsin;
        public Star()
        {
            // Next(0, 2) picks 0 or 1: the larger 15 by 15 star or the smaller 9 by 9 one.
            int Type = Game1.Rnd.Next(0, 2);
            DrawRect = new Rectangle(181, 102, 15, 15);
            if (Type == 0)
            {
                DrawRect = new Rectangle(181, 102, 15, 15);
            }
            else
            {
                DrawRect = new Rectangle(181, 92, 9, 9);
            }
            // Random per star, from 0.05 to 3, so stars flicker out of step with each other.
            AlphaCycleSPeed = MathStuff.getRandomFloat(0.05f, 3, Game1.Rnd);
            MinAlp = (MathStuff.getRandomFloat(0.4f, 0.9f, Game1.Rnd));
            SetDrawOriginToCentre();
            // Random position across a 1024 by 768 area, with X from 0 to 1023 and Y from 0 to
            // 767.
            vLocation = new Vector2(Game1.Rnd.Next(0, 1024), Game1.Rnd.Next(0, 768));
            dualsin = new GalvoVio.Objects.DualSinOscillator(MathStuff.getRandomFloat(0.02f, 0.05f, Game1.Rnd), MathStuff.getRandomFloat(0.02f, 0.05f, Game1.Rnd), MathStuff.getRandomFloat(1, 20, Game1.Rnd), MathStuff.getRandomFloat(1, 20, Game1.Rnd));
        }
        public void UpdateStar(float DeltaTime)
        {
            AlphaCycle(AlphaCycleSPeed, 1, MinAlp);
            dualsin.UpdateDualSinOscillator(DeltaTime);
            UpdateColours(DeltaTime);
        }
        public void DrawStar(float MasterAlpha)
        {
            // Drawn at the position plus its sine offset, with alpha scaled by the backdrop's
            // alpha.
            Draw(AssetContainer.pointspritebatch, AssetContainer.IconsSheet, vLocation+dualsin.CurrentOffset, scale, 0, true, DrawRect, fAlpha * MasterAlpha, GetColour());
        }
        public void SetPositionsOnRotae()
        {
            scale = OrientationMath.GetScaleToMatchRotation(0.75f);
        }
    }
}
