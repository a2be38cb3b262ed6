/*
 * Builds the gold piles that flying coins aim at and credits them when coins land. GoldPileManager
 * creates one Gold_Pile per origin index, and each pile splits its width into StackPair stacks 6
 * units apart, centred on zero. A throw picks a pile and one of its stacks at random and returns
 * the stack's world position plus the pile's UID. On landing, AddGold finds the pile by UID and
 * then the stack whose position equals that value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using GalvoVio.Rendering;
using GalvoVio.AssetManagement;
using GalvoVio;

namespace CampaignClicker.GameWindow.GoldRenderer.GoldPile
{
    class GoldPileManager
    {
        public List<Gold_Pile> goldpiles;



        public GoldPileManager()
        {
            goldpiles = new List<Gold_Pile>();
            for( int i = 0; i < GoldOrigins.GoldPileOrigins.TotalGoldPiles; i++)
            {
                Gold_Pile newpile = new Gold_Pile(i);
                goldpiles.Add(newpile);
            }
        }

        public Vector2 GetTargetGoldLocation(ref float ThrowAtThisZDepth, ref string UID)
        {
            // Every pile is equally likely to be picked.
            int Index = Game1.Rnd.Next(0, goldpiles.Count);
            ThrowAtThisZDepth = goldpiles[Index].GetZDepth();

            Vector2 ret = goldpiles[Index].GetNodeLocation();
            UID = goldpiles[Index].UID;
            return ret;
        }

        public void AddGold(Vector2 RefLocation, float refDepth, string UID, long GoldToAdd)
        {
            for (int i = 0; i < goldpiles.Count; i++)
            {
                if (goldpiles[i].CheckThisMatches(UID))
                    goldpiles[i].AddGoldToThisPile(GoldToAdd, RefLocation);
            }
        }

        public void UpdateGoldPileManager(float DeltaTime)
        {
            for (int i = 0; i < goldpiles.Count; i++)
            {
            }
        }

        public void DrawGoldPileManager( float ZDepthOfSet, float NextSetZDepth)
        {
            for (int i = 0; i < goldpiles.Count; i++)
            {
            }
        }

        public void SetPositionsOnRotate()
        {
            for (int i = 0; i < goldpiles.Count; i++)
            {
                goldpiles[i].SetPositionsOnRotate();
            }
        }
    }

    class Gold_Pile : GameObject
    {
        public float WidthOfGoldPile;
        public Vector2 GoldOrigin;
        public int RandomDropWeight;

        /// <summary>
        /// Shared by all piles, so each new pile takes the next number as its UID, starting from 0
        /// for the first pile built.
        /// </summary>
        private static int ID;
        public string UID;

        List<GoldPile.isolatedGoldStack.StackPair> isolatedstacks;




        public Gold_Pile( int Index)
        {
            vLocation = new Vector2(0, 0);
            
            UID = "" + ID; ID++;


            // This must run before the stack count below, since it sets WidthOfGoldPile and resets
            // vLocation.
            GoldOrigins.GoldPileOrigins.SetUpFoldPile(this, Index);
            isolatedstacks = new List<isolatedGoldStack.StackPair>();

            // Stacks are laid out one every 6 units: width 1.05 gives 1 stack at 0, width 7 gives
            // 2 at -6 and 0, and width 13 gives 3 at -6, 0 and 6.
            int NumberOfLines = (int)Math.Ceiling(WidthOfGoldPile / 6);

            int HalfOfLines = NumberOfLines / 2 * -1;
            int PosHalfOfLines = NumberOfLines / 2;
            // Integer halving drops one line for odd counts, so the upper bound is raised to make
            // the range hold exactly NumberOfLines entries; even counts lean one slot to the left.
            if (PosHalfOfLines - HalfOfLines < NumberOfLines)
            {
                PosHalfOfLines++;
            }   


            for (int i = HalfOfLines; i < PosHalfOfLines; i++)
            {
                GoldPile.isolatedGoldStack.StackPair newstack = new isolatedGoldStack.StackPair(new Vector2(i*6,0));
                isolatedstacks.Add(newstack);
            }
        }

        public bool CheckThisMatches(string _UID)
        {
            if (UID == _UID)
                return true;

            return false;
        }

        public Vector2 GetNodeLocation()
        {
            int index = Game1.Rnd.Next(0, isolatedstacks.Count);
            // This sum is exactly what AddGoldToThisPile compares against, so a landing matches as
            // long as vLocation is unchanged between throw and landing.
            return vLocation  + isolatedstacks[index].Location;
        }

        


        public bool AddGoldToThisPile(long GoldToAdd, Vector2 DropLocation)
        {
            for (int i = 0; i < isolatedstacks.Count; i++)
            {
                // Exact Vector2 equality: only the stack whose offset plus vLocation reproduces
                // the drop location gets the gold, and the 6-unit spacing keeps offsets distinct.
                if (isolatedstacks[i].Location + vLocation == DropLocation)
                {
                    isolatedstacks[i].TryToAddMoneyToThisStack(GoldToAdd);
                }
            }

            return false;
        }

        


        public void UpdteGold_Pile(float DeltaTime)
        {


            for (int i = 0; i < isolatedstacks.Count; i++)
            {
                isolatedstacks[i].UpdateStackPair(DeltaTime);
            }
        }

        public void DrawGold_Pile()
        {
            // The pile's world position is converted to screen space once, and each stack adds its
            // own offset to it.
            Vector2 ScreenPos =  RenderMath.TranslateWorldOffsetDistanceToScreenSpace(this, true, false, 0, 0);
            for (int i = 0; i < isolatedstacks.Count; i++)
            {
                isolatedstacks[i].DrawStackPair(ScreenPos );
            }
        }



        public void SetPositionsOnRotate()
        {
            for (int i = 0; i < isolatedstacks.Count; i++)
            {
                isolatedstacks[i].SetPositionsOnRotate();
            }
        }
    }

    
}
