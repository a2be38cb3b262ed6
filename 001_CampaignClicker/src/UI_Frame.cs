/*
 * Builds a resizable nine-slice panel from pieces of the UI sprite sheet: four fixed corners, four
 * edges stretched by scale, and a 1-pixel-wide centre strip stretched over the interior. The
 * constructor cuts each piece from the sheet and works out base stretch scales from the requested
 * size. It then calls SetPositionOnRotate, which converts the size and scales to the current
 * orientation and places each piece relative to the frame's top centre. SetColours and SetAlpha
 * start blends on every piece, and UpdateFrame advances those blends each tick. DrawFrame draws
 * the pieces at an offset, and CheckFrameForTap tests a mouse or touch point against
 * ResizedTotalSize.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Rendering;

namespace CampaignClicker
{
	class UI_Frame
	{
		GameObject TopeLeft;
		GameObject TopStretch;
		GameObject TopRight;

		GameObject LeftSideStretch;
		GameObject RightSideStretch;

		GameObject BottomLeftCorner;
		GameObject BottomStretch;
		GameObject BottomRightCorner;

		public GameObject CenterPiece;

		/// <summary>
		/// These are the stretch scales used for drawing. SetPositionOnRotate rebuilds them from
		/// the Unmodified values below each time it runs.
		/// </summary>
		Vector2 TopStretch_Scale;
		Vector2 SideStretch_Scale;
		Vector2 Centre_Scale;


		/// <summary>
		/// These hold the constructor's base scales, so each orientation change starts from the
		/// original values rather than converting an already converted scale.
		/// </summary>
		Vector2 UnmodifiedTop;
		Vector2 UnmodifiedSide;
		Vector2 UnmodifiedCentre;

		/// <summary>
		/// Pieces sit between Y = 0 (top) and Y = ResizedTotalSize.Y (bottom). When DrawFromTop is
		/// false this offset is minus half the height, which makes the Offset given to DrawFrame
		/// the frame's centre. When it is true, Offset is the top centre.
		/// </summary>
		Vector2 ExtraDrawOffset;

		Vector2 TotalSize;

		float ScaleMod;

		public bool DrawFromTop;

		/// <summary>
		/// This is the size after orientation conversion and any widening. Piece placement and tap
		/// tests both use it.
		/// </summary>
		public Vector2 ResizedTotalSize;


		/// <summary>
		/// Set by SetColours and SetAlpha. While it is false, UpdateFrame skips all colour updates.
		/// </summary>
		bool UpdateingColours;
		public UI_Frame(Vector2 _TotalSize, bool _DrawFromTop = false, float BaseScaleMod = 2f)
		{
			UpdateingColours = false;
			DrawFromTop = _DrawFromTop;
			TotalSize = _TotalSize;

			ScaleMod = BaseScaleMod;


			TopeLeft = new GameObject();
			TopeLeft.DrawRect = new Rectangle(1005, 0, 6, 6);

			TopStretch = new GameObject();
			TopStretch.DrawRect = new Rectangle(1012, 0, 1, 3);
			TopStretch.SetDrawOriginToPoint(DrawOriginPosition.CentreTop);
			TopStretch.vLocation = Vector2.Zero;

			TopRight = new GameObject();
			TopRight.DrawRect = new Rectangle(1014, 0, 6, 6);
			TopRight.SetDrawOriginToPoint(DrawOriginPosition.TopRight);

			LeftSideStretch = new GameObject();
			LeftSideStretch.DrawRect = new Rectangle(1005, 7, 3, 1);
			LeftSideStretch.SetDrawOriginToPoint(DrawOriginPosition.CentreLeft);

			RightSideStretch = new GameObject();
			RightSideStretch.DrawRect = new Rectangle(1017, 7, 3, 1);
			RightSideStretch.SetDrawOriginToPoint(DrawOriginPosition.CenterRight);

			BottomLeftCorner = new GameObject();
			BottomLeftCorner.DrawRect = new Rectangle(1005, 9, 6, 6);
			BottomLeftCorner.SetDrawOriginToPoint(DrawOriginPosition.BottomLeft);

			BottomStretch = new GameObject();
			BottomStretch.DrawRect = new Rectangle(1012, 12, 1, 3);
			BottomStretch.SetDrawOriginToPoint(DrawOriginPosition.CentreBottom);

			BottomRightCorner = new GameObject();
			BottomRightCorner.DrawRect = new Rectangle(1014, 9, 6, 6);
			BottomRightCorner.SetDrawOriginToPoint(DrawOriginPosition.BottomRight);

			CenterPiece = new GameObject();
			CenterPiece.DrawRect = new Rectangle(1023, 0, 1, 512);
			CenterPiece.SetDrawOriginToCentre();

			// Example with TotalSize (200, 100) and ScaleMod 2: the 1x3 top source becomes (200 -
			// 22, 2) = (178, 2), an edge 178 px long and 6 px thick. The 11 * ScaleMod removes
			// space for the corners.
			TopStretch_Scale = new Vector2(TotalSize.X - 11 * ScaleMod, ScaleMod);
			SideStretch_Scale = new Vector2(ScaleMod, TotalSize.Y - 11 * ScaleMod);
			// The centre source is 1x512, so X is a pixel width (200 - 12 = 188) and Y is a
			// fraction of 512. With height 100: 100/512 ≈ 0.195, then minus 12/512 ≈ 0.023, giving
			// ≈ 0.172, about 88 px tall.
			Centre_Scale = new Vector2(TotalSize.X - ScaleMod * 6, TotalSize.Y / CenterPiece.DrawRect.Height);
			Centre_Scale.Y -= (1f / (float)CenterPiece.DrawRect.Height) * 6 * ScaleMod;

			UnmodifiedTop = TopStretch_Scale;
			UnmodifiedSide = SideStretch_Scale;
			UnmodifiedCentre = Centre_Scale;

			// This sets ResizedTotalSize and all piece positions. Hit tests and drawing depend on
			// both, so call it again after any orientation change.
			SetPositionOnRotate();
		}

		/// <summary>
		/// Checks the frame for tap at the given screen space location offset.
		/// </summary>
		/// <returns><c>true</c> if tap is on frame, <c>false</c> otherwise.</returns>
		/// <param name="Offset">Screen space.</param>
		/// <param name="player">Player.</param>
		public bool CheckFrameForTap(Vector2 Offset, Player player, bool ClearInputOnTap = true, bool UseTapNotRelease = false, bool CheckMouseOver = false)
		{
			bool TouchingFrame = false;

			// The mouse branch always returns. With mouse-over support it returns the mouse hit
			// test. Without that support it returns false. Only a negative mouse X (no pointer)
			// falls through to the touch check.
			if (CheckMouseOver)
			{
				if (Gameflags.HasMouseOver)
				{
					if (player.inputmap.MousePosition.X >= 0)
					{
						Vector2 MouseOffset = Offset;
						// When DrawFromTop is set, the frame is drawn downward from Offset. Moving
						// the test point down half a height lines the tested rectangle up with the
						// drawn frame.
						if (DrawFromTop)
						{
							MouseOffset.Y += ResizedTotalSize.Y * 0.5f;
						}


						return MathStuff.CheckPointCollision(true, MouseOffset, 1, ResizedTotalSize.X, ResizedTotalSize.Y, player.inputmap.MousePosition);
					}
				}
				else {
					return false;
				}
			}

			// A negative X marks an empty input slot. Because && binds tighter than ||, this reads
			// as (release present and not using tap) or (using tap and tap present).
			if (player.player.touchinput.ReleaseTapArray[0].X >= 0 && !UseTapNotRelease || UseTapNotRelease && player.player.touchinput.MultiTouchTapArray[0].X >= 0)
			{
				if (DrawFromTop)
				{
					Offset.Y += ResizedTotalSize.Y * 0.5f;
				}

				Vector2 TouchLocation = player.player.touchinput.ReleaseTapArray[0];
				if (UseTapNotRelease)
				{
					TouchLocation = player.player.touchinput.MultiTouchTapArray[0];
				}

				TouchingFrame = MathStuff.CheckPointCollision(true, Offset, 1, ResizedTotalSize.X, ResizedTotalSize.Y, TouchLocation);

				// Overwriting the slot with (-10000, -10000) makes it read as empty. Later checks
				// against the same input then miss, so overlapping frames do not both react to one
				// tap.
				if (TouchingFrame && ClearInputOnTap)
				{

					if (UseTapNotRelease)
					{
						player.player.touchinput.MultiTouchTapArray[0] = new Vector2(-10000, -10000);
					}
					else {
						player.player.touchinput.ReleaseTapArray[0] = new Vector2(-10000, -10000);
					}
				}
			}

			return TouchingFrame;
		}


		/// <summary>
		/// Returns the top-left corner's targets. SetColours gives every piece the same colour, so
		/// this stands for the whole frame.
		/// </summary>
		public Vector3 GetCurrentTargetColour()
		{
			return new Vector3(TopeLeft.fTargetRed, TopeLeft.fTargetGreen, TopeLeft.fTargetBlue);
		}

		/// <summary>
		/// Each piece receives the same colour as both its first and second colour set. The flag is
		/// raised so UpdateFrame will advance the blend.
		/// </summary>
		public void SetColours(bool SetTargetColoursOnly, float BlentTime, Vector3 Colour)
		{
			UpdateingColours = true;
			TopeLeft.SetColours(SetTargetColoursOnly, BlentTime, Colour.X, Colour.Y, Colour.Z, Colour.X, Colour.Y, Colour.Z);
			TopStretch.SetColours(SetTargetColoursOnly, BlentTime, Colour.X, Colour.Y, Colour.Z, Colour.X, Colour.Y, Colour.Z);
			TopRight.SetColours(SetTargetColoursOnly, BlentTime, Colour.X, Colour.Y, Colour.Z, Colour.X, Colour.Y, Colour.Z);

			LeftSideStretch.SetColours(SetTargetColoursOnly, BlentTime, Colour.X, Colour.Y, Colour.Z, Colour.X, Colour.Y, Colour.Z);
			RightSideStretch.SetColours(SetTargetColoursOnly, BlentTime, Colour.X, Colour.Y, Colour.Z, Colour.X, Colour.Y, Colour.Z);

			BottomLeftCorner.SetColours(SetTargetColoursOnly, BlentTime, Colour.X, Colour.Y, Colour.Z, Colour.X, Colour.Y, Colour.Z);
			BottomStretch.SetColours(SetTargetColoursOnly, BlentTime, Colour.X, Colour.Y, Colour.Z, Colour.X, Colour.Y, Colour.Z);
			BottomRightCorner.SetColours(SetTargetColoursOnly, BlentTime, Colour.X, Colour.Y, Colour.Z, Colour.X, Colour.Y, Colour.Z);

			CenterPiece.SetColours(SetTargetColoursOnly, BlentTime, Colour.X, Colour.Y, Colour.Z, Colour.X, Colour.Y, Colour.Z);
		}

		/// <summary>
		/// The parameter order here (BlendTime first) differs from the order forwarded to each
		/// piece (SetTargetOnly first).
		/// </summary>
		public void SetAlpha(float BlendTime, bool SetTargetOnly, float StartAlpha, float EndAlpha)
		{
			UpdateingColours = true;
			TopeLeft.SetAlpha(SetTargetOnly, BlendTime, StartAlpha, EndAlpha);
			TopStretch.SetAlpha(SetTargetOnly, BlendTime, StartAlpha, EndAlpha);
			TopRight.SetAlpha(SetTargetOnly, BlendTime, StartAlpha, EndAlpha);
			
			LeftSideStretch.SetAlpha(SetTargetOnly, BlendTime, StartAlpha, EndAlpha);
			RightSideStretch.SetAlpha(SetTargetOnly, BlendTime, StartAlpha, EndAlpha);
			
			BottomLeftCorner.SetAlpha(SetTargetOnly, BlendTime, StartAlpha, EndAlpha);
			BottomStretch.SetAlpha(SetTargetOnly, BlendTime, StartAlpha, EndAlpha);
			BottomRightCorner.SetAlpha(SetTargetOnly, BlendTime, StartAlpha, EndAlpha);
			
			CenterPiece.SetAlpha(SetTargetOnly, BlendTime, StartAlpha, EndAlpha);
		}

		public void UpdateFrame(float DeltaTime)
		{
			if (UpdateingColours)
			{
				// Only the centre piece is checked, with exact float equality. The flag clears
				// before this tick's updates run, so every piece still gets one final
				// UpdateColours call.
				if (CenterPiece.fTargetRed == CenterPiece.fRed && CenterPiece.fTargetBlue == CenterPiece.fBlue &&
					CenterPiece.fTargetGreen == CenterPiece.fGreen && CenterPiece.fAlpha == CenterPiece.fTargetAlpha)
				{
					UpdateingColours = false;
				}


				TopeLeft.UpdateColours(DeltaTime);
				TopStretch.UpdateColours(DeltaTime);
				TopRight.UpdateColours(DeltaTime);

				LeftSideStretch.UpdateColours(DeltaTime);
				RightSideStretch.UpdateColours(DeltaTime);

				BottomLeftCorner.UpdateColours(DeltaTime);
				BottomStretch.UpdateColours(DeltaTime);
				BottomRightCorner.UpdateColours(DeltaTime);

				CenterPiece.UpdateColours(DeltaTime);
			}

		}

		/// <summary>
		/// Draw order sets the layering: the centre first, edges over it, then corners over the
		/// ends of the edges.
		/// </summary>
		public void DrawFrame(Vector2 Offset, SpriteBatch pointspritebatch, bool MouseIsOver = false)
		{
			Offset += ExtraDrawOffset;
			CenterPiece.Draw(pointspritebatch, AssetContainer.UISheet, Offset, Centre_Scale);
			TopStretch.Draw(pointspritebatch, AssetContainer.UISheet, Offset , TopStretch_Scale);
			LeftSideStretch.Draw(pointspritebatch, AssetContainer.UISheet, Offset , SideStretch_Scale);
			// The bottom edge reuses the top edge's scale, since both sources are 1x3.
			BottomStretch.Draw(pointspritebatch, AssetContainer.UISheet, Offset , TopStretch_Scale);
			RightSideStretch.Draw(pointspritebatch, AssetContainer.UISheet, Offset , SideStretch_Scale);

			TopeLeft.Draw(pointspritebatch, AssetContainer.UISheet, Offset);
			TopRight.Draw(pointspritebatch, AssetContainer.UISheet, Offset);

			BottomLeftCorner.Draw(pointspritebatch, AssetContainer.UISheet, Offset);
			BottomRightCorner.Draw(pointspritebatch, AssetContainer.UISheet, Offset);

			if (MouseIsOver)
			{
				// When hovered, the centre is drawn a second time over the finished frame. This
				// call passes an explicit location, source rect, origin, white tint and a 0.7
				// value.
				CenterPiece.Draw(pointspritebatch, AssetContainer.UISheet, CenterPiece.vLocation + Offset, Centre_Scale, 0, true, CenterPiece.DrawRect, 0.7f, Color.White, CenterPiece.DrawOrigin);
			}
		}

		/// <summary>
		/// Rebuilds ResizedTotalSize, the stretch scales and piece positions from the stored base
		/// values for the current orientation. A widening flag multiplies the size X and all three
		/// stretch scales' X by the same factor, so the pieces still meet.
		/// </summary>
		public void SetPositionOnRotate(bool MakeWiderForLandscape = false, bool MakeWiderForPortrait = false)
		{
			//Deal with size first:
			float RotationIndependentScaling = ScaleMod;
			float TwistScaling = 1;
			if (!Orientation.IsLandscape)
			{
				RotationIndependentScaling = OrientationMath.GetScaleToMatchRotation(ScaleMod, false);
				OrientationMath.GetFloatToMatchLowerRotation(1f, false);
				TwistScaling = OrientationMath.GetScaleToMatchRotation(TwistScaling, false);
			}

			// Corner and edge thickness comes from converting (ScaleMod, ScaleMod) and keeping X.
			RotationIndependentScaling = OrientationMath.GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(new Vector2(ScaleMod, ScaleMod), true, false, true).X;
			ResizedTotalSize = OrientationMath.GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(TotalSize, false, false, true);

			if (Orientation.IsLandscape && MakeWiderForLandscape)
			{
				ResizedTotalSize.X *= Galvovio.ScreenRatioUpwardsMultiplier.Y; ;
			}
			else if (!Orientation.IsLandscape && MakeWiderForPortrait)
			{
				ResizedTotalSize.X *= Galvovio.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant;
			}

			Centre_Scale = OrientationMath.GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(UnmodifiedCentre, false, false, true);

			TopStretch_Scale = OrientationMath.GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(UnmodifiedTop, false, false, true);
			SideStretch_Scale = OrientationMath.GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(UnmodifiedSide, false, false, true);

			if (MakeWiderForLandscape && Orientation.IsLandscape)
			{
				Centre_Scale.X *= Galvovio.ScreenRatioUpwardsMultiplier.Y;
				SideStretch_Scale.X *= Galvovio.ScreenRatioUpwardsMultiplier.Y;
				TopStretch_Scale.X *= Galvovio.ScreenRatioUpwardsMultiplier.Y;
			}
			else if (!Orientation.IsLandscape && MakeWiderForPortrait)
			{
				Centre_Scale.X *= Galvovio.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant;
				SideStretch_Scale.X *= Galvovio.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant;
				TopStretch_Scale.X *= Galvovio.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant;
			}


			// In portrait, the corners are also scaled by the portrait width multiplier. The side
			// and bottom edges keep RotationIndependentScaling alone.
			float WidthScale = 1;
			if (!Orientation.IsLandscape)
			{
				WidthScale = Galvovio.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant;
			}

			// The corners sit at plus or minus half the width. Their origins, set in the
			// constructor, hang them inward, and bottom corners sit at Y = height.
			TopeLeft.scale = RotationIndependentScaling * WidthScale;
			TopeLeft.vLocation.X = -ResizedTotalSize.X * 0.5f;

			TopRight.scale = RotationIndependentScaling * WidthScale;
			TopRight.vLocation.X = ResizedTotalSize.X * 0.5f;

			LeftSideStretch.scale = RotationIndependentScaling;
			LeftSideStretch.vLocation = new Vector2(-ResizedTotalSize.X * 0.5f, ResizedTotalSize.Y * 0.5f);

			RightSideStretch.scale = RotationIndependentScaling;
			RightSideStretch.vLocation = new Vector2(ResizedTotalSize.X * 0.5f, ResizedTotalSize.Y * 0.5f);

			BottomStretch.scale = RotationIndependentScaling;
			BottomStretch.vLocation = new Vector2(0f, ResizedTotalSize.Y);

			BottomLeftCorner.scale = RotationIndependentScaling * WidthScale;
			BottomLeftCorner.vLocation = new Vector2(ResizedTotalSize.X * -0.5f, ResizedTotalSize.Y);

			BottomRightCorner.scale = RotationIndependentScaling * WidthScale;
			BottomRightCorner.vLocation = new Vector2(ResizedTotalSize.X * 0.5f, ResizedTotalSize.Y);

			// The centre strip has a centred origin, so placing it at mid-height fills the area
			// between the top and bottom edges.
			CenterPiece.vLocation = new Vector2(0, ResizedTotalSize.Y * 0.5f);


			// Recomputed on every call because ResizedTotalSize changes with orientation.
			if (DrawFromTop)
			{
				ExtraDrawOffset.Y = 0;
			}
			else {
				ExtraDrawOffset.Y = -ResizedTotalSize.Y * 0.5f;
			}
		}

	}
}
