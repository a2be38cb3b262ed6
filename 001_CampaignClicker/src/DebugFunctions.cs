/*
 * Debug-only input handling and drawing. UpdateDebugFunctions toggles pause, triggers a test
 * rotation, opens a sample advert-interrupted pop-up, and while the character-make input is held
 * generates random citizens; DrawDeBugCharacterGenerator then draws what the update last produced.
 * The static character, ArrayPos and timer carry the generator's state between frames and across
 * both methods. With MakeCharacterSheet on, citizens are laid out on a grid at scale 1 and the
 * draw call only darkens the screen.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input.Touch;
using CampaignClicker.GameWindow.TextPopUp;
using CampaignClicker.GameWindow.UI.TextPopUp;
using PixelCharacter;
using CampaignClicker.GameWindow;
using Microsoft.Xna.Framework;
using GalvoVio;
using CampaignClicker.Utils;
using GalvoVio.Objects;
using GalvoVio.Debug;
using CampaignClicker.GameWindow.Characters.CharacterData;
using CampaignClicker.GameWindow.Characters.Citizens;

namespace CampaignClicker
{
    class DebugFunctions
    {
        /// <summary>
        /// Number of citizens placed so far in sheet mode; it picks each one's grid cell and is
        /// reset when the add-inventory input fires.
        /// </summary>
        static int ArrayPos = 0;
        static bool HasDoneRandomRotateOnStart = false;
        static bool MakeCharacterSheet = true;
        internal static bool SpeedUpActive=false;
        internal static bool pauseActive = false;
        internal static bool DebugAutoFastScrollForLookingAtArt=false;

        /// <summary>
        /// Seconds left until the next citizen is generated while the input is held.
        /// </summary>
        static float CharacterCycleTimer;
        static PixelCharacter.Character character;
        internal static void UpdateDebugFunctions(CampaignClicker.PlayerDir.InputMap inputmap,Player player, GraphicsDeviceManager graphics, float DeltaTIme)
        {
            if (inputmap.DebugPauseTapped == true)
            {
                pauseActive = !pauseActive;
            }
            if (inputmap.DebugRotate == true)
            {
                Debug_RotateDevice.DoDebugRotate(graphics, FlagSettings.UseLowResScreen);
            }
            if (inputmap.SubmitFakePoint == true)
            {
                string FakeTweetSaysthis = "Thank you, Arizona! #Trump2016\n#WesternTuesday #TrumpTrain ";
                FakeTweetSaysthis = GalvoVio.Text.StringUtils.StripWeridStuffFromTwitter(FakeTweetSaysthis);
            }
            if (inputmap.AddInventoryTapped)
            {
                CampaignClicker.GameWindow.UI.TextPopUp.Pop_UpData.PopUpData popupdata = new CampaignClicker.GameWindow.UI.TextPopUp.Pop_UpData.PopUpData();
                popupdata.SetUpPoUpForAdvertPlayBackInterrupted();
                TextPopUpManager.ActivatePopUp(popupdata);



                // Clearing the character stops the generator drawing and restarts the sheet grid
                // at cell 0.
                character = null;
                ArrayPos = 0;
            }

            if (inputmap.CharacterMakeIsHeld)
            {
                CharacterCycleTimer -= DeltaTIme;
                if (CharacterCycleTimer < 0f)
                {
                    // Outside sheet mode a new citizen appears every 0.2 seconds; in sheet mode
                    // the timer goes back to 0, so every following frame with a positive delta
                    // generates another.
                    CharacterCycleTimer = 0.2f;
                    if (MakeCharacterSheet)
                    {
                        CharacterCycleTimer = 0f;
                    }
                    bool Flipchar = false;
                    GalvoVio.Objects.DualSinOscillator _Anim =
                      new DualSinOscillator(1f, 1f, 1f, 1f);
                    Texture2D _texture;
                    float scale = 10f;
                    if (MakeCharacterSheet)
                    {
                        scale = 1f;
                    }
                    PixelCharacter.Character tempchar = CharacterDataManager.GetRandomCitizen(scale, true, ref Flipchar, ref _Anim, out _texture, AudienceType.AmericanCitizen);

                    tempchar.SetTextureToUse(_texture);
                    tempchar.WillWorldOffsetDraw = false;
                    tempchar.vLocation = new Vector2(512f, 600f);
                    tempchar.TargetLocation = new Vector2(512f, 600f);
                    tempchar.SetPositionOnRotate(scale, true);

                    if (MakeCharacterSheet)
                    {
                        tempchar.WillWorldOffsetDraw = false;
                        tempchar.WillWorldOffsetDistanceDraw = false;
                        // Forty cells per row, 30 pixels wide and 60 tall: ArrayPos 41 lands at
                        // (30, 60), the second cell of the second row.
                        tempchar.vLocation = new Vector2((ArrayPos % 40) * 30, (ArrayPos / 40) * 60);
                        tempchar.TargetLocation = tempchar.vLocation;
                        ArrayPos++;
                    }
                    character = tempchar;
                }
            }
            else
            {
                // Releasing the input clears the timer so the next held frame with a positive
                // delta generates at once.
                CharacterCycleTimer = 0f;
            }
            // Outside sheet mode the last citizen is pinned at (512, 600), aimed at (600, 600) and
            // updated every frame.
            if (character != null && MakeCharacterSheet == false)
            {
                character.vLocation = new Vector2(512f, 600f);
                character.TargetLocation = new Vector2(600f, 600f);
                character.UpdateCharacter(DeltaTIme);
            }
        }

        internal static void DrawDeBugCharacterGenerator()
        {
            if (character != null)
            {
                // Dims the whole screen at 0.8 alpha; in sheet mode the fade's colours and alpha
                // are restored to full right after, and the character itself is not drawn.
                Game1.screenfade.SetAlpha(0.8f);
                Game1.screenfade.DrawFade(AssetContainer.pointspritebatchTopLayer, AssetContainer.SpriteSheet);
                if (MakeCharacterSheet)
                {
                    Game1.screenfade.SetAllColours(1f, 1f, 1f);
                    Game1.screenfade.SetAlpha(1f);
                    return;
                }
                character.DrawCharacterWithInternalTexturePointer(AssetContainer.pointspritebatchTopLayer, AssetContainer.MainFont, Vector2.Zero, true, true);
            }
        }
    }
}
