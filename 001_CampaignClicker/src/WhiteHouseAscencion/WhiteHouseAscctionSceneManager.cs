/*
 * Runs the White House ascension scene: a layered backdrop of sky, drifting clouds, building, flag
 * and guard, with a text manager drawn over it. The scene manager owns both parts, starts the
 * victory music on construction, and advances the game state on a tap once the text has finished.
 * WhitehousePieceData builds the pieces in draw order, and each piece recomputes its vertical
 * position and scale from orientation.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GalvoVio;
using GalvoVio.Rendering;

namespace CampaignClicker.WhiteHouseAscencion 
{
    /// <summary>
    /// SkiTimer counts seconds since the scene began and blocks the exit tap for the first second.
    /// </summary>
    class WhiteHouseAscensionSceneManager
    {
        WhiteHouseEnvironment whitehouseenvironment;
        WhiteHouseTextManager textmanager;
        float SkiTimer;
        public WhiteHouseAscensionSceneManager(Player player)
        {
            
            whitehouseenvironment = new WhiteHouseEnvironment(false);
            textmanager = new WhiteHouseTextManager(false, player);

            SetPositionOnRotate();

            CampaignClicker.Audio.RandomPlayMusicController.ActivateRandomPlay(true,false);
            CampaignClicker.Audio.MusicManager.playsong(CampaignClicker.Audio.SongTitle.ElectorialVistory, ref Game1.MusicMngr, true, true);

            SkiTimer = 0;


        }

        public void UpdateWhiteHouseAscensionSceneManager(float DeltaTime, Player player)
        {
            
            SkiTimer += DeltaTime;

            if (Orientation.RotationFlippedThisFrame)
            {
                SetPositionOnRotate();
            }

            whitehouseenvironment.UpdateWhiteHouseEnvironment(DeltaTime);

            // Leaving needs a tap with a positive X, no fade already running, more than one second
            // elapsed and the text manager reporting done, so one tap cannot trigger two fades.
            if (player.player.touchinput.MultiTouchTapArray[0].X >
                0 && Game1.screenfade.FadeActive == false && SkiTimer>1 && textmanager.IsDone())
            {
                Game1.screenfade.BeginFade(true);
                Game1.nextgamestate = GAMESTATE.MainGameSetUp;

                // A landslide result overrides the default next state chosen just above.
                if (textmanager.WasLandslaide)
                {
                    Game1.nextgamestate = GAMESTATE.NewVoteGotSetUp;
                }

                Game1.Previousgamestate = GAMESTATE.WhiteHouse;

                GameWindow.TextPopUp.TextPopUpManager.SetPopUpIsActive(false);
            }
            
            textmanager.UpdateWhiteHouseTextManager(DeltaTime);
        }

        /// <summary>
        /// The environment is drawn first so the text appears over it.
        /// </summary>
        public void DrawWhiteHouseAscensionSceneManager()
        {
            whitehouseenvironment.DrawWhiteHouseEnvironment(AssetContainer.UISheet);
            textmanager.DrawWhiteHouseTextManager();
        }

        private void SetPositionOnRotate()
        {
            whitehouseenvironment.SetPositionOnRotate();
        }
    }

    class WhiteHouseEnvironment
    {
        List<WhiteHousePiece> whitehouse;
        public WhiteHouseEnvironment(bool WhiteHouseIsGreay)
        {
            // The camera is hard set before pieces are built, because piece positions come from
            // horizon math that depends on it.
            GalvoVio.Camera.CameraManager.HardSetCameraPosition(new Vector3(0.0f, 0.0f, 1f), false);
            whitehouse = WhitehousePieceData.Getwhitehousepieces(WhiteHouseIsGreay);
            SetPositionOnRotate();

        }


        /// <summary>
        /// Layout is redone every frame, which also resets the standard camera view each tick, not
        /// only on rotation.
        /// </summary>
        public void UpdateWhiteHouseEnvironment(float DeltaTime)
        {
            for (int i = 0; i < whitehouse.Count; i++)
            {
                whitehouse[i].UpdateWhiteHousePiece(DeltaTime);
            }
            SetPositionOnRotate();
        }

        public void DrawWhiteHouseEnvironment(Texture2D texture)
        {
            for (int i = 0; i < whitehouse.Count; i++)
            {
                whitehouse[i].DrawWhiteHousePiece(texture);
            }
        }

        public void SetPositionOnRotate()
        {
            GameWindow.World.WorldCamaraManager.SetCameraForStandardGameView();
            for (int i = 0; i < whitehouse.Count; i++)
            {
                whitehouse[i].SetPositionOnRotate();

            }
        }
        

    }

    /// <summary>
    /// One backdrop layer: a static, animated, cloud or sky sprite placed by depth relative to the
    /// horizon.
    /// </summary>
    class WhiteHousePiece:AnimatedGameObject
    {
        float MovementSpeed;
        bool IsCloud;

        Vector2 Vscale;
        bool UseVscale;

        bool WhiteHouseIsGreay;

        public WhiteHousePiece(float Depth, Rectangle _DrawRect, float OffsetFromBottomToZeroPoint, bool _WhiteHouseIsGreay)
        {
            WhiteHouseIsGreay = _WhiteHouseIsGreay;
            DrawRect = _DrawRect;
            SetDrawOriginToPoint(DrawOriginPosition.CentreBottom);

            // The origin starts at the bottom centre and is moved by the per-piece offset plus 24;
            // a negative offset, as clouds and the flag use, raises the sprite above its anchor.
            DrawOrigin.Y -= OffsetFromBottomToZeroPoint + 24;

            SetZDepth(Depth);

            IsAnimating = false;
            IsCloud = false;

            if (WhiteHouseIsGreay)
            {
                // Tint used when the scene is built with the grey flag.
                SetAllColours(0.9f, 0.9f, 0.5f);
            }
        }

        public void Animate(int Frames, float FrameRate)
        {
            IsAnimating = true;
            SetUpAnimation(DrawRect, Frames, false, FrameRate, FrameRate, Game1.Rnd);
        }

        public void MakeCloud()
        {
            IsCloud = true;

            // Clouds start at a random X in -800 to 799 with a random drift speed between 50 and
            // 120 units per second.
            vLocation.X = Game1.Rnd.Next(-800, 800);
            MovementSpeed = MathStuff.getRandomFloat(50, 120, Game1.Rnd);           
        }

        public void MakeSky()
        {
            UseVscale = true;
            // The sky sprite is one pixel wide, so X is stretched by 1024; Y maps its height to
            // 800, which for the 512-high strip is 1.5625.
            Vscale = new Vector2(1024, 800f / DrawRect.Height);
        }

        public void UpdateWhiteHousePiece(float DeltaTime)
        {
            if (IsAnimating)
            {
                UpdateAnimation(DeltaTime);
            }
            if (IsCloud)
            {
                vLocation.X += MovementSpeed * DeltaTime;
                // Clouds past X 800 wrap back to -800 and keep drifting right.
                if (vLocation.X > 800)
                {
                    vLocation.X = -800;
                }
            }
        }

        public void DrawWhiteHousePiece(Texture2D texture)
        {
            if (UseVscale == false)
            {
                WorldOffsetDistanceDraw(AssetContainer.pointspritebatch, texture, false, false, true, false, 1, 0, 0);
            }
            else
            {
                WorldOffsetDistanceDraw(AssetContainer.pointspritebatch, texture,true, Vscale,  false, false, true, false, 1, 0, 0);
            }
        }

        /// <summary>
        /// Only Y comes from the horizon calculation, so clouds keep their drift position across
        /// rotations. Scale is 3.5 in landscape and 3.0 in portrait before orientation conversion.
        /// </summary>
        public void SetPositionOnRotate()
        {
            Vector2 Temp = Vector2.Zero;
            RenderMath.SetToHorizonRelativeForOffsetZoomOrigin(ref Temp, GetZDepth());

            vLocation.Y = Temp.Y;
            
            if (Orientation.IsLandscape)
            {
                scale = OrientationMath.GetScaleToMatchRotation(3.5f);
            }
            else
            {
                scale = OrientationMath.GetScaleToMatchRotation(3.0f);
            }
        }

    }

    class WhitehousePieceData
    {
        /// <summary>
        /// List order is draw order: sky, five clouds, building, flag, guard, then a last large
        /// layer drawn over the rest. Every piece uses depth 0.
        /// </summary>
        internal static List<WhiteHousePiece> Getwhitehousepieces(bool WhiteHouseIsGreay)
        {
            List<WhiteHousePiece> list = new List<WhiteHousePiece>();


            Rectangle region = new Rectangle(987,1,1,512);
            WhiteHousePiece whp = new WhiteHousePiece(0, region, 0,WhiteHouseIsGreay);
            whp.MakeSky();
            list.Add(whp);

            for (int i = 0; i < 5; i++)
            {
                region = new Rectangle(571,25,76,15);
                // Each cloud gets a random vertical offset from -500 to -151, so clouds sit at
                // different heights.
                float offs = (float)Game1.Rnd.Next(-500, -150);
                // Next(0, 2) returns 0 or 1, so each cloud has an even chance of using the second
                // cloud sprite.
                int a=Game1.Rnd.Next(0,2);
                if (a == 0)
                {
                    region=new Rectangle(571, 41, 80, 18);
                }

                whp = new WhiteHousePiece(0, region, offs, WhiteHouseIsGreay);

                whp.MakeCloud();

                list.Add(whp);
            }

            whp = new WhiteHousePiece(0, new Rectangle(652, 0, 333,359), 26, WhiteHouseIsGreay);

            list.Add(whp);

            //Flag
            whp = new WhiteHousePiece(0, new Rectangle(616, 60, 5, 8), -116, WhiteHouseIsGreay);
            whp.Animate(6, 0.09f);
            whp.DrawOrigin.X -= 0;
            list.Add(whp);

            //Guard
            whp = new WhiteHousePiece(0, new Rectangle(582, 0, 13, 24), -38, WhiteHouseIsGreay);
            whp.Animate(5,0.09f);
            // Nudges the guard's origin 2 pixels sideways.
            whp.DrawOrigin.X += 2;
            list.Add(whp);


            whp = new WhiteHousePiece(0, new Rectangle(652, 360, 333, 353), 0, WhiteHouseIsGreay);

            list.Add(whp);

            return list;
        }
    }
}
