/*
 * Runs the bird cut scene: a flying sprite that enters from the left and speaks two lines about
 * real quotes and party voting. A CutSceneController handles walking, talking and exit, and a
 * DualSinOscillator adds a bobbing offset to the body only. The update advances the oscillator and
 * then the controller and returns the controller's completion flag.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GalvoVio.Manager;
using GalvoVio.Objects;
using GalvoVio.Extensions;
using GalvoVio.ImageDrawing;
using static GalvoVio.Text.Measure_String;
using GalvoVio.Text;
using GalvoVio.Border;
using GalvoVio.Audio;
using CampaignClicker.UIWindow.Buildings;
using CampaignClicker.Localization;
using CampaignClicker.GameWindow.Fonts;
using GalvoVio.BasicDrawing;
using GalvoVio;
using NonStandardTouchInput;
using CampaignClicker.GameWindow.UI.Credits;
using CampaignClicker.Campaign_Day_Manager;
using CampaignClicker.GameWindow.Characters.King;
using CampaignClicker.UIWindow.OutsiderContainer;
using PixelCharacter;
using CampaignClicker.GameWindow.Characters.CutSceneCharacters.SecretServiceGuy;

namespace CampaignClicker.GameWindow.Characters.CutSceneCharacters.TwitterBird
{
    class TwitterBirdManager
    {
        Boolean IsFlying;
        DualSinOscillator flightcontroller;

        /// <summary>
        /// Fixed lift of 100 units upward applied to both body and speech box.
        /// </summary>
        Vector2 FlightHeight;

        CutSceneController cutscenecontroller;

        public TwitterBirdManager(CampaignClickerCutSceneName cutscene)
        {
            PixelCharacter.Character twitterBird = new PixelCharacter.Character(
                new Rectangle(834, 997, 32, 27),
                Game1.Rnd, 3f, 400f, 1f, false, 4, .08f);

            twitterBird.bActive = true;
            twitterBird.forceAnimation = true;
            twitterBird.SetTextureToUse(AssetContainer.PeopleSheet);

            // Stays empty for any other scene name.
            String[] _Text = new String[0];
            if (cutscene == CampaignClickerCutSceneName.TwitterBird)
            {
                // Presidential quotes stay blocked until CutSceneManager finishes the bird scene.
                Gameflags.BlockPresidentialQuotes = true;
                // With Twitter disabled for Steam the lines are fixed English text; otherwise they
                // come from localization.
                if (Gameflags.DisableTwitterForSteam)
                {
                    _Text = new String[2]
                { 
                    "THE GAME USES REAL QUOTES FROM POLITICIANS, SOME ARE TAKEN FROM TWITTER AND OTHERS ARE FAMOUS QUOTES!", 
                    "MAKE SURE YOU VOTE FOR THE PARTY YOU REALLY BELIEVE IN!"
                };
                }
                else
                {
                    _Text = new String[2]
                    { 
                        Localization.Localization.GetText(LocKey.TutorialThree_TheGameUsesRealQuotes), 
                        Localization.Localization.GetText(LocKey.TutorialTwo_ExplainPartyVoting)
                    };
                }

            }

            // WalkToMiddle false and ForceOnFromLeft true: the bird always enters from the left
            // and stops at world X -100.
            cutscenecontroller = new CutSceneController(_Text, twitterBird, false, true);
            // Runs after the controller's constructor, which has already called this with scale 3,
            // so scale 2 is the last one applied.
            twitterBird.SetPositionOnRotate(2, true);

            flightcontroller = new DualSinOscillator(1f, .7f, 5f, 4f);
            FlightHeight = new Vector2(0, -100);
        }

        /// <summary>
        /// The oscillator is advanced before the controller so this frame's draw uses a fresh
        /// offset.
        /// </summary>
        public Boolean UpdateTwitterBirdManager(float DeltaTime, Player player, out bool StartedExit)
        {
            flightcontroller.UpdateDualSinOscillator(DeltaTime);
            return cutscenecontroller.UpdateCutSceneController(DeltaTime, player, out StartedExit);
        }

        public void DrawTwitterBirdManager ()
        {
            // The body gets the oscillator offset plus the fixed lift, so it bobs.
            cutscenecontroller.DrawCutSceneController(flightcontroller.CurrentOffset + FlightHeight);
        }

        public void PostDrawTwitterBirdManager()
        {
            // The speech box gets only the fixed lift, so it stays still while the bird bobs.
            cutscenecontroller.PostDrawCutSceneController(FlightHeight);
        }


    }
}
