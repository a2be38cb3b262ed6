/*
 * Draws one hero entry as a framed button with the hero's portrait, laid out in a two-column grid
 * in portrait or a single column in landscape. SetPositionsOnRotate sets the icon, the frame and
 * this button's own location. DrawHeroButton adds that location to the offset it receives, so
 * callers pass only the shared screen and drag offset.
 */
using System;
using CampaignClicker.HeroesOfTime.HeroesOfTimeCharacters;
using CampaignClicker.UIWindow.Buildings.BuildingButtons;
using CampaignClicker.UIWindow.Tabs;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Rendering;

namespace CampaignClicker.UIWindow.HerosOfTime.HeroButtons
{
  class HeroButton
    {

    
    /// <summary>
    /// Base frame size, which the icon also lays itself out against.
    /// </summary>
    internal static Vector2 ButtonBaseSize = new Vector2(350,85);

    UI_Frame frame;

    HeroWithIdle heroicon;

    HeroIcon heroicon_Simple;

    int DisplayOrder;
    Vector2 vLocation;

    /// <summary>
    /// Extra shift added at draw time: half the button height down, plus a landscape margin.
    /// </summary>
    Vector2 MinTopOffset;

    public HeroButton(HeroOfTime hero, int _DisplayOrder)
    {
        DisplayOrder = _DisplayOrder;
        frame = new UI_Frame(ButtonBaseSize, false, 2);
        frame.SetColours(false, 0, GenericUI.ColourData.GlobalStatsPale);

        heroicon_Simple = new HeroIcon(hero, ButtonBaseSize);
        
    }

    public void UpdateHeroButton(float DeltaTime, Vector2 Offset)
    { }

    public void DrawHeroButton(Vector2 Offset)
    {
        Offset += vLocation + MinTopOffset;
        frame.DrawFrame(Offset, AssetContainer.pointspritebatch, false);
        heroicon_Simple.DrawHeroIcon(Offset);

 

    }

    public void SetPositionsOnRotate()
    {

        heroicon_Simple.SetPositionsOnRotate_ForHeroOfTimeButton();

        frame.SetPositionOnRotate(false, false);

        float YOffset = ButtonBaseSize.Y * 0.5f + 768;

        MinTopOffset = new Vector2(0, ButtonBaseSize.Y * 0.5f);

        if (Orientation.IsLandscape == false)
        {
            float BarToPortraitDistance=245;

            YOffset = 768;

            YOffset += TabMask.HeightOfBar * 0.5f;

            // Portrait grid: the columns sit 245 either side of 512, and rows start at 768 plus
            // half the tab bar height. For DisplayOrder 3, Floor(3/2) gives row 1, and the odd
            // order puts it in the right column at x 757.
            vLocation = new Vector2(512 - BarToPortraitDistance, YOffset + ((float)Math.Floor(((float)DisplayOrder / 2)) * ((ButtonBaseSize.Y+1) * Galvovio.ScreenRationReductionMultiplier.Y * OrientationMath.GetScaleToMatchRotation(1))));

            if (DisplayOrder % 2 != 0)
            {
                vLocation.X = 512 + BarToPortraitDistance;
            }

            MinTopOffset.Y += 0 * Galvovio.ScreenRationReductionMultiplier.Y * OrientationMath.GetScaleToMatchRotation(1);

        }
        else
        {
            // Landscape uses one column, with each row DisplayOrder times the button height plus a
            // scaled buffer; it is pulled left by the buffer and down a further 20.
            MinTopOffset.X = BuildingButton.ExtraBufferForLandscape * -1f;
            vLocation = new Vector2((MobileUIHeightManager.CurrentLerpMultiplier * -0.5f), DisplayOrder * (ButtonBaseSize.Y + BuildingButton.ExtraBufferForLandscape * Galvovio.ScreenRatioUpwardsMultiplier.Y));
            MinTopOffset.Y += 20;
        }
    }

    

    }
}
