/*
 * A half-screen party panel holding a faction background, party icon and heading, plus a second
 * icon and heading when DoBernie splits the Democrat side. One lerp value from -1 to 0 slides it
 * in from its own edge, and SelectedAParty reverses it so every panel leaves. The chosen panel
 * flashes for one second first, and StillActive drops once the slide ends off screen.
 */
namespace CampaignClicker.MainCandidateSelect
{
	class CandidatePanel
	{
		GalvoVio.LerpHandler_Float lerper;

		float ScrollMultiplier;

		PnaelBackGround panelbackground;
		PartyIcon partiicon;
		Party_Heading partyheading;

		Faction faction;

		float LerpOffDelay;

		float FlashTimer;

		

		bool IsSelected;

		public bool StillActive;


		bool Exiting;

		//BernieStuff
		BerniePanel berniepanel;
		
		PartyIcon Berniepartiicon;
		Party_Heading Berniepartyheading;
		bool UsingBernie;

		bool PlayerSelectedBernie;
		public CandidatePanel(Faction _faction)
		{
			UsingBernie = false;

			IsSelected = false;

			faction = _faction;
			lerper = new GalvoVio.LerpHandler_Float();
			
			//offscreen pos
			lerper.SetLerp(true,-1f, 0, 3f, false);

			ScrollMultiplier = 1f;
			// The multiplier mirrors the Republican panel: at lerp value -1 the Democrat panel is
			// offset by -512 and the Republican by +512, each pushed off its own side.
			if (faction == Faction.Republican_Trump_Right)
				ScrollMultiplier = -1f;


			StillActive = true;

			panelbackground = new PnaelBackGround(faction);

			partiicon = new PartyIcon(1.25f, faction, true);
			// Icons sit at the middle of each half: x = 512 − 256 = 256 for the Democrat panel and
			// 768 for the Republican one.
			partiicon.vLocation = new Microsoft.Xna.Framework.Vector2(1024f / 2f - 256f * ScrollMultiplier, 350);
			partyheading = new Party_Heading(faction, 2);
			partyheading.vLocation = partiicon.vLocation;
			partyheading.vLocation.Y = 550f;


		}


		public void DoBernie()
		{
			UsingBernie = true;
			berniepanel = new BerniePanel();

			Berniepartyheading = new Party_Heading(Faction.Democrat_Clinton_Left, 2);
			Berniepartyheading.vLocation = partyheading.vLocation;

			Berniepartiicon = new PartyIcon(1.25f, Faction.Democrat_Clinton_Left, true);
			Berniepartiicon.vLocation = partiicon.vLocation;


			// The two candidates split the panel vertically, with headings at 320 and 704 and
			// icons at 158 and 542.
			partyheading.vLocation.Y = 320;
			Berniepartyheading.vLocation.Y = 704;

			Berniepartiicon.vLocation.Y  +=192;
			partiicon.vLocation.Y -= 192;

			partyheading.SetBernieOfClinton(false);
			Berniepartyheading.SetBernieOfClinton(true);
			
		}

		public void SetLocked()
		{
			partiicon.SetLocked();
			partyheading.SetLocked();

			panelbackground.SetLocked();

		}

		public void SetForceSelected()
		{
			partyheading.SetSelected();
		}
		public void SelectedAParty(Faction _faction,bool _PlayerSelectedBernie)
		{
			PlayerSelectedBernie = _PlayerSelectedBernie;
			Exiting = true;

			if (faction == _faction)
			{
				// Only the panel matching the chosen faction raises the character-manager flag and
				// waits one second before leaving.
				Gameflags.MakeCharacterManagerNow = true;
				IsSelected = true;
				LerpOffDelay = 1f;
				FlashTimer = 0f;
			}


			//to panels flash then go offscreen
			lerper.SetLerp(false,0,-1f, 3f,true);

		}


		public void UpdateCandidatePanel(float DeltaTime,out bool SecondPanelStartedExit)
		{
			SecondPanelStartedExit = false;
			// While the selected panel waits, its lerp is held; on the frame its delay reaches
			// zero, SecondPanelStartedExit is reported once.
			if (IsSelected && LerpOffDelay > 0)
			{
				LerpOffDelay -= DeltaTime;

				if (LerpOffDelay <= 0)
				{
					SecondPanelStartedExit = true;
				}


			}
			else
			{
				lerper.UpdateLerpHandler(DeltaTime);
			}


			if (IsSelected)
			{
				FlashTimer += DeltaTime;

				// FlashTimer wraps every 0.2 seconds; drawing hides the heading and icon while it
				// is above 0.12, so they blink off for 0.08 of each cycle.
				float StepDelay = 0.2f;
				if (FlashTimer > StepDelay)
				{
					FlashTimer -= StepDelay;
				}
			}


			if (Exiting)
			{
				if (lerper.Value == -1f)
				{
					StillActive = false;
				}
			}
		}

		public void DrawCandidatePanel()
		{
			Microsoft.Xna.Framework.Vector2 Offset = new Microsoft.Xna.Framework.Vector2(lerper.Value * 1024 / 2f * ScrollMultiplier, 0);
			panelbackground.DrawPnaelBackGround(Offset);


			if (UsingBernie)
			{
				berniepanel.DrawBerniePanel(Offset);
			}
			
			//draw heading and icon
			if (IsSelected)
			{
				if (FlashTimer > 0.12f)
				{
					return;
				}

			}

			//only one of the two candidates is drawn on the panel once selected
			bool ClintonPanelActive = false;
			bool BerniePanelActive = false;
			// Once selected, a split panel keeps only the candidate the player chose; before
			// selection both are drawn, and an unsplit panel draws just its main pair.
			if (IsSelected && UsingBernie)
			{
				if (PlayerSelectedBernie)
				{

					ClintonPanelActive = false;
					BerniePanelActive = true;
				}
				else
				{
					ClintonPanelActive = true;
				}
			}


			if (UsingBernie && !ClintonPanelActive)
			{
				Berniepartiicon.DrawPartyIcon(Offset, AssetContainer.spriteBatchTopLayer);
				Berniepartyheading.DrawParty_Heading(Offset);
			}


			if (!BerniePanelActive)
			{
				partiicon.DrawPartyIcon(Offset, AssetContainer.spriteBatchTopLayer);
				partyheading.DrawParty_Heading(Offset);
			}


		}



		public void SetPositionsOnRotate()
		{
			partiicon.SetPositionsOnRotateForTitleSCreen();
			partyheading.SetPositionsOnRotate();


			if (UsingBernie)
			{
				Berniepartiicon.SetPositionsOnRotateForTitleSCreen();
				Berniepartyheading.SetPositionsOnRotate();
			}

		}
	}
}
