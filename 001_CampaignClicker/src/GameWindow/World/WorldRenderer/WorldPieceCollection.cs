/*
 * Keeps every WorldPiece of one depth set for the player's current job and runs them as a group.
 * SetUp creates one piece for each draw-info record of each element in WorldElementsData,
 * validates it and checks whether it unlocks, then re-sorts the list by SortOrder. Drawing happens
 * in list order. StartNewJob switches the existing pieces away from the base castle and calls
 * SetUp again, which adds the new job's pieces to the same list. Each frame, the update re-checks
 * unlocks after a purchase, updates every piece and reapplies faction artwork when the global
 * faction flags ask for it.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PixelCharacter;
using PixelCharacterData;
using GalvoVio;
using Springcomms;
using Microsoft.Xna.Framework.Input.Touch;
using MainCandidateSelect;
using GameWindow;
using FullScreenWindow;
using GameWindow.Platform;


using CampaignClicker.UIWindow.Jobs.JobData;
using CampaignClicker.GameWindow.World.WorldData;

namespace CampaignClicker.GameWindow.World.WorldRenderer
{
    class WorldPieceCollection
    {
        List<WorldPiece> worldpieces;
       
        /// <summary>
        /// Z depth of the last piece created by SetUp, or -1 if the set has no pieces.
        /// </summary>
        public float ZDepthOfSet;
        DepthSet depthset;

        /// <summary>
        /// Adds pieces to the existing list instead of replacing it; StartNewJob relies on this.
        /// IsFromAscend makes pieces with no entry animation run the post-ascension spawn effect
        /// and fades in sky pieces. IsFromLoad builds from the base castle first.
        /// </summary>
        public void SetUp(Player player,DepthSet _depthset,bool IsFromAscend,bool IsFromLoad)
        {
            this.depthset = _depthset;
            ZDepthOfSet = -1;

            if (worldpieces == null)
            {
                worldpieces = new List<WorldPiece>();
            }


            JobType_Class CurrentJob = player.jobstatus.GetCurrentJob(false);
            var minjob = 0;
            var maxjob = 1;
            var originaljob = CurrentJob;

            // A loaded game is rebuilt as base castle first and then switched to the saved job
            // below, so the base castle pieces get their job switch tint and hide rules.
            if (IsFromLoad)
            {
                if (CurrentJob != JobType_Class.BaseCastle)
                {
                    CurrentJob = JobType_Class.BaseCastle;
                }
            }

            // With these bounds the outer loop runs once, for j = 0.
            for (int j = minjob; j <maxjob; j++)
            {
                for (int i = 0; i < WorldElementsData.elementsByEnvironment[(int)CurrentJob].DepthSetCollection[(int)depthset].elementobjects.Count; i++)
                {
                    for (int j2 = 0; j2 < WorldElementsData.elementsByEnvironment[(int)CurrentJob].DepthSetCollection[(int)depthset].elementobjects[i].unlock_draw_info.Count; j2++)
                    {



                        WorldPiece worldPiece = new WorldPiece(WorldElementsData.elementsByEnvironment[(int)CurrentJob].DepthSetCollection[(int)depthset].elementobjects[i], WorldElementsData.elementsByEnvironment[(int)CurrentJob].DepthSetCollection[(int)depthset].elementobjects[i].unlock_draw_info[j2], CurrentJob, i);

                        worldPiece.VallidateThisPiece(player,IsFromAscend);

                        // After a load, reveals are instant and use the player's chosen faction,
                        // so restored pieces appear without entry animations.
                        bool useSelectedFactionAndNotOnscreenFactionForReveal = IsFromLoad;

                        worldPiece.CheckThisPieceForUnlockOrLock(player, useSelectedFactionAndNotOnscreenFactionForReveal);
                        worldpieces.Add(worldPiece);

                        ZDepthOfSet = worldPiece.GetZDepth();

                        if (depthset == DepthSet.Sky)
                        {
                            worldPiece.SetAsSky();

                            if (IsFromAscend)
                            {
                                // A sky rebuilt after ascension starts from alpha 0 with 1 as the
                                // target, instead of appearing at once.
                                worldPiece.SetAlpha(false, 3, 0, 1);
                            }
                        }
                    }
                }
            }


            if (IsFromLoad)
            {
                //dont need title job colors as its loaded through the box sprite, which looks ok having 1 base tin for all job.

                if (originaljob != CurrentJob)
                {
                    // StartNewJob calls SetUp without IsFromLoad, so this branch does not repeat,
                    // and the saved job's pieces are added.
                    StartNewJob(originaljob, player, true);
                }

                // Every piece is then set to the faction currently on screen, overriding the
                // selected-faction choice made during the instant reveals.
                for (int j2 = 0; j2 < worldpieces.Count; j2++)
                {
                    worldpieces[j2].SetFactionForVieweing(player, false);
                }
            }

            this.Sort_SortOrder();
        }

        /// <summary>
        /// Marks as opponent-only every piece whose rectangle matches this one. Y may match at
        /// either offset because SetFactionForVieweing moves DrawRect.Y by 512 for one faction.
        /// </summary>
        public void AddOpponentPodium(Rectangle DrawRect)
        {
            for (int i = 0; i < worldpieces.Count; i++)
            {
                if (worldpieces[i].DrawRect.Width == DrawRect.Width)
                {
                    if (worldpieces[i].DrawRect.Height == DrawRect.Height)
                    {
                        if (worldpieces[i].DrawRect.X == DrawRect.X)
                        {

                            if (worldpieces[i].DrawRect.Y == DrawRect.Y || worldpieces[i].DrawRect.Y == DrawRect.Y+512) //no idea why we need to do this, but item is not moved if we dont
                            {
                                //found it
                                worldpieces[i].IsOponentOnly = true;
                            }
                            
                        }
                    }
                }
            }
        }

        //MORE BUBBLE SORT HERE
        public void Sort_SortOrder()
        {
            for (int i = 0; i < worldpieces.Count; i++)
            {
                if (i<(worldpieces.Count-1))
                {
                    if (worldpieces[i].SortOrder > worldpieces[i + 1].SortOrder)
                    {
                        bool BubbleSortEXIT = false;

                        for (int j = i+1; j < worldpieces.Count; j++)
                        {
                            if (BubbleSortEXIT == false)
                            {
                                if (worldpieces[j - 1].SortOrder < worldpieces[j].SortOrder)
                                {
                                    WorldPiece swaptemp = worldpieces[j];
                                    worldpieces[j] = worldpieces[j - 1];
                                    worldpieces[j - 1] = swaptemp;
                                }
                                else
                                {
                                    BubbleSortEXIT = true;
                                }
                            }
                        }
                    }
                }

                if (i > 0)
                {
                    if (worldpieces[i].SortOrder < worldpieces[i - 1].SortOrder)
                    {
                        bool BubbleSortEXIT = false;

                        for (int j = i; j > -1; j--)
                        {
                            if (BubbleSortEXIT == false)
                            {  
                                if (j > 0)
                                {
                                    if (worldpieces[j].SortOrder < worldpieces[j - 1].SortOrder)
                                    {
                                        WorldPiece swaptemp =worldpieces[j - 1];
                                        worldpieces[j - 1] = worldpieces[j];
                                        worldpieces[j] = swaptemp;
                                    }
                                    else
                                    {
                                        BubbleSortEXIT = true;
                                    }
                                }                                
                            }
                        }
                    }
                }

                
                
                
            }
        }


        /// <summary>
        /// currentcount marks where the new job's pieces start, so only those get the check with
        /// the caller's Instant setting; the old pieces already had theirs in SetUp.
        /// </summary>
        public void StartNewJob(JobType_Class newjob, Player player,bool Instant=false)
        {
            int currentcount = worldpieces.Count;

            for (int i = 0; i < worldpieces.Count; i++)
            {
                worldpieces[i].SwitchJobFromBaseCastle(newjob);
            }

            // Rebuilds for the player's current job, so newjob should already be that job when
            // this is called.
            SetUp(player, depthset, false, false);

            for (int i = currentcount; i < worldpieces.Count; i++)
            {
                worldpieces[i].CheckThisPieceForUnlockOrLock(player, Instant);
            }
        }

        /// <summary>
        /// If the player just purchased something, we should double check all of our objects.
        /// </summary>
        public void VallidatePiecesOnNewBuildingPurchase(Player player,bool Instant=false)
        {
            for (int i = 0; i < worldpieces.Count; i++)
            {
                worldpieces[i].CheckThisPieceForUnlockOrLock(player, Instant);
            }
        }



        /// <summary>
        /// The same counter goes by reference to every piece in turn, so a change made by one
        /// piece's ascension manager is seen by the next. For sky sets, IsSky becomes the
        /// force-fadeout flag.
        /// </summary>
        public void StartAscencion_GoToRapture(ref int CNT,bool IsSky=false)
        {
            for (int i = 0; i < worldpieces.Count; i++)
            {
                worldpieces[i].GoToRapture(IsSky,ref CNT);
            }            
        }

        
        public void UpdateWorldPieceCollection(float DeltaTime, Player player)
        {
            // A purchase can unlock or lock pieces, so every piece is checked before this frame's
            // updates.
            if (player.buildingstatuses.BuildingJustPurchased)
            {
                VallidatePiecesOnNewBuildingPurchase(player);
            }

            for (int i = 0; i < worldpieces.Count; i++)
            {
                worldpieces[i].UpdateWorldPiece(DeltaTime, player);
            }

            // Faction artwork is reapplied after the updates, so pieces revealed this frame are
            // set too.
            if (Gameflags.SwitchWorldFactionNow || Gameflags.ForceVallidateFaction_CheckDeactivateIfUsing)
            {
                for (int i = 0; i < worldpieces.Count; i++)
                {
                    worldpieces[i].SetFactionForVieweing(player, false);
                }
            }
            
        }

        
        public void DrawWorldPieceCollection(Vector2 UIOffset)    
        {                     
            for (int i = 0; i < worldpieces.Count; i++)
            {
                worldpieces[i].DrawWorldPiece(UIOffset);               
            }           
        }

        public void SortworldpiecesDepth()
        {

        }


        
    }
}
