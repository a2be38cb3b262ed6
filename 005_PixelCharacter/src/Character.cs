/*
 * Represents a walking, talking character made of a base animated sprite plus an ordered list of
 * CharacterPiece sprites, all drawn at the same location, scale and mirroring. UpdateCharacter
 * moves the character along X toward TargetLocation, turns piece animation on while it walks and
 * off when it arrives, then advances the pieces and the speech box. Speech goes through a
 * Character_TextBoxManager created on the first SayThis call; the manager receives personalTextBox
 * and currentBoxDirection by reference and is later called for update, draw and rotation.
 * CharacterPieces, animStates and characterPieceCount are filled together by SetUpCharacterPieces
 * and are read by index elsewhere, so they must stay in step. CharacterSize and NudgeFactor are
 * cached by SetCharacterSize and feed the tap test and the mouth position.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Audio;
using GalvoVio.GarageBand;
using GalvoVio.GarageBand.Ripped;
using GalvoVio.Input;
using GalvoVio.Rendering;
using PixelCharacter.Speech;

namespace PixelCharacter
{
    public class Character : AnimatedGameObject
    {
        /// <summary>
        /// Ordered pieces drawn after the base sprite; index i lines up with animStates[i], and
        /// GetMouthPositionOfCharacter reads the second piece from the end.
        /// </summary>
        public List<CharacterPiece> CharacterPieces;
        /// <summary>
        /// Each piece's own isAnimated flag from its base data, kept so walking can turn animation
        /// back on only for pieces meant to animate.
        /// </summary>
        List<bool> animStates;

        /// <summary>
        /// Walk destination; UpdateCharacter moves only X toward it, and setting it equal to
        /// vLocation stops the walk on the next update.
        /// </summary>
        public Vector2 TargetLocation;
        /// <summary>
        /// Distance moved per unit of DeltaTime in UpdateCharacter.
        /// </summary>
        public float WalkSpeed;
        /// <summary>
        /// When true, drawing and location lookups go through world-space translation; where both
        /// this and WillWorldOffsetDistanceDraw are set, draw and mouth lookup check this one first
        /// but CheckForCharacterTap checks the distance mode first.
        /// </summary>
        public bool WillWorldOffsetDraw;
        public bool WillWorldOffsetDistanceDraw;
        /// <summary>
        /// Either 1 (facing right) or -1 (facing left); multiplies the X draw scale to mirror the
        /// sprites and sets the sign of the horizontal mouth offsets.
        /// </summary>
        public float FacingRightMultiplier;
        /// <summary>
        /// Frame count and timing are kept so the copy constructor can rebuild the same animation;
        /// the actual frame delay is frameRate times frameRateMultiplier.
        /// </summary>
        public int numOfFrames;

        public float frameRateMultiplier;
        public float frameRate;

        /// <summary>
        /// Either this or skipDrawPersonalTextBoxInNormalDraw being true stops DrawCharacter from
        /// drawing the text box; with the skip flag, DrawPersonalTextBox can be called separately,
        /// for example after other layers.
        /// </summary>
        public bool DoNotDrawTextBox = false;

        /// <summary>
        /// Cached piece count used by the update, stop, depth, alpha and draw loops instead of
        /// CharacterPieces.Count; only SetUpCharacterPieces sets it, so assigning CharacterPieces
        /// elsewhere leaves it out of step.
        /// </summary>
        int characterPieceCount;

        /// <summary>
        /// Texture used by DrawCharacterWithInternalTexturePointer; null until SetTextureToUse is
        /// called.
        /// </summary>
        public Texture2D texturePointer;

        /// <summary>
        /// Created or replaced through the ref parameter of Character_TextBoxManager.SayThis; null
        /// until the first SayThis call, and the bubble colour, tap and mouth-position methods read
        /// it without a null check.
        /// </summary>
        public Speech.TextBoxWithAnchor personalTextBox;

        /// <summary>
        /// Written by the text box manager during SayThis; None makes
        /// GetMouthPositionToFollowCurrentBoxDirection choose the mouth side from the bubble's
        /// pointing direction.
        /// </summary>
        private SpeechDirection currentBoxDirection;

        /// <summary>
        /// Set by SayThis and cleared only by StopTalkingAndCloseTextBox when a box exists.
        /// </summary>
        public bool IsSpeaking;

        /// <summary>
        /// When true, StopWalking keeps IsAnimating on, so the base animation keeps playing while
        /// standing.
        /// </summary>
        public bool forceAnimation;

        public bool skipDrawPersonalTextBoxInNormalDraw = false;

        public int SpecialUseInt = 0;

        /// <summary>
        /// Read by SetCharacterSize in portrait to decide whether size and nudge are converted by
        /// OrientationMath; set only by SetPositionOnRotate.
        /// </summary>
        bool ScaleUpForPortrait = false;

        /// <summary>
        /// Zero means not yet computed; the mouth-position and tap methods call SetCharacterSize on
        /// demand when they find it zero.
        /// </summary>
        private Vector2 CharacterSize;
        /// <summary>
        /// Pulls the mouth point inward from the character's edge and top; equals (3, 4) times the
        /// base scale, with a possible portrait conversion.
        /// </summary>
        Vector2 NudgeFactor;
        float xNudgeFactorForTextbox = 0.6f;
        float yNudgeFactorForTextbox = 0.7f * Galvovio.ScreenRatioUpwardsMultiplier.Y;

        /// <summary>
        /// Base scale as passed in, before orientation adjustment; SetCharacterSize multiplies the
        /// size by it and swaps a value of -1 for 3.
        /// </summary>
        float BaseScale_ForCharacter_Unnassigned;

        Character_TextBoxManager textboxmanager;

        /// <summary>
        /// Builds the base animation from baseRectangle with a per-frame delay of FrameRate times
        /// FrameRateMultiPlier, puts the draw origin at the bottom centre of the frame so vLocation
        /// marks the feet, and starts still; pieces are built only when characterbasearray is
        /// given.
        /// </summary>
        public Character(Rectangle baseRectangle, Random rnd, float _scale, float _WalkSpeed = 25f, float FrameRateMultiPlier = 1f, bool _WorldOffsetDraw = false, int Frames = 4, float FrameRate = 0.08f, CharacterPiecesBaseData[] characterbasearray = null)
        {
            BaseScale_ForCharacter_Unnassigned = _scale;
            // Zero keeps the size uncomputed until first needed.
            CharacterSize = Vector2.Zero;

            FacingRightMultiplier = 1;
            numOfFrames = Frames;
            frameRateMultiplier = FrameRateMultiPlier;
            frameRate = FrameRate;

            SetUpAnimation(baseRectangle, Frames, false, FrameRate * FrameRateMultiPlier, FrameRate * FrameRateMultiPlier, rnd, false, 0);

            scale = _scale;
            WalkSpeed = _WalkSpeed;
            WillWorldOffsetDraw = _WorldOffsetDraw;
            SetDrawOriginToCentre();
            // Overrides the centred Y from SetDrawOriginToCentre so the sprite hangs up from its
            // location instead of being centred on it.
            DrawOrigin.Y = DrawRect.Height;
            // Starts still; UpdateCharacter turns animation on when the location and target
            // differ.
            IsAnimating = false;

            if (characterbasearray != null)
            {
                SetUpCharacterPieces(characterbasearray, _scale, Frames, FrameRate, FrameRateMultiPlier, rnd);
            }
        }

        /// <summary>
        /// Rebuilds the per-piece animation flags in the same order as the base data array, so
        /// animStates[i] matches CharacterPieces[i] as built by SetUpCharacterPieces.
        /// </summary>
        void InitAnimStates(CharacterPiecesBaseData[] characterbasearray)
        {
            animStates = new List<bool>();
            for (int i = 0; i < characterbasearray.Length; i++)
            {
                animStates.Add(characterbasearray[i].isAnimated);
            }
        }

        /// <summary>
        /// Turning off stops the base and every piece; turning on restores each piece to its own
        /// isAnimated flag, so static pieces stay still. Needs SetUpCharacterPieces to have run,
        /// since both CharacterPieces and animStates are read.
        /// </summary>
        public void SetAllPiecesToAnimate(bool _Want)
        {
            IsAnimating = _Want;
            if (!_Want)
            {
                for (int i = 0; i < CharacterPieces.Count; i++)
                {
                    CharacterPieces[i].IsAnimating = false;
                }
            }
            else
            {
                for (int i = 0; i < CharacterPieces.Count; i++)
                {
                    CharacterPieces[i].IsAnimating = animStates[i];
                }
            }
        }

        /// <summary>
        /// Virtual so derived characters can react to a texture change; the base version only
        /// stores it for DrawCharacterWithInternalTexturePointer.
        /// </summary>
        public virtual void SetTextureToUse(Texture2D textureToUse)
        {
            texturePointer = textureToUse;
        }
        /// <summary>
        /// Convenience overload that forwards to the full SayThis with a zero ExtraOffset.
        /// </summary>
        public void SayThis(SpriteFont spriteFont, SpeechDirection speechDirection, float textScale, string textToSay,
            string stringLength = "XXXXXXXXXXXXXXXXXXXXXXXXXXXXX", float LineHeightModifier = 1f)
        {
            SayThis(spriteFont, speechDirection, textScale, textToSay, Vector2.Zero, stringLength, LineHeightModifier);
        }

        /// <summary>
        /// Creates the text box manager on first use, marks the character as speaking and hands the
        /// box and direction fields over by reference, so the manager can create the box or replace
        /// it and record the bubble direction on this character.
        /// </summary>
        public void SayThis(SpriteFont spriteFont, SpeechDirection speechDirection, float textScale, string textToSay, Vector2 ExtraOffset,
            string stringLength = "XXXXXXXXXXXXXXXXXXXXXXXXXXXXX", float LineHeightModifier = 1f)
        {
            if (textboxmanager == null)
            {
                textboxmanager = new Character_TextBoxManager();
            }

            IsSpeaking = true;
            textboxmanager.SayThis(spriteFont, speechDirection, textScale, textToSay, ExtraOffset,
                ref personalTextBox, ref currentBoxDirection, this, stringLength, LineHeightModifier);
        }

        /// <summary>
        /// Does nothing when no box exists, so IsSpeaking stays as it was in that case. The instant
        /// path deactivates the box and then calls UpdateTextBox(100) in the same call, so the box
        /// is stepped straight away instead of waiting for the next UpdateText.
        /// </summary>
        public void StopTalkingAndCloseTextBox(bool instantClose = false)
        {
            if (personalTextBox != null)
            {
                IsSpeaking = false;
                if (!instantClose)
                {
                    personalTextBox.textbox.DeactivateBox();
                }
                else
                {
                    personalTextBox.textbox.DeactivateBox();
                    personalTextBox.textbox.UpdateTextBox(100);
                }
            }
        }

        /// <summary>
        /// Returns the screen point a speech bubble should anchor to: the location in the active
        /// draw space, offset sideways by half the character width and up by its height, each
        /// pulled inward by NudgeFactor. Example with CharacterSize (40, 80), NudgeFactor (3, 4),
        /// facing right, no sign flip: X offset 20 - 3 = 17, Y offset 80 - 4 = 76, result location
        /// + (17, -76).
        /// </summary>
        public Vector2 GetMouthPositionToFollowCurrentBoxDirection()
        {
            Vector2 LocationToUse = vLocation;
            if (WillWorldOffsetDraw)
            {
                LocationToUse = RenderMath.TranslateWorldSpaceToScreenSpace(vLocation);
            }
            else if (WillWorldOffsetDistanceDraw)
            {
                LocationToUse = RenderMath.TranslateWorldOffsetDistanceToScreenSpace(this);
            }

            // Lazily computes size and nudge; if the computed size is still zero the work repeats
            // on every call.
            if (CharacterSize == Vector2.Zero)
            {
                SetCharacterSize();
            }

            Vector2 CharacterSizeToUse = CharacterSize;
            // Gives the half width the facing sign, so by default the point is on the side the
            // character faces.
            CharacterSizeToUse.X *= FacingRightMultiplier;

            CharacterSizeToUse.X *= 0.5f;

            // With no set direction, the side follows the bubble: facing left with a left-pointing
            // bubble forces the offset positive, and facing right with a bubble not pointing left
            // forces it negative. This branch reads personalTextBox, so SayThis must have run.
            if (currentBoxDirection == SpeechDirection.None)
            {
                if (FacingRightMultiplier < 0)
                {
                    if (personalTextBox.textbox.paragraph.textframe.SpeechBubblePointsLeft)
                    {
                        if (CharacterSizeToUse.X < 0)
                        {
                            CharacterSizeToUse.X *= -1;
                        }
                    }
                }
                else if (FacingRightMultiplier > 0)
                {
                    if (!personalTextBox.textbox.paragraph.textframe.SpeechBubblePointsLeft)
                    {
                        if (CharacterSizeToUse.X > 0)
                        {
                            CharacterSizeToUse.X *= -1;
                        }
                    }
                }
            }

            CharacterSizeToUse.Y -= NudgeFactor.Y;

            // Moves the point inward toward the centre on either side; a zero X falls to the else
            // branch and ends at +NudgeFactor.X.
            if (CharacterSizeToUse.X > 0)
            {
                CharacterSizeToUse.X -= NudgeFactor.X;
            }
            else
            {
                CharacterSizeToUse.X += NudgeFactor.X;
            }

            LocationToUse.X += CharacterSizeToUse.X;
            // Screen Y grows downward, so subtracting the height moves the point up from the feet.
            LocationToUse.Y -= CharacterSizeToUse.Y;

            return LocationToUse;
        }

        /// <summary>
        /// Copies timing, scale, speed, location and world-offset mode from another character;
        /// facing resets to right, and WillWorldOffsetDistanceDraw is left at its default.
        /// </summary>
        public Character(Character copyThisCharacter, Random rnd, CharacterPiecesBaseData[] characterbasearray = null)
        {
            FacingRightMultiplier = 1;
            numOfFrames = copyThisCharacter.numOfFrames;
            frameRateMultiplier = copyThisCharacter.frameRateMultiplier;
            frameRate = copyThisCharacter.frameRate;

            vLocation = TargetLocation = copyThisCharacter.vLocation;
            // The source rectangle may have advanced to a later frame; stepping X back by Frame
            // times (Width + 1) returns to the first frame under the spacing this arithmetic
            // assumes. Example: X 130, Width 20, Frame 2 gives 130 - 2 * 21 = 88.
            Rectangle newDrawRectangle = new Rectangle(copyThisCharacter.DrawRect.X - copyThisCharacter.Frame * (copyThisCharacter.DrawRect.Width + 1), copyThisCharacter.DrawRect.Y, copyThisCharacter.DrawRect.Width, copyThisCharacter.DrawRect.Height);
            SetUpAnimation(newDrawRectangle, numOfFrames, false, frameRate * frameRateMultiplier, frameRate * frameRateMultiplier, rnd, false, 0);
            scale = copyThisCharacter.scale;
            BaseScale_ForCharacter_Unnassigned = copyThisCharacter.BaseScale_ForCharacter_Unnassigned;
            WalkSpeed = copyThisCharacter.WalkSpeed;
            WillWorldOffsetDraw = copyThisCharacter.WillWorldOffsetDraw;
            SetDrawOriginToCentre();
            DrawOrigin.Y = DrawRect.Height;
            // An explicit base data array wins; otherwise pieces are rebuilt from each source
            // piece's cosPiece, so changes made to a piece's DrawRect or DrawOrigin after setup
            // are not carried into the copy.
            if (characterbasearray != null)
            {
                SetUpCharacterPieces(characterbasearray, scale, numOfFrames, frameRate, frameRateMultiplier, rnd);
            }
            else if (copyThisCharacter.CharacterPieces != null)
            {
                List<CharacterPiecesBaseData> charBaseArray = new List<CharacterPiecesBaseData>();
                foreach (CharacterPiece c in copyThisCharacter.CharacterPieces)
                {
                    charBaseArray.Add(c.cosPiece);
                }
                SetUpCharacterPieces(charBaseArray.ToArray(), scale, numOfFrames, frameRate, frameRateMultiplier, rnd);
            }
        }

        /// <summary>
        /// Replaces all pieces. Each piece starts on its first alternate costume rectangle if it
        /// has any, otherwise its default rectangle; its frame count comes from its own
        /// nodeData.animFrames, while the frame timing is shared. The cached count and animStates
        /// are rebuilt at the end to stay index-aligned with the new list.
        /// </summary>
        public void SetUpCharacterPieces(CharacterPiecesBaseData[] characterbasearray, float _scale, int Frames, float FrameRate, float FrameRateMultiPlier, Random rnd)
        {
            CharacterPieces = new List<CharacterPiece>();
            for (int i = 0; i < characterbasearray.Length; i++)
            {
                CharacterPiece piece = new CharacterPiece(characterbasearray[i]);
                if (characterbasearray[i].AlternateCostumes != null && characterbasearray[i].AlternateCostumes.Length != 0)
                {
                    piece.DrawRect = characterbasearray[i].AlternateCostumes[0];
                }
                else
                {
                    piece.DrawRect = characterbasearray[i].Drawrectangle;
                }
                piece.scale = _scale;
                piece.DrawOrigin = characterbasearray[i].DrawOrigin;
                piece.SetUpAnimation(piece.DrawRect, characterbasearray[i].nodeData.animFrames, false, FrameRate * FrameRateMultiPlier, FrameRate * FrameRateMultiPlier, rnd, false, 0);
                piece.IsAnimating = characterbasearray[i].isAnimated;
                CharacterPieces.Add(piece);
            }
            characterPieceCount = CharacterPieces.Count();
            InitAnimStates(characterbasearray);
        }

        /// <summary>
        /// Scaled DrawOrigin.Y of the first piece whose type is "humanhead", ignoring case; 0 when
        /// there is none. Needs CharacterPieces to be set.
        /// </summary>
        public float GetHeightOfCharacter()
        {
            float heightToReturn = 0f;
            for (int i = 0; i < CharacterPieces.Count; i++)
            {
                if (string.Equals(CharacterPieces[i].cosPiece.pieceType, "humanhead", StringComparison.OrdinalIgnoreCase))
                {
                    heightToReturn = CharacterPieces[i].DrawOrigin.Y * scale;
                    break;
                }
            }
            return heightToReturn;
        }

        /// <summary>
        /// Largest of the base frame height and every piece's DrawOrigin.Y, scaled unless pixels
        /// are asked for. Example: base height 0, piece origins 30 and 52, scale 2 gives 104, or 52
        /// in pixels.
        /// </summary>
        public float GetFullHeightOfCharacter(bool GetInPixelsNotSize = false)
        {
            float heightToReturn = 0f;

            if (DrawRect.Height > 0)
            {
                heightToReturn = DrawRect.Height;
            }
            if (CharacterPieces != null)
            {
                for (int i = 0; i < CharacterPieces.Count; i++)
                {
                    float height = CharacterPieces[i].DrawOrigin.Y;
                    if (height > heightToReturn)
                    {
                        heightToReturn = height;
                    }
                }
            }

            if (!GetInPixelsNotSize)
            {
                heightToReturn = heightToReturn * scale;
            }

            return heightToReturn;
        }

        /// <summary>
        /// With pieces, offsets from the second piece from the end, so at least two pieces are
        /// needed; its width goes sideways against the facing sign, times the screen reduction
        /// ratio, and its origin height goes up. Without pieces the base frame is used without that
        /// ratio. Only WillWorldOffsetDraw converts the location to screen space here.
        /// </summary>
        public Vector2 GetMouthPositionOfCharacter()
        {
            Vector2 nudgeFactor = Vector2.Zero;
            Vector2 locationToReturn = Vector2.Zero;
            if (CharacterPieces != null)
            {
                nudgeFactor = new Vector2(CharacterPieces[CharacterPieces.Count - 2].DrawRect.Width * scale * -FacingRightMultiplier * Galvovio.ScreenRationReductionMultiplier.Y,
                    CharacterPieces[CharacterPieces.Count - 2].DrawOrigin.Y * scale);
                if (WillWorldOffsetDraw)
                {
                    locationToReturn = RenderMath.TranslateWorldSpaceToScreenSpace(vLocation);
                }
                else
                {
                    locationToReturn = vLocation;
                }
            }
            else
            {
                nudgeFactor = new Vector2(DrawRect.Width * scale * -FacingRightMultiplier, DrawRect.Height * scale);
                if (WillWorldOffsetDraw)
                {
                    locationToReturn = RenderMath.TranslateWorldSpaceToScreenSpace(vLocation);
                }
                else
                {
                    locationToReturn = vLocation;
                }
            }

            // Subtracting a negative X offset when facing right moves the point right by the
            // scaled width; Y always moves up.
            return locationToReturn - nudgeFactor;
        }

        /// <summary>
        /// Default mode returns the widest piece rectangle only; the base frame does not count in
        /// that mode. Full mode adds the largest extent left of any origin to the largest extent
        /// right of any origin, base included. Example: pieces of width 20 with origin 10 and width
        /// 30 with origin 5 give 10 + 25 = 35.
        /// </summary>
        public float GetMaxWidth(bool GetFullWidth_NotWidestRectangle = false, bool RetunSizeInPixels = false)
        {
            float widthToReturn = 0f;
            float largestOriginX = 0f;
            float largestLength = 0f;

            float _scale = scale;
            if (RetunSizeInPixels)
            {
                _scale = 1f;
            }

            if (CharacterPieces != null)
            {
                for (int i = 0; i < CharacterPieces.Count; i++)
                {
                    if (GetFullWidth_NotWidestRectangle)
                    {
                        largestOriginX = Math.Max(largestOriginX, CharacterPieces[i].DrawOrigin.X * _scale);
                        largestLength = Math.Max(largestLength, (CharacterPieces[i].DrawRect.Width - CharacterPieces[i].DrawOrigin.X) * _scale);
                    }
                    else
                    {
                        widthToReturn = Math.Max(widthToReturn, CharacterPieces[i].DrawRect.Width * _scale);
                    }
                }
            }

            if (DrawRect.Width > 0)
            {
                largestOriginX = Math.Max(largestOriginX, DrawOrigin.X * _scale);
                largestLength = Math.Max(largestLength, (DrawRect.Width - DrawOrigin.X) * _scale);
            }
            if (GetFullWidth_NotWidestRectangle)
            {
                widthToReturn = Math.Max(widthToReturn, largestOriginX + largestLength);
            }

            return widthToReturn;
        }

        /// <summary>
        /// Exact, case-sensitive type match, unlike GetHeightOfCharacter. Throws when two pieces
        /// share the type and returns 0 when none match.
        /// </summary>
        public float GetWidthOfPiece(string pieceType)
        {
            float widthToReturn = 0f;

            IEnumerable<CharacterPiece> result = CharacterPieces.Where(CharacterPiece => CharacterPiece.cosPiece.pieceType == pieceType);
            if (result != null)
            {
                if (result.Count() > 1)
                {
                    throw new Exception("this shouldnt happen - why are there 2 of the same piece on one guy? inform robin!");
                }
                foreach (CharacterPiece piece in result)
                {
                    widthToReturn = piece.DrawRect.Width * scale;
                }
            }
            else GalvoVio.Logger.Print("NO PIECE FOUND WHILE TRYING TO GET WIDTH");

            return widthToReturn;
        }

        /// <summary>
        /// Moves every piece except the three exact base types "humanhead", "humantorso" and
        /// "humanfeet" to its alternate row, optionally tinted.
        /// </summary>
        public void SetToGreySilhouetteWithColor(Color clr, bool useColourTint)
        {
            for (int i = 0; i < CharacterPieces.Count; i++)
            {
                if (CharacterPieces[i].cosPiece.pieceType != "humanhead" && CharacterPieces[i].cosPiece.pieceType != "humantorso" && CharacterPieces[i].cosPiece.pieceType != "humanfeet")
                {
                    OffsetSinglePieceToGreyScaleWithColourTint(CharacterPieces[i].cosPiece.pieceType, clr, useColourTint);
                }
            }
        }

        /// <summary>
        /// Moves each matching piece's rectangle down by one height to the next row of the sheet; a
        /// second call moves it a further row. The tint passes the colour's byte components
        /// unchanged, and the animation restarts from the new rectangle with its own fixed frame
        /// count and timing, replacing those from setup. DrawCharacter later resets piece colours
        /// to the character's own, replacing this tint.
        /// </summary>
        public void OffsetSinglePieceToGreyScaleWithColourTint(string pieceType, Color tintForPiece, bool useColorTint)
        {
            IEnumerable<CharacterPiece> result = CharacterPieces.Where(CharacterPiece => CharacterPiece.cosPiece.pieceType == pieceType);
            if (result != null)
            {
                foreach (CharacterPiece piece in result)
                {
                    piece.DrawRect.Y = piece.DrawRect.Y + piece.DrawRect.Height;
                    if (useColorTint)
                    {
                        piece.SetAllColours(tintForPiece.R, tintForPiece.G, tintForPiece.B);
                    }
                    piece.SetUpAnimation(piece.DrawRect, 5, false, 1f, 1f, new Random(), false, 0);
                }
            }
        }

        /// <summary>
        /// The current source rectangle of each piece in list order, or an empty list without
        /// pieces; Rectangle is a value type, so editing the list does not move the pieces.
        /// </summary>
        public List<Rectangle> CurrentDrawRectsAccountingForAnimation()
        {
            List<Rectangle> rectList = new List<Rectangle>();
            if (CharacterPieces != null && CharacterPieces.Count > 0)
            {
                for (int i = 0; i < CharacterPieces.Count; i++)
                {
                    rectList.Add(new Rectangle(CharacterPieces[i].DrawRect.X, CharacterPieces[i].DrawRect.Y, CharacterPieces[i].DrawRect.Width, CharacterPieces[i].DrawRect.Height));
                }
            }

            return rectList;
        }

        /// <summary>
        /// Setting both makes the next update see no distance and call StopWalking, so the
        /// character appears at once instead of walking there.
        /// </summary>
        public void SetLocation(Vector2 position)
        {
            vLocation = position;
            TargetLocation = position;
        }

        /// <summary>
        /// SetAllColours is given the components scaled to 0–1, while the gradient gets the Color
        /// itself. Both overloads need a text box, so SayThis must have run.
        /// </summary>
        public void SetSpeechBubbleColour(Color colour)
        {
            this.personalTextBox.textbox.paragraph.textframe.SetAllColours(colour.R /255f, colour.G / 255f, colour.B / 255f);
            personalTextBox.textbox.paragraph.textframe.SetGradientColour(colour);
        }

        public void SetSpeechBubbleColour(float r, float g, float b)
        {
            this.personalTextBox.textbox.paragraph.textframe.SetAllColours(r, g, b);
            personalTextBox.textbox.paragraph.textframe.SetGradientColour(r, g, b);
        }

        /// <summary>
        /// Needs personalTextBox, so it is valid only after SayThis.
        /// </summary>
        public bool WasSpeechBubbleTapped(TouchInput touchInput, float minimumWidthToCheckTap = 100f, float minimumHeightToCheckTap = 60f)
        {
            return this.personalTextBox.CheckTextBoxForTap(touchInput, minimumWidthToCheckTap, minimumHeightToCheckTap);
        }

        /// <summary>
        /// Per-frame order: walk, then base animation, then piece animation for animating pieces
        /// and colour fades for all pieces, then the text box. Only X moves; overshooting snaps to
        /// the target through StopWalking. Example: X 100, target 110, speed 25, DeltaTime 0.5
        /// reaches 112.5 and snaps to 110. A target differing only in Y takes the left branch and
        /// snaps on that same update.
        /// </summary>
        public virtual void UpdateCharacter(float DeltaTime)
        {
            if (vLocation != TargetLocation)
            {
                // Starting a walk restores each piece to its own flag from animStates rather than
                // turning every piece on.
                if (!IsAnimating)
                {
                    IsAnimating = true;
                    for (int i = 0; i < characterPieceCount; i++)
                    {
                        CharacterPieces[i].IsAnimating = animStates[i];
                    }
                }

                if (vLocation.X < TargetLocation.X)
                {
                    FacingRightMultiplier = 1f;
                    vLocation.X += (WalkSpeed * DeltaTime);
                    if (vLocation.X > TargetLocation.X)
                    {
                        StopWalking();
                    }
                }
                else
                {
                    FacingRightMultiplier = -1;
                    vLocation.X -= (WalkSpeed * DeltaTime);
                    if (vLocation.X < TargetLocation.X)
                    {
                        StopWalking();
                    }
                }
            }
            else
            {
                StopWalking();
            }

            UpdateAnimation(DeltaTime);

            if (CharacterPieces != null)
            {
                for (int i = 0; i < characterPieceCount; i++)
                {
                    if (CharacterPieces[i].IsAnimating)
                    {
                        CharacterPieces[i].UpdateAnimation(DeltaTime);
                        
                    }
                    CharacterPieces[i].UpdateColours(DeltaTime);
                }
            }

            UpdateText(DeltaTime);
        }

        /// <summary>
        /// Both the box and the manager must exist; the manager is created in SayThis before it is
        /// handed the box.
        /// </summary>
        public void UpdateText(float DeltaTime)
        {
            if (personalTextBox != null)
            {
                if (textboxmanager != null)
                {
                    textboxmanager.UpdateCharacter_TextBoxManager(personalTextBox, DeltaTime, this);
                }
            }
        }

        /// <summary>
        /// Snaps exactly onto the target, including Y. Unless forceAnimation is set, the base and
        /// every piece go back to frame zero and stop; with it set, only the base is kept animating
        /// and the pieces are left as they are.
        /// </summary>
        private void StopWalking()
        {
            vLocation = TargetLocation;
            if (!forceAnimation)
            {
                IsAnimating = false;
                Frame = 0;
                ForceSTopAndResetToFrameZero();
                for (int i = 0; i < characterPieceCount; i++)
                {
                    CharacterPieces[i].ForceSTopAndResetToFrameZero();
                    CharacterPieces[i].IsAnimating = false;
                }
            }
            else
            {
                IsAnimating = true;
            }
        }

        /// <summary>
        /// Setting the target to the current location ends any walk on the next update; with
        /// pieces, only the first piece has its animation rectangle reset here.
        /// </summary>
        public void SetCharacterToStanding()
        {
            if(CharacterPieces != null)
            {
                TargetLocation = vLocation;
                CharacterPieces[0].SetAnimationDrawRectangle();
            }
            else
            {
                TargetLocation = vLocation;
            }
        }

        /// <summary>
        /// Gives the base and every piece the same depth so the layers sort together.
        /// </summary>
        public void SetCharacterZDepth(float Z_Distance)
        {
            SetZDepth(Z_Distance);
            if(CharacterPieces != null)
            {
                for(int i = 0; i < characterPieceCount; i++)
                {
                    CharacterPieces[i].SetZDepth(Z_Distance);
                }
            }
        }

        /// <summary>
        /// Builds fresh base data from each piece's cosPiece, passing only the alternate costume
        /// count (0 when none), then overwrites the origin with the piece's current DrawOrigin.
        /// </summary>
        public CharacterPiecesBaseData[] PiecesAsBaseDataArray()
        {
            CharacterPiecesBaseData[] charArray = new CharacterPiecesBaseData[CharacterPieces.Count];
            for (int i = 0; i < charArray.Length; i++)
            {
                int length = 0;
                if (CharacterPieces[i].cosPiece.AlternateCostumes != null)
                {
                    length = CharacterPieces[i].cosPiece.AlternateCostumes.Length;
                }
                charArray[i] = new CharacterPiecesBaseData(
                    CharacterPieces[i].cosPiece.nodeData,
                    CharacterPieces[i].cosPiece.Drawrectangle,
                    length,
                    CharacterPieces[i].cosPiece.isAnimated, CharacterPieces[i].cosPiece.DrawOrigin,
                    CharacterPieces[i].cosPiece.pieceType, CharacterPieces[i].cosPiece.index);

                charArray[i].DrawOrigin = CharacterPieces[i].DrawOrigin;
            }

            return charArray;
        }

        /// <summary>
        /// Sets current and target alpha together so there is no fade; only pieces are changed, and
        /// DrawCharacter copies the character's own fAlpha onto every drawn piece, replacing this
        /// value on the next draw.
        /// </summary>
        public void SetCharacterAlpha(float alpha)
        {
            if(CharacterPieces != null)
            {
                for(int i = 0; i < characterPieceCount; i++)
                {
                    CharacterPieces[i].fAlpha = CharacterPieces[i].fTargetAlpha = alpha;
                }
            }
        }

        /// <summary>
        /// A negative touch X counts as no touch. The location follows the active draw mode, with
        /// the distance mode checked first and the world scale applied in both world modes. The
        /// test box is centred half the character height above the feet; in portrait its width is
        /// reduced by the screen ratio, and it is scaled by scale times the world scale.
        /// </summary>
        public bool CheckForCharacterTap(Vector2 touchlocation, Vector2 Offset_NoEffectOnWorldOffset)
        {
            bool tapped = false;
            if (touchlocation.X >= 0)
            {
                Vector2 locToUse = vLocation + Offset_NoEffectOnWorldOffset;
                float worldScaleToUse = 1f;
                if (WillWorldOffsetDistanceDraw)
                {
                    locToUse = RenderMath.TranslateWorldOffsetDistanceToScreenSpace(this, false, false, Offset_NoEffectOnWorldOffset.X, Offset_NoEffectOnWorldOffset.Y);
                    worldScaleToUse = Galvovio.WorldOriginandScale.Z;
                }
                else if (WillWorldOffsetDraw)
                {
                    locToUse = RenderMath.TranslateWorldSpaceToScreenSpace(vLocation + Offset_NoEffectOnWorldOffset);
                    worldScaleToUse = Galvovio.WorldOriginandScale.Z;
                }

                if (CharacterSize == Vector2.Zero)
                {
                    SetCharacterSize();
                }

                Vector2 CharacterSizeToUse = CharacterSize;
                if (!Orientation.IsLandscape)
                {
                    CharacterSizeToUse.X *= Galvovio.ScreenRationReductionMultiplier.Y;
                }
                if (MathStuff.CheckPointCollision(true, locToUse + new Vector2(0, CharacterSizeToUse.Y * -0.5f), scale * worldScaleToUse, CharacterSizeToUse.X, CharacterSizeToUse.Y, touchlocation))
                {
                    tapped = true;
                }
            }

            return tapped;
        }

        /// <summary>
        /// Forwards to the main DrawCharacter with both world-offset-distance axis flags false.
        /// </summary>
        public virtual void DrawCharacter(SpriteBatch pointspritebatch, Texture2D CostumeSheet, Texture2D ExtraTexture
            , Vector2 Offset_NoEffectOnWorldOffset, bool _isDrawingBaseObject = true, bool _isUsingScreenReductionMultiplier = true)
        {
            DrawCharacter(pointspritebatch, CostumeSheet, Offset_NoEffectOnWorldOffset, _isDrawingBaseObject, _isUsingScreenReductionMultiplier, false);
        }

        /// <summary>
        /// Draws with the texture stored by SetTextureToUse, which must be set first.
        /// </summary>
        public virtual void DrawCharacterWithInternalTexturePointer(SpriteBatch pointspritebatch, SpriteFont GameFont, Vector2 Offset_NoEffectOnWorldOffset, bool _isDrawingBaseObject = true, bool _isUsingScreenReductionMultiplier = true)
        {
            DrawCharacter(pointspritebatch, texturePointer, Offset_NoEffectOnWorldOffset, _isDrawingBaseObject, _isUsingScreenReductionMultiplier, false);
        }

        /// <summary>
        /// Draws the base frame when asked and when it has width, then each piece with width, then
        /// the text box on top. Draw mode precedence is world offset, then world offset distance,
        /// then plain; X scale carries the facing sign and Y scale the orientation ratio, except in
        /// world offset mode, which uses plain scale.
        /// </summary>
        public virtual void DrawCharacter(SpriteBatch pointspritebatch, Texture2D CostumeSheet, Vector2 Offset_NoEffectOnWorldOffset
            , bool _isDrawingBaseObject = true, bool _isUsingScreenReductionMultiplier = true, bool WorldOffsetDistanceDrawXOnly = false, bool WorldOffsetDistanceDrawYOnly = true)
        {
            {
                float facingRighMultiplier = 1f;
                if (_isDrawingBaseObject)
                {
                    if (DrawRect.Width > 0)
                    {
                        if (WillWorldOffsetDraw)
                        {
                            WorldOffsetDraw(pointspritebatch, CostumeSheet, vLocation + Offset_NoEffectOnWorldOffset, new Vector2(scale * FacingRightMultiplier, scale)
                            , 0f);
                        }
                        else if (WillWorldOffsetDistanceDraw)
                        {
                            if (Orientation.IsLandscape)
                            {
                                WorldOffsetDistanceDraw(pointspritebatch, CostumeSheet, true, new Vector2(scale * FacingRightMultiplier, scale * Galvovio.ScreenRatioUpwardsMultiplier.Y), false, false, true
                            , false, 1f, 0f, 0f);
                            }
                            else
                            {
                                WorldOffsetDistanceDraw(pointspritebatch, CostumeSheet, true, new Vector2(scale * FacingRightMultiplier, scale * Galvovio.ScreenRationReductionMultiplier.Y), false, false, true
                            , false, 1f, 0f, 0f);
                            }
                        }
                        else
                        {
                            if (Orientation.IsLandscape)
                            {
                                Draw(pointspritebatch, CostumeSheet, Offset_NoEffectOnWorldOffset, new Vector2(scale * FacingRightMultiplier, scale * Galvovio.ScreenRatioUpwardsMultiplier.Y));
                            }
                            else
                            {
                                Draw(pointspritebatch, CostumeSheet, Offset_NoEffectOnWorldOffset, new Vector2(scale * FacingRightMultiplier, scale * Galvovio.ScreenRationReductionMultiplier.Y));
                            }
                        }
                    }
                }

                if (CharacterPieces != null)
                {
                    for (int i = 0; i < characterPieceCount; i++)
                    {
                        if (CharacterPieces[i].DrawRect.Width > 0)
                        {
                            // Each draw copies the character's alpha and colour onto the piece, so
                            // per-piece alpha or tint set elsewhere does not survive a draw.
                            CharacterPieces[i].fAlpha = CharacterPieces[i].fTargetAlpha = this.fAlpha;
                            CharacterPieces[i].SetAllColours(fRed, fGreen, fBlue);

                            if (WillWorldOffsetDraw)
                            {
                                CharacterPieces[i].WorldOffsetDraw(pointspritebatch, CostumeSheet, vLocation + Offset_NoEffectOnWorldOffset, new Vector2(scale * FacingRightMultiplier, scale), 0f);
                            }
                            else if (WillWorldOffsetDistanceDraw)
                            {
                                // Pieces in distance mode are placed from vLocation passed as X
                                // and Y, with the axis flags from the caller; by default only the
                                // Y axis flag is on.
                                CharacterPieces[i].WorldOffsetDistanceDraw(pointspritebatch, CostumeSheet, false,
                                    WorldOffsetDistanceDrawXOnly, WorldOffsetDistanceDrawYOnly, false,
                                     1f, vLocation.X, vLocation.Y);
                            }
                            else
                            {
                                float ratioToUse = Galvovio.ScreenRatioUpwardsMultiplier.Y;
                                if (!Orientation.IsLandscape)
                                {
                                    ratioToUse = Galvovio.ScreenRationReductionMultiplier.Y;
                                }
                                CharacterPieces[i].Draw(pointspritebatch, CostumeSheet, vLocation + Offset_NoEffectOnWorldOffset, new Vector2(scale * FacingRightMultiplier, scale * ratioToUse));
                            }
                        }
                    }
                }
            }

            if (!DoNotDrawTextBox)
            {
                if(!skipDrawPersonalTextBoxInNormalDraw)
                    DrawPersonalTextBox(pointspritebatch, Offset_NoEffectOnWorldOffset);
            }

        }

        /// <summary>
        /// Relies on textboxmanager existing whenever personalTextBox does, which SayThis ensures
        /// for boxes it creates.
        /// </summary>
        public void DrawPersonalTextBox(SpriteBatch pointspritebatch, Vector2 Offset_NoEffectOnWorldOffset)
        {
            if(personalTextBox!= null)
            {
                textboxmanager.DrawCharacter_TextBoxManager(personalTextBox, pointspritebatch, Offset_NoEffectOnWorldOffset);
            }
        }
        /// <summary>
        /// Stores the base scale and portrait flag, derives the orientation scale and pushes it to
        /// every piece, repositions the box, then recomputes the size last, because
        /// SetCharacterSize reads the new base scale and flag.
        /// </summary>
        public void SetPositionOnRotate(float BaseScale_ForCharacter, bool _ScaleUpForPortrait = true)
        {
            BaseScale_ForCharacter_Unnassigned = BaseScale_ForCharacter;
            ScaleUpForPortrait = _ScaleUpForPortrait;
            scale = GalvoVio.Rendering.OrientationMath.GetScaleToMatchRotation(BaseScale_ForCharacter, false);

            if (CharacterPieces != null)
            {
                for (int i = 0; i < characterPieceCount; i++)
                {
                    CharacterPieces[i].scale = scale;
                }
            }
            if(personalTextBox != null)
            {
                if(textboxmanager != null)
                {
                    textboxmanager.SetPositionsOnRotate(ref personalTextBox, this);
                }
            }
            SetCharacterSize();
        }

        /// <summary>
        /// Size is measured in pixels, adjusted for orientation, then multiplied by the base scale.
        /// Example in portrait without ScaleUpForPortrait: full width 20 and height 50 with base 2
        /// give (40, 100), and the nudge is (6, 8).
        /// </summary>
        public void SetCharacterSize()
        {
            NudgeFactor = new Vector2(3, 4) * BaseScale_ForCharacter_Unnassigned;
            CharacterSize.X = GetMaxWidth(true, true);
            CharacterSize.Y = GetFullHeightOfCharacter(true);
            if (Orientation.IsLandscape)
            {
                CharacterSize = CharacterSize * Galvovio.ScreenRatioUpwardsMultiplier.Y;
            }
            else if(ScaleUpForPortrait)
            {
                CharacterSize = GalvoVio.Rendering.OrientationMath.GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(CharacterSize, false, false, true);
                NudgeFactor = GalvoVio.Rendering.OrientationMath.GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(NudgeFactor, false, false, true);
            }
            // A base scale of -1 becomes 3 and stays 3 for later calls; NudgeFactor above was
            // already computed from the earlier value.
            if (BaseScale_ForCharacter_Unnassigned == -1)
            {
                BaseScale_ForCharacter_Unnassigned = 3f;
            }
            CharacterSize = CharacterSize * BaseScale_ForCharacter_Unnassigned;
        }
    }
}
