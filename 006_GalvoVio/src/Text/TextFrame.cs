/*
 * Draws a bordered box built from corner, edge and gradient pieces of a sprite sheet, with an
 * optional speech-bubble pointer. SetRectangles_MustBe16X16 stores default pieces in static fields
 * that each new frame copies in its constructor, so it has to run first; setNewRectangles gives
 * one frame its own pieces. SetPositionsOnRotate derives the current size and scale for the
 * orientation from base values kept by the constructor. DrawFF_Frame paints the gradient, then a
 * stretched border when the top bar source is one pixel wide, otherwise a tiled one.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio.Rendering;

namespace GalvoVio.Text
{
	public class TextFrame : GameObject
	{
		public float SpechBubbleExtraHeightForTag;
		GameObject FFGradient;
		static Rectangle BaseTopLeftCorner, BaseTopRightCorner, BaseTopBar, BaseBottomBar, BaseLeftBar, BaseRightBar, BaseBottomLeftCorner, BaseBottomRightCorner;
		static float TextFrameScale;

		float TextFrame_Scale;
		Rectangle TopLeftCorner, TopRightCorner, TopBar, BottomBar, LeftBar, RightBar, BottomLeftCorner, BottomRightCorner;

		static Rectangle BaseGradientRect;
		public Vector2 WidthAndHeight, Pad, Pad_Base;
		Rectangle SpeechPointerLeft,SpeechPointerRight;
		public float FrameEdgeWidth;
		public Vector2 CornerSize;
		/// <summary>
		/// These two statics are read again on every SetPositionsOnRotate, not just copied at
		/// construction.
		/// </summary>
		static float static_FrameEdgeWidth;
		static Vector2 static_CornerSize;

		public bool IsSpeechBubble, SpeechBubblePointsLeft;

		/// <summary>
		/// Set once in the constructor; SetPositionsOnRotate rebuilds the current values from them
		/// each time, so repeated rotations do not compound.
		/// </summary>
		Vector2 WidthAndHeight_Base;
		float TextScale_Base;
		float Scale_Base;

		public static void SetRectangles_MustBe16X16(Rectangle _TopLeftCorner, Rectangle _TopRightCorner, Rectangle _BottomLeftCorner, Rectangle _BottomRightCorner, Rectangle _TopBar, Rectangle _BottomBar, Rectangle _LeftBar, Rectangle _RightBar, Rectangle GradientRect, float _FrameWidth, Vector2 _CornerSize)
		{
			BaseTopLeftCorner = _TopLeftCorner;BaseTopRightCorner = _TopRightCorner;BaseBottomLeftCorner = _BottomLeftCorner;BaseBottomRightCorner = _BottomRightCorner;
			BaseTopBar = _TopBar;BaseBottomBar = _BottomBar;BaseLeftBar = _LeftBar;BaseRightBar = _RightBar;
			BaseGradientRect = GradientRect;
			static_FrameEdgeWidth = _FrameWidth;
			static_CornerSize = _CornerSize;
		}

		public void SetGradientColour(Color clr)
		{
			// Colour channels are bytes, so dividing by 255 maps them to 0–1: 255 becomes 1.0 and
			// 128 about 0.502.
			FFGradient.SetAllColours(clr.R / 255.0f, clr.G / 255.0f, clr.B / 255.0f);
		}
		public void SetGradientColour(float red,float green, float blue)
		{
			FFGradient.SetAllColours(red, green, blue);
		}

		public void setNewRectangles(Rectangle _TopLeftCorner, Rectangle _TopRightCorner, Rectangle _BottomLeftCorner, Rectangle _BottomRightCorner, Rectangle _TopBar, Rectangle _BottomBar, Rectangle _LeftBar, Rectangle _RightBar, Rectangle GradientRect,Rectangle _SpeechPointerLeft, Rectangle _SpeechPointerRight , float _FrameWidth, Vector2 _CornerSize)
		{
			// This writes the shared static, so every frame's next SetPositionsOnRotate picks up
			// the new corner size, not only this frame's.
			static_CornerSize = _CornerSize;

			TopLeftCorner = _TopLeftCorner; TopRightCorner = _TopRightCorner; BottomLeftCorner = _BottomLeftCorner; BottomRightCorner = _BottomRightCorner;
			TopBar = _TopBar; BottomBar = _BottomBar; LeftBar = _LeftBar; RightBar = _RightBar;
			FFGradient.DrawRect = GradientRect;

			SpeechPointerLeft = _SpeechPointerLeft;
			SpeechPointerRight = _SpeechPointerRight;

			FrameEdgeWidth = _FrameWidth;
			CornerSize = _CornerSize;

			// Uses the scale in effect before the SetPositionsOnRotate call below: pointer height
			// 12, edge width 4 and scale 2 give 16.
			SpechBubbleExtraHeightForTag = (SpeechPointerLeft.Height - FrameEdgeWidth) * scale;



			// That call resets FrameEdgeWidth and CornerSize from the static values, so
			// _FrameWidth only feeds the tag height above.
			SetPositionsOnRotate();
		}
		public TextFrame(Vector2 TopLeft, Vector2 _WidthandHeight, float TextScale, float FrameScale = 2.0f)
		{
			TopLeftCorner = BaseTopLeftCorner;
			TopRightCorner = BaseTopRightCorner;
			TopBar = BaseTopBar;
			BottomBar = BaseBottomBar;
			LeftBar = BaseLeftBar;
			RightBar = BaseRightBar;
			BottomLeftCorner = BaseBottomLeftCorner;
			BottomRightCorner = BaseBottomRightCorner;

			TextScale_Base = TextScale;
			// Padding is 5 per side times TextScale, and the Y padding is also raised by the
			// upward multiplier. The size then grows by twice the padding, so 100x20 at scale 1
			// and multiplier 1 becomes 110x30.
			Pad_Base = new Vector2( 5, 5) * TextScale;
			Pad =  new Vector2(5,5 * Galvovio.ScreenRatioUpwardsMultiplier.Y) * TextScale;

			FFGradient = new GameObject();
			FFGradient.DrawRect = BaseGradientRect;
			FFGradient.DrawtoRectangle = true;

			vLocation = TopLeft;
			_WidthandHeight += Pad * 2.0f;
			scale = FrameScale;
			Scale_Base = FrameScale;
			WidthAndHeight = _WidthandHeight;
			WidthAndHeight_Base = WidthAndHeight;
			
		}

		void SetScaleForBG()
		{
			// Rounds each dimension up to whole corner tiles and moves the location back by half
			// the added amount to keep the box centred. With 16-pixel tiles at scale 2, a width of
			// 100 has remainder 4 and becomes 128, and the left edge moves 14 to the left.
			float CornerMod = WidthAndHeight.X % (TopLeftCorner.Width * scale);
			if (CornerMod != 0)
			{
				int num = (int)(WidthAndHeight.X / (TopLeftCorner.Width * scale));
				WidthAndHeight.X = ((float)num + 1) * TopLeftCorner.Width * scale;
				this.vLocation.X -= ((TopLeftCorner.Width) * scale - CornerMod) * 0.5f;
			}

			CornerMod = WidthAndHeight.Y % (TopLeftCorner.Height * scale);
			if (CornerMod != 0)
			{
				int num = (int)(WidthAndHeight.Y / (TopLeftCorner.Height * scale));
				WidthAndHeight.Y = ((float)num + 1) * TopLeftCorner.Height * scale;
				this.vLocation.Y -= ((TopLeftCorner.Height) * scale - CornerMod) * 0.5f;
			}

		}
		public void SetPositionsOnRotate()
		{
			// Landscape restores the base values exactly. Portrait raises scale and edge width by
			// GreaterAspectRatio, resizes the box through the orientation helpers plus per-axis
			// portrait multipliers, and shrinks only the corner's Y.
			if (Orientation.IsLandscape)
			{
				scale = Scale_Base;
				WidthAndHeight = WidthAndHeight_Base;
				FrameEdgeWidth = static_FrameEdgeWidth;
				CornerSize = static_CornerSize;
			}
			else
			{
				scale = OrientationMath.GetScaleToMatchRotation(Scale_Base);
				WidthAndHeight = OrientationMath.GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(WidthAndHeight_Base, true);
				WidthAndHeight.Y *= Galvovio.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;
				WidthAndHeight.X *= Galvovio.LesserAspectRatio * Galvovio.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant;


				FrameEdgeWidth = OrientationMath.GetScaleToMatchRotation( static_FrameEdgeWidth);
				CornerSize = static_CornerSize;
				CornerSize.Y = OrientationMath.GetFloatToMatchLowerRotation(CornerSize.Y, true);

			}

		}
		public void DrawFF_Frame(SpriteBatch pointspritebatch, Texture2D HUDSheet, float VerticalScale, Vector2 Offset)
		{
			// Multiplying by (0, VerticalScale) keeps only the corner's Y, so the gradient starts
			// below the top corner at the frame's left edge.
			Vector2 StartLocation = Offset + vLocation + CornerSize * scale * new Vector2(0, VerticalScale);
			// The width is in screen units, while the height is a factor over the gradient source
			// height, covering the box minus both corners.
			Vector2 Dimesions = new Vector2(WidthAndHeight.X - CornerSize.X * scale, VerticalScale * (WidthAndHeight.Y - CornerSize.Y * 2 * scale) / FFGradient.DrawRect.Height);

			FFGradient.Draw(pointspritebatch, HUDSheet, StartLocation + new Vector2(scale, 0), Dimesions, 0, FFGradient.DrawRect, fAlpha, this.GetColour());
			float YDiv = 0;
			// YDiv becomes the vertical scale of the tiled top and bottom rows. It is 0 when
			// VerticalScale is 0, 1 once the visible height exceeds one scaled corner, and
			// otherwise the visible height over the scaled DrawRect height. With 16-pixel corners
			// at scale 2, VerticalScale 0.5 on a 128-high box gives 64, above 32, so 1.
			if (VerticalScale != 0)
			{
				YDiv = VerticalScale * WidthAndHeight.Y;

				if (YDiv > TopLeftCorner.Height*scale)
					YDiv = 1;
				else
					YDiv /= (DrawRect.Height*scale);
			}

			if (TopBar.Width == 1)
				DrawStretchedFrame(pointspritebatch, HUDSheet, Offset, VerticalScale);
			else
				DrawTiledFrame(VerticalScale, YDiv, pointspritebatch, HUDSheet, Offset);

		}



		void DrawStretchedFrame(SpriteBatch pointspritebatch, Texture2D HUDSheet, Vector2 Offset, float VerticalScale)
		{
			float PointerOffsetX = TopLeftCorner.Width * scale;
			float ReductionMultiplierForPortrait = Galvovio.ScreenRatioUpwardsMultiplier.Y;
			// Corners and horizontal bars get the upward multiplier on their height only in
			// landscape.
			if (!Orientation.IsLandscape)
				ReductionMultiplierForPortrait = 1;

			// Each corner passes a different final vector (zero, width, height or both), matching
			// the box edge it sits on.
			this.Draw(pointspritebatch, HUDSheet, Offset + new Vector2(vLocation.X, vLocation.Y), new Vector2(scale, scale * ReductionMultiplierForPortrait), 0, true, TopLeftCorner, this.fAlpha, GetColour(), Vector2.Zero);
			this.Draw(pointspritebatch, HUDSheet, Offset + new Vector2(vLocation.X + WidthAndHeight.X, vLocation.Y), new Vector2(scale, scale * ReductionMultiplierForPortrait), 0, true, TopRightCorner, this.fAlpha, GetColour(), new Vector2(TopRightCorner.Width, 0));
			this.Draw(pointspritebatch, HUDSheet, Offset + new Vector2(vLocation.X, vLocation.Y + WidthAndHeight.Y * VerticalScale), new Vector2(scale, scale * ReductionMultiplierForPortrait), 0, true, BottomLeftCorner, this.fAlpha, GetColour(), new Vector2(0, BottomLeftCorner.Height));
			this.Draw(pointspritebatch, HUDSheet, Offset + new Vector2(vLocation.X + WidthAndHeight.X, vLocation.Y + WidthAndHeight.Y * VerticalScale), new Vector2(scale, scale * ReductionMultiplierForPortrait), 0, true, BottomRightCorner, this.fAlpha, GetColour(), new Vector2(BottomRightCorner.Width, BottomRightCorner.Height));

			// Bars start one pixel inside the corner and run two pixels longer than the gap
			// between corners. With a 32-unit corner and a width of 200, the bar spans 31 to 169.
			this.Draw(pointspritebatch, HUDSheet, Offset + new Vector2(vLocation.X + (PointerOffsetX - 1), vLocation.Y), new Vector2(WidthAndHeight.X - PointerOffsetX * 2f + 2f, scale * ReductionMultiplierForPortrait), 0, true, TopBar, this.fAlpha, GetColour(), new Vector2(0, 0));
			this.Draw(pointspritebatch, HUDSheet, Offset + new Vector2(vLocation.X + (PointerOffsetX - 1), vLocation.Y + WidthAndHeight.Y * VerticalScale), new Vector2(WidthAndHeight.X - PointerOffsetX * 2f + 2f, scale * ReductionMultiplierForPortrait), 0, true, BottomBar, this.fAlpha, GetColour(), new Vector2(0, BottomBar.Height));

			// Side bars are drawn only when the height exceeds two scaled corner widths, leaving a
			// gap between the top and bottom corners.
			if (PointerOffsetX * 2 < WidthAndHeight.Y)
			{
				this.Draw(pointspritebatch, HUDSheet, Offset + new Vector2(vLocation.X, vLocation.Y + (PointerOffsetX - 1) * VerticalScale), new Vector2(scale, (WidthAndHeight.Y - PointerOffsetX * 2f + 2f) * VerticalScale), 0, true, LeftBar, this.fAlpha, GetColour(), new Vector2(0, 0));
				this.Draw(pointspritebatch, HUDSheet, Offset + new Vector2(vLocation.X + WidthAndHeight.X, vLocation.Y + (PointerOffsetX - 1) * VerticalScale), new Vector2(scale, (WidthAndHeight.Y - PointerOffsetX * 2f + 2f) * VerticalScale), 0, true, RightBar, this.fAlpha, GetColour(), new Vector2(RightBar.Width, 0));
			}
			if (IsSpeechBubble)
			{
				if (SpeechBubblePointsLeft)
					this.Draw(pointspritebatch, HUDSheet, Offset + new Vector2(vLocation.X + BottomLeftCorner.Width * scale, vLocation.Y + WidthAndHeight.Y * VerticalScale), new Vector2(scale, scale * ReductionMultiplierForPortrait), 0, true, SpeechPointerLeft, this.fAlpha, GetColour(), new Vector2(0, 1));
				else
					this.Draw(pointspritebatch, HUDSheet, Offset + new Vector2(vLocation.X + WidthAndHeight.X - (BottomRightCorner.Width + SpeechPointerRight.Width) * scale, vLocation.Y + WidthAndHeight.Y * VerticalScale), new Vector2(scale, scale * ReductionMultiplierForPortrait), 0, true, SpeechPointerRight, this.fAlpha, GetColour(), new Vector2(0, 1));
			}
		}

		void DrawTiledFrame(float VerticalScale, float VerticalScaleMultiplierOverrideForTopAndBottom, SpriteBatch pointspritebatch, Texture2D HUDSheet, Vector2 Offset)
		{

			// Walks a grid of tiles the size of TopLeftCorner times scale, with row height also
			// scaled by VerticalScale. A VerticalScale of 0 skips the loop entirely.
			float xPos = 0, yPos = 0;
			int XItterations = 0, Yiterations = 0;

			while (yPos < WidthAndHeight.Y * VerticalScale)
			{
				XItterations = 0;
				xPos = 0;
				while (xPos < WidthAndHeight.X)
				{
					bool Skip = false;
					Rectangle TopText = LeftBar;
					bool BottomRow = false;
					bool VerticalScaleOverred = false;

					// The top row takes the left corner, then bars, then the right corner once the
					// next tile would reach the width. At width 128 with 32-unit tiles that gives
					// x = 0, 32, 64 and 96.
					if (yPos == 0)//if this is the top row
					{
						VerticalScaleOverred = true;
						if (xPos + TopLeftCorner.Width * scale >= WidthAndHeight.X)
							TopText = TopRightCorner;
						else if (xPos > 0)
							TopText = TopBar;
						else
							TopText = TopLeftCorner;
					}
					else if (yPos + TopLeftCorner.Height * scale * VerticalScale >= WidthAndHeight.Y * VerticalScale)
					{
						// A row counts as the bottom once the next tile would reach the scaled
						// height, and its pieces are placed at the exact bottom edge rather than
						// at yPos.
						BottomRow = true;
						VerticalScaleOverred = true;
						if (xPos + TopLeftCorner.Width * scale >= WidthAndHeight.X)
							TopText = BottomRightCorner;
						else if (xPos > 0)
							TopText = BottomBar;
						else
							TopText = BottomLeftCorner;
					}
					else if (xPos == 0)
						TopText = LeftBar;
					else if (xPos + TopLeftCorner.Width * scale >= WidthAndHeight.X)
						TopText = RightBar;
					else
						Skip = true;

					// Interior rows draw only their left and right edge pieces. The cells between
					// are skipped, leaving the gradient drawn earlier.
					if (!Skip)
					{
						float YScaler = scale * VerticalScale;
						if (VerticalScaleOverred)
							YScaler = VerticalScaleMultiplierOverrideForTopAndBottom * scale;
						if (!BottomRow)
							this.Draw(pointspritebatch, HUDSheet, Offset + new Vector2(vLocation.X + XItterations * TopLeftCorner.Width * scale, vLocation.Y + yPos), new Vector2(scale, YScaler), 0, TopText, this.fAlpha, GetColour());
						else
						{
							// The Y anchor of 16 matches the 16x16 tile size that
							// SetRectangles_MustBe16X16 names.
							Vector2 BottomOffset = new Vector2(DrawOrigin.X, 16);

							this.Draw(pointspritebatch, HUDSheet, Offset + new Vector2(vLocation.X + XItterations * TopLeftCorner.Width * scale, vLocation.Y + VerticalScale * WidthAndHeight.Y), new Vector2(scale, YScaler), 0, true, TopText, this.fAlpha, GetColour(), BottomOffset);
						}
					}

					xPos += TopLeftCorner.Width * scale;
					XItterations++;
				}
				Yiterations++;
				yPos += TopLeftCorner.Height * scale * VerticalScale;

			}
		}
		

	}
}
