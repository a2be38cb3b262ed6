/*
 * Keeps a growing pool of balloons and reuses inactive ones instead of allocating new ones. It
 * forwards job changes, updates and draws to every pooled balloon. It reapplies rotation-dependent
 * sizes when the orientation flips, and suspends updating and drawing while an advert game is
 * active.
 */
using System.Collections.Generic;
using GalvoVio;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace CampaignClicker.GameWindow.SpecialBalloons
{
    class BalloonManager
    {
        /// <summary>
        /// Pooled balloons. Entries are never removed; inactive ones wait to be respawned.
        /// </summary>
        List<Ballon> balloons;
        public BalloonManager()
        {
            balloons = new List<Ballon>();
        }

        public void ChangeJob() 
        {
            for (int i = 0; i < balloons.Count; i++)
            {
                balloons[i].ChangeJob();
            }
        }

        /// <summary>
        /// Respawns the first inactive balloon found. FoundOldOne stops later inactive entries from
        /// also being respawned in the same call. A new balloon is added only when every pooled one
        /// is active.
        /// </summary>
        public void SpawnNewBalloon(Player player) 
        {
            bool FoundOldOne = false;
            for (int i = 0; i < balloons.Count; i++)
            {
                if (!FoundOldOne &&  !balloons[i].bActive)
                {
                    FoundOldOne = true;
                    balloons[i].SpawnnewFlightPath();
                }
            }
            if (!FoundOldOne)
            {
                Ballon NewBalloon = new Ballon();
                NewBalloon.SpawnnewFlightPath();
                balloons.Add(NewBalloon);
            }
            
        }

        public void UpdateBalloonManager(float DeltaTime,  Player player) 
        {
            // Runs before the balloon updates so their sizes match the new orientation this frame.
            if (Orientation.RotationFlippedThisFrame)
            {
                SetPositionsOnRotate();
            }
        
            // While an advert game runs, balloons neither move nor count down, so they resume
            // where they were.
            if (!AdvertGames.AdvertGameManager.AdvertGameIsActive)
            {
                for (int i = 0; i < balloons.Count; i++)
                {
                    balloons[i].UpdateBalloon(DeltaTime, player);
                }
            } 
        }

        public void DrawBalloonManager() 
        {
            if (!AdvertGames.AdvertGameManager.AdvertGameIsActive)
            {
                for (int i = 0; i < balloons.Count; i++)
                {
                    balloons[i].DrawBalloon();
                }
            }
        }

        private void SetPositionsOnRotate() 
        {
            for (int i = 0; i < balloons.Count; i++)
            {
                balloons[i].SetPositionOnRotate();
            }
        }
    }
}
