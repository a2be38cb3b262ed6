/*
 * Gives game sprites their shared draw state: a source rectangle, an origin, a depth, a flip flag
 * and colour and alpha copying. It also gives a family of overloaded SpriteBatch draw paths built
 * on the position, scale, rotation and colour members inherited from BObject. Short overloads fill
 * in those members and forward to a few full overloads that do the work. Screen-space paths pass
 * position and scale through RenderMath. World-offset paths first map a world position to screen
 * space, add CameraShake.CameraShakeOffset, multiply scale by Galvovio.WorldOriginandScale.Z, and
 * can skip sprites that fall outside Game1.ScreenResolution. Tiling methods repeat the sprite in a
 * horizontal row or a full-screen grid, and every path expects the caller to have begun the
 * SpriteBatch.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GalvoVio
{
    /// <summary>
    /// Named anchor points on DrawRect that SetDrawOriginToPoint turns into a DrawOrigin in
    /// source-rectangle pixels, the point that sits at the draw position and about which the sprite
    /// rotates.
    /// </summary>
    public enum DrawOriginPosition
    {
        BottomLeft,
        BottomRight,
        TopLeft,
        TopRight,
        CenterRight,
        CentreLeft,
        CentreBottom,
        CentreTop,
        Centre,
    };

    /// <summary>
    /// Drawable layer over BObject; every draw method reads DrawRect, DrawOrigin, fAlpha and
    /// GetColour() at call time, so changes to them show on the next draw call.
    /// </summary>
    public class GameObject : BObject
    {

        
        public bool bActive;

        /// <summary>
        /// When true, the draw paths that read this field sample only DrawRect from the texture;
        /// when false they pass a null source rectangle and the whole texture is drawn.
        /// </summary>
        public bool DrawtoRectangle;
        /// <summary>
        /// Source rectangle in texture pixels. Its width and height also set the origin points of
        /// SetDrawOriginToPoint, the off-screen cull margins and the tile step of the tiling
        /// methods, and it starts as an empty rectangle until a caller sets it.
        /// </summary>
        public Rectangle DrawRect;

        /// <summary>
        /// Assign through Z_Depth or SetZDepth so ZDepth_Inverted is refreshed; a direct write to
        /// this field, as the constructor makes, leaves ZDepth_Inverted unchanged.
        /// </summary>
        float ZDepth;
        /// <summary>
        /// Holds 1 minus the depth and is used by WorldOffsetDistanceDraw as a scale factor, so a
        /// depth of 0.25 draws at 0.75 of the scale; being public, a direct write here breaks its
        /// link to ZDepth.
        /// </summary>
        public float ZDepth_Inverted;
        /// <summary>
        /// When true, the two WorldOffsetDraw overloads that check it route to WorldOffsetDrawFlip
        /// and mirror the sprite horizontally; the other draw paths do not read it.
        /// </summary>
        public bool FlipRender;

        
        /// <summary>
        /// Defaults: sample DrawRect rather than the whole texture, scale 1, depth 0, no flip;
        /// DrawRect itself still has to be set before anything visible is drawn.
        /// </summary>
        public GameObject()
            : base()
        {
            DrawtoRectangle = true;
            SetAlpha(false,1,1,1);
            SetColours(false, 1, 1,1,1,1,1,1 );
            scale = 1;

            ZDepth = 0;
            FlipRender = false;
        }

        /*============================================================================== 
        *   Makes a vector3 containing all of the colours as floats - red/green/blue
        *     
        *   
        ===============================================================================*/

        public Vector3 GetColourAsVector3()
        {
            // Packs the current channel fields, not the target ones, into X, Y and Z; alpha is
            // left out.
            return new Vector3(fRed, fGreen, fBlue);
        }

        /*============================================================================== 
        *   Copies colours from target object
        *     
        *   
        ===============================================================================*/

        public void CloneColours(GameObject CopyThisGameObject)
        {
            // Copies current values, target values and both transition times, so this object holds
            // the same colour, alpha and targets as the source; position, scale and other state
            // are untouched, and a null source throws.
            fRed = CopyThisGameObject.fRed;
            fGreen = CopyThisGameObject.fGreen;
            fBlue = CopyThisGameObject.fBlue;

            fTargetRed = CopyThisGameObject.fTargetRed;

            fTargetBlue = CopyThisGameObject.fTargetBlue;

            fTargetGreen = CopyThisGameObject.fTargetGreen;



            fAlpha = CopyThisGameObject.fAlpha;
            fTargetAlpha = CopyThisGameObject.fTargetAlpha;

            fAlphaTransitionTime = CopyThisGameObject.fAlphaTransitionTime;
            fColourTransitionTime = CopyThisGameObject.fColourTransitionTime;
        }

        /// <summary>
        /// The setter keeps ZDepth_Inverted equal to 1 minus the new depth, e.g. 0.2 gives 0.8.
        /// </summary>
        public float Z_Depth
        {
            get { return ZDepth; }
            set { ZDepth = value; 
                ZDepth_Inverted = 1 - Z_Depth;
            }
        }


        /// <summary>
        /// Same effect as assigning Z_Depth.
        /// </summary>
        public void SetZDepth(float Z_Distance)
        {
            ZDepth = Z_Distance;
            ZDepth_Inverted = 1 - ZDepth;
        }

        /*============================================================================== 
        *   Z-depth from 0 to 1, 0 is closest.
        *     
        *   
        ===============================================================================*/

        public float GetZDepth()
        {
            return ZDepth;
        }

        /// <summary>
        /// Hands its arguments to SpriteBatch.Draw as they are: no RenderMath step, no alpha check,
        /// and the caller supplies both source rectangle and origin. Clr * Alpha scales every
        /// channel of the colour, alpha included.
        /// </summary>
        public virtual void DrawCustomColourNonUniformRectangle(SpriteBatch spritebatch, Texture2D SpriteToDraw, Vector2 Location, Vector2 Scale, Color Clr, float Alpha, float DrawRotation, Rectangle rectan, Vector2 ThisDrawOrigin)
        {
            spritebatch.Draw(SpriteToDraw, Location, rectan, Clr * Alpha, DrawRotation, ThisDrawOrigin, Scale, SpriteEffects.None, 0);
        }

        /// <summary>
        /// Location and both scale components pass through RenderMath.Reposition; the DrawToRect
        /// argument, not the field, picks DrawRect or the whole texture, and the sprite is drawn
        /// even when Alpha is 0.
        /// </summary>
        public virtual void DrawCustomColourNonUniform(SpriteBatch spritebatch, Texture2D SpriteToDraw, Vector2 Location, Vector2 Scale, Color Clr, float Alpha, float DrawRotation, bool DrawToRect)
        {
            Location = RenderMath.Reposition(Location);
            Scale = RenderMath.Reposition(Scale);

            if (DrawToRect)
            {
                spritebatch.Draw(SpriteToDraw, Location, DrawRect, Clr * Alpha, DrawRotation, DrawOrigin, Scale, SpriteEffects.None, 0);
            }
            else
            {
                spritebatch.Draw(SpriteToDraw, Location, null, Clr * Alpha , DrawRotation, DrawOrigin, Scale, SpriteEffects.None, 0);
            }
            
        }
        /*============================================================================== 
        *   Draws image at specificed location - top left of the sprite matches up with
        *   the position, NOT the centre. If DrawToRect is false, the entire texture will 
        *   be drawn, if true, only the area specified for the DrawRectangle.
        *     
        *   
        ===============================================================================*/
        public virtual void Draw(SpriteBatch spritebatch, Texture2D SpriteToDraw, Vector2 Offset)
        {

            // Offset is added in the caller's coordinates before any RenderMath step, and the
            // DrawtoRectangle field decides the source region.
            Draw(spritebatch, SpriteToDraw, vLocation + Offset, scale, Rotation, DrawtoRectangle);
        }

        public virtual void Draw(SpriteBatch spritebatch, Texture2D SpriteToDraw, Vector2 Offset, float Alpha)
        {
            // Always samples DrawRect whatever DrawtoRectangle holds, and uses the given alpha in
            // place of fAlpha.
            Draw(spritebatch, SpriteToDraw, vLocation + Offset, scale, Rotation, true, DrawRect, Alpha, GetColour(), DrawOrigin);
        }




        public virtual void Draw(SpriteBatch spritebatch, Texture2D SpriteToDraw, Vector2 Offset, Vector2 VectorScale)
        {
            // A vector scale allows separate X and Y stretch; this goes through the Vector2
            // overload, which always samples DrawRect.
            Draw(spritebatch, SpriteToDraw, vLocation + Offset, VectorScale, Rotation, DrawRect, fAlpha, GetColour());


        }

        public virtual void Draw(SpriteBatch spritebatch, Texture2D SpriteToDraw, Vector2 Offset, Vector2 VectorScale, float Alpha)
        {
            Draw(spritebatch, SpriteToDraw, vLocation + Offset, VectorScale, Rotation, DrawRect, Alpha, GetColour());


        }

        /// <summary>
        /// Shortest form: the object's own location, scale and rotation, forwarded along the
        /// float-scale chain that ends in the ten-argument Draw.
        /// </summary>
        public virtual void Draw(SpriteBatch spritebatch, Texture2D SpriteToDraw)
        {


            Draw(spritebatch, SpriteToDraw, vLocation, scale, Rotation, DrawtoRectangle);
        }

        public void SetDrawOriginToCentre()
        {
            // Origin is in DrawRect pixels, e.g. a 64 by 32 rectangle gives (32, 16); it is
            // computed once, so a later change to DrawRect needs another call.
            DrawOrigin = new Vector2(DrawRect.Width * 0.5f, DrawRect.Height * 0.5f);
            
        }


        public void SetDrawOriginToPoint(DrawOriginPosition draworiginposition)
        {
            // Each case reads the current DrawRect size; e.g. CentreBottom on a 64 by 32 rectangle
            // gives (32, 32), so the object's position marks the sprite's bottom centre. A value
            // with no case leaves DrawOrigin as it was.
            switch(draworiginposition){

                case DrawOriginPosition.BottomLeft:
                   DrawOrigin = new Vector2(0, DrawRect.Height);
                    break;

                case DrawOriginPosition.BottomRight:

                    DrawOrigin = new Vector2(DrawRect.Width,  DrawRect.Height);
                    break;

                case DrawOriginPosition.TopLeft:

                    DrawOrigin = new Vector2(0,0);
                    break;

                case DrawOriginPosition.TopRight:

                    DrawOrigin = new Vector2(DrawRect.Width, 0);
                    break;

                case DrawOriginPosition.CenterRight:

                    DrawOrigin = new Vector2(DrawRect.Width, DrawRect.Height * 0.5f);
                    break;
                case DrawOriginPosition.CentreLeft:

                    DrawOrigin = new Vector2(0, DrawRect.Height * 0.5f);
                    break;

                case DrawOriginPosition.CentreBottom:

                    DrawOrigin = new Vector2(DrawRect.Width * 0.5f, DrawRect.Height);
                    break;

                case DrawOriginPosition.CentreTop:

                    DrawOrigin = new Vector2(DrawRect.Width * 0.5f, 0);
                    break;

                case DrawOriginPosition.Centre:
                    // Reuses SetDrawOriginToCentre so both routes give the same half-size point.
                    SetDrawOriginToCentre();
                    break;
            }
                           
           
           
        }


        /*============================================================================== 
        *   Draws texture with details. DrawToRectangle being false means the texture will
        *   be drawn in its entirety, if true, just the area specified in the DrawRect
        *     
        *   
        ===============================================================================*/

        public void Draw(SpriteBatch spritebatch, Texture2D SpriteToDraw, Vector2 Location, float Scale, float DrawRotation, bool DrawInToRectangle)
        {

            // Fills in the object's colour, alpha and DrawRect; DrawInToRectangle still decides
            // whether that rectangle is sampled.
            Color myColour = GetColour();
            Draw(spritebatch, SpriteToDraw, Location, Scale, DrawRotation, DrawInToRectangle, DrawRect, fAlpha, myColour);
        }

        public void Draw(SpriteBatch spritebatch, Texture2D SpriteToDraw, Vector2 Location, float Scale, float DrawRotation, bool DrawInToRectangle, Rectangle DrawThisRectangle, float Alpha, Color MyColour)
        {
            // Adds the object's current DrawOrigin.
            Draw(spritebatch, SpriteToDraw, Location, Scale, DrawRotation, DrawInToRectangle, DrawThisRectangle, Alpha, MyColour, DrawOrigin);
        }
        public void Draw(SpriteBatch spritebatch, Texture2D SpriteToDraw, Vector2 Location, float Scale, float DrawRotation, bool DrawInToRectangle, Rectangle DrawThisRectangle, float Alpha, Color MyColour, Vector2 ThisDrawOrigin)
        {
            // Alpha of 0 or below skips the draw before any RenderMath work.
            if (Alpha > 0)
            {
                // Position goes through RenderMath.Reposition and the single float scale through
                // RenderMath.Rescale.
                Location = RenderMath.Reposition(Location);
                Scale = RenderMath.Rescale(Scale);

                if (!DrawInToRectangle)
                {
                    // A null source rectangle draws the whole texture, so the origin is then
                    // measured on the full texture rather than on DrawRect.
                    spritebatch.Draw(SpriteToDraw, Location, null, MyColour * Alpha, DrawRotation, ThisDrawOrigin, Scale, SpriteEffects.None, 0);
                }
                else
                {

                    spritebatch.Draw(SpriteToDraw, Location, DrawThisRectangle, MyColour * Alpha, DrawRotation, ThisDrawOrigin, Scale, SpriteEffects.None, 0);
                }
            }
        }




        public virtual void Draw(SpriteBatch spritebatch, Texture2D SpriteToDraw, Vector2 Location, Vector2 Scale, float DrawRotation, Rectangle DrawThisRectangle, float Alpha, Color MyColour)
        {

            // Always samples the rectangle passed in and uses the current DrawOrigin.
            Draw(spritebatch, SpriteToDraw, Location, Scale, DrawRotation, true, DrawThisRectangle, Alpha, MyColour, DrawOrigin);
        }

        public void Draw(SpriteBatch spritebatch, Texture2D SpriteToDraw, Vector2 Location, Vector2 Scale, float DrawRotation, bool DrawInToRectangle, Rectangle DrawThisRectangle, float Alpha, Color MyColour, Vector2 ThisDrawOrigin)
        {
            if (Alpha > 0)
            {
                Location = RenderMath.Reposition(Location);
                // Unlike the float-scale version, both scale components go through the Vector2
                // form of RenderMath.Reposition rather than Rescale.
                Scale = RenderMath.Reposition(Scale);

                if (!DrawInToRectangle)
                {
                    spritebatch.Draw(SpriteToDraw, Location, null, MyColour * Alpha, DrawRotation, ThisDrawOrigin, Scale, SpriteEffects.None, 0);
                }
                else
                {

                    spritebatch.Draw(SpriteToDraw, Location, DrawThisRectangle, MyColour * Alpha, DrawRotation, ThisDrawOrigin, Scale, SpriteEffects.None, 0);
                }
            }
        }



        /*============================================================================== 
        *   Textures are drawn from the centre of the Texture to the location with a world 
        *   offset
        *     
        *   
        ===============================================================================*/

        public virtual void WorldOffsetDraw(SpriteBatch spritebatch, Texture2D SpriteToDraw)
        {
            // Draws at the object's own world location, scale and rotation; the chain ends in a
            // FlipRender check.
            WorldOffsetDraw(spritebatch,SpriteToDraw,vLocation,scale,Rotation);
       


        }

        public virtual void WorldOffsetDraw(SpriteBatch spritebatch, Texture2D SpriteToDraw, Vector2 Location, float Scale, float DrawRotation)
        {
            Color myColour = GetColour();
            // Uses the object's colour, alpha and DrawRect, with culling off.
            WorldOffsetDraw(spritebatch, SpriteToDraw, Location, Scale, DrawRotation, DrawRect, fAlpha, myColour, false);
      
        }


        public virtual void WorldOffsetDraw(SpriteBatch spritebatch, Texture2D SpriteToDraw, Vector2 Location, Vector2 Scale, float DrawRotation)
        {
            Color myColour = GetColour();
            // Calls the eleven-argument form directly with ScaleVector true, so the vector scale
            // is drawn and FlipRender is not consulted on this path.
            WorldOffsetDraw(spritebatch, SpriteToDraw, Location, Scale, DrawRotation, DrawRect, fAlpha, myColour, 0, true, false);

        }

        public void WorldOffsetDrawCustomWorldScale(Vector2 Location, float NewWorldScale, float Scale, SpriteBatch spritebatch, Texture2D SpriteToDraw)
        {
            // No custom vector scale; the float scale is drawn.
            WorldOffsetDrawCustomWorldScale(Location, NewWorldScale, Scale, spritebatch, SpriteToDraw, false, Vector2.Zero);
        }

        public void WorldOffsetDrawCustomWorldScale(Vector2 Location, float NewWorldScale, float Scale, SpriteBatch spritebatch, Texture2D SpriteToDraw, bool DrawCustomVectorScale, Vector2 CustomVectorScale)
        {
            // Uses the object's own Rotation.
            WorldOffsetDrawCustomWorldScale(Location, NewWorldScale, Scale, spritebatch, SpriteToDraw, DrawCustomVectorScale, CustomVectorScale, Rotation);
        }


    

        /*============================================================================== 
        *   Same as World Offset Draw but allows you to specify matrix NewWorldScale
        *   rather than the one at the game's current power of scale
        ===============================================================================*/
        public void WorldOffsetDrawCustomWorldScale(Vector2 Location, float NewWorldScale, float Scale, SpriteBatch spritebatch, Texture2D SpriteToDraw, bool DrawCustomVectorScale, Vector2 CustomVectorScale, float ThisRotation)
        {
            // Only the position is mapped with NewWorldScale; the float scale goes through Rescale
            // alone and the vector scale through Reposition alone, neither multiplied by a world
            // scale. No camera shake is added and no alpha check is made.
            Location = RenderMath.TranslateWorldSpaceCustomeScaleToScreenSpace(Location, NewWorldScale);
            Location = RenderMath.Reposition(Location);

            if (!DrawCustomVectorScale)
            {
                Scale = RenderMath.Rescale(Scale);

                // The DrawtoRectangle field picks the source region, and colour and alpha always
                // come from the object.
                if (!this.DrawtoRectangle)
                {
                    spritebatch.Draw(SpriteToDraw, Location, null, GetColour() * fAlpha, ThisRotation, DrawOrigin, Scale, SpriteEffects.None, 0);

                }
                else
                {

                    spritebatch.Draw(SpriteToDraw, Location, DrawRect, GetColour() * fAlpha, ThisRotation, DrawOrigin, Scale, SpriteEffects.None, 0);

                }
            }
            else
            {
                if (!this.DrawtoRectangle)
                {
                    spritebatch.Draw(SpriteToDraw, Location, null, GetColour() * fAlpha, ThisRotation, DrawOrigin, RenderMath.Reposition(CustomVectorScale), SpriteEffects.None, 0);

                }
                else
                {

                    spritebatch.Draw(SpriteToDraw, Location, DrawRect, GetColour() * fAlpha, ThisRotation, DrawOrigin, RenderMath.Reposition(CustomVectorScale), SpriteEffects.None, 0);

                }
            }

        }

        public void WorldOffsetDraw(SpriteBatch spritebatch, Texture2D SpriteToDraw, Vector2 Location, float Scale, float DrawRotation, Rectangle DrawThisRectangle, float Alpha, Color MyColour,bool DoNotDrawIfNotOnScreen = false)
        {
            if (!FlipRender)
            {
                // Wraps the float scale into the eleven-argument form with a zero vector and
                // ScaleVector false, picking the plain or flipped version from FlipRender.
                WorldOffsetDraw(spritebatch, SpriteToDraw, Location, new Vector2(0, 0), DrawRotation, DrawThisRectangle, Alpha, MyColour, Scale, false, DoNotDrawIfNotOnScreen);
            }else
            {
                WorldOffsetDrawFlip(spritebatch, SpriteToDraw, Location, new Vector2(0, 0), DrawRotation, DrawThisRectangle, Alpha, MyColour, Scale, false, DoNotDrawIfNotOnScreen);
            }
        }

        public void WorldOffsetDraw(SpriteBatch spritebatch, Texture2D SpriteToDraw, Vector2 Location, Vector2 Scale, float DrawRotation, bool DrawInToRectangle, Rectangle DrawThisRectangle, float Alpha, Color MyColour)
        {
            if (!FlipRender)
            {
                // Passes a zero float scale with ScaleVector true, so the vector scale is the one
                // drawn; FlipRender picks the plain or flipped version.
                WorldOffsetDraw(spritebatch, SpriteToDraw, Location, Scale, DrawRotation, DrawThisRectangle, Alpha, MyColour, 0, true, false);
            }
            else
            {
                WorldOffsetDrawFlip(spritebatch, SpriteToDraw, Location, Scale, DrawRotation, DrawThisRectangle, Alpha, MyColour, 0, true, false);
            }
        }

        public void WorldOffsetDraw(SpriteBatch spritebatch, Texture2D SpriteToDraw, Vector2 Location, Vector2 Scale, float DrawRotation, Rectangle DrawThisRectangle, float Alpha, Color MyColour, float fScale, bool ScaleVector, bool DoNotDrawIfNotOnScreen = false)
        {
            // Nothing is transformed or drawn for alpha of 0 or below.
            if (Alpha > 0)
            {

                // Order matters: the world position is mapped to screen space, camera shake is
                // added in that space, and RenderMath.Reposition runs last on the shaken point.
                Location = RenderMath.TranslateWorldSpaceToScreenSpace(Location);
                Location += CameraShake.CameraShakeOffset;
                Location = RenderMath.Reposition(Location);
                // The float scale is multiplied by the world zoom before Rescale, e.g. scale 2 at
                // zoom 0.5 enters Rescale as 1. It is computed even when ScaleVector is set, and
                // is then used only by the cull test.
                fScale = RenderMath.Rescale(fScale * Galvovio.WorldOriginandScale.Z);
                

                // Each vector component gets the same zoom multiply and Rescale.
                if (ScaleVector)
                {
                    Scale.X  = RenderMath.Rescale(Scale.X * Galvovio.WorldOriginandScale.Z);
                    Scale.Y = RenderMath.Rescale(Scale.Y * Galvovio.WorldOriginandScale.Z);
                }

                bool DrawObject = true;

                // The cull margin is DrawRect's size times fScale on each side, whatever
                // DrawOrigin is. E.g. Location.X of -50 with width 64 at fScale 0.5 gives -50 + 32
                // = -18, below 0, so the sprite is skipped.
                if (DoNotDrawIfNotOnScreen)
                {

                    if (Location.X + DrawRect.Width * fScale < 0)
                    {
                        DrawObject = false;
                        
                    }
                    else if (Location.X - DrawRect.Width * fScale > Game1.ScreenResolution.X)
                    {

                        DrawObject = false;
                    }


                    if (Location.Y + DrawRect.Height * fScale < 0)
                    {
                        DrawObject = false;
                    }
                    else if (Location.Y - DrawRect.Height * fScale > Game1.ScreenResolution.Y)
                    {
                        DrawObject = false;
                    }
                }

                
                if (DrawObject)
                {

                    // The DrawtoRectangle field chooses the source region; DrawThisRectangle is
                    // sampled only when that field is true.
                    if (!DrawtoRectangle)
                    {
                        if (ScaleVector)
                        {
                            spritebatch.Draw(SpriteToDraw, Location, null, MyColour * Alpha, DrawRotation, DrawOrigin, Scale, SpriteEffects.None, 0);
                        }
                        else
                        {
                          
                            spritebatch.Draw(SpriteToDraw, Location, null, MyColour * Alpha, DrawRotation, DrawOrigin, fScale, SpriteEffects.None, 0);
                        }

                    }
                    else
                    {
                        if (ScaleVector)
                        {
                            spritebatch.Draw(SpriteToDraw, Location, DrawThisRectangle, MyColour * Alpha, DrawRotation, DrawOrigin, Scale, SpriteEffects.None, 0);
                        }
                        else
                        {
                            spritebatch.Draw(SpriteToDraw, Location, DrawThisRectangle, MyColour * Alpha, DrawRotation, DrawOrigin, fScale, SpriteEffects.None, 0);
                        }
                    }
                }
                

            }
        }


        /*============================================================================== 
        *   Same as World Offset Draw but draws flipped images horizontally
        *     
        *   
        ===============================================================================*/
        public void WorldOffsetDrawFlip(SpriteBatch spritebatch, Texture2D SpriteToDraw, Vector2 Location, Vector2 Scale, float DrawRotation, Rectangle DrawThisRectangle, float Alpha, Color MyColour, float fScale, bool ScaleVector, bool DoNotDrawIfNotOnScreen = false)
        {
            // Same pipeline, cull test and source choice as WorldOffsetDraw; the only change is
            // SpriteEffects.FlipHorizontally in every Draw call.
            if (Alpha > 0)
            {

                Location = RenderMath.TranslateWorldSpaceToScreenSpace(Location);
                Location += CameraShake.CameraShakeOffset;
                Location = RenderMath.Reposition(Location);
                fScale = RenderMath.Rescale(fScale * Galvovio.WorldOriginandScale.Z);


                if (ScaleVector)
                {
                    Scale.X = RenderMath.Rescale(Scale.X * Galvovio.WorldOriginandScale.Z);
                    Scale.Y = RenderMath.Rescale(Scale.Y * Galvovio.WorldOriginandScale.Z);
                }

                bool DrawObject = true;

                if (DoNotDrawIfNotOnScreen)
                {

                    if (Location.X + DrawRect.Width * fScale < 0)
                    {
                        DrawObject = false;

                    }
                    else if (Location.X - DrawRect.Width * fScale > Game1.ScreenResolution.X)
                    {

                        DrawObject = false;
                    }


                    if (Location.Y + DrawRect.Height * fScale < 0)
                    {
                        DrawObject = false;
                    }
                    else if (Location.Y - DrawRect.Height * fScale > Game1.ScreenResolution.Y)
                    {
                        DrawObject = false;
                    }
                }


                if (DrawObject)
                {

                    if (!DrawtoRectangle)
                    {
                        if (ScaleVector)
                        {
                            spritebatch.Draw(SpriteToDraw, Location, null, MyColour * Alpha, DrawRotation, DrawOrigin, Scale, SpriteEffects.FlipHorizontally, 0);
                        }
                        else
                        {

                            spritebatch.Draw(SpriteToDraw, Location, null, MyColour * Alpha, DrawRotation, DrawOrigin, fScale, SpriteEffects.FlipHorizontally, 0);
                        }

                    }
                    else
                    {
                        if (ScaleVector)
                        {
                            spritebatch.Draw(SpriteToDraw, Location, DrawThisRectangle, MyColour * Alpha, DrawRotation, DrawOrigin, Scale, SpriteEffects.FlipHorizontally, 0);
                        }
                        else
                        {
                            spritebatch.Draw(SpriteToDraw, Location, DrawThisRectangle, MyColour * Alpha, DrawRotation, DrawOrigin, fScale, SpriteEffects.FlipHorizontally, 0);
                        }
                    }
                }


            }
        }

        /*============================================================================== 
        *   Not neccesarily used as a literal distance from the camera, can be used
        *   to create a skew/3D effect in a sprite.  Will need to determine objects Zdepth
        *   elsewhere.
        *     
        *   
        ===============================================================================*/

        public void WorldOffsetDistanceDraw(SpriteBatch spritebatch, Texture2D SpriteToDraw, bool CheckCull, bool UseZDepthForScale = false, bool XOnly = false, bool YOnly = false, float ScaleMultiplier = 1, float OffsetInWorldSpaceX = 0, float OffsetInWorldSpaceY = 0)
        {
            // Forwards with the vector scale switched off.
            WorldOffsetDistanceDraw(spritebatch, SpriteToDraw, false, Vector2.Zero, CheckCull, UseZDepthForScale, XOnly, YOnly, ScaleMultiplier, OffsetInWorldSpaceX, OffsetInWorldSpaceY);
        }

        public void WorldOffsetDistanceDraw(SpriteBatch spritebatch, Texture2D SpriteToDraw, bool UseVectorScale, Vector2 VScale, bool CheckCull, bool UseZDepthForScale = false, bool XOnly = false, bool YOnly = false, float ScaleMultiplier = 1, float OffsetInWorldSpaceX = 0, float OffsetInWorldSpaceY = 0)
        {
            // The object itself, the axis flags and the world offsets go to
            // RenderMath.TranslateWorldOffsetDistanceToScreenSpace; then shake is added and
            // Reposition applied, in the same order as WorldOffsetDraw.
            Vector2 TranslatedObjectLocation = RenderMath.TranslateWorldOffsetDistanceToScreenSpace(this, XOnly, YOnly, OffsetInWorldSpaceX, OffsetInWorldSpaceY);

            TranslatedObjectLocation += CameraShake.CameraShakeOffset;

            TranslatedObjectLocation = RenderMath.Reposition(TranslatedObjectLocation);

            // Stays 1 on the vector-scale path, so culling there uses DrawRect's unscaled size as
            // the margin.
            float TranslatedObjectScale = 1;

            // The branches are exclusive and tested in this order. With depth scaling, scale 2 at
            // zoom 1 and depth 0.25 gives Rescale(2 × 1 × 0.75), which is Rescale(1.5), so deeper
            // objects draw smaller.
            if (UseZDepthForScale)
            {

                TranslatedObjectScale = RenderMath.Rescale(scale * Galvovio.WorldOriginandScale.Z * ZDepth_Inverted);
            }else if(UseVectorScale){
                // The vector path uses RenderMath.Reposition on the zoomed vector rather than
                // Rescale.
                VScale = RenderMath.Reposition(VScale * Galvovio.WorldOriginandScale.Z);
            }
            else {

                TranslatedObjectScale = RenderMath.Rescale(scale * Galvovio.WorldOriginandScale.Z);
            }
            bool DrawObject = true;

          
            // Same margin test as WorldOffsetDraw. ScaleMultiplier is applied only at draw time,
            // so it does not widen the margin.
            if (CheckCull)
            {
                //CULLING
                
                if (TranslatedObjectLocation.X + DrawRect.Width * TranslatedObjectScale < 0)
                {
                    DrawObject = false;
                }
                else if (TranslatedObjectLocation.X - DrawRect.Width * TranslatedObjectScale > Game1.ScreenResolution.X)
                {

                    DrawObject = false;
                }

                if (TranslatedObjectLocation.Y + DrawRect.Height * TranslatedObjectScale < 0)
                {

                    DrawObject = false;
                }
                else if (TranslatedObjectLocation.Y - DrawRect.Height * TranslatedObjectScale > Game1.ScreenResolution.Y)
                {

                    DrawObject = false;

                }

            }
            
            // Always samples DrawRect and uses the object's Rotation, colour and fAlpha; there is
            // no alpha check or flip on this path.
            if (DrawObject)
            {

                if (UseVectorScale)
                {

                    spritebatch.Draw(SpriteToDraw, TranslatedObjectLocation, DrawRect, GetColour() * fAlpha, Rotation, DrawOrigin, VScale*ScaleMultiplier, SpriteEffects.None, 0);
                 
                }
                else
                {

                    spritebatch.Draw(SpriteToDraw, TranslatedObjectLocation, DrawRect, GetColour() * fAlpha, Rotation, DrawOrigin, TranslatedObjectScale * ScaleMultiplier, SpriteEffects.None, 0);
                }
            }
        }


        /*============================================================================== 
        *   Extends whatever object is provided over the entire screen.
        *     
        *   
        ===============================================================================*/
        public void WorldOffsetFullScreenTileDrawObject(SpriteBatch spritebatch, Texture2D SpriteToDraw, bool DistanceDraw = false, bool XOnly = false, bool YOnly = false)
        {

           
                // Screen position with shake but without Reposition; only its Y is used, to line
                // up the rows.
                Vector2 DrawPosition = RenderMath.TranslateWorldSpaceToScreenSpace(vLocation);
                DrawPosition += CameraShake.CameraShakeOffset;

            

            // Screen height of one row: DrawRect height times scale times zoom. A zero value keeps
            // the loops below from ending, so all three must be non-zero.
            float TileHeight = DrawRect.Height * scale * Galvovio.WorldOriginandScale.Z;

            // Moves the object's world Y by whole tiles, keeping the world and screen positions in
            // step, until the screen Y lies between -TileHeight and 0. E.g. with TileHeight 100
            // and DrawPosition.Y 250 the loop runs three times and ends at -50, with vLocation.Y
            // lowered by three world tile heights.
            if (DrawPosition.Y > 0)
            {
                while (DrawPosition.Y > 0)
                {

                    vLocation.Y -= DrawRect.Height * scale;
                    DrawPosition.Y -= TileHeight;
                }
            }
            else if (DrawPosition.Y < -TileHeight)
            {
                while (DrawPosition.Y < -TileHeight)
                {
                    vLocation.Y += DrawRect.Height * scale;
                    DrawPosition.Y += TileHeight;

                }
            }

            // Captured after the alignment, so the restore at the end undoes only the row
            // stepping; the whole-tile shift made above stays in vLocation.
            float StartingYPos = vLocation.Y;

            // Each pass draws one full horizontal row through WorldOffsetTileDrawObject, which
            // reads vLocation, so vLocation.Y advances one world tile per row. Rows continue until
            // the tracked screen Y reaches Galvovio.ReferenceScreenRes.Y.
            while (DrawPosition.Y < Galvovio.ReferenceScreenRes.Y)
            {

                WorldOffsetTileDrawObject(spritebatch, SpriteToDraw, false, false, false);
                vLocation.Y += DrawRect.Height * scale;
                DrawPosition.Y += TileHeight;
            }

            vLocation.Y = StartingYPos;

        }

        /*============================================================================== 
        *   Tiles around the screen in a horizontal row if there is empty space
        *   behind the origin of the GameObject
        *     
        *   
        ===============================================================================*/
        public void WorldOffsetTileDrawObject(SpriteBatch spritebatch, Texture2D SpriteToDraw, bool DistanceDraw = false, bool XOnly = false, bool YOnly = false)
        {

            float EndPoint = Galvovio.ReferenceScreenRes.X;

            if (DrawOrigin.X != 0)
            {
                EndPoint += DrawRect.Width * scale * Galvovio.ScreenRatioUpwardsMultiplier.Y;
            }

            Vector2 Startpos = Vector2.Zero;

            // DistanceDraw picks the same position mapping as WorldOffsetDistanceDraw, and
            // otherwise the plain world-to-screen mapping; both then add shake and apply
            // Reposition.
            if (DistanceDraw)
            {
                Startpos = RenderMath.TranslateWorldOffsetDistanceToScreenSpace(this, XOnly, YOnly, 0, 0);
                Startpos += CameraShake.CameraShakeOffset;
                Startpos = RenderMath.Reposition(Startpos);
            }
            else
            {
                Startpos = RenderMath.TranslateWorldSpaceToScreenSpace(vLocation);
                Startpos += CameraShake.CameraShakeOffset;
                Startpos = RenderMath.Reposition(Startpos);
            }
            // Tile scale includes the zoom, as in WorldOffsetDraw; a tile's on-screen width is
            // this value times DrawRect.Width.
            float NewScale = RenderMath.Rescale(scale * Galvovio.WorldOriginandScale.Z);

            int TileCount = (int)(Math.Abs(Game1.ScreenResolution.X) / (NewScale * DrawRect.Width));

            // Shifts the start by whole tiles until it lies above -tileWidth and at or below 0, so
            // the row begins at or just left of the screen edge wherever the object is. E.g. a
            // start of 300 with tiles 128 wide goes 300, 172, 44, -84.
            if (Startpos.X > 0)
            {
                while (Startpos.X > 0)
                {
                    Startpos.X -= NewScale * DrawRect.Width;
                }
            }
            else if (Startpos.X < -(NewScale * DrawRect.Width))
            {
                while (Startpos.X < -(NewScale * DrawRect.Width))
                {
                    Startpos.X += NewScale * DrawRect.Width;
                }
            }

            // A zero tile width would keep the alignment and draw loops from ending.
            float TileWidth = NewScale * DrawRect.Width;

            // Right-hand overrun: 1 pixel plus DrawOrigin.X at tile scale, since a non-zero origin
            // shifts each tile left by that much and the last tile must still reach the screen
            // edge.
            float TileBufferTotal = 1;

            if (DrawOrigin.X != 0)
            {
                TileBufferTotal += DrawOrigin.X * NewScale;
            }


            // Draws a single row at Startpos.Y. E.g. from -84 with 128-wide tiles and origin 0 on
            // a 1280 screen, tiles start at -84, 44, up to 1196, the last start below 1281, which
            // makes eleven tiles.
            while (Startpos.X < Game1.ScreenResolution.X + TileBufferTotal)
            {
                spritebatch.Draw(SpriteToDraw, Startpos, DrawRect, GetColour() * fAlpha, Rotation, DrawOrigin, NewScale, SpriteEffects.None, 0);
                Startpos.X += TileWidth;
                

            }


        }
        /*============================================================================== 
        *   Draws from origin, tiled horizontally.
        *     
        *   
        ===============================================================================*/
        public void TileDrawObject(SpriteBatch spritebatch,Texture2D SpriteToDraw,float _scaleMultiplier = 1)
        {


            // Starts from vLocation as given, with no world-to-screen mapping or shake, and tiles
            // only to the right of it.
            Vector2 Startpos = vLocation;

            if (fAlpha > 0)
            {
                // Steps DrawRect.Width × scale in the raw coordinates until ReferenceScreenRes.X.
                // The step leaves out _scaleMultiplier, so a multiplier other than 1 makes tiles
                // overlap or leave gaps. E.g. vLocation.X of 0, width 64 and scale 2 give tiles at
                // 0, 128, 256 and on; a zero step never ends the loop.
                while (Startpos.X < Galvovio.ReferenceScreenRes.X)
                {
                    float NewScale = RenderMath.Rescale(scale);
                    // Each tile's position is repositioned on its own from the raw running X, so
                    // the RenderMath step is not applied twice.
                    Vector2 screenPosition = RenderMath.Reposition(Startpos);
                    spritebatch.Draw(SpriteToDraw, screenPosition, DrawRect, GetColour() * fAlpha, Rotation, DrawOrigin, NewScale * _scaleMultiplier, SpriteEffects.None, 0);


                    Startpos.X += DrawRect.Width * scale;

                }
            }
        }
    }
}
