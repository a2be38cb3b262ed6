/*
 * Owns one hero button for each HeroOfTime value from 0 to 12, in that order, and forwards update,
 * draw and repositioning to each of them. After repositioning it records the Y of the last button
 * as Highest. HeroesManager uses Highest to bound dragging.
 */
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using CampaignClicker.UIWindow.HerosOfTime.HeroButtons;

namespace CampaignClicker.UIWindow.HerosOfTime
{
    class HeroButtonHolder
    {
        List<HeroButtonMain> herobuttons;
        public float Highest;


        public HeroButtonHolder()
        {
            herobuttons = new List<HeroButtonMain>();
            // Index i is both the hero value and the display order, so list order decides the
            // layout.
            for (int i = 0; i < 13; i++)
            {
                var button = new HeroButtonMain((HeroesOfTime.HeroesOfTimeCharacters.HeroOfTime)i, i);
                herobuttons.Add(button);
            }
        }


        public void RefreshOnOpem()
        {
 
        }

        public void UpdateHeroButtonHolder(float DeltaTime, Vector2 Offset)
        {

            // The fixed count 13 matches the number of buttons the constructor adds.
            for (int i = 0; i < 13; i++)
            {
                herobuttons[i].UpdateHeroButtonMain(DeltaTime,Offset);
            }
            
        }

        public void DrawHeroButtonHolder(Vector2 Offset)
        {
            for (int i = 0; i < herobuttons.Count; i++)
            {
                herobuttons[i].DrawHeroButtonMain(Offset);
            }
        }

        public void SetPositionOnRotate()
        {
            for (int i = 0; i < herobuttons.Count; i++)
            {
                herobuttons[i].SetPositionOnRotate();
            }
            // Must follow the children's repositioning; in portrait, index 12 is in row 6, so
            // Highest is 768 plus six scaled row heights.
            Highest = herobuttons[herobuttons.Count- 1].Location.Y;
        }

    }

}
