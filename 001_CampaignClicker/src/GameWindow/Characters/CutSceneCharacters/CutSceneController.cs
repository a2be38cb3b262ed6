/*
 * Drives one scripted character through a three-state cut scene: it walks on from just off one
 * screen edge, speaks an array of lines one tap at a time, then walks back to where it started.
 * The constructor places the character and picks its side and target. UpdateCutSceneController
 * must be called every frame; it advances the character and the state and reports when the exit
 * starts and when the walk-off ends. The body is drawn in DrawCutSceneController and the speech
 * box separately in PostDrawCutSceneController.
 */
using System;
using Microsoft.Xna.Framework;
using GalvoVio.BasicDrawing;
using static GalvoVio.Text.Measure_String;
using GalvoVio;
using GalvoVio.ImageDrawing;
using NonStandardTouchInput;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio.Animation;
using CampaignClicker;
using PixelCharacter.Speech;

namespace CampaignClicker.GameWindow.Characters.CutSceneCharacters
{
    class CutSceneController
    {
        /// <summary>
        /// Current phase of the sequence (walking to speak, speaking or walking off).
        /// </summary>
        SimpleCutSceneState simplecutscenestate;

        /// <summary>
        /// Lines shown in order; TextCounter is the index of the next line to say and must be at
        /// least 1 after arrival, so the array needs at least one entry.
        /// </summary>
        string[] TextToSay;
        public PixelCharacter.Character character;
        int TextCounter;
        SpeechDirection direction;
        Vector2 StartPos;
        /// <summary>
        /// Time accumulated since the current line was started; a tap advances only once it exceeds
        /// 2 unless SkipTalkDelay is set.
        /// </summary>
        float TalkCounter;
        bool SkipTalkDelay;
        bool UseShorterTextBox;

        public CutSceneController(string[] _TextToSay, PixelCharacter.Character _character, Boolean WalkToMiddle, Boolean ForceOnFromLeft = false, bool _SkipTalkDelay = false, bool _UseShorterTextBox = false)
        {
            UseShorterTextBox = _UseShorterTextBox;
            SkipTalkDelay = _SkipTalkDelay;
            TextCounter = 0;
            TextToSay = _TextToSay;
            character = _character;

            // Default target is world X 0; the branches below move it to -100 or 100 when
            // WalkToMiddle is false.
            character.TargetLocation.X = 0;
            character.WalkSpeed = 700f;
            character.WillWorldOffsetDraw = true;

            // Screen-edge positions at pixel X 0 and 1024 are converted to world space so the
            // spawn point is just off the visible area.
            Vector2 LeftOfScreen = GalvoVio.RenderMath.TranslateScreenSpaceToWorldSpace(new Vector2(0, 0));
            Vector2 RightOfScreen = GalvoVio.RenderMath.TranslateScreenSpaceToWorldSpace(new Vector2(1024f, 0));
            direction = SpeechDirection.LEFT;

            // Starts 80 units left of the left edge; the coin flip below may move it to the right
            // side instead.
            character.vLocation.X = LeftOfScreen.X - 80f;

            // When ForceOnFromLeft is false there is a 50% chance of entering from the right.
            // Entering from the right without walking to the middle stops at X 100 and turns the
            // speech to the RIGHT direction; entering from the left stops at X -100 and keeps
            // LEFT.
            if (Game1.Rnd.Next(0, 2) == 0 && !ForceOnFromLeft)
            {
                character.vLocation.X = RightOfScreen.X + 80f;

                if (!WalkToMiddle)
                {
                    character.TargetLocation.X = 100;
                    direction = SpeechDirection.RIGHT;
                }
            }
            else if (!WalkToMiddle)
            {
                character.TargetLocation.X = -100;
            }

            simplecutscenestate = SimpleCutSceneState.WalkingToSpeak;
            // The text box is kept out of the character's normal draw and drawn only in
            // PostDrawCutSceneController.
            character.skipDrawPersonalTextBoxInNormalDraw = true;

            // The entry X is saved so the walk-off returns the character to the same off-screen
            // spot.
            StartPos.X = _character.vLocation.X;
            SetPositopnsOnRotate();
        }

        /// <summary>
        /// Returns a world X 100 units beyond a screen edge. Only IsLeft gives the left edge, only
        /// IsRight gives the right edge, and both true or both false picks a side by coin flip.
        /// </summary>
        static internal float GetOffsideOfScreen(Boolean IsLeft = false, bool IsRight = false)
        {
            Vector2 LeftOfScreen = GalvoVio.RenderMath.TranslateScreenSpaceToWorldSpace(new Vector2(0, 0));
            Vector2 RightOfScreen = GalvoVio.RenderMath.TranslateScreenSpaceToWorldSpace(new Vector2(1024f, 0));

            float OffScreen = LeftOfScreen.X - 100f;
            Boolean BothIsTrueorFalse = false;
            Boolean OnRight = false;

            if (IsLeft && IsRight)
            {
                BothIsTrueorFalse = true;
            }
            else if (!IsLeft && !IsRight)
            {
                BothIsTrueorFalse = true;
            }
            else if (!IsLeft && IsRight)
            {
                OnRight = true;
            }

            if (!OnRight && BothIsTrueorFalse)
            {
                OnRight = (Game1.Rnd.Next(0, 2) == 0);
            }

            if (OnRight)
            {
                OffScreen = RightOfScreen.X + 100f;
            }

            return OffScreen;
        }

        public Boolean UpdateCutSceneController(float DeltaTime, Player player, out bool StartedExit, float LineHeightModifier = 1f)
        {
            StartedExit = false;
            Boolean PhaseComplete = false;

            // Positions are recomputed before the character update so this frame uses the new
            // orientation.
            if (GalvoVio.Orientation.RotationFlippedThisFrame)
            {
                SetPositopnsOnRotate();
            }

            character.UpdateCharacter(DeltaTime);

            if (simplecutscenestate == SimpleCutSceneState.WalkingToSpeak)
            {
                // Arrival uses exact equality of X, so the state changes only on a frame where the
                // position has reached the target exactly.
                if (character.vLocation.X == character.TargetLocation.X)
                {
                    float WidthMult = 1f;
                    // Non-Steam builds scale the box width by the portrait reduction multiplier;
                    // Steam keeps 1.
                    if (!FlagSettings.IsSteamVersion)
                    {
                        WidthMult = GalvoVio.Galvovio.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;
                    }

                    // A sizing string for a 460 width at scale 3; with the shorter-box option on
                    // Steam a fixed 27-character string replaces it, and this applies only to the
                    // first line.
                    string StringLength = GalvoVio.Text.Measure_String.SetStringLength_ForOrientationSnappedPixelScale(460f, 3f, AssetContainer.MainFont);
                    if (UseShorterTextBox && FlagSettings.IsSteamVersion)
                    {
                        StringLength = "xxxxxxxxxxxxxxxxxxxxxxxxxxx";
                    }

                    character.SayThis(AssetContainer.MainFont, direction, 3f * Gameflags.SayThisMultiplierForSteam * WidthMult, TextToSay[TextCounter], StringLength, CampaignClicker.Utils.LineHeightMod.GetLineHeightModifier());
                    TextCounter++;
                    simplecutscenestate = SimpleCutSceneState.Speaking;
                    TalkCounter = 0f;

                    // Revealing the opponent also turns on the faction-swap button as soon as the
                    // first line is spoken.
                    if (CutSceneManager.currentcutscene == SecretServiceGuy.CampaignClickerCutSceneName.RevealOpponent)
                    {
                        Gameflags.SwapFactionButtonIsActive = true;
                    }
                }
            }
            else if (simplecutscenestate == SimpleCutSceneState.Speaking)
            {
                TalkCounter += DeltaTime;

                // A tap is registered when the first tap slot's X is zero or above.
                if (player.player.touchinput.MultiTouchTapArray[0].X >= 0f)
                {

                    // A tap while text is still appearing finishes the paragraph instead of
                    // advancing.
                    if (character.personalTextBox.textbox.paragraph.ParagraphIsComplete)
                    {
                        float WidthMult = 1f;
                        if (!FlagSettings.IsSteamVersion)
                        {
                            WidthMult = GalvoVio.Galvovio.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;
                        }
                        if (TalkCounter > 2f || SkipTalkDelay)
                        {
                            if (TextCounter < TextToSay.Length)
                            {
                                string StringLength = GalvoVio.Text.Measure_String.SetStringLength_ForOrientationSnappedPixelScale(460f, 3f, AssetContainer.MainFont);

                                character.SayThis(AssetContainer.MainFont, direction, 3f * Gameflags.SayThisMultiplierForSteam * WidthMult, TextToSay[TextCounter], StringLength, CampaignClicker.Utils.LineHeightMod.GetLineHeightModifier());
                                TextCounter++;
                                TalkCounter = 0f;
                            }
                            else
                            {
                                // After the last line, the target is set back to the start X and
                                // the box is closed; completion is then reported from the
                                // WalkingOff branch.
                                simplecutscenestate = SimpleCutSceneState.WalkingOff;
                                character.TargetLocation.X = StartPos.X;
                                StartedExit = true;
                                character.StopTalkingAndCloseTextBox(true);
                            }
                        }
                    }
                    else
                    {
                        character.personalTextBox.textbox.paragraph.AutoCompleteParagraph();
                    }
                }
            }
            else if (simplecutscenestate == SimpleCutSceneState.WalkingOff)
            {
                // Exact equality again, so the walk-off ends only when X matches StartPos.
                if (character.vLocation.X == character.TargetLocation.X)
                {
                    PhaseComplete = true;
                }
            }

            return PhaseComplete;
        }

        public void DrawCutSceneController(Vector2 Offset)
        {
            character.DrawCharacterWithInternalTexturePointer(AssetContainer.pointspritebatch, AssetContainer.MainFont, Offset, true, true);
        }

        /// <summary>
        /// Called after the main draw so the speech box is drawn over the scene.
        /// </summary>
        public void PostDrawCutSceneController(Vector2 Offset)
        {
            character.DrawPersonalTextBox(AssetContainer.pointspritebatch, Offset);
        }

        /// <summary>
        /// Repositions the character for the current orientation with scale 3.
        /// </summary>
        public void SetPositopnsOnRotate()
        {
            character.SetPositionOnRotate(3f, true);
        }
    }
}
