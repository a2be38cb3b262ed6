/*
 * Ties the spawn timer to the balloon pool. Each update asks SpecialSpawnManager whether a balloon
 * is due, spawns one if so, and then updates all balloons. Drawing and job changes pass straight
 * to the balloon manager.
 */
using GalvoVio;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace CampaignClicker.GameWindow.SpecialBalloons
{
    class Specials_GameManager
    {
        SpecialSpawnManager specialsspawnmanager;
        BalloonManager balloonmanager;

        public Specials_GameManager() 
        {
            specialsspawnmanager = new SpecialSpawnManager();
            balloonmanager = new BalloonManager();
        }

        public void ChangeJob() 
        {
            balloonmanager.ChangeJob();
        }

        public void UpdateSpecials_GameManager(Player player, float DeltaTime) 
        {
            // Spawning before the update lets a new balloon move in the same frame it appears.
            if (specialsspawnmanager.UpdatedatetimeOfNextSpawn(player, DeltaTime))
            {
                balloonmanager.SpawnNewBalloon(player);
            }

            balloonmanager.UpdateBalloonManager(DeltaTime, player);
        }

        public void DrawSpecials_GameManager()
        {
            balloonmanager.DrawBalloonManager();
        }

    }
}
