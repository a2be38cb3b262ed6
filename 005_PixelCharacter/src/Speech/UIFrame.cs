/*
 * Draws a rectangular frame from pieces of one tile sheet: four corners, four edges stretched
 * between them, and a one-pixel background tinted and stretched to fill the inside. The
 * constructor lays out every piece relative to the frame's top-left using Size and a fixed scale
 * of 2. DrawUIFrame adds Offset plus vLocation and draws the background first, so corners and
 * edges sit on it. The colour methods change only the background tint. ClearUnputsOnThisFrame
 * consumes input points that fall inside the frame so later checks ignore them.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Input;

namespace PixelCharacter.Speech
{
    class UIFrame : GameObject
    {
        Vector2 Size;
        GameObject TopLeftCorner;
        GameObject TopRightCorner;
        GameObject BottomLeftCorner;
        GameObject BottomRightCorner;

        GameObject FrameLeftEdge;
        GameObject FrameRightEdge;
        GameObject FrameTopEdge;
        GameObject FrameBottomEdge;
        Vector2 ScaleSideEdge ;
        Vector2 ScaleTopEdge;

        GameObject WhitePixelBG;
        Vector2 WhitePixelScale;

        public UIFrame(Vector2 TopLeftPos, Vector2 _Size)
        {
            TopLeftCorner = new GameObject();
            TopLeftCorner.DrawRect = new Rectangle(49, 21, 4, 4);
            TopRightCorner = new GameObject();
            TopRightCorner.DrawRect = new Rectangle(55, 21, 4, 4);
            // Origins pin each right or bottom piece by its far side, so placing it at Size.X or
            // Size.Y keeps it inside the frame.
            TopRightCorner.DrawOrigin = new Vector2(4f, 0f);

            BottomLeftCorner = new GameObject();
            BottomLeftCorner.DrawRect = new Rectangle(49, 27, 4, 4);
            BottomLeftCorner.DrawOrigin = new Vector2(0f, 4f);
            BottomRightCorner = new GameObject();
            BottomRightCorner.DrawRect = new Rectangle(55, 27, 4, 4);
            BottomRightCorner.DrawOrigin = new Vector2(4f, 4f);

            FrameLeftEdge = new GameObject();
            FrameLeftEdge.DrawRect = new Rectangle(49, 25, 3, 1);
            FrameLeftEdge.DrawOrigin = new Vector2(0f, 0f);
            FrameRightEdge = new GameObject();
            FrameRightEdge.DrawRect = new Rectangle(56, 25, 3, 1);
            FrameRightEdge.DrawOrigin = new Vector2(3f, 0f);
            FrameTopEdge = new GameObject();
            FrameTopEdge.DrawRect = new Rectangle(53, 21, 1, 3);
            FrameTopEdge.DrawOrigin = new Vector2(0f, 0f);
            FrameBottomEdge = new GameObject();
            FrameBottomEdge.DrawRect = new Rectangle(53, 28, 1, 3);
            FrameBottomEdge.DrawOrigin = new Vector2(0f, 3f);

            float overallScale = 2.0f;

            // Only corners get a stored scale; edges and background get their scale passed at draw
            // time.
            TopLeftCorner.scale = overallScale;
            TopRightCorner.scale = overallScale;
            TopRightCorner.scale = overallScale;
            BottomRightCorner.scale = overallScale;
            BottomLeftCorner.scale= overallScale;

            vLocation = TopLeftPos;
            Size = _Size;

            TopRightCorner.vLocation = new Vector2(Size.X, 0.0f);
            BottomRightCorner.vLocation = new Vector2(Size.X, Size.Y);
            BottomLeftCorner.vLocation = new Vector2(0f, Size.Y);

            FrameLeftEdge.vLocation = new Vector2(0.0f, 4.0f*overallScale);
            FrameRightEdge.vLocation = new Vector2(Size.X, 4.0f * overallScale);
            FrameTopEdge.vLocation = new Vector2(4.0f * overallScale, 0.0f);
            FrameBottomEdge.vLocation = new Vector2(4.0f * overallScale, Size.Y);

            // Side edges start below the scaled 8-pixel top corner and stretch over the gap
            // between corners. For Size (100, 60), they sit at y 8 with a height scale of 60 - 16
            // = 44, covering 8 to 52, the span left between two 8-pixel corners.
            ScaleSideEdge = new Vector2(overallScale, Size.Y - overallScale * 8);
            // Top and bottom edges likewise span Size.X - 16. Their thickness is also multiplied
            // by Galvovio.ScreenRatioUpwardsMultiplier.Y.
            ScaleTopEdge = new Vector2(Size.X - overallScale * 8, overallScale * Galvovio.ScreenRatioUpwardsMultiplier.Y);

            WhitePixelBG = new GameObject();
            WhitePixelBG.DrawRect = new Rectangle(1, 1, 1, 1);
            WhitePixelBG.vLocation = new Vector2(3.0f * overallScale, 3.0f * overallScale * Galvovio.ScreenRatioUpwardsMultiplier.Y);

            // new Vector2(12) sets both components, so for Size (100, 60) the background scale is
            // (88, 48).
            WhitePixelScale = Size - new Vector2(overallScale * 6.0f);

            // The background starts with the enemy tint until another colour method is called.
            SetEnemyColour();

            WhitePixelBG.SetAlpha(false, 0f, 0.7f, 0.7f);
        }

        public void SetToPlayerHeldColour()
        {
            WhitePixelBG.SetAllColours(0.1f, 0.4f, 0.1f);
        }

        public void SetToNeutralColour()
        {
            WhitePixelBG.SetAllColours(0.1f, 0.1f, 0.4f);
        }
        public void SetEnemyColour()
        {
            WhitePixelBG.SetAllColours(0.4f, 0.1f, 0.1f);
        }
        public void SetToSubtleGrey()
        {
            WhitePixelBG.SetAllColours(0.3f, 0.3f, 0.3f);
        }

        public void ClearUnputsOnThisFrame(Vector2[] InputArray, Vector2 Offset)
        {
            for (int i = 0; i < InputArray.Length; i++)
            {
                // Points with negative X are skipped, including ones consumed earlier.
                if (InputArray[i].X >= 0f)
                {
                    if (MathStuff.CheckPointCollision(false, Offset + vLocation, 1f, Size.X, Size.Y, InputArray[i]))
                    {
                        // Moving the point far negative both consumes it and makes this loop skip
                        // it on later calls. The array is changed in place for the caller.
                        InputArray[i] = new Vector2(-10000f, -100000f);
                    }
                }
            }
        }

        public void DrawUIFrame(SpriteBatch pointspritebatch, Texture2D ComputerTiles, Vector2 Offset)
        {
            Vector2 _TruePos = Offset + vLocation;

            // The background goes first so the frame pieces draw over its edges.
            WhitePixelBG.Draw(pointspritebatch, ComputerTiles, _TruePos, WhitePixelScale);

            TopLeftCorner.Draw(pointspritebatch, ComputerTiles, _TruePos);
            TopRightCorner.Draw(pointspritebatch, ComputerTiles, _TruePos);
            BottomLeftCorner.Draw(pointspritebatch, ComputerTiles, _TruePos);
            BottomRightCorner.Draw(pointspritebatch, ComputerTiles, _TruePos);

            FrameLeftEdge.Draw(pointspritebatch, ComputerTiles, _TruePos, ScaleSideEdge);
            FrameRightEdge.Draw(pointspritebatch, ComputerTiles, _TruePos, ScaleSideEdge);
            FrameTopEdge.Draw(pointspritebatch, ComputerTiles, _TruePos, ScaleTopEdge);
            FrameBottomEdge.Draw(pointspritebatch, ComputerTiles, _TruePos, ScaleTopEdge);

        }
    }
}
