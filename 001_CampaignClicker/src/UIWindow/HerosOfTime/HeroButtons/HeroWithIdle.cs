/*
 * Plays a hero's idle animation once, then waits a random 3 to 6 seconds before replaying it. The
 * delay field starts at 0, so the first play begins on the first update. Each time UpdateAnimation
 * returns true, a new delay is drawn and the animation is rebuilt from the same frame data.
 */
using GalvoVio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;


using CampaignClicker.HeroesOfTime.HeroesOfTimeCharacters;

namespace CampaignClicker.UIWindow.HerosOfTime.HeroButtons
{
    class HeroWithIdle : AnimatedGameObject
    {
        Rectangle BaseRect;
        int FramesForIdle;
        public HeroWithIdle(HeroOfTime herotype)
        {
            FramesForIdle = 0;
            // The frame count comes back through the ref argument, alongside the base rectangle.
            BaseRect = HeroesOfTimeData.GetHeroDrawData(herotype, ref FramesForIdle);


            SetUpAnimation(BaseRect, FramesForIdle,false,0.09f,0.09f, Game1.Rnd);
            PlayOnlyOnce = true;

            SetDrawOriginToCentre();
        }

        void SetDelay()
        {
            DelayTimer = MathStuff.getRandomFloat(3, 6, Game1.Rnd);
        }



        float DelayTimer;

        public void UpdateHeroWithIdle(float DeltaTime)
        {
            DelayTimer -= DeltaTime;

            if (DelayTimer <= 0)
            {
                if (UpdateAnimation(DeltaTime) == true)
                {
                    SetDelay();
                    SetUpAnimation(BaseRect, FramesForIdle,false, 0.09f, 0.09f, Game1.Rnd);
                }
            }

        }

        public void DrawHeroWithIdle(Vector2 Offset)
        {

            // The draw position is taken from the offset on every draw.
            vLocation = Offset;

            Draw(AssetContainer.pointspritebatch, AssetContainer.PeopleSheet);
        }
    }
}
