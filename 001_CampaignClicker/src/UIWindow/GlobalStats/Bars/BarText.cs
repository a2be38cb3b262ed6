/*
 * Draws the vote count under a bar, plus a "+1" marker once a point has been added. The text is a
 * cached string that is rebuilt only on construction and on AddPoint. Its position, relative to
 * the bar, is set by SetPositionsOnRotate.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using CampaignClicker.MainCandidateSelect;
using CampaignClicker.MainCandidateSelect.SelectImp;
using CampaignClicker.Effects;
using CampaignClicker.Server;
using GalvoVio;
using GalvoVio.Assets;
using GalvoVio.Rendering;
using GalvoVio.Text;

using GalvoVio.Objects;
using CampaignClicker.Server.Leaderboards;
namespace CampaignClicker.UIWindow.GlobalStats.Bars
{
    class BarText : GameObject
    {
        string StringValue;
        bool AddedPoint;
        public BarText(int Value, Faction faction)
        {
            AddedPoint=false;
            // Both factions currently get the same brown colour.
            if (faction == Faction.Democrat_Clinton_Left)
            {
                this.SetAllColours(CampaignClicker.GenericUI.ColourData.GlobalBrown);
               
          
            }
            else
            {
                this.SetAllColours(CampaignClicker.GenericUI.ColourData.GlobalBrown);
                

            }

            StringValue = "" + Value;
           
        }
        public void AddPoint(int Points)
        {
            StringValue = "" + Points;
            // AddedPoint is never cleared, so once set the "+1" stays drawn 150 units above the
            // count for the rest of this object's life.
            AddedPoint=true;
        }
       
        
        public void DrawBarText(Vector2 Offset)
        {
            if(AddedPoint)
            {
                TextFunctions.DrawJustifiedText( "+1", 1.5f * Game1.GiilsMult, vLocation + Offset+new Vector2(0,-150), GetColour(), fAlpha, AssetContainer.GillSana_Font, AssetContainer.pointspritebatch);

            }
            float Usemult=1;
            if(Orientation.IsLandscape)
            {
                // Offset is a copy passed by value, so this 10-unit drop and the 0.7 scale affect
                // only this landscape draw.
                Offset.Y+=10;
                Usemult=0.7f;
            }
            TextFunctions.DrawJustifiedText(StringValue, Usemult * Game1.GiilsMult, vLocation + Offset, GetColour(), fAlpha, AssetContainer.GillSana_Font, AssetContainer.pointspritebatch);

        }
        public void SetPositionsOnRotate()
        {
            // The text sits 40 units below the point it is drawn from. The caller passes the bar's
            // location in Offset.
            this.vLocation = OrientationMath.GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(new Vector2(0 , 40) , false , false , true);
            
        }
    }
}
