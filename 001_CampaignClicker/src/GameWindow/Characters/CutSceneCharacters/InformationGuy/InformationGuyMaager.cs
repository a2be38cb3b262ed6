/*
 * Builds a single flying character that gives tutorial lines during a cutscene. The lines are
 * chosen by cutscene name, related game flags are set, and the character and lines are passed to a
 * CutSceneController. The update and draw methods forward to that controller, adding a bobbing
 * DualSinOscillator offset and a fixed lift of 100 units upward to the draw position. Cutscene
 * names without a branch here get an empty line list.
 */
using Microsoft.Xna.Framework;
using CampaignClicker.GameWindow.Characters.CharacterData;
using CampaignClicker.GameWindow.Characters.Citizens;
using PixelCharacter;
using GalvoVio;
using GalvoVio.Objects;
using CampaignClicker.GameWindow.Characters.CutSceneCharacters.SecretServiceGuy;
using GalvoVio.Rendering;
using CampaignClicker.UIWindow.Tabs;
namespace CampaignClicker.GameWindow.Characters.CutSceneCharacters.InformationGuy
{
    internal class InformationGuyMaager
    {
        private bool IsFlying;
        private DualSinOscillator flightcontroller;
        private Vector2 FlightHeight;

        private CutSceneController cutscenecontroller;
        public InformationGuyMaager(CampaignClickerCutSceneName cutscene)
        {
             // The character comes from a fixed rectangle of the people sheet and is forced to
             // animate.
             Character character =new PixelCharacter.Character(new Rectangle(837, 968, 31, 28), Game1.Rnd, 3f, 400f, 1f, false, 4, 0.08f, null);

            character.bActive = true;
            character.forceAnimation = true;
            character.SetTextureToUse(AssetContainer.PeopleSheet);

            string[] LinesToSay = new string[0];
            // PremiumCurrency and RevealOpponent each block presidential quotes and give two
            // lines, the first worded differently for the Steam build than for other builds.
            if (cutscene == CampaignClickerCutSceneName.PremiumCurrency)
            {
                Gameflags.BlockPresidentialQuotes = true;
                LinesToSay = new string[2];
                if (FlagSettings.IsSteamVersion)
                {
                    LinesToSay[0] = "COMPLETE CAMPAIGNS TO EARN VOTE COINS!";
                }
                else
                {
                    LinesToSay[0] = "WATCH ADVERTS, AND COMPLETE CAMPAIGNS TO EARN VOTE COINS!";
                }
                LinesToSay[1] = "VOTE COINS ARE CONVERTED IN TO PERMANENT MULTIPLIERS, WHICH MEANS THE MORE YOU PLAY, THE FASTER YOU EARN VOTES!";
            }
            if (cutscene == CampaignClickerCutSceneName.RevealOpponent)
            {
                Gameflags.BlockPresidentialQuotes = true;
                LinesToSay = new string[2];
                if (FlagSettings.IsSteamVersion)
                {
                    LinesToSay[0] = "YOU CAN VIEW YOUR OPPONENT AT ANY TIME BY CLICKING THE SWAP BUTTON IN THE TOP RIGHT!";
                }
                else
                {
                    LinesToSay[0] = "YOU CAN VIEW YOUR OPPONENT AT ANY TIME BY TAPPING THE SWAP BUTTON IN THE TOP RIGHT!";
                }
                LinesToSay[1] = "WHEN VIEWING THE OPPONENT, ALL YOUR VOTES STILL GO TO YOUR CHOSEN PARTY.";
            }

            // GlobalVotes also points the tab reminder arrow at the global votes tab and enables
            // that tab's button.
            if (cutscene == CampaignClickerCutSceneName.GlobalVotes)
            {
                LinesToSay = new string[] { "THE GLOBAL VOTES TAB SHOWS WHO THE REST OF THE PLAYERS IN THE WORLD ARE VOTING FOR." };
                Gameflags.BlockPresidentialQuotes = true;
                Gameflags.ShowingArrowOnTab = true;
                Gameflags.tabtoshowremindertapOver = TABTYPE.GlobalVotes_MultiplayerStatus;
                Gameflags.SetTabButton(TABTYPE.GlobalVotes_MultiplayerStatus, true);
            }


            cutscenecontroller = new CutSceneController(LinesToSay, character, false, true, false, false);
            character.SetPositionOnRotate(2f, true);

            flightcontroller = new DualSinOscillator(1f, 0.7f, 5f, 4f);
            FlightHeight = new Vector2(0f,-100f);
        }
        /// <summary>
        /// The oscillator advances every frame; whether the cutscene is done and StartedExit both
        /// come from the controller.
        /// </summary>
        public bool UpdateInformationGuyMaager(float DeltaTime,Player player, out bool StartedExit)
        {
            flightcontroller.UpdateDualSinOscillator(DeltaTime);
            return cutscenecontroller.UpdateCutSceneController(DeltaTime, player,out StartedExit, 1f);
        }
        public void DrawTwitterInformationGuyMaager()
        {
            cutscenecontroller.DrawCutSceneController(flightcontroller.CurrentOffset + FlightHeight);
        }
        /// <summary>
        /// Post-draw gets FlightHeight without the oscillation, so that content keeps a fixed lift
        /// while the body bobs.
        /// </summary>
        public void PostDrawInformationGuyMaager()
        {
            cutscenecontroller.PostDrawCutSceneController(FlightHeight);
        }


    }
}
