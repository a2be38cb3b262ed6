/*
 * Wraps a faded party icon drawn beside a vote bar. It is placed sideways from the bar's centre by
 * a fraction of the bar width, on opposite sides for the two factions. The caller can instead give
 * an explicit location.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using GalvoVio;
using GalvoVio.Objects;
using CampaignClicker.GenericUI;
using CampaignClicker.MainCandidateSelect;
using GalvoVio.DataContainers;
using GalvoVio.Rendering;

namespace CampaignClicker.UIWindow.GlobalStats.Bars
{
    class FactionIcon
    {
        public CampaignClicker.MainCandidateSelect.PartyIcon partyicon;
        Vector2 baseLoc;
        public FactionIcon(Faction faction, float BarWidth)
        {
            
            // For example, a BarWidth of 250 gives an offset of 37.5: the Democrat icon goes to x
            // -37.5 and the Republican one to +37.5. This works because the icon is drawn relative
            // to the bar's location.
            BarWidth *= 0.15f;

            partyicon = new PartyIcon(0.5f, faction, false);
            baseLoc = new Vector2(-BarWidth, 0);
            if (faction == Faction.Republican_Trump_Right)
            {
                baseLoc *= -1;
            }
            partyicon.SetDrawOriginToPoint(DrawOriginPosition.CentreBottom);
            float Red = 0.3f;
            // Setting all channels to 0.3 gives a dark grey tint whatever the party colours are.
            partyicon.SetAllColours(Red, Red, Red);
        }
        public void DrawFactionIcon(Vector2 Offset,SpriteBatch spritebatch)
        {
            partyicon.DrawPartyIcon(Offset,spritebatch);
        }

        public void SetPositionsOnRotate(Vector2 OtherLocation,bool UseOtherLocation)
        {
            // The icon's own rotation setup runs first, so the location set below overrides any
            // position it chose.
            partyicon.SetPositionsOnRotate();
            if (UseOtherLocation == false)
            {
                partyicon.vLocation = OrientationMath.GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(baseLoc , false , false , true);
            }
            else
            {
                partyicon.vLocation = OtherLocation;
            }
        }
    }
}
