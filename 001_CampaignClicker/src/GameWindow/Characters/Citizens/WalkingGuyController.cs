/*
 * Runs one walking character through its life cycle: activation puts it off one side of the screen
 * with a random target near the centre, updates walk it there, optionally let it speak, wait, then
 * send it back off a side and deactivate it on arrival. Active, WalkingOn and IsWalkingOff
 * together mark the phases: walking on, waiting in the middle, walking off, inactive. Speech is
 * requested from outside through SetToSpeak and starts only once the character stands at its
 * middle target. Flying characters get a random height plus an oscillating offset at draw time.
 */
using PixelCharacter;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Objects;
using GalvoVio.Text;
using CampaignClicker.Utils;
using CampaignClicker.GameWindow.Characters.CharacterData;

namespace CampaignClicker.GameWindow.Characters.Citizens
{
    internal class WalkingGuyController
    {
        public Character character;
        /// <summary>
        /// Seconds left to linger at the middle target; it counts down only while standing there
        /// and walking on.
        /// </summary>
        private float WaitInTheMiddletimer;
        private bool WalkingOn;
        public bool Active;
        private bool IsFlying;
        private DualSinOscillator FlightController;
        private Vector2 FlightOffset;
        private Vector2 FlightHeight;
        /// <summary>
        /// Set by every GetStartX call, so it holds the side of the most recent GetStartX result.
        /// </summary>
        private bool StartedOnLeft;

        public bool IsWalkingOff;
        public bool WillSpeak;
        public bool IsSepaking;
        /// <summary>
        /// Seconds the speech bubble stays open; while it is above zero the character won't leave
        /// the middle.
        /// </summary>
        private float SpeakTimer;
        private string SayThisString;
        
        public void ActivaeWalkingGuyController(Player player,AudienceType audientcetype, Character _character = null)
        {
            IsWalkingOff = false;
            // AudienceType.None changes nothing but IsWalkingOff, so the controller stays
            // inactive.
            if (audientcetype != AudienceType.None)
            {
                FlightOffset = Vector2.Zero;
                FlightHeight = Vector2.Zero;
                
                Active = true;
                Texture2D TextureOFcurrentCharacter;
                if (_character == null)
                {
                    // The pool sets IsFlying and FlightController only when it builds a new
                    // character; a reused one keeps the values from this controller's previous
                    // activation.
                    character = StaticCitizenPools.GetPixelCharacter(audientcetype, ref IsFlying, ref FlightController, out TextureOFcurrentCharacter);
                    if (IsFlying)
                    {
                        // Next's upper bound is exclusive, so the flight height is -300 to -101,
                        // applied only as a draw offset.
                        FlightHeight.Y = Game1.Rnd.Next(-300, -100);
                    }
                }
                else //allows you to set the character directly, in the court scene
                {
                    TextureOFcurrentCharacter = AssetContainer.PeopleSheet;
                    character = _character;

                }
                // Start is ±1080 from centre, target X is -150 to 150, speed is 100 to 300 and the
                // wait is 0.5 to 8 seconds. Y is 0 here and the caller sets it afterwards.
                character.vLocation = new Vector2(GetStartX(false,false), 0f);
                character.TargetLocation = new Vector2(MathStuff.getRandomFloat(-150f, 150f, Game1.Rnd), 0f);
                character.WalkSpeed = (float)(MathStuff.getRandomFloat(100f, 300f, Game1.Rnd));
                WaitInTheMiddletimer = MathStuff.getRandomFloat(0.5f, 8f, Game1.Rnd);
                character.SetTextureToUse(TextureOFcurrentCharacter);
                WalkingOn = true;
                SayThisString = "";
                WillSpeak = false;
                character.forceAnimation = IsFlying;
            }
        }

        /// <summary>
        /// this is for the AudiencePleaseSpeakNow line of dialogue
        /// </summary>
        public bool SetToSpeak(string SayThis, float SayItForThisLong)
        {
            // Refuses only while walking off. A controller that finished its exit still has
            // IsWalkingOff set, so inactive ones refuse too. An accepted request waits until the
            // character reaches its middle target.
            if (!IsWalkingOff)
            {
                SpeakTimer = SayItForThisLong;
                SayThisString = SayThis;
                WillSpeak = true;

                return true;
            }
            return false;
        }

        /// <summary>
        /// Picks a random side, then ForceLeft wins over ForceRight, returns -1080 or +1080, and
        /// records the side in StartedOnLeft. Example: ForceRight with a random roll of left gives
        /// +1080 and StartedOnLeft false.
        /// </summary>
        private float GetStartX(bool ForceLeft=false, bool ForceRight =false)
        {
            float HowFarFromCenterOfScreenShouldTheGuyStart = 1080f;

            float LeftOrRight = -1f;
            if (Game1.Rnd.Next(0, 2) == 0)
            {
                LeftOrRight = 1f;
            }
            if (ForceLeft)
            {
                LeftOrRight = -1f;
            }
            else if (ForceRight)
            {
                LeftOrRight = 1f;
            }
            if (LeftOrRight == -1f)
            {
                StartedOnLeft = true;
            }
            else
            {
                StartedOnLeft = false;
            }

            return (HowFarFromCenterOfScreenShouldTheGuyStart * LeftOrRight);
        }
        public void RunOffScreen()
        {
            if (Active)
            {
                IsWalkingOff = true;
                WalkingOn = false;
                // Leaves by the nearer edge: a screen X below 512 goes to -1080, otherwise to
                // +1080. Only the target changes; the update deactivates the controller when it
                // arrives.
                if (RenderMath.TranslateWorldSpaceToScreenSpace(character.vLocation).X < 512f)
                {
                    character.TargetLocation.X = character.TargetLocation.X = GetStartX(true); //spawn at their start point
                }
                else
                {
                    character.TargetLocation.X = character.TargetLocation.X = GetStartX(false,true); //spawn at their start point
                }
            }
        }
        public void UpdateWalkingGuyController(float DeltaTime, float LineHeightModifier=1f)
        {
            if (Active)
            {
                // The flight offset is advanced before the character so the draw uses this frame's
                // value.
                if (IsFlying)
                {
                    FlightController.UpdateDualSinOscillator(DeltaTime);
                    FlightOffset = FlightController.CurrentOffset;
                }
                character.UpdateCharacter(DeltaTime);
                if (character.TargetLocation == character.vLocation && WalkingOn)
                {
                    if (WillSpeak)
                    {
                        //begin speaking
                        if (!IsSepaking)
                        {
                            // Outside the Steam build the bubble size is scaled by the portrait
                            // width multiplier.
                            float PortraitMultiplier = 1f;
                            if (!FlagSettings.IsSteamVersion)
                            {
                                PortraitMultiplier = Galvovio.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;
                            }
                            IsSepaking = true;
                            PixelCharacter.Speech.SpeechDirection speechDirection = PixelCharacter.Speech.SpeechDirection.RIGHT;
                            // The bubble points left when the character is left of centre or the
                            // screen is landscape, otherwise right.
                            if (character.vLocation.X < 0f || Orientation.IsLandscape)
                            {
                                speechDirection = PixelCharacter.Speech.SpeechDirection.LEFT;
                            }
                            string GeneratedString = Measure_String.SetStringLength_ForOrientationSnappedPixelScale(450f, 3f, AssetContainer.MainFont);

                            character.SayThis(AssetContainer.MainFont, speechDirection, 3f * Gameflags.SayThisMultiplierForSteam * PortraitMultiplier, SayThisString, GeneratedString,
                                LineHeightMod.GetLineHeightModifier());
                        }
                    }
                    // SpeakTimer counts down only while standing in the middle; reaching zero
                    // closes an open bubble and clears WillSpeak.
                    if (SpeakTimer > 0f)
                    {
                        SpeakTimer -= DeltaTime;
                        if(SpeakTimer<=0f)
                        {
                            if (IsSepaking)
                            {
                                IsSepaking = false;
                                WillSpeak = false;
                                character.StopTalkingAndCloseTextBox(true);
                            }
                        }
                        
                    }
                    WaitInTheMiddletimer -= DeltaTime;
                    // The character leaves only when both the wait and the speech timer are spent,
                    // so speaking can extend its stay.
                    if (WaitInTheMiddletimer < 0f && SpeakTimer<=0f)
                    {

                        IsWalkingOff = true;
                        WalkingOn = false;
                        bool ForceLeft = false;
                        bool ForceRight = false;
                        // Characters wider than 30 must exit on the side opposite to where they
                        // entered; narrower ones take a random side.
                        if (character.GetMaxWidth(true, true) > 30f)
                        {
                            if (StartedOnLeft)
                            {
                                ForceRight = true;
                            }
                            else
                            {
                                ForceLeft = true;
                            }
                        }
                        
                        character.TargetLocation.X = GetStartX(ForceLeft, ForceRight);
                    }
                }
                else if (character.TargetLocation==character.vLocation && !WalkingOn)
                {
                    // Arriving at the exit target while walking off frees both this controller and
                    // its pooled character for reuse.
                    Active = false;
                    character.bActive = false;
                }
            }
        }

        public void StopTalkingNow_AndcancelAllFutureSpeech()
        {
                // Closes an open bubble or cancels pending speech. SpeakTimer is not reset, so a
                // cancelled request still holds the character in the middle until the timer runs
                // out.
                if (IsSepaking)
                {
                    IsSepaking = false;
                    WillSpeak = false;
                    character.StopTalkingAndCloseTextBox(true);
                }
                else
                {
                    WillSpeak = false;
                }
        }
        public void DrawWalkingGuyController()
        {
            if (Active)
            {
                // For non-flyers both offsets stay zero, so the character is drawn at its own
                // location.
                character.DrawCharacterWithInternalTexturePointer(AssetContainer.pointspritebatch, AssetContainer.MainFont,FlightOffset + FlightHeight, true, true);
            }
        }
    }
}
