/*
 * Draws the top of one help or map page: a small label, a large heading and a wrapped paragraph.
 * The constructor chooses the texts and colour. SetPositionsOnRotate sets the scale and positions
 * and builds the paragraph object, so it must run before DrawPageHeading and again after each
 * rotation. The label is "HOW TO PLAY>" by default, "STATUS" for the Overview page, and "MILESTONE
 * PROGRESS>" for any map page, which overrides the other two.
 */
using System;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.App;
using GalvoVio;
using CampaignClicker.GameWindow;
using Microsoft.Xna.Framework;
using CampaignClicker.Audio;
using GalvoVio.Text;

namespace CampaignClicker.GameWindow.UI.HowToPlay
{
    class PageHeading : GameObject
    {
		string PageHeadingText;
		Vector2 OtherLocation;
		string OtehrText;
		ParagraphTeletext Info;
		string ParaTwext;
		Vector2 ParagraphPos;
		float SmallHeadingScale;

        public PageHeading(InfoHelpPageType Page,MapPages mappage)
        {
			PageHeadingText = PageData.GetHeading(Page, false);
			SetAllColours(PageData.GetPageColour(Page, false, mappage));

			vLocation = new Vector2(GFXElements.SCREEN_WIDTH*0.5f, 100);

			OtehrText = "HOW TO PLAY>";
			if (Page == InfoHelpPageType.Overview)
			{
				OtehrText = "STATUS";
			}
			ParaTwext = PageData.GetHeading(Page, true);
			SmallHeadingScale = 0.3f;
			if (mappage != MapPages.None)
			{
				
				OtehrText = "MILESTONE PROGRESS>";
			}
			
        }

		public void DrawPageHeading(Vector2 Offset, float MasterAlpha)
		{
			// The label draws at half the page alpha, with a drop shadow.
			TextFunctions.DrawTextWithDropShadow(OtehrText,SmallHeadingScale, OtherLocation + Offset, GetColour(), this.fAlpha*0.5f*MasterAlpha, AssetContainer.GillSana_Font, AssetContainer.spriteBatchTopLayer, false,false);
			TextFunctions.DrawJustifiedText(PageHeadingText, scale, vLocation + Offset, GetColour(), this.fAlpha * MasterAlpha, AssetContainer.GillSana_Font, AssetContainer.spriteBatchTopLayer,false,false);

			// The paragraph's alpha is reset to the master alpha every draw.
			Info.linemaker.fAlpha = MasterAlpha;
			Info.DrawParagraphTeletext(AssetContainer.GillSana_Font, AssetContainer.spriteBatchTopLayer, Offset + ParagraphPos, true);
		}

		public void SetPositionsOnRotate()
		{
			// The scale is 1 in portrait and 0.6 in landscape, and also feeds the paragraph's font
			// size.
			scale = 1;
			// Portrait and landscape pass different lengths of this X string to SetUpParagraph.
			String Paragraph = "XXXXXXXXXXXXXXXXXXXXXXXXXXXX";
			if (GalvoVio.Orientation.IsLandscape)
			{
				Paragraph = "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX";
				scale = 0.6f;
			}
			OtherLocation = new Vector2(20, 20*Galvovio.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant);
			vLocation.Y =100*Galvovio.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;
			Info = new ParagraphTeletext(false);
			Info.SetUpParagraph(Vector2.Zero, 0, AssetContainer.GillSana_Font, 1*Game1.GiilsMult*scale, ParaTwext, Paragraph, false, false, 2,1);
			Info.linemaker.SetAllColours(fRed,fGreen,fBlue);
			ParagraphPos = (new Vector2(GFXElements.SCREEN_WIDTH*0.5f, 170*Galvovio.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant));
			Info.AutoCompleteParagraph();

			SmallHeadingScale = 0.3f;
			// Landscape raises the heading by 100 and the paragraph by 120, and halves the label's
			// Y; with a multiplier of 1 the heading moves from 100 to 0.
			if (GalvoVio.Orientation.IsLandscape)
			{
				vLocation.Y -= 100;
				OtherLocation.Y *= 0.5f;

				ParagraphPos.Y -= 120;
			}
		}
    }
}
