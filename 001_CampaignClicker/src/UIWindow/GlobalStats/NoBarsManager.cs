/*
 * Shows a locked-screen notice with a faded padlock sprite in place of the global-stats bars. The
 * notice text is fixed. SetPositionsOnRotate rebuilds the paragraph's scale, width template and
 * colour, and places the text and padlock for the current orientation. The constructor runs it
 * once. Drawing only places the pre-built paragraph and padlock at the given offset.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using System;
using System.Linq;
using GalvoVio;
using GalvoVio.Assets;
using GalvoVio.Rendering;
using GalvoVio.Interface;
using GalvoVio.Objects;
using GalvoVio.Text;
using CampaignClicker.Server;
using CampaignClicker.UIWindow.ServerScreen.Results;
using CampaignClicker.Server.LiveStatLogic;
using GalvoVio.Containers;
using CampaignClicker.GenericUI;
using CampaignClicker.MainCandidateSelect;
using CampaignClicker;

namespace CampaignClicker.UIWindow.GlobalStats
{
    class NoBarsManager
    {
        private Vector2 Position;
        private ParagraphTeletext text;
        private string Text = "THIS SCREEN IS LOCKED!~~TO UNLOCK IT EARN A LANDSLIDE~COLLECT AT LEAST 323214999 VOTES IN A SINGLE CAMPAIGN TO GET A LANDSLIDE!~~EACH CAMPAIGN LASTS ONLY 24 HOURS";
        private GameObject Padlock;
        public NoBarsManager()
        {
            text = new ParagraphTeletext(false);
             Padlock=new GameObject();
			// The padlock is a fixed region of the icons sheet, centred on its location and drawn
			// at 0.4 alpha in brown.
			Padlock.DrawRect=new Rectangle(945,586,79,110);
			Padlock.SetDrawOriginToCentre();
			Padlock.SetAllColours(ColourData.GlobalBrown);
			Padlock.SetAlpha(0.4f);

            SetPositionsOnRotate();
        }
        public void UpdateNoBarsManager()
        {
           
        }
        public void DrawNoBarsManager(Vector2 Offset,SpriteBatch spritebatch)
        {
            text.DrawParagraphTeletext(AssetContainer.GillSana_Font,spritebatch, Offset + Position, true);
            Padlock.Draw(spritebatch,AssetContainer.IconsSheet,Offset);
        }
        public void SetPositionsOnRotate()
        {
            // The text scale in portrait is capped at 1. For example, a width multiplier of 1.5
            // gives min(1, 1.2) = 1, and a multiplier of 1 gives 0.8.
            float Mult=Math.Min(1, 0.8f * Galvovio.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant);
            Position = new Vector2(512,818);
            string Font2="XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"; 
            // In landscape, a shorter template string is passed to the paragraph setup, and a
            // shorter one still when the vertical screen-ratio factor is below 1.
            if(Orientation.IsLandscape)
            {
            	Font2="XXXXXXXXXXXXXXXXXXXXXXXXX";
                if(Galvovio.ScreenRationReductionMultiplier.Y<1)
				{
					Font2="XXXXXXXXXXXXXXXXXXXXXX";
				}
            	Position = new Vector2(MobileUIHeightManager.GlobalRanks_Pos.X*-0.5f,80);
            	Mult=0.6f;

            }
            // The paragraph is set up at Vector2.Zero and drawn at Offset + Position, so moving
            // Position alone moves the text.
            text.SetUpParagraph(Vector2.Zero , 0 , AssetContainer.GillSana_Font , Mult * Game1.GiilsMult,  Text, Font2 , false,false, 2  , 1 , false);
            text.AutoCompleteParagraph();
            // The brown colour is applied after setup and completion, each time the layout is
            // redone.
            text.linemaker.SetAllColours(ColourData.GlobalBrown);
            if(Orientation.IsLandscape)
            {
                Padlock.scale=1;
            	Padlock.vLocation=new Vector2(MobileUIHeightManager.GlobalRanks_Pos.X*-0.5f,650);
            	
            }
            else
            {
				Padlock.scale=(3)*Galvovio.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant;
            	Padlock.vLocation=new Vector2(512,1158);
				// In portrait the padlock grows and moves up with the width multiplier. For
				// example, 1.5 gives scale 4.5 and y 1158 - (120 - 80) = 1118.
				Padlock.vLocation.Y-=80*Galvovio.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant-80;
            }
            

            
        }
    }
}
