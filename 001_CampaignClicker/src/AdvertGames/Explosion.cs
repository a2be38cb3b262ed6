/*
 * Plays one sprite-sheet explosion at a world position, big on a kill and small on a plain hit,
 * with a camera shake each time it starts. ExplosionManager reuses instances, so DoExplosion
 * resets the frame rectangle and the animation on every start. The update turns the explosion off
 * when its animation ends.
 */
using Microsoft.Xna.Framework;
using GalvoVio;
using GalvoVio.Rendering;

namespace CampaignClicker.AdvertGames
{
    class Explosion : AnimatedGameObject
    {
        public Explosion()
        {
            DrawRect = new Rectangle(264, 951, 64, 73);
            DrawRect = new Rectangle(589, 997, 32, 27);
        }
        public void DoExplosion(Vector2 LocationInWorldSpace, bool IsBigExplosion)
        {
            vLocation = LocationInWorldSpace;

            // DrawRect is set again on every start because a reused explosion may switch between
            // the 5-frame big animation and the 6-frame small one.
            if (IsBigExplosion)
            {
                DrawRect = new Rectangle(264, 951, 64, 73);
                SetUpAnimation(DrawRect, 5, false, 0.06f, 0.09f, Game1.Rnd, false, 0);
            }
            else
            {
                DrawRect = new Rectangle(589, 997, 32, 27);
                SetUpAnimation(DrawRect, 6, false, 0.06f, 0.09f, Game1.Rnd, false, 0);
            }
            SetDrawOriginToCentre();
            bActive = true;
            SetPositionsOnRotate();
            GalvoVio.CameraShake.BeginCameraShake(Game1.Rnd, 1, 1, true, true, 1);
        }
        public void UpdateExplosion(float DeltaTime)
        {
            if (bActive)
            {
                // When UpdateAnimation returns true the explosion goes inactive and is free for
                // reuse.
                if (UpdateAnimation(DeltaTime))
                {
                    bActive = false;
                }
            }
        }
        public void DrawExplosion()
        {
            if (bActive)
            {
                WorldOffsetDraw(AssetContainer.pointspritebatch, AssetContainer.UISheet);
            }
        }
        public void SetPositionsOnRotate()
        {
           
            scale = OrientationMath.GetScaleToMatchRotation(3);
        }
    }
}
