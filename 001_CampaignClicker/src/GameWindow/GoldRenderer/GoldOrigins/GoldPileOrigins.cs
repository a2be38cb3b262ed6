/*
 * Gives each gold pile its depth, width and drop weight by index. SetUpFoldPile maps indices 0 to
 * 9 to fixed settings and passes them to SetUp, and any other index leaves the pile untouched.
 * With TotalGoldPiles at 1, GoldPileManager builds only pile 0.
 */
using System;
using Microsoft.Xna.Framework;
using GalvoVio;
using GalvoVio.AssetManagement;

namespace CampaignClicker.GameWindow.GoldRenderer.GoldOrigins
{
    class GoldPileOrigins
    {
        /// <summary>
        /// GoldPileManager creates this many piles, using indices 0 upward.
        /// </summary>
        internal static int TotalGoldPiles = 1;
        
        static internal void SetUpFoldPile(GoldPile.Gold_Pile pile, int Index)
        {
            switch (Index)
            {
                case 0:
                   SetUp(pile, .05f, new Vector2(0, 0), 1, 3);
                    break;
                case 1:
                    SetUp(pile, .4f, new Vector2(-20, -20), 20, 60);
                    break;
                case 2:
                    SetUp(pile, .4f, new Vector2(20, 20), 20, 60);
                    break;
                case 3:
                    SetUp(pile, .1f, new Vector2(-40, 0), 20, 30);
                    break;
                case 4:
                    SetUp(pile, .1f, new Vector2(40, 0), 20, 30);
                    break;
                case 5:
                    SetUp(pile, 0.45f, new Vector2(0, 0), 1024, 100);
                    break;
                case 6:
                    SetUp(pile, 0.10f, new Vector2(0, 7), 123, 2);
                    break;
                case 7:
                    SetUp(pile, 0.15f, new Vector2(0, 12), 55, 2);
                    break;
                case 8:
                    SetUp(pile, 0.20f, new Vector2(0, 16), 123, 2);
                    break;
                case 9:
                    SetUp(pile, 0.10f, new Vector2(0, 19), 39, 2);
                    break;

            }
        }

        static private void SetUp(GoldPile.Gold_Pile pile, float Zdepths, Vector2 Location, float Width, int  Random_Selection_Weight)
        {
            // The pile's position is reset to the origin on every set-up.
            pile.vLocation = new Vector2(0, 0);
            
            pile.SetZDepth(Zdepths);
            pile.RandomDropWeight = Random_Selection_Weight;
            // Width is divided by (1 - depth): pile 0 gets 1 / 0.95 ≈ 1.05 and pile 5 gets 1024 /
            // 0.55 ≈ 1862. Depth must stay below 1, or the width becomes infinite or negative.
            pile.WidthOfGoldPile = Width * (1 / (1 - Zdepths));
          
        }
    }
}
