/*
 * Wraps one HeroButton and computes a per-index Location and LocalOffset whenever the screen
 * rotates. Update passes the combined position down, while draw passes only the caller's offset,
 * because the inner button positions itself. HeroButtonHolder reads Location.Y to find the lowest
 * button.
 */
using System;
using Microsoft.Xna.Framework;

using Microsoft.Xna.Framework.Graphics;
using CampaignClicker.HeroesOfTime.HeroesOfTimeCharacters;
using GalvoVio;
using GalvoVio.Rendering;

namespace CampaignClicker.UIWindow.HerosOfTime.HeroButtons
{
    class HeroButtonMain
    {
        HeroButton herobutton;
        public Vector2 Location;


        HeroOfTime heroOfTime;
        int Index;

        Vector2 LocalOffset;

        public HeroButtonMain(HeroOfTime hero,int IndexInList)
        {
            heroOfTime = hero;
            Index = IndexInList;
            herobutton = new HeroButton(heroOfTime, IndexInList);
        }


        public void UpdateHeroButtonMain(float DeltaTime,Vector2 Offset)
        {
            herobutton.UpdateHeroButton(DeltaTime, Location + Offset + LocalOffset);
        }

        public void DrawHeroButtonMain(Vector2 Offset)
        {
            herobutton.DrawHeroButton(Offset);
        }

        public void SetPositionOnRotate()
        {
            herobutton.SetPositionsOnRotate();

        

            if (Orientation.IsLandscape)
            {
                LocalOffset = new Vector2( MobileUIHeightManager.GlobalRanks_Pos.X * -0.5f, 0);

                // Landscape places one column, with rows 100 units apart.
                Location = new Vector2(0, Index * 100);

            }
            else
            {
                // In portrait, even indices take the left offset 256 and odd ones 768. Integer
                // Index / 2 gives the row, so indices 4 and 5 both fall in row 2, at 768 plus two
                // scaled 100-unit steps.
                if (Index % 2 == 0)
                {
                    LocalOffset =new Vector2(256,0);
                }
                else
                {
                    LocalOffset = new Vector2(768, 0);
                }

                Location = new Vector2(0, ((Index / 2) * (OrientationMath.GetScaleToMatchRotation(100) * Galvovio.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant * Galvovio.ScreenRationReductionMultiplier.Y)));
                Location.Y += 768;
            }

        }

    }
}
