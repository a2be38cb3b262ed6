/*
 * Animated eagle that crosses the screen left to right on a loop during the eagle special. It
 * respawns at a random height and speed on each pass until EndGame makes it fade, speed up and fly
 * off for good.
 */
using Microsoft.Xna.Framework;
using GalvoVio;
using Microsoft.Xna.Framework.Graphics;
using SToolkit.Operations;
using SToolkit;
using CampaignClicker.GameWindow.ParticleSystem_Engine;
using CampaignClicker.GameWindow.ParticleSystems;
using Rendering = GalvoVio.Rendering;

namespace CampaignClicker.AdvertGames
{
    class BirdOfFreedom : AnimatedGameObject
    {
        float Speed;
        bool LastFlight;
        public BirdOfFreedom()
        {
            DrawRect = new Rectangle(7, 839, 66, 66);

            SetUpAnimation(DrawRect,8,true,0.09f,0.09f,Game1.Rnd,false);
            LastFlight = false;
            // Scale must be set first because SetPosition uses it to place the bird one scaled
            // width off the left edge.
            SetPositionOnRotate();
            SetPosition();


        }

        void SetPosition()
        {
            // Random.Next excludes its upper bound, so Y falls in 90 to 399 and speed in 400 to
            // 799 pixels per second.
            vLocation = new Vector2(scale * -DrawRect.Width, Game1.Rnd.Next(90, 400));

            Speed = Game1.Rnd.Next(400, 800);
        }

        public void EndGame()
        {
            LastFlight = true;
            SetAlpha(false, 1f, 1f, 0f);
        }


        public void UpdadeBirdOfFreedom(float DeltaTime)
        {
            vLocation.X += Speed * DeltaTime;

            // Respawns only after passing 1324, which is 300 beyond the 1024 reference width.
            if (vLocation.X > 1024 + 300)
            {
                if (LastFlight == false)
                {
                    SetPosition();
                }
            }

            this.UpdateColours(DeltaTime);

            if (LastFlight == true)
            {
                Speed += 100 * DeltaTime;
            }

            base.UpdateAnimation(DeltaTime);
        }

        public void DrawBirdOfFreedom()
        {
            Draw(AssetContainer.pointspritebatch, AssetContainer.PeopleSheet);
        }


        public void SetPositionOnRotate()
        {
            scale = Rendering.OrientationMath.GetScaleToMatchRotation(4, false);
        }
    }
}
