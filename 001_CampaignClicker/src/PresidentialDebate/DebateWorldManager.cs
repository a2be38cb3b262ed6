/*
 * Owns the debate scene: a Candidatemanager for the speaking characters and a DebateEnvironment.
 * The two are updated together and laid out again whenever the orientation flips. Drawing
 * interleaves them with the caller's blackout, advert and world UI objects in a fixed order, with
 * candidates drawn before the environment and announcers after it.
 */
using Microsoft.Xna.Framework;
using CampaignClicker.GameWindow.World;
using CampaignClicker.AdvertGames;
using CampaignClicker.PresidentialDebate.Candidates;
using CampaignClicker.GameWindow.UI;

namespace CampaignClicker.PresidentialDebate
{
    class DebateWorldManager : GalvoVio.GameObject
    {
        Candidatemanager candidatemanager;
        DebateEnvironment debateworld;

        public DebateWorldManager()
        {
            candidatemanager = new Candidatemanager();
            debateworld = new DebateEnvironment();

            // Lays out both parts once at construction; after that only an orientation flip
            // triggers a new layout.
            SetPositionsOnRotate();
        }

        public void UpdateDebateWorldManager(float DeltaTime)
        {
            candidatemanager.UpdateCandidatemanager(DeltaTime);
            debateworld.UpdateDebateEnvironment();

            if (GalvoVio.Orientation.RotationFlippedThisFrame)
            {
                SetPositionsOnRotate();
            }
        }

        public void DrawDebateWorldManager(WOrldPiceBlackOutBG blackoutforworld, AdvertGameManager advertgame, GameWorldUIManager worldUIManager)
        {
            // Call order: blackout, environment pre-draw, advert wall, candidates, environment,
            // announcers, world UI pre-draw, advert game.
            blackoutforworld.Drawblackoutforworld();

            debateworld.PreDrawDebateEnvironment();

            advertgame.DrawInvironmentWall();

            candidatemanager.DrawCandidatemanager();
            debateworld.DrawDebateEnvironment();
            candidatemanager.PostDrawCandidatemanager();

            worldUIManager.PreDrawGameWorldUIManager();
            advertgame.DrawAdvertGameManager();
        }

        public void PostDrawDebateWorldManager()
        { 
        }

        public void SetPositionsOnRotate()
        {   
            candidatemanager.SetPositionsOnRotate();
            debateworld.SetPositionsOnRotate();
        }
    }
}
