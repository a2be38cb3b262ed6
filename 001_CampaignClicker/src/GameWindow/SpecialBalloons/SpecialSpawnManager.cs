/*
 * Decides when a new advert balloon may spawn. It counts a cooldown down only while the game
 * screen is showing and the camera's vertical zoom has settled. The check succeeds only when the
 * player may receive a new advert balloon, adverts are available and no special of that kind is
 * active. Balloon spawning stays disabled until the player has completed a day or built a
 * billboard.
 */
using System;
using GalvoVio;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace CampaignClicker.GameWindow.SpecialBalloons
{
    class SpecialSpawnManager
    {
        /// <summary>
        /// Initial delay in seconds before the first balloon; the LongAdvertGaps flag raises it to
        /// 240.
        /// </summary>
        private float advertCooldownSeconds = 45;
        public SpecialSpawnManager() 
        {
            if (CampaignClicker.FlagSettings.LongAdvertGaps)
            {
                advertCooldownSeconds = 4 * 60;
            }
        }

        public Boolean UpdatedatetimeOfNextSpawn(Player player, float DeltaTime) 
        {
            Boolean ReturnMe = false;
            // The timer freezes on other camera states and while the zoom is still moving toward
            // its target.
            if (World.WorldCamaraManager.camerastate == World.CameraState.GameScreen
                && Galvovio.TargetWorldOriginandScale.Y == Galvovio.WorldOriginandScale.Y)
            {
                if (Gameflags.AllowBalloonSpawn && !Gameflags.BlockAdvertising)
                {
                    if (Gameflags.ForceSpawnAdvert)
                    {
                        Gameflags.ForceSpawnAdvert = false;
                        // A forced spawn sets the cooldown below zero so it expires on this same
                        // call, provided the other conditions hold.
                        advertCooldownSeconds = -1;
                    }
                    advertCooldownSeconds -= DeltaTime;
                    // If any condition fails, the cooldown stays at or below zero, and a balloon
                    // spawns as soon as they all pass.
                    if (advertCooldownSeconds <= 0 && player.specials_active.CanSpawnNewBalloonAdvert()
                        && SpringAdvert.AdvertManager.ThereAreAdsToShow()
                        && player.specials_active.HasEx() == UI.Specials.SpecialType.None
                        )
                    {
                        ReturnMe = true;
                        // Next cooldown is 60 to 179 seconds, or a fixed 300 when LongAdvertGaps
                        // is set.
                        advertCooldownSeconds = Game1.Rnd.Next(60, 180);
                        if (CampaignClicker.FlagSettings.LongAdvertGaps)
                        {
                            advertCooldownSeconds = 5 * 60;
                        }
                    }
                }
                else if (player.stats.GetDaysCompleted(true) > 0 || player.buildingstatuses.GetNumberBuilt(UIWindow.Buildings.BuildingData.BuildingType.BillboardAdvertising_CC) > 0)
                { 
                    Gameflags.AllowBalloonSpawn = true;
                }
            }

            return ReturnMe;
        }
    }
}
