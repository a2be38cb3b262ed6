/*
 * Owns every depth layer of the stage, from the sky to the camera area, together with the
 * candidate piece manager, and drives them as one. SetNew builds them all fresh, and
 * InitializeWorld sets each one up and records its Z depth in WorldDepthData. The update method
 * advances the layers back to front. The draw method renders them, slotting gold piles,
 * characters, adverts, the opponent text and the candidate layers between specific layers. Other
 * code requests the ascension animation or a rebuild through two static flags, which the update
 * consumes and clears.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;

using GalvoVio;
using SpringFramework;
using CampaignClicker.GameWindow.World.WorldData;

namespace CampaignClicker.GameWindow.World.WorldRenderer
{
    //in charge of holding/rendering etc all parts of the world. also knows if stuff is builty etc
    class WorldPieceHolder
    {
        /// <summary>
        /// Each layer is a WorldPieceCollection built in SetNew and given its DepthSet in
        /// InitializeWorld.
        /// </summary>
        WorldPieceCollection Sky;
        WorldPieceCollection OutsdieWorld;

        WorldPieceCollection BackWall;
        WorldPieceCollection PillarDepth;
        WorldPieceCollection JustBehindThrone;
        WorldPieceCollection Throne;
        WorldPieceCollection Podium;
        WorldPieceCollection Step3;
        WorldPieceCollection Step2;
        WorldPieceCollection FrontStep;
        WorldPieceCollection MainWalkingArea;

        WorldPieceCollection FrontAreaForCamerasAndStuff;

        WorldPieceCollection DuplicateStuffForEnemy;

        /// <summary>
        /// Set from outside; UpdateWorldPieceHolder clears each one on the next update after acting
        /// on it.
        /// </summary>
        internal static bool StartAscendAnimation;
        internal static bool StartNewGameFromAscend;

        /// <summary>
        /// Recreated by SetNew, so a rebuild discards the old instance.
        /// </summary>
        public WOrldPiceBlackOutBG blackoutforworld;
        /// <summary>
        /// Created only in the constructor, so it survives rebuilds after ascension.
        /// </summary>
        ViewingOpponentText viewingoponenttext;

        /// <summary>
        /// Also recreated by SetNew, so a rebuild loads candidate pieces from scratch.
        /// </summary>
        GameWindow.World.CandidatePieces.CandidatePiecesManager candidatepeiecemanager;

        public WorldPieceHolder(Player player)
        {
            // Builds the world as if loading a saved game: not from ascension, and from load.
            SetNew(player, false, true);
                

            viewingoponenttext = new ViewingOpponentText();
        }

        /// <summary>
        /// Replaces every collection and the candidate manager before calling InitializeWorld,
        /// which calls SetUp on them and so needs them assigned.
        /// </summary>
        void SetNew(Player player, bool IsFromAscend = false, bool IsFromLoad = false)
        {
            blackoutforworld = new WOrldPiceBlackOutBG();

            Sky = new WorldPieceCollection();
            OutsdieWorld = new WorldPieceCollection();

            BackWall = new WorldPieceCollection();
            PillarDepth = new WorldPieceCollection();
            JustBehindThrone = new WorldPieceCollection();
            Throne = new WorldPieceCollection();
            Podium = new WorldPieceCollection();
            Step3 = new WorldPieceCollection();
            Step2 = new WorldPieceCollection();
            FrontStep = new WorldPieceCollection();
            MainWalkingArea = new WorldPieceCollection();

            FrontAreaForCamerasAndStuff = new WorldPieceCollection();

            candidatepeiecemanager = new GameWindow.World.CandidatePieces.CandidatePiecesManager();

            InitializeWorld(player, IsFromAscend, IsFromLoad);



            DuplicateStuffForEnemy = new WorldPieceCollection();
        }

        /// <summary>
        /// Sets up the candidate pieces first, then each layer back to front. Each SetDepth call
        /// reads ZDepthOfSet right after that layer's SetUp, so the two lines of each pair must
        /// stay in that order.
        /// </summary>
        public void InitializeWorld(Player player, bool IsFromAscend, bool IsFromLoad)
        {
            candidatepeiecemanager.SetUp(player);

            Sky.SetUp(player, WorldData.DepthSet.Sky, IsFromAscend, IsFromLoad);
            WorldDepthData.SetDepth(DepthSet.Sky, Sky.ZDepthOfSet);

            OutsdieWorld.SetUp(player, WorldData.DepthSet.OutsdieWorld, IsFromAscend, IsFromLoad);
            WorldDepthData.SetDepth(DepthSet.OutsdieWorld, OutsdieWorld.ZDepthOfSet);

            BackWall.SetUp(player, WorldData.DepthSet.BackWall, IsFromAscend, IsFromLoad);
            WorldDepthData.SetDepth(DepthSet.BackWall, BackWall.ZDepthOfSet);

            PillarDepth.SetUp(player, WorldData.DepthSet.PillarDepth, IsFromAscend, IsFromLoad);
            WorldDepthData.SetDepth(DepthSet.PillarDepth, PillarDepth.ZDepthOfSet);

            JustBehindThrone.SetUp(player, WorldData.DepthSet.JustBehindThrone, IsFromAscend, IsFromLoad);
            WorldDepthData.SetDepth(DepthSet.JustBehindThrone, JustBehindThrone.ZDepthOfSet);

            Throne.SetUp(player, WorldData.DepthSet.Throne, IsFromAscend, IsFromLoad);
            // Throne alone also gets an opponent podium, added from a fixed sheet rectangle after
            // its SetUp.
            Throne.AddOpponentPodium(new Rectangle(352, 70, 21, 22));
            WorldDepthData.SetDepth(DepthSet.Throne, Throne.ZDepthOfSet);

            Podium.SetUp(player, WorldData.DepthSet.Podium, IsFromAscend, IsFromLoad);
            WorldDepthData.SetDepth(DepthSet.Podium, Podium.ZDepthOfSet);

            Step3.SetUp(player, WorldData.DepthSet.Step3, IsFromAscend, IsFromLoad);
            WorldDepthData.SetDepth(DepthSet.Step3, Step3.ZDepthOfSet);

            Step2.SetUp(player, WorldData.DepthSet.Step2, IsFromAscend, IsFromLoad);
            WorldDepthData.SetDepth(DepthSet.Step2, Step2.ZDepthOfSet);

            FrontStep.SetUp(player, WorldData.DepthSet.FrontStep, IsFromAscend, IsFromLoad);
            WorldDepthData.SetDepth(DepthSet.FrontStep, FrontStep.ZDepthOfSet);

            MainWalkingArea.SetUp(player, WorldData.DepthSet.MainWalkingArea, IsFromAscend, IsFromLoad);
            WorldDepthData.SetDepth(DepthSet.MainWalkingArea, MainWalkingArea.ZDepthOfSet);

            FrontAreaForCamerasAndStuff.SetUp(player, WorldData.DepthSet.FrontAreaForCamerasAndStuff, IsFromAscend, IsFromLoad);
            WorldDepthData.SetDepth(DepthSet.FrontAreaForCamerasAndStuff, FrontAreaForCamerasAndStuff.ZDepthOfSet);
        }

        /// <summary>
        /// Makes every layer revalidate its pieces against the player's purchases by passing true.
        /// </summary>
        public void ForceVallidateWorld(Player player)
        {
            Sky.VallidatePiecesOnNewBuildingPurchase(player, true);
            OutsdieWorld.VallidatePiecesOnNewBuildingPurchase(player, true);
            BackWall.VallidatePiecesOnNewBuildingPurchase(player, true);
            PillarDepth.VallidatePiecesOnNewBuildingPurchase(player, true);
            JustBehindThrone.VallidatePiecesOnNewBuildingPurchase(player, true);
            Throne.VallidatePiecesOnNewBuildingPurchase(player, true);
            Podium.VallidatePiecesOnNewBuildingPurchase(player, true);
            Step3.VallidatePiecesOnNewBuildingPurchase(player, true);
            Step2.VallidatePiecesOnNewBuildingPurchase(player, true);
            FrontStep.VallidatePiecesOnNewBuildingPurchase(player, true);
            MainWalkingArea.VallidatePiecesOnNewBuildingPurchase(player, true);
            FrontAreaForCamerasAndStuff.VallidatePiecesOnNewBuildingPurchase(player, true);
        }

        public void ChangeJob(Player player)
        {
            // Reads the current job once and hands the same job to every layer.
            UIWindow.Jobs.JobData.JobType_Class newjob = player.jobstatus.GetCurrentJob(true);

            Sky.StartNewJob(newjob, player, false);
            OutsdieWorld.StartNewJob(newjob, player, false);
            BackWall.StartNewJob(newjob, player, false);
            PillarDepth.StartNewJob(newjob, player, false);
            JustBehindThrone.StartNewJob(newjob, player, false);
            Throne.StartNewJob(newjob, player, false);
            Podium.StartNewJob(newjob, player, false);
            Step3.StartNewJob(newjob, player, false);
            Step2.StartNewJob(newjob, player, false);
            FrontStep.StartNewJob(newjob, player, false);
            MainWalkingArea.StartNewJob(newjob, player, false);
            FrontAreaForCamerasAndStuff.StartNewJob(newjob, player, false);
        }

        public void StartAscencion()
        {
            // StaggerDelay starts at 0 and is passed by ref through the layers from sky to front,
            // so each layer can start from the delay the earlier ones left; only Sky gets true as
            // its second argument.
            int StaggerDelay = 0;
            Sky.StartAscencion_GoToRapture(ref StaggerDelay, true);
            OutsdieWorld.StartAscencion_GoToRapture(ref StaggerDelay, false);

            BackWall.StartAscencion_GoToRapture(ref StaggerDelay, false);
           
            PillarDepth.StartAscencion_GoToRapture(ref StaggerDelay, false);
            JustBehindThrone.StartAscencion_GoToRapture(ref StaggerDelay, false);
            Throne.StartAscencion_GoToRapture(ref StaggerDelay, false);
            
            Podium.StartAscencion_GoToRapture(ref StaggerDelay, false);
            Step3.StartAscencion_GoToRapture(ref StaggerDelay, false);
            Step2.StartAscencion_GoToRapture(ref StaggerDelay, false);
            FrontStep.StartAscencion_GoToRapture(ref StaggerDelay, false);
            MainWalkingArea.StartAscencion_GoToRapture(ref StaggerDelay, false);
            FrontAreaForCamerasAndStuff.StartAscencion_GoToRapture(ref StaggerDelay, false);
        }


        public void UpdateWorldPieceHolder(float DeltaTime, Player player)
        {
            // On the Steam version, a horizon reset is turned into a rotation flip before the
            // candidate manager updates, so its pieces are repositioned this same frame; the
            // request flag is then cleared.
            if (FlagSettings.IsSteamVersion && Gameflags.ForceRestHorizon)
            {
                Orientation.SetRotationFlippedThisFrame(true);
                Gameflags.ForceRestHorizon = false;
            }

            // A rebuild after ascension runs before any layer updates, so this frame's updates act
            // on the new collections.
            if(StartNewGameFromAscend)
            {
                SetNew(player, true);
                StartNewGameFromAscend = false;
            }

            if (StartAscendAnimation)
            {
                // The flag is cleared before starting, so the animation starts once per request.
                StartAscendAnimation = false;
                StartAscencion();
            }

            // Candidate pieces update before the layers and after any rebuild or flip above.
            candidatepeiecemanager.UpdateCandidatePiecesManager(player, DeltaTime);

            Sky.UpdateWorldPieceCollection(DeltaTime, player);
            OutsdieWorld.UpdateWorldPieceCollection(DeltaTime, player);

            BackWall.UpdateWorldPieceCollection(DeltaTime, player);
            PillarDepth.UpdateWorldPieceCollection(DeltaTime, player);
            JustBehindThrone.UpdateWorldPieceCollection(DeltaTime, player);
            Throne.UpdateWorldPieceCollection(DeltaTime, player);
            Podium.UpdateWorldPieceCollection(DeltaTime, player);
            Step3.UpdateWorldPieceCollection(DeltaTime, player);
            Step2.UpdateWorldPieceCollection(DeltaTime, player);
            FrontStep.UpdateWorldPieceCollection(DeltaTime, player);
            MainWalkingArea.UpdateWorldPieceCollection(DeltaTime, player);
            FrontAreaForCamerasAndStuff.UpdateWorldPieceCollection(DeltaTime, player);

            // Cleared only after every layer has updated, so any layer that checks it this frame
            // still sees it set.
            if(Gameflags.ForceVallidateFaction_CheckDeactivateIfUsing)
            {
                Gameflags.ForceVallidateFaction_CheckDeactivateIfUsing = false;
            }
            viewingoponenttext.UpdateViewingOpponentText(DeltaTime, player);
        }

        public void DrawWorldPieceHolder(Vector2 UIOffset, GameWindow.GoldRenderer.PilesOfGoldManager pilesofgoldmanager,
                                                       GameWindow.Characters.CharacterManager charactermanager,
                                                       GameWindow.UI.GameWorldUIManager worldUIManager,
                                                       CampaignClicker.AdvertGames.AdvertGameManager advertgame)
        {

            // The call order in this method sets the drawing order: blackout, sky and outside,
            // back wall, gold, candidate and advert layers, stage layers, characters, then the
            // front camera area and the advert overlay last.
            blackoutforworld.Drawblackoutforworld();

            Sky.DrawWorldPieceCollection(UIOffset);
            OutsdieWorld.DrawWorldPieceCollection(UIOffset);

            BackWall.DrawWorldPieceCollection(UIOffset);
            // This gold pass receives the Z depths of BackWall and PillarDepth.
            pilesofgoldmanager.goldpilemanager.DrawGoldPileManager(BackWall.ZDepthOfSet, PillarDepth.ZDepthOfSet);

            candidatepeiecemanager.DrawFarBehindCandidate();
            advertgame.DrawInvironmentWall();

            JustBehindThrone.DrawWorldPieceCollection(UIOffset);
            viewingoponenttext.DrawViewingOponentMessage();
            candidatepeiecemanager.DrawBehindCandidate();

            // charactermanager may be null; in that case the king layer here, and the citizens and
            // world UI further down, are all skipped.
            if (charactermanager != null)
            {
                charactermanager.DrawCharacterManagerKingLayer(UIOffset);
            }

            Throne.DrawWorldPieceCollection(UIOffset);
            Podium.DrawWorldPieceCollection(UIOffset);
            Step3.DrawWorldPieceCollection(UIOffset);
            Step2.DrawWorldPieceCollection(UIOffset);
            // PillarDepth is drawn after the steps, even though it is set up and updated before
            // JustBehindThrone.
            PillarDepth.DrawWorldPieceCollection(UIOffset);

            candidatepeiecemanager.DrawInfrontOfStage();


            FrontStep.DrawWorldPieceCollection(UIOffset);
            // The second gold pass receives the FrontStep and MainWalkingArea depths.
            pilesofgoldmanager.goldpilemanager.DrawGoldPileManager(FrontStep.ZDepthOfSet, MainWalkingArea.ZDepthOfSet);
            candidatepeiecemanager.DrawFarInfront();

            MainWalkingArea.DrawWorldPieceCollection(UIOffset);

            if (charactermanager != null)
            {
                charactermanager.DrawCitizens();
                // The world UI pre-draw sits between drawing the citizens and the character
                // manager's post-draw.
                worldUIManager.PreDrawGameWorldUIManager();
                charactermanager.PostDrawCharacterManaer();
            }
            FrontAreaForCamerasAndStuff.DrawWorldPieceCollection(UIOffset);
            advertgame.DrawAdvertGameManager();
        }
    }
}
