/*
 * A selectable candidate cell: a faction-coloured icon frame with the candidate's portrait, an
 * optional tick, and a glow for hover or last selection. SetUpForCharacterSelectGrid must run
 * before update, drawing or SetPositionsOnRotate, since it creates the tick they use.
 * SetPositionsOnRotate places the cell from its array index, UpdateCandidateIcon reports taps, and
 * DrawCandidaeIcon renders at the caller's offset.
 */
namespace CampaignClicker.MainCandidateSelect
{
	class CandidateIcon:GalvoVio.GameObject
	{
		public CampaignClicker.UIWindow.UpgradesTab.UpgradeArray.IconFrame iconframe;

		int PositionInArray;
		public Candidate candidate;


		bool DrawTick;

		public bool IsLastSelected;

		CampaignClicker.UIWindow.CharacterSelect.CharacterGrid.SelectedTick tick;

		bool MouseOver;
		
		public CandidateIcon(Candidate _candidate, int _PositionInArray)
		{
			IsLastSelected = false;

			candidate = _candidate;

			PositionInArray = _PositionInArray;

			iconframe = new CampaignClicker.UIWindow.UpgradesTab.UpgradeArray.IconFrame(CandidateData.GetFactionForThisCandidate(candidate));

			DrawRect = CandidateData.GetCandidateIconRectangle(candidate);

			SetDrawOriginToCentre();


			//if the holder for grids glow icon was null, make it
			if (CampaignClicker.UIWindow.UpgradesTab.HolderForGrids.SelectedGlow == null)
			{
				CampaignClicker.UIWindow.UpgradesTab.HolderForGrids.MakeNew();
			}

		}

		public void SetUpForCharacterSelectGrid(Player player)
		{

			DrawTick = false;

			SetAllColours(1,1,1);

			tick = new CampaignClicker.UIWindow.CharacterSelect.CharacterGrid.SelectedTick(false);


			tick.SetAllColours(CampaignClicker.GenericUI.ColourData.DarkerMainGreen);

			// A candidate already chosen for the party gets a green tick; this check wins over the
			// locked branch.
			if (player.candidateinfo.IsThisCandidateSelectedForWithParty(candidate))
			{
				DrawTick = true;
			}
			else if (player.candidateinfo.IsThisCharacterLocked(candidate))
			{
                
				tick = new CampaignClicker.UIWindow.CharacterSelect.CharacterGrid.SelectedTick(false);

				// A locked candidate is drawn black with a half-transparent tick built with true,
				// and DrawTick makes that tick show.
				SetAllColours(0, 0, 0);


		
				tick = new CampaignClicker.UIWindow.CharacterSelect.CharacterGrid.SelectedTick(true);

				tick.SetAlpha(0.5f);

				DrawTick = true;
			}
			

		}

		//return if pressed
		public bool UpdateCandidateIcon(float DeltaTime,Player player, Microsoft.Xna.Framework.Vector2 Offset, bool CheckReleaseTapOnly = false)
		{
			// Offset becomes the icon's screen position, which the frame's hover and tap checks
			// use.
			Offset += vLocation;


			MouseOver = false;
			if (DrawTick)
			{
				tick.UpdateSelectedTick(DeltaTime);
			}


			// Hover only counts on mouse platforms while no text pop-up is open, and it never
			// blocks the tap result.
			if (Gameflags.HasMouseOver && iconframe.CheckForMouseOver(player, Offset) && !GameWindow.TextPopUp.TextPopUpManager.GetPopUpIsActive())
			{
				MouseOver = true;
			}


			if (CheckReleaseTapOnly)
			{
				return iconframe.CheckForReleaseTap(player, Offset);
			}
			return iconframe.CheckForTap(player, Offset);
			
		}


		//check for character want to be selected for in paty
		public void CheckSelected(Player player)
		{
			DrawTick = false;
			if (player.candidateinfo.IsThisCandidateSelectedForWithParty(candidate))
			{
				DrawTick = true;
			}
			 

		}

		public void DrawCandidaeIcon(Microsoft.Xna.Framework.Vector2 Offset)
		{
			//draw grid frame
			iconframe.DrawIconFrame(Offset + vLocation);

			//draw character image
			Draw(AssetContainer.pointspritebatch, AssetContainer.PeopleSheet, Offset);
		

			//draw tick
			if (DrawTick)
			{
				tick.DrawSelectedTick(Offset + vLocation);
			}


			// Both glow branches move the same shared object, so an icon that is last selected and
			// hovered draws it twice, the second time with a 0.4f argument.
			if (IsLastSelected)
			{
				CampaignClicker.UIWindow.UpgradesTab.HolderForGrids.SelectedGlow.vLocation = vLocation + Offset;
				CampaignClicker.UIWindow.UpgradesTab.HolderForGrids.SelectedGlow.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet);


			}

			if (MouseOver)
			{
				CampaignClicker.UIWindow.UpgradesTab.HolderForGrids.SelectedGlow.vLocation = vLocation + Offset;
				CampaignClicker.UIWindow.UpgradesTab.HolderForGrids.SelectedGlow.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Microsoft.Xna.Framework.Vector2.Zero, 0.4f);
			}
		}

		public void SetPositionsOnRotate()
		{
			{
				

				scale = 2f;

				int Columns = 3;

				scale = GalvoVio.Rendering.OrientationMath.GetScaleToMatchRotation(2f, false);

				iconframe.SetPositionOnRotate(scale);


				//frame height and width * scale
				
				if (GalvoVio.Orientation.IsLandscape)
				{
					Microsoft.Xna.Framework.Vector2 v2 = new Microsoft.Xna.Framework.Vector2( iconframe.DrawRect.Width * scale, iconframe.DrawRect.Width * scale);
					v2.Y *=  GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier.Y;


					// With three columns, index 7 gives column 1, row 2, so the cell sits one
					// width right and two scaled heights down before the upgrades-panel shift and
					// the half-cell step to its centre.
					int Column = PositionInArray % Columns;
					int Row = PositionInArray / Columns;
					vLocation = new Microsoft.Xna.Framework.Vector2(v2.X* Column, v2.Y* Row);

					//adjust x for upgrades panel size
					vLocation.X -= CampaignClicker.UIWindow.MobileUIHeightManager.UpgradesPos.X;


					vLocation += v2 * 0.5f;
				}
				else
				{
					float ShorterAxis = iconframe.DrawRect.Height * 2;

					Microsoft.Xna.Framework.Vector2 v1 = GalvoVio.Rendering.OrientationMath.GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(new Microsoft.Xna.Framework.Vector2(ShorterAxis, ShorterAxis), true, false, true);
					v1.Y *=  GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier.Y;



					Columns = 9;


					// The column count is how many cells of v1.X times the portrait multiplier fit
					// in 1024; a product of 100 gives 10 columns, putting index 13 at column 3,
					// row 1. If the product exceeds 1024, Columns is 0 and the modulo below
					// throws.
					Columns = (int)(1024f  / (v1.X * GalvoVio.Galvovio.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant));


					float Column = PositionInArray % Columns;
					float Row = PositionInArray / Columns;
					vLocation = new Microsoft.Xna.Framework.Vector2(Column* iconframe.DrawRect.Height * scale, v1.Y* Row);
					vLocation.Y += v1.Y * 0.5f;

					vLocation.X += v1.X * 0.5f * GalvoVio.Galvovio.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant;

				}

				scale = iconframe.scale * 2f;
				tick.scale = iconframe.scale;


			}
		}


	}
}
