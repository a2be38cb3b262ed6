/*
 * Owns and sequences the game-world subsystems: the world pieces, world UI, clicks, special
 * balloons, advert games, the debate view and, once requested, characters. Each update runs them
 * in a fixed order and then updates the camera and the debate view last. Drawing shows either the
 * debate view or the normal world, then layers the UI, specials and clicks on top.
 */
using CampaignClicker.GameWindow.Characters.Cameos;
using CampaignClicker.GameWindow.World;
using GalvoVio.Rendering;

namespace CampaignClicker.GameWindow.World
{
    class WorldManager
    {
        public WorldRenderer.WorldPieceHolder worldpieceholder;
        UI.GameWorldUIManager worldUIManager;

        Clicks.ClickManager clickmanager;
        public Characters.CharacterManager charactermanager;
        SpecialBalloons.Specials_GameManager specialmanager;
        AdvertGames.AdvertGameManager advertgame;

        PresidentialDebate.DebateWorldManager debateworldmanager;
        
        /// <summary>
        /// Sets the camera for the logo screen and menu zoom. The character manager is not made
        /// here but later, when Gameflags asks for it.
        /// </summary>
        public WorldManager(Player player)
        {
            WorldCamaraManager.SetCameraForLogoScreen();
            WorldCamaraManager.SetZoomOriginForMenu();
            worldUIManager = new UI.GameWorldUIManager(player);
            worldpieceholder = new WorldRenderer.WorldPieceHolder(player);
            clickmanager = new Clicks.ClickManager();
            specialmanager = new SpecialBalloons.Specials_GameManager();

            advertgame = new AdvertGames.AdvertGameManager();

            debateworldmanager = new PresidentialDebate.DebateWorldManager();
        }

        /// <summary>
        /// A job change affects only the world pieces and specials.
        /// </summary>
        public void ChangeJob(Player player)
        {
            worldpieceholder.ChangeJob(player);
            specialmanager.ChangeJob();
        }
        public void ForceVallidateWorld(Player player)
        {
            worldpieceholder.ForceVallidateWorld(player);
        }

        public void UpdateWorldManager(float DeltaTime, Player player)
        {
            bool IsRotating = GalvoVio.Orientation.RotationFlippedThisFrame;
            // The flag is cleared right away, so one request makes one manager. A later request
            // replaces the existing one.
            if (Gameflags.MakeCharacterManagerNow)
            {
                Gameflags.MakeCharacterManagerNow = false;
                charactermanager = new CampaignClicker.GameWindow.Characters.CharacterManager(player);
            }

            this.specialmanager.UpdateSpecials_GameManager(player, DeltaTime);
            this.worldUIManager.PreTapUpdate(DeltaTime, player);
            worldpieceholder.UpdateWorldPieceHolder(DeltaTime, player);
            this.advertgame.UpdateAdvertGameManager(DeltaTime, player);

            this.clickmanager.UpdateClickManager(player, DeltaTime);
            this.worldUIManager.PreUpdateGameWorldUIManager(DeltaTime, player);
            // Skipped until the character manager exists.
            if (charactermanager != null)
            {
                this.charactermanager.UpdateCharacterManager(DeltaTime, player);
            }

            // The camera updates after every world system has run this frame.
            WorldCamaraManager.UpdateCameraManager(DeltaTime);
            
            debateworldmanager.UpdateDebateWorldManager(DeltaTime);
        }

        public void DrawLogoScreen()
        {
            worldUIManager.DrawGameWorldLogo();
        }

        public void DrawWorldManager()
        {
            // The debate view replaces the world-piece drawing completely while it is showing.
            if (Gameflags.ShowingDebate)
            {
                debateworldmanager.DrawDebateWorldManager(worldpieceholder.blackoutforworld, advertgame, worldUIManager);
            }
            else
            {
                // The character manager is passed even when it has not been created yet.
                worldpieceholder.DrawWorldPieceHolder(UIWindow.MobileUIHeightManager.MainScreenOffset, clickmanager.pilesofgoldmanager, charactermanager, worldUIManager, advertgame);
            }
            // These three layers draw in both modes, in this order, over whichever scene was
            // drawn.
            worldUIManager.DrawGameWorldUIManager();
            specialmanager.DrawSpecials_GameManager();
            clickmanager.DrawClickManager();
        }

        public void PostDrawWorldManager()
        {
            
        }
    }
}
