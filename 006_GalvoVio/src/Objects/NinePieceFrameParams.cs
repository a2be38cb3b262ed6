/*
 * Bundles the source rectangles for a nine-piece frame (one centre, four edges, four corners) with
 * a border scale, middle scales, a middle location and a middle alignment factor. The constructor
 * only copies its arguments into public fields for other code to read.
 */
using Microsoft.Xna.Framework;

namespace GalvoVio.Objects
{
    public class NinePieceFrameParams
    {
        /// <summary>
        /// Rectangle is a struct, so later edits to the caller's rectangles do not reach these
        /// fields.
        /// </summary>
        public Rectangle m_middleInitialDrawRect;
        public Rectangle m_leftInitialDrawRect;
        public Rectangle m_rightInitialDrawRect;
        public Rectangle m_topInitialDrawRect;
        public Rectangle m_bottomInitialDrawRect;
        public Rectangle m_topLeftInitialDrawRect;
        public Rectangle m_topRightInitialDrawRect;
        public Rectangle m_bottomLeftInitialDrawRect;
        public Rectangle m_bottomRightInitialDrawRect;
        /// <summary>
        /// Constructor defaults are border and middle scales of 2, middle location (512, 384) and
        /// alignment factor 0.
        /// </summary>
        public float m_borderScale;
        public float m_midScaleX;
        public float m_midScaleY;
        public float m_midLocationX;
        public float m_midLocationY;
        public float m_middleScaleToAlignWithBordersFactor;

        public NinePieceFrameParams(Rectangle _middle,
            Rectangle _left,
            Rectangle _right,
            Rectangle _top,
            Rectangle _bottom,
            Rectangle _topLeftCorner,
            Rectangle _topRightCorner,
            Rectangle _bottomLeftCorner,
            Rectangle _bottomRightCorner,
            float _borderScale = 2f,
            float _midScaleX = 2f,
            float _midScaleY = 2f,
            float _midLocationX = 512f,
            float _midLocationY = 384f,
            float _middleScaleToAlignWithBordersFactor = 0f)
        {

            m_middleInitialDrawRect = _middle;
            m_leftInitialDrawRect = _left;
            m_rightInitialDrawRect = _right;
            m_topInitialDrawRect = _top;
            m_bottomInitialDrawRect = _bottom;
            m_topLeftInitialDrawRect = _topLeftCorner;
            m_topRightInitialDrawRect = _topRightCorner;
            m_bottomLeftInitialDrawRect = _bottomLeftCorner;
            m_bottomRightInitialDrawRect = _bottomRightCorner;

            m_borderScale = _borderScale;
            m_midScaleX = _midScaleX;
            m_midScaleY = _midScaleY;
            m_midLocationX = _midLocationX;
            m_midLocationY = _midLocationY;
            m_middleScaleToAlignWithBordersFactor = _middleScaleToAlignWithBordersFactor;
        }
    }
}
