/*
 * Runs the opening tutorial as a chain of on-screen messages, each shown until its condition
 * holds, then faded out and replaced by the next. UpdateTapTextMessage moves one step at a time:
 * tap until 20 votes can be afforded, invest until a flyer printing building exists, then show
 * votes per second, votes remaining and time left for 10, 12 and 15 seconds, or 2 seconds each in
 * quick tutorial mode. Each step turns on more UI through Gameflags. PopLerper scales each message
 * in, ScaleOutLerper fades it out, and update returns true once the last message has faded.
 */
using System;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using GalvoVio;
using GalvoVio.Lerp;
using CampaignClicker.GameWindow.Characters.CutSceneCharacters.SecretServiceGuy;
using CampaignClicker.GameWindow.Characters.Citizens;
using CampaignClicker.GameWindow.Characters.CharacterData;
using GalvoVio.Audio;
using PixelCharacter;
using CampaignClicker.UIWindow;
using CampaignClicker.UIWindow.Tabs;
namespace CampaignClicker.GameWindow.Characters.CutSceneCharacters.TapTheScreen
{
    internal class TapTextMessage:GameObject
    {
        private ThisTutorialType tutorial;
        private bool Transitioning;
        private PopLerper poplerper;
        private string TextOne;
        private bool Ending;
        /// <summary>
        /// Multiplies the text alpha: ResetAlphaLerp holds it at 1 and FadeOut lerps it to 0. A
        /// target above 0 means no fade has started for the current message.
        /// </summary>
        private LerpHandler_Float ScaleOutLerper;
        /// <summary>
        /// Seconds since the current message popped in; DoNewLerpIn resets it.
        /// </summary>
        private float Timer;
        public TapTextMessage()
            : base()
        {
            base.vLocation=new Vector2(512f,300f);
            tutorial = ThisTutorialType.TapToEarnVotes;
            DoNewLerpIn();
            TextOne = "TAP TO EARN VOTES";
            if (FlagSettings.IsSteamVersion)
            {
                TextOne = "CLICK TO EARN VOTES";
            }
            Gameflags.UI_VotesCollectedIsActive = true;
            ScaleOutLerper = new LerpHandler_Float();
            // Holds the fade at 1, so the text shows and the first fade check sees a target above
            // 0.
            ResetAlphaLerp();
        }
        public bool UpdateTapTextMessage(float DeltaTime, Player player)
        {
            bool ReturnValue = false;
            // Pulses fAlpha, which is multiplied by the fade value when drawing.
            base.AlphaCycle(1f, 1f, 0.5f);
            UpdateColours(DeltaTime);
            poplerper.OnUpdate(DeltaTime);
            ScaleOutLerper.UpdateLerpHandler(DeltaTime);
            Timer += DeltaTime;
            //TapToEarnVotes, //show this until the player gets 20 votes
            //Invest,         //show this until the first flyer Building is earned
            //VPS,            //show this for 10 secs
            //CollectVotes,   //show this for 12 secs
            //VotingEndsWhenTheTimerRundOut,   //show this for 15 secs
            if (tutorial == ThisTutorialType.TapToEarnVotes)
            {
                Int64 Price=20;
                // Every step follows the same pattern: on the first frame its condition holds,
                // FadeOut sets the target to 0; later frames wait until the value is exactly 0 and
                // more than 0.5 seconds have passed since the pop-in, then switch messages.
                if (player.idlemathmanager.CanThisBeAfforded((UInt64)Price))
                {
                    if (ScaleOutLerper.TargetValue > 0f)
                    {
                        FadeOut();
                    }
                    else
                    {
                        if (ScaleOutLerper.Value == 0f && Timer > 0.5f)
                        {
                            //go to the next tuttext
                            ResetAlphaLerp();
                            // Moving to Invest enables the buildings tab, hides all tabs, lets
                            // citizens spawn again and points the reminder arrow at buildings.
                            TextOne = "INVEST TO EARN MORE VOTES";
                            DoNewLerpIn();

                            tutorial = ThisTutorialType.Invest;

                            Gameflags.SetTabButton(TABTYPE.Buildings, true);
                            UIManager.DeactivateAndHideAllTabs(false, false);
                            Gameflags.StopCitizensFromSpawning = false;
                            Gameflags.ShowingArrowOnTab = true;
                            Gameflags.tabtoshowremindertapOver = TABTYPE.Buildings;
                            
                        }
                    }
                }
            }
            if (tutorial == ThisTutorialType.Invest)
            {
                if (player.buildingstatuses.GetNumberBuilt(
                    CampaignClicker.UIWindow.Buildings.BuildingData.BuildingType.FlyerPrinting_CC) > 0)
                {
                    //MAKE THIS ALREADY VISIBLE, inthis tutorial state
                    Gameflags.UI_VotesCollected_VPS_IsActive = true;
                    if (ScaleOutLerper.TargetValue > 0f)
                    {
                        FadeOut();
                    }
                    else
                    {
                        if (ScaleOutLerper.Value == 0f && Timer > 0.5f)
                        {
                            DoNewLerpIn();

                            // VPS starts flashing and the tab arrow is cleared.
                            tutorial = ThisTutorialType.VPS;
                            Gameflags.FlashingVPS = true;
                            Timer = 0f;
                            ResetAlphaLerp();
                            Gameflags.ShowingArrowOnTab = false;
                            Gameflags.tabtoshowremindertapOver = TABTYPE.None;
                        }
                    }
                }
            }
            if (tutorial == ThisTutorialType.VPS)
            {
                // Rebuilt every frame from the live building output.
                TextOne = player.buildingstatuses.GoldPerSecondForDrawing + " VOTES PER SECOND";
                if (Timer > 10f || (FlagSettings.QuickTutorialMode && Timer>2f))
                {
                    if (ScaleOutLerper.TargetValue > 0f)
                    {
                        FadeOut();
                    }
                    else
                    {
                        if (ScaleOutLerper.Value == 0f && Timer > 0.5f)
                        {
                            //go to the next tuttext
                            DoNewLerpIn();

                            // CollectVotes turns on the landslide progress UI and stops the VPS
                            // flashing.
                            tutorial = ThisTutorialType.CollectVotes;
                            Gameflags.UI_LandslideProgressIsActive = true;

                            Timer = 0f;
                            ResetAlphaLerp();
                            Gameflags.ShowingArrowOnTab = false;
                            Gameflags.tabtoshowremindertapOver = TABTYPE.None;
                            Gameflags.FlashingVPS = false;
                    
                        }

                    }
                }
            }
            if (tutorial == ThisTutorialType.CollectVotes)
            {
                ulong BiggestNumber;
                player.idlemathmanager.GetBiggestNumber(out BiggestNumber);
                // Remaining votes are the population minus the largest value GetBiggestNumber
                // reports, recomputed each frame.
                TextOne = "USA VOTES REMAINING: " + (Gameflags.GetPopulationOfAmerica() - BiggestNumber);
                if (Timer > 12f || (FlagSettings.QuickTutorialMode && Timer > 2f))
                {
                    if (ScaleOutLerper.TargetValue > 0f)
                    {
                        FadeOut();
                    }
                    else
                    {
                        if (ScaleOutLerper.Value == 0f && Timer > 0.5f)
                        {
                            //go to the next tuttext
                            DoNewLerpIn();

                            // The final message turns on the time-remaining UI.
                            tutorial = ThisTutorialType.VotingEndsWhenTheTimerRundOut;
                            Gameflags.UI_TimeRemainingIsActive = true;

                            Timer = 0f;
                            ResetAlphaLerp();

                        }

                    }
                }
            }
            if (tutorial == ThisTutorialType.VotingEndsWhenTheTimerRundOut)
            {
                TextOne = "VOTING ENDS IN " + player.vtimer.GetTimeUntilEndOfDay();

                if (Timer > 15f || (FlagSettings.QuickTutorialMode && Timer > 2f))
                {
                    if (ScaleOutLerper.TargetValue > 0f)
                    {
                        FadeOut();
                    }
                    else
                    {
                        if (ScaleOutLerper.Value == 0f && Timer > 0.5f)
                        {
                           
                            //end Tutorial;
                            //to the main game
                            ReturnValue = true;

                        }

                    }
                }
            }

            return ReturnValue;
        }
        void DoNewLerpIn()
        {
            // Restarts the pop-in scale and resets Timer, so each message's durations count from
            // when it appears.
            poplerper = new PopLerper(0f, 1.5f, 1f, 0.4f, 0.2f, 0f,null);
            Timer = 0f;
        }
        void FadeOut()
        {
            ScaleOutLerper.SetLerp(true, 1f, 0f, 1f, true);
        }
        void ResetAlphaLerp()
        {
            ScaleOutLerper.SetLerp(true, 1f, 1f, 1f, true);
        }
        
        public void DrawTapTextMessage()
        {
            Vector2 SwitchSort_SoVPS_CanBe_onTheScreenInPrtrait = Vector2.Zero;
            float textmultiplier = 1f;
            // Text is shifted by 40% of MainScreenOffset, down in portrait and sideways in
            // landscape, where it is also shrunk to 0.7.
            if (!Orientation.IsLandscape)
            {
                SwitchSort_SoVPS_CanBe_onTheScreenInPrtrait.Y = MobileUIHeightManager.MainScreenOffset.Y*0.4f;
            }
            else
            {
                SwitchSort_SoVPS_CanBe_onTheScreenInPrtrait.X = MobileUIHeightManager.MainScreenOffset.X * 0.4f;
                textmultiplier = 0.7f;
            }
            // The VPS step adds a smaller label 45 units above the main text, moved a further 8 up
            // in landscape.
            if (tutorial == ThisTutorialType.VPS)
            {
                Vector2 ShiftSubTextWhenLandscape = Vector2.Zero;
                if (Orientation.IsLandscape)
                {
                    ShiftSubTextWhenLandscape.Y = -8f;
                }
                
                TextFunctions.DrawJustifiedText("Automatically Generating".ToUpper(),
                    textmultiplier * 0.8f * poplerper.CurrentValue * Game1.GiilsMult,
                    vLocation + SwitchSort_SoVPS_CanBe_onTheScreenInPrtrait + ShiftSubTextWhenLandscape + new Vector2(0f,-45f),
                    GetColour(), fAlpha * ScaleOutLerper.Value, AssetContainer.GillSana_Font,
                   AssetContainer.spriteBatch, false, false);
            }
            // Size is 1.5 × orientation multiplier × pop-in scale × GiilsMult; alpha is the
            // pulsing fAlpha times the fade value.
            TextFunctions.DrawJustifiedText(TextOne, textmultiplier * 1.5f * poplerper.CurrentValue * Game1.GiilsMult,
            vLocation + SwitchSort_SoVPS_CanBe_onTheScreenInPrtrait,
            GetColour(), fAlpha*ScaleOutLerper.Value, AssetContainer.GillSana_Font,
           AssetContainer.spriteBatch, false, false);
        }
    }
}
