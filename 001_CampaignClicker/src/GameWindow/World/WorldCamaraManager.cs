/*
 * Drives the world camera through the logo, game, king-view and transition states held in
 * camerastate, and shifts the world origin to follow the mobile UI offset. UpdateCameraManager
 * runs each frame. It moves LerpintToGame on to GameScreen, re-places the camera on rotation and
 * adds the change in UI offset to both the current and target origin. It then drives the zoom
 * scale and zoom origin. The Set and Start methods choose camera positions from orientation and
 * floor height.
 */
using Microsoft.Xna.Framework;
using GalvoVio;
using CampaignClicker.UIWindow;
using Camera = GalvoVio.Camera;

namespace CampaignClicker.GameWindow.World
{
    class WorldCamaraManager
    {
        /// <summary>
        /// Starts in LogoScreen; SetCameraFromRotate re-places the camera only for LogoScreen and
        /// GameScreen, so other states keep their position across a rotation.
        /// </summary>
        internal static CameraState camerastate = CameraState.LogoScreen;
        //for working out how much of a paralax pan
        static Vector2 UIOffsetLastFrame = Vector2.Zero;
        /// <summary>
        /// Set to (1,1) and not changed in this class, so the portrait scaling currently leaves
        /// offsets unchanged.
        /// </summary>
        static Vector2 ParalaxPanMultiplier = new Vector2(1.0f, 1.0f);
        /// <summary>
        /// Seconds left before the reveal zoom is lerped back to 1; HandleZoom counts it down only
        /// while the world Z is not 1.
        /// </summary>
        static float ZoomedOutForRevealTimer = 0;
        static bool InCutScene;
        internal static void DebugUpdateCameraManager(Player player)
        {
            if (player.player.touchinput.DragActive)
            {
            }
        }

        internal static void ZoomForKingTransition(bool IsCancel = false)
        {
            if (IsCancel)
            {
                camerastate = CameraState.GameScreen;
                Camera.CameraManager.SetCameraPositionWithLerp(GetLocationForMainGameScreen(), 1, true);
            }
            else
            {
                // Y works out to King.Y + 1152 - 2 * ZoomOrigin.Y; with a zoom origin Y of 500
                // that is King.Y + 152, so this target moves whenever the zoom origin does.
                Camera.CameraManager.SetCameraPositionWithLerp(new Vector3(0, Characters.King.KingManager.Position.Y + (768 - GalvoVio.Galvovio.ZoomOrigin.Y) - (GalvoVio.Galvovio.ZoomOrigin.Y - 384), 3), 3, true);
                camerastate = CameraState.ShowingKing;
            }
        }



        internal static void SetCameraFromRotate()
        {
            if (camerastate == CameraState.LogoScreen)
            {
                SetCameraForLogoScreen();
            }
            else if (camerastate == CameraState.GameScreen)
            {
                SetCameraForStandardGameView();
            }
        }

        internal static void SetCameraForLogoScreen()
        {
            camerastate = CameraState.LogoScreen;
            if (Orientation.IsLandscape)
            {
                float YMult = 1;
                // Blends the ratio multiplier in at 65%: YMult = 0.35 + 0.65 * multiplier, so 1.2
                // gives 1.13 and a Y of -2599, while exactly 1 keeps -2300.
                if (Galvovio.ScreenRatioUpwardsMultiplier.Y != 1)
                {
                    float Rmult = (0.65f);
                    YMult -= Rmult;
                    YMult += Rmult * Galvovio.ScreenRatioUpwardsMultiplier.Y;
                }
                var y = -2300 * YMult;
                Camera.CameraManager.HardSetCameraPosition(new Vector3(0, y, 1));
            }
            else
            {
                Camera.CameraManager.HardSetCameraPosition(new Vector3(0, -1000, 1));
            }
            Title.LogoManager.YBase = Galvovio.TargetWorldOriginandScale.Y;
            SetZoomOriginForMenu();
        }

        static LerpHandler_Float leprer;
        internal static void UpdateCameraManager(float DeltaTime)
        {
            // Created on the first update so HandleZoom never finds it null.
            if (leprer == null)
            {
                leprer = new LerpHandler_Float();
                leprer.SetLerp(true, 1, 1, 1, false);
            }

            if (camerastate == CameraState.LerpintToGame)
            {
                // Exact float comparison: the state changes only once the lerped origin Y lands
                // precisely on its target.
                if (Galvovio.WorldOriginandScale.Y == Galvovio.TargetWorldOriginandScale.Y)
                {
                    camerastate = CameraState.GameScreen;
                }
            }
      



            // A rotation frame applies no frame-to-frame delta; the camera is re-placed and, in
            // portrait, the whole current offset is subtracted at once.
            if (Orientation.RotationFlippedThisFrame)
            {
                SetCameraFromRotate();

                if (!Orientation.IsLandscape)
                {
                    Galvovio.TargetWorldOriginandScale.Y -= MobileUIHeightManager.MainScreenOffset.Y * ParalaxPanMultiplier.Y;
                    Galvovio.WorldOriginandScale.Y -= MobileUIHeightManager.MainScreenOffset.Y * ParalaxPanMultiplier.Y;
                }
            }
            else
            {
                // Change in UI offset since last frame; last -100 and now -150 gives +50. It is
                // added to both origins, so current and target move together and no lerp gap
                // opens.
                Vector2 MoveVector = UIOffsetLastFrame - MobileUIHeightManager.MainScreenOffset;
                if (!Orientation.IsLandscape)
                {
                    MoveVector = UIOffsetLastFrame - (MobileUIHeightManager.MainScreenOffset * ParalaxPanMultiplier);
                }
                Vector3 applied = new Vector3(0, MoveVector.Y, 0);
                Galvovio.TargetWorldOriginandScale += applied;
                Galvovio.WorldOriginandScale += applied;
            }
            // Stored in the same scaled form used for MoveVector, so next frame's subtraction
            // compares like with like.
            UIOffsetLastFrame = MobileUIHeightManager.MainScreenOffset;
            if (!Orientation.IsLandscape)
            {
                UIOffsetLastFrame = (MobileUIHeightManager.MainScreenOffset * ParalaxPanMultiplier);
            }

            HandleZoom(DeltaTime);
            HandleZoomOrigin();
        }

        private static void HandleZoom(float DeltaTime)
        {
            leprer.UpdateLerpHandler(DeltaTime);
            Galvovio.WorldOriginandScale.Z = leprer.Value;
            Galvovio.TargetWorldOriginandScale.Z = leprer.Value;

            // The flag is cleared only when the on-screen faction is the player's selected one;
            // otherwise it stays set and is checked again next frame.
            if (Gameflags.SomethingNewWasJustAddedToTheWorld)
            {
                if ((Gameflags.GetCurrentlyOnScreenFaction() == Gameflags.PlayerSelectedFactionCandidate))
                {
                    Gameflags.SomethingNewWasJustAddedToTheWorld = false;
                    leprer.SetLerp(false, 2, 0.65f, 1f, true);
                    ZoomedOutForRevealTimer = 7;
                }
                
            }

            if (Galvovio.WorldOriginandScale.Z != 1)
            {
                if (ZoomedOutForRevealTimer > 0)
                {
                    ZoomedOutForRevealTimer -= DeltaTime;
                    if (ZoomedOutForRevealTimer <= 0)
                    {
                        leprer.SetLerp(false, 2, 1f, 1f, true);
                    }
                }
            }
        }

        /// <summary>
        /// Re-sets the zoom origin at x 512 every frame; in portrait the floor height is raised by
        /// the scaled UI offset, so floor 200 and offset Y -50 give ReferenceScreenRes.Y - 250.
        /// </summary>
        private static void HandleZoomOrigin()
        {
            if (Orientation.IsLandscape)
            {
                Camera.CameraManager.SetZoomOriginToExactLocation(new Vector2(512, Galvovio.ReferenceScreenRes.Y - SceneData.FloorHeight_Landscape));
            }
            else
            {
                Camera.CameraManager.SetZoomOriginToExactLocation(new Vector2(512, Galvovio.ReferenceScreenRes.Y - (SceneData.FloorHeight_Portait + (-MobileUIHeightManager.MainScreenOffset.Y * ParalaxPanMultiplier.Y))));
            }


        }

        /// <summary>
        /// Only starts the lerp; UpdateCameraManager switches to GameScreen once the origin Y
        /// reaches its target.
        /// </summary>
        internal static void StartTransitionToGameScreenFromLogo()
        {
            camerastate = CameraState.LerpintToGame;
            Camera.CameraManager.SetCameraPositionWithLerp(GetLocationForMainGameScreen(), 1, true);
        }

        internal static void SetCameraForStandardGameView()
        {
            camerastate = CameraState.GameScreen;
            Camera.CameraManager.HardSetCameraPosition(GetLocationForMainGameScreen());
            SetZoomOriginForMenu();
        }

        /// <summary>
        /// Centres on the floor line: with a reference height of 1000 and floor height 150, y =
        /// -500 + 150 = -350, with Z 1.
        /// </summary>
        internal static Vector3 GetLocationForMainGameScreen()
        {
            Vector3 applied = Vector3.Zero;
            if (Orientation.IsLandscape)
            {
                var y = -Galvovio.ReferenceScreenRes.Y * 0.5f + SceneData.FloorHeight_Landscape;
                applied = new Vector3(0, y, 1);
            }
            else
            {
                var y = -Galvovio.ReferenceScreenRes.Y * 0.5f + SceneData.FloorHeight_Portait;
                applied = new Vector3(0, y, 1);
            }
            return applied;
        }


        /// <summary>
        /// Uses the floor height alone, without the portrait UI offset that HandleZoomOrigin adds.
        /// </summary>
        internal static void SetZoomOriginForMenu()
        {
            if (Orientation.IsLandscape)
            {
                Camera.CameraManager.SetZoomOriginToExactLocation(new Vector2(512, Galvovio.ReferenceScreenRes.Y - SceneData.FloorHeight_Landscape));
            }
            else
            {
                Camera.CameraManager.SetZoomOriginToExactLocation(new Vector2(512, Galvovio.ReferenceScreenRes.Y - SceneData.FloorHeight_Portait));
            }

            // The king target is built from Galvovio.ZoomOrigin, so while that view is active it
            // is re-aimed after the origin is set.
            if (camerastate == CameraState.ShowingKing)
            {
                ZoomForKingTransition();
            }
        }
    }

    /// <summary>
    /// Black fill drawn from its centre-left origin at the zero point, 1024 wide and 768 plus the
    /// UI offset tall; an offset Y of -100 gives 668. Nothing is drawn while the offset is
    /// inactive.
    /// </summary>
    class WOrldPiceBlackOutBG : GalvoVio.GameObject
    {
        public WOrldPiceBlackOutBG()
        {
            this.DrawRect = Game1.WHitePixelRect;
            base.SetDrawOriginToPoint(DrawOriginPosition.CentreLeft);
            base.SetAllColours(0, 0, 0);
        }
        Vector2 VScale;
        public void Drawblackoutforworld()
        {
            if (MobileUIHeightManager.OffsetIsActive)
            {
                VScale = new Vector2(1024, 768 + MobileUIHeightManager.MainScreenOffset.Y);
                Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Vector2.Zero, VScale);
            }
        }
    }
}
