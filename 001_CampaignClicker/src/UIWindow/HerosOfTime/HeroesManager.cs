/*
 * Shows the hero buttons as a draggable list, using the jobs drag handler for scrolling. Update
 * and draw pass the same combined offset: a fixed 50-unit top margin, the screen offset and the
 * current drag offset. Repositioning must run the holder before the drag handler, because the drag
 * bound is the holder's Highest plus the top margin.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using CampaignClicker.UIWindow.Jobs;
using CampaignClicker.GenericUI;
using GalvoVio;

namespace CampaignClicker.UIWindow.HerosOfTime
{
    class HeroesManager
    {
        HeroButtonHolder heroButtonholder;


        Vector2 VerticalTopOffset;

        DragHandlerForJobs draghandlerforjobs;
     


        public HeroesManager()
        {
            heroButtonholder = new HeroButtonHolder();
            draghandlerforjobs = new DragHandlerForJobs();

            SetPositionOnRotate();
        }

        public void RefreshOnOpen()
        {
            SetPositionOnRotate();
            heroButtonholder.RefreshOnOpem();
        }

        public void UpdateHeroesManager(float DeltaTime, Player player)
        {

            if (Orientation.RotationFlippedThisFrame)
            {
                SetPositionOnRotate();
            }
            // The drag handler updates before the buttons, so they use this frame's drag offset.
            draghandlerforjobs.UpdateDragHandlerForJobs(player, DeltaTime);
            heroButtonholder.UpdateHeroButtonHolder( DeltaTime, VerticalTopOffset + MobileUIHeightManager.MainScreenOffset + draghandlerforjobs.CurrentDragOffset);
            

        }

        public void DrawHeroesManager()
        {
            heroButtonholder.DrawHeroButtonHolder(VerticalTopOffset +MobileUIHeightManager.MainScreenOffset+draghandlerforjobs.CurrentDragOffset);

        }



        public void SetPositionOnRotate()
        {
            VerticalTopOffset = new Vector2(0,50);
            heroButtonholder.SetPositionOnRotate();
            draghandlerforjobs.SetPositionOnRotate(heroButtonholder.Highest+VerticalTopOffset.Y);
        }

    }
}
