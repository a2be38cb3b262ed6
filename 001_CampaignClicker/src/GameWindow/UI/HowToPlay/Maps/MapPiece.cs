/*
 * Represents one coloured region of a map page. The constructor stores an objective index and the
 * page texture. SetUp reads the region and origin from that objective entry, then colours the
 * piece against the player's current objective. For example, with an objective of 3, pieces 0 to 2
 * get the party colour, piece 3 also pulses and owns the shared arrow, and piece 4 is grey at 0.4
 * alpha. A piece with index -1 gets its rectangle from SetForAutoUnlocked, and SetUp skips the
 * entry lookup for it.
 */
using System;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.App;
using GalvoVio;
using CampaignClicker.Objectives;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using CampaignClicker.GenericUI;
using Rendering = GalvoVio.Rendering;

namespace CampaignClicker.GameWindow.UI.HowToPlay.Maps
{
    class MapPiece : GameObject
    {
		int ArrayPosition;

		public bool IsCurrentlyInContention;

		Texture2D TextureToDraw;

		bool HasBeenTaken;

		/// <summary>
		/// The static colour and arrow are shared by all pieces, and the last in-contention piece
		/// to run SetUp decides them.
		/// </summary>
		static Vector3 Factionclr;

		static PointyArrow pointyarrow;


		public MapPiece(MapPages mappage, int _ArrayPosition)
		{
			// The first piece created makes the arrow, and later pieces reuse it.
			if (pointyarrow == null)
			{
				pointyarrow = new PointyArrow();
			}

			ArrayPosition = _ArrayPosition;
			TextureToDraw = PageData.GetMapPagesToTexture(mappage);

		}

		public void SetForAutoUnlocked(Rectangle _DrawRect,Vector2 _DrawOrigin)
		{
			DrawRect = _DrawRect;
			DrawOrigin = _DrawOrigin;
		}




		public void SetUp(Player player)
		{
			IsCurrentlyInContention = false;
			if (ArrayPosition != -1)
			{
				ObjectiveData.objectiveentries[ArrayPosition].Convert();
				DrawRect = ObjectiveData.objectiveentries[ArrayPosition].MapRect;
				// The entry's origin is stored negated; the arrow below receives X still negated
				// and Y flipped back to its entry sign.
				DrawOrigin = -ObjectiveData.objectiveentries[ArrayPosition].DrawOrign;
			}


			if (ArrayPosition == player.stats.CurrentObjective)
			{
				IsCurrentlyInContention = true;
				pointyarrow.SetCOntention(new Vector2(DrawOrigin.X, -DrawOrigin.Y), DrawRect);

				if (player.GetPartySelected(false) == MainCandidateSelect.Faction.Democrat_Clinton_Left)
				{
					Factionclr = ColourData.DullDemocraticBlue;
				}
				else
				{
					Factionclr = ColourData.DullRepublicRed;
				}
			}

			// A piece beyond the current objective is drawn grey and faded; a piece at or below
			// it, including index -1 while the objective is at least 0, gets the player's party
			// colour at full alpha.
			if (ArrayPosition > player.stats.CurrentObjective)
			{
				HasBeenTaken = false;
				this.SetAllColours(0.4f, 0.4f, 0.4f);
				this.SetAlpha(0.4f);
			}
			else
			{



				if (player.GetPartySelected(false) == MainCandidateSelect.Faction.Democrat_Clinton_Left)
				{
					this.SetAllColours(ColourData.DullDemocraticBlue);
				}
				else
				{
					this.SetAllColours(ColourData.DullRepublicRed);
				}
				this.SetAlpha(1);
			}
		}

		public void UpdateMapPiece(float DeltaTime)
		{
			// Only the contested piece animates its colour and drives the shared arrow each frame.
			if (IsCurrentlyInContention)
			{
				this.ColourCycle(1, Factionclr.X, Factionclr.Y, Factionclr.Z, 1f, 1, 1);
				this.UpdateColours(DeltaTime);

				pointyarrow.UpdatePointyArrow(DeltaTime);
			}
		}

		public void DrawMapPiece(Vector2 Offset, float MasterAlpha)
		{
			Draw(AssetContainer.pointspritebatchTopLayer, TextureToDraw, Offset, this.scale,0,true,DrawRect,fAlpha*MasterAlpha,GetColour());
		}

		public void SetPositionsOnRotate()
		{
			// Uses the same base scale and landscape factors as MapBG so the pieces line up over
			// the background.
			scale = Rendering.OrientationMath.GetScaleToMatchRotation(MapBG.BaseScaleForMapPiece, false);

            if (GalvoVio.Orientation.IsLandscape)
            {
                scale *= Galvovio.ScreenRationReductionMultiplier.Y*FlagSettings.TextSizeMultiplierForLandscapePlatforms;
            }


			if (IsCurrentlyInContention)
			{
				pointyarrow.SetPositionsOnRotate();
			}
		}
    }
}
