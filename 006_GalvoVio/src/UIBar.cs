/*
 * A progress bar built from five tinted sprites that all share one white-pixel rectangle. The
 * outer and inner frames are drawn centred, while a lowlight, a highlight and the fill are drawn
 * from their centre-left so their width can follow the fullness. SetPositionsOnRotate works out
 * every cached scale and part position from the bar's vLocation, contents size, border and
 * fullness, with corrections for portrait orientation and the screen ratio. After vLocation,
 * orientation or fullness changes, it must run again, directly or through SetFullness, before
 * DrawUI_Bar uses those cached values.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GalvoVio.Rendering;


namespace GalvoVio {
	public class UIBar : GameObject {
		public GameObject FrameOuter;
		GameObject FrameInner;
		GameObject BarContentsTopHighLight;
		GameObject BarContentsBottomLowlight;
		GameObject BarContents;
		float FullNess = 0.0f;
		Vector2 SizeOfContents;
		float PixelSizeForBorder = 0.0f;
		Vector2 TopHighlightScale;
		Vector2 BaseHighlightScale;
		Vector2 ContentsScale;
        Vector2 FrameInnerScale;
        public Vector2 FrameOuterScale;
        public bool DrawFromLeft = false;

		/// <summary>
		/// The five parts differ only in draw origin, colour and the scale handed to Draw.
		/// </summary>
		public UIBar(Vector2 _SizeOfContents, float _PixelSizeForBorder, Rectangle WhitePixelRectangle, bool _DrawFromLeft = false) {
			DrawFromLeft = _DrawFromLeft;
			PixelSizeForBorder = _PixelSizeForBorder;
			SizeOfContents = _SizeOfContents;
			FrameOuter = new GameObject();
            FrameOuter.DrawRect = WhitePixelRectangle;
            FrameOuter.SetDrawOriginToCentre();
			FrameInner = new GameObject();
            FrameInner.DrawRect = WhitePixelRectangle;
            FrameInner.SetDrawOriginToCentre();
			BarContentsTopHighLight = new GameObject();
            BarContentsTopHighLight.DrawRect = WhitePixelRectangle;
            // Centre-left origins let the fill layers share a left edge and extend rightward as
            // the fullness changes.
            BarContentsTopHighLight.SetDrawOriginToPoint(DrawOriginPosition.CentreLeft);
			BarContentsBottomLowlight = new GameObject();
            BarContentsBottomLowlight.DrawRect = WhitePixelRectangle;
            BarContentsBottomLowlight.SetDrawOriginToPoint(DrawOriginPosition.CentreLeft);
			BarContents = new GameObject();
            BarContents.DrawRect = WhitePixelRectangle;
            BarContents.SetDrawOriginToPoint(DrawOriginPosition.CentreLeft);
		}

		public void SetUpColours(Vector3 _FrameOuter, Vector3 _FrameInner, Vector3 BarContent, Vector3 BarHighlight, Vector3 BarLowlight) {
			FrameOuter.SetAllColours(_FrameOuter.X, _FrameOuter.Y, _FrameOuter.Z);
			FrameInner.SetAllColours(_FrameInner.X, _FrameInner.Y, _FrameInner.Z);
			BarContents.SetAllColours(BarContent.X, BarContent.Y, BarContent.Z);
			BarContentsBottomLowlight.SetAllColours(BarLowlight.X, BarLowlight.Y, BarLowlight.Z);
			BarContentsTopHighLight.SetAllColours(BarHighlight.X, BarHighlight.Y, BarHighlight.Z);
		}

		/// <summary>
		/// Fullness is used as a fraction of the inner frame's width and is not clamped here.
		/// </summary>
		public void SetFullness(float _FullNess) {
            FullNess = _FullNess;
            SetPositionsOnRotate();
		}

        /// <summary>
        /// Only the first touch is tested, and only when its X is positive, so X of 0 or less
        /// counts as no touch. The hit box is the outer frame size centred on vLocation plus
        /// Offset, shifted right by half its width when DrawFromLeft, matching DrawUI_Bar.
        /// </summary>
        public bool CheckUIBarForTaps(Vector2[] TouchArray, Vector2 Offset) {
			bool IsPressedThisFrame = false;
            if (DrawFromLeft) {
                Offset.X += FrameOuterScale.X * 0.5f;
            }
            if (TouchArray[0].X > 0.0f) {
                if (MathStuff.CheckPointCollision(true, vLocation + Offset, 1.0f, FrameOuterScale.X, FrameOuterScale.Y, TouchArray[0])) {
                    IsPressedThisFrame = true;
                }
            }
            return IsPressedThisFrame;
		}

        public void DrawUI_Bar(SpriteBatch pointspritebatch, Vector2 Offset, Texture2D SpriteSheet, bool SkipDrawFrame = false) {
            if (DrawFromLeft) {
                Offset.X += FrameOuterScale.X * 0.5f;
            }
			if (!SkipDrawFrame) {
                FrameOuter.Draw(pointspritebatch, SpriteSheet, Offset, FrameOuterScale);
                FrameInner.Draw(pointspritebatch, SpriteSheet, Offset, FrameInnerScale);
			}
            // With a fullness of 0 or less, only the frame is drawn.
            if (FullNess > 0.0f) {
				// The lowlight, highlight and fill are drawn in that order, so each later layer
				// covers part of the one before. The highlight is skipped when the filled width is
				// not more than one border.
				BarContentsBottomLowlight.Draw(pointspritebatch, SpriteSheet, Offset, BaseHighlightScale);
				if (TopHighlightScale.X > 0.0f) {
					BarContentsTopHighLight.Draw(pointspritebatch, SpriteSheet, Offset, TopHighlightScale);
				}
				BarContents.Draw(pointspritebatch, SpriteSheet, Offset, ContentsScale);
			}
		}

		public void SetPositionsOnRotate() {
			//Border
            Vector2 BorderOffset = new Vector2(PixelSizeForBorder, PixelSizeForBorder);
            FrameInnerScale = SizeOfContents;
            FrameOuterScale = SizeOfContents + new Vector2(PixelSizeForBorder * 2.0f, PixelSizeForBorder * 2.0f);
            // In portrait, the border and both frame sizes go through the orientation helper
            // before the vertical screen-ratio stretch is applied.
            if (!Orientation.IsLandscape) {
                BorderOffset = OrientationMath.GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(BorderOffset, true, false, true);
                FrameInnerScale = OrientationMath.GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(FrameInnerScale, true, false, true);
                FrameOuterScale = OrientationMath.GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(FrameOuterScale, true, false, true);
            }
            FrameInnerScale.Y *= Galvovio.ScreenRatioUpwardsMultiplier.Y;
            FrameOuterScale.Y *= Galvovio.ScreenRatioUpwardsMultiplier.Y;
            BorderOffset.Y *= Galvovio.ScreenRatioUpwardsMultiplier.Y;
            //Bar
            if (FullNess > 0.0f) {
                // Half the contents width left of vLocation is the inner frame's left edge, where
                // all three fill layers are anchored.
                Vector2 OffsetForBar = new Vector2( SizeOfContents.X * 0.5f, 0.0f);
                if (!Orientation.IsLandscape) {
                    OffsetForBar = OrientationMath.GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(OffsetForBar, true, false, true);
                }
                OffsetForBar.Y *= Galvovio.ScreenRatioUpwardsMultiplier.Y;
                BarContentsTopHighLight.vLocation = vLocation - OffsetForBar;
                BarContentsBottomLowlight.vLocation = BarContentsTopHighLight.vLocation;
                BarContents.vLocation = BarContentsTopHighLight.vLocation + new Vector2(BorderOffset.X, 0.0f);
                // For example, take an inner frame of 200x20, a border of 2, a ratio of 1 and
                // fullness 0.5. The lowlight is 100x20 at the left edge, the highlight 98x18 moved
                // 2 right and 1 up, and the fill 96x16 moved 2 right.
                ContentsScale = FrameInnerScale;
                ContentsScale.X *= FullNess;
                BaseHighlightScale = ContentsScale;
                TopHighlightScale = ContentsScale;
                ContentsScale -= BorderOffset * 2.0f;
                TopHighlightScale -= BorderOffset;
                BarContentsTopHighLight.vLocation.X += BorderOffset.X;
                BarContentsTopHighLight.vLocation.Y -= BorderOffset.Y * 0.5f;
                // When the filled width is under two borders, the fill takes the lowlight's width
                // and left edge instead of a negative width.
                if (ContentsScale.X < 0.0f) {
                    ContentsScale.X = BaseHighlightScale.X;
                    BarContents.vLocation.X = BarContentsBottomLowlight.vLocation.X;
                }
			}
        }

	}
}
