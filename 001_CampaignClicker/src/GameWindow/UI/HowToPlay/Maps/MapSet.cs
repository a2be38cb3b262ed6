/*
 * Builds one map page for the how-to-play maps, choosing between a live map renderer and a padlock
 * based on the player's objective progress, with a heading drawn over either. SetUp must run
 * before update, draw or rotation calls, because the heading and the padlock are only created
 * there. Afterwards every call goes to the renderer or the padlock depending on IsLocked.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GalvoVio;
using GalvoVio.Rendering;
using CampaignClicker.MainCandidateSelect;
using CampaignClicker.UIWindow.OptionsMenu;
using CampaignClicker.UIWindow.UI_SizeStuff;
using CampaignClicker.GenericUI;
using CampaignClicker.Objectives;

namespace CampaignClicker.GameWindow.UI.HowToPlay.Maps
{
    // Holds everything needed for a single map renderer page
    // Lock logic, Map Heading logic
    class MapSet
    {
        MapPages mappage;
        bool IsLocked;
        LockedPad lockedpadlock;

        public MapSet(MapPages _mappage)
        {
            mappage = _mappage;

            // The renderer is created even for a page that ends up locked, but it is only set up
            // when the page is unlocked.
            maprenderer = new MapRenderer(mappage);
        }

        MapRenderer maprenderer;
        MapHeading mapheading;

        public void SetUp(Player player)
        {
            // check if can show here
            // if not then show locked pad lock
            IsLocked = true;

            // Wyoming is never locked.
            if (mappage == MapPages.Wyoming)
            {
                IsLocked = false;
            }
            else if (player.stats.CurrentObjective >= ObjectiveData.ObjectivesByType_STARTING_INDEX_ObjectiveTargetType[(int)mappage])
            {
                IsLocked = false;
            }

            if (IsLocked)
            {
                // The padlock exists only for locked pages, which is why every later call checks
                // IsLocked before touching it.
                lockedpadlock = new LockedPad(mappage);
            }
            else
            {
                maprenderer.SetUp(player, mappage);
                maprenderer.SetPositionsOnRotate();
            }

            // The heading is rebuilt on every SetUp and is told whether the page is locked.
            mapheading = new MapHeading(mappage, IsLocked, player);
        }

        public void UpdateMapSet(float DeltaTime, Player player)
        {
            if (!IsLocked)
            {
                maprenderer.UpdateMapRenderer(DeltaTime);
            }

            mapheading.UpdateMapHeading(player, DeltaTime);
        }

        // Master Alpha is used to fade out all the things drawn by this set
        public void DrawMapSet(Vector2 Offset, float MasterAlpha)
        {
            if (IsLocked)
            {
                // MasterAlpha is handed down unchanged, so the padlock or map fades together with
                // the heading.
                lockedpadlock.DrawLockedPad(Offset, MasterAlpha);
            }
            else
            {
                maprenderer.DrawMapRenderer(Offset, MasterAlpha);
            }
            mapheading.DrawMapHeading(Offset, MasterAlpha);
        }

        public void SetPositionsOnRotate()
        {
            if (IsLocked)
            {
                lockedpadlock.SetPositionsOnRotate();
            }
            else
            {
                maprenderer.SetPositionsOnRotate();
            }

            mapheading.SetPositionsOnRotate();
        }
    }
}
