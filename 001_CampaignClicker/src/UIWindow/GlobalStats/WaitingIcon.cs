/*
 * A spinning indicator shown while global stats are loading, which changes to a different still
 * sprite on error. Each update spins it, fades its visibility value ScaleMult in or out, and
 * switches the sprite and colour when the waiting or error state changes. Drawing is skipped when
 * it has fully faded and no wait is forced. A forced wait draws it fully visible on a top layer.
 * The caller must call SetPositionsOnRotate with the same wait flag it draws with, because that
 * flag moves the icon to the origin.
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
namespace CampaignClicker.UIWindow.GlobalStats
{
    class WaitingIcon : GameObject
    {
        /// <summary>
        /// Despite its name, this value multiplies the alpha when drawing, not the scale.
        /// </summary>
        private float ScaleMult=0;
        public WaitingIcon()
        {
            DrawRect = new Rectangle(104, 534, 38, 38);
            this.SetDrawOriginToCentre();
        }
        public void UpdateWaitigIcon(float DeltaTime,bool IsWaiting,bool WasError=false)
        { 
            // The icon turns at 4 radians per second in every state. On error the rotation is
            // reset to 0 further down, which keeps the error sprite still.
            Rotation+=DeltaTime*4;
            if (!IsWaiting && !WasError)
            {
                // When neither waiting nor in error, the icon fades out at 3 per second; while
                // waiting or in error it fades in at 10 per second.
                if(ScaleMult>0)
                {
                    ScaleMult -= DeltaTime * 3;
                    if (ScaleMult < 0) { ScaleMult = 0; }

                }
            }
            else
            {
                if (ScaleMult < 1)
				{
					ScaleMult += DeltaTime * 10;
					if (ScaleMult > 1) { ScaleMult = 1;}
				}
            }
            if (WasError)
            {
                ScaleMult = 0.5f;
                Rotation = 0;
                // The 38-pixel width marks the spinner sprite, so the switch to the error sprite
                // and its colour happens only once per error.
                if(DrawRect.Width==38)
                {
                    DrawRect = new Rectangle(129, 573, 14, 36);
                    this.SetDrawOriginToCentre();
                    this.SetColours( true, 0.2f, 0, 0, 0,0.8f,0,0);
                }
            }
            else
            {
                if (IsWaiting)
                {
                    // Coming back to waiting from the error sprite restores the spinner and sets a
                    // white target colour.
                    if(DrawRect.Width!=38)
                    {
                        DrawRect = new Rectangle(104, 534, 38, 38);
                        this.SetDrawOriginToCentre();
                        this.SetColours( true, 0.2f, 0, 0, 0,1,1,1);

                    }
                }
            }
            // The alpha pulses between 0.6 and 1, and it is multiplied by ScaleMult when drawing.
            AlphaCycle(0.6f, 1, 0.5f);
            UpdateColours(DeltaTime);
            
        }
        public void DrawDrawWaitingIcon(Vector2 Offset,bool IsWait)
        {
            if(ScaleMult>0 |IsWait)
            {
                if(IsWait)
                {
                    // A forced wait sets full visibility and uses the top-layer sprite batch, so
                    // it draws over other content.
                    ScaleMult = 1;
                    Draw(AssetContainer.pointspritebatchTopLayer2, AssetContainer.TitleScreen_CC, vLocation + Offset, scale, Rotation, true, DrawRect, fAlpha * ScaleMult,GetColour());
                }
                else
                {
                    Draw(AssetContainer.pointspritebatch, AssetContainer.TitleScreen_CC, vLocation + Offset, scale, Rotation, true, DrawRect, fAlpha*ScaleMult,GetColour());

                }
            }
            
        }
        public void SetPositionsOnRotate(bool IsWait)
        {
             // The default is the portrait corner at (950, 818). In landscape it moves to the
             // negated global ranks X plus 50, at y 50.
             vLocation= new Vector2(950,818);
             scale = OrientationMath.GetScaleToMatchRotation(1, false);
                   
            if(Orientation.IsLandscape)
            {            
                 vLocation= new Vector2(MobileUIHeightManager.GlobalRanks_Pos.X*-1  ,50);
                 vLocation.X+=50;
            }

            if(IsWait)
            {
                scale = OrientationMath.GetScaleToMatchRotation(1, false);
                 // A forced wait places the icon at the origin, so only the Offset passed to the
                 // draw method positions it.
                 vLocation=Vector2.Zero ;
            }
        }
    }
}
