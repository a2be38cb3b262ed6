/*
 * Turns taps into money each frame and starts the coin and tap-number effects for them.
 * UpdateClickManager first repositions the tap renderer and gold piles if the screen rotation
 * flipped this frame. Then, while taps are allowed and generation isn't blocked, it asks
 * RegisterClick for a click, or takes a pending Exo position as one. It builds the payout from the
 * cursor value and the active specials, records it with idlemathmanager, and throws a FlyingCoin
 * toward a pile node. Tap numbers and flying coins advance every frame even without a click, and
 * DrawClickManager draws coins before tap numbers.
 */
using CampaignClicker.Tutorail;
using CampaignClicker.OnScreenSpecial;
using GalvoVio;
using GalvoVio.AssetManagement;
using Microsoft.Xna.Framework;

using CampaignClicker_Xamarin_Android;

namespace CampaignClicker.GameWindow.Clicks
{
    class ClickManager
    {
        RegisterClick registerclicker;
        TapRenderer taprenderer;
        /// <summary>
        /// Shared with flyingcoinmanager, which is handed it on every throw and update so a landed
        /// coin can find the pile stack it was aimed at.
        /// </summary>
        public GoldRenderer.PilesOfGoldManager pilesofgoldmanager;
        GoldRenderer.FlyingCoinManager flyingcoinmanager;


        public ClickManager()
        {
            registerclicker= new RegisterClick();
            taprenderer = new TapRenderer();
            flyingcoinmanager = new GoldRenderer.FlyingCoinManager();
            pilesofgoldmanager = new GoldRenderer.PilesOfGoldManager();

        }

        public void UpdateClickManager(Player player, float DeltaTime)
        {
            // Rotation handling runs before any click is processed, so new tap numbers and coin
            // targets use this frame's layout.
            if (Orientation.RotationFlippedThisFrame)
            {
                SetPositionsOnRotate();
                pilesofgoldmanager.SetPositionsOnRotate();
            }

            pilesofgoldmanager.UpdatePilesOfGoldManager(DeltaTime);

            // Stays at zero unless RegisterClick writes a position through the ref parameter or an
            // Exo position replaces it.
            Vector2 ClickLocation = Vector2.Zero;
            
            if(Gameflags.AllowsTaps && !player.livestats.BlockGeneration)
            {
                bool Clicked = registerclicker.UpdateRegisterClick(player, ref ClickLocation, DeltaTime);

               

                // A pending Exo position with positive X counts as a click at that point even when
                // no tap registered; it is reset to (-1,-1) further down once paid, so it fires
                // only once.
                if(player.specials_active.Exo.X > 0)
                {
                    Clicked = true;
                    
                    ClickLocation = player.specials_active.Exo;
                }
                int ScooterAddition = 0;
                if (Clicked)
                {


                    // SCnt is negated, so the addition is positive only while SCnt is negative,
                    // and is then scaled by the cursor value: SCnt -3 with cursor value 5 gives
                    // 15.
                    ScooterAddition = player.specials_active.SCnt*-1;
                    if (ScooterAddition > 0)
                    {
                        ScooterAddition *= player.cursor.GetValue();                        
                    }
                }

                if (Clicked)
                {
                    // The payout starts at the cursor value and each active special then
                    // multiplies or adds to it in turn, so the order of the steps below decides
                    // the result.
                    int valuetogivemoney = player.cursor.GetValue();

                    if(player.specials_active.HasQClck())
                    {
                        // With QClck the base is quadrupled, e.g. cursor value 5 becomes 20.
                        valuetogivemoney *= 4;
                    }

                    if(AdvertGames.AdvertGameManager.AdvertGameIsActive)
                    { 
                        if(player.specials_active.HasDui() )
                        {
                            bool bSuccess = false;
                            int unempcount = player.stats.UnempScore.GetvallidateValue(ref bSuccess);

                            // A failed validation resets UnempScore to zero; the unempcount from
                            // that read is still added below.
                            if (!bSuccess)
                            {
                                player.stats.UnempScore.ForceSetNewValue(Game1.Rnd,0);
                            }
                            else
                            {

                                bool bAddedInUnemployemnt = false;
                                int decrease = -1;
                                // Below 200 every click adds 1 to UnempScore; 200 to 499 adds only
                                // when Unemployment.Counter is divisible by 2, 500 to 999 only
                                // when divisible by 3, and from 1000 up decrease stays -1 so
                                // nothing is added. E.g. score 350 with counter 8 adds 1, with
                                // counter 9 adds nothing.
                                if (unempcount < 200)
                                {
                                    bAddedInUnemployemnt = true;
                                }
                                else if (unempcount < 500)
                                {
                                    decrease = 2;
                                }
                                else if (unempcount < 1000)
                                {
                                    decrease = 3;
                                }
                                else if (unempcount < 5000)
                                {
                                    decrease = -1;

                                }
                                else if (unempcount < 10000)
                                {
                                    decrease = -1;
                                }
                                else
                                {
                                    decrease = -1;
                                }

                                if (decrease > 0)
                                {
                                    if (AdvertGames.Unemployment.Counter % decrease == 0)
                                    {
                                        bAddedInUnemployemnt = true;
                                    }

                                    if (AdvertGames.Unemployment.Counter % decrease > decrease)
                                    {
                                        AdvertGames.Unemployment.Counter = decrease;
                                    }
                                }
                                if (bAddedInUnemployemnt)
                                {
                                    player.stats.UnempScore.AddOrRemoveValue(1);
                                }
                            }

                            // The score read before any increment is what gets paid, so a click at
                            // score 150 pays 150 extra while the stored score becomes 151.
                            valuetogivemoney += unempcount;
                        }
                    }

                    bool BirdCash = false;
                    if(player.specials_active.BirdShower && player.specials_active.HasEx() == UI.Specials.SpecialType.EagleActive)
                    {
                        // The eagle bird shower multiplies by 1000 and adds a tenth of the
                        // per-second building income, truncated to int; a negative result is
                        // clamped to int.MaxValue.
                        valuetogivemoney *= 1000;
                        valuetogivemoney += (int)(player.buildingstatuses.CoinsGeneratedPerSecond / 10);

                        if (valuetogivemoney < 0)
                        {
                            valuetogivemoney = int.MaxValue;
                        }

                        BirdCash = true;
                    }

                    // The coin sound is skipped while AC is active or when the eagle payout
                    // applied.
                    if (!player.specials_active.HasAC() && !BirdCash)
                    {
                        Audio.SoundEffectsManager.PlaySpecificSound(Audio.SoundEffectType.CoinSpawn);
                    }


                    
                    // The ScooterAddition worked out above is paid only while InvestInEducation is
                    // the active Ex special.
                    if (ScooterAddition > 0 && 
                        player.specials_active.HasEx() == UI.Specials.SpecialType.InvestInEducation)
                    {
                        valuetogivemoney += ScooterAddition;
                    }

                    if (player.specials_active.Exo.X > 0)
                    {
                        // Resetting Exo to (-1,-1) makes the X > 0 test fail from the next frame
                        // on; the Exo click pays 1000 times the running total.
                        player.specials_active.Exo = new Vector2(-1, -1);

                        valuetogivemoney *= 1000;
                    }

                    player.idlemathmanager.AddNewClick(valuetogivemoney, player.livestats.BlockGeneration);

                    taprenderer.MakeNewClick(ClickLocation, valuetogivemoney);

                    // The flying coin carries only the plain cursor value, while the tap number
                    // shows the full boosted payout.
                    flyingcoinmanager.ThrowCoin(ClickLocation, pilesofgoldmanager, player.cursor.GetValue());
                }
            }

            // Both effect lists advance outside the tap check, so coins already in flight still
            // land on piles while taps are disabled.
            taprenderer.UpdateTapRenderer(DeltaTime);

            flyingcoinmanager.UpdateFlyingCoinManager(DeltaTime, pilesofgoldmanager);

        }

        public void DrawClickManager()
        {
            flyingcoinmanager.DrawFlyingCoinManager();
            taprenderer.DrawTapRenderer(Vector2.Zero);
        }

        void SetPositionsOnRotate()
        {
            taprenderer.SetPositionsOnRotate();
        }
    }
}
