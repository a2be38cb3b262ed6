/*
 * Runs the special-event mini-games. It watches the player's active special, starts the matching
 * game, updates and draws it each frame, and tears it down when the special ends or the backdrop's
 * timer expires. UpdateAdvertGameManager holds the whole life cycle: a start phase when no game is
 * active and a special appears, a run phase, and a fade-out that ends once the backdrop reports
 * IsDone. Objects for a particular game are created only when that game starts, so every per-game
 * call is guarded by the stored special.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using CampaignClicker.GenericUI;
using CampaignClicker.UIWindow;
using Microsoft.Xna.Framework.Graphics;
using CampaignClicker.GameWindow.UI.Specials;
using GalvoVio;

namespace CampaignClicker.AdvertGames
{
    class AdvertGameManager
    {
        /// <summary>
        /// Static and internal, so it is shared across instances; it is set true on start and false
        /// once the fade-out finishes.
        /// </summary>
        static internal bool AdvertGameIsActive;
        /// <summary>
        /// True from the frame the end is triggered until the game is cleared. It stops the end
        /// block from running again and is passed to the book and unemployment games.
        /// </summary>
        bool IsDeactivating;


      public  AdvertBackGroundGDX environmentGFX;
        advertgameheading heading;
        EnemyObjectManager enemyobjmanager;
        Unemployment unemploymentgame;
        ExplosionManager explosionmanager;
        SpecialType currentspecial;

        /// <summary>
        /// Positions queued by the enemy manager for explosions, drained one per frame.
        /// </summary>
        List<Vector2> Locations;

        BookObject book;

        BirdOfFreedom birdoffreedom;

        public AdvertGameManager()
        {
            environmentGFX = new AdvertBackGroundGDX();
            heading = new advertgameheading();
            enemyobjmanager = new EnemyObjectManager();
            explosionmanager = new ExplosionManager();
            Locations = new List<Vector2>();
        }


        public void UpdateAdvertGameManager(float DeltaTime, Player player)
        {
            if (AdvertGameIsActive == false)
            {


                // When HasEx returns a special while no game runs, that game starts, and the run
                // block below also executes in the same call.
                if (player.specials_active.HasEx() != SpecialType.None)
                {
                    //activate new game
                    currentspecial = player.specials_active.HasEx();


                    if (currentspecial == SpecialType.Explosion_Debt)
                    {
                        CampaignClicker.Audio.MusicManager.playsong(CampaignClicker.Audio.SongTitle.FreedomFighters, ref Game1.MusicMngr, true, false);

                        EnemyObject.ResetGame();
                    }

                    if (currentspecial == SpecialType.Destroy_Unemployment)
                    {
                        unemploymentgame = new Unemployment();
                        CampaignClicker.Audio.MusicManager.playsong(CampaignClicker.Audio.SongTitle.GameMaster_StandUp_MetalV, ref Game1.MusicMngr, true, false);

                    }

                    if (currentspecial == SpecialType.InvestInEducation)
                    {
                        CampaignClicker.Audio.MusicManager.playsong(CampaignClicker.Audio.SongTitle.GameMaster_StandUp_Acoustic, ref Game1.MusicMngr, true, false);
                        book = new BookObject();

                        // The education and eagle games reset SCnt to 0, the counter the book
                        // lowers on each tap.
                        player.specials_active.SCnt = 0;
                    }

                    if (currentspecial == SpecialType.EagleActive)
                    {
                        CampaignClicker.Audio.MusicManager.playsong(CampaignClicker.Audio.SongTitle.GameMaster_Eagle, ref Game1.MusicMngr, true, false);

                        birdoffreedom = new BirdOfFreedom();
                        book = new BookObject();

                        player.specials_active.SCnt = 0;

                        player.vtimer.DoGull();
                    }



                    IsDeactivating = false;


                    AdvertGameIsActive = true;

                    // The backdrop and heading restart after the per-special setup, and both read
                    // the stored special.
                    environmentGFX.StartnewGame(currentspecial);
                    heading.StartNewGame(currentspecial);

                    Gameflags.BlockPresidentialQuotes = true;

                    Gameflags.CountersAreOnScreen = false;

                    UIManager.DeactivateAndHideAllTabs(true,false);

                    // A fresh queue, so leftover explosion positions from an earlier game are not
                    // replayed.
                    Locations = new List<Vector2>();


                    SetPositionsOnRptate();

                       
                }



            }

            if (AdvertGameIsActive == true)
            {

                if (Orientation.RotationFlippedThisFrame == true)
                {
                    SetPositionsOnRptate();
                }


                SpecialType check = player.specials_active.HasEx();

                // True once the backdrop's timer has expired and its flag has not been set to fade
                // out.
                bool GameEndedItself = environmentGFX.UpdateAdvertBackGroundGDX(DeltaTime);

                heading.Updateadvertgameheading(DeltaTime);


                if (currentspecial == SpecialType.Explosion_Debt)
                {
                    enemyobjmanager.UpdateEnemyObjectManager(DeltaTime, player, explosionmanager, ref Locations);

                    // Consumes one queued position per frame. Each one adds 1 explosion point and
                    // becomes the Exo position, so three queued hits take three frames to apply.
                    if (Locations.Count > 0)
                    {
                        player.stats.ExplosionPoints.AddOrRemoveValue(1);
                        player.specials_active.Exo = Locations[0];
                        Locations.RemoveAt(0);
                    }

                    explosionmanager.UpdateExplosionManager(DeltaTime);
                }

                if (currentspecial == SpecialType.InvestInEducation)
                {
                    book.UpdateBookObject(player, DeltaTime, IsDeactivating);
                }

                if (currentspecial == SpecialType.Destroy_Unemployment)
                {
                    unemploymentgame.UpdateUnemployment(player, DeltaTime, IsDeactivating);
                }

                if (currentspecial == SpecialType.EagleActive)
                {
                    birdoffreedom.UpdadeBirdOfFreedom(DeltaTime);
                }


                // Starts the fade-out when the special is no longer active, or when the backdrop
                // timer expired, which bypasses the IsDeactivating guard. Music returns to random
                // play, quotes and counters come back, and the tabs are restored.
                if (((player.specials_active.HasEx() == SpecialType.None) && (IsDeactivating == false)) || GameEndedItself)
                {

                    player.specials_active.SCnt = 0;

                    IsDeactivating = true;

                    environmentGFX.EndGame();

                    heading.EndGame();

                    CampaignClicker.Audio.RandomPlayMusicController.ActivateRandomPlay(false,true);
                    Gameflags.BlockPresidentialQuotes = false;

                    Gameflags.CountersAreOnScreen = true;

                    UIManager.DeactivateAndHideAllTabs(false,false);

                    if (currentspecial == SpecialType.EagleActive)
                    {
                        birdoffreedom.EndGame();
                    }

                    if (currentspecial == SpecialType.InvestInEducation)
                    {
                        book.EndGame();
                    }
                    
                }

                // Clears the game. When the timer ended it, GameEndedItself makes this run in the
                // same call as the block above, so the manager goes inactive without waiting for
                // IsDone.
                if ((IsDeactivating) && ((environmentGFX.IsDone == true) || GameEndedItself))
                {
                    player.specials_active.SCnt = 0;
 
                    AdvertGameIsActive = false;

                    // Flags the player as waiting to save once the game has ended.
                    player.WaitingToSave = true;
                }


            }
        }

        /// <summary>
        /// Draws only the backdrop, separately from the heading and game objects that
        /// DrawAdvertGameManager draws.
        /// </summary>
        public void DrawInvironmentWall()
        {
            if (AdvertGameIsActive)
            {
                environmentGFX.DrawAdvertBackGroundGDX();
            }
        }

        public void DrawAdvertGameManager()
        {
            if (AdvertGameIsActive)
            {
                heading.Drawadvertgameheading();

                if (currentspecial == SpecialType.Explosion_Debt)
                {
                    enemyobjmanager.DrawEnemyObjectManager();
                    explosionmanager.DrawExplosionManager();
                }

                if (currentspecial == SpecialType.InvestInEducation)
                {
                    book.DrawBookObject();
                }

                if (currentspecial == SpecialType.EagleActive)
                {
                    birdoffreedom.DrawBirdOfFreedom();
                }

                if (currentspecial == SpecialType.Destroy_Unemployment)
                {
                    unemploymentgame.DrawUnemployment();
                }

            }
        }

        /// <summary>
        /// Only the heading and the eagle respond to rotation here; the backdrop and the book
        /// handle rotation in their own updates.
        /// </summary>
        public void SetPositionsOnRptate()
        {
            heading.SetPositionsOnRotate();

            if (currentspecial == SpecialType.EagleActive)
            {
                birdoffreedom.SetPositionOnRotate();
            }


        }
    }
}
