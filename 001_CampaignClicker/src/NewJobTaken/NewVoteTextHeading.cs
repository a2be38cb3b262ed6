/*
 * Builds a "NEW VOTE!" heading and a message naming the player's party and whether it leads, ties
 * or trails the other party on score. The text is laid out as a teletext paragraph sized for the
 * current orientation. The message is fixed in the constructor, and SetPositionsOnRotte must run
 * before drawing so the paragraph is set up with the current scale and text.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using GalvoVio;
using GalvoVio.Text;

using CampaignClicker.MainCandidateSelect;

namespace CampaignClicker.NewJobTaken
{
    class NewVoteTextHeading : GameObject
    {
        string Text;
        ParagraphTeletext text2;

        public NewVoteTextHeading(Player player)
        {
            this.vLocation = new Vector2(512, 100);
            this.text2 =  new ParagraphTeletext(false);
            // Defaults to the Republican side; the other faction is the one its score is compared
            // against.
            Faction faction = Faction.Republican_Trump_Right;
            Faction Wrongfaction = Faction.Democrat_Clinton_Left;

            string PartyName = "Republicans";
            if (player.GetPartySelected(true) == MainCandidateSelect.Faction.Democrat_Clinton_Left)
            {
                PartyName = "Democrats";
                faction = Faction.Democrat_Clinton_Left;
                Wrongfaction = Faction.Republican_Trump_Right;
            }

            Text = "YOU JUST ADDED A POINT FOR THE " + PartyName + "  TO THE ONLINE LEADERBOARDS~~";
            // Boost is zero, so the comparison uses the raw scores.
            ulong Boost = 0;
            // Example: own score 10 against 7 gives the winning line, and 7 against 7 gives the
            // neck-and-neck line.
            if (player.candidateinfo.GetScore(faction) + Boost > player.candidateinfo.GetScore(Wrongfaction))
            {
                Text += "YOUR PARTY IS CURRENTLY WINNING!~KEEP ON GETTING LANDSLIDES TO HOLD YOUR LEAD";
            }
            else if (player.candidateinfo.GetScore(faction) + Boost < player.candidateinfo.GetScore(Wrongfaction))
            {
                Text += "YOUR PARTY IS CURRENTLY LOSING!~KEEP ON GETTING LANDSLIDES TO GAIN GROUND!";

            }
            else
            {
                Text += "BOTH PARTIES ARE CURRENTLY NECK AND NECK! HELP GET MORE LANDSLIDE VICTORIES TO TAKE THE LEAD!";
            }
        }


        public void UpdateTextHeading(float DeltaTime)
        {
        }

        public void DrawTextHeading()
        {
            // The heading uses the object's own scale and location; the paragraph is drawn 100
            // units below it.
            TextFunctions.DrawJustifiedText("NEW VOTE!", this.scale, this.vLocation, this.GetColour(), this.fAlpha, AssetContainer.GillSana_Font, AssetContainer.spriteBatch);
            this.text2.DrawParagraphTeletext(AssetContainer.GillSana_Font, AssetContainer.spriteBatch, vLocation + new Vector2(0.0f, 100.0f), true);       
        }

        public void SetPositionsOnRotte()
        {
            // A longer run of X characters is chosen in landscape and passed to SetUpParagraph as
            // the sizing string.
            string DumbSizeString;
            this.scale = GalvoVio.Rendering.OrientationMath.GetScaleToMatchRotation(1.0f);
            DumbSizeString = "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX";
            if(GalvoVio.Orientation.IsLandscape)
            {
                DumbSizeString = "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX";
            }

            // The paragraph scale is 0.3 of the orientation scale, and the text is upper-cased
            // here.
            this.text2.SetUpParagraph(Microsoft.Xna.Framework.Vector2.Zero, 0.0f, AssetContainer.GillSana_Font, this.scale * 0.3f, this.Text.ToUpper(), DumbSizeString, false, false, 2.0f, 1.0f, false);
            this.text2.AutoCompleteParagraph();
        }
    }
}
