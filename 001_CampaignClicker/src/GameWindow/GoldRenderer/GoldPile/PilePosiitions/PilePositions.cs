/*
 * Sizes rows of gold entries from a pile width. GoldPilePositions sets its row length to the width
 * divided by 5 and truncated, e.g. 27 gives 5, and creates a LineOfEntries of that length.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace CampaignClicker.GameWindow.GoldRenderer.GoldPile.PilePosiitions
{
    class LineOfEntries
    {
        bool[] fullentries;

        public LineOfEntries( int Length)
        {}
    }
}

namespace CampaignClicker.GameWindow.GoldRenderer.GoldPile
{
    class GoldPilePositions
    {

        int LineLength;

        List<PilePosiitions.LineOfEntries> linesofgold;

        public GoldPilePositions(float WidthOfPile)
        {
            LineLength = (int)(WidthOfPile / 5);
            linesofgold = new List<PilePosiitions.LineOfEntries>();

            PilePosiitions.LineOfEntries newline = new PilePosiitions.LineOfEntries(LineLength);
        }
    }
}
