/*
 * Party name text drawn under a panel icon and coloured by faction, which can be switched to a
 * two-line locked notice or to a candidate name for the split Democrat panel.
 */
namespace CampaignClicker.MainCandidateSelect
{
	class Party_Heading:GalvoVio.GameObject
	{
		string Text;

		bool IsForceSelected;

		
		float BaseScale;


		bool Locked;

		public Party_Heading(Faction faction, float _Scale)
		{
			BaseScale = _Scale;
			if (faction == Faction.Democrat_Clinton_Left)
			{
				Text = "DEMOCRAT";
				SetAllColours(CampaignClicker.GenericUI.ColourData.DullDemocraticBlue);
			}
			else
			{
				Text = "REPUBLICAN";
				SetAllColours(CampaignClicker.GenericUI.ColourData.DullRepublicRed);
			}

			IsForceSelected = false;
		}

		public void SetLocked()
		{
			// Locked headings turn white at 0.4 alpha, and drawing then swaps the name for a
			// two-line notice.
			SetAllColours(1, 1, 1);
			SetAlpha(0.4f);

			Locked = true;
		}

		public void SetSelected()
		{
		}

		public void SetBernieOfClinton(bool IsBernie)
		{

			if(IsBernie)
			{
				Text = "BERNIE";
				return;
			}
			Text = "HILLARY";
		}

		public void DrawParty_Heading(Microsoft.Xna.Framework.Vector2 Offset)
		{
			if (Locked)
			{
				// The notice is raised 25 so its two lines, 50 apart at two-thirds scale, sit
				// around the usual heading position.
				Offset.Y -= 25;

				GalvoVio.TextFunctions.DrawJustifiedText("LOCKED UNTIL", scale * Game1.GiilsMult * 0.666f, vLocation + Offset, GetColour(), fAlpha, AssetContainer.GillSana_Font, AssetContainer.spriteBatchTopLayer,false,false);
				GalvoVio.TextFunctions.DrawJustifiedText("NEXT CAMPAIGN", scale * Game1.GiilsMult * 0.666f, vLocation + Offset + new Microsoft.Xna.Framework.Vector2(0,50), GetColour(), fAlpha, AssetContainer.GillSana_Font, AssetContainer.spriteBatchTopLayer,false,false);
			}
			else
			{
				GalvoVio.TextFunctions.DrawJustifiedText(Text, scale * Game1.GiilsMult, vLocation + Offset, GetColour(), fAlpha, AssetContainer.GillSana_Font, AssetContainer.spriteBatchTopLayer,false,false);
			}

		}


		public void SetPositionsOnRotate()
		{
			scale = BaseScale;
			if (GalvoVio.Orientation.IsLandscape)
			{
				// Landscape ignores BaseScale and uses a fixed 1.5 times the reduction ratio.
				scale =  (1.5f * GalvoVio.Galvovio.ScreenRationReductionMultiplier.Y);
			}
			
		}
	}
}
