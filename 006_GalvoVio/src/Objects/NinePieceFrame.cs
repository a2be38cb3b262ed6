/*
 * Builds a resizable frame out of nine GameObject sprites: a stretchable middle, four edges and
 * four corners. It keeps all of them aligned around the middle piece. Either constructor creates
 * the pieces, assigns their source rectangles, anchors each border piece's DrawOrigin on its
 * outward side and gives all eight border pieces one scale. It then copies the rectangles and
 * origins into private fields, which the sizing properties read. UpdateBorderScales turns the
 * scalar scales into per-axis vectors, stretching the edges along the middle and applying
 * Galvovio.GreaterAspectRatio to one axis depending on Orientation.IsLandscape, and Follow
 * positions every border piece from the middle's location using those vectors. OnDraw repeats both
 * steps before drawing, so moving or rescaling the middle moves the whole frame, while OnUpdate
 * advances colours on the middle and right pieces and copies the right piece's colour to the other
 * border pieces.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace GalvoVio.Objects
{
    /***********************************************************************/

    public class NinePieceFrame
    {
        #region Nine Pieces

        // middle piece of the frame
        public GameObject middlePiece;
        /// <summary>
        /// Per-axis scale passed to the middle piece's Draw. UpdateBorderScales also copies it into
        /// the vertical scale of the left and right pieces and the horizontal scale of the top and
        /// bottom pieces, so a change here reaches the borders only at the next OnDraw.
        /// </summary>
        public Vector2 middleScale;

        // border pieces
        // left, right, top and bottom

        public GameObject leftPiece;
        /// <summary>
        /// Per-axis scale the left piece is drawn with. UpdateBorderScales recomputes it from
        /// leftPiece.scale and middleScale; until that first runs it is zero, and so is LeftWidth.
        /// </summary>
        Vector2 m_leftVScale;

        public GameObject rightPiece;
        /// <summary>
        /// Right piece's drawing scale; its Y always copies the left piece's Y, so both sides get
        /// the same length.
        /// </summary>
        Vector2 m_rightVScale;

        public GameObject topPiece;
        /// <summary>
        /// Top edge scale: X copies middleScale.X so the edge spans the middle, and Y is
        /// topPiece.scale, multiplied by the aspect factor in landscape.
        /// </summary>
        Vector2 m_topVScale;

        public GameObject bottomPiece;
        /// <summary>
        /// Bottom edge scale, built the same way as the top with bottomPiece.scale.
        /// </summary>
        Vector2 m_bottomVScale;

        // and corner pieces
        // top left, top right, bottom left and bottom right

        public GameObject topLeftCornerPiece;
        /// <summary>
        /// Corner scales use the corner's own scale on both axes, with the aspect factor on Y in
        /// landscape and on X in portrait.
        /// </summary>
        Vector2 m_topLeftVScale;
        public GameObject topRightCornerPiece;
        Vector2 m_topRightVScale;

        public GameObject bottomLeftCornerPiece;
        Vector2 m_bottomLeftVScale;
        public GameObject bottomRightCornerPiece;
        Vector2 m_bottomRightVScale;

        #endregion

        /*******************************************************************/

        #region Sizing Members

        public float BorderScale
        {
            // Reads the top-left corner's scale as the border's scale. Both constructors give all
            // eight border pieces the same value, so this matches the others unless a piece's
            // scale is changed afterwards.
            get
            {
                return topLeftCornerPiece.scale;
            }
        }

        /// <summary>
        /// Read-only views of the vectors computed by UpdateBorderScales. Vector2 is a struct, so
        /// each getter returns a copy, and callers cannot alter what Draw uses.
        /// </summary>
        public Vector2 LeftPieceVScale { get { return m_leftVScale; } }

        public Vector2 RightPieceVScale { get { return m_rightVScale; } }

        public Vector2 BottomPieceVScale { get { return m_bottomVScale; } }

        public Vector2 TopPieceVScale { get { return m_topVScale; } }

        public Vector2 TopLeftCornerPieceVScale { get { return m_topLeftVScale; } }

        public Vector2 TopRightCornerPieceVScale { get { return m_topRightVScale; } }

        public Vector2 BottomLeftCornerPieceVScale { get { return m_bottomLeftVScale; } }

        public Vector2 BottomRightCornerPieceVScale { get { return m_bottomRightVScale; } }

        /*******************************************************************/

        public float MiddleWidth
        {
            get
            {
                // Scaled width of the middle: middleScale.X times the saved source width, e.g. 2 ×
                // 100 = 200. It reads the rectangle saved at construction, so a later SetDrawRects
                // call does not change it.
                return middleScale.X * m_middleInitialDrawRect.Width;
            }
        }

        public float MiddleHeight
        {
            get
            {
                // Scaled height of the middle, e.g. 2 × 60 = 120 for a 60-pixel source.
                return middleScale.Y * m_middleInitialDrawRect.Height;
            }
        }

        public float MiddleHeightFromYScale(float _yScale)
        {
            // Height the middle would have at the given vertical scale, without touching
            // middleScale; e.g. 1.5 with a 60-pixel source gives 90.
            return _yScale * m_middleInitialDrawRect.Height;
        }

        public int TotalDrawRectWidth
        {
            get
            {
                // Unscaled sum of the saved source widths of the middle, left and right pieces,
                // i.e. the frame's width in sprite-sheet pixels at scale 1.
                return m_middleInitialDrawRect.Width
                    + m_leftInitialDrawRect.Width
                    + m_rightInitialDrawRect.Width;
            }
        }

        public int TotalDrawRectHeight
        {
            get
            {
                // Unscaled sum of the saved source heights of the middle, top and bottom pieces.
                return m_middleInitialDrawRect.Height +
                    m_topInitialDrawRect.Height +
                    m_bottomInitialDrawRect.Height;
            }
        }

        public int TopAndBottomDrawRectHeight
        {
            get
            {
                // Unscaled combined source height of the two horizontal borders only.
                return m_topInitialDrawRect.Height
                    + m_bottomInitialDrawRect.Height;
            }
        }

        public int LeftAndRightDrawRectWidth
        {
            get
            {
                // Unscaled combined source width of the two vertical borders only.
                return m_leftInitialDrawRect.Width
                    + m_rightInitialDrawRect.Width;
            }
        }

        /*******************************************************************/

        public float LeftWidth
        {
            get
            {
                // Scaled width of the left border: m_leftVScale.X times the saved source width. In
                // landscape with scale 2 and an 8-pixel source it is 16; in portrait the result
                // also carries Galvovio.GreaterAspectRatio. It is 0 before UpdateBorderScales has
                // run.
                return m_leftVScale.X * m_leftInitialDrawRect.Width;
            }
        }

        public float RightWidth
        {
            get
            {
                // Scaled width of the right border, computed like LeftWidth.
                return m_rightVScale.X * m_rightInitialDrawRect.Width;
            }
        }

        public float TopHeight
        {
            get
            {
                // Scaled thickness of the top border. In landscape it carries the
                // Galvovio.GreaterAspectRatio factor; in portrait it is topPiece.scale times the
                // source height.
                return m_topVScale.Y * m_topInitialDrawRect.Height;
            }
        }

        public float BottomHeight
        {
            get
            {
                // Scaled thickness of the bottom border, computed like TopHeight.
                return m_bottomVScale.Y * m_bottomInitialDrawRect.Height;
            }
        }

        /***********************************************/

        public float LeftAndRightBorderWidth
        {
            get
            {
                // Both side borders together, e.g. 16 + 16 = 32.
                return LeftWidth + RightWidth;
            }
        }

        public float TopAndBottomBorderHeight
        {
            get
            {
                // Both horizontal borders together.
                return TopHeight + BottomHeight;
            }
        }

        public float TotalWidth
        {
            get
            {
                // Full scaled width from outer left edge to outer right edge, e.g. 200 + 32 = 232.
                return MiddleWidth + LeftAndRightBorderWidth;
            }
        }

        public float TotalHeight
        {
            get
            {
                // Full scaled height from outer top edge to outer bottom edge.
                return MiddleHeight + TopAndBottomBorderHeight;
            }
        }

        /*******************************************************************/

        public float CenterToLeftEdgeWidth
        {
            get
            {
                // Distance from the middle's centre to the frame's outer left edge: half the
                // middle width plus the left border, e.g. 100 + 16 = 116. Follow uses it to place
                // the left piece.
                return 0.5f * MiddleWidth + LeftWidth;
            }
        }

        public float CenterToRightEdgeWidth
        {
            get
            {
                // Mirror of CenterToLeftEdgeWidth using the right border, so the two differ only
                // if the side borders differ in width.
                return 0.5f * MiddleWidth + RightWidth;
            }
        }

        public float CenterToTopEdgeHeight
        {
            get
            {
                // Half the middle height plus the top border; Follow uses it to place the top
                // piece.
                return 0.5f * MiddleHeight + TopHeight;
            }
        }

        public float CenterToBottomEdgeHeight
        {
            get
            {
                // Half the middle height plus the bottom border; Follow uses it to place the
                // bottom piece.
                return 0.5f * MiddleHeight + BottomHeight;
            }
        }

        /*******************************************************************/

        public float TopEdge
        {
            get
            {
                // Outer top edge in world coordinates. It treats middlePiece.vLocation as the
                // middle's centre, which holds because the constructors call SetDrawOriginToCentre
                // on it. After Follow this equals topPiece.vLocation.Y.
                return middlePiece.vLocation.Y - CenterToTopEdgeHeight;
            }
        }

        public float BottomEdge
        {
            get
            {
                // Outer bottom edge; after Follow this equals bottomPiece.vLocation.Y.
                return middlePiece.vLocation.Y + CenterToBottomEdgeHeight;
            }
        }

        public float LeftEdge
        {
            get
            {
                // Outer left edge, e.g. 512 − 116 = 396; after Follow this equals
                // leftPiece.vLocation.X.
                return middlePiece.vLocation.X - CenterToLeftEdgeWidth;
            }
        }

        public float RightEdge
        {
            get
            {
                // Outer right edge, e.g. 512 + 116 = 628.
                return middlePiece.vLocation.X + CenterToRightEdgeWidth;
            }
        }

        /***********************************************/

        public Vector2 TopLeftCorner
        {
            get
            {
                // Outer corners combine the edge properties, so each reflects the scales from the
                // most recent UpdateBorderScales.
                return new Vector2(LeftEdge, TopEdge);
            }
        }

        public Vector2 BottomRightCorner
        {
            get
            {
                return new Vector2(RightEdge, BottomEdge);
            }
        }

        public Vector2 TopRightCorner
        {
            get
            {
                return new Vector2(RightEdge, TopEdge);
            }
        }

        public Vector2 BottomLeftCorner
        {
            get
            {
                return new Vector2(LeftEdge, BottomEdge);
            }
        }

        /*******************************************************************/

        public float MiddlePieceTopEdge
        {
            get
            {
                // Top edge of the middle piece alone, excluding the border; with centre Y 384 and
                // middle height 120 it is 324.
                return middlePiece.vLocation.Y - 0.5f * MiddleHeight;
            }
        }

        public float MiddlePieceBottomEdge
        {
            get
            {
                // Bottom edge of the middle alone, e.g. 384 + 60 = 444.
                return middlePiece.vLocation.Y + 0.5f * MiddleHeight;
            }
        }

        public float MiddlePieceLeftEdge
        {
            get
            {
                // Left edge of the middle alone, e.g. 512 − 100 = 412, which equals LeftEdge plus
                // LeftWidth (396 + 16).
                return middlePiece.vLocation.X - 0.5f * MiddleWidth;
            }
        }

        public float MiddlePieceRightEdge
        {
            get
            {
                // Right edge of the middle alone, e.g. 512 + 100 = 612.
                return middlePiece.vLocation.X + 0.5f * MiddleWidth;
            }
        }

        /***********************************************/

        public Vector2 MiddlePieceTopLeftCorner
        {
            get
            {
                // Corners of the middle area inside the border, built from the middle-only edges.
                return new Vector2(MiddlePieceLeftEdge, MiddlePieceTopEdge);
            }
        }

        public Vector2 MiddlePieceBottomRightCorner
        {
            get
            {
                return new Vector2(MiddlePieceRightEdge, MiddlePieceBottomEdge);
            }
        }

        public Vector2 MiddlePieceBottomLeftCorner
        {
            get
            {
                return new Vector2(MiddlePieceLeftEdge, MiddlePieceBottomEdge);
            }
        }

        public Vector2 MiddlePieceTopRightCorner
        {
            get
            {
                return new Vector2(MiddlePieceRightEdge, MiddlePieceTopEdge);
            }
        }

        /*******************************************************************/

        public Rectangle MiddlePieceInitialDrawRect
        {
            get
            {
                // Returns the middle's source rectangle as saved at construction, not the piece's
                // current DrawRect.
                return m_middleInitialDrawRect;
            }
        }

        #endregion

        /*******************************************************************/

        #region DrawRect Assignment

        public void SetDrawRects(
            Rectangle _middle,
            Rectangle _left,
            Rectangle _right,
            Rectangle _top,
            Rectangle _bottom,
            Rectangle _topLeftCorner,
            Rectangle _topRightCorner,
            Rectangle _bottomLeftCorner,
            Rectangle _bottomRightCorner)
        {
            // Assigns each piece's source rectangle on the sprite sheet. Only the pieces change;
            // the saved copies read by the sizing properties are filled by SaveInitialDrawRects in
            // the constructors. Calling this later therefore alters what is drawn but not
            // TotalWidth, LeftWidth and the like.
            middlePiece.DrawRect = _middle;
            leftPiece.DrawRect = _left;
            rightPiece.DrawRect = _right;
            topPiece.DrawRect = _top;
            bottomPiece.DrawRect = _bottom;
            topLeftCornerPiece.DrawRect = _topLeftCorner;
            topRightCornerPiece.DrawRect = _topRightCorner;
            bottomLeftCornerPiece.DrawRect = _bottomLeftCorner;
            bottomRightCornerPiece.DrawRect = _bottomRightCorner;
        }

        #endregion

        /*******************************************************************/

        #region Saving Initial Data

        Rectangle m_middleInitialDrawRect;
        /// <summary>
        /// Source rectangles copied once, after the constructors assign rectangles and origins;
        /// every width and height property above computes from these rather than from the pieces.
        /// </summary>
        Rectangle m_leftInitialDrawRect;
        Rectangle m_rightInitialDrawRect;
        Rectangle m_topInitialDrawRect;
        Rectangle m_bottomInitialDrawRect;
        Rectangle m_topLeftInitialDrawRect;
        Rectangle m_topRightInitialDrawRect;
        Rectangle m_bottomLeftInitialDrawRect;
        Rectangle m_bottomRightInitialDrawRect;

        /// <summary>
        /// Draw origins copied at the same moment as the rectangles.
        /// </summary>
        Vector2 m_middleInitialDrawOrigin;
        Vector2 m_leftInitialDrawOrigin;
        Vector2 m_rightInitialDrawOrigin;
        Vector2 m_topInitialDrawOrigin;
        Vector2 m_bottomInitialDrawOrigin;
        Vector2 m_topLeftInitialDrawOrigin;
        Vector2 m_topRightInitialDrawOrigin;
        Vector2 m_bottomLeftInitialDrawOrigin;
        Vector2 m_bottomRightInitialDrawOrigin;

        /***********************************************************/

        // Copy the drawrects and draworigins of various pieces 
        // to  local variables.
        // The intention is to prevent the gameobjects from
        // manipulating rect and origins directly.
        private void SaveInitialDrawRectsAndDrawOrigins()
        {
            // Must run after rectangles and origins are set and before UpdateBorderScales and
            // Follow, whose sizes depend on the saved rectangles.
            SaveInitialDrawRects();
            SaveInitialDrawOrigins();
        }

        private void SaveInitialDrawRects()
        {
            // Builds a new Rectangle from the piece's current fields, so the saved value does not
            // change when the piece's DrawRect is later reassigned.
            m_middleInitialDrawRect = new Rectangle(
                                                middlePiece.DrawRect.X,
                                                middlePiece.DrawRect.Y,
                                                middlePiece.DrawRect.Width,
                                                middlePiece.DrawRect.Height);

            m_leftInitialDrawRect = new Rectangle(
                                                leftPiece.DrawRect.X,
                                                leftPiece.DrawRect.Y,
                                                leftPiece.DrawRect.Width,
                                                leftPiece.DrawRect.Height);

            m_rightInitialDrawRect = new Rectangle(
                                                rightPiece.DrawRect.X,
                                                rightPiece.DrawRect.Y,
                                                rightPiece.DrawRect.Width,
                                                rightPiece.DrawRect.Height);

            m_topInitialDrawRect = new Rectangle(
                                                topPiece.DrawRect.X,
                                                topPiece.DrawRect.Y,
                                                topPiece.DrawRect.Width,
                                                topPiece.DrawRect.Height);

            m_bottomInitialDrawRect = new Rectangle(
                                                bottomPiece.DrawRect.X,
                                                bottomPiece.DrawRect.Y,
                                                bottomPiece.DrawRect.Width,
                                                bottomPiece.DrawRect.Height);

            m_topLeftInitialDrawRect = new Rectangle(
                                                topLeftCornerPiece.DrawRect.X,
                                                topLeftCornerPiece.DrawRect.Y,
                                                topLeftCornerPiece.DrawRect.Width,
                                                topLeftCornerPiece.DrawRect.Height);

            m_topRightInitialDrawRect = new Rectangle(
                                                topRightCornerPiece.DrawRect.X,
                                                topRightCornerPiece.DrawRect.Y,
                                                topRightCornerPiece.DrawRect.Width,
                                                topRightCornerPiece.DrawRect.Height);

            m_bottomLeftInitialDrawRect = new Rectangle(
                                                bottomLeftCornerPiece.DrawRect.X,
                                                bottomLeftCornerPiece.DrawRect.Y,
                                                bottomLeftCornerPiece.DrawRect.Width,
                                                bottomLeftCornerPiece.DrawRect.Height);

            m_bottomRightInitialDrawRect = new Rectangle(
                                                bottomRightCornerPiece.DrawRect.X,
                                                bottomRightCornerPiece.DrawRect.Y,
                                                bottomRightCornerPiece.DrawRect.Width,
                                                bottomRightCornerPiece.DrawRect.Height);
        }

        private void SaveInitialDrawOrigins()
        {
            // Same copying for the origins, one new Vector2 per piece.
            m_middleInitialDrawOrigin = new Vector2(
                                                middlePiece.DrawOrigin.X,
                                                middlePiece.DrawOrigin.Y);

            m_leftInitialDrawOrigin = new Vector2(
                                                leftPiece.DrawOrigin.X,
                                                leftPiece.DrawOrigin.Y);

            m_rightInitialDrawOrigin = new Vector2(
                                                rightPiece.DrawOrigin.X,
                                                rightPiece.DrawOrigin.Y);

            m_topInitialDrawOrigin = new Vector2(
                                                topPiece.DrawOrigin.X,
                                                topPiece.DrawOrigin.Y);

            m_bottomInitialDrawOrigin = new Vector2(
                                                bottomPiece.DrawOrigin.X,
                                                bottomPiece.DrawOrigin.Y);

            m_topLeftInitialDrawOrigin = new Vector2(
                                                topLeftCornerPiece.DrawOrigin.X,
                                                topLeftCornerPiece.DrawOrigin.Y);

            m_topRightInitialDrawOrigin = new Vector2(
                                                topRightCornerPiece.DrawOrigin.X,
                                                topRightCornerPiece.DrawOrigin.Y);

            m_bottomLeftInitialDrawOrigin = new Vector2(
                                                bottomLeftCornerPiece.DrawOrigin.X,
                                                bottomLeftCornerPiece.DrawOrigin.Y);

            m_bottomRightInitialDrawOrigin = new Vector2(
                                                bottomRightCornerPiece.DrawOrigin.X,
                                                bottomRightCornerPiece.DrawOrigin.Y);
        }

        #endregion

        /*******************************************************************/

        #region Constructor and Setup Members

        // filling in the drawrects as parameters
        public void SetDrawRects(NinePieceFrameParams _frameParams)
        {
            // Same assignment as the Rectangle overload, taking the rectangles from a
            // NinePieceFrameParams. Like that overload it leaves the saved copies untouched.
            middlePiece.DrawRect = _frameParams.m_middleInitialDrawRect;
            leftPiece.DrawRect = _frameParams.m_leftInitialDrawRect;
            rightPiece.DrawRect = _frameParams.m_rightInitialDrawRect;
            topPiece.DrawRect = _frameParams.m_topInitialDrawRect;
            bottomPiece.DrawRect = _frameParams.m_bottomInitialDrawRect;
            topLeftCornerPiece.DrawRect = _frameParams.m_topLeftInitialDrawRect;
            topRightCornerPiece.DrawRect = _frameParams.m_topRightInitialDrawRect;
            bottomLeftCornerPiece.DrawRect = _frameParams.m_bottomLeftInitialDrawRect;
            bottomRightCornerPiece.DrawRect = _frameParams.m_bottomRightInitialDrawRect;
        }

        // for loading manually
        public NinePieceFrame(
            Rectangle _middle,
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
            float _middleScaleToAlignWithBordersFactor = 0f
            )
        {

            // The pieces are created before any rectangle is assigned, since SetDrawRects writes
            // into them.
            middlePiece = new GameObject();
            leftPiece = new GameObject();
            rightPiece = new GameObject();
            topPiece = new GameObject();
            bottomPiece = new GameObject();
            topLeftCornerPiece = new GameObject();
            topRightCornerPiece = new GameObject();
            bottomLeftCornerPiece = new GameObject();
            bottomRightCornerPiece = new GameObject();

            // Only middleScale comes from the arguments. The eight border vectors start at zero
            // and get their values from UpdateBorderScales at the end of the constructor.
            middleScale = new Vector2(_midScaleX, _midScaleY);
            m_leftVScale = new Vector2();
            m_rightVScale = new Vector2();
            m_topVScale = new Vector2();
            m_bottomVScale = new Vector2();
            m_topLeftVScale = new Vector2();
            m_topRightVScale = new Vector2();
            m_bottomLeftVScale = new Vector2();
            m_bottomRightVScale = new Vector2();

            SetDrawRects(_middle, _left, _right, _top, _bottom, _topLeftCorner,
                _topRightCorner, _bottomLeftCorner, _bottomRightCorner);

            // Centring the middle's origin makes vLocation its centre, which every edge and
            // centre-to-edge property assumes.
            middlePiece.SetDrawOriginToCentre();

            // By default the middle's centre is placed at (512, 384).
            middlePiece.vLocation.X = _midLocationX;
            middlePiece.vLocation.Y = _midLocationY;

            // Each border piece is anchored on its outward side; the left piece uses its
            // left-centre, so Follow can put that anchor on LeftEdge. The origin is computed from
            // DrawRect, so the rectangles must be set first.
            leftPiece.DrawOrigin = new Vector2(0, leftPiece.DrawRect.Height * 0.5f);
            leftPiece.scale = _borderScale;

            // Right piece anchored at its right-centre, mirroring the left.
            rightPiece.DrawOrigin = new Vector2(rightPiece.DrawRect.Width, rightPiece.DrawRect.Height * 0.5f);
            rightPiece.scale = _borderScale;

            // Top piece anchored at its top-centre; the bottom piece below is anchored at its
            // bottom-centre.
            topPiece.DrawOrigin = new Vector2(topPiece.DrawRect.Width * 0.5f, 0);
            topPiece.scale = _borderScale;

            bottomPiece.DrawOrigin = new Vector2(bottomPiece.DrawRect.Width * 0.5f, bottomPiece.DrawRect.Height);
            bottomPiece.scale = _borderScale;

            // Each corner is anchored at its outer corner: (0,0) here, (width,0) for top-right,
            // (0,height) for bottom-left and (width,height) for bottom-right. These match the
            // outer corner points Follow gives them.
            topLeftCornerPiece.DrawOrigin = new Vector2(0, 0);
            topLeftCornerPiece.scale = _borderScale;

            topRightCornerPiece.DrawOrigin = new Vector2(topRightCornerPiece.DrawRect.Width, 0);
            topRightCornerPiece.scale = _borderScale;

            bottomLeftCornerPiece.DrawOrigin = new Vector2(0, bottomLeftCornerPiece.DrawRect.Height);
            bottomLeftCornerPiece.scale = _borderScale;

            bottomRightCornerPiece.DrawOrigin = new Vector2(bottomRightCornerPiece.DrawRect.Width, bottomRightCornerPiece.DrawRect.Height);
            bottomRightCornerPiece.scale = _borderScale;

            // Saved after rectangles and origins are final; the sizing properties that Follow uses
            // read these copies.
            SaveInitialDrawRectsAndDrawOrigins();

            // Order matters here. OnUpdate copies the right piece's colour to the other border
            // pieces, and UpdateBorderScales fills the per-axis scales. Follow needs those scales
            // through the centre-to-edge properties: run earlier, it would see zero border widths
            // and put the sides on the middle's edges.
            OnUpdate(0f);
            UpdateBorderScales();
            Follow();
        }

        // when loading from file
        // the frame params are already setup and body/pieces have been defined
        public NinePieceFrame(NinePieceFrameParams _frameParams)
        {
            // Same setup as the manual constructor with every value from _frameParams. middleScale
            // is set first here, but nothing in this constructor reads it before
            // UpdateBorderScales.
            middleScale = new Vector2(_frameParams.m_midScaleX, _frameParams.m_midScaleY);

            middlePiece = new GameObject();
            leftPiece = new GameObject();
            rightPiece = new GameObject();
            topPiece = new GameObject();
            bottomPiece = new GameObject();
            topLeftCornerPiece = new GameObject();
            topRightCornerPiece = new GameObject();
            bottomLeftCornerPiece = new GameObject();
            bottomRightCornerPiece = new GameObject();

            SetDrawRects(
                _frameParams.m_middleInitialDrawRect,
                _frameParams.m_leftInitialDrawRect,
                _frameParams.m_rightInitialDrawRect,
                _frameParams.m_topInitialDrawRect,
                _frameParams.m_bottomInitialDrawRect,
                _frameParams.m_topLeftInitialDrawRect,
                _frameParams.m_topRightInitialDrawRect,
                _frameParams.m_bottomLeftInitialDrawRect,
                _frameParams.m_bottomRightInitialDrawRect);

            // As in the manual constructor, the middle's origin is centred so vLocation is its
            // centre.
            middlePiece.SetDrawOriginToCentre();

            middlePiece.vLocation.X = _frameParams.m_midLocationX;
            middlePiece.vLocation.Y = _frameParams.m_midLocationY;

            // Border anchors and the shared border scale match the manual constructor, with
            // m_borderScale in place of _borderScale.
            leftPiece.DrawOrigin = new Vector2(0, leftPiece.DrawRect.Height * 0.5f);
            leftPiece.scale = _frameParams.m_borderScale;

            rightPiece.DrawOrigin = new Vector2(rightPiece.DrawRect.Width, rightPiece.DrawRect.Height * 0.5f);
            rightPiece.scale = _frameParams.m_borderScale;

            topPiece.DrawOrigin = new Vector2(topPiece.DrawRect.Width * 0.5f, 0);
            topPiece.scale = _frameParams.m_borderScale;

            bottomPiece.DrawOrigin = new Vector2(bottomPiece.DrawRect.Width * 0.5f, bottomPiece.DrawRect.Height);
            bottomPiece.scale = _frameParams.m_borderScale;

            topLeftCornerPiece.DrawOrigin = new Vector2(0, 0);
            topLeftCornerPiece.scale = _frameParams.m_borderScale;

            topRightCornerPiece.DrawOrigin = new Vector2(topRightCornerPiece.DrawRect.Width, 0);
            topRightCornerPiece.scale = _frameParams.m_borderScale;

            bottomLeftCornerPiece.DrawOrigin = new Vector2(0, bottomLeftCornerPiece.DrawRect.Height);
            bottomLeftCornerPiece.scale = _frameParams.m_borderScale;

            bottomRightCornerPiece.DrawOrigin = new Vector2(bottomRightCornerPiece.DrawRect.Width, bottomRightCornerPiece.DrawRect.Height);
            bottomRightCornerPiece.scale = _frameParams.m_borderScale;

            // Saved once the rectangles and origins from the params are in place.
            SaveInitialDrawRectsAndDrawOrigins();

            // Same order as the manual constructor, for the same reasons.
            OnUpdate(0f);
            UpdateBorderScales();
            Follow();
        }

        /*******************************************************************/

        // makes the sides follow the middle piece's movements
        private void Follow()
        {
            // Side pieces share the middle's Y and the top and bottom share its X, so they stay
            // centred on the middle along their length.
            rightPiece.vLocation.Y = leftPiece.vLocation.Y = middlePiece.vLocation.Y;
            topPiece.vLocation.X = bottomPiece.vLocation.X = middlePiece.vLocation.X;

            // Each edge piece's anchor goes on the frame's outer edge, e.g. 512 − 116 = 396 for
            // the left piece with a 200-wide middle and a 16-wide border.
            leftPiece.vLocation.X = middlePiece.vLocation.X - CenterToLeftEdgeWidth;
            rightPiece.vLocation.X = middlePiece.vLocation.X + CenterToRightEdgeWidth;

            // Top and bottom anchors go on the outer top and bottom edges, e.g. 384 − (60 + top
            // height).
            topPiece.vLocation.Y = middlePiece.vLocation.Y - CenterToTopEdgeHeight;
            bottomPiece.vLocation.Y = middlePiece.vLocation.Y + CenterToBottomEdgeHeight;

            // Corners take X from the left or right piece and Y from the top or bottom piece, so
            // the edges must be placed first. Moved above them, the corners would keep the
            // previous positions.
            topLeftCornerPiece.vLocation.X = leftPiece.vLocation.X;
            topLeftCornerPiece.vLocation.Y = topPiece.vLocation.Y;

            topRightCornerPiece.vLocation.X = rightPiece.vLocation.X;
            topRightCornerPiece.vLocation.Y = topPiece.vLocation.Y;

            bottomLeftCornerPiece.vLocation.X = leftPiece.vLocation.X;
            bottomLeftCornerPiece.vLocation.Y = bottomPiece.vLocation.Y;

            bottomRightCornerPiece.vLocation.X = rightPiece.vLocation.X;
            bottomRightCornerPiece.vLocation.Y = bottomPiece.vLocation.Y;
        }

        private void UpdateBorderScales()
        {
            // _shrinkFactor holds Galvovio.GreaterAspectRatio in both branches. It applies to the
            // vertical axis in landscape and to the horizontal axis in portrait.
            float _shrinkFactor;

            // Landscape: sides and corners keep their plain scale horizontally, while top, bottom
            // and corners get the factor vertically. If the factor were 1.5 with scale 2, the
            // top's Y scale would be 3 and each corner's scale (2, 3).
            if (Orientation.IsLandscape)
            {
                m_leftVScale.X = leftPiece.scale;
                // Sides stretch vertically with the middle, so their length equals MiddleHeight
                // when their source height equals the middle's.
                m_leftVScale.Y = middleScale.Y;

                m_rightVScale.X = rightPiece.scale;
                // Right copies left's Y so both sides always have the same length scale.
                m_rightVScale.Y = m_leftVScale.Y;

                _shrinkFactor = Galvovio.GreaterAspectRatio;

                // Top and bottom stretch horizontally with the middle; the bottom copies the top's
                // X.
                m_topVScale.X = middleScale.X;
                m_topVScale.Y = topPiece.scale * _shrinkFactor;

                m_bottomVScale.X = m_topVScale.X;
                m_bottomVScale.Y = bottomPiece.scale * _shrinkFactor;

                m_topLeftVScale.X = topLeftCornerPiece.scale;
                m_topLeftVScale.Y = topLeftCornerPiece.scale * _shrinkFactor;

                m_topRightVScale.X = topRightCornerPiece.scale;
                m_topRightVScale.Y = topRightCornerPiece.scale * _shrinkFactor;

                m_bottomLeftVScale.X = bottomLeftCornerPiece.scale;
                m_bottomLeftVScale.Y = bottomLeftCornerPiece.scale * _shrinkFactor;

                m_bottomRightVScale.X = bottomRightCornerPiece.scale;
                m_bottomRightVScale.Y = bottomRightCornerPiece.scale * _shrinkFactor;
            }
            else
            {
                // Portrait: the factor moves to the horizontal axis of the sides and corners,
                // while top and bottom keep their plain vertical scale.
                _shrinkFactor = Galvovio.GreaterAspectRatio;
                m_leftVScale.X = leftPiece.scale * _shrinkFactor;
                m_leftVScale.Y = middleScale.Y;

                m_rightVScale.X = rightPiece.scale * _shrinkFactor;
                m_rightVScale.Y = m_leftVScale.Y;

                m_topVScale.X = middleScale.X;
                m_topVScale.Y = topPiece.scale;

                m_bottomVScale.X = m_topVScale.X;
                m_bottomVScale.Y = bottomPiece.scale;

                m_topLeftVScale.X = topLeftCornerPiece.scale * _shrinkFactor;
                m_topLeftVScale.Y = topLeftCornerPiece.scale;

                m_topRightVScale.X = topRightCornerPiece.scale * _shrinkFactor;
                m_topRightVScale.Y = topRightCornerPiece.scale;

                m_bottomLeftVScale.X = bottomLeftCornerPiece.scale * _shrinkFactor;
                m_bottomLeftVScale.Y = bottomLeftCornerPiece.scale;

                m_bottomRightVScale.X = bottomRightCornerPiece.scale * _shrinkFactor;
                m_bottomRightVScale.Y = bottomRightCornerPiece.scale;
            }
        }

        /*******************************************************************/

        // OnUpdate is presently called in the constructor
        public void OnUpdate(float _deltaTime)
        {
            // The middle advances its own colours independently of the border.
            middlePiece.UpdateColours(_deltaTime);

            // only the right piece updates its colours, the other border pieces copy them
            rightPiece.UpdateColours(_deltaTime);

            // Chained assignment copies the right piece's channels to the seven other border
            // pieces. After each call all eight border pieces share one colour, and any colour set
            // directly on the seven is overwritten.
            bottomRightCornerPiece.fRed = bottomLeftCornerPiece.fRed = topRightCornerPiece.fRed = topLeftCornerPiece.fRed
                = topPiece.fRed = bottomPiece.fRed = leftPiece.fRed = rightPiece.fRed;

            bottomRightCornerPiece.fGreen = bottomLeftCornerPiece.fGreen = topRightCornerPiece.fGreen = topLeftCornerPiece.fGreen
                = topPiece.fGreen = bottomPiece.fGreen = leftPiece.fGreen = rightPiece.fGreen;

            bottomRightCornerPiece.fBlue = bottomLeftCornerPiece.fBlue = topRightCornerPiece.fBlue = topLeftCornerPiece.fBlue
                = topPiece.fBlue = bottomPiece.fBlue = leftPiece.fBlue = rightPiece.fBlue;

            bottomRightCornerPiece.fAlpha = bottomLeftCornerPiece.fAlpha = topRightCornerPiece.fAlpha = topLeftCornerPiece.fAlpha
                = topPiece.fAlpha = bottomPiece.fAlpha = leftPiece.fAlpha = rightPiece.fAlpha;
        }

        /*******************************************************************/

        // only draws the frame pieces
        public void OnDrawFrameOnly(SpriteBatch _targetSpriteBatch, Texture2D _targetSpriteSheet, Vector2 _offset)
        {
            // Draws with the scales from the most recent UpdateBorderScales and the positions from
            // the most recent Follow, recomputing neither. After moving or rescaling the middle,
            // use OnDraw so the border catches up. _offset is passed unchanged to every piece.
            leftPiece.Draw(_targetSpriteBatch, _targetSpriteSheet, _offset, m_leftVScale);
            rightPiece.Draw(_targetSpriteBatch, _targetSpriteSheet, _offset, m_rightVScale);

            topPiece.Draw(_targetSpriteBatch, _targetSpriteSheet, _offset, m_topVScale);
            bottomPiece.Draw(_targetSpriteBatch, _targetSpriteSheet, _offset, m_bottomVScale);

            topLeftCornerPiece.Draw(_targetSpriteBatch, _targetSpriteSheet, _offset, m_topLeftVScale);
            topRightCornerPiece.Draw(_targetSpriteBatch, _targetSpriteSheet, _offset, m_topRightVScale);

            bottomLeftCornerPiece.Draw(_targetSpriteBatch, _targetSpriteSheet, _offset, m_bottomLeftVScale);
            bottomRightCornerPiece.Draw(_targetSpriteBatch, _targetSpriteSheet, _offset, m_bottomRightVScale);
        }

        public void OnDrawMiddleOnly(SpriteBatch _targetSpriteBatch, Texture2D _targetSpriteSheet, Vector2 _offset)
        {
            // The middle is drawn with middleScale directly; unlike the border pieces it has no
            // separate per-axis field.
            middlePiece.Draw(_targetSpriteBatch, _targetSpriteSheet, _offset, middleScale);
        }

        public void OnDraw(SpriteBatch _targetSpriteBatch, Texture2D _targetSpriteSheet, Vector2 _offset)
        {
            // Scales and positions are recomputed on every draw, so changes since the last frame
            // are picked up: middleScale, middlePiece.vLocation, piece scales or orientation.
            // UpdateBorderScales must come before Follow.
            UpdateBorderScales();
            Follow();

            // The middle is submitted before the frame pieces, so with a SpriteBatch that draws in
            // submission order the border appears over it where they overlap.
            OnDrawMiddleOnly(_targetSpriteBatch, _targetSpriteSheet, _offset);
            OnDrawFrameOnly(_targetSpriteBatch, _targetSpriteSheet, _offset);
        }


        #endregion
    }

    /***********************************************************************/
}
