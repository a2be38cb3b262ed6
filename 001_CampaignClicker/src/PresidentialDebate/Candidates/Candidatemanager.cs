/*
 * Drives the debate stage. It owns the two candidate characters and four announcer characters, and
 * each update counts a timer down so that it alternates between showing the next scripted line in
 * a speech bubble and a one-second pause. Lines come from a CandidateSpeechManager that is created
 * once and shared through a static field. SetPositionsOnRotate lays the characters out for the
 * current orientation and must run again whenever the orientation flips. DrawCandidatemanager
 * draws the candidates, and PostDrawCandidatemanager draws only the announcers for the current
 * DebateIndex, so the caller can put other drawing between the two.
 */
using Microsoft.Xna.Framework;
using PixelCharacter;
using PixelCharacter.Speech;
using CampaignClicker.GenericUI;

namespace CampaignClicker.PresidentialDebate.Candidates
{
    class Candidatemanager
    {
        PixelCharacter.Character Announcer;
        PixelCharacter.Character AnnouncerRaddatz;
        PixelCharacter.Character AnnouncerCooper;
        PixelCharacter.Character AnnouncerWallace;

        PixelCharacter.Character Clinton;
        PixelCharacter.Character Trump;

        float Timer;
        /// <summary>
        /// Static, so the CSV scripts load only once, in the first instance.
        /// </summary>
        static CandidateSpeechManager spechmanager;

        /// <summary>
        /// True while a bubble is open; while it is, a timer expiry closes the bubble instead of
        /// starting a new line.
        /// </summary>
        bool IsSpeaking;
        /// <summary>
        /// Remembered so that StopSpeaking knows which character's bubble to close.
        /// </summary>
        Candidate personspeaking;

        /// <summary>
        /// Static and starting at 0, so a change of DebateIndex from the last value seen is caught
        /// once, even across instances.
        /// </summary>
        static int LastDebate = 0;

        public Candidatemanager()
        {
            Clinton = CandidateData.GetPixelCharacter(Candidate.Hillary_Democrat);
            Trump = CandidateData.GetPixelCharacter(Candidate.Donald_republican);
            Clinton.WillWorldOffsetDraw = true;
            Trump.WillWorldOffsetDraw = true;
            IsSpeaking = false;

            if (spechmanager == null)
            {
                spechmanager = new CandidateSpeechManager();
            }

            // Announcer is drawn only for DebateIndex 0 and AnnouncerWallace only for indices
            // above 1, so both can sit at Vector2.Zero without being drawn together.
            Announcer = new Character(new Rectangle(983, 745, 11, 15), Game1.Rnd, 3, 150, 1, false, 4, 0.08f);
            Announcer.SetTextureToUse(AssetContainer.SpriteSheet);
            Announcer.vLocation = Vector2.Zero;
            Announcer.WillWorldOffsetDistanceDraw = true;

            AnnouncerRaddatz = new Character(new Rectangle(995, 742, 14, 18), Game1.Rnd, 3, 150, 1, false, 4, 0.08f);
            AnnouncerRaddatz.SetTextureToUse(AssetContainer.SpriteSheet);
            // Raddatz and Cooper are drawn together for DebateIndex 1, so they sit at X -100 and
            // 100. TargetLocation is copied from vLocation, as SetPositionsOnRotate does for the
            // other characters.
            AnnouncerRaddatz.vLocation = new Vector2(-100, 0);
            AnnouncerRaddatz.TargetLocation = AnnouncerRaddatz.vLocation;
            AnnouncerRaddatz.WillWorldOffsetDistanceDraw = true;
            AnnouncerRaddatz.SetZDepth(0);

            AnnouncerCooper = new Character(new Rectangle(1010, 733, 14, 18), Game1.Rnd, 3, 150, 1, false, 4, 0.08f);
            AnnouncerCooper.SetTextureToUse(AssetContainer.SpriteSheet);
            AnnouncerCooper.vLocation = new Vector2(100, 0);
            AnnouncerCooper.TargetLocation = AnnouncerCooper.vLocation;
            AnnouncerCooper.WillWorldOffsetDistanceDraw = true;
            AnnouncerCooper.SetZDepth(0);

            AnnouncerWallace = new Character(new Rectangle(1010, 752, 14, 18), Game1.Rnd, 3, 150, 1, false, 4, 0.08f);
            AnnouncerWallace.SetTextureToUse(AssetContainer.SpriteSheet);
            AnnouncerWallace.vLocation = Vector2.Zero;
            AnnouncerWallace.WillWorldOffsetDistanceDraw = true;

        }

        public void UpdateCandidatemanager(float DeltaTime)
        {
            if (Gameflags.ShowingDebate)
            {

                #region Reset debate speeches on new debate
                // A new debate closes whatever bubble is open. StopSpeaking also sets Timer to 1,
                // so the first line of the new debate comes one second later. The debate's read
                // position is not reset here.
                if (LastDebate != Gameflags.DebateIndex)
                {
                    LastDebate = Gameflags.DebateIndex;

                    StopSpeaking();
                    IsSpeaking = false;
                }
                #endregion

                // Timer counts down, and the speak-or-stop branch below runs once it drops under
                // 0.
                Timer -= DeltaTime;

                #region update speech sprites

                Trump.UpdateCharacter(DeltaTime);
                Clinton.UpdateCharacter(DeltaTime);

                Announcer.UpdateCharacter(DeltaTime);
                AnnouncerCooper.UpdateCharacter(DeltaTime);
                AnnouncerRaddatz.UpdateCharacter(DeltaTime);
                AnnouncerWallace.UpdateCharacter(DeltaTime);

                #endregion

                // Skipping closes the open bubble and forces Timer negative. In this same update
                // the branch below then finds IsSpeaking false and starts the next line at once.
                // The flag is cleared only after that line has started.
                if (Gameflags.SkipDebateText)
                {
                    if (IsSpeaking)
                    {
                        StopSpeaking();
                    }
                    Timer = -0.2f;
                }

                if (Timer < 0)
                {
                    // Each expiry alternates between two actions: an open bubble is closed,
                    // followed by the one-second gap that StopSpeaking sets, or else the next line
                    // is fetched.
                    if (IsSpeaking)
                    {
                        StopSpeaking();
                    }
                    else
                    {
                        // A longer X string is used in landscape, and shorter ones are used for
                        // Candidate.Holt. The string is passed to SayThis along with the text.
                        string XString = "XXXXXXXXXXXXXXXXXXXXX";
                        if (GalvoVio.Orientation.IsLandscape)
                        {
                            XString = "XXXXXXXXXXXXXXXXXXXXXXXXXXXXX";
                        }


                        SpeechEntry speech = spechmanager.GetNext();
                        personspeaking = speech.speaker;

                        if (speech.speaker == Candidate.Holt)
                        {
                            XString = "XXXXXXXXXXXXXXX";
                            if (GalvoVio.Orientation.IsLandscape)
                            {
                                XString = "XXXXXXXXXXXXXXXXXXXXXXX";

                            }
                        }

                        // Bubble size is 3 × SayThisMultiplierForSteam × this value. On the Steam
                        // version it stays 1; otherwise it is the portrait reduction multiplier.
                        float ExtraMakeSpeechLarge = 1;

                        if (!FlagSettings.IsSteamVersion)
                        {
                            ExtraMakeSpeechLarge = GalvoVio.Galvovio.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;
                        }
                        
                        // There is no default case; DoLoad stores only these six speakers.
                        switch (speech.speaker)
                        {
                            case Candidate.Holt:
                                {
                                    SpeechDirection Dir = SpeechDirection.up;
                                    // Holt's bubble goes down on a 50% random roll, and always
                                    // goes down for text longer than 50 characters.
                                    if ((Game1.Rnd.Next(0, 2) == 0) || (speech.TextToSay.Length > 50))
                                    {
                                        Dir = SpeechDirection.down;
                                    }

                                    Announcer.SayThis(AssetContainer.MainFont, Dir, 3 * Gameflags.SayThisMultiplierForSteam * ExtraMakeSpeechLarge, speech.TextToSay, XString, Utils.LineHeightMod.GetLineHeightModifier());
                                    break;
                                }
                            case Candidate.Raddatz:
                                {
                                    AnnouncerRaddatz.SayThis(AssetContainer.MainFont, SpeechDirection.down, 3 * Gameflags.SayThisMultiplierForSteam * ExtraMakeSpeechLarge, speech.TextToSay, XString, Utils.LineHeightMod.GetLineHeightModifier());
                                    break;
                                }
                            case Candidate.Cooper:
                                {
                                    AnnouncerCooper.SayThis(AssetContainer.MainFont, SpeechDirection.up, 3 * Gameflags.SayThisMultiplierForSteam * ExtraMakeSpeechLarge, speech.TextToSay, XString, Utils.LineHeightMod.GetLineHeightModifier());
                                    break;
                                }
                            case Candidate.Wallace:
                                {
                                    AnnouncerWallace.SayThis(AssetContainer.MainFont, SpeechDirection.down, 3 * Gameflags.SayThisMultiplierForSteam * ExtraMakeSpeechLarge, speech.TextToSay, XString, Utils.LineHeightMod.GetLineHeightModifier());
                                    break;
                                }
                            case Candidate.Hillary_Democrat:
                                {
                                    // Any bubble still open on Clinton is closed before the new
                                    // SayThis. The announcers' FacingRightMultiplier is set to 1
                                    // and Clinton's to -1, and a Trump line sets the reverse.
                                    // SetPositionsOnRotate places Clinton at X 256 and Trump at X
                                    // -256.
                                    Clinton.StopTalkingAndCloseTextBox(true);

                                    Announcer.FacingRightMultiplier = 1;
                                    AnnouncerCooper.FacingRightMultiplier = 1;
                                    AnnouncerRaddatz.FacingRightMultiplier = 1;
                                    AnnouncerWallace.FacingRightMultiplier = 1;


                                    Clinton.SayThis(AssetContainer.MainFont, SpeechDirection.up, 3 * Gameflags.SayThisMultiplierForSteam * ExtraMakeSpeechLarge, speech.TextToSay, XString, Utils.LineHeightMod.GetLineHeightModifier());
                                    Clinton.FacingRightMultiplier = -1;
                                    break;
                                }
                            case Candidate.Donald_republican:
                                {
                                    Trump.StopTalkingAndCloseTextBox(true);
                                    Trump.FacingRightMultiplier = 1;

                                    Announcer.FacingRightMultiplier = -1;
                                    AnnouncerWallace.FacingRightMultiplier = -1;
                                    AnnouncerCooper.FacingRightMultiplier = -1;
                                    AnnouncerRaddatz.FacingRightMultiplier = -1;

                                    Trump.SayThis(AssetContainer.MainFont, SpeechDirection.down, 3 * Gameflags.SayThisMultiplierForSteam * ExtraMakeSpeechLarge, speech.TextToSay, XString, Utils.LineHeightMod.GetLineHeightModifier());
                                    break;
                                }
                        }

                        IsSpeaking = true;
                        // Display time grows with text length in steps: 3 s up to 30 characters,
                        // then 8, 13, 18 and 25 s past 30, 75, 120 and 180. A 100-character line
                        // passes the 30 and 75 checks but not 120, so it stays up for 13 s.
                        Timer = 3;
                        if (speech.TextToSay.Length > 30)
                        {
                            Timer = 8;
                        }
                        if (speech.TextToSay.Length > 75)
                        {
                            Timer = 13;
                        }
                        if (speech.TextToSay.Length > 120)
                        {
                            Timer = 18;
                        }
                        if (speech.TextToSay.Length > 180)
                        {
                            Timer = 25;
                        }

                        Gameflags.SkipDebateText = false;
                    }
                }
            }
        }

        /// <summary>
        /// Closes the bubble of the character recorded in personspeaking, then sets a one-second
        /// gap and marks that nobody is speaking.
        /// </summary>
        void StopSpeaking()
        {
            switch (personspeaking)
            {
                case Candidate.Holt:
                    {
                        Announcer.StopTalkingAndCloseTextBox(true);
                        break;
                    }
                case Candidate.Hillary_Democrat:
                    {
                        Clinton.StopTalkingAndCloseTextBox(true);
                        break;
                    }
                case Candidate.Donald_republican:
                    {
                        Trump.StopTalkingAndCloseTextBox(true);
                        break;
                    }
                case Candidate.Cooper:
                    {
                        AnnouncerCooper.StopTalkingAndCloseTextBox(true);
                        break;
                    }
                case Candidate.Raddatz:
                    {
                        AnnouncerRaddatz.StopTalkingAndCloseTextBox(true);
                        break;
                    }
                case Candidate.Wallace:
                    {
                        AnnouncerWallace.StopTalkingAndCloseTextBox(true);
                        break;
                    }
            }

            Timer = 1;
            IsSpeaking = false;
        }

        /// <summary>
        /// Only the two candidates are drawn here. Announcers are drawn in
        /// PostDrawCandidatemanager, which DebateWorldManager calls after the debate environment.
        /// </summary>
        public void DrawCandidatemanager()
        {

            Clinton.DrawCharacterWithInternalTexturePointer(AssetContainer.pointspritebatch, AssetContainer.MainFont, Vector2.Zero, true, true);
            Trump.DrawCharacterWithInternalTexturePointer(AssetContainer.pointspritebatch, AssetContainer.MainFont, Vector2.Zero, true, true);
        }

        public void PostDrawCandidatemanager()
        {
            // The announcer set matches the script GetNext chooses: index 0 draws Announcer, 1
            // draws Raddatz and Cooper, and any other value draws Wallace.
            if (Gameflags.DebateIndex == 0)
            {
                Announcer.DrawCharacterWithInternalTexturePointer(AssetContainer.pointspritebatch, AssetContainer.MainFont, Vector2.Zero, true, true);
            }
            else if (Gameflags.DebateIndex == 1)
            {
                AnnouncerRaddatz.DrawCharacterWithInternalTexturePointer(AssetContainer.pointspritebatch, AssetContainer.MainFont, new Vector2(0, 0), true, true);
                AnnouncerCooper.DrawCharacterWithInternalTexturePointer(AssetContainer.pointspritebatch, AssetContainer.MainFont, Vector2.Zero, true, true);
            }
            else
            {
                AnnouncerWallace.DrawCharacterWithInternalTexturePointer(AssetContainer.pointspritebatch, AssetContainer.MainFont, Vector2.Zero, true, true);
            }
        }

        public void SetPositionsOnRotate()
        {
            // The character scale and a separate Y scale both come from GetScaleToMatchRotation,
            // with 3 and 1 as inputs.
            float scaletomatch = GalvoVio.Rendering.OrientationMath.GetScaleToMatchRotation(3.0f, false);
            float YScaleToMatchHeight = GalvoVio.Rendering.OrientationMath.GetScaleToMatchRotation(1, false);

            Clinton.vLocation.X = 256;
            Trump.vLocation.X = -256;

            Trump.scale = scaletomatch;
            Clinton.scale = scaletomatch;

            float ExtraOffset = 41;

            // Portrait scales the vertical offset by the portrait reduction multiplier and uses an
            // extra offset of 41. Landscape uses 92 times ScreenRatioUpwardsMultiplier.Y.
            if (!GalvoVio.Orientation.IsLandscape)
            {
                YScaleToMatchHeight = YScaleToMatchHeight * GalvoVio.Galvovio.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;
            }
            else
            {
                ExtraOffset = 92;
                ExtraOffset *= GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier.Y;
            }


            Clinton.DrawOrigin.Y = Clinton.DrawRect.Height;
            Trump.DrawOrigin.Y = Clinton.DrawRect.Height;

            // Both candidates share Y = -(19 + ExtraOffset) × YScaleToMatchHeight. With both
            // multipliers at 1, portrait gives -60 and landscape gives -111.
            Clinton.vLocation.Y = (19 + ExtraOffset) * -YScaleToMatchHeight;
            Trump.vLocation.Y = (19 + ExtraOffset) * -YScaleToMatchHeight;
            
            // TargetLocation is copied after vLocation is set, so each candidate's target matches
            // its new place.
            Trump.TargetLocation = Trump.vLocation;
            Clinton.TargetLocation = Clinton.vLocation;

            // Announcers copy Trump's scale, so they must be set after Trump. Only Announcer and
            // AnnouncerWallace get their TargetLocation refreshed, and both take it from
            // Announcer's vLocation.
            Announcer.scale = Trump.scale;
            Announcer.TargetLocation = Announcer.vLocation;

            AnnouncerCooper.scale = Trump.scale;
            AnnouncerRaddatz.scale = Trump.scale;

            AnnouncerWallace.scale = Trump.scale;
            AnnouncerWallace.TargetLocation = Announcer.vLocation;

        }
    }
}
