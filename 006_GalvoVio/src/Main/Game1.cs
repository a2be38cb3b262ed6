/*
 * Game1 only holds three SpriteBatch references. Updates runs the shared per-frame work: it counts
 * updates, advances the flashing alpha and the camera, applies shake and recomputes camera edges
 * only while camera updating is enabled, and rotates the orientation unless that is blocked.
 * Calling UpdateAtTheSTartOfDraw at each draw makes NumberOfUpdates the count of updates since the
 * last draw.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using GalvoVio.Objects;
using GalvoVio.Ads;

using System;
using Android.App;

namespace GalvoVio.Main
{
    class Game1
    {

        public SpriteBatch pointspritebatch;

        public SpriteBatch blendbatch;
        
        public SpriteBatch spritebatch;

    }


    public class Updates
    {
        public static void UpdateEveryFrame(float DeltaTime, GraphicsDevice GraphicsDevice)
        {
            Galvovio.NumberOfUpdates++;

            //always flashes objects pretty fast
            FlashingAlpha.updateFlashingApha(DeltaTime);

            Camera.CameraManager.UpdateCamera(DeltaTime);

            if (Camera.CameraManager.isCameraUpdateEnabled)
            {
            CameraShake.UpdateCameraShake(DeltaTime);
            Camera.CameraManager.UpdateCameraEdgesInWorldSpace();
            }
            if (!Flags.BlockOrientationChange) {
                Orientation.UpdateRotation(GraphicsDevice);
            }
        }

        public static void UpdateAtTheSTartOfDraw()
        {
            Galvovio.NumberOfUpdates = 0;



          
        }



    }
}
