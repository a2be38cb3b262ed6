/*
 * Cutscene step that moves the camera. On its first started update it can snap the camera to the
 * start position, then starts a lerp to the end position. It ends when the world origin matches
 * the end exactly or, with a positive threshold, lies within that distance of it on X and Y. An
 * allowed tap interrupts it and reissues the lerp scaled by the skip multiplier.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Camera;
using PixelCharacter.Speech;
using GalvoVio.Input;
using PixelCharacter.Spawnables;

namespace PixelCharacter.Cutscenes
{
    public class CameraEvent : BaseEvent
    {
        Vector3 startLocation;
        Vector3 endLocation;
        float lerpSpeed;
        bool UseCameraStart;
        float threshold;
        bool hasDoneInitialCameraSet = false;

        /// <summary>
        /// This leaves threshold at 0 and UseCameraStart false, so the event needs an exact match
        /// to end and does not snap to the start position.
        /// </summary>
        public CameraEvent()
        {
            startLocation = Vector3.Zero;
            endLocation = Vector3.Zero;
            lerpSpeed = 1;
        }

        public CameraEvent(Vector3 _startLocationAndScale, Vector3 _endLocationAndScale, float _lerpSpeed, bool _canInterrupt, float _interruptDelay = 0, float cameraEndTargetThreshold = 0, bool _UseCameraStart = true)
        {
            UseCameraStart = _UseCameraStart;
            startLocation = _startLocationAndScale;
            endLocation = _endLocationAndScale;
            lerpSpeed = _lerpSpeed;
            threshold = cameraEndTargetThreshold;
            this.eventData.canInterrupt = _canInterrupt;
            this.eventData.interruptDelay = _interruptDelay;
        }

        public void HardSetStartLocation(Vector3 _startLocationAndScale)
        {
            startLocation = _startLocationAndScale;
            GalvoVio.Camera.CameraManager.HardSetCameraPosition(startLocation);
        }

        public override void EndEvent()
        {
            base.EndEvent();
        }

        public override void PlayEvent()
        {
            base.PlayEvent();
        }

        /// <summary>
        /// The lerp is reissued even when the base call did not mark the event interrupted because
        /// its delay had not yet passed.
        /// </summary>
        public override void InterruptEvent()
        {
            base.InterruptEvent();
            CameraManager.SetCameraPositionWithLerp(endLocation, this.lerpSpeed*this.eventData.skipMultiplier, true);
        }

        public override void UpdateEvent(float DeltaTime, TouchInput touchInput)
        {
            base.UpdateEvent(DeltaTime, touchInput);
            if (eventData.startEvent == true && this.eventData.eventFinished == false)
            {
                // The flag is never cleared, so the snap and the lerp start happen only once per
                // instance, even if the event is played again.
                if (hasDoneInitialCameraSet == false)
                {
                    hasDoneInitialCameraSet = true;
                    if (UseCameraStart)
                    {
                        GalvoVio.Camera.CameraManager.HardSetCameraPosition(startLocation);
                    }
                    CameraManager.SetCameraPositionWithLerp(endLocation, lerpSpeed, true);

                }
                // Only the first touch slot is checked. A positive X counts as a tap.
                if(eventData.canInterrupt && this.eventData.eventInterrupted == false && touchInput.MultiTouchTapArray[0].X > 0)
                {
                    InterruptEvent();
                    touchInput.EmptyTouchInput();
                }
                if (this.threshold > 0)
                {
                    // Only X and Y are compared here; Z is ignored. With an end X of 100 and a
                    // threshold of 2, world X must lie from 98 to 102.
                    if (Galvovio.WorldOriginandScale.X <= endLocation.X + this.threshold && Galvovio.WorldOriginandScale.X >= endLocation.X - this.threshold)
                    {

                        if (Galvovio.WorldOriginandScale.Y <= endLocation.Y + this.threshold && Galvovio.WorldOriginandScale.Y >= endLocation.Y - this.threshold)
                        {
                            this.EndEvent();
                        }
                    }
                }
                else
                {
                    // Without a threshold, the full Vector3, including Z, must match the end
                    // position exactly.
                    if (Galvovio.WorldOriginandScale == endLocation)
                    {
                        this.EndEvent();
                    }
                }

            }
        }
    }
}
