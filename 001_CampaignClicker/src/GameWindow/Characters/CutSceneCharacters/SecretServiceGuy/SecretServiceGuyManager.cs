/*
 * Sets up the intro cutscene speaker: a random secret service citizen who gives the first-play
 * welcome line, with the faction swap and boost UI switched off. Update and draw forward to a
 * CutSceneController with no extra offset.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using CampaignClicker.GameWindow.Characters.CharacterData;
using CampaignClicker.GameWindow.Characters.Citizens;
using PixelCharacter;
using GalvoVio;
using GalvoVio.Objects;
using CampaignClicker.Localization;
using GalvoVio.Rendering;
namespace CampaignClicker.GameWindow.Characters.CutSceneCharacters.SecretServiceGuy
{
    internal class SecretServiceGuyManager
    {
        private bool IsFlying;
        private DualSinOscillator flightcontroller;
        private CutSceneController cutscenecontroller;
        public SecretServiceGuyManager(CampaignClickerCutSceneName cutscene, Player player)
        {
            Gameflags.SwapFactionButtonIsActive = false;
            Gameflags.UI_Boost_IsActive = false;
            IsFlying = false;
            // It must be assigned before it is passed by ref to GetRandomCitizen below.
            flightcontroller = new DualSinOscillator(1f, 1f, 1f, 1f);

            Texture2D texturetouse;
            Character character = CharacterDataManager.GetRandomCitizen(3f, 
                true, ref IsFlying, ref flightcontroller, out texturetouse, AudienceType.SecretSevrice);
            character.bActive = true;
            // The people sheet is set whatever texture GetRandomCitizen returned.
            character.SetTextureToUse(AssetContainer.PeopleSheet);

            string[] LinesToSay = new string[0];
            // Only the first-play intro gets a line, localized under id 265, and it also blocks
            // adverts and presidential quotes; any other name gets an empty list.
            if (cutscene == CampaignClickerCutSceneName.GameIntro_FirstPlay)
            {
                Gameflags.BlockAdvertising = true;
                Gameflags.BlockPresidentialQuotes = true;
                LinesToSay = new string[] { Localization.Localization.GetText("It's Election day!~~As our campaign manager, I know you can help us reach the whitehouse!", 265) };
            }

            player.GetPartySelected(false);
            cutscenecontroller = new CutSceneController(LinesToSay, character, false, false, true, true);
            character.SetPositionOnRotate(3f, true);
        }
        public bool UpdateSecretServiceGuyManager(float DeltaTime, Player player, out bool StartedExit)
        {
            return cutscenecontroller.UpdateCutSceneController(DeltaTime, player, out StartedExit, 1f);
        }
        public void DrawSecretServiceGuyManager()
        {
            cutscenecontroller.DrawCutSceneController(Vector2.Zero);
        }
        public void PostDrawSecretServiceGuyManager()
        {
            cutscenecontroller.PostDrawCutSceneController(Vector2.Zero);
        }
    }
}
