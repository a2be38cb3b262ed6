/*
 * Keeps, for each of the two factions, the decorative pieces that surround the current candidate.
 * The pieces are sorted into layers running from far behind the candidate to far in front of the
 * stage, and there is also a list of animated pieces in front of the stage. SetUp loads the
 * on-screen faction's pieces once. After that, UpdateCandidatePiecesManager runs every frame: it
 * repositions pieces after an orientation flip, reloads pieces on a faction switch or a forced
 * reset, and updates only the on-screen faction. The world renderer calls the four Draw methods at
 * separate points in its back-to-front pass, so the candidate layers interleave with stage
 * geometry. Both factions' lists persist, so switching back to a faction whose candidate has not
 * changed reuses its pieces.
 */
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;

using GalvoVio;
using SpringFramework;
using CampaignClicker.MainCandidateSelect;

namespace CampaignClicker.GameWindow.World.CandidatePieces
{
    /// <summary>
    /// Every method picks the Democrat or the Republican lists by comparing the on-screen faction
    /// with Faction.Democrat_Clinton_Left, so any other faction value is handled as Republican.
    /// </summary>
    class CandidatePiecesManager
    {
        /// <summary>
        /// Static pieces for each Democrat layer. SetUpNewCandidate replaces these list objects
        /// whenever a new Democrat candidate is loaded, so a reference to an old list taken outside
        /// this class would go stale.
        /// </summary>
        List<SimplifiedWorldPiece> DemocratPiecesToGoFarBehindCandidate;
        List<SimplifiedWorldPiece> DemocratPiecesToGoBehindCandidate;
        List<SimplifiedWorldPiece> DemocratPiecesToGoInfrontOfStage;
        List<SimplifiedWorldPiece> DemocratPiecesFarInfront;
        
        /// <summary>
        /// Republican counterparts of the four Democrat lists, replaced in the same way.
        /// </summary>
        List<SimplifiedWorldPiece> RepublicanPiecesToGoFarBehindCandidate;
        List<SimplifiedWorldPiece> RepublicanPiecesToGoBehindCandidate;
        List<SimplifiedWorldPiece> RepublicanPiecesToGoInfrontOfStage;
        List<SimplifiedWorldPiece> RepublicanPiecesFarInfront;

        /// <summary>
        /// Animated front-of-stage pieces. They are created once in the constructor and, unlike the
        /// static lists, are not recreated in SetUpNewCandidate, which hands the existing list to
        /// the loader by ref.
        /// </summary>
        List<AnimatedCandidatePiece> DemocratAnimatedPiecesInFrontOfStage;
        List<AnimatedCandidatePiece> RepublicanAnimatedPiecesInFrontOfStage;
        /// <summary>
        /// The candidate whose pieces are currently loaded for each faction; SetUpNewCandidate
        /// compares the incoming candidate with these using != to decide whether to reload.
        /// </summary>
        Candidate CurrentDemocrat;
        Candidate CurrentRepublican;

        /// <summary>
        /// Creates every list empty, so the update, draw and rotate loops can run over both
        /// factions before any candidate is loaded, including the faction not yet shown.
        /// </summary>
        public CandidatePiecesManager()
        {
            DemocratPiecesToGoFarBehindCandidate = new List<SimplifiedWorldPiece>();
            RepublicanPiecesToGoFarBehindCandidate = new List<SimplifiedWorldPiece>();
            DemocratPiecesToGoBehindCandidate = new List<SimplifiedWorldPiece>();
            RepublicanPiecesToGoBehindCandidate = new List<SimplifiedWorldPiece>();
            DemocratPiecesToGoInfrontOfStage = new List<SimplifiedWorldPiece>();
            RepublicanPiecesToGoInfrontOfStage = new List<SimplifiedWorldPiece>();
            DemocratAnimatedPiecesInFrontOfStage = new List<AnimatedCandidatePiece>();
            RepublicanAnimatedPiecesInFrontOfStage = new List<AnimatedCandidatePiece>();
            DemocratPiecesFarInfront = new List<SimplifiedWorldPiece>();
            RepublicanPiecesFarInfront = new List<SimplifiedWorldPiece>();
        }

        //is just the first one setting up
        public void SetUp(Player player)
        {
            // Loads pieces only for the faction on screen now; the other faction's lists stay
            // empty until a switch shows it.
            Candidate toset = player.candidateinfo.getCandidate(Gameflags.GetCurrentlyOnScreenFaction());
            SetUpNewCandidate(Gameflags.GetCurrentlyOnScreenFaction(), toset);
        }

        public void UpdateCandidatePiecesManager(Player player, float DeltaTime)
        {
            // A flipped orientation needs new scales for both factions' pieces, not just the
            // visible ones.
            if (Orientation.RotationFlippedThisFrame)
            {
                SetPositionsOnRotate();
            }

            // A faction switch and a forced reset take the same path. Because SetUpNewCandidate
            // skips a candidate equal to the stored one, a forced reset only reloads when
            // getCandidate now returns a different candidate for the on-screen faction.
            if(Gameflags.SwitchWorldFactionNow)
            {
                Candidate toset = player.candidateinfo.getCandidate(Gameflags.GetCurrentlyOnScreenFaction());
                SetUpNewCandidate(Gameflags.GetCurrentlyOnScreenFaction(), toset);
            }
            else if (Gameflags.ForceResetOnSCreenCandidateNow)
            {
                Candidate toset = player.candidateinfo.getCandidate(Gameflags.GetCurrentlyOnScreenFaction());
                SetUpNewCandidate(Gameflags.GetCurrentlyOnScreenFaction(), toset);
            }

            // Only the visible faction's pieces advance their colour state; the hidden faction's
            // pieces are not updated until they are shown again.
            if (Gameflags.GetCurrentlyOnScreenFaction() == Faction.Democrat_Clinton_Left)
            {
                for (int c = 0; c < DemocratPiecesToGoFarBehindCandidate.Count; c++)
                {
                    DemocratPiecesToGoFarBehindCandidate[c].UpdateDrawSimplifiedWorldPiece(DeltaTime);
                }

                for (int c = 0; c < DemocratPiecesToGoInfrontOfStage.Count; c++)
                {
                    DemocratPiecesToGoInfrontOfStage[c].UpdateDrawSimplifiedWorldPiece(DeltaTime);
                }

                for (int c = 0; c < DemocratPiecesToGoBehindCandidate.Count; c++)
                {
                    DemocratPiecesToGoBehindCandidate[c].UpdateDrawSimplifiedWorldPiece(DeltaTime);
                }

                for (int c = 0; c < DemocratAnimatedPiecesInFrontOfStage.Count; c++)
                {
                    // Animated pieces use their own update call instead of
                    // UpdateDrawSimplifiedWorldPiece.
                    DemocratAnimatedPiecesInFrontOfStage[c].UpdadeAnimatedCandidatePiece(DeltaTime);
                }

                for (int c = 0; c < DemocratPiecesFarInfront.Count; c++)
                {
                    DemocratPiecesFarInfront[c].UpdateDrawSimplifiedWorldPiece(DeltaTime);
                }
            }
            else
            {
                for (int c = 0; c < RepublicanPiecesToGoFarBehindCandidate.Count; c++)
                {
                    RepublicanPiecesToGoFarBehindCandidate[c].UpdateDrawSimplifiedWorldPiece(DeltaTime);
                }

                for (int c = 0; c < RepublicanPiecesToGoBehindCandidate.Count; c++)
                {
                    RepublicanPiecesToGoBehindCandidate[c].UpdateDrawSimplifiedWorldPiece(DeltaTime);
                }

                for (int c = 0; c < RepublicanPiecesToGoInfrontOfStage.Count; c++)
                {
                    RepublicanPiecesToGoInfrontOfStage[c].UpdateDrawSimplifiedWorldPiece(DeltaTime);
                }

                for (int c = 0; c < RepublicanAnimatedPiecesInFrontOfStage.Count; c++)
                {
                    RepublicanAnimatedPiecesInFrontOfStage[c].UpdadeAnimatedCandidatePiece(DeltaTime);
                }

                for (int c = 0; c < RepublicanPiecesFarInfront.Count; c++)
                {
                    RepublicanPiecesFarInfront[c].UpdateDrawSimplifiedWorldPiece(DeltaTime);
                }
            }
        }

        /// <summary>
        /// Replaces the four static lists of the given faction with empty ones and lets
        /// CadidatePieceData fill them for the new candidate. If the candidate equals the stored
        /// one, nothing happens, so a repeated call with the same candidate costs only a
        /// comparison. Example: with Democrat on screen and candidate A loaded, switching to
        /// Republican and back while getCandidate still returns A reuses the earlier Democrat
        /// pieces without reloading.
        /// </summary>
        void SetUpNewCandidate(Faction faction, Candidate nextcandidate)
        {
            if (faction == Faction.Democrat_Clinton_Left)
            {
                if (nextcandidate != CurrentDemocrat)
                {
                    CurrentDemocrat = nextcandidate;
                    DemocratPiecesToGoBehindCandidate = new List<SimplifiedWorldPiece>();
                    DemocratPiecesToGoInfrontOfStage = new List<SimplifiedWorldPiece>();
                    DemocratPiecesFarInfront = new List<SimplifiedWorldPiece>();

                    DemocratPiecesToGoFarBehindCandidate = new List<SimplifiedWorldPiece>();

                    // The loader's arguments run behind, in front of stage, animated, far behind,
                    // far in front, which differs from the field order here. Keep that order when
                    // editing either side, because every list is passed by ref and may be filled
                    // or replaced by the loader.
                    CadidatePieceData.GetPiecesForThisGuy(CurrentDemocrat, ref DemocratPiecesToGoBehindCandidate, ref DemocratPiecesToGoInfrontOfStage, ref DemocratAnimatedPiecesInFrontOfStage, ref DemocratPiecesToGoFarBehindCandidate, ref DemocratPiecesFarInfront);
                }
            }
            else
            {
                if (nextcandidate != CurrentRepublican)
                {
                    CurrentRepublican = nextcandidate;
                    RepublicanPiecesToGoBehindCandidate = new List<SimplifiedWorldPiece>();
                    RepublicanPiecesToGoInfrontOfStage = new List<SimplifiedWorldPiece>();
                    RepublicanPiecesToGoFarBehindCandidate = new List<SimplifiedWorldPiece>();
                    RepublicanPiecesFarInfront = new List<SimplifiedWorldPiece>();

                    // Same argument order as the Democrat call.
                    CadidatePieceData.GetPiecesForThisGuy(CurrentRepublican, ref RepublicanPiecesToGoBehindCandidate, ref RepublicanPiecesToGoInfrontOfStage, ref RepublicanAnimatedPiecesInFrontOfStage, ref RepublicanPiecesToGoFarBehindCandidate, ref RepublicanPiecesFarInfront);
                }
            }
        }

        /// <summary>
        /// Draws the on-screen faction's far-behind layer, then rescales every piece of both
        /// factions.
        /// </summary>
        public void DrawFarBehindCandidate()
        {
            if (Gameflags.GetCurrentlyOnScreenFaction() == Faction.Democrat_Clinton_Left)
            {
                for (int c = 0; c < DemocratPiecesToGoFarBehindCandidate.Count; c++)
                {
                    DemocratPiecesToGoFarBehindCandidate[c].DrawSimplifiedWorldPiece();
                }
            }
            else
            {
                for (int c = 0; c < RepublicanPiecesToGoFarBehindCandidate.Count; c++)
                {
                    RepublicanPiecesToGoFarBehindCandidate[c].DrawSimplifiedWorldPiece();
                }
            }

            // Runs the full reposition on every call, so scales follow SceneData.PixelScale and
            // the orientation each frame even without a flip.
            SetPositionsOnRotate();
        }

        public void DrawBehindCandidate()
        {
            if (Gameflags.GetCurrentlyOnScreenFaction() == Faction.Democrat_Clinton_Left)
            {
                for (int c = 0; c < DemocratPiecesToGoBehindCandidate.Count; c++)
                {
                    DemocratPiecesToGoBehindCandidate[c].DrawSimplifiedWorldPiece();
                }
            }
            else
            {
                for (int c = 0; c < RepublicanPiecesToGoBehindCandidate.Count; c++)
                {
                    RepublicanPiecesToGoBehindCandidate[c].DrawSimplifiedWorldPiece();
                }
            }

            // Repeats the same full reposition a second time within the frame's draw pass.
            SetPositionsOnRotate();
        }

        /// <summary>
        /// Within this layer, static pieces are drawn first and the animated pieces after them.
        /// </summary>
        public void DrawInfrontOfStage()
        {
            if (Gameflags.GetCurrentlyOnScreenFaction() == Faction.Democrat_Clinton_Left)
            {
                for (int c = 0; c < DemocratPiecesToGoInfrontOfStage.Count; c++)
                {
                    DemocratPiecesToGoInfrontOfStage[c].DrawSimplifiedWorldPiece();
                }

                for (int c = 0; c < DemocratAnimatedPiecesInFrontOfStage.Count; c++)
                {
                    DemocratAnimatedPiecesInFrontOfStage[c].DrawBernieBird();
                }
            }
            else
            {
                for (int c = 0; c < RepublicanPiecesToGoInfrontOfStage.Count; c++)
                {
                    RepublicanPiecesToGoInfrontOfStage[c].DrawSimplifiedWorldPiece();
                }

                for (int c = 0; c < RepublicanAnimatedPiecesInFrontOfStage.Count; c++)
                {
                    RepublicanAnimatedPiecesInFrontOfStage[c].DrawBernieBird();
                }
            }
        }

        /// <summary>
        /// The last candidate layer, drawn after the front step; unlike the two behind layers, it
        /// does not reposition pieces afterwards.
        /// </summary>
        public void DrawFarInfront()
        {
            if (Gameflags.GetCurrentlyOnScreenFaction() == Faction.Democrat_Clinton_Left)
            {
                for (int c = 0; c < DemocratPiecesFarInfront.Count; c++)
                {
                    DemocratPiecesFarInfront[c].DrawSimplifiedWorldPiece();
                }
            }
            else
            {
                for (int c = 0; c < RepublicanPiecesFarInfront.Count; c++)
                {
                    RepublicanPiecesFarInfront[c].DrawSimplifiedWorldPiece();
                }
            }
        }

        /// <summary>
        /// Covers both factions whichever is on screen, so the hidden faction is already scaled
        /// correctly when a switch shows it. Animated pieces go through their own
        /// SetPositionOnRotate.
        /// </summary>
        public void SetPositionsOnRotate()
        {
            for (int c = 0; c < DemocratPiecesToGoFarBehindCandidate.Count; c++)
            {
                DemocratPiecesToGoFarBehindCandidate[c].SetPositionsOnRotate();
            }
            for (int c = 0; c < RepublicanPiecesToGoFarBehindCandidate.Count; c++)
            {
                RepublicanPiecesToGoFarBehindCandidate[c].SetPositionsOnRotate();
            }

            for (int c = 0; c < DemocratPiecesToGoBehindCandidate.Count; c++)
            {
                DemocratPiecesToGoBehindCandidate[c].SetPositionsOnRotate();
            }
            for (int c = 0; c < DemocratPiecesToGoInfrontOfStage.Count; c++)
            {
                DemocratPiecesToGoInfrontOfStage[c].SetPositionsOnRotate();
            }

            for (int c = 0; c < RepublicanPiecesToGoBehindCandidate.Count; c++)
            {
                RepublicanPiecesToGoBehindCandidate[c].SetPositionsOnRotate();
            }
            for (int c = 0; c < RepublicanPiecesToGoInfrontOfStage.Count; c++)
            {
                RepublicanPiecesToGoInfrontOfStage[c].SetPositionsOnRotate();
            }

            for (int c = 0; c < RepublicanAnimatedPiecesInFrontOfStage.Count; c++)
            {
                RepublicanAnimatedPiecesInFrontOfStage[c].SetPositionOnRotate();
            }

            for (int c = 0; c < DemocratAnimatedPiecesInFrontOfStage.Count; c++)
            {
                DemocratAnimatedPiecesInFrontOfStage[c].SetPositionOnRotate();
            }

            for (int c = 0; c < DemocratPiecesFarInfront.Count; c++)
            {
                DemocratPiecesFarInfront[c].SetPositionsOnRotate();
            }

            for (int c = 0; c < RepublicanPiecesFarInfront.Count; c++)
            {
                RepublicanPiecesFarInfront[c].SetPositionsOnRotate();
            }
        }
    }
}
