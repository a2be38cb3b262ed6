using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


namespace GalvoVio
{
    /// <summary>
    /// Holds colour and alpha that blend toward target values over time, plus an optional position
    /// calculator.
    /// </summary>
    public class BObject
    {


        /// <summary>
        /// one Vextor to record In Game World location .... the other Vector for where it should be drawn
        /// </summary>
        public Vector2 vLocation;

        //colours
        public float fRed, fGreen, fBlue;

        /// <summary>
        /// Channels are 0 to 1. Current values move toward these in UpdateColours.
        /// </summary>
        public float fTargetRed, fTargetGreen, fTargetBlue;
        //alpha
        public float fAlpha;

        /// <summary>
        /// The remaining time of the blend. It counts down in UpdateColours.
        /// </summary>
        public float fColourTransitionTime;
        public float fTargetAlpha;
        public float fAlphaTransitionTime;

        public float scale;

        //used mainly for rotation, you can also set it to be a percentage of total object size
        //for more accurate size setting because UV coordinates are not recorded
        public Vector2 DrawOrigin;

        //NOTE: this will rotate the draw AND the cull - to help when drawn in the same orientation
        public float Rotation;

        /// <summary>
        /// Null until ActivatePositionCalculator_MustCallUpdateBeforeDraw runs. Any Calculate or
        /// PrecalculatedDraw call before that throws NullReferenceException.
        /// </summary>
        GameObjectPositionCalculator positioncalculator;

        /// <summary>
        /// This is used mainly for precalculators
        /// </summary>
        /// <returns></returns>
        public bool IsColourTargetReached()
        {

            // This is an exact float compare. It works because UpdateColours snaps to the targets
            // when the blend time runs out.
            bool TargetReached = true;
            if ((fRed != fTargetRed) 
                || (fGreen != fTargetGreen) 
                || (fBlue != fTargetBlue)
                || (fAlpha != fTargetAlpha))
            {
                TargetReached = false;
            }

            return TargetReached;
        }

        /// <summary>
        /// Call this only in the main thread!  This uses a lot of variables that are not safe for precalc or draw threads
        /// </summary>
        public void ActivatePositionCalculator_MustCallUpdateBeforeDraw()
        {
            positioncalculator = new GameObjectPositionCalculator();
        }

        /// <summary>
        /// This uses the current Z Depth Viewing angle and scale, to position this object offest from Blocker's position
        /// </summary>
        public void CalculateWorldOffsetDistancePosition(float ZDepthInverted,Vector2 Offset,
            bool XOnly = false, bool YOnly = false, bool CheckCull = true)
        {
            this.positioncalculator.UpdateWorldOffsetDistanceDrawPosition(this, Offset,ZDepthInverted, XOnly,YOnly,CheckCull);
        }

        /// <summary>
        /// calculates from the y : 0 of the world by a set amount offset only
        /// </summary>
        /// <param name="Offset"></param>
        /// <param name="CheckCull"></param>
        public void CalculatePosition(Vector2 Offset,bool CheckCull = true)
        {
            this.positioncalculator.SetPositions(this, Offset, CheckCull);
        }

        public void CalculateWorldOffsetPosition(Vector2 Offset, bool CheckCull = true)
        {           
            this.positioncalculator.UpdateWorldOffsetDrawPositions(this, Offset,Galvovio.WorldOriginandScale.Z, CheckCull);
        }


        public void PrecalculatedDraw(SpriteBatch spritebatch,Texture2D texture,Rectangle DrawRect)
        {
            this.positioncalculator.PrecalculatedDraw(spritebatch, texture, this,DrawRect);
        }


        public void SetColoursToXNAColours(bool TargetColoursOnly, Color cl)
        {
            // Bytes scale to 0 to 1. For example, 128 becomes about 0.502.
            fTargetRed = (float)cl.R / 255;
            fTargetGreen = (float)cl.G / 255;
            fTargetBlue = (float)cl.B / 255;
            if (TargetColoursOnly == false)
            {
                fBlue = fTargetBlue;
                fGreen = fTargetGreen;
                fRed = fTargetRed;
            }
        }

        public void SetDefaults()
        {
            // Fully opaque and white, with no blend in progress.
            this.SetAlpha(false, 0, 1, 1);
            this.SetAllColours(1, 1, 1);
        }

        public virtual void SetAlpha(float Alpha)
        {
            fTargetAlpha = Alpha;
            fAlpha = Alpha;
        }

        public virtual void SetAlpha(bool AlphaTargetOnly,float blendTime,float CurrentAlpha,float AlphaTarget)
        {
            this.fTargetAlpha = AlphaTarget;
            // With a blend time of zero, the next update divides by zero, then snaps straight to
            // the target because the time goes negative.
            fAlphaTransitionTime = blendTime;
            
            if (AlphaTargetOnly == false)
            {
                this.fAlpha=CurrentAlpha;
            }
        }

        public Color GetColour()
        {
            // Alpha is left out, so the colour is opaque. The int cast truncates, so 0.999 gives
            // 254.
            return new Color((int)(fRed * 255), (int)(fGreen * 255), (int)(fBlue * 255));
        }

        /// <summary>
        /// This lets you apply another color to this current color - usefull for things like highlighting onHover, which is like having another lightsource that will add 50% more light to an area
        /// </summary>
        /// <param name="ModifyByTheColor_Zero_to_One"></param>
        /// <returns></returns>
        public Color GetModfiedColour(Vector3 ModifyByTheColor_Zero_to_One)
        {           
            // Each channel is scaled by its modifier. For example, red 0.5 times 1.5 gives 0.75,
            // which is 191.
            return new Color((int)(fRed*ModifyByTheColor_Zero_to_One.X * 255), (int)(fGreen * ModifyByTheColor_Zero_to_One.Y * 255), (int)(fBlue * ModifyByTheColor_Zero_to_One.Z * 255)); 
        }

        public virtual void SetTargetColours(float blendTime, Vector3 TargetColour)
        {
            // A zero blend time sets the colour at once instead of blending over zero seconds.
            if (blendTime == 0)
            {
                this.SetAllColours(TargetColour);
            }
            else
            {
                //the Transitionspeed will take care of direction etc
                this.fColourTransitionTime = blendTime;

                this.fTargetRed = TargetColour.X;
                this.fTargetGreen = TargetColour.Y;
                this.fTargetBlue = TargetColour.Z;
            }

        }

        /// <summary>
        /// This is the only setColours method that has the ability to blend over time
        /// </summary>
        /// <param name="TargetColoursOnly"></param>
        /// <param name="blendTime"></param>
        /// <param name="Red"></param>
        /// <param name="Green"></param>
        /// <param name="Blue"></param>
        /// <param name="TargetRed"></param>
        /// <param name="TargetGreen"></param>
        /// <param name="TargetBlue"></param>
        public virtual void SetColours(bool TargetColoursOnly, float blendTime, float Red, float Green, float Blue, float TargetRed, float TargetGreen, float TargetBlue)
        {

            this.fColourTransitionTime = blendTime;
            this.fTargetRed = TargetRed;
            this.fTargetGreen = TargetGreen;
            this.fTargetBlue = TargetBlue;


            // When only targets are set, Red, Green and Blue are ignored. This is why ColourCycle
            // passes zeros.
            if (TargetColoursOnly == false)
            {
                fRed = Red;
                fGreen = Green;
                fBlue = Blue;


                if (blendTime == 0)// we dont need to blend so we just set the targets and colours to the same to save processing time
                {
                    // With a zero blend time, the Target arguments are discarded and the colour
                    // rests at Red, Green, Blue.
                    this.fTargetRed = Red;
                    this.fTargetGreen = Green;
                    this.fTargetBlue = Blue;
                }


            }

        }

        public void SetAllColours(Vector3 Clr)
        {
            fTargetRed = Clr.X;
            fTargetGreen = Clr.Y;
            fTargetBlue = Clr.Z;
            fRed = Clr.X;
            fGreen = Clr.Y;
            fBlue = Clr.Z;
        }
        public void SetAllColours(float Red, float Green, float Blue)
        {
            fTargetRed = Red;
            fTargetGreen = Green;
            fTargetBlue = Blue;
            fRed = fTargetRed;
            fGreen = fTargetGreen;
            fBlue = fTargetBlue;

        }

        public virtual void UpdateColours(float DeltaTime)
        {
            // A zero or negative delta leaves colour and alpha unchanged.
            if (DeltaTime > 0)
            {
                //colours 
                if ((fRed != fTargetRed) || (fGreen != fTargetGreen) || (fBlue != fTargetBlue))
                {
                    // Each step is the remaining distance divided by the remaining time, so the
                    // blend is linear and lands as the time runs out. For example, red 0 to 1 over
                    // 2 seconds with a delta of 0.5 adds 0.25 per step.
                    fRed += (fTargetRed - fRed) / fColourTransitionTime * DeltaTime;
                    fGreen += (fTargetGreen - fGreen) / fColourTransitionTime * DeltaTime;
                    fBlue += (fTargetBlue - fBlue) / fColourTransitionTime * DeltaTime;

                    fColourTransitionTime -= DeltaTime;
                    // Snapping makes current and target exactly equal, which IsColourTargetReached
                    // and ColourCycle rely on.
                    if (fColourTransitionTime < 0)
                    {
                        fColourTransitionTime = 0;
                        fRed = fTargetRed;
                        fGreen = fTargetGreen;
                        fBlue = fTargetBlue;

                    }

                }


                //alpha 
                if (fAlpha != fTargetAlpha)
                {
                    this.fAlpha += (fTargetAlpha - fAlpha) / fAlphaTransitionTime * DeltaTime;

                    fAlphaTransitionTime -= DeltaTime;


                    if (fAlphaTransitionTime < 0)
                    {
                        fAlphaTransitionTime = 0;

                        fAlpha = fTargetAlpha;
                    }
                }
            }
        }

        public void ColourCycle(float TimeLength, float R, float G, float B, float TR, float TG, float TB)
        {
            //we reach target first so we know that "CurrentColourTransitionTime" is not using the float value that has been changed
            if ((fRed == fTargetRed) && (fGreen == fTargetGreen) && (fBlue == fTargetBlue))
            {
                if ((fRed == R) && (fGreen == G) && (fBlue == B))
                {
                    this.SetColours(true, TimeLength, 0, 0, 0, TR, TG, TB);
                }
                else
                {
                    this.SetColours(true, TimeLength, 0, 0, 0, R, G, B);
                }
            }
        }


        public void AlphaCycle(float TimeLength, float Max, float Min)
        {


            // At or beyond a bound, alpha heads to the other bound. Between the bounds, a new leg
            // starts only once the current target is reached.
            if (fAlpha >= Max)
            {
                this.SetAlpha(true, TimeLength, fAlpha, Min);
            }
            else
            {
                if (fAlpha <= Min)
                {
                    this.SetAlpha(true, TimeLength, fAlpha, Max);
                }
                else
                {
                    // we should be in the area between min and max so we turn around
                    if (fAlpha == fTargetAlpha)// that means we got to target so we can go back - this prevents it from changing while still going towards a target
                    {
                        if (fTargetAlpha > Max)
                        {
                            this.SetAlpha(true, TimeLength, fAlpha, Max);
                        }
                        else
                        {
                            this.SetAlpha(true, TimeLength, fAlpha, Min);
                        }
                    }
                }
            }

        }

    }
}
